namespace AlneDor.ViewModels
{
    public class OperateLogViewModel_Operation
    {
        //接口名
        public string InterfaceName { get; set; }
        //功能名
        public string FunctionName { get; set; }
        public string OperateRemark { get; set; }
    }
}
