/*
 * Bundles shared model lists for a query screen: projects, teacherPermission and
 * thirdPartyPermission rows, schools and classes. PhaseName is a single string rather than a list.
 */
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor
{
    /// <summary>
    /// 教师评价的初始化信息
    /// </summary>
    public class TeaEvaluationInfoViewModel_ChaXun
    {
        public List<project> ProjectList { get; set; }
        public List<teacherPermission> TeacherList { get; set; }
        public List<organization> SchoolList { get; set; }
        public string PhaseName { get; set; }
        public List<classes> ClassList { get; set; }
        public List<thirdPartyPermission> PartyList { get; set; }
    }
}
