/*
 * Holds one teaching assignment: a user login with grade, class and course, plus IFHeadmaster as a
 * string flag.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 教师任教信息
    /// </summary>
    public class teacher
    {
        public string UserLogin { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string Course { get; set; }
        public string IFHeadmaster { get; set; }
    }
}
