/*
 * Shows a page that lists school projects from a remote service, filtered by city, county, school
 * and project name, with paging, batch delete, an edit dialog and an embedded content-management
 * subform. On Load it encodes the login values read from Global.Items into static fields, fills
 * the cascading combo boxes according to the role ID, embeds a PageDevice pager and runs the first
 * query. Each service call goes through ServicesAPI.Connect with JiaJieMi-encoded arguments; a
 * reply containing "ERROR:" is shown as a message, otherwise Refresh_datagridView deserializes the
 * JSON into ProjectViewModel rows and updates the pager. Row check state is kept as the text
 * "Checked" or "NoChecked" in the hidden Select column, and GetClientInfo reads it to build the
 * delete list. The host must subscribe GetLocationEvent and GetSizeEvent before the page loads,
 * because every message box invokes them.
 */
using AlviLio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using Fenrotia.Properties;
using Inbar.Core.Json;
using AlneDor.Attributes;
using AlneDor.ViewModels;

namespace Fenrotia.项目管理
{
    /// <summary>
    /// 类名: SchoolProjectManager类
    /// 创建时间: 2017-7-12
    /// 描述: 学校项目管理
    /// 
    /// </summary>
    public partial class SchoolProjectManager : Form
    {
        #region ==参数区==
        /// <summary>
        /// The host answers these events with the screen position and size used to place message
        /// boxes and dialogs. ShowTiShi and the dialog calls invoke the events directly, so with no
        /// subscriber the first message throws a NullReferenceException.
        /// </summary>
        public  delegate Point GetLocationDelegate();
        public  delegate Size GetSizeDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;


        /// <summary>
        /// These values are copied from Global.Items once, when the instance is constructed, and a
        /// missing key gives an empty string. Later changes to Global.Items do not reach this page,
        /// except where MaxQueryNum is read again.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        /// <summary>
        /// Without the key the page size defaults to 100. btn_ChaXun_Click reassigns this field on
        /// every query, and btn_ShanChu_Click uses whatever value it holds at that moment.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// These encoded credentials are filled in Load and read by InitialCombo, the query, the
        /// delete and the county handler. Because they are static, every instance of this page
        /// writes the same fields, and the instance loaded last sets them.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        /// <summary>
        /// InitialFenYe embeds this pager in panel_FenYe. Refresh_datagridView writes its totals
        /// and current page, and it raises myevent with the page number the user picks.
        /// </summary>
        PageDevice FrmFenYe = new PageDevice();

        /// <summary>
        /// The grid's content-management click sets this for each row, and AjustUI passes it to the
        /// subform.
        /// </summary>
        public bool IFOnlyChaKan = false;//是否只有查看权限

        //查询和删除属性
        AlneDor.Attributes.ProjectAttributes_ChaXun p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributes_ChaXun();
        /// <summary>
        /// Holds the project IDs taken from the checked rows. GetClientInfo("删除") replaces the list
        /// on each delete attempt, before it checks permissions.
        /// </summary>
        AlneDor.Attributes.ProjectAttributes_ShanChu p_ProjectAttr_ShanChu = new AlneDor.Attributes.ProjectAttributes_ShanChu();
        /// <summary>
        /// InitialCombo sets this to false on any failure, and Load then skips the first query.
        /// </summary>
        bool IFShow = true; //绑定下拉框时使用：初始化绑定失败后无法显示窗体。当IFShow=false时提示刷新
        /// <summary>
        /// Flipped by clicks on the Check column header. Refresh_datagridView resets it, and so
        /// does IFAllSelectState when no row is checked.
        /// </summary>
        bool IFAllSelect = false; //是否需要全选
        #endregion
        public SchoolProjectManager()
        {
            // This creates the controls and wires their handlers. No service call happens until
            // Load.
            InitializeComponent();
        }

        #region --窗体加载、样式初始化--
        /// <summary>
        /// 加载、样式初始化
        /// </summary>
        private void SchoolProjectManager_Load(object sender, EventArgs e)
        {
            // These must be encoded before InitialCombo runs, because it reads them and so does
            // the county SelectedIndexChanged handler that its combo assignments can raise.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            //图片初始化
            InitImage();

            //datagridview的一些属性
            dataGridView_Project.AutoGenerateColumns = false;
            // Columns are filled only through their DataPropertyName. The combo and pager set-up
            // below must finish before the first query, because Refresh_datagridView writes page
            // totals into FrmFenYe.
            dataGridView_Project.EnableHeadersVisualStyles = false; //是否自动绘制

            //下拉框初始化：包括市、县和学校
            InitialCombo();

            //分页控件初始化
            InitialFenYe();

            //初始化查询-项目管理
            if (IFShow)
            {
                // The string "Initial" as sender selects page 1 and suppresses the success
                // message. IFShow is false here only when InitialCombo failed.
                btn_ChaXun_Click("Initial", null);
            }
        }

        /// <summary>
        /// 图片初始化
        /// </summary>
        private void InitImage()
        {
            // Stretch makes each image fill its box. The images are loaded by name through
            // ImageHelper, and the MouseLeave handlers restore these same names.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_tianjia.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-原", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        /// <summary>
        /// 绑定三级联动
        /// </summary>
        private void InitialCombo()
        {
            // One service call returns the city, counties and schools for the user. The role ID
            // then decides which combos are filled and which stay locked.
            try
            {
                // This entry with OrganID "-1" stands for no filter. GetClientInfo matches its
                // text "全部" to send a null ID, and cb_County_SelectedIndexChanged matches its "-1"
                // value.
                organization AllZi = new organization { OrganID = "-1", OrganName = "全部" };
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_FunctionName = JiaJieMi.EncodeStr("按学年");//此处并无效果，仅用于后台判断权限
                string getCity = ServicesAPI.Connect(proxy =>
                {
                    return proxy.InitResultInfo(
                        e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac
                        , e_UserLogin, e_FunctionName);
                });
                // A reply that contains "ERROR:" anywhere counts as a failure.
                if (getCity.Contains("ERROR:") == false)
                {           
                    // For "r001" the city is fixed, "全部" is put first in the county list and the
                    // county stays selectable, and the school list holds only "全部" until a county
                    // is picked.
                    if (roleid == "r001")//市
                    {
                        ResultByOrganInfo getList = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(getCity);
                        
                        //市
                        List<string> cities = new List<string>();
                        cities.Add(getList.city);
                        cb_City.DataSource = cities;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;

                        //区县
                        getList.countyList.Insert(0, AllZi);
                        // Setting the data source and index can raise
                        // cb_County_SelectedIndexChanged. The first entry here is "-1", so that
                        // handler only loads the "全部" placeholder and makes no service call.
                        cb_County.DataSource = getList.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = true;

                        //学校
                        List<organization> schools = new List<organization>();
                        schools.Insert(0, AllZi);
                        cb_School.DataSource = schools;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = true;
                    }
                    else if (roleid == "r002")//区县
                    {
                        // For "r002" the county is locked to the first returned entry, and the
                        // school list gets "全部" put first and stays selectable.
                        ResultByOrganInfo getList = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(getCity);

                        //市
                        List<string> cities = new List<string>();
                        cities.Add(getList.city);
                        cb_City.DataSource = cities;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;

                        //区县
                        cb_County.DataSource = getList.countyList;
                        // Selecting the county can make the handler fetch that county's schools
                        // from the service. The assignment of getList.schoolList below then
                        // replaces that result.
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;

                        //学校
                        getList.schoolList.Insert(0, AllZi);
                        cb_School.DataSource = getList.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = true;
                    }
                    else if (roleid == "r007")//学校
                    {
                        // For "r007" all three combos are locked to the first entries of the
                        // returned lists. Any other role ID leaves the combos as they were and
                        // IFShow stays true.
                        ResultByOrganInfo getList = JsonSerializer.DataContractJsonDeserialize<ResultByOrganInfo>(getCity);
                        //市
                        List<string> cities = new List<string>();
                        cities.Add(getList.city);
                        cb_City.DataSource = cities;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;

                        //区县
                        cb_County.DataSource = getList.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;

                        //学校
                        cb_School.DataSource = getList.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                    }
                }
                else
                {
                    // Setting IFShow to false stops Load from running the initial query on a grid
                    // whose filters were never filled.
                    IFShow = false;
                    
                    if (getCity.Contains("网络异常"))
                    {
                        // Substring drops the first six characters, the length of "ERROR:", and
                        // shows the server's own text.
                        ShowTiShi(getCity.Substring("ERROR:".Length), "学校特色项目管理", "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请切换页面后重试", "学校特色项目管理", "3");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception also blocks the initial query. The channel-closed message text is
                // matched so that a timeout prompt is shown in place of the raw exception message.
                IFShow = false;

                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("" + e.Message, "学校特色项目管理", "3");
                }
            }
        }

        /// <summary>
        /// 初始化分页控件
        /// </summary>
        private void InitialFenYe()
        {
            //分页控件
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;  //设置窗体为无边框样式
            // A Form can only be added to another control's Controls collection once TopLevel is
            // false; WinForms throws otherwise.
            FrmFenYe.TopLevel = false;  //设置子窗体不是最上层窗体	
            panel_FenYe.Controls.Add(FrmFenYe);    //将子窗体添加到panel容器中
            FrmFenYe.Width = panel_FenYe.Width; //设置子窗体宽
            FrmFenYe.Height = panel_FenYe.Height; //设置子窗体高
            // The anchor keeps the pager stretched along the bottom of panel_FenYe when the panel
            // resizes.
            FrmFenYe.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            // From here on, every page change the pager reports runs Refresh_PageDevice with the
            // chosen page number.
            FrmFenYe.myevent += Refresh_PageDevice;
            FrmFenYe.Show();
        }

        /// <summary>
        /// 刷新分页控件
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // Re-runs the last query for another page. It serializes p_ProjectAttr_ChaXun as the
            // last GetClientInfo("查询") or ("删除") left it, so filter edits made since then are
            // ignored until a query button is used.
            try
            {
                string attributes = JsonSerializer.DataContractJsonSerialize(p_ProjectAttr_ChaXun);
                // MaxQueryNum is read again on each page change and defaults to 100.
                int maxCount = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

                int nowPage = number;//点击的页数

               
                string e_attr = JiaJieMi.EncodeStr(attributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxCount.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(number.ToString());
                // These local copies recompute the sign and hide the static fields of the same
                // names inside this method.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                
                string project = ServicesAPI.Connect(proxy =>
                {
                    // The arguments match btn_ChaXun_Click, so a page change returns the same kind
                    // of reply as a query.
                    return proxy.ChaXun_SchoolProjectANew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0");
                });
                if (project.Contains("ERROR:"))
                {
                    // The server text after the "ERROR:" prefix is added to the prompt on a new
                    // line.
                    ShowTiShi("跳转页面失败，请切换页面重试\n" + project.Substring("ERROR:".Length), "3", "3");
                    return;
                }

                // Passing the requested number makes the pager show that page as current.
                Refresh_datagridView(project, number);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("跳转页面失败，请切换功能页后重试", "3", "3");
                }
            }
        }

        /// <summary>
        /// 刷新datagridview
        /// </summary>
        private void Refresh_datagridView(string backMessage, int pageIndex)
        {
            // The header is reset first so that its text matches the freshly bound rows, whose
            // check state comes from the State property through the hidden Select column.
            try
            {
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
                IFAllSelect = false;

                // A blank reply binds an empty list to clear the grid and shows a type "2" notice.
                // The pager keeps its previous totals in this case.
                if (backMessage.Trim().IsNullOrEmpty())
                {
                    dataGridView_Project.DataSource = new List<ProjectViewModel>();
                    ShowTiShi("没有符合条件的记录", "学校特色项目管理", "2");
                    return;
                }

                List<ProjectViewModel> project = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);
                // The totals are read from the first element's PageCount and DateCount. An empty
                // JSON array makes FirstOrDefault return null, the property access throws, and the
                // catch shows the query-failure prompt.
                int TotalPaper = project.FirstOrDefault().PageCount.Value;
                int TotalCount = project.FirstOrDefault().DateCount.Value;

                //分页
                FrmFenYe.GetTotalPage(TotalPaper);  //总页数
                FrmFenYe.GetTotalCount(TotalCount); //总记录数

                // -1 comes from btn_ChaXun_Click with a null sender and makes the pager show the
                // last page; with 3 pages in total, the current page becomes 3.
                if (pageIndex == -1)
                {
                    FrmFenYe.GetNowPage(TotalPaper);
                }
                else
                {
                    FrmFenYe.GetNowPage(pageIndex);//点击的页数    
                }


                //显示
                dataGridView_Project.DataSource = project;
                // Clearing the selection after binding leaves no row highlighted.
                dataGridView_Project.ClearSelection();
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "学校特色项目管理", "3");
                }
            }
        }
        #endregion

        #region --功能区--
        /// <summary>
        /// 获取查询、新增（修改）界面数据
        /// </summary>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private string GetClientInfo(string functionName)
        {
            // An empty return means the parameters were built. A non-empty return is a message,
            // and the caller shows it and stops; only the "删除" case ever returns one.
            string result = "";
            switch (functionName)
            {
                // The query filter is the trimmed name text, the login, the role, and the county
                // and school IDs. When a combo shows "全部", its ID is sent as null, which means no
                // filter.
                case "查询":
                    //实体类
                    p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributes_ChaXun
                    {
                        ProgectName = string.IsNullOrEmpty(text_name.Text.Trim()) ? "" : text_name.Text.Trim(),
                    };
                    p_ProjectAttr_ChaXun.UserLogIn = strUserLogin;
                    p_ProjectAttr_ChaXun.RoleID = roleid;

                    //区县
                    if (cb_County.Text == "全部")
                    {
                        p_ProjectAttr_ChaXun.CountyID = null;
                    }
                    else
                    {
                        // Through ValueMember, SelectedValue is the OrganID of the chosen
                        // organization.
                        p_ProjectAttr_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                    }

                    //学校
                    if (cb_School.Text == "全部")
                    {
                        p_ProjectAttr_ChaXun.SchoolID = null;
                    }
                    else
                    {
                        p_ProjectAttr_ChaXun.SchoolID = cb_School.SelectedValue.ToString();
                    }
                    break;

                // "新增" and "修改" build nothing and return an empty string.
                case "新增":
                    break;
                case "修改":
                    break;
                case "删除":
                    //实体类

                    p_ProjectAttr_ShanChu.ProjectIDList = new List<string>();
                    foreach (DataGridViewRow item in dataGridView_Project.Rows)
                    {
                        // The Select cell holds "Checked" or "NoChecked"; CellClick writes it, or
                        // it is bound from State.
                        if (item.Cells["Select"].Value.ToString() == "Checked")
                        {
                            //判断权限
                            if (roleid.Equals("r001") == false && roleid.Equals("r006") == false)
                            {
                                if (item.Cells["CountyName"].Value == null && item.Cells["SchoolName"].Value == null)
                                {
                                    return "无权限删除上级创建的项目";
                                }
                            }
                            // r007 is also refused for rows with a county but no school. For
                            // example, a checked row with county "A" and school null passes for
                            // r002 but is refused for r007.
                            if (roleid.Equals("r007"))
                            {
                                if (item.Cells["CountyName"].Value != null && item.Cells["SchoolName"].Value == null)
                                {
                                    return "无权限删除上级创建的项目";
                                }
                            }

                            // The ID is added only after the row has passed both permission
                            // checks.
                            p_ProjectAttr_ShanChu.ProjectIDList.Add(item.Cells["ProjectID"].Value.ToString());
                        }
                    }

                    //删除：获取查询数据
                    if (p_ProjectAttr_ShanChu.ProjectIDList.Count() == 0)
                    {
                        // With no checked rows the caller gets this message and no service call is
                        // made.
                        return "请选择需要删除的项目记录";
                    }

                    //获取查询数据
                    p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributes_ChaXun
                    {
                        //用户：为了保证删除操作就在上次查询界面，所以还需要重新查询
                        ProgectName = string.IsNullOrEmpty(text_name.Text.Trim()) ? "" : text_name.Text.Trim()
                    };

                    // The filter is rebuilt exactly as for "查询", so the delete reply carries page
                    // 1 of the same filtered list.
                    p_ProjectAttr_ChaXun.UserLogIn =  strUserLogin;
                    p_ProjectAttr_ChaXun.RoleID = roleid;
                    //区县
                    if (cb_County.Text == "全部")
                    {
                        p_ProjectAttr_ChaXun.CountyID = null;
                    }
                    else
                    {
                        p_ProjectAttr_ChaXun.CountyID = cb_County.SelectedValue.ToString();
                    }

                    //学校
                    if (cb_School.Text == "全部")
                    {
                        p_ProjectAttr_ChaXun.SchoolID = null;
                    }
                    else
                    {
                        p_ProjectAttr_ChaXun.SchoolID = cb_School.SelectedValue.ToString();
                    }
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 调整窗体显示的位置及大小
        /// </summary>
        private void AjustUI(string Code)
        {
            try
            {
                //调整窗体
                switch (Code)
                {
                    // Hides the grid panel and shows the subform panel.
                    case "SchoolProjectAttributesManager":

                        pnl_shuxingguanli.Visible = true;
                        pnl_xiangmu.Visible = false;

                        // A new subform instance is created on each call. Its title holds the ID
                        // and name separated by "|", taken from SelectedRows[0], which under
                        // FullRowSelect is the row that was clicked.
                        SchoolProjectAttributesManager frmAttributesManager = new SchoolProjectAttributesManager();
                        frmAttributesManager.Title = "项目内容管理|" + dataGridView_Project.SelectedRows[0].Cells["ProjectID"].Value + "|" + dataGridView_Project.SelectedRows[0].Cells["ProjectName"].Value;

                        pnl_xiangmu.Visible = false;
                        // pnl_shuxingguanli starts as a small strip. Here it takes pnl_xiangmu's
                        // location and size so that the subform fills the same area.
                        pnl_shuxingguanli.Location = pnl_xiangmu.Location;
                        pnl_shuxingguanli.Size = pnl_xiangmu.Size;
                        frmAttributesManager.TopLevel = false;
                        frmAttributesManager.Size = pnl_shuxingguanli.Size;
                        frmAttributesManager.Parent = this.pnl_shuxingguanli;
                        frmAttributesManager.IFOnlyChaKan = IFOnlyChaKan;
                        // When the subform raises CloseFormEvent, ShowCurrentForm swaps the panels
                        // back. Its location and size requests are answered by this page, so its
                        // dialogs are placed the same way.
                        frmAttributesManager.CloseFormEvent += ShowCurrentForm;
                        frmAttributesManager.GetLocationEvent += GetLocation;
                        frmAttributesManager.GetSizeEvent += GetSize;
                        frmAttributesManager.Show();

                        break;

                    // Brings the grid back; the subform panel is only hidden.
                    case "SchoolProjectManager":

                        pnl_shuxingguanli.Visible = false;
                        pnl_xiangmu.Visible = true;

                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    string ts = "录入失败,请稍后重试";
                    ShowTiShi(ts, "3", "3");
                }
            }
        }

        /// <summary>
        /// Returns the screen position of this form's client origin; a client area whose top-left
        /// lies at screen (200,150) gives (200,150).
        /// </summary>
        private Point GetLocation()
        {
            Point location = new Point(0, 0);
            location = this.PointToScreen(location);
            return location;
        }

        /// <summary>
        /// Returns the size of the containing control rather than of this form, so the page must
        /// have a Parent when this is called.
        /// </summary>
        private Size GetSize()
        {
            return this.Parent.Size;
        }

        /// <summary>
        /// Public so that the subform's close event can switch this page back to its grid.
        /// </summary>
        public void ShowCurrentForm()
        {
            AjustUI("SchoolProjectManager");
        }


        /// <summary>
        /// 查询
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // The sender selects the page: null gives -1, a Button or "Initial" gives 1, "XiuGai"
            // gives the pager's current page, and anything else, such as a pictureBox2 click,
            // keeps 1.
            try
            {

                // Rebuilds p_ProjectAttr_ChaXun from the current controls. For "查询" the return
                // value is always empty.
                string CanshuResult = GetClientInfo("查询");
                string service = string.Empty; //服务号
                int PageIndex = 1;//查询页数
                if (sender == null)
                {
                    PageIndex = -1;//用于修改或删除（重新执行一次查询），判断点击的页数大于总页数时，查询最后一页
                }
                else if (sender.GetType().Name == "Button")
                {
                    PageIndex = 1;
                }
                else if (sender.ToString() == "Initial")
                {
                    PageIndex = 1;
                }
                else if (sender.ToString() == "XiuGai")
                {
                    // Re-queries the page the user is on; editing a row while on page 4 refreshes
                    // page 4.
                    int page = FrmFenYe.NowPage();
                    if (page != PageIndex)
                    {
                        PageIndex = page;//用于修改或删除（重新执行一次查询），判断点击的页数大于总页数时，查询最后一页
                    }
                }
                // Page size is read again on each query, with 100 as the default.
                this.maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                string attributes = JsonSerializer.DataContractJsonSerialize(p_ProjectAttr_ChaXun);

                string e_attr = JiaJieMi.EncodeStr(attributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(PageIndex.ToString());

                service = ServicesAPI.Connect(proxy =>
                {
                    return proxy.ChaXun_SchoolProjectANew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0");
                });


                if (service.Contains("ERROR:"))
                {
                    // Skipping 6 characters drops "ERROR:" and shows the server text.
                    ShowTiShi(service.Substring(6), "学校特色项目管理", "3");
                    return;
                }

                // PageIndex is passed on, so -1 makes the pager show the last page.
                Refresh_datagridView(service, PageIndex);

                // The success message appears only when both sender and e are non-null, so button
                // and picture clicks show it, while "Initial", "XiuGai" and null calls do not.
                if (sender != null && sender.ToString() == "Initial")
                {
                    //不提示
                }
                else if (e != null && sender != null)
                {
                    ShowTiShi("查询成功", "学校特色项目管理", "1");
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "学校特色项目管理", "3");
                }
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void btn_XinZeng_Click(object sender, EventArgs e)
        {
            //界面显示
            DialogResult result = MessageHelper.AddBoxShow("添加特色项目", GetLocationEvent(), GetSizeEvent(), this);
            // After an add, a null sender re-queries with page -1 and the pager moves to the last
            // page.
            if (result == DialogResult.OK)
            {
                btn_ChaXun_Click(null, null);
            }
        }

        /// <summary>
        /// 删除+
        /// </summary>
        private void btn_ShanChu_Click(object sender, EventArgs e)
        {
            try
            {
                //删除
                string CanshuResult = GetClientInfo("删除");
                // A non-empty result is a permission or empty-selection message, shown as a type
                // "2" notice before any confirmation.
                if (CanshuResult.Length > 0)
                {
                    ShowTiShi(CanshuResult, "学校特色项目管理", "2");
                    return;
                }
                // Asks for confirmation through a "|2" type box placed with the host's location
                // and size.
                DialogResult result = MessageHelper.BoxShow("学校特色项目管理|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);

                // Only Cancel stops here; any other dialog result goes on to the delete.
                if (result == DialogResult.Cancel)
                {
                    return;
                }

                //查询
                int PageIndex = 1;//查询第一页
                // Both objects are sent: the ID list to delete, and the filter, so the service can
                // return page 1 of the refreshed list in the same reply.
                string attributesList = JsonSerializer.DataContractJsonSerialize(p_ProjectAttr_ShanChu);
                string attributes = JsonSerializer.DataContractJsonSerialize(p_ProjectAttr_ChaXun);

                string e_attr = JiaJieMi.EncodeStr(attributes);
                // Uses the maxQueryNum field as the last query or the constructor left it.
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(PageIndex.ToString());

                //获取查询参数
                string e_strList = JiaJieMi.EncodeStr(attributesList);

                //服务器连接
                string project = ServicesAPI.Connect(proxy =>
                {
                    return proxy.ShanChu_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList, e_attr, e_maxQueryNum, e_pageIndex);
                });

                if (project.Contains("ERROR:"))
                {
                    ShowTiShi(project.Substring(6), "学校特色项目管理", "3");
                }
                else
                {
                    // The grid is rebound at page 1 after a successful delete.
                    Refresh_datagridView(project, PageIndex);
                    ShowTiShi("删除成功", "学校特色项目管理", "1");
                }
                return;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    ShowTiShi("删除失败,请稍后重试", "学校特色项目管理", "3");
                }
            }
        }

        /// <summary>
        /// 查看、修
        /// </summary>
        private void dataGridView_Project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row. Cell clicks on data rows are handled here, and
                // the header click is handled further down.
                if (e.RowIndex >= 0)
                {
                    //全选选择与取消  
                    if (e.ColumnIndex == 0)
                    {
                        // Toggles the row: "NoChecked" gets the checked image, "Checked" gets the
                        // plain image, and any other value is left as it is. IFAllSelectState then
                        // updates the header.
                        string statucCell = dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value.ToString();
                        if (statucCell == "NoChecked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框_选中;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "Checked";
                        }
                        else if (statucCell == "Checked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "NoChecked";

                        }
                        IFAllSelectState();
                    }

                    //修改
                    if (dataGridView_Project.Columns[e.ColumnIndex].Name == "Function")
                    {
                        //判断权限：只能修改自己创建的匹配项
                        if (roleid.Equals("r001") == false && roleid.Equals("r006") == false)
                        {
                            // The same rules as for delete: outside r001 and r006, a project with
                            // no county and no school cannot be edited, and r007 also cannot edit
                            // a project with a county but no school.
                            if (dataGridView_Project.Rows[e.RowIndex].Cells["CountyName"].Value == null && dataGridView_Project.Rows[e.RowIndex].Cells["SchoolName"].Value == null)
                            {
                                ShowTiShi("无权限修改上级创建的项目", "学校特色项目管理", "2");
                                return;
                            }
                        }
                        if (roleid.Equals("r007"))
                        {
                            if (dataGridView_Project.Rows[e.RowIndex].Cells["CountyName"].Value != null && dataGridView_Project.Rows[e.RowIndex].Cells["SchoolName"].Value == null)
                            {
                                ShowTiShi("无权限修改上级创建的项目", "学校特色项目管理", "2");
                                return;
                            }
                        }

                        // The dialog title holds the ID and name separated by "|". On OK the
                        // re-query uses "XiuGai" so the grid stays on the current page.
                        DialogResult result = MessageHelper.AddBoxShow("修改特色项目|" + dataGridView_Project.Rows[e.RowIndex].Cells["ProjectID"].Value + "|" + dataGridView_Project.Rows[e.RowIndex].Cells["ProjectName"].Value, GetLocationEvent(), GetSizeEvent(), this);
                        if (result == DialogResult.OK)
                        {
                            btn_ChaXun_Click("XiuGai", null);
                        }
                    }

                    //单元属性
                    if (dataGridView_Project.Columns[e.ColumnIndex].Name == "AttributeManager")
                    {
                        // Reset on each click. Rows the role may not edit open read-only here
                        // rather than being refused.
                        IFOnlyChaKan = false;
                        //判断权限：只能修改自己创建的匹配项
                        if (roleid.Equals("r001") == false && roleid.Equals("r006") == false)
                        {
                            if (dataGridView_Project.Rows[e.RowIndex].Cells["CountyName"].Value == null && dataGridView_Project.Rows[e.RowIndex].Cells["SchoolName"].Value == null)
                            {
                                IFOnlyChaKan = true;
                            }
                        }
                        if (roleid.Equals("r007"))
                        {
                            if (dataGridView_Project.Rows[e.RowIndex].Cells["CountyName"].Value != null && dataGridView_Project.Rows[e.RowIndex].Cells["SchoolName"].Value == null)
                            {
                                IFOnlyChaKan = true;
                            }
                        }

                        AjustUI("SchoolProjectAttributesManager");
                    }
                }

                //全选选择与取消  
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    // Flips the flag, then applies it to every row. The header text is set inside
                    // the loop, so with no rows only the flag changes.
                    IFAllSelect = !IFAllSelect;
                    for (int i = 0; i < dataGridView_Project.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dataGridView_Project.Rows[i].Cells[0].Value = Resources.复选框_选中;
                            dataGridView_Project.Rows[i].Cells["Select"].Value = "Checked";
                            dataGridView_Project.Columns["Check"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dataGridView_Project.Rows[i].Cells[0].Value = Resources.复选框;
                            dataGridView_Project.Rows[i].Cells["Select"].Value = "NoChecked";
                            dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    ShowTiShi("修改失败,请稍后重试", "学校特色项目管理", "3");
                }
            }
        }

        /// <summary>
        /// 判断全选是否要修改状态
        /// </summary>
        private void IFAllSelectState()
        {
            // Looks for any checked row. If there is none, the flag and header are reset so that
            // the next header click selects all; if some remain checked, the flag is kept.
            string yes = "否";
            foreach (DataGridViewRow item in dataGridView_Project.Rows)
            {
                if (item.Cells["Select"].Value.ToString() == "Checked")
                {
                    yes = "是";
                    break;
                }
            }
            if (yes == "否")
            {
                IFAllSelect = false;
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
            }
        }
        
        /// <summary>
        /// Title and type are joined with "|". Callers pass "1" for success, "2" for notices and
        /// "3" for failures, and each call invokes GetLocationEvent and GetSizeEvent.
        /// </summary>
        private void ShowTiShi(string content, string Title = "学校特色项目管理", string tishi = "3")
        {
            MessageHelper.BoxShow(Title + "|" + tishi,content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        //设置datagridview行号
        private void dataGridView_Project_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)//设置序号
        {
            // The numbers start at 1 on each page because they come from the row index.
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                // object.Equals compares boxed ints, so the first paint, where the cell is still
                // null, always writes the value.
                dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }

            //复选框列居中
            dataGridView_Project.Rows[e.RowIndex].Cells["Check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        #region 重写父类方法
        /// <summary>
        /// Read when the window handle is created. The flag is ORed into the base extended style,
        /// so the styles already set there are kept.
        /// </summary>
        protected override CreateParams CreateParams
        { //重写父类方法
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //加入双缓冲是解决图片拖动时闪烁的问题
                return cp;
            }
        }
        #endregion

        #endregion

        #region 右边隐藏菜单

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        #endregion

        #region 鼠标响应特效

        #region 三级联动特效

        /// <summary>
        /// Reloads the school combo for the chosen county.
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            string e_orgID;
            List<organization> list = new List<organization>();
            try
            {

            // Through ValueMember this is the OrganID of the chosen county.
            string OrgID = cb_County.SelectedValue.ToString().Trim();

            // The "-1" placeholder gives a school list holding only "全部", without calling the
            // service.
            if (OrgID == "-1")//选择全部
            {
                organization Zi = new organization { OrganID = "-1", OrganName = "全部" };
                list.Insert(0, Zi);
                cb_School.DataSource = list;
                cb_School.SelectedIndex = 0;
            }
            else
            {
                //id进行加密
                e_orgID = JiaJieMi.EncodeStr(OrgID);


                // The service returns the schools of this county as a JSON list of organization
                // objects.
                string backMessage = ServicesAPI.Connect(proxy =>
                {
                    return proxy.InitOrg_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_orgID);
                });
                // On an error reply, the school combo keeps its previous list.
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring(6), "学校特色项目管理", "3");

                }
                else
                {
                    list = JsonSerializer.DataContractJsonDeserialize<List<organization>>(backMessage);
                    organization Zi = new organization { OrganID = "-1", OrganName = "全部" };
                    // "全部" is put first so that GetClientInfo sends a null school ID until a
                    // school is picked.
                    list.Insert(0, Zi);
                    cb_School.DataSource = list;
                    cb_School.SelectedIndex = 0;
                }
            }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "学校特色项目管理", "3");
                }
                else
                {
                    ShowTiShi("学校加载失败,请稍后重试", "学校特色项目管理", "3");
                }
            }
        }


        //设置datagridview行号
        private void dataGridView_Project_RowPostPaint_1(object sender, DataGridViewRowPostPaintEventArgs e)//设置序号
        {
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                // The number is the row index plus one; for example, row index 4 shows 5.
                dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            //复选框列居中
            dataGridView_Project.Rows[e.RowIndex].Cells["Check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        #endregion

        #region 按钮响应特效

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            // The MouseEnter handlers show the hover image and the MouseLeave handlers restore the
            // image that InitImage loads.
            pictureBox2.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            pictureBox2.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void pic_tianjia_MouseEnter(object sender, EventArgs e)
        {
            pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-悬停点击", "png");
        }

        private void pic_tianjia_MouseLeave(object sender, EventArgs e)
        {
            pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-原", "png");
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
        }

        private void pictureBox1_MouseLeave_1(object sender, EventArgs e)
        {
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        #endregion

        #endregion

        #region 关闭业务

        /// <summary>
        /// 关闭业务
        /// </summary>
        private void SchoolProjectManager_FormClosed(object sender, FormClosedEventArgs e)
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
