/*
 * Runs the sign-in window. On load it fills the account and password boxes from Cache.xml and
 * loads server configuration into the shared Global.Items dictionary. If an EID is stored, it asks
 * the server whether that EID is bound and, when a user comes back, signs in without input. Manual
 * sign-in goes through GetClientInfo, which picks a server request from LogInType, stores the
 * returned user fields and a per-user configuration in Global.Items, and returns whether the
 * caller may go on. After a successful sign-in, AddUserLoginToConfig writes the account back to
 * the local XML files, this form hides, and Main runs modally; a Cancel result closes this form,
 * while any other result shows it again. AjustUI swaps between the account, student-number and
 * e-platform layouts, and the remaining handlers keep placeholder text, hover images and side
 * dialogs in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Inbar.Core.Json;
using AlneDor.Attributes;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;


namespace Fenrotia
{
    public partial class UserLogin : Form
    {
        /// <summary>
        /// Native caret calls: the caret is hidden while a box shows its gray placeholder and shown
        /// again once the user clicks or tabs into it.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);

        /// <summary>
        /// Codes passed to AjustUI to pick a layout; PAGELOAD and PASSWORD both show the account
        /// boxes, but only PAGELOAD also moves the hidden student-number boxes and the e-platform
        /// panel into place.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0; //默认页面
        private const int UI_CODE_PASSWORD = 1; //帐号登录
        private const int UI_CODE_EMAIL = 2;    //学籍号登录
        private const int UI_CODE_E = 3;    //e平台登录

        /// <summary>
        /// These values are read from Global.Items once, when the form is constructed, and an
        /// absent key gives an empty string; later writes to Global.Items, such as those from
        /// GetGlobalVariables_Config, do not reach these fields. The first four feed
        /// JiaJieMi.GetSign and travel with every server request.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 when the configuration has no MaxQueryNum entry.
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// Compared later against "是" and "否" to tag the login function as inner or outer network;
        /// any other value adds no tag.
        /// </summary>
        private string InnerIPState = Global.Items.ContainsKey("InnerIPState") ? Global.Items["InnerIPState"].ToString() : "";
        private string strEID = Global.Items.ContainsKey("EID") ? Global.Items["EID"].ToString() : "";
        /// <summary>
        /// Set by btn_getcode_Click to record whether the last code request succeeded.
        /// </summary>
        private bool IFGetCode = false;                //是否获取验证码

        /// <summary>
        /// Key that btn_userlogin_ok_Click hands to GetClientInfo; AjustUI writes it every time the
        /// layout changes, so it always names the mode currently on screen.
        /// </summary>
        public string LogInType = "";       //登录方式

        /// <summary>
        /// Set to true just before this form closes because Main returned Cancel.
        /// </summary>
        private bool MainClose = false;
        public UserLogin()
        {
            // Designer setup must run first, because every other member here touches controls that
            // it creates.
            InitializeComponent();
        }

        //加载
        private void UserLogin_Load(object sender, EventArgs e)
        {
            // Images are set before anything that can fail, so the buttons are drawn even when the
            // cache read below closes the form.
            InitImage();

            //获取缓存数据
            try
            {
                // Cache.xml must sit beside the executable and contain
                // Cache/UserLogin/strUserLogin and Cache/UserLogin/Password; a missing file or
                // node throws here, and the catch below closes the form.
                string appPath = Application.StartupPath;

                appPath += "\\Cache.xml";

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(appPath);

                XmlNode xn = xmldoc.SelectSingleNode("Cache/UserLogin/strUserLogin");
                string UserLogin = xn.InnerText;
                // Only a non-empty cached name replaces the placeholder and switches the text to
                // black.
                if (UserLogin != "")
                {
                    text_userlogin_name.ForeColor = Color.Black;
                    text_userlogin_name.Text = UserLogin;
                }

                XmlNode xn1 = xmldoc.SelectSingleNode("Cache/UserLogin/Password");
                //密码按当前用户加密保存（ProtectedData）；解不开时（旧的明文、别的用户）不填
                string Password = xn1.InnerText;
                try { Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Password), null, DataProtectionScope.CurrentUser)); } catch { Password = ""; }
                // A recovered password is masked and ticks the remember box, so the next
                // AddUserLoginToConfig keeps storing it.
                if (Password != "")
                {
                    text_userlogin_pwd.ForeColor = Color.Black;
                    text_userlogin_pwd.Text = Password;
                    text_userlogin_pwd.PasswordChar = '*';
                    cb_IFPwd.Checked = true;

                }
            }
            catch
            {
                // Leaving the form at this point means none of the configuration or auto-login
                // steps below run.
                ShowTiShi("缺失Cache.xml文件，请重新安装本软件", "用户登录", "3");

                Close();
                return;
            }


            // The default layout is applied only after the cache read, so the name and password
            // boxes already hold any cached values when they are made visible.
            AjustUI(UI_CODE_PAGELOAD);
            // The hover handlers are attached here in code; they swap the sign-in button image by
            // control name.
            btn_userlogin_ok.MouseEnter += new EventHandler(btn_MouseEnter);
            btn_userlogin_ok.MouseLeave += new EventHandler(btn_MouseLeave);

            //EID自动登录 s

            try
            {
                //获取签名
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                // Before anyone signs in, the signature and credentials come from the form-level
                // fields, not from the text boxes; the user argument "-1" asks for configuration
                // with no user known yet.
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_strUser = "-1";
                string backMessage = ServicesAPI.Connect(proxy => proxy.GetGlobalVariables_Config(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strUser, "1"));

                // The server reports failure inside the reply with an "ERROR:" prefix. Network
                // messages are shown with the prefix cut off, while any other error is replaced
                // with a fixed text. Returning here also skips the EID auto-login.
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "用户登录", "3");
                        return;

                    }
                    else
                    {
                        ShowTiShi("服务器配置文件读取失败", "用户登录", "3");
                        return;
                    }

                }

                //获取全局参数表信息

                GetGlobalVariables_Config(backMessage);



                // The label text comes from the configuration just loaded and is then centred: x =
                // (form width − label width) / 2, so a 600-pixel form and a 200-pixel label give x
                // = 200.
                lab_zhichi.Text = Global.Items.ContainsKey("ShowInfo") ? Global.Items["ShowInfo"].ToString() : "技术支持：";
                lab_zhichi.Location = new Point((this.Width - lab_zhichi.Width) / 2, lab_zhichi.Location.Y);
            }
            catch (Exception ex)
            {
                // Exceptions are told apart by matching the localized channel-closed message text;
                // every other exception gets the general failure prompt, and the method then goes
                // on to the auto-login attempt.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "用户登录", "2");
                }
                else
                {
                    ShowTiShi("用户登录失败，请稍后重试", "用户登录", "2");
                }

            }

            //自动登录
            if (!strEID.IsNullOrEmpty())
            {
                // Auto-login is attempted only when the configuration step did not return early
                // and an EID was present at construction.
                try
                {
                    string e_strEID = JiaJieMi.EncodeStr(strEID);
                    // IFBindEID replies with "ERROR:..." on failure, an empty string when the EID
                    // has no bound account, or the bound user as JSON.
                    string backMessage = ServicesAPI.Connect(proxy => proxy.IFBindEID(e_strEID));

                    if (backMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "用户登录", "3");
                        return;
                    }

                    // When the reply is empty, nothing happens and the user stays on the sign-in
                    // screen.
                    if (backMessage != "")
                    {
                        user u = JsonSerializer.DataContractJsonDeserialize<user>(backMessage);

                        //账号与密码的赋值

                        text_userlogin_name.ForeColor = Color.Black;
                        // The boxes are filled before ToMainForm runs, so they already hold this
                        // account when Main returns and the form is shown again.
                        text_userlogin_name.Text = u.UserLogin;

                        text_userlogin_pwd.ForeColor = Color.Black;
                        text_userlogin_pwd.Text = u.Password;
                        text_userlogin_pwd.PasswordChar = '*';
                        cb_IFPwd.Checked = true;

                        // ToMainForm is called from inside the Load handler and blocks there until
                        // Main closes.
                        ToMainForm(u);
                    }
                    else
                    {

                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "用户登录", "2");
                    }
                    else
                    {
                        ShowTiShi("用户登录失败，请稍后重试", "用户登录", "2");
                    }
                }
            }
            else
            {
                //不处理
            }
            //EID自动登录 e
        }

        /// <summary>
        /// Copies the user into Global.Items, saves the account locally and runs Main. The
        /// Global.Items writes match those GetClientInfo makes after a manual login, but this path
        /// does not fetch per-user configuration and does not show StudentInfo. Each key is removed
        /// before it is added, so it is held once with the newest value.
        /// </summary>
        private void ToMainForm(user user)
        {
            //用户信息保存

            //身份证号码
            if (Global.Items.ContainsKey("IDnumber1"))
            {
                Global.Items.Remove("IDnumber1");
                // A null IDnumber1 is stored as an empty string; the other user fields below are
                // stored as they arrive.
                Global.Items.Add("IDnumber1", user.IDnumber1 == null ? "" : user.IDnumber1);
            }
            else
                Global.Items.Add("IDnumber1", user.IDnumber1 == null ? "" : user.IDnumber1);

            //账号
            if (Global.Items.ContainsKey("UserLogin"))
            {
                Global.Items.Remove("UserLogin");
            }
            Global.Items.Add("UserLogin", user.UserLogin);


            //登录密码
            if (Global.Items.ContainsKey("Password"))
            {
                Global.Items.Remove("Password");
            }
            Global.Items.Add("Password", user.Password);

            //角色ID
            if (Global.Items.ContainsKey("RoleID"))
            {
                Global.Items.Remove("RoleID");
            }
            Global.Items.Add("RoleID", user.RoleID);

            //教育阶段学制（一年级上学期）
            if (Global.Items.ContainsKey("Term"))
            {
                Global.Items.Remove("Term");
            }
            // Grade and Term are joined into one value, so a grade of "一年级" and a term of "上学期"
            // give "一年级上学期".
            Global.Items.Add("Term", user.Grade + user.Term);

            //用户真实姓名
            if (Global.Items.ContainsKey("UserName"))
            {
                Global.Items.Remove("UserName");
            }
            Global.Items.Add("UserName", user.Name);


            //去除系统管理员与省管理员的
            if (user.RoleID != "r005")
            {
                //组织机构ID
                if (Global.Items.ContainsKey("OrganID"))
                {
                    Global.Items.Remove("OrganID");
                }
                Global.Items.Add("OrganID", user.OrganID);
            }

            // Class, Grade and SectionID are refreshed only for roles r004 and r007; other roles
            // keep whatever values these keys already held.
            if (user.RoleID == "r004" || user.RoleID == "r007")
            {
                //学校班级
                if (Global.Items.ContainsKey("Class"))
                {
                    Global.Items.Remove("Class");
                }
                Global.Items.Add("Class", user.Class);

                //学校年级
                if (Global.Items.ContainsKey("Grade"))
                {
                    Global.Items.Remove("Grade");
                }
                Global.Items.Add("Grade", user.Grade);

                //学校学制
                if (Global.Items.ContainsKey("SectionID"))
                {
                    Global.Items.Remove("SectionID");
                }
                Global.Items.Add("SectionID", user.SectionID);
            }

            // The student number is taken from IDnumber, not from IDnumber1, which was stored
            // above under its own key.
            if (user.RoleID == "r004")
            {
                //学生学号
                if (Global.Items.ContainsKey("StuNo"))
                {
                    Global.Items.Remove("StuNo");
                }
                Global.Items.Add("StuNo", user.IDnumber);
            }

            // AddUserLoginToConfig reads Global.Items["UserLogin"] and ["Password"], so it has to
            // run after those keys are set above.
            AddUserLoginToConfig();

            this.Hide();

            Main form1 = new Main();
            // ShowDialog blocks until Main closes, and its result decides whether the sign-in
            // window closes or comes back.
            DialogResult result = form1.ShowDialog();

            // Cancel from Main ends the application's sign-in window; MainClose records that this
            // close came from Main.
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                MainClose = true;
                Close();

            }
            else
            {
                // The Ignore and Retry branches do nothing, so every result other than Cancel
                // simply shows this window again.
                if (result == System.Windows.Forms.DialogResult.Ignore) //修改密码返回Ignore
                {


                }
                if (result == System.Windows.Forms.DialogResult.Retry) //忘记登录返回Retry
                {

                }

                this.Show();
            }

        }

        //初始化默认图片
        private void InitImage()
        {
            //最小化
            btn_Min.BackgroundImage = ImageHelper.GetImage("2登录界面-小化-原", "png");
            //关闭
            btn_Close.BackgroundImage = ImageHelper.GetImage("1登录界面-关闭-原", "png");
            //主背景
            this.BackgroundImage = ImageHelper.GetImage("40用户名登录", "jpg");
            //登录
            btn_userlogin_ok.BackgroundImage = ImageHelper.GetImage("39-登录-原", "png");
            //e平台登录
            btn_E.BackgroundImage = ImageHelper.GetImage("青岛教育e平台-原", "png");
        }

        /// <summary>
        /// Sets which input boxes and panels are visible, picks the matching background and tab
        /// images, and records the chosen mode in LogInType for the next sign-in click.
        /// </summary>
        private void AjustUI(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_PAGELOAD: //默认
                    {
                        text_userlogin_name.Visible = true;
                        // The student-number boxes are moved onto the account boxes' positions, so
                        // switching modes swaps them in place.
                        text_xuejilogin_name.Location = text_userlogin_name.Location;
                        text_xuejilogin_name.Visible = false;

                        text_userlogin_pwd.Visible = true;
                        text_xuejilogin_pwd.Location = text_userlogin_pwd.Location;
                        text_xuejilogin_pwd.Visible = false;

                        

                        // pnl_E is given panel_kong's position and size, so the e-platform panel
                        // covers exactly the area it replaces.
                        pnl_E.Location = panel_kong.Location;
                        pnl_E.Size = panel_kong.Size;

                        panel_kong.Visible = true;
                        pnl_E.Visible = false;

                        pic_User.BackgroundImage = ImageHelper.GetImage("十个一账号登录-悬停", "png");
                        this.BackgroundImage = ImageHelper.GetImage("登录-1", "jpg");

                        LogInType = "用户名登录";

                        pic_E.BackgroundImage = ImageHelper.GetImage("e平台登录-原", "png");
                    }
                    break;
                // Unlike PAGELOAD, this case does not reposition controls; it relies on the
                // load-time call having already placed them.
                case UI_CODE_PASSWORD: //用户账户登录
                    {

                        text_userlogin_name.Visible = true;

                        text_xuejilogin_name.Visible = false;

                        text_userlogin_pwd.Visible = true;
                        text_xuejilogin_pwd.Visible = false;

                        panel_kong.Visible = true;
                        pnl_E.Visible = false;

                        pic_User.BackgroundImage = ImageHelper.GetImage("十个一账号登录-悬停", "png");
                        this.BackgroundImage = ImageHelper.GetImage("登录-1", "jpg");

                        LogInType = "用户名登录";

                        pic_E.BackgroundImage = ImageHelper.GetImage("e平台登录-原", "png");
                    }
                    break;
                // This case changes only the text boxes and images; panel_kong, pnl_E and pic_E
                // keep whatever state the previous mode left.
                case UI_CODE_EMAIL: //学籍号登录
                    {
                        text_userlogin_name.Visible = false;

                        text_xuejilogin_name.Visible = true;

                        text_userlogin_pwd.Visible = false;
                        text_xuejilogin_pwd.Visible = true;

                        pic_User.BackgroundImage = ImageHelper.GetImage("42用户名登录-原", "png");
                        this.BackgroundImage = ImageHelper.GetImage("41学籍号登录", "jpg");

                        LogInType = "学籍号登录";

                        pic_xueji.BackgroundImage = ImageHelper.GetImage("45学籍号登录-点击", "png");
                    }
                    break;
                // Only the panels and images change here; the text boxes keep whatever visibility
                // the previous mode set.
                case UI_CODE_E: //e平台登录
                    panel_kong.Visible = false;
                    pnl_E.Visible = true;
                    pic_User.BackgroundImage = ImageHelper.GetImage("十个一账号登录-原", "png");
                    this.BackgroundImage = ImageHelper.GetImage("登录-2", "jpg");
                    LogInType = "e平台账号登录";

                    pic_E.BackgroundImage = ImageHelper.GetImage("e平台登录-悬停点击", "png");

                    break;

            }
        }

        //登录模式选择
        private void btnclick(object sender, EventArgs e)
        {
            // One handler serves the mode buttons and dispatches on the control Name; names not
            // listed do nothing.
            Button bt = sender as Button;
            switch (bt.Name)
            {
                case "btn_password":
                    AjustUI(UI_CODE_PAGELOAD);

                    break;
                case "btn_email":
                    AjustUI(UI_CODE_EMAIL);


                    break;
            }
        }

        //登录按钮悬停事件
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // Shared by the sign-in style PictureBoxes. The Load handler wires it to
            // btn_userlogin_ok, and any sender whose name is not listed keeps its image.
            PictureBox bt = sender as PictureBox;
            switch (bt.Name)
            {
                case "btn_userlogin_ok":
                    bt.BackgroundImage = ImageHelper.GetImage("38-登录-悬停点击", "png");
                    break;
                case "btn_email_ok":
                    bt.BackgroundImage = ImageHelper.GetImage("38-登录-悬停点击", "png");
                    break;
                case "btn_getcode":
                    bt.BackgroundImage = ImageHelper.GetImage("38-登录-悬停点击", "png");
                    break;
            }
        }

        //登录按钮离开事件
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            // Mirror of btn_MouseEnter, restoring the resting image for the same three names.
            PictureBox bt = sender as PictureBox;
            switch (bt.Name)
            {
                case "btn_userlogin_ok":
                    bt.BackgroundImage = ImageHelper.GetImage("39-登录-原", "png");
                    break;
                case "btn_email_ok":
                    bt.BackgroundImage = ImageHelper.GetImage("39-登录-原", "png");
                    break;
                case "btn_getcode":
                    bt.BackgroundImage = ImageHelper.GetImage("39-登录-原", "png");
                    break;
            }
        }

        //与服务器通信
        private bool GetClientInfo(string Func)
        {
            // Performs the server call named by Func. It returns false after showing a prompt when
            // input is missing or the server reports an error, and true otherwise. Login results
            // are copied into Global.Items before returning.
            string backMessage = string.Empty;

            switch (Func)
            {
                // Requests a verification code. The reply is kept in Global.Items under "code",
                // replacing any earlier one.
                case "获取验证码":
                    //获取签名
                    string e_strSign1 = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string e_strUserLogin1 = JiaJieMi.EncodeStr(strUserLogin);
                    string e_strPassword1 = JiaJieMi.EncodeStr(strPassword);
                    string e_strClientVer1 = JiaJieMi.EncodeStr(strClientVer);
                    string e_strMac1 = JiaJieMi.EncodeStr(strMac);
                    string e_Email1 = JiaJieMi.EncodeStr("");
                    string e_Func1 = JiaJieMi.EncodeStr("登录");

                    backMessage = ServicesAPI.Connect(proxy => proxy.GetCode(e_strSign1, e_strUserLogin1, e_strPassword1, e_strClientVer1, e_strMac1, e_Email1, e_Func1));

                    if (backMessage.Contains("ERROR:"))
                    {
                        // Substring(6) cuts off the six characters of "ERROR:".
                        ShowTiShi(backMessage.Substring(6), "用户登录", "3");
                        return false;
                    }

                    if (Global.Items.ContainsKey("code"))
                    {
                        Global.Items.Remove("code");
                    }
                    Global.Items.Add("code", backMessage);
                    //验证码已发送到邮箱,请注意查看
                    ShowTiShi("验证码已发送到邮箱,请注意查看", "用户登录", "1");
                    break;
                case "用户名登录":
                    // A box still holding its placeholder counts as empty. Because the check uses
                    // Contains, any entry that includes the placeholder phrase is also rejected.
                    if (text_userlogin_name.Text.Trim().IsNullOrEmpty() || text_userlogin_name.Text.Contains("请输入用户名"))
                    {
                        ShowTiShi("请输入用户名", "用户登录", "2");
                        return false;
                    }
                    if (text_userlogin_pwd.Text.Trim().IsNullOrEmpty() || text_userlogin_pwd.Text.Contains("请输入密码"))
                    {
                        ShowTiShi("请输入密码", "用户登录", "2");
                        return false;
                    }

                    //获取签名
                    string e_strSign2 = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string e_strUserLogin2 = JiaJieMi.EncodeStr(strUserLogin);
                    string e_strPassword2 = JiaJieMi.EncodeStr(strPassword);
                    string e_strClientVer2 = JiaJieMi.EncodeStr(strClientVer);
                    string e_strMac2 = JiaJieMi.EncodeStr(strMac);
                    string e_name2 = JiaJieMi.EncodeStr(text_userlogin_name.Text.Trim());
                    string e_pwd2 = JiaJieMi.EncodeStr(text_userlogin_pwd.Text.Trim());

                    // The network tag is appended to the function name sent to the server, so
                    // "用户名登录" becomes "用户名登录#内网" or "用户名登录#外网"; the result still contains "登录" for
                    // the check below.
                    if (InnerIPState == "是")
                    {
                        Func += "#内网";
                    }
                    else if (InnerIPState == "否")
                    {
                        Func += "#外网";
                    }

                    string e_Func2 = JiaJieMi.EncodeStr(Func);
                    // In this mode the attribute object is sent with its default values; only the
                    // student-number mode fills in an EID.
                    EPlatAttribute attr = new EPlatAttribute();

                    string str = JsonSerializer.DataContractJsonSerialize<EPlatAttribute>(attr);
                    string e_attr = JiaJieMi.EncodeStr(str);
                    backMessage = ServicesAPI.Connect(proxy => proxy.userLogin(e_strSign2, e_strUserLogin2, e_strPassword2, e_strClientVer2, e_strMac2, e_name2, e_pwd2, e_Func2, e_attr));

                    break;
                case "学籍号登录":
                    if (text_xuejilogin_name.Text.Trim().IsNullOrEmpty() || text_xuejilogin_name.Text.Contains("请输入学籍号"))
                    {
                        ShowTiShi("请输入学籍号", "用户登录", "2");
                        return false;
                    }
                    if (text_xuejilogin_pwd.Text.Trim().IsNullOrEmpty() || text_xuejilogin_pwd.Text.Contains("请输入密码"))
                    {
                        ShowTiShi("请输入密码", "用户登录", "2");
                        return false;
                    }

                    //获取签名
                    string e_strSign4 = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string e_strUserLogin4 = JiaJieMi.EncodeStr(strUserLogin);
                    string e_strPassword4 = JiaJieMi.EncodeStr(strPassword);
                    string e_strClientVer4 = JiaJieMi.EncodeStr(strClientVer);
                    string e_strMac4 = JiaJieMi.EncodeStr(strMac);
                    string e_name4 = JiaJieMi.EncodeStr(text_xuejilogin_name.Text.Trim());
                    string e_pwd4 = JiaJieMi.EncodeStr(text_xuejilogin_pwd.Text.Trim());
                    string e_Func4 = JiaJieMi.EncodeStr(Func);

                    EPlatAttribute attr4 = new EPlatAttribute();

                    //EID
                    string EID = Global.Items.ContainsKey("EID") ? Global.Items["EID"].ToString() : "";
                    attr4.EID = EID;

                    string str4 = JsonSerializer.DataContractJsonSerialize<EPlatAttribute>(attr4);
                    string e_attr4 = JiaJieMi.EncodeStr(str4);

                    backMessage = ServicesAPI.Connect(proxy => proxy.userLogin(e_strSign4, e_strUserLogin4, e_strPassword4, e_strClientVer4, e_strMac4, e_name4, e_pwd4, e_Func4, e_attr4));
                    break;
            }

            // Only login functions, including those with a network suffix, reach this block, and
            // only when a reply arrived; "获取验证码" has no "登录" and skips it.
            if (Func.Contains("登录") && backMessage != "")
            {

                if (backMessage.Contains("ERROR:"))
                {

                    ShowTiShi(backMessage.Substring(6), "用户登录", "3");

                    return false;
                }
                // At this point the reply is expected to be the user as JSON, since error replies
                // returned above.
                user u = JsonSerializer.DataContractJsonDeserialize<user>(backMessage);

                //身份证号码
                if (Global.Items.ContainsKey("IDnumber1"))
                {
                    Global.Items.Remove("IDnumber1");
                    Global.Items.Add("IDnumber1", u.IDnumber1 == null ? "" : u.IDnumber1);
                }
                else
                    Global.Items.Add("IDnumber1", u.IDnumber1 == null ? "" : u.IDnumber1);


                //获取签名
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                // The second configuration request names the signed-in account, encoded; values
                // returned for this user overwrite those loaded at startup.
                string e_strUser = JiaJieMi.EncodeStr(u.UserLogin);
                string backMessage1 = ServicesAPI.Connect(proxy => proxy.GetGlobalVariables_Config(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strUser, "1"));

                // Same error handling as at load, but here a failure rejects the login even though
                // the user record was already read.
                if (backMessage1.Contains("ERROR:"))
                {
                    if (backMessage1.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage1.Substring("ERROR:".Length), "用户登录", "3");
                        return false;

                    }
                    else
                    {
                        ShowTiShi("服务器配置文件读取失败", "用户登录", "3");
                        return false;
                    }

                }

                //获取全局参数表信息

                GetGlobalVariables_Config(backMessage1);


                //用户信息保存
                //账号
                if (Global.Items.ContainsKey("UserLogin"))
                {
                    Global.Items.Remove("UserLogin");
                }
                // The user fields below are stored with the same rules as in ToMainForm.
                Global.Items.Add("UserLogin", u.UserLogin);


                //登录密码
                if (Global.Items.ContainsKey("Password"))
                {
                    Global.Items.Remove("Password");
                }
                Global.Items.Add("Password", u.Password);

                //角色ID
                if (Global.Items.ContainsKey("RoleID"))
                {
                    Global.Items.Remove("RoleID");
                }
                Global.Items.Add("RoleID", u.RoleID);

                //教育阶段学制（一年级上学期）
                if (Global.Items.ContainsKey("Term"))
                {
                    Global.Items.Remove("Term");
                }
                Global.Items.Add("Term", u.Grade + u.Term);

                //用户真实姓名
                if (Global.Items.ContainsKey("UserName"))
                {
                    Global.Items.Remove("UserName");
                }
                Global.Items.Add("UserName", u.Name);


                //去除系统管理员与省管理员的
                if (u.RoleID != "r005")
                {
                    //组织机构ID
                    if (Global.Items.ContainsKey("OrganID"))
                    {
                        Global.Items.Remove("OrganID");
                    }
                    Global.Items.Add("OrganID", u.OrganID);
                }
                if (u.RoleID == "r004" || u.RoleID == "r007")
                {
                    //学校班级
                    if (Global.Items.ContainsKey("Class"))
                    {
                        Global.Items.Remove("Class");
                    }
                    Global.Items.Add("Class", u.Class);

                    //学校年级
                    if (Global.Items.ContainsKey("Grade"))
                    {
                        Global.Items.Remove("Grade");
                    }
                    Global.Items.Add("Grade", u.Grade);

                    //学校学制
                    if (Global.Items.ContainsKey("SectionID"))
                    {
                        Global.Items.Remove("SectionID");
                    }
                    Global.Items.Add("SectionID", u.SectionID);
                }

                if (u.RoleID == "r004")
                {
                    //学生学号
                    if (Global.Items.ContainsKey("StuNo"))
                    {
                        Global.Items.Remove("StuNo");
                    }
                    Global.Items.Add("StuNo", u.IDnumber);
                }
            }

            // Reached after a successful login or code request, and also when Func matched no
            // case, since backMessage then stays empty.
            return true;
        }


        //获取GetGlobalVariables_Config赋值
        private void GetGlobalVariables_Config(string backMessage)
        {

            // Merges a JSON list of name/value pairs into Global.Items. A blank reply changes
            // nothing, and each pair replaces an existing key of the same name, so a name repeated
            // in the list ends with its last value.
            if (backMessage.Trim().Length > 0)
            {

                List<configinfodetail> cfgList = JsonSerializer.DataContractJsonDeserialize<List<configinfodetail>>(backMessage);

                foreach (configinfodetail item in cfgList)
                {
                    if (Global.Items.ContainsKey(item.ConfigName))
                    {
                        Global.Items.Remove(item.ConfigName);
                        Global.Items.Add(item.ConfigName, item.ConfigValue);
                    }
                    else
                    {
                        Global.Items.Add(item.ConfigName, item.ConfigValue);
                    }


                }


            }

        }



        //用户登录
        private void btn_userlogin_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // By the time GetClientInfo returns true, Global.Items already holds the user, so
                // the save below can read the account from it.
                if (GetClientInfo(LogInType))
                {
                    AddUserLoginToConfig();

                    string RoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

                    // Role r004 must first confirm StudentInfo with OK before Main opens; any
                    // other StudentInfo result returns straight to the sign-in window.
                    if (RoleID == "r004")
                    {
                        this.Hide();
                        //学生注册界面信息
                        Fenrotia.基础信息管理.StudentInfo form1 = new 基础信息管理.StudentInfo();
                        DialogResult result1 = form1.ShowDialog();

                        if (result1 == System.Windows.Forms.DialogResult.OK)
                        {
                            Main form = new Main();

                            DialogResult result = form.ShowDialog();

                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                MainClose = true;
                                Close();

                            }
                            else
                            {
                                if (result == System.Windows.Forms.DialogResult.Ignore) //修改密码返回Ignore
                                {


                                }
                                if (result == System.Windows.Forms.DialogResult.Retry) //忘记登录返回Retry
                                {

                                }
                                this.Show();
                            }

                        }
                        else
                        {
                            this.Show();
                        }

                    }
                    else
                    {
                        this.Hide();

                        Main form = new Main();
                        DialogResult result = form.ShowDialog();

                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            MainClose = true;
                            Close();

                        }
                        else
                        {
                            if (result == System.Windows.Forms.DialogResult.Ignore) //修改密码返回Ignore
                            {


                            }
                            if (result == System.Windows.Forms.DialogResult.Retry) //忘记登录返回Retry
                            {

                            }
                            this.Show();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // This call matches the overload with a bool, so the box is titled with the system
                // name and uses icon code "3", unlike the other two prompts, which use the short
                // title.
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信") || (ex.Message.Contains("无法连接")))
                {
                    ShowTiShi("尊敬的用户，现在服务器人数较多，停机维护数分钟，请您先退出软件，重新登录后使用会更加流畅。谢谢您的合作",
                        "3", false);
                }
                else if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "用户登录", "3");
                }
                else
                {
                    ShowTiShi("登录失败,请稍后重试", "用户登录", "3");
                }
            }
        }

        //保存UserLogin
        private void AddUserLoginToConfig()
        {
            // Writes the signed-in account to Cache.xml and Tenoneconfig.xml. Both files must
            // already exist with the expected nodes; otherwise an exception reaches the caller's
            // catch.
            string appPath = string.Empty;

            string appPath1 = Application.StartupPath;

            appPath = appPath1 + "\\Cache.xml";

            // FileAttributes.ToString lists the set flags, such as "ReadOnly, Archive", so the
            // text search finds the flag. Setting Normal then clears every attribute, not only
            // ReadOnly.
            if (File.GetAttributes(appPath).ToString().IndexOf("ReadOnly") != -1)
            {
                File.SetAttributes(appPath, FileAttributes.Normal);
            }

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(appPath);

            XmlNode xn = xmldoc.SelectSingleNode("Cache/UserLogin/strUserLogin");

            // Global.Items["UserLogin"] must already be set, which GetClientInfo or ToMainForm
            // does before this is called.
            xn.InnerText = Global.Items["UserLogin"].ToString();

            if (cb_IFPwd.Checked)
            {
                XmlNode xn1 = xmldoc.SelectSingleNode("Cache/UserLogin/Password");
                // The password is protected with DPAPI for the current Windows user and then
                // Base64-encoded, the reverse of the decoding in the Load handler.
                xn1.InnerText = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Global.Items["Password"].ToString()), null, DataProtectionScope.CurrentUser));
            }
            else
            {
                XmlNode xn1 = xmldoc.SelectSingleNode("Cache/UserLogin/Password");
                // With the remember box unticked, the stored password is cleared, so the next load
                // leaves the password box empty.
                xn1.InnerText = "";
            }


            xmldoc.Save(appPath);



            string appPath2 = Application.StartupPath;
            string appPath3 = appPath2;
            appPath3 = appPath2 + "\\Tenoneconfig.xml";

            if (File.GetAttributes(appPath3).ToString().IndexOf("ReadOnly") != -1)
            {
                File.SetAttributes(appPath3, FileAttributes.Normal);
            }

            XmlDocument xmldoc1 = new XmlDocument();
            xmldoc1.Load(appPath3);

            // Only the first UserLogin element in the file is updated, wherever it sits in the
            // document.
            xmldoc1.GetElementsByTagName("UserLogin")[0].InnerText = Global.Items["UserLogin"].ToString();

            xmldoc1.Save(appPath3);
        }

        //获取短信验证码
        private void btn_getcode_Click(object sender, EventArgs e)
        {
            // Only the outcome is stored here; the code itself was saved to Global.Items by
            // GetClientInfo.
            if (GetClientInfo("获取验证码"))
            {
                IFGetCode = true;
            }
            else
            {
                IFGetCode = false;
            }
        }

        private void btn_useremail_ok_Click(object sender, EventArgs e)
        {
            // Whatever Main returns, the sign-in window is shown again afterwards.
            if (GetClientInfo("邮箱登录"))
            {
                this.Hide();
                Main form = new Main();
                form.ShowDialog(this);

                this.Show();

            }
        }





        /// <summary>
        /// Registration runs as a dialog owned by this form, which is hidden until it closes.
        /// </summary>
        private void labe_register_Click(object sender, EventArgs e)
        {
            this.Hide();
            Fenrotia.基础信息管理.UserRegister form = new 基础信息管理.UserRegister();
            form.ShowDialog(this);
            this.Show();
        }

        /// <summary>
        /// Checks one field's text and shows its own prompt on the first failed rule. The text is
        /// trimmed, emptiness is checked when IFEmpty is true, and the length is capped unless
        /// Length is -1, so with the default of 32 a 33-character value fails. Type then adds a
        /// format rule.
        /// </summary>
        private bool CheckInfo(string Name, string Content, bool IFEmpty = true, int Length = 32, string Type = "")
        {
            Content = Content.Trim();
            if (IFEmpty)
            {
                if (string.IsNullOrEmpty(Content))
                {
                    ShowTiShi("请输入" + Name, "用户登录", "2");

                    return false;
                }
            }

            if (Length != -1)
            {
                if (Content.Length > Length)
                {
                    ShowTiShi(Name + "长度不能超过" + Length + "位", "用户登录", "2");

                    return false;
                }
            }



            if (Type != "")
            {
                switch (Type)
                {
                    case "邮箱":

                        Regex re = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
                        if (!re.IsMatch(Content))
                        {
                            ShowTiShi(Name + "格式有误，请重新输入", "用户登录", "3");

                            return false;
                        }


                        break;
                    case "电话":
                        // Requires at least one character and only digits; "0532 1" fails because
                        // of the space.
                        Regex rts = new Regex(@"(^\d+$)");
                        if (!rts.IsMatch(Content))
                        {
                            ShowTiShi(Name + "应为纯数字，请重新输入", "用户登录", "3");

                            return false;
                        }
                        break;
                    case "身份证号":

                        // Only exactly 15 or exactly 18 digits pass; a 17-digit value, or any
                        // value with a letter, fails.
                        Regex rt = new Regex(@"(^\d{18}$)|(^\d{15}$)");
                        if (!rt.IsMatch(Content))
                        {
                            ShowTiShi(Name + "格式有误，请重新输入", "用户登录", "3");

                            return false;
                        }


                        break;
                }


            }

            return true;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // The confirm box offers Cancel; choosing it keeps the window open.
            DialogResult result = ShowTiShi("确定要退出吗?", "2", true);

            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // DialogResult is set to Cancel before closing, so whoever opened this form sees the
            // close as a cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            // Shared by the close and minimize buttons; when the mouse leaves, the resting image
            // comes back.
            Button bt = sender as Button;
            switch (bt.Name)
            {
                case "btn_Close":
                    btn_Close.BackgroundImage = ImageHelper.GetImage("1登录界面-关闭-原", "png");
                    break;
                case "btn_Min":
                    btn_Min.BackgroundImage = ImageHelper.GetImage("2登录界面-小化-原", "png");
                    break;
            }
        }

        private void btn_Close_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove rather than MouseEnter sets the hover image, so it is reapplied on every
            // move over the button.
            Button bt = sender as Button;
            switch (bt.Name)
            {
                case "btn_Close":
                    btn_Close.BackgroundImage = ImageHelper.GetImage("1登录界面-关闭-悬停点击", "png");
                    break;
                case "btn_Min":
                    btn_Min.BackgroundImage = ImageHelper.GetImage("2登录界面-小化-悬停点击", "png");
                    break;
            }
        }

        private void lab_FindPwd_MouseEnter(object sender, EventArgs e)
        {
            // Hover colour for the link label; MouseLeave restores the darker blue.
            lab_FindPwd.ForeColor = Color.FromArgb(134, 182, 249); ;
        }

        private void lab_FindPwd_MouseLeave(object sender, EventArgs e)
        {
            lab_FindPwd.ForeColor = Color.FromArgb(1, 107, 255);
        }

        private void lab_FindPwd_Click(object sender, EventArgs e)
        {
            // The find-password dialog is owned by this form, which stays hidden until it closes.
            this.Hide();
            Fenrotia.基础信息管理.FindPassword form = new 基础信息管理.FindPassword();
            form.ShowDialog(this);
            this.Show();

        }

        private void labe_register_MouseEnter(object sender, EventArgs e)
        {
            labe_register.ForeColor = Color.FromArgb(134, 182, 249); ;
        }

        private void labe_register_MouseLeave(object sender, EventArgs e)
        {
            labe_register.ForeColor = Color.FromArgb(1, 107, 255);
        }




        //显示提示口
        private DialogResult ShowTiShi(string Content, string tishi = "2", bool IFCancel = false)
        {
            // The title has the form "system name |code", and MessageHelper uses the code after
            // "|" to pick the icon. The box is placed from this form's location and size, and
            // IFCancel adds a Cancel choice whose result is returned.
            return MessageHelper.BoxShow("青岛市促进中小学生全面发展\"十个一\"项目管理系统 |" + tishi, Content, this.Location, this.Size, this, IFCancel);
        }

        private void text_userlogin_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the password box starts sign-in. Sender and args are null,
            // which the click handler never reads.
            if (e.KeyChar == (char)13)
            {
                btn_userlogin_ok_Click(null, null);
            }
        }

        private void text_code_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter in the code box runs the email sign-in handler.
                btn_useremail_ok_Click(null, null);
            }
        }

        /// <summary>
        /// 3为惊叹号
        /// </summary>
        private void ShowTiShi(string content, string Title = "用户登录", string tishi = "3")
        {
            // Void overload with a caller-chosen title, "用户登录" by default; calls passing three
            // strings land here rather than on the DialogResult overload.
            MessageHelper.BoxShow(Title + "|" + tishi, content, this.Location, this.Size, this, false);
        }


        private void text_userlogin_name_MouseDown(object sender, MouseEventArgs e)
        {
            // A placeholder box is cleared and switched to black only while it still shows the
            // placeholder, so real text is never wiped by a click.
            if (text_userlogin_name.Text == "请输入用户名")
            {
                ShowCaret(text_userlogin_name.Handle);
                text_userlogin_name.Text = string.Empty;
                text_userlogin_name.ForeColor = Color.Black;

            }
        }



        private void text_userlogin_name_Leave(object sender, EventArgs e)
        {
            // When the box is left empty, the gray placeholder comes back and the caret is hidden,
            // which the MouseDown handler reverses.
            if (text_userlogin_name.Text.IsNullOrEmpty())
            {
                HideCaret(text_userlogin_name.Handle);
                text_userlogin_name.Text = "请输入用户名";
                text_userlogin_name.ForeColor = Color.Gray;
            }
        }


        private void text_userlogin_pwd_MouseDown(object sender, MouseEventArgs e)
        {
            if (text_userlogin_pwd.Text == "请输入密码")
            {
                ShowCaret(text_userlogin_pwd.Handle);
                text_userlogin_pwd.Text = string.Empty;
                text_userlogin_pwd.ForeColor = Color.Black;
                text_userlogin_pwd.PasswordChar = '*';

            }
        }

        /// <summary>
        /// Fires on the mouse leaving the box, not on focus loss. PasswordChar is reset to '\0' so
        /// the placeholder reads as plain text instead of asterisks.
        /// </summary>
        private void text_userlogin_pwd_MouseLeave(object sender, EventArgs e)
        {
            if (text_userlogin_pwd.Text.IsNullOrEmpty())
            {
                HideCaret(text_userlogin_pwd.Handle);
                text_userlogin_pwd.PasswordChar = '\0';
                text_userlogin_pwd.Text = "请输入密码";
                text_userlogin_pwd.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Covers keyboard focus, such as Tab, the way the MouseDown handler covers clicks.
        /// </summary>
        private void text_userlogin_pwd_Enter(object sender, EventArgs e)
        {
            if (text_userlogin_pwd.Text == "请输入密码")
            {
                ShowCaret(text_userlogin_pwd.Handle);
                text_userlogin_pwd.Text = string.Empty;
                text_userlogin_pwd.ForeColor = Color.Black;
                text_userlogin_pwd.PasswordChar = '*';

            }
        }

        /// <summary>
        /// Shown fires after Load, so the notice check can read ServerNoticeInfo from the
        /// configuration Load fetched.
        /// </summary>
        private void UserLogin_Shown(object sender, EventArgs e)
        {
            //保证焦点不再登录控件上
            btn_userlogin_ok.Focus();

            ServerNoiceShow();
        }
        /// <summary>
        /// Clicking the account tab uses PASSWORD, which, unlike PAGELOAD, leaves control positions
        /// as they are.
        /// </summary>
        private void pic_User_Click(object sender, EventArgs e)
        {
            AjustUI(UI_CODE_PASSWORD);
        }

        private void pic_xueji_Click(object sender, EventArgs e)
        {
            AjustUI(UI_CODE_EMAIL);
        }

        private void pic_User_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pic_User_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pic_xueji_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pic_xueji_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same placeholder handling as the account name box, with the student-number prompt.
        /// </summary>
        private void text_xuejilogin_name_Leave(object sender, EventArgs e)
        {
            if (text_xuejilogin_name.Text.IsNullOrEmpty())
            {
                HideCaret(text_xuejilogin_name.Handle);
                text_xuejilogin_name.Text = "请输入学籍号";
                text_xuejilogin_name.ForeColor = Color.Gray;
            }
        }

        private void text_xuejilogin_name_MouseDown(object sender, MouseEventArgs e)
        {
            if (text_xuejilogin_name.Text == "请输入学籍号")
            {
                ShowCaret(text_xuejilogin_name.Handle);
                text_xuejilogin_name.Text = string.Empty;
                text_xuejilogin_name.ForeColor = Color.Black;

            }
        }
        /// <summary>
        /// Enter in the student-number password box uses the same sign-in handler; LogInType
        /// decides which request is sent.
        /// </summary>
        private void text_xuejilogin_pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btn_userlogin_ok_Click(null, null);
            }
        }

        private void text_xuejilogin_pwd_MouseDown(object sender, MouseEventArgs e)
        {
            if (text_xuejilogin_pwd.Text == "请输入密码")
            {
                ShowCaret(text_xuejilogin_pwd.Handle);
                text_xuejilogin_pwd.Text = string.Empty;
                text_xuejilogin_pwd.ForeColor = Color.Black;
                text_xuejilogin_pwd.PasswordChar = '*';

            }
        }

        /// <summary>
        /// Same placeholder handling as text_userlogin_pwd_MouseLeave.
        /// </summary>
        private void text_xuejilogin_pwd_MouseLeave(object sender, EventArgs e)
        {
            if (text_xuejilogin_pwd.Text.IsNullOrEmpty())
            {
                HideCaret(text_xuejilogin_pwd.Handle);
                text_xuejilogin_pwd.PasswordChar = '\0';
                text_xuejilogin_pwd.Text = "请输入密码";
                text_xuejilogin_pwd.ForeColor = Color.Gray;
            }
        }

        private void lab_Regist_Video_Click(object sender, EventArgs e)
        {
            // The tutorial is an executable in the video folder under the application directory;
            // when it is missing, the user is prompted instead of an exception being thrown.
            string appPath = Application.StartupPath;
            appPath += "\\video\\注册教程.exe";
            if (!File.Exists(appPath))
            {
                ShowTiShi("缺少视频教程文件，请联系技术支持人员", "2", false);
                return;
            }

            Process.Start(appPath);

        }

        /// <summary>
        /// Keyboard-focus counterpart of text_xuejilogin_pwd_MouseDown.
        /// </summary>
        private void text_xuejilogin_pwd_Enter(object sender, EventArgs e)
        {
            if (text_xuejilogin_pwd.Text == "请输入密码")
            {
                ShowCaret(text_xuejilogin_pwd.Handle);
                text_xuejilogin_pwd.Text = string.Empty;
                text_xuejilogin_pwd.ForeColor = Color.Black;
                text_xuejilogin_pwd.PasswordChar = '*';

            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void UserLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }
        /// <summary>
        /// Decides whether to show the server notice from ServerNoticeInfo and the NoticeState node
        /// in Cache.xml. It shows the notice when the node is missing, when the node's text
        /// contains "未勾选", or when the stored part after the first '#' differs from the server text
        /// before its first '#'. For example, stored "x#A" and server "B#..." compare "A" with "B",
        /// and the notice is shown.
        /// </summary>
        private void ServerNoiceShow()
        {
            string ServerNoticeInfo = Global.Items.ContainsKey("ServerNoticeInfo") ? Global.Items["ServerNoticeInfo"].ToString() : "";
            //公告通知
            if (ServerNoticeInfo != "")
            {
                string appPath = string.Empty;

                string appPath1 = Application.StartupPath;

                appPath = appPath1 + "\\Cache.xml";

                // Same read-only clearing as in AddUserLoginToConfig, done before the file may be
                // saved below.
                if (File.GetAttributes(appPath).ToString().IndexOf("ReadOnly") != -1)
                {
                    File.SetAttributes(appPath, FileAttributes.Normal);
                }

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(appPath);

                //是否有公告通知
                XmlNode xn = xmldoc.SelectSingleNode("Cache/UserLogin/NoticeState");
                bool IFXingZhengAdd = false;

                //不存在，增加
                if (xn == null)
                {
                    XmlNode xn1 = xmldoc.SelectSingleNode("Cache/UserLogin");
                    // An empty NoticeState node is added and saved, so the next run finds it; xn
                    // is still null in this run, so the notice is shown below.
                    xn1.AppendChild(xmldoc.CreateElement("NoticeState"));


                    xmldoc.Save(appPath);
                }
                else
                {
                    // A stored value without '#' is not compared, so it causes a display only when
                    // it contains "未勾选".
                    if(xn.InnerText.Contains("#"))
                    {
                        //存在
                        //查找内容是否相同
                        string content = xn.InnerText.Split('#')[1];
                        string content1 = ServerNoticeInfo.Split('#')[0];
                        if (content != content1)
                        {
                            IFXingZhengAdd = true;
                        }
                    }
                    

                }

                if ((xn == null || xn.InnerText.Contains("未勾选") ) || IFXingZhengAdd )
                {
                    if (ServerNoticeInfo != "")
                    {
                        // The "维护通知&" prefix becomes the heading once ShowTiShiNew splits the
                        // text.
                        ShowTiShiNew("维护通知&" + ServerNoticeInfo, "2", false);
                    }

                }


            }
        }

        //新样式，根据&分割头部标题同时在首行增加提示内容，区别为非行政通知的提示内容
        private DialogResult ShowTiShiNew(string content, string tishi = "2", bool Ifcancel = false)
        {
            // Same as the DialogResult ShowTiShi, but with no space before "|" in the title.
            return MessageHelper.BoxShow("青岛市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, content, this.Location, this.Size, this, Ifcancel);
        }

        private void pic_E_Click(object sender, EventArgs e)
        {
            // Switches to the e-platform layout, where the sign-in step is done through btn_E.
            AjustUI(UI_CODE_E);
        }

        private void btn_E_MouseEnter(object sender, EventArgs e)
        {
            btn_E.BackgroundImage = ImageHelper.GetImage("青岛教育e平台-悬停", "png");
        }



        private void btn_E_MouseLeave(object sender, EventArgs e)
        {
            btn_E.BackgroundImage = ImageHelper.GetImage("青岛教育e平台-原", "png");
        }

        private void btn_E_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the e-platform authorization page in the default browser through OpenUrl;
                // the prompt appears only if an exception gets past OpenUrl.
                OpenUrl("https://www.eplatform.example/eduauth/oauth/authorize?client_id=YOUR_CLIENT_ID&redirect_uri=https://www.eplatform.example/yxpt/ac/sgy-bind-middle&response_type=code", true);
            }
            catch (Exception)
            {

                ShowTiShi("打开e平台网站失败，请稍后重试或者直接在浏览器中打开", "3", false);
            }
        }


        /// <summary>
        /// Finds the default browser from the command stored under HKCR\http\shell\open\command and
        /// starts it with the URL as its argument. For a command such as "\"C:\B\b.exe\" %1",
        /// Split('"') gives "", "C:\B\b.exe" and " %1", and index 1 is the executable path. Any
        /// exception, including a command without quotes, falls back to letting the shell open the
        /// URL, and false is returned only when that also throws.
        /// </summary>
        public bool OpenUrl(string url, bool openInNewWindow)
        {
            try
            {
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command", false);
                if (regKey != null)
                {

                    string filePath = ((string)regKey.GetValue(null, null)).Split('"')[1];
                    // Both branches start the same executable with the URL; only the new-window
                    // branch returns from inside the try.
                    if (openInNewWindow)
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = filePath;
                        proc.StartInfo.Arguments = url;
                        proc.Start();
                        return true;
                    }
                    else
                    {
                        Process.Start(filePath, url);
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    Process.Start(url);
                    return true;
                }
                catch (Exception)
                {
                    return false;

                }
            }

            return true;
        }

    }
}
