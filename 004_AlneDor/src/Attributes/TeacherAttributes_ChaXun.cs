using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions for teacher assignments by project, teacher, grade, class, course and
    /// director flag.
    /// </summary>
    [Serializable()]
    public class TeacherAttributes_ChaXun
    {
        /// <summary>
        /// 学校登录账号
        /// </summary>
        public string schoolUserLogin { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// 教师名称
        /// </summary>
        public string TeacherName { get; set; }

        /// <summary>
        /// 教师登录名
        /// </summary>
        public string TeacherUserLogin { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 是否班主任
        /// </summary>
        public string IFDirector { get; set; }

        /// <summary>
        /// 学科ID
        /// </summary>
        public string CourseID { get; set; }

        /// <summary>
        /// 学科名称
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// 是否为分配的
        /// </summary>
        public string IFAssign { get; set; }
    }
}
