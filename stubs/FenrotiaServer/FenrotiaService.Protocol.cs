// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace FenrotiaServer
{
    /// <summary>
    /// 所有操作共用的通信约定（与客户端一致）：
    /// 每个字符串参数由客户端 JiaJieMi.EncodeStr 编码，这里用 Request.Text / Request.Json 解码；
    /// 前五个参数（签名、账号、密码、版本、MAC）用 JiaJieMi.IFHeFa 校验签名，不合法返回 "ERROR:..."；
    /// 属性类是 DataContractJsonSerializer 的 JSON；回答是调用方解析的内容（JSON、普通值、"XinXi:..."），
    /// 任何异常都变成 "ERROR:" + 消息（调用方去掉前 6 个字符后显示）。
    /// 写法：
    /// <code>
    /// public string ChaXun_PwdInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
    /// {
    ///     return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
    ///     {
    ///         InfoManagerAttributes_Pwd attr = req.Json&lt;InfoManagerAttributes_Pwd&gt;(attributes_Encode);
    ///         user u = Db.First&lt;user&gt;("SELECT * FROM users WHERE UserLogin=@UserLogin", new { attr.UserLogin });
    ///         if (u == null) throw new ServiceError("用户不存在");
    ///         return Json(new PwdInfoManagerViewModel { UserLogin = u.UserLogin, name = u.Name });
    ///     });
    /// }
    /// </code>
    /// 不带签名的操作用 Open(req =&gt; ...)。
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class FenrotiaService
    {
        /// <summary>
        /// 调用方能看到的错误：消息原样放在 "ERROR:" 后面
        /// </summary>
        public class ServiceError : Exception
        {
            public ServiceError(string message) : base(message) { }
        }

        /// <summary>
        /// 一次调用：解码后的登录信息，以及解码其余参数的方法
        /// </summary>
        public sealed class Request
        {
            private user caller;
            private bool callerLoaded;

            /// <summary>
            /// 解码后的登录信息（登录前为空字符串）
            /// </summary>
            public string UserLogin { get; internal set; }
            public string Password { get; internal set; }
            public string ClientVer { get; internal set; }
            public string Mac { get; internal set; }

            /// <summary>
            /// 解码一个参数（null 仍为 null）
            /// </summary>
            public string Text(string encoded)
            {
                return Decode(encoded);
            }

            /// <summary>
            /// 解码并反序列化一个属性类参数；空内容时为 default(T)
            /// </summary>
            public T Json<T>(string encoded)
            {
                string json = Decode(encoded);
                if (string.IsNullOrWhiteSpace(json))
                    return default(T);
                try
                {
                    return json.DataContractJsonDeserialize<T>();
                }
                catch (Exception)
                {
                    throw new ServiceError("参数格式不正确");
                }
            }

            /// <summary>
            /// 解码一个整数参数（如 maxQueryNum、pageIndex）；不是数字时用 defaultValue
            /// </summary>
            public int Int(string encoded, int defaultValue)
            {
                int value;
                return int.TryParse(Decode(encoded), out value) ? value : defaultValue;
            }

            /// <summary>
            /// 发出请求的用户：账号与密码都与库中一致时为该用户，否则为 null（登录前、密码已改等）
            /// </summary>
            public user Caller
            {
                get
                {
                    if (!callerLoaded)
                    {
                        callerLoaded = true;
                        if (!string.IsNullOrEmpty(UserLogin))
                        {
                            caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin AND Password=@Password",
                                new { UserLogin, Password });
                        }
                    }
                    return caller;
                }
            }

            /// <summary>
            /// 必须是已登录的用户，否则报错
            /// </summary>
            public user RequireCaller()
            {
                if (Caller == null)
                    throw new ServiceError("登录信息已失效，请重新登录");
                return Caller;
            }
        }

        /// <summary>
        /// 解码一个 JiaJieMi.EncodeStr 编码的字符串
        /// </summary>
        public static string Decode(string encoded)
        {
            if (encoded == null)
                return null;
            if (encoded.Length == 0)
                return "";
            try
            {
                return JiaJieMi.DecodeStr(encoded);
            }
            catch (Exception)
            {
                throw new ServiceError("参数格式不正确");
            }
        }

        /// <summary>
        /// 带签名的操作：校验签名后执行 body，异常变成 "ERROR:" + 消息
        /// </summary>
        protected static string Signed(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
            Func<Request, string> body, [CallerMemberName] string operation = "")
        {
            try
            {
                string heFa;
                try
                {
                    heFa = JiaJieMi.IFHeFa(strSign, strUserLogin, strPassword, strClientVer, strMac);
                }
                catch (Exception)
                {
                    heFa = "不合法";
                }
                if (heFa != "合法")
                {
                    return "ERROR:签名不合法，请重新登录后重试";
                }
                Request req = new Request
                {
                    UserLogin = Decode(strUserLogin),
                    Password = Decode(strPassword),
                    ClientVer = Decode(strClientVer),
                    Mac = Decode(strMac)
                };
                return body(req) ?? "";
            }
            catch (Exception ex)
            {
                return Fail(operation, ex);
            }
        }

        /// <summary>
        /// 不带签名的操作（登录前可调用的查询等）：执行 body，异常变成 "ERROR:" + 消息
        /// </summary>
        protected static string Open(Func<Request, string> body, [CallerMemberName] string operation = "")
        {
            try
            {
                Request req = new Request { UserLogin = "", Password = "", ClientVer = "", Mac = "" };
                return body(req) ?? "";
            }
            catch (Exception ex)
            {
                return Fail(operation, ex);
            }
        }

        /// <summary>
        /// 回答：把对象序列化成客户端反序列化的 JSON
        /// </summary>
        protected static string Json<T>(T value)
        {
            return JsonSerializer.DataContractJsonSerialize<T>(value);
        }

        /// <summary>
        /// 回答：成功的提示（客户端检查 "XinXi:" 前缀）
        /// </summary>
        protected static string XinXi(string message)
        {
            return "XinXi:" + message;
        }

        /// <summary>
        /// 当前服务器时间的文本形式（客户端用 DateTime.TryParse 解析）
        /// </summary>
        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Fail(string operation, Exception ex)
        {
            if (ex is ServiceError)
            {
                return "ERROR:" + ex.Message;
            }
            Console.Error.WriteLine(Now() + " " + operation + " 失败：" + ex);
            return "ERROR:" + ex.Message;
        }
    }
}
