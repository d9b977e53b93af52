/*
 * Holds the four login fields together with a sort field and a sort direction flag for an initial
 * query.
 */
namespace AlneDor
{
    /// <summary>
    /// Unlike most of the request types here, this one carries no Serializable attribute.
    /// </summary>
    public class InitAttributes_ChaXun
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 排序 desc asc
        /// </summary>
        public bool IFDescending { get; set; }

    }
}
