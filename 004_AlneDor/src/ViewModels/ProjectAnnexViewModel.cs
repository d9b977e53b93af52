namespace AlneDor.ViewModels
{
    /// <summary>
    /// Holds file bytes and thumbnail bytes in memory together with both local and server paths.
    /// </summary>
    public class ProjectAnnexViewModel
    {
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
        /// 学期
        /// </summary>
        public string Term { get; set; }
        ///本地路径
        public string FileLocalPath { get; set; }
        ///服务器路径
        public string FileServerPath { get; set; }
        /// <summary>
        /// 压缩文件
        /// </summary>
        public byte[] FileContent { get; set; }
        /// <summary>
        /// 缩略图
        /// </summary>
        public byte[] ThumbnailContent { get; set; }

        /// <summary>
        /// A separate path from FileLocalPath and FileServerPath; nothing here keeps them in step.
        /// </summary>
        public string ImagePath { get; set; }
    }
}
