namespace AlneDor.Attributes
{
    /// <summary>
    /// Organisation query conditions with paging and sorting. It also carries uploaded file fields
    /// in the same form as SchoolUserAttribute.
    /// </summary>
    public class OrganAttributes
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public string OrganID { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrganName { get; set; }

        /// <summary>
        /// 机构类型ID
        /// </summary>
        public string OrganTypeID { get; set; }


        /// <summary>
        /// 机构类型
        /// </summary>
        public string OrganType { get; set; }

        /// <summary>
        /// 上层机构
        /// </summary>
        public string HighOrgan { get; set; }

        /// <summary>
        /// 上层机构ID
        /// </summary>
        public string HignOrganID { get; set; }

        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }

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
        /// Save name of the file on the server, as in SchoolUserAttribute.
        /// </summary>
        public string strFileName { get; set; }


        public string strFileExtension { get; set; }


        public string strFileServerPath { get; set; }


        /// <summary>
        /// Kept apart from the other IDs. Its casing differs from the other ID properties.
        /// </summary>
        public string countyid { get; set; }
    }
}
