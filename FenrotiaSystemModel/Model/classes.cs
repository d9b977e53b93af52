/*
 * Ties a grade name and a class name to an OrganID, all strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 班级
    /// </summary>
    public class classes
    {
        public string GradeName { get; set; }
        public string ClassName { get; set; }
        public string OrganID { get; set; }
    }
}
