using AlneDor;

namespace Fenrotia.评价结果统计
{
    partial class ResultByYear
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultByYear));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chart_County = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.OrganName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThreeStarNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThreeStarPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TwoStarNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TwoStarPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OneStarNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OneStarPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.cb_Term = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_Grade = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Phase = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.btn_DaoChu = new System.Windows.Forms.PictureBox();
            this.cb_County = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cb_Class = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_School = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_year = new System.Windows.Forms.Label();
            this.cb_City = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_Way = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_County)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 719);
            this.panel1.TabIndex = 26;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.chart_County);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Location = new System.Drawing.Point(555, 185);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(540, 529);
            this.panel5.TabIndex = 2;
            // 
            // chart_County
            // 
            this.chart_County.BackColor = System.Drawing.Color.White;
            this.chart_County.Location = new System.Drawing.Point(3, 53);
            this.chart_County.Name = "chart_County";
            this.chart_County.Size = new System.Drawing.Size(530, 458);
            this.chart_County.TabIndex = 83;
            this.chart_County.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 12F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(18, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 16);
            this.label9.TabIndex = 82;
            this.label9.Text = "评价数量-柱状图";
            // 
            // panel6
            // 
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel6.Location = new System.Drawing.Point(21, 12);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(35, 4);
            this.panel6.TabIndex = 81;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.dgv_Record);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Location = new System.Drawing.Point(5, 185);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(540, 529);
            this.panel3.TabIndex = 1;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.OrganName,
            this.ThreeStarNum,
            this.ThreeStarPercent,
            this.TwoStarNum,
            this.TwoStarPercent,
            this.OneStarNum,
            this.OneStarPercent,
            this.TotalNum});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Record.Location = new System.Drawing.Point(21, 53);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_Record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_Record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgv_Record.RowTemplate.Height = 30;
            this.dgv_Record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Record.ShowEditingIcon = false;
            this.dgv_Record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Record.Size = new System.Drawing.Size(498, 458);
            this.dgv_Record.TabIndex = 84;
            // 
            // Select1
            // 
            this.Select1.FillWeight = 5F;
            this.Select1.HeaderText = "选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Visible = false;
            this.Select1.Width = 19;
            // 
            // OrganName
            // 
            this.OrganName.DataPropertyName = "OrganName";
            this.OrganName.FillWeight = 5F;
            this.OrganName.HeaderText = "区县名";
            this.OrganName.Name = "OrganName";
            this.OrganName.ReadOnly = true;
            this.OrganName.Width = 150;
            // 
            // ThreeStarNum
            // 
            this.ThreeStarNum.DataPropertyName = "ThreeStarNum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ThreeStarNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.ThreeStarNum.FillWeight = 1F;
            this.ThreeStarNum.HeaderText = "3星级(人数)";
            this.ThreeStarNum.Name = "ThreeStarNum";
            this.ThreeStarNum.ReadOnly = true;
            this.ThreeStarNum.Width = 101;
            // 
            // ThreeStarPercent
            // 
            this.ThreeStarPercent.DataPropertyName = "ThreeStarPercent";
            this.ThreeStarPercent.FillWeight = 1F;
            this.ThreeStarPercent.HeaderText = "3星级(比例)";
            this.ThreeStarPercent.Name = "ThreeStarPercent";
            this.ThreeStarPercent.ReadOnly = true;
            this.ThreeStarPercent.Width = 101;
            // 
            // TwoStarNum
            // 
            this.TwoStarNum.DataPropertyName = "TwoStarNum";
            this.TwoStarNum.FillWeight = 1F;
            this.TwoStarNum.HeaderText = "2星级(人数)";
            this.TwoStarNum.Name = "TwoStarNum";
            this.TwoStarNum.ReadOnly = true;
            this.TwoStarNum.Width = 101;
            // 
            // TwoStarPercent
            // 
            this.TwoStarPercent.DataPropertyName = "TwoStarPercent";
            this.TwoStarPercent.FillWeight = 1F;
            this.TwoStarPercent.HeaderText = "2星级(比例)";
            this.TwoStarPercent.Name = "TwoStarPercent";
            this.TwoStarPercent.ReadOnly = true;
            this.TwoStarPercent.Width = 101;
            // 
            // OneStarNum
            // 
            this.OneStarNum.DataPropertyName = "OneStarNum";
            this.OneStarNum.FillWeight = 1F;
            this.OneStarNum.HeaderText = "1星级(人数)";
            this.OneStarNum.Name = "OneStarNum";
            this.OneStarNum.ReadOnly = true;
            this.OneStarNum.Width = 101;
            // 
            // OneStarPercent
            // 
            this.OneStarPercent.DataPropertyName = "OneStarPercent";
            this.OneStarPercent.FillWeight = 1F;
            this.OneStarPercent.HeaderText = "1星级(比例)";
            this.OneStarPercent.Name = "OneStarPercent";
            this.OneStarPercent.ReadOnly = true;
            this.OneStarPercent.Width = 101;
            // 
            // TotalNum
            // 
            this.TotalNum.DataPropertyName = "TotalNum";
            this.TotalNum.FillWeight = 1F;
            this.TotalNum.HeaderText = "已评价总人数";
            this.TotalNum.Name = "TotalNum";
            this.TotalNum.ReadOnly = true;
            this.TotalNum.Width = 122;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(18, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.TabIndex = 82;
            this.label2.Text = "评价数量-表格";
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
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.num_End);
            this.panel2.Controls.Add(this.num_Start);
            this.panel2.Controls.Add(this.cb_Term);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cb_Grade);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cb_Phase);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btn_ChaXun);
            this.panel2.Controls.Add(this.btn_DaoChu);
            this.panel2.Controls.Add(this.cb_County);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cb_Class);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.cb_Project);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.cb_School);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lab_year);
            this.panel2.Controls.Add(this.cb_City);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cb_Way);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 180);
            this.panel2.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label13.Location = new System.Drawing.Point(735, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 14);
            this.label13.TabIndex = 82;
            this.label13.Text = "-";
            // 
            // num_End
            // 
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.num_End.Location = new System.Drawing.Point(750, 84);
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
            this.num_End.TabIndex = 81;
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
            this.num_Start.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.num_Start.Location = new System.Drawing.Point(679, 84);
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
            this.num_Start.TabIndex = 80;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.ValueChanged += new System.EventHandler(this.num_Start_ValueChanged);
            // 
            // cb_Term
            // 
            this.cb_Term.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Term.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Term.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Term.FormattingEnabled = true;
            this.cb_Term.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_Term.Location = new System.Drawing.Point(879, 84);
            this.cb_Term.Name = "cb_Term";
            this.cb_Term.Size = new System.Drawing.Size(126, 22);
            this.cb_Term.TabIndex = 79;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label7.Location = new System.Drawing.Point(832, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 78;
            this.label7.Text = "学期";
            // 
            // cb_Grade
            // 
            this.cb_Grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Grade.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Grade.FormattingEnabled = true;
            this.cb_Grade.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_Grade.Location = new System.Drawing.Point(305, 84);
            this.cb_Grade.Name = "cb_Grade";
            this.cb_Grade.Size = new System.Drawing.Size(126, 22);
            this.cb_Grade.TabIndex = 76;
            this.cb_Grade.SelectedIndexChanged += new System.EventHandler(this.cb_Grade_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label3.Location = new System.Drawing.Point(258, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 75;
            this.label3.Text = "年级";
            // 
            // cb_Phase
            // 
            this.cb_Phase.DisplayMember = "PhaseName";
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Phase.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_Phase.Location = new System.Drawing.Point(85, 84);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(136, 22);
            this.cb_Phase.TabIndex = 74;
            this.cb_Phase.ValueMember = "PhaseID";
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label1.Location = new System.Drawing.Point(38, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 73;
            this.label1.Text = "学段";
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
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(94, 125);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(70, 36);
            this.btn_DaoChu.TabIndex = 68;
            this.btn_DaoChu.TabStop = false;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            this.btn_DaoChu.MouseEnter += new System.EventHandler(this.btn_DaoChu_MouseEnter);
            this.btn_DaoChu.MouseLeave += new System.EventHandler(this.btn_DaoChu_MouseLeave);
            // 
            // cb_County
            // 
            this.cb_County.DisplayMember = "OrganName";
            this.cb_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_County.DropDownWidth = 200;
            this.cb_County.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_County.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_County.FormattingEnabled = true;
            this.cb_County.Items.AddRange(new object[] {
            "按学生姓名",
            "按学籍号",
            "按学年",
            "按评价状态"});
            this.cb_County.Location = new System.Drawing.Point(679, 47);
            this.cb_County.Name = "cb_County";
            this.cb_County.Size = new System.Drawing.Size(126, 22);
            this.cb_County.TabIndex = 67;
            this.cb_County.ValueMember = "OrganID";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label12.Location = new System.Drawing.Point(632, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 14);
            this.label12.TabIndex = 66;
            this.label12.Text = "学年";
            // 
            // cb_Class
            // 
            this.cb_Class.DisplayMember = "ClassName";
            this.cb_Class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Class.DropDownWidth = 270;
            this.cb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Class.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Class.FormattingEnabled = true;
            this.cb_Class.Location = new System.Drawing.Point(485, 84);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new System.Drawing.Size(126, 22);
            this.cb_Class.TabIndex = 65;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label11.Location = new System.Drawing.Point(445, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 14);
            this.label11.TabIndex = 64;
            this.label11.Text = "班级";
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 200;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cb_Project.Location = new System.Drawing.Point(85, 47);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(136, 22);
            this.cb_Project.TabIndex = 63;
            this.cb_Project.ValueMember = "ProjectID";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label10.Location = new System.Drawing.Point(16, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 62;
            this.label10.Text = "项目类型";
            // 
            // cb_School
            // 
            this.cb_School.DisplayMember = "OrganName";
            this.cb_School.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_School.DropDownWidth = 200;
            this.cb_School.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_School.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_School.FormattingEnabled = true;
            this.cb_School.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cb_School.Location = new System.Drawing.Point(879, 47);
            this.cb_School.Name = "cb_School";
            this.cb_School.Size = new System.Drawing.Size(126, 22);
            this.cb_School.TabIndex = 59;
            this.cb_School.ValueMember = "OrganID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label8.Location = new System.Drawing.Point(832, 53);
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
            this.lab_year.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab_year.Location = new System.Drawing.Point(632, 53);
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
            this.cb_City.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_City.FormattingEnabled = true;
            this.cb_City.Items.AddRange(new object[] {
            "示例市"});
            this.cb_City.Location = new System.Drawing.Point(485, 47);
            this.cb_City.Name = "cb_City";
            this.cb_City.Size = new System.Drawing.Size(126, 22);
            this.cb_City.TabIndex = 36;
            this.cb_City.ValueMember = "SectionID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label6.Location = new System.Drawing.Point(459, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 14);
            this.label6.TabIndex = 35;
            this.label6.Text = "市";
            // 
            // cb_Way
            // 
            this.cb_Way.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Way.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Way.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.cb_Way.FormattingEnabled = true;
            this.cb_Way.Items.AddRange(new object[] {
            "自我评价",
            "同学互评",
            "教师评价",
            "家长评价",
            "社会评价"});
            this.cb_Way.Location = new System.Drawing.Point(305, 47);
            this.cb_Way.Name = "cb_Way";
            this.cb_Way.Size = new System.Drawing.Size(126, 22);
            this.cb_Way.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.label5.Location = new System.Drawing.Point(236, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 32;
            this.label5.Text = "评价方式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "评价结果统计查询";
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
            // ResultByYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResultByYear";
            this.Text = "按学年评价结果查询";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResultByYear_FormClosed);
            this.Load += new System.EventHandler(this.ResultByYear_Load);
            this.Shown += new System.EventHandler(this.ResultByYear_Shown);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_County)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox chart_County;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cb_Term;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_Grade;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Phase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.PictureBox btn_DaoChu;
        private System.Windows.Forms.ComboBox cb_County;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cb_Class;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb_School;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_year;
        private System.Windows.Forms.ComboBox cb_City;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_Way;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown num_End;
        private System.Windows.Forms.NumericUpDown num_Start;
        private standardDGV dgv_Record;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrganName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThreeStarNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThreeStarPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn TwoStarNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TwoStarPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn OneStarNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn OneStarPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalNum;
        private System.Windows.Forms.Timer timer_HeartBeat;
    }
}
