namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 第三方机构信息
    /// </summary>
    public class thirdpartyInfo
    {
    }
}
