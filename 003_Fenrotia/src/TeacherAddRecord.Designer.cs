namespace Fenrotia
{
    partial class TeacherAddRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel_DAORU;
        private System.Windows.Forms.Panel panel_Load;
        private Fenrotia.standardDGV dgv_Record;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_XiaZai;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox btn_OK_luRu;
        private System.Windows.Forms.NumericUpDown num_End;
        private System.Windows.Forms.NumericUpDown num_Start;
        private System.Windows.Forms.TextBox Txt_SstuId_ChaXun;
        private System.Windows.Forms.TextBox Txt_Student_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbb_State_ChaXun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbb_Orderby_ChaXun;
        private System.Windows.Forms.Label lab_type;
        private System.Windows.Forms.ComboBox cbb_Term_ChaXun;
        private System.Windows.Forms.Label lab_County2;
        private System.Windows.Forms.ComboBox cbb_Section_ChaXun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_Class_ChaXun;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFEnterSoft;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoftNum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.Panel panel_luru;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn user;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentname;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn XueDuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Section;
        private System.Windows.Forms.DataGridViewTextBoxColumn listterm;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentclass;
        private System.Windows.Forms.DataGridViewTextBoxColumn evaluationstate;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewLinkColumn chakan;
        private System.Windows.Forms.DataGridViewLinkColumn CheXiao;
        private System.Windows.Forms.PictureBox pictureBox5;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeacherAddRecord));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_DAORU = new System.Windows.Forms.Panel();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.dgv_Record = new Fenrotia.standardDGV();
            this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XueDuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Section = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listterm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evaluationstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chakan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.CheXiao = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.btn_OK_XiaZai = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_OK_luRu = new System.Windows.Forms.PictureBox();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.Txt_SstuId_ChaXun = new System.Windows.Forms.TextBox();
            this.Txt_Student_ChaXun = new System.Windows.Forms.TextBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbb_State_ChaXun = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbb_Orderby_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_type = new System.Windows.Forms.Label();
            this.cbb_Term_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_County2 = new System.Windows.Forms.Label();
            this.cbb_Section_ChaXun = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_Class_ChaXun = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.panel_luru = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFEnterSoft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SoftNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_DAORU.SuspendLayout();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_XiaZai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_DAORU
            // 
            this.panel_DAORU.Controls.Add(this.panel_Load);
            this.panel_DAORU.Controls.Add(this.panel_Date);
            this.panel_DAORU.Location = new System.Drawing.Point(0, 0);
            this.panel_DAORU.Name = "panel_DAORU";
            this.panel_DAORU.Size = new System.Drawing.Size(1100, 741);
            this.panel_DAORU.TabIndex = 0;
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.White;
            this.panel_Load.Controls.Add(this.dgv_Record);
            this.panel_Load.Controls.Add(this.label4);
            this.panel_Load.Controls.Add(this.panel_Download);
            this.panel_Load.Controls.Add(this.panel_FenYe);
            this.panel_Load.Location = new System.Drawing.Point(5, 192);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 517);
            this.panel_Load.TabIndex = 72;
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
            this.dgv_Record.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230))))));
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
            this.user,
            this.studentname,
            this.RecordID,
            this.Class,
            this.Grade,
            this.StuID,
            this.XueDuan,
            this.Section,
            this.listterm,
            this.studentclass,
            this.evaluationstate,
            this.remark,
            this.operate,
            this.Column1,
            this.chakan,
            this.CheXiao});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.Location = new System.Drawing.Point(20, 54);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.ReadOnly = true;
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
            this.dgv_Record.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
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
            this.dgv_Record.ShowEditingIcon = false;
            this.dgv_Record.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_Record.Size = new System.Drawing.Size(1050, 401);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select
            // 
            this.Select.FillWeight = 7.66282F;
            this.Select.HeaderText = "选择";
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Visible = false;
            // 
            // number
            // 
            this.number.FillWeight = 1.780789F;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            // 
            // user
            // 
            this.user.DataPropertyName = "UserLogin";
            this.user.FillWeight = 4F;
            this.user.HeaderText = "用户名";
            this.user.Name = "user";
            this.user.ReadOnly = true;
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
            this.studentname.FillWeight = 3.695677F;
            this.studentname.HeaderText = "学生姓名";
            this.studentname.Name = "studentname";
            this.studentname.ReadOnly = true;
            // 
            // RecordID
            // 
            this.RecordID.DataPropertyName = "RecordID";
            this.RecordID.FillWeight = 20F;
            this.RecordID.HeaderText = "RecordID";
            this.RecordID.Name = "RecordID";
            this.RecordID.ReadOnly = true;
            this.RecordID.Visible = false;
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
            this.StuID.FillWeight = 3.561578F;
            this.StuID.HeaderText = "学籍号";
            this.StuID.Name = "StuID";
            this.StuID.ReadOnly = true;
            // 
            // XueDuan
            // 
            this.XueDuan.DataPropertyName = "XueDuan";
            this.XueDuan.FillWeight = 2.718221F;
            this.XueDuan.HeaderText = "学段";
            this.XueDuan.Name = "XueDuan";
            this.XueDuan.ReadOnly = true;
            // 
            // Section
            // 
            this.Section.DataPropertyName = "Section";
            this.Section.FillWeight = 2.718221F;
            this.Section.HeaderText = "学年";
            this.Section.Name = "Section";
            this.Section.ReadOnly = true;
            // 
            // listterm
            // 
            this.listterm.DataPropertyName = "Term";
            this.listterm.FillWeight = 2.771758F;
            this.listterm.HeaderText = "学期";
            this.listterm.Name = "listterm";
            this.listterm.ReadOnly = true;
            // 
            // studentclass
            // 
            this.studentclass.DataPropertyName = "StudentClass";
            this.studentclass.FillWeight = 2.771758F;
            this.studentclass.HeaderText = "班级";
            this.studentclass.Name = "studentclass";
            this.studentclass.ReadOnly = true;
            // 
            // evaluationstate
            // 
            this.evaluationstate.DataPropertyName = "EvaluationState";
            this.evaluationstate.FillWeight = 4.077332F;
            this.evaluationstate.HeaderText = "录入状态";
            this.evaluationstate.Name = "evaluationstate";
            this.evaluationstate.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "Remark";
            this.remark.FillWeight = 10.87288F;
            this.remark.HeaderText = "录入情况";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle7;
            this.operate.FillWeight = 2.718221F;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.Name = "operate";
            this.operate.ReadOnly = true;
            this.operate.Text = "录入";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StudentName";
            this.Column1.HeaderText = "真实姓名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // chakan
            // 
            this.chakan.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.chakan.FillWeight = 1.359594F;
            this.chakan.HeaderText = "查看";
            this.chakan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.chakan.Name = "chakan";
            this.chakan.ReadOnly = true;
            this.chakan.Text = "查看";
            this.chakan.UseColumnTextForLinkValue = true;
            this.chakan.Visible = false;
            this.chakan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(152)))), ((int)(((byte)(96)))));
            // 
            // CheXiao
            // 
            this.CheXiao.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.CheXiao.FillWeight = 1.359594F;
            this.CheXiao.HeaderText = "撤销";
            this.CheXiao.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.CheXiao.Name = "CheXiao";
            this.CheXiao.ReadOnly = true;
            this.CheXiao.Text = "撤销";
            this.CheXiao.UseColumnTextForLinkValue = true;
            this.CheXiao.Visible = false;
            this.CheXiao.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 78;
            this.label4.Text = "学生录入显示";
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
            this.panel_FenYe.Location = new System.Drawing.Point(0, 490);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 64;
            // 
            // panel_Date
            // 
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.White;
            this.panel_Date.Controls.Add(this.pictureBox5);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Enabled = false;
            this.panel_Date.Location = new System.Drawing.Point(5, 10);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1090, 180);
            this.panel_Date.TabIndex = 71;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(18, 10);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(4, 14);
            this.pictureBox5.TabIndex = 74;
            this.pictureBox5.TabStop = false;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.White;
            this.panel_ChaXun.Controls.Add(this.btn_OK_XiaZai);
            this.panel_ChaXun.Controls.Add(this.label6);
            this.panel_ChaXun.Controls.Add(this.btn_OK_luRu);
            this.panel_ChaXun.Controls.Add(this.num_End);
            this.panel_ChaXun.Controls.Add(this.num_Start);
            this.panel_ChaXun.Controls.Add(this.Txt_SstuId_ChaXun);
            this.panel_ChaXun.Controls.Add(this.Txt_Student_ChaXun);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label9);
            this.panel_ChaXun.Controls.Add(this.label5);
            this.panel_ChaXun.Controls.Add(this.cbb_State_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label2);
            this.panel_ChaXun.Controls.Add(this.label8);
            this.panel_ChaXun.Controls.Add(this.cbb_Orderby_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_type);
            this.panel_ChaXun.Controls.Add(this.cbb_Term_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_County2);
            this.panel_ChaXun.Controls.Add(this.cbb_Section_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label1);
            this.panel_ChaXun.Controls.Add(this.cbb_Class_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label3);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1087, 138);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // btn_OK_XiaZai
            // 
            this.btn_OK_XiaZai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_XiaZai.Location = new System.Drawing.Point(185, 89);
            this.btn_OK_XiaZai.Name = "btn_OK_XiaZai";
            this.btn_OK_XiaZai.Size = new System.Drawing.Size(146, 36);
            this.btn_OK_XiaZai.TabIndex = 72;
            this.btn_OK_XiaZai.TabStop = false;
            this.btn_OK_XiaZai.Click += new System.EventHandler(this.btn_OK_XiaZai_Click);
            this.btn_OK_XiaZai.MouseEnter += new System.EventHandler(this.btn_OK_XiaZai_MouseEnter);
            this.btn_OK_XiaZai.MouseLeave += new System.EventHandler(this.btn_OK_XiaZai_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(571, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 53;
            this.label6.Text = "-";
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
            this.btn_OK_luRu.MouseEnter += new System.EventHandler(this.btn_OK_luRu_MouseEnter);
            this.btn_OK_luRu.MouseLeave += new System.EventHandler(this.btn_OK_luRu_MouseLeave);
            // 
            // num_End
            // 
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.Location = new System.Drawing.Point(586, 11);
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
            this.num_End.ValueChanged += new System.EventHandler(this.num_End_ValueChanged);
            // 
            // num_Start
            // 
            this.num_Start.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_Start.Location = new System.Drawing.Point(515, 11);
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
            this.num_Start.TabIndex = 51;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.ValueChanged += new System.EventHandler(this.num_Start_ValueChanged);
            // 
            // Txt_SstuId_ChaXun
            // 
            this.Txt_SstuId_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_SstuId_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Txt_SstuId_ChaXun.Location = new System.Drawing.Point(287, 49);
            this.Txt_SstuId_ChaXun.Name = "Txt_SstuId_ChaXun";
            this.Txt_SstuId_ChaXun.Size = new System.Drawing.Size(126, 23);
            this.Txt_SstuId_ChaXun.TabIndex = 50;
            this.Txt_SstuId_ChaXun.Text = "请输入学籍号";
            this.Txt_SstuId_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Txt_SstuId_ChaXun_MouseDown);
            this.Txt_SstuId_ChaXun.MouseLeave += new System.EventHandler(this.Txt_SstuId_ChaXun_MouseLeave);
            // 
            // Txt_Student_ChaXun
            // 
            this.Txt_Student_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_Student_ChaXun.ForeColor = System.Drawing.SystemColors.GrayText;
            this.Txt_Student_ChaXun.Location = new System.Drawing.Point(58, 49);
            this.Txt_Student_ChaXun.Name = "Txt_Student_ChaXun";
            this.Txt_Student_ChaXun.Size = new System.Drawing.Size(126, 23);
            this.Txt_Student_ChaXun.TabIndex = 49;
            this.Txt_Student_ChaXun.Text = "请输入学生姓名";
            this.Txt_Student_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Txt_Student_ChaXun_MouseDown);
            this.Txt_Student_ChaXun.MouseLeave += new System.EventHandler(this.Txt_Student_ChaXun_MouseLeave);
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
            this.btn_OK_ChaXun.MouseEnter += new System.EventHandler(this.btn_OK_ChaXun_MouseEnter);
            this.btn_OK_ChaXun.MouseLeave += new System.EventHandler(this.btn_OK_ChaXun_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label9.Location = new System.Drawing.Point(701, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 14);
            this.label9.TabIndex = 48;
            this.label9.Text = "排序";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(701, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 46;
            this.label5.Text = "学期";
            // 
            // cbb_State_ChaXun
            // 
            this.cbb_State_ChaXun.DisplayMember = "StateName";
            this.cbb_State_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_State_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_State_ChaXun.FormattingEnabled = true;
            this.cbb_State_ChaXun.Location = new System.Drawing.Point(515, 49);
            this.cbb_State_ChaXun.Name = "cbb_State_ChaXun";
            this.cbb_State_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_State_ChaXun.TabIndex = 45;
            this.cbb_State_ChaXun.ValueMember = "StateID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.Location = new System.Drawing.Point(445, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 44;
            this.label2.Text = "录入状态";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.Location = new System.Drawing.Point(231, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 42;
            this.label8.Text = "学籍号";
            // 
            // cbb_Orderby_ChaXun
            // 
            this.cbb_Orderby_ChaXun.DisplayMember = "OrderByName";
            this.cbb_Orderby_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Orderby_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Orderby_ChaXun.FormattingEnabled = true;
            this.cbb_Orderby_ChaXun.Location = new System.Drawing.Point(743, 49);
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
            this.lab_type.Location = new System.Drawing.Point(473, 15);
            this.lab_type.Name = "lab_type";
            this.lab_type.Size = new System.Drawing.Size(35, 14);
            this.lab_type.TabIndex = 38;
            this.lab_type.Text = "学年";
            // 
            // cbb_Term_ChaXun
            // 
            this.cbb_Term_ChaXun.DisplayMember = "ResourceTypeName";
            this.cbb_Term_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Term_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Term_ChaXun.FormattingEnabled = true;
            this.cbb_Term_ChaXun.Items.AddRange(new object[] {
            "上学期",
            "下学期"});
            this.cbb_Term_ChaXun.Location = new System.Drawing.Point(743, 11);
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
            this.lab_County2.Size = new System.Drawing.Size(35, 14);
            this.lab_County2.TabIndex = 32;
            this.lab_County2.Text = "姓名";
            // 
            // cbb_Section_ChaXun
            // 
            this.cbb_Section_ChaXun.DisplayMember = "SectionName";
            this.cbb_Section_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Section_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Section_ChaXun.FormattingEnabled = true;
            this.cbb_Section_ChaXun.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Section_ChaXun.Location = new System.Drawing.Point(58, 11);
            this.cbb_Section_ChaXun.Name = "cbb_Section_ChaXun";
            this.cbb_Section_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Section_ChaXun.TabIndex = 30;
            this.cbb_Section_ChaXun.ValueMember = "SectionID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "学段";
            // 
            // cbb_Class_ChaXun
            // 
            this.cbb_Class_ChaXun.DisplayMember = "ProjectName";
            this.cbb_Class_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class_ChaXun.DropDownWidth = 310;
            this.cbb_Class_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class_ChaXun.FormattingEnabled = true;
            this.cbb_Class_ChaXun.Location = new System.Drawing.Point(287, 11);
            this.cbb_Class_ChaXun.Name = "cbb_Class_ChaXun";
            this.cbb_Class_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Class_ChaXun.TabIndex = 27;
            this.cbb_Class_ChaXun.ValueMember = "ProjectID";
            this.cbb_Class_ChaXun.SelectedIndexChanged += new System.EventHandler(this.cbb_Class_ChaXun_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.Location = new System.Drawing.Point(245, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 26;
            this.label3.Text = "班级";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_TalerName.Location = new System.Drawing.Point(28, 10);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(136, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "项目信息录入查询";
            // 
            // panel_luru
            // 
            this.panel_luru.BackColor = System.Drawing.Color.White;
            this.panel_luru.Location = new System.Drawing.Point(1129, 195);
            this.panel_luru.Name = "panel_luru";
            this.panel_luru.Size = new System.Drawing.Size(43, 10);
            this.panel_luru.TabIndex = 75;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn36.FillWeight = 3F;
            this.dataGridViewTextBoxColumn36.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn35.FillWeight = 4F;
            this.dataGridViewTextBoxColumn35.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn34.FillWeight = 4F;
            this.dataGridViewTextBoxColumn34.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn33.FillWeight = 13F;
            this.dataGridViewTextBoxColumn33.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn32.FillWeight = 3F;
            this.dataGridViewTextBoxColumn32.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn31.FillWeight = 3F;
            this.dataGridViewTextBoxColumn31.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.FalseValue = "false";
            this.dataGridViewCheckBoxColumn7.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn7.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn7.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn30.FillWeight = 4F;
            this.dataGridViewTextBoxColumn30.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn29.FillWeight = 4F;
            this.dataGridViewTextBoxColumn29.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn28.FillWeight = 13F;
            this.dataGridViewTextBoxColumn28.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn27.FillWeight = 3F;
            this.dataGridViewTextBoxColumn27.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn26.FillWeight = 3F;
            this.dataGridViewTextBoxColumn26.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.FalseValue = "false";
            this.dataGridViewCheckBoxColumn6.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn6.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn6.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn25.FillWeight = 4F;
            this.dataGridViewTextBoxColumn25.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn24.FillWeight = 4F;
            this.dataGridViewTextBoxColumn24.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn23.FillWeight = 13F;
            this.dataGridViewTextBoxColumn23.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn22.FillWeight = 3F;
            this.dataGridViewTextBoxColumn22.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn21.FillWeight = 3F;
            this.dataGridViewTextBoxColumn21.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.FalseValue = "false";
            this.dataGridViewCheckBoxColumn5.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn5.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn20.FillWeight = 4F;
            this.dataGridViewTextBoxColumn20.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn19.FillWeight = 4F;
            this.dataGridViewTextBoxColumn19.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn18.FillWeight = 13F;
            this.dataGridViewTextBoxColumn18.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.FalseValue = "false";
            this.dataGridViewCheckBoxColumn8.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn8.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn8.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn16.FillWeight = 3F;
            this.dataGridViewTextBoxColumn16.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn37.FillWeight = 3F;
            this.dataGridViewTextBoxColumn37.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn17.FillWeight = 3F;
            this.dataGridViewTextBoxColumn17.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn40.FillWeight = 4F;
            this.dataGridViewTextBoxColumn40.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn39.FillWeight = 4F;
            this.dataGridViewTextBoxColumn39.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn38.FillWeight = 13F;
            this.dataGridViewTextBoxColumn38.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.FalseValue = "false";
            this.dataGridViewCheckBoxColumn4.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn4.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn4.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn9.FillWeight = 4F;
            this.dataGridViewTextBoxColumn9.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn8.FillWeight = 13F;
            this.dataGridViewTextBoxColumn8.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn7.FillWeight = 3F;
            this.dataGridViewTextBoxColumn7.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn6.FillWeight = 3F;
            this.dataGridViewTextBoxColumn6.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn5.FillWeight = 4F;
            this.dataGridViewTextBoxColumn5.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn3.FillWeight = 13F;
            this.dataGridViewTextBoxColumn3.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn2.FillWeight = 3F;
            this.dataGridViewTextBoxColumn2.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn1.FillWeight = 3F;
            this.dataGridViewTextBoxColumn1.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FalseValue = "false";
            this.dataGridViewCheckBoxColumn1.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.TrueValue = "true";
            // 
            // TimeStamp
            // 
            this.TimeStamp.DataPropertyName = "TimeStamp";
            this.TimeStamp.FillWeight = 4F;
            this.TimeStamp.HeaderText = "时间戳";
            this.TimeStamp.Name = "TimeStamp";
            this.TimeStamp.ReadOnly = true;
            // 
            // IFEnterSoft
            // 
            this.IFEnterSoft.DataPropertyName = "IFEnterSoft";
            this.IFEnterSoft.FillWeight = 4F;
            this.IFEnterSoft.HeaderText = "更新失败是否允许进入软件";
            this.IFEnterSoft.Name = "IFEnterSoft";
            this.IFEnterSoft.ReadOnly = true;
            // 
            // FilePath
            // 
            this.FilePath.DataPropertyName = "FilePath";
            this.FilePath.FillWeight = 13F;
            this.FilePath.HeaderText = "文件位置";
            this.FilePath.Name = "FilePath";
            this.FilePath.ReadOnly = true;
            // 
            // LastVersion
            // 
            this.LastVersion.DataPropertyName = "LastVersion";
            this.LastVersion.FillWeight = 3F;
            this.LastVersion.HeaderText = "最新版本";
            this.LastVersion.Name = "LastVersion";
            this.LastVersion.ReadOnly = true;
            // 
            // SoftNum
            // 
            this.SoftNum.DataPropertyName = "SoftNum";
            this.SoftNum.FillWeight = 3F;
            this.SoftNum.HeaderText = "软件追踪号";
            this.SoftNum.Name = "SoftNum";
            this.SoftNum.ReadOnly = true;
            // 
            // Selected
            // 
            this.Selected.FalseValue = "false";
            this.Selected.FillWeight = 1F;
            this.Selected.HeaderText = "选择";
            this.Selected.Name = "Selected";
            this.Selected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Selected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Selected.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn4.FillWeight = 4F;
            this.dataGridViewTextBoxColumn4.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "TimeStamp";
            this.dataGridViewTextBoxColumn15.FillWeight = 4F;
            this.dataGridViewTextBoxColumn15.HeaderText = "时间戳";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn14.FillWeight = 4F;
            this.dataGridViewTextBoxColumn14.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "FilePath";
            this.dataGridViewTextBoxColumn13.FillWeight = 13F;
            this.dataGridViewTextBoxColumn13.HeaderText = "文件位置";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "LastVersion";
            this.dataGridViewTextBoxColumn12.FillWeight = 3F;
            this.dataGridViewTextBoxColumn12.HeaderText = "最新版本";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "SoftNum";
            this.dataGridViewTextBoxColumn11.FillWeight = 3F;
            this.dataGridViewTextBoxColumn11.HeaderText = "软件追踪号";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.FalseValue = "false";
            this.dataGridViewCheckBoxColumn3.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn3.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn3.TrueValue = "true";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "IFEnterSoft";
            this.dataGridViewTextBoxColumn10.FillWeight = 4F;
            this.dataGridViewTextBoxColumn10.HeaderText = "更新失败是否允许进入软件";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.FalseValue = "false";
            this.dataGridViewCheckBoxColumn2.FillWeight = 1F;
            this.dataGridViewCheckBoxColumn2.HeaderText = "选择";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn2.TrueValue = "true";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // TeacherAddRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel_luru);
            this.Controls.Add(this.panel_DAORU);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TeacherAddRecord";
            this.Text = "评价结果查询与统计";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeacherAddRecord_FormClosed);
            this.Load += new System.EventHandler(this.ResourceName_Load);
            this.Shown += new System.EventHandler(this.ResourceNameManager_Shown);
            this.panel_DAORU.ResumeLayout(false);
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_XiaZai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
