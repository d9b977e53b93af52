namespace Fenrotia.学生评价
{
    partial class DownloadEvaluationTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.panel_XinZeng = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Select_XiaZai = new System.Windows.Forms.Button();
            this.txt_Path_XiaZai = new System.Windows.Forms.TextBox();
            this.lab_SoftNum_XinZeng = new System.Windows.Forms.Label();
            this.panel_Kong = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.folderBrowserDialog_XiaZai = new System.Windows.Forms.FolderBrowserDialog();
            this.panel_XinZeng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "下载";
            // 
            // panel_XinZeng
            // 
            this.panel_XinZeng.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_XinZeng.Controls.Add(this.label1);
            this.panel_XinZeng.Controls.Add(this.btn_Select_XiaZai);
            this.panel_XinZeng.Controls.Add(this.txt_Path_XiaZai);
            this.panel_XinZeng.Controls.Add(this.lab_SoftNum_XinZeng);
            this.panel_XinZeng.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_XinZeng.Location = new System.Drawing.Point(120, 20);
            this.panel_XinZeng.Name = "panel_XinZeng";
            this.panel_XinZeng.Size = new System.Drawing.Size(89, 48);
            this.panel_XinZeng.TabIndex = 67;
            this.panel_XinZeng.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(19, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 26;
            this.label1.Text = "*";
            // 
            // btn_Select_XiaZai
            // 
            this.btn_Select_XiaZai.Location = new System.Drawing.Point(388, 27);
            this.btn_Select_XiaZai.Name = "btn_Select_XiaZai";
            this.btn_Select_XiaZai.Size = new System.Drawing.Size(80, 23);
            this.btn_Select_XiaZai.TabIndex = 25;
            this.btn_Select_XiaZai.Text = "浏览...";
            this.btn_Select_XiaZai.UseVisualStyleBackColor = true;
            this.btn_Select_XiaZai.Click += new System.EventHandler(this.btn_Select_XiaZai_Click);
            // 
            // txt_Path_XiaZai
            // 
            this.txt_Path_XiaZai.Location = new System.Drawing.Point(19, 27);
            this.txt_Path_XiaZai.Name = "txt_Path_XiaZai";
            this.txt_Path_XiaZai.Size = new System.Drawing.Size(333, 23);
            this.txt_Path_XiaZai.TabIndex = 17;
            // 
            // lab_SoftNum_XinZeng
            // 
            this.lab_SoftNum_XinZeng.AutoSize = true;
            this.lab_SoftNum_XinZeng.BackColor = System.Drawing.Color.Transparent;
            this.lab_SoftNum_XinZeng.ForeColor = System.Drawing.Color.Black;
            this.lab_SoftNum_XinZeng.Location = new System.Drawing.Point(32, 7);
            this.lab_SoftNum_XinZeng.Name = "lab_SoftNum_XinZeng";
            this.lab_SoftNum_XinZeng.Size = new System.Drawing.Size(77, 14);
            this.lab_SoftNum_XinZeng.TabIndex = 6;
            this.lab_SoftNum_XinZeng.Text = "请选择路径";
            // 
            // panel_Kong
            // 
            this.panel_Kong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Kong.Location = new System.Drawing.Point(3, 81);
            this.panel_Kong.Name = "panel_Kong";
            this.panel_Kong.Size = new System.Drawing.Size(494, 91);
            this.panel_Kong.TabIndex = 69;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(385, 185);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new System.EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 185);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new System.EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new System.EventHandler(this.btn_add_MouseLeave);
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(18, 20);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 76;
            // 
            // DownloadEvaluationTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 244);
            this.Controls.Add(this.panel_XinZeng);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.panel_Download);
            this.Controls.Add(this.panel_Kong);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownloadEvaluationTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AddProject";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadEvaluationTemplate_FormClosed);
            this.Load += new System.EventHandler(this.AddReource_Load);
            this.Shown += new System.EventHandler(this.AddResourceName_Shown);
            this.panel_XinZeng.ResumeLayout(false);
            this.panel_XinZeng.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_XinZeng;
        private System.Windows.Forms.TextBox txt_Path_XiaZai;
        private System.Windows.Forms.Label lab_SoftNum_XinZeng;
        private System.Windows.Forms.Panel panel_Kong;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.Button btn_Select_XiaZai;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_XiaZai;
        private System.Windows.Forms.Label label1;
    }
}
