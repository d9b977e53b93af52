/*
 * Holds an organization's grade, class and project combination, and carries ProjectName beside
 * ProjectID, which teacherPermission lacks.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 第三方机构权限
    /// </summary>
    public class thirdPartyPermission
    {
        public string OrganID { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
    }
}
