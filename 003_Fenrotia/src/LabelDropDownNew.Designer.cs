namespace Fenrotia
{
    partial class LabelDropDownNew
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
            this.lab = new System.Windows.Forms.RichTextBox();
            this.pnlLabTxt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb = new System.Windows.Forms.ComboBox();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.lab_IFNull = new System.Windows.Forms.Label();
            this.txt = new System.Windows.Forms.RichTextBox();
            this.pnlLabTxt.SuspendLayout();
            this.SuspendLayout();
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
            this.lab.Size = new System.Drawing.Size(140, 40);
            this.lab.TabIndex = 0;
            this.lab.Text = "标签";
            // 
            // pnlLabTxt
            // 
            this.pnlLabTxt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlLabTxt.AutoSize = true;
            this.pnlLabTxt.BackColor = System.Drawing.Color.White;
            this.pnlLabTxt.Controls.Add(this.label1);
            this.pnlLabTxt.Controls.Add(this.cmb);
            this.pnlLabTxt.Controls.Add(this.lab_TiShi);
            this.pnlLabTxt.Controls.Add(this.lab_IFNull);
            this.pnlLabTxt.Controls.Add(this.txt);
            this.pnlLabTxt.Controls.Add(this.lab);
            this.pnlLabTxt.Location = new System.Drawing.Point(0, 0);
            this.pnlLabTxt.MaximumSize = new System.Drawing.Size(868, 40);
            this.pnlLabTxt.Name = "pnlLabTxt";
            this.pnlLabTxt.Size = new System.Drawing.Size(868, 40);
            this.pnlLabTxt.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.BackColor = System.Drawing.Color.FromArgb(115, 159, 243);
            this.label1.Location = new System.Drawing.Point(140, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 40);
            this.label1.TabIndex = 10;
            // 
            // cmb
            // 
            this.cmb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb.DropDownWidth = 412;
            this.cmb.Font = new System.Drawing.Font("黑体", 12F);
            this.cmb.FormattingEnabled = true;
            this.cmb.ItemHeight = 24;
            this.cmb.Location = new System.Drawing.Point(148, 8);
            this.cmb.Name = "cmb";
            this.cmb.Size = new System.Drawing.Size(410, 24);
            this.cmb.TabIndex = 9;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.Location = new System.Drawing.Point(53, 4);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(59, 12);
            this.lab_TiShi.TabIndex = 8;
            this.lab_TiShi.Text = "lab_TiShi";
            this.lab_TiShi.Visible = false;
            // 
            // lab_IFNull
            // 
            this.lab_IFNull.AutoSize = true;
            this.lab_IFNull.Location = new System.Drawing.Point(53, 17);
            this.lab_IFNull.Name = "lab_IFNull";
            this.lab_IFNull.Size = new System.Drawing.Size(65, 12);
            this.lab_IFNull.TabIndex = 7;
            this.lab_IFNull.Text = "lab_IFNull";
            this.lab_IFNull.Visible = false;
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Font = new System.Drawing.Font("黑体", 12F);
            this.txt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.txt.Location = new System.Drawing.Point(564, 3);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(301, 40);
            this.txt.TabIndex = 1;
            this.txt.Text = "";
            this.txt.Enter += new System.EventHandler(this.txt_Enter);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // LabelDropDownNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLabTxt);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "LabelDropDownNew";
            this.Size = new System.Drawing.Size(868, 40);
            this.pnlLabTxt.ResumeLayout(false);
            this.pnlLabTxt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox lab;
        private System.Windows.Forms.Panel pnlLabTxt;
        private System.Windows.Forms.Label lab_IFNull;
        private System.Windows.Forms.Label lab_TiShi;
        public System.Windows.Forms.RichTextBox txt;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmb;
    }
}
