namespace Fenrotia
{
    partial class LabelMultiTxtNew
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
            this.pnl_LabTxtMulti = new System.Windows.Forms.Panel();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.lab_IFNull = new System.Windows.Forms.Label();
            this.txt = new System.Windows.Forms.RichTextBox();
            this.lab = new System.Windows.Forms.RichTextBox();
            this.labTotal = new System.Windows.Forms.Label();
            this.labNow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_LabTxtMulti.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_LabTxtMulti
            // 
            this.pnl_LabTxtMulti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_LabTxtMulti.AutoSize = true;
            this.pnl_LabTxtMulti.BackColor = System.Drawing.Color.White;
            this.pnl_LabTxtMulti.Controls.Add(this.label1);
            this.pnl_LabTxtMulti.Controls.Add(this.lab_TiShi);
            this.pnl_LabTxtMulti.Controls.Add(this.lab_IFNull);
            this.pnl_LabTxtMulti.Controls.Add(this.txt);
            this.pnl_LabTxtMulti.Controls.Add(this.lab);
            this.pnl_LabTxtMulti.Controls.Add(this.labTotal);
            this.pnl_LabTxtMulti.Controls.Add(this.labNow);
            this.pnl_LabTxtMulti.Location = new System.Drawing.Point(0, 0);
            this.pnl_LabTxtMulti.MaximumSize = new System.Drawing.Size(868, 100);
            this.pnl_LabTxtMulti.Name = "pnl_LabTxtMulti";
            this.pnl_LabTxtMulti.Size = new System.Drawing.Size(868, 100);
            this.pnl_LabTxtMulti.TabIndex = 6;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.Location = new System.Drawing.Point(60, 68);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(59, 12);
            this.lab_TiShi.TabIndex = 7;
            this.lab_TiShi.Text = "lab_TiShi";
            this.lab_TiShi.Visible = false;
            // 
            // lab_IFNull
            // 
            this.lab_IFNull.AutoSize = true;
            this.lab_IFNull.Location = new System.Drawing.Point(14, 50);
            this.lab_IFNull.Name = "lab_IFNull";
            this.lab_IFNull.Size = new System.Drawing.Size(65, 12);
            this.lab_IFNull.TabIndex = 6;
            this.lab_IFNull.Text = "lab_IFNull";
            this.lab_IFNull.Visible = false;
            // 
            // txt
            // 
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Font = new System.Drawing.Font("黑体", 12F);
            this.txt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.txt.Location = new System.Drawing.Point(142, 0);
            this.txt.Name = "txt";
            this.txt.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txt.Size = new System.Drawing.Size(726, 80);
            this.txt.TabIndex = 5;
            this.txt.Text = "";
            this.txt.BindingContextChanged += new System.EventHandler(this.txt_BindingContextChanged);
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.Enter += new System.EventHandler(this.txt_Enter);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // lab
            // 
            this.lab.BackColor = System.Drawing.Color.FromArgb(237, 242, 252);
            this.lab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lab.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab.Location = new System.Drawing.Point(0, 0);
            this.lab.Name = "lab";
            this.lab.ReadOnly = true;
            this.lab.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.lab.Size = new System.Drawing.Size(140, 100);
            this.lab.TabIndex = 1;
            this.lab.Tag = "1";
            this.lab.Text = "标签";
            // 
            // labTotal
            // 
            this.labTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTotal.AutoSize = true;
            this.labTotal.BackColor = System.Drawing.Color.White;
            this.labTotal.Font = new System.Drawing.Font("黑体", 10F);
            this.labTotal.ForeColor = System.Drawing.Color.Black;
            this.labTotal.Location = new System.Drawing.Point(812, 82);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(35, 14);
            this.labTotal.TabIndex = 3;
            this.labTotal.Tag = "4";
            this.labTotal.Text = "/200";
            // 
            // labNow
            // 
            this.labNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labNow.BackColor = System.Drawing.Color.White;
            this.labNow.Font = new System.Drawing.Font("黑体", 10F);
            this.labNow.ForeColor = System.Drawing.Color.FromArgb(24, 90, 219);
            this.labNow.Location = new System.Drawing.Point(786, 82);
            this.labNow.Name = "labNow";
            this.labNow.Size = new System.Drawing.Size(30, 14);
            this.labNow.TabIndex = 4;
            this.labNow.Tag = "3";
            this.labNow.Text = "0";
            this.labNow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(115, 159, 243);
            this.label1.Location = new System.Drawing.Point(140, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 100);
            this.label1.TabIndex = 8;
            // 
            // LabelMultiTxtNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnl_LabTxtMulti);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "LabelMultiTxtNew";
            this.Size = new System.Drawing.Size(868, 100);
            this.Load += new System.EventHandler(this.LabelMultiTxt_Load);
            this.pnl_LabTxtMulti.ResumeLayout(false);
            this.pnl_LabTxtMulti.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnl_LabTxtMulti;
        public System.Windows.Forms.RichTextBox txt;
        private System.Windows.Forms.RichTextBox lab;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Label labNow;
        private System.Windows.Forms.Label lab_IFNull;
        private System.Windows.Forms.Label lab_TiShi;
        private System.Windows.Forms.Label label1;
    }
}
