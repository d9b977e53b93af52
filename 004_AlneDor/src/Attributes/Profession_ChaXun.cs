namespace AlneDor.Attributes
{
    /// <summary>
    /// Query conditions that take an organisation ID and a name.
    /// </summary>
    public class Profession_ChaXun
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        public string OrganID {get;set;}

        /// <summary>
        /// 项目名
        /// </summary>
        public string ProfessName { get; set; }
    }
}
