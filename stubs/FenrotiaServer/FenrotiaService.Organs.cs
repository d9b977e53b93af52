// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 机构管理（OrganInfoManager、EditOrganInfo）：市 - 区县 - 学校。机构类型为代码表的 Code14 市、Code15 区县、Code16 学校；
    /// 局属学校的上级机构为市（Org100001）。区县管理员（r002）只管理本区县的学校；教育局与系统管理员管理全部。
    /// 列表回答 List&lt;OrganAttributes&gt;（HighOrgan 为上级机构名称，HignOrganID 为其编号，首行带 PageCount、DateCount），没有时为空字符串。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 市（局属学校的上级机构）
        /// </summary>
        private const string CityOrganID = "Org100001";

        /// <summary>
        /// 机构类型：List&lt;codetable&gt;（市、区县、学校）
        /// </summary>
        public string GetOrganType()
        {
            return Open(req => Json(Db.List<codetable>("SELECT CodeID, CodeName FROM codetable WHERE CodeType='机构类型' ORDER BY CodeID")));
        }

        /// <summary>
        /// 某类机构可选的上级机构：区县 → 市；学校 → 区县（区县管理员只有本区县）；"-1"（全部）→ 市与区县；市 → 无
        /// </summary>
        public string GetHighOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string organtypeid_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                string typeID = (req.Text(organtypeid_Encode) ?? "").Trim();
                string sql = "SELECT OrganID, OrganName, OrgTypeID AS OrganTypeID, HighOrganID AS HignOrganID FROM organization WHERE ";
                switch (typeID)
                {
                    case "Code15":
                        sql += "OrgTypeID='Code14'";
                        break;
                    case "Code16":
                        sql += "OrgTypeID='Code15'" + (caller.RoleID == "r002" ? " AND OrganID=@OrganID" : "");
                        break;
                    case "-1":
                        sql += "OrgTypeID IN ('Code14','Code15')" + (caller.RoleID == "r002" ? " AND OrganID=@OrganID" : "");
                        break;
                    default:
                        sql += "0=1";
                        break;
                }
                return Json(Db.List<OrganAttributes>(sql + " ORDER BY OrgTypeID, OrganID", new { caller.OrganID }));
            });
        }

        /// <summary>
        /// 查询机构：OrganAttributes（OrganName 模糊匹配，OrganTypeID 类型，HighOrgan 上级机构，"0" 为不限）
        /// </summary>
        public string ChaXun_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                return OrganPage(caller, req.Json<OrganAttributes>(str_chaxun_Encode), req.Int(maxquerynum_Encode, 100), req.Int(pageindex_Encode, 1));
            });
        }

        /// <summary>
        /// 新增机构：OrganAttributes（OrganName、OrganTypeID、HighOrgan；学校的 HighOrgan 为 "Org100001"/"100001" 时为局属学校）。
        /// 同一上级下名称不能重复。回答按查询条件的第 1 页
        /// </summary>
        public string XinJian_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                OrganAttributes attr = req.Json<OrganAttributes>(str_xinzeng_Encode);
                if (attr == null)
                    throw new ServiceError("机构信息不完整");
                Db.InTransaction(s => AddOrgan(s, caller, attr.OrganName, attr.OrganTypeID, attr.HighOrgan));
                return OrganPage(caller, req.Json<OrganAttributes>(str_chaxun_Encode), req.Int(maxquerynum_Encode, 100), req.Int(pageindex_Encode, 1));
            });
        }

        /// <summary>
        /// 修改机构名称：OrganAttributes（OrganID、OrganName）。回答按查询条件的第 1 页
        /// </summary>
        public string XiuGai_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                OrganAttributes attr = req.Json<OrganAttributes>(str_xiugai_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.OrganID))
                    throw new ServiceError("请选择需要修改的记录");
                string name = (attr.OrganName ?? "").Trim();
                CheckOrganName(name);
                organization o = RequireOrganInScope(caller, attr.OrganID);
                if (o.OrgTypeID == "Code14")
                    throw new ServiceError("市信息不能修改");
                if (Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganName=@Name AND COALESCE(HighOrganID,'')=COALESCE(@High,'') AND OrganID<>@OrganID",
                    new { Name = name, High = o.HighOrganID, o.OrganID }) > 0)
                    throw new ServiceError("机构名称已存在");
                Db.Execute("UPDATE organization SET OrganName=@Name WHERE OrganID=@OrganID", new { Name = name, o.OrganID });
                return OrganPage(caller, req.Json<OrganAttributes>(str_chaxun_Encode), req.Int(maxquerynum_Encode, 100), req.Int(pageindex_Encode, 1));
            });
        }

        /// <summary>
        /// 删除机构（List&lt;string&gt; 机构编号）：有下级机构或用户的机构不能删除；学校的班级、课程、专业一并删除。回答按查询条件的第 1 页
        /// </summary>
        public string ShanChu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                List<string> ids = (req.Json<List<string>>(str_shanchu_Encode) ?? new List<string>()).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                if (ids.Count == 0)
                    throw new ServiceError("请选择需要删除的记录");
                Db.InTransaction(s =>
                {
                    foreach (string id in ids)
                    {
                        organization o = RequireOrganInScope(caller, id);
                        if (o.OrgTypeID == "Code14")
                            throw new ServiceError("市信息不能删除");
                        if (s.ScalarLong("SELECT count(*) FROM organization WHERE HighOrganID=@OrganID", new { o.OrganID }) > 0)
                            throw new ServiceError(o.OrganName + "下有下级机构，不能删除");
                        if (s.ScalarLong("SELECT count(*) FROM users WHERE OrganID=@OrganID", new { o.OrganID }) > 0)
                            throw new ServiceError(o.OrganName + "下有用户，不能删除");
                        s.Execute("DELETE FROM classes WHERE OrganID=@OrganID", new { o.OrganID });
                        s.Execute("DELETE FROM course WHERE OrganID=@OrganID", new { o.OrganID });
                        s.Execute("DELETE FROM professional WHERE OrganID=@OrganID", new { o.OrganID });
                        s.Execute("DELETE FROM organization WHERE OrganID=@OrganID", new { o.OrganID });
                    }
                });
                return OrganPage(caller, req.Json<OrganAttributes>(str_chaxun_Encode), req.Int(maxquerynum_Encode, 100), req.Int(pageindex_Encode, 1));
            });
        }

        /// <summary>
        /// 导入机构（机构信息导入模板：机构名称、机构类型（市/区县/学校）、上级机构（名称，局属学校为空）），文件已上传到交换目录。
        /// 有错误的行时全部不导入，回答各行的错误；已存在的机构跳过。成功回答按查询条件的第 1 页
        /// </summary>
        public string DaoRu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireOrganManager(req);
                OrganAttributes file = req.Json<OrganAttributes>(strList_Encode);
                if (file == null || string.IsNullOrEmpty(file.strFileServerPath))
                    throw new ServiceError("请先上传导入文件");
                List<Dictionary<string, string>> rows = ExcelFiles.Read(UploadedFile(file.strFileServerPath, file.strFileName, file.strFileExtension),
                    ExcelFiles.Templates["机构信息导入模板.xlsx"]);
                if (rows.Count == 0)
                    throw new ServiceError("导入文件中没有数据");
                List<codetable> types = Db.List<codetable>("SELECT CodeID, CodeName FROM codetable WHERE CodeType='机构类型'");

                Db.InTransaction(s =>
                {
                    List<string> errors = new List<string>();
                    foreach (Dictionary<string, string> row in rows)
                    {
                        string name = row["机构名称"];
                        string typeName = row["机构类型"];
                        string highName = row["上级机构"];
                        codetable type = types.FirstOrDefault(t => t.CodeName == typeName || t.CodeID == typeName);
                        try
                        {
                            if (type == null)
                                throw new ServiceError("机构类型应为市、区县或学校");
                            string highID = "";
                            if (highName != "")
                            {
                                highID = s.ScalarString("SELECT OrganID FROM organization WHERE OrganName=@Name OR OrganID=@Name", new { Name = highName });
                                if (highID == null)
                                    throw new ServiceError("上级机构“" + highName + "”不存在");
                            }
                            else if (type.CodeID == "Code16")
                            {
                                highID = CityOrganID;
                            }
                            if (s.ScalarLong("SELECT count(*) FROM organization WHERE OrganName=@Name AND COALESCE(HighOrganID,'')=@High",
                                new { Name = name, High = highID }) > 0)
                                continue;
                            AddOrgan(s, caller, name, type.CodeID, highID);
                        }
                        catch (ServiceError ex)
                        {
                            errors.Add("第" + row["#行号"] + "行：" + ex.Message);
                        }
                    }
                    if (errors.Count > 0)
                        throw new ServiceError("导入失败，请修改后重新导入\r\n" + string.Join("\r\n", errors.Take(10)) + (errors.Count > 10 ? "\r\n……" : ""));
                });
                return OrganPage(caller, req.Json<OrganAttributes>(str_chaxun_Encode), req.Int(maxquerynum_Encode, 100), req.Int(pageindex_Encode, 1));
            });
        }

        #region 通用

        /// <summary>
        /// 机构管理对教育局、区县、系统管理员开放
        /// </summary>
        private static user RequireOrganManager(Request req)
        {
            user caller = req.RequireCaller();
            if (caller.RoleID != "r001" && caller.RoleID != "r002" && caller.RoleID != "r006")
                throw new ServiceError("当前用户无权管理机构");
            return caller;
        }

        private static void CheckOrganName(string name)
        {
            if (name == "")
                throw new ServiceError("请输入机构名称");
            if (name.Length > 128)
                throw new ServiceError("机构名称长度不超过128位");
        }

        /// <summary>
        /// 调用者范围内的机构（区县管理员为本区县的学校）
        /// </summary>
        private static organization RequireOrganInScope(user caller, string organID)
        {
            organization o = Db.First<organization>("SELECT * FROM organization WHERE OrganID=@OrganID", new { OrganID = organID });
            if (o == null)
                throw new ServiceError("机构不存在");
            if (caller.RoleID == "r002" && !(o.OrgTypeID == "Code16" && o.HighOrganID == caller.OrganID))
                throw new ServiceError("无权操作该机构");
            return o;
        }

        /// <summary>
        /// 新增一个机构：编号按类型为 Org1xxxxx（市）、Org2xxxxx（区县）、Org3xxxxx（学校）
        /// </summary>
        private static void AddOrgan(DbSession s, user caller, string name, string typeID, string highID)
        {
            name = (name ?? "").Trim();
            CheckOrganName(name);
            highID = (highID ?? "").Trim();
            if (highID == "100001")
                highID = CityOrganID;
            string prefix;
            string highType;
            switch (typeID)
            {
                case "Code14":
                    prefix = "Org1";
                    highType = null;
                    highID = "";
                    break;
                case "Code15":
                    prefix = "Org2";
                    highType = "Code14";
                    break;
                case "Code16":
                    prefix = "Org3";
                    highType = highID == CityOrganID ? "Code14" : "Code15";
                    break;
                default:
                    throw new ServiceError("请选择机构类型");
            }
            if (highType != null && s.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID AND OrgTypeID=@Type",
                new { OrganID = highID, Type = highType }) == 0)
                throw new ServiceError("请选择上级机构");
            if (caller.RoleID == "r002" && !(typeID == "Code16" && highID == caller.OrganID))
                throw new ServiceError("区县管理员只能新增本区县的学校");
            if (s.ScalarLong("SELECT count(*) FROM organization WHERE OrganName=@Name AND COALESCE(HighOrganID,'')=@High",
                new { Name = name, High = highID }) > 0)
                throw new ServiceError("机构名称“" + name + "”已存在");

            long max = 0;
            foreach (string id in s.List<organization>("SELECT OrganID FROM organization WHERE OrganID LIKE @Prefix", new { Prefix = prefix + "%" }).Select(o => o.OrganID))
            {
                long n;
                if (long.TryParse(id.Substring(3), out n) && n > max)
                    max = n;
            }
            long next = Math.Max(max + 1, long.Parse(prefix.Substring(3) + "00001"));
            s.Execute("INSERT INTO organization (OrganID, OrganName, OrgTypeID, HighOrganID) VALUES (@OrganID, @Name, @Type, @High)",
                new { OrganID = "Org" + next, Name = name, Type = typeID, High = highID });
        }

        /// <summary>
        /// 查询的一页（调用者范围内）；没有时为空字符串
        /// </summary>
        private static string OrganPage(user caller, OrganAttributes attr, int maxQueryNum, int pageIndex)
        {
            attr = attr ?? new OrganAttributes();
            Dictionary<string, object> args = new Dictionary<string, object>();
            List<string> where = new List<string> { "1=1" };
            if (caller.RoleID == "r002")
            {
                where.Add("o.OrgTypeID='Code16' AND o.HighOrganID=@Scope");
                args["Scope"] = caller.OrganID;
            }
            if (!string.IsNullOrWhiteSpace(attr.OrganName))
            {
                where.Add("o.OrganName LIKE @Name");
                args["Name"] = "%" + attr.OrganName.Trim() + "%";
            }
            if (!string.IsNullOrWhiteSpace(attr.OrganTypeID) && attr.OrganTypeID != "-1")
            {
                where.Add("o.OrgTypeID=@Type");
                args["Type"] = attr.OrganTypeID;
            }
            if (!string.IsNullOrWhiteSpace(attr.HighOrgan) && attr.HighOrgan != "0" && attr.HighOrgan != "-1")
            {
                where.Add("o.HighOrganID=@High");
                args["High"] = attr.HighOrgan == "100001" ? CityOrganID : attr.HighOrgan;
            }
            int pageCount, dataCount;
            List<OrganAttributes> list = Db.Page<OrganAttributes>(
                @"SELECT o.OrganID, o.OrganName, o.OrgTypeID AS OrganTypeID, c.CodeName AS OrganType, h.OrganName AS HighOrgan, o.HighOrganID AS HignOrganID
                  FROM organization o LEFT JOIN codetable c ON c.CodeID=o.OrgTypeID LEFT JOIN organization h ON h.OrganID=o.HighOrganID
                  WHERE " + string.Join(" AND ", where) + " ORDER BY o.OrgTypeID, o.OrganID",
                args, maxQueryNum, pageIndex < 1 && pageIndex != -1 ? 1 : pageIndex, out pageCount, out dataCount);
            return list.Count == 0 ? "" : Json(list);
        }

        #endregion
    }
}
