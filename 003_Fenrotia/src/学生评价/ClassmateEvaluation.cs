/*
 * Drives a peer-evaluation screen with two panels that AjustUI swaps: a paged, filtered list of
 * classmates' records and an evaluation view for one chosen student. Load encodes the logged-in
 * credentials into static fields, fills the filter combos and runs the first query. Every service
 * request then passes those encoded values plus an encoded JSON attribute object, and treats a
 * reply containing "ERROR:" as a failure. Clicking 评价 in the list stores the student's login and
 * calls Eva_Load, which loads the project list, the record ID, the entered values and the saved
 * star rating, then builds read-only controls for each attribute. Star clicks send a rating for
 * the current project and record. Attachment upload, download and export run through
 * ProcessOperator and one shared FileUpAndDown form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia.学生评价
{
    public partial class ClassmateEvaluation : Form
    {
        /// <summary>
        /// Only builds the designer controls. The credential fields are read from Global.Items by
        /// the field initializers, and no service call is made until the Load handler runs.
        /// </summary>
        public ClassmateEvaluation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same values as the literal codes the button handlers pass to GetClentInfo: 1 builds the
        /// query criteria and 2 collects the rows to clear.
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_QINGKONG = 2;
        /// <summary>
        /// 附件数量
        /// </summary>
        int annexCount = 0;
        /// <summary>
        /// 事件传值
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// Signature of FormReturnEvent. Upload-save and export reset the event to a single
        /// Main.ReturnResultEvent handler before raising it with the service reply.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// ShowTiShi and the ShowFile control call GetLocationEvent and GetSizeEvent without null
        /// checks, so the host must subscribe both before Load runs.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// 返回委托
        /// </summary>
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();

        #region 初始化
        private FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();
        private List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();

        /// <summary>
        /// The Load-time initializers clear this when the section query or a combo fill fails. Load
        /// checks it after InitialSection to decide whether to fill the other combos and run the
        /// first query.
        /// </summary>
        private bool IFShown = true;
        /// <summary>
        /// 客户端加密信息
        /// </summary>
        public static string e_strSign = string.Empty;
        /// <summary>
        /// These are static, so every instance shares them. Load overwrites them with the JiaJieMi
        /// encodings of the current credentials. Every service request in this class passes them,
        /// except GetServiceTime and InitialTimeList.
        /// </summary>
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
        public string studentNo = string.Empty;
        /// <summary>
        /// 登录方式设置
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// These initializers run once, at construction, so later changes to Global.Items are not
        /// seen, and a missing key becomes an empty string. strUserLogin, declared above, is also
        /// the judge login for star ratings, and getFuJianPath overwrites it.
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 rows when MaxQueryNum is absent. The list queries read their own copy
        /// of the setting, with a fallback of -1 instead.
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// Grade and Class make up the only class choice. For example, Grade 2020 and Class 5 give
        /// "2020级5班" in InitiaClass.
        /// </summary>
        string strClass = Global.Items.ContainsKey("Class") ? Global.Items["Class"].ToString() : "";
        string strGrade = Global.Items.ContainsKey("Grade") ? Global.Items["Grade"].ToString() : "";
        /// <summary>
        /// SectionID, phaseID and strSectionID all read the same SectionID key. The first filters
        /// the section list, the second goes into the operate-time query, and the third picks the
        /// phase name in Load.
        /// </summary>
        string SectionID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";

        /// <summary>
        /// Attribute definitions of the current project, replaced each time RefreshPanel gets a
        /// non-empty, non-error reply.
        /// </summary>
        private List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// Shared request object for XinJian_ProjectFile. UploadSave_DoWork writes only its three
        /// file fields, so any other fields keep whatever was set earlier.
        /// </summary>
        private AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();
        /// <summary>
        /// 文件列表
        /// </summary>
        private List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        private List<string> FileNameList = new List<string>();
        private RecordValue recordValue = new RecordValue();

        /// <summary>
        /// Reused for each Check_StuRecordJudge call. RecordID and ProjectID are overwritten before
        /// every serialization.
        /// </summary>
        private StuEvaluationResult_Check p_CHK_Attr = new StuEvaluationResult_Check();
        /// <summary>
        /// ID of the project shown in the evaluation view, kept as a string. It is set from column
        /// 1 of dgv_project, and also by getFuJianPath.
        /// </summary>
        private string nProjectID = "-1";
        /// <summary>
        /// Record of the evaluated student for the current term, taken from the first entry
        /// InitFinishState receives. Star results, refreshStar and the record check all send it.
        /// </summary>
        private string recordID = string.Empty;
        /// <summary>
        /// Operate-time settings. InitialCombo narrows this field in place to the current phase and
        /// to 同学互评, so InitialTimeList has to refill it before each InitialCombo.
        /// </summary>
        private List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();
        private string path = "";

        private string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        private string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        private string strSectionID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        /// <summary>
        /// Pager form embedded in panel_FenYe by InitialFenYe. Its page events call
        /// Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// Query criteria of the record list. GetClentInfo(1) rebuilds it, and Refresh_PageDevice
        /// reuses it unchanged, so paging keeps the current filters.
        /// </summary>
        private RecordAttributes_ChaXun p_Attr_ChaXun = new RecordAttributes_ChaXun();
        /// <summary>
        /// Per-project evaluation states from InitFinishState. InitialCombo merges them into the
        /// project list by ProjectID.
        /// </summary>
        private List<ProjectViewModel> stateList = new List<ProjectViewModel>();
        private string strStuUserLogin = string.Empty;
        /// <summary>
        /// Values the student entered for the current project, matched to the attribute controls by
        /// AttributeID. An empty list marks the record as 未上传.
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();

        #region

        /// <summary>
        /// 当前学年学期星级字段记录
        /// </summary>
        string currentTerm = string.Empty;
        /// <summary>
        /// The rating word last loaded or clicked: 一星, 二星, 三星 or 无星. The star handlers map it to
        /// the JudgeResult they send.
        /// </summary>
        string currentStar = string.Empty;
        /// <summary>
        /// 项目记录
        /// </summary>
        string currentRecord = string.Empty;
        /// <summary>
        /// 用户登录名
        /// </summary>
        string UserLogin_ChaXun = string.Empty;
        /// <summary>
        /// Rows to clear. GetClentInfo(2) rebuilds it, and it is sent as one JSON array to
        /// Result_QingKong. Each entry carries the row's RecordID and judge login.
        /// </summary>
        List<result> ClearList = new List<result>();

        #endregion

        #endregion
        #region 点击事件
        /// <summary>
        /// 页面加载事件
        /// 功能10个一项目
        /// 同学互评
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClassEvaluation_Load(object sender, EventArgs e)
        {
            // AutoGenerateColumns is turned off before any DataSource is set. Bound lists then
            // fill only the designer columns, through their DataPropertyName, and no extra columns
            // appear.
            InitImage();
            dgv_Record.AutoGenerateColumns = false;
            dgv_Record.EnableHeadersVisualStyles = false;
            #region 赋值
            // The sign is computed from the plain credentials, then it and each credential are
            // encoded. These static values must be set before InitialSection, whose request is the
            // first to send them.
            ClassmateEvaluation.e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            ClassmateEvaluation.e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            ClassmateEvaluation.e_strPassword = JiaJieMi.EncodeStr(strPassword);
            ClassmateEvaluation.e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            ClassmateEvaluation.e_strMac = JiaJieMi.EncodeStr(strMac);
            #endregion

            // Maps the phase key to the phase name that InitialCombo compares with
            // OperateTimeViewModel.PhaseName. Any other key leaves currentPhaseName empty, and
            // then only time settings with an empty PhaseName match.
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

            // Shows the list panel first. InitialFenYe must run before any query, because
            // Refresh_DataGridView reports page totals to FrmFenYe.
            AjustUI("学生列表");
            InitialFenYe();
            InitialSection();
            // Only InitialSection's result is checked here. InitialState and InitialOrderby can
            // clear IFShown inside this block, but the query below still runs. Passing null
            // arguments suppresses the 查询成功 prompt.
            if (IFShown)
            {
                InitiaClass();
                InitialState();
                InitialOrderby();
                InitialYearAndTerm();
                btn_OK_ChaXun_Click(null, null);
            }



        }

        /// <summary>
        /// 初始化界面图片
        /// </summary>
        private void InitImage()
        {
            pictureBox11.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_luRu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chakan.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            // All images come from ImageHelper by name and type. As refreshStar applies them, 星1
            // is a filled star and 星2 an empty one; 星3 fills the six small icons beside the legend
            // labels.
            pictureBox11.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_OK_luRu.BackgroundImage = ImageHelper.GetImage("清空评价-原", "png");
            pic_chakan.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pictureBox5.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox6.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox7.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox8.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox9.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox10.BackgroundImage = ImageHelper.GetImage("星3", "png");
            // Sets the image column's default image. Rows get their own image from
            // ProjectViewModel.picture when InitialCombo binds the list.
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }

        /// <summary>
        /// 初始化当前学年学期
        /// </summary>
        private void InitialYearAndTerm()
        {
            #region 默认学年学期
            // Uses the server's clock, not the local one, so every client derives the school year
            // and term from the same time.
            DateTime timeNow = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
            //默认当前学年
            var nMonth = timeNow.Month;
            var fYear = timeNow.Year;
            // September to December opens a school year: October 2024 gives 2024-2025 上学期. January
            // and February still belong to the autumn term of the year before: February 2025 gives
            // 2024-2025 上学期. March to August gives the spring term: May 2025 gives 2024-2025 下学期.
            if (nMonth == 9 ||
                nMonth == 10 ||
                nMonth == 11 ||
                nMonth == 12)
            {
                lab_StartYear.Text = fYear.ToString();
                lab_EndYear.Text = (fYear + 1).ToString();
                lab_StuTerm.Text = "上学期";
            }
            else if (nMonth == 2 ||
                     nMonth == 1)
            {
                lab_StartYear.Text = (fYear - 1).ToString();
                lab_EndYear.Text = fYear.ToString();
                lab_StuTerm.Text = "上学期";
            }
            else
            {
                lab_StartYear.Text = (fYear - 1).ToString();
                lab_EndYear.Text = fYear.ToString();
                lab_StuTerm.Text = "下学期";
            }
            // The two year boxes are disabled in the designer, so these are their only values.
            // NumericUpDown throws when Value leaves its range, and num_Start has a minimum of
            // 2019. The term combo is set by text, which matches one of its three items.
            num_Start.Value = lab_StartYear.Text.ToDecimal();
            num_End.Value = lab_EndYear.Text.ToDecimal();
            cbb_Term_ChaXun.Text = lab_StuTerm.Text;
            #endregion
        }

        /// <summary>
        /// 初始化班级下拉列表
        /// </summary>
        private void InitiaClass()
        {
            List<string> list_Class = new List<string>();
            // A single entry built from the login's grade and class. Because it is never 全部,
            // GetClentInfo always sends a Class filter.
            list_Class.Insert(0, strGrade + "级" + strClass + "班");
            this.cbb_Class_ChaXun.DataSource = list_Class;
            this.cbb_Class_ChaXun.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化状态的下拉框
        /// </summary>
        private void InitialState()
        {
            try
            {
                List<StateViewMode> stateviewmodelList = new List<StateViewMode>();
                // IDs run 1..n in the order of Global.RECORD_PINGJIA_STATE, with -1 for 全部 in
                // front. With three states the values are -1, 1, 2 and 3, and GetClentInfo sends
                // the selected one as a string.
                for (int i = 1; i <= Global.RECORD_PINGJIA_STATE.Count(); i++)
                {
                    StateViewMode stateviewmode = new StateViewMode();
                    stateviewmode.StateID = i;
                    stateviewmode.StateName = Global.RECORD_PINGJIA_STATE[i - 1];
                    stateviewmodelList.Add(stateviewmode);
                }

                stateviewmodelList.Insert(0, new StateViewMode { StateID = -1, StateName = "全部" });
                this.cbb_State_ChaXun.DataSource = stateviewmodelList;
                this.cbb_State_ChaXun.SelectedIndex = 0;
            }
            catch (Exception)
            {
                // Any failure only clears IFShown; no prompt is shown.
                IFShown = false;
            }
        }

        /// <summary>
        /// 初始化排序的下拉框
        /// </summary>
        private void InitialOrderby()
        {
            try
            {
                // The OrderByID strings match the DataPropertyName of the record columns and go to
                // the service as OrderBy. 学生姓名 is the default.
                List<OrderByViewMode> list = new List<OrderByViewMode>();
                OrderByViewMode orderbyviewmode = new OrderByViewMode();
                orderbyviewmode.OrderByID = "StudentName";
                orderbyviewmode.OrderByName = "学生姓名";
                list.Add(orderbyviewmode);

                orderbyviewmode = new OrderByViewMode();
                orderbyviewmode.OrderByID = "StuID";
                orderbyviewmode.OrderByName = "学籍号";
                list.Add(orderbyviewmode);

                orderbyviewmode = new OrderByViewMode();
                orderbyviewmode.OrderByID = "EvaluationState";
                orderbyviewmode.OrderByName = "评价状态";
                list.Add(orderbyviewmode);

                this.cbb_Orderby_ChaXun.DataSource = list;
                this.cbb_Orderby_ChaXun.SelectedIndex = 0;
            }
            catch (Exception)
            {
                IFShown = false;
            }
        }

        /// <summary>
        /// 初始状态下拉框化学段
        /// </summary>
        private void InitialSection()
        {
            try
            {


                #region 学段
                // A local that hides the p_CHK_Attr field. It carries only the plain credentials,
                // serialized as JSON and encoded like the other attribute arguments.
                Section_ChaXun p_CHK_Attr = new Section_ChaXun();

                {
                    p_CHK_Attr.strUserLogin = strUserLogin;
                    p_CHK_Attr.strPassword = strPassword;
                    p_CHK_Attr.strMac = strMac;
                    p_CHK_Attr.strClientVer = strClientVer;
                }
                string strattributes = p_CHK_Attr.DataContractJsonSerialize();
                string strMessage = string.Empty;

                string e_strattributes = strattributes.EncodeStr();

                strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Section(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                // Failures come back as text starting with ERROR:. The prefix is cut by its length
                // before the message is shown, and IFShown is cleared so Load skips the remaining
                // setup.
                if (strMessage.Contains("ERROR"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
                    IFShown = false;
                    return;
                }
                List<SectionViewMode_ChaXun> attlist = new List<SectionViewMode_ChaXun>();
                if (strMessage != null && strMessage.Trim().Length > 0)
                {
                    // Replies may carry trailing NUL characters, which are trimmed before JSON
                    // parsing.
                    attlist = strMessage.Trim().Trim('\0').DataContractJsonDeserialize<List<SectionViewMode_ChaXun>>();
                    //读取数据过滤
                    attlist = attlist.Where(s => s.SectionID == SectionID).ToList();
                    // Only the logged-in user's own section is kept. If none matches,
                    // SelectedIndex = 0 throws on the empty list and the catch below leaves
                    // the combo unset and clears IFShown.
                    this.cbb_Section_ChaXun.DataSource = attlist;
                    this.cbb_Section_ChaXun.SelectedIndex = 0;

                }
                else
                {
                    attlist.Insert(0, new SectionViewMode_ChaXun { SectionID = "-1", SectionName = "全部" });
                    this.cbb_Section_ChaXun.SelectedIndex = 0;
                }

                #endregion

            }
            catch (Exception)
            {
                // Covers a null reply, invalid JSON and an empty filtered list; none of them shows
                // a prompt.
                IFShown = false;
            }

        }
        #endregion

        /// <summary>
        /// 评价信息初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Eva_Load(object sender, EventArgs e)
        {
            // Runs when a list row's 评价 link is clicked, after UserLogin_ChaXun already holds the
            // chosen student. It shows the evaluation panel before loading its data.
            AjustUI("评价");
            // This is a static property: it turns off cross-thread checks for every control in the
            // application, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            dgv_project.AutoGenerateColumns = false;
            dgv_project.EnableHeadersVisualStyles = false;
            // Order matters here. InitialTimeList refills TimeList. InitialCombo then filters it,
            // calls InitFinishState to get recordID, binds dgv_project and sets FirstProjectIndex,
            // all of which the code below reads.
            InitialTimeList();
            InitialCombo();
            string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
            string strMessage = string.Empty;
            // Columns 0 and 1 are projectname and ProjectID, in designer order. Setting the
            // binding Position makes this row the grid's CurrentRow, which the star handlers
            // update with the new state image.
            if (dgv_project.Rows[FirstProjectIndex].Cells[1].Value != null)
            {
                labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells[0].Value.ToString(); ;
                nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();//获取当前项目的开放状态
                // A closed project only hides the content and shows a prompt; the record check
                // below still runs for it.
                if (currentProjectIFOpen == "未开放")
                {
                    ShowTiShi("当前项目未开放，不可评价", "2");
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    pnlKong.Visible = false;
                }

                p_CHK_Attr.RecordID = recordID;
                p_CHK_Attr.ProjectID = nProjectID;
                string strattributes = p_CHK_Attr.DataContractJsonSerialize();
                string e_strattributes = strattributes.EncodeStr();
                // A reply of exactly OK loads the project's attribute definitions. Any other
                // non-error reply shows the teacher-evaluation prompt and disables the stars.
                strMessage = ServicesAPI.Connect(proxy => proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (strMessage.Contains("ERROR:"))
                {
                    // A reply mentioning 网络异常 is shown as sent, after the prefix; other errors get
                    // a generic prompt.
                    if (strMessage.Contains("网络异常"))
                    {
                        ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("信息加载失败，请稍后再试", "3");
                    }

                    this.pic_Star1.Enabled = false;
                    this.pic_Star2.Enabled = false;
                    this.pic_Star3.Enabled = false;
                }

                else
                {
                    if (strMessage == "OK")
                    {
                        // Only the encoded project ID is sent, not a JSON object. The reply is the
                        // JSON list that RefreshPanel renders.
                        string e_nProjectID = nProjectID.ToString().EncodeStr();
                        strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                        pnlKong.Visible = true;
                        RefreshPanel(strMessage);
                    }
                    else
                    {
                        ShowTiShi("该项目未经当前学生的教师评价,不能进行评价", "3");
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;
                        this.pic_Star1.Enabled = false;
                        this.pic_Star2.Enabled = false;
                        this.pic_Star3.Enabled = false;
                        pnlKong.Visible = false;
                    }
                }

            }

        }

        /// <summary>
        /// Any other Function value changes nothing. The 29-pixel offset keeps the top strip
        /// holding panel4 visible above either panel.
        /// </summary>
        private void AjustUI(string Function)
        {
            switch (Function)
            {
                // 两个面板占页头（29 像素）以下的同一位置，铺满客户区，同时只显示一个
                // （Mono 按字体放大了设计尺寸，固定的 1100×721 会截去表格右侧的“评价”“查看评价”列）
                case "评价":
                    this.panel_evaluation.Location = new Point(0, 29);
                    this.panel_evaluation.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - 29);
                    this.panel_evaluation.Visible = true;

                    this.panel_list.Visible = false;
                    break;
                case "学生列表":
                    this.panel_list.Location = new Point(0, 29);
                    this.panel_list.Size = new Size(this.ClientSize.Width, this.ClientSize.Height - 29);
                    this.panel_list.Visible = true;

                    this.panel_evaluation.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 读取客户端信息
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Returns null when the input is usable and a prompt otherwise; callers show the
            // prompt and stop. Code 1 fills p_Attr_ChaXun for the list query, and code 2 fills
            // ClearList from the checked rows.
            switch (nCode)
            {
                case 1:
                    // The field is replaced before the year checks. After a rejected check it
                    // holds only the credentials, section and class, until an accepted query
                    // rebuilds it. SelectedValue.ToString() needs a selected section.
                    p_Attr_ChaXun = new RecordAttributes_ChaXun
                    {
                        strUserLogin = strUserLogin,
                        strPassword = strPassword,
                        strMac = strMac,
                        strClientVer = strClientVer,

                        SectionID = cbb_Section_ChaXun.SelectedValue.ToString(),
                    };
                    if (this.cbb_Class_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Class = this.cbb_Class_ChaXun.Text;
                    }
                    // The years must be consecutive, with the start first. 2023 and 2024 pass;
                    // 2024 and 2023 fail the first check, 2023 and 2023 the second, and 2023 and
                    // 2025 the third.
                    if (num_Start.Value > num_End.Value)
                    {
                        return "学年信息按照年份从小到大填写";
                    }
                    else if (num_Start.Value == num_End.Value)
                    {
                        return "学年信息不能为同一年";
                    }
                    else if ((num_End.Value - num_Start.Value) > 1)
                    {
                        return "学年信息只能跨一个年度";
                    }
                    // The years go as the controls' text. A Term is added only for 上学期 or 下学期, so
                    // 全部 leaves it unset.
                    p_Attr_ChaXun.StartYear = num_Start.Text;
                    p_Attr_ChaXun.EndYear = num_End.Text;
                    if (cbb_Term_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Term = this.cbb_Term_ChaXun.Text;
                    }
                    // The gray 请输入 placeholder counts as an empty filter, for both the name and
                    // the student ID.
                    if (Txt_Student_ChaXun.Text == "请输入")
                    {
                        p_Attr_ChaXun.Namde = "";
                    }
                    else
                    {
                        p_Attr_ChaXun.Namde = this.Txt_Student_ChaXun.Text;
                    }
                    if (Txt_SstuId_ChaXun.Text == "请输入")
                    {
                        p_Attr_ChaXun.StuId = "";
                    }
                    else
                    {
                        p_Attr_ChaXun.StuId = this.Txt_SstuId_ChaXun.Text;
                    }
                    {
                        // 全部 is sent as the string -1 rather than left out.
                        p_Attr_ChaXun.EvaluationState = this.cbb_State_ChaXun.SelectedValue.ToString();
                    }

                    p_Attr_ChaXun.OrderBy = this.cbb_Orderby_ChaXun.SelectedValue.ToString();
                    p_Attr_ChaXun.IFClassmate = true;

                    break;
                case 2:
                    ClearList.Clear();
                    // The checked state lives in the hidden Select checkbox column; the visible
                    // Select1 column only shows the matching image. Unset cells count as
                    // unchecked.
                    for (int i = 0; i < dgv_Record.Rows.Count; i++)
                    {
                        if (dgv_Record.Rows[i].Cells["Select"].Value == null)
                        {
                            continue;
                        }
                        else if ((bool)dgv_Record.Rows[i].Cells["Select"].Value == true)
                        {
                            // 只能清空已评价的行；评价人取自该行（学校管理员清空的是同学作出的评价，能否清空由服务器判断）
                            if (dgv_Record.Rows[i].Cells["evaluationstate"].Value.ToString() != "已评价")
                            {
                                // The row number is 1-based, so a failure at index 2 reports 第3行.
                                // One bad row rejects the whole batch and leaves ClearList partly
                                // filled.
                                return "第" + (i + 1) + "行记录学生未被评价,无法清空";
                            }
                            // RecordID and the judge's login come from the hidden Record and
                            // JudgerLogin columns, which are bound to RecordID and strJudgerLogin.
                            result p = new result();
                            p.RecordID = dgv_Record.Rows[i].Cells["Record"].Value.ToString();
                            p.Judger = dgv_Record.Rows[i].Cells["JudgerLogin"].Value.ToString();
                            ClearList.Add(p);
                        }
                    }
                    // ClearList never holds nulls here, so this is the case where no row was
                    // checked.
                    if (ClearList.Count(s => s != null) == 0)
                    {
                        return "未选中记录,请选中后重试";
                    }
                    break;
            }
            return null;
        }

        #region 评价相关方法

        /// <summary>
        /// currentPhaseName is set in Load and filters the operate times. currentProjectIFOpen is
        /// either 未开放 or empty, and decides whether RefreshPanel leaves the stars enabled.
        /// </summary>
        private string currentPhaseName = string.Empty;
        private string currentProjectIFOpen = string.Empty;
        /// <summary>
        /// Index of the first project that is not 未开放, set by InitialCombo. It is not reset first,
        /// so if every project is closed it keeps its previous value, which is 0 on the first load.
        /// </summary>
        private int FirstProjectIndex = 0;
        /// <summary>
        /// IFPingJia's reply for the current judge and term, refreshed after each list load. A
        /// value of 是 blocks evaluating another student, and an ERROR: value blocks it with a
        /// prompt.
        /// </summary>
        private string PingJiaState = string.Empty;
        /// <summary>
        /// Fetches the operate-time settings for this role, organization and phase. Each entry
        /// tells, by ProjectID, PhaseName and FunctionName, whether IFOpen is 否.
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                OperateTimeAttributes_ChaXun p_TIM_Attr = new OperateTimeAttributes_ChaXun();
                p_TIM_Attr.RoleID = roleid;
                p_TIM_Attr.OragnID = organid;
                // -1 is passed for the setting and function IDs, and for the phase when none is
                // known. 全部 is passed for the project.
                p_TIM_Attr.OTSettingID = "-1";
                p_TIM_Attr.FunctionID = "-1";
                p_TIM_Attr.PhaseID = phaseID == "" ? "-1" : phaseID;
                p_TIM_Attr.ProjectID = "全部";
                string strattributes = p_TIM_Attr.DataContractJsonSerialize();

                // Only the first page is read, with at most MaxQueryNum entries (100 by default),
                // so settings beyond it are not seen.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string feedback = string.Empty;
                // Unlike the other requests, this one computes and encodes the sign and
                // credentials itself instead of using the static encoded fields.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                feedback = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "1"));
                // On an error reply TimeList keeps its previous contents. On the first call that
                // list is empty, and then no project is marked 未开放.
                if (feedback.Contains("ERROR:"))
                {
                    return;
                }
                TimeList = feedback.DataContractJsonDeserialize<List<OperateTimeViewModel>>();
            }
            catch (Exception ex)
            {
                // The exception text is matched against the message of a closed service channel;
                // only that case gets the timeout prompt.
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
        /// Loads the school's projects and attaches this judge's evaluation state and the open
        /// state to each one. It then binds them to dgv_project and picks the first open project.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                string strMessage = string.Empty;
                string s = string.Empty;
                string e_strMessage = JiaJieMi.EncodeStr(strMessage);
                ProjectAttributes_ChaXun p_PRJ_Attr = new ProjectAttributes_ChaXun();
                {
                    p_PRJ_Attr.UserLogIn = strUserLogin;
                    p_PRJ_Attr.RoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                }

                string strattributes = p_PRJ_Attr.DataContractJsonSerialize();
                string attributes = JiaJieMi.EncodeStr(strattributes);
                // Page size and page index are both sent as -1, and the last argument is 0. The
                // reply is a JSON list of ProjectViewModel.
                int maxQueryNum = -1;
                int pageIndex = -1;
                string e = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_ = JiaJieMi.EncodeStr(pageIndex.ToString());
                s = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, attributes, e, e_, "0"));
                if (s.Contains("ERROR:"))
                {
                    // Substring(6) cuts off the six characters of ERROR:.
                    ShowTiShi(s.Substring(6), "3");

                    return;
                }
                else
                {

                    //10个一项目
                    List<ProjectViewModel> strclass = s.DataContractJsonDeserialize<List<ProjectViewModel>>();
                    // InitFinishState has to run before the merge, because it replaces stateList
                    // and sets recordID for the currently chosen student.
                    InitFinishState();
                    //获得数据
                    foreach (ProjectViewModel item in stateList)
                    {
                        // Copies each known state onto the project with the same ProjectID.
                        // Projects without a state keep whatever FinishState the project list
                        // carried.
                        if (strclass.Where(s1 => s1.ProjectID == item.ProjectID).Count() > 0)

                            strclass.Where(s1 => s1.ProjectID == item.ProjectID).FirstOrDefault().FinishState = item.FinishState;
                    }
                    if (TimeList != null)
                    {
                        // Filters the field in place, so the next InitialCombo needs a fresh
                        // InitialTimeList.
                        TimeList = TimeList.Where(s2 => s2.PhaseName == currentPhaseName && s2.FunctionName == "同学互评").ToList();
                    }
                    foreach (ProjectViewModel item in strclass)
                    {
                        // A matching setting with IFOpen 否 overrides the evaluation state with
                        // 未开放. Otherwise the icon follows the state: 已评价 and 未评价 show their own
                        // icons, and anything else shows 未录入.
                        if (TimeList != null && TimeList.Where(s2 => s2.ProjectID == item.ProjectID && s2.IFOpen == "否").Count() > 0)
                        {
                            item.FinishState = "未开放";
                            item.picture = ImageHelper.GetImage("未开放", "png");
                        }
                        else
                        {
                            if (item.FinishState == "已评价")
                                item.picture = ImageHelper.GetImage("已评价", "png");
                            else if (item.FinishState == "未评价")
                                item.picture = ImageHelper.GetImage("未评价", "png");
                            else
                                item.picture = ImageHelper.GetImage("未录入", "png");
                        }
                    }
                    this.dgv_project.DataSource = strclass;
                    // Stops at the first project not marked 未开放. With no open project,
                    // FirstProjectIndex is left as it was.
                    for (int i = 0; i < strclass.Count; i++)
                    {
                        ProjectViewModel item = strclass[i];
                        if (item.FinishState != "未开放")
                        {
                            FirstProjectIndex = i;
                            break;
                        }
                    }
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

        private void InitStudentInfo()
        {

        }

        /// <summary>
        /// Builds the term text from the header labels, e.g. 2024-2025学年 上学期. It then asks for the
        /// evaluation states of UserLogin_ChaXun's projects as judged by strUserLogin.
        /// </summary>
        private void InitFinishState()
        {
            string strterm = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string e_StudentUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(UserLogin_ChaXun);
            string e_term = AlneDor.Helper.JiaJieMi.EncodeStr(strterm);
            string strJudger = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
            string e_strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectPingJiaState_Classmate(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentUserLogin, e_term, strJudger));
            // An error leaves stateList and recordID from the previous student in place.
            if (e_strMessage.Contains("ERROR:"))
            {
                ShowTiShi(e_strMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                stateList.Clear();
                stateList = e_strMessage.DataContractJsonDeserialize<List<ProjectViewModel>>();

                // recordID comes from the first entry only; an empty reply keeps the previous
                // recordID.
                if (stateList.Count != 0)
                {
                    recordID = stateList[0].RecordID;
                }
            }
        }


        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshPanel(string backmessage)
        {
            // Rebuilds the read-only content area pnlKong for nProjectID from a JSON list of
            // attribute definitions. An empty string only hides the area and disables the stars.
            this.labZhanShi.Visible = false;
            this.labZhanShi1.Visible = false;
            if (backmessage.Length == 0)
            {
                pnlKong.Visible = false;
                pnlKong.Controls.Clear();
                this.pic_Star1.Enabled = false;
                this.pic_Star2.Enabled = false;
                this.pic_Star3.Enabled = false;
            }
            else
            {
                // The stars are enabled for any non-empty reply, then disabled again when the
                // current project is 未开放.
                this.pic_Star1.Enabled = true;
                this.pic_Star2.Enabled = true;
                this.pic_Star3.Enabled = true;
                pnlKong.Visible = true;
                if (currentProjectIFOpen == "未开放")
                {
                    this.pic_Star1.Enabled = false;
                    this.pic_Star2.Enabled = false;
                    this.pic_Star3.Enabled = false;

                }
                else
                {
                    this.pic_Star1.Enabled = true;
                    this.pic_Star2.Enabled = true;
                    this.pic_Star3.Enabled = true;
                }


                // An error reply returns before the content is cleared, so the previous project's
                // controls stay in pnlKong.
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                // These three calls must come before the layout. GetProjectFileInfo sets the
                // upload limits passed to ShowFile, RefreshData fills attrValueList and
                // currentRecord, and refreshStar loads the saved rating.
                GetProjectFileInfo();
                RefreshData();
                refreshStar();
                int filenum = 0;

                #region 查询附件
                string strMessage = string.Empty;
                // The attachment lookup uses the project, the evaluated student and the term text
                // from the header labels. filenum is the number of attachments in the reply, and
                // stays 0 on error.
                projectannex p_ATT = new projectannex();
                {
                    p_ATT.ProjectID = nProjectID;
                    p_ATT.UserLogin = UserLogin_ChaXun;
                    p_ATT.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                }
                string strattribute = p_ATT.DataContractJsonSerialize();
                string e_strattribute = strattribute.EncodeStr();
                strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (strMessage.Contains("ERROR:"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    filenum = strMessage.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>().Count;
                }
                #endregion
                pnlKong.Visible = true;
                // The layout starts from an empty panel two pixels high. nY is the top of the next
                // control, and nWidth keeps every row as wide as pnlKong.
                pnlKong.Controls.Clear();
                pnlKong.Height = 2;
                bool IFScroll = false;
                int nY = 1;
                int nWidth = pnlKong.Width;
                //================填充条目内容============
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                }
                else if (backmessage.Trim() != "")
                {
                    // The title row is placed first. Each control then advances nY by its height
                    // plus one pixel.
                    recordAttributessesList = backmessage.DataContractJsonDeserialize<List<RecordAttributess>>();
                    LabelTwo labelTwo = new LabelTwo();
                    labelTwo.Name = "title";
                    labelTwo.Location = new Point(1, nY);
                    labelTwo.Width = nWidth;
                    labelTwo.TiShi("内容标题", "录入内容");
                    pnlKong.Controls.Add(labelTwo);
                    nY = nY + labelTwo.Height + 1;
                    foreach (var item in recordAttributessesList)
                    {
                        int itemType = 0;
                        // Parses the length out of an nvarchar(N) type: Substring(9) skips
                        // "nvarchar(" and the last character is dropped, so nvarchar(300) gives
                        // 300. The text between the parentheses must parse with Convert.ToInt32;
                        // any other type stays at 0.
                        if (item.AttributeValueType.Contains("nvarchar"))
                        {
                            string strtemp = item.AttributeValueType.Substring(9);
                            strtemp = strtemp.Substring(0, strtemp.Length - 1);
                            itemType = Convert.ToInt32(strtemp);
                        }

                        // The length picks the control: 100-199 gives LabelMultiTxtOne (Tag 100),
                        // 200-399 LabelMultiTxt (Tag 200), and 400-500 LabelMultiTxtMore (Tag
                        // 500). 0, 1-99 and anything above 500 fall through to LabelTxt (Tag 0).
                        // Each control is named by its AttributeID.
                        if (itemType >= 200 && itemType < 400)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxt labelMultiTxt = new LabelMultiTxt();
                            labelMultiTxt.Name = name;
                            labelMultiTxt.Tag = 200;
                            labelMultiTxt.Location = new Point(1, nY);
                            labelMultiTxt.Width = nWidth;
                            labelMultiTxt.NoShow();
                            labelMultiTxt.OnlyRead();
                            string content = string.Empty;
                            // Takes the first saved value with the same AttributeID. The prompt
                            // text and the content are shown only when that value is not empty.
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    content = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }

                            if (content != "")
                            {
                                labelMultiTxt.TiShi(item.AttributeName, item.TiShi, itemType);
                                labelMultiTxt.RefreshContent(item.AttributeName, content);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(item.AttributeName, "", itemType);
                            }

                            // Scrolling is needed when pnlKong's bottom plus 10 already passes
                            // panel2's height, or would pass it with this control added. With
                            // panel2 at 571, a bottom of 500 and an 80-pixel control give 590 >
                            // 571. IFScroll is never reset, so every later row keeps the scroll
                            // layout.
                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            nY = nY + labelMultiTxt.Height + 1;
                        }
                        else if (itemType >= 400 && itemType <= 500)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtMore labelMultiTxt = new LabelMultiTxtMore();
                            labelMultiTxt.Name = name;
                            labelMultiTxt.Tag = 500;
                            labelMultiTxt.Location = new Point(1, nY);
                            labelMultiTxt.Width = nWidth;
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
                                labelMultiTxt.TiShi(item.AttributeName, item.TiShi, itemType);
                                labelMultiTxt.RefreshContent(item.AttributeName, content);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(item.AttributeName, "", itemType);
                            }
                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            nY = nY + labelMultiTxt.Height + 1;
                        }
                        else if (itemType >= 100 && itemType < 200)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtOne labelMultiTxt = new LabelMultiTxtOne();
                            labelMultiTxt.Name = name;
                            labelMultiTxt.Tag = 100;
                            labelMultiTxt.Location = new Point(1, nY);
                            labelMultiTxt.Width = nWidth;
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
                                labelMultiTxt.TiShi(item.AttributeName, item.TiShi, itemType);
                                labelMultiTxt.RefreshContent(item.AttributeName, content);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(item.AttributeName, "", itemType);
                            }
                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            nY = nY + labelMultiTxt.Height + 1;
                        }

                        else
                        {
                            string name = item.AttributeID.ToString();
                            LabelTxt labelMultiTxt = new LabelTxt();
                            labelMultiTxt.Name = name;
                            labelMultiTxt.Tag = 0;
                            labelMultiTxt.Location = new Point(1, nY);
                            labelMultiTxt.Width = nWidth;
                            // LabelTxt gets no NoShow call, and its TiShi takes no length, unlike
                            // the multi-line controls.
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
                                labelMultiTxt.TiShi(item.AttributeName, item.TiShi);
                                labelMultiTxt.RefreshContent(item.AttributeName, content);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(item.AttributeName, "");
                            }
                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + labelMultiTxt.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            nY = nY + labelMultiTxt.Height + 1;
                        }
                    }
                    // The attachment row comes last; when attachments exist it also receives the
                    // parsed list, otherwise it starts empty. Its size and location callbacks are
                    // bound to this form's GetSizeEvent and GetLocationEvent, which must already
                    // have handlers.
                    if (filenum > 0)
                    {
                        ShowFile file = new ShowFile();
                        file.TiShiFormEvent += ShowTiShi;

                        file.Location = new Point(1, nY);
                        file.Tag = "附件";
                        file.UserLogin = UserLogin_ChaXun;
                        file.nProjectID = nProjectID;
                        file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        file.FuJianList = strMessage.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>();
                        file.GetSizeEvent1 += GetSizeEvent.Invoke;
                        file.GetLocationEvent1 += GetLocationEvent.Invoke;

                        file.Width = nWidth;
                        file.FunctionName = "同学互评";
                        // fileNum, fileSize and fileSezeStr are the limits that GetProjectFileInfo
                        // read for this project.
                        file.TiShi("上传附件", fileNum, fileSize, "同学互评", fileSezeStr);
                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + file.Height > panel2.Height))
                        {
                            IFScroll = true;
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(file);
                    }
                    else
                    {
                        ShowFile file = new ShowFile();
                        file.TiShiFormEvent += ShowTiShi;

                        file.Location = new Point(1, nY);
                        file.Tag = "附件";
                        file.UserLogin = UserLogin_ChaXun;
                        file.nProjectID = nProjectID;
                        file.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                        file.GetSizeEvent1 += GetSizeEvent.Invoke;
                        file.GetLocationEvent1 += GetLocationEvent.Invoke;
                        file.Width = nWidth;
                        file.FunctionName = "同学互评";
                        file.TiShi("上传附件", fileNum, fileSize, "同学互评", fileSezeStr);
                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + file.Height > panel2.Height))
                        {
                            IFScroll = true;
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(file);

                    }

                    // The two 1-pixel LightGray labels form lines just above pnlKong and at its
                    // bottom. They are placed after all rows so they follow the final height.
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
                    // Reached for a reply that contains only whitespace.
                    ShowTiShi("缺少数据", "3");
                }
            }
        }

        /// <summary>
        /// 设置滚动条
        /// </summary>
        /// <param name="IFScroll"></param>
        private void SetPanelScroll(bool IFScroll)
        {
            // In scroll mode pnlKong stops auto-sizing and gets a fixed height of panel2.Height -
            // 50, which leaves a 10-pixel margin below its top at 40: 571 - 50 = 521. Horizontal
            // scrolling is turned off, so only the vertical bar shows.
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                // Otherwise the panel grows with its content. The designer's MaximumSize caps the
                // width at 870 and leaves the height unlimited.
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }
        }

        /// <summary>
        /// 数据刷新
        /// </summary>
        private void RefreshData()
        {

            // Reads the values the student entered for this project and term. An empty list sets
            // currentRecord to 未上传, which makes every star click refuse with a prompt. On error,
            // both fields keep the previous project's values.
            ChaXun_RecordValueAttribute p_RVA = new ChaXun_RecordValueAttribute();
            p_RVA.ProjectID = nProjectID;
            p_RVA.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            p_RVA.userlogin = UserLogin_ChaXun;
            string feedback = string.Empty;
            string strattributes = p_RVA.DataContractJsonSerialize();
            string e_strattribute = strattributes.EncodeStr();

            feedback = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (feedback.Contains("ERROR:"))
            {
                ShowTiShi(feedback.Substring("ERROR:".Length), "3");
            }
            else
            {
                attrValueList.Clear();
                attrValueList = feedback.DataContractJsonDeserialize<List<RecordValueViewModel>>();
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
        /// Upload limits for ShowFile, filled by GetProjectFileInfo.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0;
        string fileSezeStr = "";

        /// <summary>
        /// 获取项目附件信息
        /// </summary>
        private void GetProjectFileInfo()
        {
            // A null setting falls back to 3 files, size 3, and the FileSetting string from
            // Global.Items or its pipe-separated default. A found setting updates only the count
            // and the limit string, so fileSize keeps its earlier value. Error replies and
            // exceptions change nothing.
            try
            {
                string e_ProjectID = AlneDor.Helper.JiaJieMi.EncodeStr(nProjectID.ToString());
                string feedback = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!feedback.Contains("ERROR:"))
                {
                    FenrotiaSystemModel.Model.filesetting m = feedback.DataContractJsonDeserialize<FenrotiaSystemModel.Model.filesetting>();
                    if (m == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = m.FileCount;
                        fileSezeStr = m.FileLength;
                    }

                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 文件块上传委托
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// Upload, attachment download and export download all share this field. Each DoWork runs
        /// only while it is null: it creates the form, raises its event once, then closes and
        /// clears it. A transfer started while another is running is skipped without a message.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        private void Upload_DoWork(FileViewModel fileViewModel)
        {

            // The event is reset to a single handler each time, so handlers from earlier uploads
            // are not called again.
            if (frmFileUpAndDown == null)
            {
                this.frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += this.frmFileUpAndDown.UploadEvent;
                this.frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);

                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }

        }

        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Per the inline comments, ARRAY_FILESTATE[3] is the failed state and [2] the
            // succeeded one. Only a success starts a second background step that records the file
            // with the service, and a failure without ERROR: shows nothing.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])//上传失败
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])//上传成功
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在保存附件。。。。";
                    processOperator.BackgroundWork = this.UploadSave_DoWork;
                    processOperator.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    processOperator.Start(e.FileViewModel);

                }


            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }
        }

        /// <summary>
        /// 添加文件到数据库中
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {

            // Only the file name, server path and extension are written into the shared
            // AttributevalueAdd object before it is sent.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;
            try
            {
                string strattribute = AttributevalueAdd.DataContractJsonSerialize();
                string e_strattribute = strattribute.EncodeStr();
                string feedback = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (feedback.Contains("ERROR:"))
                {
                    ShowTiShi(feedback.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // On success the reply is forwarded to each open Main form, provided the file
                    // state is succeeded or failed. FormReturnEvent is reset each time, so exactly
                    // one handler runs per form.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is Main)
                        {
                            if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])//上传成功  失败
                            {
                                FormReturnEvent = null;
                                FormReturnEvent += ((Main)form).ReturnResultEvent;
                                FormReturnEvent(feedback);
                            }
                        }
                    }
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
                    ShowTiShi("附件保存失败", "3");
                }
            }

        }

        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Only ERROR:XinXi replies are shown, minus that 11-character prefix; other ERROR:
            // replies pass silently. Anything else adds one to annexCount.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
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
        /// 获取附件路径
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="strProjectID"></param>
        /// <param name="struserlogin"></param>
        /// <param name="strTerm"></param>
        /// <param name="ImagePath"></param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // Side effect: nProjectID, strUserLogin and currentTerm are overwritten with the
            // arguments. strUserLogin is also the judge login that star ratings and query criteria
            // send afterwards.
            nProjectID = strProjectID;
            strUserLogin = struserlogin;
            currentTerm = strTerm;
            string strPath = FileName;
            //保存目录
            string strDir = Application.StartupPath + "\\" + struserlogin;
            //保存的路径
            strPath = Application.StartupPath + "\\" + struserlogin + "\\" + strPath;
            // Files go to a folder named after the login, under the application directory:
            // StartupPath\<login>\<FileName>. The folder is created if it is missing.
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            try
            {
                // With an ImagePath, the server file name is already known and the download starts
                // at once. Without one, Create_ProjectAnnexWeed is asked for the server file name
                // first.
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件";
                    processOperator.BackgroundWork = FUJianDownload_DoWork;
                    processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo fileInfo = new FileInfo(FileName); ;
                    {
                        fileViewModel.FileName = ImagePath;
                        fileViewModel.FileLocalPath = strPath;
                    }
                    // The local path is returned as soon as Start returns. Download errors reach
                    // errorStr_FUJianDownload through the completion handler, not this return
                    // value.
                    processOperator.Start(fileViewModel);
                    return strPath;
                }
                else
                {

                    projectannex CHK_Attr = new projectannex()
                    {
                        ProjectID = nProjectID,
                        UserLogin = struserlogin,
                        FileName = FileName,
                        Term = currentTerm

                    };

                    string strattributes = CHK_Attr.DataContractJsonSerialize();
                    string e_strattribute = strattributes.EncodeStr();
                    string strImage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                    // A non-empty reply without ERROR is taken as the server file name.
                    if (strImage.Length > 0 && !strImage.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator processOperator = new ProcessOperator();
                            processOperator.MessageInfo = "正在下载附件";
                            processOperator.BackgroundWork = FUJianDownload_DoWork;
                            processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo fileInfo = new FileInfo(FileName); ;
                            {
                                fileViewModel.FileName = strImage;
                                fileViewModel.FileLocalPath = strPath;
                            }
                            processOperator.Start(fileViewModel);
                            return strPath;


                        }
                        catch (Exception ex)
                        {
                            if (System.IO.File.Exists(strPath))
                            {
                                System.IO.File.Delete(strPath);
                            }
                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        // On failure, any file already at the local path is deleted. A reply
                        // containing 网路异常 comes back without the ERROR: prefix, and every other
                        // failure returns ERROR:附件下载失败, so callers must handle both forms.
                        if (System.IO.File.Exists(strPath))
                        {
                            System.IO.File.Delete(strPath);
                        }
                        if (strImage.Contains("网路异常"))
                        {
                            return strImage.Substring("ERROR:".Length);
                        }
                        else
                        {
                            return "ERROR:附件下载失败";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (System.IO.File.Exists(strPath))
                {
                    System.IO.File.Delete(strPath);
                }
                return "ERROR:附件下载失败";
            }
        }

        /// <summary>
        /// 附件下载委托
        /// </summary>
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // Here the handler is raised before the form is shown, the reverse of Upload_DoWork.
            if (this.frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += this.frmFileUpAndDown.FuJianDownloadEvent2;
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        string errorStr_FUJianDownload = "";
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Shows nothing. It records the last error text without its prefix, or clears it after
            // a clean run; when the worker threw and there is no ERROR: text, the old value stays.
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
        /// 导出文件
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {

            // Asks Create_ProjectAnnex for the file, using the current project, login, file name
            // and term. The raw reply goes to the first open Main form only.
            projectannex CHK_Attr = new projectannex()
            {
                ProjectID = nProjectID,
                UserLogin = strUserLogin,
                FileName = fileViewModel.FileName,
                Term = currentTerm

            };

            string strattributes = CHK_Attr.DataContractJsonSerialize();
            string e_strattribute = strattributes.EncodeStr();
            string feekback = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)form).ReturnResultEvent;
                    FormReturnEvent(feekback);
                    break;

                }
            }
        }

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
                    string filePath = Application.StartupPath + "\\" + strUserLogin;
                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    // The result is split on '-': part 0 is the server path, and parts 1 and 2 are
                    // joined into the file name, so A-B-C gives path A and name BC. Fewer than
                    // three parts makes the indexing throw, and a '-' inside the path shifts the
                    // parts.
                    string[] strtemp = e.ResultInfo.Split('-');
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件";
                    processOperator.BackgroundWork = Download_DoWork;
                    processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    {
                        fileViewModel.FileLocalPath = filePath + "\\";
                        fileViewModel.FileServerPath = strtemp[0];
                        fileViewModel.FileName = (strtemp[1]) + strtemp[2];
                    }
                    processOperator.Start(fileViewModel);

                }

            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }

        }

        /// <summary>
        /// 文件块下载委托
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;
        public delegate void DownloadDelegate(FileViewModel fileViewModel);

        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (this.frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += this.frmFileUpAndDown.DownloadEvent;
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }

        }
        /// <summary>
        /// The success prompt appears only when the path field is non-empty.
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

        #endregion
        /// <summary>
        /// 如果选择的项目不同 则查询详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A state cell of 未开放 marks the project closed and hides the content; any other or
            // missing state clears the mark. The work below runs in both cases.
            if (dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value != null)
            {
                string FinishState = dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value.ToString();
                if (FinishState == "未开放")
                {
                    currentProjectIFOpen = "未开放";
                    ShowTiShi("当前项目未开放，不可评价", "2");
                    pnlKong.Visible = false;
                    this.labZhanShi.Visible = false;
                    this.labZhanShi1.Visible = false;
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
            // refreshStar runs before the record check, so the stars show the saved rating for the
            // clicked project even when its content is then blocked.
            nProjectID = dgv_project.Rows[e.RowIndex].Cells[1].Value.ToString();
            refreshStar();
            string strMessage = string.Empty;
            labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();
            // recordID is the one InitFinishState found for the student when the evaluation view
            // opened; clicking a project does not refresh it.
            p_CHK_Attr.RecordID = recordID;
            p_CHK_Attr.ProjectID = nProjectID;
            string strattributes = p_CHK_Attr.DataContractJsonSerialize();
            string e_strattributes = strattributes.EncodeStr();
            strMessage = ServicesAPI.Connect(proxy => proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
            if (strMessage.Contains("ERROR:"))
            {
                if (strMessage.Contains("网路异常"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    ShowTiShi("信息加载失败，请稍后再试", "3");
                }
            }

            else
            {
                // A non-OK reply clears the area by calling RefreshPanel with an empty string,
                // which also disables the stars. An OK reply reloads the attribute definitions and
                // rebuilds the area.
                if (strMessage != "OK")
                {
                    ShowTiShi("该项目未经当前学生的教师评价,不能进行评价", "3");
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;

                    this.pic_Star1.Enabled = false;
                    this.pic_Star2.Enabled = false;
                    this.pic_Star3.Enabled = false;

                    RefreshPanel("");
                }
                else if (dgv_project.Rows[e.RowIndex].Cells[1].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();
                    nProjectID = dgv_project.Rows[e.RowIndex].Cells[1].Value.ToString();
                    string e_nProjectID = nProjectID.ToString().EncodeStr();
                    strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                    RefreshPanel(strMessage);
                }
            }
        }


        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tishi"></param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The caption is 项目评价 plus a level after a pipe. Callers pass 1 with success messages,
            // 2 with prompts and timeouts, and 3 with failures. GetLocationEvent and GetSizeEvent
            // are invoked directly, so they need handlers.
            MessageHelper.BoxShow("项目评价|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }



        /// <summary>
        /// The first star toggles. When the saved rating is already one star, a confirmed undo
        /// sends 0 and resets all three stars to empty, and Cancel returns without a request.
        /// Otherwise it sets one star.
        /// </summary>
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            // currentRecord is 未上传 when the student has no saved values for this project, and then
            // no rating can be given.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {
                if (currentStar == "一星")
                {
                    DialogResult result = MessageHelper.BoxShow("同学互评|2", "撤销对当前项目的评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        RecordStar("无星");
                    }
                }
                else
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("一星");
                }
                // The rating word is mapped to the code that is sent: 一星 to Code17, 二星 to Code18,
                // 三星 to Code19 and 无星 to 0. Judger is strUserLogin, and RecordID is the evaluated
                // student's record.
                FenrotiaSystemModel.Model.result p_RES_ATT = new FenrotiaSystemModel.Model.result();
                {
                    p_RES_ATT.Judger = strUserLogin;
                    p_RES_ATT.ProjectID = nProjectID;
                    p_RES_ATT.RecordID = recordID;
                    if (currentStar == "一星")
                    {
                        p_RES_ATT.JudgeResult = "Code17";
                    }
                    else if (currentStar == "二星")
                    {
                        p_RES_ATT.JudgeResult = "Code18";
                    }
                    else if (currentStar == "三星")
                    {
                        p_RES_ATT.JudgeResult = "Code19";
                    }
                    else if (currentStar == "无星")
                    {
                        p_RES_ATT.JudgeResult = "0";
                    }
                }
                string strMessage = string.Empty;
                string strattributes = p_RES_ATT.DataContractJsonSerialize();
                string e_strattribute = strattributes.EncodeStr();
                strMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (strMessage.Contains("ERROR:"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    // On success the current project row's icon follows the result: 0 shows 未评价,
                    // and any star shows 已评价. The row is dgv_project's CurrentRow, which Eva_Load
                    // and cell clicks keep on the displayed project.
                    if (p_RES_ATT.JudgeResult == "0")
                    {
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("未评价", "png");
                    }
                    else
                    {
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("已评价", "png");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the first star there is no toggle: clicking again re-sends two stars, so only the
        /// first star can clear a rating. currentStar is set just below, so only the 二星 branch is
        /// taken.
        /// </summary>
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                RecordStar("二星");
                FenrotiaSystemModel.Model.result p_RES_ATT = new FenrotiaSystemModel.Model.result();
                {
                    p_RES_ATT.Judger = strUserLogin;
                    p_RES_ATT.ProjectID = nProjectID;
                    p_RES_ATT.RecordID = recordID;
                    if (currentStar == "一星")
                    {
                        p_RES_ATT.JudgeResult = "Code17";
                    }
                    else if (currentStar == "二星")
                    {
                        p_RES_ATT.JudgeResult = "Code18";
                    }
                    else if (currentStar == "三星")
                    {
                        p_RES_ATT.JudgeResult = "Code19";
                    }
                }
                string strMessage = string.Empty;
                string strattributes = p_RES_ATT.DataContractJsonSerialize();
                string e_strattribute = strattributes.EncodeStr();
                strMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (strMessage.Contains("ERROR:"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("已评价", "png");
                }
            }

        }

        /// <summary>
        /// Same flow as the second star, with three filled stars. The request is sent even when
        /// three stars were already saved.
        /// </summary>
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
            }
            else
            {

                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
                RecordStar("三星");
                FenrotiaSystemModel.Model.result p_RES_ATT = new FenrotiaSystemModel.Model.result();
                {
                    p_RES_ATT.Judger = strUserLogin;
                    p_RES_ATT.ProjectID = nProjectID;
                    p_RES_ATT.RecordID = recordID;
                    if (currentStar == "一星")
                    {
                        p_RES_ATT.JudgeResult = "Code17";
                    }
                    else if (currentStar == "二星")
                    {
                        p_RES_ATT.JudgeResult = "Code18";
                    }
                    else if (currentStar == "三星")
                    {
                        p_RES_ATT.JudgeResult = "Code19";
                    }
                }
                string strMessage = string.Empty;
                string strattributes = p_RES_ATT.DataContractJsonSerialize();
                string e_strattribute = strattributes.EncodeStr();
                strMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (strMessage.Contains("ERROR:"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("已评价", "png");
                }
            }
        }

        /// <summary>
        /// 记录选择的星星的等级
        /// </summary>
        /// <param name="star"></param>
        public void RecordStar(string star)
        {
            this.currentStar = star;
        }

        /// <summary>
        /// 刷新星级选项
        /// </summary>
        public void refreshStar()
        {
            // Asks for this judge's saved rating on nProjectID for recordID; the reply is the
            // rating word itself. A reply other than 一星, 二星, 三星 or 无星 re-enables the stars but
            // leaves the images and currentStar unchanged.
            FenrotiaSystemModel.Model.result p_RES_ATT = new FenrotiaSystemModel.Model.result();
            {
                p_RES_ATT.Judger = strUserLogin;
                p_RES_ATT.ProjectID = nProjectID;
                p_RES_ATT.RecordID = recordID;
            }
            string strMessage = string.Empty;
            string strattributes = p_RES_ATT.DataContractJsonSerialize();
            string e_strattribute_ChaXun = strattributes.EncodeStr();
            strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            if (strMessage.Contains("ERROR:"))
            {
                if (strMessage.Contains("网络异常"))
                {
                    ShowTiShi(strMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    ShowTiShi("数据加载失败，请切换项目后重试", "2");
                }
            }
            else
            {
                this.pic_Star1.Enabled = true;
                this.pic_Star2.Enabled = true;
                this.pic_Star3.Enabled = true;
                if (strMessage == "一星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("一星");
                }
                else if (strMessage == "二星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("二星");

                }
                else if (strMessage == "三星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    RecordStar("三星");

                }
                else if (strMessage == "无星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("无星");

                }
            }
        }

        #region 查询界面


        /// <summary>
        /// 初始化分页
        /// </summary>
        private void InitialFenYe()
        {
            // The pager is a Form shown as a child control, which needs TopLevel set to false
            // before it is added. It fills panel_FenYe and stays anchored to its bottom edge.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Each page change in the pager calls Refresh_PageDevice with the requested page
            // number.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();

        }

        /// <summary>
        /// 页面改变
        /// </summary>
        /// <param name="number"></param>
        private void Refresh_PageDevice(int number)
        {
            // Re-runs the list query for another page with the criteria GetClentInfo(1) built
            // last. The filter controls are not read again, so edits made since the last 查询 click
            // apply only after clicking it.
            try
            {
                string strJson = p_Attr_ChaXun.DataContractJsonSerialize();
                // Unlike the field initializer, this falls back to -1 when MaxQueryNum is missing.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string strMessage = string.Empty;
                string e_maxQueryNum = maxQueryNum.ToString().EncodeStr();
                string e_pageIndex = number.ToString().EncodeStr();
                string e_strattributes = strJson.EncodeStr();

                strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (strMessage.Contains("ERROR"))
                {
                    string ErrorMessagge = strMessage.Substring("ERROR:".Length);
                    ShowTiShi(ErrorMessagge, "3");
                    return;
                }
                Refresh_DataGridView(strMessage, number);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("功能加载失败" + "\r\n", "2");
                }
            }
        }
        #endregion

        #region DataGridView

        private bool IFAllSelect = false;

        /// <summary>
        /// 点击查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_ChaXun_Click(object sender, EventArgs e)
        {
            // Validates and rebuilds the criteria, then always loads page 1. A call from code
            // passes a null EventArgs and so skips the final prompt.
            string ErrorMessagge = GetClentInfo(1);
            if (ErrorMessagge != null)
            {
                string strEr = ErrorMessagge;

                ShowTiShi(strEr, "3");
                return;
            }
            try
            {
                string strJson = p_Attr_ChaXun.DataContractJsonSerialize();
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string strMessage = string.Empty;
                string e_maxQueryNum = maxQueryNum.ToString().EncodeStr();
                string e_pageIndex = pageIndex.ToString().EncodeStr();
                string e_strattributes = strJson.EncodeStr();

                strMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (strMessage.Contains("ERROR"))
                {
                    string ErrorMessagge1 = strMessage.Substring("ERROR:".Length);
                    ShowTiShi(ErrorMessagge1, "3");
                    return;
                }
                Refresh_DataGridView(strMessage, pageIndex);
                if (e != null)
                {
                    ShowTiShi("查询成功", "1");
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
                    string ErrorMessagge1 = "查询失败,请稍后重试";
                    ShowTiShi(ErrorMessagge1, "3");
                }
            }
        }

        /// <summary>
        /// 刷新DataGridView
        /// </summary>
        /// <param name="backMessage"></param>
        /// <param name="pageIndex"></param>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {

            try
            {
                // Every reload resets the select-all state, since the new rows start unchecked.
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;
                List<RecordViewMode_ChaXun> attlist = new List<RecordViewMode_ChaXun>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    // Page and row totals are read from the first element only. The pager is then
                    // given the total pages, the total rows and the current page, where -1 selects
                    // the last page.
                    attlist = backMessage.Trim().Trim('\0').DataContractJsonDeserialize<List<RecordViewMode_ChaXun>>();
                    int nPageCount = attlist.FirstOrDefault().PageCount.Value;//总页数
                    int nDateCount = attlist.FirstOrDefault().DateCount.Value;//总条数

                    FrmFenYe.GetTotalPage(nPageCount);//设置参数

                    FrmFenYe.GetTotalCount(nDateCount);


                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(nPageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    // Binds the rows after the pager is updated. ClearSelection keeps any row from
                    // looking selected after the load.
                    dgv_Record.DataSource = attlist;
                    dgv_Record.ClearSelection();
                }
                else
                {
                    // An empty reply binds an empty list and sets the pager to page 0 with 0 rows.
                    dgv_Record.DataSource = new List<RecordViewMode_ChaXun>();
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);

                }

                // IFPingJia is asked after every reload, so the 评价 link uses the current judge
                // state.
                PingJiaState = IFPingJia();

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    string ErrorMessagge1 = "查询失败,请稍后重试";
                    ShowTiShi(ErrorMessagge1, "3");
                }
            }

        }

        /// <summary>
        /// 点击清空按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_luRu_Click(object sender, EventArgs e)
        {

            // Collects the checked rows first, asks for confirmation, then sends ClearList in one
            // request. After a success the list reloads without a prompt before 清空成功 is shown, so
            // the cleared rows show their new state.
            string ErrorMessagge = GetClentInfo(2);
            if (ErrorMessagge != null)
            {
                ShowTiShi(ErrorMessagge, "2");
                return;
            }
            DialogResult result = MessageHelper.BoxShow("项目评价 |" + "2", "确定要清空作出的评价吗?", GetLocationEvent(), GetSizeEvent(), this, true);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            string strattributes = ClearList.DataContractJsonSerialize();
            string strMessage = string.Empty;
            string e_strattributes = strattributes.EncodeStr();
            strMessage = ServicesAPI.Connect(proxy => proxy.Result_QingKong(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
            if (strMessage.Contains("ERROR:"))
            {
                ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                btn_OK_ChaXun_Click(null, null);
                ShowTiShi("清空成功", "1");
            }
        }


        private void dgv_Record_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }



        /// <summary>
        /// Adds one extended-style bit to the base CreateParams, keeping the flags the base class
        /// set. The form's window is created with it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }




        /// <summary>
        /// 单击改变选择状态、评价、查看评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column indexes follow the designer's order: 0 is Select1, 15 is the 评价 link column
            // chakan, and 16 is the 查看评价 link column CheXiao. Moving or inserting columns before
            // them changes which branch runs.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)//选择
                {
                    // EditedFormattedValue of an unset checkbox cell formats as False, so the
                    // first click checks it. The image in the visible column changes together with
                    // the hidden value.
                    string select = dgv_Record.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                    if (select == "False")
                    {
                        dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_Record.Rows[e.RowIndex].Cells["Select"].Value = true;
                    }
                    else if (select == "True")
                    {
                        dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_Record.Rows[e.RowIndex].Cells["Select"].Value = false;
                    }
                    IFAllSelectState();
                }
                else if (e.ColumnIndex == 15)//评价
                {
                    // Lookup of a column by name ignores case, so EvaluationState finds the
                    // evaluationstate column. An already evaluated row can be reopened only by the
                    // judge who evaluated it.
                    string strEagle = dgv_Record.Rows[e.RowIndex].Cells["EvaluationState"].Value.ToString();
                    if (strEagle == "已评价")
                    {
                        string judgerlogin = dgv_Record.Rows[e.RowIndex].Cells["JudgerLogin"].Value.ToString();
                        if (judgerlogin != strUserLogin)
                        {
                            ShowTiShi("当前同学已被其他同学评价", "3");
                            return;
                        }

                    }
                    else
                    {
                        // A row not yet evaluated is refused when the student entered nothing
                        // (未录入) or when PingJiaState says this judge already evaluated someone
                        // (是). An ERROR: state also refuses, and its text is shown only for
                        // network errors.
                        if (strEagle == "未录入")
                        {
                            ShowTiShi("当前同学未录入信息", "3");
                            return;
                        }
                        if (PingJiaState.Contains("ERROR:"))
                        {
                            if (PingJiaState.Contains("网络异常"))
                            {
                                ShowTiShi(PingJiaState.Substring("ERROR:".Length), "3");
                                return;
                            }
                            else
                            {
                                ShowTiShi("数据初始化失败，请稍后重试", "3");
                                return;
                            }

                        }
                        else
                        {
                            if (PingJiaState == "是")
                            {
                                ShowTiShi("您已经对一个学生进行过评价，不能再对其他学生进行评价", "3");
                                return;
                            }
                        }
                    }
                    pnlKong.Visible = false;
                    #region 姓名跳转
                    this.lab_StuName.Text = dgv_Record.Rows[e.RowIndex].Cells["studentname"].Value.ToString();
                    this.lab_StuPhase.Text = cbb_Section_ChaXun.Text;
                    this.lab_StuClass.Text = cbb_Class_ChaXun.Text;

                    // The designer lays out the header labels for a 39-pixel name and a 79-pixel
                    // class label, and extra width shifts the later labels right. A 55-pixel name
                    // gives width 16, moving the phase from 189 to 205. A 95-pixel class label
                    // adds width1 16 to the year and term labels.
                    int width = lab_StuName.Size.Width - 39;
                    int width1 = lab_StuClass.Size.Width > 79 ? lab_StuClass.Size.Width - 79 : 0;
                    this.lab_StuPhase.Location = new Point(189 + width, 30);
                    this.lab_StuClass.Location = new Point(253 + width, 30);
                    this.lab_StartYear.Location = new Point(359 + width + width1, 30);
                    this.lab_EndYear.Location = new Point(409 + width + width1, 30);
                    this.label7.Location = new Point(395 + width + width1, 30);
                    this.label9.Location = new Point(447 + width + width1, 30);
                    this.lab_StuTerm.Location = new Point(505 + width + width1, 30);
                    this.label5.Location = new Point(580 + width + width1, 30);
                    // UserLogin_ChaXun is the student whose projects Eva_Load and all later
                    // queries in the evaluation view use.
                    UserLogin_ChaXun = dgv_Record.Rows[e.RowIndex].Cells["user"].Value.ToString();
                    Eva_Load(null, null);
                    #endregion
                }
                else if (e.ColumnIndex == 16)//查看评价
                {
                    // The term text comes from the header labels, and the row's state travels in
                    // JudgeTime. 已评价 also sends the row's RecordID and judge login; the other
                    // states send only the state word.
                    string strterm = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    UserLogin_ChaXun = dgv_Record.Rows[e.RowIndex].Cells["user"].Value.ToString();
                    string e_StudentUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(UserLogin_ChaXun);
                    string e_term = AlneDor.Helper.JiaJieMi.EncodeStr(strterm);
                    string strMessage = string.Empty;
                    FenrotiaSystemModel.Model.result p_RES_ATT = new FenrotiaSystemModel.Model.result();
                    {
                        string pingjiastate = dgv_Record.Rows[e.RowIndex].Cells["EvaluationState"].Value.ToString();
                        if (pingjiastate == "已评价")
                        {
                            string judger = dgv_Record.Rows[e.RowIndex].Cells["JudgerLogin"].Value.ToString();
                            string recordid = dgv_Record.Rows[e.RowIndex].Cells["Record"].Value.ToString();
                            p_RES_ATT.RecordID = recordid;
                            p_RES_ATT.Judger = judger;

                            p_RES_ATT.JudgeTime = "已评价";
                        }
                        else if (pingjiastate == "未评价")
                        {
                            p_RES_ATT.JudgeTime = "未评价";
                        }
                        else if (pingjiastate == "未录入")
                        {
                            p_RES_ATT.JudgeTime = "未录入";
                        }
                    }

                    string strattributes = p_RES_ATT.DataContractJsonSerialize();
                    string e_strattributes = strattributes.EncodeStr();
                    strMessage = ServicesAPI.Connect(proxy => proxy.Result_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_StudentUserLogin, e_term));
                    if (strMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(strMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        // The detail header is pipe-joined in the order name|student
                        // ID|section|class|start year|end year|term, e.g. ending in
                        // |2024|2025|上学期.
                        string strInfo = dgv_Record.Rows[e.RowIndex].Cells["studentname"].Value.ToString();
                        strInfo += "|" + dgv_Record.Rows[e.RowIndex].Cells["StuID"].Value.ToString();
                        strInfo += "|" + cbb_Section_ChaXun.Text;
                        strInfo += "|" + cbb_Class_ChaXun.Text;
                        strInfo += "|" + num_Start.Value;
                        strInfo += "|" + num_End.Value;
                        strInfo += "|" + cbb_Term_ChaXun.Text;
                        MessageHelper.ShowEvaDetail(GetLocationEvent(), GetSizeEvent(), this, strMessage, strInfo);

                    }
                }
            }
            else if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // Clicking the Select1 header flips select-all and applies it to every row,
                // including the hidden Select value. With no rows the flag flips but the header
                // text stays.
                IFAllSelect = !IFAllSelect;
                for (int i = 0; i < dgv_Record.RowCount; i++)
                {
                    if (IFAllSelect)
                    {
                        dgv_Record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_Record.Rows[i].Cells[0].Tag = "Checked";
                        dgv_Record.Rows[i].Cells["Select"].Value = true;
                        dgv_Record.Columns["Select1"].HeaderText = "取消全选";

                    }
                    else
                    {
                        dgv_Record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_Record.Rows[i].Cells[0].Tag = "NoChecked";
                        dgv_Record.Rows[i].Cells["Select"].Value = false;
                        dgv_Record.Columns["Select1"].HeaderText = "全部选择";

                    }
                }
            }

        }

        /// <summary>
        /// Resets the select-all flag and header only when no row is checked. While any row stays
        /// checked, both keep their current state.
        /// </summary>
        private void IFAllSelectState()
        {
            string IFSelect = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                if (Convert.ToBoolean(row.Cells["Select"].Value) == true)
                {
                    IFSelect = "是";
                    break;

                }
            }

            if (IFSelect == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        private void dgv_Record_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        /// <summary>
        /// 判断评价情况
        /// </summary>
        /// <returns></returns>
        private string IFPingJia()
        {
            // Asks whether this judge has already evaluated a student in the term and phase taken
            // from the filter controls, e.g. term 2024-2025学年 上学期, and returns the reply
            // unchanged. Exceptions, and errors that do not mention 网络异常, collapse to a bare
            // ERROR:.
            string strMessage = string.Empty;
            try
            {
                {
                    string e_JuderUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
                    string strJudgerTerm = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年 " + cbb_Term_ChaXun.Text;
                    string e_JuderTerm = AlneDor.Helper.JiaJieMi.EncodeStr(strJudgerTerm);
                    string strJudgePhase = cbb_Section_ChaXun.SelectedValue.ToString();
                    string e_JudgerPhase = AlneDor.Helper.JiaJieMi.EncodeStr(strJudgePhase);
                    strMessage = ServicesAPI.Connect(proxy => proxy.PingJiaSituation_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_JuderUserLogin, e_JuderTerm, e_JudgerPhase));
                    if (strMessage.Contains("ERROR"))
                    {
                        if (strMessage.Contains("网络异常"))
                        {
                            return strMessage;
                        }
                        else
                        {
                            return "ERROR:";
                        }

                    }
                    return strMessage;
                }
            }
            catch (Exception)
            {
                return "ERROR:";
            }
        }
        #endregion


        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_chakan_Click(object sender, EventArgs e)
        {
            // Returns to the list and reloads it without a prompt, so the evaluation icons and
            // PingJiaState reflect any ratings just given.
            AjustUI("学生列表");
            btn_OK_ChaXun_Click(null, null);

        }

        /// <summary>
        /// The name box uses 请输入 in gray as a placeholder. Pressing the mouse on it clears the
        /// text, switches it to black and calls user32 ShowCaret.
        /// </summary>
        private void text_userlogin_name_MouseDown(object sender, MouseEventArgs e)
        {
            if (Txt_Student_ChaXun.Text == "请输入")
            {
                ClassmateEvaluation.ShowCaret(Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = string.Empty;
                Txt_Student_ChaXun.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Wired to MouseLeave, not to loss of focus: once the pointer leaves an empty box, the
        /// placeholder returns even while the box still has focus.
        /// </summary>
        private void text_userlogin_name_Leave(object sender, EventArgs e)
        {
            if (Txt_Student_ChaXun.Text.IsNullOrEmpty())
            {
                ClassmateEvaluation.HideCaret(Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = "请输入";
                Txt_Student_ChaXun.ForeColor = Color.Gray;

            }
        }

        private void text_userlogin_name_MouseDown1(object sender, MouseEventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text == "请输入")
            {
                ClassmateEvaluation.ShowCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = string.Empty;
                Txt_SstuId_ChaXun.ForeColor = Color.Black;
            }
        }

        private void text_userlogin_name_Leave1(object sender, EventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text.IsNullOrEmpty())
            {
                ClassmateEvaluation.HideCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = "请输入";
                Txt_SstuId_ChaXun.ForeColor = Color.Gray;

            }
        }

        /// <summary>
        /// Writes the 1-based row number after each row paints. The comparison skips the write when
        /// the value already matches, because setting a cell value repaints it and would raise this
        /// handler again.
        /// </summary>
        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            dgv_Record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// user32 caret functions, called only by the placeholder handlers with each text box's
        /// window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern bool HideCaret(System.IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern bool ShowCaret(System.IntPtr hWnd);

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void lab_StuName_Click(object sender, EventArgs e)
        {

        }


        private void ClassmateEvaluation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }


    }
}
