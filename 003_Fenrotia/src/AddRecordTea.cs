/*
 * Lets the logged-in user enter, save and submit one student's per-term project records; the
 * caller sets UserLogin to the student's login and subscribes the location, size, input and close
 * events. AddRecord_Load encodes the credentials, then runs InitialTimeList, InitStudentInfo and
 * InitialCombo in order, each guarded by IFShow, and opens the first open project. RefreshPanel
 * rebuilds pnlKong with tagged input controls plus an attachment control. The submit and save
 * handlers read those controls by Tag into a RecordValue, call the record services, and run
 * compression and upload workers whose results return through ZongyasuoReturnStr and errorStr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Resources;
using System.ServiceModel;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using AlneDor.Helper;
using ICSharpCode.SharpZipLib.Zip;
using AlviLio;
using MediaReduce;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Linq.Expressions;
using FenrotiaSystemModel.Model;
using System.Xml.Linq;
using NPOI;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using Fenrotia.个人记录;

namespace Fenrotia
{
    public partial class AddRecordTea : Form
    {
        /// <summary>
        /// 签名
        /// </summary>
        public static string e_strSign = string.Empty;
        /// <summary>
        /// Encoded copies of the logged-in user's credentials, written by AddRecord_Load through
        /// JiaJieMi.EncodeStr and passed as the first arguments of almost every service call in
        /// this class, including calls made from the worker methods. They are static, so all
        /// AddRecordTea instances share them and the most recently loaded form decides their
        /// values; e_strSign above belongs to the same set.
        /// </summary>
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        /// <summary>
        /// Record id sent with every value row and with the rollback request. It starts null and is
        /// replaced by the save service's reply whenever that reply is not "0", so a later save on
        /// the same form reuses the id an earlier save returned.
        /// </summary>
        public string nRecordID;
        private int currentY;
        /// <summary>
        /// Login of the student being edited, set by the caller before the form loads.
        /// AddRecord_Load copies it into userlogin, which most queries use, while InitialCombo and
        /// changeproject read this field directly when building their status requests.
        /// </summary>
        public string UserLogin;

        /// <summary>
        /// 关闭本窗口后打开“项目信息录入”窗口时执行的代理
        /// </summary>
        public delegate void ClosseDelegate();
        /// <summary>
        /// Raised by pic_Return_Click right before the form closes; invoking it with no subscriber
        /// throws, so the caller must attach a handler before the return picture is clicked.
        /// </summary>
        public event ClosseDelegate ClosseEvent;

        /// <summary>
        /// Carries a worker's result string to the main window: each worker method clears this
        /// event, attaches Main.ReturnResultEvent of an open Main form and invokes it, so only one
        /// handler is attached at any time.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        /// <summary>
        /// 显示提示框时获取位置的代理
        /// </summary>
        /// <returns></returns>
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// Supplies the position of every message box opened through ShowTiShi and is also handed
        /// to the attachment controls; ShowTiShi invokes it directly, so it needs a subscriber
        /// before the first message can appear, and load failures already show messages.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// 显示提示框时获取大小的代理
        /// </summary>
        /// <returns></returns>
        public delegate Size GetSizeDelegate();
        /// <summary>
        /// Supplies the size for message boxes and for each ProcessOperator.Start that takes a
        /// size, and is passed on to the attachment controls; like GetLocationEvent it is invoked
        /// without a null check.
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 录入内容发生修改时触发
        /// </summary>
        public event EventHandler<MyEventArgs> OnInput;

        AlneDor.Attributes.FileInfoSettingAttributes_ChaXun fileInfo = new AlneDor.Attributes.FileInfoSettingAttributes_ChaXun();
        /// <summary>
        /// 文件上限个数信息
        /// </summary>
        private List<AlneDor.ViewModels.FileInfoSettingViewModel> infoList = new List<AlneDor.ViewModels.FileInfoSettingViewModel>();
        /// <summary>
        /// 上传文件数量
        /// </summary>
        private int FileCount = 1;
        /// <summary>
        /// 限制文件类型
        /// </summary>
        private string FileStyle = "多媒体文件|*.mp4;*.mp3;*.jpg;*.docx;*.doc;";
        /// <summary>
        /// 限制文件大小
        /// </summary>
        private double FileLength = 3;
        /// <summary>
        /// Attribute definitions of the project shown in pnlKong, replaced each time RefreshPanel
        /// parses a non-empty attribute reply. The save handlers look an attribute up here by
        /// ProjectID and AttributeID to read its column type and length limit, so it has to match
        /// the controls currently in the panel.
        /// </summary>
        private List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// Single shared instance that UploadSave_DoWork fills with the uploaded file's name,
        /// server path and extension before sending it to XinJian_ProjectFile; its other members
        /// keep whatever earlier calls left in them.
        /// </summary>
        AlneDor.Attributes.AttributevalueAdd AttributevalueAdd = new AlneDor.Attributes.AttributevalueAdd();
        /// <summary>
        /// Attachment list taken from the static addFile.getFilePath() when a save handler reaches
        /// the control tagged "附件"; if the panel holds no such control, the list from the previous
        /// save stays in place.
        /// </summary>
        private List<AlneDor.Attributes.AttributevalueAdd> FileList = new List<AlneDor.Attributes.AttributevalueAdd>();
        /// <summary>
        /// File names from the static addFile.FileNameList, sent to the duplicate-removal service
        /// once uploads have succeeded.
        /// </summary>
        private List<string> FileNameList = new List<string>();
        /// <summary>
        /// Reused for every save: each handler overwrites its header members and replaces valueList
        /// with a new list before filling it, so no value rows carry over from one save to the
        /// next.
        /// </summary>
        RecordValue recordValue = new RecordValue();
        /// <summary>
        /// Student login used by most queries and by the attachment controls. It starts as the
        /// logged-in user from Global.Items, is replaced by UserLogin in AddRecord_Load, and is
        /// replaced again by any call to getFuJianPath, which changes the student later queries on
        /// this form target.
        /// </summary>
        string userlogin = Global.Items.ContainsKey("UserLogin")? Global.Items["UserLogin"].ToString() : "";
       
        /// <summary>
        /// 附件上传成功个数
        /// </summary>
        int annexCount = 0;
        bool IFStudent = false;
        string nProjectID = "-1";
        bool IFDelete = true;
        /// <summary>
        /// Download scope, "当前学期" (current term) or "当前项目" (current project), set by the download
        /// click handlers just before they start DaoChuRecord_DoWork, which copies it into the
        /// request.
        /// </summary>
        string DownloadType = "";

        /// <summary>
        /// 下载记录到本地
        /// </summary>
        string path = "";

        /// <summary>
        /// These fields read Global.Items once, when the form instance is created, and fall back to
        /// an empty string when a key is missing; values put into Global.Items afterwards are not
        /// seen by this instance. AddRecord_Load derives all the encoded static credentials from
        /// these four.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Defaults to 100 when the key is missing. InitialTimeList reads the same key into its own
        /// local and InitialCombo sends -1, so the request sizes used in this class come from those
        /// locals.
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// Base address of the file server; the save handlers append login, term, project id and
        /// file name, each separated by '/', to build an attachment's AddUrl, so base "B/" with
        /// file "a.jpg" gives "B/stu01/2018-2019学年 上学期/Pro004/a.jpg".
        /// </summary>
        string strUrl = Global.Items.ContainsKey("FileServerUrl") ? Global.Items["FileServerUrl"].ToString() : "";
        string strSectionID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        /// <summary>
        /// Reads the same SectionID key as strSectionID; InitialTimeList sends "-1" in its place
        /// when it is empty.
        /// </summary>
        string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        /// <summary>
        /// 当前学段操作时间集合
        /// </summary>
        private List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();
        /// <summary>
        /// Role and organisation of the logged-in user, sent only with the operate-time query in
        /// InitialTimeList.
        /// </summary>
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";

        //视频的压缩配置
        string zhenlv_video = Global.Items.ContainsKey("zhenlv_video") ? Global.Items["zhenlv_video"].ToString() : "";
        /// <summary>
        /// Video compression settings read as text. FUJianYaSuo_DoWork passes time_video,
        /// zhenlv_video and malv_video to ConvertToMp4ByTime unchanged, converts width_video with
        /// ToInt32 and preset_video with ToBoolean.
        /// </summary>
        string malv_video = Global.Items.ContainsKey("malv_video") ? Global.Items["malv_video"].ToString() : "";
        string width_video = Global.Items.ContainsKey("width_video") ? Global.Items["width_video"].ToString() : "";
        string time_video = Global.Items.ContainsKey("time_video") ? Global.Items["time_video"].ToString() : "";
        string preset_video = Global.Items.ContainsKey("preset_video") ? Global.Items["preset_video"].ToString() : "";

        //音频的压缩配置
        string ar_audio = Global.Items.ContainsKey("ar_audio") ? Global.Items["ar_audio"].ToString() : "";
        /// <summary>
        /// Audio compression settings, passed unchanged to ConvertToMp3ByTime for every .mp3
        /// attachment.
        /// </summary>
        string time_audio = Global.Items.ContainsKey("time_audio") ? Global.Items["time_audio"].ToString() : "";

        //图片的压缩配置
        string quality_image = Global.Items.ContainsKey("quality_image") ? Global.Items["quality_image"].ToString() : "";
        /// <summary>
        /// Image settings used by the JPG branch of FUJianYaSuo_DoWork: quality_image becomes the
        /// size argument of ConvertToJpegBySize and multiple_image the starting multiple for files
        /// above the limit.
        /// </summary>
        string multiple_image = Global.Items.ContainsKey("multiple_image") ? Global.Items["multiple_image"].ToString() : "";

        private int TotalNum = 0;

        /// <summary>
        /// IDNumber of the first user record returned by GetUserInfo; InitFinishState sends it to
        /// fetch per-project finish states, so it stays empty when InitStudentInfo fails.
        /// </summary>
        public string studentNo = string.Empty;
        /// <summary>
        /// 项目完成状态
        /// </summary>
        private List<ProjectViewModel> stateList = new List<ProjectViewModel>();
        /// <summary>
        /// 当前学生的登录名
        /// </summary>
        private string strStuUserLogin = string.Empty;

        /// <summary>
        /// 当前项目的录入属性值集合
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        /// <summary>
        /// 学期
        /// </summary>
        private string currentTerm = string.Empty;
        /// <summary>
        /// 当前登录名对应学段
        /// </summary>
        private string currentPhaseName = string.Empty;

        /// <summary>
        /// 当前项目是否开放
        /// </summary>
        private string currentProjectIFOpen = string.Empty;
        /// <summary>
        /// 赋初始值（有效）的项目的下标
        /// </summary>
        private int FirstProjectIndex = 0;

        /// <summary>
        /// 教师审核集合
        /// </summary>
        public List<teacherPermission> TeaList = null;
        /// <summary>
        /// 学生所属年级
        /// </summary>
        string CurrentGrade = string.Empty;

        /// <summary>
        /// 当前项目是否有修改
        /// </summary>
        private bool if_edited = false;
        /// <summary>
        /// 当前选中的项目行
        /// </summary>
        private int dgv_project_row = 0;
        /// <summary>
        /// 当前项目是否已提交
        /// </summary>
        private bool IFTiJiao = false;
        /// <summary>
        /// 当前项目是否已进行教师评价
        /// </summary>
        private bool IFTeaPingJia = false;
        /// <summary>
        /// Cleared by any failing initialisation step; AddRecord_Load checks it before each later
        /// step, so the first failure stops the rest of the loading chain after its own message has
        /// been shown.
        /// </summary>
        private bool IFShow = true;
        /// <summary>
        /// 附件个数上限
        /// </summary>
        private int fileNum = 0;
        /// <summary>
        /// Size value handed to the attachment controls. GetProjectFileInfo sets it to 3 only when
        /// the project has no file setting; otherwise it keeps its current value.
        /// </summary>
        private double fileSize = 0;
        /// <summary>
        /// 各类附件大小限值
        /// </summary>
        private string fileSezeStr = "";
        /// <summary>
        /// Per-type size limits in MB parsed from fileSezeStr. A type missing from that text stays
        /// 0, which the save handlers replace with a built-in default for that type.
        /// </summary>
        private AlneDor.Attributes.FileInfoSettingAttributes_ZHANSHI FileTypeSize = new AlneDor.Attributes.FileInfoSettingAttributes_ZHANSHI();
        /// <summary>
        /// 压缩结果信息
        /// </summary>
        private string ZongyasuoReturnStr = "";
        /// <summary>
        /// 附件上传错误信息
        /// </summary>
        private string errorStr = "";
        /// <summary>
        /// Transfer form used by the upload and download workers; it is non-null only while one of
        /// them runs, and each worker does nothing when it finds an instance already present.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// 附件下载错误信息
        /// </summary>
        private string errorStr_FUJianDownload = "";

        public AddRecordTea()
        {
            // InitializeComponent attaches the designer's Load, Shown, click and mouse handlers,
            // so all data loading waits until AddRecord_Load runs.
            InitializeComponent();
        }
        /// <summary>
        /// Builds the project list on the left. It fetches every project with its status for the
        /// student and current term, overlays finish states from InitFinishState, keeps only
        /// projects the teacher permissions grant for the student's grade and class, marks projects
        /// closed by the operate-time settings, binds the result to dgv_project and records the
        /// first open row in FirstProjectIndex. It relies on InitStudentInfo and InitialTimeList
        /// having run and on the caller having set TeaList.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                string strSign = string.Empty;
                string reStr = string.Empty;

                string strattributes = JiaJieMi.EncodeStr(strSign);

                // The query object names the logged-in account and its role; the student and the
                // term travel separately in e_Info.
                ProjectAttributes_ChaXun attr = new ProjectAttributes_ChaXun();
                attr.UserLogIn = strUserLogin;
                attr.RoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

                string strList = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(attr);
                string e_attr = JiaJieMi.EncodeStr(strList);

                int maxQueryNum = -1;
                int pageIndex = -1;


                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                // e_Info joins the student login and the term text with '#', for example
                // "stu01#2018-2019学年 上学期", so the year and term labels must already hold their
                // final values when this runs.
                string e_Info= JiaJieMi.EncodeStr(this.UserLogin+"#"+lab_StartYear.Text+"-"+lab_EndYear.Text+"学年 "+lab_StuTerm.Text);

                reStr = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, e_Info));
                // The services used here report failure as text containing "ERROR:"; the text
                // after that prefix is shown, IFShow is cleared so AddRecord_Load stops, and the
                // grid stays unbound.
                if (reStr.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(reStr.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    List<ProjectViewModel> list = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(reStr);
                    // InitFinishState refreshes stateList first. If its query fails, IFShow is
                    // cleared and a message shown, but this method still continues with whatever
                    // stateList held before.
                    InitFinishState();
                    // Copies each known finish state onto the project with the same ProjectID;
                    // projects with no entry in stateList keep the FinishState the status query
                    // returned.
                    foreach (ProjectViewModel proModel in stateList)
                    {
                        if (list.Where(s => s.ProjectID == proModel.ProjectID).Count() > 0)
                        {
                            list.Where(s => s.ProjectID == proModel.ProjectID).FirstOrDefault().FinishState = proModel.FinishState;
                        }
                    }
                    //过滤当前学段的操作时间配置项目
                    if (TimeList != null)
                    {
                        // Keeps only settings for the student's phase and the "项目信息录入" (project
                        // information entry) function. The field itself is replaced, so everything
                        // after this sees only the filtered list.
                        TimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "项目信息录入").ToList();
                    }

                    //处理管理员审核
                    string CurrentClass = lab_StuClass.Text.Substring(5);
                    // lab_StuClass holds Grade + "级" + Class + "班", so with a four-digit grade
                    // Substring(5) leaves the class: "2020级5班" gives "5班", and a shorter text
                    // throws into the catch below. Grade must equal CurrentGrade exactly, while
                    // Class only has to contain that text, so a permission whose Class reads
                    // "4班,5班" matches too.
                    List<string> teaProjectIDs = TeaList.Where(s => s.Grade == CurrentGrade && s.Class.Contains(CurrentClass)).Select(s => s.ProjectID).ToList();
                    List<ProjectViewModel> teaProList = new List<ProjectViewModel>();

                    foreach (ProjectViewModel proModel in list)
                    {
                        // Projects outside the permitted ids are dropped and never appear in
                        // dgv_project. A kept project is closed when any filtered time setting for
                        // it has IFOpen "否" (no); its state then becomes "未开放" (not open), the
                        // value AddRecord_Load, changeproject and RefreshPanel test. Otherwise the
                        // picture shows "完成" (done) or not done.
                        if (teaProjectIDs.Contains(proModel.ProjectID))
                        {
                            //当前项目有时间限制，且时间为不开放，则显示成未开放,添加图片
                            if (TimeList != null && TimeList.Where(s => s.ProjectID == proModel.ProjectID && s.IFOpen == "否").Count() > 0)
                            {
                                proModel.FinishState = "未开放";
                                proModel.picture = ImageHelper.GetImage("未开放", "png");
                            }
                            else
                            {
                                if (proModel.FinishState == "完成")
                                {
                                    proModel.picture = ImageHelper.GetImage("完成", "png");
                                }
                                else
                                {
                                    proModel.picture = ImageHelper.GetImage("未完成", "png");
                                }
                            }
                            teaProList.Add(proModel);
                        }
                    }
                    // AutoGenerateColumns was turned off in AddRecord_Load, so each designer
                    // column takes its value through DataPropertyName, and the hidden ProjectID,
                    // FinishState, 是否提交 and 是否教师评价 columns become readable by name.
                    dgv_project.DataSource = teaProList;
                    //找到第一个开放的项目下标
                    for (int lp = 0; lp < teaProList.Count; lp++)
                    {
                        // Takes the first row that is not closed. If every row is closed,
                        // FirstProjectIndex keeps its earlier value, 0 on a new form, so
                        // AddRecord_Load still opens that row, with submit disabled and the
                        // not-open message shown once the form appears.
                        ProjectViewModel pro = teaProList[lp];
                        if (pro.FinishState != "未开放")
                        {
                            FirstProjectIndex = lp;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IFShow = false;
                // The text matched here is the WCF notice that the channel closed because the
                // server shut down; that case is shown as a connection timeout, and every other
                // exception as a general initialisation failure. The same test recurs throughout
                // this class.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {

                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
            }
        }
        /// <summary>
        /// Loads the operate-time settings that decide which projects are open. The query covers
        /// the user's role, organisation and phase, with "-1" for the setting and function ids and
        /// "全部" (all) for projects; InitialCombo later narrows the list to the student's phase. On
        /// failure IFShow is cleared, which stops AddRecord_Load.
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                OperateTimeAttributes_ChaXun attr = new OperateTimeAttributes_ChaXun();
                attr.RoleID = roleid;
                attr.OragnID = organid;
                attr.OTSettingID = "-1";
                attr.FunctionID = "-1";
                attr.PhaseID = phaseID == "" ? "-1" : phaseID;
                attr.ProjectID = "全部";

                string strattributes = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(attr);
                // Unlike InitialCombo, which sends -1 for both, this query asks for page 1 with
                // the configured maximum as page size.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string reStr = string.Empty;

                // The sign is computed here from the raw credentials instead of being taken from
                // e_strSign, and every argument is encoded except the trailing "1".
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);

                reStr = ServicesAPI.Connect(proxy =>
                  proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac),JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()),"1"));
                if (reStr.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(reStr.Substring("ERROR:".Length), "3");
                    return;
                }
                // Only a successful reply replaces TimeList; after an error or exception it keeps
                // its initial empty list.
                TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(reStr);
            }
            catch (Exception ex)
            {
                IFShow = false;
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
            }
        }
        /// <summary>
        /// Load handler that runs the whole start-up chain. It resets the static attachment-change
        /// flag, fixes the student login, builds the encoded credentials, then loads operate times,
        /// student details and the project list, stopping at the first failure through IFShow. When
        /// a usable first row exists it selects FirstProjectIndex, reads that project's flags and
        /// builds the input panel through RefreshPanel.
        /// </summary>
        private void AddRecord_Load(object sender, EventArgs e1)
        {
            // addFile.if_firstaddfile is static and shared with every attachment control, so it is
            // cleared first; otherwise a change left over from another form would make checkedit
            // report unsaved edits here.
            addFile.if_firstaddfile = false;

            userlogin = this.UserLogin;
            // The credentials are encoded once into the static fields that every later service
            // call sends; the sign is built from the raw values before they are encoded.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            CheckForIllegalCrossThreadCalls = false;
            //初始化dgv_project
            dgv_project.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only the designer columns exist, which matters because
            // the code reads cells by their names, such as "FinishState" and "是否教师评价".
            dgv_project.EnableHeadersVisualStyles = false;

            //初始化阶段操作时间集合
            InitialTimeList();

            // Order matters: InitialTimeList has already filled TimeList, and InitialCombo filters
            // it by phase and needs the class, grade, phase and term labels that InitStudentInfo
            // fills, so InitStudentInfo must run between them.
            if (IFShow)
            {
                InitStudentInfo();
            }
            // Read after InitStudentInfo so it holds the student's phase; if that step failed, the
            // label still shows its designer text, but InitialCombo is skipped anyway.
            currentPhaseName = lab_StuPhase.Text;
            if (IFShow)
            {
                InitialCombo();
            }
            if (IFShow)
            {
                string strRoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                string reStr = string.Empty;
                // A project is opened only when the grid has rows and its first row carries a
                // ProjectID value.
                if (dgv_project.Rows.Count > 0 && dgv_project.Rows[0].Cells[1].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells[0].Value.ToString();
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                    // Moving the binding position makes that row dgv_project.CurrentRow, which
                    // RefreshPanel reads to pick hint texts, and dgv_project_row remembers it so a
                    // later click on another row can ask about unsaved edits.
                    dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                    dgv_project_row = FirstProjectIndex;
                    // currentProjectIFOpen carries the row's FinishState text; RefreshPanel
                    // disables submit when it is "未开放" and AddRecordTea_Shown shows the not-open
                    // message for it.
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
        

                    //查询项目录入属性
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    // The attribute reply goes to RefreshPanel as it is; RefreshPanel handles an
                    // error text itself.
                    reStr = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    // The hidden columns hold "是" (yes) or another value, and only "是" sets a
                    // flag. IFTeaPingJia makes RefreshPanel build read-only controls, and IFTiJiao
                    // blocks btn_BaoCun_Click. A null cell throws here.
                    IFTeaPingJia = (dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? 1 : 0) == 1;
                    IFTiJiao = (dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? 1 : 0) == 1;
                    RefreshPanel(reStr);
                }
            }
        }

        private void InitImage()
        {
            // Stretch makes the small bar images and the button images fill their picture boxes;
            // the images come from ImageHelper by name, and the mouse handlers later swap the
            // button images using the same naming pattern.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            btn_BaoCun.BackgroundImageLayout = ImageLayout.Stretch;
            pic_TiJiao.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Return.BackgroundImageLayout = ImageLayout.Stretch;


            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
            pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
            // Default image of the picture column, displayed in cells whose bound picture value is
            // empty.
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }
        private void InitStudentInfo()
        {
            // Fills the student header from GetUserInfo and the school-year and term labels from
            // the server clock, then shifts the header labels to fit the new text widths. An error
            // reply clears IFShow and stops before any label changes.
            string e_UserLogin = JiaJieMi.EncodeStr(userlogin);
            string reStr = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));
            if (reStr.Contains("ERROR:"))
            {
                IFShow = false;
                // Substring(6) drops the six characters of "ERROR:", the same cut other methods
                // write as "ERROR:".Length.
                ShowTiShi(reStr.Substring(6), "3");
                return;
            }
            List<UserInfoViewModel> userinfos = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(reStr);
            lab_StuName.Text = userinfos[0].Name;
            lab_StuPhase.Text = userinfos[0].Phase;
            // Only the first user record is used. InitialCombo later slices the class label with
            // Substring(5), and CurrentGrade keeps the "级" suffix because it is compared with the
            // Grade values in TeaList in that form.
            lab_StuClass.Text = userinfos[0].Grade + "级" + userinfos[0].Class + "班";
            CurrentGrade = userinfos[0].Grade + "级";

            // The term comes from the server's time rather than the local clock.
            DateTime dateTime = ((string)ServicesAPI.Connect(proxy => proxy.GetServiceTime())).ToDateTime();
            int month = dateTime.Month;
            int year = dateTime.Year;
            // September to December starts a new school year: October 2019 gives 2019-2020 上学期
            // (first term). January and February still belong to the first term that began the
            // autumn before: January 2020 gives 2019-2020 上学期. March to August gives the second
            // term, 下学期: May 2020 gives 2019-2020 下学期.
            if (month == 9 || month == 10 || month == 11 || month == 12)
            {
                lab_StartYear.Text = year.ToString();
                lab_EndYear.Text = (year + 1).ToString();
                lab_StuTerm.Text = "上学期";
            }
            else if (month == 2 || month == 1)
            {
                lab_StartYear.Text = (year - 1).ToString();
                lab_EndYear.Text = year.ToString();
                lab_StuTerm.Text = "上学期";
            }
            else
            {
                lab_StartYear.Text = (year - 1).ToString();
                lab_EndYear.Text = year.ToString();
                lab_StuTerm.Text = "下学期";
            }

            studentNo = userinfos[0].IDNumber;


            // The labels are AutoSize, so longer text widens them. b is the name label's growth
            // over its designer width of 39 pixels and shifts everything to its right; c is the
            // class label's growth over 79 pixels, never negative, and shifts the year and term
            // labels too. A 55-pixel name and a 95-pixel class give b = 16 and c = 16, so the
            // phase moves 16 pixels and the year labels 32. A narrower name makes b negative.
            int b = lab_StuName.Size.Width - 39;
            int c = lab_StuClass.Size.Width > 79 ? lab_StuClass.Size.Width - 79 : 0;
            lab_StuPhase.Location = new System.Drawing.Point(lab_StuPhase.Location.X + b, 30);
            lab_StuClass.Location = new System.Drawing.Point(lab_StuClass.Location.X + b, 30);
            lab_StartYear.Location = new System.Drawing.Point(lab_StartYear.Location.X + b + c, 30);
            lab_EndYear.Location = new System.Drawing.Point(lab_EndYear.Location.X + b + c, 30);
            label7.Location = new System.Drawing.Point(label7.Location.X + b + c, 30);
            label9.Location = new System.Drawing.Point(label9.Location.X + b + c, 30);
            lab_StuTerm.Location = new System.Drawing.Point(lab_StuTerm.Location.X + b + c, 30);
        }
        private void InitFinishState()
        {
            // Fetches the finish state of each project for this student and term into stateList.
            // The term reads "<start>-<end>学年 <term>", for example "2018-2019学年 上学期", and the
            // student is identified by studentNo, so InitStudentInfo must have run. On error the
            // list is left unchanged and IFShow is cleared.
            string StudentNO = studentNo;

            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string e_StudentNo = JiaJieMi.EncodeStr(StudentNO);
            string e_term = JiaJieMi.EncodeStr(term);
            string reStr = ServicesAPI.Connect(proxy =>
                proxy.ChaXun_ProjectFinishState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentNo, e_term));
            if (reStr.Contains("ERROR:"))
            {
                IFShow = false;
                ShowTiShi(reStr.Substring("ERROR:".Length), "3");
            }
            else
            {
                stateList.Clear();
                stateList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(reStr);
            }
        }
        //创建属性录入panel
        private void RefreshPanel(string backmessage)
        {
      
            // Rebuilds the input area for the project in nProjectID from the attribute reply in
            // backmessage. It sets the submit state, loads file limits and saved values, counts
            // stored attachments, then adds a header, one control per attribute chosen by type and
            // length, and one attachment control, growing pnlKong until it needs a scroll bar.
            // Each control's Name holds its AttributeID and its Tag its kind, which the save
            // handlers rely on.
            if (IFTeaPingJia)
            {
                pic_TiJiao.Enabled = false;//教师评价之后，不能提交
            }
            else
            {
                pic_TiJiao.Enabled = true;
            }

            // This assignment replaces the one above, so the final Enabled state depends only on
            // whether the project is open; btn_ok_Click checks the evaluation flag itself.
            pic_TiJiao.Enabled = currentProjectIFOpen == "未开放" ? false : true;
            // An error reply only shows a message; pnlKong keeps the controls of the project shown
            // before.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Both calls must come before the controls are built: GetProjectFileInfo sets
                // fileNum and fileSezeStr for the attachment control, and RefreshData fills
                // attrValueList, from which each control takes its saved value.
                GetProjectFileInfo();//在远程服务器查找相关项目允许上传的文件个数、类容和每项的总大小
                RefreshData();
                //查询附件
                int fuCount = 0;
                string reStr2 = string.Empty;
                // Attachments already stored for this student, project and term. Only their count
                // is kept here and the reply is parsed again for the attachment control; on error
                // the count stays 0, a message is shown and building continues.
                projectannex pa = new projectannex();
                pa.ProjectID = nProjectID;
                pa.UserLogin = userlogin;

                pa.Term = lab_StartYear.Text+"-"+lab_EndYear.Text+"学年 "+lab_StuTerm.Text;

                string strattributes2 = JsonSerializer.DataContractJsonSerialize<projectannex>(pa);
                string e_strattribute2 = JiaJieMi.EncodeStr(strattributes2);

                

                reStr2 = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew_TempTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));

                if (reStr2.Contains("ERROR:"))
                {
                    ShowTiShi(reStr2.Substring(6), "3");
                }
                else
                {
                    fuCount = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(reStr2).Count;
                }

                // The panel is emptied and reset to almost zero height; int_y then advances by
                // each control's height plus one pixel, so controls stack with a one-pixel gap.
                pnlKong.Visible = true;
                pnlKong.Controls.Clear();
                pnlKong.Height = 2;
                bool IFScroll = false;
                int int_y = 1;
                int pnlWidth = pnlKong.Width;

                //创建动态控件
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                }
                else if (backmessage.Trim() != "")
                {
                    // A non-empty reply is parsed into the attribute list; a blank one adds
                    // nothing and ends with the "缺少数据" (missing data) message.
                    recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);
                    // The header row is named "title" so the save handlers skip it; every other
                    // control in pnlKong needs a Tag, since those handlers call Tag.ToString() on
                    // it.
                    LabelTwo lab_RecordTiShi = new LabelTwo();
                    lab_RecordTiShi.Name = "title";
                    lab_RecordTiShi.Location = new Point(1, int_y);
                    lab_RecordTiShi.Width = pnlWidth;
                    lab_RecordTiShi.TiShi("内容标题", "录入内容");
                    pnlKong.Controls.Add(lab_RecordTiShi);
                    int_y += lab_RecordTiShi.Height + 1;

                    foreach (RecordAttributess item in recordAttributessesList)
                    {
                        // The caption gets "(必填)" (required) only when AttributeValueIFNull is
                        // exactly "否"; any other value, null included, gives "(选填)" (optional). An
                        // attribute "心得" with "否" shows as "心得(必填)".
                        string rongqi = item.AttributeName;
                        if (item.AttributeValueIFNull != null && item.AttributeValueIFNull == "否")
                        {
                            rongqi += "(必填)";
                        }
                        else
                        {
                            rongqi += "(选填)";
                        }
                        // "学生记录选择" attributes become a drop-down built from AttributeValueRange;
                        // the Tag "meiju" makes the save handlers take the combo text without any
                        // required or length check.
                        if (item.AttributeType == "学生记录选择")
                        {

                            string controlName = item.AttributeID.ToString();
                            LabelDropDown ldd = new LabelDropDown();
                            ldd.txt.TextChanged += new EventHandler(Control_TextChanged);//文字修改事件
                            ldd.cmb.SelectedIndexChanged += new EventHandler(Cmb_SelectedIndexChanged);//下拉框修改事件
                            ldd.Name = controlName;
                            ldd.Tag = "meiju";
                            ldd.Location = new Point(1, int_y);
                            ldd.Width = pnlWidth;

                            string TiShiText = string.Empty;

                            // The saved value is the first entry in attrValueList with the same
                            // AttributeID; an empty saved value is treated the same as none.
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    TiShiText = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }

                            if (TiShiText != "")
                            {
                                ldd.TiShi(rongqi, item.TiShi, item.AttributeValueRange, TiShiText, true);
                                ldd.RefreshContent(rongqi, TiShiText);
                            }
                            else
                            {
                                ldd.TiShi(rongqi, item.TiShi, item.AttributeValueRange, "", true);
                            }
                            ldd.IFNull(item.AttributeValueIFNull, item.TiShi);
                            // Turns scrolling on when the panel already reaches within 10 pixels
                            // of panel2's bottom, or would after adding this control. With panel2
                            // 573 pixels high, a panel bottom of 540 and a 40-pixel control, 550
                            // is below 573 but 590 is above, so scrolling starts. Once set,
                            // IFScroll stays true for the rest of the build.
                            if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + ldd.Height > panel2.Height)))
                            {
                                IFScroll = true;
                            }
                            // Called after every control, so the panel switches to a fixed height
                            // with a scroll bar as soon as the content no longer fits.
                            SetPanelScroll(IFScroll);
                            // After teacher evaluation the drop-down is made read-only before it
                            // is added.
                            if (IFTeaPingJia)
                            {
                                ldd.OnlyRead();
                            }
                            pnlKong.Controls.Add(ldd);
                            int_y += ldd.Height + 1;
                        }
                        else
                        {
                            //文本框
                            //文字修改事件添加
                            //文本框两种，单行与多行，根据AttributeValueType的nvarchar()中括号后不同赋值不同
                            int nvcharCount = 0;
                            // Reads the length from a type such as "nvarchar(300)": Substring(9)
                            // removes "nvarchar(" leaving "300)", and dropping the last character
                            // gives 300. Types without "nvarchar" keep 0 and get a single-line
                            // box; a non-numeric length throws.
                            if (item.AttributeValueType.Contains("nvarchar"))
                            {
                                string xxx = (item.AttributeValueType.Substring(9));
                                xxx = xxx.Substring(0, xxx.Length - 1);
                                nvcharCount = Convert.ToInt32(xxx);
                            }

                            // The length picks the control: 100-199 gives LabelMultiTxtOne with
                            // Tag 100, 200-399 LabelMultiTxt with Tag 200, 400-500
                            // LabelMultiTxtMore with Tag 500, anything else LabelTxt with Tag 0.
                            // The save handlers check tags 100, 200 and 500 only for required
                            // input, and Tag 0 also for length.
                            if (nvcharCount >= 200 && nvcharCount < 400)
                            {
                                string controlName = item.AttributeID.ToString();
                                LabelMultiTxt lmt = new LabelMultiTxt();
                                lmt.txt.TextChanged += new EventHandler(Control_TextChanged);//文字修改事件
                                lmt.Name = controlName;
                                lmt.Tag = 200;
                                lmt.Location = new Point(1, int_y);
                                lmt.Width = pnlWidth;
                                string TiShiText = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        TiShiText = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (TiShiText != "")
                                {
                                    lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    lmt.RefreshContent(rongqi, TiShiText);
                                }
                                else
                                {
                                    // With no saved value, a project already marked "完成" (done)
                                    // shows no hint text, while any other or missing state shows
                                    // the attribute's hint. This reads dgv_project.CurrentRow, so
                                    // a current row must exist while the panel is built.
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        lmt.TiShi(rongqi, "", nvcharCount);
                                    }
                                    else
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                }

                                lmt.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + lmt.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                if (IFTeaPingJia)
                                {
                                    lmt.NoShow();
                                    lmt.OnlyRead();//教师评价之后，不能修改
                                }
                                pnlKong.Controls.Add(lmt);
                                int_y += lmt.Height + 1;
                            }
                            else if (nvcharCount >= 400 && nvcharCount <= 500)
                            {
                                string controlName = item.AttributeID.ToString();
                                LabelMultiTxtMore lmt = new LabelMultiTxtMore();
                                lmt.txt.TextChanged += new EventHandler(Control_TextChanged);//文字修改事件
                                lmt.Name = controlName;
                                lmt.Tag = 500;
                                lmt.Location = new Point(1, int_y);
                                lmt.Width = pnlWidth;
                                string TiShiText = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        TiShiText = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (TiShiText != "")
                                {
                                    lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    lmt.RefreshContent(rongqi, TiShiText);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        lmt.TiShi(rongqi, "", nvcharCount);
                                    }
                                    else
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                }

                                lmt.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + lmt.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                if (IFTeaPingJia)
                                {
                                    lmt.NoShow();
                                    lmt.OnlyRead();//教师评价之后，不能修改
                                }
                                pnlKong.Controls.Add(lmt);
                                int_y += lmt.Height + 1;
                            }
                            else if (nvcharCount >= 100 && nvcharCount < 200)
                            {
                                string controlName = item.AttributeID.ToString();
                                LabelMultiTxtOne lmt = new LabelMultiTxtOne();
                                lmt.txt.TextChanged += new EventHandler(Control_TextChanged);//文字修改事件
                                lmt.Name = controlName;
                                lmt.Tag = 100;
                                lmt.Location = new Point(1, int_y);
                                lmt.Width = pnlWidth;
                                string TiShiText = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        TiShiText = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (TiShiText != "")
                                {
                                    lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    lmt.RefreshContent(rongqi, TiShiText);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        lmt.TiShi(rongqi, "", nvcharCount);
                                    }
                                    else
                                    {
                                        lmt.TiShi(rongqi, item.TiShi, nvcharCount);
                                    }
                                }

                                lmt.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + lmt.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                if (IFTeaPingJia)
                                {
                                    lmt.NoShow();
                                    lmt.OnlyRead();//教师评价之后，不能修改
                                }
                                pnlKong.Controls.Add(lmt);
                                int_y += lmt.Height + 1;
                            }
                            else
                            {
                                // Single-line box for every length outside 100-500, including
                                // attributes whose type held no nvarchar length; its Tag 0 makes
                                // the save handlers apply the length check.
                                string controlName = item.AttributeID.ToString();
                                LabelTxt txt = new LabelTxt();
                                txt.txt.TextChanged += new EventHandler(Control_TextChanged);//文字修改事件
                                txt.Name = controlName;
                                txt.Tag = 0;
                                txt.Location = new Point(1, int_y);
                                txt.Width = pnlWidth;
                                string TiShiText = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        TiShiText = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (TiShiText != "")
                                {
                                    txt.TiShi(rongqi, item.TiShi);
                                    txt.RefreshContent(rongqi, TiShiText);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        txt.TiShi(rongqi, item.TiShi);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        txt.TiShi(rongqi, "");
                                    }
                                    else
                                    {
                                        txt.TiShi(rongqi, item.TiShi);
                                    }
                                }

                                txt.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + txt.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                if (IFTeaPingJia)
                                {
                                    txt.OnlyRead();//教师评价之后，不能修改
                                }
                                pnlKong.Controls.Add(txt);
                                int_y += txt.Height + 1;
                            }
                        }
                    }




                    // The attachment control is added the same way whether or not attachments
                    // exist: ShowFile after teacher evaluation, addFile otherwise. Both are tagged
                    // "附件", which the save handlers recognise to read the chosen files, and both
                    // get the student, project, term, limits and the size and location callbacks.
                    try
                    {
                        //显示下载的附件（只读）
                        if (fuCount>0)
                        {
                            //当前项目允许上传附件

                            if (IFTeaPingJia)
                            {
                                // After evaluation the stored attachments are listed in a ShowFile
                                // control with FunctionName "教师录入" (teacher entry).
                                ShowFile file = new ShowFile();
                                file.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
                                file.Location = new Point(1, int_y);
                                file.Tag = "附件";
                                file.UserLogin = userlogin;
                                file.nProjectID = nProjectID;
                                file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                                file.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(reStr2);
                                file.GetSizeEvent1 += new ShowFile.GetSizeDelegate1(GetSizeEvent);
                                file.GetLocationEvent1 += new ShowFile.GetLocationDelegate1(GetLocationEvent);
                                file.Width = pnlWidth;
                                file.FunctionName = "教师录入";
                                file.TiShi("上传附件", fileNum, fileSize, "教师录入", fileSezeStr);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + file.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                pnlKong.Controls.Add(file);
                            }
                            else
                            {
                                // addFile.filePath is static, so it is cleared before each new
                                // addFile; otherwise files chosen for the previous project would
                                // be saved with this one.
                                addFile.filePath.Clear();

                                addFile file = new addFile();
                                file.TiShiFormEvent += new addFile.TiShiForm(ShowTiShi);
                                file.Location = new Point(1, int_y);
                                file.Tag = "附件";
                                file.UserLogin = userlogin;
                                file.nProjectID = nProjectID;
                                file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                                // The attachment reply is parsed again to give the control its
                                // list of stored files.
                                file.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(reStr2);
                                file.GetSizeEvent1 += new addFile.GetSizeDelegate1(GetSizeEvent);
                                file.GetLocationEvent1 += new addFile.GetLocationDelegate1(GetLocationEvent);
                                file.Width = pnlWidth;
                                file.TiShi("上传附件", fileNum, fileSize, "教师录入", fileSezeStr);

                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + file.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                pnlKong.Controls.Add(file);
                              
                            }


                          

                        }
                        else
                        {


                            // With no stored attachments the same controls are built; this
                            // ShowFile gets no FuJianList, while the addFile below still receives
                            // the parsed reply.
                            if (IFTeaPingJia)
                            {
                                ShowFile file = new ShowFile();
                                file.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
                                file.Location = new Point(1, int_y);
                                file.Tag = "附件";
                                file.UserLogin = userlogin;
                                file.nProjectID = nProjectID;
                                file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                                file.GetSizeEvent1 += new ShowFile.GetSizeDelegate1(GetSizeEvent);
                                file.GetLocationEvent1 += new ShowFile.GetLocationDelegate1(GetLocationEvent);
                                file.Width = pnlWidth;
                                file.FunctionName = "教师录入";
                                file.TiShi("上传附件", fileNum, fileSize, "教师录入", fileSezeStr);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + file.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                pnlKong.Controls.Add(file);
                            }
                            else
                            {
                                addFile.filePath.Clear();

                                addFile file = new addFile();
                                file.TiShiFormEvent += new addFile.TiShiForm(ShowTiShi);
                                file.Location = new Point(1, int_y);
                                file.Tag = "附件";
                                file.UserLogin = userlogin;
                                file.nProjectID = nProjectID;
                                file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                                // When the attachment query returned an error, parsing its text
                                // here throws and the catch below shows "获取附件信息失败" (failed to get
                                // attachment info).
                                file.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(reStr2);
                                file.GetSizeEvent1 += new addFile.GetSizeDelegate1(GetSizeEvent);
                                file.GetLocationEvent1 += new addFile.GetLocationDelegate1(GetLocationEvent);
                                file.Width = pnlWidth;
                                file.TiShi("上传附件", fileNum, fileSize, "教师录入", fileSezeStr);
                                if ((pnlKong.Bottom + 10 > panel2.Height) || ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + file.Height > panel2.Height)))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);
                                pnlKong.Controls.Add(file);



                            }

                        }


                        // labZhanShi and labZhanShi1 are shrunk to one-pixel gray lines placed
                        // just above and just below pnlKong, framing the input area; they are
                        // placed after all controls are added because pnlKong.Bottom changes while
                        // the panel grows.
                        labZhanShi.Visible = true;
                        labZhanShi.Height = 1;
                        labZhanShi.Width = pnlKong.Width;
                        labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);

                        labZhanShi1.Visible = true;
                        labZhanShi1.Height = 1;
                        labZhanShi1.Width = pnlKong.Width;
                        labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                    }
                    catch (Exception ex)
                    {
                        // The channel-closed text again means a connection timeout; any other
                        // error while adding the attachment control shows a generic failure, and
                        // the attribute controls already added stay in place.
                        if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        {
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        }
                        else
                        {

                            ShowTiShi("获取附件信息失败", "3");
                        }
                    }
                }
                else
                {
                    ShowTiShi("缺少数据", "3");
                }
            }
        }
        /// <summary>
        /// 下拉框文字改变代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marks the project as edited when any entry but the first is picked; index 0 does not
            // count as a change. OnInput is raised without a null check, so the caller must
            // subscribe before the panel is built.
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedIndex != 0)
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }
        /// <summary>
        /// 富文本框输入事件代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // The box counts as edited when its own Tag holds anything but "0", or when it holds
            // non-empty text not drawn in gray. Either way if_edited is set and OnInput(true)
            // tells the caller, and checkedit reports the change later.
            RichTextBox txt = sender as RichTextBox;
            if ((txt.Tag != null && txt.Tag.ToString() != "0") || (txt.Text != "" && txt.ForeColor != Color.Gray))
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }

        /// <summary>
        /// 文件输出框
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshAnnex(string backmessage)
        {

        }

        /// <summary>
        /// 隐藏或显示垂直滚动条
        /// </summary>
        /// <param name="IFScroll"></param>
        private void SetPanelScroll(bool IFScroll)
        {
            // In scroll mode the panel stops auto-sizing and takes panel2's height minus 50
            // pixels, 40 for its top offset and 10 spare, so with panel2 at 573 pixels it becomes
            // 523 high with a vertical scroll bar. Anchoring all four sides keeps that fit when
            // panel2 resizes, and the horizontal bar is turned off because the controls are built
            // at the panel's width.
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;

            }
            else
            {
                // Without scrolling the panel is anchored to the top-left only and grows with its
                // content.
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }

        }

        //查询学生已录入某个项目的属性值
        private void RefreshData()
        {
            // Loads the values already entered for this project, student and term into
            // attrValueList, from the same temp-table source as the attachment query in
            // RefreshPanel. An error reply leaves attrValueList as it was.
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = nProjectID;
            attr.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            attr.userlogin = userlogin;
            string reStr = string.Empty;
            string strattribute = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);
            reStr = ServicesAPI.Connect(proxy =>
               proxy.ChaXun_RecordValue_TempTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (reStr.Contains("ERROR:"))
            {
                ShowTiShi(reStr.Substring("ERROR:".Length), "3");
            }
            else
            {
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(reStr);

            }




        }

        /// <summary>
        /// 根据已有的附件获取当前项目最大个数，每个附件的最大限值
        /// </summary>
        private void GetProjectFileInfo()
        {

            try
            {
                // Loads the project's attachment limits. With no setting stored for the project,
                // the count and overall size default to 3 and the per-type limits come from
                // Global.Items "FileSetting" or the built-in "视频30|音频3|图片1|文档3"; otherwise the
                // count and limit text come from the setting. An error reply or any exception
                // leaves all previous limits in place.
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string reStr = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!reStr.Contains("ERROR:"))
                {
                    filesetting fs = JsonSerializer.DataContractJsonDeserialize<filesetting>(reStr);
                    if (fs == null)
                    {
                        //没有添加当前项目，则将每个文件的最大限值默认为3M
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = fs.FileCount;
                        fileSezeStr = fs.FileLength;
                    }
                    // FileTypeSize is recreated so limits from the previous project do not survive
                    // when a type is missing from the new text.
                    FileTypeSize = new AlneDor.Attributes.FileInfoSettingAttributes_ZHANSHI();

                    // Each part is a two-character type name followed by its limit in MB, so
                    // Substring(2) keeps the number: "视频30" sets shipinLength to 30 and "图片1" sets
                    // tupianLength to 1. Types not listed stay 0.
                    string[] TypeList = fileSezeStr.Split('|');

                    foreach (string type in TypeList)
                    {
                        if (type.Contains("图片")) FileTypeSize.tupianLength = type.Substring(2).ToDouble();
                        if (type.Contains("音频")) FileTypeSize.yinpinLength = type.Substring(2).ToDouble();
                        if (type.Contains("视频")) FileTypeSize.shipinLength = type.Substring(2).ToDouble();
                        if (type.Contains("文档")) FileTypeSize.wendangLength = type.Substring(2).ToDouble();
                    }


                }
            }
            catch (Exception)
            {
            }

        }


        //添加
        private void btn_ok_Click_原来的(object sender, EventArgs e)
        {

            try
            {
                // Submits the panel through XinJian_RecordValue: it starts with an empty
                // compression folder, collects and checks the values as btn_ok_Click does, checks
                // video duration, compresses oversized attachments, uploads them and removes
                // replaced files. Attachment failures call DeleteProjectRecord, and success marks
                // the row done without reloading the panel. A failed folder delete is tried once
                // more and then ignored.
                string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                if (Directory.Exists(strLocalPath))
                {
                    Directory.Delete(strLocalPath, true);
                }
            }
            catch (Exception)
            {
                try
                {
                    string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                    if (Directory.Exists(strLocalPath1))
                    {
                        Directory.Delete(strLocalPath1, true);
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                recordValue.TeacherName = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                string tmpStuName = lab_StuName.Text.Trim();
                recordValue.studentname = tmpStuName;
                recordValue.Userlogin = this.userlogin;
                recordValue.Term = lab_StartYear.Text  +"-"+ lab_EndYear.Text +"学年 "+ lab_StuTerm.Text;
                recordValue.valueList = new List<recordattributevalue>();
                if (true)
                {
                    foreach (Control vThisControl in pnlKong.Controls)
                    {
                        recordattributevalue item = new recordattributevalue();
                        if (vThisControl.Name == "title")
                        {
                            continue;
                        }

                        //附件的属性
                        if (vThisControl.Tag.ToString() == "附件")
                        {
                            FileList = addFile.getFilePath();
                            FileNameList = addFile.FileNameList;
                            continue;
                        }

                        #region 获取属性值
                        if (vThisControl.Tag.ToString() == "200" || vThisControl.Tag.ToString() == "500" || vThisControl.Tag.ToString() == "100")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                //提示文字不作为内容保存
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text  +"-"+ lab_EndYear.Text  +"学年 "+ lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "0")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;

                                RecordAttributess recordattibute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == vThisControl.Name).FirstOrDefault();

                                int nvcharCount1 = 0;
                                if (recordattibute.AttributeValueType.Contains("nvarchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(9));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount1 = Convert.ToInt32(xxx);
                                }
                                else if (recordattibute.AttributeValueType.Contains("varchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(8));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount1 = Convert.ToInt32(xxx);
                                }
                                if (item.AttributeValue.Length > nvcharCount1)
                                {
                                    ShowTiShi("'" + vThisControl.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", nvcharCount1), "2");
                                    return;
                                }
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "meiju")
                        {
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            item.AttributeValue = vThisControl.Controls[0].Controls["cmb"].Text;
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        }
                        recordValue.valueList.Add(item);
                        #endregion
                    }
                    recordValue.PhaseName = lab_StuPhase.Text;
                    string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
                    string e_strList = JiaJieMi.EncodeStr(strList);
                    string reStr = ServicesAPI.Connect(proxy =>
                        proxy.ChexkXinJian_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));
                    if (reStr.Contains("ERROR:"))
                    {
                        ShowTiShi(reStr.Substring("ERROR:".Length), "3");
                        return;
                    }
                    // This variant stores through XinJian_RecordValue after the pre-check; its
                    // sensitive-word message asks to change the words before submitting (提交).
                    string reStr1 = ServicesAPI.Connect(proxy =>
                        proxy.XinJian_RecordValue(strUserLogin,strList));
                    if (reStr1.Contains("ERROR:"))
                    {
                        if (reStr1.Contains("ERROR:MinGan*"))
                        {
                            string ss = this.labProjectName.Text + "中，" + reStr1.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                            ShowTiShi(ss, "3");
                            return;
                        }
                        else
                        {
                            ShowTiShi(reStr1.Substring("ERROR:".Length), "3");
                            return;
                        }
                    
                    }
                    else
                    {
                        if (reStr1 != "0")
                        {
                            nRecordID = reStr1;
                        }
                        
                    }

                    //添加了附件
                    DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                    // The rollback description names the student by displayed name, the same as in
                    // btn_ok_Click.
                    deleteRecordValue.ProjectID = nProjectID;
                    deleteRecordValue.RecordID = nRecordID;
                    deleteRecordValue.Userlogin = tmpStuName;
                    deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

              

                    List<AddAttrUrl> AddList = new List<AddAttrUrl>();
                    List<AddAttrUrl> AddList1 = new List<AddAttrUrl>();
                    ZongyasuoReturnStr = "";
                    foreach (AlneDor.Attributes.AttributevalueAdd add in FileList)
                    {
                        AddAttrUrl AddAttrUrl1 = new AddAttrUrl();
                        AddAttrUrl1.AddAttr = add;

                        if (!File.Exists(add.path))
                        {
                            DeleteProjectRecord(deleteRecordValue);
                            ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                            return;
                        }

                        string url = "";
                        add.studentname = tmpStuName;
                        url = strUrl + add.UserLogin + "/" + add.Term + "/" + add.ProjectID + "/" + add.strFileName;
                        AddAttrUrl1.AddUrl = url;
                    

                        FileInfo f = new FileInfo(add.path);

                

                        //校验视频时长不超过10分钟
                        if (f.Extension.ToUpper().Contains("MP4"))
                        {
                            string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                            bool IFTime = true;
                            IFTime = VideoTime(ffmpegPath, f.FullName);

                            if (!IFTime)
                            {
                                ShowTiShi("视频时长超过10分钟,请处理后重新上传", "3");
                                return;
                            }
                        }

                        double Filelength = 0;
                        string FileName = "";
                        if (f != null)
                        {
                            if (f.Extension.ToUpper().Contains("JPG"))
                            {
                                //图片格式
                                Filelength = FileTypeSize.tupianLength;
                                //返回类中如果对该类型没有设置大小则返回0
                                if (Filelength == 0)
                                {
                                    Filelength = 1;
                                }
                                FileName = "图片";
                            }
                            else if (f.Extension.ToUpper().Contains("MP4"))
                            {
                                //视频格式
                                Filelength = FileTypeSize.shipinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 30;
                                }
                                FileName = "视频";
                            }
                            else if (f.Extension.ToUpper().Contains("MP3"))
                            {
                                //音频格式
                                Filelength = FileTypeSize.yinpinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "音频";
                            }
                            else if (f.Extension.ToUpper().Contains("DOC") || f.Extension.ToUpper().Contains("DOCX"))
                            {
                                //文档格式3M
                                Filelength = FileTypeSize.wendangLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "文档";
                            }

                            double FileSizeDouble = 0;
                            if (f.Extension.ToUpper().Contains("MP4"))
                            {
                                // Videos are compared with a quarter of their limit, so with the
                                // default 30 MB any MP4 over 7.5 MB is compressed, while the
                                // worker still receives 30 MB as the limit its output must meet.
                                FileSizeDouble = Filelength / 4;
                            }
                            else
                            {
                                FileSizeDouble = Filelength;
                            }
                            double fileCount = f.Length / 1024.0 / 1024.0;
                            fileCount = Math.Round(fileCount, 2, MidpointRounding.AwayFromZero);

                            if (FileName != "文档" && fileCount > FileSizeDouble)
                            {
                                ProcessOperator processOperator = new ProcessOperator();
                                double YasuoFilelength = 0;

                                if (f.Extension.ToUpper().Contains("MP4"))
                                {
                                    YasuoFilelength = Filelength / 4;
                                    YasuoFilelength = Math.Round(YasuoFilelength, 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    YasuoFilelength = Filelength;
                                }
                                processOperator.MessageInfo = "文件" + f.Name + " 超过" + FileName + "限定大小" + YasuoFilelength + "M，正在压缩";
                                processOperator.BackgroundWork = this.FUJianYaSuo_DoWork;
                                processOperator.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;

                                FileViewModel fileViewModel = new FileViewModel();
                                fileViewModel.FileName = f.FullName;
                                fileViewModel.FileLength = (long)Filelength;
                                fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel);

                                if (ZongyasuoReturnStr.Length > 0)
                                {

                                }
                                else
                                {
                                    AddAttrUrl1.AddAttr.path = fileViewModel.FileName;
                                    AddAttrUrl1.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                    AddList.Add(AddAttrUrl1);
                                }
                            }
                            else
                            {
                                AddList.Add(AddAttrUrl1);
                            }
                        }
                    }

                    if (ZongyasuoReturnStr.Length > 0)
                    {
                        // Compression failures here call DeleteProjectRecord and then list the
                        // failed files.
                        DeleteProjectRecord(deleteRecordValue);
                        ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                        return;
                    }


                    if (AddList.Count > 0)
                    {
                        string AddListStr = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(AddList);
                        ProcessOperator processOperator1 = new ProcessOperator();
                        processOperator1.MessageInfo = "正在上传附件";
                        processOperator1.BackgroundWork = this.FUJianUp_DoWork;
                        processOperator1.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                        FileViewModel fileViewModel1 = new FileViewModel();
                        fileViewModel1.FileName = AddListStr;
                        fileViewModel1.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                        processOperator1.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel1);

                    }
                    if (errorStr.Length > 0)
                    {
                        DeleteProjectRecord(deleteRecordValue);
                        ShowTiShi(errorStr + "附件上传失败", "3");

                    }
                    else
                    {
                        //先删除重复的
                        List<string> deleteList = FileNameList;
                        //这边要覆盖的话，文件名要求和数据库里面一样
                        string deleteListStr = JsonSerializer.DataContractJsonSerialize<List<string>>(deleteList);
                        string e_deleteList = JiaJieMi.EncodeStr(deleteListStr);
                        string e_Userlogin = JiaJieMi.EncodeStr(this.userlogin);
                        string e_ProjectID = JiaJieMi.EncodeStr(nProjectID);
                        string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text+"-"+lab_EndYear.Text+"学年 "+lab_StuTerm.Text);
                        string reStr2 = ServicesAPI.Connect(proxy =>
                                proxy.ShanChu_ChongFuFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));
                        if (reStr2.Contains("ERROR:"))
                        {

                            if (reStr2.Contains("网络异常"))
                            {
                                DeleteProjectRecord(deleteRecordValue);

                                ShowTiShi(reStr2.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                DeleteProjectRecord(deleteRecordValue);

                                ShowTiShi("录入失败", "3");
                            }
                        }
                        else
                        {
                            ShowTiShi("录入成功", "1");
                            dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("完成", "png");
                            dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";
                        }

                    }


                    try
                    {
                        string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                        if (Directory.Exists(strLocalPath))
                        {
                            Directory.Delete(strLocalPath, true);
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                            if (Directory.Exists(strLocalPath1))
                            {
                                Directory.Delete(strLocalPath1, true);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }


                }
            }
            catch (Exception)
            {
                try
                {
                    string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                    if (Directory.Exists(strLocalPath))
                    {
                        Directory.Delete(strLocalPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                        if (Directory.Exists(strLocalPath1))
                        {
                            Directory.Delete(strLocalPath1, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Submit handler of pic_TiJiao. It refuses evaluated projects, reads every control in
            // pnlKong into recordValue with required and length checks, pre-checks and submits
            // through TiJiao_RecordValue_New, then compresses every non-document attachment,
            // uploads them and asks the server to remove replaced files. Attachment failures after
            // the record is stored call DeleteProjectRecord_NormalTable; success marks the row
            // done, reloads the flags and rebuilds the panel. Exceptions end in a silent cleanup.
            try
            {
                // Reads the flag from the current row's hidden column into a local that hides the
                // field of the same name, so this check follows the grid rather than the last
                // value loaded from the server.
                bool IFTeaPingJia = (dgv_project.CurrentRow.Cells["是否教师评价"].Value.ToString() == "是" ? 1 : 0) == 1;
                if (IFTeaPingJia)
                {
                    ShowTiShi("当前项目已进行教师评价，无法再进行修改", "2");
                    return;
                }
                // TeacherName is the logged-in account and Userlogin the student being edited; the
                // term text is built from the same labels as every query, so it matches the term
                // the panel was loaded for.
                recordValue.TeacherName = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                string tmpStuName = lab_StuName.Text.Trim();
                recordValue.studentname = tmpStuName;
                recordValue.Userlogin = this.userlogin;
                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                recordValue.valueList = new List<recordattributevalue>();
                if (true)
                {
                    // Controls are visited in the order RefreshPanel added them. The header is
                    // skipped, and the attachment control only supplies the static file list and
                    // names, so it adds no value row.
                    foreach (Control vThisControl in pnlKong.Controls)
                    {
                        recordattributevalue item = new recordattributevalue();
                        if (vThisControl.Name == "title")
                        {
                            continue;
                        }

                        //附件的属性
                        if (vThisControl.Tag.ToString() == "附件")
                        {
                            FileList = addFile.getFilePath();
                            FileNameList = addFile.FileNameList;
                            continue;
                        }

                        #region 获取属性值
                        // Multi-line boxes (tags 100, 200 and 500) are checked only for required
                        // input: when lab_IFNull contains "否", text that is empty or equal to the
                        // hint stops the whole save with a "请填写" (please fill in) message before
                        // any service call.
                        if (vThisControl.Tag.ToString() == "200" || vThisControl.Tag.ToString() == "500" || vThisControl.Tag.ToString() == "100")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                // The hint label may contain "\r\n" while a RichTextBox reports
                                // line breaks as "\n"; without the replacement a multi-line hint
                                // left in the box would not equal the label and would be saved as
                                // content.
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            // Text still equal to the hint is stored as an empty value, so
                            // untouched optional boxes save nothing.
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                //提示文字不作为内容保存
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "0")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;

                                // Single-line values also get a length limit from the attribute's
                                // type: "nvarchar(50)" and "varchar(50)" both give 50, the
                                // nvarchar test coming first because "nvarchar" also contains
                                // "varchar" and needs the longer cut. A 51-character entry then
                                // stops the save with a message.
                                RecordAttributess recordattibute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == vThisControl.Name).FirstOrDefault();

                                int nvcharCount = 0;
                                if (recordattibute.AttributeValueType.Contains("nvarchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(9));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount = Convert.ToInt32(xxx);
                                }
                                else if (recordattibute.AttributeValueType.Contains("varchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(8));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount = Convert.ToInt32(xxx);
                                }
                                if (item.AttributeValue.Length > nvcharCount)
                                {
                                    ShowTiShi("'" + vThisControl.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", nvcharCount), "2");
                                    return;
                                }
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "meiju")
                        {
                            // Drop-downs store their combo text as it is, with no required or
                            // length check.
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            item.AttributeValue = vThisControl.Controls[0].Controls["cmb"].Text;
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        }
                        recordValue.valueList.Add(item);
                        #endregion
                    }
                    recordValue.PhaseName = lab_StuPhase.Text;
                    recordValue.ProjectID = nProjectID;
                    string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
                    // Project "Pro004" may not be submitted empty: when every collected value is
                    // empty and addFile.FileNameList holds no .jpg file, the user is asked to
                    // write the diary text or attach a diary picture, the same wording lab_mylog
                    // shows.
                    if (recordValue.ProjectID == "Pro004")
                    {
                        List<string> jpgList = addFile.FileNameList;
                        if (recordValue.valueList.All(s => s.AttributeValue == "") && jpgList.Where(s => Path.GetExtension(s).ToLower() == ".jpg").Count() == 0)
                        {
                            ShowTiShi("请在“我的日记”右侧空白区域输入日记内容或单击“添加附件”按钮上传日记图片", "2");
                            return;
                        }
                    }
                    // The encoded record is first checked by ChexkXinJian_RecordValue; an error
                    // there stops before anything is stored, so nothing needs removing.
                    string e_strList = JiaJieMi.EncodeStr(strList);
                    string reStr = ServicesAPI.Connect(proxy =>
                        proxy.ChexkXinJian_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));
                    if (reStr.Contains("ERROR:"))
                    {
                        ShowTiShi(reStr.Substring("ERROR:".Length), "3");
                        return;
                    }
                    // The submit itself sends the raw login and JSON. For an "ERROR:MinGan*" reply
                    // the text after that prefix is shown with the project name and a request to
                    // change the sensitive words (敏感词); other errors show their own text. A reply
                    // other than "0" becomes nRecordID.
                    string reStr1 = ServicesAPI.Connect(proxy =>
                        proxy.TiJiao_RecordValue_New(strUserLogin,strList));
                    if (reStr1.Contains("ERROR:"))
                    {
                        if (reStr1.Contains("ERROR:MinGan*"))
                        {
                            string ss = this.labProjectName.Text + "中，" + reStr1.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再保存";
                            ShowTiShi(ss, "3");
                            return;
                        }
                        else
                        {
                            ShowTiShi(reStr1.Substring("ERROR:".Length), "3");
                            return;
                        }
                    }
                    else
                    {
                        if (reStr1 != "0")
                        {
                            nRecordID = reStr1;
                        }

                    }

                    //添加了附件
                    DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                    // Describes the stored record so it can be removed when the attachment steps
                    // fail; Userlogin carries the displayed student name, not the login.
                    deleteRecordValue.ProjectID = nProjectID;
                    deleteRecordValue.RecordID = nRecordID;
                    deleteRecordValue.Userlogin = tmpStuName;
                    deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;



                    List<AddAttrUrl> AddList = new List<AddAttrUrl>();
                    List<AddAttrUrl> AddList1 = new List<AddAttrUrl>();
                    // The compression and upload completion handlers append to or overwrite these
                    // shared fields, so both are cleared before the attachments are processed.
                    ZongyasuoReturnStr = "";
                    errorStr = "";
                    foreach (AlneDor.Attributes.AttributevalueAdd add in FileList)
                    {
                        AddAttrUrl AddAttrUrl1 = new AddAttrUrl();
                        AddAttrUrl1.AddAttr = add;
              
                            // A chosen file that no longer exists removes the stored record and
                            // stops.
                            if (!File.Exists(add.path))
                            {
                                DeleteProjectRecord_NormalTable(deleteRecordValue);
                                ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                                return;
                            }
                        
                        string url = "";
                        add.studentname = tmpStuName;
                        url = strUrl + add.UserLogin + "/" + add.Term + "/" + add.ProjectID + "/" + add.strFileName;
                        AddAttrUrl1.AddUrl = url;

                        FileInfo f = new FileInfo(add.path);

                        double Filelength = 0;
                        string FileName = "";
                        if (f != null)
                        {
                            // The limit in MB comes from FileTypeSize by extension, with these
                            // defaults when it is 0: 1 for JPG, 10 for MP4, 3 for MP3 and 3 for
                            // DOC or DOCX. Extensions are matched as substrings of the upper-cased
                            // extension; any other extension keeps limit 0 and an empty type name.
                            if (f.Extension.ToUpper().Contains("JPG"))
                            {
                                //图片格式
                                Filelength = FileTypeSize.tupianLength;

                                //返回类中如果对该类型没有设置大小则返回0
                                if (Filelength == 0)
                                {
                                    Filelength = 1;
                                }
                                FileName = "图片";
                            }
                            else if (f.Extension.ToUpper().Contains("MP4"))
                            {
                                //视频格式
                                Filelength = FileTypeSize.shipinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 10;
                                }
                                FileName = "视频";
                            }
                            else if (f.Extension.ToUpper().Contains("MP3"))
                            {
                                //音频格式
                                Filelength = FileTypeSize.yinpinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "音频";
                            }
                            else if (f.Extension.ToUpper().Contains("DOC") || f.Extension.ToUpper().Contains("DOCX"))
                            {
                                //文档格式3M
                                Filelength = FileTypeSize.wendangLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "文档";
                            }

                            double FileSizeDouble = 0;
                                FileSizeDouble = Filelength;
                            // File size in MB, rounded to two places with midpoints away from
                            // zero: 1,572,864 bytes is exactly 1.5. The compression worker uses
                            // the same rounding.
                            double fileCount = f.Length / 1024.0 / 1024.0;
                            fileCount = Math.Round(fileCount, 2, MidpointRounding.AwayFromZero);


                            // Every file except documents goes through the compression worker,
                            // whether or not it exceeds its limit; only the progress text differs.
                            // A 0.4 MB JPG with a 1 MB limit is still passed in, and the worker
                            // leaves it unchanged because it is under half the limit.
                            if (FileName != "文档")
                            {
                                ProcessOperator processOperator = new ProcessOperator();
                                double YasuoFilelength = 0;

                                    YasuoFilelength = Filelength;
                                if (fileCount > FileSizeDouble)
                                {
                                    processOperator.MessageInfo = "文件" + f.Name + " 超过" + FileName + "限定大小" + YasuoFilelength + "M，正在压缩";

                                }
                                else
                                {
                                    processOperator.MessageInfo = "文件" + f.Name + " 正在压缩";
                                }

                                processOperator.BackgroundWork = this.FUJianYaSuo_DoWork;
                                processOperator.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;

                                FileViewModel fileViewModel = new FileViewModel();
                                fileViewModel.FileName = f.FullName;
                                // The worker receives the limit in whole MB, truncated and at
                                // least 1: a 1.5 MB limit becomes 1, and the 0 limit of an unknown
                                // extension also becomes 1.
                                fileViewModel.FileLength = Math.Max(1L, (long)Filelength);
                                fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                   

                                // The code after this reads ZongyasuoReturnStr and the worker's
                                // changes to fileViewModel straight away, so it sees them only if
                                // Start has run FUJianYaSuo_DoWork and FUJianYaSuo_WorkerCompleted
                                // before returning. The Main form is reached four parents up.
                                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel);

                                // Once any file has failed, ZongyasuoReturnStr stays non-empty, so
                                // this file and every later one is left out of AddList.
                                if (ZongyasuoReturnStr.Length > 0)
                                {

                                }
                                else
                                {
                                    // On success the attachment points at the worker's output, and
                                    // FileLength holds that file's size in bytes, cast to int.
                                    AddAttrUrl1.AddAttr.path = fileViewModel.FileName;
                                    AddAttrUrl1.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                    AddList.Add(AddAttrUrl1);
                                }
                            }
                            else
                            {
                                AddList.Add(AddAttrUrl1);
                            }
                        }
                    }

                    // Any compression failure removes the stored record and lists the problems,
                    // with the trailing "、" that FUJianYaSuo_WorkerCompleted appends trimmed off.
                    if (ZongyasuoReturnStr.Length > 0)
                    {
                        DeleteProjectRecord_NormalTable(deleteRecordValue);
                        ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                        return;
                    }

                    // All attachments go up in one worker run: the serialized list travels in
                    // FileName, and FileLocalPath carries the five encoded credentials and the
                    // size text joined by '#'.
                    if (AddList.Count > 0)
                    {
                        string AddListStr = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(AddList);
                        ProcessOperator processOperator1 = new ProcessOperator();
                        processOperator1.MessageInfo = "正在上传附件";
                        processOperator1.BackgroundWork = this.FUJianUp_DoWork;
                        processOperator1.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                        FileViewModel fileViewModel1 = new FileViewModel();
                        fileViewModel1.FileName = AddListStr;
                        fileViewModel1.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                        processOperator1.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel1);

                    }
                    // errorStr is set by FUJianUp_WorkerCompleted; as with compression, it holds
                    // this upload's outcome only if the upload finished before Start returned.
                    if (errorStr.Length > 0)
                    {
                        DeleteProjectRecord_NormalTable(deleteRecordValue);
                        ShowTiShi(errorStr + "附件上传失败", "3");

                    }
                    else
                    {
                        //先删除重复的
                        List<string> deleteList = FileNameList;
                        //这边要覆盖的话，文件名要求和数据库里面一样
                        string deleteListStr = JsonSerializer.DataContractJsonSerialize<List<string>>(deleteList);
                        string e_deleteList = JiaJieMi.EncodeStr(deleteListStr);
                        string e_Userlogin = JiaJieMi.EncodeStr(this.userlogin);
                        string e_ProjectID = JiaJieMi.EncodeStr(nProjectID);
                        string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);
                        // The chosen file names are sent so the server can remove stored
                        // duplicates; a reply containing "网络异常" (network error) shows the server
                        // text, any other error shows "保存失败" (save failed), and both remove the
                        // stored record.
                        string reStr2 = ServicesAPI.Connect(proxy =>
                                proxy.ShanChu_ChongFuFile_NormalTableNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));
                        if (reStr2.Contains("ERROR:"))
                        {

                            if (reStr2.Contains("网络异常"))
                            {
                                DeleteProjectRecord_NormalTable(deleteRecordValue);

                                ShowTiShi(reStr2.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                DeleteProjectRecord_NormalTable(deleteRecordValue);

                                ShowTiShi("保存失败", "3");
                            }
                        }
                        else
                        {
                            // Success clears both change flags and tells the caller through
                            // OnInput(false), then marks the row done in the grid without
                            // reloading the list.
                            addFile.if_firstaddfile = false;
                            if_edited = false;
                            OnInput(this, new MyEventArgs(false));

                            ShowTiShi("保存成功", "1");
                            dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("完成", "png");
                            dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";

                            string reStrPro = string.Empty;
                            // The project is then reloaded: its attributes again, and
                            // ChaXun_Project_Status, whose reply reads "<submitted>#<evaluated>",
                            // so "是#否" sets IFTiJiao true and IFTeaPingJia false. RefreshPanel
                            // then rebuilds the panel from the stored values.
                            if (dgv_project.CurrentRow.Cells[1].Value != null)
                            {
                              
                                nProjectID = dgv_project.CurrentRow.Cells[1].Value.ToString();
                                //查询项目录入属性
                                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                reStrPro = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                                string e_Info = JiaJieMi.EncodeStr(userlogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text +"#"+nProjectID.ToString());
                                string reStrPeiZhi = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));
                                // This reply is tested for "ERROR" without the colon; on failure
                                // both buttons are disabled and the panel is hidden until another
                                // project is chosen.
                                if (!reStrPeiZhi.Contains("ERROR"))
                                {
                                    IFTiJiao = (reStrPeiZhi.Split('#')[0] == "是" ? 1 : 0) == 1;
                                         IFTeaPingJia = (reStrPeiZhi.Split('#')[1] == "是" ? 1 : 0) == 1;

                                }
                                else
                                {
                                    if (reStrPeiZhi.Contains("网络异常"))
                                    {
                                        ShowTiShi(reStrPeiZhi.Substring("ERROR:".Length), "3");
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
                                RefreshPanel(reStrPro);
                            }
                        }

                    }


                    // The compression folder is removed after every completed run; if the delete
                    // throws it is tried once more, and a second failure is ignored.
                    try
                    {
                        string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                        if (Directory.Exists(strLocalPath))
                        {
                            Directory.Delete(strLocalPath, true);
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                            if (Directory.Exists(strLocalPath1))
                            {
                                Directory.Delete(strLocalPath1, true);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }


                }
            }
            catch (Exception)
            {
                // Any exception during the submit ends here: only the folder cleanup runs and no
                // message is shown.
                try
                {
                    string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                    if (Directory.Exists(strLocalPath))
                    {
                        Directory.Delete(strLocalPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                        if (Directory.Exists(strLocalPath1))
                        {
                            Directory.Delete(strLocalPath1, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
               
            }

        }


        /// <summary>
        /// Returns false when ffmpeg reports a duration over ten minutes. Run with only an input,
        /// ffmpeg prints the stream details, including "Duration: HH:MM:SS.ss", to standard error,
        /// so that stream is collected and searched. "00:10:00.00" passes, while "00:10:00.50" and
        /// "01:02:03.00" fail. When no duration is found, for example because ffmpeg could not read
        /// the file, the result is true.
        /// </summary>
        private bool VideoTime(string ffmpegPath, string inputFile)
        {
            //ffmpeg -i

            bool result = true;

            string outputData = string.Empty;
            string errorData = string.Empty;


            Process ffmpegProc = new Process();
            ffmpegProc.StartInfo.FileName = ffmpegPath;

            // The input path is quoted so a path with spaces reaches ffmpeg as one argument.
            ffmpegProc.StartInfo.Arguments = " -i \"" + inputFile + "\"";

            ffmpegProc.StartInfo.UseShellExecute = false;
            ffmpegProc.StartInfo.CreateNoWindow = true;
            ffmpegProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            ffmpegProc.StartInfo.RedirectStandardOutput = true;
            ffmpegProc.StartInfo.RedirectStandardError = true;

            ffmpegProc.OutputDataReceived += (ss, ee) =>
            {
                outputData += ee.Data;

            };

            ffmpegProc.ErrorDataReceived += (ss, ee) =>
            {
                    errorData += ee.Data + "\r\n";
            };

            ffmpegProc.Start();

            ffmpegProc.BeginOutputReadLine();
            ffmpegProc.BeginErrorReadLine();
            // WaitForExit without a timeout also waits for the asynchronous output handlers to
            // finish, so errorData is complete before it is searched; the calling thread is
            // blocked until ffmpeg exits.
            ffmpegProc.WaitForExit();

           
            //Duration: 14:14:59.83, start: 0.000000, bitrate: 1538 kb/s
            Regex reDuration = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})", RegexOptions.Compiled);

            Match m = reDuration.Match(errorData);
            if (m.Success)
            {
                // Any non-zero hour fails and minutes over 10 fail; at exactly 10 minutes only a
                // non-zero seconds part fails.
                var hour = double.Parse(m.Groups[1].Value);

                var mim = double.Parse(m.Groups[2].Value);
                var sec = double.Parse(m.Groups[3].Value);

                if (hour > 0)
                {
                    result = false;
                }
                else if (mim > 10 || (mim == 10 && sec > 0))
                {
                    result = false;
                }
            }

         

            return result;


        }
        /// <summary>
        /// 执行附件压缩【原来的】
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianYaSuo_DoWork原来(FileViewModel fileViewModel)
        {
            // Compresses one attachment with fixed settings: JPG through ConvertToJpeg with 10,
            // MP3 through ConvertToMp3 with "16k", MP4 through ConvertToMp4 with "15", "720k", 480
            // and true; other extensions stay unchanged. It reports results in the same
            // "<failures>#<too large>" form as FUJianYaSuo_DoWork and updates the file model the
            // same way.
            string Msg = "";
            string YasuoList = "";
            string returnStr = "";

            try
            {
                // 压缩结果的路径要交给 ffmpeg 与 GDI+（本机程序），按本系统的路径分隔符拼接
                string dirpath = Path.Combine(Application.StartupPath, "压缩文件夹") + Path.DirectorySeparatorChar;
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }


                //MP4 M4A WMA MP3
                FileInfo f = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce mr = new MediaReduce.MediaReduce();
                string Success = "";
                string YasuoReturn = "";



                string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                if (f != null)
                {
                    switch (f.Extension.ToUpper())
                    {
                        case ".JPG":
                            Success = mr.ConvertToJpeg(f.FullName, dirpath + f.Name, 10);
                            if (Success.Contains("ERROR"))
                            {
                                YasuoReturn = "ERROR";
                            }
                            else
                            {
                                f = new FileInfo(dirpath + f.Name);
                            }
                            break;
                        case ".MP3":
                            Success = mr.ConvertToMp3(ffmpegPath, f.FullName, "mp3", dirpath + f.Name, "16k");
                            if (Success.Contains("ERROR"))
                            {
                                YasuoReturn = "ERROR";
                            }
                            else
                            {
                                f = new FileInfo(dirpath + f.Name);
                            }
                            break;
                        case ".MP4":
                            Success = mr.ConvertToMp4(ffmpegPath, f.FullName, "mp4", dirpath + f.Name, "15", "720k", 480, true);
                            if (Success.Contains("ERROR"))
                            {
                                if (Success.Contains("ERROR:视频不是mp4格式"))
                                {

                                    YasuoReturn = f.Name + "不是mp4格式，无法进行压缩!";
                                }
                                else
                                {
                                    YasuoReturn = "ERROR";
                                }
                            }
                            else
                            {
                                f = new FileInfo(dirpath + f.Name);
                            }
                            break;
                        default:
                            break;
                    }
                }

                if (YasuoReturn.Length > 0)
                {
                    if (YasuoReturn == "ERROR")
                    {
                        Msg = Msg + f.Name + "压缩失败";
                    }
                }
                else
                {
                    double fileCount = f.Length / 1024.0 / 1024.0;
                    fileCount = Math.Round(fileCount, 2, MidpointRounding.AwayFromZero);

                    if (fileCount > fileViewModel.FileLength)
                    {
                        YasuoList = YasuoList + f.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }

                returnStr = Msg + "#" + YasuoList;
                fileViewModel.FileName = f.FullName;
                fileViewModel.FileLength = f.Length;
            }
            catch (Exception)
            {
            }




            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += (form as Main).ReturnResultEvent;
                        FormReturnEvent(returnStr);
                    }
                }
            }
        }

        /// <summary>
        /// 执行附件压缩
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianYaSuo_DoWork(FileViewModel fileViewModel)
        {
            // Worker that compresses one attachment into the 压缩文件夹 folder under the program
            // directory, using the configured settings. It receives the source path in FileName
            // and the limit in whole MB in FileLength; on return FileName names the file to upload
            // and FileLength its size in bytes. Its text result is handed to
            // Main.ReturnResultEvent.
            string Msg = "";
            string YasuoList = "";
            string returnStr = "";

            try
            {
                // 压缩结果的路径要交给 ffmpeg 与 GDI+（本机程序），按本系统的路径分隔符拼接
                string dirpath = Path.Combine(Application.StartupPath, "压缩文件夹") + Path.DirectorySeparatorChar;
                if (!Directory.Exists(dirpath))
                {
                    Directory.CreateDirectory(dirpath);
                }


                //MP4 M4A WMA MP3
                FileInfo f = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce mr = new MediaReduce.MediaReduce();
                string Success = "";
                string YasuoReturn = "";



                string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";

                // Limit in bytes: a 1 MB limit is 1,048,576 bytes.
                double maxLong = fileViewModel.FileLength * 1024 * 1024;
                // f starts as the source file and is switched to the compressed copy after each
                // successful conversion, so the size check and the returned path refer to the file
                // that will be uploaded.
                if (f != null)
                {
                    switch (f.Extension.ToUpper())
                    {
                        // JPG files fall into three bands. Above half the limit but below it, one
                        // conversion runs with multiple 1; above the limit, conversion starts at
                        // multiple_image and repeats with the multiple raised by one, deleting the
                        // previous output, until the result fits. Files at or under half the
                        // limit, or exactly at it, stay as they are. With a 1 MB limit, a 0.7 MB
                        // file gets one pass and a 0.3 MB file none.
                        case ".JPG":
                            long JPGSize = quality_image.ToInt32();
                            int JPGMultiple = multiple_image.ToInt32();
                            double minJPGLong = maxLong / 2.0;


                          

                            if (f.Length > minJPGLong && f.Length < maxLong)
                            {
                                Success = mr.ConvertToJpegBySize(f.FullName, dirpath + f.Name, JPGSize, 1);
                                if (Success.Contains("ERROR"))
                                {
                                    YasuoReturn = "ERROR";
                                }
                                else
                                {
                                    f = new FileInfo(dirpath + f.Name);
                                }

                             
                            }
                            else if (f.Length > maxLong)
                            {
                                Success = mr.ConvertToJpegBySize(f.FullName, dirpath + f.Name, JPGSize, JPGMultiple);
                                if (Success.Contains("ERROR"))
                                {
                                    YasuoReturn = "ERROR";
                                }
                                else
                                {
                                    FileInfo tempFileInfo = new FileInfo(dirpath + f.Name);
                                    int JPGMultiple1 = JPGMultiple + 1;
                                    while (tempFileInfo.Length > maxLong)
                                    {
                              
                                        File.Delete(dirpath + f.Name);
                                        Success = mr.ConvertToJpegBySize(f.FullName, dirpath + f.Name, JPGSize, JPGMultiple1);
                                        if (Success.Contains("ERROR"))
                                        {
                                            YasuoReturn = "ERROR";
                                            break;
                                        }
                                        else
                                        {
                                            tempFileInfo = new FileInfo(dirpath + f.Name);
                                            JPGMultiple1++;
                                        }
                                      
                                    }

                                    f = new FileInfo(dirpath + f.Name);
                                }
          
                            }




                            break;
                        // Every MP3 is converted with the configured audio settings, whatever its
                        // size.
                        case ".MP3":
                            Success = mr.ConvertToMp3ByTime(ffmpegPath, f.FullName, "mp3", dirpath + f.Name, time_audio, ar_audio);
                            if (Success.Contains("ERROR"))
                            {
                                YasuoReturn = "ERROR";
                            }
                            else
                            {
                                f = new FileInfo(dirpath + f.Name);
                            }
                            break;
                        // Every MP4 is converted with the configured video settings; a reply
                        // saying the video is not mp4 is kept apart from other errors.
                        case ".MP4":
                            int width = width_video.ToInt32();
                            bool presetbool = preset_video.ToString().ToBoolean();
                            Success = mr.ConvertToMp4ByTime(ffmpegPath, f.FullName, "mp4", dirpath + f.Name, time_video, zhenlv_video, malv_video, width, presetbool);
                            if (Success.Contains("ERROR"))
                            {
                                if (Success.Contains("ERROR:视频不是mp4格式，无法进行压缩!"))
                                {
                                    YasuoReturn = f.Name + "不是mp4格式，无法进行压缩!";
                                }
                                else
                                {
                                    YasuoReturn = "ERROR";
                                }
                            }
                            else
                            {
                                f = new FileInfo(dirpath + f.Name);
                            }
                            break;
                        default:
                            break;
                    }
                }


                // Only a plain "ERROR" becomes a "压缩失败" (compression failed) note. A successful
                // run is checked against the limit in MB rounded to two places, so 1.004 MB passes
                // a 1 MB limit while 1.006 MB, rounded to 1.01, gives a "压缩后仍超过限定大小" (still over
                // the limit after compression) note.
                if (YasuoReturn.Length > 0)
                {
                    if (YasuoReturn == "ERROR")
                    {
                        Msg = Msg + f.Name + "压缩失败";
                    }
                }
                else
                {
                    double fileCount = f.Length / 1024.0 / 1024.0;
                    fileCount = Math.Round(fileCount, 2, MidpointRounding.AwayFromZero);

                    if (fileCount > fileViewModel.FileLength)
                    {
                        YasuoList = YasuoList + f.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }

                // The result always has the form "<failure note>#<too-large note>". With both
                // parts empty it is just "#", which FUJianYaSuo_WorkerCompleted ignores. If
                // anything above throws, fileViewModel keeps the path and MB limit the caller put
                // in, and returnStr names the file as failed when the original is over the limit.
                returnStr = Msg + "#" + YasuoList;
                // From here FileLength is in bytes rather than MB, and FileName is the compressed
                // copy, or the original when no conversion ran.
                fileViewModel.FileName = f.FullName;
                fileViewModel.FileLength = f.Length;
            }
            catch (Exception)
            {
                if (File.Exists(fileViewModel.FileName) && new FileInfo(fileViewModel.FileName).Length / 1048576.0 > fileViewModel.FileLength)
                {
                    returnStr = Path.GetFileName(fileViewModel.FileName) + "压缩失败#";
                }
            }




            // The result goes to every open Main form, and only for FileState values 2 and 3 of
            // Global.ARRAY_FILESTATE; the callers set value 2. The event is cleared before
            // attaching, so exactly one handler receives each result.
            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += (form as Main).ReturnResultEvent;
                        FormReturnEvent(returnStr);
                    }
                }
            }
        }

        /// <summary>
        /// 附件压缩结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FUJianYaSuo_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Collects failure text across files. A result of exactly "#", both parts empty, is
            // ignored; anything longer is appended with a "、" separator, so "a.jpg压缩失败#" becomes
            // "a.jpg压缩失败#、". A background exception is shown in a plain MessageBox and adds
            // nothing.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                {
                    if (e.ResultInfo.Length > 1)
                    {
                        ZongyasuoReturnStr = ZongyasuoReturnStr + e.ResultInfo + "、";
                    }
                }
            }
            else
            {
                MessageBox.Show("异常:" + e.BackGroundException.Message);
            }
        }


        /// <summary>
        /// 删除插入的属性
        /// </summary>
        /// <param name="deleteRecordValue"></param>
        private void DeleteProjectRecord(DeleteRecordValue deleteRecordValue)
        {
        }

        //保存失败时删除已保存的记录
        private void DeleteProjectRecord_NormalTable(DeleteRecordValue deleteRecordValue)
        {
            // Asks the server to remove the record described by deleteRecordValue, sending the
            // encoded JSON with the static credentials; the reply is not examined.
            string strdele = JsonSerializer.DataContractJsonSerialize<DeleteRecordValue>(deleteRecordValue);
            string dele = JiaJieMi.EncodeStr(strdele);
            string reStr = ServicesAPI.Connect(proxy =>
                proxy.ShanChu_RecordValue_NormalTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, dele));
        }

        /// <summary>
        /// 返回分割前的url：如：http://files.example:8881/group1/M00/00/00/abc.jpg，返回http://files.example:8888/
        /// </summary>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        private string GetFileUrl(string strUrl)
        {
            // Keeps everything before the last ':' and appends ":8888/": "srv:8881/g/a.jpg" gives
            // "srv:8888/". Text with no ':' makes Substring throw.
            int num = strUrl.LastIndexOf(":");
            string url1 = strUrl.Substring(0, num);
            return url1 + ":8888/";
        }
        #region 文件上传下载

        /// <summary>
        /// 文件上传代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void FUJianUploadDelegate(FileViewModel fileViewModel);
        public event FUJianUploadDelegate FUJianUploadDelegateEvent;

        private void FUJianUp_DoWork(FileViewModel fileViewModel)
        {
            // Runs the upload through a temporary FileUpAndDown form: FuJianUploadEvent receives
            // the model, then the form is shown, closed and released. When a transfer form already
            // exists, the call does nothing.
            if (frmFileUpAndDown == null)
                {
                    frmFileUpAndDown = new FileUpAndDown();
                    FUJianUploadDelegateEvent = null;
                    FUJianUploadDelegateEvent += new FUJianUploadDelegate(frmFileUpAndDown.FuJianUploadEvent);
                    FUJianUploadDelegateEvent(fileViewModel);
                    frmFileUpAndDown.Show();
                    frmFileUpAndDown.Close();
                    frmFileUpAndDown = null;
                }

        }

        /// <summary>
        /// Turns the upload model's ErrorInfo into errorStr: the text after "ERROR:" on failure,
        /// empty on success. When the worker threw, errorStr changes only if ErrorInfo carries an
        /// error, so callers clear it before starting the upload.
        /// </summary>
        void FUJianUp_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo!=null&&e.FileViewModel.ErrorInfo.Contains("ERROR:"))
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
                if (e.FileViewModel.ErrorInfo!=null&&e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }

        /// <summary>
        /// 点击附件某行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_fujian_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region 文件上传下载

        /// <summary>
        /// 文件上传代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        public event BlockUploadDelegate BlockUploadDelegateEvent;

        /// <summary>
        /// Same transfer-form pattern as FUJianUp_DoWork, except the form is shown before
        /// UploadEvent runs.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);

                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// File state 3 with an error shows that error; file state 2 starts a second worker that
        /// records the uploaded file through UploadSave_DoWork. A worker exception shows "附件上传失败"
        /// (attachment upload failed).
        /// </summary>
        void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }

                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在保存附件。。。。";
                    processOperator.BackgroundWork = this.UploadSave_DoWork;
                    processOperator.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    processOperator.Start(e.FileViewModel);

                }
            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }
        }

        /// <summary>
        /// Stores the uploaded file's details through XinJian_ProjectFile and forwards the service
        /// reply to the open Main forms. An error reply is shown and nothing is forwarded;
        /// exceptions show a timeout or "附件保存失败" (attachment save failed) message.
        /// </summary>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;

    
            try
            {
                string strattribute = JsonSerializer.DataContractJsonSerialize<AlneDor.Attributes.AttributevalueAdd>(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(strattribute);
                string result = ServicesAPI.Connect(proxy =>
                    proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (result.Contains("ERROR:"))
                {
                    ShowTiShi(result.Substring("ERROR:".Length), "3");
                    return;
                }

                foreach (Form form in Application.OpenForms)
                {
                    if (form is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            FormReturnEvent = null;
                            FormReturnEvent += (form as Main).ReturnResultEvent;
                            FormReturnEvent(result);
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
                    ShowTiShi("附件保存失败", "3");
                }
            }
        }
        /// <summary>
        /// 完成保存文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Only errors with the "ERROR:XinXi" prefix are shown, without that prefix; other
            // error replies are dropped, and a reply without "ERROR:" counts as one more saved
            // attachment in annexCount.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else//保存文件成功
                {
                    annexCount++;
                }

            }
            else
            {
                ShowTiShi("附件保存失败", "3");
            }
        }
        #endregion
        #region 文件版作品下载
        /// <summary>
        /// 通过自动下载并获取附件的路径
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="strProjectID"></param>
        /// <param name="struserlogin"></param>
        /// <param name="strTerm"></param>
        /// <param name="ImagePath"></param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // Starts downloading one attachment to <program folder>\<login>\<FileName> and returns
            // that path as soon as the download worker has been started. It overwrites nProjectID,
            // userlogin and currentTerm with its arguments, so later queries on this form use
            // them. With ImagePath set, the file is fetched from that location directly; otherwise
            // Create_ProjectAnnexWeed is asked for the server location first.
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;
            string url2 = FileName;

            string LocalPath = "";
            LocalPath = Application.StartupPath + "\\" + userlogin;

            url2 = Application.StartupPath + "\\" + userlogin + "\\" + url2;
            if (!Directory.Exists(LocalPath))
            {
                Directory.CreateDirectory(LocalPath);
            }

            try
            {
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件";
                    processOperator.BackgroundWork = this.FUJianDownload_DoWork;
                    processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo tempi = new FileInfo(FileName);
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = url2;
                    processOperator.Start(fileViewModel);

                    return url2;
                }
                else
                {
                    projectannex attr = new projectannex();
                    attr.ProjectID = nProjectID;
                    attr.UserLogin = userlogin;
                    attr.FileName = FileName;
                    attr.Term = currentTerm;
                    string strattribute = JsonSerializer.DataContractJsonSerialize<projectannex>(attr);
                    string e_strattribute = JiaJieMi.EncodeStr(strattribute);

                    string reStr = ServicesAPI.Connect(proxy =>
                        proxy.Create_ProjectAnnexWeed(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattribute));
                    // A reply counts as usable when it is non-empty and has no "ERROR"; it then
                    // becomes the download source.
                    if (reStr.Length > 0 && !reStr.Contains("ERROR"))
                    {

                        try
                        {
                            ProcessOperator processOperator = new ProcessOperator();
                            processOperator.MessageInfo = "正在下载附件";
                            processOperator.BackgroundWork = this.FUJianDownload_DoWork;
                            processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo tempi = new FileInfo(FileName);
                            fileViewModel.FileName = reStr;
                            fileViewModel.FileLocalPath = url2;
                            processOperator.Start(fileViewModel);

                            return url2;
                        }
                        catch (Exception)
                        {
                            if (File.Exists(url2))
                            {
                                File.Delete(url2);
                            }
                            return "ERROR:附件下载失败";

                        }
                    }
                    else
                    {
                        // On failure any local file at the target path is removed. A network error
                        // returns the server text without its "ERROR:" prefix; every other failure
                        // returns "ERROR:附件下载失败" (attachment download failed).
                        if (File.Exists(url2))
                        {
                            File.Delete(url2);
                        }
                        if (reStr.Contains("网络异常"))
                        {
                            return reStr.Substring("ERROR:".Length);
                        }
                    }
                    return "ERROR:附件下载失败";

                }
            }
            catch (Exception)
            {
                if (File.Exists(url2))
                {
                    File.Delete(url2);
                }
                return "ERROR:附件下载失败";

            }
        }
        #endregion

        /// <summary>
        /// 文件下载代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;

        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // Same transfer-form pattern, calling FuJianDownloadEvent2 before the form is shown.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += new FUJianDownloadDelegate(frmFileUpAndDown.FuJianDownloadEvent2);

                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// Keeps the download error text, without its prefix, in errorStr_FUJianDownload, or clears
        /// it on success; after a worker exception it changes only when ErrorInfo carries an error.
        /// </summary>
        void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {

            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo!=null&&e.FileViewModel.ErrorInfo.Contains("ERROR:"))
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
        /// Asks Create_ProjectAnnex to prepare the named attachment for this project, student and
        /// currentTerm, then hands the reply to the first open Main form only.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            projectannex attr = new projectannex();
            attr.ProjectID = nProjectID;
            attr.UserLogin = userlogin;
            attr.FileName = fileViewModel.FileName;
            attr.Term = currentTerm;
 
            string strattribute = JsonSerializer.DataContractJsonSerialize<projectannex>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);

            string reStr = ServicesAPI.Connect(proxy =>
                proxy.Create_ProjectAnnex(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattribute));

            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += (form as Main).ReturnResultEvent;
                    FormReturnEvent(reStr);
                    break;
                }
            }
        }

        /// <summary>
        /// A successful reply is split on '-': part 0 is the server path and parts 1 and 2 are
        /// joined into the file name, so "p-abc-.jpg" gives path "p" and name "abc.jpg"; the reply
        /// needs at least three parts. The file is downloaded into &lt;program
        /// folder&gt;\&lt;login&gt;, created when missing.
        /// </summary>
        void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    string LocalPath = Application.StartupPath + "\\" + userlogin;
                    if (!Directory.Exists(LocalPath))
                    {
                        Directory.CreateDirectory(LocalPath);
                    }

                    string[] b = e.ResultInfo.Split('-');

                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件。。。。";
                    processOperator.BackgroundWork = this.Download_DoWork;
                    processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = LocalPath + "\\";
                    fileViewModel.FileServerPath = b[0];
                    fileViewModel.FileName = b[1] + b[2];
                    processOperator.Start(fileViewModel);
                }
            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }

        /// <summary>
        /// 方法下载代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;

        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Same transfer-form pattern, calling DownloadEvent before the form is shown.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);

                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// Errors are shown without their prefix; the success message appears only while path is
        /// non-empty.
        /// </summary>
        void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo!=null&&e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    if (path != "")
                    {
                        ShowTiShi("文件下载成功", "1");
                    }
                }


            }
            else
            {
                if (e.FileViewModel.ErrorInfo!=null&&e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }

        /// <summary>
        /// 当前项目是否有未保存的修改
        /// </summary>
        /// <returns></returns>
        public bool checkedit()
        {
            // True when either the static attachment flag from addFile or the field flag set by
            // the input handlers is set; the row-click and return handlers ask before leaving when
            // it is true.
            if (addFile.if_firstaddfile || if_edited)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Message box with the system title and a type code after '|': callers use "1" for
        /// success, "2" for prompts and "3" for errors. C# binds calls with exactly two arguments
        /// to the void overload further down, which needs no default value, so only calls that also
        /// pass Ifcancel, the confirmation questions, reach this one and its title.
        /// </summary>
        private DialogResult ShowTiShi(string content, string tishi = "2", bool Ifcancel = false)
        {
            return MessageHelper.BoxShow("示例市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, Ifcancel);
        }

        /// <summary>
        /// 判断当前项目是否有未保存的内容，有则提示是否继续，添加项目录入状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Asks before leaving a project with unsaved changes. OK switches; Cancel puts the
            // current cell back on the previous row's first column so the grid matches the panel.
            // A click on the row already shown always reloads it through changeproject, which
            // clears the change flags.
            if (e.RowIndex != dgv_project_row && checkedit())
            {
                DialogResult ret = ShowTiShi("当前项目未保存，确定要离开吗?", "2", true);
                if (ret == DialogResult.OK)
                {
                    changeproject(e.RowIndex);
                }
                else if (ret == DialogResult.Cancel)
                {
                    dgv_project.Focus();
                    dgv_project.CurrentCell = dgv_project.Rows[dgv_project_row].Cells[0];

                    return;
                }
            }
            else
            {
                changeproject(e.RowIndex);
            }
        }

        /// <summary>
        /// 切换当前项目
        /// </summary>
        /// <param name="rowIndex"></param>
        private void changeproject(int rowIndex)
        {
            try
            {
                // Switches the panel to the project in rowIndex, clearing the change flags first.
                // A closed row only shows a message and empties the panel; otherwise the
                // attributes and the submitted and evaluated flags are fetched and RefreshPanel
                // rebuilds the inputs. Attachment data and, when infoList has an entry for the
                // project, the file filter and size limits are updated afterwards.
                addFile.if_firstaddfile = false;
                if_edited = false;
                OnInput(this, new MyEventArgs(false));
                dgv_project_row = rowIndex;
                // FinishState "未开放" marks a closed project: both buttons are disabled, the panel
                // is hidden, and currentProjectIFOpen stays "未开放" until an open project is chosen.
                // Any other state, or none, resets it so RefreshPanel enables submit.
                if (dgv_project.Rows[rowIndex].Cells["FinishState"].Value != null)
                {
                    string FinishState= dgv_project.Rows[rowIndex].Cells["FinishState"].Value.ToString();
                   
                    if (FinishState=="未开放")
                    {
                        currentProjectIFOpen = "未开放";
                    ShowTiShi("当前项目未开放，不可录入", "2");
                    pic_TiJiao.Enabled = false;
                    btn_BaoCun.Enabled = false;
                    labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                    pnlKong.Controls.Clear();
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    return;
                }
                    currentProjectIFOpen = "";
                }
                else
                {
                    currentProjectIFOpen = "";

                }


                string reStr = string.Empty;
                if (dgv_project.Rows[rowIndex].Cells[1].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                    // Only the project "记好一篇日记" shows the lab_mylog hint; label5 moves down from
                    // 18 to 23 pixels to make room and moves back for other projects.
                    if (labProjectName.Text == "记好一篇日记")
                    {
                        lab_mylog.Visible = true;
                        label5.Top = 23;
                    }
                    else
                    {
                        label5.Top = 18;
                        lab_mylog.Visible = false;
                    }
                    nProjectID = dgv_project.Rows[rowIndex].Cells[1].Value.ToString();


                    //查询项目录入属性
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    reStr = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    // The status key is "<login>#<term>#<project id>"; the reply
                    // "<submitted>#<evaluated>" sets both flags before RefreshPanel reads
                    // IFTeaPingJia.
                    string e_Info = JiaJieMi.EncodeStr(this.UserLogin+"#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text+"#"+nProjectID.ToString());
                    string reStrPeiZhi = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));

                    if (!reStrPeiZhi.Contains("ERROR"))
                    {
                        IFTiJiao = (reStrPeiZhi.Split('#')[0] == "是" ? 1 : 0) == 1;
                        IFTeaPingJia= (reStrPeiZhi.Split('#')[1] == "是" ? 1 : 0) == 1;

                    }
                    else
                    {
                        if (reStrPeiZhi.Contains("网络异常"))
                        {
                            ShowTiShi(reStrPeiZhi.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("查询当前项目录入状态失败", "2");
                        }
                        pic_TiJiao.Enabled = false;
                        btn_BaoCun.Enabled = false;
                        labProjectName.Text = dgv_project.Rows[rowIndex].Cells[0].Value.ToString();
                        pnlKong.Controls.Clear();
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;

              
                        return;
                     
                    }
                  
           

                    // RefreshPanel reads IFTeaPingJia and currentProjectIFOpen, so both are set
                    // before this call.
                    RefreshPanel(reStr);

                    // Called directly with null arguments to run the term value query for the new
                    // project.
                    combo_xueqi_SelectedIndexChanged(null, null);
                }

                string reStr2 = string.Empty;
                //查询附件
                projectannex pa = new projectannex();
                pa.ProjectID = nProjectID;
                pa.UserLogin = userlogin;
                string strattributes2 = JsonSerializer.DataContractJsonSerialize<projectannex>(pa);
                string e_strattribute2 = JiaJieMi.EncodeStr(strattributes2);
               
                // This attachment query sends no term, unlike the one in RefreshPanel;
                // RefreshAnnex receives the reply.
                reStr2 = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));

                if (reStr2.Contains("ERROR:"))
                {
                    ShowTiShi(reStr2.Substring(6), "3");
                }
                else
                {
                    RefreshAnnex(reStr2);
                }
                //获取当前项目允许上传附件的上限
                if (infoList.Count() > 0)
                {
                    // With a setting for this project, the open-file filter lists only its allowed
                    // types: FileType "视频,图片" gives "多媒体文件|*.mp4;*.jpg" after the trailing ';' is
                    // removed, and with no known type the removal takes the '|' instead.
                    // FileLength is divided by 1024, so 3072 becomes 3.
                    FileInfoSettingViewModel info = infoList.Where(s => s.ProjectID == nProjectID).FirstOrDefault();
                    if (info != null)
                    {
                        FileCount = info.FileCount;
                        string FileType = info.FileType;
                        FileStyle = "多媒体文件|";
                        if (FileType.Contains("视频"))
                            FileStyle += "*.mp4;";
                        if (FileType.Contains("音频"))
                            FileStyle += "*.mp3;";
                        if (FileType.Contains("图片"))
                            FileStyle += "*.jpg;";
                        if (FileType.Contains("文档"))
                            FileStyle += "*.docx;*.doc;";
                        FileStyle=FileStyle.Remove(FileStyle.Length - 1, 1);
                        FileLength = info.FileLength / 1024.0;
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
                    ShowTiShi("学生项目信息获取失败，请重试", "3");
                }
            }

        }

        /// <summary>
        /// 查询当前学期当前项目已录入的属性值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combo_xueqi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Queries the stored values for this project and student, sending only the term label,
            // such as "上学期", as Term instead of the full "2018-2019学年 上学期" text the other queries
            // use.
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = nProjectID;
            attr.Term = lab_StuTerm.Text;

            attr.userlogin = userlogin;
            string reStr = string.Empty;
            string strattribute = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);
            reStr = ServicesAPI.Connect(proxy =>
               proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

        }

        private void RefreshValue(string backmessage,bool IFNull=false)
        {
       
        }

        private void dgv_Input_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Swaps in the hover image for the submit or save picture, chosen by control name;
        /// pic_MouseLeave restores the normal image the same way.
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox picture = sender as PictureBox;
            switch (picture.Name)
            {
                case "pic_TiJiao":
                    pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-悬停点击", "png");
                    break;
                case "btn_BaoCun":
                    btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存悬停点击", "png");
                    break;
                default:
                    break;
            }
        }

        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox picture = sender as PictureBox;
            switch (picture.Name)
            {
                case "pic_TiJiao":
                   pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
                    break;
                case "btn_BaoCun":
                    btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Two-argument overload that C# prefers over the one above; it titles the box "项目信息录入"
        /// (project information entry) and discards the dialog result.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("项目信息录入|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// 下载本学期学生记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_download_term_Click(object sender, EventArgs e)
        {
            // DownloadBoxShow returns the chosen folder or "Cancel". The scope "当前学期" (current
            // term) is set before the worker starts, and path is cleared once Start returns.
            path = MessageHelper.DownloadBoxShow("下载学生记录", GetLocationEvent(), GetSizeEvent(), this);
            if (path == "Cancel")
            {
                return;
            }
            DownloadType = "当前学期";
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在获取学生记录。。。。";
                processOperator.BackgroundWork = this.DaoChuRecord_DoWork;
                processOperator.BackgroundWorkerCompleted += DaoChuRecord_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;
                processOperator.Start(fileViewModel);
                path = "";
      
        }

        /// <summary>
        /// 下载本项目学生记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_download_project_Click(object sender, EventArgs e)
        {
            // Same as the term download, but with scope "当前项目" (current project).
            path = MessageHelper.DownloadBoxShow("下载学生记录", GetLocationEvent(), GetSizeEvent(), this);
            if (path == "Cancel")
            {
                return;
            }
            DownloadType = "当前项目";
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在获取学生记录。。。。";
                processOperator.BackgroundWork = this.DaoChuRecord_DoWork;
                processOperator.BackgroundWorkerCompleted += DaoChuRecord_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;
                processOperator.Start(fileViewModel);
                path = "";
      
        }

        /// <summary>
        /// 下载学生记录
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoChuRecord_DoWork(FileViewModel fileViewModel)
        {
            // Builds the export request from the current project, student, scope and term label,
            // and sends it unencoded to Download_Record; the reply goes to the first open Main
            // form.
            downloadAttribute attr = new downloadAttribute();
            attr.ProjectID = nProjectID;
            attr.Userlogin = userlogin;
            attr.Type = DownloadType;
            attr.Term = lab_StuTerm.Text;
            string strattributes = JsonSerializer.DataContractJsonSerialize<downloadAttribute>(attr);
            string reStr = string.Empty;
            string e_strattributes = JiaJieMi.EncodeStr(strattributes);
            reStr = ServicesAPI.Connect(proxy => proxy.Download_Record(strattributes));

            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += (form as Main).ReturnResultEvent;
                    FormReturnEvent(reStr);
                    break;
                }
            }
        }

        /// <summary>
        /// A successful reply is the server path of the prepared export; the part after the last
        /// backslash becomes the file name, and the download starts with IFDirectory "是" into the
        /// folder held in path. Errors and exceptions only show a message.
        /// </summary>
        void DaoChuRecord_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                        return;
                    }
                    else
                    {
                        string LocalPath = Application.StartupPath + "\\" + userlogin;
                        if (!Directory.Exists(LocalPath))
                        {
                            Directory.CreateDirectory(LocalPath);
                        }
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载学生记录。。。。";
                        processOperator.BackgroundWork = this.Download_DoWork;
                        processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.IFDirectory = "是";
                        fileViewModel.FileLocalPath = path + "\\";
                        fileViewModel.FileServerPath = e.ResultInfo;
                        fileViewModel.FileName = e.ResultInfo.Substring(e.ResultInfo.LastIndexOf("\\") + 1);
                        processOperator.Start(fileViewModel);
                    }
                }
                else
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else if (ex.Message.Contains("通信"))
                {
                    ShowTiShi("下载失败,请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("下载失败,请稍后重试", "3");
                }
            }
        }

        //下拉框值查询
        private void dgv_Input_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches ComboBox_SelectedIndexChanged only to the editing control of row 0, column
            // 1; combox_Leave detaches it again.
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentCell.ColumnIndex == 1 && dgv.CurrentCell.RowIndex == 0)
            {
                (e.Control as ComboBox).SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }


        public void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("未知错误,请切换页面重试", "3");
                }
            }

        }
        public void combox_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            cmb.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes the window paint itself and all child controls off-screen in one
        /// pass, which avoids flicker while pnlKong is cleared and rebuilt.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parameters = base.CreateParams;
                parameters.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return parameters;
            }
        }

        /// <summary>
        /// With unsaved changes the user is asked first: Cancel keeps the form open, OK clears the
        /// change flags and notifies the caller through OnInput(false). ClosseEvent is raised
        /// before Close.
        /// </summary>
        private void pic_Return_Click(object sender, EventArgs e)
        {
            if (checkedit())
            {
                DialogResult ret = ShowTiShi("当前项目未保存，确定要离开吗?", "2", true);
                if (ret == DialogResult.Cancel)
                {
                    return;
                }
                else if (ret == DialogResult.OK)
                {
                    addFile.if_firstaddfile = false;
                    if_edited = false;
                    OnInput(this, new MyEventArgs(false));
                }
                
            }
            ClosseEvent();
            this.Close();
        }

        /// <summary>
        /// Hover and leave swap the return picture between its highlighted and normal images.
        /// </summary>
        private void pic_Return_MouseEnter(object sender, EventArgs e)
        {
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-悬停点击", "png");
        }

        private void pic_Return_MouseLeave(object sender, EventArgs e)
        {
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
        }

        private void AddRecordTea_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed, so the not-open message appears over the
            // finished form when the project opened at load was closed.
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可录入", "2");
            }
               
            
        }
        //心跳
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        //关闭窗口执行动作
        private void AddRecordTea_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { }
        }

        //保存
        private void btn_BaoCun_Click(object sender, EventArgs e)
        {
            // Save handler of the btn_BaoCun picture, which the designer creates hidden. It
            // refuses once the project is submitted, clears the compression folder, collects and
            // checks inputs like btn_ok_Click, then stores them through XinJian_RecordValue.
            // Attachments are checked for video length, compressed only when over their limit and
            // uploaded; failures show a message without removing the stored record. Success shows
            // "保存成功" (saved) and leaves the change flags and panel as they are.
            try
            {
                if (IFTiJiao)
                {
                    ShowTiShi("您已提交完成，不能再次进行修改", "2");
                    return;
                }

                string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                if (Directory.Exists(strLocalPath))
                {
                    Directory.Delete(strLocalPath, true);
                }
            }
            catch (Exception)
            {
                try
                {
                    string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                    if (Directory.Exists(strLocalPath1))
                    {
                        Directory.Delete(strLocalPath1, true);
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                recordValue.TeacherName = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                string tmpStuName = lab_StuName.Text.Trim();
                recordValue.studentname = tmpStuName;
                recordValue.Userlogin = this.userlogin;
                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text+"学年 " + lab_StuTerm.Text;
                recordValue.valueList = new List<recordattributevalue>();
                if (true)
                {
                    foreach (Control vThisControl in pnlKong.Controls)
                    {
                        recordattributevalue item = new recordattributevalue();
                        if (vThisControl.Name == "title")
                        {
                            continue;
                        }

                       //附件的属性
                        if (vThisControl.Tag.ToString() == "附件")
                        {
                            FileList = addFile.getFilePath();
                            FileNameList = addFile.FileNameList;
                            continue;
                        }

                        #region 获取属性值
                        if (vThisControl.Tag.ToString() == "200" || vThisControl.Tag.ToString() == "500"||vThisControl.Tag.ToString() == "100")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                //提示文字不作为内容保存
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text+"学年 " + lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "0")
                        {
                            //IFNull控件是属性特有的，不同属性可能不一样
                            if (vThisControl.Controls[0].Controls["lab_IFNull"].Text != null && vThisControl.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                            {
                                string TiShiText1 = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                                if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText1 || vThisControl.Controls[0].Controls["txt"].Text == "")
                                {
                                    ShowTiShi("请填写'" + vThisControl.Controls[0].Controls["lab"].Text + "'", "2");
                                    return;
                                }
                            }
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            string TiShiText = vThisControl.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (vThisControl.Controls[0].Controls["txt"].Text == TiShiText)
                            {
                                item.AttributeValue = "";
                            }
                            else
                            {
                                item.AttributeValue = vThisControl.Controls[0].Controls["txt"].Text;

                                RecordAttributess recordattibute = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == vThisControl.Name).FirstOrDefault();

                                int nvcharCount = 0;
                                if (recordattibute.AttributeValueType.Contains("nvarchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(9));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount = Convert.ToInt32(xxx);
                                }
                                else if (recordattibute.AttributeValueType.Contains("varchar"))
                                {
                                    string xxx = (recordattibute.AttributeValueType.Substring(8));
                                    xxx = xxx.Substring(0, xxx.Length - 1);
                                    nvcharCount = Convert.ToInt32(xxx);
                                }
                                if (item.AttributeValue.Length > nvcharCount)
                                {
                                    ShowTiShi("'" + vThisControl.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", nvcharCount), "2");

                                    return;
                                }
                            }
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text+"学年 " + lab_StuTerm.Text;
                        }
                        else if (vThisControl.Tag.ToString() == "meiju")
                        {
                            item.RecordID = nRecordID;
                            item.AttributeID = vThisControl.Name;

                            item.AttributeValue = vThisControl.Controls[0].Controls["cmb"].Text;
                            item.ProjectID = nProjectID;
                            item.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text+"学年 " + lab_StuTerm.Text;
                        }
                        recordValue.valueList.Add(item);
                        #endregion
                    }
                    recordValue.ProjectID = nProjectID;
                    recordValue.PhaseName = lab_StuPhase.Text;
                    string strList = JsonSerializer.DataContractJsonSerialize<RecordValue>(recordValue);
                    string e_strList = JiaJieMi.EncodeStr(strList);
                    string reStr = ServicesAPI.Connect(proxy =>
                        proxy.ChexkXinJian_RecordValue(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strList));
                    if (reStr.Contains("ERROR:"))
                    {
                        ShowTiShi(reStr.Substring("ERROR:".Length), "3");
                        return;
                    }
                    string reStr1 = ServicesAPI.Connect(proxy =>
                        proxy.XinJian_RecordValue(strUserLogin,strList));
                    if (reStr1.Contains("ERROR:"))
                    {
                        if (reStr1.Contains("ERROR:MinGan*"))
                        {
                            string ss = this.labProjectName.Text + "中，" + reStr1.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                            ShowTiShi(ss, "3");
                            return;
                        }
                        else
                        {
                            ShowTiShi(reStr1.Substring("ERROR:".Length), "3");
                            return;
                        }

                    }
                    else
                    {
                        if (reStr1 != "0")
                        {
                            nRecordID = reStr1;
                        }
                        
                    }

                    //添加了附件
                    DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                    deleteRecordValue.ProjectID = nProjectID;
                    deleteRecordValue.RecordID = nRecordID;
                    deleteRecordValue.Userlogin = tmpStuName;
                    deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;



                    List<AddAttrUrl> AddList = new List<AddAttrUrl>();
                    List<AddAttrUrl> AddList1 = new List<AddAttrUrl>();
                    ZongyasuoReturnStr = "";
                    errorStr = "";
                    foreach (AlneDor.Attributes.AttributevalueAdd add in FileList)
                    {
                        AddAttrUrl AddAttrUrl1 = new AddAttrUrl();
                        AddAttrUrl1.AddAttr = add;
                        // A missing attachment file stops the save with a message; the values
                        // stored just before stay stored.
                        if (!File.Exists(add.path))
                        {
                            ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                            return;
                        }

                        string url = "";
                        add.studentname = tmpStuName;
                        url = strUrl + add.UserLogin + "/" + add.Term + "/" + add.ProjectID + "/" + add.strFileName;
                        AddAttrUrl1.AddUrl = url;


                        FileInfo f = new FileInfo(add.path);

                        // MP4 files are checked for duration first; over ten minutes stops the
                        // save before any compression starts.
                        if (f.Extension.ToUpper().Contains("MP4"))
                        {
                            string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                            bool IFTime = true;
                            IFTime = VideoTime(ffmpegPath, f.FullName);
                            if (!IFTime)
                            {
                                ShowTiShi("视频时长超过10分钟,请处理后重新上传", "3");
                                return;
                            }

                     
                        }

                        double Filelength = 0;
                        string FileName = "";
                        if (f != null)
                        {
                            // The defaults differ from btn_ok_Click for video: an unset MP4 limit
                            // here is 30 MB instead of 10.
                            if (f.Extension.ToUpper().Contains("JPG"))
                            {
                                //图片格式
                                Filelength = FileTypeSize.tupianLength;
                                //返回类中如果对该类型没有设置大小则返回0
                                if (Filelength == 0)
                                {
                                    Filelength = 1;
                                }
                                FileName = "图片";
                            }
                            else if (f.Extension.ToUpper().Contains("MP4"))
                            {
                                //视频格式
                                Filelength = FileTypeSize.shipinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 30;
                                }
                                FileName = "视频";
                            }
                            else if (f.Extension.ToUpper().Contains("MP3"))
                            {
                                //音频格式
                                Filelength = FileTypeSize.yinpinLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "音频";
                            }
                            else if (f.Extension.ToUpper().Contains("DOC") || f.Extension.ToUpper().Contains("DOCX"))
                            {
                                //文档格式3M
                                Filelength = FileTypeSize.wendangLength;
                                if (Filelength == 0)
                                {
                                    Filelength = 3;
                                }
                                FileName = "文档";
                            }

                            double FileSizeDouble = 0;
                            // Video is compared with a quarter of its limit: with the default 30
                            // MB, an MP4 over 7.5 MB is compressed, while the worker is still
                            // given 30 MB as the limit its output must meet. Documents are never
                            // compressed, other types only when over their full limit.
                            if (f.Extension.ToUpper().Contains("MP4"))
                            {
                                FileSizeDouble = Filelength / 4;
                            }
                            else
                            {
                                FileSizeDouble = Filelength;
                            }
                            double fileCount = f.Length / 1024.0 / 1024.0;
                            fileCount = Math.Round(fileCount, 2, MidpointRounding.AwayFromZero);

                            if (FileName != "文档" && fileCount > FileSizeDouble)
                            {
                                ProcessOperator processOperator = new ProcessOperator();
                                double YasuoFilelength = 0;

                                if (f.Extension.ToUpper().Contains("MP4"))
                                {
                                    YasuoFilelength = Filelength / 4;
                                    YasuoFilelength = Math.Round(YasuoFilelength, 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    YasuoFilelength = Filelength;
                                }
                                processOperator.MessageInfo = "文件" + f.Name + " 超过" + FileName + "限定大小" + YasuoFilelength + "M，正在压缩";
                                processOperator.BackgroundWork = this.FUJianYaSuo_DoWork;
                                processOperator.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;

                                FileViewModel fileViewModel = new FileViewModel();
                                fileViewModel.FileName = f.FullName;
                                fileViewModel.FileLength = Math.Max(1L, (long)Filelength);
                                fileViewModel.FileState = Global.ARRAY_FILESTATE[2];

                                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel);

                                if (ZongyasuoReturnStr.Length > 0)
                                {

                                }
                                else
                                {
                                    AddAttrUrl1.AddAttr.path = fileViewModel.FileName;
                                    AddAttrUrl1.AddAttr.FileLength = (int)fileViewModel.FileLength;
                                    AddList.Add(AddAttrUrl1);
                                }
                            }
                            else
                            {
                                AddList.Add(AddAttrUrl1);
                            }
                        }
                    }

                    // Compression failures are listed, with the trailing separator trimmed, and
                    // the save stops.
                    if (ZongyasuoReturnStr.Length > 0)
                    {
                        ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                        return;
                    }

                    if (AddList.Count > 0)
                    {
                        string AddListStr = JsonSerializer.DataContractJsonSerialize<List<AddAttrUrl>>(AddList);
                        ProcessOperator processOperator1 = new ProcessOperator();
                        processOperator1.MessageInfo = "正在上传附件";
                        processOperator1.BackgroundWork = this.FUJianUp_DoWork;
                        processOperator1.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                        FileViewModel fileViewModel1 = new FileViewModel();
                        fileViewModel1.FileName = AddListStr;
                        fileViewModel1.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                        processOperator1.Start(GetSizeEvent(), (Main)this.Parent.Parent.Parent.Parent, fileViewModel1);

                    }
                    if (errorStr.Length > 0)
                    {
                        ShowTiShi(errorStr + "附件上传失败", "3");

                    }
                    else
                    {
                        //先删除重复的
                        List<string> deleteList = FileNameList;
                        //这边要覆盖的话，文件名要求和数据库里面一样
                        string deleteListStr = JsonSerializer.DataContractJsonSerialize<List<string>>(deleteList);
                        string e_deleteList = JiaJieMi.EncodeStr(deleteListStr);
                        string e_Userlogin = JiaJieMi.EncodeStr(this.userlogin);
                        string e_ProjectID = JiaJieMi.EncodeStr(nProjectID);
                        string e_Term= JiaJieMi.EncodeStr(lab_StartYear.Text+"-"+lab_EndYear.Text+"学年 "+lab_StuTerm.Text);
                        string reStr2 = ServicesAPI.Connect(proxy =>
                                proxy.ShanChu_ChongFuFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin,e_ProjectID, e_Term));
                        // An error reply from the duplicate removal is shown without its prefix.
                        if (reStr2.Contains("ERROR:"))
                        {
                            if (reStr2.Contains("ERROR:"))
                            {
                                ShowTiShi(reStr2.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                ShowTiShi("保存失败", "3");
                            }
                        }
                        else
                        {
                            ShowTiShi("保存成功", "1");
                        }

                    }


                }
            }
            catch (Exception)
            {
                // On an exception the compression folder is cleared, with one retry, and "保存失败"
                // (save failed) is shown.
                try
                {
                    string strLocalPath = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                    if (Directory.Exists(strLocalPath))
                    {
                        Directory.Delete(strLocalPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string strLocalPath1 = Application.StartupPath + "\\压缩文件夹\\";//本地客户端临时压缩文件夹存储路径
                        if (Directory.Exists(strLocalPath1))
                        {
                            Directory.Delete(strLocalPath1, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                ShowTiShi("保存失败", "3");
            }
        }
    }
}
