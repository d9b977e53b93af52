namespace Update
{
    partial class UpdateVersion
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateVersion));
            this.panel_Update = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.progressBar_TotalFile = new System.Windows.Forms.ProgressBar();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.label_TotalPercentage = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_NewVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_CurrentVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lab_zhichi = new System.Windows.Forms.Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_Update.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Update
            // 
            this.panel_Update.BackColor = System.Drawing.Color.Transparent;
            this.panel_Update.Controls.Add(this.btn_Cancel);
            this.panel_Update.Controls.Add(this.progressBar_TotalFile);
            this.panel_Update.Controls.Add(this.lab_TiShi);
            this.panel_Update.Controls.Add(this.label_TotalPercentage);
            this.panel_Update.Controls.Add(this.label5);
            this.panel_Update.Controls.Add(this.label_Time);
            this.panel_Update.Controls.Add(this.label4);
            this.panel_Update.Controls.Add(this.label_NewVersion);
            this.panel_Update.Controls.Add(this.label3);
            this.panel_Update.Controls.Add(this.label_CurrentVersion);
            this.panel_Update.Controls.Add(this.label2);
            this.panel_Update.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_Update.Location = new System.Drawing.Point(0, 40);
            this.panel_Update.Name = "panel_Update";
            this.panel_Update.Size = new System.Drawing.Size(499, 244);
            this.panel_Update.TabIndex = 30;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.btn_Cancel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.Location = new System.Drawing.Point(126, 166);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(230, 44);
            this.btn_Cancel.TabIndex = 38;
            this.btn_Cancel.Text = "取 消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // progressBar_TotalFile
            // 
            this.progressBar_TotalFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(163)))), ((int)(((byte)(113)))));
            this.progressBar_TotalFile.Location = new System.Drawing.Point(52, 71);
            this.progressBar_TotalFile.Name = "progressBar_TotalFile";
            this.progressBar_TotalFile.Size = new System.Drawing.Size(395, 15);
            this.progressBar_TotalFile.TabIndex = 37;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.BackColor = System.Drawing.Color.White;
            this.lab_TiShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TiShi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_TiShi.Location = new System.Drawing.Point(125, 100);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(232, 16);
            this.lab_TiShi.TabIndex = 39;
            this.lab_TiShi.Text = "更新完成，即将跳转到登录界面";
            this.lab_TiShi.Visible = false;
            // 
            // label_TotalPercentage
            // 
            this.label_TotalPercentage.AutoSize = true;
            this.label_TotalPercentage.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TotalPercentage.Location = new System.Drawing.Point(117, 48);
            this.label_TotalPercentage.Name = "label_TotalPercentage";
            this.label_TotalPercentage.Size = new System.Drawing.Size(24, 16);
            this.label_TotalPercentage.TabIndex = 36;
            this.label_TotalPercentage.Text = "0%";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(52, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 35;
            this.label5.Text = "总进度";
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Time.Location = new System.Drawing.Point(367, 48);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(72, 16);
            this.label_Time.TabIndex = 34;
            this.label_Time.Text = "00:00:00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(285, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 33;
            this.label4.Text = "已用时间";
            // 
            // label_NewVersion
            // 
            this.label_NewVersion.AutoSize = true;
            this.label_NewVersion.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NewVersion.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label_NewVersion.Location = new System.Drawing.Point(442, 222);
            this.label_NewVersion.Name = "label_NewVersion";
            this.label_NewVersion.Size = new System.Drawing.Size(49, 14);
            this.label_NewVersion.TabIndex = 32;
            this.label_NewVersion.Text = "v1.2.0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label3.Location = new System.Drawing.Point(362, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 31;
            this.label3.Text = "最新版本：";
            // 
            // label_CurrentVersion
            // 
            this.label_CurrentVersion.AutoSize = true;
            this.label_CurrentVersion.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CurrentVersion.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label_CurrentVersion.Location = new System.Drawing.Point(442, 196);
            this.label_CurrentVersion.Name = "label_CurrentVersion";
            this.label_CurrentVersion.Size = new System.Drawing.Size(35, 14);
            this.label_CurrentVersion.TabIndex = 30;
            this.label_CurrentVersion.Text = "v1.1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.Location = new System.Drawing.Point(362, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 29;
            this.label2.Text = "当前版本：";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 16);
            this.label1.TabIndex = 40;
            this.label1.Text = "下载及安装更新 - 青岛市“十个一”项目管理系统";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::FenrotiaMain.Properties.Resources._1登录界面_关闭_原;
            this.pictureBox1.Location = new System.Drawing.Point(471, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 41;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lab_zhichi
            // 
            this.lab_zhichi.AutoSize = true;
            this.lab_zhichi.BackColor = System.Drawing.Color.Transparent;
            this.lab_zhichi.Font = new System.Drawing.Font("黑体", 10F);
            this.lab_zhichi.Location = new System.Drawing.Point(143, 286);
            this.lab_zhichi.Name = "lab_zhichi";
            this.lab_zhichi.Size = new System.Drawing.Size(77, 14);
            this.lab_zhichi.TabIndex = 301;
            this.lab_zhichi.Text = "技术支持：";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 1500000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // UpdateVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::FenrotiaMain.Properties.Resources.更新界面背景;
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.lab_zhichi);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_Update);
            this.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateVersion_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpdateVersion_FormClosed);
            this.Load += new System.EventHandler(this.UpdateVersion_Load);
            this.Shown += new System.EventHandler(this.UpdateVersion_Shown);
            this.panel_Update.ResumeLayout(false);
            this.panel_Update.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel_Update;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ProgressBar progressBar_TotalFile;
        private System.Windows.Forms.Label label_TotalPercentage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_NewVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_CurrentVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_TiShi;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lab_zhichi;
        private System.Windows.Forms.Timer timer_HeartBeat;
    }
}
