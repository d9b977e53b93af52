namespace Fenrotia.基础信息管理
{
    partial class UserRegister
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lab_title = new System.Windows.Forms.Label();
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.pnl_Role = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.combo_role = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Next = new System.Windows.Forms.Button();
            this.link_login = new System.Windows.Forms.LinkLabel();
            this.pnl_Student = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserLogin_Student = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Pwd_Student = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Name_Student = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.rb_Man_Student = new System.Windows.Forms.RadioButton();
            this.rb_Woman_Student = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Email_Student = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_Phase_Student = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_County_Stu = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_Organ_Student = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cb_Grade_Student = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cb_Class_Student = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_StuNo_Student = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pnl_Teacher = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_UserLogin_Teacher = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_Pwd_Teacher = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_Name_Teacher = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.rb_Man_Teacher = new System.Windows.Forms.RadioButton();
            this.rb_Woman_Teacher = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_Email_Teacher = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cb_Phase_Teacher = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cb_County_Tea = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.cb_Organ_Teacher = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_TeacherInfo = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.pnl_TeacherInfo1 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.cb_Grade_Teacher = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cb_Class_Teacher = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cb_Course_Teacher = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.rb_IsDirector_Teacher = new System.Windows.Forms.RadioButton();
            this.rb_NotDirector_Teacher = new System.Windows.Forms.RadioButton();
            this.btn_AddTeacherInfo_Teacher = new System.Windows.Forms.Button();
            this.pnl_TeacherInfo2 = new System.Windows.Forms.Panel();
            this.dgv_attribute1 = new System.Windows.Forms.DataGridView();
            this.grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.course = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFHeadmaster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.del = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnl_Parent = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.txt_UserLogin_Parent = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txt_Pwd_Parent = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txt_Name_Parent = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.rb_Man_Parent = new System.Windows.Forms.RadioButton();
            this.rb_Woman_Parent = new System.Windows.Forms.RadioButton();
            this.label55 = new System.Windows.Forms.Label();
            this.txt_Email_Parent = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txt_StuNo1_Parent = new System.Windows.Forms.TextBox();
            this.lab_StuInfo1 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txt_StuNo2_Parent = new System.Windows.Forms.TextBox();
            this.lab_StuInfo2 = new System.Windows.Forms.Label();
            this.pnl_party = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.txt_Name_ThirdParty = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txt_Pwd_ThirdParty = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.txt_Email_ThirdParty = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.txt_tel_ThirdParty = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.txt_SocialCode_ThirdParty = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.cb_Province_ThirdParty = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.cb_City_ThirdParty = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.cb_County_ThirdParty = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.btn_getcode = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.cb_Student = new System.Windows.Forms.PictureBox();
            this.cb_Teacher = new System.Windows.Forms.PictureBox();
            this.cb_Parent = new System.Windows.Forms.PictureBox();
            this.cb_Party = new System.Windows.Forms.PictureBox();
            this.label79 = new System.Windows.Forms.Label();
            this.lab_XieYi = new System.Windows.Forms.Label();
            this.btn_false = new System.Windows.Forms.PictureBox();
            this.btn_true = new System.Windows.Forms.PictureBox();
            this.pnl_Finish = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.btn_login = new System.Windows.Forms.Button();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.pnl_Top.SuspendLayout();
            this.pnl_Content.SuspendLayout();
            this.pnl_Role.SuspendLayout();
            this.pnl_Student.SuspendLayout();
            this.pnl_Teacher.SuspendLayout();
            this.pnl_TeacherInfo1.SuspendLayout();
            this.pnl_TeacherInfo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attribute1)).BeginInit();
            this.pnl_Parent.SuspendLayout();
            this.pnl_party.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Student)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Teacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Parent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Party)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_false)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_true)).BeginInit();
            this.pnl_Finish.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.lab_title);
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1024, 118);
            this.pnl_Top.TabIndex = 0;
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("黑体", 20F);
            this.lab_title.ForeColor = System.Drawing.Color.White;
            this.lab_title.Location = new System.Drawing.Point(40, 44);
            this.lab_title.Name = "lab_title";
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "用户注册";
            // 
            // pnl_Content
            // 
            this.pnl_Content.Controls.Add(this.pnl_Role);
            this.pnl_Content.Controls.Add(this.pnl_Student);
            this.pnl_Content.Controls.Add(this.pnl_Teacher);
            this.pnl_Content.Controls.Add(this.pnl_Parent);
            this.pnl_Content.Controls.Add(this.pnl_party);
            this.pnl_Content.Controls.Add(this.pnl_Bottom);
            this.pnl_Content.Controls.Add(this.pnl_Finish);
            this.pnl_Content.BackColor = System.Drawing.Color.White;
            this.pnl_Content.Location = new System.Drawing.Point(0, 118);
            this.pnl_Content.Name = "pnl_Content";
            this.pnl_Content.Size = new System.Drawing.Size(1024, 650);
            this.pnl_Content.TabIndex = 1;
            // 
            // pnl_Role
            // 
            this.pnl_Role.Controls.Add(this.label1);
            this.pnl_Role.Controls.Add(this.combo_role);
            this.pnl_Role.Controls.Add(this.label2);
            this.pnl_Role.Controls.Add(this.btn_Next);
            this.pnl_Role.Controls.Add(this.link_login);
            this.pnl_Role.Location = new System.Drawing.Point(212, 150);
            this.pnl_Role.Name = "pnl_Role";
            this.pnl_Role.Size = new System.Drawing.Size(600, 220);
            this.pnl_Role.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label1.Location = new System.Drawing.Point(60, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户角色";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_role
            // 
            this.combo_role.DisplayMember = "Name";
            this.combo_role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_role.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_role.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_role.FormattingEnabled = true;
            this.combo_role.ItemHeight = 24;
            this.combo_role.Location = new System.Drawing.Point(205, 10);
            this.combo_role.Name = "combo_role";
            this.combo_role.Size = new System.Drawing.Size(250, 24);
            this.combo_role.TabIndex = 1;
            this.combo_role.ValueMember = "strID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label2.Location = new System.Drawing.Point(459, 15);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "*";
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Next.FlatAppearance.BorderSize = 0;
            this.btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Next.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_Next.ForeColor = System.Drawing.Color.White;
            this.btn_Next.Location = new System.Drawing.Point(205, 70);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(84, 36);
            this.btn_Next.TabIndex = 3;
            this.btn_Next.Text = "下一步";
            this.btn_Next.UseVisualStyleBackColor = false;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseEnter += new System.EventHandler(this.btn_Next_MouseEnter);
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            // 
            // link_login
            // 
            this.link_login.ActiveLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.link_login.AutoSize = true;
            this.link_login.Font = new System.Drawing.Font("黑体", 12F);
            this.link_login.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.link_login.LinkColor = System.Drawing.SystemColors.WindowText;
            this.link_login.Location = new System.Drawing.Point(205, 140);
            this.link_login.Name = "link_login";
            this.link_login.TabIndex = 4;
            this.link_login.TabStop = true;
            this.link_login.Text = "已有账号？立即登录";
            this.link_login.VisitedLinkColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.link_login.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_login_LinkClicked);
            // 
            // pnl_Student
            // 
            this.pnl_Student.Controls.Add(this.label3);
            this.pnl_Student.Controls.Add(this.txtUserLogin_Student);
            this.pnl_Student.Controls.Add(this.label4);
            this.pnl_Student.Controls.Add(this.label5);
            this.pnl_Student.Controls.Add(this.label6);
            this.pnl_Student.Controls.Add(this.txt_Pwd_Student);
            this.pnl_Student.Controls.Add(this.label7);
            this.pnl_Student.Controls.Add(this.label8);
            this.pnl_Student.Controls.Add(this.txt_Name_Student);
            this.pnl_Student.Controls.Add(this.label9);
            this.pnl_Student.Controls.Add(this.label10);
            this.pnl_Student.Controls.Add(this.rb_Man_Student);
            this.pnl_Student.Controls.Add(this.rb_Woman_Student);
            this.pnl_Student.Controls.Add(this.label11);
            this.pnl_Student.Controls.Add(this.txt_Email_Student);
            this.pnl_Student.Controls.Add(this.label12);
            this.pnl_Student.Controls.Add(this.label13);
            this.pnl_Student.Controls.Add(this.label14);
            this.pnl_Student.Controls.Add(this.cb_Phase_Student);
            this.pnl_Student.Controls.Add(this.label15);
            this.pnl_Student.Controls.Add(this.label16);
            this.pnl_Student.Controls.Add(this.cb_County_Stu);
            this.pnl_Student.Controls.Add(this.label17);
            this.pnl_Student.Controls.Add(this.label18);
            this.pnl_Student.Controls.Add(this.cb_Organ_Student);
            this.pnl_Student.Controls.Add(this.label19);
            this.pnl_Student.Controls.Add(this.label20);
            this.pnl_Student.Controls.Add(this.cb_Grade_Student);
            this.pnl_Student.Controls.Add(this.label21);
            this.pnl_Student.Controls.Add(this.label22);
            this.pnl_Student.Controls.Add(this.cb_Class_Student);
            this.pnl_Student.Controls.Add(this.label23);
            this.pnl_Student.Controls.Add(this.label24);
            this.pnl_Student.Controls.Add(this.txt_StuNo_Student);
            this.pnl_Student.Controls.Add(this.label25);
            this.pnl_Student.Location = new System.Drawing.Point(50, 10);
            this.pnl_Student.Name = "pnl_Student";
            this.pnl_Student.Size = new System.Drawing.Size(924, 420);
            this.pnl_Student.TabIndex = 1;
            this.pnl_Student.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label3.Location = new System.Drawing.Point(60, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "用户名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserLogin_Student
            // 
            this.txtUserLogin_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txtUserLogin_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtUserLogin_Student.Location = new System.Drawing.Point(205, 10);
            this.txtUserLogin_Student.Name = "txtUserLogin_Student";
            this.txtUserLogin_Student.Size = new System.Drawing.Size(250, 26);
            this.txtUserLogin_Student.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label4.Location = new System.Drawing.Point(477, 15);
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            this.label4.Text = "字母、数字、下划线，6-12位";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label5.Location = new System.Drawing.Point(459, 15);
            this.label5.Name = "label5";
            this.label5.TabIndex = 3;
            this.label5.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Font = new System.Drawing.Font("黑体", 12F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label6.Location = new System.Drawing.Point(60, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 26);
            this.label6.TabIndex = 4;
            this.label6.Text = "密码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Pwd_Student
            // 
            this.txt_Pwd_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Pwd_Student.Location = new System.Drawing.Point(205, 46);
            this.txt_Pwd_Student.Name = "txt_Pwd_Student";
            this.txt_Pwd_Student.PasswordChar = '*';
            this.txt_Pwd_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Student.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 12F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label7.Location = new System.Drawing.Point(459, 51);
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = false;
            this.label8.Font = new System.Drawing.Font("黑体", 12F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label8.Location = new System.Drawing.Point(60, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 26);
            this.label8.TabIndex = 7;
            this.label8.Text = "姓名";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_Student
            // 
            this.txt_Name_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_Student.Location = new System.Drawing.Point(205, 82);
            this.txt_Name_Student.Name = "txt_Name_Student";
            this.txt_Name_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Student.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 12F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label9.Location = new System.Drawing.Point(459, 87);
            this.label9.Name = "label9";
            this.label9.TabIndex = 9;
            this.label9.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = false;
            this.label10.Font = new System.Drawing.Font("黑体", 12F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label10.Location = new System.Drawing.Point(60, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 26);
            this.label10.TabIndex = 10;
            this.label10.Text = "性别";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rb_Man_Student
            // 
            this.rb_Man_Student.Checked = true;
            this.rb_Man_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Student.Location = new System.Drawing.Point(205, 119);
            this.rb_Man_Student.Name = "rb_Man_Student";
            this.rb_Man_Student.Size = new System.Drawing.Size(64, 24);
            this.rb_Man_Student.TabIndex = 11;
            this.rb_Man_Student.TabStop = true;
            this.rb_Man_Student.Text = "男";
            this.rb_Man_Student.UseVisualStyleBackColor = true;
            // 
            // rb_Woman_Student
            // 
            this.rb_Woman_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Student.Location = new System.Drawing.Point(275, 119);
            this.rb_Woman_Student.Name = "rb_Woman_Student";
            this.rb_Woman_Student.Size = new System.Drawing.Size(64, 24);
            this.rb_Woman_Student.TabIndex = 12;
            this.rb_Woman_Student.Text = "女";
            this.rb_Woman_Student.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = false;
            this.label11.Font = new System.Drawing.Font("黑体", 12F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label11.Location = new System.Drawing.Point(60, 154);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 26);
            this.label11.TabIndex = 13;
            this.label11.Text = "邮箱";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_Student
            // 
            this.txt_Email_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_Student.Location = new System.Drawing.Point(205, 154);
            this.txt_Email_Student.Name = "txt_Email_Student";
            this.txt_Email_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Student.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label12.Location = new System.Drawing.Point(477, 159);
            this.label12.Name = "label12";
            this.label12.TabIndex = 15;
            this.label12.Text = "用于接收验证码";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 12F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label13.Location = new System.Drawing.Point(459, 159);
            this.label13.Name = "label13";
            this.label13.TabIndex = 16;
            this.label13.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = false;
            this.label14.Font = new System.Drawing.Font("黑体", 12F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label14.Location = new System.Drawing.Point(60, 190);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(140, 26);
            this.label14.TabIndex = 17;
            this.label14.Text = "学习阶段";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Phase_Student
            // 
            this.cb_Phase_Student.DisplayMember = "Name";
            this.cb_Phase_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Phase_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Phase_Student.FormattingEnabled = true;
            this.cb_Phase_Student.ItemHeight = 24;
            this.cb_Phase_Student.Location = new System.Drawing.Point(205, 190);
            this.cb_Phase_Student.Name = "cb_Phase_Student";
            this.cb_Phase_Student.Size = new System.Drawing.Size(250, 24);
            this.cb_Phase_Student.TabIndex = 18;
            this.cb_Phase_Student.ValueMember = "nID";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("黑体", 12F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label15.Location = new System.Drawing.Point(459, 195);
            this.label15.Name = "label15";
            this.label15.TabIndex = 19;
            this.label15.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = false;
            this.label16.Font = new System.Drawing.Font("黑体", 12F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label16.Location = new System.Drawing.Point(60, 226);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(140, 26);
            this.label16.TabIndex = 20;
            this.label16.Text = "所属区县";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_County_Stu
            // 
            this.cb_County_Stu.DisplayMember = "Name";
            this.cb_County_Stu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_Stu.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_Stu.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County_Stu.FormattingEnabled = true;
            this.cb_County_Stu.ItemHeight = 24;
            this.cb_County_Stu.Location = new System.Drawing.Point(205, 226);
            this.cb_County_Stu.Name = "cb_County_Stu";
            this.cb_County_Stu.Size = new System.Drawing.Size(250, 24);
            this.cb_County_Stu.TabIndex = 21;
            this.cb_County_Stu.ValueMember = "strID";
            this.cb_County_Stu.SelectedIndexChanged += new System.EventHandler(this.cb_County_Stu_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("黑体", 12F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label17.Location = new System.Drawing.Point(459, 231);
            this.label17.Name = "label17";
            this.label17.TabIndex = 22;
            this.label17.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = false;
            this.label18.Font = new System.Drawing.Font("黑体", 12F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label18.Location = new System.Drawing.Point(60, 262);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 26);
            this.label18.TabIndex = 23;
            this.label18.Text = "所属学校";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Organ_Student
            // 
            this.cb_Organ_Student.DisplayMember = "Name";
            this.cb_Organ_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Organ_Student.FormattingEnabled = true;
            this.cb_Organ_Student.ItemHeight = 24;
            this.cb_Organ_Student.Location = new System.Drawing.Point(205, 262);
            this.cb_Organ_Student.Name = "cb_Organ_Student";
            this.cb_Organ_Student.Size = new System.Drawing.Size(250, 24);
            this.cb_Organ_Student.TabIndex = 24;
            this.cb_Organ_Student.ValueMember = "strID";
            this.cb_Organ_Student.SelectedIndexChanged += new System.EventHandler(this.cb_Organ_Student_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("黑体", 12F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label19.Location = new System.Drawing.Point(459, 267);
            this.label19.Name = "label19";
            this.label19.TabIndex = 25;
            this.label19.Text = "*";
            // 
            // label20
            // 
            this.label20.AutoSize = false;
            this.label20.Font = new System.Drawing.Font("黑体", 12F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label20.Location = new System.Drawing.Point(60, 298);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(140, 26);
            this.label20.TabIndex = 26;
            this.label20.Text = "年级";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Grade_Student
            // 
            this.cb_Grade_Student.DisplayMember = "GradeName";
            this.cb_Grade_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Grade_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Grade_Student.FormattingEnabled = true;
            this.cb_Grade_Student.ItemHeight = 24;
            this.cb_Grade_Student.Location = new System.Drawing.Point(205, 298);
            this.cb_Grade_Student.Name = "cb_Grade_Student";
            this.cb_Grade_Student.Size = new System.Drawing.Size(250, 24);
            this.cb_Grade_Student.TabIndex = 27;
            this.cb_Grade_Student.ValueMember = "OrganID";
            this.cb_Grade_Student.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_Student_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("黑体", 12F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label21.Location = new System.Drawing.Point(459, 303);
            this.label21.Name = "label21";
            this.label21.TabIndex = 28;
            this.label21.Text = "*";
            // 
            // label22
            // 
            this.label22.AutoSize = false;
            this.label22.Font = new System.Drawing.Font("黑体", 12F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label22.Location = new System.Drawing.Point(60, 334);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(140, 26);
            this.label22.TabIndex = 29;
            this.label22.Text = "班级";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Class_Student
            // 
            this.cb_Class_Student.DisplayMember = "ClassName";
            this.cb_Class_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Class_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Class_Student.FormattingEnabled = true;
            this.cb_Class_Student.ItemHeight = 24;
            this.cb_Class_Student.Location = new System.Drawing.Point(205, 334);
            this.cb_Class_Student.Name = "cb_Class_Student";
            this.cb_Class_Student.Size = new System.Drawing.Size(250, 24);
            this.cb_Class_Student.TabIndex = 30;
            this.cb_Class_Student.ValueMember = "OrganID";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("黑体", 12F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label23.Location = new System.Drawing.Point(459, 339);
            this.label23.Name = "label23";
            this.label23.TabIndex = 31;
            this.label23.Text = "*";
            // 
            // label24
            // 
            this.label24.AutoSize = false;
            this.label24.Font = new System.Drawing.Font("黑体", 12F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label24.Location = new System.Drawing.Point(60, 370);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(140, 26);
            this.label24.TabIndex = 32;
            this.label24.Text = "学籍号";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_StuNo_Student
            // 
            this.txt_StuNo_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_StuNo_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_StuNo_Student.Location = new System.Drawing.Point(205, 370);
            this.txt_StuNo_Student.Name = "txt_StuNo_Student";
            this.txt_StuNo_Student.Size = new System.Drawing.Size(250, 26);
            this.txt_StuNo_Student.TabIndex = 33;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("黑体", 12F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label25.Location = new System.Drawing.Point(459, 375);
            this.label25.Name = "label25";
            this.label25.TabIndex = 34;
            this.label25.Text = "*";
            // 
            // pnl_Teacher
            // 
            this.pnl_Teacher.Controls.Add(this.label26);
            this.pnl_Teacher.Controls.Add(this.txt_UserLogin_Teacher);
            this.pnl_Teacher.Controls.Add(this.label27);
            this.pnl_Teacher.Controls.Add(this.label28);
            this.pnl_Teacher.Controls.Add(this.txt_Pwd_Teacher);
            this.pnl_Teacher.Controls.Add(this.label29);
            this.pnl_Teacher.Controls.Add(this.label30);
            this.pnl_Teacher.Controls.Add(this.txt_Name_Teacher);
            this.pnl_Teacher.Controls.Add(this.label31);
            this.pnl_Teacher.Controls.Add(this.label32);
            this.pnl_Teacher.Controls.Add(this.rb_Man_Teacher);
            this.pnl_Teacher.Controls.Add(this.rb_Woman_Teacher);
            this.pnl_Teacher.Controls.Add(this.label33);
            this.pnl_Teacher.Controls.Add(this.txt_Email_Teacher);
            this.pnl_Teacher.Controls.Add(this.label34);
            this.pnl_Teacher.Controls.Add(this.label35);
            this.pnl_Teacher.Controls.Add(this.cb_Phase_Teacher);
            this.pnl_Teacher.Controls.Add(this.label36);
            this.pnl_Teacher.Controls.Add(this.label37);
            this.pnl_Teacher.Controls.Add(this.cb_County_Tea);
            this.pnl_Teacher.Controls.Add(this.label38);
            this.pnl_Teacher.Controls.Add(this.label39);
            this.pnl_Teacher.Controls.Add(this.cb_Organ_Teacher);
            this.pnl_Teacher.Controls.Add(this.label40);
            this.pnl_Teacher.Controls.Add(this.label41);
            this.pnl_Teacher.Controls.Add(this.txt_TeacherInfo);
            this.pnl_Teacher.Controls.Add(this.label42);
            this.pnl_Teacher.Controls.Add(this.pnl_TeacherInfo1);
            this.pnl_Teacher.Controls.Add(this.pnl_TeacherInfo2);
            this.pnl_Teacher.Location = new System.Drawing.Point(50, 10);
            this.pnl_Teacher.Name = "pnl_Teacher";
            this.pnl_Teacher.Size = new System.Drawing.Size(924, 420);
            this.pnl_Teacher.TabIndex = 2;
            this.pnl_Teacher.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = false;
            this.label26.Font = new System.Drawing.Font("黑体", 12F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label26.Location = new System.Drawing.Point(60, 10);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(140, 26);
            this.label26.TabIndex = 0;
            this.label26.Text = "用户名";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_UserLogin_Teacher
            // 
            this.txt_UserLogin_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_UserLogin_Teacher.Location = new System.Drawing.Point(205, 10);
            this.txt_UserLogin_Teacher.Name = "txt_UserLogin_Teacher";
            this.txt_UserLogin_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin_Teacher.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("黑体", 12F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label27.Location = new System.Drawing.Point(459, 15);
            this.label27.Name = "label27";
            this.label27.TabIndex = 2;
            this.label27.Text = "*";
            // 
            // label28
            // 
            this.label28.AutoSize = false;
            this.label28.Font = new System.Drawing.Font("黑体", 12F);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label28.Location = new System.Drawing.Point(60, 46);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(140, 26);
            this.label28.TabIndex = 3;
            this.label28.Text = "密码";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Pwd_Teacher
            // 
            this.txt_Pwd_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Pwd_Teacher.Location = new System.Drawing.Point(205, 46);
            this.txt_Pwd_Teacher.Name = "txt_Pwd_Teacher";
            this.txt_Pwd_Teacher.PasswordChar = '*';
            this.txt_Pwd_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Teacher.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("黑体", 12F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label29.Location = new System.Drawing.Point(459, 51);
            this.label29.Name = "label29";
            this.label29.TabIndex = 5;
            this.label29.Text = "*";
            // 
            // label30
            // 
            this.label30.AutoSize = false;
            this.label30.Font = new System.Drawing.Font("黑体", 12F);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label30.Location = new System.Drawing.Point(60, 82);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(140, 26);
            this.label30.TabIndex = 6;
            this.label30.Text = "姓名";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_Teacher
            // 
            this.txt_Name_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_Teacher.Location = new System.Drawing.Point(205, 82);
            this.txt_Name_Teacher.Name = "txt_Name_Teacher";
            this.txt_Name_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Teacher.TabIndex = 7;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("黑体", 12F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label31.Location = new System.Drawing.Point(459, 87);
            this.label31.Name = "label31";
            this.label31.TabIndex = 8;
            this.label31.Text = "*";
            // 
            // label32
            // 
            this.label32.AutoSize = false;
            this.label32.Font = new System.Drawing.Font("黑体", 12F);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label32.Location = new System.Drawing.Point(60, 118);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(140, 26);
            this.label32.TabIndex = 9;
            this.label32.Text = "性别";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rb_Man_Teacher
            // 
            this.rb_Man_Teacher.Checked = true;
            this.rb_Man_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Teacher.Location = new System.Drawing.Point(205, 119);
            this.rb_Man_Teacher.Name = "rb_Man_Teacher";
            this.rb_Man_Teacher.Size = new System.Drawing.Size(64, 24);
            this.rb_Man_Teacher.TabIndex = 10;
            this.rb_Man_Teacher.TabStop = true;
            this.rb_Man_Teacher.Text = "男";
            this.rb_Man_Teacher.UseVisualStyleBackColor = true;
            // 
            // rb_Woman_Teacher
            // 
            this.rb_Woman_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Teacher.Location = new System.Drawing.Point(275, 119);
            this.rb_Woman_Teacher.Name = "rb_Woman_Teacher";
            this.rb_Woman_Teacher.Size = new System.Drawing.Size(64, 24);
            this.rb_Woman_Teacher.TabIndex = 11;
            this.rb_Woman_Teacher.Text = "女";
            this.rb_Woman_Teacher.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = false;
            this.label33.Font = new System.Drawing.Font("黑体", 12F);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label33.Location = new System.Drawing.Point(60, 154);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(140, 26);
            this.label33.TabIndex = 12;
            this.label33.Text = "邮箱";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_Teacher
            // 
            this.txt_Email_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_Teacher.Location = new System.Drawing.Point(205, 154);
            this.txt_Email_Teacher.Name = "txt_Email_Teacher";
            this.txt_Email_Teacher.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Teacher.TabIndex = 13;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("黑体", 12F);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label34.Location = new System.Drawing.Point(459, 159);
            this.label34.Name = "label34";
            this.label34.TabIndex = 14;
            this.label34.Text = "*";
            // 
            // label35
            // 
            this.label35.AutoSize = false;
            this.label35.Font = new System.Drawing.Font("黑体", 12F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label35.Location = new System.Drawing.Point(60, 190);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(140, 26);
            this.label35.TabIndex = 15;
            this.label35.Text = "教学阶段";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Phase_Teacher
            // 
            this.cb_Phase_Teacher.DisplayMember = "Name";
            this.cb_Phase_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Phase_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Phase_Teacher.FormattingEnabled = true;
            this.cb_Phase_Teacher.ItemHeight = 24;
            this.cb_Phase_Teacher.Location = new System.Drawing.Point(205, 190);
            this.cb_Phase_Teacher.Name = "cb_Phase_Teacher";
            this.cb_Phase_Teacher.Size = new System.Drawing.Size(250, 24);
            this.cb_Phase_Teacher.TabIndex = 16;
            this.cb_Phase_Teacher.ValueMember = "nID";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("黑体", 12F);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label36.Location = new System.Drawing.Point(459, 195);
            this.label36.Name = "label36";
            this.label36.TabIndex = 17;
            this.label36.Text = "*";
            // 
            // label37
            // 
            this.label37.AutoSize = false;
            this.label37.Font = new System.Drawing.Font("黑体", 12F);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label37.Location = new System.Drawing.Point(60, 226);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(140, 26);
            this.label37.TabIndex = 18;
            this.label37.Text = "所属区县";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_County_Tea
            // 
            this.cb_County_Tea.DisplayMember = "Name";
            this.cb_County_Tea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_Tea.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County_Tea.FormattingEnabled = true;
            this.cb_County_Tea.ItemHeight = 24;
            this.cb_County_Tea.Location = new System.Drawing.Point(205, 226);
            this.cb_County_Tea.Name = "cb_County_Tea";
            this.cb_County_Tea.Size = new System.Drawing.Size(250, 24);
            this.cb_County_Tea.TabIndex = 19;
            this.cb_County_Tea.ValueMember = "strID";
            this.cb_County_Tea.SelectedIndexChanged += new System.EventHandler(this.cb_County_Tea_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("黑体", 12F);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label38.Location = new System.Drawing.Point(459, 231);
            this.label38.Name = "label38";
            this.label38.TabIndex = 20;
            this.label38.Text = "*";
            // 
            // label39
            // 
            this.label39.AutoSize = false;
            this.label39.Font = new System.Drawing.Font("黑体", 12F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label39.Location = new System.Drawing.Point(60, 262);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(140, 26);
            this.label39.TabIndex = 21;
            this.label39.Text = "所属学校";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Organ_Teacher
            // 
            this.cb_Organ_Teacher.DisplayMember = "Name";
            this.cb_Organ_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Organ_Teacher.FormattingEnabled = true;
            this.cb_Organ_Teacher.ItemHeight = 24;
            this.cb_Organ_Teacher.Location = new System.Drawing.Point(205, 262);
            this.cb_Organ_Teacher.Name = "cb_Organ_Teacher";
            this.cb_Organ_Teacher.Size = new System.Drawing.Size(250, 24);
            this.cb_Organ_Teacher.TabIndex = 22;
            this.cb_Organ_Teacher.ValueMember = "strID";
            this.cb_Organ_Teacher.SelectedIndexChanged += new System.EventHandler(this.cb_Organ_Teacher_SelectedIndexChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("黑体", 12F);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label40.Location = new System.Drawing.Point(459, 267);
            this.label40.Name = "label40";
            this.label40.TabIndex = 23;
            this.label40.Text = "*";
            // 
            // label41
            // 
            this.label41.AutoSize = false;
            this.label41.Font = new System.Drawing.Font("黑体", 12F);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label41.Location = new System.Drawing.Point(60, 298);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(140, 26);
            this.label41.TabIndex = 24;
            this.label41.Text = "教课信息";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TeacherInfo
            // 
            this.txt_TeacherInfo.BackColor = System.Drawing.Color.White;
            this.txt_TeacherInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txt_TeacherInfo.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_TeacherInfo.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_TeacherInfo.Location = new System.Drawing.Point(205, 298);
            this.txt_TeacherInfo.Name = "txt_TeacherInfo";
            this.txt_TeacherInfo.ReadOnly = true;
            this.txt_TeacherInfo.Size = new System.Drawing.Size(250, 26);
            this.txt_TeacherInfo.TabIndex = 25;
            this.txt_TeacherInfo.Text = "当前有0个教课信息";
            this.txt_TeacherInfo.Click += new System.EventHandler(this.textBox1_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label42.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label42.Location = new System.Drawing.Point(477, 303);
            this.label42.Name = "label42";
            this.label42.TabIndex = 26;
            this.label42.Text = "点击添加或查看";
            // 
            // pnl_TeacherInfo1
            // 
            this.pnl_TeacherInfo1.Controls.Add(this.label43);
            this.pnl_TeacherInfo1.Controls.Add(this.cb_Grade_Teacher);
            this.pnl_TeacherInfo1.Controls.Add(this.label44);
            this.pnl_TeacherInfo1.Controls.Add(this.cb_Class_Teacher);
            this.pnl_TeacherInfo1.Controls.Add(this.label45);
            this.pnl_TeacherInfo1.Controls.Add(this.cb_Course_Teacher);
            this.pnl_TeacherInfo1.Controls.Add(this.label46);
            this.pnl_TeacherInfo1.Controls.Add(this.rb_IsDirector_Teacher);
            this.pnl_TeacherInfo1.Controls.Add(this.rb_NotDirector_Teacher);
            this.pnl_TeacherInfo1.Controls.Add(this.btn_AddTeacherInfo_Teacher);
            this.pnl_TeacherInfo1.BackColor = System.Drawing.Color.FromArgb(245, 248, 255);
            this.pnl_TeacherInfo1.Location = new System.Drawing.Point(520, 10);
            this.pnl_TeacherInfo1.Name = "pnl_TeacherInfo1";
            this.pnl_TeacherInfo1.Size = new System.Drawing.Size(390, 150);
            this.pnl_TeacherInfo1.TabIndex = 27;
            this.pnl_TeacherInfo1.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = false;
            this.label43.Font = new System.Drawing.Font("黑体", 12F);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label43.Location = new System.Drawing.Point(10, 6);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 26);
            this.label43.TabIndex = 0;
            this.label43.Text = "年级";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Grade_Teacher
            // 
            this.cb_Grade_Teacher.DisplayMember = "GradeName";
            this.cb_Grade_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Grade_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Grade_Teacher.FormattingEnabled = true;
            this.cb_Grade_Teacher.ItemHeight = 24;
            this.cb_Grade_Teacher.Location = new System.Drawing.Point(85, 6);
            this.cb_Grade_Teacher.Name = "cb_Grade_Teacher";
            this.cb_Grade_Teacher.Size = new System.Drawing.Size(180, 24);
            this.cb_Grade_Teacher.TabIndex = 1;
            this.cb_Grade_Teacher.ValueMember = "OrganID";
            this.cb_Grade_Teacher.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_Teacher_SelectedIndexChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = false;
            this.label44.Font = new System.Drawing.Font("黑体", 12F);
            this.label44.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label44.Location = new System.Drawing.Point(10, 42);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(70, 26);
            this.label44.TabIndex = 2;
            this.label44.Text = "班级";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Class_Teacher
            // 
            this.cb_Class_Teacher.DisplayMember = "ClassName";
            this.cb_Class_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Class_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Class_Teacher.FormattingEnabled = true;
            this.cb_Class_Teacher.ItemHeight = 24;
            this.cb_Class_Teacher.Location = new System.Drawing.Point(85, 42);
            this.cb_Class_Teacher.Name = "cb_Class_Teacher";
            this.cb_Class_Teacher.Size = new System.Drawing.Size(180, 24);
            this.cb_Class_Teacher.TabIndex = 3;
            this.cb_Class_Teacher.ValueMember = "OrganID";
            // 
            // label45
            // 
            this.label45.AutoSize = false;
            this.label45.Font = new System.Drawing.Font("黑体", 12F);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label45.Location = new System.Drawing.Point(10, 78);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 26);
            this.label45.TabIndex = 4;
            this.label45.Text = "课程";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Course_Teacher
            // 
            this.cb_Course_Teacher.DisplayMember = "Name";
            this.cb_Course_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Course_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Course_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Course_Teacher.FormattingEnabled = true;
            this.cb_Course_Teacher.ItemHeight = 24;
            this.cb_Course_Teacher.Location = new System.Drawing.Point(85, 78);
            this.cb_Course_Teacher.Name = "cb_Course_Teacher";
            this.cb_Course_Teacher.Size = new System.Drawing.Size(180, 24);
            this.cb_Course_Teacher.TabIndex = 5;
            this.cb_Course_Teacher.ValueMember = "strID";
            // 
            // label46
            // 
            this.label46.AutoSize = false;
            this.label46.Font = new System.Drawing.Font("黑体", 12F);
            this.label46.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label46.Location = new System.Drawing.Point(10, 114);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 26);
            this.label46.TabIndex = 6;
            this.label46.Text = "班主任";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rb_IsDirector_Teacher
            // 
            this.rb_IsDirector_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_IsDirector_Teacher.Location = new System.Drawing.Point(85, 115);
            this.rb_IsDirector_Teacher.Name = "rb_IsDirector_Teacher";
            this.rb_IsDirector_Teacher.Size = new System.Drawing.Size(64, 24);
            this.rb_IsDirector_Teacher.TabIndex = 7;
            this.rb_IsDirector_Teacher.Text = "是";
            this.rb_IsDirector_Teacher.UseVisualStyleBackColor = true;
            // 
            // rb_NotDirector_Teacher
            // 
            this.rb_NotDirector_Teacher.Checked = true;
            this.rb_NotDirector_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_NotDirector_Teacher.Location = new System.Drawing.Point(155, 115);
            this.rb_NotDirector_Teacher.Name = "rb_NotDirector_Teacher";
            this.rb_NotDirector_Teacher.Size = new System.Drawing.Size(64, 24);
            this.rb_NotDirector_Teacher.TabIndex = 8;
            this.rb_NotDirector_Teacher.TabStop = true;
            this.rb_NotDirector_Teacher.Text = "否";
            this.rb_NotDirector_Teacher.UseVisualStyleBackColor = true;
            // 
            // btn_AddTeacherInfo_Teacher
            // 
            this.btn_AddTeacherInfo_Teacher.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_AddTeacherInfo_Teacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddTeacherInfo_Teacher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AddTeacherInfo_Teacher.FlatAppearance.BorderSize = 0;
            this.btn_AddTeacherInfo_Teacher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddTeacherInfo_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_AddTeacherInfo_Teacher.ForeColor = System.Drawing.Color.White;
            this.btn_AddTeacherInfo_Teacher.Location = new System.Drawing.Point(290, 110);
            this.btn_AddTeacherInfo_Teacher.Name = "btn_AddTeacherInfo_Teacher";
            this.btn_AddTeacherInfo_Teacher.Size = new System.Drawing.Size(84, 32);
            this.btn_AddTeacherInfo_Teacher.TabIndex = 9;
            this.btn_AddTeacherInfo_Teacher.Text = "新增";
            this.btn_AddTeacherInfo_Teacher.UseVisualStyleBackColor = false;
            this.btn_AddTeacherInfo_Teacher.Click += new System.EventHandler(this.btn_Add_Click);
            this.btn_AddTeacherInfo_Teacher.MouseEnter += new System.EventHandler(this.btn_AddTeacherInfo_Teacher_MouseEnter);
            this.btn_AddTeacherInfo_Teacher.MouseLeave += new System.EventHandler(this.btn_AddTeacherInfo_Teacher_MouseLeave);
            // 
            // pnl_TeacherInfo2
            // 
            this.pnl_TeacherInfo2.Controls.Add(this.dgv_attribute1);
            this.pnl_TeacherInfo2.Location = new System.Drawing.Point(520, 170);
            this.pnl_TeacherInfo2.Name = "pnl_TeacherInfo2";
            this.pnl_TeacherInfo2.Size = new System.Drawing.Size(390, 240);
            this.pnl_TeacherInfo2.TabIndex = 28;
            this.pnl_TeacherInfo2.Visible = false;
            // 
            // dgv_attribute1
            // 
            this.dgv_attribute1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grade,
            this.Class,
            this.course,
            this.IFHeadmaster,
            this.del});
            this.dgv_attribute1.AllowUserToAddRows = false;
            this.dgv_attribute1.AllowUserToDeleteRows = false;
            this.dgv_attribute1.AllowUserToResizeRows = false;
            this.dgv_attribute1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_attribute1.BackgroundColor = System.Drawing.Color.White;
            this.dgv_attribute1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgv_attribute1.ColumnHeadersHeight = 30;
            this.dgv_attribute1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_attribute1.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_attribute1.Location = new System.Drawing.Point(0, 0);
            this.dgv_attribute1.Name = "dgv_attribute1";
            this.dgv_attribute1.ReadOnly = true;
            this.dgv_attribute1.RowHeadersVisible = false;
            this.dgv_attribute1.RowTemplate.Height = 28;
            this.dgv_attribute1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_attribute1.Size = new System.Drawing.Size(390, 240);
            this.dgv_attribute1.TabIndex = 0;
            this.dgv_attribute1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_attribute_CellClick);
            // 
            // grade
            // 
            this.grade.DataPropertyName = "Grade";
            this.grade.HeaderText = "年级";
            this.grade.Name = "grade";
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "班级";
            this.Class.Name = "Class";
            // 
            // course
            // 
            this.course.DataPropertyName = "Course";
            this.course.HeaderText = "课程";
            this.course.Name = "course";
            // 
            // IFHeadmaster
            // 
            this.IFHeadmaster.DataPropertyName = "IFHeadmaster";
            this.IFHeadmaster.HeaderText = "班主任";
            this.IFHeadmaster.Name = "IFHeadmaster";
            // 
            // del
            // 
            this.del.HeaderText = "删除";
            this.del.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.del.Name = "del";
            // 
            // pnl_Parent
            // 
            this.pnl_Parent.Controls.Add(this.label47);
            this.pnl_Parent.Controls.Add(this.txt_UserLogin_Parent);
            this.pnl_Parent.Controls.Add(this.label48);
            this.pnl_Parent.Controls.Add(this.label49);
            this.pnl_Parent.Controls.Add(this.label50);
            this.pnl_Parent.Controls.Add(this.txt_Pwd_Parent);
            this.pnl_Parent.Controls.Add(this.label51);
            this.pnl_Parent.Controls.Add(this.label52);
            this.pnl_Parent.Controls.Add(this.txt_Name_Parent);
            this.pnl_Parent.Controls.Add(this.label53);
            this.pnl_Parent.Controls.Add(this.label54);
            this.pnl_Parent.Controls.Add(this.rb_Man_Parent);
            this.pnl_Parent.Controls.Add(this.rb_Woman_Parent);
            this.pnl_Parent.Controls.Add(this.label55);
            this.pnl_Parent.Controls.Add(this.txt_Email_Parent);
            this.pnl_Parent.Controls.Add(this.label56);
            this.pnl_Parent.Controls.Add(this.label57);
            this.pnl_Parent.Controls.Add(this.txt_StuNo1_Parent);
            this.pnl_Parent.Controls.Add(this.lab_StuInfo1);
            this.pnl_Parent.Controls.Add(this.label58);
            this.pnl_Parent.Controls.Add(this.label59);
            this.pnl_Parent.Controls.Add(this.txt_StuNo2_Parent);
            this.pnl_Parent.Controls.Add(this.lab_StuInfo2);
            this.pnl_Parent.Location = new System.Drawing.Point(50, 10);
            this.pnl_Parent.Name = "pnl_Parent";
            this.pnl_Parent.Size = new System.Drawing.Size(924, 420);
            this.pnl_Parent.TabIndex = 3;
            this.pnl_Parent.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = false;
            this.label47.Font = new System.Drawing.Font("黑体", 12F);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label47.Location = new System.Drawing.Point(60, 10);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(140, 26);
            this.label47.TabIndex = 0;
            this.label47.Text = "用户名";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_UserLogin_Parent
            // 
            this.txt_UserLogin_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_UserLogin_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_UserLogin_Parent.Location = new System.Drawing.Point(205, 10);
            this.txt_UserLogin_Parent.Name = "txt_UserLogin_Parent";
            this.txt_UserLogin_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_UserLogin_Parent.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label48.Location = new System.Drawing.Point(477, 15);
            this.label48.Name = "label48";
            this.label48.TabIndex = 2;
            this.label48.Text = "字母、数字、下划线，6-12位";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("黑体", 12F);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label49.Location = new System.Drawing.Point(459, 15);
            this.label49.Name = "label49";
            this.label49.TabIndex = 3;
            this.label49.Text = "*";
            // 
            // label50
            // 
            this.label50.AutoSize = false;
            this.label50.Font = new System.Drawing.Font("黑体", 12F);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label50.Location = new System.Drawing.Point(60, 46);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(140, 26);
            this.label50.TabIndex = 4;
            this.label50.Text = "密码";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Pwd_Parent
            // 
            this.txt_Pwd_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Pwd_Parent.Location = new System.Drawing.Point(205, 46);
            this.txt_Pwd_Parent.Name = "txt_Pwd_Parent";
            this.txt_Pwd_Parent.PasswordChar = '*';
            this.txt_Pwd_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_Parent.TabIndex = 5;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("黑体", 12F);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label51.Location = new System.Drawing.Point(459, 51);
            this.label51.Name = "label51";
            this.label51.TabIndex = 6;
            this.label51.Text = "*";
            // 
            // label52
            // 
            this.label52.AutoSize = false;
            this.label52.Font = new System.Drawing.Font("黑体", 12F);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label52.Location = new System.Drawing.Point(60, 82);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(140, 26);
            this.label52.TabIndex = 7;
            this.label52.Text = "姓名";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_Parent
            // 
            this.txt_Name_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_Parent.Location = new System.Drawing.Point(205, 82);
            this.txt_Name_Parent.Name = "txt_Name_Parent";
            this.txt_Name_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_Parent.TabIndex = 8;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("黑体", 12F);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label53.Location = new System.Drawing.Point(459, 87);
            this.label53.Name = "label53";
            this.label53.TabIndex = 9;
            this.label53.Text = "*";
            // 
            // label54
            // 
            this.label54.AutoSize = false;
            this.label54.Font = new System.Drawing.Font("黑体", 12F);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label54.Location = new System.Drawing.Point(60, 118);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(140, 26);
            this.label54.TabIndex = 10;
            this.label54.Text = "性别";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rb_Man_Parent
            // 
            this.rb_Man_Parent.Checked = true;
            this.rb_Man_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_Parent.Location = new System.Drawing.Point(205, 119);
            this.rb_Man_Parent.Name = "rb_Man_Parent";
            this.rb_Man_Parent.Size = new System.Drawing.Size(64, 24);
            this.rb_Man_Parent.TabIndex = 11;
            this.rb_Man_Parent.TabStop = true;
            this.rb_Man_Parent.Text = "男";
            this.rb_Man_Parent.UseVisualStyleBackColor = true;
            // 
            // rb_Woman_Parent
            // 
            this.rb_Woman_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Woman_Parent.Location = new System.Drawing.Point(275, 119);
            this.rb_Woman_Parent.Name = "rb_Woman_Parent";
            this.rb_Woman_Parent.Size = new System.Drawing.Size(64, 24);
            this.rb_Woman_Parent.TabIndex = 12;
            this.rb_Woman_Parent.Text = "女";
            this.rb_Woman_Parent.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = false;
            this.label55.Font = new System.Drawing.Font("黑体", 12F);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label55.Location = new System.Drawing.Point(60, 154);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(140, 26);
            this.label55.TabIndex = 13;
            this.label55.Text = "邮箱";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_Parent
            // 
            this.txt_Email_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_Parent.Location = new System.Drawing.Point(205, 154);
            this.txt_Email_Parent.Name = "txt_Email_Parent";
            this.txt_Email_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_Parent.TabIndex = 14;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("黑体", 12F);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label56.Location = new System.Drawing.Point(459, 159);
            this.label56.Name = "label56";
            this.label56.TabIndex = 15;
            this.label56.Text = "*";
            // 
            // label57
            // 
            this.label57.AutoSize = false;
            this.label57.Font = new System.Drawing.Font("黑体", 12F);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label57.Location = new System.Drawing.Point(60, 190);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(140, 26);
            this.label57.TabIndex = 16;
            this.label57.Text = "孩子1学籍号";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_StuNo1_Parent
            // 
            this.txt_StuNo1_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_StuNo1_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_StuNo1_Parent.Location = new System.Drawing.Point(205, 190);
            this.txt_StuNo1_Parent.Name = "txt_StuNo1_Parent";
            this.txt_StuNo1_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_StuNo1_Parent.TabIndex = 17;
            this.txt_StuNo1_Parent.MouseLeave += new System.EventHandler(this.txt_StuNo1_Parent_MouseLeave);
            // 
            // lab_StuInfo1
            // 
            this.lab_StuInfo1.AutoSize = true;
            this.lab_StuInfo1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_StuInfo1.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuInfo1.Location = new System.Drawing.Point(477, 195);
            this.lab_StuInfo1.Name = "lab_StuInfo1";
            this.lab_StuInfo1.TabIndex = 18;
            this.lab_StuInfo1.Text = "";
            this.lab_StuInfo1.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("黑体", 12F);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label58.Location = new System.Drawing.Point(459, 195);
            this.label58.Name = "label58";
            this.label58.TabIndex = 19;
            this.label58.Text = "*";
            // 
            // label59
            // 
            this.label59.AutoSize = false;
            this.label59.Font = new System.Drawing.Font("黑体", 12F);
            this.label59.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label59.Location = new System.Drawing.Point(60, 226);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(140, 26);
            this.label59.TabIndex = 20;
            this.label59.Text = "孩子2学籍号";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_StuNo2_Parent
            // 
            this.txt_StuNo2_Parent.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_StuNo2_Parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_StuNo2_Parent.Location = new System.Drawing.Point(205, 226);
            this.txt_StuNo2_Parent.Name = "txt_StuNo2_Parent";
            this.txt_StuNo2_Parent.Size = new System.Drawing.Size(250, 26);
            this.txt_StuNo2_Parent.TabIndex = 21;
            this.txt_StuNo2_Parent.MouseLeave += new System.EventHandler(this.txt_StuNo2_Parent_MouseLeave);
            // 
            // lab_StuInfo2
            // 
            this.lab_StuInfo2.AutoSize = true;
            this.lab_StuInfo2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_StuInfo2.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuInfo2.Location = new System.Drawing.Point(477, 231);
            this.lab_StuInfo2.Name = "lab_StuInfo2";
            this.lab_StuInfo2.TabIndex = 22;
            this.lab_StuInfo2.Text = "";
            this.lab_StuInfo2.Visible = false;
            // 
            // pnl_party
            // 
            this.pnl_party.Controls.Add(this.label60);
            this.pnl_party.Controls.Add(this.txt_Name_ThirdParty);
            this.pnl_party.Controls.Add(this.label61);
            this.pnl_party.Controls.Add(this.label62);
            this.pnl_party.Controls.Add(this.label63);
            this.pnl_party.Controls.Add(this.txt_Pwd_ThirdParty);
            this.pnl_party.Controls.Add(this.label64);
            this.pnl_party.Controls.Add(this.label65);
            this.pnl_party.Controls.Add(this.txt_Email_ThirdParty);
            this.pnl_party.Controls.Add(this.label66);
            this.pnl_party.Controls.Add(this.label67);
            this.pnl_party.Controls.Add(this.txt_tel_ThirdParty);
            this.pnl_party.Controls.Add(this.label68);
            this.pnl_party.Controls.Add(this.label69);
            this.pnl_party.Controls.Add(this.txt_SocialCode_ThirdParty);
            this.pnl_party.Controls.Add(this.label70);
            this.pnl_party.Controls.Add(this.label71);
            this.pnl_party.Controls.Add(this.cb_Province_ThirdParty);
            this.pnl_party.Controls.Add(this.label72);
            this.pnl_party.Controls.Add(this.label73);
            this.pnl_party.Controls.Add(this.cb_City_ThirdParty);
            this.pnl_party.Controls.Add(this.label74);
            this.pnl_party.Controls.Add(this.label75);
            this.pnl_party.Controls.Add(this.cb_County_ThirdParty);
            this.pnl_party.Controls.Add(this.label76);
            this.pnl_party.Location = new System.Drawing.Point(50, 10);
            this.pnl_party.Name = "pnl_party";
            this.pnl_party.Size = new System.Drawing.Size(924, 420);
            this.pnl_party.TabIndex = 4;
            this.pnl_party.Visible = false;
            // 
            // label60
            // 
            this.label60.AutoSize = false;
            this.label60.Font = new System.Drawing.Font("黑体", 12F);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label60.Location = new System.Drawing.Point(60, 10);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(140, 26);
            this.label60.TabIndex = 0;
            this.label60.Text = "机构名称";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_ThirdParty
            // 
            this.txt_Name_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_ThirdParty.Location = new System.Drawing.Point(205, 10);
            this.txt_Name_ThirdParty.Name = "txt_Name_ThirdParty";
            this.txt_Name_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Name_ThirdParty.TabIndex = 1;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label61.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label61.Location = new System.Drawing.Point(477, 15);
            this.label61.Name = "label61";
            this.label61.TabIndex = 2;
            this.label61.Text = "机构名称即登录用户名";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("黑体", 12F);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label62.Location = new System.Drawing.Point(459, 15);
            this.label62.Name = "label62";
            this.label62.TabIndex = 3;
            this.label62.Text = "*";
            // 
            // label63
            // 
            this.label63.AutoSize = false;
            this.label63.Font = new System.Drawing.Font("黑体", 12F);
            this.label63.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label63.Location = new System.Drawing.Point(60, 46);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(140, 26);
            this.label63.TabIndex = 4;
            this.label63.Text = "密码";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Pwd_ThirdParty
            // 
            this.txt_Pwd_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Pwd_ThirdParty.Location = new System.Drawing.Point(205, 46);
            this.txt_Pwd_ThirdParty.Name = "txt_Pwd_ThirdParty";
            this.txt_Pwd_ThirdParty.PasswordChar = '*';
            this.txt_Pwd_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Pwd_ThirdParty.TabIndex = 5;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("黑体", 12F);
            this.label64.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label64.Location = new System.Drawing.Point(459, 51);
            this.label64.Name = "label64";
            this.label64.TabIndex = 6;
            this.label64.Text = "*";
            // 
            // label65
            // 
            this.label65.AutoSize = false;
            this.label65.Font = new System.Drawing.Font("黑体", 12F);
            this.label65.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label65.Location = new System.Drawing.Point(60, 82);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(140, 26);
            this.label65.TabIndex = 7;
            this.label65.Text = "邮箱";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_ThirdParty
            // 
            this.txt_Email_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_ThirdParty.Location = new System.Drawing.Point(205, 82);
            this.txt_Email_ThirdParty.Name = "txt_Email_ThirdParty";
            this.txt_Email_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_Email_ThirdParty.TabIndex = 8;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("黑体", 12F);
            this.label66.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label66.Location = new System.Drawing.Point(459, 87);
            this.label66.Name = "label66";
            this.label66.TabIndex = 9;
            this.label66.Text = "*";
            // 
            // label67
            // 
            this.label67.AutoSize = false;
            this.label67.Font = new System.Drawing.Font("黑体", 12F);
            this.label67.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label67.Location = new System.Drawing.Point(60, 118);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(140, 26);
            this.label67.TabIndex = 10;
            this.label67.Text = "联系电话";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_tel_ThirdParty
            // 
            this.txt_tel_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_tel_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_tel_ThirdParty.Location = new System.Drawing.Point(205, 118);
            this.txt_tel_ThirdParty.Name = "txt_tel_ThirdParty";
            this.txt_tel_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_tel_ThirdParty.TabIndex = 11;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("黑体", 12F);
            this.label68.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label68.Location = new System.Drawing.Point(459, 123);
            this.label68.Name = "label68";
            this.label68.TabIndex = 12;
            this.label68.Text = "*";
            // 
            // label69
            // 
            this.label69.AutoSize = false;
            this.label69.Font = new System.Drawing.Font("黑体", 12F);
            this.label69.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label69.Location = new System.Drawing.Point(60, 154);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(140, 26);
            this.label69.TabIndex = 13;
            this.label69.Text = "统一社会信用代码";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_SocialCode_ThirdParty
            // 
            this.txt_SocialCode_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_SocialCode_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_SocialCode_ThirdParty.Location = new System.Drawing.Point(205, 154);
            this.txt_SocialCode_ThirdParty.Name = "txt_SocialCode_ThirdParty";
            this.txt_SocialCode_ThirdParty.Size = new System.Drawing.Size(250, 26);
            this.txt_SocialCode_ThirdParty.TabIndex = 14;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("黑体", 12F);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label70.Location = new System.Drawing.Point(459, 159);
            this.label70.Name = "label70";
            this.label70.TabIndex = 15;
            this.label70.Text = "*";
            // 
            // label71
            // 
            this.label71.AutoSize = false;
            this.label71.Font = new System.Drawing.Font("黑体", 12F);
            this.label71.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label71.Location = new System.Drawing.Point(60, 190);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(140, 26);
            this.label71.TabIndex = 16;
            this.label71.Text = "所属省";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Province_ThirdParty
            // 
            this.cb_Province_ThirdParty.DisplayMember = "Name";
            this.cb_Province_ThirdParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Province_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Province_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Province_ThirdParty.FormattingEnabled = true;
            this.cb_Province_ThirdParty.ItemHeight = 24;
            this.cb_Province_ThirdParty.Location = new System.Drawing.Point(205, 190);
            this.cb_Province_ThirdParty.Name = "cb_Province_ThirdParty";
            this.cb_Province_ThirdParty.Size = new System.Drawing.Size(250, 24);
            this.cb_Province_ThirdParty.TabIndex = 17;
            this.cb_Province_ThirdParty.ValueMember = "strID";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("黑体", 12F);
            this.label72.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label72.Location = new System.Drawing.Point(459, 195);
            this.label72.Name = "label72";
            this.label72.TabIndex = 18;
            this.label72.Text = "*";
            // 
            // label73
            // 
            this.label73.AutoSize = false;
            this.label73.Font = new System.Drawing.Font("黑体", 12F);
            this.label73.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label73.Location = new System.Drawing.Point(60, 226);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(140, 26);
            this.label73.TabIndex = 19;
            this.label73.Text = "所属市";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_City_ThirdParty
            // 
            this.cb_City_ThirdParty.DisplayMember = "Name";
            this.cb_City_ThirdParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_City_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_City_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_City_ThirdParty.FormattingEnabled = true;
            this.cb_City_ThirdParty.ItemHeight = 24;
            this.cb_City_ThirdParty.Location = new System.Drawing.Point(205, 226);
            this.cb_City_ThirdParty.Name = "cb_City_ThirdParty";
            this.cb_City_ThirdParty.Size = new System.Drawing.Size(250, 24);
            this.cb_City_ThirdParty.TabIndex = 20;
            this.cb_City_ThirdParty.ValueMember = "strID";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("黑体", 12F);
            this.label74.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label74.Location = new System.Drawing.Point(459, 231);
            this.label74.Name = "label74";
            this.label74.TabIndex = 21;
            this.label74.Text = "*";
            // 
            // label75
            // 
            this.label75.AutoSize = false;
            this.label75.Font = new System.Drawing.Font("黑体", 12F);
            this.label75.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label75.Location = new System.Drawing.Point(60, 262);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(140, 26);
            this.label75.TabIndex = 22;
            this.label75.Text = "所属区县";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_County_ThirdParty
            // 
            this.cb_County_ThirdParty.DisplayMember = "Name";
            this.cb_County_ThirdParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_ThirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_ThirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County_ThirdParty.FormattingEnabled = true;
            this.cb_County_ThirdParty.ItemHeight = 24;
            this.cb_County_ThirdParty.Location = new System.Drawing.Point(205, 262);
            this.cb_County_ThirdParty.Name = "cb_County_ThirdParty";
            this.cb_County_ThirdParty.Size = new System.Drawing.Size(250, 24);
            this.cb_County_ThirdParty.TabIndex = 23;
            this.cb_County_ThirdParty.ValueMember = "strID";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("黑体", 12F);
            this.label76.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label76.Location = new System.Drawing.Point(459, 267);
            this.label76.Name = "label76";
            this.label76.TabIndex = 24;
            this.label76.Text = "*";
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.label77);
            this.pnl_Bottom.Controls.Add(this.txt_Code);
            this.pnl_Bottom.Controls.Add(this.btn_getcode);
            this.pnl_Bottom.Controls.Add(this.label78);
            this.pnl_Bottom.Controls.Add(this.cb_Student);
            this.pnl_Bottom.Controls.Add(this.cb_Teacher);
            this.pnl_Bottom.Controls.Add(this.cb_Parent);
            this.pnl_Bottom.Controls.Add(this.cb_Party);
            this.pnl_Bottom.Controls.Add(this.label79);
            this.pnl_Bottom.Controls.Add(this.lab_XieYi);
            this.pnl_Bottom.Controls.Add(this.btn_false);
            this.pnl_Bottom.Controls.Add(this.btn_true);
            this.pnl_Bottom.Location = new System.Drawing.Point(50, 430);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(924, 200);
            this.pnl_Bottom.TabIndex = 5;
            this.pnl_Bottom.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = false;
            this.label77.Font = new System.Drawing.Font("黑体", 12F);
            this.label77.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label77.Location = new System.Drawing.Point(60, 10);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(140, 26);
            this.label77.TabIndex = 0;
            this.label77.Text = "验证码";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Code
            // 
            this.txt_Code.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Code.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Code.Location = new System.Drawing.Point(205, 10);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(130, 26);
            this.txt_Code.TabIndex = 1;
            // 
            // btn_getcode
            // 
            this.btn_getcode.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_getcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_getcode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_getcode.FlatAppearance.BorderSize = 0;
            this.btn_getcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_getcode.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_getcode.ForeColor = System.Drawing.Color.White;
            this.btn_getcode.Location = new System.Drawing.Point(345, 9);
            this.btn_getcode.Name = "btn_getcode";
            this.btn_getcode.Size = new System.Drawing.Size(110, 28);
            this.btn_getcode.TabIndex = 2;
            this.btn_getcode.Text = "获取验证码";
            this.btn_getcode.UseVisualStyleBackColor = false;
            this.btn_getcode.Click += new System.EventHandler(this.btn_getcode_Click);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("黑体", 12F);
            this.label78.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label78.Location = new System.Drawing.Point(459, 15);
            this.label78.Name = "label78";
            this.label78.TabIndex = 4;
            this.label78.Text = "*";
            // 
            // cb_Student
            // 
            this.cb_Student.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cb_Student.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_Student.Location = new System.Drawing.Point(205, 51);
            this.cb_Student.Name = "cb_Student";
            this.cb_Student.Size = new System.Drawing.Size(16, 16);
            this.cb_Student.TabIndex = 5;
            this.cb_Student.TabStop = false;
            this.cb_Student.Click += new System.EventHandler(this.cb_Image_Click);
            // 
            // cb_Teacher
            // 
            this.cb_Teacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cb_Teacher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_Teacher.Location = new System.Drawing.Point(205, 51);
            this.cb_Teacher.Name = "cb_Teacher";
            this.cb_Teacher.Size = new System.Drawing.Size(16, 16);
            this.cb_Teacher.TabIndex = 6;
            this.cb_Teacher.TabStop = false;
            this.cb_Teacher.Click += new System.EventHandler(this.cb_Image_Click);
            // 
            // cb_Parent
            // 
            this.cb_Parent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cb_Parent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_Parent.Location = new System.Drawing.Point(205, 51);
            this.cb_Parent.Name = "cb_Parent";
            this.cb_Parent.Size = new System.Drawing.Size(16, 16);
            this.cb_Parent.TabIndex = 7;
            this.cb_Parent.TabStop = false;
            this.cb_Parent.Click += new System.EventHandler(this.cb_Image_Click);
            // 
            // cb_Party
            // 
            this.cb_Party.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cb_Party.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_Party.Location = new System.Drawing.Point(205, 51);
            this.cb_Party.Name = "cb_Party";
            this.cb_Party.Size = new System.Drawing.Size(16, 16);
            this.cb_Party.TabIndex = 8;
            this.cb_Party.TabStop = false;
            this.cb_Party.Click += new System.EventHandler(this.cb_Image_Click);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("黑体", 12F);
            this.label79.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label79.Location = new System.Drawing.Point(227, 51);
            this.label79.Name = "label79";
            this.label79.TabIndex = 9;
            this.label79.Text = "我已阅读并同意";
            // 
            // lab_XieYi
            // 
            this.lab_XieYi.AutoSize = true;
            this.lab_XieYi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_XieYi.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_XieYi.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_XieYi.Location = new System.Drawing.Point(347, 51);
            this.lab_XieYi.Name = "lab_XieYi";
            this.lab_XieYi.TabIndex = 10;
            this.lab_XieYi.Text = "《用户协议》";
            this.lab_XieYi.Click += new System.EventHandler(this.lab_XieYi_Click);
            // 
            // btn_false
            // 
            this.btn_false.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_false.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_false.Location = new System.Drawing.Point(205, 90);
            this.btn_false.Name = "btn_false";
            this.btn_false.Size = new System.Drawing.Size(76, 36);
            this.btn_false.TabIndex = 11;
            this.btn_false.TabStop = false;
            this.btn_false.Click += new System.EventHandler(this.btn_false_Click);
            this.btn_false.MouseEnter += new System.EventHandler(this.btn_Back_MouseEnter);
            this.btn_false.MouseLeave += new System.EventHandler(this.btn_Back_MouseLeave);
            // 
            // btn_true
            // 
            this.btn_true.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_true.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_true.Location = new System.Drawing.Point(379, 90);
            this.btn_true.Name = "btn_true";
            this.btn_true.Size = new System.Drawing.Size(76, 36);
            this.btn_true.TabIndex = 12;
            this.btn_true.TabStop = false;
            this.btn_true.Click += new System.EventHandler(this.btn_true_Click);
            this.btn_true.MouseEnter += new System.EventHandler(this.btn_True_MouseEnter);
            this.btn_true.MouseLeave += new System.EventHandler(this.btn_True_MouseLeave);
            // 
            // pnl_Finish
            // 
            this.pnl_Finish.Controls.Add(this.label80);
            this.pnl_Finish.Controls.Add(this.btn_login);
            this.pnl_Finish.Location = new System.Drawing.Point(312, 150);
            this.pnl_Finish.Name = "pnl_Finish";
            this.pnl_Finish.Size = new System.Drawing.Size(400, 200);
            this.pnl_Finish.TabIndex = 6;
            this.pnl_Finish.Visible = false;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("黑体", 14F);
            this.label80.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label80.Location = new System.Drawing.Point(60, 40);
            this.label80.Name = "label80";
            this.label80.TabIndex = 0;
            this.label80.Text = "注册成功！请使用新账号登录";
            // 
            // btn_login
            // 
            this.btn_login.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_login.FlatAppearance.BorderSize = 0;
            this.btn_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_login.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_login.ForeColor = System.Drawing.Color.White;
            this.btn_login.Location = new System.Drawing.Point(158, 100);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(84, 36);
            this.btn_login.TabIndex = 1;
            this.btn_login.Text = "立即登录";
            this.btn_login.UseVisualStyleBackColor = false;
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            this.btn_login.MouseEnter += new System.EventHandler(this.btn_login_MouseEnter);
            this.btn_login.MouseLeave += new System.EventHandler(this.btn_login_MouseLeave);
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // UserRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl_Top);
            this.Controls.Add(this.pnl_Content);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UserRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户注册";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserRegister_FormClosed);
            this.Load += new System.EventHandler(this.UserRegister_Load);
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.pnl_Content.ResumeLayout(false);
            this.pnl_Role.ResumeLayout(false);
            this.pnl_Role.PerformLayout();
            this.pnl_Student.ResumeLayout(false);
            this.pnl_Student.PerformLayout();
            this.pnl_Teacher.ResumeLayout(false);
            this.pnl_Teacher.PerformLayout();
            this.pnl_TeacherInfo1.ResumeLayout(false);
            this.pnl_TeacherInfo1.PerformLayout();
            this.pnl_TeacherInfo2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attribute1)).EndInit();
            this.pnl_Parent.ResumeLayout(false);
            this.pnl_Parent.PerformLayout();
            this.pnl_party.ResumeLayout(false);
            this.pnl_party.PerformLayout();
            this.pnl_Bottom.ResumeLayout(false);
            this.pnl_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Student)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Teacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Parent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Party)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_false)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_true)).EndInit();
            this.pnl_Finish.ResumeLayout(false);
            this.pnl_Finish.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Panel pnl_Role;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo_role;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.LinkLabel link_login;
        private System.Windows.Forms.Panel pnl_Student;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUserLogin_Student;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Pwd_Student;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Name_Student;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rb_Man_Student;
        private System.Windows.Forms.RadioButton rb_Woman_Student;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_Email_Student;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cb_Phase_Student;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cb_County_Stu;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cb_Organ_Student;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cb_Grade_Student;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cb_Class_Student;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt_StuNo_Student;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel pnl_Teacher;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_UserLogin_Teacher;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_Pwd_Teacher;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txt_Name_Teacher;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.RadioButton rb_Man_Teacher;
        private System.Windows.Forms.RadioButton rb_Woman_Teacher;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txt_Email_Teacher;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cb_Phase_Teacher;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cb_County_Tea;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cb_Organ_Teacher;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txt_TeacherInfo;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel pnl_TeacherInfo1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cb_Grade_Teacher;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cb_Class_Teacher;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cb_Course_Teacher;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.RadioButton rb_IsDirector_Teacher;
        private System.Windows.Forms.RadioButton rb_NotDirector_Teacher;
        private System.Windows.Forms.Button btn_AddTeacherInfo_Teacher;
        private System.Windows.Forms.Panel pnl_TeacherInfo2;
        private System.Windows.Forms.DataGridView dgv_attribute1;
        private System.Windows.Forms.DataGridViewTextBoxColumn grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn course;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFHeadmaster;
        private System.Windows.Forms.DataGridViewImageColumn del;
        private System.Windows.Forms.Panel pnl_Parent;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txt_UserLogin_Parent;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txt_Pwd_Parent;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txt_Name_Parent;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.RadioButton rb_Man_Parent;
        private System.Windows.Forms.RadioButton rb_Woman_Parent;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txt_Email_Parent;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txt_StuNo1_Parent;
        private System.Windows.Forms.Label lab_StuInfo1;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txt_StuNo2_Parent;
        private System.Windows.Forms.Label lab_StuInfo2;
        private System.Windows.Forms.Panel pnl_party;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txt_Name_ThirdParty;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txt_Pwd_ThirdParty;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txt_Email_ThirdParty;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txt_tel_ThirdParty;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txt_SocialCode_ThirdParty;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox cb_Province_ThirdParty;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cb_City_ThirdParty;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.ComboBox cb_County_ThirdParty;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txt_Code;
        private System.Windows.Forms.Button btn_getcode;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.PictureBox cb_Student;
        private System.Windows.Forms.PictureBox cb_Teacher;
        private System.Windows.Forms.PictureBox cb_Parent;
        private System.Windows.Forms.PictureBox cb_Party;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label lab_XieYi;
        private System.Windows.Forms.PictureBox btn_false;
        private System.Windows.Forms.PictureBox btn_true;
        private System.Windows.Forms.Panel pnl_Finish;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button btn_login;
        private System.Windows.Forms.Timer timer_HeartBeat;
    }
}
