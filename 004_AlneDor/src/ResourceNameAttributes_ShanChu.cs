/*
 * Delete request for resource types that pairs the four login fields with a list of type IDs held
 * as strings.
 */
using System;
using System.Collections.Generic;

namespace AlneDor
{
    [Serializable]
    public class ResourceNameAttributes_ShanChu
    {
        /// <summary>
        /// 初始化Attribute类
        /// </summary>
        public ResourceNameAttributes_ShanChu()
        {
            // Starts the list empty so IDs can be added without a null check.
            this.DeleteList = new List<string>();
        }

        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        /// <summary>
        /// 资源类别编号列表
        /// </summary>
        public ICollection<string> DeleteList { get; set; }
    }
}
