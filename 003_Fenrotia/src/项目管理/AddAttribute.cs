/*
 * A dialog form for adding or editing one attribute of a project. Load splits Title into the
 * project ID, the project name and, in edit mode, the attribute's current values, and sets
 * IFXiuGai, which later picks the button images, the messages and which service call is made. On
 * the add/edit click, GetClentInfo checks the inputs and rebuilds p_Attr. p_Attr is then
 * serialized to JSON, encoded with the credentials and sent through ServicesAPI.Connect. A reply
 * without "ERROR:" sets DialogResult to OK and closes the form. If Load has not filled ProjectID,
 * every submit stops at the first check.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using Inbar.Core.Json;

namespace Fenrotia.项目管理
{
    /// <summary>
    /// 类名: AddAttribute
    /// 描述: 添加、修改学校特色项目的内容（属性），由SchoolProjectAttributesManager通过MessageHelper.AddBoxShow打开
    /// Title（以|分割）:
    ///   添加："添加特色项目内容|项目ID|项目名称"
    ///   修改："修改特色项目内容|项目ID|项目名称|属性ID|属性名称|属性值类型|属性值范围|是否可为空|提示信息"
    /// 成功后DialogResult为OK，SchoolProjectAttributesManager随后重新查询。
    /// </summary>
    public partial class AddAttribute : Form
    {
        #region 参数区
        /// <summary>
        /// 标题及数据，见类说明
        /// </summary>
        public string Title = "提示信息";

        //是否为修改
        private bool IFXiuGai = false;
        //项目ID
        private string ProjectID = string.Empty;
        //属性ID（修改时）
        private string AttributeID = string.Empty;

        /// <summary>
        /// These are read once, when the form object is created, and missing keys become "".
        /// Changes to Global.Items after that do not reach this form.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //新增、修改共用的属性对象
        ProjectAttributes_XinZeng p_Attr = new ProjectAttributes_XinZeng();
        #endregion

        public AddAttribute()
        {
            InitializeComponent();
        }

        #region 窗体加载
        /// <summary>
        /// Edit mode needs a 修改 heading and at least 9 parts. A 修改 title with fewer parts falls
        /// through to add mode, with only the project ID and name filled in.
        /// </summary>
        private void AddAttribute_Load(object sender, EventArgs e)
        {
            InitImage();

            //默认：字数上限200，必填
            cbb_ValueType.SelectedItem = "200";
            // The defaults are set before Title is parsed, so in edit mode the stored values can
            // replace them.
            cbb_IFNull.SelectedItem = "否";

            // Split always returns at least one element, so index 0 is always there even when
            // Title has no "|".
            string[] titleLine = Title.Split('|');
            label3.Text = titleLine[0];
            if (titleLine.Length >= 2)
            {
                ProjectID = titleLine[1];
            }
            if (titleLine.Length >= 3)
            {
                lab_ProjectValue.Text = titleLine[2];
            }

            if (titleLine[0].Contains("修改") && titleLine.Length >= 9)
            {
                IFXiuGai = true;
                AttributeID = titleLine[3];
                txt_AttributeName.Text = titleLine[4];

                //属性值类型形如 nvarchar(200)
                string strType = titleLine[5];
                string strSize = string.Empty;
                if (strType.Contains("(") && strType.EndsWith(")"))
                {
                    // Takes the text between the first "(" and the final ")". For "nvarchar(200)":
                    // IndexOf is 8 and Length is 13, so Substring(9, 13 - 8 - 2 = 3) gives "200".
                    strSize = strType.Substring(strType.IndexOf('(') + 1, strType.Length - strType.IndexOf('(') - 2);
                }
                // Only a size whose ToInt32 value is positive is applied. Anything else leaves the
                // default "200" selected.
                if (strSize.ToInt32() > 0)
                {
                    // A DropDownList can only select an existing item. A stored size such as "150"
                    // is therefore appended first, or SelectedItem would not change.
                    if (!cbb_ValueType.Items.Contains(strSize))
                    {
                        cbb_ValueType.Items.Add(strSize);
                    }
                    cbb_ValueType.SelectedItem = strSize;
                }

                txt_ValueRange.Text = titleLine[6];
                // Any other stored value keeps the default "否".
                if (titleLine[7] == "是" || titleLine[7] == "否")
                {
                    cbb_IFNull.SelectedItem = titleLine[7];
                }
                //提示信息在最后，本身含有|时后面的部分仍属于提示
                txt_TiShi.Text = string.Join("|", titleLine, 8, titleLine.Length - 8);

                // The MouseEnter and MouseLeave handlers repeat this same IFXiuGai choice, so the
                // button keeps showing the mode picked here.
                btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            }
            else
            {
                IFXiuGai = false;
                btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
            }
        }

        private void InitImage()
        {
            // Stretch replaces the Center layout set by the designer for the panel.
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }
        #endregion

        #region 功能区
        //按1个汉字2个字符计算长度
        private int GetLength(string str)
        {
            // Every character above code 127 counts as 2. "ab汉" gives 1 + 1 + 2 = 4. A
            // 30-character Chinese name fits the text box's MaxLength of 50 but gives 60 here, so
            // it is rejected.
            return str.Sum(c => c > 127 ? 2 : 1);
        }

        /// <summary>
        /// 检查输入并填充属性对象，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            string strName = txt_AttributeName.Text.Trim();
            string strRange = txt_ValueRange.Text.Trim();
            string strTiShi = txt_TiShi.Text.Trim();

            // The checks run in order, and only the first failing one is reported.
            if (ProjectID.Length == 0)
            {
                return "没有获取到所属项目，请关闭后重试";
            }
            if (strName.Length == 0)
            {
                return "请输入内容名称";
            }
            if (GetLength(strName) > 50)
            {
                return "内容名称超过25个汉字或50个英文字符";
            }
            if (cbb_ValueType.SelectedItem == null)
            {
                return "请选择字数上限";
            }
            if (cbb_IFNull.SelectedItem == null)
            {
                return "请选择是否可为空";
            }
            if (GetLength(strRange) > 200)
            {
                return "取值范围超过100个汉字或200个英文字符";
            }
            if (GetLength(strTiShi) > 200)
            {
                return "提示信息超过100个汉字或200个英文字符";
            }
            //列表修改时以|拼接各项，内容中不能含有|
            if (strName.Contains("|") || strRange.Contains("|") || strTiShi.Contains("|"))
            {
                return "内容名称、取值范围和提示信息中不能含有字符“|”";
            }

            // A fresh object is built on each call, so no values from an earlier failed attempt
            // carry over. In add mode AttriID stays null.
            p_Attr = new ProjectAttributes_XinZeng();
            p_Attr.UserLogIn = strUserLogin;
            p_Attr.RoleID = roleid;
            p_Attr.ProgectID = ProjectID;
            p_Attr.AttriID = IFXiuGai ? AttributeID : null;
            p_Attr.AttributeName = strName;
            // This rebuilds the "nvarchar(N)" form that Load parses back out, so edited records
            // round-trip through the same format.
            p_Attr.AttributeValueType = "nvarchar(" + cbb_ValueType.SelectedItem.ToString() + ")";
            p_Attr.AttributeValueRange = strRange;
            p_Attr.AttributeValueIFNull = cbb_IFNull.SelectedItem.ToString();
            p_Attr.TiShi = strTiShi;
            return null;
        }

        //添加或修改
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Picked once before the try, so the validation, server and exception paths all start
            // their message with the same mode-specific word.
            string strFail = IFXiuGai ? "修改失败" : "新增失败";
            try
            {
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    MessageHelper.BoxShow("项目内容管理|3", strFail + "\r\n" + strMsg, this.Location, this.Size, this);
                    return;
                }

                string strAttr = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_XinZeng>(p_Attr);
                // The sign is built from the raw credential values and then encoded like every
                // other argument.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_attr = JiaJieMi.EncodeStr(strAttr);

                string backMessage = string.Empty;
                if (IFXiuGai)
                {
                    // Both branches send the same six encoded arguments. Only the service method
                    // differs.
                    backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_SchoolProjectAttribute(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr));
                }
                else
                {
                    backMessage = ServicesAPI.Connect(proxy => proxy.XinZeng_SchoolProjectAttribute(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr));
                }

                // The reply counts as a failure if "ERROR:" appears anywhere in it. The text shown
                // skips the first "ERROR:".Length characters.
                if (backMessage.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow("项目内容管理|3", strFail + "\r\n" + backMessage.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }

                MessageHelper.BoxShow("项目内容管理|1", IFXiuGai ? "修改成功" : "添加成功", this.Location, this.Size, this);
                // Setting DialogResult before Close lets the caller tell a successful save apart
                // from a cancel or from closing after a failure.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only this exact channel-closed message is shown as a timeout hint. Any other
                // exception, including a null reply from Connect, gets the generic retry text.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("项目内容管理|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow("项目内容管理|3", strFail + ",请稍后重试", this.Location, this.Size, this);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // The same Close path as a successful save, but with Cancel, so the caller can skip
            // re-querying.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 样式
        /// <summary>
        /// Each hover pair swaps between a hover image and the original image. The add button's
        /// pair keys off IFXiuGai.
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
            this.btn_add.BackgroundImage = ImageHelper.GetImage(IFXiuGai ? "修改-悬停点击" : "添加-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage(IFXiuGai ? "修改-原" : "添加-原", "png");
        }
        #endregion
    }
}
