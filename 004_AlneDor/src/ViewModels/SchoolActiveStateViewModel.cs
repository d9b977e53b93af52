/*
 * Describes a school's active state under its city and county, with nullable paging totals and
 * school counts.
 */
namespace AlneDor.ViewModels
{
    public class SchoolActiveStateViewModel
    {
        public string CityName { get; set; }

        public string CityID { get; set; }

        public string CountyName { get; set; }

        public string CountyID { get; set; }

        public string SchoolName { get; set; }

        public string SchoolID { get; set; }

        /// <summary>
        /// 活跃状态 1为活跃 0为不活跃
        /// </summary>
        public string ActiveState { get; set; }
        
        public int? PageCount { get; set; }

        public int? DateCount { get; set; }

        /// <summary>
        /// Non-nullable ints, so they read 0 when unset; activerate sits beside them as a string
        /// and is not computed here.
        /// </summary>
        public int schoolcount { get; set; }

        public int schoolactivecount { get; set; }

        public string activerate { get; set; }
    }
}
