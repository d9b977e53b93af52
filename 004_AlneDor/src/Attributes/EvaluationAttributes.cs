/*
 * Carries four string parameters (user login, term, student class and function) and has no
 * behaviour.
 */
namespace AlneDor.Attributes
{
    public class EvaluationAttributes
    {
        public string Userlogin { get; set; }
        public string Term { get; set; }
        public string StudentClass { get; set; }
        public string Function { get; set; }
    }
}
