namespace Fenrotia
{
    partial class ResourceNameManager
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Delete = new System.Windows.Forms.PictureBox();
            this.btn_Add = new System.Windows.Forms.PictureBox();
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.cbb_ResourceType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv_ResourceName = new Fenrotia.standardDGV();
            this.Select_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strResourceBaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResourceTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevelCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XiuGai = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ShanChu = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ResourceName)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Location = new System.Drawing.Point(5, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1090, 714);
            this.panel4.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Delete);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Controls.Add(this.btn_ChaXun);
            this.panel1.Controls.Add(this.cbb_ResourceType);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txt_Name);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lab_Taler);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 160);
            this.panel1.TabIndex = 1;
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Delete.Location = new System.Drawing.Point(184, 106);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(84, 36);
            this.btn_Delete.TabIndex = 6;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            this.btn_Delete.MouseEnter += new System.EventHandler(this.btn_Delete_MouseEnter);
            this.btn_Delete.MouseLeave += new System.EventHandler(this.btn_Delete_MouseLeave);
            // 
            // btn_Add
            // 
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Add.Location = new System.Drawing.Point(94, 106);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(84, 36);
            this.btn_Add.TabIndex = 5;
            this.btn_Add.TabStop = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            this.btn_Add.MouseEnter += new System.EventHandler(this.btn_Add_MouseEnter);
            this.btn_Add.MouseLeave += new System.EventHandler(this.btn_Add_MouseLeave);
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ChaXun.Location = new System.Drawing.Point(18, 106);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_ChaXun.TabIndex = 4;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new System.EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new System.EventHandler(this.btn_ChaXun_MouseLeave);
            // 
            // cbb_ResourceType
            // 
            this.cbb_ResourceType.DisplayMember = "ResourceTypeName";
            this.cbb_ResourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ResourceType.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_ResourceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbb_ResourceType.FormattingEnabled = true;
            this.cbb_ResourceType.Location = new System.Drawing.Point(355, 55);
            this.cbb_ResourceType.Name = "cbb_ResourceType";
            this.cbb_ResourceType.Size = new System.Drawing.Size(150, 22);
            this.cbb_ResourceType.TabIndex = 3;
            this.cbb_ResourceType.ValueMember = "ResourceTypeID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(286, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "资源类型";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_Name.ForeColor = System.Drawing.Color.Gray;
            this.txt_Name.Location = new System.Drawing.Point(97, 55);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(160, 23);
            this.txt_Name.TabIndex = 1;
            this.txt_Name.Text = "请输入";
            this.txt_Name.Leave += new System.EventHandler(this.txt_Name_Leave);
            this.txt_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_Name_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(16, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "资源库名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(28, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "资源库管理";
            // 
            // lab_Taler
            // 
            this.lab_Taler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Taler.Location = new System.Drawing.Point(18, 10);
            this.lab_Taler.Name = "lab_Taler";
            this.lab_Taler.Size = new System.Drawing.Size(4, 14);
            this.lab_Taler.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.dgv_ResourceName);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Controls.Add(this.panel_FenYe);
            this.panel3.Location = new System.Drawing.Point(0, 166);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 546);
            this.panel3.TabIndex = 2;
            // 
            // dgv_ResourceName
            // 
            this.dgv_ResourceName.AllowUserToAddRows = false;
            this.dgv_ResourceName.AllowUserToDeleteRows = false;
            this.dgv_ResourceName.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_ResourceName.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_ResourceName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ResourceName.BackgroundColor = System.Drawing.Color.White;
            this.dgv_ResourceName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_ResourceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_ResourceName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ResourceName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_ResourceName.ColumnHeadersHeight = 30;
            this.dgv_ResourceName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_ResourceName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select_Check,
            this.number,
            this.strResourceBaseName,
            this.ResourceTypeName,
            this.LevelCount,
            this.XiuGai,
            this.ShanChu});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_ResourceName.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_ResourceName.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_ResourceName.EnableHeadersVisualStyles = false;
            this.dgv_ResourceName.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_ResourceName.Location = new System.Drawing.Point(20, 54);
            this.dgv_ResourceName.MergeColumnHeaderBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgv_ResourceName.MultiSelect = false;
            this.dgv_ResourceName.Name = "dgv_ResourceName";
            this.dgv_ResourceName.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_ResourceName.RowHeadersVisible = false;
            this.dgv_ResourceName.RowTemplate.Height = 30;
            this.dgv_ResourceName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ResourceName.SingleRowColor = System.Drawing.Color.White;
            this.dgv_ResourceName.Size = new System.Drawing.Size(1050, 458);
            this.dgv_ResourceName.TabIndex = 3;
            this.dgv_ResourceName.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ResourceName_CellClick);
            this.dgv_ResourceName.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_ResourceName_RowPostPaint);
            // 
            // Select_Check
            // 
            this.Select_Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select_Check.HeaderText = "全部选择";
            this.Select_Check.Name = "Select";
            this.Select_Check.ReadOnly = true;
            this.Select_Check.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 55;
            // 
            // strResourceBaseName
            // 
            this.strResourceBaseName.DataPropertyName = "strResourceBaseName";
            this.strResourceBaseName.FillWeight = 30F;
            this.strResourceBaseName.HeaderText = "资源库名称";
            this.strResourceBaseName.Name = "strResourceBaseName";
            this.strResourceBaseName.ReadOnly = true;
            // 
            // ResourceTypeName
            // 
            this.ResourceTypeName.DataPropertyName = "ResourceTypeName";
            this.ResourceTypeName.FillWeight = 20F;
            this.ResourceTypeName.HeaderText = "资源类型";
            this.ResourceTypeName.Name = "ResourceTypeName";
            this.ResourceTypeName.ReadOnly = true;
            // 
            // LevelCount
            // 
            this.LevelCount.DataPropertyName = "LevelCount";
            this.LevelCount.FillWeight = 15F;
            this.LevelCount.HeaderText = "层级数量";
            this.LevelCount.Name = "LevelCount";
            this.LevelCount.ReadOnly = true;
            // 
            // XiuGai
            // 
            this.XiuGai.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 10.5F);
            this.XiuGai.DefaultCellStyle = dataGridViewCellStyle4;
            this.XiuGai.FillWeight = 8F;
            this.XiuGai.HeaderText = "操作";
            this.XiuGai.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.XiuGai.Name = "XiuGai";
            this.XiuGai.Text = "修改";
            this.XiuGai.UseColumnTextForLinkValue = true;
            this.XiuGai.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // ShanChu
            // 
            this.ShanChu.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ShanChu.DefaultCellStyle = dataGridViewCellStyle4;
            this.ShanChu.FillWeight = 8F;
            this.ShanChu.HeaderText = "";
            this.ShanChu.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ShanChu.Name = "ShanChu";
            this.ShanChu.Text = "删除";
            this.ShanChu.UseColumnTextForLinkValue = true;
            this.ShanChu.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "资源库显示";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 0;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 516);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 4;
            // 
            // ResourceNameManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResourceNameManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "资源库管理";
            this.Load += new System.EventHandler(this.ResourceNameManager_Load);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ResourceName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btn_Delete;
        private System.Windows.Forms.PictureBox btn_Add;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.ComboBox cbb_ResourceType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_Taler;
        private System.Windows.Forms.Panel panel3;
        private Fenrotia.standardDGV dgv_ResourceName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn strResourceBaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResourceTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelCount;
        private System.Windows.Forms.DataGridViewLinkColumn XiuGai;
        private System.Windows.Forms.DataGridViewLinkColumn ShanChu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
    }
}
