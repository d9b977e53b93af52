// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 项目管理：市级项目（ProjectManager、AddProject）、学校特色项目及其内容（SchoolProjectManager、
    /// SchoolProjectAttributesManager、AddSchoolProject、AddAttribute），以及各页面取项目列表、机构列表的查询。
    /// 项目在 project 表：OrganID 为市（Code14）的是市级项目，为区县或学校的是该单位创建的特色项目；
    /// 项目内容在 projectattribute 表。一个用户“看得到”的项目是本单位及各上级单位创建的项目。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 可以管理市级项目的角色：教育局管理员、系统管理员
        /// </summary>
        private static readonly string[] CityProjectRoles = { "r001", "r006" };

        /// <summary>
        /// 项目名称、内容名称的长度上限（1 个汉字按 2 个字符计）
        /// </summary>
        private const int MaxNameLength = 50;

        #region 市级项目

        /// <summary>
        /// 市级项目：List&lt;ProjectViewModel&gt;（ProjectManager 的列表，State 为 "NoChecked"、Operate 为 "修改"；
        /// 其它页面按 List&lt;project&gt; 读取）。Name 不为空时按名称模糊查询，这时没有符合的项目回答空字符串。
        /// </summary>
        public string ChaXun_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string name = (req.Text(Name_Encode) ?? "").Trim();
                List<ProjectViewModel> list = CityProjects(name);
                if (list.Count == 0 && name.Length > 0)
                    return "";
                return Json(list);
            });
        }

        /// <summary>
        /// 新增市级项目（AddProject）：名称不能为空、不能与已有市级项目重名
        /// </summary>
        public string XinZeng_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireRole(req, CityProjectRoles, "没有管理市级项目的权限");
                string name = CheckName(req.Text(Name_Encode), "项目名称");
                string cityID = CityProjectOrganID();
                if (Db.ScalarLong("SELECT count(*) FROM project WHERE OrganID=@OrganID AND ProjectName=@ProjectName", new { OrganID = cityID, ProjectName = name }) > 0)
                    throw new ServiceError("项目名称“" + name + "”已存在");
                string id = Db.InTransaction(s =>
                {
                    string newID = NextProjectID(s);
                    s.Execute("INSERT INTO project (ProjectID, ProjectName, OrganID, State, CreateTime) VALUES (@ProjectID, @ProjectName, @OrganID, '启用', @CreateTime)",
                        new { ProjectID = newID, ProjectName = name, OrganID = cityID, CreateTime = Now() });
                    return newID;
                });
                AddOperateLog(req, "项目管理", "新增项目 " + id + " " + name);
                return XinXi("添加成功");
            });
        }

        /// <summary>
        /// 修改市级项目的名称（AddProject 的修改）
        /// </summary>
        public string XiuGai_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ID_Encode, string Name_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireRole(req, CityProjectRoles, "没有管理市级项目的权限");
                string id = (req.Text(ID_Encode) ?? "").Trim();
                string name = CheckName(req.Text(Name_Encode), "项目名称");
                string cityID = CityProjectOrganID();
                if (Db.ScalarLong("SELECT count(*) FROM project WHERE ProjectID=@ProjectID AND OrganID=@OrganID", new { ProjectID = id, OrganID = cityID }) == 0)
                    throw new ServiceError("项目不存在，请刷新后重试");
                if (Db.ScalarLong("SELECT count(*) FROM project WHERE OrganID=@OrganID AND ProjectName=@ProjectName AND ProjectID<>@ProjectID",
                    new { OrganID = cityID, ProjectName = name, ProjectID = id }) > 0)
                    throw new ServiceError("项目名称“" + name + "”已存在");
                Db.Execute("UPDATE project SET ProjectName=@ProjectName WHERE ProjectID=@ProjectID", new { ProjectName = name, ProjectID = id });
                Db.Execute("UPDATE operatetime SET ProjectName=@ProjectName WHERE ProjectID=@ProjectID", new { ProjectName = name, ProjectID = id });
                AddOperateLog(req, "项目管理", "修改项目 " + id + " 为 " + name);
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 删除市级项目（strList 为项目 ID 的 JSON 数组），连同其内容、上传规则与操作时段；已有学生记录的项目不能删除。
        /// 回答删除后的市级项目列表（同 ChaXun_Project）。
        /// </summary>
        public string ShanChu_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireRole(req, CityProjectRoles, "没有管理市级项目的权限");
                List<string> ids = req.Json<List<string>>(strList_Encode) ?? new List<string>();
                if (ids.Count == 0)
                    throw new ServiceError("请选择需要删除的项目记录");
                string cityID = CityProjectOrganID();
                foreach (string id in ids)
                {
                    if (Db.ScalarLong("SELECT count(*) FROM project WHERE ProjectID=@ProjectID AND OrganID=@OrganID", new { ProjectID = id, OrganID = cityID }) == 0)
                        throw new ServiceError("项目 " + id + " 不是市级项目或已被删除");
                }
                DeleteProjects(ids);
                AddOperateLog(req, "项目管理", "删除项目 " + string.Join("、", ids));
                return Json(CityProjects(""));
            });
        }

        #endregion

        #region 学校特色项目

        /// <summary>
        /// 用户可选的项目（录入、评价、权限、上传规则、操作时段等页面的项目下拉框）：List&lt;ProjectViewModel&gt;。
        /// type "0"：本单位及各上级单位的项目（市级项目在前）；type "2"：本单位及下级单位创建的特色项目（学校、区县管理员设置上传规则、操作时段用）。
        /// 单位为调用者的机构；ProjectAttributes_ChaXun.studentName 为学生账号（或学籍号）时为该学生的学校（家长、教师查看学生时）。
        /// maxQueryNum、pageIndex 为 -1 时不分页。
        /// </summary>
        public string ChaXun_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => UserProjects(req, strattribute_Encode, e_maxQueryNum, e_pageIndex, type));
        }

        /// <summary>
        /// 同 ChaXun_SchoolProject（平台操作时段设置页取项目用）
        /// </summary>
        public string ChaXun_SchoolProjectA(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => UserProjects(req, strattribute_Encode, e_maxQueryNum, e_pageIndex, type));
        }

        /// <summary>
        /// 学校特色项目管理的列表（分页）：List&lt;ProjectViewModel&gt;，每行带 CountyName、SchoolName（市级项目两者为空，区县项目只有 CountyName），
        /// State 为 "NoChecked"，PageCount、DateCount 为总页数、总条数；没有项目时回答空字符串。
        /// 范围：SchoolID（或 CountyID）所指单位看得到的项目及其下级单位的项目；都为空时市、系统管理员为全部项目，其他人为本单位。
        /// ProgectName 不为空时按名称模糊查询。
        /// </summary>
        public string ChaXun_SchoolProjectANew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ProjectAttributes_ChaXun attr = req.Json<ProjectAttributes_ChaXun>(strattribute_Encode) ?? new ProjectAttributes_ChaXun();
                return SchoolProjectPage(req, attr, req.Int(e_maxQueryNum, 100), req.Int(e_pageIndex, 1));
            });
        }

        /// <summary>
        /// 新增本单位的特色项目（AddSchoolProject）：名称不能为空、不能与本单位看得到的项目重名
        /// </summary>
        public string XinZeng_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                string name = CheckName(req.Text(Name_Encode), "特色项目名称");
                if (string.IsNullOrEmpty(caller.OrganID) || Db.ScalarLong("SELECT count(*) FROM organization WHERE OrganID=@OrganID", new { caller.OrganID }) == 0)
                    throw new ServiceError("没有所属机构，不能创建特色项目");
                List<organization> organs = AllOrgans();
                List<string> chain = OrganChain(organs, caller.OrganID);
                if (AllProjects().Any(p => chain.Contains(p.OrganID) && p.ProjectName == name))
                    throw new ServiceError("项目名称“" + name + "”已存在");
                string id = Db.InTransaction(s =>
                {
                    string newID = NextProjectID(s);
                    s.Execute("INSERT INTO project (ProjectID, ProjectName, OrganID, State, CreateTime) VALUES (@ProjectID, @ProjectName, @OrganID, '启用', @CreateTime)",
                        new { ProjectID = newID, ProjectName = name, caller.OrganID, CreateTime = Now() });
                    return newID;
                });
                AddOperateLog(req, "项目管理", "新增特色项目 " + id + " " + name);
                return XinXi("添加成功");
            });
        }

        /// <summary>
        /// 修改本单位（或下级单位）特色项目的名称
        /// </summary>
        public string XiuGai_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ID_Encode, string Name_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string id = (req.Text(ID_Encode) ?? "").Trim();
                string name = CheckName(req.Text(Name_Encode), "特色项目名称");
                project p = OwnProject(req, id, "修改");
                List<string> chain = OrganChain(AllOrgans(), p.OrganID);
                if (AllProjects().Any(x => chain.Contains(x.OrganID) && x.ProjectName == name && x.ProjectID != id))
                    throw new ServiceError("项目名称“" + name + "”已存在");
                Db.Execute("UPDATE project SET ProjectName=@ProjectName WHERE ProjectID=@ProjectID", new { ProjectName = name, ProjectID = id });
                Db.Execute("UPDATE operatetime SET ProjectName=@ProjectName WHERE ProjectID=@ProjectID", new { ProjectName = name, ProjectID = id });
                AddOperateLog(req, "项目管理", "修改特色项目 " + id + " 为 " + name);
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 删除特色项目（ProjectAttributes_ShanChu.ProjectIDList），连同其内容、上传规则与操作时段；
        /// 只能删除本单位及下级单位的项目，已有学生记录的项目不能删除。回答按 strchaxun 重新查询的第 e_pageIndex 页（同 ChaXun_SchoolProjectANew）。
        /// </summary>
        public string ShanChu_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ProjectAttributes_ShanChu del = req.Json<ProjectAttributes_ShanChu>(strattribute_Encode);
                List<string> ids = del == null || del.ProjectIDList == null ? new List<string>() : del.ProjectIDList;
                if (ids.Count == 0)
                    throw new ServiceError("请选择需要删除的项目记录");
                foreach (string id in ids)
                {
                    OwnProject(req, id, "删除");
                }
                DeleteProjects(ids);
                AddOperateLog(req, "项目管理", "删除特色项目 " + string.Join("、", ids));
                ProjectAttributes_ChaXun attr = req.Json<ProjectAttributes_ChaXun>(strchaxun_Encode) ?? new ProjectAttributes_ChaXun();
                return SchoolProjectPage(req, attr, req.Int(e_maxQueryNum, 100), req.Int(e_pageIndex, 1));
            });
        }

        #endregion

        #region 项目内容

        /// <summary>
        /// 一个项目的内容（分页）：List&lt;SchoolProjectAttributesViewModel&gt;，State 为 "NoChecked"，
        /// PageCount、DateCount 为总页数、总条数；没有内容时回答空字符串。
        /// </summary>
        public string ChaXun_SchoolProjectAttributes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                ProjectAttributesSchool_ChaXun attr = req.Json<ProjectAttributesSchool_ChaXun>(strattribute_Encode) ?? new ProjectAttributesSchool_ChaXun();
                return AttributePage(attr.ProgectID, req.Int(e_maxQueryNum, 100), req.Int(e_pageIndex, 1));
            });
        }

        /// <summary>
        /// 新增项目内容（AddAttribute）：项目须为本单位（或下级单位）的特色项目，内容名称在项目内不能重复
        /// </summary>
        public string XinZeng_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attr_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ProjectAttributes_XinZeng attr = req.Json<ProjectAttributes_XinZeng>(attr_Encode);
                if (attr == null)
                    throw new ServiceError("参数不完整");
                project p = OwnProject(req, (attr.ProgectID ?? "").Trim(), "修改");
                string name = CheckName(attr.AttributeName, "内容名称");
                string valueType = CheckValueType(attr.AttributeValueType);
                string ifNull = attr.AttributeValueIFNull == "是" ? "是" : "否";
                if (Db.ScalarLong("SELECT count(*) FROM projectattribute WHERE ProjectID=@ProjectID AND AttributeName=@AttributeName",
                    new { p.ProjectID, AttributeName = name }) > 0)
                    throw new ServiceError("内容名称“" + name + "”已存在");
                string id = Db.InTransaction(s =>
                {
                    string newID = "Attr" + NextNumber(s, "projectattribute", "SELECT AttributeID FROM projectattribute WHERE AttributeID LIKE 'Attr%'", 4, 0).ToString("D4");
                    long order = s.ScalarLong("SELECT COALESCE(max(OrderNum), 0) FROM projectattribute WHERE ProjectID=@ProjectID", new { p.ProjectID });
                    s.Execute(@"INSERT INTO projectattribute (AttributeID, ProjectID, AttributeName, AttributeType, AttributeValueType, AttributeValueRange,
                                       AttributeValueIFNull, DataSource, TiShi, IFExistInfo, OrderNum)
                                VALUES (@AttributeID, @ProjectID, @AttributeName, '学生录入', @AttributeValueType, @AttributeValueRange,
                                       @AttributeValueIFNull, '', @TiShi, '否', @OrderNum)",
                        new
                        {
                            AttributeID = newID,
                            p.ProjectID,
                            AttributeName = name,
                            AttributeValueType = valueType,
                            AttributeValueRange = (attr.AttributeValueRange ?? "").Trim(),
                            AttributeValueIFNull = ifNull,
                            TiShi = (attr.TiShi ?? "").Trim(),
                            OrderNum = order + 1
                        });
                    return newID;
                });
                AddOperateLog(req, "项目管理", "新增项目内容 " + p.ProjectID + " " + id + " " + name);
                return XinXi("添加成功");
            });
        }

        /// <summary>
        /// 修改项目内容：名称、字数上限、取值范围、是否可为空、提示信息（其余不变）
        /// </summary>
        public string XiuGai_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attr_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ProjectAttributes_XinZeng attr = req.Json<ProjectAttributes_XinZeng>(attr_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.AttriID))
                    throw new ServiceError("参数不完整");
                project p = OwnProject(req, (attr.ProgectID ?? "").Trim(), "修改");
                if (Db.ScalarLong("SELECT count(*) FROM projectattribute WHERE ProjectID=@ProjectID AND AttributeID=@AttributeID", new { p.ProjectID, AttributeID = attr.AttriID }) == 0)
                    throw new ServiceError("项目内容不存在，请刷新后重试");
                string name = CheckName(attr.AttributeName, "内容名称");
                string valueType = CheckValueType(attr.AttributeValueType);
                if (Db.ScalarLong("SELECT count(*) FROM projectattribute WHERE ProjectID=@ProjectID AND AttributeName=@AttributeName AND AttributeID<>@AttributeID",
                    new { p.ProjectID, AttributeName = name, AttributeID = attr.AttriID }) > 0)
                    throw new ServiceError("内容名称“" + name + "”已存在");
                Db.Execute(@"UPDATE projectattribute SET AttributeName=@AttributeName, AttributeValueType=@AttributeValueType, AttributeValueRange=@AttributeValueRange,
                                    AttributeValueIFNull=@AttributeValueIFNull, TiShi=@TiShi
                             WHERE AttributeID=@AttributeID",
                    new
                    {
                        AttributeName = name,
                        AttributeValueType = valueType,
                        AttributeValueRange = (attr.AttributeValueRange ?? "").Trim(),
                        AttributeValueIFNull = attr.AttributeValueIFNull == "是" ? "是" : "否",
                        TiShi = (attr.TiShi ?? "").Trim(),
                        AttributeID = attr.AttriID
                    });
                AddOperateLog(req, "项目管理", "修改项目内容 " + p.ProjectID + " " + attr.AttriID + " " + name);
                return XinXi("修改成功");
            });
        }

        /// <summary>
        /// 删除项目内容（deleteList 的 ProjectID、AttributeID）；已有学生填写的内容不能删除。
        /// 回答按 strchaxun 重新查询的第 e_pageIndex 页（同 ChaXun_SchoolProjectAttributes）。
        /// </summary>
        public string ShanChu_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                ProjectAttributesSchool_ShanChu del = req.Json<ProjectAttributesSchool_ShanChu>(strattribute_Encode);
                List<deleteModel> items = del == null || del.deleteList == null ? new List<deleteModel>() : del.deleteList;
                if (items.Count == 0)
                    throw new ServiceError("请选择需要删除的项目内容");
                foreach (deleteModel item in items)
                {
                    OwnProject(req, item.ProjectID, "修改");
                    if (Db.ScalarLong("SELECT count(*) FROM recordattributevalue WHERE AttributeID=@AttributeID", new { item.AttributeID }) > 0)
                        throw new ServiceError("项目内容 " + item.AttributeID + " 已有学生填写的记录，不能删除");
                }
                Db.InTransaction(s =>
                {
                    foreach (deleteModel item in items)
                    {
                        s.Execute("DELETE FROM projectattribute WHERE ProjectID=@ProjectID AND AttributeID=@AttributeID", new { item.ProjectID, item.AttributeID });
                    }
                });
                AddOperateLog(req, "项目管理", "删除项目内容 " + string.Join("、", items.Select(i => i.AttributeID)));
                ProjectAttributesSchool_ChaXun attr = req.Json<ProjectAttributesSchool_ChaXun>(strchaxun_Encode) ?? new ProjectAttributesSchool_ChaXun();
                return AttributePage(attr.ProgectID, req.Int(e_maxQueryNum, 100), req.Int(e_pageIndex, 1));
            });
        }

        #endregion

        #region 机构与初始化

        /// <summary>
        /// 查询页的初始化（SchoolProjectManager、评价结果查询）：ResultByOrganInfo——市名、区县、学校、项目、学段、班级。
        /// 市、系统管理员：全部区县，学校为空；区县管理员：本区县及其学校；学校管理员：本区县、本学校、本校班级。项目为用户看得到的项目。
        /// </summary>
        public string InitResultInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string UserLogin_encode, string functionName_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string login = (req.Text(UserLogin_encode) ?? "").Trim();
                user u = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login.Length > 0 ? login : req.UserLogin });
                if (u == null)
                    throw new ServiceError("用户不存在");
                List<organization> organs = AllOrgans();
                organization city = organs.FirstOrDefault(o => o.OrgTypeID == "Code14");
                organization own = organs.FirstOrDefault(o => o.OrganID == u.OrganID);
                organization county = null;
                organization school = null;
                if (own != null && own.OrgTypeID == "Code15")
                {
                    county = own;
                }
                else if (own != null && own.OrgTypeID == "Code16")
                {
                    school = own;
                    county = organs.FirstOrDefault(o => o.OrganID == own.HighOrganID && o.OrgTypeID == "Code15");
                }

                ResultByOrganInfo info = new ResultByOrganInfo
                {
                    city = city == null ? "" : city.OrganName,
                    countyList = new List<organization>(),
                    schoolList = new List<organization>(),
                    classList = new List<classes>()
                };
                if (school != null)
                {
                    // 市直属学校没有区县时，区县一栏为市
                    info.countyList.Add(county ?? city);
                    info.schoolList.Add(school);
                    info.classList = Db.List<classes>("SELECT GradeName, ClassName, OrganID FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC, ClassName",
                        new { school.OrganID });
                }
                else if (county != null)
                {
                    info.countyList.Add(county);
                    info.schoolList = organs.Where(o => o.OrgTypeID == "Code16" && o.HighOrganID == county.OrganID).OrderBy(o => o.OrganID).ToList();
                }
                else
                {
                    info.countyList = organs.Where(o => o.OrgTypeID == "Code15").OrderBy(o => o.OrganID).ToList();
                }
                List<string> chain = OrganChain(organs, u.OrganID);
                info.projectList = AllProjects().Where(p => chain.Contains(p.OrganID))
                    .Select(p => new project { ProjectID = p.ProjectID, ProjectName = p.ProjectName, OrganID = p.OrganID }).ToList();
                info.phaseList = Db.List<studyingphase>("SELECT PhaseID, PhaseName FROM studyingphase ORDER BY PhaseID");
                return Json(info);
            });
        }

        /// <summary>
        /// 一个区县的学校：List&lt;organization&gt;
        /// </summary>
        public string InitOrg_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string e_orgID)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string orgID = (req.Text(e_orgID) ?? "").Trim();
                return Json(Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code16' AND HighOrganID=@OrganID ORDER BY OrganID",
                    new { OrganID = orgID }));
            });
        }

        #endregion

        #region 公用

        /// <summary>
        /// 项目及其创建单位
        /// </summary>
        private class ProjectRow
        {
            public string ProjectID { get; set; }
            public string ProjectName { get; set; }
            public string OrganID { get; set; }
            public string OrgTypeID { get; set; }
            public string OrganName { get; set; }
            public string HighOrganID { get; set; }
        }

        private static List<organization> AllOrgans()
        {
            return Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization");
        }

        /// <summary>
        /// 全部项目，市级项目在前，其余按创建单位、项目编号排序
        /// </summary>
        private static List<ProjectRow> AllProjects()
        {
            return Db.List<ProjectRow>(@"SELECT p.ProjectID, p.ProjectName, p.OrganID, o.OrgTypeID, o.OrganName, o.HighOrganID
                                         FROM project p LEFT JOIN organization o ON o.OrganID = p.OrganID
                                         ORDER BY CASE WHEN o.OrgTypeID='Code14' THEN 0 WHEN o.OrgTypeID='Code15' THEN 1 ELSE 2 END, p.OrganID, p.ProjectID");
        }

        /// <summary>
        /// 单位及其各上级单位
        /// </summary>
        private static List<string> OrganChain(List<organization> organs, string organID)
        {
            List<string> chain = new List<string>();
            string current = organID;
            while (!string.IsNullOrEmpty(current) && !chain.Contains(current))
            {
                chain.Add(current);
                organization o = organs.FirstOrDefault(x => x.OrganID == current);
                current = o == null ? null : o.HighOrganID;
            }
            return chain;
        }

        /// <summary>
        /// 单位及其各下级单位
        /// </summary>
        private static HashSet<string> OrganSubtree(List<organization> organs, string organID)
        {
            HashSet<string> result = new HashSet<string>();
            if (string.IsNullOrEmpty(organID))
                return result;
            Queue<string> queue = new Queue<string>();
            queue.Enqueue(organID);
            while (queue.Count > 0)
            {
                string id = queue.Dequeue();
                if (!result.Add(id))
                    continue;
                foreach (organization o in organs.Where(x => x.HighOrganID == id))
                    queue.Enqueue(o.OrganID);
            }
            return result;
        }

        /// <summary>
        /// 市（Code14）的机构编号：市级项目的 OrganID
        /// </summary>
        private static string CityProjectOrganID()
        {
            string id = Db.ScalarString("SELECT OrganID FROM organization WHERE OrgTypeID='Code14' ORDER BY OrganID LIMIT 1");
            if (id == null)
                throw new ServiceError("没有市级机构");
            return id;
        }

        private static List<ProjectViewModel> CityProjects(string name)
        {
            List<ProjectViewModel> list = new List<ProjectViewModel>();
            foreach (ProjectRow p in AllProjects().Where(p => p.OrgTypeID == "Code14"))
            {
                if (name.Length > 0 && p.ProjectName.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                list.Add(new ProjectViewModel { ProjectID = p.ProjectID, ProjectName = p.ProjectName, OrganID = p.OrganID, State = "NoChecked", Operate = "修改" });
            }
            return list;
        }

        /// <summary>
        /// 调用者须为 roles 中的角色
        /// </summary>
        private static user RequireRole(Request req, string[] roles, string message)
        {
            user caller = req.RequireCaller();
            if (!roles.Contains(caller.RoleID))
                throw new ServiceError(message);
            return caller;
        }

        /// <summary>
        /// 名称：去掉首尾空白后不能为空、不超过 MaxNameLength 个字符（汉字按 2 个计）
        /// </summary>
        private static string CheckName(string value, string what)
        {
            string name = (value ?? "").Trim();
            if (name.Length == 0)
                throw new ServiceError("请输入" + what);
            if (name.Sum(c => c > 127 ? 2 : 1) > MaxNameLength)
                throw new ServiceError(what + "超过25个汉字或50个英文字符");
            return name;
        }

        /// <summary>
        /// 内容的值类型：nvarchar(长度)，长度为 1..4000
        /// </summary>
        private static string CheckValueType(string value)
        {
            string type = (value ?? "").Trim();
            int size;
            if (!type.StartsWith("nvarchar(") || !type.EndsWith(")") || !int.TryParse(type.Substring(9, type.Length - 10), out size) || size < 1 || size > 4000)
                throw new ServiceError("字数上限不正确");
            return "nvarchar(" + size + ")";
        }

        /// <summary>
        /// 下一个项目编号：Pro 加三位以上的序号。Pro001..Pro010 是客户端认定的“十个一”，新项目从 Pro011 起；删除的编号不再使用。
        /// </summary>
        private static string NextProjectID(DbSession s)
        {
            return "Pro" + NextNumber(s, "project", "SELECT ProjectID FROM project WHERE ProjectID LIKE 'Pro%'", 3, 10).ToString("D3");
        }

        /// <summary>
        /// 编号的下一个序号：取已有编号（sql 查出，去掉 prefixLength 个字符后的数字）、idsequence 中记下的序号与 minimum 中最大者加 1，
        /// 并记入 idsequence，这样删除后编号也不会再次使用。须在事务中调用。
        /// </summary>
        private static long NextNumber(DbSession s, string name, string sql, int prefixLength, long minimum)
        {
            long number = Math.Max(minimum, s.ScalarLong("SELECT COALESCE(max(Value), 0) FROM idsequence WHERE Name=@Name", new { Name = name }));
            foreach (System.Data.DataRow row in s.Table(sql).Rows)
            {
                long n;
                string id = row[0].ToString();
                if (id.Length > prefixLength && long.TryParse(id.Substring(prefixLength), out n) && n > number)
                    number = n;
            }
            number++;
            s.Execute("INSERT OR REPLACE INTO idsequence (Name, Value) VALUES (@Name, @Value)", new { Name = name, Value = number });
            return number;
        }

        /// <summary>
        /// 调用者可以修改的特色项目：项目的创建单位是调用者的单位或其下级单位（市、系统管理员可修改全部项目）
        /// </summary>
        private static project OwnProject(Request req, string projectID, string what)
        {
            user caller = req.RequireCaller();
            project p = Db.First<project>("SELECT ProjectID, ProjectName, OrganID FROM project WHERE ProjectID=@ProjectID", new { ProjectID = projectID ?? "" });
            if (p == null)
                throw new ServiceError("项目不存在，请刷新后重试");
            if (!CityProjectRoles.Contains(caller.RoleID) && !OrganSubtree(AllOrgans(), caller.OrganID).Contains(p.OrganID))
                throw new ServiceError("无权限" + what + "上级创建的项目");
            return p;
        }

        /// <summary>
        /// 删除项目及其内容、上传规则、操作时段、教师与第三方权限；有学生记录的项目不能删除
        /// </summary>
        private static void DeleteProjects(List<string> ids)
        {
            foreach (string id in ids)
            {
                if (Db.ScalarLong("SELECT count(*) FROM record WHERE ProjectID=@ProjectID", new { ProjectID = id }) > 0)
                {
                    string name = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { ProjectID = id });
                    throw new ServiceError("项目“" + name + "”已有学生记录，不能删除");
                }
            }
            Db.InTransaction(s =>
            {
                foreach (string id in ids)
                {
                    object args = new { ProjectID = id };
                    s.Execute("DELETE FROM projectattribute WHERE ProjectID=@ProjectID", args);
                    s.Execute("DELETE FROM filesetting WHERE ProjectID=@ProjectID", args);
                    s.Execute("DELETE FROM operatetime WHERE ProjectID=@ProjectID", args);
                    s.Execute("DELETE FROM teacherpermission WHERE ProjectID=@ProjectID", args);
                    s.Execute("DELETE FROM thirdpartypermission WHERE ProjectID=@ProjectID", args);
                    s.Execute("DELETE FROM project WHERE ProjectID=@ProjectID", args);
                }
            });
        }

        /// <summary>
        /// 项目列表中各行的区县、学校名称：市级项目都为空，区县项目只有区县，学校项目为学校及其区县
        /// </summary>
        private static ProjectViewModel ToViewModel(ProjectRow p, List<organization> organs)
        {
            ProjectViewModel m = new ProjectViewModel { ProjectID = p.ProjectID, ProjectName = p.ProjectName, OrganID = p.OrganID, OrganType = p.OrgTypeID };
            if (p.OrgTypeID == "Code15")
            {
                m.CountyID = p.OrganID;
                m.CountyName = p.OrganName;
            }
            else if (p.OrgTypeID == "Code16")
            {
                m.SchoolID = p.OrganID;
                m.SchoolName = p.OrganName;
                organization county = organs.FirstOrDefault(o => o.OrganID == p.HighOrganID && o.OrgTypeID == "Code15");
                if (county != null)
                {
                    m.CountyID = county.OrganID;
                    m.CountyName = county.OrganName;
                }
            }
            return m;
        }

        /// <summary>
        /// ChaXun_SchoolProject 与 ChaXun_SchoolProjectA 的查询
        /// </summary>
        private static string UserProjects(Request req, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type)
        {
            user caller = req.RequireCaller();
            ProjectAttributes_ChaXun attr = req.Json<ProjectAttributes_ChaXun>(strattribute_Encode) ?? new ProjectAttributes_ChaXun();
            string organID = caller.OrganID;
            if (!string.IsNullOrEmpty(attr.studentName))
            {
                string studentOrgan = Db.ScalarString("SELECT OrganID FROM users WHERE RoleID='r004' AND (UserLogin=@s OR IDnumber=@s)", new { s = attr.studentName.Trim() });
                if (!string.IsNullOrEmpty(studentOrgan))
                    organID = studentOrgan;
            }
            List<organization> organs = AllOrgans();
            IEnumerable<ProjectRow> rows;
            if (type == "2")
            {
                HashSet<string> subtree = OrganSubtree(organs, organID);
                rows = AllProjects().Where(p => subtree.Contains(p.OrganID) && p.OrgTypeID != "Code14");
            }
            else
            {
                List<string> chain = OrganChain(organs, organID);
                rows = AllProjects().Where(p => chain.Contains(p.OrganID));
            }
            List<ProjectViewModel> list = rows.Select(p => ToViewModel(p, organs)).ToList();
            return Json(Db.PageOf(list, req.Int(e_maxQueryNum, -1), req.Int(e_pageIndex, -1)));
        }

        /// <summary>
        /// 特色项目管理的一页（没有项目时为空字符串）
        /// </summary>
        private static string SchoolProjectPage(Request req, ProjectAttributes_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            user caller = req.RequireCaller();
            List<organization> organs = AllOrgans();
            string scope = !string.IsNullOrEmpty(attr.SchoolID) && attr.SchoolID != "-1" ? attr.SchoolID
                : !string.IsNullOrEmpty(attr.CountyID) && attr.CountyID != "-1" ? attr.CountyID
                : CityProjectRoles.Contains(caller.RoleID) ? null : caller.OrganID;
            IEnumerable<ProjectRow> rows = AllProjects();
            if (scope != null)
            {
                HashSet<string> visible = OrganSubtree(organs, scope);
                visible.UnionWith(OrganChain(organs, scope));
                rows = rows.Where(p => visible.Contains(p.OrganID));
            }
            string name = (attr.ProgectName ?? "").Trim();
            if (name.Length > 0)
                rows = rows.Where(p => p.ProjectName.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
            List<ProjectViewModel> list = rows.Select(p =>
            {
                ProjectViewModel m = ToViewModel(p, organs);
                m.State = "NoChecked";
                m.Operate = "修改";
                return m;
            }).ToList();
            list = Db.PageOf(list, maxQueryNum, pageIndex);
            return list.Count == 0 ? "" : Json(list);
        }

        /// <summary>
        /// 一个项目内容的一页（没有内容时为空字符串）
        /// </summary>
        private static string AttributePage(string projectID, int maxQueryNum, int pageIndex)
        {
            if (string.IsNullOrEmpty(projectID))
                throw new ServiceError("请选择项目");
            List<organization> organs = AllOrgans();
            ProjectRow p = AllProjects().FirstOrDefault(x => x.ProjectID == projectID);
            if (p == null)
                throw new ServiceError("项目不存在，请刷新后重试");
            ProjectViewModel names = ToViewModel(p, organs);
            int pageCount, dataCount;
            List<SchoolProjectAttributesViewModel> list = Db.Page<SchoolProjectAttributesViewModel>(
                @"SELECT AttributeID, ProjectID, AttributeName, AttributeType, AttributeValueType, AttributeValueRange, AttributeValueIFNull,
                         DataSource, TiShi, IFExistInfo
                  FROM projectattribute WHERE ProjectID=@ProjectID ORDER BY OrderNum, AttributeID",
                new { ProjectID = projectID }, maxQueryNum, pageIndex, out pageCount, out dataCount);
            foreach (SchoolProjectAttributesViewModel m in list)
            {
                m.ProjectName = p.ProjectName;
                m.OrganID = p.OrganID;
                m.OrganType = p.OrgTypeID;
                m.CountyID = names.CountyID;
                m.CountyName = names.CountyName;
                m.SchoolID = names.SchoolID;
                m.SchoolName = names.SchoolName;
                m.State = "NoChecked";
                m.Operate = "修改";
            }
            return list.Count == 0 ? "" : Json(list);
        }

        #endregion
    }
}
