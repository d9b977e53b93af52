/*
 * Carries deleteModel pairs, each a ProjectID with an AttributeID, plus the acting UserLogIn and
 * RoleID; the list starts null.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class ProjectAttributesSchool_ShanChu
    {
        /// <summary>
        /// 项目属性ID集合
        /// </summary>
        public List<deleteModel> deleteList { get; set; }


        public string UserLogIn { get; set; }

        public string RoleID { get; set; }
    }
public    class deleteModel             
    {
        public string ProjectID { get; set; }
        public string AttributeID { get; set; }
    }
}
