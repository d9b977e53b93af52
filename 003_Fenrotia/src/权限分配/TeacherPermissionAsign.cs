/*
 * Drives a borderless teacher-permission form. It loads the course filter from the service,
 * queries teachers by name, head-teacher flag, course and assignment state, and shows one page at
 * a time in dgv_record through a PageDevice pager hosted in panel_FenYe. Credentials are read from
 * Global.Items when the form is constructed, encoded once in the Load handler, and sent with every
 * service call, so Load must run before any query. The query filter built by GetClentInfo is kept
 * in a field and reused by paging and by clearing. Row ticks live in the hidden Select column,
 * mirrored by the Select1 image column, and they feed the assign and clear actions, which then
 * show page 1 again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Attributes;
using Fenrotia.Properties;
using System.Drawing;
using Inbar.Core.Json;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;
using System.Collections.Generic;
using AlneDor.ViewModels;

namespace Fenrotia.权限分配
{
    public partial class TeacherPermissionAsign : Form
    {
        #region 定义变量

        /// <summary>
        /// The host supplies the screen position through this event. Every message box and operate
        /// dialog reads it, and it is invoked without a null check, so a handler must be attached
        /// before Load runs.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Same contract as GetLocationEvent, for the size passed alongside that position when
        /// dialogs are shown.
        /// </summary>
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// Encoded forms of the credentials, filled by the Load handler and passed as the first
        /// five arguments of each service call. They stay empty until Load has run.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Plain credential values captured from Global.Items when the form is constructed. A
        /// missing key yields an empty string, and later changes to Global.Items are not seen by
        /// this instance.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Defaults to 100 when the key is absent. The query, paging and clearing methods each
        /// declare a local of the same name that defaults to -1, so this field is not what they
        /// send.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();

        ThirdPartyAttributes_ChaXun p_thirdPartyAttributes_ChaXun = new ThirdPartyAttributes_ChaXun();
        /// <summary>
        /// Holds the filter of the last query. GetClentInfo fills it only for a query, and paging
        /// and clearing serialize it as it stands, so turning pages keeps the last queried filter
        /// even after the controls are changed.
        /// </summary>
        TeacherAttributes_ChaXun p_teacherAttributes_ChaXun = new TeacherAttributes_ChaXun();


        #region 修改权限

        // 修改权限
        TeacherAttributes_XiuGai p_teacherAttributes_XiuGai = new TeacherAttributes_XiuGai();
        /// <summary>
        /// Scratch instance for the delete branch of GetClentInfo, which gives each ticked row a
        /// fresh object before adding it to DeleteList.
        /// </summary>
        TeacherAttributes_ShanChu p_teacherAttributes_ShanChu = new TeacherAttributes_ShanChu();
        #endregion

        //新建与修改界面传回的实体类参数

        TeacherAttributes_BaoCun p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();

        /// <summary>
        /// Pager form embedded as a child control by InitialFenYe. Refresh_DataGridView pushes
        /// total pages, total count and the current page into it, and it calls Refresh_PageDevice
        /// with the page the user picks.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        List<classes> ClassList = new List<classes>();
        /// <summary>
        /// Filled by InitCourse with a leading "全部" entry and bound to cb_Course.
        /// </summary>
        List<course> CourseList = new List<course>();
        /// <summary>
        /// Rebuilt by the assign branch of GetClentInfo from the ticked rows, then serialized as
        /// the payload for the assignment dialog.
        /// </summary>
        List<TeacherAttributes_BaoCun> SaveList = new List<TeacherAttributes_BaoCun>();
        /// <summary>
        /// Rebuilt by the delete branch of GetClentInfo. It holds only ticked rows whose IFAssign
        /// is "是".
        /// </summary>
        List<TeacherAttributes_ShanChu> DeleteList = new List<TeacherAttributes_ShanChu>();
        //界面是否正常显示了
        bool IFShow = true;

        /// <summary>
        /// Tracks the select-all toggle on the Select1 header. It is reset to false on every grid
        /// refresh, and by IFAllSelectState once no row is ticked.
        /// </summary>
        bool IFAllSelect = false;
        #endregion;
        public TeacherPermissionAsign()
        {
            InitializeComponent();
        }

        #region 方法

        //初始化翻页界面
        void InitialFenYe()
        {
            // Without a border and with TopLevel false, the PageDevice form can be added to
            // panel_FenYe's Controls like any other control.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            // InitialFenYe is only called from Load, so this handler is attached once. It receives
            // the page number the pager asks for.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }
        //翻页控件记得加载事件
        void Refresh_PageDevice(int number)
        {
            // Re-queries the page the pager asked for, using the stored filter. On success the
            // grid and pager are rebuilt through Refresh_DataGridView with that page number.
            try
            {
                string e_strattributes = string.Empty;

                string strattributes = JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);
                // When the key is missing, this sends -1 rather than the field's 100.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = number;
                string backMessage = string.Empty;
                e_strattributes = JiaJieMi.EncodeStr(strattributes);

                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                //将new出来的P对象序列化后上传到服务器进行查询，返回查询到的对象列表  连接API

                backMessage = ServicesAPI.Connect(proxy => proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                // The service reports failure in-band. A reply containing "ERROR:" is treated as
                // an error, and the text after the prefix length is shown.
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi("页面加载失败" + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                Refresh_DataGridView(backMessage, pageIndex);//对数据进行刷新
            }
            catch (Exception ex)
            {
                // This message text marks a channel closed by a server shutdown and gets a
                // dedicated retry hint. Any other exception gets a generic failure notice.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面加载失败" + "\r\n", "3");
                }
            }


        }

        #endregion





        /// <summary>
        /// These codes choose the branch of GetClentInfo. PAGELOAD has no case there, so passing it
        /// returns null without touching any state.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_ASSIGN = 2;
        private const int UI_CODE_DELETE = 3;

        #region 1、按钮点击方法
        private void btn_AssignPermission_Click(object sender, EventArgs e)
        {
            // A non-null result stops the assignment. A result containing "XinXi:" means the user
            // declined to overwrite existing permissions, so nothing is shown; any other text is
            // an error to display.
            string rtnErrMsg = GetClentInfo(UI_CODE_ASSIGN);
            if (rtnErrMsg != null)
            {
                if (rtnErrMsg.Contains("XinXi:"))
                {
                    return;
                }
                ShowTiShi(rtnErrMsg, "3");
                return;
            }

            // The whole selection travels to the AssignTeacherNew dialog as JSON. The dialog's
            // result is ignored, and the list is re-queried whatever happened.
            string rtn = JsonSerializer.DataContractJsonSerialize(SaveList);

            DialogResult result1 = MessageHelper.OperateShow("AssignTeacherNew", GetLocationEvent(), GetSizeEvent(), this, "分配", rtn);
            //刷新数据
            btn_ChaXun_Click(null, null);
        }

        /// <summary>
        /// 1>第三方界面初始化
        /// </summary>
        private void ThirdPartyPermissionAsign_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain values before they are encoded. All five encoded
            // fields must exist before InitInfo, because InitCourse calls the service with them.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));

            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Order matters here. The course list and combo defaults feed the query filter, and
            // the pager must be hosted before Refresh_DataGridView writes to it.
            InitImage();
            InitInfo();
            InitialFenYe();
            dgv_record.ClearSelection();
            // With column generation off, the designer columns stay the only columns once a data
            // source is bound, and they pick up data by DataPropertyName.
            dgv_record.AutoGenerateColumns = false;
            //进界面页面查询一次
            if (IFShow)
            {
                // Skipped when InitCourse hit a service error, so a failed course list does not
                // trigger a query. Passing null EventArgs suppresses the success notice.
                btn_ChaXun_Click(null, null);
            }
        }
        //初始化图片
        void InitImage()
        {
            // Stretch scales each state image to its box, replacing the Center layout some of
            // these controls were given in the designer.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_AssignPermission.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXunPermission.BackgroundImageLayout = ImageLayout.Stretch;
            btn_QingKong.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");

            // The "-原" images are the resting look. The MouseEnter and MouseLeave handlers swap in
            // the hover image and back.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询教师-原", "png");
            btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");
            btn_ChaXunPermission.BackgroundImage = ImageHelper.GetImage("查询权限-原", "png");
            btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空权限-原", "png");
        }

        //初始化状态
        void InitInfo()
        {
            try
            {
                //初始学科
                InitCourse();


                // Index 0 is "全部" in both combos, so the first query is unfiltered on these two
                // fields.
                cb_IFDirector.SelectedIndex = 0;
                cb_IFAssign.SelectedIndex = 0;

            }
            catch (Exception x)
            {
                if (x.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(x.Message, "3");
                }
            }

        }

        //初始化课程
        void InitCourse()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                // The organisation ID is encoded like the credentials. A reply containing "ERROR:"
                // means failure; anything else is parsed as the JSON course list.
                string backMessage = ServicesAPI.Connect(proxy => proxy.CourseList_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_OrganID));
                if (!backMessage.Contains("ERROR:"))
                {
                    List<FenrotiaSystemModel.Model.course> News = JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.course>>(backMessage);
                    FenrotiaSystemModel.Model.course newclass = new FenrotiaSystemModel.Model.course();
                    // This synthetic first entry, with ID "-1" and name "全部", lets index 0 stand
                    // for every course. GetClentInfo sends that "-1" as CourseID.
                    newclass.OrganID = "-1";

                    newclass.CourseID = "-1";
                    newclass.CourseName = "全部";
                    News.Insert(0, newclass);


                    CourseList = News;
                    // Binding through DataSource uses the designer's DisplayMember CourseName and
                    // ValueMember CourseID, so SelectedValue is the course ID string.
                    cb_Course.DataSource = CourseList;
                    cb_Course.SelectedIndex = 0;
                }
                else
                {
                    // Clearing IFShow stops Load from running the initial query.
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
            }
            catch (Exception x)
            {
                if (x.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(x.Message, "3");
                }
            }
        }

        /// <summary>
        /// Turns the form state into request data for one action. It returns null when the action
        /// may proceed and a message otherwise. Any exception, such as a null cell value or no
        /// selected course, becomes "查询失败".
        /// </summary>
        string GetClentInfo(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        {
                            p_teacherAttributes_ChaXun.schoolUserLogin = strUserLogin;
                            // The gray "请输入" text is a placeholder, so it and an empty box both
                            // mean no name filter and are sent as "全部". Example: typing " x "
                            // sends "x" after Trim.
                            if (txt_TeacherName.Text == "请输入" || txt_TeacherName.Text.IsNullOrEmpty())
                            {
                                p_teacherAttributes_ChaXun.TeacherName = "全部";
                            }
                            else
                            {
                                p_teacherAttributes_ChaXun.TeacherName = txt_TeacherName.Text.Trim();
                            }

                            // The combo texts "全部", "是" or "否" are sent as text, not as indices.
                            p_teacherAttributes_ChaXun.IFDirector = cb_IFDirector.Text;
                            p_teacherAttributes_ChaXun.IFAssign = cb_IFAssign.Text;


                            // SelectedValue is the CourseID of the bound course object, which is
                            // "-1" for the "全部" entry.
                            p_teacherAttributes_ChaXun.CourseID = cb_Course.SelectedValue.ToString();
                            p_teacherAttributes_ChaXun.CourseName = cb_Course.Text;
                            break;
                        }
                    case UI_CODE_ASSIGN:
                        {
                            // The list is cleared first so that rows from an earlier attempt never
                            // carry over.
                            SaveList.Clear();
                            for (int i = 0; i < dgv_record.Rows.Count; i++)
                            {
                                // The hidden Select check-box column holds the tick. A freshly
                                // bound row has a null value there, which Convert.ToBoolean reads
                                // as false.
                                if (Convert.ToBoolean(dgv_record.Rows[i].Cells["Select"].Value))
                                {
                                    //如果是分配
                                    string IFAssign = dgv_record.Rows[i].Cells["IFAssign"].Value.ToString();
                                    string TeacherName1 = dgv_record.Rows[i].Cells["TeacherName"].Value.ToString();
                                    // The confirmation appears once for each ticked row that is
                                    // already assigned. Cancelling at any of them abandons the
                                    // whole assignment with the "XinXi:" marker, which the click
                                    // handler treats as a silent stop.
                                    if (IFAssign == "是")//意味着本身有权限
                                    {
                                        DialogResult result2 = MessageHelper.BoxShow("权限分配 |" + 2, "选择的教师中存在已分配权限，" + "\n" + "确定覆盖已分配的权限吗？", GetLocationEvent(), GetSizeEvent(), this, true);
                                        if (result2 == DialogResult.Cancel)
                                        {
                                            return "XinXi:不覆盖";
                                        }

                                        // A fresh object is needed for each row because the list
                                        // stores references. Reusing one instance would make every
                                        // entry the last teacher.
                                        p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();
                                        p_teacherAttributes_BaoCun.schoolUserLogin = strUserLogin;
                                        p_teacherAttributes_BaoCun.teaUserLogin = dgv_record.Rows[i].Cells["teaUserLogin"].Value.ToString();
                                        p_teacherAttributes_BaoCun.IFAssign = IFAssign;

                                        SaveList.Add(p_teacherAttributes_BaoCun);
                                    }
                                    else
                                    {
                                        p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();
                                        p_teacherAttributes_BaoCun.schoolUserLogin = strUserLogin;
                                        p_teacherAttributes_BaoCun.teaUserLogin = dgv_record.Rows[i].Cells["teaUserLogin"].Value.ToString();
                                        p_teacherAttributes_BaoCun.IFAssign = IFAssign;

                                        SaveList.Add(p_teacherAttributes_BaoCun);

                                    }
                                }
                            }

                            // Example: three rows shown with none ticked gives an empty SaveList
                            // and this message. One ticked row is enough to proceed.
                            if (SaveList.Count <= 0)
                            {


                                return "您没有选择任何记录，请选择后重试";


                            }
                            break;
                        }
                    case UI_CODE_DELETE:
                        {

                            DeleteList.Clear();
                            // IFExist records whether any row was ticked, separately from
                            // DeleteList, which keeps only assigned rows. This lets the two empty
                            // cases get different messages.
                            string IFExist = "否";
                            for (int i = 0; i < dgv_record.Rows.Count; i++)
                            {

                                if (Convert.ToBoolean(dgv_record.Rows[i].Cells["Select"].Value))
                                {

                                    p_teacherAttributes_ShanChu = new TeacherAttributes_ShanChu();

                                    string IFAssign = dgv_record.Rows[i].Cells["IFAssign"].Value.ToString();

                                    p_teacherAttributes_ShanChu.teaUserLogin = dgv_record.Rows[i].Cells["teaUserLogin"].Value.ToString();

                                    // OrganID comes from Global.Items at construction and is the
                                    // same value sent for the course list.
                                    p_teacherAttributes_ShanChu.OrganID = organid;
                                    if (IFAssign == "是")
                                    {
                                        DeleteList.Add(p_teacherAttributes_ShanChu);
                                    }
                                    IFExist = "是";
                                }

                            }
                            if (IFExist == "否")
                            {
                                return "您没有选择任何记录，请选择后重试";
                            }
                            // Example: two ticked rows, both "否", give IFExist "是" with an empty
                            // DeleteList, hence this message. If one of them is "是", the clear
                            // goes ahead with only that row.
                            if (IFExist == "是" && DeleteList.Count == 0)
                            {
                                return "当前选择的教师未分配权限，无须清空权限";
                            }
                            break;
                        }
                }
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }
        }

        //弹出提示
        void ShowTiShi(string content, string TiShi = "3")
        {
            // TiShi is appended to the title after "|". Callers pass "3" with failures and "1"
            // with success messages.
            MessageHelper.BoxShow("权限分配|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        //查询
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // Each query rebuilds the stored filter from the controls and always fetches page 1.
            string rtnErrMsg = GetClentInfo(UI_CODE_CHAXUN);
            if (rtnErrMsg != null)
            {
                string TiShi = rtnErrMsg;
                ShowTiShi(TiShi, "3");
                return;
            }
            try
            {
                string e_strattributes = string.Empty;

                string p = JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string backMessage = string.Empty;

                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                e_strattributes = JiaJieMi.EncodeStr(p);
                backMessage = ServicesAPI.Connect(proxy => proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR"))
                {
                    string TiShi = backMessage.Substring("ERROR:".Length);
                    ShowTiShi(TiShi, "3");
                    return;
                }
                Refresh_DataGridView(backMessage, pageIndex);

                // A user click passes real EventArgs, while programmatic refreshes pass null, so
                // only a click produces a notice. An empty reply means no matching data.
                if (e != null)
                {
                    if (backMessage == "")
                        ShowTiShi("查询成功，没有符合条件的数据", "1");
                    else
                        ShowTiShi("查询成功", "1");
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
                    string TiShi = "查询失败,请稍后重试";
                    ShowTiShi(TiShi, "3");
                }
            }
        }
        //刷新数据框
        void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // A new data source brings rows with no tick in Select and the default Select1
                // image, so the header text and IFAllSelect are reset to match.
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;

                List<TeaViewModel> backdata = new List<TeaViewModel>();
                // 更新翻页信息
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    // Surrounding whitespace and trailing NUL characters are trimmed before the
                    // reply is parsed as a JSON list of TeaViewModel rows.
                    backdata = JsonSerializer.DataContractJsonDeserialize<List<TeaViewModel>>(backMessage.Trim().Trim('\0'));
                    // The totals are read from the first row only. PageCount and DateCount are
                    // nullable and are read through .Value.
                    int totalpage = backdata.FirstOrDefault().PageCount.Value;
                    int totalcount = backdata.FirstOrDefault().DateCount.Value;
                    FrmFenYe.GetTotalPage(totalpage);
                    FrmFenYe.GetTotalCount(totalcount);
                    // A pageIndex of -1 selects the last page. Example: -1 with totalpage 7 shows
                    // page 7, while 3 shows page 3. The callers here pass 1 or the pager's number.
                    if (pageIndex == -1)
                        FrmFenYe.GetNowPage(totalpage);
                    else
                        FrmFenYe.GetNowPage(pageIndex);
                    dgv_record.DataSource = backdata;
                    dgv_record.ClearSelection();

                    return;
                }
                else
                {
                    // An empty reply binds an empty list and zeroes the pager, so rows from the
                    // previous query disappear.
                    dgv_record.DataSource = new List<ThirdPartyViewModel>();
                    dgv_record.ClearSelection();
                    dgv_record.AutoGenerateColumns = false;
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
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
                    string TiShi = "查询失败,请稍后重试";
                    ShowTiShi(TiShi, "3");
                }
            }
        }
        //设置序号
        private void dgv_record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            #region 设置序号
            //特别注意：列序号和物理绑定的，名称必须对应 
            // 序号不变时不再赋值：Mono 下赋值会重绘该行并再次触发本事件，造成死循环
            if (!object.Equals(dgv_record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
                dgv_record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            // Centering is reapplied to the Select1 image cell on every paint of the row.
            dgv_record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询教师-悬停", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询教师-原", "png");
        }

        private void btn_AssignPermission_MouseEnter(object sender, EventArgs e)
        {
            btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-悬停点击", "png");
        }

        private void btn_AssignPermission_MouseLeave(object sender, EventArgs e)
        {
            btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");
        }

        private void btn_ChaXunPermission_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXunPermission.BackgroundImage = ImageHelper.GetImage("查询权限-悬停", "png");
        }

        private void btn_ChaXunPermission_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXunPermission.BackgroundImage = ImageHelper.GetImage("查询权限-原", "png");
        }

        private void btn_QingKong_MouseEnter(object sender, EventArgs e)
        {
            btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空权限-悬停点击", "png");
        }

        private void btn_QingKong_MouseLeave(object sender, EventArgs e)
        {
            btn_QingKong.BackgroundImage = ImageHelper.GetImage("清空权限-原", "png");
        }

        private void txt_TeacherName_MouseDown(object sender, MouseEventArgs e)
        {
            // The box is cleared only while the placeholder is showing, so typed text survives
            // later clicks. The text colour switches from gray to the regular dark gray.
            if (txt_TeacherName.Text == "请输入")
            {
                txt_TeacherName.Text = string.Empty;
                txt_TeacherName.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }

        private void txt_TeacherName_Leave(object sender, EventArgs e)
        {
            // Restoring the placeholder on leave keeps GetClentInfo's "请输入" check in step with an
            // empty box.
            if (txt_TeacherName.Text.IsNullOrEmpty())
            {
                txt_TeacherName.Text = "请输入";
                txt_TeacherName.ForeColor = Color.Gray;
            }
        }



        //操作点击
        private void dgv_record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row. Only the header of column 0, Select1,
            // acts, as a select-all toggle.
            if (e.RowIndex < 0)
            {
                //点击的header
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    //全选||全不选
                    IFAllSelect = !IFAllSelect;
                    // Each row gets the checked or unchecked image, a Tag of "Checked" or
                    // "NoChecked", and the matching Select value. The header text is set inside
                    // the loop, so with no rows the flag flips but the text stays.
                    for (int j = 0; j < dgv_record.RowCount; ++j)
                    {
                        if (IFAllSelect)
                        {
                            dgv_record.Rows[j].Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_record.Rows[j].Cells[0].Tag = "Checked";
                            dgv_record.Rows[j].Cells["Select"].Value = true;
                            dgv_record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_record.Rows[j].Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_record.Rows[j].Cells[0].Tag = "NoChecked";
                            dgv_record.Rows[j].Cells["Select"].Value = false;
                            dgv_record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }
            }
            else
            {
                //非点击的header
                if (e.ColumnIndex == 0)
                {
                    // The hidden check box's edited value is compared as the strings "False" and
                    // "True". The result toggles the tick and swaps the image to match.
                    string s = dgv_record.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                    if (s == "False")
                    {
                        dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                        dgv_record.Rows[e.RowIndex].Cells["Select"].Value = true;
                    }
                    else if (s == "True")
                    {
                        dgv_record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                        dgv_record.Rows[e.RowIndex].Cells["Select"].Value = false;
                    }

                }
                //检测全选列
                IFAllSelectState();


                // Clicks outside the two link columns end here, after the tick handling above.
                string StrColName = dgv_record.Columns[e.ColumnIndex].Name;
                if (StrColName != "XiuGai" && StrColName != "Detail")
                {
                    return;
                }
                //修改
                if (StrColName == "XiuGai")
                {
                    // Both link actions read the teacher from CurrentRow and refuse rows whose
                    // IFAssign is "否".
                    if (dgv_record.CurrentRow.Cells["IFAssign"].Value.ToString() == "否")
                    {
                        ShowTiShi("当前选中的教师没有分配权限，请先分配权限", "3");
                        return;
                    }

                    // The edit dialog receives only the teacher's login. The list is re-queried
                    // afterwards without a success notice.
                    string data = dgv_record.CurrentRow.Cells["teaUserLogin"].Value.ToString();
                    DialogResult result1 = MessageHelper.OperateShow("XiuGaiTeacherPermission", GetLocationEvent(), GetSizeEvent(), this, "修改", data);
                    //刷新数据
                    btn_ChaXun_Click(null, null);
                }


                //权限详情
                if (StrColName == "Detail")
                {
                    if (dgv_record.CurrentRow.Cells["IFAssign"].Value.ToString() == "否")
                    {
                        ShowTiShi("当前选中的教师没有分配权限", "3");
                        return;
                    }
                    string data = dgv_record.CurrentRow.Cells["teaUserLogin"].Value.ToString();
                    // No refresh follows the detail view.
                    DialogResult result1 = MessageHelper.OperateShow("PermissionDetail", GetLocationEvent(), GetSizeEvent(), this, "", data);

                }

            }
        }

        //检测全部选择是否变化
        void IFAllSelectState()
        {
            // The select-all state is reset only when no row is ticked. Ticking every row by hand
            // does not switch the header to "取消全选".
            string IF = "否";
            for (int i = 0; i < dgv_record.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgv_record.Rows[i].Cells["Select"].Value))
                {
                    IF = "是";
                    break;
                }
            }
            if (IF == "否")
            {
                IFAllSelect = false;
                dgv_record.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        #endregion
        #region 3、进程开始
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // 0x2000000 is WS_EX_COMPOSITED. It makes Windows paint the form and its children
                // bottom-to-top with double buffering, which reduces flicker while the grid and
                // images redraw.
                baseParams.ExStyle = baseParams.ExStyle | 0x2000000;
                return baseParams;
            }
        }
        #endregion

        #region 心跳包
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }


        //窗体关闭事件
        private void TeacherPermissionAsignNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {


            }
        }
        #endregion

        private void btn_ChaXunPermission_Click(object sender, EventArgs e)
        {

            // Opens the ChaKanPermission view with empty data and no refresh afterwards.
            DialogResult result1 = MessageHelper.OperateShow("ChaKanPermission", GetLocationEvent(), GetSizeEvent(), this, "", "");
        }

        private void btn_QingKong_Click(object sender, EventArgs e)
        {
            // The delete branch fills DeleteList and rejects an empty or wholly unassigned
            // selection before anything is sent.
            string rtnErrMsg = GetClentInfo(UI_CODE_DELETE);
            if (rtnErrMsg != null)
            {
                string TiShi = rtnErrMsg;
                ShowTiShi(TiShi, "3");
                return;
            }
            try
            {
                string e_strattributes = string.Empty;
                string e_strattributes_ShanChu = string.Empty;
                // The stored query filter and the delete list travel in one call, and the reply is
                // then shown as page 1 of the list.
                string p = JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);
                string PP = JsonSerializer.DataContractJsonSerialize(DeleteList);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string backMessage = string.Empty;


                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                e_strattributes = JiaJieMi.EncodeStr(p);
                e_strattributes_ShanChu = JiaJieMi.EncodeStr(PP);

                //询问是否清空
                DialogResult result1 = MessageHelper.BoxShow("权限分配 |" + 2, "确定要清空已分配的权限吗?", GetLocationEvent(), GetSizeEvent(), this, true);
                // Cancelling here leaves everything unchanged, because the request has been
                // prepared but not yet sent.
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }

                backMessage = ServicesAPI.Connect(proxy => proxy.TeacherPermission_ShanChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ShanChu, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    // Only replies mentioning "网络异常" show the service text. Other errors collapse
                    // into "删除失败".
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("删除失败", "3");
                    }
                    return;
                }
                ShowTiShi("删除成功", "1");
                // A successful reply is the refreshed list, so the grid is rebuilt from it without
                // another query.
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
                    string TiShi = "查询失败,请稍后重试";
                    ShowTiShi(TiShi, "3");
                }

            }
        }
    }
}
