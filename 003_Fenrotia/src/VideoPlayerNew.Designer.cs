namespace Fenrotia
{
    partial class VideoPlayerNew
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
            this.pnl_Player = new System.Windows.Forms.Panel();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Play = new System.Windows.Forms.Button();
            this.lab_State = new System.Windows.Forms.Label();
            this.lab_FileName = new System.Windows.Forms.Label();
            this.pic_Show = new System.Windows.Forms.PictureBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lab_Title = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.pnl_Player.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Show)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnl_Player);
            this.panel1.Controls.Add(this.pic_Show);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.lab_Title);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 560);
            this.panel1.TabIndex = 0;
            // 
            // pnl_Player
            // 
            this.pnl_Player.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(252)))));
            this.pnl_Player.Controls.Add(this.btn_Stop);
            this.pnl_Player.Controls.Add(this.btn_Play);
            this.pnl_Player.Controls.Add(this.lab_State);
            this.pnl_Player.Controls.Add(this.lab_FileName);
            this.pnl_Player.Location = new System.Drawing.Point(20, 60);
            this.pnl_Player.Name = "pnl_Player";
            this.pnl_Player.Size = new System.Drawing.Size(758, 478);
            this.pnl_Player.TabIndex = 4;
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = System.Drawing.Color.White;
            this.btn_Stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Stop.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_Stop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.btn_Stop.Location = new System.Drawing.Point(394, 290);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(110, 36);
            this.btn_Stop.TabIndex = 3;
            this.btn_Stop.Text = "停止播放";
            this.btn_Stop.UseVisualStyleBackColor = false;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Play
            // 
            this.btn_Play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.btn_Play.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Play.FlatAppearance.BorderSize = 0;
            this.btn_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Play.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_Play.ForeColor = System.Drawing.Color.White;
            this.btn_Play.Location = new System.Drawing.Point(254, 290);
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Size = new System.Drawing.Size(110, 36);
            this.btn_Play.TabIndex = 2;
            this.btn_Play.Text = "重新播放";
            this.btn_Play.UseVisualStyleBackColor = false;
            this.btn_Play.Click += new System.EventHandler(this.btn_Play_Click);
            // 
            // lab_State
            // 
            this.lab_State.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_State.Location = new System.Drawing.Point(0, 220);
            this.lab_State.Name = "lab_State";
            this.lab_State.Size = new System.Drawing.Size(758, 40);
            this.lab_State.TabIndex = 1;
            this.lab_State.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_FileName
            // 
            this.lab_FileName.Font = new System.Drawing.Font("黑体", 14F);
            this.lab_FileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_FileName.Location = new System.Drawing.Point(0, 160);
            this.lab_FileName.Name = "lab_FileName";
            this.lab_FileName.Size = new System.Drawing.Size(758, 50);
            this.lab_FileName.TabIndex = 0;
            this.lab_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_Show
            // 
            this.pic_Show.BackColor = System.Drawing.Color.White;
            this.pic_Show.Location = new System.Drawing.Point(20, 60);
            this.pic_Show.Name = "pic_Show";
            this.pic_Show.Size = new System.Drawing.Size(758, 478);
            this.pic_Show.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Show.TabIndex = 3;
            this.pic_Show.TabStop = false;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("黑体", 12F);
            this.btn_Close.Location = new System.Drawing.Point(764, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(24, 24);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("黑体", 12F);
            this.lab_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Title.Location = new System.Drawing.Point(28, 31);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(72, 16);
            this.lab_Title.TabIndex = 1;
            this.lab_Title.Text = "视频播放";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(31, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // VideoPlayerNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "VideoPlayerNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "附件播放";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VideoPlayerNew_FormClosed);
            this.Load += new System.EventHandler(this.VideoPlayerNew_Load);
            this.Shown += new System.EventHandler(this.VideoPlayerNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoPlayerNew_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_Player.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Show)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.PictureBox pic_Show;
        private System.Windows.Forms.Panel pnl_Player;
        private System.Windows.Forms.Label lab_FileName;
        private System.Windows.Forms.Label lab_State;
        private System.Windows.Forms.Button btn_Play;
        private System.Windows.Forms.Button btn_Stop;
    }
}
