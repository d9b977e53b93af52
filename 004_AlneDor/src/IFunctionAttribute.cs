/*
 * Parameter types for querying functions by role and organisation scope, and for replacing a
 * role's function list. The list holds RoleFunctionInfo entries, each a function ID with a used
 * flag, both kept as strings.
 */
using System;
using System.Collections.Generic;

namespace AlneDor
{
    [Serializable]
    public class FunctionAttribute_ChaXun
    {
        /// <summary>
        /// 角色编号
        /// </summary>
        public string RoleID { get; set; }
        /// <summary>
        /// 部门范围
        /// </summary>
        public string Org { get; set; }
    }
    public class RoleFunctionAttribute_ChaXun
    {
        public string nRoleID { get; set; }
    }
    public class RoleFunctionAttribute_XiuGai
    {

        public string nRoleID { get; set; }

        /// <summary>
        /// Not initialized, so it stays null until a caller assigns a list.
        /// </summary>
        public List<RoleFunctionInfo> RoleFunctionInfoList { get; set; }

    }
    public class RoleFunctionInfo
    {
        public string strIFUsed { get; set; }
        public string nFunctionID { get; set; }
    }

}
