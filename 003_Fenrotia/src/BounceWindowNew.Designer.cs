namespace Fenrotia
{
    partial class BounceWindowNew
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
            this.panel_Top = new System.Windows.Forms.Panel();
            this.lab_Close = new System.Windows.Forms.Label();
            this.lab_Title = new System.Windows.Forms.Label();
            this.pic_TiShi = new System.Windows.Forms.PictureBox();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.lab_Content = new System.Windows.Forms.Label();
            this.chk_BuZaiTiShi = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiShi)).BeginInit();
            this.panel_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(136)))), ((int)(((byte)(241)))));
            this.panel_Top.Controls.Add(this.lab_Close);
            this.panel_Top.Controls.Add(this.lab_Title);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(420, 36);
            this.panel_Top.TabIndex = 0;
            // 
            // lab_Close
            // 
            this.lab_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_Close.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Close.ForeColor = System.Drawing.Color.White;
            this.lab_Close.Location = new System.Drawing.Point(386, 6);
            this.lab_Close.Name = "lab_Close";
            this.lab_Close.Size = new System.Drawing.Size(26, 24);
            this.lab_Close.TabIndex = 1;
            this.lab_Close.Text = "×";
            this.lab_Close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Close.Click += new System.EventHandler(this.lab_Close_Click);
            this.lab_Close.MouseEnter += new System.EventHandler(this.lab_Close_MouseEnter);
            this.lab_Close.MouseLeave += new System.EventHandler(this.lab_Close_MouseLeave);
            // 
            // lab_Title
            // 
            this.lab_Title.Font = new System.Drawing.Font("黑体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Title.ForeColor = System.Drawing.Color.White;
            this.lab_Title.Location = new System.Drawing.Point(12, 4);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(368, 28);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "提示信息";
            this.lab_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_TiShi
            // 
            this.pic_TiShi.Location = new System.Drawing.Point(26, 62);
            this.pic_TiShi.Name = "pic_TiShi";
            this.pic_TiShi.Size = new System.Drawing.Size(36, 36);
            this.pic_TiShi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_TiShi.TabIndex = 1;
            this.pic_TiShi.TabStop = false;
            // 
            // panel_Content
            // 
            this.panel_Content.AutoScroll = true;
            this.panel_Content.Controls.Add(this.lab_Content);
            this.panel_Content.Location = new System.Drawing.Point(76, 52);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(326, 112);
            this.panel_Content.TabIndex = 2;
            // 
            // lab_Content
            // 
            this.lab_Content.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Content.Location = new System.Drawing.Point(0, 10);
            this.lab_Content.Name = "lab_Content";
            this.lab_Content.Size = new System.Drawing.Size(300, 20);
            this.lab_Content.TabIndex = 0;
            // 
            // chk_BuZaiTiShi
            // 
            this.chk_BuZaiTiShi.AutoSize = true;
            this.chk_BuZaiTiShi.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_BuZaiTiShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.chk_BuZaiTiShi.Location = new System.Drawing.Point(20, 182);
            this.chk_BuZaiTiShi.Name = "chk_BuZaiTiShi";
            this.chk_BuZaiTiShi.Size = new System.Drawing.Size(108, 16);
            this.chk_BuZaiTiShi.TabIndex = 5;
            this.chk_BuZaiTiShi.Text = "不再提示此通知";
            this.chk_BuZaiTiShi.UseVisualStyleBackColor = true;
            this.chk_BuZaiTiShi.Visible = false;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(136)))), ((int)(((byte)(241)))));
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatAppearance.BorderSize = 0;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Location = new System.Drawing.Point(220, 176);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(84, 32);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackColor = System.Drawing.Color.White;
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btn_Cancel.Location = new System.Drawing.Point(318, 176);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(84, 32);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // BounceWindowNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 224);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.chk_BuZaiTiShi);
            this.Controls.Add(this.panel_Content);
            this.Controls.Add(this.pic_TiShi);
            this.Controls.Add(this.panel_Top);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BounceWindowNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示信息";
            this.Load += new System.EventHandler(this.BounceWindowNew_Load);
            this.Shown += new System.EventHandler(this.BounceWindowNew_Shown);
            this.panel_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiShi)).EndInit();
            this.panel_Content.ResumeLayout(false);
            this.panel_Content.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Panel panel_Top;
        protected System.Windows.Forms.Label lab_Close;
        protected System.Windows.Forms.Label lab_Title;
        protected System.Windows.Forms.PictureBox pic_TiShi;
        protected System.Windows.Forms.Panel panel_Content;
        protected System.Windows.Forms.Label lab_Content;
        protected System.Windows.Forms.CheckBox chk_BuZaiTiShi;
        protected System.Windows.Forms.Button btn_OK;
        protected System.Windows.Forms.Button btn_Cancel;
    }
}
