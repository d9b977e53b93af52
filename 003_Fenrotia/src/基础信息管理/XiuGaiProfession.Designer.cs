namespace Fenrotia.基础信息管理
{
    partial class XiuGaiProfession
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
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.lab_title = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.btn_ok = new System.Windows.Forms.PictureBox();
            this.lab_cuowu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_class = new System.Windows.Forms.Label();
            this.txt_Profession = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 80;
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_title.Location = new System.Drawing.Point(19, 28);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(72, 16);
            this.lab_title.TabIndex = 81;
            this.lab_title.Text = "修改专业";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(230, 217);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 110;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(111, 217);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(70, 36);
            this.btn_ok.TabIndex = 109;
            this.btn_ok.TabStop = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            this.btn_ok.MouseEnter += new System.EventHandler(this.btn_ok_MouseEnter);
            this.btn_ok.MouseLeave += new System.EventHandler(this.btn_ok_MouseLeave);
            // 
            // lab_cuowu
            // 
            this.lab_cuowu.AutoSize = true;
            this.lab_cuowu.BackColor = System.Drawing.Color.Transparent;
            this.lab_cuowu.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_cuowu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_cuowu.Location = new System.Drawing.Point(97, 164);
            this.lab_cuowu.Name = "lab_cuowu";
            this.lab_cuowu.Size = new System.Drawing.Size(144, 16);
            this.lab_cuowu.TabIndex = 108;
            this.lab_cuowu.Text = "专业名称输入有误!";
            this.lab_cuowu.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(86, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 107;
            this.label2.Text = "*";
            // 
            // lab_class
            // 
            this.lab_class.AutoSize = true;
            this.lab_class.BackColor = System.Drawing.Color.Transparent;
            this.lab_class.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_class.Location = new System.Drawing.Point(97, 79);
            this.lab_class.Name = "lab_class";
            this.lab_class.Size = new System.Drawing.Size(72, 16);
            this.lab_class.TabIndex = 106;
            this.lab_class.Text = "专业名称";
            // 
            // txt_Profession
            // 
            this.txt_Profession.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_Profession.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Profession.Location = new System.Drawing.Point(100, 110);
            this.txt_Profession.Name = "txt_Profession";
            this.txt_Profession.Size = new System.Drawing.Size(250, 23);
            this.txt_Profession.TabIndex = 105;
            // 
            // XiuGaiProfession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(414, 285);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_cuowu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lab_class);
            this.Controls.Add(this.txt_Profession);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.panel_Taler);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XiuGaiProfession";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "XiuGaiProfession";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XiuGaiProfession_FormClosed);
            this.Load += new System.EventHandler(this.XiuGaiProfession_Load);
            this.Shown += new System.EventHandler(this.XiuGaiProfession_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.PictureBox btn_ok;
        private System.Windows.Forms.Label lab_cuowu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_class;
        private System.Windows.Forms.TextBox txt_Profession;
    }
}
