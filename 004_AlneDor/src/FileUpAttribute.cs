/*
 * Serializable parameter types for chunked file transfer. The upload type carries one byte block
 * with first and last flags and a target path. The download type carries a start offset, a block
 * index and a block size.
 */
using System;

namespace AlneDor
{
    [Serializable]
    public class FileAttribute_Up
    {
        /////文件名称
        public string FileName { get; set; }
        /////文件大小
        public long FileLength { get; set; }
        /////是否归档
        public string IFDirectory { get; set; }
        /////文件块
        public byte[] bufferUp { get; set; }
        /////文件块开始标志
        public bool bFirst { get; set; }
        /////文件块结束标志
        public bool bLast { get; set; }
        /////文件分块大小
        public int? FileTo { get; set; }
        /////文件存储路径
        public string FileServerPath { get; set; }
    }

    [Serializable]
    public class FileAttribute_Down
    {
        /////文件名称
        public string FileName { get; set; }
        /////文件相对路径
        public string FilePath { get; set; }
        /////是否归档
        private string ifDirectory = "否";
        /// <summary>
        /// Defaults to the string "否" until a caller sets it.
        /// </summary>
        public string IFDirectory
        {
            get { return ifDirectory; }
            set { ifDirectory = value; }
        }
        /// <summary>
        /// Starts at 0 rather than null, though the property can still be set to null.
        /// </summary>
        private int? fileFrom = 0;
        /////文件分块起始位置
        public int? FileFrom
        {
            get { return fileFrom; }
            set { fileFrom = value; }
        }
        /////下载分块index
        public int indexDown { get; set; }
        /////分块大小
        public int maxUpDownLength { get; set; }
    }
}
