namespace Fenrotia
{
    partial class addFile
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.pnl_Base = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lab_Limit = new System.Windows.Forms.Label();
            this.labPic = new System.Windows.Forms.Label();
            this.labPicNum = new System.Windows.Forms.Label();
            this.labAudio = new System.Windows.Forms.Label();
            this.labAudioNum = new System.Windows.Forms.Label();
            this.labVideo = new System.Windows.Forms.Label();
            this.labVideoNum = new System.Windows.Forms.Label();
            this.labDoc = new System.Windows.Forms.Label();
            this.labDocNum = new System.Windows.Forms.Label();
            this.lab = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnl_Content.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.pnl_Content);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lab);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 133);
            this.panel1.TabIndex = 0;
            // 
            // pnl_Content
            // 
            this.pnl_Content.AutoScroll = true;
            this.pnl_Content.AutoScrollMinSize = new System.Drawing.Size(668, 120);
            this.pnl_Content.BackColor = System.Drawing.Color.White;
            this.pnl_Content.Controls.Add(this.pnl_Base);
            this.pnl_Content.Location = new System.Drawing.Point(140, 0);
            this.pnl_Content.Name = "pnl_Content";
            this.pnl_Content.Size = new System.Drawing.Size(728, 130);
            this.pnl_Content.TabIndex = 3;
            // 
            // pnl_Base
            // 
            this.pnl_Base.AutoSize = true;
            this.pnl_Base.Location = new System.Drawing.Point(0, 0);
            this.pnl_Base.Name = "pnl_Base";
            this.pnl_Base.Size = new System.Drawing.Size(120, 130);
            this.pnl_Base.TabIndex = 0;
            this.pnl_Base.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnl_Base_ControlAdded);
            this.pnl_Base.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnl_Base_ControlRemoved);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            this.panel2.Controls.Add(this.btn_Add);
            this.panel2.Controls.Add(this.lab_Limit);
            this.panel2.Controls.Add(this.labPic);
            this.panel2.Controls.Add(this.labPicNum);
            this.panel2.Controls.Add(this.labAudio);
            this.panel2.Controls.Add(this.labAudioNum);
            this.panel2.Controls.Add(this.labVideo);
            this.panel2.Controls.Add(this.labVideoNum);
            this.panel2.Controls.Add(this.labDoc);
            this.panel2.Controls.Add(this.labDocNum);
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(140, 100);
            this.panel2.TabIndex = 2;
            // 
            // btn_Add
            // 
            this.btn_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.btn_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Add.FlatAppearance.BorderSize = 0;
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.ForeColor = System.Drawing.Color.White;
            this.btn_Add.Location = new System.Drawing.Point(20, 2);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(100, 28);
            this.btn_Add.TabIndex = 0;
            this.btn_Add.Text = "添加附件";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lab_Limit
            // 
            this.lab_Limit.Font = new System.Drawing.Font("黑体", 9F);
            this.lab_Limit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab_Limit.Location = new System.Drawing.Point(0, 34);
            this.lab_Limit.Name = "lab_Limit";
            this.lab_Limit.Size = new System.Drawing.Size(140, 16);
            this.lab_Limit.TabIndex = 1;
            this.lab_Limit.Text = "最多0个附件";
            this.lab_Limit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labPic
            // 
            this.labPic.AutoSize = true;
            this.labPic.Font = new System.Drawing.Font("黑体", 9F);
            this.labPic.Location = new System.Drawing.Point(8, 56);
            this.labPic.Name = "labPic";
            this.labPic.Size = new System.Drawing.Size(29, 12);
            this.labPic.TabIndex = 2;
            this.labPic.Text = "图片";
            // 
            // labPicNum
            // 
            this.labPicNum.AutoSize = true;
            this.labPicNum.Font = new System.Drawing.Font("黑体", 9F);
            this.labPicNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.labPicNum.Location = new System.Drawing.Point(40, 56);
            this.labPicNum.Name = "labPicNum";
            this.labPicNum.Size = new System.Drawing.Size(11, 12);
            this.labPicNum.TabIndex = 3;
            this.labPicNum.Text = "0";
            // 
            // labAudio
            // 
            this.labAudio.AutoSize = true;
            this.labAudio.Font = new System.Drawing.Font("黑体", 9F);
            this.labAudio.Location = new System.Drawing.Point(72, 56);
            this.labAudio.Name = "labAudio";
            this.labAudio.Size = new System.Drawing.Size(29, 12);
            this.labAudio.TabIndex = 4;
            this.labAudio.Text = "音频";
            // 
            // labAudioNum
            // 
            this.labAudioNum.AutoSize = true;
            this.labAudioNum.Font = new System.Drawing.Font("黑体", 9F);
            this.labAudioNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.labAudioNum.Location = new System.Drawing.Point(104, 56);
            this.labAudioNum.Name = "labAudioNum";
            this.labAudioNum.Size = new System.Drawing.Size(11, 12);
            this.labAudioNum.TabIndex = 5;
            this.labAudioNum.Text = "0";
            // 
            // labVideo
            // 
            this.labVideo.AutoSize = true;
            this.labVideo.Font = new System.Drawing.Font("黑体", 9F);
            this.labVideo.Location = new System.Drawing.Point(8, 78);
            this.labVideo.Name = "labVideo";
            this.labVideo.Size = new System.Drawing.Size(29, 12);
            this.labVideo.TabIndex = 6;
            this.labVideo.Text = "视频";
            // 
            // labVideoNum
            // 
            this.labVideoNum.AutoSize = true;
            this.labVideoNum.Font = new System.Drawing.Font("黑体", 9F);
            this.labVideoNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.labVideoNum.Location = new System.Drawing.Point(40, 78);
            this.labVideoNum.Name = "labVideoNum";
            this.labVideoNum.Size = new System.Drawing.Size(11, 12);
            this.labVideoNum.TabIndex = 7;
            this.labVideoNum.Text = "0";
            // 
            // labDoc
            // 
            this.labDoc.AutoSize = true;
            this.labDoc.Font = new System.Drawing.Font("黑体", 9F);
            this.labDoc.Location = new System.Drawing.Point(72, 78);
            this.labDoc.Name = "labDoc";
            this.labDoc.Size = new System.Drawing.Size(29, 12);
            this.labDoc.TabIndex = 8;
            this.labDoc.Text = "文档";
            // 
            // labDocNum
            // 
            this.labDocNum.AutoSize = true;
            this.labDocNum.Font = new System.Drawing.Font("黑体", 9F);
            this.labDocNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.labDocNum.Location = new System.Drawing.Point(104, 78);
            this.labDocNum.Name = "labDocNum";
            this.labDocNum.Size = new System.Drawing.Size(11, 12);
            this.labDocNum.TabIndex = 9;
            this.labDocNum.Text = "0";
            // 
            // lab
            // 
            this.lab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            this.lab.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab.Location = new System.Drawing.Point(0, 0);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(140, 30);
            this.lab.TabIndex = 1;
            this.lab.Text = "上传附件：";
            this.lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "多媒体文件|*.jpg;*.mp3;*.mp4;*.doc;*.docx";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "选择附件";
            // 
            // addFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "addFile";
            this.Size = new System.Drawing.Size(868, 130);
            this.panel1.ResumeLayout(false);
            this.pnl_Content.ResumeLayout(false);
            this.pnl_Content.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Panel pnl_Base;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lab_Limit;
        private System.Windows.Forms.Label labPic;
        private System.Windows.Forms.Label labPicNum;
        private System.Windows.Forms.Label labAudio;
        private System.Windows.Forms.Label labAudioNum;
        private System.Windows.Forms.Label labVideo;
        private System.Windows.Forms.Label labVideoNum;
        private System.Windows.Forms.Label labDoc;
        private System.Windows.Forms.Label labDocNum;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
