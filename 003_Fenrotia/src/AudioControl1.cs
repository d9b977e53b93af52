/*
 * Shows one audio attachment as a tile with an icon, a name label and a delete image, and opens a
 * player for it when the icon is clicked. The host sets nProjectID, userlogin, Term and
 * functionName, passes path and name through getAudioName, and either subscribes GetSizeEvent1 and
 * GetLocationEvent1 or fills size1 and point1. On click, a FileServerPath with text is played
 * directly. Otherwise the stored audioPath is played; if it is still empty, it is first looked up
 * through a form class chosen by functionName and kept for later clicks. The delete image disposes
 * the tile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia
{
    public partial class AudioControl1 : UserControl
    {
        /// <summary>
        /// nProjectID, userlogin and Term are passed unchanged as the second to fourth arguments of
        /// getFuJianPath when a path has to be looked up.
        /// </summary>
        public string nProjectID;
        public string userlogin = string.Empty;
        public string Term = string.Empty;
        public string functionName = string.Empty;
        /// <summary>
        /// FileServerPath takes priority: when it holds text, picAudio_Click plays it and neither
        /// reads nor changes audioPath.
        /// </summary>
        public string FileServerPath = string.Empty;
        /// <summary>
        /// Empty means the path is not known yet. The first click fills it from getFuJianPath, so
        /// later clicks skip the lookup.
        /// </summary>
        public string audioPath = string.Empty;
        #region 音频控件播放时，方法使用
        /// <summary>
        /// Both events are invoked with no subscriber check for every functionName except
        /// "按学生查询与导出" and "教师评价详情". The host must subscribe both before the icon is clicked, or the
        /// click throws NullReferenceException.
        /// </summary>
        public delegate Size GetSizeDelegate1();
        public event GetSizeDelegate1 GetSizeEvent1;

        public delegate Point GetLocationDelegate1();
        public event GetLocationDelegate1 GetLocationEvent1;

        /// <summary>
        /// These are used to place the player only for "按学生查询与导出" and "教师评价详情". Unless the host
        /// sets them, they stay at an empty size and the origin.
        /// </summary>
        public Size size1 = new Size();
        public Point point1 = new Point();
        #endregion
        public AudioControl1()
        {
            InitializeComponent();

            // If "RoleID" is missing, the empty string falls through to the "MP3" image.
            string RoleID = (Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "");
            if (!RoleID.IsNullOrEmpty() && RoleID == "r004")
            {
                this.picAudio.BackgroundImage = ImageHelper.GetImage("s音乐", "png");
            }
            else
            {
                this.picAudio.BackgroundImage = ImageHelper.GetImage("MP3", "png");
            }
            this.btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");
        }

        //获取音频名称，开启播放时，获取对应音频路径
        public void getAudioName(string path, string name)
        {
            // The label text set here is also the first argument of getFuJianPath, so it is the
            // name the lookup searches for. Passing an empty path makes the first click do that
            // lookup.
            this.lab_AudioName.Text = name;
            this.audioPath = path;
        }

        /// <summary>
        /// Makes two separate choices. The source is FileServerPath, then the stored audioPath,
        /// then a fresh lookup. The placement is point1 and size1 for "按学生查询与导出" and "教师评价详情", and
        /// the two events for every other value, unknown ones included.
        /// </summary>
        private void picAudio_Click(object sender, EventArgs e)
        {
            if (!FileServerPath.IsNullOrEmpty())
            {
                // In this chain only the placement varies; the played path is always
                // FileServerPath, and the final else places the player like the event-based
                // branches.
                if (functionName == "学生自评")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "同学互评")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "按学生查询与导出")
                {
                    MessageHelper.VideoPlay("MP3", point1, this.size1, this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师评价")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师评价详情")
                {
                    MessageHelper.VideoPlay("MP3", point1, this.size1, this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "家长评价")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "教师录入")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else if (functionName == "家长录入")
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
                else
                {
                    MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", FileServerPath);
                }
            }
            else
            {
                // Each branch here creates a throwaway instance of the form class matching
                // functionName and calls getFuJianPath with the label text, nProjectID, userlogin,
                // Term and an empty last argument. The result is stored before playing. Example:
                // "教师评价详情" with audioPath empty creates TeacherEvaluation_XiangQing, stores its
                // result and plays at point1 and size1; the next click goes to the else branch
                // below with no new lookup.
                if (audioPath == "")
                {
                    if (functionName == "学生自评")
                    {
                        Fenrotia.学生评价.StudentEvaluationNew StudentEvaluationNew = new Fenrotia.学生评价.StudentEvaluationNew();
                        audioPath = StudentEvaluationNew.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "同学互评")
                    {
                        Fenrotia.学生评价.ClassmateEvaluation ClassmateEvaluation = new Fenrotia.学生评价.ClassmateEvaluation();
                        audioPath = ClassmateEvaluation.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "按学生查询与导出")
                    {
                        Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing StudentChaXunAndOutput_XiangQing = new Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing();
                        audioPath = StudentChaXunAndOutput_XiangQing.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", point1, this.size1, this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "教师评价")
                    {
                        Fenrotia.学生评价.TeacherEvaluation_PingJia TeacherEvaluation_PingJia = new Fenrotia.学生评价.TeacherEvaluation_PingJia();
                        audioPath = TeacherEvaluation_PingJia.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "教师评价详情")
                    {
                        Fenrotia.学生评价.TeacherEvaluation_XiangQing TeacherEvaluation_XiangQing = new Fenrotia.学生评价.TeacherEvaluation_XiangQing();
                        audioPath = TeacherEvaluation_XiangQing.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", point1, this.size1, this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "家长评价")
                    {
                        Fenrotia.学生评价.ParentEvaluation ParentEvaluation = new Fenrotia.学生评价.ParentEvaluation();
                        audioPath = ParentEvaluation.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "教师录入")
                    {
                        AddRecordTea AddRecordTea = new AddRecordTea();
                        audioPath = AddRecordTea.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else if (functionName == "家长录入")
                    {
                        Fenrotia.个人记录.ParentAddRecord ParentAddRecord = new Fenrotia.个人记录.ParentAddRecord();
                        audioPath = ParentAddRecord.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else
                    {
                        // Any unlisted functionName, including the empty default, resolves through
                        // AddRecordNew.
                        Fenrotia.个人记录.AddRecordNew AddRecordNew = new Fenrotia.个人记录.AddRecordNew();
                        audioPath = AddRecordNew.getFuJianPath(this.lab_AudioName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                }
                else
                {
                    // Applies the same placement rule as the lookup branches, this time to the
                    // stored path.
                    if (functionName == "按学生查询与导出" || functionName == "教师评价详情")
                    {
                        MessageHelper.VideoPlay("MP3", point1, this.size1, this.ParentForm, "VideoPlayer", audioPath);
                    }
                    else
                    {
                        MessageHelper.VideoPlay("MP3", this.GetLocationEvent1(), this.GetSizeEvent1(), this.ParentForm, "VideoPlayer", audioPath);
                    }
                }
            }
        }

        /// <summary>
        /// Disposing a child control also removes it from its parent's Controls collection, which
        /// takes the tile off the container.
        /// </summary>
        private void btnShan_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Enter and leave swap between the hover and normal delete images. MouseLeave restores the
        /// same image the constructor sets.
        /// </summary>
        private void btnShan_MouseEnter(object sender, EventArgs e)
        {
            this.btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-悬停点击", "png");
        }

        private void btnShan_MouseLeave(object sender, EventArgs e)
        {
            this.btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");
        }
    }
}
