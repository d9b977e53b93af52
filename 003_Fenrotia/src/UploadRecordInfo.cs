/*
 * Lists the outcome of a batch import, one line per item, after backMessage is parsed as JSON when
 * the form loads. Title is copied to the heading. An empty or whitespace-only reply shows a single
 * placeholder line.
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
    /// 项目信息批量导入的结果。backMessage 为 List&lt;RecordViewModel_DaoRu&gt; 的 JSON，
    /// 每条 DaoRuInfo 以 SUCCESS:、WARRING: 或 FAILD: 开头。
    /// </summary>
    public class UploadRecordInfo : Form
    {
        public string Title = "提示信息";
        public string backMessage = "";

        private Label lab_Title;
        private ListBox lst_Info;
        private Button btn_OK;

        public UploadRecordInfo()
        {
            InitializeComponent();
        }

        private void UploadRecordInfo_Load(object sender, EventArgs e)
        {
            lab_Title.Text = Title;
            List<RecordViewModel_DaoRu> list = backMessage.Trim().IsNullOrEmpty() ? new List<RecordViewModel_DaoRu>() : JsonSerializer.DataContractJsonDeserialize<List<RecordViewModel_DaoRu>>(backMessage.Trim());
            // The two arrays are paired by index, so they must keep the same order and length.
            string[] states = { "SUCCESS:", "WARRING:", "FAILD:" };
            string[] names = { "成功：", "警告：", "失败：" };
            foreach (RecordViewModel_DaoRu item in list)
            {
                string info = item.DaoRuInfo ?? "";
                // The first matching prefix is replaced by the label at the same index, so
                // "FAILD:abc" becomes "失败：abc". A null text becomes an empty line, and text
                // without a prefix is listed unchanged.
                int i = Array.FindIndex(states, s => info.StartsWith(s));
                lst_Info.Items.Add(i < 0 ? info : names[i] + info.Substring(states[i].Length));
            }
            if (lst_Info.Items.Count == 0)
            {
                lst_Info.Items.Add("暂无导入信息");
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lab_Title = new Label();
            this.lst_Info = new ListBox();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.lab_Title.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.lab_Title.Location = new Point(20, 12);
            this.lab_Title.Size = new Size(500, 28);
            this.lst_Info.Font = new Font("微软雅黑", 10.5F);
            this.lst_Info.Location = new Point(20, 48);
            this.lst_Info.Size = new Size(500, 260);
            this.btn_OK.Location = new Point(220, 320);
            this.btn_OK.Size = new Size(100, 32);
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new Size(540, 366);
            this.Controls.Add(this.lab_Title);
            this.Controls.Add(this.lst_Info);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.UploadRecordInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
