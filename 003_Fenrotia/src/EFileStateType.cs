namespace Fenrotia
{
    /// <summary>
    /// 文件传输完成时的状态，取值即 Global.ARRAY_FILESTATE 的下标
    /// </summary>
    public enum EFileStateType
    {
        /// <summary>
        /// 分块全部上传完毕（已上传）
        /// </summary>
        Block = Global.UP_END,
        /// <summary>
        /// 传输结束并带回错误信息（上传失败）
        /// </summary>
        End = Global.UP_FAILURE
    }
}
