/*
 * Shows a parent what a bound child has entered this term for each project, and lets the parent
 * give that entry one to three stars or withdraw the rating. Load encodes the login values into
 * the static e_ fields, reads the operate-time windows and then the children. LoadChild runs
 * InitStudentInfo, InitialCombo (which calls InitFinishState) and LoadProject, and LoadProject
 * passes the attribute reply to RefreshPanel, which runs GetProjectFileInfo, RefreshData and
 * refreshStar before building read-only controls. Shared fields such as nProjectID, recordID,
 * currentRecord, currentProjectIFOpen and currentStar carry the selection between these steps and
 * gate the star handlers. Load-time failures clear IFShown, and Shown reports them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// 家长评价（角色 r005）：家长选择绑定的孩子，查看孩子本学期各项目的录入内容和附件，给出 1~3 星评价。
    /// 由 Main.ChangeProjct 的“ParentEva”创建，嵌在 panel_ChuangTi 中，Main 订阅 GetLocationEvent /
    /// GetSizeEvent 后再显示。附件块在功能名“家长评价”下新建本窗体只为调用 getFuJianPath，所以构造函数里
    /// 不访问服务，加密后的凭据放在静态字段里，由已经打开的页面在 Load 时写好。
    /// </summary>
    public partial class ParentEvaluation : Form
    {
        #region 定义变量
        /// <summary>
        /// Static, so any instance sees the values last written by a Load. Most service calls on
        /// this form pass these five encoded values as their leading arguments; InitialTimeList
        /// encodes its own copies.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        /// <summary>
        /// ShowTiShi, the star-1 confirmation and each ShowFile call these events without a null
        /// check, so both must be subscribed before Load, which can already raise prompts.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;//获取当前位置委托

        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;//获取大小委托

        /// <summary>
        /// 当前登录的家长
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// Each login value is read from Global.Items once, when the instance is created; a missing
        /// key gives an empty string instead of an exception.
        /// </summary>
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// roleid goes into the time query, the project query and the saved result's JudgerRoleID.
        /// </summary>
        private string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        private string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// An empty phaseID is sent as "-1" by InitialTimeList.
        /// </summary>
        private string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();

        /// <summary>
        /// getFuJianPath 会改写 userlogin、nProjectID、currentTerm。
        /// </summary>
        private string userlogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// Stays "-1" until LoadProject shows a row or getFuJianPath is called; after that it holds
        /// whichever of the two ran last, and SaveStar and refreshStar save and query against it.
        /// </summary>
        private string nProjectID = "-1";
        /// <summary>
        /// Only getFuJianPath writes this; the page builds its own term strings with GetTerm.
        /// </summary>
        private string currentTerm = string.Empty;
        /// <summary>
        /// 当前显示项目的记录编号，评价结果存到这条记录上
        /// </summary>
        private string recordID = string.Empty;

        /// <summary>
        /// 平台操作时段，用来把不在“家长评价”开放时段内的项目标成“未开放”
        /// </summary>
        private List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();
        /// <summary>
        /// 绑定的孩子
        /// </summary>
        private List<UserInfoViewModel> childrenList = new List<UserInfoViewModel>();
        /// <summary>
        /// The 1 pair comes from the first child and the 2 pair from the second; InitialCombo
        /// matches time windows against the pair that CurrentSelect points to.
        /// </summary>
        private string childHignOrgan1 = string.Empty;
        private string childSchoolName1 = string.Empty;
        private string childHignOrgan2 = string.Empty;
        private string childSchoolName2 = string.Empty;
        /// <summary>
        /// 当前选中的孩子：“one”或“two”
        /// </summary>
        private string CurrentSelect = string.Empty;
        /// <summary>
        /// 当前选中孩子的登录名
        /// </summary>
        private string stuLogINnOW = string.Empty;
        /// <summary>
        /// Copied from lab_StuPhase after InitStudentInfo and compared with each window's
        /// PhaseName.
        /// </summary>
        private string currentPhaseName = string.Empty;

        /// <summary>
        /// Filled by InitFinishState with each project's FinishState and RecordID for the current
        /// child and term; LoadProject also reads the starting recordID from it.
        /// </summary>
        private List<ProjectViewModel> stateList = new List<ProjectViewModel>();
        /// <summary>
        /// Attribute definitions of the project being shown, replaced on each RefreshPanel that
        /// gets a non-empty reply.
        /// </summary>
        private List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// The child's entered values, matched to attributes by AttributeID; RefreshData replaces
        /// the list when its query succeeds.
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();

        /// <summary>
        /// 已选星级：一星、二星、三星、无星，没有评价时为空
        /// </summary>
        private string currentStar = string.Empty;
        /// <summary>
        /// 孩子该项目本学期没有录入内容时为“未上传”
        /// </summary>
        private string currentRecord = string.Empty;
        /// <summary>
        /// 当前项目是否可评价控制
        /// </summary>
        private string currentProjectIFOpen = string.Empty;
        /// <summary>
        /// 第一个开放项目的行号，全部未开放时为 0
        /// </summary>
        private int FirstProjectIndex = 0;

        /// <summary>
        /// 任一初始化步骤失败即为 false，Shown 时提示。
        /// </summary>
        private bool IFShown = true;
        /// <summary>
        /// 没有绑定孩子时为“否”
        /// </summary>
        private string IFBindChild = string.Empty;

        /// <summary>
        /// fileNum and fileSize are handed to ShowFile.TiShi. When a project has its own file rule
        /// only fileNum changes, so fileSize keeps its earlier value, which starts at 0.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0;
        string fileSezeStr = "";
        /// <summary>
        /// Set only inside FUJianDownload_DoWork and cleared again before it returns, so FormClosed
        /// usually finds it null.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// Text after "ERROR:" from the last download's ErrorInfo, or empty after a download
        /// reported no error.
        /// </summary>
        private string errorStr_FUJianDownload = "";
        #endregion

        #region 构造、加载
        public ParentEvaluation()
        {
            InitializeComponent();
        }

        private void ParentEvaluation_Load(object sender, EventArgs e)
        {
            // 本窗体的所有服务调用都使用这些加密字段，必须最先生成。
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Runs before any data load so all three stars start in the unrated image until
            // refreshStar sets the real rating.
            InitImage();
            Control.CheckForIllegalCrossThreadCalls = false;
            // The grid keeps only its designer columns; LoadProject and SaveStar read cells by the
            // names ProjectID, projectname, FinishState and picture.
            this.dgv_project.AutoGenerateColumns = false;
            this.dgv_project.EnableHeadersVisualStyles = false;

            // 先取时段，再取孩子；InitialChildren 会加载第一个孩子的项目列表和内容。
            InitialTimeList();
            // A failed time query skips the children query, so IFBindChild stays empty and Shown
            // shows the generic failure text.
            if (IFShown)
            {
                InitialChildren();
            }
        }

        private void ParentEvaluation_Shown(object sender, EventArgs e)
        {
            // Load 中的失败在窗体显示后再提示。没有绑定孩子时只留提示文字并禁用页面。
            if (!IFShown)
            {
                // IFBindChild is set to "否" only by InitialChildren, when the children reply is
                // null or an empty list.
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
                    pnlKong.Visible = false;
                    ShowTiShi("您当前未绑定孩子信息，请前往个人中心绑定孩子学籍号，绑定后请切换页面后重试", "2");
                    // Disabling the whole form also disables the grid, the child buttons and the
                    // stars, so no handler runs against an empty childrenList.
                    this.Enabled = false;
                }
                else
                {
                    // Covers every other failure, including a time-query error without "网络异常", for
                    // which InitialTimeList shows nothing itself.
                    ShowTiShi("页面初始化失败，请切换功能页后重试", "3");
                }
            }
            else if (currentProjectIFOpen == "未开放")
            {
                // Reached when the first project loaded is closed; LoadProject was given the first
                // open row, so this means every project is closed.
                ShowTiShi("当前项目未开放，不可评价", "2");
            }
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch lets the same png fill each picture box at any size set in the designer.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            // “星1”为已评星，“星2”为未评星；pictureBox5~10 是图例小星。
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pictureBox5.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox6.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox7.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox8.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox9.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox10.BackgroundImage = ImageHelper.GetImage("星3", "png");
            // 表格图片列的默认图
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// 初始化时间限制
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                // "-1" for setting and function IDs and "全部" for project fetch windows for every
                // function and project of this role and organ; InitialCombo narrows them to 家长评价
                // and the child's school.
                OperateTimeAttributes_ChaXun attr = new OperateTimeAttributes_ChaXun();
                attr.RoleID = roleid;
                attr.OragnID = organid;
                attr.OTSettingID = "-1";
                attr.FunctionID = "-1";
                attr.PhaseID = phaseID == "" ? "-1" : phaseID;//全部的话即为-1
                attr.ProjectID = "全部";
                string strattributes = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(attr);
                // Page size comes from MaxQueryNum, 100 when the key is missing, and only page 1
                // is requested.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                // Encodes the same login values that Load already placed in the e_ fields.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string backString = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign),
                                                                                          JiaJieMi.EncodeStr(strUserLogin),
                                                                                          JiaJieMi.EncodeStr(strPassword),
                                                                                          JiaJieMi.EncodeStr(strClientVer),
                                                                                          JiaJieMi.EncodeStr(strMac),
                                                                                          JiaJieMi.EncodeStr(strattributes),
                                                                                          JiaJieMi.EncodeStr(maxQueryNum.ToString()),
                                                                                          JiaJieMi.EncodeStr(pageIndex.ToString()),
                                                                                          "1"));
                // Only an error containing 网络异常 is shown here; any other error stays silent until
                // Shown reports the generic failure.
                if (backString.Contains("ERROR:"))
                {
                    IFShown = false;
                    if (backString.Contains("网络异常"))
                    {
                        ShowTiShi(backString.Substring("ERROR:".Length), "2");
                    }
                    return;
                }
                // The result may be null; InitialCombo checks TimeList for null before filtering.
                TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backString);
            }
            catch (Exception ex)
            {
                IFShown = false;
                // A closed-channel error is shown as a timeout; any other exception gets the
                // generic text, and both clear IFShown.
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
        /// 初始化孩子信息（与项目信息录入（家长）相同，支持一个或两个孩子）
        /// </summary>
        private void InitialChildren()
        {
            try
            {
                // The parent's own login is sent as the lookup key, in addition to the encoded
                // credentials.
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string backstring = ServicesAPI.Connect(proxy => proxy.GetChildrenInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));
                if (backstring.Contains("ERROR:"))
                {
                    IFShown = false;
                    if (backstring.Contains("网络异常"))
                    {
                        ShowTiShi(backstring.Substring("ERROR:".Length), "3");
                    }
                    return;
                }
                childrenList = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backstring);
                // Null and empty are treated the same: no child is bound.
                if (childrenList == null || childrenList.Count == 0)
                {
                    IFShown = false;
                    IFBindChild = "否";
                    return;
                }
                UserInfoViewModel infoOne = childrenList[0];
                childHignOrgan1 = infoOne.HignOrganID;
                childSchoolName1 = infoOne.School;
                this.one.Text = infoOne.Name;
                // The button's Tag holds the child's login; LoadChild reads it and one_MouseDown
                // ignores a button whose Tag is null.
                this.one.Tag = infoOne.UserLogin;
                if (childrenList.Count == 1)
                {
                    // With a single child, two stays hidden and its Tag is never set.
                    this.two.Visible = false;
                }
                else
                {
                    // 只有两个孩子的位置，多出的不显示。
                    UserInfoViewModel infoTwo = childrenList[1];
                    childHignOrgan2 = infoTwo.HignOrganID;
                    childSchoolName2 = infoTwo.School;
                    this.two.Text = infoTwo.Name;
                    this.two.Tag = infoTwo.UserLogin;
                    this.two.Visible = true;
                    // one 的宽度随名字变化，two 跟在它右边。
                    this.two.Location = new Point(this.one.Right + 30, this.one.Location.Y);
                }
                // The first child is always loaded first, whatever the count.
                LoadChild(this.one);
            }
            catch (Exception ex)
            {
                IFShown = false;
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
        /// 加载选中的孩子：学生信息 → 项目列表与评价状态 → 第一个开放项目的内容
        /// </summary>
        private void LoadChild(RadioButton child)
        {
            // CurrentSelect takes the button's Name, "one" or "two", which InitialCombo uses to
            // pick the organ and school pair.
            CurrentSelect = child.Name;
            // Checked is set here because selection is driven by MouseDown, so both buttons are
            // synced in code.
            one.Checked = child == one;
            two.Checked = child == two;
            stuLogINnOW = child.Tag.ToString();
            // Clearing recordID and currentStar first stops a previous child's record from being
            // rated if a later step stops early.
            recordID = string.Empty;
            currentStar = string.Empty;
            // InitStudentInfo 填写学年学期标签，后面的查询都用这些标签拼学期字符串。
            if (!InitStudentInfo(stuLogINnOW))
            {
                // On failure IFShown is already false and a prompt shown; the grid keeps the rows
                // it had.
                return;
            }
            currentPhaseName = lab_StuPhase.Text;
            // Cleared here; LoadProject sets it again for the row it shows.
            currentProjectIFOpen = "";
            if (!InitialCombo())
            {
                return;
            }
            // Shows the first open project, or row 0 when none is open.
            LoadProject(FirstProjectIndex);
        }

        /// <summary>
        /// 初始化学生信息（孩子的姓名、学段、班级，学期按服务器时间计算）
        /// </summary>
        private bool InitStudentInfo(string ChildLogin)
        {
            // No try block here: exceptions reach the caller, which is InitialChildren or
            // one_MouseDown, both of which catch them.
            string e_UserLogin = JiaJieMi.EncodeStr(ChildLogin);
            string backstring = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));
            if (backstring.Contains("ERROR:"))
            {
                IFShown = false;
                ShowTiShi(backstring.Substring("ERROR:".Length), "3");
                return false;
            }
            List<UserInfoViewModel> studentinfoList = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backstring);
            if (studentinfoList == null || studentinfoList.Count == 0)
            {
                IFShown = false;
                ShowTiShi("缺少数据", "3");
                return false;
            }
            lab_StuName.Text = studentinfoList[0].Name;
            lab_StuPhase.Text = studentinfoList[0].Phase;
            // For example Grade "2018" and Class "3" give "2018级3班"; InitFinishState sends this
            // text as StudentClass.
            lab_StuClass.Text = studentinfoList[0].Grade + "级" + studentinfoList[0].Class + "班";

            // 9~12 月为 Y-(Y+1) 上学期，1~2 月为 (Y-1)-Y 上学期，3~8 月为 (Y-1)-Y 下学期。
            DateTime dateTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
            int currentMonth = dateTime.Month;
            int currentYear = dateTime.Year;
            if (currentMonth >= 9)
            {
                lab_StartYear.Text = currentYear.ToString();
                lab_EndYear.Text = (currentYear + 1).ToString();
                lab_StuTerm.Text = "上学期";
            }
            else if (currentMonth == 1 || currentMonth == 2)
            {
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

            // 名字、班级变宽时，右边的标签依次右移。
            int baseValue = lab_StuName.Size.Width - 39;
            int classLen = lab_StuClass.Size.Width > 79 ? lab_StuClass.Size.Width - 79 : 0;
            lab_StuPhase.Location = new Point(198 + baseValue, 30);
            lab_StuClass.Location = new Point(262 + baseValue, 30);
            lab_StartYear.Location = new Point(367 + baseValue + classLen, 30);
            label7.Location = new Point(403 + baseValue + classLen, 30);
            lab_EndYear.Location = new Point(418 + baseValue + classLen, 30);
            label9.Location = new Point(456 + baseValue + classLen, 30);
            lab_StuTerm.Location = new Point(514 + baseValue + classLen, 30);
            label5.Location = new Point(589 + baseValue + classLen, 30);
            return true;
        }

        /// <summary>
        /// 学期字符串，如“2018-2019学年 上学期”
        /// </summary>
        private string GetTerm()
        {
            // The child's records, attachments and rating states are all queried with this exact
            // string, so the three labels must be filled by InitStudentInfo before any of those
            // calls.
            return lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
        }

        /// <summary>
        /// 初始化项目列表：孩子的项目 + 家长对各项目的评价状态 + 家长评价开放时段
        /// </summary>
        private bool InitialCombo()
        {
            try
            {
                ProjectAttributes_ChaXun attr = new ProjectAttributes_ChaXun();
                // The parent's login and role are sent, while studentName carries the child's
                // login, not a name.
                attr.UserLogIn = strUserLogin;
                attr.RoleID = roleid;
                // 按孩子读取项目
                attr.studentName = stuLogINnOW;
                string strattribute = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(attr);
                string e_attr = JiaJieMi.EncodeStr(strattribute);
                // Both paging values are -1 here, unlike the page size and page 1 of the time
                // query.
                int maxNum = -1;
                int pageIndex = -1;
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return false;
                }
                List<ProjectViewModel> projectList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);
                // The state query runs only after the project query succeeds; if it fails the grid
                // is not rebound and keeps its previous rows.
                if (!InitFinishState())
                {
                    return false;
                }
                // 评价状态按 ProjectID 合并到项目列表。
                foreach (ProjectViewModel item in stateList)
                {
                    ProjectViewModel project = projectList.Where(s => s.ProjectID == item.ProjectID).FirstOrDefault();
                    if (project != null)
                    {
                        project.FinishState = item.FinishState;
                        project.RecordID = item.RecordID;
                    }
                }
                // 开放时段：学段、功能“家长评价”、孩子所在学校都要匹配。
                List<OperateTimeViewModel> listNewTimeList = new List<OperateTimeViewModel>();
                // With TimeList null, the list stays empty and every project counts as open.
                if (TimeList != null)
                {
                    if (CurrentSelect == "two")
                    {
                        // A window matches when its OrganID equals the child's HignOrganID or its
                        // OrganName equals the child's school name.
                        listNewTimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "家长评价" && (s.OrganID == childHignOrgan2 || s.OrganName == childSchoolName2)).ToList();
                    }
                    else
                    {
                        listNewTimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "家长评价" && (s.OrganID == childHignOrgan1 || s.OrganName == childSchoolName1)).ToList();
                    }
                }
                // Closed wins over any rating state; any state other than 已评价 or 未评价, including an
                // empty one, gets the 未录入 image.
                foreach (ProjectViewModel item in projectList)
                {
                    // 有匹配时段且 IFOpen 为“否”的项目不可评价；没有匹配时段的项目视为开放。
                    if (listNewTimeList.Where(s => s.ProjectID == item.ProjectID && s.IFOpen == "否").Count() > 0)
                    {
                        item.FinishState = "未开放";
                        item.picture = ImageHelper.GetImage("未开放", "png");
                    }
                    else if (item.FinishState == "已评价")
                    {
                        item.picture = ImageHelper.GetImage("已评价", "png");
                    }
                    else if (item.FinishState == "未评价")
                    {
                        item.picture = ImageHelper.GetImage("未评价", "png");
                    }
                    else
                    {
                        item.picture = ImageHelper.GetImage("未录入", "png");
                    }
                }
                // The bound objects keep the 未开放 state set above, so LoadProject later reads it
                // from the FinishState cell.
                this.dgv_project.DataSource = projectList;

                // For example, states [未开放, 未评价, 已评价] give 1; all closed or an empty list give 0,
                // and an empty list then takes LoadProject's empty-grid branch.
                FirstProjectIndex = 0;
                for (int i = 0; i < projectList.Count; i++)
                {
                    if (projectList[i].FinishState != "未开放")
                    {
                        FirstProjectIndex = i;
                        break;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                IFShown = false;
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
                return false;
            }
        }

        /// <summary>
        /// 查询家长对孩子本学期各项目的评价状态（已评价 / 未评价 / 未录入）及记录编号
        /// </summary>
        private bool InitFinishState()
        {
            EvaluationAttributes attr = new EvaluationAttributes();
            // The child's login, term and class label are sent, so InitStudentInfo must have
            // filled the labels first.
            attr.Userlogin = stuLogINnOW;
            attr.Term = GetTerm();
            attr.StudentClass = lab_StuClass.Text;
            attr.Function = "家长评价";
            string strattribute = JsonSerializer.DataContractJsonSerialize<EvaluationAttributes>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);
            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_EvaluationList(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                IFShown = false;
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                return false;
            }
            stateList.Clear();
            stateList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);
            // A null reply becomes an empty list, so the merge loop in InitialCombo and the lookup
            // in LoadProject need no null check.
            if (stateList == null)
            {
                stateList = new List<ProjectViewModel>();
            }
            return true;
        }

        /// <summary>
        /// 显示某一行的项目
        /// </summary>
        private void LoadProject(int rowIndex)
        {
            // With no usable row, the content panel and both separators are hidden and the project
            // name cleared; no service call is made.
            if (dgv_project.Rows.Count == 0 || rowIndex < 0 || rowIndex >= dgv_project.Rows.Count)
            {
                pnlKong.Visible = false;
                labZhanShi.Visible = false;
                labZhanShi1.Visible = false;
                labProjectName.Text = "";
                return;
            }
            // A row without a ProjectID is ignored and the current display stays as it was.
            if (dgv_project.Rows[rowIndex].Cells["ProjectID"].Value == null)
            {
                return;
            }
            // 移动绑定位置，使该行成为 CurrentRow（打星后改的是 CurrentRow 的图标）。
            this.dgv_project.BindingContext[this.dgv_project.DataSource].Position = rowIndex;
            nProjectID = dgv_project.Rows[rowIndex].Cells["ProjectID"].Value.ToString();
            labProjectName.Text = dgv_project.Rows[rowIndex].Cells["projectname"].Value == null ? "" : dgv_project.Rows[rowIndex].Cells["projectname"].Value.ToString();
            string finishState = dgv_project.Rows[rowIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[rowIndex].Cells["FinishState"].Value.ToString();
            // Only the row's state decides whether stars are allowed; the time windows were
            // already applied in InitialCombo.
            currentProjectIFOpen = finishState == "未开放" ? "未开放" : "";
            // 状态列表给出的记录编号先用着，RefreshData 查到录入内容后以其为准。
            ProjectViewModel state = stateList.Where(s => s.ProjectID == nProjectID).FirstOrDefault();
            // Empty when the state list has no entry or no RecordID for the project.
            recordID = state == null || state.RecordID == null ? string.Empty : state.RecordID;

            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
            // The reply is passed on unchecked; RefreshPanel handles error and empty replies.
            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
            RefreshPanel(backMessage);
        }
        #endregion

        #region 刷新右边面板信息
        /// <summary>
        /// Enables or disables the stars, reloads file rules, values and rating, then rebuilds
        /// pnlKong top to bottom: a title row, one read-only control per attribute, and an
        /// attachment block at the end.
        /// </summary>
        private void RefreshPanel(string backMessage)
        {
            // 未开放的项目可以查看内容，但不能打星。
            bool canJudge = currentProjectIFOpen != "未开放";
            // The stars follow the open state even when the reply below is an error.
            pic_Star1.Enabled = canJudge;
            pic_Star2.Enabled = canJudge;
            pic_Star3.Enabled = canJudge;
            // On an error reply nothing below runs, so file rules, values, rating and the panel
            // are not reloaded.
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                return;
            }
            // 顺序：GetProjectFileInfo 给附件控件的数量与大小，RefreshData 填 attrValueList 和
            // recordID，refreshStar 读家长已给的星级。
            GetProjectFileInfo();
            RefreshData();
            refreshStar();

            // Stays 0 when the attachment query fails, so ShowFile gets no list.
            int projectAnnexCount = 0;
            projectannex projectannex = new projectannex();
            projectannex.ProjectID = nProjectID;
            projectannex.UserLogin = stuLogINnOW;
            projectannex.Term = GetTerm();
            string attribute = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannex);
            string e_strattribute2 = JiaJieMi.EncodeStr(attribute);
            string backMessage2 = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));
            if (backMessage2.Contains("ERROR:"))
            {
                ShowTiShi(backMessage2.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Only the count is kept here; the same reply is deserialized again into
                // ShowFile.FuJianList when the count is above 0.
                projectAnnexCount = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backMessage2).Count;
            }

            pnlKong.Visible = true;
            // The panel is emptied and shrunk before building; nY starts at 1 and each control is
            // placed at nY, which then moves down by its height plus 1.
            pnlKong.Controls.Clear();
            pnlKong.Height = 2;
            bool IFScroll = false;
            int nY = 1;
            int nWidth = pnlKong.Width;

            // An empty reply leaves the panel cleared and visible with nothing in it, and the
            // separators are not moved.
            if (backMessage.Trim() == "")
            {
                ShowTiShi("缺少数据", "3");
                return;
            }
            recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backMessage);
            LabelTwo labelTwo = new LabelTwo();
            labelTwo.Name = "title";
            labelTwo.Location = new Point(1, nY);
            labelTwo.Width = nWidth;
            labelTwo.TiShi("内容标题", "录入内容");
            pnlKong.Controls.Add(labelTwo);
            // For example, a 30 px title puts the first attribute at y=32.
            nY = nY + labelTwo.Height + 1;
            foreach (RecordAttributess item in recordAttributessesList)
            {
                // Types other than nvarchar, or nvarchar lengths outside 100 to 500, keep a
                // single-line LabelTxt.
                int itemType = 0;
                if (item.AttributeValueType.Contains("nvarchar"))
                {
                    // “nvarchar(300)”去掉“nvarchar(”和末尾的“)”得到 300。
                    string strtemp = item.AttributeValueType.Substring("nvarchar(".Length);
                    strtemp = strtemp.Substring(0, strtemp.Length - 1);
                    itemType = Convert.ToInt32(strtemp);
                }
                string content = string.Empty;
                // Content is the value of the first entry with the same AttributeID, or empty when
                // there is none.
                if (attrValueList.Count != 0)
                {
                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                    {
                        content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                    }
                }
                Control control = null;
                // 长度 100–199 用 LabelMultiTxtOne，200–399 用 LabelMultiTxt，400–500 用
                // LabelMultiTxtMore，其余用单行的 LabelTxt。
                if (itemType >= 200 && itemType < 400)
                {
                    LabelMultiTxt labelMultiTxt = new LabelMultiTxt();
                    labelMultiTxt.Name = item.AttributeID.ToString();
                    labelMultiTxt.Tag = 200;
                    labelMultiTxt.Location = new Point(1, nY);
                    labelMultiTxt.Width = nWidth;
                    labelMultiTxt.NoShow();
                    labelMultiTxt.OnlyRead();
                    // The attribute's hint text is passed only when there is content; an empty
                    // entry gets an empty hint.
                    if (content != "")
                    {
                        labelMultiTxt.TiShi(item.AttributeName, item.TiShi, itemType);
                        labelMultiTxt.RefreshContent(item.AttributeName, content);
                    }
                    else
                    {
                        labelMultiTxt.TiShi(item.AttributeName, "", itemType);
                    }
                    control = labelMultiTxt;
                }
                else if (itemType >= 400 && itemType <= 500)
                {
                    LabelMultiTxtMore labelMultiTxtMore = new LabelMultiTxtMore();
                    labelMultiTxtMore.Name = item.AttributeID.ToString();
                    labelMultiTxtMore.Tag = 500;
                    labelMultiTxtMore.Location = new Point(1, nY);
                    labelMultiTxtMore.Width = nWidth;
                    labelMultiTxtMore.NoShow();
                    labelMultiTxtMore.OnlyRead();
                    if (content != "")
                    {
                        labelMultiTxtMore.TiShi(item.AttributeName, item.TiShi, itemType);
                        labelMultiTxtMore.RefreshContent(item.AttributeName, content);
                    }
                    else
                    {
                        labelMultiTxtMore.TiShi(item.AttributeName, "", itemType);
                    }
                    control = labelMultiTxtMore;
                }
                else if (itemType >= 100 && itemType < 200)
                {
                    LabelMultiTxtOne labelMultiTxtOne = new LabelMultiTxtOne();
                    labelMultiTxtOne.Name = item.AttributeID.ToString();
                    labelMultiTxtOne.Tag = 100;
                    labelMultiTxtOne.Location = new Point(1, nY);
                    labelMultiTxtOne.Width = nWidth;
                    labelMultiTxtOne.NoShow();
                    labelMultiTxtOne.OnlyRead();
                    if (content != "")
                    {
                        labelMultiTxtOne.TiShi(item.AttributeName, item.TiShi, itemType);
                        labelMultiTxtOne.RefreshContent(item.AttributeName, content);
                    }
                    else
                    {
                        labelMultiTxtOne.TiShi(item.AttributeName, "", itemType);
                    }
                    control = labelMultiTxtOne;
                }
                else
                {
                    LabelTxt labelTxt = new LabelTxt();
                    labelTxt.Name = item.AttributeID.ToString();
                    labelTxt.Tag = 0;
                    labelTxt.Location = new Point(1, nY);
                    labelTxt.Width = nWidth;
                    labelTxt.OnlyRead();
                    if (content != "")
                    {
                        labelTxt.TiShi(item.AttributeName, item.TiShi);
                        labelTxt.RefreshContent(item.AttributeName, content);
                    }
                    else
                    {
                        labelTxt.TiShi(item.AttributeName, "");
                    }
                    control = labelTxt;
                }
                // pnlKong 底部加 10px 已超出 panel2，或加上本控件后会超出时，开启滚动。
                if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + control.Height > panel2.Height))
                {
                    IFScroll = true;
                }
                // Applied before each add so a panel switched to a fixed height scrolls as
                // controls are added instead of growing further.
                SetPanelScroll(IFScroll);
                pnlKong.Controls.Add(control);
                nY = nY + control.Height + 1;
            }

            // 附件控件总是加在最后，附件属于孩子。
            ShowFile showFile = new ShowFile();
            // Prompts raised by the attachment block appear through this form's ShowTiShi.
            showFile.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
            showFile.Location = new Point(1, nY);
            showFile.Tag = "附件";
            // Attachments are looked up by the child's login, the shown project and this term, not
            // by the parent's login.
            showFile.UserLogin = stuLogINnOW;
            showFile.nProjectID = nProjectID;
            showFile.Term = GetTerm();
            if (projectAnnexCount > 0)
            {
                showFile.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backMessage2);
            }
            // 附件块通过这两个事件得到页面的大小与位置来弹出查看窗口。
            showFile.GetSizeEvent1 += new ShowFile.GetSizeDelegate1(GetSizeEvent.Invoke);
            showFile.GetLocationEvent1 += new ShowFile.GetLocationDelegate1(GetLocationEvent.Invoke);
            showFile.Width = nWidth;
            showFile.FunctionName = "家长评价";
            // The limits come from GetProjectFileInfo, which runs earlier in this method.
            showFile.TiShi("上传附件", fileNum, fileSize, "家长评价", "");
            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + showFile.Height > panel2.Height))
            {
                IFScroll = true;
            }
            SetPanelScroll(IFScroll);
            pnlKong.Controls.Add(showFile);

            // 上下两条 1px 的分割线
            labZhanShi.Visible = true;
            // Placed after the panel reaches its final size, so the lines sit just above and just
            // below it.
            labZhanShi.Height = 1;
            labZhanShi.Width = pnlKong.Width;
            labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
            labZhanShi1.Visible = true;
            labZhanShi1.Height = 1;
            labZhanShi1.Width = pnlKong.Width;
            labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
        }

        /// <summary>
        /// 设置内容面板滚动
        /// </summary>
        private void SetPanelScroll(bool IFScroll)
        {
            if (IFScroll)
            {
                // For example, a 500 px panel2 gives a fixed 450 px panel anchored on all sides,
                // which resizes with panel2 and scrolls only vertically.
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                // Without scrolling the panel is pinned to the top left and auto-sizes to its
                // content.
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }
        }

        /// <summary>
        /// 查询孩子该项目本学期已提交的录入内容
        /// </summary>
        private void RefreshData()
        {
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = nProjectID;
            attr.Term = GetTerm();
            attr.userlogin = stuLogINnOW;
            // Stage names other than these three leave PhaseID unset on the query.
            if (lab_StuPhase.Text == "小学")
            {
                attr.PhaseID = "phase1";
            }
            else if (lab_StuPhase.Text == "初中")
            {
                attr.PhaseID = "phase2";
            }
            else if (lab_StuPhase.Text == "高中")
            {
                attr.PhaseID = "phase3";
            }
            string attribute = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute = JiaJieMi.EncodeStr(attribute);
            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Only a successful reply replaces the values, recordID and currentRecord; an
                // error reply leaves them as they were.
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backMessage);
                // 没有录入内容就不能评价。
                if (attrValueList.Count == 0)
                {
                    // CanJudge refuses a rating while currentRecord is 未上传.
                    currentRecord = "未上传";
                }
                else
                {
                    // The first value's RecordID replaces the one LoadProject took from the state
                    // list; SaveStar and refreshStar use it.
                    recordID = attrValueList[0].RecordID;
                    currentRecord = "";
                }
            }
        }

        /// <summary>
        /// 获取项目附件规则
        /// </summary>
        private void GetProjectFileInfo()
        {
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                // An error reply or an exception changes nothing, so fileNum and fileSize keep the
                // values from the previous project.
                if (!backMessage.Contains("ERROR:"))
                {
                    filesetting filesetting = JsonSerializer.DataContractJsonDeserialize<filesetting>(backMessage);
                    // 项目没有附件规则时用默认规则。
                    if (filesetting == null)
                    {
                        // Without a rule the count and size fall back to 3 and 3, and the size
                        // text comes from Global FileSetting when present.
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

        #region 附件
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// Runs as the ProcessOperator's background work. The null check skips the request while
        /// another call still holds the window; resetting the event to null leaves only the new
        /// window's handler before the file is passed to it; the window is then shown, closed and
        /// released.
        /// </summary>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // 同一时间只开一个传输窗口
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += new FUJianDownloadDelegate(frmFileUpAndDown.FuJianDownloadEvent2);
                FUJianDownloadDelegateEvent.Invoke(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // With no background exception, the error text is set from ErrorInfo or cleared; with
            // an exception and no ERROR text, the previous error text stays.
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
        /// 附件下载
        /// </summary>
        /// <param name="FileName">附件文件名（含扩展名）</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="struserlogin">附件所属学生的登录名</param>
        /// <param name="strTerm">学年学期</param>
        /// <param name="ImagePath">附件服务器地址；为空时先向服务查询</param>
        /// <returns>本地文件路径，失败时为错误文字</returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // These fields are overwritten on this instance, so a later star save or rating query
            // on the same instance uses strProjectID.
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;
            string filepath = FileName;
            // 附件存到 程序目录\学生登录名\文件名，目录不存在时先建。
            string fileUrl = Application.StartupPath + "\\" + userlogin;
            filepath = Application.StartupPath + "\\" + userlogin + "\\" + filepath;
            if (!System.IO.Directory.Exists(fileUrl))
                System.IO.Directory.CreateDirectory(fileUrl);
            try
            {
                // 给了 ImagePath 就直接下载；否则先用 Create_ProjectAnnexWeed 取得服务器文件地址。
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator download = new ProcessOperator();
                    download.MessageInfo = "正在下载附件";
                    download.BackgroundWork = FUJianDownload_DoWork;
                    download.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = filepath;
                    // The local path is returned unless Start throws; download errors end up in
                    // errorStr_FUJianDownload, not in the return value.
                    download.Start(fileViewModel);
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

                    // 空返回或含“ERROR”都算失败，并删除本地同名文件。
                    if (backMessage.Length > 0 && !backMessage.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator download = new ProcessOperator();
                            download.MessageInfo = "正在下载附件";
                            download.BackgroundWork = FUJianDownload_DoWork;
                            download.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = backMessage;
                            fileViewModel.FileLocalPath = filepath;
                            download.Start(fileViewModel);
                            return filepath;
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
                    else
                    {
                        if (File.Exists(filepath))
                        {
                            File.Delete(filepath);
                        }
                        // 网络异常返回去掉“ERROR:”的服务文字，其余返回“ERROR:附件下载失败”。
                        if (backMessage.Contains("网络异常"))
                        {
                            // For example, "ERROR:网络异常..." is returned as "网络异常..." without the
                            // ERROR prefix, so callers see it as plain text.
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
                // Any other exception, including one from building the request or the service
                // call, deletes the local file and returns the fixed error text.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                return "ERROR:附件下载失败";
            }
        }
        #endregion

        #region 项目选择与孩子切换
        /// <summary>
        /// 项目类型选择
        /// </summary>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row reports RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // A closed project is still loaded and shown; only the stars stay disabled.
            LoadProject(e.RowIndex);
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可评价", "2");
            }
        }

        /// <summary>
        /// 单击孩子（one / two 共用）
        /// </summary>
        private void one_MouseDown(object sender, MouseEventArgs e)
        {
            // Both child buttons use this handler, so the clicked one is told apart by sender.
            RadioButton child = sender as RadioButton;
            // 点当前孩子不重新加载
            if (child == null || child.Name == CurrentSelect || child.Tag == null)
            {
                return;
            }
            try
            {
                // LoadChild reloads the student labels, the project grid and the first open
                // project for the chosen child.
                LoadChild(child);
                if (currentProjectIFOpen == "未开放")
                {
                    ShowTiShi("当前项目未开放，不可评价", "2");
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
                    ShowTiShi("数据加载失败，请稍后重试", "3");
                }
            }
        }
        #endregion

        #region 打星
        /// <summary>
        /// 点击一星；已是一星时再点为撤销评价
        /// </summary>
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            if (!CanJudge())
            {
                return;
            }
            // Only a second click on one star withdraws the rating; clicking two or three stars
            // again just saves the same rating again.
            if (currentStar == "一星")
            {
                // The true argument makes the box return the user's choice; Cancel leaves the
                // rating unchanged.
                DialogResult dr = MessageHelper.BoxShow("家长评价|2", "撤销对当前项目的评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                SaveStar("无星");
            }
            else
            {
                SaveStar("一星");
            }
        }

        /// <summary>
        /// 点击二星
        /// </summary>
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            if (!CanJudge())
            {
                return;
            }
            SaveStar("二星");
        }

        /// <summary>
        /// 点击三星
        /// </summary>
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            if (!CanJudge())
            {
                return;
            }
            SaveStar("三星");
        }

        /// <summary>
        /// 是否可以评价当前项目
        /// </summary>
        private bool CanJudge()
        {
            // The closed check comes first, so a closed project with no record shows only the
            // closed message.
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可评价", "2");
                return false;
            }
            // recordID is empty when neither the state list nor the entered values gave a record,
            // for example before the child entered anything.
            if (currentRecord == "未上传" || recordID.IsNullOrEmpty())
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存家长的评价：一星 Code17、二星 Code18、三星 Code19、撤销 "0"
        /// </summary>
        private void SaveStar(string star)
        {
            result judgeResult = new result();
            // The rating is stored against the parent as judger, on the child's record of the
            // shown project.
            judgeResult.Judger = strUserLogin;
            judgeResult.JudgerRoleID = roleid;
            judgeResult.ProjectID = nProjectID;
            judgeResult.RecordID = recordID;
            if (star == "一星")
            {
                judgeResult.JudgeResult = "Code17";
            }
            else if (star == "二星")
            {
                judgeResult.JudgeResult = "Code18";
            }
            else if (star == "三星")
            {
                judgeResult.JudgeResult = "Code19";
            }
            else
            {
                judgeResult.JudgeResult = "0";
            }
            try
            {
                string attribute = JsonSerializer.DataContractJsonSerialize<result>(judgeResult);
                string e_strattribute = JiaJieMi.EncodeStr(attribute);
                // Nothing on screen changes when the reply is an error or the call throws.
                string backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                    return;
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
                    ShowTiShi("评价失败，请稍后重试", "3");
                }
                return;
            }
            // 保存成功后再改星星和当前行的状态。
            ShowStar(star);
            if (dgv_project.CurrentRow != null)
            {
                // A withdrawn rating turns the row into 未评价, not 未录入, because the record still
                // exists.
                if (judgeResult.JudgeResult == "0")
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("未评价", "png");
                    dgv_project.CurrentRow.Cells["FinishState"].Value = "未评价";
                }
                else
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("已评价", "png");
                    dgv_project.CurrentRow.Cells["FinishState"].Value = "已评价";
                }
            }
        }

        /// <summary>
        /// 按星级显示星星并记录当前星级
        /// </summary>
        private void ShowStar(string star)
        {
            // For example, 二星 lights stars 1 and 2 and leaves star 3 unrated; 无星 or an empty
            // string leaves all three unrated.
            pic_Star1.BackgroundImage = ImageHelper.GetImage(star == "一星" || star == "二星" || star == "三星" ? "星1" : "星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage(star == "二星" || star == "三星" ? "星1" : "星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage(star == "三星" ? "星1" : "星2", "png");
            currentStar = star;
        }

        /// <summary>
        /// 刷新星级：查询家长对当前记录已给的星级
        /// </summary>
        public void refreshStar()
        {
            // 没有记录就没有评价
            if (recordID.IsNullOrEmpty())
            {
                ShowStar(string.Empty);
                return;
            }
            result judgeResult = new result();
            judgeResult.Judger = strUserLogin;
            judgeResult.JudgerRoleID = roleid;
            judgeResult.ProjectID = nProjectID;
            judgeResult.RecordID = recordID;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(judgeResult);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);
            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                if (backMessage.Contains("网络异常"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    ShowTiShi("数据加载失败，请切换项目后重试", "2");
                }
            }
            else if (backMessage == "一星" || backMessage == "二星" || backMessage == "三星" || backMessage == "无星")
            {
                ShowStar(backMessage);
            }
            else
            {
                // 没有评价结果
                ShowStar(string.Empty);
            }
        }
        #endregion

        #region 提示信息
        /// <summary>
        /// 显示弹框提示
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The title is "项目评价|" plus the given code, and the box is placed using the page
            // position and size from GetLocationEvent and GetSizeEvent.
            MessageHelper.BoxShow("项目评价|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        protected override CreateParams CreateParams //通过重写createparmars来实现双缓存
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void ParentEvaluation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception while closing the transfer window is swallowed so closing this form
            // still completes.
            try
            {
                // 关闭时若附件传输窗口还在，一并关闭。
                if (frmFileUpAndDown != null)
                {
                    frmFileUpAndDown.Close();
                    frmFileUpAndDown = null;
                }
            }
            catch
            { }
        }
    }
}
