namespace Fenrotia.个人记录
{
    partial class AddRecordNew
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRecordNew));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.btn_BaoCun = new System.Windows.Forms.PictureBox();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_EndYear = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_StartYear = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pic_TiJiao = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pic_ProjectName = new System.Windows.Forms.PictureBox();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.pic_Title = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_mylog = new System.Windows.Forms.Label();
            this.lab_StuInfo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_project = new standardDGV();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否提交 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否教师评价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ProjectName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Title)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_BaoCun
            // 
            this.btn_BaoCun.Location = new System.Drawing.Point(12, 13);
            this.btn_BaoCun.Name = "btn_BaoCun";
            this.btn_BaoCun.Size = new System.Drawing.Size(70, 36);
            this.btn_BaoCun.TabIndex = 25;
            this.btn_BaoCun.TabStop = false;
            this.btn_BaoCun.Visible = false;
            this.btn_BaoCun.Click += new System.EventHandler(this.btn_BaoCun_Click);
            this.btn_BaoCun.MouseEnter += new System.EventHandler(this.pic_baocun_MouseEnter);
            this.btn_BaoCun.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(308, 34);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(55, 15);
            this.lab_StuTerm.TabIndex = 31;
            this.lab_StuTerm.Text = "上学期";
            this.lab_StuTerm.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 11F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(248, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 15);
            this.label9.TabIndex = 30;
            this.label9.Text = "学年";
            this.label9.Visible = false;
            // 
            // lab_EndYear
            // 
            this.lab_EndYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_EndYear.AutoSize = true;
            this.lab_EndYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_EndYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_EndYear.Location = new System.Drawing.Point(209, 33);
            this.lab_EndYear.Name = "lab_EndYear";
            this.lab_EndYear.Size = new System.Drawing.Size(39, 15);
            this.lab_EndYear.TabIndex = 29;
            this.lab_EndYear.Text = "2019";
            this.lab_EndYear.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 11F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(193, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "-";
            this.label7.Visible = false;
            // 
            // lab_StartYear
            // 
            this.lab_StartYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_StartYear.AutoSize = true;
            this.lab_StartYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StartYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StartYear.Location = new System.Drawing.Point(153, 33);
            this.lab_StartYear.Name = "lab_StartYear";
            this.lab_StartYear.Size = new System.Drawing.Size(39, 15);
            this.lab_StartYear.TabIndex = 27;
            this.lab_StartYear.Text = "2018";
            this.lab_StartYear.Visible = false;
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.lab_StuClass.Location = new System.Drawing.Point(92, 13);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(80, 16);
            this.lab_StuClass.TabIndex = 26;
            this.lab_StuClass.Text = "2020级5班";
            this.lab_StuClass.Visible = false;
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuPhase.Location = new System.Drawing.Point(92, 33);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(39, 15);
            this.lab_StuPhase.TabIndex = 25;
            this.lab_StuPhase.Text = "初中";
            this.lab_StuPhase.Visible = false;
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.lab_StuName.Location = new System.Drawing.Point(178, 9);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(40, 16);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "李XX";
            this.lab_StuName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_StuName.Visible = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Location = new System.Drawing.Point(10, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(870, 582);
            this.panel2.TabIndex = 19;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(7, 562);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(259, 13);
            this.labZhanShi1.TabIndex = 22;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.labZhanShi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(159)))), ((int)(((byte)(243)))));
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(0, 0);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(500, 5);
            this.labZhanShi.TabIndex = 21;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(159)))), ((int)(((byte)(243)))));
            this.pnlKong.Location = new System.Drawing.Point(0, 5);
            this.pnlKong.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(248, 13);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(88, 16);
            this.labProjectName.TabIndex = 14;
            this.labProjectName.Text = "精读一本书";
            this.labProjectName.Visible = false;
            // 
            // pic_TiJiao
            // 
            this.pic_TiJiao.Location = new System.Drawing.Point(10, 16);
            this.pic_TiJiao.Name = "pic_TiJiao";
            this.pic_TiJiao.Size = new System.Drawing.Size(103, 43);
            this.pic_TiJiao.TabIndex = 19;
            this.pic_TiJiao.TabStop = false;
            this.pic_TiJiao.Click += new System.EventHandler(this.btn_ok_Click);
            this.pic_TiJiao.MouseEnter += new System.EventHandler(this.pic_baocun_MouseEnter);
            this.pic_TiJiao.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.label5.Location = new System.Drawing.Point(117, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(315, 14);
            this.label5.TabIndex = 24;
            this.label5.Text = "【切换项目类型前，请先点击保存按钮进行保存】\r\n";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel5.Controls.Add(this.pic_ProjectName);
            this.panel5.Location = new System.Drawing.Point(5, 65);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(195, 56);
            this.panel5.TabIndex = 16;
            // 
            // pic_ProjectName
            // 
            this.pic_ProjectName.BackColor = System.Drawing.Color.Transparent;
            this.pic_ProjectName.Location = new System.Drawing.Point(14, 10);
            this.pic_ProjectName.Name = "pic_ProjectName";
            this.pic_ProjectName.Size = new System.Drawing.Size(170, 38);
            this.pic_ProjectName.TabIndex = 20;
            this.pic_ProjectName.TabStop = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 10000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // pic_Title
            // 
            this.pic_Title.BackColor = System.Drawing.Color.Transparent;
            this.pic_Title.Location = new System.Drawing.Point(423, 11);
            this.pic_Title.Name = "pic_Title";
            this.pic_Title.Size = new System.Drawing.Size(130, 34);
            this.pic_Title.TabIndex = 22;
            this.pic_Title.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel1.Controls.Add(this.lab_mylog);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pic_TiJiao);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(206, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 660);
            this.panel1.TabIndex = 23;
            // 
            // lab_mylog
            // 
            this.lab_mylog.AutoSize = true;
            this.lab_mylog.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_mylog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_mylog.Location = new System.Drawing.Point(117, 29);
            this.lab_mylog.Name = "lab_mylog";
            this.lab_mylog.Size = new System.Drawing.Size(567, 14);
            this.lab_mylog.TabIndex = 25;
            this.lab_mylog.Text = "【请在“我的日记”右侧空白区域输入日记内容或者单击“添加附件”按钮上传日记图片】\r\n";
            this.lab_mylog.Visible = false;
            // 
            // lab_StuInfo
            // 
            this.lab_StuInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_StuInfo.AutoSize = true;
            this.lab_StuInfo.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuInfo.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.lab_StuInfo.Location = new System.Drawing.Point(557, 31);
            this.lab_StuInfo.Name = "lab_StuInfo";
            this.lab_StuInfo.Size = new System.Drawing.Size(80, 16);
            this.lab_StuInfo.TabIndex = 32;
            this.lab_StuInfo.Text = "2020级5班";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel3.Controls.Add(this.dgv_project);
            this.panel3.Location = new System.Drawing.Point(5, 121);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(195, 604);
            this.panel3.TabIndex = 33;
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
            this.dgv_project.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.picture,
            this.projectname,
            this.ProjectID,
            this.FinishState,
            this.是否提交,
            this.是否教师评价});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_project.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_project.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.Location = new System.Drawing.Point(5, 0);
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
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_project.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.Height = 45;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = System.Drawing.Color.White;
            this.dgv_project.Size = new System.Drawing.Size(195, 604);
            this.dgv_project.TabIndex = 16;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            this.dgv_project.Paint += new System.Windows.Forms.PaintEventHandler(this.dgv_project_Paint);
            // 
            // picture
            // 
            this.picture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.picture.DataPropertyName = "picture";
            this.picture.Description = "啊";
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Width = 25;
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
            this.projectname.Width = 158;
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
            // AddRecordNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lab_StuInfo);
            this.Controls.Add(this.lab_StuTerm);
            this.Controls.Add(this.btn_BaoCun);
            this.Controls.Add(this.labProjectName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pic_Title);
            this.Controls.Add(this.lab_EndYear);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lab_StuName);
            this.Controls.Add(this.lab_StartYear);
            this.Controls.Add(this.lab_StuPhase);
            this.Controls.Add(this.lab_StuClass);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddRecordNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目信息录入（学生）";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddRecordNew_FormClosed);
            this.Load += new System.EventHandler(this.AddRecord_Load);
            this.Shown += new System.EventHandler(this.AddRecordNew_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ProjectName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Title)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFile;
        private standardDGV dgv_project;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pic_TiJiao;
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_EndYear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_StartYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.PictureBox btn_BaoCun;
        private System.Windows.Forms.PictureBox pic_ProjectName;
        private System.Windows.Forms.PictureBox pic_Title;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否提交;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否教师评价;
        private System.Windows.Forms.Label lab_StuInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lab_mylog;
    }
}
