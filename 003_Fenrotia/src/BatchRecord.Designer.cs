namespace Fenrotia
{
    partial class BatchRecord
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
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_XinZeng = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_CheckFile = new System.Windows.Forms.Button();
            this.btn_Select_DocPath = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_DocPath = new System.Windows.Forms.TextBox();
            this.btn_Select_VideoPath = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_videoPath = new System.Windows.Forms.TextBox();
            this.btn_Select_AudioPath = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_audioPath = new System.Windows.Forms.TextBox();
            this.btn_Select_PicPath = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_picPath = new System.Windows.Forms.TextBox();
            this.cbb_Class_ChaXun = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbb_Project_ChaXun = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Select_Path = new System.Windows.Forms.Button();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.lab_SoftNum_XinZeng = new System.Windows.Forms.Label();
            this.lab_TermID = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.openFileDialog_DaoRu = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_XinZeng.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "批量录入";
            // 
            // panel_XinZeng
            // 
            this.panel_XinZeng.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_XinZeng.Controls.Add(this.label10);
            this.panel_XinZeng.Controls.Add(this.label7);
            this.panel_XinZeng.Controls.Add(this.label8);
            this.panel_XinZeng.Controls.Add(this.groupBox1);
            this.panel_XinZeng.Controls.Add(this.cbb_Class_ChaXun);
            this.panel_XinZeng.Controls.Add(this.label5);
            this.panel_XinZeng.Controls.Add(this.cbb_Project_ChaXun);
            this.panel_XinZeng.Controls.Add(this.label2);
            this.panel_XinZeng.Controls.Add(this.btn_Select_Path);
            this.panel_XinZeng.Controls.Add(this.txt_path);
            this.panel_XinZeng.Controls.Add(this.lab_SoftNum_XinZeng);
            this.panel_XinZeng.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_XinZeng.Location = new System.Drawing.Point(0, 63);
            this.panel_XinZeng.Name = "panel_XinZeng";
            this.panel_XinZeng.Size = new System.Drawing.Size(670, 382);
            this.panel_XinZeng.TabIndex = 67;
            this.panel_XinZeng.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_XinZeng_Paint);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(3, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 308;
            this.label10.Text = "*";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(274, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 307;
            this.label7.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(3, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 306;
            this.label8.Text = "*";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_CheckFile);
            this.groupBox1.Controls.Add(this.btn_Select_DocPath);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_DocPath);
            this.groupBox1.Controls.Add(this.btn_Select_VideoPath);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_videoPath);
            this.groupBox1.Controls.Add(this.btn_Select_AudioPath);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_audioPath);
            this.groupBox1.Controls.Add(this.btn_Select_PicPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_picPath);
            this.groupBox1.Location = new System.Drawing.Point(6, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 185);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "附件所在路径";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btn_CheckFile
            // 
            this.btn_CheckFile.Location = new System.Drawing.Point(8, 147);
            this.btn_CheckFile.Name = "btn_CheckFile";
            this.btn_CheckFile.Size = new System.Drawing.Size(139, 23);
            this.btn_CheckFile.TabIndex = 306;
            this.btn_CheckFile.Text = "检查附件格式";
            this.btn_CheckFile.UseVisualStyleBackColor = true;
            this.btn_CheckFile.Visible = false;
            this.btn_CheckFile.Click += new System.EventHandler(this.btn_CheckFile_Click);
            // 
            // btn_Select_DocPath
            // 
            this.btn_Select_DocPath.Location = new System.Drawing.Point(469, 111);
            this.btn_Select_DocPath.Name = "btn_Select_DocPath";
            this.btn_Select_DocPath.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_DocPath.TabIndex = 52;
            this.btn_Select_DocPath.Text = "浏览...";
            this.btn_Select_DocPath.UseVisualStyleBackColor = true;
            this.btn_Select_DocPath.Click += new System.EventHandler(this.btn_Select_DocPath_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(6, 115);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 14);
            this.label9.TabIndex = 50;
            this.label9.Text = "文档类型文件夹";
            // 
            // txt_DocPath
            // 
            this.txt_DocPath.Location = new System.Drawing.Point(113, 111);
            this.txt_DocPath.Name = "txt_DocPath";
            this.txt_DocPath.Size = new System.Drawing.Size(333, 23);
            this.txt_DocPath.TabIndex = 51;
            // 
            // btn_Select_VideoPath
            // 
            this.btn_Select_VideoPath.Location = new System.Drawing.Point(469, 82);
            this.btn_Select_VideoPath.Name = "btn_Select_VideoPath";
            this.btn_Select_VideoPath.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_VideoPath.TabIndex = 49;
            this.btn_Select_VideoPath.Text = "浏览...";
            this.btn_Select_VideoPath.UseVisualStyleBackColor = true;
            this.btn_Select_VideoPath.Click += new System.EventHandler(this.btn_Select_VideoPath_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 14);
            this.label6.TabIndex = 47;
            this.label6.Text = "视频类型文件夹";
            // 
            // txt_videoPath
            // 
            this.txt_videoPath.Location = new System.Drawing.Point(113, 82);
            this.txt_videoPath.Name = "txt_videoPath";
            this.txt_videoPath.Size = new System.Drawing.Size(333, 23);
            this.txt_videoPath.TabIndex = 48;
            // 
            // btn_Select_AudioPath
            // 
            this.btn_Select_AudioPath.Location = new System.Drawing.Point(469, 53);
            this.btn_Select_AudioPath.Name = "btn_Select_AudioPath";
            this.btn_Select_AudioPath.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_AudioPath.TabIndex = 46;
            this.btn_Select_AudioPath.Text = "浏览...";
            this.btn_Select_AudioPath.UseVisualStyleBackColor = true;
            this.btn_Select_AudioPath.Click += new System.EventHandler(this.btn_Select_AudioPath_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(6, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 44;
            this.label4.Text = "音频类型文件夹";
            // 
            // txt_audioPath
            // 
            this.txt_audioPath.Location = new System.Drawing.Point(113, 53);
            this.txt_audioPath.Name = "txt_audioPath";
            this.txt_audioPath.Size = new System.Drawing.Size(333, 23);
            this.txt_audioPath.TabIndex = 45;
            // 
            // btn_Select_PicPath
            // 
            this.btn_Select_PicPath.Location = new System.Drawing.Point(469, 24);
            this.btn_Select_PicPath.Name = "btn_Select_PicPath";
            this.btn_Select_PicPath.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_PicPath.TabIndex = 43;
            this.btn_Select_PicPath.Text = "浏览...";
            this.btn_Select_PicPath.UseVisualStyleBackColor = true;
            this.btn_Select_PicPath.Click += new System.EventHandler(this.btn_Select_PicPath_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 14);
            this.label1.TabIndex = 41;
            this.label1.Text = "图片类型文件夹";
            // 
            // txt_picPath
            // 
            this.txt_picPath.Location = new System.Drawing.Point(113, 24);
            this.txt_picPath.Name = "txt_picPath";
            this.txt_picPath.Size = new System.Drawing.Size(333, 23);
            this.txt_picPath.TabIndex = 42;
            // 
            // cbb_Class_ChaXun
            // 
            this.cbb_Class_ChaXun.DisplayMember = "Class";
            this.cbb_Class_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class_ChaXun.DropDownWidth = 310;
            this.cbb_Class_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class_ChaXun.FormattingEnabled = true;
            this.cbb_Class_ChaXun.Location = new System.Drawing.Point(328, 5);
            this.cbb_Class_ChaXun.Name = "cbb_Class_ChaXun";
            this.cbb_Class_ChaXun.Size = new System.Drawing.Size(150, 22);
            this.cbb_Class_ChaXun.TabIndex = 40;
            this.cbb_Class_ChaXun.ValueMember = "ProjectID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(288, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 39;
            this.label5.Text = "班级";
            // 
            // cbb_Project_ChaXun
            // 
            this.cbb_Project_ChaXun.DisplayMember = "ProjectName";
            this.cbb_Project_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Project_ChaXun.DropDownWidth = 150;
            this.cbb_Project_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Project_ChaXun.FormattingEnabled = true;
            this.cbb_Project_ChaXun.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Project_ChaXun.Location = new System.Drawing.Point(85, 5);
            this.cbb_Project_ChaXun.Name = "cbb_Project_ChaXun";
            this.cbb_Project_ChaXun.Size = new System.Drawing.Size(150, 22);
            this.cbb_Project_ChaXun.TabIndex = 32;
            this.cbb_Project_ChaXun.ValueMember = "ProjectID";
            this.cbb_Project_ChaXun.SelectedIndexChanged += new System.EventHandler(this.cbb_Project_ChaXun_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.Location = new System.Drawing.Point(17, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 31;
            this.label2.Text = "项目类型";
            // 
            // btn_Select_Path
            // 
            this.btn_Select_Path.Location = new System.Drawing.Point(475, 51);
            this.btn_Select_Path.Name = "btn_Select_Path";
            this.btn_Select_Path.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_Path.TabIndex = 25;
            this.btn_Select_Path.Text = "浏览...";
            this.btn_Select_Path.UseVisualStyleBackColor = true;
            this.btn_Select_Path.Click += new System.EventHandler(this.btn_Select_XiaZai_Click);
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(119, 51);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(333, 23);
            this.txt_path.TabIndex = 17;
            // 
            // lab_SoftNum_XinZeng
            // 
            this.lab_SoftNum_XinZeng.AutoSize = true;
            this.lab_SoftNum_XinZeng.BackColor = System.Drawing.Color.Transparent;
            this.lab_SoftNum_XinZeng.ForeColor = System.Drawing.Color.Black;
            this.lab_SoftNum_XinZeng.Location = new System.Drawing.Point(14, 54);
            this.lab_SoftNum_XinZeng.Name = "lab_SoftNum_XinZeng";
            this.lab_SoftNum_XinZeng.Size = new System.Drawing.Size(91, 14);
            this.lab_SoftNum_XinZeng.TabIndex = 6;
            this.lab_SoftNum_XinZeng.Text = "文件所在路径";
            // 
            // lab_TermID
            // 
            this.lab_TermID.AutoSize = true;
            this.lab_TermID.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_TermID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_TermID.Location = new System.Drawing.Point(428, 36);
            this.lab_TermID.Name = "lab_TermID";
            this.lab_TermID.Size = new System.Drawing.Size(147, 14);
            this.lab_TermID.TabIndex = 305;
            this.lab_TermID.Text = "2020-2021学年 上学期";
            this.lab_TermID.Visible = false;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.Location = new System.Drawing.Point(647, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(20, 20);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(300, 468);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new System.EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new System.EventHandler(this.btn_add_MouseLeave);
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(18, 20);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 76;
            // 
            // openFileDialog_DaoRu
            // 
            this.openFileDialog_DaoRu.FileName = "openFileDialog_DaoRu";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // BatchRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(670, 516);
            this.Controls.Add(this.panel_XinZeng);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.lab_TermID);
            this.Controls.Add(this.panel_Download);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BatchRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "批量录入";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UploadRecord_FormClosed);
            this.Load += new System.EventHandler(this.AddReource_Load);
            this.Shown += new System.EventHandler(this.AddResourceName_Shown);
            this.panel_XinZeng.ResumeLayout(false);
            this.panel_XinZeng.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_XinZeng;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Label lab_SoftNum_XinZeng;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.Button btn_Select_Path;
        private System.Windows.Forms.ComboBox cbb_Project_ChaXun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.OpenFileDialog openFileDialog_DaoRu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Select_DocPath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_DocPath;
        private System.Windows.Forms.Button btn_Select_VideoPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_videoPath;
        private System.Windows.Forms.Button btn_Select_AudioPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_audioPath;
        private System.Windows.Forms.Button btn_Select_PicPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_picPath;
        private System.Windows.Forms.ComboBox cbb_Class_ChaXun;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lab_TermID;
        private System.Windows.Forms.Button btn_CheckFile;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
    }
}
