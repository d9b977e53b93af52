/*
 * Keeps a user profile as nine settable strings, SocialCOde included as spelled. Organisation and
 * phase are held as ID strings, OrganID and PhaseID, with no checks.
 */
namespace AlneDor.Attributes
{
    /// <summary>
    /// 普通用户个人信息
    /// </summary>
    public class UserInfo_PuTong
    {
        public string UserLogin { get; set; }
        public string SocialCOde { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string OrganID { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string PhaseID { get; set; }
        public string IDNumber { get; set; }
    }
}
