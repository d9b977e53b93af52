/*
 * Summarises entry progress per class and project under a county and school. The recorded count,
 * unrecorded count and percent are strings, so any arithmetic on them needs parsing first.
 */
namespace AlneDor.ViewModels
{
    public class RecordNumByProjectViewModel
    {
        public string CountyName { get; set; }

        public string SchoolName { get; set; }

        public string ProjectID { get; set; }

        public string ProjectName { get; set; }

        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public string RecordedNum { get; set; }

        public string NoRecordedNum { get; set; }

        public string Percent { get; set; }

        public int? PageCount { get; set; }

        public int? DateCount { get; set; }
    }
}
