/*
 * Bundles a city string with five lists of shared model rows (two of organization, plus project,
 * studyingphase and classes) for a query's starting choices.
 */
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor
{
    /// <summary>
    /// 评价结果查询的初始化信息
    /// </summary>
    public class ResultByOrganInfo
    {
        public string city { get; set; }
        public List<organization> countyList { get; set; }
        public List<organization> schoolList { get; set; }
        public List<project> projectList { get; set; }
        public List<studyingphase> phaseList { get; set; }
        public List<classes> classList { get; set; }
    }
}
