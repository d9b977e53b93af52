/*
 * Event handlers for the main window: a message-box wrapper, an operation-time gate by role and
 * server time, the heartbeat timer, closing, the staff personal-centre button, the tutorial
 * launcher, and hover images for side buttons and drop-down menu items. The handlers share form
 * state. FrmChuangTi holds the one feature form embedded in panel_ChuangTi. LastButton and
 * LastInmage remember the highlighted button and its normal image. ImageName, set elsewhere, names
 * the image of the selected student button. btn_InforManager_Click runs the unsaved-project prompt
 * and IFINTime before it replaces the embedded form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor.ViewModels;

namespace Fenrotia
{
    public partial class Main : StabdardForm
    {
        #region 弹出提示
        /// <summary>
        /// 弹出提示
        /// </summary>
        /// <param name="Content">提示内容</param>
        /// <param name="tishi">1成功 2提示 3错误</param>
        /// <param name="IFCancel">是否需要取消</param>
        private DialogResult ShowTiShi(string Content, string tishi = "2", bool IFCancel = false)
        {
            // The type code is appended to the window title after a '|' separator. This form's
            // location and size are also passed, and the DialogResult is returned so callers using
            // IFCancel can check for OK.
            return MessageHelper.BoxShow("示范市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, Content, this.Location, this.Size, this, IFCancel);
        }
        #endregion

        #region 操作时段判断
        /// <summary>
        /// 判断当前角色此时能否使用该功能（平台操作时段设置）
        /// Global.Items["TimeList"] 为登录角色的操作时段列表（InitialTimeList 读取）。
        /// 该功能没有时段设置时可以使用；有设置时，当前服务器时间落在某个开放（IFOpen 不为“否”）的时段内才可以使用，
        /// 否则提示并返回 false。
        /// </summary>
        /// <param name="funcName">功能名称（FunctionName）</param>
        private bool IFINTime(string funcName)
        {
            try
            {
                // With no time list loaded, or a value of another type (the as-cast gives null),
                // the feature stays allowed.
                if (!Global.Items.ContainsKey("TimeList"))
                {
                    return true;
                }
                List<OperateTimeViewModel> timeList = Global.Items["TimeList"] as List<OperateTimeViewModel>;
                if (timeList == null)
                {
                    return true;
                }
                //此功能、此角色的时段设置
                List<OperateTimeViewModel> funcList = timeList.Where(s => s.FunctionName == funcName
                    && (string.IsNullOrEmpty(s.RoleID) || s.RoleID == roleid)).ToList();
                // An entry with an empty RoleID applies to every role, so it counts here along
                // with entries for the current roleid.
                if (funcList.Count == 0)
                {
                    return true;
                }

                //以服务器时间为准，取不到时用本机时间
                DateTime dtNow = DateTime.Now;
                // A reply containing "ERROR:" or one that DateTime.TryParse rejects leaves the
                // local clock in use.
                string strServiceTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime());
                DateTime dtService;
                if (!strServiceTime.Contains("ERROR:") && DateTime.TryParse(strServiceTime, out dtService))
                {
                    dtNow = dtService;
                }

                List<string> lstShiDuan = new List<string>();
                foreach (OperateTimeViewModel item in funcList)
                {
                    //未开放的时段
                    if (item.IFOpen == "否")
                    {
                        // Closed entries are skipped and never listed. If every matching entry is
                        // closed, the loop finds no open period and the user is refused.
                        continue;
                    }
                    DateTime dtStart;
                    DateTime dtEnd;
                    bool bStart = DateTime.TryParse(item.StartFullTime, out dtStart);
                    bool bEnd = DateTime.TryParse(item.EndFullTime, out dtEnd);
                    // A bound that is missing or unparsable is treated as open-ended, and both
                    // bounds are inclusive. An entry whose end parses but whose start does not
                    // allows any time up to that end. An entry with neither bound parsed matches
                    // at any time.
                    if ((!bStart || dtNow >= dtStart) && (!bEnd || dtNow <= dtEnd))
                    {
                        return true;
                    }
                    // Only entries with at least one parsed bound are listed, using their raw
                    // strings; a null side shows as empty.
                    if (bStart || bEnd)
                    {
                        lstShiDuan.Add((item.StartFullTime ?? "") + " 至 " + (item.EndFullTime ?? ""));
                    }
                }

                string strInfo = "当前不在“" + funcName + "”的操作时段内，暂不能使用此功能";
                if (lstShiDuan.Count > 0)
                {
                    // Distinct drops repeated lines, such as the same period set both for all
                    // roles and for this role.
                    strInfo += "\r\n操作时段：" + string.Join("\r\n", lstShiDuan.Distinct().ToArray());
                }
                ShowTiShi(strInfo, "2", false);
                return false;
            }
            catch (Exception)
            {
                // Any exception while checking, including a failed service call, lets the feature
                // be used.
                return true;
            }
        }
        #endregion

        #region 主界面事件
        /// <summary>
        /// 心跳，保持与服务端的连接
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
            try
            {
                // The reply is discarded; only the call matters. Exceptions are swallowed so a
                // failed tick shows nothing and the timer keeps firing.
                string strHeartBeat = ServicesAPI.Connect(proxy => proxy.GetHeartBeat());
            }
            catch
            {

            }
        }

        /// <summary>
        /// 主界面关闭：停止心跳，关闭当前功能页
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The timer is stopped first so no heartbeat call starts while the embedded form
                // is being closed.
                timer_HeartBeat.Stop();
                if (FrmChuangTi != null && !FrmChuangTi.IsDisposed)
                {
                    FrmChuangTi.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 个人中心（教职工）
        /// </summary>
        private void btn_InforManager_Click(object sender, EventArgs e)
        {
            //项目录入未保存时的提示
            if (if_inprojectadd && (if_edited || addFileNew.if_firstaddfile || addFile.if_firstaddfile))
            {
                // With IFCancel true the box offers a cancel choice; any result other than OK
                // keeps the user on the unsaved project.
                DialogResult result = ShowTiShi("当前项目未保存，确定要离开吗?", "2", true);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            // Reached after confirming or when nothing was pending; clearing every unsaved flag
            // keeps the next navigation from prompting again.
            addFileNew.if_firstaddfile = false;
            addFile.if_firstaddfile = false;
            if_edited = false;
            if_inprojectadd = false;
            //初始化所有menu
            panel_System.Visible = false;
            // All three drop-down menus close, even if the time check below refuses the feature.
            panel_RescoureManager.Visible = false;
            panel_Evaluation.Visible = false;

            Button btn = sender as Button;
            // The main panel is swapped for pictureBox1 before the time check, so a refusal leaves
            // this blank view in place.
            pictureBox1.Visible = true;
            pnl_Main.Visible = false;
            if (IFINTime("个人信息修改") == false)
            {
                return;
            }
            // If the sender is not a Button, the highlight swap is skipped and later AdJust calls
            // receive null.
            if (btn != null)
            {
                // Clicking the already highlighted button changes no images.
                if (btn.Name != this.LastButton.Name)
                {
                    // The previous button gets back its saved normal image and is marked
                    // unselected. LastInmage then holds this button's normal image, ready for the
                    // next switch.
                    this.LastButton.BackgroundImage = this.LastInmage;
                    this.LastButton.AccessibleName = "否";
                    this.LastInmage = ImageHelper.GetImage("个人中心-原", "png");
                    // AccessibleName is a "是"/"否" selected flag, and null counts as unselected. A
                    // button marked "是" is toggled back to its normal image.
                    if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                    {
                        btn.BackgroundImage = ImageHelper.GetImage("个人中心-悬停点击", "png");
                        AdJust(btn, null, true);
                        btn.AccessibleName = "是";
                        RecodImage("个人中心_悬停点击");
                    }
                    else
                    {
                        btn.BackgroundImage = ImageHelper.GetImage("个人中心-原", "png");
                        AdJust(btn, null, true);
                        btn.AccessibleName = "否";
                        RecodImage("个人中心_原");
                    }
                    this.LastButton = btn;
                }
            }
            //已打开个人中心
            if (FrmChuangTi != null)
            {
                // Any other feature form, or a disposed one, is closed and replaced. A live
                // personal-centre form is kept, and only AdJust runs before returning.
                if (FrmChuangTi.Text != "个人中心" || FrmChuangTi.IsDisposed)
                {
                    FrmChuangTi.Close();
                }
                else
                {
                    AdJust(btn, null, false);
                    return;
                }
            }
            // The new form is wired to this form's GetLocation and GetSize through its two events.
            FrmChuangTi = new 基础信息管理.InforManager();
            ((基础信息管理.InforManager)FrmChuangTi).GetLocationEvent += new 基础信息管理.InforManager.GetLocationDelegate(this.GetLocation);
            ((基础信息管理.InforManager)FrmChuangTi).GetSizeEvent += new 基础信息管理.InforManager.GetSizeDelegate(this.GetSize);

            //把窗口设置为无边框，放在panel_ChuangTi内
            FrmChuangTi.FormBorderStyle = FormBorderStyle.None;
            // TopLevel must be false before adding a Form to another control's Controls; WinForms
            // throws on adding a top-level control.
            FrmChuangTi.TopLevel = false;
            this.panel_ChuangTi.Controls.Add(FrmChuangTi);
            // The form is sized to fill the panel. The anchor then tracks the panel's width, but
            // its height stays as set here.
            FrmChuangTi.Width = this.panel_ChuangTi.Width;
            FrmChuangTi.Height = this.panel_ChuangTi.Height;
            FrmChuangTi.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                            | AnchorStyles.Right)));
            FrmChuangTi.Show();
        }

        /// <summary>
        /// 使用教程（教职工）：播放视频教程
        /// </summary>
        private void lab_User_Video_Click(object sender, EventArgs e)
        {
            try
            {
                // The tutorial executable must be in the video folder under the startup path. A
                // missing file shows an error-type message, and a failed start is caught and
                // reported.
                string filepath = Application.StartupPath + "\\video\\使用教程.exe";
                if (!File.Exists(filepath))
                {
                    ShowTiShi("缺少视频教程文件，请联系技术支持人员", "3", false);
                    return;
                }
                Process.Start(filepath);
            }
            catch (Exception)
            {
                ShowTiShi("打开视频教程失败，请稍后重试", "3", false);
            }
        }

        private void lab_User_Video_MouseEnter(object sender, EventArgs e)
        {
            lab_User_Video.BackgroundImage = ImageHelper.GetImage("使用教程-悬停点击", "png");
        }

        private void lab_User_Video_MouseLeave(object sender, EventArgs e)
        {
            lab_User_Video.BackgroundImage = ImageHelper.GetImage("使用教程-原", "png");
        }

        /// <summary>
        /// 评价报告按钮（学生端 btn_evaluation_report 与教职工端 btn_evaluation_report_teacher 共用）
        /// </summary>
        private void btn_evaluation_report_MouseEnter(object sender, EventArgs e)
        {
            // The handler is shared, so the button comes from sender; a non-Button sender changes
            // nothing.
            Button btt = sender as Button;
            if (btt == null)
            {
                return;
            }
            // Role "r004" gets the student image set; every other role gets the teacher variant.
            if (roleid == "r004")
            {
                btt.BackgroundImage = ImageHelper.GetImage("s评价报告-悬停点击", "png");
            }
            else
            {
                btt.BackgroundImage = ImageHelper.GetImage("s评价报告(教师)-悬停点击", "png");
            }
        }

        private void btn_evaluation_report_MouseLeave(object sender, EventArgs e)
        {
            Button btt = sender as Button;
            if (btt == null)
            {
                return;
            }
            if (roleid == "r004")
            {
                btt.BackgroundImage = ImageHelper.GetImage("s评价报告-原", "png");
            }
            else
            {
                btt.BackgroundImage = ImageHelper.GetImage("s评价报告(教师)-原", "png");
            }
        }
        #endregion

        #region 学生端左侧按钮
        private void Info_Stu_MouseEnter(object sender, EventArgs e)
        {
            // MouseEnter always shows the hover image; MouseLeave reverts it only when ImageName
            // does not equal that hover name.
            Info_Stu.BackgroundImage = ImageHelper.GetImage("s信息修改-悬停点击", "png");
        }

        private void Info_Stu_MouseLeave(object sender, EventArgs e)
        {
            //当前选中的按钮保持选中图片
            if (ImageName != "s信息修改-悬停点击")
            {
                Info_Stu.BackgroundImage = ImageHelper.GetImage("s信息修改-原", "png");
            }
        }

        private void history_Stu_MouseEnter(object sender, EventArgs e)
        {
            history_Stu.BackgroundImage = ImageHelper.GetImage("s历史评价-悬停点击", "png");
        }

        private void history_Stu_MouseLeave(object sender, EventArgs e)
        {
            // The same rule holds for each student button: the hover image name, hyphen form
            // included, must match ImageName exactly for the highlight to stay.
            if (ImageName != "s历史评价-悬停点击")
            {
                history_Stu.BackgroundImage = ImageHelper.GetImage("s历史评价-原", "png");
            }
        }

        private void huping_Stu_MouseEnter(object sender, EventArgs e)
        {
            huping_Stu.BackgroundImage = ImageHelper.GetImage("s项目互评-悬停点击", "png");
        }

        private void huping_Stu_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "s项目互评-悬停点击")
            {
                huping_Stu.BackgroundImage = ImageHelper.GetImage("s项目互评-原", "png");
            }
        }

        private void ziping_Stu_MouseEnter(object sender, EventArgs e)
        {
            ziping_Stu.BackgroundImage = ImageHelper.GetImage("s项目自评-悬停点击", "png");
        }

        private void ziping_Stu_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "s项目自评-悬停点击")
            {
                ziping_Stu.BackgroundImage = ImageHelper.GetImage("s项目自评-原", "png");
            }
        }

        private void luru_Stu_MouseEnter(object sender, EventArgs e)
        {
            luru_Stu.BackgroundImage = ImageHelper.GetImage("s项目录入-悬停点击", "png");
        }

        private void luru_Stu_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "s项目录入-悬停点击")
            {
                luru_Stu.BackgroundImage = ImageHelper.GetImage("s项目录入-原", "png");
            }
        }

        private void ziyuanku_Stu_MouseEnter(object sender, EventArgs e)
        {
            ziyuanku_Stu.BackgroundImage = ImageHelper.GetImage("s资源库-悬停点击", "png");
        }

        private void ziyuanku_Stu_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "s资源库-悬停点击")
            {
                ziyuanku_Stu.BackgroundImage = ImageHelper.GetImage("s资源库-原", "png");
            }
        }

        private void jiaocheng_Stu_MouseEnter(object sender, EventArgs e)
        {
            jiaocheng_Stu.BackgroundImage = ImageHelper.GetImage("s使用教程-悬停点击", "png");
        }

        private void jiaocheng_Stu_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "s使用教程-悬停点击")
            {
                jiaocheng_Stu.BackgroundImage = ImageHelper.GetImage("s使用教程-原", "png");
            }
        }
        #endregion

        #region 下拉菜单项悬停
        /// <summary>
        /// 鼠标移入下拉菜单项：按 Tag 把对应菜单项设为悬停颜色（移出时 panel_MouseLeave 恢复 54, 64, 73）
        /// </summary>
        private void panel_MouseEnter(object sender, EventArgs e)
        {
            // Tag stays empty when the sender is neither a Panel nor a Label, so no case below
            // matches and nothing changes.
            string Tag = String.Empty;
            Panel pan = sender as Panel;
            if (pan != null)
            {
                Tag = pan.Tag.ToString();
            }
            else
            {
                Label lab = sender as Label;
                if (lab != null)
                {
                    Tag = lab.Tag.ToString();
                }
            }
            // Each Tag names one menu item; a tag with no case here leaves every colour unchanged.
            switch (Tag)
            {
                case "ResourceNameManager":
                    ziyuankuguanli1.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResourceCatalogueManager":    //资源库目录管理
                    ziyuankumuluguanli.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResourceManager":    //资源管理
                    ziyuanguanli.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResourceFunctionManager":
                    ziyuankuquanxianfenpei.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "RoleFunctionManager":    //功能权限分配
                    gongnengquanxianfenpei.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "FileInfoSetting":    //上传资料信息设置
                    shangchuanziliaoxinxishezhi.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "OperateTime":    //操作时段设置
                    pingtaicaozuoshiduanshezhi.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "OperatelogManager":    //安全审计
                    anquanshenji.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "AddRecordNew":    //项目信息录入(学生)
                    xiangmuluruStudent.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "TeacherAddRecord":    //项目信息录入（教师）
                    xiangmulru.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "StudentEvaluationNew":    //学生自评
                    studentziping.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "TeacherEvaluation":    //教师评价
                    teacherPingJia.BackColor = Color.FromArgb(1, 107, 255);
                    // This tag lights two panels, so one Tag can drive items shown in different
                    // menus.
                    pnl_PartyEva.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ClassmateEva":  //同学评价
                    panel_ClassmateEva.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ParentEva":    //家长评价
                    panel_parent.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "Query":    //综合查询
                    panel_Query.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ThirdPartyPermissionAsign":  //第三方机构权限分配
                    thirdpartypermission.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "TeacherPermissionAsign":     //教师权限分配
                    teacherpermission.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "StudentChaXunAndOutput"://学生综合查询及导出
                    StuChaXunAndOut.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "OrganInfoManager":    //机构管理
                    panel_Organ.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "course":    //课程管理
                    panel_course.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "class":    //班级管理
                    panel_class.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResultByOrgan":    //按机构查询
                    // Querying by organisation lights all three level panels (county, school,
                    // class) together.
                    pnl_ResultByCounty.BackColor = Color.FromArgb(1, 107, 255);
                    pnl_ResultBySchool.BackColor = Color.FromArgb(1, 107, 255);
                    pnl_ResultByClass.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResultByYear":   //按学年查询
                    pnl_ResultByYear.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "UserManager"://用户管理
                    pal_UserManager.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ParentAddRecord":  //家长项目录信息
                    xiangmulruparent.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ProfessionalManage":    //专业管理
                    pnl_ProfessionalManage.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "RegistNum":
                    RegistNum.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "RecordNum":
                    RecordNum.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "RecordNumbyProject":
                    RecordNumbyProject.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "RecordNumbyProjectDetail":
                    RecordNumbyProjectDetail.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "ResultNumbyProject":
                    ResultNumbyProject.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "SchoolActivatedState":
                    SchoolActivatedState.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "AddReocrdSameByTeacher":
                    AddReocrdSameByTeacher.BackColor = Color.FromArgb(1, 107, 255);
                    break;
                case "SameEvaluationByTeacher":
                    SameEvaluationByTeacher.BackColor = Color.FromArgb(1, 107, 255);
                    break;
            }
        }
        #endregion
    }
}
