/*
 * Runs a three-step screen that narrows the teacher's permitted grades to classes and then to
 * students, and then hosts an entry form for the chosen students inside the same window. The Load
 * handler encodes the login values from Global.Items and loads the project list and the permission
 * list from the service. It also derives the current term from the service clock, and it records
 * failures in IFShown and ErrorMessage for the Shown handler to report. PermissionList supplies
 * the grades and, split on '、', their classes, and each grid keeps its real check state in a
 * hidden checkbox column behind an image column. When classchaged is set, opening the student tab
 * runs ChaXun_StuState through a ProcessOperator; ChaXun_WorkerCompleted then binds the reply
 * through RefreshDgc into CurrentStuList, which cb_State filters locally. btn_LuRu_Click hands the
 * checked students to an embedded AddRecordSame form, and that form's close callback, ChangeText,
 * queries the states again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.ViewModels;
using AlneDor.Attributes;
using AlneDor.Helper;

namespace Fenrotia.个人记录
{
    /// <summary>
    /// This screen lets a teacher pick grades, then classes, then students, and opens the entry
    /// form for the checked students. Each step's grid is rebuilt from the one before it.
    /// </summary>
    public class AddReocrdSameByTeacher : Form
    {
        /// <summary>
        /// ShowTiShi, btn_AssignPermission_Click, btn_QingKong_Click and btn_ChaXunPermission_Click
        /// all invoke this without a null check. The host must subscribe before any message box can
        /// appear, and that includes Load, where the catch in InitInfo may already show one.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        /// <summary>
        /// GetSizeEvent is also passed to ProcessOperator.Start when a student query begins, so an
        /// unsubscribed event breaks the student tab as well as every message box.
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// These five fields hold the encoded login values and are filled in the Load handler, so
        /// each is empty until then. Every service call on this form sends them as its first five
        /// arguments, in this order.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// These initializers read Global.Items when the form is constructed, so the login values
        /// must be stored there first. A missing key yields an empty string, and a missing
        /// MaxQueryNum yields 100.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// organid is sent as strOrganID in the startup queries and as SchoolID in each
        /// student-state query, so an empty value is passed on as it is.
        /// </summary>
        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        /// <summary>
        /// This is true when class checks changed since the last student load.
        /// </summary>
        bool classchaged = false;
        ThirdPartyAttributes_ChaXun p_thirdPartyAttributes_ChaXun = new ThirdPartyAttributes_ChaXun();
        /// <summary>
        /// p_teacherAttributes_ChaXun is serialized, in whatever state it holds, as the query
        /// filter by Refresh_PageDevice, btn_ChaXun_Click and btn_QingKong_Click.
        /// </summary>
        TeacherAttributes_ChaXun p_teacherAttributes_ChaXun = new TeacherAttributes_ChaXun();
        TeacherAttributes_XiuGai p_teacherAttributes_XiuGai = new TeacherAttributes_XiuGai();
        TeacherAttributes_ShanChu p_teacherAttributes_ShanChu = new TeacherAttributes_ShanChu();
        TeacherAttributes_BaoCun p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();
        /// <summary>
        /// Refresh_DataGridView pushes the total page count, total row count and current page into
        /// this pager. An empty reply sets all three to zero.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// InitGrade rebuilds this from PermissionList and binds it to dgv_Grade. Each GradeInfo
        /// carries only a grade name.
        /// </summary>
        List<GradeInfo> GradeList = new List<GradeInfo>();
        /// <summary>
        /// The class-tab branch of tabControl2_SelectedIndexChanged and InitClass both replace this
        /// with a new list, so a rebuilt grid never keeps rows from an earlier build.
        /// </summary>
        List<ClassInfo> ClassList = new List<ClassInfo>();
        /// <summary>
        /// SaveList is serialized into the payload of the assignment dialog, and DeleteList below
        /// is serialized into the deletion request sent by btn_QingKong_Click.
        /// </summary>
        List<TeacherAttributes_BaoCun> SaveList = new List<TeacherAttributes_BaoCun>();
        List<TeacherAttributes_ShanChu> DeleteList = new List<TeacherAttributes_ShanChu>();
        /// <summary>
        /// InitInfo loads this once from ChaXun_TeaPermissionInfo, and every grade and class
        /// offered on this screen comes from its Grade and Class fields. It stays empty if the
        /// project query failed first.
        /// </summary>
        List<TeaPermissionViewModel> PermissionList = new List<TeaPermissionViewModel>();
        /// <summary>
        /// This is set false by any startup failure in InitInfo and is reported in the Shown
        /// handler.
        /// </summary>
        bool IFShown = true;
        /// <summary>
        /// InitInfo sets this after a successful startup. InitStu computes it itself only while it
        /// is still empty, using the same month rules.
        /// </summary>
        string CurrentTermID = string.Empty;
        /// <summary>
        /// This holds the unfiltered result of the last student query, and cb_State filters it
        /// locally.
        /// </summary>
        List<StuStateViewModel> CurrentStuList = new List<StuStateViewModel>();
        /// <summary>
        /// RefreshGrade and RefreshSelectClassState keep grade and class pairs in this list. An
        /// entry for a grade alone has a null Class.
        /// </summary>
        List<SelectStuInfoViewModel> CurrentSelectedList = new List<SelectStuInfoViewModel>();

        /// <summary>
        /// These are snapshots of the project, term and state, read by ChaXun_StuState when it
        /// builds its query.
        /// </summary>
        string str_ProjectID = string.Empty;
        string str_ProjectName = string.Empty;
        string str_TermID = string.Empty;
        string str_State = string.Empty;
        /// <summary>
        /// InitInfo fills this only for replies that mention "网络异常". The Shown handler then shows
        /// it instead of the generic startup message.
        /// </summary>
        string ErrorMessage = string.Empty;

        /// <summary>
        /// Each flag mirrors whether its grid's header reads "取消全选".
        /// </summary>
        bool IFAllSelect_Class = false;
        bool IFAllSelect_Grade = false;
        bool IFAllSelect_Student = false;

        /// <summary>
        /// These codes are passed to GetClentInfo to pick the check for each action.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_ASSIGN = 2;
        private const int UI_CODE_DELETE = 3;

        /// <summary>
        /// The field initializers, including the Global.Items reads, run before this body. No
        /// service call happens here, because the encoded login values are built later in the Load
        /// handler.
        /// </summary>
        public AddReocrdSameByTeacher()
        {
            InitializeComponent();
        }

        #region 自定义方法


        private void InitialFenYe()
        {
        }

        /// <summary>
        /// 根据返回的页码进行查询
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private void Refresh_PageDevice(int number)
        {
            // The number arrives as the page index. The value -1 asks for the last page, which
            // Refresh_DataGridView resolves from the reply's PageCount.
            try
            {
                string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.Attributes.TeacherAttributes_ChaXun>(p_teacherAttributes_ChaXun);
                // This local hides the field of the same name. A missing MaxQueryNum is sent as -1
                // here rather than the field's 100.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = number;
                string backMessage = string.Empty;
                // Each argument is encoded on its own, so the service receives the filter JSON,
                // the page size and the page index as three separate encoded strings.
                var e_strattributes = JiaJieMi.EncodeStr(strattribute);
                var e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                var e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

                // The reply is a JSON list of TeaViewModel rows, an empty string, or a message
                // containing "ERROR:".
                backMessage = ServicesAPI.Connect(proxy => proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                // Any reply containing "ERROR:" counts as a failure, and the text after the first
                // six characters is shown.
                if (backMessage.Contains("ERROR:"))
                {
                    // For a reply "ERROR:X", the text shown is "页面加载失败", then a line break, then
                    // X.
                    ShowTiShi("页面加载失败\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // Refresh_DataGridView parses the reply and updates the pager's totals and current
                // page from it.
                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception ex)
            {
                // This matches the Chinese wording of the closed-channel exception message. Other
                // wording falls through to the generic message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面加载失败\r\n", "3");
                }

            }

        }

        #endregion

        /// <summary>
        /// 分配权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AssignPermission_Click(object sender, EventArgs e)
        {
            // A null result means proceed. A result containing "XinXi:" aborts without a message,
            // and any other text is shown as an error.
            string errorMessage = GetClentInfo(2);
            if (errorMessage != null)
            {
                if (errorMessage.Contains("XinXi:"))
                {
                    return;
                }
                else
                {
                    ShowTiShi(errorMessage);
                    return;
                }
            }

            // SaveList is sent as JSON to the dialog named "AssignTeacherNew" with the action text
            // "分配". The refresh below runs whatever the dialog returns.
            string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<TeacherAttributes_BaoCun>>(SaveList);
            DialogResult dr = MessageHelper.OperateShow("AssignTeacherNew", GetLocationEvent(), GetSizeEvent(), this, "分配",strattribute);
            // This passes null arguments so the refresh after assignment shows no "查询成功" prompt.
            btn_ChaXun_Click(null, null);
        }


        private void ThirdPartyPermissionAsign_Load(object sender, EventArgs e)
        {

            // Every service call passes these five encoded values. Load runs before Shown and
            // before any user event, so they are set before first use.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // InitImage runs first, so the images are set even when InitInfo fails and the form
            // later reports a startup error.
            InitImage();
            InitInfo();
        }

        /// <summary>
        /// Layout is set to Stretch before each image is assigned, so each image fills its control:
        /// the 4×14 bar and the 70×36 button sized in InitializeComponent.
        /// </summary>
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            btn_LuRu.BackgroundImageLayout = ImageLayout.Stretch;


            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条");
            btn_LuRu.BackgroundImage = ImageHelper.GetImage("录入-原");
        }


        /// <summary>
        /// 初始化下拉框信息
        /// </summary>
        private void InitInfo()
        {

            // An exception is reported at once from the catch below, while Load is still running,
            // and it does not clear IFShown, so the Shown handler stays silent for it.
            try
            {
                // One serialized query, holding only the organ ID and the login name, is encoded
                // once and reused for both the project call and the permission call.
                TeaPermission_ChaXun chaXun = new TeaPermission_ChaXun();

                //初始化项目类别
                chaXun.strOrganID = organid;
                chaXun.strUserLogin = strUserLogin;
                string strChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<TeaPermission_ChaXun>(chaXun);
                var e_attr = JiaJieMi.EncodeStr(strChaXun);
                // A successful reply is a JSON list of projects with ProjectID and ProjectName,
                // which cb_Project binds through its ValueMember and DisplayMember.
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_AssignProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr));
                if (backMessage.Contains("ERROR:"))
                {
                    // Only network errors keep the server text. Other failures fall back to a
                    // generic message in AddReocrdSameByTeacher_Shown.
                    if (backMessage.Contains("网络异常"))
                    {
                        ErrorMessage = backMessage.Substring("ERROR:".Length);
                    }
                    IFShown = false;
                }
                else
                {
                    // A placeholder with ProjectID "0" is put at index 0.
                    // cb_Project_SelectedIndexChanged recognises it by its text "请选择" and then
                    // clears all three grids.
                    List<FenrotiaSystemModel.Model.project> proList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.project>>(backMessage);
                    FenrotiaSystemModel.Model.project p = new FenrotiaSystemModel.Model.project();
                    p.ProjectID = "0";
                    p.ProjectName = "请选择";
                    proList.Insert(0, p);
                    // With the placeholder selected, the grade grid stays empty until the user
                    // picks a real project, because only that selection calls InitGrade.
                    cb_Project.DataSource = proList;
                    cb_Project.SelectedIndex = 0;
                }

                // The permission query runs only if the project list loaded. Any failure leaves
                // IFShown false, and the Shown handler reports it.
                if (IFShown)
                {
                    // If this call fails after the projects loaded, cb_Project is already filled
                    // but PermissionList stays empty. Picking a project then shows an empty grade
                    // grid, and the Shown handler reports the failure.
                    string permissionMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_TeaPermissionInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr));
                    if (permissionMessage.Contains("ERROR:"))
                    {
                        if (permissionMessage.Contains("网络异常"))
                        {
                            ErrorMessage = permissionMessage.Substring("ERROR:".Length);
                        }
                        IFShown = false;
                    }
                    else
                    {
                        // Each TeaPermissionViewModel supplies a Grade and a Class string of class
                        // names joined by '、', and several entries may share a grade.
                        PermissionList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<TeaPermissionViewModel>>(permissionMessage);
                    }
                }


                //初始化录入状态
                cb_State.SelectedIndex = 0;

                // Setting cb_State.SelectedIndex just above raises cb_State_SelectedIndexChanged.
                // It sets str_State to "全部" and rebinds nothing, because CurrentStuList is still
                // empty, and it runs even when IFShown is already false.
                if (IFShown)
                {
                    DateTime dt = (ServicesAPI.Connect(proxy => proxy.GetServiceTime())).ToDateTime();
                    int month = dt.Month;
                    int year = dt.Year;
                    string startTime = string.Empty;
                    string endTime = string.Empty;
                    string termID = string.Empty;
                    // The term follows the service clock, not the local one. For a year Y, months
                    // 9–12 give "Y-(Y+1)学年 上学期", months 1–2 give "(Y-1)-Y学年 上学期", and months 3–8
                    // give "(Y-1)-Y学年 下学期".
                    if (month == 12 || month == 11 || month == 10 || month == 9)
                    {
                        startTime = year.ToString();
                        endTime = (year + 1).ToString();
                        termID = "上学期";
                    }
                    else if (month == 1 || month == 2)
                    {
                        // Both ends shift back a year here, so a date in January of year Y+1
                        // yields the same term string as a date in October of year Y.
                        startTime = (year - 1).ToString();
                        endTime = year.ToString();
                        termID = "上学期";
                    }
                    else
                    {
                        // Months 3 to 8 of year Y give the 下学期 of the (Y-1)-Y school year, the
                        // term after the 上学期 that began in September of Y-1.
                        startTime = (year - 1).ToString();
                        endTime = year.ToString();
                        termID = "下学期";
                    }
                    // This exact string is shown in lab_TermID, and btn_LuRu_Click later sends
                    // that label text as TermID. The format must stay in step with what the
                    // service expects.
                    CurrentTermID = startTime + "-" + endTime + "学年 " + termID;
                    lab_TermID.Text = CurrentTermID;
                    // This line is reached only after a successful project load, so SelectedValue
                    // is the placeholder's "0" or a real project ID.
                    str_ProjectID = cb_Project.SelectedValue.ToString();
                    // These snapshots feed ChaXun_StuState. str_ProjectID and str_ProjectName are
                    // refreshed on every project change and str_State on every state change, but
                    // str_TermID is set only here.
                    str_ProjectName = cb_Project.Text;
                    str_TermID = lab_TermID.Text;
                    str_State = cb_State.Text;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    // Any other exception shows its own message text.
                    ShowTiShi(ex.Message, "3");
                }
            }
        }

        /// <summary>
        /// Returns null to allow the action, or a message to block it. An exception inside the
        /// check becomes "查询失败".
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        {
                            break;
                        }
                    case UI_CODE_ASSIGN:
                        {
                            break;
                        }
                    case UI_CODE_DELETE:
                        {
                            break;
                        }
                    default:
                        break;
                }
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }

        }
        /// <summary>
        /// Most messages on this form go through this method. btn_QingKong_Click calls
        /// MessageHelper.BoxShow directly because it reads the DialogResult that BoxShow returns.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {

            // The title is suffixed with the level. Level "1" follows success, "2" a selection
            // prompt, and "3" a failure, which is also the default. The host must subscribe
            // GetLocationEvent and GetSizeEvent, because both are invoked without a null check.
            MessageHelper.BoxShow("相同项目信息批量录入|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// This always requests page 1. An error from the permission check is shown as it is,
        /// without the XinXi case that btn_AssignPermission_Click handles.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string errorMessage = GetClentInfo(UI_CODE_CHAXUN);
            if (errorMessage != null)
            {
                ShowTiShi(errorMessage);
                return;
            }
            try
            {
                string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<TeacherAttributes_ChaXun>(p_teacherAttributes_ChaXun);
                // A missing MaxQueryNum is sent as -1, the same as in Refresh_PageDevice.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string backMessage = string.Empty;
                var e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                var e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                var e_strattributes = JiaJieMi.EncodeStr(strattribute);
                backMessage = ServicesAPI.Connect(proxy => proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR"))
                {
                    string strError = backMessage.Substring("ERROR:".Length);
                    ShowTiShi(strError);
                    return;
                }
                // The pager is updated before the prompt, so an empty reply first sets the pager
                // to zero and then reports that no data matched.
                Refresh_DataGridView(backMessage, pageIndex);
                // When called from code with null arguments, the query refreshes silently. Only a
                // real click shows the result prompt.
                if (e != null)
                {
                    if (backMessage == "")
                    {
                        ShowTiShi("查询成功，没有符合条件的数据", "1");
                    }
                    else
                    {
                        ShowTiShi("查询成功", "1");
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string tishi = "查询失败,请稍后重试";
                    ShowTiShi(tishi);
                }

            }
        }

        /// <summary>
        /// This parses one page of TeaViewModel rows and uses it to drive the pager. A null or
        /// whitespace-only reply counts as no data and sets the pager to zero.
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                List<TeaViewModel> list = new List<TeaViewModel>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    // Surrounding whitespace is trimmed first, then NUL characters, before the
                    // JSON is parsed.
                    list = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<TeaViewModel>>(backMessage.Trim().Trim('\0'));
                    #region 分页信息
                    // Paging totals come from the first item only, so every item is expected to
                    // carry the same PageCount and DateCount.
                    int pageCount = list.FirstOrDefault().PageCount.Value;
                    int dataCount = list.FirstOrDefault().DateCount.Value;
                    // Example: if the first item has PageCount 5 and DateCount 47, the pager gets
                    // 5 pages and 47 rows, and a pageIndex of -1 makes the current page 5.
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dataCount);
                    // A page index of -1 means the last page, so the pager jumps to pageCount.
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    #endregion
                }
                else
                {
                    // Zero pages, page 0 and zero rows mark an empty result in the pager.
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }

            }
            catch (Exception ex)
            {
                // Parsing or the pager update can throw here. The closed-channel check is the same
                // one used around service calls.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string tishi = "查询失败,请稍后重试";
                    ShowTiShi(tishi);
                }

            }
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
        }

        protected override CreateParams CreateParams
        {//窗体双缓冲
            get
            {
                CreateParams parameter = base.CreateParams;
                // The extended style is OR-ed into the base parameters, so the styles the base
                // already set are kept.
                parameter.ExStyle |= 0x02000000;
                return parameter;
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void TeacherPermissionAsignNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { }

        }


        #region 查看权限
        /// <summary>
        /// This opens the dialog named "ChaKanPermission" with an empty title and payload, and
        /// nothing is refreshed afterwards.
        /// </summary>
        private void btn_ChaXunPermission_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageHelper.OperateShow("ChaKanPermission", GetLocationEvent(), GetSizeEvent(), this, "", "");
        }
        #endregion


        #region 清空权限
        /// <summary>
        /// This clears assigned permissions by sending the current filter and DeleteList with page
        /// 1. On success it refreshes the pager from the reply, which has the same shape as a query
        /// result.
        /// </summary>
        private void btn_QingKong_Click(object sender, EventArgs e)
        {
            string errorMessage = GetClentInfo(UI_CODE_DELETE);
            if (errorMessage != null)
            {
                ShowTiShi(errorMessage);
                return;
            }

            try
            {
                // Both JSON payloads are encoded separately, and the page size and index are sent
                // with them so the service can return the refreshed first page.
                string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<TeacherAttributes_ChaXun>(p_teacherAttributes_ChaXun);
                string strattribute_ShanChu = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<TeacherAttributes_ShanChu>>(DeleteList);
                // A missing MaxQueryNum is sent as -1, the same as in Refresh_PageDevice.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string backMessage = string.Empty;
                var e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                var e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                var e_strattributes = JiaJieMi.EncodeStr(strattribute);
                var e_strattributes_ShanChu = JiaJieMi.EncodeStr(strattribute_ShanChu);

                // The confirmation comes after the payload is built but before the call. Cancel
                // returns with nothing sent.
                DialogResult dr = MessageHelper.BoxShow("权限分配 |" + 2, "确定要清空已分配的权限吗?", GetLocationEvent(), GetSizeEvent(), this, true);
                if (dr==DialogResult.Cancel)
                {
                    return;
                }
                // Only replies that mention "网络异常" keep the server text. Any other error shows the
                // fixed text "删除失败".
                backMessage = ServicesAPI.Connect(proxy => proxy.TeacherPermission_ShanChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ShanChu, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length));
                    }
                    else
                    {
                        ShowTiShi("删除失败");
                    }
                    return;
                }
                ShowTiShi("删除成功", "1");
                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string tishi = "查询失败,请稍后重试";
                    ShowTiShi(tishi);
                }

            }
        }
        #endregion

        private void AddReocrdSameByTeacher_Shown(object sender, EventArgs e)
        {
            // A failure recorded in InitInfo is reported here, once the form is visible, because
            // the message box is positioned relative to this form.
            if (!IFShown)
            {
                if (!ErrorMessage.IsNullOrEmpty())
                {
                    string tishi = ErrorMessage;
                    ShowTiShi(tishi);
                }
                else
                {
                    string tishi = "页面初始化失败，请切换功能页后重试";
                    ShowTiShi(tishi);
                }
            }
        }

        /// <summary>
        /// Example: choosing the placeholder "请选择" (ProjectID "0") empties all three grids and
        /// resets their headers. Choosing a real project rebinds the grade grid and empties only
        /// the student grid.
        /// </summary>
        private void cb_Project_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grade list comes from PermissionList, which is loaded once at startup, so it is
            // the same for every project. Choosing a project resets selection back to the grade
            // tab.
            if (cb_Project.Text != "请选择")
            {
                // If the grade tab is already selected, this changes nothing. Otherwise
                // tabControl2_SelectedIndexChanged runs for the grade tab, which matches none of
                // its branches.
                tabControl2.SelectedIndex = 0;
                // InitGrade rebinds the grade grid, which drops every grade check. The class grid
                // keeps its rows, but the next visit to the class tab finds no checked grade,
                // empties the grid and prompts "请先选择年级".
                InitGrade();
                dgv_Student.DataSource = null;
                dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                IFAllSelect_Student = false;
                
                dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                IFAllSelect_Class = false;
                IFAllSelect_Class = false;
            }
            else
            {
                dgv_Grade.DataSource = null;
                dgv_Grade.Columns["Select1_Grade"].HeaderText = "全部选择";

                dgv_Class.DataSource = null;
                dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                
                dgv_Student.DataSource = null;
                dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                IFAllSelect_Class = false;
                IFAllSelect_Grade = false;
                IFAllSelect_Student = false;
            }
            // For the placeholder this stores "0", and ChaXun_StuState sends whatever value is
            // stored here.
            str_ProjectID = cb_Project.SelectedValue.ToString();
            str_ProjectName = cb_Project.Text;
        }

        /// <summary>
        /// Example: PermissionList grades ["A", "A", "B"] give two rows, A and B, both unchecked.
        /// </summary>
        private void InitGrade()
        {
            try
            {
                GradeList = new List<GradeInfo>();
                // Each distinct grade name becomes one row. Duplicate grades in PermissionList
                // collapse to a single row.
                List<string> GradeName = Enumerable.ToList(Enumerable.Distinct(Enumerable.Select(PermissionList, s => s.Grade)));
                foreach (string g in GradeName)
                {
                    GradeList.Add(new GradeInfo() { GradeName = g});
                }
                // DataSource is cleared first so the header and flag are reset before the new rows
                // appear.
                dgv_Grade.DataSource = null;
                dgv_Grade.Columns["Select1_Grade"].HeaderText = "全部选择";
                IFAllSelect_Grade = false;
                // With AutoGenerateColumns off, only designer columns appear, and they bind
                // through DataPropertyName.
                dgv_Grade.AutoGenerateColumns = false;
                // The grid binds GradeList itself, so the GradeName column reads
                // GradeInfo.GradeName through its DataPropertyName.
                dgv_Grade.DataSource = GradeList;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }

        /// <summary>
        /// This builds one ClassInfo for each class of a single grade. If no row is current, or the
        /// grade has no permission entry, the exception is caught and its message shown.
        /// </summary>
        private void InitClass()
        {
            try
            {
                ClassList = new List<ClassInfo>();
                // The class list here follows the highlighted grade row, not the checked grades.
                string currentGrade = dgv_Grade.CurrentRow.Cells["GradeName"].Value.ToString();
                // Example: the Class string "1班、2班、3班" gives three rows for currentGrade.
                string[] ClassArr = (Enumerable.FirstOrDefault(Enumerable.Where(PermissionList, s => s.Grade == currentGrade)).Class.Split('、'));
                foreach (string c in ClassArr)
                {
                    ClassList.Add(new ClassInfo() { ClassName = c, GradeName = currentGrade});
                }
                dgv_Class.DataSource = null;
                dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                IFAllSelect_Class = false;
                dgv_Class.AutoGenerateColumns = false;
                dgv_Class.DataSource = ClassList;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }

        private void dgv_Grade_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // This runs for every painted row, so rows bound later also get a centred checkbox
            // image.
            dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The class grid's image column is centred the same way as the grade grid's.
        /// </summary>
        private void dgv_Class_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The student grid's image column is centred the same way as the other two grids'.
        /// </summary>
        private void dgv_Student_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        /// <summary>
        /// This queries the student states for one class, taken from the class grid's current row
        /// rather than from the checked rows, and binds the full result.
        /// </summary>
        private void InitStu()
        {
            try
            {
                StudentAddState_ChaXun addState_ChaXun = new StudentAddState_ChaXun();
                addState_ChaXun.SchoolID = organid;
                // TrimEnd strips trailing 级 and 班, so the grade and class are sent bare, as in
                // ChaXun_StuState.
                addState_ChaXun.Grade = dgv_Class.CurrentRow.Cells["GradeName1"].Value.ToString().TrimEnd('级');
                addState_ChaXun.Class = dgv_Class.CurrentRow.Cells["ClassName"].Value.ToString().TrimEnd('班');
                // The term is computed here only if InitInfo did not set it. The month rules are
                // the same as in InitInfo.
                if (CurrentTermID.IsNullOrEmpty())
                {
                    #region 获取学年学期
                    DateTime dt = (ServicesAPI.Connect(proxy => proxy.GetServiceTime())).ToDateTime();
                    int month = dt.Month;
                    int year = dt.Year;
                    string startTime = string.Empty;
                    string endTime = string.Empty;
                    string termID = string.Empty;
                    if (month == 12 || month == 11 || month == 10 || month == 9)
                    {
                        startTime = year.ToString();
                        endTime = (year + 1).ToString();
                        termID = "上学期";
                    }
                    else if (month == 1 || month == 2)
                    {
                        startTime = (year - 1).ToString();
                        endTime = year.ToString();
                        termID = "上学期";
                    }
                    else
                    {
                        startTime = (year - 1).ToString();
                        endTime = year.ToString();
                        termID = "下学期";
                    }
                    CurrentTermID = startTime + "-" + endTime + "学年 " + termID;
                    #endregion
                }
                // The term, the selected project and the current user's login name complete the
                // query.
                addState_ChaXun.TermID = CurrentTermID;
                addState_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                addState_ChaXun.AddReocrdUser = strUserLogin;
                string strattibute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<StudentAddState_ChaXun>(addState_ChaXun);
                var e_Attr = JiaJieMi.EncodeStr(strattibute);
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_StuRecordState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr));
                // On success, the whole result is bound whatever cb_State shows, and it is also
                // stored in CurrentStuList for local filtering later.
                if (!backMessage.Contains("ERROR:"))
                {
                    List<StuStateViewModel> StuList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(backMessage);
                    dgv_Student.DataSource = null;
                    dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                    IFAllSelect_Student = false;
                    dgv_Student.AutoGenerateColumns = false;
                    dgv_Student.DataSource = StuList;
                    CurrentStuList = StuList;
                }
                else
                {
                    // Here an error without "网络异常" shows the server text after "ERROR:", while a
                    // network error gets a fixed message.
                    if (!backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length));
                    }
                    else
                    {
                        ShowTiShi("查询学生信息失败，请切换别的功能后重试");
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }

        /// <summary>
        /// This toggles class checks. The inner catch reports failures of the toggling itself, and
        /// the outer catch is reached only if that report throws.
        /// </summary>
        private void dgv_Class_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                try
                {
                    // Column 0 is the image column. A click on its header toggles every row, and a
                    // flag mirrors the header text so the next header click reverses the action.
                    if (e.RowIndex == -1 && e.ColumnIndex == 0)
                    {
                        // Example: while the header reads "全部选择", a header click sets every
                        // Select4 to true and the header to "取消全选". The next header click reverses
                        // both.
                        IFAllSelect_Class = !IFAllSelect_Class;
                        for (int i = 0; i < dgv_Class.RowCount; i++)
                        {
                            if (IFAllSelect_Class)
                            {
                                dgv_Class.Rows[i].Cells["Select1_Class"].Value = Properties.Resources.复选框_选中;
                                dgv_Class.Rows[i].Cells["Select4"].Value = true;
                                dgv_Class.Columns["Select1_Class"].HeaderText = "取消全选";
                            }
                            else
                            {
                                dgv_Class.Rows[i].Cells["Select1_Class"].Value = Properties.Resources.复选框;
                                dgv_Class.Rows[i].Cells["Select4"].Value = false;
                                dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                            }

                        }
                        // Any change to the class checks means the student list is stale, so the
                        // student tab must re-query.
                        classchaged = true;
                    }
                    else if (e.RowIndex >= 0)
                    {
                        // The image column only displays the state. The hidden checkbox column
                        // Select4 holds the real value and is compared as the strings "True" and
                        // "False", so any other formatted value leaves the row unchanged.
                        string isSelect = dgv_Class.Rows[e.RowIndex].Cells["Select4"].EditedFormattedValue.ToString();
                        // A row that was never clicked has no stored value, and its checkbox
                        // formats as "False", so the first click on it checks it.
                        if (isSelect == "False")
                        {
                            dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Value = (ImageHelper.GetImage("复选框-选中"));
                            dgv_Class.Rows[e.RowIndex].Cells["Select4"].Value = true;
                        }
                        else if (isSelect == "True")
                        {
                            dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Value = (ImageHelper.GetImage("复选框"));
                            dgv_Class.Rows[e.RowIndex].Cells["Select4"].Value = false;
                            // Once a row is unchecked, not every row can be checked, so the header
                            // and flag return to the select-all state. Checking a row never sets
                            // them, even when it is the last unchecked one.
                            dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                            IFAllSelect_Class = false;
                        }
                        // Both the row branch and the header branch mark the class checks as
                        // changed, so the next visit to the student tab queries again.
                        classchaged = true;
                    }
                }
                catch (Exception)
                {
                    ShowTiShi("数据刷新失败，请稍后重试", "3");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }


        /// <summary>
        /// Example: with five students in CurrentStuList, two of them "已录入", choosing "已录入" shows
        /// those two and choosing "全部" shows all five again, with no service call.
        /// </summary>
        private void cb_State_SelectedIndexChanged(object sender, EventArgs e)
        {
            str_State = cb_State.Text;

            // With no student result yet, changing the filter only updates str_State.
            // ChaXun_StuState uses it for the next query.
            if (CurrentStuList.Count > 0)
            {
                // The filter values must equal the ProjectState strings from the service.
                // Rebinding clears the student checks and resets the header.
                if (cb_State.Text != "全部")
                {
                    if (cb_State.Text == "已录入")
                    {
                        List<StuStateViewModel> StuList = Enumerable.ToList(Enumerable.Where(CurrentStuList, s => s.ProjectState == "已录入"));

                        dgv_Student.DataSource = null;
                        dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                        IFAllSelect_Student = false;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = StuList;
                    }
                    else if (cb_State.Text == "未录入")
                    {
                        List<StuStateViewModel> StuList = Enumerable.ToList(Enumerable.Where(CurrentStuList, s => s.ProjectState == "未录入"));
                        dgv_Student.DataSource = null;
                        dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                        IFAllSelect_Student = false;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = StuList;
                    }
                }
                else
                {
                    List<StuStateViewModel> StuList = CurrentStuList;
                    dgv_Student.DataSource = null;
                    dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                    IFAllSelect_Student = false;
                    dgv_Student.AutoGenerateColumns = false;
                    dgv_Student.DataSource = StuList;
                }
            }
        }

        /// <summary>
        /// This toggles grade checks with the same scheme as the class grid, using the hidden
        /// Select2 column. Clicks on any column header other than the first do nothing.
        /// </summary>
        private void dgv_Grade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect_Grade = !IFAllSelect_Grade;
                    for (int i = 0; i < dgv_Grade.RowCount; i++)
                    {
                        if (IFAllSelect_Grade)
                        {
                            dgv_Grade.Rows[i].Cells["Select1_Grade"].Value = Properties.Resources.复选框_选中;
                            dgv_Grade.Rows[i].Cells["Select2"].Value = true;
                            dgv_Grade.Columns["Select1_Grade"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Grade.Rows[i].Cells["Select1_Grade"].Value = Properties.Resources.复选框;
                            dgv_Grade.Rows[i].Cells["Select2"].Value = false;
                            dgv_Grade.Columns["Select1_Grade"].HeaderText = "全部选择";
                        }
                    }
                    // The class and student grids both derive from the grade checks, so they are
                    // cleared on every grade change. The class list is rebuilt when its tab is
                    // next opened.
                    dgv_Class.DataSource = null;
                    dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                    IFAllSelect_Class = false;
                    dgv_Student.DataSource = null;
                    dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                    IFAllSelect_Student = false;
                }
                else if (e.RowIndex >= 0)
                {
                    string IFSelect = string.Empty;
                    string isSelect = dgv_Grade.Rows[e.RowIndex].Cells["Select2"].EditedFormattedValue.ToString();
                    if (isSelect == "False")
                    {
                        dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Value = (ImageHelper.GetImage("复选框-选中"));
                        dgv_Grade.Rows[e.RowIndex].Cells["Select2"].Value = true;
                        IFSelect = "选中";
                    }
                    else if (isSelect == "True")
                    {
                        dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Value = (ImageHelper.GetImage("复选框"));
                        dgv_Grade.Rows[e.RowIndex].Cells["Select2"].Value = false;
                        IFSelect = "未选中";
                        dgv_Grade.Columns["Select1_Grade"].HeaderText = "全部选择";
                        IFAllSelect_Grade = false;
                    }
                    // The same clearing as the header branch is repeated for a single-row toggle.
                    dgv_Class.DataSource = null;
                    dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                    IFAllSelect_Class = false;
                    dgv_Student.DataSource = null;
                    dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                    IFAllSelect_Student = false;
                }
            }
            catch (Exception)
            {
                ShowTiShi("数据刷新失败，请稍后重试", "3");
            }
        }

        /// <summary>
        /// Example: with an empty list, RefreshGrade("A", "选中") adds one entry with Grade A and a
        /// null Class. A second call with "选中" changes nothing, and RefreshGrade("A", "未选中")
        /// removes every entry for A.
        /// </summary>
        private void RefreshGrade(string GradeName, string IFSelect)
        {
            SelectStuInfoViewModel model = new SelectStuInfoViewModel();
            // A grade is added once, when it is selected and not yet present. Deselecting removes
            // every entry for that grade.
            if (Enumerable.FirstOrDefault(Enumerable.Where(CurrentSelectedList, s => s.Grade == GradeName)) == null)
            {
                if (IFSelect == "选中")
                {
                    model.Grade = GradeName;
                    CurrentSelectedList.Add(model);
                }
            }
            else
            {
                if (IFSelect == "未选中")
                {
                    // A new list is built instead of removing entries in place, so any reference
                    // to the old list keeps the old entries.
                    CurrentSelectedList = Enumerable.ToList(Enumerable.Where(CurrentSelectedList, s => s.Grade != GradeName));
                }
            }
        }
        /// <summary>
        /// This restores class checks from CurrentSelectedList, using column 0 as the image. When
        /// the grade has no entry, every class is unchecked. Exceptions are ignored, leaving the
        /// grid as it was.
        /// </summary>
        private void RefreshSelectClassState(string GradeName, string IFSelect)
        {
            try
            {
                SelectStuInfoViewModel model = new SelectStuInfoViewModel();
                model = Enumerable.FirstOrDefault(Enumerable.Where(CurrentSelectedList, s => s.Grade == GradeName));
                if (model != null)
                {
                    // Entries added by RefreshGrade have a null Class, so they show up here as
                    // null and match no row.
                    List<string> classList = Enumerable.ToList(Enumerable.Select(Enumerable.Where(CurrentSelectedList, s => s.Grade == GradeName), s => s.Class));
                    // Example: with entries (A, "1班") and (A, "2班"), and rows 1班, 2班 and 3班, the
                    // first two rows are checked and the third is unchecked.
                    if (IFSelect == "选中")
                    {
                        for (int i = 0; i < dgv_Class.Rows.Count; i++)
                        {
                            string CurrentClassName = dgv_Class.Rows[i].Cells["ClassName"].Value.ToString();
                            if (Enumerable.Count(classList) > 0 && classList.Contains(CurrentClassName))
                            {
                                dgv_Class.Rows[i].Cells[0].Value = (ImageHelper.GetImage("复选框-选中"));
                                dgv_Class.Rows[i].Cells["Select4"].Value = true;
                            }
                            else
                            {
                                dgv_Class.Rows[i].Cells[0].Value = (ImageHelper.GetImage("复选框"));
                                dgv_Class.Rows[i].Cells["Select4"].Value = false;
                            }
                        }
                    }
                    else if (IFSelect == "未选中")
                    {
                        // Deselecting unchecks every row and removes one matching entry for each
                        // listed row. If the same class was entered twice, one copy stays in the
                        // list.
                        for (int i = 0; i < dgv_Class.Rows.Count; i++)
                        {
                            string CurrentClassName = dgv_Class.Rows[i].Cells["ClassName"].Value.ToString();
                            dgv_Class.Rows[i].Cells[0].Value = (ImageHelper.GetImage("复选框"));
                            dgv_Class.Rows[i].Cells["Select4"].Value = false;
                            if (Enumerable.Count(classList) > 0 && classList.Contains(CurrentClassName))
                            {
                                SelectStuInfoViewModel currentModel = Enumerable.FirstOrDefault(Enumerable.Where(CurrentSelectedList, s => s.Grade == GradeName && s.Class == CurrentClassName));
                                CurrentSelectedList.Remove(currentModel);
                            }
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < dgv_Class.Rows.Count; i++)
                    {
                        dgv_Class.Rows[i].Cells[0].Value = (ImageHelper.GetImage("复选框"));
                        dgv_Class.Rows[i].Cells["Select4"].Value = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Example for the class tab: with grades A and B checked, and PermissionList giving A
        /// "1班、2班" and B "3班", three ClassInfo rows are built.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Tabs are identified by their caption text. Renaming "选择班级" or "选择学生" in the
                // designer silently disables the matching branch.
                if (tabControl2.SelectedTab.Text == "选择班级")
                {
                    ClassByGrade_ChaXun model = new ClassByGrade_ChaXun();
                    model.GradeList = new List<string>();
                    for (int i = 0; i < dgv_Grade.Rows.Count; i++)
                    {
                        // EditedFormattedValue gives "True" or "False" even for a row whose hidden
                        // check was never set, so unset rows count as unchecked.
                        string isSelect = dgv_Grade.Rows[i].Cells["Select2"].EditedFormattedValue.ToString();
                        string CurrentGrade = dgv_Grade.Rows[i].Cells["GradeName"].Value.ToString();
                        if (isSelect == "True")
                        {
                            model.GradeList.Add(CurrentGrade);
                        }
                    }

                    // With no grade checked, the class grid is emptied so classes from earlier
                    // grades cannot stay checked.
                    if (model.GradeList.Count == 0)
                    {
                        // An empty list, not null, is bound, so on the next visit the first
                        // rebinding test still passes because its Count is 0.
                        dgv_Class.DataSource = new List<ClassInfo>();
                        ShowTiShi("请先选择年级", "2");
                        return;
                    }
                    else
                    {
                        ClassList = new List<ClassInfo>();
                        foreach (string item in model.GradeList)
                        {
                            // Only the first permission entry for a grade supplies its classes.
                            // Its Class string is split on '、', so "1班、2班" becomes two rows. The
                            // grade names come from PermissionList, so a match exists.
                            string[] ClassArr = (Enumerable.FirstOrDefault(Enumerable.Where(PermissionList, s => s.Grade == item)).Class.Split('、'));
                            foreach (string c in ClassArr)
                            {
                                ClassList.Add(new ClassInfo() { ClassName = c, GradeName = item});
                            }
                        }
                        // AutoGenerateColumns is turned off before binding, so the ClassInfo
                        // properties do not add columns beside the designer columns.
                        dgv_Class.AutoGenerateColumns = false;
                        // A grade click sets this grid's DataSource to null, so after any grade
                        // change the first branch rebuilds the class list. When rows are already
                        // bound, the list is rebound only if Intersect finds a common item, and
                        // that depends on how ClassInfo compares for equality. Rebinding drops
                        // every class check, which is why classchaged is reset.
                        if (dgv_Class.DataSource == null || ((List<ClassInfo>)dgv_Class.DataSource).Count == 0)
                        {
                            dgv_Class.DataSource = ClassList;
                            classchaged = false;
                        }
                        else if (Enumerable.Count(Enumerable.Intersect((List<ClassInfo>)dgv_Class.DataSource, ClassList))>0)
                        {
                            dgv_Class.DataSource = ClassList;
                            classchaged = false;
                        }
                    }
                }
                else if (tabControl2.SelectedTab.Text == "选择学生")
                {
                    // The student service is queried only when class checks changed since the last
                    // load. Without this flag, every visit to the student tab would re-query and
                    // wipe the student checks.
                    if (classchaged)
                    {
                        // ProcessOperator runs ChaXun_DoWork with the progress message and calls
                        // ChaXun_WorkerCompleted when it finishes. The FileViewModel passed to
                        // Start is new and unfilled, and ChaXun_DoWork does not read it.
                        ProcessOperator learningCenterOperator = new ProcessOperator();
                        learningCenterOperator.MessageInfo = "正在查询学生信息。。。。";
                        learningCenterOperator.BackgroundWork = ChaXun_DoWork;
                        learningCenterOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                        FileViewModel file = new FileViewModel();
                        // This form must sit exactly two parents below a Main form. Otherwise the
                        // cast throws, and the caller shows the exception message as a switch
                        // failure.
                        learningCenterOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, file);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while switching tabs, including a failed cast to Main, is shown
                // with "切换数据失败，" in front of its message.
                ShowTiShi("切换数据失败，" + ex.Message, "3");
            }
        }
        /// <summary>
        /// ChaXun_DoWork replaces this event's handlers with Main.ReturnResultEvent before each
        /// raise, so handlers added anywhere else are dropped.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// This builds one query per checked class from the str_ fields and returns JSON on success
        /// or a string starting with "ERROR:" on failure. It does not throw.
        /// </summary>
        private string ChaXun_StuState()
        {
            string backMessage = string.Empty;
            try
            {
                List<StudentAddState_ChaXun> StudentAddStateList = new List<StudentAddState_ChaXun>();
                // Each checked class row becomes one query item, so three checked classes produce
                // one call carrying three items.
                for (int i = 0; i < dgv_Class.Rows.Count; i++)
                {

                    string isSelect = dgv_Class.Rows[i].Cells["Select4"].EditedFormattedValue.ToString();
                    string GradeName = dgv_Class.Rows[i].Cells["GradeName2"].Value.ToString();
                    string ClassName = dgv_Class.Rows[i].Cells["ClassName2"].Value.ToString();
                    if (isSelect == "True")
                    {
                        StudentAddState_ChaXun addState_ChaXun = new StudentAddState_ChaXun();
                        // TrimEnd removes every trailing 级 or 班, so "X级" is sent as "X" and "1班"
                        // as "1". The service matches on the bare values.
                        addState_ChaXun.Grade = GradeName.TrimEnd('级');//年级
                        addState_ChaXun.Class = ClassName.TrimEnd('班');//班级
                        addState_ChaXun.ProjectID = str_ProjectID;
                        addState_ChaXun.SchoolID = organid;
                        addState_ChaXun.TermID = str_TermID;
                        addState_ChaXun.State = str_State;
                        StudentAddStateList.Add(addState_ChaXun);
                    }
                }
                if (StudentAddStateList.Count == 0)
                {
                    // The XinXi prefix tells ChaXun_WorkerCompleted to show this text as a prompt.
                    // The student header is reset here because the student grid is about to be
                    // emptied.
                    backMessage = "ERROR:XinXi请先选择班级";
                    dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                    IFAllSelect_Student = false;
                }
                else
                {
                    string strattibute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StudentAddState_ChaXun>>(StudentAddStateList);
                    var e_Attr = JiaJieMi.EncodeStr(strattibute);
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_StuRecordState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr));
                    // Success returns the JSON unchanged. A reply containing "网络异常" keeps the
                    // server text, and any other error is replaced with a fixed message.
                    if (!backMessage.Contains("ERROR:"))
                    {
                        return backMessage;
                    }
                    else if (backMessage.Contains("网络异常"))
                    {
                    }
                    else
                    {
                        backMessage = "ERROR:刷新学生状态失败，请重新点击年级、班级后查看学生";
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception becomes an "ERROR:" string, so ChaXun_WorkerCompleted shows it
                // like any service error.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    backMessage = "ERROR:连接超时，请切换页面后重试";
                }
                else
                {
                    backMessage = "ERROR:刷新学生状态失败，请重新点击年级、班级后查看学生";
                }
            }
            return backMessage;

        }
        /// <summary>
        /// This binds a JSON list of StuStateViewModel to the student grid. If deserialization
        /// fails, it shows "查询学生信息失败" and leaves the grid, CurrentStuList and classchaged as they
        /// were.
        /// </summary>
        private void RefreshDgc(string backmessage)
        {
            try
            {
                List<StuStateViewModel> StuList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(backmessage);
                // The full result is stored before the state filter is applied. This lets cb_State
                // re-filter locally without calling the service again.
                CurrentStuList = StuList;
                // "全部" shows every student. Any other state keeps only rows whose ProjectState
                // matches it exactly.
                if (str_State != "全部")
                {
                    // Example: with str_State "未录入" and four students of whom one is "未录入", one
                    // row is bound while CurrentStuList keeps all four.
                    StuList = Enumerable.ToList(Enumerable.Where(StuList, s => s.ProjectState == str_State));
                }

                dgv_Student.AutoGenerateColumns = false;
                dgv_Student.DataSource = StuList;
                // The grid now matches the class checks, so switching to the student tab will not
                // re-query.
                classchaged = false;
            }
            catch (Exception)
            {
                ShowTiShi("查询学生信息失败", "3");
            }
        }
        /// <summary>
        /// If no Main form is open, the loop finds none and the result is dropped without a
        /// message.
        /// </summary>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                string backMessage = string.Empty;
                backMessage = ChaXun_StuState();
                // The result is not returned to the caller. It goes to ReturnResultEvent on the
                // first open Main form, and ChaXun_WorkerCompleted later reads the outcome from
                // e.ResultInfo. Setting FormReturnEvent to null before subscribing leaves exactly
                // one handler, so repeated queries never deliver the same result twice.
                foreach (var item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += new FormReturnDelegate((item as Main).ReturnResultEvent);
                        FormReturnEvent(backMessage);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string tishi = "查询学生信息失败,请稍后重试";
                    ShowTiShi(tishi);
                }

            }
        }
        /// <summary>
        /// This runs after ChaXun_DoWork. A null or empty ResultInfo leaves the grid untouched, and
        /// an exception captured from the work is shown after the prefix "异常:".
        /// </summary>
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            // "ERROR:XinXi" marks a user prompt rather than a failure, and
                            // ChaXun_StuState produces it when no class is checked. Removing the
                            // 11-character prefix turns "ERROR:XinXi请先选择班级" into "请先选择班级". Both
                            // branches rebind an empty list, so CurrentStuList is cleared as well.
                            if (e.ResultInfo.Contains("ERROR:XinXi"))
                            {
                                string msg = e.ResultInfo.Substring("ERROR:XinXi".Length);
                                string blackInfo = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StuStateViewModel>>(new List<StuStateViewModel>());
                                RefreshDgc(blackInfo);
                                ShowTiShi(msg, "2");
                            }
                            else
                            {
                                // For "ERROR:X" the text shown is X, at level "2", the same level
                                // as the XinXi prompt.
                                string msg = e.ResultInfo.Substring("ERROR:".Length);
                                string blackInfo = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StuStateViewModel>>(new List<StuStateViewModel>());
                                RefreshDgc(blackInfo);
                                ShowTiShi(msg, "2");
                            }
                            return;
                        }
                        // Any reply without "ERROR:" is treated as the student JSON and bound
                        // through RefreshDgc, which also resets classchaged.
                        RefreshDgc(e.ResultInfo);
                    }
                }
                else
                {
                    string tishi = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(tishi, "3");
                }
            }
            catch (Exception)
            {
                string tishi = "查询学生信息失败,请稍后重试";
                ShowTiShi(tishi);
            }
        }

        /// <summary>
        /// Students use the same toggle scheme with the hidden Select1 column, and only rows whose
        /// Select1 is true reach the entry form.
        /// </summary>
        private void dgv_Student_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect_Student = !IFAllSelect_Student;
                    for (int i = 0; i < dgv_Student.RowCount; i++)
                    {
                        if (IFAllSelect_Student)
                        {
                            dgv_Student.Rows[i].Cells["Select1_Student"].Value = Properties.Resources.复选框_选中;
                            dgv_Student.Rows[i].Cells["Select1"].Value = true;
                            dgv_Student.Columns["Select1_Student"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Student.Rows[i].Cells["Select1_Student"].Value = Properties.Resources.复选框;
                            dgv_Student.Rows[i].Cells["Select1"].Value = false;
                            dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                        }

                    }
                }
                else if (e.RowIndex >= 0)
                {
                    string isSelect = dgv_Student.Rows[e.RowIndex].Cells["Select1"].EditedFormattedValue.ToString();
                    if (isSelect == "False")
                    {
                        dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Value = (ImageHelper.GetImage("复选框-选中"));
                        dgv_Student.Rows[e.RowIndex].Cells["Select1"].Value = true;
                    }
                    else if (isSelect == "True")
                    {
                        dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Value = (ImageHelper.GetImage("复选框"));
                        dgv_Student.Rows[e.RowIndex].Cells["Select1"].Value = false;
                        dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                        IFAllSelect_Student = false;
                    }
                }
            }
            catch (Exception)
            {
                ShowTiShi("数据刷新失败，请稍后重试", "3");
            }
        }

        /// <summary>
        /// This collects the checked student rows into StudentAddState_ChaXun items and hosts an
        /// AddRecordSame form for them in pnl_LuRu. The selection screen stays hidden until
        /// ChangeText runs.
        /// </summary>
        private void btn_LuRu_Click(object sender, EventArgs e)
        {
            List<StudentAddState_ChaXun> StudentAddStateList = new List<StudentAddState_ChaXun>();
            for (int i = 0; i < dgv_Student.Rows.Count; i++)
            {
                // Only rows with a checked hidden Select1 cell are passed on. StuUserLogin,
                // StuName, Grade, Class and StuNo must be non-null, while the last three cells may
                // be empty.
                string isSelect = dgv_Student.Rows[i].Cells["Select1"].EditedFormattedValue.ToString();
                if (isSelect == "True")
                {
                    string stuUserLogin = dgv_Student.Rows[i].Cells["StuUserLogin"].Value.ToString();
                    string stuName = dgv_Student.Rows[i].Cells["StuName"].Value.ToString();
                    string grade = dgv_Student.Rows[i].Cells["Grade"].Value.ToString();
                    string classs = dgv_Student.Rows[i].Cells["Class"].Value.ToString();
                    string stuno = dgv_Student.Rows[i].Cells["StuNo"].Value.ToString();
                    string projectid = dgv_Student.Rows[i].Cells["ProjectID"].Value.ToString();
                    // AddRecordUser, PhaseID and JudgeState may be null on a row, and a null value
                    // is passed as an empty string.
                    string addRecordUser = dgv_Student.Rows[i].Cells["AddRecordUser"].Value == null ? "" : dgv_Student.Rows[i].Cells["AddRecordUser"].Value.ToString();
                    string phaseid = dgv_Student.Rows[i].Cells["PhaseID"].Value == null ? "" : dgv_Student.Rows[i].Cells["PhaseID"].Value.ToString();
                    string judgestate = dgv_Student.Rows[i].Cells["JudgeState"].Value == null ? "" : dgv_Student.Rows[i].Cells["JudgeState"].Value.ToString();
                    StudentAddState_ChaXun addState = new StudentAddState_ChaXun();
                    addState.stuUserLogin = stuUserLogin;
                    addState.StuName = stuName;
                    addState.Grade = grade;
                    addState.Class = classs;
                    addState.StuNo = stuno;
                    // Project and term come from the current controls, not from each row's values.
                    addState.ProjectID = cb_Project.SelectedValue.ToString();
                    addState.ProjectName = cb_Project.Text.ToString();
                    addState.TermID = lab_TermID.Text;
                    addState.AddReocrdUser = addRecordUser;
                    addState.PhaseID = phaseid;
                    addState.JudgeState = judgestate;
                    StudentAddStateList.Add(addState);
                }
            }
            // With nothing checked the entry form is not opened.
            if (StudentAddStateList.Count == 0)
            {
                ShowTiShi("请选择学生", "2");
                return;
            }


            // The designer gives this panel a small size away from the origin. Here it is
            // stretched over the whole form so the embedded entry form covers the selection screen
            // while panel1 is hidden.
            pnl_LuRu.Location = new Point(0, 0);
            // The size is copied from the form at click time, so resizing the form later does not
            // resize the panel here.
            pnl_LuRu.Size = this.Size;


            // panel1 is hidden before pnl_LuRu is shown, and ChangeText swaps them back.
            panel1.Visible = false;
            pnl_LuRu.Visible = true;

            //学生成绩录入
            AddRecordSame add = new AddRecordSame();
            // The entry form receives the list object itself, with one item for each checked
            // student.
            add.LuRuList = StudentAddStateList;
            // TopLevel must be false before Parent is assigned. WinForms refuses to place a
            // top-level form inside a control.
            add.TopLevel = false;
            // The entry form is designed as CenterScreen. Mono applies that to an embedded form
            // too and moves it away from the panel's corner, so it is placed by hand here.
            add.StartPosition = FormStartPosition.Manual;
            add.Location = new Point(0, 0);
            add.Size = pnl_LuRu.Size;
            add.Parent = pnl_LuRu;
            // ClosseEvent calls ChangeText. GetLocationEvent and GetSizeEvent give the child this
            // form's screen corner and the host's size for placing its dialogs.
            add.ClosseEvent += ChangeText;
            add.GetLocationEvent += GetLocation;
            add.GetSizeEvent += GetSize;
            // The child's OnInput is relayed to this form's own OnInput subscribers.
            add.OnInput += AddReocrdSameByTeacher_OnInput;
            add.Show();
            // Mono leaves an embedded form unmapped when its window is first created by Show; a
            // second Show maps it (Load and Shown do not run again).
            add.Hide();
            add.Show();
        }
        /// <summary>
        /// Only AddReocrdSameByTeacher_OnInput raises this, with a new MyEventArgs carrying the
        /// child's par value.
        /// </summary>
        public event EventHandler<MyEventArgs> OnInput;
        private void AddReocrdSameByTeacher_OnInput(object sender, MyEventArgs e)
        {
            // The child form's OnInput is passed on to this form's subscribers. It is raised
            // without a null check, so the host must subscribe before the entry form raises it.
            OnInput(this, new MyEventArgs(e.par));
        }

        //学生成绩录入关闭按钮
        public void ChangeText()
        {
            // This runs when the entry form closes. It shows the selection screen again and
            // re-queries student states for the same class checks, so newly entered records update
            // ProjectState.
            panel1.Visible = true;
            // The query reads the class checks and str_ snapshots as they stood before entry, so
            // the same classes are refreshed.
            pnl_LuRu.Visible = false;
            ProcessOperator learningCenterOperator = new ProcessOperator();
            learningCenterOperator.MessageInfo = "正在更新学生信息。。。。";
            learningCenterOperator.BackgroundWork = ChaXun_DoWork;
            learningCenterOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
            FileViewModel file = new FileViewModel();
            // As in the tab handler, this form must sit two parents below a Main form.
            learningCenterOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, file);
        }

        /// <summary>
        /// This is the synchronous counterpart of ChaXun_StuState. It reads the controls directly
        /// and binds the result itself.
        /// </summary>
        private void RefreshStuState()
        {
            // This builds the same per-class items as ChaXun_StuState, but reads the project, term
            // and state from cb_Project, lab_TermID and cb_State at call time.
            try
            {
                List<StudentAddState_ChaXun> StudentAddStateList = new List<StudentAddState_ChaXun>();
                for (int i = 0; i < dgv_Class.Rows.Count; i++)
                {

                    string isSelect = dgv_Class.Rows[i].Cells["Select4"].EditedFormattedValue.ToString();
                    string GradeName = dgv_Class.Rows[i].Cells["GradeName2"].Value.ToString();
                    string ClassName = dgv_Class.Rows[i].Cells["ClassName2"].Value.ToString();
                    if (isSelect == "True")
                    {
                        StudentAddState_ChaXun addState_ChaXun = new StudentAddState_ChaXun();
                        addState_ChaXun.Grade = GradeName.TrimEnd('级');//年级
                        addState_ChaXun.Class = ClassName.TrimEnd('班');//班级
                        addState_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                        addState_ChaXun.SchoolID = organid;
                        addState_ChaXun.TermID = lab_TermID.Text;
                        addState_ChaXun.State = cb_State.Text;
                        StudentAddStateList.Add(addState_ChaXun);
                    }
                }
                if (StudentAddStateList.Count == 0)
                {
                    // With no checked class the student grid is emptied, but CurrentStuList keeps
                    // the previous result.
                    dgv_Student.DataSource = new List<StuStateViewModel>();
                    ShowTiShi("请先选择班级", "2");
                    return;
                }
                else
                {
                    string strattibute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StudentAddState_ChaXun>>(StudentAddStateList);
                    var e_Attr = JiaJieMi.EncodeStr(strattibute);
                    string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_StuRecordState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr));
                    if (!backMessage.Contains("ERROR:"))
                    {
                        List<StuStateViewModel> StuList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(backMessage);
                        CurrentStuList = StuList;
                        if (cb_State.Text != "全部")
                        {
                            // The filter compares each ProjectState with cb_State.Text, so "已录入"
                            // keeps only rows whose state string is exactly that.
                            StuList = Enumerable.ToList(Enumerable.Where(StuList, s => s.ProjectState == cb_State.Text));
                        }

                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = StuList;
                        classchaged = false;
                    }
                    else
                    {
                        // Network errors keep the server text, and every other error shows a fixed
                        // retry message.
                        if (backMessage.Contains("网络异常"))
                        {
                            ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("刷新学生状态失败，请重新点击年级、班级后查看学生", "3");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("刷新学生状态失败，请重新点击年级、班级后查看学生", "3");
                }
            }
        }

        /// <summary>
        /// This is passed to the embedded entry form as its GetLocationEvent handler.
        /// </summary>
        Point GetLocation()
        {
            Point p = new Point(0, 0);
            // This gives the screen position of the form's top-left corner, which the embedded
            // entry form uses to place its dialogs.
            p = this.PointToScreen(p);
            return p;
        }
        Size GetSize()
        {
            // This returns the host's size, not this form's, so Parent must be set.
            return this.Parent.Size;
        }

        /// <summary>
        /// Hovering swaps the button image, and leaving restores the image that InitImage set.
        /// </summary>
        private void btn_LuRu_MouseEnter(object sender, EventArgs e)
        {
            btn_LuRu.BackgroundImage = ImageHelper.GetImage("录入-悬停点击");
        }

        private void btn_LuRu_MouseLeave(object sender, EventArgs e)
        {
            btn_LuRu.BackgroundImage = ImageHelper.GetImage("录入-原");
        }

        /// <summary>
        /// The host supplies callbacks of these two shapes: one gives the form's screen position,
        /// the other the size used to place message boxes and the progress display.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();

        #region 窗体设计器生成的代码

        /// <summary>
        /// InitializeComponent creates this container, and timer_HeartBeat is built with it, so
        /// disposing the form also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on the Dispose() path, and then Form releases
        /// the window and its child controls.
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
        /// This creates and lays out every control, binds grid columns to model properties through
        /// DataPropertyName, and wires the handlers, including the form's Load, Shown and
        /// FormClosed. The hidden checkbox columns Select2, Select4 and Select1 hold the check
        /// state behind the image columns, and handlers find cells by these column names, so
        /// renaming a column breaks them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddReocrdSameByTeacher));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lab_TermID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_State = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgv_Grade = new standardDGV();
            this.Select1_Grade = new System.Windows.Forms.DataGridViewImageColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgv_Class = new standardDGV();
            this.Select1_Class = new System.Windows.Forms.DataGridViewImageColumn();
            this.GradeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgv_Student = new standardDGV();
            this.Select1_Student = new System.Windows.Forms.DataGridViewImageColumn();
            this.StuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuUserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddRecordUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_LuRu = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnl_LuRu = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Grade)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Class)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Student)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_LuRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 719);
            this.panel1.TabIndex = 25;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.lab_TermID);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.cb_State);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.tabControl2);
            this.panel6.Controls.Add(this.btn_LuRu);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.cb_Project);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Location = new System.Drawing.Point(5, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1090, 719);
            this.panel6.TabIndex = 1;
            // 
            // lab_TermID
            // 
            this.lab_TermID.AutoSize = true;
            this.lab_TermID.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_TermID.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_TermID.Location = new System.Drawing.Point(630, 62);
            this.lab_TermID.Name = "lab_TermID";
            this.lab_TermID.Size = new System.Drawing.Size(147, 14);
            this.lab_TermID.TabIndex = 304;
            this.lab_TermID.Text = "2020-2021学年 上学期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label2.Location = new System.Drawing.Point(491, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 14);
            this.label2.TabIndex = 306;
            this.label2.Text = "当前录入学年学期：";
            // 
            // cb_State
            // 
            this.cb_State.DisplayMember = "ProjectName";
            this.cb_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_State.DropDownWidth = 126;
            this.cb_State.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_State.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_State.FormattingEnabled = true;
            this.cb_State.Items.AddRange(new object[] {
            "全部",
            "已录入",
            "未录入"});
            this.cb_State.Location = new System.Drawing.Point(323, 56);
            this.cb_State.Name = "cb_State";
            this.cb_State.Size = new System.Drawing.Size(126, 22);
            this.cb_State.TabIndex = 300;
            this.cb_State.ValueMember = "ProjectID";
            this.cb_State.SelectedIndexChanged += new System.EventHandler(this.cb_State_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(257, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 299;
            this.label1.Text = "录入状态";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Font = new System.Drawing.Font("黑体", 12F);
            this.tabControl2.ItemSize = new System.Drawing.Size(300, 30);
            this.tabControl2.Location = new System.Drawing.Point(18, 106);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1054, 555);
            this.tabControl2.TabIndex = 305;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.dgv_Grade);
            this.tabPage4.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage4.Location = new System.Drawing.Point(4, 34);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1046, 517);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "选择年级";
            // 
            // dgv_Grade
            // 
            this.dgv_Grade.AllowUserToAddRows = false;
            this.dgv_Grade.AllowUserToDeleteRows = false;
            this.dgv_Grade.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Grade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Grade.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Grade.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Grade.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Grade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Grade.ColumnHeadersHeight = 30;
            this.dgv_Grade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Grade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Grade,
            this.GradeName,
            this.Select2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Grade.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Grade.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Grade.EnableHeadersVisualStyles = false;
            this.dgv_Grade.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.Location = new System.Drawing.Point(0, 0);
            this.dgv_Grade.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Grade.MergeColumnNames")));
            this.dgv_Grade.MultiSelect = false;
            this.dgv_Grade.Name = "dgv_Grade";
            this.dgv_Grade.ReadOnly = true;
            this.dgv_Grade.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Grade.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Grade.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowTemplate.Height = 30;
            this.dgv_Grade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Grade.ShowEditingIcon = false;
            this.dgv_Grade.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Grade.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Grade.TabIndex = 298;
            this.dgv_Grade.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Grade_CellClick);
            this.dgv_Grade.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Grade_RowPostPaint);
            // 
            // Select1_Grade
            // 
            this.Select1_Grade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Grade.Frozen = true;
            this.Select1_Grade.HeaderText = "全部选择";
            this.Select1_Grade.Image = Properties.Resources.复选框;
            this.Select1_Grade.MinimumWidth = 40;
            this.Select1_Grade.Name = "Select1_Grade";
            this.Select1_Grade.ReadOnly = true;
            this.Select1_Grade.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Grade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Grade.Width = 80;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.FillWeight = 40F;
            this.GradeName.HeaderText = "年级";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // Select2
            // 
            this.Select2.HeaderText = "Select";
            this.Select2.Name = "Select2";
            this.Select2.ReadOnly = true;
            this.Select2.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgv_Class);
            this.tabPage5.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage5.Location = new System.Drawing.Point(4, 34);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1046, 517);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "选择班级";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dgv_Class
            // 
            this.dgv_Class.AllowUserToAddRows = false;
            this.dgv_Class.AllowUserToDeleteRows = false;
            this.dgv_Class.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_Class.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Class.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Class.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Class.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Class.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_Class.ColumnHeadersHeight = 30;
            this.dgv_Class.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Class.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Class,
            this.GradeName2,
            this.ClassName2,
            this.Select4});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Class.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_Class.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Class.EnableHeadersVisualStyles = false;
            this.dgv_Class.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.Location = new System.Drawing.Point(0, 0);
            this.dgv_Class.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Class.MergeColumnNames")));
            this.dgv_Class.MultiSelect = false;
            this.dgv_Class.Name = "dgv_Class";
            this.dgv_Class.ReadOnly = true;
            this.dgv_Class.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Class.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_Class.RowHeadersVisible = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_Class.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Class.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Class.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Class.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Class.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowTemplate.Height = 30;
            this.dgv_Class.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Class.ShowEditingIcon = false;
            this.dgv_Class.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Class.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Class.TabIndex = 299;
            this.dgv_Class.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Class_CellClick);
            this.dgv_Class.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Class_RowPostPaint);
            // 
            // Select1_Class
            // 
            this.Select1_Class.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Class.Frozen = true;
            this.Select1_Class.HeaderText = "全部选择";
            this.Select1_Class.Image = Properties.Resources.复选框;
            this.Select1_Class.MinimumWidth = 40;
            this.Select1_Class.Name = "Select1_Class";
            this.Select1_Class.ReadOnly = true;
            this.Select1_Class.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Class.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Class.Width = 80;
            // 
            // GradeName2
            // 
            this.GradeName2.DataPropertyName = "GradeName";
            this.GradeName2.HeaderText = "年级";
            this.GradeName2.Name = "GradeName2";
            this.GradeName2.ReadOnly = true;
            // 
            // ClassName2
            // 
            this.ClassName2.DataPropertyName = "ClassName";
            this.ClassName2.HeaderText = "班级";
            this.ClassName2.Name = "ClassName2";
            this.ClassName2.ReadOnly = true;
            // 
            // Select4
            // 
            this.Select4.HeaderText = "Select";
            this.Select4.Name = "Select4";
            this.Select4.ReadOnly = true;
            this.Select4.Visible = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgv_Student);
            this.tabPage6.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage6.Location = new System.Drawing.Point(4, 34);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1046, 517);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "选择学生";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgv_Student
            // 
            this.dgv_Student.AllowUserToAddRows = false;
            this.dgv_Student.AllowUserToDeleteRows = false;
            this.dgv_Student.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgv_Student.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Student.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Student.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Student.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Student.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgv_Student.ColumnHeadersHeight = 30;
            this.dgv_Student.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Student.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Student,
            this.StuName,
            this.StuUserLogin,
            this.SchoolID,
            this.ProjectID,
            this.Grade,
            this.Class,
            this.ProjectState,
            this.JudgeState,
            this.AddRecordUser,
            this.PhaseID,
            this.StuNo,
            this.Select1});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Student.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_Student.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Student.EnableHeadersVisualStyles = false;
            this.dgv_Student.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.Location = new System.Drawing.Point(0, 0);
            this.dgv_Student.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Student.MergeColumnNames")));
            this.dgv_Student.MultiSelect = false;
            this.dgv_Student.Name = "dgv_Student";
            this.dgv_Student.ReadOnly = true;
            this.dgv_Student.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Student.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_Student.RowHeadersVisible = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_Student.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Student.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Student.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Student.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Student.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowTemplate.Height = 30;
            this.dgv_Student.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Student.ShowEditingIcon = false;
            this.dgv_Student.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Student.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Student.TabIndex = 298;
            this.dgv_Student.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Student_CellClick);
            this.dgv_Student.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Student_RowPostPaint);
            // 
            // Select1_Student
            // 
            this.Select1_Student.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Student.Frozen = true;
            this.Select1_Student.HeaderText = "全部选择";
            this.Select1_Student.Image = Properties.Resources.复选框;
            this.Select1_Student.MinimumWidth = 40;
            this.Select1_Student.Name = "Select1_Student";
            this.Select1_Student.ReadOnly = true;
            this.Select1_Student.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Student.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Student.Width = 80;
            // 
            // StuName
            // 
            this.StuName.DataPropertyName = "StuName";
            this.StuName.FillWeight = 40F;
            this.StuName.HeaderText = "姓名";
            this.StuName.Name = "StuName";
            this.StuName.ReadOnly = true;
            // 
            // StuUserLogin
            // 
            this.StuUserLogin.DataPropertyName = "StuUserLogin";
            this.StuUserLogin.HeaderText = "登录名";
            this.StuUserLogin.Name = "StuUserLogin";
            this.StuUserLogin.ReadOnly = true;
            // 
            // SchoolID
            // 
            this.SchoolID.DataPropertyName = "SchoolID";
            this.SchoolID.HeaderText = "SchoolID";
            this.SchoolID.Name = "SchoolID";
            this.SchoolID.ReadOnly = true;
            this.SchoolID.Visible = false;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.HeaderText = "ProjectID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.HeaderText = "年级";
            this.Grade.Name = "Grade";
            this.Grade.ReadOnly = true;
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "班级";
            this.Class.Name = "Class";
            this.Class.ReadOnly = true;
            // 
            // ProjectState
            // 
            this.ProjectState.DataPropertyName = "ProjectState";
            this.ProjectState.HeaderText = "录入状态";
            this.ProjectState.Name = "ProjectState";
            this.ProjectState.ReadOnly = true;
            // 
            // JudgeState
            // 
            this.JudgeState.DataPropertyName = "JudgeState";
            this.JudgeState.HeaderText = "JudgeState";
            this.JudgeState.Name = "JudgeState";
            this.JudgeState.ReadOnly = true;
            this.JudgeState.Visible = false;
            // 
            // AddRecordUser
            // 
            this.AddRecordUser.DataPropertyName = "AddRecordUser";
            this.AddRecordUser.HeaderText = "AddRecordUser";
            this.AddRecordUser.Name = "AddRecordUser";
            this.AddRecordUser.ReadOnly = true;
            this.AddRecordUser.Visible = false;
            // 
            // PhaseID
            // 
            this.PhaseID.DataPropertyName = "PhaseID";
            this.PhaseID.HeaderText = "PhaseID";
            this.PhaseID.Name = "PhaseID";
            this.PhaseID.ReadOnly = true;
            this.PhaseID.Visible = false;
            // 
            // StuNo
            // 
            this.StuNo.DataPropertyName = "StuNo";
            this.StuNo.HeaderText = "StuNo";
            this.StuNo.Name = "StuNo";
            this.StuNo.ReadOnly = true;
            this.StuNo.Visible = false;
            // 
            // Select1
            // 
            this.Select1.HeaderText = "Select";
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Visible = false;
            // 
            // btn_LuRu
            // 
            this.btn_LuRu.Location = new System.Drawing.Point(512, 667);
            this.btn_LuRu.Name = "btn_LuRu";
            this.btn_LuRu.Size = new System.Drawing.Size(70, 36);
            this.btn_LuRu.TabIndex = 300;
            this.btn_LuRu.TabStop = false;
            this.btn_LuRu.Click += new System.EventHandler(this.btn_LuRu_Click);
            this.btn_LuRu.MouseEnter += new System.EventHandler(this.btn_LuRu_MouseEnter);
            this.btn_LuRu.MouseLeave += new System.EventHandler(this.btn_LuRu_MouseLeave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label18.Location = new System.Drawing.Point(290, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 14);
            this.label18.TabIndex = 79;
            this.label18.Text = "第1步：选择项目类型";
            this.label18.Visible = false;
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 126;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_Project.Location = new System.Drawing.Point(84, 56);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(126, 22);
            this.cb_Project.TabIndex = 78;
            this.cb_Project.ValueMember = "ProjectID";
            this.cb_Project.SelectedIndexChanged += new System.EventHandler(this.cb_Project_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(18, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 77;
            this.label19.Text = "项目类型";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(28, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(168, 16);
            this.label20.TabIndex = 24;
            this.label20.Text = "相同项目信息批量录入";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "全部选择";
            this.dataGridViewImageColumn1.Image = Properties.Resources.复选框;
            this.dataGridViewImageColumn1.MinimumWidth = 40;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "全部选择";
            this.dataGridViewImageColumn2.Image = Properties.Resources.复选框;
            this.dataGridViewImageColumn2.MinimumWidth = 40;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 40;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn3.Frozen = true;
            this.dataGridViewImageColumn3.HeaderText = "全部选择";
            this.dataGridViewImageColumn3.Image = Properties.Resources.复选框;
            this.dataGridViewImageColumn3.MinimumWidth = 40;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.Width = 40;
            // 
            // pnl_LuRu
            // 
            this.pnl_LuRu.Location = new System.Drawing.Point(826, 1);
            this.pnl_LuRu.Name = "pnl_LuRu";
            this.pnl_LuRu.Size = new System.Drawing.Size(260, 168);
            this.pnl_LuRu.TabIndex = 26;
            this.pnl_LuRu.Visible = false;
            // 
            // AddReocrdSameByTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.pnl_LuRu);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddReocrdSameByTeacher";
            this.Text = "相同项目信息批量录入";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeacherPermissionAsignNew_FormClosed);
            this.Load += new System.EventHandler(this.ThirdPartyPermissionAsign_Load);
            this.Shown += new System.EventHandler(this.AddReocrdSameByTeacher_Shown);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Grade)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Class)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Student)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_LuRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This panel holds the whole selection screen. btn_LuRu_Click hides it while the entry
        /// form is shown, and ChangeText shows it again.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its interval is 25000 ms, that is 25 seconds between ticks while the timer runs.
        /// </summary>
        private System.Windows.Forms.Timer timer_HeartBeat;
        /// <summary>
        /// InitInfo replaces the designer text, and btn_LuRu_Click and RefreshStuState read the
        /// label's text as the term ID.
        /// </summary>
        private System.Windows.Forms.Label lab_TermID;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Tabs are matched by caption, and the captions are "选择年级", "选择班级" and "选择学生", in that
        /// order.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// All three grids are read-only standardDGV grids, and rebinding a grid's DataSource drops
        /// all of its checks.
        /// </summary>
        private standardDGV dgv_Grade;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// This grid is bound to ClassList, and its GradeName2 and ClassName2 columns bind
        /// ClassInfo.GradeName and ClassInfo.ClassName.
        /// </summary>
        private standardDGV dgv_Class;
        private System.Windows.Forms.TabPage tabPage6;
        /// <summary>
        /// This grid is bound to lists of StuStateViewModel. btn_LuRu_Click reads its StuUserLogin,
        /// StuName, Grade, Class, StuNo, ProjectID, AddRecordUser, PhaseID and JudgeState cells by
        /// column name.
        /// </summary>
        private standardDGV dgv_Student;
        private System.Windows.Forms.PictureBox btn_LuRu;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// DisplayMember ProjectName and ValueMember ProjectID match the project model that
        /// InitInfo binds.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// The items are "全部", "已录入" and "未录入", and the last two must equal ProjectState values
        /// returned by the service.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_State;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is the image column at index 0, and its header text is also the select-all toggle
        /// label.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Select1_Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName2;
        /// <summary>
        /// This hidden, read-only checkbox holds the real check state of each class row.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select4;
        private System.Windows.Forms.DataGridViewImageColumn Select1_Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        /// <summary>
        /// This hidden checkbox holds the real check state of each grade row.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select2;
        /// <summary>
        /// The panel starts hidden at 260×168 near the top right, and btn_LuRu_Click moves it to
        /// the origin and stretches it.
        /// </summary>
        private System.Windows.Forms.Panel pnl_LuRu;
        private System.Windows.Forms.DataGridViewImageColumn Select1_Student;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuUserLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        /// <summary>
        /// This column shows the state string that cb_State filters on.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectState;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgeState;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddRecordUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuNo;
        /// <summary>
        /// This hidden checkbox holds each student's check state, and btn_LuRu_Click reads it.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select1;
        private System.Windows.Forms.Label label2;
    }
}
