/*
 * A tile for one video attachment: an icon, a name label and a delete button. The host sets either
 * a local videoPath (through ShowImgByFile or getVideoName) or FileServerPath, plus functionName,
 * nProjectID, userlogin, Term, and either point1/size1 or the two Get events. Clicking the icon
 * picks a source and opens a player through MessageHelper.VideoPlay, passing a location and size.
 * The source is FileServerPath when it is set, otherwise videoPath, and otherwise a path that a
 * page object, chosen by functionName, looks up from the label text. The delete button disposes
 * the tile.
 */
using Inbar.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenrotia.个人记录;

namespace Fenrotia
{
    public class VideoControl : UserControl
    {
        /// <summary>
        /// Passed with userlogin and Term to getFuJianPath when the video path has to be looked up.
        /// </summary>
        public string nProjectID;

        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Label lab_VideoName;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.PictureBox btnShan;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Invoked without a null check on most click paths, so the host must subscribe both events
        /// unless functionName is "按学生查询与导出" or "教师评价详情".
        /// </summary>
        public event GetSizeDelegate1 GetSizeEvent1;

        public event GetLocationDelegate1 GetLocationEvent1;

        public string userlogin = string.Empty;
        public string Term = string.Empty;
        public string functionName = string.Empty;
        public string videoPath = string.Empty;
        public string FileServerPath = string.Empty;

        public delegate Size GetSizeDelegate1();

        public delegate Point GetLocationDelegate1();
        /// <summary>
        /// Used as player geometry only for "按学生查询与导出" and "教师评价详情".
        /// </summary>
        public System.Drawing.Size size1 = new System.Drawing.Size();
        public System.Drawing.Point point1 = new System.Drawing.Point();


        public VideoControl()
        {
            InitializeComponent();
            // Reads the role from Global.Items. A missing key gives an empty string and the
            // default icon; the role "r004" gets a different icon.
            string strFunRoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
            if (!strFunRoleID.IsNullOrEmpty() && strFunRoleID == "r004")
            {
                pic.BackgroundImage = ImageHelper.GetImage("s视频", "png");
            }
            else
            {
                pic.BackgroundImage = ImageHelper.GetImage("MP4", "png");
            }
            btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");

        }


        /// <summary>
        /// 读取视频
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        public void ShowImgByFile(string path, string fileName)
        {

            // Shows the file as a thumbnail over the background icon; Image.FromFile keeps the
            // file open while the image is alive.
            pic.Image = Image.FromFile(path);
            videoPath = path;
            lab_VideoName.Text = fileName;
        }

        /// <summary>
        /// Sets the name without loading a thumbnail; ShowFileNew passes an empty path, so clicks
        /// use FileServerPath or the lookup.
        /// </summary>
        public void getVideoName(string path, string name)
        {
            videoPath = path;
            lab_VideoName.Text = name;
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // A server path takes precedence over any local path; every function name plays from
            // it, and only two of them use point1/size1.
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
                // Empty local path: the page chosen by functionName looks the path up by the label
                // text, and the result is kept in videoPath so later clicks skip the lookup.
                if (videoPath == "")
                {
                    if (functionName == "学生自评")
                    {
                        // A new page instance is created only to call its getFuJianPath.
                        Fenrotia.学生评价.StudentEvaluationNew studentEvaluationNew = new Fenrotia.学生评价.StudentEvaluationNew();
                        videoPath = studentEvaluationNew.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "同学互评")
                    {
                        Fenrotia.学生评价.ClassmateEvaluation classmateEvaluation = new Fenrotia.学生评价.ClassmateEvaluation();
                        videoPath = classmateEvaluation.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "按学生查询与导出")
                    {
                        Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing studentChaXunAndOutput_XiangQing = new Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing();
                        videoPath = studentChaXunAndOutput_XiangQing.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "教师评价")
                    {
                        Fenrotia.学生评价.TeacherEvaluation_PingJia teacherEvaluation_PingJia = new Fenrotia.学生评价.TeacherEvaluation_PingJia();
                        videoPath = teacherEvaluation_PingJia.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "教师评价详情")
                    {
                        Fenrotia.学生评价.TeacherEvaluation_XiangQing teacherEvaluation_XiangQing = new Fenrotia.学生评价.TeacherEvaluation_XiangQing();
                        videoPath = teacherEvaluation_XiangQing.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "家长评价")
                    {
                        Fenrotia.学生评价.ParentEvaluation parentEvaluation = new Fenrotia.学生评价.ParentEvaluation();
                        videoPath = parentEvaluation.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "教师录入")
                    {
                        AddRecordTea addRecordTea = new AddRecordTea();
                        videoPath = addRecordTea.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else if (functionName == "家长录入")
                    {
                        Fenrotia.个人记录.ParentAddRecord parentAddRecord = new Fenrotia.个人记录.ParentAddRecord();
                        videoPath = parentAddRecord.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else
                    {
                        // Any functionName not listed falls back to AddRecordNew for the lookup.
                        AddRecordNew addRecordNew = new AddRecordNew();
                        videoPath = addRecordNew.getFuJianPath(lab_VideoName.Text, nProjectID, userlogin, Term, "");
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }
                }
                else
                {
                    // Local path already known: play it directly, with the same geometry choice as
                    // above.
                    if (functionName == "按学生查询与导出" || functionName == "教师评价详情")
                    {
                        MessageHelper.VideoPlay("MP4", point1, size1, this.ParentForm, "VideoPlayer", videoPath);
                    }
                    else
                    {
                        MessageHelper.VideoPlay("MP4", GetLocationEvent1(), GetSizeEvent1(), this.ParentForm, "VideoPlayer", videoPath);
                    }

                }
            }
        }

        private void btnShan_Click(object sender, EventArgs e)
        {
            // Disposing removes the tile from its parent's Controls; inside ShowFileNew that fires
            // ControlRemoved and the remaining tiles are laid out again.
            base.Dispose();
        }

        private void btnShan_MouseEnter(object sender, EventArgs e)
        {
            // Swaps in the hover image; MouseLeave restores the normal one.
            btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-悬停点击", "png");
        }

        private void btnShan_MouseLeave(object sender, EventArgs e)
        {
            btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout on a 150×125 surface: a 120×70 clickable icon at the top, the name label
        /// below at y=75 wrapping within 110 px, and the 24×24 delete button at (120,2). Only the
        /// icon's Click starts playback.
        /// </summary>
        private void InitializeComponent()
        {
            pnl = new System.Windows.Forms.Panel();
            btnShan = new System.Windows.Forms.PictureBox();
            lab_VideoName = new System.Windows.Forms.Label();
            pic = new System.Windows.Forms.PictureBox();
            pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnShan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic).BeginInit();
            SuspendLayout();
            // 
            // pnl
            // 
            pnl.Controls.Add(btnShan);
            pnl.Controls.Add(lab_VideoName);
            pnl.Controls.Add(pic);
            pnl.Location = new System.Drawing.Point(0, 0);
            pnl.Name = "pnl";
            pnl.Size = new System.Drawing.Size(150, 125);
            pnl.TabIndex = 1;
            // 
            // btnShan
            // 
            btnShan.Location = new System.Drawing.Point(120, 2);
            btnShan.Name = "btnShan";
            btnShan.Size = new System.Drawing.Size(24, 24);
            btnShan.TabIndex = 4;
            btnShan.TabStop = false;
            btnShan.Click += new System.EventHandler(btnShan_Click);
            btnShan.MouseEnter += new System.EventHandler(btnShan_MouseEnter);
            btnShan.MouseLeave += new System.EventHandler(btnShan_MouseLeave);
            // 
            // lab_VideoName
            // 
            lab_VideoName.AutoSize = true;
            lab_VideoName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            lab_VideoName.Location = new System.Drawing.Point(18, 75);
            lab_VideoName.MaximumSize = new System.Drawing.Size(110, 0);
            lab_VideoName.Name = "lab_VideoName";
            lab_VideoName.Size = new System.Drawing.Size(80, 16);
            lab_VideoName.TabIndex = 1;
            lab_VideoName.Text = "视频1.mp4";
            lab_VideoName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pic
            // 
            pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pic.Location = new System.Drawing.Point(0, 0);
            pic.Name = "pic";
            pic.Size = new System.Drawing.Size(120, 70);
            pic.TabIndex = 1;
            pic.TabStop = false;
            pic.Click += new System.EventHandler(pic_Click);
            // 
            // VideoControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pnl);
            Name = "VideoControl";
            Size = new System.Drawing.Size(150, 125);
            pnl.ResumeLayout(false);
            pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnShan).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic).EndInit();
            ResumeLayout(false);
        }
    }
}
