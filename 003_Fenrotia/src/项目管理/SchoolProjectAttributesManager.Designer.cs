namespace Fenrotia.项目管理
{
    partial class SchoolProjectAttributesManager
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchoolProjectAttributesManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Return = new System.Windows.Forms.PictureBox();
            this.lab_ProjectName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.AttributeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttributeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttributeValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttributeValueRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttributeValueIFNull = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TiShi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Function = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Return);
            this.panel1.Controls.Add(this.lab_ProjectName);
            this.panel1.Controls.Add(this.label3);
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
            // btn_Return
            // 
            this.btn_Return.Location = new System.Drawing.Point(276, 70);
            this.btn_Return.Name = "btn_Return";
            this.btn_Return.Size = new System.Drawing.Size(116, 40);
            this.btn_Return.TabIndex = 93;
            this.btn_Return.TabStop = false;
            this.btn_Return.Click += new System.EventHandler(this.btn_Return_Click);
            this.btn_Return.MouseEnter += new System.EventHandler(this.btn_Return_MouseEnter);
            this.btn_Return.MouseLeave += new System.EventHandler(this.btn_Return_MouseLeave);
            // 
            // lab_ProjectName
            // 
            this.lab_ProjectName.AutoSize = true;
            this.lab_ProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_ProjectName.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_ProjectName.Location = new System.Drawing.Point(107, 40);
            this.lab_ProjectName.Name = "lab_ProjectName";
            this.lab_ProjectName.Size = new System.Drawing.Size(88, 16);
            this.lab_ProjectName.TabIndex = 92;
            this.lab_ProjectName.Text = "精读一本书";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label3.Location = new System.Drawing.Point(18, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 91;
            this.label3.Text = "当前项目：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(20, 71);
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
            this.pic_tianjia.Location = new System.Drawing.Point(96, 71);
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
            this.cb_County.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County.FormattingEnabled = true;
            this.cb_County.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_County.Location = new System.Drawing.Point(568, 81);
            this.cb_County.Name = "cb_County";
            this.cb_County.Size = new System.Drawing.Size(126, 22);
            this.cb_County.TabIndex = 89;
            this.cb_County.ValueMember = "OrganID";
            this.cb_County.Visible = false;
            this.cb_County.SelectedIndexChanged += new System.EventHandler(this.cb_County_SelectedIndexChanged);
            // 
            // cb_School
            // 
            this.cb_School.DisplayMember = "OrganName";
            this.cb_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_School.FormattingEnabled = true;
            this.cb_School.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cb_School.Location = new System.Drawing.Point(768, 81);
            this.cb_School.Name = "cb_School";
            this.cb_School.Size = new System.Drawing.Size(126, 22);
            this.cb_School.TabIndex = 88;
            this.cb_School.ValueMember = "OrganID";
            this.cb_School.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label8.Location = new System.Drawing.Point(721, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 87;
            this.label8.Text = "学校";
            this.label8.Visible = false;
            // 
            // lab_year
            // 
            this.lab_year.AutoSize = true;
            this.lab_year.BackColor = System.Drawing.Color.Transparent;
            this.lab_year.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_year.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab_year.Location = new System.Drawing.Point(521, 87);
            this.lab_year.Name = "lab_year";
            this.lab_year.Size = new System.Drawing.Size(35, 14);
            this.lab_year.TabIndex = 86;
            this.lab_year.Text = "区县";
            this.lab_year.Visible = false;
            // 
            // cb_City
            // 
            this.cb_City.DisplayMember = "SectionName";
            this.cb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_City.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_City.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_City.FormattingEnabled = true;
            this.cb_City.Items.AddRange(new object[] {
            "青岛市"});
            this.cb_City.Location = new System.Drawing.Point(374, 81);
            this.cb_City.Name = "cb_City";
            this.cb_City.Size = new System.Drawing.Size(126, 22);
            this.cb_City.TabIndex = 85;
            this.cb_City.ValueMember = "SectionID";
            this.cb_City.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label6.Location = new System.Drawing.Point(341, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 84;
            this.label6.Text = "市";
            this.label6.Visible = false;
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
            this.pictureBox1.Location = new System.Drawing.Point(186, 71);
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
            this.label2.Size = new System.Drawing.Size(168, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = "学校特色项目内容管理";
            // 
            // text_name
            // 
            this.text_name.Font = new System.Drawing.Font("黑体", 10.5F);
            this.text_name.Location = new System.Drawing.Point(766, 51);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(128, 23);
            this.text_name.TabIndex = 22;
            this.text_name.Visible = false;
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
            this.label1.Location = new System.Drawing.Point(700, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "项目名称";
            this.label1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel_FenYe);
            this.panel2.Controls.Add(this.panel_Download);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dataGridView_Project);
            this.panel2.Location = new System.Drawing.Point(5, 126);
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
            this.AttributeID,
            this.AttributeName,
            this.AttributeValueType,
            this.AttributeValueRange,
            this.AttributeValueIFNull,
            this.TiShi,
            this.Function,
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
            this.ProjectID.FillWeight = 4F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectName.DefaultCellStyle = dataGridViewCellStyle7;
            this.ProjectName.FillWeight = 6F;
            this.ProjectName.HeaderText = "项目名称";
            this.ProjectName.Name = "ProjectName";
            // 
            // CountyName
            // 
            this.CountyName.DataPropertyName = "CountyName";
            this.CountyName.FillWeight = 4F;
            this.CountyName.HeaderText = "区县";
            this.CountyName.Name = "CountyName";
            this.CountyName.Visible = false;
            // 
            // SchoolName
            // 
            this.SchoolName.DataPropertyName = "SchoolName";
            this.SchoolName.FillWeight = 5F;
            this.SchoolName.HeaderText = "学校";
            this.SchoolName.Name = "SchoolName";
            this.SchoolName.Visible = false;
            // 
            // AttributeID
            // 
            this.AttributeID.DataPropertyName = "AttributeID";
            this.AttributeID.FillWeight = 4F;
            this.AttributeID.HeaderText = "属性编号";
            this.AttributeID.Name = "AttributeID";
            this.AttributeID.ReadOnly = true;
            // 
            // AttributeName
            // 
            this.AttributeName.DataPropertyName = "AttributeName";
            this.AttributeName.FillWeight = 5F;
            this.AttributeName.HeaderText = "属性名称";
            this.AttributeName.Name = "AttributeName";
            this.AttributeName.ReadOnly = true;
            // 
            // AttributeValueType
            // 
            this.AttributeValueType.DataPropertyName = "AttributeValueType";
            this.AttributeValueType.FillWeight = 5F;
            this.AttributeValueType.HeaderText = "属性值类型";
            this.AttributeValueType.Name = "AttributeValueType";
            this.AttributeValueType.ReadOnly = true;
            // 
            // AttributeValueRange
            // 
            this.AttributeValueRange.DataPropertyName = "AttributeValueRange";
            this.AttributeValueRange.FillWeight = 5F;
            this.AttributeValueRange.HeaderText = "属性值范围";
            this.AttributeValueRange.Name = "AttributeValueRange";
            this.AttributeValueRange.ReadOnly = true;
            // 
            // AttributeValueIFNull
            // 
            this.AttributeValueIFNull.DataPropertyName = "AttributeValueIFNull";
            this.AttributeValueIFNull.FillWeight = 5F;
            this.AttributeValueIFNull.HeaderText = "是否可为空";
            this.AttributeValueIFNull.Name = "AttributeValueIFNull";
            this.AttributeValueIFNull.ReadOnly = true;
            // 
            // TiShi
            // 
            this.TiShi.DataPropertyName = "TiShi";
            this.TiShi.FillWeight = 10F;
            this.TiShi.HeaderText = "提示信息";
            this.TiShi.Name = "TiShi";
            this.TiShi.ReadOnly = true;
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
            // SchoolProjectAttributesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 719);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SchoolProjectAttributesManager";
            // 页面嵌入主界面（TopLevel=false）显示；Mono 下 CenterScreen 会按屏幕居中定位而移出主界面，与同类页面一样用 CenterParent
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SchoolProjectManager";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SchoolProjectAttributesManager_FormClosed);
            this.Load += new System.EventHandler(this.SchoolProjectManager_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).EndInit();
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
        private System.Windows.Forms.Label lab_ProjectName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox btn_Return;
        private System.Windows.Forms.DataGridViewImageColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeValueType;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeValueRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeValueIFNull;
        private System.Windows.Forms.DataGridViewTextBoxColumn TiShi;
        private System.Windows.Forms.DataGridViewLinkColumn Function;
        private System.Windows.Forms.DataGridViewTextBoxColumn Select;
    }
}
