namespace Fenrotia.项目管理
{
    partial class AddAttribute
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.lab_Project = new System.Windows.Forms.Label();
            this.lab_ProjectValue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_AttributeName = new System.Windows.Forms.Label();
            this.txt_AttributeName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_ValueType = new System.Windows.Forms.Label();
            this.cbb_ValueType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_IFNull = new System.Windows.Forms.Label();
            this.cbb_IFNull = new System.Windows.Forms.ComboBox();
            this.lab_ValueRange = new System.Windows.Forms.Label();
            this.txt_ValueRange = new System.Windows.Forms.TextBox();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.txt_TiShi = new System.Windows.Forms.TextBox();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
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
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(18, 20);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 76;
            // 
            // lab_Project
            // 
            this.lab_Project.AutoSize = true;
            this.lab_Project.BackColor = System.Drawing.Color.Transparent;
            this.lab_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Project.ForeColor = System.Drawing.Color.Black;
            this.lab_Project.Location = new System.Drawing.Point(19, 76);
            this.lab_Project.Name = "lab_Project";
            this.lab_Project.Size = new System.Drawing.Size(77, 14);
            this.lab_Project.TabIndex = 7;
            this.lab_Project.Text = "所属项目：";
            // 
            // lab_ProjectValue
            // 
            this.lab_ProjectValue.AutoSize = true;
            this.lab_ProjectValue.BackColor = System.Drawing.Color.Transparent;
            this.lab_ProjectValue.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_ProjectValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_ProjectValue.Location = new System.Drawing.Point(96, 76);
            this.lab_ProjectValue.Name = "lab_ProjectValue";
            this.lab_ProjectValue.Size = new System.Drawing.Size(0, 14);
            this.lab_ProjectValue.TabIndex = 8;
            this.lab_ProjectValue.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(19, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "*";
            // 
            // lab_AttributeName
            // 
            this.lab_AttributeName.AutoSize = true;
            this.lab_AttributeName.BackColor = System.Drawing.Color.Transparent;
            this.lab_AttributeName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_AttributeName.ForeColor = System.Drawing.Color.Black;
            this.lab_AttributeName.Location = new System.Drawing.Point(32, 108);
            this.lab_AttributeName.Name = "lab_AttributeName";
            this.lab_AttributeName.Size = new System.Drawing.Size(63, 14);
            this.lab_AttributeName.TabIndex = 9;
            this.lab_AttributeName.Text = "内容名称";
            // 
            // txt_AttributeName
            // 
            this.txt_AttributeName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_AttributeName.Location = new System.Drawing.Point(19, 128);
            this.txt_AttributeName.MaxLength = 50;
            this.txt_AttributeName.Name = "txt_AttributeName";
            this.txt_AttributeName.Size = new System.Drawing.Size(200, 23);
            this.txt_AttributeName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(255, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 30;
            this.label7.Text = "*";
            // 
            // lab_ValueType
            // 
            this.lab_ValueType.AutoSize = true;
            this.lab_ValueType.BackColor = System.Drawing.Color.Transparent;
            this.lab_ValueType.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_ValueType.ForeColor = System.Drawing.Color.Black;
            this.lab_ValueType.Location = new System.Drawing.Point(268, 108);
            this.lab_ValueType.Name = "lab_ValueType";
            this.lab_ValueType.Size = new System.Drawing.Size(63, 14);
            this.lab_ValueType.TabIndex = 10;
            this.lab_ValueType.Text = "字数上限";
            // 
            // cbb_ValueType
            // 
            this.cbb_ValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ValueType.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_ValueType.FormattingEnabled = true;
            this.cbb_ValueType.Items.AddRange(new object[] {
            "50",
            "100",
            "200",
            "300",
            "400",
            "500"});
            this.cbb_ValueType.Location = new System.Drawing.Point(255, 128);
            this.cbb_ValueType.Name = "cbb_ValueType";
            this.cbb_ValueType.Size = new System.Drawing.Size(200, 22);
            this.cbb_ValueType.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(19, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "*";
            // 
            // lab_IFNull
            // 
            this.lab_IFNull.AutoSize = true;
            this.lab_IFNull.BackColor = System.Drawing.Color.Transparent;
            this.lab_IFNull.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_IFNull.ForeColor = System.Drawing.Color.Black;
            this.lab_IFNull.Location = new System.Drawing.Point(32, 168);
            this.lab_IFNull.Name = "lab_IFNull";
            this.lab_IFNull.Size = new System.Drawing.Size(77, 14);
            this.lab_IFNull.TabIndex = 11;
            this.lab_IFNull.Text = "是否可为空";
            // 
            // cbb_IFNull
            // 
            this.cbb_IFNull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_IFNull.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_IFNull.FormattingEnabled = true;
            this.cbb_IFNull.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbb_IFNull.Location = new System.Drawing.Point(19, 188);
            this.cbb_IFNull.Name = "cbb_IFNull";
            this.cbb_IFNull.Size = new System.Drawing.Size(200, 22);
            this.cbb_IFNull.TabIndex = 3;
            // 
            // lab_ValueRange
            // 
            this.lab_ValueRange.AutoSize = true;
            this.lab_ValueRange.BackColor = System.Drawing.Color.Transparent;
            this.lab_ValueRange.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_ValueRange.ForeColor = System.Drawing.Color.Black;
            this.lab_ValueRange.Location = new System.Drawing.Point(255, 168);
            this.lab_ValueRange.Name = "lab_ValueRange";
            this.lab_ValueRange.Size = new System.Drawing.Size(119, 14);
            this.lab_ValueRange.TabIndex = 12;
            this.lab_ValueRange.Text = "取值范围（选填）";
            // 
            // txt_ValueRange
            // 
            this.txt_ValueRange.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_ValueRange.Location = new System.Drawing.Point(255, 188);
            this.txt_ValueRange.MaxLength = 200;
            this.txt_ValueRange.Name = "txt_ValueRange";
            this.txt_ValueRange.Size = new System.Drawing.Size(200, 23);
            this.txt_ValueRange.TabIndex = 4;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.BackColor = System.Drawing.Color.Transparent;
            this.lab_TiShi.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_TiShi.ForeColor = System.Drawing.Color.Black;
            this.lab_TiShi.Location = new System.Drawing.Point(19, 228);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(119, 14);
            this.lab_TiShi.TabIndex = 13;
            this.lab_TiShi.Text = "提示信息（选填）";
            // 
            // txt_TiShi
            // 
            this.txt_TiShi.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_TiShi.Location = new System.Drawing.Point(19, 248);
            this.txt_TiShi.MaxLength = 200;
            this.txt_TiShi.Name = "txt_TiShi";
            this.txt_TiShi.Size = new System.Drawing.Size(436, 23);
            this.txt_TiShi.TabIndex = 5;
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 300);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new System.EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new System.EventHandler(this.btn_add_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(385, 300);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.txt_TiShi);
            this.Controls.Add(this.lab_TiShi);
            this.Controls.Add(this.txt_ValueRange);
            this.Controls.Add(this.lab_ValueRange);
            this.Controls.Add(this.cbb_IFNull);
            this.Controls.Add(this.lab_IFNull);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbb_ValueType);
            this.Controls.Add(this.lab_ValueType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_AttributeName);
            this.Controls.Add(this.lab_AttributeName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lab_ProjectValue);
            this.Controls.Add(this.lab_Project);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddAttribute";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加项目内容";
            this.Load += new System.EventHandler(this.AddAttribute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label lab_Project;
        private System.Windows.Forms.Label lab_ProjectValue;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_AttributeName;
        private System.Windows.Forms.TextBox txt_AttributeName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_ValueType;
        private System.Windows.Forms.ComboBox cbb_ValueType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_IFNull;
        private System.Windows.Forms.ComboBox cbb_IFNull;
        private System.Windows.Forms.Label lab_ValueRange;
        private System.Windows.Forms.TextBox txt_ValueRange;
        private System.Windows.Forms.Label lab_TiShi;
        private System.Windows.Forms.TextBox txt_TiShi;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
    }
}
