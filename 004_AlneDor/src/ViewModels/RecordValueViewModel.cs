/*
 * Pairs a record ID and an attribute ID with the stored value and a result flag.
 */
namespace AlneDor.ViewModels
{
    public class RecordValueViewModel
    {
        public string RecordID { get; set; }
        public string AttributeID { get; set; }
        public string AttributeValue { get; set; }
        public bool IFResult { get; set; }
    }
}
