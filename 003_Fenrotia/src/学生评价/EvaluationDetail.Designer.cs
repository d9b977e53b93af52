namespace Fenrotia.学生评价
{
    partial class EvaluationDetail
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pic_chakan = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_Empty = new System.Windows.Forms.Label();
            this.dgv_Judge = new Fenrotia.standardDGV();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgeResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lab_StuInfo = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lab_StuName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Judge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_chakan
            // 
            this.pic_chakan.Location = new System.Drawing.Point(245, 371);
            this.pic_chakan.Name = "pic_chakan";
            this.pic_chakan.Size = new System.Drawing.Size(70, 36);
            this.pic_chakan.TabIndex = 33;
            this.pic_chakan.TabStop = false;
            this.pic_chakan.Click += new System.EventHandler(this.btn_Close_Click);
            this.pic_chakan.MouseEnter += new System.EventHandler(this.pic_chakan_MouseEnter);
            this.pic_chakan.MouseLeave += new System.EventHandler(this.pic_chakan_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lab_Empty);
            this.panel1.Controls.Add(this.dgv_Judge);
            this.panel1.Controls.Add(this.lab_StuInfo);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.labProjectName);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pic_chakan);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 425);
            this.panel1.TabIndex = 19;
            // 
            // lab_Empty
            // 
            this.lab_Empty.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lab_Empty.Location = new System.Drawing.Point(28, 200);
            this.lab_Empty.Name = "lab_Empty";
            this.lab_Empty.Size = new System.Drawing.Size(504, 30);
            this.lab_Empty.TabIndex = 38;
            this.lab_Empty.Text = "暂无评价信息";
            this.lab_Empty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Empty.Visible = false;
            // 
            // dgv_Judge
            // 
            this.dgv_Judge.AllowUserToAddRows = false;
            this.dgv_Judge.AllowUserToDeleteRows = false;
            this.dgv_Judge.AllowUserToResizeColumns = false;
            this.dgv_Judge.AllowUserToResizeRows = false;
            this.dgv_Judge.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Judge.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Judge.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242))))));
            this.dgv_Judge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Judge.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv_Judge.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 11F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Judge.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Judge.ColumnHeadersHeight = 36;
            this.dgv_Judge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Judge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProjectName,
            this.JudgerName,
            this.JudgeResult,
            this.JudgeTime});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Judge.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Judge.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_Judge.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Judge.Location = new System.Drawing.Point(28, 120);
            this.dgv_Judge.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_Judge.MergeColumnNames = new System.Collections.Generic.List<string>();
            this.dgv_Judge.MultiSelect = false;
            this.dgv_Judge.Name = "dgv_Judge";
            this.dgv_Judge.ReadOnly = true;
            this.dgv_Judge.RowHeadersVisible = false;
            this.dgv_Judge.RowTemplate.Height = 34;
            this.dgv_Judge.RowTemplate.ReadOnly = true;
            this.dgv_Judge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Judge.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250))))));
            this.dgv_Judge.Size = new System.Drawing.Size(504, 235);
            this.dgv_Judge.TabIndex = 37;
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.FillWeight = 30F;
            this.ProjectName.HeaderText = "项目名称";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // JudgerName
            // 
            this.JudgerName.DataPropertyName = "JudgerName";
            this.JudgerName.FillWeight = 20F;
            this.JudgerName.HeaderText = "评价人";
            this.JudgerName.Name = "JudgerName";
            this.JudgerName.ReadOnly = true;
            // 
            // JudgeResult
            // 
            this.JudgeResult.DataPropertyName = "JudgeResult";
            this.JudgeResult.FillWeight = 15F;
            this.JudgeResult.HeaderText = "评价结果";
            this.JudgeResult.Name = "JudgeResult";
            this.JudgeResult.ReadOnly = true;
            // 
            // JudgeTime
            // 
            this.JudgeTime.DataPropertyName = "JudgeTime";
            this.JudgeTime.FillWeight = 35F;
            this.JudgeTime.HeaderText = "评价时间";
            this.JudgeTime.Name = "JudgeTime";
            this.JudgeTime.ReadOnly = true;
            // 
            // lab_StuInfo
            // 
            this.lab_StuInfo.AutoSize = true;
            this.lab_StuInfo.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuInfo.Location = new System.Drawing.Point(28, 90);
            this.lab_StuInfo.Name = "lab_StuInfo";
            this.lab_StuInfo.Size = new System.Drawing.Size(200, 16);
            this.lab_StuInfo.TabIndex = 36;
            this.lab_StuInfo.Text = "初中  2020级5班  2018-2019学年 上学期";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(526, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 290;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labProjectName.Location = new System.Drawing.Point(28, 31);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(72, 16);
            this.labProjectName.TabIndex = 35;
            this.labProjectName.Text = "查看评价";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(31, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuName.Location = new System.Drawing.Point(28, 65);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(200, 16);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "学生姓名：";
            // 
            // EvaluationDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 425);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EvaluationDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "查看评价";
            this.Load += new System.EventHandler(this.EvaluationDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Judge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pic_chakan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label lab_StuInfo;
        private Fenrotia.standardDGV dgv_Judge;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgeResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgeTime;
        private System.Windows.Forms.Label lab_Empty;
    }
}
