namespace AlneDor
{
    /// <summary>
    /// 评价信息
    /// </summary>
    public class JudgeModel
    {
        /// <summary>
        /// 被评价的项目编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 被评价的项目名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 评价人登录名
        /// </summary>
        public string Judger { get; set; }
        /// <summary>
        /// 评价人姓名
        /// </summary>
        public string JudgerName { get; set; }
        /// <summary>
        /// 评价结果（一星、二星、三星）
        /// </summary>
        public string JudgeResult { get; set; }
        /// <summary>
        /// 评价时间
        /// </summary>
        public string JudgeTime { get; set; }
    }
}
