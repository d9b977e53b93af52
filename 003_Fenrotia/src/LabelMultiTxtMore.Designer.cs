namespace Fenrotia
{
    partial class LabelMultiTxtMore
    {
        private System.Windows.Forms.RichTextBox lab;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Label labNow;
        private System.Windows.Forms.Panel pnl_LabTxtMultiMore;
        public System.Windows.Forms.RichTextBox txt;
        private System.Windows.Forms.Label lab_IFNull;
        private System.Windows.Forms.Label lab_TiShi;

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

        private void InitializeComponent()
        {
            this.lab = new System.Windows.Forms.RichTextBox();
            this.labTotal = new System.Windows.Forms.Label();
            this.labNow = new System.Windows.Forms.Label();
            this.pnl_LabTxtMultiMore = new System.Windows.Forms.Panel();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.lab_IFNull = new System.Windows.Forms.Label();
            this.txt = new System.Windows.Forms.RichTextBox();
            this.pnl_LabTxtMultiMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab
            // 
            this.lab.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            this.lab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lab.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab.Location = new System.Drawing.Point(0, 0);
            this.lab.Name = "lab";
            this.lab.ReadOnly = true;
            this.lab.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.lab.Size = new System.Drawing.Size(140, 224);
            this.lab.TabIndex = 3;
            this.lab.Text = "标签";
            // 
            // labTotal
            // 
            this.labTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labTotal.AutoSize = true;
            this.labTotal.BackColor = System.Drawing.Color.White;
            this.labTotal.Font = new System.Drawing.Font("黑体", 10F);
            this.labTotal.ForeColor = System.Drawing.Color.Black;
            this.labTotal.Location = new System.Drawing.Point(811, 206);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(35, 14);
            this.labTotal.TabIndex = 5;
            this.labTotal.Text = "/200";
            // 
            // labNow
            // 
            this.labNow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labNow.BackColor = System.Drawing.Color.White;
            this.labNow.Font = new System.Drawing.Font("黑体", 10F);
            this.labNow.ForeColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.labNow.Location = new System.Drawing.Point(785, 206);
            this.labNow.Name = "labNow";
            this.labNow.Size = new System.Drawing.Size(30, 14);
            this.labNow.TabIndex = 6;
            this.labNow.Text = "0";
            this.labNow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnl_LabTxtMultiMore
            // 
            this.pnl_LabTxtMultiMore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnl_LabTxtMultiMore.AutoSize = true;
            this.pnl_LabTxtMultiMore.BackColor = System.Drawing.Color.White;
            this.pnl_LabTxtMultiMore.Controls.Add(this.lab_TiShi);
            this.pnl_LabTxtMultiMore.Controls.Add(this.lab_IFNull);
            this.pnl_LabTxtMultiMore.Controls.Add(this.txt);
            this.pnl_LabTxtMultiMore.Controls.Add(this.lab);
            this.pnl_LabTxtMultiMore.Controls.Add(this.labTotal);
            this.pnl_LabTxtMultiMore.Controls.Add(this.labNow);
            this.pnl_LabTxtMultiMore.Location = new System.Drawing.Point(0, 0);
            this.pnl_LabTxtMultiMore.MaximumSize = new System.Drawing.Size(868, 224);
            this.pnl_LabTxtMultiMore.Name = "pnl_LabTxtMultiMore";
            this.pnl_LabTxtMultiMore.Size = new System.Drawing.Size(868, 224);
            this.pnl_LabTxtMultiMore.TabIndex = 7;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.Location = new System.Drawing.Point(54, 94);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(59, 12);
            this.lab_TiShi.TabIndex = 9;
            this.lab_TiShi.Text = "lab_TiShi";
            this.lab_TiShi.Visible = false;
            // 
            // lab_IFNull
            // 
            this.lab_IFNull.AutoSize = true;
            this.lab_IFNull.Location = new System.Drawing.Point(54, 59);
            this.lab_IFNull.Name = "lab_IFNull";
            this.lab_IFNull.Size = new System.Drawing.Size(65, 12);
            this.lab_IFNull.TabIndex = 8;
            this.lab_IFNull.Text = "lab_IFNull";
            this.lab_IFNull.Visible = false;
            // 
            // txt
            // 
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Font = new System.Drawing.Font("黑体", 12F);
            this.txt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.txt.Location = new System.Drawing.Point(140, 0);
            this.txt.Name = "txt";
            this.txt.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txt.Size = new System.Drawing.Size(728, 200);
            this.txt.TabIndex = 7;
            this.txt.Text = "";
            this.txt.BindingContextChanged += new System.EventHandler(this.txt_BindingContextChanged);
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.Enter += new System.EventHandler(this.txt_Enter);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // LabelMultiTxtMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_LabTxtMultiMore);
            this.Name = "LabelMultiTxtMore";
            this.Size = new System.Drawing.Size(868, 224);
            this.Load += new System.EventHandler(this.LabelMultiTxtMore_Load);
            this.pnl_LabTxtMultiMore.ResumeLayout(false);
            this.pnl_LabTxtMultiMore.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
