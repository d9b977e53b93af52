using System;

namespace AlneDor
{
    /// <summary>
    /// Class result statistics query. TongJiType picks the grouping and must match one of the
    /// strings in its comment. ProjectID and nResultCount are ints and default to 0 if unset.
    /// </summary>
    [Serializable]
    public class EvaluationResultAtt_ChaXun
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 查询责任时间
        /// </summary>
        public string JudgeTime { get; set; }
        /// <summary>
        /// 查询的项目ID
        /// </summary>
        public int ProjectID { get; set; }
        /// <summary>
        /// 查询的学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 统计类型,若为班级成绩统计则分别为"按老师按班级按学科统计","按年级按班级按学科统计","按年级按班级按所有统计";
        /// 若为分级数统计则分别为"按老师按班级统计","按年级按班级统计";
        /// </summary>
        public string TongJiType { get; set; }
        /// <summary>
        /// 查询的组织编号
        /// </summary>
        public string OrganID { get; set; }
        /// <summary>
        /// 查询的学校编号
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 查询的班级编号
        /// </summary>
        public string GradeID { get; set; }
        /// <summary>
        /// 查询的班级名称
        /// </summary>
        public string GradeName { get; set; }
        /// <summary>
        /// 查询角色，若为班主任则传Teacher_classUser，直接科任教师则传Teacher_couUser
        /// </summary>
        public string JudgerRole { get; set; }
        /// <summary>
        /// 要现实结果的条数
        /// </summary>
        public int nResultCount { get; set; }
        /// <summary>
        /// 查询结果后需要排序的字段
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 排序字段的排序顺序
        /// </summary>
        public bool IFDescending { get; set; }
    }
}
