using System;

namespace AlneDor
{
    /// <summary>
    /// Check of one evaluation record, identified by RecordID and ProjectID for the student.
    /// </summary>
    [Serializable]
    public class StuEvaluationResult_Check
    {
        /// <summary>
        /// 登陆学生用户名
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 学生学段
        /// </summary>
        public string PhaseName { get; set; }
        /// <summary>
        /// 学生姓名
        /// </summary>
        public string stuName { get; set; }
        /// <summary>
        /// 查询的项目编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 查询的结果编号
        /// </summary>
        public string RecordID { get; set; }
    }
}
