namespace Fenrotia.系统管理
{
    partial class OperationTime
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationTime));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_delete = new System.Windows.Forms.PictureBox();
            this.btn_Setting = new System.Windows.Forms.PictureBox();
            this.cbb_Function = new System.Windows.Forms.ComboBox();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbb_Organ = new System.Windows.Forms.ComboBox();
            this.cbb_Role = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_OperateTime = new Fenrotia.standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.nunber1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTSettingID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFOpen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OperateTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.cb_Project);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btn_delete);
            this.panel1.Controls.Add(this.btn_Setting);
            this.panel1.Controls.Add(this.cbb_Function);
            this.panel1.Controls.Add(this.btn_ChaXun);
            this.panel1.Controls.Add(this.lab_Taler);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cbb_Organ);
            this.panel1.Controls.Add(this.cbb_Role);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 160);
            this.panel1.TabIndex = 0;
            // 
            // cb_Project
            // 
            this.cb_Project.BackColor = System.Drawing.SystemColors.Window;
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 200;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Location = new System.Drawing.Point(83, 55);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(136, 22);
            this.cb_Project.TabIndex = 74;
            this.cb_Project.ValueMember = "ProjectID";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(16, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 73;
            this.label7.Text = "项目类型";
            // 
            // btn_delete
            // 
            this.btn_delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_delete.Location = new System.Drawing.Point(184, 106);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(84, 36);
            this.btn_delete.TabIndex = 1;
            this.btn_delete.TabStop = false;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            this.btn_delete.MouseEnter += new System.EventHandler(this.btn_delete_MouseEnter);
            this.btn_delete.MouseLeave += new System.EventHandler(this.btn_delete_MouseLeave);
            // 
            // btn_Setting
            // 
            this.btn_Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Setting.Location = new System.Drawing.Point(94, 106);
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.Size = new System.Drawing.Size(84, 36);
            this.btn_Setting.TabIndex = 1;
            this.btn_Setting.TabStop = false;
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            this.btn_Setting.MouseEnter += new System.EventHandler(this.btn_Setting_MouseEnter);
            this.btn_Setting.MouseLeave += new System.EventHandler(this.btn_Setting_MouseLeave);
            // 
            // cbb_Function
            // 
            this.cbb_Function.DisplayMember = "FunctionName";
            this.cbb_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Function.DropDownWidth = 150;
            this.cbb_Function.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Function.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbb_Function.FormattingEnabled = true;
            this.cbb_Function.Location = new System.Drawing.Point(571, 55);
            this.cbb_Function.Name = "cbb_Function";
            this.cbb_Function.Size = new System.Drawing.Size(121, 22);
            this.cbb_Function.TabIndex = 72;
            this.cbb_Function.ValueMember = "FunctionID";
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ChaXun.Location = new System.Drawing.Point(18, 106);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_ChaXun.TabIndex = 71;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new System.EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new System.EventHandler(this.btn_ChaXun_MouseLeave);
            // 
            // lab_Taler
            // 
            this.lab_Taler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Taler.Location = new System.Drawing.Point(18, 10);
            this.lab_Taler.Name = "lab_Taler";
            this.lab_Taler.Size = new System.Drawing.Size(4, 14);
            this.lab_Taler.TabIndex = 70;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(503, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "操作功能";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(745, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "机构";
            // 
            // cbb_Organ
            // 
            this.cbb_Organ.BackColor = System.Drawing.SystemColors.Window;
            this.cbb_Organ.DisplayMember = "OrganName";
            this.cbb_Organ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Organ.DropDownWidth = 200;
            this.cbb_Organ.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Organ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbb_Organ.FormattingEnabled = true;
            this.cbb_Organ.Location = new System.Drawing.Point(784, 55);
            this.cbb_Organ.Name = "cbb_Organ";
            this.cbb_Organ.Size = new System.Drawing.Size(121, 22);
            this.cbb_Organ.TabIndex = 2;
            this.cbb_Organ.ValueMember = "OrganID";
            // 
            // cbb_Role
            // 
            this.cbb_Role.BackColor = System.Drawing.SystemColors.Window;
            this.cbb_Role.DisplayMember = "RoleName";
            this.cbb_Role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Role.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Role.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbb_Role.FormattingEnabled = true;
            this.cbb_Role.Location = new System.Drawing.Point(327, 55);
            this.cbb_Role.Name = "cbb_Role";
            this.cbb_Role.Size = new System.Drawing.Size(121, 22);
            this.cbb_Role.TabIndex = 2;
            this.cbb_Role.ValueMember = "RoleID";
            this.cbb_Role.SelectedIndexChanged += new System.EventHandler(this.cbb_Role_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(262, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "角色类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(28, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "平台操作时段设置";
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Location = new System.Drawing.Point(28, 681);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1006, 27);
            this.panel_FenYe.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.panel_FenYe);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Location = new System.Drawing.Point(5, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1090, 714);
            this.panel4.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.dgv_OperateTime);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Location = new System.Drawing.Point(0, 166);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 546);
            this.panel3.TabIndex = 3;
            // 
            // dgv_OperateTime
            // 
            this.dgv_OperateTime.AllowUserToAddRows = false;
            this.dgv_OperateTime.AllowUserToDeleteRows = false;
            this.dgv_OperateTime.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_OperateTime.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_OperateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_OperateTime.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_OperateTime.BackgroundColor = System.Drawing.Color.White;
            this.dgv_OperateTime.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230))))));
            this.dgv_OperateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_OperateTime.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OperateTime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_OperateTime.ColumnHeadersHeight = 30;
            this.dgv_OperateTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_OperateTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.nunber1,
            this.OTSettingID,
            this.ProjectName,
            this.RoleName,
            this.OrganName,
            this.ProjectID,
            this.IFOpen,
            this.PhaseName,
            this.FunctionName,
            this.Time,
            this.Select,
            this.operate});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_OperateTime.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_OperateTime.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_OperateTime.EnableHeadersVisualStyles = false;
            this.dgv_OperateTime.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_OperateTime.Location = new System.Drawing.Point(20, 54);
            this.dgv_OperateTime.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_OperateTime.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_OperateTime.MergeColumnNames")));
            this.dgv_OperateTime.MultiSelect = false;
            this.dgv_OperateTime.Name = "dgv_OperateTime";
            this.dgv_OperateTime.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OperateTime.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_OperateTime.RowHeadersVisible = false;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_OperateTime.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_OperateTime.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_OperateTime.RowTemplate.Height = 30;
            this.dgv_OperateTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_OperateTime.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_OperateTime.Size = new System.Drawing.Size(1049, 455);
            this.dgv_OperateTime.TabIndex = 83;
            // 处理方法按单元格点击写成（含标题行的全选）；Mono 下“修改”链接列不显示文字，内容点击不会发生，所以接在 CellClick 上
            this.dgv_OperateTime.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OperateTime_CellClick);
            this.dgv_OperateTime.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_OperateTime_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.FillWeight = 4F;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // nunber1
            // 
            this.nunber1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nunber1.FillWeight = 2F;
            this.nunber1.HeaderText = "序号";
            this.nunber1.Name = "nunber1";
            this.nunber1.ReadOnly = true;
            this.nunber1.Width = 55;
            // 
            // OTSettingID
            // 
            this.OTSettingID.DataPropertyName = "OTSettingID";
            this.OTSettingID.FillWeight = 2F;
            this.OTSettingID.HeaderText = "操作时段标记号";
            this.OTSettingID.Name = "OTSettingID";
            this.OTSettingID.ReadOnly = true;
            this.OTSettingID.Visible = false;
            // 
            // ProjectName
            // 
            this.ProjectName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.FillWeight = 5F;
            this.ProjectName.HeaderText = "项目类型";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            this.ProjectName.Width = 170;
            // 
            // RoleName
            // 
            this.RoleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RoleName.DataPropertyName = "RoleName";
            this.RoleName.FillWeight = 5F;
            this.RoleName.HeaderText = "角色类型";
            this.RoleName.Name = "RoleName";
            this.RoleName.ReadOnly = true;
            // 
            // OrganName
            // 
            this.OrganName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OrganName.DataPropertyName = "OrganName";
            this.OrganName.FillWeight = 5F;
            this.OrganName.HeaderText = "机构";
            this.OrganName.Name = "OrganName";
            this.OrganName.ReadOnly = true;
            this.OrganName.Width = 170;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "ProjectID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // IFOpen
            // 
            this.IFOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IFOpen.DataPropertyName = "IFOpen";
            this.IFOpen.FillWeight = 4F;
            this.IFOpen.HeaderText = "是否开放";
            this.IFOpen.Name = "IFOpen";
            this.IFOpen.ReadOnly = true;
            this.IFOpen.Width = 80;
            // 
            // PhaseName
            // 
            this.PhaseName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PhaseName.DataPropertyName = "PhaseName";
            this.PhaseName.FillWeight = 2F;
            this.PhaseName.HeaderText = "学段";
            this.PhaseName.Name = "PhaseName";
            this.PhaseName.ReadOnly = true;
            this.PhaseName.Width = 153;
            // 
            // FunctionName
            // 
            this.FunctionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FunctionName.DataPropertyName = "FunctionName";
            this.FunctionName.FillWeight = 5F;
            this.FunctionName.HeaderText = "操作功能";
            this.FunctionName.Name = "FunctionName";
            this.FunctionName.ReadOnly = true;
            this.FunctionName.Width = 160;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "Time";
            this.Time.FillWeight = 2F;
            this.Time.HeaderText = "时段";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Visible = false;
            // 
            // Select
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle36.NullValue = false;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Select.DefaultCellStyle = dataGridViewCellStyle36;
            this.Select.FillWeight = 5F;
            this.Select.HeaderText = "Column1";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle37;
            this.operate.FillWeight = 2F;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.MinimumWidth = 80;
            this.operate.Name = "operate";
            this.operate.Text = "修改";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.Width = 80;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 82;
            this.label4.Text = "平台操作时段显示";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 81;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle38.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle8.NullValue")));
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // OperationTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OperationTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "平台操作时段设置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OperationTime_FormClosed);
            this.Load += new System.EventHandler(this.OperationTime_Load);
            this.Shown += new System.EventHandler(this.OperationTime_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OperateTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_Role;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbb_Organ;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Label lab_Taler;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.PictureBox btn_delete;
        private System.Windows.Forms.PictureBox btn_Setting;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cbb_Function;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label7;
        private standardDGV dgv_OperateTime;
        public int nOTSettingID = -1;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nunber1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTSettingID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
    }
}
