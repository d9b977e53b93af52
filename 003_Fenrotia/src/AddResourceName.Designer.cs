namespace Fenrotia
{
    partial class AddResourceName
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.panel_XinZeng = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbb_ResourceType_Add = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Num_LevelNum_XinZeng = new System.Windows.Forms.NumericUpDown();
            this.lab_IFEnterSoft_XinZeng = new System.Windows.Forms.Label();
            this.txt_Name_XinZeng = new System.Windows.Forms.TextBox();
            this.lab_SoftNum_XinZeng = new System.Windows.Forms.Label();
            this.panel_XiuGai = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_ResourceType_XuiGai = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Num_LevelNum_XiuGai = new System.Windows.Forms.NumericUpDown();
            this.lab_IFEnterSoft_XiuGai = new System.Windows.Forms.Label();
            this.txt_Name_XiuGai = new System.Windows.Forms.TextBox();
            this.lab_SoftNum_XiuGai = new System.Windows.Forms.Label();
            this.panel_Kong = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.panel_XinZeng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LevelNum_XinZeng)).BeginInit();
            this.panel_XiuGai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LevelNum_XiuGai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "label3";
            // 
            // panel_XinZeng
            // 
            this.panel_XinZeng.Controls.Add(this.label9);
            this.panel_XinZeng.Controls.Add(this.label7);
            this.panel_XinZeng.Controls.Add(this.label6);
            this.panel_XinZeng.Controls.Add(this.cbb_ResourceType_Add);
            this.panel_XinZeng.Controls.Add(this.label8);
            this.panel_XinZeng.Controls.Add(this.Num_LevelNum_XinZeng);
            this.panel_XinZeng.Controls.Add(this.lab_IFEnterSoft_XinZeng);
            this.panel_XinZeng.Controls.Add(this.txt_Name_XinZeng);
            this.panel_XinZeng.Controls.Add(this.lab_SoftNum_XinZeng);
            this.panel_XinZeng.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_XinZeng.Location = new System.Drawing.Point(221, 20);
            this.panel_XinZeng.Name = "panel_XinZeng";
            this.panel_XinZeng.Size = new System.Drawing.Size(34, 42);
            this.panel_XinZeng.TabIndex = 67;
            this.panel_XinZeng.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(275, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 31;
            this.label9.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(19, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 30;
            this.label7.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(19, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "*";
            // 
            // cbb_ResourceType_Add
            // 
            this.cbb_ResourceType_Add.DisplayMember = "ResourceTypeName";
            this.cbb_ResourceType_Add.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ResourceType_Add.FormattingEnabled = true;
            this.cbb_ResourceType_Add.Location = new System.Drawing.Point(275, 27);
            this.cbb_ResourceType_Add.Name = "cbb_ResourceType_Add";
            this.cbb_ResourceType_Add.Size = new System.Drawing.Size(200, 22);
            this.cbb_ResourceType_Add.TabIndex = 23;
            this.cbb_ResourceType_Add.ValueMember = "ResourceTypeID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(288, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "资源类型";
            // 
            // Num_LevelNum_XinZeng
            // 
            this.Num_LevelNum_XinZeng.Location = new System.Drawing.Point(19, 87);
            this.Num_LevelNum_XinZeng.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Num_LevelNum_XinZeng.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_LevelNum_XinZeng.Name = "Num_LevelNum_XinZeng";
            this.Num_LevelNum_XinZeng.Size = new System.Drawing.Size(200, 23);
            this.Num_LevelNum_XinZeng.TabIndex = 21;
            this.Num_LevelNum_XinZeng.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_IFEnterSoft_XinZeng
            // 
            this.lab_IFEnterSoft_XinZeng.AutoSize = true;
            this.lab_IFEnterSoft_XinZeng.BackColor = System.Drawing.Color.Transparent;
            this.lab_IFEnterSoft_XinZeng.ForeColor = System.Drawing.Color.Black;
            this.lab_IFEnterSoft_XinZeng.Location = new System.Drawing.Point(32, 67);
            this.lab_IFEnterSoft_XinZeng.Name = "lab_IFEnterSoft_XinZeng";
            this.lab_IFEnterSoft_XinZeng.Size = new System.Drawing.Size(63, 14);
            this.lab_IFEnterSoft_XinZeng.TabIndex = 18;
            this.lab_IFEnterSoft_XinZeng.Text = "层级数量";
            // 
            // txt_Name_XinZeng
            // 
            this.txt_Name_XinZeng.Location = new System.Drawing.Point(19, 27);
            this.txt_Name_XinZeng.Name = "txt_Name_XinZeng";
            this.txt_Name_XinZeng.Size = new System.Drawing.Size(200, 23);
            this.txt_Name_XinZeng.TabIndex = 17;
            // 
            // lab_SoftNum_XinZeng
            // 
            this.lab_SoftNum_XinZeng.AutoSize = true;
            this.lab_SoftNum_XinZeng.BackColor = System.Drawing.Color.Transparent;
            this.lab_SoftNum_XinZeng.ForeColor = System.Drawing.Color.Black;
            this.lab_SoftNum_XinZeng.Location = new System.Drawing.Point(32, 7);
            this.lab_SoftNum_XinZeng.Name = "lab_SoftNum_XinZeng";
            this.lab_SoftNum_XinZeng.Size = new System.Drawing.Size(77, 14);
            this.lab_SoftNum_XinZeng.TabIndex = 6;
            this.lab_SoftNum_XinZeng.Text = "资源库名称";
            // 
            // panel_XiuGai
            // 
            this.panel_XiuGai.Controls.Add(this.label5);
            this.panel_XiuGai.Controls.Add(this.label4);
            this.panel_XiuGai.Controls.Add(this.label1);
            this.panel_XiuGai.Controls.Add(this.cbb_ResourceType_XuiGai);
            this.panel_XiuGai.Controls.Add(this.label2);
            this.panel_XiuGai.Controls.Add(this.Num_LevelNum_XiuGai);
            this.panel_XiuGai.Controls.Add(this.lab_IFEnterSoft_XiuGai);
            this.panel_XiuGai.Controls.Add(this.txt_Name_XiuGai);
            this.panel_XiuGai.Controls.Add(this.lab_SoftNum_XiuGai);
            this.panel_XiuGai.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_XiuGai.Location = new System.Drawing.Point(27, 285);
            this.panel_XiuGai.Name = "panel_XiuGai";
            this.panel_XiuGai.Size = new System.Drawing.Size(36, 29);
            this.panel_XiuGai.TabIndex = 68;
            this.panel_XiuGai.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(275, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 28;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label4.Location = new System.Drawing.Point(19, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 27;
            this.label4.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(19, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 26;
            this.label1.Text = "*";
            // 
            // cbb_ResourceType_XuiGai
            // 
            this.cbb_ResourceType_XuiGai.DisplayMember = "ResourceTypeName";
            this.cbb_ResourceType_XuiGai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ResourceType_XuiGai.Enabled = false;
            this.cbb_ResourceType_XuiGai.FormattingEnabled = true;
            this.cbb_ResourceType_XuiGai.Location = new System.Drawing.Point(273, 27);
            this.cbb_ResourceType_XuiGai.Name = "cbb_ResourceType_XuiGai";
            this.cbb_ResourceType_XuiGai.Size = new System.Drawing.Size(200, 22);
            this.cbb_ResourceType_XuiGai.TabIndex = 25;
            this.cbb_ResourceType_XuiGai.ValueMember = "ResourceTypeID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(288, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 24;
            this.label2.Text = "资源类型";
            // 
            // Num_LevelNum_XiuGai
            // 
            this.Num_LevelNum_XiuGai.Location = new System.Drawing.Point(19, 87);
            this.Num_LevelNum_XiuGai.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Num_LevelNum_XiuGai.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Num_LevelNum_XiuGai.Name = "Num_LevelNum_XiuGai";
            this.Num_LevelNum_XiuGai.Size = new System.Drawing.Size(200, 23);
            this.Num_LevelNum_XiuGai.TabIndex = 20;
            this.Num_LevelNum_XiuGai.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_IFEnterSoft_XiuGai
            // 
            this.lab_IFEnterSoft_XiuGai.AutoSize = true;
            this.lab_IFEnterSoft_XiuGai.BackColor = System.Drawing.Color.Transparent;
            this.lab_IFEnterSoft_XiuGai.ForeColor = System.Drawing.Color.Black;
            this.lab_IFEnterSoft_XiuGai.Location = new System.Drawing.Point(32, 67);
            this.lab_IFEnterSoft_XiuGai.Name = "lab_IFEnterSoft_XiuGai";
            this.lab_IFEnterSoft_XiuGai.Size = new System.Drawing.Size(63, 14);
            this.lab_IFEnterSoft_XiuGai.TabIndex = 18;
            this.lab_IFEnterSoft_XiuGai.Text = "层级数量";
            // 
            // txt_Name_XiuGai
            // 
            this.txt_Name_XiuGai.BackColor = System.Drawing.SystemColors.Window;
            this.txt_Name_XiuGai.Location = new System.Drawing.Point(19, 27);
            this.txt_Name_XiuGai.Name = "txt_Name_XiuGai";
            this.txt_Name_XiuGai.Size = new System.Drawing.Size(200, 23);
            this.txt_Name_XiuGai.TabIndex = 17;
            // 
            // lab_SoftNum_XiuGai
            // 
            this.lab_SoftNum_XiuGai.AutoSize = true;
            this.lab_SoftNum_XiuGai.BackColor = System.Drawing.Color.Transparent;
            this.lab_SoftNum_XiuGai.ForeColor = System.Drawing.Color.Black;
            this.lab_SoftNum_XiuGai.Location = new System.Drawing.Point(32, 7);
            this.lab_SoftNum_XiuGai.Name = "lab_SoftNum_XiuGai";
            this.lab_SoftNum_XiuGai.Size = new System.Drawing.Size(77, 14);
            this.lab_SoftNum_XiuGai.TabIndex = 6;
            this.lab_SoftNum_XiuGai.Text = "资源库名称";
            // 
            // panel_Kong
            // 
            this.panel_Kong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Kong.Location = new System.Drawing.Point(3, 81);
            this.panel_Kong.Name = "panel_Kong";
            this.panel_Kong.Size = new System.Drawing.Size(494, 177);
            this.panel_Kong.TabIndex = 69;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(385, 264);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 264);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new System.EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new System.EventHandler(this.btn_add_MouseLeave);
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(18, 20);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 76;
            // 
            // AddResourceName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Controls.Add(this.panel_XinZeng);
            this.Controls.Add(this.panel_XiuGai);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.panel_Kong);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddResourceName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加资源库";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddResourceName_FormClosed);
            this.Load += new System.EventHandler(this.AddReource_Load);
            this.Shown += new System.EventHandler(this.AddResourceName_Shown);
            this.panel_XinZeng.ResumeLayout(false);
            this.panel_XinZeng.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LevelNum_XinZeng)).EndInit();
            this.panel_XiuGai.ResumeLayout(false);
            this.panel_XiuGai.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_LevelNum_XiuGai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_XinZeng;
        private System.Windows.Forms.ComboBox cbb_ResourceType_Add;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown Num_LevelNum_XinZeng;
        private System.Windows.Forms.Label lab_IFEnterSoft_XinZeng;
        private System.Windows.Forms.TextBox txt_Name_XinZeng;
        private System.Windows.Forms.Label lab_SoftNum_XinZeng;
        private System.Windows.Forms.Panel panel_XiuGai;
        private System.Windows.Forms.ComboBox cbb_ResourceType_XuiGai;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown Num_LevelNum_XiuGai;
        private System.Windows.Forms.Label lab_IFEnterSoft_XiuGai;
        private System.Windows.Forms.TextBox txt_Name_XiuGai;
        private System.Windows.Forms.Label lab_SoftNum_XiuGai;
        private System.Windows.Forms.Panel panel_Kong;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
    }
}
