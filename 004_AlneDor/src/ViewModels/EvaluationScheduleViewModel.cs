/*
 * Wraps a single progress value as free-form text in Schedule.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 评价进度
    /// </summary>
    public class EvaluationScheduleViewModel
    {
        public string Schedule { get; set; }
    }
}
