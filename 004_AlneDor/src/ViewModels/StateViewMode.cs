/*
 * Pairs an integer StateID with its display text, StateName.
 */
namespace AlneDor.ViewModels
{
    /// <summary>
    /// 状态
    /// </summary>
    public class StateViewMode
    {
        public int StateID { get; set; }
        public string StateName { get; set; }
    }
}
