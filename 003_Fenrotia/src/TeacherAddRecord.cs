/*
 * Shows the signed-in teacher's student records, filtered by section, class, school year, term,
 * name, student number, entry state and sort order, one page at a time from a remote service, and
 * can swap the list for an embedded entry form for one row. Load first encodes the credentials
 * into static fields that every service call sends. It then runs the initialisation steps in
 * order, and any failing step clears IFShown so the later steps are skipped. Shown then reports
 * the failure and disables the form. A query validates the controls into p_Attr_ChaXun, and
 * paging, refreshes and deletes reuse that object. Refresh_DataGridView binds each JSON page and
 * updates the embedded PageDevice pager, whose page events come back through Refresh_PageDevice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlneDor;
using AlneDor.Helper;
using Inbar.Core.Json;
using Fenrotia.Properties;
using System.Media;
using AlneDor.Attributes;
using System.Drawing;
using Fenrotia.个人记录;

namespace Fenrotia
{
    public partial class TeacherAddRecord : Form
    {
        /// <summary>
        /// ResourceName_Load fills these encoded values, and every service call in this form passes
        /// them. A call made before Load runs therefore sends the empty initial strings. They are
        /// static, so all instances share them and the most recently loaded instance overwrites
        /// them.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        #region 声明变量

        /// <summary>
        /// These codes select branches in AjustUI and GetClentInfo. Load passes PAGELOAD to
        /// AjustUI, the query button passes CHAXUN to GetClentInfo, and the delete handler passes
        /// SHANCHU to it.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;//页面加载
        private const int UI_CODE_CHAXUN = 1;//查询
        private const int UI_CODE_XINZENG = 2;//新增
        private const int UI_CODE_BIANJI = 3;//编辑
        private const int UI_CODE_SHANCHU = 4;//删除
        private const int UI_CODE_XIAZAI = 5;//下载

        /// <summary>
        /// InitialFenYe embeds this pager inside panel_FenYe. Its myevent hands the chosen page
        /// number to Refresh_PageDevice, and Refresh_DataGridView pushes the total pages, total
        /// count and current page back into it.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();//自定义分页控件

        /// <summary>
        /// GetClentInfo rebuilds p_Attr_ChaXun on each validated query. Paging, ReFlash,
        /// Refresh_datagridView and delete then serialize it as it stands, so they send the filters
        /// of the last successful validation, not whatever the controls show now.
        /// </summary>
        AlneDor.Attributes.RecordAttributes_ChaXun p_Attr_ChaXun = new AlneDor.Attributes.RecordAttributes_ChaXun();
        AlneDor.Attributes.RecordAttributes_DaoRu p_Attr_DaoRu = new AlneDor.Attributes.RecordAttributes_DaoRu();
        AlneDor.ResourceNameAttributes_BianJi p_Attr_BianJi = new AlneDor.ResourceNameAttributes_BianJi();
        AlneDor.ResourceNameAttributes_ShanChu p_Attr_ShanChu = new AlneDor.ResourceNameAttributes_ShanChu();
        AlneDor.InitAttributes_ChaXun p_InitAttr_ChaXun = new AlneDor.InitAttributes_ChaXun();

        /// <summary>
        /// 页面是否被加载
        /// </summary>
        bool IFShown = true;

        /// <summary>
        /// 登录后台用户名
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";

        /// <summary>
        /// 登录密码
        /// </summary>
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";

        /// <summary>
        /// 本机MAC
        /// </summary>
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";

        /// <summary>
        /// 当期客户端版本号
        /// </summary>
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        /// <summary>
        /// 分页每页最大书
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

        /// <summary>
        /// 班级教师权限表
        /// </summary>
        List<FenrotiaSystemModel.Model.teacherPermission> PermissionList = new List<FenrotiaSystemModel.Model.teacherPermission>();
        /// <summary>
        /// InitialPermission fills this list from the same response as PermissionList. The count of
        /// PermissionList decides in Adjust whether entry is allowed at all.
        /// </summary>
        List<FenrotiaSystemModel.Model.project> ProjectList = new List<FenrotiaSystemModel.Model.project> { };

        /// <summary>
        /// An initialisation step sets this when it wants a specific reason shown. Shown uses it in
        /// place of the generic failure text when IFShown is false.
        /// </summary>
        string ErrorMessage = string.Empty;

        /// <summary>
        /// Holds the whole permission response from InitialPermission. btn_OK_luRu_Click serializes
        /// it and hands it to the batch import dialog.
        /// </summary>
        AlneDor.TeaEvaluationInfoViewModel_ChaXun TeaPermission = new TeaEvaluationInfoViewModel_ChaXun();

        List<AlneDor.CountyModel> OrgList_ChaXun = new List<AlneDor.CountyModel>();

        /// <summary>
        /// Set at load to the number of grid columns, which is 18 with the designer's column set.
        /// </summary>
        int cellCount = 0;

        List<AlneDor.JudgeModel> StringList = new List<AlneDor.JudgeModel>();

        public string showMame = "";

        #endregion 声明变量

        #region 加载
        /// <summary>
        /// The constructor only builds the controls. Loading data and calling the service wait for
        /// the Load event.
        /// </summary>
        public TeacherAddRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters because each service call reads the static encoded credentials, which
        /// are set below. Sections always load. Years, classes and the remaining steps each run
        /// only while IFShown is still true, so the first failure stops the chain. The Shown
        /// handler then reports it.
        /// </summary>
        private void ResourceName_Load(object sender, EventArgs e)
        {
            InitImage();
            // Starts in list mode: panel_DAORU is shown and the entry panel hidden.
            Adjust("导入");
           
            // The signature is computed from the plain values and then encoded. Every later call
            // passes it unchanged, so this line must run before InitialSection.
            e_strSign =JiaJieMi.EncodeStr( JiaJieMi.GetSign(strUserLogin,strPassword,strClientVer,strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // PAGELOAD enables panel_Date, which the designer leaves disabled, and sizes the grid
            // to sit above the pager.
            AjustUI(0);
            //加载学段数据
            InitialSection();

            // InitialSection clears IFShown on an error reply or an exception, so in that case the
            // year, class and later steps never run.
            if (IFShown)
            {
                //加载学年数据
                InitialYear();
            }

            if (IFShown)
            {
                //加载班级数据
                InitiaClass();
            }

            // State, sort order, pager and permissions load together. A failure in InitialState or
            // InitialOrderby clears IFShown, but the rest of this block still runs because the
            // flag was checked only once at its entry.
            if (IFShown)
            {
                //加载录入状态
                InitialState();
                //加载排序方式
                InitialOrderby();
                //初始化分页控件
                InitialFenYe();

                // InitialPermission has no try block of its own, so an exception thrown inside it
                // leaves Load here, before the default query.
                InitialPermission();
                cbb_Section_ChaXun.SelectedIndex = 0;

                cbb_Orderby_ChaXun.SelectedIndex = 0;

                // Records the column count after the designer columns exist and before any data is
                // bound.
                cellCount = dgv_Record.ColumnCount;
                if (IFShown)
                {


                    // Passes null sender and args so the button handler shows its "查询成功" messages
                    // only on real clicks. The default query at load therefore stays silent unless
                    // it fails.
                    btn_OK_ChaXun_Click(null, null);
                }
                //默认查询

            }
        }

        /// <summary>
        /// Sets stretch layout and loads the normal images. The hover handlers later swap each
        /// button between its "-原" and "-悬停点击" variants.
        /// </summary>
        private void InitImage()
        {
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_luRu.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_XiaZai.BackgroundImageLayout = ImageLayout.Stretch;

            #region 加载图片
            //竖条
            pictureBox5.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            //横条
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            //查询按钮
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            //录入按钮
            btn_OK_luRu.BackgroundImage = ImageHelper.GetImage("批量录入-原", "png");
            //下载按钮 
            btn_OK_XiaZai.BackgroundImage = ImageHelper.GetImage("下载批量录入模板-原", "png");
            #endregion
        }

        /// <summary>
        /// AutoGenerateColumns is turned off so binding fills only the designer columns, matched by
        /// DataPropertyName, and never adds a column per model property.
        /// </summary>
        private void AjustUI(int nCode)
        {
            dgv_Record.AutoGenerateColumns = false;
            switch (nCode)
            {
                case UI_CODE_PAGELOAD://页面加载

                    panel_Date.Visible = true;
                    panel_Date.Enabled = true;
                    panel_ChaXun.Visible = true;

                    btn_OK_ChaXun.Visible = true;

                    // The grid is sized to end just above the pager. With the designer values this
                    // gives 517 - 54 - 25 - 3 = 435, so the grid's bottom edge is at 489 and the
                    // pager starts at 490.
                    dgv_Record.Height = panel_Load.Height - dgv_Record.Top - panel_FenYe.Height - 3;

                    panel_ChaXun.Visible = true;

                    break;
                // The query layout hides the hidden Select column again and the whole filter area,
                // leaving the filter panel visible inside it.
                case UI_CODE_CHAXUN://查询
                    dgv_Record.Columns["Select"].Visible = false;
                    panel_Date.Visible = false;
                    panel_ChaXun.Visible = true;

                    break;
                case UI_CODE_XINZENG://新增

                    break;
                case UI_CODE_BIANJI://编辑

                    break;

                // The delete layout hides both the filter area and its inner panel.
                case UI_CODE_SHANCHU://删除

                    dgv_Record.Columns["Select"].Visible = false;
                    panel_Date.Visible = false;
                    panel_ChaXun.Visible = false;

                    break;

                case UI_CODE_XIAZAI://下载

           
                    break;
            }
        }
        #endregion 加载

        #region 班级信息录入
        #region 加载班级
        /// <summary>
        /// Sends the credentials inside a Section_ChaXun object to ChaXun_Class, and the reply is a
        /// JSON list of class names. A reply containing "ERROR" marks the page failed, but only a
        /// network error is shown at once; other errors surface later as the generic Shown message.
        /// An empty list sets a specific ErrorMessage instead.
        /// </summary>
        private void InitiaClass()
        {
            try
            {
                AlneDor.Attributes.Section_ChaXun m_Attr = new AlneDor.Attributes.Section_ChaXun();
                m_Attr.strUserLogin = strUserLogin;
                m_Attr.strPassword = strPassword;
                m_Attr.strMac = strMac;
                m_Attr.strClientVer = strClientVer;
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(m_Attr);

                #region 服务方法
                string responsemsg = string.Empty;
                string e_strattributes =JiaJieMi.EncodeStr(strattributes);
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_Class(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,e_strattributes));
                #endregion 服务方法


                // This tests for "ERROR" anywhere in the reply, not only as a prefix.
                if (responsemsg.Contains("ERROR"))
                {
                    IFShown = false;
                    if (responsemsg.Contains("网络异常"))
                    {
                        // This cuts the five characters of "ERROR", while the other loaders cut
                        // the six of "ERROR:".
                        ShowTiShi(responsemsg.Substring("ERROR".Length));
                    }
                    return;
                }

                List<string> classList = new List<string>();
                // A blank reply leaves classList empty, which leads to the "not assigned" message
                // below. Trailing NUL characters are trimmed before deserializing.
                if (responsemsg.Trim().Length > 0)
                {
                    classList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<string>>(responsemsg.Trim().Trim(new char[] { '\0' }));
                }
                List<string> classList2=classList.ToList() ;
                if (classList2.Count==0)
                {
                    IFShown = false;
                    ErrorMessage = "您没有被分配要录入的班级";
                    return;
                }
                // The combo is bound to plain strings, so its Text is the class name itself.
                // GetClentInfo sends that Text as the Class filter.
                cbb_Class_ChaXun.DataSource = classList2;
                cbb_Class_ChaXun.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any exception, including malformed JSON, marks the page failed with no message
                // of its own. Shown then displays the generic text.
                IFShown = false;
                return;
            }
        }

        #endregion

        #region 加载录课状态

        /// <summary>
        /// Builds the entry-state choices from Global.RECORD_LURU_STATE with 1-based IDs and puts
        /// "全部" with ID -1 in front. Three names A, B, C would give -1 全部, 1 A, 2 B, 3 C. Index 0
        /// is then selected, so the default filter value is "-1".
        /// </summary>
        private void InitialState()
        {
            try
            {
                #region 加载录入状态列表
                List<AlneDor.ViewModels.StateViewMode> StateList = new List<AlneDor.ViewModels.StateViewMode>();
                string[] args = Global.RECORD_LURU_STATE;
                // The loop runs i from 1 to Count inclusive and reads index i - 1, so the IDs
                // start at 1 while the array index starts at 0.
                for (int i = 1; i <= args.Count(); i++)
                {
                    AlneDor.ViewModels.StateViewMode p_State = new AlneDor.ViewModels.StateViewMode();
                    p_State.StateID = i;
                    p_State.StateName = Global.RECORD_LURU_STATE[i - 1];
                    StateList.Add(p_State);
                }
                // Inserting after the loop puts "全部" first without shifting the numbered IDs
                // already assigned.
                StateList.Insert(0, new AlneDor.ViewModels.StateViewMode { StateID = -1, StateName = "全部" });
                cbb_State_ChaXun.DataSource = StateList;
                cbb_State_ChaXun.SelectedIndex = 0;

                #endregion 加载录入状态列表
            }
            catch (Exception ex)
            {
                IFShown = false;
                return;
            }
        }

        #endregion 加载录课状态

        #region 加载排序方式

        /// <summary>
        /// Offers three fixed sort keys. Each OrderByID is a record field name, and the selected
        /// one goes to the service as OrderBy.
        /// </summary>
        private void InitialOrderby()
        {
            try
            {
                #region 加载排序方式

                List<AlneDor.ViewModels.OrderByViewMode> OrderByList = new List<AlneDor.ViewModels.OrderByViewMode>();
                AlneDor.ViewModels.OrderByViewMode m_ViewModel = new AlneDor.ViewModels.OrderByViewMode();
                m_ViewModel.OrderByID = "StudentName";
                m_ViewModel.OrderByName = "学生姓名";
                OrderByList.Add(m_ViewModel);

                m_ViewModel = new AlneDor.ViewModels.OrderByViewMode();
                m_ViewModel.OrderByID = "StuID";
                m_ViewModel.OrderByName = "学籍号";
                OrderByList.Add(m_ViewModel);

                m_ViewModel = new AlneDor.ViewModels.OrderByViewMode();
                m_ViewModel.OrderByID = "EvaluationState";
                m_ViewModel.OrderByName = "录入状态";
                OrderByList.Add(m_ViewModel);

                cbb_Orderby_ChaXun.DataSource = OrderByList;
                cbb_Orderby_ChaXun.SelectedIndex = 0;

                #endregion 加载排序方式

            }
            catch (Exception ex)
            {
                IFShown = false;
                return;
            }
        }

        #endregion 加载排序方式

        /// <summary>
        /// The placeholder handlers call these user32 caret functions on the text boxes' window
        /// handles.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);
        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);

        #region 加载年级
        /// <summary>
        /// 加载年级
        /// </summary>
        private void InitialGrade()
        {
        }
        #endregion

        #region 加载学段

        /// <summary>
        /// Requests the section list from ChaXun_Section and binds it as the combo's DataSource,
        /// replacing the three designer items. A blank reply binds a single "全部" entry whose
        /// SectionID is "-1". A JSON empty list leaves the combo with no items, so SelectedIndex 0
        /// throws and the catch marks the page failed.
        /// </summary>
        private void InitialSection()
        {
            try
            {
                AlneDor.Attributes.Section_ChaXun m_Attr = new AlneDor.Attributes.Section_ChaXun();
                m_Attr.strUserLogin = strUserLogin;
                m_Attr.strPassword = strPassword;
                m_Attr.strMac = strMac;
                m_Attr.strClientVer = strClientVer;
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(m_Attr);
                #region 服务方法
                string responsemsg = string.Empty;

                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_Section(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,e_strattributes));
                #endregion 服务方法

                if (responsemsg.Contains("ERROR"))
                {
                    IFShown = false;
                    if (responsemsg.Contains("网络异常"))
                    {
                        // This strips the "ERROR:" prefix before showing the network error.
                        ShowTiShi(responsemsg.Substring("ERROR:".Length));
                    }
                    return;
                }

                List<AlneDor.ViewModels.SectionViewMode_ChaXun> SectionList = new List<AlneDor.ViewModels.SectionViewMode_ChaXun>();
                if (responsemsg != null && responsemsg.Trim().Length > 0)
                {
                    SectionList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.SectionViewMode_ChaXun>>(responsemsg.Trim().Trim(new char[] { '\0' }));
                    cbb_Section_ChaXun.DataSource = SectionList;
                    cbb_Section_ChaXun.SelectedIndex = 0;
                }
                else
                {
                    SectionList.Insert(0, new AlneDor.ViewModels.SectionViewMode_ChaXun { SectionID = "-1", SectionName = "全部" });
                    cbb_Section_ChaXun.DataSource = SectionList;
                    cbb_Section_ChaXun.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                IFShown = false;
            }
        }
        #endregion 加载学段

        #region 加载学年
        /// <summary>
        /// Takes the date from the service, not the local clock, so the default school year follows
        /// the server. September to December gives Y to Y+1 and 上学期, January and February give Y-1
        /// to Y and 上学期, and any other month gives Y-1 to Y and 下学期. For example, October 2023
        /// gives 2023-2024 上学期 and March 2024 gives 2023-2024 下学期.
        /// </summary>
        private void InitialYear()
        {
            try
            {
            DateTime sysTime = ServicesAPI.Connect(delegate(AlviLio.JalmeVioService proxy)
            {
                return proxy.GetServiceTime();
            }).ToDateTime();

            int nowMonth = sysTime.Month;
            int nowYear = sysTime.Year;

            if (nowMonth == 9 || nowMonth == 10 || nowMonth == 11 || nowMonth == 12)
            {
                // Setting num_Start fires its ValueChanged, which already sets num_End to one
                // more. Each Maximum is set after its value and caps the pickers at the current
                // school year, and the two maxima stay one apart so the paired values always fit.
                num_Start.Value = nowYear;
                num_End.Value = nowYear + 1;
                num_Start.Maximum = nowYear;
                num_End.Maximum = (nowYear + 1);
                // The combo is a DropDownList, so setting Text selects the designer item with that
                // exact text.
                cbb_Term_ChaXun.Text = "上学期";

            }
            else if (nowMonth == 2 || nowMonth == 1)
            {
                num_Start.Value = nowYear - 1;
                num_End.Value = nowYear;
                num_Start.Maximum = nowYear - 1;
                num_End.Maximum = (nowYear);
                cbb_Term_ChaXun.Text = "上学期";
            }
            else
            {
                num_Start.Value = (nowYear - 1);
                num_End.Value = (nowYear);
                num_Start.Maximum = (nowYear - 1);
                num_End.Maximum = (nowYear);
                cbb_Term_ChaXun.Text = "下学期";
            }
            }
            catch (Exception ex)
            {
                IFShown = false;
            }
        }
        #endregion 加载学年

        #region 初始化分页控件

        /// <summary>
        /// TopLevel must be false before the pager form is added to panel_FenYe, because WinForms
        /// refuses to add a top-level form as a child control. It takes the panel's size and
        /// anchors to stretch with it.
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;

            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom
                            | AnchorStyles.Left )
                        | AnchorStyles.Right )));

            // Each page change in the pager reaches Refresh_PageDevice with the requested page
            // number.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }
        #endregion 初始化分页控件

        #region 重置控件
        /// <summary>
        /// Builds the request object for the given code and returns null on success or a message to
        /// show on failure. For a query it validates the year pair in order: start greater than
        /// end, then equal years, then a gap other than one. For example, 2019 and 2021 pass the
        /// first two checks and fail the third.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_CHAXUN://查询

                    #region 查询条件

                    p_Attr_ChaXun = new AlneDor.Attributes.RecordAttributes_ChaXun();
                    p_Attr_ChaXun.strUserLogin = strUserLogin;
                    p_Attr_ChaXun.strPassword = strPassword;
                    p_Attr_ChaXun.strMac = strMac;
                    p_Attr_ChaXun.strClientVer = strClientVer;
                    // SelectedValue is the SectionID of the bound section item, which is "-1" for
                    // the "全部" fallback.
                    p_Attr_ChaXun.SectionID = cbb_Section_ChaXun.SelectedValue.ToString();

                    // Choosing "全部" leaves Class at whatever default the new attribute object
                    // holds.
                    if (cbb_Class_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Class = cbb_Class_ChaXun.Text;
                    }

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
                    // The years are sent as the pickers' text, for example "2023" and "2024".
                    p_Attr_ChaXun.StartYear = num_Start.Text;
                    p_Attr_ChaXun.EndYear = num_End.Text;

                    if (cbb_Term_ChaXun.Text != "全部")
                    {
                        p_Attr_ChaXun.Term = cbb_Term_ChaXun.Text;
                    }

                    // The grey placeholder text counts as no filter and is sent as an empty
                    // string.
                    if (Txt_Student_ChaXun.Text == "请输入学生姓名")
                    {
                        p_Attr_ChaXun.Namde ="";
                    }
                    else
                    {
                        p_Attr_ChaXun.Namde = Txt_Student_ChaXun.Text;

                    }
                    if (Txt_SstuId_ChaXun.Text == "请输入学籍号")
                    {
                        p_Attr_ChaXun.StuId ="" ;
                    }
                    else
                    {
                        p_Attr_ChaXun.StuId = Txt_SstuId_ChaXun.Text;

                    }

                    // For "全部" this sends the ID -1 from InitialState as "-1".
                    p_Attr_ChaXun.EvaluationState = cbb_State_ChaXun.SelectedValue.ToString();

                    p_Attr_ChaXun.OrderBy = cbb_Orderby_ChaXun.SelectedValue.ToString();
                    #endregion 查询条件

                    break;
                // Gathers the rows whose Select cell's edited formatted value reads "True" into
                // p_Attr_DaoRu, copying the named cells of each such row.
                case UI_CODE_XIAZAI://下载

                    #region 导入条件
                    p_Attr_DaoRu = new AlneDor.Attributes.RecordAttributes_DaoRu();
                    p_Attr_DaoRu.strUserLogin = strUserLogin;
                    p_Attr_DaoRu.strPassword = strPassword;
                    p_Attr_DaoRu.strMac = strMac;
                    p_Attr_DaoRu.strClientVer = strClientVer;

                    p_Attr_DaoRu.DaoRuList.Clear();
                    foreach (DataGridViewRow dvg in dgv_Record.Rows)
                    {
                        if (dvg.Cells["Select"].EditedFormattedValue.ToString() == "True")
                        {
                            AlneDor.Attributes.RecordDaoRu daoru = new RecordDaoRu();
                            daoru.Userlogin = dvg.Cells["Userlogin "].Value.ToString();
                            daoru.StuID = dvg.Cells["StuID"].Value.ToString();
                            daoru.XueDuan = dvg.Cells["XueDuan"].Value.ToString();
                            daoru.Term = dvg.Cells["Term"].Value.ToString();
                            daoru.Section = dvg.Cells["Section"].Value.ToString();
                            daoru.StudentClass = dvg.Cells["StudentClass"].Value.ToString();
                            p_Attr_DaoRu.DaoRuList.Add(daoru);
                        }
                    }

                    if (p_Attr_ShanChu.DeleteList.Count() == 0)
                    {
                        return "您没有勾选任何记录";
                    }

                    #endregion 导入条件
                    break;
                case UI_CODE_BIANJI://编辑

                    break;
                // Starts a fresh delete request and adds the ID of each row whose Select cell
                // reads "True". It returns a message when none are collected.
                case UI_CODE_SHANCHU://删除

                    #region 删除条件

                    p_Attr_ShanChu = new AlneDor.ResourceNameAttributes_ShanChu();
                    p_Attr_ShanChu.strUserLogin = strUserLogin;
                    p_Attr_ShanChu.strPassword = strPassword;
                    p_Attr_ShanChu.strMac = strMac;
                    p_Attr_ShanChu.strClientVer = strClientVer;
                    p_Attr_ShanChu.DeleteList.Clear();
                    foreach (DataGridViewRow dvg in dgv_Record.Rows)
                    {
                        if (dvg.Cells["Select"].EditedFormattedValue.ToString() == "True")
                        {
                            string id = dvg.Cells["ResourceBaseID"].Value.ToString();
                            p_Attr_ShanChu.DeleteList.Add(id);
                        }
                    }

                    if (p_Attr_ShanChu.DeleteList.Count() == 0)
                    {
                        return "您没有勾选任何记录";
                    }

                    #endregion 删除条件

                    break;
                default:
                    break;
            }
            // Null tells the caller that the request object is ready to send.
            return null;
        }
        /// <summary>
        /// 恢复符合筛选条件的控件到默认状态
        /// </summary>
        /// <param 更新之前的筛选条件="nCode"></param>
        private void SetControlsToDefault(int nCode)
        {
        }
        #endregion 重置控件    

        #region 刷新DataGridView

        /// <summary>
        /// 获取DataGridView
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // The pager calls this with a page number. It reuses the last validated p_Attr_ChaXun
            // and sends the encoded filters, page size and page index to ChaXun_RecordInfo. When
            // "MaxQueryNum" is missing, the page size sent is -1 here, while the field default is
            // 100.
            try
            {
                #region 服务方法

                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                // This local shadows the field of the same name, so the field's fallback of 100 is
                // not used here.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = number;
                string responsemsg = string.Empty;
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,
                    e_strattributes, e_maxQueryNum, e_pageIndex));
                #endregion 服务方法

                if (responsemsg.Contains("ERROR:"))
                {
                    ShowTiShi("功能加载失败\r\n" + responsemsg.Substring("ERROR:".Length), "3");
                    return;
                }
                //提取反馈信息
                Refresh_DataGridView(responsemsg, pageIndex);
            }
            catch (Exception ex)
            {
                // Matches the text of the message shown when the service channel has been closed,
                // and shows a hint to switch pages and retry in place of the generic failure.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                ShowTiShi("功能加载失败\r\n");
                return;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 刷新数据页面
        /// </summary>
        /// <param name="backMessage">返回的JSON信息</param>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            // Deserializes a page of records and passes it through Distinct, whose effect depends
            // on how RecordViewMode_ChaXun defines equality. It reads the page count and total
            // count from the first element and updates the pager before binding. A blank reply
            // binds an empty list and zeroes the pager.
            try
            {
                List<AlneDor.ViewModels.RecordViewMode_ChaXun> m_AttributeViewList = new List<AlneDor.ViewModels.RecordViewMode_ChaXun>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    m_AttributeViewList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.RecordViewMode_ChaXun>>(backMessage.Trim().Trim(new char[] { '\0' }));
                    //去掉重复行
                  m_AttributeViewList =   m_AttributeViewList.Distinct().ToList();

                    // With a JSON empty list, FirstOrDefault returns null and this line throws.
                    // The catch then shows "查询失败" instead of an empty grid. A null PageCount or
                    // DateCount also throws at .Value.
                    int pageCount = m_AttributeViewList.FirstOrDefault().PageCount.Value;
                    int totalCount = m_AttributeViewList.FirstOrDefault().DateCount.Value;
                    //根据总页数判断总行数，设置总页数
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(totalCount);
                    // A pageIndex of -1 tells the pager to show the last page, using the page
                    // count from the reply.
                    if (pageIndex == -1)
                    {
                        //默认最后一页
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        //查询第一页
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    //加载数据
                    dgv_Record.DataSource = m_AttributeViewList;
 
                    // Clears the automatic selection of the first row after binding, so no row
                    // appears selected.
                    dgv_Record.ClearSelection();
                }
                else
                {
                    dgv_Record.DataSource = new List<AlneDor.ViewModels.RecordViewMode_ChaXun>();
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "查询失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
            finally
            {
            }
        }
        #endregion 刷新DataGridView

        #region 新增

        private void btn_XinZeng_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新数据页面
        /// </summary>
        /// <param name="backMessage">返回的JSON信息</param>
        private void Refresh_datagridView(string backMessage, bool IFChaXun = true,string func = "chaxun")
        {
            // pageIndex is fixed at -1, so both paths show the last page. With IFChaXun false it
            // fetches fresh data from ChaXun_ResourceName with the last validated filters and an
            // extra "1" argument. With IFChaXun true it binds the given message.
            int pageIndex = -1;

            try
            {
                //刷新
                if (IFChaXun)
                {
                    Refresh_DataGridView(backMessage, pageIndex);
                }
                else
                {
                    #region 服务方法
                    string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                    // When "MaxQueryNum" is missing this path falls back to 100, while the query
                    // button and paging send -1.
                    int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                    string e_strattributes =JiaJieMi.EncodeStr(strattributes);
                    string e_maxQueryNum =JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex =JiaJieMi.EncodeStr(pageIndex.ToString());
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResourceName(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex, "1"));
                    #endregion 服务方法
                }
                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "查询失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
            finally
            {
            }
        }
        #endregion 新增

        #region 查询
        /// <summary>
        /// Validates and builds the filters first; a validation message is shown and no request is
        /// sent. Otherwise it asks for page 1 and binds the reply. The success pop-ups appear only
        /// when e is non-null, which is the case on a real click and not for the calls made with
        /// null from Load and after batch import.
        /// </summary>
        private void btn_OK_ChaXun_Click(object sender, EventArgs e)
        {
            string strinfo = GetClentInfo(UI_CODE_CHAXUN);
            if (strinfo != null)
            {
                string tishi = strinfo;
                ShowTiShi(tishi);
                return;
            }
            try
            {
                #region 服务方法
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string responsemsg = string.Empty;
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordInfo(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,
                    e_strattributes,e_maxQueryNum,e_pageIndex));
                #endregion 服务方法

                if (responsemsg.Contains("ERROR"))
                {
                    // This is reached for "ERROR" anywhere in the reply, and it removes the first
                    // six characters ("ERROR:") before showing the rest.
                    string tishi = responsemsg.Substring("ERROR:".Length);
                    ShowTiShi(tishi);
                    return;
                }

                Refresh_DataGridView(responsemsg, pageIndex);

                // Refresh_DataGridView has already emptied the grid for a blank reply. This branch
                // only chooses which success text to show.
                if (responsemsg.Trim().Length > 0)
                {
                    if (e != null)
                    {

                        string tishi = "查询成功";
                        ShowTiShi(tishi, "1");
                    }
                }
                else
                {
                    if (e != null)
                    {

                        string tishi = "查询成功，没有符合条件的数据";
                        ShowTiShi(tishi, "1");
                    }
                }
              
            }
            catch (Exception ex)
            {

                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "查询失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Main's ReturnResultEvent is attached to this event in ChaXun_DoWork, which raises it
        /// with the raw reply.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);   //定义委托类型

        public event FormReturnDelegate FormReturnEvent; //声明事件

        public string ResultInfo { get; set; }

        /// <summary>
        /// Queries ChaXun_EvaluationResult for page 1 with the last filters. For each open Main
        /// form, and only when the file state equals ARRAY_FILESTATE[2] or [3], it raises
        /// FormReturnEvent with the raw reply.
        /// </summary>
        private void ChaXun_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            try
            {
                #region 服务方法
                string responsemsg = string.Empty;
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_EvaluationResult(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,
                    e_strMac, e_strattributes,e_maxQueryNum,e_pageIndex));
                #endregion 服务方法

                //部件窗体
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            // Clearing the event first leaves exactly one handler, so Main
                            // receives each reply once and not once per earlier subscription.
                            FormReturnEvent = null;   //事件实例
                            FormReturnEvent += new FormReturnDelegate((f as Main).ReturnResultEvent);

                            FormReturnEvent(responsemsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "查询失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Reports a background exception as "异常:" plus its message. Otherwise it shows a reply
        /// starting with "ERROR:" as a failure, or binds the reply as page 1 and picks the message
        /// by whether any rows were bound.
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
                            string tishi = "查询失败\r\n" + e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(tishi);
                            return;
                        }
                    }
                    Refresh_DataGridView(e.ResultInfo, 1);
                    if (dgv_Record.Rows.Count == 0)
                    {
                        string tishi = "无符合条件的记录";
                        ShowTiShi(tishi, "1");
                    }
                    else
                    {
                        string tishi = "查询成功";
                        ShowTiShi(tishi, "1");
                    }
                }
                else
                {
                    string tishi = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(tishi);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "查询失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
            finally
            {
            }
        }

        #endregion 查询

        #region 删除
        /// <summary>
        /// Sends the collected IDs together with the current filters, page size and page 1 to
        /// ShanChu_ResourceName. The reply is treated as the refreshed first page and bound
        /// directly, so no second query is needed.
        /// </summary>
        private void btn_OK_ShanChu_Click(object sender, EventArgs e)
        {
            string strinfo = GetClentInfo(UI_CODE_SHANCHU);
            if (strinfo != null)
            {
                string tishi = "删除失败\r\n" + strinfo;
                ShowTiShi(tishi);
                return;
            }
            try
            {
                #region 服务方法
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ShanChu);
                string strattributes_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string responsemsg = string.Empty;
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_strattributes_ChaXun = JiaJieMi.EncodeStr(strattributes_ChaXun);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                responsemsg = ServicesAPI.Connect(proxy => proxy.ShanChu_ResourceName(e_strSign,e_strUserLogin,e_strPassword, e_strClientVer, e_strMac,
                    e_strattributes, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));
                #endregion 服务方法

                if (responsemsg.Contains("ERROR:"))
                {
                    string tishi = responsemsg.Substring("ERROR:".Length);
                    string strinfo2 = "删除失败\r\n" + tishi;
                    ShowTiShi(strinfo2);
                    return;
                }
                Refresh_DataGridView(responsemsg, pageIndex);
                string strinfo3 = "删除成功";
                ShowTiShi(strinfo3,"1");
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string strinfo3 = "删除失败\r\n";
                    ShowTiShi(strinfo3);
                    return;
                }
            }
        }
        #endregion 删除

        #region 修改
        /// <summary>
        /// Reads the first selected row into an edit request. A null LevelCount becomes -1 and a
        /// null ResourceTypeID becomes "-1". It opens the "AddResourceName" dialog with the
        /// serialized request and, on OK, reloads through Refresh_datagridView, which shows the
        /// last page. With no selected row, SelectedRows[0] throws and the "修改失败" message appears.
        /// </summary>
        private void DO_XuiGai()
        {
            try
            {
                p_Attr_BianJi = new AlneDor.ResourceNameAttributes_BianJi();
                p_Attr_BianJi.strUserLogin = strUserLogin;
                p_Attr_BianJi.strPassword = strPassword;
                p_Attr_BianJi.strMac = strMac;
                p_Attr_BianJi.strClientVer = strClientVer;

                p_Attr_BianJi.ResourceBaseID = dgv_Record.SelectedRows[0].Cells["ResourceBaseID"].Value.ToString();
           
                p_Attr_BianJi.strResourceBaseName = dgv_Record.SelectedRows[0].Cells["ResourceBaseName"].Value.ToString();
                p_Attr_BianJi.LevelCount = dgv_Record.SelectedRows[0].Cells["LevelCount"].Value == null ? -1 : dgv_Record.SelectedRows[0].Cells["LevelCount"].Value.ToString().ToInt32();
                
                p_Attr_BianJi.ResourceTypeID =  dgv_Record.SelectedRows[0].Cells["ResourceTypeID"].Value ==null?"-1":dgv_Record.SelectedRows[0].Cells["ResourceTypeID"].Value.ToString();

                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_BianJi);
                DialogResult dialogResult = MessageHelper.AddShow("修改资源库", GetLocationEvent(), GetSizeEvent(), this, "AddResourceName", strattributes);
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.Refresh_datagridView("", false, "chaxun");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string tishi = "修改失败,请稍后重试";
                    ShowTiShi(tishi);
                }
            }
        }
        /// <summary>
        /// ShowTiShi and the dialog calls invoke these events directly, so the host must subscribe
        /// them before any message or dialog appears; an unsubscribed event is null and the call
        /// throws.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent; //声明事件
        public event GetSizeDelegate GetSizeEvent; //声明事件
       
        #endregion 修改

        #endregion

        #region 其它
        /// <summary>
        /// 加载页面是否出错初始化页面
        /// </summary>
        private void ResourceNameManager_Shown(object sender, EventArgs e)
        {
            // Runs after Load. If any initialisation step cleared IFShown, it shows ErrorMessage
            // or the generic text and disables the whole form, so no query can be made on a
            // half-loaded page.
            if (!IFShown)
            {
                string tishi = string.Empty;
                if (!ErrorMessage.IsNullOrEmpty())
                {
                    tishi = ErrorMessage;
                }
                else
                {
                    tishi = "页面初始化失败，请切换功能页后重试";
                }
                ShowTiShi(tishi);
                this.Enabled = false;
            }
            dgv_Record.ClearSelection();
        }

        #region 提示
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param 反馈信息="content"></param>
        /// <param name="TiShi">提示类型</param>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The type code is appended to the title after "|". Success messages pass "1",
            // Adjust's year check passes "2", and everything else uses the default "3".
            MessageHelper.BoxShow("项目信息录入|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion 提示

        #endregion 其它

        #region 查询功能事件

        /// <summary>
        /// On a click, clears the grey placeholder, switches to black text and shows the caret. The
        /// MouseLeave handler restores the placeholder only when the box is empty, and GetClentInfo
        /// treats the placeholder text as no filter.
        /// </summary>
        private void Txt_Student_ChaXun_MouseDown(object sender, MouseEventArgs e)
        {
            if (Txt_Student_ChaXun.Text == "请输入学生姓名")
            {
                ShowCaret(Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = string.Empty;
                Txt_Student_ChaXun.ForeColor = Color.Black;
            }
        }

        private void Txt_Student_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            if (Txt_Student_ChaXun.Text.IsNullOrEmpty())
            {
                HideCaret(Txt_Student_ChaXun.Handle);
                Txt_Student_ChaXun.Text = "请输入学生姓名";
                Txt_Student_ChaXun.ForeColor = Color.Gray;
            }
        }


        /// <summary>
        /// Same placeholder logic as the name box, for the student number box and its own
        /// placeholder text.
        /// </summary>
        private void Txt_SstuId_ChaXun_MouseDown(object sender, MouseEventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text == "请输入学籍号")
            {
                ShowCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = string.Empty;
                Txt_SstuId_ChaXun.ForeColor = Color.Black;
            }
        }

        private void Txt_SstuId_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text.IsNullOrEmpty())
            {
                HideCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = "请输入学籍号";
                Txt_SstuId_ChaXun.ForeColor = Color.Gray;
            }
        }
        #endregion

        #region 批量导入功能事件
        /// <summary>
        /// Opens the "BatchRecord" dialog with the serialized permission data. The list is then
        /// re-queried with null arguments whatever the dialog returned, so it refreshes without a
        /// success pop-up.
        /// </summary>
        private void btn_OK_luRu_Click(object sender, EventArgs e)
        {
            Point point = new Point(0, 0);

            point = GetLocationEvent();
            string str = point.X + "*" + point.Y;

            string teapermission ="" ;
            teapermission=JsonSerializer.DataContractJsonSerialize(TeaPermission);
            DialogResult dialogResult = MessageHelper.AddShow("批量导入", GetLocationEvent(), GetSizeEvent(), this, "BatchRecord", teapermission);
         
            btn_OK_ChaXun_Click(null,null);
        }
        #endregion 批量导入功能事件

        #region 下载批量录入模板
        /// <summary>
        /// Opens the "DownloadRecordTemplate" dialog. On OK it reloads through
        /// Refresh_datagridView, which fetches from ChaXun_ResourceName and shows the last page.
        /// </summary>
        private void btn_OK_XiaZai_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageHelper.AddShow("下载", GetLocationEvent(), GetSizeEvent(), this, "DownloadRecordTemplate", "");
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.Refresh_datagridView("", false, "chaxun");
            }
        }
        #endregion

        #region 控制按键悬停
        /// <summary>
        /// The hover handlers swap each button's image to its "-悬停点击" variant on enter and back to
        /// "-原" on leave.
        /// </summary>
        private void btn_OK_ChaXun_MouseEnter(object sender, EventArgs e)
        {            
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_OK_ChaXun_MouseLeave(object sender, EventArgs e)
        {            
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }
        private void btn_OK_luRu_MouseEnter(object sender, EventArgs e)
        {           
            btn_OK_luRu.BackgroundImage = ImageHelper.GetImage("批量录入-悬停点击", "png");
        }

        private void btn_OK_luRu_MouseLeave(object sender, EventArgs e)
        {            
            btn_OK_luRu.BackgroundImage = ImageHelper.GetImage("批量录入-原", "png");
        }

        private void btn_OK_XiaZai_MouseEnter(object sender, EventArgs e)
        {
            btn_OK_XiaZai.BackgroundImage = ImageHelper.GetImage("下载批量录入模板-悬停点击", "png");
        }

        private void btn_OK_XiaZai_MouseLeave(object sender, EventArgs e)
        {
            btn_OK_XiaZai.BackgroundImage = ImageHelper.GetImage("下载批量录入模板-原", "png");
        }
        #endregion

        #region 录入功能
        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. A click in column 0 swaps that cell's
        /// image and flips a "Checked"/"NoChecked" marker kept four columns to its right. A click
        /// in the "operate" link column opens entry; with FullRowSelect and MultiSelect off, the
        /// clicked row is the selected row that Adjust reads.
        /// </summary>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //选择框
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        string SelectState = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value.ToString();
                        if (SelectState == "NoChecked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框_选中;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value = "Checked";
                        }
                        else if (SelectState == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value = "NoChecked";
                        }
                    }
                    if (dgv_Record.Columns[e.ColumnIndex].Name == "operate")
                    {
                        Adjust("录入");


                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "录入失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
        }
        /// <summary>
        /// Sends the encoded login as an extra argument to ChaXun_TeaEvaluationInfo. An "ERROR:"
        /// reply marks the page failed and shows only network errors. Any other reply is
        /// deserialized into the teacher and project lists, and the whole object is kept in
        /// TeaPermission.
        /// </summary>
        private void InitialPermission()
        {
            #region 服务方法
            string responsemsg = string.Empty;
            string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
            responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_TeaEvaluationInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,e_UserLogin));
            #endregion 服务方法

            if (responsemsg.Contains("ERROR:"))
            {
                IFShown = false;
                if (responsemsg.Contains("网络异常"))
                {
                    ShowTiShi(responsemsg.Substring("ERROR:".Length));
                }
            }
            else
            {

                AlneDor.TeaEvaluationInfoViewModel_ChaXun p_teaList = new AlneDor.TeaEvaluationInfoViewModel_ChaXun();
                p_teaList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<AlneDor.TeaEvaluationInfoViewModel_ChaXun>(responsemsg);
                this.PermissionList = p_teaList.TeacherList;
                this.ProjectList = p_teaList.ProjectList;

                TeaPermission = new TeaEvaluationInfoViewModel_ChaXun();
                TeaPermission = p_teaList;
            }
        }
        /// <summary>
        /// 切换录入与导入界面
        /// </summary>
        /// <param name="Name">跳转标志名</param>
        public void Adjust(string Name)
        {
            // "录入" checks the selected row against the current school year and term, then replaces
            // the list with an embedded AddRecordTea form for that row. "导入" shows the list again.
            // Any exception in either branch shows "录入失败".
            try
            {
                switch (Name)
                {
                    case "录入":
                        // The current year is worked out from the server date with the same month
                        // rule as InitialYear. November 2023 gives "2023-2024" and 上学期, so a row
                        // whose Section is "2022-2023" is refused.
                        DateTime sysTime = ServicesAPI.Connect(delegate(AlviLio.JalmeVioService proxy)
                        {
                            return proxy.GetServiceTime();
                        }).ToDateTime();

                        int nowMonth = sysTime.Month;
                        int nowYear = sysTime.Year;

                        string jieYear="";
                        string termYear="";
                        string Term="";

                        if (nowMonth == 9 || nowMonth == 10 || nowMonth == 11 || nowMonth == 12)
                        {
                            jieYear = nowYear + "";
                            termYear = (nowYear + 1) + "";
                            Term = "上学期";

                        }
                        else if (nowMonth == 2 || nowMonth == 1)
                        {

                            jieYear  = (nowYear - 1) + "";
                            termYear = nowYear + "";
                            Term = "上学期";
                        }
                        else
                        {

                            jieYear = (nowYear - 1) + "";
                            termYear = nowYear + "";
                            Term = "下学期";
                        }

                        string Section = dgv_Record.SelectedRows[0].Cells["Section"].Value.ToString();
                        string listterm = dgv_Record.SelectedRows[0].Cells["listterm"].Value.ToString();


                        // The row's Section is compared as text in the form "start-end", and the
                        // row's term is compared as text as well.
                        if (Section != jieYear + "-" + termYear || listterm != Term)
                        {
                            string tishi = "只能录入学生本学年本学期的项目信息";

                            ShowTiShi(tishi,"2");
                            return;
                        }



                        // Entry needs at least one permission entry from InitialPermission.
                        if (PermissionList.Count == 0)
                        {
                            ShowTiShi("您还没有被分配项目权限，不能进行录入");
                            return;
                        }

                        string UserLogin = dgv_Record.SelectedRows[0].Cells["user"].Value.ToString();

                        // The designer places panel_luru off to the side at 43 by 10. Here it
                        // moves to the origin and takes panel_DAORU's size, 1100 by 741, before
                        // the list panel is hidden.
                        panel_luru.Location = new Point(0, 0);
                        panel_luru.Size = panel_DAORU.Size;
                        panel_DAORU.Visible = false;
                        panel_luru.Visible = true;

                        // A new entry form is created on each click and gets the hidden RecordID,
                        // the permission list and the row's user name. TopLevel is false so it can
                        // sit inside panel_luru.
                        AddRecordTea frmAdd = new AddRecordTea();
                        frmAdd.nRecordID = dgv_Record.SelectedRows[0].Cells["RecordID"].Value.ToString();
                        frmAdd.TeaList = this.PermissionList;
                        frmAdd.UserLogin = UserLogin;
                        frmAdd.TopLevel = false;
                        // 录入窗体按 CenterScreen 设计；Mono 对嵌入的窗体也照此居中，它会离开面板原点
                        frmAdd.StartPosition = FormStartPosition.Manual;
                        frmAdd.Size = panel_luru.Size;
                        frmAdd.Parent = panel_luru;
                        // ClosseEvent returns to the list and reloads it through ChangeText. The
                        // location and size callbacks let the child position its own dialogs.
                        frmAdd.ClosseEvent += new AddRecordTea.ClosseDelegate(this.ChangeText);
                        frmAdd.GetLocationEvent += new AddRecordTea.GetLocationDelegate(this.GetLocation);
                        frmAdd.GetSizeEvent += new AddRecordTea.GetSizeDelegate(this.GetSize);
                        frmAdd.OnInput += new EventHandler<MyEventArgs>(TeacherAddRecord_OnInput);
                        frmAdd.Show();

                        break;
                    case "导入":
                        panel_DAORU.Visible = true;
                        panel_luru.Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "录入失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
        }

        /// <summary>
        /// Re-raises the child's input notification from this form with a new MyEventArgs carrying
        /// the same par. OnInput is invoked without a null check, so the host must subscribe to it.
        /// </summary>
        private void TeacherAddRecord_OnInput(object sender, MyEventArgs e)
        {
            OnInput(this, new MyEventArgs(e.par));
        }
        /// <summary>
        /// Called when the entry form closes. It shows the list panel again and reloads page 1 with
        /// the last filters.
        /// </summary>
        public void ChangeText()
        {
            Adjust("导入");
            ReFlash();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void ReFlash()
        {
            // Sends the same request as the query button with the last validated filters and page
            // 1. It skips validation and shows no success message, and it reports errors with the
            // "数据更新失败" text.
            try
            {
                #region 服务方法

                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_Attr_ChaXun);
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
                string responsemsg = string.Empty;

                string e_maxQueryNum =JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex =JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                responsemsg = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordInfo(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,
                    e_strattributes, e_maxQueryNum, e_pageIndex));
                #endregion 服务方法

                if (responsemsg.Contains("ERROR"))
                {
                    string tishi = responsemsg.Substring("ERROR:".Length);
                    ShowTiShi(tishi);
                    return;
                }
                //提取反馈信息
                Refresh_DataGridView(responsemsg, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试");
                    return;
                }
                else
                {
                    string a = "数据更新失败,请稍后重试";
                    ShowTiShi(a);
                    return;
                }
            }
        }
        #endregion token

        #region 获取坐标与大小
        /// <summary>
        /// 获取坐标
        /// </summary>
        /// <returns></returns>
        private Point GetLocation()
        {
            // Converts the form's client origin to screen coordinates. This is handed to
            // AddRecordTea as its location callback.
            Point point = new Point(0, 0);
            point = this.PointToScreen(point);
            return point;
        }
        /// <summary>
        /// 获取大小
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Size GetSize()
        {
            // Returns the size of the container that hosts this borderless form, so it needs the
            // form to be embedded in a parent.
            return this.Parent.Size;
        }
        #endregion

        #region 序号重标注
        /// <summary>
        /// Writes the 1-based row index into the number column after each row paints, so numbering
        /// restarts at 1 on every page. It writes only when the value differs, which avoids a
        /// change on every repaint. It also centres the Select column.
        /// </summary>
        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The value is stored as a boxed int, so once written, object.Equals matches it
            // against e.RowIndex + 1 and the write is skipped.
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            dgv_Record.Rows[e.RowIndex].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion

        #region 解决闪烁
        /// <summary>
        /// Adds WS_EX_COMPOSITED (0x02000000) to the window style. Windows then paints the form and
        /// its child controls double-buffered, which reduces flicker when the panels and grid
        /// redraw.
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
        #endregion



        public event ModifyPasswordDelegate ModifyPasswordEvent; //声明事件
        public event EventHandler<Fenrotia.个人记录.MyEventArgs> OnInput;

        /// <summary>
        /// These are the callback shapes used by GetLocationEvent and GetSizeEvent.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();
        public delegate void ModifyPasswordDelegate();

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Keeps the end year one above the start. Setting num_End fires its own handler, which
        /// sets num_Start to the value it already has. NumericUpDown raises ValueChanged only on a
        /// real change, so the pair settles after one round trip, for example start 2020 and end
        /// 2021.
        /// </summary>
        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            num_End.Value = num_Start.Value + 1;
        }

        /// <summary>
        /// The mirror of the start handler keeps the start year one below the end, for example end
        /// 2024 and start 2023.
        /// </summary>
        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            num_Start.Value = num_End.Value - 1;
        }

        private void cbb_Class_ChaXun_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TeacherAddRecord_FormClosed(object sender, FormClosedEventArgs e)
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
