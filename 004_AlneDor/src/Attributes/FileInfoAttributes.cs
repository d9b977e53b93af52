/*
 * Groups file-transfer shapes. FileInfoAttributes records a chunk position with index, max length,
 * total length and download path. The other classes are request bodies that pair a file name,
 * software number, user login, CPU number or version with lists of file-name and CRC string pairs.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class FileInfoAttributes
    {
        public int index { get; set; }
        public int maxLength { get; set; }
        /// <summary>
        /// Declared long, unlike index and maxLength, so a total above int.MaxValue still fits.
        /// </summary>
        public long totalLength { get; set; }

        public string downloadpath { get; set; }
    }

    public class DownLoadInfoAttributes
    {
        public string strFileName { get; set; }

        /// <summary>
        /// Null until a caller assigns it, because no constructor creates the list.
        /// </summary>
        public List<CRCAttributes> CRCList { get; set; }
    }

    public class CheckCRCAttributes
    {
        public string strSoftNum { get; set; }
        public List<CRCAttributes> CRCList { get; set; }

        public string strUserLogin { get; set; }

        public string CpuNumber { get; set; }
    }

    public class CheckVersionAttributes
    {
        public string strSoftNum { get; set; }
        public string strUserLogin { get; set; }
        public string strCpuNumber { get; set; }
        public string strSoftVersion { get; set; }
    }

    public class CRCAttributes
    {
        public string FileName { get; set; }
        public string CRC { get; set; }
    }
}
