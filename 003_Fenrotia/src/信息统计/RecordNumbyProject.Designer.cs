using AlneDor;
using AlneDor.ViewModels;

namespace Fenrotia.信息统计
{
    partial class RecordNumbyProject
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordNumbyProject));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_School = new standardDGV();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.CountyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordedNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoRecordedNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Percent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_DaoChu = new System.Windows.Forms.PictureBox();
            this.lab_Class = new System.Windows.Forms.Label();
            this.cb_Class = new System.Windows.Forms.ComboBox();
            this.lab_Grade = new System.Windows.Forms.Label();
            this.cb_Grade = new System.Windows.Forms.ComboBox();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Term = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.cb_County = new System.Windows.Forms.ComboBox();
            this.cb_School = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_year = new System.Windows.Forms.Label();
            this.cb_City = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_School)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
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
            this.panel3.Controls.Add(this.dgv_School);
            this.panel3.Controls.Add(this.panel_FenYe);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Location = new System.Drawing.Point(5, 185);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 529);
            this.panel3.TabIndex = 1;
            // 
            // dgv_School
            // 
            this.dgv_School.AllowUserToAddRows = false;
            this.dgv_School.AllowUserToDeleteRows = false;
            this.dgv_School.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv_School.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_School.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_School.BackgroundColor = System.Drawing.Color.White;
            this.dgv_School.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_School.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_School.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_School.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_School.ColumnHeadersHeight = 30;
            this.dgv_School.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_School.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.CountyName,
            this.SchoolName,
            this.ProjectName,
            this.GradeName,
            this.ClassName,
            this.RecordedNum,
            this.NoRecordedNum,
            this.Percent});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_School.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_School.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_School.EnableHeadersVisualStyles = false;
            this.dgv_School.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_School.Location = new System.Drawing.Point(21, 53);
            this.dgv_School.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_School.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_School.MergeColumnNames")));
            this.dgv_School.MultiSelect = false;
            this.dgv_School.Name = "dgv_School";
            this.dgv_School.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_School.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_School.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_School.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_School.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_School.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_School.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_School.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_School.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_School.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_School.RowTemplate.Height = 30;
            this.dgv_School.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_School.ShowEditingIcon = false;
            this.dgv_School.SingleRowColor = System.Drawing.Color.White;
            this.dgv_School.Size = new System.Drawing.Size(1050, 440);
            this.dgv_School.TabIndex = 86;
            this.dgv_School.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 5F;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Visible = false;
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
            this.SchoolName.HeaderText = "学校名称";
            this.SchoolName.Name = "SchoolName";
            this.SchoolName.ReadOnly = true;
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.HeaderText = "项目类型";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.HeaderText = "年级";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "班级";
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            // 
            // RecordedNum
            // 
            this.RecordedNum.DataPropertyName = "RecordedNum";
            this.RecordedNum.HeaderText = "已录入人数";
            this.RecordedNum.Name = "RecordedNum";
            this.RecordedNum.ReadOnly = true;
            // 
            // NoRecordedNum
            // 
            this.NoRecordedNum.DataPropertyName = "NoRecordedNum";
            this.NoRecordedNum.HeaderText = "未录入人数";
            this.NoRecordedNum.Name = "NoRecordedNum";
            this.NoRecordedNum.ReadOnly = true;
            // 
            // Percent
            // 
            this.Percent.DataPropertyName = "Percent";
            this.Percent.HeaderText = "录入/注册百分比";
            this.Percent.Name = "Percent";
            this.Percent.ReadOnly = true;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 499);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 85;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(18, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 16);
            this.label2.TabIndex = 82;
            this.label2.Text = "项目录入人数显示";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 81;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btn_DaoChu);
            this.panel2.Controls.Add(this.lab_Class);
            this.panel2.Controls.Add(this.cb_Class);
            this.panel2.Controls.Add(this.lab_Grade);
            this.panel2.Controls.Add(this.cb_Grade);
            this.panel2.Controls.Add(this.cb_Project);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.num_End);
            this.panel2.Controls.Add(this.num_Start);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cb_Term);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.btn_ChaXun);
            this.panel2.Controls.Add(this.cb_County);
            this.panel2.Controls.Add(this.cb_School);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lab_year);
            this.panel2.Controls.Add(this.cb_City);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 180);
            this.panel2.TabIndex = 0;
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(94, 125);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(70, 36);
            this.btn_DaoChu.TabIndex = 98;
            this.btn_DaoChu.TabStop = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            this.btn_DaoChu.MouseEnter += new System.EventHandler(this.btn_DaoChu_MouseEnter);
            this.btn_DaoChu.MouseLeave += new System.EventHandler(this.btn_DaoChu_MouseLeave);
            // 
            // lab_Class
            // 
            this.lab_Class.AutoSize = true;
            this.lab_Class.BackColor = System.Drawing.Color.Transparent;
            this.lab_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Class.Location = new System.Drawing.Point(898, 54);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new System.Drawing.Size(35, 14);
            this.lab_Class.TabIndex = 97;
            this.lab_Class.Text = "班级";
            // 
            // cb_Class
            // 
            this.cb_Class.DisplayMember = "ClassName";
            this.cb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class.DropDownWidth = 200;
            this.cb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Class.FormattingEnabled = true;
            this.cb_Class.Location = new System.Drawing.Point(945, 50);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new System.Drawing.Size(126, 22);
            this.cb_Class.TabIndex = 96;
            this.cb_Class.ValueMember = "OrganID";
            // 
            // lab_Grade
            // 
            this.lab_Grade.AutoSize = true;
            this.lab_Grade.BackColor = System.Drawing.Color.Transparent;
            this.lab_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Grade.Location = new System.Drawing.Point(702, 54);
            this.lab_Grade.Name = "lab_Grade";
            this.lab_Grade.Size = new System.Drawing.Size(35, 14);
            this.lab_Grade.TabIndex = 95;
            this.lab_Grade.Text = "年级";
            // 
            // cb_Grade
            // 
            this.cb_Grade.DisplayMember = "GradeName";
            this.cb_Grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade.DropDownWidth = 200;
            this.cb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Grade.FormattingEnabled = true;
            this.cb_Grade.Location = new System.Drawing.Point(746, 50);
            this.cb_Grade.Name = "cb_Grade";
            this.cb_Grade.Size = new System.Drawing.Size(126, 22);
            this.cb_Grade.TabIndex = 94;
            this.cb_Grade.ValueMember = "OrganID";
            this.cb_Grade.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_SelectedIndexChanged);
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 200;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_Project.Location = new System.Drawing.Point(86, 84);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(126, 22);
            this.cb_Project.TabIndex = 85;
            this.cb_Project.ValueMember = "ProjectID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label5.Location = new System.Drawing.Point(16, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 84;
            this.label5.Text = "项目类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label1.Location = new System.Drawing.Point(366, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 83;
            this.label1.Text = "-";
            // 
            // num_End
            // 
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.num_End.Location = new System.Drawing.Point(381, 84);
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
            this.num_End.TabIndex = 82;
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
            this.num_Start.Location = new System.Drawing.Point(310, 84);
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
            this.num_Start.TabIndex = 81;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.ValueChanged += new System.EventHandler(this.num_Start_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(261, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 80;
            this.label3.Text = "学 年";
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
            this.cb_Term.Location = new System.Drawing.Point(534, 84);
            this.cb_Term.Name = "cb_Term";
            this.cb_Term.Size = new System.Drawing.Size(126, 22);
            this.cb_Term.TabIndex = 79;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label7.Location = new System.Drawing.Point(487, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 78;
            this.label7.Text = "学期";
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
            // cb_County
            // 
            this.cb_County.DisplayMember = "Name";
            this.cb_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County.DropDownWidth = 200;
            this.cb_County.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_County.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_County.FormattingEnabled = true;
            this.cb_County.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_County.Location = new System.Drawing.Point(310, 50);
            this.cb_County.Name = "cb_County";
            this.cb_County.Size = new System.Drawing.Size(126, 22);
            this.cb_County.TabIndex = 67;
            this.cb_County.ValueMember = "strID";
            this.cb_County.SelectedIndexChanged += new System.EventHandler(this.cb_County_SelectedIndexChanged);
            // 
            // cb_School
            // 
            this.cb_School.DisplayMember = "Name";
            this.cb_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School.DropDownWidth = 200;
            this.cb_School.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_School.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_School.FormattingEnabled = true;
            this.cb_School.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cb_School.Location = new System.Drawing.Point(534, 50);
            this.cb_School.Name = "cb_School";
            this.cb_School.Size = new System.Drawing.Size(126, 22);
            this.cb_School.TabIndex = 59;
            this.cb_School.ValueMember = "strID";
            this.cb_School.SelectedIndexChanged += new System.EventHandler(this.cb_School_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label8.Location = new System.Drawing.Point(487, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 58;
            this.label8.Text = "学校";
            // 
            // lab_year
            // 
            this.lab_year.AutoSize = true;
            this.lab_year.BackColor = System.Drawing.Color.Transparent;
            this.lab_year.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_year.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_year.Location = new System.Drawing.Point(263, 53);
            this.lab_year.Name = "lab_year";
            this.lab_year.Size = new System.Drawing.Size(35, 14);
            this.lab_year.TabIndex = 54;
            this.lab_year.Text = "区县";
            // 
            // cb_City
            // 
            this.cb_City.DisplayMember = "SectionName";
            this.cb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_City.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_City.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.cb_City.FormattingEnabled = true;
            this.cb_City.Items.AddRange(new object[] {
            "青岛市"});
            this.cb_City.Location = new System.Drawing.Point(86, 50);
            this.cb_City.Name = "cb_City";
            this.cb_City.Size = new System.Drawing.Size(126, 22);
            this.cb_City.TabIndex = 36;
            this.cb_City.ValueMember = "SectionID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label6.Location = new System.Drawing.Point(58, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 35;
            this.label6.Text = "市";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "按项目查询已录入人数";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // RecordNumbyProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecordNumbyProject";
            this.Text = "按项目查询已录入人数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResultByOrgan_FormClosed);
            this.Load += new System.EventHandler(this.ResultByOrgan_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_School)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.ComboBox cb_County;
        private System.Windows.Forms.ComboBox cb_School;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_year;
        private System.Windows.Forms.ComboBox cb_City;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cb_Term;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown num_End;
        private System.Windows.Forms.NumericUpDown num_Start;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_Class;
        private System.Windows.Forms.ComboBox cb_Class;
        private System.Windows.Forms.Label lab_Grade;
        private System.Windows.Forms.ComboBox cb_Grade;
        private standardDGV dgv_School;
        private System.Windows.Forms.PictureBox btn_DaoChu;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordedNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoRecordedNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Percent;
    }
}
