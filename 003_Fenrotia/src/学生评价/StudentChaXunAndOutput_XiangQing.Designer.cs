namespace Fenrotia.学生评价
{
    partial class StudentChaXunAndOutput_XiangQing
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentChaXunAndOutput_XiangQing));
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.btn_Last = new System.Windows.Forms.PictureBox();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.lab_StudyYear = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Return = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.dgv_project = new standardDGV();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Last)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(5, 92);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 52);
            this.panel5.TabIndex = 22;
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
            this.label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "十个一项目类型";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.pic_Star3);
            this.panel3.Controls.Add(this.pic_Star2);
            this.panel3.Controls.Add(this.pic_Star1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(195, 92);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 46);
            this.panel3.TabIndex = 26;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.pictureBox11);
            this.panel4.Controls.Add(this.pictureBox12);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.pictureBox13);
            this.panel4.Controls.Add(this.pictureBox14);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.pictureBox15);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(277, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(583, 36);
            this.panel4.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(434, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "积极参与 能力优秀）";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(412, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 8;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(390, 9);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(20, 20);
            this.pictureBox11.TabIndex = 7;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(367, 9);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(20, 20);
            this.pictureBox12.TabIndex = 6;
            this.pictureBox12.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(230, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "认真参加 技能提升";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(204, 9);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(20, 20);
            this.pictureBox13.TabIndex = 4;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(182, 9);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(20, 20);
            this.pictureBox14.TabIndex = 3;
            this.pictureBox14.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.Location = new System.Drawing.Point(47, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "基本完成 仍可改善";
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(26, 9);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(20, 20);
            this.pictureBox15.TabIndex = 1;
            this.pictureBox15.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label9.Location = new System.Drawing.Point(7, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "(";
            // 
            // pic_Star3
            // 
            this.pic_Star3.Location = new System.Drawing.Point(218, 3);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(40, 40);
            this.pic_Star3.TabIndex = 2;
            this.pic_Star3.TabStop = false;
            // 
            // pic_Star2
            // 
            this.pic_Star2.Location = new System.Drawing.Point(172, 3);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(40, 40);
            this.pic_Star2.TabIndex = 2;
            this.pic_Star2.TabStop = false;
            // 
            // pic_Star1
            // 
            this.pic_Star1.Location = new System.Drawing.Point(126, 3);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(40, 40);
            this.pic_Star1.TabIndex = 1;
            this.pic_Star1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14.5F);
            this.label6.Location = new System.Drawing.Point(15, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "星级评价：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Location = new System.Drawing.Point(195, 143);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 571);
            this.panel2.TabIndex = 25;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.labZhanShi1.Location = new System.Drawing.Point(13, 525);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 26;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.labZhanShi.Location = new System.Drawing.Point(17, 26);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 25;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(15, 18);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(0, 16);
            this.labProjectName.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(18, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(15, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Next);
            this.panel1.Controls.Add(this.btn_Last);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.lab_StudyYear);
            this.panel1.Controls.Add(this.lab_StuClass);
            this.panel1.Controls.Add(this.lab_StuPhase);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_Return);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 87);
            this.panel1.TabIndex = 24;
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(242, 47);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(96, 36);
            this.btn_Next.TabIndex = 45;
            this.btn_Next.TabStop = false;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseEnter += new System.EventHandler(this.btn_Next_MouseEnter);
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            // 
            // btn_Last
            // 
            this.btn_Last.Location = new System.Drawing.Point(140, 47);
            this.btn_Last.Name = "btn_Last";
            this.btn_Last.Size = new System.Drawing.Size(96, 36);
            this.btn_Last.TabIndex = 44;
            this.btn_Last.TabStop = false;
            this.btn_Last.Click += new System.EventHandler(this.btn_Last_Click);
            this.btn_Last.MouseEnter += new System.EventHandler(this.btn_Last_MouseEnter);
            this.btn_Last.MouseLeave += new System.EventHandler(this.btn_Last_MouseLeave);
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuTerm.Location = new System.Drawing.Point(402, 30);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(55, 15);
            this.lab_StuTerm.TabIndex = 41;
            this.lab_StuTerm.Text = "上学期";
            // 
            // lab_StudyYear
            // 
            this.lab_StudyYear.AutoSize = true;
            this.lab_StudyYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StudyYear.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StudyYear.Location = new System.Drawing.Point(259, 30);
            this.lab_StudyYear.Name = "lab_StudyYear";
            this.lab_StudyYear.Size = new System.Drawing.Size(111, 15);
            this.lab_StudyYear.TabIndex = 40;
            this.lab_StudyYear.Text = "2018-2019学年";
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuClass.Location = new System.Drawing.Point(692, 30);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(79, 15);
            this.lab_StuClass.TabIndex = 39;
            this.lab_StuClass.Text = "2020级5班";
            this.lab_StuClass.Visible = false;
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuPhase.Location = new System.Drawing.Point(190, 30);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(39, 15);
            this.lab_StuPhase.TabIndex = 38;
            this.lab_StuPhase.Text = "初中";
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuName.Location = new System.Drawing.Point(113, 30);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(39, 15);
            this.lab_StuName.TabIndex = 37;
            this.lab_StuName.Text = "李XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label2.Location = new System.Drawing.Point(29, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 36;
            this.label2.Text = "当前评价：";
            // 
            // btn_Return
            // 
            this.btn_Return.Location = new System.Drawing.Point(18, 47);
            this.btn_Return.Name = "btn_Return";
            this.btn_Return.Size = new System.Drawing.Size(116, 36);
            this.btn_Return.TabIndex = 35;
            this.btn_Return.TabStop = false;
            this.btn_Return.Click += new System.EventHandler(this.btn_Return_Click);
            this.btn_Return.MouseEnter += new System.EventHandler(this.btn_Return_MouseEnter);
            this.btn_Return.MouseLeave += new System.EventHandler(this.btn_Return_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "项目评价";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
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
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.dgv_project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_project.BackgroundColor = System.Drawing.Color.White;
            this.dgv_project.BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.projectname,
            this.ProjectID,
            this.picture,
            this.FinishState});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_project.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_project.GridColor = System.Drawing.Color.White;
            this.dgv_project.Location = new System.Drawing.Point(5, 144);
            this.dgv_project.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_project.MergeColumnNames")));
            this.dgv_project.MultiSelect = false;
            this.dgv_project.Name = "dgv_project";
            this.dgv_project.ReadOnly = true;
            this.dgv_project.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_project.RowHeadersVisible = false;
            this.dgv_project.RowHeadersWidth = 40;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dgv_project.RowTemplate.Height = 40;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = System.Drawing.Color.White;
            this.dgv_project.Size = new System.Drawing.Size(185, 570);
            this.dgv_project.TabIndex = 23;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            // 
            // projectname
            // 
            this.projectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.projectname.DataPropertyName = "ProjectName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(254, 243, 237);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.projectname.DefaultCellStyle = dataGridViewCellStyle6;
            this.projectname.FillWeight = 10F;
            this.projectname.HeaderText = "※项目类型";
            this.projectname.Name = "projectname";
            this.projectname.ReadOnly = true;
            this.projectname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectname.Width = 185;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // picture
            // 
            this.picture.DataPropertyName = "picture";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            this.picture.DefaultCellStyle = dataGridViewCellStyle7;
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Visible = false;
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
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // StudentChaXunAndOutput_XiangQing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 719);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgv_project);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StudentChaXunAndOutput_XiangQing";
            this.Text = "StudentChaXunAndOutput_XiangQing";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StudentChaXunAndOutput_XiangQing_FormClosed);
            this.Load += new System.EventHandler(this.StudentChaXunAndOutput_XiangQing_Load);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Last)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private standardDGV dgv_project;
        private System.Windows.Forms.PictureBox btn_Return;
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label lab_StudyYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.PictureBox btn_Last;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
    }
}
