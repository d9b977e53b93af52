// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 登录、注册、验证码、用户协议、密码、个人信息、家长绑定
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 可以自行注册的角色：教师、学生、家长、第三方机构
        /// </summary>
        private static readonly string[] RegisterRoles = { "r003", "r004", "r005", "r008" };

        /// <summary>
        /// 找回密码的验证码有效时间（分钟）
        /// </summary>
        private const int CodeValidMinutes = 30;

        private static readonly Regex PasswordPattern = new Regex(@"^\w{6,12}$");
        private static readonly Regex EmailPattern = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");

        #region 登录

        /// <summary>
        /// 登录：Style 为 "用户名登录"（可带 "#内网"/"#外网"）时 str1 是账号，"学籍号登录" 时 str1 是学生的学籍号；str2 是密码。
        /// EAttr 的 EID 不为空时把该 e 平台账号绑定到登录的用户。成功返回用户（user）的 JSON。
        /// </summary>
        public string userLogin(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str1_Encode, string str2_Encode, string Style_Encode, string EAttr_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string name = (req.Text(str1_Encode) ?? "").Trim();
                string password = (req.Text(str2_Encode) ?? "").Trim();
                string style = req.Text(Style_Encode) ?? "";
                EPlatAttribute eplat = req.Json<EPlatAttribute>(EAttr_Encode);

                user u;
                string wrong;
                if (style.StartsWith("学籍号登录"))
                {
                    u = Db.First<user>("SELECT * FROM users WHERE RoleID='r004' AND upper(IDnumber)=upper(@No)", new { No = name });
                    wrong = "学籍号或密码错误";
                }
                else if (style.StartsWith("用户名登录"))
                {
                    u = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = name });
                    wrong = "用户名或密码错误";
                }
                else
                {
                    throw new ServiceError("不支持的登录方式");
                }

                if (name == "" || u == null || u.Password != password)
                    throw new ServiceError(wrong);
                if (u.UserState != "有效")
                    throw new ServiceError("该账号已停用，请联系管理员");

                Db.InTransaction(s =>
                {
                    s.Execute("UPDATE users SET LastLoginTime=@Now WHERE UserLogin=@UserLogin", new { Now = Now(), u.UserLogin });
                    if (eplat != null && !string.IsNullOrEmpty(eplat.EID))
                    {
                        // 一个 e 平台账号只绑定一个用户
                        s.Execute("UPDATE users SET EID=NULL WHERE EID=@EID AND UserLogin<>@UserLogin", new { eplat.EID, u.UserLogin });
                        s.Execute("UPDATE users SET EID=@EID WHERE UserLogin=@UserLogin", new { eplat.EID, u.UserLogin });
                    }
                });
                return Json(u);
            });
        }

        /// <summary>
        /// e 平台账号（EID）自动登录：绑定了该 EID 的用户的 JSON，没有绑定时为空字符串
        /// </summary>
        public string IFBindEID(string EID_Encode)
        {
            return Open(req =>
            {
                string eid = (req.Text(EID_Encode) ?? "").Trim();
                if (eid == "")
                    return "";
                user u = Db.First<user>("SELECT * FROM users WHERE EID=@EID", new { EID = eid });
                if (u == null)
                    return "";
                if (u.UserState != "有效")
                    throw new ServiceError("该账号已停用，请联系管理员");
                Db.Execute("UPDATE users SET LastLoginTime=@Now WHERE UserLogin=@UserLogin", new { Now = Now(), u.UserLogin });
                return Json(u);
            });
        }

        #endregion

        #region 验证码与注册

        /// <summary>
        /// 邮箱验证码：Func "注册"（注册页）或 "登录"（找回密码，签名中的账号须与邮箱相符）。
        /// 验证码存入 verifycode 表并写到服务器控制台（代替发送邮件），返回验证码（客户端自行比对）。
        /// </summary>
        public string GetCode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Email_Encode, string Func_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string email = (req.Text(Email_Encode) ?? "").Trim();
                string func = (req.Text(Func_Encode) ?? "").Trim();
                string userLogin = null;

                if (func == "登录")
                {
                    if (string.IsNullOrEmpty(req.UserLogin))
                        throw new ServiceError("请输入用户名");
                    user u = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { req.UserLogin });
                    if (u == null)
                        throw new ServiceError("用户不存在");
                    if (email == "" || !string.Equals((u.Email ?? "").Trim(), email, StringComparison.OrdinalIgnoreCase))
                        throw new ServiceError("邮箱与该用户的注册邮箱不一致");
                    userLogin = u.UserLogin;
                }
                else if (func == "注册")
                {
                    if (!EmailPattern.IsMatch(email))
                        throw new ServiceError("邮箱格式不正确");
                }
                else
                {
                    throw new ServiceError("不支持的验证码用途");
                }

                string code = NewCode();
                Db.Execute("INSERT INTO verifycode (Email, UserLogin, Func, Code, CreateTime, Used) VALUES (@Email, @UserLogin, @Func, @Code, @CreateTime, 0)",
                    new { Email = email, UserLogin = userLogin, Func = func, Code = code, CreateTime = Now() });
                Console.WriteLine(Now() + " 验证码（" + func + (userLogin != null ? "，" + userLogin : "") + "）发往 " + email + "：" + code);
                Console.Out.Flush();
                return code;
            });
        }

        /// <summary>
        /// 注册：RegisterAttributes（user、教师的 teacherList、Role、第三方机构的 SocialCode）。
        /// 只能注册教师、学生、家长、第三方机构；家长的 IDnumber1/IDnumber2 须是已注册学生的学籍号。
        /// </summary>
        public string userRegister(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strModel_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RegisterAttributes reg = req.Json<RegisterAttributes>(strModel_Encode);
                if (reg == null || reg.user == null)
                    throw new ServiceError("注册信息不完整");
                user u = reg.user;
                u.UserLogin = (u.UserLogin ?? "").Trim();
                u.Password = (u.Password ?? "").Trim();
                u.Name = (u.Name ?? "").Trim();
                u.Email = (u.Email ?? "").Trim();

                if (u.UserLogin == "")
                    throw new ServiceError("请输入用户名");
                if (u.UserLogin.Length > 32)
                    throw new ServiceError("用户名过长");
                if (u.Password == "")
                    throw new ServiceError("请输入密码");
                if (u.Name == "")
                    throw new ServiceError("请输入姓名");
                if (!RegisterRoles.Contains(u.RoleID))
                    throw new ServiceError("该角色不能自行注册");
                if (u.Email != "" && !EmailPattern.IsMatch(u.Email))
                    throw new ServiceError("邮箱格式不正确");

                string configNum = string.IsNullOrEmpty(u.ConfigNum) ? "Num001" : u.ConfigNum;
                if (Db.ScalarLong("SELECT count(*) FROM configinfodetail WHERE ConfigNum=@ConfigNum", new { ConfigNum = configNum }) == 0)
                    configNum = "Num001";

                List<string> children = new List<string>();
                switch (u.RoleID)
                {
                    case "r004":
                        RequireOrgan(u.OrganID, "Code16", "请选择所属学校");
                        RequirePhase(u.SectionID);
                        if (FindClass(u.OrganID, u.Grade, u.Class) == null)
                            throw new ServiceError("所选的年级班级不存在");
                        u.IDnumber = (u.IDnumber ?? "").Trim().ToUpperInvariant();
                        if (u.IDnumber != "" && Db.ScalarLong("SELECT count(*) FROM users WHERE RoleID='r004' AND upper(IDnumber)=@No", new { No = u.IDnumber }) > 0)
                            throw new ServiceError("该学籍号已注册");
                        u.IDnumber1 = null;
                        u.IDnumber2 = null;
                        break;
                    case "r003":
                        RequireOrgan(u.OrganID, "Code16", "请选择所属学校");
                        RequirePhase(u.SectionID);
                        u.Grade = null;
                        u.Class = null;
                        break;
                    case "r005":
                        u.OrganID = null;
                        u.IDnumber1 = (u.IDnumber1 ?? "").Trim().ToUpperInvariant();
                        u.IDnumber2 = (u.IDnumber2 ?? "").Trim().ToUpperInvariant();
                        if (u.IDnumber1 != "") children.Add(u.IDnumber1);
                        if (u.IDnumber2 != "" && u.IDnumber2 != u.IDnumber1) children.Add(u.IDnumber2);
                        if (children.Count == 0)
                            throw new ServiceError("请至少输入一个孩子的学籍号");
                        for (int i = 0; i < children.Count; i++)
                        {
                            if (FindStudent(children[i]) == null)
                                throw new ServiceError("孩子" + (i + 1) + "的学籍号不存在");
                        }
                        break;
                    case "r008":
                        RequireOrgan(u.OrganID, "Code15", "请选择所属区县");
                        break;
                }

                Db.InTransaction(s =>
                {
                    if (s.ScalarLong("SELECT count(*) FROM users WHERE UserLogin=@UserLogin", new { u.UserLogin }) > 0)
                        throw new ServiceError("用户名已存在");
                    s.Execute(@"INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class, Term,
                                    IDnumber, IDnumber1, IDnumber2, RegisterTime, UserState, ConfigNum, SocialCode)
                                VALUES (@UserLogin, @Password, @Name, @Sex, @Email, @Tel, @RoleID, @OrganID, @SectionID, @Grade, @Class, @Term,
                                    @IDnumber, @IDnumber1, @IDnumber2, @RegisterTime, '有效', @ConfigNum, @SocialCode)",
                        new
                        {
                            u.UserLogin, u.Password, u.Name, u.Sex, u.Email, u.Tel, u.RoleID, u.OrganID, u.SectionID, u.Grade, u.Class, u.Term,
                            u.IDnumber, u.IDnumber1, u.IDnumber2, RegisterTime = Now(), ConfigNum = configNum,
                            SocialCode = u.RoleID == "r008" ? (reg.SocialCode ?? "").Trim() : null
                        });
                    if (u.RoleID == "r003" && reg.teacherList != null)
                    {
                        SaveTeacherClasses(s, u.UserLogin, reg.teacherList);
                    }
                    foreach (string stuNo in children)
                    {
                        s.Execute("INSERT OR IGNORE INTO parentbind (ParUserLogin, StuNo, BindTime) VALUES (@ParUserLogin, @StuNo, @BindTime)",
                            new { ParUserLogin = u.UserLogin, StuNo = stuNo, BindTime = Now() });
                    }
                });
                return XinXi("注册成功");
            });
        }

        /// <summary>
        /// 按学籍号查学生（家长注册时核对孩子）：显示用的 "学校 年级班级 姓名"，查不到时为空字符串
        /// </summary>
        public string GetStudentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string stuNo)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user s = FindStudent(req.Text(stuNo));
                if (s == null)
                    return "";
                string school = Db.ScalarString("SELECT OrganName FROM organization WHERE OrganID=@OrganID", new { s.OrganID }) ?? "";
                return (school + " " + s.Grade + "级" + s.Class + "班 " + s.Name).Trim();
            });
        }

        /// <summary>
        /// 用户协议的文字
        /// </summary>
        public string GetUserAgreemnet()
        {
            return Open(req =>
            {
                string content = Db.ScalarString("SELECT Content FROM useragreement ORDER BY AgreementID DESC LIMIT 1");
                if (content == null)
                    throw new ServiceError("没有用户协议");
                return content;
            });
        }

        #endregion

        #region 密码与个人信息

        /// <summary>
        /// 个人密码页：当前用户的账号与姓名（PwdInfoManagerViewModel，不含密码）
        /// </summary>
        public string ChaXun_PwdInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                InfoManagerAttributes_Pwd attr = req.Json<InfoManagerAttributes_Pwd>(attributes_Encode);
                user caller = req.RequireCaller();
                if (attr == null || string.IsNullOrEmpty(attr.UserLogin) || attr.UserLogin != caller.UserLogin)
                    throw new ServiceError("只能查看自己的信息");
                return Json(new PwdInfoManagerViewModel { UserLogin = caller.UserLogin, name = caller.Name });
            });
        }

        /// <summary>
        /// 修改密码：带原密码时核对原密码（个人中心）；不带原密码时须有该用户 30 分钟内未用过的找回密码验证码（找回密码）。
        /// 成功返回 "XinXi:修改成功"。
        /// </summary>
        public string XiuGai_PwdInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                InfoManagerAttributes_Pwd attr = req.Json<InfoManagerAttributes_Pwd>(attributes_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.UserLogin))
                    throw new ServiceError("请输入用户名");
                string newPwd = (attr.NewPwd ?? "").Trim();
                if (newPwd == "")
                    throw new ServiceError("请输入新密码");
                if (!PasswordPattern.IsMatch(newPwd))
                    throw new ServiceError("密码只能包含字母、数字和下划线，且长度在6~12之间");
                if (newPwd != (attr.NewPwd_Sure ?? "").Trim())
                    throw new ServiceError("新密码与确认密码不一致");

                Db.InTransaction(s =>
                {
                    user u = s.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { attr.UserLogin });
                    if (u == null)
                        throw new ServiceError("用户不存在");
                    if (!string.IsNullOrEmpty(attr.OldPwd))
                    {
                        if (u.Password != attr.OldPwd.Trim())
                            throw new ServiceError("原密码不正确");
                    }
                    else
                    {
                        string since = DateTime.Now.AddMinutes(-CodeValidMinutes).ToString("yyyy-MM-dd HH:mm:ss");
                        long codeID = s.ScalarLong(@"SELECT CodeID FROM verifycode WHERE UserLogin=@UserLogin AND Func='登录' AND Used=0 AND CreateTime>=@Since
                                                     ORDER BY CodeID DESC LIMIT 1", new { attr.UserLogin, Since = since });
                        if (codeID == 0)
                            throw new ServiceError("验证码已失效，请重新获取验证码");
                        s.Execute("UPDATE verifycode SET Used=1 WHERE UserLogin=@UserLogin AND Func='登录'", new { attr.UserLogin });
                    }
                    s.Execute("UPDATE users SET Password=@Password WHERE UserLogin=@UserLogin", new { Password = newPwd, attr.UserLogin });
                });
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 一个用户的基本信息（录入、评价页的学生信息）：List&lt;UserInfoViewModel&gt;，
        /// Phase 为学段名，School 为学校名，HignOrganID 为学校的上级机构，IDNumber 为学籍号
        /// </summary>
        public string GetUserInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string userLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string userLogin = req.Text(userLogin_Encode);
                List<UserInfoViewModel> list = Db.List<UserInfoViewModel>(
                    @"SELECT u.UserLogin, u.Name, p.PhaseName AS Phase, u.Grade, u.Class, u.IDnumber AS IDNumber,
                             o.HighOrganID AS HignOrganID, o.OrganName AS School
                      FROM users u
                      LEFT JOIN studyingphase p ON p.PhaseID = u.SectionID
                      LEFT JOIN organization o ON o.OrganID = u.OrganID
                      WHERE u.UserLogin = @UserLogin", new { UserLogin = userLogin });
                if (list.Count == 0)
                    throw new ServiceError("用户不存在");
                return Json(list);
            });
        }

        /// <summary>
        /// 修改自己的个人信息：attributes 为按角色的 UserInfo_* JSON（见 UserInfoChange），roleName 为角色名称（须与本人角色一致）。
        /// 成功返回 "XinXi:修改成功"。
        /// </summary>
        public string XiuGai_UserInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode, string roleName_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                UserInfoChange info = req.Json<UserInfoChange>(attributes_Encode);
                string roleName = (req.Text(roleName_Encode) ?? "").Trim();
                if (info == null)
                    throw new ServiceError("个人信息不完整");
                if (!string.IsNullOrEmpty(info.UserLogin) && info.UserLogin != caller.UserLogin)
                    throw new ServiceError("只能修改自己的信息");
                string callerRoleName = Db.ScalarString("SELECT RoleName FROM role WHERE RoleID=@RoleID", new { caller.RoleID });
                if (roleName != "" && roleName != callerRoleName)
                    throw new ServiceError("角色与当前用户不一致");

                user u = caller;
                if (info.Name != null)
                {
                    if (info.Name.Trim() == "")
                        throw new ServiceError("请输入姓名");
                    u.Name = info.Name.Trim();
                }
                if (info.Sex != null) u.Sex = info.Sex;
                if (info.Telephone != null) u.Tel = info.Telephone.Trim();
                if (info.Email != null)
                {
                    if (info.Email.Trim() != "" && !EmailPattern.IsMatch(info.Email))
                        throw new ServiceError("邮箱格式不正确");
                    u.Email = info.Email.Trim();
                }
                string address = info.Address;

                string phaseID = info.PhaseID;
                if (phaseID == null && info.Phase != null)
                {
                    phaseID = Db.ScalarString("SELECT PhaseID FROM studyingphase WHERE PhaseName=@Name OR PhaseID=@Name", new { Name = info.Phase });
                    if (phaseID == null)
                        throw new ServiceError("学段不存在");
                }
                string organID = info.OrganID;
                if (organID == null && info.School != null)
                {
                    organID = Db.ScalarString("SELECT OrganID FROM organization WHERE OrgTypeID='Code16' AND (OrganName=@Name OR OrganID=@Name)", new { Name = info.School });
                    if (organID == null)
                        throw new ServiceError("学校不存在");
                }

                List<string> children = null;
                switch (u.RoleID)
                {
                    case "r004":
                        if (phaseID != null) { RequirePhase(phaseID); u.SectionID = phaseID; }
                        if (organID != null) { RequireOrgan(organID, "Code16", "请选择所属学校"); u.OrganID = organID; }
                        if (info.Grade != null) u.Grade = info.Grade.Trim();
                        if (info.Class != null) u.Class = info.Class.Trim();
                        if ((info.Grade != null || info.Class != null || organID != null) && FindClass(u.OrganID, u.Grade, u.Class) == null)
                            throw new ServiceError("所选的年级班级不存在");
                        if (info.IDNumber != null)
                        {
                            string no = info.IDNumber.Trim().ToUpperInvariant();
                            if (no == "")
                                throw new ServiceError("请输入学籍号");
                            if (Db.ScalarLong("SELECT count(*) FROM users WHERE RoleID='r004' AND upper(IDnumber)=@No AND UserLogin<>@UserLogin", new { No = no, u.UserLogin }) > 0)
                                throw new ServiceError("该学籍号已被其他学生使用");
                            if (!string.IsNullOrEmpty(u.IDnumber) && u.IDnumber != no)
                            {
                                // 学籍号变了，家长的绑定跟着改
                                children = new List<string> { u.IDnumber, no };
                            }
                            u.IDnumber = no;
                        }
                        break;
                    case "r005":
                        if (info.IDNumber1 != null || info.IDNumber2 != null)
                        {
                            string c1 = (info.IDNumber1 ?? u.IDnumber1 ?? "").Trim().ToUpperInvariant();
                            string c2 = (info.IDNumber2 ?? u.IDnumber2 ?? "").Trim().ToUpperInvariant();
                            children = new List<string>();
                            if (c1 != "") children.Add(c1);
                            if (c2 != "" && c2 != c1) children.Add(c2);
                            if (children.Count == 0)
                                throw new ServiceError("请至少输入一个孩子的学籍号");
                            for (int i = 0; i < children.Count; i++)
                            {
                                if (FindStudent(children[i]) == null)
                                    throw new ServiceError("孩子" + (i + 1) + "的学籍号不存在");
                            }
                            u.IDnumber1 = c1;
                            u.IDnumber2 = c2;
                        }
                        if (info.IDNumber != null) u.IDnumber = info.IDNumber.Trim().ToUpperInvariant();
                        break;
                    case "r008":
                        if (organID != null) { RequireOrgan(organID, "Code15", "请选择所属区县"); u.OrganID = organID; }
                        if (info.IDNumber != null) u.IDnumber = info.IDNumber.Trim().ToUpperInvariant();
                        break;
                    default:
                        // 教师、学校管理员、区县管理员等
                        if (phaseID != null) { RequirePhase(phaseID); u.SectionID = phaseID; }
                        if (organID != null)
                        {
                            if (Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID", new { OrganID = organID }) == 0)
                                throw new ServiceError("机构不存在");
                            u.OrganID = organID;
                        }
                        if (info.IDNumber != null) u.IDnumber = info.IDNumber.Trim().ToUpperInvariant();
                        break;
                }

                Db.InTransaction(s =>
                {
                    s.Execute(@"UPDATE users SET Name=@Name, Sex=@Sex, Tel=@Tel, Email=@Email, OrganID=@OrganID, SectionID=@SectionID, Grade=@Grade, Class=@Class,
                                    IDnumber=@IDnumber, IDnumber1=@IDnumber1, IDnumber2=@IDnumber2,
                                    SocialCode=COALESCE(@SocialCode, SocialCode), Address=COALESCE(@Address, Address)
                                WHERE UserLogin=@UserLogin",
                        new
                        {
                            u.Name, u.Sex, u.Tel, u.Email, u.OrganID, u.SectionID, u.Grade, u.Class, u.IDnumber, u.IDnumber1, u.IDnumber2,
                            SocialCode = u.RoleID == "r008" ? info.SocialCOde : null, Address = address, u.UserLogin
                        });
                    if (u.RoleID == "r005" && children != null)
                    {
                        s.Execute("DELETE FROM parentbind WHERE ParUserLogin=@UserLogin", new { u.UserLogin });
                        foreach (string stuNo in children)
                        {
                            s.Execute("INSERT INTO parentbind (ParUserLogin, StuNo, BindTime) VALUES (@ParUserLogin, @StuNo, @BindTime)",
                                new { ParUserLogin = u.UserLogin, StuNo = stuNo, BindTime = Now() });
                        }
                    }
                    if (u.RoleID == "r004" && children != null)
                    {
                        s.Execute("UPDATE parentbind SET StuNo=@New WHERE StuNo=@Old", new { Old = children[0], New = children[1] });
                        s.Execute("UPDATE users SET IDnumber1=@New WHERE RoleID='r005' AND IDnumber1=@Old", new { Old = children[0], New = children[1] });
                        s.Execute("UPDATE users SET IDnumber2=@New WHERE RoleID='r005' AND IDnumber2=@Old", new { Old = children[0], New = children[1] });
                    }
                    if (u.RoleID == "r003" && info.teacherList != null)
                    {
                        SaveTeacherClasses(s, u.UserLogin, info.teacherList);
                    }
                });
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 个人中心按登录用户判断角色：该用户的 UserViewModel JSON（含 RoleName，不含密码）
        /// </summary>
        public string PanDuan_Role(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string userLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                UserViewModel model = Db.First<UserViewModel>(
                    @"SELECT u.UserLogin, u.Name, u.Sex, u.IDnumber, u.IDnumber1, u.IDnumber2, u.Tel, u.Email, u.SocialCode, u.SectionID,
                             u.OrganID, u.Grade, u.Class, u.RoleID, r.RoleName
                      FROM users u LEFT JOIN role r ON r.RoleID = u.RoleID
                      WHERE u.UserLogin = @UserLogin", new { UserLogin = req.Text(userLogin_Encode) });
                if (model == null)
                    throw new ServiceError("用户不存在");
                return Json(model);
            });
        }

        /// <summary>
        /// 教师修改自己的任教信息：List&lt;teacher&gt; JSON 替换本人的任教行
        /// </summary>
        public string XiuGai_TeacherCourse(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                if (caller.RoleID != "r003")
                    throw new ServiceError("只有教师可以修改任教信息");
                List<teacher> list = req.Json<List<teacher>>(attributes_Encode) ?? new List<teacher>();
                Db.InTransaction(s => SaveTeacherClasses(s, caller.UserLogin, list));
                return XinXi("修改成功");
            });
        }

        #endregion

        #region 家长绑定

        /// <summary>
        /// 学生查看绑定的家长：家长的 user JSON（不含密码），没有绑定时为空字符串
        /// </summary>
        public string ChaXun_BindParentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string stuNo_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string stuNo = (req.Text(stuNo_Encode) ?? "").Trim().ToUpperInvariant();
                RequireStudentOrParent(req.RequireCaller(), stuNo, null);
                user parent = Db.First<user>(
                    @"SELECT u.* FROM parentbind b JOIN users u ON u.UserLogin = b.ParUserLogin
                      WHERE upper(b.StuNo) = @StuNo ORDER BY b.BindTime, b.ParUserLogin LIMIT 1", new { StuNo = stuNo });
                if (parent == null)
                    return "";
                parent.Password = null;
                return Json(parent);
            });
        }

        /// <summary>
        /// 解除家长与学生的绑定（学生本人或该家长）。成功返回 "XinXi:解绑成功"。
        /// </summary>
        public string Delete_BindParentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string stuNo_Encode, string ParUserLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string stuNo = (req.Text(stuNo_Encode) ?? "").Trim().ToUpperInvariant();
                string parUserLogin = (req.Text(ParUserLogin_Encode) ?? "").Trim();
                RequireStudentOrParent(req.RequireCaller(), stuNo, parUserLogin);
                Db.InTransaction(s =>
                {
                    int n = s.Execute("DELETE FROM parentbind WHERE ParUserLogin=@ParUserLogin AND upper(StuNo)=@StuNo", new { ParUserLogin = parUserLogin, StuNo = stuNo });
                    if (n == 0)
                        throw new ServiceError("未找到绑定信息");
                    s.Execute("UPDATE users SET IDnumber1='' WHERE UserLogin=@ParUserLogin AND upper(IDnumber1)=@StuNo", new { ParUserLogin = parUserLogin, StuNo = stuNo });
                    s.Execute("UPDATE users SET IDnumber2='' WHERE UserLogin=@ParUserLogin AND upper(IDnumber2)=@StuNo", new { ParUserLogin = parUserLogin, StuNo = stuNo });
                });
                return XinXi("解绑成功");
            });
        }

        #endregion

        #region 公用

        /// <summary>
        /// 按学籍号找学生（不分大小写）；没有时为 null
        /// </summary>
        private static user FindStudent(string stuNo)
        {
            stuNo = (stuNo ?? "").Trim();
            if (stuNo == "")
                return null;
            return Db.First<user>("SELECT * FROM users WHERE RoleID='r004' AND upper(IDnumber)=upper(@No)", new { No = stuNo });
        }

        /// <summary>
        /// 按客户端显示的年级（"2024"）与班级（"1"、"1-2"）找学校的班级；客户端把 "2024级" 显示为 "2024"，"01班" 显示为 "1"
        /// </summary>
        private static classes FindClass(string organID, string grade, string className)
        {
            if (string.IsNullOrEmpty(organID) || string.IsNullOrEmpty(grade) || string.IsNullOrEmpty(className))
                return null;
            foreach (classes c in Db.List<classes>("SELECT GradeName, ClassName, OrganID FROM classes WHERE OrganID=@OrganID", new { OrganID = organID }))
            {
                if (c.GradeName.TrimEnd('级') == grade.Trim().TrimEnd('级') && ShortClassName(c.ClassName) == ShortClassName(className.Trim()))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// 班级名的简写（与客户端一致）："1班"、"01班" → "1"；"03-2班" → "3-2"
        /// </summary>
        private static string ShortClassName(string name)
        {
            int n;
            if (name.Contains("-"))
            {
                string[] parts = name.Split('-');
                return (int.TryParse(parts[0], out n) ? n.ToString() : parts[0]) + "-" + parts[1].TrimEnd('班');
            }
            string t = name.TrimEnd('班');
            return int.TryParse(t, out n) ? n.ToString() : t;
        }

        private static void RequireOrgan(string organID, string orgTypeID, string message)
        {
            if (string.IsNullOrEmpty(organID) || Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID AND OrgTypeID=@OrgTypeID",
                new { OrganID = organID, OrgTypeID = orgTypeID }) == 0)
                throw new ServiceError(message);
        }

        private static void RequirePhase(string phaseID)
        {
            if (string.IsNullOrEmpty(phaseID) || Db.ScalarLong("SELECT count(*) FROM studyingphase WHERE PhaseID=@PhaseID", new { PhaseID = phaseID }) == 0)
                throw new ServiceError("请选择学段");
        }

        /// <summary>
        /// 调用者须是该学籍号的学生，或（给出 parUserLogin 时为该家长、否则为任一）绑定了该学生的家长
        /// </summary>
        private static void RequireStudentOrParent(user caller, string stuNo, string parUserLogin)
        {
            if (stuNo == "")
                throw new ServiceError("学籍号为空");
            if (caller.RoleID == "r004" && string.Equals(caller.IDnumber ?? "", stuNo, StringComparison.OrdinalIgnoreCase))
                return;
            if (caller.RoleID == "r005" && (parUserLogin == null || parUserLogin == caller.UserLogin)
                && Db.ScalarLong("SELECT count(*) FROM parentbind WHERE ParUserLogin=@UserLogin AND upper(StuNo)=@StuNo", new { caller.UserLogin, StuNo = stuNo }) > 0)
                return;
            throw new ServiceError("无权操作该学生的绑定信息");
        }

        /// <summary>
        /// 教师的任教信息整体替换（跳过不完整的行与重复的行）
        /// </summary>
        private static void SaveTeacherClasses(DbSession s, string userLogin, List<teacher> rows)
        {
            s.Execute("DELETE FROM teacher WHERE UserLogin=@UserLogin", new { UserLogin = userLogin });
            foreach (teacher t in rows)
            {
                if (string.IsNullOrEmpty(t.Grade) || string.IsNullOrEmpty(t.Class) || string.IsNullOrEmpty(t.Course)
                    || t.Grade == "请选择" || t.Class == "请选择" || t.Course == "请选择")
                    continue;
                s.Execute("INSERT OR IGNORE INTO teacher (UserLogin, Grade, Class, Course, IFHeadmaster) VALUES (@UserLogin, @Grade, @Class, @Course, @IFHeadmaster)",
                    new { UserLogin = userLogin, Grade = t.Grade.TrimEnd('级'), Class = ShortClassName(t.Class), t.Course, t.IFHeadmaster });
            }
        }

        /// <summary>
        /// 6 位数字验证码
        /// </summary>
        private static string NewCode()
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
        }

        #endregion
    }
}
