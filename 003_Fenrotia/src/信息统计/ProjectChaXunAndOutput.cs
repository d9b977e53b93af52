/*
 * A Windows Forms page that looks up project evaluation records by project, county, school, grade,
 * class and school term, shows them one page at a time, and exports them to a folder the user
 * picks, with attachments if the user asks for them. Load encodes the login values once, fills the
 * cascading dropdowns and embeds the pager. A query first checks the filters and stores them in
 * p_recordNumAttribute, which paging and export then reuse. Service calls run in the background
 * through ProcessOperator, and each result comes back through the Main form's ReturnResultEvent.
 * Export then runs as a chain of completion handlers: server export, then file download, then an
 * optional attachment download.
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

namespace Fenrotia.信息统计
{
    /// <summary>
    /// 按项目信息查询与导出（项目评价）。选定一个项目和区县/学校/年级/班级、学年学期，
    /// 分页列出各学生该项目的录入信息，并可由服务端生成导出文件后下载（可选同时下载附件）。
    /// 服务操作：
    /// ProjectList_ChaXun（项目下拉，返回 List&lt;project&gt;）、Initialcombo（区县和学校）、GetGradeAndClass（年级班级）、
    /// GetServiceTime（默认学年学期）、Result_Query（查询，请求 RecordNumAttribute，返回 List&lt;RecordNumByProjectDetailViewModel&gt;）、
    /// DaoChu_Project（导出，请求同一个 RecordNumAttribute，IFOutput 为是否导出附件“是/否”）。
    /// 筛选方式与按项目查询已录入人数（RecordNumbyProject）相同。
    /// </summary>
    public partial class ProjectChaXunAndOutput : Form
    {
        #region 声明事件
        /// <summary>
        /// 宿主（Main）提供的主界面位置和大小，用于定位提示框和进度条。
        /// </summary>
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// ShowTiShi calls this event and GetSizeEvent with no null check, and InitialCombo can
        /// already show a prompt during Load, so the host must subscribe both before the form
        /// loads.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;

        public delegate Size GetSizeDelegate();
        /// <summary>
        /// Its value also sizes every progress window, because it is passed to each
        /// ProcessOperator.Start.
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 回到系统首页（Main.Shown_Main）
        /// </summary>
        public delegate void ShowMainForm();
        public event ShowMainForm ShowMainFormEvent;

        /// <summary>
        /// Reassigned inside each background DoWork method so that it points at the found Main
        /// form's ReturnResultEvent, then raised once with the service reply.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;
        #endregion

        #region 变量参数
        /// <summary>
        /// Encoded copies of the login values, filled in Load and passed to every service call that
        /// needs the user's identity; Initialcombo and GetGradeAndClass are sent without them.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Plain values read from Global.Items once, when the form is constructed; a missing key
        /// becomes an empty string.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Decides which grid columns show, what the school and county dropdowns contain, and which
        /// lists GetClentInfo puts into the query.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        /// <summary>
        /// The user's own organization ID: for school roles it narrows the school list, and for
        /// r002 it narrows the county list.
        /// </summary>
        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";

        /// <summary>
        /// Every entry of Type 学校 returned by Initialcombo; cb_County_SelectedIndexChanged filters
        /// this list by county.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// The schools under the currently selected county, rebuilt on each county change and sent
        /// with the query for r001 and r002.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Assigned only for r001 in InitialCombo, so for other roles it stays empty.
        /// </summary>
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Grades and classes of the selected school, with their names already normalized; it is
        /// empty when no specific school is selected.
        /// </summary>
        List<classes> SchoolClassList = new List<classes>();

        /// <summary>
        /// 最近一次成功校验的查询条件；翻页和导出都使用它
        /// </summary>
        RecordNumAttribute p_recordNumAttribute = null;

        /// <summary>
        /// The only code GetClentInfo checks; any other code returns null and leaves
        /// p_recordNumAttribute unchanged.
        /// </summary>
        const int UI_CODE_CHAXUN = 1;

        /// <summary>
        /// The pager is a Form hosted inside panel_FenYe. Its myevent passes the requested page
        /// number to Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// Set before each query and read on the background thread by ChaXun_DoWork. It is read
        /// again in ChaXun_WorkerCompleted to mark the current page.
        /// </summary>
        int CurrentPageIndex = 1;
        /// <summary>
        /// 最近一次查询的总条数，为 0 时不能导出
        /// </summary>
        int ValueNum = 0;

        /// <summary>
        /// 导出目录
        /// </summary>
        string Path = string.Empty;
        /// <summary>
        /// 是否同时导出附件（是/否），来自导出对话框
        /// </summary>
        string IFDownloadFile = "否";
        /// <summary>
        /// 服务端返回的附件列表（List&lt;projectannexModel&gt; 的 JSON）
        /// </summary>
        string strFuJianXiaZai = "";
        /// <summary>
        /// The attachment download error with its ERROR: prefix removed; it is cleared before each
        /// attachment download starts.
        /// </summary>
        string errorStr = "";
        /// <summary>
        /// Not null only while Download_DoWork or FUJianDaoChu_DoWork is running a download; both
        /// methods skip the work if it is already set.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        #endregion

        public ProjectChaXunAndOutput()
        {
            // The constructor only builds the controls; all data loading happens in Load.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the credentials are encoded first, then the images and column
        /// visibility are set, then the dropdowns (which call the service), and last the pager.
        /// </summary>
        private void ProjectChaXunAndOutput_Load(object sender, EventArgs e)
        {
            // 加密后的登录信息在本页的每次服务调用中复用，必须先于 InitialCombo 生成。
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Only the four decorated controls get stretched images; the hover images are swapped
            // in the mouse handlers at the end of the file.
            InitImage();
            // 列按角色显示：学校管理员和教师只看本校，不显示区县和学校列；区县管理员不显示区县列。
            if (IFSchoolRole())
            {
                this.dgv_Record.Columns["CountyName"].Visible = false;
                this.dgv_Record.Columns["SchoolName"].Visible = false;
            }
            else if (roleid == "r002")
            {
                this.dgv_Record.Columns["CountyName"].Visible = false;
                this.dgv_Record.Columns["SchoolName"].Visible = true;
            }
            else
            {
                this.dgv_Record.Columns["CountyName"].Visible = true;
                this.dgv_Record.Columns["SchoolName"].Visible = true;
            }
            // With AutoGenerateColumns off, binding a list does not add a column for each
            // property, so the grid keeps only its designer columns and the visibility set above.
            this.dgv_Record.AutoGenerateColumns = false;
            InitialCombo();
            InitialFenYe();
        }

        /// <summary>
        /// 学校管理员（r007）和教师（r003）只能查询本校
        /// </summary>
        private bool IFSchoolRole()
        {
            return roleid == "r007" || roleid == "r003";
        }

        private void InitImage()
        {
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        #region 分页
        /// <summary>
        /// TopLevel must be false before the PageDevice form can be added to a panel's Controls; a
        /// top-level form cannot be a child control.
        /// </summary>
        private void InitialFenYe()
        {
            this.FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            this.FrmFenYe.TopLevel = false;
            this.panel_FenYe.Controls.Add(this.FrmFenYe);
            this.FrmFenYe.Width = this.panel_FenYe.Width;
            this.FrmFenYe.Height = this.panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FrmFenYe.myevent += new PageDevice.mydelegate(this.Refresh_PageDevice);
            this.FrmFenYe.Show();
        }

        /// <summary>
        /// 翻页：用上次的查询条件查询指定页
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // Page clicks before the first checked query are ignored, because there are no filters
            // to repeat yet.
            if (p_recordNumAttribute == null)
            {
                return;
            }
            CurrentPageIndex = number;
            StartChaXun();
        }
        #endregion

        #region 初始化下拉
        /// <summary>
        /// Each section returns early on a service error, so the later dropdowns stay unfilled. An
        /// exception anywhere jumps to the catch and shows a single prompt.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                cb_City.SelectedIndex = 0;

                #region 项目
                string backMessageProject = ServicesAPI.Connect(proxy => proxy.ProjectList_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac));
                // Errors are detected by the ERROR: substring. Network errors show the server text
                // without the prefix; every other error gets a general message.
                if (backMessageProject.Contains("ERROR:"))
                {
                    if (backMessageProject.Contains("网络异常"))
                        ShowTiShi(backMessageProject.Substring("ERROR:".Length), "3");
                    else
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    return;
                }
                List<project> projectList = new List<project>();
                // An empty reply leaves only the placeholder, so GetClentInfo will reject any
                // query.
                if (backMessageProject.Trim().Length > 0)
                {
                    projectList = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessageProject);
                }
                // 占位项 ID 为“0”，查询时要求先选择项目。
                projectList.Insert(0, new project() { ProjectID = "0", ProjectName = "请选择" });
                this.cb_Project.DataSource = projectList;
                this.cb_Project.SelectedIndex = 0;
                #endregion

                #region 区县学校
                // Returns one mixed list: schools have Type 学校 and counties have Type 地址, and a
                // school's HignOrganID is the strID of its county.
                string backMessage = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    else
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    return;
                }
                List<Register_ChaXunViewModel> registerList = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backMessage);
                // Set only for school roles; it is used below to limit the county list to the
                // user's school's parent.
                string School_HighOrganID = string.Empty;
                SchoolList = registerList.Where(s => s.Type == "学校").ToList();
                // OrganList is the same list object as SchoolList, so the placeholder inserted
                // below for non-school roles is also added to SchoolList.
                List<Register_ChaXunViewModel> OrganList = SchoolList;
                if (IFSchoolRole())
                {
                    // 本校必须在返回的学校中，否则 OrganList[0] 抛出，进入下面的初始化失败提示。
                    OrganList = OrganList.Where(s => s.strID == organid).ToList();
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                    School_HighOrganID = OrganList[0].HignOrganID;
                }
                else if (roleid == "r001")
                {
                    // r001 starts with 全部, which GetClentInfo accepts. Other roles get 请选择, which
                    // is rejected until choosing a county rebuilds the list with 全部.
                    OrganList.Insert(0, new Register_ChaXunViewModel() { strID = "0", Name = "全部" });
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                }
                else
                {
                    OrganList.Insert(0, new Register_ChaXunViewModel() { strID = "0", Name = "请选择" });
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                }

                List<Register_ChaXunViewModel> County1 = registerList.Where(s => s.Type == "地址").ToList();
                if (roleid == "r002")
                {
                    // An r002 user sees only the county whose strID equals their own organid, so
                    // the county list has one entry or none.
                    County1 = County1.Where(s => s.strID == organid).ToList();
                }
                else if (roleid == "r001")
                {
                    County1.Insert(0, new Register_ChaXunViewModel() { strID = "0", Name = "全部" });
                    // r001 gets 全部 first and the 局属学校 entry second, ahead of the real counties.
                    County1.Insert(1, new Register_ChaXunViewModel() { strID = "Org100001", Name = "-（局属学校）" });
                    // r001 查询时发送的区县列表保留局属学校，去掉“全部”。
                    CountyList = County1.Where(s => s.Name != "全部").ToList();
                }
                else if (IFSchoolRole())
                {
                    // A school whose parent is the 局属学校 organization gets a one-entry county list
                    // holding only that entry, because that ID is not in the Type 地址 entries.
                    if (School_HighOrganID == "Org100001")
                    {
                        County1 = new List<Register_ChaXunViewModel>();
                        County1.Insert(0, new Register_ChaXunViewModel() { strID = "Org100001", Name = "-（局属学校）" });
                    }
                    else
                    {
                        County1 = County1.Where(s => s.strID == School_HighOrganID).ToList();
                    }
                }
                // 绑定区县会触发 cb_County_SelectedIndexChanged，按区县重建学校列表。
                this.cb_County.DataSource = County1;
                // If County1 is empty, for example when no county matches organid, this assignment
                // throws. The catch then shows the initialization failure message.
                this.cb_County.SelectedIndex = 0;
                // 学校角色的学校在区县变化时不会重建，这里单独加载本校的年级班级。
                if (IFSchoolRole())
                {
                    cb_School_SelectedIndexChanged(null, null);
                }
                #endregion

                #region 学年学期
                // The default term is taken from server time rather than the local clock;
                // ToDateTime converts the service's reply.
                DateTime now_date = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int now_month = now_date.Month;
                int now_year = now_date.Year;
                // 按服务器时间定默认学年学期：9–12 月为 Y–(Y+1) 上学期，1–2 月为 (Y-1)–Y 上学期，3–8 月为 (Y-1)–Y 下学期。
                if (now_month >= 9 && now_month <= 12)
                {
                    num_Start.Text = now_year.ToString();
                    num_End.Text = (now_year + 1).ToString();
                    // The maximums stop the user picking a school year after the current one. For
                    // example, server date 2020-10 gives 2020–2021 上学期 with maxima 2020 and 2021.
                    num_Start.Maximum = now_year;
                    num_End.Maximum = (now_year + 1);
                    cb_Term.Text = "上学期";
                }
                else if (now_month == 2 || now_month == 1)
                {
                    // For example, server date 2021-01 gives 2020–2021 上学期.
                    num_Start.Text = (now_year - 1).ToString();
                    num_End.Text = (now_year).ToString();
                    num_Start.Maximum = (now_year - 1);
                    num_End.Maximum = now_year;
                    cb_Term.Text = "上学期";
                }
                else
                {
                    // For example, server date 2021-05 gives 2020–2021 下学期.
                    num_Start.Text = (now_year - 1).ToString();
                    num_End.Text = (now_year).ToString();
                    num_Start.Maximum = (now_year - 1);
                    num_End.Maximum = now_year;
                    cb_Term.Text = "下学期";
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The connection-closed case is recognized by matching the exact text of the
                // exception message. The same check is repeated in every catch on this page.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("数据初始化失败，请切换界面重试", "3");
            }
        }
        #endregion

        private void ShowTiShi(string content, string TiShi = "3")
        {
            // Callers pass "1" after a success, "2" when a step must come first, and "3" for
            // failures. The value is added to the title after 项目评价|.
            MessageHelper.BoxShow("项目评价|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// 校验查询条件；返回 null 时 p_recordNumAttribute 已按当前条件重新生成，否则返回提示文字
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            // Any exception while the attributes are built returns 查询失败 and keeps the previous
            // p_recordNumAttribute.
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        if (cb_Project.SelectedValue == null || cb_Project.Text == "请选择")
                        {
                            return "请选择项目类型";
                        }
                        // Only the 请选择 placeholder is rejected here; 全部 passes and is sent with ID
                        // "0".
                        if (cb_County.Text == "请选择" || cb_County.SelectedValue == null)
                        {
                            return "请选择区县";
                        }
                        if (cb_School.Text == "请选择" || cb_School.SelectedValue == null)
                        {
                            return "请选择学校";
                        }
                        // 2019 and 2020 pass, while 2019 and 2021 return the message. The
                        // ValueChanged handlers normally keep the two years one apart anyway.
                        if (num_Start.Value + 1 != num_End.Value)
                        {
                            return "学年信息只能跨一个年度";
                        }
                        // A new object is built and assigned only after all checks pass, so a
                        // failed check leaves the last good filters in place for paging and
                        // export.
                        RecordNumAttribute attribute = new RecordNumAttribute();
                        attribute.RoleID = roleid;
                        attribute.ProjectID = cb_Project.SelectedValue.ToString();
                        attribute.ProjectName = cb_Project.Text;
                        attribute.CountyID = cb_County.SelectedValue.ToString();
                        attribute.SchoolID = cb_School.SelectedValue.ToString();
                        attribute.SchoolName = cb_School.Text;
                        // 学期文本如“2019-2020学年 上学期”。
                        attribute.Term = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年 " + cb_Term.Text;
                        // 年级、班级为“全部”表示不按年级、班级筛选；ClassList 为所选年级的全部班级。
                        attribute.Grade = cb_Grade.Text;
                        attribute.Class = cb_Class.Text;
                        // If the grade is 全部, no stored class has that grade name, so ClassList is
                        // empty.
                        attribute.ClassList = SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();
                        // r001 sends the county list and the schools of the selected county, and
                        // r002 sends only the schools. Other roles send neither list and rely on
                        // the county and school IDs.
                        if (roleid == "r001")
                        {
                            attribute.CountyList = CountyList;
                            attribute.SchoolList = SchoolListByCountyID;
                        }
                        else if (roleid == "r002")
                        {
                            attribute.SchoolList = SchoolListByCountyID;
                        }
                        p_recordNumAttribute = attribute;
                        break;
                    default: break;
                }
                // Reaching this point means the checks passed, or that nCode was not one this
                // method checks.
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }
        }

        #region 查询
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string message = GetClentInfo(UI_CODE_CHAXUN);
            if (message != null)
            {
                ShowTiShi(message, "3");
                return;
            }
            // A new query always starts at page 1; only the pager sets other page numbers.
            CurrentPageIndex = 1;
            StartChaXun();
        }

        /// <summary>
        /// 后台查询当前页（带进度条）
        /// </summary>
        private void StartChaXun()
        {
            try
            {
                // ProcessOperator shows a progress window over Main and runs BackgroundWork in the
                // background. The completion handler receives the reply in ResultInfo.
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在查询数据。。。。";
                processOperator.BackgroundWork = new Action<FileViewModel>(ChaXun_DoWork);
                processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(ChaXun_WorkerCompleted);
                // The query needs no file data, so the view model is left empty.
                FileViewModel fvm = new FileViewModel();
                // 本页必须位于 Main 之下两层（panel_ChuangTi 中）。
                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fvm);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("查询失败,请稍后重试", "3");
            }
        }

        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            // This runs in the background and reads p_recordNumAttribute and CurrentPageIndex as
            // they were when the query started.
            string attribute = JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
            // 没有设置 MaxQueryNum 时发送 -1。
            int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
            string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
            string e_pageIndex = JiaJieMi.EncodeStr(CurrentPageIndex.ToString());
            string e_strattributes = JiaJieMi.EncodeStr(attribute);
            // The attributes, row limit and page index are all encoded like the credentials before
            // Result_Query is called.
            string backMessage = ServicesAPI.Connect(proxy => proxy.Result_Query(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
            // 结果经第一个 Main 的 ReturnResultEvent 交回进度条，先清空再订阅，只交一次。
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += new FormReturnDelegate(((Main)frm).ReturnResultEvent);
                    FormReturnEvent(backMessage);
                    break;
                }
            }
        }

        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    // The server text is shown after 查询失败, with the ERROR: prefix removed.
                    if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("查询失败\r\n" + e.ResultInfo.Substring("ERROR:".Length), "3");
                        return;
                    }
                    // A null or empty reply reaches Refresh_DataGridView, which treats it as no
                    // matching rows.
                    Refresh_DataGridView(e.ResultInfo, CurrentPageIndex);
                }
                else
                {
                    if (e.BackGroundException.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    else
                        ShowTiShi("查询失败,请稍后重试", "3");
                }
            }
            catch (Exception)
            {
                ShowTiShi("查询失败,请稍后重试", "3");
            }
        }

        /// <summary>
        /// 刷新表格和分页
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            List<RecordNumByProjectDetailViewModel> recordList = new List<RecordNumByProjectDetailViewModel>();
            // Both whitespace and NUL characters are trimmed before deserializing, so a reply made
            // only of NULs counts as empty.
            if (backMessage != null && backMessage.Trim().Trim('\0').Length > 0)
            {
                recordList = JsonSerializer.DataContractJsonDeserialize<List<RecordNumByProjectDetailViewModel>>(backMessage.Trim().Trim('\0'));
            }
            if (recordList != null && recordList.Count > 0)
            {
                // 每行都带相同的总页数和总条数，取第一行。
                int pageCount = recordList.FirstOrDefault().PageCount ?? 1;
                int dataCount = recordList.FirstOrDefault().DateCount ?? recordList.Count;
                // A nonzero ValueNum is what lets btn_DaoChu_Click go ahead with an export.
                ValueNum = dataCount;
                FrmFenYe.GetTotalPage(pageCount);
                FrmFenYe.GetTotalCount(dataCount);
                // 页码 -1 表示最后一页。
                if (pageIndex == -1)
                    FrmFenYe.GetNowPage(pageCount);
                else
                    FrmFenYe.GetNowPage(pageIndex);
                dgv_Record.DataSource = recordList;
                dgv_Record.ClearSelection();
            }
            else
            {
                // An empty result clears the grid and the pager and sets ValueNum to 0, which
                // blocks export until a query returns rows.
                dgv_Record.DataSource = new List<RecordNumByProjectDetailViewModel>();
                ValueNum = 0;
                FrmFenYe.GetTotalPage(0);
                FrmFenYe.GetNowPage(0);
                FrmFenYe.GetTotalCount(0);
                ShowTiShi("查询成功，没有符合条件的数据", "1");
            }
        }
        #endregion

        #region 导出
        /// <summary>
        /// Export uses the last checked filters in p_recordNumAttribute, not what the dropdowns
        /// show now.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (p_recordNumAttribute == null)
            {
                ShowTiShi("请先进行查询，然后再进行导出", "2");
                return;
            }
            if (ValueNum == 0)
            {
                ShowTiShi("当前没有要进行导出的数据，无需进行导出", "2");
                return;
            }
            // “导出|是”：对话框显示“是否下载附件”的选择；返回“目录&是/否”，取消返回“Cancel”。
            Path = MessageHelper.DownloadStuResultShow("导出|是", GetLocationEvent(), GetSizeEvent(), this);
            // The Length check protects the Substring and Remove calls below. For example,
            // "D:\导出&是" gives IFDownloadFile "是" and Path "D:\导出".
            if (Path == "Cancel" || Path.Length < 2)
            {
                return;
            }
            IFDownloadFile = Path.Substring(Path.Length - 1, 1);
            Path = Path.Remove(Path.Length - 2, 2);
            // A reply such as "&否" leaves Path empty and stops here.
            if (Path.IsNullOrEmpty())
            {
                ShowTiShi("请选择导出的路径", "3");
                return;
            }
            try
            {
                // 上次导出的附件列表清空，避免重复下载。
                strFuJianXiaZai = "";
                // This starts the chain: DaoChu_DoWork, then DaoChu_WorkerCompleted, then
                // Download_DoWork and Download_WorkerCompleted, and, if needed, the attachment
                // pair.
                ProcessOperator po = new ProcessOperator();
                po.MessageInfo = "正在导出文件。。。。";
                po.BackgroundWork = DaoChu_DoWork;
                po.BackgroundWorkerCompleted += DaoChu_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                po.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("导出失败,请稍后重试", "3");
            }
        }

        /// <summary>
        /// 服务端按查询条件生成导出文件；IFOutput 为是否同时导出附件（不加密）
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // The same serialized and encoded attributes as the query are sent, but without a page
            // index or row limit, so the server exports every matching row.
            string attribute = JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
            string e_strattributes = JiaJieMi.EncodeStr(attribute);
            string IFOutput = IFDownloadFile;
            string backMessage = ServicesAPI.Connect(proxy => proxy.DaoChu_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, IFOutput));
            // The reply is handed back through the first Main form found, the same way as in
            // ChaXun_DoWork.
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

        /// <summary>
        /// On success this starts the file download; any failure ends the chain with a prompt.
        /// </summary>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo == null || e.ResultInfo.Trim().Length == 0)
                {
                    ShowTiShi("导出失败,请稍后重试", "3");
                    return;
                }
                if (e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                // The target folder is created if it does not exist, so a newly typed path still
                // works.
                string path = Path + "\\";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                // 返回为服务器文件路径，或“服务器文件路径#附件列表”；附件列表是 List<projectannexModel> 的 JSON。
                string fileServerPath = e.ResultInfo;
                // The reply is split at the first #. For example, "x\y\名单.xls#[...]" gives server
                // path "x\y\名单.xls", attachment JSON "[...]" and file name "名单.xls".
                int index = e.ResultInfo.IndexOf('#');
                if (index >= 0)
                {
                    fileServerPath = e.ResultInfo.Substring(0, index);
                    strFuJianXiaZai = e.ResultInfo.Substring(index + 1);
                }
                ProcessOperator po = new ProcessOperator();
                po.MessageInfo = "正在下载文件。。。。";
                po.BackgroundWork = Download_DoWork;
                po.BackgroundWorkerCompleted += Download_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;
                fileViewModel.FileServerPath = fileServerPath;
                // 文件名取服务器路径最后一个“\”之后的部分。
                fileViewModel.FileName = fileServerPath.Substring(fileServerPath.LastIndexOf(@"\") + 1);
                po.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
            }
            else
            {
                ShowTiShi("导出失败,请稍后重试", "3");
            }
        }

        /// <summary>
        /// Used only inside this page, to pass the view model to FileUpAndDown.DownloadEvent.
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// The download runs inside DownloadEvent. Any error it records goes into
        /// fileViewModel.ErrorInfo, which Download_WorkerCompleted reads.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // 同一时间只用一个下载窗体：先交给它下载，再显示、关闭并释放。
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
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                // Attachments are fetched only when the user chose 是 and the export reply had a #
                // part. Otherwise the export ends here as a success.
                if (IFDownloadFile == "是" && strFuJianXiaZai.Length > 0)
                {
                    errorStr = "";
                    // 附件保存在“导出目录\附件\学生姓名\项目名\”下。
                    string FileLocalPath = Path + "\\附件\\";
                    ProcessOperator po = new ProcessOperator();
                    po.MessageInfo = "正在下载附件";
                    po.BackgroundWork = FUJianDaoChu_DoWork;
                    po.BackgroundWorkerCompleted += FUJianDaoChu_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    // FileName carries the whole attachment list JSON, not a single file name, for
                    // FuJianDownloadEvent to process.
                    fileViewModel.FileName = strFuJianXiaZai;
                    fileViewModel.FileLocalPath = FileLocalPath;
                    po.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                }
                else
                {
                    ShowTiShi("导出成功", "1");
                }
            }
            else
            {
                if (e.FileViewModel != null && e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                else
                    ShowTiShi("导出失败,请稍后重试", "3");
            }
        }

        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// Used only inside this page, to pass the view model to FileUpAndDown.FuJianDownloadEvent.
        /// </summary>
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;

        /// <summary>
        /// This follows the same pattern as Download_DoWork, but calls the attachment handler,
        /// which saves files under the 附件 folder built in Download_WorkerCompleted.
        /// </summary>
        private void FUJianDaoChu_DoWork(FileViewModel fileViewModel)
        {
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
            // The main export file has already been saved by now, so an attachment error still
            // reports 导出成功. For example, error "x" is shown as "导出成功，x附件下载失败".
            if (e.FileViewModel != null && e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
            {
                errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
            }
            if (errorStr.Length > 0)
            {
                ShowTiShi("导出成功，" + errorStr + "附件下载失败", "3");
            }
            else
            {
                ShowTiShi("导出成功", "1");
            }
        }
        #endregion

        #region 下拉联动
        /// <summary>
        /// Apart from its early return, this rebuilds both the displayed school list and
        /// SchoolListByCountyID for the chosen county.
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            // “0”为“全部/请选择”，选择它时学校列表不变。
            if (this.cb_County.SelectedValue == null || this.cb_County.SelectedValue.ToString() == "0")
            {
                return;
            }
            string HighOrganID = this.cb_County.SelectedValue.ToString();
            // The displayed list and SchoolListByCountyID are separate lists with the same
            // schools, so the placeholder inserted into OrganList is not sent with the query.
            List<Register_ChaXunViewModel> OrganList = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
            // r001、r002 查询时发送的学校集合。
            SchoolListByCountyID = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
            // School roles see only their own school under the county, with no placeholder, so the
            // school check in GetClentInfo passes.
            if (IFSchoolRole())
            {
                OrganList = OrganList.Where(s => s.strID == organid).ToList();
            }
            else
            {
                OrganList.Insert(0, new Register_ChaXunViewModel() { strID = "0", Name = "全部" });
            }
            this.cb_School.DataSource = OrganList;
            this.cb_School.SelectedIndex = 0;
        }

        /// <summary>
        /// GetGradeAndClass is called on the UI thread each time the selected school changes.
        /// </summary>
        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first, so a failed or empty reply leaves no grades from the previously
                // selected school.
                SchoolClassList = new List<classes>();
                List<classes> GradeList = new List<classes>();
                // 选中具体学校时加载它的年级班级；“全部/请选择”时年级班级只有“全部”。
                if (this.cb_School.SelectedValue != null && this.cb_School.SelectedValue.ToString() != "0")
                {
                    // Only the school ID is encoded and sent; this call carries no login values.
                    string e_OrganID = JiaJieMi.EncodeStr(this.cb_School.SelectedValue.ToString());
                    string backMessage = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                    if (backMessage.Contains("ERROR:"))
                    {
                        if (backMessage.Contains("网络异常"))
                            ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                        else
                            ShowTiShi("数据初始化失败，请稍后重试", "3");
                        return;
                    }
                    if (backMessage.Trim().Length > 0)
                    {
                        SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(backMessage);
                    }
                    // Names are changed in place inside SchoolClassList, so the class filter and
                    // GetClentInfo's ClassList both use the normalized names.
                    foreach (classes item in SchoolClassList)
                    {
                        // 年级名去掉“级”，班级名规范为数字（“03-2班”→“3-2”，“05班”→“5”），与其他统计页相同。
                        item.GradeName = item.GradeName.TrimEnd('级');
                        if (item.ClassName.Contains("-"))
                        {
                            string[] classP = item.ClassName.Split('-');
                            item.ClassName = classP[0].ToInt32() + "-" + classP[1].TrimEnd('班');
                        }
                        else
                        {
                            item.ClassName = item.ClassName.TrimEnd('班').ToInt32().ToString();
                        }
                    }
                    // Each grade is listed once and represented by its first class record. For
                    // example, three classes across two grades give two entries after 全部.
                    foreach (var item in SchoolClassList.GroupBy(s => s.GradeName, s => s))
                    {
                        GradeList.Add(item.First());
                    }
                }
                GradeList.Insert(0, new classes() { OrganID = "0", GradeName = "全部", ClassName = "全部" });
                this.cb_Grade.DataSource = GradeList;
                this.cb_Grade.SelectedIndex = 0;
                // Called directly so the class list matches the new grades even if the grade index
                // stays at 0.
                cb_Grade_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("数据初始化失败，请稍后重试", "3");
            }
        }

        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strGradeName = this.cb_Grade.Text;
            // For the grade 全部, no stored class matches, so the class list holds only 全部.
            List<classes> ClassList = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList();
            ClassList.Insert(0, new classes() { OrganID = "0", GradeName = strGradeName, ClassName = "全部" });
            this.cb_Class.DataSource = ClassList;
            this.cb_Class.SelectedIndex = 0;
        }

        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // 起止学年始终相差一年，两个事件互相设置，值不变时不再触发。
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            // Setting num_Start here triggers num_Start_ValueChanged, which sets num_End to the
            // same value again, so the pair settles after one round trip.
            num_Start.Value = num_End.Value - 1;
        }
        #endregion

        #region 界面美化
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // The hover image replaces the default and is restored on MouseLeave; the export
            // button does the same below.
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED：窗口和子控件双缓冲绘制，防止闪烁。
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion
    }
}
