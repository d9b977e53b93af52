/*
 * Request that pairs the four login fields with a role ID held in strRole.
 */
using System;

namespace AlneDor
{
    [Serializable]
    public class RoleOrg_Init
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        public string strRole { get; set; }
    }
}
