// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 角色、角色功能（左侧菜单）、平台操作时段、评价进度
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 全部角色：List&lt;role&gt;
        /// </summary>
        public string ChaXun_Role()
        {
            return Open(req => Json(Db.List<role>("SELECT RoleID, RoleName FROM role ORDER BY RoleID")));
        }

        /// <summary>
        /// 一个角色的功能：全部功能，IFUsed 表示该角色是否启用（nRoleID 为 "-1" 时表示任一角色启用）。
        /// List&lt;RoleFunctionViewModel&gt;，按 FunctionID 排序。
        /// </summary>
        public string ChaXun_RoleFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RoleFunctionAttribute_ChaXun attr = req.Json<RoleFunctionAttribute_ChaXun>(strattributes_Encode);
                string roleID = attr == null ? null : attr.nRoleID;
                if (string.IsNullOrEmpty(roleID))
                    throw new ServiceError("请选择角色");
                List<RoleFunctionViewModel> list;
                if (roleID == "-1")
                {
                    list = Db.List<RoleFunctionViewModel>(
                        @"SELECT f.FunctionID, f.FunctionType, f.FunctionName,
                                 COALESCE((SELECT max(rf.IFUsed) FROM rolefunction rf WHERE rf.FunctionID = f.FunctionID), 0) AS IFUsed
                          FROM functions f ORDER BY f.FunctionID");
                }
                else
                {
                    if (Db.ScalarLong("SELECT count(*) FROM role WHERE RoleID=@RoleID", new { RoleID = roleID }) == 0)
                        throw new ServiceError("角色不存在");
                    list = Db.List<RoleFunctionViewModel>(
                        @"SELECT f.FunctionID, f.FunctionType, f.FunctionName, COALESCE(rf.IFUsed, 0) AS IFUsed
                          FROM functions f LEFT JOIN rolefunction rf ON rf.FunctionID = f.FunctionID AND rf.RoleID = @RoleID
                          ORDER BY f.FunctionID", new { RoleID = roleID });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 平台操作时段查询：List&lt;OperateTimeViewModel&gt;（每行带 PageCount、DateCount）。
        /// 条件中 "-1"（项目为 "全部"）表示不限。
        /// type "0"（平台操作时段设置页）：按条件精确筛选，IFOpen 为设置的值；管理员以自己的角色查询（页面初次加载）时为全部角色。
        /// type "1"（主界面与录入、评价页，默认）：取对该用户适用的时段——机构为本机构或其上级或全部、学段为本学段或全部；
        /// IFOpen 为现在是否开放（设置为关闭或不在时间内时为 "否"）。
        /// </summary>
        public string OperateTime_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode, string type = "1")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                OperateTimeAttributes_ChaXun attr = req.Json<OperateTimeAttributes_ChaXun>(attributes_ChaXun_Encode) ?? new OperateTimeAttributes_ChaXun();
                int maxQueryNum = req.Int(maxQueryNum_Encode, 100);
                int pageIndex = req.Int(pageIndex_Encode, 1);
                bool forUser = type != "0";

                int pageCount, dataCount;
                List<OperateTimeViewModel> list = QueryOperateTime(
                    AllIfEmpty(attr.OTSettingID), forUser ? AllIfEmpty(attr.RoleID) : ManagedRoleID(req, attr.RoleID), AllIfEmpty(attr.FunctionID), AllIfEmpty(attr.PhaseID),
                    AllIfEmpty(attr.OragnID), string.IsNullOrEmpty(attr.ProjectID) || attr.ProjectID == "全部" ? "-1" : attr.ProjectID,
                    forUser, maxQueryNum, pageIndex, out pageCount, out dataCount);
                return Json(list);
            });
        }

        /// <summary>
        /// 判断一个用户现在能否使用某功能（FunctionID，也可以是功能名称）：不在开放时段内时返回 "XinXi:" + 提示，可以使用时返回空字符串
        /// </summary>
        public string OperateTime_PanDuan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                OperateTime_PanDuan attr = req.Json<OperateTime_PanDuan>(attribute_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.UserLogin) || string.IsNullOrEmpty(attr.FunctionID))
                    throw new ServiceError("参数不完整");
                user u = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { attr.UserLogin });
                if (u == null)
                    throw new ServiceError("用户不存在");
                string functionID = Db.ScalarString("SELECT FunctionID FROM functions WHERE FunctionID=@F OR FunctionName=@F", new { F = attr.FunctionID });
                if (functionID == null)
                    throw new ServiceError("功能不存在");

                int pageCount, dataCount;
                List<OperateTimeViewModel> windows = QueryOperateTime("-1", u.RoleID, functionID, AllIfEmpty(u.SectionID), AllIfEmpty(u.OrganID), "-1",
                    true, 0, 1, out pageCount, out dataCount);
                if (windows.Count == 0 || windows.Any(w => w.IFOpen == "是"))
                    return "";
                OperateTimeViewModel next = windows.OrderBy(w => w.StartFullTime, StringComparer.Ordinal).First();
                return XinXi("当前不在平台操作时段内，开放时间为 " + next.StartFullTime + " 至 " + next.EndFullTime);
            });
        }

        /// <summary>
        /// 评价进度（首页）：范围由 Type 定——"青岛市" 为各区县与市直属学校，"单一区县" 为该区县（OrganID）的各学校，
        /// "单一学校" 为本校（调用者的机构）的各班级。每个单位 "名称:有评价结果的学生数/学生数|"，
        /// 全部连成一个 Schedule 返回（List&lt;EvaluationScheduleViewModel&gt;，一项）。
        /// 评价结果取自记录录入与评价的表 record(RecordID, UserLogin[, ProjectID]) 与 result(RecordID)，这两张表还没有时按 0 计。
        /// </summary>
        public string ChaXun_EvaluationSchedule(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                EvaluationScheduleAttributes attr = req.Json<EvaluationScheduleAttributes>(strattributes_Encode) ?? new EvaluationScheduleAttributes();
                int maxQueryNum = req.Int(maxQueryNum_Encode, 100);
                int pageIndex = req.Int(pageIndex_Encode, 1);

                // 单位：名称 + 学生的筛选条件
                List<KeyValuePair<string, Func<user, bool>>> units = new List<KeyValuePair<string, Func<user, bool>>>();
                List<organization> organs = Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization");
                Func<string, IEnumerable<string>> schoolsUnder = high => organs.Where(o => o.OrgTypeID == "Code16" && o.HighOrganID == high).Select(o => o.OrganID);
                string type = attr.Type ?? "";
                if (type == "青岛市")
                {
                    foreach (organization county in organs.Where(o => o.OrgTypeID == "Code15").OrderBy(o => o.OrganName))
                    {
                        HashSet<string> schools = new HashSet<string>(schoolsUnder(county.OrganID));
                        units.Add(new KeyValuePair<string, Func<user, bool>>(county.OrganName, s => schools.Contains(s.OrganID)));
                    }
                    foreach (organization city in organs.Where(o => o.OrgTypeID == "Code14"))
                    {
                        foreach (organization school in organs.Where(o => o.OrgTypeID == "Code16" && o.HighOrganID == city.OrganID).OrderBy(o => o.OrganName))
                        {
                            string id = school.OrganID;
                            units.Add(new KeyValuePair<string, Func<user, bool>>(school.OrganName, s => s.OrganID == id));
                        }
                    }
                }
                else if (type == "单一区县")
                {
                    string countyID = string.IsNullOrEmpty(attr.OrganID) ? req.RequireCaller().OrganID : attr.OrganID;
                    foreach (organization school in organs.Where(o => o.OrgTypeID == "Code16" && o.HighOrganID == countyID).OrderBy(o => o.OrganName))
                    {
                        string id = school.OrganID;
                        units.Add(new KeyValuePair<string, Func<user, bool>>(school.OrganName, s => s.OrganID == id));
                    }
                }
                else if (type == "单一学校")
                {
                    string schoolID = string.IsNullOrEmpty(attr.OrganID) ? req.RequireCaller().OrganID : attr.OrganID;
                    foreach (classes c in Db.List<classes>("SELECT GradeName, ClassName, OrganID FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC, ClassName",
                        new { OrganID = schoolID }))
                    {
                        string grade = c.GradeName.TrimEnd('级');
                        string cls = ShortClassName(c.ClassName);
                        units.Add(new KeyValuePair<string, Func<user, bool>>(c.GradeName + c.ClassName,
                            s => s.OrganID == schoolID && s.Grade == grade && ShortClassName(s.Class ?? "") == cls));
                    }
                }
                else
                {
                    throw new ServiceError("不支持的查询范围");
                }

                List<user> students = Db.List<user>("SELECT UserLogin, OrganID, Grade, Class FROM users WHERE RoleID='r004' AND UserState='有效'");
                HashSet<string> evaluated = EvaluatedStudents(attr.ProjectID);

                if (maxQueryNum > 0)
                {
                    int pageCount = Math.Max(1, (units.Count + maxQueryNum - 1) / maxQueryNum);
                    if (pageIndex == -1 || pageIndex > pageCount) pageIndex = pageCount;
                    if (pageIndex < 1) pageIndex = 1;
                    units = units.Skip((pageIndex - 1) * maxQueryNum).Take(maxQueryNum).ToList();
                }
                string schedule = "";
                foreach (KeyValuePair<string, Func<user, bool>> unit in units)
                {
                    List<user> own = students.Where(unit.Value).ToList();
                    schedule += unit.Key + ":" + own.Count(s => evaluated.Contains(s.UserLogin)) + "/" + own.Count + "|";
                }
                return Json(new List<EvaluationScheduleViewModel> { new EvaluationScheduleViewModel { Schedule = schedule } });
            });
        }

        #region 公用

        private static string AllIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? "-1" : value;
        }

        /// <summary>
        /// 平台操作时段查询（OperateTime_ChaXun、OperateTime_PanDuan 共用）。各条件 "-1" 为不限；
        /// forUser 时机构包含上级机构与 "-1"、学段包含 "-1"，IFOpen 为现在是否开放。
        /// </summary>
        private static List<OperateTimeViewModel> QueryOperateTime(string otSettingID, string roleID, string functionID, string phaseID, string organID, string projectID,
            bool forUser, int maxQueryNum, int pageIndex, out int pageCount, out int dataCount)
        {
            Dictionary<string, object> args = new Dictionary<string, object>
            {
                { "OTSettingID", otSettingID }, { "RoleID", roleID }, { "FunctionID", functionID },
                { "PhaseID", phaseID }, { "OrganID", organID }, { "ProjectID", projectID }
            };
            string where = @"(@OTSettingID='-1' OR t.OTSettingID=@OTSettingID)
                         AND (@RoleID='-1' OR t.RoleID=@RoleID)
                         AND (@FunctionID='-1' OR t.FunctionID=@FunctionID)
                         AND (@ProjectID='-1' OR t.ProjectID=@ProjectID)";
            if (forUser)
            {
                where += " AND (@PhaseID='-1' OR t.PhaseID='-1' OR t.PhaseID=@PhaseID)";
                // 本机构及其上级机构
                List<string> chain = new List<string>();
                string current = organID;
                while (!string.IsNullOrEmpty(current) && current != "-1" && !chain.Contains(current) && chain.Count < 10)
                {
                    chain.Add(current);
                    current = Db.ScalarString("SELECT HighOrganID FROM organization WHERE OrganID=@OrganID", new { OrganID = current });
                }
                if (organID == "-1")
                {
                    where += " AND 1=1";
                }
                else
                {
                    List<string> names = new List<string>();
                    for (int i = 0; i < chain.Count; i++)
                    {
                        args["Organ" + i] = chain[i];
                        names.Add("@Organ" + i);
                    }
                    where += " AND (t.OrganID='-1'" + (names.Count > 0 ? " OR t.OrganID IN (" + string.Join(",", names) + ")" : "") + ")";
                }
            }
            else
            {
                where += " AND (@PhaseID='-1' OR t.PhaseID=@PhaseID) AND (@OrganID='-1' OR t.OrganID=@OrganID)";
            }

            string sql = @"SELECT t.OTSettingID, t.RoleID, r.RoleName, t.FunctionID, f.FunctionName,
                                  t.PhaseID, CASE WHEN t.PhaseID='-1' THEN '全部' ELSE p.PhaseName END AS PhaseName,
                                  t.OrganID, CASE WHEN t.OrganID='-1' THEN '全部' ELSE o.OrganName END AS OrganName,
                                  t.ProjectID, COALESCE(t.ProjectName, CASE WHEN t.ProjectID='-1' THEN '全部' ELSE t.ProjectID END) AS ProjectName,
                                  t.StartFullTime, t.EndFullTime, t.StartFullTime || ' 至 ' || t.EndFullTime AS Time, t.IFOpen
                           FROM operatetime t
                           LEFT JOIN role r ON r.RoleID = t.RoleID
                           LEFT JOIN functions f ON f.FunctionID = t.FunctionID
                           LEFT JOIN studyingphase p ON p.PhaseID = t.PhaseID
                           LEFT JOIN organization o ON o.OrganID = t.OrganID
                           WHERE " + where + " ORDER BY t.OTSettingID";
            List<OperateTimeViewModel> list = Db.Page<OperateTimeViewModel>(sql, args, maxQueryNum, pageIndex, out pageCount, out dataCount);
            if (forUser)
            {
                DateTime now = DateTime.Now;
                foreach (OperateTimeViewModel w in list)
                {
                    w.IFOpen = w.IFOpen != "否" && InWindow(now, w.StartFullTime, w.EndFullTime) ? "是" : "否";
                }
            }
            return list;
        }

        private static bool InWindow(DateTime now, string start, string end)
        {
            DateTime s, e;
            bool hasStart = DateTime.TryParse(start, CultureInfo.InvariantCulture, DateTimeStyles.None, out s);
            bool hasEnd = DateTime.TryParse(end, CultureInfo.InvariantCulture, DateTimeStyles.None, out e);
            return (!hasStart || now >= s) && (!hasEnd || now <= e);
        }

        /// <summary>
        /// 有评价结果的学生（record 与 result 表存在时；projectID 不为空且不为 "-1" 时只算该项目）
        /// </summary>
        private static HashSet<string> EvaluatedStudents(string projectID)
        {
            HashSet<string> result = new HashSet<string>();
            if (!Db.TableExists("record") || !Db.TableExists("result"))
                return result;
            bool byProject = !string.IsNullOrEmpty(projectID) && projectID != "-1"
                && Db.Table("PRAGMA table_info(record)").Rows.Cast<System.Data.DataRow>().Any(r => (string)r["name"] == "ProjectID");
            string sql = "SELECT DISTINCT rc.UserLogin FROM record rc JOIN result rs ON rs.RecordID = rc.RecordID"
                + (byProject ? " WHERE rc.ProjectID=@ProjectID" : "");
            foreach (System.Data.DataRow row in Db.Table(sql, new { ProjectID = projectID ?? "" }).Rows)
            {
                if (!(row[0] is DBNull))
                    result.Add(row[0].ToString());
            }
            return result;
        }

        #endregion
    }
}
