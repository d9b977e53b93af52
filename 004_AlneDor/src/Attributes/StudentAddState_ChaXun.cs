using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions for student record states. The names mark it Serializable, so renaming
    /// fields changes its stored or sent form.
    /// </summary>
    [Serializable()]
    public class StudentAddState_ChaXun
    {
        /// <summary>
        /// 学生登录账号
        /// </summary>
        public string stuUserLogin { get; set; }
        /// <summary>
        /// 学校编号
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 学生姓名
        /// </summary>
        public string StuName { get; set; }
        /// <summary>
        /// 学号
        /// </summary>
        public string StuNo { get; set; }
        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }
        /// <summary>
        /// 班级
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// 学期
        /// </summary>
        public string TermID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 项目名
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 学段
        /// </summary>
        public string PhaseID { get; set; }
        /// <summary>
        /// 纪录添加人
        /// </summary>
        public string AddReocrdUser { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 判定结果
        /// </summary>
        public string JudgeResult { get; set; }

        /// <summary>
        /// 判定人
        /// </summary>
        public string Judger { get; set; }

        /// <summary>
        /// 记录ID
        /// </summary>
        public string RecordID { get; set; }

        /// <summary>
        /// 判定状态
        /// </summary>
        public string JudgeState { get; set; }
        //0为待审核，1为已审查，-1为审核未通过
    }
}
