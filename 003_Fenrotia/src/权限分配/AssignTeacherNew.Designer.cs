namespace Fenrotia.权限分配
{
    partial class AssignTeacherNew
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
            this.lab_Teacher = new System.Windows.Forms.Label();
            this.lab_Project = new System.Windows.Forms.Label();
            this.clb_Project = new System.Windows.Forms.CheckedListBox();
            this.lab_Grade = new System.Windows.Forms.Label();
            this.lb_Grade = new System.Windows.Forms.ListBox();
            this.lab_Class = new System.Windows.Forms.Label();
            this.chk_AllClass = new System.Windows.Forms.CheckBox();
            this.clb_Class = new System.Windows.Forms.CheckedListBox();
            this.lab_ShuoMing = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new System.Windows.Forms.PictureBox();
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
            this.btn_Close.Location = new System.Drawing.Point(668, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 20;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // lab_Teacher
            // 
            this.lab_Teacher.AutoEllipsis = true;
            this.lab_Teacher.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Teacher.Location = new System.Drawing.Point(21, 54);
            this.lab_Teacher.Name = "lab_Teacher";
            this.lab_Teacher.Size = new System.Drawing.Size(660, 36);
            this.lab_Teacher.TabIndex = 2;
            // 
            // lab_Project
            // 
            this.lab_Project.AutoSize = true;
            this.lab_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Project.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Project.Location = new System.Drawing.Point(21, 100);
            this.lab_Project.Name = "lab_Project";
            this.lab_Project.Size = new System.Drawing.Size(63, 14);
            this.lab_Project.TabIndex = 3;
            this.lab_Project.Text = "项目类型";
            // 
            // clb_Project
            // 
            this.clb_Project.CheckOnClick = true;
            this.clb_Project.DisplayMember = "ProjectName";
            this.clb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.clb_Project.FormattingEnabled = true;
            this.clb_Project.Location = new System.Drawing.Point(21, 120);
            this.clb_Project.Name = "clb_Project";
            this.clb_Project.Size = new System.Drawing.Size(200, 256);
            this.clb_Project.TabIndex = 4;
            // 
            // lab_Grade
            // 
            this.lab_Grade.AutoSize = true;
            this.lab_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Grade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Grade.Location = new System.Drawing.Point(241, 100);
            this.lab_Grade.Name = "lab_Grade";
            this.lab_Grade.Size = new System.Drawing.Size(35, 14);
            this.lab_Grade.TabIndex = 5;
            this.lab_Grade.Text = "年级";
            // 
            // lb_Grade
            // 
            this.lb_Grade.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lb_Grade.FormattingEnabled = true;
            this.lb_Grade.Location = new System.Drawing.Point(241, 120);
            this.lb_Grade.Name = "lb_Grade";
            this.lb_Grade.Size = new System.Drawing.Size(150, 256);
            this.lb_Grade.TabIndex = 6;
            this.lb_Grade.SelectedIndexChanged += new System.EventHandler(this.lb_Grade_SelectedIndexChanged);
            // 
            // lab_Class
            // 
            this.lab_Class.AutoSize = true;
            this.lab_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Class.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Class.Location = new System.Drawing.Point(411, 100);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new System.Drawing.Size(35, 14);
            this.lab_Class.TabIndex = 7;
            this.lab_Class.Text = "班级";
            // 
            // chk_AllClass
            // 
            this.chk_AllClass.AutoSize = true;
            this.chk_AllClass.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_AllClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chk_AllClass.Location = new System.Drawing.Point(621, 98);
            this.chk_AllClass.Name = "chk_AllClass";
            this.chk_AllClass.Size = new System.Drawing.Size(54, 18);
            this.chk_AllClass.TabIndex = 8;
            this.chk_AllClass.Text = "全选";
            this.chk_AllClass.UseVisualStyleBackColor = true;
            this.chk_AllClass.CheckedChanged += new System.EventHandler(this.chk_AllClass_CheckedChanged);
            // 
            // clb_Class
            // 
            this.clb_Class.CheckOnClick = true;
            this.clb_Class.Font = new System.Drawing.Font("黑体", 10.5F);
            this.clb_Class.FormattingEnabled = true;
            this.clb_Class.Location = new System.Drawing.Point(411, 120);
            this.clb_Class.MultiColumn = true;
            this.clb_Class.ColumnWidth = 130;
            this.clb_Class.Name = "clb_Class";
            this.clb_Class.Size = new System.Drawing.Size(270, 256);
            this.clb_Class.TabIndex = 9;
            this.clb_Class.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_Class_ItemCheck);
            // 
            // lab_ShuoMing
            // 
            this.lab_ShuoMing.Font = new System.Drawing.Font("黑体", 9F);
            this.lab_ShuoMing.ForeColor = System.Drawing.Color.Gray;
            this.lab_ShuoMing.Location = new System.Drawing.Point(21, 388);
            this.lab_ShuoMing.Name = "lab_ShuoMing";
            this.lab_ShuoMing.Size = new System.Drawing.Size(660, 30);
            this.lab_ShuoMing.TabIndex = 10;
            this.lab_ShuoMing.Text = "说  明：勾选项目类型；选择年级后勾选该年级的班级，可在多个年级中勾选。所选项目和班级对所有选中的教师生效，已有权限将被覆盖。";
            // 
            // btn_OK
            // 
            this.btn_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK.Location = new System.Drawing.Point(530, 425);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(70, 36);
            this.btn_OK.TabIndex = 11;
            this.btn_OK.TabStop = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_OK.MouseEnter += new System.EventHandler(this.btn_OK_MouseEnter);
            this.btn_OK.MouseLeave += new System.EventHandler(this.btn_OK_MouseLeave);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Cancel.Location = new System.Drawing.Point(611, 425);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Cancel.MouseEnter += new System.EventHandler(this.btn_Cancel_MouseEnter);
            this.btn_Cancel.MouseLeave += new System.EventHandler(this.btn_Cancel_MouseLeave);
            // 
            // AssignTeacherNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 475);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_ShuoMing);
            this.Controls.Add(this.clb_Class);
            this.Controls.Add(this.chk_AllClass);
            this.Controls.Add(this.lab_Class);
            this.Controls.Add(this.lb_Grade);
            this.Controls.Add(this.lab_Grade);
            this.Controls.Add(this.clb_Project);
            this.Controls.Add(this.lab_Project);
            this.Controls.Add(this.lab_Teacher);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_Download);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AssignTeacherNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "分配权限";
            this.Load += new System.EventHandler(this.AssignTeacherNew_Load);
            this.Shown += new System.EventHandler(this.AssignTeacherNew_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lab_Teacher;
        private System.Windows.Forms.Label lab_Project;
        private System.Windows.Forms.CheckedListBox clb_Project;
        private System.Windows.Forms.Label lab_Grade;
        private System.Windows.Forms.ListBox lb_Grade;
        private System.Windows.Forms.Label lab_Class;
        private System.Windows.Forms.CheckBox chk_AllClass;
        private System.Windows.Forms.CheckedListBox clb_Class;
        private System.Windows.Forms.Label lab_ShuoMing;
        private System.Windows.Forms.PictureBox btn_OK;
        private System.Windows.Forms.PictureBox btn_Cancel;
    }
}
