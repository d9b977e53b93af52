/*
 * Describes an import request: credentials, plus the uploaded file's server path, name, extension
 * and target project ID. It also holds a collection of RecordDaoRu entries, and each entry keeps
 * one student's login, ID and placement strings.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class RecordAttributes_DaoRu
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        public string strFileServerPath { get; set; }
        public string strFileName { get; set; }
        public string strFileExtension { get; set; }
        public string strProjectID { get; set; }

        public RecordAttributes_DaoRu()
        {
            // Starts with an empty list so callers can add entries without a null check; assigning
            // the property later replaces this list and can set it to null.
            this.DaoRuList = new List<RecordDaoRu>();
        }
        public System.Collections.Generic.ICollection<RecordDaoRu> DaoRuList { get; set; }
    }
    public class RecordDaoRu //一条录入
    {
        public string Userlogin { get; set; }
        public string StuID { get; set; }
        public string XueDuan { get; set; }
        public string Term { get; set; }
        public string Section { get; set; }
        public string Class { get; set; }
        public string Grade { get; set; }
        public string StudentClass { get; set; }
    }
}
