namespace Fenrotia.基础信息管理
{
    partial class OrganInfoManager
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganInfoManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dataGridView_Organ = new standardDGV();
            this.choose = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HighOrgan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_county = new System.Windows.Forms.Label();
            this.cbb_county = new System.Windows.Forms.ComboBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pic_chaxun = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Path = new System.Windows.Forms.Button();
            this.text_Path = new System.Windows.Forms.TextBox();
            this.lab_Path = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pic_xiazai = new System.Windows.Forms.PictureBox();
            this.pic_daoru = new System.Windows.Forms.PictureBox();
            this.text_name = new System.Windows.Forms.TextBox();
            this.pic_shanchu = new System.Windows.Forms.PictureBox();
            this.lab_name = new System.Windows.Forms.Label();
            this.pic_tianjia = new System.Windows.Forms.PictureBox();
            this.combo_high = new System.Windows.Forms.ComboBox();
            this.lab_type = new System.Windows.Forms.Label();
            this.lab_high = new System.Windows.Forms.Label();
            this.combo_type = new System.Windows.Forms.ComboBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Organ)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chaxun)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_xiazai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_shanchu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).BeginInit();
            this.SuspendLayout();
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(5, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 714);
            this.panel3.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.dataGridView_Organ);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.panel_Download);
            this.panel5.Controls.Add(this.panel_FenYe);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Location = new System.Drawing.Point(0, 166);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1090, 546);
            this.panel5.TabIndex = 83;
            // 
            // dataGridView_Organ
            // 
            this.dataGridView_Organ.AllowUserToAddRows = false;
            this.dataGridView_Organ.AllowUserToDeleteRows = false;
            this.dataGridView_Organ.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Organ.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Organ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Organ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Organ.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Organ.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Organ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Organ.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Organ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Organ.ColumnHeadersHeight = 30;
            this.dataGridView_Organ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Organ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.choose,
            this.number,
            this.OrganID,
            this.OrganName,
            this.OrganType,
            this.HighOrgan,
            this.operate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Organ.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Organ.DoubleRowColor = System.Drawing.Color.White;
            this.dataGridView_Organ.EnableHeadersVisualStyles = false;
            this.dataGridView_Organ.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Organ.Location = new System.Drawing.Point(20, 54);
            this.dataGridView_Organ.MergeColumnHeaderBackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView_Organ.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridView_Organ.MergeColumnNames")));
            this.dataGridView_Organ.MultiSelect = false;
            this.dataGridView_Organ.Name = "dataGridView_Organ";
            this.dataGridView_Organ.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Organ.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_Organ.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Organ.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dataGridView_Organ.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Organ.RowTemplate.Height = 30;
            this.dataGridView_Organ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Organ.SingleRowColor = System.Drawing.Color.White;
            this.dataGridView_Organ.Size = new System.Drawing.Size(1050, 458);
            this.dataGridView_Organ.TabIndex = 83;
            this.dataGridView_Organ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Organ_CellClick);
            this.dataGridView_Organ.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_Organ_RowPostPaint);
            // 
            // choose
            // 
            this.choose.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.choose.Frozen = true;
            this.choose.HeaderText = "全部选择";
            this.choose.Image = global::Fenrotia.Properties.Resources.复选框;
            this.choose.Name = "choose";
            this.choose.ReadOnly = true;
            this.choose.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.choose.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.choose.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 55;
            // 
            // OrganID
            // 
            this.OrganID.DataPropertyName = "OrganID";
            this.OrganID.HeaderText = "机构编号";
            this.OrganID.Name = "OrganID";
            this.OrganID.ReadOnly = true;
            // 
            // OrganName
            // 
            this.OrganName.DataPropertyName = "OrganName";
            this.OrganName.HeaderText = "机构名称";
            this.OrganName.Name = "OrganName";
            this.OrganName.ReadOnly = true;
            // 
            // OrganType
            // 
            this.OrganType.DataPropertyName = "OrganType";
            this.OrganType.HeaderText = "机构类型";
            this.OrganType.Name = "OrganType";
            this.OrganType.ReadOnly = true;
            this.OrganType.Visible = false;
            // 
            // HighOrgan
            // 
            this.HighOrgan.DataPropertyName = "HighOrgan";
            this.HighOrgan.HeaderText = "上级机构";
            this.HighOrgan.Name = "HighOrgan";
            this.HighOrgan.ReadOnly = true;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle6;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.operate.Name = "operate";
            this.operate.Text = "修改";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 82;
            this.label4.Text = "机构信息显示";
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
            this.panel_FenYe.BackColor = System.Drawing.Color.White;
            this.panel_FenYe.Location = new System.Drawing.Point(18, 517);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1052, 25);
            this.panel_FenYe.TabIndex = 25;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Location = new System.Drawing.Point(0, 517);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1070, 25);
            this.panel6.TabIndex = 65;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lab_county);
            this.panel1.Controls.Add(this.cbb_county);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pic_chaxun);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pic_xiazai);
            this.panel1.Controls.Add(this.pic_daoru);
            this.panel1.Controls.Add(this.text_name);
            this.panel1.Controls.Add(this.pic_shanchu);
            this.panel1.Controls.Add(this.lab_name);
            this.panel1.Controls.Add(this.pic_tianjia);
            this.panel1.Controls.Add(this.combo_high);
            this.panel1.Controls.Add(this.lab_type);
            this.panel1.Controls.Add(this.lab_high);
            this.panel1.Controls.Add(this.combo_type);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 160);
            this.panel1.TabIndex = 82;
            // 
            // lab_county
            // 
            this.lab_county.AutoSize = true;
            this.lab_county.BackColor = System.Drawing.Color.Transparent;
            this.lab_county.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_county.Location = new System.Drawing.Point(757, 59);
            this.lab_county.Name = "lab_county";
            this.lab_county.Size = new System.Drawing.Size(35, 14);
            this.lab_county.TabIndex = 104;
            this.lab_county.Text = "区县";
            this.lab_county.Visible = false;
            // 
            // cbb_county
            // 
            this.cbb_county.DisplayMember = "OrganName";
            this.cbb_county.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_county.DropDownWidth = 200;
            this.cbb_county.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_county.FormattingEnabled = true;
            this.cbb_county.Location = new System.Drawing.Point(798, 55);
            this.cbb_county.Name = "cbb_county";
            this.cbb_county.Size = new System.Drawing.Size(126, 22);
            this.cbb_county.TabIndex = 103;
            this.cbb_county.ValueMember = "OrganID";
            this.cbb_county.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(18, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(4, 14);
            this.pictureBox5.TabIndex = 73;
            this.pictureBox5.TabStop = false;
            // 
            // pic_chaxun
            // 
            this.pic_chaxun.Location = new System.Drawing.Point(18, 106);
            this.pic_chaxun.Name = "pic_chaxun";
            this.pic_chaxun.Size = new System.Drawing.Size(70, 36);
            this.pic_chaxun.TabIndex = 81;
            this.pic_chaxun.TabStop = false;
            this.pic_chaxun.Tag = "查询";
            this.pic_chaxun.Click += new System.EventHandler(this.SelectFunction);
            this.pic_chaxun.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_chaxun.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Controls.Add(this.btn_Path);
            this.panel2.Controls.Add(this.text_Path);
            this.panel2.Controls.Add(this.lab_Path);
            this.panel2.Location = new System.Drawing.Point(551, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(450, 12);
            this.panel2.TabIndex = 23;
            this.panel2.Visible = false;
            // 
            // btn_Path
            // 
            this.btn_Path.Location = new System.Drawing.Point(368, 22);
            this.btn_Path.Name = "btn_Path";
            this.btn_Path.Size = new System.Drawing.Size(75, 23);
            this.btn_Path.TabIndex = 11;
            this.btn_Path.Text = "浏览";
            this.btn_Path.UseVisualStyleBackColor = true;
            // 
            // text_Path
            // 
            this.text_Path.Location = new System.Drawing.Point(95, 24);
            this.text_Path.Name = "text_Path";
            this.text_Path.Size = new System.Drawing.Size(267, 21);
            this.text_Path.TabIndex = 9;
            // 
            // lab_Path
            // 
            this.lab_Path.AutoSize = true;
            this.lab_Path.Location = new System.Drawing.Point(12, 27);
            this.lab_Path.Name = "lab_Path";
            this.lab_Path.Size = new System.Drawing.Size(77, 12);
            this.lab_Path.TabIndex = 10;
            this.lab_Path.Text = "选择导入文件";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(28, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 74;
            this.label5.Text = "机构管理";
            // 
            // pic_xiazai
            // 
            this.pic_xiazai.Location = new System.Drawing.Point(350, 106);
            this.pic_xiazai.Name = "pic_xiazai";
            this.pic_xiazai.Size = new System.Drawing.Size(84, 36);
            this.pic_xiazai.TabIndex = 80;
            this.pic_xiazai.TabStop = false;
            this.pic_xiazai.Tag = "下载模板";
            this.pic_xiazai.Click += new System.EventHandler(this.SelectFunction);
            this.pic_xiazai.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_xiazai.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // pic_daoru
            // 
            this.pic_daoru.Location = new System.Drawing.Point(274, 106);
            this.pic_daoru.Name = "pic_daoru";
            this.pic_daoru.Size = new System.Drawing.Size(70, 36);
            this.pic_daoru.TabIndex = 79;
            this.pic_daoru.TabStop = false;
            this.pic_daoru.Tag = "导入";
            this.pic_daoru.Click += new System.EventHandler(this.SelectFunction);
            this.pic_daoru.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_daoru.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // text_name
            // 
            this.text_name.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.text_name.Location = new System.Drawing.Point(83, 55);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(100, 23);
            this.text_name.TabIndex = 0;
            // 
            // pic_shanchu
            // 
            this.pic_shanchu.Location = new System.Drawing.Point(184, 106);
            this.pic_shanchu.Name = "pic_shanchu";
            this.pic_shanchu.Size = new System.Drawing.Size(84, 36);
            this.pic_shanchu.TabIndex = 78;
            this.pic_shanchu.TabStop = false;
            this.pic_shanchu.Tag = "删除";
            this.pic_shanchu.Click += new System.EventHandler(this.SelectFunction);
            this.pic_shanchu.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_shanchu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // lab_name
            // 
            this.lab_name.AutoSize = true;
            this.lab_name.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lab_name.Location = new System.Drawing.Point(16, 59);
            this.lab_name.Name = "lab_name";
            this.lab_name.Size = new System.Drawing.Size(63, 14);
            this.lab_name.TabIndex = 1;
            this.lab_name.Text = "机构名称";
            // 
            // pic_tianjia
            // 
            this.pic_tianjia.Location = new System.Drawing.Point(94, 106);
            this.pic_tianjia.Name = "pic_tianjia";
            this.pic_tianjia.Size = new System.Drawing.Size(84, 36);
            this.pic_tianjia.TabIndex = 77;
            this.pic_tianjia.TabStop = false;
            this.pic_tianjia.Tag = "新增";
            this.pic_tianjia.Click += new System.EventHandler(this.SelectFunction);
            this.pic_tianjia.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_tianjia.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // combo_high
            // 
            this.combo_high.DisplayMember = "OrganName";
            this.combo_high.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_high.DropDownWidth = 200;
            this.combo_high.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_high.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combo_high.FormattingEnabled = true;
            this.combo_high.Location = new System.Drawing.Point(580, 55);
            this.combo_high.Name = "combo_high";
            this.combo_high.Size = new System.Drawing.Size(121, 22);
            this.combo_high.TabIndex = 4;
            this.combo_high.ValueMember = "OrganID";
            this.combo_high.Visible = false;
            // 
            // lab_type
            // 
            this.lab_type.AutoSize = true;
            this.lab_type.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_type.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lab_type.Location = new System.Drawing.Point(260, 59);
            this.lab_type.Name = "lab_type";
            this.lab_type.Size = new System.Drawing.Size(63, 14);
            this.lab_type.TabIndex = 7;
            this.lab_type.Text = "机构类型";
            // 
            // lab_high
            // 
            this.lab_high.AutoSize = true;
            this.lab_high.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_high.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lab_high.Location = new System.Drawing.Point(511, 59);
            this.lab_high.Name = "lab_high";
            this.lab_high.Size = new System.Drawing.Size(63, 14);
            this.lab_high.TabIndex = 5;
            this.lab_high.Text = "上级机构";
            this.lab_high.Visible = false;
            // 
            // combo_type
            // 
            this.combo_type.DisplayMember = "CodeName";
            this.combo_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_type.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.combo_type.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.combo_type.FormattingEnabled = true;
            this.combo_type.Location = new System.Drawing.Point(325, 55);
            this.combo_type.Name = "combo_type";
            this.combo_type.Size = new System.Drawing.Size(121, 22);
            this.combo_type.TabIndex = 6;
            this.combo_type.ValueMember = "CodeID";
            this.combo_type.SelectedIndexChanged += new System.EventHandler(this.combo_type_SelectedIndexChanged);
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
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // OrganInfoManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OrganInfoManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "机构管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrganInfoManager_FormClosed);
            this.Load += new System.EventHandler(this.OrganInfoManager_Load);
            this.Shown += new System.EventHandler(this.OrganInfoManager_Shown);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Organ)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chaxun)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_xiazai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_shanchu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tianjia)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Path;
        private System.Windows.Forms.TextBox text_Path;
        private System.Windows.Forms.Label lab_Path;
        private System.Windows.Forms.Label lab_type;
        private System.Windows.Forms.ComboBox combo_type;
        private System.Windows.Forms.Label lab_high;
        private System.Windows.Forms.ComboBox combo_high;
        private System.Windows.Forms.Label lab_name;
        private System.Windows.Forms.TextBox text_name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pic_tianjia;
        private System.Windows.Forms.PictureBox pic_xiazai;
        private System.Windows.Forms.PictureBox pic_daoru;
        private System.Windows.Forms.PictureBox pic_shanchu;
        private System.Windows.Forms.PictureBox pic_chaxun;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel6;
        private standardDGV dataGridView_Organ;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.DataGridViewImageColumn choose;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganID;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganType;
        private System.Windows.Forms.DataGridViewTextBoxColumn HighOrgan;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private System.Windows.Forms.Label lab_county;
        private System.Windows.Forms.ComboBox cbb_county;
    }
}
