using System;

namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions for school activity state at city, county or school level.
    /// </summary>
    [Serializable()]
    public class SchoolActiveStateAttribute_ChaXun
    {
        /// <summary>
        /// 市级机构编码
        /// </summary>
        public string CityOrganID { get; set; }

        /// <summary>
        /// 区县机构编码
        /// </summary>
        public string CountyOrganID { get; set; }

        /// <summary>
        /// 学校机构编码
        /// </summary>
        public string SchoolOrganID { get; set; }

        /// <summary>
        /// 学校名称
        /// </summary>
        public string SchoolName { get; set; }


        /// <summary>
        /// 活跃状态
        /// </summary>
        public string ActiveState { get; set; }



        /// <summary>
        /// When this is "1", the query goes by school name.
        /// </summary>
        public string selectstyle { get; set; }//为1的时候是根据学校名字查询

    }
}
