// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace FenrotiaServer
{
    /// <summary>
    /// 系统管理：功能权限分配（RoleFunctionManager）、平台操作时段（OperationTime、AddOperationTime、ModifyOperationTime）、
    /// 上传资料信息设置（FileInfoSetting、AddFileInfoSetting、ModifyFileInfoSetting）、安全审计（OperatelogManager、DownloadOperatelog）。
    /// 安全审计的日志在 operatelog 表：改动数据的操作调用 AddOperateLog 写一条（谁、什么功能、哪个操作、做了什么、何时）。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 各角色可以设置操作时段的功能（与 OperationTime、AddOperationTime 页面的筛选一致）
        /// </summary>
        private static readonly Dictionary<string, string[]> TimeFunctions = new Dictionary<string, string[]>
        {
            { "r003", new[] { "项目信息录入", "教师评价" } },
            { "r004", new[] { "项目信息录入（学生）", "学生自评", "同学互评" } },
            { "r005", new[] { "家长评价" } },
            { "r008", new[] { "社会评价" } }
        };

        /// <summary>
        /// 管理角色：操作时段设置页的角色下拉框里没有它们；它们以自己的角色查询时表示“全部角色”
        /// </summary>
        private static readonly string[] ManagerRoles = { "r001", "r002", "r006", "r007" };

        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        #region 功能权限分配

        /// <summary>
        /// 保存一个角色的功能（RoleFunctionInfoList：nFunctionID、strIFUsed 是/否）。
        /// 回答该角色保存后的功能列表 List&lt;RoleFunctionViewModel&gt;（同 ChaXun_RoleFunction）；用户下次登录时的菜单即按此生成。
        /// </summary>
        public string XiuGai_RoleFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "功能权限分配");
                RoleFunctionAttribute_XiuGai attr = req.Json<RoleFunctionAttribute_XiuGai>(strattributes_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.nRoleID) || attr.nRoleID == "-1")
                    throw new ServiceError("请选择角色类型");
                string roleName = Db.ScalarString("SELECT RoleName FROM role WHERE RoleID=@RoleID", new { RoleID = attr.nRoleID });
                if (roleName == null)
                    throw new ServiceError("角色不存在");
                List<RoleFunctionInfo> items = attr.RoleFunctionInfoList ?? new List<RoleFunctionInfo>();
                HashSet<string> functionIDs = new HashSet<string>(Db.List<RoleFunctionViewModel>("SELECT FunctionID FROM functions").Select(f => f.FunctionID));
                foreach (RoleFunctionInfo item in items)
                {
                    if (item == null || !functionIDs.Contains(item.nFunctionID ?? ""))
                        throw new ServiceError("功能不存在，请刷新后重试");
                }
                Db.InTransaction(s =>
                {
                    foreach (RoleFunctionInfo item in items)
                    {
                        s.Execute("INSERT OR REPLACE INTO rolefunction (RoleID, FunctionID, IFUsed) VALUES (@RoleID, @FunctionID, @IFUsed)",
                            new { RoleID = attr.nRoleID, FunctionID = item.nFunctionID, IFUsed = item.strIFUsed == "是" ? 1 : 0 });
                    }
                });
                List<RoleFunctionViewModel> list = Db.List<RoleFunctionViewModel>(
                    @"SELECT f.FunctionID, f.FunctionType, f.FunctionName, COALESCE(rf.IFUsed, 0) AS IFUsed
                      FROM functions f LEFT JOIN rolefunction rf ON rf.FunctionID = f.FunctionID AND rf.RoleID = @RoleID
                      ORDER BY f.FunctionID", new { RoleID = attr.nRoleID });
                AddOperateLog(req, "功能权限分配", "保存角色“" + roleName + "”的功能：" + string.Join("、", list.Where(f => f.IFUsed).Select(f => f.FunctionName)));
                return Json(list);
            });
        }

        #endregion

        #region 平台操作时段

        /// <summary>
        /// 新增操作时段（OperateTimeAttributes；"-1" 为全部）。FunctionID 为 "-1" 时为该角色每个可设置时段的功能各加一条。
        /// 同一角色、功能、学段、机构、项目已有时段时不能再加。
        /// </summary>
        public string OperateTime_Add(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "平台操作时段设置");
                OperateTimeAttributes attr = req.Json<OperateTimeAttributes>(attributes_Encode);
                if (attr == null)
                    throw new ServiceError("参数不完整");
                string roleID = (attr.RoleID ?? "").Trim();
                if (roleID.Length == 0 || roleID == "-1" || !TimeFunctions.ContainsKey(roleID))
                    throw new ServiceError("请选择角色类型");
                List<RoleFunctionViewModel> roleFunctions = TimeFunctionsOf(roleID);
                List<RoleFunctionViewModel> functions;
                if (string.IsNullOrEmpty(attr.FunctionID) || attr.FunctionID == "-1")
                {
                    functions = roleFunctions;
                    if (functions.Count == 0)
                        throw new ServiceError("该角色没有可设置操作时段的功能");
                }
                else
                {
                    functions = roleFunctions.Where(f => f.FunctionID == attr.FunctionID).ToList();
                    if (functions.Count == 0)
                        throw new ServiceError("该角色不能设置此功能的操作时段");
                }
                string phaseID = AllIfEmpty(attr.PhaseID);
                if (phaseID != "-1" && Db.ScalarLong("SELECT count(*) FROM studyingphase WHERE PhaseID=@PhaseID", new { PhaseID = phaseID }) == 0)
                    throw new ServiceError("学段不存在");
                string organID = AllIfEmpty(attr.OragnID);
                if (organID != "-1" && Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID", new { OrganID = organID }) == 0)
                    throw new ServiceError("机构不存在");
                string projectID = AllIfEmpty(attr.ProjectID);
                string projectName = "全部";
                if (projectID != "-1")
                {
                    projectName = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { ProjectID = projectID });
                    if (projectName == null)
                        throw new ServiceError("项目不存在");
                }
                DateTime start = ParseTime(attr.StartFullDate, "开始时间");
                DateTime end = ParseTime(attr.EndFullDate, "结束时间");
                if (end <= start)
                    throw new ServiceError("结束时间必须晚于开始时间");
                string ifOpen = attr.IFOpen == "否" ? "否" : "是";

                foreach (RoleFunctionViewModel f in functions)
                {
                    if (Db.ScalarLong(@"SELECT count(*) FROM operatetime WHERE RoleID=@RoleID AND FunctionID=@FunctionID AND PhaseID=@PhaseID
                                        AND OrganID=@OrganID AND ProjectID=@ProjectID",
                        new { RoleID = roleID, f.FunctionID, PhaseID = phaseID, OrganID = organID, ProjectID = projectID }) > 0)
                        throw new ServiceError("“" + f.FunctionName + "”在所选学段、机构、项目的操作时段已存在，请修改原有设置");
                }
                List<string> ids = Db.InTransaction(s =>
                {
                    List<string> added = new List<string>();
                    foreach (RoleFunctionViewModel f in functions)
                    {
                        string id = "OT" + NextNumber(s, "operatetime", "SELECT OTSettingID FROM operatetime WHERE OTSettingID LIKE 'OT%'", 2, 0).ToString("D4");
                        s.Execute(@"INSERT INTO operatetime (OTSettingID, RoleID, FunctionID, PhaseID, OrganID, ProjectID, ProjectName,
                                                             StartDate, StartTime, EndDate, EndTime, StartFullTime, EndFullTime, IFOpen)
                                    VALUES (@OTSettingID, @RoleID, @FunctionID, @PhaseID, @OrganID, @ProjectID, @ProjectName,
                                            @StartDate, @StartTime, @EndDate, @EndTime, @StartFullTime, @EndFullTime, @IFOpen)",
                            new
                            {
                                OTSettingID = id,
                                RoleID = roleID,
                                f.FunctionID,
                                PhaseID = phaseID,
                                OrganID = organID,
                                ProjectID = projectID,
                                ProjectName = projectName,
                                StartDate = start.ToString("yyyy-MM-dd"),
                                StartTime = start.ToString("HH:mm:ss"),
                                EndDate = end.ToString("yyyy-MM-dd"),
                                EndTime = end.ToString("HH:mm:ss"),
                                StartFullTime = start.ToString(TimeFormat),
                                EndFullTime = end.ToString(TimeFormat),
                                IFOpen = ifOpen
                            });
                        added.Add(id);
                    }
                    return added;
                });
                AddOperateLog(req, "平台操作时段设置", "新增操作时段 " + string.Join("、", ids) + "：" + string.Join("、", functions.Select(f => f.FunctionName))
                    + " " + start.ToString(TimeFormat) + " 至 " + end.ToString(TimeFormat) + (ifOpen == "否" ? "（关闭）" : ""));
                return XinXi("添加成功");
            });
        }

        /// <summary>
        /// 修改操作时段的开始、结束时间与是否开放（OperateTimeAttributes_XiuGai，按 OTSettingID）
        /// </summary>
        public string OperateTime_Modify(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "平台操作时段设置");
                OperateTimeAttributes_XiuGai attr = req.Json<OperateTimeAttributes_XiuGai>(attributes_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.OTSettingID))
                    throw new ServiceError("没有获取到修改的操作时段，请关闭后重试");
                if (Db.ScalarLong("SELECT count(*) FROM operatetime WHERE OTSettingID=@OTSettingID", new { attr.OTSettingID }) == 0)
                    throw new ServiceError("操作时段不存在，请刷新后重试");
                DateTime start = ParseTime(attr.StartTimeFull, "开始时间");
                DateTime end = ParseTime(attr.EndTimeFull, "结束时间");
                if (end <= start)
                    throw new ServiceError("结束时间必须晚于开始时间");
                string ifOpen = attr.IFOpen == "否" ? "否" : "是";
                Db.Execute(@"UPDATE operatetime SET StartDate=@StartDate, StartTime=@StartTime, EndDate=@EndDate, EndTime=@EndTime,
                                    StartFullTime=@StartFullTime, EndFullTime=@EndFullTime, IFOpen=@IFOpen
                             WHERE OTSettingID=@OTSettingID",
                    new
                    {
                        StartDate = start.ToString("yyyy-MM-dd"),
                        StartTime = start.ToString("HH:mm:ss"),
                        EndDate = end.ToString("yyyy-MM-dd"),
                        EndTime = end.ToString("HH:mm:ss"),
                        StartFullTime = start.ToString(TimeFormat),
                        EndFullTime = end.ToString(TimeFormat),
                        IFOpen = ifOpen,
                        attr.OTSettingID
                    });
                AddOperateLog(req, "平台操作时段设置", "修改操作时段 " + attr.OTSettingID + "：" + start.ToString(TimeFormat) + " 至 " + end.ToString(TimeFormat)
                    + (ifOpen == "否" ? "（关闭）" : ""));
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 删除一个操作时段（OperateTimeAttributes_ShanChu.OTSettingID）；回答按查询条件重新查询的一页（同 OperateTime_ChaXun type "0"）
        /// </summary>
        public string OperateTime_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_ShanChu_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                OperateTimeAttributes_ShanChu attr = req.Json<OperateTimeAttributes_ShanChu>(attribute_ShanChu_Encode);
                List<string> ids = new List<string>();
                if (attr != null && !string.IsNullOrEmpty(attr.OTSettingID))
                    ids.Add(attr.OTSettingID);
                return DeleteOperateTimes(req, ids, attribute_ChaXun_Encode, maxQueryNum_Encode, pageIndex_Encode);
            });
        }

        /// <summary>
        /// 删除多个操作时段（OperateTimeAttributes_ShanChu.deleteList）；回答同 OperateTime_ShanChu
        /// </summary>
        public string OperateTime_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Delete_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                OperateTimeAttributes_ShanChu attr = req.Json<OperateTimeAttributes_ShanChu>(attributes_Delete_Encode);
                List<string> ids = attr == null || attr.deleteList == null ? new List<string>() : attr.deleteList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                return DeleteOperateTimes(req, ids, attribute_ChaXun_Encode, maxQueryNum_Encode, pageIndex_Encode);
            });
        }

        /// <summary>
        /// 设置操作时段可选的机构：List&lt;organization&gt;（不需要签名）。
        /// 市级管理员为全部机构（页面只取市、区县）；区县管理员为本区县及其学校；学校管理员为本校；
        /// 系统管理员为 "全部"（OrganID "-1"）与全部机构；其他用户为本机构。
        /// </summary>
        public string ChaXun_CountryNameSchool(string e_UserLogIn)
        {
            return Open(req =>
            {
                string login = (req.Text(e_UserLogIn) ?? "").Trim();
                user u = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login });
                if (u == null)
                    throw new ServiceError("用户不存在");
                List<organization> organs = Db.List<organization>(
                    "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization ORDER BY CASE OrgTypeID WHEN 'Code14' THEN 0 WHEN 'Code15' THEN 1 ELSE 2 END, OrganID");
                List<organization> list;
                if (u.RoleID == "r001")
                {
                    list = organs;
                }
                else if (u.RoleID == "r006")
                {
                    list = organs.ToList();
                    list.Insert(0, new organization { OrganID = "-1", OrganName = "全部", OrgTypeID = "Code14" });
                }
                else if (u.RoleID == "r002")
                {
                    list = organs.Where(o => o.OrganID == u.OrganID || o.HighOrganID == u.OrganID).ToList();
                }
                else
                {
                    list = organs.Where(o => o.OrganID == u.OrganID).ToList();
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 全部学段：List&lt;studyingphase&gt;（不需要签名）
        /// </summary>
        public string ChaXun_Phase()
        {
            return Open(req => Json(Db.List<studyingphase>("SELECT PhaseID, PhaseName FROM studyingphase ORDER BY PhaseID")));
        }

        #endregion

        #region 上传资料信息设置

        /// <summary>
        /// 上传规则：List&lt;FileInfoSettingViewModel&gt;（strFileLength 为保存的 "视频30|图片1"（MB），FileLength 为其中最大者的 KB 数）。
        /// 范围为调用者可设置的项目（区县、学校管理员为本单位及下级单位的特色项目，其他为市级项目）；ProjectID 为 "-1" 时为全部。
        /// </summary>
        public string FileInfoSetting_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                FileInfoSettingAttributes_ChaXun attr = req.Json<FileInfoSettingAttributes_ChaXun>(attributes_Encode) ?? new FileInfoSettingAttributes_ChaXun();
                return Json(FileSettings(req, attr.ProjectID));
            });
        }

        /// <summary>
        /// 新增一个项目的上传规则（FileInfoSettingAttributes_Add）；已设置的项目只能修改
        /// </summary>
        public string FileInfoSetting_Add(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "上传资料信息设置");
                FileInfoSettingAttributes_Add attr = req.Json<FileInfoSettingAttributes_Add>(attributes_Encode);
                if (attr == null)
                    throw new ServiceError("参数不完整");
                string projectName = SettableProjectName(req, attr.ProjectID);
                string fileType, fileLength;
                CheckFileRule(attr.FileType, attr.FileCount, attr.FileLength, out fileType, out fileLength);
                if (Db.ScalarLong("SELECT count(*) FROM filesetting WHERE ProjectID=@ProjectID", new { attr.ProjectID }) > 0)
                    throw new ServiceError("“" + projectName + "”的上传资料信息已设置，请在列表中修改");
                Db.Execute("INSERT INTO filesetting (ProjectID, FileType, FileCount, FileLength) VALUES (@ProjectID, @FileType, @FileCount, @FileLength)",
                    new { attr.ProjectID, FileType = fileType, attr.FileCount, FileLength = fileLength });
                AddOperateLog(req, "上传资料信息设置", "新增“" + projectName + "”的上传资料信息：" + fileType + "，每种 " + attr.FileCount + " 个，" + fileLength);
                return XinXi("添加成功");
            });
        }

        /// <summary>
        /// 修改一个项目的上传规则（FileInfoSettingAttributes_XiuGai）
        /// </summary>
        public string FileInfoSetting_Modify(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "上传资料信息设置");
                FileInfoSettingAttributes_XiuGai attr = req.Json<FileInfoSettingAttributes_XiuGai>(attributes_Encode);
                if (attr == null)
                    throw new ServiceError("参数不完整");
                string projectName = SettableProjectName(req, attr.ProjectID);
                string fileType, fileLength;
                CheckFileRule(attr.FileType, attr.FileCount, attr.FileLength, out fileType, out fileLength);
                if (Db.Execute("UPDATE filesetting SET FileType=@FileType, FileCount=@FileCount, FileLength=@FileLength WHERE ProjectID=@ProjectID",
                    new { FileType = fileType, attr.FileCount, FileLength = fileLength, attr.ProjectID }) == 0)
                    throw new ServiceError("“" + projectName + "”的上传资料信息不存在，请刷新后重试");
                AddOperateLog(req, "上传资料信息设置", "修改“" + projectName + "”的上传资料信息：" + fileType + "，每种 " + attr.FileCount + " 个，" + fileLength);
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 删除一个项目的上传规则（FileInfoSettingAttributes_ShanChu.ProjectID）；回答按查询条件重新查询的列表
        /// </summary>
        public string FileInfoSetting_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_ShanChu_Encode, string attribute_ChaXun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                FileInfoSettingAttributes_ShanChu attr = req.Json<FileInfoSettingAttributes_ShanChu>(attribute_ShanChu_Encode);
                List<string> ids = new List<string>();
                if (attr != null && !string.IsNullOrEmpty(attr.ProjectID))
                    ids.Add(attr.ProjectID);
                return DeleteFileSettings(req, ids, attribute_ChaXun_Encode);
            });
        }

        /// <summary>
        /// 删除多个项目的上传规则（FileInfoSettingAttributes_ShanChu.deleteList）；回答同 FileInfoSetting_ShanChu
        /// </summary>
        public string FileInfoSetting_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Delete_Encode, string attribute_ChaXun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                FileInfoSettingAttributes_ShanChu attr = req.Json<FileInfoSettingAttributes_ShanChu>(attributes_Delete_Encode);
                List<string> ids = attr == null || attr.deleteList == null ? new List<string>() : attr.deleteList.Where(s => !string.IsNullOrEmpty(s)).ToList();
                return DeleteFileSettings(req, ids, attribute_ChaXun_Encode);
            });
        }

        #endregion

        #region 安全审计

        /// <summary>
        /// 安全审计页的初始化：日志中出现过的功能（List&lt;OperateLogViewModel_Operation&gt;，只填 FunctionName）
        /// </summary>
        public string OptionLog_Init(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "安全审计");
                return Json(Db.List<OperateLogViewModel_Operation>(
                    "SELECT DISTINCT FunctionName FROM operatelog WHERE FunctionName IS NOT NULL AND FunctionName<>'' ORDER BY FunctionName"));
            });
        }

        /// <summary>
        /// 查询操作日志（OperateAttribute_ChaXun：UserName 为姓名或账号的一部分，OperationName 为功能名称（空为全部），
        /// TimeBegion..TimeEnd 为时间段），按操作时间倒序分页：List&lt;OperateLogViewModel_Operation&gt;，每行带 PageCount、DateCount
        /// </summary>
        public string ChaXun_OptionLog(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "安全审计");
                OperateAttribute_ChaXun attr = req.Json<OperateAttribute_ChaXun>(strattributes_Encode) ?? new OperateAttribute_ChaXun();
                object args;
                string sql = OperateLogQuery(attr, out args);
                int pageCount, dataCount;
                List<OperateLogViewModel_Operation> list = Db.Page<OperateLogViewModel_Operation>(sql, args,
                    req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1), out pageCount, out dataCount);
                return Json(list);
            });
        }

        /// <summary>
        /// 导出操作日志（OperateAttribute_DaoChu：查询条件与文件名）：全部符合条件的日志写成 Excel 文件，
        /// 放在交换目录 optionlog/日期/编号/ 下；回答 "服务器路径-文件名-.xls"，DownloadOperatelog 据此下载。
        /// </summary>
        public string DaoChu_OptionLog(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireFunction(req, "安全审计");
                OperateAttribute_DaoChu attr = req.Json<OperateAttribute_DaoChu>(strattributes_Encode);
                if (attr == null || attr.OperateAttr_ChaXun == null)
                    throw new ServiceError("请先进行查询，然后再进行导出");
                string fileName = new string((attr.strFileName ?? "").Trim().Where(c => c != '-' && Path.GetInvalidFileNameChars().All(x => x != c)).ToArray());
                if (fileName.Length == 0)
                    fileName = "安全审计" + DateTime.Now.ToString("yyyyMMddHHmmss");

                object args;
                string sql = OperateLogQuery(attr.OperateAttr_ChaXun, out args);
                List<OperateLogViewModel_Operation> list = Db.List<OperateLogViewModel_Operation>(sql, args);
                if (list.Count == 0)
                    throw new ServiceError("当前没有可导出的数据");

                string day = DateTime.Now.ToString("yyyyMMdd");
                string key = Guid.NewGuid().ToString("N");
                string relative = "optionlog/" + day + "/" + key;
                string folder = Path.Combine(ServerSettings.DataFolder, "files", "exchange", "optionlog", day, key);
                Directory.CreateDirectory(folder);
                WriteOperateLogBook(list, Path.Combine(folder, fileName + ".xls"));
                AddOperateLog(req, "安全审计", "导出操作日志 " + list.Count + " 条");
                return relative + "-" + fileName + "-.xls";
            });
        }

        /// <summary>
        /// 写一条操作日志（失败时不影响操作本身）
        /// </summary>
        private static void AddOperateLog(Request req, string functionName, string remark, [CallerMemberName] string interfaceName = "")
        {
            try
            {
                user caller = req.Caller;
                Db.Execute(@"INSERT INTO operatelog (UserLogin, UserName, FunctionName, InterfaceName, OperateRemark, OperateTime)
                             VALUES (@UserLogin, @UserName, @FunctionName, @InterfaceName, @OperateRemark, @OperateTime)",
                    new
                    {
                        UserLogin = caller == null ? req.UserLogin : caller.UserLogin,
                        UserName = caller == null ? "" : caller.Name,
                        FunctionName = functionName,
                        InterfaceName = interfaceName,
                        OperateRemark = remark,
                        OperateTime = Now()
                    });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(Now() + " 写操作日志失败：" + ex.Message);
            }
        }

        #endregion

        #region 公用

        /// <summary>
        /// 调用者的角色须启用了该功能（功能权限分配中勾选）
        /// </summary>
        private static user RequireFunction(Request req, string functionName)
        {
            user caller = req.RequireCaller();
            if (Db.ScalarLong(@"SELECT count(*) FROM rolefunction rf JOIN functions f ON f.FunctionID = rf.FunctionID
                                WHERE rf.RoleID=@RoleID AND rf.IFUsed=1 AND f.FunctionName=@FunctionName",
                new { caller.RoleID, FunctionName = functionName }) == 0)
                throw new ServiceError("没有“" + functionName + "”的权限");
            return caller;
        }

        /// <summary>
        /// 平台操作时段设置页查询的角色条件：管理员以自己的角色查询（页面初次加载）时为全部角色
        /// </summary>
        private static string ManagedRoleID(Request req, string roleID)
        {
            string role = AllIfEmpty(roleID);
            user caller = req.Caller;
            if (caller != null && role == caller.RoleID && ManagerRoles.Contains(role))
                return "-1";
            return role;
        }

        /// <summary>
        /// 角色启用的、可以设置操作时段的功能
        /// </summary>
        private static List<RoleFunctionViewModel> TimeFunctionsOf(string roleID)
        {
            string[] names;
            if (!TimeFunctions.TryGetValue(roleID, out names))
                return new List<RoleFunctionViewModel>();
            return Db.List<RoleFunctionViewModel>(
                    @"SELECT f.FunctionID, f.FunctionType, f.FunctionName, rf.IFUsed FROM functions f
                      JOIN rolefunction rf ON rf.FunctionID = f.FunctionID AND rf.RoleID=@RoleID AND rf.IFUsed=1
                      ORDER BY f.FunctionID", new { RoleID = roleID })
                .Where(f => names.Contains(f.FunctionName)).ToList();
        }

        private static DateTime ParseTime(string value, string what)
        {
            DateTime t;
            if (!DateTime.TryParseExact((value ?? "").Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
                && !DateTime.TryParse((value ?? "").Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
                throw new ServiceError(what + "不正确");
            return t;
        }

        /// <summary>
        /// 删除操作时段后按查询条件重新查询（type "0"）
        /// </summary>
        private static string DeleteOperateTimes(Request req, List<string> ids, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            RequireFunction(req, "平台操作时段设置");
            if (ids.Count == 0)
                throw new ServiceError("您没有选择任何记录，请选择后重试");
            int deleted = Db.InTransaction(s => ids.Sum(id => s.Execute("DELETE FROM operatetime WHERE OTSettingID=@OTSettingID", new { OTSettingID = id })));
            if (deleted == 0)
                throw new ServiceError("操作时段不存在，请刷新后重试");
            AddOperateLog(req, "平台操作时段设置", "删除操作时段 " + string.Join("、", ids));
            OperateTimeAttributes_ChaXun attr = req.Json<OperateTimeAttributes_ChaXun>(attribute_ChaXun_Encode) ?? new OperateTimeAttributes_ChaXun();
            int pageCount, dataCount;
            List<OperateTimeViewModel> list = QueryOperateTime(
                AllIfEmpty(attr.OTSettingID), ManagedRoleID(req, attr.RoleID), AllIfEmpty(attr.FunctionID), AllIfEmpty(attr.PhaseID),
                AllIfEmpty(attr.OragnID), string.IsNullOrEmpty(attr.ProjectID) || attr.ProjectID == "全部" ? "-1" : attr.ProjectID,
                false, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1), out pageCount, out dataCount);
            return Json(list);
        }

        /// <summary>
        /// 调用者可以设置上传规则的项目：区县、学校管理员为本单位及下级单位的特色项目，其他为市级项目
        /// </summary>
        private static List<ProjectRow> FileSettingProjects(user caller)
        {
            if (caller.RoleID == "r002" || caller.RoleID == "r007")
            {
                HashSet<string> subtree = OrganSubtree(AllOrgans(), caller.OrganID);
                return AllProjects().Where(p => subtree.Contains(p.OrganID) && p.OrgTypeID != "Code14").ToList();
            }
            return AllProjects().Where(p => p.OrgTypeID == "Code14").ToList();
        }

        private static string SettableProjectName(Request req, string projectID)
        {
            if (string.IsNullOrEmpty(projectID) || projectID == "-1")
                throw new ServiceError("请选择项目类型");
            ProjectRow p = FileSettingProjects(req.RequireCaller()).FirstOrDefault(x => x.ProjectID == projectID);
            if (p == null)
                throw new ServiceError("项目不存在或没有设置该项目的权限");
            return p.ProjectName;
        }

        /// <summary>
        /// 上传规则：类型为视频、音频、图片、文档中的一种或几种（以 | 分隔）；个数 1..100；
        /// 大小为每个选中类型的 "类型+MB数"（以 | 分隔，MB 数大于 0、不超过 1024）
        /// </summary>
        private static void CheckFileRule(string type, int count, string length, out string fileType, out string fileLength)
        {
            string[] known = { "视频", "音频", "图片", "文档" };
            List<string> types = (type ?? "").Split('|').Select(t => t.Trim()).Where(t => t.Length > 0).Distinct().ToList();
            if (types.Count == 0)
                throw new ServiceError("请至少选择一种资源类型");
            if (types.Any(t => !known.Contains(t)))
                throw new ServiceError("资源类型不正确");
            if (count < 1 || count > 100)
                throw new ServiceError("每种类型的上传个数应为1到100");
            Dictionary<string, string> sizes = new Dictionary<string, string>();
            foreach (string item in (length ?? "").Split('|').Select(t => t.Trim()).Where(t => t.Length > 2))
            {
                decimal mb;
                string kind = item.Substring(0, 2);
                if (!known.Contains(kind) || !decimal.TryParse(item.Substring(2), NumberStyles.Number, CultureInfo.InvariantCulture, out mb) || mb <= 0 || mb > 1024)
                    throw new ServiceError("资源大小不正确：" + item);
                sizes[kind] = kind + mb.ToString("0.##", CultureInfo.InvariantCulture);
            }
            foreach (string t in types)
            {
                if (!sizes.ContainsKey(t))
                    throw new ServiceError("请设置" + t + "的大小");
            }
            fileType = string.Join("|", types);
            fileLength = string.Join("|", types.Select(t => sizes[t]));
        }

        private static List<FileInfoSettingViewModel> FileSettings(Request req, string projectID)
        {
            List<ProjectRow> projects = FileSettingProjects(req.RequireCaller());
            bool all = string.IsNullOrEmpty(projectID) || projectID == "-1";
            List<FileInfoSettingViewModel> list = new List<FileInfoSettingViewModel>();
            Dictionary<string, filesettingRow> settings = Db.List<filesettingRow>("SELECT ProjectID, FileType, FileCount, FileLength FROM filesetting")
                .ToDictionary(f => f.ProjectID);
            foreach (ProjectRow p in projects)
            {
                filesettingRow f;
                if ((!all && p.ProjectID != projectID) || !settings.TryGetValue(p.ProjectID, out f))
                    continue;
                double maxMB = 0;
                foreach (string item in (f.FileLength ?? "").Split('|').Where(t => t.Length > 2))
                {
                    double mb;
                    if (double.TryParse(item.Substring(2), NumberStyles.Number, CultureInfo.InvariantCulture, out mb) && mb > maxMB)
                        maxMB = mb;
                }
                list.Add(new FileInfoSettingViewModel
                {
                    ProjectID = p.ProjectID,
                    ProjectName = p.ProjectName,
                    FileType = f.FileType,
                    FileCount = f.FileCount,
                    strFileLength = f.FileLength,
                    FileLength = maxMB * 1024
                });
            }
            return list;
        }

        private class filesettingRow
        {
            public string ProjectID { get; set; }
            public string FileType { get; set; }
            public int FileCount { get; set; }
            public string FileLength { get; set; }
        }

        private static string DeleteFileSettings(Request req, List<string> ids, string attribute_ChaXun_Encode)
        {
            RequireFunction(req, "上传资料信息设置");
            if (ids.Count == 0)
                throw new ServiceError("您没有选择任何记录，请选择后重试");
            HashSet<string> settable = new HashSet<string>(FileSettingProjects(req.RequireCaller()).Select(p => p.ProjectID));
            if (ids.Any(id => !settable.Contains(id)))
                throw new ServiceError("没有删除该项目上传资料信息的权限");
            Db.InTransaction(s =>
            {
                foreach (string id in ids)
                    s.Execute("DELETE FROM filesetting WHERE ProjectID=@ProjectID", new { ProjectID = id });
            });
            AddOperateLog(req, "上传资料信息设置", "删除上传资料信息 " + string.Join("、", ids));
            FileInfoSettingAttributes_ChaXun attr = req.Json<FileInfoSettingAttributes_ChaXun>(attribute_ChaXun_Encode) ?? new FileInfoSettingAttributes_ChaXun();
            return Json(FileSettings(req, attr.ProjectID));
        }

        /// <summary>
        /// 操作日志的查询语句（不带分页），按操作时间倒序
        /// </summary>
        private static string OperateLogQuery(OperateAttribute_ChaXun attr, out object args)
        {
            string user = (attr.UserName ?? "").Trim();
            string operation = (attr.OperationName ?? "").Trim();
            args = new
            {
                User = user,
                UserLike = "%" + user.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%",
                Operation = operation,
                TimeBegin = (attr.TimeBegion ?? "").Trim(),
                TimeEnd = (attr.TimeEnd ?? "").Trim()
            };
            return @"SELECT InterfaceName, FunctionName, OperateRemark, UserLogin, UserName, OperateTime FROM operatelog
                     WHERE (@User='' OR UserName LIKE @UserLike ESCAPE '\' OR UserLogin LIKE @UserLike ESCAPE '\')
                       AND (@Operation='' OR FunctionName=@Operation)
                       AND (@TimeBegin='' OR OperateTime>=@TimeBegin)
                       AND (@TimeEnd='' OR OperateTime<=@TimeEnd)
                     ORDER BY OperateTime DESC, LogID DESC";
        }

        /// <summary>
        /// 把操作日志写成 Excel（.xls）文件
        /// </summary>
        private static void WriteOperateLogBook(List<OperateLogViewModel_Operation> list, string path)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("安全审计");
            string[] headers = { "序号", "操作人", "姓名", "操作功能", "操作内容", "接口", "操作时间" };
            IRow head = sheet.CreateRow(0);
            for (int i = 0; i < headers.Length; i++)
                head.CreateCell(i).SetCellValue(headers[i]);
            for (int r = 0; r < list.Count; r++)
            {
                OperateLogViewModel_Operation log = list[r];
                IRow row = sheet.CreateRow(r + 1);
                row.CreateCell(0).SetCellValue(r + 1);
                row.CreateCell(1).SetCellValue(log.UserLogin ?? "");
                row.CreateCell(2).SetCellValue(log.UserName ?? "");
                row.CreateCell(3).SetCellValue(log.FunctionName ?? "");
                row.CreateCell(4).SetCellValue(log.OperateRemark ?? "");
                row.CreateCell(5).SetCellValue(log.InterfaceName ?? "");
                row.CreateCell(6).SetCellValue(log.OperateTime ?? "");
            }
            int[] widths = { 6, 14, 14, 18, 60, 28, 20 };
            for (int i = 0; i < widths.Length; i++)
                sheet.SetColumnWidth(i, widths[i] * 256);
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        #endregion
    }
}
