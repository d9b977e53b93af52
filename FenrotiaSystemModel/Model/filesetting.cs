/*
 * Holds an upload setting: FileLength as text and FileCount as an integer.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 上传资料设置
    /// </summary>
    public class filesetting
    {
        public string FileLength { get; set; }
        public int FileCount { get; set; }
    }
}
