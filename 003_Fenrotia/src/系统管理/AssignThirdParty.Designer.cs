namespace Fenrotia.系统管理
{
    partial class AssignThirdParty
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
            this.panel_Download = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lab_Party = new System.Windows.Forms.Label();
            this.lab_Project = new System.Windows.Forms.Label();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.lab_Grade = new System.Windows.Forms.Label();
            this.num_Grade = new System.Windows.Forms.NumericUpDown();
            this.lab_Ji = new System.Windows.Forms.Label();
            this.lab_Class = new System.Windows.Forms.Label();
            this.chk_AllClass = new System.Windows.Forms.CheckBox();
            this.clb_Class = new System.Windows.Forms.CheckedListBox();
            this.lab_NoClass = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_Grade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(24, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "分配权限";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(568, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 20;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // lab_Party
            // 
            this.lab_Party.AutoEllipsis = true;
            this.lab_Party.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Party.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Party.Location = new System.Drawing.Point(21, 54);
            this.lab_Party.Name = "lab_Party";
            this.lab_Party.Size = new System.Drawing.Size(560, 36);
            this.lab_Party.TabIndex = 2;
            // 
            // lab_Project
            // 
            this.lab_Project.AutoSize = true;
            this.lab_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Project.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Project.Location = new System.Drawing.Point(21, 103);
            this.lab_Project.Name = "lab_Project";
            this.lab_Project.Size = new System.Drawing.Size(63, 14);
            this.lab_Project.TabIndex = 3;
            this.lab_Project.Text = "项目类型";
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Location = new System.Drawing.Point(95, 99);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(180, 22);
            this.cb_Project.TabIndex = 4;
            this.cb_Project.ValueMember = "ProjectID";
            // 
            // lab_Grade
            // 
            this.lab_Grade.AutoSize = true;
            this.lab_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Grade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Grade.Location = new System.Drawing.Point(305, 103);
            this.lab_Grade.Name = "lab_Grade";
            this.lab_Grade.Size = new System.Drawing.Size(63, 14);
            this.lab_Grade.TabIndex = 5;
            this.lab_Grade.Text = "分配年级";
            // 
            // num_Grade
            // 
            this.num_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_Grade.Location = new System.Drawing.Point(379, 99);
            this.num_Grade.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_Grade.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_Grade.Name = "num_Grade";
            this.num_Grade.Size = new System.Drawing.Size(70, 23);
            this.num_Grade.TabIndex = 6;
            this.num_Grade.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_Grade.ValueChanged += new System.EventHandler(this.num_Grade_ValueChanged);
            // 
            // lab_Ji
            // 
            this.lab_Ji.AutoSize = true;
            this.lab_Ji.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Ji.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Ji.Location = new System.Drawing.Point(453, 103);
            this.lab_Ji.Name = "lab_Ji";
            this.lab_Ji.Size = new System.Drawing.Size(21, 14);
            this.lab_Ji.TabIndex = 7;
            this.lab_Ji.Text = "级";
            // 
            // lab_Class
            // 
            this.lab_Class.AutoSize = true;
            this.lab_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Class.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Class.Location = new System.Drawing.Point(21, 140);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new System.Drawing.Size(63, 14);
            this.lab_Class.TabIndex = 8;
            this.lab_Class.Text = "分配班级";
            // 
            // chk_AllClass
            // 
            this.chk_AllClass.AutoSize = true;
            this.chk_AllClass.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_AllClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chk_AllClass.Location = new System.Drawing.Point(95, 138);
            this.chk_AllClass.Name = "chk_AllClass";
            this.chk_AllClass.Size = new System.Drawing.Size(54, 18);
            this.chk_AllClass.TabIndex = 9;
            this.chk_AllClass.Text = "全选";
            this.chk_AllClass.UseVisualStyleBackColor = true;
            this.chk_AllClass.CheckedChanged += new System.EventHandler(this.chk_AllClass_CheckedChanged);
            // 
            // clb_Class
            // 
            this.clb_Class.CheckOnClick = true;
            this.clb_Class.ColumnWidth = 110;
            this.clb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.clb_Class.FormattingEnabled = true;
            this.clb_Class.Location = new System.Drawing.Point(21, 162);
            this.clb_Class.MultiColumn = true;
            this.clb_Class.Name = "clb_Class";
            this.clb_Class.Size = new System.Drawing.Size(560, 196);
            this.clb_Class.TabIndex = 10;
            this.clb_Class.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_Class_ItemCheck);
            // 
            // lab_NoClass
            // 
            this.lab_NoClass.AutoSize = true;
            this.lab_NoClass.Font = new System.Drawing.Font("黑体", 9F);
            this.lab_NoClass.ForeColor = System.Drawing.Color.Gray;
            this.lab_NoClass.Location = new System.Drawing.Point(170, 140);
            this.lab_NoClass.Name = "lab_NoClass";
            this.lab_NoClass.Size = new System.Drawing.Size(137, 12);
            this.lab_NoClass.TabIndex = 11;
            this.lab_NoClass.Text = "该年级没有班级，请更换年级";
            this.lab_NoClass.Visible = false;
            // 
            // btn_OK
            // 
            this.btn_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK.Location = new System.Drawing.Point(430, 375);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(70, 36);
            this.btn_OK.TabIndex = 12;
            this.btn_OK.TabStop = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_OK.MouseEnter += new System.EventHandler(this.btn_OK_MouseEnter);
            this.btn_OK.MouseLeave += new System.EventHandler(this.btn_OK_MouseLeave);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Cancel.Location = new System.Drawing.Point(511, 375);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_Cancel.TabIndex = 13;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Cancel.MouseEnter += new System.EventHandler(this.btn_Cancel_MouseEnter);
            this.btn_Cancel.MouseLeave += new System.EventHandler(this.btn_Cancel_MouseLeave);
            // 
            // AssignThirdParty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 425);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_NoClass);
            this.Controls.Add(this.clb_Class);
            this.Controls.Add(this.chk_AllClass);
            this.Controls.Add(this.lab_Class);
            this.Controls.Add(this.lab_Ji);
            this.Controls.Add(this.num_Grade);
            this.Controls.Add(this.lab_Grade);
            this.Controls.Add(this.cb_Project);
            this.Controls.Add(this.lab_Project);
            this.Controls.Add(this.lab_Party);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_Download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AssignThirdParty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "第三方机构权限分配";
            this.Load += new System.EventHandler(this.AssignThirdParty_Load);
            this.Shown += new System.EventHandler(this.AssignThirdParty_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.num_Grade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lab_Party;
        private System.Windows.Forms.Label lab_Project;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label lab_Grade;
        private System.Windows.Forms.NumericUpDown num_Grade;
        private System.Windows.Forms.Label lab_Ji;
        private System.Windows.Forms.Label lab_Class;
        private System.Windows.Forms.CheckBox chk_AllClass;
        private System.Windows.Forms.CheckedListBox clb_Class;
        private System.Windows.Forms.Label lab_NoClass;
        private System.Windows.Forms.PictureBox btn_OK;
        private System.Windows.Forms.PictureBox btn_Cancel;
    }
}
