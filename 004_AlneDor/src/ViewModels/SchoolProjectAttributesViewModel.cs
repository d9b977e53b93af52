namespace AlneDor.ViewModels
{
    /// <summary>
    /// Carries the SchoolProjectViewModel fields plus one attribute's definition.
    /// AttributeValueIFNull and IFExistInfo are strings, not bools, so checks depend on their exact
    /// text.
    /// </summary>
    public class SchoolProjectAttributesViewModel
    {
        /// <summary>
        /// 项目的名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 项目的编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 项目的状态 未开始/测评中/已完成
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 具体操作
        /// 已完成：查看
        /// 测评中：1.该用户没填则为：录入 2.有记录则为：修改
        /// 未开始：没有具体操作
        /// </summary>
        public string Operate { get; set; }
        /// <summary>
        /// 县市名
        /// </summary>
        public string CountyName { get; set; }
        /// <summary>
        /// 学校名
        /// </summary>
        public string SchoolName { get; set; }
        /// <summary>
        /// 县市编号
        /// </summary>
        public string CountyID { get; set; }
        /// <summary>
        /// 学校编号
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int? PageCount { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int? DateCount { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrganID { get; set; }
        /// <summary>
        /// 机构类别
        /// </summary>
        public string OrganType { get; set; }
        /// <summary>
        /// 属性编码
        /// </summary>
        public string AttributeID { get; set; }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string AttributeName { get; set; }
        /// <summary>
        /// 属性值类型
        /// </summary>
        public string AttributeValueType { get; set; }
        /// <summary>
        /// 属性值范围
        /// </summary>
        public string AttributeValueRange { get; set; }
        /// <summary>
        /// 属性必填性
        /// </summary>
        public string AttributeValueIFNull { get; set; }
        /// <summary>
        /// 属性类型
        /// </summary>
        public string AttributeType { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string TiShi { get; set; }
        /// <summary>
        /// String flag; compared by its exact text.
        /// </summary>
        public string IFExistInfo { get; set; }
    }
}
