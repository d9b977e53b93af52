/*
 * Keeps a person's profile as eight settable string properties, with two separate ID number
 * fields, IDNumber1 and IDNumber2; nothing is validated or derived.
 */
namespace AlneDor.Attributes
{
    /// <summary>
    /// 家长个人信息
    /// </summary>
    public class UserInfo_Parent
    {
        public string UserLogin { get; set; }
        public string Name { get; set; }
        public string IDNumber1 { get; set; }
        public string IDNumber2 { get; set; }
        public string Sex { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
    }
}
