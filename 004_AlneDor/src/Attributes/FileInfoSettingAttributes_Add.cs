/*
 * Defines file-setting shapes keyed by project and file type. The add and update forms hold the
 * length as a string, while the query form holds it as a double. The display form has four double
 * lengths, and the delete form lists the items to remove.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class FileInfoSettingAttributes_Add
    {
        public string ProjectID { get; set; }
        public string FileType { get; set; }
        public int FileCount { get; set; }
        /// <summary>
        /// A string here but a double in FileInfoSettingAttributes_ChaXun, so moving a value
        /// between the two needs a parse or format step by the caller.
        /// </summary>
        public string FileLength { get; set; }
    }

    public class FileInfoSettingAttributes_ZHANSHI
    {
        public double tupianLength{get;set;}
        public double yinpinLength { get; set; }
        public double shipinLength { get; set; }
        public double wendangLength { get; set; }
    }

    public class FileInfoSettingAttributes_ChaXun
    {
        public string ProjectID { get; set; }
        public string FileType { get; set; }
        public int FileCount { get; set; }
        public double FileLength { get; set; }
    }

    public class FileInfoSettingAttributes_XiuGai
    {
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string FileType { get; set; }
        public int FileCount { get; set; }
        public string FileLength { get; set; }
    }

    public class FileInfoSettingAttributes_ShanChu
    {
        public string ProjectID { get; set; }
        /// <summary>
        /// Not initialised; null until assigned.
        /// </summary>
        public List<string> deleteList { get; set; }
    }
}
