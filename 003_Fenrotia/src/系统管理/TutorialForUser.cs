/*
 * A borderless WinForms form that offers one tutorial document for download and launches a local
 * tutorial executable. Clicking the download image opens a dialog that returns "folder#name". That
 * reply and the label text are packed into a FileViewModel and handed to a ProcessOperator, with
 * Download_DoWork as the work and Download_WorkerCompleted as the completion handler.
 * Download_DoWork forwards the model to a fresh FileUpAndDown through DownloadDelegateEvent. The
 * completion handler reports the result in a message box. The host must subscribe GetLocationEvent
 * and GetSizeEvent, which most message boxes use for placement.
 */
using System;


using System.ComponentModel;

using System.Drawing;

using System.Drawing.Drawing2D;

using System.Drawing.Imaging;

using System.Linq;



using System.Windows.Forms;

using AlneDor;


using System.Threading;

using AlneDor.Attributes;

using System.Drawing.Text;

using System.Diagnostics;

using System.IO;

namespace Fenrotia.系统管理
{
    public class TutorialForUser : Form
    {
        #region 登录信息

        #region 登录信息默认值

        /// <summary>
        /// A missing key yields an empty string rather than an exception.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// The password, MAC and client version are read the same way. Field initializers run once
        /// per instance, so each value is taken from Global.Items when the form is constructed, and
        /// later changes there are not seen by this form.
        /// </summary>
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();

        #endregion

        #region 登录信息外部赋值

        string e_strSign = string.Empty;

        string e_strUserLogin = string.Empty;

        string e_strPassword = string.Empty;

        string e_strClientVer = string.Empty;

        string e_strMac = string.Empty;

        #endregion

        #endregion

        //最大查询行数默认值100
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        //机构ID
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();

        //当前页码
        int pageIndex = 1;

        string e_maxQueryNum = string.Empty;
        string e_pageIndex = string.Empty;

        EvaluationScheduleAttributes Evaluation = new EvaluationScheduleAttributes();
        /// <summary>
        /// The default here is "0", not an empty string. The value is kept as text and is not
        /// converted.
        /// </summary>
        string stIfShow = !Global.Items.ContainsKey("IFShowCompany") ? "0" : Global.Items["IFShowCompany"].ToString();

        //下载到本地文件临时文件存储位置
        string DownLoadTempPath = string.Empty;//临时存储本地文件
        Font font = new Font("宋体", 9);

        #region 进度条

        /// <summary>
        /// GetLocationEvent and GetSizeEvent are invoked without a null check in pic_down_Click, in
        /// the two-string ShowTiShi and in pan_videoplay_Click. A host that leaves them
        /// unsubscribed gets a NullReferenceException there.
        /// </summary>
        public delegate Point GetLocationDelegate();

        public event GetLocationDelegate GetLocationEvent;

        public delegate Size GetSizeDelegate();

        public event GetSizeDelegate GetSizeEvent;

        public delegate void ChangeForm();

        public event ChangeForm ChangeFormEvent;

        public delegate void ShowSchedule();

        public event ShowSchedule ShowScheduleEvent;
        bool IFShown = true;

        #endregion
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        /// <summary>
        /// Non-null only while Download_DoWork is running. It serves as the guard that lets one
        /// download proceed at a time.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        public TutorialForUser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to timer_HeartBeat, whose interval is 25000 ms. The body does nothing, so ticks
        /// have no effect.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }
        private void TutorialForUser_Load(object sender, EventArgs e)
        {
            // The control images are assigned here rather than in InitializeComponent.
            InitUI();
        }
        #region 初始化界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            // Images are loaded in Load, not in the constructor.
            this.BackgroundImage = ImageHelper.GetImageNew("窗体背景", "png", "s");

            this.pic_down.BackgroundImage = ImageHelper.GetImageNew("下载-默认TutorialForUser", "png", "s");
            this.pic_teachvideo.BackgroundImage = ImageHelper.GetImageNew("标题2TutorialForUser", "png", "s");
            this.pic_tutorial.BackgroundImage = ImageHelper.GetImageNew("使用教程标题TutorialForUser", "png", "s");
            this.pic_tutorialfiledownload.BackgroundImage = ImageHelper.GetImageNew("标题1TutorialForUser", "png", "s");
            this.pan_videoplay.BackgroundImage = ImageHelper.GetImageNew("播放点击区TutorialForUser", "png", "s");
        }
        #endregion
        #region 文件下载转入
        private void pic_down_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps in the highlighted image. MouseLeave puts back the same default image
            // that InitUI set, so the two handlers must use matching names.
            this.pic_down.BackgroundImage = ImageHelper.GetImageNew("下载-悬停点击TutorialForUser", "png", "s");
        }

        private void pic_down_MouseLeave(object sender, EventArgs e)
        {
            this.pic_down.BackgroundImage = ImageHelper.GetImageNew("下载-默认TutorialForUser", "png", "s");
        }

        private void pic_down_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            // Anything other than "Cancel" is read as "folder#name". Both this call and the split
            // below run before the try block, so the host must subscribe GetLocationEvent and
            // GetSizeEvent before the user can click, and the reply must contain '#'.
            string pathFold = MessageHelper.DaoChuBoxShow(GetLocationEvent(), GetSizeEvent(), this, this.Name);
            if (pathFold == "Cancel")
            {
                return;
            }
            else
            {
                // For example, the reply "D:\docs#guide.docx" gives DownLoadTempPath "D:\docs" and
                // fileName "guide.docx". Any pieces after a second '#' are ignored.
                string[] arrpathfolder = pathFold.Split('#');
                DownLoadTempPath = arrpathfolder[0];
                fileName = arrpathfolder[1];
                try
                {
                    ProcessOperator po = new ProcessOperator();
                    po.MessageInfo = "正在下载文件。。。。";
                    // The work delegate and the completion handler are attached before Start, so
                    // both are in place when the operation begins.
                    po.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                    po.BackgroundWorkerCompleted += new System.EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                    FileViewModel fileViewModel = new FileViewModel();
                    // A trailing backslash is added, so "D:\docs" becomes "D:\docs\".
                    fileViewModel.FileLocalPath = DownLoadTempPath + "\\";
                    // The file requested is named by the label text, not by the name from the
                    // dialog, so changing lab_downfile.Text changes which file is fetched.
                    fileViewModel.FileName = lab_downfile.Text;
                    // The form must sit two parents deep inside a Main. Otherwise the cast fails
                    // and the catch below reports a download failure.
                    po.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                }
                catch (Exception ex)
                {
                    // This must match the server's message text exactly to show the timeout hint.
                    // Any other text falls through to the generic failure.
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        ShowTiShi("下载失败,请稍后重试", "3");
                    }
                }
            }
        }


        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// This runs as the background work. It only proceeds when no FileUpAndDown is held, and it
        /// sets the field back to null at the end so the next click can download again.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // If another download still holds frmFileUpAndDown, this call returns at once without
            // fetching anything.
            if (frmFileUpAndDown == null)
            {
                this.frmFileUpAndDown = new FileUpAndDown();
                try
                {
                // The event is cleared before subscribing, so exactly one handler receives this
                // download.
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                // Raising the event calls FileUpAndDown.DownloadEvent with the same FileViewModel
                // that was built in pic_down_Click.
                DownloadDelegateEvent(fileViewModel);
                // Show and then Close inside the same call. A form shown modelessly is disposed by
                // Close, so nothing stays open once the work returns.
                this.frmFileUpAndDown.Show();
                this.frmFileUpAndDown.Close();
                }
                finally
                {
                frmFileUpAndDown = null;
                }
            }
        }

        /// <summary>
        /// With two string arguments, C# binds to this overload rather than the one with a bool,
        /// because it fills every parameter without a default. So the calls in this file that pass
        /// two strings all land here.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The caption is the prefix joined to tishi with '|', so the failure calls produce
            // "用户管理|3" and the success call produces "用户管理|1". Placement comes from the host
            // events, not from this form's own bounds.
            MessageHelper.BoxShow("用户管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {

            // With no exception, the download counts as a success unless ErrorInfo carries the
            // marker.
            if (e.BackGroundException == null)
            {

                // Substring drops the first six characters, so "ERROR:abc" shows "abc". The text
                // is expected to start with the marker.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // Reached when ErrorInfo is null or has no "ERROR:" marker.
                    ShowTiShi("文件下载成功", "1");

                }
            }
            else
            {
                // If the worker threw and ErrorInfo has no "ERROR:" marker, no message is shown.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }

        #endregion
        #region 弹出提示
        /// <summary>
        /// 弹出提示
        /// </summary>
        /// <param name="Content">提示内容</param>
        /// <param name="IFCancel">是否需要取消</param>
        private DialogResult ShowTiShi(string Content, string tishi = "2", bool IFCancel = false)
        {
            // This overload is chosen only when a third, bool argument is passed. It places the
            // box by this form's own Location and Size instead of the host events, and it returns
            // the DialogResult so callers can act on a cancel.
            return MessageHelper.BoxShow("示例市促进中小学生全面发展\"十个一\"项目管理系统 |" + tishi, Content, this.Location, this.Size, this, IFCancel);
        }
        #endregion
 
        private void pan_videoplay_Click(object sender, EventArgs e)
        {
            // The tutorial is an executable under the startup folder. Its existence is checked
            // before Process.Start runs it.
            string filepath = Application.StartupPath + "\\video\\使用教程.exe";
            if (!File.Exists(filepath))
            {
                // "|"+3 turns the number into text, giving the same "|3" failure code the
                // ShowTiShi calls use.
                MessageHelper.BoxShow("示例市促进中小学生全面发展\"十个一\"项目管理系统|"+3, @"缺少视频教程文件，请联系技术支持人员", GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // Process.Start launches the executable and returns without waiting for it to exit.
            Process.Start(filepath);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns timer_HeartBeat, so disposing it releases the timer.
        /// Controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 holds the download heading, the file label and the download button. panel2 holds
        /// the video heading and the clickable play area. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout bracket the setup so layout runs once at the end. No images
        /// are set here; InitUI sets them on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.pic_tutorial = new System.Windows.Forms.PictureBox();
            this.pic_tutorialfiledownload = new System.Windows.Forms.PictureBox();
            this.pic_teachvideo = new System.Windows.Forms.PictureBox();
            this.lab_downfile = new System.Windows.Forms.Label();
            this.pic_down = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pan_videoplay = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tutorial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tutorialfiledownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_teachvideo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_down)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // pic_tutorial
            // 
            this.pic_tutorial.BackColor = System.Drawing.Color.Transparent;
            this.pic_tutorial.Location = new System.Drawing.Point(438, 13);
            this.pic_tutorial.Name = "pic_tutorial";
            this.pic_tutorial.Size = new System.Drawing.Size(130, 34);
            this.pic_tutorial.TabIndex = 0;
            this.pic_tutorial.TabStop = false;
            // 
            // pic_tutorialfiledownload
            // 
            this.pic_tutorialfiledownload.BackColor = System.Drawing.Color.Transparent;
            this.pic_tutorialfiledownload.Location = new System.Drawing.Point(14, 14);
            this.pic_tutorialfiledownload.Name = "pic_tutorialfiledownload";
            this.pic_tutorialfiledownload.Size = new System.Drawing.Size(151, 25);
            this.pic_tutorialfiledownload.TabIndex = 1;
            this.pic_tutorialfiledownload.TabStop = false;
            // 
            // pic_teachvideo
            // 
            this.pic_teachvideo.BackColor = System.Drawing.Color.Transparent;
            this.pic_teachvideo.Location = new System.Drawing.Point(14, 21);
            this.pic_teachvideo.Name = "pic_teachvideo";
            this.pic_teachvideo.Size = new System.Drawing.Size(118, 25);
            this.pic_teachvideo.TabIndex = 2;
            this.pic_teachvideo.TabStop = false;
            // 
            // lab_downfile
            // 
            this.lab_downfile.AutoSize = true;
            this.lab_downfile.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lab_downfile.ForeColor = System.Drawing.Color.FromArgb(10, 25, 49);
            this.lab_downfile.Location = new System.Drawing.Point(179, 21);
            this.lab_downfile.Name = "lab_downfile";
            this.lab_downfile.Size = new System.Drawing.Size(144, 16);
            this.lab_downfile.TabIndex = 3;
            this.lab_downfile.Text = "学生使用教程.docx";
            // 
            // pic_down
            // 
            this.pic_down.BackColor = System.Drawing.Color.Transparent;
            this.pic_down.Location = new System.Drawing.Point(339, 9);
            this.pic_down.Name = "pic_down";
            this.pic_down.Size = new System.Drawing.Size(87, 37);
            this.pic_down.TabIndex = 4;
            this.pic_down.TabStop = false;
            this.pic_down.Click += new System.EventHandler(this.pic_down_Click);
            this.pic_down.MouseEnter += new System.EventHandler(this.pic_down_MouseEnter);
            this.pic_down.MouseLeave += new System.EventHandler(this.pic_down_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(231, 238, 251);
            this.panel1.Controls.Add(this.pic_tutorialfiledownload);
            this.panel1.Controls.Add(this.pic_down);
            this.panel1.Controls.Add(this.lab_downfile);
            this.panel1.Location = new System.Drawing.Point(12, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1056, 54);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(231, 238, 251);
            this.panel2.Controls.Add(this.pan_videoplay);
            this.panel2.Controls.Add(this.pic_teachvideo);
            this.panel2.Location = new System.Drawing.Point(12, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1056, 598);
            this.panel2.TabIndex = 6;
            // 
            // pan_videoplay
            // 
            this.pan_videoplay.Location = new System.Drawing.Point(90, 64);
            this.pan_videoplay.Name = "pan_videoplay";
            this.pan_videoplay.Size = new System.Drawing.Size(858, 483);
            this.pan_videoplay.TabIndex = 3;
            this.pan_videoplay.Click += new System.EventHandler(this.pan_videoplay_Click);
            // 
            // TutorialForUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 740);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pic_tutorial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TutorialForUser";
            this.Text = "TutorialForUser";
            this.Load += new System.EventHandler(this.TutorialForUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_tutorial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tutorialfiledownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_teachvideo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_down)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.PictureBox pic_tutorial;
        private System.Windows.Forms.PictureBox pic_tutorialfiledownload;
        private System.Windows.Forms.PictureBox pic_teachvideo;
        /// <summary>
        /// Its Text is the file name sent in the download request, so editing this text changes
        /// which file is fetched.
        /// </summary>
        private System.Windows.Forms.Label lab_downfile;
        private System.Windows.Forms.PictureBox pic_down;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pan_videoplay;
    }
}
