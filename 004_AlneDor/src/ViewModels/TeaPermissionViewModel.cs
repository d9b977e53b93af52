/*
 * Holds a teacher's project permission: login, project, one grade and class, and a class list that
 * stays null until assigned.
 */
using System.Collections.Generic;

namespace AlneDor.ViewModels
{
    public class TeaPermissionViewModel
    {
        public string UserLogin { get; set; }
        public string ProjectID { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }

        public List<string> ClassList { get; set; }
    }
}
