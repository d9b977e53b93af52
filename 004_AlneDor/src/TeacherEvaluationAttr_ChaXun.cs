using System;

namespace AlneDor
{
    /// <summary>
    /// Query of the students a teacher evaluates. EvaluationState limits which records are listed,
    /// depending on whether the teacher is a class head.
    /// </summary>
    [Serializable]
    public class TeacherEvaluationAttr_ChaXun
    {
        /// <summary>
        /// 登陆教师用户名
        /// </summary>
        public string teaUserLogin { get; set; }
        /// <summary>
        /// 学生所在学段
        /// </summary>
        public string PhaseName { get; set; }
        /// <summary>
        /// 学生所在班级
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// 查询的起始学年
        /// </summary>
        public string StartYear { get; set; }
        /// <summary>
        /// 查询的结束学年
        /// </summary>
        public string EndYear { get; set; }
        /// <summary>
        /// 查询学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 查询的学生姓名
        /// </summary>
        public string stuName { get; set; }
        /// <summary>
        /// 查询的学号
        /// </summary>
        public string StuNo { get; set; }
        /// <summary>
        /// 查询的评价项目编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 查询需要排序的字段
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 查看评价状态，普通教师只能评价未完成，班主任则可评价已完成和未完成
        /// </summary>
        public string EvaluationState { get; set; }
        /// <summary>
        /// 排序方式
        /// </summary>
        public bool IFDescending { get; set; }
        /// <summary>
        /// 所在的学校
        /// </summary>
        public string SchoolID { get; set; }
    }
}
