/*
 * Handles the main window's interaction: toggling the module menus, embedding the current child
 * form, exiting or logging out, choosing a start page by role, and swapping button images on
 * hover. btn_Menu_Click toggles a module button between open and closed, using its AccessibleName
 * as a 是/否 flag. It calls AdJust to show or hide that module's submenu panel, then places
 * FrmChuangTi inside panel_ChuangTi. Shared fields link the handlers: LastButton and LastInmage
 * let a new click restore the previous button, LastPanel lets AdJust hide the panel shown last,
 * and ImageName, set through RecodImage, tells the hover handlers which module stays highlighted.
 * if_edited, set by Main_OnInput, combines with if_inprojectadd and the two add-file flags to
 * decide whether closing or logging out warns about unsaved work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrotia.个人记录;
using Fenrotia.权限分配;
using AlneDor;
namespace Fenrotia
{
    public partial class Main : StabdardForm
    {
        /// <summary>
        /// 打开孤儿页面，触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_OnInput(object sender, MyEventArgs e)
        {
            // Stores the edit flag carried by the event; btn_Close_Click and btn_Return_Click read
            // if_edited to decide whether to warn about unsaved work.
            if_edited = e.par;
        }


        /// <summary>
        /// 退出登录获取对应的值
        /// </summary>
        /// <param name="result"></param>
        public void ReturnResultEvent(string result)
        {
            // Keeps the string passed in as ResultInfo, where this form reads it later.
            ResultInfo = result;
        }
        /// <summary>
        /// 用于赋值当前界面中的FileViewModel属性
        /// </summary>
        /// <param name="fileViewModelTemp"></param>
        public void UpdateResultEvent(FileViewModel fileViewModelTemp)
        {
            // Replaces fileViewModel with a new object and copies each property listed here from
            // the argument, so the form no longer refers to the caller's instance. A property
            // added to FileViewModel must be copied here too, or it keeps its default value on
            // this copy.
            fileViewModel = null; fileViewModel = new FileViewModel();
            fileViewModel.UserLogin = fileViewModelTemp.UserLogin;
            fileViewModel.FileName = fileViewModelTemp.FileName;
            fileViewModel.FileExtension = fileViewModelTemp.FileExtension;
            fileViewModel.FileLocalPath = fileViewModelTemp.FileLocalPath;
            fileViewModel.FileServerPath = fileViewModelTemp.FileServerPath;
            fileViewModel.FileLength = fileViewModelTemp.FileLength;
            fileViewModel.FileLengthShow = fileViewModelTemp.FileLengthShow;
            fileViewModel.FileState = fileViewModelTemp.FileState;
            fileViewModel.ProgressBarValue = fileViewModelTemp.ProgressBarValue;
            fileViewModel.FileFrom = fileViewModelTemp.FileFrom;
            fileViewModel.FileTo = fileViewModelTemp.FileTo;
            fileViewModel.IFDirectory = fileViewModelTemp.IFDirectory;
            fileViewModel.FileOffsetUp = fileViewModelTemp.FileOffsetUp;
            fileViewModel.FileOffsetDown = fileViewModelTemp.FileOffsetDown;
            fileViewModel.ErrorInfo = fileViewModelTemp.ErrorInfo;
        }

        /// <summary>
        /// 切换各大模块的菜单显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Menu_Click(object sender, EventArgs e)
        {
            // The sender must be a Button whose Tag is set, and LastButton must already refer to a
            // button, because both are dereferenced before any check. Code-driven callers such as
            // EvaluationSchedule_Show pass a button and a null e.
            Button btt = sender as Button;
            // The Tag string picks the module. A tag with no matching case changes no button state
            // and goes straight to the embedding step below.
            switch (btt.Tag.ToString())
            {
                //系统管理
                case "SystemManage":
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            // When the user switches to a different module, the previous button
                            // gets back the plain image saved in LastInmage and is marked closed,
                            // so only one module looks open. Clicking the same button again skips
                            // this and toggles below.
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        // LastInmage takes this module's plain image before toggling, so a later
                        // click on another module can restore this button. For example, after
                        // clicking SystemManage and then xinxiguanli, the SystemManage button is
                        // reset to 系统管理-原.
                        LastInmage = ImageHelper.GetImage("系统管理-原", "png");
                        // AccessibleName acts as the open flag. 否 means closed, so this click
                        // opens the module; 是 means open, so the else branch closes it.
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("系统管理-点击", "png");
                            // Shows panel_System next to this button. This case and
                            // ResourceManager open their panel even when e is null.
                            AdJust(btt, panel_System, true);
                            btt.AccessibleName = "是";
                            // ImageName now holds the clicked marker, which stops the hover
                            // handlers from replacing the highlighted image. The marker uses an
                            // underscore where the image name uses a hyphen.
                            RecodImage("系统管理_点击");
                        }
                        else
                        {
                            // On closing, the button stays highlighted when the embedded form is
                            // one of this module's pages, matched by window title; otherwise it
                            // reverts to the plain image. With no embedded form, the image is left
                            // as it was.
                            if (FrmChuangTi != null)
                            {
                                // These titles are the system-management pages. A new page under
                                // this module needs its Text added here to keep the button
                                // highlighted after the menu closes.
                                if (FrmChuangTi.Text == "平台操作时段设置" || FrmChuangTi.Text == "上传资料信息设置" || FrmChuangTi.Text == "安全审计" || FrmChuangTi.Text == "功能权限分配" || FrmChuangTi.Text == "用户管理")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("系统管理-点击", "png");
                                    RecodImage("系统管理_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("系统管理-原", "png");
                                    RecodImage("系统管理_原");
                                }
                            }
                            // Hides panel_System and records it as LastPanel whether or not a form
                            // is embedded.
                            AdJust(btt, panel_System, false);
                            btt.AccessibleName = "否";
                        }
                        // Recording the clicked button lets the next click detect a switch between
                        // modules.
                        LastButton = btt; 
                        break;
                    }
                //信息管理
                case "xinxiguanli":
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        LastInmage = ImageHelper.GetImage("信息管理-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("信息管理-点击", "png");
                            // A null e comes only from code-driven calls, since a real click
                            // supplies event args. In that case the button is highlighted and
                            // flagged 是, but panel_xinxiguanli stays hidden.
                            if (e != null)
                            {
                                AdJust(btt, panel_xinxiguanli, true);
                            }
                            btt.AccessibleName = "是";
                            RecodImage("信息管理_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // Only the organization, class and course pages keep this button
                                // highlighted when its menu closes.
                                if (FrmChuangTi.Text == "机构管理" || FrmChuangTi.Text == "班级管理" || FrmChuangTi.Text == "课程管理")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("信息管理-点击", "png");
                                    RecodImage("信息管理_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("信息管理-原", "png");
                                    RecodImage("信息管理_原");
                                }
                            }
                            AdJust(btt, panel_xinxiguanli, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                //项目管理
                case "RecordManage":
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        // This case reuses the 信息管理 images and markers and calls no AdJust. It
                        // therefore toggles only the button image and its 是/否 flag, without
                        // showing any submenu panel.
                        LastInmage = ImageHelper.GetImage("信息管理-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("信息管理-点击", "png");
                            btt.AccessibleName = "是";
                            RecodImage("信息管理_点击");
                        }
                        else
                        {
                            // Unlike the other modules, a second click reverts to the plain image
                            // without checking which form is embedded.
                            btt.BackgroundImage = ImageHelper.GetImage("信息管理-原", "png");
                            btt.AccessibleName = "否";
                            RecodImage("信息管理_原");
                        }
                        LastButton = btt;
                        break;
                    }
                //数据统计
                case "tongji":
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        // Data statistics follows the same toggle pattern, with pnl_TongJi as the
                        // submenu panel.
                        LastInmage = ImageHelper.GetImage("数据统计-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("数据统计-点击", "png");
                            // EvaluationSchedule_Show passes a null e. That call highlights this
                            // button without opening pnl_TongJi and then opens the evaluation
                            // progress page directly.
                            if (e != null)
                            {
                                AdJust(btt, pnl_TongJi, true);
                            }
                            btt.AccessibleName = "是";
                            RecodImage("数据统计_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // Six statistics page titles keep the highlight when this menu
                                // closes.
                                if (FrmChuangTi.Text == "注册人数查询" || FrmChuangTi.Text == "已录入项目人数查询" || FrmChuangTi.Text == "按项目查询已录入人数" || FrmChuangTi.Text == "按项目查询录入明细" || FrmChuangTi.Text == "按项目查询评价数量" || FrmChuangTi.Text == "学校激活状态统计")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("数据统计-点击", "png");
                                    RecodImage("数据统计_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("数据统计-原", "png");
                                    RecodImage("数据统计_原");
                                }
                            }
                            AdJust(btt, pnl_TongJi, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                // AddRecord and ParentAddRecord both drive panel_Project with the 项目信息 images.
                // They differ only in which titles keep the highlight.
                case "AddRecord":   //项目信息
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        LastInmage = ImageHelper.GetImage("项目信息-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");
                            if (e != null)
                            {
                                AdJust(btt, panel_Project, true);
                            }
                            btt.AccessibleName = "是";
                            RecodImage("项目信息_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // Only the student entry page and the project information page
                                // count as this module's pages.
                                if (FrmChuangTi.Text == "项目信息录入（学生）" || FrmChuangTi.Text == "项目信息")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");
                                    RecodImage("项目信息_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目信息-原", "png");
                                    RecodImage("项目信息_原");
                                }
                            }
                            AdJust(btt, panel_Project, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                // Project evaluation uses pnl_PingJia as its submenu panel.
                case "StudentEvaluation":   //项目评价
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否"; 
                        }
                        LastInmage = ImageHelper.GetImage("项目评价-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("项目评价-点击", "png");
                            if (e != null)
                            {
                                AdJust(btt, pnl_PingJia, true); 
                            }
                            btt.AccessibleName = "是";
                            RecodImage("项目评价_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // The student self-evaluation, teacher evaluation and batch
                                // evaluation pages keep the highlight.
                                if (FrmChuangTi.Text == "学生自评" || FrmChuangTi.Text == "教师评价" || FrmChuangTi.Text == "批量评价")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目评价-点击", "png");
                                    RecodImage("项目评价_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目评价-原", "png");
                                    RecodImage("项目评价_原"); 
                                }
                            }
                            AdJust(btt, pnl_PingJia, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                // Permission assignment uses panel_Permission as its submenu.
                case "PermissionAssign":  //权限分配
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        LastInmage = ImageHelper.GetImage("权限分配-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("权限分配-点击", "png");
                            if (e != null) 
                            {
                                AdJust(btt, panel_Permission, true);
                            }
                            btt.AccessibleName = "是";
                            RecodImage("权限分配_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // The third-party and teacher permission pages keep the highlight.
                                if (FrmChuangTi.Text == "第三方机构权限分配" || FrmChuangTi.Text == "教师权限分配")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("权限分配-点击", "png");
                                    RecodImage("权限分配_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("权限分配-原", "png");
                                    RecodImage("权限分配_原");
                                }
                            }
                            AdJust(btt, panel_Permission, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                // Like SystemManage, the resource library module opens its panel even when e is
                // null.
                case "ResourceManager":    //资源库管理
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        LastInmage = ImageHelper.GetImage("资源库管理-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("资源库管理-点击", "png");
                            AdJust(btt, panel_RescoureManager, true);
                            btt.AccessibleName = "是";
                            RecodImage("资源库管理_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // Four resource page titles keep the highlight.
                                if (FrmChuangTi.Text == "资源权限管理" || FrmChuangTi.Text == "资源库管理" || FrmChuangTi.Text == "资源库目录管理" || FrmChuangTi.Text == "资源管理")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("资源库管理-点击", "png");
                                    RecodImage("资源库管理_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("资源库管理-原", "png");
                                    RecodImage("资源库管理_原");
                                }
                            }
                            AdJust(btt, panel_RescoureManager, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                // The parent variant of project information uses the same button images,
                // LastInmage value and panel_Project as AddRecord.
                case "ParentAddRecord":    //家长项目信息
                    {
                        //先比较最新点击的图片和上次点击的图片 如果不一致 则恢复
                        if (btt.Name != LastButton.Name)
                        {
                            LastButton.BackgroundImage = LastInmage;
                            LastButton.AccessibleName = "否";
                        }
                        LastInmage = ImageHelper.GetImage("项目信息-原", "png");
                        if (btt.AccessibleName == "否")
                        {
                            btt.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");

                            if (e != null)
                            {
                                AdJust(btt, panel_Project, true);
                            }
                            btt.AccessibleName = "是";
                            RecodImage("项目信息_点击");
                        }
                        else
                        {
                            if (FrmChuangTi != null)
                            {
                                // Adds the parent entry page to the AddRecord title list.
                                if (FrmChuangTi.Text == "项目信息录入（学生）" || FrmChuangTi.Text == "项目信息"||FrmChuangTi.Text=="项目信息录入（家长）")
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");
                                    RecodImage("项目信息_点击");
                                }
                                else
                                {
                                    btt.BackgroundImage = ImageHelper.GetImage("项目信息-原", "png");
                                    RecodImage("项目信息_原");
                                }
                            }
                            AdJust(btt, panel_Project, false);
                            btt.AccessibleName = "否";
                        }
                        LastButton = btt;
                        break;
                    }
                case "evaluation_report"://评估报告
                    {
                        // Only shows a notice. LastButton, LastInmage and the flags stay as they
                        // were, so the previously opened module keeps its state.
                        ShowTiShi("此功能尚未开放，敬请期待！", "2", false);
                        break;
                    }
            }
            // Runs after every tag, including unmatched ones and the notice case. WinForms rejects
            // a Form with TopLevel true as a child control, so TopLevel must be false before it
            // goes into panel_ChuangTi's Controls. Removing the border makes the form look like
            // part of the panel.
            if (FrmChuangTi != null)
            {
                //把窗口设置为无边框
                FrmChuangTi.FormBorderStyle = FormBorderStyle.None;
                ////将创体类型的窗口设置为控件
                FrmChuangTi.TopLevel = false;

                ////将创体类型的窗口放在pannel这种控件内 
                panel_ChuangTi.Controls.Add(FrmChuangTi);

                //窗体铺满panel
                FrmChuangTi.Width = panel_ChuangTi.Width;
                // The form is sized to the panel once, here. With the anchor below, later panel
                // resizes stretch its width but not its height.
                FrmChuangTi.Height = panel_ChuangTi.Height;
                FrmChuangTi.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

                //展示窗口
                FrmChuangTi.Show();
            }
        }
        /// <summary>
        /// 设置菜单打开的时候对应的面板的可见性
        /// </summary>
        /// <param name="btt"></param>
        /// <param name="pan"></param>
        /// <param name="FfShouw"></param>
        private void AdJust(Button btt, Panel pan, bool FfShouw)
        {
            // AdJust hides LastPanel first in both branches, so LastPanel must refer to a panel
            // before the first call. A null pan only hides that panel and, when closing, clears
            // LastButton's flag; LastPanel is not replaced.
            if (pan == null)
            {
                LastPanel.Visible = false;
                if (FfShouw == false)
                {
                    if (LastButton != null)
                    {
                        LastButton.AccessibleName = "否";
                    }
                }
            }
            else
            {
                LastPanel.Visible = false;
                // Reparenting into panel_ChuangTi puts the submenu in the same container as the
                // embedded form, so the submenu can be drawn over it.
                pan.Parent = panel_ChuangTi;
                if (FfShouw == true)
                {
                    pan.Left = 0;
                    // The vertical position is the clicked button's Top minus the header height.
                    // For example, a button at Top 200 with a 60-pixel panel_Top puts the panel at
                    // Top 140 inside panel_ChuangTi; Left is pinned to 0.
                    pan.Top = btt.Top - panel_Top.Height;
                    pan.Visible = true;
                    // BringToFront keeps the submenu above the other controls in panel_ChuangTi,
                    // including the embedded form.
                    pan.BringToFront();
                }
                else
                {
                    pan.Visible = false;
                }
                // Saved even when the panel was just hidden, so the next AdJust call hides this
                // one.
                LastPanel = pan;
            }
        }

        /// <summary>
        /// 主界面上关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // This is the default prompt; the unsaved-work warning below replaces it.
            string ssInfo = "确定要退出吗?";
            // The warning applies only while a project is being added and something has changed:
            // if_edited from Main_OnInput, or either add-file control reporting a first file. The
            // operators short-circuit, so when if_inprojectadd is false, neither addFileNew nor
            // addFile is read.
            if (if_inprojectadd && (if_edited || addFileNew.if_firstaddfile == true || addFile.if_firstaddfile == true))
            {
                ssInfo = "当前项目未保存,确定要退出吗?";
            }
          // The prompt is shown with true. A Cancel result keeps the window open; any other result
          // goes on to close it.
          DialogResult  dret = ShowTiShi(ssInfo, "2", true);
            if (dret == DialogResult.Cancel)
            {
                return;
            }

            // Cancel marks a plain exit for whatever reads the form's DialogResult, while the
            // logout paths set Retry instead.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 主界面上对应的小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 主界面上注销用户按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Return_Click(object sender, EventArgs e)
        {
            // Logout prompts only when the project being added has unsaved changes; otherwise it
            // closes at once without asking.
            string ssInfo = "确定要退出吗?";
            // Uses the same unsaved-work test as btn_Close_Click, with the same short-circuit
            // order.
            if (if_inprojectadd && (if_edited || addFileNew.if_firstaddfile == true || addFile.if_firstaddfile == true))
            {
                ssInfo = "当前项目未保存,确定要退出吗?";
                DialogResult dret = ShowTiShi(ssInfo, "2", true);
                if (dret == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Retry marks a logout, distinguishing it from the Cancel set by btn_Close_Click.
            this.DialogResult = DialogResult.Retry;
            Close();
        }

      
        /// <summary>
        /// 显示顶部的默认面板信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Shown(object sender, EventArgs e)
        {
            // Opens a start page chosen by role id, by simulating a click through
            // btn_Function_Click with the Shown event args. For example, r001 and r007 both land
            // on xiangmuguanli, and an id not listed opens nothing.
            if (roleid == "r003")
            {
                btn_Function_Click(teacherPingJia, e);
            }
            else if (roleid == "r004")
            {
                // A missing IFXiuGaiStudentInfo entry counts as 否, which sends r004 to luru_Stu.
                // Only the exact value 是 opens Info_Stu.
                string s_sql = Global.Items.ContainsKey("IFXiuGaiStudentInfo") == false ? "否" : Global.Items["IFXiuGaiStudentInfo"].ToString();
                if (s_sql == "是")
                {
                    btn_Function_Click(Info_Stu, e);
                }
                else
                {
                    btn_Function_Click(luru_Stu, e); 
                }
            }
            else if (roleid == "r005")
            {
                btn_Function_Click(panel_parent, e);
            }
            else if (roleid == "r008")
            {
                btn_Function_Click(pnl_PartyEva, e);
            }
            else if (roleid == "r001")
            {
                btn_Function_Click(xiangmuguanli, e);
            }
            else if (roleid == "r002")
            {
                btn_Function_Click(pal_UserManager, e);
            }
            else if (roleid == "r007")
            {
                btn_Function_Click(xiangmuguanli, e);
            }
            else if (roleid == "r006")
            {
                btn_Function_Click(gongnengquanxianfenpei, e);
            }
        }
        /// <summary>
        /// 当评价任务编辑时，跳转到权限界面
        /// </summary>
        public void PingJiaTask_Shown()
        {
            // Jumps to the permission page by passing a null e to btn_Function_Click, as the other
            // code-driven navigations do.
            btn_Function_Click(quanxianfenpei, null);
        }

        /// <summary>
        /// 回到系统首页
        /// </summary>
        private void Shown_Main()
        {
            // Returns to btn_FormMain's page through the same function dispatcher.
            btn_Function_Click(btn_FormMain, null);
        }
        /// <summary>
        /// 点击  数据统计-评价进度查询
        /// </summary>
        public  void EvaluationSchedule_Show() 
        {
            // Toggling tongji with a null e highlights the statistics button without showing
            // pnl_TongJi. If tongji is already flagged 是, this call takes the closing branch
            // instead.
            btn_Menu_Click (tongji, null);
            // Then opens the evaluation progress page itself.
            btn_Function_Click(EvaluationSchedule, null);
        }

        private void btn_Help_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }

        /// <summary>
        /// The module hover handlers compare against ImageName to decide whether to swap images.
        /// </summary>
        private void RecodImage(string Name)
        {
            ImageName = Name;
        }

        private void link_ZhuXiao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Logs out immediately, with no unsaved-work prompt, unlike btn_Return_Click.
            this.DialogResult = DialogResult.Retry;
            Close();
        }

        private void panel_Top_MouseMove(object sender, MouseEventArgs e)
        {
            // Header mouse events are passed to the form's own mouse handling, so the header panel
            // reacts as the form does. The coordinates in e stay relative to panel_Top.
            this.OnMouseMove(e);
        }

        private void panel_Top_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void panel_Top_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }




        private void btn_FormMain_MouseEnter(object sender, EventArgs e)
        {
            // The hover image appears only when this module is not the selected one recorded in
            // ImageName, so the clicked image survives the mouse passing over it.
            if (ImageName != "系统首页_点击")
            {
                btn_FormMain.BackgroundImage = ImageHelper.GetImage("系统首页-悬停", "png");
            }
        }

        private void btn_FormMain_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the plain image under the same condition, so a selected button is
            // not reset.
            if (ImageName != "系统首页_点击")
            {
                btn_FormMain.BackgroundImage = ImageHelper.GetImage("系统首页-原", "png");
            }
        }


        private void btn_SystemManage_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "系统管理_点击")
            {
                xitongguanli.BackgroundImage = ImageHelper.GetImage("系统管理-原", "png");
            }
        }

        private void btn_SystemManage_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "系统管理_点击")
            {
                xitongguanli.BackgroundImage = ImageHelper.GetImage("系统管理-悬停", "png");
            }
        }


        private void btn_RecordManage_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "信息管理_点击")
            {
                xinxiguanli.BackgroundImage = ImageHelper.GetImage("信息管理-悬停", "png");
            }
        }

        private void btn_RecordManage_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "信息管理_点击")
            {
                xinxiguanli.BackgroundImage = ImageHelper.GetImage("信息管理-原", "png");
            }
        }

        private void btn_ProjectManager_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "项目管理_点击")
            {
                xiangmuguanli.BackgroundImage = ImageHelper.GetImage("项目管理-悬停", "png");
            }
        }

        private void btn_ProjectManager_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "项目管理_点击")
            {
                xiangmuguanli.BackgroundImage = ImageHelper.GetImage("项目管理-原", "png");
            }
        }

        private void btn_ResourceManager_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "资源库管理_点击")
            {
                ziyuankuguanli.BackgroundImage = ImageHelper.GetImage("资源库管理-悬停", "png");
            }
        }

        private void btn_ResourceManager_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "资源库管理_点击")
            {
                ziyuankuguanli.BackgroundImage = ImageHelper.GetImage("资源库管理-原", "png");
            }
        }

        private void btn_RemarkManager_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "项目信息_点击")
            {
                // xueshengjilu is keyed on the 项目信息 marker, which both AddRecord and
                // ParentAddRecord record.
                xueshengjilu.BackgroundImage = ImageHelper.GetImage("项目信息-悬停", "png");
            }
        }

        private void btn_RemarkManager_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "项目信息_点击")
            {
                xueshengjilu.BackgroundImage = ImageHelper.GetImage("项目信息-原", "png");
            }
        }

        private void btt_EvaluateManager_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "项目评价_点击")
            {
                xueshengpingjia.BackgroundImage = ImageHelper.GetImage("项目评价-悬停", "png");
            }
        }

        private void btt_EvaluateManager_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "项目评价_点击")
            {
                xueshengpingjia.BackgroundImage = ImageHelper.GetImage("项目评价-原", "png");
            }
        }

        private void btt_Infor_MouseEnter(object sender, EventArgs e)
        {
            // There is no selection check here: the personal center and logout buttons always
            // switch between the hover and plain images.
            btt_Infor.BackgroundImage = ImageHelper.GetImage("个人中心-悬停点击", "png");
        }

        private void btt_Infor_MouseLeave(object sender, EventArgs e)
        {
            btt_Infor.BackgroundImage = ImageHelper.GetImage("个人中心-原", "png");
        }
        private void btn_Return_MouseEnter(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("注销用户-悬停点击", "png");
        }

        private void btn_Return_MouseLeave(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("注销用户-原", "png");
        }

        private void btn_Min_MouseEnter(object sender, EventArgs e)
        {
            // Role r004 uses its own image set for the minimize and close buttons; every other
            // role uses the main window set.
            if (roleid == "r004")
            {
                btn_Min.BackgroundImage = ImageHelper.GetImage("s小化-悬停点击", "png");
            }
            else
            {
                btn_Min.BackgroundImage = ImageHelper.GetImage("主界面-小化-悬停点击", "png");
            }
        }

        private void btn_Min_MouseLeave(object sender, EventArgs e)
        {
            if (roleid == "r004")
            {
                btn_Min.BackgroundImage = ImageHelper.GetImage("s小化 -原", "png");
            }
            else
            {
                btn_Min.BackgroundImage = ImageHelper.GetImage("主界面-小化-原", "png");
            }
        }

        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            if (roleid == "r004")
            {
                btn_Close.BackgroundImage = ImageHelper.GetImage("s关闭-悬停点击", "png");
            }
            else
            {
                btn_Close.BackgroundImage = ImageHelper.GetImage("主界面-关闭-悬停点击", "png");
            }
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            if (roleid == "r004")
            {
                btn_Close.BackgroundImage = ImageHelper.GetImage("s关闭-原", "png");
            }
            else
            {
                btn_Close.BackgroundImage = ImageHelper.GetImage("主界面-关闭-原", "png");
            }
        }
        private void quanxianfenpei_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "权限分配_点击")
            {
                quanxianfenpei.BackgroundImage = ImageHelper.GetImage("权限分配-悬停", "png");
            }
        }

        private void quanxianfenpei_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "权限分配_点击")
            {
                quanxianfenpei.BackgroundImage = ImageHelper.GetImage("权限分配-原", "png");
            }
        }




        private void butt_EvaluationResultManager_MouseEnter(object sender, EventArgs e)
        {
            if (ImageName != "数据统计_点击")
            {
                // Statistics uses the 悬停点击 image variant for hover rather than 悬停.
                tongji.BackgroundImage = ImageHelper.GetImage("数据统计-悬停点击", "png");
            }
        }

        private void butt_EvaluationResultManager_MouseLeave(object sender, EventArgs e)
        {
            if (ImageName != "数据统计_点击")
            {
                tongji.BackgroundImage = ImageHelper.GetImage("数据统计-原", "png");
            }
        }


        private void panel_MouseLeave(object sender, EventArgs e)
        {
            // If the sender is neither a Panel nor a Label, Tag stays empty and no case below
            // matches.
            string Tag = String.Empty;
            Panel pan = sender as Panel;
            if (pan != null)
            {
                // Every panel or label wired to this handler must have its Tag set, because
                // ToString is called on it directly.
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
            // Each tag resets the background of its submenu item to RGB(54, 64, 73). An unknown
            // tag leaves every color unchanged.
            switch (Tag)
            {
                case "ResourceNameManager":
                    ziyuankuguanli1.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ResourceCatalogueManager":    //资源库目录管理
                    ziyuankumuluguanli.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                // This tag resets only ziyuanguanli. A Button sender with the same tag never
                // reaches this case, because only Panel and Label senders are read.
                case "ResourceManager":    //资源管理
                    ziyuanguanli.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ResourceFunctionManager":
                    ziyuankuquanxianfenpei.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "RoleFunctionManager":    //功能权限分配
                    gongnengquanxianfenpei.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "FileInfoSetting":    //上传资料信息设置
                    shangchuanziliaoxinxishezhi.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "OperateTime":    //操作时段设置
                    pingtaicaozuoshiduanshezhi.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "OperatelogManager":    //安全审计
                    anquanshenji.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "AddRecordNew":    //项目信息录入(学生)
                    xiangmuluruStudent.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "TeacherAddRecord":    //项目信息录入（教师）
                    xiangmulru.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "StudentEvaluationNew":    //学生自评
                    studentziping.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "TeacherEvaluation":    //教师评价
                    // The teacher evaluation tag resets both teacherPingJia and pnl_PartyEva, so
                    // leaving either item clears both.
                    teacherPingJia.BackColor = Color.FromArgb(54, 64, 73);
                    pnl_PartyEva.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ClassmateEva":  //同学评价
                    panel_ClassmateEva.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ParentEva":    //家长评价
                    panel_parent.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "Query":    //综合查询
                    panel_Query.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ThirdPartyPermissionAsign":  //第三方机构权限分配
                    thirdpartypermission.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "TeacherPermissionAsign":     //教师权限分配
                    teacherpermission.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "StudentChaXunAndOutput"://学生综合查询及导出
                    StuChaXunAndOut.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "OrganInfoManager":    //机构管理
                    panel_Organ.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "course":    //课程管理
                    panel_course.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "class":    //班级管理
                    panel_class.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ResultByOrgan":    //按机构查询
                    // One tag covers the county, school and class result items, so all three reset
                    // together.
                    pnl_ResultByCounty.BackColor = Color.FromArgb(54, 64, 73);
                    pnl_ResultBySchool.BackColor = Color.FromArgb(54, 64, 73);
                    pnl_ResultByClass.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ResultByYear":   //按学年查询
                    pnl_ResultByYear.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "UserManager"://用户管理
                    pal_UserManager.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ParentAddRecord":  //家长项目录信息
                    xiangmulruparent.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ProfessionalManage":    //专业管理
                    pnl_ProfessionalManage.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "RegistNum":
                    RegistNum.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "RecordNum":
                    RecordNum.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "RecordNumbyProject":
                    RecordNumbyProject.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "RecordNumbyProjectDetail":
                    RecordNumbyProjectDetail.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "ResultNumbyProject":
                    ResultNumbyProject.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "SchoolActivatedState":
                    SchoolActivatedState.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "AddReocrdSameByTeacher":
                    AddReocrdSameByTeacher.BackColor = Color.FromArgb(54, 64, 73);
                    break;
                case "SameEvaluationByTeacher":
                    SameEvaluationByTeacher.BackColor = Color.FromArgb(54, 64, 73);
                    break;
            }
        }

    }
}
