using System;
using System.Collections.Generic;

namespace AlneDor
{
    /// <summary>
    /// Resource query. AttributeList starts as an empty list, so code can add attribute filters
    /// without a null check.
    /// </summary>
    [Serializable]
    public class ResourceAttributes_ChaXun
    {
        /// <summary>
        /// 初始化Attribute类
        /// </summary>
        public ResourceAttributes_ChaXun()
        {
            // Created here so the collection is never null after construction.
            this.AttributeList = new List<ResourceAtt_XinZeng>();
        }
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        ////查询项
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
        public string ResourceID { get; set; }
        /// <summary>
        /// 资源名称，支持模糊查询
        /// </summary>
        public string strResourceName { get; set; }
        /// <summary>
        /// 资源类别编号
        /// </summary>
        public string ResourceTypeID { get; set; }
        /// <summary>
        /// 属性列表,strAttributeCode和strAttributeValue都是由运用层程序赋值
        /// </summary>
        public ICollection<ResourceAtt_XinZeng> AttributeList { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 排序 desc asc
        /// </summary>
        public bool IFDescending { get; set; }
    }
}
