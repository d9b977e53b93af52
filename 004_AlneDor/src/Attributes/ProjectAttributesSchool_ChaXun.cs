/*
 * Bundles a user, a role and a ProgectID with paging counts, a sort field and a sort direction.
 * PageCount and DateCount are nullable, so null means no value was given, and IFDescending
 * defaults to false.
 */
namespace AlneDor.Attributes
{
    public class ProjectAttributesSchool_ChaXun
    {
        public string UserLogIn { get; set; }

        public string RoleID { get; set; }

        public string ProgectID { get; set; }


        /// <summary>
        /// 分页用属性1
        /// </summary>
        public int? PageCount { get; set; }

        /// <summary>
        /// 分页用属性2
        /// </summary>
        public int? DateCount { get; set; }


        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderBy { get; set; }


        /// <summary>
        /// 是否是降序排列
        /// </summary>
        public bool IFDescending { get; set; }
    }
}
