/*
 * Pairs a CodeID string with a CodeName string.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 代码表
    /// </summary>
    public class codetable
    {
        public string CodeID { get; set; }
        public string CodeName { get; set; }
    }
}
