/*
 * Request for adding resource permissions. Besides the four login fields, it carries organisations
 * with a role and read and edit flags, and resource type and node pairs.
 */
using System;
using System.Collections.Generic;

namespace AlneDor
{
    [Serializable]
    public class ResourceFunctionAttributes_XinZeng
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// IFEdit and IFRead in each entry are strings, not booleans.
        /// </summary>
        public ICollection<ResourceOrg_Zeng> AddOrgList { get; set; }
        public ICollection<ResourceFunction_Zeng> AddResourceList { get; set; }
        
        /// <summary>
        /// Creates both lists empty so callers can add entries at once; the setters can still
        /// replace them with null.
        /// </summary>
        public ResourceFunctionAttributes_XinZeng()
        {
            this.AddOrgList = new List<ResourceOrg_Zeng>();
            this.AddResourceList = new List<ResourceFunction_Zeng>();
        }

    }
    //资源的部门和权限
    public class ResourceOrg_Zeng
    {
        /// <summary>
        /// 角色编号
        /// </summary>
        public string RoleID { get; set; }
        /// <summary>
        /// 部门编号
        /// </summary>
        public string OrganID { get; set; }

        /// <summary>
        /// 编辑权限
        /// </summary>
        public string IFEdit { get; set; }

        /// <summary>
        /// 读权利
        /// </summary>
        public string IFRead { get; set; }
    }

    //资源名称与摘要编号
    public class ResourceFunction_Zeng
    {
        /// <summary>
        /// 资源类型编号
        /// </summary>
        public string ResourceBaseID { get; set; }
        /// <summary>
        /// 摘要编号
        /// </summary>
        public string NodeID { get; set; }
    }
}
