/*
 * Queries star-level evaluation counts per organ for the signed-in role, shows them in a grid and
 * a drawn bar chart, and exports both to a Word file. On load it encodes the stored login values
 * and asks the service for the filter lists. It then fills the combos for the role in RoleID,
 * where binding the phase combo cascades into the grade list and then the school-year list, and
 * finally runs one query. A query packs the selections into p_resultByOrgan_ChaXun, serializes and
 * encodes it, and hands the reply to Refresh_Table, which binds the grid and keeps DataList and
 * ChartTitle. Export later reads the grid's headers and cells and has OrganChart render an image
 * from DataList and ChartTitle, so it reflects the last reply that parsed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Drawing;
using Inbar.Core.Json;
using AlneDor;

using AlviLio;
using AlneDor.Helper;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;
using DocumentFormat.OpenXml.Wordprocessing;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using System.Data.SQLite;
using System.Runtime.Serialization.Json;
using N = DocumentFormat.OpenXml.Drawing;
using Color = System.Drawing.Color;
using FenrotiaSystemModel.Model;

namespace Fenrotia.评价结果统计
{
    public partial class ResultByOrgan : Form
    {
        #region 变量定义

        #region 参数

        /// <summary>
        /// Together with the four fields below, these hold encoded copies of the login values. They
        /// are filled once in ResultByOrgan_Load and passed as the first five arguments of every
        /// service call here, so no call may be made before Load has run. The signature is built
        /// from the four plain values by JiaJieMi.GetSign and is then encoded like the others.
        /// </summary>
        public string e_strSign = string.Empty;  // 数据加密签名
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        //参数
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") == true ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// These initializers read Global.Items when the form is constructed, and each falls back
        /// to an empty string when its key is absent. Values stored after construction are not seen
        /// by this instance.
        /// </summary>
        private string strPassword = Global.Items.ContainsKey("Password") == true ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") == true ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") == true ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Defaults to 100 when the key is absent; otherwise the stored value is converted through
        /// its string form.
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") == true ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// Chooses every role branch in this form. "r001", "r002" and "r007" each get their own
        /// filter set, request shape, column header, chart title and export name. Any other value
        /// is filled by none of those branches.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") == true ? (Global.Items["RoleID"]).ToString() : "";//用户角色
        /// <summary>
        /// 学段id
        /// </summary>
        private string phaseID = Global.Items.ContainsKey("SectionID") == true ? (Global.Items["SectionID"]).ToString() : "";
        #endregion

        #region 数据缓存
        /// <summary>
        /// 查询上传对象
        /// </summary>
        private ResultByOrgan_ChaXun p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
        /// <summary>
        /// 年级列表
        /// </summary>
        private List<int> GradeList = new List<int>();
        /// <summary>
        /// 学年列表
        /// </summary>
        private List<string> StudyYearList = new List<string>();
        /// <summary>
        /// Holds the folder returned by the export dialog. Because this field is named Path, the
        /// simple name Path inside this class means this string and not System.IO.Path, so the IO
        /// type needs its full name here.
        /// </summary>
        private  string Path = string.Empty;//文件的保存路径
        /// <summary>
        /// Set by ExportChart to the file OrganChart writes. WriteToWord copies that file into the
        /// document and deletes it in its finally block, whether or not the export worked.
        /// </summary>
        private string ImagePath = string.Empty;//图片的临时储存地
        /// <summary>
        /// Set per role by Refresh_Table and reused by ExportChart and btn_Big_Click, so the
        /// exported and enlarged charts carry the title of the last parsed query.
        /// </summary>
        private string ChartTitle = string.Empty;//图片的标题
        /// <summary>
        /// Replaced by each reply that deserializes; a reply that fails to parse leaves the
        /// previous list in place.
        /// </summary>
        private List<ResultByCounty> DataList = new List<ResultByCounty>();//列表对象
        /// <summary>
        /// 查询出来的几行数据
        /// </summary>
        private int count = 0;

        #endregion

        #region 事件委托
        /// <summary>
        /// The form cannot place its dialogs by itself. ShowTiShi and btn_DaoChu_Click invoke
        /// GetLocationEvent and GetSizeEvent directly and pass the results to MessageHelper. The
        /// host must therefore attach handlers to both before Load runs, because an event with no
        /// handler is null and invoking it throws.
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();  // 定义事件委托

        public event GetLocationDelegate GetLocationEvent;  // 设置事件委托

        public delegate System.Drawing.Size GetSizeDelegate();  // 定义事件委托

        public event GetSizeDelegate GetSizeEvent;  // 设置事件委托
        #endregion

        #region 常量
        /// <summary>
        /// 页面加载 - 初始化
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        /// <summary>
        /// 查询
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;

        /// <summary>
        /// 评价
        /// </summary>
        private const int UI_CODE_PINGJIA = 2;

        /// <summary>
        /// 教师
        /// </summary>
        private const int UI_CODE_TEACHER = 3;
        /// <summary>
        /// 详细
        /// </summary>
        private const int UI_CODE_XIANGQING = 4;

        /// <summary>
        /// 清空
        /// </summary>
        private const int UI_CODE_QINGKONG = 5;

        #endregion
        #endregion

        #region 初始化窗口
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResultByOrgan()
        {
            // Only builds the controls; loading data waits for Load, which gives the host time to
            // attach the location and size events first.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultByOrgan_Load(object sender, EventArgs e)
        {
            //1.1数据处理参数
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            // All encoded values must be ready before InitCombo, which is the first step here to
            // call the service with them.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            // Binding and selecting the phase combo inside InitCombo raises
            // cb_Phase_SelectedIndexChanged. That fills the grades and, through
            // cb_Grade_SelectedIndexChanged, the school years, so every filter holds a selection
            // before the automatic query below.
            InitCombo();
            // Without this the grid would add a column for each public property of the bound
            // items. With it only the designer columns show, filled through their
            // DataPropertyName.
            dgv_Record.AutoGenerateColumns = false;
            ChartStyle();
            RefreshLabel();
            // Runs after InitCombo because it picks the term by text, which only matches once
            // cb_Term is bound to its two terms; it overrides the first item InitCombo selected.
            // The automatic query that follows passes null arguments, which btn_ChaXun_Click
            // treats as "no click".
            InitialStudyYear();
            //自动查询
            btn_ChaXun_Click(null, null);
        }
        /// <summary>
        /// 图片初始化
        /// </summary>
        private void InitImage()
        {
            // Stretch makes each image fill its control, whatever the image's own size.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            panel6.BackgroundImage = ImageHelper.GetImage("横条", "png");
            // These are the resting images; the MouseEnter and MouseLeave handlers swap the two
            // buttons between these and their hover images.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        /// <summary>
        /// 学年的初始化 默认是上学期
        /// </summary>
        private void InitialStudyYear()
        {
            // Uses the service clock rather than the local one, so the default term follows the
            // server's date.
            DateTime dt = ServicesAPI.Connect<System.String>(proxy => proxy.GetServiceTime()).ToDateTime();
            int Month = dt.Month;
            int Year = dt.Year;
            // Months 9 to 12 and 1 to 2 give 上学期, and months 3 to 8 give 下学期. For example, month 1
            // takes the second branch and month 5 falls through to the last.
            if (Month == 9 || Month == 10 || Month == 11 || Month == 12)//9,10,11,12月
            {
                cb_Term.Text = "上学期";
            }
            else if (Month == 2 || Month == 1)//1，2月
            {
                cb_Term.Text = "上学期";
            }
            else
            {
                cb_Term.Text = "下学期";
            }
        }
        /// <summary>
        /// 下拉列表数据初始化
        /// </summary>
        private void InitCombo()
        {
            // Any exception, whether a failed connection or a reply that does not deserialize,
            // lands in the catch and is shown to the user. The combos then keep whatever they held
            // before.
            try
            {
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_FunctionName = JiaJieMi.EncodeStr("按机构");
                // The function name is encoded the same way as the credentials. The reply is JSON
                // for ResultByOrganInfo unless it contains "ERROR:".
                string result = ServicesAPI.Connect<System.String>(proxy => proxy.InitResultInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin, e_FunctionName));
                if (result.Contains("ERROR:") == false)
                {
                    // At city level only project, way, phase and term can be chosen. County,
                    // school and class are fixed to a single 全部 entry and disabled, and are bound
                    // to plain strings. The city branch of GetClentInfo never reads their
                    // SelectedValue.
                    if (roleid == "r001")//市
                    {
                        ResultByOrganInfo organInit1 = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(result);
                        cb_Project.DataSource = organInit1.projectList;
                        // cb_Way keeps its designer items, so index 0 is the first evaluation way
                        // listed there.
                        cb_Way.SelectedIndex = 0;
                        List<string> c_city = new List<string>();
                        c_city.Add(organInit1.city);
                        cb_City.DataSource = c_city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        List<string> c_country = new List<string>();
                        c_country.Add("全部");
                        cb_County.DataSource = c_country;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;
                        List<string> c_school = new List<string>();
                        c_school.Add("全部");
                        cb_School.DataSource = c_school;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                        cb_Phase.DataSource = organInit1.phaseList;
                        cb_Phase.SelectedIndex = 0;
                        List<string> c_class = new List<string>();
                        c_class.Add("全部");
                        cb_Class.DataSource = c_class;
                        cb_Class.SelectedIndex = 0;
                        cb_Class.Enabled = false;

                        // The term list is rebound here for each role, so InitialStudyYear can
                        // later select either term by its text.
                        List<string> c_term = new List<string>();
                        c_term.Add("上学期");
                        c_term.Add("下学期");
                        cb_Term.DataSource = c_term;
                        cb_Term.SelectedIndex = 0;
                    }
                    else if (roleid == "r002")//区县
                    {
                        // At county level the county comes from the server list but is locked.
                        // GetClentInfo therefore always sends the first county's OrganID value as
                        // CountyID.
                        ResultByOrganInfo organInit1 = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(result);
                        cb_Project.DataSource = organInit1.projectList;
                        cb_Way.SelectedIndex = 0;
                        List<string> c_city = new List<string>();
                        c_city.Add(organInit1.city);
                        cb_City.DataSource = c_city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        cb_County.DataSource = organInit1.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;
                        List<string> c_school = new List<string>();
                        c_school.Add("全部");
                        cb_School.DataSource = c_school;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                        cb_Phase.DataSource = organInit1.phaseList;
                        cb_Phase.SelectedIndex = 0;
                        List<string> c_class = new List<string>();
                        c_class.Add("全部");
                        cb_Class.DataSource = c_class;
                        cb_Class.SelectedIndex = 0;
                        cb_Class.Enabled = false;

                        List<string> c_term = new List<string>();
                        c_term.Add("上学期");
                        c_term.Add("下学期");
                        cb_Term.DataSource = c_term;
                        cb_Term.SelectedIndex = 0;
                    }
                    else if (roleid == "r007")//学校
                    {
                        // At school level both county and school come from the server and are
                        // locked, so the query always uses the first entry of each list.
                        ResultByOrganInfo organInit1 = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(result);
                        cb_Project.DataSource = organInit1.projectList;
                        cb_Way.SelectedIndex = 0;
                        List<string> c_city = new List<string>();
                        c_city.Add(organInit1.city);
                        cb_City.DataSource = c_city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        cb_County.DataSource = organInit1.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;
                        cb_School.DataSource = organInit1.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                        // Narrows the phases to those whose PhaseID equals the SectionID stored at
                        // login. If none matches, the full server list is offered instead.
                        List<studyingphase> matchedPhases = organInit1.phaseList.Where(s => s.PhaseID == phaseID).ToList();
                        if (matchedPhases.Count() > 0)
                        {
                            cb_Phase.DataSource = matchedPhases;
                        }
                        else
                        {
                            cb_Phase.DataSource = organInit1.phaseList;
                        }
                        cb_Phase.SelectedIndex = 0;
                        List<string> c_class = new List<string>();
                        c_class.Add("全部");
                        cb_Class.DataSource = c_class;
                        cb_Class.SelectedIndex = 0;
                        cb_Class.Enabled = false;

                        List<string> c_term = new List<string>();
                        c_term.Add("上学期");
                        c_term.Add("下学期");
                        cb_Term.DataSource = c_term;
                        cb_Term.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Reached when the reply carries the ERROR: marker; the filter combos are left
                    // as the designer built them.
                    ShowTiShi("数据初始化失败，请切换页面后重试", "3");
                }
            }
            catch (Exception ex)
            {
                // Matches the text of the service channel's closed-session error and turns it into
                // a retry hint; every other message is shown as it is.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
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
        /// 同步年级,依赖学段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fresh list on each change, so grades from a previously chosen phase never linger.
            GradeList = new List<int>();
            DateTime dt = ServicesAPI.Connect<System.String>(proxy => proxy.GetServiceTime()).ToDateTime();
            int nowYear = dt.Year;
            int Month = dt.Month;
            if (cb_Phase.Text == "小学")
            {
                for (int i = 0; i < 6; i++)
                {
                    // Before month 9 the newest grade is last year's intake, and from month 9 on
                    // it is this year's. With server year Y and month 5, 小学 yields Y-1 down to
                    // Y-6, and 初中 or 高中 yields Y-1 down to Y-3.
                    if (Month < 9)//5,6,7月显示年份是上一年的了,6月份还没有开学
                    {
                        int thelastyear = nowYear - 1;
                        GradeList.Add(thelastyear - i);
                    }
                    else
                    { GradeList.Add(nowYear - i); }
                }
            }
            else if (cb_Phase.Text == "初中" || cb_Phase.Text == "高中")
            {
                for (int i = 0; i < 3; i++)
                {
                    if (Month < 9)
                    {
                        int thelastyear = nowYear - 1;
                        GradeList.Add(thelastyear - i);
                    }
                    else
                    { GradeList.Add(nowYear - i); }
                }
            }
            // Grades are shown as the intake year plus 级, newest first.
            // cb_Grade_SelectedIndexChanged and GetClentInfo strip the 级 off again.
            List<string> list = new List<string>();
            foreach (int year in GradeList)
            {
                list.Add(year + "级");
            }
            // Binding and selecting the first grade refreshes the school-year list through
            // cb_Grade_SelectedIndexChanged, and each change makes another service-time call.
            cb_Grade.DataSource = list;
            cb_Grade.SelectedIndex = 0;
        }
        /// <summary>
        /// 根据年级显示对应行数,依赖,年级,学年
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lists the school years the chosen grade has been enrolled, oldest first. The loop
            // bounds cap this at seven for 小学 and four for 初中 and 高中.
            StudyYearList = new List<string>();
            int from = 0;
            int later = 0;
            // The grade text is the intake year with 级 appended, so trimming it gives the year: Y级
            // gives Y.
            int gradeYear = cb_Grade.Text.TrimEnd('级').ToInt32();
            DateTime dt = ServicesAPI.Connect<System.String>(proxy => proxy.GetServiceTime()).ToDateTime();
            int nowYear = dt.Year;
            int Month = dt.Month;

            if (cb_Phase.Text == "小学")
            {
                if (gradeYear < nowYear)//和当前年份不一致
                {
                    for (int i = 0; i <= 6; i++)
                    {
                        if (Month < 9)
                        {
                            // Each pass adds the school year from gradeYear+i to gradeYear+i+1. It
                            // stops once the last added year ends at the current year (before
                            // month 9) or at the next year (from month 9). With grade Y-3, server
                            // year Y and month 5, it adds Y-3 to Y-2, Y-2 to Y-1 and Y-1 to Y,
                            // then stops.
                            if (later == nowYear) { break; }
                            from = gradeYear + i;
                            later = gradeYear + i + 1;
                            string streamtime = from + "-" + later + "学年";
                            StudyYearList.Add(streamtime);
                        }
                        else
                        {
                            if (later == nowYear + 1) { break; }
                            from = gradeYear + i;
                            later = gradeYear + i + 1;
                            string streamtime = from + "-" + later + "学年";
                            StudyYearList.Add(streamtime);
                        }
                    }
                }
                else if (gradeYear == nowYear)//年份和当前年份一致
                {
                    // A grade equal to the server year only appears from month 9 on, because
                    // cb_Phase_SelectedIndexChanged starts at last year before then; such a grade
                    // has just the one school year starting this year.
                    from = gradeYear;
                    later = gradeYear + 1;
                    string streamtime = from + "-" + later + "学年";
                    StudyYearList.Add(streamtime);
                }
            }
            else if (cb_Phase.Text == "初中" || cb_Phase.Text == "高中")
            {
                if (gradeYear < nowYear)//和当前年份不一致
                {
                    for (int i = 0; i <= 3; i++)
                    {
                        if (Month < 9)
                        {
                            // Same walk as for 小学, with at most four passes.
                            if (later == nowYear) { break; }
                            from = gradeYear + i;
                            later = gradeYear + i + 1;
                            string streamtime = from + "-" + later + "学年";
                            StudyYearList.Add(streamtime);
                        }
                        else
                        {
                            if (later == nowYear + 1) { break; }
                            from = gradeYear + i;
                            later = gradeYear + i + 1;
                            string streamtime = from + "-" + later + "学年";
                            StudyYearList.Add(streamtime);
                        }
                    }
                }
                else if (gradeYear == nowYear)//年份和当前年份一致
                {
                    from = gradeYear;
                    later = gradeYear + 1;
                    string streamtime = from + "-" + later + "学年";
                    StudyYearList.Add(streamtime);
                }
            }

            // The first, oldest school year is selected, and the query sends this text as Year.
            cb_Year.DataSource = StudyYearList;
            cb_Year.SelectedIndex = 0;
        }
        #endregion

        #region 界面控制
        /// <summary>
        /// 提示窗
        /// </summary>
        /// <param name="content"></param>
        /// <param name="TiShi"></param>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // Callers pass "1" for success notes and "3" for errors; the code goes into the dialog
            // title after a | separator.
            MessageHelper.BoxShow("项目评价|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Returns null when the request was built and message text otherwise. Any exception,
            // such as a combo with no selection making SelectedValue null, becomes "查询失败".
            try
            {

                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        // Each role branch builds a new request, so fields from an earlier query
                        // never carry over. The city request has no county or school, the county
                        // request adds CountyID, and the school request adds both CountyID and
                        // SchoolID.
                        if (roleid == "r001")//市
                        {
                            p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                            p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                            p_resultByOrgan_ChaXun.RoleID = roleid;
                            p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                            p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');//年级没有id 是几就是几
                            p_resultByOrgan_ChaXun.Year = cb_Year.Text;
                            p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                        }
                        else if (roleid == "r002")
                        {
                            p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                            p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                            p_resultByOrgan_ChaXun.RoleID = roleid;
                            p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                            p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');//年级没有id 是几就是几
                            p_resultByOrgan_ChaXun.Year = cb_Year.Text;
                            p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                            p_resultByOrgan_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                        }
                        else if (roleid == "r007")
                        {
                            p_resultByOrgan_ChaXun = new ResultByOrgan_ChaXun();
                            p_resultByOrgan_ChaXun.UserLogin = strUserLogin;
                            p_resultByOrgan_ChaXun.RoleID = roleid;
                            p_resultByOrgan_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.EvaluationWay = cb_Way.Text;
                            p_resultByOrgan_ChaXun.PhaseID = cb_Phase.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.Grade = cb_Grade.Text.TrimEnd('级');//年级没有id 是几就是几
                            p_resultByOrgan_ChaXun.Year = cb_Year.Text;
                            p_resultByOrgan_ChaXun.Term = cb_Term.Text;
                            p_resultByOrgan_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                            p_resultByOrgan_ChaXun.SchoolID = cb_School.SelectedValue.ToString();
                        }
                        break;
                    case UI_CODE_QINGKONG:
                        break;
                    default:
                        break;
                }
                // For a role outside the three branches, the previous request object is kept and
                // null is still returned, so the query goes ahead with it.
                return null;
            }
            catch (Exception ex)
            {
                return "查询失败";
            }
        }
        #endregion

        #region 事件监听
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            //1.客户端处理
            string clentInfo = GetClentInfo(UI_CODE_CHAXUN);
            // A non-null return is error text to show, and the service is then not called.
            if (clentInfo != null)
            {
                String clentError = clentInfo.ToString();
                ShowTiShi(clentError, "3");
            }
            else
            {
                try
                {
                    // 1对象序列化
                    string jsonStr = JsonSerializer.DataContractJsonSerialize<ResultByOrgan_ChaXun>(p_resultByOrgan_ChaXun);
                    // 2数据加密 JiaJieMi.EncodeStr(jsonStr);  
                    string result = string.Empty;
                    // The serialized request is encoded the same way as the credentials before it
                    // is sent.
                    string e_strattributes = JiaJieMi.EncodeStr(jsonStr);
                    // The school role asks the per-class endpoint and all other roles the
                    // per-organ one. Both replies go through the same parsing below.
                    if (roleid == "r007")
                    {
                        result = ServicesAPI.Connect<System.String>(proxy => proxy.ChaXun_ResultByClass(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                    }
                    else
                    {
                        result = ServicesAPI.Connect<System.String>(proxy => proxy.ChaXun_ResultByOrgan(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                    }
                    if (result.Contains("ERROR"))
                    {
                        // An error reply is expected to begin with ERROR:, whose six characters
                        // are cut off before the rest is shown.
                        string error = result.Substring("ERROR:".Length);
                        ShowTiShi(error, "3");
                        return;
                    }
                    else
                    {
                        // Refresh_Table sets count, which chooses the message below. If parsing
                        // fails it shows its own error and leaves count at 0.
                        Refresh_Table(result);
                        //显示提示对话框:查询成功或查询失败
                        if (e != null)
                        {
                            // Only a click supplies event args. The automatic query from Load
                            // passes null and so shows no success popup, though its errors still
                            // appear.
                            string tishi = "";
                            if (count > 0)
                            {
                                tishi = "查询成功";
                            }
                            else
                            {
                                tishi = "查询成功,没有符合条件的数据";
                            }
                            ShowTiShi(tishi, "1");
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
                        string error = "查询失败,请稍后重试";
                        ShowTiShi(error, "3");

                    }
                }
            }
        }

        /// <summary>
        /// 图形样式设定
        /// </summary>
        private void ChartStyle()
        {
            // The chart is a picture drawn by OrganChart.DrawChart (MS Chart does not work under
            // Mono): one group of 3, 2 and 1 star bars per organ, in that order and colour, every
            // organ labelled.
            chart_County.BackColor = Color.White;
            // Normal mode draws the image at its own size from the top-left corner. This fits
            // because Refresh_Table draws the image at chart_County.Size.
            chart_County.SizeMode = PictureBoxSizeMode.Normal;
        }

        /// <summary>
        /// 更新列表数据
        /// </summary>
        /// <param name="backmessage"></param>
        private void Refresh_Table(string backmessage)
        {
            // Reset first, so a reply that cannot be parsed reports zero rows back to
            // btn_ChaXun_Click.
            count = 0;
            try
            {
                // The reply is a JSON array of ResultByCounty; each item becomes one grid row and
                // one bar group.
                List<ResultByCounty> rbcList = JsonSerializer.DataContractJsonDeserialize<List<ResultByCounty>>(backmessage);
                count = rbcList.Count;
                DataList = rbcList;
                if (roleid == "r002")
                {
                    // Column 1 is the organ-name column, and its header follows the role. The city
                    // role keeps the designer header, and WriteToWord copies whatever is set here
                    // into the exported header row.
                    dgv_Record.Columns[1].HeaderCell.Value = "学校";
                }
                else if (roleid == "r007")
                {
                    dgv_Record.Columns[1].HeaderCell.Value = "班级";
                }
                dgv_Record.AutoGenerateColumns = false;
                dgv_Record.DataSource = rbcList;
                if (roleid == "r001")//市
                {
                    //显示title
                    string title = cb_Year.Text + "各区" + cb_Way.Text + "的结果统计图";
                    // The title names the year and evaluation way for every role; the county role
                    // adds the county, and the school role adds the school and grade. It is drawn
                    // on the chart and reused for export and the large view.
                    ChartTitle = title;
                }
                else if (roleid == "r002")//区县
                {
                    //显示title
                    string title = cb_Year.Text + cb_County.Text + "各学校" + cb_Way.Text + "的结果统计图";
                    ChartTitle = title;
                }
                else if (roleid == "r007")//学校
                {
                    //显示title
                    string title = cb_Year.Text + cb_School.Text + cb_Grade.Text + cb_Way.Text + "的结果统计图";
                    ChartTitle = title;
                }
                // One group of 3, 2 and 1 star bars per organ, labelled with OrganName, under the
                // title in 黑体 14 blue.
                chart_County.Image = OrganChart.DrawChart(rbcList, ChartTitle, chart_County.Size, Color.FromArgb(51, 136, 254));
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("查询失败", "3"); 
                }
            }
        }
        /// <summary>
        /// 参数命名设定
        /// </summary>
        private void RefreshLabel()
        { 
            if (roleid == "r001")//市
            {
            }
            else if (roleid == "r002")//区县
            {
            }
            else if (roleid == "r007")//学校
            {
            }
        }
        /// <summary>
        /// 查询 ,鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; btn_ChaXun_MouseLeave restores the resting image.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        /// <summary>
        /// 查询 ,鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        /// <summary>
        /// 导出 ,鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; btn_DaoChu_MouseLeave restores the resting image.
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        /// <summary>
        /// 导出 ,鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png"); ;
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            // The dialog result is either "Cancel" or a folder path with a two-character suffix,
            // which is cut off below.
            Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(),GetSizeEvent(), this);//每次都会弹出选择目录的窗口
            if (Path == "Cancel")
            {
            }
            else
            {
                Path = Path.Remove(Path.Length - 2, 2);//会有a#账号存在,去掉后缀
                string doWnname = string.Empty;
                if (roleid == "r001")//市
                {
                    // File names follow the per-role pattern of the chart title but also include
                    // the project name. A role outside the three branches gets an empty base name.
                    doWnname = cb_Year.Text + "各区" + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                else if (roleid == "r002")
                {
                    doWnname = cb_Year.Text + cb_County.Text + "各学校" + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                else if (roleid == "r007")
                {
                    doWnname = cb_Year.Text + cb_School.Text + cb_Grade.Text + cb_Project.Text + cb_Way.Text + "的结果统计";
                }
                DateTime dt = ServicesAPI.Connect<System.String>(proxy => proxy.GetServiceTime()).ToDateTime();
                // The time stamp comes from the service clock, with two digits each for month,
                // day, hour, minute and second. Exports of the same selection therefore share a
                // name only when made within the same second.
                string downPath = Path + "\\" + (doWnname) + (dt.ToString("MMddHHmmss")) + ".doc";
                // The empty-path check runs after the file name is built, so an empty folder
                // choice skips the export without any message.
                if (!Path.IsNullOrEmpty())
                {
                    string res = WriteToWord(downPath);
                    // WriteToWord reports through a prefix: XinXi: for success, shown as a note,
                    // and anything else is treated as ERROR: and shown as an error.
                    if (res.Contains("XinXi:"))
                    {
                        ShowTiShi(res.Substring("XinXi:".Length), "1");
                    }
                    else
                    {
                        ShowTiShi(res.Substring("ERROR:".Length), "3");
                    }
                }
            }
        }
        /// <summary>
        /// 导出word
        /// </summary>
        private string WriteToWord(string path)
        {
            #region 插入表格
            //创建word文档
            try
            {
                // Creates the package at path and builds the body in this order: page section,
                // blank centred paragraph, one-cell heading table, blank paragraph, bordered data
                // table, chart paragraph. The using block saves and closes the package on return,
                // before the finally block removes the temporary chart image.
                using (WordprocessingDocument doc = WordprocessingDocument.
                    Create(path, WordprocessingDocumentType.Document))
                {
                    // 第一步 Add a main document part.
                    MainDocumentPart mainPart = doc.AddMainDocumentPart();

                    // 第二步 Create the document structure and add text.
                    mainPart.Document = new Document();
                    // The page size below is in twentieths of a point, with the width larger than
                    // the height to match the Landscape orientation.
                    Body docBody = mainPart.Document.AppendChild(new Body());
                    //设置为横向
                    docBody.AppendChild(new SectionProperties(
          new PageSize()
          {
              Width = 16839,
              Height = 11907,
              Orient = PageOrientationValues.Landscape
          }));
                    #region 添加表格
                    //创建表格
                    Table table = new Table();
                    //设置表格样式
                    table.AppendChild<TableProperties>(new TableProperties(
                    new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }));//固定宽度
                    // TableWidth 5000 of type Pct is in fiftieths of a percent, so both tables
                    // span the full text width.
                    DocumentFormat.OpenXml.Wordprocessing.TableRow row = new DocumentFormat.OpenXml.Wordprocessing.TableRow();
                    DocumentFormat.OpenXml.Wordprocessing.TableCell cell = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                    DocumentFormat.OpenXml.Wordprocessing.Text t1 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                    if (roleid == "r001")//市
                    {
                        // The heading puts the project name in quotes; its role pattern matches
                        // the export file name.
                        t1.Text = cb_Year.Text + "各区\"" + cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";
                    }
                    else if (roleid == "r002")
                    {
                        t1.Text = cb_Year.Text + cb_County.Text + "各学校\"" + cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";

                    }
                    else if (roleid == "r007")
                    {
                        t1.Text = cb_Year.Text + cb_School.Text + cb_Grade.Text + "\"" + cb_Project.Text + "\"" + cb_Way.Text + "的结果统计";
                    }
                    DocumentFormat.OpenXml.Wordprocessing.Run r1 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                    DocumentFormat.OpenXml.Wordprocessing.RunProperties rp1 = r1.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                    DocumentFormat.OpenXml.Wordprocessing.RunFonts rf1 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                    {
                        Ascii = "宋体",
                        HighAnsi = "宋体",
                        EastAsia = "宋体"
                    };
                    // Font sizes are in half-points, so 30 gives a 15-point heading and 24 gives
                    // 12-point table text.
                    DocumentFormat.OpenXml.Wordprocessing.FontSize fz1 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "30" };
                    rp1.AppendChild(rf1);
                    rp1.AppendChild(fz1);
                    r1.AppendChild(t1);
                    cell.Append(new DocumentFormat.OpenXml.Wordprocessing.Paragraph(r1));
                    row.Append(cell);
                    table.Append(row);//添加一行
                    //产生新的段落
                    Paragraph haha = mainPart.Document.Body.AppendChild(new Paragraph());
                    haha.AppendChild(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule=LineSpacingRuleValues.Exact }, new Justification { Val = JustificationValues.Center })); 
                    mainPart.Document.Body.AppendChild(table);
                    //添加表格边框
                    TableProperties tp = new TableProperties(new TableBorders(
            new TopBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new BottomBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new LeftBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new RightBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new InsideHorizontalBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new InsideVerticalBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 2 },
            new TableWidth { Width = "5000", Type = TableWidthUnitValues.Pct }
        ));
                    // Border Size is in eighths of a point, so 2 draws quarter-point lines on all
                    // edges and between all cells. Only the data table gets these borders; the
                    // heading table has none.
                    Table table2 = new Table();
                    table2.Append(tp);
                    //添加数据
                    //添加标题行
                    DocumentFormat.OpenXml.Wordprocessing.TableRow row1 = new DocumentFormat.OpenXml.Wordprocessing.TableRow();
                    List<string> item = new List<string>();
                    // Columns 1 to 8 are copied, leaving out column 0, the hidden selection image
                    // column. Headers are read from the grid, so the role-specific name set by
                    // Refresh_Table appears in the file.
                    item.Add(dgv_Record.Columns[1].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[2].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[3].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[4].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[5].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[6].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[7].HeaderCell.Value.ToString());
                    item.Add(dgv_Record.Columns[8].HeaderCell.Value.ToString());
                    foreach (var i in item)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell1 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.Run r2 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp2 = r2.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf2 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz2 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp2.AppendChild(rf2);
                        rp2.AppendChild(fz2);
                        DocumentFormat.OpenXml.Wordprocessing.Text t2 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t2.Text = i;
                        r2.AppendChild(t2);
                        DocumentFormat.OpenXml.Wordprocessing.Paragraph pp2 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r2);
                        cell1.Append(pp2);

                        row1.Append(cell1);
                    }
                    table2.Append(row1);//添加一行
                    //添加数据
                    for (int i = 0; i < dgv_Record.Rows.Count; i++)
                    {
                        // The grid disallows user-added rows, so Rows.Count covers only the bound
                        // results and no blank new-row is exported. Each row repeats the same run
                        // formatting for cells 1 to 8 in column order.
                        DocumentFormat.OpenXml.Wordprocessing.TableRow row2 = new DocumentFormat.OpenXml.Wordprocessing.TableRow();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell2 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell3 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell4 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell5 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell6 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell7 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell8 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();
                        DocumentFormat.OpenXml.Wordprocessing.TableCell cell9 = new DocumentFormat.OpenXml.Wordprocessing.TableCell();

                        DocumentFormat.OpenXml.Wordprocessing.Run r3 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp3 = r3.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf3 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz3 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp3.AppendChild(rf3);
                        rp3.AppendChild(fz3);
                        DocumentFormat.OpenXml.Wordprocessing.Text t3 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        // Every exported cell must hold a value. A null cell makes ToString throw,
                        // and the outer catch turns the whole export into ERROR:导出失败.
                        t3.Text = dgv_Record.Rows[i].Cells[1].Value.ToString();
                        r3.AppendChild(t3);
                        DocumentFormat.OpenXml.Wordprocessing.Paragraph pp3 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r3);
                        cell2.Append(pp3);

                        row2.Append(cell2);


                        DocumentFormat.OpenXml.Wordprocessing.Run r4 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp4 = r4.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf4 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz4 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp4.AppendChild(rf4);
                        rp4.AppendChild(fz4);
                        DocumentFormat.OpenXml.Wordprocessing.Text t4 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t4.Text = dgv_Record.Rows[i].Cells[2].Value.ToString();
                        r4.AppendChild(t4);
                        Paragraph pp4 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r4);
                        cell3.Append(pp4);
                        row2.Append(cell3);

                        DocumentFormat.OpenXml.Wordprocessing.Run r5 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp5 = r5.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf5 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz5 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp5.AppendChild(rf5);
                        rp5.AppendChild(fz5);
                        DocumentFormat.OpenXml.Wordprocessing.Text t5 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t5.Text = dgv_Record.Rows[i].Cells[3].Value.ToString();
                        r5.AppendChild(t5);
                        Paragraph pp5 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r5);
                        cell4.Append(pp5);
                        row2.Append(cell4);

                        DocumentFormat.OpenXml.Wordprocessing.Run r6 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp6 = r6.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf6 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz6 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp6.AppendChild(rf6);
                        rp6.AppendChild(fz6);
                        DocumentFormat.OpenXml.Wordprocessing.Text t6 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t6.Text = dgv_Record.Rows[i].Cells[4].Value.ToString();
                        r6.AppendChild(t6);
                        DocumentFormat.OpenXml.Wordprocessing.Paragraph pp6 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r6);
                        cell5.Append(pp6);
                        row2.Append(cell5);

                        DocumentFormat.OpenXml.Wordprocessing.Run r7 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp7 = r7.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf7 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz7 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp7.AppendChild(rf7);
                        rp7.AppendChild(fz7);
                        DocumentFormat.OpenXml.Wordprocessing.Text t7 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t7.Text = dgv_Record.Rows[i].Cells[5].Value.ToString();
                        r7.AppendChild(t7);
                        Paragraph pp7 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r7);
                        cell6.Append(pp7);
                        row2.Append(cell6);

                        DocumentFormat.OpenXml.Wordprocessing.Run r8 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp8 = r8.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf8 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz8 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp8.AppendChild(rf8);
                        rp8.AppendChild(fz8);
                        DocumentFormat.OpenXml.Wordprocessing.Text t8 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t8.Text = dgv_Record.Rows[i].Cells[6].Value.ToString();
                        r8.AppendChild(t8);
                        Paragraph pp8 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r8);
                        cell7.Append(pp8);
                        row2.Append(cell7);

                        DocumentFormat.OpenXml.Wordprocessing.Run r9 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp9 = r9.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf9 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz9 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp9.AppendChild(rf9);
                        rp9.AppendChild(fz9);
                        DocumentFormat.OpenXml.Wordprocessing.Text t9 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t9.Text = dgv_Record.Rows[i].Cells[7].Value.ToString();
                        r9.AppendChild(t9);
                        Paragraph pp9 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r9);
                        cell8.Append(pp9);
                        row2.Append(cell8);

                        DocumentFormat.OpenXml.Wordprocessing.Run r10 = new DocumentFormat.OpenXml.Wordprocessing.Run();
                        DocumentFormat.OpenXml.Wordprocessing.RunProperties rp10 = r10.AppendChild(new DocumentFormat.OpenXml.Wordprocessing.RunProperties());
                        DocumentFormat.OpenXml.Wordprocessing.RunFonts rf10 = new DocumentFormat.OpenXml.Wordprocessing.RunFonts()
                        {
                            Ascii = "宋体",
                            HighAnsi = "宋体",
                            EastAsia = "宋体"
                        };
                        DocumentFormat.OpenXml.Wordprocessing.FontSize fz10 = new DocumentFormat.OpenXml.Wordprocessing.FontSize() { Val = "24" };
                        rp10.AppendChild(rf10);
                        rp10.AppendChild(fz10);
                        DocumentFormat.OpenXml.Wordprocessing.Text t10 = new DocumentFormat.OpenXml.Wordprocessing.Text();
                        t10.Text = dgv_Record.Rows[i].Cells[8].Value.ToString();
                        r10.AppendChild(t10);
                        Paragraph pp10 = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }), r10);
                        cell9.Append(pp10);
                        row2.Append(cell9);

                        // Rows are appended in grid order, so the file keeps the order in which
                        // the grid shows them.
                        table2.Append(row2);
                    }
                    //中文字符、段落排版，以及嵌套表格
                    Paragraph haha1 = mainPart.Document.Body.AppendChild(new Paragraph());
                    // The data table follows the heading directly in the body.
                    haha1.AppendChild(new ParagraphProperties(new SpacingBetweenLines { Line = "360", LineRule = LineSpacingRuleValues.Exact }));
                    mainPart.Document.Body.AppendChild(table2);
                    #endregion

                    #region 添加图片
                    // Renders a fresh image from DataList and ChartTitle rather than copying the
                    // on-screen picture, and leaves the file's path in ImagePath for the next
                    // lines.
                    ExportChart(chart_County);
                    // The part is declared as JPEG, and the file OrganChart writes is read as it
                    // is.
                    ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Jpeg);
                    // The stream is closed right after FeedData, so the file is free to be deleted
                    // in the finally block.
                    using (FileStream stream = new FileStream(ImagePath, FileMode.Open))
                    {

                        imagePart.FeedData(stream);
                    }

                    // The relationship ID ties the drawing's Blip to the image part just filled;
                    // without it the picture would have no data.
                    AddImageToBody(doc, mainPart.GetIdOfPart(imagePart));
                    #endregion
                    return "XinXi:导出成功";
                }
            }
            catch (Exception)
            {
                return "ERROR:导出失败";
            }
            finally
            {
                // Runs after success or failure alike, so any image ExportChart wrote is removed
                // once the document is closed.
                if (System.IO.File.Exists(ImagePath))
                {
                    System.IO.File.Delete(ImagePath);//删除图片文件
                }
            }

            #endregion
        }
        /// <summary>
        /// page上绘制后将其下载
        /// </summary>
        /// <param name="chart1"></param>
        public void ExportChart(PictureBox chart1)
        {
            string purePath = AppDomain.CurrentDomain.BaseDirectory;
            string fileName = purePath + "统计图.jpg";
            // OrganChart gets the same list and title that drew the on-screen chart, and its
            // ExportChart returns the path of the file it writes.
            OrganChart chart = new OrganChart();
            chart.dataList = DataList;
            chart.ChartTitle = ChartTitle;
            ImagePath = chart.ExportChart();
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="wordDoc"></param>
        /// <param name="relationshipId"></param>
        private static void AddImageToBody(WordprocessingDocument wordDoc, string relationshipId)
        {
            // Define the reference of the image.
            var element =
                new Drawing(
                    new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
                        new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent() { Cx = 6046660, Cy = 4361076 },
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
                            new N.GraphicFrameLocks() { NoChangeAspect = true }),
                        new N.Graphic(
                            new N.GraphicData(
                                new DocumentFormat.OpenXml.Drawing.Pictures.Picture(
                                    new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                                        new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties()
                                        {
                                            Id = (UInt32Value)0U,
                                            Name = "New Bitmap Image.jpg"
                                        },
                                        new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
                                    new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                                        new N.Blip(
                                            new N.BlipExtensionList(
                                                new N.BlipExtension()
                                                {
                                                    Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                })
                                        )
                                        {
                                            // Embed carries the relationship ID from WriteToWord,
                                            // linking this picture to the JPEG part fed there.
                                            Embed = relationshipId,
                                            CompressionState =
                                                N.BlipCompressionValues.Print
                                        },
                                        new N.Stretch(
                                            new N.FillRectangle())),
                                    new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                                        new N.Transform2D(
                                            new N.Offset() { X = 0L, Y = 0L },
                                            new N.Extents()
                                            {
                                                Cx = 6046660,
                                                Cy = 4361076
                                            }),
                                        new N.PresetGeometry(
                                            new N.AdjustValueList()
                                        )
                                        { Preset = N.ShapeTypeValues.Rectangle }))
                            )
                            { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                    )
                    {
                        // All wrap distances are zero because the picture sits inline in its own
                        // centred paragraph at the end of the body. The sizes in this element are
                        // in EMUs, 914400 per inch, so 6046660 by 4361076 is about 6.61 by 4.77
                        // inches. Extent and Extents carry the same pair and must change together,
                        // while the aspect-ratio lock keeps resizing proportional.
                        DistanceFromTop = (UInt32Value)0U,
                        DistanceFromBottom = (UInt32Value)0U,
                        DistanceFromLeft = (UInt32Value)0U,
                        DistanceFromRight = (UInt32Value)0U,
                        EditId = "50D07946"
                    });

            // Append the reference to body, the element should be in a Run.
            wordDoc.MainDocumentPart.Document.Body.AppendChild(
                new Paragraph(
                    new ParagraphProperties(new Justification { Val = JustificationValues.Center }),
                    new Run(element)));
        }
        #endregion

        #region 窗体基本操作(放大、缩小、滑动、关闭)
        //减少闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs rather than assigns, so extended styles set by the base class stay in place.
                cp.ExStyle |= 0x2000000;
                return cp;
            }

        }
        private void label3_Click(object sender, EventArgs e)
        {

        }
        private void btn_Big_Click(object sender, EventArgs e)
        {
            // Opens a modal OrganChart with the last parsed list and title. The designer hides
            // btn_Big, so this runs only if the button is made visible.
            OrganChart chart = new OrganChart();
            chart.dataList = DataList;
            chart.ChartTitle = ChartTitle;
            chart.ShowDialog();
        }
        /// <summary>
        /// 心跳
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 界面关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultByOrgan_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }

        }
        #endregion
    }
}
