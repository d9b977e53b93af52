// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 专业管理（ProfessionalManage、AddProfession、XiuGaiProfession）：每个学校自己的专业，名称不重复、不超过 16 个字，
    /// 不含 "-"（班级名 "5-会计班" 用 "-" 接专业）。各操作回答该校的专业列表 List&lt;professional&gt;。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 查询专业：Profession_ChaXun（OrganID，ProfessName 模糊匹配）
        /// </summary>
        public string ChaXun_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                Profession_ChaXun query = req.Json<Profession_ChaXun>(str_chaxun_Encode) ?? new Profession_ChaXun();
                return ProfessionList(SchoolOf(req.RequireCaller(), query.OrganID), query.ProfessName);
            });
        }

        /// <summary>
        /// 新增专业：professional（OrganID、ProfessionName）
        /// </summary>
        public string XinJian_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                professional attr = req.Json<professional>(str_xinzeng_Encode) ?? new professional();
                string school = SchoolOf(req.RequireCaller(), attr.OrganID);
                string name = CheckProfessionName(attr.ProfessionName);
                Db.InTransaction(s =>
                {
                    if (s.ScalarLong("SELECT count(*) FROM professional WHERE OrganID=@OrganID AND ProfessionName=@Name", new { OrganID = school, Name = name }) > 0)
                        throw new ServiceError("专业名称已存在");
                    int max = s.List<professional>("SELECT ProfessionID FROM professional").Select(p =>
                    {
                        int n;
                        return p.ProfessionID != null && p.ProfessionID.StartsWith("Prof") && int.TryParse(p.ProfessionID.Substring(4), out n) ? n : 0;
                    }).DefaultIfEmpty(0).Max();
                    s.Execute("INSERT INTO professional (ProfessionID, ProfessionName, OrganID) VALUES (@ID, @Name, @OrganID)",
                        new { ID = "Prof" + (max + 1).ToString("D4"), Name = name, OrganID = school });
                });
                return ProfessionList(school, null);
            });
        }

        /// <summary>
        /// 修改专业名：professional（OrganID、ProfessionID、新 ProfessionName），str_OldName 为原名；带该专业的班级名跟着改
        /// </summary>
        public string XiuGai_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_OldName)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                professional attr = req.Json<professional>(str_xiugai_Encode) ?? new professional();
                string school = SchoolOf(req.RequireCaller(), attr.OrganID);
                string name = CheckProfessionName(attr.ProfessionName);
                Db.InTransaction(s =>
                {
                    professional old = s.First<professional>("SELECT * FROM professional WHERE ProfessionID=@ID AND OrganID=@OrganID", new { ID = attr.ProfessionID, OrganID = school });
                    if (old == null)
                        throw new ServiceError("专业不存在");
                    if (old.ProfessionName == name)
                        return;
                    if (s.ScalarLong("SELECT count(*) FROM professional WHERE OrganID=@OrganID AND ProfessionName=@Name", new { OrganID = school, Name = name }) > 0)
                        throw new ServiceError("专业名称已存在");
                    s.Execute("UPDATE professional SET ProfessionName=@Name WHERE ProfessionID=@ID", new { Name = name, ID = old.ProfessionID });
                    foreach (classes c in s.List<classes>("SELECT OrganID, GradeName, ClassName FROM classes WHERE OrganID=@OrganID AND ProfessionName=@Old",
                        new { OrganID = school, Old = old.ProfessionName }))
                    {
                        string newName = ClassNumber(c.ClassName) + "-" + name + "班";
                        s.Execute("UPDATE classes SET ClassName=@New, ProfessionName=@Name WHERE OrganID=@OrganID AND GradeName=@Grade AND ClassName=@Old",
                            new { New = newName, Name = name, OrganID = school, Grade = c.GradeName, Old = c.ClassName });
                        RenameClassOfUsers(s, school, c.GradeName, c.ClassName, newName);
                    }
                });
                return ProfessionList(school, null);
            });
        }

        /// <summary>
        /// 删除专业：List&lt;professional&gt;（OrganID、ProfessionID）；有班级用着的专业不能删除
        /// </summary>
        public string ShanChu_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<professional> list = req.Json<List<professional>>(str_shanchu_Encode) ?? new List<professional>();
                Profession_ChaXun query = req.Json<Profession_ChaXun>(str_chaxun_Encode) ?? new Profession_ChaXun();
                if (list.Count == 0)
                    throw new ServiceError("请选择需要删除的记录");
                string school = SchoolOf(caller, query.OrganID ?? list[0].OrganID);
                Db.InTransaction(s =>
                {
                    foreach (professional p in list)
                    {
                        string organ = SchoolOf(caller, p.OrganID ?? school);
                        professional old = s.First<professional>("SELECT * FROM professional WHERE ProfessionID=@ID AND OrganID=@OrganID", new { ID = p.ProfessionID, OrganID = organ });
                        if (old == null)
                            continue;
                        if (s.ScalarLong("SELECT count(*) FROM classes WHERE OrganID=@OrganID AND ProfessionName=@Name", new { OrganID = organ, Name = old.ProfessionName }) > 0)
                            throw new ServiceError("专业“" + old.ProfessionName + "”下有班级，不能删除");
                        s.Execute("DELETE FROM professional WHERE ProfessionID=@ID", new { ID = old.ProfessionID });
                    }
                });
                return ProfessionList(school, query.ProfessName);
            });
        }

        #region 通用

        private static string CheckProfessionName(string name)
        {
            string n = (name ?? "").Trim();
            if (n == "")
                throw new ServiceError("专业名称不能为空");
            if (n.Length > 16)
                throw new ServiceError("专业名称不能超过16个字符");
            if (n.Contains("-"))
                throw new ServiceError("专业名称中不能包含“-”");
            return n;
        }

        private static string ProfessionList(string school, string name)
        {
            return Json(Db.List<professional>(
                "SELECT ProfessionID, ProfessionName, OrganID FROM professional WHERE OrganID=@OrganID AND ProfessionName LIKE @Name ORDER BY ProfessionID",
                new { OrganID = school, Name = "%" + (name ?? "").Trim() + "%" }));
        }

        #endregion
    }
}
