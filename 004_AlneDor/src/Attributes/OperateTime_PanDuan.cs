/*
 * Pairs a UserLogin with a FunctionID; both strings start null.
 */
namespace AlneDor.Attributes
{
    public class OperateTime_PanDuan
    {
        public string UserLogin {get;set;}
        public string FunctionID { get; set; }
    }
}
