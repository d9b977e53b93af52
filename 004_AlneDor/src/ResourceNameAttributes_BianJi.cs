using System;

namespace AlneDor
{
    /// <summary>
    /// Request to edit the resource type named by ResourceBaseID, including its LevelCount.
    /// </summary>
    [Serializable]
    public class ResourceNameAttributes_BianJi
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
       
        /// <summary>
        /// 资源类型名称
        /// </summary>
        public string strResourceBaseName { get; set; }
        /// <summary>
        /// 资源编号
        /// </summary>
        public string ResourceBaseID { get; set; }
        /// <summary>
        /// 实验类别编号
        /// </summary>
        public string ResourceTypeID { get; set; }
        /// <summary>
        /// 资源层级
        /// </summary>
        public int LevelCount { get; set; }
        /// <summary>
        /// 资源类型名称（查询结果显示用）
        /// </summary>
        public string ResourceTypeName { get; set; }
        /// <summary>
        /// 总页数（查询结果用）
        /// </summary>
        public int? PageCount { get; set; }
        /// <summary>
        /// 总条数（查询结果用）
        /// </summary>
        public int? DateCount { get; set; }
    }
}
