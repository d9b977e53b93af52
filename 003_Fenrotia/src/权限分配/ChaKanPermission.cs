/*
 * Lists teacher permission assignments that match a set of filters. On load it encodes the session
 * credentials held in Global.Items, fills the project, course and grade drop-downs from service
 * calls, then runs a first query and binds the result to the grid. Every service call goes through
 * ServicesAPI.Connect with the five encoded header strings. Replies containing "ERROR:" are shown
 * through ShowTiShi. The IFShow flag is shared state: each init step clears it on failure, which
 * skips the pager and the first query and disables the form once it is shown. A query fills
 * p_teacherAttributes_ChaXun from the filters in GetClentInfo and serializes it to JSON;
 * Refresh_DataGridView binds the rows and updates the embedded PageDevice pager, whose page events
 * re-send the same object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using AlneDor.Helper;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel;
using AlviLio;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using System.ServiceModel;

namespace Fenrotia.权限分配
{
    public partial class ChaKanPermission : Form
    {

        //消息头
        #region 消息头
        public string e_strSign = string.Empty;
        /// <summary>
        /// These encoded header values start empty and are set only in ChaKanPermission_Load, so
        /// every service call below depends on Load having run first.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        #endregion

        //编辑人姓名
        #region 编辑人姓名
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// Each credential field reads Global.Items once, when the form is constructed, and is an
        /// empty string if the key is absent; later changes to Global.Items are not picked up.
        /// </summary>
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// The methods below declare their own local backMessage, so service replies are not
        /// written to this field.
        /// </summary>
        public string backMessage = "";
        public string OperateName = "";
        /// <summary>
        /// size and point are passed unchanged to every ShowTiShi call; this class never assigns
        /// them.
        /// </summary>
        public Size size = new Size();
        public Point point = new Point();
        #endregion

        //搜索导入
        #region 搜索导入
        //点数限制
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
        //学校
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        #endregion

        //组件类实体
        #region 组件类实体
        //第三方实体
        ThirdPartyAttributes_ChaXun p_thirdPartyAttributes_ChaXun = new ThirdPartyAttributes_ChaXun();
        /// <summary>
        /// p_teacherAttributes_ChaXun is the query filter kept across calls: GetClentInfo
        /// overwrites its fields before each query, and paging re-sends it exactly as last filled.
        /// </summary>
        TeacherAttributes_ChaXun p_teacherAttributes_ChaXun = new TeacherAttributes_ChaXun();
        TeacherAttributes_XiuGai p_teacherAttributes_XiuGai = new TeacherAttributes_XiuGai();
        TeacherAttributes_ShanChu p_teacherAttributes_ShanChu = new TeacherAttributes_ShanChu();
        TeacherAttributes_BaoCun p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();
        #endregion

        //分页
        public PageDevice FrmFenYe = new PageDevice();

        List<classes> ClassList = new List<classes>();

        /// <summary>
        /// Holds the course list with the "全部" entry prepended by InitCourse; cb_Course is bound to
        /// this same list.
        /// </summary>
        List<course> CourseList = new List<course>();

        //是否展示页面
        bool IFShow = true;

        //构造方法
        public ChaKanPermission()
        {
            InitializeComponent();
        }

        #region 页面加载
        /// <summary>
        /// Order matters: the header strings are encoded before InitInfo, because its service calls
        /// send them, and the pager and first query run only if every drop-down loaded.
        /// </summary>
        private void ChaKanPermission_Load(object sender, EventArgs e)
        {
            #region 通行证参数
            // The signature is built from the raw, unencoded credentials and is then encoded like
            // the other four values.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            #endregion

            //初始化图片
            InitImage();

            //初始化相关的下拉框
            InitInfo();

            // btn_ChaXun_Click is called with null event args, which loads page 1 without the
            // success popup; that popup is shown only when e is non-null.
            if (IFShow == true)
            {
                //初始化分页
                InitialFenYe();

                //清除掉datagridview的选择
                dgv_record.ClearSelection();
                // Turned off before the first DataSource assignment so that only the designer
                // columns appear, bound through their DataPropertyName; properties with no
                // matching column are not added.
                dgv_record.AutoGenerateColumns = false;

                //展示datagridview
                btn_ChaXun_Click(null, null);
            }
        }

        #region 初始化界面
        /// <summary>
        /// Switches each control to stretch layout and then loads its image by name through
        /// ImageHelper.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;

            //卡片顶部色条
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");

            //相关按钮
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            panel1.BackgroundImage = ImageHelper.GetImage("虚线", "png");
        }
        #endregion

        #region 初始化分页

        /// <summary>
        /// Embeds the PageDevice form inside panel_FenYe and routes its page-change event to
        /// Refresh_PageDevice.
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // A Form can be added to another control's Controls collection only when TopLevel is
            // false.
            FrmFenYe.TopLevel = false;
            this.panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // Anchored like panel_FenYe, so the pager stretches with the panel when the window is
            // resized.
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FrmFenYe.myevent += new PageDevice.mydelegate(this.Refresh_PageDevice);
            FrmFenYe.Show();
        }

        //分页刷新视图
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // number is the page the pager asks for. Because the attributes are reused as last
                // filled, filter edits made without pressing the query button do not apply to
                // paging.
                string searchattributes = JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);

                //点数限制
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());

                //页数
                int pageIndex = number;

                string backMessage = string.Empty;
                string e_strattributes = JiaJieMi.EncodeStr(searchattributes);
                // The local maxQueryNum shadows the field: when the MaxQueryNum key is missing it
                // sends -1, not the field's default of 100.
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                // Connect runs the lambda against the service proxy and returns the string it
                // produces; all eight arguments are encoded.
                backMessage = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword,
                             e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex);
                });

                if (backMessage.Contains("ERROR:") == true)
                {
                    // Shows the text that follows the first six characters, which is the length of
                    // "ERROR:".
                    ShowTiShi("页面加载失败\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // The requested page is passed on so that the pager's current page matches the
                    // rows that are shown.
                    Refresh_DataGridView(backMessage, pageIndex);
                }                                                                          
            }
            catch (Exception error)
            {
                // A closed channel is recognised only by this exact message text; any other
                // exception gets the generic load-failure prompt.
                if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面加载失败\r\n", "3");
                }
            }
        }

        #endregion

        #region 初始化下拉框选项

        /// <summary>
        /// Loads the project list, then courses and grades. A failure at any step clears IFShow and
        /// stops the later steps.
        /// </summary>
        private void InitInfo()
        {
            try
            {
                //项目类型
                #region 项目类型
                string roleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                string backMessage = "";
                // For these two role IDs, projects come from ChaXun_SchoolProject, filtered by
                // user login and role, with -1 for both size and page and "0" as the last
                // argument; every other role calls ChaXun_Project with an encoded empty string.
                if ((roleID == "r002") || (roleID == "r007"))
                {
                    ProjectAttributes_ChaXun pro = new ProjectAttributes_ChaXun();
                    pro.UserLogIn = strUserLogin;
                    pro.RoleID = roleID;
                    string attribute = JsonSerializer.DataContractJsonSerialize(pro);
                    string e_attr = JiaJieMi.EncodeStr(attribute);
                    int maxQueryNum = -1;
                    int pageIndex = -1;
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                    backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword,
                        e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0");
                    });
                }
                else
                {
                    backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword,
                        e_strClientVer, e_strMac, JiaJieMi.EncodeStr(""));
                    });
                }

                // On success a "全部" entry with ProjectID "0" is inserted at index 0 and selected,
                // so a query left on the default sends ProjectID "0".
                if (backMessage.Contains("ERROR:") != true)
                {
                    List<project> pList = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage);

                    project pjAll = new project();
                    pjAll.ProjectID = "0";
                    pjAll.ProjectName = "全部";
                    pList.Insert(0, pjAll);
                    cb_Project.DataSource = pList;
                    cb_Project.SelectedIndex = 0;
                }
                else
                {
                    // Returns early: courses and grades stay unloaded and cb_IFDirector keeps no
                    // selection.
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    IFShow = false;
                    return;
                }
                #endregion
                // InitCourse can clear IFShow itself, and that skips InitGrade below.
                if (IFShow == true)
                {
                    //课程
                    #region 课程
                    InitCourse();
                    #endregion
                }

                // Selects the first designer item, "全部".
                cb_IFDirector.SelectedIndex = 0;

                if (IFShow == true)
                {
                    //年级下拉框
                    #region 年级下拉框
                    InitGrade();
                    #endregion
                }

            }
            catch (Exception error)
            {
                IFShow = false;
                if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(error.Message, "3");
                }
            }
        }

        /// <summary>
        /// Requests the school's course list using organid. It prepends a "全部" entry whose CourseID
        /// is "-1", so selecting it sends "-1" as the course filter.
        /// </summary>
        private void InitCourse()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(organid);

                string backMessage = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.CourseList_ChaXun(e_strSign, e_strUserLogin, e_strPassword,
                    e_strClientVer, e_strMac, e_OrganID);
                });
                if (backMessage.Contains("ERROR:") != true)
                {
                    List<course> clist = JsonSerializer.DataContractJsonDeserialize<List<course>>(backMessage);
                    course cjAll = new course();
                    cjAll.OrganID = "-1";
                    cjAll.CourseID = "-1";
                    cjAll.CourseName = "全部";
                    clist.Insert(0, cjAll);
                    CourseList = clist;
                    cb_Course.DataSource = CourseList;
                    cb_Course.SelectedIndex = 0;
                }
                else
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    IFShow = false;
                    return;
                }
            }
            catch (Exception error)
            {
                IFShow = false;
                if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(error.Message, "3");
                }
            }
        }

        /// <summary>
        /// Requests the school's grade names as plain strings. An empty list is treated as a
        /// failure, because no class exists to assign.
        /// </summary>
        private void InitGrade()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                string backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.GradeList_ChaXun(e_strSign, e_strUserLogin, e_strPassword,
                        e_strClientVer, e_strMac, e_OrganID);
                    });
                if (backMessage.Contains("ERROR:") != true)
                {
                    List<string> gList = JsonSerializer.DataContractJsonDeserialize<List<string>>(backMessage);
                    if (gList.Count == 0)
                    {
                        // Uses prompt type "2" and clears IFShow, so the form is disabled when
                        // shown.
                        ShowTiShi("未创建班级，请先前往班级管理的功能创建班级", "2");
                        IFShow = false;
                        return;
                    }
                    // "全部" is prepended as text; queries send cb_Grade.Text, not a value.
                    gList.Insert(0, "全部");
                    cb_Grade.DataSource = gList;
                    cb_Grade.SelectedIndex = 0;
                }
                else
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    IFShow = false;
                    return;
                }
            }
            catch (Exception error)
            {
                IFShow = false;
                if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(error.Message, "3");
                }
            }
        }

        #endregion

        #endregion

        #region 提示框
        /// <summary>
        /// Joins a fixed title and the type code with '|' to form the first argument. This class
        /// uses "1" after a query, "2" when no classes exist and "3" (the default) for failures.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("查看权限|" + TiShi, content, point, size, this, false);
        }
        #endregion

        #region 获取展示端信息

        /// <summary>
        /// 获取展示端信息
        /// </summary>
        /// <param name="FunctionName"></param>
        /// <returns></returns>
        private string GetClentInfo(string FunctionName)
        {
            // Returns null on success. If any read throws, it returns "查询失败", for example when a
            // combo box has no data source and SelectedValue is null. Any name other than "查询"
            // leaves the attributes unchanged and still returns null.
            try
            {
                switch (FunctionName)
                {
                    case "查询":
                        #region 查询
                        p_teacherAttributes_ChaXun.schoolUserLogin = strUserLogin;
                        p_teacherAttributes_ChaXun.ProjectName = cb_Project.Text;//项目类型
                        p_teacherAttributes_ChaXun.ProjectID = cb_Project.SelectedValue.ToString();
                        // The grey placeholder "请输入" or empty text is sent as "全部".
                        if (txt_TeacherName.Text == "请输入" || txt_TeacherName.Text.IsNullOrEmpty())
                        {
                            p_teacherAttributes_ChaXun.TeacherName = "全部";
                        }
                        else
                        {
                            p_teacherAttributes_ChaXun.TeacherName = txt_TeacherName.Text;//教师姓名
                        }
                        p_teacherAttributes_ChaXun.Grade = cb_Grade.Text;//年级
                        p_teacherAttributes_ChaXun.IFDirector = cb_IFDirector.Text;//是否班主任

                        // The assignment filter is always "是".
                        p_teacherAttributes_ChaXun.IFAssign = "是";//分配情况
                        p_teacherAttributes_ChaXun.CourseID = cb_Course.SelectedValue.ToString();//课程
                        p_teacherAttributes_ChaXun.CourseName = cb_Course.Text;//课程
                        #endregion
                        break;
                }
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }

        }

        #endregion

        #region 按钮点击事件

        //查询按钮点击事件
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // A non-null result means the filters could not be read, and no request is sent.
            string returnValue = GetClentInfo("查询");
            if (returnValue != null)
            {
                string temp = returnValue;
                ShowTiShi(temp, "3");
                return;
            }
            else
            {
                try
                {
                    string searchattributes = JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);

                    //点数限制
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());

                    //页数
                    int pageIndex = 1;

                    string backMessage = string.Empty;
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    // A new query always starts at page 1, whatever page the pager currently
                    // shows.
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                    string e_strattributes = JiaJieMi.EncodeStr(searchattributes);
                    backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword,
                        e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex);
                    });

                    // Any reply containing "ERROR" is a failure; the text after its first six
                    // characters is shown.
                    if (backMessage.Contains("ERROR") == true)
                    {
                        string strError = backMessage.Substring("ERROR:".Length);
                        ShowTiShi(strError, "3");
                        return;
                    }

                    //更新视图
                    Refresh_DataGridView(backMessage, pageIndex);

                    // e is null when the query comes from Load, so no popup appears there.
                    if (e != null)//检测点击已完成
                    {
                        // An empty reply has already cleared the grid and zeroed the pager in
                        // Refresh_DataGridView.
                        if (backMessage == "")
                        {
                            ShowTiShi("查询成功，没有符合条件的数据", "1");
                        }
                        else
                        {
                            ShowTiShi("查询成功", "1");
                        }
                    }
                }
                catch (Exception error)
                {
                    if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        string temp = "查询失败,请稍后重试";
                        ShowTiShi(temp, "3");
                    }
                }
            }
        }

        #endregion

        #region 刷新视图
        //更改数据
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            // A non-blank reply is trimmed of whitespace and '\0' before it is deserialized. The
            // page and row totals come from the first element. A pageIndex of -1 moves the pager
            // to the last page: with PageCount 5 it shows page 5, while pageIndex 2 shows page 2.
            try
            {
                List<TeaViewModel> iList = new List<TeaViewModel>();

                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    iList = JsonSerializer.DataContractJsonDeserialize<List<TeaViewModel>>(backMessage.Trim().Trim('\0'));

                    int pagecount = iList.FirstOrDefault().PageCount.Value;
                    int datecount = iList.FirstOrDefault().DateCount.Value;

                    FrmFenYe.GetTotalPage(pagecount);
                    FrmFenYe.GetTotalCount(datecount);
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pagecount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }

                    dgv_record.DataSource = iList;
                    dgv_record.ClearSelection();
                }
                else
                {
                    // A blank reply binds an empty list and sets the pager's total, current page
                    // and count to 0.
                    dgv_record.DataSource = new List<ThirdPartyViewModel>();
                    dgv_record.ClearSelection();
                    dgv_record.AutoGenerateColumns = false;
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception error)
            {
                if (error.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭") == true)
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string temp = "查询失败,请稍后重试";
                    ShowTiShi(temp, "3");
                }
            }
        }
        #endregion

        #region Form显示事件
        private void ChaKanPermission_Shown(object sender, EventArgs e)
        {
            // When any init step failed, the whole form is disabled after it appears.
            if (IFShow != true)
            {
                this.Enabled = false;
            }
            this.label1.Focus();
        }

        #endregion

        #region dataGridView事件

        #region dataGridView序号处理
        private void dgv_record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The number is set on every repaint from the row's index within the bound list, so
            // numbering restarts on each page: the first row of page 2 also shows 1.
            // 序号不变时不再赋值：Mono 下赋值会重绘该行并再次触发本事件，造成死循环
            if (!object.Equals(dgv_record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
                dgv_record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
        }
        #endregion

        #endregion

        #region 本窗体内按钮点击事件

        #region 关闭按钮
        //关闭按钮点击事件
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, whose handler here is empty.
            this.Close();
        }
        #endregion

        #endregion

        #region 窗体重绘
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // Sets the composited extended window style, so that Windows paints the form and
                // its children double-buffered together and image swaps flicker less.
                parms.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return parms;
            }
        }

        #region 窗动按钮动态变化
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave swap between two images by name; leave restores the same image that
            // InitImage set.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }


        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }
        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }
        #endregion
        #endregion

        #region 获取/失去光标

        //获取光标
        private void txt_TeacherName_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a mouse press clears the placeholder. Tabbing into the box keeps "请输入", which
            // GetClentInfo then treats as "全部".
            if (txt_TeacherName.Text == "请输入")
            {
                txt_TeacherName.Text = string.Empty;
                txt_TeacherName.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }

        //失去光标
        private void txt_TeacherName_Leave(object sender, EventArgs e)
        {
            // Restores the grey placeholder when the box is left empty, which keeps the check in
            // GetClentInfo consistent.
            if (txt_TeacherName.Text.IsNullOrEmpty())
            {
                txt_TeacherName.Text = "请输入";
                txt_TeacherName.ForeColor = Color.Gray;
            }
        }
        #endregion

        #region 心跳包

        /// <summary>
        /// The designer sets a 25000 ms interval. The body is empty, so ticks have no effect.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        #endregion

        //窗体关闭
        private void ChaKanPermission_FormClosed(object sender, FormClosedEventArgs e)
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
