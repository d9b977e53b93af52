namespace Fenrotia.基础信息管理
{
    partial class ImportSchoolUser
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
            this.lab_title = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_tishi = new System.Windows.Forms.Label();
            this.text_Path = new System.Windows.Forms.TextBox();
            this.btn_liulan = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.pic_daoru = new System.Windows.Forms.PictureBox();
            this.pic_quxiao = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_quxiao)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_title.Location = new System.Drawing.Point(24, 39);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(104, 16);
            this.lab_title.TabIndex = 17;
            this.lab_title.Text = "导入学校管理员";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(24, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(35, 4);
            this.panel1.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(24, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 87;
            this.label2.Text = "*";
            // 
            // lab_tishi
            // 
            this.lab_tishi.AutoSize = true;
            this.lab_tishi.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_tishi.Location = new System.Drawing.Point(38, 77);
            this.lab_tishi.Name = "lab_tishi";
            this.lab_tishi.Size = new System.Drawing.Size(77, 14);
            this.lab_tishi.TabIndex = 86;
            this.lab_tishi.Text = "请选择文件";
            // 
            // text_Path
            // 
            this.text_Path.Font = new System.Drawing.Font("黑体", 10.5F);
            this.text_Path.Location = new System.Drawing.Point(27, 94);
            this.text_Path.Name = "text_Path";
            this.text_Path.Size = new System.Drawing.Size(279, 23);
            this.text_Path.TabIndex = 85;
            // 
            // btn_liulan
            // 
            this.btn_liulan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_liulan.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_liulan.Location = new System.Drawing.Point(313, 93);
            this.btn_liulan.Name = "btn_liulan";
            this.btn_liulan.Size = new System.Drawing.Size(60, 23);
            this.btn_liulan.TabIndex = 88;
            this.btn_liulan.Text = "浏览";
            this.btn_liulan.UseVisualStyleBackColor = true;
            this.btn_liulan.Click += new System.EventHandler(this.btn_liulan_Click);
            // 
            // openFile
            // 
            this.openFile.Filter = "Excel文档(*.xls/*.xlsx)|*.xls;*.xlsx";
            this.openFile.Title = "请选择文件";
            // 
            // pic_daoru
            // 
            this.pic_daoru.Location = new System.Drawing.Point(231, 176);
            this.pic_daoru.Name = "pic_daoru";
            this.pic_daoru.Size = new System.Drawing.Size(70, 36);
            this.pic_daoru.TabIndex = 89;
            this.pic_daoru.TabStop = false;
            this.pic_daoru.Click += new System.EventHandler(this.pic_daoru_Click);
            this.pic_daoru.MouseLeave += new System.EventHandler(this.pic_daoru_MouseLeave);
            this.pic_daoru.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_daoru_MouseMove);
            // 
            // pic_quxiao
            // 
            this.pic_quxiao.Location = new System.Drawing.Point(307, 176);
            this.pic_quxiao.Name = "pic_quxiao";
            this.pic_quxiao.Size = new System.Drawing.Size(70, 36);
            this.pic_quxiao.TabIndex = 90;
            this.pic_quxiao.TabStop = false;
            this.pic_quxiao.Click += new System.EventHandler(this.pic_quxiao_Click);
            this.pic_quxiao.MouseLeave += new System.EventHandler(this.pic_daoru_MouseLeave);
            this.pic_quxiao.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_daoru_MouseMove);
            // 
            // ImportSchoolUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(401, 233);
            this.Controls.Add(this.pic_quxiao);
            this.Controls.Add(this.pic_daoru);
            this.Controls.Add(this.btn_liulan);
            this.Controls.Add(this.text_Path);
            this.Controls.Add(this.lab_tishi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_title);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ImportSchoolUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ImportSchoolUser";
            this.Load += new System.EventHandler(this.ImportSchoolUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_daoru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_quxiao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_tishi;
        private System.Windows.Forms.TextBox text_Path;
        private System.Windows.Forms.Button btn_liulan;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.PictureBox pic_daoru;
        private System.Windows.Forms.PictureBox pic_quxiao;
    }
}
