/*
 * Pairs a RoleID with its RoleName, both strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 角色
    /// </summary>
    public class role
    {
        public string RoleID { get; set; }
        public string RoleName { get; set; }
    }
}
