/*
 * Batch-imports per-student project records and their attachment files for one project and one
 * class. The teacher picks a project and a class, an Excel sheet, and optional folders of
 * pictures, audio, video and documents. The import click first validates the choices and checks
 * attachment file names, then reads the sheet into ExcelStudentList against a header template
 * chosen by project name. It then checks each student against the class roster from the service,
 * submits the records, compresses and uploads matching attachments, and records them on the
 * service and in a local SQLite table. The steps share state through fields such as
 * ExcelStudentList, ErrorList, SuccessLuru, strProjectName and strTermID, which the click handler
 * fills and the worker methods read. The encoded credentials set in the constructor go with every
 * service call.
 */
using ICSharpCode.SharpZipLib.Zip;
using Inbar.Core.Json;
using AlviLio;
using MediaReduce;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia
{
    public partial class BatchRecord : Form
    {
        /// <summary>
        /// Public size supplied by the opening form; linkLabel1_LinkClicked uses it to center the
        /// result window, so it must be set before that handler runs.
        /// </summary>
        public Size formsize;
        /// <summary>
        /// Operation selectors passed to GetClentInfo. Only the UI_CODE_DAORU branch contains
        /// checks; the other codes fall through and return null, meaning no error.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0x00000000;
        /// <summary>
        /// 查询
        /// </summary>
        private const int UI_CODE_CHAXUN = 0x00000001;
        /// <summary>
        /// 新增
        /// </summary>
        private const int UI_CODE_XINZENG = 0x00000002;
        /// <summary>
        /// 编辑
        /// </summary>
        private const int UI_CODE_BIANJI = 0x00000003;
        /// <summary>
        /// 删除
        /// </summary>
        private const int UI_CODE_SHANCHU = 0x00000004;
        /// <summary>
        /// 导入
        /// </summary>
        private const int UI_CODE_DAORU = 0x00000005;
        /// <summary>
        /// Flags combined for the _lopen probe in GetClentInfo: read-write access with no sharing
        /// restriction, so the open fails only when the file cannot be opened that way, for example
        /// while another program keeps it open.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// Value _lopen returns when it cannot open the file; GetClentInfo compares the returned
        /// handle against it.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// Native open used only as a probe that the chosen import file is not held by another
        /// program; the handle is closed right after.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "_lopen")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        /// <summary>
        /// Releases the handle from the _lopen probe so the check itself does not leave the file
        /// open.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// e_strSign(0)
        /// </summary>
        public static string e_strSign = string.Empty;
        /// <summary>
        /// e_strUserLogin(1)
        /// </summary>
        public static string e_strUserLogin = string.Empty;
        /// <summary>
        /// e_strPassword(2)
        /// </summary>
        public static string e_strPassword = string.Empty;
        /// <summary>
        /// e_strClientVer(3)
        /// </summary>
        public static string e_strClientVer = string.Empty;
        /// <summary>
        /// e_strMac(4)
        /// </summary>
        public static string e_strMac = string.Empty;
        /// <summary>
        /// 弹框标题，由父窗体传入
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// Public settings the opening form may assign; nothing else in this file reads them.
        /// </summary>
        public bool IFCancel = true;
        public string btn_Name = "添加";
        private int ID = 0;
        /// <summary>
        /// JSON text of the teacher's project permissions, assigned by the opening form before the
        /// form loads; AddReource_Load deserializes it. Several methods declare a local variable
        /// with the same name, which hides this field inside them.
        /// </summary>
        public string backMessage = "";
        /// <summary>
        /// 教师项目权限
        /// </summary>
        private TeaEvaluationInfoViewModel_ChaXun TeaPermission = new TeaEvaluationInfoViewModel_ChaXun();
        /// <summary>
        /// 操作权限
        /// </summary>
        private OperateAttribute_ChaXun p_Attr_ChaXun = new OperateAttribute_ChaXun();
        /// <summary>
        /// 初始化权限
        /// </summary>
        private InitAttributes_ChaXun p_InitAttr_ChaXun = new InitAttributes_ChaXun();
        /// <summary>
        /// 操作权限
        /// </summary>
        private OperateAttribute_DaoChu p_OperateAttr_DaoChu = new OperateAttribute_DaoChu();
        /// <summary>
        /// Session values taken from Global.Items when the form object is created; a missing key
        /// gives an empty string. Field initializers run before the constructor body, so the
        /// constructor's encoding step already sees these values.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Falls back to 100 when the key is absent; otherwise the stored value goes through the
        /// ToInt32 extension.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        private string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// Copied into every RecordValue.PhaseName while the sheet is read; DaoRuData later
        /// replaces it with the PhaseID from the class roster for each matched student.
        /// </summary>
        private string str_phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();

        /// <summary>
        /// Compression settings kept as strings and handed to MediaReduce in FUJianYaSuo_DoWork:
        /// the video values go to ConvertToMp4ByTime, the audio values to ConvertToMp3ByTime, and
        /// the image values to ConvertToJpegBySize. A missing key gives an empty string.
        /// </summary>
        private string zhenlv_video = !Global.Items.ContainsKey("zhenlv_video") ? "" : Global.Items["zhenlv_video"].ToString();
        private string malv_video = !Global.Items.ContainsKey("malv_video") ? "" : Global.Items["malv_video"].ToString();
        private string width_video = !Global.Items.ContainsKey("width_video") ? "" : Global.Items["width_video"].ToString();
        private string time_video = !Global.Items.ContainsKey("time_video") ? "" : Global.Items["time_video"].ToString();
        private string preset_video = !Global.Items.ContainsKey("preset_video") ? "" : Global.Items["preset_video"].ToString();
        private string ar_audio = !Global.Items.ContainsKey("ar_audio") ? "" : Global.Items["ar_audio"].ToString();
        private string time_audio = !Global.Items.ContainsKey("time_audio") ? "" : Global.Items["time_audio"].ToString();
        private string quality_image = !Global.Items.ContainsKey("quality_image") ? "" : Global.Items["quality_image"].ToString();
        private string multiple_image = !Global.Items.ContainsKey("multiple_image") ? "" : Global.Items["multiple_image"].ToString();
        /// <summary>
        /// Cleared by InitialStyle when the project query fails; AddResourceName_Shown then tells
        /// the user the page could not be initialised.
        /// </summary>
        private bool IFShown = true;
        /// <summary>
        /// 返回的学生项目记录属性实体
        /// </summary>
        private RecordAttributes_DaoRu RecordAttributes_DaoRu = new RecordAttributes_DaoRu();
        /// <summary>
        /// Class choices built in AddReource_Load: one TempClass per grade+class per project, with
        /// a "请选择" placeholder at index 0. The project selection handler filters this list by
        /// ProjectID.
        /// </summary>
        private List<TempClass> ClassList = new List<TempClass>();
        /// <summary>
        /// 项目允许的附件数量
        /// </summary>
        private int fileNum = 0;
        /// <summary>
        /// 项目允许的附件大小
        /// </summary>
        private double fileSize = 0;
        /// <summary>
        /// 项目允许的附件类型与大小
        /// </summary>
        private string fileSezeStr = "";
        /// <summary>
        /// Per-type size limits in megabytes, parsed from the project's setting string in
        /// GetProjectFileInfo. A zero limit means none was parsed; the upload step then uses
        /// defaults of 1 for pictures, 10 for video and 3 for audio and documents.
        /// </summary>
        private FileInfoSettingAttributes_ZHANSHI FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
        /// <summary>
        /// 当前项目的属性信息
        /// </summary>
        private List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// 数据校验错误信息
        /// </summary>
        private List<ReturnStuInfoViewModel> ErrorList = new List<ReturnStuInfoViewModel>();
        /// <summary>
        /// Excel导入全部学生
        /// </summary>
        private List<RecordValue> ExcelStudentList = new List<RecordValue>();
        /// <summary>
        /// Roster of the selected class returned by ChaXun_StuResultState; DaoRuData matches sheet
        /// names against its StuName values.
        /// </summary>
        private List<StuStateViewModel> CurrentClassStudentList = new List<StuStateViewModel>();
        /// <summary>
        /// Grade and class parts split from the class combobox text in btn_add_Click and sent in
        /// the roster query.
        /// </summary>
        private string strGrade = string.Empty;
        private string strClass = string.Empty;
        private string strProjectID = string.Empty;
        private string strProjectName = string.Empty;
        /// <summary>
        /// Term label copied from lab_TermID when the import starts; it becomes the Term of every
        /// record and part of the key for local attachment rows.
        /// </summary>
        private string strTermID = string.Empty;
        /// <summary>
        /// Progress text shown by the compression step; btn_add_Click also passes it to the import
        /// ProcessOperator.
        /// </summary>
        private string MessageInfo = string.Empty;
        private string logpath = "";
        /// <summary>
        /// Number of students whose records were imported, set by DaoRuData and shown in the
        /// summary by btn_add_Click; a value of 0 ends the click with an error prompt.
        /// </summary>
        private int SuccessLuru = 0;
        private FileUpAndDown frmFileUpAndDown = null;
        private string DoRuMessage = "";
        /// <summary>
        /// 获取窗体的显示位置
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        /// <summary>
        /// 获取窗体大小
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 点击窗体时的位置
        /// </summary>
        Point point = new Point(0, 0);
        /// <summary>
        /// 是否检查过附件格式
        /// </summary>
        private bool IFCheckFile = false;
        /// <summary>
        /// 修改文件后缀为jpg后生成的文件地址
        /// </summary>
        private List<string> XiuGaiFileList = new List<string>();

        /// <summary>
        /// Builds the controls, encodes the session credentials into the static e_ fields, and
        /// loads the project list. The order matters: InitialStyle calls the service with those
        /// encoded fields.
        /// </summary>
        public BatchRecord()
        {
            InitializeComponent();
            // Its try block is empty, so this step changes nothing.
            InitialPanelInputControls();
            //加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            // The encoded values are static, so they are shared by every BatchRecord; creating
            // another instance overwrites them with that session's values.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // Runs last because the Initial_Project call inside it needs e_strSign and the other
            // encoded fields set just above.
            InitialStyle();
        }
        #region 事件传值
        /// <summary>
        /// 定义代理传当前对象
        /// </summary>    
        /// <param name="backMessage"></param>
        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// 对象事件
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        #endregion

        /// <summary>
        /// 代理，定义基于块的附件上传代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void UploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 事件，基于块的附件上传完成事件
        /// </summary>
        public event UploadDelegate UploadDelegateEvent;
        /// <summary>
        /// 附件下载委托
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 附件下载事件
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// 代理，定义基于块的附件上传代理
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 事件，基于块的附件上传完成事件
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        #region 业务逻辑实现
        /// <summary>
        /// Load handler: rebuilds the project and class lists from the permissions JSON in
        /// backMessage, then sets the hidden term label from the service's clock. Any exception is
        /// swallowed, so a bad backMessage leaves the comboboxes as InitialStyle filled them.
        /// </summary>
        private void AddReource_Load(object sender, EventArgs e)
        {
            try
            {
                InitImage();
                // backMessage must already hold the permissions JSON at this point; it is set by
                // the opening form.
                TeaPermission = JsonSerializer.DataContractJsonDeserialize<TeaEvaluationInfoViewModel_ChaXun>(backMessage);

                // Only projects whose OrganID equals the literal "Org100001" are offered.
                var PlanOptList = TeaPermission.ProjectList.Where(s => s.OrganID == "Org100001").ToList();

                project proo = new project()
                {
                    ProjectID = "0",
                    ProjectName = "请选择"
                };
                // Placeholder at index 0 with ProjectID "0"; btn_add_Click and the selection
                // handler recognise it by its text "请选择".
                PlanOptList.Insert(0, proo);
                // Replaces the list InitialStyle assigned in the constructor. With DisplayMember
                // ProjectName and ValueMember ProjectID, SelectedValue later yields the ProjectID.
                cbb_Project_ChaXun.DataSource = PlanOptList;
                cbb_Project_ChaXun.SelectedIndex = 0;
                // IDs of the offered projects, used to keep only the teacher permissions that
                // belong to them.
                List<string> ProjectIDList = PlanOptList.Select(s => s.ProjectID).ToList();
                var UserOfPro = TeaPermission.TeacherList;
                // Sorted by Grade then Class so the class dropdown lists classes in that order.
                UserOfPro = UserOfPro.Where(s => ProjectIDList.Contains(s.ProjectID)).OrderBy(s => s.Grade).ThenBy(s => s.Class).ToList();

                //根据教师的年级班级确定下拉列表
                foreach (teacherPermission tea in UserOfPro)
                {
                    // One permission can name several classes joined by '、'; each becomes its own
                    // entry. For grade "三年级" and class text "1班、2班", the entries are "三年级1班" and
                    // "三年级2班".
                    string[] classList = tea.Class.Split('、');
                    foreach (string c in classList)
                    {
                        TempClass temp = new TempClass();
                        temp.ProjectID = tea.ProjectID;
                        // The combined text is what btn_add_Click later splits at the character
                        // '级' to recover grade and class.
                        temp.Class = tea.Grade + c;
                        ClassList.Add(temp);
                    }

                }

                TempClass tempp = new TempClass()
                {
                    ProjectID = "0",
                    Class = "请选择"
                };
                // ClassList keeps this placeholder at index 0; the selection handler builds its
                // own filtered copies with a new placeholder.
                ClassList.Insert(0, tempp);
                cbb_Class_ChaXun.DataSource = ClassList;
                cbb_Class_ChaXun.SelectedIndex = 0;
                // The term is derived from the service's time, not the local clock, so a wrong
                // client clock does not change the term sent with records.
                DateTime dt = ServicesAPI.Connect((proxy) => proxy.GetServiceTime()).ToDateTime();
                int m = dt.Month;
                int y = dt.Year;
                string year1 = string.Empty;
                string year2 = string.Empty;
                string term = string.Empty;
                //9月-2月为上学期，其余为下学期
                switch (m)
                {
                    // September to December start a new school year: year1 is the current year and
                    // year2 the next.
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        {
                            year1 = y.ToString();
                            year2 = (y + 1).ToString();
                            term = "上学期";
                        }
                        break;
                    // January and February still belong to the first term of the school year that
                    // began the previous September, so year1 is last year.
                    case 2:
                    case 1:
                        {
                            year1 = (y - 1).ToString();
                            year2 = y.ToString();
                            term = "上学期";
                        }
                        break;
                    // Months 3 to 8 are the second term of the school year that began the previous
                    // September.
                    default:
                        {
                            year1 = (y - 1).ToString();
                            year2 = y.ToString();
                            term = "下学期";
                        }
                        break;
                }

                // For month 10 of year Y the label reads "Y-(Y+1)学年 上学期"; for month 4 it reads
                // "(Y-1)-Y学年 下学期". This exact text becomes strTermID.
                string strTerm = year1 + "-" + year2 + "学年 " + term;
                // The label is hidden in the designer; its Text serves only as storage for the
                // term.
                lab_TermID.Text = strTerm;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取项目的附件设置
        /// </summary>
        /// <param name="nProjectID"></param>
        private void GetProjectFileInfo(string nProjectID)
        {
            // Fetches the project's attachment settings and stores the allowed count in fileNum
            // and per-type size limits in FileTypeSize. A response containing "ERROR:" is ignored,
            // so the previous values remain.
            try
            {
                // The project ID is encoded like the credentials before it is passed to the
                // service.
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID);
                string backMessage = ServicesAPI.Connect((proxy) => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!backMessage.Contains("ERROR:"))
                {
                    filesetting proInfo = JsonSerializer.DataContractJsonDeserialize<filesetting>(backMessage);
                    // When the service returns no settings, fileNum and fileSize become 3 and the
                    // setting string comes from Global.Items["FileSetting"] or the built-in
                    // default.
                    if (proInfo == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = !Global.Items.ContainsKey("FileSetting") ? "视频15|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
                    }
                    else
                    {
                        // The service value for the allowed count replaces the default; fileNum
                        // later caps how many files of one extension each student gets.
                        fileNum = proInfo.FileCount;
                        fileSezeStr = proInfo.FileLength;
                    }
                    //拆分fileSezeStr
                    FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
                    // The setting string holds '|'-separated parts, each a two-character type
                    // label followed by a number; "视频15|音频3|图片1|文档3" gives 15, 3, 1 and 3.
                    string[] temp = fileSezeStr.Split('|');
                    foreach (string str in temp)
                    {
                        if (str.Contains("图片"))
                        {
                            FileTypeSize.tupianLength = str.Substring(2).ToDouble();
                        }
                        if (str.Contains("音频"))
                        {
                            FileTypeSize.yinpinLength = str.Substring(2).ToDouble();
                        }
                        if (str.Contains("视频"))
                        {
                            FileTypeSize.shipinLength = str.Substring(2).ToDouble();
                        }
                        if (str.Contains("文档"))
                        {
                            FileTypeSize.wendangLength = str.Substring(2).ToDouble();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or parsing is reported; FileTypeSize may then be partly
                // filled.
                ShowTiShi("查询项目的附件设置信息失败", "3");
            }
        }
        #region 窗体初始化
        /// <summary>
        /// 图片初始化
        /// </summary>
        private void InitImage()
        {
            // Stretch lets the icons fill their boxes whatever the image size.
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            // Images are looked up by name and type through ImageHelper.
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");

            //窗口右上角叉号按钮
            btn_cancel.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");

            // The import button shows an image instead of text; the MouseEnter and MouseLeave
            // handlers swap it.
            btn_add.BackgroundImage = ImageHelper.GetImage("导入-原", "png");
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 查询条件判定
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        string GetClentInfo(int nCode)
        {
            // Returns the first validation message for the given operation code, or null when
            // everything passes. Only UI_CODE_DAORU has checks; on success it also resets
            // RecordAttributes_DaoRu with the selected project ID.
            switch (nCode)
            {
                //查询
                case UI_CODE_CHAXUN:
                    {
                    }
                    break;

                //新增
                case UI_CODE_XINZENG:
                    {
                    }
                    break;

                //编辑
                case UI_CODE_BIANJI:
                    {
                    }
                    break;

                //导入
                case UI_CODE_DAORU:
                    {
                        // Compares the selected ProjectID against "-1", the placeholder ID that
                        // InitialStyle inserts when the service returns no projects.
                        if (cbb_Project_ChaXun.SelectedValue.ToString() == "-1")
                        {
                            return "请选择项目";
                        }
                        else if (txt_path.Text.Trim().Length == 0)
                        {
                            // Checks run in order and stop at the first failure: empty path,
                            // missing file, wrong extension, file held open.
                            return "请选择上传文件路径";
                        }
                        else if (!File.Exists(txt_path.Text.Trim()))
                        {
                            return "上传文件路径不存在";
                        }
                        else if (!txt_path.Text.Contains(".xlsx") && !txt_path.Text.Contains(".docx"))
                        {
                            // Accepts any path that contains ".xlsx" or ".docx" anywhere, not only
                            // at the end.
                            return "请选择Excel(.xlsx)或Word(.docx)文件";
                        }
                        else if (File.Exists(txt_path.Text.Trim()))
                        {
                            // Opening the file with read-write access fails while another program
                            // keeps it open; that is the condition this probe detects.
                            IntPtr vHandle = _lopen(txt_path.Text.Trim(), OF_READWRITE | OF_SHARE_DENY_NONE);
                            if (vHandle == HFILE_ERROR)
                            {
                                // The probe handle is invalid in this branch, so there is nothing
                                // to close.
                                return "文件处于打开状态，请关闭后重试";
                            }
                            // Closes the probe handle straight away so the later real read is not
                            // blocked by it.
                            CloseHandle(vHandle);
                        }
                        // A fresh entity each time so no project ID from an earlier validation
                        // remains.
                        RecordAttributes_DaoRu = new RecordAttributes_DaoRu();
                        RecordAttributes_DaoRu.strProjectID = cbb_Project_ChaXun.SelectedValue.ToString();
                    }
                    break;
                default:
                    break;
            }
            // Null is the success signal for every operation code.
            return null;
        }


        /// <summary>
        /// 批量导入
        /// </summary>    
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, System.EventArgs e)
        {
            // Import button handler. It validates the selections, checks attachment names, loads
            // attribute definitions, runs the sheet-reading stage and the import stage, shows
            // their summaries, then deletes temporary files. Any exception ends in one generic
            // failure prompt.
            try
            {
                // Both lists are recreated per click so results from an earlier import never mix
                // in.
                ExcelStudentList = new List<RecordValue>();
                ErrorList = new List<ReturnStuInfoViewModel>();
                // The term is taken once here and then used throughout the read and import stages.
                strTermID = lab_TermID.Text;
                //项目
                if (cbb_Project_ChaXun.Text == "请选择")
                {
                    ShowTiShi("请选择要导入的项目类型", "2");
                    return;
                }
                // SelectedValue is the ProjectID because the combobox's ValueMember is ProjectID;
                // the name is kept too, because ReadExcel picks its template by name.
                strProjectID = cbb_Project_ChaXun.SelectedValue.ToString();
                strProjectName = cbb_Project_ChaXun.Text;
                if (cbb_Class_ChaXun.Text == "请选择")
                {
                    // The same class check appears twice; either one ends the click with the same
                    // prompt.
                    ShowTiShi("请选择要导入的班级", "2");
                    return;
                }
                //年级班级
                if (cbb_Class_ChaXun.Text == "请选择")
                {
                    ShowTiShi("请选择要导入的班级", "2");
                    return;
                }
                // Splits the class text at '级'. For "三年级1班", nIndex is 2, strGrade becomes "三年",
                // and strClass becomes "1班", trimmed to "1". Text without '级' makes IndexOf return
                // -1 and Substring throw, which ends in the generic failure prompt.
                int nIndex = cbb_Class_ChaXun.Text.IndexOf('级');
                strGrade = cbb_Class_ChaXun.Text.Substring(0, nIndex);
                strClass = cbb_Class_ChaXun.Text.Substring(nIndex + 1);
                strClass = strClass.TrimEnd('班');
                //上传文件
                if (txt_path.Text.Trim().IsNullOrEmpty())
                {
                    // Only emptiness is checked here; the file's existence is not tested before
                    // reading starts.
                    ShowTiShi("请选择要导入的文件所在路径", "2");
                    return;
                }
                //图片
                if (!txt_picPath.Text.Trim().IsNullOrEmpty())
                {
                    // Attachment folders are optional: an empty box skips that type, but a filled
                    // box must name an existing folder.
                    if (!Directory.Exists(txt_picPath.Text.Trim()))
                    {
                        ShowTiShi("选择的图片类型文件夹不存在，请重新选择", "2");
                        return;
                    }
                }
                //音频
                if (!txt_audioPath.Text.Trim().IsNullOrEmpty())
                {
                    if (!Directory.Exists(txt_audioPath.Text.Trim()))
                    {
                        ShowTiShi("选择的音频类型文件夹不存在，请重新选择", "2");
                        return;
                    }
                }
                //视频
                if (!txt_videoPath.Text.Trim().IsNullOrEmpty())
                {
                    if (!Directory.Exists(txt_videoPath.Text.Trim()))
                    {
                        ShowTiShi("选择的视频类型文件夹不存在，请重新选择", "2");
                        return;
                    }
                }
                //文档
                if (!txt_DocPath.Text.Trim().IsNullOrEmpty())
                {
                    if (!Directory.Exists(txt_DocPath.Text.Trim()))
                    {
                        ShowTiShi("选择的文档类型文件夹不存在，请重新选择", "2");
                        return;
                    }
                }

                string tip = string.Empty;
                // CheckedFile shows its own list of naming problems and returns false with an
                // empty tip; a non-empty tip appears only when the check itself threw.
                if (!CheckedFile(out tip))
                {
                    if (!string.IsNullOrEmpty(tip)) ShowTiShi(tip, "3");
                    return;
                }

                // Loads the project's attribute definitions; DaoRuData reads their
                // AttributeValueType to find each value's maximum length.
                string e_nProjectID = JiaJieMi.EncodeStr(cbb_Project_ChaXun.SelectedValue.ToString());
                string backMessage = ServicesAPI.Connect((proxy) => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                if (backMessage.Contains("ERROR:"))
                {
                    // Strips the six-character "ERROR:" prefix before showing the text. The import
                    // still continues with whatever recordAttributessesList held before.
                    ShowTiShi(backMessage.Substring(6), "3");
                }
                else if (backMessage.Trim() != "")
                {
                    recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backMessage);
                }
                string path = txt_path.Text.Trim();
                // First stage: ReadFile_DoWork calls ReadExcel on the chosen path, which fills
                // ExcelStudentList and ErrorList.
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在解析文件，读取文件数据。。。。";
                processOperator.BackgroundWork = new Action<FileViewModel>(ReadFile_DoWork);
                processOperator.BackgroundWorkerCompleted += ReadFile_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;
                // The code reads ErrorList and ExcelStudentList right after Start, so it relies on
                // the reading stage having finished by then.
                processOperator.Start(fileViewModel);
                //再判断是否存在错误信息
                if (ErrorList.Count > 0)
                {
                    // Row-level read errors are serialised and shown in a list dialog together
                    // with the count of rows read.
                    string ErroStrList = JsonSerializer.DataContractJsonSerialize<List<ReturnStuInfoViewModel>>(ErrorList);
                    string errorTiShi = "成功读取" + ExcelStudentList.Count + "个学生";
                    DialogResult dr = MessageHelper.AddShow("批量录入|" + errorTiShi + "#1", this.Location, this.Size, this, "SameRecordErrorInfo", ErroStrList);
                    if (ExcelStudentList.Count > 0)
                    {
                        // When some rows were read, the user may go on with only those; Cancel
                        // ends the click.
                        DialogResult dr1 = MessageHelper.BoxShow("批量录入|2", "是否继续导入读取成功的" + ExcelStudentList.Count + "个学生？", this.Location, this.Size, this, true);
                        if (dr1 == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // With read errors and no readable rows there is nothing to import.
                        ShowTiShi("当前成功读取的学生数量为0，请调整文件结构后继续导入", "3");
                        return;
                    }
                }
                else
                {
                    string ErroStrList = JsonSerializer.DataContractJsonSerialize<List<ReturnStuInfoViewModel>>(new List<ReturnStuInfoViewModel>());
                    string errorTiShi = "成功读取" + ExcelStudentList.Count + "个学生";
                    // Without read errors, the import still needs at least one readable row.
                    if (ExcelStudentList.Count > 0)
                    {
                    }
                    else
                    {
                        ShowTiShi("当前成功读取的学生数量为0，请调整文件结构后继续导入", "3");
                        return;
                    }
                }
                //读取的集合存储在：ExcelStudentList

                ErrorList = new List<ReturnStuInfoViewModel>();
                // ErrorList was cleared just above so that import-stage errors are reported apart
                // from reading errors.
                ProcessOperator processOperator1 = new ProcessOperator();
                MessageInfo = "正在校验数据，并导入中。。。。";
                processOperator1.MessageInfo = MessageInfo;
                // Second stage: DaoRu_DoWork calls DaoRuData, which checks the roster, submits
                // records and handles attachments.
                processOperator1.BackgroundWork = new Action<FileViewModel>(DaoRu_DoWork);
                processOperator1.BackgroundWorkerCompleted += DaoRu_WorkerCompleted;
                FileViewModel fileViewModel1 = new FileViewModel();
                fileViewModel1.FileLocalPath = txt_path.Text.Trim();
                processOperator1.Start(fileViewModel1);

                // Both branches show the same summary dialog; they differ only in whether the real
                // error list or an empty one goes with it.
                if (ErrorList.Count > 0)
                {
                    string ErroStrList = JsonSerializer.DataContractJsonSerialize<List<ReturnStuInfoViewModel>>(ErrorList);
                    // Example: 30 rows read, 27 imported and 3 rejected gives
                    // "成功读取30个学生，其中成功录入27个，失败3个".
                    string errorTiShi = "成功读取" + ExcelStudentList.Count + "个学生，其中成功录入" + SuccessLuru + "个，失败" + ErrorList.Count + "个";
                    DialogResult dr = MessageHelper.AddShow("批量录入|" + errorTiShi + "#2", this.Location, this.Size, this, "SameRecordErrorInfo", ErroStrList);
                    // A run with at least one imported student falls through to the cleanup; zero
                    // imports ends here with the summary as an error prompt.
                    if (SuccessLuru > 0)
                    {
                    }
                    else
                    {
                        ShowTiShi(errorTiShi, "3");
                        return;
                    }
                }
                else
                {
                    string ErroStrList = JsonSerializer.DataContractJsonSerialize<List<ReturnStuInfoViewModel>>(new List<ReturnStuInfoViewModel>());
                    string errorTiShi = "成功读取" + ExcelStudentList.Count + "个学生，其中成功录入" + SuccessLuru + "个，失败" + ErrorList.Count + "个";
                    DialogResult dr = MessageHelper.AddShow("批量录入|" + errorTiShi + "#2", this.Location, this.Size, this, "SameRecordErrorInfo", ErroStrList);
                    if (SuccessLuru > 0)
                    {
                    }
                    else
                    {
                        ShowTiShi(errorTiShi, "3");
                        return;
                    }
                }

                // Deletes the .jpg copies that CheckedFile created from .jpeg and .png files;
                // clearing the attributes first removes a read-only flag that would block
                // deletion.
                if (XiuGaiFileList.Count > 0)
                {
                    foreach (string f in XiuGaiFileList)
                    {
                        if (File.Exists(f))
                        {
                            File.SetAttributes(f, FileAttributes.Normal);
                            File.Delete(f);
                        }
                    }
                }
                try
                {
                    // Removes the temporary folder the compression step writes into; one retry
                    // follows in the catch, and a second failure is ignored.
                    string paname = System.Windows.Forms.Application.StartupPath + "\\压缩文件夹\\";
                    if (Directory.Exists(paname))
                    {
                        Directory.Delete(paname, true);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        string paname = System.Windows.Forms.Application.StartupPath + "\\压缩文件夹\\";
                        if (Directory.Exists(paname))
                        {
                            Directory.Delete(paname, true);
                        }
                    }
                    catch (Exception e2)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by any exception in the whole click, including ones from the stage
                // starts.
                ShowTiShi("批量录入失败", "3");
            }
        }
        /// <summary>
        /// 校验、检查文件格式
        /// </summary>
        /// <param name="tip"></param>
        /// <returns></returns>
        private bool CheckedFile(out string tip)
        {
            // Checks every file in the chosen attachment folders: names longer than 30 bytes in
            // the system code page are rejected, and oversized documents are rejected. Pictures in
            // .jpeg or .png get a .jpg copy, because the upload step only takes pictures ending in
            // .JPG. Problems are shown in a dialog and make it return false.
            try
            {
                // Tracks the .jpg copies made by this run so btn_add_Click can delete them after
                // the import.
                XiuGaiFileList = new List<string>();
                // A local list with the same name as the field; naming problems found here are
                // shown only in this method's dialog and never reach the import summary.
                List<ReturnStuInfoViewModel> ErrorList = new List<ReturnStuInfoViewModel>();
                #region 加载附件文件
                FileInfo[] picList = null;
                FileInfo[] audioList = null;
                FileInfo[] videoList = null;
                FileInfo[] docList = null;
                if (!txt_picPath.Text.Trim().IsNullOrEmpty())
                {
                    DirectoryInfo folder = new DirectoryInfo(txt_picPath.Text.Trim());
                    // GetFiles lists only the folder's top level; subfolders are not searched.
                    picList = folder.GetFiles();
                }
                if (!txt_audioPath.Text.Trim().IsNullOrEmpty())
                {
                    DirectoryInfo folder = new DirectoryInfo(txt_audioPath.Text.Trim());
                    audioList = folder.GetFiles();
                }
                if (!txt_videoPath.Text.Trim().IsNullOrEmpty())
                {
                    DirectoryInfo folder = new DirectoryInfo(txt_videoPath.Text.Trim());
                    videoList = folder.GetFiles();
                }
                if (!txt_DocPath.Text.Trim().IsNullOrEmpty())
                {
                    DirectoryInfo folder = new DirectoryInfo(txt_DocPath.Text.Trim());
                    docList = folder.GetFiles();
                }
                // Total files examined, used in the summary text.
                int count = 0;
                if (picList != null)
                {
                    if (picList.Count() > 0)
                    {
                        count += picList.Count();
                        //文件名支持30位或15个中文，jpeg/png另存为jpg，不符合条件的返回错误信息
                        foreach (FileInfo f in picList)
                        {
                            string fileName = f.Name;

                            // Length is measured in bytes of Encoding.Default. Where a Chinese
                            // character takes two bytes, 15 Chinese characters make exactly 30 and
                            // pass, and a 16th makes 32 and fails; 30 ASCII letters also pass.
                            if (Encoding.Default.GetByteCount(Path.GetFileNameWithoutExtension(f.FullName)) > 30)
                            {
                                // StringSplit inserts '&' after every 30 bytes, and the first
                                // segment plus "..." is the shortened name shown in the message.
                                fileName = (StringSplit(Path.GetFileNameWithoutExtension(f.FullName), 30)).Split('&')[0] + "...";
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "文件名'" + fileName + "'超过15个汉字或30个英文字符" });
                            }
                            else
                            {
                                // Only .jpeg and .png are converted; .jpg needs nothing, and other
                                // extensions are left alone here and ignored by the upload step.
                                switch (f.Extension.ToUpper())
                                {

                                    case ".JPEG":
                                        //jpeg=>jpg                                            
                                        string FullName = f.FullName.Substring(0, f.FullName.Length - 5) + ".jpg";
                                        // Length - 5 removes ".jpeg" before ".jpg" is appended. An
                                        // existing file with the .jpg name is kept, and no copy is
                                        // made or tracked.
                                        if (!File.Exists(FullName))//如果已经存在该格式的文件，则不再修改
                                        {
                                            // Image.FromFile keeps the source file open until
                                            // Dispose.
                                            Image image = Image.FromFile(f.FullName);
                                            image.Save(FullName);
                                            // Recorded before disposal so the copy is deleted
                                            // after the import even if a later step fails.
                                            XiuGaiFileList.Add(FullName);
                                            image.Dispose();
                                        }
                                        break;
                                    // Length - 4 removes ".png"; the same keep-existing rule
                                    // applies.
                                    case ".PNG":
                                        //png=>jpg
                                        string FullName1 = f.FullName.Substring(0, f.FullName.Length - 4) + ".jpg";
                                        if (!File.Exists(FullName1))
                                        {
                                            Image image = Image.FromFile(f.FullName);
                                            image.Save(FullName1);
                                            XiuGaiFileList.Add(FullName1);
                                            image.Dispose();
                                        }
                                        break;
                                }
                            }

                        }
                    }
                }

                if (audioList != null)
                {
                    if (audioList.Count() > 0)
                    {
                        count += audioList.Count();
                        foreach (FileInfo f in audioList)
                        {
                            string fileName = f.Name;

                            // Audio files only get the name-length check; their size is handled
                            // later by compression.
                            if (Encoding.Default.GetByteCount(Path.GetFileNameWithoutExtension(f.FullName)) > 30)
                            {
                                fileName = (StringSplit(Path.GetFileNameWithoutExtension(f.FullName), 30)).Split('&')[0] + "...";
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "文件名'" + fileName + "'超过15个汉字或30个英文字符" });
                            }
                        }
                    }
                }
                if (videoList != null)
                {
                    if (videoList.Count() > 0)
                    {
                        count += videoList.Count();
                        foreach (FileInfo f in videoList)
                        {
                            string fileName = f.Name;

                            // Video files, like audio, only get the name-length check here.
                            if (Encoding.Default.GetByteCount(Path.GetFileNameWithoutExtension(f.FullName)) > 30)
                            {
                                fileName = (StringSplit(Path.GetFileNameWithoutExtension(f.FullName), 30)).Split('&')[0] + "...";
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "文件名'" + fileName + "'超过15个汉字或30个英文字符" });
                            }
                        }
                    }
                }

                if (docList != null)
                {
                    if (docList.Count() > 0)
                    {
                        count += docList.Count();
                        foreach (FileInfo f in docList)
                        {
                            string fileName = f.Name;

                            if (Encoding.Default.GetByteCount(Path.GetFileNameWithoutExtension(f.FullName)) > 30)
                            {
                                fileName = (StringSplit(Path.GetFileNameWithoutExtension(f.FullName), 30)).Split('&')[0] + "...";
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "文件名'" + fileName + "'超过15个汉字或30个英文字符" });
                            }
                            else
                            {
                                // Bytes divided by 1024 twice gives megabytes. A 4.5 MB document
                                // against a limit of 3 is reported; if no limit was parsed,
                                // wendangLength is 0 and any non-empty document is reported.
                                double fSize = f.Length / 1024.0 / 1024.0;//文件大小M
                                if (fSize > FileTypeSize.wendangLength)
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "文档文件" + fileName + "，超过指定大小" + FileTypeSize.wendangLength + "M" });
                                }
                            }

                        }
                    }
                }
                #endregion
                // Any problem blocks the import: the dialog shows the list, and tip stays empty so
                // the caller adds no second prompt.
                if (ErrorList.Count > 0)
                {
                    string ErroStrList = JsonSerializer.DataContractJsonSerialize<List<ReturnStuInfoViewModel>>(ErrorList);
                    string errorTiShi = "共检查" + (count) + "个文件，其中有" + ErrorList.Count + "个存在问题，请先处理有问题的文件，然后进行导入";
                    DialogResult dr = MessageHelper.AddShow("批量录入|" + errorTiShi + "#1", this.Location, this.Size, this, "SameRecordErrorInfo", ErroStrList);
                    tip = string.Empty;
                    return false;
                }
                else
                {
                    tip = string.Empty;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Only an exception during the check produces a tip for the caller to show.
                tip = "检查附件格式失败，请稍后重试";
                return false;
            }
        }
        /// <summary>
        /// 按字节长度分段，每段后插入分隔符&
        /// </summary>
        public string StringSplit(string input, int newlinLength = 5)
        {
            // Appends each character and inserts '&' once the running byte count reaches
            // newlinLength, then starts counting again. With newlinLength 3, "abcdef" becomes
            // "abc&def&"; a two-byte character that pushes the count from 2 to 4 also triggers a
            // break.
            StringBuilder output = new StringBuilder();
            int count = 0;
            for (int i = 0; i < input.Length; i++)
            {
                // Bytes per character come from Encoding.Default, so the break points depend on
                // the system code page.
                count += Encoding.Default.GetBytes(input[i] + "").Length;//获取字符长度，判断中/英/特殊字符
                output.Append(input[i]);
                if (count >= newlinLength)
                {
                    count = 0;
                    output.Append('&');
                }
            }
            return output.ToString();
        }
        /// <summary>
        /// 返回需要校验的数据信息
        /// </summary>
        /// <returns></returns>
        private string ReadExcel(string path)
        {
            // Reads the first sheet of the workbook at path into ExcelStudentList, adding one
            // ErrorList entry per rejected row. It returns "" on success or an "ERROR:"-prefixed
            // message when the file is empty, the header does not match the project's template, or
            // reading throws.
            string backMessage;
            try
            {
                backMessage = string.Empty;
                // The file is opened read-only for this call and closed when the using block ends.
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    IWorkbook workbook = null;
                    //根据Excel创建 XSSFWorkbook或者HSSFWorkbook
                    if (path.IndexOf(".xlsx") > 0)
                    {
                        // ".xlsx" is tested first because any ".xlsx" path also contains ".xls"
                        // and would otherwise be given to the older format reader.
                        workbook = new XSSFWorkbook(fileStream);
                    }
                    else if (path.IndexOf(".xls") > 0)
                    {
                        workbook = new HSSFWorkbook(fileStream);
                    }
                    // Only the first sheet is read; other sheets are ignored.
                    ISheet sheet = workbook.GetSheetAt(0);
                    int rowCount = sheet.LastRowNum;
                    // LastRowNum is zero-based, so 0 means the sheet holds at most a header row
                    // and no data.
                    if (rowCount <= 0)
                    {
                        backMessage = "ERROR:导入文件为空，请重新选择文件!";
                        return backMessage;
                    }
                    //校验表头数据信息
                    Dictionary<string, string> dicHead = new Dictionary<string, string>();
                    // Each template maps a header caption to the attribute ID stored with the
                    // value; a trailing '*' in the caption marks the columns the sheet's template
                    // shows as required.
                    Dictionary<string, string> dicHead_JingDuYiBenShu = new Dictionary<string, string>() { 
                { "学生姓名*", "StuName" }, 
                { "精读书目*", "Attr1" }, 
                { "阅读时长", "Attr2" }, 
                { "好词佳句", "Attr3" }, 
                { "读后感受*", "Attr4" }, 
                { "推荐书目", "Attr5" }, 
                { "推荐理由", "Attr6" } };
                    Dictionary<string, string> dicHead_XueHuiYiXiangTiYuJiNeng = new Dictionary<string, string>() { 
                { "学生姓名*", "StuName" }, 
                { "50M跑*", "Attr10" }, 
                { "坐位体前屈", "Attr11" }, 
                { "一分钟跳绳", "Attr12" }, 
                { "一分钟仰卧起坐", "Attr13" }, 
                { "50X8折返跑", "Attr14" }, 
                { "身高*", "Attr7" }, 
                { "体重*", "Attr8" }, 
                { "肺活量", "Attr9" } };
                    Dictionary<string, string> dicHead_ZhangWoYiXiangYiShuCaiNeng = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我学习的艺术才能*", "Attr15" }, 
                    { "我参加的艺术社团", "Attr16" }, 
                    { "我参加的艺术展演", "Attr17" } ,
                    };
                    Dictionary<string, string> dicHead_JiHaoYiPianRiJi = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我的日记", "Attr18" }, 
                    };
                    Dictionary<string, string> dicHead_CanJiaYiCiLaoDong = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我参加的班级劳动*", "Attr19" }, 
                    { "我参加的家庭劳动*", "Attr20" }, 
                    { "我在劳动中的收获*", "Attr21" } ,
                    };
                    Dictionary<string, string> dicHead_YanChangYiShouGeQu = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "歌曲名称*", "Attr22" }, 
                    { "词作者", "Attr23" }, 
                    { "曲作者", "Attr24" }, 
                    { "我参加过的歌唱展演或比赛", "Attr25" }, 
                    { "我最喜欢的歌词", "Attr26" } ,
                    { "我的听众对我演唱感受", "Attr27" } 
                    };
                    Dictionary<string, string> dicHead_SongDuYiShouShiCi = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "诗词名称*", "Attr28" }, 
                    { "朝代*", "Attr29" }, 
                    { "作者*", "Attr30" }, 
                    { "我还诵读了几首诗歌", "Attr31" }, 
                    { "我还喜欢这首诗", "Attr32" }
                    };
                    Dictionary<string, string> dicHead_JinXingYiCiYanJiang = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我的演讲稿*", "Attr33" }, 
                    { "演讲小技巧或收获*", "Attr34" }
                    };
                    Dictionary<string, string> dicHead_CanJiaYiCiYanXue = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我研学的地点*", "Attr35" }, 
                    { "研学时间", "Attr36" }, 
                    { "研学地点最具特色的方面", "Attr37" }, 
                    { "本次研学我的成长*", "Attr38" }
                    };
                    Dictionary<string, string> dicHead_CanYuYiCiZhiYuanFuWu = new Dictionary<string, string>() { 
                    { "学生姓名*", "StuName" }, 
                    { "我参与的志愿服务*", "Attr39" }, 
                    { "参加志愿服务的收获*", "Attr40" }
                    };
                    // Filled from the header row: attribute ID to column index, later used to
                    // fetch each row's cells.
                    Dictionary<string, int> dicIndex = new Dictionary<string, int>();
                    // The template is chosen by the project's display name. A name not listed here
                    // leaves dicHead empty, so no header matches and no rows are read.
                    if (strProjectName == "精读一本书")
                    {
                        dicHead = dicHead_JingDuYiBenShu;
                    }
                    else if (strProjectName == "学会一项体育技能")
                    {
                        dicHead = dicHead_XueHuiYiXiangTiYuJiNeng;
                    }
                    else if (strProjectName == "掌握一项艺术才能")
                    {
                        dicHead = dicHead_ZhangWoYiXiangYiShuCaiNeng;
                    }
                    else if (strProjectName == "记好一篇日记")
                    {
                        dicHead = dicHead_JiHaoYiPianRiJi;
                    }
                    else if (strProjectName == "参加一次劳动")
                    {
                        dicHead = dicHead_CanJiaYiCiLaoDong;
                    }
                    else if (strProjectName == "演唱一支歌曲")
                    {
                        dicHead = dicHead_YanChangYiShouGeQu;
                    }
                    else if (strProjectName == "诵读一首诗词")
                    {
                        dicHead = dicHead_SongDuYiShouShiCi;
                    }
                    else if (strProjectName == "进行一次演讲")
                    {
                        dicHead = dicHead_JinXingYiCiYanJiang;
                    }
                    else if (strProjectName == "参加一次研学")
                    {
                        dicHead = dicHead_CanJiaYiCiYanXue;
                    }
                    else if (strProjectName == "参与一次志愿服务")
                    {
                        dicHead = dicHead_CanYuYiCiZhiYuanFuWu;
                    }


                    // The header is taken from the first physical row, so the data starts on the
                    // row after it.
                    IRow headerRow = sheet.GetRow(sheet.FirstRowNum);
                    // LastCellNum is one past the last cell index, so the loop visits every cell
                    // position; null cells are skipped.
                    for (int i = 0; i < headerRow.LastCellNum; i++)
                    {
                        if (headerRow.GetCell(i) == null)
                        {
                            continue;
                        }

                        string strHeader = headerRow.GetCell(i).ToString().Trim();
                        if (strHeader.Length > 0)
                        {
                            // Headers without a trailing '*' are compared with template captions
                            // whose '*' is removed, so "精读书目" and "精读书目*" both map to Attr1.
                            if (!Regex.IsMatch(strHeader, @".+\*$"))
                            {
                                if (dicHead.Any(s => s.Key.Replace("*", "") == strHeader))
                                {
                                    string key = dicHead.Where(s => s.Key.Replace("*", "") == strHeader).Select(s => s.Value).FirstOrDefault();
                                    // Two headers mapping to the same attribute, such as "精读书目"
                                    // and "精读书目*", make the template ambiguous and abort the read.
                                    if (dicIndex.ContainsKey(key))
                                    {
                                        backMessage = "ERROR:模板表头不应该存在多列" + strHeader + "列，请选择正确的导入模板";
                                        return backMessage;
                                    }
                                    dicIndex.Add(key, i);
                                }
                            }
                            else
                            {
                                // A header that ends with '*' must match a template caption
                                // exactly, star included.
                                if (dicHead.ContainsKey(strHeader))
                                {
                                    string key = dicHead[strHeader];
                                    if (dicIndex.ContainsKey(key))
                                    {
                                        backMessage = "ERROR:模板表头不应该存在多列" + strHeader + "列，请选择正确的导入模板";
                                        return backMessage;
                                    }
                                    dicIndex.Add(key, i);
                                }
                            }
                        }
                    }
                    // Header validation per project: when not every template column was found, the
                    // required ones are checked first for a specific message.
                    if (strProjectName == "精读一本书")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr1"))
                            {
                                backMessage = "ERROR:模板表头缺少'精读书目*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr4"))
                            {
                                backMessage = "ERROR:模板表头缺少'读后感受*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        // After the required checks, every template column must still be present;
                        // the message names the first missing caption.
                        foreach (KeyValuePair<string, string> item in dicHead_JingDuYiBenShu)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "学会一项体育技能")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr10"))
                            {
                                backMessage = "ERROR:模板表头缺少'50M跑*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr7"))
                            {
                                backMessage = "ERROR:模板表头缺少'身高*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr8"))
                            {
                                backMessage = "ERROR:模板表头缺少'体重*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        // Same two-step check for the sport template; required are the name,
                        // "50M跑*", "身高*" and "体重*".
                        foreach (KeyValuePair<string, string> item in dicHead_XueHuiYiXiangTiYuJiNeng)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "掌握一项艺术才能")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr15"))
                            {
                                backMessage = "ERROR:模板表头缺少'我学习的艺术才能*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        foreach (KeyValuePair<string, string> item in dicHead_ZhangWoYiXiangYiShuCaiNeng)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "记好一篇日记")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr18"))
                            {
                                // This message leaves out the star, though the template caption
                                // "我的日记" has none.
                                backMessage = "ERROR:模板表头缺少'我的日记'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        foreach (KeyValuePair<string, string> item in dicHead_JiHaoYiPianRiJi)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "参加一次劳动")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr19"))
                            {
                                backMessage = "ERROR:模板表头缺少'我参加的班级劳动*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr20"))
                            {
                                backMessage = "ERROR:模板表头缺少'我参加的家庭劳动*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr21"))
                            {
                                backMessage = "ERROR:模板表头缺少'我在劳动中的收获*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }

                        }
                        foreach (KeyValuePair<string, string> item in dicHead_CanJiaYiCiLaoDong)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "演唱一支歌曲")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr22"))
                            {
                                backMessage = "ERROR:模板表头缺少'歌曲名称*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        foreach (KeyValuePair<string, string> item in dicHead_YanChangYiShouGeQu)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "诵读一首诗词")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr28"))
                            {
                                backMessage = "ERROR:模板表头缺少'诗词名称*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr29"))
                            {
                                backMessage = "ERROR:模板表头缺少'朝代*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr30"))
                            {
                                backMessage = "ERROR:模板表头缺少'作者*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        foreach (KeyValuePair<string, string> item in dicHead_SongDuYiShouShiCi)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "进行一次演讲")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr33"))
                            {
                                backMessage = "ERROR:模板表头缺少'我的演讲稿*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr34"))
                            {
                                backMessage = "ERROR:模板表头缺少'演讲小技巧或收获*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }

                        }
                        foreach (KeyValuePair<string, string> item in dicHead_JinXingYiCiYanJiang)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "参加一次研学")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr35"))
                            {
                                backMessage = "ERROR:模板表头缺少'我研学的地点*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr38"))
                            {
                                backMessage = "ERROR:模板表头缺少'本次研学我的成长*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                        foreach (KeyValuePair<string, string> item in dicHead_CanJiaYiCiYanXue)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    else if (strProjectName == "参与一次志愿服务")
                    {
                        if (dicHead.Count != dicIndex.Count)
                        {
                            if (!dicIndex.ContainsKey("StuName"))
                            {
                                backMessage = "ERROR:模板表头缺少'学生姓名*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr39"))
                            {
                                backMessage = "ERROR:模板表头缺少'我参与的志愿服务*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                            if (!dicIndex.ContainsKey("Attr40"))
                            {
                                backMessage = "ERROR:模板表头缺少'参加志愿服务的收获*'列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }

                        }
                        foreach (KeyValuePair<string, string> item in dicHead_CanYuYiCiZhiYuanFuWu)
                        {
                            if (!dicIndex.Any(s => s.Key == item.Value))
                            {
                                backMessage = "ERROR:模板表头缺少" + item.Key + "列,\n请调整文件结构重新导入!";
                                return backMessage;
                            }
                        }
                    }
                    // rowCount is reused as the first data row index, right after the header.
                    rowCount = sheet.FirstRowNum + 1;

                    // Inclusive bound, because LastRowNum is the index of the last row, not a
                    // count.
                    for (int i = rowCount; i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);

                        // Rows never written in the sheet come back as null and are skipped
                        // without an error.
                        if (row == null)
                        {
                            continue;
                        }
                        RecordValue studentInfo = new RecordValue();

                        if (strProjectName == "精读一本书")
                        {
                            // Every key looked up here is sure to exist, because the header step
                            // above rejected any sheet missing a template column.
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr1 = GetExcelCellValue(row.GetCell(dicIndex["Attr1"]));
                            string Attr2 = GetExcelCellValue(row.GetCell(dicIndex["Attr2"]));
                            string Attr3 = GetExcelCellValue(row.GetCell(dicIndex["Attr3"]));
                            string Attr4 = GetExcelCellValue(row.GetCell(dicIndex["Attr4"]));
                            string Attr5 = GetExcelCellValue(row.GetCell(dicIndex["Attr5"]));
                            string Attr6 = GetExcelCellValue(row.GetCell(dicIndex["Attr6"]));
                            // A row whose cells are all blank is skipped silently instead of being
                            // reported.
                            if (stuName == null && Attr1 == null && Attr2 == null && Attr3 == null && Attr4 == null && Attr5 == null && Attr6 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                // i is zero-based, so i + 1 is the row number Excel shows; with
                                // the header on row 0, the first data row is reported as row 2.
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // The required columns are checked in template order, and only the
                                // first missing one is reported for a row.
                                if (Attr1.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"精读书目*\"" });
                                    continue;
                                }
                                if (Attr4.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"读后感受*\"" });
                                    continue;
                                }

                                // Every record carries the term, the logged-in user as teacher,
                                // the project, and the session phase; DaoRuData adds the student's
                                // login later.
                                studentInfo.studentname = stuName;
                                studentInfo.Term = strTermID;
                                studentInfo.TeacherName = strUserLogin;
                                studentInfo.ProjectID = strProjectID;
                                studentInfo.PhaseName = str_phaseID;
                                studentInfo.valueList = new List<recordattributevalue>();
                                // Optional columns are stored even when empty, with a null
                                // AttributeValue.
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr1", AttributeValue = Attr1, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr2", AttributeValue = Attr2, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr3", AttributeValue = Attr3, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr4", AttributeValue = Attr4, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr5", AttributeValue = Attr5, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr6", AttributeValue = Attr6, ProjectID = strProjectID, TermID = strTermID });

                                // Only rows that passed every required check are added.
                                ExcelStudentList.Add(studentInfo);
                            }
                        }
                        else if (strProjectName == "学会一项体育技能")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr10 = GetExcelCellValue(row.GetCell(dicIndex["Attr10"]));
                            string Attr11 = GetExcelCellValue(row.GetCell(dicIndex["Attr11"]));
                            string Attr12 = GetExcelCellValue(row.GetCell(dicIndex["Attr12"]));
                            string Attr13 = GetExcelCellValue(row.GetCell(dicIndex["Attr13"]));
                            string Attr14 = GetExcelCellValue(row.GetCell(dicIndex["Attr14"]));
                            string Attr7 = GetExcelCellValue(row.GetCell(dicIndex["Attr7"]));
                            string Attr8 = GetExcelCellValue(row.GetCell(dicIndex["Attr8"]));
                            string Attr9 = GetExcelCellValue(row.GetCell(dicIndex["Attr9"]));

                            // Blank-row skip for the sport project, covering all nine columns.
                            if (stuName == null && Attr10 == null && Attr11 == null && Attr12 == null && Attr13 == null && Attr14 == null && Attr7 == null && Attr8 == null && Attr9 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Required checks for the sport project run in the order 50M跑, 身高,
                                // 体重.
                                if (Attr10.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"50M跑*\"" });
                                    continue;
                                }
                                if (Attr7.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"身高*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (Attr8.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"体重*\"" });
                                        continue;
                                    }

                                    studentInfo.studentname = stuName;
                                    studentInfo.Term = strTermID;
                                    studentInfo.TeacherName = strUserLogin;
                                    studentInfo.ProjectID = strProjectID;
                                    studentInfo.PhaseName = str_phaseID;
                                    studentInfo.valueList = new List<recordattributevalue>();
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr10", AttributeValue = Attr10, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr11", AttributeValue = Attr11, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr12", AttributeValue = Attr12, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr13", AttributeValue = Attr13, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr14", AttributeValue = Attr14, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr7", AttributeValue = Attr7, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr8", AttributeValue = Attr8, ProjectID = strProjectID, TermID = strTermID });
                                    studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr9", AttributeValue = Attr9, ProjectID = strProjectID, TermID = strTermID });
                                }

                                // Added after the nested checks; every path that reaches this line
                                // has filled the record.
                                ExcelStudentList.Add(studentInfo);
                            }
                        }
                        else if (strProjectName == "掌握一项艺术才能")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr15 = GetExcelCellValue(row.GetCell(dicIndex["Attr15"]));
                            string Attr16 = GetExcelCellValue(row.GetCell(dicIndex["Attr16"]));
                            string Attr17 = GetExcelCellValue(row.GetCell(dicIndex["Attr17"]));

                            // Blank-row skip for the art project's four columns.
                            if (stuName == null && Attr15 == null && Attr16 == null && Attr17 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                if (Attr15.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我学习的艺术才能*\"" });
                                    continue;
                                }

                                // The art record carries Attr15 to Attr17.
                                studentInfo.studentname = stuName;
                                studentInfo.Term = strTermID;
                                studentInfo.TeacherName = strUserLogin;
                                studentInfo.ProjectID = strProjectID;
                                studentInfo.PhaseName = str_phaseID;
                                studentInfo.valueList = new List<recordattributevalue>();
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr15", AttributeValue = Attr15, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr16", AttributeValue = Attr16, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr17", AttributeValue = Attr17, ProjectID = strProjectID, TermID = strTermID });

                                ExcelStudentList.Add(studentInfo);
                            }
                        }
                        else if (strProjectName == "记好一篇日记")
                        {
                            // The diary project has no blank-row skip, so a row with an empty name
                            // cell is always reported.
                            string StuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr18 = GetExcelCellValue(row.GetCell(dicIndex["Attr18"]));

                            if (StuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }

                            // An empty diary text is accepted only when the picture folder holds a
                            // picture for this student.
                            if (Attr18.IsNullOrEmpty())
                            {
                                //未填写日记时，必须有对应的日记图片
                                string picPath = txt_picPath.Text;
                                if (!string.IsNullOrEmpty(picPath))
                                {
                                    // Searches the picture folder for .jpg, .jpeg and .png files,
                                    // top level only.
                                    string[] filter = new string[] { "jpg", "jpeg", "png" };
                                    List<string> fileList = GetFilesFrom(picPath, filter, false).ToList();
                                    // A picture counts for a student when GetFilename of its name
                                    // without extension equals the student's name, so "张三.jpg" and
                                    // "张三_1.jpg" both match "张三".
                                    if (!fileList.Any(s => GetFilename(Path.GetFileNameWithoutExtension(s)) == StuName))
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行未填写'我的日记'并且未找到对应日记图片附件，请填写'我的日记'或者添加日记图片附件" });
                                        continue;
                                    }
                                }
                                else
                                {
                                    // No picture folder was chosen, so an empty diary text cannot
                                    // be made up by a picture.
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行未填写'我的日记'并且未找到对应日记图片附件，请填写'我的日记'或者添加日记图片附件" });
                                    continue;
                                }
                            }

                            studentInfo.studentname = StuName;
                            studentInfo.Term = strTermID;
                            studentInfo.TeacherName = strUserLogin;
                            studentInfo.ProjectID = strProjectID;
                            studentInfo.PhaseName = str_phaseID;
                            studentInfo.valueList = new List<recordattributevalue>();
                            // The diary text may be null here when a matching picture was found.
                            studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr18", AttributeValue = Attr18, ProjectID = strProjectID, TermID = strTermID });

                            ExcelStudentList.Add(studentInfo);
                        }
                        else if (strProjectName == "参加一次劳动")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string TeacherAttr = GetExcelCellValue(row.GetCell(dicIndex["Attr19"]));
                            string ParentAttr = GetExcelCellValue(row.GetCell(dicIndex["Attr20"]));
                            string SelfAttr = GetExcelCellValue(row.GetCell(dicIndex["Attr21"]));

                            // Blank-row skip for the labour project's four columns.
                            if (stuName == null && TeacherAttr == null && ParentAttr == null && SelfAttr == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // All three labour columns are required and checked in order:
                                // class labour, home labour, what was learned.
                                if (TeacherAttr.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我参加的班级劳动*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (ParentAttr.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我参加的家庭劳动*\"" });
                                        continue;
                                    }
                                    else
                                    {
                                        if (SelfAttr.IsNullOrEmpty())
                                        {
                                            ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我在劳动中的收获*\"" });
                                            continue;
                                        }
                                        else
                                        {

                                            studentInfo.studentname = stuName;
                                            studentInfo.Term = strTermID;
                                            studentInfo.TeacherName = strUserLogin;
                                            studentInfo.ProjectID = strProjectID;
                                            studentInfo.PhaseName = str_phaseID;
                                            studentInfo.valueList = new List<recordattributevalue>();
                                            studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr19", AttributeValue = TeacherAttr, ProjectID = strProjectID, TermID = strTermID });
                                            studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr20", AttributeValue = ParentAttr, ProjectID = strProjectID, TermID = strTermID });
                                            studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr21", AttributeValue = SelfAttr, ProjectID = strProjectID, TermID = strTermID });

                                            // Added only in the innermost branch, after all three
                                            // required values were found.
                                            ExcelStudentList.Add(studentInfo);
                                        }
                                    }
                                }
                            }
                        }
                        else if (strProjectName == "演唱一支歌曲")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr22 = GetExcelCellValue(row.GetCell(dicIndex["Attr22"]));
                            string Attr23 = GetExcelCellValue(row.GetCell(dicIndex["Attr23"]));
                            string Attr24 = GetExcelCellValue(row.GetCell(dicIndex["Attr24"]));
                            string Attr25 = GetExcelCellValue(row.GetCell(dicIndex["Attr25"]));
                            string Attr26 = GetExcelCellValue(row.GetCell(dicIndex["Attr26"]));
                            string Attr27 = GetExcelCellValue(row.GetCell(dicIndex["Attr27"]));

                            // Blank-row skip for the song project's seven columns.
                            if (stuName == null && Attr22 == null && Attr23 == null && Attr24 == null && Attr25 == null && Attr26 == null && Attr27 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Only the song title is required; the other song columns may be
                                // empty.
                                if (Attr22.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"歌曲名称*\"" });
                                    continue;
                                }

                                studentInfo.studentname = stuName;
                                studentInfo.Term = strTermID;
                                studentInfo.TeacherName = strUserLogin;
                                studentInfo.ProjectID = strProjectID;
                                studentInfo.PhaseName = str_phaseID;
                                studentInfo.valueList = new List<recordattributevalue>();
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr22", AttributeValue = Attr22, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr23", AttributeValue = Attr23, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr24", AttributeValue = Attr24, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr25", AttributeValue = Attr25, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr26", AttributeValue = Attr26, ProjectID = strProjectID, TermID = strTermID });
                                studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr27", AttributeValue = Attr27, ProjectID = strProjectID, TermID = strTermID });

                                ExcelStudentList.Add(studentInfo);
                            }
                        }
                        else if (strProjectName == "诵读一首诗词")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr28 = GetExcelCellValue(row.GetCell(dicIndex["Attr28"]));
                            string Attr29 = GetExcelCellValue(row.GetCell(dicIndex["Attr29"]));
                            string Attr30 = GetExcelCellValue(row.GetCell(dicIndex["Attr30"]));
                            string Attr31 = GetExcelCellValue(row.GetCell(dicIndex["Attr31"]));
                            string Attr32 = GetExcelCellValue(row.GetCell(dicIndex["Attr32"]));

                            // Blank-row skip for the poem project's six columns.
                            if (stuName == null && Attr28 == null && Attr29 == null && Attr30 == null && Attr31 == null && Attr32 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Title, dynasty and author are required in that order; the last
                                // two columns are optional.
                                if (Attr28.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"诗词名称*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (Attr29.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"朝代*\"" });
                                        continue;
                                    }
                                    else
                                    {
                                        if (Attr30.IsNullOrEmpty())
                                        {
                                            ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"作者*\"" });
                                            continue;
                                        }

                                        studentInfo.studentname = stuName;
                                        studentInfo.Term = strTermID;
                                        studentInfo.TeacherName = strUserLogin;
                                        studentInfo.ProjectID = strProjectID;
                                        studentInfo.PhaseName = str_phaseID;
                                        studentInfo.valueList = new List<recordattributevalue>();
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr28", AttributeValue = Attr28, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr29", AttributeValue = Attr29, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr30", AttributeValue = Attr30, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr31", AttributeValue = Attr31, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr32", AttributeValue = Attr32, ProjectID = strProjectID, TermID = strTermID });

                                        ExcelStudentList.Add(studentInfo);
                                    }
                                }
                            }
                        }
                        else if (strProjectName == "进行一次演讲")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr33 = GetExcelCellValue(row.GetCell(dicIndex["Attr33"]));
                            string Attr34 = GetExcelCellValue(row.GetCell(dicIndex["Attr34"]));

                            // Blank-row skip for the speech project.
                            if (stuName == null && Attr33 == null && Attr34 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Both speech columns are required.
                                if (Attr33.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我的演讲稿*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (Attr34.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"演讲小技巧或收获*\"" });
                                        continue;
                                    }
                                    else
                                    {

                                        studentInfo.studentname = stuName;
                                        studentInfo.Term = strTermID;
                                        studentInfo.TeacherName = strUserLogin;
                                        studentInfo.ProjectID = strProjectID;
                                        studentInfo.PhaseName = str_phaseID;
                                        studentInfo.valueList = new List<recordattributevalue>();
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr33", AttributeValue = Attr33, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr34", AttributeValue = Attr34, ProjectID = strProjectID, TermID = strTermID });

                                        ExcelStudentList.Add(studentInfo);
                                    }
                                }
                            }
                        }
                        else if (strProjectName == "参加一次研学")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr35 = GetExcelCellValue(row.GetCell(dicIndex["Attr35"]));
                            string Attr36 = GetExcelCellValue(row.GetCell(dicIndex["Attr36"]));
                            string Attr37 = GetExcelCellValue(row.GetCell(dicIndex["Attr37"]));
                            string Attr38 = GetExcelCellValue(row.GetCell(dicIndex["Attr38"]));

                            // Blank-row skip for the study-trip project.
                            if (stuName == null && Attr35 == null && Attr36 == null && Attr37 == null && Attr38 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Place and growth columns are required; time and feature columns
                                // are optional.
                                if (Attr35.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我研学的地点*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (Attr38.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"本次研学我的成长*\"" });
                                        continue;
                                    }

                                    else
                                    {
                                        studentInfo.studentname = stuName;
                                        studentInfo.Term = strTermID;
                                        studentInfo.TeacherName = strUserLogin;
                                        studentInfo.ProjectID = strProjectID;
                                        studentInfo.PhaseName = str_phaseID;
                                        studentInfo.valueList = new List<recordattributevalue>();
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr35", AttributeValue = Attr35, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr36", AttributeValue = Attr36, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr37", AttributeValue = Attr37, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr38", AttributeValue = Attr38, ProjectID = strProjectID, TermID = strTermID });

                                        ExcelStudentList.Add(studentInfo);
                                    }
                                }
                            }
                        }
                        else if (strProjectName == "参与一次志愿服务")
                        {
                            string stuName = GetExcelCellValue(row.GetCell(dicIndex["StuName"]));
                            string Attr39 = GetExcelCellValue(row.GetCell(dicIndex["Attr39"]));
                            string Attr40 = GetExcelCellValue(row.GetCell(dicIndex["Attr40"]));

                            // Blank-row skip for the volunteer project.
                            if (stuName == null && Attr39 == null && Attr40 == null) continue;

                            if (stuName.IsNullOrEmpty())
                            {
                                ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"学生姓名*\"" });
                                continue;
                            }
                            else
                            {
                                // Both volunteer columns are required.
                                if (Attr39.IsNullOrEmpty())
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"我参与的志愿服务*\"" });
                                    continue;
                                }
                                else
                                {
                                    if (Attr40.IsNullOrEmpty())
                                    {
                                        ErrorList.Add(new ReturnStuInfoViewModel() { errorinfo = "第" + (i + 1) + "行数据缺少\"参加志愿服务的收获*\"" });
                                        continue;
                                    }
                                    else
                                    {

                                        studentInfo.studentname = stuName;
                                        studentInfo.Term = strTermID;
                                        studentInfo.TeacherName = strUserLogin;
                                        studentInfo.ProjectID = strProjectID;
                                        studentInfo.PhaseName = str_phaseID;
                                        studentInfo.valueList = new List<recordattributevalue>();
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr39", AttributeValue = Attr39, ProjectID = strProjectID, TermID = strTermID });
                                        studentInfo.valueList.Add(new recordattributevalue() { AttributeID = "Attr40", AttributeValue = Attr40, ProjectID = strProjectID, TermID = strTermID });

                                        ExcelStudentList.Add(studentInfo);
                                    }
                                }
                            }
                        }
                    }
                    // An empty string is the success value; rows rejected above are reported
                    // through ErrorList, not through this return value.
                    backMessage = "";//成功
                }
            }
            catch (Exception ex)
            {
                // Errors from opening or parsing the workbook come back with the exception message
                // after "ERROR:".
                backMessage = "ERROR:" + ex.Message;
            }
            return backMessage;
        }
        /// <summary>
        /// 根据附件文件名获取学生姓名
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private string GetFilename(string v)
        {
            // Gets the student name from an attachment name without extension: no '_' gives the
            // whole name, one '_' gives the part before it, and two give the middle part. "张三" and
            // "张三_1" give "张三", "01_张三_2" gives "张三", and three or more underscores give "".
            if (!v.Contains("_")) return v;
            if (v.Where(s => s == '_').Count() == 1) return v.Split('_')[0];
            else if (v.Where(s => s == '_').Count() == 2) return v.Split('_')[1];
            // An empty result matches no student, so such files are never attached.
            return "";
        }
        /// <summary>
        /// 执行导入操作
        /// </summary>
        private string DaoRuData()
        {
            // Import stage. It matches each read student against the class roster, trims values to
            // their allowed length, and submits the rest. It then builds attachment entries from
            // the chosen folders, compresses and uploads new files, registers them on the service,
            // and keeps a local SQLite record of uploads. It returns "" or an "ERROR:" message and
            // adds per-student problems to ErrorList.
            string backMessage;
            try
            {
                backMessage = string.Empty;
                // The roster query is for one grade, class, project, school and term; the list
                // holds a single entry.
                List<StudentAddState_ChaXun> OptObjectGradeList = new List<StudentAddState_ChaXun>();
                StudentAddState_ChaXun sInfo = new StudentAddState_ChaXun();
                sInfo.Grade = strGrade;
                sInfo.Class = strClass;
                sInfo.ProjectID = strProjectID;
                sInfo.SchoolID = organid;
                sInfo.TermID = strTermID;
                OptObjectGradeList.Add(sInfo);

                string backMessageOpt = string.Empty;
                string Attr = JsonSerializer.DataContractJsonSerialize<List<StudentAddState_ChaXun>>(OptObjectGradeList);
                string e_Attr = JiaJieMi.EncodeStr(Attr);
                // Like every call here, the serialised query is encoded with JiaJieMi before
                // sending.
                backMessageOpt = ServicesAPI.Connect((proxy) => proxy.ChaXun_StuResultState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr));
                if (!backMessageOpt.Contains("ERROR:"))
                {
                    // The roster includes each student's evaluation state and who added their
                    // record, used in the checks below.
                    List<StuStateViewModel> lstSchedules = JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(backMessageOpt);
                    CurrentClassStudentList = lstSchedules;
                }
                else
                {
                    // Network error texts are passed on unchanged; other service errors are
                    // replaced by a generic message.
                    if (backMessageOpt.Contains("网络异常"))
                    {
                        backMessage = backMessageOpt;
                    }
                    else
                    {
                        backMessage = "ERROR:查询学生信息失败，请切换别的功能后重试";
                    }
                    return backMessage;
                }
                foreach (var item in ExcelStudentList)
                {
                    //判断是否存在同名学生
                    int i = CurrentClassStudentList.Where(s => s.StuName == item.studentname).Count();
                    // Students are matched by name only. No match means the name is not in this
                    // class; two or more matches cannot be told apart, so both cases go to
                    // ErrorList.
                    if (i == 0)
                    {
                        //表示没找到
                        ErrorList.Add(new ReturnStuInfoViewModel()
                        {
                            StuUserLogin = "",//当前学生账号标识
                            StuName = item.studentname,//当前学生姓名
                            StuNo = "",//当前学生的学号
                            Grade = "",//为空即正确，否则错误：包含的是错误年级
                            Class = "",//为空即正确，否则错误：包含的是错误班级
                            errorinfo = "该学生不是要导入的班级里的学生",
                        });
                    }
                    else if (i >= 2)
                    {
                        //表示存在同名的同学
                        ErrorList.Add(new ReturnStuInfoViewModel()
                        {
                            StuUserLogin = "",//当前学生账号标识
                            StuName = item.studentname,//当前学生姓名
                            StuNo = "",//当前学生的学号
                            Grade = "",//为空即正确，否则错误：包含的是错误年级
                            Class = "",//为空即正确，否则错误：包含的是错误班级
                            errorinfo = "该同学在该班级里存在同名的同学，无法区分，请分别单独导入",
                        });
                    }
                    else
                    {
                        //表示找到了，判断是否已评价
                        StuStateViewModel msg = CurrentClassStudentList.Where(s => s.StuName == item.studentname).FirstOrDefault();
                        // Students already evaluated by a teacher cannot receive new records.
                        if (msg.JudgeState == "已评价")
                        {
                            ErrorList.Add(new ReturnStuInfoViewModel()
                            {
                                StuUserLogin = "",//当前学生账号标识
                                StuName = item.studentname,//当前学生姓名
                                StuNo = "",//当前学生的学号
                                Grade = "",//为空即正确，否则错误：包含的是错误年级
                                Class = "",//为空即正确，否则错误：包含的是错误班级
                                errorinfo = "该同学已进行教师评价，无法再导入",
                            });
                        }
                        else
                        {
                            //表示未评价
                            if (msg.JudgeState == "未评价")
                            {
                                // An unevaluated student whose record was added by another user is
                                // rejected; records this user added earlier may be replaced.
                                if (msg.AddRecordUser != strUserLogin)
                                {
                                    ErrorList.Add(new ReturnStuInfoViewModel()
                                    {
                                        StuUserLogin = "",//当前学生账号标识
                                        StuName = item.studentname,//当前学生姓名
                                        StuNo = "",//当前学生的学号
                                        Grade = "",//为空即正确，否则错误：包含的是错误年级
                                        Class = "",//为空即正确，否则错误：包含的是错误班级
                                        errorinfo = "该同学已录入项目信息，无法再导入",
                                    });
                                    continue;
                                }
                            }

                            //处理限制字符问题
                            if (item.valueList != null && item.valueList.Count > 0)
                            {
                                // Each value is cut to the maximum length its attribute definition
                                // allows.
                                foreach (recordattributevalue value in item.valueList)
                                {
                                    // The definition comes from recordAttributessesList loaded in
                                    // btn_add_Click; each submitted attribute ID must be found
                                    // there.
                                    string v = recordAttributessesList.Where(s => s.AttributeID == value.AttributeID).FirstOrDefault().AttributeValueType;
                                    // Enumerated attributes carry no length; every other type
                                    // string must contain the limit in parentheses.
                                    if (v != "枚举型")
                                    {
                                        //获取字符
                                        int left = v.IndexOf('(');
                                        int right = v.IndexOf(')');
                                        // The number between the first '(' and ')' is the limit: a
                                        // type string "X(200)" gives 200, and a 250-character
                                        // value is cut to its first 200 characters.
                                        int max = v.Substring(left + 1, right - left - 1).ToInt32();
                                        if (value.AttributeValue != null)
                                        {
                                            if (value.AttributeValue.Length > max)
                                            {
                                                value.AttributeValue = value.AttributeValue.Substring(0, max);
                                            }
                                        }
                                    }
                                }
                            }
                            // The roster supplies the student's login and phase, which the
                            // submitted record needs.
                            item.Userlogin = msg.StuUserLogin;
                            item.PhaseName = msg.PhaseID;
                        }
                    }
                }
                //返回导入学生，除去有问题的用户，进行操作
                List<string> errorLoginList;
                List<RecordValue> OptObjectValueList;
                // Exclusion is by name: once any error names a student, every row with that name
                // is left out of the submission.
                errorLoginList = ErrorList.Select(s => s.StuName).Distinct().ToList();
                OptObjectValueList = ExcelStudentList.Where(s => !errorLoginList.Contains(s.studentname)).ToList();


                // Only students with no error are submitted.
                string Attr2 = JsonSerializer.DataContractJsonSerialize<List<RecordValue>>(OptObjectValueList);
                string e_strList = JiaJieMi.EncodeStr(Attr2);

                // The service answers with a list of students it rejected; an "ERROR:" answer ends
                // the import with that text.
                string backMessage11 = ServicesAPI.Connect((proxy) => proxy.TiJiao_DifferenceRecordValue_New(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));
                if (backMessage11.Contains("ERROR:"))
                {
                    backMessage = backMessage11;
                    return backMessage;
                }
                List<ReturnStuInfoViewModel> ErrorList1 = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(backMessage11);
                // The service's rejections join the local ones, so the summary counts both.
                ErrorList.AddRange(ErrorList1);

                //获取成功集合
                List<RecordValue> OptObjectValueList1 = new List<RecordValue>();
                // Successful students are those read from the sheet whose name is in no error
                // entry; their count is the SuccessLuru shown in the summary.
                List<string> tempList = ErrorList.Select(s => s.StuName).ToList();
                OptObjectValueList1 = ExcelStudentList.Where(s => !tempList.Contains(s.studentname)).ToList();
                SuccessLuru = OptObjectValueList1.Count;

                //开始导入附件信息
                string picpath = string.Empty;
                string audiopath = string.Empty;
                string videopath = string.Empty;
                string docpath = string.Empty;
                //文件信息
                FileInfo[] picList = null;
                FileInfo[] audioList = null;
                FileInfo[] videoList = null;
                FileInfo[] docList = null;
                //图片文件
                if (txt_picPath.Text.Trim().IsNullOrEmpty())
                {
                    // "是"/"否" flags record which attachment folders were chosen; a chosen folder's
                    // files are listed at its top level only.
                    picpath = "否";
                }
                else
                {
                    picpath = "是";
                    DirectoryInfo folder = new DirectoryInfo(txt_picPath.Text.Trim());
                    picList = folder.GetFiles();
                }
                //音频文件
                if (txt_audioPath.Text.Trim().IsNullOrEmpty())
                {
                    audiopath = "否";
                }
                else
                {
                    audiopath = "是";
                    DirectoryInfo folder = new DirectoryInfo(txt_audioPath.Text.Trim());
                    audioList = folder.GetFiles();
                }
                //视频文件
                if (txt_videoPath.Text.Trim().IsNullOrEmpty())
                {
                    videopath = "否";
                }
                else
                {
                    videopath = "是";
                    DirectoryInfo folder = new DirectoryInfo(txt_videoPath.Text.Trim());
                    videoList = folder.GetFiles();
                }
                //文档文件
                if (txt_DocPath.Text.Trim().IsNullOrEmpty())
                {
                    docpath = "否";
                }
                else
                {
                    docpath = "是";
                    DirectoryInfo folder = new DirectoryInfo(txt_DocPath.Text.Trim());
                    docList = folder.GetFiles();
                }
                // The whole attachment step is skipped when no folder was chosen.
                if (picpath == "是" || videopath == "是" || audiopath == "是" || docpath == "是")
                {
                    List<AttributevalueAdd> ProjectAnnexList = new List<AttributevalueAdd>();
                    List<projectannex> correctProjectAnnexList = new List<projectannex>();//服务器端
                    List<projectannex> existProjectAnnexList = new List<projectannex>();//本地库
                    //根据正确的学生查找服务器端附件信息
                    List<string> Loginc = OptObjectValueList1.Select(s => s.Userlogin).ToList();
                    // The successful students' logins are sent to find which attachments the
                    // service already holds for this term and project.
                    string LoginList = JsonSerializer.DataContractJsonSerialize<List<string>>(Loginc);

                    string e_Attr1 = JiaJieMi.EncodeStr(LoginList);
                    string e_TermID = JiaJieMi.EncodeStr(strTermID);
                    string e_ProjectID = JiaJieMi.EncodeStr(strProjectID);

                    // The service's attachment list is compared by hash below, so unchanged files
                    // are not uploaded again.
                    backMessageOpt = ServicesAPI.Connect((proxy) => proxy.ChaXun_StuFileProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr1, e_TermID, e_ProjectID));
                    if (!backMessageOpt.Contains("ERROR:"))
                    {
                        List<projectannex> lstSchedules = JsonSerializer.DataContractJsonDeserialize<List<projectannex>>(backMessageOpt);
                        correctProjectAnnexList = lstSchedules;
                    }
                    else
                    {
                        if (backMessageOpt.Contains("网络异常"))
                        {
                            backMessage = backMessageOpt;
                        }
                        else
                        {
                            backMessage = "ERROR:查询学生附件信息失败，请切换别的功能后重试";
                        }
                        return backMessage;
                    }

                    #region 本地附件记录查询

                    // The local store sits next to the executable. Setting the attributes to
                    // Normal clears a read-only flag that would stop SQLite from writing.
                    // Path.Combine rather than a "\\" suffix: the name is handed to the native
                    // SQLite library, which does not see Mono's mapping of Windows separators.
                    string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "file.db");
                    // An existing database file is reused after its attributes are reset.
                    if (File.Exists(path))
                    {
                        File.SetAttributes(path, FileAttributes.Normal);
                    }
                    else
                    {
                        //创建数据库文件
                        SQLiteHelper.CreateDBFile(path);
                        //创建数据表
                        string strTableSql = "CREATE TABLE projectannex (\r\n\r\n    UserLogin varchar(32),\r\n\tProjectID varchar(8),\r\n\tFileName  varchar(256),\r\n\tFileType  varchar(256),\r\n\tFileLength    int,\r\n    Term  varchar(32),\r\n\tFileUrlPath   varchar(256),\r\n\tUploadTime    varchar(32),\r\n\tHashValue varchar(48),\r\n\tPRIMARY KEY(UserLogin,ProjectID,FileName,FileType,Term)); ";
                        // A new database gets the projectannex table; its primary key covers user,
                        // project, file name, file type and term, so one row exists per file per
                        // student per term.
                        SQLiteHelper.CreateTable(path, strTableSql);
                        //再判断是否成功创建，不存在则不继续操作
                        if (File.Exists(path))
                        {
                            // The file must exist after creation; otherwise the import stops
                            // before any upload.
                            File.SetAttributes(path, FileAttributes.Normal);
                        }
                        else
                        {
                            backMessage = "ERROR:缺少db文件";
                            return backMessage;
                        }

                    }
                    // Loads every local record for this project and term to reuse uploads already
                    // done for identical files.
                    string sql = @"select * from projectannex where ProjectID = @ProjectID and Term = @Term";
                    SQLiteParameter[] paramQuery = {
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@Term",strTermID)
                                           };
                    // Parameters carry the project and term values instead of putting them into
                    // the SQL text.
                    DataTable tab = SQLiteHelper.GetDataTable(path, sql, paramQuery);
                    if (tab.Rows.Count > 0)
                    {
                        foreach (DataRow dr in tab.Rows)
                        {
                            // FileLength is stored as an integer column and converted back with
                            // ToInt32.
                            existProjectAnnexList.Add(new projectannex()
                            {

                                UserLogin = dr["UserLogin"].ToString(),
                                ProjectID = dr["ProjectID"].ToString(),
                                FileName = dr["FileName"].ToString(),
                                FileType = dr["FileType"].ToString(),
                                FileLength = dr["FileLength"].ToString().ToInt32(),
                                Term = dr["Term"].ToString(),
                                FileUrlPath = dr["FileUrlPath"].ToString(),
                                UploadTime = dr["UploadTime"].ToString(),
                                HashValue = dr["HashValue"].ToString()
                            });
                        }
                    }
                    // Attachments are collected only for students whose records were imported.
                    if (OptObjectValueList1.Count > 0)
                    {
                        if (picpath == "是" || videopath == "是" || audiopath == "是" || docpath == "是")
                        {
                            // The body does not use item: for every successful student it scans
                            // all files again, and the duplicate check below keeps each file from
                            // being added twice.
                            foreach (var item in OptObjectValueList1)
                            {
                                if (picpath == "是")
                                {
                                    foreach (FileInfo fy in picList)
                                    {

                                        string fileName = fy.Name;
                                        // The student is found from the file name through
                                        // GetFilename, so a file whose name does not map to a
                                        // successful student is skipped.
                                        string studentName = GetFilename(Path.GetFileNameWithoutExtension(fy.FullName));
                                        String strExtension = fy.Extension.ToUpper();
                                        // Only .JPG pictures are taken; .jpeg and .png are covered
                                        // by the copies CheckedFile made.
                                        if (strExtension == ".JPG")
                                        {
                                            if (OptObjectValueList1.Where(s => s.studentname == studentName).Count() > 0)
                                            {
                                                RecordValue RecordValue1 = OptObjectValueList1.Where(s => s.studentname == studentName).FirstOrDefault();
                                                AttributevalueAdd AttAdd = new AttributevalueAdd();
                                                // Removing four characters drops ".jpg" and leaves
                                                // the base name stored as the file name.
                                                AttAdd.strFileName = fileName.Substring(0, fileName.Length - 4);
                                                AttAdd.strFileExtension = ".jpg";
                                                AttAdd.UserLogin = RecordValue1.Userlogin;
                                                AttAdd.studentname = RecordValue1.studentname;
                                                AttAdd.ProjectID = strProjectID;
                                                AttAdd.path = fy.FullName;
                                                // The byte length is cast to int and replaced after
                                                // compression.
                                                AttAdd.FileLength = (int)fy.Length;

                                                AttAdd.Term = strTermID;
                                                // The MD5 of the file is compared with the service's
                                                // and the local database's records to detect
                                                // unchanged files.
                                                AttAdd.HashValue = ComputeMD5andSHA1.MD5File(fy.FullName);
                                                // A student may not get the same name and extension
                                                // twice; a repeat skips the file.
                                                if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileName == AttAdd.strFileName && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) == 0)
                                                {
                                                    // Caps files per student per extension at fileNum:
                                                    // with fileNum 3, a student's fourth .jpg is not
                                                    // added.
                                                    if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) < fileNum)
                                                    {
                                                        //查询服务器端是否已存在该文件
                                                        projectannex pro = correctProjectAnnexList.Where(s => s.UserLogin == AttAdd.UserLogin && s.ProjectID == AttAdd.ProjectID && s.FileName == AttAdd.strFileName && s.FileType == AttAdd.strFileExtension).FirstOrDefault();
                                                        // Same name and extension already on the service: a
                                                        // different hash means a changed file that is
                                                        // uploaded again.
                                                        if (pro != null)
                                                        {
                                                            if (pro.HashValue != AttAdd.HashValue)
                                                            {
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                            else
                                                            {
                                                                // An identical file keeps the service's path and
                                                                // upload time and is marked "是", so compression and
                                                                // upload pass it over.
                                                                AttAdd.IFNotDelete = "是";
                                                                AttAdd.strFileServerPath = pro.FileUrlPath;
                                                                AttAdd.UpLoadTime = pro.UploadTime;
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProjectAnnexList.Add(AttAdd);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                            }
                                        }
                                    }
                                }
                                if (videopath == "是")
                                {
                                    // Videos follow the same rules as pictures, for .MP4 files
                                    // only.
                                    foreach (FileInfo fy in videoList)
                                    {
                                        string fileName = fy.Name;
                                        string studentName = GetFilename(Path.GetFileNameWithoutExtension(fy.FullName));

                                        String strExtension = fy.Extension.ToUpper();
                                        if (strExtension == ".MP4")
                                        {
                                            if (OptObjectValueList1.Where(s => s.studentname == studentName).Count() > 0)
                                            {
                                                RecordValue RecordValue1 = OptObjectValueList1.Where(s => s.studentname == studentName).FirstOrDefault();
                                                AttributevalueAdd AttAdd = new AttributevalueAdd();
                                                AttAdd.strFileName = fileName.Substring(0, fileName.Length - 4);
                                                // The extension is stored in lower case as ".mp4".
                                                AttAdd.strFileExtension = ".mp4";
                                                AttAdd.UserLogin = RecordValue1.Userlogin;
                                                AttAdd.studentname = RecordValue1.studentname;
                                                AttAdd.ProjectID = strProjectID;
                                                AttAdd.path = fy.FullName;
                                                AttAdd.FileLength = (int)fy.Length;
                                                AttAdd.Term = strTermID;
                                                AttAdd.HashValue = ComputeMD5andSHA1.MD5File(fy.FullName);
                                                if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileName == AttAdd.strFileName && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) == 0)
                                                {
                                                    if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) < fileNum)
                                                    {
                                                        //查询服务器端是否已存在该文件
                                                        projectannex pro = correctProjectAnnexList.Where(s => s.UserLogin == AttAdd.UserLogin && s.ProjectID == AttAdd.ProjectID && s.FileName == AttAdd.strFileName && s.FileType == AttAdd.strFileExtension).FirstOrDefault();
                                                        if (pro != null)
                                                        {
                                                            if (pro.HashValue != AttAdd.HashValue)
                                                            {
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                            else
                                                            {
                                                                AttAdd.IFNotDelete = "是";
                                                                AttAdd.strFileServerPath = pro.FileUrlPath;
                                                                AttAdd.UpLoadTime = pro.UploadTime;
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProjectAnnexList.Add(AttAdd);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (audiopath == "是")
                                {
                                    // Audio follows the same rules, for .MP3 files only.
                                    foreach (FileInfo fy in audioList)
                                    {
                                        string fileName = fy.Name;
                                        string studentName = GetFilename(Path.GetFileNameWithoutExtension(fy.FullName));
                                        String strExtension = fy.Extension.ToUpper();
                                        if (strExtension == ".MP3")
                                        {
                                            if (OptObjectValueList1.Where(s => s.studentname == studentName).Count() > 0)
                                            {
                                                RecordValue RecordValue1 = OptObjectValueList1.Where(s => s.studentname == studentName).FirstOrDefault();
                                                AttributevalueAdd AttAdd = new AttributevalueAdd();
                                                AttAdd.strFileName = fileName.Substring(0, fileName.Length - 4);
                                                AttAdd.strFileExtension = ".mp3";
                                                AttAdd.UserLogin = RecordValue1.Userlogin;
                                                AttAdd.studentname = RecordValue1.studentname;
                                                AttAdd.ProjectID = strProjectID;
                                                AttAdd.path = fy.FullName;
                                                AttAdd.FileLength = (int)fy.Length;
                                                AttAdd.Term = strTermID;
                                                AttAdd.HashValue = ComputeMD5andSHA1.MD5File(fy.FullName);
                                                if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileName == AttAdd.strFileName && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) == 0)
                                                {
                                                    if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) < fileNum)
                                                    {
                                                        //查询服务器端是否已存在该文件
                                                        projectannex pro = correctProjectAnnexList.Where(s => s.UserLogin == AttAdd.UserLogin && s.ProjectID == AttAdd.ProjectID && s.FileName == AttAdd.strFileName && s.FileType == AttAdd.strFileExtension).FirstOrDefault();
                                                        if (pro != null)
                                                        {
                                                            if (pro.HashValue != AttAdd.HashValue)
                                                            {
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                            else
                                                            {
                                                                AttAdd.IFNotDelete = "是";
                                                                AttAdd.strFileServerPath = pro.FileUrlPath;
                                                                AttAdd.UpLoadTime = pro.UploadTime;
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProjectAnnexList.Add(AttAdd);
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                            }
                                        }
                                    }
                                }
                                if (docpath == "是")
                                {
                                    // Documents are taken when the extension is .DOC or .DOCX.
                                    foreach (FileInfo fy in docList)
                                    {
                                        string fileName = fy.Name;
                                        string studentName = GetFilename(Path.GetFileNameWithoutExtension(fy.FullName));
                                        String strExtension = fy.Extension.ToUpper();
                                        if (strExtension == ".DOC" || strExtension == ".DOCX")
                                        {
                                            // Documents above the size limit are skipped here
                                            // without an error, as CheckedFile already blocked
                                            // them.
                                            double fSize = fy.Length / 1024.0 / 1024.0;//文件大小M
                                            if (fSize > FileTypeSize.wendangLength)
                                            {
                                                continue;
                                            }

                                            if (OptObjectValueList1.Where(s => s.studentname == studentName).Count() > 0)
                                            {
                                                RecordValue RecordValue1 = OptObjectValueList1.Where(s => s.studentname == studentName).FirstOrDefault();
                                                AttributevalueAdd AttAdd = new AttributevalueAdd();
                                                AttAdd.strFileName = fileName.Substring(0, fileName.Length - 4);
                                                // Documents keep the extension exactly as it is on
                                                // disk.
                                                AttAdd.strFileExtension = fy.Extension;
                                                AttAdd.UserLogin = RecordValue1.Userlogin;
                                                AttAdd.studentname = RecordValue1.studentname;
                                                AttAdd.ProjectID = strProjectID;
                                                AttAdd.path = fy.FullName;
                                                AttAdd.FileLength = (int)fy.Length;
                                                AttAdd.Term = strTermID;
                                                AttAdd.HashValue = ComputeMD5andSHA1.MD5File(fy.FullName);
                                                if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileName == AttAdd.strFileName && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) == 0)
                                                {
                                                    if (ProjectAnnexList.Count(s => s.UserLogin == AttAdd.UserLogin && s.strFileExtension == AttAdd.strFileExtension && s.ProjectID == AttAdd.ProjectID) < fileNum)
                                                    {
                                                        //查询服务器端是否已存在该文件
                                                        projectannex pro = correctProjectAnnexList.Where(s => s.UserLogin == AttAdd.UserLogin && s.ProjectID == AttAdd.ProjectID && s.FileName == AttAdd.strFileName && s.FileType == AttAdd.strFileExtension).FirstOrDefault();
                                                        if (pro != null)
                                                        {
                                                            if (pro.HashValue != AttAdd.HashValue)
                                                            {
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                            else
                                                            {
                                                                AttAdd.IFNotDelete = "是";
                                                                AttAdd.strFileServerPath = pro.FileUrlPath;
                                                                AttAdd.UpLoadTime = pro.UploadTime;
                                                                ProjectAnnexList.Add(AttAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProjectAnnexList.Add(AttAdd);
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    continue;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                    //根据ProjectAnnexList中的文件来压缩并且上传

                    if (ProjectAnnexList.Count > 0)
                    {
                        //压缩处理
                        List<AttributevalueAdd> ProjectAnnexListDelList = new List<AttributevalueAdd>();
                        // Compression pass: files marked as already on the service are skipped,
                        // files with an identical hash in the local database reuse that upload,
                        // and the rest except documents are compressed.
                        if (ProjectAnnexList.Count > 0)
                        {
                            foreach (AttributevalueAdd item in ProjectAnnexList)
                            {
                                if (item.IFNotDelete == "是")
                                {
                                    continue;
                                }
                                //本地库中已存在相同文件则直接使用
                                projectannex projectannex = existProjectAnnexList.Where(s => s.UserLogin == item.UserLogin && s.FileName == item.strFileName && s.FileType == item.strFileExtension).FirstOrDefault();
                                // A local record for the same user, name and type with the same
                                // hash reuses its server path, so the file is not uploaded again.
                                if (projectannex != null)
                                {
                                    if (projectannex.HashValue == item.HashValue)
                                    {
                                        item.strFileServerPath = projectannex.FileUrlPath;
                                        item.UpLoadTime = projectannex.UploadTime;
                                        continue;
                                    }
                                }

                                // Each file is read from its current path, which for pictures may
                                // be a .jpg copy.
                                FileInfo file = new FileInfo(item.path);
                                double filegrade = 0;
                                string filegradeStr = "";
                                if (file != null)
                                {
                                    // A zero limit means none was parsed; pictures then use 1 MB,
                                    // video 10, audio 3 and documents 3.
                                    if (file.Extension.ToUpper().Contains("JPG"))
                                    {
                                        filegrade = FileTypeSize.tupianLength;
                                        if (filegrade == 0)
                                        {
                                            filegrade = 1;
                                        }
                                        filegradeStr = "图片";
                                    }
                                    else if (file.Extension.ToUpper().Contains("MP4"))
                                    {
                                        filegrade = FileTypeSize.shipinLength;
                                        if (filegrade == 0)
                                        {
                                            filegrade = 10;
                                        }
                                        filegradeStr = "视频";
                                    }
                                    else if (file.Extension.ToUpper().Contains("MP3"))
                                    {
                                        filegrade = FileTypeSize.yinpinLength;
                                        if (filegrade == 0)
                                        {
                                            filegrade = 3;
                                        }
                                        filegradeStr = "音频";
                                    }
                                    else if (file.Extension.ToUpper().Contains("DOC") || file.Extension.ToUpper().Contains("DOCX"))
                                    {
                                        filegrade = FileTypeSize.wendangLength;
                                        if (filegrade == 0)
                                        {
                                            filegrade = 3;
                                        }
                                        filegradeStr = "文档";
                                    }
                                    double newFileSize = 0;
                                    newFileSize = filegrade;
                                    //复制到压缩文件夹下，如果超过限定大小，则压缩
                                    double fSize = file.Length / 1024.0 / 1024.0;
                                    fSize = Math.Round(fSize, 2, MidpointRounding.AwayFromZero);
                                    // Documents are never compressed; only pictures, video and
                                    // audio go through MediaReduce.
                                    if (filegradeStr != "文档")
                                    {
                                        ProcessOperator processOperatorZip = new ProcessOperator();
                                        double filegradeZip = 0;
                                        filegradeZip = filegrade;
                                        if (fSize > newFileSize)
                                        {
                                            // Only the progress text differs; every non-document
                                            // file is passed to compression whatever its size.
                                            MessageInfo = "文件" + file.Name + " 超过" + filegradeStr + "限定大小" + filegradeZip + "M，正在压缩";
                                        }
                                        else
                                        {
                                            MessageInfo = "文件" + file.Name + " 正在压缩";
                                        }
                                        FileViewModel fileViewModelZIP = new FileViewModel();
                                        fileViewModelZIP.FileName = file.FullName;
                                        // The limit is cut to whole megabytes with a floor of 1:
                                        // 1.5 becomes 1 and 0.5 becomes 1.
                                        fileViewModelZIP.FileLength = Math.Max(1L, (long)filegrade);
                                        // Returns "ERROR:" text or the JSON of a FileViewModel
                                        // naming the output file and its length.
                                        string backMessageZip = FUJianYaSuo_DoWork(fileViewModelZIP);
                                        if (backMessageZip.Contains("ERROR:"))
                                        {
                                            // Compression failures are added to the student's
                                            // existing error entry after a ';', or create a new
                                            // entry.
                                            string msg = backMessageZip.Substring("ERROR:".Length);
                                            if (ErrorList.Count(s => s.StuName == item.studentname) > 0)
                                            {
                                                ReturnStuInfoViewModel msg1 = ErrorList.Where(s => s.StuName == item.studentname).FirstOrDefault();
                                                msg1.errorinfo += ";" + msg;
                                            }
                                            else
                                            {
                                                ErrorList.Add(new ReturnStuInfoViewModel() { StuUserLogin = "", StuName = item.studentname, StuNo = "", Grade = "", Class = "", errorinfo = msg });
                                            }
                                            // Failed items are collected and removed after the
                                            // loop, because ProjectAnnexList cannot change while
                                            // it is being iterated.
                                            ProjectAnnexListDelList.Add(item);
                                            continue;
                                        }
                                        else
                                        {
                                            // The compressed copy's path and length replace the
                                            // original's, so the upload sends the smaller file.
                                            FileViewModel bb = JsonSerializer.DataContractJsonDeserialize<FileViewModel>(backMessageZip);
                                            item.path = bb.FileName;
                                            item.FileLength = (int)bb.FileLength;
                                        }
                                    }


                                }
                            }

                            //去除压缩失败的文件
                            foreach (var item in ProjectAnnexListDelList)
                            {
                                // Removed here so failed files are neither uploaded nor
                                // registered.
                                ProjectAnnexList.Remove(item);
                            }
                        }


                        List<AttributevalueAdd> ProjectAnnexListDelList1 = new List<AttributevalueAdd>();
                        if (ProjectAnnexList.Count > 0)
                        {
                            // Upload pass: only items without a server path are sent, since reused
                            // and unchanged files already have one.
                            FuJianHelper fujian = new FuJianHelper();
                            foreach (var item in ProjectAnnexList)
                            {
                                if (StringExtensions.IsNullOrEmpty(item.strFileServerPath))
                                {
                                    string f3 = fujian.UploadFuJian(item);
                                    if (f3.Contains("ERROR:"))
                                    {
                                        // Upload failures are recorded against the student like
                                        // compression failures and removed after the loop.
                                        string msg = f3.Substring("ERROR:".Length);
                                        if (ErrorList.Count(s => s.StuName == item.studentname) > 0)
                                        {
                                            ReturnStuInfoViewModel msg1 = ErrorList.Where(s => s.StuName == item.studentname).FirstOrDefault();
                                            msg1.errorinfo += ";" + msg;
                                        }
                                        else
                                        {
                                            ErrorList.Add(new ReturnStuInfoViewModel() { StuUserLogin = "", StuName = item.studentname, StuNo = "", Grade = "", Class = "", errorinfo = msg });
                                        }
                                        ProjectAnnexListDelList1.Add(item);
                                        continue;
                                    }
                                    else
                                    {
                                        // A successful upload returns "serverPath#uploadTime";
                                        // both parts are kept on the item.
                                        string[] bb = f3.Split('#');
                                        item.strFileServerPath = bb[0];
                                        item.UpLoadTime = bb[1];
                                    }
                                }
                            }

                            //去除上传失败的文件
                            foreach (var item in ProjectAnnexListDelList1)
                            {
                                ProjectAnnexList.Remove(item);
                            }


                            //向服务端添加文件信息，并更新本地文件库
                            if (ProjectAnnexList.Count > 0)
                            {
                                // Marks whether the registration failed and the local database was
                                // already updated in the failure handling.
                                bool IsFromMainToSqlite = false;
                                try
                                {
                                    string Attr3 = JsonSerializer.DataContractJsonSerialize<List<AttributevalueAdd>>(ProjectAnnexList);
                                    string e_Attr3 = JiaJieMi.EncodeStr(Attr3);
                                    // Registers the attachments on the service; a non-empty answer
                                    // is a list of further per-student errors.
                                    backMessageOpt = ServicesAPI.Connect((proxy) => proxy.XinJianWeed_ProjectFileNewDifference(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr3));
                                    if (!backMessageOpt.Contains("ERROR:"))
                                    {
                                        if (!backMessageOpt.IsNullOrEmpty())
                                        {
                                            List<ReturnStuInfoViewModel> ErrorList2 = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(backMessageOpt);
                                            ErrorList.AddRange(ErrorList2);
                                        }
                                    }
                                    else
                                    {
                                        // Registration failed: items of students without errors
                                        // are still written to the local database, then the import
                                        // ends with an error.
                                        IsFromMainToSqlite = true;
                                        List<projectannex> mSelfAddList = new List<projectannex>();
                                        List<string> loginList = ErrorList.Select(s => s.StuName).ToList();
                                        List<AttributevalueAdd> AddProjectAnnexList = ProjectAnnexList.Where(s => !loginList.Contains(s.studentname)).ToList();

                                        #region 单个上传
                                        foreach (AttributevalueAdd item in AddProjectAnnexList)
                                        {
                                            // Upsert by primary key: a row for this user, project,
                                            // file name, type and term is updated if present and
                                            // inserted if not.
                                            sql = @"select * from projectannex where UserLogin =@UserLogin and ProjectID = @ProjectID and  FileName=@FileName and FileType=@FileType and Term = @Term";
                                            SQLiteParameter[] param3 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",strTermID)
                                           };
                                            DataTable ccp = SQLiteHelper.GetDataTable(path, sql, param3);
                                            if (ccp.Rows.Count == 0)
                                            {
                                                // New rows store the server path, upload time and
                                                // hash so a later import can reuse this upload.
                                                sql = "INSERT INTO projectannex (UserLogin,ProjectID,FileName,FileType,FileLength,Term,FileUrlPath,UploadTime,HashValue)values(@UserLogin,@ProjectID,@FileName,@FileType,@FileLength,@Term,@FileUrlPath,@UploadTime,@HashValue)";
                                                SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@Term",strTermID),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue)
                                           };
                                                int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                            }
                                            else
                                            {
                                                // The update takes the term from item.Term, while
                                                // the select and insert use strTermID; both were set
                                                // from the same value.
                                                sql = "update projectannex set FileLength = @FileLength, FileUrlPath=@FileUrlPath, UploadTime=@UploadTime,HashValue=@HashValue WHERE UserLogin = @UserLogin AND ProjectID=@ProjectID AND FileName = @FileName AND FileType =@FileType AND Term = @Term";
                                                SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue),
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",item.Term)
                                           };
                                                int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                            }
                                        }
                                        #endregion

                                        // A network error text is passed on; any other failure
                                        // gives "保存附件失败".
                                        if (backMessageOpt.Contains("网络异常"))
                                        {
                                            backMessage = backMessageOpt;
                                        }
                                        else
                                        {
                                            backMessage = "ERROR:保存附件失败";
                                        }
                                        return backMessage;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception during registration gets the same local write
                                    // as an error answer before returning.
                                    IsFromMainToSqlite = true;
                                    List<projectannex> mSelfAddList = new List<projectannex>();
                                    List<string> loginList = ErrorList.Select(s => s.StuName).ToList();
                                    List<AttributevalueAdd> AddProjectAnnexList = ProjectAnnexList.Where(s => !loginList.Contains(s.studentname)).ToList();

                                    #region 单个上传
                                    foreach (AttributevalueAdd item in AddProjectAnnexList)
                                    {
                                        sql = @"select * from projectannex where UserLogin =@UserLogin and ProjectID = @ProjectID and  FileName=@FileName and FileType=@FileType and Term = @Term";
                                        SQLiteParameter[] param3 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",strTermID)
                                           };
                                        DataTable ccp = SQLiteHelper.GetDataTable(path, sql, param3);
                                        if (ccp.Rows.Count == 0)
                                        {
                                            sql = "INSERT INTO projectannex (UserLogin,ProjectID,FileName,FileType,FileLength,Term,FileUrlPath,UploadTime,HashValue)values(@UserLogin,@ProjectID,@FileName,@FileType,@FileLength,@Term,@FileUrlPath,@UploadTime,@HashValue)";
                                            SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@Term",strTermID),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue)
                                           };
                                            int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                        }
                                        else
                                        {
                                            sql = "update projectannex set FileLength = @FileLength, FileUrlPath=@FileUrlPath, UploadTime=@UploadTime,HashValue=@HashValue WHERE UserLogin = @UserLogin AND ProjectID=@ProjectID AND FileName = @FileName AND FileType =@FileType AND Term = @Term";
                                            SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue),
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",item.Term)
                                           };
                                            int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                        }
                                    }
                                    #endregion
                                    backMessage = "ERROR:保存附件失败";
                                    return backMessage;
                                }
                                // Registration succeeded: stale local rows for re-uploaded files
                                // are deleted, and items of students with errors are written.
                                if (IsFromMainToSqlite == false)
                                {
                                    //删除本地库中与本次成功上传的附件对应的旧记录
                                    List<projectannex> delProjectAnnexList = new List<projectannex>();
                                    // Items are split by whether their student's name appears in
                                    // ErrorList after registration.
                                    List<string> loginList = ErrorList.Select(s => s.StuName).ToList();
                                    List<AttributevalueAdd> AddProjectAnnexList = ProjectAnnexList.Where(s => !loginList.Contains(s.studentname)).ToList();
                                    List<AttributevalueAdd> AddProjectAnnexList1 = ProjectAnnexList.Where(s => loginList.Contains(s.studentname)).ToList();
                                    // Local rows are matched to items of error-free students by
                                    // user, file name and type.
                                    foreach (projectannex p in existProjectAnnexList)
                                    {
                                        if (AddProjectAnnexList.Count(s => s.UserLogin == p.UserLogin && s.strFileName == p.FileName && s.strFileExtension == p.FileType) > 0)
                                        {
                                            delProjectAnnexList.Add(p);
                                        }
                                    }
                                    // Deletes those rows by full key for this project and term.
                                    foreach (var item in delProjectAnnexList)
                                    {
                                        sql = @"delete from projectannex where UserLogin =@UserLogin and ProjectID = @ProjectID and  FileName=@FileName and FileType=@FileType and Term = @Term";
                                        SQLiteParameter[] param5 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.FileName),
                                           new SQLiteParameter("@FileType",item.FileType),
                                           new SQLiteParameter("@Term",strTermID)
                                           };
                                        int row = SQLiteHelper.ExecuteNonQuery(path, sql, param5);
                                    }
                                    #region 单个上传
                                    // Items of students listed in ErrorList are upserted into the
                                    // local database.
                                    foreach (AttributevalueAdd item in AddProjectAnnexList1)
                                    {
                                        sql = @"select * from projectannex where UserLogin =@UserLogin and ProjectID = @ProjectID and  FileName=@FileName and FileType=@FileType and Term = @Term";
                                        SQLiteParameter[] param3 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",strTermID)
                                           };
                                        DataTable ccp = SQLiteHelper.GetDataTable(path, sql, param3);
                                        if (ccp.Rows.Count == 0)
                                        {
                                            sql = "INSERT INTO projectannex (UserLogin,ProjectID,FileName,FileType,FileLength,Term,FileUrlPath,UploadTime,HashValue)values(@UserLogin,@ProjectID,@FileName,@FileType,@FileLength,@Term,@FileUrlPath,@UploadTime,@HashValue)";
                                            SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@Term",strTermID),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue)
                                           };
                                            int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                        }
                                        else
                                        {
                                            sql = "update projectannex set FileLength = @FileLength, FileUrlPath=@FileUrlPath, UploadTime=@UploadTime,HashValue=@HashValue WHERE UserLogin = @UserLogin AND ProjectID=@ProjectID AND FileName = @FileName AND FileType =@FileType AND Term = @Term";
                                            SQLiteParameter[] param4 = {
                                           new SQLiteParameter("@FileLength",item.FileLength),
                                           new SQLiteParameter("@FileUrlPath",item.strFileServerPath),
                                           new SQLiteParameter("@UploadTime",item.UpLoadTime),
                                           new SQLiteParameter("@HashValue",item.HashValue),
                                           new SQLiteParameter("@UserLogin",item.UserLogin),
                                           new SQLiteParameter("@ProjectID",strProjectID),
                                           new SQLiteParameter("@FileName",item.strFileName),
                                           new SQLiteParameter("@FileType",item.strFileExtension),
                                           new SQLiteParameter("@Term",item.Term)
                                           };
                                            int row = SQLiteHelper.ExecuteNonQuery(path, sql, param4);
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // This specific communication error text gives a connection timeout message; any
                // other exception gives a generic import failure.
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {
                    backMessage = "ERROR:连接超时，请切换页面后重试";
                    return backMessage;
                }
                backMessage = "ERROR:导入数据失败，请稍后重试";
            }
            return backMessage;
        }
        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="fileViewModel"></param>
        /// <returns></returns>
        private string FUJianYaSuo_DoWork(FileViewModel fileViewModel)
        {
            // Compresses one picture, audio or video file into the temporary folder and checks the
            // result against the limit. fileViewModel.FileName is the source path and FileLength
            // the limit in whole megabytes. It returns "ERROR:" text or the JSON of fileViewModel
            // updated with the output path and byte length.
            string photoError = "";
            string audioError = "";
            string errorInfo = "";
            try
            {
                // Both paths are built with the system separator: they are handed to ffmpeg as a
                // program name and arguments, which do not pass through Mono's mapping of "\\".
                string path1 = Path.Combine(System.Windows.Forms.Application.StartupPath, "压缩文件夹") + Path.DirectorySeparatorChar;
                // The temporary folder is created on demand; btn_add_Click deletes it after the
                // import.
                if (!Directory.Exists(path1))
                {
                    Directory.CreateDirectory(path1);
                }
                FileInfo file = new FileInfo(fileViewModel.FileName);
                // MediaReduce does the conversions; audio and video go through the ffmpeg.exe
                // located next to the application.
                MediaReduce.MediaReduce mr = new MediaReduce.MediaReduce();
                string info1 = "";
                string mark1 = "";
                string pathmine = Path.Combine(System.Windows.Forms.Application.StartupPath, "ffmpeg.exe");
                // The limit in bytes: a 1 MB limit gives 1048576 bytes, and half of it, 524288, is
                // the lower bound used for pictures.
                double newFileSize = fileViewModel.FileLength * 1024 * 1024;
                if (file != null)
                {
                    switch (file.Extension.ToUpper())
                    {
                        // Pictures not larger than half the limit are not converted, so the
                        // original file is returned.
                        case ".JPG":
                            //压缩
                            long quality_image1 = quality_image.ToInt32();
                            int multiple_image1 = multiple_image.ToInt32();
                            double newFileSize6 = newFileSize / 2;
                            // Pictures between half the limit and the limit are converted once
                            // with multiple 1.
                            if (file.Length > newFileSize6 && file.Length < newFileSize) //大于减半之后的文件大小，并小于限定文件大小
                            {
                                info1 = mr.ConvertToJpegBySize(file.FullName, path1 + file.Name, quality_image1, 1);
                                if (!info1.Contains("ERROR"))
                                {
                                    file = new FileInfo(path1 + file.Name);
                                }
                                else
                                {
                                    mark1 = "ERROR";
                                }
                            }
                            else if (file.Length > newFileSize)
                            {
                                // Pictures above the limit start at the configured multiple; while
                                // the output is still too large it is deleted and redone with the
                                // multiple raised by one.
                                info1 = mr.ConvertToJpegBySize(file.FullName, path1 + file.Name, quality_image1, multiple_image1);
                                if (!info1.Contains("ERROR"))
                                {
                                    FileInfo file2 = new FileInfo(path1 + file.Name);
                                    // The multiple goes up by one per retry; a conversion error
                                    // stops the loop and marks the failure.
                                    int z7 = multiple_image1 + 1;//z7倍率开始压缩调整
                                    while (file2.Length > newFileSize)
                                    {
                                        File.Delete(path1 + file.Name);
                                        info1 = mr.ConvertToJpegBySize(file.FullName, path1 + file.Name, quality_image1, z7);
                                        if (!info1.Contains("ERROR"))
                                        {
                                            file2 = new FileInfo(path1 + file.Name);
                                            z7 = z7 + 1;
                                        }
                                        else
                                        {
                                            mark1 = "ERROR";
                                            break;
                                        }

                                    }
                                    // The result points at the compressed copy whatever the loop's
                                    // last outcome.
                                    file = new FileInfo(path1 + file.Name);
                                }
                                else
                                {
                                    mark1 = "ERROR";
                                }
                            }
                            break;
                        case ".MP3":
                            // Audio is always converted, with the configured time and ar values
                            // passed through.
                            info1 = mr.ConvertToMp3ByTime(pathmine, file.FullName, "mp3", path1 + file.Name, time_audio, ar_audio);
                            if (!info1.Contains("ERROR"))
                            {
                                file = new FileInfo(path1 + file.Name);
                            }
                            else
                            {
                                mark1 = "ERROR";
                            }
                            break;
                        case ".MP4":
                            // The configured width limit in pixels and the preset flag are parsed
                            // from their setting strings.
                            int limitWidth = width_video.ToInt32();//限制视频宽度，单位为像素点
                            string presetsetting = preset_video;
                            bool presetvalue = presetsetting.ToBoolean();
                            info1 = mr.ConvertToMp4ByTime(pathmine, file.FullName, "mp4", path1 + file.Name, time_video, zhenlv_video, malv_video, limitWidth, presetvalue);
                            if (!info1.Contains("ERROR"))
                            {
                                file = new FileInfo(path1 + file.Name);
                            }
                            else
                            {
                                // A non-mp4 video gives a message naming the file instead of the
                                // generic "ERROR" mark.
                                if (info1.Contains("ERROR:视频不是mp4格式，无法进行压缩!"))
                                {
                                    mark1 = file.Name + "不是mp4格式，无法进行压缩!";
                                }
                                else
                                {
                                    mark1 = "ERROR";
                                }
                            }
                            break;
                    }
                }
                if (mark1.Length > 0)
                {
                    if (mark1 == "ERROR")
                    {
                        // A conversion failure reports "<name>压缩失败".
                        photoError = photoError + file.Name + "压缩失败";
                    }
                }
                else
                {
                    // The output size is rounded to two decimal megabytes and compared with the
                    // limit: 1.004 MB rounds to 1.00 and passes a 1 MB limit, 1.006 rounds to 1.01
                    // and fails.
                    double filtSize = file.Length / 1024.0 / 1024.0;
                    filtSize = Math.Round(filtSize, 2, MidpointRounding.AwayFromZero);
                    if (filtSize > fileViewModel.FileLength)
                    {
                        audioError = audioError + file.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }
                if (photoError.Length > 0)
                {
                    errorInfo = "ERROR:" + photoError;
                    if (audioError.Length > 0)
                    {
                        // When both texts are present the result is "ERROR:<failure>#<size
                        // problem>".
                        errorInfo = errorInfo + "#" + audioError;
                    }
                }
                else if (audioError.Length > 0)
                {
                    errorInfo = "ERROR:" + audioError;
                }
                if (errorInfo.Length > 0)
                {
                    return errorInfo;
                }
                else
                {
                    // Success returns the output path and its true byte length in place of the
                    // limit.
                    fileViewModel.FileName = file.FullName;
                    fileViewModel.FileLength = file.Length;
                    return JsonSerializer.DataContractJsonSerialize<FileViewModel>(fileViewModel);

                }


            }
            catch (Exception ex)
            {
                // Any exception, such as a missing source file, gives one generic failure.
                return "ERROR:压缩失败";
            }
        }
        /// <summary>
        /// 读取文件操作的开始工作函数
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void ReadFile_DoWork(FileViewModel fileViewModel)
        {
            // Background body of the reading stage: calls ReadExcel and sends its result to the
            // main window's ReturnResultEvent.
            try
            {
                string backMessage = string.Empty;
                // ReadExcel fills ExcelStudentList and ErrorList as a side effect; the string it
                // returns is only the overall status.
                backMessage = ReadExcel(fileViewModel.FileLocalPath);
                //获取主窗口实体
                foreach (Form Form in Application.OpenForms)
                {
                    // Looks through the open forms for the Main window; without one, the result is
                    // not passed on.
                    if (Form is Main)
                    {
                        // The event is cleared before subscribing, so Main's handler runs exactly
                        // once per call.
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += new FormReturnDelegate(((Main)Form).ReturnResultEvent);
                        FormReturnEvent.Invoke(backMessage);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A closed service channel is reported as a timeout; other failures as a read
                // failure.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string msg = "读取文件失败,请稍后重试";
                    ShowTiShi(msg, "3");
                }
            }
        }
        /// <summary>
        /// 读取文件操作结束后触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadFile_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Completion handler of the reading stage: shows an "ERROR:" result without its
            // prefix, or the background exception's message.
            try
            {
                if (e.BackGroundException == null)
                {
                    if ((e.ResultInfo != null) && (e.ResultInfo.Length > 0))
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            // The prefix is cut by its length, so the message shown starts after
                            // "ERROR:".
                            string msg = e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(msg, "3");
                            return;
                        }
                    }
                }
                else
                {
                    string msg = "读取文件异常:" + e.BackGroundException.Message;
                    ShowTiShi(msg, "3");
                }
            }
            catch (Exception ex)
            {
                string msg = "读取文件失败,请稍后重试";
                ShowTiShi(msg, "3");
            }
        }

        #region 导入
        /// <summary>
        /// 导入操作的开始工作函数
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoRu_DoWork(FileViewModel fileViewModel)
        {
            // Background body of the import stage: runs DaoRuData and passes its status to the
            // main window's ReturnResultEvent.
            try
            {

                string backMessage = string.Empty;
                backMessage = DaoRuData();
                //获取主窗口实体
                foreach (Form Form in Application.OpenForms)
                {
                    if (Form is Main)
                    {
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += new FormReturnDelegate(((Main)Form).ReturnResultEvent);
                        FormReturnEvent.Invoke(backMessage);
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
                    string msg = "导入数据失败,请稍后重试";
                    ShowTiShi(msg, "3");
                }
            }
        }
        /// <summary>
        /// 导入操作结束后触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DaoRu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Completion handler of the import stage, with the same handling of errors and
            // exceptions as the reading stage.
            try
            {
                if (e.BackGroundException == null)
                {
                    if ((e.ResultInfo != null) && (e.ResultInfo.Length > 0))
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            string msg = e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(msg, "3");
                            return;
                        }
                    }
                }
                else
                {
                    string msg = "导入数据异常:" + e.BackGroundException.Message;
                    ShowTiShi(msg, "3");
                }
            }
            catch (Exception ex)
            {
                string msg = "导入数据失败,请稍后重试";
                ShowTiShi(msg, "3");
            }
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// 获取Excel表格单元内容
        /// </summary>
        /// <param name="cell">表格单元</param>
        /// <returns></returns>
        private string GetExcelCellValue(ICell cell)
        {
            // Returns null for a missing cell and for a cell whose text is blank after trimming,
            // otherwise the trimmed text; the blank-row checks in ReadExcel rely on that null.
            if (cell == null)
            {
                return null;
            }
            else if (cell.ToString().Trim().Length == 0)
            {
                return null;
            }
            else
            {
                return cell.ToString().Trim();
            }
        }
        #region 退出
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            // Sets the dialog result before closing so a caller using ShowDialog receives Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 页面输入控件初始化
        /// </summary>
        private void InitialPanelInputControls()
        {
            // The try block is empty, so the failure message cannot appear.
            try
            {
            }
            catch (Exception ex)
            {
                MessageHelper.BoxShow("项目信息录入|3", "初始化失败，请切换页面重试", this.Location, this.Size, this, false);
            }
        }
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddResourceName_Shown(object sender, System.EventArgs e)
        {
            // IFShown is cleared by InitialStyle in the constructor; the message waits until the
            // form is visible so it can be placed over it.
            if (!IFShown)
            {
                ShowTiShi("页面初始化失败，请切换功能页后重试", "3");
            }
        }
        #endregion
        #region 图标控制样式
        private void btn_cancel_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image for the close icon; MouseLeave restores the normal one.
            btn_cancel.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }
        private void btn_cancel_MouseLeave(object sender, System.EventArgs e)
        {
            //窗口右上角叉号按钮
            btn_cancel.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }
        private void btn_add_MouseEnter(object sender, System.EventArgs e)
        {
            // The hover image changes only when Title contains "导入"; the default Title "提示信息" does
            // not, so the caller must set Title for the effect.
            if (Title.Contains("导入"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("导入-悬停点击", "png");
            }
        }
        private void btn_add_MouseLeave(object sender, System.EventArgs e)
        {
            if (Title.Contains("导入"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("导入-原", "png");

            }
        }
        #endregion
        #region 页面初始控件Style
        /// <summary>
        /// 页面初始控件Style
        /// </summary>
        private void InitialStyle()
        {
            // Loads the project list for the user's role and binds it to the project combobox. A
            // service error or exception clears IFShown instead of showing a prompt, because the
            // form is still being built.
            try
            {
                string backMessage = string.Empty;
                string e_RoleID = JiaJieMi.EncodeStr(RoleID);
                // Needs the encoded credentials, which the constructor sets just before calling
                // this method.
                backMessage = ServicesAPI.Connect((proxy) => proxy.Initial_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_RoleID));
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    return;
                }
                List<project> lst = new List<project>();
                if (backMessage.Trim().Length > 0)
                {
                    // Trim(new char[1]) also removes '\0' characters at either end of the JSON
                    // text before it is parsed.
                    lst = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage.Trim().Trim(new char[1]));
                }

                // An empty result gets a "请选择" placeholder with ProjectID "-1", the value
                // GetClentInfo checks for.
                if (lst.Count == 0)
                {
                    project pro = new project()
                    {
                        ProjectID = "-1",
                        ProjectName = "请选择"
                    };
                    lst.Insert(0, pro);
                }
                // Only projects whose OrganID equals "Org100001" are kept, the same filter
                // AddReource_Load applies.
                lst = lst.Where(s => s.OrganID == "Org100001").ToList();

                // AddReource_Load later replaces this list when the form loads.
                cbb_Project_ChaXun.DataSource = lst;
                cbb_Project_ChaXun.SelectedIndex = 0;
            }
            catch (Exception ex)
            {

                IFShown = false;
            }
        }
        #endregion
        #region 弹窗提示
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The title is "项目信息批量导入|" followed by the level; callers pass "2" for missing input
            // and "3" for failures.
            MessageHelper.BoxShow("项目信息批量导入|" + TiShi, content, this.Location, this.Size, this, false);
        }
        #endregion
        #region 刷新DataGridView实现
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            // Parses a list of import results and strips the status prefix from the first entry's
            // DaoRuInfo, testing "FAILD:", "WARRING:" and "SUCCESS:" in that order.
            try
            {
                List<RecordViewModel_DaoRu> RespStudentLoginInfoViewModels1 = new List<RecordViewModel_DaoRu>();
                List<RecordViewModel_DaoRu> RespStudentLoginInfoViewModels = RespStudentLoginInfoViewModels1;
                if ((backMessage != null) && (backMessage.Trim().Length > 0))
                {
                    RespStudentLoginInfoViewModels = JsonSerializer.DataContractJsonDeserialize<List<RecordViewModel_DaoRu>>(backMessage.Trim().Trim(new char[1]));
                    if (RespStudentLoginInfoViewModels != null)
                    {
                        // Only index 0 is looked at; an empty list throws and ends in the failure
                        // prompt.
                        RecordViewModel_DaoRu msg = RespStudentLoginInfoViewModels[0];
                        string DaoRuInfo = msg.DaoRuInfo;
                        if (DaoRuInfo.Contains("FAILD:"))
                        {
                            DaoRuInfo = DaoRuInfo.Substring("FAILD:".Length);
                        }
                        else if (DaoRuInfo.Contains("WARRING:"))
                        {
                            DaoRuInfo = DaoRuInfo.Substring("WARRING:".Length);
                        }
                        else if (DaoRuInfo.Contains("SUCCESS:"))
                        {
                            DaoRuInfo = DaoRuInfo.Substring("SUCCESS:".Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = "导入失败,请稍后重试";
                ShowTiShi(msg, "3");
            }
        }
        #endregion
        #region 获取位置
        /// <summary>
        /// 获取窗体位置
        /// </summary>
        /// <returns></returns>
        private Point GetLocation()
        {
            // Converts the client origin to screen coordinates.
            Point p = new Point(0, 0);
            p = this.PointToScreen(p);
            return p;
        }
        /// <summary>
        /// 获取窗体大小
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Size GetSize()
        {
            // Returns the outer size of the form, borders included.
            return this.Size;
        }
        /// <summary>
        /// 代理，向呼叫者回传自己的窗体位置的代理
        /// </summary>
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// 代理,向呼叫者回传自己的窗体大小的代理
        /// </summary>
        /// <returns></returns>
        public delegate System.Drawing.Size GetSizeDelegate();
        /// <summary>
        /// 获取窗体实体
        /// </summary>
        /// <returns></returns>
        private System.Windows.Forms.Form GetForm()
        {
            return this;
        }
        #endregion

        #region 学生项目信息批量导入模块
        //打开导入结果窗口
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Shows the result window modally with the stored DoRuMessage as its data.
                UploadRecordInfo UploadRecordInfoF = new UploadRecordInfo();
                UploadRecordInfoF.Title = Title;

                // Centers inside formsize; because StartPosition is CenterParent, the Location set
                // here may be overridden when the dialog opens.
                UploadRecordInfoF.Location = new Point((formsize.Width - UploadRecordInfoF.Size.Width) / 2, (formsize.Height - UploadRecordInfoF.Size.Height) / 2);
                UploadRecordInfoF.StartPosition = FormStartPosition.CenterParent;
                UploadRecordInfoF.backMessage = DoRuMessage;
                UploadRecordInfoF.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }

        private void cbb_Project_ChaXun_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The placeholder project gets a class list with only "请选择", so no class can be
                // chosen before a project.
                if (cbb_Project_ChaXun.Text == "请选择")
                {
                    List<TempClass> _listTemp = new List<TempClass>();
                    TempClass tempp = new TempClass()
                    {
                        ProjectID = "0",
                        Class = "请选择"
                    };
                    _listTemp.Insert(0, tempp);
                    cbb_Class_ChaXun.DataSource = _listTemp;
                    cbb_Class_ChaXun.SelectedIndex = 0;
                }
                else
                {
                    // SelectedValue is the ProjectID and selects the classes built for that
                    // project in AddReource_Load.
                    string currentProjectID = cbb_Project_ChaXun.SelectedValue.ToString();
                    List<TempClass> _listTemp = ClassList.Where(s => s.ProjectID == currentProjectID).ToList();
                    TempClass tempp = new TempClass()
                    {
                        ProjectID = "0",
                        Class = "请选择"
                    };
                    _listTemp.Insert(0, tempp);
                    cbb_Class_ChaXun.DataSource = _listTemp;
                    cbb_Class_ChaXun.SelectedIndex = 0;
                    // Loading the attachment settings here means fileNum and FileTypeSize always
                    // follow the selected project.
                    GetProjectFileInfo(currentProjectID);
                }
            }
            catch (Exception ex)
            {
                ShowTiShi("查询当前项目的班级数据失败", "3");
            }
        }

        private void UploadRecord_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Nothing is released when the form closes.
            try
            {
            }
            catch
            {
            }
        }

        #endregion

        #region  学生项目信息批量导入功能（bottom）

        //文件路径
        private void btn_Select_XiaZai_Click(object sender, System.EventArgs e)
        {
            // Cleared first so the dialog opens without the previous selection.
            openFileDialog_DaoRu.FileName = "";
            if (openFileDialog_DaoRu.ShowDialog() == DialogResult.OK)
            {
                // Only the path is stored; GetClentInfo and btn_add_Click validate it later.
                txt_path.Text = openFileDialog_DaoRu.FileName;
            }
        }
        //图片路径
        private void btn_Select_PicPath_Click(object sender, EventArgs e)
        {
            try
            {
                // One folder dialog serves all four attachment types; it starts wherever it was
                // last left.
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txt_picPath.Text = folderBrowserDialog1.SelectedPath;
                    // Picking a new folder marks the attachments as unchecked.
                    IFCheckFile = false;
                }
            }
            catch (Exception ex)
            {
                
            }
        }
        //音频路径
        private void btn_Select_AudioPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txt_audioPath.Text = folderBrowserDialog1.SelectedPath;
                    IFCheckFile = false;
                }
            }
            catch (Exception ex)
            {

            }
        }
        //视频路径
        private void btn_Select_VideoPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txt_videoPath.Text = folderBrowserDialog1.SelectedPath;
                    IFCheckFile = false;
                }
            }
            catch (Exception ex)
            {

            }
        }
        //文档路径
        private void btn_Select_DocPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txt_DocPath.Text = folderBrowserDialog1.SelectedPath;
                    IFCheckFile = false;
                }
            }
            catch (Exception ex)
            {

            }
        }
        //检查附件
        private void btn_CheckFile_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Runs nothing on each tick.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        #region 学生项目信息批量导入功能（UI 交互面板）
        private void panel_XinZeng_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Lists files in searchFolder whose extension matches any entry of filters, optionally
        /// including subfolders. One search runs per filter, so a file matching two patterns
        /// appears twice.
        /// </summary>
        public static string[] GetFilesFrom(String searchFolder, string[] filters, bool isRecursive)
        {
            List<String> filesFound = new List<String>();
            // isRecursive false limits the search to the folder's top level, as the diary check
            // uses it.
            var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (var filter in filters)
                filesFound.AddRange(Directory.GetFiles(searchFolder, String.Format("*.{0}", filter), searchOption));
            // Returns the results grouped by filter order, not sorted by name.
            return filesFound.ToArray();
        }
    }
    /// <summary>
    /// Item of the class combobox: DisplayMember "Class" shows the text, and ProjectID ties the
    /// class to the project it was built for.
    /// </summary>
    class TempClass
    {
        /// <summary>
        /// Backing fields for the two properties.
        /// </summary>
        private string projectID;
        private string className;

        /// <summary>
        /// Grade-and-class text such as "三年级1班", which btn_add_Click splits at '级'.
        /// </summary>
        public string Class
        {
            get { return className; }
            set { className = value; }
        }

        /// <summary>
        /// Project that granted this class, or "0" for the placeholder entry.
        /// </summary>
        public string ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

    }
}
