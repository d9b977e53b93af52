/*
 * Edits the name of one professional record. The caller passes the current record as JSON in
 * backMessage, and the placement for message boxes in point and size, before showing the form. On
 * Load the stored login values are encoded, and the record is deserialized so its ID and old name
 * are kept. The OK handler validates the new name, then sends the encoded new record and the
 * encoded old name to the service. It either shows the service error or reports success and
 * closes. Cancel closes without any service call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;
using Inbar.Core.Json;

namespace Fenrotia.基础信息管理
{
    public partial class XiuGaiProfession : Form
    {
        #region 变量定义
        /// <summary>
        /// Read from Global.Items when the form is constructed, each falling back to an empty
        /// string if its key is missing; later changes to Global.Items are not seen.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// Encoded forms of the values above, plus the sign, filled in by Load and passed to the
        /// service by the OK handler.
        /// </summary>
        string e_strSign = string.Empty;
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        string e_strClientVer = string.Empty;
        string e_strMac = string.Empty;
        public string backMessage = "";
        public string OperateName = "";
        public Size size = new System.Drawing.Size();
        public Point point = new System.Drawing.Point();

        /// <summary>
        /// Record loaded from backMessage. It supplies the ProfessionID and the old name for the
        /// update, and stays a new instance when backMessage is empty.
        /// </summary>
        professional professional = new professional();

        #endregion

        #region 消息
        public XiuGaiProfession()
        {
            InitializeComponent();
        }

        private void XiuGaiProfession_Load(object sender, EventArgs e)
        {
            // The sign is computed from the plain values and then encoded like the others;
            // btn_ok_Click sends these fields, so Load must run first.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            if (!backMessage.IsNullOrEmpty())
            {
                professional = JsonSerializer.DataContractJsonDeserialize<professional>(backMessage);
                txt_Profession.Text = professional.ProfessionName;
            }
        }
        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }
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
        /// <summary>
        /// 取消
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Clears any earlier error before validating the trimmed name.
            lab_cuowu.Visible = false;
            String profession = txt_Profession.Text.Trim();
            if (profession.IsNullOrEmpty())
            {
                lab_cuowu.Text = "专业名称不能为空";
                lab_cuowu.Visible = true;
                return;
            }
            // The limit counts characters, not bytes: a 16-character name passes and a
            // 17-character one is rejected.
            if (profession.Length > 16)
            {
                lab_cuowu.Text = "专业名称不能超过16个字符";
                lab_cuowu.Visible = true;
                return;
            }
            string backMessage = string.Empty;
            // A new object is sent carrying only the organization, the new name and the old ID;
            // the loaded record keeps the old name, which is sent as its own argument.
            professional professional = new professional();
            professional.OrganID = strOrganID;
            professional.ProfessionName = profession;
            professional.ProfessionID = this.professional.ProfessionID;
            string sendStr = JsonSerializer.DataContractJsonSerialize<professional>(professional);

            string str_xinjian = JiaJieMi.EncodeStr(sendStr);
            string str_OldName = JiaJieMi.EncodeStr(this.professional.ProfessionName);

            backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_Profession(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, str_xinjian,str_OldName));
            // Any reply containing "ERROR:" keeps the form open and shows the text after its first
            // six characters at level 3.
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // Success is announced before closing, and the message box is placed by point and
                // size rather than by this form's own position.
                ShowTiShi("修改成功", "1");
                 this.Close();
            }
        }
        /// <summary>
        /// 显示错误提示窗体
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tishi">1(成功),2(警告),3(错误)</param>
        private void ShowTiShi(String content, String tishi = "2")
        {
            MessageHelper.BoxShow("专业管理|" + tishi, content, this.point, this.size, this, false);
        }

        private void XiuGaiProfession_Shown(object sender, EventArgs e)
        {
            btn_ok.Focus();
        }

        private void XiuGaiProfession_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }
        #endregion
    }
}
