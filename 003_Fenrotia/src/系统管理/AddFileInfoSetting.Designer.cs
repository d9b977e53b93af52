namespace Fenrotia.系统管理
{
    partial class AddFileInfoSetting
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
            this.label3 = new System.Windows.Forms.Label();
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_Project = new System.Windows.Forms.Label();
            this.cbb_Project = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_FileCount = new System.Windows.Forms.Label();
            this.num_FileCount = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_FileType = new System.Windows.Forms.Label();
            this.chk_ShiPin = new System.Windows.Forms.CheckBox();
            this.num_ShiPin = new System.Windows.Forms.NumericUpDown();
            this.chk_YinPin = new System.Windows.Forms.CheckBox();
            this.num_YinPin = new System.Windows.Forms.NumericUpDown();
            this.chk_TuPian = new System.Windows.Forms.CheckBox();
            this.num_TuPian = new System.Windows.Forms.NumericUpDown();
            this.chk_WenDang = new System.Windows.Forms.CheckBox();
            this.num_WenDang = new System.Windows.Forms.NumericUpDown();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_FileCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ShiPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_YinPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TuPian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_WenDang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "label3";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(18, 20);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(35, 4);
            this.panel_Taler.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(19, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "*";
            // 
            // lab_Project
            // 
            this.lab_Project.AutoSize = true;
            this.lab_Project.BackColor = System.Drawing.Color.Transparent;
            this.lab_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Project.ForeColor = System.Drawing.Color.Black;
            this.lab_Project.Location = new System.Drawing.Point(32, 80);
            this.lab_Project.Name = "lab_Project";
            this.lab_Project.Size = new System.Drawing.Size(63, 14);
            this.lab_Project.TabIndex = 7;
            this.lab_Project.Text = "项目类型";
            // 
            // cbb_Project
            // 
            this.cbb_Project.DisplayMember = "ProjectName";
            this.cbb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Project.FormattingEnabled = true;
            this.cbb_Project.Location = new System.Drawing.Point(19, 100);
            this.cbb_Project.Name = "cbb_Project";
            this.cbb_Project.Size = new System.Drawing.Size(200, 22);
            this.cbb_Project.TabIndex = 1;
            this.cbb_Project.ValueMember = "ProjectID";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(255, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 30;
            this.label7.Text = "*";
            // 
            // lab_FileCount
            // 
            this.lab_FileCount.AutoSize = true;
            this.lab_FileCount.BackColor = System.Drawing.Color.Transparent;
            this.lab_FileCount.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_FileCount.ForeColor = System.Drawing.Color.Black;
            this.lab_FileCount.Location = new System.Drawing.Point(268, 80);
            this.lab_FileCount.Name = "lab_FileCount";
            this.lab_FileCount.Size = new System.Drawing.Size(133, 14);
            this.lab_FileCount.TabIndex = 9;
            this.lab_FileCount.Text = "每种类型的上传个数";
            // 
            // num_FileCount
            // 
            this.num_FileCount.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_FileCount.Location = new System.Drawing.Point(255, 100);
            this.num_FileCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.num_FileCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_FileCount.Name = "num_FileCount";
            this.num_FileCount.Size = new System.Drawing.Size(200, 23);
            this.num_FileCount.TabIndex = 2;
            this.num_FileCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(19, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "*";
            // 
            // lab_FileType
            // 
            this.lab_FileType.AutoSize = true;
            this.lab_FileType.BackColor = System.Drawing.Color.Transparent;
            this.lab_FileType.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_FileType.ForeColor = System.Drawing.Color.Black;
            this.lab_FileType.Location = new System.Drawing.Point(32, 140);
            this.lab_FileType.Name = "lab_FileType";
            this.lab_FileType.Size = new System.Drawing.Size(245, 14);
            this.lab_FileType.TabIndex = 10;
            this.lab_FileType.Text = "资源类型及每种类型的资源大小（MB）";
            // 
            // chk_ShiPin
            // 
            this.chk_ShiPin.AutoSize = true;
            this.chk_ShiPin.Checked = true;
            this.chk_ShiPin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ShiPin.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_ShiPin.Location = new System.Drawing.Point(19, 168);
            this.chk_ShiPin.Name = "chk_ShiPin";
            this.chk_ShiPin.Size = new System.Drawing.Size(54, 18);
            this.chk_ShiPin.TabIndex = 3;
            this.chk_ShiPin.Text = "视频";
            this.chk_ShiPin.UseVisualStyleBackColor = true;
            this.chk_ShiPin.CheckedChanged += new System.EventHandler(this.chk_Type_CheckedChanged);
            // 
            // num_ShiPin
            // 
            this.num_ShiPin.DecimalPlaces = 1;
            this.num_ShiPin.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_ShiPin.Location = new System.Drawing.Point(80, 166);
            this.num_ShiPin.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.num_ShiPin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_ShiPin.Name = "num_ShiPin";
            this.num_ShiPin.Size = new System.Drawing.Size(120, 23);
            this.num_ShiPin.TabIndex = 4;
            this.num_ShiPin.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // chk_YinPin
            // 
            this.chk_YinPin.AutoSize = true;
            this.chk_YinPin.Checked = true;
            this.chk_YinPin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_YinPin.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_YinPin.Location = new System.Drawing.Point(255, 168);
            this.chk_YinPin.Name = "chk_YinPin";
            this.chk_YinPin.Size = new System.Drawing.Size(54, 18);
            this.chk_YinPin.TabIndex = 5;
            this.chk_YinPin.Text = "音频";
            this.chk_YinPin.UseVisualStyleBackColor = true;
            this.chk_YinPin.CheckedChanged += new System.EventHandler(this.chk_Type_CheckedChanged);
            // 
            // num_YinPin
            // 
            this.num_YinPin.DecimalPlaces = 1;
            this.num_YinPin.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_YinPin.Location = new System.Drawing.Point(316, 166);
            this.num_YinPin.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.num_YinPin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_YinPin.Name = "num_YinPin";
            this.num_YinPin.Size = new System.Drawing.Size(120, 23);
            this.num_YinPin.TabIndex = 6;
            this.num_YinPin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // chk_TuPian
            // 
            this.chk_TuPian.AutoSize = true;
            this.chk_TuPian.Checked = true;
            this.chk_TuPian.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_TuPian.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_TuPian.Location = new System.Drawing.Point(19, 202);
            this.chk_TuPian.Name = "chk_TuPian";
            this.chk_TuPian.Size = new System.Drawing.Size(54, 18);
            this.chk_TuPian.TabIndex = 7;
            this.chk_TuPian.Text = "图片";
            this.chk_TuPian.UseVisualStyleBackColor = true;
            this.chk_TuPian.CheckedChanged += new System.EventHandler(this.chk_Type_CheckedChanged);
            // 
            // num_TuPian
            // 
            this.num_TuPian.DecimalPlaces = 1;
            this.num_TuPian.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_TuPian.Location = new System.Drawing.Point(80, 200);
            this.num_TuPian.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.num_TuPian.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_TuPian.Name = "num_TuPian";
            this.num_TuPian.Size = new System.Drawing.Size(120, 23);
            this.num_TuPian.TabIndex = 8;
            this.num_TuPian.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chk_WenDang
            // 
            this.chk_WenDang.AutoSize = true;
            this.chk_WenDang.Checked = true;
            this.chk_WenDang.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_WenDang.Font = new System.Drawing.Font("黑体", 10.5F);
            this.chk_WenDang.Location = new System.Drawing.Point(255, 202);
            this.chk_WenDang.Name = "chk_WenDang";
            this.chk_WenDang.Size = new System.Drawing.Size(54, 18);
            this.chk_WenDang.TabIndex = 9;
            this.chk_WenDang.Text = "文档";
            this.chk_WenDang.UseVisualStyleBackColor = true;
            this.chk_WenDang.CheckedChanged += new System.EventHandler(this.chk_Type_CheckedChanged);
            // 
            // num_WenDang
            // 
            this.num_WenDang.DecimalPlaces = 1;
            this.num_WenDang.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_WenDang.Location = new System.Drawing.Point(316, 200);
            this.num_WenDang.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.num_WenDang.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_WenDang.Name = "num_WenDang";
            this.num_WenDang.Size = new System.Drawing.Size(120, 23);
            this.num_WenDang.TabIndex = 10;
            this.num_WenDang.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 250);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new System.EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new System.EventHandler(this.btn_add_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(385, 250);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddFileInfoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 310);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.num_WenDang);
            this.Controls.Add(this.chk_WenDang);
            this.Controls.Add(this.num_TuPian);
            this.Controls.Add(this.chk_TuPian);
            this.Controls.Add(this.num_YinPin);
            this.Controls.Add(this.chk_YinPin);
            this.Controls.Add(this.num_ShiPin);
            this.Controls.Add(this.chk_ShiPin);
            this.Controls.Add(this.lab_FileType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.num_FileCount);
            this.Controls.Add(this.lab_FileCount);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbb_Project);
            this.Controls.Add(this.lab_Project);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddFileInfoSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "上传资料信息设置";
            this.Load += new System.EventHandler(this.AddFileInfoSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_FileCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ShiPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_YinPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TuPian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_WenDang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_Project;
        private System.Windows.Forms.ComboBox cbb_Project;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_FileCount;
        private System.Windows.Forms.NumericUpDown num_FileCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_FileType;
        private System.Windows.Forms.CheckBox chk_ShiPin;
        private System.Windows.Forms.NumericUpDown num_ShiPin;
        private System.Windows.Forms.CheckBox chk_YinPin;
        private System.Windows.Forms.NumericUpDown num_YinPin;
        private System.Windows.Forms.CheckBox chk_TuPian;
        private System.Windows.Forms.NumericUpDown num_TuPian;
        private System.Windows.Forms.CheckBox chk_WenDang;
        private System.Windows.Forms.NumericUpDown num_WenDang;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
    }
}
