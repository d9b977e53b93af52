/*
 * Pairs one OTSettingID with a deleteList of ids; the list starts null until a caller assigns it.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class OperateTimeAttributes_ShanChu
    {
        /// <summary>
        /// 设置ID
        /// </summary>
        public string OTSettingID { get; set; }

        public List<string> deleteList { get; set; }
    }
}
