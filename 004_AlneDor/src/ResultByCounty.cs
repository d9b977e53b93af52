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
        /// <summary>
        /// 3星级比例（显示文本，如“25.00%”）
        /// </summary>
        public string ThreeStarPercent { get; set; }
        /// <summary>
        /// 2星级比例
        /// </summary>
        public string TwoStarPercent { get; set; }
        /// <summary>
        /// 1星级比例
        /// </summary>
        public string OneStarPercent { get; set; }
        /// <summary>
        /// 已评价总人数
        /// </summary>
        public int TotalNum { get; set; }
    }
}
