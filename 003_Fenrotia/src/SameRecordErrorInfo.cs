/*
 * Shows a read-only list of failed students from a JSON reply, with a title and a tip taken from
 * the Title string. Callers set Title and backMessage before showing the form. Load then splits
 * Title, parses the list and binds it to the five fixed columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlneDor.ViewModels;
using Inbar.Core.Json;

namespace Fenrotia
{
    /// <summary>
    /// 批量录入、批量评价的失败学生列表。
    /// Title 为 "标题|提示#类型"（无 "|" 时只有标题），backMessage 为 List&lt;ReturnStuInfoViewModel&gt; 的 JSON。
    /// </summary>
    public class SameRecordErrorInfo : Form
    {
        public string Title = "提示信息";
        public string backMessage = "";

        private Label lab_Title;
        private Label lab_TiShi;
        private DataGridView dgv_Error;
        private Button btn_OK;

        public SameRecordErrorInfo()
        {
            InitializeComponent();
        }

        private void SameRecordErrorInfo_Load(object sender, EventArgs e)
        {
            string[] parts = Title.Split('|');
            lab_Title.Text = parts[0];
            // Only the part between "|" and the first "#" is shown, so "A|B#2" gives the title "A"
            // and the tip "B". The part after "#" is not used here.
            lab_TiShi.Text = parts.Length > 1 ? parts[1].Split('#')[0] : "";
            List<ReturnStuInfoViewModel> list = backMessage.IsNullOrEmpty() ? new List<ReturnStuInfoViewModel>() : JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(backMessage);
            // 批量评价的失败列表不带提示，统计放在第一条的 TotalInfo 中
            if (lab_TiShi.Text.IsNullOrEmpty() && list.Count > 0 && !list[0].TotalInfo.IsNullOrEmpty())
            {
                lab_TiShi.Text = list[0].TotalInfo;
            }
            dgv_Error.DataSource = list;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private DataGridViewTextBoxColumn Column(string name, string header, int width)
        {
            // DataPropertyName equals the column name, so each column fills only from a view-model
            // property with exactly that name.
            return new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = header, Width = width };
        }

        private void InitializeComponent()
        {
            this.lab_Title = new Label();
            this.lab_TiShi = new Label();
            this.dgv_Error = new DataGridView();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.lab_Title.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lab_Title.Location = new Point(20, 12);
            this.lab_Title.Size = new Size(560, 28);
            this.lab_TiShi.Font = new Font("微软雅黑", 10.5F);
            this.lab_TiShi.Location = new Point(20, 44);
            this.lab_TiShi.Size = new Size(560, 24);
            this.dgv_Error.Location = new Point(20, 74);
            this.dgv_Error.Size = new Size(560, 280);
            this.dgv_Error.AutoGenerateColumns = false;
            this.dgv_Error.AllowUserToAddRows = false;
            this.dgv_Error.ReadOnly = true;
            this.dgv_Error.RowHeadersVisible = false;
            this.dgv_Error.BackgroundColor = Color.White;
            this.dgv_Error.Columns.AddRange(new DataGridViewColumn[] { Column("StuName", "姓名", 90), Column("StuNo", "学籍号", 120), Column("Grade", "年级", 70), Column("Class", "班级", 70), Column("errorinfo", "原因", 190) });
            this.btn_OK.Location = new Point(250, 366);
            this.btn_OK.Size = new Size(100, 32);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new Size(600, 412);
            this.Controls.Add(this.lab_Title);
            this.Controls.Add(this.lab_TiShi);
            this.Controls.Add(this.dgv_Error);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SameRecordErrorInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
