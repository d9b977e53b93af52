/*
 * Holds a login, Term, PhaseID and ProjectID as strings, each null until set.
 */
namespace AlneDor.Attributes
{
    public class ChaXun_RecordValueAttribute
    {
        public string userlogin { get; set; }

        public string Term { get; set; }

        public string PhaseID { get; set; }

        public string ProjectID { get; set; }
    }
}
