namespace Fenrotia
{
    partial class WordControl1New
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.btnShan = new System.Windows.Forms.PictureBox();
            this.lab_WordName = new System.Windows.Forms.Label();
            this.picWord = new System.Windows.Forms.PictureBox();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWord)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.btnShan);
            this.pnl.Controls.Add(this.lab_WordName);
            this.pnl.Controls.Add(this.picWord);
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(150, 125);
            this.pnl.TabIndex = 1;
            // 
            // btnShan
            // 
            this.btnShan.Location = new System.Drawing.Point(111, 57);
            this.btnShan.Name = "btnShan";
            this.btnShan.Size = new System.Drawing.Size(33, 16);
            this.btnShan.TabIndex = 4;
            this.btnShan.TabStop = false;
            this.btnShan.Click += new System.EventHandler(this.btnShan_Click);
            this.btnShan.MouseEnter += new System.EventHandler(this.btnShan_MouseEnter);
            this.btnShan.MouseLeave += new System.EventHandler(this.btnShan_MouseLeave);
            // 
            // lab_WordName
            // 
            this.lab_WordName.AutoSize = true;
            this.lab_WordName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_WordName.Location = new System.Drawing.Point(14, 77);
            this.lab_WordName.MaximumSize = new System.Drawing.Size(110, 0);
            this.lab_WordName.Name = "lab_WordName";
            this.lab_WordName.Size = new System.Drawing.Size(80, 16);
            this.lab_WordName.TabIndex = 1;
            this.lab_WordName.Text = "文档1.doc";
            this.lab_WordName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picWord
            // 
            this.picWord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picWord.Location = new System.Drawing.Point(0, 0);
            this.picWord.Name = "picWord";
            this.picWord.Size = new System.Drawing.Size(111, 73);
            this.picWord.TabIndex = 1;
            this.picWord.TabStop = false;
            this.picWord.Click += new System.EventHandler(this.picWord_Click);
            // 
            // WordControl1New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Name = "WordControl1New";
            this.Size = new System.Drawing.Size(150, 125);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWord)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lab_WordName;
        private System.Windows.Forms.PictureBox picWord;
        private System.Windows.Forms.PictureBox btnShan;
    }
}
