namespace AlneDor.ViewModels
{
    /// <summary>
    /// 上传资料信息设置
    /// </summary>
    public class FileInfoSettingViewModel
    {
        public string ProjectID { get; set; }
        public int FileCount { get; set; }
        public string FileType { get; set; }
        public double FileLength { get; set; }
    }
}
