/*
 * Query input with user, role, project name, county and school ids and a student name, plus
 * nullable paging counts and a sort field with a descending flag. IFDescending is a plain bool, so
 * an unset value reads as false.
 */
namespace AlneDor.Attributes
{
    public class ProjectAttributes_ChaXun
    {
        public string UserLogIn { get; set; }

        public string RoleID { get; set; }

        public string ProgectName { get; set; }

        public string CountyID { get; set; }

        public string SchoolID { get; set; }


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


        public string studentName { get; set; }
    }
}
