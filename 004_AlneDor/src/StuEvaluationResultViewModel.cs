namespace AlneDor
{
    /// <summary>
    /// 学生评价结果
    /// </summary>
    public class StuEvaluationResultViewModel
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
        /// <summary>
        /// 学生姓名（按学生查询与导出表格列 StudentName）
        /// </summary>
        public string StudentName { get; set; }
        /// <summary>
        /// 学籍号
        /// </summary>
        public string StuNo { get; set; }
        /// <summary>
        /// 学段名称，如“初中”
        /// </summary>
        public string PhaseName { get; set; }
        /// <summary>
        /// 班级，年级在前五个字符，如“2020级5班”
        /// </summary>
        public string StudentClass { get; set; }
        /// <summary>
        /// 学年，如“2018-2019”（不带“学年”二字）
        /// </summary>
        public string StudyYear { get; set; }
        /// <summary>
        /// 学期：上学期 / 下学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 学生登录名
        /// </summary>
        public string stuUserLogin { get; set; }
        /// <summary>
        /// 评价结果
        /// </summary>
        public string JudgeResult { get; set; }
        /// <summary>
        /// 记录值编号
        /// </summary>
        public string RecordID { get; set; }
    }
}
