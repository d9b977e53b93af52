/*
 * Holds a project's ID and name alongside an OrganID, all three strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 项目
    /// </summary>
    public class project
    {
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string OrganID { get; set; }
    }
}
