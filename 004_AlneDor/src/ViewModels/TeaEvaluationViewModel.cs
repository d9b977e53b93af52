namespace AlneDor.ViewModels
{
    /// <summary>
    /// 教师评价查询结果
    /// </summary>
    public class TeaEvaluationViewModel
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
