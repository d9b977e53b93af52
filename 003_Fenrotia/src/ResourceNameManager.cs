/*
 * Runs a resource-library page that lists, adds, edits and deletes entries through encoded service
 * calls and shows the results in a paged grid. Load encodes the login values once, embeds the
 * pager and fills the type drop-down, then runs a silent first query only if that worked. Queries
 * and batch deletes first call GetClentInfo, which rebuilds the shared p_Attr_ChaXun or
 * p_Attr_ShanChu model from the screen. Paging, edit refreshes and deletes reuse the stored
 * p_Attr_ChaXun, so they keep the last query's conditions. Every returned list, including the one
 * a delete returns, is bound through Refresh_DataGridView, which also updates the pager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Helper;

namespace Fenrotia
{
    /// <summary>
    /// 资源库管理：按名称和资源类型查询资源库，添加、修改（AddResourceName 弹窗）和删除资源库。
    /// 页面由 Main 嵌入 panel_ChuangTi，弹窗的位置和大小取自 GetLocationEvent / GetSizeEvent。
    /// </summary>
    public partial class ResourceNameManager : Form
    {
        #region 定义变量
        /// <summary>
        /// The hosting form supplies these two events, and every message box and dialog here is
        /// placed using them. They are invoked without a null check, so both need a handler before
        /// Load runs.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// Filled once in ResourceNameManager_Load from the plain values below and sent with every
        /// service call, so no query or delete may run before Load.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Plain login values copied from Global.Items when the form object is built. A missing key
        /// gives an empty string, and later changes to Global.Items do not reach this form.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //翻页控件
        public PageDevice FrmFenYe = new PageDevice();

        //查询、删除资源库的model
        ResourceNameAttributes_ChaXun p_Attr_ChaXun = new ResourceNameAttributes_ChaXun();
        /// <summary>
        /// Replaced by GetClentInfo for batch deletes and by the ShanChu branch of
        /// dgv_ResourceName_CellClick for single deletes, then read by DoShanChu. In the same way,
        /// p_Attr_ChaXun keeps the conditions of the last query that was built.
        /// </summary>
        ResourceNameAttributes_ShanChu p_Attr_ShanChu = new ResourceNameAttributes_ShanChu();

        //界面初始化是否成功
        bool IFShow = true;
        //是否全选
        bool IFAllSelect = false;

        /// <summary>
        /// Operation codes for GetClentInfo. A code without a case there returns null and leaves
        /// both models as they were.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_SHANCHU = 4;
        #endregion

        public ResourceNameManager()
        {
            InitializeComponent();
            // With automatic columns off, binding a list adds no columns; only the existing
            // columns tied to its properties are filled.
            dgv_ResourceName.AutoGenerateColumns = false;
        }

        #region 页面加载
        private void ResourceNameManager_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain values and then encoded, and the four values are
            // also encoded one by one for the service calls.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            InitialFenYe();
            //资源类型下拉框
            InitialPanelInputControls();
            //进入页面查询一次
            if (IFShow)
            {
                // Null arguments mark a call from code, so btn_ChaXun_Click passes false for
                // IFTiShi and the first load shows no success tip. IFShow is false after a failed
                // type load, so the user sees that one error and no second, failing query.
                btn_ChaXun_Click(null, null);
            }
        }

        /// <summary>
        /// Sets the normal images. The MouseEnter and MouseLeave handlers below swap the same three
        /// buttons between these and their hover images.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Delete.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            btn_Delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        //初始化翻页界面
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // The pager is a Form, so it must stop being top level before it can be added to
            // panel_FenYe as a child control.
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Page changes in the pager come back through Refresh_PageDevice, which queries that
            // page with the stored conditions.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }

        /// <summary>
        /// 资源类型下拉框：第一项“全部”（ResourceTypeID -1）表示不按类型筛选
        /// </summary>
        private void InitialPanelInputControls()
        {
            try
            {
                InitAttributes_ChaXun p_InitAttr_ChaXun = new InitAttributes_ChaXun();
                p_InitAttr_ChaXun.strUserLogin = strUserLogin;
                p_InitAttr_ChaXun.strPassword = strPassword;
                p_InitAttr_ChaXun.strMac = strMac;
                p_InitAttr_ChaXun.strClientVer = strClientVer;
                // Only the four login values are sent. The reply is either a JSON list of types or
                // text containing "ERROR:".
                string jsonstrattributes = JsonSerializer.DataContractJsonSerialize<InitAttributes_ChaXun>(p_InitAttr_ChaXun);
                string e_strattributes = JiaJieMi.EncodeStr(jsonstrattributes);

                string strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_InitResourceType(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (strBack.Contains("ERROR:"))
                {
                    IFShow = false;
                    // Shows the reply without its first six characters, the length of "ERROR:",
                    // and clears IFShow so that Load skips its first query.
                    ShowTiShi(strBack.Substring("ERROR:".Length), "3");
                    return;
                }
                List<ResourceTypeModel> typeList = new List<ResourceTypeModel>();
                if (strBack.Trim().Length > 0)
                {
                    // Whitespace and NUL characters are trimmed from both ends before parsing, and
                    // an empty reply leaves the list empty.
                    typeList = JsonSerializer.DataContractJsonDeserialize<List<ResourceTypeModel>>(strBack.Trim().Trim('\0'));
                }
                // Inserted after parsing so it exists even for an empty reply. Selecting index 0
                // makes the first query unfiltered by type.
                typeList.Insert(0, new ResourceTypeModel { ResourceTypeID = "-1", ResourceTypeName = "全部" });
                cbb_ResourceType.DataSource = typeList;
                cbb_ResourceType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShow = false;
                // Only an exception message about the channel closed by server shutdown is shown
                // as a timeout. Any other failure, such as a malformed reply, gets the general
                // message, and both cases clear IFShow.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面初始化失败，请切换页面重试", "3");
                }
            }
        }
        #endregion

        #region 获取界面信息
        /// <summary>
        /// 按操作把界面内容写入查询或删除的model；返回 null 表示可以继续，否则为提示信息
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    case UI_CODE_CHAXUN:
                        // A new model is built each time, so nothing from an earlier query carries
                        // over. RoleID comes from Global.Items, and the rest comes from the login
                        // values and the screen.
                        p_Attr_ChaXun = new ResourceNameAttributes_ChaXun();
                        p_Attr_ChaXun.strUserLogin = strUserLogin;
                        p_Attr_ChaXun.strPassword = strPassword;
                        p_Attr_ChaXun.strMac = strMac;
                        p_Attr_ChaXun.strClientVer = strClientVer;
                        p_Attr_ChaXun.RoleID = RoleID;
                        //“请输入”和空白都表示不按名称筛选
                        if (txt_Name.Text == "请输入" || txt_Name.Text.Trim().IsNullOrEmpty())
                        {
                            p_Attr_ChaXun.strResourceBaseName = "";
                        }
                        else
                        {
                            p_Attr_ChaXun.strResourceBaseName = txt_Name.Text.Trim();
                        }
                        // SelectedValue is null when nothing is selected, and it is then sent as
                        // "-1", the same ID as the "全部" item.
                        p_Attr_ChaXun.ResourceTypeID = cbb_ResourceType.SelectedValue == null ? "-1" : cbb_ResourceType.SelectedValue.ToString();
                        break;
                    case UI_CODE_SHANCHU:
                        p_Attr_ShanChu = new ResourceNameAttributes_ShanChu();
                        p_Attr_ShanChu.strUserLogin = strUserLogin;
                        p_Attr_ShanChu.strPassword = strPassword;
                        p_Attr_ShanChu.strMac = strMac;
                        p_Attr_ShanChu.strClientVer = strClientVer;
                        // A row adds an ID only when its Select cell converts to true and its
                        // bound item is a ResourceNameAttributes_BianJi. A cell still holding null
                        // converts to false and counts as unchecked.
                        foreach (DataGridViewRow row in dgv_ResourceName.Rows)
                        {
                            if (Convert.ToBoolean(row.Cells["Select"].Value))
                            {
                                ResourceNameAttributes_BianJi item = row.DataBoundItem as ResourceNameAttributes_BianJi;
                                if (item != null)
                                {
                                    p_Attr_ShanChu.DeleteList.Add(item.ResourceBaseID);
                                }
                            }
                        }
                        if (p_Attr_ShanChu.DeleteList.Count <= 0)
                        {
                            return "您没有选择任何记录，请选择后重试";
                        }
                        break;
                }
                return null;
            }
            catch (Exception)
            {
                // Any exception in either case returns this text, so a failure while collecting
                // delete IDs is also reported with it.
                return "查询失败";
            }
        }
        #endregion

        #region 查询
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // This is the only place the query model is rebuilt from the screen; DoChaXun itself
            // never reads the input controls.
            string strMsg = GetClentInfo(UI_CODE_CHAXUN);
            if (strMsg != null)
            {
                ShowTiShi(strMsg, "3");
                return;
            }
            //点击按钮时才提示查询结果
            DoChaXun(1, e != null);
        }

        //翻页
        private void Refresh_PageDevice(int number)
        {
            // The pager passes the chosen page number, and paging never shows a success tip.
            DoChaXun(number, false);
        }

        /// <summary>
        /// 以最近一次的查询条件查询第 pageIndex 页
        /// </summary>
        private void DoChaXun(int pageIndex, bool IFTiShi)
        {
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_ChaXun>(p_Attr_ChaXun);
                // A missing MaxQueryNum is sent as -1, and a value that does not parse as an
                // integer is sent as 0 through ToInt32.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                // Every argument except the trailing "1" is encoded before sending.
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResourceName(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex, "1"));
                if (backMessage.Contains("ERROR:"))
                {
                    // The reply minus its first six characters goes under the failure text, and
                    // the grid keeps its previous rows.
                    ShowTiShi("查询失败" + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                Refresh_DataGridView(backMessage, pageIndex);
                if (IFTiShi)
                {
                    // An empty or NUL-only reply, or a grid with no rows after rebinding, counts
                    // as no match.
                    if (backMessage.Trim().Trim('\0') == "" || dgv_ResourceName.Rows.Count == 0)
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
                    ShowTiShi("查询失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 用服务端返回的资源库列表刷新表格，分页信息取自第一行
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // Rebinding replaces every row, so the select-all flag and its header text are
                // reset together.
                dgv_ResourceName.Columns["Select"].HeaderText = "全部选择";
                IFAllSelect = false;

                List<ResourceNameAttributes_BianJi> list = new List<ResourceNameAttributes_BianJi>();
                if (backMessage != null && backMessage.Trim().Trim('\0').Length > 0)
                {
                    list = JsonSerializer.DataContractJsonDeserialize<List<ResourceNameAttributes_BianJi>>(backMessage.Trim().Trim('\0'));
                }
                if (list.Count > 0)
                {
                    ResourceNameAttributes_BianJi first = list.First();
                    // Page totals come only from the first item. A missing PageCount counts as one
                    // page and a missing DateCount as the number of items received; for example, 8
                    // items without either field give 1 page and 8 records.
                    int totalpage = first.PageCount.HasValue ? first.PageCount.Value : 1;
                    int totalcount = first.DateCount.HasValue ? first.DateCount.Value : list.Count;
                    FrmFenYe.GetTotalPage(totalpage);
                    FrmFenYe.GetTotalCount(totalcount);
                    // A pageIndex of -1 shows the last page, for example page 5 when PageCount is
                    // 5. Other values are shown as passed.
                    FrmFenYe.GetNowPage(pageIndex == -1 ? totalpage : pageIndex);
                }
                else
                {
                    // With no items the pager shows zero pages, page 0 and zero records.
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
                dgv_ResourceName.DataSource = list;
                // Clears the selection the grid makes after binding, so no row looks selected.
                dgv_ResourceName.ClearSelection();
            }
            catch (Exception)
            {
                ShowTiShi("查询失败,请稍后重试", "3");
            }
        }
        #endregion

        #region 添加、修改、删除
        private void btn_Add_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageHelper.AddShow("添加资源库", GetLocationEvent(), GetSizeEvent(), this, "AddResourceName", "");
            // The empty last argument opens AddResourceName for adding. On OK the list is queried
            // again from page 1 with the current screen conditions and no tip.
            if (result == DialogResult.OK)
            {
                //刷新列表
                btn_ChaXun_Click(null, null);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            string strMsg = GetClentInfo(UI_CODE_SHANCHU);
            if (strMsg != null)
            {
                ShowTiShi(strMsg, "3");
                return;
            }
            DoShanChu();
        }

        /// <summary>
        /// 删除 p_Attr_ShanChu 中的资源库，服务端返回按当前条件查询的第一页
        /// </summary>
        private void DoShanChu()
        {
            // Asks for confirmation with true as the last argument. Only Cancel stops the delete;
            // any other result goes on.
            DialogResult result = MessageHelper.BoxShow("资源库管理|2", "删除资源库将同时删除其目录和资源，确定要删除吗?", GetLocationEvent(), GetSizeEvent(), this, true);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_ShanChu>(p_Attr_ShanChu);
                // The stored query model is sent with the delete list, so the returned list, bound
                // as page 1, keeps the last query's conditions rather than what the screen shows
                // now.
                string strattributes_ChaXun = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_ChaXun>(p_Attr_ChaXun);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_strattributes_ChaXun = JiaJieMi.EncodeStr(strattributes_ChaXun);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.ShanChu_ResourceName(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi("删除失败" + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                ShowTiShi("删除成功", "1");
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
                    ShowTiShi("删除失败", "3");
                }
            }
        }

        private void dgv_ResourceName_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //点击选择列的表头：全选或全不选
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex >= 0 && dgv_ResourceName.Columns[e.ColumnIndex].Name == "Select")
                {
                    // Each click on the Select header flips IFAllSelect and writes it to every
                    // row. For example, a first click checks all rows and a second click unchecks
                    // them.
                    IFAllSelect = !IFAllSelect;
                    foreach (DataGridViewRow row in dgv_ResourceName.Rows)
                    {
                        row.Cells["Select"].Value = IFAllSelect;
                    }
                    dgv_ResourceName.Columns["Select"].HeaderText = IFAllSelect ? "取消全选" : "全部选择";
                }
                return;
            }
            // Clicks on the row headers (column -1) end here.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string strColName = dgv_ResourceName.Columns[e.ColumnIndex].Name;
            DataGridViewRow current = dgv_ResourceName.Rows[e.RowIndex];
            if (strColName == "Select")
            {
                // A null cell converts to false, so the first click on a row checks it.
                current.Cells["Select"].Value = !Convert.ToBoolean(current.Cells["Select"].Value);
                // Resets the header only when no row is checked. Checking rows one by one never
                // switches it to the all-selected text.
                IFAllSelectState();
                return;
            }
            // Edit and delete act only on rows bound to a ResourceNameAttributes_BianJi item.
            ResourceNameAttributes_BianJi item = current.DataBoundItem as ResourceNameAttributes_BianJi;
            if (item == null)
            {
                return;
            }
            //修改：把当前行交给 AddResourceName 的修改模式
            if (strColName == "XiuGai")
            {
                // Only the ID, name, type and LevelCount are copied into a new model. Its JSON is
                // what makes AddResourceName open in edit mode.
                ResourceNameAttributes_BianJi attr = new ResourceNameAttributes_BianJi();
                attr.ResourceBaseID = item.ResourceBaseID;
                attr.strResourceBaseName = item.strResourceBaseName;
                attr.ResourceTypeID = item.ResourceTypeID;
                attr.LevelCount = item.LevelCount;
                string json = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_BianJi>(attr);
                DialogResult result = MessageHelper.AddShow("修改资源库", GetLocationEvent(), GetSizeEvent(), this, "AddResourceName", json);
                if (result == DialogResult.OK)
                {
                    int nowPage = FrmFenYe.NowPage();
                    // After an edit, the current page is queried again with the stored conditions.
                    // A page number of 0 or less falls back to page 1.
                    DoChaXun(nowPage > 0 ? nowPage : 1, false);
                }
            }
            //删除当前行
            if (strColName == "ShanChu")
            {
                p_Attr_ShanChu = new ResourceNameAttributes_ShanChu();
                p_Attr_ShanChu.strUserLogin = strUserLogin;
                p_Attr_ShanChu.strPassword = strPassword;
                p_Attr_ShanChu.strMac = strMac;
                p_Attr_ShanChu.strClientVer = strClientVer;
                // A new model holding just this row's ID replaces any earlier one. Checked rows
                // are not included, and the same confirmation as for batch delete follows.
                p_Attr_ShanChu.DeleteList.Add(item.ResourceBaseID);
                DoShanChu();
            }
        }

        //没有选中行时恢复全选状态
        private void IFAllSelectState()
        {
            bool IFAny = dgv_ResourceName.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToBoolean(r.Cells["Select"].Value));
            if (!IFAny)
            {
                IFAllSelect = false;
                dgv_ResourceName.Columns["Select"].HeaderText = "全部选择";
            }
        }

        private void dgv_ResourceName_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //只在序号变化时赋值，避免赋值引起的重绘再次触发本事件
            DataGridViewCell cell = dgv_ResourceName.Rows[e.RowIndex].Cells["number"];
            // The value is the 1-based display index, so the third visible row shows 3, and it
            // follows any re-sorting and rebinding.
            if (!object.Equals(cell.Value, e.RowIndex + 1))
            {
                cell.Value = e.RowIndex + 1;
            }
        }
        #endregion

        #region 提示与界面效果
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The kind code follows "|" in the title: callers pass "1" after success and "3" for
            // errors. Unlike the confirmation call in DoShanChu, it passes false as the last
            // argument and ignores the result.
            MessageHelper.BoxShow("资源库管理|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void txt_Name_MouseDown(object sender, MouseEventArgs e)
        {
            // The grey "请输入" text is a placeholder, and only a mouse press clears it. Tabbing into
            // the box leaves it in place, and GetClentInfo still treats it as no filter.
            if (txt_Name.Text == "请输入")
            {
                txt_Name.Text = string.Empty;
                txt_Name.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }

        private void txt_Name_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder only when the box is fully empty. Spaces stay, and
            // GetClentInfo also treats them as no filter.
            if (txt_Name.Text.IsNullOrEmpty())
            {
                txt_Name.Text = "请输入";
                txt_Name.ForeColor = Color.Gray;
            }
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void btn_Add_MouseEnter(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-悬停点击", "png");
        }

        private void btn_Add_MouseLeave(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
        }

        private void btn_Delete_MouseEnter(object sender, EventArgs e)
        {
            btn_Delete.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
        }

        private void btn_Delete_MouseLeave(object sender, EventArgs e)
        {
            btn_Delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // Adds one extended window style bit to the parameters this form's window is
                // created with. It takes effect only when the handle is created.
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion
    }
}
