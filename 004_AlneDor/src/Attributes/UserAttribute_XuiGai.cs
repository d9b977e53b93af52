namespace AlneDor.Attributes
{
    /// <summary>
    /// User edit form. It holds both the new Password and the old one in strPassword, and three
    /// ID-number fields: the new one, the old one in IDnumber1, and the one for students and
    /// parents in IDnumber2.
    /// </summary>
    public class UserAttribute_XuiGai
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
        /// 原密码
        /// </summary>
        public string strPassword { get; set; }

        /// <summary>
        /// 登录设备版本
        /// </summary>
        public string strClientVer { get; set; }

        /// <summary>
        /// 唯一标示符
        /// </summary>
        public string strMac { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDnumber { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public string RoleID { get; set; }


        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisterTime { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 单位ID
        /// </summary>
        public string SocialCode { get; set; }


        /// <summary>
        /// 原身份证号
        /// </summary>
        public string IDnumber1 { get; set; }

        /// <summary>
        /// 身份证号（学生和家长）
        /// </summary>
        public string IDnumber2 { get; set; }

        /// <summary>
        /// 学段编号
        /// </summary>
        public string SectionID { get; set; }

        /// <summary>
        /// 学段名称
        /// </summary>
        public string PhaseName{get;set;}

        /// <summary>
        /// 机构编号
        /// </summary>
        public string OrganID { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string OrganName { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// 学期
        /// </summary>
        public string Term { get; set; }

        /// <summary>
        /// 用户状态
        /// </summary>
        public string UserState { get; set; }
        /// <summary>
        /// 学号
        /// </summary>
        public string ConfigNum { get; set; }

        /// <summary>
        /// 分页用属性1
        /// </summary>
        public int? PageCount { get; set; }

        /// <summary>
        /// 分页用属性2
        /// </summary>
        public int? DateCount { get; set; }
    }
}
