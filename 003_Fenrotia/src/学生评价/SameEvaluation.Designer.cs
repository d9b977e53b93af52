namespace Fenrotia.学生评价
{
    partial class SameEvaluation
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
            this.pic_chakan = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.pic_return = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_return)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_chakan
            // 
            this.pic_chakan.Location = new System.Drawing.Point(46, 191);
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
            this.panel1.Controls.Add(this.pic_return);
            this.panel1.Controls.Add(this.pic_Star3);
            this.panel1.Controls.Add(this.pic_Star2);
            this.panel1.Controls.Add(this.pic_Star1);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.labProjectName);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pic_chakan);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(289, 261);
            this.panel1.TabIndex = 19;
            // 
            // pic_Star3
            // 
            this.pic_Star3.Location = new System.Drawing.Point(188, 104);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(40, 40);
            this.pic_Star3.TabIndex = 293;
            this.pic_Star3.TabStop = false;
            this.pic_Star3.Click += new System.EventHandler(this.pic_Star3_Click);
            // 
            // pic_Star2
            // 
            this.pic_Star2.Location = new System.Drawing.Point(120, 104);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(40, 40);
            this.pic_Star2.TabIndex = 292;
            this.pic_Star2.TabStop = false;
            this.pic_Star2.Click += new System.EventHandler(this.pic_Star2_Click);
            // 
            // pic_Star1
            // 
            this.pic_Star1.Location = new System.Drawing.Point(51, 104);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(40, 40);
            this.pic_Star1.TabIndex = 291;
            this.pic_Star1.TabStop = false;
            this.pic_Star1.Click += new System.EventHandler(this.pic_Star1_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(768, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 290;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labProjectName.Location = new System.Drawing.Point(28, 31);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(72, 16);
            this.labProjectName.TabIndex = 35;
            this.labProjectName.Text = "批量评价";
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
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_StuName.Location = new System.Drawing.Point(28, 65);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(200, 16);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "请点击下面的星星进行评价";
            // 
            // pic_return
            // 
            this.pic_return.Location = new System.Drawing.Point(146, 191);
            this.pic_return.Name = "pic_return";
            this.pic_return.Size = new System.Drawing.Size(70, 36);
            this.pic_return.TabIndex = 294;
            this.pic_return.TabStop = false;
            this.pic_return.Click += new System.EventHandler(this.pic_return_Click);
            this.pic_return.MouseEnter += new System.EventHandler(this.pic_return_MouseEnter);
            this.pic_return.MouseLeave += new System.EventHandler(this.pic_return_MouseLeave);
            // 
            // SameEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 261);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SameEvaluation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "查看评价";
            this.Load += new System.EventHandler(this.EvaluationDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_return)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pic_chakan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labProjectName;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.PictureBox pic_return;
    }
}
