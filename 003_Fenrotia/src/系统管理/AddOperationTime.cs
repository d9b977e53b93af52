/*
 * Collects one operation time window to add. On load it fills the role, organization, project and
 * phase drop-downs from the service, and choosing a role refills the function drop-down. Clicking
 * add runs GetClentInfo, which validates the choices, joins each date picker with its time picker
 * and fills p_OperateTimeAttributes; btn_add_Click then serializes that object, sends it with the
 * signed and encoded login values, and closes with OK on success. A service failure shows up as an
 * "ERROR:" marker in the returned string, and the text after the marker is shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace Fenrotia.系统管理
{
    /// <summary>
    /// 类名: AddOperationTime
    /// 描述: 添加平台操作时段（角色、操作功能、机构、项目、学段、开始/结束时间、是否开放）
    /// 由OperationTime通过MessageHelper.AddShow(..., "AddOperationTime", "")打开，
    /// 成功后DialogResult为OK，OperationTime随后重新查询。
    /// 各下拉框的数据来源与OperationTime页面相同；"-1"表示全部。
    /// </summary>
    public partial class AddOperationTime : Form
    {
        #region 参数区
        /// <summary>
        /// 标题（页面名称，用于提示框）
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// 调用页面传入的信息（添加时为空）
        /// </summary>
        public string backMessage = "";

        /// <summary>
        /// The login values are read from Global.Items once, when the form is constructed, and
        /// every signed request reuses them; a missing key becomes an empty string rather than
        /// throwing.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        //当前登录用户的角色
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //角色绑定完成前不查询功能
        bool IFInitial = true;

        //添加参数
        OperateTimeAttributes p_OperateTimeAttributes = new OperateTimeAttributes();
        #endregion

        public AddOperationTime()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void AddOperationTime_Load(object sender, EventArgs e)
        {
            InitImage();
            // Title may be set by the caller before the form is shown; otherwise the heading reads
            // "添加" followed by the default "提示信息".
            label3.Text = "添加" + Title;

            //默认：今天0点到明天0点，开放
            dtp_StartDate.Value = DateTime.Today;
            // The start and end times are both midnight and the end date is one day later, so the
            // default window is exactly 24 hours and passes the end-after-start check in
            // GetClentInfo without any edits.
            dtp_StartTime.Value = DateTime.Today;
            dtp_EndDate.Value = DateTime.Today.AddDays(1);
            dtp_EndTime.Value = DateTime.Today;
            cbb_IFOpen.SelectedItem = "是";

            // The drop-downs are filled only after the pickers have defaults, so a failed service
            // call leaves valid times and only the unbound lists empty.
            InitialPanelInputControls();
        }

        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            // The images loaded here must match the "-原" images that the MouseLeave handlers
            // restore, or a button would change look after the first hover.
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 初始化角色、机构、项目、学段下拉框
        /// </summary>
        private void InitialPanelInputControls()
        {
            // The four lists load in a fixed order: roles, then organizations, then projects, then
            // phases. A role, organization or project error returns early and leaves every later
            // combo box unbound, so its SelectedValue stays null and GetClentInfo reports it as
            // not chosen.
            string strBack = string.Empty;
            try
            {
                // The signature is built from the plain login values and then encoded with them.
                // It is computed once here and reused by the project query further down.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);

                #region 角色（与页面相同，不包括管理员角色）
                strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_Role());
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }
                List<role> lstRoles = JsonSerializer.DataContractJsonDeserialize<List<role>>(strBack);
                // Four role IDs are removed from the choices, and a "-1" placeholder is put at
                // index 0 as the default; GetClentInfo rejects that placeholder, so a real role
                // must be picked.
                lstRoles = lstRoles.Where(s => s.RoleID != "r001" && s.RoleID != "r002" && s.RoleID != "r006" && s.RoleID != "r007").ToList();
                lstRoles.Insert(0, new role { RoleID = "-1", RoleName = "请选择" });
                cbb_Role.DataSource = lstRoles;
                cbb_Role.SelectedIndex = 0;
                // The guard is cleared only after the list is bound and index 0 is selected, and
                // the handler is then called by hand once. With "-1" selected, that call binds a
                // function list that holds only "全部".
                IFInitial = false;
                cbb_Role_SelectedIndexChanged(null, null);
                #endregion

                #region 机构
                strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_CountryNameSchool(e_strUserLogin));
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }
                List<organization> lstOrganization = JsonSerializer.DataContractJsonDeserialize<List<organization>>(strBack);
                //市级管理员不含学校，区县管理员只含学校，与页面相同；"-1"表示管辖范围内的全部机构
                if (roleid == "r002")
                {
                    lstOrganization = lstOrganization.Where(s => s.OrgTypeID == "Code16").ToList();
                    lstOrganization.Insert(0, new organization { OrganID = "-1", OrganName = "全部", OrgTypeID = "Code15" });
                }
                else if (roleid == "r001")
                {
                    lstOrganization = lstOrganization.Where(s => s.OrgTypeID != "Code16").ToList();
                    lstOrganization.Insert(0, new organization { OrganID = "-1", OrganName = "全部", OrgTypeID = "Code15" });
                }
                // Only the display name is changed; OrganID, which is the bound value, is left as
                // it is.
                for (int i = 0; i < lstOrganization.Count; i++)
                {
                    if (lstOrganization[i].OrganName == "青岛市")
                    {
                        lstOrganization[i].OrganName = "青岛市(局属学校)";
                    }
                }
                cbb_Organ.DataSource = lstOrganization;
                #endregion

                #region 项目
                // Users with role r002 or r007 query through ChaXun_SchoolProjectA with "-1" for
                // both the page size and the page index; all other roles use ChaXun_Project with
                // an encoded empty filter.
                if (roleid == "r002" || roleid == "r007")
                {
                    ProjectAttributes_ChaXun attrChaXun = new ProjectAttributes_ChaXun();
                    attrChaXun.UserLogIn = strUserLogin;
                    attrChaXun.RoleID = roleid;
                    string e_attr = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(attrChaXun));
                    //-1：不分页，返回全部
                    string e_maxQueryNum = JiaJieMi.EncodeStr("-1");
                    string e_pageIndex = JiaJieMi.EncodeStr("-1");
                    strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProjectA(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "2"));
                }
                else
                {
                    strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }
                List<project> lstProject = new List<project>();
                // An empty or blank response is not parsed, so the list then holds only the "全部"
                // entry added next.
                if (strBack.Trim().Length > 0)
                {
                    lstProject = JsonSerializer.DataContractJsonDeserialize<List<project>>(strBack);
                }
                lstProject.Insert(0, new project { ProjectID = "-1", ProjectName = "全部" });
                cbb_Project.DataSource = lstProject;
                #endregion

                #region 学段
                List<studyingphase> lstPhase = new List<studyingphase>();
                // Unlike the lists above, a phase error does not stop the method; it is ignored
                // and the list falls back to the single "全部" entry.
                strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_Phase());
                //学段列表取不到时只能选择全部学段
                if (!strBack.Contains("ERROR:") && strBack.Trim().Length > 0)
                {
                    lstPhase = JsonSerializer.DataContractJsonDeserialize<List<studyingphase>>(strBack);
                }
                lstPhase.Insert(0, new studyingphase { PhaseID = "-1", PhaseName = "全部" });
                cbb_Phase.DataSource = lstPhase;
                #endregion
            }
            catch (Exception ex)
            {
                // The service error text is matched as a fixed string, so a closed-channel failure
                // gets its own timeout message and every other exception gets the generic one.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "页面初始化失败，请稍后重试", this.Location, this.Size, this);
                }
            }
        }
        #endregion

        #region 功能区
        /// <summary>
        /// 选择角色后取该角色可用的功能，筛选方式与OperationTime页面相同
        /// </summary>
        private void cbb_Role_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SelectedValue check covers a read before ValueMember applies or while the list
            // is empty.
            if (IFInitial || cbb_Role.SelectedValue == null)
            {
                return;
            }
            string strRoleID = cbb_Role.SelectedValue.ToString();
            List<RoleFunctionViewModel> lstFunction = new List<RoleFunctionViewModel>();
            try
            {
                // Role "-1" skips the query, so lstFunction stays empty and only "全部" is bound
                // below.
                if (strRoleID != "-1")
                {
                    RoleFunctionAttribute_ChaXun p_RoleFunctionAttr_ChaXun = new RoleFunctionAttribute_ChaXun();
                    p_RoleFunctionAttr_ChaXun.nRoleID = strRoleID;
                    string strattributes = JsonSerializer.DataContractJsonSerialize<RoleFunctionAttribute_ChaXun>(p_RoleFunctionAttr_ChaXun);
                    string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                    string strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_RoleFunction(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                        JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes)));
                    // On a service error the message is shown, but the method still goes on and
                    // binds a list that holds only "全部".
                    if (strBack.Contains("ERROR:"))
                    {
                        MessageHelper.BoxShow(Title + "|3", strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    }
                    else
                    {
                        lstFunction = JsonSerializer.DataContractJsonDeserialize<List<RoleFunctionViewModel>>(strBack);
                        // Only functions with IFUsed set are kept. Roles r003, r004, r005 and r008
                        // are then cut down to fixed function names; any other role keeps all of
                        // its used functions.
                        lstFunction = lstFunction.Where(f => f.IFUsed == true).ToList();
                        //根据角色不同，对可用功能进行对应筛选
                        if (strRoleID == "r003")
                        {
                            lstFunction = lstFunction.Where(s => s.FunctionName == "项目信息录入" || s.FunctionName == "教师评价").ToList();
                        }
                        else if (strRoleID == "r004")
                        {
                            lstFunction = lstFunction.Where(s => s.FunctionName == "项目信息录入（学生）" || s.FunctionName == "学生自评" || s.FunctionName == "同学互评").ToList();
                        }
                        else if (strRoleID == "r005")
                        {
                            lstFunction = lstFunction.Where(s => s.FunctionName == "家长评价").ToList();
                        }
                        else if (strRoleID == "r008")
                        {
                            lstFunction = lstFunction.Where(s => s.FunctionName == "社会评价").ToList();
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a parse failure, is swallowed, and the user sees a list
                // that holds only "全部" with no message.
                lstFunction = new List<RoleFunctionViewModel>();
            }
            // "-1" is put first on every path, so the function drop-down is never empty and "全部"
            // is chosen by default.
            lstFunction.Insert(0, new RoleFunctionViewModel { FunctionID = "-1", FunctionName = "全部" });
            cbb_Function.DataSource = lstFunction;
        }

        /// <summary>
        /// 检查输入并填充添加参数，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            // Only the role rejects "-1". A "-1" function, organization, project or phase passes
            // and is sent as it is, meaning all.
            if (cbb_Role.SelectedValue == null || cbb_Role.SelectedValue.ToString() == "-1")
            {
                return "请选择角色类型";
            }
            if (cbb_Function.SelectedValue == null)
            {
                return "请选择操作功能";
            }
            if (cbb_Organ.SelectedValue == null)
            {
                return "请选择机构";
            }
            if (cbb_Project.SelectedValue == null)
            {
                return "请选择项目类型";
            }
            if (cbb_Phase.SelectedValue == null)
            {
                return "请选择学段";
            }
            if (cbb_IFOpen.SelectedItem == null)
            {
                return "请选择是否开放";
            }

            // The date comes from one picker and the time of day from the other. For example, a
            // start date picker on day D with a time picker at 08:30 gives D 08:30, whatever time
            // part the date picker holds.
            DateTime dtStart = dtp_StartDate.Value.Date + dtp_StartTime.Value.TimeOfDay;
            DateTime dtEnd = dtp_EndDate.Value.Date + dtp_EndTime.Value.TimeOfDay;
            // Equal times fail too: a start and an end both at D 08:00 give dtEnd == dtStart and
            // are rejected.
            if (dtEnd <= dtStart)
            {
                return "结束时间必须晚于开始时间";
            }

            // A new object is built on each call, so values from an earlier failed attempt can't
            // carry over into this one.
            p_OperateTimeAttributes = new OperateTimeAttributes();
            p_OperateTimeAttributes.RoleID = cbb_Role.SelectedValue.ToString();
            p_OperateTimeAttributes.FunctionID = cbb_Function.SelectedValue.ToString();
            p_OperateTimeAttributes.OragnID = cbb_Organ.SelectedValue.ToString();
            p_OperateTimeAttributes.ProjectID = cbb_Project.SelectedValue.ToString();
            p_OperateTimeAttributes.PhaseID = cbb_Phase.SelectedValue.ToString();
            p_OperateTimeAttributes.StartDate = dtStart.ToString("yyyy-MM-dd");
            p_OperateTimeAttributes.StartTime = dtStart.ToString("HH:mm:ss");
            p_OperateTimeAttributes.EndDate = dtEnd.ToString("yyyy-MM-dd");
            p_OperateTimeAttributes.EndTime = dtEnd.ToString("HH:mm:ss");
            // The window is sent both as separate date and time strings and as full timestamps;
            // all of them come from the same dtStart and dtEnd, so they always agree.
            p_OperateTimeAttributes.StartFullDate = dtStart.ToString("yyyy-MM-dd HH:mm:ss");
            p_OperateTimeAttributes.EndFullDate = dtEnd.ToString("yyyy-MM-dd HH:mm:ss");
            // IFOpen is sent as the displayed item text, not as a bound value.
            p_OperateTimeAttributes.IFOpen = cbb_IFOpen.SelectedItem.ToString();
            return null;
        }

        //添加
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // GetClentInfo must run first, because it is what fills p_OperateTimeAttributes;
                // serializing without it would send stale or default values.
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败\r\n" + strMsg, this.Location, this.Size, this);
                    return;
                }

                string attributesString = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes>(p_OperateTimeAttributes);
                // The signature is rebuilt from the stored login values on each add, and each
                // parameter is encoded on its own, in the same way as the role-function query.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string strBack = ServicesAPI.Connect(proxy => proxy.OperateTime_Add(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                    JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributesString)));
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败\r\n" + strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }

                // A success box uses the "|1" suffix, while every failure path in this form uses
                // "|3".
                MessageHelper.BoxShow(Title + "|1", "添加成功", this.Location, this.Size, this);
                // DialogResult is set before Close so the caller gets OK only after the service
                // has accepted the add; every failure path returns and leaves the form open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败,请稍后重试", this.Location, this.Size, this);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel is set so the caller can tell that no add was made.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 样式
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is swapped in while the cursor is over the button, and MouseLeave
            // puts the original image back.
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            // Same hover swap as the cancel button, using the add button's own pair of images.
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
        }
        #endregion
    }
}
