namespace Fenrotia.学生评价
{
    partial class StudentChaXunAndOutput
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
            if (disposing && components != null)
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentChaXunAndOutput));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudentClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudyYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Term = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stuUserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgeResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChaKan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.XiangQing = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.btn_DaoChu = new System.Windows.Forms.PictureBox();
            this.cb_Sort = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_StuName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_Term = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.lab_year = new System.Windows.Forms.Label();
            this.cb_Class = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_StuNo = new System.Windows.Forms.TextBox();
            this.cb_Phase = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnl_XiangQing = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 719);
            this.panel1.TabIndex = 25;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.dgv_record);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Controls.Add(this.panel_FenYe);
            this.panel3.Location = new System.Drawing.Point(5, 185);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 529);
            this.panel3.TabIndex = 1;
            // 
            // dgv_record
            // 
            this.dgv_record.AllowUserToAddRows = false;
            this.dgv_record.AllowUserToDeleteRows = false;
            this.dgv_record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_record.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_record.ColumnHeadersHeight = 30;
            this.dgv_record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.number,
            this.StudentName,
            this.StuNo,
            this.PhaseName,
            this.StudentClass,
            this.StudyYear,
            this.Term,
            this.stuUserLogin,
            this.JudgeResult,
            this.ChaKan,
            this.XiangQing,
            this.Select,
            this.RecordID});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_record.EnableHeadersVisualStyles = false;
            this.dgv_record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_record.Location = new System.Drawing.Point(20, 54);
            this.dgv_record.Name = "dgv_record";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_record.RowTemplate.Height = 30;
            this.dgv_record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_record.ShowEditingIcon = false;
            this.dgv_record.Size = new System.Drawing.Size(1050, 440);
            this.dgv_record.TabIndex = 83;
            this.dgv_record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_record_CellClick);
            this.dgv_record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            this.Select1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // StudentName
            // 
            this.StudentName.DataPropertyName = "StudentName";
            this.StudentName.FillWeight = 0.7919408F;
            this.StudentName.HeaderText = "学生姓名";
            this.StudentName.Name = "StudentName";
            this.StudentName.ReadOnly = true;
            // 
            // StuNo
            // 
            this.StuNo.DataPropertyName = "StuNo";
            this.StuNo.FillWeight = 1F;
            this.StuNo.HeaderText = "学籍号";
            this.StuNo.Name = "StuNo";
            this.StuNo.ReadOnly = true;
            // 
            // PhaseName
            // 
            this.PhaseName.DataPropertyName = "PhaseName";
            this.PhaseName.FillWeight = 0.7919408F;
            this.PhaseName.HeaderText = "学段";
            this.PhaseName.Name = "PhaseName";
            this.PhaseName.ReadOnly = true;
            // 
            // StudentClass
            // 
            this.StudentClass.DataPropertyName = "StudentClass";
            this.StudentClass.FillWeight = 0.7919408F;
            this.StudentClass.HeaderText = "班级";
            this.StudentClass.Name = "StudentClass";
            this.StudentClass.ReadOnly = true;
            // 
            // StudyYear
            // 
            this.StudyYear.DataPropertyName = "StudyYear";
            this.StudyYear.FillWeight = 0.7919408F;
            this.StudyYear.HeaderText = "学年";
            this.StudyYear.Name = "StudyYear";
            this.StudyYear.ReadOnly = true;
            // 
            // Term
            // 
            this.Term.DataPropertyName = "Term";
            this.Term.FillWeight = 0.7919408F;
            this.Term.HeaderText = "学期";
            this.Term.Name = "Term";
            this.Term.ReadOnly = true;
            // 
            // stuUserLogin
            // 
            this.stuUserLogin.DataPropertyName = "stuUserLogin";
            this.stuUserLogin.FillWeight = 1F;
            this.stuUserLogin.HeaderText = "学生登录名";
            this.stuUserLogin.Name = "stuUserLogin";
            this.stuUserLogin.ReadOnly = true;
            this.stuUserLogin.Visible = false;
            // 
            // JudgeResult
            // 
            this.JudgeResult.DataPropertyName = "JudgeResult";
            this.JudgeResult.FillWeight = 1F;
            this.JudgeResult.HeaderText = "评价结果";
            this.JudgeResult.Name = "JudgeResult";
            this.JudgeResult.ReadOnly = true;
            this.JudgeResult.Visible = false;
            // 
            // ChaKan
            // 
            this.ChaKan.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKan.FillWeight = 0.7919408F;
            this.ChaKan.HeaderText = "查看评价";
            this.ChaKan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKan.Name = "ChaKan";
            this.ChaKan.Text = "查看评价";
            this.ChaKan.UseColumnTextForLinkValue = true;
            this.ChaKan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // XiangQing
            // 
            this.XiangQing.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.XiangQing.FillWeight = 0.7919408F;
            this.XiangQing.HeaderText = "项目详情";
            this.XiangQing.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.XiangQing.Name = "XiangQing";
            this.XiangQing.Text = "项目详情";
            this.XiangQing.UseColumnTextForLinkValue = true;
            this.XiangQing.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Select
            // 
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // RecordID
            // 
            this.RecordID.DataPropertyName = "RecordID";
            this.RecordID.HeaderText = "记录值编号";
            this.RecordID.Name = "RecordID";
            this.RecordID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(18, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 82;
            this.label2.Text = "项目评价列表";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 81;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 499);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btn_ChaXun);
            this.panel2.Controls.Add(this.btn_DaoChu);
            this.panel2.Controls.Add(this.cb_Sort);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.txt_StuName);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cb_Term);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.num_End);
            this.panel2.Controls.Add(this.num_Start);
            this.panel2.Controls.Add(this.lab_year);
            this.panel2.Controls.Add(this.cb_Class);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txt_StuNo);
            this.panel2.Controls.Add(this.cb_Phase);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 180);
            this.panel2.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(138, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(248, 16);
            this.label10.TabIndex = 83;
            this.label10.Text = "(注意：请选择当前学期进行查询)";
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ChaXun.Location = new System.Drawing.Point(18, 125);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_ChaXun.TabIndex = 69;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new System.EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new System.EventHandler(this.btn_ChaXun_MouseLeave);
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(94, 125);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(70, 36);
            this.btn_DaoChu.TabIndex = 68;
            this.btn_DaoChu.TabStop = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            this.btn_DaoChu.MouseEnter += new System.EventHandler(this.btn_DaoChu_MouseEnter);
            this.btn_DaoChu.MouseLeave += new System.EventHandler(this.btn_DaoChu_MouseLeave);
            // 
            // cb_Sort
            // 
            this.cb_Sort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Sort.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Sort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Sort.FormattingEnabled = true;
            this.cb_Sort.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号"});
            this.cb_Sort.Location = new System.Drawing.Point(283, 85);
            this.cb_Sort.Name = "cb_Sort";
            this.cb_Sort.Size = new System.Drawing.Size(126, 22);
            this.cb_Sort.TabIndex = 67;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label12.Location = new System.Drawing.Point(236, 91);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 66;
            this.label12.Text = "排 序";
            // 
            // txt_StuName
            // 
            this.txt_StuName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_StuName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txt_StuName.Location = new System.Drawing.Point(85, 85);
            this.txt_StuName.Name = "txt_StuName";
            this.txt_StuName.Size = new System.Drawing.Size(120, 23);
            this.txt_StuName.TabIndex = 61;
            this.txt_StuName.Text = "请输入";
            this.txt_StuName.Leave += new System.EventHandler(this.txt_StuName_Leave);
            this.txt_StuName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_StuName_MouseDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label9.Location = new System.Drawing.Point(16, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 60;
            this.label9.Text = "学生姓名";
            // 
            // cb_Term
            // 
            this.cb_Term.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Term.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Term.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Term.FormattingEnabled = true;
            this.cb_Term.Items.AddRange(new object[] {
            "上学期",
            "下学期"});
            this.cb_Term.Location = new System.Drawing.Point(879, 47);
            this.cb_Term.Name = "cb_Term";
            this.cb_Term.Size = new System.Drawing.Size(126, 22);
            this.cb_Term.TabIndex = 59;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label8.Location = new System.Drawing.Point(832, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 14);
            this.label8.TabIndex = 58;
            this.label8.Text = "学 期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label7.Location = new System.Drawing.Point(735, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 57;
            this.label7.Text = "-";
            // 
            // num_End
            // 
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.num_End.Location = new System.Drawing.Point(750, 47);
            this.num_End.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_End.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_End.Name = "num_End";
            this.num_End.Size = new System.Drawing.Size(55, 23);
            this.num_End.TabIndex = 56;
            this.num_End.Value = new decimal(new int[] {
            2020,
            0,
            0,
            0});
            this.num_End.ValueChanged += new System.EventHandler(this.num_End_ValueChanged);
            // 
            // num_Start
            // 
            this.num_Start.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_Start.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.num_Start.Location = new System.Drawing.Point(679, 47);
            this.num_Start.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_Start.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_Start.Name = "num_Start";
            this.num_Start.Size = new System.Drawing.Size(55, 23);
            this.num_Start.TabIndex = 55;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.ValueChanged += new System.EventHandler(this.num_Start_ValueChanged);
            // 
            // lab_year
            // 
            this.lab_year.AutoSize = true;
            this.lab_year.BackColor = System.Drawing.Color.Transparent;
            this.lab_year.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_year.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_year.Location = new System.Drawing.Point(632, 53);
            this.lab_year.Name = "lab_year";
            this.lab_year.Size = new System.Drawing.Size(42, 14);
            this.lab_year.TabIndex = 54;
            this.lab_year.Text = "学 年";
            // 
            // cb_Class
            // 
            this.cb_Class.DisplayMember = "SectionName";
            this.cb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class.DropDownWidth = 310;
            this.cb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Class.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Class.FormattingEnabled = true;
            this.cb_Class.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cb_Class.Location = new System.Drawing.Point(485, 47);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new System.Drawing.Size(126, 22);
            this.cb_Class.TabIndex = 36;
            this.cb_Class.ValueMember = "SectionID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label6.Location = new System.Drawing.Point(438, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 35;
            this.label6.Text = "班 级";
            // 
            // txt_StuNo
            // 
            this.txt_StuNo.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_StuNo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txt_StuNo.Location = new System.Drawing.Point(85, 47);
            this.txt_StuNo.Name = "txt_StuNo";
            this.txt_StuNo.Size = new System.Drawing.Size(120, 23);
            this.txt_StuNo.TabIndex = 34;
            this.txt_StuNo.Text = "请输入";
            this.txt_StuNo.Leave += new System.EventHandler(this.txt_StuNo_Leave);
            this.txt_StuNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_StuNo_MouseDown);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DisplayMember = "PhaseName";
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Phase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cb_Phase.Location = new System.Drawing.Point(283, 47);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(126, 22);
            this.cb_Phase.TabIndex = 33;
            this.cb_Phase.ValueMember = "PhaseID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label5.Location = new System.Drawing.Point(236, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 14);
            this.label5.TabIndex = 32;
            this.label5.Text = "学 段";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(16, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "学 籍 号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "项目评价查询";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // pnl_XiangQing
            // 
            this.pnl_XiangQing.Location = new System.Drawing.Point(776, 0);
            this.pnl_XiangQing.Name = "pnl_XiangQing";
            this.pnl_XiangQing.Size = new System.Drawing.Size(200, 10);
            this.pnl_XiangQing.TabIndex = 26;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle7.NullValue")));
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewImageColumn1.FillWeight = 1F;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // StudentChaXunAndOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.pnl_XiangQing);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StudentChaXunAndOutput";
            this.Text = "按学生查询与导出";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StudentChaXunAndOutput_FormClosed);
            this.Load += new System.EventHandler(this.StudentChaXunAndOutput_Load);
            this.Shown += new System.EventHandler(this.StudentChaXunAndOutput_Shown);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private standardDGV dgv_record;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.PictureBox btn_DaoChu;
        private System.Windows.Forms.ComboBox cb_Sort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_StuName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_Term;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown num_End;
        private System.Windows.Forms.NumericUpDown num_Start;
        private System.Windows.Forms.Label lab_year;
        private System.Windows.Forms.ComboBox cb_Class;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_StuNo;
        private System.Windows.Forms.ComboBox cb_Phase;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnl_XiangQing;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudentClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudyYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn Term;
        private System.Windows.Forms.DataGridViewTextBoxColumn stuUserLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgeResult;
        private System.Windows.Forms.DataGridViewLinkColumn ChaKan;
        private System.Windows.Forms.DataGridViewLinkColumn XiangQing;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
    }
}
