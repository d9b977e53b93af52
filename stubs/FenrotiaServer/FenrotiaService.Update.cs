// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace FenrotiaServer
{
    /// <summary>
    /// 更新程序（005_Update：CheckUpdate、UpdateVersion）：版本、文件校验、更新包下载。
    /// 服务器的客户端文件夹（ServerSettings.ClientFolder，默认 数据目录/client）就是发布的客户端：
    /// 其中的 Tenoneconfig.xml 的 Version 是发布的版本号（SoftNum 为软件编号），文件夹里的版本变了，
    /// 表 softversion 的那一行就改成它；其余文件（不含各机自己的 Tenoneconfig.xml、Cache.xml）是要分发的文件。
    /// 更新程序的参数是未编码的 JSON（DataContractJsonSerializer），没有签名。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 每台机器自己的文件（更新程序自己写版本号，客户端写登录账号），不分发
        /// </summary>
        private static readonly string[] LocalOnlyFiles = { "Tenoneconfig.xml", "Cache.xml" };

        /// <summary>
        /// 一次下载最多的字节数
        /// </summary>
        private const int MaxChunkLength = 16 * 1024 * 1024;

        /// <summary>
        /// 最新版本（CheckUpdate.CompareVersion）：CheckVersionAttributes{strSoftNum, ...} → softversion{LastVersion, IFEnterSoft}
        /// </summary>
        public string GetVerion(string strattributes)
        {
            return Open(req =>
            {
                CheckVersionAttributes attr = UpdateArgument<CheckVersionAttributes>(strattributes);
                if (attr == null || string.IsNullOrEmpty(attr.strSoftNum))
                    throw new ServiceError("软件编号不能为空");
                RecordPublishedVersion();
                softversion version = Db.First<softversion>("SELECT LastVersion, IFEnterSoft FROM softversion WHERE SoftNum=@SoftNum",
                    new { SoftNum = attr.strSoftNum });
                if (version == null)
                    throw new ServiceError("软件编号不正确：" + attr.strSoftNum);
                return Json(version);
            });
        }

        /// <summary>
        /// 比较客户端各文件的 CRC32（CheckCRCAttributes.CRCList，文件名相对于客户端文件夹）与服务器的客户端文件：
        /// 客户端没有或 CRC 不同的文件打成一个更新包，回答 DownLoadInfoAttributes{strFileName 更新包名, CRCList 这些文件的 CRC}；
        /// 没有要下载的文件时回答空字符串（更新程序只写新版本号）。只在客户端有的文件不动。
        /// </summary>
        public string CheckCRC(string strattributes)
        {
            return Open(req =>
            {
                CheckCRCAttributes attr = UpdateArgument<CheckCRCAttributes>(strattributes);
                if (attr == null || attr.CRCList == null)
                    throw new ServiceError("参数格式不正确");
                if (Db.ScalarLong("SELECT count(*) FROM softversion WHERE SoftNum=@SoftNum", new { SoftNum = attr.strSoftNum ?? "" }) == 0)
                    throw new ServiceError("软件编号不正确：" + attr.strSoftNum);
                if (!Directory.Exists(ServerSettings.ClientFolder))
                    throw new ServiceError("服务器上没有发布的客户端文件");

                // 客户端的文件名：Windows 上用 "\"，Mono 下子文件夹用 "/"；比较时统一成 "/"，不分大小写。
                // 回答新文件的名字用客户端用的分隔符，客户端没有子文件夹时用服务器所在系统的分隔符
                Dictionary<string, CRCAttributes> clientFiles = new Dictionary<string, CRCAttributes>(StringComparer.OrdinalIgnoreCase);
                foreach (CRCAttributes c in attr.CRCList)
                {
                    if (c != null && !string.IsNullOrEmpty(c.FileName))
                        clientFiles[c.FileName.Replace('\\', '/')] = c;
                }
                char separator = attr.CRCList.Any(c => c != null && c.FileName != null && c.FileName.IndexOf('/') >= 0) ? '/'
                    : attr.CRCList.Any(c => c != null && c.FileName != null && c.FileName.IndexOf('\\') >= 0) ? '\\'
                    : Path.DirectorySeparatorChar;

                List<string> changed = new List<string>();
                List<CRCAttributes> crcList = new List<CRCAttributes>();
                foreach (string name in ClientFileNames())
                {
                    string crc = string.Format("{0:X8}", Crc32(Path.Combine(ServerSettings.ClientFolder, name)));
                    CRCAttributes local;
                    if (clientFiles.TryGetValue(name, out local) && string.Equals(local.CRC, crc, StringComparison.OrdinalIgnoreCase))
                        continue;
                    changed.Add(name);
                    // 回答中的文件名与客户端自己列出的一致（UpdateVersion.CompareCRCList 按原样比较）
                    crcList.Add(new CRCAttributes { FileName = local != null ? local.FileName : name.Replace('/', separator), CRC = crc });
                }
                if (changed.Count == 0)
                    return "";

                string packageName = WriteUpdatePackage(changed);
                return Json(new DownLoadInfoAttributes { strFileName = packageName, CRCList = crcList });
            });
        }

        /// <summary>
        /// 更新包的字节数（UpdateVersion.DownLoadFiles 先取长度，再按段下载）
        /// </summary>
        public long GetFilesLength(string DownLoadPath)
        {
            return new FileInfo(UpdatePackagePath(DownLoadPath)).Length;
        }

        /// <summary>
        /// 更新包的一段：FileInfoAttributes{index 段号, maxLength 每段字节数, downloadpath 更新包名}，
        /// 从 index*maxLength 起最多 maxLength 个字节，回答 byte[] 的 JSON（客户端用 DataContractJsonDeserialize&lt;byte[]&gt; 读）。
        /// 出错时抛出 FaultException，客户端的 catch 显示其消息。
        /// </summary>
        public string DownLoadFiles(string strattributes)
        {
            FileInfoAttributes attr;
            try
            {
                attr = UpdateArgument<FileInfoAttributes>(strattributes);
            }
            catch (ServiceError ex)
            {
                throw new FaultException(ex.Message);
            }
            if (attr == null)
                throw new FaultException("参数格式不正确");
            string path = UpdatePackagePath(attr.downloadpath);
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                long offset = (long)attr.index * attr.maxLength;
                if (attr.index < 0 || attr.maxLength <= 0 || attr.maxLength > MaxChunkLength || offset >= fs.Length)
                    throw new FaultException("下载位置不正确");
                byte[] buffer = new byte[(int)Math.Min(attr.maxLength, fs.Length - offset)];
                fs.Seek(offset, SeekOrigin.Begin);
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = fs.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                        throw new FaultException("更新包读取失败");
                    read += n;
                }
                return Json(buffer);
            }
        }

        /// <summary>
        /// 更新程序的参数：未编码的 JSON
        /// </summary>
        private static T UpdateArgument<T>(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return default(T);
            try
            {
                return JsonSerializer.DataContractJsonDeserialize<T>(json);
            }
            catch (Exception)
            {
                throw new ServiceError("参数格式不正确");
            }
        }

        /// <summary>
        /// 客户端文件夹中 Tenoneconfig.xml 的 SoftNum 与 Version 记入 softversion（版本变了才改，记下发布时间）
        /// </summary>
        private static void RecordPublishedVersion()
        {
            string config = Path.Combine(ServerSettings.ClientFolder, "Tenoneconfig.xml");
            if (!File.Exists(config))
                return;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(config);
            XmlNodeList softNum = doc.GetElementsByTagName("SoftNum");
            XmlNodeList version = doc.GetElementsByTagName("Version");
            if (softNum.Count == 0 || version.Count == 0 || softNum[0].InnerText.Trim() == "" || version[0].InnerText.Trim() == "")
                throw new ServiceError("服务器客户端文件夹中的 Tenoneconfig.xml 缺少 SoftNum 或 Version");
            var row = new { SoftNum = softNum[0].InnerText.Trim(), LastVersion = version[0].InnerText.Trim(), PublishTime = Now() };
            if (Db.Execute("UPDATE softversion SET LastVersion=@LastVersion, PublishTime=@PublishTime WHERE SoftNum=@SoftNum AND LastVersion<>@LastVersion", row) == 0
                && Db.ScalarLong("SELECT count(*) FROM softversion WHERE SoftNum=@SoftNum", row) == 0)
            {
                Db.Execute("INSERT INTO softversion (SoftNum, LastVersion, IFEnterSoft, PublishTime) VALUES (@SoftNum, @LastVersion, '是', @PublishTime)", row);
            }
        }

        /// <summary>
        /// 要分发的文件：客户端文件夹下所有文件的相对路径（分隔符为 "/"），不含各机自己的文件
        /// </summary>
        private static List<string> ClientFileNames()
        {
            string root = Path.GetFullPath(ServerSettings.ClientFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/'))
                .Where(n => !LocalOnlyFiles.Contains(n, StringComparer.OrdinalIgnoreCase))
                .OrderBy(n => n, StringComparer.Ordinal)
                .ToList();
        }

        /// <summary>
        /// 把这些文件打成 数据目录/update/ 下的一个 zip，返回包名。项名为 "\" 加相对路径（"\" 分隔），
        /// UpdateVersion.Decompress 把它接在下载目录后面并按 "\" 建子文件夹。一天前的旧包顺便删掉。
        /// </summary>
        private static string WriteUpdatePackage(List<string> names)
        {
            string folder = Path.Combine(ServerSettings.DataFolder, "update");
            Directory.CreateDirectory(folder);
            foreach (string old in Directory.GetFiles(folder, "*.zip"))
            {
                if (File.GetLastWriteTime(old) < DateTime.Now.AddDays(-1))
                {
                    try { File.Delete(old); } catch (IOException) { }
                }
            }
            string packageName = Guid.NewGuid().ToString("N") + ".zip";
            string temp = Path.Combine(folder, packageName + ".tmp");
            using (FileStream fs = new FileStream(temp, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (string name in names)
                {
                    ZipArchiveEntry entry = zip.CreateEntry("\\" + name.Replace('/', '\\'), CompressionLevel.Optimal);
                    using (Stream to = entry.Open())
                    using (FileStream from = File.OpenRead(Path.Combine(ServerSettings.ClientFolder, name)))
                    {
                        from.CopyTo(to);
                    }
                }
            }
            File.Move(temp, Path.Combine(folder, packageName));
            return packageName;
        }

        /// <summary>
        /// 更新包的完整路径：只接受 数据目录/update/ 下已有的 zip 的文件名，否则抛出 FaultException
        /// </summary>
        private static string UpdatePackagePath(string packageName)
        {
            if (string.IsNullOrEmpty(packageName) || packageName != Path.GetFileName(packageName)
                || packageName.IndexOf('\\') >= 0 || !packageName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                throw new FaultException("更新文件不存在，请重新检查更新");
            string path = Path.Combine(ServerSettings.DataFolder, "update", packageName);
            if (!File.Exists(path))
                throw new FaultException("更新文件不存在，请重新检查更新");
            return path;
        }

        /// <summary>
        /// 文件的 CRC32（与更新程序的 GetCRC32Str 相同：多项式 0xEDB88320，初值与结果异或 0xFFFFFFFF）
        /// </summary>
        private static uint Crc32(string path)
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int j = 0; j < 8; j++)
                    c = (c & 1) == 1 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
                table[i] = c;
            }
            uint crc = 0xFFFFFFFF;
            byte[] buffer = new byte[81920];
            using (FileStream fs = File.OpenRead(path))
            {
                int n;
                while ((n = fs.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int k = 0; k < n; k++)
                        crc = (crc >> 8) ^ table[(crc ^ buffer[k]) & 0xFF];
                }
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
