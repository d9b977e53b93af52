using System;
using System.Collections.Generic;

namespace AlneDor
{
    /// <summary>
    /// Request to edit a resource. Each entry in AttributeList carries its AttributeID, so the
    /// existing attribute rows can be matched.
    /// </summary>
    [Serializable]
    public class ResourceAttributes_BianJi
    {
        /// <summary>
        /// 初始化Attribute类
        /// </summary>
        public ResourceAttributes_BianJi()
        {
            // Created here so the collection is never null after construction.
            this.AttributeList = new List<ResourceAtt_BianJi>();
        }
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 资源类别编号
        /// </summary>
        public string ResourceTypeID { get; set; }
        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string nResourceBaseID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string nNodeID { get; set; }
        /// <summary>
        /// 资源编号
        /// </summary>
        public string nResourceID { get; set; }
        /// <summary>
        /// 资源名称
        /// </summary>
        public string strResourceName { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string strOrgID { get; set; }
        ////编辑时属性列表
        /// <summary>
        /// 属性列表
        /// </summary>
        public ICollection<ResourceAtt_BianJi> AttributeList { get; set; }
        /// <summary>
        /// 总页数（查询结果用）
        /// </summary>
        public int? PageCount { get; set; }
        /// <summary>
        /// 总条数（查询结果用）
        /// </summary>
        public int? DateCount { get; set; }
    }

    /// <summary>
    /// One edited attribute. ResourceID repeats the owning resource's id for each row. It is not
    /// marked Serializable.
    /// </summary>
    public class ResourceAtt_BianJi
    {
        /// <summary>
        /// 资源编号
        /// </summary>
        public string ResourceID { get; set; }
        /// <summary>
        /// 属性编号
        /// </summary>
        public string AttributeID { get; set; }
        /// <summary>
        /// 属性名称
        /// </summary>
        public string AttributeName { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string AttributeValue { get; set; }
    }
}
