using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// User query and login conditions. Marked Serializable, so its field names are fixed in the
    /// stored or sent form.
    /// </summary>
    [Serializable()]
    public class UserAttribute_ChaXun
    {
        /// <summary>
        /// 登录密码
        /// </summary>
        public string strPassword { get; set; }

        /// <summary>
        /// 登录设备版本
        /// </summary>
        public string strClientVer { get; set; }

        /// <summary>
        /// 唯一标示符
        /// </summary>
        public string strMac { get; set; }

        /// <summary>
        /// 登录用户名
        /// </summary>
        public string strUserLogin { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string strUserName { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public string nRoleID { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public string strOrgID { get; set; }

        /// <summary>
        /// 学生学号
        /// </summary>
        public string stuNo{get;set;}

        /// <summary>
        /// 排序属性
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// 降序
        /// </summary>
        public bool IFDescending { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 所属区县ID
        /// </summary>
        public string strCountyID { get; set; }
    }
}
