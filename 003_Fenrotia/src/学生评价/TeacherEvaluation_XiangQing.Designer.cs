namespace Fenrotia.学生评价
{
    partial class TeacherEvaluation_XiangQing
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Return = new System.Windows.Forms.PictureBox();
            this.lab_ProjectName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.lab_StudyYear = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Return);
            this.panel1.Controls.Add(this.lab_ProjectName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.lab_StudyYear);
            this.panel1.Controls.Add(this.lab_StuClass);
            this.panel1.Controls.Add(this.lab_StuPhase);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 105);
            this.panel1.TabIndex = 18;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(1056, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 39;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Return_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // btn_Return
            // 
            this.btn_Return.Location = new System.Drawing.Point(21, 59);
            this.btn_Return.Name = "btn_Return";
            this.btn_Return.Size = new System.Drawing.Size(70, 36);
            this.btn_Return.TabIndex = 34;
            this.btn_Return.TabStop = false;
            this.btn_Return.Click += new System.EventHandler(this.btn_Return_Click);
            this.btn_Return.MouseEnter += new System.EventHandler(this.btn_Return_MouseEnter);
            this.btn_Return.MouseLeave += new System.EventHandler(this.btn_Return_MouseLeave);
            // 
            // lab_ProjectName
            // 
            this.lab_ProjectName.AutoSize = true;
            this.lab_ProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_ProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_ProjectName.Location = new System.Drawing.Point(138, 35);
            this.lab_ProjectName.Name = "lab_ProjectName";
            this.lab_ProjectName.Size = new System.Drawing.Size(88, 16);
            this.lab_ProjectName.TabIndex = 33;
            this.lab_ProjectName.Text = "精读一本书";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 12F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(638, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 32;
            this.label5.Text = "教师评价";
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(568, 35);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(56, 16);
            this.lab_StuTerm.TabIndex = 31;
            this.lab_StuTerm.Text = "上学期";
            // 
            // lab_StudyYear
            // 
            this.lab_StudyYear.AutoSize = true;
            this.lab_StudyYear.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StudyYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StudyYear.Location = new System.Drawing.Point(433, 35);
            this.lab_StudyYear.Name = "lab_StudyYear";
            this.lab_StudyYear.Size = new System.Drawing.Size(136, 16);
            this.lab_StudyYear.TabIndex = 27;
            this.lab_StudyYear.Text = "2018-2019学年";
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuClass.Location = new System.Drawing.Point(343, 35);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(80, 16);
            this.lab_StuClass.TabIndex = 26;
            this.lab_StuClass.Text = "2020级5班";
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuPhase.Location = new System.Drawing.Point(292, 35);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(40, 16);
            this.lab_StuPhase.TabIndex = 25;
            this.lab_StuPhase.Text = "初中";
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuName.Location = new System.Drawing.Point(238, 35);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(40, 16);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "李XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(26, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "当前查看项目：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "教师评价详情";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Location = new System.Drawing.Point(5, 165);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 544);
            this.panel2.TabIndex = 19;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(110, 512);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 26;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(110, 13);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 25;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(18, 16);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(0, 16);
            this.labProjectName.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(21, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(110, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.pic_Star3);
            this.panel3.Controls.Add(this.pic_Star2);
            this.panel3.Controls.Add(this.pic_Star1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(5, 110);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1090, 50);
            this.panel3.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.pictureBox10);
            this.panel6.Controls.Add(this.pictureBox9);
            this.panel6.Controls.Add(this.pictureBox8);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.pictureBox7);
            this.panel6.Controls.Add(this.pictureBox6);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Location = new System.Drawing.Point(278, 7);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(583, 36);
            this.panel6.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(434, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 14);
            this.label12.TabIndex = 9;
            this.label12.Text = "积极参与 能力优秀）";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(412, 9);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.TabIndex = 8;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(390, 9);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.TabIndex = 7;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(367, 9);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 6;
            this.pictureBox8.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(230, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "认真参加 技能提升";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(204, 9);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(182, 9);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(47, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(126, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "基本完成 仍可改善";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(26, 9);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label15.Location = new System.Drawing.Point(7, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "（";
            // 
            // pic_Star3
            // 
            this.pic_Star3.Location = new System.Drawing.Point(218, 4);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(40, 40);
            this.pic_Star3.TabIndex = 2;
            this.pic_Star3.TabStop = false;
            // 
            // pic_Star2
            // 
            this.pic_Star2.Location = new System.Drawing.Point(172, 4);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(40, 40);
            this.pic_Star2.TabIndex = 2;
            this.pic_Star2.TabStop = false;
            // 
            // pic_Star1
            // 
            this.pic_Star1.Location = new System.Drawing.Point(126, 4);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(40, 40);
            this.pic_Star1.TabIndex = 1;
            this.pic_Star1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14.5F);
            this.label6.Location = new System.Drawing.Point(15, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "星级评价：";
            // 
            // TeacherEvaluation_XiangQing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 719);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TeacherEvaluation_XiangQing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "教师评价详情";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeacherEvaluation_XiangQing_FormClosed);
            this.Load += new System.EventHandler(this.TeacherEvaluation_XiangQing_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Return)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label lab_StudyYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox btn_Return;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lab_ProjectName;
        private System.Windows.Forms.Label labZhanShi1;
        private System.Windows.Forms.Label labZhanShi;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label15;
    }
}
