using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions for third-party assignments.
    /// </summary>
    [Serializable()]
    public class ThirdPartyAttributes_ChaXun
    {
        /// <summary>
        /// 学校登录账号
        /// </summary>
        public string schoolUserLogin { get; set; }

        public string ProjectName { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// 社会机构名称
        /// </summary>
        public string PartyName { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 社会机构代码
        /// </summary>
        public string SocialCode { get; set; }

        /// <summary>
        /// Organisation ID, apart from schoolUserLogin.
        /// </summary>
        public string OrganID { get; set; }


        /// <summary>
        /// 是否为分配的
        /// </summary>
        public string IFAssign { get; set; }
    }
}
