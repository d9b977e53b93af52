namespace Fenrotia
{
    partial class ShowFile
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.pnl_Base = new System.Windows.Forms.Panel();
            this.lab = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.pnl_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.pnl_Content);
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
            // lab
            // 
            this.lab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            this.lab.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.lab.Location = new System.Drawing.Point(0, 0);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(140, 130);
            this.lab.TabIndex = 1;
            this.lab.Text = "上传附件：";
            // 
            // ShowFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "ShowFile";
            this.Size = new System.Drawing.Size(868, 130);
            this.panel1.ResumeLayout(false);
            this.pnl_Content.ResumeLayout(false);
            this.pnl_Content.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Panel pnl_Base;

       
    }
}
