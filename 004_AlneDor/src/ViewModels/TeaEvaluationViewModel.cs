/*
 * Holds one row of an evaluation query result as strings, plus nullable PageCount and DateCount.
 * Db.Page and Db.PageOf write those two names into each row of a page, as the total page count and
 * total row count.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 教师评价查询结果
    /// </summary>
    public class TeaEvaluationViewModel
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
        public string StudentName { get; set; }
        public string StuNo { get; set; }
        public string PhaseName { get; set; }
        public string StudentClass { get; set; }
        public string StudyYear { get; set; }
        public string Term { get; set; }
        public string stuUserLogin { get; set; }
        public string EvaluationState { get; set; }
        public string JudgeResult { get; set; }
        public string JudgerUserLogin { get; set; }
        public string RecordID { get; set; }
    }
}
