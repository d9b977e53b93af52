/*
 * Groups a user, its teacher list, a Role string and a SocialCode; the list starts null until
 * assigned.
 */
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    /// <summary>
    /// 注册要用的条件
    /// </summary>
    public class RegisterAttributes
    {
        public List<teacher> teacherList { get; set; }

        public user user { get; set; }

        public string Role { get; set; }

        public string SocialCode { get; set; }
    }
}
