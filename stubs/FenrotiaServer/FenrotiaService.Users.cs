// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 用户管理（UserManager、XuiGaiUser、AddUser、导入导出）：查询、新增区县管理员、修改、删除、从模板导入、导出。
    /// 每个管理员只能看到、改动自己范围内的用户：学校管理员（r007）为本校；区县管理员（r002）为本区县的学校与本区县；
    /// 教育局与系统管理员为全部。家长没有机构，按其孩子（IDnumber1/IDnumber2 或绑定的学籍号）所在的学校算。
    /// </summary>
    public partial class FenrotiaService
    {
        private static readonly Regex LoginPattern = new Regex(@"^[0-9a-zA-Z_]{6,12}$");

        /// <summary>
        /// 用户管理页的列：users 联 role、organization、studyingphase；学生的 StuNo 为学籍号
        /// </summary>
        private const string UserListSelect = @"SELECT u.UserLogin, u.Password, u.Name, u.IDnumber,
                CASE WHEN u.RoleID='r004' THEN u.IDnumber ELSE '' END AS StuNo,
                u.RoleID, r.RoleName, u.SocialCode, u.Tel, u.Email, u.RegisterTime, u.Sex, u.IDnumber1, u.IDnumber2,
                u.SectionID, p.PhaseName, u.OrganID, o.OrganName, u.Grade, u.Class, u.Term, u.UserState, u.ConfigNum
            FROM users u
            LEFT JOIN role r ON r.RoleID=u.RoleID
            LEFT JOIN organization o ON o.OrganID=u.OrganID
            LEFT JOIN studyingphase p ON p.PhaseID=u.SectionID";

        #region 下拉单

        /// <summary>
        /// 用户管理页与新增用户窗口的下拉单：List&lt;Register_ChaXunViewModel&gt;，"学校"（学校管理员只有本校，区县管理员为本区县的学校）、
        /// "角色"（全部角色，页面按自己的角色筛选）、"地址"（区县）
        /// </summary>
        public string InitialUser(string strUserLogin)
        {
            return Open(req =>
            {
                string login = (req.Text(strUserLogin) ?? "").Trim();
                user caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login });
                if (caller == null)
                    throw new ServiceError("用户不存在");

                List<Register_ChaXunViewModel> list = new List<Register_ChaXunViewModel>();
                string schoolSql = "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code16'";
                if (caller.RoleID == "r007")
                    schoolSql += " AND OrganID=@OrganID";
                else if (caller.RoleID == "r002")
                    schoolSql += " AND HighOrganID=@OrganID";
                foreach (organization o in Db.List<organization>(schoolSql + " ORDER BY OrganName", new { caller.OrganID }))
                {
                    list.Add(new Register_ChaXunViewModel { strID = o.OrganID, nID = o.OrganID, Name = o.OrganName, Type = "学校", OrganID = o.OrganID, HignOrganID = o.HighOrganID });
                }
                foreach (role r in Db.List<role>("SELECT RoleID, RoleName FROM role ORDER BY RoleID"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = r.RoleID, nID = r.RoleID, Name = r.RoleName, Type = "角色" });
                }
                foreach (organization o in Db.List<organization>(
                    "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code15' ORDER BY OrganName"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = o.OrganID, nID = o.OrganID, Name = o.OrganName, Type = "地址", OrganID = o.OrganID, HignOrganID = o.HighOrganID });
                }
                return Json(list);
            });
        }

        #endregion

        #region 查询、删除、修改、新增

        /// <summary>
        /// 查询用户：UserAttribute_ChaXun（nRoleID 必选；strOrgID、strCountyID 为 "0" 时不限；登录名、姓名、学籍号模糊匹配；
        /// 学生可按年级 "2024"、班级 "1" 筛选，"全部" 不限）。回答该页的 List&lt;UserViewModel&gt;（首行带 PageCount、DateCount），没有时为空字符串
        /// </summary>
        public string User_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes, int maxQueryNum, int pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireUserManager(req);
                UserAttribute_ChaXun attr = req.Json<UserAttribute_ChaXun>(Aattributes) ?? new UserAttribute_ChaXun();
                return UserPage(caller, attr, maxQueryNum, pageIndex);
            });
        }

        /// <summary>
        /// 删除用户（List&lt;user&gt;，只用 UserLogin）：学生的记录、附件、评价一并删除，教师的任教与权限、家长的绑定一并删除。
        /// 回答删除后按查询条件的第 1 页（同 User_ChaXun）
        /// </summary>
        public string User_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode, int maxQueryNum, int pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireUserManager(req);
                List<user> list = req.Json<List<user>>(str_shanchu_Encode) ?? new List<user>();
                UserAttribute_ChaXun attr = req.Json<UserAttribute_ChaXun>(str_chaxun_Encode) ?? new UserAttribute_ChaXun();
                List<string> logins = list.Where(u => u != null && !string.IsNullOrEmpty(u.UserLogin)).Select(u => u.UserLogin.Trim()).Distinct().ToList();
                if (logins.Count == 0)
                    throw new ServiceError("请选择需要删除的记录");
                if (logins.Contains(caller.UserLogin))
                    throw new ServiceError("不能删除自己的账号");
                foreach (string login in logins)
                {
                    if (FindUserInScope(caller, login) == null)
                        throw new ServiceError("用户" + login + "不存在或无权删除");
                }

                Db.InTransaction(s =>
                {
                    foreach (string login in logins)
                    {
                        var a = new { UserLogin = login };
                        s.Execute("DELETE FROM result WHERE RecordID IN (SELECT RecordID FROM record WHERE UserLogin=@UserLogin)", a);
                        s.Execute("DELETE FROM recordattributevalue WHERE RecordID IN (SELECT RecordID FROM record WHERE UserLogin=@UserLogin)", a);
                        s.Execute("DELETE FROM projectannex WHERE UserLogin=@UserLogin", a);
                        s.Execute("DELETE FROM record WHERE UserLogin=@UserLogin", a);
                        s.Execute("DELETE FROM result WHERE Judger=@UserLogin", a);
                        s.Execute("DELETE FROM teacher WHERE UserLogin=@UserLogin", a);
                        s.Execute("DELETE FROM teacherpermission WHERE UserLogin=@UserLogin", a);
                        s.Execute("DELETE FROM thirdpartypermission WHERE PartyUserLogin=@UserLogin", a);
                        s.Execute("DELETE FROM parentbind WHERE ParUserLogin=@UserLogin OR StuNo IN (SELECT IDnumber FROM users WHERE UserLogin=@UserLogin AND RoleID='r004')", a);
                        s.Execute("DELETE FROM users WHERE UserLogin=@UserLogin", a);
                    }
                });
                return UserPage(caller, attr, maxQueryNum, pageIndex);
            });
        }

        /// <summary>
        /// 修改用户（UserAttribute_XuiGai，登录名不变）：按该用户的角色改姓名、密码、邮箱、性别及所属机构、学籍号、年级班级等。成功回答空字符串
        /// </summary>
        public string User_XiuGai(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireUserManager(req);
                UserAttribute_XuiGai attr = req.Json<UserAttribute_XuiGai>(str_xiugai_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.UserLogin))
                    throw new ServiceError("用户信息不完整");
                user u = FindUserInScope(caller, attr.UserLogin.Trim());
                if (u == null)
                    throw new ServiceError("用户不存在或无权修改");

                u.Password = (attr.Password ?? "").Trim();
                if (u.Password == "")
                    throw new ServiceError("密码不能为空");
                if (u.Password.Length > 32)
                    throw new ServiceError("密码过长");
                if (attr.Name != null)
                {
                    if (attr.Name.Trim() == "")
                        throw new ServiceError("姓名不能为空");
                    u.Name = attr.Name.Trim();
                }
                u.Email = (attr.Email ?? u.Email ?? "").Trim();
                if (u.Email != "" && !EmailPattern.IsMatch(u.Email))
                    throw new ServiceError("邮箱格式不正确");
                if (!string.IsNullOrEmpty(attr.Sex))
                    u.Sex = attr.Sex;

                string oldStuNo = null;
                string socialCode = null;
                switch (u.RoleID)
                {
                    case "r003":
                    case "r007":
                        RequireOrgan(attr.OrganID, "Code16", "请选择所属学校");
                        u.OrganID = attr.OrganID;
                        break;
                    case "r004":
                        RequireOrgan(attr.OrganID, "Code16", "请选择所属学校");
                        string no = (attr.IDnumber ?? "").Trim().ToUpperInvariant();
                        if (no == "")
                            throw new ServiceError("学籍号不能为空");
                        if (Db.ScalarLong("SELECT count(*) FROM users WHERE RoleID='r004' AND upper(IDnumber)=@No AND UserLogin<>@UserLogin", new { No = no, u.UserLogin }) > 0)
                            throw new ServiceError("该学籍号已被其他学生使用");
                        if (FindClass(attr.OrganID, attr.Grade, attr.Class) == null)
                            throw new ServiceError("所选的年级班级不存在");
                        if (!string.IsNullOrEmpty(u.IDnumber) && !string.Equals(u.IDnumber, no, StringComparison.OrdinalIgnoreCase))
                            oldStuNo = u.IDnumber;
                        u.OrganID = attr.OrganID;
                        u.IDnumber = no;
                        u.Grade = attr.Grade.Trim().TrimEnd('级');
                        u.Class = ShortClassName(attr.Class.Trim());
                        break;
                    case "r002":
                    case "r008":
                        RequireOrgan(attr.OrganID, "Code15", "请选择所属区县");
                        u.OrganID = attr.OrganID;
                        if (u.RoleID == "r008")
                        {
                            u.Tel = (attr.Tel ?? "").Trim();
                            socialCode = (attr.SocialCode ?? "").Trim();
                        }
                        break;
                }
                // 改过的用户仍须在调用者的范围内（例如学校管理员不能把教师改到别的学校）
                if (u.RoleID != "r005" && !OrganInScope(caller, u.OrganID))
                    throw new ServiceError("无权把用户改到该机构");

                Db.InTransaction(s =>
                {
                    s.Execute(@"UPDATE users SET Password=@Password, Name=@Name, Email=@Email, Sex=@Sex, Tel=@Tel, SocialCode=COALESCE(@SocialCode, SocialCode),
                                    OrganID=@OrganID, IDnumber=@IDnumber, Grade=@Grade, Class=@Class WHERE UserLogin=@UserLogin",
                        new { u.Password, u.Name, u.Email, u.Sex, u.Tel, SocialCode = socialCode, u.OrganID, u.IDnumber, u.Grade, u.Class, u.UserLogin });
                    if (oldStuNo != null)
                    {
                        // 学籍号变了，家长的绑定跟着改
                        var a = new { Old = oldStuNo, New = u.IDnumber };
                        s.Execute("UPDATE parentbind SET StuNo=@New WHERE upper(StuNo)=upper(@Old)", a);
                        s.Execute("UPDATE users SET IDnumber1=@New WHERE RoleID='r005' AND upper(IDnumber1)=upper(@Old)", a);
                        s.Execute("UPDATE users SET IDnumber2=@New WHERE RoleID='r005' AND upper(IDnumber2)=upper(@Old)", a);
                    }
                });
                return "";
            });
        }

        /// <summary>
        /// 新增用户（新增用户窗口，教育局或系统管理员新增区县管理员）：UserAttribute_Add。成功回答空字符串
        /// </summary>
        public string AddUser(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                UserAttribute_Add attr = req.Json<UserAttribute_Add>(attribute_Encode);
                if (attr == null)
                    throw new ServiceError("用户信息不完整");
                if (caller.RoleID != "r001" && caller.RoleID != "r006")
                    throw new ServiceError("当前用户无权新增用户");
                if (attr.RoleID != "r002")
                    throw new ServiceError("只能新增区县管理员");
                string login = (attr.UserLogin ?? "").Trim();
                string password = (attr.Password ?? "").Trim();
                string email = (attr.Email ?? "").Trim();
                string name = (attr.Name ?? "").Trim();
                if (!LoginPattern.IsMatch(login))
                    throw new ServiceError("登录名格式应为字母、数字、下划线的组合,长度为6-12位");
                if (!LoginPattern.IsMatch(password))
                    throw new ServiceError("密码格式应为字母、数字、下划线的组合,长度为6-12位");
                if (email == "" || !EmailPattern.IsMatch(email))
                    throw new ServiceError("邮箱格式有误");
                if (name == "")
                    throw new ServiceError("用户名不能为空");
                RequireOrgan(attr.OrganID, "Code15", "请选择所属区县");

                Db.InTransaction(s =>
                {
                    if (s.ScalarLong("SELECT count(*) FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login }) > 0)
                        throw new ServiceError("登录名已存在");
                    s.Execute(@"INSERT INTO users (UserLogin, Password, Name, Sex, Email, RoleID, OrganID, SectionID, RegisterTime, UserState, ConfigNum)
                                VALUES (@UserLogin, @Password, @Name, @Sex, @Email, @RoleID, @OrganID, '', @RegisterTime, '有效', 'Num001')",
                        new { UserLogin = login, Password = password, Name = name, attr.Sex, Email = email, attr.RoleID, attr.OrganID, RegisterTime = Now() });
                });
                return "";
            });
        }

        #endregion

        #region 导出

        /// <summary>
        /// 导出查询到的全部用户为 Excel：文件写到交换目录，回答 "服务器路径-文件名-.xlsx"（客户端据此下载 "文件名.xlsx"）
        /// </summary>
        public string User_DaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes, int maxQueryNum, int pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireUserManager(req);
                UserAttribute_ChaXun attr = req.Json<UserAttribute_ChaXun>(Aattributes) ?? new UserAttribute_ChaXun();
                Dictionary<string, object> args;
                string where = UserWhere(caller, attr, out args);
                List<UserViewModel> list = Db.List<UserViewModel>(UserListSelect + " WHERE " + where + " ORDER BY u.UserLogin", args);
                if (list.Count == 0)
                    throw new ServiceError("当前没有要进行导出的数据");

                string[] headers = { "登录名", "姓名", "角色", "性别", "邮箱", "电话", "所属机构", "学段", "学籍号", "年级", "班级", "孩子学籍号", "注册时间" };
                List<string[]> rows = list.Select(u => new[]
                {
                    u.UserLogin, u.Name, u.RoleName, u.Sex, u.Email, u.Tel, u.OrganName, u.PhaseName, u.StuNo,
                    string.IsNullOrEmpty(u.Grade) ? "" : u.Grade + "级",
                    string.IsNullOrEmpty(u.Class) ? "" : u.Class + "班",
                    string.Join("、", new[] { u.IDnumber1, u.IDnumber2 }.Where(x => !string.IsNullOrEmpty(x))),
                    u.RegisterTime
                }).ToList();

                string folder = NewExchangeFolder("export");
                string name = "用户信息导出" + DateTime.Now.ToString("yyyyMMddHHmmss");
                ExcelFiles.Write(ExchangePath(folder + "/" + name + ".xlsx"), headers, rows);
                return folder + "-" + name + "-.xlsx";
            });
        }

        #endregion

        #region 导入

        /// <summary>
        /// 学校管理员导入本校的学生、教师或家长（RoleName 为 "学生"/"教师"/"家长"，文件为对应的用户信息导入模板）。
        /// 回答 JSON List&lt;string&gt;：[汇总] 或 [汇总, 失败行的 List&lt;UserViewModel&gt; JSON（ErrorInfo 为原因）]
        /// </summary>
        public string DaoRu_User(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex, string RoleName_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                if (caller.RoleID != "r007")
                    throw new ServiceError("只有学校管理员可以导入学生、教师、家长");
                SchoolUserAttribute file = req.Json<SchoolUserAttribute>(strattribute);
                string roleName = (req.Text(RoleName_Encode) ?? "").Trim();
                string roleID = roleName == "学生" ? "r004" : roleName == "教师" ? "r003" : roleName == "家长" ? "r005" : null;
                if (roleID == null)
                    throw new ServiceError("请选择导入的用户类型");
                string[] required = ExcelFiles.Templates[roleName + "用户信息导入模板.xlsx"];
                List<Dictionary<string, string>> rows = ExcelFiles.Read(UploadedFile(file), required);
                return ImportUsers(caller, roleID, rows);
            });
        }

        /// <summary>
        /// 教育局或系统管理员导入学校管理员（学校管理员用户信息导入模板）。回答同 DaoRu_User
        /// </summary>
        public string DaoRu_SchoolUser(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                if (caller.RoleID != "r001" && caller.RoleID != "r006")
                    throw new ServiceError("只有教育局管理员可以导入学校管理员");
                SchoolUserAttribute file = req.Json<SchoolUserAttribute>(strattribute);
                List<Dictionary<string, string>> rows = ExcelFiles.Read(UploadedFile(file), ExcelFiles.Templates["学校管理员用户信息导入模板.xlsx"]);
                return ImportUsers(caller, "r007", rows);
            });
        }

        /// <summary>
        /// 逐行导入用户：合格的行新增，不合格的行（登录名重复、学籍号不存在等）记下原因
        /// </summary>
        private static string ImportUsers(user caller, string roleID, List<Dictionary<string, string>> rows)
        {
            if (rows.Count == 0)
                throw new ServiceError("导入文件中没有数据");
            string roleName = Db.ScalarString("SELECT RoleName FROM role WHERE RoleID=@RoleID", new { RoleID = roleID });
            string schoolName = Db.ScalarString("SELECT OrganName FROM organization WHERE OrganID=@OrganID", new { caller.OrganID });
            List<UserViewModel> failed = new List<UserViewModel>();
            HashSet<string> seenLogins = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> seenStuNos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int imported = 0;

            foreach (Dictionary<string, string> row in rows)
            {
                Func<string, string> v = key => row.ContainsKey(key) ? row[key] : "";
                user u = new user
                {
                    UserLogin = v("登录名"),
                    Password = v("密码"),
                    Name = v("姓名"),
                    Sex = v("性别"),
                    Email = v("邮箱"),
                    Tel = v("电话"),
                    RoleID = roleID,
                    SectionID = roleID == "r005" ? "" : caller.SectionID
                };
                UserViewModel shown = new UserViewModel { UserLogin = u.UserLogin, Name = u.Name, RoleName = roleName };
                string error = null;
                string child = null;

                if (u.UserLogin == "")
                    error = "登录名不能为空";
                else if (!LoginPattern.IsMatch(u.UserLogin))
                    error = "登录名应为字母、数字、下划线的组合，长度为6-12位";
                else if (!seenLogins.Add(u.UserLogin) || Db.ScalarLong("SELECT count(*) FROM users WHERE UserLogin=@UserLogin", new { u.UserLogin }) > 0)
                    error = "登录名已存在";
                else if (!LoginPattern.IsMatch(u.Password))
                    error = "密码应为字母、数字、下划线的组合，长度为6-12位";
                else if (u.Name == "")
                    error = "姓名不能为空";
                else if (u.Sex != "" && u.Sex != "男" && u.Sex != "女")
                    error = "性别应为“男”或“女”";
                else if (u.Email != "" && !EmailPattern.IsMatch(u.Email))
                    error = "邮箱格式不正确";

                if (error == null)
                {
                    switch (roleID)
                    {
                        case "r004":
                            u.OrganID = caller.OrganID;
                            u.IDnumber = v("学籍号").ToUpperInvariant();
                            shown.StuNo = u.IDnumber;
                            shown.OrganName = schoolName;
                            shown.Grade = v("年级");
                            shown.Class = v("班级");
                            if (u.IDnumber == "")
                                error = "学籍号不能为空";
                            else if (!seenStuNos.Add(u.IDnumber) || FindStudent(u.IDnumber) != null)
                                error = "学籍号已存在";
                            else if (FindClass(caller.OrganID, v("年级"), v("班级")) == null)
                                error = "年级班级不存在";
                            else
                            {
                                u.Grade = v("年级").TrimEnd('级');
                                u.Class = ShortClassName(v("班级"));
                            }
                            break;
                        case "r003":
                            u.OrganID = caller.OrganID;
                            shown.OrganName = schoolName;
                            break;
                        case "r005":
                            child = v("孩子学籍号").ToUpperInvariant();
                            shown.IDnumber1 = child;
                            user student = FindStudent(child);
                            if (child == "")
                                error = "孩子学籍号不能为空";
                            else if (student == null || student.OrganID != caller.OrganID)
                                error = "孩子学籍号不是本校的学生";
                            else
                                u.IDnumber1 = student.IDnumber;
                            break;
                        case "r007":
                            string school = v("所属学校");
                            shown.OrganName = school;
                            organization o = Db.First<organization>("SELECT * FROM organization WHERE OrgTypeID='Code16' AND (OrganName=@Name OR OrganID=@Name)", new { Name = school });
                            if (school == "")
                                error = "所属学校不能为空";
                            else if (o == null)
                                error = "所属学校不存在";
                            else
                            {
                                u.OrganID = o.OrganID;
                                u.SectionID = "";
                            }
                            break;
                    }
                }

                if (error != null)
                {
                    shown.ErrorInfo = error;
                    failed.Add(shown);
                    continue;
                }

                Db.InTransaction(s =>
                {
                    s.Execute(@"INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class,
                                    IDnumber, IDnumber1, RegisterTime, UserState, ConfigNum)
                                VALUES (@UserLogin, @Password, @Name, @Sex, @Email, @Tel, @RoleID, @OrganID, @SectionID, @Grade, @Class,
                                    @IDnumber, @IDnumber1, @RegisterTime, '有效', 'Num001')",
                        new { u.UserLogin, u.Password, u.Name, u.Sex, u.Email, u.Tel, u.RoleID, u.OrganID, u.SectionID, u.Grade, u.Class, u.IDnumber, u.IDnumber1, RegisterTime = Now() });
                    if (u.IDnumber1 != null)
                        s.Execute("INSERT OR IGNORE INTO parentbind (ParUserLogin, StuNo, BindTime) VALUES (@ParUserLogin, @StuNo, @BindTime)",
                            new { ParUserLogin = u.UserLogin, StuNo = u.IDnumber1, BindTime = Now() });
                });
                imported++;
            }

            string summary = "导入完成：成功" + imported + "条，失败" + failed.Count + "条";
            List<string> answer = new List<string> { summary };
            if (failed.Count > 0)
                answer.Add(Json(failed));
            return Json(answer);
        }

        /// <summary>
        /// 上传到交换目录的导入文件：strFileServerPath 为上传的回答（文件，或其所在的文件夹）
        /// </summary>
        private static string UploadedFile(SchoolUserAttribute file)
        {
            if (file == null || string.IsNullOrEmpty(file.strFileServerPath))
                throw new ServiceError("请先上传导入文件");
            return UploadedFile(file.strFileServerPath, file.strFileName, file.strFileExtension);
        }

        private static string UploadedFile(string serverPath, string fileName, string extension)
        {
            string path = ExchangePath(serverPath);
            if (File.Exists(path))
                return path;
            if (Directory.Exists(path))
            {
                foreach (string name in new[] { (fileName ?? "") + (extension ?? ""), (fileName ?? "") + ".zip" })
                {
                    string inner = Path.Combine(path, name);
                    if (name.Length > 0 && File.Exists(inner))
                        return inner;
                }
            }
            throw new ServiceError("导入文件不存在，请重新上传");
        }

        #endregion

        #region 范围与条件

        /// <summary>
        /// 用户管理只对教育局、区县、系统、学校管理员开放
        /// </summary>
        private static user RequireUserManager(Request req)
        {
            user caller = req.RequireCaller();
            if (caller.RoleID != "r001" && caller.RoleID != "r002" && caller.RoleID != "r006" && caller.RoleID != "r007")
                throw new ServiceError("当前用户无权管理用户");
            return caller;
        }

        /// <summary>
        /// 查询的一页；没有时为空字符串
        /// </summary>
        private static string UserPage(user caller, UserAttribute_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            Dictionary<string, object> args;
            string where = UserWhere(caller, attr, out args);
            int pageCount, dataCount;
            List<UserViewModel> list = Db.Page<UserViewModel>(UserListSelect + " WHERE " + where + " ORDER BY u.UserLogin", args,
                maxQueryNum, pageIndex < 1 && pageIndex != -1 ? 1 : pageIndex, out pageCount, out dataCount);
            return list.Count == 0 ? "" : Json(list);
        }

        /// <summary>
        /// 查询条件（含调用者的范围）
        /// </summary>
        private static string UserWhere(user caller, UserAttribute_ChaXun attr, out Dictionary<string, object> args)
        {
            args = new Dictionary<string, object>();
            List<string> where = new List<string> { ScopeCondition(caller, "u", args) };

            string roleID = (attr.nRoleID ?? "").Trim();
            if (roleID == "" || roleID == "0")
                throw new ServiceError("请选择用户角色");
            where.Add("u.RoleID=@RoleID");
            args["RoleID"] = roleID;

            string orgID = (attr.strOrgID ?? "").Trim();
            string countyID = (attr.strCountyID ?? "").Trim();
            if (orgID != "" && orgID != "0")
            {
                args["OrgID"] = orgID;
                where.Add(roleID == "r005" ? ParentOfSchool("u", "=@OrgID") : "u.OrganID=@OrgID");
            }
            else if (countyID != "" && countyID != "0" && roleID != "r005")
            {
                args["CountyID"] = countyID;
                where.Add("(u.OrganID=@CountyID OR u.OrganID IN (SELECT OrganID FROM organization WHERE HighOrganID=@CountyID))");
            }
            if (!string.IsNullOrWhiteSpace(attr.strUserLogin))
            {
                where.Add("u.UserLogin LIKE @Login");
                args["Login"] = "%" + attr.strUserLogin.Trim() + "%";
            }
            if (!string.IsNullOrWhiteSpace(attr.strUserName))
            {
                where.Add("u.Name LIKE @Name");
                args["Name"] = "%" + attr.strUserName.Trim() + "%";
            }
            if (!string.IsNullOrWhiteSpace(attr.stuNo))
            {
                where.Add(roleID == "r005" ? "(u.IDnumber1 LIKE @StuNo OR u.IDnumber2 LIKE @StuNo)" : "u.IDnumber LIKE @StuNo");
                args["StuNo"] = "%" + attr.stuNo.Trim() + "%";
            }
            if (!string.IsNullOrWhiteSpace(attr.Grade) && attr.Grade != "全部")
            {
                where.Add("u.Grade=@Grade");
                args["Grade"] = attr.Grade.Trim().TrimEnd('级');
            }
            if (!string.IsNullOrWhiteSpace(attr.Class) && attr.Class != "全部")
            {
                where.Add("u.Class=@Class");
                args["Class"] = ShortClassName(attr.Class.Trim());
            }
            return string.Join(" AND ", where);
        }

        /// <summary>
        /// 调用者范围内的用户：学校管理员为本校（家长按孩子），区县管理员为本区县及其学校（家长按孩子），其他为全部
        /// </summary>
        private static string ScopeCondition(user caller, string alias, Dictionary<string, object> args)
        {
            args["ScopeOrg"] = caller.OrganID ?? "";
            switch (caller.RoleID)
            {
                case "r007":
                    return "(" + alias + ".OrganID=@ScopeOrg OR (" + alias + ".RoleID='r005' AND " + ParentOfSchool(alias, "=@ScopeOrg") + "))";
                case "r002":
                    string schools = " IN (SELECT OrganID FROM organization WHERE HighOrganID=@ScopeOrg)";
                    return "(" + alias + ".OrganID=@ScopeOrg OR " + alias + ".OrganID" + schools
                        + " OR (" + alias + ".RoleID='r005' AND " + ParentOfSchool(alias, schools) + "))";
                default:
                    return "1=1";
            }
        }

        /// <summary>
        /// 家长的孩子（IDnumber1/IDnumber2 或绑定的学籍号）在学校中：schoolTest 为对学校 OrganID 的条件，如 "=@OrgID"
        /// </summary>
        private static string ParentOfSchool(string alias, string schoolTest)
        {
            return "EXISTS (SELECT 1 FROM users s WHERE s.RoleID='r004' AND s.OrganID" + schoolTest + " AND s.IDnumber<>''"
                + " AND (upper(s.IDnumber) IN (upper(" + alias + ".IDnumber1), upper(" + alias + ".IDnumber2))"
                + " OR upper(s.IDnumber) IN (SELECT upper(StuNo) FROM parentbind WHERE ParUserLogin=" + alias + ".UserLogin)))";
        }

        /// <summary>
        /// 调用者范围内的某个用户；没有时为 null
        /// </summary>
        private static user FindUserInScope(user caller, string login)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            string scope = ScopeCondition(caller, "u", args);
            args["UserLogin"] = login;
            return Db.First<user>("SELECT u.* FROM users u WHERE u.UserLogin=@UserLogin AND " + scope, args);
        }

        /// <summary>
        /// 机构是否在调用者的范围内：学校管理员为本校，区县管理员为本区县及其学校，其他为全部
        /// </summary>
        private static bool OrganInScope(user caller, string organID)
        {
            switch (caller.RoleID)
            {
                case "r007":
                    return organID == caller.OrganID;
                case "r002":
                    return organID == caller.OrganID || Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID AND HighOrganID=@County",
                        new { OrganID = organID, County = caller.OrganID }) > 0;
                default:
                    return true;
            }
        }

        #endregion
    }
}
