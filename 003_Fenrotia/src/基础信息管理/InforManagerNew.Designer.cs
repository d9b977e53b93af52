namespace Fenrotia.基础信息管理
{
    partial class InforManagerNew
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_Title = new System.Windows.Forms.PictureBox();
            this.label77 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_Information = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Password = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btn_ParentInfo = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel_student = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.txtName_stu = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdMan_stu = new System.Windows.Forms.RadioButton();
            this.rdWomen_stu = new System.Windows.Forms.RadioButton();
            this.label46 = new System.Windows.Forms.Label();
            this.txtID_stu = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.combo_jieduan_student = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.combo_school_student = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.cb_Grade_Student = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.cb_Class_Student = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtTel_stu = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtEmail_stu = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btn_XiuGai = new System.Windows.Forms.PictureBox();
            this.panel_parent = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.txtName_par = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdMan_Par = new System.Windows.Forms.RadioButton();
            this.rdWomen_Par = new System.Windows.Forms.RadioButton();
            this.label83 = new System.Windows.Forms.Label();
            this.txtID_Par_1 = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.txtID_Par_2 = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.txtTel_Par = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtEmail_Par = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.combo_organ_parent = new System.Windows.Forms.ComboBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btn_XiuGai_Parent = new System.Windows.Forms.PictureBox();
            this.panel_teacher = new System.Windows.Forms.Panel();
            this.label86 = new System.Windows.Forms.Label();
            this.txtName_Tea = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rdMan_Tea = new System.Windows.Forms.RadioButton();
            this.rdWomen_Tea = new System.Windows.Forms.RadioButton();
            this.label95 = new System.Windows.Forms.Label();
            this.txtID_Tea = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtTel_Tea = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtEmail_Tea = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.combo_jieduan_teacher = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.combo_school_teacher = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.panel_Attribute = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.pnl_AddTea = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cb_Grade_Teacher = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cb_Class_Teacher = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cb_Course = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.rbYes = new System.Windows.Forms.RadioButton();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.dtp_Grade_Tea = new System.Windows.Forms.NumericUpDown();
            this.dtp_Class_Tea = new System.Windows.Forms.NumericUpDown();
            this.btn_AddTeacherInfo_Teacher = new System.Windows.Forms.PictureBox();
            this.label129 = new System.Windows.Forms.Label();
            this.dgv_attribute = new Fenrotia.standardDGV();
            this.teaGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teaCourse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFHeadmaster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn24 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btn_XiuGai_Teacher = new System.Windows.Forms.PictureBox();
            this.panel_putong = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.text_name = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rdMan = new System.Windows.Forms.RadioButton();
            this.rdWomen = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.text_idnumber = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.text_tel = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.text_email = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pnl_County = new System.Windows.Forms.Panel();
            this.label69 = new System.Windows.Forms.Label();
            this.txt_Name_County = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.rb_Man_County = new System.Windows.Forms.RadioButton();
            this.rb_Women_County = new System.Windows.Forms.RadioButton();
            this.label71 = new System.Windows.Forms.Label();
            this.txt_Email_County = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.cb_County_County = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.pnl_School = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_Name_School = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.rb_Man_School = new System.Windows.Forms.RadioButton();
            this.rb_Women_School = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.txt_Email_School = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.cb_Phase_School = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.cb_County_School = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.cb_School_School = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.btn_XiuGai_School = new System.Windows.Forms.PictureBox();
            this.pnl_thirdParty = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_SocialCOde_Third = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_Phone_Third = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txt_Email_Third = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cb_Organ_TirdParty = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btn_XiuGai_ThirdParty = new System.Windows.Forms.PictureBox();
            this.pnl_Pwd = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_OldPwd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_NewPwd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Pwd_QueRen = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_OK_Pwd = new System.Windows.Forms.PictureBox();
            this.pnl_BingParent = new System.Windows.Forms.Panel();
            this.label127 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.txt_BindUserLogin = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.txt_BindName = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.btn_DeleteBind = new System.Windows.Forms.PictureBox();
            this.label78 = new System.Windows.Forms.Label();
            this.pic_Content = new System.Windows.Forms.Panel();
            this.grade = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.classes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.course = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.IFHead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.add = new System.Windows.Forms.DataGridViewImageColumn();
            this.del = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn11 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn12 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn8 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn13 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn14 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn15 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn9 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn10 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn16 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn17 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn18 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn11 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn12 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn19 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn20 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn21 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn13 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn14 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn22 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn23 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn24 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn15 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn16 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn25 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn26 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn27 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn17 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn18 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn28 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn29 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn30 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn19 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn20 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewComboBoxColumn31 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn32 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn33 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewCheckBoxColumn11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn21 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn22 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Information)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ParentInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel_student.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai)).BeginInit();
            this.panel_parent.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_Parent)).BeginInit();
            this.panel_teacher.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_Attribute.SuspendLayout();
            this.pnl_AddTea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_Grade_Tea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_Class_Tea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddTeacherInfo_Teacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_Teacher)).BeginInit();
            this.panel_putong.SuspendLayout();
            this.panel12.SuspendLayout();
            this.pnl_County.SuspendLayout();
            this.panel14.SuspendLayout();
            this.pnl_School.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_School)).BeginInit();
            this.pnl_thirdParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_ThirdParty)).BeginInit();
            this.pnl_Pwd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Pwd)).BeginInit();
            this.pnl_BingParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DeleteBind)).BeginInit();
            this.pic_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_Title
            // 
            this.pic_Title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Title.Location = new System.Drawing.Point(30, 16);
            this.pic_Title.Name = "pic_Title";
            this.pic_Title.Size = new System.Drawing.Size(160, 44);
            this.pic_Title.TabIndex = 0;
            this.pic_Title.TabStop = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label77.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label77.Location = new System.Drawing.Point(200, 34);
            this.label77.Name = "label77";
            this.label77.TabIndex = 1;
            this.label77.Text = "查看或修改个人信息、个人密码和家长信息";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(30, 70);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(890, 2);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btn_Information);
            this.panel7.Controls.Add(this.pictureBox1);
            this.panel7.Controls.Add(this.btn_Password);
            this.panel7.Controls.Add(this.pictureBox3);
            this.panel7.Controls.Add(this.btn_ParentInfo);
            this.panel7.Controls.Add(this.pictureBox4);
            this.panel7.Location = new System.Drawing.Point(30, 84);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(140, 447);
            this.panel7.TabIndex = 3;
            // 
            // btn_Information
            // 
            this.btn_Information.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Information.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Information.Location = new System.Drawing.Point(10, 10);
            this.btn_Information.Name = "btn_Information";
            this.btn_Information.Size = new System.Drawing.Size(120, 40);
            this.btn_Information.TabIndex = 0;
            this.btn_Information.TabStop = false;
            this.btn_Information.Click += new System.EventHandler(this.btn_Information_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(10, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 1);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // btn_Password
            // 
            this.btn_Password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Password.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Password.Location = new System.Drawing.Point(10, 62);
            this.btn_Password.Name = "btn_Password";
            this.btn_Password.Size = new System.Drawing.Size(120, 40);
            this.btn_Password.TabIndex = 2;
            this.btn_Password.TabStop = false;
            this.btn_Password.Click += new System.EventHandler(this.btn_Password_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(10, 108);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(120, 1);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // btn_ParentInfo
            // 
            this.btn_ParentInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_ParentInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ParentInfo.Location = new System.Drawing.Point(10, 114);
            this.btn_ParentInfo.Name = "btn_ParentInfo";
            this.btn_ParentInfo.Size = new System.Drawing.Size(120, 40);
            this.btn_ParentInfo.TabIndex = 4;
            this.btn_ParentInfo.TabStop = false;
            this.btn_ParentInfo.Click += new System.EventHandler(this.btn_ParentInfo_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox4.Location = new System.Drawing.Point(10, 160);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(120, 1);
            this.pictureBox4.TabIndex = 5;
            this.pictureBox4.TabStop = false;
            // 
            // panel_student
            // 
            this.panel_student.Controls.Add(this.label45);
            this.panel_student.Controls.Add(this.txtName_stu);
            this.panel_student.Controls.Add(this.label48);
            this.panel_student.Controls.Add(this.label44);
            this.panel_student.Controls.Add(this.panel9);
            this.panel_student.Controls.Add(this.label46);
            this.panel_student.Controls.Add(this.txtID_stu);
            this.panel_student.Controls.Add(this.label53);
            this.panel_student.Controls.Add(this.label47);
            this.panel_student.Controls.Add(this.combo_jieduan_student);
            this.panel_student.Controls.Add(this.label68);
            this.panel_student.Controls.Add(this.label73);
            this.panel_student.Controls.Add(this.combo_school_student);
            this.panel_student.Controls.Add(this.label59);
            this.panel_student.Controls.Add(this.label63);
            this.panel_student.Controls.Add(this.cb_Grade_Student);
            this.panel_student.Controls.Add(this.label55);
            this.panel_student.Controls.Add(this.label58);
            this.panel_student.Controls.Add(this.cb_Class_Student);
            this.panel_student.Controls.Add(this.label50);
            this.panel_student.Controls.Add(this.label54);
            this.panel_student.Controls.Add(this.txtTel_stu);
            this.panel_student.Controls.Add(this.label52);
            this.panel_student.Controls.Add(this.txtEmail_stu);
            this.panel_student.Controls.Add(this.label76);
            this.panel_student.Controls.Add(this.label24);
            this.panel_student.Controls.Add(this.label25);
            this.panel_student.Controls.Add(this.btn_XiuGai);
            this.panel_student.Location = new System.Drawing.Point(184, 84);
            this.panel_student.Name = "panel_student";
            this.panel_student.Size = new System.Drawing.Size(735, 447);
            this.panel_student.TabIndex = 4;
            this.panel_student.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = false;
            this.label45.Font = new System.Drawing.Font("黑体", 12F);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label45.Location = new System.Drawing.Point(20, 46);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(110, 26);
            this.label45.TabIndex = 0;
            this.label45.Text = "姓名";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName_stu
            // 
            this.txtName_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.txtName_stu.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtName_stu.Location = new System.Drawing.Point(135, 46);
            this.txtName_stu.Name = "txtName_stu";
            this.txtName_stu.Size = new System.Drawing.Size(230, 26);
            this.txtName_stu.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("黑体", 12F);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label48.Location = new System.Drawing.Point(369, 51);
            this.label48.Name = "label48";
            this.label48.TabIndex = 2;
            this.label48.Text = "*";
            // 
            // label44
            // 
            this.label44.AutoSize = false;
            this.label44.Font = new System.Drawing.Font("黑体", 12F);
            this.label44.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label44.Location = new System.Drawing.Point(20, 82);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(110, 26);
            this.label44.TabIndex = 3;
            this.label44.Text = "性别";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rdMan_stu);
            this.panel9.Controls.Add(this.rdWomen_stu);
            this.panel9.Location = new System.Drawing.Point(135, 82);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(160, 26);
            this.panel9.TabIndex = 4;
            // 
            // rdMan_stu
            // 
            this.rdMan_stu.Checked = true;
            this.rdMan_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.rdMan_stu.Location = new System.Drawing.Point(0, 1);
            this.rdMan_stu.Name = "rdMan_stu";
            this.rdMan_stu.Size = new System.Drawing.Size(64, 24);
            this.rdMan_stu.TabIndex = 0;
            this.rdMan_stu.TabStop = true;
            this.rdMan_stu.Text = "男";
            this.rdMan_stu.UseVisualStyleBackColor = true;
            // 
            // rdWomen_stu
            // 
            this.rdWomen_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.rdWomen_stu.Location = new System.Drawing.Point(70, 1);
            this.rdWomen_stu.Name = "rdWomen_stu";
            this.rdWomen_stu.Size = new System.Drawing.Size(64, 24);
            this.rdWomen_stu.TabIndex = 1;
            this.rdWomen_stu.Text = "女";
            this.rdWomen_stu.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = false;
            this.label46.Font = new System.Drawing.Font("黑体", 12F);
            this.label46.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label46.Location = new System.Drawing.Point(20, 118);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(110, 26);
            this.label46.TabIndex = 5;
            this.label46.Text = "学籍号";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID_stu
            // 
            this.txtID_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.txtID_stu.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtID_stu.Location = new System.Drawing.Point(135, 118);
            this.txtID_stu.Name = "txtID_stu";
            this.txtID_stu.Size = new System.Drawing.Size(230, 26);
            this.txtID_stu.TabIndex = 6;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("黑体", 12F);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label53.Location = new System.Drawing.Point(369, 123);
            this.label53.Name = "label53";
            this.label53.TabIndex = 7;
            this.label53.Text = "*";
            // 
            // label47
            // 
            this.label47.AutoSize = false;
            this.label47.Font = new System.Drawing.Font("黑体", 12F);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label47.Location = new System.Drawing.Point(20, 154);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(110, 26);
            this.label47.TabIndex = 8;
            this.label47.Text = "学习阶段";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_jieduan_student
            // 
            this.combo_jieduan_student.DisplayMember = "Name";
            this.combo_jieduan_student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_jieduan_student.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_jieduan_student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_jieduan_student.FormattingEnabled = true;
            this.combo_jieduan_student.ItemHeight = 24;
            this.combo_jieduan_student.Location = new System.Drawing.Point(135, 154);
            this.combo_jieduan_student.Name = "combo_jieduan_student";
            this.combo_jieduan_student.Size = new System.Drawing.Size(230, 24);
            this.combo_jieduan_student.TabIndex = 9;
            this.combo_jieduan_student.ValueMember = "nID";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("黑体", 12F);
            this.label68.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label68.Location = new System.Drawing.Point(369, 159);
            this.label68.Name = "label68";
            this.label68.TabIndex = 10;
            this.label68.Text = "*";
            // 
            // label73
            // 
            this.label73.AutoSize = false;
            this.label73.Font = new System.Drawing.Font("黑体", 12F);
            this.label73.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label73.Location = new System.Drawing.Point(20, 190);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(110, 26);
            this.label73.TabIndex = 11;
            this.label73.Text = "所属学校";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_school_student
            // 
            this.combo_school_student.DisplayMember = "Name";
            this.combo_school_student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_school_student.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_school_student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_school_student.FormattingEnabled = true;
            this.combo_school_student.ItemHeight = 24;
            this.combo_school_student.Location = new System.Drawing.Point(135, 190);
            this.combo_school_student.Name = "combo_school_student";
            this.combo_school_student.Size = new System.Drawing.Size(230, 24);
            this.combo_school_student.TabIndex = 12;
            this.combo_school_student.ValueMember = "strID";
            this.combo_school_student.SelectedIndexChanged += new System.EventHandler(this.combo_school_student_SelectedIndexChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("黑体", 12F);
            this.label59.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label59.Location = new System.Drawing.Point(369, 195);
            this.label59.Name = "label59";
            this.label59.TabIndex = 13;
            this.label59.Text = "*";
            // 
            // label63
            // 
            this.label63.AutoSize = false;
            this.label63.Font = new System.Drawing.Font("黑体", 12F);
            this.label63.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label63.Location = new System.Drawing.Point(20, 226);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(110, 26);
            this.label63.TabIndex = 14;
            this.label63.Text = "年级";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Grade_Student
            // 
            this.cb_Grade_Student.DisplayMember = "GradeName";
            this.cb_Grade_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Grade_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Grade_Student.FormattingEnabled = true;
            this.cb_Grade_Student.ItemHeight = 24;
            this.cb_Grade_Student.Location = new System.Drawing.Point(135, 226);
            this.cb_Grade_Student.Name = "cb_Grade_Student";
            this.cb_Grade_Student.Size = new System.Drawing.Size(230, 24);
            this.cb_Grade_Student.TabIndex = 15;
            this.cb_Grade_Student.ValueMember = "OrganID";
            this.cb_Grade_Student.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_Student_SelectedIndexChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("黑体", 12F);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label55.Location = new System.Drawing.Point(369, 231);
            this.label55.Name = "label55";
            this.label55.TabIndex = 16;
            this.label55.Text = "*";
            // 
            // label58
            // 
            this.label58.AutoSize = false;
            this.label58.Font = new System.Drawing.Font("黑体", 12F);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label58.Location = new System.Drawing.Point(20, 262);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(110, 26);
            this.label58.TabIndex = 17;
            this.label58.Text = "班级";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Class_Student
            // 
            this.cb_Class_Student.DisplayMember = "ClassName";
            this.cb_Class_Student.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class_Student.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Class_Student.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Class_Student.FormattingEnabled = true;
            this.cb_Class_Student.ItemHeight = 24;
            this.cb_Class_Student.Location = new System.Drawing.Point(135, 262);
            this.cb_Class_Student.Name = "cb_Class_Student";
            this.cb_Class_Student.Size = new System.Drawing.Size(230, 24);
            this.cb_Class_Student.TabIndex = 18;
            this.cb_Class_Student.ValueMember = "OrganID";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("黑体", 12F);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label50.Location = new System.Drawing.Point(369, 267);
            this.label50.Name = "label50";
            this.label50.TabIndex = 19;
            this.label50.Text = "*";
            // 
            // label54
            // 
            this.label54.AutoSize = false;
            this.label54.Font = new System.Drawing.Font("黑体", 12F);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label54.Location = new System.Drawing.Point(20, 298);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(110, 26);
            this.label54.TabIndex = 20;
            this.label54.Text = "联系电话";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel_stu
            // 
            this.txtTel_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.txtTel_stu.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtTel_stu.Location = new System.Drawing.Point(135, 298);
            this.txtTel_stu.Name = "txtTel_stu";
            this.txtTel_stu.Size = new System.Drawing.Size(230, 26);
            this.txtTel_stu.TabIndex = 21;
            // 
            // label52
            // 
            this.label52.AutoSize = false;
            this.label52.Font = new System.Drawing.Font("黑体", 12F);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label52.Location = new System.Drawing.Point(20, 334);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 26);
            this.label52.TabIndex = 22;
            this.label52.Text = "邮箱";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail_stu
            // 
            this.txtEmail_stu.Font = new System.Drawing.Font("黑体", 12F);
            this.txtEmail_stu.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtEmail_stu.Location = new System.Drawing.Point(135, 334);
            this.txtEmail_stu.Name = "txtEmail_stu";
            this.txtEmail_stu.Size = new System.Drawing.Size(230, 26);
            this.txtEmail_stu.TabIndex = 23;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("黑体", 12F);
            this.label76.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label76.Location = new System.Drawing.Point(369, 339);
            this.label76.Name = "label76";
            this.label76.TabIndex = 24;
            this.label76.Text = "*";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("黑体", 12F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label24.Location = new System.Drawing.Point(20, 12);
            this.label24.Name = "label24";
            this.label24.TabIndex = 25;
            this.label24.Text = "*请正确填写学生信息，带*的为必输项";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("黑体", 12F);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label25.Location = new System.Drawing.Point(20, 0);
            this.label25.Name = "label25";
            this.label25.TabIndex = 26;
            this.label25.Text = "";
            this.label25.Visible = false;
            // 
            // btn_XiuGai
            // 
            this.btn_XiuGai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_XiuGai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_XiuGai.Location = new System.Drawing.Point(135, 390);
            this.btn_XiuGai.Name = "btn_XiuGai";
            this.btn_XiuGai.Size = new System.Drawing.Size(76, 36);
            this.btn_XiuGai.TabIndex = 27;
            this.btn_XiuGai.TabStop = false;
            this.btn_XiuGai.Click += new System.EventHandler(this.btn_XiuGai_Click);
            // 
            // panel_parent
            // 
            this.panel_parent.Controls.Add(this.label84);
            this.panel_parent.Controls.Add(this.txtName_par);
            this.panel_parent.Controls.Add(this.label85);
            this.panel_parent.Controls.Add(this.label82);
            this.panel_parent.Controls.Add(this.panel10);
            this.panel_parent.Controls.Add(this.label83);
            this.panel_parent.Controls.Add(this.txtID_Par_1);
            this.panel_parent.Controls.Add(this.label99);
            this.panel_parent.Controls.Add(this.label90);
            this.panel_parent.Controls.Add(this.txtID_Par_2);
            this.panel_parent.Controls.Add(this.label91);
            this.panel_parent.Controls.Add(this.txtTel_Par);
            this.panel_parent.Controls.Add(this.label93);
            this.panel_parent.Controls.Add(this.txtEmail_Par);
            this.panel_parent.Controls.Add(this.label102);
            this.panel_parent.Controls.Add(this.label97);
            this.panel_parent.Controls.Add(this.combo_organ_parent);
            this.panel_parent.Controls.Add(this.label103);
            this.panel_parent.Controls.Add(this.label104);
            this.panel_parent.Controls.Add(this.label19);
            this.panel_parent.Controls.Add(this.btn_XiuGai_Parent);
            this.panel_parent.Location = new System.Drawing.Point(184, 84);
            this.panel_parent.Name = "panel_parent";
            this.panel_parent.Size = new System.Drawing.Size(735, 447);
            this.panel_parent.TabIndex = 5;
            this.panel_parent.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = false;
            this.label84.Font = new System.Drawing.Font("黑体", 12F);
            this.label84.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label84.Location = new System.Drawing.Point(20, 46);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(110, 26);
            this.label84.TabIndex = 0;
            this.label84.Text = "姓名";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName_par
            // 
            this.txtName_par.Font = new System.Drawing.Font("黑体", 12F);
            this.txtName_par.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtName_par.Location = new System.Drawing.Point(135, 46);
            this.txtName_par.Name = "txtName_par";
            this.txtName_par.Size = new System.Drawing.Size(230, 26);
            this.txtName_par.TabIndex = 1;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("黑体", 12F);
            this.label85.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label85.Location = new System.Drawing.Point(369, 51);
            this.label85.Name = "label85";
            this.label85.TabIndex = 2;
            this.label85.Text = "*";
            // 
            // label82
            // 
            this.label82.AutoSize = false;
            this.label82.Font = new System.Drawing.Font("黑体", 12F);
            this.label82.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label82.Location = new System.Drawing.Point(20, 82);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(110, 26);
            this.label82.TabIndex = 3;
            this.label82.Text = "性别";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rdMan_Par);
            this.panel10.Controls.Add(this.rdWomen_Par);
            this.panel10.Location = new System.Drawing.Point(135, 82);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(160, 26);
            this.panel10.TabIndex = 4;
            // 
            // rdMan_Par
            // 
            this.rdMan_Par.Checked = true;
            this.rdMan_Par.Font = new System.Drawing.Font("黑体", 12F);
            this.rdMan_Par.Location = new System.Drawing.Point(0, 1);
            this.rdMan_Par.Name = "rdMan_Par";
            this.rdMan_Par.Size = new System.Drawing.Size(64, 24);
            this.rdMan_Par.TabIndex = 0;
            this.rdMan_Par.TabStop = true;
            this.rdMan_Par.Text = "男";
            this.rdMan_Par.UseVisualStyleBackColor = true;
            // 
            // rdWomen_Par
            // 
            this.rdWomen_Par.Font = new System.Drawing.Font("黑体", 12F);
            this.rdWomen_Par.Location = new System.Drawing.Point(70, 1);
            this.rdWomen_Par.Name = "rdWomen_Par";
            this.rdWomen_Par.Size = new System.Drawing.Size(64, 24);
            this.rdWomen_Par.TabIndex = 1;
            this.rdWomen_Par.Text = "女";
            this.rdWomen_Par.UseVisualStyleBackColor = true;
            // 
            // label83
            // 
            this.label83.AutoSize = false;
            this.label83.Font = new System.Drawing.Font("黑体", 12F);
            this.label83.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label83.Location = new System.Drawing.Point(20, 118);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(110, 26);
            this.label83.TabIndex = 5;
            this.label83.Text = "孩子1学籍号";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID_Par_1
            // 
            this.txtID_Par_1.Font = new System.Drawing.Font("黑体", 12F);
            this.txtID_Par_1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtID_Par_1.Location = new System.Drawing.Point(135, 118);
            this.txtID_Par_1.Name = "txtID_Par_1";
            this.txtID_Par_1.Size = new System.Drawing.Size(230, 26);
            this.txtID_Par_1.TabIndex = 6;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("黑体", 12F);
            this.label99.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label99.Location = new System.Drawing.Point(369, 123);
            this.label99.Name = "label99";
            this.label99.TabIndex = 7;
            this.label99.Text = "*";
            // 
            // label90
            // 
            this.label90.AutoSize = false;
            this.label90.Font = new System.Drawing.Font("黑体", 12F);
            this.label90.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label90.Location = new System.Drawing.Point(20, 154);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(110, 26);
            this.label90.TabIndex = 8;
            this.label90.Text = "孩子2学籍号";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID_Par_2
            // 
            this.txtID_Par_2.Font = new System.Drawing.Font("黑体", 12F);
            this.txtID_Par_2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtID_Par_2.Location = new System.Drawing.Point(135, 154);
            this.txtID_Par_2.Name = "txtID_Par_2";
            this.txtID_Par_2.Size = new System.Drawing.Size(230, 26);
            this.txtID_Par_2.TabIndex = 9;
            // 
            // label91
            // 
            this.label91.AutoSize = false;
            this.label91.Font = new System.Drawing.Font("黑体", 12F);
            this.label91.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label91.Location = new System.Drawing.Point(20, 190);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(110, 26);
            this.label91.TabIndex = 10;
            this.label91.Text = "联系电话";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel_Par
            // 
            this.txtTel_Par.Font = new System.Drawing.Font("黑体", 12F);
            this.txtTel_Par.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtTel_Par.Location = new System.Drawing.Point(135, 190);
            this.txtTel_Par.Name = "txtTel_Par";
            this.txtTel_Par.Size = new System.Drawing.Size(230, 26);
            this.txtTel_Par.TabIndex = 11;
            // 
            // label93
            // 
            this.label93.AutoSize = false;
            this.label93.Font = new System.Drawing.Font("黑体", 12F);
            this.label93.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label93.Location = new System.Drawing.Point(20, 226);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(110, 26);
            this.label93.TabIndex = 12;
            this.label93.Text = "邮箱";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail_Par
            // 
            this.txtEmail_Par.Font = new System.Drawing.Font("黑体", 12F);
            this.txtEmail_Par.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtEmail_Par.Location = new System.Drawing.Point(135, 226);
            this.txtEmail_Par.Name = "txtEmail_Par";
            this.txtEmail_Par.Size = new System.Drawing.Size(230, 26);
            this.txtEmail_Par.TabIndex = 13;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("黑体", 12F);
            this.label102.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label102.Location = new System.Drawing.Point(369, 231);
            this.label102.Name = "label102";
            this.label102.TabIndex = 14;
            this.label102.Text = "*";
            // 
            // label97
            // 
            this.label97.AutoSize = false;
            this.label97.Font = new System.Drawing.Font("黑体", 12F);
            this.label97.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label97.Location = new System.Drawing.Point(20, 262);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(110, 26);
            this.label97.TabIndex = 15;
            this.label97.Text = "所属地址";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_organ_parent
            // 
            this.combo_organ_parent.DisplayMember = "Name";
            this.combo_organ_parent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_organ_parent.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_organ_parent.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_organ_parent.FormattingEnabled = true;
            this.combo_organ_parent.ItemHeight = 24;
            this.combo_organ_parent.Location = new System.Drawing.Point(135, 262);
            this.combo_organ_parent.Name = "combo_organ_parent";
            this.combo_organ_parent.Size = new System.Drawing.Size(230, 24);
            this.combo_organ_parent.TabIndex = 16;
            this.combo_organ_parent.ValueMember = "strID";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("黑体", 12F);
            this.label103.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label103.Location = new System.Drawing.Point(369, 267);
            this.label103.Name = "label103";
            this.label103.TabIndex = 17;
            this.label103.Text = "*";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("黑体", 12F);
            this.label104.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label104.Location = new System.Drawing.Point(20, 12);
            this.label104.Name = "label104";
            this.label104.TabIndex = 18;
            this.label104.Text = "*请正确填写家长信息，带*的为必输项";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("黑体", 12F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label19.Location = new System.Drawing.Point(20, 0);
            this.label19.Name = "label19";
            this.label19.TabIndex = 19;
            this.label19.Text = "";
            this.label19.Visible = false;
            // 
            // btn_XiuGai_Parent
            // 
            this.btn_XiuGai_Parent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_XiuGai_Parent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_XiuGai_Parent.Location = new System.Drawing.Point(135, 390);
            this.btn_XiuGai_Parent.Name = "btn_XiuGai_Parent";
            this.btn_XiuGai_Parent.Size = new System.Drawing.Size(76, 36);
            this.btn_XiuGai_Parent.TabIndex = 20;
            this.btn_XiuGai_Parent.TabStop = false;
            this.btn_XiuGai_Parent.Click += new System.EventHandler(this.btn_XiuGai_Click);
            // 
            // panel_teacher
            // 
            this.panel_teacher.Controls.Add(this.label86);
            this.panel_teacher.Controls.Add(this.txtName_Tea);
            this.panel_teacher.Controls.Add(this.label106);
            this.panel_teacher.Controls.Add(this.label87);
            this.panel_teacher.Controls.Add(this.panel11);
            this.panel_teacher.Controls.Add(this.label95);
            this.panel_teacher.Controls.Add(this.txtID_Tea);
            this.panel_teacher.Controls.Add(this.label96);
            this.panel_teacher.Controls.Add(this.txtTel_Tea);
            this.panel_teacher.Controls.Add(this.label98);
            this.panel_teacher.Controls.Add(this.txtEmail_Tea);
            this.panel_teacher.Controls.Add(this.label109);
            this.panel_teacher.Controls.Add(this.label100);
            this.panel_teacher.Controls.Add(this.combo_jieduan_teacher);
            this.panel_teacher.Controls.Add(this.label110);
            this.panel_teacher.Controls.Add(this.label101);
            this.panel_teacher.Controls.Add(this.combo_school_teacher);
            this.panel_teacher.Controls.Add(this.label112);
            this.panel_teacher.Controls.Add(this.label114);
            this.panel_teacher.Controls.Add(this.label115);
            this.panel_teacher.Controls.Add(this.label116);
            this.panel_teacher.Controls.Add(this.label117);
            this.panel_teacher.Controls.Add(this.panel_Attribute);
            this.panel_teacher.Controls.Add(this.pnl_AddTea);
            this.panel_teacher.Controls.Add(this.btn_XiuGai_Teacher);
            this.panel_teacher.Location = new System.Drawing.Point(184, 84);
            this.panel_teacher.Name = "panel_teacher";
            this.panel_teacher.Size = new System.Drawing.Size(735, 447);
            this.panel_teacher.TabIndex = 6;
            this.panel_teacher.Visible = false;
            // 
            // label86
            // 
            this.label86.AutoSize = false;
            this.label86.Font = new System.Drawing.Font("黑体", 12F);
            this.label86.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label86.Location = new System.Drawing.Point(20, 46);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(110, 26);
            this.label86.TabIndex = 0;
            this.label86.Text = "姓名";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName_Tea
            // 
            this.txtName_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.txtName_Tea.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtName_Tea.Location = new System.Drawing.Point(135, 46);
            this.txtName_Tea.Name = "txtName_Tea";
            this.txtName_Tea.Size = new System.Drawing.Size(230, 26);
            this.txtName_Tea.TabIndex = 1;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("黑体", 12F);
            this.label106.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label106.Location = new System.Drawing.Point(369, 51);
            this.label106.Name = "label106";
            this.label106.TabIndex = 2;
            this.label106.Text = "*";
            // 
            // label87
            // 
            this.label87.AutoSize = false;
            this.label87.Font = new System.Drawing.Font("黑体", 12F);
            this.label87.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label87.Location = new System.Drawing.Point(20, 82);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(110, 26);
            this.label87.TabIndex = 3;
            this.label87.Text = "性别";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rdMan_Tea);
            this.panel11.Controls.Add(this.rdWomen_Tea);
            this.panel11.Location = new System.Drawing.Point(135, 82);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(160, 26);
            this.panel11.TabIndex = 4;
            // 
            // rdMan_Tea
            // 
            this.rdMan_Tea.Checked = true;
            this.rdMan_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.rdMan_Tea.Location = new System.Drawing.Point(0, 1);
            this.rdMan_Tea.Name = "rdMan_Tea";
            this.rdMan_Tea.Size = new System.Drawing.Size(64, 24);
            this.rdMan_Tea.TabIndex = 0;
            this.rdMan_Tea.TabStop = true;
            this.rdMan_Tea.Text = "男";
            this.rdMan_Tea.UseVisualStyleBackColor = true;
            // 
            // rdWomen_Tea
            // 
            this.rdWomen_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.rdWomen_Tea.Location = new System.Drawing.Point(70, 1);
            this.rdWomen_Tea.Name = "rdWomen_Tea";
            this.rdWomen_Tea.Size = new System.Drawing.Size(64, 24);
            this.rdWomen_Tea.TabIndex = 1;
            this.rdWomen_Tea.Text = "女";
            this.rdWomen_Tea.UseVisualStyleBackColor = true;
            // 
            // label95
            // 
            this.label95.AutoSize = false;
            this.label95.Font = new System.Drawing.Font("黑体", 12F);
            this.label95.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label95.Location = new System.Drawing.Point(20, 118);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(110, 26);
            this.label95.TabIndex = 5;
            this.label95.Text = "身份证号";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID_Tea
            // 
            this.txtID_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.txtID_Tea.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtID_Tea.Location = new System.Drawing.Point(135, 118);
            this.txtID_Tea.Name = "txtID_Tea";
            this.txtID_Tea.Size = new System.Drawing.Size(230, 26);
            this.txtID_Tea.TabIndex = 6;
            // 
            // label96
            // 
            this.label96.AutoSize = false;
            this.label96.Font = new System.Drawing.Font("黑体", 12F);
            this.label96.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label96.Location = new System.Drawing.Point(20, 154);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(110, 26);
            this.label96.TabIndex = 7;
            this.label96.Text = "联系电话";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTel_Tea
            // 
            this.txtTel_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.txtTel_Tea.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtTel_Tea.Location = new System.Drawing.Point(135, 154);
            this.txtTel_Tea.Name = "txtTel_Tea";
            this.txtTel_Tea.Size = new System.Drawing.Size(230, 26);
            this.txtTel_Tea.TabIndex = 8;
            // 
            // label98
            // 
            this.label98.AutoSize = false;
            this.label98.Font = new System.Drawing.Font("黑体", 12F);
            this.label98.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label98.Location = new System.Drawing.Point(20, 190);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(110, 26);
            this.label98.TabIndex = 9;
            this.label98.Text = "邮箱";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail_Tea
            // 
            this.txtEmail_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.txtEmail_Tea.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txtEmail_Tea.Location = new System.Drawing.Point(135, 190);
            this.txtEmail_Tea.Name = "txtEmail_Tea";
            this.txtEmail_Tea.Size = new System.Drawing.Size(230, 26);
            this.txtEmail_Tea.TabIndex = 10;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("黑体", 12F);
            this.label109.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label109.Location = new System.Drawing.Point(369, 195);
            this.label109.Name = "label109";
            this.label109.TabIndex = 11;
            this.label109.Text = "*";
            // 
            // label100
            // 
            this.label100.AutoSize = false;
            this.label100.Font = new System.Drawing.Font("黑体", 12F);
            this.label100.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label100.Location = new System.Drawing.Point(20, 226);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(110, 26);
            this.label100.TabIndex = 12;
            this.label100.Text = "教学阶段";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_jieduan_teacher
            // 
            this.combo_jieduan_teacher.DisplayMember = "Name";
            this.combo_jieduan_teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_jieduan_teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_jieduan_teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_jieduan_teacher.FormattingEnabled = true;
            this.combo_jieduan_teacher.ItemHeight = 24;
            this.combo_jieduan_teacher.Location = new System.Drawing.Point(135, 226);
            this.combo_jieduan_teacher.Name = "combo_jieduan_teacher";
            this.combo_jieduan_teacher.Size = new System.Drawing.Size(230, 24);
            this.combo_jieduan_teacher.TabIndex = 13;
            this.combo_jieduan_teacher.ValueMember = "nID";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("黑体", 12F);
            this.label110.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label110.Location = new System.Drawing.Point(369, 231);
            this.label110.Name = "label110";
            this.label110.TabIndex = 14;
            this.label110.Text = "*";
            // 
            // label101
            // 
            this.label101.AutoSize = false;
            this.label101.Font = new System.Drawing.Font("黑体", 12F);
            this.label101.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label101.Location = new System.Drawing.Point(20, 262);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(110, 26);
            this.label101.TabIndex = 15;
            this.label101.Text = "所属学校";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // combo_school_teacher
            // 
            this.combo_school_teacher.DisplayMember = "Name";
            this.combo_school_teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_school_teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.combo_school_teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.combo_school_teacher.FormattingEnabled = true;
            this.combo_school_teacher.ItemHeight = 24;
            this.combo_school_teacher.Location = new System.Drawing.Point(135, 262);
            this.combo_school_teacher.Name = "combo_school_teacher";
            this.combo_school_teacher.Size = new System.Drawing.Size(230, 24);
            this.combo_school_teacher.TabIndex = 16;
            this.combo_school_teacher.ValueMember = "strID";
            this.combo_school_teacher.SelectedIndexChanged += new System.EventHandler(this.combo_school_teacher_SelectedIndexChanged);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("黑体", 12F);
            this.label112.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label112.Location = new System.Drawing.Point(369, 267);
            this.label112.Name = "label112";
            this.label112.TabIndex = 17;
            this.label112.Text = "*";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("黑体", 12F);
            this.label114.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label114.Location = new System.Drawing.Point(20, 12);
            this.label114.Name = "label114";
            this.label114.TabIndex = 18;
            this.label114.Text = "*请正确填写教师信息，带*的为必输项";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("黑体", 12F);
            this.label115.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label115.Location = new System.Drawing.Point(20, 0);
            this.label115.Name = "label115";
            this.label115.TabIndex = 19;
            this.label115.Text = "";
            this.label115.Visible = false;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("黑体", 12F);
            this.label116.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label116.Location = new System.Drawing.Point(20, 0);
            this.label116.Name = "label116";
            this.label116.TabIndex = 20;
            this.label116.Text = "";
            this.label116.Visible = false;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("黑体", 12F);
            this.label117.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label117.Location = new System.Drawing.Point(20, 0);
            this.label117.Name = "label117";
            this.label117.TabIndex = 21;
            this.label117.Text = "";
            this.label117.Visible = false;
            // 
            // panel_Attribute
            // 
            this.panel_Attribute.Controls.Add(this.label49);
            this.panel_Attribute.Controls.Add(this.textBox8);
            this.panel_Attribute.Controls.Add(this.label81);
            this.panel_Attribute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_Attribute.Location = new System.Drawing.Point(0, 298);
            this.panel_Attribute.Name = "panel_Attribute";
            this.panel_Attribute.Size = new System.Drawing.Size(380, 34);
            this.panel_Attribute.TabIndex = 22;
            // 
            // label49
            // 
            this.label49.AutoSize = false;
            this.label49.Font = new System.Drawing.Font("黑体", 12F);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label49.Location = new System.Drawing.Point(20, 4);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(110, 26);
            this.label49.TabIndex = 0;
            this.label49.Text = "教课信息";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.Color.White;
            this.textBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox8.Font = new System.Drawing.Font("黑体", 12F);
            this.textBox8.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.textBox8.Location = new System.Drawing.Point(135, 4);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(230, 26);
            this.textBox8.TabIndex = 1;
            this.textBox8.Text = "当前有0个教课信息";
            this.textBox8.Click += new System.EventHandler(this.textBox8_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("黑体", 12F);
            this.label81.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label81.Location = new System.Drawing.Point(369, 9);
            this.label81.Name = "label81";
            this.label81.TabIndex = 2;
            this.label81.Text = "*";
            // 
            // pnl_AddTea
            // 
            this.pnl_AddTea.Controls.Add(this.label30);
            this.pnl_AddTea.Controls.Add(this.label26);
            this.pnl_AddTea.Controls.Add(this.cb_Grade_Teacher);
            this.pnl_AddTea.Controls.Add(this.label27);
            this.pnl_AddTea.Controls.Add(this.cb_Class_Teacher);
            this.pnl_AddTea.Controls.Add(this.label28);
            this.pnl_AddTea.Controls.Add(this.cb_Course);
            this.pnl_AddTea.Controls.Add(this.label29);
            this.pnl_AddTea.Controls.Add(this.rbYes);
            this.pnl_AddTea.Controls.Add(this.rbNo);
            this.pnl_AddTea.Controls.Add(this.dtp_Grade_Tea);
            this.pnl_AddTea.Controls.Add(this.dtp_Class_Tea);
            this.pnl_AddTea.Controls.Add(this.btn_AddTeacherInfo_Teacher);
            this.pnl_AddTea.Controls.Add(this.label129);
            this.pnl_AddTea.Controls.Add(this.dgv_attribute);
            this.pnl_AddTea.BackColor = System.Drawing.Color.FromArgb(245, 248, 255);
            this.pnl_AddTea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_AddTea.Location = new System.Drawing.Point(385, 10);
            this.pnl_AddTea.Name = "pnl_AddTea";
            this.pnl_AddTea.Size = new System.Drawing.Size(340, 427);
            this.pnl_AddTea.TabIndex = 23;
            this.pnl_AddTea.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("黑体", 12F);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label30.Location = new System.Drawing.Point(10, 8);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "添加教课信息";
            // 
            // label26
            // 
            this.label26.AutoSize = false;
            this.label26.Font = new System.Drawing.Font("黑体", 12F);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label26.Location = new System.Drawing.Point(5, 34);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 26);
            this.label26.TabIndex = 1;
            this.label26.Text = "年级";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Grade_Teacher
            // 
            this.cb_Grade_Teacher.DisplayMember = "GradeName";
            this.cb_Grade_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Grade_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Grade_Teacher.FormattingEnabled = true;
            this.cb_Grade_Teacher.ItemHeight = 24;
            this.cb_Grade_Teacher.Location = new System.Drawing.Point(70, 34);
            this.cb_Grade_Teacher.Name = "cb_Grade_Teacher";
            this.cb_Grade_Teacher.Size = new System.Drawing.Size(150, 24);
            this.cb_Grade_Teacher.TabIndex = 2;
            this.cb_Grade_Teacher.ValueMember = "OrganID";
            this.cb_Grade_Teacher.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_Teacher_SelectedIndexChanged_1);
            // 
            // label27
            // 
            this.label27.AutoSize = false;
            this.label27.Font = new System.Drawing.Font("黑体", 12F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label27.Location = new System.Drawing.Point(5, 70);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 26);
            this.label27.TabIndex = 3;
            this.label27.Text = "班级";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Class_Teacher
            // 
            this.cb_Class_Teacher.DisplayMember = "ClassName";
            this.cb_Class_Teacher.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class_Teacher.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Class_Teacher.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Class_Teacher.FormattingEnabled = true;
            this.cb_Class_Teacher.ItemHeight = 24;
            this.cb_Class_Teacher.Location = new System.Drawing.Point(70, 70);
            this.cb_Class_Teacher.Name = "cb_Class_Teacher";
            this.cb_Class_Teacher.Size = new System.Drawing.Size(150, 24);
            this.cb_Class_Teacher.TabIndex = 4;
            this.cb_Class_Teacher.ValueMember = "OrganID";
            // 
            // label28
            // 
            this.label28.AutoSize = false;
            this.label28.Font = new System.Drawing.Font("黑体", 12F);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label28.Location = new System.Drawing.Point(5, 106);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(60, 26);
            this.label28.TabIndex = 5;
            this.label28.Text = "课程";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Course
            // 
            this.cb_Course.DisplayMember = "Name";
            this.cb_Course.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Course.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Course.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Course.FormattingEnabled = true;
            this.cb_Course.ItemHeight = 24;
            this.cb_Course.Location = new System.Drawing.Point(70, 106);
            this.cb_Course.Name = "cb_Course";
            this.cb_Course.Size = new System.Drawing.Size(150, 24);
            this.cb_Course.TabIndex = 6;
            this.cb_Course.ValueMember = "strID";
            // 
            // label29
            // 
            this.label29.AutoSize = false;
            this.label29.Font = new System.Drawing.Font("黑体", 12F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label29.Location = new System.Drawing.Point(5, 142);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 26);
            this.label29.TabIndex = 7;
            this.label29.Text = "班主任";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbYes
            // 
            this.rbYes.Font = new System.Drawing.Font("黑体", 12F);
            this.rbYes.Location = new System.Drawing.Point(70, 143);
            this.rbYes.Name = "rbYes";
            this.rbYes.Size = new System.Drawing.Size(64, 24);
            this.rbYes.TabIndex = 8;
            this.rbYes.Text = "是";
            this.rbYes.UseVisualStyleBackColor = true;
            // 
            // rbNo
            // 
            this.rbNo.Checked = true;
            this.rbNo.Font = new System.Drawing.Font("黑体", 12F);
            this.rbNo.Location = new System.Drawing.Point(140, 143);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(64, 24);
            this.rbNo.TabIndex = 9;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "否";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // dtp_Grade_Tea
            // 
            this.dtp_Grade_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.dtp_Grade_Tea.Location = new System.Drawing.Point(230, 34);
            this.dtp_Grade_Tea.Name = "dtp_Grade_Tea";
            this.dtp_Grade_Tea.Size = new System.Drawing.Size(60, 26);
            this.dtp_Grade_Tea.TabIndex = 10;
            this.dtp_Grade_Tea.Visible = false;
            // 
            // dtp_Class_Tea
            // 
            this.dtp_Class_Tea.Font = new System.Drawing.Font("黑体", 12F);
            this.dtp_Class_Tea.Location = new System.Drawing.Point(230, 70);
            this.dtp_Class_Tea.Name = "dtp_Class_Tea";
            this.dtp_Class_Tea.Size = new System.Drawing.Size(60, 26);
            this.dtp_Class_Tea.TabIndex = 11;
            this.dtp_Class_Tea.Visible = false;
            // 
            // btn_AddTeacherInfo_Teacher
            // 
            this.btn_AddTeacherInfo_Teacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddTeacherInfo_Teacher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AddTeacherInfo_Teacher.Location = new System.Drawing.Point(235, 136);
            this.btn_AddTeacherInfo_Teacher.Name = "btn_AddTeacherInfo_Teacher";
            this.btn_AddTeacherInfo_Teacher.Size = new System.Drawing.Size(76, 32);
            this.btn_AddTeacherInfo_Teacher.TabIndex = 12;
            this.btn_AddTeacherInfo_Teacher.TabStop = false;
            this.btn_AddTeacherInfo_Teacher.Click += new System.EventHandler(this.btn_AddTeacherInfo_Teacher_Click);
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("黑体", 12F);
            this.label129.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label129.Location = new System.Drawing.Point(10, 180);
            this.label129.Name = "label129";
            this.label129.TabIndex = 13;
            this.label129.Text = "已添加的教课信息";
            // 
            // dgv_attribute
            // 
            this.dgv_attribute.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.teaGrade,
            this.Class,
            this.teaCourse,
            this.IFHeadmaster,
            this.dataGridViewImageColumn24});
            this.dgv_attribute.AllowUserToAddRows = false;
            this.dgv_attribute.AllowUserToDeleteRows = false;
            this.dgv_attribute.AllowUserToResizeRows = false;
            this.dgv_attribute.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_attribute.BackgroundColor = System.Drawing.Color.White;
            this.dgv_attribute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgv_attribute.ColumnHeadersHeight = 30;
            this.dgv_attribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_attribute.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_attribute.Location = new System.Drawing.Point(10, 204);
            this.dgv_attribute.Name = "dgv_attribute";
            this.dgv_attribute.ReadOnly = true;
            this.dgv_attribute.RowHeadersVisible = false;
            this.dgv_attribute.RowTemplate.Height = 28;
            this.dgv_attribute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_attribute.Size = new System.Drawing.Size(320, 213);
            this.dgv_attribute.TabIndex = 14;
            this.dgv_attribute.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_attribute_CellClick);
            // 
            // teaGrade
            // 
            this.teaGrade.DataPropertyName = "Grade";
            this.teaGrade.HeaderText = "年级";
            this.teaGrade.Name = "teaGrade";
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "班级";
            this.Class.Name = "Class";
            // 
            // teaCourse
            // 
            this.teaCourse.DataPropertyName = "Course";
            this.teaCourse.HeaderText = "课程";
            this.teaCourse.Name = "teaCourse";
            // 
            // IFHeadmaster
            // 
            this.IFHeadmaster.DataPropertyName = "IFHeadmaster";
            this.IFHeadmaster.HeaderText = "班主任";
            this.IFHeadmaster.Name = "IFHeadmaster";
            // 
            // dataGridViewImageColumn24
            // 
            this.dataGridViewImageColumn24.HeaderText = "删除";
            this.dataGridViewImageColumn24.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn24.Name = "dataGridViewImageColumn24";
            // 
            // btn_XiuGai_Teacher
            // 
            this.btn_XiuGai_Teacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_XiuGai_Teacher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_XiuGai_Teacher.Location = new System.Drawing.Point(135, 390);
            this.btn_XiuGai_Teacher.Name = "btn_XiuGai_Teacher";
            this.btn_XiuGai_Teacher.Size = new System.Drawing.Size(76, 36);
            this.btn_XiuGai_Teacher.TabIndex = 24;
            this.btn_XiuGai_Teacher.TabStop = false;
            this.btn_XiuGai_Teacher.Click += new System.EventHandler(this.btn_XiuGai_Click);
            // 
            // panel_putong
            // 
            this.panel_putong.Controls.Add(this.label12);
            this.panel_putong.Controls.Add(this.text_name);
            this.panel_putong.Controls.Add(this.label17);
            this.panel_putong.Controls.Add(this.label13);
            this.panel_putong.Controls.Add(this.panel12);
            this.panel_putong.Controls.Add(this.label14);
            this.panel_putong.Controls.Add(this.text_idnumber);
            this.panel_putong.Controls.Add(this.label15);
            this.panel_putong.Controls.Add(this.text_tel);
            this.panel_putong.Controls.Add(this.label16);
            this.panel_putong.Controls.Add(this.text_email);
            this.panel_putong.Controls.Add(this.label18);
            this.panel_putong.Controls.Add(this.label20);
            this.panel_putong.Controls.Add(this.label21);
            this.panel_putong.Controls.Add(this.label22);
            this.panel_putong.Controls.Add(this.label23);
            this.panel_putong.Location = new System.Drawing.Point(184, 84);
            this.panel_putong.Name = "panel_putong";
            this.panel_putong.Size = new System.Drawing.Size(735, 447);
            this.panel_putong.TabIndex = 7;
            this.panel_putong.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = false;
            this.label12.Font = new System.Drawing.Font("黑体", 12F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label12.Location = new System.Drawing.Point(20, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 26);
            this.label12.TabIndex = 0;
            this.label12.Text = "姓名";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_name
            // 
            this.text_name.Font = new System.Drawing.Font("黑体", 12F);
            this.text_name.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.text_name.Location = new System.Drawing.Point(135, 46);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(230, 26);
            this.text_name.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("黑体", 12F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label17.Location = new System.Drawing.Point(369, 51);
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "*";
            // 
            // label13
            // 
            this.label13.AutoSize = false;
            this.label13.Font = new System.Drawing.Font("黑体", 12F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label13.Location = new System.Drawing.Point(20, 82);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 26);
            this.label13.TabIndex = 3;
            this.label13.Text = "性别";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.rdMan);
            this.panel12.Controls.Add(this.rdWomen);
            this.panel12.Location = new System.Drawing.Point(135, 82);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(160, 26);
            this.panel12.TabIndex = 4;
            // 
            // rdMan
            // 
            this.rdMan.Checked = true;
            this.rdMan.Font = new System.Drawing.Font("黑体", 12F);
            this.rdMan.Location = new System.Drawing.Point(0, 1);
            this.rdMan.Name = "rdMan";
            this.rdMan.Size = new System.Drawing.Size(64, 24);
            this.rdMan.TabIndex = 0;
            this.rdMan.TabStop = true;
            this.rdMan.Text = "男";
            this.rdMan.UseVisualStyleBackColor = true;
            // 
            // rdWomen
            // 
            this.rdWomen.Font = new System.Drawing.Font("黑体", 12F);
            this.rdWomen.Location = new System.Drawing.Point(70, 1);
            this.rdWomen.Name = "rdWomen";
            this.rdWomen.Size = new System.Drawing.Size(64, 24);
            this.rdWomen.TabIndex = 1;
            this.rdWomen.Text = "女";
            this.rdWomen.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = false;
            this.label14.Font = new System.Drawing.Font("黑体", 12F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label14.Location = new System.Drawing.Point(20, 118);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 26);
            this.label14.TabIndex = 5;
            this.label14.Text = "身份证号";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_idnumber
            // 
            this.text_idnumber.Font = new System.Drawing.Font("黑体", 12F);
            this.text_idnumber.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.text_idnumber.Location = new System.Drawing.Point(135, 118);
            this.text_idnumber.Name = "text_idnumber";
            this.text_idnumber.Size = new System.Drawing.Size(230, 26);
            this.text_idnumber.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.AutoSize = false;
            this.label15.Font = new System.Drawing.Font("黑体", 12F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label15.Location = new System.Drawing.Point(20, 154);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 26);
            this.label15.TabIndex = 7;
            this.label15.Text = "联系电话";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_tel
            // 
            this.text_tel.Font = new System.Drawing.Font("黑体", 12F);
            this.text_tel.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.text_tel.Location = new System.Drawing.Point(135, 154);
            this.text_tel.Name = "text_tel";
            this.text_tel.Size = new System.Drawing.Size(230, 26);
            this.text_tel.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = false;
            this.label16.Font = new System.Drawing.Font("黑体", 12F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label16.Location = new System.Drawing.Point(20, 190);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 26);
            this.label16.TabIndex = 9;
            this.label16.Text = "邮箱";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_email
            // 
            this.text_email.Font = new System.Drawing.Font("黑体", 12F);
            this.text_email.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.text_email.Location = new System.Drawing.Point(135, 190);
            this.text_email.Name = "text_email";
            this.text_email.Size = new System.Drawing.Size(230, 26);
            this.text_email.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("黑体", 12F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label18.Location = new System.Drawing.Point(369, 195);
            this.label18.Name = "label18";
            this.label18.TabIndex = 11;
            this.label18.Text = "*";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("黑体", 12F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label20.Location = new System.Drawing.Point(20, 12);
            this.label20.Name = "label20";
            this.label20.TabIndex = 12;
            this.label20.Text = "*请正确填写个人信息，带*的为必输项";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("黑体", 12F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label21.Location = new System.Drawing.Point(20, 0);
            this.label21.Name = "label21";
            this.label21.TabIndex = 13;
            this.label21.Text = "";
            this.label21.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("黑体", 12F);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label22.Location = new System.Drawing.Point(20, 0);
            this.label22.Name = "label22";
            this.label22.TabIndex = 14;
            this.label22.Text = "";
            this.label22.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("黑体", 12F);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label23.Location = new System.Drawing.Point(20, 0);
            this.label23.Name = "label23";
            this.label23.TabIndex = 15;
            this.label23.Text = "";
            this.label23.Visible = false;
            // 
            // pnl_County
            // 
            this.pnl_County.Controls.Add(this.label69);
            this.pnl_County.Controls.Add(this.txt_Name_County);
            this.pnl_County.Controls.Add(this.label74);
            this.pnl_County.Controls.Add(this.label70);
            this.pnl_County.Controls.Add(this.panel14);
            this.pnl_County.Controls.Add(this.label71);
            this.pnl_County.Controls.Add(this.txt_Email_County);
            this.pnl_County.Controls.Add(this.label75);
            this.pnl_County.Controls.Add(this.label72);
            this.pnl_County.Controls.Add(this.cb_County_County);
            this.pnl_County.Controls.Add(this.label89);
            this.pnl_County.Controls.Add(this.label92);
            this.pnl_County.Controls.Add(this.label94);
            this.pnl_County.Controls.Add(this.label105);
            this.pnl_County.Controls.Add(this.label107);
            this.pnl_County.Controls.Add(this.textBox11);
            this.pnl_County.Controls.Add(this.textBox12);
            this.pnl_County.Location = new System.Drawing.Point(184, 84);
            this.pnl_County.Name = "pnl_County";
            this.pnl_County.Size = new System.Drawing.Size(735, 447);
            this.pnl_County.TabIndex = 8;
            this.pnl_County.Visible = false;
            // 
            // label69
            // 
            this.label69.AutoSize = false;
            this.label69.Font = new System.Drawing.Font("黑体", 12F);
            this.label69.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label69.Location = new System.Drawing.Point(20, 46);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(110, 26);
            this.label69.TabIndex = 0;
            this.label69.Text = "姓名";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_County
            // 
            this.txt_Name_County.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_County.Location = new System.Drawing.Point(135, 46);
            this.txt_Name_County.Name = "txt_Name_County";
            this.txt_Name_County.Size = new System.Drawing.Size(230, 26);
            this.txt_Name_County.TabIndex = 1;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("黑体", 12F);
            this.label74.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label74.Location = new System.Drawing.Point(369, 51);
            this.label74.Name = "label74";
            this.label74.TabIndex = 2;
            this.label74.Text = "*";
            // 
            // label70
            // 
            this.label70.AutoSize = false;
            this.label70.Font = new System.Drawing.Font("黑体", 12F);
            this.label70.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label70.Location = new System.Drawing.Point(20, 82);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(110, 26);
            this.label70.TabIndex = 3;
            this.label70.Text = "性别";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.rb_Man_County);
            this.panel14.Controls.Add(this.rb_Women_County);
            this.panel14.Location = new System.Drawing.Point(135, 82);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(160, 26);
            this.panel14.TabIndex = 4;
            // 
            // rb_Man_County
            // 
            this.rb_Man_County.Checked = true;
            this.rb_Man_County.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_County.Location = new System.Drawing.Point(0, 1);
            this.rb_Man_County.Name = "rb_Man_County";
            this.rb_Man_County.Size = new System.Drawing.Size(64, 24);
            this.rb_Man_County.TabIndex = 0;
            this.rb_Man_County.TabStop = true;
            this.rb_Man_County.Text = "男";
            this.rb_Man_County.UseVisualStyleBackColor = true;
            // 
            // rb_Women_County
            // 
            this.rb_Women_County.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Women_County.Location = new System.Drawing.Point(70, 1);
            this.rb_Women_County.Name = "rb_Women_County";
            this.rb_Women_County.Size = new System.Drawing.Size(64, 24);
            this.rb_Women_County.TabIndex = 1;
            this.rb_Women_County.Text = "女";
            this.rb_Women_County.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            this.label71.AutoSize = false;
            this.label71.Font = new System.Drawing.Font("黑体", 12F);
            this.label71.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label71.Location = new System.Drawing.Point(20, 118);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(110, 26);
            this.label71.TabIndex = 5;
            this.label71.Text = "邮箱";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_County
            // 
            this.txt_Email_County.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_County.Location = new System.Drawing.Point(135, 118);
            this.txt_Email_County.Name = "txt_Email_County";
            this.txt_Email_County.Size = new System.Drawing.Size(230, 26);
            this.txt_Email_County.TabIndex = 6;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("黑体", 12F);
            this.label75.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label75.Location = new System.Drawing.Point(369, 123);
            this.label75.Name = "label75";
            this.label75.TabIndex = 7;
            this.label75.Text = "*";
            // 
            // label72
            // 
            this.label72.AutoSize = false;
            this.label72.Font = new System.Drawing.Font("黑体", 12F);
            this.label72.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label72.Location = new System.Drawing.Point(20, 154);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(110, 26);
            this.label72.TabIndex = 8;
            this.label72.Text = "所属区县";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_County_County
            // 
            this.cb_County_County.DisplayMember = "Name";
            this.cb_County_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_County.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County_County.FormattingEnabled = true;
            this.cb_County_County.ItemHeight = 24;
            this.cb_County_County.Location = new System.Drawing.Point(135, 154);
            this.cb_County_County.Name = "cb_County_County";
            this.cb_County_County.Size = new System.Drawing.Size(230, 24);
            this.cb_County_County.TabIndex = 9;
            this.cb_County_County.ValueMember = "strID";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("黑体", 12F);
            this.label89.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label89.Location = new System.Drawing.Point(369, 159);
            this.label89.Name = "label89";
            this.label89.TabIndex = 10;
            this.label89.Text = "*";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("黑体", 12F);
            this.label92.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label92.Location = new System.Drawing.Point(20, 12);
            this.label92.Name = "label92";
            this.label92.TabIndex = 11;
            this.label92.Text = "*请正确填写个人信息，带*的为必输项";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("黑体", 12F);
            this.label94.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label94.Location = new System.Drawing.Point(20, 0);
            this.label94.Name = "label94";
            this.label94.TabIndex = 12;
            this.label94.Text = "";
            this.label94.Visible = false;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("黑体", 12F);
            this.label105.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label105.Location = new System.Drawing.Point(20, 0);
            this.label105.Name = "label105";
            this.label105.TabIndex = 13;
            this.label105.Text = "";
            this.label105.Visible = false;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("黑体", 12F);
            this.label107.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label107.Location = new System.Drawing.Point(20, 0);
            this.label107.Name = "label107";
            this.label107.TabIndex = 14;
            this.label107.Text = "";
            this.label107.Visible = false;
            // 
            // textBox11
            // 
            this.textBox11.Font = new System.Drawing.Font("黑体", 12F);
            this.textBox11.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.textBox11.Location = new System.Drawing.Point(395, 46);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(120, 26);
            this.textBox11.TabIndex = 15;
            this.textBox11.Visible = false;
            // 
            // textBox12
            // 
            this.textBox12.Font = new System.Drawing.Font("黑体", 12F);
            this.textBox12.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.textBox12.Location = new System.Drawing.Point(395, 82);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(120, 26);
            this.textBox12.TabIndex = 16;
            this.textBox12.Visible = false;
            // 
            // pnl_School
            // 
            this.pnl_School.Controls.Add(this.label42);
            this.pnl_School.Controls.Add(this.txt_Name_School);
            this.pnl_School.Controls.Add(this.label62);
            this.pnl_School.Controls.Add(this.label43);
            this.pnl_School.Controls.Add(this.panel13);
            this.pnl_School.Controls.Add(this.label56);
            this.pnl_School.Controls.Add(this.txt_Email_School);
            this.pnl_School.Controls.Add(this.label64);
            this.pnl_School.Controls.Add(this.label57);
            this.pnl_School.Controls.Add(this.cb_Phase_School);
            this.pnl_School.Controls.Add(this.label65);
            this.pnl_School.Controls.Add(this.label60);
            this.pnl_School.Controls.Add(this.cb_County_School);
            this.pnl_School.Controls.Add(this.label66);
            this.pnl_School.Controls.Add(this.label61);
            this.pnl_School.Controls.Add(this.cb_School_School);
            this.pnl_School.Controls.Add(this.label67);
            this.pnl_School.Controls.Add(this.label113);
            this.pnl_School.Controls.Add(this.label118);
            this.pnl_School.Controls.Add(this.btn_XiuGai_School);
            this.pnl_School.Location = new System.Drawing.Point(184, 84);
            this.pnl_School.Name = "pnl_School";
            this.pnl_School.Size = new System.Drawing.Size(735, 447);
            this.pnl_School.TabIndex = 9;
            this.pnl_School.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = false;
            this.label42.Font = new System.Drawing.Font("黑体", 12F);
            this.label42.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label42.Location = new System.Drawing.Point(20, 46);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(110, 26);
            this.label42.TabIndex = 0;
            this.label42.Text = "姓名";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name_School
            // 
            this.txt_Name_School.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name_School.Location = new System.Drawing.Point(135, 46);
            this.txt_Name_School.Name = "txt_Name_School";
            this.txt_Name_School.Size = new System.Drawing.Size(230, 26);
            this.txt_Name_School.TabIndex = 1;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("黑体", 12F);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label62.Location = new System.Drawing.Point(369, 51);
            this.label62.Name = "label62";
            this.label62.TabIndex = 2;
            this.label62.Text = "*";
            // 
            // label43
            // 
            this.label43.AutoSize = false;
            this.label43.Font = new System.Drawing.Font("黑体", 12F);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label43.Location = new System.Drawing.Point(20, 82);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(110, 26);
            this.label43.TabIndex = 3;
            this.label43.Text = "性别";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.rb_Man_School);
            this.panel13.Controls.Add(this.rb_Women_School);
            this.panel13.Location = new System.Drawing.Point(135, 82);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(160, 26);
            this.panel13.TabIndex = 4;
            // 
            // rb_Man_School
            // 
            this.rb_Man_School.Checked = true;
            this.rb_Man_School.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Man_School.Location = new System.Drawing.Point(0, 1);
            this.rb_Man_School.Name = "rb_Man_School";
            this.rb_Man_School.Size = new System.Drawing.Size(64, 24);
            this.rb_Man_School.TabIndex = 0;
            this.rb_Man_School.TabStop = true;
            this.rb_Man_School.Text = "男";
            this.rb_Man_School.UseVisualStyleBackColor = true;
            // 
            // rb_Women_School
            // 
            this.rb_Women_School.Font = new System.Drawing.Font("黑体", 12F);
            this.rb_Women_School.Location = new System.Drawing.Point(70, 1);
            this.rb_Women_School.Name = "rb_Women_School";
            this.rb_Women_School.Size = new System.Drawing.Size(64, 24);
            this.rb_Women_School.TabIndex = 1;
            this.rb_Women_School.Text = "女";
            this.rb_Women_School.UseVisualStyleBackColor = true;
            // 
            // label56
            // 
            this.label56.AutoSize = false;
            this.label56.Font = new System.Drawing.Font("黑体", 12F);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label56.Location = new System.Drawing.Point(20, 118);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(110, 26);
            this.label56.TabIndex = 5;
            this.label56.Text = "邮箱";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_School
            // 
            this.txt_Email_School.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_School.Location = new System.Drawing.Point(135, 118);
            this.txt_Email_School.Name = "txt_Email_School";
            this.txt_Email_School.Size = new System.Drawing.Size(230, 26);
            this.txt_Email_School.TabIndex = 6;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("黑体", 12F);
            this.label64.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label64.Location = new System.Drawing.Point(369, 123);
            this.label64.Name = "label64";
            this.label64.TabIndex = 7;
            this.label64.Text = "*";
            // 
            // label57
            // 
            this.label57.AutoSize = false;
            this.label57.Font = new System.Drawing.Font("黑体", 12F);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label57.Location = new System.Drawing.Point(20, 154);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(110, 26);
            this.label57.TabIndex = 8;
            this.label57.Text = "学段";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Phase_School
            // 
            this.cb_Phase_School.DisplayMember = "Name";
            this.cb_Phase_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase_School.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Phase_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Phase_School.FormattingEnabled = true;
            this.cb_Phase_School.ItemHeight = 24;
            this.cb_Phase_School.Location = new System.Drawing.Point(135, 154);
            this.cb_Phase_School.Name = "cb_Phase_School";
            this.cb_Phase_School.Size = new System.Drawing.Size(230, 24);
            this.cb_Phase_School.TabIndex = 9;
            this.cb_Phase_School.ValueMember = "nID";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("黑体", 12F);
            this.label65.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label65.Location = new System.Drawing.Point(369, 159);
            this.label65.Name = "label65";
            this.label65.TabIndex = 10;
            this.label65.Text = "*";
            // 
            // label60
            // 
            this.label60.AutoSize = false;
            this.label60.Font = new System.Drawing.Font("黑体", 12F);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label60.Location = new System.Drawing.Point(20, 190);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(110, 26);
            this.label60.TabIndex = 11;
            this.label60.Text = "所属区县";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_County_School
            // 
            this.cb_County_School.DisplayMember = "Name";
            this.cb_County_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County_School.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_County_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County_School.FormattingEnabled = true;
            this.cb_County_School.ItemHeight = 24;
            this.cb_County_School.Location = new System.Drawing.Point(135, 190);
            this.cb_County_School.Name = "cb_County_School";
            this.cb_County_School.Size = new System.Drawing.Size(230, 24);
            this.cb_County_School.TabIndex = 12;
            this.cb_County_School.ValueMember = "strID";
            this.cb_County_School.SelectedIndexChanged += new System.EventHandler(this.cb_County_School_SelectedIndexChanged);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("黑体", 12F);
            this.label66.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label66.Location = new System.Drawing.Point(369, 195);
            this.label66.Name = "label66";
            this.label66.TabIndex = 13;
            this.label66.Text = "*";
            // 
            // label61
            // 
            this.label61.AutoSize = false;
            this.label61.Font = new System.Drawing.Font("黑体", 12F);
            this.label61.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label61.Location = new System.Drawing.Point(20, 226);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(110, 26);
            this.label61.TabIndex = 14;
            this.label61.Text = "所属学校";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_School_School
            // 
            this.cb_School_School.DisplayMember = "Name";
            this.cb_School_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School_School.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_School_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_School_School.FormattingEnabled = true;
            this.cb_School_School.ItemHeight = 24;
            this.cb_School_School.Location = new System.Drawing.Point(135, 226);
            this.cb_School_School.Name = "cb_School_School";
            this.cb_School_School.Size = new System.Drawing.Size(230, 24);
            this.cb_School_School.TabIndex = 15;
            this.cb_School_School.ValueMember = "strID";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("黑体", 12F);
            this.label67.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label67.Location = new System.Drawing.Point(369, 231);
            this.label67.Name = "label67";
            this.label67.TabIndex = 16;
            this.label67.Text = "*";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("黑体", 12F);
            this.label113.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label113.Location = new System.Drawing.Point(20, 12);
            this.label113.Name = "label113";
            this.label113.TabIndex = 17;
            this.label113.Text = "*请正确填写个人信息，带*的为必输项";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("黑体", 12F);
            this.label118.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label118.Location = new System.Drawing.Point(20, 0);
            this.label118.Name = "label118";
            this.label118.TabIndex = 18;
            this.label118.Text = "";
            this.label118.Visible = false;
            // 
            // btn_XiuGai_School
            // 
            this.btn_XiuGai_School.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_XiuGai_School.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_XiuGai_School.Location = new System.Drawing.Point(135, 390);
            this.btn_XiuGai_School.Name = "btn_XiuGai_School";
            this.btn_XiuGai_School.Size = new System.Drawing.Size(76, 36);
            this.btn_XiuGai_School.TabIndex = 19;
            this.btn_XiuGai_School.TabStop = false;
            this.btn_XiuGai_School.Click += new System.EventHandler(this.btn_XiuGai_Click);
            // 
            // pnl_thirdParty
            // 
            this.pnl_thirdParty.Controls.Add(this.label32);
            this.pnl_thirdParty.Controls.Add(this.txt_SocialCOde_Third);
            this.pnl_thirdParty.Controls.Add(this.label37);
            this.pnl_thirdParty.Controls.Add(this.label33);
            this.pnl_thirdParty.Controls.Add(this.txt_Phone_Third);
            this.pnl_thirdParty.Controls.Add(this.label34);
            this.pnl_thirdParty.Controls.Add(this.txt_Email_Third);
            this.pnl_thirdParty.Controls.Add(this.label38);
            this.pnl_thirdParty.Controls.Add(this.label35);
            this.pnl_thirdParty.Controls.Add(this.cb_Organ_TirdParty);
            this.pnl_thirdParty.Controls.Add(this.label39);
            this.pnl_thirdParty.Controls.Add(this.label40);
            this.pnl_thirdParty.Controls.Add(this.label41);
            this.pnl_thirdParty.Controls.Add(this.label31);
            this.pnl_thirdParty.Controls.Add(this.label36);
            this.pnl_thirdParty.Controls.Add(this.btn_XiuGai_ThirdParty);
            this.pnl_thirdParty.Location = new System.Drawing.Point(184, 84);
            this.pnl_thirdParty.Name = "pnl_thirdParty";
            this.pnl_thirdParty.Size = new System.Drawing.Size(735, 447);
            this.pnl_thirdParty.TabIndex = 10;
            this.pnl_thirdParty.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = false;
            this.label32.Font = new System.Drawing.Font("黑体", 12F);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label32.Location = new System.Drawing.Point(20, 46);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 26);
            this.label32.TabIndex = 0;
            this.label32.Text = "统一社会信用代码";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_SocialCOde_Third
            // 
            this.txt_SocialCOde_Third.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_SocialCOde_Third.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_SocialCOde_Third.Location = new System.Drawing.Point(135, 46);
            this.txt_SocialCOde_Third.Name = "txt_SocialCOde_Third";
            this.txt_SocialCOde_Third.Size = new System.Drawing.Size(230, 26);
            this.txt_SocialCOde_Third.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("黑体", 12F);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label37.Location = new System.Drawing.Point(369, 51);
            this.label37.Name = "label37";
            this.label37.TabIndex = 2;
            this.label37.Text = "*";
            // 
            // label33
            // 
            this.label33.AutoSize = false;
            this.label33.Font = new System.Drawing.Font("黑体", 12F);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label33.Location = new System.Drawing.Point(20, 82);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 26);
            this.label33.TabIndex = 3;
            this.label33.Text = "联系电话";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Phone_Third
            // 
            this.txt_Phone_Third.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Phone_Third.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Phone_Third.Location = new System.Drawing.Point(135, 82);
            this.txt_Phone_Third.Name = "txt_Phone_Third";
            this.txt_Phone_Third.Size = new System.Drawing.Size(230, 26);
            this.txt_Phone_Third.TabIndex = 4;
            // 
            // label34
            // 
            this.label34.AutoSize = false;
            this.label34.Font = new System.Drawing.Font("黑体", 12F);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label34.Location = new System.Drawing.Point(20, 118);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(110, 26);
            this.label34.TabIndex = 5;
            this.label34.Text = "邮箱";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Email_Third
            // 
            this.txt_Email_Third.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Email_Third.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Email_Third.Location = new System.Drawing.Point(135, 118);
            this.txt_Email_Third.Name = "txt_Email_Third";
            this.txt_Email_Third.Size = new System.Drawing.Size(230, 26);
            this.txt_Email_Third.TabIndex = 6;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("黑体", 12F);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label38.Location = new System.Drawing.Point(369, 123);
            this.label38.Name = "label38";
            this.label38.TabIndex = 7;
            this.label38.Text = "*";
            // 
            // label35
            // 
            this.label35.AutoSize = false;
            this.label35.Font = new System.Drawing.Font("黑体", 12F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label35.Location = new System.Drawing.Point(20, 154);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 26);
            this.label35.TabIndex = 8;
            this.label35.Text = "所属区县";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Organ_TirdParty
            // 
            this.cb_Organ_TirdParty.DisplayMember = "Name";
            this.cb_Organ_TirdParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Organ_TirdParty.Font = new System.Drawing.Font("黑体", 12F);
            this.cb_Organ_TirdParty.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Organ_TirdParty.FormattingEnabled = true;
            this.cb_Organ_TirdParty.ItemHeight = 24;
            this.cb_Organ_TirdParty.Location = new System.Drawing.Point(135, 154);
            this.cb_Organ_TirdParty.Name = "cb_Organ_TirdParty";
            this.cb_Organ_TirdParty.Size = new System.Drawing.Size(230, 24);
            this.cb_Organ_TirdParty.TabIndex = 9;
            this.cb_Organ_TirdParty.ValueMember = "strID";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("黑体", 12F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label39.Location = new System.Drawing.Point(369, 159);
            this.label39.Name = "label39";
            this.label39.TabIndex = 10;
            this.label39.Text = "*";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("黑体", 12F);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label40.Location = new System.Drawing.Point(20, 12);
            this.label40.Name = "label40";
            this.label40.TabIndex = 11;
            this.label40.Text = "*请正确填写机构信息，带*的为必输项";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("黑体", 12F);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label41.Location = new System.Drawing.Point(20, 0);
            this.label41.Name = "label41";
            this.label41.TabIndex = 12;
            this.label41.Text = "";
            this.label41.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("黑体", 12F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label31.Location = new System.Drawing.Point(20, 0);
            this.label31.Name = "label31";
            this.label31.TabIndex = 13;
            this.label31.Text = "";
            this.label31.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("黑体", 12F);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label36.Location = new System.Drawing.Point(20, 0);
            this.label36.Name = "label36";
            this.label36.TabIndex = 14;
            this.label36.Text = "";
            this.label36.Visible = false;
            // 
            // btn_XiuGai_ThirdParty
            // 
            this.btn_XiuGai_ThirdParty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_XiuGai_ThirdParty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_XiuGai_ThirdParty.Location = new System.Drawing.Point(135, 390);
            this.btn_XiuGai_ThirdParty.Name = "btn_XiuGai_ThirdParty";
            this.btn_XiuGai_ThirdParty.Size = new System.Drawing.Size(76, 36);
            this.btn_XiuGai_ThirdParty.TabIndex = 15;
            this.btn_XiuGai_ThirdParty.TabStop = false;
            this.btn_XiuGai_ThirdParty.Click += new System.EventHandler(this.btn_XiuGai_Click);
            // 
            // pnl_Pwd
            // 
            this.pnl_Pwd.Controls.Add(this.label11);
            this.pnl_Pwd.Controls.Add(this.label5);
            this.pnl_Pwd.Controls.Add(this.txt_Name);
            this.pnl_Pwd.Controls.Add(this.label4);
            this.pnl_Pwd.Controls.Add(this.txt_OldPwd);
            this.pnl_Pwd.Controls.Add(this.label9);
            this.pnl_Pwd.Controls.Add(this.label3);
            this.pnl_Pwd.Controls.Add(this.txt_NewPwd);
            this.pnl_Pwd.Controls.Add(this.label7);
            this.pnl_Pwd.Controls.Add(this.label2);
            this.pnl_Pwd.Controls.Add(this.txt_Pwd_QueRen);
            this.pnl_Pwd.Controls.Add(this.label6);
            this.pnl_Pwd.Controls.Add(this.label8);
            this.pnl_Pwd.Controls.Add(this.btn_OK_Pwd);
            this.pnl_Pwd.Location = new System.Drawing.Point(184, 84);
            this.pnl_Pwd.Name = "pnl_Pwd";
            this.pnl_Pwd.Size = new System.Drawing.Size(735, 447);
            this.pnl_Pwd.TabIndex = 11;
            this.pnl_Pwd.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 12F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label11.Location = new System.Drawing.Point(20, 16);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "修改个人密码";
            // 
            // label5
            // 
            this.label5.AutoSize = false;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label5.Location = new System.Drawing.Point(20, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 26);
            this.label5.TabIndex = 1;
            this.label5.Text = "用户名";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name
            // 
            this.txt_Name.BackColor = System.Drawing.Color.White;
            this.txt_Name.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Name.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Name.Location = new System.Drawing.Point(135, 56);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(230, 26);
            this.txt_Name.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label4.Location = new System.Drawing.Point(20, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 26);
            this.label4.TabIndex = 3;
            this.label4.Text = "原密码";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_OldPwd
            // 
            this.txt_OldPwd.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_OldPwd.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_OldPwd.Location = new System.Drawing.Point(135, 92);
            this.txt_OldPwd.Name = "txt_OldPwd";
            this.txt_OldPwd.PasswordChar = '*';
            this.txt_OldPwd.Size = new System.Drawing.Size(230, 26);
            this.txt_OldPwd.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 12F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label9.Location = new System.Drawing.Point(369, 97);
            this.label9.Name = "label9";
            this.label9.TabIndex = 5;
            this.label9.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label3.Location = new System.Drawing.Point(20, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 26);
            this.label3.TabIndex = 6;
            this.label3.Text = "新密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_NewPwd
            // 
            this.txt_NewPwd.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_NewPwd.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_NewPwd.Location = new System.Drawing.Point(135, 128);
            this.txt_NewPwd.Name = "txt_NewPwd";
            this.txt_NewPwd.PasswordChar = '*';
            this.txt_NewPwd.Size = new System.Drawing.Size(230, 26);
            this.txt_NewPwd.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 12F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label7.Location = new System.Drawing.Point(369, 133);
            this.label7.Name = "label7";
            this.label7.TabIndex = 8;
            this.label7.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label2.Location = new System.Drawing.Point(20, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 26);
            this.label2.TabIndex = 9;
            this.label2.Text = "确认密码";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Pwd_QueRen
            // 
            this.txt_Pwd_QueRen.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_Pwd_QueRen.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_Pwd_QueRen.Location = new System.Drawing.Point(135, 164);
            this.txt_Pwd_QueRen.Name = "txt_Pwd_QueRen";
            this.txt_Pwd_QueRen.PasswordChar = '*';
            this.txt_Pwd_QueRen.Size = new System.Drawing.Size(230, 26);
            this.txt_Pwd_QueRen.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 12F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label6.Location = new System.Drawing.Point(369, 169);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label8.Location = new System.Drawing.Point(135, 200);
            this.label8.Name = "label8";
            this.label8.TabIndex = 12;
            this.label8.Text = "密码只能包含字母、数字和下划线，长度6~12位";
            // 
            // btn_OK_Pwd
            // 
            this.btn_OK_Pwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_OK_Pwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK_Pwd.Location = new System.Drawing.Point(135, 240);
            this.btn_OK_Pwd.Name = "btn_OK_Pwd";
            this.btn_OK_Pwd.Size = new System.Drawing.Size(76, 36);
            this.btn_OK_Pwd.TabIndex = 13;
            this.btn_OK_Pwd.TabStop = false;
            this.btn_OK_Pwd.Click += new System.EventHandler(this.btn_OK_Pwd_Click);
            // 
            // pnl_BingParent
            // 
            this.pnl_BingParent.Controls.Add(this.label127);
            this.pnl_BingParent.Controls.Add(this.label119);
            this.pnl_BingParent.Controls.Add(this.txt_BindUserLogin);
            this.pnl_BingParent.Controls.Add(this.label120);
            this.pnl_BingParent.Controls.Add(this.txt_BindName);
            this.pnl_BingParent.Controls.Add(this.label125);
            this.pnl_BingParent.Controls.Add(this.btn_DeleteBind);
            this.pnl_BingParent.Location = new System.Drawing.Point(184, 84);
            this.pnl_BingParent.Name = "pnl_BingParent";
            this.pnl_BingParent.Size = new System.Drawing.Size(735, 447);
            this.pnl_BingParent.TabIndex = 12;
            this.pnl_BingParent.Visible = false;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("黑体", 12F);
            this.label127.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label127.Location = new System.Drawing.Point(20, 12);
            this.label127.Name = "label127";
            this.label127.TabIndex = 0;
            this.label127.Text = "当前绑定的家长";
            // 
            // label119
            // 
            this.label119.AutoSize = false;
            this.label119.Font = new System.Drawing.Font("黑体", 12F);
            this.label119.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label119.Location = new System.Drawing.Point(20, 46);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(110, 26);
            this.label119.TabIndex = 1;
            this.label119.Text = "家长账号";
            this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BindUserLogin
            // 
            this.txt_BindUserLogin.BackColor = System.Drawing.Color.White;
            this.txt_BindUserLogin.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_BindUserLogin.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_BindUserLogin.Location = new System.Drawing.Point(135, 46);
            this.txt_BindUserLogin.Name = "txt_BindUserLogin";
            this.txt_BindUserLogin.ReadOnly = true;
            this.txt_BindUserLogin.Size = new System.Drawing.Size(230, 26);
            this.txt_BindUserLogin.TabIndex = 2;
            // 
            // label120
            // 
            this.label120.AutoSize = false;
            this.label120.Font = new System.Drawing.Font("黑体", 12F);
            this.label120.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label120.Location = new System.Drawing.Point(20, 82);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(110, 26);
            this.label120.TabIndex = 3;
            this.label120.Text = "家长姓名";
            this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BindName
            // 
            this.txt_BindName.BackColor = System.Drawing.Color.White;
            this.txt_BindName.Font = new System.Drawing.Font("黑体", 12F);
            this.txt_BindName.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.txt_BindName.Location = new System.Drawing.Point(135, 82);
            this.txt_BindName.Name = "txt_BindName";
            this.txt_BindName.ReadOnly = true;
            this.txt_BindName.Size = new System.Drawing.Size(230, 26);
            this.txt_BindName.TabIndex = 4;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label125.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label125.Location = new System.Drawing.Point(135, 118);
            this.label125.Name = "label125";
            this.label125.TabIndex = 5;
            this.label125.Text = "解绑后家长将看不到你录入的信息";
            // 
            // btn_DeleteBind
            // 
            this.btn_DeleteBind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_DeleteBind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DeleteBind.Location = new System.Drawing.Point(135, 150);
            this.btn_DeleteBind.Name = "btn_DeleteBind";
            this.btn_DeleteBind.Size = new System.Drawing.Size(76, 36);
            this.btn_DeleteBind.TabIndex = 6;
            this.btn_DeleteBind.TabStop = false;
            this.btn_DeleteBind.Click += new System.EventHandler(this.btn_DeleteBind_Click);
            this.btn_DeleteBind.MouseEnter += new System.EventHandler(this.btn_DeleteBind_MouseEnter);
            this.btn_DeleteBind.MouseLeave += new System.EventHandler(this.btn_DeleteBind_MouseLeave);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label78.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.label78.Location = new System.Drawing.Point(184, 536);
            this.label78.Name = "label78";
            this.label78.TabIndex = 13;
            this.label78.Text = "带*的为必输项";
            // 
            // pic_Content
            // 
            this.pic_Content.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Content.Location = new System.Drawing.Point(174, 74);
            this.pic_Content.Name = "pic_Content";
            this.pic_Content.Size = new System.Drawing.Size(755, 467);
            this.pic_Content.TabIndex = 14;
            // 
            // grade
            // 
            this.grade.HeaderText = "年级";
            this.grade.Name = "grade";
            // 
            // classes
            // 
            this.classes.HeaderText = "班级";
            this.classes.Name = "classes";
            // 
            // course
            // 
            this.course.HeaderText = "课程";
            this.course.Name = "course";
            // 
            // IFHead
            // 
            this.IFHead.HeaderText = "班主任";
            this.IFHead.Name = "IFHead";
            // 
            // add
            // 
            this.add.HeaderText = "新增";
            this.add.Name = "add";
            // 
            // del
            // 
            this.del.HeaderText = "删除";
            this.del.Name = "del";
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.HeaderText = "";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.HeaderText = "";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            // 
            // dataGridViewComboBoxColumn4
            // 
            this.dataGridViewComboBoxColumn4.HeaderText = "";
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            // 
            // dataGridViewComboBoxColumn5
            // 
            this.dataGridViewComboBoxColumn5.HeaderText = "";
            this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
            // 
            // dataGridViewComboBoxColumn6
            // 
            this.dataGridViewComboBoxColumn6.HeaderText = "";
            this.dataGridViewComboBoxColumn6.Name = "dataGridViewComboBoxColumn6";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.HeaderText = "";
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            // 
            // dataGridViewComboBoxColumn7
            // 
            this.dataGridViewComboBoxColumn7.HeaderText = "";
            this.dataGridViewComboBoxColumn7.Name = "dataGridViewComboBoxColumn7";
            // 
            // dataGridViewComboBoxColumn8
            // 
            this.dataGridViewComboBoxColumn8.HeaderText = "";
            this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
            // 
            // dataGridViewComboBoxColumn9
            // 
            this.dataGridViewComboBoxColumn9.HeaderText = "";
            this.dataGridViewComboBoxColumn9.Name = "dataGridViewComboBoxColumn9";
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.HeaderText = "";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.HeaderText = "";
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.HeaderText = "";
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            // 
            // dataGridViewComboBoxColumn10
            // 
            this.dataGridViewComboBoxColumn10.HeaderText = "";
            this.dataGridViewComboBoxColumn10.Name = "dataGridViewComboBoxColumn10";
            // 
            // dataGridViewComboBoxColumn11
            // 
            this.dataGridViewComboBoxColumn11.HeaderText = "";
            this.dataGridViewComboBoxColumn11.Name = "dataGridViewComboBoxColumn11";
            // 
            // dataGridViewComboBoxColumn12
            // 
            this.dataGridViewComboBoxColumn12.HeaderText = "";
            this.dataGridViewComboBoxColumn12.Name = "dataGridViewComboBoxColumn12";
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.HeaderText = "";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            // 
            // dataGridViewImageColumn7
            // 
            this.dataGridViewImageColumn7.HeaderText = "";
            this.dataGridViewImageColumn7.Name = "dataGridViewImageColumn7";
            // 
            // dataGridViewImageColumn8
            // 
            this.dataGridViewImageColumn8.HeaderText = "";
            this.dataGridViewImageColumn8.Name = "dataGridViewImageColumn8";
            // 
            // dataGridViewComboBoxColumn13
            // 
            this.dataGridViewComboBoxColumn13.HeaderText = "";
            this.dataGridViewComboBoxColumn13.Name = "dataGridViewComboBoxColumn13";
            // 
            // dataGridViewComboBoxColumn14
            // 
            this.dataGridViewComboBoxColumn14.HeaderText = "";
            this.dataGridViewComboBoxColumn14.Name = "dataGridViewComboBoxColumn14";
            // 
            // dataGridViewComboBoxColumn15
            // 
            this.dataGridViewComboBoxColumn15.HeaderText = "";
            this.dataGridViewComboBoxColumn15.Name = "dataGridViewComboBoxColumn15";
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            // 
            // dataGridViewImageColumn9
            // 
            this.dataGridViewImageColumn9.HeaderText = "";
            this.dataGridViewImageColumn9.Name = "dataGridViewImageColumn9";
            // 
            // dataGridViewImageColumn10
            // 
            this.dataGridViewImageColumn10.HeaderText = "";
            this.dataGridViewImageColumn10.Name = "dataGridViewImageColumn10";
            // 
            // dataGridViewComboBoxColumn16
            // 
            this.dataGridViewComboBoxColumn16.HeaderText = "";
            this.dataGridViewComboBoxColumn16.Name = "dataGridViewComboBoxColumn16";
            // 
            // dataGridViewComboBoxColumn17
            // 
            this.dataGridViewComboBoxColumn17.HeaderText = "";
            this.dataGridViewComboBoxColumn17.Name = "dataGridViewComboBoxColumn17";
            // 
            // dataGridViewComboBoxColumn18
            // 
            this.dataGridViewComboBoxColumn18.HeaderText = "";
            this.dataGridViewComboBoxColumn18.Name = "dataGridViewComboBoxColumn18";
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.HeaderText = "";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            // 
            // dataGridViewImageColumn11
            // 
            this.dataGridViewImageColumn11.HeaderText = "";
            this.dataGridViewImageColumn11.Name = "dataGridViewImageColumn11";
            // 
            // dataGridViewImageColumn12
            // 
            this.dataGridViewImageColumn12.HeaderText = "";
            this.dataGridViewImageColumn12.Name = "dataGridViewImageColumn12";
            // 
            // dataGridViewComboBoxColumn19
            // 
            this.dataGridViewComboBoxColumn19.HeaderText = "";
            this.dataGridViewComboBoxColumn19.Name = "dataGridViewComboBoxColumn19";
            // 
            // dataGridViewComboBoxColumn20
            // 
            this.dataGridViewComboBoxColumn20.HeaderText = "";
            this.dataGridViewComboBoxColumn20.Name = "dataGridViewComboBoxColumn20";
            // 
            // dataGridViewComboBoxColumn21
            // 
            this.dataGridViewComboBoxColumn21.HeaderText = "";
            this.dataGridViewComboBoxColumn21.Name = "dataGridViewComboBoxColumn21";
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.HeaderText = "";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            // 
            // dataGridViewImageColumn13
            // 
            this.dataGridViewImageColumn13.HeaderText = "";
            this.dataGridViewImageColumn13.Name = "dataGridViewImageColumn13";
            // 
            // dataGridViewImageColumn14
            // 
            this.dataGridViewImageColumn14.HeaderText = "";
            this.dataGridViewImageColumn14.Name = "dataGridViewImageColumn14";
            // 
            // dataGridViewComboBoxColumn22
            // 
            this.dataGridViewComboBoxColumn22.HeaderText = "";
            this.dataGridViewComboBoxColumn22.Name = "dataGridViewComboBoxColumn22";
            // 
            // dataGridViewComboBoxColumn23
            // 
            this.dataGridViewComboBoxColumn23.HeaderText = "";
            this.dataGridViewComboBoxColumn23.Name = "dataGridViewComboBoxColumn23";
            // 
            // dataGridViewComboBoxColumn24
            // 
            this.dataGridViewComboBoxColumn24.HeaderText = "";
            this.dataGridViewComboBoxColumn24.Name = "dataGridViewComboBoxColumn24";
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.HeaderText = "";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            // 
            // dataGridViewImageColumn15
            // 
            this.dataGridViewImageColumn15.HeaderText = "";
            this.dataGridViewImageColumn15.Name = "dataGridViewImageColumn15";
            // 
            // dataGridViewImageColumn16
            // 
            this.dataGridViewImageColumn16.HeaderText = "";
            this.dataGridViewImageColumn16.Name = "dataGridViewImageColumn16";
            // 
            // dataGridViewComboBoxColumn25
            // 
            this.dataGridViewComboBoxColumn25.HeaderText = "";
            this.dataGridViewComboBoxColumn25.Name = "dataGridViewComboBoxColumn25";
            // 
            // dataGridViewComboBoxColumn26
            // 
            this.dataGridViewComboBoxColumn26.HeaderText = "";
            this.dataGridViewComboBoxColumn26.Name = "dataGridViewComboBoxColumn26";
            // 
            // dataGridViewComboBoxColumn27
            // 
            this.dataGridViewComboBoxColumn27.HeaderText = "";
            this.dataGridViewComboBoxColumn27.Name = "dataGridViewComboBoxColumn27";
            // 
            // dataGridViewCheckBoxColumn9
            // 
            this.dataGridViewCheckBoxColumn9.HeaderText = "";
            this.dataGridViewCheckBoxColumn9.Name = "dataGridViewCheckBoxColumn9";
            // 
            // dataGridViewImageColumn17
            // 
            this.dataGridViewImageColumn17.HeaderText = "";
            this.dataGridViewImageColumn17.Name = "dataGridViewImageColumn17";
            // 
            // dataGridViewImageColumn18
            // 
            this.dataGridViewImageColumn18.HeaderText = "";
            this.dataGridViewImageColumn18.Name = "dataGridViewImageColumn18";
            // 
            // dataGridViewComboBoxColumn28
            // 
            this.dataGridViewComboBoxColumn28.HeaderText = "";
            this.dataGridViewComboBoxColumn28.Name = "dataGridViewComboBoxColumn28";
            // 
            // dataGridViewComboBoxColumn29
            // 
            this.dataGridViewComboBoxColumn29.HeaderText = "";
            this.dataGridViewComboBoxColumn29.Name = "dataGridViewComboBoxColumn29";
            // 
            // dataGridViewComboBoxColumn30
            // 
            this.dataGridViewComboBoxColumn30.HeaderText = "";
            this.dataGridViewComboBoxColumn30.Name = "dataGridViewComboBoxColumn30";
            // 
            // dataGridViewCheckBoxColumn10
            // 
            this.dataGridViewCheckBoxColumn10.HeaderText = "";
            this.dataGridViewCheckBoxColumn10.Name = "dataGridViewCheckBoxColumn10";
            // 
            // dataGridViewImageColumn19
            // 
            this.dataGridViewImageColumn19.HeaderText = "";
            this.dataGridViewImageColumn19.Name = "dataGridViewImageColumn19";
            // 
            // dataGridViewImageColumn20
            // 
            this.dataGridViewImageColumn20.HeaderText = "";
            this.dataGridViewImageColumn20.Name = "dataGridViewImageColumn20";
            // 
            // dataGridViewComboBoxColumn31
            // 
            this.dataGridViewComboBoxColumn31.HeaderText = "";
            this.dataGridViewComboBoxColumn31.Name = "dataGridViewComboBoxColumn31";
            // 
            // dataGridViewComboBoxColumn32
            // 
            this.dataGridViewComboBoxColumn32.HeaderText = "";
            this.dataGridViewComboBoxColumn32.Name = "dataGridViewComboBoxColumn32";
            // 
            // dataGridViewComboBoxColumn33
            // 
            this.dataGridViewComboBoxColumn33.HeaderText = "";
            this.dataGridViewComboBoxColumn33.Name = "dataGridViewComboBoxColumn33";
            // 
            // dataGridViewCheckBoxColumn11
            // 
            this.dataGridViewCheckBoxColumn11.HeaderText = "";
            this.dataGridViewCheckBoxColumn11.Name = "dataGridViewCheckBoxColumn11";
            // 
            // dataGridViewImageColumn21
            // 
            this.dataGridViewImageColumn21.HeaderText = "";
            this.dataGridViewImageColumn21.Name = "dataGridViewImageColumn21";
            // 
            // dataGridViewImageColumn22
            // 
            this.dataGridViewImageColumn22.HeaderText = "";
            this.dataGridViewImageColumn22.Name = "dataGridViewImageColumn22";
            // 
            // InforManagerNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(950, 560);
            this.Controls.Add(this.pic_Title);
            this.Controls.Add(this.label77);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel_student);
            this.Controls.Add(this.panel_parent);
            this.Controls.Add(this.panel_teacher);
            this.Controls.Add(this.panel_putong);
            this.Controls.Add(this.pnl_County);
            this.Controls.Add(this.pnl_School);
            this.Controls.Add(this.pnl_thirdParty);
            this.Controls.Add(this.pnl_Pwd);
            this.Controls.Add(this.pnl_BingParent);
            this.Controls.Add(this.label78);
            this.Controls.Add(this.pic_Content);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InforManagerNew";
            this.ShowInTaskbar = false;
            this.Text = "个人信息修改";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InforManager_FormClosed);
            this.Load += new System.EventHandler(this.InforManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Information)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ParentInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel_student.ResumeLayout(false);
            this.panel_student.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai)).EndInit();
            this.panel_parent.ResumeLayout(false);
            this.panel_parent.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_Parent)).EndInit();
            this.panel_teacher.ResumeLayout(false);
            this.panel_teacher.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel_Attribute.ResumeLayout(false);
            this.panel_Attribute.PerformLayout();
            this.pnl_AddTea.ResumeLayout(false);
            this.pnl_AddTea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_Grade_Tea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_Class_Tea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AddTeacherInfo_Teacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_Teacher)).EndInit();
            this.panel_putong.ResumeLayout(false);
            this.panel_putong.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.pnl_County.ResumeLayout(false);
            this.pnl_County.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.pnl_School.ResumeLayout(false);
            this.pnl_School.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_School)).EndInit();
            this.pnl_thirdParty.ResumeLayout(false);
            this.pnl_thirdParty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_XiuGai_ThirdParty)).EndInit();
            this.pnl_Pwd.ResumeLayout(false);
            this.pnl_Pwd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Pwd)).EndInit();
            this.pnl_BingParent.ResumeLayout(false);
            this.pnl_BingParent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DeleteBind)).EndInit();
            this.pic_Content.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
