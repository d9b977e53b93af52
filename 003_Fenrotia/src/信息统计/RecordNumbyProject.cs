/*
 * Runs a screen that shows, per project, how many people are recorded and not yet recorded, at
 * county, school or grade/class level depending on the logged-in role id. On load it reads login
 * values from Global.Items, passes them through JiaJieMi.EncodeStr for every service call, shapes
 * the filter controls and grid columns per role, fills the filter combos from the service and
 * embeds a PageDevice pager. A query validates the filters into the shared p_recordNumAttribute,
 * then a ProcessOperator runs ChaXun_DoWork, which sends the filters with CurrentPageIndex;
 * ChaXun_WorkerCompleted hands e.ResultInfo to Refresh_DataGridView, which binds the rows and
 * updates the pager. Export follows the same chain, with a second ProcessOperator that downloads
 * the produced file into a folder the user picks. The combos cascade county → school → grade →
 * class, and grade and class are used only for role "r007".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Inbar.Core;
using AlneDor.ViewModels;
using AlneDor.Attributes;
using Fenrotia.Properties;
using AlneDor;

namespace Fenrotia.信息统计
{
    public partial class RecordNumbyProject : Form
    {
        #region 声明事件

        /// <summary>
        /// Supplied by the host; ShowTiShi and the export folder dialog call it with no null check,
        /// so a handler must be attached before any message can be shown.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Also supplied by the host and called with no null check; its result sizes message boxes
        /// and is passed to ProcessOperator.Start for queries.
        /// </summary>
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        #endregion
        #region 变量参数
        /// <summary>
        /// The e_ fields start empty and are filled in ResultByOrgan_Load, so any service call made
        /// before Load would send empty values.
        /// </summary>
        public string e_strSign = string.Empty;

        public string e_strUserLogin = string.Empty;

        public string e_strPassword = string.Empty;

        public string e_strClientVer = string.Empty;

        public string e_strMac = string.Empty;

        /// <summary>
        /// These initialisers run when the form is constructed, before InitializeComponent, so
        /// Global.Items must already hold the login values; a missing key yields an empty string.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";

        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";

        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";

        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        /// <summary>
        /// Defaults to 100 when the key is missing; ChaXun_DoWork and DoChaXun read the key again
        /// into a local with a default of -1 instead.
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

        /// <summary>
        /// Drives every role branch in this class; only "r007", "r002" and "r001" get their own
        /// handling, and any other value takes the else branches.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

        string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";

        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";

        /// <summary>
        /// Every entry of type "学校" from the Initialcombo reply; cb_County_SelectedIndexChanged
        /// filters it by HignOrganID to fill the school combo.
        /// </summary>
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();

        /// <summary>
        /// Schools whose HignOrganID matches the selected county, rebuilt on each county change and
        /// sent as SchoolList for "r002" and "r001".
        /// </summary>
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();

        /// <summary>
        /// Filled only for "r001": the county entries plus the "Org100001" entry, without the "全部"
        /// row.
        /// </summary>
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();

        /// <summary>
        /// One instance reused across queries; GetClentInfo overwrites only the fields for the
        /// current role, so fields set by an earlier query stay in place.
        /// </summary>
        RecordNumAttribute p_recordNumAttribute = new RecordNumAttribute();

        /// <summary>
        /// Codes passed to GetClentInfo; only UI_CODE_CHAXUN has a case, so any other code returns
        /// null without filling anything.
        /// </summary>
        const int UI_CODE_PAGELOAD = 0;

        const int UI_CODE_CHAXUN = 1;

        const int UI_CODE_PINGJIA = 2;

        const int UI_CODE_TEACHER = 3;

        const int UI_CODE_XIANGQING = 4;

        const int UI_CODE_QINGKONG = 5;

        /// <summary>
        /// Embedded in panel_FenYe by InitialFenYe; its myevent drives Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();

        /// <summary>
        /// The page sent with each query: reset to 1 on a query click and set to the pager's number
        /// on page change.
        /// </summary>
        int CurrentPageIndex = 1;

        /// <summary>
        /// Total row count from the last query reply; export is refused while it is 0.
        /// </summary>
        int ValueNum = 0;

        /// <summary>
        /// Grade and class rows for the selected school (role "r007" only), with names normalised
        /// in cb_School_SelectedIndexChanged and then used to fill the grade and class combos.
        /// </summary>
        List<FenrotiaSystemModel.Model.classes> SchoolClassList = new List<FenrotiaSystemModel.Model.classes>();

        /// <summary>
        /// Folder chosen for export; DaoChu_WorkerCompleted1 appends a backslash to it for the
        /// download.
        /// </summary>
        string Path = string.Empty;

        /// <summary>
        /// Non-null only while Download_DoWork is running a download.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;

        #endregion

        public RecordNumbyProject()
        {
            // Must run before anything touches the controls; Load relies on the columns and combos
            // it creates.
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: role visibility is set before InitialCombo, because InitialCombo's
        /// combo assignments fire the SelectedIndexChanged handlers, and the grid is made visible
        /// only at the end.
        /// </summary>
        private void ResultByOrgan_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain login values first, then each of the four values is
            // encoded separately; all five are sent with the query and export calls.
            e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
            e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);

            InitImage();
            // Role "r007" keeps the grade and class filters and shows grade/class columns; "r002"
            // and "r001" hide those filters and show school or county columns instead.
            if (roleid == "r007")
            {
                this.dgv_School.Columns["CountyName"].Visible = false;
                this.dgv_School.Columns["SchoolName"].Visible = false;
                this.dgv_School.Columns["ProjectName"].Visible = true;
                this.dgv_School.Columns["GradeName"].Visible = true;
                this.dgv_School.Columns["ClassName"].Visible = true;
                this.dgv_School.Columns["RecordedNum"].Visible = true;
                this.dgv_School.Columns["NoRecordedNum"].Visible = true;
                this.dgv_School.Columns["Percent"].Visible = true;

            }
            else if (roleid == "r002")
            {
                this.lab_Class.Visible = false;
                this.lab_Grade.Visible = false;
                this.cb_Class.Visible = false;
                this.cb_Grade.Visible = false;
                this.dgv_School.Columns["CountyName"].Visible = false;
                this.dgv_School.Columns["SchoolName"].Visible = true;
                this.dgv_School.Columns["ProjectName"].Visible = true;
                this.dgv_School.Columns["GradeName"].Visible = false;
                this.dgv_School.Columns["ClassName"].Visible = false;
                this.dgv_School.Columns["RecordedNum"].Visible = true;
                this.dgv_School.Columns["NoRecordedNum"].Visible = true;
                this.dgv_School.Columns["Percent"].Visible = true;
            }
            else if (roleid == "r001")
            {
                this.lab_Class.Visible = false;
                this.lab_Grade.Visible = false;
                this.cb_Class.Visible = false;
                this.cb_Grade.Visible = false;
                this.dgv_School.Columns["CountyName"].Visible = true;
                this.dgv_School.Columns["SchoolName"].Visible = false;
                this.dgv_School.Columns["ProjectName"].Visible = false;
                this.dgv_School.Columns["GradeName"].Visible = false;
                this.dgv_School.Columns["ClassName"].Visible = false;
                this.dgv_School.Columns["RecordedNum"].Visible = true;
                this.dgv_School.Columns["NoRecordedNum"].Visible = false;
                this.dgv_School.Columns["Percent"].Visible = true;
            }
            // Runs with the role already known, so role-specific combo contents and the event
            // cascade that setting their DataSource triggers all see the final roleid.
            InitialCombo();

            InitialFenYe();
            // Columns come only from the designer's DataPropertyName bindings, so extra properties
            // of RecordNumByProjectViewModel do not add columns.
            this.dgv_School.AutoGenerateColumns = false;
            this.dgv_School.Visible = true;
        }

        /// <summary>
        /// Loads the normal-state images; the MouseEnter and MouseLeave handlers swap the query and
        /// export images later.
        /// </summary>
        private void InitImage()
        {
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;

            this.pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");

        }

        /// <summary>
        /// 加载页
        /// </summary>
        private void InitialFenYe()
        {
            // A Form can be put inside a panel only when TopLevel is false; without that
            // Controls.Add throws.
            this.FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            this.FrmFenYe.TopLevel = false;
            this.panel_FenYe.Controls.Add(this.FrmFenYe);
            this.FrmFenYe.Width = this.panel_FenYe.Width;
            this.FrmFenYe.Height = this.panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Each page change on the pager calls Refresh_PageDevice with the requested page
            // number.
            this.FrmFenYe.myevent += new PageDevice.mydelegate(this.Refresh_PageDevice);
            this.FrmFenYe.Show();
        }

        //委托
        public delegate void FormReturnDelegate(string backMessage);
        //事件
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// 翻页的时候会执行的事件
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // Re-runs the last query for a new page without validating again, so it sends whatever
            // p_recordNumAttribute held from the last GetClentInfo call.
            try
            {
                // Set before the work starts so ChaXun_DoWork sends this page and
                // Refresh_DataGridView marks it as current.
                CurrentPageIndex = number;
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在统计数据。。。。";
                processOperator.BackgroundWork = new Action<FileViewModel>(ChaXun_DoWork);
                processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(ChaXun_WorkerCompleted);
                FileViewModel fvm = new FileViewModel();
                // Casts Parent.Parent to Main, so the form must be hosted two levels under a Main
                // form; any other parent throws into the catch below.
                processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fvm);
            }
            catch (Exception e1)
            {
                // The catch matches this exact service-channel message text to show a reconnect
                // hint; any other failure gets the generic text.
                if (e1.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("功能加载失败\r\n",  "3");
            }
        }

        //学校年级班级 初始加载
        private void InitialCombo()
        {
            try
            {
                // cb_City has one designer item, so index 0 is always valid here.
                cb_City.SelectedIndex = 0;

                //院校区县
                string backMessage0 = "";

                // Fetches every county and school entry in one call; entries are later split by
                // Type into "学校" and "地址".
                backMessage0 = ServicesAPI.Connect(proxy => {
                   return proxy.Initialcombo();
                });

                // Any "ERROR:" reply stops initialisation; when it also says "网络异常", the text
                // after the six-character "ERROR:" prefix is shown as is.
                if (backMessage0.Contains("ERROR:"))
                {
                    if (backMessage0.Contains("网络异常"))
                        ShowTiShi(backMessage0.Substring("ERROR:".Length),"3");
                    else
                        ShowTiShi("数据初始化失败，请稍后重试","3");
                    return;
                }

                List<Register_ChaXunViewModel> registerList = new List<Register_ChaXunViewModel>();
                registerList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backMessage0);

                // roleid and organid are encoded only for the project call; the Initialcombo call
                // above takes no arguments.
                string e_RoleID = AlneDor.Helper.JiaJieMi.EncodeStr(roleid);
                string e_OrganID = AlneDor.Helper.JiaJieMi.EncodeStr(organid);

                string backMessage = ServicesAPI.Connect(proxy => {
                    return proxy.InitProjectByOrganID(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,e_RoleID, e_OrganID);
                });


                List<FenrotiaSystemModel.Model.project> projectList = new List<FenrotiaSystemModel.Model.project>();
                // An empty reply leaves projectList empty, so only the "请选择" row is shown; a
                // "网络异常" reply stops initialisation here.
                if (backMessage.Length > 0)
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                        return;
                    }
                    projectList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.project>>(backMessage);
                }
                // The placeholder's text "请选择" is what GetClentInfo checks to refuse a query with
                // no project chosen.
                projectList.Insert(0, new FenrotiaSystemModel.Model.project()
                {
                    ProjectID = "0",
                    ProjectName = "请选择"
                });
                this.cb_Project.DataSource = projectList;
                this.cb_Project.SelectedIndex = 0;
                string School_HighOrganID = string.Empty;
                //区县学校
                List<Register_ChaXunViewModel> OrganList = new List<Register_ChaXunViewModel>();
                // OrganList is the same list object as SchoolList, so the Inserts in the r001 and
                // else branches also add the placeholder row to SchoolList.
                SchoolList = registerList.Where(s => s.Type == "学校").ToList();
                OrganList = SchoolList;

                if (roleid == "r007")
                {
                    // The r007 role sees only the school whose strID equals organid. If none
                    // matches, OrganList[0] throws and the catch at the end stops
                    // initialisation with a message.
                    OrganList = OrganList.Where(s => s.strID == organid).ToList();
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                    //如果是学校用户要先获取学校的父ID
                    School_HighOrganID = OrganList[0].HignOrganID;
                }
                else if (roleid == "r001")
                {
                    Register_ChaXunViewModel newRegister1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "全部"
                    };
                    // For "r001" the school combo is locked on "全部", and the school filter is sent
                    // only through SchoolList and SchoolName.
                    OrganList.Insert(0, newRegister1);
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                    this.cb_School.Enabled = false;
                }
                else
                {
                    Register_ChaXunViewModel newRegister2 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "请选择"
                    };
                    OrganList.Insert(0, newRegister2);
                    this.cb_School.DataSource = OrganList;
                    this.cb_School.SelectedIndex = 0;
                }

                List<Register_ChaXunViewModel> County1 = new List<Register_ChaXunViewModel>();
                // County entries come from the same reply as schools, picked by Type "地址".
                County1 = registerList.Where(s => s.Type == "地址").ToList();



                // Role "r002" sees only the county whose strID equals its own organid; if none
                // matches, SelectedIndex = 0 on an empty list throws and the catch shows the
                // failure message.
                if (roleid == "r002")
                    County1 = County1.Where(s => s.strID == organid).ToList();
                else if (roleid == "r001")
                {
                    Register_ChaXunViewModel newRegister1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "全部"
                    };
                    County1.Insert(0, newRegister1);
                    Register_ChaXunViewModel newRegister2 = new Register_ChaXunViewModel()
                    {
                        strID = "Org100001",
                        Name = "-（局属学校）"
                    };
                    // "Org100001" is given the fixed display name "-（局属学校）" and placed second,
                    // right after "全部".
                    County1.Insert(1, newRegister2);
                    // Keeps every county except the "全部" row, so the "Org100001" entry is included
                    // in CountyList.
                    CountyList = County1.Where(s => s.Name != "全部").ToList();
                }
                else if (roleid == "r007")
                {
                    // For "r007" the county combo holds only the school's parent: either the fixed
                    // "Org100001" entry or the county whose strID equals the school's HignOrganID.
                    if (School_HighOrganID == "Org100001")
                    {
                        County1 = new List<Register_ChaXunViewModel>();
                        Register_ChaXunViewModel newRegister2 = new Register_ChaXunViewModel()
                        {
                            strID = "Org100001",
                            Name = "-（局属学校）"
                        };
                        County1.Insert(0, newRegister2);
                    }
                    else
                        County1 = County1.Where(s => s.strID == School_HighOrganID).ToList();
                }
                // Setting the data source selects index 0 and fires
                // cb_County_SelectedIndexChanged, which refills the school combo for every county
                // id other than "0".
                this.cb_County.DataSource = County1;
                this.cb_County.SelectedIndex = 0;
                //初始化年份和学期
                var now_date = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int now_month = now_date.Month;
                int now_year = now_date.Year;
                // School year and term come from the service time, not the local clock. In months
                // 9–12 of year Y the start year is Y, the end year Y+1 and the term 上学期; in months
                // 1–2 of Y they are Y-1, Y and 上学期; in months 3–8 they are Y-1, Y and 下学期. The
                // maxima stop the user from picking a later school year.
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
            catch (Exception)
            {
                ShowTiShi("数据初始化失败，请切换界面重试", "3");
            }
        }

        /// <summary>
        /// The first argument joins "数据统计|" with the type code, such as "数据统计|3"; this class passes
        /// "3" for failures and "1" or "2" for notices.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
               MessageHelper.BoxShow("数据统计|" + TiShi, content, GetLocationEvent(), GetSizeEvent(),this,false);
        }

        
        /// <summary>
        /// Returns null when the inputs are valid and the attribute is filled, or else the text to
        /// show the user; any exception, such as a null SelectedValue, becomes "查询失败".
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        {
                            // The checks compare displayed text with the placeholder rows inserted
                            // in InitialCombo and the school handler, so renaming a placeholder
                            // silently disables its check.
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
                            // Fills from the current selections. For county and school these are
                            // strID values, and "0" means the 全部 or 请选择 row.
                            this.p_recordNumAttribute.ProjectID = this.cb_Project.SelectedValue.ToString();
                            this.p_recordNumAttribute.CountyID = this.cb_County.SelectedValue.ToString();
                            this.p_recordNumAttribute.SchoolID = this.cb_School.SelectedValue.ToString();
                            // Builds the term label from both year spinners and the term combo:
                            // start 2000, end 2001 and 上学期 give "2000-2001学年 上学期".
                            p_recordNumAttribute.Term = num_Start.Value.ToString()+"-"+ num_End.Value.ToString() +"学年 "+cb_Term.Text;

                            // Only "r007" sends grade, class and the list of class names in the
                            // chosen grade; other roles send school lists and the school name
                            // instead.
                            if (roleid == "r007")
                            {
                                this.p_recordNumAttribute.Grade = this.cb_Grade.Text;
                                this.p_recordNumAttribute.Class = this.cb_Class.Text;
                                this.p_recordNumAttribute.ClassList = new List<string>();
                                // Class names come from SchoolClassList after normalisation, so a
                                // grade "X" with classes "3-2班" and "05班" gives "3-2" and "5".
                                this.p_recordNumAttribute.ClassList = this.SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();
                            }
                            else if (roleid == "r002")
                            {
                                // SchoolListByCountyID reflects the county picked last; it stays
                                // empty if the county never changed to a non-"0" id.
                                this.p_recordNumAttribute.SchoolList = SchoolListByCountyID;
                                this.p_recordNumAttribute.SchoolName = this.cb_School.Text;
                            }
                            else if (roleid == "r001")
                            {
                                this.p_recordNumAttribute.CountyList = CountyList;
                                this.p_recordNumAttribute.SchoolList = SchoolListByCountyID;
                                this.p_recordNumAttribute.SchoolName = this.cb_School.Text;
                            }
                            this.p_recordNumAttribute.RoleID = roleid;
                            this.p_recordNumAttribute.ProjectName = cb_Project.Text;

                        }
                        break;
                    default: break;
                }
                // UI_CODE_CHAXUN and any other code both reach here when nothing failed.
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }
        }

        /// <summary>
        /// Validates first and stops with a message on failure; only valid inputs start the
        /// background query.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string message = null;
            message = GetClentInfo(UI_CODE_CHAXUN);
            if (message != null)
            {
                ShowTiShi(message, "3");
            }
            else
            {
                try
                {
                    // A new query always starts at the first page.
                    CurrentPageIndex = 1;
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在统计数据。。。。";
                    processOperator.BackgroundWork = new Action<FileViewModel>(ChaXun_DoWork);
                    processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(ChaXun_WorkerCompleted);
                    FileViewModel fvm = new FileViewModel();
                    processOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, fvm);


                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    else
                    {
                        string message1 = "查询失败,请稍后重试";
                        ShowTiShi(message1, "3");
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the progress operator's background work. It sends CurrentPageIndex: 1 after a
        /// query click, or the page the pager asked for.
        /// </summary>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {

                // Serialised on each run, so a page change sends the filters from the last
                // validated query.
                var attribute_old = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);

                string backMessage = string.Empty;
                // This local hides the maxQueryNum field and falls back to -1 rather than 100 when
                // the key is missing.
                int maxQueryNum = -1;
                maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(this.CurrentPageIndex.ToString());
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(attribute_old);
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordNumByProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                // The reply is not returned from this method; it is passed to ReturnResultEvent of
                // the first open Main form, and nothing is passed when no Main form is open.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is Main)
                    {
                        // Clearing first leaves exactly one handler, so repeated queries do not
                        // call ReturnResultEvent several times.
                        FormReturnEvent = null;
                        FormReturnEvent += new FormReturnDelegate(((Main)frm).ReturnResultEvent);
                        FormReturnEvent(backMessage);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors here are shown directly from the background work, apart from the
                // completion handler.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    string message1 = "查询失败,请稍后重试";
                    ShowTiShi(message1, "3");
                }
            }
        }

        /// <summary>
        /// Shows errors and stops; otherwise hands e.ResultInfo, which may be null or empty, to
        /// Refresh_DataGridView with the page that was requested.
        /// </summary>
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    // The text after the six-character "ERROR:" prefix is appended to "统计失败"; a
                    // null or empty result skips the check and reaches Refresh_DataGridView.
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            string message = "统计失败\r\n" + e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(message, "3");
                            return;
                        }
                    }

                    Refresh_DataGridView(e.ResultInfo, CurrentPageIndex);
                }
                else
                {
                    // A background exception shows its own message prefixed with "异常:".
                    var ex = e.BackGroundException;
                    string message = "异常:" + ex.Message;
                    ShowTiShi(message, "3");
                }
            }
            catch (Exception)
            {
                string message = "统计失败,请稍后重试";
                ShowTiShi(message, "3");
            }

        }

        /// <summary>
        /// 没有加载条的查询
        /// </summary>
        private void DoChaXun(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs the same query as ChaXun_DoWork but on the calling thread, always for page 1,
            // and refreshes the grid itself instead of going through a completion handler.
            try
            {

                var attribute_old = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);

                string backMessage = string.Empty;
                int maxQueryNum = -1;
                maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                // Fixed at page 1, so this path ignores CurrentPageIndex.
                int pageIndex = 1;

                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageNum = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(attribute_old);
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordNumByProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageNum));
                // Matches "ERROR" without the colon, then still cuts six characters as if ":"
                // followed.
                if (backMessage.Contains("ERROR"))
                {
                    string message = backMessage.Substring("ERROR:".Length);
                    ShowTiShi(message, "3");
                    return;
                }
                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    string message1 = "查询失败,请稍后重试";
                    ShowTiShi(message1, "3");
                }
            }
        }

        /// <summary>
        /// 刷新数据表
        /// </summary>
        /// <param name="backMessage"></param>

        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            // A non-null reply binds rows and updates the pager, and a null reply clears the grid
            // with a notice. In both cases role "r001" is shown county columns when the county
            // combo reads "全部" and school columns otherwise.
            try
            {
                List<RecordNumByProjectViewModel> recordNumList = new List<RecordNumByProjectViewModel>();
                if (backMessage != null)
                {
                    // Whitespace is trimmed first and then trailing or leading NUL characters, so
                    // the JSON parser gets no stray terminators.
                    recordNumList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordNumByProjectViewModel>>(backMessage.Trim().Trim('\0'));
                    // Page and row totals are read from the first row only; an empty list makes
                    // FirstOrDefault return null, the dereference throws and the catch shows
                    // "查询失败,请稍后重试".
                    int pageCount = recordNumList.FirstOrDefault().PageCount.Value;
                    int dataCount = recordNumList.FirstOrDefault().DateCount.Value;
                    ValueNum = dataCount;
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dataCount);
                    // A pageIndex of -1 jumps the pager to the last page (pageCount); any other
                    // value marks that page current.
                    if (pageIndex == -1)
                        FrmFenYe.GetNowPage(pageCount);
                    else
                        FrmFenYe.GetNowPage(pageIndex);
                    // Only "r001" changes columns after a query; other roles keep the layout set
                    // in Load.
                    if (roleid == "r001")
                    {
                        if (this.cb_County.Text == "全部")
                        {
                            this.lab_Class.Visible = false;
                            this.lab_Grade.Visible = false;
                            this.cb_Class.Visible = false;
                            this.cb_Grade.Visible = false;
                            this.dgv_School.Columns["CountyName"].Visible = true;
                            this.dgv_School.Columns["SchoolName"].Visible = false;
                            this.dgv_School.Columns["ProjectName"].Visible = false;
                            this.dgv_School.Columns["GradeName"].Visible = false;
                            this.dgv_School.Columns["ClassName"].Visible = false;
                            this.dgv_School.Columns["RecordedNum"].Visible = true;
                            this.dgv_School.Columns["NoRecordedNum"].Visible = false;
                            this.dgv_School.Columns["Percent"].Visible = true;
                        }
                        else
                        {
                            this.lab_Class.Visible = false;
                            this.lab_Grade.Visible = false;
                            this.cb_Class.Visible = false;
                            this.cb_Grade.Visible = false;
                            this.dgv_School.Columns["CountyName"].Visible = false;
                            this.dgv_School.Columns["SchoolName"].Visible = true;
                            this.dgv_School.Columns["ProjectName"].Visible = false;
                            this.dgv_School.Columns["GradeName"].Visible = false;
                            this.dgv_School.Columns["ClassName"].Visible = false;
                            this.dgv_School.Columns["RecordedNum"].Visible = true;
                            this.dgv_School.Columns["NoRecordedNum"].Visible = false;
                            this.dgv_School.Columns["Percent"].Visible = true;
                        }
                    }
                    // Binding through the designer columns' DataPropertyName; ClearSelection
                    // leaves no row highlighted after the rebind.
                    dgv_School.DataSource = recordNumList;
                    dgv_School.ClearSelection();
                }
                else
                {
                    // This null branch applies the county or school column layout for every role,
                    // unlike the non-null branch, which does it only for "r001".
                    if (this.cb_County.Text == "全部")
                    {
                        this.lab_Class.Visible = false;
                        this.lab_Grade.Visible = false;
                        this.cb_Class.Visible = false;
                        this.cb_Grade.Visible = false;
                        this.dgv_School.Columns["CountyName"].Visible = true;
                        this.dgv_School.Columns["SchoolName"].Visible = false;
                        this.dgv_School.Columns["ProjectName"].Visible = false;
                        this.dgv_School.Columns["GradeName"].Visible = false;
                        this.dgv_School.Columns["ClassName"].Visible = false;
                        this.dgv_School.Columns["RecordedNum"].Visible = true;
                        this.dgv_School.Columns["NoRecordedNum"].Visible = false;
                        this.dgv_School.Columns["Percent"].Visible = true;
                    }
                    else
                    {
                        this.lab_Class.Visible = false;
                        this.lab_Grade.Visible = false;
                        this.cb_Class.Visible = false;
                        this.cb_Grade.Visible = false;
                        this.dgv_School.Columns["CountyName"].Visible = false;
                        this.dgv_School.Columns["SchoolName"].Visible = true;
                        this.dgv_School.Columns["ProjectName"].Visible = false;
                        this.dgv_School.Columns["GradeName"].Visible = false;
                        this.dgv_School.Columns["ClassName"].Visible = false;
                        this.dgv_School.Columns["RecordedNum"].Visible = true;
                        this.dgv_School.Columns["NoRecordedNum"].Visible = false;
                        this.dgv_School.Columns["Percent"].Visible = true;
                    }

                    // An empty reply is a success notice (type "1"), and ValueNum = 0 makes the
                    // export button refuse.
                    string message = "查询成功，没有符合条件的数据";
                    ShowTiShi(message, "1");
                    dgv_School.DataSource = new List<RecordNumByProjectViewModel>();
                    dgv_School.AutoGenerateColumns = false;
                    ValueNum = 0;
                    // The pager is reset to page 0 and a total of 0.
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    string message1 = "查询失败,请稍后重试";
                    ShowTiShi(message1, "3");
                }
            }
        }

        /// <summary>
        /// The hover handlers only swap the button images between the "-悬停点击" and "-原" variants.
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Read by WinForms whenever the window handle is created; the base parameters are kept and
        /// one extra bit is set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams arg = base.CreateParams;
                // Sets extended window style bit 0x02000000 in addition to whatever the base class
                // set, applied to this form and its child painting.
                arg.ExStyle |= 0x02000000;
                return arg;
            }
        }

        /// <summary>
        /// 心跳
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void ResultByOrgan_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }

        /// <summary>
        /// The two spinners stay exactly one year apart: changing one sets the other, whose handler
        /// then writes back the same value, and NumericUpDown raises ValueChanged only on an actual
        /// change, so the loop stops after one round.
        /// </summary>
        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // Setting a value outside Minimum..Maximum throws; with num_End's maximum at start
            // maximum + 1 from InitialCombo, any allowed start year fits.
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of num_Start_ValueChanged: the start year follows the end year minus one.
            num_Start.Value = num_End.Value - 1;
        }
        /// <summary>
        /// 区县变化
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A county id of "0" (the "全部" row) leaves the school combo as it is.
            if (this.cb_County.SelectedValue.ToString() != "0")
            {
                string HighOrganID = this.cb_County.SelectedValue.ToString();
                List<Register_ChaXunViewModel> OrganList = new List<Register_ChaXunViewModel>();
                // Placeholder rows that were inserted into SchoolList have no matching
                // HignOrganID, so they drop out here.
                OrganList = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                SchoolListByCountyID = SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList();
                // Role "r007" keeps only its own school under the county; every other role gets
                // "全部" with strID "0" first.
                if (roleid == "r007")
                    OrganList = OrganList.Where(s => s.strID == organid).ToList();
                else
                {
                    Register_ChaXunViewModel newRegister1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "全部"
                    };
                    OrganList.Insert(0, newRegister1);
                }
                // Setting the data source fires cb_School_SelectedIndexChanged, which for "r007"
                // reloads grades and classes.
                this.cb_School.DataSource = OrganList;
                this.cb_School.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// 学校变化
        /// </summary>
        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Grades and classes are loaded only for "r007"; other roles never show these
                // combos.
                if (roleid != "r007")
                    return;
                // A null SelectedValue throws here and lands in the catch with the initialisation
                // failure message.
                string OrganID = this.cb_School.SelectedValue.ToString();

                string e_OrganID = AlneDor.Helper.JiaJieMi.EncodeStr(OrganID);
                string backMessage = ServicesAPI.Connect(proxy =>
                {
                    return proxy.GetGradeAndClass(e_OrganID);
                });

                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    else
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    return;
                }

                // Replaces SchoolClassList for the chosen school; cb_Grade_SelectedIndexChanged
                // and GetClentInfo read it afterwards.
                SchoolClassList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.classes>>(backMessage);
                List<FenrotiaSystemModel.Model.classes> GradeList = new List<FenrotiaSystemModel.Model.classes>();
                List<FenrotiaSystemModel.Model.classes> ClassList = new List<FenrotiaSystemModel.Model.classes>();
                if (SchoolClassList.Count() > 0)
                {
                    foreach (var item in SchoolClassList)
                    {
                        // Trailing "级" is dropped, so grade "X级" becomes "X"; the class list in
                        // GetClentInfo is matched against this trimmed name.
                        item.GradeName = item.GradeName.TrimEnd('级');
                        int classint = 0;
                        // A class name with "-" keeps the part after it minus "班", and the part
                        // before it becomes a number without leading zeros: "03-2班" gives "3-2".
                        if (item.ClassName.Contains("-"))
                        {
                            string[] classP = item.ClassName.Split('-');
                            classint = classP[0].ToInt32();
                            item.ClassName = classint + "-" + classP[1].TrimEnd('班');
                        }
                        else
                        {
                            // Without "-", trailing "班" is dropped and the number is reformatted:
                            // "05班" gives "5".
                            classint = item.ClassName.TrimEnd('班').ToInt32();
                            item.ClassName = classint.ToString();
                        }
                    }
                    // Grouping keeps grades in first-seen order, and the first row of each group
                    // stands for that grade in the grade combo.
                    var OrderList = SchoolClassList.GroupBy(s => s.GradeName, s => s);
                    foreach (var item in OrderList)
                    {
                        GradeList.Add(item.First());
                    }
                }
                // The same placeholder object heads both lists; its "请选择" grade text is what
                // GetClentInfo rejects.
                FenrotiaSystemModel.Model.classes newSchool1 = new FenrotiaSystemModel.Model.classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                GradeList.Insert(0, newSchool1);
                ClassList.Insert(0, newSchool1);
                this.cb_Grade.DataSource = GradeList;
                this.cb_Class.DataSource = ClassList;
                this.cb_Grade.SelectedIndex = 0;
                this.cb_Class.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("数据初始化失败，请稍后重试", "3");
            }
        }

        /// <summary>
        /// 年级变化
        /// </summary>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Class lists are rebuilt only for "r007".
                if (roleid != "r007")
                    return;

                string strGradeName = this.cb_Grade.Text;
                List<FenrotiaSystemModel.Model.classes> ClassList = new List<FenrotiaSystemModel.Model.classes>();
                // Classes are matched by the trimmed grade name produced in
                // cb_School_SelectedIndexChanged.
                ClassList = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList();
                //班级
                FenrotiaSystemModel.Model.classes newSchool1 = new FenrotiaSystemModel.Model.classes();
                // With no grade chosen the class placeholder reads "请选择"; with a grade chosen it
                // reads "全部", so the user can query the whole grade.
                if (strGradeName == "请选择")
                {
                    newSchool1 = new FenrotiaSystemModel.Model.classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "请选择"
                    };
                }
                else
                {
                    newSchool1 = new FenrotiaSystemModel.Model.classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "全部"
                    };
                }
                ClassList.Insert(0, newSchool1);
                this.cb_Class.DataSource = ClassList;
                this.cb_Class.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    string message = "班级初始化失败";
                    ShowTiShi(message, "3");
                }
            }
        }


        /// <summary>
        /// Export is refused until a query has returned rows (ValueNum above 0); it sends the
        /// filters from the last validated query.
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
            // "Cancel" means the dialog was closed without a choice; any other result has its last
            // two characters removed before being used as the folder.
            Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(), GetSizeEvent(),this);
            if (Path == "Cancel")
                return;
            Path = Path.Remove(Path.Length - 2, 2);


            // Stored in fvm.FileName, while DaoChu_DoWork serialises p_recordNumAttribute again
            // itself rather than reading this value.
            var attribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);

            try
            {
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在导出数据。。。。";
                processOperator.BackgroundWork = new Action<FileViewModel>(DaoChu_DoWork);
                processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(DaoChu_WorkerCompleted1);
                FileViewModel fvm = new FileViewModel();
                // This ProcessOperator.Start call takes only the view model, without the size and
                // Main parent given for queries.
                fvm.FileName = attribute;
                processOperator.Start(fvm);
            }
            catch (Exception)
            {
                ShowTiShi("导出文件失败", "3");
            }

        }

        /// <summary>
        /// Asks the service to produce the export file; like ChaXun_DoWork, it passes the reply to
        /// the first open Main form's ReturnResultEvent instead of returning it.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            var attribute_old = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_recordNumAttribute);


            string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(attribute_old);
            string backMessage = ServicesAPI.Connect(proxy =>
            {
                return proxy.RecordNumByProjectDaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes);
            });

            // Clearing FormReturnEvent first keeps a single handler, the same as in ChaXun_DoWork.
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

        /// <summary>
        /// Reads the export reply: errors are shown, and anything else is taken as a file reference
        /// and starts a second ProcessOperator that downloads it into Path.
        /// </summary>
        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                // "网络异常" errors show the text after "ERROR:"; other errors skip the eleven
                // characters of "ERROR:XinXi".
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        if (e.ResultInfo.Contains("网络异常"))
                        {
                            string message1 = e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(message1, "3");
                        }
                        else
                        {
                            string message1 = e.ResultInfo.Substring("ERROR:XinXi".Length);
                            ShowTiShi(message1, "3");
                        }
                    }

                }
                else
                {
                    // A reply with "-" is split into a server path (part 0) and a file name made
                    // of parts 1 and 2: "a-b-c" gives server path "a" and name "bc". A reply with
                    // only one "-" leaves part 2 missing and throws.
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] file = e.ResultInfo.Split('-');
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载文件。。。。";
                        processOperator.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                        processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fvm = new FileViewModel();
                        fvm.FileLocalPath = Path + "\\";
                        fvm.FileServerPath = file[0];
                        fvm.FileName = file[1] + file[2];
                        processOperator.Start(fvm);
                    }
                    else
                    {
                        // Without "-", the whole reply is the file name and no server path is set.
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载文件。。。。";
                        processOperator.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                        processOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fvm = new FileViewModel();
                        fvm.FileLocalPath = Path + "\\";
                        fvm.FileName = e.ResultInfo;
                        processOperator.Start(fvm);
                    }
                }
            }
            else
            {
                // A background exception gives a generic failure notice only when ResultInfo
                // carries "ERROR:"; otherwise nothing is shown.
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
        /// Cleared and set to one handler for each download in Download_DoWork.
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// Creates a FileUpAndDown form, passes it the file details through DownloadEvent, shows
        /// and closes it, then resets the field.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // While a download is in progress the field is non-null, so a second call does
            // nothing.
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
        /// A download error carried in FileViewModel.ErrorInfo is shown without its "ERROR:"
        /// prefix; otherwise, when there was no exception, success is reported.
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
                // After a background exception a message appears only if ErrorInfo carries
                // "ERROR:".
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }

            }
        }
    }
}
