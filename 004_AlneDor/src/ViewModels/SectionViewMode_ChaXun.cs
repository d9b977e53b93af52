/*
 * Pairs a SectionID string with the SectionName shown for it.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 学段
    /// </summary>
    public class SectionViewMode_ChaXun
    {
        public string SectionID { get; set; }
        public string SectionName { get; set; }
    }
}
