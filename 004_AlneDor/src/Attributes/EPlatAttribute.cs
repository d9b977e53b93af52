namespace AlneDor.Attributes
{
    /// <summary>
    /// 域平台使用的参数类
    /// </summary>
    public class EPlatAttribute
    {
        /// <summary>
        /// 域平台提供的用户唯一标识
        /// </summary>
        public string EID { get; set; }
        /// <summary>
        /// 验证登录状态
        /// </summary>
        public string LoginState { get; set; }
    }
}
