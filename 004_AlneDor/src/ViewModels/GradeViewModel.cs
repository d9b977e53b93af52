/*
 * Pairs a grade name with an organ ID.
 */
namespace AlneDor.ViewModels
{
    public class GradeViewModel
    {
        public string GradeName { get; set; }
        public string OrganID { get; set; }
    }
}
