// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 项目评价中的查询与导出：按学生查询与导出（学生列表、一个学生各项目的评价结果、一个项目的星级），
    /// 按项目信息查询与导出（项目下拉、一个项目在各学生的录入信息、导出）。只统计已提交的记录。
    /// </summary>
    public partial class FenrotiaService
    {
        #region 按学生查询与导出

        /// <summary>
        /// 按学生查询的初始信息（StuQueryAndOutInfoAttribute）：教师为其有权限的班级与项目权限（没有权限时权限列表为 null），
        /// 学校管理员为本校全部班级，家长为孩子的班级；班级写作 "2024级1班"，学段为这些班级的学段
        /// </summary>
        public string ChaXun_StuQueryAndOutInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string UserLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                StuQueryAndOutInfoAttribute info = new StuQueryAndOutInfoAttribute
                {
                    classList = new List<string>(),
                    phaseList = new List<studyingphase>(),
                    teaPermissonList = new List<teacherPermission>()
                };
                List<string> phaseIDs = new List<string>();
                if (caller.RoleID == "r003")
                {
                    List<teacherPermission> permissions = Db.List<teacherPermission>(
                        "SELECT Grade, Class, ProjectID FROM teacherpermission WHERE UserLogin=@UserLogin ORDER BY Grade DESC, length(Class), Class, ProjectID",
                        new { caller.UserLogin });
                    info.teaPermissonList = permissions.Count == 0 ? null : permissions;
                    foreach (teacherPermission p in permissions)
                    {
                        string name = TongJiShuJu.GradeKey(p.Grade) + "级" + TongJiShuJu.ClassKey(p.Class) + "班";
                        if (!info.classList.Contains(name))
                            info.classList.Add(name);
                    }
                    phaseIDs.AddRange(SchoolClasses(caller.OrganID).Where(c => info.classList.Contains(c.Key)).Select(c => c.Value));
                    phaseIDs.Add(caller.SectionID);
                }
                else if (caller.RoleID == "r007")
                {
                    foreach (KeyValuePair<string, string> c in SchoolClasses(caller.OrganID))
                    {
                        info.classList.Add(c.Key);
                        phaseIDs.Add(c.Value);
                    }
                    phaseIDs.Add(caller.SectionID);
                }
                else if (caller.RoleID == "r005")
                {
                    foreach (TjUser child in ChildrenOf(caller))
                    {
                        string name = child.GradeName + child.ClassName;
                        if (!info.classList.Contains(name))
                            info.classList.Add(name);
                        phaseIDs.Add(child.PhaseID);
                    }
                }
                else
                {
                    throw new ServiceError("当前角色不能按学生查询");
                }
                foreach (studyingphase p in Db.List<studyingphase>("SELECT PhaseID, PhaseName FROM studyingphase ORDER BY PhaseID"))
                {
                    if (phaseIDs.Contains(p.PhaseID))
                        info.phaseList.Add(p);
                }
                return Json(info);
            });
        }

        /// <summary>
        /// 按学生查询：所选学段、班级、学年学期的学生，每人一行（姓名、学籍号、学段、班级、学年、学期、登录名、
        /// 评价情况、该学期的一条已提交记录的编号），按姓名或学籍号排序、分页：List&lt;StuEvaluationResultViewModel&gt;；
        /// 没有学生时回答空字符串
        /// </summary>
        public string ChaXun_StuEvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                StuEvaluationResult_ChaXun attr = req.Json<StuEvaluationResult_ChaXun>(strattributes) ?? new StuEvaluationResult_ChaXun();
                user caller = req.RequireCaller();
                string studyYear = attr.StartYear + "-" + attr.EndYear;
                string term = studyYear + "学年 " + attr.Term;

                // 班级 "2024级1班"：年级为“级”之前，班级为之后
                string cls = attr.Class ?? "";
                int at = cls.IndexOf('级');
                string grade = at > 0 ? cls.Substring(0, at) : "";
                string classKey = at > 0 ? TongJiShuJu.ClassKey(cls.Substring(at + 1)) : "";

                List<teacherPermission> permissions = null;
                IEnumerable<TjUser> students;
                if (caller.RoleID == "r005")
                {
                    students = ChildrenOf(caller);
                }
                else
                {
                    string school = caller.OrganID;
                    students = TongJiShuJu.Users("r004").Where(s => s.SchoolID == school);
                    if (caller.RoleID == "r003")
                    {
                        permissions = Db.List<teacherPermission>("SELECT Grade, Class, ProjectID FROM teacherpermission WHERE UserLogin=@UserLogin",
                            new { caller.UserLogin })
                            .Where(p => TongJiShuJu.GradeKey(p.Grade) == grade && TongJiShuJu.ClassKey(p.Class) == classKey).ToList();
                        if (permissions.Count == 0)
                            return "";
                    }
                }
                students = students.Where(s => s.Grade == grade && s.ClassKey == classKey);
                if (!TongJiShuJu.IsAll(attr.PhaseName))
                    students = students.Where(s => s.PhaseName == attr.PhaseName);
                if (!TongJiShuJu.IsAll(attr.StuNo))
                    students = students.Where(s => (s.StuNo ?? "").Contains(attr.StuNo.Trim()));
                if (!TongJiShuJu.IsAll(attr.stuName))
                    students = students.Where(s => (s.Name ?? "").Contains(attr.stuName.Trim()));
                students = attr.OrderBy == "按学籍号"
                    ? students.OrderBy(s => s.StuNo ?? "", StringComparer.Ordinal)
                    : students.OrderBy(s => s.Name ?? "", StringComparer.Ordinal).ThenBy(s => s.StuNo ?? "", StringComparer.Ordinal);

                List<TjRecord> records = TongJiShuJu.Records(term, null).Where(r => r.State == TongJiShuJu.Submitted).ToList();
                if (permissions != null)
                {
                    // 教师只看被分配的项目
                    HashSet<string> allowed = new HashSet<string>(permissions.Select(p => p.ProjectID));
                    records = records.Where(r => allowed.Contains(r.ProjectID)).ToList();
                }
                HashSet<string> judged = new HashSet<string>(TongJiShuJu.Results(records.Select(r => r.RecordID))
                    .Where(r => TongJiShuJu.StarName(r.JudgeResult) != null).Select(r => r.RecordID));

                List<StuEvaluationResultViewModel> rows = new List<StuEvaluationResultViewModel>();
                foreach (TjUser s in students)
                {
                    List<TjRecord> own = records.Where(r => r.UserLogin == s.UserLogin).OrderBy(r => r.ProjectID, StringComparer.Ordinal).ToList();
                    int done = own.Count(r => judged.Contains(r.RecordID));
                    rows.Add(new StuEvaluationResultViewModel
                    {
                        StudentName = s.Name,
                        StuNo = s.StuNo,
                        PhaseName = s.PhaseName,
                        StudentClass = s.GradeName + s.ClassName,
                        StudyYear = studyYear,
                        Term = attr.Term,
                        stuUserLogin = s.UserLogin,
                        JudgeResult = own.Count == 0 ? "未录入" : done == 0 ? "未评价" : done < own.Count ? "部分评价（" + done + "/" + own.Count + "）" : "已评价",
                        RecordID = own.Count == 0 ? "" : own[0].RecordID
                    });
                }
                if (rows.Count == 0)
                    return "";
                return Json(Db.PageOf(rows, req.Int(strMaxQueryNum_Encode, -1), req.Int(strPageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 一个学生在一个学期（由 recordID 的记录定；没有记录时该学期各项目都未录入）各项目的评价结果：
        /// List&lt;EvaluationDetails&gt;（ProjectID、ProjectName、RecordID、UserLogin、EvaResult 一星/二星/三星/无星、未评价、未录入）。
        /// 星级取查看人自己的评价，没有时取教师的，再没有时取最后一次评价
        /// </summary>
        public string ChaXun_AllEvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string stuUserLogin_encode, string JudgerUserLogin_encode, string stuNo_Encode, string recordID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string student = req.Text(stuUserLogin_encode);
                string judger = req.Text(JudgerUserLogin_encode);
                string recordID = req.Text(recordID_Encode);
                string school = Db.ScalarString("SELECT OrganID FROM users WHERE UserLogin=@UserLogin AND RoleID='r004'", new { UserLogin = student ?? "" });
                if (school == null)
                    throw new ServiceError("学生不存在");
                string term = string.IsNullOrEmpty(recordID) ? null
                    : Db.ScalarString("SELECT Term FROM record WHERE RecordID=@RecordID AND UserLogin=@UserLogin", new { RecordID = recordID, UserLogin = student });
                List<TjRecord> records = term == null ? new List<TjRecord>()
                    : TongJiShuJu.Records(term, null).Where(r => r.UserLogin == student && r.State == TongJiShuJu.Submitted).ToList();
                List<TjResult> results = TongJiShuJu.Results(records.Select(r => r.RecordID));

                List<EvaluationDetails> list = new List<EvaluationDetails>();
                foreach (project p in TongJiShuJu.Projects(school))
                {
                    TjRecord record = records.FirstOrDefault(r => r.ProjectID == p.ProjectID);
                    list.Add(new EvaluationDetails
                    {
                        ProjectID = p.ProjectID,
                        ProjectName = p.ProjectName,
                        RecordID = record == null ? "" : record.RecordID,
                        UserLogin = student,
                        EvaResult = record == null ? "未录入" : ShownStar(results.Where(r => r.RecordID == record.RecordID).ToList(), judger) ?? "未评价"
                    });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 一个项目记录的星级（详情页）：result{Judger, ProjectID, RecordID, JudgerRoleID}，
        /// 回答 "一星"/"二星"/"三星"，没有评价时 "无星"。星级取法同 ChaXun_AllEvaluationResult
        /// </summary>
        public string ChaXun_Star_OneProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                result attr = req.Json<result>(strattribute_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.RecordID))
                    throw new ServiceError("缺少记录编号");
                List<TjResult> results = TongJiShuJu.Results(new[] { attr.RecordID });
                return ShownStar(results, string.IsNullOrEmpty(attr.Judger) ? req.UserLogin : attr.Judger) ?? "无星";
            });
        }

        /// <summary>
        /// 显示的星级：查看人自己的评价，否则教师的，否则最后一次；都没有（或不是星级）时为 null
        /// </summary>
        private static string ShownStar(List<TjResult> results, string viewer)
        {
            List<TjResult> stars = results.Where(r => TongJiShuJu.StarName(r.JudgeResult) != null).ToList();
            TjResult chosen = stars.LastOrDefault(r => r.Judger == viewer)
                ?? stars.LastOrDefault(r => r.JudgerRoleID == "r003")
                ?? stars.LastOrDefault();
            return chosen == null ? null : TongJiShuJu.StarName(chosen.JudgeResult);
        }

        /// <summary>
        /// 学校的班级："2024级1班" → 学段编号
        /// </summary>
        private static List<KeyValuePair<string, string>> SchoolClasses(string schoolID)
        {
            return Db.Table("SELECT GradeName, ClassName, PhaseID FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC, length(ClassName), ClassName",
                    new { OrganID = schoolID ?? "" }).Rows.Cast<System.Data.DataRow>()
                .Select(c => new KeyValuePair<string, string>(
                    TongJiShuJu.GradeKey(Convert.ToString(c["GradeName"])) + "级" + TongJiShuJu.ClassKey(Convert.ToString(c["ClassName"])) + "班",
                    Convert.ToString(c["PhaseID"])))
                .ToList();
        }

        /// <summary>
        /// 家长绑定的孩子（parentbind 与账号的 IDnumber1/IDnumber2 中的学籍号）
        /// </summary>
        private static List<TjUser> ChildrenOf(user parent)
        {
            HashSet<string> numbers = new HashSet<string>(Db.List<user>("SELECT StuNo AS IDnumber FROM parentbind WHERE ParUserLogin=@UserLogin",
                new { parent.UserLogin }).Select(b => b.IDnumber));
            if (!string.IsNullOrEmpty(parent.IDnumber1)) numbers.Add(parent.IDnumber1);
            if (!string.IsNullOrEmpty(parent.IDnumber2)) numbers.Add(parent.IDnumber2);
            return TongJiShuJu.Users("r004").Where(s => s.StuNo != null && numbers.Contains(s.StuNo)).ToList();
        }

        #endregion

        #region 按项目信息查询与导出

        /// <summary>
        /// 按项目信息查询的项目下拉：启用的市级项目，学校管理员和教师另加本校的特色项目：List&lt;project&gt;
        /// </summary>
        public string ProjectList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                return Json(TongJiShuJu.Projects(caller.RoleID == "r007" || caller.RoleID == "r003" ? caller.OrganID : null));
            });
        }

        /// <summary>
        /// 按项目信息查询：一个项目、一个学期在范围内学生的记录（已提交为“已录入”，草稿为“录入中”），
        /// 每条记录一行，录入内容为“名称：值；…”，分页：List&lt;RecordNumByProjectDetailViewModel&gt;
        /// </summary>
        public string Result_Query(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(strattribute) ?? new RecordNumAttribute();
                List<RecordNumByProjectDetailViewModel> rows = ProjectRecordRows(req.RequireCaller(), attr);
                return rows.Count == 0 ? "" : Json(Db.PageOf(rows, req.Int(maxQueryNum_Encode, -1), req.Int(pageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 按项目信息导出：查询的全部行写成 xlsx；IFOutput（不编码）为“是”时另附这些记录的附件列表。
        /// 回答文件的服务器路径（相对交换目录，"\" 分隔），或 "服务器路径#&lt;List&lt;projectannexModel&gt; 的 JSON&gt;"
        /// </summary>
        public string DaoChu_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string IFOutput)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordNumAttribute attr = req.Json<RecordNumAttribute>(strattributes_Encode) ?? new RecordNumAttribute();
                user caller = req.RequireCaller();
                List<RecordNumByProjectDetailViewModel> rows = ProjectRecordRows(caller, attr);
                if (rows.Count == 0)
                    throw new ServiceError("当前没有要进行导出的数据");
                string projectName = rows[0].ProjectName;
                DaoChuWenJian file;
                try
                {
                    file = DaoChuWenJian.Write("项目信息" + projectName, new List<string> { "区县名称", "学校名称", "年级", "班级", "学籍号", "姓名", "项目类型", "学期", "录入状态", "录入内容" },
                        rows.Select(r => new List<string> { r.CountyName, r.SchoolName, r.GradeName, r.ClassName, r.StuNo, r.Name, r.ProjectName, r.Term, r.State, r.RecordContent }));
                }
                catch (ServiceError ex)
                {
                    throw new ServiceError(ex.Message.StartsWith("XinXi") ? ex.Message.Substring("XinXi".Length) : ex.Message);
                }
                if (IFOutput != "是")
                    return file.PathReply;

                Dictionary<string, string> names = rows.GroupBy(r => r.StuNo ?? "").ToDictionary(g => g.Key, g => g.First().Name);
                List<TjUser> students = TongJiShuJu.Users("r004").Where(s => s.StuNo != null && names.ContainsKey(s.StuNo)).ToList();
                Dictionary<string, string> studentNames = students.ToDictionary(s => s.UserLogin, s => s.Name);
                List<projectannexModel> annexes = new List<projectannexModel>();
                foreach (projectannex a in Db.List<projectannex>(
                    "SELECT ProjectID, UserLogin, FileName, Term, FileType, FileLength, FileUrlPath FROM projectannex WHERE ProjectID=@ProjectID AND Term=@Term ORDER BY UserLogin, AnnexID",
                    new { attr.ProjectID, Term = attr.Term ?? "" }))
                {
                    if (!studentNames.ContainsKey(a.UserLogin) || string.IsNullOrEmpty(a.FileUrlPath))
                        continue;
                    annexes.Add(new projectannexModel
                    {
                        StuName = studentNames[a.UserLogin],
                        UserLogin = a.UserLogin,
                        ProjectID = a.ProjectID,
                        ProjectName = projectName,
                        Term = a.Term,
                        FileName = Path.GetFileNameWithoutExtension(a.FileName),
                        FileType = Path.GetExtension(a.FileName),
                        FileLength = a.FileLength,
                        FileUrlPath = a.FileUrlPath
                    });
                }
                return annexes.Count == 0 ? file.PathReply : file.PathReply + "#" + Json(annexes);
            });
        }

        /// <summary>
        /// 一个项目、一个学期范围内学生的记录，按区县、学校、年级、班级、学籍号排序
        /// </summary>
        private static List<RecordNumByProjectDetailViewModel> ProjectRecordRows(user caller, RecordNumAttribute attr)
        {
            if (TongJiShuJu.IsAll(attr.ProjectID))
                throw new ServiceError("请选择项目类型");
            string projectName = TongJiShuJu.ProjectName(attr.ProjectID);
            Dictionary<string, TjRecord> records = TongJiShuJu.Records(attr.Term, attr.ProjectID).ToDictionary(r => r.UserLogin);
            List<TjUser> students = TongJiShuJu.Users("r004")
                .Where(s => records.ContainsKey(s.UserLogin))
                .Where(TongJiDanWei.Scope(caller, attr.CountyID, attr.SchoolID, attr.Grade, attr.Class)).ToList();

            // 各记录的内容：“名称：值”按项目内容的顺序以“；”连接
            Dictionary<string, List<string>> contents = new Dictionary<string, List<string>>();
            foreach (System.Data.DataRow row in Db.Table(
                @"SELECT v.RecordID, a.AttributeName, v.AttributeValue FROM recordattributevalue v
                  JOIN record r ON r.RecordID = v.RecordID
                  JOIN projectattribute a ON a.AttributeID = v.AttributeID
                  WHERE r.ProjectID=@ProjectID AND r.Term=@Term ORDER BY a.OrderNum, a.AttributeID",
                new { attr.ProjectID, Term = attr.Term ?? "" }).Rows)
            {
                string id = Convert.ToString(row["RecordID"]);
                if (!contents.ContainsKey(id))
                    contents[id] = new List<string>();
                contents[id].Add(Convert.ToString(row["AttributeName"]) + "：" + Convert.ToString(row["AttributeValue"]));
            }

            List<RecordNumByProjectDetailViewModel> rows = new List<RecordNumByProjectDetailViewModel>();
            foreach (TjUser s in TongJiShuJu.Ordered(students))
            {
                TjRecord r = records[s.UserLogin];
                List<string> content;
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
                    Term = r.Term,
                    State = r.State == TongJiShuJu.Submitted ? "已录入" : "录入中",
                    RecordContent = contents.TryGetValue(r.RecordID, out content) ? string.Join("；", content) : ""
                });
            }
            return rows;
        }

        #endregion
    }
}
