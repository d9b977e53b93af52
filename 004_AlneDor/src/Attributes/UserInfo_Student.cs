/*
 * Keeps a profile as ten settable strings: identity and contact fields plus phase, school, grade
 * and class, all plain text with no validation or derived values.
 */
namespace AlneDor.Attributes
{
    /// <summary>
    /// 学生个人信息
    /// </summary>
    public class UserInfo_Student
    {
        public string UserLogin { get; set; }
        public string Name { get; set; }
        public string IDNumber { get; set; }
        public string Sex { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string Phase { get; set; }
        public string School { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
    }
}
