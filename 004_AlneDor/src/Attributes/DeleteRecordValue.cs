/*
 * Identifies one record by student, login, Term, phase, teacher, ProjectID and RecordID; these are
 * plain strings, each null until set.
 */
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    public class DeleteRecordValue
    {

        public string studentname { get; set; }

        public string Userlogin { get; set; }

        public string Term { get; set; }

        public string PhaseName { get; set; }

        public string TeacherName { get; set; }

        public string ProjectID { get; set; }

        public string RecordID { get; set; }
    }
}
