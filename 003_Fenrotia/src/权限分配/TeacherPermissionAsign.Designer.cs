using AlneDor.Helper;

namespace Fenrotia.权限分配
{
    partial class TeacherPermissionAsign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeacherPermissionAsign));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeacherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFDirector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CourseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CourseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFAssign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teaUserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Detail = new System.Windows.Forms.DataGridViewLinkColumn();
            this.XiuGai = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_QingKong = new System.Windows.Forms.PictureBox();
            this.btn_ChaXunPermission = new System.Windows.Forms.PictureBox();
            this.cb_IFDirector = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_IFAssign = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_Course = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.btn_AssignPermission = new System.Windows.Forms.PictureBox();
            this.txt_TeacherName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_QingKong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXunPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AssignPermission)).BeginInit();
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
            this.panel3.Location = new System.Drawing.Point(5, 166);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 551);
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
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_record.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.TeacherName,
            this.IFDirector,
            this.CourseName,
            this.CourseID,
            this.IFAssign,
            this.teaUserLogin,
            this.Detail,
            this.XiuGai,
            this.Select});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_record.EnableHeadersVisualStyles = false;
            this.dgv_record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_record.Location = new System.Drawing.Point(20, 54);
            this.dgv_record.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_record.MergeColumnNames")));
            this.dgv_record.MultiSelect = false;
            this.dgv_record.Name = "dgv_record";
            this.dgv_record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_record.RowTemplate.Height = 30;
            this.dgv_record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_record.ShowEditingIcon = false;
            this.dgv_record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_record.Size = new System.Drawing.Size(1050, 461);
            this.dgv_record.TabIndex = 84;
            this.dgv_record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_record_CellClick);
            this.dgv_record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.MinimumWidth = 80;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.DataPropertyName = "number";
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // TeacherName
            // 
            this.TeacherName.DataPropertyName = "TeacherName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.TeacherName.DefaultCellStyle = dataGridViewCellStyle6;
            this.TeacherName.FillWeight = 0.04F;
            this.TeacherName.HeaderText = "教师";
            this.TeacherName.Name = "TeacherName";
            this.TeacherName.ReadOnly = true;
            // 
            // IFDirector
            // 
            this.IFDirector.DataPropertyName = "IFDirector";
            this.IFDirector.FillWeight = 0.05F;
            this.IFDirector.HeaderText = "是否班主任";
            this.IFDirector.Name = "IFDirector";
            this.IFDirector.ReadOnly = true;
            // 
            // CourseName
            // 
            this.CourseName.DataPropertyName = "CourseName";
            this.CourseName.FillWeight = 0.05F;
            this.CourseName.HeaderText = "任课课程";
            this.CourseName.Name = "CourseName";
            this.CourseName.ReadOnly = true;
            // 
            // CourseID
            // 
            this.CourseID.DataPropertyName = "CourseID";
            this.CourseID.HeaderText = "课程ID";
            this.CourseID.Name = "CourseID";
            this.CourseID.ReadOnly = true;
            this.CourseID.Visible = false;
            // 
            // IFAssign
            // 
            this.IFAssign.DataPropertyName = "IFAssign";
            this.IFAssign.FillWeight = 0.06F;
            this.IFAssign.HeaderText = "是否分配权限";
            this.IFAssign.Name = "IFAssign";
            this.IFAssign.ReadOnly = true;
            // 
            // teaUserLogin
            // 
            this.teaUserLogin.DataPropertyName = "teaUserLogin";
            this.teaUserLogin.HeaderText = "教师登录名";
            this.teaUserLogin.Name = "teaUserLogin";
            this.teaUserLogin.ReadOnly = true;
            this.teaUserLogin.Visible = false;
            // 
            // Detail
            // 
            this.Detail.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Detail.FillWeight = 0.025F;
            this.Detail.HeaderText = "操作";
            this.Detail.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Detail.Name = "Detail";
            this.Detail.Text = "权限详情";
            this.Detail.UseColumnTextForLinkValue = true;
            this.Detail.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // XiuGai
            // 
            this.XiuGai.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.XiuGai.FillWeight = 0.025F;
            this.XiuGai.HeaderText = "";
            this.XiuGai.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.XiuGai.Name = "XiuGai";
            this.XiuGai.ReadOnly = true;
            this.XiuGai.Text = "修改";
            this.XiuGai.UseColumnTextForLinkValue = true;
            this.XiuGai.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Select
            // 
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.Visible = false;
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
            this.label2.Text = "权限分配显示";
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
            this.panel_FenYe.Location = new System.Drawing.Point(2, 521);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 65;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btn_QingKong);
            this.panel2.Controls.Add(this.btn_ChaXunPermission);
            this.panel2.Controls.Add(this.cb_IFDirector);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cb_IFAssign);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cb_Course);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btn_ChaXun);
            this.panel2.Controls.Add(this.btn_AssignPermission);
            this.panel2.Controls.Add(this.txt_TeacherName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 160);
            this.panel2.TabIndex = 0;
            // 
            // btn_QingKong
            // 
            this.btn_QingKong.Location = new System.Drawing.Point(288, 88);
            this.btn_QingKong.Name = "btn_QingKong";
            this.btn_QingKong.Size = new System.Drawing.Size(84, 36);
            this.btn_QingKong.TabIndex = 80;
            this.btn_QingKong.TabStop = false;
            this.btn_QingKong.Click += new System.EventHandler(this.btn_QingKong_Click);
            this.btn_QingKong.MouseEnter += new System.EventHandler(this.btn_QingKong_MouseEnter);
            this.btn_QingKong.MouseLeave += new System.EventHandler(this.btn_QingKong_MouseLeave);
            // 
            // btn_ChaXunPermission
            // 
            this.btn_ChaXunPermission.Location = new System.Drawing.Point(198, 88);
            this.btn_ChaXunPermission.Name = "btn_ChaXunPermission";
            this.btn_ChaXunPermission.Size = new System.Drawing.Size(84, 36);
            this.btn_ChaXunPermission.TabIndex = 79;
            this.btn_ChaXunPermission.TabStop = false;
            this.btn_ChaXunPermission.Click += new System.EventHandler(this.btn_ChaXunPermission_Click);
            this.btn_ChaXunPermission.MouseEnter += new System.EventHandler(this.btn_ChaXunPermission_MouseEnter);
            this.btn_ChaXunPermission.MouseLeave += new System.EventHandler(this.btn_ChaXunPermission_MouseLeave);
            // 
            // cb_IFDirector
            // 
            this.cb_IFDirector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_IFDirector.DropDownWidth = 126;
            this.cb_IFDirector.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_IFDirector.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_IFDirector.FormattingEnabled = true;
            this.cb_IFDirector.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_IFDirector.Location = new System.Drawing.Point(286, 47);
            this.cb_IFDirector.Name = "cb_IFDirector";
            this.cb_IFDirector.Size = new System.Drawing.Size(126, 22);
            this.cb_IFDirector.TabIndex = 78;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label8.Location = new System.Drawing.Point(204, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 77;
            this.label8.Text = "是否班主任";
            // 
            // cb_IFAssign
            // 
            this.cb_IFAssign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_IFAssign.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_IFAssign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_IFAssign.FormattingEnabled = true;
            this.cb_IFAssign.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_IFAssign.Location = new System.Drawing.Point(741, 47);
            this.cb_IFAssign.Name = "cb_IFAssign";
            this.cb_IFAssign.Size = new System.Drawing.Size(126, 22);
            this.cb_IFAssign.TabIndex = 76;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(645, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 14);
            this.label7.TabIndex = 75;
            this.label7.Text = "是否分配权限";
            // 
            // cb_Course
            // 
            this.cb_Course.DisplayMember = "CourseName";
            this.cb_Course.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Course.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Course.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cb_Course.FormattingEnabled = true;
            this.cb_Course.Location = new System.Drawing.Point(498, 47);
            this.cb_Course.Name = "cb_Course";
            this.cb_Course.Size = new System.Drawing.Size(126, 22);
            this.cb_Course.TabIndex = 72;
            this.cb_Course.ValueMember = "CourseID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(429, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 71;
            this.label5.Text = "任课课程";
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ChaXun.Location = new System.Drawing.Point(18, 88);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(84, 36);
            this.btn_ChaXun.TabIndex = 69;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new System.EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new System.EventHandler(this.btn_ChaXun_MouseLeave);
            // 
            // btn_AssignPermission
            // 
            this.btn_AssignPermission.Location = new System.Drawing.Point(108, 88);
            this.btn_AssignPermission.Name = "btn_AssignPermission";
            this.btn_AssignPermission.Size = new System.Drawing.Size(84, 36);
            this.btn_AssignPermission.TabIndex = 68;
            this.btn_AssignPermission.TabStop = false;
            this.btn_AssignPermission.Click += new System.EventHandler(this.btn_AssignPermission_Click);
            this.btn_AssignPermission.MouseEnter += new System.EventHandler(this.btn_AssignPermission_MouseEnter);
            this.btn_AssignPermission.MouseLeave += new System.EventHandler(this.btn_AssignPermission_MouseLeave);
            // 
            // txt_TeacherName
            // 
            this.txt_TeacherName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_TeacherName.ForeColor = System.Drawing.Color.Gray;
            this.txt_TeacherName.Location = new System.Drawing.Point(54, 47);
            this.txt_TeacherName.Name = "txt_TeacherName";
            this.txt_TeacherName.Size = new System.Drawing.Size(136, 23);
            this.txt_TeacherName.TabIndex = 34;
            this.txt_TeacherName.Text = "请输入";
            this.txt_TeacherName.Leave += new System.EventHandler(this.txt_TeacherName_Leave);
            this.txt_TeacherName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_TeacherName_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(16, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "姓名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "教师权限分配查询";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.NullValue = null;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Visible = false;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // TeacherPermissionAsign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TeacherPermissionAsign";
            this.Text = "教师权限分配";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeacherPermissionAsignNew_FormClosed);
            this.Load += new System.EventHandler(this.ThirdPartyPermissionAsign_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_QingKong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXunPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_AssignPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.PictureBox btn_AssignPermission;
        private System.Windows.Forms.TextBox txt_TeacherName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private standardDGV dgv_record;
        private System.Windows.Forms.ComboBox cb_Course;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cb_IFDirector;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_IFAssign;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.PictureBox btn_QingKong;
        private System.Windows.Forms.PictureBox btn_ChaXunPermission;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeacherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFDirector;
        private System.Windows.Forms.DataGridViewTextBoxColumn CourseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CourseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFAssign;
        private System.Windows.Forms.DataGridViewTextBoxColumn teaUserLogin;
        private System.Windows.Forms.DataGridViewLinkColumn Detail;
        private System.Windows.Forms.DataGridViewLinkColumn XiuGai;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
    }
}
