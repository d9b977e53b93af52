/*
 * Describes one attribute to add to a project: its name, value type, range, null flag, type,
 * DataSource, TiShi and IFExistInfo, with the acting user and role.
 */
namespace AlneDor.Attributes
{
    public class ProjectAttributes_XinZeng
    {

        public string UserLogIn { get; set; }

        public string RoleID { get; set; }

        public string ProgectID { get; set; }

        public string AttributeName { get; set; }

        /// <summary>
        /// The value type, range and null flag are all free strings, and this class checks none of
        /// their formats.
        /// </summary>
        public string AttributeValueType { get; set; }

        public string AttributeValueRange { get; set; }

        public string AttributeValueIFNull { get; set; }

        public string AttributeType { get; set; }


        public string DataSource { get; set; }

        public string TiShi { get; set; }

        public string IFExistInfo { get; set; }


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


        /// <summary>
        /// Starts null, because the class assigns no id itself.
        /// </summary>
        public string AttriID { get; set; }
    }
}
