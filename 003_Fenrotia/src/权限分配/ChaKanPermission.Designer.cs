using System;
using System.Collections.Generic;
using AlneDor.Helper;
using FenrotiaSystemModel;
using FenrotiaSystemModel.Model;

namespace Fenrotia.权限分配
{
    partial class ChaKanPermission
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChaKanPermission));
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsDefaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle teacherNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.cb_IFDirector = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_Course = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_TeacherName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Grade = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.dgv_record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TeacherName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFDirector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CourseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CourseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.teaUserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiangQIng = new System.Windows.Forms.DataGridViewLinkColumn();
            this.XiuGai = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 86;
            this.label2.Text = "查询权限";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(24, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 85;
            // 
            // cb_IFDirector
            // 
            this.cb_IFDirector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_IFDirector.DropDownWidth = 126;
            this.cb_IFDirector.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_IFDirector.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_IFDirector.FormattingEnabled = true;
            this.cb_IFDirector.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_IFDirector.Location = new System.Drawing.Point(525, 53);
            this.cb_IFDirector.Name = "cb_IFDirector";
            this.cb_IFDirector.Size = new System.Drawing.Size(136, 22);
            this.cb_IFDirector.TabIndex = 94;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(443, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 93;
            this.label8.Text = "是否班主任";
            // 
            // cb_Course
            // 
            this.cb_Course.DisplayMember = "CourseName";
            this.cb_Course.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Course.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Course.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_Course.FormattingEnabled = true;
            this.cb_Course.Location = new System.Drawing.Point(290, 96);
            this.cb_Course.Name = "cb_Course";
            this.cb_Course.Size = new System.Drawing.Size(136, 22);
            this.cb_Course.TabIndex = 90;
            this.cb_Course.ValueMember = "CourseID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(221, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 89;
            this.label5.Text = "任课课程";
            // 
            // txt_TeacherName
            // 
            this.txt_TeacherName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_TeacherName.ForeColor = System.Drawing.Color.Gray;
            this.txt_TeacherName.Location = new System.Drawing.Point(56, 53);
            this.txt_TeacherName.Name = "txt_TeacherName";
            this.txt_TeacherName.Size = new System.Drawing.Size(136, 23);
            this.txt_TeacherName.TabIndex = 88;
            this.txt_TeacherName.Text = "请输入";
            this.txt_TeacherName.Leave += new System.EventHandler(this.txt_TeacherName_Leave);
            this.txt_TeacherName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_TeacherName_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(18, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 87;
            this.label3.Text = "姓名";
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 126;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_Project.Location = new System.Drawing.Point(290, 53);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(136, 22);
            this.cb_Project.TabIndex = 96;
            this.cb_Project.ValueMember = "ProjectID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(221, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 95;
            this.label1.Text = "项目类型";
            // 
            // cb_Grade
            // 
            this.cb_Grade.DisplayMember = "CourseName";
            this.cb_Grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Grade.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_Grade.FormattingEnabled = true;
            this.cb_Grade.Location = new System.Drawing.Point(56, 96);
            this.cb_Grade.Name = "cb_Grade";
            this.cb_Grade.Size = new System.Drawing.Size(136, 22);
            this.cb_Grade.TabIndex = 98;
            this.cb_Grade.ValueMember = "CourseID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(18, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 97;
            this.label4.Text = "年级";
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ChaXun.Location = new System.Drawing.Point(21, 126);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_ChaXun.TabIndex = 99;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new System.EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new System.EventHandler(this.btn_ChaXun_MouseLeave);
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(7, 643);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(881, 25);
            this.panel_FenYe.TabIndex = 101;
            // 
            // dgv_record
            // 
            this.dgv_record.AllowUserToAddRows = false;
            this.dgv_record.AllowUserToDeleteRows = false;
            this.dgv_record.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = System.Drawing.Color.White;
            alternatingRowsStyle.Font = new System.Drawing.Font("黑体", 12F);
            alternatingRowsStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            alternatingRowsStyle.SelectionBackColor = System.Drawing.Color.White;
            alternatingRowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_record.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgv_record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_record.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            columnHeadersStyle.Font = new System.Drawing.Font("黑体", 11F);
            columnHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            columnHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            columnHeadersStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_record.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgv_record.ColumnHeadersHeight = 30;
            this.dgv_record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.number,
            this.ProjectName,
            this.TeacherName,
            this.ProjectID,
            this.IFDirector,
            this.CourseName,
            this.Grade,
            this.Class,
            this.CourseID,
            this.teaUserLogin,
            this.XiangQIng,
            this.XiuGai,
            this.Select});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_record.DefaultCellStyle = defaultCellStyle;
            this.dgv_record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_record.EnableHeadersVisualStyles = false;
            this.dgv_record.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_record.Location = new System.Drawing.Point(17, 183);
            this.dgv_record.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_record.MergeColumnNames")));
            this.dgv_record.MultiSelect = false;
            this.dgv_record.Name = "dgv_record";
            this.dgv_record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.Color.White;
            rowHeadersStyle.Font = new System.Drawing.Font("黑体", 11F);
            rowHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            rowHeadersStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_record.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgv_record.RowHeadersVisible = false;
            rowsDefaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowsDefaultStyle.BackColor = System.Drawing.Color.White;
            rowsDefaultStyle.Font = new System.Drawing.Font("黑体", 12F);
            rowsDefaultStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowsDefaultStyle.SelectionBackColor = System.Drawing.Color.White;
            rowsDefaultStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_record.RowsDefaultCellStyle = rowsDefaultStyle;
            this.dgv_record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_record.RowTemplate.Height = 30;
            this.dgv_record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_record.ShowEditingIcon = false;
            this.dgv_record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_record.Size = new System.Drawing.Size(866, 450);
            this.dgv_record.TabIndex = 100;
            this.dgv_record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.MinimumWidth = 75;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Visible = false;
            this.Select1.Width = 75;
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
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.FillWeight = 40F;
            this.ProjectName.HeaderText = "项目类型";
            this.ProjectName.Name = "ProjectName";
            // 
            // TeacherName
            // 
            this.TeacherName.DataPropertyName = "TeacherName";
            teacherNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            teacherNameStyle.BackColor = System.Drawing.Color.White;
            teacherNameStyle.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            teacherNameStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            teacherNameStyle.SelectionBackColor = System.Drawing.Color.White;
            teacherNameStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.TeacherName.DefaultCellStyle = teacherNameStyle;
            this.TeacherName.FillWeight = 25F;
            this.TeacherName.HeaderText = "教师";
            this.TeacherName.Name = "TeacherName";
            this.TeacherName.ReadOnly = true;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.HeaderText = "项目ID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.Visible = false;
            // 
            // IFDirector
            // 
            this.IFDirector.DataPropertyName = "IFDirector";
            this.IFDirector.FillWeight = 33F;
            this.IFDirector.HeaderText = "是否班主任";
            this.IFDirector.Name = "IFDirector";
            this.IFDirector.ReadOnly = true;
            // 
            // CourseName
            // 
            this.CourseName.DataPropertyName = "CourseName";
            this.CourseName.FillWeight = 30F;
            this.CourseName.HeaderText = "任课课程";
            this.CourseName.Name = "CourseName";
            this.CourseName.ReadOnly = true;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.FillWeight = 30F;
            this.Grade.HeaderText = "分配年级";
            this.Grade.Name = "Grade";
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.FillWeight = 130F;
            this.Class.HeaderText = "分配班级";
            this.Class.Name = "Class";
            // 
            // CourseID
            // 
            this.CourseID.DataPropertyName = "CourseID";
            this.CourseID.HeaderText = "课程ID";
            this.CourseID.Name = "CourseID";
            this.CourseID.ReadOnly = true;
            this.CourseID.Visible = false;
            // 
            // teaUserLogin
            // 
            this.teaUserLogin.DataPropertyName = "teaUserLogin";
            this.teaUserLogin.HeaderText = "教师登录名";
            this.teaUserLogin.Name = "teaUserLogin";
            this.teaUserLogin.ReadOnly = true;
            this.teaUserLogin.Visible = false;
            // 
            // XiangQIng
            // 
            this.XiangQIng.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.XiangQIng.FillWeight = 0.0007907153F;
            this.XiangQIng.HeaderText = "操作";
            this.XiangQIng.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.XiangQIng.Name = "XiangQIng";
            this.XiangQIng.Text = "权限详情";
            this.XiangQIng.UseColumnTextForLinkValue = true;
            this.XiangQIng.Visible = false;
            this.XiangQIng.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // XiuGai
            // 
            this.XiuGai.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.XiuGai.FillWeight = 0.0007907153F;
            this.XiuGai.HeaderText = "";
            this.XiuGai.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.XiuGai.Name = "XiuGai";
            this.XiuGai.ReadOnly = true;
            this.XiuGai.Text = "修改";
            this.XiuGai.UseColumnTextForLinkValue = true;
            this.XiuGai.Visible = false;
            this.XiuGai.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // Select
            // 
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(867, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 291;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Location = new System.Drawing.Point(5, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 1);
            this.panel1.TabIndex = 292;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // ChaKanPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 680);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.panel_FenYe);
            this.Controls.Add(this.dgv_record);
            this.Controls.Add(this.btn_ChaXun);
            this.Controls.Add(this.cb_Grade);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_Project);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_IFDirector);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cb_Course);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_TeacherName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_Download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ChaKanPermission";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ChaKanPermission";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChaKanPermission_FormClosed);
            this.Load += new System.EventHandler(this.ChaKanPermission_Load);
            this.Shown += new System.EventHandler(this.ChaKanPermission_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_record)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.ComboBox cb_IFDirector;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_Course;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_TeacherName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Grade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private standardDGV dgv_record;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TeacherName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFDirector;
        private System.Windows.Forms.DataGridViewTextBoxColumn CourseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn CourseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn teaUserLogin;
        private System.Windows.Forms.DataGridViewLinkColumn XiangQIng;
        private System.Windows.Forms.DataGridViewLinkColumn XiuGai;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer_HeartBeat;
    }
}
