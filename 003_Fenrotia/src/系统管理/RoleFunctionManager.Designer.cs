namespace Fenrotia.系统管理
{
    partial class RoleFunctionManager
    {
        private standardDGV dgv_OperateTime;
        private System.Windows.Forms.ComboBox cbb_Role;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_true;
        private System.Windows.Forms.Panel panel2;
        private standardDGV dataGridView_RoleFunction;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pic_1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.DataGridViewImageColumn FuXuanKuang;
        private System.Windows.Forms.DataGridViewTextBoxColumn XuHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFUsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Timer timer_HeartBeat;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleFunctionManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cbb_Role = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_true = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridView_RoleFunction = new standardDGV();
            this.FuXuanKuang = new System.Windows.Forms.DataGridViewImageColumn();
            this.XuHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pic_1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RoleFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // cbb_Role
            // 
            this.cbb_Role.BackColor = System.Drawing.Color.White;
            this.cbb_Role.DisplayMember = "RoleName";
            this.cbb_Role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Role.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbb_Role.FormattingEnabled = true;
            this.cbb_Role.Location = new System.Drawing.Point(92, 78);
            this.cbb_Role.Name = "cbb_Role";
            this.cbb_Role.Size = new System.Drawing.Size(126, 22);
            this.cbb_Role.TabIndex = 18;
            this.cbb_Role.ValueMember = "RoleID";
            this.cbb_Role.SelectedIndexChanged += new System.EventHandler(this.cbb_Role_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "角色类型";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btn_true
            // 
            this.btn_true.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_true.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_true.Location = new System.Drawing.Point(446, 86);
            this.btn_true.Name = "btn_true";
            this.btn_true.Size = new System.Drawing.Size(75, 23);
            this.btn_true.TabIndex = 20;
            this.btn_true.Text = "确定";
            this.btn_true.UseVisualStyleBackColor = true;
            this.btn_true.Visible = false;
            this.btn_true.Click += new System.EventHandler(this.btn_true_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel_Download);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.dataGridView_RoleFunction);
            this.panel2.Location = new System.Drawing.Point(5, 195);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 530);
            this.panel2.TabIndex = 23;
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 78;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(18, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 16);
            this.label5.TabIndex = 76;
            this.label5.Text = "功能权限信息显示";
            // 
            // dataGridView_RoleFunction
            // 
            this.dataGridView_RoleFunction.AllowUserToAddRows = false;
            this.dataGridView_RoleFunction.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_RoleFunction.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_RoleFunction.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_RoleFunction.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_RoleFunction.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_RoleFunction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_RoleFunction.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_RoleFunction.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_RoleFunction.ColumnHeadersHeight = 30;
            this.dataGridView_RoleFunction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_RoleFunction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FuXuanKuang,
            this.XuHao,
            this.FunctionID,
            this.FunctionName,
            this.FunctionType,
            this.IFUsed,
            this.Select,
            this.Column3});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_RoleFunction.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_RoleFunction.DoubleRowColor = System.Drawing.Color.White;
            this.dataGridView_RoleFunction.EnableHeadersVisualStyles = false;
            this.dataGridView_RoleFunction.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_RoleFunction.Location = new System.Drawing.Point(21, 49);
            this.dataGridView_RoleFunction.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dataGridView_RoleFunction.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridView_RoleFunction.MergeColumnNames")));
            this.dataGridView_RoleFunction.Name = "dataGridView_RoleFunction";
            this.dataGridView_RoleFunction.ReadOnly = true;
            this.dataGridView_RoleFunction.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_RoleFunction.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_RoleFunction.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_RoleFunction.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dataGridView_RoleFunction.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_RoleFunction.RowTemplate.Height = 30;
            this.dataGridView_RoleFunction.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_RoleFunction.SingleRowColor = System.Drawing.Color.White;
            this.dataGridView_RoleFunction.Size = new System.Drawing.Size(1043, 449);
            this.dataGridView_RoleFunction.TabIndex = 21;
            this.dataGridView_RoleFunction.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RoleFunction_CellClick);
            this.dataGridView_RoleFunction.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RoleFunction_RowPostPaint);
            // 
            // FuXuanKuang
            // 
            this.FuXuanKuang.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FuXuanKuang.Frozen = true;
            this.FuXuanKuang.HeaderText = "全部选择";
            this.FuXuanKuang.MinimumWidth = 80;
            this.FuXuanKuang.Name = "FuXuanKuang";
            this.FuXuanKuang.ReadOnly = true;
            this.FuXuanKuang.Width = 80;
            // 
            // XuHao
            // 
            this.XuHao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.XuHao.Frozen = true;
            this.XuHao.HeaderText = "序号";
            this.XuHao.MinimumWidth = 45;
            this.XuHao.Name = "XuHao";
            this.XuHao.ReadOnly = true;
            this.XuHao.Width = 45;
            // 
            // FunctionID
            // 
            this.FunctionID.DataPropertyName = "FunctionID";
            this.FunctionID.HeaderText = "功能编号";
            this.FunctionID.Name = "FunctionID";
            this.FunctionID.ReadOnly = true;
            this.FunctionID.Visible = false;
            // 
            // FunctionName
            // 
            this.FunctionName.DataPropertyName = "FunctionName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FunctionName.DefaultCellStyle = dataGridViewCellStyle6;
            this.FunctionName.FillWeight = 58.2314F;
            this.FunctionName.HeaderText = "功能名称";
            this.FunctionName.Name = "FunctionName";
            this.FunctionName.ReadOnly = true;
            // 
            // FunctionType
            // 
            this.FunctionType.DataPropertyName = "FunctionType";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FunctionType.DefaultCellStyle = dataGridViewCellStyle7;
            this.FunctionType.FillWeight = 58.2314F;
            this.FunctionType.HeaderText = "功能类型";
            this.FunctionType.Name = "FunctionType";
            this.FunctionType.ReadOnly = true;
            // 
            // IFUsed
            // 
            this.IFUsed.DataPropertyName = "IFUsed";
            this.IFUsed.HeaderText = "IFUsed";
            this.IFUsed.Name = "IFUsed";
            this.IFUsed.ReadOnly = true;
            this.IFUsed.Visible = false;
            // 
            // Select
            // 
            this.Select.FillWeight = 50F;
            this.Select.HeaderText = "";
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Visible = false;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // pic_1
            // 
            this.pic_1.Location = new System.Drawing.Point(18, 125);
            this.pic_1.Name = "pic_1";
            this.pic_1.Size = new System.Drawing.Size(84, 36);
            this.pic_1.TabIndex = 77;
            this.pic_1.TabStop = false;
            this.pic_1.Click += new System.EventHandler(this.pic_1_Click);
            this.pic_1.MouseLeave += new System.EventHandler(this.pic_1_MouseLeave);
            this.pic_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_1_MouseMove);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pic_1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbb_Role);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btn_true);
            this.panel1.Location = new System.Drawing.Point(5, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 180);
            this.panel1.TabIndex = 81;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(27, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 76;
            this.label3.Text = "功能权限分配";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(20, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(4, 14);
            this.pictureBox2.TabIndex = 75;
            this.pictureBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label4.Location = new System.Drawing.Point(16, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(434, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "*选择用户角色,勾选功能记录前的选择框,点击保存设置按钮进行操作";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 4F;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 45;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // RoleFunctionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RoleFunctionManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "功能权限分配";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RoleFunctionManager_FormClosed);
            this.Load += new System.EventHandler(this.RoleFunctionManager_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RoleFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
