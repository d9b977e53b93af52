using System;
using System.Collections.Generic;

namespace AlneDor.ViewModels
{
    /// <summary>
    /// Both lists are null until assigned, so check before iterating.
    /// </summary>
    public class Register_ChaXunViewModel
    {
        /// <summary>
        /// 记录编号
        /// </summary>
        public string strID { get; set; }
        /// <summary>
        /// 唯一编码
        /// </summary>
        public string nID { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 类型：学历/执业资格
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrganID { get; set; }
        /// <summary>
        /// 上级机构编码
        /// </summary>
        public string HignOrganID { get; set; }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<string> GradeList { get; set; }

        public List<string> ClassList { get; set; }
    }
}
