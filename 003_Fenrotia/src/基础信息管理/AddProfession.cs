/*
 * Collects a profession name, checks it, and sends it to a remote service as a `professional`
 * record tied to the current organization. The login values are read from `Global.Items` when the
 * form is built, and encoded once in `AddProfession_Load`. The OK handler reuses those encoded
 * values with every request, so it depends on Load having run first. The text box shows a
 * placeholder that the mouse handlers clear and restore. The service reply decides whether the
 * form shows an error and stays open, or reports success and closes.
 */
#region 编译器指令

#pragma warning disable 108, 114, 109, 456

#endregion

namespace Fenrotia.基础信息管理
{
    #region 引用命名空间

    using System;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Drawing;
    using Inbar.Core.Json;
    using AlviLio;
    using AlneDor.Helper;
    using FenrotiaSystemModel.Model;
    using Fenrotia.Properties;

    #endregion

    /// <summary>
    /// 新增专业
    /// </summary>
    public partial class AddProfession : Form
    {
        #region 数据元

        #region 变量

        /// <summary>
        /// 主界面返回信息
        /// </summary>
        public string backMessage = "";
        /// <summary>
        /// 该界面操作者
        /// </summary>
        public string OperateName = "";

        /// <summary>
        /// Passed with `point` to `MessageHelper.BoxShow` by `ShowTiShi`; both stay default-valued
        /// unless the caller sets them before showing the form.
        /// </summary>
        public System.Drawing.Size size = new System.Drawing.Size();

        public System.Drawing.Point point = new System.Drawing.Point();

        //当前登陆的用户名
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") == false ? "" : Global.Items["UserLogin"].ToString();
        //当前登陆用户密码
        private string strPassword = Global.Items.ContainsKey("Password") == false ? "" : Global.Items["Password"].ToString();
        //网卡Mac地址
        private string strMac = Global.Items.ContainsKey("Mac") == false ? "" : Global.Items["Mac"].ToString();
        //客户端程序版本号
        private string strClientVer = Global.Items.ContainsKey("ClientVer") == false ? "" : Global.Items["ClientVer"].ToString();
        //机构编码
        private string strOrganID = Global.Items.ContainsKey("OrganID") == false ? "" : Global.Items["OrganID"].ToString();

        /// <summary>
        /// Encoded copies of the sign and login values; they stay empty until `AddProfession_Load`
        /// fills them.
        /// </summary>
        string e_strSign = string.Empty;
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        string e_strClientVer = string.Empty;
        string e_strMac = string.Empty;

        /// <summary>
        /// Replaced by a fresh instance on each valid submit, so no field from an earlier attempt
        /// carries over.
        /// </summary>
        professional add_profess = new FenrotiaSystemModel.Model.professional();

        #endregion

        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public AddProfession()
        {
            InitializeComponent();
        }

        #endregion

        #region 系统事件

        /// <summary>
        /// 窗口-加载时
        /// </summary>
        private void AddProfession_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain values and only then encoded, while each other
            // value is encoded on its own.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            // The "-原" images are the normal button states that the MouseLeave handlers put back
            // after hover.
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string str_xinjian;
            lab_cuowu.Visible = false;

            // Trimming makes an all-space entry count as empty.
            string professionName = txt_Profession.Text.Trim();

            // A name equal to or containing the placeholder text is rejected as empty. Length
            // counts characters, so 16 Chinese characters pass and 17 fail.
            if (professionName.IsNullOrEmpty() || professionName.Contains("请输入专业名称"))
            {
                lab_cuowu.Text = "专业名称不能为空";
                lab_cuowu.Visible = true;
            }
            else if (professionName.Length > 16)
            {
                lab_cuowu.Text = "专业名称不能超过16个字符";
                lab_cuowu.Visible = true;
            }
            else
            {
                string jsonResult = string.Empty;

                add_profess = new professional();

                add_profess.OrganID = strOrganID;
                add_profess.ProfessionName = professionName;

                // The model is serialized with the data-contract JSON serializer and then encoded
                // before sending.
                String strTitle = JsonSerializer.DataContractJsonSerialize<professional>(add_profess);

                /***********接口加密**********/
                str_xinjian = JiaJieMi.EncodeStr(strTitle);

                // `ServicesAPI.Connect` runs the lambda against a service proxy and returns the
                // reply string used below.
                jsonResult = ServicesAPI.Connect(proxy => proxy.XinJian_Profession(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, str_xinjian));

                // Any reply containing "ERROR:" is a failure; the text after that prefix is shown
                // as message type "3", and the form stays open for correction.
                if (jsonResult.Contains("ERROR:"))
                {
                    ShowTiShi(jsonResult.Substring("ERROR:".Length), "3");

                    return;
                }
                else
                {
                    // On success a type "1" message is shown before the form closes.
                    ShowTiShi("新增成功", "1");
                    Close();
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The message title joins "专业管理" and the type code with '|'; the type defaults to "2".
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("专业管理|" + tishi, content
                    , this.point, this.size, this, false);
        }

        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Clears the placeholder on the first click and switches to black text; typed text is left
        /// untouched.
        /// </summary>
        private void txt_Profession_MouseDown(object sender, MouseEventArgs e)
        {
            if (txt_Profession.Text == "请输入专业名称")
            {
                txt_Profession.Text = string.Empty;
                txt_Profession.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Fires when the pointer leaves the box, not on focus loss; an empty box gets the gray
        /// placeholder back and focus moves to OK.
        /// </summary>
        private void txt_Profession_MouseLeave(object sender, EventArgs e)
        {
            if (txt_Profession.Text.IsNullOrEmpty())
            {
                txt_Profession.Text = "请输入专业名称";
                txt_Profession.ForeColor = Color.Gray;
                btn_ok.Focus();
            }
        }

        /// <summary>
        /// Focus starts on OK, so the text box does not open with its caret inside the placeholder.
        /// </summary>
        private void AddProfession_Shown(object sender, EventArgs e)
        {
            btn_ok.Focus();
        }

        private void AddProfession_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #endregion
    }
}
