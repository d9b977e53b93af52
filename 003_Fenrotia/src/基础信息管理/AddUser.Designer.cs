namespace Fenrotia.基础信息管理
{
    partial class AddUser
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_title = new System.Windows.Forms.Label();
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.lab_UserLogin = new System.Windows.Forms.Label();
            this.txt_UserLogin = new System.Windows.Forms.TextBox();
            this.lab_Star_UserLogin = new System.Windows.Forms.Label();
            this.lab_Pwd = new System.Windows.Forms.Label();
            this.txt_Pwd = new System.Windows.Forms.TextBox();
            this.lab_Star_Pwd = new System.Windows.Forms.Label();
            this.lab_Email = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.lab_Star_Email = new System.Windows.Forms.Label();
            this.lab_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lab_Star_Name = new System.Windows.Forms.Label();
            this.lab_Sex = new System.Windows.Forms.Label();
            this.rb_Man = new System.Windows.Forms.RadioButton();
            this.rb_Woman = new System.Windows.Forms.RadioButton();
            this.lab_County = new System.Windows.Forms.Label();
            this.cb_County = new System.Windows.Forms.ComboBox();
            this.lab_Star_County = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_title.Location = new System.Drawing.Point(19, 28);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(72, 16);
            this.lab_title.TabIndex = 1;
            this.lab_title.Text = "增加用户";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 78;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_TiShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_TiShi.Location = new System.Drawing.Point(8, 91);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(360, 16);
            this.lab_TiShi.TabIndex = 106;
            this.lab_TiShi.Text = "*请正确填写区县管理员信息，带*的为必输项";
            // 
            // lab_UserLogin
            // 
            this.lab_UserLogin.AutoSize = true;
            this.lab_UserLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_UserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_UserLogin.Location = new System.Drawing.Point(31, 133);
            this.lab_UserLogin.Name = "lab_UserLogin";
            this.lab_UserLogin.Size = new System.Drawing.Size(56, 16);
            this.lab_UserLogin.TabIndex = 51;
            this.lab_UserLogin.Text = "登录名";
            // 
            // txt_UserLogin
            // 
            this.txt_UserLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_UserLogin.Location = new System.Drawing.Point(90, 128);
            this.txt_UserLogin.Name = "txt_UserLogin";
            this.txt_UserLogin.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin.TabIndex = 1;
            // 
            // lab_Star_UserLogin
            // 
            this.lab_Star_UserLogin.AutoSize = true;
            this.lab_Star_UserLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Star_UserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Star_UserLogin.Location = new System.Drawing.Point(341, 133);
            this.lab_Star_UserLogin.Name = "lab_Star_UserLogin";
            this.lab_Star_UserLogin.Size = new System.Drawing.Size(16, 16);
            this.lab_Star_UserLogin.TabIndex = 67;
            this.lab_Star_UserLogin.Text = "*";
            // 
            // lab_Pwd
            // 
            this.lab_Pwd.AutoSize = true;
            this.lab_Pwd.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Pwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Pwd.Location = new System.Drawing.Point(455, 132);
            this.lab_Pwd.Name = "lab_Pwd";
            this.lab_Pwd.Size = new System.Drawing.Size(56, 16);
            this.lab_Pwd.TabIndex = 52;
            this.lab_Pwd.Text = "密  码";
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd.Location = new System.Drawing.Point(514, 128);
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd.TabIndex = 2;
            // 
            // lab_Star_Pwd
            // 
            this.lab_Star_Pwd.AutoSize = true;
            this.lab_Star_Pwd.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Star_Pwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Star_Pwd.Location = new System.Drawing.Point(767, 133);
            this.lab_Star_Pwd.Name = "lab_Star_Pwd";
            this.lab_Star_Pwd.Size = new System.Drawing.Size(16, 16);
            this.lab_Star_Pwd.TabIndex = 68;
            this.lab_Star_Pwd.Text = "*";
            // 
            // lab_Email
            // 
            this.lab_Email.AutoSize = true;
            this.lab_Email.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Email.Location = new System.Drawing.Point(31, 183);
            this.lab_Email.Name = "lab_Email";
            this.lab_Email.Size = new System.Drawing.Size(56, 16);
            this.lab_Email.TabIndex = 53;
            this.lab_Email.Text = "邮  箱";
            // 
            // txt_Email
            // 
            this.txt_Email.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email.Location = new System.Drawing.Point(90, 179);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new System.Drawing.Size(250, 26);
            this.txt_Email.TabIndex = 3;
            // 
            // lab_Star_Email
            // 
            this.lab_Star_Email.AutoSize = true;
            this.lab_Star_Email.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Star_Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Star_Email.Location = new System.Drawing.Point(343, 184);
            this.lab_Star_Email.Name = "lab_Star_Email";
            this.lab_Star_Email.Size = new System.Drawing.Size(16, 16);
            this.lab_Star_Email.TabIndex = 71;
            this.lab_Star_Email.Text = "*";
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Name.Location = new System.Drawing.Point(455, 183);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(56, 16);
            this.lab_Name.TabIndex = 54;
            this.lab_Name.Text = "用户名";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name.Location = new System.Drawing.Point(514, 179);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(250, 26);
            this.txt_Name.TabIndex = 4;
            // 
            // lab_Star_Name
            // 
            this.lab_Star_Name.AutoSize = true;
            this.lab_Star_Name.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Star_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Star_Name.Location = new System.Drawing.Point(767, 184);
            this.lab_Star_Name.Name = "lab_Star_Name";
            this.lab_Star_Name.Size = new System.Drawing.Size(16, 16);
            this.lab_Star_Name.TabIndex = 69;
            this.lab_Star_Name.Text = "*";
            // 
            // lab_Sex
            // 
            this.lab_Sex.AutoSize = true;
            this.lab_Sex.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Sex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Sex.Location = new System.Drawing.Point(31, 233);
            this.lab_Sex.Name = "lab_Sex";
            this.lab_Sex.Size = new System.Drawing.Size(56, 16);
            this.lab_Sex.TabIndex = 61;
            this.lab_Sex.Text = "性  别";
            // 
            // rb_Man
            // 
            this.rb_Man.AutoSize = true;
            this.rb_Man.Checked = true;
            this.rb_Man.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man.Location = new System.Drawing.Point(96, 232);
            this.rb_Man.Name = "rb_Man";
            this.rb_Man.Size = new System.Drawing.Size(42, 20);
            this.rb_Man.TabIndex = 5;
            this.rb_Man.TabStop = true;
            this.rb_Man.Text = "男";
            this.rb_Man.UseVisualStyleBackColor = true;
            // 
            // rb_Woman
            // 
            this.rb_Woman.AutoSize = true;
            this.rb_Woman.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman.Location = new System.Drawing.Point(156, 232);
            this.rb_Woman.Name = "rb_Woman";
            this.rb_Woman.Size = new System.Drawing.Size(42, 20);
            this.rb_Woman.TabIndex = 6;
            this.rb_Woman.Text = "女";
            this.rb_Woman.UseVisualStyleBackColor = true;
            // 
            // lab_County
            // 
            this.lab_County.AutoSize = true;
            this.lab_County.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_County.Location = new System.Drawing.Point(439, 233);
            this.lab_County.Name = "lab_County";
            this.lab_County.Size = new System.Drawing.Size(72, 16);
            this.lab_County.TabIndex = 128;
            this.lab_County.Text = "所属区县";
            // 
            // cb_County
            // 
            this.cb_County.DisplayMember = "Name";
            this.cb_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_County.FormattingEnabled = true;
            this.cb_County.ItemHeight = 24;
            this.cb_County.Location = new System.Drawing.Point(514, 232);
            this.cb_County.Name = "cb_County";
            this.cb_County.Size = new System.Drawing.Size(250, 24);
            this.cb_County.TabIndex = 7;
            this.cb_County.ValueMember = "strID";
            // 
            // lab_Star_County
            // 
            this.lab_Star_County.AutoSize = true;
            this.lab_Star_County.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Star_County.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Star_County.Location = new System.Drawing.Point(767, 237);
            this.lab_Star_County.Name = "lab_Star_County";
            this.lab_Star_County.Size = new System.Drawing.Size(16, 16);
            this.lab_Star_County.TabIndex = 127;
            this.lab_Star_County.Text = "*";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(311, 290);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(70, 36);
            this.btn_ok.TabIndex = 102;
            this.btn_ok.TabStop = false;
            this.btn_ok.Click += new System.EventHandler(this.pic_1_Click);
            this.btn_ok.MouseEnter += new System.EventHandler(this.btn_ok_MouseEnter);
            this.btn_ok.MouseLeave += new System.EventHandler(this.btn_ok_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(421, 290);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 103;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.pic_2_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(802, 350);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_Star_County);
            this.Controls.Add(this.cb_County);
            this.Controls.Add(this.lab_County);
            this.Controls.Add(this.rb_Woman);
            this.Controls.Add(this.rb_Man);
            this.Controls.Add(this.lab_Sex);
            this.Controls.Add(this.lab_Star_Name);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.lab_Star_Email);
            this.Controls.Add(this.txt_Email);
            this.Controls.Add(this.lab_Email);
            this.Controls.Add(this.lab_Star_Pwd);
            this.Controls.Add(this.txt_Pwd);
            this.Controls.Add(this.lab_Pwd);
            this.Controls.Add(this.lab_Star_UserLogin);
            this.Controls.Add(this.txt_UserLogin);
            this.Controls.Add(this.lab_UserLogin);
            this.Controls.Add(this.lab_TiShi);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddUser";
            this.ShowInTaskbar = false;
            this.Text = "AddUser";
            this.Load += new System.EventHandler(this.AddUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label lab_TiShi;
        private System.Windows.Forms.Label lab_UserLogin;
        private System.Windows.Forms.TextBox txt_UserLogin;
        private System.Windows.Forms.Label lab_Star_UserLogin;
        private System.Windows.Forms.Label lab_Pwd;
        private System.Windows.Forms.TextBox txt_Pwd;
        private System.Windows.Forms.Label lab_Star_Pwd;
        private System.Windows.Forms.Label lab_Email;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label lab_Star_Email;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lab_Star_Name;
        private System.Windows.Forms.Label lab_Sex;
        private System.Windows.Forms.RadioButton rb_Man;
        private System.Windows.Forms.RadioButton rb_Woman;
        private System.Windows.Forms.Label lab_County;
        private System.Windows.Forms.ComboBox cb_County;
        private System.Windows.Forms.Label lab_Star_County;
        private System.Windows.Forms.PictureBox btn_ok;
        private System.Windows.Forms.PictureBox btn_cancel;
    }
}
