/*
 * Runs a four-step password recovery on one form: confirm the account and email, check an emailed
 * code, set a new password, then show success. AjustUI switches steps by showing one of four
 * panels. Each step's button calls GetClentInfo with a step name, and it validates the input and
 * returns either an "ERROR:"-prefixed message or a success text. Sending stores the server's reply
 * in Global.Items["code"] and verifying compares the typed code with that entry, so a send must
 * come before a verify. The final step serializes p_InfoManagerAttributes_Pwd, which only the 设置密码
 * branch fills, and sends it with the credentials encoded in FindPassword_Load.
 */
using Inbar.Core.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;

namespace Fenrotia.基础信息管理
{
    public partial class FindPassword : Form
    {
        public string Title = "提示信息";
        public string backMessage = "";

        //成员变量
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// Like strUserLogin above, these fields are read once, when the form is built, from the
        /// shared Global.Items store. A missing key yields an empty string, and a missing
        /// MaxQueryNum yields 100.
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        //加接密的只读变量
        string e_strSign = null;
        /// <summary>
        /// FindPassword_Load fills these from the fields above through JiaJieMi.EncodeStr.
        /// btn_SetPwd_Click sends them unchanged, so they reflect Global.Items at load time, not
        /// the user name typed on step one.
        /// </summary>
        string e_strUserLogin = null;
        string e_strPassword = null;
        string e_strClientVer = null;
        string e_strMac = null;

        List<Register_ChaXunViewModel> courselist = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// Set to true after a successful code send and to false after a failed one.
        /// </summary>
        bool IFGetCode = false;

        /// <summary>
        /// p_Email and p_UserLogin are captured when a code is sent. btn_ToEmail_Click and the
        /// password step read them later, so they hold the last values that passed validation on
        /// step one.
        /// </summary>
        string p_Email = string.Empty;
        string p_Code = string.Empty;
        string p_UserLogin = string.Empty;
        /// <summary>
        /// Filled by the 设置密码 branch of GetClentInfo and serialized in btn_SetPwd_Click.
        /// </summary>
        InfoManagerAttributes_Pwd p_InfoManagerAttributes_Pwd = new InfoManagerAttributes_Pwd();

        public FindPassword()
        {
            InitializeComponent();
        }
        #region 窗体方法

        /// <summary>
        /// Encodes the stored credentials once for the final password call, loads the button images
        /// and opens on the first step. AjustUI runs after InitImage and overwrites the two panel
        /// backgrounds that InitImage set.
        /// </summary>
        private void FindPassword_Load(object sender, EventArgs e)
        {
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            AjustUI("确认账号");
        }

        /// <summary>
        /// Stretch layout makes each image fill its control's bounds. The button images set here
        /// are the "-原" versions that the MouseLeave handlers restore.
        /// </summary>
        private void InitImage()
        {
            pnl_Top.BackgroundImageLayout = ImageLayout.Stretch; btn_SendCode.BackgroundImageLayout = ImageLayout.Stretch;
            pnl_Content.BackgroundImageLayout = ImageLayout.Stretch; btn_ToEmail.BackgroundImageLayout = ImageLayout.Stretch;
            btn_back2.BackgroundImageLayout = ImageLayout.Stretch; btn_back2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_SetPwd.BackgroundImageLayout = ImageLayout.Stretch; btn_Back.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Login.BackgroundImageLayout = ImageLayout.Stretch; btn_YanZheng.BackgroundImageLayout = ImageLayout.Stretch;
            pnl_Top.BackgroundImage = ImageHelper.GetImage("21找回密码-确认账号1", "jpg");
            pnl_Content.BackgroundImage = ImageHelper.GetImage("32找回密码-重置成功2", "jpg");
            btn_back2.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
            btn_SetPwd.BackgroundImage = ImageHelper.GetImage("30找回密码-重置密码-确认重置-原", "png");
            btn_SendCode.BackgroundImage = ImageHelper.GetImage("22找回密码-确认账号-发送验证码-原", "png");
            btn_Login.BackgroundImage = ImageHelper.GetImage("立即登录-原", "png");
            btn_ToEmail.BackgroundImage = ImageHelper.GetImage("25找回密码-确认账号-跳转到邮箱-原", "png");
            btn_Back.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
            btn_YanZheng.BackgroundImage = ImageHelper.GetImage("27找回密码-安全验证-验证-原", "png");
        }

        /// <summary>
        /// 状态切换显示页面
        /// </summary>
        private void AjustUI(string Func)
        {
            // Only the 确认账号 case moves and resizes panels: it stacks panels one to three at
            // (263,213) with size 500x242. The other cases only toggle Visible, so they rely on
            // the call from FindPassword_Load having run first. An unknown step name changes
            // nothing.
            switch (Func)
            {
                case "确认账号":
                    pnl_Top.BackgroundImage = ImageHelper.GetImage("21找回密码-确认账号1", "jpg");
                    pnl_Content.BackgroundImage = ImageHelper.GetImage("21找回密码-确认账号2", "jpg");
                    pnl_One.Visible = true;
                    pnl_Second.Visible = false;
                    pnl_three.Visible = false;
                    pnl_Four.Visible = false;
                    pnl_One.Location = new Point(263, 213);
                    pnl_One.Size = new Size(500, 242);
                    pnl_Second.Location = new Point(263, 213);
                    pnl_Second.Size = new Size(500, 242);
                    pnl_three.Location = new Point(263, 213);
                    pnl_three.Size = new Size(500, 242);
                    pnl_Four.Location = new Point(396, 346);
                    pnl_Four.Size = new Size(200, 68);
                    break;
                case "安全验证":
                    pnl_Top.BackgroundImage = ImageHelper.GetImage("24找回密码-安全验证1", "jpg");
                    pnl_Content.BackgroundImage = ImageHelper.GetImage("24找回密码-安全验证2", "jpg");
                    pnl_One.Visible = false;
                    pnl_Second.Visible = true;
                    pnl_three.Visible = false;
                    pnl_Four.Visible = false;
                    break;
                case "重置密码":
                    pnl_Top.BackgroundImage = ImageHelper.GetImage("29找回密码-重置密码1", "jpg");
                    pnl_Content.BackgroundImage = ImageHelper.GetImage("29找回密码-重置密码2", "jpg");
                    pnl_One.Visible = false;
                    pnl_Second.Visible = false;
                    pnl_three.Visible = true;
                    pnl_Four.Visible = false;
                    break;
                case "重置成功":
                    pnl_Top.BackgroundImage = ImageHelper.GetImage("32找回密码-重置成功1", "jpg");
                    pnl_Content.BackgroundImage = ImageHelper.GetImage("32找回密码-重置成功2", "jpg");
                    pnl_One.Visible = false;
                    pnl_Second.Visible = false;
                    pnl_three.Visible = false;
                    pnl_Four.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// 数据获取和验证
        /// </summary>
        /// <param name="Func"></param>
        /// <returns></returns>
        private string GetClentInfo(string Func)
        {
            // Used for both password boxes: 6 to 12 word characters. For example, "abc_123" (7)
            // matches, while "abc12" (5) fails and "abc-1234" fails because '-' is not \w. In
            // .NET, \w also accepts non-ASCII letters.
            Regex checkPassword = new Regex(@"^\w{6,12}$");//只包含数字、字母、下划线且长度为六位到十二位
            Regex checkEmail = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
            Regex regDigit = new Regex(@"(^\d+$)");//一个或多个数字的正则表达式
            Regex regCard = new Regex(@"(^\d{18}$)|(^\d{15}$)");//常规15位、18位数字正则表达式
            Regex checkIDNumber = new Regex(@"^\w{6,12}$");
            // Every failure returns this prefix plus a reason. Callers detect errors with
            // Contains("ERROR:") and strip the prefix for display.
            string strInfo = "ERROR:";
            switch (Func)
            {
                case "发送验证码":
                    if (txtUserLogin.Text.Trim().IsNullOrEmpty()) { strInfo += "用户名不能为空"; return strInfo; }
                    if (txtEmail.Text.Trim().IsNullOrEmpty()) { strInfo += "邮箱不能为空"; return strInfo; }
                    if (!checkEmail.IsMatch(txtEmail.Text.Trim())) { strInfo += "邮箱格式不正确"; return strInfo; }
                    // Stored only after all three checks above pass.
                    p_Email = txtEmail.Text.Trim();
                    p_UserLogin = txtUserLogin.Text.Trim();
                    #region 发送验证码到IPV4:20181218

                    //获得验证码
                    #region 获得验证码

                    #region ※加接密
                    string code_Sign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(p_UserLogin, strPassword, strClientVer, strMac));
                    // Unlike the e_ fields set at load, the sign and user name here use the name
                    // typed on step one. Password, version and MAC still come from Global.Items.
                    string code_UserLogin = JiaJieMi.EncodeStr(p_UserLogin);
                    string code_Password = JiaJieMi.EncodeStr(strPassword);
                    string code_ClientVer = JiaJieMi.EncodeStr(strClientVer);
                    string code_Mac = JiaJieMi.EncodeStr(strMac);
                    string e_Email = JiaJieMi.EncodeStr(txtEmail.Text.Trim());
                    string e_Func = JiaJieMi.EncodeStr("登录");
                    #endregion

                    // The call returns a string. Text containing "ERROR:" is passed through as the
                    // error, and anything else is taken as the code itself.
                    var proxy = ServicesAPI.Connect(
                     (proxy1) => proxy1.GetCode(
                            code_Sign, code_UserLogin, code_Password,
                            code_ClientVer, code_Mac, e_Email, e_Func)
                    );
                    if (proxy.Contains("ERROR:"))
                    {
                        strInfo = proxy;
                    }
                    else
                    {
                        // Removing the old entry first means a repeat send replaces the earlier
                        // code.
                        if (Global.Items.ContainsKey("code"))
                        {
                            Global.Items.Remove("code");
                        }
                        Global.Items.Add("code", proxy);
                        strInfo = "验证码已发送到邮箱,请注意查看";
                    }

                    #endregion

                    #endregion
                    break;

                case "验证验证码":
                    if (txt_Code.Text.Trim().IsNullOrEmpty()) { strInfo += "验证码不能为空"; return strInfo; }
                    // Compares the trimmed input with the last code stored by a send. With no send
                    // yet, the stored side is empty, and because of the empty-input check above
                    // the comparison then always fails.
                    string str_Code = Global.Items.ContainsKey("code") ? Global.Items["code"].ToString() : "";
                    if (txt_Code.Text.Trim() != str_Code) { strInfo += "验证码错误，请重新输入"; return strInfo; }
                    strInfo = "验证成功";
                    break;
                case "设置密码":
                    // The checks run in order and stop at the first failure: new password present,
                    // new password matches the pattern, confirmation present, confirmation matches
                    // the pattern, then the two are equal.
                    if (txtNewPwd.Text.Trim().IsNullOrEmpty()) { strInfo += "请输入新密码"; return strInfo; }
                    if (!checkPassword.IsMatch(txtNewPwd.Text.Trim())) { strInfo += "密码格式输入错误"; return strInfo; }
                    if (txtSurePwd.Text.Trim().IsNullOrEmpty()) { strInfo += "请输入确认密码"; return strInfo; }
                    if (!checkPassword.IsMatch(txtSurePwd.Text.Trim())) { strInfo += "确认密码格式输入错误"; return strInfo; }
                    if (txtNewPwd.Text.Trim() != txtSurePwd.Text.Trim()) { strInfo += "新密码与确认密码不一致"; return strInfo; }
                    // UserLogin comes from step one, so this branch takes the name captured by the
                    // last successful send.
                    p_InfoManagerAttributes_Pwd.UserLogin = p_UserLogin;
                    p_InfoManagerAttributes_Pwd.NewPwd = txtNewPwd.Text.Trim();
                    p_InfoManagerAttributes_Pwd.NewPwd_Sure = txtSurePwd.Text.Trim();
                    strInfo = "成功";
                    break;
                default:

                    break;
            }
            return strInfo;
        }

        #endregion
        #region UI事件
        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SendCode_Click(object sender, EventArgs e)
        {
            // Moves to step two only after a successful send and the user pressing OK on the
            // message box. Any other result leaves step one showing.
            string strInfo = GetClentInfo("发送验证码");
            if (strInfo.Contains("ERROR:"))
            {
                // Substring drops the first six characters, the length of "ERROR:", which is where
                // GetClentInfo's own messages put the prefix.
                ShowTiShi(strInfo.Substring("ERROR:".Length), "找回密码", "3");
                IFGetCode = false;
            }
            else
            {
                IFGetCode = true;
                DialogResult result = MessageHelper.BoxShow("找回密码|1", strInfo, this.Location, this.Size, this);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    AjustUI("安全验证");
                }
            }
        }

        /// <summary>
        /// Joins the title and the second argument with '|' to form MessageHelper's first
        /// parameter; for example, the defaults give "找回密码|3".
        /// </summary>
        private void ShowTiShi(string content, string Title = "找回密码", string tishi = "3")
        {
            MessageHelper.BoxShow(Title + "|" + tishi, content, this.Location, this.Size, this);
        }
        /// <summary>
        /// Each MouseEnter/MouseLeave pair swaps between a "-悬停点击" image and a "-原" image of the
        /// same base name. The names must match resources that ImageHelper.GetImage can find.
        /// </summary>
        private void btn_SendCode_MouseEnter(object sender, EventArgs e)
        {
            btn_SendCode.BackgroundImage = ImageHelper.GetImage("22找回密码-确认账号-发送验证码-悬停点击", "png");
        }

        private void btn_SendCode_MouseLeave(object sender, EventArgs e)
        {
            btn_SendCode.BackgroundImage = ImageHelper.GetImage("22找回密码-确认账号-发送验证码-原", "png");
        }
        private void btn_ToEmail_MouseEnter(object sender, EventArgs e)
        {
            btn_ToEmail.BackgroundImage = ImageHelper.GetImage("25找回密码-确认账号-跳转到邮箱-悬停点击", "png");
        }

        private void btn_ToEmail_MouseLeave(object sender, EventArgs e)
        {
            btn_ToEmail.BackgroundImage = ImageHelper.GetImage("25找回密码-确认账号-跳转到邮箱-原", "png");
        }

        private void btn_Back_MouseEnter(object sender, EventArgs e)
        {
            btn_Back.BackgroundImage = ImageHelper.GetImage("上一步-悬停点击", "png");
        }

        private void btn_Back_MouseLeave(object sender, EventArgs e)
        {
            btn_Back.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
        }
        private void btn_YanZheng_MouseEnter(object sender, EventArgs e)
        {
            btn_YanZheng.BackgroundImage = ImageHelper.GetImage("27找回密码-安全验证-验证-悬停点击", "png");
        }

        private void btn_YanZheng_MouseLeave(object sender, EventArgs e)
        {
            btn_YanZheng.BackgroundImage = ImageHelper.GetImage("27找回密码-安全验证-验证-原", "png");
        }
        private void btn_SetPwd_MouseEnter(object sender, EventArgs e)
        {
            btn_SetPwd.BackgroundImage = ImageHelper.GetImage("30找回密码-重置密码-确认重置-悬停点击", "png");

        }

        private void btn_SetPwd_MouseLeave(object sender, EventArgs e)
        {
            btn_SetPwd.BackgroundImage = ImageHelper.GetImage("30找回密码-重置密码-确认重置-原", "png");

        }
        private void btn_Login_MouseEnter(object sender, EventArgs e)
        {
            btn_Login.BackgroundImage = ImageHelper.GetImage("立即登录-悬停点击", "png");
        }

        private void btn_Login_MouseLeave(object sender, EventArgs e)
        {
            btn_Login.BackgroundImage = ImageHelper.GetImage("立即登录-原", "png");
        }

        private void btn_ToEmail_Click(object sender, EventArgs e)
        {
            try
            {
                string str = "http://mail." + new System.Net.Mail.MailAddress(p_Email).Host;
                System.Diagnostics.Process.Start("IExplore.exe", str);
            }
            catch (Exception ex)
            {
                // Only this exact message text gets the reconnect hint. Here Title is "3", so the
                // box receives "3|3". Every other exception shows the generic failure.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("跳转到邮箱失败", "找回密码", "3");
                }
            }
        }

        /// <summary>
        /// Returns to step one without clearing the fields or the stored code.
        /// </summary>
        private void btn_Back_Click(object sender, EventArgs e)
        {
            AjustUI("确认账号");
        }

        private void btn_YanZheng_Click(object sender, EventArgs e)
        {
            string strInfo = GetClentInfo("验证验证码");
            if (strInfo.Contains("ERROR:"))
            {
                ShowTiShi(strInfo.Substring("ERROR:".Length), "找回密码", "3");
            }
            else
            {
                DialogResult result = MessageHelper.BoxShow("找回密码|1", strInfo, this.Location, this.Size, this);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    AjustUI("重置密码");
                }
            }
        }
        /// <summary>
        /// Shared by all three 返回登录页 links, so the form can be closed from any step.
        /// </summary>
        private void btn_ToLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }

        private void linkLabel1_MouseEnter(object sender, EventArgs e)
        {
            this.linkLabel1.ForeColor = Color.FromArgb(1, 107, 255);
        }

        private void linkLabel1_MouseLeave(object sender, EventArgs e)
        {
            this.linkLabel1.ForeColor = Color.Black;
        }
        private void btn_ToLogin_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ToLogin.ForeColor = Color.FromArgb(1, 107, 255);

        }

        private void btn_ToLogin_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ToLogin.ForeColor = Color.Black;
        }
        private void btn_ToLogin2_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ToLogin2.ForeColor = Color.FromArgb(246, 162, 115);
        }
        private void btn_ToLogin2_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ToLogin2.ForeColor = Color.Black;
        }

        /// <summary>
        /// Goes back from the password step to code entry; the typed passwords stay in their boxes.
        /// </summary>
        private void btn_back2_Click(object sender, EventArgs e)
        {
            AjustUI("安全验证");
        }

        private void btn_SetPwd_Click(object sender, EventArgs e)
        {
            string strInfo = GetClentInfo("设置密码");
            if (strInfo.Contains("ERROR:"))
            {
                ShowTiShi(strInfo.Substring("ERROR:".Length), "找回密码", "3");
            }
            else
            {
                // p_InfoManagerAttributes_Pwd holds the user name and both password entries set by
                // the validation just above.
                string strInfoManagerAttributes_Pwd = JsonSerializer.DataContractJsonSerialize(p_InfoManagerAttributes_Pwd);

                //加接密
                string e_attrXiuGai = JiaJieMi.EncodeStr(strInfoManagerAttributes_Pwd);

                // The sign and credentials are the ones encoded in FindPassword_Load. Only the
                // serialized attribute payload reflects this step's input.
                var proxy = ServicesAPI.Connect((proxy1 => proxy1.XiuGai_PwdInfo(
                         e_strSign, e_strUserLogin, e_strPassword,
                         e_strClientVer, e_strMac, e_attrXiuGai)));

                if (proxy.Contains("ERROR:"))
                {
                    // Here the prefix is found with IndexOf, so any text before "ERROR:" is
                    // dropped as well.
                    MessageHelper.BoxShow("找回密码|3", proxy.Substring(proxy.IndexOf("ERROR:") + "ERROR:".Length), this.Location, this.Size, this);
                }
                else if (proxy.Contains("XinXi:"))
                {
                    // Success requires "XinXi:" in the reply. A reply with neither marker shows
                    // nothing and stays on this step.
                    DialogResult result = MessageHelper.BoxShow("找回密码|1", "修改成功", this.Location, this.Size, this);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        AjustUI("重置成功");
                    }
                }

            }
        }

        /// <summary>
        /// The final step's button only closes the form.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
        #region 窗体拖动时不闪烁代码
        protected override CreateParams CreateParams
        {
            get
            {
                // With this extended style, the window and its child controls paint in one
                // double-buffered pass, which keeps moving the form from flickering.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;//WS_EX_COMPOSITED 
                return cp;
            }
        }

        #endregion

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void FindPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {

            }
        }

    }
}
