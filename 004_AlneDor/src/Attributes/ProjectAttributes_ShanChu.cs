/*
 * Lists the ProjectIDs to act on, with the acting UserLogIn and RoleID; the list starts null until
 * assigned.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class ProjectAttributes_ShanChu
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public List<string> ProjectIDList { get; set; }

        public string UserLogIn { get; set; }

        public string RoleID { get; set; }
    }
}
