namespace AlneDor.Attributes
{
    /// <summary>
    /// 教师信息
    /// </summary>
    public class TeacherInFo
    {
        /// <summary>
        /// 登录用户名
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 年级
        /// </summary>
        public string t_Grade { get; set; }
        /// <summary>
        /// 班级
        /// </summary>
        public string t_Class { get; set; }
        /// <summary>
        /// 学科
        /// </summary>
        public string t_Course { get; set; }
        /// <summary>
        /// 是否为班主任老师 1:是班主任 0：不是
        /// </summary>
        public string t_IFDirector { get; set; }
    }
}
