/*
 * Pairs a PhaseID with its PhaseName, both strings.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 学段
    /// </summary>
    public class studyingphase
    {
        public string PhaseID { get; set; }
        public string PhaseName { get; set; }
    }
}
