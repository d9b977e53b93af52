// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// XiuGai_UserInfo 收到的个人信息：客户端按角色发送 AlneDor.Attributes 的 UserInfo_Student、UserInfo_Teacher、
    /// UserInfo_Parent 或 UserInfo_PuTong 的 JSON，这里的成员是它们的并集（同名同义，缺少的成员为 null，表示不修改）；
    /// 教师可另带 teacherList（任教信息，给出时整体替换）。
    /// </summary>
    public class UserInfoChange
    {
        public string UserLogin { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// 学生为学籍号，其他角色为身份证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 家长：孩子 1、孩子 2 的学籍号
        /// </summary>
        public string IDNumber1 { get; set; }
        public string IDNumber2 { get; set; }
        /// <summary>
        /// 学段名称（如 "初中"）或学段 ID
        /// </summary>
        public string Phase { get; set; }
        public string PhaseID { get; set; }
        /// <summary>
        /// 学校名称或机构 ID
        /// </summary>
        public string School { get; set; }
        public string OrganID { get; set; }
        /// <summary>
        /// 年级如 "2024"，班级如 "1"
        /// </summary>
        public string Grade { get; set; }
        public string Class { get; set; }
        public string SocialCOde { get; set; }
        public List<teacher> teacherList { get; set; }
    }
}
