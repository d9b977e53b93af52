// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 项目评价：学生自评、同学互评、教师评价、社会评价（第三方机构）、家长评价、批量评价，以及评价结果的清空、退回与导出。
    /// 评价结果在共享表 result 中（一条记录、一个评价人一条；JudgeResult 为 Code17/Code18/Code19，JudgerRoleID 为评价人的角色），
    /// 被评价的是共享表 record 中已提交（State '已提交'）的记录。
    /// 评价页面把“当前学生本学期的第一条记录”的编号用于各个项目（见 StudentEvaluationNew 等的 recordID），
    /// 所以这里凡是带 RecordID 与 ProjectID 的请求，都取“该记录的学生、该学期、这个项目”的那条记录（ResolveRecord）。
    /// </summary>
    public partial class FenrotiaService
    {
        private const string StateSubmitted = "已提交";
        private const string StateDraft = "录入中";

        /// <summary>
        /// 同时进行的导出数（ChaXun_DaoChuState 据此判断能否导出）
        /// </summary>
        private static int runningExports;
        private const int MaxRunningExports = 3;

        #region 评价

        /// <summary>
        /// 保存一个评价：result{Judger（须为调用者）, ProjectID, RecordID, JudgeResult Code17/Code18/Code19，"0" 为撤销}。
        /// 评价人的角色决定规则：学生评自己的记录（自评）或同班同学的记录（互评，须先有教师评价，每学期只能评一位同学）；
        /// 学校管理员在同学互评页评本校的学生（规则同互评）；
        /// 教师按教师权限评价；第三方机构按机构权限评价（须先有教师评价）；家长评价绑定的孩子。成功返回 "评价成功"。
        /// </summary>
        public string XinJian_Result(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                result attr = req.Json<result>(strattribute_Encode);
                if (attr == null)
                    throw new ServiceError("参数不完整");
                if (!string.IsNullOrEmpty(attr.Judger) && attr.Judger != caller.UserLogin)
                    throw new ServiceError("只能以本人的身份进行评价");
                string code = attr.JudgeResult ?? "";
                if (code != "0" && StarName(code) == null)
                    throw new ServiceError("请选择评价星级");

                EvalRecord rec = ResolveRecord(attr.RecordID, attr.ProjectID);
                if (rec == null || rec.State != StateSubmitted)
                    throw new ServiceError("当前项目信息未录入，不能进行评价");

                Db.InTransaction(s => SaveResult(s, caller, rec, code));
                return code == "0" ? "撤销成功" : "评价成功";
            });
        }

        /// <summary>
        /// 一个评价人对一个项目的评价：result{Judger, ProjectID, RecordID}，回答 "一星"/"二星"/"三星"，没有评价或没有记录时 "无星"
        /// </summary>
        public string ChaXun_Result_OneProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                result attr = req.Json<result>(strattribute_Encode) ?? new result();
                string judger = string.IsNullOrEmpty(attr.Judger) ? caller.UserLogin : attr.Judger;
                EvalRecord rec = ResolveRecord(attr.RecordID, attr.ProjectID);
                if (rec == null)
                    return "无星";
                string code = Db.ScalarString("SELECT JudgeResult FROM result WHERE RecordID=@RecordID AND Judger=@Judger",
                    new { rec.RecordID, Judger = judger });
                return StarName(code) ?? "无星";
            });
        }

        /// <summary>
        /// 学生本学期各项目的评价状态（学生自评）：该学生每条已提交的记录一项 ProjectViewModel{ProjectID, ProjectName, RecordID,
        /// FinishState "已评价"（评价人已评）/"未评价"}，按项目排序。没有提交记录的项目不在其中。
        /// </summary>
        public string ChaXun_ProjectPingJiaState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentUserLogin_Encode, string JudgeUserLogin_Encode, string term_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                return Json(PingJiaState(req.Text(StudentUserLogin_Encode), req.Text(JudgeUserLogin_Encode), req.Text(term_Encode)));
            });
        }

        /// <summary>
        /// 同学互评时被评同学本学期各项目的评价状态，与 ChaXun_ProjectPingJiaState 相同（评价人为 strJudger）
        /// </summary>
        public string ChaXun_ProjectPingJiaState_Classmate(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentUserLogin, string term, string strJudger)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                return Json(PingJiaState(req.Text(StudentUserLogin), req.Text(strJudger), req.Text(term)));
            });
        }

        /// <summary>
        /// 家长评价的项目列表：EvaluationAttributes{Userlogin 孩子, Term, StudentClass, Function}，评价人为调用者（须绑定该孩子）。
        /// 孩子的全部启用项目（市级项目与本校特色项目）各一项 ProjectViewModel{ProjectID, ProjectName, RecordID,
        /// FinishState "已评价"/"未评价"/"未录入"（本学期没有已提交的记录）}。
        /// </summary>
        public string ChaXun_EvaluationList(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                EvaluationAttributes attr = req.Json<EvaluationAttributes>(strattribute_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.Userlogin) || string.IsNullOrEmpty(attr.Term))
                    throw new ServiceError("参数不完整");
                user child = Db.First<user>("SELECT * FROM users WHERE UserLogin=@Userlogin AND RoleID='r004'", new { attr.Userlogin });
                if (child == null)
                    throw new ServiceError("学生不存在");
                if (caller.RoleID == "r005" && !IsParentOf(caller, child))
                    throw new ServiceError("您没有绑定该学生");

                List<ProjectViewModel> list = Db.List<ProjectViewModel>(
                    @"SELECT p.ProjectID, p.ProjectName, r.RecordID,
                             CASE WHEN r.RecordID IS NULL THEN '未录入'
                                  WHEN EXISTS (SELECT 1 FROM result j WHERE j.RecordID=r.RecordID AND j.Judger=@Judger) THEN '已评价'
                                  ELSE '未评价' END AS FinishState
                      FROM project p
                      LEFT JOIN record r ON r.ProjectID=p.ProjectID AND r.UserLogin=@UserLogin AND r.Term=@Term AND r.State=@State
                      WHERE p.State='启用' AND (p.OrganID='Org100001' OR p.OrganID=@OrganID)
                      ORDER BY CASE WHEN p.OrganID='Org100001' THEN 0 ELSE 1 END, p.ProjectID",
                    new { Judger = caller.UserLogin, child.UserLogin, attr.Term, State = StateSubmitted, OrganID = child.OrganID ?? "" });
                return Json(list);
            });
        }

        /// <summary>
        /// 记录是否已有教师评价：StuEvaluationResult_Check{RecordID, ProjectID}。有教师（r003）的评价时回答 "OK"，
        /// 否则 "未评价"（没有已提交的记录时 "未录入"）。同学互评与社会评价要先有教师评价。
        /// </summary>
        public string Check_StuRecordJudge(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                StuEvaluationResult_Check attr = req.Json<StuEvaluationResult_Check>(strattribute_Encode) ?? new StuEvaluationResult_Check();
                EvalRecord rec = ResolveRecord(attr.RecordID, attr.ProjectID);
                if (rec == null || rec.State != StateSubmitted)
                    return "未录入";
                return HasTeacherResult(null, rec.RecordID) ? "OK" : "未评价";
            });
        }

        /// <summary>
        /// 同学互评：评价人本学期是否已经评价过一位同学（一学期只能评一位）。回答 "是"/"否"。JudgerPhase 为评价人的学段。
        /// </summary>
        public string PingJiaSituation_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string JudgeUserLogin_Encode, string JuderTerm_Encode, string JudgerPhase_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string judger = req.Text(JudgeUserLogin_Encode);
                string term = req.Text(JuderTerm_Encode);
                return ClassmateJudged(null, judger, term).Count > 0 ? "是" : "否";
            });
        }

        /// <summary>
        /// 查看同学互评：一位学生在某学期得到的同学评价（含学校管理员在互评页的评价） List&lt;JudgeModel&gt;（项目、评价人、星级、时间）。
        /// result.Judger 不为空时只列这位评价人的评价；result.JudgeTime 是表格行的状态（此处不用）。没有时为空列表。
        /// </summary>
        public string Result_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string StudentUserLogin, string term)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                result attr = req.Json<result>(strattribute_Encode) ?? new result();
                string student = req.Text(StudentUserLogin);
                string termText = req.Text(term);
                List<JudgeModel> list = Db.List<JudgeModel>(
                    @"SELECT r.ProjectID, p.ProjectName, j.Judger, u.Name AS JudgerName, c.CodeName AS JudgeResult, j.JudgeTime
                      FROM result j
                      JOIN record r ON r.RecordID=j.RecordID
                      LEFT JOIN project p ON p.ProjectID=r.ProjectID
                      LEFT JOIN users u ON u.UserLogin=j.Judger
                      LEFT JOIN codetable c ON c.CodeID=j.JudgeResult
                      WHERE r.UserLogin=@Student AND r.Term=@Term AND j.JudgerRoleID IN ('r004','r007') AND j.Judger<>r.UserLogin
                        AND (@Judger='' OR j.Judger=@Judger)
                      ORDER BY r.ProjectID, j.JudgeTime",
                    new { Student = student ?? "", Term = termText ?? "", Judger = attr.Judger ?? "" });
                return Json(list);
            });
        }

        /// <summary>
        /// 清空同学互评：List&lt;result&gt;{RecordID, Judger}。删除评价人对该记录的学生在该学期的全部评价。
        /// 学校管理员（r007）清空本校学生得到的同学评价（评价人为 Judger），其他角色只能清空本人的评价。
        /// </summary>
        public string Result_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<result> list = req.Json<List<result>>(strattribute_Encode);
                if (list == null || list.Count == 0)
                    throw new ServiceError("未选中记录,请选中后重试");
                bool school = caller.RoleID == "r007";
                if (!school && list.Any(x => x != null && !string.IsNullOrEmpty(x.Judger) && x.Judger != caller.UserLogin))
                    throw new ServiceError("当前记录的评价非本人录入,无法清空");
                Db.InTransaction(s =>
                {
                    foreach (result item in list.Where(x => x != null))
                    {
                        EvalRecord rec = s.First<EvalRecord>("SELECT * FROM record WHERE RecordID=@RecordID", new { item.RecordID });
                        if (rec == null)
                            continue;
                        if (school && s.ScalarLong("SELECT count(*) FROM users WHERE UserLogin=@UserLogin AND OrganID=@OrganID", new { rec.UserLogin, caller.OrganID }) == 0)
                            throw new ServiceError("只能清空本校学生的评价");
                        s.Execute(@"DELETE FROM result WHERE Judger=@Judger
                                    AND RecordID IN (SELECT RecordID FROM record WHERE UserLogin=@UserLogin AND Term=@Term)",
                            new { Judger = school ? item.Judger : caller.UserLogin, rec.UserLogin, rec.Term });
                    }
                });
                return "清空成功";
            });
        }

        #endregion

        #region 教师评价、社会评价

        /// <summary>
        /// 教师评价 / 社会评价的学生记录：TeacherEvaluationAttr_ChaXun{ProjectID, SchoolID, Class "2024级1班", StartYear, EndYear, Term,
        /// StuNo、stuName（"全部" 为不限）, EvaluationState（全部/已评价/未评价）, OrderBy（按学生姓名/按学籍号/按学年/按评价状态）}。
        /// 调用者须对该校该班该项目有教师权限（r003）或第三方机构权限（r008）。该班学生在该学期已提交的记录，每条一行，
        /// 评价状态与结果是调用者这一角色的评价（“已被其他教师/机构评价”时评价人不是调用者）。没有数据时回答空字符串。
        /// </summary>
        public string ChaXun_TeaEvaluation(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes, string strMaxQueryNum_Encode, string strPageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                TeacherEvaluationAttr_ChaXun attr = req.Json<TeacherEvaluationAttr_ChaXun>(strattributes);
                if (attr == null || string.IsNullOrEmpty(attr.ProjectID) || string.IsNullOrEmpty(attr.Class))
                    throw new ServiceError("请选择班级和项目");
                int maxQueryNum = req.Int(strMaxQueryNum_Encode, -1);
                int pageIndex = req.Int(strPageIndex_Encode, 1);

                string grade, cls;
                if (!SplitClass(attr.Class, out grade, out cls))
                    throw new ServiceError("班级信息不正确");
                string schoolID = string.IsNullOrEmpty(attr.SchoolID) ? caller.OrganID : attr.SchoolID;
                if (!HasPermission(null, caller, attr.ProjectID, schoolID, grade, cls))
                    throw new ServiceError("您没有该班级该项目的评价权限");

                string studyYear = attr.StartYear + "-" + attr.EndYear;
                string term = studyYear + "学年 " + attr.Term;
                string orderBy;
                switch (attr.OrderBy)
                {
                    case "按学籍号": orderBy = "StuNo"; break;
                    case "按学年": orderBy = "StudyYear"; break;
                    case "按评价状态": orderBy = "EvaluationState"; break;
                    default: orderBy = "StudentName"; break;
                }
                orderBy += attr.IFDescending ? " DESC" : "";

                string sql = @"SELECT * FROM (
                      SELECT u.Name AS StudentName, u.IDnumber AS StuNo, sp.PhaseName, @ClassText AS StudentClass,
                             @StudyYear AS StudyYear, @TermName AS Term, u.UserLogin AS stuUserLogin, r.RecordID,
                             j.Judger AS JudgerUserLogin, c.CodeName AS JudgeResult,
                             CASE WHEN j.Judger IS NULL THEN '未评价' ELSE '已评价' END AS EvaluationState
                      FROM record r
                      JOIN users u ON u.UserLogin=r.UserLogin
                      LEFT JOIN studyingphase sp ON sp.PhaseID=u.SectionID
                      LEFT JOIN result j ON j.RecordID=r.RecordID AND j.JudgerRoleID=@RoleID
                           AND j.Judger=(SELECT j2.Judger FROM result j2 WHERE j2.RecordID=r.RecordID AND j2.JudgerRoleID=@RoleID
                                         ORDER BY CASE WHEN j2.Judger=@Caller THEN 0 ELSE 1 END, j2.JudgeTime LIMIT 1)
                      LEFT JOIN codetable c ON c.CodeID=j.JudgeResult
                      WHERE r.ProjectID=@ProjectID AND r.Term=@Term AND r.State=@State
                        AND u.RoleID='r004' AND u.OrganID=@SchoolID AND u.Grade=@Grade AND u.Class=@Class
                        AND (@StuNo='' OR u.IDnumber LIKE '%' || @StuNo || '%')
                        AND (@StuName='' OR u.Name LIKE '%' || @StuName || '%'))
                    WHERE (@EvaluationState='' OR EvaluationState=@EvaluationState)
                    ORDER BY " + orderBy + ", StuNo";
                Dictionary<string, object> args = new Dictionary<string, object>
                {
                    { "ClassText", grade + cls }, { "StudyYear", studyYear }, { "TermName", attr.Term ?? "" },
                    { "RoleID", caller.RoleID }, { "Caller", caller.UserLogin }, { "ProjectID", attr.ProjectID }, { "Term", term },
                    { "State", StateSubmitted }, { "SchoolID", schoolID ?? "" },
                    { "Grade", grade.Substring(0, grade.Length - 1) }, { "Class", cls.Substring(0, cls.Length - 1) },
                    { "StuNo", AllAsEmpty(attr.StuNo) }, { "StuName", AllAsEmpty(attr.stuName) },
                    { "EvaluationState", AllAsEmpty(attr.EvaluationState) }
                };
                int pageCount, dataCount;
                List<TeaEvaluationViewModel> rows = Db.Page<TeaEvaluationViewModel>(sql, args, maxQueryNum, pageIndex, out pageCount, out dataCount);
                return rows.Count == 0 ? "" : Json(rows);
            });
        }

        /// <summary>
        /// 清空教师（机构）评价：List&lt;result&gt;{RecordID, Judger, ProjectID}，只能清空调用者本人的评价
        /// </summary>
        public string TeaResult_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<result> list = req.Json<List<result>>(strattribute_Encode);
                if (list == null || list.Count == 0)
                    throw new ServiceError("未选中记录,请选中后重试");
                if (list.Any(x => x != null && !string.IsNullOrEmpty(x.Judger) && x.Judger != caller.UserLogin))
                    throw new ServiceError("不是由您进行评价，不能清空评价结果");
                Db.InTransaction(s =>
                {
                    foreach (result item in list.Where(x => x != null))
                    {
                        s.Execute("DELETE FROM result WHERE RecordID=@RecordID AND Judger=@Judger", new { item.RecordID, Judger = caller.UserLogin });
                    }
                });
                return "清空成功";
            });
        }

        /// <summary>
        /// 退回记录（教师）：记录回到 “录入中”，学生须重新修改并提交；该记录的全部评价删除。回答 "退回成功"。
        /// </summary>
        public string BackToLuRu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID_Encode, string RecordID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                if (caller.RoleID != "r003")
                    throw new ServiceError("只有教师可以退回项目信息");
                EvalRecord rec = ResolveRecord(req.Text(RecordID_Encode), req.Text(ProjectID_Encode));
                if (rec == null || rec.State != StateSubmitted)
                    throw new ServiceError("当前项目信息未提交，不能进行退回");
                user student = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { rec.UserLogin });
                if (student == null || !HasPermission(null, caller, rec.ProjectID, student.OrganID, student.Grade + "级", student.Class + "班"))
                    throw new ServiceError("您没有该学生该项目的权限");
                Db.InTransaction(s =>
                {
                    s.Execute("UPDATE record SET State=@State, SubmitTime=NULL WHERE RecordID=@RecordID", new { State = StateDraft, rec.RecordID });
                    s.Execute("DELETE FROM result WHERE RecordID=@RecordID", new { rec.RecordID });
                });
                return "退回成功";
            });
        }

        /// <summary>
        /// 调用者（教师或机构）对某项目、某校在某学年有权限的班级：List&lt;string&gt;（如 "2024级1班"），
        /// Grade_Encode 为学年的起始年（入学年级不晚于它的班级）。没有时回答空字符串。
        /// </summary>
        public string ChaXun_GradeClass(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string teaUserLogin_Encode, string ProjectID_Encode, string Grade_Encode, string OrgID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                string projectID = req.Text(ProjectID_Encode);
                string orgID = req.Text(OrgID_Encode);
                int startYear;
                int.TryParse(req.Text(Grade_Encode), out startYear);
                List<KeyValuePair<string, string>> pairs = PermissionClasses(caller, projectID, orgID);
                List<string> classes = pairs
                    .Where(p => startYear == 0 || GradeYear(p.Key) <= startYear)
                    .Select(p => p.Key + p.Value).Distinct().OrderBy(x => x, StringComparer.Ordinal).ToList();
                return classes.Count == 0 ? "" : Json(classes);
            });
        }

        #endregion

        #region 批量评价

        /// <summary>
        /// 批量评价（教师）：List&lt;StudentAddState_ChaXun&gt;（学生、项目、学期、记录编号）都评为 strResult（Code17/Code18/Code19）。
        /// 回答没有评成的学生 List&lt;ReturnStuInfoViewModel&gt;（未录入、已被其他教师评价、没有权限），全部成功时为空列表。
        /// </summary>
        public string XinJian_SameResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string strResult_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<StudentAddState_ChaXun> list = req.Json<List<StudentAddState_ChaXun>>(strList_Encode);
                string code = req.Text(strResult_Encode);
                if (list == null || list.Count == 0)
                    throw new ServiceError("请选择学生");
                if (StarName(code) == null)
                    throw new ServiceError("请选择评价星级");

                List<ReturnStuInfoViewModel> failed = new List<ReturnStuInfoViewModel>();
                Db.InTransaction(s =>
                {
                    foreach (StudentAddState_ChaXun item in list.Where(x => x != null))
                    {
                        EvalRecord rec = null;
                        if (!string.IsNullOrEmpty(item.RecordID))
                            rec = s.First<EvalRecord>("SELECT * FROM record WHERE RecordID=@RecordID", new { item.RecordID });
                        if (rec == null && !string.IsNullOrEmpty(item.TermID))
                            rec = s.First<EvalRecord>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                                new { item.ProjectID, UserLogin = item.stuUserLogin, Term = item.TermID });
                        string error = null;
                        if (rec == null || rec.State != StateSubmitted || rec.UserLogin != item.stuUserLogin)
                        {
                            error = "该学生未录入项目信息";
                        }
                        else
                        {
                            try
                            {
                                SaveResult(s, caller, rec, code);
                            }
                            catch (ServiceError ex)
                            {
                                error = ex.Message;
                            }
                        }
                        if (error != null)
                        {
                            failed.Add(new ReturnStuInfoViewModel
                            {
                                StuUserLogin = item.stuUserLogin,
                                StuName = item.StuName,
                                StuNo = item.StuNo,
                                Grade = item.Grade,
                                Class = item.Class,
                                errorinfo = error,
                                TotalInfo = item.StuName + "（" + item.StuNo + "）" + item.ProjectName + "：" + error
                            });
                        }
                    }
                });
                return Json(failed);
            });
        }

        #endregion

        #region 导出

        /// <summary>
        /// 现在能否导出评价结果：能时回答空字符串，否则回答原因（同时进行的导出过多）
        /// </summary>
        public string ChaXun_DaoChuState()
        {
            return Open(req => Volatile.Read(ref runningExports) >= MaxRunningExports ? "当前导出的人数较多，请稍后再试" : "");
        }

        /// <summary>
        /// 导出评价结果：List&lt;StuDaoChuAttribute&gt;（选中的行：学生、学年学期、记录编号；IFDownloadFile 是否要附件），
        /// operate 为调用的功能（教师评价、按学生查询与导出）。生成 Word 文件（每条记录的内容与各评价人的评价）放到
        /// &lt;数据目录&gt;/files/exchange/evaluation/日期/编号/项目评价结果.docx，回答其服务器路径（相对交换目录，"\" 分隔）；
        /// 要附件且有附件时后接 "#" 与附件列表 List&lt;projectannexModel&gt; 的 JSON（客户端从附件服务逐个下载）。
        /// 按学生查询与导出（一行为一个学生）及行的记录编号为空或找不到时，导出该学生该学年学期的全部已提交记录。
        /// </summary>
        public string DaoChu_StuResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string operate_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<StuDaoChuAttribute> list = req.Json<List<StuDaoChuAttribute>>(strattributes_Encode);
                string operate = req.Text(operate_Encode) ?? "";
                if (list == null || list.Count(x => x != null) == 0)
                    throw new ServiceError("未选中要导出的记录,请选中后重试");

                if (Interlocked.Increment(ref runningExports) > MaxRunningExports)
                {
                    Interlocked.Decrement(ref runningExports);
                    throw new ServiceError("当前导出的人数较多，请稍后再试");
                }
                try
                {
                    List<ExportItem> items = CollectExport(list.Where(x => x != null).ToList(), operate == "按学生查询与导出");
                    if (items.Count == 0)
                        throw new ServiceError("选中的学生没有已提交的项目信息");

                    string relative = Path.Combine("evaluation", DateTime.Now.ToString("yyyyMMdd"), Guid.NewGuid().ToString("N"));
                    string folder = Path.Combine(ServerSettings.DataFolder, "files", "exchange", relative);
                    Directory.CreateDirectory(folder);
                    const string fileName = "项目评价结果.docx";
                    WriteResultDocument(Path.Combine(folder, fileName), operate, items);

                    string answer = (relative + Path.DirectorySeparatorChar + fileName).Replace(Path.DirectorySeparatorChar, '\\');
                    bool withFiles = list.Any(x => x != null && x.IFDownloadFile == "是");
                    List<projectannexModel> annexes = withFiles ? items.SelectMany(x => x.Annexes).ToList() : new List<projectannexModel>();
                    if (annexes.Count > 0)
                        answer += "#" + Json(annexes);
                    return answer;
                }
                finally
                {
                    Interlocked.Decrement(ref runningExports);
                }
            });
        }

        /// <summary>
        /// 导出的内容：每条记录的学生、项目、各项内容、评价与附件（byStudent 时取每个学生该学年学期的全部记录）
        /// </summary>
        private static List<ExportItem> CollectExport(List<StuDaoChuAttribute> rows, bool byStudent)
        {
            List<ExportItem> items = new List<ExportItem>();
            HashSet<string> seen = new HashSet<string>();
            foreach (StuDaoChuAttribute row in rows)
            {
                List<EvalRecord> records = new List<EvalRecord>();
                EvalRecord one = byStudent || string.IsNullOrEmpty(row.stuRecordID) ? null
                    : Db.First<EvalRecord>("SELECT * FROM record WHERE RecordID=@RecordID AND State=@State", new { RecordID = row.stuRecordID, State = StateSubmitted });
                if (one != null)
                {
                    records.Add(one);
                }
                else
                {
                    string term = (row.stuStudyYear ?? "") + "学年 " + (row.stuTerm ?? "");
                    records.AddRange(Db.List<EvalRecord>("SELECT * FROM record WHERE UserLogin=@UserLogin AND Term=@Term AND State=@State ORDER BY ProjectID",
                        new { UserLogin = row.stuUserLogin ?? "", Term = term, State = StateSubmitted }));
                }
                foreach (EvalRecord rec in records.Where(r => seen.Add(r.RecordID)))
                {
                    ExportItem item = new ExportItem { Row = row, Record = rec };
                    item.ProjectName = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { rec.ProjectID }) ?? rec.ProjectID;
                    item.StudentName = Db.ScalarString("SELECT Name FROM users WHERE UserLogin=@UserLogin", new { rec.UserLogin }) ?? row.stuName;
                    foreach (System.Data.DataRow v in Db.Table(
                        @"SELECT a.AttributeName, v.AttributeValue FROM recordattributevalue v
                          LEFT JOIN projectattribute a ON a.AttributeID=v.AttributeID
                          WHERE v.RecordID=@RecordID ORDER BY a.OrderNum, v.AttributeID", new { rec.RecordID }).Rows)
                    {
                        item.Values.Add(new KeyValuePair<string, string>(Convert.ToString(v["AttributeName"]), Convert.ToString(v["AttributeValue"])));
                    }
                    foreach (System.Data.DataRow j in Db.Table(
                        @"SELECT u.Name, ro.RoleName, c.CodeName, j.JudgeTime, j.Judger, j.JudgerRoleID, r.UserLogin AS Owner
                          FROM result j JOIN record r ON r.RecordID=j.RecordID
                          LEFT JOIN users u ON u.UserLogin=j.Judger
                          LEFT JOIN role ro ON ro.RoleID=j.JudgerRoleID
                          LEFT JOIN codetable c ON c.CodeID=j.JudgeResult
                          WHERE j.RecordID=@RecordID ORDER BY j.JudgerRoleID, j.JudgeTime", new { rec.RecordID }).Rows)
                    {
                        item.Results.Add(new[] { JudgeKind(Convert.ToString(j["JudgerRoleID"]), Convert.ToString(j["Judger"]) == Convert.ToString(j["Owner"])),
                            Convert.ToString(j["Name"]), Convert.ToString(j["CodeName"]), Convert.ToString(j["JudgeTime"]) });
                    }
                    foreach (projectannex a in Db.List<projectannex>(
                        "SELECT * FROM projectannex WHERE (RecordID=@RecordID OR (ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term)) ORDER BY AnnexID",
                        new { rec.RecordID, rec.ProjectID, rec.UserLogin, rec.Term }))
                    {
                        string ext = a.FileType != null && a.FileType.StartsWith(".") ? a.FileType : Path.GetExtension(a.FileName ?? "");
                        string name = (a.FileName ?? "").EndsWith(ext, StringComparison.OrdinalIgnoreCase) ? a.FileName.Substring(0, a.FileName.Length - ext.Length) : a.FileName;
                        item.Annexes.Add(new projectannexModel
                        {
                            StuName = item.StudentName,
                            UserLogin = rec.UserLogin,
                            ProjectID = rec.ProjectID,
                            ProjectName = item.ProjectName,
                            FileName = name,
                            FileType = ext,
                            FileLength = a.FileLength,
                            Term = rec.Term,
                            FileUrlPath = a.FileUrlPath
                        });
                    }
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// 评价的种类（Word 中的“评价人”一栏）
        /// </summary>
        private static string JudgeKind(string roleID, bool self)
        {
            switch (roleID)
            {
                case "r004": return self ? "自评" : "同学互评";
                case "r003": return "教师评价";
                case "r008": return "社会评价";
                case "r005": return "家长评价";
                default: return "评价";
            }
        }

        /// <summary>
        /// 写评价结果的 Word 文件：标题、每条记录一节（学生信息、项目内容表、评价表、附件名）
        /// </summary>
        private static void WriteResultDocument(string file, string operate, List<ExportItem> items)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(file, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                Body body = new Body();
                body.Append(WordParagraph("项目评价结果", true, "36"));
                body.Append(WordParagraph((operate.Length > 0 ? operate + "  " : "") + "导出时间：" + Now(), false, null));
                foreach (ExportItem item in items)
                {
                    body.Append(WordParagraph(item.StudentName + "（学籍号：" + item.Row.stuStuNo + "）  " + item.Row.stuPhaseName + "  " + item.Row.stuClass
                        + "  " + item.Record.Term, true, "28"));
                    body.Append(WordParagraph("项目：" + item.ProjectName, true, null));
                    List<string[]> values = item.Values.Select(v => new[] { v.Key, v.Value }).ToList();
                    body.Append(WordTable(new[] { "项目内容", "填写内容" }, values));
                    body.Append(WordParagraph("评价", true, null));
                    if (item.Results.Count == 0)
                        body.Append(WordParagraph("暂无评价信息", false, null));
                    else
                        body.Append(WordTable(new[] { "评价类型", "评价人", "评价结果", "评价时间" }, item.Results));
                    if (item.Annexes.Count > 0)
                        body.Append(WordParagraph("附件：" + string.Join("、", item.Annexes.Select(a => a.FileName + a.FileType)), false, null));
                }
                main.Document = new Document(body);
                main.Document.Save();
            }
        }

        private static Paragraph WordParagraph(string text, bool bold, string size)
        {
            RunProperties props = new RunProperties();
            if (bold)
                props.Append(new Bold());
            if (size != null)
                props.Append(new FontSize { Val = size });
            Run run = new Run(props, new Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve });
            return new Paragraph(run);
        }

        private static Table WordTable(string[] header, List<string[]> rows)
        {
            Table table = new Table();
            UInt32Value border = 4;
            table.Append(new TableProperties(new TableBorders(
                new TopBorder { Val = BorderValues.Single, Size = border },
                new BottomBorder { Val = BorderValues.Single, Size = border },
                new LeftBorder { Val = BorderValues.Single, Size = border },
                new RightBorder { Val = BorderValues.Single, Size = border },
                new InsideHorizontalBorder { Val = BorderValues.Single, Size = border },
                new InsideVerticalBorder { Val = BorderValues.Single, Size = border })));
            foreach (string[] cells in new[] { header }.Concat(rows))
            {
                TableRow tr = new TableRow();
                foreach (string cell in cells)
                {
                    tr.Append(new TableCell(WordParagraph(cell, cells == header, null)));
                }
                table.Append(tr);
            }
            return table;
        }

        #endregion

        #region 共用

        /// <summary>
        /// 记录（共享表 record 的一行）
        /// </summary>
        public class EvalRecord
        {
            public string RecordID { get; set; }
            public string ProjectID { get; set; }
            public string UserLogin { get; set; }
            public string Term { get; set; }
            public string State { get; set; }
        }

        private class ExportItem
        {
            public StuDaoChuAttribute Row;
            public EvalRecord Record;
            public string ProjectName;
            public string StudentName;
            public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
            public List<string[]> Results = new List<string[]>();
            public List<projectannexModel> Annexes = new List<projectannexModel>();
        }

        /// <summary>
        /// 请求中的记录：RecordID 那条记录；ProjectID 不同时取同一学生、同一学期、这个项目的记录（没有时为 null）
        /// </summary>
        private static EvalRecord ResolveRecord(string recordID, string projectID)
        {
            if (string.IsNullOrEmpty(recordID))
                return null;
            EvalRecord rec = Db.First<EvalRecord>("SELECT * FROM record WHERE RecordID=@RecordID", new { RecordID = recordID });
            if (rec == null || string.IsNullOrEmpty(projectID) || rec.ProjectID == projectID)
                return rec;
            return Db.First<EvalRecord>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                new { ProjectID = projectID, rec.UserLogin, rec.Term });
        }

        /// <summary>
        /// 学生某学期已提交的记录及评价人是否已评
        /// </summary>
        private static List<ProjectViewModel> PingJiaState(string student, string judger, string term)
        {
            return Db.List<ProjectViewModel>(
                @"SELECT r.ProjectID, p.ProjectName, r.RecordID,
                         CASE WHEN EXISTS (SELECT 1 FROM result j WHERE j.RecordID=r.RecordID AND j.Judger=@Judger) THEN '已评价' ELSE '未评价' END AS FinishState
                  FROM record r LEFT JOIN project p ON p.ProjectID=r.ProjectID
                  WHERE r.UserLogin=@UserLogin AND r.Term=@Term AND r.State=@State
                  ORDER BY CASE WHEN p.OrganID='Org100001' THEN 0 ELSE 1 END, r.ProjectID",
                new { Judger = judger ?? "", UserLogin = student ?? "", Term = term ?? "", State = StateSubmitted });
        }

        /// <summary>
        /// 按评价人的角色检查后保存（code 为 "0" 时删除）评价人对一条记录的评价
        /// </summary>
        private static void SaveResult(DbSession s, user caller, EvalRecord rec, string code)
        {
            user owner = s.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { rec.UserLogin });
            if (owner == null)
                throw new ServiceError("学生不存在");
            string other;
            switch (caller.RoleID)
            {
                case "r004":
                case "r007":
                    if (caller.RoleID == "r004" && owner.UserLogin == caller.UserLogin)
                        break;
                    if (caller.RoleID == "r004" && (owner.OrganID != caller.OrganID || owner.Grade != caller.Grade || owner.Class != caller.Class))
                        throw new ServiceError("只能评价本班的同学");
                    if (owner.OrganID != caller.OrganID)
                        throw new ServiceError("只能评价本校的学生");
                    if (code == "0")
                        break;
                    if (!HasTeacherResult(s, rec.RecordID))
                        throw new ServiceError("该项目未经当前学生的教师评价,不能进行评价");
                    other = s.ScalarString(@"SELECT j.Judger FROM result j JOIN record r ON r.RecordID=j.RecordID
                                             WHERE r.UserLogin=@UserLogin AND r.Term=@Term AND j.JudgerRoleID IN ('r004','r007')
                                               AND j.Judger<>r.UserLogin AND j.Judger<>@Caller LIMIT 1",
                        new { owner.UserLogin, rec.Term, Caller = caller.UserLogin });
                    if (other != null)
                        throw new ServiceError("当前同学已被其他同学评价");
                    if (ClassmateJudged(s, caller.UserLogin, rec.Term).Any(x => x != owner.UserLogin))
                        throw new ServiceError("您已经对一个学生进行过评价，不能再对其他学生进行评价");
                    break;
                case "r003":
                case "r008":
                    if (!HasPermission(s, caller, rec.ProjectID, owner.OrganID, owner.Grade + "级", owner.Class + "班"))
                        throw new ServiceError("您没有该学生该项目的评价权限");
                    if (code == "0")
                        break;
                    if (caller.RoleID == "r008" && !HasTeacherResult(s, rec.RecordID))
                        throw new ServiceError("该项目未经当前学生的教师评价,不能进行评价");
                    other = s.ScalarString("SELECT Judger FROM result WHERE RecordID=@RecordID AND JudgerRoleID=@RoleID AND Judger<>@Caller LIMIT 1",
                        new { rec.RecordID, caller.RoleID, Caller = caller.UserLogin });
                    if (other != null)
                        throw new ServiceError(caller.RoleID == "r003" ? "当前同学已被其他教师评价" : "当前同学已被其他机构评价");
                    break;
                case "r005":
                    if (!IsParentOf(caller, owner))
                        throw new ServiceError("您没有绑定该学生");
                    break;
                default:
                    throw new ServiceError("当前角色不能进行评价");
            }

            if (code == "0")
            {
                s.Execute("DELETE FROM result WHERE RecordID=@RecordID AND Judger=@Judger", new { rec.RecordID, Judger = caller.UserLogin });
            }
            else
            {
                s.Execute(@"INSERT OR REPLACE INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime)
                            VALUES (@RecordID, @ProjectID, @Judger, @RoleID, @Code, @Time)",
                    new { rec.RecordID, rec.ProjectID, Judger = caller.UserLogin, caller.RoleID, Code = code, Time = Now() });
            }
        }

        /// <summary>
        /// 记录是否已有教师（r003）的评价
        /// </summary>
        private static bool HasTeacherResult(DbSession s, string recordID)
        {
            const string sql = "SELECT count(*) FROM result WHERE RecordID=@RecordID AND JudgerRoleID='r003'";
            return (s == null ? Db.ScalarLong(sql, new { RecordID = recordID }) : s.ScalarLong(sql, new { RecordID = recordID })) > 0;
        }

        /// <summary>
        /// 学生（或学校管理员）评价人某学期互评过的同学（不含自己）
        /// </summary>
        private static List<string> ClassmateJudged(DbSession s, string judger, string term)
        {
            const string sql = @"SELECT DISTINCT r.UserLogin FROM result j JOIN record r ON r.RecordID=j.RecordID
                                 WHERE j.Judger=@Judger AND j.JudgerRoleID IN ('r004','r007') AND r.Term=@Term AND r.UserLogin<>@Judger";
            object args = new { Judger = judger ?? "", Term = term ?? "" };
            System.Data.DataTable t = s == null ? Db.Table(sql, args) : s.Table(sql, args);
            return t.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToList();
        }

        /// <summary>
        /// 教师（teacherpermission）或第三方机构（thirdpartypermission，按账号或其机构）对某校某年级某班某项目是否有权限。
        /// grade 如 "2024级"，cls 如 "1班"；权限的 Class 可以是 "、" 分隔的几个班。
        /// </summary>
        private static bool HasPermission(DbSession s, user caller, string projectID, string schoolID, string grade, string cls)
        {
            string sql;
            if (caller.RoleID == "r003")
            {
                sql = @"SELECT count(*) FROM teacherpermission WHERE UserLogin=@Caller AND ProjectID=@ProjectID AND Grade=@Grade
                        AND ('、' || Class || '、') LIKE ('%、' || @Class || '、%') AND (OrganID IS NULL OR OrganID='' OR OrganID=@SchoolID)";
            }
            else if (caller.RoleID == "r008")
            {
                sql = @"SELECT count(*) FROM thirdpartypermission WHERE (PartyUserLogin=@Caller OR PartyUserLogin=@CallerOrgan)
                        AND ProjectID=@ProjectID AND Grade=@Grade AND OrganID=@SchoolID
                        AND ('、' || Class || '、') LIKE ('%、' || @Class || '、%')";
            }
            else
            {
                return false;
            }
            object args = new { Caller = caller.UserLogin, CallerOrgan = caller.OrganID ?? "", ProjectID = projectID ?? "", Grade = grade, Class = cls, SchoolID = schoolID ?? "" };
            return (s == null ? Db.ScalarLong(sql, args) : s.ScalarLong(sql, args)) > 0;
        }

        /// <summary>
        /// 调用者对某项目、某校有权限的 (年级, 班级)，班级已按 "、" 拆开
        /// </summary>
        private static List<KeyValuePair<string, string>> PermissionClasses(user caller, string projectID, string schoolID)
        {
            System.Data.DataTable t;
            if (caller.RoleID == "r003")
                t = Db.Table("SELECT Grade, Class FROM teacherpermission WHERE UserLogin=@Caller AND ProjectID=@ProjectID AND (OrganID IS NULL OR OrganID='' OR OrganID=@SchoolID)",
                    new { Caller = caller.UserLogin, ProjectID = projectID ?? "", SchoolID = schoolID ?? "" });
            else if (caller.RoleID == "r008")
                t = Db.Table("SELECT Grade, Class FROM thirdpartypermission WHERE (PartyUserLogin=@Caller OR PartyUserLogin=@CallerOrgan) AND ProjectID=@ProjectID AND OrganID=@SchoolID",
                    new { Caller = caller.UserLogin, CallerOrgan = caller.OrganID ?? "", ProjectID = projectID ?? "", SchoolID = schoolID ?? "" });
            else
                return new List<KeyValuePair<string, string>>();
            return t.Rows.Cast<System.Data.DataRow>()
                .SelectMany(r => Convert.ToString(r["Class"]).Split(new[] { "、" }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => new KeyValuePair<string, string>(Convert.ToString(r["Grade"]), c.Trim())))
                .ToList();
        }

        /// <summary>
        /// 家长是否绑定了该学生（parentbind，或家长账号的 IDnumber1/IDnumber2）
        /// </summary>
        private static bool IsParentOf(user parent, user child)
        {
            if (string.IsNullOrEmpty(child.IDnumber))
                return false;
            if (child.IDnumber == parent.IDnumber1 || child.IDnumber == parent.IDnumber2)
                return true;
            return Db.ScalarLong("SELECT count(*) FROM parentbind WHERE ParUserLogin=@Parent AND StuNo=@StuNo",
                new { Parent = parent.UserLogin, StuNo = child.IDnumber }) > 0;
        }

        /// <summary>
        /// "2024级1班" 拆成 "2024级" 与 "1班"
        /// </summary>
        private static bool SplitClass(string text, out string grade, out string cls)
        {
            grade = cls = null;
            int i = (text ?? "").IndexOf('级');
            if (i <= 0 || i == text.Length - 1 || !text.EndsWith("班"))
                return false;
            grade = text.Substring(0, i + 1);
            cls = text.Substring(i + 1);
            return true;
        }

        private static int GradeYear(string grade)
        {
            int year;
            return int.TryParse((grade ?? "").TrimEnd('级'), out year) ? year : 0;
        }

        private static string AllAsEmpty(string value)
        {
            return string.IsNullOrEmpty(value) || value == "全部" || value == "请输入" ? "" : value.Trim();
        }

        /// <summary>
        /// Code17/Code18/Code19 的名称（一星/二星/三星），其它为 null
        /// </summary>
        private static string StarName(string code)
        {
            if (code != "Code17" && code != "Code18" && code != "Code19")
                return null;
            return Db.ScalarString("SELECT CodeName FROM codetable WHERE CodeID=@CodeID", new { CodeID = code });
        }

        #endregion
    }
}
