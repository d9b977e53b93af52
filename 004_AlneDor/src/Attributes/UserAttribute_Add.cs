namespace AlneDor.Attributes
{
    /// <summary>
    /// Fields given when a user is added. OrganID and SchoolID are carried apart.
    /// </summary>
    public class UserAttribute_Add
    {
        /// <summary>
        /// 登录名
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleID { get; set; }


        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 学段编号
        /// </summary>
        public string SectionID { get; set; }

        /// <summary>
        /// 机构编号
        /// </summary>
        public string OrganID { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        public string SchoolID { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }
    }

}
