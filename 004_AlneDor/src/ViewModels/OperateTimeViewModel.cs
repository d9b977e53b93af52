/*
 * Describes an operation time setting that links a role, a function, a phase, an organ and a
 * project. Its start time, end time and open flag are held as strings, not DateTime or bool, and
 * its paging counts are nullable.
 */
namespace AlneDor.ViewModels
{
    public class OperateTimeViewModel
    {
        public string OTSettingID { get; set; }
        public string RoleID { get; set; }
        public string RoleName { get; set; }
        public string FunctionID { get; set; }
        public string FunctionName { get; set; }
        public string PhaseID { get; set; }
        public string OrganName { get; set; }
        public string PhaseName { get; set; }
        public string Time { get; set; }
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
        public string StartFullTime { get; set; }
        public string EndFullTime { get; set; }
        public string ProjectName { get; set; }
        public string ProjectID { get; set; }
        /// <summary>
        /// Held as a string, not a bool, so checks compare text values.
        /// </summary>
        public string IFOpen { get; set; }
        public string OrganID { get; set; }
    }
}
