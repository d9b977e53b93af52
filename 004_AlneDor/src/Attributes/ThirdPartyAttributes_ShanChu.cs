using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Delete conditions for a third-party assignment, by organisation, project, grade and party.
    /// </summary>
    [Serializable()]
    public class ThirdPartyAttributes_ShanChu
    {
        public string OrganID { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 社会机构名称
        /// </summary>
        public string PartyName { get; set; }


        /// <summary>
        /// 社会机构代码
        /// </summary>
        public string SocialCode { get; set; }
    }
}
