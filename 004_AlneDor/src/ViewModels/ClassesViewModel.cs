/*
 * Describes a class row under an organ, with grade and class names and nullable paging counts.
 */
namespace AlneDor.ViewModels
{
    public class ClassesViewModel
    {
        public string OrganID { get; set; }
        public string GradeName { get; set; }
        public string ClassName { get; set; }
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
