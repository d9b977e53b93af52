namespace Fenrotia
{
    partial class SchoolActivatedState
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchoolActivatedState));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActiveState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CityID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.schoolcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.schoolactivecount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activerate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.lab_selectstyle = new System.Windows.Forms.Label();
            this.cb_selectstyle = new System.Windows.Forms.ComboBox();
            this.btn_DaoChu = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbb_ActiveState = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbb_School = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_SchoolName = new System.Windows.Forms.TextBox();
            this.cbb_County = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.cbb_City = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).BeginInit();
            this.SuspendLayout();
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.White;
            this.panel_Load.Controls.Add(this.panel_FenYe);
            this.panel_Load.Controls.Add(this.dgv_Record);
            this.panel_Load.Controls.Add(this.label4);
            this.panel_Load.Controls.Add(this.panel_Download);
            this.panel_Load.Location = new System.Drawing.Point(5, 196);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 529);
            this.panel_Load.TabIndex = 77;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(18, 496);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1053, 25);
            this.panel_FenYe.TabIndex = 80;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select,
            this.number,
            this.CountyName,
            this.SchoolName,
            this.SchoolID,
            this.ActiveState,
            this.CityName,
            this.CityID,
            this.CountyID,
            this.schoolcount,
            this.schoolactivecount,
            this.activerate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.Location = new System.Drawing.Point(20, 54);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_Record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.Height = 30;
            this.dgv_Record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Record.Size = new System.Drawing.Size(1050, 436);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select
            // 
            this.Select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select.Frozen = true;
            this.Select.HeaderText = "全部选择";
            this.Select.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select.Visible = false;
            this.Select.Width = 75;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 50;
            // 
            // CountyName
            // 
            this.CountyName.DataPropertyName = "CountyName";
            this.CountyName.HeaderText = "区县名称";
            this.CountyName.Name = "CountyName";
            this.CountyName.ReadOnly = true;
            // 
            // SchoolName
            // 
            this.SchoolName.DataPropertyName = "SchoolName";
            this.SchoolName.FillWeight = 120F;
            this.SchoolName.HeaderText = "学校名称";
            this.SchoolName.Name = "SchoolName";
            this.SchoolName.ReadOnly = true;
            // 
            // SchoolID
            // 
            this.SchoolID.DataPropertyName = "SchoolID";
            this.SchoolID.FillWeight = 90F;
            this.SchoolID.HeaderText = "学校ID";
            this.SchoolID.Name = "SchoolID";
            this.SchoolID.ReadOnly = true;
            this.SchoolID.Visible = false;
            // 
            // ActiveState
            // 
            this.ActiveState.DataPropertyName = "ActiveState";
            this.ActiveState.HeaderText = "激活状态";
            this.ActiveState.Name = "ActiveState";
            this.ActiveState.ReadOnly = true;
            // 
            // CityName
            // 
            this.CityName.DataPropertyName = "CityName";
            this.CityName.HeaderText = "市";
            this.CityName.Name = "CityName";
            this.CityName.ReadOnly = true;
            this.CityName.Visible = false;
            // 
            // CityID
            // 
            this.CityID.DataPropertyName = "CityID";
            this.CityID.HeaderText = "市ID";
            this.CityID.Name = "CityID";
            this.CityID.ReadOnly = true;
            this.CityID.Visible = false;
            // 
            // CountyID
            // 
            this.CountyID.DataPropertyName = "CountyID";
            this.CountyID.FillWeight = 60F;
            this.CountyID.HeaderText = "区县ID";
            this.CountyID.Name = "CountyID";
            this.CountyID.ReadOnly = true;
            this.CountyID.Visible = false;
            // 
            // schoolcount
            // 
            this.schoolcount.DataPropertyName = "schoolcount";
            this.schoolcount.HeaderText = "学校数";
            this.schoolcount.Name = "schoolcount";
            this.schoolcount.Visible = false;
            // 
            // schoolactivecount
            // 
            this.schoolactivecount.DataPropertyName = "schoolactivecount";
            this.schoolactivecount.HeaderText = "已激活数";
            this.schoolactivecount.Name = "schoolactivecount";
            this.schoolactivecount.Visible = false;
            // 
            // activerate
            // 
            this.activerate.DataPropertyName = "activerate";
            this.activerate.HeaderText = "激活率";
            this.activerate.Name = "activerate";
            this.activerate.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 78;
            this.label4.Text = "激活信息显示";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 77;
            // 
            // panel_Date
            // 
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.White;
            this.panel_Date.Controls.Add(this.pictureBox4);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Location = new System.Drawing.Point(5, 10);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1090, 180);
            this.panel_Date.TabIndex = 76;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 85;
            this.pictureBox4.TabStop = false;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.White;
            this.panel_ChaXun.Controls.Add(this.lab_selectstyle);
            this.panel_ChaXun.Controls.Add(this.cb_selectstyle);
            this.panel_ChaXun.Controls.Add(this.btn_DaoChu);
            this.panel_ChaXun.Controls.Add(this.label3);
            this.panel_ChaXun.Controls.Add(this.cbb_ActiveState);
            this.panel_ChaXun.Controls.Add(this.label6);
            this.panel_ChaXun.Controls.Add(this.cbb_School);
            this.panel_ChaXun.Controls.Add(this.label5);
            this.panel_ChaXun.Controls.Add(this.txt_SchoolName);
            this.panel_ChaXun.Controls.Add(this.cbb_County);
            this.panel_ChaXun.Controls.Add(this.label2);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.cbb_City);
            this.panel_ChaXun.Controls.Add(this.label1);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1087, 139);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // lab_selectstyle
            // 
            this.lab_selectstyle.AutoSize = true;
            this.lab_selectstyle.BackColor = System.Drawing.Color.Transparent;
            this.lab_selectstyle.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_selectstyle.Location = new System.Drawing.Point(18, 20);
            this.lab_selectstyle.Name = "lab_selectstyle";
            this.lab_selectstyle.Size = new System.Drawing.Size(63, 14);
            this.lab_selectstyle.TabIndex = 102;
            this.lab_selectstyle.Text = "查询方式";
            // 
            // cb_selectstyle
            // 
            this.cb_selectstyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_selectstyle.DropDownWidth = 200;
            this.cb_selectstyle.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_selectstyle.FormattingEnabled = true;
            this.cb_selectstyle.Items.AddRange(new object[] {
            "按激活状态",
            "按激活率"});
            this.cb_selectstyle.Location = new System.Drawing.Point(82, 16);
            this.cb_selectstyle.Name = "cb_selectstyle";
            this.cb_selectstyle.Size = new System.Drawing.Size(126, 22);
            this.cb_selectstyle.TabIndex = 101;
            this.cb_selectstyle.SelectedIndexChanged += new System.EventHandler(this.cb_selectstyle_SelectedIndexChanged);
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(94, 96);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(70, 36);
            this.btn_DaoChu.TabIndex = 100;
            this.btn_DaoChu.TabStop = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            this.btn_DaoChu.MouseEnter += new System.EventHandler(this.btn_DaoChu_MouseEnter);
            this.btn_DaoChu.MouseLeave += new System.EventHandler(this.btn_DaoChu_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.Location = new System.Drawing.Point(16, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 81;
            this.label3.Text = "激活状态";
            // 
            // cbb_ActiveState
            // 
            this.cbb_ActiveState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ActiveState.DropDownWidth = 200;
            this.cbb_ActiveState.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_ActiveState.FormattingEnabled = true;
            this.cbb_ActiveState.Items.AddRange(new object[] {
            "全部",
            "已激活",
            "未激活"});
            this.cbb_ActiveState.Location = new System.Drawing.Point(80, 57);
            this.cbb_ActiveState.Name = "cbb_ActiveState";
            this.cbb_ActiveState.Size = new System.Drawing.Size(126, 22);
            this.cbb_ActiveState.TabIndex = 80;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.Location = new System.Drawing.Point(649, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 79;
            this.label6.Text = "学校";
            // 
            // cbb_School
            // 
            this.cbb_School.DisplayMember = "OrganName";
            this.cbb_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_School.DropDownWidth = 200;
            this.cbb_School.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_School.FormattingEnabled = true;
            this.cbb_School.Location = new System.Drawing.Point(685, 17);
            this.cbb_School.Name = "cbb_School";
            this.cbb_School.Size = new System.Drawing.Size(126, 22);
            this.cbb_School.TabIndex = 78;
            this.cbb_School.ValueMember = "OrganID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(446, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 77;
            this.label5.Text = "区县";
            // 
            // txt_SchoolName
            // 
            this.txt_SchoolName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_SchoolName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_SchoolName.Location = new System.Drawing.Point(280, 58);
            this.txt_SchoolName.Name = "txt_SchoolName";
            this.txt_SchoolName.Size = new System.Drawing.Size(126, 23);
            this.txt_SchoolName.TabIndex = 76;
            // 
            // cbb_County
            // 
            this.cbb_County.DisplayMember = "OrganName";
            this.cbb_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_County.DropDownWidth = 200;
            this.cbb_County.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_County.FormattingEnabled = true;
            this.cbb_County.Location = new System.Drawing.Point(482, 17);
            this.cbb_County.Name = "cbb_County";
            this.cbb_County.Size = new System.Drawing.Size(126, 22);
            this.cbb_County.TabIndex = 74;
            this.cbb_County.ValueMember = "OrganID";
            this.cbb_County.SelectedIndexChanged += new System.EventHandler(this.cbb_County_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(216, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 73;
            this.label2.Text = "学校名称";
            // 
            // btn_OK_ChaXun
            // 
            this.btn_OK_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_ChaXun.Location = new System.Drawing.Point(18, 96);
            this.btn_OK_ChaXun.Name = "btn_OK_ChaXun";
            this.btn_OK_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_OK_ChaXun.TabIndex = 28;
            this.btn_OK_ChaXun.TabStop = false;
            this.btn_OK_ChaXun.Tag = "查询";
            this.btn_OK_ChaXun.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_ChaXun.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_ChaXun.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // cbb_City
            // 
            this.cbb_City.DisplayMember = "OrganName";
            this.cbb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_City.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_City.FormattingEnabled = true;
            this.cbb_City.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_City.Location = new System.Drawing.Point(281, 17);
            this.cbb_City.Name = "cbb_City";
            this.cbb_City.Size = new System.Drawing.Size(126, 22);
            this.cbb_City.TabIndex = 30;
            this.cbb_City.ValueMember = "OrganID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(259, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "市";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 10);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(136, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "学校激活状态统计";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 2F;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 78;
            // 
            // SchoolActivatedState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel_Load);
            this.Controls.Add(this.panel_Date);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SchoolActivatedState";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "学校激活状态统计";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrganInfoManager_FormClosed);
            this.Load += new System.EventHandler(this.OrganInfoManager_Load);
            this.Shown += new System.EventHandler(this.OrganInfoManager_Shown);
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panel_Load;
        private standardDGV dgv_Record;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.ComboBox cbb_City;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.ComboBox cbb_County;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_SchoolName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbb_School;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbb_ActiveState;
        private System.Windows.Forms.PictureBox btn_DaoChu;
        private System.Windows.Forms.Label lab_selectstyle;
        private System.Windows.Forms.ComboBox cb_selectstyle;
        private System.Windows.Forms.DataGridViewImageColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActiveState;
        private System.Windows.Forms.DataGridViewTextBoxColumn CityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CityID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn schoolcount;
        private System.Windows.Forms.DataGridViewTextBoxColumn schoolactivecount;
        private System.Windows.Forms.DataGridViewTextBoxColumn activerate;
    }
}
