/*
 * Query parameters for organisations of one type: the four login fields, an organisation type ID,
 * a sort field and a descending flag that is false unless set.
 */
using System;

namespace AlneDor
{
    [Serializable]
    public class InitOrgAttributes_ChaXun
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 部门类型编号
        /// </summary>
        public string OrgTypeID { get; set; }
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
