/*
 * Computes the MD5 digest of a file's bytes, read as a stream, and returns it as lowercase
 * hexadecimal text.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fenrotia
{
    /// <summary>
    /// 计算文件的摘要
    /// </summary>
    public static class ComputeMD5andSHA1
    {
        /// <summary>
        /// 文件内容的 MD5（32 位小写十六进制）
        /// </summary>
        public static string MD5File(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(stream))
                {
                    // "x2" writes two lowercase digits per byte with a leading zero, so byte 10
                    // becomes "0a" and the 16-byte digest becomes 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
