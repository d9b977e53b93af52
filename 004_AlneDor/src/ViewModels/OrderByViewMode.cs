/*
 * Pairs a sort option's ID with its display name, both strings.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public class OrderByViewMode
    {
        public string OrderByID { get; set; }
        public string OrderByName { get; set; }
    }
}
