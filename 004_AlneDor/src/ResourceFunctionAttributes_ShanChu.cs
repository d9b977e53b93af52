/*
 * Delete request for resource permission entries that pairs the four login fields with a list of
 * string IDs.
 */
using System;
using System.Collections.Generic;

namespace AlneDor
{
    [Serializable]
    public class ResourceFunctionAttributes_ShanChu
    {
        /// <summary>
        /// 初始化Attribute类
        /// </summary>
        public ResourceFunctionAttributes_ShanChu()
        {
            // Starts the list empty so IDs can be added without a null check.
            this.DeleteList = new List<string>();
        }

        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        /// <summary>
        /// 编号列表
        /// </summary>
        public ICollection<string> DeleteList { get; set; }


    }
}
