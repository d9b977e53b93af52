namespace Fenrotia
{
    partial class AudioControl1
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
            this.pnl = new System.Windows.Forms.Panel();
            this.btnShan = new System.Windows.Forms.PictureBox();
            this.lab_AudioName = new System.Windows.Forms.Label();
            this.picAudio = new System.Windows.Forms.PictureBox();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudio)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.btnShan);
            this.pnl.Controls.Add(this.lab_AudioName);
            this.pnl.Controls.Add(this.picAudio);
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(150, 125);
            this.pnl.TabIndex = 2;
            // 
            // btnShan
            // 
            this.btnShan.Location = new System.Drawing.Point(120, 2);
            this.btnShan.Name = "btnShan";
            this.btnShan.Size = new System.Drawing.Size(24, 24);
            this.btnShan.TabIndex = 4;
            this.btnShan.TabStop = false;
            this.btnShan.Click += new System.EventHandler(this.btnShan_Click);
            this.btnShan.MouseEnter += new System.EventHandler(this.btnShan_MouseEnter);
            this.btnShan.MouseLeave += new System.EventHandler(this.btnShan_MouseLeave);
            // 
            // lab_AudioName
            // 
            this.lab_AudioName.AutoSize = true;
            this.lab_AudioName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_AudioName.Location = new System.Drawing.Point(18, 74);
            this.lab_AudioName.MaximumSize = new System.Drawing.Size(110, 0);
            this.lab_AudioName.Name = "lab_AudioName";
            this.lab_AudioName.Size = new System.Drawing.Size(80, 16);
            this.lab_AudioName.TabIndex = 1;
            this.lab_AudioName.Text = "音乐1.mp3";
            this.lab_AudioName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picAudio
            // 
            this.picAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picAudio.Location = new System.Drawing.Point(0, 0);
            this.picAudio.Name = "picAudio";
            this.picAudio.Size = new System.Drawing.Size(120, 70);
            this.picAudio.TabIndex = 1;
            this.picAudio.TabStop = false;
            this.picAudio.Click += new System.EventHandler(this.picAudio_Click);
            // 
            // AudioControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Name = "AudioControl1";
            this.Size = new System.Drawing.Size(150, 125);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAudio)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lab_AudioName;
        private System.Windows.Forms.PictureBox picAudio;
        private System.Windows.Forms.PictureBox btnShan;
    }
}
