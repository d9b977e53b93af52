namespace Fenrotia.个人记录
{
    partial class ParentAddRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParentAddRecord));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.two = new System.Windows.Forms.RadioButton();
            this.one = new System.Windows.Forms.RadioButton();
            this.btn_BaoCun = new System.Windows.Forms.PictureBox();
            this.lab_StuUserLogin = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_EndYear = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_StartYear = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lab_mylog = new System.Windows.Forms.Label();
            this.pic_TiJiao = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dgv_project = new standardDGV();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否提交 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否教师评价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Location = new System.Drawing.Point(16, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 20);
            this.panel4.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "当前位置：项目信息-项目信息录入";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.two);
            this.panel1.Controls.Add(this.one);
            this.panel1.Controls.Add(this.btn_BaoCun);
            this.panel1.Controls.Add(this.lab_StuUserLogin);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lab_EndYear);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lab_StartYear);
            this.panel1.Controls.Add(this.lab_StuClass);
            this.panel1.Controls.Add(this.lab_StuPhase);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.panel1.Location = new System.Drawing.Point(5, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 87);
            this.panel1.TabIndex = 24;
            // 
            // two
            // 
            this.two.AutoSize = true;
            this.two.Font = new System.Drawing.Font("黑体", 11F);
            this.two.Location = new System.Drawing.Point(258, 51);
            this.two.Name = "two";
            this.two.Size = new System.Drawing.Size(14, 13);
            this.two.TabIndex = 41;
            this.two.TabStop = true;
            this.two.UseVisualStyleBackColor = true;
            this.two.MouseDown += new System.Windows.Forms.MouseEventHandler(this.one_MouseDown);
            // 
            // one
            // 
            this.one.AutoSize = true;
            this.one.Font = new System.Drawing.Font("黑体", 11F);
            this.one.Location = new System.Drawing.Point(154, 51);
            this.one.Name = "one";
            this.one.Size = new System.Drawing.Size(14, 13);
            this.one.TabIndex = 40;
            this.one.TabStop = true;
            this.one.UseVisualStyleBackColor = true;
            this.one.MouseDown += new System.Windows.Forms.MouseEventHandler(this.one_MouseDown);
            // 
            // btn_BaoCun
            // 
            this.btn_BaoCun.Location = new System.Drawing.Point(697, 31);
            this.btn_BaoCun.Name = "btn_BaoCun";
            this.btn_BaoCun.Size = new System.Drawing.Size(70, 36);
            this.btn_BaoCun.TabIndex = 37;
            this.btn_BaoCun.TabStop = false;
            this.btn_BaoCun.Visible = false;
            this.btn_BaoCun.Click += new System.EventHandler(this.btn_BaoCun_Click);
            this.btn_BaoCun.MouseEnter += new System.EventHandler(this.btn_BaoCun_MouseEnter);
            this.btn_BaoCun.MouseLeave += new System.EventHandler(this.btn_BaoCun_MouseLeave);
            // 
            // lab_StuUserLogin
            // 
            this.lab_StuUserLogin.AutoSize = true;
            this.lab_StuUserLogin.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuUserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuUserLogin.Location = new System.Drawing.Point(784, 52);
            this.lab_StuUserLogin.Name = "lab_StuUserLogin";
            this.lab_StuUserLogin.Size = new System.Drawing.Size(55, 15);
            this.lab_StuUserLogin.TabIndex = 36;
            this.lab_StuUserLogin.Text = "登录名";
            this.lab_StuUserLogin.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 11F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label13.Location = new System.Drawing.Point(28, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 15);
            this.label13.TabIndex = 35;
            this.label13.Text = "选择录入学生：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 11F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(589, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 15);
            this.label5.TabIndex = 32;
            this.label5.Text = "家长录入";
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(514, 30);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(55, 15);
            this.lab_StuTerm.TabIndex = 31;
            this.lab_StuTerm.Text = "上学期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 11F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(456, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 15);
            this.label9.TabIndex = 30;
            this.label9.Text = "学年";
            // 
            // lab_EndYear
            // 
            this.lab_EndYear.AutoSize = true;
            this.lab_EndYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_EndYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_EndYear.Location = new System.Drawing.Point(418, 30);
            this.lab_EndYear.Name = "lab_EndYear";
            this.lab_EndYear.Size = new System.Drawing.Size(39, 15);
            this.lab_EndYear.TabIndex = 29;
            this.lab_EndYear.Text = "2019";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 11F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(403, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "-";
            // 
            // lab_StartYear
            // 
            this.lab_StartYear.AutoSize = true;
            this.lab_StartYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StartYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StartYear.Location = new System.Drawing.Point(367, 30);
            this.lab_StartYear.Name = "lab_StartYear";
            this.lab_StartYear.Size = new System.Drawing.Size(39, 15);
            this.lab_StartYear.TabIndex = 27;
            this.lab_StartYear.Text = "2018";
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuClass.Location = new System.Drawing.Point(262, 30);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(79, 15);
            this.lab_StuClass.TabIndex = 26;
            this.lab_StuClass.Text = "2020级5班";
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuPhase.Location = new System.Drawing.Point(198, 30);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(39, 15);
            this.lab_StuPhase.TabIndex = 25;
            this.lab_StuPhase.Text = "初中";
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuName.Location = new System.Drawing.Point(120, 30);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(39, 15);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "李XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(29, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "当前录入：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "项目信息录入";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(5, 123);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 52);
            this.panel5.TabIndex = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(18, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 4);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "十个一项目类型";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lab_mylog);
            this.panel3.Controls.Add(this.pic_TiJiao);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(197, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 46);
            this.panel3.TabIndex = 27;
            // 
            // lab_mylog
            // 
            this.lab_mylog.AutoSize = true;
            this.lab_mylog.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_mylog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_mylog.Location = new System.Drawing.Point(121, 6);
            this.lab_mylog.Name = "lab_mylog";
            this.lab_mylog.Size = new System.Drawing.Size(647, 15);
            this.lab_mylog.TabIndex = 27;
            this.lab_mylog.Text = "（请在“我的日记”右侧空白区域输入日记内容或者单击“添加附件”按钮上传日记图片）\r\n";
            this.lab_mylog.Visible = false;
            // 
            // pic_TiJiao
            // 
            this.pic_TiJiao.Location = new System.Drawing.Point(17, 5);
            this.pic_TiJiao.Name = "pic_TiJiao";
            this.pic_TiJiao.Size = new System.Drawing.Size(70, 36);
            this.pic_TiJiao.TabIndex = 26;
            this.pic_TiJiao.TabStop = false;
            this.pic_TiJiao.Click += new System.EventHandler(this.pic_baocun_Click);
            this.pic_TiJiao.MouseEnter += new System.EventHandler(this.pic_TiJiao_MouseEnter);
            this.pic_TiJiao.MouseLeave += new System.EventHandler(this.pic_TiJiao_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 11F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(121, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(711, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "（切换项目类型前，请先点击保存按钮进行保存或点击提交按钮进行提交。提交后将不能再次修改）\r\n";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Location = new System.Drawing.Point(195, 174);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 571);
            this.panel2.TabIndex = 28;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(13, 541);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 30;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(17, 37);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 29;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(12, 21);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(0, 16);
            this.labProjectName.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(15, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(16, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dgv_project
            // 
            this.dgv_project.AllowUserToAddRows = false;
            this.dgv_project.AllowUserToDeleteRows = false;
            this.dgv_project.AllowUserToResizeColumns = false;
            this.dgv_project.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_project.BackgroundColor = System.Drawing.Color.White;
            this.dgv_project.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242))))));
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.projectname,
            this.ProjectID,
            this.picture,
            this.FinishState,
            this.是否提交,
            this.是否教师评价});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_project.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_project.GridColor = System.Drawing.Color.White;
            this.dgv_project.Location = new System.Drawing.Point(5, 175);
            this.dgv_project.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_project.MergeColumnNames")));
            this.dgv_project.MultiSelect = false;
            this.dgv_project.Name = "dgv_project";
            this.dgv_project.ReadOnly = true;
            this.dgv_project.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_project.RowHeadersVisible = false;
            this.dgv_project.RowHeadersWidth = 40;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.Height = 40;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_project.Size = new System.Drawing.Size(185, 570);
            this.dgv_project.TabIndex = 31;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            // 
            // projectname
            // 
            this.projectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.projectname.DataPropertyName = "ProjectName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.projectname.DefaultCellStyle = dataGridViewCellStyle6;
            this.projectname.FillWeight = 10F;
            this.projectname.HeaderText = "※项目类型";
            this.projectname.Name = "projectname";
            this.projectname.ReadOnly = true;
            this.projectname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectname.Width = 141;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProjectID.Visible = false;
            // 
            // picture
            // 
            this.picture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.picture.DataPropertyName = "picture";
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Width = 44;
            // 
            // FinishState
            // 
            this.FinishState.DataPropertyName = "FinishState";
            this.FinishState.FillWeight = 2F;
            this.FinishState.HeaderText = "完成状态";
            this.FinishState.Name = "FinishState";
            this.FinishState.ReadOnly = true;
            this.FinishState.Visible = false;
            // 
            // 是否提交
            // 
            this.是否提交.DataPropertyName = "IFTiJiao";
            this.是否提交.FillWeight = 2F;
            this.是否提交.HeaderText = "是否提交";
            this.是否提交.Name = "是否提交";
            this.是否提交.ReadOnly = true;
            this.是否提交.Visible = false;
            // 
            // 是否教师评价
            // 
            this.是否教师评价.DataPropertyName = "IFTeaPingJia";
            this.是否教师评价.FillWeight = 2F;
            this.是否教师评价.HeaderText = "是否教师评价";
            this.是否教师评价.Name = "是否教师评价";
            this.是否教师评价.ReadOnly = true;
            this.是否教师评价.Visible = false;
            // 
            // ParentAddRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 750);
            this.Controls.Add(this.dgv_project);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ParentAddRecord";
            this.Text = "ParentAddRecord";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParentAddRecord_FormClosed);
            this.Load += new System.EventHandler(this.AddRecord_Load);
            this.Shown += new System.EventHandler(this.ParentAddRecord_Shown);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_EndYear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_StartYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlKong;
        private standardDGV dgv_project;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label lab_StuUserLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否提交;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否教师评价;
        private System.Windows.Forms.PictureBox pic_TiJiao;
        private System.Windows.Forms.PictureBox btn_BaoCun;
        private System.Windows.Forms.Label lab_mylog;
        private System.Windows.Forms.RadioButton two;
        private System.Windows.Forms.RadioButton one;
    }
}
