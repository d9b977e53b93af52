/*
 * Holds one configuration entry as a name and a string value.
 */
namespace FenrotiaSystemModel.Model
{
    /// <summary>
    /// 配置信息明细
    /// </summary>
    public class configinfodetail
    {
        public string ConfigName { get; set; }
        public string ConfigValue { get; set; }
    }
}
