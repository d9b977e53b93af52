namespace AlneDor.Attributes
{
    /// <summary>
    /// Class query conditions within one organisation, with paging.
    /// </summary>
    public class ClassesAttributes
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        public string OrganID {get;set;}


        /// <summary>
        /// 年级
        /// </summary>
        public string GradeName { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// A plain int, so it is 0 when the caller does not set it.
        /// </summary>
        public int maxQueryNum { get; set; }

        /// <summary>
        /// A plain int, so it is 0 when the caller does not set it.
        /// </summary>
        public int pageIndex { get; set; }
    }
}
