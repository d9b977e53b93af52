/*
 * Copy request naming a source and a target by integer ID, alongside the four login fields.
 */
using System;

namespace AlneDor
{
    [Serializable]
    public class ResourceCatalogueAttributes_Copy
    {

        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }

        //原始资源编号
        public int yuanBankID { get; set; }
        //目标资源编号
        public int mubiaoBankID { get; set; }
    }
}
