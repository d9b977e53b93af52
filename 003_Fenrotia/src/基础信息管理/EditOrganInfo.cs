/*
 * Creates an organisation or renames an existing one, depending on the Title string set by the
 * caller, and sends the request through ServicesAPI.Connect. Load encodes the global login values
 * once with JiaJieMi. In create mode it then fetches organisation types, and each type change
 * refetches the parent organisations. Rename mode hides both lists and edits only the name.
 * Confirm validates the input and sends the record with an empty first-page query; on success it
 * stores the reply in back and closes with OK. Any reply containing "ERROR:" is shown in
 * lab_cuowu, and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Inbar.Core.Json;
using FenrotiaSystemModel.Model;
using AlneDor.Attributes;
using AlneDor.Helper;


namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 新增机构信息、修改机构信息（由Title决定）。
    /// 成功时DialogResult为OK，服务端返回的机构列表（第一页）放在back中，由机构管理刷新表格；
    /// 服务端返回错误时在本窗体提示，不关闭。
    /// </summary>
    public class EditOrganInfo : Form
    {
        private Label lab_title;
        private Panel panel_Taler;
        private Label label_Name_Star;
        private Label lab_Name;
        private TextBox txt_Name;
        private Label label_Type_Star;
        private Label lab_Type;
        private ComboBox combo_type;
        private Label label_High_Star;
        private Label lab_High;
        private ComboBox combo_high;
        private Label lab_cuowu;
        private PictureBox btn_ok;
        private PictureBox btn_cancel;

        /// <summary>
        /// 调用方传入：Title为"新增机构信息"或"修改机构信息"；
        /// Function在修改时为"机构编号|机构名称"；back为服务端返回值。
        /// </summary>
        public string Title = string.Empty;
        public string Function = string.Empty;
        /// <summary>
        /// Set only after a successful confirm; it stays empty on cancel, on an unchanged name and
        /// on any error.
        /// </summary>
        public string back = string.Empty;

        #region 服务器连接验证

        //用户登录
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        //密码
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        //Mac
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        //版本
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        //用户角色
        private string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        /// <summary>
        /// Filled in Load; the parent, create and rename requests all pass them, so they hold
        /// values only after Load has run.
        /// </summary>
        private string e_strSign = string.Empty;
        private string e_strUserLogin = string.Empty;
        private string e_strPassword = string.Empty;
        private string e_strClientVer = string.Empty;
        private string e_strMac = string.Empty;
        #endregion

        //新增、修改、查询条件
        private OrganAttributes organization_XinZeng = new OrganAttributes();
        private OrganAttributes organization_XiuGai = new OrganAttributes();
        /// <summary>
        /// Replaced with an empty object on every confirm, so no filter ever reaches the service.
        /// </summary>
        private OrganAttributes organization_ChaXun = new OrganAttributes();

        //机构类型
        private List<codetable> OrganTypeList = new List<codetable>();

        //修改前的机构编号、名称
        private string Old_OrganID = string.Empty;
        /// <summary>
        /// Compared with the trimmed new name on confirm; when they are equal, the form closes
        /// without a request.
        /// </summary>
        private string Old_OrganName = string.Empty;

        //局属学校的上级机构（与机构管理、用户管理中"-（局属学校）"一致）
        private const string JUSHU_HIGHORGAN = "Org100001";

        private System.ComponentModel.IContainer components = null;

        public EditOrganInfo()
        {
            InitializeComponent();
        }

        #region 窗体初始化

        /// <summary>
        /// 窗体初始化及初始数据
        /// </summary>
        private void EditOrganInfo_Load(object sender, EventArgs e)
        {
            // The sign is computed from the plain values and then encoded like the rest; a missing
            // global item gives an empty string before encoding.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            this.lab_title.Text = Title;

            // Any other Title leaves all controls visible with empty lists, and confirm then
            // returns without doing anything.
            switch (Title)
            {
                case "新增机构信息":
                    InitialCombo();
                    break;

                case "修改机构信息":
                    // Function为"机构编号|机构名称"，名称中可以带'|'
                    string[] para = this.Function.Split(new char[] { '|' }, 2);
                    // Splitting with a count of 2 keeps later '|' characters in the name: "X1|A|B"
                    // gives ID "X1" and name "A|B". Input with no '|' gives an empty name.
                    Old_OrganID = para[0];
                    Old_OrganName = para.Length > 1 ? para[1] : string.Empty;
                    this.txt_Name.Text = Old_OrganName;

                    //修改时只改名称
                    this.label_Type_Star.Visible = false;
                    this.lab_Type.Visible = false;
                    this.combo_type.Visible = false;
                    this.label_High_Star.Visible = false;
                    this.lab_High.Visible = false;
                    this.combo_high.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            //背景图
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 初始化机构类型
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                string outMessage = ServicesAPI.Connect(proxy => proxy.GetOrganType());
                // The marker is matched anywhere in the reply. The message shown is the reply
                // minus its first six characters, which is the text after the marker when the
                // reply starts with it.
                if (outMessage.Contains("ERROR:"))
                {
                    ShowCuoWu(outMessage.Substring("ERROR:".Length));
                    return;
                }
                // Whitespace and NUL characters are trimmed from both ends; an empty reply leaves
                // the list as it was.
                if (outMessage.Trim().Trim('\0').Length > 0)
                {
                    OrganTypeList = JsonSerializer.DataContractJsonDeserialize<List<codetable>>(outMessage.Trim().Trim('\0'));
                }
                // Guards against a null list, so the filter or Insert below always has a list to
                // work on.
                if (OrganTypeList == null)
                {
                    OrganTypeList = new List<codetable>();
                }

                // 教研室（r002）只能新增Code16类型的机构，与机构管理的类型下拉一致
                if (roleid == "r002")
                {
                    // No placeholder is added for this role, so the matching type is selected at
                    // once and its parents load immediately. If no Code16 type exists, the list is
                    // empty.
                    OrganTypeList = OrganTypeList.Where(s => s.CodeID == "Code16").ToList();
                }
                else
                {
                    OrganTypeList.Insert(0, new codetable { CodeID = "0", CodeName = "请选择" });
                }

                // 绑定时触发combo_type_SelectedIndexChanged，加载上级机构
                combo_type.DataSource = OrganTypeList;
                if (OrganTypeList.Count > 0)
                {
                    // The starting choice is the "请选择" placeholder, or the single type for r002.
                    combo_type.SelectedIndex = 0;
                }
                else
                {
                    // With no types, the parent list still gets its placeholder, so confirm
                    // reports the missing type.
                    SetHighOrgan(new List<OrganAttributes>());
                }
            }
            catch (Exception)
            {
                // Any exception while fetching or binding types is reported in the error label,
                // and the form stays open.
                ShowCuoWu("机构类型初始化失败");
            }
        }

        /// <summary>
        /// 更新上级机构
        /// </summary>
        private void combo_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when SelectedValue is a string code; a null or non-string value returns
            // without touching combo_high.
            if (combo_type.SelectedValue == null || !(combo_type.SelectedValue is string))
            {
                return;
            }
            try
            {
                // Clears any earlier error before the new request.
                this.lab_cuowu.Visible = false;
                string strTypeID = combo_type.SelectedValue.ToString();
                List<OrganAttributes> organ_ResList = new List<OrganAttributes>();
                // The placeholder value "0" skips the service call, leaving only the placeholder
                // entries in combo_high.
                if (strTypeID != "0")
                {
                    string e_organtypeid = JiaJieMi.EncodeStr(strTypeID);
                    string outMessage = ServicesAPI.Connect(proxy => proxy.GetHighOrgan(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_organtypeid));
                    if (outMessage.Contains("ERROR:"))
                    {
                        // On error the message is shown, but SetHighOrgan still runs with an empty
                        // list, so earlier parent choices are replaced by the placeholders.
                        ShowCuoWu(outMessage.Substring("ERROR:".Length));
                    }
                    else if (outMessage.Trim().Trim('\0').Length > 0)
                    {
                        organ_ResList = JsonSerializer.DataContractJsonDeserialize<List<OrganAttributes>>(outMessage.Trim().Trim('\0'));
                    }
                }
                SetHighOrgan(organ_ResList);
            }
            catch (Exception)
            {
                ShowCuoWu("上级机构初始化失败");
            }
        }

        /// <summary>
        /// 上级机构下拉：第一项"请选择"，学校类型另有"—"（局属学校，不选上级机构）
        /// </summary>
        private void SetHighOrgan(List<OrganAttributes> organ_ResList)
        {
            // Accepts null, so callers can pass a deserialized result straight in.
            if (organ_ResList == null)
            {
                organ_ResList = new List<OrganAttributes>();
            }
            // Inserts into the list that was passed in, so that list gains the placeholder
            // entries.
            organ_ResList.Insert(0, new OrganAttributes { OrganID = "0", OrganName = "请选择" });
            // Tested by display name. For "学校", the "—" entry with value "-1" goes at index 1, so
            // parents [A, B] become [请选择, —, A, B].
            if (combo_type.Text == "学校")
            {
                organ_ResList.Insert(1, new OrganAttributes { OrganID = "-1", OrganName = "—" });
            }
            combo_high.DataSource = organ_ResList;
            // Starting on the placeholder forces an explicit parent choice before confirm passes.
            combo_high.SelectedIndex = 0;
        }

        #endregion

        #region 确定、取消

        /// <summary>
        /// 点击确定按钮，执行操作
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            // Hides the previous message so that only the result of this attempt shows.
            this.lab_cuowu.Visible = false;

            string Organ_Name = this.txt_Name.Text.Trim();
            if (Organ_Name.IsNullOrEmpty())
            {
                ShowCuoWu("请输入机构名称");
                return;
            }
            // Same limit as txt_Name.MaxLength, counted after trimming.
            if (Organ_Name.Length > 128)
            {
                ShowCuoWu("机构名称长度不超过128位");
                return;
            }

            // Page size comes from the global MaxQueryNum, or 100 when it is absent; pageIndex 1
            // asks for the first page of the reply list.
            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            int pageIndex = 1;

            // 返回第一页，不带查询条件
            organization_ChaXun = new OrganAttributes();
            // Paging values and the empty query are encoded once and shared by both the create and
            // rename requests.
            string e_str_ChaXun = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize<OrganAttributes>(organization_ChaXun));
            string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
            string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

            string outMessage = string.Empty;

            switch (Title)
            {
                case "新增机构信息":
                    {
                        // The placeholder is caught by its caption "请选择"; for r002 there is no
                        // placeholder, so the type check passes.
                        if (combo_type.SelectedValue == null || combo_type.Text == "请选择")
                        {
                            ShowCuoWu("请选择机构类型");
                            return;
                        }
                        if (combo_high.SelectedValue == null || combo_high.Text == "请选择")
                        {
                            ShowCuoWu("请选择上级机构");
                            return;
                        }
                        // Rejects "—" for any type other than "学校", matching the entry
                        // SetHighOrgan adds only for that type.
                        if (combo_high.Text == "—" && combo_type.Text != "学校")
                        {
                            ShowCuoWu("仅局属学校可以不选择上级机构");
                            return;
                        }

                        organization_XinZeng = new OrganAttributes();
                        organization_XinZeng.OrganName = Organ_Name;
                        organization_XinZeng.OrganTypeID = combo_type.SelectedValue.ToString();
                        // "—" is sent as the fixed parent constant instead of its list value "-1",
                        // so "-1" never reaches the service.
                        if (combo_high.Text != "—")
                        {
                            organization_XinZeng.HighOrgan = combo_high.SelectedValue.ToString();
                        }
                        else
                        {
                            organization_XinZeng.HighOrgan = JUSHU_HIGHORGAN;
                        }

                        string e_str_XinZeng = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize<OrganAttributes>(organization_XinZeng));
                        // One call carries the credentials, the encoded new record and the paging
                        // query; its reply is either an error or the refreshed list.
                        outMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Organ(
                            e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_XinZeng, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                    }
                    break;

                case "修改机构信息":
                    {
                        // 名称未改变，直接关闭
                        if (Organ_Name == Old_OrganName)
                        {
                            // Closes without a request; DialogResult is not set to OK and back
                            // stays empty.
                            this.Close();
                            return;
                        }

                        organization_XiuGai = new OrganAttributes();
                        // Only the ID and the new name are filled; every other field keeps its
                        // default in the serialized object.
                        organization_XiuGai.OrganID = Old_OrganID;
                        organization_XiuGai.OrganName = Organ_Name;

                        string e_str_XiuGai = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize<OrganAttributes>(organization_XiuGai));
                        outMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_Organ(
                            e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_XiuGai, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                    }
                    break;

                default:
                    // An unknown Title sends nothing and leaves the form open.
                    return;
            }

            // The same error rule as the other calls applies: the message stays in the form, and
            // back and DialogResult are untouched.
            if (outMessage.Contains("ERROR:"))
            {
                ShowCuoWu(outMessage.Substring("ERROR:".Length));
                return;
            }

            // DialogResult and back are both set before Close, so the caller can read back once
            // the dialog returns.
            DialogResult = DialogResult.OK;
            this.back = outMessage;
            this.Close();
        }

        private void pic_2_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so back stays empty.
            this.Close();
        }

        /// <summary>
        /// 显示错误提示
        /// </summary>
        private void ShowCuoWu(string content)
        {
            // One label holds every message; MaximumSize limits its width to 340 pixels, so longer
            // text wraps downwards.
            this.lab_cuowu.Text = content;
            this.lab_cuowu.Visible = true;
        }

        #endregion

        #region 按钮相关事件

        /// <summary>
        /// The four hover handlers only swap the two button images between the hover and original
        /// pictures.
        /// </summary>
        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void EditOrganInfo_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so focus lands on the name box in both modes.
            this.txt_Name.Focus();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds combo_type to CodeName/CodeID and combo_high to OrganName/OrganID. That is why
        /// SelectedValue holds the codes and Text the display names used by the checks. It also
        /// hooks Load, Shown and the button events.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_title = new Label();
            this.panel_Taler = new Panel();
            this.label_Name_Star = new Label();
            this.lab_Name = new Label();
            this.txt_Name = new TextBox();
            this.label_Type_Star = new Label();
            this.lab_Type = new Label();
            this.combo_type = new ComboBox();
            this.label_High_Star = new Label();
            this.lab_High = new Label();
            this.combo_high = new ComboBox();
            this.lab_cuowu = new Label();
            this.btn_ok = new PictureBox();
            this.btn_cancel = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new Font("黑体", 12F);
            this.lab_title.Location = new Point(19, 28);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new Size(104, 16);
            this.lab_title.TabIndex = 1;
            this.lab_title.Text = "新增机构信息";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Taler.Location = new Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new Size(35, 4);
            this.panel_Taler.TabIndex = 78;
            // 
            // label_Name_Star
            // 
            this.label_Name_Star.AutoSize = true;
            this.label_Name_Star.Font = new Font("黑体", 10.5F);
            this.label_Name_Star.ForeColor = Color.FromArgb(1, 107, 255);
            this.label_Name_Star.Location = new Point(36, 82);
            this.label_Name_Star.Name = "label_Name_Star";
            this.label_Name_Star.Size = new Size(14, 14);
            this.label_Name_Star.TabIndex = 80;
            this.label_Name_Star.Text = "*";
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Font = new Font("黑体", 12F);
            this.lab_Name.Location = new Point(50, 80);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new Size(72, 16);
            this.lab_Name.TabIndex = 81;
            this.lab_Name.Text = "机构名称";
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new Font("黑体", 10.5F);
            this.txt_Name.Location = new Point(130, 77);
            this.txt_Name.MaxLength = 128;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new Size(230, 23);
            this.txt_Name.TabIndex = 2;
            // 
            // label_Type_Star
            // 
            this.label_Type_Star.AutoSize = true;
            this.label_Type_Star.Font = new Font("黑体", 10.5F);
            this.label_Type_Star.ForeColor = Color.FromArgb(1, 107, 255);
            this.label_Type_Star.Location = new Point(36, 122);
            this.label_Type_Star.Name = "label_Type_Star";
            this.label_Type_Star.Size = new Size(14, 14);
            this.label_Type_Star.TabIndex = 82;
            this.label_Type_Star.Text = "*";
            // 
            // lab_Type
            // 
            this.lab_Type.AutoSize = true;
            this.lab_Type.Font = new Font("黑体", 12F);
            this.lab_Type.Location = new Point(50, 120);
            this.lab_Type.Name = "lab_Type";
            this.lab_Type.Size = new Size(72, 16);
            this.lab_Type.TabIndex = 83;
            this.lab_Type.Text = "机构类型";
            // 
            // combo_type
            // 
            this.combo_type.DisplayMember = "CodeName";
            this.combo_type.ValueMember = "CodeID";
            this.combo_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_type.Font = new Font("黑体", 10.5F);
            this.combo_type.FormattingEnabled = true;
            this.combo_type.Location = new Point(130, 117);
            this.combo_type.Name = "combo_type";
            this.combo_type.Size = new Size(230, 22);
            this.combo_type.TabIndex = 3;
            this.combo_type.SelectedIndexChanged += new EventHandler(this.combo_type_SelectedIndexChanged);
            // 
            // label_High_Star
            // 
            this.label_High_Star.AutoSize = true;
            this.label_High_Star.Font = new Font("黑体", 10.5F);
            this.label_High_Star.ForeColor = Color.FromArgb(1, 107, 255);
            this.label_High_Star.Location = new Point(36, 162);
            this.label_High_Star.Name = "label_High_Star";
            this.label_High_Star.Size = new Size(14, 14);
            this.label_High_Star.TabIndex = 84;
            this.label_High_Star.Text = "*";
            // 
            // lab_High
            // 
            this.lab_High.AutoSize = true;
            this.lab_High.Font = new Font("黑体", 12F);
            this.lab_High.Location = new Point(50, 160);
            this.lab_High.Name = "lab_High";
            this.lab_High.Size = new Size(72, 16);
            this.lab_High.TabIndex = 85;
            this.lab_High.Text = "上级机构";
            // 
            // combo_high
            // 
            this.combo_high.DisplayMember = "OrganName";
            this.combo_high.ValueMember = "OrganID";
            this.combo_high.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_high.Font = new Font("黑体", 10.5F);
            this.combo_high.FormattingEnabled = true;
            this.combo_high.Location = new Point(130, 157);
            this.combo_high.Name = "combo_high";
            this.combo_high.Size = new Size(230, 22);
            this.combo_high.TabIndex = 4;
            // 
            // lab_cuowu
            // 
            this.lab_cuowu.AutoSize = true;
            this.lab_cuowu.BackColor = Color.Transparent;
            this.lab_cuowu.Font = new Font("黑体", 12F);
            this.lab_cuowu.ForeColor = Color.FromArgb(1, 107, 255);
            this.lab_cuowu.Location = new Point(50, 200);
            this.lab_cuowu.MaximumSize = new Size(340, 0);
            this.lab_cuowu.Name = "lab_cuowu";
            this.lab_cuowu.Size = new Size(144, 16);
            this.lab_cuowu.TabIndex = 98;
            this.lab_cuowu.Text = "机构信息输入有误!";
            this.lab_cuowu.Visible = false;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(111, 237);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(70, 36);
            this.btn_ok.TabIndex = 100;
            this.btn_ok.TabStop = false;
            this.btn_ok.Click += new EventHandler(this.pic_1_Click);
            this.btn_ok.MouseEnter += new EventHandler(this.btn_ok_MouseEnter);
            this.btn_ok.MouseLeave += new EventHandler(this.btn_ok_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(230, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(70, 36);
            this.btn_cancel.TabIndex = 101;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new EventHandler(this.pic_2_Click);
            this.btn_cancel.MouseEnter += new EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new EventHandler(this.btn_cancel_MouseLeave);
            // 
            // EditOrganInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(414, 295);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_cuowu);
            this.Controls.Add(this.combo_high);
            this.Controls.Add(this.lab_High);
            this.Controls.Add(this.label_High_Star);
            this.Controls.Add(this.combo_type);
            this.Controls.Add(this.lab_Type);
            this.Controls.Add(this.label_Type_Star);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.label_Name_Star);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "EditOrganInfo";
            this.ShowInTaskbar = false;
            this.Text = "EditOrganInfo";
            this.Load += new EventHandler(this.EditOrganInfo_Load);
            this.Shown += new EventHandler(this.EditOrganInfo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
