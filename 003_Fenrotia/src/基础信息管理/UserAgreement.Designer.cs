namespace Fenrotia.基础信息管理
{
    partial class UserAgreement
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
            this.lab_XieYi = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.rtb_Content = new System.Windows.Forms.RichTextBox();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Sure = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Sure)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_XieYi
            // 
            this.lab_XieYi.AutoSize = true;
            this.lab_XieYi.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_XieYi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_XieYi.Location = new System.Drawing.Point(11, 24);
            this.lab_XieYi.Name = "lab_XieYi";
            this.lab_XieYi.Size = new System.Drawing.Size(72, 16);
            this.lab_XieYi.TabIndex = 150;
            this.lab_XieYi.Text = "用户协议";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(369, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 291;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // rtb_Content
            // 
            this.rtb_Content.BackColor = System.Drawing.Color.White;
            this.rtb_Content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Content.Font = new System.Drawing.Font("黑体", 10.5F);
            this.rtb_Content.Location = new System.Drawing.Point(30, 70);
            this.rtb_Content.Name = "rtb_Content";
            this.rtb_Content.ReadOnly = true;
            this.rtb_Content.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtb_Content.Size = new System.Drawing.Size(330, 289);
            this.rtb_Content.TabIndex = 292;
            this.rtb_Content.Text = "";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(18, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 294;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(25, 65);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 300);
            this.pictureBox1.TabIndex = 295;
            this.pictureBox1.TabStop = false;
            // 
            // btn_Sure
            // 
            this.btn_Sure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Sure.Location = new System.Drawing.Point(154, 389);
            this.btn_Sure.Name = "btn_Sure";
            this.btn_Sure.Size = new System.Drawing.Size(86, 36);
            this.btn_Sure.TabIndex = 296;
            this.btn_Sure.TabStop = false;
            this.btn_Sure.Tag = "删除";
            this.btn_Sure.Click += new System.EventHandler(this.btn_Sure_Click);
            this.btn_Sure.MouseEnter += new System.EventHandler(this.btn_Sure_MouseEnter);
            this.btn_Sure.MouseLeave += new System.EventHandler(this.btn_Sure_MouseLeave);
            // 
            // UserAgreement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(395, 450);
            this.Controls.Add(this.btn_Sure);
            this.Controls.Add(this.panel_Download);
            this.Controls.Add(this.rtb_Content);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lab_XieYi);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UserAgreement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "UserAgreement";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserAgreement_FormClosed);
            this.Load += new System.EventHandler(this.UserAgreement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Sure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lab_XieYi;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.RichTextBox rtb_Content;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox btn_Sure;
    }
}
