/*
 * Holds one attribute value of a record, keyed by RecordID and AttributeID, with the ProjectID and
 * TermID beside it, all strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 记录属性值
    /// </summary>
    public class recordattributevalue
    {
        public string RecordID { get; set; }
        public string AttributeID { get; set; }
        public string AttributeValue { get; set; }
        public string ProjectID { get; set; }
        public string TermID { get; set; }
    }
}
