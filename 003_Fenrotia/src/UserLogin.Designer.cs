namespace Fenrotia
{
    partial class UserLogin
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogin));
            this.text_userlogin_name = new System.Windows.Forms.TextBox();
            this.text_userlogin_pwd = new System.Windows.Forms.TextBox();
            this.labe_register = new System.Windows.Forms.Label();
            this.panel_userlogin = new System.Windows.Forms.Panel();
            this.btn_userlogin_ok = new System.Windows.Forms.PictureBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel_kong = new System.Windows.Forms.Panel();
            this.lab_Regist_Video = new System.Windows.Forms.Label();
            this.cb_IFPwd = new System.Windows.Forms.CheckBox();
            this.lab_FindPwd = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.text_xuejilogin_pwd = new System.Windows.Forms.TextBox();
            this.text_xuejilogin_name = new System.Windows.Forms.TextBox();
            this.pic_User = new System.Windows.Forms.PictureBox();
            this.pic_xueji = new System.Windows.Forms.PictureBox();
            this.lab_zhichi = new System.Windows.Forms.Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.btn_Min = new System.Windows.Forms.Button();
            this.pic_E = new System.Windows.Forms.PictureBox();
            this.pnl_E = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_E = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_userlogin_ok)).BeginInit();
            this.panel_kong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_xueji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_E)).BeginInit();
            this.pnl_E.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_E)).BeginInit();
            this.SuspendLayout();
            // 
            // text_userlogin_name
            // 
            this.text_userlogin_name.BackColor = System.Drawing.Color.White;
            this.text_userlogin_name.Font = new System.Drawing.Font("黑体", 12F);
            this.text_userlogin_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.text_userlogin_name.Location = new System.Drawing.Point(79, 23);
            this.text_userlogin_name.Name = "text_userlogin_name";
            this.text_userlogin_name.Size = new System.Drawing.Size(200, 26);
            this.text_userlogin_name.TabIndex = 1;
            this.text_userlogin_name.Text = "请输入用户名";
            this.text_userlogin_name.Leave += new System.EventHandler(this.text_userlogin_name_Leave);
            this.text_userlogin_name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_name_MouseDown);
            // 
            // text_userlogin_pwd
            // 
            this.text_userlogin_pwd.BackColor = System.Drawing.Color.White;
            this.text_userlogin_pwd.Font = new System.Drawing.Font("黑体", 12F);
            this.text_userlogin_pwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.text_userlogin_pwd.Location = new System.Drawing.Point(79, 75);
            this.text_userlogin_pwd.Name = "text_userlogin_pwd";
            this.text_userlogin_pwd.Size = new System.Drawing.Size(200, 26);
            this.text_userlogin_pwd.TabIndex = 2;
            this.text_userlogin_pwd.Text = "请输入密码";
            this.text_userlogin_pwd.Enter += new System.EventHandler(this.text_userlogin_pwd_Enter);
            this.text_userlogin_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_userlogin_pwd_KeyPress);
            this.text_userlogin_pwd.Leave += new System.EventHandler(this.text_userlogin_pwd_MouseLeave);
            this.text_userlogin_pwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_pwd_MouseDown);
            // 
            // labe_register
            // 
            this.labe_register.AutoSize = true;
            this.labe_register.BackColor = System.Drawing.Color.Transparent;
            this.labe_register.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labe_register.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.labe_register.Location = new System.Drawing.Point(98, 186);
            this.labe_register.Name = "labe_register";
            this.labe_register.Size = new System.Drawing.Size(72, 16);
            this.labe_register.TabIndex = 3;
            this.labe_register.Text = "现在注册";
            this.labe_register.Click += new System.EventHandler(this.labe_register_Click);
            this.labe_register.MouseEnter += new System.EventHandler(this.labe_register_MouseEnter);
            this.labe_register.MouseLeave += new System.EventHandler(this.labe_register_MouseLeave);
            // 
            // panel_userlogin
            // 
            this.panel_userlogin.BackColor = System.Drawing.Color.Transparent;
            this.panel_userlogin.Location = new System.Drawing.Point(25, 32);
            this.panel_userlogin.Name = "panel_userlogin";
            this.panel_userlogin.Size = new System.Drawing.Size(287, 174);
            this.panel_userlogin.TabIndex = 7;
            this.panel_userlogin.Visible = false;
            // 
            // btn_userlogin_ok
            // 
            this.btn_userlogin_ok.Location = new System.Drawing.Point(20, 138);
            this.btn_userlogin_ok.Name = "btn_userlogin_ok";
            this.btn_userlogin_ok.Size = new System.Drawing.Size(264, 40);
            this.btn_userlogin_ok.TabIndex = 298;
            this.btn_userlogin_ok.TabStop = false;
            this.btn_userlogin_ok.Click += new System.EventHandler(this.btn_userlogin_ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(1000, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 292;
            this.btn_Close.TabStop = false;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            this.btn_Close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Close_MouseMove);
            // 
            // panel_kong
            // 
            this.panel_kong.BackColor = System.Drawing.Color.Transparent;
            this.panel_kong.Controls.Add(this.lab_Regist_Video);
            this.panel_kong.Controls.Add(this.cb_IFPwd);
            this.panel_kong.Controls.Add(this.labe_register);
            this.panel_kong.Controls.Add(this.text_userlogin_pwd);
            this.panel_kong.Controls.Add(this.btn_userlogin_ok);
            this.panel_kong.Controls.Add(this.lab_FindPwd);
            this.panel_kong.Controls.Add(this.text_userlogin_name);
            this.panel_kong.Controls.Add(this.label1);
            this.panel_kong.Location = new System.Drawing.Point(609, 276);
            this.panel_kong.Name = "panel_kong";
            this.panel_kong.Size = new System.Drawing.Size(287, 235);
            this.panel_kong.TabIndex = 10;
            // 
            // lab_Regist_Video
            // 
            this.lab_Regist_Video.AutoSize = true;
            this.lab_Regist_Video.BackColor = System.Drawing.Color.Transparent;
            this.lab_Regist_Video.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Regist_Video.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_Regist_Video.Location = new System.Drawing.Point(212, 186);
            this.lab_Regist_Video.Name = "lab_Regist_Video";
            this.lab_Regist_Video.Size = new System.Drawing.Size(72, 16);
            this.lab_Regist_Video.TabIndex = 300;
            this.lab_Regist_Video.Text = "注册教程";
            this.lab_Regist_Video.Click += new System.EventHandler(this.lab_Regist_Video_Click);
            // 
            // cb_IFPwd
            // 
            this.cb_IFPwd.AutoSize = true;
            this.cb_IFPwd.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_IFPwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_IFPwd.Location = new System.Drawing.Point(79, 107);
            this.cb_IFPwd.Name = "cb_IFPwd";
            this.cb_IFPwd.Size = new System.Drawing.Size(91, 20);
            this.cb_IFPwd.TabIndex = 301;
            this.cb_IFPwd.Text = "记住密码";
            this.cb_IFPwd.UseVisualStyleBackColor = true;
            // 
            // lab_FindPwd
            // 
            this.lab_FindPwd.AutoSize = true;
            this.lab_FindPwd.BackColor = System.Drawing.Color.Transparent;
            this.lab_FindPwd.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_FindPwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lab_FindPwd.Location = new System.Drawing.Point(207, 108);
            this.lab_FindPwd.Name = "lab_FindPwd";
            this.lab_FindPwd.Size = new System.Drawing.Size(72, 16);
            this.lab_FindPwd.TabIndex = 296;
            this.lab_FindPwd.Text = "忘记密码";
            this.lab_FindPwd.Click += new System.EventHandler(this.lab_FindPwd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.label1.Location = new System.Drawing.Point(17, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 295;
            this.label1.Text = "没有账号？";
            // 
            // text_xuejilogin_pwd
            // 
            this.text_xuejilogin_pwd.BackColor = System.Drawing.Color.White;
            this.text_xuejilogin_pwd.Font = new System.Drawing.Font("黑体", 12F);
            this.text_xuejilogin_pwd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.text_xuejilogin_pwd.Location = new System.Drawing.Point(318, 117);
            this.text_xuejilogin_pwd.Name = "text_xuejilogin_pwd";
            this.text_xuejilogin_pwd.Size = new System.Drawing.Size(200, 26);
            this.text_xuejilogin_pwd.TabIndex = 300;
            this.text_xuejilogin_pwd.Text = "请输入密码";
            this.text_xuejilogin_pwd.Visible = false;
            this.text_xuejilogin_pwd.Enter += new System.EventHandler(this.text_xuejilogin_pwd_Enter);
            this.text_xuejilogin_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_xuejilogin_pwd_KeyPress);
            this.text_xuejilogin_pwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_xuejilogin_pwd_MouseDown);
            this.text_xuejilogin_pwd.MouseLeave += new System.EventHandler(this.text_xuejilogin_pwd_MouseLeave);
            // 
            // text_xuejilogin_name
            // 
            this.text_xuejilogin_name.BackColor = System.Drawing.Color.White;
            this.text_xuejilogin_name.Font = new System.Drawing.Font("黑体", 12F);
            this.text_xuejilogin_name.ForeColor = System.Drawing.SystemColors.GrayText;
            this.text_xuejilogin_name.Location = new System.Drawing.Point(318, 73);
            this.text_xuejilogin_name.Name = "text_xuejilogin_name";
            this.text_xuejilogin_name.Size = new System.Drawing.Size(200, 26);
            this.text_xuejilogin_name.TabIndex = 299;
            this.text_xuejilogin_name.Text = "请输入学籍号";
            this.text_xuejilogin_name.Visible = false;
            this.text_xuejilogin_name.Leave += new System.EventHandler(this.text_xuejilogin_name_Leave);
            this.text_xuejilogin_name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_xuejilogin_name_MouseDown);
            // 
            // pic_User
            // 
            this.pic_User.BackColor = System.Drawing.Color.Transparent;
            this.pic_User.Location = new System.Drawing.Point(624, 239);
            this.pic_User.Name = "pic_User";
            this.pic_User.Size = new System.Drawing.Size(120, 24);
            this.pic_User.TabIndex = 297;
            this.pic_User.TabStop = false;
            this.pic_User.Click += new System.EventHandler(this.pic_User_Click);
            this.pic_User.MouseEnter += new System.EventHandler(this.pic_User_MouseEnter);
            this.pic_User.MouseLeave += new System.EventHandler(this.pic_User_MouseLeave);
            // 
            // pic_xueji
            // 
            this.pic_xueji.BackColor = System.Drawing.Color.Transparent;
            this.pic_xueji.Location = new System.Drawing.Point(318, 43);
            this.pic_xueji.Name = "pic_xueji";
            this.pic_xueji.Size = new System.Drawing.Size(120, 24);
            this.pic_xueji.TabIndex = 298;
            this.pic_xueji.TabStop = false;
            this.pic_xueji.Visible = false;
            this.pic_xueji.Click += new System.EventHandler(this.pic_xueji_Click);
            this.pic_xueji.MouseEnter += new System.EventHandler(this.pic_xueji_MouseEnter);
            this.pic_xueji.MouseLeave += new System.EventHandler(this.pic_xueji_MouseLeave);
            // 
            // lab_zhichi
            // 
            this.lab_zhichi.AutoSize = true;
            this.lab_zhichi.BackColor = System.Drawing.Color.Transparent;
            this.lab_zhichi.Font = new System.Drawing.Font("黑体", 10F);
            this.lab_zhichi.Location = new System.Drawing.Point(396, 583);
            this.lab_zhichi.Name = "lab_zhichi";
            this.lab_zhichi.Size = new System.Drawing.Size(77, 14);
            this.lab_zhichi.TabIndex = 299;
            this.lab_zhichi.Text = "技术支持：";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // btn_Min
            // 
            this.btn_Min.BackColor = System.Drawing.Color.Transparent;
            this.btn_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Location = new System.Drawing.Point(974, 5);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(20, 20);
            this.btn_Min.TabIndex = 293;
            this.btn_Min.TabStop = false;
            this.btn_Min.UseVisualStyleBackColor = false;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            this.btn_Min.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            this.btn_Min.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Close_MouseMove);
            // 
            // pic_E
            // 
            this.pic_E.BackColor = System.Drawing.Color.Transparent;
            this.pic_E.Location = new System.Drawing.Point(769, 239);
            this.pic_E.Name = "pic_E";
            this.pic_E.Size = new System.Drawing.Size(120, 24);
            this.pic_E.TabIndex = 305;
            this.pic_E.TabStop = false;
            this.pic_E.Click += new System.EventHandler(this.pic_E_Click);
            // 
            // pnl_E
            // 
            this.pnl_E.BackColor = System.Drawing.Color.Transparent;
            this.pnl_E.Controls.Add(this.label2);
            this.pnl_E.Controls.Add(this.btn_E);
            this.pnl_E.Location = new System.Drawing.Point(66, 239);
            this.pnl_E.Name = "pnl_E";
            this.pnl_E.Size = new System.Drawing.Size(287, 235);
            this.pnl_E.TabIndex = 306;
            this.pnl_E.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label2.Location = new System.Drawing.Point(12, 173);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(266, 14);
            this.label2.TabIndex = 300;
            this.label2.Text = "请点击上方图标，进入e平台网站进行登录";
            // 
            // btn_E
            // 
            this.btn_E.Location = new System.Drawing.Point(77, 11);
            this.btn_E.Name = "btn_E";
            this.btn_E.Size = new System.Drawing.Size(136, 136);
            this.btn_E.TabIndex = 299;
            this.btn_E.TabStop = false;
            this.btn_E.Click += new System.EventHandler(this.btn_E_Click);
            this.btn_E.MouseEnter += new System.EventHandler(this.btn_E_MouseEnter);
            this.btn_E.MouseLeave += new System.EventHandler(this.btn_E_MouseLeave);
            // 
            // UserLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl_E);
            this.Controls.Add(this.pic_E);
            this.Controls.Add(this.text_xuejilogin_pwd);
            this.Controls.Add(this.lab_zhichi);
            this.Controls.Add(this.text_xuejilogin_name);
            this.Controls.Add(this.pic_xueji);
            this.Controls.Add(this.pic_User);
            this.Controls.Add(this.panel_userlogin);
            this.Controls.Add(this.panel_kong);
            this.Controls.Add(this.btn_Min);
            this.Controls.Add(this.btn_Close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserLogin_FormClosed);
            this.Load += new System.EventHandler(this.UserLogin_Load);
            this.Shown += new System.EventHandler(this.UserLogin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_userlogin_ok)).EndInit();
            this.panel_kong.ResumeLayout(false);
            this.panel_kong.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_xueji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_E)).EndInit();
            this.pnl_E.ResumeLayout(false);
            this.pnl_E.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_E)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox text_userlogin_name;
        private System.Windows.Forms.TextBox text_userlogin_pwd;
        private System.Windows.Forms.Label labe_register;
        private System.Windows.Forms.Panel panel_userlogin;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Panel panel_kong;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_FindPwd;
        private System.Windows.Forms.PictureBox btn_userlogin_ok;
        private System.Windows.Forms.PictureBox pic_User;
        private System.Windows.Forms.PictureBox pic_xueji;
        private System.Windows.Forms.TextBox text_xuejilogin_name;
        private System.Windows.Forms.TextBox text_xuejilogin_pwd;
        private System.Windows.Forms.Label lab_zhichi;
        private System.Windows.Forms.Label lab_Regist_Video;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Button btn_Min;
        private System.Windows.Forms.CheckBox cb_IFPwd;
        private System.Windows.Forms.PictureBox pic_E;
        private System.Windows.Forms.Panel pnl_E;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btn_E;
    }
}
