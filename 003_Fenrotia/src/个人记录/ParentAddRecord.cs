/*
 * Parent-side entry screen: the parent picks a bound child (radio buttons one and two), sees that
 * child's projects in dgv_project, fills in per-project attributes that are built dynamically into
 * pnlKong, and saves them together with attachments. On load the credentials are encoded once into
 * the static e_str* fields, and the operate-time windows (TimeList) and the children are fetched.
 * Selecting a child (one_MouseDown) then loads the child's info and term, the project grid, and
 * the panel of the first open project. RefreshPanel gives every control a Name and Tag, and the
 * save handlers use these to read values back. After posting values, the save handlers compress
 * and upload new files through ProcessOperator workers, whose completion handlers report through
 * the shared fields ZongyasuoReturnStr and errorStr. Unsaved edits are tracked in if_edited and
 * reported to the host through OnInput.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Inbar.Core.Json;
using System.IO;
using System.Net.Sockets;
using Inbar.Core;
using AlviLio;
using ICSharpCode.SharpZipLib.Zip;
using System.Timers;
using System.Diagnostics;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using AlneDor;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;

namespace Fenrotia.个人记录
{
    /// <summary>
    /// 家长录入
    /// </summary>
    public partial class ParentAddRecord : System.Windows.Forms.Form
    {
        #region 自定义代理
        /// <summary>
        /// 返回上一层结果
        /// </summary>
        /// <param name="backMessage"></param>
        public delegate void FormReturnDelegate(string backMessage);

        /// <summary>
        /// 添加返回事件
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;

        /// <summary>
        /// 获取Main界面位置
        /// </summary>
        /// <returns></returns>
        public delegate Point GetLocationDelegate();

        /// <summary>
        /// 获取Main界面位置
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Returns the host's client size. Together with GetLocationDelegate it lets message boxes
        /// and the attachment controls place themselves relative to the main window rather than
        /// this borderless form.
        /// </summary>
        public delegate Size GetSizeDelegate();

        /// <summary>
        /// ShowTiShi, ShowTiShi1, ShowTiShiv1 and every worker Start call invoke this directly
        /// without a null check, and RefreshPanel wraps it in new delegates for the attachment
        /// controls. A host must therefore subscribe it, and GetLocationEvent, before the form
        /// loads. Otherwise the first prompt or attachment control fails.
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 父类发生改变刷新事件
        /// </summary>
        public event EventHandler<MyEventArgs> OnInput;
        #endregion

        FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();
        List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();
        /// <summary>
        /// Any failing initialisation step clears this flag. AddRecord_Load runs each later step
        /// only while it is still true, and ParentAddRecord_Shown reads it to show either the
        /// no-child notice or a generic failure prompt. Nothing in this form sets it back to true.
        /// </summary>
        private bool IFShown = true;

        //返回结果
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();//记录属性
      
        //你本次上传的文件列表
        AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();
        /// <summary>
        /// Files newly chosen in the attachment control for the current save. The save loops take
        /// them from the static addFile.getFilePath() when they reach the control tagged "附件", then
        /// check, possibly compress, and upload each one.
        /// </summary>
        List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        /// <summary>
        /// Names of the newly chosen files, also taken from addFile. After the upload step they are
        /// sent as a JSON list to the server's duplicate-name call for this child, project and
        /// term.
        /// </summary>
        List<string> FileNameList = new List<string>();
        /// <summary>
        /// A single RecordValue reused by every save. Each save handler replaces its valueList and
        /// resets its student, login and term fields before posting it as JSON.
        /// </summary>
        RecordValue recordValue = new RecordValue();
        /// <summary>
        /// Count of attachment records saved by UploadSave_WorkerCompleted. The save routines reset
        /// it to 0 before their upload loop.
        /// </summary>
        int annexCount = 0;
        /// <summary>
        /// Id of the project whose panel is shown. It is "-1" until a grid row is chosen, is taken
        /// from cell 1 of that row, and getFuJianPath also overwrites it with the id passed in.
        /// </summary>
        private string nProjectID = "-1";
        /// <summary>
        /// Record id for the current child and project. InitFinishState, RefreshData and a
        /// successful save reply set it, child switches clear it, and each saved value carries it.
        /// </summary>
        private string recordID = string.Empty;
        private string path = "";//文件下载路径
        /// <summary>
        /// Credentials are read from Global.Items once, when the form is constructed, with "" when
        /// a key is missing. Global.Items must therefore be filled before this form is created.
        /// Changes made to it later are not seen here.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Defaults to 100 when the key is missing. InitialTimeList reads the same key again into a
        /// local variable of the same name, and InitialCombo passes -1 instead.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        /// <summary>
        /// Both RoleID and roleid read the same key. InitialTimeList sends roleid, while
        /// InitialCombo reads Global.Items directly again.
        /// </summary>
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();

        /// <summary>
        /// phaseID and strSectionID both hold SectionID. InitialTimeList sends phaseID, with ""
        /// turned into "-1". AddRecord_Load maps strSectionID "phase1", "phase2" and "phase3" to a
        /// phase name.
        /// </summary>
        private string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        private string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        /// <summary>
        /// Organ id of the logged-in user, sent by InitialTimeList so the returned time windows
        /// belong to this organ.
        /// </summary>
        private string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        private string strSectionID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        /// <summary>
        /// The video compression settings stay strings here. FUJianYaSuo_DoWork passes frame rate,
        /// bit rate and duration through as text, and converts width with ToInt32 and preset with
        /// ToBoolean.
        /// </summary>
        string zhenlv_video = !Global.Items.ContainsKey("zhenlv_video") ? "" : Global.Items["zhenlv_video"].ToString();//读取压缩视频帧率文件
        string malv_video = !Global.Items.ContainsKey("malv_video") ? "" : Global.Items["malv_video"].ToString();//读取压缩视频码率文件
        string width_video = !Global.Items.ContainsKey("width_video") ? "" : Global.Items["width_video"].ToString();//读取压缩视频分辨率文件
        string time_video = !Global.Items.ContainsKey("time_video") ? "" : Global.Items["time_video"].ToString();//读取压缩视频时长文件
        string preset_video = !Global.Items.ContainsKey("preset_video") ? "" : Global.Items["preset_video"].ToString();//读取压缩视频编码文件

        /// <summary>
        /// Audio sample rate and duration limit, handed as strings to the MP3 conversion in
        /// FUJianYaSuo_DoWork.
        /// </summary>
        string ar_audio = !Global.Items.ContainsKey("ar_audio") ? "" : Global.Items["ar_audio"].ToString();//读取压缩语音采样率文件
        string time_audio = !Global.Items.ContainsKey("time_audio") ? "" : Global.Items["time_audio"].ToString();//读取语音压缩时长文件
                                                                                                               //清晰度范围1-100  100最清晰
        string quality_image = !Global.Items.ContainsKey("quality_image") ? "" : Global.Items["quality_image"].ToString();//读取图像压缩质量文件
        /// <summary>
        /// The first scale multiplier tried for an oversized JPG. FUJianYaSuo_DoWork converts it
        /// with ToInt32, together with quality_image, and raises it by one per retry until the
        /// output fits the limit.
        /// </summary>
        string multiple_image = !Global.Items.ContainsKey("multiple_image") ? "" : Global.Items["multiple_image"].ToString();//读取图像压缩宽高倍率文件

        /// <summary>
        /// IDNumber of the selected child, set by InitStudentInfo. InitFinishState sends it to look
        /// up per-project finish states.
        /// </summary>
        public string studentNo = string.Empty;
        /// <summary>
        /// Finish state of every project for the child and term, from InitFinishState. InitialCombo
        /// copies it onto the project list by ProjectID.
        /// </summary>
        private List<ProjectViewModel> stateList = new List<ProjectViewModel>();
        string strStuUserLogin = string.Empty;
        /// <summary>
        /// Values already saved for the shown project, from RefreshData. RefreshPanel fills each
        /// control from the first entry with a matching AttributeID.
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        /// <summary>
        /// Term string set only by getFuJianPath. DaoChu_DoWork sends it with annex export
        /// requests.
        /// </summary>
        string currentTerm = string.Empty;
        string currentStar = string.Empty;
        /// <summary>
        /// RefreshData sets this to "未上传" when the project has no saved values yet, and to empty
        /// otherwise.
        /// </summary>
        string currentRecord = string.Empty;
        //孩子信息
        List<UserInfoViewModel> studentinfoList = new List<UserInfoViewModel>();
        /// <summary>
        /// Child login passed to getFuJianPath, which also uses it as the local folder name for
        /// downloaded annexes.
        /// </summary>
        public string stuUserLogin = string.Empty;
        /// <summary>
        /// Phase name used to filter TimeList in InitialCombo. It starts from SectionID at load and
        /// is replaced by lab_StuPhase's text after each child switch, so InitStudentInfo has to
        /// run first.
        /// </summary>
        string currentPhaseName = string.Empty;
        /// <summary>
        /// FinishState text of the shown project. "未开放" stops entry in changeproject and in the
        /// child-switch paths, and an empty string means it is open.
        /// </summary>
        string currentProjectIFOpen = string.Empty;
        /// <summary>
        /// Index of the first grid row that is not "未开放". Load and every child switch open this row
        /// first. If every row is closed it keeps its previous value.
        /// </summary>
        int FirstProjectIndex = 0;
        /// <summary>
        /// Organ id and school name of child one, and of child two below, from InitialChildren.
        /// InitialCombo keeps a time window when either its OrganID or its OrganName matches the
        /// selected child.
        /// </summary>
        string childHignOrgan1 = string.Empty;
        string childSchoolName1 = string.Empty;
        string childHignOrgan2 = string.Empty;
        string childSchoolName2 = string.Empty;
        /// <summary>
        /// Set to "否" when the parent has no bound children. ParentAddRecord_Shown then disables
        /// the form instead of showing the generic failure.
        /// </summary>
        string IFBindChild = string.Empty;
        /// <summary>
        /// Grid row whose panel is shown. dgv_project_CellClick compares the clicked row with it to
        /// decide whether to warn about unsaved work, and Cancel returns the selection to it.
        /// </summary>
        private int dgv_project_row = 0;
        /// <summary>
        /// True once a text or drop-down field has been changed since the last load or save.
        /// checkedit() combines it with addFile.if_firstaddfile.
        /// </summary>
        private bool if_edited = false;
        /// <summary>
        /// Base URL of the file server. Each uploaded attachment's URL is this plus child login,
        /// term, project id and file name, joined by '/'.
        /// </summary>
        private string strUrl = !Global.Items.ContainsKey("FileServerUrl") ? "" : Global.Items["FileServerUrl"].ToString();
        /// <summary>
        /// Login of the child whose data is queried. InitialCombo resets it to the checked button's
        /// Tag, and uploads, annex queries, status queries and rollbacks use it.
        /// </summary>
        private string stuLogINnOW = "";
        /// <summary>
        /// Whether the shown project has been submitted. It comes from the grid's 是否提交 cell or the
        /// status reply, and btn_BaoCun_Click refuses to save while it is true.
        /// </summary>
        private bool IFTiJiao = false;
        /// <summary>
        /// Whether a teacher has evaluated the shown project. When true, RefreshPanel builds
        /// read-only controls and a ShowFile instead of an addFile.
        /// </summary>
        private bool IFTeaPingJia = false;
        private string ErrorMessage = string.Empty;
        /// <summary>
        /// Public list of annexes. RefreshPanel resets it to a new empty list when it builds an
        /// editable attachment control for a project without existing annexes.
        /// </summary>
        public List<ProjectAnnexViewModel> FuJianZhanShiList = new List<ProjectAnnexViewModel>();
        /// <summary>
        /// Upload limits handed to the attachment control. GetProjectFileInfo sets the file count
        /// either from the project's setting or to the default of 3.
        /// </summary>
        private int fileNum = 0;
        /// <summary>
        /// Set to 3 only when the project has no file setting. Otherwise it keeps its earlier
        /// value.
        /// </summary>
        private double fileSize = 0;
        /// <summary>
        /// Per-type size limits in MB parsed from fileSezeStr. A type missing from the string stays
        /// 0, and the save handlers replace 0 with their own defaults.
        /// </summary>
        private FileInfoSettingAttributes_ZHANSHI FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
        /// <summary>
        /// Limit string in the form "&lt;type&gt;&lt;MB&gt;|&lt;type&gt;&lt;MB&gt;|…". It is passed
        /// to the attachment control and appended to the upload credentials.
        /// </summary>
        private string fileSezeStr = "";
        /// <summary>
        /// Last download error without its "ERROR:" prefix, or empty after a clean download.
        /// </summary>
        private string errorStr_FUJianDownload = "";
        /// <summary>
        /// Helper form shared by every upload and download worker. Each worker runs only while the
        /// field is null and clears it when done, so a second request made while one is running is
        /// skipped.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        private string nRecordID = "-1";
        /// <summary>
        /// Compression failures collected by FUJianYaSuo_WorkerCompleted, each followed by "、". The
        /// save handlers reset it before their loop and treat any content as failure.
        /// </summary>
        private string ZongyasuoReturnStr = "";
        /// <summary>
        /// Upload error set by FUJianUp_WorkerCompleted. Save handlers that reset it before
        /// uploading read a non-empty value as a failed upload.
        /// </summary>
        private string errorStr = "";
        /// <summary>
        /// Name ("one" or "two") of the button whose child is loaded. It starts empty, so the first
        /// selection always counts as a change of child.
        /// </summary>
        private string CurrentSelect = "";

        /// <summary>
        /// Only builds the designer controls. All data loading waits for the Load event, by which
        /// time the host must have subscribed GetLocationEvent, GetSizeEvent and OnInput.
        /// </summary>
        public ParentAddRecord()
        {
            InitializeComponent();
        }

        #region 页面初始化
        /// <summary>
        /// 初始化环节类型
        /// </summary>
        private void InitialTimeList()
        {
            // Fetches every operate-time window for the user's role and organ into TimeList.
            // InitialCombo later filters it to decide which projects are closed to parents.
            try
            {
                OperateTimeAttributes_ChaXun attr = new OperateTimeAttributes_ChaXun();
                attr.RoleID = roleid;
                attr.OragnID = organid;
                attr.OTSettingID = "-1";//相当于OperateTimeID
                attr.FunctionID = "-1";//相当于功能项
                attr.PhaseID = phaseID == "" ? "-1" : phaseID;//全部的话即为-1
                attr.ProjectID = "全部";
                // The query object is sent as JSON, encoded with JiaJieMi.EncodeStr like every
                // other argument. The sign is derived from the same four credential strings that
                // are sent.
                string strattributes = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(attr);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;

                string backString = string.Empty;
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);

                // Unlike most calls in this form, which reuse the static e_str* fields, this call
                // encodes the credentials itself.
                backString = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign),
                                                                                                         JiaJieMi.EncodeStr(strUserLogin),
                                                                                                         JiaJieMi.EncodeStr(strPassword),
                                                                                                         JiaJieMi.EncodeStr(strClientVer),
                                                                                                         JiaJieMi.EncodeStr(strMac),
                                                                                                         JiaJieMi.EncodeStr(strattributes),
                                                                                                         JiaJieMi.EncodeStr(maxQueryNum.ToString()),
                                                                                                         JiaJieMi.EncodeStr(pageIndex.ToString()),
                                                                                                          "1"));
                // Service failures come back as text starting with "ERROR:". Only network errors
                // are shown, with the prefix removed. Any other error just clears IFShown, so the
                // Shown handler reports a generic failure later.
                if (backString.Contains("ERROR:"))
                {
                    IFShown = false;
                    if (backString.Contains("网络异常"))
                    {
                        ShowTiShi(backString.Substring("ERROR:".Length), "2");
                    }
                    return;
                }
                // On success TimeList is replaced as a whole. InitialCombo tests it for null
                // before filtering.
                TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backString);
            }
            catch (Exception ex)
            {
                IFShown = false;
                // The message test matches the framework's text for a channel closed by server
                // shutdown. That case gets a retry-after-switching prompt at level "2", and any
                // other exception gets the generic level "3" failure.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
            }
        }
        /// <summary>
        /// 右侧表初始化
        /// </summary>
        private void InitialCombo()
        {
            // Loads the selected child's project list into dgv_project. The method merges finish
            // states, marks projects closed by parent-entry time windows as "未开放", assigns icons,
            // binds the grid and records the first open row. one.Tag or two.Tag must already hold
            // a child login, so InitialChildren has to run first.
            try
            {
                List<OperateTimeViewModel> listNewTimeList = new List<OperateTimeViewModel>();
                string backString = string.Empty;
                string strSign = string.Empty;

                string e_emptySign = JiaJieMi.EncodeStr(strSign);

                ProjectAttributes_ChaXun attr = new ProjectAttributes_ChaXun();
                attr.UserLogIn = strUserLogin;
                attr.RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                //搜索中有个根据下拉列表当前选择学生读取权限项目的字段
                if (one.Checked)
                {
                    attr.studentName = one.Tag.ToString();
                }
                else
                {
                    attr.studentName = two.Tag.ToString();
                }

                // stuLogINnOW follows whichever child this query used. Later uploads, annex
                // queries and status queries use it.
                stuLogINnOW = attr.studentName;
                string strFuncList = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(attr);
                string strList = JiaJieMi.EncodeStr(strFuncList);
                // These two -1 values are sent as they are, not the configured maxQueryNum.
                int maxQueryNum = -1;
                int pageIndex = -1;
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                // e_Info packs login and term as "login#2019-2020学年 下学期", built from the three
                // term labels. InitStudentInfo must therefore already have set those labels for
                // this child.
                string e_Info = JiaJieMi.EncodeStr(attr.studentName + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);
                // Credentials come from the static e_str* fields filled in AddRecord_Load, so this
                // method must not run before Load has started.
                backString = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject_Status(e_strSign,
                                                                                             e_strUserLogin,
                                                                                             e_strPassword,
                                                                                             e_strClientVer,
                                                                                             e_strMac,
                                                                                             strList,
                                                                                             e_maxQueryNum,
                                                                                             e_pageIndex,
                                                                                             e_Info));

                if (backString.Contains("ERROR:"))
                {
                    ShowTiShi(backString.Substring("ERROR:".Length), "3");
                    IFShown = false;
                    return;
                }
                else
                {
                    List<ProjectViewModel> attriList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backString);
                    // InitFinishState refreshes stateList and recordID for the same child and term
                    // before the merge below.
                    InitFinishState();
                    // Copies each FinishState onto the first returned project with the same
                    // ProjectID. Projects not present in stateList keep the state the service
                    // returned.
                    foreach (var q in stateList)
                    {
                        if (attriList.Where(s => s.ProjectID == q.ProjectID).Count() > 0)//combox该环节下有
                        {
                            attriList.Where(s => s.ProjectID == q.ProjectID).FirstOrDefault().FinishState = q.FinishState;
                        }
                    }

                    // When TimeList is null no window is applied, so no project is marked closed
                    // and every icon follows FinishState.
                    if (TimeList != null)//#ParentPhase  list的时间菜单是录入文件权限的菜单
                    {
                        if (one.Checked)
                        {
                            // Windows are kept only for the current phase name, the parent-entry
                            // function name, and the selected child's organ, matched by id or
                            // school name. Child one uses the *1 fields and child two the *2
                            // fields.
                            listNewTimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "项目信息录入（家长）" && (s.OrganID == childHignOrgan1 || s.OrganName == childSchoolName1)).ToList();
                        }
                        else
                        {
                            listNewTimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "项目信息录入（家长）" && (s.OrganID == childHignOrgan2 || s.OrganName == childSchoolName2)).ToList();
                        }
                    }
                    ///显示“未开放”
                    foreach (ProjectViewModel p in attriList)
                    {
                        // A project is closed when any kept window with its ProjectID has IFOpen
                        // "否". Closed projects get "未开放" and its icon. Otherwise the icon is "完成"
                        // for finished projects and "未完成" for everything else.
                        if (TimeList != null && listNewTimeList.Where(s => s.ProjectID == p.ProjectID && s.IFOpen == "否").Count() > 0)
                        {
                            p.FinishState = "未开放";
                            p.picture = ImageHelper.GetImage("未开放", "png");
                        }
                        else
                        {
                            if (p.FinishState == "完成")
                            {
                                p.picture = ImageHelper.GetImage("完成", "png");
                            }
                            else
                            {
                                p.picture = ImageHelper.GetImage("未完成", "png");
                            }
                        }
                    }
                    // Binding replaces every row. AutoGenerateColumns was switched off in
                    // AddRecord_Load, so only the designer columns bound by DataPropertyName
                    // appear. The code relies on cell 0 being the project name and cell 1 the
                    // project id.
                    dgv_project.DataSource = attriList;

                    // FirstProjectIndex becomes the first row not marked "未开放". For example, the
                    // states [未开放, 未完成, 完成] give 1. If every row is closed the loop never assigns,
                    // and the previous value (0 at start) stays.
                    for (int i = 0; i < attriList.Count; i++)
                    {
                        ProjectViewModel model = attriList[i];
                        if (model.FinishState != "未开放")
                        {
                            FirstProjectIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Same exception handling as InitialTimeList. Either way IFShown is cleared so no
                // panel is built for a grid that may be stale.
                if (err.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
                IFShown = false;
                return;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRecord_Load(object sender, EventArgs e)
        {
            // These five encoded strings are static, so they are shared by every ParentAddRecord
            // instance and refilled by each load. Nearly every service call below and in the
            // handlers reads them, which is why they are set before anything else.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Images are assigned before any data call, so buttons and bars look right even when
            // initialisation fails.
            InitImage();

            // Maps the configured section to the phase name that filters TimeList. Any other value
            // leaves currentPhaseName empty until a child's phase label replaces it.
            if (strSectionID != "")
            {
                if (strSectionID == "phase1")
                {
                    currentPhaseName = "小学";
                }
                else if (strSectionID == "phase2")
                {
                    currentPhaseName = "初中";
                }
                else if (strSectionID == "phase3")
                {
                    currentPhaseName = "高中";
                }
            }

            // This setting is static and process-wide. It turns off the cross-thread access check
            // for every control, not only this form's.
            Control.CheckForIllegalCrossThreadCalls = false;
            dgv_project.AutoGenerateColumns = false;
            dgv_project.EnableHeadersVisualStyles = false;
            // The steps run in a fixed order, each gated on IFShown. TimeList must exist before
            // InitialCombo filters it, and InitialChildren must fill the buttons' Tags before
            // InitialCombo reads them.
            InitialTimeList();

            if (IFShown)
            {
                // InitialChildren also simulates a click on the first child. That click alone
                // loads the child's info, term labels, grid and first panel.
                InitialChildren();
            }
            if (IFShown)
            {
                // Loads the grid again for the now-selected child, after the child's term and
                // phase labels are in place.
                InitialCombo(); 
            }
            if (IFShown)
            {
                string strDetail2 = string.Empty;
                // A panel is built only when the grid has a row at FirstProjectIndex and its
                // project id cell is set.
                if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)//默认第一行的附件展示
                {
                    labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells[0].Value.ToString();
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                    // Moving the binding position makes this row dgv_project.CurrentRow.
                    // RefreshPanel reads FinishState from CurrentRow, so this must happen before
                    // the panel is built.
                    dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                    dgv_project_row = FirstProjectIndex;
                    // An empty FinishState cell counts as open.
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();//详情中是否开放
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                         e_strUserLogin,
                                                                                         e_strPassword,
                                                                                         e_strClientVer,
                                                                                         e_strMac,
                                                                                         e_nProjectID));
                    // The submitted and evaluated flags are read from the bound row's text, where
                    // "是" means yes. IFTeaPingJia set here makes RefreshPanel build read-only
                    // controls.
                    IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                    IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                    // RefreshPanel itself shows the prompt and stops when strDetail2 carries
                    // "ERROR:".
                    RefreshPanel(strDetail2);
                }
            }
        }

        /// <summary>
        /// 初始化页面图片
        /// </summary>
        private void InitImage()
        {
            // Images come from ImageHelper by name and extension. Stretch layout makes them fill
            // the designer sizes of the bars and of the two 70×36 buttons.
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_BaoCun.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_TiJiao.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
            pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
            // Default image for the icon column, shown in cells that have no value of their own.
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }

        /// <summary>
        /// 初始化学生信息
        /// </summary>
        public void InitialChildren()
        {
            // Asks the service for the children bound to the logged-in parent. For each child the
            // radio button's Text shows the name and its Tag holds the login that every later
            // query uses.
            string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string backstring = ServicesAPI.Connect(proxy => proxy.GetChildrenInfo(e_strSign,
                                                                                     e_strUserLogin,
                                                                                     e_strPassword,
                                                                                     e_strClientVer,
                                                                                     e_strMac,
                                                                                     e_UserLogin));
            // Any error clears IFShown, and only network errors are shown here. Other errors
            // surface later as the generic failure prompt from ParentAddRecord_Shown.
            if (backstring.Contains("ERROR:"))
            {
                IFShown = false;
                if (backstring.Contains("网络异常"))
                {
                    ShowTiShi(backstring.Substring("ERROR:".Length), "3");
                }
            }
            else
            {
                studentinfoList = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backstring);
                // With one child the second button is hidden, with two children both buttons are
                // filled, and with zero IFBindChild becomes "否". Any other count matches no case
                // and leaves the buttons as the designer made them.
                switch (studentinfoList.Count())
                {
                    case 1:
                        {
                            UserInfoViewModel infoOne = studentinfoList[0];
                            childHignOrgan1 = infoOne.HignOrganID;
                            childSchoolName1 = infoOne.School;
                            this.one.Text = infoOne.Name;
                            this.one.Tag = infoOne.UserLogin;
                            this.two.Visible = false;
                            this.one.Checked = true;
                            // Selects the first child through the click handler, with null event
                            // args because the handler only uses sender. With CurrentSelect still
                            // empty and checkedit() false, this takes the direct path with no
                            // prompt.
                            this.one_MouseDown(this.one, null);
                            break;
                        }
                    case 2:
                        {
                            UserInfoViewModel infoOne = studentinfoList[0];
                            UserInfoViewModel infoTwo = studentinfoList[1];
                            childHignOrgan1 = infoOne.HignOrganID;
                            childSchoolName1 = infoOne.School;
                            childHignOrgan2 = infoTwo.HignOrganID;
                            childSchoolName2 = infoTwo.School;
                            this.one.Text = infoOne.Name;
                            this.one.Tag = infoOne.UserLogin;
                            this.one.Checked = true;
                            this.one_MouseDown(this.one, null);
                            this.two.Text = infoTwo.Name;
                            this.two.Tag = infoTwo.UserLogin;

                            // Moves button two right by however much one's auto-sized width
                            // exceeds 63 pixels. For example, a first button 79 pixels wide moves
                            // two 16 pixels right of its designer x of 258.
                            int difValue = one.Size.Width - 63;
                            two.Location = new Point(two.Location.X + difValue, 51);
                            break;
                        }
                    case 0:
                        {
                            // No child: IFShown is cleared so Load skips InitialCombo, and Shown
                            // turns the header into a notice.
                            IFShown = false;
                            IFBindChild = "否";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 初始化学生信息
        /// </summary>
        ///
        private void InitStudentInfo(string ChildLogin)
        {
            // Loads one child's details into the header labels, derives the school year and term
            // from the server clock, and lays the header out again. It also sets studentNo, which
            // InitFinishState needs.
            string e_UserLogin = JiaJieMi.EncodeStr(ChildLogin);
            string backstring = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign,
                                                                                  e_strUserLogin,
                                                                                  e_strPassword,
                                                                                  e_strClientVer,
                                                                                  e_strMac,
                                                                                  e_UserLogin));
            // On error every label keeps the previous child's values.
            if (backstring.Contains("ERROR:"))
            {
                ShowTiShi(backstring.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Only the first returned entry is read.
                studentinfoList = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backstring);
                lab_StuName.Text = studentinfoList[0].Name;
                lab_StuPhase.Text = studentinfoList[0].Phase;
                // Class text is "<Grade>级<Class>班". For example, Grade 2020 and Class 5 give
                // "2020级5班".
                lab_StuClass.Text = studentinfoList[0].Grade + "级" + studentinfoList[0].Class + "班";
                lab_StuUserLogin.Text = studentinfoList[0].UserLogin;

                // The term comes from server time, not the local clock. In 2020, September to
                // December gives 2020-2021 上学期, January and February still give 2019-2020 上学期, and
                // March to August give 2019-2020 下学期.
                DateTime dateTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int currentMonth = dateTime.Month;
                int currentYear = dateTime.Year;
                if (currentMonth == 9 || currentMonth == 10 || currentMonth == 11 || currentMonth == 12)
                {
                    lab_StartYear.Text = currentYear.ToString();
                    lab_EndYear.Text = (currentYear + 1).ToString();
                    lab_StuTerm.Text = "上学期";
                }
                else if (currentMonth == 2 || currentMonth == 1)
                {
                    //如果是2月1日返回的还是上一年
                    lab_StartYear.Text = (currentYear - 1).ToString();
                    lab_EndYear.Text = currentYear.ToString();
                    lab_StuTerm.Text = "上学期";
                }
                else
                {
                    lab_StartYear.Text = (currentYear - 1).ToString();
                    lab_EndYear.Text = currentYear.ToString();
                    lab_StuTerm.Text = "下学期";
                }
                // The child's IDNumber is what InitFinishState uses to look up finish states.
                studentNo = studentinfoList[0].IDNumber;

                // Labels after the name shift by however much the auto-sized name and class exceed
                // their designer widths of 39 and 79. For example, a 55-wide name and a 95-wide
                // class move the year labels 16 + 16 = 32 pixels right. Phase and class shift only
                // by the name difference.
                int baseValue = lab_StuName.Size.Width - 39;//依据选择了一个还是两个小孩需要更改动态布局 39是名字在一个小孩的情况下
                int classLen = lab_StuClass.Size.Width > 79 ? lab_StuClass.Size.Width - 79 : 0;//依据学段不同班级所占用的横向长度不同

                lab_StuPhase.Location = new Point(198 + baseValue, 30);
                lab_StuClass.Location = new Point(262 + baseValue, 30);
                lab_StartYear.Location = new Point(367 + baseValue + classLen, 30);
                lab_EndYear.Location = new Point(418 + baseValue + classLen, 30);
                label7.Location = new Point(403 + baseValue + classLen, 30);
                label9.Location = new Point(456 + baseValue + classLen, 30);
                lab_StuTerm.Location = new Point(514 + baseValue + classLen, 30);
                label5.Location = new Point(589 + baseValue + classLen, 30);
            }
        }

        /// <summary>
        /// 初始化项目完成状态
        /// </summary>
        private void InitFinishState()
        {
            // Fetches the selected child's per-project finish states for the current term into
            // stateList, and takes the first entry's RecordID as recordID. An error clears IFShown
            // and leaves stateList as it was.
            string studentNo = this.studentNo;
            // Term key shared by every query, for example "2019-2020学年 下学期", built from the year
            // and term labels.
            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string studentname = string.Empty;
            if (one.Checked)
            {
                studentname = one.Tag.ToString();
            }
            else
            {
                studentname = two.Tag.ToString();
            }
            string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_term = JiaJieMi.EncodeStr(term);
            string e_StudentNo = JiaJieMi.EncodeStr(studentNo);
            string returnMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectFinishState(e_strSign,
                                                                                e_strUserLogin,
                                                                                e_strPassword,
                                                                                e_strClientVer,
                                                                                e_strMac,
                                                                                e_StudentNo,
                                                                                e_term));
            if (returnMessage.Contains("ERROR:"))
            {
                IFShown = false;
                ShowTiShi(returnMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The old list is emptied and then replaced by the newly deserialised list.
                stateList.Clear();
                stateList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(returnMessage);
                // recordID changes only when at least one state comes back, so an empty reply
                // keeps the previous id.
                if (stateList.Count != 0)
                {
                    recordID = stateList[0].RecordID;
                }
            }
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshPanel(string backmessage)
        {
            // Rebuilds pnlKong for project nProjectID and the selected child from the
            // attribute-list JSON in backmessage. It reloads upload limits and saved values,
            // counts existing annexes, adds a header row, one input control per attribute and an
            // attachment control, then draws the borders. The Name and Tag given to each control
            // are the contract the save handlers read back.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                return;
            }

            // Order matters here. GetProjectFileInfo sets the limits handed to the attachment
            // control, and RefreshData fills attrValueList, which supplies the existing values
            // below.
            GetProjectFileInfo();
            RefreshData();

            #region 查询附件名称列表 返回list
            int fujianCount = 0;
            string str_list_fuJianZhanShi = string.Empty;

            // Annexes are looked up by project id, the checked child's login and the term string.
            projectannex pa = new projectannex();
            pa.ProjectID = nProjectID;
            if (one.Checked)
            {
                pa.UserLogin = one.Tag.ToString();
            }
            else
            {
                pa.UserLogin = two.Tag.ToString();
            }
            pa.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string str_attr_fuJianZhanShi = JsonSerializer.DataContractJsonSerialize<projectannex>(pa);
            string e_strattribute2 = JiaJieMi.EncodeStr(str_attr_fuJianZhanShi);
            str_list_fuJianZhanShi = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew_TempTable(e_strSign,
                                                                                                   e_strUserLogin,
                                                                                                   e_strPassword,
                                                                                                   e_strClientVer,
                                                                                                   e_strMac,
                                                                                                   e_strattribute2));
            if (str_list_fuJianZhanShi.Contains("ERROR:"))
            {
                ShowTiShi(str_list_fuJianZhanShi.Substring("ERROR:".Length), "3");
            }
            else
            {
                List<ProjectAnnexViewModel> FuJianList = new List<ProjectAnnexViewModel>();
                FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(str_list_fuJianZhanShi);
                // Only the count is kept here. The attachment control deserialises the same JSON
                // again for its list. An error leaves the count at 0, which leads to the no-annex
                // branch.
                fujianCount = FuJianList.Count;
            }
            #endregion

            // The panel is emptied and shrunk to 2 pixels before rebuilding. Controls are then
            // stacked by top, starting at 1, with each control placed 1 pixel below the previous
            // one.
            pnlKong.Visible = true;
            pnlKong.Controls.Clear();
            pnlKong.Height = 2;
            // revert turns true as soon as content would reach past panel2's bottom. It then stays
            // true for the rest of this build, so the panel remains fixed-height and scrolling.
            bool revert = false;
            int top = 1;
            int baseWidth = pnlKong.Width;
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                return;
            }
            else if (backmessage.Trim() != "")
            {
                // The list is kept in a field because the save handlers look up an attribute's
                // column type there to check the length of single-line input.
                recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                // Header row with the column captions. Its Name "title" is how the save loops skip
                // it.
                LabelTwo uc = new LabelTwo();
                uc.Name = "title";
                uc.Location = new Point(1, top);
                uc.Width = baseWidth;

                uc.TiShi("内容标题", "录入内容");
                pnlKong.Controls.Add(uc);
                top += uc.Height + 1;

                foreach (RecordAttributess item in recordAttributessesList)
                {
                    string shuxing = item.AttributeName;
                    // Only an explicit "否" in AttributeValueIFNull makes a field required. Null or
                    // any other value marks it as optional.
                    if (item.AttributeValueIFNull != null && item.AttributeValueIFNull == "否")
                    {
                        shuxing += "(必填)";
                    }
                    else
                    {
                        shuxing += "(选填)";
                    }
                    // Choice attributes get a drop-down tagged "meiju", from which the save loops
                    // read the combo text. Both its text box and its selection changes mark the
                    // form as edited.
                    if (item.AttributeType == "学生记录选择")
                    {
                        string name = item.AttributeID.ToString();
                        LabelDropDown c1 = new LabelDropDown();
                        c1.txt.TextChanged += new EventHandler(Control_TextChanged);
                        c1.cmb.SelectedIndexChanged += new EventHandler(Cmb_SelectedIndexChanged);
                        c1.Name = name;
                        c1.Tag = "meiju";
                        c1.Location = new Point(1, top);
                        c1.Width = baseWidth;
                        string value = string.Empty;
                        // The saved value is the first attrValueList entry with the same
                        // AttributeID. No entry, or an empty list, leaves the field empty.
                        if (attrValueList.Count != 0)
                        {
                            if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                            {
                                value = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                            }
                        }

                        if (value != "")
                        {
                            // With a saved value, the hint and value range are set first and
                            // RefreshContent then puts the value in.
                            c1.TiShi(shuxing, item.TiShi, item.AttributeValueRange, value, true);
                            c1.RefreshContent(shuxing, value);
                        }
                        else
                        {
                            c1.TiShi(shuxing, item.TiShi, item.AttributeValueRange, "", true);
                        }
                        // IFNull gets the required flag and hint text. The save loops later read
                        // these back from the control's lab_IFNull and lab_TiShi children.
                        c1.IFNull(item.AttributeValueIFNull, item.TiShi);

                        // Overflow test: the panel already ends within 10 pixels of panel2's
                        // bottom, or adding this control would cross it. With panel2 at 571, a
                        // panel ending at 480 and a 100-pixel control give 590 > 571, so scrolling
                        // starts.
                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                        {
                            revert = true;
                        }
                        SetPanelScroll(revert);
                        // After teacher evaluation every control is made read-only.
                        if (IFTeaPingJia == true)
                        {
                            c1.OnlyRead();
                        }

                        pnlKong.Controls.Add(c1);
                        top += c1.Height + 1;
                    }
                    else
                    {
                        int valueLen = 0;
                        // Text attributes choose their editor by the length parsed from the type.
                        // "nvarchar(200)" loses its first nine characters, "nvarchar(", then the
                        // ")", which gives 200. Types without "nvarchar", including "varchar",
                        // keep 0 and become single-line boxes.
                        if (item.AttributeValueType.Contains("nvarchar"))
                        {
                            string valueIsNus = item.AttributeValueType.Substring(9);
                            valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                            valueLen = Convert.ToInt32(valueIsNus);
                        }
                        // 400–500 gives LabelMultiTxtMore (Tag 500), 200–399 gives LabelMultiTxt
                        // (Tag 200), and 100–199 gives LabelMultiTxtOne (Tag 100). Anything else,
                        // including lengths over 500, gives LabelTxt (Tag 0). The save loops
                        // branch on this Tag.
                        if (valueLen >= 400 && valueLen <= 500)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtMore c1 = new LabelMultiTxtMore();
                            c1.txt.TextChanged += new EventHandler(Control_TextChanged);
                            c1.Name = name;
                            c1.Tag = 500;
                            c1.Location = new Point(1, top);
                            c1.Width = baseWidth;
                            string value = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    value = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (value != "")
                            {
                                c1.TiShi(shuxing, item.TiShi, valueLen);
                                c1.RefreshContent(shuxing, value);
                            }
                            else
                            {
                                // With no saved value, the hint is blank when the current grid row
                                // is already "完成", and the attribute's hint is used otherwise.
                                // This reads dgv_project.CurrentRow, so callers must have moved
                                // the grid position to this project first.
                                if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                                else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                {
                                    c1.TiShi(shuxing, "", valueLen);
                                }
                                else
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                            }
                            c1.IFNull(item.AttributeValueIFNull, item.TiShi);

                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                            {
                                revert = true;
                            }
                            SetPanelScroll(revert);
                            if (IFTeaPingJia == true)
                            {
                                // Read-only mode also calls NoShow on the multi-line editors.
                                c1.NoShow();
                                c1.OnlyRead();
                            }
                            pnlKong.Controls.Add(c1);
                            top += c1.Height + 1;
                        }
                        else
                        if (valueLen >= 200 && valueLen < 400)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxt c1 = new LabelMultiTxt();
                            c1.txt.TextChanged += new EventHandler(Control_TextChanged);
                            c1.Name = name;
                            c1.Tag = 200;
                            c1.Location = new Point(1, top);
                            c1.Width = baseWidth;
                            string value = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    value = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (value != "")
                            {
                                c1.TiShi(shuxing, item.TiShi, valueLen);
                                c1.RefreshContent(shuxing, value);
                            }
                            else
                            {
                                if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                                else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                {
                                    c1.TiShi(shuxing, "", valueLen);
                                }
                                else
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                            }
                            c1.IFNull(item.AttributeValueIFNull, item.TiShi);

                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                            {
                                revert = true;
                            }
                            SetPanelScroll(revert);
                            if (IFTeaPingJia == true)
                            {
                                c1.NoShow();
                                c1.OnlyRead();
                            }
                            pnlKong.Controls.Add(c1);
                            top += c1.Height + 1;
                        }
                        else if (valueLen >= 100 && valueLen < 200)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtOne c1 = new LabelMultiTxtOne();
                            c1.txt.TextChanged += new EventHandler(Control_TextChanged);
                            c1.Name = name;
                            c1.Tag = 100;
                            c1.Location = new Point(1, top);
                            c1.Width = baseWidth;
                            // For this editor the read-only switch is applied before the content
                            // is filled.
                            if (IFTeaPingJia == true)
                            {
                                c1.NoShow();
                                c1.OnlyRead();
                            }
                            string value = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    value = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (value != "")
                            {
                                c1.TiShi(shuxing, item.TiShi, valueLen);
                                c1.RefreshContent(shuxing, value);
                            }
                            else
                            {
                                if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                                else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                {
                                    c1.TiShi(shuxing, "", valueLen);
                                }
                                else
                                {
                                    c1.TiShi(shuxing, item.TiShi, valueLen);
                                }
                            }
                            c1.IFNull(item.AttributeValueIFNull, item.TiShi);

                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                            {
                                revert = true;
                            }
                            SetPanelScroll(revert);

                            pnlKong.Controls.Add(c1);
                            top += c1.Height + 1;
                        }
                        else //单行输入框
                        {
                            // The single-line box is tagged 0. Only this kind is length-checked
                            // against its column type when saving.
                            string name = item.AttributeID.ToString();
                            LabelTxt c1 = new LabelTxt();
                            c1.txt.TextChanged += new EventHandler(Control_TextChanged);
                            c1.Name = name;
                            c1.Tag = 0;
                            c1.Location = new Point(1, top);
                            c1.Width = baseWidth;
                            string value = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    value = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (value != "")
                            {
                                c1.TiShi(shuxing, item.TiShi);
                                c1.RefreshContent(shuxing, value);
                            }
                            else
                            {
                                if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                {
                                    c1.TiShi(shuxing, item.TiShi);
                                }
                                else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                {
                                    c1.TiShi(shuxing, "");
                                }
                                else
                                {
                                    c1.TiShi(shuxing, item.TiShi);
                                }
                            }
                            c1.IFNull(item.AttributeValueIFNull, item.TiShi);

                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                            {
                                revert = true;
                            }
                            SetPanelScroll(revert);
                            if (IFTeaPingJia == true)
                            {
                                c1.OnlyRead();
                            }
                            pnlKong.Controls.Add(c1);
                            top += c1.Height + 1;
                        }
                    }
                }
                // When annexes already exist, a view-only ShowFile is used after teacher
                // evaluation and an editable addFile otherwise. Both start from the server list,
                // and both are tagged "附件", which the save loops use to collect the newly chosen
                // files.
                if (fujianCount > 0)
                {
                    if (IFTeaPingJia == true)
                    {
                        ShowFile c1 = new ShowFile();
                        c1.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
                        c1.Location = new Point(1, top);
                        c1.Tag = "附件";
                        c1.UserLogin = stuLogINnOW;
                        c1.nProjectID = nProjectID;
                        c1.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        c1.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(str_list_fuJianZhanShi);
                        // The host's size and location events are wrapped for the control's own
                        // dialogs. Wrapping requires them to be subscribed on this form already.
                        c1.GetSizeEvent1 += new ShowFile.GetSizeDelegate1(GetSizeEvent);
                        c1.GetLocationEvent1 += new ShowFile.GetLocationDelegate1(GetLocationEvent);
                        c1.Width = baseWidth;

                        c1.FunctionName = "家长录入";
                        // Limits are passed as file count, size and the "type+MB|…" string set by
                        // GetProjectFileInfo.
                        c1.TiShi("上传附件", fileNum, fileSize, "家长录入", fileSezeStr);

                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                        {
                            revert = true;
                        }
                        SetPanelScroll(revert);
                        pnlKong.Controls.Add(c1);
                    }
                    else
                    {
                        // addFile.filePath is static and shared by every addFile. It is cleared
                        // before a new control is created, so files picked for another project are
                        // not saved with this one.
                        addFile.filePath.Clear();
                        addFile c1 = new addFile();
                        c1.TiShiFormEvent += new addFile.TiShiForm(ShowTiShi);
                        c1.Location = new Point(1, top);
                        c1.Tag = "附件";
                        c1.UserLogin = stuLogINnOW;
                        c1.nProjectID = nProjectID;
                        c1.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        c1.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(str_list_fuJianZhanShi);
                        c1.GetSizeEvent1 += new addFile.GetSizeDelegate1(GetSizeEvent);
                        c1.GetLocationEvent1 += new addFile.GetLocationDelegate1(GetLocationEvent);
                        c1.Width = baseWidth;
                        c1.TiShi("上传附件", fileNum, fileSize, "家长录入", fileSezeStr);

                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                        {
                            revert = true;
                        }
                        SetPanelScroll(revert);

                        pnlKong.Controls.Add(c1);
                    }
                }
                else//录入项中没有添加附件选项将新增一个附件选项，当展示项为教师评价时按照之前做法需要再次判定一下
                {
                    // No annex yet: the same two control choices, but without a server list. The
                    // editable case also resets FuJianZhanShiList.
                    if (IFTeaPingJia == true)
                    {
                        ShowFile c1 = new ShowFile();
                        c1.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
                        c1.Location = new Point(1, top);
                        c1.Tag = "附件";
                        c1.UserLogin = stuLogINnOW;
                        c1.nProjectID = nProjectID;
                        c1.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        c1.GetSizeEvent1 += new ShowFile.GetSizeDelegate1(GetSizeEvent);
                        c1.GetLocationEvent1 += new ShowFile.GetLocationDelegate1(GetLocationEvent);
                        c1.Width = baseWidth;

                        c1.FunctionName = "家长录入";
                        c1.TiShi("上传附件", fileNum, fileSize, "家长录入", fileSezeStr);

                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                        {
                            revert = true;
                        }
                        SetPanelScroll(revert);
                        pnlKong.Controls.Add(c1);
                    }
                    else
                    {
                        FuJianZhanShiList = new List<ProjectAnnexViewModel>();
                        addFile.filePath.Clear();
                        addFile c1 = new addFile();
                        c1.TiShiFormEvent += new addFile.TiShiForm(ShowTiShi);
                        c1.Location = new Point(1, top);
                        c1.Tag = "附件";
                        c1.UserLogin = stuLogINnOW;
                        c1.nProjectID = nProjectID;
                        c1.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        c1.Width = baseWidth;
                        c1.GetSizeEvent1 += new addFile.GetSizeDelegate1(GetSizeEvent);
                        c1.GetLocationEvent1 += new addFile.GetLocationDelegate1(GetLocationEvent);

                        c1.TiShi("上传附件", fileNum, fileSize, "家长录入", fileSezeStr);

                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + c1.Height > panel2.Height)))
                        {
                            revert = true;
                        }
                        SetPanelScroll(revert);

                        pnlKong.Controls.Add(c1);
                    }
                }
                // The two 1-pixel LightGray labels act as top and bottom borders, one just above
                // pnlKong and one at its current bottom. That is why they are placed only after
                // every control has been added.
                labZhanShi.Visible = true;
                labZhanShi.Height = 1;
                labZhanShi.Width = pnlKong.Width;
                labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);

                labZhanShi1.Visible = true;
                labZhanShi1.Height = 1;
                labZhanShi1.Width = pnlKong.Width;
                labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
            }
            else
            {
               // An empty or blank attribute list shows "缺少数据". pnlKong has already been cleared
               // at this point.
               ShowTiShi("缺少数据", "3");
                return;
            }
        }
        #endregion

        /// <summary>
        /// Set when the parent cancels a child switch in one_MouseDown. While it is true, clicks
        /// that reach that handler's direct branch change nothing. Only an accepted switch clears
        /// it.
        /// </summary>
        private bool IFShowCurrent = false; //#ParentSwitch
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            // The first entry (index 0) is not counted as an edit. Any other choice sets if_edited
            // and notifies the host through OnInput, which must have a subscriber.
            if (cmb.SelectedIndex != 0)
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // sender must be a RichTextBox. RefreshPanel wires the txt member of each editor here.
            RichTextBox txt = sender as RichTextBox;
            // The text counts as an edit when the box has a Tag other than "0", or holds non-empty
            // text not drawn in Color.Gray. Gray text is not treated as input.
            if ((txt.Tag != null && txt.Tag.ToString() != "0") || (txt.Text != "" && txt.ForeColor != Color.Gray))
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }
        #region 方法
        /// <summary>
        /// 设置录入面板滚动     
        /// </summary>
        private void SetPanelScroll(bool IFScroll)
        {
            // With true, pnlKong is anchored on all sides, fixed to panel2's height minus 50 (571
            // gives 521), and scrolls vertically with the horizontal bar hidden. With false it
            // goes back to auto-sizing, anchored top-left. RefreshPanel calls this after each
            // control with the current revert flag.
            if (IFScroll)
            {
                pnlKong.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
                // 40 matches pnlKong's top offset inside panel2, and 10 leaves a margin at the
                // bottom.
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                pnlKong.AutoSize = true;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            // Fetches the values already saved for project nProjectID, the checked child and the
            // term into attrValueList, and takes recordID from the first value. On error
            // attrValueList keeps its previous contents.
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = nProjectID;
            attr.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            if (one.Checked)
            {
                attr.userlogin = one.Tag.ToString();
            }
            else
            {
                attr.userlogin = two.Tag.ToString();
            }
            string strValue = string.Empty;
            string strList = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strList);

            strValue = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue_TempTable(e_strSign,
                                                                                           e_strUserLogin,
                                                                                           e_strPassword,
                                                                                           e_strClientVer,
                                                                                           e_strMac,
                                                                                           e_strattribute));
            if (strValue.Contains("ERROR:"))
            {
                ShowTiShi(strValue.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The old list is emptied and then replaced.
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(strValue);
                // No saved values marks the project "未上传" and leaves recordID unchanged.
                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                }
                else
                {
                    recordID = attrValueList[0].RecordID;
                    currentRecord = "";
                }
            }
        }
        /// <summary>
        /// 获取附件信息
        /// </summary>
        private void GetProjectFileInfo()
        {
            // Loads the project's upload limits: fileNum, fileSezeStr and the per-type MB caps in
            // FileTypeSize. An error reply or any exception leaves the previous values in place.
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string strFileInfo = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign,
                                                                                   e_strUserLogin,
                                                                                   e_strPassword,
                                                                                   e_strClientVer,
                                                                                   e_strMac,
                                                                                   e_ProjectID));
                if (!strFileInfo.Contains("ERROR:"))
                {
                    filesetting mdl = JsonSerializer.DataContractJsonDeserialize<filesetting>(strFileInfo);
                    // No setting for this project: the count falls back to 3, the size to 3, and
                    // the string to the global FileSetting or the built-in default string.
                    if (mdl == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = mdl.FileCount;
                        fileSezeStr = mdl.FileLength;
                    }

                    // Each "|"-separated token is split into a two-character type and the
                    // megabytes after it. For example, "视频30|音频3|图片1|文档3" gives video 30, audio 3,
                    // image 1 and document 3. Types missing from the string stay 0.
                    FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
                    string[] tts = fileSezeStr.Split('|');
                    foreach (string tt in tts)
                    {
                        if (tt.Contains("图片"))
                        {
                            FileTypeSize.tupianLength = tt.Substring(2).ToDouble();
                        }
                        if (tt.Contains("音频"))
                        {
                            FileTypeSize.yinpinLength = tt.Substring(2).ToDouble();
                        }
                        if (tt.Contains("视频"))
                        {
                            FileTypeSize.shipinLength = tt.Substring(2).ToDouble();
                        }
                        if (tt.Contains("文档"))
                        {
                            FileTypeSize.wendangLength = tt.Substring(2).ToDouble();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 附件
        /// <summary>
        /// 获取附件路径
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="strProjectID"></param>
        /// <param name="struserlogin"></param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // Public entry that prepares a local copy of an annex. It also overwrites nProjectID,
            // stuUserLogin and currentTerm with the values passed in, so later calls on this form
            // see that project and term.
            nProjectID = strProjectID;
            stuUserLogin = struserlogin;
            currentTerm = strTerm;

            string strLocalPath = FileName;

            // Files go to <StartupPath>\<login>\<FileName>, and the folder is created on demand.
            if (!Directory.Exists(Application.StartupPath + "\\" + stuUserLogin))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\" + stuUserLogin);
            }
            strLocalPath = Application.StartupPath + "\\" + stuUserLogin + "\\" + strLocalPath;
            try
            {

                // With ImagePath, that value is used directly as the server-side name. Otherwise
                // Create_ProjectAnnexWeed supplies it. Either way the local path is returned as
                // soon as the download worker has been started.
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator fileDownload = new ProcessOperator();
                    fileDownload.MessageInfo = "正在下载附件";
                    fileDownload.BackgroundWork = FUJianDownload_DoWork;
                    fileDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo fil = new FileInfo(FileName);
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = strLocalPath;

                    fileDownload.Start(fileViewModel);
                    return strLocalPath;
                }
                else
                {
                    nProjectID = strProjectID;
                    projectannex attr = new projectannex();
                    attr.ProjectID = nProjectID;
                    attr.UserLogin = struserlogin;
                    attr.FileName = FileName;
                    attr.Term = currentTerm;
                    string backString = JsonSerializer.DataContractJsonSerialize<projectannex>(attr);
                    string e_strattribute = JiaJieMi.EncodeStr(backString);
                    string returnMsg = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_strattribute));
                    // Success requires a non-empty reply without "ERROR". The reply is then the
                    // server-side name given to the downloader.
                    if (returnMsg.Length > 0 && !returnMsg.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator fileDownload = new ProcessOperator();
                            fileDownload.MessageInfo = "正在下载附件";
                            fileDownload.BackgroundWork = FUJianDownload_DoWork;
                            fileDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo fil = new FileInfo(FileName);
                            fileViewModel.FileName = returnMsg;
                            fileViewModel.FileLocalPath = strLocalPath;
                            fileDownload.Start(fileViewModel);
                            return strLocalPath;
                        }
                        catch (Exception ex)
                        {
                            if (File.Exists(strLocalPath))
                            {
                                File.Delete(strLocalPath);
                            }
                            strLocalPath = "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        // On failure any partial local file is removed. Network errors return the
                        // message without its "ERROR:" prefix, and every other failure ends as
                        // "ERROR:附件下载失败".
                        if (File.Exists(strLocalPath))
                        {
                            File.Delete(strLocalPath);
                        }
                        if (returnMsg.Contains("网络异常"))
                        {
                            strLocalPath = returnMsg.Substring("ERROR:".Length);
                            return strLocalPath;
                        }
                    }
                    strLocalPath = "ERROR:附件下载失败";
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere removes the local file and reports the same generic
                // failure string.
                if (File.Exists(strLocalPath))
                {
                    File.Delete(strLocalPath);
                }
                strLocalPath = "ERROR:附件下载失败";
            }
            return strLocalPath;
        }

        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);

        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// 附件下载
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // Runs only when no FileUpAndDown is in use. The field is shared by every upload and
            // download worker, so a request made while another is running does nothing. The event
            // is reset to a single subscriber so the download runs once; the helper form is then
            // shown, closed and released.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += new FUJianDownloadDelegate(this.frmFileUpAndDown.FuJianDownloadEvent2);
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Keeps the downloader's error text without its "ERROR:" prefix, or clears it after a
            // clean run. After a worker exception the old value stays unless the model carries an
            // error.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
                else
                {
                    errorStr_FUJianDownload = "";
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }

        /// <summary>
        /// 大文件上传使用
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);

        public event BlockUploadDelegate BlockUploadDelegateEvent;

        /// <summary>
        /// Same single-use helper pattern, except that the helper form is shown before the upload
        /// event is raised.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += frmFileUpAndDown.UploadEvent;
                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Branches on the file state reported by the uploader. State [3] with an error shows
            // that error, and state [2] starts a second worker that stores the file record. Any
            // other state does nothing.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length) ,"3");
                        return;
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    ProcessOperator fileUpload = new ProcessOperator();
                    fileUpload.MessageInfo = "正在保存附件。。。。";
                    fileUpload.BackgroundWork = UploadSave_DoWork;
                    fileUpload.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    fileUpload.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("附件上传失败","3");
                return;
            }
        }
        /// <summary>
        /// 保存附件方法
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // Copies the name, server path and extension from the upload result into the shared
            // AttributevalueAdd, creates the file record with XinJian_ProjectFile, and hands the
            // reply to the open Main form.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;
            try
            {
                string str = JsonSerializer.DataContractJsonSerialize<AttributevalueAdd>(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(str);
                string strList = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign,
                                                                                     e_strUserLogin,
                                                                                     e_strPassword,
                                                                                     e_strClientVer,
                                                                                     e_strMac,
                                                                                     e_strattribute));
                if (strList.Contains("ERROR:"))
                {
                    ShowTiShi(strList.Substring("ERROR:".Length), "3");
                    return;
                }
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            // The event is reset to one Main subscriber every time, so the reply
                            // is delivered once.
                            FormReturnEvent = null;
                            FormReturnEvent += ((Main)frm).ReturnResultEvent;
                            FormReturnEvent(strList);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (err.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }else
                {
                    ShowTiShi("附件保存失败","3");
                }
            }
        }

        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Only errors starting "ERROR:XinXi" are shown, with that prefix removed. A clean
            // result adds one to annexCount.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length),"3");
                    }
                }
                else
                {
                    annexCount += 1;
                }
            }
            else
            {
                ShowTiShi("附件保存失败","3");
            }
        }
        /// <summary>
        ///导出文件方法
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Asks Create_ProjectAnnex for an export of one annex for the checked child and
            // project, using currentTerm as set by getFuJianPath, and passes the reply to the open
            // Main form.
            projectannex attr = new projectannex();
            attr.ProjectID = nProjectID;
            if (one.Checked)
            {
                attr.UserLogin = one.Tag.ToString();
            }
            else
            {
                attr.UserLogin = two.Tag.ToString();
            }
            attr.FileName = fileViewModel.FileName;
            attr.Term = currentTerm;
            string strAttr = JsonSerializer.DataContractJsonSerialize<projectannex>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strAttr);
            string returnMsg = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign,
                                                                                      e_strUserLogin,
                                                                                      e_strPassword,
                                                                                      e_strClientVer,
                                                                                      e_strMac,
                                                                                      e_strattribute));
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)frm).ReturnResultEvent;
                    FormReturnEvent(returnMsg);
                    break;
                }
            }
        }

        /// <summary>
        /// A clean reply is downloaded into &lt;StartupPath&gt;\&lt;parent login&gt;\. A worker
        /// exception shows the model's error text.
        /// </summary>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length),"3");
                }
                else
                {
                    string folderPath = Application.StartupPath + "\\" + strUserLogin;
                    if (!Directory.Exists(folderPath))
                    {
                        Directory.CreateDirectory(folderPath);
                    }

                    // The reply is split on '-': part 0 is the server path, and parts 1 and 2 are
                    // joined into the file name. For example, "p-name-.jpg" gives path "p" and
                    // name "name.jpg". The reply must have at least three parts.
                    string[] arr = e.ResultInfo.Split('-');
                    ProcessOperator fileDownload = new ProcessOperator();
                    fileDownload.MessageInfo = "正在下载附件。。。。";
                    fileDownload.BackgroundWork = Download_DoWork;
                    fileDownload.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = folderPath + "\\";
                    fileViewModel.FileServerPath = arr[0].ToString();
                    fileViewModel.FileName = arr[1].ToString() + arr[2].ToString();

                    fileDownload.Start(fileViewModel);
                }
            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length),"3");
            }
        }

        public delegate void DownloadDelegate(FileViewModel fileViewModel);

        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// 提交文件时下载所有附件
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Same single-use pattern as the other workers: one subscriber, a single raise of the
            // event, then the helper form is shown, closed and released.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += this.frmFileUpAndDown.DownloadEvent;
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();//因为已经添加了这个参数   所以是直接close 添加到任务条中    如果不需要这个参数则需要hide
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length),"3");
                }
                else
                {
                    // The success message appears only when path is non-empty.
                    if (path != "")
                    {
                        ShowTiShi("文件下载成功","1");
                    }
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length),"3");
                }
            }
        }
        #endregion

        #region//切页面判断是否再次保存
        /// <summary>
        /// True while the attachment control has newly added files (the static
        /// addFile.if_firstaddfile) or a field was edited. Project and child switches use it to
        /// decide whether to ask for confirmation.
        /// </summary>
        public bool checkedit()
        {
            if (addFile.if_firstaddfile || if_edited)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        #endregion        

        #region 提示
        /// <summary>
        /// Confirmation variant of the message box. The level code follows '|' in the title, and
        /// Ifcancel adds a cancel choice whose result the switch handlers act on.
        /// </summary>
        private DialogResult ShowTiShiv1(string content, string tishi = "2", bool Ifcancel = false)
        {
            return MessageHelper.BoxShow("青岛市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, content, this.GetLocationEvent(), this.GetSizeEvent(), this, Ifcancel);
        }

        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)//选中项目后展示界面
        {
            // Clicking another row while checkedit() is true asks first. Clicking the same row, or
            // any row with nothing unsaved, loads it directly.
            if (e.RowIndex != dgv_project_row && checkedit())
            {
                DialogResult dr = ShowTiShiv1("当前项目未保存，确定要离开吗?", "2", true);
                if (dr == DialogResult.OK)
                {
                    changeproject(e.RowIndex);
                }
                else if (dr == DialogResult.Cancel)
                {
                    // Cancel puts the current cell back on the row whose panel is shown, so the
                    // grid and panel agree again.
                    this.dgv_project.Focus();
                    this.dgv_project.CurrentCell = this.dgv_project.Rows[dgv_project_row].Cells[0];
                }
            }
            else
            {
                changeproject(e.RowIndex);
            }
        }
        /// <summary>
        /// 改变项目方法原方法体
        /// </summary>
        /// <param name="rowIndex"></param>
        private void changeproject(int rowIndex)
        {
            // Switching discards unsaved state. Both edit flags are cleared and the host is told,
            // before dgv_project_row moves to the new row.
            addFile.if_firstaddfile = false;
            if_edited = false;
            OnInput(this, new MyEventArgs(false));
            dgv_project_row = rowIndex;
            // A "未开放" row shows a notice, disables both buttons, shows the project name, and hides
            // the panel and its borders. No service call is made.
            if (dgv_project.Rows[rowIndex].Cells["FinishState"].Value != null)
            {
                string project_Finish_state = dgv_project.Rows[rowIndex].Cells["FinishState"].Value.ToString();//查询是否开放
                if (project_Finish_state == "未开放")
                {
                    currentProjectIFOpen = "未开放";
                    ShowTiShi("当前项目未开放，不可录入","2");

                    pic_TiJiao.Enabled = false;
                    btn_BaoCun.Enabled = false;
                    labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                    pnlKong.Controls.Clear();
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    return;
                }
                else
                {
                    currentProjectIFOpen = "";
                }
            }
            else
            {
                currentProjectIFOpen = "";
            }

            string returnMessage1 = string.Empty;
            if (dgv_project.Rows[rowIndex].Cells[1].Value != null)
            {
                labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                // The diary project shows the extra hint lab_mylog and moves label6 down from 18
                // to 23 to make room.
                if (labProjectName.Text == "记好一篇日记")
                {
                    lab_mylog.Visible = true;
                    label6.Top = 23;
                }
                else
                {
                    label6.Top = 18;
                    lab_mylog.Visible = false;
                }
                nProjectID = dgv_project.Rows[rowIndex].Cells[1].Value.ToString();
                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                returnMessage1 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                         e_strUserLogin,
                                                                                         e_strPassword,
                                                                                         e_strClientVer,
                                                                                         e_strMac,
                                                                                         e_nProjectID));
                // Status is requested as "login#term#projectId" and answered as
                // "submitted#evaluated". For example, "否#是" means not submitted but
                // teacher-evaluated, which makes RefreshPanel build read-only controls.
                string e_Info = JiaJieMi.EncodeStr(stuLogINnOW + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString());
                string tijiaoInfo = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign,
                                                                                          e_strUserLogin,
                                                                                          e_strPassword,
                                                                                          e_strClientVer,
                                                                                          e_strMac,
                                                                                          e_Info));
                // Only the first two '#' parts are read, each compared with "是".
                if (!tijiaoInfo.Contains("ERROR"))
                {
                    IFTiJiao = tijiaoInfo.Split('#')[0] == "是" ? true : false;
                    IFTeaPingJia = tijiaoInfo.Split('#')[1] == "是" ? true : false;
                }
                else
                {

                    if (tijiaoInfo.Contains("网络异常"))
                    {
                        ShowTiShi(tijiaoInfo.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("查询当前项目录入状态失败", "2");
                    }
                    // If the status cannot be read, the panel is cleared and both buttons
                    // disabled, so nothing can be saved while the status is unknown.
                    pic_TiJiao.Enabled = false;
                    btn_BaoCun.Enabled = false;
                    labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                    pnlKong.Controls.Clear();
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    return;
                }
                RefreshPanel(returnMessage1);
            }
        }

        /// <summary>
        /// Plain notice box. The level code follows '|' in the title, and the box is placed using
        /// the host's location and size events.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
             MessageHelper.BoxShow("项目信息录入|" + tishi, content, this.GetLocationEvent(), this.GetSizeEvent(), this);
        }


         
        /// <summary>
        /// Same as ShowTiShi but with a different title and an optional cancel choice, returning
        /// the user's answer.
        /// </summary>
        private DialogResult ShowTiShi1(string content, string tishi = "2" ,bool IFCancel = false)
        {
           return  MessageHelper.BoxShow("项目录入|" + tishi, content, this.GetLocationEvent(), this.GetSizeEvent(), this, IFCancel);
        }

        #endregion

        /// <summary>
        /// 防止按钮闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the styles the form already sets are kept.
                CreateParams param = base.CreateParams;
                // Adds one extended window style bit with OR. It takes effect when the window
                // handle is created.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        private void one_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void two_CheckedChanged(object sender, EventArgs e)
        {

        }


        private void two_CheckedChanged2(object sender, EventArgs e)
        {
            // Loads the second child once two is checked: it resets the edit state, loads the
            // child's info, reloads the grid, moves to the first open project and rebuilds the
            // panel.
            recordID = string.Empty;
            if (two.Checked)
            {
                if_edited = false;
                OnInput(this, new MyEventArgs(if_edited));
                // InitialCombo resets stuLogINnOW to the checked child's login before any query
                // that depends on it.
                stuLogINnOW = one.Tag.ToString();
                InitStudentInfo(two.Tag.ToString());
                currentProjectIFOpen = "";
                currentPhaseName = lab_StuPhase.Text;
                InitialCombo();
                string strDetail2 = string.Empty;
                if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
                {
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                    dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                    dgv_project_row = FirstProjectIndex;
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                    IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                    IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;

                    // A closed first project hides the panel here, but the RefreshPanel call below
                    // makes pnlKong visible again.
                    if (currentProjectIFOpen == "未开放")
                    {
                        ShowTiShi("当前项目未开放，不可评价","2");
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;
                    }
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                       e_strUserLogin,
                                                                                       e_strPassword,
                                                                                       e_strClientVer,
                                                                                       e_strMac,
                                                                                       e_nProjectID));
                    RefreshPanel(strDetail2);
                }
            }
        }
        #region 心跳




        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 删除录入记录
        /// </summary>
        private void ParDelete()
        {

        }



        /// <summary>
        /// Save routine that clears the temporary compression folder, validates and posts the panel
        /// values with XinJian_RecordValue, checks MP4 duration, compresses oversized files,
        /// uploads them and sends the duplicate-name list to ShanChu_ChongFuFile. Failures after
        /// the post call DeleteProjectRecord.
        /// </summary>
        private void pic_baocun_Click_原来的(object sender, EventArgs e)
        {
            try//先删除临时存储附件地址
            {
                string path = Application.StartupPath + "\\压缩文件夹\\";
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception ex)
            {
                ///必须等待执行完成后在删除
                try//先删除临时存储附件地址
                {
                    string path = Application.StartupPath + "\\压缩文件夹\\";
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
                catch (Exception ex2)
                {
                }
            }

            // The student name and login are read from the header labels, so InitStudentInfo must
            // have filled them for the child being saved.
            string studentname = lab_StuName.Text.Trim();
            recordValue.studentname = studentname;
            recordValue.Userlogin = lab_StuUserLogin.Text.Trim();
            recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            recordValue.valueList = new List<recordattributevalue>();
            // Each control is read back by its Tag, in the same way as in pic_baocun_Click.
            foreach (Control c in pnlKong.Controls)
            {
                recordattributevalue value = new recordattributevalue();
                if (c.Name == "title")
                {
                    continue;
                }
                if (c.Tag.ToString() == "附件")
                {
                    FileList = addFile.getFilePath();//#获取本次上传的附件
                    FileNameList = addFile.FileNameList;
                    continue;
                }
                if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                {
                    if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                    {
                        string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                        {
                            ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                            return;
                        }
                    }
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                    if (c.Controls[0].Controls["txt"].Text == tishistr)
                    {
                        value.AttributeValue = "";
                    }
                    else
                    {
                        value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                    }

                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                else if (c.Tag.ToString() == "0")//单行输入框
                {
                    if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                    {
                        string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                        {
                            ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                            return;
                        }
                    }
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                    if (c.Controls[0].Controls["txt"].Text == tishistr)
                    {
                        value.AttributeValue = "";
                    }
                    else
                    {
                        value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                        RecordAttributess attribute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                        int valueLen = 0;
                        if (attribute.AttributeValueType.Contains("nvarchar"))
                        {
                            string valueIsNus = attribute.AttributeValueType.Substring(9);
                            valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                            valueLen = Convert.ToInt32(valueIsNus);
                        }
                        else if (attribute.AttributeValueType.Contains("varchar"))
                        {
                            string valueIsNus = attribute.AttributeValueType.Substring(8);
                            valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                            valueLen = Convert.ToInt32(valueIsNus);
                        }
                        if (value.AttributeValue.Length > valueLen)
                        {
                            ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", valueLen),"2");
                            return;
                        }
                    }

                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                else if (c.Tag.ToString() == "meiju")
                {
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    value.AttributeValue = (c.Controls[0].Controls["cmb"].Text);
                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                recordValue.valueList.Add(value);
            }


            recordValue.PhaseName = lab_StuPhase.Text;
            string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
            if (recordValue.ProjectID == "Pro004")// 十个一内容为写一篇好的日记时，校验是否为空
            {
                List<string> list = addFile.FileNameList;
                if (recordValue.valueList.All(s => s.AttributeValue == "") && list.Where(s => Path.GetExtension(s).ToLower() == ".jpg").Count() == 0)
                {
                    ShowTiShi("请在“我的日记”右侧空白区域输入日记内容或单击“添加附件”按钮上传日记图片","2");
                    return;
                }
            }
            // This routine posts the record with the parent's plain login and JSON, not with the
            // encoded credentials.
            string strReturn = ServicesAPI.Connect(proxy => proxy.XinJian_RecordValue(strUserLogin, strList));
            if (strReturn.Contains("ERROR:"))
            {
                if (strReturn.Contains("ERROR:MinGan*"))
                {
                    string tip = this.labProjectName.Text + "中，" + strReturn.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                    ShowTiShi(tip,"3");
                }
                else
                ShowTiShi(strReturn.Substring("ERROR:".Length),"3");
                return;
            }
            else
            {
                if (strReturn != "0" && strReturn != "")
                {
                    recordID = strReturn;
                }

                annexCount = 0;
                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = recordID;
                deleteRecordValue.Userlogin = stuLogINnOW;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                List<AddAttrUrl> attrUrlList = new List<AddAttrUrl>();
                List<AddAttrUrl> attrUrlList1 = new List<AddAttrUrl>();
                ZongyasuoReturnStr = "";
                foreach (AttributevalueAdd item in FileList)//遍历压缩本次添加的附件视频及图片
                {
                    AddAttrUrl aau = new AddAttrUrl();
                    aau.AddAttr = item;
                    aau.AddAttr.UserLogin = stuLogINnOW;
                    if (!File.Exists(item.path))
                    {
                        DeleteProjectRecord(deleteRecordValue);
                        ShowTiShi("选择的附件不存在，请重新选择附件","3");
                        return;
                    }
                    string url = "";
                    url = strUrl + stuLogINnOW + "/" + item.Term + "/" + item.ProjectID + "/" + item.strFileName;
                    aau.AddUrl = url;

                    FileInfo fi = new FileInfo(item.path);
                    if (fi.Extension.ToUpper().Contains("MP4"))
                    {
                        string _ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                        // Any MP4 longer than VideoTime allows stops the save before any file is
                        // uploaded.
                        bool ifHhaveTime = VideoTime(_ffmpegPath, fi.FullName);
                        if (!ifHhaveTime)
                        {
                            ShowTiShi("视频时长超过10分钟,请处理后重新上传","3");
                            return;
                        }
                    }

                    if (fi != null)
                    {
                        double fileLength = 0;
                        string fileType = "";
                        if (fi.Extension.ToUpper().Contains("JPG"))
                        {
                            fileLength = FileTypeSize.tupianLength;
                            if (fileLength == 0)
                            {
                                fileLength = 1;
                            }
                            fileType = "图片";
                        }
                        else if (fi.Extension.ToUpper().Contains("MP4"))
                        {
                            fileLength = FileTypeSize.shipinLength;
                            if (fileLength == 0)
                            {
                                fileLength = 30;
                            }
                            fileType = "视频";
                        }
                        else if (fi.Extension.ToUpper().Contains("MP3"))
                        {
                            fileLength = FileTypeSize.yinpinLength;
                            if (fileLength == 0)
                            {
                                fileLength = 3;
                            }
                            fileType = "音频";
                        }
                        else if (fi.Extension.ToUpper().Contains("DOC") || fi.Extension.ToUpper().Contains("DOCX"))
                        {
                            fileLength = FileTypeSize.wendangLength;
                            if (fileLength == 0)
                            {
                                fileLength = 3;
                            }
                            fileType = "文档";
                        }
                        double lengthIs = 0;
                        if (fi.Extension.ToUpper().Contains("MP4"))
                        {
                            // Videos are compared with a quarter of their limit, for example 30 MB
                            // gives 7.5.
                            lengthIs = fileLength / 4;
                        }
                        else
                        {
                            lengthIs = fileLength;
                        }
                        double fileSize = fi.Length / 1048576.0;
                        fileSize = Math.Round(fileSize, 2, MidpointRounding.AwayFromZero);
                        if (fileType != "文档" && fileSize > lengthIs)
                        {
                            //压缩文件
                            ProcessOperator fileProcess = new ProcessOperator();

                            double LengthIs = 0;
                            if (fi.Extension.ToUpper().Contains("MP4"))
                            {
                                LengthIs = fileLength / 4;
                                LengthIs = Math.Round(LengthIs, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                LengthIs = fileLength;
                            }
                            fileProcess.MessageInfo = "文件" + fi.Name + " 超过" + fileType + "限定大小" + LengthIs + "M，正在压缩";
                            fileProcess.BackgroundWork = FUJianYaSuo_DoWork;
                            fileProcess.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = fi.FullName;
                            fileViewModel.FileLength = (long)fileLength;
                            fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                            // The result of the compression run is read from ZongyasuoReturnStr
                            // right after Start, and the compressed path and size replace the
                            // originals in the upload entry.
                            fileProcess.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                            if (ZongyasuoReturnStr.Length <= 0)
                            {
                                aau.AddAttr.path = fileViewModel.FileName;
                                aau.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                attrUrlList.Add(aau);
                            }
                        }
                        else
                        {
                            attrUrlList.Add(aau);
                        }
                    }
                }

                // Any compression failure stops the routine and lists the names reported by the
                // compression handler.
                if (ZongyasuoReturnStr.Length > 0)//存在压缩失败文件提示例外
                {
                    DeleteProjectRecord(deleteRecordValue);
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传","3");
                    return;
                }
                else
                {
                    if (attrUrlList.Count > 0)
                    {
                        string strList_File = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(attrUrlList);
                        ProcessOperator currentAddFileUp = new ProcessOperator();
                        currentAddFileUp.MessageInfo = "正在上传附件";
                        currentAddFileUp.BackgroundWork = FUJianUp_DoWork;
                        currentAddFileUp.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileName = strList_File;
                        fileViewModel.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                        currentAddFileUp.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                    }
                    if (errorStr.Length > 0)
                    {
                        DeleteProjectRecord(deleteRecordValue);
                        ShowTiShi(errorStr + "附件上传失败","3");
                    }
                    else
                    {
                        #region 判定目前库中已经有的附件一样的文件名先删除原有记录再进行添加
                        List<string> strListIS = FileNameList;
                        string listIS = JsonSerializer.DataContractJsonSerialize<List<string>>(strListIS);
                        string e_deleteList = JiaJieMi.EncodeStr(listIS);
                        string e_Userlogin = JiaJieMi.EncodeStr(stuLogINnOW);
                        string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                        string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);
                        string strAttr = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_deleteList,
                                                                                                e_Userlogin,
                                                                                                e_ProjectID,
                                                                                                e_Term));
                        if (strAttr.Contains("ERROR:"))
                        {
                            if (strAttr.Contains("网络异常"))
                            {
                                DeleteProjectRecord(deleteRecordValue);
                                ShowTiShi(strAttr.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                DeleteProjectRecord(deleteRecordValue);
                                ShowTiShi("录入失败","3");
                            }
                        }
                        else
                        {
                            ShowTiShi("录入成功","1");
                            dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("完成", "png");
                            dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";
                        }
                        #endregion
                    }
                }
                try//先删除临时存储附件地址
                {
                    string path = Application.StartupPath + "\\压缩文件夹\\";
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
                catch (Exception ex)
                {
                    ///必须等待执行完成后在删除
                    try//先删除临时存储附件地址
                    {
                        string path = Application.StartupPath + "\\压缩文件夹\\";
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                    }
                    catch (Exception ex2)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// 提交录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_baocun_Click(object sender, EventArgs e)
        {
            // Handler of pic_TiJiao. It validates the panel fields, submits them with
            // TiJiao_RecordValue_New, checks, compresses and uploads the new attachments, and
            // sends the file names to the duplicate-name call. On success it marks the row "完成"
            // and reloads the status and panel. Failures after the record is written call
            // DeleteProjectRecord_NormalTable.
            try
            {
                //教师评价之后不能进行修改
                bool IFTeaPingJia = dgv_project.CurrentRow.Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                // The evaluation flag is read again from the current grid row into a local
                // variable that hides the field of the same name. Evaluated projects cannot be
                // saved.
                if (IFTeaPingJia)
                {
                    ShowTiShi("当前项目已进行教师评价，无法再进行修改","2");
                    return;
                }

                string studentname = lab_StuName.Text.Trim();
                recordValue.studentname = studentname;
                recordValue.Userlogin = lab_StuUserLogin.Text.Trim();
                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                recordValue.valueList = new List<recordattributevalue>();

                // Every panel control is read back by its Tag. "附件" takes the new files from
                // addFile's static lists, "500", "200" and "100" are multi-line editors, "0" is a
                // single-line box and "meiju" a drop-down. Inside each control, Controls[0] holds
                // children named "txt", "lab", "lab_TiShi", "lab_IFNull" and "cmb", so those names
                // must not change.
                foreach (Control c in pnlKong.Controls)
                {
                    recordattributevalue value = new recordattributevalue();
                    if (c.Name == "title")
                    {
                        continue;
                    }
                    if (c.Tag.ToString() == "附件")
                    {
                        FileList = addFile.getFilePath();//#获取本次上传的附件
                        FileNameList = addFile.FileNameList;
                        continue;
                    }
                    if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                    {
                        // Required check: lab_IFNull containing "否" marks a required field. Text
                        // equal to the hint (with \r\n normalised to \n, as a RichTextBox stores
                        // line breaks) or empty text counts as missing. The first missing field
                        // stops the save and names its label.
                        if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                                return;
                            }
                        }
                        value.RecordID = recordID;
                        value.AttributeID = c.Name;
                        string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        // A hint left unchanged is saved as an empty value, not as the hint text.
                        if (c.Controls[0].Controls["txt"].Text == tishistr)
                        {
                            value.AttributeValue = "";
                        }
                        else
                        {
                            value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                        }

                        value.ProjectID = nProjectID;
                        value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    else if (c.Tag.ToString() == "0")//单行输入框
                    {
                        if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                                return;
                            }
                        }
                        value.RecordID = recordID;
                        value.AttributeID = c.Name;
                        string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == tishistr)
                        {
                            value.AttributeValue = "";
                        }
                        else
                        {
                            value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                            // Single-line input is length-checked against the column type.
                            // "nvarchar(50)" drops nine characters and "varchar(50)" drops eight,
                            // both giving 50. The nvarchar test comes first because "nvarchar"
                            // also contains "varchar". The comparison counts string characters.
                            RecordAttributess attribute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                            int valueLen = 0;
                            if (attribute.AttributeValueType.Contains("nvarchar"))
                            {
                                string valueIsNus = attribute.AttributeValueType.Substring(9);
                                valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                                valueLen = Convert.ToInt32(valueIsNus);
                            }
                            else if (attribute.AttributeValueType.Contains("varchar"))
                            {
                                string valueIsNus = attribute.AttributeValueType.Substring(8);
                                valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                                valueLen = Convert.ToInt32(valueIsNus);
                            }
                            if (value.AttributeValue.Length > valueLen)
                            {
                                ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", valueLen),"2");
                                return;
                            }
                        }

                        value.ProjectID = nProjectID;
                        value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    else if (c.Tag.ToString() == "meiju")
                    {
                        value.RecordID = recordID;
                        value.AttributeID = c.Name;
                        value.AttributeValue = (c.Controls[0].Controls["cmb"].Text);
                        value.ProjectID = nProjectID;
                        value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    // Each control other than the title and attachment rows adds one entry. A Tag
                    // that matches no branch adds an empty entry.
                    recordValue.valueList.Add(value);
                }

                // The project id is set on recordValue here, before the diary check below reads
                // it.
                recordValue.ProjectID = nProjectID;
                recordValue.PhaseName = lab_StuPhase.Text;
                string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
                // For this project, a save needs at least one non-empty value or at least one .jpg
                // among addFile.FileNameList.
                if (recordValue.ProjectID == "Pro004")// 十个一内容为写一篇好的日记时，校验是否为空
                {
                    List<string> list = addFile.FileNameList;
                    if (recordValue.valueList.All(s => s.AttributeValue == "") && list.Where(s => Path.GetExtension(s).ToLower() == ".jpg").Count() == 0)
                    {
                       ShowTiShi("请在“我的日记”右侧空白区域输入日记内容或单击“添加附件”按钮上传日记图片","2");
                        return;
                    }
                }
                // The reply is the record id or an "ERROR:" text. "ERROR:MinGan*" is followed by
                // the words to change, which are shown together with the project name.
                string strReturn = ServicesAPI.Connect(proxy => proxy.TiJiao_RecordValue_New(strUserLogin, strList));//结果赋值给RecordID
                if (strReturn.Contains("ERROR:"))
                {
                    if (strReturn.Contains("ERROR:MinGan*"))
                    {
                        string tip = this.labProjectName.Text + "中，" + strReturn.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再保存";
                        ShowTiShi(tip,"3");
                        return;
                    }
                    ShowTiShi(strReturn.Substring("ERROR:".Length),"3");
                    return;
                }
                else
                {
                    // A reply of "0" or an empty reply keeps the existing recordID.
                    if (strReturn != "0" && strReturn != "")
                    {
                        recordID = strReturn;
                    }

                    // deleteRecordValue identifies the record just written, so later failures in
                    // this handler can remove it again through DeleteProjectRecord_NormalTable.
                    DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                    deleteRecordValue.ProjectID = nProjectID;
                    deleteRecordValue.RecordID = recordID;
                    deleteRecordValue.Userlogin = stuLogINnOW;
                    deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    List<AddAttrUrl> attrUrlList = new List<AddAttrUrl>();
                    List<AddAttrUrl> attrUrlList1 = new List<AddAttrUrl>();
                    // Both result fields are reset here because the completion handlers only
                    // append to or overwrite them.
                    ZongyasuoReturnStr = "";
                    errorStr = "";
                    // For each new file: it must still exist locally, its URL is built, and every
                    // non-document file is compressed before the upload list is filled.
                    foreach (AttributevalueAdd item in FileList)//遍历压缩本次添加的附件视频及图片
                    {
                        AddAttrUrl aau = new AddAttrUrl();
                        aau.AddAttr = item;
                        aau.AddAttr.UserLogin = stuLogINnOW;
                        if (!File.Exists(item.path))
                        {
                            DeleteProjectRecord_NormalTable(deleteRecordValue);
                            ShowTiShi("选择的附件不存在，请重新选择附件","3");
                            return;
                        }
                        string url = "";
                        // The URL is strUrl + login + "/" + term + "/" + project + "/" + name. For
                        // example: strUrl then "stu1/2019-2020学年 下学期/P1/a.jpg".
                        url = strUrl + stuLogINnOW + "/" + item.Term + "/" + item.ProjectID + "/" + item.strFileName;
                        aau.AddUrl = url;

                        FileInfo fi = new FileInfo(item.path);
                        if (fi != null)
                        {
                            // Each type's MB limit comes from FileTypeSize, with defaults when the
                            // setting is 0: 1 for JPG, 10 for MP4, and 3 for MP3 and documents.
                            // Contains("DOC") also matches ".DOCX". Any other extension keeps 0
                            // and an empty type.
                            double fileLength = 0;
                            string fileType = "";
                            if (fi.Extension.ToUpper().Contains("JPG"))
                            {
                                fileLength = FileTypeSize.tupianLength;
                                if (fileLength == 0)
                                {
                                    fileLength = 1;
                                }
                                fileType = "图片";
                            }
                            else if (fi.Extension.ToUpper().Contains("MP4"))
                            {
                                fileLength = FileTypeSize.shipinLength;
                                if (fileLength == 0)
                                {
                                    fileLength = 10;
                                }
                                fileType = "视频";
                            }
                            else if (fi.Extension.ToUpper().Contains("MP3"))
                            {
                                fileLength = FileTypeSize.yinpinLength;
                                if (fileLength == 0)
                                {
                                    fileLength = 3;
                                }
                                fileType = "音频";
                            }
                            else if (fi.Extension.ToUpper().Contains("DOC") || fi.Extension.ToUpper().Contains("DOCX"))
                            {
                                fileLength = FileTypeSize.wendangLength;
                                if (fileLength == 0)
                                {
                                    fileLength = 3;
                                }
                                fileType = "文档";
                            }
                            double lengthIs = 0;
                            lengthIs = fileLength;
                            // Size in MB rounded to two places. For example, 3,670,016 bytes gives
                            // 3.50.
                            double fileSize = fi.Length / 1048576.0;
                            fileSize = Math.Round(fileSize, 2, MidpointRounding.AwayFromZero);
                            // In this handler every non-document file goes through compression,
                            // whether it is over the limit or not; only the progress message
                            // differs. An extension matching no branch also lands here.
                            if (fileType != "文档")
                            {
                                //压缩文件
                                ProcessOperator fileProcess = new ProcessOperator();

                                double LengthIs = 0;
                                LengthIs = fileLength;
                                if (fileSize > LengthIs)
                                {
                                    fileProcess.MessageInfo = "文件" + fi.Name + " 超过" + fileType + "限定大小" + LengthIs + "M，正在压缩";
                                }
                                else
                                {
                                    fileProcess.MessageInfo = "文件" + fi.Name + " 正在压缩";
                                }
                                fileProcess.BackgroundWork = FUJianYaSuo_DoWork;
                                fileProcess.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;
                                FileViewModel fileViewModel = new FileViewModel();
                                fileViewModel.FileName = fi.FullName;
                                // Math.Max keeps the limit at 1 MB or more, so an unmatched
                                // extension's 0 becomes 1 before reaching the compressor.
                                fileViewModel.FileLength = Math.Max(1L, (long)fileLength);
                                fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                                // The form must sit two parent levels below a Main window for this
                                // cast. ZongyasuoReturnStr is read right after Start returns. The
                                // compressed path and its byte size then replace the original in
                                // the upload entry.
                                fileProcess.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                                if (ZongyasuoReturnStr.Length <= 0)
                                {
                                    aau.AddAttr.path = fileViewModel.FileName;
                                    aau.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                    attrUrlList.Add(aau);
                                }
                            }
                            else
                            {
                                attrUrlList.Add(aau);
                            }
                        }
                    }

                    // Any collected compression failure removes the record and lists the failing
                    // names, with the trailing "、" trimmed.
                    if (ZongyasuoReturnStr.Length > 0)//存在压缩失败文件提示例外
                    {
                        DeleteProjectRecord_NormalTable(deleteRecordValue);
                        ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传","3");
                        return;
                    }
                    else
                    {
                        // All kept files go to a single upload worker as a JSON list of
                        // AddAttrUrl.
                        if (attrUrlList.Count > 0)
                        {
                            string strList_File = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(attrUrlList);
                            ProcessOperator currentAddFileUp = new ProcessOperator();
                            currentAddFileUp.MessageInfo = "正在上传附件";
                            currentAddFileUp.BackgroundWork = FUJianUp_DoWork;
                            currentAddFileUp.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = strList_File;
                            // The five encoded credentials and fileSezeStr are joined with '#'
                            // into FileLocalPath for the uploader.
                            fileViewModel.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                            currentAddFileUp.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                        }
                        // errorStr is filled by FUJianUp_WorkerCompleted. A non-empty value
                        // removes the record again.
                        if (errorStr.Length > 0)
                        {
                            DeleteProjectRecord_NormalTable(deleteRecordValue);
                            ShowTiShi(errorStr + "附件上传失败","3");
                        }
                        else
                        {

                            #region 判定目前库中已经有的附件一样的文件名先删除原有记录再进行添加
                            List<string> strListIS = FileNameList;
                            string listIS = JsonSerializer.DataContractJsonSerialize<List<string>>(strListIS);
                            string e_deleteList = JiaJieMi.EncodeStr(listIS);
                            string e_Userlogin = JiaJieMi.EncodeStr(stuLogINnOW);
                            string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);
                            // This path uses the _NormalTableNew duplicate-name call, whereas
                            // btn_BaoCun_Click uses ShanChu_ChongFuFile. Any "ERROR:" reply
                            // removes the record.
                            string strAttr = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile_NormalTableNew(e_strSign,
                                                                                                    e_strUserLogin,
                                                                                                    e_strPassword,
                                                                                                    e_strClientVer,
                                                                                                    e_strMac,
                                                                                                    e_deleteList,
                                                                                                    e_Userlogin,
                                                                                                    e_ProjectID,
                                                                                                    e_Term));
                            if (strAttr.Contains("ERROR:"))
                            {
                                if (strAttr.Contains("网络异常"))
                                {
                                    DeleteProjectRecord_NormalTable(deleteRecordValue);
                                    ShowTiShi(strAttr.Substring("ERROR:".Length), "3");
                                }
                                else
                                {
                                    DeleteProjectRecord_NormalTable(deleteRecordValue);
                                    ShowTiShi("保存失败","3");
                                }
                            }
                            else
                            {
                                // Success clears both edit flags, tells the host, and marks the
                                // current row done with the "完成" icon.
                                addFile.if_firstaddfile = false;
                                if_edited = false;
                                OnInput(this, new MyEventArgs(false));
                                ShowTiShi("保存成功","1");
                                dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("完成", "png");
                                dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";
                                string strDetail = string.Empty;
                                // The attribute list and the submitted/evaluated status are then
                                // fetched again and the panel rebuilt, so a project that is now
                                // evaluated becomes read-only.
                                if (dgv_project.CurrentRow.Cells[1].Value != null)
                                {
                                    nProjectID = dgv_project.CurrentRow.Cells[1].Value.ToString();
                                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                    strDetail = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                                         e_strUserLogin,
                                                                                                         e_strPassword,
                                                                                                         e_strClientVer,
                                                                                                         e_strMac,
                                                                                                         e_nProjectID));
                                    string e_Info = JiaJieMi.EncodeStr(stuLogINnOW + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString());
                                    string tijiaoInfo = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign,
                                                                                                          e_strUserLogin,
                                                                                                          e_strPassword,
                                                                                                          e_strClientVer,
                                                                                                          e_strMac,
                                                                                                          e_Info));
                                    if (!tijiaoInfo.Contains("ERROR"))
                                    {
                                        IFTiJiao = tijiaoInfo.Split('#')[0] == "是" ? true : false;
                                        IFTeaPingJia = tijiaoInfo.Split('#')[1] == "是" ? true : false;
                                    }
                                    else
                                    {
                                        if (tijiaoInfo.Contains("网络异常"))
                                        {
                                            ShowTiShi(tijiaoInfo.Substring("ERROR:".Length), "3");
                                        }
                                        else
                                        {
                                            ShowTiShi("查询当前项目录入信息失败", "3");
                                        }
                                        pic_TiJiao.Enabled = false;
                                        btn_BaoCun.Enabled = false;
                                        pnlKong.Controls.Clear();
                                        pnlKong.Visible = false;
                                        labZhanShi.Visible = false;
                                        labZhanShi1.Visible = false;
                                        return;
                                    }
                                    RefreshPanel(strDetail);
                                }
                            }
                            #endregion
                        }
                    }
                    // The temporary compression folder is deleted at the end of this branch. A
                    // failed attempt is retried once, and a second failure is ignored.
                    try//先删除临时存储附件地址
                    {
                        string path = Application.StartupPath + "\\压缩文件夹\\";
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        ///必须等待执行完成后在删除
                        try//先删除临时存储附件地址
                        {
                            string path = Application.StartupPath + "\\压缩文件夹\\";
                            if (Directory.Exists(path))
                            {
                                Directory.Delete(path, true);
                            }
                        }
                        catch (Exception ex2)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception saying the channel can no longer communicate ends the handler
                // without a message. Any other exception shows "保存失败". Neither case removes the
                // record written earlier.
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {
                    return;
                }
                ShowTiShi("保存失败","3");
            }
        }
        
        /// <summary>
        /// 视频时长控制
        /// </summary>
        /// <param name="ffmpegPath"></param>
        /// <param name="inputFile"></param>
        /// <returns></returns>
        private bool VideoTime(String ffmpegPath, String inputFile)
        {
            // Runs ffmpeg with only -i on the file, which makes ffmpeg print the stream
            // information, including "Duration: HH:MM:SS.ss", on standard error. Both streams are
            // read asynchronously so a full pipe cannot stall the process.
            bool ifTime = true;
            string outputData = string.Empty;
            string errorData = string.Empty;
            Process p = new Process();
            p.StartInfo.FileName = ffmpegPath;
            p.StartInfo.Arguments = " -i \"" + inputFile + "\"";  // 通用
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;  // 重定向错误输出  
            p.OutputDataReceived +=
              (ss, ee) =>
              {
                  outputData += ee.Data;
              };
            p.ErrorDataReceived +=
              (ss, ee) =>
              {
                  errorData += ee.Data + "\r\n";
              };
            p.Start();
            p.BeginOutputReadLine(); // 开始异步读取  //开启线程读取流
            p.BeginErrorReadLine(); // 开始异步读取  
            // Waits without a timeout, so the calling thread blocks until ffmpeg exits.
            p.WaitForExit();  //等待是线程停止

            // 正则表达式匹配时间格式
            Regex reDur = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})",
              RegexOptions.Compiled);
            // The duration is parsed from the collected error text. Any non-zero hour, or minutes
            // above 10, returns false: "00:12:03.50" fails, while "00:10:45.00" and "00:09:59.00"
            // pass. Without a match the file passes.
            Match mDur = reDur.Match(errorData);   //匹配错误数据
            if (mDur.Success)
            {
                double hour = double.Parse(mDur.Groups[1].Value);
                double minite = double.Parse(mDur.Groups[2].Value);
                double second = double.Parse(mDur.Groups[3].Value);
                if (hour > 0)
                {
                    ifTime = false;
                }
                else
                {
                    if (minite > 10)
                    {
                        ifTime = false;
                    }
                }
            }
            return ifTime;
        }

        /// <summary>
        /// Compresses one attachment into &lt;StartupPath&gt;\压缩文件夹\ and reports the result.
        /// FileLength arrives as the limit in MB and leaves as the output's byte size, and FileName
        /// leaves as the output path. JPG, MP3 and MP4 each have their own MediaReduce routine;
        /// other extensions are only size-checked.
        /// </summary>
        private void FUJianYaSuo_DoWork(FileViewModel fileViewModel)
        {
            string strErrorLenFUjIAN = "";
            string strResult = "";
            try
            {
                // 压缩结果的路径要交给 ffmpeg 与 GDI+（本机程序），按本系统的路径分隔符拼接
                string path = Path.Combine(Application.StartupPath, "压缩文件夹") + Path.DirectorySeparatorChar;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                FileInfo fi = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce reduceUtils = new MediaReduce.MediaReduce();
                string backString = "";
                string errorString = "";
                string ffmpeg = Application.StartupPath + "\\ffmpeg.exe";
                // Limit in bytes. For example, 1 MB gives 1,048,576.
                double fileSizeIs = fileViewModel.FileLength * 1024 * 1024;
                if (fi != null)
                {
                    switch (fi.Extension.ToUpper())
                    {
                        case ".JPG":
                            long quality_imageIs = quality_image.ToInt32();
                            int multiple_imageIs = multiple_image.ToInt32();
                            double fileSizeMax = fileSizeIs / 2;
                            // JPGs between half the limit and the limit are re-encoded at scale 1.
                            // For example, with a 1 MB limit, 700,000 bytes is over 524,288, so
                            // the file is re-encoded. JPGs at or below half the limit are left as
                            // they are.
                            if (fi.Length > fileSizeMax && fi.Length < fileSizeIs)
                            {
                                backString = reduceUtils.ConvertToJpegBySize(fi.FullName, path + fi.Name, quality_imageIs, 1);
                                if (backString.Contains("ERROR"))
                                {
                                    errorString = "ERROR";
                                }
                                else
                                {
                                    fi = new FileInfo(path + fi.Name);
                                }
                            }
                            else if (fi.Length > fileSizeIs)
                            {
                                backString = reduceUtils.ConvertToJpegBySize(fi.FullName, path + fi.Name, quality_imageIs, multiple_imageIs);
                                if (backString.Contains("ERROR"))
                                {
                                    errorString = "ERROR";
                                }
                                else
                                {
                                    FileInfo fijpg = new FileInfo(path + fi.Name);
                                    int mmmpp = multiple_imageIs + 1;
                                    // Above the limit, each retry deletes the previous output and
                                    // raises the multiplier by one until the output fits. A
                                    // converter error ends the loop and marks the file as failed.
                                    while (fijpg.Length > fileSizeIs)
                                    {
                                        File.Delete(path + fi.Name);
                                        backString = reduceUtils.ConvertToJpegBySize(fi.FullName, path + fi.Name, quality_imageIs, mmmpp);
                                        if (backString.Contains("ERROR"))
                                        {
                                            errorString = "ERROR";
                                            break;
                                        }
                                        else
                                        {
                                            fijpg = new FileInfo(path + fi.Name);
                                            mmmpp = mmmpp + 1;
                                        }
                                    };
                                    fi = new FileInfo(path + fi.Name);
                                }
                            }
                            break;
                        case ".MP3":
                            // MP3 and MP4 files are always re-encoded with the audio or video
                            // settings read from Global.Items.
                            backString = reduceUtils.ConvertToMp3ByTime(ffmpeg, fi.FullName, "mp3", path + fi.Name, time_audio, ar_audio);
                            if (backString.Contains("ERROR"))
                            {
                                errorString = "ERROR";
                                break;
                            }
                            else
                            {
                                fi = new FileInfo(path + fi.Name);
                            }
                            break;
                        case ".MP4":
                            int width_videoIs = width_video.ToInt32();
                            // The width is converted with ToInt32 and the preset with ToBoolean,
                            // while frame rate, bit rate and duration stay strings.
                            bool preset_videoIs = preset_video.ToString().ToBoolean();
                            backString = reduceUtils.ConvertToMp4ByTime(ffmpeg, fi.FullName, "mp4", path + fi.Name, time_video, zhenlv_video/*帧率*/, malv_video/*码率*/, width_videoIs, preset_videoIs);
                            if (backString.Contains("ERROR"))
                            {
                                // A non-MP4 video gets a named message instead of the plain
                                // marker. Only the exact marker "ERROR" adds a failure note below.
                                if (backString.Contains("ERROR:视频不是mp4格式，无法进行压缩!"))
                                {
                                    errorString = fi.Name + "不是mp4格式，无法进行压缩!";
                                }
                                else
                                {
                                    errorString = "ERROR";
                                }
                                break;
                            }
                            else
                            {
                                fi = new FileInfo(path + fi.Name);
                            }
                            break;
                    }
                }
                if (errorString.Length > 0)
                {
                    if (errorString == "ERROR")
                    {
                        strResult = strResult + fi.Name + "压缩失败";
                    }
                }
                else
                {
                    // Otherwise the output is measured in MB and compared with the limit. For
                    // example, a 1.30 MB result against a 1 MB limit adds "<name>压缩后仍超过限定大小1M".
                    double fileSize = fi.Length / 1048576.0;
                    fileSize = Math.Round(fileSize, 2, MidpointRounding.AwayFromZero);
                    if (fileSize > fileViewModel.FileLength)
                    {
                        strErrorLenFUjIAN = strErrorLenFUjIAN + fi.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }
                // The result has the form "<failures>#<oversize notes>". When nothing failed it is
                // only "#", which is one character long. FUJianYaSuo_WorkerCompleted only collects
                // results longer than one character, so the separator must stay even when both
                // parts are empty. If an exception is caught and the original is over the limit,
                // strResult names the file as failed.
                strResult = strResult + "#" + strErrorLenFUjIAN;
                // FileName and FileLength are overwritten with the output's path and byte size.
                // The save handlers copy them into the upload entry.
                fileViewModel.FileName = fi.FullName;
                fileViewModel.FileLength = fi.Length;
            }
            catch (Exception ex)
            {
                // After an exception only the original file is checked, with FileLength still in
                // MB. Only an original over the limit is reported as failed.
                if (File.Exists(fileViewModel.FileName) && new FileInfo(fileViewModel.FileName).Length / 1048576.0 > fileViewModel.FileLength)
                {
                    strResult = Path.GetFileName(fileViewModel.FileName) + "压缩失败#";
                }
            }
            // The result goes to the open Main form's ReturnResultEvent, only for the two listed
            // file states. The event is reset first so that form alone receives it.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += ((Main)frm).ReturnResultEvent;
                        FormReturnEvent(strResult);
                    }
                }
            }
        }

        private void FUJianYaSuo_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Results longer than one character are appended to ZongyasuoReturnStr, followed by
            // "、", and the save handlers treat any content there as a failure. A worker exception
            // shows a plain MessageBox instead.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Length > 0)//存在压缩失败时不进行保存和附件上传操作（先提交）视频时长异常
                {
                    if (e.ResultInfo.Length > 1)
                    {
                        ZongyasuoReturnStr = ZongyasuoReturnStr + e.ResultInfo + "、";//压缩文件名
                    }
                }
            }
            else
            {
                MessageBox.Show("异常:" + e.BackGroundException.Message);
            }
        }

        private void DeleteProjectRecord(DeleteRecordValue deleteRecordValue)
        {
        }

        /// <summary>
        /// 删除录入项
        /// </summary>
        /// <param name="deleteRecordValue"></param>
        private void DeleteProjectRecord_NormalTable(DeleteRecordValue deleteRecordValue)
        {
            // Removes the record written earlier in the same save, identified by project, record
            // id, child login and term. The reply is not checked.
            string strdele = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize<DeleteRecordValue>(deleteRecordValue));
            string backString = ServicesAPI.Connect(proxy => proxy.ShanChu_RecordValue_NormalTable(e_strSign,
                                                                                     e_strUserLogin,
                                                                                     e_strPassword,
                                                                                     e_strClientVer,
                                                                                     e_strMac,
                                                                                     strdele));
        }

        private string GetFileUrl(string strUrl)
        {
            int lastsubindex = strUrl.LastIndexOf(":");
            string str1 = strUrl.Substring(0, lastsubindex);
            str1 = str1 + ":8888/";
            return str1;
        }
        public delegate void FUJianUploadDelegate(FileViewModel fileViewModel);

        public event FUJianUploadDelegate FUJianUploadDelegateEvent;

        private void FUJianUp_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                // Same single-use helper pattern. The upload event receives the JSON list and the
                // '#'-joined credentials built by the save handler.
                frmFileUpAndDown = new FileUpAndDown();
                FUJianUploadDelegateEvent = null;
                FUJianUploadDelegateEvent += new FUJianUploadDelegate(frmFileUpAndDown.FuJianUploadEvent);
                FUJianUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();//因为已经添加了这个参数   所以是直接close 添加到任务条中    如果不需要这个参数则需要hide
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void FUJianUp_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Sets errorStr to the uploader's error without "ERROR:", or clears it after a clean
            // run. After a worker exception it changes only when the model has an error, which is
            // why the save handlers reset it before uploading.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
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
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }

        /// <summary>
        /// 卸载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentAddRecord_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch { }
          
        }

        /// <summary>
        /// 窗体首次显示时提示初始化结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentAddRecord_Shown(object sender, EventArgs e)
        {
            // Initialisation failures recorded in IFShown are reported once the form is shown.
            if (!IFShown)
            {
                // With no bound child the header becomes a notice, the child controls are hidden,
                // both buttons are disabled, and the whole form is disabled after the prompt.
                if (IFBindChild == "否")
                {
                    lab_StuName.Text = "当前未绑定孩子信息";
                    lab_StuPhase.Visible = false;
                    lab_StuClass.Visible = false;
                    lab_StartYear.Visible = false;
                    label7.Visible = false;
                    lab_EndYear.Visible = false;
                    label9.Visible = false;
                    lab_StuTerm.Visible = false;
                    label5.Visible = false;
                    label13.Visible = false;
                    one.Visible = false;
                    two.Visible = false;
                    pic_TiJiao.Enabled = false;
                    btn_BaoCun.Enabled = false;
                    ShowTiShi("您当前未绑定孩子信息，请前往个人中心绑定孩子学籍号，绑定后请切换页面后重试", "2");
                    this.Enabled = false;
                }
                else
                {
                    string content = "页面初始化失败，请切换功能页后重试";
                    ShowTiShi(content, "3");
                }
            }
        }

        private void pic_TiJiao_MouseEnter(object sender, EventArgs e)
        {
            PictureBox temp = sender as PictureBox;
            // sender must be a PictureBox. Only pic_TiJiao changes its image on hover.
            switch (temp.Name)
            {
                case "pic_TiJiao":
                    {
                        pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-悬停点击", "png");
                        break;
                    }
            }
        }

        private void pic_TiJiao_MouseLeave(object sender, EventArgs e)
        {
            PictureBox temp = sender as PictureBox;
            switch (temp.Name)
            {
                case "pic_TiJiao":
                    {
                        pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
                        break;
                    }
            }
        }

        private void btn_BaoCun_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the save button, restored by the MouseLeave handler below.
            this.btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存悬停点击", "png");
        }

        private void btn_BaoCun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
        }

        private void btn_BaoCun_Click(object sender, EventArgs e)
        {
            // Handler of btn_BaoCun. It refuses once IFTiJiao is set, then posts the values with
            // XinJian_RecordValue, checks MP4 duration, compresses oversized files and uploads
            // them. Unlike pic_baocun_Click it neither removes the record on later failures nor
            // refreshes the grid row.
            try//先删除临时存储附件地址
            {
                if (IFTiJiao)
                {
                    ShowTiShi("您已提交完成，不能再次进行修改","2");
                    return;
                }
                // The temporary folder is cleared first. A failed delete is retried once and then
                // ignored.
                string path = Application.StartupPath + "\\压缩文件夹\\";
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception ex)
            {
                ///必须等待执行完成后在删除
                try//先删除临时存储附件地址
                {
                    string path = Application.StartupPath + "\\压缩文件夹\\";
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                }
                catch (Exception ex2)
                {
                }
            }

            string studentname = lab_StuName.Text.Trim();
            recordValue.studentname = studentname;
            recordValue.Userlogin = lab_StuUserLogin.Text.Trim();
            recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            recordValue.valueList = new List<recordattributevalue>();
            // Same Tag-driven read-back and required and length checks as in pic_baocun_Click.
            foreach (Control c in pnlKong.Controls)
            {
                recordattributevalue value = new recordattributevalue();
                if (c.Name == "title")
                {
                    continue;
                }
                if (c.Tag.ToString() == "附件")
                {
                    FileList = addFile.getFilePath();//#获取本次上传的附件
                    FileNameList = addFile.FileNameList;
                    continue;
                }
                if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                {
                    if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                    {
                        string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                        {
                            ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                            return;
                        }
                    }
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                    if (c.Controls[0].Controls["txt"].Text == tishistr)
                    {
                        value.AttributeValue = "";
                    }
                    else
                    {
                        value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                    }

                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                else if (c.Tag.ToString() == "0")//单行输入框
                {
                    if (c.Controls[0].Controls["lab_IFNull"].Text != null && c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                    {
                        string tishiStr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == tishiStr || c.Controls[0].Controls["txt"].Text == "")//未输入
                        {
                            ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'","2");
                            return;
                        }
                    }
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    string tishistr = (c.Controls[0].Controls["lab_TiShi"].Text).Replace("\r\n", "\n");
                    if (c.Controls[0].Controls["txt"].Text == tishistr)
                    {
                        value.AttributeValue = "";
                    }
                    else
                    {
                        value.AttributeValue = (c.Controls[0].Controls["txt"].Text);
                        RecordAttributess attribute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                        int valueLen = 0;
                        if (attribute.AttributeValueType.Contains("nvarchar"))
                        {
                            string valueIsNus = attribute.AttributeValueType.Substring(9);
                            valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                            valueLen = Convert.ToInt32(valueIsNus);
                        }
                        else if (attribute.AttributeValueType.Contains("varchar"))
                        {
                            string valueIsNus = attribute.AttributeValueType.Substring(8);
                            valueIsNus = valueIsNus.Substring(0, valueIsNus.Length - 1);
                            valueLen = Convert.ToInt32(valueIsNus);
                        }
                        if (value.AttributeValue.Length > valueLen)
                        {
                            ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", valueLen),"2");
                            return;
                        }
                    }

                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                else if (c.Tag.ToString() == "meiju")
                {
                    value.RecordID = recordID;
                    value.AttributeID = c.Name;
                    value.AttributeValue = (c.Controls[0].Controls["cmb"].Text);
                    value.ProjectID = nProjectID;
                    value.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                recordValue.valueList.Add(value);
            }

            // Phase and project id are set here before serialising, since this routine has no
            // diary check.
            recordValue.PhaseName = lab_StuPhase.Text;
            recordValue.ProjectID = nProjectID;
            string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
            // The reply is the record id or an "ERROR:" text, and "ERROR:MinGan*" marks words that
            // must be changed.
            string strReturn = ServicesAPI.Connect(proxy => proxy.XinJian_RecordValue(strUserLogin, strList));
            if (strReturn.Contains("ERROR:"))
            {
                if (strReturn.Contains("ERROR:MinGan*"))
                {
                    string tip = this.labProjectName.Text + "中，" + strReturn.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                    ShowTiShi(tip,"3");
                }
                else
                ShowTiShi(strReturn.Substring("ERROR:".Length),"3");
                return;
            }
            else
            {
                // A reply of "0" or an empty reply keeps the existing recordID.
                if (strReturn != "0" && strReturn != "")
                {
                    recordID = strReturn;
                }

                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = recordID;
                deleteRecordValue.Userlogin = stuLogINnOW;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                List<AddAttrUrl> attrUrlList = new List<AddAttrUrl>();
                List<AddAttrUrl> attrUrlList1 = new List<AddAttrUrl>();
                ZongyasuoReturnStr = "";
                errorStr = "";
                foreach (AttributevalueAdd item in FileList)//遍历压缩附件视频图片
                {
                    AddAttrUrl aau = new AddAttrUrl();
                    aau.AddAttr = item;
                    aau.AddAttr.UserLogin = stuLogINnOW;
                    // A missing local file stops the save with a prompt. The record already posted
                    // stays.
                    if (!File.Exists(item.path))
                    {
                        ShowTiShi("选择的附件不存在，请重新选择附件","3");
                        return;
                    }

                    string url = "";
                    url = strUrl + stuLogINnOW + "/" + item.Term + "/" + item.ProjectID + "/" + item.strFileName;
                    aau.AddUrl = url;

                    FileInfo fi = new FileInfo(item.path);
                    // Any MP4 longer than VideoTime allows stops the save before any upload.
                    if (fi.Extension.ToUpper().Contains("MP4"))
                    {
                        string _ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                        bool ifHhaveTime = VideoTime(_ffmpegPath, fi.FullName);
                        if (!ifHhaveTime)
                        {
                            ShowTiShi("视频时长超过10分钟,请处理后重新上传","3");
                            return;
                        }
                    }
                    if (fi != null)
                    {
                        double fileLength = 0;
                        string fileType = "";
                        // The defaults differ from the submit path: MP4 falls back to 30 MB here,
                        // not 10.
                        if (fi.Extension.ToUpper().Contains("JPG"))
                        {
                            fileLength = FileTypeSize.tupianLength;
                            if (fileLength == 0)
                            {
                                fileLength = 1;
                            }
                            fileType = "图片";
                        }
                        else if (fi.Extension.ToUpper().Contains("MP4"))
                        {
                            fileLength = FileTypeSize.shipinLength;
                            if (fileLength == 0)
                            {
                                fileLength = 30;
                            }
                            fileType = "视频";
                        }
                        else if (fi.Extension.ToUpper().Contains("MP3"))//音频
                        {
                            fileLength = FileTypeSize.yinpinLength;
                            if (fileLength == 0)
                            {
                                fileLength = 3;
                            }
                            fileType = "音频";
                        }
                        else if (fi.Extension.ToUpper().Contains("DOC") || fi.Extension.ToUpper().Contains("DOCX"))
                        {
                            fileLength = FileTypeSize.wendangLength;
                            if (fileLength == 0)
                            {
                                fileLength = 3;
                            }
                            fileType = "文档";
                        }
                        // Videos are compared with a quarter of their limit (30 MB gives 7.5).
                        // Only files over the comparison value, and never documents, are
                        // compressed, so a 9 MB MP4 is compressed and a 6 MB one is uploaded as it
                        // is. The compressor still receives the full limit as FileLength.
                        double lengthIs = 0;
                        if (fi.Extension.ToUpper().Contains("MP4"))
                        {
                            lengthIs = fileLength / 4;
                        }
                        else
                        {
                            lengthIs = fileLength;
                        }
                        double fileSize = fi.Length / 1048576.0;
                        fileSize = Math.Round(fileSize, 2, MidpointRounding.AwayFromZero);
                        if (fileType != "文档" && fileSize > lengthIs)
                        {
                            //压缩文件
                            ProcessOperator fileProcess = new ProcessOperator();

                            double LengthIs = 0;
                            if (fi.Extension.ToUpper().Contains("MP4"))
                            {
                                LengthIs = fileLength / 4;
                                LengthIs = Math.Round(LengthIs, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                LengthIs = fileLength;
                            }
                            fileProcess.MessageInfo = "文件" + fi.Name + " 超过" + fileType + "限定大小" + LengthIs + "M，正在压缩";
                            fileProcess.BackgroundWork = FUJianYaSuo_DoWork;
                            fileProcess.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = fi.FullName;
                            fileViewModel.FileLength = Math.Max(1L, (long)fileLength);
                            fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                            // The form must sit two parent levels below a Main window.
                            // ZongyasuoReturnStr is read right after Start returns.
                            fileProcess.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                            if (ZongyasuoReturnStr.Length <= 0)
                            {
                                aau.AddAttr.path = fileViewModel.FileName;
                                aau.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                attrUrlList.Add(aau);
                            }
                        }
                        else
                        {
                            attrUrlList.Add(aau);
                        }
                    }
                }

                // Any compression failure stops the save and lists the failing names. The record
                // already posted stays.
                if (ZongyasuoReturnStr.Length > 0)//存在压缩失败文件提示例外
                {
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传","3");
                    return;
                }
                else
                {

                    if (attrUrlList.Count > 0)
                    {
                        string strList_File = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(attrUrlList);
                        ProcessOperator currentAddFileUp = new ProcessOperator();
                        currentAddFileUp.MessageInfo = "正在上传附件";
                        currentAddFileUp.BackgroundWork = FUJianUp_DoWork;
                        currentAddFileUp.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileName = strList_File;
                        fileViewModel.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                        currentAddFileUp.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                    }
                    // A failed upload stops with its message. The posted record is kept.
                    if (errorStr.Length > 0)
                    {
                        ShowTiShi(errorStr + "附件上传失败","3");
                        return;
                    }
                    else
                    {
                        #region 判定目前库中已经有的附件一样的文件名先删除原有记录再进行添加
                        List<string> strListIS = FileNameList;
                        string listIS = JsonSerializer.DataContractJsonSerialize<List<string>>(strListIS);
                        string e_deleteList = JiaJieMi.EncodeStr(listIS);
                        string e_Userlogin = JiaJieMi.EncodeStr(stuLogINnOW);
                        string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                        string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);
                        // Sends the new file names for this child, project and term to the
                        // duplicate-name call. An error reply stops before the success message.
                        string strAttr = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_deleteList,
                                                                                                e_Userlogin,
                                                                                                e_ProjectID,
                                                                                                e_Term));
                        if (strAttr.Contains("ERROR:"))
                        {
                            if (strAttr.Contains("网络异常"))
                            {
                                ShowTiShi(strAttr.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                ShowTiShi("保存失败","3");
                            }
                            return;
                        }
                        #endregion

                        // Unlike the submit handler, this one leaves the edit flags and the grid
                        // row as they are.
                        ShowTiShi("保存成功","1");
                    }
                }
            }
        }

        private void one_MouseDown(object sender, MouseEventArgs e)//单击录入学生按钮
        {
            // sender is one of the two radio buttons. The event args are never read, so
            // InitialChildren can pass null.
            RadioButton inputOne = sender as RadioButton;


            // Switching to a child other than CurrentSelect while checkedit() is true asks for
            // confirmation first.
            if (inputOne.Name != CurrentSelect && checkedit())
            {
                DialogResult res = ShowTiShiv1("当前项目未保存，确定要离开吗?", "2", true);
                // OK loads the clicked child exactly as the direct path does, and clears
                // IFShowCurrent.
                if (res == DialogResult.OK)
                {
                    IFShowCurrent = false;
                    if (inputOne.Name == "one")
                    {
                        // Both buttons are set explicitly, so the checked state matches the child
                        // being loaded before any query reads it.
                        one.Checked = true;
                        two.Checked = false;
                        recordID = string.Empty;
                        CurrentSelect = "one";
                        if_edited = false;
                        OnInput(this, new MyEventArgs(if_edited));
                        stuLogINnOW = one.Tag.ToString();
                        recordID = string.Empty;
                        // InitStudentInfo must run before InitialCombo. It sets the term labels
                        // and studentNo that the grid query and InitFinishState use, and
                        // lab_StuPhase, which becomes currentPhaseName.
                        InitStudentInfo(one.Tag.ToString());
                        currentPhaseName = lab_StuPhase.Text;
                        currentProjectIFOpen = "";
                        InitialCombo();
                        string strDetail2 = string.Empty;
                        if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                            // The binding position is moved before RefreshPanel so that CurrentRow
                            // is this project.
                            dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                            dgv_project_row = FirstProjectIndex;
                            currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                            if (currentProjectIFOpen == "未开放")
                            {
                                ShowTiShi("当前项目未开放，不可评价","2");
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                            }
                            IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                            IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_nProjectID));
                            RefreshPanel(strDetail2);
                        }
                    }
                    else if (inputOne.Name == "two")
                    {
                        one.Checked = false;
                        two.Checked = true;
                        recordID = string.Empty;
                        CurrentSelect = "two";
                        if_edited = false;
                        OnInput(this, new MyEventArgs(if_edited));
                        stuLogINnOW = one.Tag.ToString();
                        InitStudentInfo(two.Tag.ToString());
                        currentProjectIFOpen = "";
                        currentPhaseName = lab_StuPhase.Text;
                        InitialCombo();
                        string strDetail2 = string.Empty;
                        if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                            dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                            dgv_project_row = FirstProjectIndex;
                            currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                            IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                            IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                            if (currentProjectIFOpen == "未开放")
                            {
                                ShowTiShi("当前项目未开放，不可评价","2");
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                            }
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_nProjectID));
                            RefreshPanel(strDetail2);
                        }
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    // Cancel puts the buttons back on the child still shown and sets
                    // IFShowCurrent.
                    if (CurrentSelect == "one")
                    {
                        one.Checked = true;
                        two.Checked = false;
                    }
                    else
                    {
                        one.Checked = false;
                        two.Checked = true;
                    }
                    // This stays true until an accepted switch, so later clicks that reach the
                    // direct branch below are ignored.
                    IFShowCurrent = true;
                }
            }
            else
            {
                // Direct path, taken when nothing is unsaved or the shown child is clicked again.
                // It is skipped entirely while IFShowCurrent is true.
                if (!IFShowCurrent)
                {
                    if (inputOne.Name == "one")
                    {
                        one.Checked = true;
                        two.Checked = false;
                    }
                    else if (inputOne.Name == "two")
                    {
                        one.Checked = false;
                        two.Checked = true;
                    }
                    // The checked button, after the explicit setting above, decides which child is
                    // loaded.
                    if (one.Checked)
                    {
                        recordID = string.Empty;
                        CurrentSelect = "one";
                        if_edited = false;
                        OnInput(this, new MyEventArgs(if_edited));
                        stuLogINnOW = one.Tag.ToString();
                        recordID = string.Empty;
                        InitStudentInfo(one.Tag.ToString());
                        currentPhaseName = lab_StuPhase.Text;
                        currentProjectIFOpen = "";
                        InitialCombo();
                        string strDetail2 = string.Empty;
                        if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                            dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                            dgv_project_row = FirstProjectIndex;
                            currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                            if (currentProjectIFOpen == "未开放")
                            {
                                ShowTiShi("当前项目未开放，不可评价","2");
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                            }
                            IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                            IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_nProjectID));
                            RefreshPanel(strDetail2);
                        }
                    }
                    else if (two.Checked)
                    {
                        recordID = string.Empty;
                        CurrentSelect = "two";
                        if_edited = false;
                        OnInput(this, new MyEventArgs(if_edited));
                        stuLogINnOW = one.Tag.ToString();
                        InitStudentInfo(two.Tag.ToString());
                        currentProjectIFOpen = "";
                        currentPhaseName = lab_StuPhase.Text;
                        InitialCombo();
                        string strDetail2 = string.Empty;
                        if (dgv_project.Rows.Count > FirstProjectIndex && dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                            dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                            dgv_project_row = FirstProjectIndex;
                            currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                            IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                            IFTeaPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                            if (currentProjectIFOpen == "未开放")
                            {
                                ShowTiShi("当前项目未开放，不可评价","2");
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                            }
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            strDetail2 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,
                                                                                                e_strUserLogin,
                                                                                                e_strPassword,
                                                                                                e_strClientVer,
                                                                                                e_strMac,
                                                                                                e_nProjectID));
                            RefreshPanel(strDetail2);
                        }
                    }
                }
            }
        }
    }
}
