/*
 * Holds a password-change form: the login, the name, the old password, and the new password with
 * its confirmation, all as strings.
 */
namespace AlneDor.Attributes
{
    public class InfoManagerAttributes_Pwd
    {
        public string UserLogin { get; set; }//学号

        public string name { get; set; }//姓名

        public string OldPwd { get; set; }//原密码

        public string NewPwd { get; set; }//新密码

        public string NewPwd_Sure { get; set; }//确认密码
    }
}
