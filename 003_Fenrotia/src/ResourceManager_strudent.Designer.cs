namespace Fenrotia
{
    partial class ResourceManager_strudent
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
            this.btn_ChaXun = new System.Windows.Forms.PictureBox();
            this.txt_ResourceName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbb_ResourceBase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lab_CurrentNode = new System.Windows.Forms.Label();
            this.tv_Catalogue = new Fenrotia.BaseTreeView();
            this.dgv_Resource = new Fenrotia.standardDGV();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strResourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResourceInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChaKan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Resource)).BeginInit();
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
            this.panel1.Controls.Add(this.btn_ChaXun);
            this.panel1.Controls.Add(this.txt_ResourceName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbb_ResourceBase);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lab_Taler);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 160);
            this.panel1.TabIndex = 1;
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
            // txt_ResourceName
            // 
            this.txt_ResourceName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_ResourceName.ForeColor = System.Drawing.Color.Gray;
            this.txt_ResourceName.Location = new System.Drawing.Point(370, 55);
            this.txt_ResourceName.Name = "txt_ResourceName";
            this.txt_ResourceName.Size = new System.Drawing.Size(160, 23);
            this.txt_ResourceName.TabIndex = 3;
            this.txt_ResourceName.Text = "请输入";
            this.txt_ResourceName.Leave += new System.EventHandler(this.txt_ResourceName_Leave);
            this.txt_ResourceName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_ResourceName_MouseDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(300, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "资源名称";
            // 
            // cbb_ResourceBase
            // 
            this.cbb_ResourceBase.DisplayMember = "strResourceBaseName";
            this.cbb_ResourceBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ResourceBase.DropDownWidth = 250;
            this.cbb_ResourceBase.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_ResourceBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbb_ResourceBase.FormattingEnabled = true;
            this.cbb_ResourceBase.Location = new System.Drawing.Point(69, 55);
            this.cbb_ResourceBase.Name = "cbb_ResourceBase";
            this.cbb_ResourceBase.Size = new System.Drawing.Size(200, 22);
            this.cbb_ResourceBase.TabIndex = 1;
            this.cbb_ResourceBase.ValueMember = "ResourceBaseID";
            this.cbb_ResourceBase.SelectedIndexChanged += new System.EventHandler(this.cbb_ResourceBase_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(16, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "资源库";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(28, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "资源库";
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
            this.panel3.Controls.Add(this.lab_CurrentNode);
            this.panel3.Controls.Add(this.tv_Catalogue);
            this.panel3.Controls.Add(this.dgv_Resource);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Controls.Add(this.panel_FenYe);
            this.panel3.Location = new System.Drawing.Point(0, 166);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 546);
            this.panel3.TabIndex = 2;
            // 
            // lab_CurrentNode
            // 
            this.lab_CurrentNode.AutoEllipsis = true;
            this.lab_CurrentNode.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_CurrentNode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_CurrentNode.Location = new System.Drawing.Point(300, 26);
            this.lab_CurrentNode.Name = "lab_CurrentNode";
            this.lab_CurrentNode.Size = new System.Drawing.Size(770, 16);
            this.lab_CurrentNode.TabIndex = 2;
            // 
            // tv_Catalogue
            // 
            this.tv_Catalogue.BackColor = System.Drawing.Color.White;
            this.tv_Catalogue.Font = new System.Drawing.Font("黑体", 10.5F);
            this.tv_Catalogue.HideSelection = false;
            this.tv_Catalogue.ItemHeight = 24;
            this.tv_Catalogue.Location = new System.Drawing.Point(20, 54);
            this.tv_Catalogue.Name = "tv_Catalogue";
            this.tv_Catalogue.Size = new System.Drawing.Size(260, 458);
            this.tv_Catalogue.TabIndex = 3;
            this.tv_Catalogue.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Catalogue_AfterSelect);
            // 
            // dgv_Resource
            // 
            this.dgv_Resource.AllowUserToAddRows = false;
            this.dgv_Resource.AllowUserToDeleteRows = false;
            this.dgv_Resource.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Resource.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Resource.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Resource.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Resource.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Resource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Resource.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Resource.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Resource.ColumnHeadersHeight = 30;
            this.dgv_Resource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Resource.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.strResourceName,
            this.ResourceInfo,
            this.ChaKan});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Resource.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Resource.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Resource.EnableHeadersVisualStyles = false;
            this.dgv_Resource.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Resource.Location = new System.Drawing.Point(300, 54);
            this.dgv_Resource.MergeColumnHeaderBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgv_Resource.MultiSelect = false;
            this.dgv_Resource.Name = "dgv_Resource";
            this.dgv_Resource.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_Resource.RowHeadersVisible = false;
            this.dgv_Resource.RowTemplate.Height = 30;
            this.dgv_Resource.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Resource.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Resource.Size = new System.Drawing.Size(770, 458);
            this.dgv_Resource.TabIndex = 4;
            this.dgv_Resource.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Resource_CellClick);
            this.dgv_Resource.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Resource_CellFormatting);
            this.dgv_Resource.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Resource_RowPostPaint);
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 55;
            // 
            // strResourceName
            // 
            this.strResourceName.DataPropertyName = "strResourceName";
            this.strResourceName.FillWeight = 20F;
            this.strResourceName.HeaderText = "资源名称";
            this.strResourceName.Name = "strResourceName";
            this.strResourceName.ReadOnly = true;
            // 
            // ResourceInfo
            // 
            this.ResourceInfo.FillWeight = 58F;
            this.ResourceInfo.HeaderText = "资源信息";
            this.ResourceInfo.Name = "ResourceInfo";
            this.ResourceInfo.ReadOnly = true;
            // 
            // ChaKan
            // 
            this.ChaKan.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 10.5F);
            this.ChaKan.DefaultCellStyle = dataGridViewCellStyle4;
            this.ChaKan.FillWeight = 8F;
            this.ChaKan.HeaderText = "操作";
            this.ChaKan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKan.Name = "ChaKan";
            this.ChaKan.Text = "查看";
            this.ChaKan.UseColumnTextForLinkValue = true;
            this.ChaKan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "资源显示";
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
            this.panel_FenYe.TabIndex = 5;
            // 
            // ResourceManager_strudent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResourceManager_strudent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "资源管理";
            this.Load += new System.EventHandler(this.ResourceManager_strudent_Load);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ChaXun)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Resource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btn_ChaXun;
        private System.Windows.Forms.TextBox txt_ResourceName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbb_ResourceBase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_Taler;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lab_CurrentNode;
        private Fenrotia.BaseTreeView tv_Catalogue;
        private Fenrotia.standardDGV dgv_Resource;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn strResourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResourceInfo;
        private System.Windows.Forms.DataGridViewLinkColumn ChaKan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_FenYe;
    }
}
