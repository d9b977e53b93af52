/*
 * Links a record ID to a user login, an organ ID and name, and a role ID.
 */
namespace AlneDor.ViewModels
{
    public class RegistUserViewModel
    {
        public string RecordID { get; set; }
        public string UserLogin { get; set; }
        public string OrganID { get; set; }
        public string OrganName { get; set; }
        public string RoleID { get; set; }
    }
}
