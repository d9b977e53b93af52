using System;
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Edit conditions for teacher assignments. They are located by organisation, teacher, project,
    /// grade and class, and replaced from SaveList.
    /// </summary>
    [Serializable()]
    public class TeacherAttributes_XiuGai        
    {
        public string OrganID { get; set; }
        /// <summary>
        /// 教师登录账号
        /// </summary>
        public string teaUserLogin { get; set; }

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
        /// 班级
        /// </summary>
        public string Class { get; set; }


        /// <summary>
        /// 保存的数据
        /// </summary>
        public List<teacherPermission> SaveList { get; set; }



    }
}
