/*
 * Runs a borderless WinForms dialog that adds one class, adds a batch of classes, or renames a
 * class, with the mode chosen by the Title text. On load it encodes the logged-in user's
 * credentials from Global.Items, reads the school's existing grades and classes and its
 * professions from the service, and sets up the labels for the chosen mode. The OK click checks
 * the input, builds the server-format class name, and calls XinJian_Class or XiuGai_Class. Each
 * call also sends a query for page 1 of all grades and classes. The returned string goes into
 * back, and the dialog closes with DialogResult.OK. The encoded credential fields, ClassList and
 * the Old_* fields are filled during Load and then read by the click handler, so Load must run
 * before any service call.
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
    /// 新增班级、批量新增班级、修改班级（由Title决定）。
    /// 成功时DialogResult为OK，服务端返回的班级列表（第一页）放在back中，由班级管理刷新表格。
    /// 班级名称的服务端格式为"003班"，带专业时为"003-专业名班"。
    /// </summary>
    public class AddClass : Form
    {
        private Label lab_title;
        private Panel panel_Taler;
        private Label label_Grade_Star;
        private Label lab_Grade;
        private ComboBox cbb_Grade;
        private Label label_Class_Star;
        private Label lab_Class;
        private TextBox txt_Class;
        private Label lab_Class_TiShi;
        private Label lab_Profession;
        private ComboBox cbb_Profession;
        private Label lab_cuowu_Class;
        /// <summary>
        /// PictureBox controls serve as the OK and Cancel buttons; their hover images are swapped
        /// by the MouseEnter/MouseLeave handlers.
        /// </summary>
        private PictureBox btn_ok;
        private PictureBox btn_cancel;

        /// <summary>
        /// 调用方传入：Title为"新增班级"、"批量新增班级"或"修改班级"；
        /// Function在修改时为"年级|班级"（班级为列表中的显示名，如"3班"、"12-会计班"）；
        /// OrganID为学校机构编号；back为服务端返回值。
        /// </summary>
        public string Title = string.Empty;
        public string Function = string.Empty;
        public string OrganID = string.Empty;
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

        /// <summary>
        /// Encoded copies of the credentials above, filled in AddClass_Load and passed to every
        /// authenticated service call in this form.
        /// </summary>
        private string e_strSign = string.Empty;
        private string e_strUserLogin = string.Empty;
        private string e_strPassword = string.Empty;
        private string e_strClientVer = string.Empty;
        private string e_strMac = string.Empty;
        #endregion

        //新增、修改、查询条件
        private classes XinJianAttributes = new classes();
        /// <summary>
        /// Sent to XiuGai_Class; XinJianAttributes is used the same way by XinJian_Class. Both are
        /// rebuilt on each click.
        /// </summary>
        private classes XiuGaiAttributes = new classes();
        /// <summary>
        /// Rebuilt on each OK click and sent with the add or edit call so the reply carries a
        /// refreshed first page of the class list.
        /// </summary>
        private ClassesAttributes ChaXunAttributes = new ClassesAttributes();

        //本校已有的年级班级（服务端格式）
        private List<classes> ClassList = new List<classes>();

        //修改前的年级、班级名称（服务端格式）
        private string Old_Grade = string.Empty;
        /// <summary>
        /// Set only in edit mode, for example "012-会计班". It is compared with the new name to detect
        /// no change and is sent to the service as the old name.
        /// </summary>
        private string Old_Class = string.Empty;
        //修改前班级名称中"-"之后的部分（专业名等），修改时保持不变；没有"-"时为null
        private string Old_Suffix = null;

        //下拉单中"无专业"的显示
        private const string NO_PROFESSION = "无";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event, which runs after the
        /// caller has set Title, Function and OrganID.
        /// </summary>
        public AddClass()
        {
            InitializeComponent();
        }

        #region 窗体初始化

        /// <summary>
        /// 窗体初始化及初始数据
        /// </summary>
        private void AddClass_Load(object sender, EventArgs e)
        {
            // The sign is computed from the plain values and then encoded. This must happen before
            // InitialProfession and any OK click, because both send these encoded fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            // A Title that matches none of the cases below keeps the designer labels, and later
            // the OK click ignores it.
            this.lab_title.Text = Title;

            //年级下拉单、专业下拉单
            InitialGrade();
            // Runs after InitialGrade and before the switch, so edit mode can replace the
            // profession DataSource and override its visibility.
            InitialProfession();

            switch (this.Title)
            {
                case "新增班级":
                    this.lab_Class.Text = "班级序号";
                    this.lab_Class_TiShi.Text = "例如\"3\"，保存为\"003班\"";
                    break;

                case "批量新增班级":
                    this.lab_Class.Text = "班级数量";
                    this.lab_Class_TiShi.Text = "按已有最大序号依次新增";
                    break;

                case "修改班级":
                    this.lab_Class.Text = "班级序号";
                    this.lab_Class_TiShi.Text = "只修改班级序号";

                    // Function为"年级|班级显示名"
                    string[] para = this.Function.Split(new char[] { '|' }, 2);
                    Old_Grade = para[0];
                    string strClassShow = para.Length > 1 ? para[1] : string.Empty;
                    // "3班" becomes "003班" and "12-会计班" becomes "012-会计班", which matches the names
                    // kept in ClassList.
                    Old_Class = ToServiceClassName(strClassShow);

                    int iNum = 0;
                    if (Old_Class.Contains("-"))
                    {
                        // Only the first '-' splits the name. From "012-会计班" the number part is
                        // "012" and Old_Suffix is "会计班", with the trailing 班 kept so the edit can
                        // reattach it unchanged.
                        int index = Old_Class.IndexOf('-');
                        iNum = Old_Class.Substring(0, index).ToInt32();
                        Old_Suffix = Old_Class.Substring(index + 1);
                    }
                    else
                    {
                        // "003班" loses its trailing 班 and leaves "003", which becomes the number
                        // shown in the text box.
                        iNum = Old_Class.TrimEnd('班').ToInt32();
                    }

                    //年级不可修改
                    this.cbb_Grade.Text = Old_Grade;
                    this.cbb_Grade.Enabled = false;
                    this.txt_Class.Text = iNum.ToString();

                    //专业保持原样
                    if (Old_Suffix != null)
                    {
                        // The trailing 班 is removed for display only, so "会计班" is shown as "会计".
                        // Old_Suffix itself is unchanged.
                        string strSuffix = Old_Suffix.TrimEnd('班');
                        this.cbb_Profession.DataSource = new List<string>() { strSuffix };
                        this.lab_Profession.Visible = true;
                        this.cbb_Profession.Visible = true;
                    }
                    else
                    {
                        this.lab_Profession.Visible = false;
                        this.cbb_Profession.Visible = false;
                    }
                    // With the combo disabled, the OK click never reads a profession in edit mode.
                    // The rename uses Old_Suffix instead.
                    this.cbb_Profession.Enabled = false;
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
        /// 年级下拉单：本校已有年级，可直接输入新年级
        /// </summary>
        private void InitialGrade()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(OrganID);
                // Only the encoded school id is sent here; this call carries none of the
                // credential fields.
                string result = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (result.Contains("ERROR:"))
                {
                    // Drops the first six characters, the length of "ERROR:", and shows the rest
                    // as the message. ClassList then stays empty, so duplicate checks find
                    // nothing.
                    this.lab_cuowu_Class.Text = result.Substring(6);
                    this.lab_cuowu_Class.Visible = true;
                    return;
                }

                // The reply is trimmed of whitespace and then of NUL characters before parsing. An
                // empty reply leaves ClassList as the empty list.
                if (result.Trim().Trim('\0').Length > 0)
                {
                    ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result.Trim().Trim('\0'));
                }
                // Guards against the deserializer yielding null, so later Select and Any calls
                // always have a list.
                if (ClassList == null)
                {
                    ClassList = new List<classes>();
                }

                //按出现顺序去重
                List<string> GradeList = ClassList.Select(s => s.GradeName).Where(s => !s.IsNullOrEmpty()).Distinct().ToList();
                this.cbb_Grade.DataSource = GradeList;
                // With no grades, the editable DropDown box is cleared so the user can type a new
                // grade.
                if (GradeList.Count == 0)
                {
                    this.cbb_Grade.Text = string.Empty;
                }
            }
            catch (Exception)
            {
                this.lab_cuowu_Class.Text = "年级初始化失败";
                this.lab_cuowu_Class.Visible = true;
            }
        }

        /// <summary>
        /// 专业下拉单：本校设置了专业时才显示
        /// </summary>
        private void InitialProfession()
        {
            // Hidden first so that every early return and the catch leave the profession row
            // hidden.
            this.lab_Profession.Visible = false;
            this.cbb_Profession.Visible = false;
            try
            {
                Profession_ChaXun ChaXun = new Profession_ChaXun();
                ChaXun.OrganID = OrganID;
                ChaXun.ProfessName = string.Empty;
                string str_chaxun = JsonSerializer.DataContractJsonSerialize<Profession_ChaXun>(ChaXun);
                string e_str_chaxun = JiaJieMi.EncodeStr(str_chaxun);

                // Needs the encoded credentials set at the top of AddClass_Load. An error reply or
                // an empty reply leaves the row hidden.
                string result = ServicesAPI.Connect(proxy => proxy.ChaXun_Profession(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_chaxun));
                if (result.Contains("ERROR:") || result.Trim().Trim('\0').Length == 0)
                {
                    return;
                }

                List<professional> ProfessionList = JsonSerializer.DataContractJsonDeserialize<List<professional>>(result.Trim().Trim('\0'));
                if (ProfessionList == null || ProfessionList.Count == 0)
                {
                    return;
                }

                List<string> NameList = new List<string>();
                // "无" is always at index 0. The OK click treats index 0 as no profession.
                NameList.Add(NO_PROFESSION);
                // 名称中带"-"的专业无法拼入班级名称，不列出
                NameList.AddRange(ProfessionList.Select(s => s.ProfessionName).Where(s => !s.IsNullOrEmpty() && !s.Contains("-")));
                this.cbb_Profession.DataSource = NameList;
                this.cbb_Profession.SelectedIndex = 0;
                this.lab_Profession.Visible = true;
                this.cbb_Profession.Visible = true;
            }
            catch (Exception)
            {
                this.lab_Profession.Visible = false;
                this.cbb_Profession.Visible = false;
            }
        }

        #endregion

        #region 确定、取消

        /// <summary>
        /// 点击确定按钮，执行操作
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            this.lab_cuowu_Class.Visible = false;

            string Grade_Name = this.cbb_Grade.Text.Trim();
            string strNum = this.txt_Class.Text.Trim();
            string Profession_Name = string.Empty;
            // A profession is used only when the combo is visible, enabled (so not in edit mode),
            // and not on the "无" entry. In every other case Profession_Name stays empty.
            if (this.cbb_Profession.Visible && this.cbb_Profession.Enabled && this.cbb_Profession.SelectedIndex > 0)
            {
                Profession_Name = this.cbb_Profession.Text.Trim();
            }

            if (Grade_Name.IsNullOrEmpty())
            {
                ShowCuoWu("年级不能为空");
                return;
            }
            // The check counts characters after trimming, so a 32-character name passes and 33 is
            // rejected.
            if (Grade_Name.Length > 32)
            {
                ShowCuoWu("年级名称不能超过32位");
                return;
            }

            int iNum = 0;
            // Non-numeric or empty input becomes 0, which then fails the 1 to 999 or 1 to 99 range
            // check in each branch.
            if (!int.TryParse(strNum, out iNum))
            {
                iNum = 0;
            }

            //查询条件：全部年级、全部班级的第一页
            ChaXunAttributes = new ClassesAttributes();
            ChaXunAttributes.OrganID = OrganID;
            ChaXunAttributes.GradeName = "全部";
            ChaXunAttributes.ClassName = "全部";
            // Uses the page size from Global.Items when present and falls back to 100.
            ChaXunAttributes.maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            ChaXunAttributes.pageIndex = 1;
            string str_chaxun = JsonSerializer.DataContractJsonSerialize<ClassesAttributes>(ChaXunAttributes);
            string e_str_chaxun = JiaJieMi.EncodeStr(str_chaxun);

            string result = string.Empty;

            switch (Title)
            {
                case "新增班级":
                    {
                        if (iNum < 1 || iNum > 999)
                        {
                            ShowCuoWu("班级序号应为1至999之间的整数");
                            return;
                        }

                        // The number is padded to three digits. For example, 7 with 会计 gives
                        // "007-会计班", and 12 with no profession gives "012班".
                        string Class_Name = iNum.ToString().PadLeft(3, '0') + (Profession_Name.IsNullOrEmpty() ? "" : "-" + Profession_Name) + "班";
                        // The duplicate check compares only with the ClassList loaded when the
                        // form opened, matching both grade and server-format name.
                        if (ClassList.Any(s => s.GradeName == Grade_Name && s.ClassName == Class_Name))
                        {
                            ShowCuoWu("该班级已存在");
                            return;
                        }

                        XinJianAttributes = new classes();
                        XinJianAttributes.OrganID = OrganID;
                        XinJianAttributes.GradeName = Grade_Name;
                        XinJianAttributes.ClassName = Class_Name;

                        string str_xinjian = JsonSerializer.DataContractJsonSerialize<classes>(XinJianAttributes);
                        string e_str_xinjian = JiaJieMi.EncodeStr(str_xinjian);
                        // A single add sends the count "1" through the same XinJian_Class call
                        // that the batch branch uses.
                        string e_num = JiaJieMi.EncodeStr("1");
                        string e_Profession = JiaJieMi.EncodeStr(Profession_Name);

                        result = ServicesAPI.Connect<string>(proxy =>
                        {
                            return proxy.XinJian_Class(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_xinjian, e_str_chaxun, e_num, e_Profession);
                        });
                    }
                    break;

                case "批量新增班级":
                    {
                        // The batch limit is 1 to 99. The text box holds up to three characters,
                        // so inputs such as 100 or 999 are rejected here.
                        if (iNum < 1 || iNum > 99)
                        {
                            ShowCuoWu("班级数量应为1至99之间的整数");
                            return;
                        }

                        // 班级名称为空，由服务端按数量生成
                        XinJianAttributes = new classes();
                        XinJianAttributes.OrganID = OrganID;
                        XinJianAttributes.GradeName = Grade_Name;
                        XinJianAttributes.ClassName = string.Empty;

                        string str_xinjian = JsonSerializer.DataContractJsonSerialize<classes>(XinJianAttributes);
                        string e_str_xinjian = JiaJieMi.EncodeStr(str_xinjian);
                        // The batch count goes as an encoded string, together with the chosen
                        // profession.
                        string e_num = JiaJieMi.EncodeStr(iNum.ToString());
                        string e_Profession = JiaJieMi.EncodeStr(Profession_Name);

                        result = ServicesAPI.Connect<string>(proxy =>
                        {
                            return proxy.XinJian_Class(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_xinjian, e_str_chaxun, e_num, e_Profession);
                        });
                    }
                    break;

                case "修改班级":
                    {
                        if (iNum < 1 || iNum > 999)
                        {
                            ShowCuoWu("班级序号应为1至999之间的整数");
                            return;
                        }

                        // The old suffix already ends in 班, so no second 班 is added. For example,
                        // 5 gives "005-会计班" or "005班".
                        string Class_Name = iNum.ToString().PadLeft(3, '0') + (Old_Suffix == null ? "班" : "-" + Old_Suffix);

                        // 名称未改变，直接关闭
                        if (Class_Name == Old_Class)
                        {
                            // Closing here leaves DialogResult unset to OK and back empty, so the
                            // caller sees the dialog as cancelled.
                            this.Close();
                            return;
                        }
                        // The grade is locked in edit mode, so the duplicate check uses Old_Grade.
                        if (ClassList.Any(s => s.GradeName == Old_Grade && s.ClassName == Class_Name))
                        {
                            ShowCuoWu("该班级已存在");
                            return;
                        }

                        XiuGaiAttributes = new classes();
                        XiuGaiAttributes.OrganID = OrganID;
                        XiuGaiAttributes.GradeName = Old_Grade;
                        XiuGaiAttributes.ClassName = Class_Name;

                        string str_xiugai = JsonSerializer.DataContractJsonSerialize<classes>(XiuGaiAttributes);
                        string e_str_xiugai = JiaJieMi.EncodeStr(str_xiugai);
                        // The old server-format name goes alongside the new one in
                        // XiuGaiAttributes.
                        string e_OldClass = JiaJieMi.EncodeStr(Old_Class);

                        result = ServicesAPI.Connect<string>(proxy =>
                        {
                            return proxy.XiuGai_Class(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_xiugai, e_str_chaxun, e_OldClass);
                        });
                    }
                    break;

                // An unrecognised Title does nothing and keeps the dialog open.
                default:
                    return;
            }

            // 返回值（班级列表或"ERROR:"提示）原样交给班级管理处理
            DialogResult = DialogResult.OK;
            // Any reply, including an empty string, closes the dialog with OK. Callers must
            // inspect back themselves.
            this.back = result;
            this.Close();
        }

        /// <summary>
        /// Closes without setting DialogResult or back.
        /// </summary>
        private void pic_2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 通用方法

        /// <summary>
        /// 显示名转为服务端格式："3班"→"003班"，"12-会计班"→"012-会计班"
        /// </summary>
        private string ToServiceClassName(string strClassShow)
        {
            // Pads only the part before the first '-' to three digits and keeps the '-' and the
            // rest, so "12-会计班" becomes "012-会计班".
            if (strClassShow.Contains("-"))
            {
                int index = strClassShow.IndexOf('-');
                return strClassShow.Substring(0, index).PadLeft(3, '0') + strClassShow.Substring(index);
            }
            // The width is 4 because the trailing 班 counts as one character: "3班" becomes "003班",
            // "12班" becomes "012班", and "003班" stays as it is.
            return strClassShow.PadLeft(4, '0');
        }

        /// <summary>
        /// 显示错误提示
        /// </summary>
        private void ShowCuoWu(string content)
        {
            this.lab_cuowu_Class.Text = content;
            this.lab_cuowu_Class.Visible = true;
        }

        #endregion

        #region 按钮相关事件

        /// <summary>
        /// Swaps to the hover image. MouseLeave restores the normal image, and the cancel button
        /// follows the same pattern.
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

        private void AddClass_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load, after the form is visible, so the cursor
            // starts in the number or count box.
            this.txt_Class.Focus();
        }

        #endregion

        /// <summary>
        /// Releases the designer component container when present, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grade box uses DropDown so new grades can be typed, while the profession box uses
        /// DropDownList so only listed entries can be picked. txt_Class accepts at most three
        /// characters, and the Load, Shown and button click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_title = new Label();
            this.panel_Taler = new Panel();
            this.label_Grade_Star = new Label();
            this.lab_Grade = new Label();
            this.cbb_Grade = new ComboBox();
            this.label_Class_Star = new Label();
            this.lab_Class = new Label();
            this.txt_Class = new TextBox();
            this.lab_Class_TiShi = new Label();
            this.lab_Profession = new Label();
            this.cbb_Profession = new ComboBox();
            this.lab_cuowu_Class = new Label();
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
            this.lab_title.Size = new Size(72, 16);
            this.lab_title.TabIndex = 1;
            this.lab_title.Text = "新增班级";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Taler.Location = new Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new Size(35, 4);
            this.panel_Taler.TabIndex = 78;
            // 
            // label_Grade_Star
            // 
            this.label_Grade_Star.AutoSize = true;
            this.label_Grade_Star.Font = new Font("黑体", 10.5F);
            this.label_Grade_Star.ForeColor = Color.FromArgb(1, 107, 255);
            this.label_Grade_Star.Location = new Point(36, 82);
            this.label_Grade_Star.Name = "label_Grade_Star";
            this.label_Grade_Star.Size = new Size(14, 14);
            this.label_Grade_Star.TabIndex = 80;
            this.label_Grade_Star.Text = "*";
            // 
            // lab_Grade
            // 
            this.lab_Grade.AutoSize = true;
            this.lab_Grade.Font = new Font("黑体", 12F);
            this.lab_Grade.Location = new Point(50, 80);
            this.lab_Grade.Name = "lab_Grade";
            this.lab_Grade.Size = new Size(72, 16);
            this.lab_Grade.TabIndex = 81;
            this.lab_Grade.Text = "年    级";
            // 
            // cbb_Grade
            // 
            this.cbb_Grade.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbb_Grade.Font = new Font("黑体", 10.5F);
            this.cbb_Grade.FormattingEnabled = true;
            this.cbb_Grade.Location = new Point(130, 77);
            this.cbb_Grade.Name = "cbb_Grade";
            this.cbb_Grade.Size = new Size(200, 22);
            this.cbb_Grade.TabIndex = 2;
            // 
            // label_Class_Star
            // 
            this.label_Class_Star.AutoSize = true;
            this.label_Class_Star.Font = new Font("黑体", 10.5F);
            this.label_Class_Star.ForeColor = Color.FromArgb(1, 107, 255);
            this.label_Class_Star.Location = new Point(36, 122);
            this.label_Class_Star.Name = "label_Class_Star";
            this.label_Class_Star.Size = new Size(14, 14);
            this.label_Class_Star.TabIndex = 82;
            this.label_Class_Star.Text = "*";
            // 
            // lab_Class
            // 
            this.lab_Class.AutoSize = true;
            this.lab_Class.Font = new Font("黑体", 12F);
            this.lab_Class.Location = new Point(50, 120);
            this.lab_Class.Name = "lab_Class";
            this.lab_Class.Size = new Size(72, 16);
            this.lab_Class.TabIndex = 83;
            this.lab_Class.Text = "班级序号";
            // 
            // txt_Class
            // 
            this.txt_Class.Font = new Font("黑体", 10.5F);
            this.txt_Class.Location = new Point(130, 117);
            this.txt_Class.MaxLength = 3;
            this.txt_Class.Name = "txt_Class";
            this.txt_Class.Size = new Size(200, 23);
            this.txt_Class.TabIndex = 3;
            // 
            // lab_Class_TiShi
            // 
            this.lab_Class_TiShi.AutoSize = true;
            this.lab_Class_TiShi.Font = new Font("黑体", 9F);
            this.lab_Class_TiShi.ForeColor = Color.Gray;
            this.lab_Class_TiShi.Location = new Point(130, 143);
            this.lab_Class_TiShi.Name = "lab_Class_TiShi";
            this.lab_Class_TiShi.Size = new Size(0, 12);
            this.lab_Class_TiShi.TabIndex = 84;
            // 
            // lab_Profession
            // 
            this.lab_Profession.AutoSize = true;
            this.lab_Profession.Font = new Font("黑体", 12F);
            this.lab_Profession.Location = new Point(50, 168);
            this.lab_Profession.Name = "lab_Profession";
            this.lab_Profession.Size = new Size(72, 16);
            this.lab_Profession.TabIndex = 85;
            this.lab_Profession.Text = "专    业";
            this.lab_Profession.Visible = false;
            // 
            // cbb_Profession
            // 
            this.cbb_Profession.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Profession.Font = new Font("黑体", 10.5F);
            this.cbb_Profession.FormattingEnabled = true;
            this.cbb_Profession.Location = new Point(130, 165);
            this.cbb_Profession.Name = "cbb_Profession";
            this.cbb_Profession.Size = new Size(200, 22);
            this.cbb_Profession.TabIndex = 4;
            this.cbb_Profession.Visible = false;
            // 
            // lab_cuowu_Class
            // 
            this.lab_cuowu_Class.AutoSize = true;
            this.lab_cuowu_Class.BackColor = Color.Transparent;
            this.lab_cuowu_Class.Font = new Font("黑体", 12F);
            this.lab_cuowu_Class.ForeColor = Color.FromArgb(1, 107, 255);
            this.lab_cuowu_Class.Location = new Point(50, 202);
            this.lab_cuowu_Class.Name = "lab_cuowu_Class";
            this.lab_cuowu_Class.Size = new Size(144, 16);
            this.lab_cuowu_Class.TabIndex = 98;
            this.lab_cuowu_Class.Text = "班级信息输入有误!";
            this.lab_cuowu_Class.Visible = false;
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
            // AddClass
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(414, 295);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_cuowu_Class);
            this.Controls.Add(this.cbb_Profession);
            this.Controls.Add(this.lab_Profession);
            this.Controls.Add(this.lab_Class_TiShi);
            this.Controls.Add(this.txt_Class);
            this.Controls.Add(this.lab_Class);
            this.Controls.Add(this.label_Class_Star);
            this.Controls.Add(this.cbb_Grade);
            this.Controls.Add(this.lab_Grade);
            this.Controls.Add(this.label_Grade_Star);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AddClass";
            this.ShowInTaskbar = false;
            this.Text = "AddClass";
            this.Load += new EventHandler(this.AddClass_Load);
            this.Shown += new EventHandler(this.AddClass_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
