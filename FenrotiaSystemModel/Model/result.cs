/*
 * Holds one judgement of a record: the judger's login and role ID, the project, the result and the
 * time, all kept as strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 评价结果
    /// </summary>
    public class result
    {
        public string RecordID { get; set; }
        public string Judger { get; set; }
        public string ProjectID { get; set; }
        public string JudgeResult { get; set; }
        public string JudgeTime { get; set; }
        public string JudgerRoleID { get; set; }
    }
}
