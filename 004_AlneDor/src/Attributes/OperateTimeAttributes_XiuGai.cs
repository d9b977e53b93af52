namespace AlneDor.Attributes
{
    /// <summary>
    /// Edit form of a time-limited operation setting. Each ID has a matching name field, so that ID
    /// and name can be carried together.
    /// </summary>
    public class OperateTimeAttributes_XiuGai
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
        ///  角色名
        /// </summary>
        public string RoleName { get; set; }
        /// <summary>
        /// 学段ID
        /// </summary>
        public string PhaseID { get; set; }

        /// <summary>
        /// 学段名
        /// </summary>
        public string PhaseName { get; set; }
        /// <summary>
        /// 功能ID
        /// </summary>
        public string FunctionID { get; set; }

        /// <summary>
        /// 功能名
        /// </summary>
        public string FunctionName { get; set; }
        /// <summary>
        /// 学校 区县ID
        /// </summary>
        public string OragnID { get; set; }

        /// <summary>
        /// 学校 区县名
        /// </summary>
        public string OrganName { get; set; }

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
        /// 开始时间完整形式
        /// </summary>
        public string StartTimeFull { get; set; }


        /// <summary>
        /// 结束时间完整形式
        /// </summary>
        public string EndTimeFull { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }


        /// <summary>
        /// 项目名
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 是否打开限时操作
        /// </summary>
        public string IFOpen { get; set; }

    }
}
