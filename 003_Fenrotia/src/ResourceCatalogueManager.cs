/*
 * Manages the catalogue tree of one resource base at a time. On Load, the credentials read from
 * Global.Items are encoded and every base is fetched into the combo box. The selected base's flat
 * node list is then fetched and assembled into a tree under a root that stands for the base
 * itself. Add, edit and delete each open the AddResourceCatalogue dialog through
 * MessageHelper.AddShow with a JSON payload. On OK the whole tree is fetched again and a related
 * node is reselected. The host must attach GetLocationEvent and GetSizeEvent before Load, because
 * every tip and dialog invokes both directly.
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
    /// 资源库目录管理：选择资源库后以树显示其目录（根节点为资源库本身，级别 0），
    /// 通过 AddResourceCatalogue 弹窗添加下级节点、修改或删除所选节点。
    /// </summary>
    public partial class ResourceCatalogueManager : Form
    {
        #region 定义变量
        /// <summary>
        /// The host answers these two events with a position and a size, which are passed to every
        /// MessageHelper tip and dialog this form shows.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// The e_ fields stay empty until Load fills them with encoded copies of the plain values
        /// below; each service call sends these encoded copies as arguments.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// Read once when the form is constructed; a missing key yields an empty string, and later
        /// changes to Global.Items are not seen by this form.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();

        //资源库列表
        List<ResourceNameAttributes_BianJi> ResourceBaseList = new List<ResourceNameAttributes_BianJi>();
        //当前资源库的目录节点
        List<ResourceCatalogueAttributes_BianJi> NodeList = new List<ResourceCatalogueAttributes_BianJi>();

        //界面初始化是否成功
        bool IFShow = true;
        //绑定资源库下拉框期间不加载目录
        bool IFBinding = false;
        #endregion

        public ResourceCatalogueManager()
        {
            InitializeComponent();
        }

        #region 页面加载
        private void ResourceCatalogueManager_Load(object sender, EventArgs e)
        {
            // Must run first, since InitResourceBase and LoadCatalogue both send these encoded
            // values to the service.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            InitResourceBase();
            // IFShow is false after a service error, an exception or an empty base list, so no
            // catalogue request follows those cases; null selects the root.
            if (IFShow && cbb_ResourceBase.Items.Count > 0)
            {
                LoadCatalogue(null);
            }
        }

        /// <summary>
        /// Switches the designer's centered layout to stretched and sets the resting images; the
        /// MouseEnter and MouseLeave handlers below swap to and back from the hover images.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Edit.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Delete.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            btn_Edit.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            btn_Delete.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }

        /// <summary>
        /// 资源库下拉框：查询全部资源库（不分页）
        /// </summary>
        private void InitResourceBase()
        {
            try
            {
                // Credentials travel twice: in plain form inside the JSON attributes and encoded
                // as separate arguments. An empty name and a type of "-1" are sent as the filters.
                ResourceNameAttributes_ChaXun p_Attr_ChaXun = new ResourceNameAttributes_ChaXun();
                p_Attr_ChaXun.strUserLogin = strUserLogin;
                p_Attr_ChaXun.strPassword = strPassword;
                p_Attr_ChaXun.strMac = strMac;
                p_Attr_ChaXun.strClientVer = strClientVer;
                p_Attr_ChaXun.RoleID = RoleID;
                p_Attr_ChaXun.strResourceBaseName = "";
                p_Attr_ChaXun.ResourceTypeID = "-1";
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceNameAttributes_ChaXun>(p_Attr_ChaXun);
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                //-1 表示不分页，返回全部资源库
                string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ResourceName(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex, "1"));
                // Any reply containing "ERROR:" counts as a failure. The text after the first six
                // characters is shown, and IFShow = false blocks every later catalogue load for
                // this form instance.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                ResourceBaseList = new List<ResourceNameAttributes_BianJi>();
                // Whitespace is trimmed first, then NUL characters, so a reply of only those gives
                // an empty list, handled below as no bases rather than as an error.
                if (backMessage.Trim().Trim('\0').Length > 0)
                {
                    ResourceBaseList = JsonSerializer.DataContractJsonDeserialize<List<ResourceNameAttributes_BianJi>>(backMessage.Trim().Trim('\0'));
                }
                // Assigning DataSource raises SelectedIndexChanged; the flag makes that handler
                // return, so no catalogue is fetched while binding is in progress.
                IFBinding = true;
                cbb_ResourceBase.DataSource = ResourceBaseList;
                IFBinding = false;
                // With no bases IFShow is cleared so Load skips LoadCatalogue; this tip passes
                // kind "2" instead of the "3" used for failures.
                if (ResourceBaseList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("当前没有资源库，请先前往资源库管理添加资源库", "2");
                    return;
                }
                cbb_ResourceBase.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShow = false;
                IFBinding = false;
                // The closed-channel failure is recognised only by this exact message text; any
                // other exception shows the generic initialisation message.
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
            // IFShow is set back to true nowhere in this class, so after a failed initialisation,
            // changing the base never reloads the tree.
            if (IFBinding || !IFShow)
            {
                return;
            }
            LoadCatalogue(null);
        }
        #endregion

        #region 目录树
        //当前选择的资源库
        private ResourceNameAttributes_BianJi CurrentResourceBase()
        {
            // Null when nothing is selected or the item is not a ResourceNameAttributes_BianJi;
            // every caller treats null as no base.
            return cbb_ResourceBase.SelectedItem as ResourceNameAttributes_BianJi;
        }

        /// <summary>
        /// 查询当前资源库的目录节点并重建目录树，之后尽量选中编号为 selectNodeID 的节点
        /// </summary>
        private void LoadCatalogue(string selectNodeID)
        {
            ResourceNameAttributes_BianJi resourceBase = CurrentResourceBase();
            // The tree and the info labels are cleared first, so any failure below leaves an empty
            // tree rather than the previous base's nodes.
            tv_Catalogue.Nodes.Clear();
            ShowNodeInfo(null);
            if (resourceBase == null)
            {
                return;
            }
            try
            {
                ResourceCatalogueAttributes_ChaXun p_Attr_ChaXun = new ResourceCatalogueAttributes_ChaXun();
                p_Attr_ChaXun.strUserLogin = strUserLogin;
                p_Attr_ChaXun.strPassword = strPassword;
                p_Attr_ChaXun.strMac = strMac;
                p_Attr_ChaXun.strClientVer = strClientVer;
                // Only the base ID is sent as a filter. The reply is a flat list of the base's
                // nodes, and the hierarchy is rebuilt locally from parent IDs.
                p_Attr_ChaXun.nResourceBaseID = resourceBase.ResourceBaseID;
                string strattributes = JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ChaXun>(p_Attr_ChaXun);
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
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

                //根节点：资源库本身，级别 0，节点编号 0
                ResourceCatalogueAttributes_BianJi rootNode = new ResourceCatalogueAttributes_BianJi();
                // Node ID "0" equals what ParentID returns for nodes without a parent, so
                // AddChildNodes(root, "0") attaches the top-level nodes under it. For example, a
                // node whose nParentNodeID is null or 0 appears directly under the base name.
                rootNode.nResourceBaseID = resourceBase.ResourceBaseID;
                rootNode.nNodeID = "0";
                rootNode.nNodeLevel = 0;
                rootNode.strNodeName = resourceBase.strResourceBaseName;
                TreeNode root = new TreeNode(resourceBase.strResourceBaseName);
                root.Tag = rootNode;
                // BeginUpdate and EndUpdate suppress repainting while the whole tree is added in
                // one pass.
                tv_Catalogue.BeginUpdate();
                tv_Catalogue.Nodes.Add(root);
                // A fresh visited set for each load, shared across the whole recursion rather than
                // kept per branch.
                AddChildNodes(root, "0", new HashSet<string>());
                tv_Catalogue.EndUpdate();
                //目录一般不大，全部展开便于查看层级
                tv_Catalogue.ExpandAll();

                // FindNode searches the rebuilt tree, because the TreeNode objects from before the
                // reload are no longer in it.
                TreeNode selectNode = selectNodeID == null ? null : FindNode(tv_Catalogue.Nodes, selectNodeID);
                if (selectNode != null)
                {
                    selectNode.EnsureVisible();
                }
                // Setting SelectedNode raises AfterSelect, which fills the info panel. When
                // selectNodeID is null or no longer present, the root is selected instead.
                tv_Catalogue.SelectedNode = selectNode ?? root;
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

        //父节点编号，没有父节点时为 0
        private static string ParentID(ResourceCatalogueAttributes_BianJi node)
        {
            // Returns a string so it can be compared with the string nNodeID; for example, a
            // parent of 12 gives "12" and a missing parent gives "0".
            return node.nParentNodeID.HasValue ? node.nParentNodeID.Value.ToString() : "0";
        }

        //把 parentID 的下级节点挂到 parent 下；visited 防止错误数据造成循环
        private void AddChildNodes(TreeNode parent, string parentID, HashSet<string> visited)
        {
            // Each call scans the whole NodeList, so building n nodes takes on the order of n²
            // comparisons, and children keep the server's order. Nodes whose parent chain never
            // reaches "0" are never shown. Example: nodes 1 (no parent), 2 (parent 1) and 3
            // (parent 1) give root → 1 → 2, 3.
            foreach (ResourceCatalogueAttributes_BianJi node in NodeList.Where(s => ParentID(s) == parentID))
            {
                // Nodes without an ID are dropped. visited.Add returns false for an ID already
                // placed, so a duplicate ID is shown only at its first occurrence, which also ends
                // any loop where an ID reappears beneath itself.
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

        /// <summary>
        /// Depth-first, parent before children, returning the first node whose nNodeID equals
        /// nodeID; the root's "0" can match too. Returns null when nothing matches.
        /// </summary>
        private TreeNode FindNode(TreeNodeCollection nodes, string nodeID)
        {
            foreach (TreeNode node in nodes)
            {
                ResourceCatalogueAttributes_BianJi attr = node.Tag as ResourceCatalogueAttributes_BianJi;
                if (attr != null && attr.nNodeID == nodeID)
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes, nodeID);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void tv_Catalogue_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowNodeInfo(e.Node);
        }

        //右侧显示所选节点的信息
        private void ShowNodeInfo(TreeNode node)
        {
            // A null node, or a Tag of another type, clears all three value labels.
            ResourceCatalogueAttributes_BianJi attr = node == null ? null : node.Tag as ResourceCatalogueAttributes_BianJi;
            if (attr == null)
            {
                lab_NodeNameValue.Text = "";
                lab_NodeLevelValue.Text = "";
                lab_ChildCountValue.Text = "";
                return;
            }
            lab_NodeNameValue.Text = attr.strNodeName;
            // Level 0 gets the base marker; a null level prints as empty text, since
            // Nullable<int>.ToString gives "" when there is no value.
            lab_NodeLevelValue.Text = attr.nNodeLevel == 0 ? "0（资源库）" : attr.nNodeLevel.ToString();
            // Counts the children shown in the tree, so nodes skipped by AddChildNodes are not
            // included.
            lab_ChildCountValue.Text = node.Nodes.Count.ToString();
        }
        #endregion

        #region 添加、修改、删除节点
        private void btn_Add_Click(object sender, EventArgs e)
        {
            ResourceNameAttributes_BianJi resourceBase = CurrentResourceBase();
            TreeNode selectNode = tv_Catalogue.SelectedNode;
            ResourceCatalogueAttributes_BianJi selectAttr = selectNode == null ? null : selectNode.Tag as ResourceCatalogueAttributes_BianJi;
            // Fails when no base is selected or the selected node carries no attribute Tag.
            if (resourceBase == null || selectAttr == null)
            {
                ShowTiShi("请先选择需要增加下级节点的节点", "3");
                return;
            }
            // A null level is treated as 0, the root's level. For the check below, with LevelCount
            // 3 a node at level 2 may get a child, while a node at level 3 is refused because 4 >
            // 3.
            int selectLevel = selectAttr.nNodeLevel.HasValue ? selectAttr.nNodeLevel.Value : 0;
            //资源库的层级数量即目录的最大级别
            if (selectLevel + 1 > resourceBase.LevelCount)
            {
                ShowTiShi("当前节点级别为题库结构最大级别，无法为其增加下级节点，请选择其他非末级节点后重试", "3");
                return;
            }
            ResourceCatalogueAttributes_XinZeng attr = new ResourceCatalogueAttributes_XinZeng();
            attr.nResourceBaseID = resourceBase.ResourceBaseID;
            attr.strOrgID = organid;
            //新节点挂在所选节点下
            attr.nParentNodeID = selectAttr.nNodeID.ToInt32();
            // The selected node's own level and name are sent, together with the maximum level,
            // for the dialog to use.
            attr.nNodeLevel = selectLevel;
            attr.selectNodeName = selectAttr.strNodeName;
            attr.MaxNodeLevel = resourceBase.LevelCount;
            string json = JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_XinZeng>(attr);
            // Both host events are invoked here and must have handlers. On OK the tree is rebuilt
            // with the selected node reselected, so its new child is visible and its child count
            // is refreshed.
            DialogResult result = MessageHelper.AddShow("添加节点", GetLocationEvent(), GetSizeEvent(), this, "AddResourceCatalogue", json);
            if (result == DialogResult.OK)
            {
                LoadCatalogue(selectAttr.nNodeID);
            }
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            TreeNode selectNode = tv_Catalogue.SelectedNode;
            ResourceCatalogueAttributes_BianJi selectAttr = selectNode == null ? null : selectNode.Tag as ResourceCatalogueAttributes_BianJi;
            // The root has no Parent, which keeps the base itself out of editing.
            if (selectAttr == null || selectNode.Parent == null)
            {
                ShowTiShi("请先选择需要修改的目录节点（资源库名称请在资源库管理中修改）", "3");
                return;
            }
            // Copies the selected node's fields into a new object for the dialog's JSON, leaving
            // the tree node's Tag untouched.
            ResourceCatalogueAttributes_BianJi attr = new ResourceCatalogueAttributes_BianJi();
            attr.nResourceBaseID = selectAttr.nResourceBaseID;
            attr.nNodeID = selectAttr.nNodeID;
            attr.nParentNodeID = selectAttr.nParentNodeID;
            attr.nNodeLevel = selectAttr.nNodeLevel;
            attr.strNodeName = selectAttr.strNodeName;
            attr.strNodeRemark = selectAttr.strNodeRemark;
            attr.strOrgID = selectAttr.strOrgID;
            string json = JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_BianJi>(attr);
            DialogResult result = MessageHelper.AddShow("修改节点", GetLocationEvent(), GetSizeEvent(), this, "AddResourceCatalogue", json);
            if (result == DialogResult.OK)
            {
                // The edited node keeps its ID, so reloading reselects it and shows any new name.
                LoadCatalogue(selectAttr.nNodeID);
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            TreeNode selectNode = tv_Catalogue.SelectedNode;
            ResourceCatalogueAttributes_BianJi selectAttr = selectNode == null ? null : selectNode.Tag as ResourceCatalogueAttributes_BianJi;
            if (selectAttr == null || selectNode.Parent == null)
            {
                ShowTiShi("请先选择需要删除的目录节点（资源库请在资源库管理中删除）", "3");
                return;
            }
            // Only leaves can be deleted, judged by the children shown in the tree.
            if (selectNode.Nodes.Count > 0)
            {
                ShowTiShi("当前节点下还有下级节点，请先删除下级节点后重试", "3");
                return;
            }
            ResourceCatalogueAttributes_ShanChu attr = new ResourceCatalogueAttributes_ShanChu();
            attr.nResourceBaseID = selectAttr.nResourceBaseID;
            attr.nNodeID = selectAttr.nNodeID;
            // A null level is sent as 0.
            attr.nNodeLevel = selectAttr.nNodeLevel.HasValue ? selectAttr.nNodeLevel.Value : 0;
            string json = JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ShanChu>(attr);
            //标题不含“添加”“修改”时 AddResourceCatalogue 为删除模式
            DialogResult result = MessageHelper.AddShow("删除节点", GetLocationEvent(), GetSizeEvent(), this, "AddResourceCatalogue", json);
            if (result == DialogResult.OK)
            {
                // selectNode still references its old parent here, because the tree has not yet
                // been rebuilt. The deleted node could not be found after the reload, so its
                // parent is reselected; for a top-level node that parent is the root with ID "0".
                ResourceCatalogueAttributes_BianJi parentAttr = selectNode.Parent.Tag as ResourceCatalogueAttributes_BianJi;
                LoadCatalogue(parentAttr == null ? null : parentAttr.nNodeID);
            }
        }
        #endregion

        #region 提示与界面效果
        /// <summary>
        /// The title and the tip kind are joined with '|' into one string for
        /// MessageHelper.BoxShow; the kind defaults to "3".
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("资源库目录管理|" + TiShi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// Each hover handler fetches a new image from ImageHelper on every enter and leave.
        /// </summary>
        private void btn_Add_MouseEnter(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-悬停点击", "png");
        }

        private void btn_Add_MouseLeave(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
        }

        private void btn_Edit_MouseEnter(object sender, EventArgs e)
        {
            btn_Edit.BackgroundImage = ImageHelper.GetImage("修改-悬停点击", "png");
        }

        private void btn_Edit_MouseLeave(object sender, EventArgs e)
        {
            btn_Edit.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
        }

        private void btn_Delete_MouseEnter(object sender, EventArgs e)
        {
            btn_Delete.BackgroundImage = ImageHelper.GetImage("s删除-悬停点击", "png");
        }

        private void btn_Delete_MouseLeave(object sender, EventArgs e)
        {
            btn_Delete.BackgroundImage = ImageHelper.GetImage("s删除-原", "png");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows paint the form and all its child
                // controls double-buffered, reducing flicker when the tree and panels redraw.
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion
    }
}
