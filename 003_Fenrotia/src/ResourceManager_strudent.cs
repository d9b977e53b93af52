/*
 * Implements a read-only browser over resource libraries on a remote service: on load it encodes
 * the login values, embeds a pager form, fetches the visible libraries into the combo box and
 * builds a catalogue tree for the selected library. Choosing a library rebuilds the tree and
 * selects its synthetic root, whose AfterSelect runs a silent page-1 query, so the grid always
 * reflects the current tree node. Query criteria are built once per search into a shared field and
 * reused by every later page change from the pager. Grid cells are filled partly by binding and
 * partly by CellFormatting and RowPostPaint.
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
    /// 学生的资源库页面（只读）：选择资源库和目录节点浏览资源，“查看”显示资源的全部信息。
    /// 资源库按学生角色查询，能看到哪些资源库由服务端按角色决定。
    /// </summary>
    public partial class ResourceManager_strudent : Form
    {
        #region 定义变量
        /// <summary>
        /// The host supplies position and size through these events; ShowTiShi and the detail view
        /// call them to place message boxes relative to the host.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// Set once in Load from the plain values below; every service call passes these encoded
        /// forms, so no service call may run before Load has filled them.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Read from Global.Items when the form is constructed; a missing key becomes an empty
        /// string rather than an exception.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //翻页控件
        public PageDevice FrmFenYe = new PageDevice();

        /// <summary>
        /// Replaced wholesale after each successful query; NodeList is the flat list that
        /// AddChildNodes turns into the tree.
        /// </summary>
        List<ResourceNameAttributes_BianJi> ResourceBaseList = new List<ResourceNameAttributes_BianJi>();
        List<ResourceCatalogueAttributes_BianJi> NodeList = new List<ResourceCatalogueAttributes_BianJi>();

        //查询资源的model
        ResourceAttributes_ChaXun p_Attr_ChaXun = new ResourceAttributes_ChaXun();

        /// <summary>
        /// IFShow goes false once library loading fails or finds nothing, which stops all catalogue
        /// loading; IFBinding is true only while the combo box DataSource is being assigned.
        /// </summary>
        bool IFShow = true;
        bool IFBinding = false;
        #endregion

        public ResourceManager_strudent()
        {
            InitializeComponent();
            // Only the designer columns are shown: strResourceName binds through its
            // DataPropertyName, ResourceInfo is filled in CellFormatting and number in
            // RowPostPaint.
            dgv_Resource.AutoGenerateColumns = false;
        }

        #region 页面加载
        private void ResourceManager_strudent_Load(object sender, EventArgs e)
        {
            // Encoding must happen before InitResourceBase, whose request already sends these
            // values.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            // The pager must exist before InitResourceBase and LoadCatalogue, because
            // LoadCatalogue clears the grid through Refresh_DataGridView, which updates the pager.
            InitialFenYe();
            InitResourceBase();
            if (IFShow && cbb_ResourceBase.Items.Count > 0)
            {
                // Called directly because, when binding already selected item 0, setting
                // SelectedIndex to 0 raises no change event and the tree would stay empty.
                LoadCatalogue();
            }
        }

        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // A Form can be added to a Controls collection only when it is not top-level; the
            // pager is sized to fill panel_FenYe and anchored to stretch with it.
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Page changes in the pager come back through Refresh_PageDevice, which reruns the
            // last stored criteria.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }

        /// <summary>
        /// 资源库下拉框：按当前角色查询可见的全部资源库（不分页）
        /// </summary>
        private void InitResourceBase()
        {
            try
            {
                ResourceNameAttributes_ChaXun p_NameAttr_ChaXun = new ResourceNameAttributes_ChaXun();
                p_NameAttr_ChaXun.strUserLogin = strUserLogin;
                p_NameAttr_ChaXun.strPassword = strPassword;
                p_NameAttr_ChaXun.strMac = strMac;
                p_NameAttr_ChaXun.strClientVer = strClientVer;
                p_NameAttr_ChaXun.RoleID = RoleID;
                p_NameAttr_ChaXun.strResourceBaseName = "";
                // An empty name and type ID "-1" leave the library list unfiltered apart from the
                // role; the -1 page size and page index request every row in one response.
                p_NameAttr_ChaXun.ResourceTypeID = "-1";
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_ChaXun>(p_NameAttr_ChaXun);
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResourceName(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex, "1"));
                // Any reply containing the marker is an error; the text after the marker's length
                // is shown, and IFShow blocks further loading.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                ResourceBaseList = new List<ResourceNameAttributes_BianJi>();
                // An empty reply, or one of only whitespace or NUL characters, means no libraries
                // rather than a parse error.
                if (backMessage.Trim().Trim('\0').Length > 0)
                {
                    ResourceBaseList = JsonSerializer.DataContractJsonDeserialize<List<ResourceNameAttributes_BianJi>>(backMessage.Trim().Trim('\0'));
                }
                // Assigning DataSource raises SelectedIndexChanged; the flag makes that handler
                // return so the tree is not built before the list check below.
                IFBinding = true;
                cbb_ResourceBase.DataSource = ResourceBaseList;
                IFBinding = false;
                if (ResourceBaseList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("当前没有可以查看的资源库", "2");
                    return;
                }
                // With no libraries the method returns before this, leaving nothing selected and
                // IFShow false.
                cbb_ResourceBase.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShow = false;
                IFBinding = false;
                // This particular channel-closed message is reported as a timeout; every other
                // exception gets the generic initialisation message.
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

        private void cbb_ResourceBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes raised during binding and any change after library loading has
            // failed.
            if (IFBinding || !IFShow)
            {
                return;
            }
            LoadCatalogue();
        }
        #endregion

        #region 目录树
        private ResourceNameAttributes_BianJi CurrentResourceBase()
        {
            return cbb_ResourceBase.SelectedItem as ResourceNameAttributes_BianJi;
        }

        private ResourceCatalogueAttributes_BianJi CurrentNode()
        {
            // Returns null when nothing is selected or the node's Tag is not a catalogue item,
            // which GetClentInfo treats as "no directory chosen".
            return tv_Catalogue.SelectedNode == null ? null : tv_Catalogue.SelectedNode.Tag as ResourceCatalogueAttributes_BianJi;
        }

        /// <summary>
        /// 重建当前资源库的目录树并选中根节点（选中时会查询资源）
        /// </summary>
        private void LoadCatalogue()
        {
            ResourceNameAttributes_BianJi resourceBase = CurrentResourceBase();
            // The tree and the grid are both emptied first, so a failed request never leaves rows
            // from the previously selected library visible.
            tv_Catalogue.Nodes.Clear();
            // An empty reply makes Refresh_DataGridView bind an empty list and reset the pager to
            // zero.
            Refresh_DataGridView("", 1);
            if (resourceBase == null)
            {
                return;
            }
            try
            {
                ResourceCatalogueAttributes_ChaXun p_NodeAttr_ChaXun = new ResourceCatalogueAttributes_ChaXun();
                p_NodeAttr_ChaXun.strUserLogin = strUserLogin;
                p_NodeAttr_ChaXun.strPassword = strPassword;
                p_NodeAttr_ChaXun.strMac = strMac;
                p_NodeAttr_ChaXun.strClientVer = strClientVer;
                p_NodeAttr_ChaXun.nResourceBaseID = resourceBase.ResourceBaseID;
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ChaXun>(p_NodeAttr_ChaXun);
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                // Only nResourceBaseID and the login values are sent; the reply is the flat node
                // list of the whole library.
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResourceNode(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi("目录加载失败" + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                NodeList = new List<ResourceCatalogueAttributes_BianJi>();
                if (backMessage.Trim().Trim('\0').Length > 0)
                {
                    NodeList = JsonSerializer.DataContractJsonDeserialize<List<ResourceCatalogueAttributes_BianJi>>(backMessage.Trim().Trim('\0'));
                }

                // The root is built locally with node ID "0"; ParentID maps top-level nodes to
                // "0", so they attach under it.
                ResourceCatalogueAttributes_BianJi rootNode = new ResourceCatalogueAttributes_BianJi();
                rootNode.nResourceBaseID = resourceBase.ResourceBaseID;
                rootNode.nNodeID = "0";
                rootNode.nNodeLevel = 0;
                rootNode.strNodeName = resourceBase.strResourceBaseName;
                TreeNode root = new TreeNode(resourceBase.strResourceBaseName);
                root.Tag = rootNode;
                tv_Catalogue.BeginUpdate();
                tv_Catalogue.Nodes.Add(root);
                // One visited set serves the whole build, so a node ID is placed in the tree at
                // most once.
                AddChildNodes(root, "0", new HashSet<string>());
                tv_Catalogue.EndUpdate();
                tv_Catalogue.ExpandAll();
                // Selecting the root raises AfterSelect, which queries the whole library silently.
                tv_Catalogue.SelectedNode = root;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("目录加载失败,请稍后重试", "3");
                }
            }
        }

        private static string ParentID(ResourceCatalogueAttributes_BianJi node)
        {
            // A node without a parent ID is treated as a child of the synthetic root "0".
            return node.nParentNodeID.HasValue ? node.nParentNodeID.Value.ToString() : "0";
        }

        private void AddChildNodes(TreeNode parent, string parentID, HashSet<string> visited)
        {
            // Each call scans the full NodeList for children of parentID. Nodes whose parent chain
            // never reaches "0" are never shown; e.g. nodes 5 (parent 6) and 6 (parent 5) both
            // stay out of the tree.
            foreach (ResourceCatalogueAttributes_BianJi node in NodeList.Where(s => ParentID(s) == parentID))
            {
                // Skips nodes without an ID, and a repeated ID: with A (id 1, top level), B (id 2,
                // parent 1) and C (id 1, parent 2), C is dropped, which also ends the recursion
                // that would otherwise loop through 1 → 2 → 1.
                if (node.nNodeID == null || !visited.Add(node.nNodeID))
                {
                    continue;
                }
                TreeNode treeNode = new TreeNode(node.strNodeName);
                treeNode.Tag = node;
                parent.Nodes.Add(treeNode);
                AddChildNodes(treeNode, node.nNodeID, visited);
            }
        }

        private void tv_Catalogue_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath starts with the library name, as that is the root node's text.
            lab_CurrentNode.Text = e.Node == null ? "" : "当前目录：" + e.Node.FullPath;
            // Passing null for e marks the call as programmatic, so btn_ChaXun_Click shows neither
            // the validation nor the success message.
            btn_ChaXun_Click(null, null);
        }
        #endregion

        #region 查询
        /// <summary>
        /// Returns a message when no library or node is selected, otherwise null after replacing
        /// p_Attr_ChaXun with fresh criteria.
        /// </summary>
        private string GetClentInfo()
        {
            ResourceNameAttributes_BianJi resourceBase = CurrentResourceBase();
            ResourceCatalogueAttributes_BianJi node = CurrentNode();
            if (resourceBase == null || node == null)
            {
                return "请先选择资源库和目录";
            }
            p_Attr_ChaXun = new ResourceAttributes_ChaXun();
            p_Attr_ChaXun.strUserLogin = strUserLogin;
            p_Attr_ChaXun.strPassword = strPassword;
            p_Attr_ChaXun.strMac = strMac;
            p_Attr_ChaXun.strClientVer = strClientVer;
            p_Attr_ChaXun.nResourceBaseID = resourceBase.ResourceBaseID;
            p_Attr_ChaXun.ResourceTypeID = resourceBase.ResourceTypeID;
            //根节点表示整个资源库
            p_Attr_ChaXun.nNodeID = node.nNodeID == "0" ? null : node.nNodeID;
            // The placeholder text counts as no name filter, the same as blank input.
            if (txt_ResourceName.Text == "请输入" || txt_ResourceName.Text.Trim().IsNullOrEmpty())
            {
                p_Attr_ChaXun.strResourceName = "";
            }
            else
            {
                p_Attr_ChaXun.strResourceName = txt_ResourceName.Text.Trim();
            }
            return null;
        }

        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            string strMsg = GetClentInfo();
            if (strMsg != null)
            {
                if (e != null)
                {
                    ShowTiShi(strMsg, "3");
                }
                return;
            }
            // Any new search starts at page 1; success messages appear only for a real click,
            // where e is not null.
            DoChaXun(1, e != null);
        }

        private void Refresh_PageDevice(int number)
        {
            // Reuses p_Attr_ChaXun as stored by the last search, so text typed since then does not
            // affect paging until the search button is used again.
            DoChaXun(number, false);
        }

        private void DoChaXun(int pageIndex, bool IFTiShi)
        {
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_ChaXun>(p_Attr_ChaXun);
                // Page size comes from Global.Items; when absent -1 is sent, the same value
                // InitResourceBase uses for an unpaged request.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Resource(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi("查询失败" + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                Refresh_DataGridView(backMessage, pageIndex);
                if (IFTiShi)
                {
                    // Counted after Refresh_DataGridView has rebound the grid, so it reflects this
                    // reply.
                    if (dgv_Resource.Rows.Count == 0)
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

        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                List<ResourceAttributes_BianJi> list = new List<ResourceAttributes_BianJi>();
                // Null, empty or NUL-only replies bind an empty list; LoadCatalogue uses this to
                // clear the grid.
                if (backMessage != null && backMessage.Trim().Trim('\0').Length > 0)
                {
                    list = JsonSerializer.DataContractJsonDeserialize<List<ResourceAttributes_BianJi>>(backMessage.Trim().Trim('\0'));
                }
                if (list.Count > 0)
                {
                    ResourceAttributes_BianJi first = list.First();
                    // Paging totals are read from the first row only; without them the list counts
                    // as one page of list.Count rows.
                    int totalpage = first.PageCount.HasValue ? first.PageCount.Value : 1;
                    int totalcount = first.DateCount.HasValue ? first.DateCount.Value : list.Count;
                    FrmFenYe.GetTotalPage(totalpage);
                    FrmFenYe.GetTotalCount(totalcount);
                    // Page index -1 means the last page; e.g. with PageCount 4 the pager is set to
                    // page 4.
                    FrmFenYe.GetNowPage(pageIndex == -1 ? totalpage : pageIndex);
                }
                else
                {
                    // An empty result sets pages, current page and count to zero.
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
                dgv_Resource.DataSource = list;
                // Binding would otherwise leave the first row highlighted.
                dgv_Resource.ClearSelection();
            }
            catch (Exception)
            {
                ShowTiShi("查询失败,请稍后重试", "3");
            }
        }

        private void dgv_Resource_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string strColName = dgv_Resource.Columns[e.ColumnIndex].Name;
            // Only the name and info columns are computed here; other columns keep their bound or
            // painted values.
            if (strColName != "strResourceName" && strColName != "ResourceInfo")
            {
                return;
            }
            ResourceAttributes_BianJi item = dgv_Resource.Rows[e.RowIndex].DataBoundItem as ResourceAttributes_BianJi;
            if (item == null || item.AttributeList == null)
            {
                return;
            }
            if (strColName == "strResourceName")
            {
                // A resource without a name shows its first attribute value instead; an existing
                // name is left untouched.
                if (item.strResourceName.IsNullOrEmpty() && item.AttributeList.Count > 0)
                {
                    e.Value = item.AttributeList.First().AttributeValue;
                    e.FormattingApplied = true;
                }
            }
            else
            {
                // Attributes with empty values are omitted; e.g. pairs (A, "x") and (B, "") give
                // "A：x".
                e.Value = string.Join("；", item.AttributeList.Where(s => !s.AttributeValue.IsNullOrEmpty()).Select(s => s.AttributeName + "：" + s.AttributeValue));
                e.FormattingApplied = true;
            }
        }

        //查看：逐行显示资源的全部信息
        private void dgv_Resource_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (dgv_Resource.Columns[e.ColumnIndex].Name != "ChaKan")
            {
                return;
            }
            ResourceAttributes_BianJi item = dgv_Resource.Rows[e.RowIndex].DataBoundItem as ResourceAttributes_BianJi;
            if (item == null)
            {
                return;
            }
            string content = string.Empty;
            if (item.AttributeList != null)
            {
                // Unlike the grid cell, the detail view lists every attribute, empty values
                // included, one per line.
                content = string.Join("\r\n", item.AttributeList.Select(s => s.AttributeName + "：" + s.AttributeValue));
            }
            // Empty only when AttributeList is null or has no items, since any attribute yields at
            // least "：".
            if (content.IsNullOrEmpty())
            {
                content = item.strResourceName;
            }
            MessageHelper.BoxShow("资源详情|1", content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void dgv_Resource_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //只在序号变化时赋值，避免赋值引起的重绘再次触发本事件
            DataGridViewCell cell = dgv_Resource.Rows[e.RowIndex].Cells["number"];
            // Numbers are the row position on the current page, so every page starts again at 1.
            if (!object.Equals(cell.Value, e.RowIndex + 1))
            {
                cell.Value = e.RowIndex + 1;
            }
        }
        #endregion

        #region 提示与界面效果
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The second argument is appended to the title after "|"; callers pass "1" after
            // successful queries, "2" when no libraries exist and "3" for errors.
            MessageHelper.BoxShow("资源库|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void txt_ResourceName_MouseDown(object sender, MouseEventArgs e)
        {
            // Clears the placeholder on first click and switches to the normal text colour; typed
            // text is left as it is.
            if (txt_ResourceName.Text == "请输入")
            {
                txt_ResourceName.Text = string.Empty;
                txt_ResourceName.ForeColor = Color.FromArgb(51, 51, 51);
            }
        }

        private void txt_ResourceName_Leave(object sender, EventArgs e)
        {
            // Restores the grey placeholder when the box is left empty, so GetClentInfo sees it as
            // no filter.
            if (txt_ResourceName.Text.IsNullOrEmpty())
            {
                txt_ResourceName.Text = "请输入";
                txt_ResourceName.ForeColor = Color.Gray;
            }
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Hover and normal images swap on enter and leave; InitImage sets the normal one at
            // load.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // Adds one extended-style bit to the base window parameters each time they are
                // read, so it applies whenever the window handle is created.
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion
    }
}
