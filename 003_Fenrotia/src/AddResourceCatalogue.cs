/*
 * Runs a borderless dialog that adds, renames or deletes one node of a resource catalogue tree
 * through a service proxy, with the mode picked from Title. Before showing the form, the caller
 * sets Title and puts a JSON description of the selected node in backMessage. On Load the form
 * encodes the credentials into static fields, deserializes backMessage into the attribute object
 * for that mode and shows the matching panel. Clicking btn_add dispatches on its Text. For add and
 * edit it first validates input through GetClentInfo, then serializes the request and a query
 * object to JSON, encodes each with JiaJieMi.EncodeStr and calls ServicesAPI.Connect. A reply
 * containing "ERROR:" is shown as a failure; otherwise DialogResult becomes OK and the form
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using AlneDor;
using AlneDor.Helper;
using AlviLio;

namespace Fenrotia
{
    public partial class AddResourceCatalogue : Form
    {
        /// <summary>
        /// Load matches Title in order: a Title containing "添加" picks the add panel, else one
        /// containing "修改" picks the edit panel, and anything else picks the delete panel. Title
        /// also becomes label3's text.
        /// </summary>
        public string Title = "提示信息";
        public bool IFCancel = true;
        /// <summary>
        /// Prefixes the caption passed to MessageHelper.BoxShow in the click handler's catch block,
        /// ahead of the "|3" suffix that every failure box here uses; success boxes use "|1".
        /// </summary>
        public string btn_Name = "添加";
        /// <summary>
        /// Mode codes shared by GetClentInfo and AjustUI; each method handles only its own subset
        /// of the codes and silently ignores the others.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_XINZENG = 2;
        private const int UI_CODE_BIANJI = 3;
        private const int UI_CODE_SHANCHU = 4;
        private const int UI_CODE_DAORU = 5;

        int ID = 0;
        /// <summary>
        /// Plays two roles. Before Load it must hold the JSON for the selected node, which Load
        /// deserializes for the chosen mode. After a delete it receives the service reply, so the
        /// caller can read it there.
        /// </summary>
        public string backMessage = "";
        /// <summary>
        /// One request object per mode. Load replaces the one for its mode, GetClentInfo fills in
        /// credentials and names, and btn_add_Click serializes them.
        /// </summary>
        private ResourceCatalogueAttributes_ChaXun p_Attr_ChaXun = new ResourceCatalogueAttributes_ChaXun();
        private ResourceCatalogueAttributes_XinZeng p_Attr_XinZeng = new ResourceCatalogueAttributes_XinZeng();
        private ResourceCatalogueAttributes_BianJi p_Attr_BianJi = new ResourceCatalogueAttributes_BianJi();
        private ResourceCatalogueAttributes_ShanChu p_Attr_ShanChu = new ResourceCatalogueAttributes_ShanChu();
        private InitAttributes_ChaXun p_InitAttr_ChaXun = new InitAttributes_ChaXun();

        /// <summary>
        /// Read once when the instance is constructed, so later changes to Global.Items are not
        /// seen by this form. A missing key gives an empty string, or 100 for maxQueryNum.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// Static, so all instances share them. Load overwrites them with the encoded credentials
        /// and sign, and btn_add_Click passes them to every service call, so a click relies on a
        /// Load having already run.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;


        public AddResourceCatalogue()
        {
            InitializeComponent();

            InitialPanelInputControls();
        }

        /// <summary>
        /// Returns null when the input is acceptable and a message otherwise. On success it has
        /// also filled the attribute objects that btn_add_Click serializes next, so it must run
        /// before serialization. The CHAXUN and SHANCHU cases do no checks and return null.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            string retInfo = "";
            switch (nCode)
            {
                case UI_CODE_CHAXUN:
                    break;
                case UI_CODE_XINZENG:
                    // Every check works on the trimmed text, so a name of only spaces counts as
                    // empty and "  ab  " counts as two characters against the limit of 32.
                    if (txt_newName.Text.Trim().IsNullOrEmpty())
                    {
                        retInfo += "请输入新增节点名称后重试";
                        return retInfo;
                    }
                    if (txt_newName.Text.Trim().Length > 32)
                    {
                        retInfo += "新增节点名称超过32个字符，请修改名称后重试";
                        return retInfo;
                    }
                    // Rejects the name if it contains any of * : ? < > | \ / or the double quote
                    // anywhere in the trimmed text.
                    if (txt_newName.Text.Trim().Contains("*") ||
                        txt_newName.Text.Trim().Contains(":") ||
                        txt_newName.Text.Trim().Contains("?") ||
                        txt_newName.Text.Trim().Contains("<") ||
                        txt_newName.Text.Trim().Contains(">") ||
                        txt_newName.Text.Trim().Contains("|") ||
                        txt_newName.Text.Trim().Contains("\\") ||
                        txt_newName.Text.Trim().Contains("/") ||
                        txt_newName.Text.Trim().Contains("\""))
                    {
                        retInfo += "节点名称不允许有特殊字符";
                        return retInfo;
                    }

                    // For this mode p_Attr_ChaXun is not rebuilt, so the add request carries
                    // whatever that field holds at this point.
                    p_Attr_XinZeng.strUserLogin = strUserLogin;
                    p_Attr_XinZeng.strPassword = strPassword;
                    p_Attr_XinZeng.strMac = strMac;
                    p_Attr_XinZeng.strClientVer = strClientVer;

                    // nNodeLevel already holds the new node's level, since Load set it to the
                    // selected level plus one. With MaxNodeLevel 5, adding under a level-4 node
                    // gives 5, which is allowed. Adding under a level-5 node gives 6, which is
                    // refused.
                    if (p_Attr_XinZeng.nNodeLevel > p_Attr_XinZeng.MaxNodeLevel)
                    {
                        retInfo += "当前节点级别为题库结构最大级别，无法为其增加下级节点，请选择其他非末级节点后重试";
                        return retInfo;
                    }
                    p_Attr_XinZeng.strNodeName = txt_newName.Text.Trim();
                    break;
                case UI_CODE_BIANJI:
                    if (txt_edit_selectName.Text.Trim().IsNullOrEmpty())
                    {
                        retInfo += "请先输入节点名称";
                        return retInfo;
                    }
                    if (txt_edit_selectName.Text.Trim().Length > 32)
                    {
                        retInfo += "节点名称超过32个字符，请修改名称后重试";
                        return retInfo;
                    }
                    if (txt_edit_selectName.Text.Trim().Contains("*") ||
                        txt_edit_selectName.Text.Trim().Contains(":") ||
                       txt_edit_selectName.Text.Trim().Contains("?") ||
                       txt_edit_selectName.Text.Trim().Contains("<") ||
                       txt_edit_selectName.Text.Trim().Contains(">") ||
                       txt_edit_selectName.Text.Trim().Contains("|") ||
                       txt_edit_selectName.Text.Trim().Contains("\\") ||
                       txt_edit_selectName.Text.Trim().Contains("/") ||
                       txt_edit_selectName.Text.Trim().Contains("\""))
                    {
                        retInfo += "节点名称不允许有特殊字符";
                        return retInfo;
                    }
                    p_Attr_BianJi.strUserLogin = strUserLogin;
                    p_Attr_BianJi.strPassword = strPassword;
                    p_Attr_BianJi.strMac = strMac;
                    p_Attr_BianJi.strClientVer = strClientVer;
                    p_Attr_BianJi.strNodeName = txt_edit_selectName.Text.Trim();

                    // A fresh query object is built and scoped to the edited node's
                    // nResourceBaseID, which Load copied from backMessage. It is sent alongside
                    // the edit request.
                    p_Attr_ChaXun = new ResourceCatalogueAttributes_ChaXun();
                    p_Attr_ChaXun.strUserLogin = strUserLogin;
                    p_Attr_ChaXun.strPassword = strPassword;
                    p_Attr_ChaXun.strMac = strMac;
                    p_Attr_ChaXun.strClientVer = strClientVer;
                    p_Attr_ChaXun.nResourceBaseID = p_Attr_BianJi.nResourceBaseID;
                    break;
                case UI_CODE_SHANCHU:

                    break;
            }
            return null;
        }



        /// <summary>
        /// Dispatches on btn_add.Text, which Load set to "添加", "修改" or "删除"; any other text does
        /// nothing. The delete branch sends its request without calling GetClentInfo.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                if (btn_add.Text == "添加")
                {
                    string retWarning = GetClentInfo(UI_CODE_XINZENG);
                    if (retWarning != null)
                    {
                        MessageHelper.BoxShow("资源库目录管理|3", "新增失败\r\n" + retWarning, this.Location, this.Size, this);
                        return;
                    }

                    string u_strInfo_XinZeng = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_XinZeng>(p_Attr_XinZeng);
                    string u_strInfo_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ChaXun>(p_Attr_ChaXun);

                    // With no MaxQueryNum entry this branch sends -1, while the edit branch below
                    // sends 100.
                    int maxfileSize = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    string retMessage = string.Empty;

                    string e_strNode_XinZeng = JiaJieMi.EncodeStr(u_strInfo_XinZeng);
                    string e_strattributes_ChaXun = JiaJieMi.EncodeStr(u_strInfo_ChaXun);
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxfileSize.ToString());
                    retMessage = ServicesAPI.Connect((proxy) => { return proxy.XinZeng_ResourceNode(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strNode_XinZeng, e_strattributes_ChaXun, e_maxQueryNum); });
                    // Any reply containing "ERROR:" counts as a failure. Substring drops the first
                    // six characters, so the reply "ERROR:abc" is shown as "abc" below the failure
                    // heading.
                    if (retMessage.Contains("ERROR:"))
                    {
                        string warning1 = "新增失败\r\n" + retMessage.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("资源库目录管理|3", warning1, this.Location, this.Size, this);
                        return;
                    }

                    MessageHelper.BoxShow("资源库管理管理|1", "添加成功", this.Location, this.Size, this);
                    // Setting DialogResult before Close lets a caller using ShowDialog tell a
                    // completed change (OK) from a cancel.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else if (btn_add.Text == "修改")
                {
                    string retWarning = GetClentInfo(UI_CODE_BIANJI);
                    if (retWarning != null)
                    {
                        string warning = "修改失败\r\n" + retWarning;
                        MessageHelper.BoxShow("资源库管理管理|3", warning, this.Location, this.Size, this);
                        return;
                    }
                    string u_strInfo = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_BianJi>(p_Attr_BianJi);
                    string u_strInfo_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ChaXun>(p_Attr_ChaXun);

                    int maxfileSize = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    string retMessage = string.Empty;

                    string e_strattributes = JiaJieMi.EncodeStr(u_strInfo);
                    string e_strattributes_ChaXun = JiaJieMi.EncodeStr(u_strInfo_ChaXun);
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxfileSize.ToString());
                    retMessage = ServicesAPI.Connect((proxy) => { return proxy.XiuGai_ResourceNode(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ChaXun, e_maxQueryNum); });
                    if (retMessage.Contains("ERROR:"))
                    {
                        string warning = "修改失败\r\n" + retMessage.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("资源库目录管理|3", warning, this.Location, this.Size, this);
                        return;
                    }

                    MessageHelper.BoxShow("资源库目录管理|1", "修改成功", this.Location, this.Size, this);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else if (btn_add.Text == "删除")
                {
                    string u_strInfo = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ShanChu>(p_Attr_ShanChu);
                    string u_chaxun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<ResourceCatalogueAttributes_ChaXun>(p_Attr_ChaXun);

                    string e_strShChu = JiaJieMi.EncodeStr(u_strInfo);
                    string e_chaxun = JiaJieMi.EncodeStr(u_chaxun);

                    // Unlike the other branches, the reply is stored in the public backMessage
                    // field, replacing the JSON that Load read.
                    backMessage = ServicesAPI.Connect((proxy) => { return proxy.ShanChu_ResourceNode(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strShChu, e_chaxun); });
                    if (backMessage.Contains("ERROR:"))
                    {
                        string warning1 = "删除失败\r\n" + backMessage.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("资源库目录管理|3", warning1, this.Location, this.Size, this);
                        return;
                    }

                    MessageHelper.BoxShow("资源库目录管理|1", "删除成功", this.Location, this.Size, this);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // A channel closed by a server shutdown is recognised only by this exact exception
                // message text. Every other exception shows the fixed text in the else branch.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(btn_Name + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                    return;
                }
                else
                {
                    MessageHelper.BoxShow(btn_Name + "|3", "删除失败", this.Location, this.Size, this);
                    return;
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Wired to the Load event. Any exception here is swallowed, including one from a
        /// backMessage that does not deserialize, and that leaves the panel fields unfilled. If it
        /// fails before the encoding steps finish, the static fields keep their earlier values.
        /// </summary>
        private void AddProject_Load(object sender, EventArgs e)
        {
            try
            {
                // The sign is derived from the raw credentials; each credential is then also
                // encoded on its own, and both forms go to every service call.
                e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                e_strPassword = JiaJieMi.EncodeStr(strPassword);
                e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                e_strMac = JiaJieMi.EncodeStr(strMac);

                InitImage();

                if (Title.Contains("添加"))
                {
                    btn_add.Text = "添加";
                    label3.Text = Title;
                    AjustUI(UI_CODE_XINZENG);
                    // backMessage describes the selected node, and the new node is one level below
                    // it. For example, a selected level of 2 shows 2 and 3 in the boxes, and
                    // stores 3 for the level check in GetClentInfo.
                    ResourceCatalogueAttributes_XinZeng u_Attr_XinZeng = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<ResourceCatalogueAttributes_XinZeng>(backMessage);
                    txt_selectName.Text = u_Attr_XinZeng.selectNodeName;
                    txt_selectLevel.Text = u_Attr_XinZeng.nNodeLevel.ToString();
                    txt_NewLevel.Text = (u_Attr_XinZeng.nNodeLevel + 1).ToString();
                    // Replaced rather than updated, so only the resource base, level and parent ID
                    // come from backMessage. Credentials and the name are filled in later by
                    // GetClentInfo.
                    p_Attr_XinZeng = new ResourceCatalogueAttributes_XinZeng();
                    p_Attr_XinZeng.nResourceBaseID = u_Attr_XinZeng.nResourceBaseID;
                    p_Attr_XinZeng.nNodeLevel = u_Attr_XinZeng.nNodeLevel + 1;
                    p_Attr_XinZeng.nParentNodeID = u_Attr_XinZeng.nParentNodeID;
                }
                else if (Title.Contains("修改"))
                {
                    label3.Text = Title;
                    btn_add.Text = "修改";
                    AjustUI(UI_CODE_BIANJI);
                    ResourceCatalogueAttributes_BianJi u_Attr_BianJi = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<ResourceCatalogueAttributes_BianJi>(backMessage);
                    // Only IDs and the level are copied here. The current name goes into the text
                    // box, and whatever the user leaves there becomes strNodeName in GetClentInfo.
                    p_Attr_BianJi = new ResourceCatalogueAttributes_BianJi();
                    p_Attr_BianJi.nParentNodeID = u_Attr_BianJi.nParentNodeID;
                    p_Attr_BianJi.nResourceBaseID = u_Attr_BianJi.nResourceBaseID;
                    p_Attr_BianJi.nNodeID = u_Attr_BianJi.nNodeID;
                    p_Attr_BianJi.nNodeLevel = u_Attr_BianJi.nNodeLevel;
                    txt_edit_selectName.Text = u_Attr_BianJi.strNodeName;
                }
                else
                {
                    label3.Text = Title;
                    btn_add.Text = "删除";
                    AjustUI(UI_CODE_SHANCHU);
                    ResourceCatalogueAttributes_ShanChu u_Attr_ShanChu = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<ResourceCatalogueAttributes_ShanChu>(backMessage);
                    // Delete has no validation step, so the credentials are filled in here rather
                    // than in GetClentInfo.
                    p_Attr_ShanChu = new ResourceCatalogueAttributes_ShanChu();
                    p_Attr_ShanChu.strUserLogin = strUserLogin;
                    p_Attr_ShanChu.strPassword = strPassword;
                    p_Attr_ShanChu.strMac = strMac;
                    p_Attr_ShanChu.strClientVer = strClientVer;
                    p_Attr_ShanChu.nResourceBaseID = u_Attr_ShanChu.nResourceBaseID;
                    p_Attr_ShanChu.nNodeID = u_Attr_ShanChu.nNodeID;
                    p_Attr_ShanChu.nNodeLevel = u_Attr_ShanChu.nNodeLevel;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The layout is set to Stretch before the images are assigned, so each image fills its
        /// control. Images are looked up by name and extension through ImageHelper.
        /// </summary>
        private void InitImage()
        {
            panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");

            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");

        }
        /// <summary>
        /// Shows exactly one of the four panels and, for the three modes, moves the shown panel
        /// onto panel_Kong's slot. For example, panel_XiuGai moves from (23, 345) to (3, 59) and
        /// its height goes from 102 to 106. Width is not copied, so it keeps its own 735.
        /// </summary>
        private void AjustUI(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:
                    panel_Kong.Visible = true;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = false;
                    panel_Delete.Visible = false;
                    break;
                case UI_CODE_XINZENG:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = true;
                    panel_XiuGai.Visible = false;
                    panel_Delete.Visible = false;
                    panel_XinZeng.Top = panel_Kong.Top;
                    panel_XinZeng.Left = panel_Kong.Left;
                    panel_XinZeng.Height = panel_Kong.Height;
                    break;
                case UI_CODE_BIANJI:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = true;
                    panel_Delete.Visible = false;
                    panel_XiuGai.Top = panel_Kong.Top;
                    panel_XiuGai.Left = panel_Kong.Left;
                    panel_XiuGai.Height = panel_Kong.Height;
                    break;
                case UI_CODE_SHANCHU:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = false;
                    panel_Delete.Visible = true;
                    panel_Delete.Top = panel_Kong.Top;
                    panel_Delete.Left = panel_Kong.Left;
                    panel_Delete.Height = panel_Kong.Height;
                    break;
                case UI_CODE_DAORU:
                    break;
            }
        }

        private void btn_Content_Click(object sender, EventArgs e)
        {
        }

        private void InitialPanelInputControls()
        {
            try
            {
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("资源库管理管理|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow("资源库管理管理|3", "页面初始化失败，请切换页面重试", this.Location, this.Size, this);
                }
            }
        }

        private void AddResourceName_Shown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Adds bit 0x02000000 to the extended window style used when the form's handle is created;
        /// the OR keeps every bit the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;
                result.ExStyle |= 0x02000000;
                return result;
            }
        }
    }
}
