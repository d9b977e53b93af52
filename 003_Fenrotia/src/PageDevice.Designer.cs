namespace Fenrotia
{
    partial class PageDevice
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.lab_AllCount = new System.Windows.Forms.Label();
            this.cbb_xianshi = new System.Windows.Forms.ComboBox();
            this.lab_EveryCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_go = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_now = new System.Windows.Forms.TextBox();
            this.txt_total = new System.Windows.Forms.TextBox();
            this.btn_first = new System.Windows.Forms.Button();
            this.panel_pagedevice = new System.Windows.Forms.Panel();
            this.btn_go = new System.Windows.Forms.Label();
            this.btn_up = new System.Windows.Forms.Label();
            this.btn_down = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_pagedevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lab_AllCount);
            this.panel2.Controls.Add(this.cbb_xianshi);
            this.panel2.Controls.Add(this.lab_EveryCount);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(12, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(190, 27);
            this.panel2.TabIndex = 22;
            // 
            // lab_AllCount
            // 
            this.lab_AllCount.AutoSize = true;
            this.lab_AllCount.BackColor = System.Drawing.Color.Transparent;
            this.lab_AllCount.ForeColor = System.Drawing.Color.Black;
            this.lab_AllCount.Location = new System.Drawing.Point(115, 6);
            this.lab_AllCount.Name = "lab_AllCount";
            this.lab_AllCount.Size = new System.Drawing.Size(42, 14);
            this.lab_AllCount.TabIndex = 26;
            this.lab_AllCount.Text = "共0条";
            // 
            // cbb_xianshi
            // 
            this.cbb_xianshi.ForeColor = System.Drawing.Color.Black;
            this.cbb_xianshi.FormattingEnabled = true;
            this.cbb_xianshi.Location = new System.Drawing.Point(31, 2);
            this.cbb_xianshi.Name = "cbb_xianshi";
            this.cbb_xianshi.Size = new System.Drawing.Size(51, 22);
            this.cbb_xianshi.TabIndex = 25;
            // 
            // lab_EveryCount
            // 
            this.lab_EveryCount.AutoSize = true;
            this.lab_EveryCount.BackColor = System.Drawing.Color.Transparent;
            this.lab_EveryCount.ForeColor = System.Drawing.Color.Black;
            this.lab_EveryCount.Location = new System.Drawing.Point(87, 6);
            this.lab_EveryCount.Name = "lab_EveryCount";
            this.lab_EveryCount.Size = new System.Drawing.Size(28, 14);
            this.lab_EveryCount.TabIndex = 24;
            this.lab_EveryCount.Text = "条,";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(0, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "每页";
            // 
            // txt_go
            // 
            this.txt_go.BackColor = System.Drawing.Color.White;
            this.txt_go.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_go.Location = new System.Drawing.Point(283, 2);
            this.txt_go.Name = "txt_go";
            this.txt_go.Size = new System.Drawing.Size(32, 23);
            this.txt_go.TabIndex = 15;
            this.txt_go.Text = "1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_now);
            this.panel1.Controls.Add(this.txt_total);
            this.panel1.Location = new System.Drawing.Point(136, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 22);
            this.panel1.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(35, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "/";
            // 
            // txt_now
            // 
            this.txt_now.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_now.BackColor = System.Drawing.Color.White;
            this.txt_now.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_now.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.txt_now.Location = new System.Drawing.Point(9, 5);
            this.txt_now.Name = "txt_now";
            this.txt_now.ReadOnly = true;
            this.txt_now.Size = new System.Drawing.Size(20, 16);
            this.txt_now.TabIndex = 18;
            this.txt_now.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_total
            // 
            this.txt_total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_total.BackColor = System.Drawing.Color.White;
            this.txt_total.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_total.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.txt_total.Location = new System.Drawing.Point(49, 5);
            this.txt_total.Name = "txt_total";
            this.txt_total.ReadOnly = true;
            this.txt_total.Size = new System.Drawing.Size(20, 16);
            this.txt_total.TabIndex = 19;
            this.txt_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_first
            // 
            this.btn_first.FlatAppearance.BorderSize = 0;
            this.btn_first.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_first.ForeColor = System.Drawing.Color.White;
            this.btn_first.Location = new System.Drawing.Point(-2, 1);
            this.btn_first.Name = "btn_first";
            this.btn_first.Size = new System.Drawing.Size(49, 25);
            this.btn_first.TabIndex = 10;
            this.btn_first.Text = " 首页";
            this.btn_first.UseVisualStyleBackColor = true;
            this.btn_first.Visible = false;
            // 
            // panel_pagedevice
            // 
            this.panel_pagedevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panel_pagedevice.Controls.Add(this.btn_go);
            this.panel_pagedevice.Controls.Add(this.btn_up);
            this.panel_pagedevice.Controls.Add(this.btn_down);
            this.panel_pagedevice.Controls.Add(this.button1);
            this.panel_pagedevice.Controls.Add(this.btn_first);
            this.panel_pagedevice.Controls.Add(this.panel1);
            this.panel_pagedevice.Controls.Add(this.txt_go);
            this.panel_pagedevice.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_pagedevice.Location = new System.Drawing.Point(310, 0);
            this.panel_pagedevice.Name = "panel_pagedevice";
            this.panel_pagedevice.Size = new System.Drawing.Size(387, 25);
            this.panel_pagedevice.TabIndex = 24;
            // 
            // btn_go
            // 
            this.btn_go.AutoSize = true;
            this.btn_go.Font = new System.Drawing.Font("黑体", 10.5F);
            this.btn_go.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_go.Location = new System.Drawing.Point(319, 6);
            this.btn_go.Name = "btn_go";
            this.btn_go.Size = new System.Drawing.Size(63, 14);
            this.btn_go.TabIndex = 27;
            this.btn_go.Text = "点击跳转";
            this.btn_go.MouseEnter += new System.EventHandler(this.btn_go_MouseEnter);
            this.btn_go.MouseLeave += new System.EventHandler(this.btn_go_MouseLeave);
            // 
            // btn_up
            // 
            this.btn_up.AutoSize = true;
            this.btn_up.Font = new System.Drawing.Font("黑体", 10.5F);
            this.btn_up.ForeColor = System.Drawing.Color.Black;
            this.btn_up.Location = new System.Drawing.Point(81, 6);
            this.btn_up.Name = "btn_up";
            this.btn_up.Size = new System.Drawing.Size(49, 14);
            this.btn_up.TabIndex = 26;
            this.btn_up.Text = "上一页";
            this.btn_up.MouseEnter += new System.EventHandler(this.btn_up_MouseEnter);
            this.btn_up.MouseLeave += new System.EventHandler(this.btn_up_MouseLeave);
            // 
            // btn_down
            // 
            this.btn_down.AutoSize = true;
            this.btn_down.Font = new System.Drawing.Font("黑体", 10.5F);
            this.btn_down.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.btn_down.Location = new System.Drawing.Point(211, 6);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(49, 14);
            this.btn_down.TabIndex = 25;
            this.btn_down.Text = "下一页";
            this.btn_down.MouseEnter += new System.EventHandler(this.btn_down_MouseEnter);
            this.btn_down.MouseLeave += new System.EventHandler(this.btn_down_MouseLeave);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(25, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(22, 22);
            this.button1.TabIndex = 21;
            this.button1.Text = "页";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // PageDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(703, 25);
            this.Controls.Add(this.panel_pagedevice);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PageDevice";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_pagedevice.ResumeLayout(false);
            this.panel_pagedevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbb_xianshi;
        private System.Windows.Forms.Label lab_EveryCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_go;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_now;
        private System.Windows.Forms.TextBox txt_total;
        private System.Windows.Forms.Button btn_first;
        private System.Windows.Forms.Panel panel_pagedevice;
        private System.Windows.Forms.Label lab_AllCount;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label btn_down;
        private System.Windows.Forms.Label btn_up;
        private System.Windows.Forms.Label btn_go;
    }
}
