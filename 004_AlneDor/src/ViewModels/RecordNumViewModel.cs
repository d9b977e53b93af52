namespace AlneDor.ViewModels
{
    public class RecordNumViewModel
    {
        /// <summary>
        /// 学校名称  注册人数：学生注册人数 已录入人数：本学校下学生已填写人数  注册处置专业人员，注册人员退出
        /// </summary>
        public string SchoolName { get; set; }

        public string SchoolID { get; set; }

        public string PeopleCount { get; set; }

        public int? PageCount { get; set; }

        public int? DateCount { get; set; }
    }
}
