/*
 * Counts students who have recorded project entries, grouped by county, school, or grade and class
 * for a chosen school year and term. The query goes to the ChaXun_RecordNum service and the
 * results are shown one page at a time. On load, the page encodes the login values once, shows the
 * filter controls and grid columns that suit the role, fills the county, school and term controls
 * from the server, and embeds a PageDevice pager. The query button validates the filters and
 * writes them into p_recordNumAttribute through GetClentInfo; a page change reuses that request as
 * it stands. Both start ChaXun_DoWork through a ProcessOperator, which passes the raw reply to
 * Main.ReturnResultEvent; ChaXun_WorkerCompleted then hands it to Refresh_DataGridView. The combo
 * handlers form a chain: binding counties rebuilds the school list, and for r007 choosing a school
 * loads grades, and choosing a grade rebuilds the class list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using FenrotiaSystemModel.Model;
using AlneDor.ViewModels;
using AlneDor.Helper;
using AlneDor.Attributes;

namespace Fenrotia.评价结果统计
{
    /// <summary>
    /// 已录入项目人数查询（数据统计）。按区县/学校/年级班级和学年学期统计已录入项目信息的学生人数，
    /// 服务操作 ChaXun_RecordNum（请求 RecordNumAttribute，返回 List&lt;RecordNumViewModel&gt;），分页显示。
    /// 筛选方式与注册人数查询（RegistNum）、按项目查询已录入人数（RecordNumbyProject）相同：
    /// 教育局管理员（r001）按区县或学校、区县管理员（r002）按学校、学校管理员（r007）按年级班级统计。
    /// 合同中没有本统计的导出操作，所以本页只查询不导出。
    /// </summary>
    public partial class RecordNum : Form
    {
        /// <summary>
        /// Both delegates take no arguments. ShowTiShi and both query starts invoke the events
        /// directly, and invoking an event with no subscriber throws, so the host must subscribe
        /// them before this page shows any message or runs a query.
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();

        /// <summary>
        /// 宿主（Main）在显示前订阅这两个事件；提示框和进度条按主界面的位置和大小定位。
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;

        #region 编码
        /// <summary>
        /// Encoded copies of the sign and login values. RecordNum_Load fills them, and every
        /// ChaXun_RecordNum call passes them unchanged. They stay empty until the form has loaded.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        #endregion

        #region 变量
        /// <summary>
        /// These values are read from Global.Items once, when the form is constructed, and a
        /// missing key gives an empty string. Later changes to Global.Items are not seen by this
        /// page.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// The role decides the filter layout, the default combo items and the extra request
        /// fields. A role other than r007, r002 or r001 gets the county layout on load and only the
        /// common request fields.
        /// </summary>
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        /// <summary>
        /// Pager form hosted inside panel_FenYe; its myevent drives Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// Every entry of type 学校 from the init reply. The county handler filters it again each
        /// time the county changes.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Filled only for r001: the county options without 全部, including the Org100001 entry. It
        /// is sent as CountyList.
        /// </summary>
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Schools of the last county chosen with a real ID, sent as SchoolList for r002 and r001.
        /// Switching the county back to 0 does not clear it, so it keeps the previous county's
        /// schools.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Shared request that GetClentInfo fills and ChaXun_DoWork serializes. A page change sends
        /// whatever it last held.
        /// </summary>
        private RecordNumAttribute p_recordNumAttribute = new RecordNumAttribute();
        /// <summary>
        /// Page number sent to the service. The query button sets it to 1 and a page change sets it
        /// to the pager's number. ChaXun_WorkerCompleted reads it again so the pager marks the same
        /// page.
        /// </summary>
        private int CurrentPageIndex = 1;
        /// <summary>
        /// Grades and classes of the selected school, used only for r007. Names are normalised when
        /// loaded, and the list is filtered by grade both for cb_Class and for ClassList.
        /// </summary>
        private List<classes> SchoolClassList = new List<classes>();

        /// <summary>
        /// Raised only inside ChaXun_DoWork, to pass the raw reply to Main.ReturnResultEvent.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;
        #endregion

        #region 状态码
        /// <summary>
        /// The only code GetClentInfo handles; any other code skips every check and returns null
        /// without touching the request.
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;
        #endregion

        /// <summary>
        /// The constructor only builds the designer controls. All service calls wait for
        /// RecordNum_Load, and the error messages shown there already use the host's location and
        /// size events.
        /// </summary>
        public RecordNum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. The encoded values must exist before any query, and the
        /// columns are set before InitialCombo runs. InitialCombo binds cb_County, which fires the
        /// county and school handlers, and the pager is embedded last.
        /// </summary>
        private void RecordNum_Load(object sender, EventArgs e)
        {
            // 签名由明文计算，五个值各加密一次，本页的每次服务调用都复用它们。
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            // r007 按年级班级筛选，逐班显示；r002 逐校显示；其余角色逐区县显示。
            if (roleid == "r007")
            {
                lab_Grade.Visible = true;
                cb_Grade.Visible = true;
                lab_Class.Visible = true;
                cb_Class.Visible = true;

                // Column names must match the Name values of the designer columns; Load has no
                // try, so an unknown name fails here.
                dgv_Record.Columns["GradeName"].Visible = true;
                dgv_Record.Columns["ClassName"].Visible = true;
                dgv_Record.Columns["CountyName"].Visible = false;
                dgv_Record.Columns["SchoolName"].Visible = false;
                dgv_Record.Columns["PeopleCount"].Visible = true;
            }
            else if (roleid == "r002")
            {
                lab_Grade.Visible = false;
                cb_Grade.Visible = false;
                lab_Class.Visible = false;
                cb_Class.Visible = false;

                dgv_Record.Columns["GradeName"].Visible = false;
                dgv_Record.Columns["ClassName"].Visible = false;
                dgv_Record.Columns["CountyName"].Visible = false;
                dgv_Record.Columns["SchoolName"].Visible = true;
                dgv_Record.Columns["PeopleCount"].Visible = true;
            }
            else
            {
                lab_Grade.Visible = false;
                cb_Grade.Visible = false;
                lab_Class.Visible = false;
                cb_Class.Visible = false;

                dgv_Record.Columns["GradeName"].Visible = false;
                dgv_Record.Columns["ClassName"].Visible = false;
                dgv_Record.Columns["CountyName"].Visible = true;
                dgv_Record.Columns["SchoolName"].Visible = false;
                dgv_Record.Columns["PeopleCount"].Visible = true;
            }

            // InitialCombo catches its own errors and shows them as messages, so the pager is
            // still set up afterwards.
            InitialCombo();

            InitialFenYe();

            // 只按设计器中的 DataPropertyName 绑定列。
            dgv_Record.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 初始化按钮背景图
        /// </summary>
        private void InitImage()
        {
            // Images are loaded by name through ImageHelper. The mouse handlers later swap the
            // query button between this image and 查询-悬停点击.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        #region 分页
        /// <summary>
        /// Sizes the pager to panel_FenYe and anchors it to the bottom, left and right, so it stays
        /// at the bottom edge and spans the full width when the page is resized.
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // 窗体要先设为非顶级才能加入其他控件的 Controls。
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // With no top anchor, the pager keeps its distance from the bottom of the panel as the
            // panel grows.
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 翻页时按请求的页码重新查询。
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            // A form placed inside another control becomes visible only after Show.
            FrmFenYe.Show();
        }

        /// <summary>
        /// 分页开始
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // No validation runs on a page change, so the request sent is the one GetClentInfo
            // last built. Before any button query it still holds the RecordNumAttribute defaults.
            try
            {
                // Stored before the job starts, so ChaXun_DoWork sends this page number and
                // ChaXun_WorkerCompleted passes the same value to Refresh_DataGridView, where -1
                // is turned into the last page.
                CurrentPageIndex = number;

                #region 多线程
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在统计数据。。。。";
                processOperator.BackgroundWork = ChaXun_DoWork;
                processOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                // ChaXun_DoWork takes a FileViewModel but never reads it, so an empty one is
                // enough.
                FileViewModel fileViewModel = new FileViewModel();
                // 本页必须位于 Main 之下两层（panel_ChuangTi 中）。
                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                #endregion
            }
            catch (Exception ex)
            {
                // A closed service channel is recognised only by its message text; any other
                // failure gets a generic message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("功能加载失败\r\n", "3");
                }
            }
        }
        #endregion

        /// <summary>
        /// 区县、学校、学年学期的初始加载
        /// </summary>
        private void InitialCombo()
        {
            // A single Initialcombo call returns schools (Type 学校) and counties (Type 地址) in one
            // list. Schools are bound first; binding counties then fires
            // cb_County_SelectedIndexChanged, which replaces the school list whenever the first
            // county has a real ID.
            try
            {
                cb_City.SelectedIndex = 0;

                String backMessage = "";
                backMessage = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                // A failed reply is a string containing ERROR:. Only network errors show the
                // server's own text, with the prefix's length cut from the start. After any error
                // the combos stay unbound.
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    { ShowTiShi("数据初始化失败，请稍后重试", "3"); }
                    return;
                }

                //学校下拉列表赋值
                List<Register_ChaXunViewModel> SchoolSource = new List<Register_ChaXunViewModel>();
                // The deserialized list is used twice below, split by Type into schools and
                // counties.
                SchoolSource = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backMessage);

                // Stays empty except for r007, where it receives the parent organ ID of the user's
                // own school and picks the single county shown.
                string School_HighOrganID = string.Empty;

                List<Register_ChaXunViewModel> ComboSource = new List<Register_ChaXunViewModel>();
                SchoolList = SchoolSource.Where(s => s.Type == "学校").ToList();
                ComboSource = SchoolList;
                if (roleid == "r007")
                {
                    // 学校管理员只看本校；本校的上级机构决定下面只显示的那个区县。
                    ComboSource = ComboSource.Where(s => s.strID == organid).ToList();
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                    // If the user's OrganID is not among the schools, ComboSource is empty,
                    // indexing it throws, and the catch shows the init failure message.
                    School_HighOrganID = ComboSource[0].HignOrganID;
                }
                else if (roleid == "r001")
                {
                    // strID “0” 表示“全部/请选择”。
                    Register_ChaXunViewModel schoolAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    // ComboSource still refers to the SchoolList object here, so the placeholder
                    // is inserted into SchoolList as well. It has no HignOrganID, so later county
                    // filtering does not pick it up.
                    ComboSource.Insert(0, schoolAllView);
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                }
                else
                {
                    // The same sharing applies here. GetClentInfo rejects 请选择, but for r002 the
                    // county binding below usually replaces this list with the county's schools
                    // headed by 全部.
                    Register_ChaXunViewModel schoolSelectView = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
                    ComboSource.Insert(0, schoolSelectView);
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                }

                //区县下拉列表赋值
                List<Register_ChaXunViewModel> CountyNames = new List<Register_ChaXunViewModel>();
                CountyNames = SchoolSource.Where(s => s.Type == "地址").ToList();
                if (roleid == "r002")
                {
                    // r002 keeps only the county whose ID equals its own OrganID.
                    CountyNames = CountyNames.Where(s => s.strID == organid).ToList();
                }
                else if (roleid == "r001")
                {
                    Register_ChaXunViewModel countyAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    CountyNames.Insert(0, countyAllView);
                    // “Org100001”是局属学校的虚拟区县，与其他统计页相同。
                    Register_ChaXunViewModel organOther = new Register_ChaXunViewModel { strID = "Org100001", Name = "-（局属学校）" };
                    // The order becomes 全部, then the bureau-school entry, then the real counties;
                    // index 0 (全部) is selected below.
                    CountyNames.Insert(1, organOther);
                    // r001 查询时发送的区县列表保留局属学校，去掉“全部”。
                    CountyList = CountyNames.Where(s => s.Name != "全部").ToList();
                }
                else if (roleid == "r007")
                {
                    // A school under Org100001 gets that single county item built by hand instead
                    // of filtered from the 地址 entries.
                    if (School_HighOrganID == "Org100001")
                    {
                        CountyNames = new List<Register_ChaXunViewModel>();
                        Register_ChaXunViewModel organOther = new Register_ChaXunViewModel { strID = "Org100001", Name = "-（局属学校）" };
                        CountyNames.Insert(0, organOther);
                    }
                    else
                    {
                        // If no county matches, the list is empty, and SelectedIndex = 0 below
                        // throws into the catch.
                        CountyNames = CountyNames.Where(s => s.strID == School_HighOrganID).ToList();
                    }
                }
                // 绑定区县会触发 cb_County_SelectedIndexChanged，按区县重建学校列表。
                cb_County.DataSource = CountyNames;
                cb_County.SelectedIndex = 0;

                //初始化学年和学期（按服务器时间）
                DateTime now_date = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                // Months 1 and 2 belong to the school year that began the previous September,
                // which is why they share the 上学期 term with months 9 to 12 but subtract one from
                // the year.
                int now_month = now_date.Month;
                int now_year = now_date.Year;
                // 9–12 月为 Y–(Y+1) 上学期，1–2 月为 (Y-1)–Y 上学期，3–8 月为 (Y-1)–Y 下学期；最大值限制不能选到以后的学年。
                if (now_month >= 9 && now_month <= 12)
                {
                    num_Start.Text = now_year.ToString();
                    num_End.Text = (now_year + 1).ToString();
                    num_Start.Maximum = now_year;
                    num_End.Maximum = (now_year + 1);
                    cb_Term.Text = "上学期";
                }
                else if (now_month == 2 || now_month == 1)
                {
                    num_Start.Text = (now_year - 1).ToString();
                    num_End.Text = (now_year).ToString();
                    num_Start.Maximum = (now_year - 1);
                    num_End.Maximum = now_year;
                    cb_Term.Text = "上学期";
                }
                else
                {
                    num_Start.Text = (now_year - 1).ToString();
                    num_End.Text = (now_year).ToString();
                    num_Start.Maximum = (now_year - 1);
                    num_End.Maximum = now_year;
                    cb_Term.Text = "下学期";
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
                    ShowTiShi("数据初始化失败，请切换界面重试", "3");
                }
            }
        }

        /// <summary>
        /// Prefixes the caption with 数据统计 and adds the message type after a bar. This page uses
        /// type 3 for errors and type 1 for the no-data notice. The position comes from the host
        /// events.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("数据统计|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// 查询条件验证；返回 null 表示 p_recordNumAttribute 已按当前筛选条件填好
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            // Returns the first failing message, checking county, then school, then grade (r007
            // only), then the year span. Only when all checks pass does it overwrite the request
            // fields.
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        // The checks compare display text, so they depend on the 请选择 placeholder
                        // names used when the combos are filled.
                        if (cb_County.Text == "请选择")
                        {
                            return "请选择区县";
                        }
                        if (cb_School.Text == "请选择")
                        {
                            return "请选择学校";
                        }
                        if (roleid == "r007")
                        {
                            if (cb_Grade.Text == "请选择")
                            {
                                return "请选择年级";
                            }
                        }
                        // For example, start Y with end Y+2 fails. The ValueChanged pair normally
                        // keeps the two years exactly one apart.
                        if (num_Start.Value + 1 != num_End.Value)
                        {
                            return "学年信息只能跨一个年度";
                        }

                        #region 查询条件
                        p_recordNumAttribute.RoleID = roleid;
                        // A null SelectedValue throws on ToString, and the catch turns that into
                        // 查询失败. A value of 0 stands for the 全部 item.
                        p_recordNumAttribute.CountyID = cb_County.SelectedValue.ToString();
                        p_recordNumAttribute.SchoolID = cb_School.SelectedValue.ToString();
                        // 学期文本如“2019-2020学年 上学期”，与其他统计页相同。
                        p_recordNumAttribute.Term = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年 " + cb_Term.Text;
                        if (roleid == "r007")
                        {
                            p_recordNumAttribute.Grade = cb_Grade.Text;
                            // Class can be the 全部 heading item when no particular class is chosen;
                            // ClassList still lists every class of the grade.
                            p_recordNumAttribute.Class = cb_Class.Text;
                            // ClassList 为所选年级的全部班级，选中的班级单独放在 Class 中。
                            p_recordNumAttribute.ClassList = SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();
                        }
                        else if (roleid == "r002")
                        {
                            p_recordNumAttribute.SchoolName = cb_School.Text;
                            // SchoolName can be 全部 while SchoolList holds the schools of the last
                            // real county selected.
                            p_recordNumAttribute.SchoolList = this.SchoolListByCountyID;
                        }
                        else if (roleid == "r001")
                        {
                            // CountyList includes the Org100001 entry but not 全部.
                            p_recordNumAttribute.CountyList = CountyList;
                            p_recordNumAttribute.SchoolName = cb_School.Text;
                            p_recordNumAttribute.SchoolList = this.SchoolListByCountyID;
                        }
                        #endregion
                        break;
                }
                return null;
            }
            catch (Exception)
            {
                // An exception part way through leaves the request partly updated; the caller then
                // shows 查询失败 and does not query.
                return "查询失败";
            }
        }

        #region 查询
        /// <summary>
        /// Resets paging, validates and fills the request, then starts the same background job that
        /// page changes use.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // 新的查询总是从第一页开始。
            CurrentPageIndex = 1;
            String retValue = GetClentInfo(UI_CODE_CHAXUN);
            if (retValue != null)
            {
                ShowTiShi(retValue);
                return;
            }
            try
            {
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在统计数据。。。。";
                processOperator.BackgroundWork = ChaXun_DoWork;
                processOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                // The cast to Main throws if the page is not hosted two levels below Main; the
                // catch below then shows a failure message.
                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试");
                }
            }
        }

        /// <summary>
        /// 查询 - 访问后台数据（后台线程），结果经 Main.ReturnResultEvent 交回进度条
        /// </summary>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                // Serialized when the job runs, so it captures whatever GetClentInfo or earlier
                // queries last wrote.
                String jsonStr = JsonSerializer.DataContractJsonSerialize<RecordNumAttribute>(p_recordNumAttribute);
                // 没有设置 MaxQueryNum 时发送 -1。
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                // Every argument, numbers included, is sent to the service as an encoded string.
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(CurrentPageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(jsonStr);

                // Argument order is sign, user, password, client version, MAC, request, query
                // limit, then page index.
                String backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordNum(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));

                // Main is found among the open forms rather than through Parent; ToArray takes a
                // snapshot, so forms opening or closing during the loop do not affect it.
                Form[] FormList = Application.OpenForms.Cast<Form>().ToArray();
                foreach (Form form in FormList)
                {
                    if (form is Main)
                    {
                        // 先清空再订阅，每次只交给第一个 Main 一次。
                        FormReturnEvent = null;
                        FormReturnEvent += (form as Main).ReturnResultEvent;
                        // If no Main form is open, the loop ends without passing the reply
                        // anywhere.
                        FormReturnEvent(backMessage);
                        break;
                    }
                }
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试");
                }
            }
        }

        /// <summary>
        /// 查询 - 回写后台结果
        /// </summary>
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                // A background exception takes priority over the result. An ERROR: reply shows the
                // server text without its prefix. Anything else, including null or empty text,
                // goes on to Refresh_DataGridView with the page that was requested.
                if (e.BackGroundException == null)
                {
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0 && e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("统计失败\r\n" + e.ResultInfo.Substring("ERROR:".Length));
                        return;
                    }
                    // Passing CurrentPageIndex rather than a number from the reply means a request
                    // for -1 shows the last page.
                    Refresh_DataGridView(e.ResultInfo, this.CurrentPageIndex);
                }
                else
                {
                    ShowTiShi("异常:" + e.BackGroundException.Message);
                }
            }
            catch (Exception)
            {
                ShowTiShi("统计失败,请稍后重试");
            }
        }

        /// <summary>
        /// 初始化分页和表格
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                List<RecordNumViewModel> ChaXun = new List<RecordNumViewModel>();
                // Trimming removes spaces and NUL characters from both ends; a reply that is then
                // blank leaves the list empty and takes the no-data branch.
                if (backMessage != null && !backMessage.Contains("ERROR:") && backMessage.Trim().Trim((char)0).Length > 0)
                {
                    ChaXun = JsonSerializer.DataContractJsonDeserialize<List<RecordNumViewModel>>(backMessage.Trim().Trim((char)0));
                }
                // SetColumns reads cb_County.Text now, so the layout follows the county shown when
                // the result arrives.
                SetColumns();
                if (ChaXun != null && ChaXun.Count > 0)
                {
                    // 每行都带相同的总页数和总条数，取第一行。
                    int pageCount = ChaXun.FirstOrDefault().PageCount ?? 1;
                    // Missing totals fall back to the rows on hand: for example, 15 rows with a
                    // null PageCount and a null DateCount show 1 page and 15 records.
                    int dateCount = ChaXun.FirstOrDefault().DateCount ?? ChaXun.Count;
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dateCount);
                    // 页码 -1 表示最后一页。
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    // Assigning a new list replaces every row; ClearSelection leaves no row
                    // highlighted.
                    dgv_Record.DataSource = ChaXun;
                    dgv_Record.ClearSelection();
                }
                else
                {
                    // An empty result also sets the pager's page counts and record count to zero
                    // and shows a type 1 notice rather than an error.
                    dgv_Record.DataSource = new List<RecordNumViewModel>();
                    dgv_Record.AutoGenerateColumns = false;
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                    ShowTiShi("查询成功，没有符合条件的数据", "1");
                }
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试");
                }
            }
        }

        /// <summary>
        /// r001 选“全部”区县时逐区县显示，选某个区县时逐校显示
        /// </summary>
        private void SetColumns()
        {
            // Other roles keep the layout set in RecordNum_Load.
            if (roleid == "r001")
            {
                // The check compares display text, so only the 全部 item counts as all counties; the
                // Org100001 item and real counties show schools.
                bool allCounty = cb_County.Text == "全部";
                dgv_Record.Columns["GradeName"].Visible = false;
                dgv_Record.Columns["ClassName"].Visible = false;
                dgv_Record.Columns["CountyName"].Visible = allCounty;
                dgv_Record.Columns["SchoolName"].Visible = !allCounty;
                dgv_Record.Columns["PeopleCount"].Visible = true;
            }
        }
        #endregion

        #region 按钮换色
        /// <summary>
        /// The leave handler restores the same image InitImage sets, so the button looks the same
        /// as before the hover.
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }
        #endregion

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // WinForms reads this property when it creates the window handle, so the style
                // applies from the first paint.
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED：窗口和子控件双缓冲绘制，防止闪烁。
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 事件
        /// <summary>
        /// InitialCombo sets num_Start.Maximum exactly one below num_End.Maximum, so the paired
        /// value set here stays within range at the top.
        /// </summary>
        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // 起止学年始终相差一年，两个事件互相设置，值不变时不再触发。
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            num_Start.Value = num_End.Value - 1;
        }

        /// <summary>
        /// Runs on every county change, including the one caused by binding in InitialCombo.
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            // “0”是“全部/请选择”；选真实区县时学校列表只保留该区县的学校。
            if (cb_County.SelectedValue == null)
            {
                return;
            }
            if (cb_County.SelectedValue.ToString() != "0")
            {
                String HighOrganID = cb_County.SelectedValue.ToString();
                List<Register_ChaXunViewModel> ComboSource = new List<Register_ChaXunViewModel>();
                // Schools whose HignOrganID equals the selected county ID; for Org100001 this
                // gives the schools whose parent is that virtual county.
                ComboSource = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                // r001、r002 查询时发送的学校集合。
                this.SchoolListByCountyID = this.SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                if (roleid == "r007")
                {
                    // r007 narrows the list to its own school with no placeholder, so that school
                    // is selected at once and its grades load.
                    ComboSource = ComboSource.Where(s => s.strID == organid).ToList();
                }
                else
                {
                    Register_ChaXunViewModel schoolAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    ComboSource.Insert(0, schoolAllView);
                }
                cb_School.DataSource = ComboSource;
                cb_School.SelectedIndex = 0;
            }
            else
            {
                // When the county is 0, only r001 gets a school list holding just 全部; other roles
                // keep their current school list.
                if (roleid == "r001")
                {
                    List<Register_ChaXunViewModel> ComboSource = new List<Register_ChaXunViewModel>();
                    Register_ChaXunViewModel schoolAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    ComboSource.Insert(0, schoolAllView);
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// For r007, each school change fetches that school's grades and classes, normalises their
        /// names, and resets both combos to their heading items.
        /// </summary>
        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 只有学校管理员按年级班级筛选。
                if (roleid != "r007" || cb_School.SelectedValue == null)
                {
                    return;
                }
                // The organ ID is encoded before it is sent, just like every other service
                // argument on this page.
                string organID = cb_School.SelectedValue.ToString();
                string e_OrganID = JiaJieMi.EncodeStr(organID);
                string backMessage = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }
                    return;
                }
                // Replaces the previous school's classes; the grade handler and GetClentInfo
                // filter this list.
                SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(backMessage);
                List<classes> GradeSource = new List<classes>();
                List<classes> ClassSource = new List<classes>();
                if (SchoolClassList.Count() > 0)
                {
                    foreach (classes classes in SchoolClassList)
                    {
                        // 年级名去掉“级”，班级名规范为数字（“03-2班”→“3-2”，“05班”→“5”），与其他统计页相同。
                        classes.GradeName = classes.GradeName.TrimEnd('级');
                        int nNum = 0;
                        if (classes.ClassName.Contains("-"))
                        {
                            // Only the first two parts are kept, so any text after a second dash
                            // is dropped.
                            string[] str = classes.ClassName.Split('-');
                            nNum = str[0].ToInt32();
                            classes.ClassName = nNum + "-" + str[1].TrimEnd('班');
                        }
                        else
                        {
                            nNum = classes.ClassName.TrimEnd('班').ToInt32();
                            classes.ClassName = nNum.ToString();
                        }
                    }
                    // 每个年级保留一项，按首次出现的顺序。
                    var CurrentGrade = from s in SchoolClassList
                                       group s by s.GradeName into u
                                       select u;
                    // First() keeps the first class record of each grade as that grade's item.
                    foreach (IGrouping<string, classes> ulabel in CurrentGrade)
                    {
                        GradeSource.Add(ulabel.First());
                    }
                }
                // The same object heads both lists. Setting cb_Grade's source fires the grade
                // handler, but the next line replaces cb_Class again, leaving only this item until
                // a real grade is chosen.
                classes classesAll = new classes { OrganID = "0", GradeName = "请选择", ClassName = "全部" };
                GradeSource.Insert(0, classesAll);
                ClassSource.Insert(0, classesAll);
                cb_Grade.DataSource = GradeSource;
                cb_Class.DataSource = ClassSource;
                cb_Grade.SelectedIndex = 0;
                cb_Class.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("数据初始化失败，请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// Rebuilds the class list from SchoolClassList for the chosen grade text, with a 全部 item
        /// at the top.
        /// </summary>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = cb_Grade.Text;
                List<classes> ClassSource = new List<classes>();
                // 占位年级“请选择”匹配不到班级，只剩“全部”。
                ClassSource = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes classesAll = new classes { OrganID = "0", GradeName = "全部", ClassName = "全部" };
                ClassSource.Insert(0, classesAll);
                cb_Class.DataSource = ClassSource;
                cb_Class.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "3");
                }
            }
        }
        #endregion
    }
}
