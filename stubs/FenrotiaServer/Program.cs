// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace FenrotiaServer
{
    /// <summary>
    /// 启动：读设置、打开（首次创建）数据库、启动附件文件服务与 WCF 服务，然后一直运行到进程被结束。
    /// 用法：mono FenrotiaServer.exe [端口] [数据目录] [附件服务端口]
    /// </summary>
    public static class Program
    {
        private static readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        public static int Main(string[] args)
        {
            ServiceHost host = null;
            FileStoreServer fileStore = null;
            try
            {
                ServerSettings.Load(args);

                Db.Initialize(ServerSettings.DataFolder, ServerSettings.DbPassword,
                    Path.Combine(ServerSettings.BaseFolder, "schema.sql"),
                    Path.Combine(ServerSettings.BaseFolder, "seed.sql"));

                fileStore = new FileStoreServer(ServerSettings.Host, ServerSettings.FileStorePort, Path.Combine(ServerSettings.DataFolder, "files"));
                fileStore.Start();

                // 终结点、绑定与行为取自配置文件（服务名 FenrotiaServer.FenrotiaService），基地址按端口设置
                host = new ServiceHost(typeof(FenrotiaService), new Uri(ServerSettings.ServiceUrl));
                host.Open();
                AcceptWatch.Start(host);

                Console.Error.WriteLine("附件文件服务：" + ServerSettings.FileStoreUrl + "，数据目录：" + ServerSettings.DataFolder);
                Console.WriteLine("FenrotiaServer listening on " + ServerSettings.ServiceUrl);
                Console.Out.Flush();

                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stopEvent.Set();
                };
                // 没有标准输入（CI 中）也能一直运行：等待停止信号
                stopEvent.WaitOne();
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("FenrotiaServer 启动失败：" + ex);
                return 1;
            }
            finally
            {
                if (host != null)
                {
                    try { host.Close(); } catch { host.Abort(); }
                }
                if (fileStore != null)
                {
                    fileStore.Stop();
                }
            }
        }
    }
}
