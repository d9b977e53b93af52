using System.Reflection;
using System.Windows.Forms;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 通过客户端自己的类登录：UserLogin 的“账号登录”（GetClientInfo("用户名登录")），与点击登录按钮时相同。
    /// 成功后 Global.Items 中是该用户的信息（UserLogin、Password、RoleID、OrganID ……），之后的页面就以这个用户的身份调用服务。
    /// </summary>
    public static class Client
    {
        /// <remarks>消息框要由调用方的 Dialogs 回应</remarks>
        public static bool Login(string name, string password)
        {
            // Disposing the login form leaves the user's data in Global.Items.
            using (UserLogin form = new UserLogin())
            {
                Field<TextBox>(form, "text_userlogin_name").Text = name;
                Field<TextBox>(form, "text_userlogin_pwd").Text = password;
                // GetClientInfo returns whether login succeeded. "用户名登录" selects account login.
                return (bool)Invoke(form, "GetClientInfo", "用户名登录");
            }
        }

        /// <summary>
        /// 窗体的私有字段（控件）
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            // A wrong name makes GetField return null and this line throw. Private fields declared
            // on a base class are not found.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// 调用窗体的私有方法（按钮处理等）
        /// </summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            // The method name must not be overloaded, or GetMethod throws AmbiguousMatchException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
