namespace Fenrotia.系统管理
{
    partial class AddOperationTime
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
            this.label29 = new System.Windows.Forms.Label();
            this.lab_Role = new System.Windows.Forms.Label();
            this.cbb_Role = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lab_Function = new System.Windows.Forms.Label();
            this.cbb_Function = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.lab_Organ = new System.Windows.Forms.Label();
            this.cbb_Organ = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.lab_Project = new System.Windows.Forms.Label();
            this.cbb_Project = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.lab_Phase = new System.Windows.Forms.Label();
            this.cbb_Phase = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lab_IFOpen = new System.Windows.Forms.Label();
            this.cbb_IFOpen = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lab_Start = new System.Windows.Forms.Label();
            this.dtp_StartDate = new System.Windows.Forms.DateTimePicker();
            this.dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label36 = new System.Windows.Forms.Label();
            this.lab_End = new System.Windows.Forms.Label();
            this.dtp_EndDate = new System.Windows.Forms.DateTimePicker();
            this.dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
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
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label29.Location = new System.Drawing.Point(19, 80);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(14, 14);
            this.label29.TabIndex = 29;
            this.label29.Text = "*";
            // 
            // lab_Role
            // 
            this.lab_Role.AutoSize = true;
            this.lab_Role.BackColor = System.Drawing.Color.Transparent;
            this.lab_Role.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Role.ForeColor = System.Drawing.Color.Black;
            this.lab_Role.Location = new System.Drawing.Point(32, 80);
            this.lab_Role.Name = "lab_Role";
            this.lab_Role.Size = new System.Drawing.Size(63, 14);
            this.lab_Role.TabIndex = 41;
            this.lab_Role.Text = "角色类型";
            // 
            // cbb_Role
            // 
            this.cbb_Role.DisplayMember = "RoleName";
            this.cbb_Role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Role.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Role.FormattingEnabled = true;
            this.cbb_Role.Location = new System.Drawing.Point(19, 100);
            this.cbb_Role.Name = "cbb_Role";
            this.cbb_Role.Size = new System.Drawing.Size(200, 22);
            this.cbb_Role.TabIndex = 1;
            this.cbb_Role.SelectedIndexChanged += new System.EventHandler(this.cbb_Role_SelectedIndexChanged);
            this.cbb_Role.ValueMember = "RoleID";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label30.Location = new System.Drawing.Point(255, 80);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(14, 14);
            this.label30.TabIndex = 30;
            this.label30.Text = "*";
            // 
            // lab_Function
            // 
            this.lab_Function.AutoSize = true;
            this.lab_Function.BackColor = System.Drawing.Color.Transparent;
            this.lab_Function.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Function.ForeColor = System.Drawing.Color.Black;
            this.lab_Function.Location = new System.Drawing.Point(268, 80);
            this.lab_Function.Name = "lab_Function";
            this.lab_Function.Size = new System.Drawing.Size(63, 14);
            this.lab_Function.TabIndex = 42;
            this.lab_Function.Text = "操作功能";
            // 
            // cbb_Function
            // 
            this.cbb_Function.DisplayMember = "FunctionName";
            this.cbb_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Function.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Function.FormattingEnabled = true;
            this.cbb_Function.Location = new System.Drawing.Point(255, 100);
            this.cbb_Function.Name = "cbb_Function";
            this.cbb_Function.Size = new System.Drawing.Size(200, 22);
            this.cbb_Function.TabIndex = 2;
            this.cbb_Function.ValueMember = "FunctionID";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label31.Location = new System.Drawing.Point(19, 140);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(14, 14);
            this.label31.TabIndex = 31;
            this.label31.Text = "*";
            // 
            // lab_Organ
            // 
            this.lab_Organ.AutoSize = true;
            this.lab_Organ.BackColor = System.Drawing.Color.Transparent;
            this.lab_Organ.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Organ.ForeColor = System.Drawing.Color.Black;
            this.lab_Organ.Location = new System.Drawing.Point(32, 140);
            this.lab_Organ.Name = "lab_Organ";
            this.lab_Organ.Size = new System.Drawing.Size(35, 14);
            this.lab_Organ.TabIndex = 43;
            this.lab_Organ.Text = "机构";
            // 
            // cbb_Organ
            // 
            this.cbb_Organ.DisplayMember = "OrganName";
            this.cbb_Organ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Organ.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Organ.FormattingEnabled = true;
            this.cbb_Organ.Location = new System.Drawing.Point(19, 160);
            this.cbb_Organ.Name = "cbb_Organ";
            this.cbb_Organ.Size = new System.Drawing.Size(200, 22);
            this.cbb_Organ.TabIndex = 3;
            this.cbb_Organ.ValueMember = "OrganID";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label32.Location = new System.Drawing.Point(255, 140);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(14, 14);
            this.label32.TabIndex = 32;
            this.label32.Text = "*";
            // 
            // lab_Project
            // 
            this.lab_Project.AutoSize = true;
            this.lab_Project.BackColor = System.Drawing.Color.Transparent;
            this.lab_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Project.ForeColor = System.Drawing.Color.Black;
            this.lab_Project.Location = new System.Drawing.Point(268, 140);
            this.lab_Project.Name = "lab_Project";
            this.lab_Project.Size = new System.Drawing.Size(63, 14);
            this.lab_Project.TabIndex = 44;
            this.lab_Project.Text = "项目类型";
            // 
            // cbb_Project
            // 
            this.cbb_Project.DisplayMember = "ProjectName";
            this.cbb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Project.FormattingEnabled = true;
            this.cbb_Project.Location = new System.Drawing.Point(255, 160);
            this.cbb_Project.Name = "cbb_Project";
            this.cbb_Project.Size = new System.Drawing.Size(200, 22);
            this.cbb_Project.TabIndex = 4;
            this.cbb_Project.ValueMember = "ProjectID";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label33.Location = new System.Drawing.Point(19, 200);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(14, 14);
            this.label33.TabIndex = 33;
            this.label33.Text = "*";
            // 
            // lab_Phase
            // 
            this.lab_Phase.AutoSize = true;
            this.lab_Phase.BackColor = System.Drawing.Color.Transparent;
            this.lab_Phase.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Phase.ForeColor = System.Drawing.Color.Black;
            this.lab_Phase.Location = new System.Drawing.Point(32, 200);
            this.lab_Phase.Name = "lab_Phase";
            this.lab_Phase.Size = new System.Drawing.Size(35, 14);
            this.lab_Phase.TabIndex = 45;
            this.lab_Phase.Text = "学段";
            // 
            // cbb_Phase
            // 
            this.cbb_Phase.DisplayMember = "PhaseName";
            this.cbb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Phase.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Phase.FormattingEnabled = true;
            this.cbb_Phase.Location = new System.Drawing.Point(19, 220);
            this.cbb_Phase.Name = "cbb_Phase";
            this.cbb_Phase.Size = new System.Drawing.Size(200, 22);
            this.cbb_Phase.TabIndex = 5;
            this.cbb_Phase.ValueMember = "PhaseID";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label34.Location = new System.Drawing.Point(255, 200);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(14, 14);
            this.label34.TabIndex = 34;
            this.label34.Text = "*";
            // 
            // lab_IFOpen
            // 
            this.lab_IFOpen.AutoSize = true;
            this.lab_IFOpen.BackColor = System.Drawing.Color.Transparent;
            this.lab_IFOpen.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_IFOpen.ForeColor = System.Drawing.Color.Black;
            this.lab_IFOpen.Location = new System.Drawing.Point(268, 200);
            this.lab_IFOpen.Name = "lab_IFOpen";
            this.lab_IFOpen.Size = new System.Drawing.Size(63, 14);
            this.lab_IFOpen.TabIndex = 46;
            this.lab_IFOpen.Text = "是否开放";
            // 
            // cbb_IFOpen
            // 
            this.cbb_IFOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_IFOpen.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_IFOpen.FormattingEnabled = true;
            this.cbb_IFOpen.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbb_IFOpen.Location = new System.Drawing.Point(255, 220);
            this.cbb_IFOpen.Name = "cbb_IFOpen";
            this.cbb_IFOpen.Size = new System.Drawing.Size(200, 22);
            this.cbb_IFOpen.TabIndex = 6;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label35.Location = new System.Drawing.Point(19, 260);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(14, 14);
            this.label35.TabIndex = 35;
            this.label35.Text = "*";
            // 
            // lab_Start
            // 
            this.lab_Start.AutoSize = true;
            this.lab_Start.BackColor = System.Drawing.Color.Transparent;
            this.lab_Start.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Start.ForeColor = System.Drawing.Color.Black;
            this.lab_Start.Location = new System.Drawing.Point(32, 260);
            this.lab_Start.Name = "lab_Start";
            this.lab_Start.Size = new System.Drawing.Size(63, 14);
            this.lab_Start.TabIndex = 47;
            this.lab_Start.Text = "开始时间";
            // 
            // dtp_StartDate
            // 
            this.dtp_StartDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_StartDate.Font = new System.Drawing.Font("黑体", 10.5F);
            this.dtp_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_StartDate.Location = new System.Drawing.Point(19, 280);
            this.dtp_StartDate.Name = "dtp_StartDate";
            this.dtp_StartDate.Size = new System.Drawing.Size(112, 23);
            this.dtp_StartDate.TabIndex = 7;
            // 
            // dtp_StartTime
            // 
            this.dtp_StartTime.CustomFormat = "HH:mm";
            this.dtp_StartTime.Font = new System.Drawing.Font("黑体", 10.5F);
            this.dtp_StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_StartTime.Location = new System.Drawing.Point(135, 280);
            this.dtp_StartTime.Name = "dtp_StartTime";
            this.dtp_StartTime.ShowUpDown = true;
            this.dtp_StartTime.Size = new System.Drawing.Size(84, 23);
            this.dtp_StartTime.TabIndex = 8;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label36.Location = new System.Drawing.Point(255, 260);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(14, 14);
            this.label36.TabIndex = 36;
            this.label36.Text = "*";
            // 
            // lab_End
            // 
            this.lab_End.AutoSize = true;
            this.lab_End.BackColor = System.Drawing.Color.Transparent;
            this.lab_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_End.ForeColor = System.Drawing.Color.Black;
            this.lab_End.Location = new System.Drawing.Point(268, 260);
            this.lab_End.Name = "lab_End";
            this.lab_End.Size = new System.Drawing.Size(63, 14);
            this.lab_End.TabIndex = 49;
            this.lab_End.Text = "结束时间";
            // 
            // dtp_EndDate
            // 
            this.dtp_EndDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_EndDate.Font = new System.Drawing.Font("黑体", 10.5F);
            this.dtp_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EndDate.Location = new System.Drawing.Point(255, 280);
            this.dtp_EndDate.Name = "dtp_EndDate";
            this.dtp_EndDate.Size = new System.Drawing.Size(112, 23);
            this.dtp_EndDate.TabIndex = 9;
            // 
            // dtp_EndTime
            // 
            this.dtp_EndTime.CustomFormat = "HH:mm";
            this.dtp_EndTime.Font = new System.Drawing.Font("黑体", 10.5F);
            this.dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_EndTime.Location = new System.Drawing.Point(371, 280);
            this.dtp_EndTime.Name = "dtp_EndTime";
            this.dtp_EndTime.ShowUpDown = true;
            this.dtp_EndTime.Size = new System.Drawing.Size(84, 23);
            this.dtp_EndTime.TabIndex = 10;
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 330);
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
            this.btn_cancel.Location = new System.Drawing.Point(385, 330);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddOperationTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 390);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.dtp_EndTime);
            this.Controls.Add(this.dtp_EndDate);
            this.Controls.Add(this.lab_End);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.dtp_StartTime);
            this.Controls.Add(this.dtp_StartDate);
            this.Controls.Add(this.lab_Start);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.cbb_IFOpen);
            this.Controls.Add(this.lab_IFOpen);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.cbb_Phase);
            this.Controls.Add(this.lab_Phase);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.cbb_Project);
            this.Controls.Add(this.lab_Project);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.cbb_Organ);
            this.Controls.Add(this.lab_Organ);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.cbb_Function);
            this.Controls.Add(this.lab_Function);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.cbb_Role);
            this.Controls.Add(this.lab_Role);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddOperationTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "平台操作时段设置";
            this.Load += new System.EventHandler(this.AddOperationTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Taler;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lab_Role;
        private System.Windows.Forms.ComboBox cbb_Role;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lab_Function;
        private System.Windows.Forms.ComboBox cbb_Function;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lab_Organ;
        private System.Windows.Forms.ComboBox cbb_Organ;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lab_Project;
        private System.Windows.Forms.ComboBox cbb_Project;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lab_Phase;
        private System.Windows.Forms.ComboBox cbb_Phase;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lab_IFOpen;
        private System.Windows.Forms.ComboBox cbb_IFOpen;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lab_Start;
        private System.Windows.Forms.DateTimePicker dtp_StartDate;
        private System.Windows.Forms.DateTimePicker dtp_StartTime;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lab_End;
        private System.Windows.Forms.DateTimePicker dtp_EndDate;
        private System.Windows.Forms.DateTimePicker dtp_EndTime;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
    }
}
