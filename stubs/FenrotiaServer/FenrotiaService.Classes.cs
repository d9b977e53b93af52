// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 班级管理（ClassManager、AddClass）：学校的年级与班级。班级名保存为 "1班"、"5-会计班"（客户端发来的 "005班"、"005-会计班" 去掉前导 0），
    /// 年级名为 "2024级"。学生的 Grade/Class 为 "2024"/"1"、"5-会计"，改班级名时跟着改。
    /// 列表回答 List&lt;ClassesViewModel&gt;（首行带 PageCount、DateCount），没有时为空字符串。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 查询班级：ClassesAttributes（OrganID、GradeName、ClassName，"全部" 为不限；maxQueryNum、pageIndex）
        /// </summary>
        public string ChaXun_Classes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                ClassesAttributes attr = req.Json<ClassesAttributes>(str_chaxun_Encode) ?? new ClassesAttributes();
                string school = SchoolOf(caller, attr.OrganID);
                return ClassPage(school, attr);
            });
        }

        /// <summary>
        /// 新增班级：classes（OrganID、GradeName、ClassName）。num 为 "1" 且有 ClassName 时新增这一个班；
        /// ClassName 为空时新增 num 个班，序号接在该年级已有的最大序号之后，有专业时名为 "序号-专业班"。回答全部班级的第 1 页（query）
        /// </summary>
        public string XinJian_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, string str_chaxun_Encode, string num, string ProfessionName)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                classes attr = req.Json<classes>(str_xinzeng_Encode);
                ClassesAttributes query = req.Json<ClassesAttributes>(str_chaxun_Encode) ?? new ClassesAttributes();
                if (attr == null)
                    throw new ServiceError("班级信息不完整");
                string school = SchoolOf(caller, attr.OrganID);
                string grade = GradeName(attr.GradeName);
                int count = req.Int(num, 1);
                string profession = (req.Text(ProfessionName) ?? "").Trim();
                if (profession != "" && Db.ScalarLong("SELECT count(*) FROM professional WHERE OrganID=@OrganID AND ProfessionName=@Name",
                    new { OrganID = school, Name = profession }) == 0)
                    throw new ServiceError("专业“" + profession + "”不存在");
                string phase = Db.ScalarString("SELECT SectionID FROM users WHERE UserLogin=@UserLogin", new { caller.UserLogin });

                Db.InTransaction(s =>
                {
                    List<string> existing = s.List<classes>("SELECT ClassName FROM classes WHERE OrganID=@OrganID AND GradeName=@Grade",
                        new { OrganID = school, Grade = grade }).Select(c => ShortClassName(c.ClassName)).ToList();
                    List<string> names = new List<string>();
                    if (!string.IsNullOrWhiteSpace(attr.ClassName))
                    {
                        names.Add(FullClassName(attr.ClassName));
                    }
                    else
                    {
                        if (count < 1 || count > 99)
                            throw new ServiceError("班级数量应为1至99之间的整数");
                        int max = existing.Select(ClassNumber).DefaultIfEmpty(0).Max();
                        for (int i = 1; i <= count; i++)
                            names.Add((max + i) + (profession == "" ? "" : "-" + profession) + "班");
                    }
                    foreach (string name in names)
                    {
                        if (ClassNumber(name) < 1 || ClassNumber(name) > 999)
                            throw new ServiceError("班级序号应为1至999之间的整数");
                        if (existing.Contains(ShortClassName(name)))
                            throw new ServiceError(grade + name + "已存在");
                        existing.Add(ShortClassName(name));
                        s.Execute("INSERT INTO classes (OrganID, PhaseID, GradeName, ClassName, ProfessionName) VALUES (@OrganID, @Phase, @Grade, @Name, @Profession)",
                            new { OrganID = school, Phase = phase, Grade = grade, Name = name, Profession = name.Contains("-") ? ClassProfession(name) : null });
                    }
                });
                return ClassPage(school, query);
            });
        }

        /// <summary>
        /// 修改班级名：classes（OrganID、GradeName、新 ClassName），str_OldClassName 为原名（如 "003班"）；该班学生的班级跟着改。回答 query 的第 1 页
        /// </summary>
        public string XiuGai_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode, string str_OldClassName)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                classes attr = req.Json<classes>(str_xiugai_Encode);
                ClassesAttributes query = req.Json<ClassesAttributes>(str_chaxun_Encode) ?? new ClassesAttributes();
                if (attr == null || string.IsNullOrWhiteSpace(attr.ClassName))
                    throw new ServiceError("班级名称不能为空");
                string school = SchoolOf(caller, attr.OrganID);
                string grade = GradeName(attr.GradeName);
                string oldName = FullClassName(req.Text(str_OldClassName) ?? "");
                string newName = FullClassName(attr.ClassName);
                if (ClassNumber(newName) < 1 || ClassNumber(newName) > 999)
                    throw new ServiceError("班级序号应为1至999之间的整数");

                Db.InTransaction(s =>
                {
                    var key = new { OrganID = school, Grade = grade, Old = oldName, New = newName };
                    if (s.ScalarLong("SELECT count(*) FROM classes WHERE OrganID=@OrganID AND GradeName=@Grade AND ClassName=@Old", key) == 0)
                        throw new ServiceError("班级不存在");
                    if (newName != oldName && s.ScalarLong("SELECT count(*) FROM classes WHERE OrganID=@OrganID AND GradeName=@Grade AND ClassName=@New", key) > 0)
                        throw new ServiceError("该班级已存在");
                    s.Execute("UPDATE classes SET ClassName=@New, ProfessionName=@Profession WHERE OrganID=@OrganID AND GradeName=@Grade AND ClassName=@Old",
                        new { OrganID = school, Grade = grade, Old = oldName, New = newName, Profession = newName.Contains("-") ? ClassProfession(newName) : null });
                    RenameClassOfUsers(s, school, grade, oldName, newName);
                });
                return ClassPage(school, query);
            });
        }

        /// <summary>
        /// 删除班级：List&lt;classes&gt;（OrganID、GradeName、ClassName）；有学生的班级不能删除。回答 query 的第 1 页
        /// </summary>
        public string ShanChu_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<classes> list = req.Json<List<classes>>(str_shanchu_Encode) ?? new List<classes>();
                ClassesAttributes query = req.Json<ClassesAttributes>(str_chaxun_Encode) ?? new ClassesAttributes();
                if (list.Count == 0)
                    throw new ServiceError("请选择需要删除的记录");
                string school = SchoolOf(caller, query.OrganID ?? list[0].OrganID);
                Db.InTransaction(s =>
                {
                    foreach (classes c in list)
                    {
                        string organ = SchoolOf(caller, c.OrganID ?? school);
                        string grade = GradeName(c.GradeName);
                        string name = FullClassName(c.ClassName ?? "");
                        if (s.ScalarLong("SELECT count(*) FROM users WHERE RoleID='r004' AND OrganID=@OrganID AND Grade=@Grade AND Class=@Class",
                            new { OrganID = organ, Grade = grade.TrimEnd('级'), Class = ShortClassName(name) }) > 0)
                            throw new ServiceError(grade + name + "有学生，不能删除");
                        s.Execute("DELETE FROM classes WHERE OrganID=@OrganID AND GradeName=@Grade AND ClassName=@Name",
                            new { OrganID = organ, Grade = grade, Name = name });
                    }
                });
                return ClassPage(school, query);
            });
        }

        #region 通用

        /// <summary>
        /// 操作的学校：学校管理员为本校；区县管理员为本区县的学校；教育局、系统管理员为任一学校
        /// </summary>
        private static string SchoolOf(user caller, string organID)
        {
            if (caller.RoleID == "r007")
            {
                if (!string.IsNullOrEmpty(organID) && organID != caller.OrganID)
                    throw new ServiceError("无权操作其他学校的信息");
                return caller.OrganID;
            }
            if (caller.RoleID != "r001" && caller.RoleID != "r002" && caller.RoleID != "r006")
                throw new ServiceError("当前用户无权管理学校信息");
            RequireOrgan(organID, "Code16", "学校不存在");
            if (caller.RoleID == "r002" && !OrganInScope(caller, organID))
                throw new ServiceError("无权操作其他区县的学校");
            return organID;
        }

        /// <summary>
        /// 年级名："2024" → "2024级"
        /// </summary>
        private static string GradeName(string grade)
        {
            string g = (grade ?? "").Trim();
            if (g == "" || g == "全部" || g == "请选择")
                throw new ServiceError("年级不能为空");
            if (g.Length > 32)
                throw new ServiceError("年级名称不能超过32位");
            return g.All(char.IsDigit) ? g + "级" : g;
        }

        /// <summary>
        /// 保存用的班级名："005班"、"5" → "5班"；"005-会计班" → "5-会计班"
        /// </summary>
        private static string FullClassName(string name)
        {
            string shortName = ShortClassName((name ?? "").Trim());
            if (shortName == "")
                throw new ServiceError("班级名称不能为空");
            return shortName + "班";
        }

        /// <summary>
        /// 班级的序号（名称开头的数字，没有时为 0）
        /// </summary>
        private static int ClassNumber(string name)
        {
            string digits = new string((name ?? "").TakeWhile(char.IsDigit).ToArray());
            int n;
            return int.TryParse(digits, out n) ? n : 0;
        }

        /// <summary>
        /// 班级名中的专业："5-会计班" → "会计"
        /// </summary>
        private static string ClassProfession(string name)
        {
            return name.Substring(name.IndexOf('-') + 1).TrimEnd('班');
        }

        /// <summary>
        /// 班级改名后，该班学生（Grade "2024"、Class "1"）及教师任教、权限中的班级跟着改
        /// </summary>
        private static void RenameClassOfUsers(DbSession s, string school, string grade, string oldName, string newName)
        {
            string shortGrade = grade.TrimEnd('级');
            s.Execute("UPDATE users SET Class=@New WHERE RoleID='r004' AND OrganID=@OrganID AND Grade=@Grade AND Class=@Old",
                new { OrganID = school, Grade = shortGrade, Old = ShortClassName(oldName), New = ShortClassName(newName) });
            s.Execute(@"UPDATE teacher SET Class=@New WHERE Grade=@Grade AND Class=@Old
                        AND UserLogin IN (SELECT UserLogin FROM users WHERE OrganID=@OrganID)",
                new { OrganID = school, Grade = shortGrade, Old = ShortClassName(oldName), New = ShortClassName(newName) });
            s.Execute("UPDATE teacherpermission SET Class=@New WHERE OrganID=@OrganID AND Grade=@Grade AND Class=@Old",
                new { OrganID = school, Grade = grade, Old = oldName, New = newName });
        }

        /// <summary>
        /// 查询的一页；没有时为空字符串
        /// </summary>
        private static string ClassPage(string school, ClassesAttributes attr)
        {
            Dictionary<string, object> args = new Dictionary<string, object> { { "OrganID", school } };
            string where = "OrganID=@OrganID";
            if (!string.IsNullOrWhiteSpace(attr.GradeName) && attr.GradeName != "全部")
            {
                where += " AND GradeName=@Grade";
                args["Grade"] = GradeName(attr.GradeName);
            }
            if (!string.IsNullOrWhiteSpace(attr.ClassName) && attr.ClassName != "全部")
            {
                where += " AND ClassName=@Class";
                args["Class"] = FullClassName(attr.ClassName);
            }
            int pageCount, dataCount;
            List<ClassesViewModel> list = Db.Page<ClassesViewModel>(
                "SELECT OrganID, GradeName, ClassName FROM classes WHERE " + where + " ORDER BY GradeName DESC, CAST(ClassName AS INTEGER), ClassName",
                args, attr.maxQueryNum, attr.pageIndex < 1 && attr.pageIndex != -1 ? 1 : attr.pageIndex, out pageCount, out dataCount);
            return list.Count == 0 ? "" : Json(list);
        }

        #endregion
    }
}
