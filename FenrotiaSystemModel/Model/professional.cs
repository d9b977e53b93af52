/*
 * Holds a profession's ID and name alongside an OrganID, all strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 专业
    /// </summary>
    public class professional
    {
        public string OrganID { get; set; }
        public string ProfessionName { get; set; }
        public string ProfessionID { get; set; }
    }
}
