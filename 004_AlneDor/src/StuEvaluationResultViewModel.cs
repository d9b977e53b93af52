namespace AlneDor
{
    /// <summary>
    /// 学生评价结果
    /// </summary>
    public class StuEvaluationResultViewModel
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
