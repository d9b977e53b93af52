/*
 * Holds one project's upload settings. FileLength is a single double, while strFileLength keeps
 * the per-type sizes as one text, and nothing here keeps the two in step.
 */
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
        /// <summary>
        /// 项目名称（列表“项目类型”列）
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 每种类型的资源大小，如 "视频30|音频3|图片1|文档3"（单位MB），修改时原样传回
        /// </summary>
        public string strFileLength { get; set; }
    }
}
