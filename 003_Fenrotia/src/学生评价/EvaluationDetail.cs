/*
 * Fills a borderless dialog from public fields the caller sets before showing it. The student
 * fields go into two labels, and backmessage is parsed once in Load as a JSON list of JudgeModel
 * and bound to the grid. A blank, unreadable or null result leaves an empty list, which swaps the
 * grid for the "暂无评价信息" label. Hover handlers swap the button images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlneDor;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// 查看评价（同学互评）：显示某个学生在某学年学期的项目被谁评价、评了几星。
    /// 由 ClassmateEvaluation / ClassmateEvaluation_Student 的“查看评价”列经 MessageHelper.ShowEvaDetail
    /// 打开。backmessage 是 Result_ChaXun 的返回（List&lt;AlneDor.JudgeModel&gt; 的 JSON），其余成员是
    /// 表格行上的学生信息（姓名|学籍号|学段|班级|起始学年|结束学年|学期）。本窗体不调用服务。
    /// </summary>
    public partial class EvaluationDetail : Form
    {
        //用于弹窗数值回传（Result_ChaXun 的返回）
        public string backmessage = string.Empty;
        /// <summary>
        /// These strings go into the labels as they are; only strName is shortened, and a null in
        /// the others adds nothing, as C# concatenation treats null as empty.
        /// </summary>
        public string strName = string.Empty;
        public string StudentNum = string.Empty;
        public string Section = string.Empty;
        public string Class = string.Empty;
        public string num_Start = string.Empty;
        public string num_End = string.Empty;
        public string Term = string.Empty;

        /// <summary>
        /// 评价信息列表（由 backmessage 解析）
        /// </summary>
        private List<JudgeModel> judgeList = new List<JudgeModel>();

        public EvaluationDetail()
        {
            InitializeComponent();
        }

        //确定 / 关闭
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // btn_Close 与 pic_chakan 共用此事件，都以 OK 关闭。
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void EvaluationDetail_Load(object sender, EventArgs e)
        {
            InitImage();
            InitStudentInfo();
            InitJudgeList();
        }

        private void InitImage()
        {
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chakan.BackgroundImageLayout = ImageLayout.Stretch;

            this.pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            this.pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        /// <summary>
        /// 学生信息：姓名过长时截断（与 SameEvaluation 相同的 stringformat 规则）
        /// </summary>
        private void InitStudentInfo()
        {
            // When the name's default-encoding byte count exceeds 16, a name of nine Chinese
            // characters is cut after eight (8 × 2 = 16) and shown with "...".
            this.lab_StuName.Text = "学生姓名：" + stringformat(strName ?? "", 16) + "    学籍号：" + StudentNum;
            // 学年按“起始-结束学年 学期”的格式显示，例如“2018-2019学年 上学期”。
            this.lab_StuInfo.Text = Section + "  " + Class + "  " + num_Start + "-" + num_End + "学年 " + Term;
        }

        /// <summary>
        /// 解析评价信息并绑定表格。空返回或空列表显示“暂无评价信息”。
        /// </summary>
        private void InitJudgeList()
        {
            try
            {
                // Whitespace and then NUL characters are trimmed before the check and the parse,
                // so a blank or NUL-padded reply keeps the empty list from the field initializer.
                if (backmessage != null && backmessage.Trim().Trim('\0').Length > 0)
                {
                    judgeList = JsonSerializer.DataContractJsonDeserialize<List<JudgeModel>>(backmessage.Trim().Trim('\0'));
                }
            }
            catch (Exception)
            {
                // A parse failure gives an empty list rather than an error, so the dialog shows
                // the empty message.
                judgeList = new List<JudgeModel>();
            }
            // A null from the deserializer is replaced too, so judgeList is never null at binding.
            if (judgeList == null)
            {
                judgeList = new List<JudgeModel>();
            }

            // Only the designer columns are used; they bind through their DataPropertyName values.
            dgv_Judge.AutoGenerateColumns = false;
            // Without this, the header style set in the designer would give way to the system
            // visual style.
            dgv_Judge.EnableHeadersVisualStyles = false;
            dgv_Judge.DataSource = judgeList;
            // Binding selects the first row; clearing it leaves no row highlighted when the dialog
            // opens.
            dgv_Judge.ClearSelection();

            // 没有评价记录时隐藏表格，显示提示文字。
            if (judgeList.Count == 0)
            {
                dgv_Judge.Visible = false;
                lab_Empty.Visible = true;
            }
            else
            {
                dgv_Judge.Visible = true;
                lab_Empty.Visible = false;
            }
        }

        //截取字符串
        public string stringformat(string str, int n)
        {
            String temp = "";
            // 汉字（U+4E00–U+9FA5）计 2，其他字符计 1，累计达到 n 即截断并加“...”。
            if (Encoding.Default.GetByteCount(str) <= n) return str;
            else
            {
                // The first check uses Encoding.Default's byte count, while the loop counts by its
                // own rule and stops at the character that reaches n; 15 ASCII letters then a
                // Chinese character with n = 16 keep all 16 characters (count 17).
                int tempn = 0;
                char[] s = str.ToCharArray();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] >= 0x4e00 && s[i] <= 0x9fa5)
                    {
                        temp += s[i].ToString();
                        tempn += 2;
                    }
                    else
                    {
                        temp += s[i].ToString();
                        tempn += 1;
                    }
                    if (tempn >= n)
                    {
                        break;
                    }
                }
                return temp + "...";
            }
        }

        protected override CreateParams CreateParams//防止闪烁
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the form
                // and its children bottom-up with double buffering.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void pic_chakan_MouseEnter(object sender, EventArgs e)
        {
            // MouseLeave restores the same 确定-原 image that InitImage set.
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void pic_chakan_MouseLeave(object sender, EventArgs e)
        {
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }
    }
}
