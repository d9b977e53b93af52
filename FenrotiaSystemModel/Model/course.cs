/*
 * Holds a course's ID and name alongside an OrganID, all strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 课程
    /// </summary>
    public class course
    {
        public string OrganID { get; set; }
        public string CourseID { get; set; }
        public string CourseName { get; set; }
    }
}
