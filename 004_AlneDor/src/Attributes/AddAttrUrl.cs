/*
 * Pairs an AttributevalueAdd payload with a URL string, as two plain settable properties.
 */
namespace AlneDor.Attributes
{
    public class AddAttrUrl
    {
        public AlneDor.Attributes.AttributevalueAdd AddAttr { get; set; }
        public string AddUrl { get; set; }

    }
}
