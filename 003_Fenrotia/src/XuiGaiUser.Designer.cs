namespace Fenrotia
{
    partial class XuiGaiUser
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
            this.btn_ok = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.pnl_Teacher = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Organ_Teacher = new System.Windows.Forms.ComboBox();
            this.label124 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.rb_Woman_Teacher = new System.Windows.Forms.RadioButton();
            this.rb_Man_Teacher = new System.Windows.Forms.RadioButton();
            this.label116 = new System.Windows.Forms.Label();
            this.txt_Email_Teacher = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.txt_Name_Teacher = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.txt_Pwd_Teacher = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.txt_UserLogin_Teacher = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.pnl_Parent = new System.Windows.Forms.Panel();
            this.cb_Organ_Parent = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.txt_Code_Parent = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.rb_Woman_Parent = new System.Windows.Forms.RadioButton();
            this.rb_Man_Parent = new System.Windows.Forms.RadioButton();
            this.label98 = new System.Windows.Forms.Label();
            this.txt_Email_Parent = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txt_Name_Parent = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.txt_Pwd_Parent = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txt_UserLogin_Parent = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.pnl_Student = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Class_Student = new System.Windows.Forms.ComboBox();
            this.cb_Grade_Student = new System.Windows.Forms.ComboBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.txt_StuNo_Student = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.cb_Organ_Student = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txt_Code_Student = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.rb_Woman_Student = new System.Windows.Forms.RadioButton();
            this.rb_Man_Student = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.txt_Email_Student = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txt_Name_Student = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txt_Pwd_Student = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtUserLogin_Student = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.pnl_party = new System.Windows.Forms.Panel();
            this.label143 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.cb_County_ThirdParty = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txt_SocialCode_ThirdParty = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_Email_ThirdParty = new System.Windows.Forms.TextBox();
            this.txt_tel_ThirdParty = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_Pwd_ThirdParty = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_Name_ThirdParty = new System.Windows.Forms.TextBox();
            this.lab_OrgName = new System.Windows.Forms.Label();
            this.panel_Kong = new System.Windows.Forms.Panel();
            this.pnl_GuanLi = new System.Windows.Forms.Panel();
            this.cb_Phase_Admin = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_School_Admin = new System.Windows.Forms.ComboBox();
            this.cb_County_Admin = new System.Windows.Forms.ComboBox();
            this.lab_Admin = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rb_Woman_GuanLi = new System.Windows.Forms.RadioButton();
            this.rb_Man_GuanLi = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Email_GuanLi = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Name_GuanLi = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Pwd_GuanLi = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_UserLogin_GuanLi = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.pnl_Teacher.SuspendLayout();
            this.pnl_Parent.SuspendLayout();
            this.pnl_Student.SuspendLayout();
            this.pnl_party.SuspendLayout();
            this.pnl_GuanLi.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_title.Location = new System.Drawing.Point(19, 28);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(104, 16);
            this.lab_title.TabIndex = 1;
            this.lab_title.Text = "修改用户信息";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 78;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ok.Location = new System.Drawing.Point(277, 362);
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
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.Location = new System.Drawing.Point(397, 362);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 103;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.pic_2_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // pnl_Teacher
            // 
            this.pnl_Teacher.Controls.Add(this.label1);
            this.pnl_Teacher.Controls.Add(this.cb_Organ_Teacher);
            this.pnl_Teacher.Controls.Add(this.label124);
            this.pnl_Teacher.Controls.Add(this.label127);
            this.pnl_Teacher.Controls.Add(this.label121);
            this.pnl_Teacher.Controls.Add(this.label110);
            this.pnl_Teacher.Controls.Add(this.label112);
            this.pnl_Teacher.Controls.Add(this.label113);
            this.pnl_Teacher.Controls.Add(this.label114);
            this.pnl_Teacher.Controls.Add(this.rb_Woman_Teacher);
            this.pnl_Teacher.Controls.Add(this.rb_Man_Teacher);
            this.pnl_Teacher.Controls.Add(this.label116);
            this.pnl_Teacher.Controls.Add(this.txt_Email_Teacher);
            this.pnl_Teacher.Controls.Add(this.label117);
            this.pnl_Teacher.Controls.Add(this.txt_Name_Teacher);
            this.pnl_Teacher.Controls.Add(this.label118);
            this.pnl_Teacher.Controls.Add(this.txt_Pwd_Teacher);
            this.pnl_Teacher.Controls.Add(this.label119);
            this.pnl_Teacher.Controls.Add(this.txt_UserLogin_Teacher);
            this.pnl_Teacher.Controls.Add(this.label120);
            this.pnl_Teacher.Location = new System.Drawing.Point(129, 15);
            this.pnl_Teacher.Name = "pnl_Teacher";
            this.pnl_Teacher.Size = new System.Drawing.Size(49, 38);
            this.pnl_Teacher.TabIndex = 104;
            this.pnl_Teacher.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(767, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 16);
            this.label1.TabIndex = 126;
            this.label1.Text = "*";
            // 
            // cb_Organ_Teacher
            // 
            this.cb_Organ_Teacher.DisplayMember = "Name";
            this.cb_Organ_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Organ_Teacher.FormattingEnabled = true;
            this.cb_Organ_Teacher.ItemHeight = 24;
            this.cb_Organ_Teacher.Location = new System.Drawing.Point(90, 150);
            this.cb_Organ_Teacher.Name = "cb_Organ_Teacher";
            this.cb_Organ_Teacher.Size = new System.Drawing.Size(250, 24);
            this.cb_Organ_Teacher.TabIndex = 114;
            this.cb_Organ_Teacher.ValueMember = "strID";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("黑体", 12F);
            this.label124.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label124.Location = new System.Drawing.Point(15, 154);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(72, 16);
            this.label124.TabIndex = 113;
            this.label124.Text = "所属机构";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("黑体", 12F);
            this.label127.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label127.Location = new System.Drawing.Point(343, 155);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(16, 16);
            this.label127.TabIndex = 109;
            this.label127.Text = "*";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("黑体", 12F);
            this.label121.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label121.Location = new System.Drawing.Point(8, 12);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(280, 16);
            this.label121.TabIndex = 106;
            this.label121.Text = "*请正确填写教师信息，带*的为必输项";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("黑体", 12F);
            this.label110.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label110.Location = new System.Drawing.Point(343, 105);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(16, 16);
            this.label110.TabIndex = 71;
            this.label110.Text = "*";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("黑体", 12F);
            this.label112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label112.Location = new System.Drawing.Point(767, 105);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(16, 16);
            this.label112.TabIndex = 69;
            this.label112.Text = "*";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("黑体", 12F);
            this.label113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label113.Location = new System.Drawing.Point(767, 54);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(16, 16);
            this.label113.TabIndex = 68;
            this.label113.Text = "*";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("黑体", 12F);
            this.label114.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label114.Location = new System.Drawing.Point(341, 54);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(16, 16);
            this.label114.TabIndex = 67;
            this.label114.Text = "*";
            // 
            // rb_Woman_Teacher
            // 
            this.rb_Woman_Teacher.AutoSize = true;
            this.rb_Woman_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Teacher.Location = new System.Drawing.Point(580, 153);
            this.rb_Woman_Teacher.Name = "rb_Woman_Teacher";
            this.rb_Woman_Teacher.Size = new System.Drawing.Size(42, 20);
            this.rb_Woman_Teacher.TabIndex = 63;
            this.rb_Woman_Teacher.Text = "女";
            this.rb_Woman_Teacher.UseVisualStyleBackColor = true;
            // 
            // rb_Man_Teacher
            // 
            this.rb_Man_Teacher.AutoSize = true;
            this.rb_Man_Teacher.Checked = true;
            this.rb_Man_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Teacher.Location = new System.Drawing.Point(520, 153);
            this.rb_Man_Teacher.Name = "rb_Man_Teacher";
            this.rb_Man_Teacher.Size = new System.Drawing.Size(42, 20);
            this.rb_Man_Teacher.TabIndex = 4;
            this.rb_Man_Teacher.TabStop = true;
            this.rb_Man_Teacher.Text = "男";
            this.rb_Man_Teacher.UseVisualStyleBackColor = true;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("黑体", 12F);
            this.label116.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label116.Location = new System.Drawing.Point(455, 154);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(56, 16);
            this.label116.TabIndex = 61;
            this.label116.Text = "性  别";
            // 
            // txt_Email_Teacher
            // 
            this.txt_Email_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email_Teacher.Location = new System.Drawing.Point(90, 100);
            this.txt_Email_Teacher.Name = "txt_Email_Teacher";
            this.txt_Email_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Teacher.TabIndex = 5;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("黑体", 12F);
            this.label117.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label117.Location = new System.Drawing.Point(31, 104);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(56, 16);
            this.label117.TabIndex = 59;
            this.label117.Text = "邮  箱";
            // 
            // txt_Name_Teacher
            // 
            this.txt_Name_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name_Teacher.Location = new System.Drawing.Point(514, 100);
            this.txt_Name_Teacher.Name = "txt_Name_Teacher";
            this.txt_Name_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Teacher.TabIndex = 3;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("黑体", 12F);
            this.label118.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label118.Location = new System.Drawing.Point(455, 104);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(56, 16);
            this.label118.TabIndex = 57;
            this.label118.Text = "用户名";
            // 
            // txt_Pwd_Teacher
            // 
            this.txt_Pwd_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd_Teacher.Location = new System.Drawing.Point(514, 49);
            this.txt_Pwd_Teacher.Name = "txt_Pwd_Teacher";
            this.txt_Pwd_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Teacher.TabIndex = 2;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("黑体", 12F);
            this.label119.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label119.Location = new System.Drawing.Point(455, 53);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(56, 16);
            this.label119.TabIndex = 55;
            this.label119.Text = "密  码";
            // 
            // txt_UserLogin_Teacher
            // 
            this.txt_UserLogin_Teacher.Enabled = false;
            this.txt_UserLogin_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_UserLogin_Teacher.Location = new System.Drawing.Point(90, 49);
            this.txt_UserLogin_Teacher.Name = "txt_UserLogin_Teacher";
            this.txt_UserLogin_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin_Teacher.TabIndex = 1;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("黑体", 12F);
            this.label120.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label120.Location = new System.Drawing.Point(31, 54);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(56, 16);
            this.label120.TabIndex = 53;
            this.label120.Text = "登录名";
            // 
            // pnl_Parent
            // 
            this.pnl_Parent.Controls.Add(this.cb_Organ_Parent);
            this.pnl_Parent.Controls.Add(this.label104);
            this.pnl_Parent.Controls.Add(this.label106);
            this.pnl_Parent.Controls.Add(this.label91);
            this.pnl_Parent.Controls.Add(this.label92);
            this.pnl_Parent.Controls.Add(this.label93);
            this.pnl_Parent.Controls.Add(this.label94);
            this.pnl_Parent.Controls.Add(this.label95);
            this.pnl_Parent.Controls.Add(this.label96);
            this.pnl_Parent.Controls.Add(this.txt_Code_Parent);
            this.pnl_Parent.Controls.Add(this.label97);
            this.pnl_Parent.Controls.Add(this.rb_Woman_Parent);
            this.pnl_Parent.Controls.Add(this.rb_Man_Parent);
            this.pnl_Parent.Controls.Add(this.label98);
            this.pnl_Parent.Controls.Add(this.txt_Email_Parent);
            this.pnl_Parent.Controls.Add(this.label99);
            this.pnl_Parent.Controls.Add(this.txt_Name_Parent);
            this.pnl_Parent.Controls.Add(this.label100);
            this.pnl_Parent.Controls.Add(this.txt_Pwd_Parent);
            this.pnl_Parent.Controls.Add(this.label101);
            this.pnl_Parent.Controls.Add(this.txt_UserLogin_Parent);
            this.pnl_Parent.Controls.Add(this.label102);
            this.pnl_Parent.Controls.Add(this.label89);
            this.pnl_Parent.Location = new System.Drawing.Point(184, 12);
            this.pnl_Parent.Name = "pnl_Parent";
            this.pnl_Parent.Size = new System.Drawing.Size(42, 36);
            this.pnl_Parent.TabIndex = 142;
            this.pnl_Parent.Visible = false;
            // 
            // cb_Organ_Parent
            // 
            this.cb_Organ_Parent.DisplayMember = "Name";
            this.cb_Organ_Parent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Organ_Parent.FormattingEnabled = true;
            this.cb_Organ_Parent.ItemHeight = 24;
            this.cb_Organ_Parent.Location = new System.Drawing.Point(433, 8);
            this.cb_Organ_Parent.Name = "cb_Organ_Parent";
            this.cb_Organ_Parent.Size = new System.Drawing.Size(250, 24);
            this.cb_Organ_Parent.TabIndex = 131;
            this.cb_Organ_Parent.ValueMember = "strID";
            this.cb_Organ_Parent.Visible = false;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("黑体", 12F);
            this.label104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label104.Location = new System.Drawing.Point(358, 12);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(72, 16);
            this.label104.TabIndex = 130;
            this.label104.Text = "所属区县";
            this.label104.Visible = false;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("黑体", 12F);
            this.label106.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label106.Location = new System.Drawing.Point(341, 154);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(16, 16);
            this.label106.TabIndex = 129;
            this.label106.Text = "*";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("黑体", 12F);
            this.label91.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(104)))), ((int)(((byte)(19)))));
            this.label91.Location = new System.Drawing.Point(483, 424);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(16, 16);
            this.label91.TabIndex = 127;
            this.label91.Text = "*";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("黑体", 12F);
            this.label92.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label92.Location = new System.Drawing.Point(343, 105);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(16, 16);
            this.label92.TabIndex = 126;
            this.label92.Text = "*";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("黑体", 12F);
            this.label93.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label93.Location = new System.Drawing.Point(767, 154);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(16, 16);
            this.label93.TabIndex = 125;
            this.label93.Text = "*";
            this.label93.Visible = false;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("黑体", 12F);
            this.label94.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label94.Location = new System.Drawing.Point(767, 105);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(16, 16);
            this.label94.TabIndex = 124;
            this.label94.Text = "*";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("黑体", 12F);
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label95.Location = new System.Drawing.Point(767, 55);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(16, 16);
            this.label95.TabIndex = 123;
            this.label95.Text = "*";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("黑体", 12F);
            this.label96.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label96.Location = new System.Drawing.Point(341, 55);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(16, 16);
            this.label96.TabIndex = 122;
            this.label96.Text = "*";
            // 
            // txt_Code_Parent
            // 
            this.txt_Code_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Code_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Code_Parent.Location = new System.Drawing.Point(230, 419);
            this.txt_Code_Parent.Name = "txt_Code_Parent";
            this.txt_Code_Parent.Size = new System.Drawing.Size(110, 26);
            this.txt_Code_Parent.TabIndex = 6;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("黑体", 12F);
            this.label97.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label97.Location = new System.Drawing.Point(171, 424);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(56, 16);
            this.label97.TabIndex = 119;
            this.label97.Text = "验证码";
            // 
            // rb_Woman_Parent
            // 
            this.rb_Woman_Parent.AutoSize = true;
            this.rb_Woman_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Parent.Location = new System.Drawing.Point(151, 153);
            this.rb_Woman_Parent.Name = "rb_Woman_Parent";
            this.rb_Woman_Parent.Size = new System.Drawing.Size(42, 20);
            this.rb_Woman_Parent.TabIndex = 118;
            this.rb_Woman_Parent.Text = "女";
            this.rb_Woman_Parent.UseVisualStyleBackColor = true;
            // 
            // rb_Man_Parent
            // 
            this.rb_Man_Parent.AutoSize = true;
            this.rb_Man_Parent.Checked = true;
            this.rb_Man_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Parent.Location = new System.Drawing.Point(91, 153);
            this.rb_Man_Parent.Name = "rb_Man_Parent";
            this.rb_Man_Parent.Size = new System.Drawing.Size(42, 20);
            this.rb_Man_Parent.TabIndex = 4;
            this.rb_Man_Parent.TabStop = true;
            this.rb_Man_Parent.Text = "男";
            this.rb_Man_Parent.UseVisualStyleBackColor = true;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("黑体", 12F);
            this.label98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label98.Location = new System.Drawing.Point(31, 154);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(56, 16);
            this.label98.TabIndex = 116;
            this.label98.Text = "性  别";
            // 
            // txt_Email_Parent
            // 
            this.txt_Email_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email_Parent.Location = new System.Drawing.Point(90, 100);
            this.txt_Email_Parent.Name = "txt_Email_Parent";
            this.txt_Email_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Parent.TabIndex = 5;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("黑体", 12F);
            this.label99.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label99.Location = new System.Drawing.Point(31, 104);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(56, 16);
            this.label99.TabIndex = 114;
            this.label99.Text = "邮  箱";
            // 
            // txt_Name_Parent
            // 
            this.txt_Name_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name_Parent.Location = new System.Drawing.Point(514, 100);
            this.txt_Name_Parent.Name = "txt_Name_Parent";
            this.txt_Name_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Parent.TabIndex = 3;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("黑体", 12F);
            this.label100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label100.Location = new System.Drawing.Point(455, 105);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(56, 16);
            this.label100.TabIndex = 112;
            this.label100.Text = "用户名";
            // 
            // txt_Pwd_Parent
            // 
            this.txt_Pwd_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd_Parent.Location = new System.Drawing.Point(514, 50);
            this.txt_Pwd_Parent.Name = "txt_Pwd_Parent";
            this.txt_Pwd_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Parent.TabIndex = 2;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("黑体", 12F);
            this.label101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label101.Location = new System.Drawing.Point(455, 55);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(56, 16);
            this.label101.TabIndex = 110;
            this.label101.Text = "密  码";
            // 
            // txt_UserLogin_Parent
            // 
            this.txt_UserLogin_Parent.Enabled = false;
            this.txt_UserLogin_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_UserLogin_Parent.Location = new System.Drawing.Point(90, 50);
            this.txt_UserLogin_Parent.Name = "txt_UserLogin_Parent";
            this.txt_UserLogin_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin_Parent.TabIndex = 1;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("黑体", 12F);
            this.label102.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label102.Location = new System.Drawing.Point(31, 55);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(56, 16);
            this.label102.TabIndex = 108;
            this.label102.Text = "登录名";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("黑体", 12F);
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label89.Location = new System.Drawing.Point(8, 12);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(280, 16);
            this.label89.TabIndex = 106;
            this.label89.Text = "*请正确填写家长信息，带*的为必输项";
            // 
            // pnl_Student
            // 
            this.pnl_Student.Controls.Add(this.label3);
            this.pnl_Student.Controls.Add(this.cb_Class_Student);
            this.pnl_Student.Controls.Add(this.cb_Grade_Student);
            this.pnl_Student.Controls.Add(this.label78);
            this.pnl_Student.Controls.Add(this.label74);
            this.pnl_Student.Controls.Add(this.label72);
            this.pnl_Student.Controls.Add(this.label84);
            this.pnl_Student.Controls.Add(this.txt_StuNo_Student);
            this.pnl_Student.Controls.Add(this.label79);
            this.pnl_Student.Controls.Add(this.cb_Organ_Student);
            this.pnl_Student.Controls.Add(this.label69);
            this.pnl_Student.Controls.Add(this.label60);
            this.pnl_Student.Controls.Add(this.label59);
            this.pnl_Student.Controls.Add(this.label58);
            this.pnl_Student.Controls.Add(this.label57);
            this.pnl_Student.Controls.Add(this.label56);
            this.pnl_Student.Controls.Add(this.label83);
            this.pnl_Student.Controls.Add(this.label81);
            this.pnl_Student.Controls.Add(this.label55);
            this.pnl_Student.Controls.Add(this.txt_Code_Student);
            this.pnl_Student.Controls.Add(this.label54);
            this.pnl_Student.Controls.Add(this.rb_Woman_Student);
            this.pnl_Student.Controls.Add(this.rb_Man_Student);
            this.pnl_Student.Controls.Add(this.label53);
            this.pnl_Student.Controls.Add(this.txt_Email_Student);
            this.pnl_Student.Controls.Add(this.label52);
            this.pnl_Student.Controls.Add(this.txt_Name_Student);
            this.pnl_Student.Controls.Add(this.label51);
            this.pnl_Student.Controls.Add(this.txt_Pwd_Student);
            this.pnl_Student.Controls.Add(this.label50);
            this.pnl_Student.Controls.Add(this.txtUserLogin_Student);
            this.pnl_Student.Controls.Add(this.label49);
            this.pnl_Student.Location = new System.Drawing.Point(373, 15);
            this.pnl_Student.Name = "pnl_Student";
            this.pnl_Student.Size = new System.Drawing.Size(44, 33);
            this.pnl_Student.TabIndex = 141;
            this.pnl_Student.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label3.Location = new System.Drawing.Point(767, 207);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 166;
            this.label3.Text = "*";
            // 
            // cb_Class_Student
            // 
            this.cb_Class_Student.DisplayMember = "ClassName";
            this.cb_Class_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class_Student.DropDownWidth = 160;
            this.cb_Class_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Class_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Class_Student.FormattingEnabled = true;
            this.cb_Class_Student.ItemHeight = 24;
            this.cb_Class_Student.Location = new System.Drawing.Point(630, 204);
            this.cb_Class_Student.Name = "cb_Class_Student";
            this.cb_Class_Student.Size = new System.Drawing.Size(110, 24);
            this.cb_Class_Student.TabIndex = 165;
            this.cb_Class_Student.ValueMember = "OrganID";
            // 
            // cb_Grade_Student
            // 
            this.cb_Grade_Student.DisplayMember = "GradeName";
            this.cb_Grade_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Grade_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Grade_Student.FormattingEnabled = true;
            this.cb_Grade_Student.ItemHeight = 24;
            this.cb_Grade_Student.Location = new System.Drawing.Point(513, 204);
            this.cb_Grade_Student.Name = "cb_Grade_Student";
            this.cb_Grade_Student.Size = new System.Drawing.Size(90, 24);
            this.cb_Grade_Student.TabIndex = 164;
            this.cb_Grade_Student.ValueMember = "OrganID";
            this.cb_Grade_Student.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_Student_TextChanged);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("黑体", 12F);
            this.label78.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label78.Location = new System.Drawing.Point(743, 208);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(24, 16);
            this.label78.TabIndex = 163;
            this.label78.Text = "班";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("黑体", 12F);
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label74.Location = new System.Drawing.Point(605, 208);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(24, 16);
            this.label74.TabIndex = 162;
            this.label74.Text = "级";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("黑体", 12F);
            this.label72.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label72.Location = new System.Drawing.Point(454, 208);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(56, 16);
            this.label72.TabIndex = 161;
            this.label72.Text = "班  级";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("黑体", 12F);
            this.label84.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label84.Location = new System.Drawing.Point(8, 12);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(280, 16);
            this.label84.TabIndex = 102;
            this.label84.Text = "*请正确填写学生信息，带*的为必输项";
            // 
            // txt_StuNo_Student
            // 
            this.txt_StuNo_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_StuNo_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_StuNo_Student.Location = new System.Drawing.Point(90, 204);
            this.txt_StuNo_Student.Name = "txt_StuNo_Student";
            this.txt_StuNo_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_StuNo_Student.TabIndex = 7;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("黑体", 12F);
            this.label79.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label79.Location = new System.Drawing.Point(31, 208);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(56, 16);
            this.label79.TabIndex = 98;
            this.label79.Text = "学籍号";
            // 
            // cb_Organ_Student
            // 
            this.cb_Organ_Student.DisplayMember = "Name";
            this.cb_Organ_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Organ_Student.FormattingEnabled = true;
            this.cb_Organ_Student.ItemHeight = 24;
            this.cb_Organ_Student.Location = new System.Drawing.Point(90, 150);
            this.cb_Organ_Student.Name = "cb_Organ_Student";
            this.cb_Organ_Student.Size = new System.Drawing.Size(250, 24);
            this.cb_Organ_Student.TabIndex = 68;
            this.cb_Organ_Student.ValueMember = "strID";
            this.cb_Organ_Student.SelectedIndexChanged += new System.EventHandler(this.cb_Organ_Student_SelectedIndexChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("黑体", 12F);
            this.label69.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label69.Location = new System.Drawing.Point(15, 154);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(72, 16);
            this.label69.TabIndex = 67;
            this.label69.Text = "所属学校";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("黑体", 12F);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(104)))), ((int)(((byte)(19)))));
            this.label60.Location = new System.Drawing.Point(483, 424);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(16, 16);
            this.label60.TabIndex = 52;
            this.label60.Text = "*";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("黑体", 12F);
            this.label59.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label59.Location = new System.Drawing.Point(341, 105);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(16, 16);
            this.label59.TabIndex = 51;
            this.label59.Text = "*";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("黑体", 12F);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label58.Location = new System.Drawing.Point(767, 157);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(16, 16);
            this.label58.TabIndex = 50;
            this.label58.Text = "*";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("黑体", 12F);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label57.Location = new System.Drawing.Point(767, 105);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(16, 16);
            this.label57.TabIndex = 49;
            this.label57.Text = "*";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("黑体", 12F);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label56.Location = new System.Drawing.Point(767, 56);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(16, 16);
            this.label56.TabIndex = 48;
            this.label56.Text = "*";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("黑体", 12F);
            this.label83.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label83.Location = new System.Drawing.Point(343, 207);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(16, 16);
            this.label83.TabIndex = 47;
            this.label83.Text = "*";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("黑体", 12F);
            this.label81.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label81.Location = new System.Drawing.Point(343, 154);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(16, 16);
            this.label81.TabIndex = 47;
            this.label81.Text = "*";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("黑体", 12F);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label55.Location = new System.Drawing.Point(341, 55);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(16, 16);
            this.label55.TabIndex = 47;
            this.label55.Text = "*";
            // 
            // txt_Code_Student
            // 
            this.txt_Code_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Code_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Code_Student.Location = new System.Drawing.Point(230, 419);
            this.txt_Code_Student.Name = "txt_Code_Student";
            this.txt_Code_Student.Size = new System.Drawing.Size(110, 26);
            this.txt_Code_Student.TabIndex = 6;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("黑体", 12F);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label54.Location = new System.Drawing.Point(171, 424);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(56, 16);
            this.label54.TabIndex = 11;
            this.label54.Text = "验证码";
            // 
            // rb_Woman_Student
            // 
            this.rb_Woman_Student.AutoSize = true;
            this.rb_Woman_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.rb_Woman_Student.Location = new System.Drawing.Point(580, 154);
            this.rb_Woman_Student.Name = "rb_Woman_Student";
            this.rb_Woman_Student.Size = new System.Drawing.Size(42, 20);
            this.rb_Woman_Student.TabIndex = 10;
            this.rb_Woman_Student.Text = "女";
            this.rb_Woman_Student.UseVisualStyleBackColor = true;
            // 
            // rb_Man_Student
            // 
            this.rb_Man_Student.AutoSize = true;
            this.rb_Man_Student.Checked = true;
            this.rb_Man_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.rb_Man_Student.Location = new System.Drawing.Point(520, 154);
            this.rb_Man_Student.Name = "rb_Man_Student";
            this.rb_Man_Student.Size = new System.Drawing.Size(42, 20);
            this.rb_Man_Student.TabIndex = 4;
            this.rb_Man_Student.TabStop = true;
            this.rb_Man_Student.Text = "男";
            this.rb_Man_Student.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("黑体", 12F);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label53.Location = new System.Drawing.Point(455, 154);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(56, 16);
            this.label53.TabIndex = 8;
            this.label53.Text = "性  别";
            // 
            // txt_Email_Student
            // 
            this.txt_Email_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email_Student.Location = new System.Drawing.Point(90, 100);
            this.txt_Email_Student.Name = "txt_Email_Student";
            this.txt_Email_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Student.TabIndex = 5;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("黑体", 12F);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label52.Location = new System.Drawing.Point(31, 104);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 16);
            this.label52.TabIndex = 6;
            this.label52.Text = "邮  箱";
            // 
            // txt_Name_Student
            // 
            this.txt_Name_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name_Student.Location = new System.Drawing.Point(514, 100);
            this.txt_Name_Student.Name = "txt_Name_Student";
            this.txt_Name_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Student.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("黑体", 12F);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label51.Location = new System.Drawing.Point(455, 104);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(56, 16);
            this.label51.TabIndex = 4;
            this.label51.Text = "用户名";
            // 
            // txt_Pwd_Student
            // 
            this.txt_Pwd_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd_Student.Location = new System.Drawing.Point(514, 51);
            this.txt_Pwd_Student.Name = "txt_Pwd_Student";
            this.txt_Pwd_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Student.TabIndex = 2;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("黑体", 12F);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label50.Location = new System.Drawing.Point(455, 55);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(56, 16);
            this.label50.TabIndex = 2;
            this.label50.Text = "密  码";
            // 
            // txtUserLogin_Student
            // 
            this.txtUserLogin_Student.Enabled = false;
            this.txtUserLogin_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txtUserLogin_Student.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txtUserLogin_Student.Location = new System.Drawing.Point(90, 50);
            this.txtUserLogin_Student.Name = "txtUserLogin_Student";
            this.txtUserLogin_Student.Size = new System.Drawing.Size(250, 26);
            this.txtUserLogin_Student.TabIndex = 1;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("黑体", 12F);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label49.Location = new System.Drawing.Point(31, 54);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(56, 16);
            this.label49.TabIndex = 0;
            this.label49.Text = "登录名";
            // 
            // pnl_party
            // 
            this.pnl_party.Controls.Add(this.label143);
            this.pnl_party.Controls.Add(this.label135);
            this.pnl_party.Controls.Add(this.cb_County_ThirdParty);
            this.pnl_party.Controls.Add(this.label48);
            this.pnl_party.Controls.Add(this.txt_SocialCode_ThirdParty);
            this.pnl_party.Controls.Add(this.label44);
            this.pnl_party.Controls.Add(this.label141);
            this.pnl_party.Controls.Add(this.label140);
            this.pnl_party.Controls.Add(this.label139);
            this.pnl_party.Controls.Add(this.label138);
            this.pnl_party.Controls.Add(this.label45);
            this.pnl_party.Controls.Add(this.label42);
            this.pnl_party.Controls.Add(this.txt_Email_ThirdParty);
            this.pnl_party.Controls.Add(this.txt_tel_ThirdParty);
            this.pnl_party.Controls.Add(this.label39);
            this.pnl_party.Controls.Add(this.txt_Pwd_ThirdParty);
            this.pnl_party.Controls.Add(this.label38);
            this.pnl_party.Controls.Add(this.txt_Name_ThirdParty);
            this.pnl_party.Controls.Add(this.lab_OrgName);
            this.pnl_party.Location = new System.Drawing.Point(294, 14);
            this.pnl_party.Name = "pnl_party";
            this.pnl_party.Size = new System.Drawing.Size(53, 40);
            this.pnl_party.TabIndex = 143;
            this.pnl_party.Visible = false;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("黑体", 12F);
            this.label143.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label143.Location = new System.Drawing.Point(341, 55);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(16, 16);
            this.label143.TabIndex = 108;
            this.label143.Text = "*";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("黑体", 12F);
            this.label135.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label135.Location = new System.Drawing.Point(8, 12);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(280, 16);
            this.label135.TabIndex = 106;
            this.label135.Text = "*请正确填写机构信息，带*的为必输项";
            // 
            // cb_County_ThirdParty
            // 
            this.cb_County_ThirdParty.DisplayMember = "Name";
            this.cb_County_ThirdParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_County_ThirdParty.FormattingEnabled = true;
            this.cb_County_ThirdParty.ItemHeight = 24;
            this.cb_County_ThirdParty.Location = new System.Drawing.Point(514, 151);
            this.cb_County_ThirdParty.Name = "cb_County_ThirdParty";
            this.cb_County_ThirdParty.Size = new System.Drawing.Size(250, 24);
            this.cb_County_ThirdParty.TabIndex = 78;
            this.cb_County_ThirdParty.ValueMember = "strID";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("黑体", 12F);
            this.label48.Location = new System.Drawing.Point(439, 155);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(72, 16);
            this.label48.TabIndex = 77;
            this.label48.Text = "所属区县";
            // 
            // txt_SocialCode_ThirdParty
            // 
            this.txt_SocialCode_ThirdParty.Enabled = false;
            this.txt_SocialCode_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_SocialCode_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_SocialCode_ThirdParty.Location = new System.Drawing.Point(514, 50);
            this.txt_SocialCode_ThirdParty.Name = "txt_SocialCode_ThirdParty";
            this.txt_SocialCode_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_SocialCode_ThirdParty.TabIndex = 3;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("黑体", 12F);
            this.label44.Location = new System.Drawing.Point(375, 55);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(136, 16);
            this.label44.TabIndex = 53;
            this.label44.Text = "统一社会信用代码";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("黑体", 12F);
            this.label141.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label141.Location = new System.Drawing.Point(341, 155);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(16, 16);
            this.label141.TabIndex = 51;
            this.label141.Text = "*";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("黑体", 12F);
            this.label140.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label140.Location = new System.Drawing.Point(341, 106);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(16, 16);
            this.label140.TabIndex = 51;
            this.label140.Text = "*";
            this.label140.Visible = false;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("黑体", 12F);
            this.label139.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label139.Location = new System.Drawing.Point(767, 55);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(16, 16);
            this.label139.TabIndex = 51;
            this.label139.Text = "*";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("黑体", 12F);
            this.label138.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label138.Location = new System.Drawing.Point(767, 105);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(16, 16);
            this.label138.TabIndex = 51;
            this.label138.Text = "*";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("黑体", 12F);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label45.Location = new System.Drawing.Point(767, 155);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(16, 16);
            this.label45.TabIndex = 51;
            this.label45.Text = "*";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("黑体", 12F);
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label42.Location = new System.Drawing.Point(31, 154);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(56, 16);
            this.label42.TabIndex = 46;
            this.label42.Text = "邮  箱";
            // 
            // txt_Email_ThirdParty
            // 
            this.txt_Email_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email_ThirdParty.Location = new System.Drawing.Point(90, 150);
            this.txt_Email_ThirdParty.Name = "txt_Email_ThirdParty";
            this.txt_Email_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_ThirdParty.TabIndex = 5;
            // 
            // txt_tel_ThirdParty
            // 
            this.txt_tel_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_tel_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_tel_ThirdParty.Location = new System.Drawing.Point(90, 100);
            this.txt_tel_ThirdParty.Name = "txt_tel_ThirdParty";
            this.txt_tel_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_tel_ThirdParty.TabIndex = 4;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("黑体", 12F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label39.Location = new System.Drawing.Point(15, 104);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(72, 16);
            this.label39.TabIndex = 6;
            this.label39.Text = "联系电话";
            // 
            // txt_Pwd_ThirdParty
            // 
            this.txt_Pwd_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd_ThirdParty.Location = new System.Drawing.Point(514, 100);
            this.txt_Pwd_ThirdParty.Name = "txt_Pwd_ThirdParty";
            this.txt_Pwd_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_ThirdParty.TabIndex = 2;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("黑体", 12F);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label38.Location = new System.Drawing.Point(455, 105);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 16);
            this.label38.TabIndex = 4;
            this.label38.Text = "密  码";
            // 
            // txt_Name_ThirdParty
            // 
            this.txt_Name_ThirdParty.Enabled = false;
            this.txt_Name_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name_ThirdParty.Location = new System.Drawing.Point(90, 50);
            this.txt_Name_ThirdParty.Name = "txt_Name_ThirdParty";
            this.txt_Name_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_ThirdParty.TabIndex = 1;
            // 
            // lab_OrgName
            // 
            this.lab_OrgName.AutoSize = true;
            this.lab_OrgName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_OrgName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_OrgName.Location = new System.Drawing.Point(31, 54);
            this.lab_OrgName.Name = "lab_OrgName";
            this.lab_OrgName.Size = new System.Drawing.Size(56, 16);
            this.lab_OrgName.TabIndex = 0;
            this.lab_OrgName.Text = "登录名";
            // 
            // panel_Kong
            // 
            this.panel_Kong.AutoScroll = true;
            this.panel_Kong.Location = new System.Drawing.Point(0, 79);
            this.panel_Kong.Name = "panel_Kong";
            this.panel_Kong.Size = new System.Drawing.Size(800, 245);
            this.panel_Kong.TabIndex = 144;
            // 
            // pnl_GuanLi
            // 
            this.pnl_GuanLi.Controls.Add(this.cb_Phase_Admin);
            this.pnl_GuanLi.Controls.Add(this.label4);
            this.pnl_GuanLi.Controls.Add(this.label16);
            this.pnl_GuanLi.Controls.Add(this.cb_School_Admin);
            this.pnl_GuanLi.Controls.Add(this.cb_County_Admin);
            this.pnl_GuanLi.Controls.Add(this.lab_Admin);
            this.pnl_GuanLi.Controls.Add(this.label15);
            this.pnl_GuanLi.Controls.Add(this.label2);
            this.pnl_GuanLi.Controls.Add(this.label5);
            this.pnl_GuanLi.Controls.Add(this.label6);
            this.pnl_GuanLi.Controls.Add(this.label7);
            this.pnl_GuanLi.Controls.Add(this.label8);
            this.pnl_GuanLi.Controls.Add(this.label9);
            this.pnl_GuanLi.Controls.Add(this.rb_Woman_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.rb_Man_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.label10);
            this.pnl_GuanLi.Controls.Add(this.txt_Email_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.label11);
            this.pnl_GuanLi.Controls.Add(this.txt_Name_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.label12);
            this.pnl_GuanLi.Controls.Add(this.txt_Pwd_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.label13);
            this.pnl_GuanLi.Controls.Add(this.txt_UserLogin_GuanLi);
            this.pnl_GuanLi.Controls.Add(this.label14);
            this.pnl_GuanLi.Location = new System.Drawing.Point(232, 14);
            this.pnl_GuanLi.Name = "pnl_GuanLi";
            this.pnl_GuanLi.Size = new System.Drawing.Size(41, 29);
            this.pnl_GuanLi.TabIndex = 127;
            // 
            // cb_Phase_Admin
            // 
            this.cb_Phase_Admin.DisplayMember = "Name";
            this.cb_Phase_Admin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase_Admin.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Phase_Admin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Phase_Admin.FormattingEnabled = true;
            this.cb_Phase_Admin.ItemHeight = 24;
            this.cb_Phase_Admin.Location = new System.Drawing.Point(90, 196);
            this.cb_Phase_Admin.Name = "cb_Phase_Admin";
            this.cb_Phase_Admin.Size = new System.Drawing.Size(250, 24);
            this.cb_Phase_Admin.TabIndex = 133;
            this.cb_Phase_Admin.ValueMember = "nID";
            this.cb_Phase_Admin.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.Location = new System.Drawing.Point(31, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 132;
            this.label4.Text = "学  段";
            this.label4.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("黑体", 12F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label16.Location = new System.Drawing.Point(343, 201);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 16);
            this.label16.TabIndex = 131;
            this.label16.Text = "*";
            this.label16.Visible = false;
            // 
            // cb_School_Admin
            // 
            this.cb_School_Admin.DisplayMember = "Name";
            this.cb_School_Admin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School_Admin.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_School_Admin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_School_Admin.FormattingEnabled = true;
            this.cb_School_Admin.ItemHeight = 24;
            this.cb_School_Admin.Location = new System.Drawing.Point(514, 183);
            this.cb_School_Admin.Name = "cb_School_Admin";
            this.cb_School_Admin.Size = new System.Drawing.Size(250, 24);
            this.cb_School_Admin.TabIndex = 130;
            this.cb_School_Admin.ValueMember = "strID";
            this.cb_School_Admin.Visible = false;
            // 
            // cb_County_Admin
            // 
            this.cb_County_Admin.DisplayMember = "Name";
            this.cb_County_Admin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_Admin.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_Admin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_County_Admin.FormattingEnabled = true;
            this.cb_County_Admin.ItemHeight = 24;
            this.cb_County_Admin.Location = new System.Drawing.Point(514, 153);
            this.cb_County_Admin.Name = "cb_County_Admin";
            this.cb_County_Admin.Size = new System.Drawing.Size(250, 24);
            this.cb_County_Admin.TabIndex = 129;
            this.cb_County_Admin.ValueMember = "strID";
            // 
            // lab_Admin
            // 
            this.lab_Admin.AutoSize = true;
            this.lab_Admin.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Admin.Location = new System.Drawing.Point(439, 154);
            this.lab_Admin.Name = "lab_Admin";
            this.lab_Admin.Size = new System.Drawing.Size(72, 16);
            this.lab_Admin.TabIndex = 128;
            this.lab_Admin.Text = "所属区县";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("黑体", 12F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label15.Location = new System.Drawing.Point(767, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 127;
            this.label15.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(341, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 126;
            this.label2.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(8, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(280, 16);
            this.label5.TabIndex = 106;
            this.label5.Text = "*请正确填写用户信息，带*的为必输项";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 12F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(343, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 71;
            this.label6.Text = "*";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 12F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(767, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 69;
            this.label7.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 12F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(767, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 68;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 12F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(341, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 67;
            this.label9.Text = "*";
            // 
            // rb_Woman_GuanLi
            // 
            this.rb_Woman_GuanLi.AutoSize = true;
            this.rb_Woman_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_GuanLi.Location = new System.Drawing.Point(156, 153);
            this.rb_Woman_GuanLi.Name = "rb_Woman_GuanLi";
            this.rb_Woman_GuanLi.Size = new System.Drawing.Size(42, 20);
            this.rb_Woman_GuanLi.TabIndex = 63;
            this.rb_Woman_GuanLi.Text = "女";
            this.rb_Woman_GuanLi.UseVisualStyleBackColor = true;
            // 
            // rb_Man_GuanLi
            // 
            this.rb_Man_GuanLi.AutoSize = true;
            this.rb_Man_GuanLi.Checked = true;
            this.rb_Man_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_GuanLi.Location = new System.Drawing.Point(96, 153);
            this.rb_Man_GuanLi.Name = "rb_Man_GuanLi";
            this.rb_Man_GuanLi.Size = new System.Drawing.Size(42, 20);
            this.rb_Man_GuanLi.TabIndex = 4;
            this.rb_Man_GuanLi.TabStop = true;
            this.rb_Man_GuanLi.Text = "男";
            this.rb_Man_GuanLi.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 12F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label10.Location = new System.Drawing.Point(31, 154);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 61;
            this.label10.Text = "性  别";
            // 
            // txt_Email_GuanLi
            // 
            this.txt_Email_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_GuanLi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Email_GuanLi.Location = new System.Drawing.Point(90, 100);
            this.txt_Email_GuanLi.Name = "txt_Email_GuanLi";
            this.txt_Email_GuanLi.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_GuanLi.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 12F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label11.Location = new System.Drawing.Point(31, 104);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 16);
            this.label11.TabIndex = 59;
            this.label11.Text = "邮  箱";
            // 
            // txt_Name_GuanLi
            // 
            this.txt_Name_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_GuanLi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Name_GuanLi.Location = new System.Drawing.Point(514, 100);
            this.txt_Name_GuanLi.Name = "txt_Name_GuanLi";
            this.txt_Name_GuanLi.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_GuanLi.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 12F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label12.Location = new System.Drawing.Point(455, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 16);
            this.label12.TabIndex = 57;
            this.label12.Text = "用户名";
            // 
            // txt_Pwd_GuanLi
            // 
            this.txt_Pwd_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_GuanLi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_Pwd_GuanLi.Location = new System.Drawing.Point(514, 49);
            this.txt_Pwd_GuanLi.Name = "txt_Pwd_GuanLi";
            this.txt_Pwd_GuanLi.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_GuanLi.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 12F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label13.Location = new System.Drawing.Point(455, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.TabIndex = 55;
            this.label13.Text = "密  码";
            // 
            // txt_UserLogin_GuanLi
            // 
            this.txt_UserLogin_GuanLi.Enabled = false;
            this.txt_UserLogin_GuanLi.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin_GuanLi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.txt_UserLogin_GuanLi.Location = new System.Drawing.Point(90, 49);
            this.txt_UserLogin_GuanLi.Name = "txt_UserLogin_GuanLi";
            this.txt_UserLogin_GuanLi.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin_GuanLi.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("黑体", 12F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label14.Location = new System.Drawing.Point(31, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 16);
            this.label14.TabIndex = 53;
            this.label14.Text = "登录名";
            // 
            // XuiGaiUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(802, 412);
            this.Controls.Add(this.pnl_Student);
            this.Controls.Add(this.pnl_party);
            this.Controls.Add(this.pnl_GuanLi);
            this.Controls.Add(this.pnl_Parent);
            this.Controls.Add(this.pnl_Teacher);
            this.Controls.Add(this.panel_Kong);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XuiGaiUser";
            this.ShowInTaskbar = false;
            this.Text = "AddClass";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XuiGaiUser_FormClosed);
            this.Load += new System.EventHandler(this.AddClass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.pnl_Teacher.ResumeLayout(false);
            this.pnl_Teacher.PerformLayout();
            this.pnl_Parent.ResumeLayout(false);
            this.pnl_Parent.PerformLayout();
            this.pnl_Student.ResumeLayout(false);
            this.pnl_Student.PerformLayout();
            this.pnl_party.ResumeLayout(false);
            this.pnl_party.PerformLayout();
            this.pnl_GuanLi.ResumeLayout(false);
            this.pnl_GuanLi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.PictureBox btn_ok;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.Panel pnl_Teacher;
        private System.Windows.Forms.ComboBox cb_Organ_Teacher;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.RadioButton rb_Woman_Teacher;
        private System.Windows.Forms.RadioButton rb_Man_Teacher;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox txt_Email_Teacher;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txt_Name_Teacher;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox txt_Pwd_Teacher;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox txt_UserLogin_Teacher;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Panel pnl_Parent;
        private System.Windows.Forms.ComboBox cb_Organ_Parent;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox txt_Code_Parent;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.RadioButton rb_Woman_Parent;
        private System.Windows.Forms.RadioButton rb_Man_Parent;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox txt_Email_Parent;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TextBox txt_Name_Parent;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.TextBox txt_Pwd_Parent;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txt_UserLogin_Parent;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Panel pnl_Student;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txt_StuNo_Student;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ComboBox cb_Organ_Student;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txt_Code_Student;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.RadioButton rb_Woman_Student;
        private System.Windows.Forms.RadioButton rb_Man_Student;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txt_Email_Student;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txt_Name_Student;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txt_Pwd_Student;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtUserLogin_Student;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel pnl_party;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox cb_County_ThirdParty;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txt_SocialCode_ThirdParty;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txt_Email_ThirdParty;
        private System.Windows.Forms.TextBox txt_tel_ThirdParty;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txt_Pwd_ThirdParty;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_Name_ThirdParty;
        private System.Windows.Forms.Label lab_OrgName;
        private System.Windows.Forms.Panel panel_Kong;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_GuanLi;
        private System.Windows.Forms.ComboBox cb_Phase_Admin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cb_School_Admin;
        private System.Windows.Forms.ComboBox cb_County_Admin;
        private System.Windows.Forms.Label lab_Admin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb_Woman_GuanLi;
        private System.Windows.Forms.RadioButton rb_Man_GuanLi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Email_GuanLi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_Name_GuanLi;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_Pwd_GuanLi;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_UserLogin_GuanLi;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Class_Student;
        private System.Windows.Forms.ComboBox cb_Grade_Student;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label72;
    }
}
