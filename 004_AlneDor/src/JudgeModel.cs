namespace AlneDor
{
    /// <summary>
    /// 评价信息
    /// </summary>
    public class JudgeModel
    {
    }
}
