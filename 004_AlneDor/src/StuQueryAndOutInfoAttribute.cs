using System;
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor
{
    /// <summary>
    /// 学工成绩查询导出的属性
    /// </summary>
    [Serializable]
    public class StuQueryAndOutInfoAttribute
    {
        /// <summary>
        /// 所属老师的学段集合
        /// </summary>
        public List<studyingphase> phaseList { get; set; }
        /// <summary>
        /// 所属老师的班级集合
        /// </summary>
        public List<string> classList { get; set; }
        /// <summary>
        /// 可以查看查询学工的权限集合
        /// </summary>
        public List<teacherPermission> teaPermissonList { get; set; }
    }
}
