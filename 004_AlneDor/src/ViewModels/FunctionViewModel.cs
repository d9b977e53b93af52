/*
 * Describes a function entry: ID, name, link, type, an integer sort key, a role ID and an
 * OtherUser string.
 */
namespace AlneDor.ViewModels
{
    public class FunctionViewModel
    {
        public string FunctionID { get; set; }
        public string FunctionName { get; set; }
        public string FunctionLink { get; set; }
        public string FunctionType { get; set; }
        public int FunctionSort { get; set; }
        public string RoleID { get; set; }
        public string OtherUser { get; set; }
    }
}
