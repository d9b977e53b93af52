/*
 * Holds a user row as eighteen strings, including Password, role, organization and section IDs,
 * grade, class and term, and three ID number fields: IDnumber, IDnumber1 and IDnumber2.
 * Registration time, state and ConfigNum are strings too, and nothing here parses them.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    public class user
    {
        public string UserLogin { get; set; }
        public string Password { get; set; }
        public string IDnumber1 { get; set; }
        public string RoleID { get; set; }
        public string Grade { get; set; }
        public string Term { get; set; }
        public string Name { get; set; }
        public string OrganID { get; set; }
        public string Class { get; set; }
        public string SectionID { get; set; }
        public string IDnumber { get; set; }
        public string Sex { get; set; }
        public string Email { get; set; }
        public string RegisterTime { get; set; }
        public string UserState { get; set; }
        public string IDnumber2 { get; set; }
        public string Tel { get; set; }
        public string ConfigNum { get; set; }
    }
}
