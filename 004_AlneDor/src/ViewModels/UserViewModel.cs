/*
 * Carries one user record: login, password, name, three ID number strings, student number, role,
 * social code, phone, email, registration time and sex. It also holds section, phase, organ,
 * grade, class, term, state, a config number and an import error text, all as strings.
 */
namespace AlneDor.ViewModels
{
    public class UserViewModel
    {
        public string UserLogin { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string IDnumber { get; set; }
        public string StuNo { get; set; }
        public string RoleID { get; set; }
        public string RoleName { get; set; }
        public string SocialCode { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string RegisterTime { get; set; }
        public string Sex { get; set; }
        public string IDnumber1 { get; set; }
        public string IDnumber2 { get; set; }
        public string SectionID { get; set; }
        public string PhaseName { get; set; }
        public string OrganID { get; set; }
        public string OrganName { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string Term { get; set; }
        public string UserState { get; set; }
        public string ConfigNum { get; set; }
        /// <summary>
        /// 导入失败的原因（导入用户时返回的列表中使用）
        /// </summary>
        public string ErrorInfo { get; set; }
        /// <summary>
        /// Nullable, so rows built without paging leave both totals null rather than 0.
        /// </summary>
        public int? PageCount { get; set; }
        public int? DateCount { get; set; }
    }
}
