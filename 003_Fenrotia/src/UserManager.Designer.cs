namespace Fenrotia
{
    partial class UserManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoleID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildStuNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildStuNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrganID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SocialCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.lab_county = new System.Windows.Forms.Label();
            this.cbb_county = new System.Windows.Forms.ComboBox();
            this.btn_DaoChu = new System.Windows.Forms.PictureBox();
            this.lab_Class = new System.Windows.Forms.Label();
            this.cb_Class = new System.Windows.Forms.ComboBox();
            this.lab_Grade = new System.Windows.Forms.Label();
            this.cb_Grade = new System.Windows.Forms.ComboBox();
            this.txt_StuNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_DownloadTemp = new System.Windows.Forms.PictureBox();
            this.pic_daoru = new System.Windows.Forms.PictureBox();
            this.btn_DaoRu = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_UserName_ChaXun = new System.Windows.Forms.TextBox();
            this.Txt_SstuId_ChaXun = new System.Windows.Forms.TextBox();
            this.cbb_JiGou = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_OK_Delete = new System.Windows.Forms.PictureBox();
            this.btn_OK_XuiGai = new System.Windows.Forms.PictureBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.cbb_Role = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_Class = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DownloadTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_XuiGai)).BeginInit();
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
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.Select,
            this.number,
            this.UserLogin,
            this.userName,
            this.Password,
            this.RoleName,
            this.RoleID1,
            this.IDnumber,
            this.Sex,
            this.PhaseName,
            this.PhaseID,
            this.StuNo,
            this.ChildStuNo1,
            this.ChildStuNo2,
            this.GradeName,
            this.ClassName,
            this.Email,
            this.Tel,
            this.OrganName,
            this.OrganID,
            this.SocialCode,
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
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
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
            this.dgv_Record.Size = new System.Drawing.Size(1050, 436);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellContentClick);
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
            // UserLogin
            // 
            this.UserLogin.DataPropertyName = "UserLogin";
            this.UserLogin.FillWeight = 120F;
            this.UserLogin.HeaderText = "用户登录名";
            this.UserLogin.Name = "UserLogin";
            this.UserLogin.ReadOnly = true;
            this.UserLogin.Width = 110;
            // 
            // userName
            // 
            this.userName.DataPropertyName = "Name";
            this.userName.FillWeight = 90F;
            this.userName.HeaderText = "用户名";
            this.userName.Name = "userName";
            this.userName.ReadOnly = true;
            this.userName.Width = 110;
            // 
            // Password
            // 
            this.Password.DataPropertyName = "Password";
            this.Password.HeaderText = "Password";
            this.Password.Name = "Password";
            this.Password.ReadOnly = true;
            this.Password.Visible = false;
            // 
            // RoleName
            // 
            this.RoleName.DataPropertyName = "RoleName";
            this.RoleName.HeaderText = "用户角色";
            this.RoleName.Name = "RoleName";
            this.RoleName.ReadOnly = true;
            this.RoleName.Width = 110;
            // 
            // RoleID1
            // 
            this.RoleID1.DataPropertyName = "RoleID";
            this.RoleID1.HeaderText = "RoleID";
            this.RoleID1.Name = "RoleID1";
            this.RoleID1.ReadOnly = true;
            this.RoleID1.Visible = false;
            // 
            // IDnumber
            // 
            this.IDnumber.DataPropertyName = "IDnumber";
            this.IDnumber.HeaderText = "IDnumber";
            this.IDnumber.Name = "IDnumber";
            this.IDnumber.ReadOnly = true;
            this.IDnumber.Visible = false;
            // 
            // Sex
            // 
            this.Sex.DataPropertyName = "Sex";
            this.Sex.FillWeight = 60F;
            this.Sex.HeaderText = "性别";
            this.Sex.Name = "Sex";
            this.Sex.ReadOnly = true;
            this.Sex.Width = 50;
            // 
            // PhaseName
            // 
            this.PhaseName.DataPropertyName = "PhaseName";
            this.PhaseName.HeaderText = "学段";
            this.PhaseName.Name = "PhaseName";
            // 
            // PhaseID
            // 
            this.PhaseID.DataPropertyName = "SectionID";
            this.PhaseID.HeaderText = "学段ID";
            this.PhaseID.Name = "PhaseID";
            this.PhaseID.Visible = false;
            // 
            // StuNo
            // 
            this.StuNo.DataPropertyName = "StuNo";
            this.StuNo.HeaderText = "学籍号";
            this.StuNo.Name = "StuNo";
            this.StuNo.ReadOnly = true;
            this.StuNo.Width = 150;
            // 
            // ChildStuNo1
            // 
            this.ChildStuNo1.DataPropertyName = "IDnumber1";
            this.ChildStuNo1.HeaderText = "孩子1学籍号";
            this.ChildStuNo1.Name = "ChildStuNo1";
            this.ChildStuNo1.Width = 150;
            // 
            // ChildStuNo2
            // 
            this.ChildStuNo2.DataPropertyName = "IDnumber2";
            this.ChildStuNo2.HeaderText = "孩子2学籍号";
            this.ChildStuNo2.Name = "ChildStuNo2";
            this.ChildStuNo2.Width = 150;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "Grade";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.GradeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.GradeName.FillWeight = 80F;
            this.GradeName.HeaderText = "年级";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            this.GradeName.Width = 60;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "Class";
            this.ClassName.FillWeight = 90F;
            this.ClassName.HeaderText = "班级";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "邮箱";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Width = 180;
            // 
            // Tel
            // 
            this.Tel.DataPropertyName = "Tel";
            this.Tel.FillWeight = 90F;
            this.Tel.HeaderText = "电话";
            this.Tel.Name = "Tel";
            this.Tel.ReadOnly = true;
            this.Tel.Width = 130;
            // 
            // OrganName
            // 
            this.OrganName.DataPropertyName = "OrganName";
            this.OrganName.HeaderText = "机构";
            this.OrganName.Name = "OrganName";
            this.OrganName.ReadOnly = true;
            this.OrganName.Width = 200;
            // 
            // OrganID
            // 
            this.OrganID.DataPropertyName = "OrganID";
            this.OrganID.HeaderText = "机构编号";
            this.OrganID.Name = "OrganID";
            this.OrganID.ReadOnly = true;
            this.OrganID.Visible = false;
            // 
            // SocialCode
            // 
            this.SocialCode.DataPropertyName = "SocialCode";
            this.SocialCode.HeaderText = "社会信用编码";
            this.SocialCode.MinimumWidth = 120;
            this.SocialCode.Name = "SocialCode";
            this.SocialCode.ReadOnly = true;
            this.SocialCode.Width = 150;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle7;
            this.operate.FillWeight = 60F;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.operate.Name = "operate";
            this.operate.Text = "修改";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.operate.Width = 110;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 78;
            this.label4.Text = "用户管理显示";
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
            this.panel_ChaXun.Controls.Add(this.lab_county);
            this.panel_ChaXun.Controls.Add(this.cbb_county);
            this.panel_ChaXun.Controls.Add(this.btn_DaoChu);
            this.panel_ChaXun.Controls.Add(this.lab_Class);
            this.panel_ChaXun.Controls.Add(this.cb_Class);
            this.panel_ChaXun.Controls.Add(this.lab_Grade);
            this.panel_ChaXun.Controls.Add(this.cb_Grade);
            this.panel_ChaXun.Controls.Add(this.txt_StuNo);
            this.panel_ChaXun.Controls.Add(this.label6);
            this.panel_ChaXun.Controls.Add(this.btn_DownloadTemp);
            this.panel_ChaXun.Controls.Add(this.pic_daoru);
            this.panel_ChaXun.Controls.Add(this.btn_DaoRu);
            this.panel_ChaXun.Controls.Add(this.button1);
            this.panel_ChaXun.Controls.Add(this.label5);
            this.panel_ChaXun.Controls.Add(this.txt_UserName_ChaXun);
            this.panel_ChaXun.Controls.Add(this.Txt_SstuId_ChaXun);
            this.panel_ChaXun.Controls.Add(this.cbb_JiGou);
            this.panel_ChaXun.Controls.Add(this.label2);
            this.panel_ChaXun.Controls.Add(this.btn_OK_Delete);
            this.panel_ChaXun.Controls.Add(this.btn_OK_XuiGai);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.cbb_Role);
            this.panel_ChaXun.Controls.Add(this.label1);
            this.panel_ChaXun.Controls.Add(this.cbb_Class);
            this.panel_ChaXun.Controls.Add(this.label3);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1087, 139);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // lab_county
            // 
            this.lab_county.AutoSize = true;
            this.lab_county.BackColor = System.Drawing.Color.Transparent;
            this.lab_county.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_county.Location = new System.Drawing.Point(456, 62);
            this.lab_county.Name = "lab_county";
            this.lab_county.Size = new System.Drawing.Size(35, 14);
            this.lab_county.TabIndex = 102;
            this.lab_county.Text = "区县";
            this.lab_county.Visible = false;
            // 
            // cbb_county
            // 
            this.cbb_county.DisplayMember = "Name";
            this.cbb_county.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_county.DropDownWidth = 200;
            this.cbb_county.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_county.FormattingEnabled = true;
            this.cbb_county.Location = new System.Drawing.Point(492, 58);
            this.cbb_county.Name = "cbb_county";
            this.cbb_county.Size = new System.Drawing.Size(126, 22);
            this.cbb_county.TabIndex = 101;
            this.cbb_county.ValueMember = "strID";
            this.cbb_county.Visible = false;
            this.cbb_county.SelectedIndexChanged += new System.EventHandler(this.cbb_county_SelectedIndexChanged);
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(650, 96);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(70, 36);
            this.btn_DaoChu.TabIndex = 100;
            this.btn_DaoChu.TabStop = false;
            this.btn_DaoChu.Visible = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            this.btn_DaoChu.MouseEnter += new System.EventHandler(this.btn_DaoChu_MouseEnter);
            this.btn_DaoChu.MouseLeave += new System.EventHandler(this.btn_DaoChu_MouseLeave);
            // 
            // lab_Class
            // 
            this.lab_Class.AutoSize = true;
            this.lab_Class.BackColor = System.Drawing.Color.Transparent;
            this.lab_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Class.Location = new System.Drawing.Point(851, 21);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new System.Drawing.Size(35, 14);
            this.lab_Class.TabIndex = 89;
            this.lab_Class.Text = "班级";
            this.lab_Class.Visible = false;
            // 
            // cb_Class
            // 
            this.cb_Class.DisplayMember = "ClassName";
            this.cb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class.DropDownWidth = 200;
            this.cb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Class.FormattingEnabled = true;
            this.cb_Class.Location = new System.Drawing.Point(887, 17);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new System.Drawing.Size(126, 22);
            this.cb_Class.TabIndex = 88;
            this.cb_Class.ValueMember = "OrganID";
            this.cb_Class.Visible = false;
            // 
            // lab_Grade
            // 
            this.lab_Grade.AutoSize = true;
            this.lab_Grade.BackColor = System.Drawing.Color.Transparent;
            this.lab_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Grade.Location = new System.Drawing.Point(661, 21);
            this.lab_Grade.Name = "lab_Grade";
            this.lab_Grade.Size = new System.Drawing.Size(35, 14);
            this.lab_Grade.TabIndex = 87;
            this.lab_Grade.Text = "年级";
            this.lab_Grade.Visible = false;
            // 
            // cb_Grade
            // 
            this.cb_Grade.DisplayMember = "GradeName";
            this.cb_Grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade.DropDownWidth = 200;
            this.cb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Grade.FormattingEnabled = true;
            this.cb_Grade.Location = new System.Drawing.Point(697, 17);
            this.cb_Grade.Name = "cb_Grade";
            this.cb_Grade.Size = new System.Drawing.Size(126, 22);
            this.cb_Grade.TabIndex = 86;
            this.cb_Grade.ValueMember = "OrganID";
            this.cb_Grade.Visible = false;
            this.cb_Grade.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_SelectedIndexChanged);
            // 
            // txt_StuNo
            // 
            this.txt_StuNo.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_StuNo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txt_StuNo.Location = new System.Drawing.Point(498, 17);
            this.txt_StuNo.Name = "txt_StuNo";
            this.txt_StuNo.Size = new System.Drawing.Size(126, 23);
            this.txt_StuNo.TabIndex = 85;
            this.txt_StuNo.Text = "请输入学籍号";
            this.txt_StuNo.Leave += new System.EventHandler(this.txt_StuNo_Leave);
            this.txt_StuNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_StuNo_MouseDown);
            this.txt_StuNo.MouseLeave += new System.EventHandler(this.txt_StuNo_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.Location = new System.Drawing.Point(442, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 84;
            this.label6.Text = "学籍号";
            // 
            // btn_DownloadTemp
            // 
            this.btn_DownloadTemp.Location = new System.Drawing.Point(336, 96);
            this.btn_DownloadTemp.Name = "btn_DownloadTemp";
            this.btn_DownloadTemp.Size = new System.Drawing.Size(84, 36);
            this.btn_DownloadTemp.TabIndex = 83;
            this.btn_DownloadTemp.TabStop = false;
            this.btn_DownloadTemp.Tag = "下载模板";
            this.btn_DownloadTemp.Visible = false;
            this.btn_DownloadTemp.Click += new System.EventHandler(this.btn_DownloadTemp_Click);
            this.btn_DownloadTemp.MouseEnter += new System.EventHandler(this.btn_DownloadTemp_MouseEnter);
            this.btn_DownloadTemp.MouseLeave += new System.EventHandler(this.btn_DownloadTemp_MouseLeave);
            // 
            // pic_daoru
            // 
            this.pic_daoru.Location = new System.Drawing.Point(260, 96);
            this.pic_daoru.Name = "pic_daoru";
            this.pic_daoru.Size = new System.Drawing.Size(70, 36);
            this.pic_daoru.TabIndex = 82;
            this.pic_daoru.TabStop = false;
            this.pic_daoru.Tag = "导入";
            this.pic_daoru.Visible = false;
            this.pic_daoru.Click += new System.EventHandler(this.pic_daoru_Click);
            this.pic_daoru.MouseEnter += new System.EventHandler(this.pic_daoru_MouseEnter);
            this.pic_daoru.MouseLeave += new System.EventHandler(this.pic_daoru_MouseLeave);
            // 
            // btn_DaoRu
            // 
            this.btn_DaoRu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_DaoRu.Location = new System.Drawing.Point(426, 96);
            this.btn_DaoRu.Name = "btn_DaoRu";
            this.btn_DaoRu.Size = new System.Drawing.Size(136, 36);
            this.btn_DaoRu.TabIndex = 81;
            this.btn_DaoRu.TabStop = false;
            this.btn_DaoRu.Tag = "删除";
            this.btn_DaoRu.Visible = false;
            this.btn_DaoRu.Click += new System.EventHandler(this.btn_DaoRu_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(94, 96);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 36);
            this.button1.TabIndex = 79;
            this.button1.TabStop = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(245, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 77;
            this.label5.Text = "学校";
            // 
            // txt_UserName_ChaXun
            // 
            this.txt_UserName_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_UserName_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.txt_UserName_ChaXun.Location = new System.Drawing.Point(80, 59);
            this.txt_UserName_ChaXun.Name = "txt_UserName_ChaXun";
            this.txt_UserName_ChaXun.Size = new System.Drawing.Size(126, 23);
            this.txt_UserName_ChaXun.TabIndex = 76;
            this.txt_UserName_ChaXun.Text = "请输入用户名";
            this.txt_UserName_ChaXun.Leave += new System.EventHandler(this.txt_UserName_ChaXun_Leave);
            this.txt_UserName_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_UserName_ChaXun_MouseDown);
            // 
            // Txt_SstuId_ChaXun
            // 
            this.Txt_SstuId_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_SstuId_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Txt_SstuId_ChaXun.Location = new System.Drawing.Point(281, 58);
            this.Txt_SstuId_ChaXun.Name = "Txt_SstuId_ChaXun";
            this.Txt_SstuId_ChaXun.Size = new System.Drawing.Size(126, 23);
            this.Txt_SstuId_ChaXun.TabIndex = 75;
            this.Txt_SstuId_ChaXun.Text = "请输入登录名";
            this.Txt_SstuId_ChaXun.Leave += new System.EventHandler(this.Txt_SstuId_ChaXun_Leave);
            this.Txt_SstuId_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Txt_SstuId_ChaXun_MouseDown);
            // 
            // cbb_JiGou
            // 
            this.cbb_JiGou.DisplayMember = "Name";
            this.cbb_JiGou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_JiGou.DropDownWidth = 200;
            this.cbb_JiGou.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_JiGou.FormattingEnabled = true;
            this.cbb_JiGou.Location = new System.Drawing.Point(281, 17);
            this.cbb_JiGou.Name = "cbb_JiGou";
            this.cbb_JiGou.Size = new System.Drawing.Size(126, 22);
            this.cbb_JiGou.TabIndex = 74;
            this.cbb_JiGou.ValueMember = "strID";
            this.cbb_JiGou.SelectedIndexChanged += new System.EventHandler(this.cbb_JiGou_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 73;
            this.label2.Text = "用户名";
            // 
            // btn_OK_Delete
            // 
            this.btn_OK_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_Delete.Location = new System.Drawing.Point(170, 96);
            this.btn_OK_Delete.Name = "btn_OK_Delete";
            this.btn_OK_Delete.Size = new System.Drawing.Size(84, 36);
            this.btn_OK_Delete.TabIndex = 72;
            this.btn_OK_Delete.TabStop = false;
            this.btn_OK_Delete.Tag = "删除";
            this.btn_OK_Delete.Click += new System.EventHandler(this.btn_Click);
            this.btn_OK_Delete.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_Delete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // btn_OK_XuiGai
            // 
            this.btn_OK_XuiGai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_XuiGai.Location = new System.Drawing.Point(568, 96);
            this.btn_OK_XuiGai.Name = "btn_OK_XuiGai";
            this.btn_OK_XuiGai.Size = new System.Drawing.Size(70, 36);
            this.btn_OK_XuiGai.TabIndex = 71;
            this.btn_OK_XuiGai.TabStop = false;
            this.btn_OK_XuiGai.Tag = "新增";
            this.btn_OK_XuiGai.Visible = false;
            this.btn_OK_XuiGai.Click += new System.EventHandler(this.btn_OK_XuiGai_Click);
            this.btn_OK_XuiGai.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_OK_XuiGai.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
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
            // cbb_Role
            // 
            this.cbb_Role.DisplayMember = "Name";
            this.cbb_Role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Role.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Role.FormattingEnabled = true;
            this.cbb_Role.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Role.Location = new System.Drawing.Point(80, 17);
            this.cbb_Role.Name = "cbb_Role";
            this.cbb_Role.Size = new System.Drawing.Size(126, 22);
            this.cbb_Role.TabIndex = 30;
            this.cbb_Role.ValueMember = "nID";
            this.cbb_Role.SelectedIndexChanged += new System.EventHandler(this.cbb_Role_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "用户角色";
            // 
            // cbb_Class
            // 
            this.cbb_Class.DisplayMember = "ClassName";
            this.cbb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class.FormattingEnabled = true;
            this.cbb_Class.Location = new System.Drawing.Point(700, 67);
            this.cbb_Class.Name = "cbb_Class";
            this.cbb_Class.Size = new System.Drawing.Size(126, 22);
            this.cbb_Class.TabIndex = 27;
            this.cbb_Class.ValueMember = "ClassName";
            this.cbb_Class.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.Location = new System.Drawing.Point(231, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 26;
            this.label3.Text = "登录名";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 10);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(72, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "用户管理";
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
            // UserManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel_Load);
            this.Controls.Add(this.panel_Date);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UserManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户管理";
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
            ((System.ComponentModel.ISupportInitialize)(this.btn_DownloadTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_XuiGai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panel_Load;
        private standardDGV dgv_Record;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_XuiGai;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.ComboBox cbb_Role;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_Class;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.PictureBox btn_OK_Delete;
        private System.Windows.Forms.ComboBox cbb_JiGou;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Txt_SstuId_ChaXun;
        private System.Windows.Forms.TextBox txt_UserName_ChaXun;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.PictureBox button1;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox btn_DaoRu;
        private System.Windows.Forms.PictureBox btn_DownloadTemp;
        private System.Windows.Forms.PictureBox pic_daoru;
        private System.Windows.Forms.TextBox txt_StuNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewImageColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn userName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoleID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDnumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildStuNo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChildStuNo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SocialCode;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private System.Windows.Forms.Label lab_Class;
        private System.Windows.Forms.ComboBox cb_Class;
        private System.Windows.Forms.Label lab_Grade;
        private System.Windows.Forms.ComboBox cb_Grade;
        private System.Windows.Forms.PictureBox btn_DaoChu;
        private System.Windows.Forms.Label lab_county;
        private System.Windows.Forms.ComboBox cbb_county;
    }
}
