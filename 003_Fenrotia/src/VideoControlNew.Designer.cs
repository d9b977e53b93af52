namespace Fenrotia
{
    partial class VideoControlNew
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
            this.lab_VideoName = new System.Windows.Forms.Label();
            this.pic = new System.Windows.Forms.PictureBox();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.btnShan);
            this.pnl.Controls.Add(this.lab_VideoName);
            this.pnl.Controls.Add(this.pic);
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
            // lab_VideoName
            // 
            this.lab_VideoName.AutoSize = true;
            this.lab_VideoName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_VideoName.Location = new System.Drawing.Point(14, 77);
            this.lab_VideoName.MaximumSize = new System.Drawing.Size(110, 0);
            this.lab_VideoName.Name = "lab_VideoName";
            this.lab_VideoName.Size = new System.Drawing.Size(80, 16);
            this.lab_VideoName.TabIndex = 1;
            this.lab_VideoName.Text = "视频1.mp4";
            this.lab_VideoName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pic
            // 
            this.pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(111, 73);
            this.pic.TabIndex = 1;
            this.pic.TabStop = false;
            this.pic.Click += new System.EventHandler(this.pic_Click);
            // 
            // VideoControlNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Name = "VideoControlNew";
            this.Size = new System.Drawing.Size(150, 125);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lab_VideoName;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.PictureBox btnShan;
    }
}
