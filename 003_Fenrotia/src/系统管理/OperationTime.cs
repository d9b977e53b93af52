/*
 * Lists, pages through, adds, modifies and batch-deletes operation-time settings held by a remote
 * service. The constructor embeds a PageDevice pager in panel_FenYe. Load prepares the credential
 * strings, fills the role, organization and project combo boxes, then queries page 1 unless a
 * lookup failed. Every query sends the credentials plus the JSON of the
 * p_OperateTimeAttributes_ChaXun field, so paging, deleting and the refresh after a modification
 * all reuse the filter last written there. Replies containing "ERROR:" are shown as messages;
 * other replies are JSON lists that Refresh_dgv_OperateTime binds to the grid while it updates the
 * pager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.ServiceModel;
using System.Runtime.Serialization.Json;
using FenrotiaSystemModel.Model;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using AlneDor.Helper;

namespace Fenrotia.系统管理
{
    public partial class OperationTime : Form
    {
        /// <summary>
        /// Codes passed to GetClentInfo to pick which request-preparation branch runs; the search
        /// button passes UI_CODE_CHAXUN and batch delete passes UI_CODE_SHANCHU.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_SHANCHU = 2;
        private int count = 0;

        /// <summary>
        /// Message boxes get their placement by invoking these events directly. Invoking an event
        /// with no subscriber throws NullReferenceException, so the host must subscribe to both
        /// before any message can be shown. A few calls use the form's own Location and Size
        /// instead.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// Pager form. InitialFenYe docks it inside panel_FenYe, and its myevent calls
        /// Refresh_PageDevice with the page number the user asks for.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        public string Title = "提示信息";
        public string backMessage = "";

        /// <summary>
        /// These initializers read Global.Items once, when the form is built. A missing key gives
        /// an empty string, or 100 for MaxQueryNum, and later changes to Global.Items do not reach
        /// these fields. The handlers read MaxQueryNum again into locals on each call.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        /// <summary>
        /// OperationTime_Load fills the e_ fields. Only the project lookup in
        /// InitialPanelInputControls uses them; the other requests encode the raw fields again at
        /// call time.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// Request objects are kept as fields so their contents last between calls. The query
        /// object carries the current filter, and paging, both delete paths and the refresh after a
        /// modification serialize it as it stands, so it must be filled before any of them runs.
        /// </summary>
        RoleFunctionAttribute_ChaXun p_RoleFunctionAttr_ChaXun = new RoleFunctionAttribute_ChaXun();
        OperateTimeAttributes_ChaXun p_OperateTimeAttributes_ChaXun = new OperateTimeAttributes_ChaXun();
        OperateTimeAttributes_ShanChu p_OperateTimeAttributes_ShanChu = new OperateTimeAttributes_ShanChu();
        OperateTimeAttributes_XiuGai p_OperateTimeAttributes_XiuGai = new OperateTimeAttributes_XiuGai();

        /// <summary>
        /// The project lookup sets this to "是" when the reply has at least one project and to "否"
        /// when it has none or is empty. btn_Setting_Click will not open the add dialog while it
        /// holds "否".
        /// </summary>
        string IFHaveSpecialProject = string.Empty;

        /// <summary>
        /// Any failed lookup in InitialPanelInputControls sets this to false, which stops Load from
        /// running the first query against combo boxes that were not filled.
        /// </summary>
        bool IFShown = true;//当页面打开失败时，不加载数据

        /// <summary>
        /// Flipped by a click on the Select1 header. It is set back to false by every grid refresh,
        /// and by IFAllSelectState when no row is checked.
        /// </summary>
        bool IFAllSelect = false;   //全不选还是全选，默认全不选状态

        /// <summary>
        /// The order matters. InitializeComponent must create panel_FenYe before InitialFenYe can
        /// place the pager in it, and the pager shows a total of 0 until the first reply arrives.
        /// </summary>
        public OperationTime()
        {
            InitializeComponent();
            // With auto-generation off, binding fills only the designer columns that have a
            // matching DataPropertyName. View-model properties such as PageCount and DateCount get
            // no column.
            dgv_OperateTime.AutoGenerateColumns = false;
            InitialFenYe();
            FrmFenYe.GetTotalCount(0);
        }

        private void OperationTime_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain credentials and then encoded. These fields must be
            // set before InitialPanelInputControls below, because its project query sends them.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            // Fills the combo boxes and sets IFShown. It must run before InateDate, which reads
            // cbb_Organ.
            InitialPanelInputControls();

            if (IFShown)
            {
                InateDate();
            }
        }

        /// <summary>
        /// Loads the normal-state images. The MouseEnter and MouseLeave handlers below swap each
        /// button between this image and its hover image.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Setting.BackgroundImageLayout = ImageLayout.Stretch;
            btn_delete.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-原", "png");
            btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        #region Data
        /// <summary>
        /// Runs the first query. It takes the role from the logged-in user's RoleID in
        /// Global.Items, not from cbb_Role, and sends function "-1" and project "全部". The filter
        /// stays in the field, so paging right after load repeats this filter.
        /// </summary>
        public void InateDate()
        {
            p_OperateTimeAttributes_ChaXun.RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
            p_OperateTimeAttributes_ChaXun.FunctionID = "-1";
            // If the organization combo shows "全部", the code sends "-1". Otherwise it sends the
            // selected OrganID. When the first item is the "请选择" placeholder added for roles r001
            // and r002, its OrganID is also "-1", so the result is the same.
            p_OperateTimeAttributes_ChaXun.OragnID = cbb_Organ.Text.Trim() == "全部" ? "-1" : cbb_Organ.SelectedValue.ToString();
            // The project filter uses the literal "全部", not "-1", both here and in GetClentInfo.
            p_OperateTimeAttributes_ChaXun.ProjectID = "全部";
            string backValue = string.Empty;
            //读入页面信息数量、当前页面数
            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            int pageIndex = 1;
            string attributesString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
            string result = string.Empty;
            backValue = JiaJieMi.EncodeStr(strPassword);
            string e_strAttribute = JiaJieMi.EncodeStr(attributesString);
            string e_strMaxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
            string e_strIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
            // The sign is computed unencoded here and encoded inside the call, the same way as
            // every request except the project lookup.
            string localstring = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
            // ServicesAPI.Connect runs the lambda against a service proxy and returns its string
            // reply. The same pattern serves every remote call in this form.
            result = ServicesAPI.Connect((proxy) =>
            {
                return proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(localstring), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                    JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), e_strAttribute, e_strMaxQueryNum,e_strIndex, "0");
            });
            // Errors are found anywhere in the reply, but the text shown skips its first six
            // characters. For example, "ERROR:无权限" displays as "无权限".
            if (result.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("平台操作时段设置|3", result.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
            }
            else
            {
                // Passes page 1, so the pager marks page 1 as the current page.
                Refresh_dgv_OperateTime(result, pageIndex);
            }
        }

        private void InitialFenYe()
        {

            // The pager is a Form. TopLevel must be false before it is added to panel_FenYe's
            // Controls, because WinForms refuses to add a top-level control as a child.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // Anchored left, right and bottom, so the pager stretches with the panel's width and
            // stays at its bottom edge.
            FrmFenYe.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            FrmFenYe.myevent += Refresh_PageDevice;
            FrmFenYe.Show();
        }

        /// <summary>
        /// Called by the pager with the page it wants. It sends the filter field as it already
        /// stands and does not read the combo boxes, so new selections have no effect until the
        /// search button stores them.
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = number;
                string backmessage = string.Empty;
                string localstring = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                backmessage = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(localstring), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword)
                    , JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "0");
                });
                // Unlike the search button, this shows a fixed failure text and not the server's
                // text after "ERROR:".
                if (backmessage.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow("平台操作时段设置|3", "查询失败,请稍后重试", GetLocationEvent(), GetSizeEvent(), this);
                    return;
                }
                Refresh_dgv_OperateTime(backmessage, pageIndex);
            }
            catch (Exception ex)
            {
                // Matches the exact localized text of the exception raised when the service
                // channel has closed, and shows a timeout hint for it. Any other exception gets
                // the generic query-failure text.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("平台操作时段设置|3", "连接超时，请切换页面后重试", GetLocationEvent(), GetSizeEvent(), this);
                }
                else
                {
                    MessageHelper.BoxShow("平台操作时段设置|3", "查询失败,请稍后重试", GetLocationEvent(), GetSizeEvent(), this);
                }
            }
        }

        /// <summary>
        /// The three lookups run in order. A service error sets IFShown to false and returns, which
        /// leaves the later combo boxes unfilled. An exception also sets IFShown to false and
        /// shows a message, so InateDate does not run.
        /// </summary>
        private void InitialPanelInputControls()
        {
            // One string is reused for the three replies in turn; each reply is checked for
            // "ERROR:" before it is deserialized.
            string backMessage = string.Empty;
            try
            {
                #region 获取角色类型列表
                backMessage = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.ChaXun_Role();
                });
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    MessageHelper.BoxShow("平台操作时段设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                    return;
                }
                List<role> lstRoles = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<role>>(backMessage);
                // The "全部" entry with ID "-1" is inserted before the filter runs. It survives
                // because "-1" is not one of the excluded role IDs.
                lstRoles.Insert(0, new role { RoleID = "-1", RoleName = "全部" });
                lstRoles = lstRoles.Where(s => s.RoleID != "r001" && s.RoleID != "r002" && s.RoleID != "r006" && s.RoleID != "r007").ToList();

                // Binding a non-empty list selects its first item, which normally raises
                // SelectedIndexChanged. cbb_Role_SelectedIndexChanged then fills cbb_Function for
                // "全部" before the organization lookup starts.
                cbb_Role.DataSource = lstRoles;
                #endregion

                #region  获取机构集合
                backMessage = ServicesAPI.Connect((proxy) =>
                {
                    // The organization lookup sends only the encoded login, without the sign or
                    // the other credentials.
                    return proxy.ChaXun_CountryNameSchool(JiaJieMi.EncodeStr(strUserLogin));
                });
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    MessageHelper.BoxShow("平台操作时段设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                    return;
                }
                List<organization> lstOrganization = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<organization>>(backMessage);
                // Uses the login-time role field. r002 keeps only organizations of type "Code16",
                // and r001 keeps all the others; both then get a "请选择" placeholder with ID "-1" in
                // first place. Every other role keeps the whole list, with no placeholder.
                if (roleid == "r002")
                {
                    lstOrganization = lstOrganization.Where(s => s.OrgTypeID == "Code16").ToList();
                    lstOrganization.Insert(0, new organization { OrganID = "-1", OrganName = "请选择", OrgTypeID = "Code15" });
                }
                else if (roleid == "r001")
                {
                    lstOrganization = lstOrganization.Where(s => s.OrgTypeID != "Code16").ToList();
                    lstOrganization.Insert(0, new organization { OrganID = "-1", OrganName = "请选择", OrgTypeID = "Code15" });
                }
                else if (roleid == "r007")
                {

                }
                // Only the display name of an exact "青岛市" entry changes; its OrganID stays the
                // same, so the filter sends the same ID. The objects are changed before binding,
                // so the combo shows the new text.
                for (int i = 0; i < lstOrganization.Count; i++)
                {
                    if (lstOrganization[i].OrganName == "青岛市")
                    {
                        lstOrganization[i].OrganName = "青岛市(局属学校)";
                    }
                }
                cbb_Organ.DataSource = lstOrganization;
                #endregion

                #region 项目类型
                backMessage = string.Empty;
                // Read again from Global.Items; this holds the same value as the roleid field when
                // Global.Items has not changed since the form was built.
                string strRoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                // Roles r002 and r007 call ChaXun_SchoolProjectA with their login and role ID. All
                // other roles call ChaXun_Project with an encoded empty string.
                if (strRoleID == "r002" || strRoleID == "r007")//如果为学校管理员
                {
                    ProjectAttributes_ChaXun attrChaXun = new ProjectAttributes_ChaXun();
                    attrChaXun.UserLogIn = strUserLogin;
                    attrChaXun.RoleID = strRoleID;
                    string attribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(attrChaXun);
                    string e_attr = JiaJieMi.EncodeStr(attribute);

                    // -1 is sent for both page size and page index; the service decides what those
                    // values mean.
                    int maxQueryNum = -1;
                    int pageIndex = -1;
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

                    backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.ChaXun_SchoolProjectA(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "2");
                    });
                }
                else
                {
                    backMessage = ServicesAPI.Connect((proxy) =>
                    {
                        return proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr(""));
                    });
                }
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    // Places the message with the form's own Location and Size, not with the host
                    // events.
                    MessageHelper.BoxShow("平台操作时段设置|3", backMessage.Substring("ERROR:".Length), Location, Size, this);
                    return;
                }

                List<project> lstProject = new List<project>();
                // An empty reply is not deserialized. It leaves an empty list, so the "全部" entry
                // inserted below is the only project.
                if (backMessage.Length > 0)
                {
                    lstProject = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage);
                    if (lstProject.Count > 0)
                    {
                        IFHaveSpecialProject = "是";
                    }
                    else
                    {
                        IFHaveSpecialProject = "否";
                    }
                }
                else
                {
                    IFHaveSpecialProject = "否";
                }
                // The "全部" entry, with ID "-1", is inserted after IFHaveSpecialProject has been
                // decided, so it does not count as a project.
                lstProject.Insert(0, new project { ProjectID = "-1", ProjectName = "全部" });
                cb_Project.DataSource = lstProject;
                #endregion
            }
            catch (Exception)
            {
                IFShown = false;
                MessageHelper.BoxShow("平台操作时段设置|3", "查询失败,请稍后重试", GetLocationEvent(), GetSizeEvent(), this);
            }
        }

        /// <summary>
        /// Opens the "AddOperationTime" dialog through MessageHelper. On OK it reruns the search
        /// with null arguments; btn_ChaXun_Click treats a null e as a silent refresh and shows no
        /// success box.
        /// </summary>
        private void btn_Setting_Click(object sender, EventArgs e)
        {
            if (IFHaveSpecialProject == "否")
            {
                MessageHelper.BoxShow("平台操作时段设置|2", "当前未创建项目，请先创建项目后再设置操作时段", GetLocationEvent(), GetSizeEvent(), this);
            }
            else
            {
                DialogResult result = MessageHelper.AddShow("平台操作时段设置", GetLocationEvent(), GetSizeEvent(), this, "AddOperationTime", "");
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    btn_ChaXun_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Loads the functions of the selected role into cbb_Function. The reply is reduced to
        /// entries with IFUsed set, then to fixed function names for roles r003, r004, r005 and
        /// r008. Other roles, including the "-1" 全部 entry, keep every used function. Any exception
        /// is swallowed, and cbb_Function keeps its previous list.
        /// </summary>
        private void cbb_Role_SelectedIndexChanged(object sender, EventArgs e)
        {
            p_RoleFunctionAttr_ChaXun.nRoleID = cbb_Role.SelectedValue.ToString();
            string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<RoleFunctionAttribute_ChaXun>(p_RoleFunctionAttr_ChaXun);
            try
            {
                string mystrsign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string backString = ServicesAPI.Connect((proxy) =>
                {
                    return proxy.ChaXun_RoleFunction(JiaJieMi.EncodeStr(mystrsign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                    JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes));
                });
                if (backString.Contains("ERROR:"))
                {
                    // The early return leaves cbb_Function bound to its previous list, which may
                    // belong to a different role.
                    MessageHelper.BoxShow("平台操作时段设置|3", backString.Substring("ERROR:".Length), Location, Size, this);
                    return;
                }
                List<RoleFunctionViewModel> lstFunction = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RoleFunctionViewModel>>(backString);
                lstFunction = lstFunction.Where(f => f.IFUsed == true).ToList();
                #region
                // This local hides the roleid field; it holds the role picked in the combo box,
                // not the logged-in role.
                string roleid = cbb_Role.SelectedValue.ToString();
                //根据角色id不同，对可用功能进行对应筛选
                if (roleid == "r003")
                {
                    //项目信息录入
                    //教师评价
                    lstFunction = lstFunction.Where(s => s.FunctionName == "项目信息录入" || s.FunctionName == "教师评价").ToList();
                }
                else if (roleid == "r004")
                {
                    //项目信息录入（学生）
                    //学生自评
                    //同学互评
                    lstFunction = lstFunction.Where(s => s.FunctionName == "项目信息录入（学生）" || s.FunctionName == "学生自评" || s.FunctionName == "同学互评").ToList();
                }
                else if (roleid == "r005")
                {
                    //家长评价
                    lstFunction = lstFunction.Where(s => s.FunctionName == "家长评价").ToList();
                }
                else if (roleid == "r008")
                {
                    //社会评价
                    lstFunction = lstFunction.Where(s => s.FunctionName == "社会评价").ToList();
                }
                #endregion
                // "全部" is added after the name filters, so no filter can remove it; its FunctionID
                // "-1" means no function filter.
                lstFunction.Insert(0, new RoleFunctionViewModel { FunctionID = "-1", FunctionName = "全部" });
                cbb_Function.DataSource = lstFunction;
            }
            catch
            {
            }
        }

        private void AjustUI(int nCode)
        {

        }

        /// <summary>
        /// Prepares the request state for a UI code and returns "成功" on success or a string
        /// starting with "ERROR:" on failure. Callers check for "ERROR:" and show the rest of the
        /// text.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            string result = "ERROR:";
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:

                    break;
                case UI_CODE_CHAXUN:
                    // Unlike InateDate, the search takes the role from cbb_Role and the function
                    // from cbb_Function, and it overwrites the shared filter that paging and
                    // deletes reuse.
                    p_OperateTimeAttributes_ChaXun.RoleID = cbb_Role.SelectedValue.ToString();
                    p_OperateTimeAttributes_ChaXun.FunctionID = cbb_Function.SelectedValue.ToString();
                    p_OperateTimeAttributes_ChaXun.OragnID = cbb_Organ.Text.Trim() == "全部" ? "-1" : cbb_Organ.SelectedValue.ToString();
                    // The project is sent as "全部" when the combo shows "全部", although that item's
                    // ProjectID is "-1"; otherwise the selected ProjectID is sent.
                    p_OperateTimeAttributes_ChaXun.ProjectID = cb_Project.Text.Trim() == "全部" ? "全部" : cb_Project.SelectedValue.ToString();
                    result = "成功";
                    break;
                case UI_CODE_SHANCHU:
                    // Collects the OTSettingID of every checked row on the current page only.
                    // Convert.ToBoolean returns false for a null cell value, so rows never clicked
                    // count as unchecked.
                    List<string> lisdeletelist = new List<string>();
                    for (int i = 0; i < dgv_OperateTime.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgv_OperateTime.Rows[i].Cells["Select"].Value))
                        {
                            lisdeletelist.Add(dgv_OperateTime.Rows[i].Cells["OTSettingID"].Value.ToString());
                        }
                    }
                    // The list replaces the previous one on each call, so a cancelled delete
                    // leaves nothing behind for the next call.
                    p_OperateTimeAttributes_ShanChu.deleteList = lisdeletelist;
                    if (p_OperateTimeAttributes_ShanChu.deleteList.Count > 0)
                    {
                        result = "成功";

                    }
                    else
                    {
                        // Returns "ERROR:您没有选择任何记录，请选择后重试", and btn_delete_Click strips the prefix
                        // before showing it.
                        result += "您没有选择任何记录，请选择后重试";
                        return result;
                    }
                    break;

            }
            return result;
        }

        /// <summary>
        /// Binds a JSON reply to the grid and updates the pager. Every row from a reply starts
        /// unchecked, so the select-all header and flag are reset first.
        /// </summary>
        public void Refresh_dgv_OperateTime(string backMessage, int pageIndex)
        {
            try
            {
                dgv_OperateTime.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;

                List<OperateTimeViewModel> lstViewModel = new List<OperateTimeViewModel>();
                // A null or blank reply leaves an empty list, which sets the pager to 0 pages and
                // 0 records and clears the grid.
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    lstViewModel = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backMessage);
                }
                int pagecount = 0;
                int datacount = 0;
                if (lstViewModel.Count > 0)
                {
                    // The page and record totals are read from the first item only. A null
                    // PageCount or DateCount makes .Value throw InvalidOperationException, which
                    // the catch reports as a failed query.
                    pagecount = lstViewModel.FirstOrDefault().PageCount.Value;
                    datacount = lstViewModel.FirstOrDefault().DateCount.Value;
                }
                FrmFenYe.GetTotalPage(pagecount);
                FrmFenYe.GetTotalCount(datacount);
                // pageIndex -1 marks the last page current. For example, if the first item has
                // PageCount 3, the pager shows page 3 of 3.
                if (pageIndex == -1)
                {
                    FrmFenYe.GetNowPage(pagecount);
                }
                else
                {
                    FrmFenYe.GetNowPage(pageIndex);
                }
                dgv_OperateTime.DataSource = lstViewModel;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("平台操作时段设置|3", "连接超时，请切换页面后重试", GetLocationEvent(), GetSizeEvent(), this);
                }
                else
                {
                    MessageHelper.BoxShow("平台操作时段设置|3", "查询失败,请稍后重试", GetLocationEvent(), GetSizeEvent(), this);
                }
            }

        }
        #endregion
        #region STYLE

        /// <summary>
        /// Searches with the current combo selections and shows page 1. When called in code with e
        /// null, it refreshes without a success message.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            int nCode = UI_CODE_CHAXUN;
            string clientString = string.Empty;
            // Fills the shared filter from the combo boxes; with UI_CODE_CHAXUN the result is
            // always "成功".
            clientString = GetClentInfo(nCode);
            if (clientString.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("平台操作时段设置|3", clientString.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                return;
            }

            //读入页面信息
            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            int pageIndex = 1;

            string attributeChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
            string backString = string.Empty;
            clientString = JiaJieMi.EncodeStr(strPassword);
            string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);

            backString = ServicesAPI.Connect((proxy) =>
            {
                return proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer)
                                    , JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributeChaXun), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "0");
            });
            if (backString.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("平台操作时段设置|3", backString.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
            }
            else
            {

                // The reply is deserialized here only to pick the success message;
                // Refresh_dgv_OperateTime parses it again. Both branches refresh the grid the same
                // way.
                List<OperateTimeViewModel> RetLisSetting = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backString);
                if (RetLisSetting.Count == 0)
                {
                    Refresh_dgv_OperateTime(backString, pageIndex);
                    if (e != null)
                    {
                        MessageHelper.BoxShow("平台操作时段设置|1", "查询成功,没有符合条件的记录", GetLocationEvent(), GetSizeEvent(), this);
                    }
                }
                else
                {
                    Refresh_dgv_OperateTime(backString, pageIndex);
                    if (e != null)
                    {
                        MessageHelper.BoxShow("平台操作时段设置|1", "查询成功", GetLocationEvent(), GetSizeEvent(), this);
                    }
                }

            }
        }

        /// <summary>
        /// Deletes every checked row on the current page in one request. The request carries the
        /// stored filter, not the current combo selections, and the reply, the refreshed first
        /// page, is bound directly to the grid.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            int nCode = UI_CODE_SHANCHU;
            // Row collection runs before the confirmation dialog, so an empty selection is
            // reported without asking.
            string clientString = GetClentInfo(nCode);
            if (clientString.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("平台操作时段设置|3", clientString.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                return;
            }

            string attributes_Delete = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ShanChu>(p_OperateTimeAttributes_ShanChu);
            string attribute_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);

            string backString = string.Empty;
            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            int pageIndex = 1;

            DialogResult dr = MessageHelper.BoxShow("平台操作时段设置|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
            backString = ServicesAPI.Connect((proxy) =>
            {
                return proxy.OperateTime_ShanChu_DuoTiao(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer)
                    , JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributes_Delete), JiaJieMi.EncodeStr(attribute_ChaXun), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()));

            });
            if (backString.Contains("ERROR:"))
            {
                // This failure is shown with a plain MessageBox, not with MessageHelper.
                DialogResult rs = MessageBox.Show(backString.Substring("ERROR:".Length));
            }
            else
            {
                // Clearing is safe here because the list was already serialized into
                // attributes_Delete before the call.
                p_OperateTimeAttributes_ShanChu.deleteList.Clear();
                MessageHelper.BoxShow("平台操作时段设置|1", "删除成功", GetLocationEvent(), GetSizeEvent(), this);
                Refresh_dgv_OperateTime(backString, pageIndex);
            }
        }
        /// <summary>
        /// Hover image; the matching MouseLeave handler restores the normal image loaded by
        /// InitImage.
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void btn_delete_MouseEnter(object sender, EventArgs e)
        {
            btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
        }

        private void btn_delete_MouseLeave(object sender, EventArgs e)
        {
            btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        private void btn_Setting_MouseEnter(object sender, EventArgs e)
        {
            btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-悬停点击", "png");
        }

        private void btn_Setting_MouseLeave(object sender, EventArgs e)
        {
            btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-原", "png");
        }

        #endregion

        /// <summary>
        /// Handles all grid clicks. Column 0 is Select1 because it comes first in the designer's
        /// column list. A click there on a data row toggles the hidden Select checkbox and swaps
        /// the Select1 image. A click on the Select1 header, where RowIndex is -1, checks or
        /// unchecks every row. A click on the operate column opens the modify dialog.
        /// </summary>
        private void dgv_OperateTime_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                //全选状态下，鼠标单独点击行选择框，取消全选状态
                #region
                if (e.ColumnIndex == 0)//选择框被点击
                {
                    // The hidden column's NullValue is false, so a cell never set formats as
                    // "False", and the first click checks it.
                    string state = dgv_OperateTime.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue.ToString();
                    if (state == "False")
                    {
                        dgv_OperateTime.Rows[e.RowIndex].Cells["Select1"].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_OperateTime.Rows[e.RowIndex].Cells["Select"].Value = true;
                    }
                    else if (state == "True")
                    {
                        dgv_OperateTime.Rows[e.RowIndex].Cells["Select1"].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_OperateTime.Rows[e.RowIndex].Cells["Select"].Value = false;
                    }
                }
                // Runs after a click on any cell of a data row. It can only reset the header to
                // 全部选择 when no row is checked; it never switches it to 取消全选.
                IFAllSelectState();
                #endregion
                string buttonColumnName = dgv_OperateTime.Columns[e.ColumnIndex].Name;
                if (buttonColumnName == "operate" || buttonColumnName == "ShanChu")
                {
                    if (buttonColumnName == "operate")
                    {
                        // Copies the clicked row's cells into the modify request and passes its
                        // JSON to the "ModifyOperationTime" dialog. The row's values need no
                        // second server lookup.
                        p_OperateTimeAttributes_XiuGai.OTSettingID = dgv_OperateTime.Rows[e.RowIndex].Cells["OTSettingID"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.RoleName = dgv_OperateTime.Rows[e.RowIndex].Cells["RoleName"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.FunctionName = dgv_OperateTime.Rows[e.RowIndex].Cells["FunctionName"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.OrganName = dgv_OperateTime.Rows[e.RowIndex].Cells["OrganName"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.PhaseName = dgv_OperateTime.Rows[e.RowIndex].Cells["PhaseName"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.ProjectID = dgv_OperateTime.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.ProjectName = dgv_OperateTime.Rows[e.RowIndex].Cells["ProjectName"].Value.ToString();
                        p_OperateTimeAttributes_XiuGai.IFOpen = dgv_OperateTime.Rows[e.RowIndex].Cells["IFOpen"].Value.ToString();

                        string attributesString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_XiuGai>(p_OperateTimeAttributes_XiuGai);
                        DialogResult result = MessageHelper.AddShow("平台操作时段设置", GetLocationEvent(), GetSizeEvent(), this, "ModifyOperationTime", attributesString);
                        if (DialogResult.OK == result)
                        {
                            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                            // On OK the query sends -1 as the page index, and
                            // Refresh_dgv_OperateTime then marks the reply's PageCount as the
                            // current page.
                            int pageIndex = -1;
                            string attributeChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
                            string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                            string backString = ServicesAPI.Connect((proxy) =>
                            {
                                return proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer)
                                    , JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributeChaXun), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()), "0");
                            });
                            if (backString.Contains("ERROR:"))
                            {
                                // The server's text is shown only for network errors; any other
                                // error gets the fixed text "查询失败".
                                if (backString.Contains("网络异常"))
                                {
                                    MessageHelper.BoxShow("平台操作时段设置|3", backString.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                                }
                                else
                                {
                                    MessageHelper.BoxShow("平台操作时段设置|3", "查询失败", GetLocationEvent(), GetSizeEvent(), this);
                                }
                            }
                            else
                            {
                                Refresh_dgv_OperateTime(backString, pageIndex);
                            }
                        }
                    }
                    if (buttonColumnName == "ShanChu")
                    {
                        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                        int pageIndex = 1;

                        p_OperateTimeAttributes_ShanChu.OTSettingID = dgv_OperateTime.Rows[e.RowIndex].Cells["OTSettingID"].Value.ToString();

                        string attribute_ShanChu = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ShanChu>(p_OperateTimeAttributes_ShanChu);
                        string attribute_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
                        DialogResult dr = MessageHelper.BoxShow("平台操作时段设置|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                        string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                        string backString = ServicesAPI.Connect((proxy) =>
                        {
                            return proxy.OperateTime_ShanChu(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer)
                                , JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attribute_ShanChu), JiaJieMi.EncodeStr(attribute_ChaXun), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()));
                        });
                        if (backString.Contains("ERROR:"))
                        {
                            if (backString.Contains("网络异常"))
                            {
                                MessageHelper.BoxShow("平台操作时段设置|3", backString.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this);
                            }
                            else
                            {
                                MessageHelper.BoxShow("平台操作时段设置|3", "删除失败", GetLocationEvent(), GetSizeEvent(), this);
                            }
                        }
                        else
                        {
                            DialogResult di = MessageHelper.BoxShow("平台操作时段设置|1", "删除成功", GetLocationEvent(), GetSizeEvent(), this);
                            if (di == DialogResult.OK)
                            {
                                Refresh_dgv_OperateTime(backString, pageIndex);
                            }
                        }
                    }
                }
            }
            //全选功能
            #region
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // The header click toggles the flag first, then applies it to each row. That sets
                // the image, a Tag, and the hidden Select value, and it changes the header text to
                // match.
                IFAllSelect = !IFAllSelect;
                for (int pt = 0; pt < dgv_OperateTime.RowCount; pt++)
                {
                    if (IFAllSelect)
                    {
                        dgv_OperateTime.Rows[pt].Cells["Select1"].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_OperateTime.Rows[pt].Cells["Select1"].Tag = "Checked";
                        dgv_OperateTime.Rows[pt].Cells["Select"].Value = true;
                        dgv_OperateTime.Columns["Select1"].HeaderText = "取消全选";
                    }
                    else
                    {
                        dgv_OperateTime.Rows[pt].Cells["Select1"].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_OperateTime.Rows[pt].Cells["Select1"].Tag = "NoChecked";
                        dgv_OperateTime.Rows[pt].Cells["Select"].Value = false;
                        dgv_OperateTime.Columns["Select1"].HeaderText = "全部选择";
                    }
                }
            }
            #endregion

        }
        /// <summary>
        /// 判断当前全选表头是全选还是全不选状态
        /// </summary>
        private void IFAllSelectState()
        {
            // Stops at the first checked row. Only when none is found does it reset the flag and
            // the header text, so a partly checked page keeps its header as it was.
            string ifque = "否";    //是否有选中行，默认否
            for (int j = 0; j < dgv_OperateTime.Rows.Count; j++)
            {
                if (Convert.ToBoolean(dgv_OperateTime.Rows[j].Cells["Select"].Value))
                {
                    ifque = "是";
                    break;
                }
            }
            if (ifque == "否")
            {
                IFAllSelect = false;
                dgv_OperateTime.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        private void dgv_OperateTime_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are written on every paint and start at 1 on each page. For example, the
            // first row of page 2 also shows 1.
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dgv_OperateTime.Rows[e.RowIndex].Cells["nunber1"].Value, e.RowIndex + 1))
            {
                dgv_OperateTime.Rows[e.RowIndex].Cells["nunber1"].Value = e.RowIndex + 1;
            }
            // Centres the checkbox image; it is set again on every paint because RowPostPaint is
            // the only place that styles this cell.
            dgv_OperateTime.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style, so Windows paints the form and all
        /// its child controls together with double buffering, which reduces flicker when the grid
        /// and panels redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x02000000;//WS_EX_COMPOSITED   
                return myCp;
            }
        }

        private void dgv_OperateTime_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dgv_OperateTime.Rows[e.RowIndex].Cells["nunber1"].Value, e.RowIndex + 1))
            {
                dgv_OperateTime.Rows[e.RowIndex].Cells["nunber1"].Value = e.RowIndex + 1;
            }
            dgv_OperateTime.Rows[e.RowIndex].Cells["select2"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void OperationTime_Shown(object sender, EventArgs e)
        {
        }

        private void OperationTime_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { };
        }

    }
}
