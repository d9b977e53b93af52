/*
 * Manages user accounts on one screen: it queries, pages, edits, deletes, imports and exports
 * users through ServicesAPI calls and shows the rows in dgv_Record, with an embedded PageDevice
 * for paging. Load encodes the stored credentials into the e_ fields that every service call
 * sends, places the buttons by role ID and fills the combo boxes, whose SelectedIndexChanged
 * handlers narrow the filter from role to county or school, then to grade and class. Each query
 * rebuilds ChaXunAttributes from the controls, and paging, export and the refresh after an import
 * reuse that last filter. File work runs as a ProcessOperator DoWork step plus a completion step
 * that checks for "ERROR:" replies and starts the next step. The host must subscribe
 * GetLocationEvent and GetSizeEvent, because every notice and dialog calls them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using AlviLio;
using AlneDor.ViewModels;
using Inbar.Core.Json;
using System.Net.NetworkInformation;
using AlneDor;
using System.Runtime.InteropServices;
using AlneDor.Attributes;
using AlneDor.Helper;

namespace Fenrotia
{
    public partial class UserManager : Form
    {
        /// <summary>
        /// Only builds the designer controls. Encoding the credentials, laying out the buttons and
        /// loading data all wait for the Load event.
        /// </summary>
        public UserManager()
        {
            InitializeComponent();
        }
        //显示窗体的位置
        public event GetLocationDelegate GetLocationEvent;
        /// <summary>
        /// Delegate type for GetLocationEvent, which every MessageHelper dialog and ShowTiShi call
        /// invokes to place the popup. With no subscriber, the invoke throws
        /// NullReferenceException.
        /// </summary>
        public delegate Point GetLocationDelegate();
        //获取Form的大小
        public event GetSizeDelegate GetSizeEvent;
        //返回的结果
        public event FormReturnDelegate FormReturnEvent;

        //存储用户登录名
        private string strRole = Global.Items.ContainsKey("UserLogin") ? Global.Items["RoleID"].ToString() : "";
        /// <summary>
        /// These session values are read from Global.Items once, when the form is constructed, so
        /// later changes to Global.Items are not seen. A missing key gives an empty string rather
        /// than an exception.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        //存储密码
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        //存储mac地址
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        //存储ClientVer版本号
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        //存储机构ID
        private string strOrganID = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        //角色ID
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

        //Combox集合
        List<classes> ComboList = new List<classes>();
        //查询列表中传递的变量
        UserAttribute_ChaXun ChaXunAttributes = new UserAttribute_ChaXun();
        //修改用户信息中的传递变量
        UserAttribute_XuiGai p_Attr_BianJi = new UserAttribute_XuiGai();

        //加密后的登录令牌
        string e_strSign = string.Empty;
        //加密后的用户登录名	
        string e_strUserLogin = string.Empty;
        //加密后的密码			
        string e_strPassword = string.Empty;
        //加密后的版本号			
        string e_strClientVer = string.Empty;
        //加密后的Mac地址	
        string e_strMac = string.Empty;

        //删除账号集合
        List<user> ShanChuList = new List<user>();
        //窗体是否加载完
        private bool IFShown = true;
        //按钮功能名称
        private string FunctionName = string.Empty;
        //文件路径
        private string path = string.Empty;

        //全部选择的状态
        private bool IFAllSelect = false;
        //保存数据返回的状态为true
        private bool IFSuccess = false;
        //下载模板路径
        private string DownLoadTempPath = string.Empty;

        //学校建集合
        private List<Register_ChaXunViewModel> schoollist = new List<Register_ChaXunViewModel>();
        //机构集合
        private List<Register_ChaXunViewModel> addresslist = new List<Register_ChaXunViewModel>();
        //教育局的地址机构的集合
        private List<Register_ChaXunViewModel> dizhilist = new List<Register_ChaXunViewModel>();
        //分页控件
        public PageDevice FrmFenYe = new PageDevice();
        //分页加载的数量
        private int ValueNum = 0;
        //文件上传下载的窗体
        private FileUpAndDown frmFileUpAndDown = null;
        //导入的角色名称
        private string DaoRuRoleName = string.Empty;
        //学校的班级集合
        List<classes> SchoolClassList = new List<classes>();
        //导出文件保存路径
        private string Path = string.Empty;

        /// <summary>
        /// Load prepares the encoded credentials, the images, the role-dependent layout, the combo
        /// boxes and the pager, in that order. The credentials come first because InitialCombo
        /// already calls the service with e_strUserLogin.
        /// </summary>
        private void OrganInfoManager_Load(object sender, EventArgs e)
        {
            // The sign is computed from the plain login, password, version and MAC and then
            // encoded. The e_ fields stay empty strings until this runs, and every later
            // User_ChaXun, User_ShanChu and User_DaoChu call passes them.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            //初始化图片
            InitImage();
            //取消线程安全类
            Control.CheckForIllegalCrossThreadCalls = false;
            //DataGridView不自动创建列
            dgv_Record.AutoGenerateColumns = false;
            //取消DataGridViewColumn不同样式
            dgv_Record.EnableHeadersVisualStyles = false;
            //初始化年级班级tab选项卡
            if (roleid == "r007")
            {
                // Grade and class filters are shown only for role r007. For other roles these
                // combos stay hidden and GetclientInfo never reads them.
                cb_Grade.Visible = true;
                cb_Class.Visible = true;
                lab_Grade.Visible = true;
                lab_Class.Visible = true;
            }
            //初始化下拉框combox
            InitialCombo();
            //初始化分页控件
            InitialFenYe();

            //判断是否显示导入学习管理员的按钮
            if (roleid == "r001" || roleid == "r006")//教育局管理员显示
            {
                // Roles r001 and r006 get the school-administrator import button in the fourth
                // slot of the button row. The row slots are at x = 18, 94, 170 and 260, all at y =
                // 96.
                btn_DaoRu.Visible = true;
                btn_OK_ChaXun.Location = new Point(18, 96);
                button1.Location = new Point(94, 96);
                btn_OK_Delete.Location = new Point(170, 96);
                btn_DaoRu.Location = new Point(260, 96);
            }
            else if (roleid == "r007")//学校管理员显示
            {
                // Role r007 loses the add-user button and gets the student import and template
                // download buttons. Delete then moves up into the second slot at x = 94.
                button1.Visible = false;
                pic_daoru.Visible = true;
                btn_DownloadTemp.Visible = true;
                btn_OK_ChaXun.Location = new Point(18, 96);
                btn_OK_Delete.Location = new Point(94, 96);
                pic_daoru.Location = new Point(184, 96);
                btn_DownloadTemp.Location = new Point(260, 96);
            }

            //用户导出--------------------------
            //判断是否显示导出按钮
            if (roleid == "r001" || roleid == "r002")
            {
                //教育局管理员显示
                btn_DaoChu.Left = btn_OK_Delete.Left + btn_OK_Delete.Width + 6;
                // The export button is placed 6 px to the right of the delete button. For r002,
                // delete keeps its designer Left of 170 and Width of 84, so export lands at 260.
                btn_DaoChu.Visible = true;
            }
            else if (roleid == "r007")
            {
                //学校管理员显示
                btn_DaoChu.Left = btn_DownloadTemp.Left + btn_DownloadTemp.Width + 6;
                // For r007 the template button was moved to Left 260 and is 84 wide, so the export
                // button lands at 260 + 84 + 6 = 350.
                btn_DaoChu.Visible = true;
            }
            //用户导出--------------------------

            //地区位置切换，教育局显示地市区县
            if (roleid == "r001")
            {
                // Role r001 swaps the county and school pickers so that county comes first. At the
                // designer coordinates, the county label and box end at (245, 21) and (281, 17) in
                // the first row. The school label and box end at (456, 21) and (492, 17) in the
                // same row.
                int top1 = lab_county.Top;
                int top2 = cbb_county.Top;
                lab_county.Top = label5.Top;
                cbb_county.Top = cbb_JiGou.Top;

                int left1 = label5.Left;
                int left2 = cbb_JiGou.Left;
                label5.Left = lab_county.Left;
                cbb_JiGou.Left = cbb_county.Left;
                lab_county.Left = left1;
                cbb_county.Left = left2;

                label5.Top = top1;
                cbb_JiGou.Top = top2;

                // These two lines override the Top values set just above and copy the county
                // controls' new tops (21 and 17). The school picker therefore ends in the first
                // row, not in the second.
                label5.Top = lab_county.Top;
                cbb_JiGou.Top = cbb_county.Top;


                // The student-number field moves down to the login-name row, from Top 17 to Top
                // 58, and left by 8 px from 498 to 490. This frees the first-row slot that the
                // school picker now uses.
                label6.Top = label3.Top;
                txt_StuNo.Top = Txt_SstuId_ChaXun.Top;
                txt_StuNo.Left = txt_StuNo.Left - 8;

                lab_county.Visible = true;
                cbb_county.Visible = true;
            }
        }
        /// <summary>
        /// Win32 caret calls on a text box handle. The placeholder handlers use them to show the
        /// caret when a placeholder is cleared and to hide it when a placeholder is restored.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);
        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);

        /// <summary>
        /// Stretch layout makes each button image fill its PictureBox. The "-原" images set here are
        /// the resting state, which the MouseEnter, MouseMove and MouseLeave handlers swap with the
        /// "-悬停点击" images.
        /// </summary>
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            button1.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Delete.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DownloadTemp.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoRu.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_XuiGai.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            button1.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除用户-原", "png");
            pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-原", "png");
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载模板-原", "png");
            btn_DaoRu.BackgroundImage = ImageHelper.GetImage("导入学习管理员-原", "png");
            btn_OK_XuiGai.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        /// <summary>
        /// 初始化下拉单
        /// </summary>
        private void InitialCombo()
        {
            // Any exception in this method is swallowed without a notice, which leaves the combo
            // boxes unfilled.
            try
            {
                // InitialUser returns one JSON list that mixes schools, roles and addresses, told
                // apart by Type.
                string jsonlist = "";

                jsonlist = ServicesAPI.Connect(proxy =>
                                    proxy.InitialUser(e_strUserLogin));
                // A reply containing "ERROR:" aborts the load. Network errors show the server text
                // after the 6-character "ERROR:" prefix, and any other error shows a generic
                // message.
                if (jsonlist.Contains("ERROR:"))
                {
                    if (jsonlist.Contains("网络异常"))
                        ShowTiShi(jsonlist.Substring("ERROR:".Length), "3");
                    else
                        ShowTiShi("下拉单初始化失败", "3");
                    return;
                }

                List<Register_ChaXunViewModel> list = new List<Register_ChaXunViewModel>();
                list = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(jsonlist);
                // schoollist keeps only the entries whose Type is "学校". The role-change and
                // county-change handlers filter this list later.
                schoollist = list.Where(s => s.Type == "学校").ToList();
                List<Register_ChaXunViewModel> rolelist = new List<Register_ChaXunViewModel>();
                rolelist = list.Where(s => s.Type == "角色").ToList();

                Register_ChaXunViewModel item = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"
                };
                // The roles offered depend on the logged-in role. For example, r001 sees every
                // role except r001, r002 drops r001, r002 and r005, and r006 drops only itself. A
                // role not listed here keeps every entry whose Type is "角色".
                switch (strRole)
                {
                    case "r001"://教育局管理员
                        rolelist = list.Where(s => s.Type == "角色" && s.strID != "r001").ToList();
                        break;
                    case "r002"://教研室
                        rolelist = list.Where(s => s.Type == "角色" && s.strID != "r002" && s.strID != "r001" && s.strID != "r005").ToList();
                        break;
                    case "r003"://全局老师（全局老师下只有班主任）
                        rolelist = list.Where(s => s.Type == "角色" && s.strID == "r004").ToList();
                        break;
                    case "r004"://班主任（班主任下只有班级学生）
                        rolelist = list.Where(s => s.Type == "角色" && s.strID == "r004").ToList();
                        break;
                    case "r005"://家长（家长下只有孩子）
                        rolelist = list.Where(s => s.Type == "角色" && s.strID == "r004").ToList();
                        break;
                    case "r006"://系统管理员
                        rolelist = list.Where(s => s.Type == "角色" && s.strID != "r006").ToList();
                        break;
                    case "r007"://校领导
                        rolelist = list.Where(s => (s.Type == "角色" && s.strID == "r003") || s.strID == "r004" || s.strID == "r005").ToList();
                        break;
                    case "r008"://第三方机构
                        rolelist = list.Where(s => s.Type == "角色" && s.strID == "r008").ToList();
                        break;
                }
                // The placeholder, with strID "0" and Name "请选择", always sits at index 0.
                // GetclientInfo rejects a query while it is selected, and code that reads
                // SelectedValue treats "0" as no choice.
                rolelist.Insert(0, item);
                // Binding a non-empty list selects its first item, which runs
                // cbb_Role_SelectedIndexChanged with the placeholder selected. For r007 that binds
                // schoollist to cbb_JiGou, so schoollist must already be filled at this point.
                cbb_Role.DataSource = rolelist;
                cbb_Role.SelectedIndex = 0;

                // Roles other than r007 start with a school combo that holds only the placeholder.
                // The role and county handlers fill it later.
                if (strRole != "r007")
                {
                    List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                    Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "请选择"
                    };
                    school.Insert(0, item1);
                    cbb_JiGou.DataSource = school;
                    cbb_JiGou.SelectedIndex = 0;
                }
                // addresslist is filled only after the role combo is bound. The first run of the
                // role handler takes the placeholder branch, which does not read this list.
                addresslist = list.Where(s => s.Type == "地址").ToList();

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 客户端验证
        /// </summary>
        private bool GetclientInfo(string Func, string GradeName = "", string ClassName = "")
        {
            // Returns true only when the named action passed its checks and ChaXunAttributes was
            // rebuilt. A name that matches no branch returns false and changes nothing.
            bool state = false;
            //按钮查询
            if (Func == "查询")
            {
                // A query needs a real role, because Refresh_dgv chooses which columns to show
                // from the role text.
                if (cbb_Role.Text == "请选择")
                {
                    ShowTiShi("请选择用户角色", "2");
                    return state;
                }
                // A new filter object on each query keeps the grade, class and student-number
                // values of an earlier query from leaking into this one.
                ChaXunAttributes = new UserAttribute_ChaXun();
                // Grade and class are sent only when r007 is querying students. The texts are "全部"
                // while nothing is picked in those combos.
                if (roleid == "r007" && cbb_Role.Text == "学生")
                {
                    ChaXunAttributes.Grade = cb_Grade.Text;
                    ChaXunAttributes.Class = cb_Class.Text;
                }
                // A missing SelectedValue becomes "0", the same value the placeholder entries
                // carry.
                ChaXunAttributes.nRoleID = cbb_Role.SelectedValue == null ? "0" : cbb_Role.SelectedValue.ToString();
                ChaXunAttributes.strOrgID = cbb_JiGou.SelectedValue == null ? "0" : cbb_JiGou.SelectedValue.ToString();
                ChaXunAttributes.strCountyID = cbb_county.SelectedValue == null ? "0" : cbb_county.SelectedValue.ToString();
                ChaXunAttributes.strPassword = strPassword;
                ChaXunAttributes.strMac = strMac;
                ChaXunAttributes.strClientVer = strClientVer;
                // Placeholder text in a box means the user typed nothing, so that field is left
                // unset in the filter.
                if (Txt_SstuId_ChaXun.Text.Trim() != "请输入登录名")
                    ChaXunAttributes.strUserLogin = Txt_SstuId_ChaXun.Text;
                if (txt_UserName_ChaXun.Text.Trim() != "请输入用户名")
                    ChaXunAttributes.strUserName = txt_UserName_ChaXun.Text;
                if (txt_StuNo.Text.Trim() != "请输入学籍号")
                {
                    ChaXunAttributes.stuNo = txt_StuNo.Text;
                }
                state = true;
            }
            //按钮删除
            else if (Func == "删除")
            {
                // The number of confirmations depends on ChaXunAttributes.nRoleID as left by the
                // previous query or action, because it is read before the filter is rebuilt below.
                // Role r004 needs three confirmations, and any other role needs one. A Cancel at
                // any step returns false.
                if (ChaXunAttributes.nRoleID == "r004")//学习管理员
                {
                    DialogResult result = MessageHelper.BoxShow("用户管理|2", "确认删除选中的学生？",
                        GetLocationEvent(), GetSizeEvent(), this, true);
                    if (result == DialogResult.Cancel)
                        return state;

                    DialogResult result1 = MessageHelper.BoxShow("用户管理|2", "再次确认：删除后该学生的所有项目信息都将被删除，确认删除？",
                        GetLocationEvent(), GetSizeEvent(), this, true);
                    if (result1 == DialogResult.Cancel)
                        return state;

                    DialogResult result2 = MessageHelper.BoxShow("用户管理|2", "最终确认：删除后，信息将不可再恢复，确认删除？",
                        GetLocationEvent(), GetSizeEvent(), this, true);
                    if (result2 == DialogResult.Cancel)
                        return state;
                }
                else
                {
                    DialogResult result = MessageHelper.BoxShow("用户管理|2", "确认删除选中的用户？",
                        GetLocationEvent(), GetSizeEvent(), this, true);
                    if (result == DialogResult.Cancel)
                        return state;
                }

                // The filter rebuilt here goes to User_ShanChu with the list of logins to delete.
                // The server uses it to return the refreshed first page.
                ChaXunAttributes = new UserAttribute_ChaXun();
                ChaXunAttributes.nRoleID = cbb_Role.SelectedValue == null ? "0" : cbb_Role.SelectedValue.ToString();
                ChaXunAttributes.strOrgID = cbb_JiGou.SelectedValue == null ? "0" : cbb_JiGou.SelectedValue.ToString();
                ChaXunAttributes.strPassword = strPassword;
                ChaXunAttributes.strMac = strMac;
                ChaXunAttributes.strClientVer = strClientVer;
                if (Txt_SstuId_ChaXun.Text.Trim() != "请输入登录名")
                    ChaXunAttributes.strUserLogin = Txt_SstuId_ChaXun.Text;
                if (txt_UserName_ChaXun.Text.Trim() != "请输入用户名")
                    ChaXunAttributes.strUserName = txt_UserName_ChaXun.Text;


                // Rows count as selected only when the Tag of their first cell is "Checked". A
                // null Tag, meaning the row was never clicked, counts as unchecked. The login
                // comes from the UserLogin column.
                ShanChuList.Clear();
                foreach (DataGridViewRow dr in dgv_Record.Rows)
                {
                    if (dr.Cells[0].Tag != null)
                    {
                        if (dr.Cells[0].Tag.ToString() == "Checked")
                        {
                            user info = new user()
                            {
                                UserLogin = dr.Cells["UserLogin"].Value.ToString()
                            };
                            ShanChuList.Add(info);
                        }
                    }
                }
                // With nothing checked, a warning is shown and false is returned, so no delete
                // call is made.
                if (ShanChuList.Count() == 0)
                    ShowTiShi("请选择需要删除的记录", "2");
                else
                    state = true;

            }
            //按钮导入
            else if (Func == "导入")
            {
                // The import branch builds the same filter as a query but skips the role check.
                // btn_Click then simply queries page 1 with it.
                ChaXunAttributes = new UserAttribute_ChaXun();
                ChaXunAttributes.nRoleID = cbb_Role.SelectedValue == null ? "0" : cbb_Role.SelectedValue.ToString();
                ChaXunAttributes.strOrgID = cbb_JiGou.SelectedValue == null ? "0" : cbb_JiGou.SelectedValue.ToString();
                ChaXunAttributes.strPassword = strPassword;
                ChaXunAttributes.strMac = strMac;
                ChaXunAttributes.strClientVer = strClientVer;
                if (Txt_SstuId_ChaXun.Text.Trim() != "请输入登录名")
                    ChaXunAttributes.strUserLogin = Txt_SstuId_ChaXun.Text;
                if (txt_UserName_ChaXun.Text.Trim() != "请输入用户名")
                    ChaXunAttributes.strUserName = txt_UserName_ChaXun.Text;
                state = true;
            }

            return state;
        }

        /// <summary>
        /// 初始化Panel_FenYe
        /// </summary>
        public void InitialFenYe()
        {
            // The pager is a Form hosted inside panel_FenYe. Only a non-top-level form can be
            // added to a Controls collection, so TopLevel must be false before Controls.Add.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            //添加事件
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }

        //执行页面跳转功能
        private void Refresh_PageDevice(int number)
        {
            // Loads the requested page with the filter kept from the last query, so paging follows
            // the last search rather than the current control values. The page size is MaxQueryNum
            // from Global.Items, or 100 when that key is missing.
            try
            {
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = number;
                string Jsonlist = string.Empty;
                string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                string e_str_ChaXun = JiaJieMi.EncodeStr(Json_ChaXun);
                Jsonlist = ServicesAPI.Connect(proxy =>
                        proxy.User_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, maxQueryNum, pageIndex));
                if (Jsonlist.Contains("ERROR:"))
                {
                    string strerror = "跳转页面失败\r\n" + Jsonlist.Substring("ERROR:".Length);
                    ShowTiShi(strerror, "3");
                    return;
                }
                Refresh_dgv(Jsonlist, pageIndex, "");
            }
            catch (Exception ex)
            {
                // This text matches the exception message for a channel that the server closed
                // when it shut down. It gets its own timeout notice, and any other failure gets a
                // generic page-jump error.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    string strerror = "跳转页面失败，请切换功能页后重试\r\n";
                    ShowTiShi(strerror, "3");
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for the row selected in the grid and, on OK, reloads the page
        /// currently shown.
        /// </summary>
        private void DO_XuiGai()
        {
            try
            {
                // Clicking the operate link also selects the row, because the grid uses full-row
                // selection with MultiSelect off. SelectedRows[0] is therefore the clicked row.
                p_Attr_BianJi = new UserAttribute_XuiGai();
                if (dgv_Record.SelectedRows.Count == 0)
                {
                    ShowTiShi("请选择需要修改的数据行", "2");
                    return;
                }
                // The edit payload is filled from the row's cells, including the hidden Password,
                // RoleID1, IDnumber and OrganID columns. Null cells become empty strings.
                p_Attr_BianJi.UserLogin = dgv_Record.SelectedRows[0].Cells["UserLogin"].Value.ToString();
                p_Attr_BianJi.Password = dgv_Record.SelectedRows[0].Cells["Password"].Value.ToString();
                p_Attr_BianJi.Name = dgv_Record.SelectedRows[0].Cells["userName"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["userName"].Value.ToString(); ;
                p_Attr_BianJi.IDnumber = dgv_Record.SelectedRows[0].Cells["IDnumber"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["IDnumber"].Value.ToString(); ;
                p_Attr_BianJi.Tel = dgv_Record.SelectedRows[0].Cells["Tel"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["Tel"].Value.ToString(); ;
                p_Attr_BianJi.RoleID = dgv_Record.SelectedRows[0].Cells["RoleID1"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["RoleID1"].Value.ToString();
                p_Attr_BianJi.Email = dgv_Record.SelectedRows[0].Cells["Email"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["Email"].Value.ToString(); ;
                p_Attr_BianJi.Sex = dgv_Record.SelectedRows[0].Cells["Sex"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["Sex"].Value.ToString(); ;
                p_Attr_BianJi.OrganID = dgv_Record.SelectedRows[0].Cells["OrganID"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["OrganID"].Value.ToString();
                p_Attr_BianJi.SocialCode = dgv_Record.SelectedRows[0].Cells["SocialCode"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["SocialCode"].Value.ToString();
                p_Attr_BianJi.Grade = dgv_Record.SelectedRows[0].Cells["GradeName"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["GradeName"].Value.ToString(); ;
                p_Attr_BianJi.Class = dgv_Record.SelectedRows[0].Cells["ClassName"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["ClassName"].Value.ToString(); ;
                p_Attr_BianJi.OrganName = dgv_Record.SelectedRows[0].Cells["OrganName"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["OrganName"].Value.ToString(); ;
                p_Attr_BianJi.PhaseName = dgv_Record.SelectedRows[0].Cells["PhaseName"].Value == null ? "" : dgv_Record.SelectedRows[0].Cells["PhaseName"].Value.ToString(); ;

                // This filter copies the raw text boxes, placeholder text included. If the dialog
                // is not confirmed, this object remains the filter that paging and export use
                // next.
                ChaXunAttributes = new UserAttribute_ChaXun();
                ChaXunAttributes.strUserLogin = Txt_SstuId_ChaXun.Text;
                ChaXunAttributes.strUserName = txt_UserName_ChaXun.Text;
                ChaXunAttributes.strPassword = strPassword;
                ChaXunAttributes.strMac = strMac;
                ChaXunAttributes.strClientVer = strClientVer;
                ChaXunAttributes.nRoleID = cbb_Role.SelectedValue == null ? "0" : cbb_Role.SelectedValue.ToString();
                ChaXunAttributes.strOrgID = cbb_JiGou.SelectedValue == null ? "0" : cbb_JiGou.SelectedValue.ToString();

                string attjson = JsonSerializer.DataContractJsonSerialize(p_Attr_BianJi);
                // The serialized row goes to the "XuiGaiUser" dialog. Only DialogResult.OK
                // triggers the reload.
                DialogResult d = MessageHelper.AddShow("修改用户信息", GetLocationEvent(), GetSizeEvent(),
                                                                this, "XuiGaiUser", attjson);
                if (d == System.Windows.Forms.DialogResult.OK)
                {
                    int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                    // NowPage returns 0 before any page is set, so that case reloads page 1.
                    int pageIndex = FrmFenYe.NowPage() == 0 ? 1 : FrmFenYe.NowPage();
                    string message = string.Empty;
                    // The filter is rebuilt with placeholder checks so that the reload matches a
                    // normal query.
                    ChaXunAttributes = new UserAttribute_ChaXun();
                    ChaXunAttributes.nRoleID = cbb_Role.SelectedValue == null ? "0" : cbb_Role.SelectedValue.ToString();
                    ChaXunAttributes.strOrgID = cbb_JiGou.SelectedValue == null ? "0" : cbb_JiGou.SelectedValue.ToString();
                    ChaXunAttributes.strPassword = strPassword;
                    ChaXunAttributes.strMac = strMac;
                    ChaXunAttributes.strClientVer = strClientVer;
                    if (Txt_SstuId_ChaXun.Text.Trim() != "请输入登录名")
                        ChaXunAttributes.strUserLogin = Txt_SstuId_ChaXun.Text;
                    if (txt_UserName_ChaXun.Text.Trim() != "请输入用户名")
                        ChaXunAttributes.strUserName = txt_UserName_ChaXun.Text;
                    string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                    string e_str_ChaXun = JiaJieMi.EncodeStr(Json_ChaXun);
                    message = ServicesAPI.Connect(proxy =>
                             proxy.User_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, maxQueryNum, pageIndex));
                    if (message.Contains("ERROR:"))
                    {
                        // Substring(6) drops the "ERROR:" prefix. For example, "ERROR:网络异常" shows
                        // "网络异常".
                        ShowTiShi(message.Substring(6), "3");
                        return;
                    }
                    Refresh_dgv(message, pageIndex, "修改");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi("修改失败", "2");
                }
            }
        }

        /// <summary>
        /// Shared click handler for the query and delete buttons, and also called directly after an
        /// import with pic_daoru as the sender.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            // The action comes from the button's Tag: "查询" on btn_OK_ChaXun, "删除" on btn_OK_Delete
            // and "导入" on pic_daoru. A sender that is not a PictureBox runs a query.
            FunctionName = pic == null ? "查询" : pic.Tag.ToString();
            if (GetclientInfo(FunctionName))
            {
                // Every action lands on page 1, because the server returns the refreshed list for
                // the same filter.
                if (FunctionName == "查询" || FunctionName == "删除" || FunctionName == "导入")
                {
                    try
                    {
                        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                        int pageIndex = 1;
                        string message = string.Empty;
                        string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                        string e_str_ChaXun = JiaJieMi.EncodeStr(Json_ChaXun);
                        switch (FunctionName)
                        {
                            case "查询":
                                message = ServicesAPI.Connect(proxy =>
                                             proxy.User_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, maxQueryNum, pageIndex));
                                break;
                            case "删除":
                                // The delete call sends both the encoded list of logins and the
                                // encoded filter. Its reply is the first page after deletion,
                                // which Refresh_dgv shows like a query result.
                                string Json_shanchu = JsonSerializer.DataContractJsonSerialize(ShanChuList);
                                string e_str_shanchu = JiaJieMi.EncodeStr(Json_shanchu);
                                message = ServicesAPI.Connect(proxy =>
                                      proxy.User_ShanChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_shanchu, e_str_ChaXun, maxQueryNum, pageIndex));

                                break;
                            // Import just reloads page 1. The import itself already ran in
                            // UploadSave_DoWork.
                            case "导入":
                                message = ServicesAPI.Connect(proxy =>
                                             proxy.User_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, maxQueryNum, pageIndex));
                                break;
                        }
                        if (message.Contains("ERROR:"))
                        {
                            ShowTiShi(message.Substring(6), "3");
                            return;
                        }

                        Refresh_dgv(message, pageIndex, FunctionName);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        else
                        {
                            ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows one page of results and syncs the pager. pageIndex -1 means jump to the last page,
        /// and function picks the success notice.
        /// </summary>
        private void Refresh_dgv(string message, int pageIndex, string function = "查询")
        {
            try
            {
                // New rows arrive with null check Tags, that is unchecked, so the header text and
                // the select-all flag are reset to match.
                dgv_Record.Columns["Select"].HeaderText = "全部选择";
                IFAllSelect = false;

                if (message == null)
                {
                    return;
                }
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }
                // Whitespace and trailing NUL characters are trimmed before the length test and
                // before deserializing. A reply made only of them counts as empty.
                if (message.Trim().Trim('\0').Length > 0)
                {
                    List<UserViewModel> infolist = new List<UserViewModel>();
                    infolist = JsonSerializer.DataContractJsonDeserialize<List<UserViewModel>>(message.Trim().Trim('\0'));
                    // Every row carries the paging totals, and the first row supplies them. With
                    // 250 matches and a page size of 100, for example, PageCount would be 3 and
                    // DateCount 250.
                    int totalpage = infolist.FirstOrDefault().PageCount.Value;
                    int totalCount = infolist.FirstOrDefault().DateCount.Value;
                    // ValueNum keeps the total match count. btn_DaoChu_Click refuses to export
                    // while it is 0.
                    ValueNum = totalCount;
                    FrmFenYe.GetTotalPage(totalpage);
                    FrmFenYe.GetTotalCount(totalCount);

                    if (pageIndex == -1)
                        FrmFenYe.GetNowPage(totalpage);
                    else
                        FrmFenYe.GetNowPage(pageIndex);

                    // OrganName is made visible before the role switch because the "家长" branch
                    // hides it. Without this reset it would stay hidden after switching to another
                    // role.
                    dgv_Record.Columns["OrganName"].Visible = true;
                    // Columns are chosen by the role's display text. "学生" shows student number,
                    // grade, class and phase, "家长" shows the two child student numbers, and
                    // "第三方机构" shows the social credit code. Any other role text keeps the previous
                    // visibility.
                    if (cbb_Role.Text == "学生")
                    {
                        dgv_Record.Columns["StuNo"].Visible = true;
                        dgv_Record.Columns["GradeName"].Visible = true;
                        dgv_Record.Columns["ClassName"].Visible = true;
                        dgv_Record.Columns["SocialCode"].Visible = false;
                        dgv_Record.Columns["ChildStuNo1"].Visible = false;
                        dgv_Record.Columns["ChildStuNo2"].Visible = false;
                        dgv_Record.Columns["PhaseName"].Visible = true;
                    }
                    else if (cbb_Role.Text == "家长")
                    {
                        dgv_Record.Columns["GradeName"].Visible = false;
                        dgv_Record.Columns["ClassName"].Visible = false;
                        dgv_Record.Columns["StuNo"].Visible = false;
                        dgv_Record.Columns["SocialCode"].Visible = false;
                        dgv_Record.Columns["ChildStuNo1"].Visible = true;
                        dgv_Record.Columns["ChildStuNo2"].Visible = true;
                        dgv_Record.Columns["OrganName"].Visible = false;
                        dgv_Record.Columns["PhaseName"].Visible = false;
                    }
                    else if (cbb_Role.Text == "教师" || cbb_Role.Text == "学校管理员")
                    {
                        dgv_Record.Columns["GradeName"].Visible = false;
                        dgv_Record.Columns["ClassName"].Visible = false;
                        dgv_Record.Columns["StuNo"].Visible = false;
                        dgv_Record.Columns["SocialCode"].Visible = false;
                        dgv_Record.Columns["ChildStuNo1"].Visible = false;
                        dgv_Record.Columns["ChildStuNo2"].Visible = false;
                        dgv_Record.Columns["PhaseName"].Visible = true;
                    }
                    else if (cbb_Role.Text == "区县管理员")
                    {
                        dgv_Record.Columns["GradeName"].Visible = false;
                        dgv_Record.Columns["ClassName"].Visible = false;
                        dgv_Record.Columns["StuNo"].Visible = false;
                        dgv_Record.Columns["SocialCode"].Visible = false;
                        dgv_Record.Columns["ChildStuNo1"].Visible = false;
                        dgv_Record.Columns["ChildStuNo2"].Visible = false;
                        dgv_Record.Columns["PhaseName"].Visible = false;
                    }
                    else if (cbb_Role.Text == "第三方机构")
                    {
                        dgv_Record.Columns["StuNo"].Visible = false;
                        dgv_Record.Columns["GradeName"].Visible = false;
                        dgv_Record.Columns["ClassName"].Visible = false;
                        dgv_Record.Columns["SocialCode"].Visible = true;
                        dgv_Record.Columns["ChildStuNo1"].Visible = false;
                        dgv_Record.Columns["ChildStuNo2"].Visible = false;
                        dgv_Record.Columns["PhaseName"].Visible = false;
                    }

                    // AutoGenerateColumns was turned off in Load, so binding only fills the
                    // designer columns through their DataPropertyName.
                    dgv_Record.DataSource = infolist;
                    // Clearing the selection means no row is preselected, so DO_XuiGai acts only
                    // on a row the user clicked.
                    dgv_Record.ClearSelection();
                    // Only the listed actions show a success notice. Paging, passing "", and
                    // import refresh, passing "导入", stay silent.
                    switch (function)
                    {
                        case "查询":
                            ShowTiShi("查询成功", "1");
                            break;
                        case "修改":
                            ShowTiShi("修改成功", "1");
                            break;
                        case "新增":
                            ShowTiShi("新增成功", "1");
                            break;
                        case "批量新增":
                            ShowTiShi("批量新增成功", "1");
                            break;
                        case "删除":
                            ShowTiShi("删除成功", "1");
                            break;
                    }
                }
                else
                {
                    // An empty reply clears the grid by binding an empty list. ValueNum is reset
                    // to 0, which blocks export.
                    ValueNum = 0;
                    dgv_Record.DataSource = new List<classes>();
                    if (function == "查询")
                        ShowTiShi("没有符合条件的查询结果", "2");
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 窗体加载完成触发
        /// </summary>
        private void OrganInfoManager_Shown(object sender, EventArgs e)
        {
            // A notice appears only when IFShown has been set to false.
            if (!IFShown)
            {
                string tishi = "页面初始化失败，请切换功能页后重试";
                ShowTiShi(tishi, "3");
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void OrganInfoManager_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="content">提示内容</param>
        /// <param name="tishi">1正常，2警告，3错误</param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The title carries the level after "|". Both GetLocationEvent and GetSizeEvent are
            // invoked here, so each needs a subscriber before any notice is shown.
            MessageHelper.BoxShow("用户管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        #region 6个白色按钮的动作--------------------

        /// <summary>
        /// 鼠标移动进入按钮事件
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            // Switches on the sender's Name, so only buttons whose Name appears in a case get a
            // hover image. The image is set on the named field, not through the sender.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
                    break;
                case "btn_OK_Add":
                    btn_OK_XuiGai.BackgroundImage = ImageHelper.GetImage("新建班级-悬停点击", "png");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除用户-悬停点击", "png");
                    break;
                case "button1":
                    button1.BackgroundImage = ImageHelper.GetImage("新增-悬停点击", "png");
                    break;
            }
        }
        /// <summary>
        /// Each of these hover pairs swaps one button between its "-悬停点击" image on enter and its
        /// "-原" image on leave.
        /// </summary>
        private void pic_daoru_MouseEnter(object sender, EventArgs e)
        {
            pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-悬停点击", "png");
        }

        private void pic_daoru_MouseLeave(object sender, EventArgs e)
        {
            pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-原", "png");
        }

        private void btn_DownloadTemp_MouseEnter(object sender, EventArgs e)
        {
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载模板-悬停点击", "png");
        }

        private void btn_DownloadTemp_MouseLeave(object sender, EventArgs e)
        {
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载模板-原", "png");
        }
        /// <summary>
        /// 鼠标移动离开按钮事件
        /// </summary>
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            // Mirrors pic_MouseMove and restores the "-原" image for the same names.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
                    break;
                case "btn_OK_Add":
                    btn_OK_XuiGai.BackgroundImage = ImageHelper.GetImage("新建班级-原", "png");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除用户-原", "png");
                    break;
                case "button1":
                    button1.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Clicking column 0 of a data row toggles that row's check state. Clicking the column 0
        /// header toggles every row. Clicking the operate column opens the edit dialog.
        /// </summary>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // A null Tag means the row was never clicked and is treated as
                        // "NoChecked", so the first click checks it.
                        if (dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                        var s = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        // The Tag holds the state and the cell Value holds the matching image.
                        // GetclientInfo's delete branch reads only the Tag.
                        if (s == "NoChecked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (s == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                    }
                    // Runs after every data-row click so that unchecking the last checked row
                    // resets the header text.
                    IFAllSelectState();
                    // The "operate" column is a link column labelled "修改", and a click anywhere in
                    // its cell opens the edit dialog.
                    if (dgv_Record.Columns[e.ColumnIndex].Name == "operate")
                    {
                        DO_XuiGai();
                    }
                }
                else
                {
                    if (e.RowIndex == -1 && e.ColumnIndex == 0)
                    {
                        // The select-all state flips, and then every row gets the matching image
                        // and Tag. The header text is rewritten once per row, so an empty grid
                        // leaves the header unchanged.
                        IFAllSelect = !IFAllSelect;
                        for (int row = 0; row < dgv_Record.RowCount; row++)
                            if (IFAllSelect)
                            {
                                dgv_Record.Rows[row].Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                                dgv_Record.Rows[row].Cells[0].Tag = "Checked";
                                dgv_Record.Columns["Select"].HeaderText = "取消全选";
                            }
                            else
                            {
                                dgv_Record.Rows[row].Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                                dgv_Record.Rows[row].Cells[0].Tag = "NoChecked";
                                dgv_Record.Columns["Select"].HeaderText = "全部选择";
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("操作失败,请稍后重试", "3");
            }
        }
        //判断全部选择的状态
        private void IFAllSelectState()
        {
            // Scans for any row with a "Checked" Tag. Only when none is found are the flag and the
            // header reset. A partial selection leaves the select-all flag as it was.
            string msg = "否";
            foreach (DataGridViewRow dr in dgv_Record.Rows)
            {
                if (dr.Cells[0].Tag != null)
                {
                    if (dr.Cells[0].Tag.ToString() == "Checked")
                    {
                        msg = "是";
                        break;
                    }
                }
            }
            if (msg == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select"].HeaderText = "全部选择";
            }
        }

        /// <summary>
        /// Rebinds the school and county combos for the chosen role. Binding cbb_county runs
        /// cbb_county_SelectedIndexChanged, and binding cbb_JiGou runs
        /// cbb_JiGou_SelectedIndexChanged, which for r007 fetches grades and classes.
        /// </summary>
        private void cbb_Role_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cbb_Role.Text == "请选择")
            {
                // For r007 the school combo is bound to schoollist directly, without a
                // placeholder, so its first school is preselected.
                if (strRole == "r007")
                {
                    cbb_JiGou.DataSource = schoollist;
                    cbb_JiGou.SelectedIndex = 0;
                }
                else
                {
                    // For every other role the school and county combos get a placeholder-only
                    // list.
                    List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                    Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "请选择"
                    };
                    school.Insert(0, item1);
                    cbb_JiGou.DataSource = school;
                    cbb_JiGou.SelectedIndex = 0;

                    // The same list object backs both combos. Binding the county combo with its
                    // "0" entry runs the county handler, which rebinds the school combo to its own
                    // placeholder list.
                    cbb_county.DataSource = school;
                    cbb_county.SelectedIndex = 0;
                }
            }
            else
            {
                // For r007, grade and class stay enabled only while "学生" is the selected role.
                if (strRole == "r007")
                {
                    cbb_JiGou.DataSource = schoollist;
                    cbb_JiGou.SelectedIndex = 0;
                    if (cbb_Role.Text == "学生")
                    {
                        cb_Grade.Enabled = true;
                        cb_Class.Enabled = true;
                    }
                    else
                    {
                        cb_Grade.Enabled = false;
                        cb_Class.Enabled = false;
                    }
                }
                else if (strRole == "r001")//教育局管理员
                {
                    // For r001 the county combo lists addresslist behind a placeholder. The school
                    // combo is filled later by the county handler once a county is picked.
                    Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                    {
                        strID = "0",
                        Name = "请选择"
                    };
                    List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                    Register_ChaXunViewModel addr_ju = new Register_ChaXunViewModel()
                    {
                        strID = "Org100001",
                        Name = "-（局属学校）"
                    };
                    // Parents have no county or school filter, so both combos are disabled for
                    // "家长".
                    if (cbb_Role.Text == "家长")
                    {
                        cbb_county.Enabled = false;
                        cbb_JiGou.Enabled = false;
                    }
                    else
                    {
                        cbb_county.Enabled = true;
                        cbb_JiGou.Enabled = true;
                    }

                    // addresslist is changed in place, so the Any check keeps repeated role
                    // changes from inserting the "Org100001" entry more than once.
                    if (!addresslist.Any(s => s.strID == "Org100001"))
                        addresslist.Insert(0, addr_ju);
                    school.AddRange(addresslist);

                    // County administrators, third-party organizations and parents are filtered by
                    // county only. The school combo is disabled for them.
                    if (cbb_Role.Text == "区县管理员" || cbb_Role.Text == "第三方机构" || cbb_Role.Text == "家长")
                    {
                        cbb_JiGou.Enabled = false;
                    }
                    else
                    {
                        cbb_JiGou.Enabled = true;
                    }
                    school.Insert(0, item1);
                    // The county combo keeps its placeholder selected. Its change handler then
                    // leaves the school combo with only a placeholder.
                    cbb_county.DataSource = school;
                    cbb_county.SelectedIndex = 0;
                    label5.Text = "学校";
                }
                else
                {
                    // The remaining roles fill the school combo by role text. For "学生", "教师" and
                    // "学校管理员", role r002 sees only schools whose HignOrganID equals its own
                    // OrganID.
                    if (cbb_Role.Text == "学生")
                    {
                        cb_Grade.Enabled = true;
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "请选择"
                        };
                        List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                        if (roleid == "r002")
                        {
                            school = schoollist.Where(s => s.HignOrganID == strOrganID).ToList();
                        }
                        else
                        {
                            school.AddRange(schoollist);
                        }
                        school.Insert(0, item1);
                        cbb_JiGou.DataSource = school;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                    else if (cbb_Role.Text == "教师")
                    {
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "请选择"
                        };
                        List<Register_ChaXunViewModel> school1 = new List<Register_ChaXunViewModel>();
                        if (roleid == "r002")
                        {
                            school1 = schoollist.Where(s => s.HignOrganID == strOrganID).ToList();
                        }
                        else
                        {
                            school1.AddRange(schoollist);
                        }
                        school1.Insert(0, item1);
                        cbb_JiGou.DataSource = school1;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                    else if (cbb_Role.Text == "家长")
                    {
                        // Parents get a single "全部" entry with ID "0", so the query is not
                        // narrowed by school.
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "全部"
                        };
                        List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                        school.Insert(0, item1);
                        cbb_JiGou.DataSource = school;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                    else if (cbb_Role.Text == "第三方机构")
                    {
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "请选择"
                        };
                        List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                        // Third-party organizations are picked from addresslist. For r002 only the
                        // entries whose OrganID equals the user's own are kept.
                        if (roleid == "r002")
                        {
                            school = addresslist.Where(s => s.OrganID == strOrganID).ToList();
                        }
                        else
                        {
                            school.AddRange(addresslist);
                        }
                        school.Insert(0, item1);
                        cbb_JiGou.DataSource = school;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                    else if (cbb_Role.Text == "区县管理员")
                    {
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "请选择"
                        };
                        List<Register_ChaXunViewModel> school1 = new List<Register_ChaXunViewModel>();
                        // County administrators choose from the full address list, with no filter
                        // by the user's organization.
                        school1.AddRange(addresslist);
                        school1.Insert(0, item1);
                        cbb_JiGou.DataSource = school1;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                    else if (cbb_Role.Text.ToString() == "学校管理员")
                    {
                        Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                        {
                            strID = "0",
                            Name = "请选择"
                        };
                        List<Register_ChaXunViewModel> school1 = new List<Register_ChaXunViewModel>();
                        if (roleid == "r002")
                        {
                            school1 = schoollist.Where(s => s.HignOrganID == strOrganID).ToList();

                        }
                        else
                        {
                            school1.AddRange(schoollist);
                        }
                        school1.Insert(0, item1);
                        cbb_JiGou.DataSource = school1;
                        cbb_JiGou.SelectedIndex = 0;
                    }
                }
            }
        }

        #region 登录界面
        /// <summary>
        /// Clicking a box that still shows its placeholder clears it, turns the text black and
        /// shows the caret. A box with real text is left alone.
        /// </summary>
        private void Txt_SstuId_ChaXun_MouseDown(object sender, MouseEventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text == "请输入登录名")
            {
                ShowCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = string.Empty;
                Txt_SstuId_ChaXun.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Restores the gray placeholder and hides the caret when the box is empty.
        /// </summary>
        private void Txt_SstuId_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            if (Txt_SstuId_ChaXun.Text.IsNullOrEmpty())
            {
                HideCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = "请输入登录名";
                Txt_SstuId_ChaXun.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Same placeholder clearing as the login box. GetclientInfo compares against the same
        /// "请输入用户名" text, so both must change together.
        /// </summary>
        private void txt_UserName_ChaXun_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_UserName_ChaXun.Text == "请输入用户名")
            {
                ShowCaret(txt_UserName_ChaXun.Handle);
                txt_UserName_ChaXun.Text = string.Empty;
                txt_UserName_ChaXun.ForeColor = Color.Black;
            }
        }

        private void txt_UserName_ChaXun_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion

        private void btn_OK_XuiGai_Click(object sender, EventArgs e)
        {
            GetclientInfo("修改");
        }

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Column "number" shows the 1-based row position, so row 0 shows 1. The value is
            // written only when it differs, which avoids rewriting the cell on every repaint.
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Keeps the check-box image centered in each painted row.
            dgv_Record.Rows[e.RowIndex].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 登录名失去焦点
        /// </summary>
        private void Txt_SstuId_ChaXun_Leave(object sender, EventArgs e)
        {
            // On losing focus, an empty box gets its gray placeholder back. GetclientInfo then
            // treats it as no login filter.
            if (Txt_SstuId_ChaXun.Text.IsNullOrEmpty())
            {
                HideCaret(Txt_SstuId_ChaXun.Handle);
                Txt_SstuId_ChaXun.Text = "请输入登录名";
                Txt_SstuId_ChaXun.ForeColor = Color.Gray;
            }
        }
        //用户名失去焦点
        private void txt_UserName_ChaXun_Leave(object sender, EventArgs e)
        {
            if (txt_UserName_ChaXun.Text.IsNullOrEmpty())
            {
                HideCaret(txt_UserName_ChaXun.Handle);
                txt_UserName_ChaXun.Text = "请输入用户名";
                txt_UserName_ChaXun.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended styles. Windows then paints the form and
        /// its child controls together in one buffered pass, which reduces flicker when many
        /// controls redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                //取消闪烁
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        //新增用户界面
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the "AddUser" dialog with no payload. Only DialogResult.OK leads to the
            // refresh below.
            DialogResult d = MessageHelper.AddShow("增加用户", GetLocationEvent(), GetSizeEvent(), this, "AddUser", "");
            if (d == System.Windows.Forms.DialogResult.OK)
            {
                // The role combo is switched to the county-administrator role, which runs the role
                // handler. The refresh then queries with that role.
                cbb_Role.Text = "区县管理员";
                InitChaXun();
            }
        }

        /// <summary>
        /// Queries page 1 with the current controls and shows the result through Refresh_dgv_Init.
        /// A failed GetclientInfo check, such as the placeholder role, skips the call.
        /// </summary>
        private void InitChaXun()
        {
            if (GetclientInfo("查询"))
            {
                try
                {
                    int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                    int pageIndex = 1;
                    string message = string.Empty;
                    string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                    string e_str_ChaXun = JiaJieMi.EncodeStr(Json_ChaXun);
                    message = ServicesAPI.Connect(proxy =>
                            proxy.User_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, maxQueryNum, pageIndex));
                    if (message.Contains("ERROR:"))
                    {
                        ShowTiShi(message.Substring(6), "3");
                        return;
                    }
                    else
                        Refresh_dgv_Init(message, pageIndex, "");
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    else
                    {
                        ShowTiShi("查询失败,请稍后重试", "3");
                    }
                }
            }
        }

        /// <summary>
        /// Same display path as Refresh_dgv, but it leaves column visibility, the select-all header
        /// and ValueNum unchanged and shows no success notice.
        /// </summary>
        private void Refresh_dgv_Init(string message, int pageIndex, string function = "查询")
        {
            try
            {
                if (message == null)
                {
                    return;
                }
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }
                if (message.Trim().Trim('\0').Length > 0)
                {
                    List<UserViewModel> infolist = new List<UserViewModel>();
                    infolist = JsonSerializer.DataContractJsonDeserialize<List<UserViewModel>>(message.Trim().Trim('\0'));
                    int totalpage = infolist.FirstOrDefault().PageCount.Value;
                    int totalCount = infolist.FirstOrDefault().DateCount.Value;

                    FrmFenYe.GetTotalPage(totalpage);
                    FrmFenYe.GetTotalCount(totalCount);

                    if (pageIndex == -1)
                        FrmFenYe.GetNowPage(totalpage);
                    else
                        FrmFenYe.GetNowPage(pageIndex);

                    dgv_Record.DataSource = infolist;
                    dgv_Record.ClearSelection();
                }
                else
                {
                    dgv_Record.DataSource = new List<classes>();
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        #region 导入学习管理员
        /// <summary>
        /// Imports school administrators: the dialog returns a file path or "Cancel", and the file
        /// is uploaded and then saved by the Upload_ and UploadSave_ methods.
        /// </summary>
        private void btn_DaoRu_Click(object sender, EventArgs e)
        {
            path = MessageHelper.DaoRuBoxShow(GetLocationEvent(), GetSizeEvent(),
                                              this, "ImportSchoolUser");
            // The path is stored in the shared path field, which pic_daoru_Click also writes.
            if (path == "Cancel")
                return;
            try
            {
                // The upload runs as this operator's BackgroundWork, with Upload_WorkerCompleted
                // as its completion handler. The FileViewModel carries only the local path at this
                // point.
                ProcessOperator frmProcessOperator = new ProcessOperator();
                frmProcessOperator.MessageInfo = "正在上传文件。。。。";
                frmProcessOperator.BackgroundWork = new Action<FileViewModel>(Upload_DoWork);
                frmProcessOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Upload_WorkerCompleted);
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;
                frmProcessOperator.Start(fileViewModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }
        /// <summary>
        /// Raised in Upload_DoWork to hand the file to FileUpAndDown.UploadEvent.
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 上传文件
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            // The null check stops a second transfer from starting while a FileUpAndDown window
            // already exists. The field is cleared again once the transfer returns.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                // Clearing the event before subscribing leaves exactly one handler, the new
                // window's UploadEvent, so earlier windows are never called.
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);
                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// 上传文件后触发事件
        /// </summary>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // A background exception shows only a generic upload failure. Otherwise the file state
            // decides between showing the server error and starting the save step.
            if (e.BackGroundException == null)
            {
                //判断是上传失败还是上传成功

                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    // Only state entry 3 of Global.ARRAY_FILESTATE with an "ERROR:" info shows a
                    // message. That state without "ERROR:" ends silently.
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {

                    // State entry 2 starts the save step, passing on the same FileViewModel, which
                    // by now holds the server-side file details.
                    ProcessOperator frmProcessOperator = new ProcessOperator();
                    frmProcessOperator.MessageInfo = "正在保存数据。。。。";
                    frmProcessOperator.BackgroundWork = new Action<FileViewModel>(UploadSave_DoWork);
                    frmProcessOperator.BackgroundWorkerCompleted +=
                        new EventHandler<BackgroundWorkerEventArgs>(UploadSave_WorkerCompleted);
                    // This overload takes the host as (Main)this.Parent.Parent, so the form must
                    // sit two parents below a Main instance, otherwise the cast throws.
                    frmProcessOperator.Start(GetSizeEvent(), (Main)this.Parent.Parent, e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("文件上传失败", "3");
            }
        }

        /// <summary>
        /// 上传文件后初始化数据库
        /// </summary>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // The uploaded file's name, server path and extension go to the server so that it can
            // read the file into the database.
            SchoolUserAttribute attr_user = new SchoolUserAttribute();
            attr_user.strFileName = fileViewModel.FileName;
            attr_user.strFileServerPath = fileViewModel.FileServerPath;
            attr_user.strFileExtension = fileViewModel.FileExtension;
            try
            {
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                string Json_attr = JsonSerializer.DataContractJsonSerialize(attr_user);

                // These locals recompute the encoded credentials and hide the fields of the same
                // names inside this method. The call below uses the fresh values.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_strattribute = JiaJieMi.EncodeStr(Json_attr);
                string e_str_ChaXun = JiaJieMi.EncodeStr(Json_ChaXun);
                string e_RoleName = JiaJieMi.EncodeStr(DaoRuRoleName);
                string jsonlist = string.Empty;

                //导入学生
                if (roleid == "r007")
                {
                    // Role r007 imports users of the role picked in the import dialog,
                    // DaoRuRoleName. Every other role imports school administrators, with no role
                    // name.
                    jsonlist = ServicesAPI.Connect(proxy =>
                                proxy.DaoRu_User(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute, e_str_ChaXun, maxQueryNum, pageIndex, e_RoleName));
                }
                //导入学习管理员
                else
                {
                    jsonlist = ServicesAPI.Connect(proxy =>
                                    proxy.DaoRu_SchoolUser(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute, e_str_ChaXun, maxQueryNum, pageIndex));
                }
                // The reply is handed to each open Main form's ReturnResultEvent. FormReturnEvent
                // is cleared before each subscription, so each Main form receives it exactly once.
                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        //判断是上传失败还是上传成功
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2]
                           || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            FormReturnEvent = null;
                            FormReturnEvent += (item as Main).ReturnResultEvent;
                            FormReturnEvent(jsonlist);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi(("数据保存失败" + "\r\n" + ex.Message), "3");
            }
        }

        /// <summary>
        /// 保存数据后触发事件
        /// </summary>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // ResultInfo is either an "ERROR:" reply or a JSON list of strings. Item 0 is the
            // summary text, and an optional item 1 is a JSON list of the rows that failed.
            if (e.BackGroundException == null)
            {
                //判断成功与否，并弹出提示
                if ((e.ResultInfo != null && e.ResultInfo.Contains("ERROR:")))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else
                {
                    // A null ResultInfo leaves result empty and errorlist empty, so the plain
                    // notice shows an empty message before the refresh.
                    string result = string.Empty;
                    List<UserViewModel> errorlist = new List<UserViewModel>();
                    if (e.ResultInfo != null)
                    {
                        IFSuccess = true;
                        // With a list of exactly two items, the second is deserialized into the
                        // rows that failed. Any other length shows only the summary.
                        List<string> jsonlist = JsonSerializer.DataContractJsonDeserialize<List<string>>(e.ResultInfo);
                        result = jsonlist[0];
                        if (jsonlist.Count == 2)
                        {
                            errorlist = JsonSerializer.DataContractJsonDeserialize<List<UserViewModel>>(jsonlist[1]);
                        }
                    }
                    // Rejected rows get their own dialog listing them with the summary. A clean
                    // import gets an ordinary success notice.
                    if (errorlist.Count != 0)
                    {
                        MessageHelper.DaoRuUserInfoShow("用户管理|1", result,
                               GetLocationEvent(), GetSizeEvent(),
                               this, errorlist, false);
                    }
                    else
                    {
                        ShowTiShi(result, "1");
                    }
                    // The role combo is switched to the imported role, so the refresh below shows
                    // the users just added.
                    cbb_Role.Text = DaoRuRoleName;

                    // Reuses the query path with pic_daoru, whose Tag is "导入". GetclientInfo's
                    // import branch builds the filter and page 1 is reloaded without a success
                    // notice.
                    btn_Click(pic_daoru, null);
                }
            }
            else
            {
                ShowTiShi("数据保存失败", "3");
            }
        }
        #endregion

        //下载用户导入模板
        private void btn_DownloadTemp_Click(object sender, EventArgs e)
        {
            string areaname = string.Empty;
            // The dialog returns "Cancel" or "folder#area". The string must contain '#', because
            // index 1 is read outside the try block.
            string message = MessageHelper.DaoChuBoxShow(GetLocationEvent(), GetSizeEvent(),
                                              this, null);
            if (message == "Cancel")
                return;

            // For a reply such as "C:\Temp#Area", the file goes to "C:\Temp\" under the name
            // "Area用户信息导入模板.xlsx".
            string[] result = message.Split('#');
            DownLoadTempPath = result[0];
            areaname = result[1];
            try
            {
                ProcessOperator frmProcessOperator = new ProcessOperator();
                frmProcessOperator.MessageInfo = "正在下载文件。。。。";
                frmProcessOperator.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                frmProcessOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                FileViewModel fileViewModel = new FileViewModel();
                // A backslash is appended because FileLocalPath is a folder here, while the upload
                // path above is the full file path.
                fileViewModel.FileLocalPath = DownLoadTempPath + "\\";
                fileViewModel.FileName = areaname + "用户信息导入模板.xlsx";
                frmProcessOperator.Start(fileViewModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

        public event DownloadDelegate DownloadDelegateEvent;
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Same single-transfer guard and single-subscriber reset as Upload_DoWork, but the
            // download is invoked before the window is shown.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Success is reported unless ErrorInfo carries "ERROR:". After a background exception, a
        /// message appears only when ErrorInfo carries "ERROR:".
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

                    ShowTiShi("文件下载成功", "1");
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

        //学校管理员导入学生
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            // Only r007 may import students from here. For other roles the click does nothing.
            if (roleid == "r007")
            {
                string open = string.Empty;
                open = MessageHelper.DaoRuBoxShow(GetLocationEvent(), GetSizeEvent(),
                                                  this, "ImportUser");
                if (open == "Cancel")
                    return;
                else if (open.Contains("#"))
                {
                    // The dialog reply "path#role" sets both the path and the role that
                    // UploadSave_DoWork and its completion use. A reply without '#' keeps the path
                    // and role from the previous import.
                    string[] result = open.Split('#');
                    path = result[0];
                    DaoRuRoleName = result[1];
                }
                try
                {
                    ProcessOperator frmProcessOperator = new ProcessOperator();
                    frmProcessOperator.MessageInfo = "正在上传文件。。。。";
                    frmProcessOperator.BackgroundWork = new Action<FileViewModel>(Upload_DoWork);
                    frmProcessOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Upload_WorkerCompleted);
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = path;
                    frmProcessOperator.Start(fileViewModel);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    else
                    {
                        ShowTiShi("导入失败,请稍后重试", "3");
                    }
                }
            }
        }
        /// <summary>
        ///学籍号鼠标按下
        /// </summary>
        private void txt_StuNo_MouseDown(object sender, MouseEventArgs e)
        {
            // Same placeholder clearing as the other query boxes, for the student-number filter.
            if (txt_StuNo.Text == "请输入学籍号")
            {
                ShowCaret(txt_StuNo.Handle);
                txt_StuNo.Text = string.Empty;
                txt_StuNo.ForeColor = Color.Black;
            }
        }


        private void txt_StuNo_MouseLeave(object sender, EventArgs e)
        {
            // When the mouse leaves an empty box, the placeholder comes back and focus moves to
            // the query button. Moving focus also runs txt_StuNo_Leave, which hides the caret.
            if (txt_StuNo.Text.IsNullOrEmpty())
            {
                txt_StuNo.Text = "请输入学籍号";
                txt_StuNo.ForeColor = Color.Gray;
                btn_OK_ChaXun.Focus();
            }
        }
        //学籍号失去焦点
        private void txt_StuNo_Leave(object sender, EventArgs e)
        {
            if (txt_StuNo.Text.IsNullOrEmpty())
            {
                HideCaret(txt_StuNo.Handle);
                txt_StuNo.Text = "请输入学籍号";
                txt_StuNo.ForeColor = Color.Gray;
            }
        }

        private void dgv_Record_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cbb_JiGou_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only r007 fetches grades and classes for the chosen school. Other roles ignore
                // school changes here.
                if (roleid == "r007")
                {
                    //获取选中的学校
                    string schoolID = cbb_JiGou.SelectedValue.ToString();

                    string e_Organ = JiaJieMi.EncodeStr(schoolID);
                    string jsonarr = ServicesAPI.Connect(proxy =>
                                   proxy.GetGradeAndClass(e_Organ));
                    // A failed fetch returns before the grade and class combos are rebound, so
                    // they keep the lists of the previous school.
                    if (jsonarr.Contains("ERROR:"))
                    {
                        if (jsonarr.Contains("网络异常"))
                            ShowTiShi(jsonarr.Substring("ERROR:".Length), "3");
                        else
                            ShowTiShi("数据初始化失败，请稍后重试", "3");
                        return;
                    }
                    SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(jsonarr);
                    List<classes> glist = new List<classes>();
                    List<classes> clist = new List<classes>();

                    if (SchoolClassList.Count() > 0)
                    {
                        foreach (var item in SchoolClassList)
                        {
                            // Names are normalized to match what the grid shows. A trailing '级' is
                            // cut from grades, "3-1班" becomes "3-1", and "5班" becomes "5", with
                            // the part before '-' parsed by ToInt32.
                            item.GradeName = item.GradeName.TrimEnd('级');
                            int classnum = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                string[] arr = item.ClassName.Split('-');
                                classnum = arr[0].ToInt32();
                                item.ClassName = classnum + "-" + arr[1].TrimEnd('班');
                            }
                            else
                            {
                                classnum = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = classnum.ToString();
                            }
                        }

                        // Grouping by grade name and taking the first class of each group gives
                        // one entry per grade. Only GradeName is shown, because DisplayMember is
                        // "GradeName".
                        var sclassList = SchoolClassList.GroupBy(s => s.GradeName, s => s);
                        foreach (var item in sclassList)
                        {
                            glist.Add(item.First());
                        }
                    }
                    // The class combo starts with only "全部". cb_Grade_SelectedIndexChanged fills
                    // it with the classes of the chosen grade.
                    classes initgrade = new classes()
                    {
                        OrganID = "0",
                        GradeName = "全部",
                        ClassName = "全部"
                    };
                    glist.Insert(0, initgrade);
                    clist.Insert(0, initgrade);
                    cb_Grade.DataSource = glist;
                    cb_Class.DataSource = clist;
                    cb_Grade.SelectedIndex = 0;
                    cb_Class.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
                ShowTiShi("数据初始化失败，请稍后重试", "3");
            }

        }

        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = cb_Grade.Text;
                List<classes> clist = new List<classes>();
                // Classes are matched by the normalized grade name. Choosing "全部" matches no
                // grade, so only the "全部" class entry remains.
                clist = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes initgrade = new classes()
                {
                    OrganID = "0",
                    GradeName = "全部",
                    ClassName = "全部"
                };
                clist.Insert(0, initgrade);
                cb_Class.DataSource = clist;
                cb_Class.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                {
                    ShowTiShi("班级初始化失败", "2");
                }
            }

        }

        #region 导出用户
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        /// <summary>
        /// Exports every row matching the last query. The request runs through DaoChu_DoWork, and
        /// the finished file is downloaded by DaoChu_WorkerCompleted1.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (ChaXunAttributes == null)
            {
                ShowTiShi("请先进行查询，然后再进行导出", "2");
                return;
            }
            // ValueNum is the total count from the last Refresh_dgv. Zero, or no query yet, stops
            // the export.
            if (ValueNum == 0)
            {
                ShowTiShi("当前没有要进行导出的数据，无需进行导出", "2");
                return;
            }
            // The returned folder is stored in the Path field, because DaoChu_WorkerCompleted1
            // reads it later to build the local download path.
            Path = MessageHelper.DownloadStuResultShow("导出|否",
                                               GetLocationEvent(), GetSizeEvent(), this);
            if (Path == "Cancel")
                return;
            // The last two characters of the dialog's reply are dropped before the string is used
            // as the folder.
            Path = Path.Remove(Path.Length - 2, 2);
            string Json_ChaXun = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);

            try
            {
                ProcessOperator frmProcessOperator = new ProcessOperator();
                frmProcessOperator.MessageInfo = "正在导出数据。。。。";
                frmProcessOperator.BackgroundWork = new Action<FileViewModel>(DaoChu_DoWork);
                frmProcessOperator.BackgroundWorkerCompleted +=
                    new EventHandler<BackgroundWorkerEventArgs>(DaoChu_WorkerCompleted1);

                FileViewModel fileViewModel = new FileViewModel();
                // FileName carries the filter JSON into the operator. DaoChu_DoWork serializes
                // ChaXunAttributes again itself.
                fileViewModel.FileName = Json_ChaXun;
                frmProcessOperator.Start(fileViewModel);

            }
            catch (Exception)
            {
                ShowTiShi("导出文件失败", "3");
            }
        }
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            string Json_attributes = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
            string e_strattributes = JiaJieMi.EncodeStr(Json_attributes);
            // The export request passes -2 for both paging arguments, where queries pass the page
            // size and page index.
            string e_message = ServicesAPI.Connect(proxy =>
                   proxy.User_DaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, -2, -2));
            // The reply goes to the first open Main form's ReturnResultEvent, and the loop then
            // stops.
            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += (item as Main).ReturnResultEvent;
                    FormReturnEvent(e_message);
                    break;
                }
            }
        }
        /// <summary>
        /// 生成Excel后触发的事件
        /// </summary>
        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                // An "ERROR:" reply shows the server text, while any other reply names the file to
                // download.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        string error = e.ResultInfo.Substring("ERROR:".Length);
                        ShowTiShi(error, "3");
                    }
                }
                else//下载文件
                {
                    // A reply containing '-' is split into a server path, a name and a suffix. For
                    // example, "p-report-.xlsx" downloads from "p" as "report.xlsx".
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] downfile = e.ResultInfo.Split('-');

                        ProcessOperator frmProcessOperator = new ProcessOperator();
                        frmProcessOperator.MessageInfo = "正在下载文件。。。。";
                        frmProcessOperator.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                        frmProcessOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileServerPath = downfile[0];
                        fileViewModel.FileName = downfile[1] + downfile[2];
                        frmProcessOperator.Start(fileViewModel);
                    }
                    else
                    {
                        // A reply without '-' is used whole as the file name, with no server path
                        // set.
                        ProcessOperator frmProcessOperator = new ProcessOperator();
                        frmProcessOperator.MessageInfo = "正在下载文件。。。。";
                        frmProcessOperator.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                        frmProcessOperator.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileName = e.ResultInfo;
                        frmProcessOperator.Start(fileViewModel);
                    }
                }
            }
            else
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("数据导出失败", "3");
                    }
                }
            }
        }
        #endregion

        private void cbb_county_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the school combo for the chosen county: schools whose HignOrganID equals the
            // county's ID, after a placeholder.
            ComboBox cb = sender as ComboBox;
            string ID = cb.SelectedValue.ToString();
            if (ID != "0")
            {
                Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"
                };
                List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();
                // With county ID "Org100001" only schools carrying that HignOrganID are listed.
                // The "0" placeholder leaves the school combo with just its own placeholder.
                school = schoollist.Where(s => s.HignOrganID == ID).ToList();
                school.Insert(0, item1);
                cbb_JiGou.DataSource = school;
                cbb_JiGou.SelectedIndex = 0;
            }
            else
            {
                Register_ChaXunViewModel item1 = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"
                };
                List<Register_ChaXunViewModel> school = new List<Register_ChaXunViewModel>();

                school.Insert(0, item1);
                cbb_JiGou.DataSource = school;
                cbb_JiGou.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Delegate type for GetSizeEvent, which every dialog invokes alongside GetLocationEvent,
        /// so it too needs a subscriber.
        /// </summary>
        public delegate Size GetSizeDelegate();
        /// <summary>
        /// Delegate type for FormReturnEvent, which carries the raw service reply from the save and
        /// export steps to Main.ReturnResultEvent.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
    }
}
