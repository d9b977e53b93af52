using System.Drawing;

namespace AlneDor.ViewModels
{
    /// <summary>
    /// picture is a System.Drawing.Image, which holds unmanaged resources; whoever replaces or
    /// drops it should dispose the old one. IFTiJiao and IFTeaPingJia are strings, not bools.
    /// </summary>
    public class ProjectViewModel
    {
        /// <summary>
        /// 项目的名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 项目的编号
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 项目的状态 未开始/测评中/已完成
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 具体操作 填写
        /// </summary>
        public string Operate { get; set; }
        /// <summary>
        /// 具体操作 修改/查看
        /// </summary>
        public string FinishState { get; set; }
        /// <summary>
        /// 该项目的图片 右侧展示
        /// </summary>
        public Image picture { get; set; }
        /// <summary>
        /// 记录编号
        /// </summary>
        public string RecordID { get; set; }
        /// <summary>
        /// 县市名
        /// </summary>
        public string CountyName { get; set; }
        /// <summary>
        /// 学校名
        /// </summary>
        public string SchoolName { get; set; }
        /// <summary>
        /// 县市编号
        /// </summary>
        public string CountyID { get; set; }
        /// <summary>
        /// 学校编号
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int? PageCount { get; set; }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int? DateCount { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrganID { get; set; }
        /// <summary>
        /// 机构类别
        /// </summary>
        public string OrganType { get; set; }
        /// <summary>
        /// 性质ID
        /// </summary>
        public string IFAttr { get; set; }
        /// <summary>
        /// String flag; compared by its exact text.
        /// </summary>
        public string IFTiJiao { get; set; }
        public string IFTeaPingJia { get; set; }
    }
}
