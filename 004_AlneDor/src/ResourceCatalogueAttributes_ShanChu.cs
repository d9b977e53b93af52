/*
 * Delete request for a catalogue node, identified by resource type ID, node ID and node level,
 * next to the four login fields.
 */
using System;

namespace AlneDor
{
    /// <summary>
    /// Here nNodeLevel is a plain int, so it is 0 when unset, unlike the nullable level in the
    /// other catalogue requests.
    /// </summary>
    [Serializable]
    public class ResourceCatalogueAttributes_ShanChu
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        
        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string nResourceBaseID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string nNodeID { get; set; }
        /// <summary>
        /// 摘要层级 左为第一层
        /// </summary>
        public int nNodeLevel { get; set; }
    }
}
