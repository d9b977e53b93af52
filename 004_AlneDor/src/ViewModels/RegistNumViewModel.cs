/*
 * Holds one registration count row by school, grade, class or county; PeopleCount is a string and
 * the paging totals are nullable ints.
 */
namespace AlneDor.ViewModels
{
    public class RegistNumViewModel
    {
        /// <summary>
        /// 注册人数:学校注册学生人数   处置注册授课教师人数  其他不返回
        /// </summary>
        public string SchoolName { get; set; }

        public string SchoolID { get; set; }

        public string PeopleCount { get; set; }

        public int? PageCount { get; set; }

        public int? DateCount { get; set; }

        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public string CountyName { get; set; }
    }
}
