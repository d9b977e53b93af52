using System;

namespace AlneDor
{
    /// <summary>
    /// Resource type query. strResourceBaseName is matched fuzzily, and the results can be limited
    /// by role.
    /// </summary>
    [Serializable]
    public class ResourceNameAttributes_ChaXun
    {
        /// <summary>
        /// 角色编号
        /// </summary>
        public string RoleID { get; set; }
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
       
        /// <summary>
        /// 资源类型名称，支持模糊查询
        /// </summary>
        public string strResourceBaseName { get; set; }
        /// <summary>
        /// 资源编号
        /// </summary>
        public string strResourceBaseID { get; set; }
        /// <summary>
        /// 实验编号
        /// </summary>
        public string ResourceTypeID { get; set; }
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
