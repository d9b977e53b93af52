namespace AlneDor.Attributes
{
    /// <summary>
    /// 个人信息修改
    /// </summary>
    public class UserInfo_XiuGai
    {
    }
}
