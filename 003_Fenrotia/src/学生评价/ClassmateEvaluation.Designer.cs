namespace Fenrotia.学生评价
{
    partial class ClassmateEvaluation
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassmateEvaluation));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel_list = new System.Windows.Forms.Panel();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XueDuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Section = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listterm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evaluationstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Judger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chakan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.CheXiao = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Eva = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ChaKanEva = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgerLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Record = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_OK_luRu = new System.Windows.Forms.PictureBox();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.Txt_SstuId_ChaXun = new System.Windows.Forms.TextBox();
            this.Txt_Student_ChaXun = new System.Windows.Forms.TextBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbb_State_ChaXun = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbb_Orderby_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_type = new System.Windows.Forms.Label();
            this.cbb_Term_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_County2 = new System.Windows.Forms.Label();
            this.cbb_Section_ChaXun = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbb_Class_ChaXun = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_chakan = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_EndYear = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_StartYear = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_evaluation = new System.Windows.Forms.Panel();
            this.dgv_project = new standardDGV();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel_list.SuspendLayout();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_evaluation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Location = new System.Drawing.Point(16, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 20);
            this.panel4.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "当前位置：项目评价-同学互评";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // panel_list
            // 
            this.panel_list.BackColor = System.Drawing.Color.Transparent;
            this.panel_list.Controls.Add(this.panel_Load);
            this.panel_list.Controls.Add(this.panel_Date);
            this.panel_list.Location = new System.Drawing.Point(325, 12);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(1042, 448);
            this.panel_list.TabIndex = 24;
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.White;
            this.panel_Load.Controls.Add(this.dgv_Record);
            this.panel_Load.Controls.Add(this.label13);
            this.panel_Load.Controls.Add(this.panel_Download);
            this.panel_Load.Controls.Add(this.panel_FenYe);
            this.panel_Load.Location = new System.Drawing.Point(5, 182);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 526);
            this.panel_Load.TabIndex = 74;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.Select,
            this.number,
            this.studentname,
            this.Class,
            this.Grade,
            this.StuID,
            this.XueDuan,
            this.Section,
            this.user,
            this.listterm,
            this.studentclass,
            this.evaluationstate,
            this.Judger,
            this.remark,
            this.chakan,
            this.CheXiao,
            this.Eva,
            this.ChaKanEva,
            this.Column1,
            this.JudgerLogin,
            this.Record});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.Location = new System.Drawing.Point(20, 43);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(219)))), ((int)(((byte)(199)))));
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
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
            this.dgv_Record.ShowEditingIcon = false;
            this.dgv_Record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Record.Size = new System.Drawing.Size(1050, 450);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellContentClick);
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // Select
            // 
            this.Select.HeaderText = "Column2";
            this.Select.Name = "Select";
            this.Select.Visible = false;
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
            // studentname
            // 
            this.studentname.DataPropertyName = "StudentName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.studentname.DefaultCellStyle = dataGridViewCellStyle6;
            this.studentname.FillWeight = 7.729064F;
            this.studentname.HeaderText = "学生姓名";
            this.studentname.Name = "studentname";
            this.studentname.ReadOnly = true;
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "Class ";
            this.Class.Name = "Class";
            this.Class.ReadOnly = true;
            this.Class.Visible = false;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.HeaderText = "Grade ";
            this.Grade.Name = "Grade";
            this.Grade.ReadOnly = true;
            this.Grade.Visible = false;
            // 
            // StuID
            // 
            this.StuID.DataPropertyName = "StuID";
            this.StuID.FillWeight = 7.448611F;
            this.StuID.HeaderText = "学籍号";
            this.StuID.Name = "StuID";
            this.StuID.ReadOnly = true;
            // 
            // XueDuan
            // 
            this.XueDuan.DataPropertyName = "XueDuan";
            this.XueDuan.FillWeight = 9.158485F;
            this.XueDuan.HeaderText = "学段";
            this.XueDuan.Name = "XueDuan";
            this.XueDuan.ReadOnly = true;
            this.XueDuan.Visible = false;
            // 
            // Section
            // 
            this.Section.DataPropertyName = "Section";
            this.Section.FillWeight = 9.158485F;
            this.Section.HeaderText = "学年";
            this.Section.Name = "Section";
            this.Section.ReadOnly = true;
            this.Section.Visible = false;
            // 
            // user
            // 
            this.user.DataPropertyName = "UserLogin";
            this.user.FillWeight = 6F;
            this.user.HeaderText = "登录名";
            this.user.Name = "user";
            this.user.ReadOnly = true;
            this.user.Visible = false;
            // 
            // listterm
            // 
            this.listterm.DataPropertyName = "Term";
            this.listterm.FillWeight = 9.338866F;
            this.listterm.HeaderText = "学期";
            this.listterm.Name = "listterm";
            this.listterm.ReadOnly = true;
            this.listterm.Visible = false;
            // 
            // studentclass
            // 
            this.studentclass.DataPropertyName = "StudentClass";
            this.studentclass.FillWeight = 9.338866F;
            this.studentclass.HeaderText = "班级";
            this.studentclass.Name = "studentclass";
            this.studentclass.ReadOnly = true;
            this.studentclass.Visible = false;
            // 
            // evaluationstate
            // 
            this.evaluationstate.DataPropertyName = "EvaluationState";
            this.evaluationstate.FillWeight = 8.527251F;
            this.evaluationstate.HeaderText = "评价状态";
            this.evaluationstate.Name = "evaluationstate";
            this.evaluationstate.ReadOnly = true;
            // 
            // Judger
            // 
            this.Judger.DataPropertyName = "strJudger";
            this.Judger.FillWeight = 8.690046F;
            this.Judger.HeaderText = "评价人";
            this.Judger.Name = "Judger";
            this.Judger.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "Remark";
            this.remark.FillWeight = 22.73933F;
            this.remark.HeaderText = "评价情况";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // chakan
            // 
            this.chakan.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.chakan.FillWeight = 5.684833F;
            this.chakan.HeaderText = "评价";
            this.chakan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.chakan.Name = "chakan";
            this.chakan.Text = "评价";
            this.chakan.UseColumnTextForLinkValue = true;
            this.chakan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // CheXiao
            // 
            this.CheXiao.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.CheXiao.FillWeight = 6.207176F;
            this.CheXiao.HeaderText = "查看评价";
            this.CheXiao.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.CheXiao.Name = "CheXiao";
            this.CheXiao.Text = "查看评价";
            this.CheXiao.UseColumnTextForLinkValue = true;
            this.CheXiao.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Eva
            // 
            this.Eva.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Eva.FillWeight = 9.158485F;
            this.Eva.HeaderText = "操作";
            this.Eva.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Eva.Name = "Eva";
            this.Eva.Text = "评价";
            this.Eva.UseColumnTextForLinkValue = true;
            this.Eva.Visible = false;
            this.Eva.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // ChaKanEva
            // 
            this.ChaKanEva.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKanEva.FillWeight = 10F;
            this.ChaKanEva.HeaderText = "";
            this.ChaKanEva.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKanEva.Name = "ChaKanEva";
            this.ChaKanEva.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChaKanEva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ChaKanEva.Text = "查看评价";
            this.ChaKanEva.UseColumnTextForLinkValue = true;
            this.ChaKanEva.Visible = false;
            this.ChaKanEva.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StudentName";
            this.Column1.HeaderText = "真实姓名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // JudgerLogin
            // 
            this.JudgerLogin.DataPropertyName = "strJudgerLogin";
            this.JudgerLogin.HeaderText = "评价人登录名";
            this.JudgerLogin.Name = "JudgerLogin";
            this.JudgerLogin.Visible = false;
            // 
            // Record
            // 
            this.Record.DataPropertyName = "RecordID";
            this.Record.HeaderText = "记录编号";
            this.Record.Name = "Record";
            this.Record.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(18, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 78;
            this.label13.Text = "项目评价列表";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 77;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 499);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 64;
            // 
            // panel_Date
            // 
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.White;
            this.panel_Date.Controls.Add(this.pictureBox11);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Location = new System.Drawing.Point(5, 0);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1032, 180);
            this.panel_Date.TabIndex = 73;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(18, 7);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(4, 14);
            this.pictureBox11.TabIndex = 72;
            this.pictureBox11.TabStop = false;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.White;
            this.panel_ChaXun.Controls.Add(this.label14);
            this.panel_ChaXun.Controls.Add(this.btn_OK_luRu);
            this.panel_ChaXun.Controls.Add(this.num_End);
            this.panel_ChaXun.Controls.Add(this.num_Start);
            this.panel_ChaXun.Controls.Add(this.Txt_SstuId_ChaXun);
            this.panel_ChaXun.Controls.Add(this.Txt_Student_ChaXun);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label15);
            this.panel_ChaXun.Controls.Add(this.label16);
            this.panel_ChaXun.Controls.Add(this.cbb_State_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label17);
            this.panel_ChaXun.Controls.Add(this.label18);
            this.panel_ChaXun.Controls.Add(this.cbb_Orderby_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_type);
            this.panel_ChaXun.Controls.Add(this.cbb_Term_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_County2);
            this.panel_ChaXun.Controls.Add(this.cbb_Section_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label19);
            this.panel_ChaXun.Controls.Add(this.cbb_Class_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label20);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1029, 138);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(735, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 53;
            this.label14.Text = "-";
            // 
            // btn_OK_luRu
            // 
            this.btn_OK_luRu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_luRu.Location = new System.Drawing.Point(95, 89);
            this.btn_OK_luRu.Name = "btn_OK_luRu";
            this.btn_OK_luRu.Size = new System.Drawing.Size(84, 36);
            this.btn_OK_luRu.TabIndex = 71;
            this.btn_OK_luRu.TabStop = false;
            this.btn_OK_luRu.Click += new System.EventHandler(this.btn_OK_luRu_Click);
            // 
            // num_End
            // 
            this.num_End.Enabled = false;
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.Location = new System.Drawing.Point(750, 11);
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
            this.num_End.TabIndex = 52;
            this.num_End.Value = new decimal(new int[] {
            2020,
            0,
            0,
            0});
            // 
            // num_Start
            // 
            this.num_Start.Enabled = false;
            this.num_Start.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_Start.Location = new System.Drawing.Point(679, 11);
            this.num_Start.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_Start.Minimum = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.Name = "num_Start";
            this.num_Start.Size = new System.Drawing.Size(55, 23);
            this.num_Start.TabIndex = 51;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            // 
            // Txt_SstuId_ChaXun
            // 
            this.Txt_SstuId_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_SstuId_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Txt_SstuId_ChaXun.Location = new System.Drawing.Point(85, 11);
            this.Txt_SstuId_ChaXun.Name = "Txt_SstuId_ChaXun";
            this.Txt_SstuId_ChaXun.Size = new System.Drawing.Size(120, 23);
            this.Txt_SstuId_ChaXun.TabIndex = 50;
            this.Txt_SstuId_ChaXun.Text = "请输入";
            this.Txt_SstuId_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_name_MouseDown1);
            this.Txt_SstuId_ChaXun.MouseLeave += new System.EventHandler(this.text_userlogin_name_Leave1);
            // 
            // Txt_Student_ChaXun
            // 
            this.Txt_Student_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_Student_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Txt_Student_ChaXun.Location = new System.Drawing.Point(85, 49);
            this.Txt_Student_ChaXun.Name = "Txt_Student_ChaXun";
            this.Txt_Student_ChaXun.Size = new System.Drawing.Size(120, 23);
            this.Txt_Student_ChaXun.TabIndex = 49;
            this.Txt_Student_ChaXun.Text = "请输入";
            this.Txt_Student_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_name_MouseDown);
            this.Txt_Student_ChaXun.MouseLeave += new System.EventHandler(this.text_userlogin_name_Leave);
            // 
            // btn_OK_ChaXun
            // 
            this.btn_OK_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_ChaXun.Location = new System.Drawing.Point(19, 89);
            this.btn_OK_ChaXun.Name = "btn_OK_ChaXun";
            this.btn_OK_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_OK_ChaXun.TabIndex = 28;
            this.btn_OK_ChaXun.TabStop = false;
            this.btn_OK_ChaXun.Click += new System.EventHandler(this.btn_OK_ChaXun_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label15.Location = new System.Drawing.Point(438, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 14);
            this.label15.TabIndex = 48;
            this.label15.Text = "排 序";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label16.Location = new System.Drawing.Point(832, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 14);
            this.label16.TabIndex = 46;
            this.label16.Text = "学 期";
            // 
            // cbb_State_ChaXun
            // 
            this.cbb_State_ChaXun.DisplayMember = "StateName";
            this.cbb_State_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_State_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_State_ChaXun.FormattingEnabled = true;
            this.cbb_State_ChaXun.Location = new System.Drawing.Point(283, 49);
            this.cbb_State_ChaXun.Name = "cbb_State_ChaXun";
            this.cbb_State_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_State_ChaXun.TabIndex = 45;
            this.cbb_State_ChaXun.ValueMember = "StateID";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label17.Location = new System.Drawing.Point(215, 53);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 44;
            this.label17.Text = "评价状态";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label18.Location = new System.Drawing.Point(16, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 14);
            this.label18.TabIndex = 42;
            this.label18.Text = "学 籍 号";
            // 
            // cbb_Orderby_ChaXun
            // 
            this.cbb_Orderby_ChaXun.DisplayMember = "OrderByName";
            this.cbb_Orderby_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Orderby_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Orderby_ChaXun.FormattingEnabled = true;
            this.cbb_Orderby_ChaXun.Location = new System.Drawing.Point(485, 49);
            this.cbb_Orderby_ChaXun.Name = "cbb_Orderby_ChaXun";
            this.cbb_Orderby_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Orderby_ChaXun.TabIndex = 39;
            this.cbb_Orderby_ChaXun.ValueMember = "OrderByID";
            // 
            // lab_type
            // 
            this.lab_type.AutoSize = true;
            this.lab_type.BackColor = System.Drawing.Color.Transparent;
            this.lab_type.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_type.Location = new System.Drawing.Point(632, 15);
            this.lab_type.Name = "lab_type";
            this.lab_type.Size = new System.Drawing.Size(42, 14);
            this.lab_type.TabIndex = 38;
            this.lab_type.Text = "学 年";
            // 
            // cbb_Term_ChaXun
            // 
            this.cbb_Term_ChaXun.DisplayMember = "ResourceTypeName";
            this.cbb_Term_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Term_ChaXun.Enabled = false;
            this.cbb_Term_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Term_ChaXun.FormattingEnabled = true;
            this.cbb_Term_ChaXun.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cbb_Term_ChaXun.Location = new System.Drawing.Point(879, 11);
            this.cbb_Term_ChaXun.Name = "cbb_Term_ChaXun";
            this.cbb_Term_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Term_ChaXun.TabIndex = 35;
            this.cbb_Term_ChaXun.ValueMember = "ResourceTypeID";
            // 
            // lab_County2
            // 
            this.lab_County2.AutoSize = true;
            this.lab_County2.BackColor = System.Drawing.Color.Transparent;
            this.lab_County2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_County2.Location = new System.Drawing.Point(16, 53);
            this.lab_County2.Name = "lab_County2";
            this.lab_County2.Size = new System.Drawing.Size(63, 14);
            this.lab_County2.TabIndex = 32;
            this.lab_County2.Text = "学生姓名";
            // 
            // cbb_Section_ChaXun
            // 
            this.cbb_Section_ChaXun.DisplayMember = "SectionName";
            this.cbb_Section_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Section_ChaXun.Enabled = false;
            this.cbb_Section_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Section_ChaXun.FormattingEnabled = true;
            this.cbb_Section_ChaXun.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Section_ChaXun.Location = new System.Drawing.Point(280, 11);
            this.cbb_Section_ChaXun.Name = "cbb_Section_ChaXun";
            this.cbb_Section_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Section_ChaXun.TabIndex = 30;
            this.cbb_Section_ChaXun.ValueMember = "SectionID";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label19.Location = new System.Drawing.Point(236, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 14);
            this.label19.TabIndex = 29;
            this.label19.Text = "学 段";
            // 
            // cbb_Class_ChaXun
            // 
            this.cbb_Class_ChaXun.DisplayMember = "ProjectName";
            this.cbb_Class_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class_ChaXun.DropDownWidth = 310;
            this.cbb_Class_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class_ChaXun.FormattingEnabled = true;
            this.cbb_Class_ChaXun.Location = new System.Drawing.Point(485, 11);
            this.cbb_Class_ChaXun.Name = "cbb_Class_ChaXun";
            this.cbb_Class_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Class_ChaXun.TabIndex = 27;
            this.cbb_Class_ChaXun.ValueMember = "ProjectID";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label20.Location = new System.Drawing.Point(438, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 14);
            this.label20.TabIndex = 26;
            this.label20.Text = "班 级";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 7);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(104, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "项目评价查询";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pic_chakan);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lab_EndYear);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lab_StartYear);
            this.panel1.Controls.Add(this.lab_StuClass);
            this.panel1.Controls.Add(this.lab_StuPhase);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 87);
            this.panel1.TabIndex = 18;
            // 
            // pic_chakan
            // 
            this.pic_chakan.Location = new System.Drawing.Point(18, 47);
            this.pic_chakan.Name = "pic_chakan";
            this.pic_chakan.Size = new System.Drawing.Size(116, 36);
            this.pic_chakan.TabIndex = 33;
            this.pic_chakan.TabStop = false;
            this.pic_chakan.Click += new System.EventHandler(this.pic_chakan_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 11F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(580, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 15);
            this.label5.TabIndex = 32;
            this.label5.Text = "同学互评";
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(505, 30);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(55, 15);
            this.lab_StuTerm.TabIndex = 31;
            this.lab_StuTerm.Text = "上学期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 11F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(447, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 15);
            this.label9.TabIndex = 30;
            this.label9.Text = "学年";
            // 
            // lab_EndYear
            // 
            this.lab_EndYear.AutoSize = true;
            this.lab_EndYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_EndYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_EndYear.Location = new System.Drawing.Point(409, 30);
            this.lab_EndYear.Name = "lab_EndYear";
            this.lab_EndYear.Size = new System.Drawing.Size(39, 15);
            this.lab_EndYear.TabIndex = 29;
            this.lab_EndYear.Text = "2019";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 11F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(395, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "-";
            // 
            // lab_StartYear
            // 
            this.lab_StartYear.AutoSize = true;
            this.lab_StartYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StartYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StartYear.Location = new System.Drawing.Point(359, 30);
            this.lab_StartYear.Name = "lab_StartYear";
            this.lab_StartYear.Size = new System.Drawing.Size(39, 15);
            this.lab_StartYear.TabIndex = 27;
            this.lab_StartYear.Text = "2018";
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuClass.Location = new System.Drawing.Point(253, 30);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(79, 15);
            this.lab_StuClass.TabIndex = 26;
            this.lab_StuClass.Text = "2020级5班";
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuPhase.Location = new System.Drawing.Point(189, 30);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(39, 15);
            this.lab_StuPhase.TabIndex = 25;
            this.lab_StuPhase.Text = "初中";
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuName.Location = new System.Drawing.Point(114, 30);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(39, 15);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "李XX";
            this.lab_StuName.Click += new System.EventHandler(this.lab_StuName_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(29, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "当前评价：";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "项目评价";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(195, 143);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 571);
            this.panel2.TabIndex = 19;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(13, 525);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 28;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(17, 26);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 27;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(14, 17);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(56, 16);
            this.labProjectName.TabIndex = 14;
            this.labProjectName.Text = "label1";
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(17, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(17, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.pic_Star3);
            this.panel3.Controls.Add(this.pic_Star2);
            this.panel3.Controls.Add(this.pic_Star1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(195, 92);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 46);
            this.panel3.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.pictureBox10);
            this.panel6.Controls.Add(this.pictureBox9);
            this.panel6.Controls.Add(this.pictureBox8);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.pictureBox7);
            this.panel6.Controls.Add(this.pictureBox6);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(277, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(583, 36);
            this.panel6.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.Location = new System.Drawing.Point(434, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 14);
            this.label12.TabIndex = 9;
            this.label12.Text = "积极参与 能力优秀）";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(412, 9);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.TabIndex = 8;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(390, 9);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.TabIndex = 7;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(367, 9);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 6;
            this.pictureBox8.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label11.Location = new System.Drawing.Point(230, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 14);
            this.label11.TabIndex = 5;
            this.label11.Text = "认真参加 技能提升";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(204, 9);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(182, 9);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label10.Location = new System.Drawing.Point(47, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(126, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = "基本完成 仍可改善";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(26, 9);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.Location = new System.Drawing.Point(7, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "（";
            // 
            // pic_Star3
            // 
            this.pic_Star3.Location = new System.Drawing.Point(218, 3);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(40, 40);
            this.pic_Star3.TabIndex = 2;
            this.pic_Star3.TabStop = false;
            this.pic_Star3.Click += new System.EventHandler(this.pic_Star3_Click);
            // 
            // pic_Star2
            // 
            this.pic_Star2.Location = new System.Drawing.Point(172, 3);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(40, 40);
            this.pic_Star2.TabIndex = 2;
            this.pic_Star2.TabStop = false;
            this.pic_Star2.Click += new System.EventHandler(this.pic_Star2_Click);
            // 
            // pic_Star1
            // 
            this.pic_Star1.Location = new System.Drawing.Point(126, 3);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(40, 40);
            this.pic_Star1.TabIndex = 1;
            this.pic_Star1.TabStop = false;
            this.pic_Star1.Click += new System.EventHandler(this.pic_Star1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14.5F);
            this.label6.Location = new System.Drawing.Point(15, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "星级评价：";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(5, 92);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 52);
            this.panel5.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(18, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 4);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "十个一项目类型";
            // 
            // panel_evaluation
            // 
            this.panel_evaluation.Controls.Add(this.dgv_project);
            this.panel_evaluation.Controls.Add(this.panel5);
            this.panel_evaluation.Controls.Add(this.panel3);
            this.panel_evaluation.Controls.Add(this.panel2);
            this.panel_evaluation.Controls.Add(this.panel1);
            this.panel_evaluation.Location = new System.Drawing.Point(0, 51);
            this.panel_evaluation.Name = "panel_evaluation";
            this.panel_evaluation.Size = new System.Drawing.Size(1103, 675);
            this.panel_evaluation.TabIndex = 23;
            // 
            // dgv_project
            // 
            this.dgv_project.AllowUserToAddRows = false;
            this.dgv_project.AllowUserToDeleteRows = false;
            this.dgv_project.AllowUserToResizeColumns = false;
            this.dgv_project.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_project.BackgroundColor = System.Drawing.Color.White;
            this.dgv_project.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.projectname,
            this.ProjectID,
            this.picture,
            this.FinishState});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_project.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_project.GridColor = System.Drawing.Color.White;
            this.dgv_project.Location = new System.Drawing.Point(5, 144);
            this.dgv_project.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_project.MergeColumnNames")));
            this.dgv_project.MultiSelect = false;
            this.dgv_project.Name = "dgv_project";
            this.dgv_project.ReadOnly = true;
            this.dgv_project.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_project.RowHeadersVisible = false;
            this.dgv_project.RowHeadersWidth = 40;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.Height = 40;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = System.Drawing.Color.White;
            this.dgv_project.Size = new System.Drawing.Size(185, 570);
            this.dgv_project.TabIndex = 22;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            // 
            // projectname
            // 
            this.projectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.projectname.DataPropertyName = "ProjectName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.projectname.DefaultCellStyle = dataGridViewCellStyle12;
            this.projectname.FillWeight = 10F;
            this.projectname.HeaderText = "※项目类型";
            this.projectname.Name = "projectname";
            this.projectname.ReadOnly = true;
            this.projectname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectname.Width = 135;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // picture
            // 
            this.picture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.picture.DataPropertyName = "picture";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.NullValue = resources.GetObject("dataGridViewCellStyle10.NullValue");
            this.picture.DefaultCellStyle = dataGridViewCellStyle13;
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Width = 44;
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
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // ClassmateEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 750);
            this.Controls.Add(this.panel_list);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_evaluation);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassmateEvaluation";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同学互评";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClassmateEvaluation_FormClosed);
            this.Load += new System.EventHandler(this.ClassEvaluation_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel_list.ResumeLayout(false);
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_evaluation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_list;
        private System.Windows.Forms.Panel panel_Load;
        private standardDGV dgv_Record;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox btn_OK_luRu;
        private System.Windows.Forms.NumericUpDown num_End;
        private System.Windows.Forms.NumericUpDown num_Start;
        private System.Windows.Forms.TextBox Txt_SstuId_ChaXun;
        private System.Windows.Forms.TextBox Txt_Student_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbb_State_ChaXun;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbb_Orderby_ChaXun;
        private System.Windows.Forms.Label lab_type;
        private System.Windows.Forms.ComboBox cbb_Term_ChaXun;
        private System.Windows.Forms.Label lab_County2;
        private System.Windows.Forms.ComboBox cbb_Section_ChaXun;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbb_Class_ChaXun;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_chakan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_EndYear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_StartYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private standardDGV dgv_project;
        private System.Windows.Forms.Panel panel_evaluation;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn XueDuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Section;
        private System.Windows.Forms.DataGridViewTextBoxColumn user;
        private System.Windows.Forms.DataGridViewTextBoxColumn listterm;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentclass;
        private System.Windows.Forms.DataGridViewTextBoxColumn evaluationstate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Judger;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewLinkColumn chakan;
        private System.Windows.Forms.DataGridViewLinkColumn CheXiao;
        private System.Windows.Forms.DataGridViewLinkColumn Eva;
        private System.Windows.Forms.DataGridViewLinkColumn ChaKanEva;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgerLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Record;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
    }
}
