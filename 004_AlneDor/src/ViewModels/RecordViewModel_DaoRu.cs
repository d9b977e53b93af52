/*
 * Wraps one import result message in a single string, DaoRuInfo.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 记录导入结果
    /// </summary>
    public class RecordViewModel_DaoRu
    {
        public string DaoRuInfo { get; set; }
    }
}
