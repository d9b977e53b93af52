/*
 * Holds a user summary as eight strings. If Db.Map fills it, column names are matched ignoring
 * case but not spelling, so HignOrganID takes only a column spelled that way.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfoViewModel
    {
        public string UserLogin { get; set; }
        public string Name { get; set; }
        public string Phase { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string IDNumber { get; set; }
        public string HignOrganID { get; set; }
        public string School { get; set; }
    }
}
