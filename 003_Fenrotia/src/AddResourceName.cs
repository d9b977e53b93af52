/*
 * Provides a borderless dialog that adds a resource library entry or edits one, with a name, a
 * level count from 1 to 5 and a resource type. Credentials come from Global.Items when the form is
 * built, and the constructor fetches the resource-type list from the service and binds it to both
 * combo boxes. On Load, Title picks add or edit mode, the matching input panel is moved over the
 * placeholder panel and, in edit mode, filled from the JSON in backMessage. The add button first
 * validates input with GetClentInfo, which also fills the request model, then serializes, encodes
 * and sends the request through ServicesAPI. A reply containing "ERROR:" is reported through
 * MessageHelper and keeps the dialog open; any other reply sets DialogResult to OK and closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor.Helper;
using AlneDor;
namespace Fenrotia
{
    public partial class AddResourceName : Form
    {
        /// <summary>
        /// Operation codes that choose a branch in both GetClentInfo and AjustUI; of these, only
        /// XINZENG and BIANJI do any work in GetClentInfo.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_XINZENG = 2;
        private const int UI_CODE_BIANJI = 3;
        private const int UI_CODE_SHANCHU = 4;
        private const int UI_CODE_DAORU = 5;

        /// <summary>
        /// Chooses the mode in Load and in the mouse handlers: any text containing "添加" means add
        /// mode, anything else means edit mode. With the default value shown here the form
        /// therefore opens in edit mode.
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// Encoded sign and credentials, filled by Load and read by the add request. They are
        /// static, so every instance of this form shares them and the last Load to run wins.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        public bool IFCancel = true;
        /// <summary>
        /// Used as the caption prefix of the error boxes shown by the click handler's catch block.
        /// </summary>
        public string btn_Name = "添加";

        private int ID = 0;
        /// <summary>
        /// In edit mode this must hold a JSON ResourceNameAttributes_BianJi; Load deserializes it
        /// to prefill the edit panel and to take the record ID.
        /// </summary>
        public string backMessage = "";

        //定义属性对象
        AlneDor.ResourceNameAttributes_ChaXun p_Attr_ChaXun = new AlneDor.ResourceNameAttributes_ChaXun();//查询资料库的model
        /// <summary>
        /// Filled by GetClentInfo(UI_CODE_XINZENG) just before it is serialized for the add
        /// request.
        /// </summary>
        AlneDor.ResourceNameAttributes_XinZeng p_Attr_XinZeng = new AlneDor.ResourceNameAttributes_XinZeng();//新增资料库的model
        /// <summary>
        /// Filled by GetClentInfo(UI_CODE_BIANJI). Its ResourceBaseID is set only in Load, so the
        /// edit request carries the ID that came in through backMessage.
        /// </summary>
        AlneDor.ResourceNameAttributes_BianJi p_Attr_BianJi = new AlneDor.ResourceNameAttributes_BianJi();//编辑资料库的model
        AlneDor.ResourceNameAttributes_ShanChu p_Attr_ShanChu = new AlneDor.ResourceNameAttributes_ShanChu();//删除资料库的model
        /// <summary>
        /// Replaced with a fresh instance and filled in InitialPanelInputControls before the
        /// resource-type query is sent.
        /// </summary>
        AlneDor.InitAttributes_ChaXun p_InitAttr_ChaXun = new AlneDor.InitAttributes_ChaXun();//查询资源类型的model

        //定义宏
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// These field initializers run before the constructor body, so the credentials are
        /// available when InitialPanelInputControls calls the service. A missing key gives an empty
        /// string.
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        //获取最大查询结果数
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

        /// <summary>
        /// The resource-type lists are bound here, before Load runs, so that in edit mode Load can
        /// select the stored type by setting SelectedValue.
        /// </summary>
        public AddResourceName()
        {
            InitializeComponent();
            //给下拉搜索框赋值
            InitialPanelInputControls();
        }
        //获取客户端信息根据Code
        private string GetClentInfo(int nCode)
        {
            // Returns null when the input is valid and the user-facing message for the first
            // failed check otherwise. On success it also copies the credentials and inputs into
            // the request model for that mode, so callers must call it before serializing the
            // model.
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:
                    break;
                case UI_CODE_CHAXUN:
                    break;
                case UI_CODE_XINZENG:
                    if (this.txt_Name_XinZeng.Text.Trim().Length <= 0)
                    {
                        return "请输入资源库名称";
                    }
                    else
                    {
                        // The limit is counted in bytes of Encoding.Default, not in characters.
                        // Under a two-byte code page, 16 Chinese characters give 32 bytes and
                        // pass, while 17 give 34 and fail; "abc" is 3 bytes.
                        if (System.Text.Encoding.Default.GetBytes(this.txt_Name_XinZeng.Text.Trim()).Length > 32)
                        {
                            return "资源库名称超过16个汉字或32个英文字符";
                        }
                    }

                    //判断资源类型ID
                    if (cbb_ResourceType_Add.SelectedValue.ToString() == "-1")
                    {
                        return "请选择资源类型";
                    }

                    //属性赋值
                    p_Attr_XinZeng.strUserLogin = strUserLogin;
                    p_Attr_XinZeng.strPassword = strPassword;
                    p_Attr_XinZeng.strMac = strMac;
                    p_Attr_XinZeng.strClientVer = strClientVer;

                    p_Attr_XinZeng.strResourceBaseName = this.txt_Name_XinZeng.Text.Trim();

                    // The NumericUpDown is limited to 1–5 in the designer, so a value such as 3
                    // becomes the string "3" and then the integer 3.
                    p_Attr_XinZeng.LevelCount = this.Num_LevelNum_XinZeng.Value.ToString().ToInt32();

                    p_Attr_XinZeng.ResourceTypeID = this.cbb_ResourceType_Add.SelectedValue.ToString();
                    break;
                case UI_CODE_BIANJI:
                    if (this.txt_Name_XiuGai.Text.Trim().Length <= 0)
                    {
                        return "没有输入资源库名称";
                    }
                    else
                    {
                        //资源库名称的字节数
                        if (System.Text.Encoding.Default.GetBytes(this.txt_Name_XiuGai.Text.Trim()).Length > 32)
                        {
                            return "资源库名称超过16个汉字或32个英文字符";

                        }
                    }

                    //判断资源类型ID
                    if (cbb_ResourceType_XuiGai.SelectedValue.ToString() == "-1")
                    {
                        return "请选择资源类型";
                    }

                    //属性赋值
                    p_Attr_BianJi.strUserLogin = strUserLogin;
                    p_Attr_BianJi.strPassword = strPassword;
                    p_Attr_BianJi.strMac = strMac;
                    p_Attr_BianJi.strClientVer = strClientVer;

                    p_Attr_BianJi.strResourceBaseName = this.txt_Name_XiuGai.Text.Trim();

                    p_Attr_BianJi.LevelCount = this.Num_LevelNum_XiuGai.Value.ToString().ToInt32();

                    p_Attr_BianJi.ResourceTypeID = this.cbb_ResourceType_XuiGai.SelectedValue.ToString();
                    break;
                case UI_CODE_SHANCHU:
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// 点击添加按键,添加或者修改资料库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // The PictureBox's Text is set by Load to "添加" or "修改"; any other text makes the
                // click do nothing.
                if (btn_add.Text == "添加")
                {
                    //验证输入框内容是否满足条件
                    string strMsg = GetClentInfo(UI_CODE_XINZENG);
                    if (strMsg != null)
                    {
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", "新增失败" + "\r\n" + strMsg, this.Location, this.Size, this);
                        return;
                    }

                    //前台向后台发送的查询参数并进行Json序列化
                    string jsonstrattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.ResourceNameAttributes_XinZeng>(p_Attr_XinZeng);
                    string jsonstrattributes_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.ResourceNameAttributes_ChaXun>(p_Attr_ChaXun);

                    // This local hides the field of the same name. It defaults to 100 when the
                    // MaxQueryNum key is missing.
                    int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                    int pageIndex = -1;//传-1表示新增完后，仍返回所有列表不做分页处理
                    string strBack = string.Empty;

                    string e_strattributes = JiaJieMi.EncodeStr(jsonstrattributes);
                    string e_strattributes_ChaXun = JiaJieMi.EncodeStr(jsonstrattributes_ChaXun);
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                    //新增资料库
                    strBack = ServicesAPI.Connect(proxy => proxy.XinZeng_ResourceName(AddResourceName.e_strSign, AddResourceName.e_strUserLogin, AddResourceName.e_strPassword, AddResourceName.e_strClientVer, AddResourceName.e_strMac, e_strattributes, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));

                    // Any reply containing "ERROR:" counts as a failure. The text shown drops the
                    // first six characters, so "ERROR:abc" is displayed as "abc".
                    if (strBack.Contains("ERROR:"))
                    {
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", "新增失败" + "\r\n" + strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                        return;
                    }
                    else
                    {
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|1", "添加成功", this.Location, this.Size, this);

                        //添加成功后在查询页面显示
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }

                }
                else if (btn_add.Text == "修改")
                {
                    //验证输入框内容是否满足条件
                    string strMsg = GetClentInfo(UI_CODE_BIANJI);
                    if (strMsg != null)
                    {
                        string strStatus = "修改失败" + "\r\n" + strMsg;
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", strStatus, this.Location, this.Size, this);
                        return;
                    }

                    //前台向后台发送的查询参数并进行Json序列化
                    string jsonstrattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.ResourceNameAttributes_BianJi>(p_Attr_BianJi);
                    string jsonstrattributes_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.ResourceNameAttributes_ChaXun>(p_Attr_ChaXun);

                    //获取最大查询结果数
                    int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                    //修改成功之后留在当前页面
                    int pageIndex = 1;

                    string strBack = string.Empty;
                    // The edit path builds its own encoded sign and credentials in locals that
                    // hide the static fields, so it does not depend on Load having run.
                    string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                    string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                    string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                    string e_strMac = JiaJieMi.EncodeStr(strMac);
                    string e_strattributes = JiaJieMi.EncodeStr(jsonstrattributes);
                    string e_strattributes_ChaXun = JiaJieMi.EncodeStr(jsonstrattributes_ChaXun);
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                    strBack = ServicesAPI.Connect(proxy => proxy.XiuGai_ResourceName(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));
                    if (strBack.Contains("ERROR:"))
                    {
                        string strStatus = "修改失败" + "\r\n" + strBack.Substring("ERROR:".Length);
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", strStatus, this.Location, this.Size, this);
                        return;
                    }
                    else
                    {
                        Fenrotia.MessageHelper.BoxShow("资源库管理管理|1", "修改成功", this.Location, this.Size, this);
                        //修改成功后在查询页面显示
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Matches the message of a service channel closed after a server shutdown and
                // shows a reconnect hint. Every other exception shows a generic failure under the
                // btn_Name caption.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    Fenrotia.MessageHelper.BoxShow(this.btn_Name + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    Fenrotia.MessageHelper.BoxShow(this.btn_Name + "|3", "修改失败", this.Location, this.Size, this);
                }
            }
        }
        //取消按键
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel tells the caller that nothing was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 加载页面时进行初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddReource_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the shared static fields that the add request reads.
                e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                e_strPassword = JiaJieMi.EncodeStr(strPassword);
                e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                e_strMac = JiaJieMi.EncodeStr(strMac);

                //初始化Image
                InitImage();
                //检查传过来的是添加还是编辑
                if (Title.Contains("添加"))
                {
                    btn_add.Text = "添加";
                    label3.Text = Title;
                    this.AjustUI(UI_CODE_XINZENG);

                    btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
                }
                else
                {
                    label3.Text = Title;
                    btn_add.Text = "修改";
                    this.AjustUI(UI_CODE_BIANJI);

                    btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
                    // Any exception from here on, including one from deserializing an empty or
                    // malformed backMessage, is swallowed by the empty catch below, leaving the
                    // form as far as it got.
                    AlneDor.ResourceNameAttributes_BianJi backattr = JsonSerializer.DataContractJsonDeserialize<AlneDor.ResourceNameAttributes_BianJi>(backMessage);

                    txt_Name_XiuGai.Text = backattr.strResourceBaseName;
                    // Setting Text rather than Value. The type combo in edit mode is disabled in
                    // the designer, so the stored type is shown but cannot be changed.
                    Num_LevelNum_XiuGai.Text = backattr.LevelCount.ToString();
                    cbb_ResourceType_XuiGai.SelectedValue = backattr.ResourceTypeID;

                    this.p_Attr_BianJi.ResourceBaseID = backattr.ResourceBaseID;

                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 初始化Panel
        /// </summary>
        private void InitImage()
        {
            //设置样式
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            // Stretch scales the button images to the 70×36 picture boxes. btn_add's image is
            // chosen later in Load, because it depends on the mode.
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = Fenrotia.ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = Fenrotia.ImageHelper.GetImage("取消-原", "png");
        }
        //调整UI
        private void AjustUI(int nCode)
        {
            // The add and edit panels are placed small and hidden in the designer. The chosen
            // panel is moved onto panel_Kong's bounds, at 3,81 and 494×177 in the designer, while
            // panel_Kong itself is hidden. The bounds are copied only once, so later changes to
            // panel_Kong are not followed.
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:
                    panel_Kong.Visible = true;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = false;
                    break;
                case UI_CODE_CHAXUN:
                    break;
                case UI_CODE_XINZENG:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = true;
                    panel_XiuGai.Visible = false;
                    panel_XinZeng.Top = panel_Kong.Top;
                    panel_XinZeng.Left = panel_Kong.Left;
                    panel_XinZeng.Height = panel_Kong.Height;
                    panel_XinZeng.Width = panel_Kong.Width;

                    break;
                case UI_CODE_BIANJI:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = true;
                    panel_XiuGai.Top = panel_Kong.Top;
                    panel_XiuGai.Left = panel_Kong.Left;
                    panel_XiuGai.Height = panel_Kong.Height;
                    panel_XiuGai.Width = panel_Kong.Width;
                    break;
                case UI_CODE_SHANCHU:
                    // Hides all three panels, leaving only the title and buttons visible.
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    panel_XiuGai.Visible = false;
                    break;
                case UI_CODE_DAORU:
                    break;
                default:
                    break;
            }
        }

        private void btn_Content_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 给下拉查询赋值
        /// </summary>
        private void InitialPanelInputControls()
        {
            // Any exception here, including a failed connection, is reported in a message box, so
            // the constructor still completes and the combo boxes stay unbound.
            try
            {
                //根据当前操作用户返回资源类型列表
                p_InitAttr_ChaXun = new InitAttributes_ChaXun();
                p_InitAttr_ChaXun.strUserLogin = strUserLogin;
                p_InitAttr_ChaXun.strPassword = strPassword;
                p_InitAttr_ChaXun.strMac = strMac;
                p_InitAttr_ChaXun.strClientVer = strClientVer;
                string jsonstrattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.InitAttributes_ChaXun>(p_InitAttr_ChaXun);

                string strBack = string.Empty;

                // The sign is computed from the four credential values, and each value is then
                // encoded on its own before being passed to the service.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_strattributes = JiaJieMi.EncodeStr(jsonstrattributes);
                strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_InitResourceType(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));

                // This check looks for "ERROR" without a colon, and the message shown drops only
                // the first five characters.
                if (strBack.Contains("ERROR"))
                {
                    Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", strBack.Substring("ERROR".Length), this.Location, this.Size, this);
                    return;
                }
                else
                {
                    //获取查询资源类型List
                    List<AlneDor.ResourceTypeModel> modelList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ResourceTypeModel>>(strBack.Trim().Trim('\0'));

                    //因为查询框中添加“全部”,弹出的添加框中没有"全部",所有用两个list表示,之所以有"请选择是,当查询到一个数据时,该数据会被直接选中
                    List<AlneDor.ResourceTypeModel> resourceTypeList = new List<ResourceTypeModel>();
                    List<AlneDor.ResourceTypeModel> resourceTypeList_Fenrotia = new List<ResourceTypeModel>();

                    resourceTypeList.AddRange(modelList);
                    resourceTypeList_Fenrotia.AddRange(modelList);

                    resourceTypeList.Insert(0, new ResourceTypeModel { ResourceTypeName = "全部", ResourceTypeID = "-1" });

                    // The "请选择" entry with ID "-1" at index 0 is what GetClentInfo rejects as no
                    // type chosen.
                    resourceTypeList_Fenrotia.Insert(0, new ResourceTypeModel { ResourceTypeName = "请选择", ResourceTypeID = "-1" });

                    //添加
                    this.cbb_ResourceType_Add.DataSource = resourceTypeList_Fenrotia;
                    //编辑
                    this.cbb_ResourceType_XuiGai.DataSource = resourceTypeList_Fenrotia;

                    // Starts on the placeholder, so the user must actively pick a type before an
                    // add passes validation.
                    this.cbb_ResourceType_Add.SelectedIndex = 0;
                    this.cbb_ResourceType_Add.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    Fenrotia.MessageHelper.BoxShow("资源库管理管理|3", "页面初始化失败，请切换页面重试", this.Location, this.Size, this);
                }
            }

        }

        private void AddResourceName_Shown(object sender, EventArgs e)
        {
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave swap between the highlighted and normal images of the cancel button.
            this.btn_cancel.BackgroundImage = Fenrotia.ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = Fenrotia.ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is chosen from Title, the same test Load uses, so it stays
            // consistent with the mode image Load set.
            if (this.Title.Contains("添加"))
            {
                this.btn_add.BackgroundImage = Fenrotia.ImageHelper.GetImage("添加-悬停点击", "png");
            }
            else
            {
                this.btn_add.BackgroundImage = Fenrotia.ImageHelper.GetImage("修改-悬停点击", "png");
            }

        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {

            // Restores the normal image for the current mode, matching the one Load set.
            if (this.Title.Contains("添加"))
            {
                this.btn_add.BackgroundImage = Fenrotia.ImageHelper.GetImage("添加-原", "png");
            }
            else
            {
                this.btn_add.BackgroundImage = Fenrotia.ImageHelper.GetImage("修改-原", "png");
            }
        }

        private void AddResourceName_FormClosed(object sender, FormClosedEventArgs e)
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
