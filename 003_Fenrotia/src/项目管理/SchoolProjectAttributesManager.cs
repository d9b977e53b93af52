/*
 * Shows the attribute rows of one school project in a paged grid and lets the user add, edit and
 * batch-delete them through a remote service. Load parses the project ID and name out of Title,
 * refreshes the encoded credentials, sets up the embedded pager and runs a first query. Every
 * service call sends the encoded credentials plus the encoded JSON of p_ProjectAttr_ChaXun, which
 * GetClientInfo rebuilds before each query or delete. Replies go to Refresh_datagridView, which
 * binds the rows and updates the pager. Message boxes, dialogs and the return button all depend on
 * the host subscribing GetLocationEvent, GetSizeEvent and CloseFormEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AlviLio;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.ViewModels;

using AlneDor.Helper;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;
using Fenrotia.Properties;

namespace Fenrotia.项目管理
{
    //学校特色项目内容管理窗口
    public partial class SchoolProjectAttributesManager : Form
    {
       
        #region 变量

        //加密账号信息
        public static string e_strSign = string.Empty;
        /// <summary>
        /// These encoded values are static, so every instance of this form shares them; each Load
        /// overwrites them with the current account before queries use them.
        /// </summary>
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        #region 事件

        /// <summary>
        /// The host supplies the position and size used to place message boxes and dialogs.
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();
        public delegate System.Drawing.Size GetSizeDelegate();
        /// <summary>
        /// Both events are invoked with no null check by ShowTiShi and the dialog calls, so the
        /// host must subscribe them before the form shows any message.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;


        /// <summary>
        /// Raised by the return button before the form closes and disposes itself; it too must have
        /// a subscriber.
        /// </summary>
        public delegate void CloseFormDelegate();
        // 关闭Form的事件
        public event CloseFormDelegate CloseFormEvent;
        #endregion

        //是否只是查看状态
        public bool IFOnlyChaKan = false;

        //从传过来的字符串中获取Title、项目ID和项目名
        public string Title = "提示信息";
        //当前登录用户账号
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();

        /// <summary>
        /// The role ID chooses which combo-box branch InitialCombo runs and is also sent in every
        /// query.
        /// </summary>
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();

        //点击查询按钮时最大的查询个数
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        //分页插件窗口
        PageDevice FrmFenYe = new PageDevice();
        #endregion

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event.
        /// </summary>
        public SchoolProjectAttributesManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set from Title during Load; it becomes ProgectID in each query and is passed on to the
        /// add dialog.
        /// </summary>
        private string ID = string.Empty;
        /// <summary>
        /// Holds the most recent query filter, and the pager reuses it, so a page change keeps the
        /// filter of the last query or delete.
        /// </summary>
        AlneDor.Attributes.ProjectAttributesSchool_ChaXun p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributesSchool_ChaXun();
        AlneDor.Attributes.ProjectAttributesSchool_ShanChu p_ProjectAttr_ShanChu = new AlneDor.Attributes.ProjectAttributesSchool_ShanChu();
        //窗口初始化方法
        private void SchoolProjectManager_Load(object sender, EventArgs e)
        {
            // Images are set first, so the buttons are drawn before the first service call blocks
            // the UI thread.
            InitImage();

            //title字符串中包含项目ID，信息间以|(竖线)分割，第一个是窗口标题，第二个是项目ID，第三个是项目名
            var titleLine = Title.Split('|');
            // Title must hold at least three pipe-separated parts, for example "标题|P01|精读一本书"; the
            // default "提示信息" has only one, so the caller must set Title before showing the form.
            ID = titleLine[1];
            lab_ProjectName.Text = titleLine[2];


            //每次页面加载都先更新加密账号信息，不然有可能会报错
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            //项目管理datagridview初始化
            dataGridView_Project.AutoGenerateColumns = false;
            dataGridView_Project.EnableHeadersVisualStyles = false;

            
            // View-only mode hides add and delete, moves the return button into the add button's
            // slot at x=96, and hides the edit link and checkbox columns.
            if (IFOnlyChaKan)
            {
                pic_tianjia.Visible = false;
                pictureBox1.Visible = false;
                btn_Return.Location = pic_tianjia.Location;
                dataGridView_Project.Columns["Function"].Visible = false; ;
                dataGridView_Project.Columns["Check"].Visible = false;
               

            }
            else
            {
                pic_tianjia.Visible = true;
                pictureBox1.Visible = true;
                dataGridView_Project.Columns["Function"].Visible = true;
                dataGridView_Project.Columns["Check"].Visible = true;

            }

           
            //分页插件功能初始化
            InitialFenYe();
            //查询按钮功能初始化
            btn_ChaXun_Click("Initial", null);

        }
       

        // 界面初始化图片
        private void InitImage()
        {
            // Stretch layout is set before the images are assigned, so each image fills its box.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_tianjia.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Return.BackgroundImageLayout = ImageLayout.Stretch;



            // The images are looked up by name, and these "-原" names are the same ones the
            // mouse-leave handlers put back.
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");

            pictureBox2.BackgroundImage= ImageHelper.GetImage("查询-原", "png");
            pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-原", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
            btn_Return.BackgroundImage = ImageHelper.GetImage("35返回项目列表-原", "png");

        }

        //查询初始化方法
        private void InitialCombo()
        {
            //服务端初始化查询需要的参数
            try
            {
                // The "-1" / "全部" entry is the same sentinel that cb_County_SelectedIndexChanged
                // checks to skip the server lookup.
                organization AllSelect = new organization { OrganID = "-1", OrganName = "全部" };
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_FunctionName = JiaJieMi.EncodeStr("按学年");
                // Requests the organisation data for the user, with the function name "按学年"
                // encoded like every other argument.
                string backMessage = ServicesAPI.Connect(proxy =>
                    proxy.InitResultInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin, e_FunctionName)
                    );
                // Any reply containing "ERROR:" counts as a failure; otherwise the reply is JSON
                // for ResultByOrganInfo.
                if (!backMessage.Contains("ERROR:"))
                {
                    // Each role gets different combos: in this branch the county can be chosen
                    // with 全部 first and the school list holds only 全部; in the next, only the
                    // school can be chosen; in the third, all three are locked; for any other role
                    // the combos are left as they are.
                    if (roleid == "r001")
                    {
                        ResultByOrganInfo ob = backMessage.DataContractJsonDeserialize<ResultByOrganInfo>();
                        List<string> city = new List<string>();
                        city.Add(ob.city);
                        cb_City.DataSource = city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;
                        ob.countyList.Insert(0, AllSelect);
                        cb_County.DataSource = ob.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = true;
                        List<organization> school = new List<organization>();
                        school.Insert(0, AllSelect);
                        cb_School.DataSource = school;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = true;
                    }
                    else if (roleid == "r002")
                    {
                        ResultByOrganInfo ob = backMessage.DataContractJsonDeserialize<ResultByOrganInfo>();
                        List<string> city = new List<string>();
                        city.Add(ob.city);
                        cb_City.DataSource = city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;

                        cb_County.DataSource = ob.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;

                        ob.schoolList.Insert(0, AllSelect);
                        cb_School.DataSource = ob.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = true;
                    }
                    else if (roleid == "r007")
                    {
                        ResultByOrganInfo ob = backMessage.DataContractJsonDeserialize<ResultByOrganInfo>();
                        List<string> city = new List<string>();
                        city.Add(ob.city);
                        cb_City.DataSource = city;
                        cb_City.SelectedIndex = 0;
                        cb_City.Enabled = false;

                        cb_County.DataSource = ob.countyList;
                        cb_County.SelectedIndex = 0;
                        cb_County.Enabled = false;

                        cb_School.DataSource = ob.schoolList;
                        cb_School.SelectedIndex = 0;
                        cb_School.Enabled = false;
                    }
                }
                else
                {
                    ShowTiShi("数据初始化失败，请切换页面后重试", "2");
                }
            }
            catch (Exception ex)
            {
                //这里主要是对连接超时时弹出消息提醒进行的定制
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "2");
                }
            }
        }

        //分页插件初始化
        private void InitialFenYe()
        {
            //调用分页委托

            //分页界面的初始化，设置窗口级别，添加到panel_FenYe容器内
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel set to false before it can be added as a child control of
            // a panel.
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            //设置分页界面的大小
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            //设置窗口位置和缩放属性
            FrmFenYe.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            //绑定分页插件的时间，刷新datagridview
            FrmFenYe.myevent += new Fenrotia.PageDevice.mydelegate(Refresh_PageDevice);
            //显示窗口
            FrmFenYe.Show();
        }

        //被分页插件调用的方法
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Uses whatever query object GetClientInfo built last, so paging does not rebuild
                // the filter.
                string json = p_ProjectAttr_ChaXun.DataContractJsonSerialize();
                // Read again from Global.Items on each page change, unlike the maxQueryNum field,
                // which is fixed when the form is constructed.
                int maxCount = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = number;


                string e_attr = AlneDor.Helper.JiaJieMi.EncodeStr(json);
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxCount.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(number.ToString());
                // These locals hide the static encoded fields, so the pager always signs with
                // fresh values built from this instance's credentials.
                string e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);

                string backMessage = ServicesAPI.Connect(proxy =>
                             proxy.ChaXun_SchoolProjectAttributes(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    // The "ERROR:" prefix is stripped so that only the server's text is shown.
                    ShowTiShi("跳转页面失败，请切换页面重试\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // Passing false means an empty page shows the "没有符合条件的记录" box.
                Refresh_datagridView(backMessage, number, false);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("跳转页面失败，请切换功能页后重试", "3");
                }
            }
        }

        //datagridview显示函数
        private void Refresh_datagridView(string backMessage, int pageIndex, bool zhanshi = false)
        {
            try
            {
                // New data always starts unselected, so the header text and the select-all flag go
                // back to their initial state first.
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
                IFAllSelect = false;
                if (string.IsNullOrEmpty(backMessage.Trim()))
                {

                    // An empty or all-whitespace reply clears the grid by binding an empty list
                    // instead of leaving the old rows.
                    dataGridView_Project.DataSource = new List<SchoolProjectAttributesViewModel>();
                    if (zhanshi == false)
                    {
                        ShowTiShi("没有符合条件的记录", "2");
                    }
                    return;
                }
                List<SchoolProjectAttributesViewModel> lstUI = backMessage.DataContractJsonDeserialize<List<SchoolProjectAttributesViewModel>>();
                // Page count and total row count are taken from the first element only, so the
                // server must repeat them in each row it returns.
                int totalPage = lstUI.FirstOrDefault().PageCount.Value;
                int totalCount = lstUI.FirstOrDefault().DateCount.Value;
                FrmFenYe.GetTotalPage(totalPage);
                FrmFenYe.GetTotalCount(totalCount);
                // A page index of -1 means "go to the last page": with totalPage 5 the pager shows
                // page 5.
                if (pageIndex == -1)
                {
                    FrmFenYe.GetNowPage(totalPage);
                }
                else
                {
                    FrmFenYe.GetNowPage(pageIndex);
                }
                // AutoGenerateColumns is false, so only the designer columns with a
                // DataPropertyName are filled, including the hidden Select column bound to State.
                dataGridView_Project.DataSource = lstUI;
                dataGridView_Project.ClearSelection();
                
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "2");
                }
            }
        }

        //获取对应的服务器类
        private string GetClientInfo(string functionName)
        {
            #region 局部变量


            //提示信息
            string chuanRU = "";

            #endregion

            #region 访问数据库赋值

            // Returns an empty string when the request can go ahead and a message to show when it
            // cannot; "新增" and "修改" build nothing here.
            switch (functionName)
            {
                case "查询":

                    // A fresh query object is built each time, so no field from an earlier query
                    // carries over.
                    p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributesSchool_ChaXun();
                    p_ProjectAttr_ChaXun.ProgectID = ID;
                    p_ProjectAttr_ChaXun.UserLogIn = strUserLogin;
                    p_ProjectAttr_ChaXun.RoleID = roleid;


                    break;
                case "新增":
                    break; 
                case "修改":
                    break;
                case "删除":
                    p_ProjectAttr_ShanChu = new AlneDor.Attributes.ProjectAttributesSchool_ShanChu();
                    p_ProjectAttr_ShanChu.deleteList=new List<deleteModel>();
                    
                    foreach (DataGridViewRow item in dataGridView_Project.Rows)
                    {

                        // Row selection is read from the hidden Select cell, not from the checkbox
                        // image.
                        if (item.Cells["Select"].Value.ToString() == "Checked")
                        {
                           
                            deleteModel m = new deleteModel();
                            // Each selected row adds one AttributeID/ProjectID pair to the delete
                            // list.
                            m.AttributeID = item.Cells["AttributeID"].Value.ToString();
                            m.ProjectID = item.Cells["ProjectID"].Value.ToString();
                            p_ProjectAttr_ShanChu.deleteList.Add(m);
                        }

                    }
                    if (p_ProjectAttr_ShanChu.deleteList.Count() == 0)
                    {
                        // A non-empty return value tells btn_ShanChu_Click to show this text and
                        // stop before asking for confirmation.
                        return "请选择需要删除的项目内容";
                    }
                    // The query object is rebuilt as well, because the delete call also sends it
                    // so the server can return the refreshed list.
                    p_ProjectAttr_ChaXun = new AlneDor.Attributes.ProjectAttributesSchool_ChaXun();
                    p_ProjectAttr_ChaXun.ProgectID = ID;
                    p_ProjectAttr_ChaXun.UserLogIn = strUserLogin;
                    p_ProjectAttr_ChaXun.RoleID = roleid;

                    break;
               
            }
           
            #endregion

            return chuanRU;
        }

        //查询按钮判断
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            try
            {
                //sender的值为空则表示是刷新页面查询，否则表示是查询界面按钮查询
                //掩飾按鈕查詢的話將分頁停留在當前界面否則講分頁置為第1頁

                #region 拼接查询的信息
                string strCheck = GetClientInfo("查询");
                #endregion

                #region 连接服务端，拉取信息

                string backMessage = string.Empty;

                // The page to request depends on the caller: null (after an add) gives -1 for the
                // last page, a Button or "Initial" gives 1, "XiuGai" keeps the pager's current
                // page, and any other sender, such as the query picture box, stays at 1.
                int number = 1;
                if (sender == null)
                {
                    number = -1;
                }
                else if (sender.GetType().Name == "Button")
                {
                    number = 1;
                }
                else if (sender.ToString() == "Initial")
                {
                    number = 1;
                }
                else if (sender.ToString() == "XiuGai")
                {
                    // After an edit, the page the user was on is requested again, for example page
                    // 3 stays page 3.
                    int nowPage = FrmFenYe.NowPage();
                    if (nowPage != number)
                    {
                        number = nowPage;
                    }
                }
                string json = p_ProjectAttr_ChaXun.DataContractJsonSerialize();
                string e_attr = AlneDor.Helper.JiaJieMi.EncodeStr(json);
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(number.ToString());
                // Uses the static encoded credentials that Load refreshed, not values built
                // freshly here.
                backMessage = ServicesAPI.Connect(proxy =>
                           proxy.ChaXun_SchoolProjectAttributes(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex));
                #endregion

                #region 解析返回的信息，进行展示

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring(6), "2");
                }
                else
                {
                    // On the first load an empty result stays silent; any other empty result shows
                    // the "no records" box.
                    if (sender !=null && sender.ToString() == "Initial")
                    {
                        Refresh_datagridView(backMessage, number,true);
                    }
                    else
                    {
                        Refresh_datagridView(backMessage, number,false);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "2");
                }
            }
        }
        
        //新增按钮
        private void btn_XinZeng_Click(object sender, EventArgs e)
        {
            // The add dialog gets the same pipe format this form expects in Title: caption,
            // project ID and project name.
            DialogResult result = MessageHelper.AddBoxShow("添加特色项目内容|" + ID + "|" + lab_ProjectName.Text, GetLocationEvent(), GetSizeEvent(), this);
            if (result == DialogResult.OK)
            {
                // A null sender makes the query ask for page -1, so the pager moves to the last
                // page.
                btn_ChaXun_Click(null, null);
            }
        }
    
        //批量删除按钮
        private void btn_ShanChu_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills the delete list from the checked rows; if no row is checked it returns a
                // message and nothing is sent.
                string chuanRu = GetClientInfo("删除");
                if (chuanRu.Length > 0)
                {
                    ShowTiShi(chuanRu, "2");
                    return;
                }


                // Only Cancel stops the delete; any other result goes ahead.
                DialogResult result = MessageHelper.BoxShow("学校特色项目内容管理|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
                if (result == DialogResult.Cancel)
                {
                    return;
                }

                // After a delete the list is always reloaded from page 1.
                int number = 1;
                string json = p_ProjectAttr_ShanChu.DataContractJsonSerialize();
                string ChaXunjson = p_ProjectAttr_ChaXun.DataContractJsonSerialize();
                string e_attr = AlneDor.Helper.JiaJieMi.EncodeStr(ChaXunjson);
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(number.ToString());
                string e_strList = AlneDor.Helper.JiaJieMi.EncodeStr(json);

                // The delete list and the query are sent in one call, and the reply is the
                // refreshed list in the same format as a query reply.
                string backMessage = ServicesAPI.Connect(proxy =>
                            proxy.ShanChu_SchoolProjectAttribute(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList, e_attr, e_maxQueryNum, e_pageIndex));


                #region 解析返回的信息，进行展示

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring(6), "2");
                }
                else
                {
                    // Passing true keeps an empty list after deletion from showing "没有符合条件的记录"
                    // before the success box.
                    Refresh_datagridView(backMessage, number,true);
                    ShowTiShi("删除成功", "1");
                }
                #endregion
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("删除失败,请稍后重试", "2");
                }
            }
        }

        //datagridview的单元格点击事件，用于修改和检查
        private void dataGridView_Project_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                #region 根据点击的行数和列数来选择不同的操作
                if (e.RowIndex >= 0)
                {
                    // Column 0 is the frozen Check image column; in view-only mode it is hidden
                    // and cannot be clicked.
                    if (e.ColumnIndex == 0)
                    {
                        string state = dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value.ToString();
                        // The image and the hidden state are switched together; a state other than
                        // "NoChecked" or "Checked" leaves the row unchanged.
                        if (state == "NoChecked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框_选中;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "Checked";
                        }
                        else if (state == "Checked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "NoChecked";
                        }
                        
                        // Unchecking the last checked row resets the select-all header.
                        IFAllSelectState();
                    }
                    
                    //当操作列点击修改时触发修改窗口
                    if (dataGridView_Project.Columns[e.ColumnIndex].Name == "Function")
                    {
                        // Eight row fields are joined with pipes in a fixed order after the
                        // caption, so any reordering here must also be made in the dialog that
                        // splits them by position.
                        DialogResult result = MessageHelper.AddBoxShow("修改特色项目内容|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["ProjectID"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["ProjectName"].Value + "|" + 
                            dataGridView_Project.Rows[e.RowIndex].Cells["AttributeID"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["AttributeName"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["AttributeValueType"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["AttributeValueRange"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["AttributeValueIFNull"].Value + "|" +
                            dataGridView_Project.Rows[e.RowIndex].Cells["TiShi"].Value,
                          GetLocationEvent(), GetSizeEvent(), this);
                        if (result == DialogResult.OK)
                        {
                            // "XiuGai" makes the query reload the current page, not page 1.
                            btn_ChaXun_Click("XiuGai", null);
                        }
                    }
                    
                }
                #endregion

                #region 操作行为标题栏全选按钮
                // A click on the header cell of column 0 switches every row between checked and
                // unchecked, and changes the header text to match.
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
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
                #endregion
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("修改失败,请稍后重试", "2");
                }
            }
        }

        /// <summary>
        /// True only after the header's select-all; a refresh clears it, and IFAllSelectState
        /// clears it once no row is checked.
        /// </summary>
        private bool IFAllSelect = false;
        //变更全选标志
        private void IFAllSelectState()
        {
            // This only ever clears the flag; checking every row by hand does not set it.
            string state = "否";
            foreach (DataGridViewRow item in dataGridView_Project.Rows)
            {
                if (item.Cells["Select"].Value.ToString() == "Checked")
                {
                    state="是";
                    break;
                }

            }
            if (state == "否")
            {
                IFAllSelect = false;
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
            }

        }

        //展示提示信息的方法，出现框框的提示消息
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The code after the pipe in the caption is passed straight through to MessageHelper,
            // which chooses how the box looks.
            MessageHelper.BoxShow("项目内容管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this,false);
        }

        //datagridview引发的绘画事件，用于绘画序号
        private void dataGridView_Project_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The sequence number comes from the row index on each paint, so numbering restarts at
            // 1 on every page.
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // The Check column's images are centred on each paint, since the column has no centred
            // style of its own.
            dataGridView_Project.Rows[e.RowIndex].Cells["Check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void text_name_TextChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        //不产生dataridview的闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                var parames = base.CreateParams;
                parames.ExStyle |= 0x02000000; // turn on WS_EX_COMPOSITED
                return parames;
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
            
        }

        

        

        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {

            List<organization> schol_list = new List<organization>();
            // SelectedValue comes from the ValueMember OrganID of the bound organisation list.
            string orgID = cb_County.SelectedValue.ToString().Trim();

            // With the "-1" sentinel selected, no server call is made and the school list holds
            // only 全部.
            if (orgID == "-1")
            {
                organization AllSelect = new organization { OrganID = "-1", OrganName = "全部" };
                schol_list.Insert(0, AllSelect);
                cb_School.DataSource = schol_list;
                cb_School.SelectedIndex = 0;

                return;
            }
            string e_orgID = AlneDor.Helper.JiaJieMi.EncodeStr(orgID);
            // Fetches the schools of the chosen county; an error leaves the school combo
            // unchanged.
            string backMessage = ServicesAPI.Connect(proxy =>
           proxy.InitOrg_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_orgID)
           );
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring(6), "2");
                return;
            }
            else
            {
                schol_list = backMessage.DataContractJsonDeserialize<List<organization>>();
            }
            // 全部 is always the first school entry, so SelectedIndex 0 means "all schools".
            organization allSelect = new organization { OrganID = "-1", OrganName = "全部" };
            schol_list.Insert(0, allSelect);
            cb_School.DataSource = schol_list;
            cb_School.SelectedIndex = 0;

        }

        private void dataGridView_Project_RowPostPaint_1(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                // The sequence number follows the row's index on the current page, so row index 0
                // shows 1 and row index 9 shows 10.
                dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            dataGridView_Project.Rows[e.RowIndex].Cells["Check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void btn_Return_Click(object sender, EventArgs e)
        {
            // The host is told before the form closes, so it can show its previous page; the call
            // throws if no handler is subscribed.
            CloseFormEvent();

            this.Close();
            // The form disposes itself, so this instance must not be shown again after returning.
            this.Dispose();
        }

        /// <summary>
        /// Each hover pair swaps between a "-悬停点击" image on enter and the matching "-原" image set
        /// in InitImage on leave.
        /// </summary>
        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Same hover swap for the return button, using the image names of the
        /// return-to-project-list button.
        /// </summary>
        private void btn_Return_MouseEnter(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("35返回项目列表-悬停点击", "png");
        }

        private void btn_Return_MouseLeave(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("35返回项目列表-原", "png");
        }

        private void SchoolProjectAttributesManager_FormClosed(object sender, FormClosedEventArgs e)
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
