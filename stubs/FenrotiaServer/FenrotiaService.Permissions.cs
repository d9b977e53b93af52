// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 权限分配：教师权限（teacherpermission：教师对本校某项目、某年级某班的学生录入与评价）与
    /// 第三方机构权限（thirdpartypermission：机构对某校某项目、某年级某班的社会评价）。
    /// 年级如 "2024级"、班级如 "1班"，与 classes 表的 GradeName、ClassName 相同。
    /// </summary>
    public partial class FenrotiaService
    {
        private static readonly char[] ClassSeparators = { '、', ',', '，' };

        /// <summary>
        /// 教师的任教信息汇总（一名教师一行）
        /// </summary>
        private sealed class TeacherRow
        {
            public string UserLogin { get; set; }
            public string Name { get; set; }
            public string Courses { get; set; }
            public long Headmaster { get; set; }
        }

        /// <summary>
        /// 第三方机构账号
        /// </summary>
        private sealed class PartyRow
        {
            public string UserLogin { get; set; }
            public string Name { get; set; }
            public string SocialCode { get; set; }
            public string OrganName { get; set; }
        }

        #region 公共

        /// <summary>
        /// 列表回答：没有数据时为空字符串（调用方据此显示“没有符合条件的数据”）
        /// </summary>
        private static string ListOrEmpty<T>(List<T> list)
        {
            return list.Count == 0 ? "" : Json(list);
        }

        /// <summary>
        /// “全部”、空白都表示不筛选
        /// </summary>
        private static bool IsAll(string value)
        {
            return string.IsNullOrWhiteSpace(value) || value.Trim() == "全部" || value.Trim() == "-1";
        }

        /// <summary>
        /// 班级按 1班、2班 …… 10班 的顺序
        /// </summary>
        private static IEnumerable<string> OrderClasses(IEnumerable<string> classes)
        {
            return classes.Distinct().OrderBy(c => c.Length).ThenBy(c => c, StringComparer.Ordinal);
        }

        /// <summary>
        /// 调用者所在的学校（学校管理员的机构）
        /// </summary>
        private static string CallerSchool(Request req)
        {
            user caller = req.RequireCaller();
            if (string.IsNullOrEmpty(caller.OrganID))
                throw new ServiceError("当前用户没有所属学校");
            return caller.OrganID;
        }

        #endregion

        #region 年级、课程

        /// <summary>
        /// 学校的年级（classes 的 GradeName，新年级在前）：List&lt;string&gt;
        /// </summary>
        public string GradeList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string organID = req.Text(OrganID_Encode);
                if (string.IsNullOrEmpty(organID))
                    organID = CallerSchool(req);
                List<string> grades = Db.Table("SELECT DISTINCT GradeName FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC", new { OrganID = organID })
                    .Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToList();
                return Json(grades);
            });
        }

        /// <summary>
        /// 学校的课程：List&lt;course&gt;
        /// </summary>
        public string CourseList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string organID = req.Text(OrganID_Encode);
                if (string.IsNullOrEmpty(organID))
                    organID = CallerSchool(req);
                return Json(Db.List<course>("SELECT CourseID, CourseName, OrganID FROM course WHERE OrganID=@OrganID ORDER BY CourseID", new { OrganID = organID }));
            });
        }

        #endregion

        #region 教师权限

        /// <summary>
        /// 教师权限查询：List&lt;TeaViewModel&gt;（带 PageCount、DateCount），没有数据时为空字符串。学校为调用者的学校。
        /// 条件 ProjectID 为空时（教师权限分配页）一名教师一行：任课课程、是否班主任、是否分配权限（IFAssign 是/否）。
        /// ProjectID 不为空时（查看权限、权限详情）为已分配的权限，一名教师的一个项目、一个年级一行，班级以“、”连接；
        /// ProjectID "0" 为全部项目，TeacherUserLogin 不为空时只查该教师。
        /// 其余条件：TeacherName（包含）、IFDirector、CourseID（"-1" 为全部）、Grade、IFAssign（"全部" 为不限）。
        /// </summary>
        public string TeaPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                TeacherAttributes_ChaXun attr = req.Json<TeacherAttributes_ChaXun>(strattributes_Encode) ?? new TeacherAttributes_ChaXun();
                return ListOrEmpty(QueryTeaPermission(CallerSchool(req), attr, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        private static List<TeaViewModel> QueryTeaPermission(string school, TeacherAttributes_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            List<TeacherRow> teachers = Db.List<TeacherRow>(
                @"SELECT u.UserLogin, u.Name,
                         (SELECT group_concat(Course, '、') FROM (SELECT DISTINCT t.Course FROM teacher t WHERE t.UserLogin = u.UserLogin ORDER BY t.Course)) AS Courses,
                         (SELECT count(*) FROM teacher t WHERE t.UserLogin = u.UserLogin AND t.IFHeadmaster = '是') AS Headmaster
                  FROM users u WHERE u.RoleID = 'r003' AND u.OrganID = @School ORDER BY u.UserLogin", new { School = school });
            Dictionary<string, string> courseIDs = Db.List<course>("SELECT CourseID, CourseName FROM course WHERE OrganID=@School", new { School = school })
                .GroupBy(c => c.CourseName).ToDictionary(g => g.Key, g => g.First().CourseID);

            if (!IsAll(attr.TeacherName))
                teachers = teachers.Where(t => (t.Name ?? "").Contains(attr.TeacherName.Trim()) || t.UserLogin.Contains(attr.TeacherName.Trim())).ToList();
            if (!string.IsNullOrEmpty(attr.TeacherUserLogin))
                teachers = teachers.Where(t => t.UserLogin == attr.TeacherUserLogin).ToList();
            if (!IsAll(attr.IFDirector))
                teachers = teachers.Where(t => (t.Headmaster > 0 ? "是" : "否") == attr.IFDirector.Trim()).ToList();
            if (!IsAll(attr.CourseID))
            {
                string courseName = Db.ScalarString("SELECT CourseName FROM course WHERE CourseID=@CourseID", new { attr.CourseID }) ?? "";
                teachers = teachers.Where(t => (t.Courses ?? "").Split('、').Contains(courseName)).ToList();
            }

            List<teacherpermissionRow> rights = Db.List<teacherpermissionRow>(
                @"SELECT tp.UserLogin, tp.ProjectID, p.ProjectName, tp.Grade, tp.Class FROM teacherpermission tp
                  LEFT JOIN project p ON p.ProjectID = tp.ProjectID
                  WHERE tp.OrganID = @School ORDER BY tp.UserLogin, tp.ProjectID, tp.Grade DESC", new { School = school });

            Func<TeacherRow, TeaViewModel> baseRow = t => new TeaViewModel
            {
                TeacherName = t.Name ?? "",
                teaUserLogin = t.UserLogin,
                IFDirector = t.Headmaster > 0 ? "是" : "否",
                CourseName = t.Courses ?? "",
                CourseID = string.Join("、", (t.Courses ?? "").Split(new[] { '、' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => courseIDs.ContainsKey(c) ? courseIDs[c] : "")),
                ProjectName = "",
                ProjectID = "",
                Grade = "",
                Class = ""
            };

            List<TeaViewModel> all = new List<TeaViewModel>();
            if (string.IsNullOrEmpty(attr.ProjectID))
            {
                // 一名教师一行
                foreach (TeacherRow t in teachers)
                {
                    TeaViewModel row = baseRow(t);
                    List<teacherpermissionRow> own = rights.Where(r => r.UserLogin == t.UserLogin).ToList();
                    row.IFAssign = own.Count > 0 ? "是" : "否";
                    row.Grade = string.Join("、", own.Select(r => r.Grade).Distinct());
                    row.ProjectName = string.Join("、", own.Select(r => r.ProjectName).Distinct());
                    all.Add(row);
                }
                if (!IsAll(attr.IFAssign))
                    all = all.Where(r => r.IFAssign == attr.IFAssign.Trim()).ToList();
                if (!IsAll(attr.Grade))
                    all = all.Where(r => r.Grade.Split('、').Contains(attr.Grade.Trim())).ToList();
            }
            else if (IsAll(attr.IFAssign) || attr.IFAssign.Trim() == "是")
            {
                // 已分配的权限：教师、项目、年级一行
                foreach (TeacherRow t in teachers)
                {
                    IEnumerable<teacherpermissionRow> own = rights.Where(r => r.UserLogin == t.UserLogin);
                    if (attr.ProjectID != "0")
                        own = own.Where(r => r.ProjectID == attr.ProjectID);
                    if (!IsAll(attr.Grade))
                        own = own.Where(r => r.Grade == attr.Grade.Trim());
                    foreach (var g in own.GroupBy(r => new { r.ProjectID, r.Grade }))
                    {
                        TeaViewModel row = baseRow(t);
                        row.ProjectID = g.Key.ProjectID;
                        row.ProjectName = g.First().ProjectName ?? "";
                        row.Grade = g.Key.Grade;
                        row.Class = string.Join("、", OrderClasses(g.Select(r => r.Class)));
                        row.IFAssign = "是";
                        all.Add(row);
                    }
                }
            }
            return Db.PageOf(all, maxQueryNum, pageIndex);
        }

        /// <summary>
        /// teacherpermission 的一行（带项目名称）
        /// </summary>
        private sealed class teacherpermissionRow
        {
            public string UserLogin { get; set; }
            public string ProjectID { get; set; }
            public string ProjectName { get; set; }
            public string Grade { get; set; }
            public string Class { get; set; }
        }

        /// <summary>
        /// 本校的教师（角色 r003），否则报错
        /// </summary>
        private static void RequireSchoolTeacher(DbSession s, string school, string teaUserLogin)
        {
            if (string.IsNullOrEmpty(teaUserLogin) ||
                s.ScalarLong("SELECT count(*) FROM users WHERE UserLogin=@UserLogin AND RoleID='r003' AND OrganID=@School", new { UserLogin = teaUserLogin, School = school }) == 0)
                throw new ServiceError("教师" + teaUserLogin + "不是本校教师");
        }

        /// <summary>
        /// 检查项目与班级并写入一名教师的权限（先删除该教师在本校的全部权限）
        /// </summary>
        private static void ReplaceTeacherPermission(DbSession s, string school, string teaUserLogin, IEnumerable<teacherPermission> rights)
        {
            RequireSchoolTeacher(s, school, teaUserLogin);
            s.Execute("DELETE FROM teacherpermission WHERE UserLogin=@UserLogin AND OrganID=@School", new { UserLogin = teaUserLogin, School = school });
            foreach (teacherPermission r in rights)
            {
                if (s.ScalarLong("SELECT count(*) FROM project WHERE ProjectID=@ProjectID", new { r.ProjectID }) == 0)
                    throw new ServiceError("项目不存在：" + r.ProjectID);
                if (s.ScalarLong("SELECT count(*) FROM classes WHERE OrganID=@School AND GradeName=@Grade AND ClassName=@Class",
                        new { School = school, r.Grade, r.Class }) == 0)
                    throw new ServiceError("本校没有" + r.Grade + r.Class);
                s.Execute("INSERT OR REPLACE INTO teacherpermission (UserLogin, ProjectID, Grade, Class, OrganID) VALUES (@UserLogin, @ProjectID, @Grade, @Class, @School)",
                    new { UserLogin = teaUserLogin, r.ProjectID, r.Grade, r.Class, School = school });
            }
        }

        /// <summary>
        /// 分配权限（AssignTeacherNew）：SaveList 中的每名教师的权限整体改为 ProjectIDList × GradeAndClassList（每个年级所选的班级）
        /// </summary>
        public string TeaPermission_Save(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                TeacherAttributes_BaoCun attr = req.Json<TeacherAttributes_BaoCun>(attribute_Encode);
                string school = CallerSchool(req);
                if (attr == null || attr.SaveList == null || attr.SaveList.Count == 0)
                    throw new ServiceError("没有选择教师");
                List<string> projects = (attr.ProjectIDList ?? new List<string>()).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToList();
                if (projects.Count == 0 && attr.ProjectList != null)
                    projects = attr.ProjectList.Select(p => p.ProjectID).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToList();
                if (projects.Count == 0)
                    throw new ServiceError("请选择项目类型");
                List<teacherPermission> rights = new List<teacherPermission>();
                foreach (GradeAndClassTemp g in attr.GradeAndClassList ?? new List<GradeAndClassTemp>())
                {
                    List<string> classList = g.ClassList != null && g.ClassList.Count > 0
                        ? g.ClassList
                        : (g.ClassName ?? "").Split(ClassSeparators, StringSplitOptions.RemoveEmptyEntries).ToList();
                    foreach (string p in projects)
                        foreach (string c in classList.Select(c => c.Trim()).Where(c => c.Length > 0).Distinct())
                            rights.Add(new teacherPermission { ProjectID = p, Grade = g.GradeName, Class = c });
                }
                if (rights.Count == 0)
                    throw new ServiceError("请选择年级和班级");
                Db.InTransaction(s =>
                {
                    foreach (string tea in attr.SaveList.Select(t => t.teaUserLogin).Distinct())
                        ReplaceTeacherPermission(s, school, tea, rights);
                });
                return XinXi("分配成功");
            });
        }

        /// <summary>
        /// 一名教师的现有权限（XiuGaiTeacherPermission 打开时）：List&lt;TeaPermissionViewModel&gt;，一个项目、一个年级一行，
        /// 班级在 ClassList 中，也以“、”连接在 Class 中
        /// </summary>
        public string TeaPermission_XiuGai_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode, string TeaUserLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string school = CallerSchool(req);
                string tea = req.Text(TeaUserLogin_Encode);
                using (DbSession s = new DbSession(false))
                {
                    RequireSchoolTeacher(s, school, tea);
                }
                List<teacherPermission> rows = Db.List<teacherPermission>(
                    "SELECT ProjectID, Grade, Class FROM teacherpermission WHERE UserLogin=@UserLogin AND OrganID=@School ORDER BY ProjectID, Grade DESC",
                    new { UserLogin = tea, School = school });
                List<TeaPermissionViewModel> list = rows.GroupBy(r => new { r.ProjectID, r.Grade }).Select(g =>
                {
                    List<string> classList = OrderClasses(g.Select(r => r.Class)).ToList();
                    return new TeaPermissionViewModel { UserLogin = tea, ProjectID = g.Key.ProjectID, Grade = g.Key.Grade, ClassList = classList, Class = string.Join("、", classList) };
                }).ToList();
                return Json(list);
            });
        }

        /// <summary>
        /// 修改一名教师的权限（XiuGaiTeacherPermission）：以 SaveList（项目、年级、班级）整体替换
        /// </summary>
        public string TeaPermission_XiuGai(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                TeacherAttributes_XiuGai attr = req.Json<TeacherAttributes_XiuGai>(attribute_Encode);
                string school = CallerSchool(req);
                if (attr == null || string.IsNullOrEmpty(attr.teaUserLogin))
                    throw new ServiceError("没有选择需要修改权限的教师");
                List<teacherPermission> rights = (attr.SaveList ?? new List<teacherPermission>())
                    .Where(r => !string.IsNullOrEmpty(r.ProjectID) && !string.IsNullOrEmpty(r.Grade) && !string.IsNullOrEmpty(r.Class)).ToList();
                if (rights.Count == 0)
                    throw new ServiceError("请至少为一个项目类型选择班级");
                Db.InTransaction(s => ReplaceTeacherPermission(s, school, attr.teaUserLogin, rights));
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 清空所选教师在本校的权限，返回按查询条件的第一页（同 TeaPermission_ChaXun）
        /// </summary>
        public string TeacherPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                TeacherAttributes_ChaXun query = req.Json<TeacherAttributes_ChaXun>(strattributes_Encode) ?? new TeacherAttributes_ChaXun();
                List<TeacherAttributes_ShanChu> list = req.Json<List<TeacherAttributes_ShanChu>>(strattributes_ShanChu_Encode);
                string school = CallerSchool(req);
                if (list == null || list.Count == 0)
                    throw new ServiceError("您没有选择任何记录，请选择后重试");
                Db.InTransaction(s =>
                {
                    foreach (TeacherAttributes_ShanChu item in list)
                    {
                        RequireSchoolTeacher(s, school, item.teaUserLogin);
                        s.Execute("DELETE FROM teacherpermission WHERE UserLogin=@UserLogin AND OrganID=@School", new { UserLogin = item.teaUserLogin, School = school });
                    }
                });
                return ListOrEmpty(QueryTeaPermission(school, query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        #endregion

        #region 第三方机构权限

        /// <summary>
        /// 调用者管理的学校：学校管理员为本校，区县管理员为区县下的学校，其他（市、系统管理员）为全部学校
        /// </summary>
        private static List<string> SchoolScope(user caller)
        {
            if (caller.RoleID == "r007")
                return new List<string> { caller.OrganID ?? "" };
            if (caller.RoleID == "r002")
                return Db.List<organization>("SELECT OrganID FROM organization WHERE OrgTypeID='Code16' AND HighOrganID=@OrganID", new { caller.OrganID })
                    .Select(o => o.OrganID).ToList();
            return Db.List<organization>("SELECT OrganID FROM organization WHERE OrgTypeID='Code16'").Select(o => o.OrganID).ToList();
        }

        /// <summary>
        /// 范围内学校的班级
        /// </summary>
        private static List<classes> ScopeClasses(List<string> schools)
        {
            return Db.List<classes>("SELECT GradeName, ClassName, OrganID FROM classes ORDER BY GradeName DESC, length(ClassName), ClassName")
                .Where(c => schools.Contains(c.OrganID)).ToList();
        }

        /// <summary>
        /// 第三方机构权限页的班级：调用者（UserLogin）管理的学校的班级，List&lt;classes&gt;
        /// </summary>
        public string ThirdPartyPermission_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string UserLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string login = req.Text(UserLogin_Encode);
                user u = string.IsNullOrEmpty(login) ? req.RequireCaller() : Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login });
                if (u == null)
                    throw new ServiceError("用户不存在");
                return Json(ScopeClasses(SchoolScope(u)));
            });
        }

        /// <summary>
        /// 第三方机构所属区县的下拉框：区县列表（区县管理员只有本区县），List&lt;organization&gt;
        /// </summary>
        public string InitOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<organization> list = Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code15' ORDER BY OrganID");
                if (caller.RoleID == "r002")
                    list = list.Where(o => o.OrganID == caller.OrganID).ToList();
                return Json(list);
            });
        }

        /// <summary>
        /// 第三方机构权限查询：某项目（ProjectID）、某年级（Grade）下每个第三方机构（角色 r008）一行，
        /// Class 为在调用者管理的学校中分配的班级（“、”连接），IFAssign 是/否。List&lt;ThirdPartyViewModel&gt;，没有数据时为空字符串。
        /// 条件：PartyName、SocialCode（包含，“全部”为不限）、OrganID（机构所属区县，"-1" 为全部）、Class（包含该班级）、IFAssign。
        /// </summary>
        public string ThirdPartyPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ThirdPartyAttributes_ChaXun attr = req.Json<ThirdPartyAttributes_ChaXun>(strattributes_Encode) ?? new ThirdPartyAttributes_ChaXun();
                return ListOrEmpty(QueryThirdParty(SchoolScope(req.RequireCaller()), attr, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        private static List<ThirdPartyViewModel> QueryThirdParty(List<string> schools, ThirdPartyAttributes_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            if (string.IsNullOrEmpty(attr.ProjectID))
                throw new ServiceError("请选择项目类型");
            string projectName = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { attr.ProjectID }) ?? attr.ProjectName ?? "";
            string grade = (attr.Grade ?? "").Trim();

            List<PartyRow> parties = Db.List<PartyRow>(
                @"SELECT u.UserLogin, u.Name, u.SocialCode, o.OrganName FROM users u LEFT JOIN organization o ON o.OrganID = u.OrganID
                  WHERE u.RoleID = 'r008' AND (@OrganID = '' OR u.OrganID = @OrganID) ORDER BY u.UserLogin",
                new { OrganID = IsAll(attr.OrganID) ? "" : attr.OrganID });
            if (!IsAll(attr.PartyName))
                parties = parties.Where(p => (p.Name ?? "").Contains(attr.PartyName.Trim())).ToList();
            if (!IsAll(attr.SocialCode))
                parties = parties.Where(p => (p.SocialCode ?? "").Contains(attr.SocialCode.Trim())).ToList();

            List<thirdpartypermissionRow> rights = Db.List<thirdpartypermissionRow>(
                "SELECT PartyUserLogin, OrganID, ProjectName, Class FROM thirdpartypermission WHERE ProjectID=@ProjectID AND Grade=@Grade",
                new { attr.ProjectID, Grade = grade }).Where(r => schools.Contains(r.OrganID)).ToList();

            List<ThirdPartyViewModel> all = new List<ThirdPartyViewModel>();
            foreach (PartyRow p in parties)
            {
                List<thirdpartypermissionRow> own = rights.Where(r => r.PartyUserLogin == p.UserLogin).ToList();
                List<string> classList = OrderClasses(own.Select(r => r.Class)).ToList();
                if (!IsAll(attr.Class) && !classList.Contains(attr.Class.Trim()))
                    continue;
                all.Add(new ThirdPartyViewModel
                {
                    PartyName = p.Name ?? "",
                    SocialCode = p.SocialCode ?? "",
                    OrganName = p.OrganName ?? "",
                    AssignProjectName = projectName,
                    IFAssign = own.Count > 0 ? "是" : "否",
                    Grade = grade,
                    Class = string.Join("、", classList),
                    ProjectName = own.Count > 0 ? (own[0].ProjectName ?? projectName) : "",
                    ProjectID = attr.ProjectID
                });
            }
            if (!IsAll(attr.IFAssign))
                all = all.Where(r => r.IFAssign == attr.IFAssign.Trim()).ToList();
            return Db.PageOf(all, maxQueryNum, pageIndex);
        }

        /// <summary>
        /// thirdpartypermission 的一行
        /// </summary>
        private sealed class thirdpartypermissionRow
        {
            public string PartyUserLogin { get; set; }
            public string OrganID { get; set; }
            public string ProjectName { get; set; }
            public string Class { get; set; }
        }

        /// <summary>
        /// 按名称与统一社会信用代码找第三方机构的账号
        /// </summary>
        private static string PartyLogin(string partyName, string socialCode)
        {
            List<PartyRow> found = Db.List<PartyRow>("SELECT UserLogin, Name, SocialCode FROM users WHERE RoleID='r008' AND Name=@Name",
                new { Name = partyName ?? "" });
            if (!string.IsNullOrEmpty(socialCode))
                found = found.Where(p => p.SocialCode == socialCode).ToList();
            if (found.Count == 0)
                throw new ServiceError("第三方机构不存在：" + partyName);
            return found[0].UserLogin;
        }

        /// <summary>
        /// 分配或修改第三方机构权限（AssignThirdParty）：SaveList 中每个机构在 ProjectID、Grade 下的班级改为 ClassList
        /// （调用者管理的学校中的这些班级）
        /// </summary>
        public string ThirdPartyPermission_Save(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ThirdPartyAttributes_BaoCun attr = req.Json<ThirdPartyAttributes_BaoCun>(strattributes_Encode);
                user caller = req.RequireCaller();
                if (attr == null || attr.SaveList == null || attr.SaveList.Count == 0)
                    throw new ServiceError("您没有选择任何记录，请选择后重试");
                if (string.IsNullOrEmpty(attr.ProjectID))
                    throw new ServiceError("请选择项目类型");
                string projectName = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { attr.ProjectID });
                if (projectName == null)
                    throw new ServiceError("项目不存在");
                string grade = (attr.Grade ?? "").Trim();
                List<string> classList = (attr.ClassList ?? new List<string>()).Select(c => c.Trim()).Where(c => c.Length > 0).Distinct().ToList();
                if (classList.Count == 0)
                    throw new ServiceError("请选择分配的班级");
                List<string> schools = SchoolScope(caller);
                List<classes> scopeClasses = ScopeClasses(schools).Where(c => c.GradeName == grade).ToList();
                // 每个班级所在的学校（客户端显示的班级名去掉了前导 0）
                Dictionary<string, classes> target = new Dictionary<string, classes>();
                foreach (string c in classList)
                {
                    classes found = scopeClasses.FirstOrDefault(s => s.ClassName == c || (s.ClassName ?? "").TrimStart('0') == c);
                    if (found == null)
                        throw new ServiceError("没有" + grade + c);
                    target[found.ClassName] = found;
                }
                List<string> logins = attr.SaveList.Select(p => PartyLogin(p.PartyName, p.SocialCode)).Distinct().ToList();
                Db.InTransaction(s =>
                {
                    foreach (string login in logins)
                    {
                        foreach (string school in schools)
                            s.Execute("DELETE FROM thirdpartypermission WHERE PartyUserLogin=@Party AND ProjectID=@ProjectID AND Grade=@Grade AND OrganID=@School",
                                new { Party = login, attr.ProjectID, Grade = grade, School = school });
                        foreach (classes c in target.Values)
                            s.Execute(@"INSERT OR REPLACE INTO thirdpartypermission (PartyUserLogin, SchoolUserLogin, OrganID, ProjectID, ProjectName, Grade, Class)
                                        VALUES (@Party, @School, @OrganID, @ProjectID, @ProjectName, @Grade, @Class)",
                                new { Party = login, School = caller.UserLogin, c.OrganID, attr.ProjectID, ProjectName = projectName, Grade = grade, Class = c.ClassName });
                    }
                });
                return XinXi("分配成功");
            });
        }

        /// <summary>
        /// 删除一个第三方机构在某项目（ShanChu.ProjectName 中是项目编号）、某年级下的权限（调用者管理的学校中），
        /// 返回按查询条件的第一页（同 ThirdPartyPermission_ChaXun）
        /// </summary>
        public string ThirdPartyPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ThirdPartyAttributes_ChaXun query = req.Json<ThirdPartyAttributes_ChaXun>(strattributes_Encode) ?? new ThirdPartyAttributes_ChaXun();
                ThirdPartyAttributes_ShanChu attr = req.Json<ThirdPartyAttributes_ShanChu>(strattributes_ShanChu_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.ProjectName))
                    throw new ServiceError("没有选择需要删除的权限");
                List<string> schools = SchoolScope(req.RequireCaller());
                string login = PartyLogin(attr.PartyName, attr.SocialCode);
                // ProjectName 中可能是编号，也可能是名称
                string projectID = Db.ScalarString("SELECT ProjectID FROM project WHERE ProjectID=@P OR ProjectName=@P", new { P = attr.ProjectName }) ?? attr.ProjectName;
                Db.InTransaction(s =>
                {
                    foreach (string school in schools)
                        s.Execute("DELETE FROM thirdpartypermission WHERE PartyUserLogin=@Party AND ProjectID=@ProjectID AND Grade=@Grade AND OrganID=@School",
                            new { Party = login, ProjectID = projectID, Grade = (attr.Grade ?? "").Trim(), School = school });
                });
                return ListOrEmpty(QueryThirdParty(schools, query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        #endregion
    }
}
