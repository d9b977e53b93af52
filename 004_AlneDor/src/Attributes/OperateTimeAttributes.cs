namespace AlneDor.Attributes
{
    /// <summary>
    /// Conditions for a time-limited operation setting. The dates, times and full forms are all
    /// strings, so nothing here checks their format or that the end comes after the start.
    /// </summary>
    public class OperateTimeAttributes
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleID { get; set; }

        /// <summary>
        /// 学段ID
        /// </summary>
        public string PhaseID { get; set; }

        /// <summary>
        /// 功能ID
        /// </summary>
        public string FunctionID { get; set; }

        /// <summary>
        /// 学校 区县ID
        /// </summary>
        public string OragnID { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 完整开始时间
        /// </summary>
        public string StartFullDate { get; set; }

        /// <summary>
        /// 完整结束时间
        /// </summary>
        public string EndFullDate { get; set; }
        /// <summary>
        /// 是否打开限时操作
        /// </summary>
        public string IFOpen { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }
    }
}
