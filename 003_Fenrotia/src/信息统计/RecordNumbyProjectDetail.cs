/*
 * Shows one project's data-entry detail per student. Filters come from city, county, school,
 * grade, class, project, school year, term and entry state. On load, ResultByOrgan_Load encodes
 * the login values, fills the combos from service data, and embeds a PageDevice pager. The county,
 * school and grade handlers rebuild the next combo each time its parent changes. A query or page
 * change validates or reuses the filters in p_recordNumAttribute, runs the service call through a
 * ProcessOperator background task, and binds the JSON rows and page counts to the grid and pager.
 * Export sends the same filters, then downloads the returned file into a folder the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.IO;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using AlneDor.Attributes;
using AlviLio;
using AlneDor.ViewModels;

namespace Fenrotia.信息统计
{
    public partial class RecordNumbyProjectDetail : Form
    {
        //界面中使用到的方法编号
        private const int UI_CODE_PAGELOAD = 0;
        /// <summary>
        /// Equals the code 1 that btn_ChaXun_Click passes to GetClentInfo, which is the only code
        /// that method handles.
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_PINGJIA = 2;
        private const int UI_CODE_TEACHER = 3;
        private const int UI_CODE_XIANGQING = 4;
        private const int UI_CODE_QINGKONG = 5;

        //定义
        public string e_strSign = String.Empty;
        /// <summary>
        /// These encoded values, with e_strSign, stay empty until ResultByOrgan_Load fills them.
        /// The project, query and export calls send all five, so none of those calls may run before
        /// Load.
        /// </summary>
        public string e_strUserLogin = String.Empty;
        public string e_strPassword = String.Empty;
        public string e_strClientVer = String.Empty;
        public string e_strMac = String.Empty;


        /// <summary>
        /// Read once from Global.Items when the form is constructed; a missing key leaves an empty
        /// string, so later encoding and signing work on empty text.
        /// </summary>
        private string strUserLogin = (!Global.Items.ContainsKey("UserLogin")) ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = (!Global.Items.ContainsKey("Password")) ? "" : Global.Items["Password"].ToString();
        private string strMac = (!Global.Items.ContainsKey("Mac")) ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = (!Global.Items.ContainsKey("ClientVer")) ? "" : Global.Items["ClientVer"].ToString();

        /// <summary>
        /// Defaults to 100 when the key is missing. ChaXun_DoWork and DoChaXun ignore this field;
        /// each reads its own value from Global.Items and falls back to -1.
        /// </summary>
        private int maxQueryNum = (!Global.Items.ContainsKey("MaxQueryNum")) ? 100 : (Global.Items["MaxQueryNum"].ToString()).ToInt32();
        /// <summary>
        /// The value "r007" switches the form to single-school mode: only the user's own organ is
        /// offered as school, and grade and class lists are loaded for it.
        /// </summary>
        private string roleid = (!Global.Items.ContainsKey("RoleID")) ? "" : Global.Items["RoleID"].ToString();//保存在全局变量中，
        private string phaseID = (!Global.Items.ContainsKey("SectionID")) ? "" : Global.Items["SectionID"].ToString();
        private string organid = (!Global.Items.ContainsKey("OrganID")) ? "" : Global.Items["OrganID"].ToString();

        /// <summary>
        /// SchoolList holds every entry of type "学校" from the initial combo data.
        /// cb_County_SelectedIndexChanged filters it by HignOrganID to build the school list for
        /// one county.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Filled by GetClentInfo on each valid query click. Paging and export serialize whatever
        /// it holds at that time, so they reuse the filters of the last valid query, not the
        /// current combo values.
        /// </summary>
        RecordNumAttribute p_recordNumAttribute = new RecordNumAttribute();

        /// <summary>
        /// Both events are invoked without a null check by ShowTiShi, the background tasks and the
        /// export dialog. The host must attach handlers before Load, because InitialCombo can
        /// already show messages.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        public delegate System.Drawing.Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();


        #region 分页控件
        /// <summary>
        /// CurrentPageIndex is shared between the query click, the pager callback and the
        /// completion handler. ValueNum is the total row count from the last result; export refuses
        /// to run while it is 0.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        int CurrentPageIndex = 1;
        int ValueNum = 0;

        /// <summary>
        /// Grade and class rows of the selected school, loaded only for role r007, with names
        /// normalized in cb_School_SelectedIndexChanged.
        /// </summary>
        List<classes> SchoolClassList = new List<classes>();
        #endregion
        /// <summary>
        /// Export folder chosen in btn_DaoChu_Click and read later by DaoChu_WorkerCompleted1 to
        /// build the local download path.
        /// </summary>
        string Path = string.Empty;
        public RecordNumbyProjectDetail()
        {
            InitializeComponent();
        }
        private void ResultByOrgan_Load(object sender, EventArgs e)
        {
            // The sign is computed from the raw login values and then encoded, while each single
            // value is encoded on its own. This must happen before InitialCombo, which sends these
            // fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            InitialCombo();
            InitialFenYe();

            // With generation off, only the designer columns show, and each is bound by its
            // DataPropertyName to the row model's properties. The grid stays hidden until load has
            // finished.
            dgv_School.AutoGenerateColumns = false;
            dgv_School.Visible = true;
        }
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            //全局图片
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            //功能模块图片
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        private void InitialFenYe()
        {
            // PageDevice is a Form, so TopLevel must be false before it can be added as a child
            // control of panel_FenYe. It is then sized and anchored to fill that strip.
            FrmFenYe.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = ((((AnchorStyles.Bottom | AnchorStyles.Left)
                            | AnchorStyles.Right)));
            // The pager calls Refresh_PageDevice with the page number the user picked.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }
        /// <summary>
        /// 読分页
        /// </summary>
        /// <param name="number"></param>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // The same filters are queried again for another page; nothing is validated again.
                // The requested page is stored so ChaXun_DoWork can send it and
                // ChaXun_WorkerCompleted can pass it on to the pager.
                CurrentPageIndex = number;
                ProcessOperator frmwaiting = new ProcessOperator();
                frmwaiting.MessageInfo = "正在统计数据。。。。";
                frmwaiting.BackgroundWork = ChaXun_DoWork;
                frmwaiting.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(ChaXun_WorkerCompleted);
                FileViewModel fileModel = new FileViewModel();
                // The form must be hosted two levels below a Main form, since Parent.Parent is
                // cast to Main here.
                frmwaiting.Start(this.GetSizeEvent(), (Main)Parent.Parent, fileModel);
            }
            catch (Exception ex)
            {
                // Errors are sorted by matching the text of the exception message: a closed
                // service channel gives a timeout hint, and anything else gives a generic failure
                // message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("功能加载失败" + "\r\n", "3");
                }
            }
        }
        #region button事件
        //初始化下拉框
        private void InitialCombo()
        {
            try
            {
                // Picks the only designer item of cb_City.
                cb_City.SelectedIndex = 0;
                string backinfo = "";
                backinfo = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                // An error reply stops the whole setup, so every later combo stays unfilled. The
                // service's own text is shown only when it reports a network problem.
                if (backinfo.Contains("ERROR:"))
                {
                    if (backinfo.Contains("网络异常"))
                    {
                        ShowTiShi(backinfo.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }
                    return;
                }
                List<Register_ChaXunViewModel> rm = new List<Register_ChaXunViewModel>();
                rm = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backinfo);
                //获取项目集合
                string e_RoleID = JiaJieMi.EncodeStr(this.roleid);
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                string result = ServicesAPI.Connect(proxy => proxy.InitProjectByOrganID(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_RoleID, e_OrganID));
                List<project> rms_project = new List<project>();
                // An empty reply leaves just the "请选择" placeholder with ProjectID "0". Any error
                // text other than a network error goes to the deserializer; if that throws, the
                // catch shows the generic message.
                if (result.Length > 0)
                {
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3");
                        return;
                    }
                    rms_project = JsonSerializer.DataContractJsonDeserialize<List<project>>(result);
                }
                rms_project.Insert(0, new project() { ProjectID = "0", ProjectName = "请选择" });
                cb_Project.DataSource = rms_project;
                cb_Project.SelectedIndex = 0;
                //获取学校
                string School_HighOrganID = string.Empty;
                List<Register_ChaXunViewModel> districtList = new List<Register_ChaXunViewModel>();
                // The combo data is one flat list, split here by Type into schools ("学校") and
                // addresses ("地址").
                SchoolList = (from s in rm where s.Type == "学校" select s).ToList<Register_ChaXunViewModel>();
                districtList = SchoolList;
                if (roleid == "r007")
                {
                    // A user with role r007 sees only the school whose strID equals organid. With
                    // no match, indexing [0] throws and the load stops in the catch, with a message.
                    districtList = (from s in districtList where s.strID == organid select s).ToList<Register_ChaXunViewModel>();
                    cb_School.DataSource = districtList;
                    cb_School.SelectedIndex = 0;
                    School_HighOrganID = districtList[0].HignOrganID;
                }
                //获取地址信息
                List<Register_ChaXunViewModel> addressList = new List<Register_ChaXunViewModel>();
                addressList = (from s in rm where s.Type == "地址" select s).ToList<Register_ChaXunViewModel>();
                // For role r007 the county list is cut down to the parent of the user's school.
                // The parent id "Org100001" has no matching address entry, so a single synthetic
                // county carrying that id is built instead.
                if (roleid == "r007")
                {
                    if (School_HighOrganID == "Org100001")
                    {
                        addressList = new List<Register_ChaXunViewModel>();
                        Register_ChaXunViewModel tempModel = new Register_ChaXunViewModel();
                        tempModel.strID = "Org100001";
                        tempModel.Name = "-（局属学校）";
                        addressList.Insert(0, tempModel);
                    }
                    else
                    {
                        addressList = (from s in addressList where s.strID == School_HighOrganID select s).ToList<Register_ChaXunViewModel>();
                    }
                }
                // Binding fires cb_County_SelectedIndexChanged, which rebuilds cb_School from the
                // chosen county. This replaces the single-school binding made above for role r007.
                cb_County.DataSource = addressList;
                cb_County.SelectedIndex = 0;
                cb_State.SelectedIndex = 0;
                //加载服务器日期
                DateTime dt = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int now_month = dt.Month;
                int now_year = dt.Year;
                if (now_month == 9 || now_month == 10 || now_month == 11 || now_month == 12)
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
                    num_Start.Maximum = now_year - 1;
                    num_End.Maximum = now_year;
                    cb_Term.Text = "上学期";
                }
                else
                {
                    num_Start.Text = (now_year - 1).ToString();
                    num_End.Text = (now_year).ToString();
                    num_Start.Maximum = now_year - 1;
                    num_End.Maximum = now_year;
                    cb_Term.Text = "下学期";
                }
            }
            catch (Exception)
            {
                ShowTiShi("数据初始化失败，请切换界面重试", "3");
            }
        }
        private void ShowTiShi(string content, string TiShi = "3")//3错误 1正确 2提示 ‘3|1’判断可不可以关闭
        {
            // The caption is "数据统计|" plus the type code. The message is positioned with the host's
            // location and size events.
            MessageHelper.BoxShow("数据统计" + "|" + TiShi, content, this.GetLocationEvent(), GetSizeEvent(), this, false);
        }
        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="nCode">操作类型 1：查询</param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Returns null when the filters are valid and stored in p_recordNumAttribute, and
            // otherwise returns the message to show. An exception, such as a null SelectedValue,
            // becomes "查询失败".
            string res = null;
            try
            {
                int operatorType = nCode;
                switch (operatorType)
                {
                    case 1:
                        // Each check compares the shown text with the "请选择" placeholder, so a
                        // combo that was never filled has empty text and passes.
                        if (cb_County.Text == "请选择")
                        {
                            return "请选择区县";
                        }
                        if (cb_School.Text == "请选择")
                        {
                            return "请选择学校";
                        }
                        if (cb_Grade.Text == "请选择")
                        {
                            return "请选择年级";
                        }
                        if (cb_Project.Text == "请选择")
                        {
                            return "请选择项目类型";
                        }
                        p_recordNumAttribute.ProjectID = cb_Project.SelectedValue.ToString();
                        p_recordNumAttribute.CountyID = cb_County.SelectedValue.ToString();
                        p_recordNumAttribute.SchoolID = cb_School.SelectedValue.ToString();
                        // For example, years 2024 and 2025 with 上学期 give "2024-2025学年 上学期".
                        p_recordNumAttribute.Term = string.Format("{0}-{1}学年 {2}", this.num_Start.Value, this.num_End.Value, cb_Term.Text);
                        // Only role r007 sends grade, class and the class names of the chosen
                        // grade. For other roles these fields keep whatever they held before.
                        if (roleid == "r007")
                        {
                            p_recordNumAttribute.Grade = cb_Grade.Text;
                            p_recordNumAttribute.Class = cb_Class.Text;
                            p_recordNumAttribute.ClassList = new List<string>();
                            p_recordNumAttribute.ClassList = SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();
                        }
                        p_recordNumAttribute.RoleID = roleid;
                        p_recordNumAttribute.ProjectName = cb_Project.Text;
                        p_recordNumAttribute.OrderByState = cb_State.Text;
                        break;
                }
            }
            catch (Exception)
            {
                res = "查询失败";
            }

            return res;
        }
        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string result = GetClentInfo(1);
            if (result != null)
            {
                ShowTiShi(result, "3");
                return;
            }
            try
            {
                // A new query always starts at the first page.
                CurrentPageIndex = 1;
                ProcessOperator frmwaiting = new ProcessOperator();
                frmwaiting.MessageInfo = "正在统计数据。。。。";
                frmwaiting.BackgroundWork = ChaXun_DoWork;
                frmwaiting.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(ChaXun_WorkerCompleted);
                FileViewModel fileModel = new FileViewModel();
                // Starts ChaXun_DoWork in the background; ChaXun_WorkerCompleted runs when it
                // ends.
                frmwaiting.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询失败,请稍后重试";

                    ShowTiShi(content, "3");
                }
            }
        }
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// Used to hand a service reply to the Main form's ReturnResultEvent.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);//声明一个委托,往主页面传值
        /// <summary>
        /// Sends the serialized filters, the page size and the current page to the detail query.
        /// The reply is not returned here: it goes to ReturnResultEvent on the first open Main
        /// form. The event is set to null first, so only that one handler receives the reply.
        /// </summary>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
                string backStr = String.Empty;
                // When the key is missing, -1 is sent as the page size.
                int maxQueryNum = (!Global.Items.ContainsKey("MaxQueryNum")) ? -1 : (Global.Items["MaxQueryNum"].ToString()).ToInt32();
                // Asks for CurrentPageIndex: 1 after a query click, or the page the pager asked
                // for. ChaXun_WorkerCompleted passes the same index to the pager.
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(CurrentPageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                backStr = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordNumByProjectDetail(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));

                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        FormReturnEvent = null;//初始化事件
                        FormReturnEvent += new FormReturnDelegate(((Main)item).ReturnResultEvent);
                        FormReturnEvent(backStr);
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
                    string content = "查询失败,请稍后重试";

                    ShowTiShi(content, "3");
                }
            }
        }
        /// <summary>
        /// Reads the query result from e.ResultInfo. A reply containing "ERROR:" is shown with that
        /// prefix removed. A null reply goes on to Refresh_DataGridView, which treats it as "no
        /// data".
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
                            string content = "统计失败" + "\r\n" + e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(content, "3");
                            return;
                        }
                    }
                    // Passes CurrentPageIndex, so the pager shows the page that was requested.
                    Refresh_DataGridView(e.ResultInfo, CurrentPageIndex);
                }
                else
                {
                    string content = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(content, "3");
                }
            }
            catch (Exception)
            {
                string content = "统计失败,请稍后重试";
                ShowTiShi(content, "3");
            }
        }

        /// <summary>
        /// Runs the non-detail query ChaXun_RecordNumByProject for page 1 and refreshes the grid
        /// directly. Any reply containing "ERROR" counts as a failure here.
        /// </summary>
        private void DoChaXun(object sender, DoWorkEventArgs e)
        {
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
                string backStr = String.Empty;
                int maxQueryNum = (!Global.Items.ContainsKey("MaxQueryNum")) ? -1 : (Global.Items["MaxQueryNum"].ToString()).ToInt32();
                int pageIndex = 1;

                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                backStr = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordNumByProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backStr.Contains("ERROR"))
                {
                    string content = backStr.Substring("ERROR:".Length);
                    ShowTiShi(content, "3");
                    return;
                }
                Refresh_DataGridView(backStr, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询失败,请稍后重试";

                    ShowTiShi(content, "3");
                }
            }
        }
        /// <summary>
        /// 刷新dgv_School
        /// </summary>
        /// <param name="backMessage"></param>
        /// <param name="pageIndex"></param>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // The JSON may carry trailing whitespace or NUL characters, so both are trimmed
                // before it is parsed.
                List<RecordNumByProjectDetailViewModel> rds = new List<RecordNumByProjectDetailViewModel>();
                if (backMessage != null)
                {
                    rds = JsonSerializer.DataContractJsonDeserialize<List<RecordNumByProjectDetailViewModel>>(backMessage.Trim().Trim('\0'));
                    // The page count and row total come from the first row. An empty list makes
                    // FirstOrDefault return null, which throws and ends in the catch with the
                    // generic failure message.
                    int PageCount = rds.FirstOrDefault().PageCount.Value;
                    int DateCount = rds.FirstOrDefault().DateCount.Value;
                    ValueNum = DateCount;
                    FrmFenYe.GetTotalPage(PageCount);
                    FrmFenYe.GetTotalCount(DateCount);
                    // A page index of -1 jumps the pager to the last page; any other value is
                    // shown as given.
                    if (pageIndex == -1)
                    { FrmFenYe.GetNowPage(PageCount); }
                    else
                    { FrmFenYe.GetNowPage(pageIndex); }
                    this.dgv_School.DataSource = rds;
                    dgv_School.ClearSelection();
                }
                else
                {
                    // A null reply clears the grid and sets ValueNum and the pager counts to 0,
                    // which also blocks export.
                    string alertmsg = "查询成功，没有符合条件的数据";
                    ShowTiShi(alertmsg, "1");
                    this.dgv_School.DataSource = new List<RecordNumByProjectViewModel>();
                    this.dgv_School.AutoGenerateColumns = false;
                    ValueNum = 0;
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询失败,请稍后重试";

                    ShowTiShi(content, "3");
                }
            }
        }
        #endregion
        #region 图片渐变
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }
        #endregion

        #region 图片渐变
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        #endregion
        #endregion

        #region CreateParams
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and all its children
                // double-buffered, which reduces flicker when the many controls redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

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

        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end year one above the start year. Setting End fires num_End_ValueChanged,
            // which writes back the same start value. NumericUpDown raises no event for an
            // unchanged value, so the loop stops. For example, Start 2023 sets End 2024, and End
            // then sets Start to 2023 again with no further event.
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            num_Start.Value = num_End.Value - 1;
        }

        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value "0" is the "全部" placeholder, so the school list is left alone for it.
            if (cb_County.SelectedValue.ToString() != "0")
            {
                string HighOrganID = cb_County.SelectedValue.ToString();
                // Schools of the chosen county are those whose HignOrganID equals the county's
                // strID.
                List<Register_ChaXunViewModel> rdListByDistrict = (from s in SchoolList where s.HignOrganID == HighOrganID select s).ToList<Register_ChaXunViewModel>();
                SchoolListByCountyID = (from s in SchoolList where s.HignOrganID == HighOrganID select s).ToList<Register_ChaXunViewModel>();
                // Role r007 keeps only its own school; other roles get a "全部" entry with strID "0"
                // in front.
                if (roleid == "r007")
                {
                    rdListByDistrict = (from s in rdListByDistrict where s.strID == organid select s).ToList<Register_ChaXunViewModel>();
                }
                else
                {
                    Register_ChaXunViewModel rm = new Register_ChaXunViewModel();
                    rm.strID = "0";
                    rm.Name = "全部";
                    rdListByDistrict.Insert(0, rm);
                }
                // Binding fires cb_School_SelectedIndexChanged for the first school in the list.
                cb_School.DataSource = rdListByDistrict;
                cb_School.SelectedIndex = 0;

            }

        }

        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only role r007 loads grades and classes. For other roles cb_Grade and cb_Class
                // stay unfilled.
                if (roleid == "r007")
                {
                    string OrganID = cb_School.SelectedValue.ToString();
                    string e_OrganID = JiaJieMi.EncodeStr(OrganID);
                    string back = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                    if (back.Contains("ERROR:"))
                    {
                        if (back.Contains("网络异常"))
                        {
                            ShowTiShi(back.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("数据初始化失败，请稍后重试", "3");
                        }
                    }
                    else
                    {
                        SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(back);
                        //年级下拉列表
                        List<classes> GradeSource = new List<classes>();
                        //班级下拉列表
                        List<classes> ClassSource = new List<classes>();
                        if (SchoolClassList.Count() > 0)
                        {
                            foreach (classes item in SchoolClassList)
                            {
                                // Names are normalized so they match the grade and class text that
                                // GetClentInfo sends. A trailing "级" is cut from grade names. A
                                // class "3-2班" becomes "3-2", and "05班" becomes "5" when ToInt32
                                // parses it.
                                item.GradeName = item.GradeName.TrimEnd('级');
                                int num = 0;
                                if (item.ClassName.Contains("-"))
                                {
                                    string[] strs = item.ClassName.Split('-');
                                    num = strs[0].ToInt32();
                                    item.ClassName = num + "-" + strs[1].TrimEnd('班');
                                }
                                else
                                {
                                    num = item.ClassName.TrimEnd('班').ToInt32();
                                    item.ClassName = num.ToString();
                                }
                            }
                            // Grouping by grade name keeps one row per grade, in the order each
                            // grade first appears.
                            var list = from s in SchoolClassList group s by s.GradeName into g select g;
                            foreach (IEnumerable<classes> item in list)
                            {
                                GradeSource.Add(item.First());
                            }
                        }
                        //插入信息
                        classes newRecord = new classes
                        {
                            OrganID = "0",
                            GradeName = "请选择",
                            ClassName = "请选择"
                        };
                        // The same placeholder object heads both lists. The class list holds only
                        // this placeholder until a grade is picked and
                        // cb_Grade_SelectedIndexChanged fills it.
                        GradeSource.Insert(0, newRecord);
                        ClassSource.Insert(0, newRecord);
                        cb_Grade.DataSource = GradeSource;
                        cb_Class.DataSource = ClassSource;
                        cb_Grade.SelectedIndex = 0;
                        cb_Class.SelectedIndex = 0;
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
                    ShowTiShi("数据初始化失败，请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// Rebuilds cb_Class from SchoolClassList for the chosen grade name.
        /// </summary>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (roleid == "r007")
                {
                    string strGradeName = cb_Grade.Text;
                    List<classes> rls = new List<classes>();
                    rls = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList<classes>();
                    classes temp = new classes();
                    // With no grade chosen the class placeholder reads "请选择"; with a grade chosen
                    // it reads "全部". GetClentInfo checks only the grade text, so "全部" passes
                    // validation.
                    if (strGradeName == "请选择")
                    {
                        temp = new classes()
                        {
                            OrganID = "0",
                            GradeName = "请选择",
                            ClassName = "请选择"
                        };
                    }
                    else
                    {
                        temp = new classes()
                        {
                            OrganID = "0",
                            GradeName = "请选择",
                            ClassName = "全部"
                        };
                    }

                    rls.Insert(0, temp);
                    cb_Class.DataSource = rls;
                    cb_Class.SelectedIndex = 0;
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
                    ShowTiShi("班级初始化失败", "3");
                }
            }
        }

        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (p_recordNumAttribute == null)
            {
                ShowTiShi("请先进行查询，然后再进行导出", "2");
            }
            else if (ValueNum == 0)
            {
                ShowTiShi("当前没有要进行导出的数据，无需进行导出", "2");
            }
            else
            {
                // The dialog returns "Cancel" when the user aborts.
                Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(), GetSizeEvent(), this);
                if (Path == "Cancel")
                {
                    return;
                }
                // Cuts the last two characters from the string the dialog returned, leaving the
                // folder path.
                Path = Path.Remove(Path.Length - 2, 2);
                string param= JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
                try
                {
                    ProcessOperator frmwaiting = new ProcessOperator();
                    frmwaiting.MessageInfo = "正在导出数据。。。。";
                    frmwaiting.BackgroundWork = DaoChu_DoWork;
                    frmwaiting.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(DaoChu_WorkerCompleted1);
                    FileViewModel fileModel = new FileViewModel();
                    // The filters are stored in FileName here, but DaoChu_DoWork serializes
                    // p_recordNumAttribute again itself.
                    fileModel.FileName = param;
                    frmwaiting.Start(fileModel);
                }
                catch (Exception)
                {
                    ShowTiShi("导出文件失败", "3");
                }
            }
        }
        /// <summary>
        /// Sends the last queried filters to the export call and hands the reply to the Main form's
        /// ReturnResultEvent, the same way ChaXun_DoWork does.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            string param = JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);
            string e_strattributes = JiaJieMi.EncodeStr(param);
            string backStr = ServicesAPI.Connect(proxy => proxy.RecordNumByProjectDetailDaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    FormReturnEvent = null;//初始化事件
                    FormReturnEvent += new FormReturnDelegate(((Main)item).ReturnResultEvent);
                    FormReturnEvent(backStr);
                    break;
                }
            }
        }

        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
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
                            // Errors that are not network errors are shown without their first 11
                            // characters, the length of "ERROR:XinXi".
                            string content = e.ResultInfo.Substring("ERROR:XinXi".Length);
                            ShowTiShi(content, "3");
                        }
                    }
                }
                else
                {
                    // A reply with '-' is split into a server path and a file name. For example,
                    // "dir-report-.xlsx" gives the server path "dir" and the file name
                    // "report.xlsx". This needs at least three parts.
                    if (e.ResultInfo.Contains("-"))
                    {
                        //存在名称
                        string[] all = e.ResultInfo.Split('-');
                        //下载文件
                        ProcessOperator frmwaiting = new ProcessOperator();
                        frmwaiting.MessageInfo = "正在下载文件。。。。";
                        frmwaiting.BackgroundWork = Download_DoWork;
                        frmwaiting.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fileModel = new FileViewModel();
                        fileModel.FileLocalPath = Path + @"\";
                        fileModel.FileServerPath = all[0];
                        fileModel.FileName = all[1] + all[2];
                        frmwaiting.Start(fileModel);
                    }
                    else
                    {
                        // A reply without '-' is used as the file name as given, with no server
                        // path set.
                        ProcessOperator frmwaiting = new ProcessOperator();
                        frmwaiting.MessageInfo = "正在下载文件。。。。";
                        frmwaiting.BackgroundWork = Download_DoWork;
                        frmwaiting.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fileModel = new FileViewModel();
                        fileModel.FileLocalPath = Path + @"\";
                        fileModel.FileName = e.ResultInfo;
                        frmwaiting.Start(fileModel);
                    }
                }
            }
            else
            {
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
        /// Set only while Download_DoWork runs, so only one download form exists at a time.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// 文件下载界面方法传值
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// 文件下载界面方法传值委托
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// Creates a FileUpAndDown form and passes the file model to its DownloadEvent through
        /// DownloadDelegateEvent. The form is then shown, closed and dropped.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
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
        /// Error text is read from the file model, and its "ERROR:" prefix is removed before it is
        /// shown. After a background exception, nothing is shown unless the model carries such an
        /// error.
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
    }

}
