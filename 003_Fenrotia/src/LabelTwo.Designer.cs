namespace Fenrotia
{
    partial class LabelTwo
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
            this.pnl_LabTwo = new System.Windows.Forms.Panel();
            this.lab2 = new System.Windows.Forms.Label();
            this.lab1 = new System.Windows.Forms.Label();
            this.pnl_LabTwo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_LabTwo
            // 
            this.pnl_LabTwo.AutoSize = true;
            this.pnl_LabTwo.BackColor = System.Drawing.Color.White;
            this.pnl_LabTwo.Controls.Add(this.lab2);
            this.pnl_LabTwo.Controls.Add(this.lab1);
            this.pnl_LabTwo.Location = new System.Drawing.Point(0, 0);
            this.pnl_LabTwo.Name = "pnl_LabTwo";
            this.pnl_LabTwo.Size = new System.Drawing.Size(868, 40);
            this.pnl_LabTwo.TabIndex = 0;
            // 
            // lab2
            // 
            this.lab2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            this.lab2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab2.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab2.Location = new System.Drawing.Point(141, 0);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(727, 40);
            this.lab2.TabIndex = 1;
            this.lab2.Text = "录入内容";
            this.lab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab1
            // 
            this.lab1.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            this.lab1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab1.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            this.lab1.Location = new System.Drawing.Point(0, 0);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(140, 40);
            this.lab1.TabIndex = 0;
            this.lab1.Text = "内容标题";
            this.lab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_LabTwo);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "LabelTwo";
            this.Size = new System.Drawing.Size(868, 40);
            this.pnl_LabTwo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnl_LabTwo;
        private System.Windows.Forms.Label lab1;
        private System.Windows.Forms.Label lab2;
    }
}
