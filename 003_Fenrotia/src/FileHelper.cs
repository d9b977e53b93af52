/*
 * Zip helpers built on SharpZipLib. CompressDirectory uses FastZip to turn a folder into a sibling
 * archive named after it. CompressFile writes the listed files into one archive through a
 * ZipOutputStream. Decompress extracts an archive into a folder. Both compress methods delete
 * their sources only after the archive has been written.
 */
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Fenrotia
{
    /// <summary>
    /// 上传前压缩、下载后解压（zip）
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// 把文件夹压缩为同路径的 .zip 文件
        /// </summary>
        /// <param name="strPath">文件夹路径</param>
        /// <param name="strPassword">压缩密码，空为不加密</param>
        /// <param name="nLevel">压缩级别 0-9</param>
        /// <param name="bDelete">压缩后是否删除原文件夹</param>
        public static void CompressDirectory(string strPath, string strPassword, int nLevel, bool bDelete)
        {
            // Trimming the trailing separators makes "C:\data\" become "C:\data", so the archive
            // is "C:\data.zip" beside the folder and not inside it.
            string dir = strPath.TrimEnd('\\', '/');
            FastZip zip = new FastZip();
            // The int is cast to the Deflater enum without a range check.
            zip.CompressionLevel = (ICSharpCode.SharpZipLib.Zip.Compression.Deflater.CompressionLevel)nLevel;
            if (!string.IsNullOrEmpty(strPassword)) zip.Password = strPassword;
            // True recurses into subfolders; the null filter takes every file.
            zip.CreateZip(dir + ".zip", dir, true, null);
            if (bDelete) Directory.Delete(dir, true);
        }

        /// <summary>
        /// 把若干文件压缩为一个 zip 文件
        /// </summary>
        /// <param name="files">要压缩的文件</param>
        /// <param name="strZipPath">zip 文件路径</param>
        /// <param name="nLevel">压缩级别 0-9</param>
        /// <param name="bDelete">压缩后是否删除原文件</param>
        public static void CompressFile(List<FileInfo> files, string strZipPath, int nLevel, bool bDelete)
        {
            // File.Create overwrites any existing archive. Each entry carries only the file name,
            // with no folder path.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(strZipPath)))
            {
                zip.SetLevel(nLevel);
                foreach (FileInfo file in files)
                {
                    zip.PutNextEntry(new ZipEntry(file.Name) { DateTime = file.LastWriteTime, Size = file.Length });
                    using (FileStream stream = file.OpenRead())
                    {
                        stream.CopyTo(zip);
                    }
                    zip.CloseEntry();
                }
            }
            // This runs after the using block has closed the archive, so the sources are removed
            // only once writing has finished.
            if (bDelete) files.ForEach(f => f.Delete());
        }

        /// <summary>
        /// 把 zip 文件解压到文件夹
        /// </summary>
        public static void Decompress(string strZipPath, string strTargetPath)
        {
            // The null filter extracts every entry; no password is set here.
            new FastZip().ExtractZip(strZipPath, strTargetPath, null);
        }
    }
}
