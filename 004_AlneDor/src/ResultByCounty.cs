namespace AlneDor
{
    /// <summary>
    /// 按机构统计的评价结果
    /// </summary>
    public class ResultByCounty
    {
        public string OrganName { get; set; }
        public int OneStarNum { get; set; }
        public int TwoStarNum { get; set; }
        public int ThreeStarNum { get; set; }
    }
}
