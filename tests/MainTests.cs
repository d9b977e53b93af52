/*
 * Logs in as each role and runs Main's InitialFunciton directly, without showing the window. It
 * checks that one menu control the role should see is set visible and one it should not see is set
 * hidden. It also checks that no message box is raised along the way.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 主界面：左侧菜单按角色的功能权限生成（Main.InitialFunciton）
    /// </summary>
    [Collection("server")]
    public class MainTests
    {
        /// <summary>
        /// The ServerFixture parameter only makes xUnit create the shared server for the
        /// collection; the instance is not kept.
        /// </summary>
        public MainTests(ServerFixture server)
        {
        }

        /// <summary>
        /// 控件自身是否设为显示（窗体未显示时 Visible 总是 false，这里读 Mono 控件的显示标志）
        /// </summary>
        private static bool SetVisible(Form form, string name)
        {
            Control c = Client.Field<Control>(form, name);
            // The field is looked up by name, so if the running Windows Forms implementation has
            // no is_visible field, GetField returns null and the GetValue call fails.
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        [Theory]
        [InlineData("county", "xinxiguanli", "xiangmuguanli")]
        [InlineData("admin", "xitongguanli", "xueshengjilu")]
        [InlineData("teacher", "xueshengpingjia", "xinxiguanli")]
        [InlineData("teacher", "teacherPingJia", "panel_ClassmateEva")]
        public void MenuShowsTheFunctionsOfTheRole(string account, string shown, string hidden)
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(account, "123456"));
                using (Main main = new Main())
                {
                    Client.Invoke(main, "InitialFunciton");
                    Assert.Empty(dialogs.Messages);
                    Assert.True(SetVisible(main, shown));
                    Assert.False(SetVisible(main, hidden));
                }
            });
        }
    }
}
