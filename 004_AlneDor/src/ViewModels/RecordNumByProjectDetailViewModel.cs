/*
 * Represents one student's entry state for a project: grade, class, student number and name, plus
 * county, school, term and combined entry content.
 */
namespace AlneDor.ViewModels
{
    public class RecordNumByProjectDetailViewModel
    {
        public string ProjectID { get; set; }
        
        public string ProjectName { get; set; }

        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public string StuNo { get; set; }

        public string Name { get; set; }

        public string State { get; set; }

        /// <summary>
        /// 区县名称（按项目信息查询与导出）
        /// </summary>
        public string CountyName { get; set; }

        /// <summary>
        /// 学校名称（按项目信息查询与导出）
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 学期，如“2018-2019学年 上学期”（按项目信息查询与导出）
        /// </summary>
        public string Term { get; set; }

        /// <summary>
        /// 录入内容：各属性“名称：值”以“；”连接（按项目信息查询与导出）
        /// </summary>
        public string RecordContent { get; set; }

        /// <summary>
        /// Nullable, so rows built without paging leave both totals null rather than 0.
        /// </summary>
        public int? PageCount { get; set; }

        public int? DateCount { get; set; }
    }
}
