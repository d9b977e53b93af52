using System;

namespace AlneDor
{
    /// <summary>
    /// Query for resource permissions by role, organisation, resource type and node.
    /// </summary>
    [Serializable]
    public class ResourceFunctionAttributes_ChaXun
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }


        /// <summary>
        /// 角色编号
        /// </summary>
        public string RoleID { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string OrganID { get; set; }
        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string ResourceBaseID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string NodeID { get; set; }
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
