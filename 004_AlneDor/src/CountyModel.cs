namespace AlneDor
{
    /// <summary>
    /// 区县信息
    /// </summary>
    public class CountyModel
    {
    }
}
