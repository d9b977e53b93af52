/*
 * Defines three data shapes: a record attribute with its value and two attributeenum lists, an
 * enumeration entry tied to an attribute and a project, and a project file entry.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class RecordAttributess
    {
        public string AttributeName { get; set; }


        public string AttributeValueType { get; set; }

        public string AttributeValueRange { get; set; }

        public string AttributeValueIFNull { get; set; }


        public string AttributeType { get; set; }


        public string ProjectID { get; set; }


        public string ProjectName { get; set; }

        public string AttributeID { get; set; }


        public string DataSource { get; set; }

        public string TiShi { get; set; }

        public string AttributeValue { get; set; }


        /// <summary>
        /// Both lists share the attributeenum type and start null until assigned.
        /// </summary>
        public List<attributeenum> YiShuList { get; set; }


        public List<attributeenum> enumList { get; set; }
    }

    public class attributeenum
    {
        /// <summary>
        /// This is an int id, so it reads 0 until set, unlike the string keys beside it, which read
        /// null.
        /// </summary>
        public int EnumID { get; set; }

        public string AttributeID { get; set; }

        public string ProjectID { get; set; }

        public string EnumValue { set; get; }
    }

    public class projectfile
    {
        public int FileID { get; set; }

        public string Filetype { get; set; }

        public string FileContent { get; set; }

        public string ProjectID { get; set; }

        public string UserLogin { get; set; }
    }
}
