/*
 * Shows a document attachment as an icon, a name label and a delete picture, and opens the file
 * when the icon is clicked. The path comes from getWordName or, if that left it empty, from
 * getFuJianPath of the class matching functionName on the first click, and is kept in wordPath.
 * OpenResolvedPath is the one place that checks and starts the path. A path naming no existing
 * file is cleared silently, and only a failing start shows a message.
 */
using System;
using System.Windows.Forms;

using Fenrotia.个人记录;
using Fenrotia.学生评价;

namespace Fenrotia
{
    /// <summary>
    /// word封装的UserControl
    /// </summary>
    public partial class WordControl1New : UserControl
    {
        /// <summary>
        /// Second argument to getFuJianPath, read only when wordPath is empty.
        /// </summary>
        public string nProjectID;//任务ID
        /// <summary>
        /// Empty means unresolved. OpenResolvedPath empties it again when the file is missing, so
        /// the next click repeats the lookup.
        /// </summary>
        public string wordPath = String.Empty;//路径，路径中带有word的名字
        public string userlogin = String.Empty;//操作人
        public string Term = String.Empty;//学期
        /// <summary>
        /// Selects the resolving class; any value not listed in picWord_Click, the empty default
        /// included, uses AddRecordNew.
        /// </summary>
        public string functionName = string.Empty;

        /// <summary>
        /// 构造
        /// </summary>
        public WordControl1New()
        {
            InitializeComponent();
            this.picWord.BackgroundImage = ImageHelper.GetImage("s文档", "png");
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }

        /// <summary>
        /// 获取word名
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        public void getWordName(string path, string name)
        {
            // An empty path defers the lookup to the first click, which searches by the name given
            // here.
            this.lab_WordName.Text = name;
            this.wordPath = path;
        }

        /// <summary>
        /// 打开word
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picWord_Click(object sender, EventArgs e)
        {
            // Each lookup branch creates the class for functionName and passes the label text,
            // nProjectID, userlogin, Term and an empty last argument. getFuJianPath runs outside
            // any try, so an exception from it is not caught in this method.
            if (wordPath == "")
            {
                if (functionName == "学生自评")
                {
                    StudentEvaluationNew s = new StudentEvaluationNew();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    // Process.Start hands the path to the shell, which opens it with the program
                    // associated with its extension. A missing association is shown as a message.
                    OpenResolvedPath();
                }
                else if (functionName == "同学互评")
                {
                    ClassmateEvaluation_Student s = new ClassmateEvaluation_Student();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "按学生查询与导出")
                {
                    StudentChaXunAndOutput_XiangQing s = new StudentChaXunAndOutput_XiangQing();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "教师评价")
                {
                    TeacherEvaluation_PingJia s = new TeacherEvaluation_PingJia();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "教师评价详情")
                {
                    TeacherEvaluation_XiangQing s = new TeacherEvaluation_XiangQing();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "家长评价")
                {
                    ParentEvaluation s = new ParentEvaluation();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "教师录入")
                {
                    AddRecordTea s = new AddRecordTea();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else if (functionName == "家长录入")
                {
                    ParentAddRecord s = new ParentAddRecord();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
                else
                {
                    AddRecordNew s = new AddRecordNew();
                    wordPath = s.getFuJianPath(this.lab_WordName.Text, this.nProjectID, this.userlogin, this.Term, "");
                    OpenResolvedPath();
                }
            }
            else
            {
                OpenResolvedPath();
            }
        }

        /// <summary>
        /// Reads wordPath as the caller left it. Example: a resolved path to a file that has been
        /// removed fails File.Exists, so wordPath becomes empty, nothing opens and no message
        /// appears; the next click runs getFuJianPath again.
        /// </summary>
        private void OpenResolvedPath()
        {
            if (string.IsNullOrEmpty(wordPath) || !System.IO.File.Exists(wordPath))
            {
                wordPath = String.Empty;
                return;
            }
            // Only the start is guarded. If it fails, wordPath keeps its value, so the next click
            // tries the same path again.
            try
            {
                System.Diagnostics.Process.Start(wordPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_Click(object sender, EventArgs e)
        {
            // Disposing removes the tile from its parent; this handler does nothing else.
            Dispose();
        }

        /// <summary>
        /// 悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_MouseEnter(object sender, EventArgs e)
        {
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-悬停点击", "png");
        }

        /// <summary>
        /// 离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_MouseLeave(object sender, EventArgs e)
        {
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }
    }
}
