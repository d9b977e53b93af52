namespace AlneDor.ViewModels
{
    /// <summary>
    /// 记录查询结果
    /// </summary>
    public class RecordViewMode_ChaXun
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
