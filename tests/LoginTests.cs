/*
 * Checks login and the service protocol: UI login through Client.Login, a direct student-number
 * login call, refusal of wrong credentials, an empty user name and a bad sign, saving a remembered
 * password, and registration that needs an email code. UI steps run in Ui.Run, whose dialogs
 * object collects every message shown. The remembered-password test writes Cache.xml and
 * Tenoneconfig.xml next to the test executable and puts both files back as they were in a finally
 * block.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 登录（UserLogin）与服务协议
    /// </summary>
    [Collection("server")]
    public class LoginTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit start the shared server before these tests; no test here
        /// uses it.
        /// </summary>
        public LoginTests(ServerFixture server)
        {
        }

        [Fact]
        public void SeededAdministratorLogsIn()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("admin", "123456"));
                Assert.Empty(dialogs.Messages);
                // A successful login stores the user and role in Global.Items, which other tests
                // read for their service calls.
                Assert.Equal("admin", Global.Items["UserLogin"]);
                Assert.Equal("r006", Global.Items["RoleID"]);
            });
        }

        [Fact]
        public void StudentNumberLoginGivesTheStudent()
        {
            // This call is made without logging in, so the sign is built from an empty user and
            // password.
            string sign = JiaJieMi.GetSign("", "", "1.0.0.0", "0A1B2C3D4E5F").EncodeStr();
            // After the usual five arguments come the student number, its password, the login mode
            // "学籍号登录" and a serialized default EPlatAttribute.
            string answer = ServicesAPI.Connect(p => p.userLogin(sign, "".EncodeStr(), "".EncodeStr(), "1.0.0.0".EncodeStr(), "0A1B2C3D4E5F".EncodeStr(),
                "S2024001".EncodeStr(), "123456".EncodeStr(), "学籍号登录".EncodeStr(), JsonSerializer.DataContractJsonSerialize(new AlneDor.Attributes.EPlatAttribute()).EncodeStr()));
            user u = answer.DataContractJsonDeserialize<user>();
            // Logging in by student number answers with the student's own login and the role r004.
            Assert.Equal("student", u.UserLogin);
            Assert.Equal("r004", u.RoleID);
        }

        [Theory]
        [InlineData("admin", "654321")]
        [InlineData("nobody", "123456")]
        public void WrongPasswordOrUnknownUserIsRefused(string name, string password)
        {
            Ui.Run(dialogs =>
            {
                Assert.False(Client.Login(name, password));
                // Both cases fail with exactly one message.
                Assert.Single(dialogs.Messages);
            });
        }

        [Fact]
        public void EmptyUserNameShowsItsMessage()
        {
            Ui.Run(dialogs =>
            {
                Assert.False(Client.Login("", "123456"));
                Assert.Equal("请输入用户名", dialogs.Messages.Single());
            });
        }

        [Fact]
        public void RememberedPasswordIsNotKeptPlainAndFillsTheNextStart()
        {
            // UserLogin 读写 exe 旁的 Cache.xml、Tenoneconfig.xml：测试进程的 exe 旁没有时先放上，测完还原（原先没有的删掉）
            string cache = Path.Combine(Application.StartupPath, "Cache.xml"), config = Path.Combine(Application.StartupPath, "Tenoneconfig.xml");
            // Keeps the current contents, or null when the file does not exist.
            string oldCache = File.Exists(cache) ? File.ReadAllText(cache) : null, oldConfig = File.Exists(config) ? File.ReadAllText(config) : null;
            try
            {
                // A file is created only when none existed; these minimal files give the form the
                // nodes it expects.
                if (oldCache == null) File.WriteAllText(cache, "<Cache><UserLogin><strUserLogin></strUserLogin><Password></Password></UserLogin></Cache>");
                if (oldConfig == null) File.WriteAllText(config, "<fenrotiaConfig><UserLogin></UserLogin></fenrotiaConfig>");
                Ui.Run(dialogs =>
                {
                    using (UserLogin form = new UserLogin())
                    {
                        Client.Field<TextBox>(form, "text_userlogin_name").Text = "admin";
                        Client.Field<TextBox>(form, "text_userlogin_pwd").Text = "123456";
                        Client.Field<CheckBox>(form, "cb_IFPwd").Checked = true;
                        // GetClientInfo with "用户名登录" must succeed, after which
                        // AddUserLoginToConfig saves the remembered login.
                        Assert.True((bool)Client.Invoke(form, "GetClientInfo", "用户名登录"));
                        Client.Invoke(form, "AddUserLoginToConfig");
                    }
                    XmlDocument saved = new XmlDocument();
                    saved.Load(cache);
                    // The saved password must be neither empty nor the plain text typed in.
                    Assert.NotEqual("", saved.SelectSingleNode("Cache/UserLogin/Password").InnerText);
                    Assert.NotEqual("123456", saved.SelectSingleNode("Cache/UserLogin/Password").InnerText);

                    // Showing a new form runs its load, which must fill in the plain password
                    // again and tick the remember box.
                    UserLogin next = new UserLogin();
                    next.Show();
                    Assert.Equal("123456", Client.Field<TextBox>(next, "text_userlogin_pwd").Text);
                    Assert.True(Client.Field<CheckBox>(next, "cb_IFPwd").Checked);
                });
            }
            finally
            {
                // Files created here are deleted; existing ones get their old contents back.
                if (oldCache == null) File.Delete(cache); else File.WriteAllText(cache, oldCache);
                if (oldConfig == null) File.Delete(config); else File.WriteAllText(config, oldConfig);
            }
        }

        [Fact]
        public void RegistrationNeedsTheEmailCode()
        {
            Ui.Run(dialogs =>
            {
                Fenrotia.基础信息管理.UserRegister form = new Fenrotia.基础信息管理.UserRegister();
                form.Show();
                Client.Field<ComboBox>(form, "combo_role").Text = "家长";
                Client.Invoke(form, "btn_Next_Click", null, System.EventArgs.Empty);
                // A random suffix keeps the login new in the shared database on every run.
                Client.Field<TextBox>(form, "txt_UserLogin_Parent").Text = "pa" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
                Client.Field<TextBox>(form, "txt_Pwd_Parent").Text = "123456";
                Client.Field<TextBox>(form, "txt_Name_Parent").Text = "家长";
                Client.Field<TextBox>(form, "txt_Email_Parent").Text = "parent@example.com";
                Client.Field<TextBox>(form, "txt_StuNo1_Parent").Text = "S2024001";
                // The parent role's image is clicked by passing its PictureBox as sender.
                Client.Invoke(form, "cb_Image_Click", Client.Field<PictureBox>(form, "cb_Parent"), System.EventArgs.Empty);
                // Drops messages from earlier steps, so the next check sees only the confirm
                // result.
                dialogs.Messages.Clear();

                // Confirming with no code must fail with exactly this message.
                Assert.False((bool)Client.Invoke(form, "GetClientInfo", "确定"));
                Assert.Equal("验证码不能为空", dialogs.Messages.Single());

                // 验证码发到邮箱（替代服务器写在控制台上），这里取客户端收到的那一份
                Client.Invoke(form, "btn_getcode_Click", null, System.EventArgs.Empty);
                // The code is read from Global.Items, where the client keeps the one it received.
                Client.Field<TextBox>(form, "txt_Code").Text = Global.Items["code"].ToString();
                Client.Invoke(form, "btn_true_Click", null, System.EventArgs.Empty);
                // Only the earlier error and the sent notice appear, in that order, so confirming
                // with the code shows no error and registration reaches the finish panel.
                Assert.Equal(new[] { "验证码不能为空", "验证码已发送到邮箱,请注意查看" }, dialogs.Messages);
                Assert.True(Client.Field<Panel>(form, "pnl_Finish").Visible);
            });
        }

        [Fact]
        public void BadSignIsRefused()
        {
            // A sign that was never computed by GetSign makes the service answer with an "ERROR:"
            // text instead of data.
            string answer = ServicesAPI.Connect(p => p.ChaXun_PwdInfo("WRONGSIGN".EncodeStr(), "admin".EncodeStr(), "123456".EncodeStr(), "1.0.0.0".EncodeStr(), "0A1B2C3D4E5F".EncodeStr(), "{}".EncodeStr()));
            Assert.StartsWith("ERROR:", answer);
        }
    }
}
