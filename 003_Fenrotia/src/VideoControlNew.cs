/*
 * Shows a video attachment as a tile with a picture, a name label and a delete picture, and plays
 * the video in a player when the picture is clicked. The host sets nProjectID, functionName,
 * userlogin and Term, plus FileServerPath or videoPath (through ShowImgByFile or getVideoName),
 * before the user clicks. pic_Click picks the source in this order: FileServerPath, then a cached
 * videoPath, then a path resolved through getFuJianPath of the class matching functionName, which
 * is then cached in videoPath. The player is placed by point1 and size1 for two function names and
 * by the two events for all others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fenrotia.个人记录;
using Fenrotia.学生评价;

namespace Fenrotia
{
    /// <summary>
    /// 视频封装的UserControl
    /// </summary>
    public partial class VideoControlNew : UserControl
    {
        /// <summary>
        /// Passed as the second argument to getFuJianPath when videoPath has to be resolved, and
        /// not read anywhere else here.
        /// </summary>
        public string nProjectID;//任务ID
        /// <summary>
        /// Decides in pic_Click which class resolves the path and how the player is placed; a value
        /// matching none of the listed names falls to AddRecordNew and the events.
        /// </summary>
        public string functionName = string.Empty;//记录视频是在哪个功能中播放
        public delegate Point GetLocationDelegate1(); //声明一个获取控件坐标的委托
        /// <summary>
        /// Invoked in pic_Click for every functionName except "按学生查询与导出" and "教师评价详情", with no null
        /// check, so a handler must be attached before the picture is clicked in those cases.
        /// </summary>
        public event GetLocationDelegate1 GetLocationEvent1; //定义一个事件，用于传递获取控件坐标的方法
        public delegate Size GetSizeDelegate1(); //声明一个获取控件宽高的委托
        /// <summary>
        /// Invoked in the same branches as GetLocationEvent1, with the same precondition; its
        /// result is the size handed to the player.
        /// </summary>
        public event GetSizeDelegate1 GetSizeEvent1; //定义一个事件，用于传递获取控件宽高的方法
        public string userlogin = String.Empty;//操作人
        public string Term = String.Empty;//学期
        /// <summary>
        /// Empty means not yet resolved: the first click fills it through getFuJianPath, and later
        /// clicks reuse it without looking it up again.
        /// </summary>
        public string videoPath = String.Empty;//路径，包含视频名称
        /// <summary>
        /// When set, it wins over videoPath and is played as given, with no lookup and no caching.
        /// </summary>
        public string FileServerPath = string.Empty;//文件服务器路径

        /// <summary>
        /// These fields place the player only when functionName is "按学生查询与导出" or "教师评价详情". The host
        /// must set them, because the defaults are an empty size and the origin.
        /// </summary>
        public Size size1 = new Size(); //声明属性
        public Point point1 = new Point();//声明属性

        /// <summary>
        /// 构造
        /// </summary>
        public VideoControlNew()
        {
            InitializeComponent();
            // The icon is a background image under pic.Image, so it stays visible until
            // ShowImgByFile sets a picture in front of it.
            this.pic.BackgroundImage = ImageHelper.GetImage("s视频", "png");
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }

        /// <summary>
        /// 显示视频
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        public void ShowImgByFile(string path, string fileName)
        {
            // Image.FromFile keeps the file open while the image lives. The same path also becomes
            // videoPath, so a later click plays this path unless FileServerPath is set.
            this.pic.Image = Image.FromFile(path);
            this.videoPath = path;
            this.lab_VideoName.Text = fileName;
        }

        /// <summary>
        /// 获取视频名
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        public void getVideoName(string path, string name)
        {
            // Passing an empty path leaves the lookup to the first click, which searches by the
            // name shown in the label.
            this.videoPath = path;
            this.lab_VideoName.Text = name;
        }

        /// <summary>
        /// 视频播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Click(object sender, EventArgs e)
        {
            // FileServerPath has priority. For example, with it set and functionName "教师评价详情", the
            // player opens at point1 with size1, and videoPath is ignored.
            if (!FileServerPath.IsNullOrEmpty())
            {
                if (functionName == "学生自评")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "同学互评")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "按学生查询与导出")
                {
                    MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师评价")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师评价详情")
                {
                    MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "家长评价")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师录入")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "家长录入")
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else
                {
                    MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
            }
            else
            {
                // An empty videoPath means unresolved. Each branch makes a new instance of the
                // class for functionName and asks it for the path of the file named by the label,
                // passing nProjectID, userlogin, Term and an empty last argument.
                if (this.videoPath == "")
                {
                    if (functionName == "学生自评")
                    {
                        StudentEvaluationNew s = new StudentEvaluationNew();
                        // The result is cached before playing, so the next click takes the else
                        // branch and skips this lookup.
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "同学互评")
                    {
                        ClassmateEvaluation s = new ClassmateEvaluation();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "按学生查询与导出")
                    {
                        StudentChaXunAndOutput_XiangQing s = new StudentChaXunAndOutput_XiangQing();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "教师评价")
                    {
                        TeacherEvaluation_PingJia s = new TeacherEvaluation_PingJia();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "教师评价详情")
                    {
                        TeacherEvaluation_XiangQing s = new TeacherEvaluation_XiangQing();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "家长评价")
                    {
                        ParentEvaluation s = new ParentEvaluation();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "教师录入")
                    {
                        AddRecordTea s = new AddRecordTea();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else if (functionName == "家长录入")
                    {
                        ParentAddRecord s = new ParentAddRecord();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else
                    {
                        // Any unmatched functionName, including the empty default, resolves
                        // through AddRecordNew.
                        AddRecordNew s = new AddRecordNew();
                        this.videoPath = s.getFuJianPath(this.lab_VideoName.Text, this.nProjectID, this.userlogin, this.Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                }
                else
                {
                    // This is the cached path; placement follows the same rule as above.
                    if (functionName == "按学生查询与导出" || functionName == "教师评价详情")
                    {
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                    else
                    {
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", this.videoPath);
                    }
                }
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_Click(object sender, EventArgs e)
        {
            // Disposing the control also removes it from its parent's controls; this handler does
            // nothing else.
            Dispose();
        }

        /// <summary>
        /// 悬浮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_MouseEnter(object sender, EventArgs e)
        {
            // Sets the hover look, and MouseLeave restores the normal image.
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-悬停点击", "png");
        }

        /// <summary>
        /// 悬浮离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShan_MouseLeave(object sender, EventArgs e)
        {
            this.btnShan.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }
    }
}
