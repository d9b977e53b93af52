/*
 * Flags whether a function is in use, alongside its ID, type and name.
 */
namespace AlneDor.ViewModels
{
    public class RoleFunctionViewModel
    {
        public bool IFUsed { get; set; }
        public string FunctionID { get; set; }
        public string FunctionType { get; set; }
        public string FunctionName { get; set; }
    }
}
