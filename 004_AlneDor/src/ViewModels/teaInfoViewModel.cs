/*
 * Holds a teacher's login and name, with one course ID and a list of course strings.
 */
using System.Collections.Generic;

namespace AlneDor.ViewModels
{
    public class teaInfoViewModel
    {
        public string teaUserLogin { get; set; }
        public string teaName { get; set; }
        public string CourseID { get; set; }
        public List<string> CourseList { get; set; }
    }
}
