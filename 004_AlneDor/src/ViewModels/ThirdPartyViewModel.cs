/*
 * Describes a third party by name and social code, with a project, organ, assigned project name,
 * assignment flag, grade, class and nullable paging totals.
 */
namespace AlneDor.ViewModels
{
    public class ThirdPartyViewModel
    {
        public string PartyName { get; set; }
        public string SocialCode { get; set; }
        public string ProjectName { get; set; }
        public string ProjectID { get; set; }
        public string OrganName { get; set; }
        public string AssignProjectName { get; set; }
        public string IFAssign { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
