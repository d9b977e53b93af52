using System.Linq;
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
        /// Taking the fixture as a parameter ties this class to the shared "server" collection
        /// instance, so the server is up before any test runs.
        /// </summary>
        public LoginTests(ServerFixture server)
        {
        }

        [Fact]
        public void SeededAdministratorLogsIn()
        {
            Ui.Run(dialogs =>
            {
                // A successful login shows no message and stores the account and its role in
                // Global.Items, which later calls read.
                Assert.True(Client.Login("admin", "123456"));
                Assert.Empty(dialogs.Messages);
                Assert.Equal("admin", Global.Items["UserLogin"]);
                Assert.Equal("r006", Global.Items["RoleID"]);
            });
        }

        [Fact]
        public void StudentNumberLoginGivesTheStudent()
        {
            // Student number login is sent with empty user and password, so the sign is also built
            // from those empty values.
            string sign = JiaJieMi.GetSign("", "", "1.0.0.0", "0A1B2C3D4E5F").EncodeStr();
            string answer = ServicesAPI.Connect(p => p.userLogin(sign, "".EncodeStr(), "".EncodeStr(), "1.0.0.0".EncodeStr(), "0A1B2C3D4E5F".EncodeStr(),
                "S2024001".EncodeStr(), "123456".EncodeStr(), "学籍号登录".EncodeStr(), JsonSerializer.DataContractJsonSerialize(new AlneDor.Attributes.EPlatAttribute()).EncodeStr()));
            // The answer is the user record as JSON; this student number maps to the account
            // "student".
            user u = answer.DataContractJsonDeserialize<user>();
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
                // A wrong password and an unknown name each show exactly one message.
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
        public void BadSignIsRefused()
        {
            string answer = ServicesAPI.Connect(p => p.ChaXun_PwdInfo("WRONGSIGN".EncodeStr(), "admin".EncodeStr(), "123456".EncodeStr(), "1.0.0.0".EncodeStr(), "0A1B2C3D4E5F".EncodeStr(), "{}".EncodeStr()));
            // A sign that does not match the other arguments comes back as an "ERROR:" answer, not
            // an exception.
            Assert.StartsWith("ERROR:", answer);
        }
    }
}
