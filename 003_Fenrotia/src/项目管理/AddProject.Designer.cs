namespace Fenrotia.项目管理
{
    partial class AddProject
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
            this.label6 = new System.Windows.Forms.Label();
            this.lab_ProjectName = new System.Windows.Forms.Label();
            this.txt_ProjectName = new System.Windows.Forms.TextBox();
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
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(19, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "*";
            // 
            // lab_ProjectName
            // 
            this.lab_ProjectName.AutoSize = true;
            this.lab_ProjectName.BackColor = System.Drawing.Color.Transparent;
            this.lab_ProjectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_ProjectName.ForeColor = System.Drawing.Color.Black;
            this.lab_ProjectName.Location = new System.Drawing.Point(32, 88);
            this.lab_ProjectName.Name = "lab_ProjectName";
            this.lab_ProjectName.Size = new System.Drawing.Size(63, 14);
            this.lab_ProjectName.TabIndex = 6;
            this.lab_ProjectName.Text = "项目名称";
            // 
            // txt_ProjectName
            // 
            this.txt_ProjectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_ProjectName.Location = new System.Drawing.Point(19, 108);
            this.txt_ProjectName.MaxLength = 50;
            this.txt_ProjectName.Name = "txt_ProjectName";
            this.txt_ProjectName.Size = new System.Drawing.Size(436, 23);
            this.txt_ProjectName.TabIndex = 1;
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 184);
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
            this.btn_cancel.Location = new System.Drawing.Point(385, 184);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.txt_ProjectName);
            this.Controls.Add(this.lab_ProjectName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddProject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加项目";
            this.Load += new System.EventHandler(this.AddProject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_ProjectName;
        private System.Windows.Forms.TextBox txt_ProjectName;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
    }
}
