using System;

namespace AlneDor
{
    /// <summary>
    /// Request to add a catalogue node under nParentNodeID. MaxNodeLevel is the deepest level the
    /// resource type allows, and selectNodeName is the name of the chosen parent node.
    /// </summary>
    [Serializable]
    public class ResourceCatalogueAttributes_XinZeng
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string strOrgID { get; set; }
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
        /// 摘要备注
        /// </summary>
        public string strNodeRemark { get; set; }
        /// <summary>
        /// 所选节点的名称
        /// </summary>
        public string selectNodeName { get; set; }
        /// <summary>
        /// 资源名称下的最大层级
        /// </summary>
        public int? MaxNodeLevel { get; set; }
    }
}
