namespace Fenrotia.基础信息管理
{
    partial class DownloadForToturial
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
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_XinZeng = new System.Windows.Forms.Panel();
            this.lab_FileName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Select_XiaZai = new System.Windows.Forms.Button();
            this.txt_Path_XiaZai = new System.Windows.Forms.TextBox();
            this.lab_SoftNum_XinZeng = new System.Windows.Forms.Label();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog_XiaZai = new System.Windows.Forms.FolderBrowserDialog();
            this.panel_XinZeng.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "下载使用教程";
            // 
            // panel_Download
            // 
            this.panel_Download.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.panel_Download.Location = new System.Drawing.Point(18, 20);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 76;
            // 
            // panel_XinZeng
            // 
            this.panel_XinZeng.Controls.Add(this.lab_FileName);
            this.panel_XinZeng.Controls.Add(this.label1);
            this.panel_XinZeng.Controls.Add(this.btn_Select_XiaZai);
            this.panel_XinZeng.Controls.Add(this.txt_Path_XiaZai);
            this.panel_XinZeng.Controls.Add(this.lab_SoftNum_XinZeng);
            this.panel_XinZeng.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_XinZeng.Location = new System.Drawing.Point(3, 70);
            this.panel_XinZeng.Name = "panel_XinZeng";
            this.panel_XinZeng.Size = new System.Drawing.Size(494, 102);
            this.panel_XinZeng.TabIndex = 67;
            // 
            // lab_FileName
            // 
            this.lab_FileName.AutoSize = true;
            this.lab_FileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lab_FileName.Location = new System.Drawing.Point(19, 66);
            this.lab_FileName.Name = "lab_FileName";
            this.lab_FileName.Size = new System.Drawing.Size(56, 14);
            this.lab_FileName.TabIndex = 27;
            this.lab_FileName.Text = "文件名：";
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
            this.btn_Select_XiaZai.Size = new System.Drawing.Size(80, 25);
            this.btn_Select_XiaZai.TabIndex = 25;
            this.btn_Select_XiaZai.Text = "浏览...";
            this.btn_Select_XiaZai.UseVisualStyleBackColor = true;
            this.btn_Select_XiaZai.Click += new System.EventHandler(this.btn_Select_XiaZai_Click);
            // 
            // txt_Path_XiaZai
            // 
            this.txt_Path_XiaZai.Location = new System.Drawing.Point(19, 27);
            this.txt_Path_XiaZai.Name = "txt_Path_XiaZai";
            this.txt_Path_XiaZai.Size = new System.Drawing.Size(353, 23);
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
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.btn_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_add.FlatAppearance.BorderSize = 0;
            this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add.ForeColor = System.Drawing.Color.White;
            this.btn_add.Location = new System.Drawing.Point(292, 185);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 77;
            this.btn_add.Text = "下载";
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_cancel.Location = new System.Drawing.Point(385, 185);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 78;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // DownloadForToturial
            // 
            this.AcceptButton = this.btn_add;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(500, 244);
            this.Controls.Add(this.panel_XinZeng);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.panel_Download);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownloadForToturial";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "下载使用教程";
            this.Load += new System.EventHandler(this.DownloadForToturial_Load);
            this.panel_XinZeng.ResumeLayout(false);
            this.panel_XinZeng.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel_XinZeng;
        private System.Windows.Forms.Label lab_FileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Select_XiaZai;
        private System.Windows.Forms.TextBox txt_Path_XiaZai;
        private System.Windows.Forms.Label lab_SoftNum_XinZeng;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_XiaZai;
    }
}
