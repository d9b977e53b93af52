/*
 * Edits one project's upload rules: which resource types are allowed, how many files, and the size
 * per type. The form reads them from the JSON in backMessage, and on confirm sends them back to
 * the server's FileInfoSetting_Modify call along with the encoded login values. The field
 * p_FileInfoSettingAttributes_XiuGai carries the state through the form: the Load handler fills
 * it, GetClentInfo overwrites its type, count and size fields from the controls, and btn_add_Click
 * serializes it. backMessage must be set before the form loads, because the Load handler reads it
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using Inbar.Core.Json;

namespace Fenrotia.系统管理
{
    /// <summary>
    /// 类名: ModifyFileInfoSetting
    /// 描述: 修改一个项目的上传资料信息设置（资源类型、每种类型的上传个数、每种类型的资源大小）
    /// 由FileInfoSetting通过MessageHelper.AddShow(..., "ModifyFileInfoSetting", 行数据)打开，
    /// backMessage为FileInfoSettingAttributes_XiuGai的Json（项目ID、项目名称、资源类型、个数、大小）。
    /// 成功后DialogResult为OK，FileInfoSetting随后重新查询。
    /// FileType 形如 "视频|图片"；FileLength 形如 "视频30|图片1"（单位MB），与上传界面的解析方式一致。
    /// </summary>
    public partial class ModifyFileInfoSetting : Form
    {
        #region 参数区
        /// <summary>
        /// 标题（页面名称，用于提示框）
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// 调用页面传入的信息：FileInfoSettingAttributes_XiuGai的Json
        /// </summary>
        public string backMessage = "";

        /// <summary>
        /// Field initializers run when the form is constructed, so these values are read from
        /// Global.Items once at that point; a missing key gives an empty string rather than an
        /// exception.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        //修改参数
        private FileInfoSettingAttributes_XiuGai p_FileInfoSettingAttributes_XiuGai = new FileInfoSettingAttributes_XiuGai();
        #endregion

        public ModifyFileInfoSetting()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void ModifyFileInfoSetting_Load(object sender, EventArgs e)
        {
            InitImage();
            label3.Text = "修改" + Title;
            try
            {
                //修改的数据由FileInfoSetting传入
                FileInfoSettingAttributes_XiuGai attrXiuGai = JsonSerializer.DataContractJsonDeserialize<FileInfoSettingAttributes_XiuGai>(backMessage);
                // A null result or any exception from deserializing goes to the catch below. If
                // that happens before the assignment, the field keeps the fresh object created at
                // its declaration.
                if (attrXiuGai == null)
                {
                    throw new Exception("没有修改信息");
                }
                p_FileInfoSettingAttributes_XiuGai = attrXiuGai;
                lab_ProjectName.Text = p_FileInfoSettingAttributes_XiuGai.ProjectName;

                // A null FileType is treated as empty, leaving every box unchecked. Contains is a
                // substring test, so order and separators do not matter: "图片|视频" checks 视频 and 图片.
                string strFileType = p_FileInfoSettingAttributes_XiuGai.FileType == null ? "" : p_FileInfoSettingAttributes_XiuGai.FileType;
                chk_ShiPin.Checked = strFileType.Contains("视频");
                chk_YinPin.Checked = strFileType.Contains("音频");
                chk_TuPian.Checked = strFileType.Contains("图片");
                chk_WenDang.Checked = strFileType.Contains("文档");

                //未设置大小的类型使用系统配置的默认大小
                string strDefault = !Global.Items.ContainsKey("FileSetting") ? "视频30|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
                // Defaults are applied first, and the project's own sizes then override them type
                // by type. For example, with defaults "视频30|音频3|图片1|文档3" and project "视频50", the
                // result is 视频 50, 音频 3, 图片 1, 文档 3.
                SetFileLength(strDefault);
                SetFileLength(p_FileInfoSettingAttributes_XiuGai.FileLength);
                SetValue(num_FileCount, p_FileInfoSettingAttributes_XiuGai.FileCount);
            }
            catch (Exception)
            {
                // The form stays open after this message, so Confirm can still be pressed and
                // reach GetClentInfo's checks.
                MessageHelper.BoxShow(Title + "|3", "获取修改信息失败，请关闭后重试", this.Location, this.Size, this, false);
            }
        }

        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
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
            // Each item is a two-character type name followed by its number, so "视频30" gives
            // Substring(2) = "30" → 30. The number is parsed before the prefix is checked, and
            // items with an unknown prefix are then ignored.
            foreach (string item in strFileLength.Split('|'))
            {
                string strItem = item.Trim();
                // Skips empty items and items that are a bare type name with no number.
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
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // stored values are clamped first. For example, 150 with a Maximum of 100 becomes 100,
            // and that clamped value is what gets saved.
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
            // The invariant culture keeps a '.' separator on any machine, and "0.#" keeps at most
            // one decimal, so 1.26 → "1.3".
            return num.Value.ToString("0.#", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 检查输入并填充修改参数，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            // A missing ProjectID is rejected before the controls are read, so the field is left
            // unchanged.
            if (p_FileInfoSettingAttributes_XiuGai.ProjectID.IsNullOrEmpty())
            {
                return "没有获取到修改的项目，请关闭后重试";
            }

            // Both strings are built in a fixed order (视频, 音频, 图片, 文档), whatever the original
            // order was. An unchecked type is dropped from both strings, size included. For
            // example, checking only 视频 (30) and 文档 (3) gives "视频|文档" and "视频30|文档3".
            List<string> lstType = new List<string>();
            List<string> lstLength = new List<string>();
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
            // With no type checked, this returns before any field is written, so a rejected edit
            // leaves the parameter object as it was.
            if (lstType.Count == 0)
            {
                return "请至少选择一种资源类型";
            }

            p_FileInfoSettingAttributes_XiuGai.FileType = string.Join("|", lstType);
            // The (int) cast drops any fractional part of the count control's value.
            p_FileInfoSettingAttributes_XiuGai.FileCount = (int)num_FileCount.Value;
            p_FileInfoSettingAttributes_XiuGai.FileLength = string.Join("|", lstLength);
            return null;
        }

        //修改
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败\r\n" + strMsg, this.Location, this.Size, this, false);
                    return;
                }

                // Serializing happens only after GetClentInfo has copied the controls into the
                // field.
                string p_attrXiuGai = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_XiuGai>(p_FileInfoSettingAttributes_XiuGai);
                // The sign is computed from the plain values and then encoded. Every argument sent
                // to the service goes through EncodeStr.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_attributes = JiaJieMi.EncodeStr(p_attrXiuGai);

                string strBack = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_Modify(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attributes));
                // A reply containing "ERROR:" anywhere counts as a failure. The text shown drops
                // the reply's first six characters, the length of that marker.
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败\r\n" + strBack.Substring("ERROR:".Length), this.Location, this.Size, this, false);
                    return;
                }

                MessageHelper.BoxShow(Title + "|1", "修改成功", this.Location, this.Size, this, false);
                // DialogResult is set to OK only on this success path; Cancel and every failure
                // leave it unset.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // This matches the text of one specific server-channel-closed exception and
                // reports it as a timeout; every other exception gets the generic failure message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this, false);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败,请稍后重试", this.Location, this.Size, this, false);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //选中资源类型后才能设置该类型的大小
        private void chk_Type_CheckedChanged(object sender, EventArgs e)
        {
            // All four controls are recomputed on every change, so one handler can serve every
            // checkbox. Sizes of unchecked types are not sent anyway, since GetClentInfo skips
            // them.
            num_ShiPin.Enabled = chk_ShiPin.Checked;
            num_YinPin.Enabled = chk_YinPin.Checked;
            num_TuPian.Enabled = chk_TuPian.Checked;
            num_WenDang.Enabled = chk_WenDang.Checked;
        }
        #endregion

        #region 样式
        /// <summary>
        /// The hover handlers only swap the background image between its "悬停点击" and "原" versions.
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
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
        }
        #endregion
    }
}
