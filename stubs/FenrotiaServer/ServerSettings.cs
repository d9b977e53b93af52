// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Configuration;
using System.IO;

namespace FenrotiaServer
{
    /// <summary>
    /// 服务器的运行设置：取自 FenrotiaServer.exe.config 的 appSettings，命令行参数优先。
    /// 命令行：FenrotiaServer.exe [端口] [数据目录] [附件服务端口]
    /// </summary>
    public static class ServerSettings
    {
        /// <summary>
        /// 只监听本机
        /// </summary>
        public const string Host = "127.0.0.1";

        /// <summary>
        /// WCF 服务端口
        /// </summary>
        public static int Port { get; private set; }

        /// <summary>
        /// 附件文件服务（HTTP）端口
        /// </summary>
        public static int FileStorePort { get; private set; }

        /// <summary>
        /// 数据目录的完整路径（数据库 fenrotia.db、附件 files/ 都在这里）
        /// </summary>
        public static string DataFolder { get; private set; }

        /// <summary>
        /// 发布给更新程序的客户端文件夹的完整路径（默认为数据目录下的 client）
        /// </summary>
        public static string ClientFolder { get; private set; }

        /// <summary>
        /// 数据库密码（为空则不加密）
        /// </summary>
        public static string DbPassword { get; private set; }

        /// <summary>
        /// 程序所在目录（schema.sql、seed.sql 在这里）
        /// </summary>
        public static string BaseFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// WCF 服务地址
        /// </summary>
        public static string ServiceUrl
        {
            get { return "net.tcp://" + Host + ":" + Port + "/FenrotiaService"; }
        }

        /// <summary>
        /// 附件文件服务的地址（以 "/" 结尾，客户端在后面接 "dir/assign" 等）
        /// </summary>
        public static string FileStoreUrl
        {
            get { return "http://" + Host + ":" + FileStorePort + "/"; }
        }

        public static void Load(string[] args)
        {
            Port = ParsePort(ConfigurationManager.AppSettings["Port"], 18081);
            FileStorePort = ParsePort(ConfigurationManager.AppSettings["FileStorePort"], 18082);
            string dataFolder = ConfigurationManager.AppSettings["DataFolder"];
            if (string.IsNullOrEmpty(dataFolder))
                dataFolder = "data";
            DbPassword = ConfigurationManager.AppSettings["DbPassword"] ?? "";

            if (args.Length >= 1)
            {
                Port = ParsePort(args[0], -1);
                if (Port < 0)
                    throw new ArgumentException("端口不正确：" + args[0]);
                // 只改了 WCF 端口时，附件服务跟着用下一个端口，免得与默认实例冲突
                FileStorePort = Port + 1;
            }
            if (args.Length >= 2)
            {
                dataFolder = args[1];
            }
            if (args.Length >= 3)
            {
                FileStorePort = ParsePort(args[2], -1);
                if (FileStorePort < 0)
                    throw new ArgumentException("附件服务端口不正确：" + args[2]);
            }
            DataFolder = Path.GetFullPath(Path.IsPathRooted(dataFolder) ? dataFolder : Path.Combine(BaseFolder, dataFolder));
            string clientFolder = ConfigurationManager.AppSettings["ClientFolder"];
            ClientFolder = string.IsNullOrEmpty(clientFolder)
                ? Path.Combine(DataFolder, "client")
                : Path.GetFullPath(Path.IsPathRooted(clientFolder) ? clientFolder : Path.Combine(BaseFolder, clientFolder));
        }

        private static int ParsePort(string text, int defaultValue)
        {
            int port;
            if (int.TryParse(text, out port) && port > 0 && port < 65536)
                return port;
            return defaultValue;
        }
    }
}
