/*
 * Defines query request bodies. RecordAttributes_ChaXun bundles four credential strings with
 * filters for section, class, year range, term, student, evaluation and entry state, project, role
 * and organ. It also carries a sort column, a direction and an export list. Section_ChaXun carries
 * only the credentials, and EvaluationDetails is one result row per project.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class RecordAttributes_ChaXun
    {
        /// <summary>
        /// These four strings have the same names as the parameters of JiaJieMi.GetSign, which
        /// hashes such values into a request signature.
        /// </summary>
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        public string SectionID { get; set; }
        public string Class { get; set; }
        /// <summary>
        /// Years are kept as strings and are not parsed or range-checked here, so a StartYear later
        /// than EndYear is not rejected.
        /// </summary>
        public string StartYear { get; set; }
        public string EndYear { get; set; }

        /// <summary>
        /// 学期
        /// </summary>
        public string Term { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Namde { get; set; }
        /// <summary>
        /// 学号
        /// </summary>
        public string StuId { get; set; }

        /// <summary>
        /// 排序列
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// 测评状态 是否已评价/自评褒贬/客观程度
        /// </summary>
        public string EvaluationState { get; set; }
        /// <summary>
        /// 录入情况 项目编号
        /// </summary>
        public string LuRuInfo { get; set; }
        /// <summary>
        /// 测评情况 项目编号
        /// </summary>
        public string EvaluationInfo { get; set; }
        /// <summary>
        /// Both flags default to false when a caller does not set them.
        /// </summary>
        public bool IFClassmate { get; set; }
        public bool IFDescending { get; set; }

        public string ProjectID { get; set; }
        public string RoleID { get; set; }
        public string OrganID { get; set; }

        /// <summary>
        /// Null unless assigned, because no constructor creates the list.
        /// </summary>
        public List<string> DaoChuList { get; set; }
    }

    public class Section_ChaXun
    {
        /// <summary>
        /// Holds the same four credential fields as RecordAttributes_ChaXun, with no filters.
        /// </summary>
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
    }
    public class EvaluationDetails
    {
        public string ProjectName { get; set; }
        public string EvaResult { get; set; }
        /// <summary>
        /// 项目编号（ChaXun_AllEvaluationResult 返回，查看评价结果窗体据此查询录入内容）
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 该项目本学期的记录编号，未录入时为空
        /// </summary>
        public string RecordID { get; set; }
        /// <summary>
        /// 被评价学生的登录名
        /// </summary>
        public string UserLogin { get; set; }
    }
}
