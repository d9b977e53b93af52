namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions for time-limited operation settings. The fields match OperateTimeAttributes
    /// apart from the full date forms and IFOpen, with OTSettingID added.
    /// </summary>
    public class OperateTimeAttributes_ChaXun
    {
        /// <summary>
        /// 设置ID
        /// </summary>
        public string OTSettingID { get; set; }
        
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
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }
    }
}
