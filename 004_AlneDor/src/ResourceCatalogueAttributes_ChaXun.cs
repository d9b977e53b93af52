using System;

namespace AlneDor
{
    /// <summary>
    /// Catalogue node query. The nullable parent and level fields let a caller leave those filters
    /// unset.
    /// </summary>
    [Serializable]
    public class ResourceCatalogueAttributes_ChaXun
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
       
        //查询项
        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string nResourceBaseID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string nNodeID { get; set; }
        /// <summary>
        /// 父节点编号
        /// </summary>
        public int? nParentNodeID { get; set; }
        /// <summary>
        /// 摘要层级 左为第一层
        /// </summary>
        public int? nNodeLevel { get; set; }
        /// <summary>
        /// 摘要名称
        /// </summary>
        public string strNodeName { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string strOrgID { get; set; }
    }
}
