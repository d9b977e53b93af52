using System;
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Registration count conditions. LoginRoleID is the role of the account asking, while RoleID
    /// is the role counted.
    /// </summary>
    [Serializable()]
    public class RegistNumAttribute
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleID { get; set; }

        /// <summary>
        /// 区县ID
        /// </summary>
        public string CountyID { get; set; }


        /// <summary>
        /// 区县名字
        /// </summary>
        public string CountyName { get; set; }

        /// <summary>
        /// 学校ID
        /// </summary>
        public string SchoolID { get; set; }

        /// <summary>
        /// 学校名字
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 编辑时间
        /// </summary>
        public string RegistTime { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string GradeName { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 登录账户角色ID
        /// </summary>
        public string LoginRoleID { get; set; }

        /// <summary>
        /// 班级列表
        /// </summary>
        public List<string> ClassList { get; set; }


        /// <summary>
        /// 学校列表
        /// </summary>
        public List<ViewModels.Register_ChaXunViewModel> SchoolList { get; set; }


        /// <summary>
        /// 区县列表
        /// </summary>
        public List<ViewModels.Register_ChaXunViewModel> CountyList { get; set; }
    }
}
