/*
 * Runs a student self-evaluation screen. On load it encodes the session credentials, reads the
 * student's details and the school term from the server clock, fetches operating-time limits and
 * the school's projects, lists the projects with a status icon, and selects the first one that is
 * open. Selecting a project, on load or by clicking a row, calls RefreshPanel, which loads the
 * project's file rules, the student's saved field values, the saved star rating and the attachment
 * list, then rebuilds pnlKong with one read-only control per record attribute plus an attachment
 * control. Clicking one of the three star pictures saves a rating for the current project and
 * record and updates the row icon. Attachment saves and downloads run through ProcessOperator
 * workers that drive a temporary FileUpAndDown form and pass server replies to open Main forms,
 * and notices go through ShowTiShi, which needs the host to have subscribed GetLocationEvent and
 * GetSizeEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using ICSharpCode.SharpZipLib.Zip;
using AlviLio;

namespace Fenrotia.学生评价
{
    public partial class StudentEvaluationNew : Form
    {
        #region 定义变量
        /// <summary>
        /// Encoded sign, login, password, client version and Mac values, filled by AddRecord_Load
        /// before any server call and passed unchanged to most service methods; being static, all
        /// instances share them and the most recently loaded form overwrites them.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        /// <summary>
        /// Never kept subscribed: each use resets it to the single ReturnResultEvent handler of an
        /// open Main form, so a server reply after a saved attachment or an export request reaches
        /// that form.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        /// <summary>
        /// Supplied by the host; ShowTiShi and the one-star undo confirmation invoke it, and
        /// RefreshPanel wraps its Invoke for each ShowFileNew, so it must be subscribed before the
        /// form loads or the first notice or panel rebuild fails.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Same requirement as GetLocationEvent: invoked on every notice and wrapped into every
        /// ShowFileNew, so the host must subscribe it before loading starts.
        /// </summary>
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        private OpenFileDialog openFile;

        private FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();

        /// <summary>
        /// 文件类型
        /// </summary>
        private List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();

        /// <summary>
        /// 记录字段
        /// </summary>
        private List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();

        /// <summary>
        /// 附件添加
        /// </summary>
        private AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();

        /// <summary>
        /// 附件集合
        /// </summary>
        private List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();

        /// <summary>
        /// 附近名称集合
        /// </summary>
        private List<string> FileNameList = new List<string>();

        /// <summary>
        /// 保存记录
        /// </summary>
        private RecordValue recordValue = new RecordValue();

        /// <summary>
        /// Login of the student whose records are shown. It is read from Global.Items when the form
        /// is constructed and, unlike strUserLogin, is overwritten by getFuJianPath, after which
        /// every later query that reads userlogin uses the new value.
        /// </summary>
        private string userlogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();

        /// <summary>
        /// Counts attachments saved successfully while this form exists; only
        /// UploadSave_WorkerCompleted increments it.
        /// </summary>
        private int annexCount = 0;
        /// <summary>
        /// ID of the selected project, kept as a string; it is "-1" until AddRecord_Load or a row
        /// click sets it, and every project query, result save and attachment call reads it.
        /// </summary>
        private String nProjectID = "-1";
        /// <summary>
        /// Set by InitFinishState from the first returned state entry and sent with every star
        /// result and rating query; it stays empty when that list is empty.
        /// </summary>
        private string recordID = string.Empty;
        /// <summary>
        /// 文件的本地路径
        /// </summary>
        private string path = "";

        /// <summary>
        /// Session values read once from Global.Items when the form is created, because field
        /// initializers run before the constructor; a missing key gives an empty string, and a
        /// missing MaxQueryNum gives 100.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        /// <summary>
        /// phaseID and strSectionID both come from the SectionID key: the first feeds the
        /// time-limit query, and the second picks currentPhaseName in AddRecord_Load.
        /// </summary>
        private String phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        private String roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        private String organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        private String strSectionID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();

        /// <summary>
        /// Public so a host can read it; InitStudentInfo fills it from the first user record's
        /// IDNumber.
        /// </summary>
        public String studentNo = string.Empty;
        /// <summary>
        /// Operating-time rules. InitialTimeList replaces this list with the server's, then
        /// InitialCombo narrows it to entries for the current phase and the "学生自评" function and
        /// stores the narrowed list back here.
        /// </summary>
        private List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();

        /// <summary>
        /// 项目列表状态
        /// </summary>
        private List<ProjectViewModel> stateList = new List<ProjectViewModel>();

        /// <summary>
        /// 当前登录用户的userlogin
        /// </summary>
        private string strStuUserLogin = string.Empty;

        /// <summary>
        /// 附件集合
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();

        /// <summary>
        /// 当前学年
        /// </summary>
        private string currentTerm = string.Empty;

        /// <summary>
        /// 已选星级
        /// </summary>
        private string currentStar = string.Empty;

        /// <summary>
        /// 当前是否上传记录
        /// </summary>
        private string currentRecord = string.Empty;

        /// <summary>
        /// 学段
        /// </summary>
        private string currentPhaseName = string.Empty;

        /// <summary>
        /// 当前项目是否可评价控制
        /// </summary>
        private string currentProjectIFOpen = string.Empty;

        /// <summary>
        /// 文件规则
        /// </summary>
        int fileNum = 0;
        /// <summary>
        /// Attachment rules set by GetProjectFileInfo: fileNum and fileSize are handed to
        /// ShowFileNew.TiShi on each rebuild, and fileSezeStr holds the per-type size text from the
        /// server or the default.
        /// </summary>
        double fileSize = 0;
        string fileSezeStr = "";

        /// <summary>
        /// Row that AddRecord_Load loads first. InitialCombo sets it to the first project not
        /// marked "未开放" and leaves it at 0 when every project is closed or the list is empty.
        /// </summary>
        int FirstProjectIndex = 0;

        /// <summary>
        /// Cleared by any failed load step; AddRecord_Load checks it before each later step, so one
        /// failure stops the rest of the loading chain.
        /// </summary>
        bool IFShow = true;

        /// <summary>
        /// Progress form that exists only while a transfer worker runs; each DoWork method creates
        /// it only when it is null and sets it back to null afterwards, so a call made while one is
        /// open does nothing.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;

        #endregion

        #region 构造、关闭、加载
        /// <summary>
        /// Builds the controls only; all server loading waits for the Load event, which runs
        /// AddRecord_Load.
        /// </summary>
        public StudentEvaluationNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化项目
        /// </summary>
        private void InitialCombo()
        {
            // Any exception here, including one from InitFinishState, stops the loading chain by
            // clearing IFShow; a message containing the closed-channel text is shown as a timeout
            // notice, anything else as a general initialization failure.
            try
            {
                string attribute = string.Empty;
                string backMessage = string.Empty;

                string strSign = AlneDor.Helper.JiaJieMi.EncodeStr(attribute);

                ProjectAttributes_ChaXun projectAttributes_ChaXun = new ProjectAttributes_ChaXun();
                // The project query carries the login and role; RoleID is read again from
                // Global.Items rather than from the roleid field, which gives the same value.
                projectAttributes_ChaXun.UserLogIn = strUserLogin;
                projectAttributes_ChaXun.RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                string attribute2 = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(projectAttributes_ChaXun);
                string strattribute2 = AlneDor.Helper.JiaJieMi.EncodeStr(attribute2);


                // Both the count and the page index are sent as -1, encoded like every other
                // argument; the pre-encoded e_str* credentials used below must already be set by
                // AddRecord_Load.
                int Maxnumber = -1;
                int pageindex = -1;
                string strMaxNumber = AlneDor.Helper.JiaJieMi.EncodeStr(Maxnumber.ToString());
                string strPageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageindex.ToString());
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, strattribute2, strMaxNumber, strPageIndex, "0"));

                // Replies signal failure by containing "ERROR:"; the text after the first six
                // characters is shown, which assumes the prefix starts the reply, so "ERROR:abc"
                // shows "abc".
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    List<ProjectViewModel> projectList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);
                    // Called only after the project list arrives, so stateList holds this
                    // student's per-project states for the term built from the labels
                    // InitStudentInfo filled.
                    InitFinishState();

                    // Copies each known state onto the project with the same ProjectID. Projects
                    // with no state entry keep the FinishState the project query returned, state
                    // entries for unknown projects are ignored, and if two projects share an ID
                    // only the first receives the state.
                    foreach (ProjectViewModel item in stateList)
                    {
                        if (projectList.Where(s => s.ProjectID == item.ProjectID).Count() > 0)
                        {
                            projectList.Where(s => s.ProjectID == item.ProjectID).FirstOrDefault().FinishState = item.FinishState;
                        }
                    }
                    // Narrowed to the current phase and the self-evaluation function;
                    // currentPhaseName is empty unless SectionID was phase1, phase2 or phase3, and
                    // with an empty name no entry matches.
                    if (TimeList != null)
                    {
                        TimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "学生自评").ToList();
                    }
                    foreach (var item in projectList)
                    {
                        // A project counts as closed when any narrowed time entry for it has
                        // IFOpen "否"; this overrides its finish state, so even a rated project
                        // shows "未开放". Otherwise the icon follows the state: "已评价", "未评价", and
                        // every other value, null included, shows the "s未完成" image.
                        if (TimeList != null && TimeList.Where(s => s.ProjectID == item.ProjectID && s.IFOpen == "否").Count() > 0)
                        {
                            item.FinishState = "未开放";
                            item.picture = ImageHelper.GetImage("s未开放", "png");
                        }
                        else
                        {
                            if (item.FinishState == "已评价")
                            {
                                item.picture = ImageHelper.GetImage("s已评价", "png");
                            }
                            else if (item.FinishState == "未评价")
                            {
                                item.picture = ImageHelper.GetImage("s未评价", "png");
                            }
                            else
                            {
                                item.picture = ImageHelper.GetImage("s未完成", "png");
                            }
                        }

                    }

                    // Binding happens before the scan below and before AddRecord_Load reads rows
                    // by index; with AutoGenerateColumns off, only the designer columns bound by
                    // DataPropertyName appear.
                    this.dgv_project.DataSource = projectList;

                    // Finds the first open project; for example states [未开放, 未开放, 已评价] give
                    // FirstProjectIndex 2.
                    for (int i = 0; i < projectList.Count; i++)
                    {
                        ProjectViewModel project = projectList[i];
                        if (project.FinishState != "未开放")
                        {
                            FirstProjectIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IFShow = false;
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
        /// 初始化时间限制
        /// </summary>
        private void InitialTimeList()
        {
            // Unlike the other loaders, a thrown exception here shows a notice but leaves IFShow
            // set, so InitialCombo still runs with TimeList as an empty list and marks no project
            // closed.
            try
            {
                var attribute = new OperateTimeAttributes_ChaXun();
                attribute.RoleID = roleid;
                attribute.OragnID = organid;
                // OTSettingID and FunctionID are sent as "-1", PhaseID falls back to "-1" when the
                // session has no SectionID, and ProjectID is the literal "全部"; the server decides
                // what these values select.
                attribute.OTSettingID = "-1";
                attribute.FunctionID = "-1";
                attribute.PhaseID = phaseID == "" ? "-1" : phaseID;
                attribute.ProjectID = "全部";
                string strattributes = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(attribute);
                // This local hides the field of the same name and reads the same Global.Items key,
                // again defaulting to 100.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string backMessage = string.Empty;
                // This call builds its own sign and encodes each argument inline instead of using
                // the e_str* fields; the inputs are the same session values, so the encoded
                // credentials match.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                backMessage = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "1"));

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    IFShow = false;
                }
                else
                {
                    // Only a successful reply replaces TimeList; an ERROR reply clears IFShow, so
                    // InitialCombo never runs.
                    TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backMessage);
                }
            }
            catch (Exception ex)
            {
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
        /// Runs the loading chain in a fixed order: credentials are encoded first because every
        /// later call sends them, InitStudentInfo fills the year and term labels that
        /// InitFinishState and RefreshPanel build the term string from, and InitialTimeList must
        /// fill TimeList before InitialCombo filters projects with it.
        /// </summary>
        private void AddRecord_Load(object sender, EventArgs e)
        {
            // Places the title at a fixed x and puts the student label 3 pixels past the title's
            // right edge; with the designer width of 130 the label starts at 438 + 130 + 3 = 571.
            pic_Title.Left = 438;
            lab_StuInfo.Left = (pic_Title.Left + pic_Title.Width) + 3;

            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            Control.CheckForIllegalCrossThreadCalls = false;

            // Columns come only from the designer, bound by DataPropertyName to picture,
            // ProjectName, ProjectID and FinishState; header visual styles are off so the grid's
            // own header colours apply.
            this.dgv_project.AutoGenerateColumns = false;
            this.dgv_project.EnableHeadersVisualStyles = false;

            // Maps SectionID to the phase name used to filter TimeList: phase1 gives "小学", phase2
            // "初中", phase3 "高中"; any other value leaves currentPhaseName empty.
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

            InitStudentInfo();
            // Each step runs only if nothing before it cleared IFShow.
            if (IFShow)
            {
                InitialTimeList();
            }
            if (IFShow)
            {
                InitialCombo();
            }
            if (IFShow)
            {
                string nRoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

                string backMessage = string.Empty;

                // Assumes the grid has at least one row. FirstProjectIndex is 0 when nothing is
                // open, so a closed first project is loaded and RefreshPanel disables the stars
                // through currentProjectIFOpen.
                if (dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value != null)
                {
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value.ToString();

                    // Moves the binding position so CurrentRow is this row; the star handlers
                    // change the icon of CurrentRow, so without this the first rating could mark a
                    // different row.
                    this.dgv_project.BindingContext[this.dgv_project.DataSource].Position = FirstProjectIndex;

                    // The FinishState cell text doubles as the open flag: only the value "未开放"
                    // disables the stars in RefreshPanel.
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                    
                    string e_nProjectID = AlneDor.Helper.JiaJieMi.EncodeStr(nProjectID.ToString());
                    // The project's full attribute list is fetched here and passed unparsed to
                    // RefreshPanel, which checks it for errors and builds the fields from it.
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    RefreshPanel(backMessage);
                }

                // Reads projectname even when ProjectID was null, so the selected row must hold a
                // name.
                labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells["projectname"].Value.ToString();
            }
        }

        /// <summary>
        /// 初始化图片信息
        /// </summary>
        private void InitImage()
        {
            // Loads all artwork by name through ImageHelper with stretched layout; the three large
            // stars start unselected until refreshStar reports the saved rating, while the six
            // small stars are fixed legend images.
            this.BackgroundImage=ImageHelper.GetImage("s窗体背景","png");

            pic_Title.BackgroundImageLayout = ImageLayout.Stretch;
            pic_ProjectName.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            pic_StarTitle.BackgroundImageLayout = ImageLayout.Stretch;

            pic_Title.BackgroundImage = ImageHelper.GetImage("s项目自评标题", "png");
            pic_ProjectName.BackgroundImage = ImageHelper.GetImage("s项目类型标题", "png");
            pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");

            pictureBox5.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            pictureBox6.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            pictureBox7.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            pictureBox8.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            pictureBox9.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            pictureBox10.BackgroundImage = ImageHelper.GetImage("s星级-小", "png");
            // Column-level default image for cells that have no value of their own; bound rows
            // normally carry the picture InitialCombo assigned.
            this.picture.Image = ImageHelper.GetImage("未完成", "png");

            pic_StarTitle.BackgroundImage= ImageHelper.GetImage("s星级评价标题", "png");
        }

        /// <summary>
        /// 初始化学生信息
        /// </summary>
        private void InitStudentInfo()
        {
            // Not wrapped in try, so a failed connection or an empty user list propagates out of
            // the Load handler; the reply must hold at least one user, whose first entry supplies
            // name, phase, grade, class and IDNumber.
            string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string backMessage = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));

            if (backMessage.Contains("ERROR:"))
            {
                IFShow = false;
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                List<UserInfoViewModel> userInfoViewModels = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backMessage);
                this.lab_StuName.Text = userInfoViewModels[0].Name;
                this.lab_StuPhase.Text = userInfoViewModels[0].Phase;
                // Class text is grade + "级" + class + "班"; grade 7 and class 3 give "7级3班".
                this.lab_StuClass.Text = userInfoViewModels[0].Grade + "级" + userInfoViewModels[0].Class + "班";

                // The term is derived from the server's clock, not the local one.
                string servicetime = ServicesAPI.Connect(proxy => proxy.GetServiceTime());
                DateTime dateNow = servicetime.ToDateTime();

                int month = dateNow.Month;
                int year = dateNow.Year;
                // Months 9 to 12 open a school year in the current calendar year and are the first
                // term; months 1 and 2 belong to the year that began last calendar year and are
                // still the first term; months 3 to 8 are the second term of that year. For a
                // server date in March of year Y the labels read Y-1, Y and "下学期", so the term
                // string becomes "(Y-1)-Y学年 下学期".
                switch (month)
                {
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        this.lab_StartYear.Text = year.ToString();
                        this.lab_EndYear.Text = (year + 1).ToString();
                        this.lab_StuTerm.Text = "上学期";
                        break;
                    case 2:
                    case 1:
                        this.lab_StartYear.Text = (year - 1).ToString();
                        this.lab_EndYear.Text = year.ToString();
                        this.lab_StuTerm.Text = "上学期";
                        break;
                    default:
                        this.lab_StartYear.Text = (year - 1).ToString();
                        this.lab_EndYear.Text = year.ToString();
                        this.lab_StuTerm.Text = "下学期";
                        break;
                }

                studentNo = userInfoViewModels[0].IDNumber;
                // lab_StuInfo is the visible student line; the separate name, phase, class, year
                // and term labels are hidden and hold the values the term string is built from.
                lab_StuInfo.Text = lab_StuClass.Text + "  " + lab_StuName.Text;
            }
        }

        /// <summary>
        /// 查询学生项目完成状态
        /// </summary>
        private void InitFinishState()
        {
            // The term text must match the server's term format exactly: start year, "-", end
            // year, "学年", a space, then the term label.
            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string backMessage = string.Empty;
            // The same userlogin is sent as both student and judge, so the states returned are
            // this student's own ratings.
            string e_StudentUserLogin = JiaJieMi.EncodeStr(userlogin);
            string e_JudgeUserLogin = JiaJieMi.EncodeStr(userlogin);
            string e_term = JiaJieMi.EncodeStr(term);
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectPingJiaState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentUserLogin, e_JudgeUserLogin, e_term));

            // No try block here; exceptions reach InitialCombo's catch, which clears IFShow.
            if (backMessage.Contains("ERROR:"))
            {
                IFShow = false;
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The list is replaced wholesale; recordID comes from the first entry only and is
                // left unchanged when the list is empty.
                stateList.Clear();
                stateList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);

                if (stateList.Count != 0)
                    recordID = stateList[0].RecordID;
            }
        }

        /// <summary>
        /// 刷新右边面板信息
        /// </summary>
        private void RefreshPanel(string backMessage)
        {
            // Stars are enabled or disabled before anything is fetched, so a project marked "未开放"
            // cannot be rated whatever the later steps return.
            if (currentProjectIFOpen == "未开放")
            {
                pic_Star1.Enabled = false;
                pic_Star2.Enabled = false;
                pic_Star3.Enabled = false;
            }
            else
            {
                pic_Star1.Enabled = true;
                pic_Star2.Enabled = true;
                pic_Star3.Enabled = true;
            }
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Order matters: the file rules set fileNum and fileSize passed to ShowFileNew
                // below, RefreshData fills attrValueList used for field contents and currentRecord
                // checked by the star handlers, and refreshStar shows the saved rating.
                GetProjectFileInfo();
                RefreshData();
                refreshStar();

                int projectAnnexCount = 0;

                string backMessage2 = string.Empty;
                projectannex projectannex = new projectannex();
                projectannex.ProjectID = nProjectID;
                projectannex.UserLogin = userlogin;
                // Uses the same term string as the other queries, so it must match how the server
                // stored the attachments.
                projectannex.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                string attribute = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannex);
                string e_strattribute2 = JiaJieMi.EncodeStr(attribute);
                // Asks for this student's attachments on the project; an ERROR reply leaves the
                // count at 0, so an attachment control without a file list is still built.
                backMessage2 = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));

                if (backMessage2.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage2.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // Only the count is kept here; the list is deserialized again when the
                    // attachment control is built.
                    projectAnnexCount = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backMessage2).Count;
                }

                // 先滚回顶部再重建：上下锚定的 labZhanShi、labZhanShi1 在 panel2 滚动时重建，Mono 会把它们拉高，挡住新项目
                panel2.AutoScrollPosition = new Point(0, 0);
                // pnlKong is AutoSize, so after being cleared and set to height 2 it grows to fit
                // the controls added below; topLocation tracks the next y position, starting at 1
                // with a 2-pixel gap between controls.
                pnlKong.Visible = true;
                pnlKong.Controls.Clear();
                pnlKong.Height = 2;
                bool IFScroll = false;
                int topLocation = 1;
                // Every child gets the panel's current width, 870 from the designer, whose
                // MaximumSize also caps it at 870.
                int Width = pnlKong.Width;

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    if (backMessage.Trim() != "")
                    {
                        // Each attribute becomes one read-only control, stacked in server order
                        // under a LabelTwoNew heading named "title".
                        recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backMessage);

                        LabelTwoNew title = new LabelTwoNew();
                        title.Name = "title";
                        title.Location = new Point(1, topLocation);
                        title.Width = Width;
                        pnlKong.Controls.Add(title);
                        // If the heading is 40 pixels tall, topLocation moves from 1 to 43.
                        topLocation += title.Height + 2;

                        foreach (RecordAttributess item in recordAttributessesList)
                        {
                            // The control type follows the declared text length: "nvarchar(300)"
                            // loses its first nine characters to become "300)", then its last to
                            // become "300", giving num 300. Types without "nvarchar" keep num 0,
                            // and the length inside the brackets must be digits for
                            // Convert.ToInt32.
                            int num = 0;
                            if (item.AttributeValueType.Contains("nvarchar"))
                            {
                                string number = item.AttributeValueType.Substring("nvarchar(".Length);
                                number = number.Substring(0, number.Length - 1);
                                num = Convert.ToInt32(number);
                            }
                            // Ranges: 200 to 399 use LabelMultiTxtNew tagged 200, 400 to 500
                            // LabelMultiTxtMoreNew tagged 500, 100 to 199 LabelMulTxtOneNew tagged
                            // 100, and anything else, including 0 and lengths above 500 or below
                            // 100, a single-line LabelTxtNew tagged 0.
                            if (num >= 200 && num < 400)
                            {
                                string attributeIDTemp = item.AttributeID.ToString();
                                LabelMultiTxtNew labelMultiTxt = new LabelMultiTxtNew();
                                // Each control is named after its AttributeID string, tying it to
                                // its attribute, and Tag records the size class it was built for.
                                labelMultiTxt.Name = attributeIDTemp;
                                labelMultiTxt.Tag = 200;
                                labelMultiTxt.Location = new Point(1, topLocation);
                                labelMultiTxt.Width = Width;
                                // Multi-line controls get NoShow and OnlyRead before any text is
                                // set; the single-line LabelTxtNew below only gets OnlyRead.
                                labelMultiTxt.NoShow();
                                labelMultiTxt.OnlyRead();
                                string content = string.Empty;

                                // Looks up the saved value by AttributeID; with several saved
                                // values for one attribute only the first counts, and with none
                                // the content stays empty.
                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                // The attribute's hint text is passed only when a value exists; an
                                // empty value shows the name with a blank hint and no content.
                                if (content != "")
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, item.TiShi, num);
                                    labelMultiTxt.RefreshContent(item.AttributeName, content);
                                }
                                else
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, "", num);
                                }
                                // Checks for overflow before the control is added: either pnlKong
                                // already reaches past 10 pixels short of panel2's bottom, or
                                // adding the control would. With panel2 at 588, pnlKong's bottom
                                // at 500 and a control 100 tall, 510 + 100 = 610 > 588 sets the
                                // flag, and once set it stays set for the rest of the loop.
                                if (pnlKong.Bottom + 10 > this.panel2.Height || (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > this.panel2.Height))
                                {
                                    IFScroll = true;
                                }

                                SetPanelScroll(IFScroll);

                                pnlKong.Controls.Add(labelMultiTxt);
                                // topLocation advances by the control's height plus the 2-pixel
                                // gap, using the height the control has after TiShi and
                                // RefreshContent ran.
                                topLocation += labelMultiTxt.Height + 2;
                            }
                            else if (num >= 400 && num <= 500)
                            {
                                string attributeIDTemp = item.AttributeID.ToString();
                                LabelMultiTxtMoreNew labelMultiTxt = new LabelMultiTxtMoreNew();
                                labelMultiTxt.Name = attributeIDTemp;
                                labelMultiTxt.Tag = 500;
                                labelMultiTxt.Location = new Point(1, topLocation);
                                labelMultiTxt.Width = Width;
                                labelMultiTxt.NoShow();
                                labelMultiTxt.OnlyRead();
                                string content = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (content != "")
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, item.TiShi, num);
                                    labelMultiTxt.RefreshContent(item.AttributeName, content);
                                }
                                else
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, "", num);
                                }
                                if (pnlKong.Bottom + 10 > this.panel2.Height || (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > this.panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                pnlKong.Controls.Add(labelMultiTxt);
                                topLocation += labelMultiTxt.Height + 2;
                            }
                            else if (num >= 100 && num < 200)
                            {
                                string attributeIDTemp = item.AttributeID.ToString();
                                LabelMulTxtOneNew labelMultiTxt = new LabelMulTxtOneNew();
                                labelMultiTxt.Name = attributeIDTemp;
                                labelMultiTxt.Tag = 100;
                                labelMultiTxt.Location = new Point(1, topLocation);
                                labelMultiTxt.Width = Width;
                                labelMultiTxt.NoShow();
                                labelMultiTxt.OnlyRead();
                                string content = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (content != "")
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, item.TiShi, num);
                                    labelMultiTxt.RefreshContent(item.AttributeName, content);
                                }
                                else
                                {
                                    labelMultiTxt.TiShi(item.AttributeName, "", num);
                                }
                                if (pnlKong.Bottom + 10 > this.panel2.Height || (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > this.panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                pnlKong.Controls.Add(labelMultiTxt);
                                topLocation += labelMultiTxt.Height + 2;
                            }
                            else
                            {
                                string attributeIDTemp = item.AttributeID.ToString();
                                LabelTxtNew labelTxt = new LabelTxtNew();
                                labelTxt.Name = attributeIDTemp;
                                labelTxt.Tag = 0;
                                labelTxt.Location = new Point(1, topLocation);
                                labelTxt.Width = Width;
                                labelTxt.OnlyRead();
                                string content = string.Empty;

                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (content != "")
                                {
                                    labelTxt.TiShi(item.AttributeName, item.TiShi);
                                    labelTxt.RefreshContent(item.AttributeName, content);
                                }
                                else
                                {
                                    labelTxt.TiShi(item.AttributeName, "");
                                }
                                if (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + labelTxt.Height > this.panel2.Height)
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                pnlKong.Controls.Add(labelTxt);
                                topLocation += labelTxt.Height + 2;
                            }
                        }

                        //判断附件数量
                        if (projectAnnexCount > 0)
                        {
                            // The attachment control goes after the last field; ShowTiShi is wired
                            // so it can raise notices, and it gets the login, project and the same
                            // term string the queries used.
                            ShowFileNew showFile = new ShowFileNew();
                            showFile.TiShiFormEvent += new ShowFileNew.TiShiForm(ShowTiShi);
                            showFile.Location = new Point(1, topLocation);
                            showFile.Tag = "附件";
                            showFile.UserLogin = strUserLogin;
                            showFile.nProjectID = nProjectID;
                            showFile.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            // The annex reply is parsed a second time here to hand the list to the
                            // control.
                            showFile.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backMessage2);
                            // Wraps the host delegates as they are now; creating these fails if
                            // the host has not subscribed the events, and handlers added later are
                            // not seen by this control.
                            showFile.GetSizeEvent1 += new ShowFileNew.GetSizeDelegate1(GetSizeEvent.Invoke);
                            showFile.GetLocationEvent1 += new ShowFileNew.GetLocationDelegate1(GetLocationEvent.Invoke);
                            showFile.Width = Width;
                            showFile.FunctionName = "学生自评";
                            // fileNum and fileSize come from GetProjectFileInfo earlier in this
                            // method; "学生自评" is passed both as FunctionName and to TiShi.
                            showFile.TiShi("上传附件", fileNum, fileSize, "学生自评","");

                            if (pnlKong.Bottom + 10 > this.panel2.Height || (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + showFile.Height > this.panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(showFile);
                        }
                        else
                        {
                            // Same control as the branch above but without FuJianList, used when
                            // the count is 0 or the annex query failed.
                            ShowFileNew showFile = new ShowFileNew();
                            showFile.TiShiFormEvent += new ShowFileNew.TiShiForm(ShowTiShi);
                            showFile.Location = new Point(1, topLocation);
                            showFile.Tag = "附件";
                            showFile.UserLogin = strUserLogin;
                            showFile.nProjectID = nProjectID;
                            showFile.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            showFile.GetSizeEvent1 += new ShowFileNew.GetSizeDelegate1(GetSizeEvent.Invoke);
                            showFile.GetLocationEvent1 += new ShowFileNew.GetLocationDelegate1(GetLocationEvent.Invoke);
                            showFile.Width = Width;
                            showFile.FunctionName = "学生自评";
                            showFile.TiShi("上传附件", fileNum, fileSize, "学生自评", "");
                            if (pnlKong.Bottom + 10 > this.panel2.Height || (pnlKong.Bottom + 10 < this.panel2.Height && pnlKong.Bottom + 10 + showFile.Height > this.panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(showFile);
                        }

                        // labZhanShi sits one pixel above pnlKong and labZhanShi1 at its bottom,
                        // both one pixel tall and as wide as pnlKong, framing the rebuilt list;
                        // they are placed after all controls are added so the bottom strip follows
                        // the grown panel.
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
                        // A blank attribute reply leaves pnlKong empty and only shows a notice.
                        ShowTiShi("缺少数据", "3");
                    }
                }
            }
        }

        private void SetPanelScroll(bool IFScroll)
        {
        }

        /// <summary>
        /// Loads the student's saved attribute values for nProjectID and the current term. An empty
        /// list sets currentRecord to "未上传", which makes every star click refuse to rate; an ERROR
        /// reply leaves attrValueList and currentRecord as the previous project left them.
        /// </summary>
        private void RefreshData()
        {
            ChaXun_RecordValueAttribute chaXun_RecordAttribute = new ChaXun_RecordValueAttribute();
            chaXun_RecordAttribute.ProjectID = nProjectID;
            chaXun_RecordAttribute.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            chaXun_RecordAttribute.userlogin = userlogin;
            string backMessage = string.Empty;
            string attribute = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(chaXun_RecordAttribute);
            string e_strattribute = JiaJieMi.EncodeStr(attribute);
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backMessage);

                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                }
                else
                {
                    currentRecord = "";
                }
            }
        }

        /// <summary>
        /// 获取项目附件规则
        /// </summary>
        private void GetProjectFileInfo()
        {
            // Failures are silent: an ERROR reply or any exception keeps the rule values from the
            // previous call, which are 0 before any call succeeds.
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));

                if (!backMessage.Contains("ERROR:"))
                {
                    filesetting filesetting = JsonSerializer.DataContractJsonDeserialize<filesetting>(backMessage);

                    // With no project rule, defaults of 3 files and size 3 apply and the per-type
                    // text comes from the FileSetting session value or the built-in default; a
                    // project rule sets the count and text but leaves fileSize as it was.
                    if (filesetting == null)
                    {
                        //使用默认规则
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = !Global.Items.ContainsKey("FileSetting") ? "视频30|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
                    }
                    else
                    {
                        fileNum = filesetting.FileCount;
                        fileSezeStr = filesetting.FileLength;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        /// <summary>
        /// Used only inside Upload_DoWork, which resets it to a single FileUpAndDown handler before
        /// each use.
        /// </summary>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        public event BlockUploadDelegate BlockUploadDelegateEvent;

        /// <summary>
        /// 进度条加载
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            // Runs one upload through a temporary FileUpAndDown form: the form is created, its
            // UploadEvent becomes the only handler, the form is shown, the upload is invoked, then
            // the form is closed and the field cleared.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                // Setting the event to null first drops handlers pointing at earlier forms, so the
                // upload reaches only this new one.
                this.BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);

                frmFileUpAndDown.Show();

                BlockUploadDelegateEvent.Invoke(fileViewModel);

                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Reacts to the upload's final FileState: for Global.ARRAY_FILESTATE[3] it shows the
        /// server error if one is present, and for ARRAY_FILESTATE[2] it starts a second worker
        /// that records the attachment through UploadSave_DoWork. A worker exception shows a
        /// generic upload failure.
        /// </summary>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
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
                    ProcessOperator uploadSave = new ProcessOperator();
                    uploadSave.MessageInfo = "正在保存附件。。。。";
                    uploadSave.BackgroundWork = UploadSave_DoWork;
                    uploadSave.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    uploadSave.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }
        }

        /// <summary>
        /// 附件保存方法
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // Only the name, server path and extension are updated on the shared AttributevalueAdd
            // field; its other properties keep what they held, and the whole object is serialized,
            // encoded and sent to XinJian_ProjectFile.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;

            try
            {
                string attribute = JsonSerializer.DataContractJsonSerialize<AttributevalueAdd>(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(attribute);
                string backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                }
                else
                {

                    // Each open Main form gets the reply; FormReturnEvent is reset to that form's
                    // handler every time, so no handler runs twice.
                    foreach (Form item in Application.OpenForms)
                    {
                        if (item is Main)
                        {
                            if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                            {
                                FormReturnEvent = null;
                                FormReturnEvent += ((Main)item).ReturnResultEvent;
                                FormReturnEvent.Invoke(backMessage);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The closed-channel message becomes a timeout notice; other failures show a
                // generic save failure.
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("附件保存失败", "3");
                }
            }
        }
        /// <summary>
        /// Only a ResultInfo containing "ERROR:XinXi" is shown, with that 11-character prefix
        /// removed; other ERROR results stay silent, and only a non-error result increments
        /// annexCount.
        /// </summary>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if(e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else
                {
                    annexCount++;
                }
            }
            else
            {
                ShowTiShi("附件保存失败", "3");
            }
        }
        /// <summary>
        /// 附件下载
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm,string ImagePath="")
        {
            // Overwrites nProjectID, userlogin and currentTerm with the caller's values, so later
            // queries and exports use them. The file goes into a folder named after the login
            // under the start-up folder, so login "s1" and file "a.jpg" give StartupPath\s1\a.jpg;
            // the folder is created when missing.
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;
            string filepath = FileName;
            string fileUrl = Application.StartupPath + "\\" + userlogin;
            filepath = Application.StartupPath + "\\" + userlogin + "\\" + filepath;
            if (!System.IO.Directory.Exists(fileUrl))
                System.IO.Directory.CreateDirectory(fileUrl);
            try
            {
                // With an ImagePath the server file name is already known and is downloaded
                // directly; otherwise Create_ProjectAnnexWeed is asked for it first.
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator download = new ProcessOperator();
                    download.MessageInfo = "正在下载附件";
                    download.BackgroundWork = FUJianDownload_DoWork;
                    download.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo fileInfo = new FileInfo(FileName);

                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = filepath;
                    download.Start(fileViewModel);

                    // The local path is returned once the download worker has been started; the
                    // outcome is recorded in errorStr_FUJianDownload by
                    // FUJianDownload_WorkerCompleted.
                    return filepath; 
                }
                else
                {
                    projectannex projectannex = new projectannex();
                    projectannex.ProjectID = nProjectID;
                    projectannex.UserLogin = userlogin;
                    projectannex.FileName = FileName;
                    projectannex.Term = currentTerm;
                    string attribute = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannex);
                    string e_strattribute = JiaJieMi.EncodeStr(attribute);
                    string backMessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                    // A non-empty reply without "ERROR" is taken as the server file name to
                    // download.
                    if (backMessage.Length > 0 && !backMessage.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator download = new ProcessOperator();
                            download.MessageInfo = "正在下载附件";
                            download.BackgroundWork = FUJianDownload_DoWork;
                            download.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo fileInfo = new FileInfo(FileName);

                            fileViewModel.FileName = backMessage;
                            fileViewModel.FileLocalPath = filepath;
                            download.Start(fileViewModel);

                            return filepath;
                        }
                        catch (Exception)
                        {
                            // On any failure a file already at the target path is deleted before
                            // the error string is returned.
                            if (File.Exists(filepath))
                            {
                                File.Delete(filepath);
                            }
                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        if (File.Exists(filepath))
                        {
                            File.Delete(filepath);
                        }

                        // A network error comes back with its "ERROR:" prefix removed, so callers
                        // get plain text; every other failure returns "ERROR:附件下载失败".
                        if (backMessage.Contains("网络异常"))
                        {
                            return backMessage.Substring("ERROR:".Length);
                        }
                        else
                        {
                            return "ERROR:附件下载失败";
                        }
                    } 
                }
            }
            catch (Exception)
            {
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                return "ERROR:附件下载失败";
            }
        }

        /// <summary>
        /// Last download error text without its prefix, or empty after a clean download.
        /// </summary>
        private string errorStr_FUJianDownload = "";

        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// Same guard and single-handler pattern as Upload_DoWork, but the download is invoked
        /// before the form is shown, then the form is shown and closed straight away.
        /// </summary>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += new FUJianDownloadDelegate(frmFileUpAndDown.FuJianDownloadEvent2);

                FUJianDownloadDelegateEvent.Invoke(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// A worker exception updates the error text only when the view model carries an ERROR
        /// message; otherwise the previous text stays.
        /// </summary>
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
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
        /// Asks the server to prepare the attachment named in the view model for nProjectID,
        /// userlogin and currentTerm, then passes the reply to the first open Main form only,
        /// unlike UploadSave_DoWork, which notifies every Main.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            projectannex projectannex = new projectannex();
            projectannex.ProjectID = nProjectID;
            projectannex.UserLogin = userlogin;
            projectannex.FileName = fileViewModel.FileName;
            projectannex.Term = currentTerm;
            string attribute = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannex);
            string e_strattribute = JiaJieMi.EncodeStr(attribute);
            string backMessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)item).ReturnResultEvent;
                    FormReturnEvent.Invoke(backMessage);
                    break;
                }
            }
        }
        /// <summary>
        /// A successful ResultInfo is split on '-': part 0 is the server path and parts 1 and 2 are
        /// joined into the file name, so "P-N-E" downloads NE from P. Fewer than three parts makes
        /// the index access throw, and parts after the third are dropped.
        /// </summary>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // Files go to the same per-login folder getFuJianPath uses; the trailing
                    // backslash makes FileLocalPath a folder path.
                    string filepath = Application.StartupPath + "\\" + userlogin;
                    if (!System.IO.Directory.Exists(filepath))
                        System.IO.Directory.CreateDirectory(filepath);
                    string[] serverPath = e.ResultInfo.Split('-');
                    ProcessOperator download = new ProcessOperator();
                    download.MessageInfo = "正在下载附件。。。。";
                    download.BackgroundWork = Download_DoWork;
                    download.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = filepath + "\\";
                    fileViewModel.FileServerPath = serverPath[0];
                    fileViewModel.FileName = serverPath[1] + serverPath[2];
                    download.Start(fileViewModel);
                }
            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }

        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Same create, single-handler, invoke, show and close sequence as FUJianDownload_DoWork,
        /// using DownloadEvent.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);

                DownloadDelegateEvent.Invoke(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Errors carried in the view model are shown; the success notice, with level "1", appears
        /// only when path is non-empty.
        /// </summary>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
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
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }
        /// <summary>
        /// 项目类型选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a row makes it the current project: its FinishState decides
            // currentProjectIFOpen, its ProjectID replaces nProjectID, and RefreshPanel rebuilds
            // the fields. A "未开放" row shows a notice and hides the list and strips, and
            // RefreshPanel then runs with the stars disabled.
            if (dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value != null)
            {
                string finishstate = dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value.ToString();
                if (finishstate == "未开放")
                {
                    currentProjectIFOpen = "未开放";
                    ShowTiShi("当前项目未开放，不可评价", "2");
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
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
            // This call still sees the previous nProjectID; RefreshPanel below calls refreshStar
            // again after nProjectID is updated, and that result is what stays on screen.
            refreshStar();
            string backMessage = string.Empty;
            // A row without a ProjectID leaves nProjectID and the panel unchanged and only updates
            // the project name label.
            if (dgv_project.Rows[e.RowIndex].Cells["ProjectID"].Value != null)
            {
                nProjectID = dgv_project.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();

                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                RefreshPanel(backMessage);
            }

            labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells["projectname"].Value.ToString();
        }
        #region 提示信息

        /// <summary>
        /// 显示弹框提示
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The caption is "项目评价|" plus the level. In this form "1" comes with the download
            // success notice, "2" with notices such as timeouts, closed projects and rating
            // errors, and "3" with load and save errors. Both host events are invoked on every
            // call.
            MessageHelper.BoxShow("项目评价|" + tishi, content, GetLocationEvent.Invoke(), GetSizeEvent.Invoke(), this, false);
        }
        #endregion
        #region 重写
        protected override CreateParams CreateParams //通过重写createparmars来实现双缓存
        {
            get
            {
                // With this extended style Windows paints the form and all its child controls
                // bottom-to-top through one off-screen buffer, which reduces flicker when pnlKong
                // is cleared and refilled.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion
        /// <summary>
        /// 点击一星
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            // Rating is refused while currentRecord is "未上传", meaning RefreshData found no saved
            // values for this project.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {
                // Clicking one star again toggles it off: after confirmation all stars clear and
                // "无星" is recorded, which maps to JudgeResult "0". Any other current rating is
                // replaced by one star.
                if (currentStar == "一星")
                {
                    DialogResult dialogResult = MessageHelper.BoxShow("自评" + "|2", "撤销对当前项目的评价?", GetLocationEvent.Invoke(), GetSizeEvent.Invoke(), this, true);
                    // Only a Cancel result aborts, leaving images and currentStar untouched; any
                    // other result goes on with the undo.
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }

                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    RecordStar("无星");
                }
                else
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    RecordStar("一星");
                }

                //保存结果
                FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
                result.Judger = userlogin;
                result.ProjectID = nProjectID;
                result.RecordID = recordID;

                // currentStar was just set by RecordStar, so the mapping is "一星" to "Code17", "二星"
                // to "Code18", "三星" to "Code19" and "无星" to "0"; the codes are sent as they are.
                if (currentStar == "一星")
                {
                    result.JudgeResult = "Code17";
                }
                else if (currentStar == "二星")
                {
                    result.JudgeResult = "Code18";
                }
                else if (currentStar == "三星")
                {
                    result.JudgeResult = "Code19";
                }
                else if (currentStar == "无星")
                {
                    result.JudgeResult = "0";
                }

                string backMessage = string.Empty;
                string attribute = JsonSerializer.DataContractJsonSerialize<FenrotiaSystemModel.Model.result>(result);
                string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(attribute);
                // The result carries judge, project and recordID; a failed save shows the server
                // message, but the star images changed above stay as they are.
                backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    // Only the picture of CurrentRow changes: "0" brings back the "s未评价" image and
                    // any star sets "s已评价"; the row's FinishState text is not touched here.
                    if (result.JudgeResult == "0")
                    {
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s未评价", "png");
                    }
                    else
                    {
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s已评价", "png");
                    }
                }
            }
        }

        /// <summary>
        /// 点击二星
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            // Two stars never toggle off: a click always sets two stars and sends "Code18", after
            // the same "未上传" guard.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                RecordStar("二星");
                //保存结果

                FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
                result.Judger = userlogin;
                result.ProjectID = nProjectID;
                result.RecordID = recordID;

                if (currentStar == "一星")
                {
                    result.JudgeResult = "Code17";
                }
                else if (currentStar == "二星")
                {
                    result.JudgeResult = "Code18";
                }
                else if (currentStar == "三星")
                {
                    result.JudgeResult = "Code19";
                }

                string backMessage = string.Empty;
                string attribute = JsonSerializer.DataContractJsonSerialize<FenrotiaSystemModel.Model.result>(result);
                string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(attribute);
                backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s已评价", "png");
                }
            }
        }

        /// <summary>
        /// 点击三星
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            // Always sets three stars and sends "Code19", after the same "未上传" guard as the other
            // stars.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                RecordStar("三星");
                //保存结果

                FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
                result.Judger = userlogin;
                result.ProjectID = nProjectID;
                result.RecordID = recordID;

                if (currentStar == "一星")
                {
                    result.JudgeResult = "Code17";
                }
                else if (currentStar == "二星")
                {
                    result.JudgeResult = "Code18";
                }
                else if (currentStar == "三星")
                {
                    result.JudgeResult = "Code19";
                }

                string backMessage = string.Empty;
                string attribute = JsonSerializer.DataContractJsonSerialize<FenrotiaSystemModel.Model.result>(result);
                string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(attribute);
                backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s已评价", "png");
                }
            }
        }

        /// <summary>
        /// Only stores the rating text; the star handlers read currentStar right after calling it
        /// to choose the JudgeResult, and pic_Star1_Click also reads it beforehand to decide
        /// whether to toggle.
        /// </summary>
        public void RecordStar(string star)
        {
            currentStar = star;
        }

        /// <summary>
        /// 刷新星级
        /// </summary>
        public void refreshStar()
        {
            // Queries the saved rating for nProjectID and recordID and mirrors it in the star
            // images and currentStar. The reply must be exactly "一星", "二星", "三星" or "无星"; any
            // other reply changes nothing, so the stars and currentStar from the previous project
            // remain.
            FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
            result.Judger = userlogin;
            result.ProjectID = nProjectID;
            result.RecordID = recordID;

            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<FenrotiaSystemModel.Model.result>(result);
            string e_strattribute_ChaXun = AlneDor.Helper.JiaJieMi.EncodeStr(attribute_ChaXun);
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                // Network errors show the server text; other errors show a generic notice asking
                // to switch projects and retry.
                if (backMessage.Contains("网络异常"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    ShowTiShi("数据加载失败，请切换项目后重试", "2");
                }
            }
            else
            {
                if (backMessage == "一星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    RecordStar("一星");
                }
                else if (backMessage == "二星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    RecordStar("二星");
                }
                else if (backMessage == "三星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-已选", "png");
                    RecordStar("三星");
                }
                else if (backMessage == "无星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("s星级-未选", "png");
                    RecordStar("无星");
                }
            }
        }

        /// <summary>
        /// Repeats the closed-project notice once the form is visible, because AddRecord_Load loads
        /// the first row even when no project is open.
        /// </summary>
        private void StudentEvaluationNew_Shown(object sender, EventArgs e)
        {
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可评价", "2");
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void StudentEvaluationNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }

        private void pnlKong_Paint(object sender, PaintEventArgs e)
        {

        }
    }


}
