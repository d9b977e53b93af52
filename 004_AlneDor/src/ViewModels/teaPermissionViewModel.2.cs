/*
 * Pairs a project ID and name with one course ID and a list of course strings. It is distinct from
 * TeaPermissionViewModel because C# names are case-sensitive.
 */
using System.Collections.Generic;

namespace AlneDor.ViewModels
{
    public class teaPermissionViewModel
    {
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string CourseID { get; set; }
        public List<string> CourseList { get; set; }
    }
}
