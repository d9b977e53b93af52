/*
 * Lets the user choose a project, an upload count per type, and which of four resource types
 * (video, audio, image, document) are allowed, each with a size limit in MB, then sends this to
 * the service as a new setting. On Load the size boxes are filled from a pipe-separated default
 * string and the project list is fetched. The add button first checks the inputs and builds a
 * request object, then serializes it, encodes it and calls the service. Login values taken from
 * Global.Items when the form is built are encoded with JiaJieMi before every service call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace Fenrotia.系统管理
{
    /// <summary>
    /// 类名: AddFileInfoSetting
    /// 描述: 为一个项目添加上传资料信息设置（资源类型、每种类型的上传个数、每种类型的资源大小）
    /// 由FileInfoSetting通过MessageHelper.AddShow(..., "AddFileInfoSetting", "")打开，
    /// 成功后DialogResult为OK，FileInfoSetting随后重新查询。
    /// FileType 形如 "视频|图片"；FileLength 形如 "视频30|图片1"（单位MB），与上传界面的解析方式一致。
    /// </summary>
    public partial class AddFileInfoSetting : Form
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
        /// Read once when the form is constructed, so later changes in Global.Items are not seen by
        /// this form; a missing key becomes an empty string.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //添加参数
        private FileInfoSettingAttributes_Add p_FileInfoSettingAttributes_Add = new FileInfoSettingAttributes_Add();
        #endregion

        /// <summary>
        /// Title must be assigned before the form is shown, because Load copies it into the heading
        /// label and every message box uses it.
        /// </summary>
        public AddFileInfoSetting()
        {
            InitializeComponent();
        }

        #region 窗体加载
        /// <summary>
        /// Size defaults are applied before the project query, so the size boxes are still filled
        /// even if that query fails.
        /// </summary>
        private void AddFileInfoSetting_Load(object sender, EventArgs e)
        {
            InitImage();
            label3.Text = "添加" + Title;

            //各类型资源大小的默认值取自系统配置FileSetting（视频30|音频3|图片1|文档3）
            string strDefault = !Global.Items.ContainsKey("FileSetting") ? "视频30|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
            // A FileSetting value in Global.Items overrides the designer's initial values; a type
            // absent from that string keeps its designer value.
            SetFileLength(strDefault);

            InitialPanelInputControls();
        }

        /// <summary>
        /// Stretch layout is set here as well, because the designer gives the panel Center layout;
        /// the images are loaded by name through ImageHelper.
        /// </summary>
        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 项目下拉框：与FileInfoSetting页面相同，区县/学校管理员取学校项目，其他角色取全部项目
        /// </summary>
        private void InitialPanelInputControls()
        {
            string strBack = string.Empty;
            try
            {
                // The sign is built from the four raw values, and then the sign and each value are
                // encoded separately.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);

                // These two roles query school projects, passing attributes that hold the login
                // and the role; every other role calls ChaXun_Project with an encoded empty
                // string.
                if (RoleID == "r002" || RoleID == "r007")
                {
                    ProjectAttributes_ChaXun p_ProjectChaXun = new ProjectAttributes_ChaXun();
                    p_ProjectChaXun.UserLogIn = strUserLogin;
                    p_ProjectChaXun.RoleID = RoleID;
                    string p_attr = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(p_ProjectChaXun);
                    string e_attr = JiaJieMi.EncodeStr(p_attr);
                    //-1：不分页，返回全部
                    string e_maxQueryNum = JiaJieMi.EncodeStr("-1");
                    string e_pageIndex = JiaJieMi.EncodeStr("-1");

                    strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "2"));
                }
                else
                {
                    strBack = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }

                // Any reply that contains the marker counts as failure: the text after the
                // marker's length is shown and the combo box is left unbound.
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", strBack.Substring("ERROR:".Length), this.Location, this.Size, this, false);
                    return;
                }

                List<project> p_project = new List<project>();
                // A blank reply leaves the list empty, so the combo box then offers only the
                // placeholder.
                if (strBack.Trim().Length > 0)
                {
                    p_project = JsonSerializer.DataContractJsonDeserialize<List<project>>(strBack);
                }
                // The placeholder row with ProjectID "-1" sits at index 0 and is preselected;
                // GetClentInfo rejects that value, so the user must pick a real project. Display
                // and value members come from the designer (ProjectName, ProjectID).
                p_project.Insert(0, new project { ProjectID = "-1", ProjectName = "请选择" });
                cbb_Project.DataSource = p_project;
                cbb_Project.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // The closed-channel message is matched by its text to show a timeout hint; any
                // other exception gets a generic initialization message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this, false);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "页面初始化失败，请稍后重试", this.Location, this.Size, this, false);
                }
            }
        }
        #endregion

        #region 功能区
        /// <summary>
        /// 按 "视频30|音频3|图片1|文档3" 设置各类型的大小
        /// </summary>
        private void SetFileLength(string strFileLength)
        {
            if (strFileLength == null)
            {
                return;
            }
            // Each item is a two-character type name followed by a number, e.g. "音频3" puts 3 into
            // num_YinPin. Items of two characters or fewer are skipped, unknown prefixes are
            // ignored, and a later item of the same type overwrites an earlier one.
            foreach (string item in strFileLength.Split('|'))
            {
                string strItem = item.Trim();
                if (strItem.Length <= 2)
                {
                    continue;
                }
                decimal value = strItem.Substring(2).ToDecimal();
                if (strItem.StartsWith("视频"))
                {
                    SetValue(num_ShiPin, value);
                }
                else if (strItem.StartsWith("音频"))
                {
                    SetValue(num_YinPin, value);
                }
                else if (strItem.StartsWith("图片"))
                {
                    SetValue(num_TuPian, value);
                }
                else if (strItem.StartsWith("文档"))
                {
                    SetValue(num_WenDang, value);
                }
            }
        }

        //超出范围的值取边界
        private void SetValue(NumericUpDown num, decimal value)
        {
            // Assigning NumericUpDown.Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException, so the value is clamped first; with the designer bounds
            // of 0.1 to 2048, "视频5000" becomes 2048.
            if (value < num.Minimum)
            {
                value = num.Minimum;
            }
            if (value > num.Maximum)
            {
                value = num.Maximum;
            }
            num.Value = value;
        }

        //数值转为字符串：30 → "30"，0.5 → "0.5"
        private string GetValue(NumericUpDown num)
        {
            // The invariant culture keeps the dot separator whatever the system locale, and "0.#"
            // drops a trailing zero.
            return num.Value.ToString("0.#", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 检查输入并填充添加参数，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            // SelectedValue is null when the project list failed to load and the combo box was
            // never bound.
            if (cbb_Project.SelectedValue == null || cbb_Project.SelectedValue.ToString() == "-1")
            {
                return "请选择项目类型";
            }

            List<string> lstType = new List<string>();
            List<string> lstLength = new List<string>();
            // Types are appended in the fixed order video, audio, image, document, and the two
            // lists stay aligned by index. With only audio at 0.5 and document at 3 checked, the
            // results are "音频|文档" and "音频0.5|文档3".
            if (chk_ShiPin.Checked)
            {
                lstType.Add("视频");
                lstLength.Add("视频" + GetValue(num_ShiPin));
            }
            if (chk_YinPin.Checked)
            {
                lstType.Add("音频");
                lstLength.Add("音频" + GetValue(num_YinPin));
            }
            if (chk_TuPian.Checked)
            {
                lstType.Add("图片");
                lstLength.Add("图片" + GetValue(num_TuPian));
            }
            if (chk_WenDang.Checked)
            {
                lstType.Add("文档");
                lstLength.Add("文档" + GetValue(num_WenDang));
            }
            if (lstType.Count == 0)
            {
                return "请至少选择一种资源类型";
            }

            // A fresh object is built on each call, and its fields are set only after every check
            // has passed.
            p_FileInfoSettingAttributes_Add = new FileInfoSettingAttributes_Add();
            p_FileInfoSettingAttributes_Add.ProjectID = cbb_Project.SelectedValue.ToString();
            p_FileInfoSettingAttributes_Add.FileType = string.Join("|", lstType);
            // The cast loses nothing, because num_FileCount has no decimal places and its range is
            // 1 to 20.
            p_FileInfoSettingAttributes_Add.FileCount = (int)num_FileCount.Value;
            p_FileInfoSettingAttributes_Add.FileLength = string.Join("|", lstLength);
            return null;
        }

        //添加
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Must run before serialization, since this call is what fills
                // p_FileInfoSettingAttributes_Add.
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败\r\n" + strMsg, this.Location, this.Size, this, false);
                    return;
                }

                string p_attrAdd = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_Add>(p_FileInfoSettingAttributes_Add);
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_attributes = JiaJieMi.EncodeStr(p_attrAdd);

                string strBack = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_Add(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attributes));
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败\r\n" + strBack.Substring("ERROR:".Length), this.Location, this.Size, this, false);
                    return;
                }

                // The success box is shown before DialogResult is set to OK and the form closes,
                // so the caller gets OK only after a reply without the error marker.
                MessageHelper.BoxShow(Title + "|1", "添加成功", this.Location, this.Size, this, false);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this, false);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "添加失败,请稍后重试", this.Location, this.Size, this, false);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the service; the caller gets Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //选中资源类型后才能设置该类型的大小
        private void chk_Type_CheckedChanged(object sender, EventArgs e)
        {
            // All four enabled states are recomputed from all four checkboxes, so one handler
            // serves every checkbox. The box of an unchecked type is disabled, and GetClentInfo
            // leaves that type out. The designer checks all four at start, so the initial state is
            // already consistent without calling this handler.
            num_ShiPin.Enabled = chk_ShiPin.Checked;
            num_YinPin.Enabled = chk_YinPin.Checked;
            num_TuPian.Enabled = chk_TuPian.Checked;
            num_WenDang.Enabled = chk_WenDang.Checked;
        }
        #endregion

        #region 样式
        /// <summary>
        /// Hovering swaps in the hover image; MouseLeave restores the image first set in InitImage.
        /// </summary>
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
        }
        #endregion
    }
}
