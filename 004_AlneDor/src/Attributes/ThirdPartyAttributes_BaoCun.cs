using System;
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Save conditions for third-party assignments. SaveList nests the same type, so one request
    /// can carry many assignments.
    /// </summary>
    [Serializable()]
    public class ThirdPartyAttributes_BaoCun
    {
        /// <summary>
        /// 学校登录账号
        /// </summary>
        public string schoolUserLogin { get; set; }

        /// <summary>
        /// 社会机构名称
        /// </summary>
        public string PartyName { get; set; }

        /// <summary>
        /// 社会机构代码
        /// </summary>
        public string SocialCode { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }


        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }


        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }


        /// <summary>
        /// 旧班级
        /// </summary>
        public string OldClass { get; set; }

        /// <summary>
        /// 是否为分配的
        /// </summary>
        public string IFAssign { get; set; }


        /// <summary>
        /// 班级列表
        /// </summary>
        public List<string> ClassList { get; set; }


        /// <summary>
        /// 社会机构信息列表
        /// </summary>
        public List<thirdpartyInfo> PartyList { get; set; }



        /// <summary>
        /// Each entry is again a ThirdPartyAttributes_BaoCun, so entries can nest further.
        /// </summary>
        public List<ThirdPartyAttributes_BaoCun> SaveList { get; set; }


    }
}
