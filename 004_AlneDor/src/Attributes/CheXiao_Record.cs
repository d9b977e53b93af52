/*
 * Pairs two login strings with a Term; each is null until set.
 */
namespace AlneDor.Attributes
{
    public class CheXiao_Record
    {
        public string UserLogin { get; set; }
        public string stuUserLogin { get; set; }
        public string Term { get; set; }
    }
}
