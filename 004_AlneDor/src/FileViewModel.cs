/*
 * Carries one file transfer's state as settable properties: file name, paths on both ends, a byte
 * length beside a separate display text, upload and download offsets, and a progress value. Flags
 * such as IFDirectory and IFCompressed are strings rather than bools, and FileFrom and FileTo are
 * nullable, so an unset value stays distinct from zero.
 */
namespace AlneDor
{
    /// <summary>
    /// 文件上传下载信息
    /// </summary>
    public class FileViewModel
    {
        public string FileName { get; set; }
        public long FileLength { get; set; }
        public string FileState { get; set; }
        public string FileLocalPath { get; set; }
        public string ErrorInfo { get; set; }
        public string FileServerPath { get; set; }
        public string FileExtension { get; set; }
        public string IFDirectory { get; set; }
        public string UserLogin { get; set; }
        public string IFCompressed { get; set; }
        public long FileOffsetUp { get; set; }
        public string FileOtherServerPath { get; set; }
        public string IFDirDelete { get; set; }
        public string IFDeleteServerFile { get; set; }
        public string FileLengthShow { get; set; }
        public int ProgressBarValue { get; set; }
        public int? FileFrom { get; set; }
        public int? FileTo { get; set; }
        public long FileOffsetDown { get; set; }
    }
}
