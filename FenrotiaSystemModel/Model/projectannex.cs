/*
 * Describes one stored file by project, user and term, with its name, type, URL path, upload time
 * as text and hash. FileLength is an int, so it holds at most 2,147,483,647.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 项目附件
    /// </summary>
    public class projectannex
    {
        public string ProjectID { get; set; }
        public string UserLogin { get; set; }
        public string FileName { get; set; }
        public string Term { get; set; }
        public string FileType { get; set; }
        public int FileLength { get; set; }
        public string FileUrlPath { get; set; }
        public string UploadTime { get; set; }
        public string HashValue { get; set; }
    }
}
