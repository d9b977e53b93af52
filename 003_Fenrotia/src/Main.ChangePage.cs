/*
 * Routes a navigation click to the page that fills panel_ChuangTi. ChangeProjct reads the Tag
 * string from the Button, Panel or Label that raised the click, resets some edit flags, hides the
 * menu panels, and then switches on that tag. Most cases check IFINTime with the page title and
 * compare that title with the page already held in FrmChuangTi. They then either return, or close
 * that page and build a new one whose GetLocation and GetSize events are wired to Main. Top-level
 * buttons also swap background images through LastButton and LastInmage, which persist between
 * calls. A shared tail embeds whatever FrmChuangTi holds as a borderless child of panel_ChuangTi.
 */
using System;
using System.Windows.Forms;

using FenrotiaSystemModel;
using ICSharpCode.SharpZipLib.Zip;
using Fenrotia.个人记录;
using Fenrotia.系统管理;
using AlviLio;
using System.ServiceModel;
using Fenrotia.学生评价;
using AlneDor;
using Fenrotia.项目管理;
using Fenrotia.信息统计;
using Fenrotia.权限分配;
using Fenrotia.评价结果统计;
using Fenrotia.基础信息管理;
using MediaReduce;
namespace Fenrotia
{
    public partial class Main : StabdardForm
    {

        //切换项目
        private void ChangeProjct(object sender)
        {
            // Both if_firstaddfile flags and if_edited are cleared on every call, before the tag
            // is even read, so a click that later ends in an early return still leaves all three
            // false.
            addFileNew.if_firstaddfile = false;
            addFile.if_firstaddfile = false;
            if_edited = false;
            //初始化所有menu 
            panel_System.Visible = false;
            panel_RescoureManager.Visible = false;
            panel_Evaluation.Visible = false;
            //初始化参数
            string tagstr = string.Empty;
            // The tag comes from the first of Button, Panel or Label that the sender casts to. btn
            // stays non-null only for a Button, and later cases rely on that for image swapping
            // and for the argument passed to AdJust. Any other sender type leaves tagstr empty, so
            // no case matches and only the shared tail runs on the current FrmChuangTi.
            Button btn = sender as Button;
            if (btn != null)
                tagstr = btn.Tag.ToString();
            else
            {
                // A Panel sender is remembered only through its Tag here; the cases below test the
                // sender again to decide which ancestor to hide when the page is already open.
                Panel btnpanel = sender as Panel;
                if (btnpanel != null)
                    tagstr = btnpanel.Tag.ToString();
                else
                {
                    // Label is the last type tried. When the sender is none of the three, tagstr
                    // keeps string.Empty, which also clears if_inprojectadd below.
                    Label btnlbl = sender as Label;
                    if (btnlbl != null)
                        tagstr = btnlbl.Tag.ToString();
                }
            }
            //项目新增判断
            if (tagstr == "AddRecordNew" || tagstr == "TeacherAddRecord" || tagstr == "ParentAddRecord" || tagstr == "AddReocrdSameByTeacher")
            {
                // The flag is set before the switch runs, so it reflects the clicked tag even when
                // the matching case later returns without opening a page.
                if_inprojectadd = true;
            }
            else
            {
                // Every tag outside the four record-entry tags clears the flag, including an empty
                // tag and the two placeholder tags at the end of the switch.
                if_inprojectadd = false;
            }



            //切换处理
            switch (tagstr)
            {
                // The home case is the only one that shows pnl_Main and hides pictureBox1, and it
                // never asks IFINTime. Everything below depends on the sender being a Button.
                case "FormMain":
                    // pictureBox1 and pnl_Main are swapped here before any early return, so a
                    // re-click on home still leaves pnl_Main showing.
                    pictureBox1.Visible = false;
                    pnl_Main.Visible = true;
                    // A Panel or Label tagged FormMain returns at once. At that point the menu
                    // panels are already hidden and the two visibility changes above have already
                    // been applied.
                    if (btn != null)
                    {
                        // The highlight is moved only when a different button is clicked. Clicking
                        // the button that is already LastButton skips this block and goes on to
                        // the title check below without changing any image.
                        if (btn.Name != this.LastButton.Name)
                        {
                            // LastInmage always holds the unclicked image of LastButton, so
                            // assigning it back removes the previous button's highlight. Example:
                            // button X was last and home is clicked. X receives its saved original
                            // and is marked 否. LastInmage then becomes home's original, so the
                            // next switch can restore home.
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("系统首页-原", "png");
                            // AccessibleName acts as a per-button pressed flag. A value of 否 or
                            // null selects the clicked image and stores 是. The value 是 selects the
                            // original image and stores 否. Each path calls AdJust with true and
                            // hands RecodImage a name for the chosen image.
                            if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("系统首页-点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("系统首页_点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("系统首页-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("系统首页_原");
                            }
                            // LastButton is replaced only after the image has been chosen, so the
                            // restore step on the next call uses this button together with the
                            // LastInmage value set just above.
                            this.LastButton = btn;
                        }
                    }
                    else
                    {
                        // A non-Button sender with the home tag returns here. FrmChuangTi is left
                        // untouched and the shared tail never runs.
                        return;
                    }
                    // A page already titled 欢迎页 is kept. The method returns before the shared
                    // tail, so the welcome page is neither closed nor added to the panel again.
                    if (FrmChuangTi != null)
                    {
                        if (FrmChuangTi.Text != "欢迎页")
                        {
                            // A page with any other title is closed before FrmChuangTi is
                            // reassigned, so only one page is held at a time.
                            FrmChuangTi.Close();
                        }
                        else
                        {
                            return;
                        }
                    }
                    // The welcome page gets four handlers: location and size as every page does,
                    // plus ChangeFormEvent routed to PingJiaTask_Shown and ShowScheduleEvent
                    // routed to EvaluationSchedule_Show. The casts are safe only because the
                    // object was constructed on this line.
                    FrmChuangTi = new WelcomManager();

                    ((WelcomManager)FrmChuangTi).GetLocationEvent += new WelcomManager.GetLocationDelegate(this.GetLocation);
                    ((WelcomManager)FrmChuangTi).GetSizeEvent += new WelcomManager.GetSizeDelegate(this.GetSize);
                    ((WelcomManager)FrmChuangTi).ChangeFormEvent += new WelcomManager.ChangeForm(this.PingJiaTask_Shown);

                    ((WelcomManager)FrmChuangTi).ShowScheduleEvent += new WelcomManager.ShowSchedule(EvaluationSchedule_Show);
                    // Breaking rather than returning lets the shared tail embed the new welcome
                    // page in panel_ChuangTi.
                    break;
                // This case follows the submenu pattern that most later cases repeat. It never
                // swaps button images, and it passes btn to AdJust, where btn is null whenever a
                // Panel or Label raised the click.
                case "ResourceNameManager":
                    // Non-home pages hide pnl_Main and show pictureBox1 before any check, so these
                    // two changes remain even if IFINTime then refuses the page.
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // IFINTime is called with the page title. A false result ends the method
                    // before the current page is closed and before the shared tail, so whatever
                    // page was open stays open.
                    if (IFINTime("资源库管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A page with a different title is replaced: AdJust runs with false and
                        // then the page is closed. A page with the same title means the choice is
                        // already showing, so the branch below hides the sender's container and
                        // returns without reloading.
                        if (FrmChuangTi.Text != "资源库管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            // A Panel sender is hidden through its Parent. Any other sender is
                            // cast to Label and hidden two levels up, through Parent.Parent. Both
                            // paths call AdJust with false first.
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }

                            // Returning here skips the shared tail, so the open page is not added
                            // to panel_ChuangTi a second time.
                            return;
                        }
                    }
                    // A ResourceNameManager is constructed for every role and then replaced for
                    // roleid r004, so that role ends up with ResourceManager_strudent instead.
                    FrmChuangTi = new ResourceNameManager();
                    //权限判断
                    if (roleid == "r004")
                    {
                        FrmChuangTi = new ResourceManager_strudent();
                    }
                    // The is test chooses which delegate types to subscribe. The student branch
                    // breaks early so the ResourceNameManager casts below are never applied to a
                    // ResourceManager_strudent, which would raise InvalidCastException.
                    if (FrmChuangTi is ResourceManager_strudent)
                    {
                        ((ResourceManager_strudent)FrmChuangTi).GetLocationEvent += new ResourceManager_strudent.GetLocationDelegate(this.GetLocation);
                        ((ResourceManager_strudent)FrmChuangTi).GetSizeEvent += new ResourceManager_strudent.GetSizeDelegate(this.GetSize);
                        // This break leaves the switch with the student page in FrmChuangTi, and
                        // the shared tail embeds it the same way as any other page.
                        break;
                    }
                    ((ResourceNameManager)FrmChuangTi).GetLocationEvent += new ResourceNameManager.GetLocationDelegate(this.GetLocation);
                    ((ResourceNameManager)FrmChuangTi).GetSizeEvent += new ResourceNameManager.GetSizeDelegate(this.GetSize);
                    // Non-student roles reach this break with the ResourceNameManager page wired
                    // for location and size.
                    break;
                // Same flow as the resource name case, gated and titled 资源库目录管理. No role branch
                // exists here, so every role gets the same page.
                case "ResourceCatalogueManager"://资源库目录管理
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The gate string is also the title that is compared below, so the time check
                    // and the "already open" check refer to the same page name.
                    if (IFINTime("资源库目录管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // Only a title mismatch closes the old page. A match hides the menu
                        // container and returns, keeping the catalogue page already on screen.
                        if (FrmChuangTi.Text != "资源库目录管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The new page is subscribed to location and size only; it raises no input or
                    // main-form events here.
                    FrmChuangTi = new ResourceCatalogueManager();
                    ((ResourceCatalogueManager)FrmChuangTi).GetLocationEvent += new ResourceCatalogueManager.GetLocationDelegate(this.GetLocation);
                    ((ResourceCatalogueManager)FrmChuangTi).GetSizeEvent += new ResourceCatalogueManager.GetSizeDelegate(this.GetSize);
                    break;

                // The resource tag behaves in two ways. Role r004 treats it as a top-level button
                // with image swapping and no time gate. Every other role treats it as a gated
                // submenu entry.
                case "ResourceManager":
                    if (roleid == "r004")
                    {
                        // The student branch hides pictureBox1 but leaves pnl_Main as it was,
                        // unlike the non-student branch, which also hides pnl_Main.
                        pictureBox1.Visible = false;
                        if (btn != null)
                        {
                            // Same highlight hand-over as the home button, but using the student
                            // resource image pair. A re-click on the current LastButton skips the
                            // swap and continues to the title check.
                            if (btn.Name != this.LastButton.Name)
                            {
                                this.LastButton.BackgroundImage = this.LastInmage;
                                this.LastButton.AccessibleName = "否";
                                // LastInmage must be set to this button's original image before
                                // the swap below, because the next call restores LastButton from
                                // it.
                                this.LastInmage = ImageHelper.GetImage("s资源库-原", "png");
                                if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                                {
                                    btn.BackgroundImage = ImageHelper.GetImage("s资源库-悬停点击", "png");
                                    AdJust(btn, null, true);
                                    btn.AccessibleName = "是";
                                    RecodImage("s资源库-悬停点击");
                                }
                                else
                                {
                                    btn.BackgroundImage = ImageHelper.GetImage("s资源库-原", "png");
                                    AdJust(btn, null, true);
                                    btn.AccessibleName = "否";
                                    RecodImage("s资源库-原");
                                }
                                this.LastButton = btn;
                            }
                        }
                        else
                        {
                            // For r004, a Panel or Label with this tag returns without changing
                            // the page.
                            return;
                        }

                        if (FrmChuangTi != null)
                        {
                            // The student branch compares against the same title, 资源管理, as the
                            // non-student branch. On a match it returns directly and hides no
                            // container, because the sender here is always a Button.
                            if (FrmChuangTi.Text != "资源管理")
                            {
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // The student resource page is created directly, without IFINTime, and is
                        // wired only for location and size.
                        FrmChuangTi = new ResourceManager_strudent();
                        ((ResourceManager_strudent)FrmChuangTi).GetLocationEvent += new ResourceManager_strudent.GetLocationDelegate(this.GetLocation);
                        ((ResourceManager_strudent)FrmChuangTi).GetSizeEvent += new ResourceManager_strudent.GetSizeDelegate(this.GetSize);

                    }
                    else
                    {


                        // Non-student roles get the gated submenu behaviour: both visibility flags
                        // change first, then the time check runs.
                        pictureBox1.Visible = true;
                        pnl_Main.Visible = false;
                        // The time gate uses the page title 资源管理, so a refusal leaves any open
                        // page in place.
                        if (IFINTime("资源管理") == false)
                        {
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // A different title closes the old page after AdJust. The same title
                            // hides the sender's container and returns early.
                            if (FrmChuangTi.Text != "资源管理")
                            {
                                AdJust(btn, null, false);
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                if (sender as Panel != null)
                                {
                                    AdJust(btn, null, false);
                                    ((Panel)sender).Parent.Visible = false;
                                }
                                else
                                {
                                    AdJust(btn, null, false);
                                    Label lbl = sender as Label;
                                    ((Label)sender).Parent.Parent.Visible = false;
                                }
                                return;
                            }
                        }
                        // ResourceManager is the non-student counterpart of
                        // ResourceManager_strudent. Both branches reach the single break below
                        // with FrmChuangTi set.
                        FrmChuangTi = new ResourceManager();
                        ((ResourceManager)FrmChuangTi).GetLocationEvent += new ResourceManager.GetLocationDelegate(this.GetLocation);
                        ((ResourceManager)FrmChuangTi).GetSizeEvent += new ResourceManager.GetSizeDelegate(this.GetSize);
                    }
                    break;
                // The personal-information case checks IFINTime before touching images, then swaps
                // them as a top-level button. Unlike the other cases, it assigns no new page to
                // FrmChuangTi before its break.
                case "InforManager":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The time gate runs before the image swap, so a refused click leaves the
                    // previous button highlighted.
                    if (IFINTime("个人信息修改") == false)
                    {
                        return;
                    }
                    // A null btn, meaning a Panel or Label sender, skips the image block and goes
                    // straight to the title check.
                    if (btn != null)
                    {
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("个人中心-原", "png");
                            // Only the exact value 否 selects the hover image here. A null
                            // AccessibleName takes the else branch, gets the original image, and
                            // is set to 否.
                            if (btn.AccessibleName == "否")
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
                            // The new LastButton is recorded so the next top-level switch can
                            // restore this button from LastInmage.
                            this.LastButton = btn;
                        }
                        else
                        {
                            // Re-clicking the button that is already LastButton returns here,
                            // before the title check, so the open page is left as it is.
                            return;
                        }
                    }

                    if (FrmChuangTi != null)
                    {
                        // The title compared here is 个人中心, not the gate string 个人信息修改. A match
                        // hides the sender's container and returns; a mismatch only closes the old
                        // page.
                        if (FrmChuangTi.Text != "个人中心")
                        {
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The break hands control to the shared tail with FrmChuangTi still holding
                    // whatever reference it had before this case ran.
                    break;
                // Shares the 个人信息修改 gate and the 个人中心 title check with InforManager. It hides only
                // pictureBox1, leaves pnl_Main as it was, and does build an InforManagerNew page.
                case "InforManagerNew":
                    pictureBox1.Visible = false;
                    // The gate runs before any image change, so a refusal keeps the previous
                    // button's highlight and the current page.
                    if (IFINTime("个人信息修改") == false)
                    {
                        return;
                    }
                    // A Panel or Label sender has no btn, so it bypasses the highlight swap and
                    // goes to the title comparison.
                    if (btn != null)
                    {
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("s信息修改-原", "png");
                            // As in InforManager, only 否 selects the hover image; any other value,
                            // null included, restores the original image and sets 否.
                            if (btn.AccessibleName == "否")
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s信息修改-悬停点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("s信息修改-悬停点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s信息修改-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("s信息修改-原");
                            }
                            this.LastButton = btn;
                        }
                        else
                        {
                            // A repeated click on the current LastButton returns before any page
                            // is closed or created.
                            return;
                        }

                    }

                    if (FrmChuangTi != null)
                    {
                        // A page titled 个人中心 counts as already open. The sender's container is
                        // hidden and the method returns; any other page is closed before
                        // InforManagerNew is built.
                        if (FrmChuangTi.Text != "个人中心")
                        {
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The type is qualified with its namespace and wired for location and size
                    // before the shared tail embeds it.
                    FrmChuangTi = new 基础信息管理.InforManagerNew();
                    ((基础信息管理.InforManagerNew)FrmChuangTi).GetLocationEvent += new 基础信息管理.InforManagerNew.GetLocationDelegate(this.GetLocation);
                    ((基础信息管理.InforManagerNew)FrmChuangTi).GetSizeEvent += new 基础信息管理.InforManagerNew.GetSizeDelegate(this.GetSize);

                    break;

                // Audit-log entry: a gated submenu page titled 安全审计, following the same
                // close-or-return pattern as the resource cases.
                case "OperatelogManager":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The refusal path returns before the old page is closed, so the user stays on
                    // whatever page was open.
                    if (IFINTime("安全审计") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A mismatched title triggers AdJust with false and then closes the page.
                        // A match hides the container of the clicked Panel or Label and returns.
                        if (FrmChuangTi.Text != "安全审计")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // A new OperatelogManager replaces the reference only after the old page has
                    // been closed above, so the closed page is no longer referenced from
                    // FrmChuangTi.
                    FrmChuangTi = new OperatelogManager();
                    ((OperatelogManager)FrmChuangTi).GetLocationEvent += new OperatelogManager.GetLocationDelegate(this.GetLocation);
                    ((OperatelogManager)FrmChuangTi).GetSizeEvent += new OperatelogManager.GetSizeDelegate(this.GetSize);
                    break;
                // Organisation management, gated and titled 机构管理. The page class is taken from the
                // 基础信息管理 namespace.
                case "OrganInfoManager"://机构信息管理
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // IFINTime receives the same string that the title check below uses.
                    if (IFINTime("机构管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // On a title match the method returns early; on a mismatch it falls
                        // through to construction.
                        if (FrmChuangTi.Text != "机构管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();
                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // Only location and size handlers are attached to the organisation page.
                    FrmChuangTi = new 基础信息管理.OrganInfoManager();
                    ((基础信息管理.OrganInfoManager)FrmChuangTi).GetLocationEvent += new 基础信息管理.OrganInfoManager.GetLocationDelegate(this.GetLocation);
                    ((基础信息管理.OrganInfoManager)FrmChuangTi).GetSizeEvent += new 基础信息管理.OrganInfoManager.GetSizeDelegate(this.GetSize);
                    break;
                // The lowercase tag class opens the class-management page titled 班级管理, using the
                // standard gated submenu pattern.
                case "class":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refused check leaves the visibility changes made above but keeps the
                    // previous page.
                    if (IFINTime("班级管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // Matching 班级管理 hides the menu container that raised the click and
                        // returns, so the open class page is not rebuilt.
                        if (FrmChuangTi.Text != "班级管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ClassManager is created only when no page, or a page with another title, was
                    // open.
                    FrmChuangTi = new 基础信息管理.ClassManager();
                    ((基础信息管理.ClassManager)FrmChuangTi).GetLocationEvent += new 基础信息管理.ClassManager.GetLocationDelegate(this.GetLocation);
                    ((基础信息管理.ClassManager)FrmChuangTi).GetSizeEvent += new 基础信息管理.ClassManager.GetSizeDelegate(this.GetSize);
                    break;
                // Course management, gated and titled 课程管理, with the same structure as the class
                // case.
                case "course"://课程管理
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The gate string and the compared title are the same, so the refusal test and
                    // the "already open" test refer to one name.
                    if (IFINTime("课程管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A differently titled page is closed after AdJust with false; a matching
                        // one triggers the hide-and-return branch.
                        if (FrmChuangTi.Text != "课程管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The course page is wired for location and size and then embedded by the
                    // shared tail.
                    FrmChuangTi = new 基础信息管理.CourseManager();
                    ((基础信息管理.CourseManager)FrmChuangTi).GetLocationEvent += new 基础信息管理.CourseManager.GetLocationDelegate(this.GetLocation);
                    ((基础信息管理.CourseManager)FrmChuangTi).GetSizeEvent += new 基础信息管理.CourseManager.GetSizeDelegate(this.GetSize);
                    break;

                // Project management has a time gate and also a top-level image swap. The swap
                // reads btn.Name, so this case is reached through a Button.
                case "ProjectManager":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;

                    // The gate comes before the image swap, so a refused click leaves the previous
                    // highlight in place.
                    if (IFINTime("项目管理") == false)
                    {
                        return;
                    }
                    // A second click on the button that is already LastButton returns here, before
                    // any page logic runs.
                    if (btn.Name != this.LastButton.Name)
                    {
                        this.LastButton.BackgroundImage = this.LastInmage;
                        this.LastButton.AccessibleName = "否";
                        this.LastInmage = ImageHelper.GetImage("项目管理-原", "png");
                        // Only 否 selects the clicked image. Any other value, null included,
                        // selects the original image and stores 否.
                        if (btn.AccessibleName == "否")
                        {
                            btn.BackgroundImage = ImageHelper.GetImage("项目管理-点击", "png");
                            AdJust(btn, null, true);
                            btn.AccessibleName = "是";
                            RecodImage("项目管理_点击");
                        }
                        else
                        {
                            btn.BackgroundImage = ImageHelper.GetImage("项目管理-原", "png");
                            AdJust(btn, null, true);
                            btn.AccessibleName = "否";
                            RecodImage("项目管理_原");
                        }
                        this.LastButton = btn;
                    }
                    else
                    {
                        return;
                    }

                    // Role r007 gets SchoolProjectManager titled 学校特色项目管理; every other role gets
                    // ProjectManager titled 项目管理. In both branches a matching title returns at
                    // once without hiding any container.
                    if (roleid != "r007")
                    {
                        if (FrmChuangTi != null)
                        {
                            if (FrmChuangTi.Text != "项目管理")
                            {
                                // In the non-r007 branch the old page is closed without a
                                // preceding AdJust call.
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // ProjectManager is qualified with the 项目管理 namespace and wired for
                        // location and size only.
                        FrmChuangTi = new 项目管理.ProjectManager();
                        ((项目管理.ProjectManager)FrmChuangTi).GetLocationEvent += new 项目管理.ProjectManager.GetLocationDelegate(this.GetLocation);
                        ((项目管理.ProjectManager)FrmChuangTi).GetSizeEvent += new 项目管理.ProjectManager.GetSizeDelegate(this.GetSize);
                    }
                    else
                    {
                        if (FrmChuangTi != null)
                        {
                            if (FrmChuangTi.Text != "学校特色项目管理")
                            {
                                // Only the r007 branch calls AdJust with false before closing a
                                // differently titled page.
                                AdJust(btn, null, false);
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // The r007 page is a separate type with its own delegate types, so its
                        // subscriptions use SchoolProjectManager rather than ProjectManager.
                        FrmChuangTi = new 项目管理.SchoolProjectManager();
                        ((项目管理.SchoolProjectManager)FrmChuangTi).GetLocationEvent += new 项目管理.SchoolProjectManager.GetLocationDelegate(this.GetLocation);
                        ((项目管理.SchoolProjectManager)FrmChuangTi).GetSizeEvent += new 项目管理.SchoolProjectManager.GetSizeDelegate(this.GetSize);
                    }
                    break;
                // Function-permission assignment, gated and titled 功能权限分配, using the submenu
                // pattern.
                case "RoleFunctionManager":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false gate result returns before the current page is touched.
                    if (IFINTime("功能权限分配") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A title mismatch closes the old page after AdJust. A match hides the
                        // clicked container and returns.
                        if (FrmChuangTi.Text != "功能权限分配")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // RoleFunctionManager is taken from the 系统管理 namespace.
                    FrmChuangTi = new 系统管理.RoleFunctionManager();
                    ((系统管理.RoleFunctionManager)FrmChuangTi).GetLocationEvent += new 系统管理.RoleFunctionManager.GetLocationDelegate(this.GetLocation);
                    ((系统管理.RoleFunctionManager)FrmChuangTi).GetSizeEvent += new 系统管理.RoleFunctionManager.GetSizeDelegate(this.GetSize);
                    break;
                // Upload-material settings, gated and titled 上传资料信息设置.
                case "FileInfoSetting":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // Gate and title use the same string, so a refusal and an "already open"
                    // result are both keyed on it.
                    if (IFINTime("上传资料信息设置") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A match means this settings page is already showing; the hide-and-return
                        // path avoids reloading it.
                        if (FrmChuangTi.Text != "上传资料信息设置")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // A new FileInfoSetting page is wired for location and size only.
                    FrmChuangTi = new 系统管理.FileInfoSetting();
                    ((系统管理.FileInfoSetting)FrmChuangTi).GetLocationEvent += new 系统管理.FileInfoSetting.GetLocationDelegate(this.GetLocation);
                    ((系统管理.FileInfoSetting)FrmChuangTi).GetSizeEvent += new 系统管理.FileInfoSetting.GetSizeDelegate(this.GetSize);
                    break;

                // The tag OperateTime opens an OperationTime page. The gate and the title are both
                // 平台操作时段设置.
                case "OperateTime":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // As in the other submenu cases, a refused check keeps the existing page and
                    // skips the shared tail.
                    if (IFINTime("平台操作时段设置") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The title check decides between replacing the open page and simply
                        // hiding the menu container.
                        if (FrmChuangTi.Text != "平台操作时段设置")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The class name differs from the tag, so renaming either one requires
                    // updating this case.
                    FrmChuangTi = new 系统管理.OperationTime();
                    ((系统管理.OperationTime)FrmChuangTi).GetLocationEvent += new 系统管理.OperationTime.GetLocationDelegate(this.GetLocation);
                    ((系统管理.OperationTime)FrmChuangTi).GetSizeEvent += new 系统管理.OperationTime.GetSizeDelegate(this.GetSize);
                    break;

                // Teacher record entry, one of the four tags that set if_inprojectadd to true
                // above. It is gated and titled 项目信息录入.
                case "TeacherAddRecord"://教师记录录入
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refusal here still leaves if_inprojectadd true, because that flag was set
                    // before the switch.
                    if (IFINTime("项目信息录入") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A mismatched title closes the old page after AdJust; a match hides the
                        // clicked container and returns.
                        if (FrmChuangTi.Text != "项目信息录入")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // Besides location and size, this entry page raises OnInput, which Main
                    // handles in Main_OnInput. The same hook is attached for the parent entry
                    // page, the batch entry page, and the r004 AddRecordNew page.
                    FrmChuangTi = new TeacherAddRecord();
                    ((TeacherAddRecord)FrmChuangTi).GetLocationEvent += new TeacherAddRecord.GetLocationDelegate(this.GetLocation);
                    ((TeacherAddRecord)FrmChuangTi).GetSizeEvent += new TeacherAddRecord.GetSizeDelegate(this.GetSize);
                    ((TeacherAddRecord)FrmChuangTi).OnInput += new EventHandler<MyEventArgs>(Main_OnInput);
                    break;
                // Student record entry. Role r004 gets a top-level button with image swapping and
                // no gate. Other roles get the gated submenu pattern. Both branches build
                // AddRecordNew titled 项目信息录入（学生）.
                case "AddRecordNew"://学生记录录入
                    if (roleid == "r004")
                    {
                        // The student branch hides only pictureBox1 and reads btn.Name, so it
                        // expects a Button sender.
                        pictureBox1.Visible = false;
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("s项目录入-原", "png");
                            // A value of 否 or null counts as unpressed and selects the hover
                            // image. A value of 是 flips the button back to its original image.
                            if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目录入-悬停点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("s项目录入-悬停点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目录入-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("s项目录入-原");
                            }
                            this.LastButton = btn;
                        }
                        else
                        {
                            // Re-clicking the current LastButton returns before the title check,
                            // so the open entry page is kept.
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // The student branch returns on a title match without hiding any
                            // container, and closes any other page without calling AdJust.
                            if (FrmChuangTi.Text != "项目信息录入（学生）")
                            {
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // Only this r004 construction subscribes OnInput to Main_OnInput. The
                        // non-student construction below attaches location and size alone.
                        FrmChuangTi = new 个人记录.AddRecordNew();
                        ((个人记录.AddRecordNew)FrmChuangTi).GetLocationEvent += new 个人记录.AddRecordNew.GetLocationDelegate(this.GetLocation);
                        ((个人记录.AddRecordNew)FrmChuangTi).GetSizeEvent += new 个人记录.AddRecordNew.GetSizeDelegate(this.GetSize);
                        ((个人记录.AddRecordNew)FrmChuangTi).OnInput += new EventHandler<MyEventArgs>(Main_OnInput);
                    }
                    else
                    {
                        pictureBox1.Visible = true;
                        pnl_Main.Visible = false;
                        // Non-student roles are gated with the page title itself, 项目信息录入（学生）.
                        if (IFINTime("项目信息录入（学生）") == false)
                        {
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // A matching title hides the sender's container and returns; otherwise
                            // the old page is closed after AdJust.
                            if (FrmChuangTi.Text != "项目信息录入（学生）")
                            {
                                AdJust(btn, null, false);
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                if (sender as Panel != null)
                                {
                                    AdJust(btn, null, false);
                                    ((Panel)sender).Parent.Visible = false;
                                }
                                else
                                {
                                    AdJust(btn, null, false);
                                    Label lbl = sender as Label;
                                    ((Label)sender).Parent.Parent.Visible = false;
                                }
                                return;
                            }
                        }
                        // This AddRecordNew instance gets no OnInput handler, unlike the one
                        // created for r004.
                        FrmChuangTi = new 个人记录.AddRecordNew();
                        ((个人记录.AddRecordNew)FrmChuangTi).GetLocationEvent += new 个人记录.AddRecordNew.GetLocationDelegate(this.GetLocation);
                        ((个人记录.AddRecordNew)FrmChuangTi).GetSizeEvent += new 个人记录.AddRecordNew.GetSizeDelegate(this.GetSize);
                    }
                    break;


                // Student self-evaluation. Both branches build StudentEvaluationNew titled 学生自评.
                // Role r004 reaches it through a top-level button with image swapping; other roles
                // go through the time gate.
                case "StudentEvaluationNew"://学生素材自评
                    if (roleid == "r004")
                    {
                        pictureBox1.Visible = false;
                        // The r004 branch expects a Button sender and moves the highlight from
                        // LastButton to it.
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("s项目自评-原", "png");
                            // A value of 否 or null selects the hover image and stores 是; otherwise
                            // the original image is restored and 否 is stored.
                            if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目自评-悬停点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("s项目自评-悬停点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目自评-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("s项目自评-原");
                            }
                            this.LastButton = btn;
                        }
                        else
                        {
                            // A second click on the current LastButton returns without any page
                            // work.
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // On a 学生自评 match the method returns at once. Any other open page is
                            // closed before the new one is built.
                            if (FrmChuangTi.Text != "学生自评")
                            {
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // The student instance gets location and size handlers, the same as the
                        // non-student one below.
                        FrmChuangTi = new 学生评价.StudentEvaluationNew();
                        ((学生评价.StudentEvaluationNew)FrmChuangTi).GetLocationEvent += new 学生评价.StudentEvaluationNew.GetLocationDelegate(this.GetLocation);
                        ((学生评价.StudentEvaluationNew)FrmChuangTi).GetSizeEvent += new 学生评价.StudentEvaluationNew.GetSizeDelegate(this.GetSize);
                    }
                    else
                    { 
                        pictureBox1.Visible = true;
                        pnl_Main.Visible = false;
                        // Non-student roles must pass IFINTime for 学生自评 before any page is closed.
                        if (IFINTime("学生自评") == false)
                        {
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // A mismatch calls AdJust with false and closes the page. A match
                            // hides the clicked Panel's parent or Label's grandparent and returns.
                            if (FrmChuangTi.Text != "学生自评")
                            {
                                AdJust(btn, null, false);
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                if (sender as Panel != null)
                                {
                                    AdJust(btn, null, false);
                                    ((Panel)sender).Parent.Visible = false;
                                }
                                else
                                {
                                    AdJust(btn, null, false);
                                    Label lbl = sender as Label;
                                    ((Label)sender).Parent.Parent.Visible = false;
                                }
                                return;
                            }
                        }
                        // The same StudentEvaluationNew type is used here, so the shared tail
                        // embeds it the same way for every role.
                        FrmChuangTi = new 学生评价.StudentEvaluationNew();
                        ((学生评价.StudentEvaluationNew)FrmChuangTi).GetLocationEvent += new 学生评价.StudentEvaluationNew.GetLocationDelegate(this.GetLocation);
                        ((学生评价.StudentEvaluationNew)FrmChuangTi).GetSizeEvent += new 学生评价.StudentEvaluationNew.GetSizeDelegate(this.GetSize);

                    }break;
                // Teacher evaluation, gated and titled 教师评价. Its page also raises
                // ShowMainFormEvent.
                case "TeacherEvaluation"://老师评价
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refusal leaves the current page and skips the shared tail.
                    if (IFINTime("教师评价") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // Matching 教师评价 hides the menu container and returns; otherwise the old
                        // page is closed after AdJust.
                        if (FrmChuangTi.Text != "教师评价")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ShowMainFormEvent is routed to Shown_Main, in addition to the usual location
                    // and size handlers. The query and result pages further down repeat this
                    // wiring.
                    FrmChuangTi = new 学生评价.TeacherEvaluation();
                    ((学生评价.TeacherEvaluation)FrmChuangTi).GetLocationEvent += new 学生评价.TeacherEvaluation.GetLocationDelegate(this.GetLocation);
                    ((学生评价.TeacherEvaluation)FrmChuangTi).GetSizeEvent += new 学生评价.TeacherEvaluation.GetSizeDelegate(this.GetSize);
                    ((学生评价.TeacherEvaluation)FrmChuangTi).ShowMainFormEvent += new 学生评价.TeacherEvaluation.ShowMainForm(this.Shown_Main);
                    break;

                // Classmate evaluation. Role r004 builds ClassmateEvaluation_Student and other
                // roles build ClassmateEvaluation, but both are compared against the title 同学互评.
                case "ClassmateEva":
                    if (roleid == "r004")
                    {
                        pictureBox1.Visible = false;
                        // The student branch swaps button images keyed on the s项目互评 image pair and
                        // expects a Button sender.
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("s项目互评-原", "png");
                            // A value of 否 or null counts as unpressed; 是 returns the button to
                            // its original image.
                            if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目互评-悬停点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("s项目互评-悬停点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s项目互评-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("s项目互评-原");
                            }
                            this.LastButton = btn;

                        }
                        else
                        {
                            // Re-clicking the button that is already LastButton returns before any
                            // page work.
                            return;
                        }

                        if (FrmChuangTi != null)
                        {
                            // Because both page types share the title 同学互评, an open page of either
                            // type counts as already showing and leads to a plain return.
                            if (FrmChuangTi.Text != "同学互评")
                            {
                                FrmChuangTi.Close();
                            }
                            else
                            {
                                return;
                            }
                        }
                        // The student page type has its own delegate types, so its subscriptions
                        // are written against ClassmateEvaluation_Student.
                        FrmChuangTi = new 学生评价.ClassmateEvaluation_Student();
                         ((学生评价.ClassmateEvaluation_Student)FrmChuangTi).GetLocationEvent += new 学生评价.ClassmateEvaluation_Student.GetLocationDelegate(this.GetLocation);
                       ((学生评价.ClassmateEvaluation_Student)FrmChuangTi).GetSizeEvent += new 学生评价.ClassmateEvaluation_Student.GetSizeDelegate(this.GetSize);
                    }
                    else
                    { 
                        pictureBox1.Visible = true;
                        pnl_Main.Visible = false;
                        // Non-student roles are gated on 同学互评 before any page change.
                        if (IFINTime("同学互评") == false)
                        {
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // A mismatch closes the old page after AdJust. A match hides the
                            // clicked container and returns.
                            if (FrmChuangTi.Text != "同学互评")
                            {
                                AdJust(btn, null, false);
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                if (sender as Panel != null)
                                {
                                    AdJust(btn, null, false);
                                    ((Panel)sender).Parent.Visible = false;
                                }
                                else
                                {
                                    AdJust(btn, null, false);
                                    Label lbl = sender as Label;
                                    ((Label)sender).Parent.Parent.Visible = false;
                                }
                                return;
                            }
                        }
                        // ClassmateEvaluation is wired for location and size only.
                        FrmChuangTi = new 学生评价.ClassmateEvaluation();
                        ((学生评价.ClassmateEvaluation)FrmChuangTi).GetLocationEvent += new 学生评价.ClassmateEvaluation.GetLocationDelegate(this.GetLocation);
                        ((学生评价.ClassmateEvaluation)FrmChuangTi).GetSizeEvent += new 学生评价.ClassmateEvaluation.GetSizeDelegate(this.GetSize);
                    
                    } break;
                // Parent evaluation, gated and titled 家长评价, using the standard submenu flow.
                case "ParentEva":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false result keeps the current page and returns before the shared tail.
                    if (IFINTime("家长评价") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The old page is closed only when its title differs; otherwise the menu
                        // container is hidden and the method returns.
                        if (FrmChuangTi.Text != "家长评价")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ParentEvaluation receives location and size handlers only.
                    FrmChuangTi = new 学生评价.ParentEvaluation();
                    ((学生评价.ParentEvaluation)FrmChuangTi).GetLocationEvent += new 学生评价.ParentEvaluation.GetLocationDelegate(this.GetLocation);
                    ((学生评价.ParentEvaluation)FrmChuangTi).GetSizeEvent += new 学生评价.ParentEvaluation.GetSizeDelegate(this.GetSize);
                    break;

                // Query and export by project. The tag Query maps to the page titled 按项目信息查询与导出
                // and to the class ProjectChaXunAndOutput.
                case "Query":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The gate string is the full page title, not the tag.
                    if (IFINTime("按项目信息查询与导出") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A match hides the clicked container and returns; a mismatch closes the
                        // old page after AdJust.
                        if (FrmChuangTi.Text != "按项目信息查询与导出")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // This page also raises ShowMainFormEvent, which is routed to Shown_Main.
                    FrmChuangTi = new 信息统计.ProjectChaXunAndOutput();
                    ((信息统计.ProjectChaXunAndOutput)FrmChuangTi).GetLocationEvent += new 信息统计.ProjectChaXunAndOutput.GetLocationDelegate(this.GetLocation);
                    ((信息统计.ProjectChaXunAndOutput)FrmChuangTi).GetSizeEvent += new 信息统计.ProjectChaXunAndOutput.GetSizeDelegate(this.GetSize);
                    ((信息统计.ProjectChaXunAndOutput)FrmChuangTi).ShowMainFormEvent += new 信息统计.ProjectChaXunAndOutput.ShowMainForm(this.Shown_Main);
                    break;
                // Third-party permission assignment, gated and titled 第三方机构权限分配.
                case "ThirdPartyPermissionAsign":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refused check keeps the previous page in place.
                    if (IFINTime("第三方机构权限分配") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The usual title comparison decides between closing the page and the
                        // hide-and-return path.
                        if (FrmChuangTi.Text != "第三方机构权限分配")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ThirdPartyPermissionAsign is taken from the 系统管理 namespace and wired for
                    // location and size.
                    FrmChuangTi = new 系统管理.ThirdPartyPermissionAsign();
                    ((系统管理.ThirdPartyPermissionAsign)FrmChuangTi).GetLocationEvent += new 系统管理.ThirdPartyPermissionAsign.GetLocationDelegate(this.GetLocation);
                    ((系统管理.ThirdPartyPermissionAsign)FrmChuangTi).GetSizeEvent += new 系统管理.ThirdPartyPermissionAsign.GetSizeDelegate(this.GetSize);
                    break;

                // Teacher permission assignment, gated and titled 教师权限分配. The page class comes
                // from the 权限分配 namespace.
                case "TeacherPermissionAsign":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The same string serves both as the gate and as the title compared below.
                    if (IFINTime("教师权限分配") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A mismatched title closes the old page after AdJust; a match hides the
                        // container and returns.
                        if (FrmChuangTi.Text != "教师权限分配")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // TeacherPermissionAsign gets only location and size handlers.
                    FrmChuangTi = new 权限分配.TeacherPermissionAsign();
                    ((权限分配.TeacherPermissionAsign)FrmChuangTi).GetLocationEvent += new 权限分配.TeacherPermissionAsign.GetLocationDelegate(this.GetLocation);
                    ((权限分配.TeacherPermissionAsign)FrmChuangTi).GetSizeEvent += new 权限分配.TeacherPermissionAsign.GetSizeDelegate(this.GetSize);
                    break;
                // Query and export by student, gated and titled 按学生查询与导出.
                case "StudentChaXunAndOutput":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false gate result returns before any page change.
                    if (IFINTime("按学生查询与导出") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A match keeps the open page and hides the container that was clicked.
                        if (FrmChuangTi.Text != "按学生查询与导出")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // Like the project query page, this page routes ShowMainFormEvent to
                    // Shown_Main.
                    FrmChuangTi = new 学生评价.StudentChaXunAndOutput();
                    ((学生评价.StudentChaXunAndOutput)FrmChuangTi).GetLocationEvent += new 学生评价.StudentChaXunAndOutput.GetLocationDelegate(this.GetLocation);
                    ((学生评价.StudentChaXunAndOutput)FrmChuangTi).GetSizeEvent += new 学生评价.StudentChaXunAndOutput.GetSizeDelegate(this.GetSize);
                    ((学生评价.StudentChaXunAndOutput)FrmChuangTi).ShowMainFormEvent += new StudentChaXunAndOutput.ShowMainForm(this.Shown_Main);
                    break;
                // Results by organisation. The page opens if any one of three IFINTime checks
                // passes, and its title 按机构评价结果查询 is not itself one of the gate strings.
                case "ResultByOrgan":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The && chain refuses only when all three calls return false. Example:
                    // district false, school true, class false makes the whole condition false, so
                    // the page proceeds.
                    if (IFINTime("按区县评价结果查询") == false && IFINTime("按学校评价结果查询") == false && IFINTime("按班级评价结果查询") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The title compared is the organisation-level title, which differs from
                        // every gate string above.
                        if (FrmChuangTi.Text != "按机构评价结果查询")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ResultByOrgan is wired for location and size only.
                    FrmChuangTi = new 评价结果统计.ResultByOrgan();
                    ((评价结果统计.ResultByOrgan)FrmChuangTi).GetLocationEvent += new 评价结果统计.ResultByOrgan.GetLocationDelegate(this.GetLocation);
                    ((评价结果统计.ResultByOrgan)FrmChuangTi).GetSizeEvent += new 评价结果统计.ResultByOrgan.GetSizeDelegate(this.GetSize);
                    break;
                // Results by school year, gated and titled 按学年评价结果查询.
                case "ResultByYear":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refusal leaves the current page and skips the shared tail.
                    if (IFINTime("按学年评价结果查询") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A matching title hides the clicked container and returns; otherwise the
                        // old page is closed after AdJust.
                        if (FrmChuangTi.Text != "按学年评价结果查询")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The year page also routes ShowMainFormEvent to Shown_Main.
                    FrmChuangTi = new 评价结果统计.ResultByYear();
                    ((评价结果统计.ResultByYear)FrmChuangTi).GetLocationEvent += new 评价结果统计.ResultByYear.GetLocationDelegate(this.GetLocation);
                    ((评价结果统计.ResultByYear)FrmChuangTi).GetSizeEvent += new 评价结果统计.ResultByYear.GetSizeDelegate(this.GetSize);
                    ((评价结果统计.ResultByYear)FrmChuangTi).ShowMainFormEvent += new 评价结果统计.ResultByYear.ShowMainForm(Shown_Main);
                    break;
                // User management, gated and titled 用户管理, using the standard submenu pattern.
                case "UserManager":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false result returns before the old page is closed.
                    if (IFINTime("用户管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // Only a different title leads to closing; the same title hides the
                        // container and returns.
                        if (FrmChuangTi.Text != "用户管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // UserManager is constructed without a namespace qualifier and wired for
                    // location and size.
                    FrmChuangTi = new UserManager();
                    ((UserManager)FrmChuangTi).GetLocationEvent += new UserManager.GetLocationDelegate(this.GetLocation);
                    ((UserManager)FrmChuangTi).GetSizeEvent += new UserManager.GetSizeDelegate(this.GetSize);
                    break;
                // Parent record entry, one of the tags that set if_inprojectadd. It is gated and
                // titled 项目信息录入（家长）.
                case "ParentAddRecord"://家长记录录入
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The flag set before the switch stays true even if this gate refuses the
                    // page.
                    if (IFINTime("项目信息录入（家长）") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A mismatched title closes the old page after AdJust; a match hides the
                        // container and returns.
                        if (FrmChuangTi.Text != "项目信息录入（家长）")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The parent entry page subscribes OnInput to Main_OnInput as well as location
                    // and size.
                    FrmChuangTi = new 个人记录.ParentAddRecord();
                    ((个人记录.ParentAddRecord)FrmChuangTi).GetLocationEvent += new 个人记录.ParentAddRecord.GetLocationDelegate(this.GetLocation);
                    ((个人记录.ParentAddRecord)FrmChuangTi).GetSizeEvent += new 个人记录.ParentAddRecord.GetSizeDelegate(this.GetSize);
                    ((个人记录.ParentAddRecord)FrmChuangTi).OnInput += new EventHandler<MyEventArgs>(Main_OnInput);
                    break;
                // Major management, gated and titled 专业管理, with a page from the 基础信息管理 namespace.
                case "ProfessionalManage":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refused check keeps the current page and returns.
                    if (IFINTime("专业管理") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The title comparison decides between closing the old page and the
                        // hide-and-return path.
                        if (FrmChuangTi.Text != "专业管理")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ProfessionalManage is wired for location and size only.
                    FrmChuangTi = new 基础信息管理.ProfessionalManage();
                    ((基础信息管理.ProfessionalManage)FrmChuangTi).GetLocationEvent += new 基础信息管理.ProfessionalManage.GetLocationDelegate(this.GetLocation);
                    ((基础信息管理.ProfessionalManage)FrmChuangTi).GetSizeEvent += new 基础信息管理.ProfessionalManage.GetSizeDelegate(this.GetSize);
                    break;

                // Registered-count query, gated and titled 注册人数查询. The page class comes from the
                // 评价结果统计 namespace.
                case "RegistNum":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false gate result returns before the shared tail.
                    if (IFINTime("注册人数查询") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A match hides the clicked container and returns; a mismatch closes the
                        // old page after AdJust.
                        if (FrmChuangTi.Text != "注册人数查询")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // RegistNum receives location and size handlers.
                    FrmChuangTi = new 评价结果统计.RegistNum();
                    ((评价结果统计.RegistNum)FrmChuangTi).GetLocationEvent += new 评价结果统计.RegistNum.GetLocationDelegate(this.GetLocation);
                    ((评价结果统计.RegistNum)FrmChuangTi).GetSizeEvent += new 评价结果统计.RegistNum.GetSizeDelegate(this.GetSize);
                    break;
                // Count of people with entered projects, gated and titled 已录入项目人数查询.
                case "RecordNum":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refusal leaves the existing page in place.
                    if (IFINTime("已录入项目人数查询") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The usual title comparison leads either to closing or to the
                        // hide-and-return path.
                        if (FrmChuangTi.Text != "已录入项目人数查询")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // RecordNum is also taken from the 评价结果统计 namespace.
                    FrmChuangTi = new 评价结果统计.RecordNum();
                    ((评价结果统计.RecordNum)FrmChuangTi).GetLocationEvent += new 评价结果统计.RecordNum.GetLocationDelegate(this.GetLocation);
                    ((评价结果统计.RecordNum)FrmChuangTi).GetSizeEvent += new 评价结果统计.RecordNum.GetSizeDelegate(this.GetSize);
                    break;
                // Entered count by project, gated and titled 按项目查询已录入人数. The page class comes from
                // the 信息统计 namespace.
                case "RecordNumbyProject":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false result returns without any page change.
                    if (IFINTime("按项目查询已录入人数") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A matching title keeps the open page; any other title is closed after
                        // AdJust.
                        if (FrmChuangTi.Text != "按项目查询已录入人数")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // RecordNumbyProject is wired for location and size only.
                    FrmChuangTi = new 信息统计.RecordNumbyProject();
                    ((信息统计.RecordNumbyProject)FrmChuangTi).GetLocationEvent += new 信息统计.RecordNumbyProject.GetLocationDelegate(this.GetLocation);
                    ((信息统计.RecordNumbyProject)FrmChuangTi).GetSizeEvent += new 信息统计.RecordNumbyProject.GetSizeDelegate(this.GetSize);
                    break;
                // Entry detail by project, gated and titled 按项目查询录入明细.
                case "RecordNumbyProjectDetail":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // The refusal path leaves the previous page open.
                    if (IFINTime("按项目查询录入明细") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A match hides the container that raised the click and returns.
                        if (FrmChuangTi.Text != "按项目查询录入明细")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // RecordNumbyProjectDetail receives location and size handlers before the
                    // shared tail embeds it.
                    FrmChuangTi = new 信息统计.RecordNumbyProjectDetail();
                    ((信息统计.RecordNumbyProjectDetail)FrmChuangTi).GetLocationEvent += new 信息统计.RecordNumbyProjectDetail.GetLocationDelegate(this.GetLocation);
                    ((信息统计.RecordNumbyProjectDetail)FrmChuangTi).GetSizeEvent += new 信息统计.RecordNumbyProjectDetail.GetSizeDelegate(this.GetSize);
                    break;
                // Evaluation count by project, gated and titled 按项目查询评价数量.
                case "ResultNumbyProject":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false gate result returns before any close.
                    if (IFINTime("按项目查询评价数量") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A differently titled page is closed after AdJust; the same title leads
                        // to hide-and-return.
                        if (FrmChuangTi.Text != "按项目查询评价数量")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // ResultNumbyProject is taken from the 信息统计 namespace and wired for location
                    // and size.
                    FrmChuangTi = new 信息统计.ResultNumbyProject();
                    ((信息统计.ResultNumbyProject)FrmChuangTi).GetLocationEvent += new 信息统计.ResultNumbyProject.GetLocationDelegate(this.GetLocation);
                    ((信息统计.ResultNumbyProject)FrmChuangTi).GetSizeEvent += new 信息统计.ResultNumbyProject.GetSizeDelegate(this.GetSize);
                    break;
                // School activation statistics, gated and titled 学校激活状态统计. The page type is used
                // without a namespace qualifier.
                case "SchoolActivatedState":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refusal keeps the current page.
                    if (IFINTime("学校激活状态统计") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // The title comparison picks between closing the old page and hiding the
                        // container.
                        if (FrmChuangTi.Text != "学校激活状态统计")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // SchoolActivatedState gets only location and size handlers.
                    FrmChuangTi = new SchoolActivatedState();
                    ((SchoolActivatedState)FrmChuangTi).GetLocationEvent += new SchoolActivatedState.GetLocationDelegate(this.GetLocation);
                    ((SchoolActivatedState)FrmChuangTi).GetSizeEvent += new SchoolActivatedState.GetSizeDelegate(this.GetSize);
                    break;
                // Batch entry of the same project, the fourth tag that sets if_inprojectadd. It is
                // gated and titled 相同项目信息批量录入.
                case "AddReocrdSameByTeacher":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A refused gate still leaves if_inprojectadd true from the check before the
                    // switch.
                    if (IFINTime("相同项目信息批量录入") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A mismatch closes the old page after AdJust; a match hides the container
                        // and returns.
                        if (FrmChuangTi.Text != "相同项目信息批量录入")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // The batch entry page subscribes OnInput to Main_OnInput, like the other
                    // entry pages.
                    FrmChuangTi = new 个人记录.AddReocrdSameByTeacher();
                    ((个人记录.AddReocrdSameByTeacher)FrmChuangTi).GetLocationEvent += new AddReocrdSameByTeacher.GetLocationDelegate(this.GetLocation);
                    ((个人记录.AddReocrdSameByTeacher)FrmChuangTi).GetSizeEvent += new AddReocrdSameByTeacher.GetSizeDelegate(this.GetSize);
                    ((个人记录.AddReocrdSameByTeacher)FrmChuangTi).OnInput += new EventHandler<MyEventArgs>(Main_OnInput);
                    break;
                // The tutorial tag does something only for role r004. For any other role the case
                // breaks at once, and the shared tail works on the page FrmChuangTi already held.
                case "TutorialForUser":
                    if (roleid == "r004")
                    {
                        pictureBox1.Visible = false;
                        // The r004 path expects a Button and moves the highlight to it from
                        // LastButton.
                        if (btn.Name != this.LastButton.Name)
                        {
                            this.LastButton.BackgroundImage = this.LastInmage;
                            this.LastButton.AccessibleName = "否";
                            this.LastInmage = ImageHelper.GetImage("s使用教程-原", "png");
                            // A value of 否 or null selects the hover image and stores 是; otherwise
                            // the original is restored and 否 is stored.
                            if (btn.AccessibleName == "否" || btn.AccessibleName == null)
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s使用教程-悬停点击", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "是";
                                RecodImage("s使用教程-悬停点击");
                            }
                            else
                            {
                                btn.BackgroundImage = ImageHelper.GetImage("s使用教程-原", "png");
                                AdJust(btn, null, true);
                                btn.AccessibleName = "否";
                                RecodImage("s使用教程-原");
                            }
                            this.LastButton = btn;
                        }
                        else
                        {
                            // Re-clicking the current LastButton returns without any page work.
                            return;
                        }
                        if (FrmChuangTi != null)
                        {
                            // The title compared here is the literal TutorialForUser. On a match
                            // the method returns; any other page is closed without calling AdJust.
                            if (FrmChuangTi.Text != "TutorialForUser")
                            {
                                FrmChuangTi.Close();

                            }
                            else
                            {
                                return;
                            }
                        }
                        // TutorialForUser is taken from the 系统管理 namespace and wired for location
                        // and size.
                        FrmChuangTi = new 系统管理.TutorialForUser();
                        ((系统管理.TutorialForUser)FrmChuangTi).GetLocationEvent += new 系统管理.TutorialForUser.GetLocationDelegate(this.GetLocation);
                        ((系统管理.TutorialForUser)FrmChuangTi).GetSizeEvent += new 系统管理.TutorialForUser.GetSizeDelegate(this.GetSize);
                    }
                    // Non-r004 roles reach this break without any change to FrmChuangTi.
                    break;
                // Batch evaluation, gated and titled 批量评价, with a page from the 学生评价 namespace.
                case "SameEvaluationByTeacher":
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    // A false result returns before the old page is touched.
                    if (IFINTime("批量评价") == false)
                    {
                        return;
                    }
                    if (FrmChuangTi != null)
                    {
                        // A matching title hides the clicked container and returns; otherwise the
                        // old page is closed after AdJust.
                        if (FrmChuangTi.Text != "批量评价")
                        {
                            AdJust(btn, null, false);
                            FrmChuangTi.Close();

                        }
                        else
                        {
                            if (sender as Panel != null)
                            {
                                AdJust(btn, null, false);
                                ((Panel)sender).Parent.Visible = false;
                            }
                            else
                            {
                                AdJust(btn, null, false);
                                Label lbl = sender as Label;
                                ((Label)sender).Parent.Parent.Visible = false;
                            }
                            return;
                        }
                    }
                    // SameEvaluationByTeacher is wired for location and size only.
                    FrmChuangTi = new 学生评价.SameEvaluationByTeacher();
                    ((学生评价.SameEvaluationByTeacher)FrmChuangTi).GetLocationEvent += new 学生评价.SameEvaluationByTeacher.GetLocationDelegate(this.GetLocation);
                    ((学生评价.SameEvaluationByTeacher)FrmChuangTi).GetSizeEvent += new 学生评价.SameEvaluationByTeacher.GetSizeDelegate(this.GetSize);
                    break;
                // Two tags share one body and build no page.
                case "history_record":
                case "evaluation_report":
                    // The notice is shown with arguments "2" and false. After the break, the
                    // shared tail runs on the page FrmChuangTi already held.
                    ShowTiShi("此功能尚未开放，敬请期待！", "2", false);
                    break;
            }
            // The tail runs after every break, including cases that built no page, and skips only
            // when no page has ever been created.
            if (FrmChuangTi != null)
            {
                // The page loses its border so it blends into panel_ChuangTi.
                FrmChuangTi.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before the form is added to another control's Controls
                // collection; WinForms throws an ArgumentException when a top-level control is
                // added as a child.
                FrmChuangTi.TopLevel = false;
                // 设计为 CenterScreen 的页面（同学互评、学生自评等）在 Mono 下嵌入后仍按屏幕居中，须放在面板的左上角
                FrmChuangTi.StartPosition = FormStartPosition.Manual;
                // The page is added before it is sized, so its Width and Height below are set
                // while it is already a child of panel_ChuangTi.
                this.panel_ChuangTi.Controls.Add(FrmChuangTi);
                // The width and height are copied once from panel_ChuangTi. Example: an 800 by 600
                // panel produces an 800 by 600 page.
                FrmChuangTi.Width = this.panel_ChuangTi.Width;
                FrmChuangTi.Height = this.panel_ChuangTi.Height;
                // Anchoring to Top, Left and Right, without Bottom, makes the page's width follow
                // later panel resizes while its height stays at the value set above.
                FrmChuangTi.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                                | AnchorStyles.Right)));
                // Show is called last, after border, parent, size and anchor are all in place.
                FrmChuangTi.Show();

            }
        }

    }
}
