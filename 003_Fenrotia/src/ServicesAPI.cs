/*
 * Wraps each service call in its own duplex channel. A new DuplexChannelFactory is built per call,
 * using a FenrotiaServiceCallback instance and the endpoint configuration name stored in
 * Global.Items["Service"]. The caller's delegate runs against the proxy, and then the context and
 * factory are closed. On any exception the factory is aborted and an error marker comes back
 * instead of an exception: a string starting with "ERROR:", a FileWrapper_Up whose FileName holds
 * it, or default(T) for non-string generic results. Callers such as IFInOperateTime test for that
 * prefix.
 */
using System;
using System.ServiceModel;


namespace Fenrotia
{
    public static class ServicesAPI
    {


        
        /// <summary>
        /// 连接服务
        /// </summary>
        public static string Connect(Func<AlviLio.JalmeVioService, string> deleconnect)
        {
            DuplexChannelFactory<AlviLio.JalmeVioService> factory = null;
            try
            {
                FenrotiaServiceCallback callback = new FenrotiaServiceCallback();
                InstanceContext instanceContext = new InstanceContext(callback);

                // A missing "Service" key throws inside the try and therefore ends in the error
                // result as well.
                factory = new DuplexChannelFactory<AlviLio.JalmeVioService>(instanceContext, Fenrotia.Global.Items["Service"].ToString());
                AlviLio.JalmeVioService proxy = factory.CreateChannel();

                string result = deleconnect(proxy);

                // The channel is closed as soon as the delegate returns, so the proxy must not be
                // kept or used after Connect returns.
                instanceContext.Close();
                factory.Close();

                return result;
            }
            catch (Exception)
            {
                if (factory != null)
                {
                    // Abort rather than Close, because Close on a faulted factory can throw again.
                    factory.Abort();
                }
                return "ERROR:当前网络异常，请稍后重试";
            }
        }

        /// <summary>
        /// 连接服务，返回调用的结果
        /// </summary>
        public static T Connect<T>(Func<AlviLio.JalmeVioService, T> deleconnect)
        {
            // 与字符串版本一样，异常时字符串结果为 "ERROR:" 开头的提示
            DuplexChannelFactory<AlviLio.JalmeVioService> factory = null;
            try
            {
                FenrotiaServiceCallback callback = new FenrotiaServiceCallback();
                InstanceContext instanceContext = new InstanceContext(callback);
                factory = new DuplexChannelFactory<AlviLio.JalmeVioService>(instanceContext, Fenrotia.Global.Items["Service"].ToString());
                AlviLio.JalmeVioService proxy = factory.CreateChannel();
                T result = deleconnect(proxy);
                instanceContext.Close();
                factory.Close();
                return result;
            }
            catch (Exception)
            {
                if (factory != null)
                {
                    factory.Abort();
                }
                // For example, a failed Connect<int> returns 0 and a failed Connect<bool> returns
                // false. Only Connect<string> carries the error message.
                return typeof(T) == typeof(string) ? (T)(object)"ERROR:当前网络异常，请稍后重试" : default(T);
            }
        }

        /// <summary>
        /// 连接文件传输服务
        /// </summary>
        public static AlviLio.FileWrapper_Up ConnectFile_Up(Func<AlviLio.JalmeVioService, AlviLio.FileWrapper_Up> deleconnect)
        {
            DuplexChannelFactory<AlviLio.JalmeVioService> factory = null;
            try
            {

                FenrotiaServiceCallback callback = new FenrotiaServiceCallback();
                InstanceContext instanceContext = new InstanceContext(callback);
                factory = new DuplexChannelFactory<AlviLio.JalmeVioService>(instanceContext, Fenrotia.Global.Items["Service"].ToString());
                AlviLio.JalmeVioService proxy = factory.CreateChannel();

                AlviLio.FileWrapper_Up result = deleconnect(proxy);

                instanceContext.Close();
                factory.Close();


                return result;
            }
            catch (Exception)
            {
                if (factory != null)
                {
                    factory.Abort();
                }

                // Errors are signalled through FileName, so callers must check FileName for
                // "ERROR:" before using the rest of the wrapper.
                AlviLio.FileWrapper_Up result = new AlviLio.FileWrapper_Up();
                result.FileName = "ERROR:当前网络异常，请稍后重试";
                return result;
            }
        }
    }
}
