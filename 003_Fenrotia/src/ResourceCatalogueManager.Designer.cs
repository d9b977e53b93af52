namespace Fenrotia
{
    partial class ResourceCatalogueManager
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Delete = new System.Windows.Forms.PictureBox();
            this.btn_Edit = new System.Windows.Forms.PictureBox();
            this.btn_Add = new System.Windows.Forms.PictureBox();
            this.cbb_ResourceBase = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tv_Catalogue = new Fenrotia.BaseTreeView();
            this.panel_NodeInfo = new System.Windows.Forms.Panel();
            this.lab_ShuoMing = new System.Windows.Forms.Label();
            this.lab_ChildCountValue = new System.Windows.Forms.Label();
            this.lab_ChildCount = new System.Windows.Forms.Label();
            this.lab_NodeLevelValue = new System.Windows.Forms.Label();
            this.lab_NodeLevel = new System.Windows.Forms.Label();
            this.lab_NodeNameValue = new System.Windows.Forms.Label();
            this.lab_NodeName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel_NodeInfo.SuspendLayout();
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
            this.panel1.Controls.Add(this.btn_Edit);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Controls.Add(this.cbb_ResourceBase);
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
            this.btn_Delete.Location = new System.Drawing.Point(170, 106);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(70, 36);
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            this.btn_Delete.MouseEnter += new System.EventHandler(this.btn_Delete_MouseEnter);
            this.btn_Delete.MouseLeave += new System.EventHandler(this.btn_Delete_MouseLeave);
            // 
            // btn_Edit
            // 
            this.btn_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Edit.Location = new System.Drawing.Point(94, 106);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(70, 36);
            this.btn_Edit.TabIndex = 4;
            this.btn_Edit.TabStop = false;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            this.btn_Edit.MouseEnter += new System.EventHandler(this.btn_Edit_MouseEnter);
            this.btn_Edit.MouseLeave += new System.EventHandler(this.btn_Edit_MouseLeave);
            // 
            // btn_Add
            // 
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Add.Location = new System.Drawing.Point(18, 106);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(70, 36);
            this.btn_Add.TabIndex = 3;
            this.btn_Add.TabStop = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            this.btn_Add.MouseEnter += new System.EventHandler(this.btn_Add_MouseEnter);
            this.btn_Add.MouseLeave += new System.EventHandler(this.btn_Add_MouseLeave);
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
            this.cbb_ResourceBase.TabIndex = 2;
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
            this.label2.TabIndex = 1;
            this.label2.Text = "资源库";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(28, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "资源库目录管理";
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
            this.panel3.Controls.Add(this.tv_Catalogue);
            this.panel3.Controls.Add(this.panel_NodeInfo);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Location = new System.Drawing.Point(0, 166);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 546);
            this.panel3.TabIndex = 2;
            // 
            // tv_Catalogue
            // 
            this.tv_Catalogue.BackColor = System.Drawing.Color.White;
            this.tv_Catalogue.Font = new System.Drawing.Font("黑体", 10.5F);
            this.tv_Catalogue.HideSelection = false;
            this.tv_Catalogue.ItemHeight = 24;
            this.tv_Catalogue.Location = new System.Drawing.Point(20, 54);
            this.tv_Catalogue.Name = "tv_Catalogue";
            this.tv_Catalogue.Size = new System.Drawing.Size(500, 470);
            this.tv_Catalogue.TabIndex = 3;
            this.tv_Catalogue.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Catalogue_AfterSelect);
            // 
            // panel_NodeInfo
            // 
            this.panel_NodeInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_NodeInfo.Controls.Add(this.lab_ShuoMing);
            this.panel_NodeInfo.Controls.Add(this.lab_ChildCountValue);
            this.panel_NodeInfo.Controls.Add(this.lab_ChildCount);
            this.panel_NodeInfo.Controls.Add(this.lab_NodeLevelValue);
            this.panel_NodeInfo.Controls.Add(this.lab_NodeLevel);
            this.panel_NodeInfo.Controls.Add(this.lab_NodeNameValue);
            this.panel_NodeInfo.Controls.Add(this.lab_NodeName);
            this.panel_NodeInfo.Font = new System.Drawing.Font("黑体", 10.5F);
            this.panel_NodeInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel_NodeInfo.Location = new System.Drawing.Point(540, 54);
            this.panel_NodeInfo.Name = "panel_NodeInfo";
            this.panel_NodeInfo.Size = new System.Drawing.Size(530, 200);
            this.panel_NodeInfo.TabIndex = 4;
            // 
            // lab_ShuoMing
            // 
            this.lab_ShuoMing.ForeColor = System.Drawing.Color.Gray;
            this.lab_ShuoMing.Location = new System.Drawing.Point(16, 120);
            this.lab_ShuoMing.Name = "lab_ShuoMing";
            this.lab_ShuoMing.Size = new System.Drawing.Size(495, 60);
            this.lab_ShuoMing.TabIndex = 6;
            this.lab_ShuoMing.Text = "说  明：根节点为资源库本身。选择节点后单击“新增”为其添加下级节点，单击“修改”修改节点名称，单击“删除”删除没有下级节点的节点。";
            // 
            // lab_ChildCountValue
            // 
            this.lab_ChildCountValue.AutoSize = true;
            this.lab_ChildCountValue.Location = new System.Drawing.Point(110, 86);
            this.lab_ChildCountValue.Name = "lab_ChildCountValue";
            this.lab_ChildCountValue.Size = new System.Drawing.Size(0, 14);
            this.lab_ChildCountValue.TabIndex = 5;
            // 
            // lab_ChildCount
            // 
            this.lab_ChildCount.AutoSize = true;
            this.lab_ChildCount.Location = new System.Drawing.Point(16, 86);
            this.lab_ChildCount.Name = "lab_ChildCount";
            this.lab_ChildCount.Size = new System.Drawing.Size(77, 14);
            this.lab_ChildCount.TabIndex = 4;
            this.lab_ChildCount.Text = "下级节点数";
            // 
            // lab_NodeLevelValue
            // 
            this.lab_NodeLevelValue.AutoSize = true;
            this.lab_NodeLevelValue.Location = new System.Drawing.Point(110, 52);
            this.lab_NodeLevelValue.Name = "lab_NodeLevelValue";
            this.lab_NodeLevelValue.Size = new System.Drawing.Size(0, 14);
            this.lab_NodeLevelValue.TabIndex = 3;
            // 
            // lab_NodeLevel
            // 
            this.lab_NodeLevel.AutoSize = true;
            this.lab_NodeLevel.Location = new System.Drawing.Point(16, 52);
            this.lab_NodeLevel.Name = "lab_NodeLevel";
            this.lab_NodeLevel.Size = new System.Drawing.Size(63, 14);
            this.lab_NodeLevel.TabIndex = 2;
            this.lab_NodeLevel.Text = "节点级别";
            // 
            // lab_NodeNameValue
            // 
            this.lab_NodeNameValue.AutoSize = true;
            this.lab_NodeNameValue.Location = new System.Drawing.Point(110, 18);
            this.lab_NodeNameValue.Name = "lab_NodeNameValue";
            this.lab_NodeNameValue.Size = new System.Drawing.Size(0, 14);
            this.lab_NodeNameValue.TabIndex = 1;
            // 
            // lab_NodeName
            // 
            this.lab_NodeName.AutoSize = true;
            this.lab_NodeName.Location = new System.Drawing.Point(16, 18);
            this.lab_NodeName.Name = "lab_NodeName";
            this.lab_NodeName.Size = new System.Drawing.Size(63, 14);
            this.lab_NodeName.TabIndex = 0;
            this.lab_NodeName.Text = "节点名称";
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
            this.label4.Text = "资源库目录";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 0;
            // 
            // ResourceCatalogueManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ResourceCatalogueManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "资源库目录管理";
            this.Load += new System.EventHandler(this.ResourceCatalogueManager_Load);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel_NodeInfo.ResumeLayout(false);
            this.panel_NodeInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btn_Delete;
        private System.Windows.Forms.PictureBox btn_Edit;
        private System.Windows.Forms.PictureBox btn_Add;
        private System.Windows.Forms.ComboBox cbb_ResourceBase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_Taler;
        private System.Windows.Forms.Panel panel3;
        private Fenrotia.BaseTreeView tv_Catalogue;
        private System.Windows.Forms.Panel panel_NodeInfo;
        private System.Windows.Forms.Label lab_ShuoMing;
        private System.Windows.Forms.Label lab_ChildCountValue;
        private System.Windows.Forms.Label lab_ChildCount;
        private System.Windows.Forms.Label lab_NodeLevelValue;
        private System.Windows.Forms.Label lab_NodeLevel;
        private System.Windows.Forms.Label lab_NodeNameValue;
        private System.Windows.Forms.Label lab_NodeName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
    }
}
