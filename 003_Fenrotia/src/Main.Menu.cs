/*
 * Builds the left-hand menu of the main form from the current role's function permissions, loads
 * the operate-time settings into the global item store, and handles clicks on the left-hand
 * buttons. InitialFunciton and InitialTimeList follow the same path: serialize a query object to
 * JSON, sign and encode the login fields, call the service through ServicesAPI.Connect, check the
 * reply for "ERROR:", then deserialize it. Both read roleid and the credential fields, so these
 * must be set before either is called. The click handler shares LastButton, LastInmage and the
 * AccessibleName flags with ChangeProjct to track which button is highlighted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlviLio;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;

namespace Fenrotia
{
    public partial class Main : StabdardForm
    {
        /// <summary>
        /// 初始化左侧按钮
        /// </summary>
        private void InitialFunciton()
        {
            try
            {
                // Top-level buttons are stacked down the left column from y = 50, each taking 70
                // pixels, in the order their function type first appears in the list.
                int LocationY = 50;//左侧菜单，Y开始位置
                // One running offset per submenu panel. Each child item goes at the panel's
                // current offset, which then grows by 40, so each counter ends as the total height
                // of that panel's visible children.
                int xitongguanli_int = 0;
                int ziyuankuguanli_int = 0;
                int pingjiatongji_int = 0;
                int jiluguanli_int = 0;
                int pingjiaguanli_int = 0;
                int guanliyuanquanxianfenpei_int = 0;
                int xinxiguanli_int = 0;
                int tongji_int = 0;
                //1-获取此角色的功能权限
                p_RoleFunctionAttr_ChaXun.nRoleID = roleid;
                // The role query is sent as a JSON string, so roleid must be set on the shared
                // query object before this serialization.
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_RoleFunctionAttr_ChaXun);

                string results = string.Empty;
                // The signature is built from the same four login values that are then sent one by
                // one, each passed through JiaJieMi.EncodeStr.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                // Connect runs the lambda against the service proxy and hands back its string
                // reply, which is either a JSON list or an error text.
                results = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.ChaXun_RoleFunction(
                        JiaJieMi.EncodeStr(strSign),
                        JiaJieMi.EncodeStr(strUserLogin),
                        JiaJieMi.EncodeStr(strPassword),
                        JiaJieMi.EncodeStr(strClientVer),
                        JiaJieMi.EncodeStr(strMac),
                        JiaJieMi.EncodeStr(strattributes)
                        );
                });
                // An error reply is shown and the method returns before any button is touched, so
                // the menu stays as the designer left it.
                if (results.Contains("ERROR:"))
                {
                    // Substring(6) drops the six characters of "ERROR:", so the message shown is
                    // the text after that marker when the reply starts with it.
                    ShowTiShi(results.Substring(6), "3", false);
                    return;
                }
                // The reply is expected to be a JSON array of role functions; a reply that does
                // not parse lands in the catch below.
                List<RoleFunctionViewModel> lstFunctions = JsonSerializer.DataContractJsonDeserialize<List<RoleFunctionViewModel>>(results);
                // Only enabled functions are kept, ordered by FunctionID; Distinct depends on
                // RoleFunctionViewModel's own equality. The order of this list decides the order
                // of the left column, since each parent button is placed when its first function
                // is met.
                lstFunctions = lstFunctions.Where(s => s.IFUsed == true).Distinct().OrderBy(s => s.FunctionID).ToList();
                //管理员功能页面排序
                if (roleid == "r007")
                {
                    // For role r007 the list is regrouped so 资源库管理 functions come first, then
                    // 项目管理, then 系统管理, then all other types. Each group keeps the FunctionID order
                    // from above, so those three parent buttons take the top three slots when
                    // present.
                    List<RoleFunctionViewModel> guanliyuanfunlist = new List<RoleFunctionViewModel>();
                    guanliyuanfunlist.AddRange(lstFunctions.Where(s => s.FunctionType == "资源库管理").ToList());
                    guanliyuanfunlist.AddRange(lstFunctions.Where(s => s.FunctionType == "项目管理").ToList());
                    guanliyuanfunlist.AddRange(lstFunctions.Where(s => s.FunctionType == "系统管理").ToList());
                    guanliyuanfunlist.AddRange(lstFunctions.Where(s => s.FunctionType != "项目管理" && s.FunctionType != "系统管理" && s.FunctionType != "资源库管理").ToList());
                    // A fresh list is built from the regrouped one, so the loop below sees the new
                    // order.
                    lstFunctions = new List<RoleFunctionViewModel>();
                    lstFunctions.AddRange(guanliyuanfunlist);
                }
                //信息管理员功能页排序
                if (roleid == "r008")
                {
                    // For role r008 the whole list is reversed by FunctionID, so the function with
                    // the highest ID sets the first parent button.
                    lstFunctions = lstFunctions.OrderByDescending(s => s.FunctionID).ToList();
                }
                // Each function can show one parent button by its FunctionType and one child item
                // by its FunctionName. Example: types 资源库管理, 资源库管理, 系统管理 put ziyuankuguanli at y =
                // 50 and xitongguanli at y = 120, and leave LocationY at 190.
                foreach (RoleFunctionViewModel f in lstFunctions)
                {
                    //显示父级菜单
                    if (f.FunctionType == "系统管理")
                    {
                        // The Visible check places each parent button only once, however many
                        // functions share its type; it assumes the buttons start hidden, or they
                        // would never be placed.
                        if (!xitongguanli.Visible)
                        {
                            xitongguanli.Visible = true;
                            xitongguanli.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "项目管理")
                    {
                        if (!xiangmuguanli.Visible)
                        {
                            xiangmuguanli.Visible = true;
                            xiangmuguanli.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "资源库管理")
                    {
                        if (!ziyuankuguanli.Visible)
                        {
                            ziyuankuguanli.Visible = true;
                            ziyuankuguanli.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "评价结果")
                    {
                        // 评价结果 and 数据统计 both use the tongji button, so whichever type comes first
                        // places it and the other is skipped.
                        if (!tongji.Visible)
                        {
                            tongji.Visible = true;
                            tongji.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "项目信息")
                    {
                        if (!xueshengjilu.Visible)
                        {
                            xueshengjilu.Visible = true;
                            xueshengjilu.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "项目评价")
                    {
                        if (!xueshengpingjia.Visible)
                        {
                            xueshengpingjia.Visible = true;
                            xueshengpingjia.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "权限分配")
                    {
                        if (!quanxianfenpei.Visible)
                        {
                            quanxianfenpei.Visible = true;
                            quanxianfenpei.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "信息管理")
                    {
                        if (!xinxiguanli.Visible)
                        {
                            xinxiguanli.Visible = true;
                            xinxiguanli.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "数据统计")
                    {
                        // tongji is already visible here when a 评价结果 function came earlier, so no
                        // second slot is taken.
                        if (!tongji.Visible)
                        {
                            tongji.Visible = true;
                            tongji.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }
                    else if (f.FunctionType == "评价报告")
                    {
                        // btn_evaluation_report_teacher takes a 70-pixel slot in the left column
                        // like the other parent buttons.
                        if (!btn_evaluation_report_teacher.Visible)
                        {
                            btn_evaluation_report_teacher.Visible = true;
                            btn_evaluation_report_teacher.Location = new Point(0, LocationY);
                            LocationY += 70;
                        }
                    }



                    //显示子菜单
                    switch (f.FunctionName)
                    {
                        // This child case places xueshengpingjia in the left column with the
                        // 70-pixel step rather than inside a submenu panel, and it does so without
                        // a Visible check, so each matching function sets its position again.
                        case "学生评价":
                            xueshengpingjia.Visible = true;
                            xueshengpingjia.Location = new Point(0, LocationY);
                            LocationY += 70;
                            break;
                        // Evaluation statistics children share pingjiatongji_int. Example: 评价结果统计
                        // then 评价进度统计 go to y = 0 and y = 40, and the counter ends at 80.
                        case "评价结果统计":
                            EvaluationResult.Visible = true;
                            EvaluationResult.Location = new Point(0, pingjiatongji_int);
                            pingjiatongji_int += 40;
                            break;
                        case "评价进度统计":
                            EvaluationSchedule.Visible = true;
                            EvaluationSchedule.Location = new Point(0, pingjiatongji_int);
                            pingjiatongji_int += 40;
                            break;
                        // 学生记录 moves xueshengjilu to the current left-column slot, also with no
                        // Visible check, so it can be placed after the parent step for 项目信息
                        // already placed it.
                        case "学生记录":
                            xueshengjilu.Visible = true;
                            xueshengjilu.Location = new Point(0, LocationY);
                            LocationY += 70;
                            break;
                        // System management children stack inside their panel by xitongguanli_int.
                        // Example: 功能权限分配 and 安全审计 land at y = 0 and y = 40, and panel_System gets
                        // height 80 below.
                        case "功能权限分配":
                            gongnengquanxianfenpei.Visible = true;
                            gongnengquanxianfenpei.Location = new Point(0, xitongguanli_int);
                            xitongguanli_int += 40;
                            break;
                        case "安全审计":
                            anquanshenji.Visible = true;
                            anquanshenji.Location = new Point(0, xitongguanli_int);
                            xitongguanli_int += 40;
                            break;
                        case "上传资料信息设置":
                            shangchuanziliaoxinxishezhi.Visible = true;
                            shangchuanziliaoxinxishezhi.Location = new Point(0, xitongguanli_int);
                            xitongguanli_int += 40;
                            break;
                        case "平台操作时段设置":
                            pingtaicaozuoshiduanshezhi.Visible = true;
                            pingtaicaozuoshiduanshezhi.Location = new Point(0, xitongguanli_int);
                            xitongguanli_int += 40;
                            break;
                        // Four resource library children share ziyuankuguanli_int, so their order
                        // within the panel follows their order in lstFunctions.
                        case "资源管理":
                            ziyuanguanli.Visible = true;
                            ziyuanguanli.Location = new Point(0, ziyuankuguanli_int);
                            ziyuankuguanli_int += 40;
                            break;
                        case "资源库管理":
                            ziyuankuguanli1.Visible = true;
                            ziyuankuguanli1.Location = new Point(0, ziyuankuguanli_int);
                            ziyuankuguanli_int += 40;
                            break;
                        case "资源库目录管理":
                            ziyuankumuluguanli.Visible = true;
                            ziyuankumuluguanli.Location = new Point(0, ziyuankuguanli_int);
                            ziyuankuguanli_int += 40;
                            break;
                        case "资源库权限分配":
                            ziyuankuquanxianfenpei.Visible = true;
                            ziyuankuquanxianfenpei.Location = new Point(0, ziyuankuguanli_int);
                            ziyuankuguanli_int += 40;
                            break;
                        // The three project entry variants and the batch entry item share
                        // jiluguanli_int and stack in list order.
                        case "项目信息录入":
                            xiangmulru.Visible = true;
                            xiangmulru.Location = new Point(0, jiluguanli_int);
                            jiluguanli_int += 40;
                            break;
                        case "项目信息录入（学生）":
                            xiangmuluruStudent.Visible = true;
                            xiangmuluruStudent.Location = new Point(0, jiluguanli_int);
                            jiluguanli_int += 40;
                            break;
                        case "项目信息录入（家长）":
                            xiangmulruparent.Visible = true;
                            xiangmulruparent.Location = new Point(0, jiluguanli_int);
                            jiluguanli_int += 40;
                            break;
                        case "相同项目信息批量录入":
                            AddReocrdSameByTeacher.Visible = true;
                            AddReocrdSameByTeacher.Location = new Point(0, jiluguanli_int);
                            jiluguanli_int += 40;
                            break;
                        // Evaluation items, the query and export items, and the result queries by
                        // county, school, class and year all share pingjiaguanli_int, so they
                        // stack together in one panel.
                        case "学生自评":
                            studentziping.Visible = true;
                            studentziping.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "教师评价":
                            teacherPingJia.Visible = true;
                            teacherPingJia.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "社会评价":
                            pnl_PartyEva.Visible = true;
                            pnl_PartyEva.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "同学互评":
                            panel_ClassmateEva.Visible = true;
                            panel_ClassmateEva.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "家长评价":
                            panel_parent.Visible = true;
                            panel_parent.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按项目信息查询与导出":
                            panel_Query.Visible = true;
                            panel_Query.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按学生查询与导出":
                            StuChaXunAndOut.Visible = true;
                            StuChaXunAndOut.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按区县评价结果查询":
                            pnl_ResultByCounty.Visible = true;
                            pnl_ResultByCounty.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按学校评价结果查询":
                            pnl_ResultBySchool.Visible = true;
                            pnl_ResultBySchool.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按班级评价结果查询":
                            pnl_ResultByClass.Visible = true;
                            pnl_ResultByClass.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "按学年评价结果查询":
                            pnl_ResultByYear.Visible = true;
                            pnl_ResultByYear.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        case "批量评价":
                            SameEvaluationByTeacher.Visible = true;
                            SameEvaluationByTeacher.Location = new Point(0, pingjiaguanli_int);
                            pingjiaguanli_int += 40;
                            break;
                        // The two permission items share guanliyuanquanxianfenpei_int, which sizes
                        // panel_Permission.
                        case "第三方机构权限分配":
                            thirdpartypermission.Visible = true;
                            thirdpartypermission.Location = new Point(0, guanliyuanquanxianfenpei_int);
                            guanliyuanquanxianfenpei_int += 40;
                            break;
                        case "教师权限分配":
                            teacherpermission.Visible = true;
                            teacherpermission.Location = new Point(0, guanliyuanquanxianfenpei_int);
                            guanliyuanquanxianfenpei_int += 40;
                            break;
                        // Course, class, major, organization and user management share
                        // xinxiguanli_int.
                        case "课程管理":
                            panel_course.Visible = true;
                            panel_course.Location = new Point(0, xinxiguanli_int);
                            xinxiguanli_int += 40;
                            break;
                        case "班级管理":
                            panel_class.Visible = true;
                            panel_class.Location = new Point(0, xinxiguanli_int);
                            xinxiguanli_int += 40;
                            break;
                        case "专业管理":
                            pnl_ProfessionalManage.Visible = true;
                            pnl_ProfessionalManage.Location = new Point(0, xinxiguanli_int);
                            xinxiguanli_int += 40;
                            break;
                        case "机构管理":
                            panel_Organ.Visible = true;
                            panel_Organ.Location = new Point(0, xinxiguanli_int);
                            xinxiguanli_int += 40;
                            break;
                        case "用户管理":
                            pal_UserManager.Visible = true;
                            pal_UserManager.Location = new Point(0, xinxiguanli_int);
                            xinxiguanli_int += 40;
                            break;
                        // The six statistics items share tongji_int, which later sets the height
                        // of pnl_TongJi.
                        case "注册人数查询":
                            RegistNum.Visible = true;
                            RegistNum.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                        case "已录入项目人数查询":
                            RecordNum.Visible = true;
                            RecordNum.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                        case "按项目查询已录入人数":
                            RecordNumbyProject.Visible = true;
                            RecordNumbyProject.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                        case "按项目查询录入明细":
                            RecordNumbyProjectDetail.Visible = true;
                            RecordNumbyProjectDetail.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                        case "按项目查询评价数量":
                            ResultNumbyProject.Visible = true;
                            ResultNumbyProject.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                        case "学校激活状态统计":
                            SchoolActivatedState.Visible = true;
                            SchoolActivatedState.Location = new Point(0, tongji_int);
                            tongji_int += 40;
                            break;
                    }
                }
                //调整子菜单的背景高度
                if (xitongguanli_int != 0)
                {
                    // A panel's height is set only when at least one of its children was shown; a
                    // panel with no children keeps the height it already had.
                    panel_System.Height = xitongguanli_int;
                }
                if (ziyuankuguanli_int != 0)
                {
                    panel_RescoureManager.Height = ziyuankuguanli_int;
                }
                if (pingjiatongji_int != 0)
                {
                    panel_Evaluation.Height = pingjiatongji_int;
                }
                if (jiluguanli_int != 0)
                {
                   panel_Project.Height = jiluguanli_int;
                }
                if (pingjiaguanli_int != 0)
                {
                    pnl_PingJia.Height = pingjiaguanli_int;
                }
                if (guanliyuanquanxianfenpei_int != 0)
                {
                    panel_Permission.Height = guanliyuanquanxianfenpei_int;
                }
                if (xinxiguanli_int != 0)
                {
                    panel_xinxiguanli.Height = xinxiguanli_int;
                }
                if (tongji_int != 0)
                {
                    pnl_TongJi.Height = tongji_int;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a failed call or a reply that does not parse, shows one
                // generic message. Buttons placed before the failure stay as they are.
                ShowTiShi("初始化界面失败", "3", false);
            }
        }
        /// <summary>
        /// 初始化系统时间
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                // The operate-time query is filtered by role and organization, with the fixed
                // values "-1" and "全部" given for the other filters.
                p_OperateTimeAttributes_ChaXun.RoleID = roleid;
                p_OperateTimeAttributes_ChaXun.OragnID = organid;
                p_OperateTimeAttributes_ChaXun.OTSettingID = "-1";
                p_OperateTimeAttributes_ChaXun.FunctionID = "-1";
                // An empty phaseID is sent as "-1"; only the empty string is mapped, so a null
                // phaseID is passed as it is.
                p_OperateTimeAttributes_ChaXun.PhaseID = phaseID=="" ? "-1" :phaseID;
                p_OperateTimeAttributes_ChaXun.ProjectID = "全部";
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_OperateTimeAttributes_ChaXun);

                // The page size comes from the global item MaxQueryNum when that key exists,
                // otherwise 100. Only page 1 is requested, so at most this many rows are loaded.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString()) : 100;
                int pageIndex = 1;
                string timelist = string.Empty;
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                // The last argument "1" is passed as it stands, without EncodeStr, unlike every
                // other argument of this call.
                timelist = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.OperateTime_ChaXun(
                        JiaJieMi.EncodeStr(strSign),
                        JiaJieMi.EncodeStr(strUserLogin),
                        JiaJieMi.EncodeStr(strPassword),
                        JiaJieMi.EncodeStr(strClientVer),
                        JiaJieMi.EncodeStr(strMac),
                        JiaJieMi.EncodeStr(strattributes),
                        JiaJieMi.EncodeStr(maxQueryNum.ToString()),
                        JiaJieMi.EncodeStr(pageIndex.ToString()),
                        "1"
                        );
                });
                // On an error reply the method returns quietly, so TimeList and the global entry
                // keep their earlier values.
                if (timelist.Contains("ERROR:"))
                {
                    return;
                }
                // TimeList is replaced even when the reply holds an empty list; the global entry
                // is updated only when it has at least one row.
                TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(timelist);
                if (TimeList.Count > 0)
                {
                    // The old entry is removed before Add, so the key holds only the new list.
                    if (Global.Items.ContainsKey("TimeList"))
                    {
                        Global.Items.Remove("TimeList");
                    }
                    Global.Items.Add("TimeList", TimeList);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取当前主界面Location
        /// </summary>
        /// <returns></returns>
        private Point GetLocation()
        {
            // Returns the form's current screen position, read at the time of the call.
            return this.Location;
        }
        /// <summary>
        /// 获取当前主界面大小
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Size GetSize()
        {
            return this.Size;
        }
        /// <summary>
        /// 获取当前主界面
        /// </summary>
        /// <returns></returns>
        private Form GetForm()
        {
            // Hands out the main form itself, for code that needs the form as an owner or parent.
            return this;
        }

        #region 左侧按钮点击事件
        /// <summary>
        /// 左侧按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        private void btn_Function_Click(object sender, System.EventArgs e)
        {
            // The condition reduces to: a project is being added, and either if_edited,
            // addFileNew.if_firstaddfile or addFile.if_firstaddfile is true. Only then is the user
            // asked to confirm leaving; otherwise the click goes straight to ChangeProjct.
            if (if_inprojectadd && (!(!if_edited && !addFileNew.if_firstaddfile) || addFile.if_firstaddfile))
            {
                // The "2" style dialog with true returns a DialogResult; only OK and Cancel are
                // acted on, and any other result does nothing.
                DialogResult result = ShowTiShi("当前项目未保存，确定要离开吗?", "2", true);
                if (result == DialogResult.OK)
                {
                    // On OK the unsaved project is left and the clicked button is handled as a
                    // normal click.
                    ChangeProjct(sender);
                }
                else if (result == DialogResult.Cancel)
                {
                    // On Cancel the project information button is selected again, so the user
                    // stays on the entry screen.
                    Button xuesheng = xueshengjilu;
                    string ifchange = string.Empty;
                    // Only roles r003 and r005 are mapped to a tag; every other role gets an empty
                    // tag.
                    switch (roleid)
                    {
                        case "r003":
                            ifchange = "TeacherAddRecord";
                            break;
                        case "r005":
                            ifchange = "ParentAddRecord";
                            break;
                        default:
                            break;
                    }

                    // Roles without a tag return here, so for them Cancel leaves the menu and view
                    // unchanged.
                    switch (ifchange)
                    {
                        case "TeacherAddRecord":
                        case "ParentAddRecord":
                            break;
                        default:
                            return;
                    }
                    // The picture box is shown and the main panel hidden before AdJust(null, null,
                    // false) is called.
                    pictureBox1.Visible = true;
                    pnl_Main.Visible = false;
                    AdJust(null, null, false);
                    // The previously highlighted button gets back its saved image and is marked
                    // "否" unless it is already the project information button.
                    if (xuesheng.Name != LastButton.Name)
                    {
                        this.LastButton.BackgroundImage = LastInmage;
                        this.LastButton.AccessibleName = "否";
                    }
                    // LastInmage now holds the plain project information image, so a later click
                    // on another button can restore xuesheng with it.
                    LastInmage = ImageHelper.GetImage("项目信息-原", "png");
                    // AccessibleName serves as a selected flag, "是" or "否". A button that is not
                    // selected is highlighted and marked "是", and the image name is recorded
                    // through RecodImage.
                    if (xuesheng.AccessibleName == "否")
                    {
                        xuesheng.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");
                        xuesheng.AccessibleName = "是";
                        RecodImage("项目信息_点击");
                    }
                    else
                    {

                        // When the button is already marked selected, its image follows the open
                        // child window: the highlighted image when FrmChuangTi's title is
                        // 项目信息录入（学生） or 项目信息, otherwise the plain one. With no child window the
                        // image is left unchanged.
                        if (FrmChuangTi != null)
                        {

                            if (FrmChuangTi.Text == "项目信息录入（学生）" || FrmChuangTi.Text == "项目信息")
                            {
                                xuesheng.BackgroundImage = ImageHelper.GetImage("项目信息-点击", "png");
                                RecodImage("项目信息_点击");
                            }
                            else
                            {
                                xuesheng.BackgroundImage = ImageHelper.GetImage("项目信息-原", "png");
                                RecodImage("项目信息_原");
                            }

                        }

                        // In this branch the flag is set to "否" whatever image was chosen above.
                        xuesheng.AccessibleName = "否";
                    }
                    // xuesheng becomes LastButton, so the next click restores or compares against
                    // it.
                    LastButton = xuesheng;
                }

            }
            else
            {
                // With no unsaved project entry, every click goes directly to ChangeProjct with
                // the clicked button.
                ChangeProjct(sender);
            }
        }
        #endregion
    }
}
