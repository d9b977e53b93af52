// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using AlneDor.Helper;
using AlviLio;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenrotiaSystemModel.Model;
using ICSharpCode.SharpZipLib.Zip;

namespace FenrotiaServer
{
    /// <summary>
    /// 文件传输（FileUpAndDown 的两个操作）：导入文件的上传、导出文件与模板的下载。
    /// 文件都在交换目录 &lt;数据目录&gt;/files/exchange/ 下，客户端看到的“服务器路径”是相对这个目录的路径（以 "/" 分隔）。
    /// 上传：客户端按 MaxLengthUpDown 分块依次调用，第一块带 bFirst，最后一块带 bLast；块先接到 .upload/ 下的临时文件，
    /// 最后一块到达后放到 FileServerPath 所指的目录（没有时新建 upload/日期/编号/），回答是存好的文件（或解压出的文件、文件夹）的路径。
    /// IFCompressed 为 "否" 时内容是客户端压好的 zip（文件夹压缩后，或单个文件压缩后），这里解压；否则内容就是文件本身，
    /// 以客户端发来的名字（原名加 ".zip"）保存。
    /// 下载：FilePath 为服务器路径（文件夹或文件），FileName 为其中的文件名；FilePath 为空时是模板（templates/ 下，没有时生成；学生使用教程.docx 为空白的占位文档）。
    /// 第 0 块请求时把文件（或文件夹）压成 zip 放到 .download/ 下，之后按 indexDown、maxUpDownLength 逐块回答，
    /// 回答的 FileLength 为 zip 的总长，客户端收齐后解压。最后一块发出后删除这个 zip；IFDeleteServerFile 为 "是" 时同时删除源文件。
    /// 出错时上传回答 "ERROR:..."，下载回答的 FileName 为 "ERROR:..."。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 下载时每块的默认大小（客户端 MaxLengthUpDown 的默认值）
        /// </summary>
        private const int DefaultChunkLength = 512000;

        #region 上传

        public AlviLio.result FileUploadMessage_FileUpAndDown(FileWrapper_Up FileWrapper_Up)
        {
            try
            {
                return new AlviLio.result { returnresult = Upload(FileWrapper_Up) };
            }
            catch (ServiceError ex)
            {
                return new AlviLio.result { returnresult = "ERROR:" + ex.Message };
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(Now() + " FileUploadMessage_FileUpAndDown 失败：" + ex);
                return new AlviLio.result { returnresult = "ERROR:文件上传失败：" + ex.Message };
            }
        }

        private static string Upload(FileWrapper_Up up)
        {
            // 上传的登录名与密码不编码
            user caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin AND Password=@Password",
                new { UserLogin = up.strUserLogin ?? "", Password = up.strPassword ?? "" });
            if (caller == null)
                throw new ServiceError("登录信息已失效，请重新登录");

            string fileName = SafeFileName(up.FileName);
            string serverPath = (up.FileServerPath ?? "").Trim();
            if (serverPath.Length > 0)
                ExchangePath(serverPath); // 路径须在交换目录内

            string partFile = ExchangePath(".upload/" + Key(caller.UserLogin, serverPath, fileName) + ".part");
            Directory.CreateDirectory(Path.GetDirectoryName(partFile));
            if (!up.bFirst && !File.Exists(partFile))
                throw new ServiceError("上传已中断，请重新上传");

            using (FileStream fs = new FileStream(partFile, up.bFirst ? FileMode.Create : FileMode.Append, FileAccess.Write))
            {
                long left = up.BufferLength;
                byte[] buffer = new byte[81920];
                while (left > 0 && up.bufferUp != null)
                {
                    int n = up.bufferUp.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                    if (n <= 0)
                        break;
                    fs.Write(buffer, 0, n);
                    left -= n;
                }
                if (left > 0)
                    throw new ServiceError("上传的数据不完整，请重新上传");
                if (fs.Length > up.FileLength)
                    throw new ServiceError("上传的数据超过文件长度，请重新上传");
            }

            if (!up.bLast)
                return "";

            if (new FileInfo(partFile).Length != up.FileLength)
            {
                File.Delete(partFile);
                throw new ServiceError("上传的数据不完整，请重新上传");
            }

            string folderRelative = serverPath.Length > 0
                ? serverPath.Replace('\\', '/').Trim('/')
                : "upload/" + DateTime.Now.ToString("yyyyMMdd") + "/" + Guid.NewGuid().ToString("N");
            string folder = ExchangePath(folderRelative);
            Directory.CreateDirectory(folder);

            if (up.IFCompressed == "否")
            {
                // 客户端压好的 zip：文件夹解压到同名文件夹，单个文件解压到目标目录
                string target = folder;
                if (up.IFDirectory == "是")
                {
                    target = Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName));
                    Directory.CreateDirectory(target);
                }
                string[] entries;
                using (ZipFile zip = new ZipFile(partFile))
                {
                    entries = zip.Cast<ZipEntry>().Where(z => z.IsFile).Select(z => z.Name).ToArray();
                }
                new FastZip().ExtractZip(partFile, target, null);
                File.Delete(partFile);
                if (up.IFDirectory != "是" && entries.Length == 1)
                    return ExchangeRelative(Path.Combine(target, entries[0]));
                return ExchangeRelative(target);
            }

            string stored = Path.Combine(folder, fileName);
            if (File.Exists(stored))
                File.Delete(stored);
            File.Move(partFile, stored);
            return ExchangeRelative(stored);
        }

        #endregion

        #region 下载

        public FileWrapper_Up FileDownloadMessage_FileUpAndDown(FileWrapper_Down_String FileWrapper_Down)
        {
            try
            {
                return Download(FileWrapper_Down);
            }
            catch (ServiceError ex)
            {
                return DownloadError(ex.Message);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(Now() + " FileDownloadMessage_FileUpAndDown 失败：" + ex);
                return DownloadError("文件下载失败：" + ex.Message);
            }
        }

        private static FileWrapper_Up DownloadError(string message)
        {
            return new FileWrapper_Up { FileName = "ERROR:" + message, IFDirectory = "否", bufferUp = new MemoryStream(new byte[0]) };
        }

        private static FileWrapper_Up Download(FileWrapper_Down_String down)
        {
            string heFa;
            try
            {
                heFa = JiaJieMi.IFHeFa(down.strSign, down.strUserLogin, down.strPassword, down.strClientVer, down.strMac);
            }
            catch (Exception)
            {
                heFa = "不合法";
            }
            if (heFa != "合法")
                throw new ServiceError("签名不合法，请重新登录后重试");
            string userLogin = Decode(down.strUserLogin);
            user caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin AND Password=@Password",
                new { UserLogin = userLogin, Password = Decode(down.strPassword) });
            if (caller == null)
                throw new ServiceError("登录信息已失效，请重新登录");

            string fileName = (Decode(down.FileName) ?? "").Trim();
            string filePath = (Decode(down.FilePath) ?? "").Trim();
            bool wantDirectory = Decode(down.IFDirectory) == "是";
            bool deleteSource = Decode(down.IFDeleteServerFile) == "是";
            int index;
            if (!int.TryParse(Decode(down.indexDown), out index) || index < 0)
                index = 0;
            int chunk;
            if (!int.TryParse(Decode(down.maxUpDownLength), out chunk) || chunk <= 0)
                chunk = DefaultChunkLength;

            string source = FindDownloadSource(filePath, fileName);
            bool isDirectory = Directory.Exists(source);
            string entryName = fileName.Length > 0 ? SafeFileName(fileName) : Path.GetFileName(source);

            string zipFile = ExchangePath(".download/" + Key(caller.UserLogin, filePath, fileName + "|" + wantDirectory) + ".zip");
            if (index == 0)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(zipFile));
                MakeZip(source, isDirectory, entryName, zipFile);
            }
            else if (!File.Exists(zipFile))
            {
                throw new ServiceError("下载已中断，请重新下载");
            }

            long total = new FileInfo(zipFile).Length;
            long offset = (long)index * chunk;
            if (offset >= total)
                throw new ServiceError("下载的位置超出文件长度");
            int length = (int)Math.Min(chunk, total - offset);
            byte[] bytes = new byte[length];
            using (FileStream fs = new FileStream(zipFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                int read = 0;
                while (read < length)
                {
                    int n = fs.Read(bytes, read, length - read);
                    if (n <= 0)
                        break;
                    read += n;
                }
            }
            bool last = offset + length >= total;
            if (last)
            {
                File.Delete(zipFile);
                if (deleteSource && filePath.Length > 0)
                {
                    if (isDirectory)
                        Directory.Delete(source, true);
                    else
                        File.Delete(source);
                }
            }
            return new FileWrapper_Up
            {
                FileName = fileName,
                FileLength = total,
                IFDirectory = isDirectory ? "是" : "否",
                IFCompressed = "是",
                bFirst = index == 0,
                bLast = last,
                BufferLength = length,
                bufferUp = new MemoryStream(bytes)
            };
        }

        /// <summary>
        /// 要下载的文件或文件夹：FilePath 为空时是模板；FilePath 是文件夹时取其中的 FileName，是文件时取它本身
        /// </summary>
        private static string FindDownloadSource(string filePath, string fileName)
        {
            if (filePath.Length == 0)
            {
                if (fileName.Length == 0)
                    throw new ServiceError("没有指定要下载的文件");
                string template = ExchangePath("templates/" + SafeFileName(fileName));
                if (!File.Exists(template) && fileName == "学生使用教程.docx")
                {
                    // 教程的内容不在（同缺少的图片）：给一个空白的 Word 文档占位
                    Directory.CreateDirectory(Path.GetDirectoryName(template));
                    using (WordprocessingDocument doc = WordprocessingDocument.Create(template, WordprocessingDocumentType.Document))
                        doc.AddMainDocumentPart().Document = new Document(new Body());
                }
                if (!File.Exists(template))
                    ExcelFiles.WriteTemplate(fileName, template);
                return template;
            }
            string path = ExchangePath(filePath);
            if (Directory.Exists(path) && fileName.Length > 0)
            {
                string inner = Path.Combine(path, SafeFileName(fileName));
                if (File.Exists(inner) || Directory.Exists(inner))
                    return inner;
            }
            if (File.Exists(path) || Directory.Exists(path))
                return path;
            throw new ServiceError("文件不存在：" + (fileName.Length > 0 ? fileName : filePath));
        }

        /// <summary>
        /// 把文件（以 entryName 为名）或文件夹（其中的内容）压成 zip
        /// </summary>
        private static void MakeZip(string source, bool isDirectory, string entryName, string zipFile)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
            {
                zip.SetLevel(3);
                if (isDirectory)
                {
                    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                    {
                        string name = file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                        AddZipEntry(zip, file, name);
                    }
                }
                else
                {
                    AddZipEntry(zip, source, entryName);
                }
            }
        }

        private static void AddZipEntry(ZipOutputStream zip, string file, string name)
        {
            FileInfo info = new FileInfo(file);
            zip.PutNextEntry(new ZipEntry(name) { DateTime = info.LastWriteTime, Size = info.Length, IsUnicodeText = true });
            using (FileStream fs = info.OpenRead())
            {
                fs.CopyTo(zip);
            }
            zip.CloseEntry();
        }

        #endregion

        #region 交换目录

        /// <summary>
        /// 交换目录：&lt;数据目录&gt;/files/exchange
        /// </summary>
        public static string ExchangeRoot
        {
            get { return Path.Combine(ServerSettings.DataFolder, "files", "exchange"); }
        }

        /// <summary>
        /// 服务器路径（相对交换目录，"/" 或 "\" 分隔）对应的完整路径；不在交换目录内时报错
        /// </summary>
        public static string ExchangePath(string relative)
        {
            string root = Path.GetFullPath(ExchangeRoot);
            string rel = (relative ?? "").Replace('\\', '/').Trim().TrimStart('/');
            string full = Path.GetFullPath(Path.Combine(root, rel.Replace('/', Path.DirectorySeparatorChar)));
            if (full != root && !full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                throw new ServiceError("文件路径不正确");
            return full;
        }

        /// <summary>
        /// 完整路径对应的服务器路径（相对交换目录，"/" 分隔）
        /// </summary>
        public static string ExchangeRelative(string full)
        {
            string root = Path.GetFullPath(ExchangeRoot);
            string path = Path.GetFullPath(full);
            if (!path.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                throw new ServiceError("文件路径不正确");
            return path.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>
        /// 新建一个交换目录下的文件夹（如导出文件的存放处），返回其服务器路径（不含 "-"）
        /// </summary>
        public static string NewExchangeFolder(string kind)
        {
            string relative = kind + "/" + DateTime.Now.ToString("yyyyMMdd") + "/" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(ExchangePath(relative));
            return relative;
        }

        /// <summary>
        /// 去掉路径部分与非法字符后的文件名
        /// </summary>
        private static string SafeFileName(string name)
        {
            string n = (name ?? "").Replace('\\', '/');
            n = n.Substring(n.LastIndexOf('/') + 1).Trim();
            foreach (char c in Path.GetInvalidFileNameChars())
                n = n.Replace(c, '_');
            if (n.Length == 0 || n == "." || n == "..")
                throw new ServiceError("文件名不正确");
            return n;
        }

        /// <summary>
        /// 一次传输的临时文件名：用户、路径与文件名的散列
        /// </summary>
        private static string Key(params string[] parts)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("\n", parts)));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        #endregion
    }
}
