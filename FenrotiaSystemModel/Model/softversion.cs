/*
 * Holds LastVersion text and an IFEnterSoft flag kept as a string.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 软件版本
    /// </summary>
    public class softversion
    {
        public string LastVersion { get; set; }
        public string IFEnterSoft { get; set; }
    }
}
