/*
 * Serializable query input that pairs a login with an organ id; both start null until assigned.
 */
using System;

namespace AlneDor.Attributes
{
    [Serializable()]
    public class TeaPermission_ChaXun
    {
        /// <summary>
        /// 登录名
        /// </summary>
        public string strUserLogin { get; set; }
        /// <summary>
        /// 学校编号
        /// </summary>
        public string strOrganID { get; set; }
        
    }
}
