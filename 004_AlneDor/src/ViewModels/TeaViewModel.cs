/*
 * Describes a teacher assignment row: name, login, project, grade, class and course, with director
 * and assignment flags as strings and nullable paging totals.
 */
namespace AlneDor.ViewModels
{
    public class TeaViewModel
    {
        public string TeacherName { get; set; }
        public string teaUserLogin { get; set; }
        public string ProjectName { get; set; }
        public string ProjectID { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
        public string IFDirector { get; set; }
        public string CourseName { get; set; }
        public string CourseID { get; set; }
        public string IFAssign { get; set; }
    }
}
