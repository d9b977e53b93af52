using System;
using System.Collections.Generic;

namespace AlneDor
{
    /// <summary>
    /// Statistics by organisation level, from city down to class. ProjectID and Year accept "All".
    /// The graduate statistics also use StartYear, EndYear and StudyYearList.
    /// </summary>
    [Serializable]
    public class ResultByOrgan_ChaXun
    {
        /// <summary>
        /// 登陆用户名
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// 登陆人的角色
        /// </summary>
        public string RoleID { get; set; }
        /// <summary>
        /// 查询的项目编号，全部项目为All
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 查询的项目名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 查询的评价方式,综合素质评价为“SZPJ”，综合实践评价为“SJPJ”
        /// </summary>
        public string EvaluationWay { get; set; }
        /// <summary>
        /// 查询的地市
        /// </summary>
        public string CityID { get; set; }
        /// <summary>
        /// 查询的区县
        /// </summary>
        public string CountyID { get; set; }
        /// <summary>
        /// 查询的学校
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 查询的学段
        /// </summary>
        public string PhaseID { get; set; }
        /// <summary>
        /// 查询的年级
        /// </summary>
        public string Grade { get; set; }
        /// <summary>
        /// 查询的班级
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// 查询的学年，全部为All
        /// </summary>
        public string Year { get; set; }
        /// <summary>
        /// 查询的学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 查询的学年的开始时间（毕业生统计时使用）
        /// </summary>
        public string StartYear { get; set; }
        /// <summary>
        /// 查询的学年的结束时间（毕业生统计时使用）
        /// </summary>
        public string EndYear { get; set; }
        /// <summary>
        /// 毕业生统计时查询的学年的范围
        /// </summary>
        public List<string> StudyYearList { get; set; }
    }
}
