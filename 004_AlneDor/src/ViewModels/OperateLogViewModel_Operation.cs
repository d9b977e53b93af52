/*
 * Represents one operation-log row: interface and function names, a remark, the operator's login
 * and name, the time as a string, and nullable paging totals.
 */
namespace AlneDor.ViewModels
{
    public class OperateLogViewModel_Operation
    {
        //接口名
        public string InterfaceName { get; set; }
        //功能名
        public string FunctionName { get; set; }
        public string OperateRemark { get; set; }
        //操作人登录名
        public string UserLogin { get; set; }
        //操作人姓名
        public string UserName { get; set; }
        //操作时间
        public string OperateTime { get; set; }
        //总页数（分页查询时每行相同）
        public int? PageCount { get; set; }
        //总记录数（分页查询时每行相同）
        public int? DateCount { get; set; }
    }
}
