/*
 * Shows the logged-in student's details for confirmation, using credentials and settings read from
 * Global.Items when the form is constructed. On Load the handler fills the labels it already
 * knows, picks the hint text and calls InitStudentInfo. InitStudentInfo encodes the credentials,
 * calls GetUserInfo through ServicesAPI and fills the remaining labels from the first returned
 * record. Failures are stored in strErrorInfo rather than shown at once, and the Shown handler
 * displays them after the form is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlneDor.Helper;
using AlneDor.ViewModels;
using Inbar.Core.Json;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 学生登录后的信息确认：显示登录学生的注册信息（GetUserInfo），确定后返回 DialogResult.OK 进入主界面。
    /// </summary>
    public partial class StudentInfo : Form
    {
        #region 登录信息
        /// <summary>
        /// These initializers run at construction, so Global.Items must already hold the values
        /// before the form is created. A missing key yields an empty string.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        //学生学号（学籍号）
        private string strStuNo = Global.Items.ContainsKey("StuNo") ? Global.Items["StuNo"].ToString() : "";
        //是否允许学生修改信息
        private string strIFXiuGai = Global.Items.ContainsKey("IFXiuGaiStudentInfo") ? Global.Items["IFXiuGaiStudentInfo"].ToString() : "否";
        #endregion

        //页面初始化失败时的提示
        private string strErrorInfo = string.Empty;

        public StudentInfo()
        {
            InitializeComponent();
        }

        private void StudentInfo_Load(object sender, EventArgs e)
        {
            lab_UserLogin.Text = strUserLogin;
            lab_StuNo.Text = strStuNo;
            // Only the exact value "是" selects the self-edit hint. The default "否" and any other
            // value show the contact-administrator text.
            if (strIFXiuGai == "是")
            {
                lab_TiShi.Text = "请核对您的信息。如有错误，可进入系统后在“信息修改”中修改。";
            }
            else
            {
                lab_TiShi.Text = "请核对您的信息。如有错误，请联系学校管理员修改。";
            }
            InitStudentInfo();
        }

        /// <summary>
        /// 获取登录学生的信息
        /// </summary>
        private void InitStudentInfo()
        {
            try
            {
                // The sign is built from the plain values and only then encoded. The other
                // arguments are each encoded on their own.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);

                string backmessage = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));
                // For example, "ERROR:用户不存在" stores "用户不存在". The prefix length is cut from the
                // start of the string even if the marker appears later.
                if (backmessage.Contains("ERROR:"))
                {
                    strErrorInfo = backmessage.Substring("ERROR:".Length);
                    return;
                }
                if (backmessage.Trim().Length == 0)
                {
                    strErrorInfo = "未查询到学生信息";
                    return;
                }
                // Surrounding whitespace is trimmed first, then NUL characters at either end,
                // before the JSON is deserialized.
                List<UserInfoViewModel> userModel = JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backmessage.Trim().Trim('\0'));
                if (userModel == null || userModel.Count == 0)
                {
                    strErrorInfo = "未查询到学生信息";
                    return;
                }
                UserInfoViewModel u = userModel[0];
                lab_Name.Text = u.Name;
                if (!string.IsNullOrEmpty(u.IDNumber))
                {
                    // The student number from Global.Items stays on the label unless the server
                    // returns a non-empty IDNumber.
                    lab_StuNo.Text = u.IDNumber;
                }
                lab_School.Text = u.School;
                lab_Phase.Text = u.Phase;
                // With Grade "2021" and Class "3" the label reads "2021级3班". An empty part drops
                // its suffix as well.
                lab_Class.Text = (string.IsNullOrEmpty(u.Grade) ? "" : u.Grade + "级") + (string.IsNullOrEmpty(u.Class) ? "" : u.Class + "班");
            }
            catch (Exception)
            {
                // A failure partway through leaves any labels already filled with their new
                // values.
                strErrorInfo = "获取学生信息失败";
            }
        }

        private void StudentInfo_Shown(object sender, EventArgs e)
        {
            // strErrorInfo is set only on failure, so the message box appears only then.
            if (strErrorInfo != "")
            {
                MessageHelper.BoxShow("学生信息|3", strErrorInfo, this.Location, this.Size, this, false);
            }
        }

        //确定，进入系统
        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
