using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Delete conditions for a teacher assignment by organisation, teacher, project and grade.
    /// </summary>
    [Serializable()]
    public class TeacherAttributes_ShanChu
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

    }
}
