using System;
using System.Collections.Generic;

namespace AlneDor
{
    /// <summary>
    /// Request to add a resource. AttributeList starts empty and carries the attribute values
    /// copied from the query side.
    /// </summary>
    [Serializable]
    public class ResourceAttributes_XinZeng
    {
        /// <summary>
        /// 初始化Attribute类
        /// </summary>
        public ResourceAttributes_XinZeng()
        {
            // Created here so the collection is never null after construction.
            this.AttributeList = new List<ResourceAtt_XinZeng>();
        }
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string nResourceBaseID { get; set; }
        /// <summary>
        /// 资源类别编号
        /// </summary>
        public string ResourceTypeID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string nNodeID { get; set; }
        /// <summary>
        /// 资源名称，支持模糊查询
        /// </summary>
        public string strResourceName { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string strOrgID { get; set; }
        /// <summary>
        /// 属性列表,在控件层已对ChaXun属性赋值,在Facade层我们只是简单复制ChaXun属性
        /// </summary>
        public ICollection<ResourceAtt_XinZeng> AttributeList { get; set; }
    }

    /// <summary>
    /// One attribute of a new resource as a name, value and category code triple. Unlike the
    /// request types it is not marked Serializable.
    /// </summary>
    public class ResourceAtt_XinZeng
    {
        /// <summary>
        /// 资源属性名称
        /// </summary>
        public string strAttributeName { get; set; }
        /// <summary>
        /// 资源属性值
        /// </summary>
        public string strAttributeValue { get; set; }
        /// <summary>
        /// 资源属性类别  如高清
        /// </summary>
        public string strAttributeCode { get; set; }
    }
}
