// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FenrotiaServer
{
    /// <summary>
    /// 批量录入：相同项目信息批量录入（AddReocrdSameByTeacher、AddRecordSame）、
    /// 项目信息批量导入（BatchRecord，Excel 加附件文件夹）与导入模板（DownloadRecordTemplate）。
    /// 记录写在共享的 record / recordattributevalue / projectannex / result 表中，写法与单个记录录入相同：
    /// 一个学生、一个项目、一个学期一条 record，State '已提交'，InputUser 为录入的教师。
    /// 学生“已录入”指该项目该学期已有记录（草稿或已提交）；“已评价”指有教师（r003）的评价结果。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 教师的角色
        /// </summary>
        private const string BatchTeacherRole = "r003";

        /// <summary>
        /// 一个学生在某项目某学期的记录与教师评价（查询学生状态用）
        /// </summary>
        private class BatchStudentRow
        {
            public string UserLogin { get; set; }
            public string Name { get; set; }
            public string IDnumber { get; set; }
            public string OrganID { get; set; }
            public string SectionID { get; set; }
            public string Grade { get; set; }
            public string Class { get; set; }
            public string RecordID { get; set; }
            public string State { get; set; }
            public string InputUser { get; set; }
            public string Judger { get; set; }
        }

        #region 项目、权限与学生状态

        /// <summary>
        /// 导入与模板下载的项目列表：启用的市级项目与本校项目，List&lt;project&gt;。
        /// 同时在模板目录（数据目录 files/exchange/templates/）中生成市级项目的导入模板（“项目名导入模板.xlsx”）。
        /// </summary>
        public string Initial_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strRoleID)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<project> list = Db.List<project>(
                    @"SELECT ProjectID, ProjectName, OrganID FROM project
                      WHERE State = '启用' AND (OrganID = 'Org100001' OR OrganID = @OrganID)
                      ORDER BY ProjectID", new { OrganID = caller.OrganID ?? "" });
                foreach (project p in list.Where(p => p.OrganID == "Org100001"))
                {
                    WriteRecordTemplate(p, false);
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 教师有权限的项目：List&lt;project&gt;（TeaPermission_ChaXun：strUserLogin、strOrganID）
        /// </summary>
        public string ChaXun_AssignProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                TeaPermission_ChaXun attr = req.Json<TeaPermission_ChaXun>(attribute_Encode);
                string teacher = attr == null || string.IsNullOrEmpty(attr.strUserLogin) ? req.UserLogin : attr.strUserLogin;
                List<project> list = Db.List<project>(
                    @"SELECT p.ProjectID, p.ProjectName, p.OrganID FROM project p
                      WHERE p.State = '启用' AND EXISTS (SELECT 1 FROM teacherpermission t WHERE t.ProjectID = p.ProjectID AND t.UserLogin = @UserLogin)
                      ORDER BY p.ProjectID", new { UserLogin = teacher });
                return Json(list);
            });
        }

        /// <summary>
        /// 教师有权限的年级与班级：每个年级一行，Class 为该年级的班级以 '、' 连接（如 "1班、2班"），
        /// List&lt;TeaPermissionViewModel&gt;
        /// </summary>
        public string ChaXun_TeaPermissionInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                TeaPermission_ChaXun attr = req.Json<TeaPermission_ChaXun>(attribute_Encode);
                string teacher = attr == null || string.IsNullOrEmpty(attr.strUserLogin) ? req.UserLogin : attr.strUserLogin;
                List<teacherPermission> rows = Db.List<teacherPermission>(
                    @"SELECT DISTINCT t.Grade, t.Class FROM teacherpermission t JOIN project p ON p.ProjectID = t.ProjectID
                      WHERE t.UserLogin = @UserLogin AND p.State = '启用'", new { UserLogin = teacher });
                List<TeaPermissionViewModel> list = new List<TeaPermissionViewModel>();
                foreach (var grade in rows.GroupBy(r => r.Grade).OrderBy(g => g.Key, StringComparer.Ordinal))
                {
                    List<string> classes = grade.Select(r => r.Class).Distinct().OrderBy(c => c.Length).ThenBy(c => c, StringComparer.Ordinal).ToList();
                    list.Add(new TeaPermissionViewModel
                    {
                        UserLogin = teacher,
                        Grade = grade.Key,
                        Class = string.Join("、", classes),
                        ClassList = classes
                    });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 相同项目信息批量录入的学生状态：所选班级的学生，ProjectState '已录入'/'未录入'，
        /// JudgeState '已评价'（有教师评价）或 ""。参数为一个或多个 StudentAddState_ChaXun
        /// （Grade、Class 为不带“级”“班”的值，SchoolID、ProjectID、TermID）。List&lt;StuStateViewModel&gt;
        /// </summary>
        public string ChaXun_StuRecordState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<StuStateViewModel> list = new List<StuStateViewModel>();
                foreach (StudentAddState_ChaXun attr in BatchStateQueries(req, attribute_Encode))
                {
                    foreach (BatchStudentRow row in BatchStudentRecords(attr))
                    {
                        StuStateViewModel model = BatchStateModel(row, attr.ProjectID);
                        model.ProjectState = row.RecordID == null ? "未录入" : "已录入";
                        model.JudgeState = row.Judger == null ? "" : "已评价";
                        list.Add(model);
                    }
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 批量评价与批量导入的学生状态：所选班级的学生，JudgeState '未录入'（没有已提交的记录）、
        /// '已评价'（有教师评价）或 '未评价'；AddRecordUser 为记录的录入人，Judger 为评价的教师。
        /// 参数为 List&lt;StudentAddState_ChaXun&gt;。List&lt;StuStateViewModel&gt;
        /// </summary>
        public string ChaXun_StuResultState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<StuStateViewModel> list = new List<StuStateViewModel>();
                foreach (StudentAddState_ChaXun attr in BatchStateQueries(req, attribute_Encode))
                {
                    foreach (BatchStudentRow row in BatchStudentRecords(attr))
                    {
                        StuStateViewModel model = BatchStateModel(row, attr.ProjectID);
                        bool submitted = row.RecordID != null && row.State == "已提交";
                        model.ProjectState = row.RecordID == null ? "未录入" : "已录入";
                        model.JudgeState = !submitted ? "未录入" : (row.Judger != null ? "已评价" : "未评价");
                        list.Add(model);
                    }
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 学生状态查询的参数：一个对象或一个列表；缺少学校时用调用者的学校
        /// </summary>
        private static List<StudentAddState_ChaXun> BatchStateQueries(Request req, string attribute_Encode)
        {
            string json = Decode(attribute_Encode) ?? "";
            List<StudentAddState_ChaXun> list;
            if (json.TrimStart().StartsWith("["))
            {
                list = req.Json<List<StudentAddState_ChaXun>>(attribute_Encode) ?? new List<StudentAddState_ChaXun>();
            }
            else
            {
                StudentAddState_ChaXun one = req.Json<StudentAddState_ChaXun>(attribute_Encode);
                list = one == null ? new List<StudentAddState_ChaXun>() : new List<StudentAddState_ChaXun> { one };
            }
            foreach (StudentAddState_ChaXun attr in list)
            {
                if (string.IsNullOrEmpty(attr.ProjectID) || string.IsNullOrEmpty(attr.TermID))
                    throw new ServiceError("请选择项目");
                if (string.IsNullOrEmpty(attr.SchoolID))
                    attr.SchoolID = req.Caller.OrganID;
            }
            return list;
        }

        /// <summary>
        /// 一个班级的学生（按学籍号排序）及其在该项目该学期的记录与教师评价
        /// </summary>
        private static List<BatchStudentRow> BatchStudentRecords(StudentAddState_ChaXun attr)
        {
            return Db.List<BatchStudentRow>(
                @"SELECT u.UserLogin, u.Name, u.IDnumber, u.OrganID, u.SectionID, u.Grade, u.Class,
                         r.RecordID, r.State, r.InputUser,
                         (SELECT s.Judger FROM result s WHERE s.RecordID = r.RecordID AND s.JudgerRoleID = @TeacherRole ORDER BY s.JudgeTime DESC LIMIT 1) AS Judger
                  FROM users u
                  LEFT JOIN record r ON r.UserLogin = u.UserLogin AND r.ProjectID = @ProjectID AND r.Term = @Term
                  WHERE u.RoleID = 'r004' AND u.UserState = '有效' AND u.OrganID = @OrganID
                    AND u.Grade = @Grade AND u.Class = @Class
                  ORDER BY u.IDnumber, u.UserLogin",
                new
                {
                    TeacherRole = BatchTeacherRole,
                    ProjectID = attr.ProjectID,
                    Term = attr.TermID,
                    OrganID = attr.SchoolID,
                    Grade = (attr.Grade ?? "").TrimEnd('级'),
                    Class = (attr.Class ?? "").TrimEnd('班')
                });
        }

        private static StuStateViewModel BatchStateModel(BatchStudentRow row, string projectID)
        {
            return new StuStateViewModel
            {
                StuUserLogin = row.UserLogin,
                StuName = row.Name,
                StuNo = row.IDnumber ?? "",
                SchoolID = row.OrganID,
                ProjectID = projectID,
                PhaseID = row.SectionID ?? "",
                Grade = BatchGradeName(row.Grade),
                Class = BatchClassName(row.Class),
                AddRecordUser = row.InputUser ?? "",
                Judger = row.Judger ?? "",
                RecordID = row.RecordID ?? ""
            };
        }

        /// <summary>
        /// "2024" → "2024级"
        /// </summary>
        private static string BatchGradeName(string grade)
        {
            return string.IsNullOrEmpty(grade) ? "" : grade.TrimEnd('级') + "级";
        }

        /// <summary>
        /// "1" → "1班"
        /// </summary>
        private static string BatchClassName(string cls)
        {
            return string.IsNullOrEmpty(cls) ? "" : cls.TrimEnd('班') + "班";
        }

        #endregion

        #region 相同项目信息批量录入

        /// <summary>
        /// 一条相同的记录提交给多个学生：List&lt;RecordValue&gt;（每个学生一项，valueList 相同）。
        /// 已有该项目该学期记录的学生、没有录入权限的学生不写入，回答为这些学生的 List&lt;ReturnStuInfoViewModel&gt;。
        /// </summary>
        public string TiJiao_SameRecordValue_New(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<RecordValue> list = req.Json<List<RecordValue>>(strattribute_Encode);
                if (list == null || list.Count == 0)
                    throw new ServiceError("请选择学生");
                List<ReturnStuInfoViewModel> failed = new List<ReturnStuInfoViewModel>();
                foreach (RecordValue value in list)
                {
                    user student = BatchStudent(value.Userlogin);
                    string error = BatchCheckTarget(caller, student, value);
                    if (error == null)
                    {
                        BatchRecordRow existing = Db.First<BatchRecordRow>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                            new { value.ProjectID, UserLogin = student.UserLogin, value.Term });
                        if (existing != null)
                            error = "该学生已录入项目信息";
                    }
                    if (error != null)
                    {
                        failed.Add(BatchFailure(student, value, error));
                        continue;
                    }
                    BatchSaveRecord(caller, student.UserLogin, value, null);
                }
                return Json(failed);
            });
        }

        /// <summary>
        /// 批量录入提交附件后整理各学生的附件：deleteList 为面板上现有附件的文件名（List&lt;string&gt;），
        /// studentList 为录入成功的学生（List&lt;StudentAddState_ChaXun&gt;）。
        /// 对每个学生删去该项目该学期不在列表中的附件记录，同名附件只保留最后上传的一条，并补上记录号。
        /// 成功时回答为空。
        /// </summary>
        public string ShanChu_ChongFuFile_Same(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string studentList, string ProjectID, string Term)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<string> names = req.Json<List<string>>(deleteList) ?? new List<string>();
                List<StudentAddState_ChaXun> students = req.Json<List<StudentAddState_ChaXun>>(studentList) ?? new List<StudentAddState_ChaXun>();
                string projectID = req.Text(ProjectID);
                string term = req.Text(Term);
                HashSet<string> keep = new HashSet<string>(names.Where(n => n != null).Select(n => n.ToLowerInvariant()));
                Db.InTransaction(s =>
                {
                    foreach (StudentAddState_ChaXun student in students)
                    {
                        string login = student.stuUserLogin;
                        string recordID = s.ScalarString("SELECT RecordID FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                            new { ProjectID = projectID, UserLogin = login, Term = term });
                        List<BatchAnnexRow> annexes = s.List<BatchAnnexRow>(
                            "SELECT AnnexID, FileName, FileType FROM projectannex WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term ORDER BY AnnexID DESC",
                            new { ProjectID = projectID, UserLogin = login, Term = term });
                        HashSet<string> seen = new HashSet<string>();
                        foreach (BatchAnnexRow annex in annexes)
                        {
                            string name = (annex.FileName ?? "").ToLowerInvariant();
                            string withType = (annex.FileName + annex.FileType).ToLowerInvariant();
                            string key = keep.Contains(name) ? name : withType;
                            if (!keep.Contains(key) || !seen.Add(key))
                            {
                                s.Execute("DELETE FROM projectannex WHERE AnnexID=@AnnexID", new { annex.AnnexID });
                            }
                            else if (recordID != null)
                            {
                                s.Execute("UPDATE projectannex SET RecordID=@RecordID WHERE AnnexID=@AnnexID", new { RecordID = recordID, annex.AnnexID });
                            }
                        }
                    }
                });
                return "";
            });
        }

        /// <summary>
        /// 记录表的一行
        /// </summary>
        private class BatchRecordRow
        {
            public string RecordID { get; set; }
            public string ProjectID { get; set; }
            public string UserLogin { get; set; }
            public string Term { get; set; }
            public string State { get; set; }
            public string InputUser { get; set; }
        }

        /// <summary>
        /// 附件记录的一行（整理附件用）
        /// </summary>
        private class BatchAnnexRow
        {
            public long AnnexID { get; set; }
            public string FileName { get; set; }
            public string FileType { get; set; }
        }

        /// <summary>
        /// 对批量录入成功的学生给出相同的教师评价：strList 为 List&lt;StudentAddState_ChaXun&gt;，
        /// strResult 为 Code17/Code18/Code19（一星/二星/三星）。同一教师再评价时改为新的结果。
        /// 回答为没有评价成功的学生的 List&lt;ReturnStuInfoViewModel&gt;。
        /// </summary>
        public string XinJian_SameResult_BySameRecord(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string strResult_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<StudentAddState_ChaXun> students = req.Json<List<StudentAddState_ChaXun>>(strList_Encode);
                string judgeResult = req.Text(strResult_Encode);
                if (judgeResult != "Code17" && judgeResult != "Code18" && judgeResult != "Code19")
                    throw new ServiceError("请选择评价结果");
                if (students == null || students.Count == 0)
                    throw new ServiceError("请选择学生");
                List<ReturnStuInfoViewModel> failed = new List<ReturnStuInfoViewModel>();
                foreach (StudentAddState_ChaXun student in students)
                {
                    BatchRecordRow rec = Db.First<BatchRecordRow>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                        new { student.ProjectID, UserLogin = student.stuUserLogin, Term = student.TermID });
                    string error = null;
                    if (rec == null)
                        error = "未找到该学生的项目记录";
                    else if (rec.State != "已提交")
                        error = "该学生的项目记录尚未提交";
                    if (error != null)
                    {
                        failed.Add(new ReturnStuInfoViewModel
                        {
                            StuUserLogin = student.stuUserLogin,
                            StuName = student.StuName,
                            StuNo = student.StuNo,
                            Grade = student.Grade,
                            Class = student.Class,
                            errorinfo = error
                        });
                        continue;
                    }
                    Db.Execute(
                        @"INSERT OR REPLACE INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime)
                          VALUES (@RecordID, @ProjectID, @Judger, @JudgerRoleID, @JudgeResult, @JudgeTime)",
                        new { rec.RecordID, rec.ProjectID, Judger = caller.UserLogin, JudgerRoleID = caller.RoleID, JudgeResult = judgeResult, JudgeTime = Now() });
                }
                return Json(failed);
            });
        }

        #endregion

        #region 项目信息批量导入（Excel）

        /// <summary>
        /// Excel 导入的记录：List&lt;RecordValue&gt;（每个学生自己的 valueList）。
        /// 新的学生写入新记录；本人此前导入且尚未评价的记录改为新的内容；
        /// 他人录入的、已有教师评价的、没有录入权限的学生不写入，回答为这些学生的 List&lt;ReturnStuInfoViewModel&gt;（StuName 为表中的姓名）。
        /// </summary>
        public string TiJiao_DifferenceRecordValue_New(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<RecordValue> list = req.Json<List<RecordValue>>(strattribute_Encode) ?? new List<RecordValue>();
                List<ReturnStuInfoViewModel> failed = new List<ReturnStuInfoViewModel>();
                foreach (RecordValue value in list)
                {
                    user student = BatchStudent(value.Userlogin);
                    string error = BatchCheckTarget(caller, student, value);
                    BatchRecordRow existing = null;
                    if (error == null)
                    {
                        existing = Db.First<BatchRecordRow>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                            new { value.ProjectID, UserLogin = student.UserLogin, value.Term });
                        if (existing != null)
                        {
                            if (Db.ScalarLong("SELECT count(*) FROM result WHERE RecordID=@RecordID AND JudgerRoleID=@Role",
                                new { existing.RecordID, Role = BatchTeacherRole }) > 0)
                                error = "该同学已进行教师评价，无法再导入";
                            else if (existing.InputUser != caller.UserLogin)
                                error = "该同学已录入项目信息，无法再导入";
                        }
                    }
                    if (error != null)
                    {
                        failed.Add(BatchFailure(student, value, error));
                        continue;
                    }
                    BatchSaveRecord(caller, student.UserLogin, value, existing);
                }
                return Json(failed);
            });
        }

        /// <summary>
        /// 导入学生的已有附件：Attr2 为学生账号的 List&lt;string&gt;，TermID、ProjectID。List&lt;projectannex&gt;
        /// </summary>
        public string ChaXun_StuFileProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Attr2_Encode, string TermID_Encode, string ProjectID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<string> logins = req.Json<List<string>>(Attr2_Encode) ?? new List<string>();
                string term = req.Text(TermID_Encode);
                string projectID = req.Text(ProjectID_Encode);
                List<projectannex> list = new List<projectannex>();
                foreach (string login in logins.Where(l => !string.IsNullOrEmpty(l)).Distinct())
                {
                    list.AddRange(Db.List<projectannex>(
                        @"SELECT ProjectID, UserLogin, FileName, Term, FileType, FileLength, FileUrlPath, UploadTime, HashValue
                          FROM projectannex WHERE UserLogin=@UserLogin AND ProjectID=@ProjectID AND Term=@Term ORDER BY AnnexID",
                        new { UserLogin = login, ProjectID = projectID, Term = term }));
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 导入的附件（已上传到附件服务）写入附件记录：List&lt;AttributevalueAdd&gt;
        /// （strFileName 不带后缀、strFileExtension、strFileServerPath 为 fid、HashValue）。
        /// 同一学生、项目、学期、文件名与类型的附件改为新的内容。全部写入时回答为空，
        /// 否则为没有记录的学生的 List&lt;ReturnStuInfoViewModel&gt;。
        /// </summary>
        public string XinJianWeed_ProjectFileNewDifference(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                List<AttributevalueAdd> list = req.Json<List<AttributevalueAdd>>(strattribute_Encode) ?? new List<AttributevalueAdd>();
                List<ReturnStuInfoViewModel> failed = new List<ReturnStuInfoViewModel>();
                Db.InTransaction(s =>
                {
                    foreach (AttributevalueAdd file in list)
                    {
                        string recordID = s.ScalarString("SELECT RecordID FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                            new { file.ProjectID, file.UserLogin, file.Term });
                        if (recordID == null || string.IsNullOrEmpty(file.strFileServerPath))
                        {
                            if (!failed.Any(f => f.StuName == file.studentname))
                            {
                                failed.Add(new ReturnStuInfoViewModel
                                {
                                    StuUserLogin = file.UserLogin,
                                    StuName = file.studentname,
                                    errorinfo = recordID == null ? "未找到该学生的项目记录，附件" + file.strFileName + file.strFileExtension + "未保存" : "附件" + file.strFileName + file.strFileExtension + "未上传"
                                });
                            }
                            continue;
                        }
                        object args = new
                        {
                            RecordID = recordID,
                            file.ProjectID,
                            file.UserLogin,
                            file.Term,
                            FileName = file.strFileName,
                            FileType = file.strFileExtension,
                            file.FileLength,
                            FileUrlPath = file.strFileServerPath,
                            UploadTime = string.IsNullOrEmpty(file.UpLoadTime) ? Now() : file.UpLoadTime,
                            file.HashValue
                        };
                        int updated = s.Execute(
                            @"UPDATE projectannex SET RecordID=@RecordID, FileLength=@FileLength, FileUrlPath=@FileUrlPath, UploadTime=@UploadTime, HashValue=@HashValue
                              WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term AND FileName=@FileName AND FileType=@FileType", args);
                        if (updated == 0)
                        {
                            s.Execute(
                                @"INSERT INTO projectannex (RecordID, ProjectID, UserLogin, Term, FileName, FileType, FileLength, FileUrlPath, UploadTime, HashValue)
                                  VALUES (@RecordID, @ProjectID, @UserLogin, @Term, @FileName, @FileType, @FileLength, @FileUrlPath, @UploadTime, @HashValue)", args);
                        }
                    }
                });
                return failed.Count == 0 ? "" : Json(failed);
            });
        }

        #endregion

        #region 记录的写入

        private static user BatchStudent(string login)
        {
            if (string.IsNullOrEmpty(login))
                return null;
            return Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin AND RoleID='r004'", new { UserLogin = login });
        }

        /// <summary>
        /// 录入目标的检查：学生存在、项目与学期齐全、教师对该学生所在年级班级有该项目的录入权限。
        /// 通过时为 null，否则为给用户看的原因。
        /// </summary>
        private static string BatchCheckTarget(user caller, user student, RecordValue value)
        {
            if (student == null)
                return "该学生不存在";
            if (string.IsNullOrEmpty(value.ProjectID) || string.IsNullOrEmpty(value.Term))
                return "缺少项目或学期";
            if (Db.ScalarLong("SELECT count(*) FROM project WHERE ProjectID=@ProjectID AND State='启用'", new { value.ProjectID }) == 0)
                return "项目不存在或已停用";
            if (caller.RoleID == BatchTeacherRole &&
                Db.ScalarLong("SELECT count(*) FROM teacherpermission WHERE UserLogin=@UserLogin AND ProjectID=@ProjectID AND Grade=@Grade AND Class=@Class",
                    new { caller.UserLogin, value.ProjectID, Grade = BatchGradeName(student.Grade), Class = BatchClassName(student.Class) }) == 0)
                return "没有该学生所在班级的录入权限";
            return null;
        }

        private static ReturnStuInfoViewModel BatchFailure(user student, RecordValue value, string error)
        {
            return new ReturnStuInfoViewModel
            {
                StuUserLogin = student == null ? value.Userlogin : student.UserLogin,
                StuName = !string.IsNullOrEmpty(value.studentname) ? value.studentname : (student == null ? "" : student.Name),
                StuNo = student == null ? value.StuNo : student.IDnumber,
                Grade = student == null ? value.Grade : BatchGradeName(student.Grade),
                Class = student == null ? value.Class : BatchClassName(student.Class),
                errorinfo = error
            };
        }

        /// <summary>
        /// 写入（或改写 existing）一个学生的已提交记录及其各项内容
        /// </summary>
        private static void BatchSaveRecord(user caller, string studentLogin, RecordValue value, BatchRecordRow existing)
        {
            string now = Now();
            Db.InTransaction(s =>
            {
                string recordID;
                if (existing == null)
                {
                    recordID = "R" + Guid.NewGuid().ToString("N");
                    s.Execute(
                        @"INSERT INTO record (RecordID, ProjectID, UserLogin, Term, State, InputUser, InputTime, SubmitTime)
                          VALUES (@RecordID, @ProjectID, @UserLogin, @Term, '已提交', @InputUser, @Now, @Now)",
                        new { RecordID = recordID, value.ProjectID, UserLogin = studentLogin, value.Term, InputUser = caller.UserLogin, Now = now });
                }
                else
                {
                    recordID = existing.RecordID;
                    s.Execute("UPDATE record SET State='已提交', InputUser=@InputUser, InputTime=@Now, SubmitTime=@Now WHERE RecordID=@RecordID",
                        new { RecordID = recordID, InputUser = caller.UserLogin, Now = now });
                    s.Execute("DELETE FROM recordattributevalue WHERE RecordID=@RecordID", new { RecordID = recordID });
                }
                foreach (recordattributevalue v in (value.valueList ?? new List<recordattributevalue>()).Where(v => !string.IsNullOrEmpty(v.AttributeID)))
                {
                    s.Execute(
                        @"INSERT OR REPLACE INTO recordattributevalue (RecordID, AttributeID, AttributeValue, ProjectID, TermID)
                          VALUES (@RecordID, @AttributeID, @AttributeValue, @ProjectID, @TermID)",
                        new { RecordID = recordID, v.AttributeID, AttributeValue = v.AttributeValue ?? "", value.ProjectID, TermID = value.Term });
                }
            });
        }

        #endregion

        #region 导入模板

        /// <summary>
        /// 模板目录（数据目录 files/exchange/templates/）：客户端不带服务器路径、只按文件名下载的模板
        /// 经 FileDownloadMessage_FileUpAndDown 从这里取
        /// </summary>
        public static string RecordTemplateFolder
        {
            get { return Path.Combine(ServerSettings.DataFolder, "files", "exchange", "templates"); }
        }

        /// <summary>
        /// 项目的导入模板文件名（即 Global.RECORD_DAORU_MUBAN 中的名称）
        /// </summary>
        public static string RecordTemplateName(project p)
        {
            return p.ProjectName + "导入模板.xlsx";
        }

        /// <summary>
        /// 写项目的导入模板（.xlsx，第一张表的第一行为表头）：“学生姓名*”与项目的各项文字内容，
        /// 必填项后加“*”（BatchRecord 按这些表头读取各列）。已有模板时不再生成，除非 overwrite。
        /// 返回模板的完整路径。
        /// </summary>
        public static string WriteRecordTemplate(project p, bool overwrite)
        {
            string folder = RecordTemplateFolder;
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, RecordTemplateName(p));
            if (File.Exists(path) && !overwrite)
                return path;
            List<BatchAttributeRow> attributes = Db.List<BatchAttributeRow>(
                @"SELECT AttributeID, AttributeName, AttributeType, AttributeValueIFNull, TiShi FROM projectattribute
                  WHERE ProjectID=@ProjectID AND COALESCE(AttributeType, '') <> '学生记录选择' ORDER BY OrderNum, AttributeID",
                new { p.ProjectID });
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(p.ProjectName);
            ICellStyle headStyle = workbook.CreateCellStyle();
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            headStyle.SetFont(bold);
            IRow head = sheet.CreateRow(0);
            List<string> headers = new List<string> { "学生姓名*" };
            headers.AddRange(attributes.Select(a => a.AttributeName + (a.AttributeValueIFNull == "否" ? "*" : "")));
            for (int i = 0; i < headers.Count; i++)
            {
                ICell cell = head.CreateCell(i);
                cell.SetCellValue(headers[i]);
                cell.CellStyle = headStyle;
                sheet.SetColumnWidth(i, Math.Max(12, headers[i].Length * 2 + 4) * 256);
            }
            string temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            using (FileStream fs = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
            return path;
        }

        /// <summary>
        /// 项目内容（模板表头用）
        /// </summary>
        private class BatchAttributeRow
        {
            public string AttributeID { get; set; }
            public string AttributeName { get; set; }
            public string AttributeType { get; set; }
            public string AttributeValueIFNull { get; set; }
            public string TiShi { get; set; }
        }

        #endregion
    }
}
