namespace AlneDor.ViewModels
{
    /// <summary>
    /// 记录查询结果
    /// </summary>
    public class RecordViewMode_ChaXun
    {
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
        /// <summary>
        /// 学生姓名
        /// </summary>
        public string StudentName { get; set; }
        /// <summary>
        /// 班级号
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// 年级（入学年份）
        /// </summary>
        public string Grade { get; set; }
        /// <summary>
        /// 学籍号
        /// </summary>
        public string StuID { get; set; }
        /// <summary>
        /// 学段
        /// </summary>
        public string XueDuan { get; set; }
        /// <summary>
        /// 学年
        /// </summary>
        public string Section { get; set; }
        /// <summary>
        /// 学生登录名
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 班级（如“2020级5班”）
        /// </summary>
        public string StudentClass { get; set; }
        /// <summary>
        /// 评价状态：已评价、未评价、未录入
        /// </summary>
        public string EvaluationState { get; set; }
        /// <summary>
        /// 评价人姓名
        /// </summary>
        public string strJudger { get; set; }
        /// <summary>
        /// 评价人登录名
        /// </summary>
        public string strJudgerLogin { get; set; }
        /// <summary>
        /// 评价情况
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 记录编号
        /// </summary>
        public string RecordID { get; set; }
    }
}
