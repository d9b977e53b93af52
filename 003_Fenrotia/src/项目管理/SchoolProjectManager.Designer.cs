namespace Fenrotia.项目管理
{
    partial class SchoolProjectManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchoolProjectManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pic_tianjia = new System.Windows.Forms.PictureBox();
            this.cb_County = new System.Windows.Forms.ComboBox();
            this.cb_School = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_year = new System.Windows.Forms.Label();
            this.cb_City = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_ChaXun = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.text_name = new System.Windows.Forms.TextBox();
            this.btn_XinZeng = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView_Project = new standardDGV();
            this.Check = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Function = new System.Windows.Forms.DataGridViewLinkColumn();
            this.AttributeManager = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.pnl_xiangmu = new System.Windows.Forms.Panel();
            this.pnl_shuxingguanli = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).BeginInit();
            this.pnl_xiangmu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pic_tianjia);
            this.panel1.Controls.Add(this.cb_County);
            this.panel1.Controls.Add(this.cb_School);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lab_year);
            this.panel1.Controls.Add(this.cb_City);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btn_ChaXun);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.text_name);
            this.panel1.Controls.Add(this.btn_XinZeng);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 120);
            this.panel1.TabIndex = 82;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(20, 81);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(70, 36);
            this.pictureBox2.TabIndex = 90;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.pictureBox2.MouseEnter += new System.EventHandler(this.pictureBox2_MouseEnter);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            // 
            // pic_tianjia
            // 
            this.pic_tianjia.Location = new System.Drawing.Point(96, 81);
            this.pic_tianjia.Name = "pic_tianjia";
            this.pic_tianjia.Size = new System.Drawing.Size(84, 36);
            this.pic_tianjia.TabIndex = 84;
            this.pic_tianjia.TabStop = false;
            this.pic_tianjia.Tag = "新增";
            this.pic_tianjia.Click += new System.EventHandler(this.btn_XinZeng_Click);
            this.pic_tianjia.MouseEnter += new System.EventHandler(this.pic_tianjia_MouseEnter);
            this.pic_tianjia.MouseLeave += new System.EventHandler(this.pic_tianjia_MouseLeave);
            // 
            // cb_County
            // 
            this.cb_County.DisplayMember = "OrganName";
            this.cb_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County.DropDownWidth = 200;
            this.cb_County.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County.FormattingEnabled = true;
            this.cb_County.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_County.Location = new System.Drawing.Point(246, 43);
            this.cb_County.Name = "cb_County";
            this.cb_County.Size = new System.Drawing.Size(126, 22);
            this.cb_County.TabIndex = 89;
            this.cb_County.ValueMember = "OrganID";
            this.cb_County.SelectedIndexChanged += new System.EventHandler(this.cb_County_SelectedIndexChanged);
            // 
            // cb_School
            // 
            this.cb_School.DisplayMember = "OrganName";
            this.cb_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School.DropDownWidth = 200;
            this.cb_School.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_School.FormattingEnabled = true;
            this.cb_School.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cb_School.Location = new System.Drawing.Point(446, 43);
            this.cb_School.Name = "cb_School";
            this.cb_School.Size = new System.Drawing.Size(126, 22);
            this.cb_School.TabIndex = 88;
            this.cb_School.ValueMember = "OrganID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label8.Location = new System.Drawing.Point(399, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 87;
            this.label8.Text = "学校";
            // 
            // lab_year
            // 
            this.lab_year.AutoSize = true;
            this.lab_year.BackColor = System.Drawing.Color.Transparent;
            this.lab_year.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_year.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab_year.Location = new System.Drawing.Point(199, 49);
            this.lab_year.Name = "lab_year";
            this.lab_year.Size = new System.Drawing.Size(35, 14);
            this.lab_year.TabIndex = 86;
            this.lab_year.Text = "区县";
            // 
            // cb_City
            // 
            this.cb_City.DisplayMember = "SectionName";
            this.cb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_City.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_City.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_City.FormattingEnabled = true;
            this.cb_City.Items.AddRange(new object[] {
            "示例市"});
            this.cb_City.Location = new System.Drawing.Point(52, 43);
            this.cb_City.Name = "cb_City";
            this.cb_City.Size = new System.Drawing.Size(126, 22);
            this.cb_City.TabIndex = 85;
            this.cb_City.ValueMember = "SectionID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label6.Location = new System.Drawing.Point(19, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 84;
            this.label6.Text = "市";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(20, 9);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 83;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(186, 81);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 36);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btn_ShanChu_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave_1);
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.Location = new System.Drawing.Point(975, 51);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(75, 23);
            this.btn_ChaXun.TabIndex = 25;
            this.btn_ChaXun.Text = "查询";
            this.btn_ChaXun.UseVisualStyleBackColor = true;
            this.btn_ChaXun.Visible = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(33, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = "学校特色项目管理";
            // 
            // text_name
            // 
            this.text_name.Font = new System.Drawing.Font("黑体", 10.5F);
            this.text_name.Location = new System.Drawing.Point(672, 43);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(128, 23);
            this.text_name.TabIndex = 22;
            // 
            // btn_XinZeng
            // 
            this.btn_XinZeng.Location = new System.Drawing.Point(942, 22);
            this.btn_XinZeng.Name = "btn_XinZeng";
            this.btn_XinZeng.Size = new System.Drawing.Size(75, 23);
            this.btn_XinZeng.TabIndex = 23;
            this.btn_XinZeng.Text = "新增";
            this.btn_XinZeng.UseVisualStyleBackColor = true;
            this.btn_XinZeng.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(606, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "项目名称";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel_FenYe);
            this.panel2.Controls.Add(this.panel_Download);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dataGridView_Project);
            this.panel2.Location = new System.Drawing.Point(5, 123);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 588);
            this.panel2.TabIndex = 83;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 561);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 83;
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 82;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "项目信息显示";
            // 
            // dataGridView_Project
            // 
            this.dataGridView_Project.AllowUserToAddRows = false;
            this.dataGridView_Project.AllowUserToDeleteRows = false;
            this.dataGridView_Project.AllowUserToResizeColumns = false;
            this.dataGridView_Project.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Project.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Project.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Project.ColumnHeadersHeight = 30;
            this.dataGridView_Project.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check,
            this.number,
            this.ProjectID,
            this.ProjectName,
            this.CountyName,
            this.SchoolName,
            this.Function,
            this.AttributeManager,
            this.Select});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Project.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Project.DoubleRowColor = System.Drawing.Color.White;
            this.dataGridView_Project.EnableHeadersVisualStyles = false;
            this.dataGridView_Project.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Project.Location = new System.Drawing.Point(21, 54);
            this.dataGridView_Project.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dataGridView_Project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridView_Project.MergeColumnNames")));
            this.dataGridView_Project.Name = "dataGridView_Project";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Project.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_Project.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowTemplate.Height = 30;
            this.dataGridView_Project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Project.SingleRowColor = System.Drawing.Color.White;
            this.dataGridView_Project.Size = new System.Drawing.Size(1050, 500);
            this.dataGridView_Project.TabIndex = 21;
            this.dataGridView_Project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Project_CellClick);
            this.dataGridView_Project.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_Project_RowPostPaint_1);
            // 
            // Check
            // 
            this.Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Check.FillWeight = 1F;
            this.Check.Frozen = true;
            this.Check.HeaderText = "全部选择";
            this.Check.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Check.MinimumWidth = 80;
            this.Check.Name = "Check";
            this.Check.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.FillWeight = 1F;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.Width = 45;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectID.DefaultCellStyle = dataGridViewCellStyle6;
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle7;
            this.ProjectName.FillWeight = 4F;
            this.ProjectName.HeaderText = "项目名称";
            this.ProjectName.Name = "ProjectName";
            // 
            // CountyName
            // 
            this.CountyName.DataPropertyName = "CountyName";
            this.CountyName.FillWeight = 4F;
            this.CountyName.HeaderText = "区县";
            this.CountyName.Name = "CountyName";
            // 
            // SchoolName
            // 
            this.SchoolName.DataPropertyName = "SchoolName";
            this.SchoolName.FillWeight = 5F;
            this.SchoolName.HeaderText = "学校";
            this.SchoolName.Name = "SchoolName";
            // 
            // Function
            // 
            this.Function.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.Function.FillWeight = 3F;
            this.Function.HeaderText = "操作";
            this.Function.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.Function.Name = "Function";
            this.Function.Text = "修改";
            this.Function.UseColumnTextForLinkValue = true;
            this.Function.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // AttributeManager
            // 
            this.AttributeManager.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.AttributeManager.FillWeight = 3F;
            this.AttributeManager.HeaderText = "项目内容管理";
            this.AttributeManager.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.AttributeManager.Name = "AttributeManager";
            this.AttributeManager.ReadOnly = true;
            this.AttributeManager.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AttributeManager.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.AttributeManager.Text = "项目内容管理";
            this.AttributeManager.UseColumnTextForLinkValue = true;
            this.AttributeManager.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // Select
            // 
            this.Select.DataPropertyName = "State";
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // pnl_xiangmu
            // 
            this.pnl_xiangmu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_xiangmu.Controls.Add(this.panel1);
            this.pnl_xiangmu.Controls.Add(this.panel2);
            this.pnl_xiangmu.Location = new System.Drawing.Point(0, 10);
            this.pnl_xiangmu.Name = "pnl_xiangmu";
            this.pnl_xiangmu.Size = new System.Drawing.Size(1100, 710);
            this.pnl_xiangmu.TabIndex = 84;
            // 
            // pnl_shuxingguanli
            // 
            this.pnl_shuxingguanli.Location = new System.Drawing.Point(433, 0);
            this.pnl_shuxingguanli.Name = "pnl_shuxingguanli";
            this.pnl_shuxingguanli.Size = new System.Drawing.Size(200, 10);
            this.pnl_shuxingguanli.TabIndex = 85;
            // 
            // SchoolProjectManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.pnl_shuxingguanli);
            this.Controls.Add(this.pnl_xiangmu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SchoolProjectManager";
            // 页面嵌入主界面（TopLevel=false）显示；Mono 下 CenterScreen 会按屏幕居中定位而移出主界面，与同类页面一样用 CenterParent
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SchoolProjectManager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SchoolProjectManager_FormClosed);
            this.Load += new System.EventHandler(this.SchoolProjectManager_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).EndInit();
            this.pnl_xiangmu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_ChaXun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox text_name;
        private System.Windows.Forms.Button btn_XinZeng;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Label label4;
        private standardDGV dataGridView_Project;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.ComboBox cb_County;
        private System.Windows.Forms.ComboBox cb_School;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_year;
        private System.Windows.Forms.ComboBox cb_City;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pic_tianjia;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Panel pnl_xiangmu;
        private System.Windows.Forms.Panel pnl_shuxingguanli;
        private System.Windows.Forms.DataGridViewImageColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolName;
        private System.Windows.Forms.DataGridViewLinkColumn Function;
        private System.Windows.Forms.DataGridViewLinkColumn AttributeManager;
        private System.Windows.Forms.DataGridViewTextBoxColumn Select;
    }
}
