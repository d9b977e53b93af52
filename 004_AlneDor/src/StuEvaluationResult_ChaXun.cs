using System;

namespace AlneDor
{
    /// <summary>
    /// A student's query of their own evaluation results. The fields match the teacher query but
    /// have no SchoolID.
    /// </summary>
    [Serializable]
    public class StuEvaluationResult_ChaXun
    {
        /// <summary>
        /// 登陆学生姓名
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 学工所在学段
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
        /// 查询的学号姓名
        /// </summary>
        public string stuName { get; set; }
        /// <summary>
        /// 查询的学号
        /// </summary>
        public string StuNo { get; set; }
        /// <summary>
        /// 查询的项目编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 查询需要排序的字段
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 查看评价状态，已完成则见查看
        /// </summary>
        public string EvaluationState { get; set; }
        /// <summary>
        /// 排序方式
        /// </summary>
        public bool IFDescending { get; set; }
    }
}
