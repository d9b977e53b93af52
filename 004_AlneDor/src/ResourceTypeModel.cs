/*
 * Pairs a resource type's ID string with its display name.
 */
namespace AlneDor
{
    /// <summary>
    /// 资源类型
    /// </summary>
    public class ResourceTypeModel
    {
        public string ResourceTypeID { get; set; }
        public string ResourceTypeName { get; set; }
    }
}
