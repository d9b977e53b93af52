/*
 * A WinForms page that queries students' project evaluation records from a remote service, pages
 * through them, and exports the checked rows to a local folder, with optional attachments. On Load
 * it encodes the logged-in credentials, embeds a paging bar, fills the filter boxes from the
 * service through InitValue, and then runs a first query without a prompt. Searching and paging
 * share the request object p_StuEvaluationResult_ChaXun, and the grid keeps each row's checked
 * state in a hidden Select column driven by an image column. Export chains three background jobs:
 * the service builds the file, the file is downloaded, and attachments may follow. The fields
 * Path, IFDownloadFile, strFuJianXiaZai and errorStr carry state from one job to the next. The
 * host must subscribe GetLocationEvent and GetSizeEvent and place the form two levels inside a
 * Main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Inbar.Core.Json;
using System.Windows.Forms;
using System.IO;
using AlneDor;
using AlneDor.Helper;

namespace Fenrotia.学生评价
{
    public partial class StudentChaXunAndOutput : Form
    {
        /// <summary>
        /// Page codes that AjustUI and GetClentInfo switch on to pick a branch. UI_CODE_DAOCHU is
        /// handled by both: AjustUI asks for the folder and GetClentInfo collects the rows.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAKAN = 1;
        private const int UI_CODE_PINGJIA = 2;
        private const int UI_CODE_TEACHER = 3;
        private const int UI_CODE_XIANGQING = 4;
        private const int UI_CODE_DAOCHU = 5;
        private const int UI_CODE_CHAXUN = 6;
        /// <summary>
        /// 加密字符串
        /// </summary>
        public string e_strSign = string.Empty;
        /// <summary>
        /// Encoded copies of the credential fields, assigned only in the Load handler. The query,
        /// paging, view and export calls all pass them first, so Load must run before any of those
        /// calls.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// Read from Global.Items once, when the form is constructed, and empty when the key is
        /// missing. Later changes to Global.Items are not seen by this instance.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 when the key is missing. The query and paging methods read MaxQueryNum
        /// again themselves and use -1 as their fallback.
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? (Global.Items["MaxQueryNum"].ToString()).ToInt32() : 100;
        /// <summary>
        /// Compared with the literal codes r003, r005 and r007 in InitValue and in the Shown
        /// handler. The code decides which empty-data checks apply and how a failure is shown.
        /// </summary>
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";//角色ID
        //菜单界面定义
        //委托传递位置和大小，实现定位
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// Supplied by the host. ShowTiShi, the detail page and the export all invoke these two
        /// events without a null check, so both need a subscriber before any prompt is shown.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// Paging bar form that InitialFenYe embeds into panel_FenYe. Its myevent calls
        /// Refresh_PageDevice with the page the user asks for.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();//分页
        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// DaoChu_DoWork re-binds this event to the open Main form's ReturnResultEvent just before
        /// raising it, which drops any outside subscription.
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        public delegate void ShowMainForm();
        public event ShowMainForm ShowMainFormEvent;
        public StudentChaXunAndOutput()
        {
            InitializeComponent();
        }
        #region 页面加载及初始化事件
        private void StudentChaXunAndOutput_Load(object sender, EventArgs e)
        {
            // The sign is computed from the raw values and encoded afterwards, while each field is
            // encoded on its own. The five results travel together on the service calls.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // The order matters: the credentials must be encoded before InitValue calls the
            // service, and the paging bar must exist before a query updates its totals.
            InitImage();
            // Stops the grid from adding columns of its own when a list is bound, so only the
            // designer columns, matched by DataPropertyName, are filled.
            dgv_record.AutoGenerateColumns = false;
            InitialFenYe();
            InitValue();
            //初始化参数
            if (IFShow)
            {
                // A null EventArgs makes btn_ChaXun_Click skip its success prompt, so the first
                // load fills the grid silently. IFShow is false only when one of InitValue's
                // permission or empty-data checks failed. If InitValue threw instead, IFShow is
                // still true and this query runs anyway.
                btn_ChaXun_Click(null, null);
            }
        }
        //初始化图片
        private void InitImage()
        {
            // Stretch replaces the designer's Center layout so each image fills its control.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;
            // ImageHelper.GetImage loads an image by name and extension. The mouse enter and leave
            // handlers swap the buttons between the "原" and "悬停点击" variants of the same images.
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        /// <summary>
        /// 初始化主界面的信息
        /// </summary>
        private List<FenrotiaSystemModel.Model.teacherPermission> TeaPermissionList = new List<FenrotiaSystemModel.Model.teacherPermission>();
        /// <summary>
        /// IFShow and ErrorMessage carry InitValue's outcome to Load and to the Shown handler.
        /// IFShow starts true, so a run of InitValue that throws leaves it true.
        /// </summary>
        bool IFShow = true;
        string ErrorMessage = string.Empty;
        /// <summary>
        /// Asks the service for the current user's filter data and binds it to the phase and class
        /// boxes, then presets the school year and term from the server clock. Any failed check
        /// sets IFShow to false and returns early, so the boxes after that point stay unset.
        /// </summary>
        public void InitValue()
        {
            try
            {
                string backMessage = string.Empty;
                // The user login is encoded again here and sent as the last argument, in addition
                // to the credential copy.
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_StuQueryAndOutInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));
                // The service marks a failure with an "ERROR:" prefix in the reply. The text after
                // the prefix is kept for the Shown handler to display.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ErrorMessage = backMessage.Substring("ERROR:".Length);
                    return;
                }
                StuQueryAndOutInfoAttribute stuQueryAndOutInfoAttribute = new StuQueryAndOutInfoAttribute();
                stuQueryAndOutInfoAttribute = JsonSerializer.DataContractJsonDeserialize<StuQueryAndOutInfoAttribute>(backMessage);
                // Only role r003 takes its permission list from the reply. For every other role
                // TeaPermissionList stays the empty list it was created with, and the view and
                // detail pages receive that empty list.
                if (roleid == "r003")
                {
                    TeaPermissionList = stuQueryAndOutInfoAttribute.teaPermissonList;
                    // A null list sets IFShow to false with a message, and TeaPermissionList
                    // itself is left null.
                    if (TeaPermissionList == null)
                    {
                        IFShow = false;
                        ErrorMessage = "您没有被分配项目权限，无法使用该功能";
                        return;
                    }
                }
                if (roleid == "r005")
                {
                    // For role r005 an empty phase list stops here without setting ErrorMessage.
                    // The Shown handler shows its own fixed message for that role.
                    if (stuQueryAndOutInfoAttribute.phaseList.Count == 0)
                    {
                        IFShow = false;
                        return;
                    }
                }
                cb_Phase.DataSource = stuQueryAndOutInfoAttribute.phaseList;
                // Setting SelectedIndex to 0 on an empty data source throws
                // ArgumentOutOfRangeException. The catch below then reports it as an
                // initialisation failure.
                cb_Phase.SelectedIndex = 0;
                cb_Class.DataSource = stuQueryAndOutInfoAttribute.classList;
                // An empty class list stops the setup only for role r007. cb_Class is already
                // bound at this point, so the Shown handler is left to clear the empty box.
                if (stuQueryAndOutInfoAttribute.classList.Count == 0 && roleid == "r007")
                {
                    IFShow = false;
                    ErrorMessage = "未添加班级，请先进入班级管理功能添加班级信息";
                    return;
                }
                cb_Class.SelectedIndex = 0;
                cb_Term.SelectedIndex = 0;
                cb_Sort.SelectedIndex = 0;
                // The default year and term come from the service's clock, not the local one.
                DateTime ServiceTime = (ServicesAPI.Connect(proxy => proxy.GetServiceTime())).ToDateTime();
                int ServiceMonth = ServiceTime.Month;
                int ServiceYear = ServiceTime.Year;
                // Months 9 to 12 start a new school year. For month 10 of year Y the range becomes
                // Y to Y+1 and the term becomes 上学期. The two Maximum values cap the range at the
                // current school year, so later years cannot be picked.
                if (ServiceMonth == 9 || ServiceMonth == 10 || ServiceMonth == 11 || ServiceMonth == 12)
                {
                    num_Start.Text = ServiceYear.ToString();
                    num_End.Text = (ServiceYear + 1).ToString();
                    num_Start.Maximum = ServiceYear;
                    num_End.Maximum = ServiceYear + 1;
                    cb_Term.Text = "上学期";
                }
                else if (ServiceMonth == 2 || ServiceMonth == 1)
                {
                    num_Start.Text = (ServiceYear - 1).ToString();
                    num_End.Text = (ServiceYear).ToString();
                    num_Start.Maximum = ServiceYear - 1;
                    num_End.Maximum = ServiceYear;
                    cb_Term.Text = "上学期";
                }
                else
                {
                    num_Start.Text = (ServiceYear - 1).ToString();
                    num_End.Text = (ServiceYear).ToString();
                    num_Start.Maximum = ServiceYear - 1;
                    num_End.Maximum = ServiceYear;
                    cb_Term.Text = "下学期";
                }
            }
            catch (Exception ex)
            {
                // The text of the service channel's shutdown message tells a dropped connection
                // apart from other failures. Most catches in this form repeat the same check.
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
        /// 初始化分页
        /// </summary>
        void InitialFenYe()
        {
            // The paging form becomes a child control. A Form cannot be added to another control's
            // Controls while TopLevel is true, hence TopLevel is set to false.
            FrmFenYe.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // Anchored the same way as panel_FenYe, so it stretches with the page width.
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Subscribed once, here. Refresh_PageDevice then runs for every page change asked for
            // in the paging bar.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }

        /// <summary>
        /// 跳转页面
        /// </summary>
        /// <param name="number"></param>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Serializes p_StuEvaluationResult_ChaXun as btn_ChaXun_Click last filled it.
                // Paging therefore keeps the criteria of the last search, even if the filter boxes
                // were edited since.
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_StuEvaluationResult_ChaXun);
                // Read again on each call. When the key is missing, -1 is sent here, while the
                // form's maxQueryNum field falls back to 100.
                int _maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? (Global.Items["MaxQueryNum"].ToString()).ToInt32() : (-1);
                int pageIndex = number;
                string backMessage = string.Empty;
                // Each argument is encoded with JiaJieMi.EncodeStr and passed in the same order as
                // in the first query. Only the page index differs.
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(_maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_StuEvaluationResult(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi("功能加载失败\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // The requested page number is passed on so Refresh_DataGridView can mark it as
                // the current page in the paging bar.
                Refresh_DataGridView(backMessage, pageIndex);
            }
            catch (Exception ex)
            {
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

        #region 事件
        /// <summary>
        /// 界面跳转
        /// </summary>
        /// <param name="NCode"></param>
        StuDaoChuAttribute p_stuDaoChuAttribute = new StuDaoChuAttribute();
        /// <summary>
        /// Holds the export folder chosen in AjustUI, or "Cancel" after the dialog was dismissed.
        /// It stays set between exports, and the download completion handlers read it again.
        /// </summary>
        private string Path = string.Empty;
        /// <summary>
        /// Rows collected by GetClentInfo and serialized by DaoChu_DoWork. The list is cleared at
        /// the start of each collection.
        /// </summary>
        List<StuDaoChuAttribute> DaoChuList = new List<StuDaoChuAttribute>();
        /// <summary>
        /// Single-character flag cut from the end of the folder dialog's result. The value "是"
        /// makes Download_WorkerCompleted fetch attachments as well.
        /// </summary>
        private string IFDownloadFile = "否";
        /// <summary>
        /// Depending on nCode, switches between the list and a detail view, opens the evaluation
        /// viewer, or asks for the export folder; codes not listed do nothing. Errors are caught
        /// and shown, so a caller learns the outcome only through fields such as Path.
        /// </summary>
        private void AjustUI(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    #region 项目详情
                    case UI_CODE_XIANGQING:
                        // The list panel is hidden, not closed. The grid, its paging and the
                        // checked rows therefore survive while the detail form is shown.
                        pnl_XiangQing.Visible = true;
                        panel1.Visible = false;
                        // Every value comes from the first selected row. FullRowSelect makes the
                        // clicked row the selection, and a null cell throws into the catch below.
                        string stuName = dgv_record.SelectedRows[0].Cells["StudentName"].Value.ToString();
                        string stuPhaseName = dgv_record.SelectedRows[0].Cells["PhaseName"].Value.ToString();
                        string stuClass = dgv_record.SelectedRows[0].Cells["StudentClass"].Value.ToString();
                        string stuStudyYear = dgv_record.SelectedRows[0].Cells["StudyYear"].Value.ToString();
                        string stuTerm = dgv_record.SelectedRows[0].Cells["Term"].Value.ToString();
                        string stuUserLogin = dgv_record.SelectedRows[0].Cells["stuUserLogin"].Value.ToString();
                        string stuRecordID = dgv_record.SelectedRows[0].Cells["RecordID"].Value.ToString();
                        string studentNo = dgv_record.SelectedRows[0].Cells["StuNo"].Value.ToString();

                        StudentChaXunAndOutput_XiangQing FrmXiangQing = new StudentChaXunAndOutput_XiangQing();
                        FrmXiangQing.size1 = GetSizeEvent.Invoke();
                        FrmXiangQing.point1 = GetLocationEvent.Invoke();
                        FrmXiangQing.stuName = stuName;
                        FrmXiangQing.stuPhaseName = stuPhaseName;
                        FrmXiangQing.stuClass = stuClass;
                        FrmXiangQing.stuStudyYear = stuStudyYear;
                        FrmXiangQing.stuTerm = stuTerm;
                        FrmXiangQing.stuUserLogin = stuUserLogin;
                        FrmXiangQing.stuRecordID = stuRecordID;
                        FrmXiangQing.studentNo = studentNo;
                        FrmXiangQing.PermissionList = TeaPermissionList;
                        // pnl_XiangQing is moved and resized to cover panel1 exactly, and only
                        // then is the child form sized to match it.
                        pnl_XiangQing.Location = panel1.Location;
                        pnl_XiangQing.Size = panel1.Size;
                        FrmXiangQing.TopLevel = false;
                        FrmXiangQing.Size = pnl_XiangQing.Size;
                        FrmXiangQing.Parent = pnl_XiangQing;
                        // CloseFormEvent leads to ShowCurrentForm, which restores the list through
                        // the UI_CODE_TEACHER branch. The detail form gets this form's position
                        // and size through the two getters.
                        FrmXiangQing.CloseFormEvent += new StudentChaXunAndOutput_XiangQing.CloseFormDelegate(ShowCurrentForm);
                        FrmXiangQing.GetLocationEvent += new StudentChaXunAndOutput_XiangQing.GetLocationDelegate(GetLocation);
                        FrmXiangQing.GetSizeEvent += new StudentChaXunAndOutput_XiangQing.GetSizeDelegate(GetSize);
                        FrmXiangQing.Show();
                        break;
                    #endregion

                    #region 管理界面
                    case UI_CODE_TEACHER:
                        // The reverse of the detail branch: the list panel is shown again and the
                        // detail host is hidden.
                        pnl_XiangQing.Visible = false;
                        panel1.Visible = true;
                        break;
                    #endregion

                    #region 查看评价结果
                    case UI_CODE_CHAKAN:
                        string _StuNameCK = dgv_record.SelectedRows[0].Cells["StudentName"].Value.ToString();
                        string _StuNoCK = dgv_record.SelectedRows[0].Cells["StuNo"].Value.ToString();
                        string _stuPhaseNameCk = dgv_record.SelectedRows[0].Cells["PhaseName"].Value.ToString();
                        string _stuClassCk = dgv_record.SelectedRows[0].Cells["StudentClass"].Value.ToString();
                        string _stuStudyYearCk = dgv_record.SelectedRows[0].Cells["StudyYear"].Value.ToString();
                        string _stuTermCk = dgv_record.SelectedRows[0].Cells["Term"].Value.ToString();
                        string _stuUserLoginCk = dgv_record.SelectedRows[0].Cells["stuUserLogin"].Value.ToString();
                        string _RecordIDCk = dgv_record.SelectedRows[0].Cells["RecordID"].Value.ToString();
                        // Builds a pipe-separated header:
                        // name|number|phase|class|year|term|permissions. The permissions part is
                        // the JSON of TeaPermissionList, or empty when the list has no entries.
                        // For example, a student in 上学期 with no permissions yields a header ending
                        // in "|上学期|".
                        string _studentNameClick = _StuNameCK;
                        _studentNameClick += "|" + _StuNoCK;
                        _studentNameClick += "|" + _stuPhaseNameCk;
                        _studentNameClick += "|" + _stuClassCk;
                        _studentNameClick += "|" + _stuStudyYearCk;
                        _studentNameClick += "|" + _stuTermCk;
                        string teaPermissionlist = TeaPermissionList.Count == 0 ? "" : JsonSerializer.DataContractJsonSerialize(TeaPermissionList);
                        _studentNameClick += "|" + teaPermissionlist;
                        string backMessageGuanbi = string.Empty;
                        string e_stuUserLogin = JiaJieMi.EncodeStr(_stuUserLoginCk);
                        // The logged-in user is sent as the judging user, together with the
                        // selected student's login, number and record ID.
                        string e_JudgerUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                        string e_stuNo = JiaJieMi.EncodeStr(_StuNoCK);
                        string e_recordID = JiaJieMi.EncodeStr(_RecordIDCk);
                        backMessageGuanbi = ServicesAPI.Connect(proxy => proxy.ChaXun_AllEvaluationResult(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_stuUserLogin, e_JudgerUserLogin, e_stuNo, e_recordID));
                        // The check matches "ERROR" without the colon, but the length of "ERROR:"
                        // is still cut off before the rest is shown.
                        if (backMessageGuanbi.Contains("ERROR"))
                        {
                            string errorMessage = backMessageGuanbi.Substring("ERROR:".Length);
                            ShowTiShi(errorMessage, "3");
                            return;
                        }
                        MessageHelper.ChaKanEvaResult(GetLocationEvent.Invoke(), GetSizeEvent.Invoke(), this, backMessageGuanbi, _studentNameClick);
                        break;
                    #endregion

                    #region 导出文件
                    case UI_CODE_DAOCHU:
                        // The dialog returns either "Cancel" or the chosen folder followed by two
                        // more characters, the last of which is the attachment flag. For a result
                        // made of the folder plus two characters ending in 是, IFDownloadFile
                        // becomes "是" and Path becomes just the folder.
                        Path = MessageHelper.DownloadStuResultShow("导出|是", GetLocationEvent.Invoke(), GetSizeEvent.Invoke(), this);
                        if (Path == "Cancel")//点击取消
                        {
                            return;
                        }
                        // The final character becomes the flag, then the final two characters are
                        // dropped to leave the folder. A result shorter than two characters throws
                        // into the catch.
                        IFDownloadFile = Path.Substring(Path.Length - 1, 1);
                        Path = Path.Remove(Path.Length - 2, 2);
                        break;
                        #endregion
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
                    string a = "录入失败,请稍后重试";
                    ShowTiShi(a, "3");
                }
            }
        }
        /// <summary>
        /// 获取客户端信息
        /// </summary>
        /// <param name="NCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Copies the form's inputs into the shared request objects and validates them. It
            // returns null when the caller may go on, or a message to show. Any exception becomes
            // the generic "查询失败" message, in the export branch as well.
            try
            {
                switch (nCode)
                {
                    #region 查询
                    case UI_CODE_CHAXUN:
                        p_StuEvaluationResult_ChaXun.UserLogin = strUserLogin;//当前登录名
                        // The grey placeholder text means "no filter" and is sent as "全部". Typed
                        // text is trimmed first.
                        if (txt_StuNo.Text == "请输入")
                        {
                            p_StuEvaluationResult_ChaXun.StuNo = "全部";
                        }
                        else
                        {
                            p_StuEvaluationResult_ChaXun.StuNo = txt_StuNo.Text.Trim();
                        }
                        if (txt_StuName.Text == "请输入")
                        {
                            p_StuEvaluationResult_ChaXun.stuName = "全部";
                        }
                        else
                        {
                            p_StuEvaluationResult_ChaXun.stuName = txt_StuName.Text.Trim();
                        }
                        // The combo boxes are sent by their displayed Text, not by their bound
                        // values.
                        p_StuEvaluationResult_ChaXun.PhaseName = cb_Phase.Text;
                        p_StuEvaluationResult_ChaXun.Class = cb_Class.Text;
                        p_StuEvaluationResult_ChaXun.Term = cb_Term.Text;
                        p_StuEvaluationResult_ChaXun.OrderBy = cb_Sort.Text;
                        //1、检查年份输入格式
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
                        p_StuEvaluationResult_ChaXun.StartYear = num_Start.Value.ToString();
                        p_StuEvaluationResult_ChaXun.EndYear = num_End.Value.ToString();
                        break;
                    #endregion

                    #region 导出
                    case UI_CODE_DAOCHU:
                        // With no folder chosen, the prompt is shown here and null is returned.
                        if (Path.IsNullOrEmpty())
                        {
                            ShowTiShi("请选择导出的路径", "3");
                            return null;
                        }
                        DaoChuList.Clear();
                        for (int i = 0; i < dgv_record.Rows.Count; i++)
                        {
                            // Rows that were never toggled have a null Select value and are
                            // skipped. Only rows whose hidden Select cell converts to true are
                            // exported.
                            if (dgv_record.Rows[i].Cells["Select"].Value == null)
                            {
                                continue;
                            }
                            if (Convert.ToBoolean(dgv_record.Rows[i].Cells["Select"].Value))
                            {
                                StuDaoChuAttribute StuDaoChu = new StuDaoChuAttribute();
                                StuDaoChu.stuName = dgv_record.Rows[i].Cells["StudentName"].Value.ToString();
                                StuDaoChu.stuPhaseName = dgv_record.Rows[i].Cells["PhaseName"].Value.ToString();
                                StuDaoChu.stuClass = dgv_record.Rows[i].Cells["StudentClass"].Value.ToString();
                                StuDaoChu.stuStudyYear = dgv_record.Rows[i].Cells["StudyYear"].Value.ToString();
                                StuDaoChu.stuTerm = dgv_record.Rows[i].Cells["Term"].Value.ToString();
                                StuDaoChu.stuUserLogin = dgv_record.Rows[i].Cells["stuUserLogin"].Value.ToString();
                                StuDaoChu.stuRecordID = dgv_record.Rows[i].Cells["RecordID"].Value.ToString();
                                StuDaoChu.stuStuNo = dgv_record.Rows[i].Cells["StuNo"].Value.ToString();
                                // Every exported row carries the same attachment flag, taken from
                                // the folder dialog.
                                StuDaoChu.IFDownloadFile = IFDownloadFile;
                                DaoChuList.Add(StuDaoChu);
                            }
                        }
                        if (DaoChuList.Count() == 0)
                        {
                            return "未选中要导出的记录,请选中后重试";
                        }
                        break;
                    #endregion
                }
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="content"></param>
        /// <param name="TiShi"></param>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // Shows the message under a title made of "项目评价" and the type code, placed over the
            // host through the two location events. The code passes "1" after successes, "2" for
            // notices and "3" for errors.
            MessageHelper.BoxShow("项目评价|" + TiShi, content, GetLocationEvent.Invoke(), GetSizeEvent.Invoke(), this, false);
        }
        #endregion

        #region 界面交互事件
        private void dgv_record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // For body rows, column 0 is the image column Select1, which mirrors the hidden
                // Select checkbox column. The image shows the state, and Select holds it for the
                // export.
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // A checkbox cell's EditedFormattedValue formats to "True" or "False". An
                        // untouched row therefore reads "False" and becomes checked on the first
                        // click.
                        string _strWhetherSelect = dgv_record.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                        if (_strWhetherSelect == "False")
                        {
                            dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = global::Fenrotia.Properties.Resources.复选框_选中;
                            dgv_record.Rows[e.RowIndex].Cells["Select"].Value = true;
                        }
                        else if (_strWhetherSelect == "True")
                        {
                            dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = global::Fenrotia.Properties.Resources.复选框;
                            dgv_record.Rows[e.RowIndex].Cells["Select"].Value = false;
                        }
                        // Re-checks the header state, so that clearing the last checked row resets
                        // the select-all toggle.
                        IFAllSelectState();
                    }
                    // The link columns are matched by name, so moving them in the grid does not
                    // affect this.
                    if (dgv_record.Columns[e.ColumnIndex].Name == "ChaKan")
                    {
                        AjustUI(UI_CODE_CHAKAN);
                    }
                    if (dgv_record.Columns[e.ColumnIndex].Name == "XiangQing")
                    {
                        AjustUI(UI_CODE_XIANGQING);
                    }

                }
                // A click on column 0's header flips IFAllSelect and applies the new state to
                // every row. With no rows the flag still flips, but the header text stays as it
                // was, since only the loop sets it.
                if (e.RowIndex == -1)
                {
                    if (e.ColumnIndex == 0)
                    {
                        IFAllSelect = !IFAllSelect;
                        for (int i = 0; i < dgv_record.RowCount; i++)
                        {
                            if (IFAllSelect)
                            {
                                dgv_record.Rows[i].Cells[0].Value = global::Fenrotia.Properties.Resources.复选框_选中;
                                dgv_record.Rows[i].Cells[0].Tag = "Checked";
                                dgv_record.Rows[i].Cells["Select"].Value = true;
                                dgv_record.Columns["Select1"].HeaderText = "取消全选";
                            }
                            else
                            {
                                dgv_record.Rows[i].Cells[0].Value = global::Fenrotia.Properties.Resources.复选框;
                                dgv_record.Rows[i].Cells[0].Tag = "NoChecked";
                                dgv_record.Rows[i].Cells["Select"].Value = false;
                                dgv_record.Columns["Select1"].HeaderText = "全部选择";
                            }
                        }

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
                    string msg = "录入失败,请稍后重试";
                    ShowTiShi(msg, "3");
                }
            }
        }
        /// <summary>
        /// 判断当前界面是否是已经为全选状态
        /// </summary>
        bool IFAllSelect = false;
        /// <summary>
        /// Resets only when no row is checked at all. After select-all, unchecking one row leaves
        /// IFAllSelect true and the header reading "取消全选" while other rows stay checked, so the
        /// next header click clears them all.
        /// </summary>
        private void IFAllSelectState()
        {
            string IFAllState = "否";
            foreach (DataGridViewRow item in dgv_record.Rows)
            {
                if (System.Convert.ToBoolean(item.Cells["Select"].Value))
                {
                    IFAllState = "是";
                    break;
                }
            }
            if (IFAllState == "否")
            {
                IFAllSelect = false;
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
            }
        }
        //表格分页
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // A freshly loaded page has no checked rows, so the select-all state is reset
                // first.
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;
                List<StuEvaluationResultViewModel> StuList = new List<StuEvaluationResultViewModel>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    // Trailing NUL characters are trimmed before parsing. The totals are read from
                    // the first element, so a reply that parses to an empty list makes
                    // FirstOrDefault return null, and the access that follows throws into the
                    // catch below.
                    StuList = JsonSerializer.DataContractJsonDeserialize<List<StuEvaluationResultViewModel>>(backMessage.Trim().Trim('\0'));
                    int totalPage = StuList.FirstOrDefault().PageCount.Value;
                    int totalCount = StuList.FirstOrDefault().DateCount.Value;
                    FrmFenYe.GetTotalPage(totalPage);
                    FrmFenYe.GetTotalCount(totalCount);
                    // A page index of -1 asks for the last page: with a totalPage of 7, the bar is
                    // set to page 7.
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(totalPage);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    dgv_record.DataSource = StuList;
                    dgv_record.AutoGenerateColumns = false;
                    // Clears the selection the grid makes by default after binding, so no row
                    // looks picked.
                    dgv_record.ClearSelection();
                }
                else
                {
                    // An empty reply means no matching records: the grid gets an empty list and
                    // the paging bar is reset to zero.
                    dgv_record.DataSource = new List<StuEvaluationResultViewModel>();
                    dgv_record.AutoGenerateColumns = false;
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetTotalCount(0);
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
                    string msg = "查询失败,请稍后重试";
                    ShowTiShi(msg, "3");
                }
            }
        }
        //查询
        StuEvaluationResult_ChaXun p_StuEvaluationResult_ChaXun = new StuEvaluationResult_ChaXun();
        /// <summary>
        /// Validation runs first, and a non-null message stops the query before any service call.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string backMessage = GetClentInfo(UI_CODE_CHAXUN);
            if (backMessage != null)
            {
                string message = backMessage;
                ShowTiShi(message, "3");
                return;
            }
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_StuEvaluationResult_ChaXun);
                int _maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? (Global.Items["MaxQueryNum"].ToString()).ToInt32() : (-1);
                // A new search always starts on page 1.
                int pageIndex = 1;
                string backMSG = string.Empty;
                string e_maxQueryNum = JiaJieMi.EncodeStr(_maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                backMSG = ServicesAPI.Connect(proxy => proxy.ChaXun_StuEvaluationResult(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMSG.Contains("ERROR"))
                {
                    string gg = backMSG.Substring("ERROR:".Length);
                    ShowTiShi(gg, "3");
                    return;
                }
                Refresh_DataGridView(backMSG, pageIndex);
                // e is null only for the call made from Load, so that first query shows no prompt.
                // A click shows either the no-data prompt or the success prompt.
                if (e != null)
                {
                    if(backMSG=="")
                    {
                       string message = "查询成功，没有符合条件的数据";
                        ShowTiShi(message, "1");
                    }
                    else
                    {
                        ShowTiShi("查询成功", "1");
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
                    string msg = "查询失败,请稍后重试";
                    ShowTiShi(msg, "3");
                }
            }
        }

        private void dgv_record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers restart at 1 on every page. They are checked on each paint, so sorting
            // or scrolling never leaves them stale. A cell is written only when it differs: every
            // write invalidates the cell, and under Mono that paints the row again, so writing on
            // every paint never lets the grid finish painting.
            if (!Equals(dgv_record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            //使复选框的新列按钮居中对齐
            if (dgv_record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
            {
                dgv_record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// Raised through the detail form's CloseFormEvent to return to the list.
        /// </summary>
        public void ShowCurrentForm()
        {
            AjustUI(UI_CODE_TEACHER);
        }
        #endregion
        #region 传值
        private Point GetLocation()
        {
            // Screen position of the form's client origin. Child forms and message boxes use it to
            // place themselves over this page.
            Point p = new Point(0, 0);
            p = this.PointToScreen(p);
            return p;
        }
        private Size GetSize()
        {
            // Size of the containing control, so the form must already have a parent before any
            // prompt or child page asks for it.
            return this.Parent.Size;
        }
        #endregion

        #region 文本框————学号，学生姓名
        /// <summary>
        /// 学号的检索条件
        /// </summary>
        private void txt_StuNo_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder is cleared only on a mouse press, not when the box gains focus from
            // the keyboard.
            if (txt_StuNo.Text == "请输入")
            {
                txt_StuNo.Text = string.Empty;
                txt_StuNo.ForeColor = System.Drawing.Color.Black;
            }
        }
        private void txt_StuNo_Leave(object sender, EventArgs e)
        {
            // Restores the grey placeholder when the box is left empty. Whitespace-only text is
            // kept, and GetClentInfo later trims it to an empty criterion.
            if (txt_StuNo.Text.IsNullOrEmpty() == true)
            {
                txt_StuNo.Text = "请输入";
                txt_StuNo.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void txt_StuName_Leave(object sender, EventArgs e)
        {
            if (txt_StuName.Text.IsNullOrEmpty() == true)
            {
                txt_StuName.Text = "请输入";
                txt_StuName.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void txt_StuName_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_StuName.Text == "请输入")
            {
                txt_StuName.Text = string.Empty;
                txt_StuName.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region 界面美化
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

        #region 导出
        /// <summary>
        /// 导出数据
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            // The service first reports whether export is allowed. An "ERROR:" reply is a failure,
            // any other non-empty reply is shown as a notice and stops the export, and only an
            // empty reply lets it go on.
            string judgeIFDaoChu = ServicesAPI.Connect(proxy => proxy.ChaXun_DaoChuState());
            if (judgeIFDaoChu.Contains("ERROR:"))
            {
                ShowTiShi("导出失败,请稍后重试", "3");
                return;
            }
            if (!judgeIFDaoChu.IsNullOrEmpty())
            {
                ShowTiShi(judgeIFDaoChu, "2");
                return;
            }
            // Asks for the folder. AjustUI leaves Path at "Cancel" when the dialog is dismissed.
            AjustUI(UI_CODE_DAOCHU);
            if (Path == "Cancel")//点击取消
            {
                return;
            }
            // Collects the checked rows into DaoChuList and stops with a notice when none are
            // checked.
            string backMessage = GetClentInfo(UI_CODE_DAOCHU);
            if (backMessage != null)
            {
                string message = backMessage;
                ShowTiShi(message, "2");
                return;
            }
            try
            {
                if (Path == "Cancel")//点击取消
                {
                    return;
                }
                // Cleared so that attachment names from a previous export are not reused when this
                // reply has no '#' part.
                strFuJianXiaZai = "";
                ProcessOperator po = new ProcessOperator();
                po.MessageInfo = "正在导出文件。。。。";
                // The export runs as three chained background jobs. DaoChu_DoWork asks the service
                // to build the file, its completion handler starts the download, and that
                // download's completion may start the attachment download.
                po.BackgroundWork = DaoChu_DoWork;
                po.BackgroundWorkerCompleted += DaoChu_WorkerCompleted;
                AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                fileViewModel.FileName = "项目评价结果.doc";
                // The owner is this.Parent.Parent cast to Main, so the page must sit two levels
                // inside a Main form. Otherwise the cast throws into the catch below.
                po.Start(GetSizeEvent.Invoke(), (Main)this.Parent.Parent, fileViewModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("导出失败,请稍后重试", "3");
                }
            }
        }
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Sends the collected rows with a fixed operation name, then hands the service reply
            // to the open Main form through FormReturnEvent. The event is re-bound first, so only
            // that form receives the reply.
            string StudentInfo = JsonSerializer.DataContractJsonSerialize(DaoChuList);
            string strattributes = JiaJieMi.EncodeStr(StudentInfo);
            string operate = JiaJieMi.EncodeStr("按学生查询与导出");
            string backMessage = ServicesAPI.Connect(proxy => proxy.DaoChu_StuResult(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, strattributes, operate));

            // The loop stops at the first Main in Application.OpenForms. If no Main form is open,
            // the reply is not forwarded.
            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)form).ReturnResultEvent;
                    FormReturnEvent.Invoke(backMessage);
                    break;
                }
            }
        }
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Non-null only while a download job is running. Both download workers skip their work
        /// when it is already set.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// strFuJianXiaZai holds the attachment part of the export reply, and errorStr the last
        /// attachment failure. Both outlive a single job, so the next completion handler can read
        /// them.
        /// </summary>
        string strFuJianXiaZai = "";
        string errorStr = "";
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // ResultInfo carries the export job's reply. An "ERROR:" prefix is shown to the user
            // and stops the chain.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                // The folder is created if it is missing, before anything is downloaded into it.
                string path = Path + "\\";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                string fileServerPath = "";
                // The reply is a server path, optionally followed by '#' and the attachment list.
                // For "a\b\x.doc#list", the server path is "a\b\x.doc", strFuJianXiaZai is "list",
                // and the local file name, the part after the last backslash, is "x.doc".
                if (e.ResultInfo.Contains("#"))
                {
                    fileServerPath = e.ResultInfo.Split('#')[0];
                    strFuJianXiaZai = e.ResultInfo.Split('#')[1];
                }
                else
                {
                    fileServerPath = e.ResultInfo;
                }
                ProcessOperator po = new ProcessOperator();
                po.MessageInfo = "正在下载文件。。。。";
                po.BackgroundWork = Download_DoWork;
                po.BackgroundWorkerCompleted += Download_WorkerCompleted;
                AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                fileViewModel.FileLocalPath = path;
                fileViewModel.FileServerPath = fileServerPath;
                fileViewModel.FileName = fileServerPath.Substring(fileServerPath.LastIndexOf(@"\") + 1);
                po.Start(GetSizeEvent.Invoke(), (Main)this.Parent.Parent, fileViewModel);
            }
            else
            {
                // On a background exception, the message comes from the job's
                // FileViewModel.ErrorInfo, after the "ERROR:" prefix.
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }
        private void Download_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Creates the transfer form and routes the request through DownloadDelegateEvent to
            // its DownloadEvent. It then shows and closes the form and clears the field, so the
            // next job can run.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += frmFileUpAndDown.DownloadEvent;
                DownloadDelegateEvent.Invoke(fileViewModel);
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
                // Attachments are fetched only when the folder dialog returned the "是" flag and
                // the export reply named attachments. They go into a 附件 folder under a folder
                // named after the downloaded file.
                if (IFDownloadFile == "是")
                {
                    // Cleared first so that a failure left over from an earlier export is not
                    // reported. FUJianDaoChu_WorkerCompleted is what sets it.
                    errorStr = "";
                    string FileLocalPath = Path + "\\" + e.FileViewModel.FileName + "\\附件\\";
                    if (strFuJianXiaZai.Length > 0)
                    {
                        ProcessOperator po = new ProcessOperator();
                        po.MessageInfo = "正在下载附件";
                        po.BackgroundWork = FUJianDaoChu_DoWork;
                        po.BackgroundWorkerCompleted += FUJianDaoChu_WorkerCompleted;
                        AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                        fileViewModel.FileName = strFuJianXiaZai;
                        fileViewModel.FileLocalPath = FileLocalPath;
                        po.Start(GetSizeEvent.Invoke(), (Main)this.Parent.Parent, fileViewModel);
                    }
                    if (errorStr.Length > 0)
                    {
                        ShowTiShi("导出失败，" + errorStr + "附件下载失败", "3");
                    }
                    else
                    {
                        ShowTiShi("导出成功", "1");
                    }
                }
                else
                {
                    ShowTiShi("导出成功", "1");
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null)
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
            }
        }
        public delegate void FUJianDownloadDelegate(AlneDor.FileViewModel fileViewModel);
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        private void FUJianDaoChu_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Follows the same steps as Download_DoWork, but the request goes to
            // FuJianDownloadEvent, with the attachment list carried as the file name.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent;
                FUJianDownloadDelegateEvent.Invoke(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        private void FUJianDaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Records the attachment outcome in errorStr only. Download_WorkerCompleted is the one
            // that shows the prompt.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
                else
                {
                    errorStr = "";
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null)
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    }
                }
            }
        }
        #endregion

        private void StudentChaXunAndOutput_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so IFShow and ErrorMessage from InitValue are final here. Roles
            // r003 and r007 get the stored message and an emptied, disabled filter area.
            if (roleid == "r003" || roleid == "r007")
            {
                if (!IFShow)
                {
                    string message = ErrorMessage;
                    ShowTiShi(message, "3");
                    if (cb_Class.Items.Count > 0)
                    {
                        // DataSource is cleared before Items.Clear because WinForms does not allow
                        // changes to Items while a data source is set.
                        cb_Class.DataSource = null;
                        cb_Class.Items.Clear();
                    }
                    if (cb_Phase.Items.Count > 0)
                    {
                        cb_Phase.DataSource = null;
                        cb_Phase.Items.Clear();
                    }
                    if (cb_Term.Items.Count > 0)
                    {
                        cb_Term.DataSource = null;
                        cb_Term.Items.Clear();
                    }
                    if (cb_Sort.Items.Count > 0)
                    {
                        cb_Sort.DataSource = null;
                        cb_Sort.Items.Clear();
                    }
                    btn_ChaXun.Enabled = false;
                    btn_DaoChu.Enabled = false;
                }
            }
            else if (roleid == "r005")
            {
                // For role r005 the whole form is disabled instead, with a fixed message.
                if (!IFShow)
                {
                    ShowTiShi("您当前未绑定孩子信息，请前往个人中心绑定孩子学籍号，绑定后请切换页面后重试", "2");
                    this.Enabled = false;
                }
            }
        }

        #region 防止窗体闪烁
        //CreateParams finished window flicker
        protected override CreateParams CreateParams
        {
            get
            {
                // Keeps the base window flags and only adds the composited style on top.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the range exactly one year wide. Moving the start to 2021 sets the end to
            // 2022, and the end's handler sets the start to 2021 again. NumericUpDown raises
            // ValueChanged only on a real change, so the pair stops after one round.
            num_End.Value = num_Start.Value + 1;
        }

        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the start handler. Together they keep the span check in GetClentInfo
            // satisfied for values changed through these boxes.
            num_Start.Value = num_End.Value - 1;
        }

        private void StudentChaXunAndOutput_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { }
        }

    }
}
