namespace Fenrotia.基础信息管理
{
    partial class FindPassword
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPassword));
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.label136 = new System.Windows.Forms.Label();
            this.pnl_Four = new System.Windows.Forms.Panel();
            this.btn_Login = new System.Windows.Forms.PictureBox();
            this.pnl_three = new System.Windows.Forms.Panel();
            this.btn_ToLogin2 = new System.Windows.Forms.LinkLabel();
            this.btn_SetPwd = new System.Windows.Forms.PictureBox();
            this.btn_back2 = new System.Windows.Forms.PictureBox();
            this.txtSurePwd = new System.Windows.Forms.TextBox();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnl_Second = new System.Windows.Forms.Panel();
            this.btn_ToLogin = new System.Windows.Forms.LinkLabel();
            this.btn_YanZheng = new System.Windows.Forms.PictureBox();
            this.btn_Back = new System.Windows.Forms.PictureBox();
            this.btn_ToEmail = new System.Windows.Forms.PictureBox();
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.pnl_One = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SendCode = new System.Windows.Forms.PictureBox();
            this.txtUserLogin = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.pnl_Content.SuspendLayout();
            this.pnl_Four.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Login)).BeginInit();
            this.pnl_three.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SetPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_back2)).BeginInit();
            this.pnl_Second.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_YanZheng)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ToEmail)).BeginInit();
            this.pnl_One.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SendCode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Content
            // 
            this.pnl_Content.Controls.Add(this.label136);
            this.pnl_Content.Controls.Add(this.pnl_Four);
            this.pnl_Content.Controls.Add(this.pnl_three);
            this.pnl_Content.Controls.Add(this.pnl_Second);
            this.pnl_Content.Controls.Add(this.pnl_One);
            this.pnl_Content.Location = new System.Drawing.Point(0, 119);
            this.pnl_Content.Name = "pnl_Content";
            this.pnl_Content.Size = new System.Drawing.Size(1024, 648);
            this.pnl_Content.TabIndex = 1;
            // 
            // label136
            // 
            this.label136.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label136.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label136.Location = new System.Drawing.Point(401, 622);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(217, 14);
            this.label136.TabIndex = 108;
            this.label136.Text = "示例公司  版权所有";
            // 
            // pnl_Four
            // 
            this.pnl_Four.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Four.Controls.Add(this.btn_Login);
            this.pnl_Four.Location = new System.Drawing.Point(396, 346);
            this.pnl_Four.Name = "pnl_Four";
            this.pnl_Four.Size = new System.Drawing.Size(200, 68);
            this.pnl_Four.TabIndex = 7;
            // 
            // btn_Login
            // 
            this.btn_Login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Login.Location = new System.Drawing.Point(58, 18);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(84, 36);
            this.btn_Login.TabIndex = 0;
            this.btn_Login.TabStop = false;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            this.btn_Login.MouseEnter += new System.EventHandler(this.btn_Login_MouseEnter);
            this.btn_Login.MouseLeave += new System.EventHandler(this.btn_Login_MouseLeave);
            // 
            // pnl_three
            // 
            this.pnl_three.BackColor = System.Drawing.Color.Transparent;
            this.pnl_three.Controls.Add(this.btn_ToLogin2);
            this.pnl_three.Controls.Add(this.btn_SetPwd);
            this.pnl_three.Controls.Add(this.btn_back2);
            this.pnl_three.Controls.Add(this.txtSurePwd);
            this.pnl_three.Controls.Add(this.txtNewPwd);
            this.pnl_three.Controls.Add(this.label5);
            this.pnl_three.Controls.Add(this.label4);
            this.pnl_three.Location = new System.Drawing.Point(12, 300);
            this.pnl_three.Name = "pnl_three";
            this.pnl_three.Size = new System.Drawing.Size(136, 114);
            this.pnl_three.TabIndex = 6;
            // 
            // btn_ToLogin2
            // 
            this.btn_ToLogin2.ActiveLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_ToLogin2.AutoSize = true;
            this.btn_ToLogin2.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_ToLogin2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.btn_ToLogin2.LinkColor = System.Drawing.SystemColors.WindowText;
            this.btn_ToLogin2.Location = new System.Drawing.Point(210, 198);
            this.btn_ToLogin2.Name = "btn_ToLogin2";
            this.btn_ToLogin2.Size = new System.Drawing.Size(88, 16);
            this.btn_ToLogin2.TabIndex = 3;
            this.btn_ToLogin2.TabStop = true;
            this.btn_ToLogin2.Text = "返回登录页";
            this.btn_ToLogin2.VisitedLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_ToLogin2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btn_ToLogin_LinkClicked);
            this.btn_ToLogin2.MouseEnter += new System.EventHandler(this.btn_ToLogin2_MouseEnter);
            this.btn_ToLogin2.MouseLeave += new System.EventHandler(this.btn_ToLogin2_MouseLeave);
            // 
            // btn_SetPwd
            // 
            this.btn_SetPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_SetPwd.Location = new System.Drawing.Point(324, 140);
            this.btn_SetPwd.Name = "btn_SetPwd";
            this.btn_SetPwd.Size = new System.Drawing.Size(82, 36);
            this.btn_SetPwd.TabIndex = 3;
            this.btn_SetPwd.TabStop = false;
            this.btn_SetPwd.Click += new System.EventHandler(this.btn_SetPwd_Click);
            this.btn_SetPwd.MouseEnter += new System.EventHandler(this.btn_SetPwd_MouseEnter);
            this.btn_SetPwd.MouseLeave += new System.EventHandler(this.btn_SetPwd_MouseLeave);
            // 
            // btn_back2
            // 
            this.btn_back2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_back2.Location = new System.Drawing.Point(150, 140);
            this.btn_back2.Name = "btn_back2";
            this.btn_back2.Size = new System.Drawing.Size(76, 36);
            this.btn_back2.TabIndex = 2;
            this.btn_back2.TabStop = false;
            this.btn_back2.Click += new System.EventHandler(this.btn_back2_Click);
            this.btn_back2.MouseEnter += new System.EventHandler(this.btn_Back_MouseEnter);
            this.btn_back2.MouseLeave += new System.EventHandler(this.btn_Back_MouseLeave);
            // 
            // txtSurePwd
            // 
            this.txtSurePwd.Font = new System.Drawing.Font("黑体", 12F);
            this.txtSurePwd.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtSurePwd.Location = new System.Drawing.Point(150, 81);
            this.txtSurePwd.Name = "txtSurePwd";
            this.txtSurePwd.Size = new System.Drawing.Size(256, 26);
            this.txtSurePwd.TabIndex = 2;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Font = new System.Drawing.Font("黑体", 12F);
            this.txtNewPwd.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtNewPwd.Location = new System.Drawing.Point(150, 28);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new System.Drawing.Size(256, 26);
            this.txtNewPwd.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label5.Location = new System.Drawing.Point(75, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "确认密码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label4.Location = new System.Drawing.Point(91, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "新密码";
            // 
            // pnl_Second
            // 
            this.pnl_Second.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Second.Controls.Add(this.btn_ToLogin);
            this.pnl_Second.Controls.Add(this.btn_YanZheng);
            this.pnl_Second.Controls.Add(this.btn_Back);
            this.pnl_Second.Controls.Add(this.btn_ToEmail);
            this.pnl_Second.Controls.Add(this.txt_Code);
            this.pnl_Second.Controls.Add(this.label3);
            this.pnl_Second.Controls.Add(this.lbl);
            this.pnl_Second.Location = new System.Drawing.Point(119, 25);
            this.pnl_Second.Name = "pnl_Second";
            this.pnl_Second.Size = new System.Drawing.Size(408, 254);
            this.pnl_Second.TabIndex = 5;
            // 
            // btn_ToLogin
            // 
            this.btn_ToLogin.ActiveLinkColor = System.Drawing.Color.FromArgb(245, 104, 19);
            this.btn_ToLogin.AutoSize = true;
            this.btn_ToLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_ToLogin.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.btn_ToLogin.LinkColor = System.Drawing.SystemColors.WindowText;
            this.btn_ToLogin.Location = new System.Drawing.Point(212, 214);
            this.btn_ToLogin.Name = "btn_ToLogin";
            this.btn_ToLogin.Size = new System.Drawing.Size(88, 16);
            this.btn_ToLogin.TabIndex = 5;
            this.btn_ToLogin.TabStop = true;
            this.btn_ToLogin.Text = "返回登录页";
            this.btn_ToLogin.VisitedLinkColor = System.Drawing.Color.FromArgb(245, 104, 19);
            this.btn_ToLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btn_ToLogin_LinkClicked);
            this.btn_ToLogin.MouseEnter += new System.EventHandler(this.btn_ToLogin_MouseEnter);
            this.btn_ToLogin.MouseLeave += new System.EventHandler(this.btn_ToLogin_MouseLeave);
            // 
            // btn_YanZheng
            // 
            this.btn_YanZheng.Location = new System.Drawing.Point(296, 143);
            this.btn_YanZheng.Name = "btn_YanZheng";
            this.btn_YanZheng.Size = new System.Drawing.Size(76, 36);
            this.btn_YanZheng.TabIndex = 4;
            this.btn_YanZheng.TabStop = false;
            this.btn_YanZheng.Click += new System.EventHandler(this.btn_YanZheng_Click);
            this.btn_YanZheng.MouseEnter += new System.EventHandler(this.btn_YanZheng_MouseEnter);
            this.btn_YanZheng.MouseLeave += new System.EventHandler(this.btn_YanZheng_MouseLeave);
            // 
            // btn_Back
            // 
            this.btn_Back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Back.Location = new System.Drawing.Point(131, 143);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Size = new System.Drawing.Size(76, 36);
            this.btn_Back.TabIndex = 3;
            this.btn_Back.TabStop = false;
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            this.btn_Back.MouseEnter += new System.EventHandler(this.btn_Back_MouseEnter);
            this.btn_Back.MouseLeave += new System.EventHandler(this.btn_Back_MouseLeave);
            // 
            // btn_ToEmail
            // 
            this.btn_ToEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ToEmail.Location = new System.Drawing.Point(312, 55);
            this.btn_ToEmail.Name = "btn_ToEmail";
            this.btn_ToEmail.Size = new System.Drawing.Size(90, 30);
            this.btn_ToEmail.TabIndex = 2;
            this.btn_ToEmail.TabStop = false;
            this.btn_ToEmail.Click += new System.EventHandler(this.btn_ToEmail_Click);
            this.btn_ToEmail.MouseEnter += new System.EventHandler(this.btn_ToEmail_MouseEnter);
            this.btn_ToEmail.MouseLeave += new System.EventHandler(this.btn_ToEmail_MouseLeave);
            // 
            // txt_Code
            // 
            this.txt_Code.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Code.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Code.Location = new System.Drawing.Point(131, 55);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(169, 26);
            this.txt_Code.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label3.Location = new System.Drawing.Point(128, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(287, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "验证码已发送至您的邮箱，请登录邮箱查看！";
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Font = new System.Drawing.Font("黑体", 12F);
            this.lbl.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lbl.Location = new System.Drawing.Point(69, 59);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(56, 16);
            this.lbl.TabIndex = 0;
            this.lbl.Text = "验证码";
            // 
            // pnl_One
            // 
            this.pnl_One.BackColor = System.Drawing.Color.Transparent;
            this.pnl_One.Controls.Add(this.linkLabel1);
            this.pnl_One.Controls.Add(this.label1);
            this.pnl_One.Controls.Add(this.btn_SendCode);
            this.pnl_One.Controls.Add(this.txtUserLogin);
            this.pnl_One.Controls.Add(this.txtEmail);
            this.pnl_One.Controls.Add(this.label2);
            this.pnl_One.Location = new System.Drawing.Point(533, 25);
            this.pnl_One.Name = "pnl_One";
            this.pnl_One.Size = new System.Drawing.Size(416, 214);
            this.pnl_One.TabIndex = 4;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Font = new System.Drawing.Font("黑体", 12F);
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.WindowText;
            this.linkLabel1.Location = new System.Drawing.Point(229, 191);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(88, 16);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "返回登录页";
            this.linkLabel1.UseMnemonic = false;
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btn_ToLogin_LinkClicked);
            this.linkLabel1.MouseEnter += new System.EventHandler(this.linkLabel1_MouseEnter);
            this.linkLabel1.MouseLeave += new System.EventHandler(this.linkLabel1_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label1.Location = new System.Drawing.Point(86, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户名";
            // 
            // btn_SendCode
            // 
            this.btn_SendCode.BackColor = System.Drawing.Color.Transparent;
            this.btn_SendCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_SendCode.Location = new System.Drawing.Point(145, 141);
            this.btn_SendCode.Name = "btn_SendCode";
            this.btn_SendCode.Size = new System.Drawing.Size(256, 36);
            this.btn_SendCode.TabIndex = 2;
            this.btn_SendCode.TabStop = false;
            this.btn_SendCode.Click += new System.EventHandler(this.btn_SendCode_Click);
            this.btn_SendCode.MouseEnter += new System.EventHandler(this.btn_SendCode_MouseEnter);
            this.btn_SendCode.MouseLeave += new System.EventHandler(this.btn_SendCode_MouseLeave);
            // 
            // txtUserLogin
            // 
            this.txtUserLogin.BackColor = System.Drawing.Color.White;
            this.txtUserLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.txtUserLogin.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtUserLogin.Location = new System.Drawing.Point(145, 27);
            this.txtUserLogin.Name = "txtUserLogin";
            this.txtUserLogin.Size = new System.Drawing.Size(256, 26);
            this.txtUserLogin.TabIndex = 1;
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("黑体", 12F);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtEmail.Location = new System.Drawing.Point(145, 87);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(256, 26);
            this.txtEmail.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label2.Location = new System.Drawing.Point(86, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "邮  箱";
            // 
            // pnl_Top
            // 
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1024, 118);
            this.pnl_Top.TabIndex = 0;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // FindPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl_Content);
            this.Controls.Add(this.pnl_Top);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FindPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "重置密码";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindPassword_FormClosed);
            this.Load += new System.EventHandler(this.FindPassword_Load);
            this.pnl_Content.ResumeLayout(false);
            this.pnl_Content.PerformLayout();
            this.pnl_Four.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Login)).EndInit();
            this.pnl_three.ResumeLayout(false);
            this.pnl_three.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SetPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_back2)).EndInit();
            this.pnl_Second.ResumeLayout(false);
            this.pnl_Second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_YanZheng)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ToEmail)).EndInit();
            this.pnl_One.ResumeLayout(false);
            this.pnl_One.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SendCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtUserLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btn_SendCode;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel pnl_One;
        private System.Windows.Forms.Panel pnl_Second;
        private System.Windows.Forms.LinkLabel btn_ToLogin;
        private System.Windows.Forms.PictureBox btn_YanZheng;
        private System.Windows.Forms.PictureBox btn_Back;
        private System.Windows.Forms.PictureBox btn_ToEmail;
        private System.Windows.Forms.TextBox txt_Code;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Panel pnl_three;
        private System.Windows.Forms.PictureBox btn_SetPwd;
        private System.Windows.Forms.PictureBox btn_back2;
        private System.Windows.Forms.TextBox txtSurePwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel btn_ToLogin2;
        private System.Windows.Forms.Panel pnl_Four;
        private System.Windows.Forms.PictureBox btn_Login;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Timer timer_HeartBeat;
    }
}
