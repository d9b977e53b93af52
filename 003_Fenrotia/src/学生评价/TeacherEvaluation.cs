/*
 * Runs the project evaluation list for a teacher role ("r003") or an education-organization role
 * ("r008"). Load encodes the saved login values, fetches opening-time rules and the user's grants,
 * and binds the filters in a chain from school to class to project. Queries write the filters into
 * p_teacherEvaluationAttr_ChaXun, which the pager reuses when the page changes. The evaluate link
 * embeds an evaluation form whose close and next-student events return to AjustUI and NextStudent.
 * Clearing and exporting act on rows ticked in the hidden Select column; export chains server
 * export, file download and optional attachment download as background jobs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia.学生评价
{
    public partial class TeacherEvaluation : System.Windows.Forms.Form
    {
        #region 界面操作代码

        /// <summary>
        /// Operation codes; the values match the nCode cases that AjustUI and GetClentInfo switch
        /// on (1 the query, 2 opening an evaluation, 3 returning to the list, 4 details, 5
        /// clearing, 6 exporting), though those methods switch on the literal numbers.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_PINGJIA = 2;
        private const int UI_CODE_TEACHER = 3;
        private const int UI_CODE_XIANGQING = 4;
        private const int UI_CODE_QINGKONG = 5;
        private const int UI_CODE_DAOCHU = 6;

        #endregion 界面操作代码

        #region 自定义字段

        //加密数据专用
        public string e_strSign = string.Empty;
        /// <summary>
        /// Encoded copies of the login values, filled once in TeacherEvaluation_Load and passed
        /// unchanged to every later service call; they stay empty until Load runs, so no service
        /// method here should be called before it.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Read from Global.Items when the form is constructed, each falling back to an empty
        /// string when its key is missing; the signature and every encoded copy are derived from
        /// these four values.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        /// <summary>
        /// Page size for the opening-time query; Refresh_PageDevice and btn_ChaXun_Click re-read
        /// the same key with their own fallback of -1 instead of 100.
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

        /// <summary>
        /// Role code that picks the branch in InitValue, GetClentInfo, the grid click handler and
        /// the combo handlers; the code's own comments mark "r003" as the teacher role and "r008"
        /// as the education-organization role, and any other value binds no filter lists.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

        /// <summary>
        /// Opening-time rules loaded by InitialTimeList; dgv_record_CellClick blocks evaluation
        /// when any rule matching the current phase, function name and project (and, for "r008",
        /// parent organization) has IFOpen "否".
        /// </summary>
        private List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();

        /// <summary>
        /// Phase id sent to InitialTimeList, where an empty value is replaced by the wildcard "-1";
        /// strSectionID below reads the same key.
        /// </summary>
        private string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";

        /// <summary>
        /// Organization id sent as OragnID in the opening-time query.
        /// </summary>
        private string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";

        private string strSectionID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";


        //分页
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// Filter object shared by btn_ChaXun_Click, which refills it through GetClentInfo(1), and
        /// Refresh_PageDevice, which serializes it as it stands, so paging uses the filters last
        /// written by GetClentInfo(1) rather than whatever the controls show now.
        /// </summary>
        private TeacherEvaluationAttr_ChaXun p_teacherEvaluationAttr_ChaXun = new TeacherEvaluationAttr_ChaXun();

        /// <summary>
        /// Records collected by GetClentInfo(5) and sent by btn_QingKong_Click; the list is cleared
        /// at the start of each collection.
        /// </summary>
        private List<result> ClearList = new List<result>();

        /// <summary>
        /// Grant rows for the organization role; each carries OrganID, Grade, a Class text joined
        /// with "、" and a ProjectID, and together they drive the class and project lists.
        /// </summary>
        private List<thirdPartyPermission> partyPermissionList = new List<thirdPartyPermission>();

        /// <summary>
        /// All projects from InitValue, used to turn grant ProjectIDs into project objects for
        /// cb_Project and, for "r008", to find a ProjectID by project name.
        /// </summary>
        private List<FenrotiaSystemModel.Model.project> ProjectList = new List<FenrotiaSystemModel.Model.project>();

        /// <summary>
        /// Local export folder chosen in AjustUI(6) with the trailing flag removed, or "Cancel"
        /// when the folder dialog was cancelled.
        /// </summary>
        private string Path = string.Empty;

        /// <summary>
        /// Whether attachments are downloaded after an export ("是" or "否"), taken from the last
        /// character of the export dialog's reply.
        /// </summary>
        private string IFDownloadFile = "否";

        /// <summary>
        /// Rows picked for export by GetClentInfo(6), serialized by DaoChu_DoWork on the background
        /// job.
        /// </summary>
        private List<StuDaoChuAttribute> DaoChuList = new List<StuDaoChuAttribute>();

        /// <summary>
        /// Teacher grants from InitValue; an empty list ends setup through IFShown.
        /// </summary>
        private List<teacherPermission> TeacherList = new List<teacherPermission>();

        private List<FenrotiaSystemModel.Model.project> strProjectList = new List<FenrotiaSystemModel.Model.project>();

        /// <summary>
        /// Cleared by InitialTimeList or InitValue when setup fails or finds nothing to evaluate;
        /// Load then skips its later steps and the Shown handler displays ErrorMessage and empties
        /// the filters.
        /// </summary>
        private bool IFShown = true;

        private string ErrorMessage = string.Empty;

        private List<int> GradeList = new List<int>();

        private string currentPhaseName = string.Empty;

        private string currentProjectIFOpen = string.Empty;

        //初始化项目时，设置要初始登录的项目
        private int FirstProjectIndex = 0;

        /// <summary>
        /// Schools of the organization role, kept so the grid click handler can look up the
        /// selected school's HighOrganID for the opening-time check.
        /// </summary>
        private List<organization> SchoolOrgList = new List<organization>();

        #endregion 自定义字段

        /// <summary>
        /// Only builds the controls; loading data waits for Load, because the encoded login values
        /// and service data are produced there.
        /// </summary>
        public TeacherEvaluation()
        {
            InitializeComponent();
        }

        #region 自定义委托

        /// <summary>
        /// Hooks the host must subscribe before Load: ShowTiShi and the dialogs invoke
        /// GetLocationEvent and GetSizeEvent directly, and invoking an event with no subscriber
        /// throws NullReferenceException.
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();

        public event GetLocationDelegate GetLocationEvent;

        public delegate System.Drawing.Size GetSizeDelegate();

        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// Re-pointed at the open Main form's ReturnResultEvent by DaoChu_DoWork each time an
        /// export runs.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);

        public event FormReturnDelegate FormReturnEvent;

        public delegate void ShowMainForm();

        public event ShowMainForm ShowMainFormEvent;

        #endregion 自定义委托

        #region 自定义窗体事件

        /// <summary>
        /// Order matters: the encoded values must exist before any service call, InitialTimeList
        /// and InitValue can clear IFShown, and only while IFShown holds are the pager attached and
        /// a first query run with null arguments, which skips the success box a user click would
        /// show.
        /// </summary>
        private void TeacherEvaluation_Load(object sender, EventArgs e)
        {
            // The signature is built from the plain values and then encoded, the same way as the
            // other four fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            // Turns off automatic columns so the grid shows only the designer columns, filled
            // through their DataPropertyName values.
            dgv_record.AutoGenerateColumns = false;
            InitialTimeList();
            LabelText();
            if (IFShown) InitValue();
            if (IFShown)
            {
                InitialFenYe();

                btn_ChaXun_Click(null, null);
            }
        }

        /// <summary>
        /// 添加图标
        /// </summary>
        private void InitImage()
        {
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_QingKong.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_PingJiaMore.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_DownloadTemplate.BackgroundImageLayout = ImageLayout.Stretch;

            // Each button is a PictureBox whose background image the MouseEnter and MouseLeave
            // handlers swap between the "-原" and "-悬停点击" files; these are the resting images.
            this.pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
            this.btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空评价-原", "png");
            this.btn_PingJiaMore.BackgroundImage = ImageHelper.GetImage("批量评价-原", "png");
            this.btn_DownloadTemplate.BackgroundImage = ImageHelper.GetImage("下载批量评价模板-原", "png");
        }

        /// <summary>
        /// 改变UI
        /// </summary>
        private void ChangeLabel()
        {
            // For the organization role, hides the phase filter and moves the school filter into
            // its place.
            if (roleid == "r008")
            {
                lab_Phase.Visible = false;
                cb_Phase.Visible = false;
                lab_School.Visible = true;
                cb_School.Visible = true;

                lab_School.Location = lab_Phase.Location;
                cb_School.Location = cb_Phase.Location;
            }
        }

        /// <summary>
        /// 初始化选项
        /// </summary>
        public void InitValue()
        {
            // Loads the user's filter data in one call and binds it; every failure path clears
            // IFShown and stores the text TeacherEvaluation_Shown will show, instead of showing a
            // message here.
            try
            {
                String backinfo = String.Empty;

                // The teacher login is encoded again into its own argument beside the encoded
                // credentials.
                string e_teaUserLogin = JiaJieMi.EncodeStr(strUserLogin);

                backinfo = ServicesAPI.Connect(proxy =>
                {
                    return proxy.ChaXun_TeaEvaluationInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_teaUserLogin);
                });
                if (backinfo.Contains("ERROR:"))
                {
                    IFShown = false;
                    // The text after the "ERROR:" prefix becomes the message the Shown handler
                    // displays.
                    ErrorMessage = backinfo.Substring("ERROR:".Length);
                    return;
                }

                // The reply is JSON for TeaEvaluationInfoViewModel_ChaXun, carrying the teacher
                // and party grants, the school, class and project lists and the phase name.
                TeaEvaluationInfoViewModel_ChaXun tei = new TeaEvaluationInfoViewModel_ChaXun();

                //json转实体类
                tei = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<TeaEvaluationInfoViewModel_ChaXun>(backinfo);

                if (roleid == "r003")//教师角色
                {
                    // For the teacher role at least one grant is required; ProjectList is assigned
                    // before cb_Class is bound because binding the class list raises
                    // cb_Class_SelectedIndexChanged, which reads TeacherList and ProjectList to
                    // fill cb_Project.
                    TeacherList = tei.TeacherList;
                    if (TeacherList.Count == 0)
                    {
                        IFShown = false;
                        ErrorMessage = "您没有被分配要评价的项目";
                        return;
                    }

                    // Binding the school list raises cb_School_SelectedIndexChanged, which does
                    // nothing for this role.
                    cb_School.DataSource = tei.SchoolList;
                    // This selects the first designer item; the list is replaced by the phase
                    // binding just below.
                    cb_Phase.SelectedIndex = 0;

                    //学段绑定
                    List<string> phaselist = new List<string>();
                    // The phase list holds only the teacher's single phase name, so the phase
                    // filter offers one choice.
                    phaselist.Add(tei.PhaseName);
                    cb_Phase.DataSource = phaselist;
                    cb_Phase.SelectedIndex = 0;

                    cb_Term.SelectedIndex = 0;

                    ProjectList = tei.ProjectList;

                    //班级绑定：按“2024级1班”的文字绑定（classes 没有 SectionName，cb_Class_SelectedIndexChanged 从文字拆出年级与班级）
                    cb_Class.DataSource = tei.ClassList.Select(s => s.GradeName + s.ClassName).ToList();
                    // Selecting index 0 needs at least one class in the list; with an empty list
                    // the assignment throws and the catch below ends setup.
                    cb_Class.SelectedIndex = 0;

                    cb_EvaluationState.SelectedIndex = 0;

                    // The sort and state filters start at their first designer items, "按学生姓名" and
                    // "全部".
                    cb_Sort.SelectedIndex = 0;

                    //默认学年设置
                    DateTime sysTime = ServicesAPI.Connect(proxy =>
                    {
                        return proxy.GetServiceTime();
                    }).ToDateTime();
                    // The default school year comes from the server clock, not the local one.
                    // Example: October 2023 gives 2023–2024 with 上学期, January 2024 gives 2023–2024
                    // with 上学期, and May 2024 gives 2023–2024 with 下学期.
                    int month = sysTime.Month;
                    int year = sysTime.Year;
                    switch (month)
                    {
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            //某年9月至当年12月，上学期为当年，下学期可能是当年也可能是次年
                            num_Start.Text = year.ToString();
                            num_End.Text = (year + 1).ToString();
                            // The maxima stop a later year being picked and keep the end maximum
                            // one above the start maximum, matching the rule in the ValueChanged
                            // handlers that end equals start plus one.
                            num_Start.Maximum = year;
                            num_End.Maximum = year + 1;
                            cb_Term.Text = "上学期";
                            break;

                        case 2:
                        case 1:
                            //某年1月、2月，上学期为上一年，下学期为当年
                            num_Start.Text = (year - 1).ToString();
                            num_End.Text = year.ToString();
                            num_Start.Maximum = year - 1;
                            num_End.Maximum = year;
                            cb_Term.Text = "上学期";
                            break;

                        default:
                            //某年3月至8月上学期为上一年，下学期当年
                            num_Start.Text = (year - 1).ToString();
                            num_End.Text = year.ToString();
                            num_Start.Maximum = year - 1;
                            num_End.Maximum = year;
                            cb_Term.Text = "下学期";
                            break;
                    }
                }
                else if (roleid == "r008")//教育机构角色
                {
                    // For the organization role, partyPermissionList and ProjectList are assigned
                    // before cb_School is bound, because binding raises
                    // cb_School_SelectedIndexChanged, which builds the class list from
                    // partyPermissionList and in turn fills cb_Project from ProjectList.
                    partyPermissionList = tei.PartyList;
                    if (partyPermissionList.Count == 0)
                    {
                        IFShown = false;
                        ErrorMessage = "您还没有被分配要评价的学校和项目";
                        return;
                    }

                    //项目绑定
                    ProjectList = tei.ProjectList;

                    cb_School.DataSource = tei.SchoolList;
                    cb_Phase.SelectedIndex = 0;
                    // SchoolOrgList is read only later, by the evaluate-link check, so it can be
                    // set after binding.
                    SchoolOrgList = tei.SchoolList;

                    cb_Term.SelectedIndex = 0;

                    cb_EvaluationState.SelectedIndex = 0;

                    cb_Sort.SelectedIndex = 0;

                    //默认学年设置
                    DateTime sysTime = ServicesAPI.Connect(proxy =>
                    {
                        return proxy.GetServiceTime();
                    }).ToDateTime();
                    // Same school-year rule as the teacher branch above.
                    int month = sysTime.Month;
                    int year = sysTime.Year;
                    switch (month)
                    {
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            //某年9月至当年12月，上学期为当年，下学期可能是当年也可能是次年
                            num_Start.Text = year.ToString();
                            num_End.Text = (year + 1).ToString();
                            num_Start.Maximum = year;
                            num_End.Maximum = year + 1;
                            cb_Term.Text = "上学期";
                            break;

                        case 2:
                        case 1:
                            //某年1月、2月，上学期为上一年，下学期为当年
                            num_Start.Text = (year - 1).ToString();
                            num_End.Text = year.ToString();
                            num_Start.Maximum = year - 1;
                            num_End.Maximum = year;
                            cb_Term.Text = "上学期";
                            break;

                        default:
                            //某年3月至8月上学期为上一年，下学期当年
                            num_Start.Text = (year - 1).ToString();
                            num_End.Text = year.ToString();
                            num_Start.Maximum = year - 1;
                            num_End.Maximum = year;
                            cb_Term.Text = "下学期";
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception, including a reply that fails to parse, ends setup with a generic
                // retry message and IFShown false.
                IFShown = false;
                ErrorMessage = "初始化失败,请切换页面重试";
            }
        }

        /// <summary>
        /// 初始化时间安排列表
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                // Fetches every opening-time rule for this role and organization as one page,
                // using "-1" and "全部" as wildcards for setting, function, phase and project.
                OperateTimeAttributes_ChaXun timeAttributes = new OperateTimeAttributes_ChaXun();
                timeAttributes.RoleID = roleid;
                timeAttributes.OragnID = organid;
                timeAttributes.OTSettingID = "-1";
                timeAttributes.FunctionID = "-1";
                timeAttributes.PhaseID = phaseID == "" ? "-1" : phaseID;
                timeAttributes.ProjectID = "全部";
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(timeAttributes);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string backInfo = string.Empty;

                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);

                // Each argument is encoded separately; the last literal argument is passed
                // unencoded.
                backInfo = ServicesAPI.Connect(proxy =>
                {
                    return proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac),
                     JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "1");
                });
                // An error reply clears IFShown so Load skips InitValue and the first query; an
                // exception only shows a message and leaves IFShown as it was.
                if (backInfo.Contains("ERROR:"))
                {
                    IFShown = false;
                    ErrorMessage = backInfo.Substring("ERROR:".Length);

                    return;
                }
                TimeList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backInfo);
            }
            catch (Exception exp)
            {
                // The channel-closed text is matched against the exception message to tell a
                // dropped service connection from other failures; the same check repeats in the
                // catch blocks below.
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试");
                }
            }
        }

        /// <summary>
        /// 加载翻页控件
        /// </summary>
        private void InitialFenYe()
        {
            // Embeds the PageDevice form inside panel_FenYe; TopLevel must be false before a form
            // can be added to another control's Controls. Its myevent reports the chosen page
            // number to Refresh_PageDevice.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FrmFenYe.myevent += Refresh_PageDevice;
            FrmFenYe.Show();
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="number"></param>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Requests the chosen page with the filters stored by the last GetClentInfo(1)
                // call; the reply and page number go to Refresh_DataGridView.
                string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.TeacherEvaluationAttr_ChaXun>(p_teacherEvaluationAttr_ChaXun);
                // Falls back to -1 when the key is missing, as btn_ChaXun_Click does.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = number;

                String backInfo = String.Empty;

                string e_strattributes = JiaJieMi.EncodeStr(data);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

                backInfo = ServicesAPI.Connect(proxy =>
                {
                    return proxy.ChaXun_TeaEvaluation(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex);
                });

                if (backInfo.Contains("ERROR:"))
                {
                    // A failed page request leaves the grid as it was and shows the server text.
                    ShowTiShi("功能加载失败\r\n" + backInfo.Substring("ERROR:".Length));

                    return;
                }

                Refresh_DataGridView(backInfo, pageIndex);
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    ShowTiShi("功能加载失败\r\n");
                }
            }
        }

        /// <summary>
        /// 更新datagridview数据信息
        /// </summary>
        /// <param name="backInfo"></param>
        private void Refresh_DataGridView(string backInfo, int pageIndex)
        {
            List<TeaEvaluationViewModel> teaEvaluationList;

            try
            {
                // Every refresh resets the select-all header and flag, since the new rows arrive
                // unticked.
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;
                teaEvaluationList = new List<TeaEvaluationViewModel>();
                //json转对象
                if (!backInfo.Contains("ERROR:") && backInfo != null && backInfo.Trim().Length > 0)
                {
                    // new char[1] is an array holding one '\0', so NUL characters at either end
                    // are trimmed along with whitespace before parsing.
                    teaEvaluationList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<TeaEvaluationViewModel>>(backInfo.Trim().Trim(new char[1]));

                    // Page and record totals ride on each row, and the first row's values feed the
                    // pager. Example: PageCount 5 with pageIndex -1 puts the pager on page 5,
                    // while pageIndex 2 puts it on page 2.
                    int totalPage = teaEvaluationList.FirstOrDefault().PageCount.Value;
                    int totalCount = teaEvaluationList.FirstOrDefault().DateCount.Value;
                    FrmFenYe.GetTotalPage(totalPage);
                    FrmFenYe.GetTotalCount(totalCount);
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(totalPage);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }

                    // No row stays selected after rebinding; the evaluate, detail and next-student
                    // actions read SelectedRows[0], which the clicked row then supplies.
                    dgv_record.DataSource = teaEvaluationList;
                    dgv_record.ClearSelection();
                }
                else
                {
                    // An empty or error reply binds an empty list and sets the pager's page and
                    // count to zero.
                    dgv_record.DataSource = new List<TeaEvaluationViewModel>();
                    dgv_record.AutoGenerateColumns = false;

                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    string BoxInfo = "查询失败,请稍后重试";
                    ShowTiShi(BoxInfo);
                }
            }
        }

        /// <summary>
        /// 调整ui
        /// </summary>
        /// <param name="nCode"></param>
        private void AjustUI(int nCode)
        {
            // Performs the screen change for an operation code: 2 opens the evaluation form for
            // the selected row, 3 returns to the list and re-queries, 4 opens the detail view, 6
            // asks for an export folder. Cases 2 and 4 read SelectedRows[0], so a row must be
            // selected.
            try
            {
                switch (nCode)
                {
                    case 2://跳转到教务管理-学生评价-项目评价-评价界面
                        pnl_PingJia.Visible = true;
                        panel1.Visible = false;

                        #region 传参数

                        // Project name and id come from the filters, the student fields from the
                        // selected row's cells, including the hidden stuUserLogin and RecordID
                        // columns.
                        String stuProjectName = cb_Project.Text;
                        string stuProjectID = cb_Project.SelectedValue.ToString();

                        String stuName = dgv_record.SelectedRows[0].Cells["StudentName"].Value.ToString();
                        String stuPhaseName = dgv_record.SelectedRows[0].Cells["PhaseName"].Value.ToString();
                        String stuClass = dgv_record.SelectedRows[0].Cells["StudentClass"].Value.ToString();
                        String stuStudyYear = dgv_record.SelectedRows[0].Cells["StudyYear"].Value.ToString();
                        String stuTerm = dgv_record.SelectedRows[0].Cells["Term"].Value.ToString();
                        String stuUserLogin = dgv_record.SelectedRows[0].Cells["stuUserLogin"].Value.ToString();
                        String stuRecordID = dgv_record.SelectedRows[0].Cells["RecordID"].Value.ToString();

                        TeacherEvaluation_PingJia pingJia = new TeacherEvaluation_PingJia();
                        pingJia.stuProjectName = stuProjectName;
                        pingJia.stuProjectID = stuProjectID;

                        pingJia.stuName = stuName;
                        pingJia.stuPhaseName = stuPhaseName;
                        pingJia.stuClass = stuClass;
                        pingJia.stuStudyYear = stuStudyYear;
                        pingJia.stuTerm = stuTerm;
                        pingJia.stuUserLogin = stuUserLogin;
                        pingJia.stuRecordID = stuRecordID;

                        panel1.Visible = false;
                        pnl_PingJia.Location = panel1.Location;
                        pnl_PingJia.Size = panel1.Size;

                        // The evaluation form is placed inside pnl_PingJia, which takes panel1's
                        // location and size so it covers the list area.
                        pingJia.TopLevel = false;
                        // 评价窗体按 CenterScreen 设计；Mono 对嵌入的窗体也照此居中，它会离开面板原点
                        pingJia.StartPosition = FormStartPosition.Manual;
                        pingJia.Size = pnl_PingJia.Size;
                        pingJia.Parent = pnl_PingJia;
                        // IFCheck carries the auto-next choice from the previous evaluation form
                        // into the new one.
                        pingJia.IFChecked = IFCheck;

                        #endregion 传参数

                        // Closing returns here through ShowCurrentForm (code 3); next-student runs
                        // NextStudent, which reopens this case for the following row;
                        // AutoNextStudentEvent updates IFCheck; the location and size hooks let
                        // the child place its own dialogs.
                        pingJia.CloseFormEvent += this.ShowCurrentForm;
                        pingJia.NextStudentEvent += this.NextStudent;
                        pingJia.AutoNextStudentEvent += this.IFChecked;
                        pingJia.GetLocationEvent += this.GetLocation;
                        pingJia.GetSizeEvent += this.GetSize;
                        pingJia.Show();

                        break;

                    case 3://返回当前教师评价界面
                        pnl_PingJia.Visible = false;
                        panel1.Visible = true;
                        // Re-queries with null arguments so the list reflects the new evaluation
                        // without a success box.
                        btn_ChaXun_Click(null, null);
                        break;

                    case 4://弹出教师评价详情
                        // For the organization role, details open only after the service answers
                        // exactly "OK" for this record and project.
                        if (roleid == "r008")
                        {
                            //检测当前学生是否被该教师评价过
                            StuEvaluationResult_Check checkR = new StuEvaluationResult_Check();
                            checkR.RecordID = dgv_record.SelectedRows[0].Cells["RecordID"].Value.ToString();
                            checkR.ProjectID = cb_Project.SelectedValue.ToString();
                            string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<StuEvaluationResult_Check>(checkR);
                            string e_strattributes = JiaJieMi.EncodeStr(data);

                            String checkInfo = ServicesAPI.Connect(proxy =>
                            {
                                return proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes);
                            });
                            if (checkInfo.Contains("ERROR:"))
                            {
                                ShowTiShi("信息加载失败，请稍后再试");
                                return;
                            }
                            if (checkInfo != "OK")
                            {
                                ShowTiShi("该项目未经当前学生的教师评价,不能进行查看");
                                return;
                            }
                        }
                        #region 传参数 到弹出界面

                        String projectName = cb_Project.Text;
                        string projectID = cb_Project.SelectedValue.ToString();

                        String strName = dgv_record.SelectedRows[0].Cells["StudentName"].Value.ToString();
                        String strPhaseName = dgv_record.SelectedRows[0].Cells["PhaseName"].Value.ToString();
                        String strClass = dgv_record.SelectedRows[0].Cells["StudentClass"].Value.ToString();
                        String strStudyYear = dgv_record.SelectedRows[0].Cells["StudyYear"].Value.ToString();
                        String strTerm = dgv_record.SelectedRows[0].Cells["Term"].Value.ToString();
                        String strUserLogin = dgv_record.SelectedRows[0].Cells["stuUserLogin"].Value.ToString();
                        String strRecordID = dgv_record.SelectedRows[0].Cells["RecordID"].Value.ToString();

                        #endregion 传参数 到弹出界面

                        #region 【全屏】弹出评价详情界面

                        // Opens over the host area given by the location and size hooks; the
                        // dialog result is not used.
                        DialogResult dr = MessageHelper.Evaluation_XiangQing(this.GetLocationEvent(), this.GetSizeEvent(), this, projectName, projectID,

                                                                strName, strPhaseName, strClass, strStudyYear, strTerm,
                                                                strUserLogin, strRecordID);

                        #endregion 【全屏】弹出评价详情界面

                        break;

                    case 6:

                        // The dialog reply is the folder followed by two characters: a separator
                        // and a one-character attachment flag. Example: a 10-character reply keeps
                        // character 9 as IFDownloadFile and the first 8 characters as Path.
                        // "Cancel" is kept as it is so btn_DaoChu_Click can stop.
                        Path = MessageHelper.DownloadStuResultShow("导出|是", this.GetLocationEvent(), this.GetSizeEvent(), this);
                        if (Path == "Cancel") return;
                        else
                        {
                            IFDownloadFile = Path.Substring(Path.Length - 1, 1);
                            Path = Path.Remove(Path.Length - 2, 2);
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    string BoxInfo = "录入失败,请稍后重试";
                    ShowTiShi(BoxInfo);
                }
            }
        }

        /// <summary>
        /// 获取数据接口
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Validates the controls for one operation and fills the state it sends: the query
            // filters, ClearList or DaoChuList. It returns null on success and a message to show
            // otherwise, and any exception becomes "查询失败".
            string Message;
            try
            {
                switch (nCode)
                {
                    case 1: // 查询

                        p_teacherEvaluationAttr_ChaXun.teaUserLogin = strUserLogin;

                        //---学籍号
                        if (txt_StuNo.Text == "请输入")
                        {
                            // The grey placeholder "请输入" means no filter and is sent as "全部"; the
                            // student-name box below follows the same rule.
                            p_teacherEvaluationAttr_ChaXun.StuNo = "全部";
                        }
                        else
                        {
                            p_teacherEvaluationAttr_ChaXun.StuNo = txt_StuNo.Text.Trim();
                        }

                        //---学生姓名
                        if (txt_StuName.Text == "请输入")
                        {
                            p_teacherEvaluationAttr_ChaXun.stuName = "全部";
                        }
                        else
                        {
                            p_teacherEvaluationAttr_ChaXun.stuName = txt_StuName.Text.Trim();
                        }

                        //---学段
                        p_teacherEvaluationAttr_ChaXun.PhaseName = cb_Phase.Text;

                        //班级
                        if (cb_Class.Text == "请选择")
                        {
                            // "请选择" is the only item GradeClassChanged binds when a year has no
                            // classes, so it is reported as missing permission.
                            Message = "该学年没有权限";
                            return Message;
                        }
                        else
                        {
                            p_teacherEvaluationAttr_ChaXun.Class = cb_Class.Text;
                        }

                        if (roleid == "r008")//登陆角色为教育机构
                        {
                            // The organization role finds the ProjectID by matching cb_Project's
                            // text in ProjectList, while the teacher role reads SelectedValue
                            // directly; both need a selected school.
                            p_teacherEvaluationAttr_ChaXun.SchoolID = this.cb_School.SelectedValue.ToString();
                            p_teacherEvaluationAttr_ChaXun.ProjectID = this.ProjectList.Where(s => s.ProjectName == cb_Project.Text).FirstOrDefault().ProjectID;
                        }
                        else//登陆角色为教师
                        {
                            p_teacherEvaluationAttr_ChaXun.SchoolID = this.cb_School.SelectedValue.ToString();
                            p_teacherEvaluationAttr_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                        }
                        p_teacherEvaluationAttr_ChaXun.EvaluationState = cb_EvaluationState.Text;
                        p_teacherEvaluationAttr_ChaXun.Term = cb_Term.Text;

                        p_teacherEvaluationAttr_ChaXun.OrderBy = cb_Sort.Text;

                        // The year pair must be ascending and exactly one apart. Example:
                        // 2023–2024 passes, 2024–2024 fails as the same year, and 2023–2025 fails
                        // as spanning more than one year.
                        if (num_Start.Value > num_End.Value)
                        {
                            Message = "学年信息按照年份从小到大填写";
                            return Message;
                        }
                        else if (num_Start.Value == num_End.Value)
                        {
                            Message = "学年信息不能为同一年";
                            return Message;
                        }
                        else if (num_End.Value - num_Start.Value > 1)
                        {
                            Message = "学年信息只能跨一个年度";
                            return Message;
                        }
                        else
                        {
                            // The years are stored as decimal text, for example "2023".
                            p_teacherEvaluationAttr_ChaXun.StartYear = num_Start.Value.ToString();
                            p_teacherEvaluationAttr_ChaXun.EndYear = num_End.Value.ToString();
                        }
                        break;

                    case 5://清空

                        // Only rows whose hidden Select cell was set count; rows never clicked
                        // hold null and are skipped. Every ticked row must be 已评价 by the current
                        // user, or the whole clear stops with a message naming the row in 1-based
                        // order: the third grid row gives 第3行.
                        this.ClearList.Clear();
                        for (int i = 0; i < dgv_record.Rows.Count; i++)
                        {
                            if ((dgv_record.Rows[i].Cells["Select"].Value == null))
                            {
                                continue;
                            }
                            else
                            {
                                // bool.Parse reads the cell text "True" or "False" written by the
                                // click handlers; the export loop below reads it the same way.
                                bool ifSelect = bool.Parse(dgv_record.Rows[i].Cells["Select"].Value.ToString());
                                if (ifSelect)
                                {
                                    if (dgv_record.Rows[i].Cells["EvaluationState"].Value.ToString() != "已评价")
                                    {
                                        Message = "第" + (i + 1) + "行记录学生未被评价,无法清空";
                                        return Message;
                                    }

                                    string stuname = dgv_record.Rows[i].Cells["StudentName"].Value.ToString();
                                    string judge = dgv_record.Rows[i].Cells["JudgerUserLogin"].Value.ToString();

                                    if (judge != this.strUserLogin)//不是当前登录用户评价的
                                    {
                                        Message = stuname + "不是由您进行评价，不能清空评价结果";
                                        return Message;
                                    }

                                    // Each record sent for clearing carries its RecordID, the
                                    // current user as judger and the filter's project id.
                                    result clearInfo = new result();
                                    clearInfo.RecordID = dgv_record.Rows[i].Cells["RecordID"].Value.ToString();
                                    clearInfo.Judger = strUserLogin;
                                    clearInfo.ProjectID = cb_Project.SelectedValue.ToString();

                                    this.ClearList.Add(clearInfo);
                                }
                            }
                        }

                        if (this.ClearList.Count() == 0)
                        {
                            Message = "未选中记录,请选中后重试";
                            return Message;
                        }
                        break;

                    case 6://导出
                        // With no folder chosen, only a prompt is shown here.
                        if (Path.IsNullOrEmpty())
                        {
                            ShowTiShi("请选择导出的路径");
                        }
                        else
                        {
                            // Collects the ticked rows into export entries; each entry also copies
                            // the attachment flag set by AjustUI(6).
                            DaoChuList.Clear();
                            for (int i = 0; i < dgv_record.Rows.Count; i++)
                            {
                                if ((dgv_record.Rows[i].Cells["Select"].Value == null))
                                {
                                    continue;
                                }
                                else
                                {
                                    bool ifSelect = bool.Parse(dgv_record.Rows[i].Cells["Select"].Value.ToString());
                                    if (ifSelect)
                                    {
                                        StuDaoChuAttribute daoChu = new StuDaoChuAttribute();
                                        daoChu.stuName = dgv_record.Rows[i].Cells["StudentName"].Value.ToString();
                                        daoChu.stuPhaseName = dgv_record.Rows[i].Cells["PhaseName"].Value.ToString();
                                        daoChu.stuClass = dgv_record.Rows[i].Cells["StudentClass"].Value.ToString();
                                        daoChu.stuStudyYear = dgv_record.Rows[i].Cells["StudyYear"].Value.ToString();
                                        daoChu.stuTerm = dgv_record.Rows[i].Cells["Term"].Value.ToString();
                                        daoChu.stuUserLogin = dgv_record.Rows[i].Cells["stuUserLogin"].Value.ToString();
                                        daoChu.stuRecordID = dgv_record.Rows[i].Cells["RecordID"].Value.ToString();
                                        daoChu.stuStuNo = dgv_record.Rows[i].Cells["StuNo"].Value.ToString();
                                        daoChu.IFDownloadFile = IFDownloadFile;

                                        DaoChuList.Add(daoChu);
                                    }
                                }
                            }
                            if (DaoChuList.Count() == 0)
                            {
                                Message = "未选中要导出的记录,请选中后重试";
                                return Message;
                            }
                        }

                        break;
                }
                Message = null;
            }
            catch (Exception exp)
            {
                Message = "查询失败";
            }
            return Message;
        }

        /// <summary>
        /// 查询显示评价信息
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // Validation comes first; a non-null message stops the query before any service call.
            // Load, AjustUI(3) and the clear handler call this with null arguments.
            string Message = GetClentInfo(1);
            if (!ReferenceEquals(Message, null))
            {
                //参数错误
                string BoxInfo = Message;
                ShowTiShi(BoxInfo);
                return;
            }

            try
            {
                string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.TeacherEvaluationAttr_ChaXun>(p_teacherEvaluationAttr_ChaXun);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                // A new query always starts at page 1.
                int pageIndex = 1;

                String backInfo = String.Empty;

                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(data);

                backInfo = ServicesAPI.Connect(proxy =>
                {
                    return proxy.ChaXun_TeaEvaluation(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex);
                });

                if (backInfo.Contains("ERROR"))
                {
                    string BoxInfo = backInfo.Substring("ERROR:".Length);
                    ShowTiShi(BoxInfo);
                    return;
                }

                Refresh_DataGridView(backInfo, pageIndex);
                // Only a user click (e not null) confirms success, and an empty reply gets the
                // no-data text.
                if (e != null)
                {
                    if (backInfo == "")
                    {
                        string BoxInfo = "查询成功，没有符合条件的数据";
                        ShowTiShi(BoxInfo, "1");
                    }
                    else
                    {
                        ShowTiShi("查询成功", "1");
                    }
                }
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    string BoxInfo = "查询失败,请稍后重试";
                    ShowTiShi(BoxInfo);
                }
            }
        }

        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="TiShi"></param>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The caption is "项目评价|" plus a style code; callers here pass "1" after success, "2"
            // for several warnings and otherwise use "3". The location and size hooks must be
            // subscribed.
            MessageHelper.BoxShow("项目评价|" + TiShi, content, this.GetLocationEvent(), this.GetSizeEvent(), this, false);
        }

        /// <summary>
        /// txtbox 光标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_StuNo_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking a box that shows the placeholder empties it and switches to black text;
            // leaving it empty restores the grey placeholder, which GetClentInfo(1) treats as
            // "全部".
            if (this.txt_StuNo.Text == "请输入")
            {
                this.txt_StuNo.Text = String.Empty;
                this.txt_StuNo.ForeColor = Color.Black;
            }
        }

        private void txt_StuNo_Leave(object sender, EventArgs e)
        {
            if (txt_StuNo.Text.IsNullOrEmpty())
            {
                txt_StuNo.Text = "请输入";
                txt_StuNo.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// txt_StuName 失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_StuName_Leave(object sender, EventArgs e)
        {
            if (this.txt_StuName.Text.IsNullOrEmpty())
            {
                txt_StuName.Text = "请输入";
                txt_StuName.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// txt_StuName 光标进入输入框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_StuName_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_StuName.Text == "请输入")
            {
                txt_StuName.Text = String.Empty;
                this.txt_StuName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// btn_ChaXun 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps to the "-悬停点击" image and leaving restores "-原"; the other buttons below
            // follow the same pairing.
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        /// <summary>
        /// btn_ChaXun 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        /// <summary>
        /// btn_DaoChu 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        /// <summary>
        /// btn_DaoChu 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        /// <summary>
        /// btn_QingKong 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_QingKong_MouseEnter(object sender, EventArgs e)
        {
            this.btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空评价-悬停点击", "png");
        }

        /// <summary>
        /// btn_QingKong 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_QingKong_MouseLeave(object sender, EventArgs e)
        {
            this.btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空评价-原", "png");
        }

        /// <summary>
        /// btn_PingJiaMore 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PingJiaMore_MouseEnter(object sender, EventArgs e)
        {
            this.btn_PingJiaMore.BackgroundImage = ImageHelper.GetImage("批量评价-悬停点击", "png");
        }

        /// <summary>
        /// btn_PingJiaMore 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PingJiaMore_MouseLeave(object sender, EventArgs e)
        {
            this.btn_PingJiaMore.BackgroundImage = ImageHelper.GetImage("批量评价-原", "png");
        }

        /// <summary>
        /// btn_DownloadTemplate 鼠标进入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DownloadTemplate_MouseEnter(object sender, EventArgs e)
        {
            this.btn_DownloadTemplate.BackgroundImage = ImageHelper.GetImage("下载批量评价模板-悬停点击", "png");
        }

        /// <summary>
        /// btn_DownloadTemplate 鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DownloadTemplate_MouseLeave(object sender, EventArgs e)
        {
            this.btn_DownloadTemplate.BackgroundImage = ImageHelper.GetImage("下载批量评价模板-原", "png");
        }

        #region 导出按钮

        /// <summary>
        ///  导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            // Export runs only when ChaXun_DaoChuState replies with an empty string; any other
            // text is shown as a warning and stops the export.
            String CheckState = ServicesAPI.Connect(proxy =>
            {
                return proxy.ChaXun_DaoChuState();
            });
            // An "ERROR:" reply from the state check stops export with a generic message.
            if (CheckState.Contains("ERROR:"))
            {
                ShowTiShi("导出失败,请稍后重试");
                return;
            }
            if (!CheckState.IsNullOrEmpty())
            {
                ShowTiShi(CheckState, "2");
                return;
            }
            // AjustUI(6) sets Path and IFDownloadFile; collection must come after it because each
            // entry copies IFDownloadFile.
            AjustUI(6);
            if (Path == "Cancel") return;
            string Message = GetClentInfo(6);
            if (!ReferenceEquals(Message, null))
            {
                //参数错误
                string BoxInfo = Message;
                ShowTiShi(BoxInfo, "2");
                return;
            }

            try
            {
                if (Path == "Cancel") return;
                // The export call runs as a ProcessOperator background job named 项目评价结果.docx, and
                // DaoChu_WorkerCompleted continues the chain.
                ProcessOperator operator1 = new ProcessOperator();
                operator1.MessageInfo = "正在导出文件。。。。";
                operator1.BackgroundWork += this.DaoChu_DoWork;
                operator1.BackgroundWorkerCompleted += this.DaoChu_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileName = "项目评价结果.docx";
                operator1.Start(fileViewModel);
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    string BoxInfo = "导出失败,请稍后重试";
                    ShowTiShi(BoxInfo);
                }
            }
        }

        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Sends the collected rows with the operation label "教师评价"; the reply goes to the open
            // Main form through FormReturnEvent, which is first reset to a single handler so
            // repeated exports do not call it twice.
            string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StuDaoChuAttribute>>(DaoChuList);
            string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(data);
            string e_operate = AlneDor.Helper.JiaJieMi.EncodeStr("教师评价");

            var backMessage = ServicesAPI.Connect(proxy =>
            {
                return proxy.DaoChu_StuResult(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_operate);
            });

            // Only the first Main in Application.OpenForms receives the reply; when none is open
            // it is not passed on.
            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)form).ReturnResultEvent;
                    FormReturnEvent(backMessage);
                    break;
                }
            }
        }

        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (!e.ResultInfo.IsNullOrEmpty() && e.ResultInfo.Contains("ERROR:"))
                {
                    string Info = e.ResultInfo.Substring("ERROR:".Length);
                    ShowTiShi(Info);
                }
                else
                {
                    // Without a background exception and without an "ERROR:" reply, the local
                    // folder is created if missing and a download job starts for the exported
                    // file.
                    String strParentPath = this.Path;

                    if (!Directory.Exists(strParentPath))
                    {
                        Directory.CreateDirectory(strParentPath);
                    }
                    string strFileName = "";
                    // ResultInfo is a server file path, optionally followed by "#" and an
                    // attachment list. Example: "out\a\项目评价结果.docx#x" gives strFileName
                    // "out\a\项目评价结果.docx", strFuJianXiaZai "x", and a local FileName of
                    // "项目评价结果.docx", the text after the last backslash.
                    if (e.ResultInfo.Contains("#"))
                    {
                        strFileName = e.ResultInfo.Split('#')[0];
                        strFuJianXiaZai = e.ResultInfo.Split('#')[1];
                    }
                    else
                    {
                        strFileName = e.ResultInfo;
                    }

                    ProcessOperator operator1 = new ProcessOperator();
                    operator1.MessageInfo = "正在下载文件。。。。";
                    operator1.BackgroundWork += this.Download_DoWork;
                    operator1.BackgroundWorkerCompleted += this.Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = strParentPath + "\\";
                    fileViewModel.FileServerPath = strFileName;
                    fileViewModel.FileName = strFileName.Substring(strFileName.LastIndexOf(@"\") + 1);
                    // 导出的是一个文件，下载后服务器上的文件保留；两项不设时下载请求编码空值会失败
                    fileViewModel.IFDirectory = "否";
                    fileViewModel.IFDeleteServerFile = "否";
                    // The download job takes this form's Parent.Parent cast to Main, so the cast
                    // throws InvalidCastException when the form is hosted elsewhere.
                    operator1.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                }
            }
            else
            {
                // On a background exception the message comes from FileViewModel.ErrorInfo with
                // the "ERROR:" prefix cut off.
                string Info = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                ShowTiShi(Info);
            }
        }

        public delegate void DownloadDelegate(FileViewModel fileViewModel);

        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// Non-null only while a download or attachment job is running; both DoWork methods skip
        /// their work when it is already set.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;

        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Creates a FileUpAndDown form, points DownloadDelegateEvent at its DownloadEvent
            // alone and fires it with the file details, then shows and closes the form and clears
            // the field.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += frmFileUpAndDown.DownloadEvent;
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (!e.FileViewModel.ErrorInfo.IsNullOrEmpty() && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    string Info = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    ShowTiShi(Info);
                }
                else
                {
                    // Attachments are fetched only when the export dialog flag was "是" and the
                    // export reply listed some.
                    if (IFDownloadFile == "是")
                    {
                        errorStr = "";
                        // Attachments go to Path\FileName\附件\. Example: Path "D:\out" and file
                        // "项目评价结果.docx" give "D:\out\项目评价结果.docx\附件\".
                        string r = Path + "\\" + e.FileViewModel.FileName + "\\附件\\";
                        if (strFuJianXiaZai.Length > 0)
                        {
                            ProcessOperator operator1 = new ProcessOperator();
                            operator1.MessageInfo = "正在下载附件";
                            operator1.BackgroundWork += this.FUJianDaoChu_DoWork;
                            operator1.BackgroundWorkerCompleted += this.FUJianDaoChu_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = strFuJianXiaZai;
                            fileViewModel.FileLocalPath = r;
                            operator1.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                        }
                        if (errorStr.Length > 0)
                        {
                            ShowTiShi("导出失败，" + errorStr + "附件下载失败");
                        }
                        else
                        {
                            ShowTiShi("导出成功", "1");
                        }
                    }
                    else
                    {
                        ShowTiShi("导出成功", "1");
                    }
                }
            }
            else
            {
                // After a background exception, a message is shown only when ErrorInfo carries the
                // "ERROR:" prefix.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    string Info = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    ShowTiShi(Info);
                }
            }
        }

        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);

        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;

        private void FUJianDaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Same pattern as Download_DoWork, but fires FuJianDownloadEvent with the attachment
            // list.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent;
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void FUJianDaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Records the attachment error text in errorStr for the final export message, or
            // clears it when the job reported no error.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    string Info = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    errorStr = Info;
                }
                else
                {
                    errorStr = "";
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    string Info = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    errorStr = Info;
                }
            }
        }

        /// <summary>
        /// Set from the text after "#" in an export reply.
        /// </summary>
        private string strFuJianXiaZai = "";

        private string errorStr = "";

        #endregion 导出按钮

        #endregion 自定义窗体事件

        private void dgv_record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles three clicks: column 0 of a data row toggles that row's tick, the PingJia
            // link opens an evaluation after several checks, and the ChaKan link opens details; a
            // click on column 0's header toggles all rows.
            try
            {
                if (e.RowIndex >= 0)
                {
                    #region 单击选择复选框

                    if (e.ColumnIndex == 0)
                    {
                        // The image column only shows the tick; the state lives in the hidden
                        // Select checkbox cell, and an unset cell formats as "False", so the first
                        // click ticks it.
                        string CheckValue = dgv_record.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                        if (CheckValue == "False")
                        {
                            dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框_选中;
                            dgv_record.Rows[e.RowIndex].Cells["Select"].Value = true;
                        }
                        else if (CheckValue == "True")
                        {
                            dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框;
                            dgv_record.Rows[e.RowIndex].Cells["Select"].Value = false;
                        }

                        // After each single toggle the header goes back to 全部选择 when no row is
                        // left ticked.
                        IFAllSelectState();
                    }
                    if (dgv_record.Columns[e.ColumnIndex].Name == "PingJia")
                    {
                        // Opening-time check: any matching rule with IFOpen "否" blocks evaluation.
                        // The teacher role matches the filter phase and function 教师评价; the
                        // organization role matches the row's phase, function 社会评价 and the parent
                        // organization of the selected school.
                        if (this.TimeList != null)
                        {
                            List<OperateTimeViewModel> currentTimeList = new List<OperateTimeViewModel>();

                            if (roleid == "r003")//教师选项卡
                            {
                                //根据选择的项目搜索是否开放
                                currentTimeList = this.TimeList.Where(s => s.PhaseName == cb_Phase.Text
                                                                            && s.FunctionName == "教师评价"
                                                                            && s.ProjectName == cb_Project.Text
                                                                            && s.IFOpen == "否").ToList();
                            }
                            else if (roleid == "r008")
                            {
                                string strHignOrgID = this.SchoolOrgList.Where(s => s.OrganID == this.cb_School.SelectedValue.ToString()).FirstOrDefault().HighOrganID;
                                string strPhase = this.dgv_record.Rows[e.RowIndex].Cells["PhaseName"].Value.ToString();
                                //机构选项卡
                                currentTimeList = this.TimeList.Where(s => s.PhaseName == strPhase
                                                                            && s.FunctionName == "社会评价"
                                                                            && s.ProjectName == cb_Project.Text
                                                                            && s.IFOpen == "否"
                                                                            && s.OrganID == strHignOrgID).ToList();
                            }

                            if (currentTimeList.Count > 0)
                            {
                                ShowTiShi("当前项目未开放，不可评价", "2");
                                return;
                            }
                        }

                        // A record already 已评价 can be reopened only by the user who judged it.
                        String EvaluationState = dgv_record.Rows[e.RowIndex].Cells["EvaluationState"].Value.ToString();
                        if (EvaluationState == "已评价")
                        {
                            string judgeUserLogin = this.dgv_record.Rows[e.RowIndex].Cells["JudgerUserLogin"].Value.ToString();
                            if (judgeUserLogin != this.strUserLogin)
                            {
                                if (roleid == "r003")
                                {
                                    ShowTiShi("当前同学已被其他教师评价", "3");
                                }
                                else if (roleid == "r008")
                                {
                                    ShowTiShi("当前同学已被其他机构评价", "3");
                                }
                                return;
                            }
                        }

                        #region 判断当前记录是否经过了该项目下的教师评价
                        if (roleid == "r008")
                        {
                            // The organization role also needs the service to answer exactly "OK"
                            // for this record and project.
                            StuEvaluationResult_Check checkR = new StuEvaluationResult_Check();
                            checkR.RecordID = dgv_record.Rows[e.RowIndex].Cells["RecordID"].Value.ToString();
                            checkR.ProjectID = cb_Project.SelectedValue.ToString();
                            string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<StuEvaluationResult_Check>(checkR);
                            string e_strattributes = JiaJieMi.EncodeStr(data);

                            String checkInfo = ServicesAPI.Connect(proxy =>
                            {
                                return proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes);
                            });
                            if (checkInfo.Contains("ERROR:"))
                            {
                                ShowTiShi("信息加载失败，请稍后再试");
                                return;
                            }
                            if (checkInfo != "OK")
                            {
                                ShowTiShi("该项目未经当前学生的教师评价,不能进行评价");
                                return;
                            }
                        }
                        #endregion

                        AjustUI(2);
                    }

                    if (dgv_record.Columns[e.ColumnIndex].Name == "ChaKan")
                    {
                        AjustUI(4);
                    }
                    #endregion 单击选择复选框

                }

                #region 全选按钮 全选事件

                // RowIndex -1 is the header row; each click flips IFAllSelect and sets every row's
                // image, Tag and hidden Select value together, along with the header text.
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect = !IFAllSelect;
                    for (int i = 0; i < dgv_record.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dgv_record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框_选中;
                            dgv_record.Rows[i].Cells[0].Tag = "Checked";
                            this.dgv_record.Rows[i].Cells["Select"].Value = true;
                            dgv_record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框;
                            dgv_record.Rows[i].Cells[0].Tag = "NoChecked";
                            this.dgv_record.Rows[i].Cells["Select"].Value = false;
                            dgv_record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }

                #endregion 全选按钮 全选事件
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    string BoxInfo = "录入失败,请稍后重试";
                    ShowTiShi(BoxInfo);
                }
            }
        }

        /// <summary>
        /// Tracks the header toggle; reset on every refresh and whenever no row is left ticked.
        /// </summary>
        private bool IFAllSelect = false;

        /// <summary>
        /// Auto-next choice reported by the evaluation form; passed to each new one and cleared
        /// when NextStudent runs out of rows.
        /// </summary>
        private bool IFCheck = false;

        private void IFAllSelectState()
        {
            // Unset Select cells hold null, which Convert.ToBoolean reads as false; the method
            // only resets the flag and header, and never sets them when rows are ticked one by
            // one.
            var result = "否";
            foreach (DataGridViewRow dr in dgv_record.Rows)
            {
                if (Convert.ToBoolean(dr.Cells["Select"].Value))
                {
                    result = "是";
                    break;
                }
            }
            if (result == "否")
            {
                IFAllSelect = false;
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        public void ShowCurrentForm()
        {
            // Handler for the evaluation form's close event.
            AjustUI(3);
        }

        private Point GetLocation()
        {
            // Returns the screen position of this form's client origin, used by the child
            // evaluation form for its dialogs.
            Point point = new Point(0, 0);
            point = this.PointToScreen(point);
            return point;
        }

        private Size GetSize()
        {
            // Returns the host control's size, so the form needs a Parent when this is called.
            return this.Parent.Size;
        }

        private void NextStudent()
        {
            try
            {
                // Starts from the selected row. Example with five rows and row 1 selected: if row
                // 2 was judged by another user and row 3 has no judger, row 3 is chosen; if rows 2
                // to 4 all belong to others, the sequence ends with the last-student message.
                int i = this.dgv_record.SelectedRows[0].Index;
                if (i == this.dgv_record.Rows.Count - 1)
                {
                    IFCheck = false;
                    this.ShowTiShi("已到达最后一位学生");
                    AjustUI(3);
                    return;
                }
                else
                {
                    // Rows judged by someone else are skipped. Running past the last row ends the
                    // automatic sequence the same way.
                    int next = i + 1;
                    while (next < this.dgv_record.Rows.Count
                        && this.dgv_record.Rows[next].Cells["JudgerUserLogin"].Value != null
                        && this.dgv_record.Rows[next].Cells["JudgerUserLogin"].Value.ToString() != this.strUserLogin)
                    {
                        next++;
                    }
                    if (next >= this.dgv_record.Rows.Count)
                    {
                        IFCheck = false;
                        this.ShowTiShi("已到达最后一位学生");
                        AjustUI(3);
                        return;
                    }
                    // The new row is selected before the old one is cleared, so SelectedRows[0]
                    // read by AjustUI(2) is the new row.
                    this.dgv_record.Rows[next].Selected = true;

                    this.dgv_record.Rows[i].Selected = false;

                    this.AjustUI(2);
                }
            }
            catch (Exception exp)
            {
                if (exp.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                }
                else
                {
                    this.ShowTiShi(exp.Message);
                }
            }
        }

        private void btn_QingKong_Click(object sender, EventArgs e)
        {
            string Message = GetClentInfo(5);
            if (!ReferenceEquals(Message, null))
            {
                //参数错误
                string BoxInfo = Message;
                ShowTiShi(BoxInfo, "2");
                return;
            }
            // The user confirms only after validation passes; Cancel leaves ClearList unsent.
            DialogResult dr = MessageHelper.BoxShow("项目评价 |" + 2, "确定要清空作出的评价吗?", this.GetLocationEvent(), this.GetSizeEvent(), this, true);
            if (dr == DialogResult.Cancel) return;

            string data = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<result>>(ClearList);
            string backInfo = String.Empty;

            string e_strattributes = JiaJieMi.EncodeStr(data);

            backInfo = ServicesAPI.Connect(proxy =>
            {
                return proxy.TeaResult_QingKong(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes);
            });

            if (backInfo.Contains("ERROR:"))
            {
                // Substring(6) drops the six characters of "ERROR:".
                ShowTiShi(backInfo.Substring(6));
            }
            else
            {
                ShowTiShi("清空成功", "1");
                // Re-queries with null arguments so the cleared states show without a second
                // success box.
                btn_ChaXun_Click(null, null);
            }
        }

        private void dgv_record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Writes 1-based row numbers into the number column on each row paint; writing only
            // when the stored value differs avoids setting the cell, and invalidating it, again on
            // every paint. Example: the fourth row gets 4.
            if (!object.Equals(dgv_record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            dgv_record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void LabelText()
        {
            if (roleid == "r003")
            {
            }
            else if (roleid == "r008")
            {
            }
        }

        //下载批量评价模板
        private void btn_DownloadTemplate_Click(object sender, EventArgs e)
        {
            // 与项目信息录入的“下载批量录入模板”相同：经 TransparentForm 打开下载对话框，标题需含“下载”。
            MessageHelper.AddShow("下载", GetLocationEvent(), GetSizeEvent(), this, "DownloadEvaluationTemplate", "");
        }

        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the organization role's class list for the chosen school by joining each
            // grant's Grade with every class in its "、"-separated Class text. Example: Grade
            // "2024级" and Class "1班、2班" give "2024级1班" and "2024级2班"; Distinct drops repeats from
            // other grants. Binding raises cb_Class_SelectedIndexChanged, which fills the
            // projects.
            if (this.roleid == "r008")
            {
                List<string> NewList = new List<string>();

                List<thirdPartyPermission> SchoolList = new List<thirdPartyPermission>();

                string SchoolID = this.cb_School.SelectedValue.ToString();

                SchoolList = partyPermissionList.Where(s => s.OrganID == SchoolID).ToList();
                foreach (var strInfo in SchoolList)
                {
                    string Grade = strInfo.Grade;
                    var strClass = strInfo.Class.Split(new string[] { "、" }, StringSplitOptions.None);
                    foreach (var s in strClass)
                    {
                        string Add1 = Grade + s;
                        NewList.Add(Add1);
                    }
                }
                NewList = NewList.Distinct().ToList();
                cb_Class.DataSource = NewList;
                cb_Class.SelectedIndex = 0;
            }
        }

        private void cb_Class_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cb_Class.Text != "请选择")
            {
                if (this.roleid == "r008")
                {
                    // The first five characters are taken as the grade and the rest as the class,
                    // so "2024级1班" splits into "2024级" and "1班".
                    string Grade = cb_Class.Text.Substring(0, 5);
                    string Class = cb_Class.Text.Substring(5);

                    string SchoolID = this.cb_School.SelectedValue.ToString();

                    // Projects are those granted for this school, grade and class, de-duplicated
                    // by id and mapped to ProjectList entries; cb_Project is rebound only when at
                    // least one is found.
                    List<string> ProjectIDStrings = this.partyPermissionList.Where(s => s.OrganID == SchoolID && s.Grade == Grade && s.Class.Contains(Class)).Select(s => s.ProjectID).ToList();

                    ProjectIDStrings = ProjectIDStrings.Distinct().ToList();

                    List<FenrotiaSystemModel.Model.project> selectedList = new List<FenrotiaSystemModel.Model.project>();

                    foreach (var str in ProjectIDStrings)
                    {
                        var strProject = this.ProjectList.Where(s => s.ProjectID == str).FirstOrDefault();
                        selectedList.Add(strProject);
                    }

                    if (selectedList.Count > 0)
                    {
                        this.cb_Project.DataSource = selectedList;
                        this.cb_Project.SelectedIndex = 0;
                    }
                }
                else if (roleid == "r003")
                {
                    string Grade = cb_Class.Text.Substring(0, 5);
                    string Class = cb_Class.Text.Substring(5);

                    List<teacherPermission> selectList = new List<teacherPermission>();
                    // Teacher grants are matched on grade and class; their projects are mapped
                    // through ProjectList, skipping ids with no project and ones already added.
                    selectList = this.TeacherList.Where(s => s.Grade == Grade && s.Class.Contains(Class)).ToList();

                    List<FenrotiaSystemModel.Model.project> selectedList = new List<FenrotiaSystemModel.Model.project>();

                    foreach (var item in selectList)
                    {
                        var project = this.ProjectList.Where(s => s.ProjectID == item.ProjectID).FirstOrDefault();
                        if (project != null && !selectedList.Contains(project))
                        {
                            selectedList.Add(project);
                        }
                    }

                    if (selectedList.Count > 0)
                    {
                        this.cb_Project.DataSource = selectedList;
                        this.cb_Project.SelectedIndex = 0;
                    }
                }
            }
        }

        private void TeacherEvaluation_Shown(object sender, EventArgs e)
        {
            // Runs after Load; when setup failed it shows the stored message, disables the query,
            // export and clear buttons, and unbinds and empties every filter list so nothing can
            // be queried.
            if (!IFShown)
            {
                string BoxInfo = ErrorMessage;
                ShowTiShi(BoxInfo);
                this.btn_ChaXun.Enabled = false;
                this.btn_DaoChu.Enabled = false;
                this.btn_QingKong.Enabled = false;

                if (this.cb_Project.Items.Count > 0)
                {
                    this.cb_Project.DataSource = null;
                    this.cb_Project.Items.Clear();
                }
                if (this.cb_Class.Items.Count > 0)
                {
                    this.cb_Class.DataSource = null;
                    this.cb_Class.Items.Clear();
                }
                if (this.cb_Sort.Items.Count > 0)
                {
                    this.cb_Sort.DataSource = null;
                    this.cb_Sort.Items.Clear();
                }
                if (this.cb_Phase.Items.Count > 0)
                {
                    this.cb_Phase.DataSource = null;
                    this.cb_Phase.Items.Clear();
                }
                if (this.cb_School.Items.Count > 0)
                {
                    this.cb_School.DataSource = null;
                    this.cb_School.Items.Clear();
                }

                if (this.cb_Term.Items.Count > 0)
                {
                    this.cb_Term.DataSource = null;
                    this.cb_Term.Items.Clear();
                }

                if (this.cb_EvaluationState.Items.Count > 0)
                {
                    this.cb_EvaluationState.DataSource = null;
                    this.cb_EvaluationState.Items.Clear();
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The style is read when the window is created, so the form and its child controls
                // such as the grid are painted together off screen, which reduces flicker during
                // redraws.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // The two year boxes stay one apart: changing either sets the other, and the second
            // handler then writes the value already present, which raises no further ValueChanged.
            // Example: setting start to 2022 makes end 2023.
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            num_Start.Value = num_End.Value - 1;
        }

        private void GradeClassChanged(string StartNum)
        {
            // Asks the service for the class names available to the current teacher, project,
            // school and start year. An empty reply binds the single item "请选择", which
            // GetClentInfo(1) reports as missing permission and cb_Class_SelectedIndexChanged
            // ignores; otherwise the JSON list of names is bound.
            string backinfo = String.Empty;

            string e_teaUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string ProjectID = cb_Project.SelectedValue.ToString();
            string e_ProjectID = JiaJieMi.EncodeStr(ProjectID);

            string orgID = cb_School.SelectedValue.ToString();
            string e_OrgID = JiaJieMi.EncodeStr(orgID);

            string e_StartNum = JiaJieMi.EncodeStr(StartNum);

            //查询班级列表
            backinfo = ServicesAPI.Connect(proxy =>
            {
                return proxy.ChaXun_GradeClass(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_teaUserLogin, e_ProjectID, e_StartNum, e_OrgID);
            });

            if (backinfo.Contains("ERROR:"))
            {
                ShowTiShi(backinfo.Substring("ERROR:".Length));
            }
            else
            {
                if (backinfo.Length == 0)
                {
                    ShowTiShi("该学年没有权限");
                    List<string> ClassList = new List<string>();
                    ClassList.Add("请选择");
                    cb_Class.DataSource = ClassList;
                    return;
                }
                else
                {
                    //json对象转换
                    var ClassList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<string>>(backinfo);

                    cb_Class.DataSource = ClassList;
                }
            }
        }

        private void IFChecked(bool ifChecked)
        {
            // Stores the auto-next setting reported by the evaluation form.
            IFCheck = ifChecked;
        }

        private void TeacherEvaluation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }
    }
}
