/*
 * Holds one grade, class and project ID combination, all strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 教师权限
    /// </summary>
    public class teacherPermission
    {
        public string Grade { get; set; }
        public string Class { get; set; }
        public string ProjectID { get; set; }
    }
}
