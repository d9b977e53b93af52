namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 记录
    /// </summary>
    public class record
    {
    }
}
