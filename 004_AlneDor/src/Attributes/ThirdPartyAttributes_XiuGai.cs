using System;
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Edit conditions for third-party assignments. They are located by organisation, project,
    /// grade, class and party, and replaced from SaveList.
    /// </summary>
    [Serializable()]
    public class ThirdPartyAttributes_XiuGai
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
        /// 班级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 社会机构名称
        /// </summary>
        public string PartyName { get; set; }

        /// <summary>
        /// 保存的数据列表
        /// </summary>
        public List<ThirdPartyAttributes_BaoCun> SaveList { get; set; }
    }
}
