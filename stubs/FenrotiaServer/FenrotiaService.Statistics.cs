// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FenrotiaServer
{
    /// <summary>
    /// 数据统计与评价结果统计：注册人数、已录入人数、按项目的录入与评价数量、学校激活状态，
    /// 按区县/学校/班级与按学年的评价结果。统计按调用者的角色分层：教育局（r001）按区县（选了区县时按学校），
    /// 区县管理员（r002）按本区县的学校，学校管理员（r007）按本校的班级。
    /// 导出由服务器用 NPOI 生成 xlsx，放在 &lt;数据目录&gt;/files/exchange/ 下，回答“服务器路径-标题-时间.xlsx”，客户端再经
    /// FileDownloadMessage_FileUpAndDown 下载。
    /// </summary>
    public partial class FenrotiaService
    {
        #region 下拉单

        /// <summary>
        /// 全部机构（学校激活状态统计的市、区县、学校下拉）：List&lt;organization&gt;
        /// </summary>
        public string ChaXun_CountryName()
        {
            return Open(req => Json(Db.List<organization>(
                "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization ORDER BY OrgTypeID, OrganName")));
        }

        /// <summary>
        /// 统计页的项目下拉：市级项目，学校管理员另加本校的特色项目（启用的）：List&lt;project&gt;
        /// </summary>
        public string InitProjectByOrganID(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string RoleID_Encode, string OrganID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string roleID = req.Text(RoleID_Encode);
                string organID = req.Text(OrganID_Encode);
                return Json(TongJiShuJu.Projects(roleID == "r007" || roleID == "r003" ? organID : null));
            });
        }

        #endregion

        #region 注册人数

        /// <summary>
        /// 注册人数查询：某角色（RoleID）在截止时间（RegistTime）前注册的有效账号数，按单位分行：List&lt;RegistNumViewModel&gt;
        /// </summary>
        public string ChaXun_RegistNum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RegistNumAttribute attr = req.Json<RegistNumAttribute>(attribute_Enocde) ?? new RegistNumAttribute();
                List<RegistNumViewModel> rows = RegistNumRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 注册人数导出：全部行写成 xlsx，回答“服务器路径-标题-时间.xlsx”（出错时为 "ERROR:XinXi…"）
        /// </summary>
        public string RegistNumDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RegistNumAttribute attr = req.Json<RegistNumAttribute>(attribute_Enocde) ?? new RegistNumAttribute();
                user caller = req.RequireCaller();
                List<RegistNumViewModel> rows = RegistNumRows(caller, attr);
                TongJiDanWei.Level level = TongJiDanWei.LevelOf(caller, attr.CountyID);
                List<string> headers = TongJiDanWei.Headers(level);
                headers.Add("注册人数");
                return DaoChuWenJian.Write("注册人数统计", headers, rows.Select(r =>
                    TongJiDanWei.Cells(level, r.CountyName, r.SchoolName, r.GradeName, r.ClassName).Concat(new[] { r.PeopleCount }).ToList())).DashReply;
            });
        }

        private static List<RegistNumViewModel> RegistNumRows(user caller, RegistNumAttribute attr)
        {
            string roleID = string.IsNullOrEmpty(attr.RoleID) ? "r004" : attr.RoleID;
            if (caller.RoleID == "r007")
            {
                roleID = "r004";
            }
            DateTime until;
            bool hasUntil = DateTime.TryParse(attr.RegistTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out until);
            List<TjUser> users = TongJiShuJu.Users(roleID).Where(u => !hasUntil || u.RegisteredBefore(until)).ToList();
            List<RegistNumViewModel> rows = new List<RegistNumViewModel>();
            foreach (TongJiDanWei unit in TongJiDanWei.Units(caller, attr.CountyID, attr.SchoolID, attr.GradeName, attr.ClassName, attr.CountyList))
            {
                rows.Add(new RegistNumViewModel
                {
                    CountyName = unit.CountyName,
                    SchoolName = unit.SchoolName,
                    SchoolID = unit.SchoolID,
                    GradeName = unit.GradeName,
                    ClassName = unit.ClassName,
                    PeopleCount = users.Count(unit.Contains).ToString()
                });
            }
            return rows;
        }

        #endregion

        #region 已录入项目人数

        /// <summary>
        /// 已录入项目人数查询：该学期（ProjectID 为空时不分项目）有已提交记录的学生人数，按单位分行：List&lt;RecordNumViewModel&gt;
        /// </summary>
        public string ChaXun_RecordNum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(attribute_Enocde) ?? new RecordNumAttribute();
                user caller = req.RequireCaller();
                HashSet<string> recorded = new HashSet<string>(TongJiShuJu.Records(attr.Term, TongJiShuJu.IsAll(attr.ProjectID) ? null : attr.ProjectID)
                    .Where(r => r.State == TongJiShuJu.Submitted).Select(r => r.UserLogin));
                List<TjUser> students = TongJiShuJu.Users("r004").Where(s => recorded.Contains(s.UserLogin)).ToList();
                List<RecordNumViewModel> rows = new List<RecordNumViewModel>();
                foreach (TongJiDanWei unit in TongJiDanWei.Units(caller, attr.CountyID, attr.SchoolID, attr.Grade, attr.Class, attr.CountyList))
                {
                    rows.Add(new RecordNumViewModel
                    {
                        CountyName = unit.CountyName,
                        SchoolName = unit.SchoolName,
                        SchoolID = unit.SchoolID,
                        GradeName = unit.GradeName,
                        ClassName = unit.ClassName,
                        PeopleCount = students.Count(unit.Contains).ToString()
                    });
                }
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            });
        }

        #endregion

        #region 按项目查询已录入人数

        /// <summary>
        /// 按项目查询已录入人数：一个项目、一个学期，各单位已提交记录的学生数、未录入数与录入/注册百分比：
        /// List&lt;RecordNumByProjectViewModel&gt;；没有行时回答 null（客户端提示没有符合条件的数据）
        /// </summary>
        public string ChaXun_RecordNumByProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return NullIfEmpty(Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(attribute_Enocde) ?? new RecordNumAttribute();
                List<RecordNumByProjectViewModel> rows = RecordNumByProjectRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            }));
        }

        /// <summary>
        /// 按项目查询已录入人数的导出（xlsx），回答同注册人数导出；出错时为 "ERROR:XinXi…"（客户端去掉 11 个字符显示）
        /// </summary>
        public string RecordNumByProjectDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(attribute_Enocde) ?? new RecordNumAttribute();
                user caller = req.RequireCaller();
                List<RecordNumByProjectViewModel> rows = RecordNumByProjectRows(caller, attr);
                TongJiDanWei.Level level = TongJiDanWei.LevelOf(caller, attr.CountyID);
                List<string> headers = TongJiDanWei.Headers(level);
                headers.AddRange(new[] { "项目类型", "已录入人数", "未录入人数", "录入/注册百分比" });
                return DaoChuWenJian.Write("按项目查询已录入人数", headers, rows.Select(r =>
                    TongJiDanWei.Cells(level, r.CountyName, r.SchoolName, r.GradeName, r.ClassName)
                        .Concat(new[] { r.ProjectName, r.RecordedNum, r.NoRecordedNum, r.Percent }).ToList())).DashReply;
            });
        }

        private static List<RecordNumByProjectViewModel> RecordNumByProjectRows(user caller, RecordNumAttribute attr)
        {
            if (TongJiShuJu.IsAll(attr.ProjectID))
                throw new ServiceError("XinXi请选择项目类型");
            string projectName = TongJiShuJu.ProjectName(attr.ProjectID);
            HashSet<string> recorded = new HashSet<string>(TongJiShuJu.Records(attr.Term, attr.ProjectID)
                .Where(r => r.State == TongJiShuJu.Submitted).Select(r => r.UserLogin));
            List<TjUser> students = TongJiShuJu.Users("r004");
            List<RecordNumByProjectViewModel> rows = new List<RecordNumByProjectViewModel>();
            foreach (TongJiDanWei unit in TongJiDanWei.Units(caller, attr.CountyID, attr.SchoolID, attr.Grade, attr.Class, attr.CountyList))
            {
                List<TjUser> own = students.Where(unit.Contains).ToList();
                int done = own.Count(s => recorded.Contains(s.UserLogin));
                rows.Add(new RecordNumByProjectViewModel
                {
                    CountyName = unit.CountyName,
                    SchoolName = unit.SchoolName,
                    GradeName = unit.GradeName,
                    ClassName = unit.ClassName,
                    ProjectID = attr.ProjectID,
                    ProjectName = projectName,
                    RecordedNum = done.ToString(),
                    NoRecordedNum = (own.Count - done).ToString(),
                    Percent = TongJiShuJu.Percent(done, own.Count)
                });
            }
            return rows;
        }

        #endregion

        #region 按项目查询录入明细

        /// <summary>
        /// 按项目查询录入明细：范围内每个学生一行（项目、年级、班级、学籍号、姓名、录入状态 已录入/未录入），
        /// OrderByState 为 全部/已录入/未录入：List&lt;RecordNumByProjectDetailViewModel&gt;；没有行时回答 null
        /// </summary>
        public string ChaXun_RecordNumByProjectDetail(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return NullIfEmpty(Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(attribute_Enocde) ?? new RecordNumAttribute();
                List<RecordNumByProjectDetailViewModel> rows = RecordDetailRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            }));
        }

        /// <summary>
        /// 按项目查询录入明细的导出（xlsx），回答同注册人数导出
        /// </summary>
        public string RecordNumByProjectDetailDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(attribute_Enocde) ?? new RecordNumAttribute();
                List<RecordNumByProjectDetailViewModel> rows = RecordDetailRows(req.RequireCaller(), attr);
                return DaoChuWenJian.Write("按项目查询录入明细", new List<string> { "区县名称", "学校名称", "项目类型", "年级", "班级", "学籍号", "姓名", "录入状态" },
                    rows.Select(r => new List<string> { r.CountyName, r.SchoolName, r.ProjectName, r.GradeName, r.ClassName, r.StuNo, r.Name, r.State })).DashReply;
            });
        }

        private static List<RecordNumByProjectDetailViewModel> RecordDetailRows(user caller, RecordNumAttribute attr)
        {
            if (TongJiShuJu.IsAll(attr.ProjectID))
                throw new ServiceError("XinXi请选择项目类型");
            string projectName = TongJiShuJu.ProjectName(attr.ProjectID);
            HashSet<string> recorded = new HashSet<string>(TongJiShuJu.Records(attr.Term, attr.ProjectID)
                .Where(r => r.State == TongJiShuJu.Submitted).Select(r => r.UserLogin));
            List<TjUser> students = TongJiShuJu.Users("r004").Where(TongJiDanWei.Scope(caller, attr.CountyID, attr.SchoolID, attr.Grade, attr.Class)).ToList();
            string state = attr.OrderByState ?? "全部";
            List<RecordNumByProjectDetailViewModel> rows = new List<RecordNumByProjectDetailViewModel>();
            foreach (TjUser s in TongJiShuJu.Ordered(students))
            {
                bool done = recorded.Contains(s.UserLogin);
                if ((state == "已录入" && !done) || (state == "未录入" && done))
                    continue;
                rows.Add(new RecordNumByProjectDetailViewModel
                {
                    ProjectID = attr.ProjectID,
                    ProjectName = projectName,
                    CountyName = s.CountyName,
                    SchoolName = s.SchoolName,
                    GradeName = s.GradeName,
                    ClassName = s.ClassName,
                    StuNo = s.StuNo,
                    Name = s.Name,
                    Term = attr.Term,
                    State = done ? "已录入" : "未录入"
                });
            }
            return rows;
        }

        #endregion

        #region 按项目查询评价数量

        /// <summary>
        /// 按项目查询评价数量：一个项目、一个学期、一种评价方式，各单位有已提交记录的学生中已被这样评价的人数、
        /// 未评价人数与评价比率：List&lt;ResultNumViewModel&gt;；没有行时回答 null
        /// </summary>
        public string ChaXun_ResultNumByProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return NullIfEmpty(Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ResultNumAttribute attr = req.Json<ResultNumAttribute>(attribute_Enocde) ?? new ResultNumAttribute();
                List<ResultNumViewModel> rows = ResultNumRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            }));
        }

        /// <summary>
        /// 按项目查询评价数量的导出（xlsx），回答同注册人数导出
        /// </summary>
        public string ResultNumByProjectDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ResultNumAttribute attr = req.Json<ResultNumAttribute>(attribute_Enocde) ?? new ResultNumAttribute();
                user caller = req.RequireCaller();
                List<ResultNumViewModel> rows = ResultNumRows(caller, attr);
                TongJiDanWei.Level level = TongJiDanWei.LevelOf(caller, attr.CountyID);
                List<string> headers = TongJiDanWei.Headers(level);
                headers.AddRange(new[] { "项目类型", "评价方式", "已评价人数", "未评价人数", "评价比率" });
                return DaoChuWenJian.Write("按项目查询评价数量", headers, rows.Select(r =>
                    TongJiDanWei.Cells(level, r.CountyName, r.SchoolName, r.GradeName, r.ClassName)
                        .Concat(new[] { r.ProjectName, r.EvaluationWay, r.ResultedNum, r.NoResultedNum, r.Percent }).ToList())).DashReply;
            });
        }

        private static List<ResultNumViewModel> ResultNumRows(user caller, ResultNumAttribute attr)
        {
            if (TongJiShuJu.IsAll(attr.ProjectID))
                throw new ServiceError("XinXi请选择项目类型");
            if (TongJiShuJu.IsAll(attr.EvaluationWay))
                throw new ServiceError("XinXi请选择评价方式");
            string projectName = TongJiShuJu.ProjectName(attr.ProjectID);
            List<TjRecord> records = TongJiShuJu.Records(attr.Term, attr.ProjectID).Where(r => r.State == TongJiShuJu.Submitted).ToList();
            HashSet<string> recorded = new HashSet<string>(records.Select(r => r.UserLogin));
            Dictionary<string, string> stars = TongJiShuJu.Stars(records, attr.EvaluationWay);
            HashSet<string> evaluated = new HashSet<string>(records.Where(r => stars.ContainsKey(r.RecordID)).Select(r => r.UserLogin));
            List<TjUser> students = TongJiShuJu.Users("r004");
            List<ResultNumViewModel> rows = new List<ResultNumViewModel>();
            foreach (TongJiDanWei unit in TongJiDanWei.Units(caller, attr.CountyID, attr.SchoolID, attr.Grade, attr.Class, attr.CountyList))
            {
                List<TjUser> own = students.Where(unit.Contains).Where(s => recorded.Contains(s.UserLogin)).ToList();
                int done = own.Count(s => evaluated.Contains(s.UserLogin));
                rows.Add(new ResultNumViewModel
                {
                    CountyName = unit.CountyName,
                    SchoolName = unit.SchoolName,
                    GradeName = unit.GradeName,
                    ClassName = unit.ClassName,
                    ProjectID = attr.ProjectID,
                    ProjectName = projectName,
                    EvaluationWay = attr.EvaluationWay,
                    ResultedNum = done.ToString(),
                    NoResultedNum = (own.Count - done).ToString(),
                    Percent = TongJiShuJu.Percent(done, own.Count)
                });
            }
            return rows;
        }

        #endregion

        #region 学校激活状态

        /// <summary>
        /// 学校激活状态统计：学校的管理员账号登录过即为已激活。selectstyle 为“按激活率”时按区县统计
        /// （学校数、已激活数、激活率），否则每个学校一行（激活状态 已激活/未激活）：List&lt;SchoolActiveStateViewModel&gt;
        /// </summary>
        public string SchoolActiveState_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                SchoolActiveStateAttribute_ChaXun attr = req.Json<SchoolActiveStateAttribute_ChaXun>(attribute_Enocde) ?? new SchoolActiveStateAttribute_ChaXun();
                List<SchoolActiveStateViewModel> rows = SchoolActiveRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 学校激活状态统计的导出（xlsx），回答同注册人数导出
        /// </summary>
        public string SchoolActivatedDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Enocde)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                SchoolActiveStateAttribute_ChaXun attr = req.Json<SchoolActiveStateAttribute_ChaXun>(attribute_Enocde) ?? new SchoolActiveStateAttribute_ChaXun();
                List<SchoolActiveStateViewModel> rows = SchoolActiveRows(req.RequireCaller(), attr);
                if (attr.selectstyle == "按激活率")
                {
                    return DaoChuWenJian.Write("学校激活率统计", new List<string> { "市", "区县名称", "学校数", "已激活数", "激活率" },
                        rows.Select(r => new List<string> { r.CityName, r.CountyName, r.schoolcount.ToString(), r.schoolactivecount.ToString(), r.activerate })).DashReply;
                }
                return DaoChuWenJian.Write("学校激活状态统计", new List<string> { "市", "区县名称", "学校名称", "激活状态" },
                    rows.Select(r => new List<string> { r.CityName, r.CountyName, r.SchoolName, r.ActiveState })).DashReply;
            });
        }

        private static List<SchoolActiveStateViewModel> SchoolActiveRows(user caller, SchoolActiveStateAttribute_ChaXun attr)
        {
            List<organization> organs = TongJiShuJu.Organs();
            string cityName = organs.Where(o => o.OrganID == TongJiShuJu.CityOrganID).Select(o => o.OrganName).FirstOrDefault() ?? "";
            HashSet<string> active = new HashSet<string>(Db.List<user>(
                "SELECT OrganID FROM users WHERE RoleID='r007' AND UserState='有效' AND LastLoginTime IS NOT NULL AND LastLoginTime<>''").Select(u => u.OrganID));
            string countyID = caller.RoleID == "r002" ? caller.OrganID : attr.CountyOrganID;

            List<SchoolActiveStateViewModel> rows = new List<SchoolActiveStateViewModel>();
            if (attr.selectstyle == "按激活率")
            {
                foreach (organization county in TongJiShuJu.Counties(organs).Where(c => TongJiShuJu.IsAll(countyID) || c.OrganID == countyID))
                {
                    List<organization> schools = organs.Where(o => o.OrgTypeID == TongJiShuJu.SchoolType && o.HighOrganID == county.OrganID).ToList();
                    int done = schools.Count(s => active.Contains(s.OrganID));
                    rows.Add(new SchoolActiveStateViewModel
                    {
                        CityID = TongJiShuJu.CityOrganID,
                        CityName = cityName,
                        CountyID = county.OrganID,
                        CountyName = county.OrganName,
                        schoolcount = schools.Count,
                        schoolactivecount = done,
                        activerate = TongJiShuJu.Percent(done, schools.Count)
                    });
                }
                return rows;
            }

            string name = (attr.SchoolName ?? "").Trim();
            foreach (organization county in TongJiShuJu.Counties(organs).Where(c => TongJiShuJu.IsAll(countyID) || c.OrganID == countyID))
            {
                foreach (organization school in organs.Where(o => o.OrgTypeID == TongJiShuJu.SchoolType && o.HighOrganID == county.OrganID).OrderBy(o => o.OrganName, StringComparer.Ordinal))
                {
                    if (!TongJiShuJu.IsAll(attr.SchoolOrganID) && school.OrganID != attr.SchoolOrganID)
                        continue;
                    if (name.Length > 0 && !school.OrganName.Contains(name))
                        continue;
                    string state = active.Contains(school.OrganID) ? "已激活" : "未激活";
                    if (!TongJiShuJu.IsAll(attr.ActiveState) && attr.ActiveState != state)
                        continue;
                    rows.Add(new SchoolActiveStateViewModel
                    {
                        CityID = TongJiShuJu.CityOrganID,
                        CityName = cityName,
                        CountyID = county.OrganID,
                        CountyName = county.OrganName,
                        SchoolID = school.OrganID,
                        SchoolName = school.OrganName,
                        ActiveState = state
                    });
                }
            }
            return rows;
        }

        #endregion

        #region 评价结果统计（按区县/学校/班级、按学年）

        /// <summary>
        /// 按区县（r001）或按学校（r002）的评价结果：所选项目、评价方式、学段、年级、学年学期中，
        /// 每个单位被评为三星、二星、一星的记录数、比例与已评价总数：List&lt;ResultByCounty&gt;
        /// </summary>
        public string ChaXun_ResultByOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ResultByOrgan_ChaXun attr = req.Json<ResultByOrgan_ChaXun>(strattributes_Encode) ?? new ResultByOrgan_ChaXun();
                user caller = req.RequireCaller();
                List<TongJiDanWei> units = caller.RoleID == "r002"
                    ? TongJiDanWei.Units(caller, caller.OrganID, "0", null, null, null)
                    : TongJiDanWei.Units(caller, "0", "0", null, null, null);
                return Json(ResultByUnits(attr, units, TongJiShuJu.Terms(attr.Year, attr.Term)));
            });
        }

        /// <summary>
        /// 按班级的评价结果（学校管理员）：本校所选年级的每个班级一行：List&lt;ResultByCounty&gt;
        /// </summary>
        public string ChaXun_ResultByClass(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ResultByOrgan_ChaXun attr = req.Json<ResultByOrgan_ChaXun>(strattributes_Encode) ?? new ResultByOrgan_ChaXun();
                user caller = req.RequireCaller();
                if (caller.RoleID != "r007")
                    throw new ServiceError("只有学校管理员可以按班级查询");
                List<TongJiDanWei> units = TongJiDanWei.Units(caller, null, caller.OrganID, attr.Grade, "全部", null);
                return Json(ResultByUnits(attr, units, TongJiShuJu.Terms(attr.Year, attr.Term)));
            });
        }

        /// <summary>
        /// 按学年的评价结果：所选范围（r001 区县，r002 学校，r007 班级）的学生在各学年学期被评的星级，
        /// 每个“学年 学期”一行（学期为“全部”时上、下学期各一行）：List&lt;ResultByCounty&gt;
        /// </summary>
        public string ChaXun_ResultByYear(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ResultByOrgan_ChaXun attr = req.Json<ResultByOrgan_ChaXun>(strattributes_Encode) ?? new ResultByOrgan_ChaXun();
                user caller = req.RequireCaller();
                Func<TjUser, bool> scope = TongJiDanWei.Scope(caller, attr.CountyID, attr.SchoolID, attr.Grade, caller.RoleID == "r007" ? attr.Class : null);
                List<string> years = attr.StudyYearList != null && attr.StudyYearList.Count > 0
                    ? attr.StudyYearList
                    : new List<string> { attr.StartYear + "-" + attr.EndYear + "学年" };
                List<ResultByCounty> rows = new List<ResultByCounty>();
                foreach (string year in years)
                {
                    foreach (string term in TongJiShuJu.Terms(year, attr.Term))
                    {
                        TongJiDanWei unit = new TongJiDanWei { Name = term, Contains = scope };
                        rows.AddRange(ResultByUnits(attr, new List<TongJiDanWei> { unit }, new List<string> { term }));
                    }
                }
                return Json(rows);
            });
        }

        /// <summary>
        /// 各单位的星级统计：学段、年级筛选学生，项目（All 为全部）与学期筛选记录，评价方式筛选评价（同一记录取最后一次）
        /// </summary>
        private static List<ResultByCounty> ResultByUnits(ResultByOrgan_ChaXun attr, List<TongJiDanWei> units, List<string> terms)
        {
            string grade = TongJiShuJu.GradeKey(attr.Grade);
            List<TjUser> students = TongJiShuJu.Users("r004")
                .Where(s => TongJiShuJu.IsAll(attr.PhaseID) || s.PhaseID == attr.PhaseID)
                .Where(s => TongJiShuJu.IsAll(grade) || s.Grade == grade).ToList();
            List<TjRecord> records = new List<TjRecord>();
            foreach (string term in terms)
            {
                records.AddRange(TongJiShuJu.Records(term, TongJiShuJu.IsAll(attr.ProjectID) ? null : attr.ProjectID).Where(r => r.State == TongJiShuJu.Submitted));
            }
            Dictionary<string, string> stars = TongJiShuJu.Stars(records, attr.EvaluationWay);

            List<ResultByCounty> rows = new List<ResultByCounty>();
            foreach (TongJiDanWei unit in units)
            {
                HashSet<string> own = new HashSet<string>(students.Where(unit.Contains).Select(s => s.UserLogin));
                List<string> given = records.Where(r => own.Contains(r.UserLogin) && stars.ContainsKey(r.RecordID)).Select(r => stars[r.RecordID]).ToList();
                int three = given.Count(s => s == "三星"), two = given.Count(s => s == "二星"), one = given.Count(s => s == "一星");
                int total = three + two + one;
                rows.Add(new ResultByCounty
                {
                    OrganName = unit.Name,
                    ThreeStarNum = three,
                    TwoStarNum = two,
                    OneStarNum = one,
                    ThreeStarPercent = TongJiShuJu.Percent(three, total),
                    TwoStarPercent = TongJiShuJu.Percent(two, total),
                    OneStarPercent = TongJiShuJu.Percent(one, total),
                    TotalNum = total
                });
            }
            return rows;
        }

        #endregion

        /// <summary>
        /// 空回答改为 null：这几页的客户端以 null 表示“没有符合条件的数据”（空字符串会按 JSON 解析失败）
        /// </summary>
        private static string NullIfEmpty(string answer)
        {
            return string.IsNullOrEmpty(answer) ? null : answer;
        }
    }

    /// <summary>
    /// 统计中的一个账号（学生等）及其所在学校、区县
    /// </summary>
    internal sealed class TjUser
    {
        public string UserLogin { get; set; }
        public string Name { get; set; }
        public string StuNo { get; set; }
        public string OrganID { get; set; }
        /// <summary>
        /// 年级如 "2024"，班级如 "1"（users 表的写法）
        /// </summary>
        public string Grade { get; set; }
        public string Class { get; set; }
        public string PhaseID { get; set; }
        public string PhaseName { get; set; }
        public string RegisterTime { get; set; }
        public string IDnumber1 { get; set; }
        public string IDnumber2 { get; set; }

        // 以下由机构表补全
        public string SchoolID { get; set; }
        public string SchoolName { get; set; }
        public string CountyID { get; set; }
        public string CountyName { get; set; }

        public string GradeName { get { return string.IsNullOrEmpty(Grade) ? "" : Grade + "级"; } }
        public string ClassName { get { return string.IsNullOrEmpty(Class) ? "" : TongJiShuJu.ClassKey(Class) + "班"; } }
        public string ClassKey { get { return TongJiShuJu.ClassKey(Class ?? ""); } }

        public bool RegisteredBefore(DateTime until)
        {
            DateTime at;
            return !DateTime.TryParse(RegisterTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out at) || at <= until;
        }
    }

    /// <summary>
    /// 统计中的一条记录
    /// </summary>
    internal sealed class TjRecord
    {
        public string RecordID { get; set; }
        public string ProjectID { get; set; }
        public string UserLogin { get; set; }
        public string Term { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// 统计中的一条评价（带评价人的角色）
    /// </summary>
    internal sealed class TjResult
    {
        public string RecordID { get; set; }
        public string Judger { get; set; }
        public string JudgerRoleID { get; set; }
        public string JudgeResult { get; set; }
        public string JudgeTime { get; set; }
    }

    /// <summary>
    /// 统计的读取与计算（各统计、查询操作共用）
    /// </summary>
    internal static class TongJiShuJu
    {
        /// <summary>
        /// 市（教育局）的机构编号；直属于市的学校在统计中归入“-（局属学校）”
        /// </summary>
        public const string CityOrganID = "Org100001";
        public const string JuShuName = "-（局属学校）";
        public const string CountyType = "Code15";
        public const string SchoolType = "Code16";
        public const string Submitted = "已提交";

        /// <summary>
        /// 条件值表示“不限”：空、"0"、"-1"、"全部"、"All"、"请选择"
        /// </summary>
        public static bool IsAll(string value)
        {
            return string.IsNullOrWhiteSpace(value) || value == "0" || value == "-1" || value == "全部" || value == "All" || value == "请选择";
        }

        /// <summary>
        /// 年级 "2024级" / "2024" → "2024"
        /// </summary>
        public static string GradeKey(string grade)
        {
            return (grade ?? "").Trim().TrimEnd('级');
        }

        /// <summary>
        /// 班级的简写（与客户端一致）："1班"、"01班" → "1"；"03-2班" → "3-2"
        /// </summary>
        public static string ClassKey(string name)
        {
            name = (name ?? "").Trim();
            int n;
            if (name.Contains("-"))
            {
                string[] parts = name.Split('-');
                return (int.TryParse(parts[0], out n) ? n.ToString() : parts[0]) + "-" + parts[1].TrimEnd('班');
            }
            string t = name.TrimEnd('班');
            return int.TryParse(t, out n) ? n.ToString() : t;
        }

        public static string Percent(int part, int whole)
        {
            return (whole == 0 ? 0.0 : part * 100.0 / whole).ToString("0.00", CultureInfo.InvariantCulture) + "%";
        }

        public static List<organization> Organs()
        {
            return Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization");
        }

        /// <summary>
        /// 区县（按名称）与“-（局属学校）”（编号为市）
        /// </summary>
        public static List<organization> Counties(List<organization> organs)
        {
            List<organization> list = organs.Where(o => o.OrgTypeID == CountyType).OrderBy(o => o.OrganName, StringComparer.Ordinal).ToList();
            list.Add(new organization { OrganID = CityOrganID, OrganName = JuShuName, OrgTypeID = CountyType });
            return list;
        }

        /// <summary>
        /// 某角色的有效账号，补全学校与区县（账号属于学校时；属于区县的账号只有区县）
        /// </summary>
        public static List<TjUser> Users(string roleID)
        {
            Dictionary<string, organization> organs = Organs().ToDictionary(o => o.OrganID);
            List<TjUser> list = Db.List<TjUser>(
                @"SELECT u.UserLogin, u.Name, u.IDnumber AS StuNo, u.OrganID, u.Grade, u.Class, u.SectionID AS PhaseID, p.PhaseName,
                         u.RegisterTime, u.IDnumber1, u.IDnumber2
                  FROM users u LEFT JOIN studyingphase p ON p.PhaseID = u.SectionID
                  WHERE u.RoleID=@RoleID AND u.UserState='有效'", new { RoleID = roleID });
            foreach (TjUser u in list)
            {
                organization organ;
                if (u.OrganID == null || !organs.TryGetValue(u.OrganID, out organ))
                    continue;
                if (organ.OrgTypeID == SchoolType)
                {
                    u.SchoolID = organ.OrganID;
                    u.SchoolName = organ.OrganName;
                    u.CountyID = organ.HighOrganID;
                    organization county;
                    u.CountyName = organ.HighOrganID == CityOrganID ? JuShuName
                        : organs.TryGetValue(organ.HighOrganID ?? "", out county) ? county.OrganName : "";
                }
                else if (organ.OrgTypeID == CountyType)
                {
                    u.CountyID = organ.OrganID;
                    u.CountyName = organ.OrganName;
                }
            }
            return list;
        }

        /// <summary>
        /// 学生按区县、学校、年级、班级、学籍号排序
        /// </summary>
        public static IEnumerable<TjUser> Ordered(IEnumerable<TjUser> students)
        {
            return students.OrderBy(s => s.CountyName ?? "", StringComparer.Ordinal).ThenBy(s => s.SchoolName ?? "", StringComparer.Ordinal)
                .ThenByDescending(s => s.Grade ?? "", StringComparer.Ordinal).ThenBy(s => s.ClassKey.Length).ThenBy(s => s.ClassKey, StringComparer.Ordinal)
                .ThenBy(s => s.StuNo ?? "", StringComparer.Ordinal);
        }

        /// <summary>
        /// 某学期（如 "2024-2025学年 上学期"）的记录；projectID 为 null 时不分项目
        /// </summary>
        public static List<TjRecord> Records(string term, string projectID)
        {
            return Db.List<TjRecord>(
                "SELECT RecordID, ProjectID, UserLogin, Term, State FROM record WHERE Term=@Term AND (@ProjectID IS NULL OR ProjectID=@ProjectID)",
                new { Term = term ?? "", ProjectID = projectID });
        }

        /// <summary>
        /// 学年与学期合成记录的学期文本："2024-2025学年" + "上学期" → "2024-2025学年 上学期"；学期为“全部”时上、下学期两项
        /// </summary>
        public static List<string> Terms(string year, string term)
        {
            year = (year ?? "").Trim();
            if (IsAll(term))
                return new List<string> { year + " 上学期", year + " 下学期" };
            return new List<string> { year + " " + term.Trim() };
        }

        public static string ProjectName(string projectID)
        {
            return Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { ProjectID = projectID ?? "" }) ?? "";
        }

        /// <summary>
        /// 启用的市级项目，schoolID 不为空时另加该校的特色项目
        /// </summary>
        public static List<project> Projects(string schoolID)
        {
            return Db.List<project>(
                "SELECT ProjectID, ProjectName, OrganID FROM project WHERE State='启用' AND (OrganID=@City OR OrganID=@School) ORDER BY OrganID<>@City, ProjectID",
                new { City = CityOrganID, School = schoolID ?? "" });
        }

        /// <summary>
        /// 代码表的星级（Code17..Code19）或星级文字 → "一星"/"二星"/"三星"；其它为 null
        /// </summary>
        public static string StarName(string judgeResult)
        {
            switch ((judgeResult ?? "").Trim())
            {
                case "Code17": case "一星": return "一星";
                case "Code18": case "二星": return "二星";
                case "Code19": case "三星": return "三星";
                default: return null;
            }
        }

        /// <summary>
        /// 这些记录上的评价（评价人角色缺省时取评价人账号的角色），按评价时间排序
        /// </summary>
        public static List<TjResult> Results(IEnumerable<string> recordIDs)
        {
            List<TjResult> all = new List<TjResult>();
            foreach (string[] chunk in recordIDs.Distinct().Select((id, i) => new { id, i }).GroupBy(x => x.i / 200).Select(g => g.Select(x => x.id).ToArray()))
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                for (int i = 0; i < chunk.Length; i++)
                    args["R" + i] = chunk[i];
                all.AddRange(Db.List<TjResult>(
                    "SELECT r.RecordID, r.Judger, COALESCE(NULLIF(r.JudgerRoleID,''), u.RoleID) AS JudgerRoleID, r.JudgeResult, r.JudgeTime " +
                    "FROM result r LEFT JOIN users u ON u.UserLogin = r.Judger WHERE r.RecordID IN (" + string.Join(",", args.Keys.Select(k => "@" + k)) + ")", args));
            }
            return all.OrderBy(r => r.JudgeTime ?? "", StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// 评价方式（评价结果统计与评价数量统计的下拉文字）是否包括这条评价：
        /// 自我评价/学生自评 = 学生评自己，同学互评 = 学生评别人，教师评价 r003，家长评价 r005，社会评价 r008
        /// </summary>
        public static bool IsWay(string way, TjResult result, string student)
        {
            switch ((way ?? "").Trim())
            {
                case "自我评价":
                case "学生自评":
                    return result.JudgerRoleID == "r004" && result.Judger == student;
                case "同学互评":
                    return result.JudgerRoleID == "r004" && result.Judger != student;
                case "教师评价":
                    return result.JudgerRoleID == "r003";
                case "家长评价":
                    return result.JudgerRoleID == "r005";
                case "社会评价":
                    return result.JudgerRoleID == "r008";
                default:
                    return IsAll(way);
            }
        }

        /// <summary>
        /// 每条记录按该评价方式得到的星级（同一记录有多次时取最后一次）：RecordID → 一星/二星/三星
        /// </summary>
        public static Dictionary<string, string> Stars(List<TjRecord> records, string way)
        {
            Dictionary<string, string> students = new Dictionary<string, string>();
            foreach (TjRecord r in records)
                students[r.RecordID] = r.UserLogin;
            Dictionary<string, string> stars = new Dictionary<string, string>();
            foreach (TjResult result in Results(students.Keys))
            {
                string star = StarName(result.JudgeResult);
                if (star != null && IsWay(way, result, students[result.RecordID]))
                    stars[result.RecordID] = star;
            }
            return stars;
        }
    }

    /// <summary>
    /// 统计的一个单位（区县、学校或班级）：名称与属于它的账号
    /// </summary>
    internal sealed class TongJiDanWei
    {
        public enum Level { County, School, Class }

        public string Name { get; set; }
        public string CountyName { get; set; }
        public string SchoolID { get; set; }
        public string SchoolName { get; set; }
        public string GradeName { get; set; }
        public string ClassName { get; set; }
        public Func<TjUser, bool> Contains { get; set; }

        /// <summary>
        /// 调用者看到的分层：学校管理员与教师按班级，区县管理员按学校，其他（教育局）选了区县时按学校，否则按区县
        /// </summary>
        public static Level LevelOf(user caller, string countyID)
        {
            if (caller.RoleID == "r007" || caller.RoleID == "r003")
                return Level.Class;
            if (caller.RoleID == "r002" || !TongJiShuJu.IsAll(countyID))
                return Level.School;
            return Level.County;
        }

        /// <summary>
        /// 统计的单位。学校管理员（教师）只看本校：所选年级（“全部”为全部年级）的班级，class 不是“全部”时只该班；
        /// 区县管理员只看本区县的学校（schoolID 不是“全部”时只该校）；教育局选了区县时为该区县的学校，
        /// 否则为各区县（countyList 不为空时为其中的区县，含“-（局属学校）”）
        /// </summary>
        public static List<TongJiDanWei> Units(user caller, string countyID, string schoolID, string grade, string cls, IEnumerable<Register_ChaXunViewModel> countyList)
        {
            List<organization> organs = TongJiShuJu.Organs();
            List<TongJiDanWei> units = new List<TongJiDanWei>();
            Level level = LevelOf(caller, countyID);
            if (level == Level.Class)
            {
                string school = caller.OrganID;
                string schoolName = organs.Where(o => o.OrganID == school).Select(o => o.OrganName).FirstOrDefault() ?? "";
                string g = TongJiShuJu.GradeKey(grade);
                string c = TongJiShuJu.IsAll(cls) ? null : TongJiShuJu.ClassKey(cls);
                foreach (classes k in Db.List<classes>("SELECT GradeName, ClassName, OrganID FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC, length(ClassName), ClassName",
                    new { OrganID = school }))
                {
                    string kg = TongJiShuJu.GradeKey(k.GradeName), kc = TongJiShuJu.ClassKey(k.ClassName);
                    if ((!TongJiShuJu.IsAll(g) && kg != g) || (c != null && kc != c))
                        continue;
                    units.Add(new TongJiDanWei
                    {
                        Name = kg + "级" + kc + "班",
                        SchoolID = school,
                        SchoolName = schoolName,
                        GradeName = kg + "级",
                        ClassName = kc + "班",
                        Contains = u => u.SchoolID == school && u.Grade == kg && u.ClassKey == kc
                    });
                }
                return units;
            }
            if (level == Level.School)
            {
                string county = caller.RoleID == "r002" ? caller.OrganID : countyID;
                string countyName = county == TongJiShuJu.CityOrganID ? TongJiShuJu.JuShuName
                    : organs.Where(o => o.OrganID == county).Select(o => o.OrganName).FirstOrDefault() ?? "";
                foreach (organization school in organs.Where(o => o.OrgTypeID == TongJiShuJu.SchoolType && o.HighOrganID == county).OrderBy(o => o.OrganName, StringComparer.Ordinal))
                {
                    if (!TongJiShuJu.IsAll(schoolID) && school.OrganID != schoolID)
                        continue;
                    string id = school.OrganID;
                    units.Add(new TongJiDanWei
                    {
                        Name = school.OrganName,
                        CountyName = countyName,
                        SchoolID = id,
                        SchoolName = school.OrganName,
                        Contains = u => u.SchoolID == id
                    });
                }
                return units;
            }
            HashSet<string> wanted = countyList == null ? null
                : new HashSet<string>(countyList.Where(c => c != null && !TongJiShuJu.IsAll(c.strID)).Select(c => c.strID));
            foreach (organization county in TongJiShuJu.Counties(organs))
            {
                if (wanted != null && wanted.Count > 0 && !wanted.Contains(county.OrganID))
                    continue;
                string id = county.OrganID;
                units.Add(new TongJiDanWei
                {
                    Name = county.OrganName,
                    CountyName = county.OrganName,
                    // 区县的账号（如第三方机构）与区县下学校的账号都算该区县；市直属的学校算“局属学校”
                    Contains = u => u.CountyID == id && (id != TongJiShuJu.CityOrganID || u.SchoolID != null)
                });
            }
            return units;
        }

        /// <summary>
        /// 明细查询的范围（不分单位）：学校管理员、教师为本校（年级、班级筛选），区县管理员为本区县，
        /// 教育局按所选区县、学校
        /// </summary>
        public static Func<TjUser, bool> Scope(user caller, string countyID, string schoolID, string grade, string cls)
        {
            string g = TongJiShuJu.GradeKey(grade);
            string c = TongJiShuJu.IsAll(cls) ? null : TongJiShuJu.ClassKey(cls);
            Func<TjUser, bool> byClass = u => (TongJiShuJu.IsAll(g) || u.Grade == g) && (c == null || u.ClassKey == c);
            if (caller.RoleID == "r007" || caller.RoleID == "r003")
            {
                string school = caller.OrganID;
                return u => u.SchoolID == school && byClass(u);
            }
            string county = caller.RoleID == "r002" ? caller.OrganID : countyID;
            return u => u.SchoolID != null
                && (TongJiShuJu.IsAll(county) || u.CountyID == county)
                && (TongJiShuJu.IsAll(schoolID) || u.SchoolID == schoolID)
                && byClass(u);
        }

        /// <summary>
        /// 导出表的单位列标题
        /// </summary>
        public static List<string> Headers(Level level)
        {
            switch (level)
            {
                case Level.Class: return new List<string> { "年级", "班级" };
                case Level.School: return new List<string> { "区县名称", "学校名称" };
                default: return new List<string> { "区县名称" };
            }
        }

        public static List<string> Cells(Level level, string countyName, string schoolName, string gradeName, string className)
        {
            switch (level)
            {
                case Level.Class: return new List<string> { gradeName, className };
                case Level.School: return new List<string> { countyName, schoolName };
                default: return new List<string> { countyName };
            }
        }
    }

    /// <summary>
    /// 导出文件：NPOI 写 xlsx 到交换目录 &lt;数据目录&gt;/files/exchange/ 下新建的文件夹（daochu/日期/编号/，路径中没有 "-"），
    /// 客户端再经 FileDownloadMessage_FileUpAndDown 按“服务器路径（相对交换目录）+ 文件名”下载。
    /// </summary>
    internal sealed class DaoChuWenJian
    {
        /// <summary>
        /// 文件所在文件夹（相对交换目录，"/" 分隔）
        /// </summary>
        public string Folder { get; private set; }

        /// <summary>
        /// 标题（文件名的前一部分，不含 "-"）与时间（后一部分，含扩展名）
        /// </summary>
        public string Title { get; private set; }
        public string Stamp { get; private set; }

        public string Name
        {
            get { return Title + Stamp; }
        }

        /// <summary>
        /// 统计页的回答 "文件夹-标题-时间.xlsx"：客户端按 "-" 拆开，第一段为服务器路径，后两段连起来为文件名
        /// </summary>
        public string DashReply
        {
            get { return Folder + "-" + Title + "-" + Stamp; }
        }

        /// <summary>
        /// 查询导出页的回答：文件的服务器路径（"\" 分隔），客户端取最后一个 "\" 之后为文件名
        /// </summary>
        public string PathReply
        {
            get { return Folder.Replace('/', '\\') + "\\" + Name; }
        }

        public static string ExchangeRoot
        {
            get { return Path.Combine(ServerSettings.DataFolder, "files", "exchange"); }
        }

        /// <summary>
        /// 写一张表（第一行为列标题），文件名为 标题+时间.xlsx；没有数据行时报错（"XinXi…"，统计页去掉 11 个字符显示）
        /// </summary>
        public static DaoChuWenJian Write(string title, List<string> headers, IEnumerable<List<string>> rows)
        {
            List<List<string>> data = rows.ToList();
            if (data.Count == 0)
                throw new FenrotiaService.ServiceError("XinXi当前没有要进行导出的数据");
            DaoChuWenJian file = new DaoChuWenJian
            {
                Folder = "daochu/" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "/" + Guid.NewGuid().ToString("N"),
                Title = title.Replace("-", "_").Replace("\\", "_").Replace("/", "_"),
                Stamp = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".xlsx"
            };
            string folder = Path.Combine(ExchangeRoot, file.Folder.Replace('/', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(folder);

            XSSFWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(file.Title.Length > 31 ? file.Title.Substring(0, 31) : file.Title);
            ICellStyle headStyle = workbook.CreateCellStyle();
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            headStyle.SetFont(bold);
            IRow head = sheet.CreateRow(0);
            for (int i = 0; i < headers.Count; i++)
            {
                ICell cell = head.CreateCell(i);
                cell.SetCellValue(headers[i]);
                cell.CellStyle = headStyle;
                sheet.SetColumnWidth(i, 20 * 256);
            }
            for (int r = 0; r < data.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < data[r].Count; i++)
                {
                    row.CreateCell(i).SetCellValue(data[r][i] ?? "");
                }
            }
            using (FileStream fs = new FileStream(Path.Combine(folder, file.Name), FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            return file;
        }
    }
}
