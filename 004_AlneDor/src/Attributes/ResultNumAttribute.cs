using System;
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Result count conditions. They are the same as RecordNumAttribute, with EvaluationWay added.
    /// </summary>
    [Serializable()]
    public class ResultNumAttribute
    {
        public string EvaluationWay { get; set;}
        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleID { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }


        /// <summary>
        /// 项目名
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 区县ID
        /// </summary>
        public string CountyID { get; set; }

        /// <summary>
        /// 学校ID
        /// </summary>
        public string SchoolID { get; set; }

        /// <summary>
        /// 学校名字
        /// </summary>
        public string SchoolName { get; set; }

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
        public string Term { get; set; }


        /// <summary>
        /// 排序方式
        /// </summary>
        public string OrderByState { get; set; }

        /// <summary>
        /// 班级列表
        /// </summary>
        public List<string> ClassList { get; set; }


        /// <summary>
        /// 学校列表
        /// </summary>
        public List<ViewModels.Register_ChaXunViewModel> SchoolList { get; set; }


        /// <summary>
        /// 区县列表
        /// </summary>
        public List<ViewModels.Register_ChaXunViewModel> CountyList { get; set; }
    }
}
