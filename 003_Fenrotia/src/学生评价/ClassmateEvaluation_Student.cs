/*
 * Lets a logged-in student list classmates for the current term, open one classmate's saved record
 * for each project, and rate it with one to three stars through requests made with
 * ServicesAPI.Connect. The list panel builds its filters in GetClentInfo, fetches pages with
 * ChaXun_RecordInfo and shows them in dgv_Record through Refresh_DataGridView and the embedded
 * PageDevice pager. The grid's link columns either open the evaluation panel or show an existing
 * evaluation. Opening a classmate sets UserLogin_ChaXun and runs Eva_Load, which loads the
 * projects, takes recordID from InitFinishState, checks that the teacher has judged the project,
 * and lets RefreshPanel draw the saved values as controls inside pnlKong. Every request sends the
 * static encoded credentials set in ClassEvaluation_Load, so that handler must run before any
 * other call. Attachment transfers run as ProcessOperator background work, and the
 * frmFileUpAndDown field allows only one transfer window at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// One Form holds both the classmate list and the evaluation view and switches between two
    /// panels with AjustUI instead of opening other forms. Its field initializers read the login,
    /// class and section values from Global.Items when the form is constructed. The host has to
    /// subscribe GetLocationEvent and GetSizeEvent before the Load event fires, because failures
    /// during load already call ShowTiShi, which invokes both events.
    /// </summary>
    public class ClassmateEvaluation_Student : Form
    {
        /// <summary>
        /// Codes passed to GetClentInfo: 1 validates the query filters and 2 validates the rows to
        /// clear.
        /// </summary>
        private static readonly int UI_CODE_CHAXUN = 1;
        /// <summary>
        /// GetClentInfo switches on the literals 1 and 2, not on these fields. If a value here
        /// changes without the case labels changing with it, the call lands in the default branch,
        /// which builds nothing and returns null, and the caller treats that as valid input.
        /// </summary>
        private static readonly int UI_CODE_QINGKONG = 2;
        /// <summary>
        /// Encoded copies of the login values, set in ClassEvaluation_Load and sent with every
        /// service call of this form. They are static, so every instance shares the last values
        /// written.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
        /// <summary>
        /// UploadSave_DoWork and DaoChu_DoWork set this event to null and rebind it to one Main
        /// form's ReturnResultEvent right before raising it, so any subscriber added from outside
        /// is dropped at that moment.
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;

        //查询
        AlneDor.Attributes.FileInfoSettingAttributes_ChaXun fileInfo = new AlneDor.Attributes.FileInfoSettingAttributes_ChaXun();

        /// <summary>
        /// Created in InitializeComponent like the other designer controls.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFile;

        //附件
        private List<AlneDor.ViewModels.FileInfoSettingViewModel> infoList = new List<AlneDor.ViewModels.FileInfoSettingViewModel>();
        //取证屏幕
        private bool IFShown = true;

        /// <summary>
        /// Attribute definitions from the last RefreshPanel call.
        /// </summary>
        private List<AlneDor.Attributes.RecordAttributess> recordAttributessesList = new List<AlneDor.Attributes.RecordAttributess>();

        /// <summary>
        /// One instance is shared by every attachment save. UploadSave_DoWork overwrites only the
        /// file name, server path and extension before serializing it, so any other field it
        /// carries comes from whatever set it earlier.
        /// </summary>
        AlneDor.Attributes.AttributevalueAdd AttributevalueAdd = new AlneDor.Attributes.AttributevalueAdd();
        private List<AlneDor.Attributes.AttributevalueAdd> FileList = new List<AlneDor.Attributes.AttributevalueAdd>();
        private List<string> FileNameList = new List<string>();//附件名字
        AlneDor.Attributes.RecordValue recordValue = new AlneDor.Attributes.RecordValue();
        /// <summary>
        /// Counts attachments whose save reply carried no error.
        /// </summary>
        int annexCount = 0;

        /// <summary>
        /// Reused for each teacher-evaluation check; RecordID and ProjectID are overwritten before
        /// every call.
        /// </summary>
        private AlneDor.StuEvaluationResult_Check p_CHK_Attr = new AlneDor.StuEvaluationResult_Check();

        #region 变量
        /// <summary>
        /// Download_WorkerCompleted shows 文件下载成功 only while this is not empty. It starts as "".
        /// </summary>
        private string path = "";

        /// <summary>
        /// Stays "-1" until a project is opened.
        /// </summary>
        private string nProjectID = "-1";
        /// <summary>
        /// Record of the classmate being rated, set by InitFinishState from the first state entry.
        /// </summary>
        private string recordID = string.Empty;	//变量:项目ID


        /// <summary>
        /// Field initializers run when the form is constructed, before InitializeComponent, so
        /// Global.Items must hold the login values by then. A missing key becomes "".
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// These plain values go inside request bodies, such as the section query and
        /// p_Attr_ChaXun. The encoded e_ copies are passed as separate arguments next to them.
        /// </summary>
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Defaults to 100 when the key is absent. The query and paging handlers read the key again
        /// into locals that default to -1, and InitialTimeList reads it into a local that defaults
        /// to 100.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// strGrade and strClass are combined by InitiaClass into the only entry of the class
        /// combo, and that text becomes the Class filter of every query.
        /// </summary>
        private string strClass = !Global.Items.ContainsKey("Class") ? "" : Global.Items["Class"].ToString();
        private string strGrade = !Global.Items.ContainsKey("Grade") ? "" : Global.Items["Grade"].ToString();
        /// <summary>
        /// Open-period settings used to mark projects 未开放. InitialCombo checks it for null before
        /// filtering, so a deserializer result of null means no project is marked closed.
        /// </summary>
        private List<AlneDor.ViewModels.OperateTimeViewModel> TimeList = new List<AlneDor.ViewModels.OperateTimeViewModel>();
        /// <summary>
        /// SectionID, phaseID and strSectionID all hold the same SectionID value. The first filters
        /// the section combo, the second goes to the open-period query, and the third picks
        /// currentPhaseName.
        /// </summary>
        string SectionID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        //项目阶段
        private string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        //用户角色
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        /// <summary>
        /// Sent as OragnID in the open-period query, together with roleid as RoleID.
        /// </summary>
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        string strSectionID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        /// <summary>
        /// The pager form is embedded into panel_FenYe by InitialFenYe. Refresh_DataGridView pushes
        /// page and total counts into it after every load.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        #endregion

        /// <summary>
        /// Replaced by GetClentInfo code 1 on every validated query. Refresh_PageDevice serializes
        /// whatever instance is here, so paging before the first successful query sends the default
        /// object.
        /// </summary>
        private AlneDor.Attributes.RecordAttributes_ChaXun p_Attr_ChaXun = new AlneDor.Attributes.RecordAttributes_ChaXun();
        public string studentNo = string.Empty;
        /// <summary>
        /// Per-project states of the open classmate as judged by the current user. InitFinishState
        /// replaces it, and InitialCombo copies each FinishState onto the matching project row.
        /// </summary>
        private List<AlneDor.ViewModels.ProjectViewModel> stateList = new List<AlneDor.ViewModels.ProjectViewModel>();
        private string strStuUserLogin = string.Empty;

        /// <summary>
        /// Saved attribute values of the classmate's record for the open project. RefreshData
        /// replaces it, and RefreshPanel looks each control's value up by AttributeID.
        /// </summary>
        private List<AlneDor.ViewModels.RecordValueViewModel> attrValueList = new List<AlneDor.ViewModels.RecordValueViewModel>();
        /// <summary>
        /// Set only by getFuJianPath. DaoChu_DoWork sends it as the Term of the annex request.
        /// </summary>
        private string currentTerm = string.Empty;
        /// <summary>
        /// Holds 一星, 二星, 三星 or 无星 once set, and is empty before the first refreshStar.
        /// </summary>
        string currentStar = string.Empty;
        /// <summary>
        /// Is "未上传" when the classmate saved nothing for the project, and empty otherwise.
        /// </summary>
        string currentRecord = string.Empty;
        /// <summary>
        /// Login of the classmate whose records are open, set from the hidden user column by the
        /// link columns.
        /// </summary>
        string UserLogin_ChaXun = string.Empty;
        /// <summary>
        /// Rows to clear, built by GetClentInfo code 2 and sent as one JSON list.
        /// </summary>
        List<FenrotiaSystemModel.Model.result> ClearList = new List<FenrotiaSystemModel.Model.result>();
        /// <summary>
        /// Reply of IFPingJia after the last list load; "是" blocks evaluating another classmate.
        /// </summary>
        private string PingJiaState = string.Empty;
        /// <summary>
        /// Attachment limits from GetProjectFileInfo, passed to the attachment control.
        /// </summary>
        private int fileNum = 0;
        /// <summary>
        /// Together with fileNum and fileSezeStr, passed unchanged to ShowFileNew.TiShi when the
        /// attachment control is built.
        /// </summary>
        private double fileSize = 0d;
        /// <summary>
        /// The fallback text from GetProjectFileInfo pairs a file kind with a number and separates
        /// the pairs with '|'.
        /// </summary>
        private string fileSezeStr = "";
        /// <summary>
        /// Non-null only while a transfer window is open; the DoWork methods use it as a guard.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// The field initializers above run before this body, so Global.Items is read before any
        /// control exists. No service call happens until the Load event.
        /// </summary>
        public ClassmateEvaluation_Student()
        {
            // Builds every control and wires the designer events, including Load to
            // ClassEvaluation_Load.
            InitializeComponent();
        }
        /// <summary>
        /// Startup order: credentials are encoded first because every service call below sends the
        /// e_ fields. The pager is added before the first query fills it. InitialSection runs
        /// before the IFShown test, so a version error there stops the rest.
        /// </summary>
        private void ClassEvaluation_Load(object sender, EventArgs e)
        {
            // Images are loaded before the panels are shown, so neither panel appears without its
            // backgrounds.
            InitImage();
            // Only the columns defined in InitializeComponent are used; each is bound to the
            // record list through its DataPropertyName.
            dgv_Record.AutoGenerateColumns = false;
            // With header visual styles on, WinForms ignores the header colors in
            // ColumnHeadersDefaultCellStyle, so the blue header style would not show.
            dgv_Record.EnableHeadersVisualStyles = false;
            // The sign is computed from the plain values and then encoded. The four fields below
            // are encoded directly.
            e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
            e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);
            // Maps the session's SectionID to the phase name that InitialCombo compares with each
            // open-period entry's PhaseName. Any other ID leaves currentPhaseName empty.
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
            // The list panel is shown first; the evaluation panel is reached only through the 评价
            // link.
            AjustUI("学生列表");
            InitialFenYe();
            InitialSection();

            // IFShown is tested once. Failures inside the block set it but do not stop the later
            // steps.
            if (IFShown)
            {
                // InitiaClass has no try block of its own, so an exception there ends this handler
                // before the remaining steps.
                InitiaClass();
                InitialState();
                InitialOrderby();
                // Must come before InitTipLocation, which builds the tip texts from the year and
                // term labels.
                InitialYearAndTerm();
                InitTipLocation();//将提示语的越位修正


                // Null arguments suppress the "查询成功" prompt; the click handler shows it only when
                // e is not null.
                btn_OK_ChaXun_Click(null, null);
            }
        }
        /// <summary>
        /// Lays the labels in pan_tip out in one row, in Controls order, 2 pixels apart. The first
        /// label stays at lab_tipName.Left, and each next one starts at the previous Left plus its
        /// Width plus 2. For example, a label at 15 that is 40 wide puts the next at 57.
        /// </summary>
        private void InitTipLocation()
        {
            // The texts are set before the loop because the labels are AutoSize and the layout
            // uses their new widths.
            lab_year_tip.Text = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年";
            // The term label gets the closing bracket and the name label the opening one, so the
            // whole row is framed by 【 and 】.
            lab_tipterm.Text = lab_StuTerm.Text + "】";
            lab_tipName.Text = "【" + lab_StuName.Text;
            // pan_tip holds lab_tipName, lab_StuPhase, lab_StuClass, lab_year_tip and lab_tipterm
            // in the order the designer adds them, so the row reads name, phase, class, school
            // year and term.
            int left = lab_tipName.Left;
            int w = 0;
            foreach (var control in pan_tip.Controls)
            {
                if (control is Label)
                {
                    // After a zero-width label the next one is placed at the same Left with no
                    // gap.
                    if (w != 0)
                        w += 2;
                    ((Label)control).Left = left + w;
                    left = ((Label)control).Left;
                    w = ((Label)control).Width;
                }
            }
        }
        /// <summary>
        /// Sets Stretch layout first so each loaded image fills its control, then loads each image
        /// by name through ImageHelper.GetImageNew with "png" and "s". The three rating stars start
        /// with the 星2 image; refreshStar and the star handlers swap in 星1 for the chosen stars.
        /// </summary>
        private void InitImage()
        {
            this.pictureBox11.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_OK_luRu.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_chakan.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            // These are the list panel's header images; the evaluation panel's images follow from
            // pic_chakan on.
            pictureBox11.BackgroundImage = ImageHelper.GetImageNew("项目评价查询", "png", "s");
            pictureBox4.BackgroundImage = ImageHelper.GetImageNew("竖条", "png", "s");
            panel_Download.BackgroundImage = ImageHelper.GetImageNew("项目评价列表", "png", "s");
            pictureBox1.BackgroundImage = ImageHelper.GetImageNew("项目类型标题", "png", "s");
            pictureBox2.BackgroundImage = ImageHelper.GetImageNew("横条", "png", "s");
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImageNew("查询-原", "png", "s");
            btn_OK_luRu.BackgroundImage = ImageHelper.GetImageNew("清空评价-原", "png", "s");
            pic_chakan.BackgroundImage = ImageHelper.GetImageNew("返回学生列表-原", "png", "s");
            pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
            pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
            pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
            pictureBox5.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            pictureBox6.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            pictureBox7.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            pictureBox8.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            pictureBox9.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            pictureBox10.BackgroundImage = ImageHelper.GetImageNew("星3", "png", "s");
            panel6.BackgroundImage = ImageHelper.GetImageNew("星级说明", "png", "s");
            pictureBox12.BackgroundImage = ImageHelper.GetImageNew("星级评价标题", "png", "s");
            // Sets the project grid's image column Image property. Bound rows carry their own
            // picture values, which InitialCombo fills.
            picture.Image = ImageHelper.GetImageNew("未完成", "png", "s");
            panel1.BackgroundImage = ImageHelper.GetImageNew("同学互评渐变背景", "png", "s");
            // The form's own background is set last.
            this.BackgroundImage = ImageHelper.GetImageNew("窗体背景", "png", "s");
        }
        /// <summary>
        /// 初始化学年
        /// </summary>
        private void InitialYearAndTerm()
        {
            // The term comes from the service's clock, not the local one. Months 9 to 12 of year Y
            // give Y to Y+1, 上学期. Months 1 and 2 give Y-1 to Y, 上学期. Months 3 to 8 give Y-1 to Y,
            // 下学期. So month 10 of Y is the first term of Y to Y+1, and month 5 of Y+1 is its
            // second term.
            DateTime dt = ServicesAPI.Connect<string>(proxy => proxy.GetServiceTime()).ToDateTime();
            // Only the month and the year of the service time are used, so the day and the clock
            // time have no effect on the term chosen.
            int nMonth = dt.Month;
            int nYear = dt.Year;
            // Example: a service date in month 1 of 2021 gives 2020 to 2021, 上学期; month 4 of 2021
            // gives 2020 to 2021, 下学期.
            switch (nMonth)
            {
                case 9:
                case 10:
                case 11:
                case 12:
                    lab_StartYear.Text = nYear.ToString();
                    lab_EndYear.Text = (nYear + 1).ToString();
                    lab_StuTerm.Text = "上学期";
                    break;
                case 2:
                case 1:
                    lab_StartYear.Text = (nYear - 1).ToString();
                    lab_EndYear.Text = nYear.ToString();
                    lab_StuTerm.Text = "上学期";
                    break;
                default:
                    lab_StartYear.Text = (nYear - 1).ToString();
                    lab_EndYear.Text = nYear.ToString();
                    lab_StuTerm.Text = "下学期";
                    break;
            }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum to
            // Maximum. num_Start accepts 2019 to 3000 and num_End accepts 2000 to 3000.
            num_Start.Value = lab_StartYear.Text.ToDecimal();
            // The labels set above stay the source for every term string in this form; the
            // controls only mirror them for the query.
            num_End.Value = lab_EndYear.Text.ToDecimal();
            // The term combo is a DropDownList holding 全部, 上学期 and 下学期, so setting Text selects
            // the matching item. The year and term controls are disabled, so queries stay on the
            // current term.
            cbb_Term_ChaXun.Text = lab_StuTerm.Text;
        }
        /// <summary>
        /// 初始化班级
        /// </summary>
        private void InitiaClass()
        {
            // The only entry is the student's own class as grade, "级", class, "班"; grade 2020 and
            // class 5 give "2020级5班".
            List<string> ClassList = new List<string>();
            // Inserting at 0 into the empty list places the single class entry first, the same as
            // Add would.
            ClassList.Insert(0, strGrade + "级" + strClass + "班");
            cbb_Class_ChaXun.DataSource = ClassList;
            // GetClentInfo reads cbb_Class_ChaXun.Text. The entry always ends with 班, so it is
            // never 全部 and the class filter is always sent.
            cbb_Class_ChaXun.SelectedIndex = 0;
        }
        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        private void InitialState()
        {
            // This is the first of the three combo builders whose failure only clears IFShown.
            try
            {
                //初始化评价状态下拉框
                List<AlneDor.ViewModels.StateViewMode> studentStateList = new List<AlneDor.ViewModels.StateViewMode>();
                // State IDs are 1-based positions in Global.RECORD_PINGJIA_STATE, so three names
                // get IDs 1, 2 and 3. "全部" with ID -1 is inserted at index 0 as the default, and
                // the selected ID is sent as EvaluationState.
                for (int i = 1; i <= Global.RECORD_PINGJIA_STATE.Count(); i++)
                {
                    AlneDor.ViewModels.StateViewMode state = new AlneDor.ViewModels.StateViewMode();
                    state.StateID = i;
                    state.StateName = Global.RECORD_PINGJIA_STATE[i - 1];
                    studentStateList.Add(state);
                }
                AlneDor.ViewModels.StateViewMode Allstate = new AlneDor.ViewModels.StateViewMode { StateID = -1, StateName = "全部" };
                studentStateList.Insert(0, Allstate);
                // The designer sets ValueMember to StateID, so SelectedValue is the int ID and
                // GetClentInfo sends it as text, "-1" for 全部.
                cbb_State_ChaXun.DataSource = studentStateList;
                cbb_State_ChaXun.SelectedIndex = 0;
            }
            catch (Exception)
            {
                // A failure here only clears IFShown; the later steps of the load still run.
                IFShown = false;
            }
        }
        /// <summary>
        /// 排序下拉框
        /// </summary>
        private void InitialOrderby()
        {
            // Builds the fixed sort choices; nothing here comes from the service.
            try
            {
                List<AlneDor.ViewModels.OrderByViewMode> studentStateList = new List<AlneDor.ViewModels.OrderByViewMode>();
                AlneDor.ViewModels.OrderByViewMode state = new AlneDor.ViewModels.OrderByViewMode();
                // OrderByID is the value GetClentInfo sends as OrderBy. OrderByName is only
                // displayed.
                state.OrderByID = "StudentName";
                state.OrderByName = "学生姓名";
                studentStateList.Add(state);
                state = new AlneDor.ViewModels.OrderByViewMode();
                state.OrderByID = "StuID";
                state.OrderByName = "学籍号";
                studentStateList.Add(state);
                state = new AlneDor.ViewModels.OrderByViewMode();
                state.OrderByID = "EvaluationState";
                state.OrderByName = "评价状态";
                studentStateList.Add(state);
                // ValueMember is OrderByID, so SelectedValue is the column name text, and
                // StudentName is the default order.
                cbb_Orderby_ChaXun.DataSource = studentStateList;
                cbb_Orderby_ChaXun.SelectedIndex = 0;
            }
            catch (Exception)
            {
                IFShown = false;
            }
        }
        /// <summary>
        /// 初始化学段
        /// </summary>
        private void InitialSection()
        {
            try
            {
                //定义:查询 学年属性数组
                AlneDor.Attributes.Section_ChaXun section_attr = new AlneDor.Attributes.Section_ChaXun();
                // The plain credentials go inside the request body, while the encoded e_ fields
                // are passed as the call's own arguments.
                section_attr.strUserLogin = strUserLogin;
                section_attr.strPassword = strPassword;
                section_attr.strMac = strMac;
                section_attr.strClientVer = strClientVer;
                string strattributes = section_attr.DataContractJsonSerialize();

                string backMessage = string.Empty;
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(strattributes);
                //开始接口调用
                backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_Section(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));

                //若版本不一致_提示
                if (backMessage.Contains("ERROR"))
                {
                    // The test above looks for "ERROR" without a colon, while this cut removes six
                    // characters, so a reply starting with "ERROR:" loses exactly that prefix.
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    // Clearing IFShown skips the combo setup and the first query in
                    // ClassEvaluation_Load.
                    IFShown = false;
                    return;
                }
                else
                {
                    List<AlneDor.ViewModels.SectionViewMode_ChaXun> sectionList = new List<AlneDor.ViewModels.SectionViewMode_ChaXun>();
                    //后台传回学段信息，反序列化
                    if (backMessage != null && backMessage.Trim().Length > 0)
                    {
                        // Trailing NUL characters and whitespace are trimmed before deserializing.
                        sectionList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.SectionViewMode_ChaXun>>(backMessage.Trim().Trim('\0'));
                        // Only the logged-in user's own section is kept, and the combo is
                        // disabled, so queries always use that section.
                        sectionList = sectionList.Where(s => s.SectionID == SectionID).ToList();
                        // If no section matches SectionID, the list is empty and setting
                        // SelectedIndex to 0 throws ArgumentOutOfRangeException, which the catch
                        // below reports as 初始化失败 and which clears IFShown.
                        cbb_Section_ChaXun.DataSource = sectionList;
                        cbb_Section_ChaXun.SelectedIndex = 0;
                    }
                    else
                    {
                        // An empty reply leaves a single 全部 entry with ID "-1", which GetClentInfo
                        // then sends as SectionID.
                        sectionList.Insert(0, new AlneDor.ViewModels.SectionViewMode_ChaXun { SectionID = "-1", SectionName = "全部" });
                        cbb_Section_ChaXun.DataSource = sectionList;
                        cbb_Section_ChaXun.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception)
            {
                ShowTiShi("初始化失败,请切换页面重试", "3");
                IFShown = false;
            }
        }
        /// <summary>
        /// Opens the evaluation panel for the classmate in UserLogin_ChaXun; the grid's 评价 link
        /// calls it directly. Order matters: InitialTimeList fills TimeList before InitialCombo
        /// filters it, and InitialCombo runs InitFinishState, which sets recordID for the check
        /// below.
        /// </summary>
        private void Eva_Load(object sender, EventArgs e)
        {
            InitTipLocation();//将提示语的越位修正
            AjustUI("评价");
            // This static switch turns off the cross-thread check for every control in the process
            // from this point on, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            dgv_project.AutoGenerateColumns = false;
            dgv_project.EnableHeadersVisualStyles = false;
            InitialTimeList();
            InitialCombo();
            // This local hides the roleid field but reads the same Global.Items key.
            string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
            //得到要评价的记录编号,项目编号，项目阶段
            string backMessage = string.Empty;
            // Needs at least one project row. With no rows, Rows[FirstProjectIndex] throws
            // ArgumentOutOfRangeException before the null test runs.
            if (dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value != null)
            {
                // FirstProjectIndex is the first project not marked 未开放. Setting Position makes
                // that row CurrentRow, which the star handlers update after a rating.
                labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells["projectname"].Value.ToString();
                nProjectID = dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value.ToString();
                dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();
                // A closed project still goes through the check and RefreshPanel, and RefreshPanel
                // reads currentProjectIFOpen to disable the stars.
                if (currentProjectIFOpen == "未开放")
                {
                    ShowTiShi("当前项目未开放，不可评价", "2");
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    pnlKong.Visible = false;
                }
                // The check reuses p_CHK_Attr with the classmate's recordID. Only the exact reply
                // "OK" lets rating go on; per the message below, the teacher must have evaluated
                // this project first.
                p_CHK_Attr.RecordID = recordID;
                p_CHK_Attr.ProjectID = nProjectID;
                string strattributes = p_CHK_Attr.DataContractJsonSerialize();
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(strattributes);
                backMessage = ServicesAPI.Connect<string>(proxy => proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (backMessage.Contains("ERROR:"))
                {
                    // Replies containing 网络异常 are shown as sent, minus the "ERROR:" prefix. Other
                    // errors get a generic text.
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("信息加载失败，请稍后再试", "3");
                    }
                    pic_Star1.Enabled = false;
                    pic_Star2.Enabled = false;
                    pic_Star3.Enabled = false;
                    return;
                }
                if (backMessage != "OK")
                {
                    ShowTiShi("该项目未经当前学生的教师评价,不能进行评价", "3");
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    pic_Star1.Enabled = false;
                    pic_Star2.Enabled = false;
                    pic_Star3.Enabled = false;
                    pnlKong.Visible = false;
                    return;
                }
                // The project ID is encoded by itself and passed as the only argument after the
                // credentials.
                string e_nProjectID = AlneDor.Helper.JiaJieMi.EncodeStr(nProjectID.ToString());
                // Loads the attribute definitions of the project. RefreshPanel builds one
                // read-only control per attribute from them.
                backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                // The panel is made visible before RefreshPanel runs; RefreshPanel hides it again
                // if the attribute reply is empty.
                pnlKong.Visible = true;
                RefreshPanel(backMessage);
            }
        }

        /// <summary>
        /// Both panels take the same place and size, at (0,4) and as wide as the page, 20 pixels
        /// shorter than it (1100 by 721 in the 1100x741 host panel), and only one is visible at a
        /// time. Unknown names change nothing.
        /// </summary>
        private void AjustUI(string Function)
        {
            switch (Function)
            {
                case "评价":
                    this.panel_evaluation.Location = new Point(0, 4);
                    // The size is recomputed from ClientSize on every switch, so both panels
                    // follow the current size of the form.
                    this.panel_evaluation.Size = new Size(ClientSize.Width, ClientSize.Height - 20);
                    this.panel_evaluation.Visible = true;
                    this.panel_list.Visible = false;
                    break;
                case "学生列表":
                    this.panel_list.Location = new Point(0, 4);
                    this.panel_list.Size = new Size(ClientSize.Width, ClientSize.Height - 20);
                    this.panel_list.Visible = true;
                    this.panel_evaluation.Visible = false;
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Returns null when the input is valid and an error text otherwise. Code 1
        /// (UI_CODE_CHAXUN) rebuilds p_Attr_ChaXun from the filter controls. Code 2
        /// (UI_CODE_QINGKONG) rebuilds ClearList from the selected rows. Any other code builds
        /// nothing and returns null.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            switch (nCode)
            {
                case 1:
                    // A fresh object each time keeps a filter cleared in the UI from carrying over
                    // from the previous query.
                    p_Attr_ChaXun = new AlneDor.Attributes.RecordAttributes_ChaXun();
                    p_Attr_ChaXun.strUserLogin = strUserLogin;
                    p_Attr_ChaXun.strPassword = strPassword;
                    p_Attr_ChaXun.strMac = strMac;
                    p_Attr_ChaXun.strClientVer = strClientVer;
                    // Needs a selected item in the section combo, which InitialSection sets. With
                    // none, SelectedValue is null and ToString throws, and the click handler calls
                    // this method outside its try block.
                    p_Attr_ChaXun.SectionID = cbb_Section_ChaXun.SelectedValue.ToString();
                    // 全部 leaves Class unset on the fresh object, so no class filter is sent.
                    if (cbb_Class_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Class = cbb_Class_ChaXun.Text;
                    }
                    // Start must be lower than end and exactly one year apart. For example, 2020
                    // and 2021 pass, 2021 and 2020 fail the order check, and 2020 and 2022 fail
                    // the span check.
                    if (num_Start.Value > num_End.Value)
                    {
                        return "学年信息按照年份从小到大填写";
                    }
                    else if (num_Start.Value == num_End.Value)
                    {
                        return "学年信息不能为同一年";
                    }
                    else if ((num_End.Value - num_Start.Value) > decimal.One)
                    {
                        return "学年信息只能跨一个年度";
                    }
                    // Text gives the year as shown in the control, for example "2020", which goes
                    // into the request unchanged.
                    p_Attr_ChaXun.StartYear = num_Start.Text;
                    p_Attr_ChaXun.EndYear = num_End.Text;
                    if (cbb_Term_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Term = cbb_Term_ChaXun.Text;
                    }
                    // "请输入" is the placeholder that the MouseDown and Leave handlers put in the
                    // box. It is sent as an empty filter, so typing that exact text also searches
                    // for nothing.
                    if (Txt_Student_ChaXun.Text == "请输入")
                    {
                        p_Attr_ChaXun.Namde = "";
                    }
                    else
                    {
                        p_Attr_ChaXun.Namde = Txt_Student_ChaXun.Text;
                    }
                    if (Txt_SstuId_ChaXun.Text == "请输入")
                    {
                        p_Attr_ChaXun.StuId = "";
                    }
                    else
                    {
                        p_Attr_ChaXun.StuId = Txt_SstuId_ChaXun.Text;
                    }
                    // SelectedValue is the int state ID, so 全部 is sent as "-1" and the first state
                    // name as "1".
                    p_Attr_ChaXun.EvaluationState = cbb_State_ChaXun.SelectedValue.ToString();
                    p_Attr_ChaXun.OrderBy = cbb_Orderby_ChaXun.SelectedValue.ToString();
                    // Every query built here sets IFClassmate to true.
                    p_Attr_ChaXun.IFClassmate = true;
                    break;
                case 2:
                    // ClearList is emptied first. If a later selected row fails a check, the
                    // method returns the message and the caller never sends the partly filled
                    // list.
                    ClearList.Clear();
                    // Only the rows on the current page are checked, since the grid holds one page
                    // at a time.
                    for (int i = 0; i < dgv_Record.Rows.Count; i++)
                    {
                        // A row never toggled has a null Select value and counts as unselected.
                        if (dgv_Record.Rows[i].Cells["Select"].Value == null)
                        {
                            continue;
                        }
                        // Selected cells hold a real bool, because dgv_Record_CellClick and the
                        // header toggle write true or false into them.
                        if ((bool)dgv_Record.Rows[i].Cells["Select"].Value)
                        {
                            // Only rows in state 已评价 whose judger login equals the current user
                            // can be cleared. Row numbers in the message are 1-based, so index 0
                            // reads "第1行".
                            if (dgv_Record.Rows[i].Cells["evaluationstate"].Value.ToString() != "已评价")
                            {
                                return "第" + (i + 1) + "行记录学生未被评价,无法清空";
                            }
                            if (dgv_Record.Rows[i].Cells["JudgerLogin"].Value.ToString() != strUserLogin)
                            {
                                return "当前记录的评价非本人录入,无法清空";
                            }

                            FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
                            // The Record column is bound to RecordID, so each entry names one
                            // record row to clear.
                            result.RecordID = dgv_Record.Rows[i].Cells["Record"].Value.ToString();
                            // The judger is the current login, which the test above has already
                            // matched against the row.
                            result.Judger = strUserLogin;
                            ClearList.Add(result);
                        }
                    }
                    // Example: three rows selected and all passing the checks give three entries;
                    // rows present but none selected give 未选中记录.
                    if (ClearList.Count() == 0)
                    {
                        return "未选中记录,请选中后重试";
                    }
                    break;
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// 初始化开放时间列表
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                AlneDor.Attributes.OperateTimeAttributes_ChaXun attr = new AlneDor.Attributes.OperateTimeAttributes_ChaXun();
                // The role and organization IDs come from the field initializers read at
                // construction.
                attr.RoleID = roleid;
                attr.OragnID = organid;
                // These fixed values are sent as given; InitialCombo then narrows the reply on the
                // client by PhaseName and FunctionName.
                attr.OTSettingID = "-1";
                attr.FunctionID = "-1";
                // When the session has no phase, "-1" is sent.
                attr.PhaseID = (phaseID == "") ? "-1" : phaseID;//最好与项目阶段统一
                attr.ProjectID = "全部";


                string strattributes = attr.DataContractJsonSerialize();
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                // Only page 1 is requested, so at most maxQueryNum settings arrive.
                int pageIndex = 1;
                string strResult = string.Empty;
                // Computed from the same plain values as e_strSign, which holds the encoded form
                // of this sign.
                string strSign = AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                // The sign and every argument are encoded inline here, except the last argument
                // "1", which goes unencoded.
                strResult = ServicesAPI.Connect<string>(proxy => proxy.OperateTime_ChaXun(AlneDor.Helper.JiaJieMi.EncodeStr(strSign), AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin), AlneDor.Helper.JiaJieMi.EncodeStr(strPassword), AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer), AlneDor.Helper.JiaJieMi.EncodeStr(strMac), AlneDor.Helper.JiaJieMi.EncodeStr(strattributes), AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum + ""), AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex + ""), "1"));
                // On an error reply TimeList keeps what it held before, and no message is shown.
                if (strResult.Contains("ERROR:"))
                {
                    return;
                }
                // A successful reply replaces the whole list.
                TimeList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.OperateTimeViewModel>>(strResult);
            }
            catch (Exception ex)
            {
                // This compares against the exact localized text of the exception raised when the
                // server has closed the session. A runtime in another language produces a
                // different text and takes the generic branch; the same test recurs in the other
                // handlers.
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
        /// 下拉框初始化
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                string order = string.Empty;
                string backMessage = string.Empty;
                string strOrder = AlneDor.Helper.JiaJieMi.EncodeStr(order);
                AlneDor.Attributes.ProjectAttributes_ChaXun attr = new AlneDor.Attributes.ProjectAttributes_ChaXun();
                attr.UserLogIn = strUserLogin;
                // Read from Global.Items again here instead of using the roleid field; both read
                // the same key.
                attr.RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                string strattributes = attr.DataContractJsonSerialize();
                string e_attr = AlneDor.Helper.JiaJieMi.EncodeStr(strattributes);
                // Both paging values are -1 here, unlike the list query, which sends MaxQueryNum
                // and a page number.
                int maxQueryNum = -1;
                int pageIndex = -1;
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());
                backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // The empty list is replaced by the deserialized reply on the next line.
                    List<AlneDor.ViewModels.ProjectViewModel> ProjectList = new List<AlneDor.ViewModels.ProjectViewModel>();
                    //赋值
                    ProjectList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.ProjectViewModel>>(backMessage);

                    // InitFinishState must run first, because it fills stateList for the merge
                    // below and sets recordID.
                    InitFinishState();
                    // The per-user states from InitFinishState are merged into the project list
                    // before the open-period rules run, so the closed rule below still overrides
                    // them.
                    foreach (var p in stateList)
                    {
                        // Projects missing from stateList keep the FinishState the service sent.
                        if (ProjectList.Where(s => s.ProjectID == p.ProjectID).Count() > 0)
                        {
                            // FirstOrDefault updates only the first project with that ID; a later
                            // duplicate keeps the state the service sent.
                            ProjectList.Where(s => s.ProjectID == p.ProjectID).FirstOrDefault().FinishState = p.FinishState;
                        }
                    }

                    if (TimeList != null)
                    {
                        // TimeList is filtered in place, so the filter applies to whatever the
                        // last InitialTimeList call left.
                        TimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "同学互评").ToList();
                    }

                    foreach (var p in ProjectList)
                    {
                        //当网站状态为不开放时
                        if (TimeList != null && TimeList.Where(s => s.ProjectID == p.ProjectID && s.IFOpen == "否").Count() > 0)
                        {
                            p.FinishState = "未开放";
                            p.picture = ImageHelper.GetImageNew("未开放", "png", "s");
                            continue;
                        }
                        if (p.FinishState == "已评价")
                        {
                            p.picture = ImageHelper.GetImageNew("已评价", "png", "s");
                            continue;
                        }
                        else if (p.FinishState == "未评价")
                        {
                            p.picture = ImageHelper.GetImageNew("未评价", "png", "s");
                            continue;
                        }
                        else
                        {
                            // Any state other than 已评价 and 未评价 shows the 未录入 icon.
                            p.picture = ImageHelper.GetImageNew("未录入", "png", "s");
                            continue;
                        }
                    }
                    // The picture column is bound through DataPropertyName "picture", so the icons
                    // chosen above appear as the rows bind.
                    this.dgv_project.DataSource = ProjectList;
                    // FirstProjectIndex becomes the first open project. If every project is
                    // closed, it keeps its previous value, which is 0 on first use.
                    for (int i = 0; i < ProjectList.Count; i++)
                    {
                        AlneDor.ViewModels.ProjectViewModel s = ProjectList[i];
                        // Example: states 未开放, 未评价 and 已评价 in that order give FirstProjectIndex 1.
                        if (s.FinishState != "未开放")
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
        /// Fetches the per-project evaluation states of UserLogin_ChaXun, as judged by the current
        /// user, for the term shown in the labels.
        /// </summary>
        private void InitFinishState()
        {
            // The format is start, "-", end, "学年", one space, then the term, for example
            // "2020-2021学年 上学期". RefreshPanel, RefreshData and the attachment control build the
            // same text, so all of them must stay identical.
            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            // The classmate being rated is the subject of the query, and the current user is sent
            // as the judger.
            string e_StudentUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(UserLogin_ChaXun);
            string e_term = AlneDor.Helper.JiaJieMi.EncodeStr(term);
            // Encoded separately and passed as the last argument after the term.
            string strJudger = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);

            string backMessage = string.Empty;
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_ProjectPingJiaState_Classmate(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentUserLogin, e_term, strJudger));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                //后台返回的信息的转换
                stateList.Clear();
                // The Clear above empties the old list object, and this line then replaces it with
                // the freshly deserialized list.
                stateList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.ProjectViewModel>>(backMessage);
                if (stateList.Count != 0)
                {
                    // recordID is taken from the first entry. An empty reply leaves recordID at
                    // its previous value.
                    recordID = stateList[0].RecordID;
                }
            }
        }


        /// <summary>
        /// 刷新整体界面
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshPanel(string backmessage)
        {
            // Both frame labels are hidden first, and only a successful build shows them again at
            // the end.
            labZhanShi.Visible = false;
            labZhanShi1.Visible = false;
            // dgv_project_CellClick passes an empty string here to clear the panel after the
            // teacher check fails.
            if (backmessage.Length == 0)
            {
                pnlKong.Visible = false;
                this.pnlKong.Controls.Clear();
                pic_Star1.Enabled = false;
                pic_Star2.Enabled = false;
                pic_Star3.Enabled = false;
                return;
            }
            else
            {
                pic_Star1.Enabled = true;
                pic_Star2.Enabled = true;
                pic_Star3.Enabled = true;
                pnlKong.Visible = true;

                // Stars are enabled first and then disabled again for a closed project.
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
                // When the attribute reply is an error, the message is shown, but the stars keep
                // the enabled state set just above.
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // Must run before the attachment control is built, because that control reads
                    // fileNum, fileSize and fileSezeStr.
                    GetProjectFileInfo();

                    #region getinfo数据

                    // RefreshData fills attrValueList before the controls below look up their
                    // values. It also sets currentRecord, which the star handlers check.
                    RefreshData();
                    // Runs after RefreshData so that currentRecord is already set for the current
                    // project when the star state is read back.
                    refreshStar();
                    #endregion
                    #region 附件信息
                    #region
                    int fileCount = 0;
                    string backMessage1 = string.Empty;
                    FenrotiaSystemModel.Model.projectannex annex_attr = new FenrotiaSystemModel.Model.projectannex();
                    // The annex query asks for the classmate's attachments for this project in the
                    // term shown by the labels.
                    annex_attr.ProjectID = nProjectID;
                    annex_attr.UserLogin = UserLogin_ChaXun;
                    annex_attr.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    string strattribute = annex_attr.DataContractJsonSerialize();
                    string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
                    backMessage1 = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                    if (backMessage1.Contains("ERROR:"))
                    {
                        ShowTiShi(backMessage1.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        // Only the count is kept here. The list is deserialized again for the
                        // attachment control below.
                        fileCount = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.ProjectAnnexViewModel>>(backMessage1).Count;
                    }
                    #endregion
                    #region 信息
                    pnlKong.Visible = true;
                    // Removes the previous project's controls before the new ones are laid out
                    // from the top again.
                    this.pnlKong.Controls.Clear();
                    // pnlKong is AutoSize with a MaximumSize height of 0, which sets no height
                    // limit, so it grows with the controls added.
                    this.pnlKong.Height = 2;
                    bool ifscroll = false;
                    // Each control goes at Top, then Top moves past its height plus 1, leaving
                    // 1-pixel gaps. A title 30 high puts the next control at 32.
                    int Top = 1;//放置距离panel上边界的高度
                    // The width is taken once, and every control built below gets the same width.
                    int wide = pnlKong.Width;
                    if (backmessage.Contains("ERROR:"))
                    {
                        ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    }
                    else if (backmessage.Trim() != "")
                    {
                        // The definitions are kept in recordAttributessesList, and the loop below
                        // walks them in the order the service returned them.
                        recordAttributessesList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.Attributes.RecordAttributess>>(backmessage);

                        // The title control is placed first, at Top 1, before any attribute
                        // control.
                        LabelTwoNew lm_TypeTitle = new LabelTwoNew();//主题
                        lm_TypeTitle.Name = "title";
                        lm_TypeTitle.Location = new Point(1, Top);
                        lm_TypeTitle.Width = wide;
                        this.pnlKong.Controls.Add(lm_TypeTitle);
                        Top += lm_TypeTitle.Height + 1;

                        foreach (AlneDor.Attributes.RecordAttributess item in recordAttributessesList)
                        {
                            int type = 0;
                            // AttributeValueType has the form "nvarchar(N)". Substring(9) drops
                            // "nvarchar(" and the next line drops the closing ")", so
                            // "nvarchar(300)" gives 300. Types without "nvarchar" stay 0 and get
                            // the plain single-line box.
                            if (item.AttributeValueType.Contains("nvarchar"))
                            {
                                string str = item.AttributeValueType.Substring(9);
                                str = str.Substring(0, str.Length - 1);
                                type = Convert.ToInt32(str);
                            }

                            // The range decides the control: 100 to 199 is text with an importance
                            // drop-down, 200 to 399 is multi-line, 400 to 500 is several
                            // sub-boxes, and anything else is single-line. Tag records which kind
                            // was built.
                            if ((type >= 200 && type < 400))
                            {
                                #region 材料类型:文本框(带滚动条)
                                // The control's Name is the AttributeID, so a control can be found
                                // by ID in pnlKong.Controls.
                                string AttributeID = item.AttributeID.ToString();
                                LabelMultiTxtNew lm_labText = new LabelMultiTxtNew();
                                lm_labText.Name = AttributeID;
                                // Example: "nvarchar(250)" gives type 250, which falls in this
                                // branch and gets Tag 200.
                                lm_labText.Tag = 200;
                                lm_labText.Location = new Point(1, Top);//locationY
                                lm_labText.Width = wide;
                                lm_labText.NoShow();
                                lm_labText.OnlyRead();
                                string backMessage4 = string.Empty;
                                // The first value with the same AttributeID is used. With none,
                                // the control gets the name and an empty hint and no content.
                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        backMessage4 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                // With a saved value the attribute's own TiShi hint is shown
                                // together with the content; without one, the hint is passed as
                                // "".
                                if (backMessage4 != "")
                                {
                                    lm_labText.TiShi(item.AttributeName, item.TiShi, type);
                                    lm_labText.RefreshContent(item.AttributeName, backMessage4);
                                }
                                else
                                {
                                    lm_labText.TiShi(item.AttributeName, "", type);
                                }
                                // Scrolling is flagged when pnlKong's bottom plus 10 already
                                // passes panel2's height, or would pass it once this control is
                                // added. Once set, it stays set for the remaining controls. For
                                // example, with panel2 595 high, a bottom of 500 plus 10 plus a
                                // 120-high control gives 630, so the flag is set.
                                if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lm_labText.Height > panel2.Height)))
                                {
                                    ifscroll = true;
                                }
                                // SetPanelScroll runs before the control is added, so the panel
                                // switches to fixed-height scrolling before it would have grown
                                // past panel2.
                                SetPanelScroll(ifscroll);
                                pnlKong.Controls.Add(lm_labText);
                                // Example: Top 41 and a control 120 high put the next control at
                                // 162.
                                Top = Top + lm_labText.Height + 1;
                                #endregion
                            }
                            else if ((type >= 400 && type <= 500))
                            {
                                #region 材料类型:文本框(含多个子文本框-暂时只支持两个)
                                // Types 400 to 500 all land here and get Tag 500, so
                                // "nvarchar(450)" gives Tag 500 as well; type 501 falls through to
                                // the plain box.
                                string AttributeID = item.AttributeID.ToString();
                                LabelMultiTxtMoreNew lmm_labText = new LabelMultiTxtMoreNew();
                                lmm_labText.Name = AttributeID;
                                // Tag 500 marks the several-box control for any type in the 400 to
                                // 500 range.
                                lmm_labText.Tag = 500;
                                lmm_labText.Location = new Point(1, Top);//locationY
                                lmm_labText.Width = wide;
                                lmm_labText.NoShow();
                                lmm_labText.OnlyRead();
                                string backMessage4 = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        backMessage4 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (backMessage4 != "")
                                {
                                    lmm_labText.TiShi(item.AttributeName, item.TiShi, type);
                                    lmm_labText.RefreshContent(item.AttributeName, backMessage4);
                                }
                                else
                                {
                                    lmm_labText.TiShi(item.AttributeName, "", type);
                                }
                                if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lmm_labText.Height > panel2.Height)))
                                {
                                    ifscroll = true;
                                }
                                SetPanelScroll(ifscroll);
                                pnlKong.Controls.Add(lmm_labText);
                                Top = Top + lmm_labText.Height + 1;
                                #endregion
                            }
                            else if (type >= 100 && type < 200)
                            {
                                #region 材料类型:文本框(带下拉框-重要性)
                                string AttributeID = item.AttributeID.ToString();
                                LabelMulTxtOneNew lm_labMulTxtOne = new LabelMulTxtOneNew();
                                lm_labMulTxtOne.Name = AttributeID;
                                // Tag 100 marks the importance drop-down control for types 100 to
                                // 199.
                                lm_labMulTxtOne.Tag = 100;
                                lm_labMulTxtOne.Location = new Point(1, Top);//locationY
                                lm_labMulTxtOne.Width = wide;
                                lm_labMulTxtOne.NoShow();
                                lm_labMulTxtOne.OnlyRead();
                                string backMessage4 = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        backMessage4 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (backMessage4 != "")
                                {
                                    lm_labMulTxtOne.TiShi(item.AttributeName, item.TiShi, type);
                                    lm_labMulTxtOne.RefreshContent(item.AttributeName, backMessage4);
                                }
                                else
                                {
                                    lm_labMulTxtOne.TiShi(item.AttributeName, "", type);
                                }
                                if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lm_labMulTxtOne.Height > panel2.Height)))
                                {
                                    ifscroll = true;
                                }
                                SetPanelScroll(ifscroll);
                                pnlKong.Controls.Add(lm_labMulTxtOne);
                                Top = Top + lm_labMulTxtOne.Height + 1;
                                #endregion
                            }
                            else
                            {
                                #region 材料类型:(文本框)
                                string AttributeID = item.AttributeID.ToString();
                                LabelTxtNew lt_labText = new LabelTxtNew();
                                lt_labText.Name = AttributeID;
                                // Tag 0 marks the plain box, which covers types without "nvarchar"
                                // and any length outside the ranges above, such as 50 or 600.
                                lt_labText.Tag = 0;
                                lt_labText.Location = new Point(1, Top);//locationY
                                lt_labText.Width = wide;
                                // Unlike the other three kinds, this control gets no NoShow call,
                                // and its TiShi takes only the name and the hint.
                                lt_labText.OnlyRead();
                                string backMessage4 = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                    {
                                        backMessage4 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }
                                if (backMessage4 != "")
                                {
                                    lt_labText.TiShi(item.AttributeName, item.TiShi);
                                    lt_labText.RefreshContent(item.AttributeName, backMessage4);
                                }
                                else
                                {
                                    lt_labText.TiShi(item.AttributeName, "");
                                }
                                if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lt_labText.Height > panel2.Height)))
                                {
                                    ifscroll = true;
                                }
                                SetPanelScroll(ifscroll);

                                pnlKong.Controls.Add(lt_labText);
                                Top = Top + lt_labText.Height + 1;
                                #endregion
                            }

                        }
                        // Both branches build the same attachment control; only when annexes exist
                        // does it receive FuJianList.
                        if (fileCount > 0)
                        {
                            // The attachment control is added after all attribute controls, at the
                            // Top reached by the last one.
                            ShowFileNew lt_labFile = new ShowFileNew();
                            //提示
                            lt_labFile.TiShiFormEvent += ShowTiShi;
                            lt_labFile.Location = new Point(1, Top);
                            // Tag "附件" tells the attachment control apart from the attribute
                            // controls, whose Tags are numbers.
                            lt_labFile.Tag = "附件";
                            lt_labFile.UserLogin = UserLogin_ChaXun;
                            lt_labFile.nProjectID = nProjectID;
                            lt_labFile.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            // The same annex reply is deserialized again here, so the control
                            // receives its own list instead of sharing one.
                            lt_labFile.FuJianList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.ProjectAnnexViewModel>>(backMessage1);
                            // Binding GetSizeEvent.Invoke and GetLocationEvent.Invoke needs both
                            // events to have a subscriber at this point; on an event with no
                            // subscriber this line throws.
                            lt_labFile.GetSizeEvent1 += GetSizeEvent.Invoke;
                            lt_labFile.GetLocationEvent1 += GetLocationEvent.Invoke;
                            lt_labFile.Width = wide;
                            lt_labFile.FunctionName = "同学互评";
                            // The limits come from GetProjectFileInfo, which RefreshPanel ran
                            // earlier in this same call.
                            lt_labFile.TiShi("上传附件", fileNum, fileSize, "同学互评", fileSezeStr);
                            if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lt_labFile.Height > panel2.Height)))
                            {
                                ifscroll = true;
                            }
                            SetPanelScroll(ifscroll);
                            // Top is not advanced after this control, since nothing is placed
                            // below it.
                            pnlKong.Controls.Add(lt_labFile);
                        }
                        else
                        {
                            // Without annexes FuJianList is never assigned, so the control keeps
                            // whatever default it has for that property.
                            ShowFileNew lt_labFile = new ShowFileNew();
                            //提示
                            lt_labFile.TiShiFormEvent += ShowTiShi;
                            lt_labFile.Location = new Point(1, Top);
                            lt_labFile.Tag = "附件";
                            lt_labFile.UserLogin = UserLogin_ChaXun;
                            lt_labFile.nProjectID = nProjectID;
                            lt_labFile.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            lt_labFile.GetSizeEvent1 += GetSizeEvent.Invoke;
                            lt_labFile.GetLocationEvent1 += GetLocationEvent.Invoke;
                            lt_labFile.Width = wide;
                            lt_labFile.FunctionName = "同学互评";
                            lt_labFile.TiShi("上传附件", fileNum, fileSize, "同学互评", fileSezeStr);
                            if ((this.pnlKong.Bottom + 10 > panel2.Height) || ((this.pnlKong.Bottom + 10 < panel2.Height) && (this.pnlKong.Bottom + 10 + lt_labFile.Height > panel2.Height)))
                            {
                                ifscroll = true;
                            }
                            SetPanelScroll(ifscroll);
                            pnlKong.Controls.Add(lt_labFile);
                        }

                        // The two 1-pixel labels frame pnlKong, one just above it and one at its
                        // bottom edge.
                        labZhanShi.Visible = true;
                        labZhanShi.Height = 1;
                        labZhanShi.Width = pnlKong.Width;
                        labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
                        labZhanShi1.Visible = true;
                        labZhanShi1.Height = 1;
                        labZhanShi1.Width = pnlKong.Width;
                        // The bottom frame uses pnlKong.Bottom after every control has been added,
                        // so it follows the final height, which is fixed when the panel scrolls.
                        labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                    }
                    else
                    {
                        // Reached when the reply holds only whitespace.
                        ShowTiShi("缺少数据", "3");
                    }

                    #endregion
                }
            }

            #endregion
        }
        private void SetPanelScroll(bool IFScroll)
        {
            // 与 ClassmateEvaluation 相同：记录超出 panel2 时 pnlKong 定高并竖向滚动，否则随内容自动变高
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Example: panel2 is 595 high, so the scrolling pnlKong becomes 545 high.
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                // The horizontal bar is disabled and hidden, so only the vertical scroll bar can
                // appear.
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // Returning to AutoSize lets the panel grow with its controls again, up to the
                // 870-pixel width set by MaximumSize.
                pnlKong.AutoSize = true;
            }
        }
        /// <summary>
        /// Set by ClassEvaluation_Load from strSectionID. When it stays empty, only open-period
        /// entries with an empty PhaseName survive InitialCombo's filter, so usually no project is
        /// marked closed.
        /// </summary>
        private string currentPhaseName = string.Empty;
        /// <summary>
        /// Is "未开放" when the opened project is closed for evaluation, and empty otherwise.
        /// </summary>
        private string currentProjectIFOpen = string.Empty;
        /// <summary>
        /// Index of the first project not closed, set by InitialCombo.
        /// </summary>
        private int FirstProjectIndex = 0;

        /// <summary>
        /// 重绘记录取证载体
        /// </summary>
        private void RefreshData()
        {
            string backMessage = string.Empty;
            AlneDor.Attributes.ChaXun_RecordValueAttribute attr = new AlneDor.Attributes.ChaXun_RecordValueAttribute();
            attr.ProjectID = nProjectID;
            attr.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            // The record values are those of the classmate being rated, not of the current user.
            attr.userlogin = UserLogin_ChaXun;
            string strattribute = attr.DataContractJsonSerialize();
            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
            //开始接口调用
            //查询记录内容信息
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                attrValueList.Clear();
                attrValueList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.RecordValueViewModel>>(backMessage);
                // An empty list marks the project as 未上传, and the star handlers then refuse to
                // rate it.
                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                }
                else
                {
                    currentRecord = string.Empty;
                }
            }
        }

        /// <summary>
        /// Fetches the attachment limits for nProjectID. A reply that deserializes to null falls
        /// back to 3 files, size 3, and the FileSetting entry or its built-in default. An error
        /// reply or an exception leaves the previous limits.
        /// </summary>
        private void GetProjectFileInfo()
        {
            try
            {
                // ToString on the string ID returns the same text.
                string strProjectId = nProjectID.ToString();
                string e_ProjectID = AlneDor.Helper.JiaJieMi.EncodeStr(strProjectId);
                string backMessage = ServicesAPI.Connect<string>(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!backMessage.Contains("ERROR:"))
                {
                    // Uses the extension form of the same DataContract deserializer used elsewhere
                    // in this form.
                    FenrotiaSystemModel.Model.filesetting fileInfo = backMessage.DataContractJsonDeserialize<FenrotiaSystemModel.Model.filesetting>();
                    if (fileInfo == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = !Global.Items.ContainsKey("FileSetting") ? "视频30|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
                    }
                    else
                    {
                        // This branch sets only the count and the size text; fileSize keeps its
                        // previous value.
                        fileNum = fileInfo.FileCount;
                        fileSezeStr = fileInfo.FileLength;

                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Signature of the upload handler on FileUpAndDown that Upload_DoWork binds.
        /// </summary>
        public delegate void BlockUploadDelegate(AlneDor.FileViewModel fileViewModel);
        /// <summary>
        /// Reassigned on every upload, so handlers added from outside this form do not survive an
        /// upload call.
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="fileViewModel"></param>
        //上传后台 ——使用线程
        private void Upload_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Only one transfer window is open at a time; while frmFileUpAndDown is set, another
            // upload or download call does nothing. The event is cleared before subscribing so
            // exactly one handler runs, and that handler runs to completion before the window is
            // closed.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += frmFileUpAndDown.UploadEvent;
                frmFileUpAndDown.Show();
                // The upload handler gets the same FileViewModel that the background work
                // received.
                BlockUploadDelegateEvent.Invoke(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// 上传后台——自动执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // A background exception skips the state checks and only shows 附件上传失败.
            if (e.BackGroundException == null)
            {
                // Global.ARRAY_FILESTATE[3] only reports an error text. [2] goes on to record the
                // file through UploadSave_DoWork on a background worker. Any other state does
                // nothing.
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    // Only error texts carrying "ERROR:" are shown; other error texts stay silent.
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    // The save runs as a second ProcessOperator job with its own progress text,
                    // after the upload job has completed.
                    ProcessOperator processor = new ProcessOperator
                    {
                        MessageInfo = "正在保存附件。。。。",
                        BackgroundWork = new Action<AlneDor.FileViewModel>(UploadSave_DoWork)
                    };
                    // UploadSave_WorkerCompleted counts the successful saves in annexCount.
                    processor.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    processor.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }
        }
        private void UploadSave_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Writes the file details into the shared AttributevalueAdd field; its other fields
            // keep whatever was set before.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;
            try
            {
                // The body is serialized after the three file fields above have been written into
                // the shared object.
                string strattribute = AttributevalueAdd.DataContractJsonSerialize();
                string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
                string backMessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // The reply goes to every open Main form when the state is [2] or [3]. The handler
                // list is reset before each one, so each Main receives it once.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is Main)
                    {
                        // The state is tested once per Main form, so a file in any other state
                        // sends nothing.
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            FormReturnEvent = null;
                            FormReturnEvent += ((Main)frm).ReturnResultEvent;
                            FormReturnEvent(backMessage);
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
            // Errors without "ERROR:XinXi" are not shown and are not counted as saves.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    // Only replies containing "ERROR:XinXi" are shown, with those 11 characters
                    // cut; other error replies stay silent. Only successful saves increase
                    // annexCount.
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else
                {
                    // Example: three saves where one reply carries an error leave annexCount at 2.
                    annexCount++;
                }
            }
            else
            {
                ShowTiShi("附件保存失败", "3");
            }
        }
        /// <summary>
        /// 下载附件
        /// </summary>
        /// <param name="FileName">附件名--下载后的名字</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="struserlogin">登录名</param>
        /// <param name="strTerm">学年学期</param>
        /// <param name="ImagePath">服务器绝对路径</param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // This public method overwrites nProjectID, strUserLogin and currentTerm. Code that
            // later reads strUserLogin, such as the judger in star results and the clear checks,
            // then sees the login passed here.
            nProjectID = strProjectID;
            strUserLogin = struserlogin;
            currentTerm = strTerm;
            string Path = FileName;
            // Files go to a folder named after the login under the application directory, as
            // StartupPath\login\FileName; the folder is created if missing.
            string persoanlpath = Application.StartupPath + @"\" + struserlogin;
            // Example: with a startup path of D:\app, login s01 and file a.jpg, the local path is
            // D:\app\s01\a.jpg.
            Path = Application.StartupPath + @"\" + struserlogin + @"\" + Path;
            if (!Directory.Exists(persoanlpath))
            {
                Directory.CreateDirectory(persoanlpath);
            }
            try
            {
                // With ImagePath given, the download starts from that server path directly.
                // Otherwise Create_ProjectAnnexWeed is asked for the server path first.
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator processor = new ProcessOperator();
                    processor.MessageInfo = "正在下载附件";
                    processor.BackgroundWork = new Action<AlneDor.FileViewModel>(FUJianDownload_DoWork);
                    processor.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianDownload_WorkerCompleted);
                    AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                    FileInfo _file = new FileInfo(FileName);
                    // FileName carries the server location while FileLocalPath carries the local
                    // target, so the worker knows both ends of the transfer.
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = Path;
                    processor.Start(fileViewModel);
                    // The local path is returned as soon as the background download starts, so the
                    // file may not exist yet.
                    return Path;
                }
                else
                {
                    FenrotiaSystemModel.Model.projectannex FJattribute = new FenrotiaSystemModel.Model.projectannex();
                    FJattribute.ProjectID = nProjectID;
                    FJattribute.UserLogin = struserlogin;
                    FJattribute.FileName = FileName;
                    FJattribute.Term = currentTerm;
                    string strattribute = FJattribute.DataContractJsonSerialize();
                    string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
                    // The reply, when usable, is the server-side name handed to the download
                    // worker.
                    string backMessage = ServicesAPI.Connect<string>(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                    // The reply must be non-empty and free of "ERROR" to be used as the server
                    // file name.
                    if (backMessage.Length > 0 && !backMessage.Contains("ERROR"))
                    {
                        // This inner try catches failures in starting the background work; errors
                        // inside the work itself reach FUJianDownload_WorkerCompleted instead.
                        try
                        {
                            ProcessOperator processor = new ProcessOperator();
                            processor.MessageInfo = "正在下载附件";
                            processor.BackgroundWork = new Action<AlneDor.FileViewModel>(FUJianDownload_DoWork);
                            processor.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianDownload_WorkerCompleted);
                            AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                            FileInfo _file = new FileInfo(FileName);
                            // The server name from the reply replaces the requested file name for
                            // the transfer, while the local path keeps the requested name.
                            fileViewModel.FileName = backMessage;
                            fileViewModel.FileLocalPath = Path;
                            processor.Start(fileViewModel);
                            return Path;
                        }
                        catch (Exception)
                        {
                            //附件从服务器下载失败时删除本地文件
                            if (File.Exists(Path))
                            {
                                File.Delete(Path);
                            }
                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        // On failure, any local file at the path is deleted. A 网络异常 reply is
                        // returned without its "ERROR:" prefix; other failures return
                        // "ERROR:附件下载失败".
                        if (File.Exists(Path))
                        {
                            File.Delete(Path);
                        }
                        if (backMessage.Contains("网络异常"))
                        {
                            // Strips six characters, which assumes the reply starts with "ERROR:".
                            return backMessage.Substring("ERROR:".Length);
                        }
                        return "ERROR:附件下载失败";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above removes a partial local file before the
                // generic failure text is returned.
                if (File.Exists(Path))
                {
                    File.Delete(Path);
                }
                return "ERROR:附件下载失败";
            }
        }
        /// <summary>
        /// Signature of the download handler on FileUpAndDown that FUJianDownload_DoWork binds.
        /// </summary>
        public delegate void FUJianDownloadDelegate(AlneDor.FileViewModel fileViewModel);
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        private void FUJianDownload_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Uses the same single-window guard as Upload_DoWork. Here the download handler runs
            // before the window is shown.
            if (frmFileUpAndDown == null)
            {
                // The event is reset and bound to the new window's FuJianDownloadEvent2, so
                // exactly one handler runs for this download.
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent2;
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Holds the last download error without its prefix, or "" after a download that reported
        /// no error.
        /// </summary>
        private string errorStr_FUJianDownload = "";
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                // A successful run with an error text still counts as a failure here; only a
                // missing or error-free text clears the field.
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
                // After a background exception the field changes only when an error text with the
                // prefix is present, and otherwise keeps its previous value.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }
        /// <summary>
        /// Asks Create_ProjectAnnex for the file and passes the reply to the first open Main form
        /// only.
        /// </summary>
        private void DaoChu_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            FenrotiaSystemModel.Model.projectannex FJattribute = new FenrotiaSystemModel.Model.projectannex();
            FJattribute.ProjectID = nProjectID;
            // The login and term come from the last getFuJianPath call, which sets strUserLogin
            // and currentTerm.
            FJattribute.UserLogin = strUserLogin;
            FJattribute.FileName = fileViewModel.FileName;
            FJattribute.Term = currentTerm;
            string strattribute = FJattribute.DataContractJsonSerialize();
            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
            // Unlike getFuJianPath, this asks Create_ProjectAnnex, and the reply goes to a Main
            // form instead of starting a download directly.
            string backMessage = ServicesAPI.Connect<string>(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)frm).ReturnResultEvent;
                    FormReturnEvent.Invoke(backMessage);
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
                    #region 附件文件
                    // The download folder is named after strUserLogin, matching the folder
                    // getFuJianPath creates.
                    string persoanlpath = Application.StartupPath + @"\" + strUserLogin;
                    if (!Directory.Exists(persoanlpath))
                    {
                        Directory.CreateDirectory(persoanlpath);
                    }
                    // The reply is split on '-': part 0 is the server path, and parts 1 and 2 are
                    // joined into the file name. "a-b-c" gives path "a" and name "bc"; fewer than
                    // three parts throw IndexOutOfRangeException.
                    string[] list = e.ResultInfo.Split('-');
                    ProcessOperator processor = new ProcessOperator();
                    processor.MessageInfo = "正在下载附件";
                    processor.BackgroundWork = new Action<AlneDor.FileViewModel>(Download_DoWork);
                    processor.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                    AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                    // FileLocalPath here is the folder with a trailing backslash; the file name
                    // travels separately in FileName.
                    fileViewModel.FileLocalPath = persoanlpath + @"\";
                    fileViewModel.FileServerPath = list[0];
                    fileViewModel.FileName = list[1] + list[2];
                    processor.Start(fileViewModel);
                    #endregion
                }
            }
            else
            {
                // On a background exception the error text is cut by six characters, which assumes
                // it starts with "ERROR:".
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }

        /// <summary>
        /// Signature of the download handler on FileUpAndDown that Download_DoWork binds.
        /// </summary>
        public delegate void DownloadDelegate(AlneDor.FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        private void Download_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                // Same single-window guard as the other transfers: nothing runs while another
                // transfer window is open.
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
                }
                else
                {
                    // The success message depends on the path field, not on the file just
                    // downloaded.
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
        /// Switches to the clicked project. It marks the project closed or open for RefreshPanel,
        /// reloads the stored stars, reruns the teacher check and rebuilds the panel.
        /// </summary>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            #region 项目是否可评价
            // dgv_project hides its column headers, so clicks arrive with a row index of 0 or
            // more.
            if (dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value != null)
            {
                string state = dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value.ToString();
                if (state == "未开放")
                {
                    // This marker is read later by RefreshPanel, which disables the stars for a
                    // closed project.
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
            #endregion
            // nProjectID is set before refreshStar so the stored rating is read for the clicked
            // project.
            nProjectID = dgv_project.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();
            // refreshStar enables all three stars on any non-error reply, even for a closed
            // project; RefreshPanel or the failed check below disables them again.
            refreshStar();
            string backMessage = string.Empty;
            labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells["projectname"].Value.ToString();

            // recordID comes from InitFinishState when the panel was opened, so every project of
            // this classmate is checked against the same record.
            p_CHK_Attr.RecordID = recordID;
            p_CHK_Attr.ProjectID = nProjectID;
            string strattributes = p_CHK_Attr.DataContractJsonSerialize();
            string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(strattributes);
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
            if (backMessage.Contains("ERROR:"))
            {
                if (backMessage.Contains("网络异常"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                }
                else
                {
                    ShowTiShi("信息加载失败，请稍后再试", "3");
                }
            }
            else if (backMessage != "OK")
            {
                ShowTiShi("该项目未经当前学生的教师评价,不能进行评价", "3");
                pnlKong.Visible = false;
                labZhanShi.Visible = false;
                labZhanShi1.Visible = false;
                pic_Star1.Enabled = false;
                pic_Star2.Enabled = false;
                pic_Star3.Enabled = false;
                // An empty string makes RefreshPanel clear pnlKong and disable the stars.
                RefreshPanel("");
            }
            else
            {
                // The project cells are read again here before the attribute request, giving the
                // same values as above.
                if (dgv_project.Rows[e.RowIndex].Cells["ProjectID"].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells["projectname"].Value.ToString();
                    nProjectID = dgv_project.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();
                    string e_nProjectID = AlneDor.Helper.JiaJieMi.EncodeStr(nProjectID.ToString());
                    backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    RefreshPanel(backMessage);
                }
            }

        }

        /// <summary>
        /// The caption text after '|' is the level the callers pass: "1" after success, "2" for
        /// notices and "3" for failures in this form.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // Passes this form as owner and false as the last argument. The withdraw and clear
            // confirmations pass true and read back the DialogResult.
            MessageHelper.BoxShow("项目评价|" + tishi, content, this.GetLocationEvent.Invoke(), this.GetSizeEvent.Invoke(), this, false);
        }

        #region 星级评价
        /// <summary>
        /// Clicking the first star while the stored rating is 一星 offers to withdraw the rating;
        /// otherwise it sets one star. The other two star handlers always set their own rating.
        /// </summary>
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            // currentRecord is "未上传" when RefreshData found no saved values for this classmate's
            // project, so there is nothing to rate.
            if (currentRecord == "未上传")
            {
                // Level "2" marks this refusal as a notice rather than a failure.
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            if (currentStar == "一星")
            {
                DialogResult result = MessageHelper.BoxShow("同学互评|2", "撤销对当前项目的评价?", this.GetLocationEvent.Invoke(), this.GetSizeEvent.Invoke(), this, true);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // The pictures and currentStar change before the request is sent. refreshStar is
                // what reads the stored rating back.
                pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s"); ;
                pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                RecordStar("无星");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s"); ;
                pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                RecordStar("一星");
            }
            // The result names the judger, the project and the record; the rating itself goes in
            // JudgeResult below.
            FenrotiaSystemModel.Model.result result1 = new FenrotiaSystemModel.Model.result();
            result1.Judger = strUserLogin;
            result1.ProjectID = nProjectID;
            result1.RecordID = recordID;
            // The rating is sent as a code: 一星 gives Code17, 二星 gives Code18, 三星 gives Code19 and
            // 无星 gives "0". A "0" result turns the project's icon back to 未评价.
            if (currentStar == "一星") { result1.JudgeResult = "Code17"; }
            else if (currentStar == "二星") { result1.JudgeResult = "Code18"; }
            else if (currentStar == "三星") { result1.JudgeResult = "Code19"; }
            else if (currentStar == "无星") { result1.JudgeResult = "0"; }

            string backMessage = string.Empty;
            string strattribute = result1.DataContractJsonSerialize();
            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
            // The same XinJian_Result request saves both a new rating and a withdrawal; only the
            // code differs.
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                // Errors from saving a rating are shown at level "2", unlike the level "3" used
                // for most load errors.
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                // Example: withdrawing a one-star rating sends "0" and the current project's icon
                // returns to 未评价.
                if (result1.JudgeResult == "0")
                {
                    // CurrentRow must be the rated project. Eva_Load moves the binding position to
                    // FirstProjectIndex for this, and a cell click selects the clicked row.
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImageNew("未评价", "png", "s");
                }
                else
                {
                    // Any other successful code turns the icon to 已评价.
                    dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImageNew("已评价", "png", "s");
                }
            }
        }

        /// <summary>
        /// Sends the same request as pic_Star1_Click with a fixed two-star rating. There is no
        /// withdraw path here.
        /// </summary>
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            // The first two stars are drawn filled and the third empty before the request is sent.
            pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
            pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
            pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
            RecordStar("二星");
            FenrotiaSystemModel.Model.result result1 = new FenrotiaSystemModel.Model.result();
            result1.Judger = strUserLogin;
            result1.ProjectID = nProjectID;
            result1.RecordID = recordID;
            // currentStar was just set to 二星, so only the Code18 branch is taken.
            if (currentStar == "一星") { result1.JudgeResult = "Code17"; }
            else if (currentStar == "二星") { result1.JudgeResult = "Code18"; }
            else if (currentStar == "三星") { result1.JudgeResult = "Code19"; }

            string backMessage = string.Empty;
            string strattribute = result1.DataContractJsonSerialize();
            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);

            backMessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                // Success only changes the icon; currentStar already holds 二星 from the call above.
                dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImageNew("已评价", "png", "s");
            }
        }

        /// <summary>
        /// Fixed three-star rating; currentStar is 三星, so Code19 is sent.
        /// </summary>
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            // All three stars are drawn filled before the request is sent.
            pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
            pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
            pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
            RecordStar("三星");
            FenrotiaSystemModel.Model.result result1 = new FenrotiaSystemModel.Model.result();
            result1.Judger = strUserLogin;
            result1.ProjectID = nProjectID;
            result1.RecordID = recordID;
            if (currentStar == "一星") { result1.JudgeResult = "Code17"; }
            else if (currentStar == "二星") { result1.JudgeResult = "Code18"; }
            else if (currentStar == "三星") { result1.JudgeResult = "Code19"; }
            string backMessage = string.Empty;
            string strattribute = result1.DataContractJsonSerialize();
            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute);
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                // As in the other star handlers, the icon of CurrentRow is the one updated.
                dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImageNew("已评价", "png", "s");
            }
        }

        /// <summary>
        /// Public setter for currentStar; it does not touch the star pictures, which the callers
        /// set themselves.
        /// </summary>
        public void RecordStar(string star)
        {
            currentStar = star;
        }
        /// <summary>
        /// Reads the stored rating for this judger, project and record and redraws the stars. Only
        /// the exact replies 一星, 二星, 三星 and 无星 change the pictures and currentStar; any other
        /// non-error reply leaves them as they were.
        /// </summary>
        public void refreshStar()
        {

            // Looks the rating up by the current user as judger together with nProjectID and
            // recordID, so both must point at the open project before the call.
            FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
            result.Judger = strUserLogin;
            result.ProjectID = nProjectID;
            result.RecordID = recordID;
            string backMessage = string.Empty;
            string strattribute_ChaXun = result.DataContractJsonSerialize();
            string e_strattribute_ChaXun = AlneDor.Helper.JiaJieMi.EncodeStr(strattribute_ChaXun);
            // The reply is either an error or a plain star name compared below.
            backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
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
            else
            {
                // Any non-error reply enables all three stars.
                pic_Star1.Enabled = true;
                pic_Star2.Enabled = true;
                pic_Star3.Enabled = true;
                // Example: the reply 二星 fills the first two stars, leaves the third empty and sets
                // currentStar to 二星.
                if (backMessage == "一星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    RecordStar("一星");
                }
                else if (backMessage == "二星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    RecordStar("二星");
                }
                else if (backMessage == "三星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星1", "png", "s");
                    RecordStar("三星");
                }
                else if (backMessage == "无星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    pic_Star2.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    pic_Star3.BackgroundImage = ImageHelper.GetImageNew("星2", "png", "s");
                    RecordStar("无星");
                }
            }
        }

        #endregion
        #region 分页
        /// <summary>
        /// PageDevice is a Form, and TopLevel must be false before it can be added to panel_FenYe's
        /// controls, which WinForms refuses for a top-level form. Its myevent passes the chosen
        /// page number to Refresh_PageDevice.
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // Anchored left, right and bottom, so the pager keeps its width and stays at the
            // bottom when panel_FenYe resizes.
            FrmFenYe.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            FrmFenYe.myevent += Refresh_PageDevice;//委托
            // A form with TopLevel false still has to be shown before it becomes visible inside
            // its parent panel.
            FrmFenYe.Show();
        }


        /// <summary>
        /// number is the page chosen in the pager; it goes to the service and then to
        /// Refresh_DataGridView as the page to show.
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Reuses p_Attr_ChaXun from the last GetClentInfo call, so paging keeps those
                // filters instead of reading the controls again.
                string attr = p_Attr_ChaXun.DataContractJsonSerialize();
                // Defaults to -1 here, unlike the field's 100.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                string backMessage = string.Empty;
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(number.ToString());
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(attr);
                backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                // As in the click handler, the test looks for "ERROR" without a colon.
                if (backMessage.Contains("ERROR"))
                {
                    string k = backMessage.Substring("ERROR:".Length);
                    ShowTiShi(k, "3");
                    return;
                }
                // The page number passed on is the one requested, so the pager shows that page as
                // current.
                Refresh_DataGridView(backMessage, number);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("功能加载失败\r\n", "2");
                }
            }
        }
        #endregion
        #region 处理事件

        private void btn_OK_ChaXun_Click(object sender, EventArgs e)
        {
            // Every query from this handler starts at page 1.
            string CheckInfo = GetClentInfo(UI_CODE_CHAXUN);
            // A validation message is shown at level "3" and no request is sent.
            if (CheckInfo != null)
            {
                string Error = CheckInfo;
                ShowTiShi(Error, "3");
            }
            else
            {
                try
                {
                    string attr = p_Attr_ChaXun.DataContractJsonSerialize();
                    // The query asks for MaxQueryNum rows per page and for page 1.
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int n = 1;
                    string backMessage = string.Empty;
                    string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(n.ToString());
                    string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(attr);
                    backMessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                    if (backMessage.Contains("ERROR"))
                    {
                        string k = backMessage.Substring("ERROR:".Length);
                        ShowTiShi(k, "3");
                        return;
                    }
                    // Passing 1 makes the pager show the first page as current.
                    Refresh_DataGridView(backMessage, n);
                    // e is null when the handler is called from code (load, the back button, after
                    // clearing), which suppresses the success prompt.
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
                        string Error = "查询失败,请稍后重试";
                        ShowTiShi(Error, "3");
                    }
                    return;
                }
            }
        }
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // Each reload resets select-all, because the new rows start unselected.
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;

                List<AlneDor.ViewModels.RecordViewMode_ChaXun> recordList = new List<AlneDor.ViewModels.RecordViewMode_ChaXun>();
                // A null or whitespace reply clears the grid and zeroes the pager below.
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    //后台传回记录列表，反序列化
                    recordList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.RecordViewMode_ChaXun>>(backMessage.Trim().Trim('\0'));
                    
                    // Page and total counts ride on the first row. A reply that is an empty JSON
                    // array makes FirstOrDefault return null; the exception is caught below and
                    // shown as 查询失败.
                    int pageCount = recordList.FirstOrDefault().PageCount.Value;
                    int DateCount = recordList.FirstOrDefault().DateCount.Value;
                    // The pager takes the total page and row counts before it is told the current
                    // page.
                    FrmFenYe.GetTotalPage(pageCount);//获取总页数
                    FrmFenYe.GetTotalCount(DateCount);//获取总条数
                    // A page index of -1 shows the last page.
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    dgv_Record.DataSource = recordList;
                    // Clears the selection that binding leaves on the first row, so no row looks
                    // picked.
                    dgv_Record.ClearSelection();
                }
                else
                {
                    // An empty list is bound rather than null, so the designed columns stay in
                    // place with no rows.
                    dgv_Record.DataSource = new List<AlneDor.ViewModels.RecordViewMode_ChaXun>();
                    FrmFenYe.GetNowPage(0);//当前页
                    FrmFenYe.GetTotalPage(0);//获取总页数
                    FrmFenYe.GetTotalCount(0);//获取总条数
                }
                // Refreshes the one-classmate flag that the 评价 link reads.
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
                    string Error = "查询失败,请稍后重试";
                    ShowTiShi(Error, "3");
                }
            }
        }



        #endregion

        private void btn_OK_luRu_Click(object sender, EventArgs e)
        {
            // A failed check returns its text, and ClearList is not sent.
            string CheckInfo = GetClentInfo(UI_CODE_QINGKONG);
            if (CheckInfo != null)
            {
                // Check failures here are shown at level "2".
                ShowTiShi(CheckInfo, "2");
            }
            else
            {
                // The caption level comes from UI_CODE_QINGKONG, giving "项目评价 |2".
                DialogResult result = MessageHelper.BoxShow("项目评价 |" + UI_CODE_QINGKONG, "确定要清空作出的评价吗?", this.GetLocationEvent.Invoke(), this.GetSizeEvent.Invoke(), this, true);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // All selected rows go in one request as a JSON list.
                string backMessage = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<FenrotiaSystemModel.Model.result>>(ClearList);
                string strattribute = string.Empty;
                #region 后台调用
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(backMessage);
                // Result_QingKong receives the encoded list after the five credential values.
                strattribute = ServicesAPI.Connect<string>(proxy => proxy.Result_QingKong(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (strattribute.Contains("ERROR:"))
                {
                    ShowTiShi(strattribute.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // Requeries with null arguments to show the cleared states without the 查询成功
                    // prompt.
                    btn_OK_ChaXun_Click(null, null);
                    // The success message comes after the requery, so the cleared states are
                    // already in the list when it shows.
                    ShowTiShi("清空成功", "1");
                }
                #endregion
            }
        }
        private void dgv_Record_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region 禁止表格闪烁 
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters and only adds one extended style.
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. Windows then paints the form and all its
                // children bottom-to-top in one double-buffered pass, which keeps the grids from
                // flickering while they redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// True after a header click selected every row; Refresh_DataGridView and IFAllSelectState
        /// set it back to false.
        /// </summary>
        private bool IFAllSelect = false;
        /// <summary>
        /// 查询结果表格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Indices follow the designer's column order, hidden columns included: 0 is
                // Select1, 15 is chakan ("评价") and 16 is CheXiao ("查看评价"). Adding, removing or
                // reordering a column in InitializeComponent shifts these numbers.
                if (e.ColumnIndex == 0)
                {
                    // Select1 only shows an image; the real selection is the hidden bool column
                    // Select. A cell whose Value was never set formats as "False", so the first
                    // click selects it.
                    string Select1 = dgv_Record.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                    if (Select1 == "False")
                    {
                        // The visible column gets the checked image while the hidden Select column
                        // stores the real flag.
                        dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.s复选框_选中;
                        dgv_Record.Rows[e.RowIndex].Cells["Select"].Value = true;
                    }
                    else if (Select1 == "True")
                    {
                        dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.s复选框;
                        dgv_Record.Rows[e.RowIndex].Cells["Select"].Value = false;
                    }
                    // Runs after every toggle so the header falls back to "全部选择" once no row is
                    // selected.
                    IFAllSelectState();
                }
                else if (e.ColumnIndex == 15)
                {
                    // This is the 评价 link. A row already 已评价 can be reopened only by the user who
                    // judged it. 未录入 rows are refused. Every other state falls through to the
                    // one-classmate rule below.
                    string state = dgv_Record.Rows[e.RowIndex].Cells["EvaluationState"].Value.ToString();
                    if (state == "已评价")
                    {
                        // The judger's login is compared with strUserLogin, which getFuJianPath
                        // can overwrite.
                        string nJudger = dgv_Record.Rows[e.RowIndex].Cells["JudgerLogin"].Value.ToString();
                        if (nJudger != strUserLogin)
                        {
                            ShowTiShi("当前同学已被其他同学评价", "3");
                            return;
                        }
                    }
                    else if (state == "未录入")
                    {
                        // Refused at level "3" with no request.
                        ShowTiShi("当前同学未录入信息", "3");
                        return;
                    }
                    else
                    {
                        // PingJiaState was fetched by IFPingJia when the list was last loaded, not
                        // by a fresh request, so it reflects the state at that refresh.
                        if (PingJiaState.Contains("ERROR:"))
                        {
                            if (PingJiaState.Contains("网络异常"))
                            {
                                ShowTiShi(PingJiaState.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                ShowTiShi("数据初始化失败，请稍后重试", "3");
                            }
                            return;
                        }
                        else
                        {
                            // "是" means the current user has already evaluated a classmate in the
                            // queried term and phase. From then on only the classmate they judged
                            // can be opened, through the 已评价 branch above.
                            if (PingJiaState == "是")
                            {
                                ShowTiShi("您已经对一个学生进行过评价，不能再对其他学生进行评价", "3");
                                return;
                            }
                        }
                    }
                    // The labels are filled before Eva_Load because Eva_Load lays them out with
                    // InitTipLocation. UserLogin_ChaXun must also be set first, since
                    // InitFinishState, RefreshData and the attachment query all look up that
                    // classmate.
                    pnlKong.Visible = false;
                    lab_StuName.Text = dgv_Record.Rows[e.RowIndex].Cells["studentname"].Value.ToString();
                    // The phase and class labels copy the list filters, not values from the row.
                    lab_StuPhase.Text = cbb_Section_ChaXun.Text;
                    lab_StuClass.Text = cbb_Class_ChaXun.Text;
                    UserLogin_ChaXun = dgv_Record.Rows[e.RowIndex].Cells["user"].Value.ToString();
                    // Null arguments are passed because Eva_Load does not use them.
                    Eva_Load(null, null);
                }
                else if (e.ColumnIndex == 16) //查看评价情况
                {
                    // Uses the same term format as InitFinishState: start 2020, end 2021 and 上学期
                    // give "2020-2021学年 上学期".
                    string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    UserLogin_ChaXun = dgv_Record.Rows[e.RowIndex].Cells["user"].Value.ToString();
                    string e_StudentUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(UserLogin_ChaXun);
                    string backMessage = string.Empty;
                    string e_term = AlneDor.Helper.JiaJieMi.EncodeStr(term);
                    FenrotiaSystemModel.Model.result result = new FenrotiaSystemModel.Model.result();
                    // This local holds the row's evaluation state, despite its name.
                    string Judger = dgv_Record.Rows[e.RowIndex].Cells["EvaluationState"].Value.ToString();
                    if (Judger == "已评价")
                    {
                        string p_Judger = dgv_Record.Rows[e.RowIndex].Cells["JudgerLogin"].Value.ToString();
                        string p_RecordID = dgv_Record.Rows[e.RowIndex].Cells["Record"].Value.ToString();
                        result.RecordID = p_RecordID; ;
                        result.Judger = p_Judger;
                        // JudgeTime carries the row's evaluation state here, not a time. Only 已评价
                        // also sends the record ID and the judger's login; a state outside the
                        // three leaves JudgeTime unset.
                        result.JudgeTime = "已评价";

                    }
                    else if (Judger == "未评价")
                    {
                        result.JudgeTime = "未评价";
                    }
                    else if (Judger == "未录入")
                    {
                        result.JudgeTime = "未录入";
                    }
                    // The filled result and the classmate's login and term are sent together to
                    // Result_ChaXun.
                    string strattributes = result.DataContractJsonSerialize();
                    string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(strattributes);
                    backMessage = ServicesAPI.Connect<string>(proxy => proxy.Result_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_StudentUserLogin, e_term));
                    if (backMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        // Seven fields are joined with '|' in this fixed order: name, student ID,
                        // phase, class, start year, end year and term.
                        string title = dgv_Record.Rows[e.RowIndex].Cells["studentname"].Value.ToString();
                        title += "|" + dgv_Record.Rows[e.RowIndex].Cells["StuID"].Value.ToString();
                        title += "|" + cbb_Section_ChaXun.Text;
                        title += "|" + cbb_Class_ChaXun.Text;
                        // Example: start 2020 and end 2021 append "|2020|2021".
                        title += "|" + num_Start.Value;
                        title += "|" + num_End.Value;
                        title += "|" + cbb_Term_ChaXun.Text;
                        // The detail view gets the raw reply and the joined title, positioned with
                        // this form's location and size events.
                        MessageHelper.ShowEvaDetail(this.GetLocationEvent.Invoke(), this.GetSizeEvent.Invoke(), this, backMessage, title);
                    }
                }
            }
            else if (e.RowIndex == -1)
            {
                // Only the header of column 0 toggles all rows; other header clicks do nothing
                // here.
                if (e.ColumnIndex == 0)
                {
                    // The flag flips on every click of column 0's header. Every row is set to
                    // match it, including the image, a Tag and the hidden Select value.
                    IFAllSelect = !IFAllSelect;
                    for (int i = 0; i < dgv_Record.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dgv_Record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.s复选框_选中;
                            dgv_Record.Rows[i].Cells[0].Tag = "Checked";
                            dgv_Record.Rows[i].Cells["Select"].Value = true;
                            // The header text is set inside the loop, so with zero rows the flag
                            // flips but the header text stays as it was.
                            dgv_Record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Record.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.s复选框;
                            dgv_Record.Rows[i].Cells[0].Tag = "NoChecked";
                            dgv_Record.Rows[i].Cells["Select"].Value = false;
                            dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets select-all only when no row is selected; selecting every row by hand does not set
        /// IFAllSelect.
        /// </summary>
        private void IFAllSelectState()
        {
            // Starts as 否 and turns to 是 at the first selected row.
            string hasSelected = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                // Convert.ToBoolean of a null cell value returns false, so a row never toggled
                // counts as not selected.
                if (Convert.ToBoolean(row.Cells["Select"].Value))
                {
                    hasSelected = "是";
                    break;
                }
            }
            if (hasSelected == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        private void dgv_Record_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        /// <summary>
        /// Asks whether the current user has already evaluated a classmate in the term and phase
        /// set in the query controls. It returns the reply on success, "ERROR:" on a failure, or
        /// the text of a 网络异常 error without its prefix.
        /// </summary>
        private string IFPingJia()
        {
            string HasPingJia = string.Empty;
            try
            {
                // The current user is sent as the judger whose past evaluations are checked.
                string e_JuderUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
                // Built from the query controls rather than the labels, in the same "start-end学年
                // term" format.
                string strTerm = num_Start.Value + "-" + num_End.Value + "学年 " + cbb_Term_ChaXun.Text;
                string e_JuderTerm = AlneDor.Helper.JiaJieMi.EncodeStr(strTerm);
                // The phase is the section ID from the combo's ValueMember, not its displayed
                // name.
                string Phase = cbb_Section_ChaXun.SelectedValue.ToString();
                string e_JudgerPhase = AlneDor.Helper.JiaJieMi.EncodeStr(Phase);
                string Pinjia = ServicesAPI.Connect<string>(proxy => proxy.PingJiaSituation_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_JuderUserLogin, e_JuderTerm, e_JudgerPhase));
                // The test looks for "ERROR" without a colon.
                if (Pinjia.Contains("ERROR"))
                {
                    if (Pinjia.Contains("网络异常"))
                    {
                        return Pinjia.Substring("ERROR:".Length);
                    }
                    else
                    {
                        // Returning "ERROR:" keeps the callers' Contains("ERROR:") test true for
                        // this case.
                        return "ERROR:";
                    }
                }
                HasPingJia = Pinjia;
                return HasPingJia;
            }
            catch (Exception ex)
            {
                // Any exception is reported the same way as a service error.
                return "ERROR:";
            }

        }
        private void pic_chakan_Click(object sender, EventArgs e)
        {
            // Going back requeries so that states changed on the evaluation panel show in the
            // list.
            AjustUI("学生列表");
            // Null arguments suppress the 查询成功 prompt, as in the other calls made from code.
            btn_OK_ChaXun_Click(null, null);
        }

        private void text_userlogin_name_MouseDown(object sender, MouseEventArgs e)
        {
            // "请输入" is the gray placeholder. Clicking clears it and shows the caret, and
            // GetClentInfo treats the placeholder as an empty filter.
            if (Txt_Student_ChaXun.Text == "请输入")
            {
                // The user32 call shows the text box's caret, and the text colour turns black for
                // real input.
                ShowCaret(this.Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = string.Empty;
                Txt_Student_ChaXun.ForeColor = Color.Black;
            }
        }

        private void text_userlogin_name_Leave(object sender, EventArgs e)
        {
            // The Leave handlers are wired to MouseLeave in the designer, so the placeholder
            // returns as soon as the pointer leaves an empty box.
            if (StringExtensions.IsNullOrEmpty(Txt_Student_ChaXun.Text))
            {
                // The caret is hidden and the gray placeholder is put back.
                HideCaret(this.Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = "请输入";
                Txt_Student_ChaXun.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Same placeholder handling as the name box, for the student ID box.
        /// </summary>
        private void text_userlogin_name_MouseDown1(object sender, MouseEventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text == "请输入")
            {
                ShowCaret(this.Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = string.Empty;
                Txt_SstuId_ChaXun.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same placeholder restore as the name box, for the student ID box.
        /// </summary>
        private void text_userlogin_name_Leave1(object sender, EventArgs e)
        {
            if (StringExtensions.IsNullOrEmpty(Txt_SstuId_ChaXun.Text))
            {
                HideCaret(this.Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = "请输入";
                Txt_SstuId_ChaXun.ForeColor = Color.Gray;
            }
        }

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are written while painting, so they follow the current row order; row
            // index 0 shows 1.
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Keeps the checkbox image centred in each painted row.
            dgv_Record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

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
            { }

        }

        /// <summary>
        /// The three image buttons swap to their "-悬停点击" image on mouse enter and back to "-原" on
        /// mouse leave.
        /// </summary>
        private void btn_OK_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            this.btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImageNew("查询-悬停点击", "png", "s"); ;
        }

        private void btn_OK_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImageNew("查询-原", "png", "s");
        }

        private void btn_OK_luRu_MouseEnter(object sender, EventArgs e)
        {
            this.btn_OK_luRu.BackgroundImage = ImageHelper.GetImageNew("清空评价-悬停点击", "png", "s");
        }

        private void btn_OK_luRu_MouseLeave(object sender, EventArgs e)
        {
            this.btn_OK_luRu.BackgroundImage = ImageHelper.GetImageNew("清空评价-原", "png", "s");
        }

        private void pic_chakan_MouseEnter(object sender, EventArgs e)
        {
            this.pic_chakan.BackgroundImage = ImageHelper.GetImageNew("返回学生列表-悬停点击", "png", "s");
        }

        private void pic_chakan_MouseLeave(object sender, EventArgs e)
        {
            this.pic_chakan.BackgroundImage = ImageHelper.GetImageNew("返回学生列表-原", "png", "s");
        }


        /// <summary>
        /// user32 caret functions, used by the placeholder handlers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(System.IntPtr hWnd);
        //隐藏光标
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(System.IntPtr hWnd);
        #region 窗体变量
        /// <summary>
        /// Carries a service reply text to a Main form's ReturnResultEvent.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// The host must subscribe GetLocationEvent and GetSizeEvent before any message box or
        /// attachment control is shown, since both are invoked without a null check.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();
        /// <summary>
        /// ShowTiShi, the confirmation boxes, ShowEvaDetail and the attachment controls all take
        /// their position and size from these two events.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Container for components that need disposal; InitializeComponent creates the timer
        /// inside it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order in dgv_Record.Columns.AddRange fixes the indices that
        /// dgv_Record_CellClick tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassmateEvaluation_Student));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel_list = new System.Windows.Forms.Panel();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.dgv_Record = new standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XueDuan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Section = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listterm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studentclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evaluationstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Judger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chakan = new System.Windows.Forms.DataGridViewLinkColumn();
            this.CheXiao = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Eva = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ChaKanEva = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgerLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Record = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.panel_FenYe = new System.Windows.Forms.Panel();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_OK_luRu = new System.Windows.Forms.PictureBox();
            this.num_End = new System.Windows.Forms.NumericUpDown();
            this.num_Start = new System.Windows.Forms.NumericUpDown();
            this.Txt_SstuId_ChaXun = new System.Windows.Forms.TextBox();
            this.Txt_Student_ChaXun = new System.Windows.Forms.TextBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbb_State_ChaXun = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbb_Orderby_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_type = new System.Windows.Forms.Label();
            this.cbb_Term_ChaXun = new System.Windows.Forms.ComboBox();
            this.lab_County2 = new System.Windows.Forms.Label();
            this.cbb_Section_ChaXun = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbb_Class_ChaXun = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pan_tip = new System.Windows.Forms.Panel();
            this.lab_tipName = new System.Windows.Forms.Label();
            this.lab_StuPhase = new System.Windows.Forms.Label();
            this.lab_StuClass = new System.Windows.Forms.Label();
            this.lab_year_tip = new System.Windows.Forms.Label();
            this.lab_tipterm = new System.Windows.Forms.Label();
            this.lab_StuName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_EndYear = new System.Windows.Forms.Label();
            this.pic_chakan = new System.Windows.Forms.PictureBox();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_StartYear = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pic_Star3 = new System.Windows.Forms.PictureBox();
            this.pic_Star2 = new System.Windows.Forms.PictureBox();
            this.pic_Star1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_evaluation = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgv_project = new standardDGV();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel_list.SuspendLayout();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.panel_Date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).BeginInit();
            this.panel1.SuspendLayout();
            this.pan_tip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_evaluation.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Location = new System.Drawing.Point(16, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 20);
            this.panel4.TabIndex = 22;
            this.panel4.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "当前位置：项目评价-同学互评";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // panel_list
            // 
            this.panel_list.BackColor = System.Drawing.Color.Transparent;
            this.panel_list.Controls.Add(this.panel_Load);
            this.panel_list.Controls.Add(this.panel_Date);
            this.panel_list.Location = new System.Drawing.Point(1044, 12);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(1042, 448);
            this.panel_list.TabIndex = 24;
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel_Load.Controls.Add(this.dgv_Record);
            this.panel_Load.Controls.Add(this.label13);
            this.panel_Load.Controls.Add(this.panel_Download);
            this.panel_Load.Controls.Add(this.panel_FenYe);
            this.panel_Load.Location = new System.Drawing.Point(5, 182);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 526);
            this.panel_Load.TabIndex = 74;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.Select,
            this.number,
            this.studentname,
            this.Class,
            this.Grade,
            this.StuID,
            this.XueDuan,
            this.Section,
            this.user,
            this.listterm,
            this.studentclass,
            this.evaluationstate,
            this.Judger,
            this.remark,
            this.chakan,
            this.CheXiao,
            this.Eva,
            this.ChaKanEva,
            this.Column1,
            this.JudgerLogin,
            this.Record});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.dgv_Record.Location = new System.Drawing.Point(20, 43);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(219)))), ((int)(((byte)(199)))));
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_Record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv_Record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(221)))), ((int)(((byte)(190)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.Height = 30;
            this.dgv_Record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Record.ShowEditingIcon = false;
            this.dgv_Record.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Record.Size = new System.Drawing.Size(1050, 450);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellContentClick);
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.s复选框;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // Select
            // 
            this.Select.HeaderText = "Column2";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // studentname
            // 
            this.studentname.DataPropertyName = "StudentName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.studentname.DefaultCellStyle = dataGridViewCellStyle6;
            this.studentname.FillWeight = 7.729064F;
            this.studentname.HeaderText = "学生姓名";
            this.studentname.Name = "studentname";
            this.studentname.ReadOnly = true;
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "Class ";
            this.Class.Name = "Class";
            this.Class.ReadOnly = true;
            this.Class.Visible = false;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.HeaderText = "Grade ";
            this.Grade.Name = "Grade";
            this.Grade.ReadOnly = true;
            this.Grade.Visible = false;
            // 
            // StuID
            // 
            this.StuID.DataPropertyName = "StuID";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StuID.DefaultCellStyle = dataGridViewCellStyle7;
            this.StuID.FillWeight = 7.448611F;
            this.StuID.HeaderText = "学籍号";
            this.StuID.Name = "StuID";
            this.StuID.ReadOnly = true;
            // 
            // XueDuan
            // 
            this.XueDuan.DataPropertyName = "XueDuan";
            this.XueDuan.FillWeight = 9.158485F;
            this.XueDuan.HeaderText = "学段";
            this.XueDuan.Name = "XueDuan";
            this.XueDuan.ReadOnly = true;
            this.XueDuan.Visible = false;
            // 
            // Section
            // 
            this.Section.DataPropertyName = "Section";
            this.Section.FillWeight = 9.158485F;
            this.Section.HeaderText = "学年";
            this.Section.Name = "Section";
            this.Section.ReadOnly = true;
            this.Section.Visible = false;
            // 
            // user
            // 
            this.user.DataPropertyName = "UserLogin";
            this.user.FillWeight = 6F;
            this.user.HeaderText = "登录名";
            this.user.Name = "user";
            this.user.ReadOnly = true;
            this.user.Visible = false;
            // 
            // listterm
            // 
            this.listterm.DataPropertyName = "Term";
            this.listterm.FillWeight = 9.338866F;
            this.listterm.HeaderText = "学期";
            this.listterm.Name = "listterm";
            this.listterm.ReadOnly = true;
            this.listterm.Visible = false;
            // 
            // studentclass
            // 
            this.studentclass.DataPropertyName = "StudentClass";
            this.studentclass.FillWeight = 9.338866F;
            this.studentclass.HeaderText = "班级";
            this.studentclass.Name = "studentclass";
            this.studentclass.ReadOnly = true;
            this.studentclass.Visible = false;
            // 
            // evaluationstate
            // 
            this.evaluationstate.DataPropertyName = "EvaluationState";
            this.evaluationstate.FillWeight = 8.527251F;
            this.evaluationstate.HeaderText = "评价状态";
            this.evaluationstate.Name = "evaluationstate";
            this.evaluationstate.ReadOnly = true;
            // 
            // Judger
            // 
            this.Judger.DataPropertyName = "strJudger";
            this.Judger.FillWeight = 8.690046F;
            this.Judger.HeaderText = "评价人";
            this.Judger.Name = "Judger";
            this.Judger.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.DataPropertyName = "Remark";
            this.remark.FillWeight = 22.73933F;
            this.remark.HeaderText = "评价情况";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // chakan
            // 
            this.chakan.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.chakan.FillWeight = 5.684833F;
            this.chakan.HeaderText = "评价";
            this.chakan.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.chakan.Name = "chakan";
            this.chakan.Text = "评价";
            this.chakan.UseColumnTextForLinkValue = true;
            this.chakan.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // CheXiao
            // 
            this.CheXiao.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.CheXiao.FillWeight = 6.207176F;
            this.CheXiao.HeaderText = "查看评价";
            this.CheXiao.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(90)))), ((int)(((byte)(219)))));
            this.CheXiao.Name = "CheXiao";
            this.CheXiao.Text = "查看评价";
            this.CheXiao.UseColumnTextForLinkValue = true;
            this.CheXiao.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Eva
            // 
            this.Eva.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Eva.FillWeight = 9.158485F;
            this.Eva.HeaderText = "操作";
            this.Eva.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.Eva.Name = "Eva";
            this.Eva.Text = "评价";
            this.Eva.UseColumnTextForLinkValue = true;
            this.Eva.Visible = false;
            this.Eva.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // ChaKanEva
            // 
            this.ChaKanEva.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKanEva.FillWeight = 10F;
            this.ChaKanEva.HeaderText = "";
            this.ChaKanEva.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.ChaKanEva.Name = "ChaKanEva";
            this.ChaKanEva.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChaKanEva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ChaKanEva.Text = "查看评价";
            this.ChaKanEva.UseColumnTextForLinkValue = true;
            this.ChaKanEva.Visible = false;
            this.ChaKanEva.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "StudentName";
            this.Column1.HeaderText = "真实姓名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // JudgerLogin
            // 
            this.JudgerLogin.DataPropertyName = "strJudgerLogin";
            this.JudgerLogin.HeaderText = "评价人登录名";
            this.JudgerLogin.Name = "JudgerLogin";
            this.JudgerLogin.Visible = false;
            // 
            // Record
            // 
            this.Record.DataPropertyName = "RecordID";
            this.Record.HeaderText = "记录编号";
            this.Record.Name = "Record";
            this.Record.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(18, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 78;
            this.label13.Text = "项目评价列表";
            this.label13.Visible = false;
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(151, 25);
            this.panel_Download.TabIndex = 77;
            // 
            // panel_FenYe
            // 
            this.panel_FenYe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FenYe.Location = new System.Drawing.Point(0, 499);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new System.Drawing.Size(1087, 25);
            this.panel_FenYe.TabIndex = 64;
            // 
            // panel_Date
            // 
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel_Date.Controls.Add(this.pictureBox11);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Location = new System.Drawing.Point(5, 0);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1032, 180);
            this.panel_Date.TabIndex = 73;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(18, 7);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(151, 25);
            this.pictureBox11.TabIndex = 72;
            this.pictureBox11.TabStop = false;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.Transparent;
            this.panel_ChaXun.Controls.Add(this.label14);
            this.panel_ChaXun.Controls.Add(this.btn_OK_luRu);
            this.panel_ChaXun.Controls.Add(this.num_End);
            this.panel_ChaXun.Controls.Add(this.num_Start);
            this.panel_ChaXun.Controls.Add(this.Txt_SstuId_ChaXun);
            this.panel_ChaXun.Controls.Add(this.Txt_Student_ChaXun);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label15);
            this.panel_ChaXun.Controls.Add(this.label16);
            this.panel_ChaXun.Controls.Add(this.cbb_State_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label17);
            this.panel_ChaXun.Controls.Add(this.label18);
            this.panel_ChaXun.Controls.Add(this.cbb_Orderby_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_type);
            this.panel_ChaXun.Controls.Add(this.cbb_Term_ChaXun);
            this.panel_ChaXun.Controls.Add(this.lab_County2);
            this.panel_ChaXun.Controls.Add(this.cbb_Section_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label19);
            this.panel_ChaXun.Controls.Add(this.cbb_Class_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label20);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1029, 138);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(735, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 53;
            this.label14.Text = "-";
            // 
            // btn_OK_luRu
            // 
            this.btn_OK_luRu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_luRu.Location = new System.Drawing.Point(95, 89);
            this.btn_OK_luRu.Name = "btn_OK_luRu";
            this.btn_OK_luRu.Size = new System.Drawing.Size(70, 28);
            this.btn_OK_luRu.TabIndex = 71;
            this.btn_OK_luRu.TabStop = false;
            this.btn_OK_luRu.Click += new System.EventHandler(this.btn_OK_luRu_Click);
            this.btn_OK_luRu.MouseEnter += new System.EventHandler(this.btn_OK_luRu_MouseEnter);
            this.btn_OK_luRu.MouseLeave += new System.EventHandler(this.btn_OK_luRu_MouseLeave);
            // 
            // num_End
            // 
            this.num_End.Enabled = false;
            this.num_End.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_End.Location = new System.Drawing.Point(750, 11);
            this.num_End.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_End.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_End.Name = "num_End";
            this.num_End.Size = new System.Drawing.Size(55, 23);
            this.num_End.TabIndex = 52;
            this.num_End.Value = new decimal(new int[] {
            2020,
            0,
            0,
            0});
            // 
            // num_Start
            // 
            this.num_Start.Enabled = false;
            this.num_Start.Font = new System.Drawing.Font("黑体", 10.5F);
            this.num_Start.Location = new System.Drawing.Point(679, 11);
            this.num_Start.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.num_Start.Minimum = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            this.num_Start.Name = "num_Start";
            this.num_Start.Size = new System.Drawing.Size(55, 23);
            this.num_Start.TabIndex = 51;
            this.num_Start.Value = new decimal(new int[] {
            2019,
            0,
            0,
            0});
            // 
            // Txt_SstuId_ChaXun
            // 
            this.Txt_SstuId_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_SstuId_ChaXun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txt_SstuId_ChaXun.Location = new System.Drawing.Point(85, 11);
            this.Txt_SstuId_ChaXun.Name = "Txt_SstuId_ChaXun";
            this.Txt_SstuId_ChaXun.Size = new System.Drawing.Size(120, 23);
            this.Txt_SstuId_ChaXun.TabIndex = 50;
            this.Txt_SstuId_ChaXun.Text = "请输入";
            this.Txt_SstuId_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_name_MouseDown1);
            this.Txt_SstuId_ChaXun.MouseLeave += new System.EventHandler(this.text_userlogin_name_Leave1);
            // 
            // Txt_Student_ChaXun
            // 
            this.Txt_Student_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.Txt_Student_ChaXun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Txt_Student_ChaXun.Location = new System.Drawing.Point(85, 49);
            this.Txt_Student_ChaXun.Name = "Txt_Student_ChaXun";
            this.Txt_Student_ChaXun.Size = new System.Drawing.Size(120, 23);
            this.Txt_Student_ChaXun.TabIndex = 49;
            this.Txt_Student_ChaXun.Text = "请输入";
            this.Txt_Student_ChaXun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_userlogin_name_MouseDown);
            this.Txt_Student_ChaXun.MouseLeave += new System.EventHandler(this.text_userlogin_name_Leave);
            // 
            // btn_OK_ChaXun
            // 
            this.btn_OK_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_ChaXun.Location = new System.Drawing.Point(19, 89);
            this.btn_OK_ChaXun.Name = "btn_OK_ChaXun";
            this.btn_OK_ChaXun.Size = new System.Drawing.Size(70, 28);
            this.btn_OK_ChaXun.TabIndex = 28;
            this.btn_OK_ChaXun.TabStop = false;
            this.btn_OK_ChaXun.Click += new System.EventHandler(this.btn_OK_ChaXun_Click);
            this.btn_OK_ChaXun.MouseEnter += new System.EventHandler(this.btn_OK_ChaXun_MouseEnter);
            this.btn_OK_ChaXun.MouseLeave += new System.EventHandler(this.btn_OK_ChaXun_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Location = new System.Drawing.Point(447, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 14);
            this.label15.TabIndex = 48;
            this.label15.Text = "排序";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label16.Location = new System.Drawing.Point(832, 15);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 14);
            this.label16.TabIndex = 46;
            this.label16.Text = "学期";
            // 
            // cbb_State_ChaXun
            // 
            this.cbb_State_ChaXun.DisplayMember = "StateName";
            this.cbb_State_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_State_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_State_ChaXun.FormattingEnabled = true;
            this.cbb_State_ChaXun.Location = new System.Drawing.Point(283, 49);
            this.cbb_State_ChaXun.Name = "cbb_State_ChaXun";
            this.cbb_State_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_State_ChaXun.TabIndex = 45;
            this.cbb_State_ChaXun.ValueMember = "StateID";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label17.Location = new System.Drawing.Point(217, 53);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 44;
            this.label17.Text = "评价状态";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label18.Location = new System.Drawing.Point(33, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 14);
            this.label18.TabIndex = 42;
            this.label18.Text = "学籍号";
            // 
            // cbb_Orderby_ChaXun
            // 
            this.cbb_Orderby_ChaXun.DisplayMember = "OrderByName";
            this.cbb_Orderby_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Orderby_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Orderby_ChaXun.FormattingEnabled = true;
            this.cbb_Orderby_ChaXun.Location = new System.Drawing.Point(485, 49);
            this.cbb_Orderby_ChaXun.Name = "cbb_Orderby_ChaXun";
            this.cbb_Orderby_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Orderby_ChaXun.TabIndex = 39;
            this.cbb_Orderby_ChaXun.ValueMember = "OrderByID";
            // 
            // lab_type
            // 
            this.lab_type.AutoSize = true;
            this.lab_type.BackColor = System.Drawing.Color.Transparent;
            this.lab_type.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_type.Location = new System.Drawing.Point(641, 15);
            this.lab_type.Name = "lab_type";
            this.lab_type.Size = new System.Drawing.Size(35, 14);
            this.lab_type.TabIndex = 38;
            this.lab_type.Text = "学年";
            // 
            // cbb_Term_ChaXun
            // 
            this.cbb_Term_ChaXun.DisplayMember = "ResourceTypeName";
            this.cbb_Term_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Term_ChaXun.Enabled = false;
            this.cbb_Term_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Term_ChaXun.FormattingEnabled = true;
            this.cbb_Term_ChaXun.Items.AddRange(new object[] {
            "全部",
            "上学期",
            "下学期"});
            this.cbb_Term_ChaXun.Location = new System.Drawing.Point(879, 11);
            this.cbb_Term_ChaXun.Name = "cbb_Term_ChaXun";
            this.cbb_Term_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Term_ChaXun.TabIndex = 35;
            this.cbb_Term_ChaXun.ValueMember = "ResourceTypeID";
            // 
            // lab_County2
            // 
            this.lab_County2.AutoSize = true;
            this.lab_County2.BackColor = System.Drawing.Color.Transparent;
            this.lab_County2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_County2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lab_County2.Location = new System.Drawing.Point(19, 53);
            this.lab_County2.Name = "lab_County2";
            this.lab_County2.Size = new System.Drawing.Size(63, 14);
            this.lab_County2.TabIndex = 32;
            this.lab_County2.Text = "学生姓名";
            // 
            // cbb_Section_ChaXun
            // 
            this.cbb_Section_ChaXun.DisplayMember = "SectionName";
            this.cbb_Section_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Section_ChaXun.Enabled = false;
            this.cbb_Section_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Section_ChaXun.FormattingEnabled = true;
            this.cbb_Section_ChaXun.Items.AddRange(new object[] {
            "小学",
            "初中",
            "高中"});
            this.cbb_Section_ChaXun.Location = new System.Drawing.Point(280, 11);
            this.cbb_Section_ChaXun.Name = "cbb_Section_ChaXun";
            this.cbb_Section_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Section_ChaXun.TabIndex = 30;
            this.cbb_Section_ChaXun.ValueMember = "SectionID";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label19.Location = new System.Drawing.Point(242, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 14);
            this.label19.TabIndex = 29;
            this.label19.Text = "学段";
            // 
            // cbb_Class_ChaXun
            // 
            this.cbb_Class_ChaXun.DisplayMember = "ProjectName";
            this.cbb_Class_ChaXun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Class_ChaXun.DropDownWidth = 310;
            this.cbb_Class_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cbb_Class_ChaXun.FormattingEnabled = true;
            this.cbb_Class_ChaXun.Location = new System.Drawing.Point(485, 11);
            this.cbb_Class_ChaXun.Name = "cbb_Class_ChaXun";
            this.cbb_Class_ChaXun.Size = new System.Drawing.Size(126, 22);
            this.cbb_Class_ChaXun.TabIndex = 27;
            this.cbb_Class_ChaXun.ValueMember = "ProjectID";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label20.Location = new System.Drawing.Point(447, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 14);
            this.label20.TabIndex = 26;
            this.label20.Text = "班级";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 7);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(104, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "项目评价查询";
            this.lab_TalerName.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pan_tip);
            this.panel1.Controls.Add(this.lab_StuName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lab_EndYear);
            this.panel1.Controls.Add(this.pic_chakan);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lab_StartYear);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(8, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 50);
            this.panel1.TabIndex = 18;
            // 
            // pan_tip
            // 
            this.pan_tip.BackColor = System.Drawing.Color.Transparent;
            this.pan_tip.Controls.Add(this.lab_tipName);
            this.pan_tip.Controls.Add(this.lab_StuPhase);
            this.pan_tip.Controls.Add(this.lab_StuClass);
            this.pan_tip.Controls.Add(this.lab_year_tip);
            this.pan_tip.Controls.Add(this.lab_tipterm);
            this.pan_tip.Location = new System.Drawing.Point(306, 7);
            this.pan_tip.Name = "pan_tip";
            this.pan_tip.Size = new System.Drawing.Size(627, 36);
            this.pan_tip.TabIndex = 29;
            // 
            // lab_tipName
            // 
            this.lab_tipName.AutoSize = true;
            this.lab_tipName.BackColor = System.Drawing.Color.Transparent;
            this.lab_tipName.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_tipName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_tipName.Location = new System.Drawing.Point(15, 11);
            this.lab_tipName.Name = "lab_tipName";
            this.lab_tipName.Size = new System.Drawing.Size(40, 16);
            this.lab_tipName.TabIndex = 29;
            this.lab_tipName.Text = "高中";
            // 
            // lab_StuPhase
            // 
            this.lab_StuPhase.AutoSize = true;
            this.lab_StuPhase.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuPhase.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_StuPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_StuPhase.Location = new System.Drawing.Point(61, 11);
            this.lab_StuPhase.Name = "lab_StuPhase";
            this.lab_StuPhase.Size = new System.Drawing.Size(40, 16);
            this.lab_StuPhase.TabIndex = 25;
            this.lab_StuPhase.Text = "高中";
            // 
            // lab_StuClass
            // 
            this.lab_StuClass.AutoSize = true;
            this.lab_StuClass.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuClass.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_StuClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_StuClass.Location = new System.Drawing.Point(111, 11);
            this.lab_StuClass.Name = "lab_StuClass";
            this.lab_StuClass.Size = new System.Drawing.Size(80, 16);
            this.lab_StuClass.TabIndex = 26;
            this.lab_StuClass.Text = "2020级5班";
            // 
            // lab_year_tip
            // 
            this.lab_year_tip.AutoSize = true;
            this.lab_year_tip.BackColor = System.Drawing.Color.Transparent;
            this.lab_year_tip.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_year_tip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_year_tip.Location = new System.Drawing.Point(263, 11);
            this.lab_year_tip.Name = "lab_year_tip";
            this.lab_year_tip.Size = new System.Drawing.Size(80, 16);
            this.lab_year_tip.TabIndex = 27;
            this.lab_year_tip.Text = "2020级5班";
            // 
            // lab_tipterm
            // 
            this.lab_tipterm.AutoSize = true;
            this.lab_tipterm.BackColor = System.Drawing.Color.Transparent;
            this.lab_tipterm.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_tipterm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_tipterm.Location = new System.Drawing.Point(433, 11);
            this.lab_tipterm.Name = "lab_tipterm";
            this.lab_tipterm.Size = new System.Drawing.Size(80, 16);
            this.lab_tipterm.TabIndex = 28;
            this.lab_tipterm.Text = "2020级5班";
            // 
            // lab_StuName
            // 
            this.lab_StuName.AutoSize = true;
            this.lab_StuName.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuName.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_StuName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_StuName.Location = new System.Drawing.Point(955, 21);
            this.lab_StuName.Name = "lab_StuName";
            this.lab_StuName.Size = new System.Drawing.Size(40, 16);
            this.lab_StuName.TabIndex = 24;
            this.lab_StuName.Text = "都是";
            this.lab_StuName.Visible = false;
            this.lab_StuName.Click += new System.EventHandler(this.lab_StuName_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.label5.Location = new System.Drawing.Point(184, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 29;
            this.label5.Text = "同学互评";
            this.label5.Visible = false;
            // 
            // lab_EndYear
            // 
            this.lab_EndYear.AutoSize = true;
            this.lab_EndYear.BackColor = System.Drawing.Color.Transparent;
            this.lab_EndYear.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_EndYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_EndYear.Location = new System.Drawing.Point(138, 18);
            this.lab_EndYear.Name = "lab_EndYear";
            this.lab_EndYear.Size = new System.Drawing.Size(40, 16);
            this.lab_EndYear.TabIndex = 29;
            this.lab_EndYear.Text = "2019";
            this.lab_EndYear.Visible = false;
            // 
            // pic_chakan
            // 
            this.pic_chakan.BackColor = System.Drawing.Color.Transparent;
            this.pic_chakan.Location = new System.Drawing.Point(10, 8);
            this.pic_chakan.Name = "pic_chakan";
            this.pic_chakan.Size = new System.Drawing.Size(87, 37);
            this.pic_chakan.TabIndex = 33;
            this.pic_chakan.TabStop = false;
            this.pic_chakan.Click += new System.EventHandler(this.pic_chakan_Click);
            this.pic_chakan.MouseEnter += new System.EventHandler(this.pic_chakan_MouseEnter);
            this.pic_chakan.MouseLeave += new System.EventHandler(this.pic_chakan_MouseLeave);
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.BackColor = System.Drawing.Color.Transparent;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(939, 18);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(56, 16);
            this.lab_StuTerm.TabIndex = 28;
            this.lab_StuTerm.Text = "上学期";
            this.lab_StuTerm.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(184, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "当前评价：";
            this.label2.Visible = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.label9.Location = new System.Drawing.Point(112, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 16);
            this.label9.TabIndex = 30;
            this.label9.Text = "学年";
            this.label9.Visible = false;
            // 
            // lab_StartYear
            // 
            this.lab_StartYear.AutoSize = true;
            this.lab_StartYear.BackColor = System.Drawing.Color.Transparent;
            this.lab_StartYear.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lab_StartYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.lab_StartYear.Location = new System.Drawing.Point(142, 3);
            this.lab_StartYear.Name = "lab_StartYear";
            this.lab_StartYear.Size = new System.Drawing.Size(40, 16);
            this.lab_StartYear.TabIndex = 27;
            this.lab_StartYear.Text = "2018";
            this.lab_StartYear.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "项目评价";
            this.label4.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(25)))), ((int)(((byte)(49)))));
            this.label7.Location = new System.Drawing.Point(277, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 28;
            this.label7.Text = "-";
            this.label7.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new System.Drawing.Point(195, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 595);
            this.panel2.TabIndex = 19;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(13, 525);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 28;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(159)))), ((int)(((byte)(243)))));
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(17, 26);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 27;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(14, 17);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(56, 16);
            this.labProjectName.TabIndex = 14;
            this.labProjectName.Text = "label1";
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(159)))), ((int)(((byte)(243)))));
            this.pnlKong.Location = new System.Drawing.Point(17, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(17, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(201)))), ((int)(((byte)(71)))));
            this.panel3.Controls.Add(this.pictureBox12);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.pic_Star3);
            this.panel3.Controls.Add(this.pic_Star2);
            this.panel3.Controls.Add(this.pic_Star1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(198, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 51);
            this.panel3.TabIndex = 21;
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.Location = new System.Drawing.Point(7, 6);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(118, 38);
            this.pictureBox12.TabIndex = 16;
            this.pictureBox12.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.pictureBox10);
            this.panel6.Controls.Add(this.pictureBox9);
            this.panel6.Controls.Add(this.pictureBox8);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Controls.Add(this.pictureBox7);
            this.panel6.Controls.Add(this.pictureBox6);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.pictureBox5);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(291, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(452, 22);
            this.panel6.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label12.Location = new System.Drawing.Point(434, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(140, 14);
            this.label12.TabIndex = 9;
            this.label12.Text = "积极参与 能力优秀）";
            this.label12.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(412, 9);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.TabIndex = 8;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Visible = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(390, 9);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.TabIndex = 7;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Visible = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(367, 9);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabIndex = 6;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label11.Location = new System.Drawing.Point(230, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 14);
            this.label11.TabIndex = 5;
            this.label11.Text = "认真参加 技能提升";
            this.label11.Visible = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(204, 9);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(20, 20);
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Visible = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(182, 9);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label10.Location = new System.Drawing.Point(47, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(126, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = "基本完成 仍可改善";
            this.label10.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(26, 9);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(20, 20);
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label8.Location = new System.Drawing.Point(7, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "（";
            this.label8.Visible = false;
            // 
            // pic_Star3
            // 
            this.pic_Star3.BackColor = System.Drawing.Color.Transparent;
            this.pic_Star3.Location = new System.Drawing.Point(248, 9);
            this.pic_Star3.Name = "pic_Star3";
            this.pic_Star3.Size = new System.Drawing.Size(36, 37);
            this.pic_Star3.TabIndex = 2;
            this.pic_Star3.TabStop = false;
            this.pic_Star3.Click += new System.EventHandler(this.pic_Star3_Click);
            // 
            // pic_Star2
            // 
            this.pic_Star2.BackColor = System.Drawing.Color.Transparent;
            this.pic_Star2.Location = new System.Drawing.Point(202, 9);
            this.pic_Star2.Name = "pic_Star2";
            this.pic_Star2.Size = new System.Drawing.Size(36, 37);
            this.pic_Star2.TabIndex = 2;
            this.pic_Star2.TabStop = false;
            this.pic_Star2.Click += new System.EventHandler(this.pic_Star2_Click);
            // 
            // pic_Star1
            // 
            this.pic_Star1.BackColor = System.Drawing.Color.Transparent;
            this.pic_Star1.Location = new System.Drawing.Point(156, 9);
            this.pic_Star1.Name = "pic_Star1";
            this.pic_Star1.Size = new System.Drawing.Size(36, 37);
            this.pic_Star1.TabIndex = 1;
            this.pic_Star1.TabStop = false;
            this.pic_Star1.Click += new System.EventHandler(this.pic_Star1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("黑体", 14.5F);
            this.label6.Location = new System.Drawing.Point(15, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "星级评价：";
            this.label6.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(8, 62);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 52);
            this.panel5.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(170, 38);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "十个一项目类型";
            this.label3.Visible = false;
            // 
            // panel_evaluation
            // 
            this.panel_evaluation.BackColor = System.Drawing.Color.Transparent;
            this.panel_evaluation.Controls.Add(this.panel7);
            this.panel_evaluation.Controls.Add(this.panel5);
            this.panel_evaluation.Controls.Add(this.panel3);
            this.panel_evaluation.Controls.Add(this.panel2);
            this.panel_evaluation.Controls.Add(this.panel1);
            this.panel_evaluation.Location = new System.Drawing.Point(0, 51);
            this.panel_evaluation.Name = "panel_evaluation";
            this.panel_evaluation.Size = new System.Drawing.Size(1103, 707);
            this.panel_evaluation.TabIndex = 23;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.panel7.Controls.Add(this.dgv_project);
            this.panel7.Location = new System.Drawing.Point(8, 115);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(185, 592);
            this.panel7.TabIndex = 29;
            // 
            // dgv_project
            // 
            this.dgv_project.AllowUserToAddRows = false;
            this.dgv_project.AllowUserToDeleteRows = false;
            this.dgv_project.AllowUserToResizeColumns = false;
            this.dgv_project.AllowUserToResizeRows = false;
            this.dgv_project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_project.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.picture,
            this.projectname,
            this.ProjectID,
            this.FinishState});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_project.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_project.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(251)))));
            this.dgv_project.Location = new System.Drawing.Point(1, 0);
            this.dgv_project.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_project.MergeColumnNames")));
            this.dgv_project.MultiSelect = false;
            this.dgv_project.Name = "dgv_project";
            this.dgv_project.ReadOnly = true;
            this.dgv_project.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_project.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_project.RowHeadersVisible = false;
            this.dgv_project.RowHeadersWidth = 40;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(189)))), ((int)(((byte)(241)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.Height = 45;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = System.Drawing.Color.White;
            this.dgv_project.Size = new System.Drawing.Size(185, 592);
            this.dgv_project.TabIndex = 22;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            // 
            // picture
            // 
            this.picture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.picture.DataPropertyName = "picture";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.NullValue = resources.GetObject("dataGridViewCellStyle9.NullValue");
            this.picture.DefaultCellStyle = dataGridViewCellStyle11;
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Width = 25;
            // 
            // projectname
            // 
            this.projectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.projectname.DataPropertyName = "ProjectName";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.projectname.DefaultCellStyle = dataGridViewCellStyle12;
            this.projectname.FillWeight = 10F;
            this.projectname.HeaderText = "※项目类型";
            this.projectname.Name = "projectname";
            this.projectname.ReadOnly = true;
            this.projectname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectname.Width = 158;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // FinishState
            // 
            this.FinishState.DataPropertyName = "FinishState";
            this.FinishState.FillWeight = 2F;
            this.FinishState.HeaderText = "完成状态";
            this.FinishState.Name = "FinishState";
            this.FinishState.ReadOnly = true;
            this.FinishState.Visible = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // ClassmateEvaluation_Student
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1100, 886);
            this.Controls.Add(this.panel_list);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_evaluation);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassmateEvaluation_Student";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同学互评";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClassmateEvaluation_FormClosed);
            this.Load += new System.EventHandler(this.ClassEvaluation_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel_list.ResumeLayout(false);
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_luRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_End)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pan_tip.ResumeLayout(false);
            this.pan_tip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_chakan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Star1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_evaluation.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_list;
        private System.Windows.Forms.Panel panel_Load;
        /// <summary>
        /// The classmate list grid; its column order sets the indices that dgv_Record_CellClick
        /// tests.
        /// </summary>
        private standardDGV dgv_Record;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel_Download;
        /// <summary>
        /// Hosts the embedded PageDevice pager, which InitialFenYe sizes to this panel.
        /// </summary>
        private System.Windows.Forms.Panel panel_FenYe;
        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox btn_OK_luRu;
        /// <summary>
        /// Disabled in the designer; InitialYearAndTerm fills it with the end year.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_End;
        /// <summary>
        /// Disabled in the designer; InitialYearAndTerm fills it with the start year.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_Start;
        private System.Windows.Forms.TextBox Txt_SstuId_ChaXun;
        private System.Windows.Forms.TextBox Txt_Student_ChaXun;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// State filter, filled by InitialState with 全部 first.
        /// </summary>
        private System.Windows.Forms.ComboBox cbb_State_ChaXun;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Sort filter, filled by InitialOrderby with three fixed choices.
        /// </summary>
        private System.Windows.Forms.ComboBox cbb_Orderby_ChaXun;
        private System.Windows.Forms.Label lab_type;
        /// <summary>
        /// Fixed items 全部, 上学期 and 下学期; disabled, and set only by InitialYearAndTerm.
        /// </summary>
        private System.Windows.Forms.ComboBox cbb_Term_ChaXun;
        private System.Windows.Forms.Label lab_County2;
        /// <summary>
        /// The designer's three items are replaced by the DataSource that InitialSection sets.
        /// </summary>
        private System.Windows.Forms.ComboBox cbb_Section_ChaXun;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Holds only the student's own class, set by InitiaClass.
        /// </summary>
        private System.Windows.Forms.ComboBox cbb_Class_ChaXun;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_chakan;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Hidden label holding the term text that every term string in this form is built from.
        /// </summary>
        private System.Windows.Forms.Label lab_StuTerm;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Hidden label holding the end year used in the term strings.
        /// </summary>
        private System.Windows.Forms.Label lab_EndYear;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Hidden label holding the start year used in the term strings.
        /// </summary>
        private System.Windows.Forms.Label lab_StartYear;
        private System.Windows.Forms.Label lab_StuClass;
        private System.Windows.Forms.Label lab_StuPhase;
        /// <summary>
        /// Hidden label whose text feeds lab_tipName in InitTipLocation.
        /// </summary>
        private System.Windows.Forms.Label lab_StuName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Its height, 595 in the designer, is the limit in the scroll tests and the base of the
        /// scrolling pnlKong height.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labProjectName;
        /// <summary>
        /// Container for the controls RefreshPanel builds for each attribute and the attachment
        /// control.
        /// </summary>
        private System.Windows.Forms.Panel pnlKong;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// pic_Star1 to pic_Star3 are the clickable rating stars; refreshStar and the click
        /// handlers set their images and Enabled state.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_Star3;
        private System.Windows.Forms.PictureBox pic_Star2;
        private System.Windows.Forms.PictureBox pic_Star1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The evaluation panel; AjustUI shows it or panel_list, never both.
        /// </summary>
        private System.Windows.Forms.Panel panel_evaluation;
        /// <summary>
        /// Created with a 25000-millisecond interval; its Tick handler has no body.
        /// </summary>
        private System.Windows.Forms.Timer timer_HeartBeat;
        /// <summary>
        /// The bottom frame line that RefreshPanel places at pnlKong's bottom edge.
        /// </summary>
        private System.Windows.Forms.Label labZhanShi1;
        /// <summary>
        /// The top frame line that RefreshPanel places just above pnlKong.
        /// </summary>
        private System.Windows.Forms.Label labZhanShi;
        /// <summary>
        /// Holds the five tip labels that InitTipLocation lays out in one row.
        /// </summary>
        private System.Windows.Forms.Panel pan_tip;
        private System.Windows.Forms.Label lab_year_tip;
        private System.Windows.Forms.PictureBox pictureBox12;
        /// <summary>
        /// Project list on the evaluation panel; InitialCombo binds it and Eva_Load moves its
        /// current row.
        /// </summary>
        private standardDGV dgv_project;
        private System.Windows.Forms.Label lab_tipterm;
        private System.Windows.Forms.Label lab_tipName;
        /// <summary>
        /// Image column at index 0 that shows the checkbox image for each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        /// <summary>
        /// Hidden bool column holding each row's selection; Select1 only displays it.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select;
        /// <summary>
        /// Row number column filled by dgv_Record_RowPostPaint, not by binding.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuID;
        private System.Windows.Forms.DataGridViewTextBoxColumn XueDuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Section;
        /// <summary>
        /// Hidden column bound to UserLogin; the link columns read the classmate's login from it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn user;
        private System.Windows.Forms.DataGridViewTextBoxColumn listterm;
        private System.Windows.Forms.DataGridViewTextBoxColumn studentclass;
        /// <summary>
        /// Looked up as "EvaluationState" in dgv_Record_CellClick and as "evaluationstate" in
        /// GetClentInfo; DataGridView finds columns by name without regard to case, so both find
        /// this column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn evaluationstate;
        /// <summary>
        /// Shows the judger's name from strJudger; the login used in the checks comes from the
        /// hidden JudgerLogin column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Judger;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        /// <summary>
        /// Index 15, the 评价 link that opens the evaluation panel.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn chakan;
        /// <summary>
        /// Index 16, the 查看评价 link that shows an existing evaluation.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn CheXiao;
        /// <summary>
        /// Index 17, hidden in the designer.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn Eva;
        /// <summary>
        /// Index 18, hidden in the designer.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn ChaKanEva;
        /// <summary>
        /// Hidden second column bound to StudentName, next to the visible studentname column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Hidden column bound to strJudgerLogin, compared with strUserLogin before a row can be
        /// cleared or reopened.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgerLogin;
        /// <summary>
        /// Hidden column bound to RecordID, sent when clearing and when viewing an evaluation.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Record;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Image column bound to each project's picture, which InitialCombo sets from the project
        /// state.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        /// <summary>
        /// Hidden column bound to ProjectID, read whenever a project is opened.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        /// <summary>
        /// Hidden column bound to FinishState; 未开放 here keeps a project from being rated.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
        #endregion

    }
}
