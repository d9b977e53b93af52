namespace Fenrotia.基础信息管理
{
    partial class StudentInfo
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
            this.panel_Line = new System.Windows.Forms.Panel();
            this.label_Name = new System.Windows.Forms.Label();
            this.lab_Name = new System.Windows.Forms.Label();
            this.label_StuNo = new System.Windows.Forms.Label();
            this.lab_StuNo = new System.Windows.Forms.Label();
            this.label_UserLogin = new System.Windows.Forms.Label();
            this.lab_UserLogin = new System.Windows.Forms.Label();
            this.label_School = new System.Windows.Forms.Label();
            this.lab_School = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.lab_Phase = new System.Windows.Forms.Label();
            this.label_Class = new System.Windows.Forms.Label();
            this.lab_Class = new System.Windows.Forms.Label();
            this.lab_TiShi = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(24, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "学生信息确认";
            // 
            // panel_Line
            // 
            this.panel_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.panel_Line.Location = new System.Drawing.Point(28, 16);
            this.panel_Line.Name = "panel_Line";
            this.panel_Line.Size = new System.Drawing.Size(35, 4);
            this.panel_Line.TabIndex = 1;
            // 
            // label_Name
            // 
            this.label_Name.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_Name.Location = new System.Drawing.Point(40, 76);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(80, 20);
            this.label_Name.TabIndex = 2;
            this.label_Name.Text = "姓    名：";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Name
            // 
            this.lab_Name.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Name.Location = new System.Drawing.Point(126, 76);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(300, 20);
            this.lab_Name.TabIndex = 3;
            this.lab_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StuNo
            // 
            this.label_StuNo.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_StuNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_StuNo.Location = new System.Drawing.Point(40, 106);
            this.label_StuNo.Name = "label_StuNo";
            this.label_StuNo.Size = new System.Drawing.Size(80, 20);
            this.label_StuNo.TabIndex = 4;
            this.label_StuNo.Text = "学 籍 号：";
            this.label_StuNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_StuNo
            // 
            this.lab_StuNo.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_StuNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_StuNo.Location = new System.Drawing.Point(126, 106);
            this.lab_StuNo.Name = "lab_StuNo";
            this.lab_StuNo.Size = new System.Drawing.Size(300, 20);
            this.lab_StuNo.TabIndex = 5;
            this.lab_StuNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UserLogin
            // 
            this.label_UserLogin.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_UserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_UserLogin.Location = new System.Drawing.Point(40, 136);
            this.label_UserLogin.Name = "label_UserLogin";
            this.label_UserLogin.Size = new System.Drawing.Size(80, 20);
            this.label_UserLogin.TabIndex = 6;
            this.label_UserLogin.Text = "账    号：";
            this.label_UserLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_UserLogin
            // 
            this.lab_UserLogin.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_UserLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_UserLogin.Location = new System.Drawing.Point(126, 136);
            this.lab_UserLogin.Name = "lab_UserLogin";
            this.lab_UserLogin.Size = new System.Drawing.Size(300, 20);
            this.lab_UserLogin.TabIndex = 7;
            this.lab_UserLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_School
            // 
            this.label_School.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_School.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_School.Location = new System.Drawing.Point(40, 166);
            this.label_School.Name = "label_School";
            this.label_School.Size = new System.Drawing.Size(80, 20);
            this.label_School.TabIndex = 8;
            this.label_School.Text = "学    校：";
            this.label_School.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_School
            // 
            this.lab_School.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_School.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_School.Location = new System.Drawing.Point(126, 166);
            this.lab_School.Name = "lab_School";
            this.lab_School.Size = new System.Drawing.Size(300, 20);
            this.lab_School.TabIndex = 9;
            this.lab_School.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Phase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_Phase.Location = new System.Drawing.Point(40, 196);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(80, 20);
            this.label_Phase.TabIndex = 10;
            this.label_Phase.Text = "学    段：";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Phase
            // 
            this.lab_Phase.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Phase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Phase.Location = new System.Drawing.Point(126, 196);
            this.lab_Phase.Name = "lab_Phase";
            this.lab_Phase.Size = new System.Drawing.Size(300, 20);
            this.lab_Phase.TabIndex = 11;
            this.lab_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Class
            // 
            this.label_Class.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Class.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_Class.Location = new System.Drawing.Point(40, 226);
            this.label_Class.Name = "label_Class";
            this.label_Class.Size = new System.Drawing.Size(80, 20);
            this.label_Class.TabIndex = 12;
            this.label_Class.Text = "班    级：";
            this.label_Class.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Class
            // 
            this.lab_Class.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Class.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_Class.Location = new System.Drawing.Point(126, 226);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new System.Drawing.Size(300, 20);
            this.lab_Class.TabIndex = 13;
            this.lab_Class.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TiShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_TiShi.Location = new System.Drawing.Point(40, 262);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new System.Drawing.Size(400, 32);
            this.lab_TiShi.TabIndex = 14;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.FlatAppearance.BorderSize = 0;
            this.btn_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OK.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Location = new System.Drawing.Point(180, 306);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(120, 36);
            this.btn_OK.TabIndex = 15;
            this.btn_OK.Text = "确定，进入系统";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // StudentInfo
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 362);
            this.ControlBox = false;
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_TiShi);
            this.Controls.Add(this.lab_Class);
            this.Controls.Add(this.label_Class);
            this.Controls.Add(this.lab_Phase);
            this.Controls.Add(this.label_Phase);
            this.Controls.Add(this.lab_School);
            this.Controls.Add(this.label_School);
            this.Controls.Add(this.lab_UserLogin);
            this.Controls.Add(this.label_UserLogin);
            this.Controls.Add(this.lab_StuNo);
            this.Controls.Add(this.label_StuNo);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.panel_Line);
            this.Controls.Add(this.label3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StudentInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "学生信息";
            this.Load += new System.EventHandler(this.StudentInfo_Load);
            this.Shown += new System.EventHandler(this.StudentInfo_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Line;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.Label label_StuNo;
        private System.Windows.Forms.Label lab_StuNo;
        private System.Windows.Forms.Label label_UserLogin;
        private System.Windows.Forms.Label lab_UserLogin;
        private System.Windows.Forms.Label label_School;
        private System.Windows.Forms.Label lab_School;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label lab_Phase;
        private System.Windows.Forms.Label label_Class;
        private System.Windows.Forms.Label lab_Class;
        private System.Windows.Forms.Label lab_TiShi;
        private System.Windows.Forms.Button btn_OK;
    }
}
