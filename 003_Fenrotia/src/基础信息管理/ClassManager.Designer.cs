using System.Collections.Generic;

namespace Fenrotia.基础信息管理
{
    partial class ClassManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.btn_OK_Batch = new System.Windows.Forms.PictureBox();
            this.btn_OK_Delete = new System.Windows.Forms.PictureBox();
            this.btn_OK_Add = new System.Windows.Forms.PictureBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.cbb_Grade = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_Class = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Batch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Add)).BeginInit();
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
            this.panel_Load.Location = new System.Drawing.Point(5, 176);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 546);
            this.panel_Load.TabIndex = 77;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(18, 517);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1053, 25);
            this.panel_FenYe.TabIndex = 81;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToResizeColumns = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select2,
            this.Select,
            this.number,
            this.GradeName,
            this.OrganID,
            this.ClassName,
            this.operate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Record.Location = new System.Drawing.Point(20, 54);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dgv_Record.MergeColumnNames = ((List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_Record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Record.RowTemplate.Height = 30;
            this.dgv_Record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Record.Size = new System.Drawing.Size(1050, 459);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select2
            // 
            this.Select2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select2.Frozen = true;
            this.Select2.HeaderText = "全部选择";
            this.Select2.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select2.MinimumWidth = 80;
            this.Select2.Name = "Select2";
            this.Select2.ReadOnly = true;
            this.Select2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select2.Width = 80;
            // 
            // Select
            // 
            this.Select.HeaderText = "Select1";
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Visible = false;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.GradeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.GradeName.HeaderText = "年级";
            this.GradeName.MinimumWidth = 80;
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // OrganID
            // 
            this.OrganID.DataPropertyName = "OrganID";
            this.OrganID.HeaderText = "机构编号";
            this.OrganID.Name = "OrganID";
            this.OrganID.ReadOnly = true;
            this.OrganID.Visible = false;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.FillWeight = 300F;
            this.ClassName.HeaderText = "班级";
            this.ClassName.MinimumWidth = 200;
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle7;
            this.operate.FillWeight = 60F;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.operate.MinimumWidth = 45;
            this.operate.Name = "operate";
            this.operate.Text = "修改";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 78;
            this.label4.Text = "班级管理显示";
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
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.White;
            this.panel_Date.Controls.Add(this.lab_Taler);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Location = new System.Drawing.Point(5, 10);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1090, 160);
            this.panel_Date.TabIndex = 76;
            // 
            // lab_Taler
            // 
            this.lab_Taler.BackColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_Taler.Location = new System.Drawing.Point(18, 10);
            this.lab_Taler.Name = "lab_Taler";
            this.lab_Taler.Size = new System.Drawing.Size(4, 14);
            this.lab_Taler.TabIndex = 71;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.White;
            this.panel_ChaXun.Controls.Add(this.btn_OK_Batch);
            this.panel_ChaXun.Controls.Add(this.btn_OK_Delete);
            this.panel_ChaXun.Controls.Add(this.btn_OK_Add);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.cbb_Grade);
            this.panel_ChaXun.Controls.Add(this.label1);
            this.panel_ChaXun.Controls.Add(this.cbb_Class);
            this.panel_ChaXun.Controls.Add(this.label3);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1087, 103);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // btn_OK_Batch
            // 
            this.btn_OK_Batch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_Batch.Location = new System.Drawing.Point(274, 53);
            this.btn_OK_Batch.Name = "btn_OK_Batch";
            this.btn_OK_Batch.Size = new System.Drawing.Size(116, 36);
            this.btn_OK_Batch.TabIndex = 73;
            this.btn_OK_Batch.TabStop = false;
            this.btn_OK_Batch.Tag = "批量新增";
            this.btn_OK_Batch.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_Batch.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_Batch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // btn_OK_Delete
            // 
            this.btn_OK_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_Delete.Location = new System.Drawing.Point(184, 53);
            this.btn_OK_Delete.Name = "btn_OK_Delete";
            this.btn_OK_Delete.Size = new System.Drawing.Size(84, 36);
            this.btn_OK_Delete.TabIndex = 72;
            this.btn_OK_Delete.TabStop = false;
            this.btn_OK_Delete.Tag = "删除";
            this.btn_OK_Delete.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_Delete.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_Delete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // btn_OK_Add
            // 
            this.btn_OK_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_Add.Location = new System.Drawing.Point(94, 53);
            this.btn_OK_Add.Name = "btn_OK_Add";
            this.btn_OK_Add.Size = new System.Drawing.Size(84, 36);
            this.btn_OK_Add.TabIndex = 71;
            this.btn_OK_Add.TabStop = false;
            this.btn_OK_Add.Tag = "新增";
            this.btn_OK_Add.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_Add.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_Add.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // btn_OK_ChaXun
            // 
            this.btn_OK_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_ChaXun.Location = new System.Drawing.Point(18, 53);
            this.btn_OK_ChaXun.Name = "btn_OK_ChaXun";
            this.btn_OK_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_OK_ChaXun.TabIndex = 28;
            this.btn_OK_ChaXun.TabStop = false;
            this.btn_OK_ChaXun.Tag = "查询";
            this.btn_OK_ChaXun.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_ChaXun.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_ChaXun.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // cbb_Grade
            // 
            this.cbb_Grade.DisplayMember = "GradeName";
            this.cbb_Grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Grade.FormattingEnabled = true;
            this.cbb_Grade.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Grade.Location = new System.Drawing.Point(58, 16);
            this.cbb_Grade.Name = "cbb_Grade";
            this.cbb_Grade.Size = new System.Drawing.Size(126, 22);
            this.cbb_Grade.TabIndex = 30;
            this.cbb_Grade.ValueMember = "GradeName";
            this.cbb_Grade.SelectedIndexChanged += new System.EventHandler(this.cbb_Grade_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "年级";
            // 
            // cbb_Class
            // 
            this.cbb_Class.DisplayMember = "ClassName";
            this.cbb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class.DropDownWidth = 270;
            this.cbb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class.FormattingEnabled = true;
            this.cbb_Class.Location = new System.Drawing.Point(287, 16);
            this.cbb_Class.Name = "cbb_Class";
            this.cbb_Class.Size = new System.Drawing.Size(126, 22);
            this.cbb_Class.TabIndex = 27;
            this.cbb_Class.ValueMember = "ClassName";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.Location = new System.Drawing.Point(245, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 26;
            this.label3.Text = "班级";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 10);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(72, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "班级管理";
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
            // ClassManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel_Load);
            this.Controls.Add(this.panel_Date);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "班级管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrganInfoManager_FormClosed);
            this.Load += new System.EventHandler(this.OrganInfoManager_Load);
            this.Shown += new System.EventHandler(this.OrganInfoManager_Shown);
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Batch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Add)).EndInit();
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
        private System.Windows.Forms.PictureBox btn_OK_Add;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.ComboBox cbb_Grade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_Class;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.PictureBox btn_OK_Batch;
        private System.Windows.Forms.PictureBox btn_OK_Delete;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.DataGridViewImageColumn Select2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private System.Windows.Forms.Label lab_Taler;
    }
}
