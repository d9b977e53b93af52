/*
 * Shows school-year evaluation statistics in a borderless form. On load it encodes the stored
 * login values, asks the service for the filter options this role may use and fills the combo
 * boxes, then runs a first query without a success message. Choosing a phase rebuilds the grade
 * list, and choosing a grade sets the allowed school-year range and, for r007, narrows the class
 * list. The query button checks the year boxes, packs the filters into a ResultByOrgan_ChaXun,
 * sends it encoded to ChaXun_ResultByYear, and passes the JSON reply to the grid and a drawn bar
 * chart. Export writes a title, the grid rows and a chart image into a Word document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlneDor.Helper;
using AlneDor;
using Inbar.Core.Json;
using System.Data.SQLite;
using System.IO;
using System.Net.NetworkInformation;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using Body = DocumentFormat.OpenXml.Wordprocessing.Body;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using DocumentFormat.OpenXml;
using MediaReduce;
using System.Drawing.Imaging;
using pic = DocumentFormat.OpenXml.Drawing.Pictures;
using drawing = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using path = System.IO.Path;
using FenrotiaSystemModel.Model;

namespace Fenrotia.评价结果统计
{
    /// <summary>
    /// 按学年评价结果统计界面窗体
    /// </summary>
    public partial class ResultByYear : Form
    {
        #region  公共变量定义
        /// <summary>
        /// 坐标获取委托
        /// </summary>
        /// <returns>返回坐标</returns>
        public delegate System.Drawing.Point GetLocationDelegate();
        /// <summary>
        /// 坐标获取事件
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// 大小获取委托
        /// </summary>
        /// <returns>返回大小</returns>
        public delegate System.Drawing.Size GetSizeDelegate();
        /// <summary>
        /// 大小获取事件
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 主界面
        /// </summary>
        public delegate void ShowMainForm();
        /// <summary>
        /// 显示主界面事件
        /// </summary>
        public event ShowMainForm ShowMainFormEvent;

        /// <summary>
        /// Encoded copies of the credential values below. ResultByYear_Load fills them, and they
        /// are the first five arguments of InitResultInfo and ChaXun_ResultByYear. They stay empty
        /// until Load has run.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// Codes for GetClentInfo. Only UI_CODE_CHAXUN has checks; UI_CODE_PAGELOAD reaches the
        /// default branch and returns null, which means "nothing to report".
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;

        /// <summary>
        /// 用户
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// 密码
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        /// <summary>
        /// mac
        /// </summary>
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        /// <summary>
        /// 版本号
        /// </summary>
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// 最大查询数
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// 角色ID
        /// </summary>
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        /// <summary>
        /// Taken from the SectionID entry of Global.Items when the form is constructed. The r007
        /// branch of InitCombo compares it with each PhaseID to narrow the phase list.
        /// </summary>
        string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        /// <summary>
        /// Query object that GetClentInfo rebuilds for the current role and btn_ChaXun_Click
        /// serializes. It keeps its last value between clicks.
        /// </summary>
        ResultByOrgan_ChaXun p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
        /// <summary>
        /// Entrance years for the selected phase, rebuilt from scratch on each phase change.
        /// </summary>
        List<int> GradeList = new List<int>();
        /// <summary>
        /// School-year labels of the form "G-E学年", rebuilt on each grade change. Only the last
        /// entry is read, to set the year limits.
        /// </summary>
        List<string> StudyYearList = new List<string>();
        /// <summary>
        /// Class list from the service. Only the r007 branch of InitCombo assigns it, and
        /// cb_Grade_SelectedIndexChanged filters it by grade. For other roles it stays empty.
        /// </summary>
        List<classes> ClassList = new List<classes>();
        #endregion

        #region  自定义变量
        /// <summary>
        /// Export folder chosen in btn_DaoChu_Click. Because this member is named Path, it hides
        /// System.IO.Path inside the class, so Path.Remove and Path.Length act on this string and
        /// the file imports System.IO.Path under the alias path.
        /// </summary>
        string Path = string.Empty;
        /// <summary>
        /// File path returned by OrganChart.ExportChart. WriteToWord copies that file into the
        /// document and deletes it in its finally block.
        /// </summary>
        string ImagePath = string.Empty;
        /// <summary>
        /// Title that Refresh_Table builds for the current role. ExportChart reuses it, so an
        /// export carries the title of the last query, not of the filters now on screen.
        /// </summary>
        string ChartTitle = string.Empty;
        /// <summary>
        /// 错误信息
        /// </summary>
        string ErrorMessage = string.Empty;
        /// <summary>
        /// 是否显示
        /// </summary>
        bool IFShow = true;
        /// <summary>
        /// 数据集合
        /// </summary>
        List<ResultByCounty> DataList=new List<ResultByCounty>();
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResultByYear()
        {
            // Creates the controls and wires the event handlers declared in the designer part. It
            // must run before any control below is touched.
            InitializeComponent();
        }
        #endregion
        #region 页面加载
        /// <summary>
        /// 窗体载入事件加载方法
        /// </summary>
        /// <param name="sender">载入that对象</param>
        /// <param name="e">当前事件</param>
        private void ResultByYear_Load(object sender, EventArgs e)
        {
            //数据加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            // The sign is computed from the plain values first, then each value is encoded on its
            // own. All five must be ready before InitCombo, because its service call sends them.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // InitImage and InitCombo run before the IFShow test because InitCombo is where IFShow
            // can become false, when r007 has no classes.
            InitImage();//初始化图片
            InitCombo();//初始化控件
            if (IFShow)
            {
                // Columns come from the designer with DataPropertyName bindings. Turning auto
                // generation off keeps other properties of the bound items from adding columns.
                dgv_Record.AutoGenerateColumns = false;//列表数据不自动生成
                ChartStyle();
                // Passing null for e makes btn_ChaXun_Click skip its success message, so the first
                // query loads silently. Validation and failure messages still appear.
                btn_ChaXun_Click(null,null);
            }
        }
        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch makes each background image fill its control, whatever the image's own pixel
            // size.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;

            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;

            // Images are loaded by name and extension through ImageHelper. The query and export
            // buttons start with their "-原" images, and the mouse enter and leave handlers swap
            // them.
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            panel6.BackgroundImage = ImageHelper.GetImage("横条", "png");

            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        /// <summary>
        /// 初始化学年
        /// </summary>
        private void InitialStudyYear()
        {
            // Server time, not the local clock, decides which school year and term are current.
            DateTime now = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
            //判断是上学期还是下学期
            int month = now.Month;
            int year = now.Year;
            // September to December is the first term of school year Y to Y+1. Example: in October
            // of year Y the boxes read Y and Y+1 and are capped there, so later years cannot be
            // picked.
            if (month == 9 || month == 10 || month == 11 || month == 12)//认为是上学期
            {
                num_Start.Text = year.ToString();
                num_End.Text = (year + 1).ToString();
                num_Start.Maximum = year;
                num_End.Maximum = year + 1; 
                // Setting Text on this DropDownList combo selects the term item with the same text
                // from the list InitCombo bound.
                cb_Term.Text = "上学期";
            }
            else if (month == 2 || month == 1)
            {
                // January and February still belong to the first term, but of the school year that
                // began the previous calendar year, so the boxes read Y-1 and Y.
                num_Start.Text = (year-1).ToString();
                num_End.Text = year.ToString();
                num_Start.Maximum = year - 1;
                num_End.Maximum = year;
                cb_Term.Text = "上学期";
            }
            else
            {
                // March to August is treated as the second term of Y-1 to Y, with the same limits
                // as January and February.
                num_Start.Text = (year-1).ToString();
                num_End.Text = year.ToString();
                num_Start.Maximum = year - 1;
                num_End.Maximum = year;
                cb_Term.Text = "下学期";
            }
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitCombo()
        {
            try
            {
                // The login is encoded again here and passed as the user to look up, in addition
                // to the encoded credential copy.
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                //function 字段传功能模块名称
                string e_FunctionName = JiaJieMi.EncodeStr("按学年");
                // InitResultInfo returns either JSON for ResultByOrganInfo or a string containing
                // "ERROR:".
                string backmessage = ServicesAPI.Connect(proxy => proxy.InitResultInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin, e_FunctionName));
                if (!backmessage.Contains("ERROR:"))
                {
                    // The three role branches differ in which filters are fixed. r001 picks a
                    // county, with school and class fixed to "全部". r002 has the county fixed and
                    // picks a school. r007 has county and school fixed and picks a class. Any
                    // other role ID binds nothing, so the designer placeholder items stay.
                    if (roleid == "r001")
                    {
                        ResultByOrganInfo info = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(backmessage);
                        cb_Project.DataSource = info.projectList;
                        // cb_Way keeps its five designer items; the first one is selected here.
                        cb_Way.SelectedIndex = 0;
                        // The single city is wrapped in a one-item list and the combo is disabled,
                        // so it is shown but cannot change.
                        List<string> cityList = new List<string>();
                        cityList.Add(info.city);
                        cb_City.DataSource = cityList;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        cb_County.DataSource = info.countyList;
                        cb_County.SelectedIndex = 0;
                        // "全部" is the only school entry and the combo is disabled. GetClentInfo
                        // does not send a SchoolID for this role.
                        List<string> schooList = new List<string>();
                        schooList.Add("全部");
                        cb_School.DataSource = schooList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                        // Binding the phase list raises cb_Phase_SelectedIndexChanged. That
                        // handler fills the grade combo, and through it the year limits.
                        cb_Phase.DataSource = info.phaseList;
                        cb_Phase.SelectedIndex = 0;

                        // This local list shadows the ClassList field, so the field stays empty
                        // for this role. The combo only shows "全部" and is disabled.
                        List<string> ClassList = new List<string>();
                        ClassList.Add("全部");
                        cb_Class.DataSource = ClassList;
                        cb_Class.SelectedIndex = 0;
                        cb_Class.Enabled = false;
                        // These term choices replace the designer placeholders. "全部" is selected
                        // here, but InitialStudyYear later selects a specific term by its text.
                        List<string> TermList = new List<string>();
                        TermList.Add("全部");
                        TermList.Add("上学期");
                        TermList.Add("下学期");
                        cb_Term.DataSource = TermList;
                        cb_Term.SelectedIndex = 0;
                    }
                    else if (roleid == "r002")
                    {
                        // Parses the reply the same way as the r001 branch. Here the county is
                        // fixed and the school list from the reply can be chosen.
                        ResultByOrganInfo info = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(backmessage);
                        cb_Project.DataSource = info.projectList;
                        cb_Way.SelectedIndex = 0;
                        List<string> cityList = new List<string>();
                        cityList.Add(info.city);
                        cb_City.DataSource = cityList;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        cb_County.DataSource = info.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;
                        // Unlike r001, the real school list from the reply is bound, and its
                        // SelectedValue becomes SchoolID in GetClentInfo.
                        cb_School.DataSource = info.schoolList;
                        cb_School.SelectedIndex = 0;
                        List<string> ClassList = new List<string>();
                        ClassList.Add("全部");
                        cb_Class.DataSource = ClassList;
                        cb_Class.SelectedIndex = 0;
                        cb_Class.Enabled = false;
                        cb_Phase.DataSource = info.phaseList;
                        cb_Phase.SelectedIndex = 0;

                        List<string> TermList = new List<string>();
                        TermList.Add("全部");
                        TermList.Add("上学期");
                        TermList.Add("下学期");
                        cb_Term.DataSource = TermList;
                        cb_Term.SelectedIndex = 0;
                    }
                    else if (roleid == "r007")
                    {
                        // The r007 branch fixes county and school and drives the class combo from
                        // the reply's class list.
                        ResultByOrganInfo info = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(backmessage);
                        cb_Project.DataSource = info.projectList;
                        cb_Way.SelectedIndex = 0;
                        List<string> cityList = new List<string>();
                        cityList.Add(info.city);
                        cb_City.DataSource = cityList;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        cb_County.DataSource = info.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;
                        cb_School.DataSource = info.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;//不是组织角色时学校信息不可选
                        // With no classes this form cannot query. IFShow false makes Load skip the
                        // first query, and ResultByYear_Shown shows ErrorMessage and disables both
                        // buttons. Returning here also skips InitialStudyYear.
                        if (info.classList.Count == 0)
                        {
                            //报警对话框，并且禁止点击任何按钮
                            IFShow = false;
                            ErrorMessage = "未添加班级，请先进入班级管理功能添加班级信息";
                            return;
                        }
                        else
                        {
                            //为了与组织管理功能中一致将年级去掉字前面的0
                            foreach (var item in info.classList)
                            {
                                // Each name is rewritten as an integer grade plus its suffix.
                                // "03-2" splits into "03" and "2" and becomes "3-2". "05班" loses
                                // its trailing 班, parses to 5 and becomes "5班". Only the first two
                                // parts of a hyphenated name are kept.
                                int num = 0;
                                if (item.ClassName.Contains("-"))
                                {
                                    string[] sections = item.ClassName.Split('-');
                                    num =  sections[0].ToInt32();
                                    item.ClassName = num + "-" + sections[1];
                                }
                                else
                                {
                                    num = item.ClassName.TrimEnd('班').ToInt32();
                                    item.ClassName = num + "班";
                                }
                            }
                            // The combo is bound to all classes first.
                            // cb_Grade_SelectedIndexChanged then replaces it with the classes of
                            // the selected grade.
                            cb_Class.DataSource = info.classList;
                            cb_Class.SelectedIndex = 0;
                            // Stored in the field before the phase list is bound, because binding
                            // the phase triggers the grade handler, which filters this field.
                            ClassList = info.classList;
                            // Only the phase that matches the stored SectionID is offered. If none
                            // matches, every phase from the reply is kept.
                            List<studyingphase> studyingphaseList =
                                info.phaseList.Where(s => s.PhaseID == phaseID).ToList();
                            if (studyingphaseList.Count() > 0)
                            {
                                cb_Phase.DataSource = studyingphaseList;
                            }
                            else
                            {
                                cb_Phase.DataSource = info.phaseList;
                            }

                            cb_Phase.SelectedIndex = 0;

                            List<string> TermList = new List<string>();
                            TermList.Add("全部");
                            TermList.Add("上学期");
                            TermList.Add("下学期");
                            cb_Term.DataSource = TermList;
                            cb_Term.SelectedIndex = 0;
                        }
                    }
                    // Runs after the phase and grade handlers, so the year values and Maximum
                    // limits it sets replace those the grade handler derived.
                    InitialStudyYear();//初始化学年
                }
                else
                {
                    // On a reply containing "ERROR:" the combos stay unbound and only a retry
                    // message is shown.
                    ShowTiShi("数据初始化失败，请切换页面后重试", "3");
                }
            }
            catch (Exception ex)
            {
                // This exact service-channel text, about a session closed by server shutdown, is
                // reported as a timeout. Any other exception text is shown as is.
                if(ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }
        /// <summary>
        /// 图表样式设置
        /// </summary>
        private void ChartStyle()
        {
            // The chart is a picture drawn by OrganChart.DrawChart (MS Chart does not work under
            // Mono): one group of 3, 2 and 1 star bars per school year, in that order and colour.
            chart_County.BackColor = Color.White;
            // Normal mode draws the image unscaled from the top-left corner. Refresh_Table draws
            // it at chart_County.Size, so it fills the box exactly.
            chart_County.SizeMode = PictureBoxSizeMode.Normal;
        }
        /// <summary>
        /// 弹出提示消息
        /// </summary>
        /// <param name="content">消息内容</param>
        private void ShowTiShi(string content,string TiShi="3")
        {
            // GetLocationEvent and GetSizeEvent are invoked directly, so showing any message
            // before the host subscribes to both throws NullReferenceException. Callers pass "1"
            // after a successful action and the default "3" otherwise, and the value is joined to
            // the caption after a bar.
            MessageHelper.BoxShow("项目评价|"+TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        #region  控件相关事件方法
        /// <summary>
        /// 学段选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            //年级配置
            GradeList = new List<int>();
            // Server time is fetched again, with a fresh service call on every phase change.
            DateTime nowTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
            int year = nowTime.Year;
            int month = nowTime.Month;
            // Before September the newest class entered in the previous year. Example: in May of
            // year Y, 小学 gives six entrance years, Y-1 down to Y-6. From September on it gives Y
            // down to Y-5.
            if (cb_Phase.Text == "小学")
            {
                for (int i = 0; i < 6; i++)
                {
                    if (month < 9)
                    {
                        int num = year - 1;
                        GradeList.Add(num - i);
                    }
                    else
                    {
                        GradeList.Add(year - i);
                    }
                }
            }
            else if (cb_Phase.Text == "初中"||cb_Phase.Text == "高中")
            {
                // 初中 and 高中 list three entrance years, with the same September rule.
                for (int i = 0; i < 3; i++)
                {
                    if (month < 9)
                    {
                        int num = year - 1;
                        GradeList.Add(num - i);
                    }
                    else
                    {
                        GradeList.Add(year - i);
                    }
                }
            }

            // Each year becomes a label such as "Y级". cb_Grade_SelectedIndexChanged and
            // GetClentInfo later trim the 级 off to get the number back.
            List<string> GradeStrList = new List<string>();
            foreach (var item in GradeList)
            {
                GradeStrList.Add(item + "级");
            }
            // Binding and selecting the first grade triggers cb_Grade_SelectedIndexChanged, which
            // sets the year limits for that grade.
            cb_Grade.DataSource = GradeStrList;
            cb_Grade.SelectedIndex = 0;
        }
        /// <summary>
        /// 年级选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                StudyYearList = new List<string>();
                int startYear = 0, endYear = 0;
                // The grade label is "G级", so trimming 级 leaves the entrance year G as an integer.
                int yearGrade = cb_Grade.Text.TrimEnd('级').ToInt32();
                //时间控制
                DateTime nowTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int nowyear = nowTime.Year;
                int nowMonth = nowTime.Month;
                if (cb_Phase.Text == "小学")
                {
                    // For a class that entered before this year, the loop adds "G-(G+i)学年" for
                    // growing i. It stops once the previous label already ends at the end of the
                    // current school year. Example: G = Y-2 in May adds "G-(G+1)学年" and
                    // "G-(G+2)学年", whose end is Y, then breaks. The loop bound caps the list at
                    // six labels.
                    if (yearGrade < nowyear)
                    {
                        for (int i = 1; i <= 6; i++)
                        {
                            if (nowMonth < 9)
                            {
                                // endYear still holds the previous iteration's end, 0 before the
                                // first pass, so this test runs before the next label is built.
                                if (endYear == nowyear)
                                {
                                    break;
                                }
                                else
                                {
                                    startYear = yearGrade;
                                    endYear = yearGrade + i;
                                    string year = startYear + "-" + endYear + "学年";
                                    StudyYearList.Add(year);
                                }
                            }
                            else
                            {
                                // From September on, the running school year ends next calendar
                                // year, so the loop goes one step further. Example: G = Y-1 in
                                // October adds labels ending at Y and Y+1.
                                if (endYear == nowyear + 1)
                                {
                                    break;
                                }
                                else
                                {
                                    startYear = yearGrade;
                                    endYear = yearGrade + i;
                                    string year = startYear + "-" + endYear + "学年";
                                    StudyYearList.Add(year);
                                }

                            }

                        }
                    }
                    else if (yearGrade == nowyear)
                    {
                        // A class that entered this year gets the single label "G-(G+1)学年". A
                        // later entrance year adds nothing.
                        startYear = yearGrade;
                        endYear = yearGrade + 1;
                        string year = startYear + "-" + endYear + "学年";
                        StudyYearList.Add(year);
                    }
                }
                else if (cb_Phase.Text == "初中" || cb_Phase.Text == "高中")
                {
                    if (yearGrade < nowyear)
                    {
                        // Same loop as for 小学, with at most three labels for 初中 and 高中.
                        for (int i = 1; i <= 3; i++)
                        {
                            if (nowMonth < 9)
                            {
                                if (endYear == nowyear)
                                {
                                    break;
                                }
                                else
                                {
                                    startYear = yearGrade;
                                    endYear = yearGrade + i;
                                    string year = startYear + "-" + endYear + "学年";
                                    StudyYearList.Add(year);
                                }
                            }
                            else
                            {
                                if (endYear == nowyear + 1)
                                {
                                    break;
                                }
                                else
                                {
                                    startYear = yearGrade;
                                    endYear = yearGrade + i;
                                    string year = startYear + "-" + endYear + "学年";
                                    StudyYearList.Add(year);
                                }

                            }

                        }
                    }
                    else if (yearGrade == nowyear)
                    {
                        startYear = yearGrade;
                        endYear = yearGrade + 1;
                        string year = startYear + "-" + endYear + "学年";
                        StudyYearList.Add(year);
                    }
                }

                //修改Numberic绑定的值
                string lastYearStr = StudyYearList.Last();
                // Characters 5 to 8 of "G-E学年" are E when both years have four digits, so lastYear
                // is the end of the last label, Y in the May example. An empty list makes Last()
                // throw, and the empty catch then leaves the limits and class list as they were.
                int lastYear = lastYearStr.Substring(5,4).ToInt32();
                // The start box may range from G to lastYear-1 and the end box from G+1 to
                // lastYear. Changing these limits can clamp a current value and raise the
                // ValueChanged pair at the end of this file.
                num_Start.Minimum =yearGrade;
                num_Start.Maximum = lastYear - 1;
                num_End.Minimum = yearGrade + 1;
                num_End.Maximum = lastYear;
                // Only r007 filters classes by grade; for other roles the ClassList field is
                // empty.
                if (roleid == "r007")
                {
                    // GradeName is compared with the full label, including 级.
                    List<classes> classlist = ClassList.Where(s => s.GradeName == cb_Grade.Text).ToList();
                    // A "--" placeholder keeps the combo from being empty. GetClentInfo recognises
                    // it and refuses the query with a message.
                    if (classlist.Count <= 0)
                    {
                        classes newClassInfo = new classes();
                        newClassInfo.ClassName = "--";
                        classlist.Add(newClassInfo);
                    }
                    cb_Class.DataSource = classlist;
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 信息检查
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Returns null when p_resultByOrgan_ChaXun is ready to send, otherwise the message to
            // show. Any exception inside becomes "查询失败".
            try
            {
                int nCase = nCode;
                switch (nCase)
                {
                    case UI_CODE_CHAXUN:
                        {
                            // Taken together, the three checks accept only End = Start + 1, for
                            // example S and S+1.
                            if (num_Start.Value > num_End.Value)
                            {
                                return "学年信息按照年份从小到大填写";
                            }
                            if (num_Start.Value == num_End.Value)
                            {
                                return "学年信息不能为同一年";
                            }
                            if (num_Start.Value + 1 != num_End.Value)
                            {
                                return "学年信息只能跨一个年度";
                            }
                            // Each role branch replaces p_resultByOrgan_ChaXun with a new object.
                            // Only r001 sets StartYear and EndYear, r002 and r007 add SchoolID,
                            // and only r007 adds Class. A null SelectedValue throws, and the catch
                            // turns it into the failure text.
                            if (roleid == "r001")
                            {
                                p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                                p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                                p_resultByOrgan_ChaXun.RoleID = roleid;
                                p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                                p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                                p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                                // Grade is sent as the bare entrance year, "G" from "G级".
                                p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');
                                p_resultByOrgan_ChaXun.StartYear = num_Start.Value.ToString();
                                p_resultByOrgan_ChaXun.EndYear = num_End.Value.ToString();
                                p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                                p_resultByOrgan_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                                //time
                                p_resultByOrgan_ChaXun.StudyYearList = new List<string>();
                                // After the checks above the difference is 1, so this adds the
                                // single label "S-(S+1)学年".
                                if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32()==1)
                                {
                                    string studyYearStr = num_Start.Value + "-" + num_End.Value + "学年"; ;
                                    p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                }
                                else if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32() > 1)
                                {
                                    // For a span of n years this adds n consecutive one-year
                                    // labels, from "S-(S+1)学年" through "(S+n-1)-(S+n)学年".
                                    int num = num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32();
                                    for (int i = 0; i < num; i++)
                                    {
                                        int start = num_Start.Value.ToString().ToInt32();
                                        string studyYearStr = (start + i) + "-" + (start + i+1) + "学年"; 
                                        p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                    }
                                }
                            }
                            else if (roleid == "r002")
                            {
                                // Same fields as r001, minus the start and end years, plus the
                                // SchoolID of the selected school.
                                p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                                p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                                p_resultByOrgan_ChaXun.RoleID = roleid;
                                p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                                p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                                p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                                p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');
                                p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                                p_resultByOrgan_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                                p_resultByOrgan_ChaXun.SchoolID = cb_School.SelectedValue.ToString();
                                //time
                                p_resultByOrgan_ChaXun.StudyYearList = new List<string>();
                                if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32() == 1)
                                {
                                    string studyYearStr = num_Start.Value + "-" + num_End.Value + "学年"; ;
                                    p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                }
                                else if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32() > 1)
                                {
                                    int num = num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32();
                                    for (int i = 0; i < num; i++)
                                    {
                                        int start = num_Start.Value.ToString().ToInt32();
                                        string studyYearStr = (start + i) + "-" + (start + i + 1) + "学年";
                                        p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                    }
                                }
                            }
                            else if (roleid == "r007")
                            {
                                p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                                // The "--" placeholder from the grade handler means the selected
                                // grade has no class, so the query is refused here.
                                if (cb_Class.Text == "--")
                                {
                                    return "当前年级下没有班级信息";
                                }
                                else
                                {
                                    // The class is sent without a trailing 班: "5班" becomes "5",
                                    // and a name like "3-2" has no 班 and is sent unchanged.
                                    p_resultByOrgan_ChaXun.Class = cb_Class.Text.TrimEnd('班');
                                    p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                                    p_resultByOrgan_ChaXun.RoleID = roleid;
                                    p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                                    p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                                    p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                                    p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');
                                    p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                                    p_resultByOrgan_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                                    p_resultByOrgan_ChaXun.SchoolID = cb_School.SelectedValue.ToString();
                                    //time
                                    p_resultByOrgan_ChaXun.StudyYearList = new List<string>();
                                    if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32() == 1)
                                    {
                                        string studyYearStr = num_Start.Value + "-" + num_End.Value + "学年"; ;
                                        p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                    }
                                    else if (num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32() > 1)
                                    {
                                        int num = num_End.Value.ToString().ToInt32() - num_Start.Value.ToString().ToInt32();
                                        for (int i = 0; i < num; i++)
                                        {
                                            int start = num_Start.Value.ToString().ToInt32();
                                            string studyYearStr = (start + i) + "-" + (start + i + 1) + "学年";
                                            p_resultByOrgan_ChaXun.StudyYearList.Add(studyYearStr);
                                        }
                                    }
                                }
                            }                        
                        } break;
                    // Any other code passes without checks and returns null.
                    default:
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                return "查询失败";
            }
        }        
        #endregion
        #region  按钮相关事件方法
        /// <summary>
        /// 查询统计事件
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // Validation and query building run first. If a message comes back, nothing is sent to
            // the server.
            string returnStr = GetClentInfo(UI_CODE_CHAXUN);
             if (returnStr != null)//未填写完成
             {
                 string content = returnStr;
                 ShowTiShi(content);
             }
             else
             {
                 try
                 {
                     //将查询条件传给服务器
                     string attributes = JsonSerializer.DataContractJsonSerialize(p_resultByOrgan_ChaXun);//序列化一组属性为字符串格式，用于传到服务器
                     string backmessage = string.Empty;
                     // The serialized query is encoded the same way as the credentials before it
                     // is sent.
                     string e_strattributes = JiaJieMi.EncodeStr(attributes);
                     backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResultByYear(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                     // Any reply containing "ERROR" counts as a failure. Its first six characters,
                     // the length of "ERROR:", are cut off before display.
                     if (backmessage.Contains("ERROR"))
                     {
                         string errorinfo = backmessage.Substring("ERROR:".Length);
                         ShowTiShi(errorinfo);
                         return;
                     }
                     else
                     {
                         // Refresh_Table sets count and reports its own errors instead of
                         // throwing, so the message below follows it.
                         Refresh_Table(backmessage);
                         // Only a user click carries a non-null e. The silent first query from
                         // Load skips this message.
                         if(e!=null)
                         {
                             string tishi = "";
                             if (count > 0)
                             {
                                 tishi = "查询成功";
                             }
                             else
                             {
                                 tishi = "查询成功,没有符合条件的数据";
                             }
                             ShowTiShi(tishi, "1");//获取条数，查询成功，提示没有符合条件的数据
                         }
                     }
                 }
                 catch (Exception ex)
                 {
                     // The same channel-closed text as in InitCombo is shown as a timeout. Every
                     // other error gets a generic retry message.
                     if(ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                     {
                         ShowTiShi("连接超时，请切换页面后重试", "3");
                     }
                     else
                     {
                         string content = "查询失败,请稍后重试";
                         ShowTiShi(content);
                     }
                 }
             }
        }
        /// <summary>
        /// Row count of the last reply. Refresh_Table resets it first, so a failed parse leaves it
        /// at 0 and the query message then reports no matching data.
        /// </summary>
        private int count = 0;//json转集合用于给结果列表的条数赋值
        /// <summary>
        /// 刷新结果列表及统计图
        /// </summary>
        /// <param name="backmessage">服务器返回的数据</param>
        private void Refresh_Table(string backmessage)
        {
            try
            {
                count = 0;//json转集合用于给结果列表的条数赋值
                // The reply is a JSON array of ResultByCounty. Grid column 1 binds its OrganName,
                // so the designer header 区县名 is replaced with 学年 and the column widened to 180.
                List<ResultByCounty> list = JsonSerializer.DataContractJsonDeserialize<List<ResultByCounty>>(backmessage);
                count = list.Count;
                // Kept in DataList for ExportChart, which redraws the chart from these rows.
                DataList = list;
                dgv_Record.Columns[1].HeaderCell.Value = "学年";
                dgv_Record.Columns[1].Width = 180;
                dgv_Record.AutoGenerateColumns = false;//列表数据不自动生成
                // Binding uses each designer column's DataPropertyName; the hidden Select1 column
                // has none and stays empty.
                dgv_Record.DataSource = list;//绑定数据集到列表
                // The chart title is the year range plus the filters that vary by role. For r001
                // it is "S-(S+1)学年", the county and the evaluation way, followed by "的结果统计图".
                if (roleid == "r001")
                {
                    string charTitle = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                       + cb_County.Text + cb_Way.Text + "的结果统计图";
                    ChartTitle = charTitle;
                }
                else if (roleid == "r002")
                {
                    string charTitle = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                       + cb_County.Text + cb_School.Text + cb_Way.Text + "的结果统计图";
                    ChartTitle = charTitle;
                }
                else if (roleid == "r007")
                {
                    string charTitle = num_Start.Value.ToString()+"-"+num_End.Value.ToString()+"学年"
                                       + cb_School.Text + cb_Grade.Text + cb_Class.Text + cb_Way.Text + "的结果统计图";
                    ChartTitle = charTitle;
                }
                // One group of 3, 2 and 1 star bars per row, labelled with OrganName (the school year),
                // under the title in 黑体 14 blue.
                chart_County.Image = OrganChart.DrawChart(list, ChartTitle, chart_County.Size, Color.FromArgb(51, 136, 254));
            }
            catch (Exception ex)
            {
                // A parse or drawing failure leaves the grid and chart as they were before, apart
                // from count and DataList, which may already have changed.
                if(ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("数据刷新失败","3");
                }
            }
        }
        /// <summary>
        /// 查询按钮图片鼠标进入事件
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the query button; MouseLeave puts back the "-原" image.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage( "查询-悬停点击", "png");
        }
        /// <summary>
        /// 查询按钮图片鼠标离开事件
        /// </summary>
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage( "查询-原", "png");
        }
        /// <summary>
        /// 导出按钮图片鼠标进入事件
        /// </summary>
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the export button; MouseLeave puts back the "-原" image.
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage( "导出-悬停点击", "png");
        }
        /// <summary>
        /// 导出按钮图片鼠标离开事件
        /// </summary>
        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        #endregion

        #region 导出word文档
        /// <summary>
        /// 导出
        /// </summary>

        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            //获取保存目录
            Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(), GetSizeEvent(), this);
            // The dialog helper returns the literal "Cancel" when the user aborts.
            if (Path == "Cancel")
            {
                return;
            }
            else
            {

                // The last two characters of the returned path are dropped before the path is
                // used.
                Path = Path.Remove(Path.Length - 2, 2);//去除末尾多余内容
                string fileName = string.Empty;

                // The file name repeats the chart-title filters for the role, with the project
                // name added.
                if (roleid == "r001")
                {
                    fileName = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                       + cb_County.Text + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                else if (roleid == "r002")
                {
                    fileName = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                       + cb_County.Text + cb_School.Text + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                else if (roleid == "r007")
                {
                    fileName = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                       + cb_School.Text + cb_Grade.Text + cb_Class.Text + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                // Server time gives a MMddHHmmss suffix, so repeated exports to the same folder
                // get names that differ down to the second.
                DateTime now = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                string fullPath = Path + "\\" + fileName + now.ToString("MMddHHmmss") + ".doc";
                if (!Path.IsNullOrEmpty())
                {
                    string msg = WriteToWord(fullPath);
                    // WriteToWord answers with an "XinXi:" or "ERROR:" prefix, which is stripped
                    // before display. Success uses message type "1".
                    if (msg.Contains("XinXi:"))
                    {
                        ShowTiShi(msg.Substring("XinXi:".Length), "1");
                    }
                    else
                    {
                        ShowTiShi(msg.Substring("ERROR:".Length));
                    }
                }
            }
        }

        /// <summary>
        /// 写入word文档
        /// </summary>
        /// <param name="path">保存路径</param>
        private string  WriteToWord(string path)
        {
            try
            {
                // Create makes a new package at the path, and disposing it at the end of the using
                // block saves and closes the file.
                using (WordprocessingDocument wordDocument = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
                {
                    MainDocumentPart mainPart = wordDocument.AddMainDocumentPart();
                    mainPart.Document = new Document();
                    Body body = mainPart.Document.AppendChild(new Body());
                    // Width 16839 and height 11907 are in twentieths of a point, that is 11.69 by
                    // 8.27 inches.
                    body.AppendChild(new SectionProperties(new PageSize() { Width = (UInt32Value)(16839U), Height = (UInt32Value)(11907U), Orient = PageOrientationValues.Landscape }));//页面是横向的(宽11.69英寸)
                    //插入表格
                    Table table = new Table();//表格
                    //表格样式
                    TableProperties tblProp = new TableProperties(
                        new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct });
                    //将属性附加到表格
                    table.AppendChild<TableProperties>(tblProp);
                    //表格结果内容
                    TableRow tr_Result = new TableRow();
                    // The title sits in a one-row, one-cell table. Its width of 5000 is in
                    // fiftieths of a percent, so it spans the full text width.
                    TableCell cell_Result = new TableCell();
                    //创造字体的样式
                    Text text_Result = new Text();
                    // The title uses the same role-specific filters as the file name, with the
                    // project name in double quotes.
                    if (roleid == "r001")
                    {
                        text_Result.Text = num_Start.Value.ToString()+"-"+num_End.Value.ToString()+"学年"
                                           + cb_County.Text + "\""+ cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";
                    }
                    else if (roleid == "r002")
                    {
                        text_Result.Text = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                           + cb_County.Text + cb_School.Text + "\"" + cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";
                    }
                    else if (roleid == "r007")
                    {
                        text_Result.Text = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年"
                                               + cb_School.Text + cb_Grade.Text + cb_Class.Text + "\"" + cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";
                    }
                    // FontSize is in half-points, so "30" gives 15 pt 宋体.
                    Run run_Result = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "30" }), text_Result);             
                    cell_Result.Append(new Paragraph(run_Result));
                    tr_Result.Append(cell_Result);
                    table.Append(tr_Result);
                    //向文档添加段落
                    Paragraph tableParagraph = body.AppendChild(new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }, new Justification { Val = JustificationValues.Center })));
                    //在文档中建立表格
                    body.AppendChild(table);
                    //新建表格1
                    Table recordTable = new Table();
                    // Every outer and inner border is a single line of size 2, in eighths of a
                    // point. The record table also spans the full width.
                    TableProperties recordTblProp = new TableProperties(
                       new TableBorders(
                            new TopBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                            new BottomBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                            new LeftBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                            new RightBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                            new InsideHorizontalBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                            new InsideVerticalBorder
                            {
                                Val =
                                    new EnumValue<BorderValues>(BorderValues.Single),
                                Size = 2
                            },
                        new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct }));
                    recordTable.Append(recordTblProp);
                    //表头列
                    TableRow recordTr_Head = new TableRow();
                    List<string> HeadStrList = new List<string>();
                    // Headers come from grid columns 1 to 8, skipping the hidden Select1 column 0.
                    // After Refresh_Table, column 1 carries 学年.
                    HeadStrList.Add(dgv_Record.Columns[1].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[2].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[3].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[4].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[5].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[6].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[7].HeaderCell.Value.ToString());
                    HeadStrList.Add(dgv_Record.Columns[8].HeaderCell.Value.ToString());
                    foreach (var item in HeadStrList)
                    {
                        TableCell recordCell = new TableCell();
                        Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(item));      
                        Paragraph recordParagraph=new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                        recordCell.Append(recordParagraph);
                        recordTr_Head.Append(recordCell);
                    }
                    recordTable.Append(recordTr_Head);
                    //循环行
                    for (int i = 0; i < dgv_Record.Rows.Count; i++)
                    {
                        // Rows.Count holds only data rows because AllowUserToAddRows is off. Each
                        // row copies cells 1 to 8 as text, and a null cell value throws, which
                        // ends the export with the failure text.
                        TableRow recordTr = new TableRow();
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            // Cell 1 holds the school-year label. Cells 2 to 8 follow in grid
                            // order: the three star counts with their percentages, then the total.
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[1].Value.ToString()));      
                            Paragraph recordParagraph=new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[2].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[3].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[4].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[5].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[6].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[7].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        //cell
                        {
                            TableCell recordCell = new TableCell();
                            Run recordRun = new Run(new RunProperties(new RunFonts() { Ascii = "宋体", HighAnsi = "宋体", EastAsia = "宋体" }, new FontSize() { Val = "24" }), new Text(dgv_Record.Rows[i].Cells[8].Value.ToString()));
                            Paragraph recordParagraph = new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto }), recordRun);
                            recordCell.Append(recordParagraph);
                            recordTr.Append(recordCell);
                        }
                        recordTable.Append(recordTr);
                    }
                    //向文档添加段落
                    Paragraph recordTableParagraph = body.AppendChild(new Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Auto })));
                    //在文档中建立表格
                    body.AppendChild(recordTable);
                    //导出chart为图片格式
                    ExportChart(chart_County);
                    //向word里插入图片
                    ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Jpeg);
                    // The temporary chart file written by ExportChart is streamed into the image
                    // part, which is declared as JPEG.
                    using (var stream = new FileStream(ImagePath, FileMode.Open))
                    {
                        imagePart.FeedData(stream);
                    }
                    // The part's relationship ID is what links the inline drawing to the image
                    // data.
                    AddImageToBody(wordDocument, mainPart.GetIdOfPart(imagePart));
                    return "XinXi:导出成功";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including chart or file errors, returns one fixed message with the
                // "ERROR:" prefix the caller expects.
                return "ERROR:导出失败";
            }
            finally
            {
                // The temporary chart image is removed whether or not the export succeeded.
                if (File.Exists(ImagePath))
                {
                    File.Delete(ImagePath);
                }
            }
        }

        /// <summary>
        /// 导出为图片
        /// </summary>
        /// <param name="chart1">图表</param>
        public void ExportChart(PictureBox chart1)
        {
            // A new OrganChart gets the rows and title of the last query, so the exported image
            // matches that query, not the filters now selected.
            OrganChart chart = new OrganChart();
            chart.dataList = DataList;
            chart.ChartTitle = ChartTitle;
            // ExportChart returns the path of the file it wrote. WriteToWord opens that path next
            // and deletes the file when it is done.
            ImagePath = chart.ExportChart();
        }
        /// <summary>
        /// 将图片插入word
        /// </summary>
        /// <param name="wordDoc"></param>
        /// <param name="relationshipId"></param>
        private static void AddImageToBody(WordprocessingDocument wordDoc, string relationshipId)
        {
            // Extents are in English Metric Units, 914,400 per inch, so 5046660 by 4361076 is
            // about 5.52 by 4.77 inches. Transform2D below repeats the same values so the frame
            // and the picture agree.
            Drawing element =
                new Drawing(
                    new DW.Inline(
                        new DW.Extent() { Cx = 5046660L, Cy = 4361076L },
                        new DW.EffectExtent()
                        {
                            LeftEdge = 0L,
                            TopEdge = 0L,
                            RightEdge = 0L,
                            BottomEdge = 0L
                        },
                        new DW.DocProperties()
                        {
                            Id = (UInt32Value)1U,
                            Name = "Picture 1"
                        },
                        new DW.NonVisualGraphicFrameDrawingProperties(
                        new DocumentFormat.OpenXml.Drawing.GraphicFrameLocks() { NoChangeAspect = true }),
                        new DocumentFormat.OpenXml.Drawing.Graphic(
                            new DocumentFormat.OpenXml.Drawing.GraphicData(
                                new pic.Picture(
                                    new pic.NonVisualPictureProperties(
                                        new pic.NonVisualDrawingProperties()
                                        {
                                            Id = (UInt32Value)0U,
                                            Name = "New Bitmap Image.jpg"
                                        },
                                        new pic.NonVisualPictureDrawingProperties()),
                                    new pic.BlipFill(
                                        new DocumentFormat.OpenXml.Drawing.Blip(
                                            new DocumentFormat.OpenXml.Drawing.BlipExtensionList(
                                                new DocumentFormat.OpenXml.Drawing.BlipExtension()
                                                {
                                                    Uri =
                                                        "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                })
                                         )
                                        {
                                            // Embed points the picture at the image part that
                                            // WriteToWord added, by its relationship ID.
                                            Embed = relationshipId,
                                            CompressionState =
                                            DocumentFormat.OpenXml.Drawing.BlipCompressionValues.Print
                                        },
                                        new DocumentFormat.OpenXml.Drawing.Stretch(
                                            new DocumentFormat.OpenXml.Drawing.FillRectangle())),
                                    new pic.ShapeProperties(
                                        new DocumentFormat.OpenXml.Drawing.Transform2D(
                                            new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                                            new DocumentFormat.OpenXml.Drawing.Extents()
                                            {
                                                Cx = 5046660L,
                                                Cy = 4361076L
                                            }),
                                        new DocumentFormat.OpenXml.Drawing.PresetGeometry(
                                            new DocumentFormat.OpenXml.Drawing.AdjustValueList())
                                        { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }))
                            )
                            { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                    )
                    {
                        // Zero distances leave no gap around the inline picture. The paragraph
                        // below centres it after the record table.
                        DistanceFromTop = (UInt32Value)0U,
                        DistanceFromBottom = (UInt32Value)0U,
                        DistanceFromLeft = (UInt32Value)0U,
                        DistanceFromRight = (UInt32Value)0U,
                        EditId = "50D07946"
                    });

            // Append the reference to body, the element should be in a Run.
            wordDoc.MainDocumentPart.Document.Body.AppendChild(
            new Paragraph(
                new ParagraphProperties(new Justification() { Val = JustificationValues.Center }),
                new Run(element)));
        }
        #endregion
        /// <summary>
        /// 设置datagridview边框颜色
        /// </summary>
        private void dgv_Record_Paint(object sender, PaintEventArgs e)
        {
            // Width-1 and Height-1 keep the right and bottom edges of the one-pixel rectangle
            // inside the control.
            e.Graphics.DrawRectangle(Pens.LightGray, new Rectangle(0, 0, dgv_Record.Width - 1, dgv_Record.Height - 1));
        }
        /// <summary>
        /// 防闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 extended style WS_EX_COMPOSITED, which paints the window
                // and its children bottom-up with double buffering to reduce flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void ResultByYear_Shown(object sender, EventArgs e)
        {
            // IFShow is false only after InitCombo found no classes for r007. The message is shown
            // here, once the form is visible, instead of during Load.
            if (!IFShow)
            {
                string content = ErrorMessage;
                ShowTiShi(content);
                //禁用查询导出
                btn_ChaXun.Enabled = false;
                btn_DaoChu.Enabled = false;
                //清空数据
                {
                    // DataSource is cleared before Items.Clear because a bound ComboBox refuses
                    // direct changes to its Items collection. Combos filled only by the designer
                    // are just cleared.
                    if (cb_Project.Items.Count > 0)
                    {
                        cb_Project.DataSource = null;
                        cb_Project.Items.Clear();
                    }
                    if (cb_Class.Items.Count > 0)
                    {
                        cb_Class.DataSource = null;
                        cb_Class.Items.Clear();
                    }
                    if (cb_Grade.Items.Count > 0)
                    {
                        cb_Grade.DataSource = null;
                        cb_Grade.Items.Clear();
                    }
                    if (cb_Phase.Items.Count > 0)
                    {
                        cb_Phase.DataSource = null;
                        cb_Phase.Items.Clear();
                    }
                    if (cb_School.Items.Count > 0)
                    {
                        cb_School.DataSource = null;
                        cb_School.Items.Clear();
                    }
                    if (cb_Term.Items.Count > 0)
                    {
                        cb_Term.DataSource = null;
                        cb_Term.Items.Clear();
                    }
                    if (cb_Way.Items.Count > 0)
                    {
                        cb_Way.DataSource = null;
                        cb_Way.Items.Clear();
                    }
                }
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // The two handlers keep the boxes exactly one year apart. Setting Start to S sets End
            // to S+1, whose handler sets Start back to S; that value is unchanged, so no further
            // event follows.
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the start handler: setting End to E sets Start to E-1, and the loop stops
            // in the same way.
            num_Start.Value = num_End.Value - 1;
        }

        private void ResultByYear_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch
            { }
        }
    }
}
