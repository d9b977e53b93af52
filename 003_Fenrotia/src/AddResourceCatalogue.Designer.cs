namespace Fenrotia
{
    partial class AddResourceCatalogue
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
            this.label3 = new System.Windows.Forms.Label();
            this.panel_Kong = new System.Windows.Forms.Panel();
            this.panel_XinZeng = new System.Windows.Forms.Panel();
            this.txt_NewLevel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_newName = new System.Windows.Forms.Label();
            this.lab_selectLevel = new System.Windows.Forms.Label();
            this.txt_newName = new System.Windows.Forms.TextBox();
            this.txt_selectLevel = new System.Windows.Forms.TextBox();
            this.txt_selectName = new System.Windows.Forms.TextBox();
            this.lab_selectName = new System.Windows.Forms.Label();
            this.panel_XiuGai = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_edit_nodeID = new System.Windows.Forms.TextBox();
            this.txt_edit_selectName = new System.Windows.Forms.TextBox();
            this.lab_editSelectName = new System.Windows.Forms.Label();
            this.panel_Delete = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_deleteName = new System.Windows.Forms.Label();
            this.panel_Taler = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.PictureBox();
            this.btn_add = new System.Windows.Forms.PictureBox();
            this.panel_XinZeng.SuspendLayout();
            this.panel_XiuGai.SuspendLayout();
            this.panel_Delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(19, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "label3";
            // 
            // panel_Kong
            // 
            this.panel_Kong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Kong.Location = new System.Drawing.Point(3, 59);
            this.panel_Kong.Name = "panel_Kong";
            this.panel_Kong.Size = new System.Drawing.Size(949, 106);
            this.panel_Kong.TabIndex = 69;
            // 
            // panel_XinZeng
            // 
            this.panel_XinZeng.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_XinZeng.Controls.Add(this.txt_NewLevel);
            this.panel_XinZeng.Controls.Add(this.label2);
            this.panel_XinZeng.Controls.Add(this.lab_newName);
            this.panel_XinZeng.Controls.Add(this.lab_selectLevel);
            this.panel_XinZeng.Controls.Add(this.txt_newName);
            this.panel_XinZeng.Controls.Add(this.txt_selectLevel);
            this.panel_XinZeng.Controls.Add(this.txt_selectName);
            this.panel_XinZeng.Controls.Add(this.lab_selectName);
            this.panel_XinZeng.Location = new System.Drawing.Point(3, 172);
            this.panel_XinZeng.Name = "panel_XinZeng";
            this.panel_XinZeng.Size = new System.Drawing.Size(949, 59);
            this.panel_XinZeng.TabIndex = 70;
            this.panel_XinZeng.Visible = false;
            // 
            // txt_NewLevel
            // 
            this.txt_NewLevel.BackColor = System.Drawing.Color.White;
            this.txt_NewLevel.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_NewLevel.Location = new System.Drawing.Point(373, 69);
            this.txt_NewLevel.Name = "txt_NewLevel";
            this.txt_NewLevel.ReadOnly = true;
            this.txt_NewLevel.Size = new System.Drawing.Size(126, 23);
            this.txt_NewLevel.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.Location = new System.Drawing.Point(279, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "新增节点级别";
            // 
            // lab_newName
            // 
            this.lab_newName.AutoSize = true;
            this.lab_newName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_newName.Location = new System.Drawing.Point(9, 70);
            this.lab_newName.Name = "lab_newName";
            this.lab_newName.Size = new System.Drawing.Size(98, 14);
            this.lab_newName.TabIndex = 5;
            this.lab_newName.Text = "新增节点名称*";
            // 
            // lab_selectLevel
            // 
            this.lab_selectLevel.AutoSize = true;
            this.lab_selectLevel.BackColor = System.Drawing.Color.Transparent;
            this.lab_selectLevel.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_selectLevel.Location = new System.Drawing.Point(279, 42);
            this.lab_selectLevel.Name = "lab_selectLevel";
            this.lab_selectLevel.Size = new System.Drawing.Size(91, 14);
            this.lab_selectLevel.TabIndex = 4;
            this.lab_selectLevel.Text = "当前节点级别";
            // 
            // txt_newName
            // 
            this.txt_newName.Location = new System.Drawing.Point(109, 67);
            this.txt_newName.Name = "txt_newName";
            this.txt_newName.Size = new System.Drawing.Size(126, 21);
            this.txt_newName.TabIndex = 3;
            // 
            // txt_selectLevel
            // 
            this.txt_selectLevel.BackColor = System.Drawing.Color.White;
            this.txt_selectLevel.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_selectLevel.Location = new System.Drawing.Point(373, 38);
            this.txt_selectLevel.Name = "txt_selectLevel";
            this.txt_selectLevel.ReadOnly = true;
            this.txt_selectLevel.Size = new System.Drawing.Size(126, 23);
            this.txt_selectLevel.TabIndex = 2;
            // 
            // txt_selectName
            // 
            this.txt_selectName.BackColor = System.Drawing.Color.White;
            this.txt_selectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_selectName.Location = new System.Drawing.Point(109, 35);
            this.txt_selectName.Name = "txt_selectName";
            this.txt_selectName.ReadOnly = true;
            this.txt_selectName.Size = new System.Drawing.Size(126, 23);
            this.txt_selectName.TabIndex = 1;
            // 
            // lab_selectName
            // 
            this.lab_selectName.AutoSize = true;
            this.lab_selectName.BackColor = System.Drawing.Color.Transparent;
            this.lab_selectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_selectName.Location = new System.Drawing.Point(12, 38);
            this.lab_selectName.Name = "lab_selectName";
            this.lab_selectName.Size = new System.Drawing.Size(91, 14);
            this.lab_selectName.TabIndex = 0;
            this.lab_selectName.Text = "当前节点名称";
            // 
            // panel_XiuGai
            // 
            this.panel_XiuGai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_XiuGai.Controls.Add(this.label5);
            this.panel_XiuGai.Controls.Add(this.txt_edit_nodeID);
            this.panel_XiuGai.Controls.Add(this.txt_edit_selectName);
            this.panel_XiuGai.Controls.Add(this.lab_editSelectName);
            this.panel_XiuGai.Location = new System.Drawing.Point(23, 345);
            this.panel_XiuGai.Name = "panel_XiuGai";
            this.panel_XiuGai.Size = new System.Drawing.Size(735, 102);
            this.panel_XiuGai.TabIndex = 71;
            this.panel_XiuGai.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label5.Location = new System.Drawing.Point(4, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(469, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "说  明：请先选择需要修改的节点，输入修改信息后，单击确定按钮执行。";
            // 
            // txt_edit_nodeID
            // 
            this.txt_edit_nodeID.Location = new System.Drawing.Point(1021, 9);
            this.txt_edit_nodeID.Name = "txt_edit_nodeID";
            this.txt_edit_nodeID.Size = new System.Drawing.Size(45, 21);
            this.txt_edit_nodeID.TabIndex = 7;
            this.txt_edit_nodeID.Visible = false;
            // 
            // txt_edit_selectName
            // 
            this.txt_edit_selectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.txt_edit_selectName.Location = new System.Drawing.Point(107, 38);
            this.txt_edit_selectName.Name = "txt_edit_selectName";
            this.txt_edit_selectName.Size = new System.Drawing.Size(126, 23);
            this.txt_edit_selectName.TabIndex = 2;
            // 
            // lab_editSelectName
            // 
            this.lab_editSelectName.AutoSize = true;
            this.lab_editSelectName.BackColor = System.Drawing.Color.Transparent;
            this.lab_editSelectName.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_editSelectName.Location = new System.Drawing.Point(34, 42);
            this.lab_editSelectName.Name = "lab_editSelectName";
            this.lab_editSelectName.Size = new System.Drawing.Size(63, 14);
            this.lab_editSelectName.TabIndex = 0;
            this.lab_editSelectName.Text = "节点名称";
            // 
            // panel_Delete
            // 
            this.panel_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Delete.Controls.Add(this.label4);
            this.panel_Delete.Controls.Add(this.lab_deleteName);
            this.panel_Delete.Location = new System.Drawing.Point(39, 520);
            this.panel_Delete.Name = "panel_Delete";
            this.panel_Delete.Size = new System.Drawing.Size(666, 24);
            this.panel_Delete.TabIndex = 72;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label4.Location = new System.Drawing.Point(4, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "确定执行删除目录节点操作吗？";
            // 
            // lab_deleteName
            // 
            this.lab_deleteName.AutoSize = true;
            this.lab_deleteName.Location = new System.Drawing.Point(14, 44);
            this.lab_deleteName.Name = "lab_deleteName";
            this.lab_deleteName.Size = new System.Drawing.Size(0, 12);
            this.lab_deleteName.TabIndex = 2;
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Taler.Location = new System.Drawing.Point(25, 2);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new System.Drawing.Size(36, 10);
            this.panel_Taler.TabIndex = 81;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(385, 264);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(70, 36);
            this.btn_cancel.TabIndex = 80;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(292, 264);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 36);
            this.btn_add.TabIndex = 79;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // AddResourceCatalogue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(953, 572);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.panel_Delete);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.panel_XinZeng);
            this.Controls.Add(this.panel_XiuGai);
            this.Controls.Add(this.panel_Kong);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddResourceCatalogue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AddProject";
            this.Load += new System.EventHandler(this.AddProject_Load);
            this.Shown += new System.EventHandler(this.AddResourceName_Shown);
            this.panel_XinZeng.ResumeLayout(false);
            this.panel_XinZeng.PerformLayout();
            this.panel_XiuGai.ResumeLayout(false);
            this.panel_XiuGai.PerformLayout();
            this.panel_Delete.ResumeLayout(false);
            this.panel_Delete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_add)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Kong;
        private System.Windows.Forms.Panel panel_XinZeng;
        private System.Windows.Forms.TextBox txt_NewLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_newName;
        private System.Windows.Forms.Label lab_selectLevel;
        private System.Windows.Forms.TextBox txt_newName;
        private System.Windows.Forms.TextBox txt_selectLevel;
        private System.Windows.Forms.TextBox txt_selectName;
        private System.Windows.Forms.Label lab_selectName;
        private System.Windows.Forms.Panel panel_XiuGai;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_edit_nodeID;
        private System.Windows.Forms.TextBox txt_edit_selectName;
        private System.Windows.Forms.Label lab_editSelectName;
        private System.Windows.Forms.Panel panel_Delete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_deleteName;
        private System.Windows.Forms.PictureBox btn_cancel;
        private System.Windows.Forms.PictureBox btn_add;
        private System.Windows.Forms.Panel panel_Taler;
    }
}
