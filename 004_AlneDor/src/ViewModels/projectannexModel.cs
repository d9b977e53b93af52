namespace AlneDor.ViewModels
{
    /// <summary>
    /// FileLength is an int kept apart from FileContent, and nothing here keeps it equal to the
    /// byte count.
    /// </summary>
    public class projectannexModel
    {
        public string StuName { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType { get; set; }
        /// <summary>
        /// 压缩文件
        /// </summary>
        public byte[] FileContent { get; set; }
        public int FileLength { get; set; }
        /// <summary>
        /// 学期
        /// </summary>
        public string Term { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public byte[] ThumbnailContent { get; set; }

        /// <summary>
        /// 文件存储路径
        /// </summary>
        public string FileUrlPath { get; set; }
        public string ProjectName { get; set; }
    }
}
