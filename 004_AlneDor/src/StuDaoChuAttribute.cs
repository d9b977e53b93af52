using System;

namespace AlneDor
{
    /// <summary>
    /// Export of one student's record. stuUserLogin and stuRecordID are required. IFDownloadFile
    /// must be the string "1" to include the attached files.
    /// </summary>
    [Serializable]
    public class StuDaoChuAttribute
    {
        /// <summary>
        /// 查询条件学生姓名
        /// </summary>
        public string stuName { get; set; }
        /// <summary>
        /// 查询条件学段
        /// </summary>
        public string stuPhaseName { get; set; }
        /// <summary>
        /// 查询条件班级
        /// </summary>
        public string stuClass { get; set; }
        /// <summary>
        /// 查询条件学年
        /// </summary>
        public string stuStudyYear { get; set; }
        /// <summary>
        /// 查询条件学期
        /// </summary>
        public string stuTerm { get; set; }
        /// <summary>
        /// 查询条件登录名(必须填写)
        /// </summary>
        public string stuUserLogin { get; set; }
        /// <summary>
        /// 查询学工的结果编号(必须填写)
        /// </summary>
        public string stuRecordID { get; set; }
        /// <summary>
        /// 学号
        /// </summary>
        public string stuStuNo { get; set; }
        /// <summary>
        /// 是否下载文件 1表示下载附言信息里的文件，其他不下载
        /// </summary>
        public string IFDownloadFile { get; set; }
    }
}
