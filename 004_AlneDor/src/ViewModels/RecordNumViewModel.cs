namespace AlneDor.ViewModels
{
    /// <summary>
    /// Which name fields are filled depends on how the rows were grouped, so unfilled ones stay
    /// null.
    /// </summary>
    public class RecordNumViewModel
    {
        /// <summary>
        /// 学校名称  注册人数：学生注册人数 已录入人数：本学校下学生已填写人数  注册处置专业人员，注册人员退出
        /// </summary>
        public string SchoolName { get; set; }

        public string SchoolID { get; set; }

        /// <summary>
        /// Text, not a number; parse before summing.
        /// </summary>
        public string PeopleCount { get; set; }

        public int? PageCount { get; set; }

        public int? DateCount { get; set; }

        /// <summary>
        /// 区县名称（教育局查询全部区县时按区县统计）
        /// </summary>
        public string CountyName { get; set; }

        /// <summary>
        /// 年级（学校管理员按班级统计）
        /// </summary>
        public string GradeName { get; set; }

        /// <summary>
        /// 班级（学校管理员按班级统计）
        /// </summary>
        public string ClassName { get; set; }
    }
}
