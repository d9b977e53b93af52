/*
 * Holds an organization row as four strings: type ID, own ID, HighOrganID and name.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 机构
    /// </summary>
    public class organization
    {
        public string OrgTypeID { get; set; }
        public string OrganID { get; set; }
        public string HighOrganID { get; set; }
        public string OrganName { get; set; }
    }
}
