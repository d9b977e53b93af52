namespace Fenrotia.学生评价
{
    partial class StudentChaXunAndOutput_ChaKan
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_Empty = new System.Windows.Forms.Label();
            this.lab_Index = new System.Windows.Forms.Label();
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.btn_Last = new System.Windows.Forms.PictureBox();
            this.pic_chakan = new System.Windows.Forms.PictureBox();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lab_EvaResult = new System.Windows.Forms.Label();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_StuInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.labTitle = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Last)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lab_Empty);
            this.panel1.Controls.Add(this.lab_Index);
            this.panel1.Controls.Add(this.btn_Next);
            this.panel1.Controls.Add(this.btn_Last);
            this.panel1.Controls.Add(this.pic_chakan);
            this.panel1.Controls.Add(this.labZhanShi1);
            this.panel1.Controls.Add(this.pnlKong);
            this.panel1.Controls.Add(this.labZhanShi);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lab_StuInfo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.labTitle);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(930, 690);
            this.panel1.TabIndex = 0;
            // 
            // lab_Empty
            // 
            this.lab_Empty.AutoSize = true;
            this.lab_Empty.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lab_Empty.Location = new System.Drawing.Point(360, 340);
            this.lab_Empty.Name = "lab_Empty";
            this.lab_Empty.Size = new System.Drawing.Size(216, 16);
            this.lab_Empty.TabIndex = 13;
            this.lab_Empty.Text = "该学生本学期暂无可查看的项目";
            this.lab_Empty.Visible = false;
            // 
            // lab_Index
            // 
            this.lab_Index.AutoSize = true;
            this.lab_Index.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_Index.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Index.Location = new System.Drawing.Point(236, 641);
            this.lab_Index.Name = "lab_Index";
            this.lab_Index.Size = new System.Drawing.Size(0, 14);
            this.lab_Index.TabIndex = 12;
            // 
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(130, 630);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(96, 36);
            this.btn_Next.TabIndex = 11;
            this.btn_Next.TabStop = false;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseEnter += new System.EventHandler(this.btn_Next_MouseEnter);
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            // 
            // btn_Last
            // 
            this.btn_Last.Location = new System.Drawing.Point(28, 630);
            this.btn_Last.Name = "btn_Last";
            this.btn_Last.Size = new System.Drawing.Size(96, 36);
            this.btn_Last.TabIndex = 10;
            this.btn_Last.TabStop = false;
            this.btn_Last.Click += new System.EventHandler(this.btn_Last_Click);
            this.btn_Last.MouseEnter += new System.EventHandler(this.btn_Last_MouseEnter);
            this.btn_Last.MouseLeave += new System.EventHandler(this.btn_Last_MouseLeave);
            // 
            // pic_chakan
            // 
            this.pic_chakan.Location = new System.Drawing.Point(832, 630);
            this.pic_chakan.Name = "pic_chakan";
            this.pic_chakan.Size = new System.Drawing.Size(70, 36);
            this.pic_chakan.TabIndex = 9;
            this.pic_chakan.TabStop = false;
            this.pic_chakan.Click += new System.EventHandler(this.btn_Close_Click);
            this.pic_chakan.MouseEnter += new System.EventHandler(this.pic_chakan_MouseEnter);
            this.pic_chakan.MouseLeave += new System.EventHandler(this.pic_chakan_MouseLeave);
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Location = new System.Drawing.Point(28, 614);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(874, 1);
            this.labZhanShi1.TabIndex = 8;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoScroll = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(28, 144);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(874, 470);
            this.pnlKong.TabIndex = 7;
            // 
            // labZhanShi
            // 
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Location = new System.Drawing.Point(28, 143);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(874, 1);
            this.labZhanShi.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lab_EvaResult);
            this.panel3.Controls.Add(this.pic_Star3);
            this.panel3.Controls.Add(this.pic_Star2);
            this.panel3.Controls.Add(this.pic_Star1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.labProjectName);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(28, 92);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(874, 46);
            this.panel3.TabIndex = 5;
            // 
            // lab_EvaResult
            // 
            this.lab_EvaResult.AutoSize = true;
            this.lab_EvaResult.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_EvaResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_EvaResult.Location = new System.Drawing.Point(792, 16);
            this.lab_EvaResult.Name = "lab_EvaResult";
            this.lab_EvaResult.Size = new System.Drawing.Size(0, 15);
            this.lab_EvaResult.TabIndex = 6;
            // 
            // pic_Star3
            // 
            this.pic_Star3.Location = new System.Drawing.Point(742, 3);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(40, 40);
            this.pic_Star3.TabIndex = 5;
            this.pic_Star3.TabStop = false;
            // 
            // pic_Star2
            // 
            this.pic_Star2.Location = new System.Drawing.Point(696, 3);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(40, 40);
            this.pic_Star2.TabIndex = 4;
            this.pic_Star2.TabStop = false;
            // 
            // pic_Star1
            // 
            this.pic_Star1.Location = new System.Drawing.Point(650, 3);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(40, 40);
            this.pic_Star1.TabIndex = 3;
            this.pic_Star1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 12F);
            this.label6.Location = new System.Drawing.Point(560, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "星级评价：";
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.labProjectName.Location = new System.Drawing.Point(62, 15);
            this.labProjectName.MaximumSize = new System.Drawing.Size(490, 0);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(0, 16);
            this.labProjectName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.Location = new System.Drawing.Point(3, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "项目：";
            // 
            // lab_StuInfo
            // 
            this.lab_StuInfo.AutoSize = true;
            this.lab_StuInfo.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuInfo.Location = new System.Drawing.Point(113, 64);
            this.lab_StuInfo.Name = "lab_StuInfo";
            this.lab_StuInfo.Size = new System.Drawing.Size(0, 15);
            this.lab_StuInfo.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(29, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "当前学生：";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(892, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("黑体", 12F);
            this.labTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labTitle.Location = new System.Drawing.Point(28, 31);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(104, 16);
            this.labTitle.TabIndex = 1;
            this.labTitle.Text = "查看评价结果";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(31, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // StudentChaXunAndOutput_ChaKan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 690);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StudentChaXunAndOutput_ChaKan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "查看评价结果";
            this.Load += new System.EventHandler(this.StudentChaXunAndOutput_ChaKan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Last)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_StuInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.Label lab_EvaResult;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.PictureBox pic_chakan;
        private System.Windows.Forms.PictureBox btn_Last;
        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.Label lab_Index;
        private System.Windows.Forms.Label lab_Empty;
    }
}
