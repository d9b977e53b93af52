/*
 * A borderless WinForms dialog that adds, edits or deletes one resource record of six kinds, named
 * "Type1" to "Type6", each with its own panel of input boxes. The caller sets Title and
 * backMessage before the form loads. AddProject_Load then picks the mode from Title, deserializes
 * backMessage into the matching attributes object, shows that kind's panel through AjustUI and,
 * when editing, fills the boxes. Clicking btn_add branches on its Text: GetClentInfo validates the
 * boxes and writes them into the add or edit object, which is serialized to JSON, passed through
 * JiaJieMi.EncodeStr and sent through ServicesAPI.Connect together with the static encoded
 * credentials. A reply containing "ERROR:" keeps the dialog open with a message; any other reply
 * closes it with DialogResult.OK.
 */
namespace Fenrotia
{
    using ICSharpCode.SharpZipLib.Zip;
    using Inbar.Core.Json;
    using AlviLio;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Xml.Serialization;
    using AlneDor;
    using AlneDor.Helper;
    using FenrotiaSystemModel;

    /// <summary>
    /// The form keeps one attributes object per operation (p_Attr_XinZeng, p_Attr_BianJi,
    /// p_Attr_ShanChu), plus p_Attr_ChaXun, which is sent with every request. Only the object for
    /// the mode chosen in AddProject_Load is replaced from backMessage; the others stay as their
    /// field initializers built them. Coude picks which of the six input panels is shown, while
    /// GetClentInfo branches on ResourceTypeID. Load copies ResourceTypeID into Coude, so the panel
    /// shown and the fields read should agree.
    /// </summary>
    public class AddResource : Form
    {
        private Label label3;
        /// <summary>
        /// panel_Kong is an empty placeholder. AjustUI copies its position and size onto whichever
        /// type panel it shows, and its position and height onto the delete panel. Moving or
        /// resizing panel_Kong in the designer therefore moves the input area for every mode.
        /// </summary>
        private Panel panel_Kong;
        private Panel panel_RenWu;
        private Label lab_Level;
        private Label lab_Photo;
        private Label lab_Sex;
        private TextBox txt_Phone;
        private TextBox txt_ProjectName_P;
        private Label lab_Name;
        /// <summary>
        /// panel_Delete holds only a confirmation label. AjustUI(4) shows it in the slot given by
        /// panel_Kong when the dialog opens in delete mode.
        /// </summary>
        private Panel panel_Delete;
        private Label label4;
        private Label lab_deleteName;
        private Label lab_Remark;
        private TextBox txt_Remark;
        /// <summary>
        /// txt_Level is a NumericUpDown with Maximum 5 and the default Minimum of 0, marked
        /// ReadOnly. Typing into it is blocked and its arrows still change the value. Its Text,
        /// such as "3", is stored as the "星级" attribute.
        /// </summary>
        private NumericUpDown txt_Level;
        /// <summary>
        /// txt_Sex is a DropDownList holding only the two items added in InitializeComponent. Its
        /// Text is therefore one of those items, or empty while nothing is selected, and that text
        /// is what gets saved.
        /// </summary>
        private ComboBox txt_Sex;
        private Panel panel_XinZeng_ShiCI;
        private Label label1;
        private TextBox txt_ShiZuoZhe;
        private Label label6;
        private TextBox txt_ChaoDai;
        private TextBox txt_ShiCiName;
        private Label label8;
        private Panel panel_ShuMu;
        private Label label2;
        private TextBox txt_BookChuBan;
        private Label label7;
        private Label label9;
        private TextBox txt_BookZuoZhe;
        private TextBox txt_BookName;
        private Label label11;
        private Panel panel_GeQu;
        private Label label10;
        private TextBox txt_QuZuoZhe;
        private Label label12;
        private TextBox txt_CiZuoZhe;
        private TextBox txt_GeName;
        private Label label13;
        private Panel panel_JidI;
        private Label label15;
        private TextBox txt_JIDIRemark;
        private TextBox txt_JIDIName;
        private Label label16;
        private Panel panel_ZhanShi;
        private Label label17;
        private TextBox txt_ZhanShow;
        private Label label18;
        private TextBox txt_ZhanRemark;
        private TextBox txt_ZhanName;
        private Label label19;
        private Panel panel_Taler;
        private PictureBox btn_cancel;
        private PictureBox btn_add;
        private Label label5;
        private Label label23;
        private Label label21;
        private Label label24;
        private Label label20;
        private Label label22;
        private TextBox txt_BookBanBen;
        private Label label28;
        private Label label32;
        private TextBox txt_JIDIPhone;
        private Label label31;
        private TextBox txt_JIDIContacter;
        private Label label30;
        private TextBox txt_JIDIXingShi;
        private Label label29;
        private TextBox txt_JIDIAddress;
        private TextBox txt_JIDIWeb;
        private Label label34;
        private TextBox txt_Honor_P;
        private Label label25;
        private TextBox txt_Special_P;
        private Label label33;
        private TextBox txt_Job_P;
        private Label label27;
        private TextBox txt_Address_P;
        private Label label14;
        private TextBox txt_Name;
        private Label label26;
        /// <summary>
        /// The caller sets Title before showing the form. AddProject_Load tests it for "添加" first
        /// and then "修改", and treats any other text as delete. The hover handlers test it again to
        /// choose images, and Load also shows it as label3's caption.
        /// </summary>
        public string Title = "提示信息";
        public bool IFCancel = true;
        /// <summary>
        /// btn_Name appears only as the title prefix of the failure boxes in btn_add_Click's catch
        /// block.
        /// </summary>
        public string btn_Name = "添加";
        private int ID = 0;
        /// <summary>
        /// backMessage carries data both ways. The caller puts here the JSON of the attributes
        /// object for the chosen mode before Load reads it. The delete path then overwrites it with
        /// the service reply, so after a delete it holds the reply text instead of the JSON.
        /// </summary>
        public string backMessage = "";
        /// <summary>
        /// Coude starts as "Type1". Load replaces it from ResourceTypeID only in add and edit
        /// modes. In delete mode it keeps this initial value or whatever the caller assigned, and
        /// that value still drives the first switch in AjustUI.
        /// </summary>
        public string Coude = "Type1";
        /// <summary>
        /// These constants give the operations the numbers 0 to 5. GetClentInfo and AjustUI receive
        /// the same numbers as plain literals: 2 when adding, 3 when editing and 4 when deleting.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_XINZENG = 2;
        private const int UI_CODE_BIANJI = 3;
        private const int UI_CODE_SHANCHU = 4;
        private const int UI_CODE_DAORU = 5;
        /// <summary>
        /// components stays null unless something assigns it, and Dispose checks for null before
        /// disposing it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// AddProject_Load writes these encoded credentials and every service call in btn_add_Click
        /// reads them. Because they are static, all instances share them, so the values from the
        /// most recently loaded AddResource are the ones sent.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
        /// <summary>
        /// p_Attr_ChaXun starts as an empty object. Only the edit branch of GetClentInfo rebuilds
        /// it with credentials and a resource base ID, so the add and delete requests serialize
        /// this initial object as it is.
        /// </summary>
        private ResourceAttributes_ChaXun p_Attr_ChaXun = new ResourceAttributes_ChaXun();
        private ResourceAttributes_XinZeng p_Attr_XinZeng = new ResourceAttributes_XinZeng();
        private ResourceAttributes_BianJi p_Attr_BianJi = new ResourceAttributes_BianJi();
        private ResourceAttributes_ShanChu p_Attr_ShanChu = new ResourceAttributes_ShanChu();
        private InitAttributes_ChaXun p_InitAttr_ChaXun = new InitAttributes_ChaXun();
        /// <summary>
        /// Field initializers run before the constructor body, so each form instance reads these
        /// values from Global.Items once, when it is created. A missing key gives an empty string,
        /// and a later change to Global.Items does not reach a form that already exists.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? string.Empty : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? string.Empty : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? string.Empty : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? string.Empty : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// maxQueryNum falls back to 100 when the key is missing or converts the stored text with
        /// ToInt32. The add and edit paths in btn_add_Click read "MaxQueryNum" again with their own
        /// fallbacks, -1 and 100.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// InitializeComponent must run first because every later step and handler uses the
        /// controls it creates. Mode-specific setup waits for the Load event, so the caller can set
        /// Title and backMessage between construction and showing the form.
        /// </summary>
        public AddResource()
        {
            this.InitializeComponent();
            this.InitialPanelInputControls();
        }

        /// <summary>
        /// Returns null when the input is accepted, otherwise the message for the first check that
        /// failed. nCode 2 rebuilds p_Attr_XinZeng.AttributeList from the boxes; nCode 3 writes the
        /// box text into the existing entries of p_Attr_BianJi; codes 1 and 4 change nothing and
        /// return null. On success it also copies the credentials onto the object, so btn_add_Click
        /// must call it before serializing.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            // Accepts exactly eleven digits: a leading 1, then one of 3 to 9, then nine more
            // digits. For example, "13812345678" matches and "12812345678" does not.
            Regex mobileRegex = new Regex(@"^1[3456789]\d{9}$");
            // The first branch, \d{11}, has no anchors, so any text containing eleven digits in a
            // row matches. The anchored branch accepts 7 to 8 digits, optionally preceded by a 3-
            // or 4-digit prefix and a dash, and optionally followed by a dash and 1 to 4 digits.
            // Examples: "010-12345678", "12345678-123" and "0755-1234567-8".
            Regex phoneRegex = new Regex(@"((\d{11})|^((\d{7,8})|(\d{4}|\d{3})-(\d{7,8})|(\d{4}|\d{3})-(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1})|(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1}))$)");
            // message starts null, and each failing check appends its text and returns at once.
            // The result therefore never holds more than one error, and fields after the failing
            // one are not checked.
            string message = null;
            switch (nCode)
            {
                case 1:
                    break;

                case 2:
                    // The branch comes from the ResourceTypeID that Load deserialized, not from
                    // which panel is visible. Load copies the same value into Coude before AjustUI
                    // runs, so the boxes read here are those on the panel the user saw. An
                    // unmatched ID skips every case.
                    switch (this.p_Attr_XinZeng.ResourceTypeID)
                    {
                        case "Type1":
                            // Validation trims both ends, but the stored value uses TrimEnd with
                            // an empty array, which removes only trailing whitespace. For example,
                            // "  abc  " passes as 3 characters and is saved as "  abc". A box
                            // holding only spaces counts as empty.
                            if (this.txt_ProjectName_P.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入项目名称";
                                return message;
                            }
                            // 0x20 is 32, counted in UTF-16 characters after trimming. Thirty-two
                            // CJK characters pass; a 33rd fails with this message.
                            if (this.txt_ProjectName_P.Text.Trim().Length > 0x20)
                            {
                                message = message + "项目名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_Name.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入专家姓名";
                                return message;
                            }
                            if (this.txt_Name.Text.Trim().Length > 0x20)
                            {
                                message = message + "专家姓名超过32个字符，请修改后重试";
                                return message;
                            }
                            // The phone number is optional: an empty box skips the check.
                            // Otherwise it must match one of the two patterns. For example,
                            // "138-1234-5678" matches neither, because neither pattern allows a
                            // dash after only three digits.
                            if (this.txt_Phone.Text.Trim().Length > 0)
                            {
                                if (!mobileRegex.IsMatch(this.txt_Phone.Text.Trim()) && !phoneRegex.IsMatch(this.txt_Phone.Text.Trim()))
                                {
                                    message = message + "请输入正确的手机号码格式或座机号码格式";
                                    return message;
                                }
                            }
                            // Limits here count characters: 300 for the awards box and 120 for the
                            // profile box. A reply of exactly 300 characters passes.
                            if (this.txt_Honor_P.Text.Trim().Length > 300)
                            {
                                message = message + "指导获奖及成果不能超过300个字符";
                                return message;
                            }
                            if (this.txt_Remark.Text.Trim().Length > 120)
                            {
                                message = message + "简介不能超过120个字符";
                                return message;
                            }
                            // Assigning a new list discards any earlier one, so clicking again
                            // after a failed service call does not duplicate entries. The
                            // attribute names written below are the literals that the edit branch
                            // and Load match against.
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            ResourceAtt_XinZeng personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "项目名称";
                            personAttribute.strAttributeValue = this.txt_ProjectName_P.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "专家姓名";
                            personAttribute.strAttributeValue = this.txt_Name.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "现指导地区";
                            personAttribute.strAttributeValue = this.txt_Address_P.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "职务";
                            personAttribute.strAttributeValue = this.txt_Job_P.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "性别";
                            personAttribute.strAttributeValue = this.txt_Sex.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "电话";
                            personAttribute.strAttributeValue = this.txt_Phone.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "星级";
                            // The NumericUpDown's Text is its displayed number, for example "0" on
                            // a new record, and is saved as a string like every other attribute.
                            personAttribute.strAttributeValue = this.txt_Level.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "专业特长";
                            personAttribute.strAttributeValue = this.txt_Special_P.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "指导获奖及成果";
                            personAttribute.strAttributeValue = this.txt_Honor_P.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            personAttribute = new ResourceAtt_XinZeng();
                            personAttribute.strAttributeName = "简介";
                            personAttribute.strAttributeValue = this.txt_Remark.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(personAttribute);
                            break;

                        // Type2 requires only the title; the dynasty and author may be empty, and
                        // each of the three fails above 32 characters.
                        case "Type2":
                            if (this.txt_ShiCiName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入诗词名称";
                                return message;
                            }
                            if (this.txt_ShiCiName.Text.Trim().Length > 0x20)
                            {
                                message = message + "诗词名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ChaoDai.Text.Trim().Length > 0x20)
                            {
                                message = message + "朝代超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ShiZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "作者超过32个字符，请修改后重试";
                                return message;
                            }
                            // The insertion order 诗词名称, 朝代, 作者 matters: in edit mode Load reads
                            // Type2 entries back by positions 0, 1 and 2.
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            ResourceAtt_XinZeng poemAttribute = new ResourceAtt_XinZeng();
                            poemAttribute.strAttributeName = "诗词名称";
                            poemAttribute.strAttributeValue = this.txt_ShiCiName.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(poemAttribute);
                            poemAttribute = new ResourceAtt_XinZeng();
                            poemAttribute.strAttributeName = "朝代";
                            poemAttribute.strAttributeValue = this.txt_ChaoDai.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(poemAttribute);
                            poemAttribute = new ResourceAtt_XinZeng();
                            poemAttribute.strAttributeName = "作者";
                            poemAttribute.strAttributeValue = this.txt_ShiZuoZhe.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(poemAttribute);
                            break;

                        // Type3 requires only the book name; author, publisher and version each
                        // allow up to 32 characters and may be empty.
                        case "Type3":
                            if (this.txt_BookName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入书名";
                                return message;
                            }
                            if (this.txt_BookName.Text.Trim().Length > 0x20)
                            {
                                message = message + "书名超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "作者超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookChuBan.Text.Trim().Length > 0x20)
                            {
                                message = message + "出版社超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookBanBen.Text.Trim().Length > 0x20)
                            {
                                message = message + "版本超过32个字符，请修改后重试";
                                return message;
                            }
                            // The order 图书名称, 作者, 版本, 出版社 here is the order in which Load fills
                            // the Type3 boxes from positions 0 to 3.
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            ResourceAtt_XinZeng bookAttribute = new ResourceAtt_XinZeng();
                            bookAttribute.strAttributeName = "图书名称";
                            bookAttribute.strAttributeValue = this.txt_BookName.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(bookAttribute);
                            bookAttribute = new ResourceAtt_XinZeng();
                            bookAttribute.strAttributeName = "作者";
                            bookAttribute.strAttributeValue = this.txt_BookZuoZhe.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(bookAttribute);
                            bookAttribute = new ResourceAtt_XinZeng();
                            bookAttribute.strAttributeName = "版本";
                            bookAttribute.strAttributeValue = this.txt_BookBanBen.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(bookAttribute);
                            bookAttribute = new ResourceAtt_XinZeng();
                            bookAttribute.strAttributeName = "出版社";
                            bookAttribute.strAttributeValue = this.txt_BookChuBan.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(bookAttribute);
                            break;

                        // Type4 requires only the song name; lyricist and composer each allow up
                        // to 32 characters.
                        case "Type4":
                            if (this.txt_GeName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入歌曲名";
                                return message;
                            }
                            if (this.txt_GeName.Text.Trim().Length > 0x20)
                            {
                                message = message + "歌曲名超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_CiZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "词作者超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_QuZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "曲作者超过32个字符，请修改后重试";
                                return message;
                            }
                            // Load reads Type4 entries back by position: 0 is the song name, 1 the
                            // lyricist, 2 the composer.
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            ResourceAtt_XinZeng songAttribute = new ResourceAtt_XinZeng();
                            songAttribute.strAttributeName = "歌曲名";
                            songAttribute.strAttributeValue = this.txt_GeName.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(songAttribute);
                            songAttribute = new ResourceAtt_XinZeng();
                            songAttribute.strAttributeName = "词作者";
                            songAttribute.strAttributeValue = this.txt_CiZuoZhe.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(songAttribute);
                            songAttribute = new ResourceAtt_XinZeng();
                            songAttribute.strAttributeName = "曲作者";
                            songAttribute.strAttributeValue = this.txt_QuZuoZhe.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(songAttribute);
                            break;

                        // Type5 requires only the base name. The web link, contact and phone allow
                        // 32 characters, and the address, form and profile allow 120. This phone
                        // box is only length-checked, not matched against the phone patterns.
                        case "Type5":
                            if (this.txt_JIDIName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入基地名称";
                                return message;
                            }
                            if (this.txt_JIDIName.Text.Trim().Length > 0x20)
                            {
                                message = message + "基地名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIWeb.Text.Trim().Length > 0x20)
                            {
                                message = message + "网站链接超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIAddress.Text.Trim().Length > 120)
                            {
                                message = message + "地址超过120个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIXingShi.Text.Trim().Length > 120)
                            {
                                message = message + "形式超过120个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIContacter.Text.Trim().Length > 0x20)
                            {
                                message = message + "联系人超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIPhone.Text.Trim().Length > 0x20)
                            {
                                message = message + "联系电话超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIRemark.Text.Trim().Length > 120)
                            {
                                message = message + "简介超过120个字符，请修改后重试";
                                return message;
                            }
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            // Load looks Type5 entries up by name rather than by position, so
                            // reordering these additions does not affect reading them back.
                            ResourceAtt_XinZeng baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "基地名称";
                            baseAttribute.strAttributeValue = this.txt_JIDIName.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "网站链接";
                            baseAttribute.strAttributeValue = this.txt_JIDIWeb.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "地址";
                            baseAttribute.strAttributeValue = this.txt_JIDIAddress.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "形式";
                            baseAttribute.strAttributeValue = this.txt_JIDIXingShi.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "联系人";
                            baseAttribute.strAttributeValue = this.txt_JIDIContacter.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "联系电话";
                            baseAttribute.strAttributeValue = this.txt_JIDIPhone.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            baseAttribute = new ResourceAtt_XinZeng();
                            baseAttribute.strAttributeName = "简介";
                            baseAttribute.strAttributeValue = this.txt_JIDIRemark.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(baseAttribute);
                            break;

                        // Type6 requires a name of up to 32 characters. The link allows 32
                        // characters and the introduction 120 characters when adding.
                        case "Type6":
                            if (this.txt_ZhanName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入名称";
                                return message;
                            }
                            if (this.txt_ZhanName.Text.Trim().Length > 0x20)
                            {
                                message = message + "名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (!this.txt_ZhanShow.Text.Trim().IsNullOrEmpty() && (this.txt_ZhanShow.Text.Trim().Length > 0x20))
                            {
                                message = message + "网站链接超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ZhanRemark.Text.Trim().Length > 120)
                            {
                                message = message + "介绍不能超过120个字符";
                                return message;
                            }
                            // Type6 entries are added as 项目名称, 介绍, 网站链接, and Load reads them back
                            // at positions 0, 1 and 2 into the name, introduction and link boxes.
                            this.p_Attr_XinZeng.AttributeList = new List<ResourceAtt_XinZeng>();
                            ResourceAtt_XinZeng showAttribute = new ResourceAtt_XinZeng();
                            showAttribute.strAttributeName = "项目名称";
                            showAttribute.strAttributeValue = this.txt_ZhanName.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(showAttribute);
                            showAttribute = new ResourceAtt_XinZeng();
                            showAttribute.strAttributeName = "介绍";
                            showAttribute.strAttributeValue = this.txt_ZhanRemark.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(showAttribute);
                            showAttribute = new ResourceAtt_XinZeng();
                            showAttribute.strAttributeName = "网站链接";
                            showAttribute.strAttributeValue = this.txt_ZhanShow.Text.TrimEnd(new char[0]);
                            this.p_Attr_XinZeng.AttributeList.Add(showAttribute);
                            break;
                    }
                    // The credentials are copied after the type switch, so the object gets them
                    // for every type. An unmatched ResourceTypeID leaves whatever AttributeList
                    // was deserialized, adds the credentials and still returns null.
                    this.p_Attr_XinZeng.strUserLogin = this.strUserLogin;
                    this.p_Attr_XinZeng.strPassword = this.strPassword;
                    this.p_Attr_XinZeng.strMac = this.strMac;
                    this.p_Attr_XinZeng.strClientVer = this.strClientVer;
                    break;

                case 3:
                    // The edit checks repeat the add checks, but values go into the entries
                    // already in p_Attr_BianJi.AttributeList, matched by AttributeName. A name
                    // absent from the list is not added, and if a name appears twice, every entry
                    // with it receives the same box text.
                    switch (this.p_Attr_BianJi.ResourceTypeID)
                    {
                        case "Type1":
                            if (this.txt_ProjectName_P.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入项目名称";
                                return message;
                            }
                            if (this.txt_ProjectName_P.Text.Trim().Length > 0x20)
                            {
                                message = message + "项目名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_Name.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入专家姓名";
                                return message;
                            }
                            if (this.txt_Name.Text.Trim().Length > 0x20)
                            {
                                message = message + "专家姓名超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_Phone.Text.Trim().Length > 0)
                            {
                                if (!mobileRegex.IsMatch(this.txt_Phone.Text.Trim()) && !phoneRegex.IsMatch(this.txt_Phone.Text.Trim()))
                                {
                                    message = message + "请输入正确的手机号码格式或座机号码格式";
                                    return message;
                                }
                            }
                            if (this.txt_Honor_P.Text.Trim().Length > 300)
                            {
                                message = message + "指导获奖及成果不能超过300个字符";
                                return message;
                            }
                            if (this.txt_Remark.Text.Trim().Length > 120)
                            {
                                message = message + "简介不能超过120个字符";
                                return message;
                            }
                            // Each entry whose name matches ends up holding the box text without
                            // trailing whitespace. Entries are changed in place, so p_Attr_BianJi
                            // carries the edits straight into serialization without building a new
                            // list.
                            foreach (ResourceAtt_BianJi personAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (personAtt.AttributeName == "项目名称")
                                {
                                    if (personAtt.AttributeValue != this.txt_ProjectName_P.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_ProjectName_P.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "专家姓名")
                                {
                                    if (personAtt.AttributeValue != this.txt_Name.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Name.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "现指导地区")
                                {
                                    if (personAtt.AttributeValue != this.txt_Address_P.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Address_P.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "职务")
                                {
                                    if (personAtt.AttributeValue != this.txt_Job_P.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Job_P.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "性别")
                                {
                                    if (personAtt.AttributeValue != this.txt_Sex.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Sex.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "电话")
                                {
                                    if (personAtt.AttributeValue != this.txt_Phone.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Phone.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "星级")
                                {
                                    if (personAtt.AttributeValue != this.txt_Level.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Level.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "专业特长")
                                {
                                    if (personAtt.AttributeValue != this.txt_Special_P.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Special_P.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (personAtt.AttributeName == "指导获奖及成果")
                                {
                                    if (personAtt.AttributeValue != this.txt_Honor_P.Text.TrimEnd(new char[0]))
                                    {
                                        personAtt.AttributeValue = this.txt_Honor_P.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if ((personAtt.AttributeName == "简介") && (personAtt.AttributeValue != this.txt_Remark.Text.TrimEnd(new char[0])))
                                {
                                    personAtt.AttributeValue = this.txt_Remark.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;

                        case "Type2":
                            if (this.txt_ShiCiName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入诗词名称";
                                return message;
                            }
                            if (this.txt_ShiCiName.Text.Trim().Length > 0x20)
                            {
                                message = message + "诗词名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ChaoDai.Text.Trim().Length > 0x20)
                            {
                                message = message + "朝代超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ShiZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "作者超过32个字符，请修改后重试";
                                return message;
                            }
                            // In Type2, entries named 朝代 and 作者 are overwritten unconditionally.
                            // This gives the same end value as the compare-first pattern used for
                            // the title.
                            foreach (ResourceAtt_BianJi poemAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (poemAtt.AttributeName == "诗词名称")
                                {
                                    if (poemAtt.AttributeValue != this.txt_ShiCiName.Text.TrimEnd(new char[0]))
                                    {
                                        poemAtt.AttributeValue = this.txt_ShiCiName.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (poemAtt.AttributeName == "朝代")
                                {
                                    poemAtt.AttributeValue = this.txt_ChaoDai.Text.TrimEnd(new char[0]);
                                }
                                if (poemAtt.AttributeName == "电话")
                                {
                                    poemAtt.AttributeValue = this.txt_Phone.Text.TrimEnd(new char[0]);
                                }
                                if (poemAtt.AttributeName == "作者")
                                {
                                    poemAtt.AttributeValue = this.txt_ShiZuoZhe.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;

                        case "Type3":
                            if (this.txt_BookName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入书名";
                                return message;
                            }
                            if (this.txt_BookName.Text.Trim().Length > 0x20)
                            {
                                message = message + "书名超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "作者超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookChuBan.Text.Trim().Length > 0x20)
                            {
                                message = message + "出版社超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_BookBanBen.Text.Trim().Length > 0x20)
                            {
                                message = message + "版本超过32个字符，请修改后重试";
                                return message;
                            }
                            // The Type3 loop matches by name, so it works whatever order the
                            // entries arrive in. Load, by contrast, filled these boxes by
                            // position.
                            foreach (ResourceAtt_BianJi bookAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (bookAtt.AttributeName == "图书名称")
                                {
                                    if (bookAtt.AttributeValue != this.txt_BookName.Text.TrimEnd(new char[0]))
                                    {
                                        bookAtt.AttributeValue = this.txt_BookName.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (bookAtt.AttributeName == "作者")
                                {
                                    bookAtt.AttributeValue = this.txt_BookZuoZhe.Text.TrimEnd(new char[0]);
                                }
                                if (bookAtt.AttributeName == "版本")
                                {
                                    bookAtt.AttributeValue = this.txt_BookBanBen.Text.TrimEnd(new char[0]);
                                }
                                if (bookAtt.AttributeName == "出版社")
                                {
                                    bookAtt.AttributeValue = this.txt_BookChuBan.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;

                        case "Type4":
                            if (this.txt_GeName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入歌曲名";
                                return message;
                            }
                            if (this.txt_GeName.Text.Trim().Length > 0x20)
                            {
                                message = message + "歌曲名超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_CiZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "词作者超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_QuZuoZhe.Text.Trim().Length > 0x20)
                            {
                                message = message + "曲作者超过32个字符，请修改后重试";
                                return message;
                            }
                            // The Type4 loop updates the song name, lyricist and composer entries
                            // by name. Other entries pass through unchanged.
                            foreach (ResourceAtt_BianJi songAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (songAtt.AttributeName == "歌曲名")
                                {
                                    if (songAtt.AttributeValue != this.txt_GeName.Text.TrimEnd(new char[0]))
                                    {
                                        songAtt.AttributeValue = this.txt_GeName.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (songAtt.AttributeName == "词作者")
                                {
                                    songAtt.AttributeValue = this.txt_CiZuoZhe.Text.TrimEnd(new char[0]);
                                }
                                if (songAtt.AttributeName == "曲作者")
                                {
                                    songAtt.AttributeValue = this.txt_QuZuoZhe.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;

                        case "Type5":
                            if (this.txt_JIDIName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入基地名称";
                                return message;
                            }
                            if (this.txt_JIDIName.Text.Trim().Length > 0x20)
                            {
                                message = message + "基地名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIWeb.Text.Trim().Length > 0x20)
                            {
                                message = message + "网站链接超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIAddress.Text.Trim().Length > 120)
                            {
                                message = message + "地址超过120个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIXingShi.Text.Trim().Length > 120)
                            {
                                message = message + "形式超过120个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIContacter.Text.Trim().Length > 0x20)
                            {
                                message = message + "联系人超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIPhone.Text.Trim().Length > 0x20)
                            {
                                message = message + "联系电话超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_JIDIRemark.Text.Trim().Length > 120)
                            {
                                message = message + "简介超过120个字符，请修改后重试";
                                return message;
                            }
                            // The Type5 loop updates seven named entries. Any entry the server
                            // sent under another name is serialized unchanged.
                            foreach (ResourceAtt_BianJi baseAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (baseAtt.AttributeName == "基地名称")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIName.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIName.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "网站链接")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIWeb.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIWeb.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "地址")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIAddress.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIAddress.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "形式")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIXingShi.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIXingShi.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "联系人")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIContacter.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIContacter.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "联系电话")
                                {
                                    if (baseAtt.AttributeValue != this.txt_JIDIPhone.Text.TrimEnd(new char[0]))
                                    {
                                        baseAtt.AttributeValue = this.txt_JIDIPhone.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (baseAtt.AttributeName == "简介")
                                {
                                    baseAtt.AttributeValue = this.txt_JIDIRemark.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;

                        case "Type6":
                            if (this.txt_ZhanName.Text.Trim().IsNullOrEmpty())
                            {
                                message = message + "请输入名称";
                                return message;
                            }
                            if (this.txt_ZhanName.Text.Trim().Length > 0x20)
                            {
                                message = message + "名称超过32个字符，请修改后重试";
                                return message;
                            }
                            if (this.txt_ZhanShow.Text.Trim().Length > 0x20)
                            {
                                message = message + "网站链接超过32个字符，请修改后重试";
                                return message;
                            }
                            // This limit counts bytes in Encoding.Default, which on .NET Framework
                            // is the machine's ANSI code page, so the result depends on the
                            // system. Under a double-byte code page each CJK character takes 2
                            // bytes, so 64 such characters or 128 ASCII letters fit. The add
                            // branch instead allows 120 characters of any kind.
                            if (Encoding.Default.GetBytes(this.txt_ZhanRemark.Text.Trim()).Length > 0x80)
                            {
                                message = message + "介绍不能超过64个汉字或128个英文字符";
                                return message;
                            }
                            // The Type6 loop overwrites the link and introduction entries by name
                            // and guards only the name entry with a comparison.
                            foreach (ResourceAtt_BianJi showAtt in this.p_Attr_BianJi.AttributeList)
                            {
                                if (showAtt.AttributeName == "项目名称")
                                {
                                    if (showAtt.AttributeValue != this.txt_ZhanName.Text.TrimEnd(new char[0]))
                                    {
                                        showAtt.AttributeValue = this.txt_ZhanName.Text.TrimEnd(new char[0]);
                                    }
                                }
                                if (showAtt.AttributeName == "网站链接")
                                {
                                    showAtt.AttributeValue = this.txt_ZhanShow.Text.TrimEnd(new char[0]);
                                }
                                if (showAtt.AttributeName == "介绍")
                                {
                                    showAtt.AttributeValue = this.txt_ZhanRemark.Text.TrimEnd(new char[0]);
                                }
                            }
                            break;
                    }
                    // After the edit object gets its credentials, p_Attr_ChaXun is replaced by a
                    // fresh object holding the same credentials and the edited record's
                    // nResourceBaseID. This query object is serialized alongside the edit request.
                    this.p_Attr_BianJi.strUserLogin = this.strUserLogin;
                    this.p_Attr_BianJi.strPassword = this.strPassword;
                    this.p_Attr_BianJi.strMac = this.strMac;
                    this.p_Attr_BianJi.strClientVer = this.strClientVer;
                    this.p_Attr_ChaXun = new ResourceAttributes_ChaXun();
                    this.p_Attr_ChaXun.strUserLogin = this.strUserLogin;
                    this.p_Attr_ChaXun.strPassword = this.strPassword;
                    this.p_Attr_ChaXun.strMac = this.strMac;
                    this.p_Attr_ChaXun.strClientVer = this.strClientVer;
                    this.p_Attr_ChaXun.nResourceBaseID = this.p_Attr_BianJi.nResourceBaseID;
                    break;

                case 4:
                    break;
            }
            // Reached when every check passed, or for codes 1 and 4. Callers treat null as valid
            // input.
            return null;
        }

        /// <summary>
        /// Branches on btn_add.Text, which AddProject_Load sets to one of three labels, and for
        /// that mode runs validate, serialize, encode and call. On success, DialogResult.OK and
        /// Close end the dialog. On a reply containing "ERROR:" the form stays open so the user can
        /// correct the input and click again.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.btn_add.Text == "添加")
                {
                    // GetClentInfo(2) both validates and fills p_Attr_XinZeng. Serialization must
                    // follow it, or the old attribute list would be sent.
                    string message = this.GetClentInfo(2);
                    if (message != null)
                    {
                        MessageHelper.BoxShow("资源管理|3", "新增失败\r\n" + message, base.Location, this.Size, this, false);
                    }
                    else
                    {
                        // Both objects become DataContract JSON. Each string, along with the
                        // paging values as text, then goes through JiaJieMi.EncodeStr before being
                        // passed to the service.
                        string strNode = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_XinZeng>(this.p_Attr_XinZeng);
                        string strChaXun = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_ChaXun>(this.p_Attr_ChaXun);
                        // The add path falls back to -1 when "MaxQueryNum" is missing and always
                        // sends page index -1. With no setting, both encoded paging arguments are
                        // "-1"; with a setting of "50" they are "50" and "-1".
                        int maxQueryNumber = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                        int pageIndex = -1;
                        string backMessage = string.Empty;
                        string e_strNode_XinZeng = JiaJieMi.EncodeStr(strNode);
                        string e_strattributes_ChaXun = JiaJieMi.EncodeStr(strChaXun);
                        string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNumber.ToString());
                        string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                        // The static encoded credentials from Load come first, so Load must have
                        // run before the click. The encoded node JSON, query JSON and paging
                        // values follow.
                        backMessage = ServicesAPI.Connect(proxy => proxy.XinZeng_Resource(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strNode_XinZeng, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));
                        // Contains finds "ERROR:" anywhere in the reply, and Substring drops its
                        // first six characters. For a reply "ERROR:名称已存在", the box shows "名称已存在"
                        // under the failure heading.
                        if (backMessage.Contains("ERROR:"))
                        {
                            MessageHelper.BoxShow("资源库目录管理|3", "新增失败\r\n" + backMessage.Substring("ERROR:".Length), base.Location, this.Size, this, false);
                        }
                        else
                        {
                            MessageHelper.BoxShow("资源库管理管理|1", "添加成功", base.Location, this.Size, this, false);
                            // DialogResult is set before Close, so a caller that opened the form
                            // with ShowDialog gets OK back.
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                    }
                }
                else if (this.btn_add.Text == "修改")
                {
                    // GetClentInfo(3) writes the boxes into p_Attr_BianJi and rebuilds
                    // p_Attr_ChaXun. Both objects must therefore be serialized after it returns
                    // null.
                    string message = this.GetClentInfo(3);
                    if (message != null)
                    {
                        string text = "修改失败\r\n" + message;
                        MessageHelper.BoxShow("资源库管理管理|3", text, base.Location, this.Size, this, false);
                    }
                    else
                    {
                        string strBianJi = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_BianJi>(this.p_Attr_BianJi);
                        string strChaXun = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_ChaXun>(this.p_Attr_ChaXun);
                        // The edit path falls back to 100 when "MaxQueryNum" is missing, where the
                        // add path falls back to -1.
                        int maxQueryNumber = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                        // pageIndex and newPageIndex both start at 1, so the edit request always
                        // asks for page 1.
                        int pageIndex = 1;
                        int newPageIndex = 1;
                        if (newPageIndex != pageIndex)
                        {
                            pageIndex = newPageIndex;
                        }
                        string result = string.Empty;
                        string e_strattributes = JiaJieMi.EncodeStr(strBianJi);
                        string e_strattributes_ChaXun = JiaJieMi.EncodeStr(strChaXun);
                        string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNumber.ToString());
                        string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                        // The edit request has the same shape as the add request: five encoded
                        // credentials, then the encoded edit JSON, query JSON, page size and page
                        // index.
                        result = ServicesAPI.Connect(proxy => proxy.XiuGai_Resource(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ChaXun, e_maxQueryNum, e_pageIndex));
                        // If Connect returned null, Contains would throw here, and the catch below
                        // would show its message instead.
                        if (result.Contains("ERROR:"))
                        {
                            if (result.Contains("ERROR:"))
                            {
                                string failText = "修改失败\r\n" + result.Substring("ERROR:".Length);
                                MessageHelper.BoxShow("资源库目录管理|3", failText, base.Location, this.Size, this, false);
                            }
                        }
                        else
                        {
                            MessageHelper.BoxShow("资源库目录管理|1", "修改成功", base.Location, this.Size, this, false);
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                    }
                }
                else if (this.btn_add.Text == "删除")
                {
                    // Delete skips GetClentInfo. p_Attr_ShanChu was filled from backMessage and
                    // given credentials in Load, and p_Attr_ChaXun is still the initial empty
                    // object.
                    string strShanChu = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_ShanChu>(this.p_Attr_ShanChu);
                    string strChaXun = JsonSerializer.DataContractJsonSerialize<ResourceAttributes_ChaXun>(this.p_Attr_ChaXun);
                    string e_strShChu = JiaJieMi.EncodeStr(strShanChu);
                    string e_chaxun = JiaJieMi.EncodeStr(strChaXun);
                    // The reply is stored in the public backMessage field, replacing the JSON that
                    // Load read. A caller can read the reply after the dialog closes.
                    this.backMessage = ServicesAPI.Connect(proxy => proxy.ShanChu_ResourceNode(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strShChu, e_chaxun));
                    if (this.backMessage.Contains("ERROR:"))
                    {
                        if (this.backMessage.Contains("ERROR:"))
                        {
                            string failText = "删除失败\r\n" + this.backMessage.Substring("ERROR:".Length);
                            MessageHelper.BoxShow("资源库目录管理|3", failText, base.Location, this.Size, this, false);
                        }
                    }
                    else
                    {
                        // A successful delete closes the dialog with DialogResult.OK, as add and
                        // edit do.
                        MessageHelper.BoxShow("资源库目录管理|1", "删除成功", base.Location, this.Size, this, false);
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                // Every exception from validation, serialization or the service call ends up here.
                // If the message contains the channel-closed text, a timeout prompt appears. Any
                // other exception shows the fixed "删除失败" text under btn_Name's title, whichever
                // mode was running.
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(this.btn_Name + "|3", "连接超时，请切换页面后重试", base.Location, this.Size, this, false);
                }
                else
                {
                    MessageHelper.BoxShow(this.btn_Name + "|3", "删除失败", base.Location, this.Size, this, false);
                }
            }
        }

        /// <summary>
        /// Cancel closes with DialogResult.Cancel and calls no service, so nothing is sent.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btn_Content_Click(object sender, EventArgs e)
        {
        }

        private void InitialPanelInputControls()
        {
            try
            {
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("资源库管理管理|3", "连接超时，请切换页面后重试", base.Location, this.Size, this, false);
                }
                else
                {
                    MessageHelper.BoxShow("资源库管理管理|3", exception.Message, base.Location, this.Size, this, false);
                }
            }
        }

        /// <summary>
        /// The mode is chosen here, so Title and backMessage must already be set. The encoded
        /// credentials and images are prepared outside the try, so an exception from them leaves
        /// Load. Everything inside the try fails silently into the empty catch, leaving controls as
        /// far as they had been set.
        /// </summary>
        private void AddProject_Load(object sender, EventArgs e)
        {
            // The sign is built from the four plain credentials and encoded like the others. These
            // five static strings are the first arguments of every service call.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(this.strUserLogin, this.strPassword, this.strClientVer, this.strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(this.strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(this.strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(this.strClientVer);
            e_strMac = JiaJieMi.EncodeStr(this.strMac);
            this.InitImage();
            try
            {
                // "添加" is tested before "修改", so a Title containing both opens in add mode, and
                // one containing neither opens in delete mode.
                if (this.Title.Contains("添加"))
                {
                    this.btn_add.Text = "添加";
                    this.label3.Text = this.Title;
                    // backMessage must hold the JSON of a ResourceAttributes_XinZeng; the
                    // deserialized object replaces the freshly constructed one. If deserialization
                    // throws, the button already reads "添加" but AjustUI never runs, so the panels
                    // keep their designer state.
                    ResourceAttributes_XinZeng _xinzeng = JsonSerializer.DataContractJsonDeserialize<ResourceAttributes_XinZeng>(this.backMessage);
                    this.p_Attr_XinZeng = new ResourceAttributes_XinZeng();
                    this.p_Attr_XinZeng = _xinzeng;
                    // Coude must be set before AjustUI, which branches on it to choose the panel.
                    this.Coude = this.p_Attr_XinZeng.ResourceTypeID;
                    this.AjustUI(2);
                    // The idle add image is set only after the panel is arranged. In delete mode
                    // Load never sets an image for btn_add, so it first gets one from the hover
                    // handlers.
                    this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
                }
                else if (this.Title.Contains("修改"))
                {
                    this.label3.Text = this.Title;
                    this.btn_add.Text = "修改";
                    // Edit mode follows the same pattern with ResourceAttributes_BianJi. Its
                    // ResourceTypeID becomes Coude before AjustUI(3) lays out the panel.
                    ResourceAttributes_BianJi _Att_BianJi = JsonSerializer.DataContractJsonDeserialize<ResourceAttributes_BianJi>(this.backMessage);
                    this.p_Attr_BianJi = new ResourceAttributes_BianJi();
                    this.p_Attr_BianJi = _Att_BianJi;
                    this.Coude = this.p_Attr_BianJi.ResourceTypeID;
                    this.AjustUI(3);
                    this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
                    // source is a new list holding the same entry objects, so reading through it
                    // shows exactly what GetClentInfo later edits in p_Attr_BianJi.
                    List<ResourceAtt_BianJi> source = new List<ResourceAtt_BianJi>();
                    source.AddRange(this.p_Attr_BianJi.AttributeList);
                    switch (this.Coude)
                    {
                        case "Type1":
                            // Type1 looks entries up by AttributeName, so their order does not
                            // matter. If a name is missing, FirstOrDefault returns null and
                            // reading AttributeValue throws. The empty catch then leaves this box
                            // and all later Type1 boxes as they were.
                            this.txt_ProjectName_P.Text = source.Where(s => s.AttributeName == "项目名称").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Name.Text = source.Where(s => s.AttributeName == "专家姓名").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Address_P.Text = source.Where(s => s.AttributeName == "现指导地区").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Job_P.Text = source.Where(s => s.AttributeName == "职务").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Sex.Text = source.Where(s => s.AttributeName == "性别").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Phone.Text = source.Where(s => s.AttributeName == "电话").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Remark.Text = source.Where(s => s.AttributeName == "简介").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Level.Text = source.Where(s => s.AttributeName == "星级").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Special_P.Text = source.Where(s => s.AttributeName == "专业特长").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_Honor_P.Text = source.Where(s => s.AttributeName == "指导获奖及成果").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            break;

                        case "Type2":
                            // Type2 reads by position: 0, 1 and 2 must hold 诗词名称, 朝代 and 作者, the
                            // order in which the add branch builds the list. A list with fewer
                            // entries throws ArgumentOutOfRangeException, which the catch
                            // swallows.
                            this.txt_ShiCiName.Text = source[0].AttributeValue;
                            this.txt_ChaoDai.Text = source[1].AttributeValue;
                            this.txt_ShiZuoZhe.Text = source[2].AttributeValue;
                            break;

                        case "Type3":
                            // Type3 positions 0 to 3 must hold 图书名称, 作者, 版本 and 出版社, the order in
                            // which the add branch builds them.
                            this.txt_BookName.Text = source[0].AttributeValue;
                            this.txt_BookZuoZhe.Text = source[1].AttributeValue;
                            this.txt_BookBanBen.Text = source[2].AttributeValue;
                            this.txt_BookChuBan.Text = source[3].AttributeValue;
                            break;

                        case "Type4":
                            // Type4 positions 0 to 2 must hold 歌曲名, 词作者 and 曲作者.
                            this.txt_GeName.Text = source[0].AttributeValue;
                            this.txt_CiZuoZhe.Text = source[1].AttributeValue;
                            this.txt_QuZuoZhe.Text = source[2].AttributeValue;
                            break;

                        case "Type5":
                            // Like Type1, Type5 looks entries up by name. A missing name stops
                            // filling at that box through the empty catch.
                            this.txt_JIDIName.Text = source.Where(s => s.AttributeName == "基地名称").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIWeb.Text = source.Where(s => s.AttributeName == "网站链接").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIAddress.Text = source.Where(s => s.AttributeName == "地址").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIXingShi.Text = source.Where(s => s.AttributeName == "形式").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIContacter.Text = source.Where(s => s.AttributeName == "联系人").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIPhone.Text = source.Where(s => s.AttributeName == "联系电话").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            this.txt_JIDIRemark.Text = source.Where(s => s.AttributeName == "简介").FirstOrDefault<ResourceAtt_BianJi>().AttributeValue;
                            break;

                        case "Type6":
                            // Type6 positions 0 to 2 hold the name, introduction and link. This
                            // matches the add order 项目名称, 介绍, 网站链接, not the order of the boxes on
                            // the panel.
                            this.txt_ZhanName.Text = source[0].AttributeValue;
                            this.txt_ZhanRemark.Text = source[1].AttributeValue;
                            this.txt_ZhanShow.Text = source[2].AttributeValue;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // Any other Title means delete. AjustUI(4) runs before deserialization, using
                    // Coude as the caller left it, which is "Type1" unless assigned.
                    this.label3.Text = this.Title;
                    this.btn_add.Text = "删除";
                    this.AjustUI(4);
                    ResourceAttributes_ShanChu _shanchu = JsonSerializer.DataContractJsonDeserialize<ResourceAttributes_ShanChu>(this.backMessage);
                    this.p_Attr_ShanChu = new ResourceAttributes_ShanChu();
                    this.p_Attr_ShanChu = _shanchu;
                    // The credentials are copied here because the delete path in btn_add_Click
                    // serializes p_Attr_ShanChu directly, without going through GetClentInfo.
                    this.p_Attr_ShanChu.strUserLogin = this.strUserLogin;
                    this.p_Attr_ShanChu.strPassword = this.strPassword;
                    this.p_Attr_ShanChu.strMac = this.strMac;
                    this.p_Attr_ShanChu.strClientVer = this.strClientVer;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets stretch layout on the header strip and both buttons, replacing the designer's
        /// Center layout on panel_Taler. It loads idle images for the strip and the cancel button;
        /// btn_add's image comes from Load or the hover handlers.
        /// </summary>
        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Works in two passes. The first, switching on Coude, shows exactly one of the six type
        /// panels and gives it panel_Kong's bounds, which are (3, 81) and 494×177 from the
        /// designer. The second, switching on nCode, hides panel_Kong for 2, 3 and 4 and shows
        /// panel_Delete for 4. An unmatched Coude skips the first pass.
        /// </summary>
        private void AjustUI(int nCode)
        {
            switch (this.Coude)
            {
                case "Type1":
                    this.panel_RenWu.Visible = true;
                    this.panel_XinZeng_ShiCI.Visible = false;
                    this.panel_ShuMu.Visible = false;
                    this.panel_GeQu.Visible = false;
                    this.panel_JidI.Visible = false;
                    this.panel_ZhanShi.Visible = false;
                    // The designer gives each type panel a small size at a scattered spot, for
                    // example 52×44 at (240, 12) for panel_RenWu. Copying all four bounds moves it
                    // into the placeholder's slot so its fields are fully visible.
                    this.panel_RenWu.Top = this.panel_Kong.Top;
                    this.panel_RenWu.Left = this.panel_Kong.Left;
                    this.panel_RenWu.Height = this.panel_Kong.Height;
                    this.panel_RenWu.Width = this.panel_Kong.Width;
                    break;

                case "Type2":
                    this.panel_RenWu.Visible = false;
                    this.panel_XinZeng_ShiCI.Visible = true;
                    this.panel_ShuMu.Visible = false;
                    this.panel_GeQu.Visible = false;
                    this.panel_JidI.Visible = false;
                    this.panel_ZhanShi.Visible = false;
                    this.panel_XinZeng_ShiCI.Top = this.panel_Kong.Top;
                    this.panel_XinZeng_ShiCI.Left = this.panel_Kong.Left;
                    this.panel_XinZeng_ShiCI.Height = this.panel_Kong.Height;
                    this.panel_XinZeng_ShiCI.Width = this.panel_Kong.Width;
                    break;

                case "Type3":
                    this.panel_RenWu.Visible = false;
                    this.panel_XinZeng_ShiCI.Visible = false;
                    this.panel_ShuMu.Visible = true;
                    this.panel_GeQu.Visible = false;
                    this.panel_JidI.Visible = false;
                    this.panel_ZhanShi.Visible = false;
                    this.panel_ShuMu.Top = this.panel_Kong.Top;
                    this.panel_ShuMu.Left = this.panel_Kong.Left;
                    this.panel_ShuMu.Height = this.panel_Kong.Height;
                    this.panel_ShuMu.Width = this.panel_Kong.Width;
                    break;

                case "Type4":
                    this.panel_RenWu.Visible = false;
                    this.panel_XinZeng_ShiCI.Visible = false;
                    this.panel_ShuMu.Visible = false;
                    this.panel_GeQu.Visible = true;
                    this.panel_JidI.Visible = false;
                    this.panel_ZhanShi.Visible = false;
                    this.panel_GeQu.Top = this.panel_Kong.Top;
                    this.panel_GeQu.Left = this.panel_Kong.Left;
                    this.panel_GeQu.Height = this.panel_Kong.Height;
                    this.panel_GeQu.Width = this.panel_Kong.Width;
                    break;

                case "Type5":
                    this.panel_RenWu.Visible = false;
                    this.panel_XinZeng_ShiCI.Visible = false;
                    this.panel_ShuMu.Visible = false;
                    this.panel_GeQu.Visible = false;
                    this.panel_JidI.Visible = true;
                    this.panel_ZhanShi.Visible = false;
                    this.panel_JidI.Top = this.panel_Kong.Top;
                    this.panel_JidI.Left = this.panel_Kong.Left;
                    this.panel_JidI.Height = this.panel_Kong.Height;
                    this.panel_JidI.Width = this.panel_Kong.Width;
                    break;

                case "Type6":
                    this.panel_RenWu.Visible = false;
                    this.panel_XinZeng_ShiCI.Visible = false;
                    this.panel_ShuMu.Visible = false;
                    this.panel_GeQu.Visible = false;
                    this.panel_JidI.Visible = false;
                    this.panel_ZhanShi.Visible = true;
                    this.panel_ZhanShi.Top = this.panel_Kong.Top;
                    this.panel_ZhanShi.Left = this.panel_Kong.Left;
                    this.panel_ZhanShi.Height = this.panel_Kong.Height;
                    this.panel_ZhanShi.Width = this.panel_Kong.Width;
                    break;
            }
            // Load passes 2, 3 or 4 here. Values 0 and 5 are handled but are not passed by Load.
            switch (nCode)
            {
                // Code 0 keeps the empty placeholder visible and hides the person panel and the
                // delete panel.
                case 0:
                    this.panel_Kong.Visible = true;
                    this.panel_RenWu.Visible = false;
                    this.panel_Delete.Visible = false;
                    return;

                // Add and edit both hide the placeholder and the delete panel, leaving only the
                // type panel chosen in the first pass.
                case 2:
                    this.panel_Kong.Visible = false;
                    this.panel_Delete.Visible = false;
                    return;

                case 3:
                    this.panel_Kong.Visible = false;
                    this.panel_Delete.Visible = false;
                    return;

                // panel_RenWu is hidden explicitly because Coude still defaults to "Type1" in
                // delete mode, which makes the first pass show that panel. panel_Delete then takes
                // panel_Kong's Top, Left and Height.
                case 4:
                    this.panel_Kong.Visible = false;
                    this.panel_RenWu.Visible = false;
                    this.panel_Delete.Visible = true;
                    this.panel_Delete.Top = this.panel_Kong.Top;
                    this.panel_Delete.Left = this.panel_Kong.Left;
                    this.panel_Delete.Height = this.panel_Kong.Height;
                    return;

                case 5:
                    return;
            }
        }

        private void AddResourceName_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The hover image follows Title, not btn_add.Text. Any Title without "添加", delete mode
        /// included, shows the edit hover image.
        /// </summary>
        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            if (this.Title.Contains("添加"))
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-悬停点击", "png");
            }
            else
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-悬停点击", "png");
            }
        }

        /// <summary>
        /// Leaving restores the idle image of the same pair that MouseEnter chose, again based on
        /// Title.
        /// </summary>
        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            if (this.Title.Contains("添加"))
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
            }
            else
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            }
        }

        /// <summary>
        /// The cancel button swaps to its hover image on enter; MouseLeave puts back the idle image
        /// that InitImage loaded.
        /// </summary>
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Wired to the KeyPress of most short text boxes. Marking Enter handled keeps a line break
        /// out of the Multiline ones (txt_ZhanShow, txt_ShiZuoZhe, txt_BookBanBen, txt_BookChuBan,
        /// txt_QuZuoZhe) and stops Enter from reaching single-line boxes. Boxes not wired here,
        /// such as txt_Remark, are not filtered.
        /// </summary>
        private void txt__KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void AddResource_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the components container when it was created, then lets the base Form dispose
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspending layout while the seven panels are filled, and wires
        /// the button, hover, KeyPress, Load, Shown and FormClosed handlers. The form is borderless
        /// at 500×340. panel_Kong defines the input slot at (3, 81), sized 494×177, and the add and
        /// cancel picture boxes sit at (280, 264) and (385, 264), each 70×36. Most type panels
        /// start hidden; panel_JidI and panel_Delete start visible until AjustUI decides.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.panel_Kong = new Panel();
            this.panel_ZhanShi = new Panel();
            this.label22 = new Label();
            this.label17 = new Label();
            this.txt_ZhanShow = new TextBox();
            this.label18 = new Label();
            this.txt_ZhanRemark = new TextBox();
            this.txt_ZhanName = new TextBox();
            this.label19 = new Label();
            this.panel_RenWu = new Panel();
            this.label34 = new Label();
            this.txt_Honor_P = new TextBox();
            this.label25 = new Label();
            this.txt_Special_P = new TextBox();
            this.label33 = new Label();
            this.txt_Job_P = new TextBox();
            this.label27 = new Label();
            this.txt_Address_P = new TextBox();
            this.label14 = new Label();
            this.txt_Name = new TextBox();
            this.label26 = new Label();
            this.label5 = new Label();
            this.txt_Sex = new ComboBox();
            this.txt_Level = new NumericUpDown();
            this.lab_Remark = new Label();
            this.txt_Remark = new TextBox();
            this.lab_Level = new Label();
            this.lab_Photo = new Label();
            this.lab_Sex = new Label();
            this.txt_Phone = new TextBox();
            this.txt_ProjectName_P = new TextBox();
            this.lab_Name = new Label();
            this.panel_Delete = new Panel();
            this.label4 = new Label();
            this.lab_deleteName = new Label();
            this.panel_XinZeng_ShiCI = new Panel();
            this.label23 = new Label();
            this.label1 = new Label();
            this.txt_ShiZuoZhe = new TextBox();
            this.label6 = new Label();
            this.txt_ChaoDai = new TextBox();
            this.txt_ShiCiName = new TextBox();
            this.label8 = new Label();
            this.panel_ShuMu = new Panel();
            this.txt_BookBanBen = new TextBox();
            this.label21 = new Label();
            this.label2 = new Label();
            this.txt_BookChuBan = new TextBox();
            this.label7 = new Label();
            this.label9 = new Label();
            this.txt_BookZuoZhe = new TextBox();
            this.txt_BookName = new TextBox();
            this.label11 = new Label();
            this.panel_GeQu = new Panel();
            this.label24 = new Label();
            this.label10 = new Label();
            this.txt_QuZuoZhe = new TextBox();
            this.label12 = new Label();
            this.txt_CiZuoZhe = new TextBox();
            this.txt_GeName = new TextBox();
            this.label13 = new Label();
            this.panel_JidI = new Panel();
            this.txt_JIDIWeb = new TextBox();
            this.label32 = new Label();
            this.txt_JIDIPhone = new TextBox();
            this.label31 = new Label();
            this.txt_JIDIContacter = new TextBox();
            this.label30 = new Label();
            this.txt_JIDIXingShi = new TextBox();
            this.label29 = new Label();
            this.txt_JIDIAddress = new TextBox();
            this.label28 = new Label();
            this.label20 = new Label();
            this.label15 = new Label();
            this.txt_JIDIRemark = new TextBox();
            this.txt_JIDIName = new TextBox();
            this.label16 = new Label();
            this.btn_cancel = new PictureBox();
            this.btn_add = new PictureBox();
            this.panel_Taler = new Panel();
            this.panel_ZhanShi.SuspendLayout();
            this.panel_RenWu.SuspendLayout();
            this.txt_Level.BeginInit();
            this.panel_Delete.SuspendLayout();
            this.panel_XinZeng_ShiCI.SuspendLayout();
            this.panel_ShuMu.SuspendLayout();
            this.panel_GeQu.SuspendLayout();
            this.panel_JidI.SuspendLayout();
            ((ISupportInitialize) this.btn_cancel).BeginInit();
            ((ISupportInitialize) this.btn_add).BeginInit();
            base.SuspendLayout();
            this.label3.AutoSize = true;
            this.label3.Font = new Font("黑体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(12, 0x24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x45, 0x13);
            this.label3.TabIndex = 6;
            this.label3.Text = "label3";
            this.panel_Kong.Location = new Point(3, 0x51);
            this.panel_Kong.Name = "panel_Kong";
            this.panel_Kong.Size = new Size(0x1ee, 0xb1);
            this.panel_Kong.TabIndex = 0x45;
            this.panel_ZhanShi.Controls.Add(this.label22);
            this.panel_ZhanShi.Controls.Add(this.label17);
            this.panel_ZhanShi.Controls.Add(this.txt_ZhanShow);
            this.panel_ZhanShi.Controls.Add(this.label18);
            this.panel_ZhanShi.Controls.Add(this.txt_ZhanRemark);
            this.panel_ZhanShi.Controls.Add(this.txt_ZhanName);
            this.panel_ZhanShi.Controls.Add(this.label19);
            this.panel_ZhanShi.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_ZhanShi.Location = new Point(0x155, 6);
            this.panel_ZhanShi.Name = "panel_ZhanShi";
            this.panel_ZhanShi.Size = new Size(0x2f, 0x23);
            this.panel_ZhanShi.TabIndex = 0x4a;
            this.panel_ZhanShi.Visible = false;
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label22.Location = new Point(0x13, 7);
            this.label22.Name = "label22";
            this.label22.Size = new Size(14, 14);
            this.label22.TabIndex = 15;
            this.label22.Text = "*";
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(0x113, 7);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x3f, 14);
            this.label17.TabIndex = 14;
            this.label17.Text = "网站链接";
            this.txt_ZhanShow.Location = new Point(0x113, 0x1c);
            this.txt_ZhanShow.Multiline = true;
            this.txt_ZhanShow.Name = "txt_ZhanShow";
            this.txt_ZhanShow.Size = new Size(200, 0x15);
            this.txt_ZhanShow.TabIndex = 13;
            this.txt_ZhanShow.TabStop = false;
            this.txt_ZhanShow.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(0x13, 0x43);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x23, 14);
            this.label18.TabIndex = 5;
            this.label18.Text = "介绍";
            this.txt_ZhanRemark.Location = new Point(0x13, 0x57);
            this.txt_ZhanRemark.Multiline = true;
            this.txt_ZhanRemark.Name = "txt_ZhanRemark";
            this.txt_ZhanRemark.ScrollBars = ScrollBars.Vertical;
            this.txt_ZhanRemark.Size = new Size(0x1c8, 0x38);
            this.txt_ZhanRemark.TabIndex = 3;
            this.txt_ZhanRemark.TabStop = false;
            this.txt_ZhanName.Location = new Point(0x13, 0x1b);
            this.txt_ZhanName.Name = "txt_ZhanName";
            this.txt_ZhanName.Size = new Size(200, 0x17);
            this.txt_ZhanName.TabIndex = 1;
            this.txt_ZhanName.TabStop = false;
            this.txt_ZhanName.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(0x20, 7);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x3f, 14);
            this.label19.TabIndex = 0;
            this.label19.Text = "项目名称";
            this.panel_RenWu.AutoScroll = true;
            this.panel_RenWu.Controls.Add(this.label34);
            this.panel_RenWu.Controls.Add(this.txt_Honor_P);
            this.panel_RenWu.Controls.Add(this.label25);
            this.panel_RenWu.Controls.Add(this.txt_Special_P);
            this.panel_RenWu.Controls.Add(this.label33);
            this.panel_RenWu.Controls.Add(this.txt_Job_P);
            this.panel_RenWu.Controls.Add(this.label27);
            this.panel_RenWu.Controls.Add(this.txt_Address_P);
            this.panel_RenWu.Controls.Add(this.label14);
            this.panel_RenWu.Controls.Add(this.txt_Name);
            this.panel_RenWu.Controls.Add(this.label26);
            this.panel_RenWu.Controls.Add(this.label5);
            this.panel_RenWu.Controls.Add(this.txt_Sex);
            this.panel_RenWu.Controls.Add(this.txt_Level);
            this.panel_RenWu.Controls.Add(this.lab_Remark);
            this.panel_RenWu.Controls.Add(this.txt_Remark);
            this.panel_RenWu.Controls.Add(this.lab_Level);
            this.panel_RenWu.Controls.Add(this.lab_Photo);
            this.panel_RenWu.Controls.Add(this.lab_Sex);
            this.panel_RenWu.Controls.Add(this.txt_Phone);
            this.panel_RenWu.Controls.Add(this.txt_ProjectName_P);
            this.panel_RenWu.Controls.Add(this.lab_Name);
            this.panel_RenWu.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_RenWu.Location = new Point(240, 12);
            this.panel_RenWu.Name = "panel_RenWu";
            this.panel_RenWu.Size = new Size(0x34, 0x2c);
            this.panel_RenWu.TabIndex = 0x46;
            this.panel_RenWu.Visible = false;
            this.label34.AutoSize = true;
            this.label34.ForeColor = Color.Black;
            this.label34.Location = new Point(0x13, 0xf7);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x69, 14);
            this.label34.TabIndex = 0x29;
            this.label34.Text = "指导获奖及成果";
            this.txt_Honor_P.Location = new Point(0x13, 0x10b);
            this.txt_Honor_P.Multiline = true;
            this.txt_Honor_P.Name = "txt_Honor_P";
            this.txt_Honor_P.ScrollBars = ScrollBars.Vertical;
            this.txt_Honor_P.Size = new Size(0x1c8, 0x4a);
            this.txt_Honor_P.TabIndex = 40;
            this.txt_Honor_P.TabStop = false;
            this.label25.AutoSize = true;
            this.label25.ForeColor = Color.Black;
            this.label25.Location = new Point(0x113, 0xbb);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x3f, 14);
            this.label25.TabIndex = 0x27;
            this.label25.Text = "专业特长";
            this.txt_Special_P.Location = new Point(0x113, 0xcf);
            this.txt_Special_P.Name = "txt_Special_P";
            this.txt_Special_P.Size = new Size(200, 0x17);
            this.txt_Special_P.TabIndex = 0x26;
            this.txt_Special_P.TabStop = false;
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Black;
            this.label33.Location = new Point(0x113, 0x43);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0x23, 14);
            this.label33.TabIndex = 0x25;
            this.label33.Text = "职务";
            this.txt_Job_P.Location = new Point(0x113, 0x57);
            this.txt_Job_P.Name = "txt_Job_P";
            this.txt_Job_P.Size = new Size(200, 0x17);
            this.txt_Job_P.TabIndex = 0x24;
            this.txt_Job_P.TabStop = false;
            this.label27.AutoSize = true;
            this.label27.ForeColor = Color.Black;
            this.label27.Location = new Point(0x13, 0x43);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x4d, 14);
            this.label27.TabIndex = 0x23;
            this.label27.Text = "现指导地区";
            this.txt_Address_P.Location = new Point(0x13, 0x57);
            this.txt_Address_P.Name = "txt_Address_P";
            this.txt_Address_P.Size = new Size(200, 0x17);
            this.txt_Address_P.TabIndex = 0x22;
            this.txt_Address_P.TabStop = false;
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label14.Location = new Point(0x113, 7);
            this.label14.Name = "label14";
            this.label14.Size = new Size(14, 14);
            this.label14.TabIndex = 0x21;
            this.label14.Text = "*";
            this.txt_Name.Location = new Point(0x113, 0x1b);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new Size(200, 0x17);
            this.txt_Name.TabIndex = 0x20;
            this.txt_Name.TabStop = false;
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.Transparent;
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new Point(0x120, 7);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0x3f, 14);
            this.label26.TabIndex = 0x1f;
            this.label26.Text = "专家姓名";
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label5.Location = new Point(0x13, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 14);
            this.label5.TabIndex = 0x1d;
            this.label5.Text = "*";
            this.txt_Sex.BackColor = Color.White;
            this.txt_Sex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txt_Sex.FormattingEnabled = true;
            this.txt_Sex.Items.AddRange(new object[] { "男", "女" });
            this.txt_Sex.Location = new Point(0x13, 0x93);
            this.txt_Sex.Name = "txt_Sex";
            this.txt_Sex.Size = new Size(200, 0x16);
            this.txt_Sex.TabIndex = 0x1c;
            this.txt_Sex.TabStop = false;
            this.txt_Level.Location = new Point(0x13, 0xcf);
            int[] bits = new int[] { 5, 0, 0, 0 };
            this.txt_Level.Maximum = new decimal(bits);
            this.txt_Level.Name = "txt_Level";
            this.txt_Level.ReadOnly = true;
            this.txt_Level.Size = new Size(200, 0x17);
            this.txt_Level.TabIndex = 15;
            this.txt_Level.TabStop = false;
            this.lab_Remark.AutoSize = true;
            this.lab_Remark.ForeColor = Color.Black;
            this.lab_Remark.Location = new Point(0x13, 0x165);
            this.lab_Remark.Name = "lab_Remark";
            this.lab_Remark.Size = new Size(0x23, 14);
            this.lab_Remark.TabIndex = 14;
            this.lab_Remark.Text = "简介";
            this.txt_Remark.Location = new Point(0x13, 0x179);
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.ScrollBars = ScrollBars.Vertical;
            this.txt_Remark.Size = new Size(0x1c8, 0x25);
            this.txt_Remark.TabIndex = 13;
            this.txt_Remark.TabStop = false;
            this.lab_Level.AutoSize = true;
            this.lab_Level.ForeColor = Color.Black;
            this.lab_Level.Location = new Point(0x13, 0xbb);
            this.lab_Level.Name = "lab_Level";
            this.lab_Level.Size = new Size(0x23, 14);
            this.lab_Level.TabIndex = 10;
            this.lab_Level.Text = "星级";
            this.lab_Photo.AutoSize = true;
            this.lab_Photo.ForeColor = Color.Black;
            this.lab_Photo.Location = new Point(0x113, 0x7f);
            this.lab_Photo.Name = "lab_Photo";
            this.lab_Photo.Size = new Size(0x23, 14);
            this.lab_Photo.TabIndex = 5;
            this.lab_Photo.Text = "电话";
            this.lab_Sex.AutoSize = true;
            this.lab_Sex.BackColor = Color.Transparent;
            this.lab_Sex.ForeColor = Color.Black;
            this.lab_Sex.Location = new Point(0x13, 0x7f);
            this.lab_Sex.Name = "lab_Sex";
            this.lab_Sex.Size = new Size(0x23, 14);
            this.lab_Sex.TabIndex = 4;
            this.lab_Sex.Text = "性别";
            this.txt_Phone.Location = new Point(0x113, 0x93);
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.Size = new Size(200, 0x17);
            this.txt_Phone.TabIndex = 3;
            this.txt_Phone.TabStop = false;
            this.txt_Phone.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.txt_ProjectName_P.Location = new Point(0x13, 0x1b);
            this.txt_ProjectName_P.Name = "txt_ProjectName_P";
            this.txt_ProjectName_P.Size = new Size(200, 0x17);
            this.txt_ProjectName_P.TabIndex = 1;
            this.txt_ProjectName_P.TabStop = false;
            this.txt_ProjectName_P.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.lab_Name.AutoSize = true;
            this.lab_Name.BackColor = Color.Transparent;
            this.lab_Name.ForeColor = Color.Black;
            this.lab_Name.Location = new Point(0x20, 7);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new Size(0x3f, 14);
            this.lab_Name.TabIndex = 0;
            this.lab_Name.Text = "项目名称";
            this.panel_Delete.Controls.Add(this.label4);
            this.panel_Delete.Controls.Add(this.lab_deleteName);
            this.panel_Delete.Location = new Point(0x97, 0x117);
            this.panel_Delete.Name = "panel_Delete";
            this.panel_Delete.Size = new Size(0x1a, 0x24);
            this.panel_Delete.TabIndex = 0x48;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(4, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xcb, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "确定执行删除目录节点操作吗？";
            this.lab_deleteName.AutoSize = true;
            this.lab_deleteName.Location = new Point(14, 0x2c);
            this.lab_deleteName.Name = "lab_deleteName";
            this.lab_deleteName.Size = new Size(0, 12);
            this.lab_deleteName.TabIndex = 2;
            this.panel_XinZeng_ShiCI.Controls.Add(this.label23);
            this.panel_XinZeng_ShiCI.Controls.Add(this.label1);
            this.panel_XinZeng_ShiCI.Controls.Add(this.txt_ShiZuoZhe);
            this.panel_XinZeng_ShiCI.Controls.Add(this.label6);
            this.panel_XinZeng_ShiCI.Controls.Add(this.txt_ChaoDai);
            this.panel_XinZeng_ShiCI.Controls.Add(this.txt_ShiCiName);
            this.panel_XinZeng_ShiCI.Controls.Add(this.label8);
            this.panel_XinZeng_ShiCI.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_XinZeng_ShiCI.Location = new Point(0xb9, 0x13);
            this.panel_XinZeng_ShiCI.Name = "panel_XinZeng_ShiCI";
            this.panel_XinZeng_ShiCI.Size = new Size(0x2a, 0x27);
            this.panel_XinZeng_ShiCI.TabIndex = 0x47;
            this.panel_XinZeng_ShiCI.Visible = false;
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label23.Location = new Point(0x13, 7);
            this.label23.Name = "label23";
            this.label23.Size = new Size(14, 14);
            this.label23.TabIndex = 15;
            this.label23.Text = "*";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x113, 0x43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 14);
            this.label1.TabIndex = 14;
            this.label1.Text = "作者";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.txt_ShiZuoZhe.Location = new Point(0x113, 0x58);
            this.txt_ShiZuoZhe.Multiline = true;
            this.txt_ShiZuoZhe.Name = "txt_ShiZuoZhe";
            this.txt_ShiZuoZhe.Size = new Size(200, 0x15);
            this.txt_ShiZuoZhe.TabIndex = 13;
            this.txt_ShiZuoZhe.TabStop = false;
            this.txt_ShiZuoZhe.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(0x13, 0x43);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x23, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "朝代";
            this.txt_ChaoDai.Location = new Point(0x13, 0x57);
            this.txt_ChaoDai.Name = "txt_ChaoDai";
            this.txt_ChaoDai.Size = new Size(200, 0x17);
            this.txt_ChaoDai.TabIndex = 3;
            this.txt_ChaoDai.TabStop = false;
            this.txt_ChaoDai.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.txt_ShiCiName.Location = new Point(0x13, 0x1b);
            this.txt_ShiCiName.Name = "txt_ShiCiName";
            this.txt_ShiCiName.Size = new Size(0x1c8, 0x17);
            this.txt_ShiCiName.TabIndex = 1;
            this.txt_ShiCiName.TabStop = false;
            this.txt_ShiCiName.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(0x20, 7);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3f, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "诗词名称";
            this.panel_ShuMu.Controls.Add(this.txt_BookBanBen);
            this.panel_ShuMu.Controls.Add(this.label21);
            this.panel_ShuMu.Controls.Add(this.label2);
            this.panel_ShuMu.Controls.Add(this.txt_BookChuBan);
            this.panel_ShuMu.Controls.Add(this.label7);
            this.panel_ShuMu.Controls.Add(this.label9);
            this.panel_ShuMu.Controls.Add(this.txt_BookZuoZhe);
            this.panel_ShuMu.Controls.Add(this.txt_BookName);
            this.panel_ShuMu.Controls.Add(this.label11);
            this.panel_ShuMu.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_ShuMu.Location = new Point(0x84, 20);
            this.panel_ShuMu.Name = "panel_ShuMu";
            this.panel_ShuMu.Size = new Size(0x24, 0x1c);
            this.panel_ShuMu.TabIndex = 0x47;
            this.panel_ShuMu.Visible = false;
            this.txt_BookBanBen.Location = new Point(0x13, 0x58);
            this.txt_BookBanBen.Multiline = true;
            this.txt_BookBanBen.Name = "txt_BookBanBen";
            this.txt_BookBanBen.Size = new Size(200, 0x15);
            this.txt_BookBanBen.TabIndex = 0x11;
            this.txt_BookBanBen.TabStop = false;
            this.txt_BookBanBen.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label21.Location = new Point(0x13, 7);
            this.label21.Name = "label21";
            this.label21.Size = new Size(14, 14);
            this.label21.TabIndex = 0x10;
            this.label21.Text = "*";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(0x113, 0x43);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x31, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "出版社";
            this.txt_BookChuBan.Location = new Point(0x113, 0x58);
            this.txt_BookChuBan.Multiline = true;
            this.txt_BookChuBan.Name = "txt_BookChuBan";
            this.txt_BookChuBan.Size = new Size(200, 0x15);
            this.txt_BookChuBan.TabIndex = 13;
            this.txt_BookChuBan.TabStop = false;
            this.txt_BookChuBan.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(0x13, 0x43);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x23, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "版本";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(0x113, 7);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x23, 14);
            this.label9.TabIndex = 5;
            this.label9.Text = "作者";
            this.txt_BookZuoZhe.Location = new Point(0x113, 0x1b);
            this.txt_BookZuoZhe.Name = "txt_BookZuoZhe";
            this.txt_BookZuoZhe.Size = new Size(200, 0x17);
            this.txt_BookZuoZhe.TabIndex = 3;
            this.txt_BookZuoZhe.TabStop = false;
            this.txt_BookZuoZhe.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.txt_BookName.Location = new Point(0x13, 0x1b);
            this.txt_BookName.Name = "txt_BookName";
            this.txt_BookName.Size = new Size(200, 0x17);
            this.txt_BookName.TabIndex = 1;
            this.txt_BookName.TabStop = false;
            this.txt_BookName.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(0x20, 7);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x3f, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "图书名称";
            this.panel_GeQu.Controls.Add(this.label24);
            this.panel_GeQu.Controls.Add(this.label10);
            this.panel_GeQu.Controls.Add(this.txt_QuZuoZhe);
            this.panel_GeQu.Controls.Add(this.label12);
            this.panel_GeQu.Controls.Add(this.txt_CiZuoZhe);
            this.panel_GeQu.Controls.Add(this.txt_GeName);
            this.panel_GeQu.Controls.Add(this.label13);
            this.panel_GeQu.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_GeQu.Location = new Point(0x22, 0x109);
            this.panel_GeQu.Name = "panel_GeQu";
            this.panel_GeQu.Size = new Size(0x2f, 0x23);
            this.panel_GeQu.TabIndex = 0x48;
            this.panel_GeQu.Visible = false;
            this.label24.AutoSize = true;
            this.label24.BackColor = Color.Transparent;
            this.label24.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label24.Location = new Point(0x13, 7);
            this.label24.Name = "label24";
            this.label24.Size = new Size(14, 14);
            this.label24.TabIndex = 15;
            this.label24.Text = "*";
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(0xf7, 0x43);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x31, 14);
            this.label10.TabIndex = 14;
            this.label10.Text = "曲作者";
            this.txt_QuZuoZhe.Location = new Point(0xf7, 0x58);
            this.txt_QuZuoZhe.Multiline = true;
            this.txt_QuZuoZhe.Name = "txt_QuZuoZhe";
            this.txt_QuZuoZhe.Size = new Size(200, 0x15);
            this.txt_QuZuoZhe.TabIndex = 13;
            this.txt_QuZuoZhe.TabStop = false;
            this.txt_QuZuoZhe.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(0x13, 0x43);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x31, 14);
            this.label12.TabIndex = 5;
            this.label12.Text = "词作者";
            this.txt_CiZuoZhe.Location = new Point(0x13, 0x57);
            this.txt_CiZuoZhe.Name = "txt_CiZuoZhe";
            this.txt_CiZuoZhe.Size = new Size(200, 0x17);
            this.txt_CiZuoZhe.TabIndex = 3;
            this.txt_CiZuoZhe.TabStop = false;
            this.txt_CiZuoZhe.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.txt_GeName.Location = new Point(0x13, 0x1b);
            this.txt_GeName.Name = "txt_GeName";
            this.txt_GeName.Size = new Size(0x1ac, 0x17);
            this.txt_GeName.TabIndex = 1;
            this.txt_GeName.TabStop = false;
            this.txt_GeName.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(0x20, 7);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x31, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "歌曲名";
            this.panel_JidI.AutoScroll = true;
            this.panel_JidI.Controls.Add(this.txt_JIDIWeb);
            this.panel_JidI.Controls.Add(this.label32);
            this.panel_JidI.Controls.Add(this.txt_JIDIPhone);
            this.panel_JidI.Controls.Add(this.label31);
            this.panel_JidI.Controls.Add(this.txt_JIDIContacter);
            this.panel_JidI.Controls.Add(this.label30);
            this.panel_JidI.Controls.Add(this.txt_JIDIXingShi);
            this.panel_JidI.Controls.Add(this.label29);
            this.panel_JidI.Controls.Add(this.txt_JIDIAddress);
            this.panel_JidI.Controls.Add(this.label28);
            this.panel_JidI.Controls.Add(this.label20);
            this.panel_JidI.Controls.Add(this.label15);
            this.panel_JidI.Controls.Add(this.txt_JIDIRemark);
            this.panel_JidI.Controls.Add(this.txt_JIDIName);
            this.panel_JidI.Controls.Add(this.label16);
            this.panel_JidI.Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.panel_JidI.Location = new Point(0x5b, 13);
            this.panel_JidI.Name = "panel_JidI";
            this.panel_JidI.Size = new Size(0x21, 0x18);
            this.panel_JidI.TabIndex = 0x49;
            this.txt_JIDIWeb.Location = new Point(0x113, 0x1b);
            this.txt_JIDIWeb.Multiline = true;
            this.txt_JIDIWeb.Name = "txt_JIDIWeb";
            this.txt_JIDIWeb.Size = new Size(200, 0x15);
            this.txt_JIDIWeb.TabIndex = 0x4b;
            this.txt_JIDIWeb.TabStop = false;
            this.label32.AutoSize = true;
            this.label32.ForeColor = Color.Black;
            this.label32.Location = new Point(0x113, 0x98);
            this.label32.Name = "label32";
            this.label32.Size = new Size(0x3f, 14);
            this.label32.TabIndex = 0x48;
            this.label32.Text = "联系电话";
            this.txt_JIDIPhone.Location = new Point(0x113, 0xac);
            this.txt_JIDIPhone.Multiline = true;
            this.txt_JIDIPhone.Name = "txt_JIDIPhone";
            this.txt_JIDIPhone.Size = new Size(200, 0x15);
            this.txt_JIDIPhone.TabIndex = 0x47;
            this.txt_JIDIPhone.TabStop = false;
            this.label31.AutoSize = true;
            this.label31.ForeColor = Color.Black;
            this.label31.Location = new Point(0x13, 0x98);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x31, 14);
            this.label31.TabIndex = 70;
            this.label31.Text = "联系人";
            this.txt_JIDIContacter.Location = new Point(0x13, 0xac);
            this.txt_JIDIContacter.Multiline = true;
            this.txt_JIDIContacter.Name = "txt_JIDIContacter";
            this.txt_JIDIContacter.Size = new Size(200, 0x15);
            this.txt_JIDIContacter.TabIndex = 0x45;
            this.txt_JIDIContacter.TabStop = false;
            this.label30.AutoSize = true;
            this.label30.ForeColor = Color.Black;
            this.label30.Location = new Point(0x113, 0x40);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x23, 14);
            this.label30.TabIndex = 0x44;
            this.label30.Text = "形式";
            this.txt_JIDIXingShi.Location = new Point(0x113, 0x54);
            this.txt_JIDIXingShi.Multiline = true;
            this.txt_JIDIXingShi.Name = "txt_JIDIXingShi";
            this.txt_JIDIXingShi.ScrollBars = ScrollBars.Vertical;
            this.txt_JIDIXingShi.Size = new Size(200, 0x38);
            this.txt_JIDIXingShi.TabIndex = 0x43;
            this.txt_JIDIXingShi.TabStop = false;
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.Black;
            this.label29.Location = new Point(0x13, 0x40);
            this.label29.Name = "label29";
            this.label29.Size = new Size(0x23, 14);
            this.label29.TabIndex = 0x42;
            this.label29.Text = "地址";
            this.txt_JIDIAddress.Location = new Point(0x13, 0x54);
            this.txt_JIDIAddress.Multiline = true;
            this.txt_JIDIAddress.Name = "txt_JIDIAddress";
            this.txt_JIDIAddress.ScrollBars = ScrollBars.Vertical;
            this.txt_JIDIAddress.Size = new Size(200, 0x38);
            this.txt_JIDIAddress.TabIndex = 0x41;
            this.txt_JIDIAddress.TabStop = false;
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.Transparent;
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(0x113, 7);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x3f, 14);
            this.label28.TabIndex = 0x10;
            this.label28.Text = "网站链接";
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.ForeColor = Color.FromArgb(1, 0x6b, 0xff);
            this.label20.Location = new Point(0x13, 7);
            this.label20.Name = "label20";
            this.label20.Size = new Size(14, 14);
            this.label20.TabIndex = 15;
            this.label20.Text = "*";
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(0x13, 0xc9);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x23, 14);
            this.label15.TabIndex = 5;
            this.label15.Text = "简介";
            this.txt_JIDIRemark.Location = new Point(0x13, 0xdd);
            this.txt_JIDIRemark.Multiline = true;
            this.txt_JIDIRemark.Name = "txt_JIDIRemark";
            this.txt_JIDIRemark.ScrollBars = ScrollBars.Vertical;
            this.txt_JIDIRemark.Size = new Size(0x1c8, 0x38);
            this.txt_JIDIRemark.TabIndex = 3;
            this.txt_JIDIRemark.TabStop = false;
            this.txt_JIDIName.Location = new Point(0x13, 0x1b);
            this.txt_JIDIName.Name = "txt_JIDIName";
            this.txt_JIDIName.Size = new Size(200, 0x17);
            this.txt_JIDIName.TabIndex = 1;
            this.txt_JIDIName.TabStop = false;
            this.txt_JIDIName.KeyPress += new KeyPressEventHandler(this.txt__KeyPress);
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(0x20, 7);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x3f, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "基地名称";
            this.btn_cancel.Location = new Point(0x181, 0x108);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(70, 0x24);
            this.btn_cancel.TabIndex = 80;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseEnter += new EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new EventHandler(this.btn_cancel_MouseLeave);
            this.btn_add.Location = new Point(0x118, 0x108);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new Size(70, 0x24);
            this.btn_add.TabIndex = 0x4f;
            this.btn_add.TabStop = false;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            this.btn_add.MouseEnter += new EventHandler(this.btn_add_MouseEnter);
            this.btn_add.MouseLeave += new EventHandler(this.btn_add_MouseLeave);
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Taler.Location = new Point(0x12, 20);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new Size(0x23, 4);
            this.panel_Taler.TabIndex = 0x4b;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(500, 340);
            base.Controls.Add(this.panel_Delete);
            base.Controls.Add(this.panel_GeQu);
            base.Controls.Add(this.panel_ZhanShi);
            base.Controls.Add(this.panel_RenWu);
            base.Controls.Add(this.panel_XinZeng_ShiCI);
            base.Controls.Add(this.panel_ShuMu);
            base.Controls.Add(this.panel_JidI);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_add);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.panel_Taler);
            base.Controls.Add(this.panel_Kong);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "AddResource";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "添加资源";
            base.FormClosed += new FormClosedEventHandler(this.AddResource_FormClosed);
            base.Load += new EventHandler(this.AddProject_Load);
            base.Shown += new EventHandler(this.AddResourceName_Shown);
            this.panel_ZhanShi.ResumeLayout(false);
            this.panel_ZhanShi.PerformLayout();
            this.panel_RenWu.ResumeLayout(false);
            this.panel_RenWu.PerformLayout();
            this.txt_Level.EndInit();
            this.panel_Delete.ResumeLayout(false);
            this.panel_Delete.PerformLayout();
            this.panel_XinZeng_ShiCI.ResumeLayout(false);
            this.panel_XinZeng_ShiCI.PerformLayout();
            this.panel_ShuMu.ResumeLayout(false);
            this.panel_ShuMu.PerformLayout();
            this.panel_GeQu.ResumeLayout(false);
            this.panel_GeQu.PerformLayout();
            this.panel_JidI.ResumeLayout(false);
            this.panel_JidI.PerformLayout();
            ((ISupportInitialize) this.btn_cancel).EndInit();
            ((ISupportInitialize) this.btn_add).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
