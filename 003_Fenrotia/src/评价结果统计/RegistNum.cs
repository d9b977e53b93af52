/*
 * Queries registration counts by role, county, school, grade and class, shows them page by page in
 * a grid, and exports them to a downloaded file. On load it encodes the login values taken from
 * Global.Items, shows filters by the logged-in role, fills the combos from one service call and
 * embeds a PageDevice pager. A search checks the filters and copies them into the shared
 * p_registNumAttribute, then runs ChaXun_DoWork in the background through ProcessOperator; the raw
 * response goes to the open Main form, and ChaXun_WorkerCompleted then fills the grid and pager
 * from it. Paging reruns the same background query with the stored filters, and exporting chains
 * an export call into a file download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using Inbar.Core.Json;
using AlneDor;
using FenrotiaSystemModel.Model;
using AlneDor.ViewModels;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using AlneDor.Helper;
using System.IO;
using AlneDor.Attributes;

namespace Fenrotia.评价结果统计
{
    public partial class RegistNum : Form
    {
        /// <summary>
        /// Hosts supply the screen position and size through these events. ShowTiShi, the query
        /// start and the export dialog invoke them with no null check, so a handler must be
        /// attached before any of those run.
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();

        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;

        #region 编码
        /// <summary>
        /// Encoded copies of the login values, filled once in ResultByOrgan_Load and passed to
        /// every authenticated service call; they stay empty until the form has loaded.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        #endregion

        #region 变量
        /// <summary>
        /// Field initializers run before the constructor, so these values are read from
        /// Global.Items when the form is created and must already be there; a missing key yields an
        /// empty string.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Defaults to 100 when the key is absent, while ChaXun_DoWork and DoChaXun read the key
        /// again into a local that defaults to -1.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : (Global.Items["MaxQueryNum"].ToString().ToInt32());
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();

        /// <summary>
        /// Pager form that InitialFenYe embeds in panel_FenYe; its myevent reports the page the
        /// user picked to Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// Holds the entries whose Type is "学校" in the Initialcombo response. InitialCombo may
        /// insert a leading "全部" or "请选择" entry into this same list, because ComboSource refers to
        /// it and not to a copy.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Filled only for role "r001". It holds every county entry except "全部", including the
        /// inserted "-（局属学校）" entry, and is sent as CountyList.
        /// </summary>
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Filters built by GetClentInfo and serialized by ChaXun_DoWork and DaoChu_DoWork. One
        /// instance is reused for every query, so a property that a later query does not set keeps
        /// its earlier value.
        /// </summary>
        private RegistNumAttribute p_registNumAttribute = new RegistNumAttribute();



        /// <summary>
        /// Schools whose HignOrganID equals the selected county, set by
        /// cb_County_SelectedIndexChanged and sent as SchoolList for roles "r002" and "r001"; it
        /// stays empty until a county with an id other than "0" is picked.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Page to request. A new search resets it to 1 and the pager sets it; it is read both when
        /// the request is built and when the result is shown.
        /// </summary>
        private int CurrentPageIndex = 1;

        /// <summary>
        /// Grades and classes of the selected school, with names already normalized by
        /// cb_School_SelectedIndexChanged; cb_Grade_SelectedIndexChanged and GetClentInfo filter it
        /// by GradeName.
        /// </summary>
        private List<classes> SchoolClassList = new List<classes>();

        /// <summary>
        /// Carries a raw service response from the background work methods to the open Main form's
        /// ReturnResultEvent. It is cleared before each use, so only that one handler runs.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        #region 下载

        /// <summary>
        /// 导出路径
        /// </summary>
        string Path = string.Empty;

        /// <summary>
        /// Links Download_DoWork to FileUpAndDown.DownloadEvent for one download; it is reset to
        /// null before each subscription.
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// Set only while Download_DoWork runs and reset to null in its finally block; while it is
        /// non-null, another call to Download_DoWork skips the download.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;

        #endregion
        #endregion

        #region 状态码
        /// <summary>
        /// GetClentInfo has a case only for 1 (UI_CODE_CHAXUN). Any other code falls through the
        /// switch and returns null, which callers read as valid input.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_PINGJIA = 2;
        private const int UI_CODE_TEACHER = 3;
        private const int UI_CODE_XIANGQING = 4;
        private const int UI_CODE_QINGKONG = 5;
        #endregion
        public RegistNum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Encodes the login values once for later service calls and loads the button images. It
        /// then sets filters and grid columns by the logged-in role: "r007" gets the grade and
        /// class filters and columns, "r002" gets the school column, and every other role gets the
        /// county column.
        /// </summary>
        private void ResultByOrgan_Load(object sender, EventArgs e)
        {
            // The sign is computed from the four plain values and then encoded, in the same way as
            // the separate fields below.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));

            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            if (roleid == "r007")
            {
                lab_Grade.Visible = true;
                cb_Grade.Visible = true;

                lab_Class.Visible = true;
                cb_Class.Visible = true;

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

                dgv_Record.Columns["GradeName"].Visible = false;
                dgv_Record.Columns["ClassName"].Visible = false;
                dgv_Record.Columns["CountyName"].Visible = true;
                dgv_Record.Columns["SchoolName"].Visible = false;

                dgv_Record.Columns["PeopleCount"].Visible = true;

                cb_Class.Visible = false;
            }

            // Only role "r001" sees the end-time picker; GetClentInfo still sends the picker's
            // text as RegistTime for the other roles.
            if (roleid == "r001")
            {
                lab_Time.Visible = true;
                dt_EndTime.Visible = true;
            }
            else
            {
                lab_Time.Visible = false;
                dt_EndTime.Visible = false;
            }

            // InitialCombo sets DataSource and SelectedIndex on the combos, which raises the
            // SelectedIndexChanged handlers wired in the designer. The school, grade and class
            // lists are therefore rebuilt during this call.
            InitialCombo();

            InitialFenYe();

            // With AutoGenerateColumns off, a list bound later fills only the designer columns,
            // matched by DataPropertyName.
            dgv_Record.AutoGenerateColumns = false;
        }
        /// <summary>
        /// 初始化按钮背景图
        /// </summary>
        private void InitImage()
        {
            // Stretch is set for these three controls only; btn_DaoChu keeps its default layout
            // because only its image is set.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;

            // ImageHelper looks images up by name and extension; the hover handlers switch between
            // the "-原" and "-悬停点击" variants of the same names.
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");

            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");

        }

        #region 分页
        /// <summary>
        /// A Form must have TopLevel set to false before it can be added to another control's
        /// Controls collection. The pager is then sized to panel_FenYe and anchored the same way,
        /// so it stretches with the panel.
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Every page change in the pager calls Refresh_PageDevice with the chosen page number.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }
        /// <summary>
        /// 分页开始
        /// </summary>
        /// <param name="number"></param>
        private void Refresh_PageDevice(int number)
        {
            // Reruns the background query for the requested page without calling GetClentInfo. It
            // therefore reuses whatever filters the last search stored in p_registNumAttribute.
            try
            {
                CurrentPageIndex = number;

                #region 多线程
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在统计数据。。。。";
                //给BackgroundWork赋值。后台运行的内容函数
                processOperator.BackgroundWork = ChaXun_DoWork;
                //动态绑定后台执行完成后事件的执行函数
                processOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();

                // The parent's parent is cast to Main, so this form must sit two levels inside a
                // Main form. Otherwise the cast throws and the catch below shows a failure prompt.
                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
                #endregion

            }
            catch (Exception ex)
            {
                // The timeout prompt appears only when the exception message contains this exact
                // channel-closed text; any other failure gets the generic prompt.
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
        /// Builds the role list for the logged-in role, then calls the Initialcombo service once
        /// and splits the response by Type into schools and counties. Each DataSource assignment
        /// raises that combo's change handler, so cb_School is filled first and then rebuilt by
        /// cb_County's handler for the selected county.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                List<string> RoleList = new List<string>();
                // Role "r007" can query only students, role "r001" gets five entries and every
                // other role gets three; this DataSource replaces the Items set in the designer.
                if (roleid == "r007")
                {
                    RoleList.Add("学生");
                }
                else if (roleid == "r001")//教育局管理员
                {
                    RoleList.Add("请选择");
                    RoleList.Add("学生");
                    RoleList.Add("教师");
                    RoleList.Add("学校管理员");
                    RoleList.Add("第三方机构");
                }
                else
                {
                    RoleList.Add("请选择");
                    RoleList.Add("学生");
                    RoleList.Add("教师");
                }

                cb_Role.DataSource = RoleList;
                cb_Role.SelectedIndex = 0;

                // cb_City keeps its single designer item, so index 0 is its only choice.
                cb_City.SelectedIndex = 0;


                // This format fixes RegistTime: GetClentInfo sends dt_EndTime.Text, so the value
                // goes out as year-month-day hours:minutes:seconds text.
                dt_EndTime.Format = DateTimePickerFormat.Custom;
                dt_EndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";

                String backMessage = "";
                backMessage = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                //提示信息
                if (backMessage.Contains("ERROR:"))
                {
                    // For a network error the server's text is shown after the 6-character
                    // "ERROR:" prefix is cut off; any other error shows a fixed message. In both
                    // cases the method returns before the school and county combos are bound.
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
                // One response holds both schools and counties, told apart by Type.
                SchoolSource = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backMessage);

                string School_HighOrganID = string.Empty;

                List<Register_ChaXunViewModel> ComboSource = new List<Register_ChaXunViewModel>();
                // ComboSource is the same list object as SchoolList, so the Insert calls below
                // also put the "全部" or "请选择" entry into SchoolList. That entry has no HignOrganID,
                // so county filtering does not select it.
                SchoolList = SchoolSource.Where(s => s.Type == "学校").ToList();
                ComboSource = SchoolList;
                if (roleid == "r007")
                {
                    // Role "r007" sees only its own school, the entry whose strID equals organid.
                    // If no entry matches, ComboSource[0] throws; the catch below ends the setup
                    // and the county combo is left unbound.
                    ComboSource = ComboSource.Where(s => s.strID == organid).ToList();
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                    // The school's HignOrganID decides which county entry role "r007" sees below.
                    School_HighOrganID = ComboSource[0].HignOrganID;
                }
                else if (roleid == "r001")
                {
                    // Role "r001" gets a "全部" entry with strID "0". Other roles except "r007" get
                    // a "请选择" entry with the same id, which GetClentInfo rejects by its text.
                    Register_ChaXunViewModel schoolAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    ComboSource.Insert(0, schoolAllView);
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                }
                else
                {
                    Register_ChaXunViewModel schoolSelectView = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
                    ComboSource.Insert(0, schoolSelectView);
                    cb_School.DataSource = ComboSource;
                    cb_School.SelectedIndex = 0;
                }


                //区县下拉列表赋值
                List<Register_ChaXunViewModel> CountyNames = new List<Register_ChaXunViewModel>();

                // Counties are the entries whose Type is "地址"; role "r002" keeps only the one
                // whose strID equals its own organid.
                CountyNames = SchoolSource.Where(s => s.Type == "地址").ToList();
                if (roleid == "r002")
                {
                    CountyNames = CountyNames.Where(s => s.strID == organid).ToList(); //教育局区县下拉列表取区县信息列表
                }
                else if (roleid == "r001")
                {
                    // Role "r001" gets "全部" at index 0 and the "-（局属学校）" entry with id "Org100001"
                    // at index 1, ahead of the counties from the service; CountyList keeps all
                    // entries except "全部".
                    Register_ChaXunViewModel countyAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    CountyNames.Insert(0, countyAllView);
                    Register_ChaXunViewModel organOther = new Register_ChaXunViewModel { strID = "Org100001", Name = "-（局属学校）" };
                    CountyNames.Insert(1, organOther);
                    CountyList = CountyNames.Where(s => s.Name != "全部").ToList();
                }
                else if (roleid == "r007")
                {
                    // A school whose HignOrganID is "Org100001" gets a list that holds only the
                    // "-（局属学校）" entry; any other school keeps only the county whose strID matches
                    // its HignOrganID.
                    if (School_HighOrganID == "Org100001")
                    {
                        CountyNames = new List<Register_ChaXunViewModel>();
                        Register_ChaXunViewModel organOther = new Register_ChaXunViewModel { strID = "Org100001", Name = "-（局属学校）" };
                        CountyNames.Insert(0, organOther);
                    }
                    else
                    {
                        CountyNames = CountyNames.Where(s => s.strID == School_HighOrganID).ToList();
                    }

                }
                // Binding raises cb_County_SelectedIndexChanged, which replaces cb_School's list
                // with the schools of the selected county. For role "r001" the first county is
                // "全部" (id "0"), so cb_School is reset to a single "全部" entry. An empty county
                // list makes SelectedIndex = 0 throw, and the catch ends the method.
                cb_County.DataSource = CountyNames;
                cb_County.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows a prompt through MessageHelper.BoxShow, titled "数据统计|" followed by the code passed
        /// in. Callers pass "3" for failures, "2" for the export precondition and "1" for a
        /// finished download. Both GetLocationEvent and GetSizeEvent are invoked, so both need
        /// handlers.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("数据统计|" + TiShi, content,GetLocationEvent(), GetSizeEvent(),this, false);
        }

        /// <summary>
        /// 查询条件验证
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Returns null when the filters are valid and have been copied into
            // p_registNumAttribute. Otherwise it returns a prompt naming the first missing filter,
            // or "查询失败" if copying throws.
            try
            {
                switch (nCode)
                {
                    case 1://查询
                        // The checks run in the order role, county, school, then grade for role
                        // "r007", so only the first missing choice is reported; any combo whose
                        // text is "请选择" counts as missing.
                        if (cb_Role.Text == "请选择")
                        {
                            return "请选择角色";
                        }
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

                        #region 查询条件

                        //查询角色
                        if (cb_Role.Text == "教师")
                        {
                            // Maps the chosen role text to a role id: "教师" to r003, "学生" to r004,
                            // "家长" to r005, "第三方机构" to r008 and "学校管理员" to r007. Any other text
                            // leaves RoleID as the previous query set it.
                            p_registNumAttribute.RoleID = "r003";
                        }
                        else if (cb_Role.Text == "学生")
                        {
                            p_registNumAttribute.RoleID = "r004";
                        }
                        else if (cb_Role.Text == "家长")
                        {
                            p_registNumAttribute.RoleID = "r005";
                        }
                        else if (cb_Role.Text == "第三方机构")
                        {
                            p_registNumAttribute.RoleID = "r008";
                        }
                        else if (cb_Role.Text == "学校管理员")
                        { p_registNumAttribute.RoleID = "r007"; }

                        // SelectedValue comes from ValueMember strID, so the "全部" and "请选择"
                        // entries send "0". Both values are read even while the combos are hidden
                        // for "第三方机构".
                        p_registNumAttribute.CountyID = cb_County.SelectedValue.ToString();
                        p_registNumAttribute.SchoolID = cb_School.SelectedValue.ToString();

                        // Uses the picker's formatted text even when the picker is hidden for
                        // roles other than "r001".
                        p_registNumAttribute.RegistTime = dt_EndTime.Text.ToString();

                        p_registNumAttribute.UserLogin = this.strUserLogin;


                        // Grade, class and class list are set only when role "r007" queries
                        // students. ClassList holds every class name of the chosen grade, so it is
                        // sent in full even when cb_Class shows "全部".
                        if (roleid == "r007")
                        {
                            if (cb_Role.Text == "学生")
                            {
                                p_registNumAttribute.GradeName = cb_Grade.Text;
                                p_registNumAttribute.ClassName = cb_Class.Text;
                                p_registNumAttribute.ClassList = SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();
                            }
                        }
                        // Roles "r002" and "r001" send the selected school's text and the schools
                        // of the selected county; "r001" also sends CountyList.
                        if (roleid == "r002")
                        {
                            p_registNumAttribute.SchoolName = cb_School.Text;
                            p_registNumAttribute.SchoolList = this.SchoolListByCountyID;
                        }
                        if (roleid == "r001")
                        {
                            p_registNumAttribute.CountyList = CountyList;
                            p_registNumAttribute.SchoolName = cb_School.Text;
                            p_registNumAttribute.SchoolList = this.SchoolListByCountyID;
                        }

                        // The logged-in role is sent apart from RoleID, which holds the role being
                        // counted.
                        p_registNumAttribute.LoginRoleID = roleid;

                        #endregion
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                return "查询失败";
            }
        }

        #region 查询

        /// <summary>
        /// A new search always starts at page 1. It checks the filters and stores them, then runs
        /// ChaXun_DoWork in the background; a validation message stops it before any service call.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            CurrentPageIndex = 1;
            #region 验证
            String retValue = GetClentInfo(UI_CODE_CHAXUN);
            if (retValue != null)
            {
                ShowTiShi(retValue);
                return;
            }
            #endregion
            try
            {
                #region 多线程
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在统计数据。。。。";
                //给BackgroundWork赋值。后台运行的内容函数
                processOperator.BackgroundWork = ChaXun_DoWork;
                //动态绑定后台执行完成后事件的执行函数
                processOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();

                // The same hosting rule as in Refresh_PageDevice applies: the cast needs a Main
                // form two parents up.
                processOperator.Start(GetSizeEvent(),(Main)this.Parent.Parent, fileViewModel);
                #endregion
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    String messageString = "查询失败,请稍后重试";
                    ShowTiShi(messageString);
                }
            }
        }

        /// <summary>
        /// 查询 - 访问后台数据
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            // Runs as ProcessOperator's background work. It serializes the filters, encodes them
            // together with the page size and page number, calls ChaXun_RegistNum and hands the
            // raw response to the first open Main form. Failures are rethrown with a prompt text
            // as the message and the original exception as the inner one.
            try
            {
                String backMessage;
                String jsonStr = JsonSerializer.DataContractJsonSerialize<RegistNumAttribute>(p_registNumAttribute);
                //发送的后台行为
                backMessage = "";

                // This local hides the field and falls back to -1, not 100, when the key is
                // absent; each argument goes through JiaJieMi.EncodeStr before the call.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                // CurrentPageIndex is read here on the worker, so it must be set before Start is
                // called.
                string e_pageIndex = JiaJieMi.EncodeStr(CurrentPageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(jsonStr);

                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RegistNum(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));

                //单例窗体
                Form[] FormList = Application.OpenForms.Cast<Form>().ToArray(); //Application.OpenForms是应用程序打开窗体的集合
                // Application.OpenForms is copied to an array first. The first Main form found
                // receives the response, and the loop stops there.
                foreach (Form form in FormList)
                {
                    if (form is Main)
                    {
                        // Clearing the event before adding the handler stops handlers from piling
                        // up across queries, so Main gets the response once per call.
                        FormReturnEvent = null;
                        FormReturnEvent += (form as Main).ReturnResultEvent;
                        FormReturnEvent(backMessage);
                        break;
                    }
                }
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    throw new Exception("连接超时，请切换页面后重试", Error);
                }
                else
                {
                    String messageString = "查询失败,请稍后重试";
                    throw new Exception(messageString, Error);
                }

            }

        }


        /// <summary>
        /// 查询 - 回写后台结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // For an "ERROR:" response, shows the text after the 6-character prefix; any other
            // response goes with CurrentPageIndex to Refresh_DataGridView. A background exception
            // is shown as its message after "异常:".
            try
            {
                if (e.BackGroundException == null)//服务器没问题
                {
                    #region 服务器端出问题
                    if (e.ResultInfo != null)
                    {
                        if (e.ResultInfo.Length > 0)
                        {
                            if (e.ResultInfo.Contains("ERROR:"))
                            {
                                String errMsg = "统计失败\r\n" + e.ResultInfo.Substring("ERROR:".Length);

                                ShowTiShi(errMsg);
                                return;
                            }
                        }
                    }
                    #endregion

                    //没出问题 处理数据
                    Refresh_DataGridView(e.ResultInfo, this.CurrentPageIndex);

                }
                else
                {
                    string errMessage = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(errMessage);
                }

            }
            catch (Exception Error)
            {
                string errMessage = "统计失败,请稍后重试";
                ShowTiShi(errMessage);
            }

        }


        /// <summary>
        /// 查询 - 访问后台数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoChaXun(object sender, DoWorkEventArgs e)
        {
            // A synchronous version with the DoWorkEventArgs signature. It always requests page 1,
            // checks for "ERROR" and shows the text after the first six characters, and otherwise
            // fills the grid directly without going through Main.
            try
            {
                String backMessage;
                String jsonStr = JsonSerializer.DataContractJsonSerialize<RegistNumAttribute>(p_registNumAttribute);
                //发送的后台行为
                backMessage = "";

                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(jsonStr);
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RegistNum(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));

                if (backMessage.Contains("ERROR"))
                {
                    String errMsg = backMessage.Substring("ERROR:".Length);
                    ShowTiShi(errMsg);
                    return;
                }

                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception Error)
            {
                if (Error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    String messageString = "查询失败,请稍后重试";
                    ShowTiShi(messageString);
                }
            }

        }
        /// <summary>
        /// 初始化分页和Datagridview填充记录事件
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            // Deserializes the response into RegistNumViewModel rows after trimming whitespace and
            // NUL characters from both ends, then passes the page count and total count to the
            // pager. A null, empty or "ERROR:" response clears the grid and sets the pager to
            // zero.
            try
            {
                List<RegistNumViewModel> ChaXun = new List<RegistNumViewModel>();
                if (backMessage != null && !backMessage.Contains("ERROR:") && backMessage.Trim().Length > 0)
                {
                    ChaXun = JsonSerializer.DataContractJsonDeserialize<List<RegistNumViewModel>>(backMessage.Trim().Trim((char)0));
                    // The totals come from the first row only. For example, PageCount 5 and
                    // DateCount 93 make the pager show 5 pages and 93 records. An empty array
                    // gives null here, which throws and ends in the generic failure prompt below.
                    int pageCount = ChaXun.FirstOrDefault().PageCount.Value;
                    int dateCount = ChaXun.FirstOrDefault().DateCount.Value;
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dateCount);//传递记录总数 
                    // A page index of -1 selects the last page: with PageCount 5 the pager shows
                    // page 5. Any other index is shown as it is.
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);//总页数正着赋值，当前页数倒着赋值
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);//总页数正着赋值，当前页数倒着赋值
                    }

                    // For role "r001" the grid layout follows the county filter when results are
                    // shown: "全部" shows per-county rows and a specific county shows per-school
                    // rows. Other roles keep the layout set on load.
                    if (roleid == "r001")
                    {
                        if (cb_County.Text == "全部")
                        {
                            dgv_Record.Columns["GradeName"].Visible = false;
                            dgv_Record.Columns["ClassName"].Visible = false;
                            dgv_Record.Columns["CountyName"].Visible = true;
                            dgv_Record.Columns["SchoolName"].Visible = false;

                            dgv_Record.Columns["PeopleCount"].Visible = true;
                        }
                        else
                        {
                            dgv_Record.Columns["GradeName"].Visible = false;
                            dgv_Record.Columns["ClassName"].Visible = false;
                            dgv_Record.Columns["CountyName"].Visible = false;
                            dgv_Record.Columns["SchoolName"].Visible = true;
                            dgv_Record.Columns["PeopleCount"].Visible = true;
                        }
                    }

                    dgv_Record.DataSource = ChaXun;
                    // Clearing the selection leaves no row highlighted after the new data is
                    // bound.
                    dgv_Record.ClearSelection();
                }
                else
                {
                    if (roleid == "r001")
                    {
                        if (cb_County.Text == "全部")
                        {
                            dgv_Record.Columns["GradeName"].Visible = false;
                            dgv_Record.Columns["ClassName"].Visible = false;
                            dgv_Record.Columns["CountyName"].Visible = true;
                            dgv_Record.Columns["SchoolName"].Visible = false;

                            dgv_Record.Columns["PeopleCount"].Visible = true;
                        }
                        else
                        {
                            dgv_Record.Columns["GradeName"].Visible = false;
                            dgv_Record.Columns["ClassName"].Visible = false;
                            dgv_Record.Columns["CountyName"].Visible = false;
                            dgv_Record.Columns["SchoolName"].Visible = true;
                            dgv_Record.Columns["PeopleCount"].Visible = true;
                        }
                    }

                    // An empty list of another model still binds through the designer columns, so
                    // the grid shows no rows; the pager shows zero pages, page 0 and a total of 0.
                    dgv_Record.DataSource = new List<TeaEvaluationViewModel>();
                    dgv_Record.AutoGenerateColumns = false;
                    FrmFenYe.GetTotalPage(0);//总页数正着赋值，当前页数倒着赋值
                    FrmFenYe.GetNowPage(0);//总页数正着赋值，当前页数倒着赋值
                    FrmFenYe.GetTotalCount(0);//传递记录总数 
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
                    String messageString = "查询失败,请稍后重试";
                    ShowTiShi(messageString);
                }
            }
        }
        #endregion
        #region 按钮换色
        /// <summary>
        /// The hover handlers switch each button's background between its normal image and its
        /// hover image.
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }



        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        #endregion
        /// <summary>
        /// Appends a centered paragraph holding one inline picture whose data is the image part
        /// referenced by relationshipId; the caller must already have added that part to the main
        /// document part. Extent and Extents use the same size, 6046660 by 4361076 EMU, which at
        /// 914400 EMU per inch is about 6.61 by 4.77 inches.
        /// </summary>
        private static void AddImageToBody(WordprocessingDocument wordDoc, string relationshipId)
        {
            // Define the reference of the image.
            var element = new Drawing(
                 new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent() { Cx = 6046660L, Cy = 4361076L },
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent()
                     {
                         LeftEdge = 0L,
                         TopEdge = 0L,
                         RightEdge = 0L,
                         BottomEdge = 0L
                     },
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties()
                     {
                         Id = (UInt32Value)1U,
                         Name = "Picture 1"
                     },
                     new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(
                         new DocumentFormat.OpenXml.Drawing.GraphicFrameLocks() { NoChangeAspect = true }),
                     new DocumentFormat.OpenXml.Drawing.Graphic(
                         new DocumentFormat.OpenXml.Drawing.GraphicData(
                             new DocumentFormat.OpenXml.Drawing.Pictures.Picture(
                                 new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                                     new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties()
                                     {
                                         Id = (UInt32Value)0U,
                                         Name = "New Bitmap Image.jpg"
                                     },
                                     new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
                                 new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                                     new DocumentFormat.OpenXml.Drawing.Blip(
                                         new DocumentFormat.OpenXml.Drawing.BlipExtensionList(
                                             new DocumentFormat.OpenXml.Drawing.BlipExtension()
                                             {
                                                 Uri =
                                                    "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                             })
                                     )
                                     {
                                         // Embed links the picture to its image part through the
                                         // relationship id passed in.
                                         Embed = relationshipId,
                                         CompressionState =
                                         DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                     },
                                     new DocumentFormat.OpenXml.Drawing.Stretch(
                                         new DocumentFormat.OpenXml.Drawing.FillRectangle())),
                                 new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                                     new DocumentFormat.OpenXml.Drawing.Transform2D(
                                         new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                                         new DocumentFormat.OpenXml.Drawing.Extents() { Cx = 6046660L, Cy = 4361076L }),
                                     new DocumentFormat.OpenXml.Drawing.PresetGeometry(
                                         new DocumentFormat.OpenXml.Drawing.AdjustValueList()
                                     )
                                     { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }))
                         )
                         { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                 )
                 {
                     // All wrap distances are zero, so no extra space is kept around the inline
                     // image.
                     DistanceFromTop = (UInt32Value)0U,
                     DistanceFromBottom = (UInt32Value)0U,
                     DistanceFromLeft = (UInt32Value)0U,
                     DistanceFromRight = (UInt32Value)0U,
                     EditId = "50D07946"
                 });

            // 2、插入文档
            Paragraph paragraph = new Paragraph();
            // 2.1 创建段落属性，设置居中
            ParagraphProperties pp = new ParagraphProperties();
            // The paragraph properties are appended before the run, because WordprocessingML
            // expects pPr to be a paragraph's first child.
            Justification ju = new Justification()
            {
                Val = JustificationValues.Center // 设置居中
            };
            pp.Append(ju);
            paragraph.AppendChild(pp);
            // 2.2 添加图片
            Run run = new Run();
            run.AppendChild(element);
            paragraph.AppendChild(run);
            // 2.3 插入段落
            wordDoc.MainDocumentPart.Document.Body.AppendChild(paragraph);
        }



        /// <summary>
        /// Adds an extended window style bit to the form's creation parameters with OR, so the base
        /// styles are kept.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {


        }

        private void ResultByOrgan_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }

        #region 事件
        /// <summary>
        /// For any county id other than "0", rebuilds cb_School with that county's schools: only
        /// the user's own school for role "r007", otherwise "全部" first. The same schools are stored
        /// in SchoolListByCountyID. For id "0", only role "r001" resets cb_School to a single "全部"
        /// entry, and SchoolListByCountyID keeps its previous value.
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_County.SelectedValue.ToString() != "0")
            {
                String HighOrganID = cb_County.SelectedValue.ToString();

                List<Register_ChaXunViewModel> ComboSource = new List<Register_ChaXunViewModel>();

                // HignOrganID links a school to its county; the "全部" or "请选择" entry inserted into
                // SchoolList has none, so it never matches.
                ComboSource = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                this.SchoolListByCountyID = this.SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                if (roleid == "r007")
                {
                    ComboSource = ComboSource.Where(s => s.strID == organid).ToList();
                }
                else
                {
                    Register_ChaXunViewModel schoolAllView = new Register_ChaXunViewModel { strID = "0", Name = "全部" };
                    ComboSource.Insert(0, schoolAllView);
                }

                cb_School.DataSource = ComboSource;
                // Setting the index raises cb_School_SelectedIndexChanged, which reloads grades
                // and classes for the first school.
                cb_School.SelectedIndex = 0;
            }
            else//区县列表四个列表绑定Source和数据的时候会触发
            {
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
        /// Calls GetGradeAndClass with the encoded id of the selected school and normalizes the
        /// returned names. It then rebinds cb_Grade with one entry per grade, while cb_Class gets
        /// only a "全部" entry until a grade is chosen. It runs for every role, also when the "0"
        /// entry is selected.
        /// </summary>
        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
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

                SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(backMessage);

                List<classes> GradeSource = new List<classes>();
                List<classes> ClassSource = new List<classes>();

                if (SchoolClassList.Count() > 0)
                {
                    foreach (classes classes in SchoolClassList)
                    {
                        // The items in SchoolClassList are changed in place: trailing '级'
                        // characters are dropped, so "七年级" becomes "七年", and later grade matching
                        // uses the trimmed names.
                        classes.GradeName = classes.GradeName.TrimEnd('级');

                        #region 班级转换

                        int nNum = 0;

                        // Class names are rebuilt without the trailing '班': "3-2班" splits into "3"
                        // and "2班" and becomes "3-2", and "5班" becomes "5". The part before '-'
                        // goes through ToInt32 and is written back as a number.
                        if (classes.ClassName.Contains("-"))
                        {
                            string[] str = classes.ClassName.Split('-');
                            nNum = str[0].ToInt32();
                            classes.ClassName = nNum + "-" + str[1].TrimEnd('班');
                        }
                        else
                        {
                            nNum = classes.ClassName.TrimEnd('班').ToInt32();
                            classes.ClassName = nNum.ToString();
                        }


                        #endregion


                    }

                    // Grouping by the trimmed GradeName keeps one entry per grade, the first class
                    // of each. cb_Grade therefore lists each grade once, in the order the grades
                    // first appear.
                    var CurrentGrade = from s in SchoolClassList
                                       group s by s.GradeName into u
                                       select u;
                    foreach (IGrouping<string, classes> ulabel in CurrentGrade)
                    {
                        GradeSource.Add(ulabel.First());
                    }

                }
                // The same object heads both lists. The grade combo shows its GradeName "请选择",
                // which GetClentInfo rejects for role "r007", and the class combo shows its
                // ClassName "全部".
                classes classesAll = new classes { OrganID = "0", GradeName = "请选择", ClassName = "全部" };
                GradeSource.Insert(0, classesAll);
                ClassSource.Insert(0, classesAll);

                // Binding cb_Grade raises cb_Grade_SelectedIndexChanged for the "请选择" entry; the
                // lines that follow leave cb_Class with only the "全部" entry.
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
        /// Rebuilds cb_Class from the cached SchoolClassList for the chosen grade, with a "全部"
        /// entry first; no service call is made. For "请选择" no class matches, so only "全部" remains.
        /// </summary>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = cb_Grade.Text;
                List<classes> ClassSource = new List<classes>();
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

        #region 导出
        /// <summary>
        /// Asks MessageHelper for a target folder. "Cancel" stops the export; otherwise the last
        /// two characters of the returned text are dropped before it is used as the local folder.
        /// The export then runs DaoChu_DoWork in the background, and its completion starts the file
        /// download.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (p_registNumAttribute == null)
            {
                ShowTiShi("请先进行查询，然后再进行导出", "2");
                return;
            }

            Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(), GetSizeEvent(),  this);
            if (Path == "Cancel") { return; }
            Path = Path.Remove(Path.Length - 2, 2);

            string jsonStr = JsonSerializer.DataContractJsonSerialize<RegistNumAttribute>(p_registNumAttribute);

            try
            {
                #region 多线程
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在导出数据。。。。";
                //给BackgroundWork赋值。后台运行的内容函数
                processOperator.BackgroundWork = DaoChu_DoWork;
                //动态绑定后台执行完成后事件的执行函数
                processOperator.BackgroundWorkerCompleted += DaoChu_WorkerCompleted1;
                FileViewModel fileViewModel = new FileViewModel();
                // FileName carries the serialized filters; DaoChu_DoWork builds its own JSON from
                // p_registNumAttribute when it runs.
                fileViewModel.FileName = jsonStr;

                // This Start overload takes only the model, without the size or host form that the
                // query passes.
                processOperator.Start(fileViewModel);

                #endregion
            }
            catch
            {
                ShowTiShi("导出文件失败", "3");
            }
        }


        /// <summary>
        /// Calls RegistNumDaoChu with the encoded login values and the filters as they are when it
        /// runs. It hands the raw answer to the first open Main form in the same way as
        /// ChaXun_DoWork.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            String backMessage;
            //发送的后台行为
            backMessage = "";

            string jsonStr = JsonSerializer.DataContractJsonSerialize<RegistNumAttribute>(p_registNumAttribute);
            string e_strattributes = JiaJieMi.EncodeStr(jsonStr);
            backMessage = ServicesAPI.Connect(proxy => proxy.RegistNumDaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));

            //单例窗体
            Form[] FormList = Application.OpenForms.Cast<Form>().ToArray(); //Application.OpenForms是应用程序打开窗体的集合
            foreach (Form form in FormList)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += (form as Main).ReturnResultEvent;
                    FormReturnEvent(backMessage);
                    break;
                }
            }
        }

        /// <summary>
        /// 导出 - 回写后台结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            // For an "ERROR:" answer, shows the text after a prefix: 6 characters are cut for
            // network errors and 11 ("ERROR:XinXi".Length) for other errors. Any other answer
            // starts a background download into the chosen folder.
            if (e.BackGroundException == null)//服务器没问题
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        if (e.ResultInfo.Contains("网络异常"))
                        {
                            ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            String errMsg = e.ResultInfo.Substring("ERROR:XinXi".Length);
                            ShowTiShi(errMsg, "3");
                        }
                    }
                }
                else
                {
                    // An answer containing '-' is split into server path and file name. For
                    // example, "dir-name-.xlsx" gives server path "dir" and file name "name.xlsx",
                    // the second and third parts joined without a dash. At least three parts are
                    // needed, and any parts after the third are dropped.
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] downStr = e.ResultInfo.Split('-');

                        #region 下载文件
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载文件。。。。";
                        //给BackgroundWork赋值。后台运行的内容函数
                        processOperator.BackgroundWork = Download_DoWork;
                        //动态绑定后台执行完成后事件的执行函数
                        processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = this.Path + "\\";
                        fileViewModel.FileServerPath = downStr[0];                        
                        fileViewModel.FileName = downStr[1] + downStr[2];                        

                        processOperator.Start(fileViewModel);
                        #endregion
                    }
                    else
                    {
                        #region 下载文件
                        // Without '-', the whole answer is used as the file name and
                        // FileServerPath stays unset.
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载文件。。。。";
                        //给BackgroundWork赋值。后台运行的内容函数
                        processOperator.BackgroundWork = Download_DoWork;
                        //动态绑定后台执行完成后事件的执行函数
                        processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = this.Path + "\\";
                        fileViewModel.FileName = e.ResultInfo;
                        processOperator.Start(fileViewModel);
                        #endregion
                    }

                }
            }
            else
            {
                // After a background exception, a prompt appears only when ResultInfo also
                // contains "ERROR:".
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("数据导出失败", "3");
                    }
                }
            }
        }

        /// <summary>
        /// 下载带进度条
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // The null check stops a second download from starting while one is running. The
            // finally block always clears the field, even when DownloadEvent throws, so later
            // exports can download again.
            if (frmFileUpAndDown == null)
            {
                try
                {
                    frmFileUpAndDown = new FileUpAndDown();
                    DownloadDelegateEvent = null;
                    // DownloadEvent receives the folder and file details, then the helper form is
                    // shown and closed at once; Download_WorkerCompleted reads
                    // fileViewModel.ErrorInfo to tell failure from success.
                    DownloadDelegateEvent += frmFileUpAndDown.DownloadEvent;
                    DownloadDelegateEvent(fileViewModel);
                    frmFileUpAndDown.Show();
                    frmFileUpAndDown.Close();
                }
                finally
                {
                    frmFileUpAndDown = null;
                }
            }
        }

        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Any ErrorInfo without "ERROR:" counts as success. After a background exception, a
            // prompt appears only when ErrorInfo contains "ERROR:".
            if (e.BackGroundException == null)//服务器没问题
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))//没相关数据
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    ShowTiShi("文件下载成功", "1");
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
        #endregion

        /// <summary>
        /// Only role "r001" changes the layout. Choosing "第三方机构" hides county and school, moves the
        /// end-time label and picker to x 387 and 461, and resets both combos to index 0, so the
        /// query sends "0" for them. Any other role brings back the designer positions 787 and 861.
        /// </summary>
        private void cb_Role_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (roleid == "r001")
            {
                ComboBox SelectCombo = sender as ComboBox;
                if (SelectCombo.Text == "第三方机构")
                {
                    lab_year.Visible = false;
                    cb_County.Visible = false;
                    label8.Visible = false;
                    cb_School.Visible = false;//只显示角色 和时间 其他都不显示
                    lab_Time.Left = 387;
                    dt_EndTime.Left = 461;
                    // Resetting the county to its first entry raises
                    // cb_County_SelectedIndexChanged, which for "全部" (id "0") rebinds cb_School to
                    // a single "全部" entry.
                    cb_County.SelectedIndex = 0;
                    cb_School.SelectedIndex = 0;

                }
                else
                {
                    lab_year.Visible = true;
                    cb_County.Visible = true;
                    label8.Visible = true;
                    cb_School.Visible = true;
                    lab_Time.Left = 787;
                    dt_EndTime.Left = 861;
                }
            }
        }
    }
}
