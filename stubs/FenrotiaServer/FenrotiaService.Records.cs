// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace FenrotiaServer
{
    /// <summary>
    /// 项目信息录入（学生 AddRecordNew、家长 ParentAddRecord、教师 TeacherAddRecord/AddRecordTea）与记录附件。
    /// 一条记录（record）是一个学生、一个项目、一个学期（如 "2026-2027学年 上学期"）；State '录入中' 为草稿（保存），
    /// '已提交' 为提交后的正式记录。客户端带 "_TempTable" 的操作（草稿表）读记录本身，不论状态；
    /// 不带后缀的操作（正式表，评价与查看用）只读已提交的记录。提交后又撤回（ShanChu_RecordValue_NormalTable）时记录回到草稿。
    /// 附件（projectannex）的 FileUrlPath 是附件服务（FileStoreServer）中的文件号，FileName 不带后缀，FileType 为后缀（如 ".jpg"）。
    /// </summary>
    public partial class FenrotiaService
    {
        #region 录入页面的项目与状态

        /// <summary>
        /// 学生在某学期各项目的完成状态：StudentNo 为学籍号，term 如 "2026-2027学年 上学期"。
        /// 回答 List&lt;ProjectViewModel&gt;（只含有记录的项目）：FinishState 已提交为 "完成"、草稿为 "未完成"，另有 RecordID、IFTiJiao、IFTeaPingJia。
        /// </summary>
        public string ChaXun_ProjectFinishState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentNo, string term)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string stuNo = (req.Text(StudentNo) ?? "").Trim();
                string strTerm = (req.Text(term) ?? "").Trim();
                user stu = Db.First<user>("SELECT * FROM users WHERE IDnumber=@IDnumber AND RoleID='r004'", new { IDnumber = stuNo });
                List<ProjectViewModel> list = new List<ProjectViewModel>();
                if (stu == null)
                    return Json(list);
                foreach (RecordStore.RecordRow r in Db.List<RecordStore.RecordRow>(
                    "SELECT * FROM record WHERE UserLogin=@UserLogin AND Term=@Term ORDER BY ProjectID", new { stu.UserLogin, Term = strTerm }))
                {
                    list.Add(new ProjectViewModel
                    {
                        ProjectID = r.ProjectID,
                        RecordID = r.RecordID,
                        State = r.State,
                        FinishState = r.State == RecordStore.Submitted ? "完成" : "未完成",
                        IFTiJiao = r.State == RecordStore.Submitted ? "是" : "否",
                        IFTeaPingJia = RecordStore.TeacherEvaluated(r.RecordID) ? "是" : "否"
                    });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 录入页面的项目列表：e_Info 为 "学生账号#学期"（教师、家长录入时是被录入的学生）。
        /// 回答该生可录入的项目（市级项目与本校启用的特色项目）List&lt;ProjectViewModel&gt;，
        /// 带 FinishState（完成/未完成）、IFTiJiao、IFTeaPingJia（是/否）与 RecordID。
        /// </summary>
        public string ChaXun_SchoolProject_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string e_Info)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                ProjectAttributes_ChaXun attr = req.Json<ProjectAttributes_ChaXun>(strattribute_Encode) ?? new ProjectAttributes_ChaXun();
                string[] info = (req.Text(e_Info) ?? "").Split('#');
                string stuLogin = info[0].Trim();
                if (stuLogin == "")
                    stuLogin = string.IsNullOrEmpty(attr.UserLogIn) ? req.UserLogin : attr.UserLogIn;
                string strTerm = info.Length > 1 ? info[1].Trim() : "";
                user stu = RecordStore.Student(stuLogin);
                if (stu == null)
                    throw new ServiceError("学生不存在");

                List<ProjectViewModel> list = Db.List<ProjectViewModel>(
                    @"SELECT p.ProjectID, p.ProjectName, p.OrganID, p.State FROM project p
                      WHERE p.State='启用' AND (p.OrganID=@City OR p.OrganID=@OrganID)
                      ORDER BY CASE WHEN p.OrganID=@City THEN 0 ELSE 1 END, p.ProjectID",
                    new { City = RecordStore.CityOrganID, stu.OrganID });
                foreach (ProjectViewModel p in list)
                {
                    RecordStore.RecordRow r = RecordStore.Find(p.ProjectID, stu.UserLogin, strTerm);
                    bool submitted = r != null && r.State == RecordStore.Submitted;
                    p.RecordID = r == null ? "" : r.RecordID;
                    p.FinishState = submitted ? "完成" : "未完成";
                    p.IFTiJiao = submitted ? "是" : "否";
                    p.IFTeaPingJia = r != null && RecordStore.TeacherEvaluated(r.RecordID) ? "是" : "否";
                    p.IFAttr = Db.ScalarLong("SELECT count(*) FROM projectattribute WHERE ProjectID=@ProjectID", new { p.ProjectID }) > 0 ? "是" : "否";
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 一个项目的提交与教师评价状态：e_Info 为 "学生账号#学期#项目ID"；回答 "是否提交#是否教师评价"，如 "是#否"。
        /// </summary>
        public string ChaXun_Project_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string e_Info)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string[] info = (req.Text(e_Info) ?? "").Split('#');
                if (info.Length < 3)
                    throw new ServiceError("参数格式不正确");
                RecordStore.RecordRow r = RecordStore.Find(info[2].Trim(), info[0].Trim(), info[1].Trim());
                bool submitted = r != null && r.State == RecordStore.Submitted;
                bool evaluated = r != null && RecordStore.TeacherEvaluated(r.RecordID);
                return (submitted ? "是" : "否") + "#" + (evaluated ? "是" : "否");
            });
        }

        /// <summary>
        /// 项目的全部录入内容（按 OrderNum）：List&lt;RecordAttributess&gt;；选择项的选项（AttributeValueRange，以 '#' 分隔）另放在 enumList 中。
        /// </summary>
        public string ChaXun_RecordAttributes_All(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string projectID = (req.Text(ProjectID_Encode) ?? "").Trim();
                List<RecordAttributess> list = Db.List<RecordAttributess>(
                    @"SELECT a.AttributeID, a.ProjectID, p.ProjectName, a.AttributeName, a.AttributeType, a.AttributeValueType,
                             a.AttributeValueRange, a.AttributeValueIFNull, a.DataSource, a.TiShi
                      FROM projectattribute a JOIN project p ON p.ProjectID = a.ProjectID
                      WHERE a.ProjectID=@ProjectID ORDER BY a.OrderNum, a.AttributeID", new { ProjectID = projectID });
                foreach (RecordAttributess a in list)
                {
                    a.enumList = new List<attributeenum>();
                    if (!string.IsNullOrEmpty(a.AttributeValueRange))
                    {
                        // 录入页面（LabelDropDown*）按 '#' 拆分选项，项目管理（AddAttribute）不许内容中有 '|'；按 '|' 分隔存的也给成 '#'
                        a.AttributeValueRange = a.AttributeValueRange.Replace('|', '#');
                        int n = 1;
                        foreach (string v in a.AttributeValueRange.Split('#'))
                        {
                            if (v.Trim() != "")
                                a.enumList.Add(new attributeenum { EnumID = n++, AttributeID = a.AttributeID, ProjectID = a.ProjectID, EnumValue = v.Trim() });
                        }
                    }
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 项目的上传资料设置：filesetting（FileCount 个数上限，FileLength 如 "图片2|音频10|视频30|文档5"）；没有设置时为 null。
        /// </summary>
        public string GetProjectFileInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                filesetting setting = Db.First<filesetting>("SELECT FileCount, FileLength FROM filesetting WHERE ProjectID=@ProjectID",
                    new { ProjectID = (req.Text(ProjectID) ?? "").Trim() });
                return Json(setting);
            });
        }

        /// <summary>
        /// 家长绑定的孩子（学籍号在 parentbind 或家长的 IDnumber1/IDnumber2 中）：List&lt;UserInfoViewModel&gt;
        /// </summary>
        public string GetChildrenInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string userLogin_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string parentLogin = (req.Text(userLogin_Encode) ?? "").Trim();
                if (parentLogin == "")
                    parentLogin = req.UserLogin;
                List<UserInfoViewModel> list = Db.List<UserInfoViewModel>(
                    @"SELECT u.UserLogin, u.Name, ph.PhaseName AS Phase, u.Grade, u.Class, u.IDnumber AS IDNumber,
                             o.HighOrganID AS HignOrganID, o.OrganName AS School
                      FROM users u
                      LEFT JOIN studyingphase ph ON ph.PhaseID = u.SectionID
                      LEFT JOIN organization o ON o.OrganID = u.OrganID
                      WHERE u.RoleID='r004' AND u.IDnumber <> '' AND u.IDnumber IN (
                            SELECT StuNo FROM parentbind WHERE ParUserLogin=@Parent
                            UNION SELECT IDnumber1 FROM users WHERE UserLogin=@Parent
                            UNION SELECT IDnumber2 FROM users WHERE UserLogin=@Parent)
                      ORDER BY u.IDnumber", new { Parent = parentLogin });
                return Json(list);
            });
        }

        #endregion

        #region 记录内容

        /// <summary>
        /// 保存草稿：strUserLogin 与 strattribute_Encode 由客户端原样传来（RecordValue 的 JSON，未编码）。
        /// 新建或更新该生该项目该学期的记录，状态为录入中；回答记录ID。已提交或教师已评价的记录不能再保存。
        /// </summary>
        public string XinJian_RecordValue(string strUserLogin, string strattribute_Encode)
        {
            return Open(req => RecordStore.Save(strUserLogin, strattribute_Encode, false));
        }

        /// <summary>
        /// 提交：同 XinJian_RecordValue，记录状态为已提交（必填内容须已填写）；回答记录ID。教师已评价的记录不能再提交。
        /// </summary>
        public string TiJiao_RecordValue_New(string strUserLogin, string strattribute_Encode)
        {
            return Open(req => RecordStore.Save(strUserLogin, strattribute_Encode, true));
        }

        /// <summary>
        /// 教师录入前的检查（RecordValue）：教师须有该生班级该项目的权限，记录未经教师评价。通过时回答空串。
        /// </summary>
        public string ChexkXinJian_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                RecordValue rv = req.Json<RecordValue>(strattribute_Encode);
                if (rv == null)
                    throw new ServiceError("记录内容不完整");
                user stu = RecordStore.Student(rv.Userlogin);
                if (stu == null)
                    throw new ServiceError("学生不存在");
                RecordStore.CheckProject(rv.ProjectID, stu);
                RecordStore.CheckInputRight(caller, stu, rv.ProjectID);
                RecordStore.RecordRow r = RecordStore.Find(rv.ProjectID, stu.UserLogin, rv.Term);
                if (r != null && RecordStore.TeacherEvaluated(r.RecordID))
                    throw new ServiceError("当前项目已进行教师评价，无法再进行修改");
                return "";
            });
        }

        /// <summary>
        /// 已提交记录的内容（评价、查看用）：ChaXun_RecordValueAttribute{userlogin, ProjectID, Term} → List&lt;RecordValueViewModel&gt;
        /// </summary>
        public string ChaXun_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => RecordStore.Values(req, strattribute_Encode, true));
        }

        /// <summary>
        /// 录入中的记录内容（草稿或已提交）：ChaXun_RecordValueAttribute{userlogin, ProjectID, Term} → List&lt;RecordValueViewModel&gt;
        /// </summary>
        public string ChaXun_RecordValue_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => RecordStore.Values(req, strattribute_Encode, false));
        }

        /// <summary>
        /// 撤回提交（提交后上传附件失败时）：DeleteRecordValue{RecordID 或 ProjectID+Userlogin+Term}，已提交的记录回到录入中。
        /// </summary>
        public string ShanChu_RecordValue_NormalTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                DeleteRecordValue d = req.Json<DeleteRecordValue>(strEncode);
                if (d == null)
                    throw new ServiceError("参数格式不正确");
                RecordStore.RecordRow r = string.IsNullOrEmpty(d.RecordID) || d.RecordID == "-1" ? null : RecordStore.FindByID(d.RecordID);
                if (r == null)
                    r = RecordStore.Find(d.ProjectID, d.Userlogin, d.Term);
                if (r == null)
                    return "";
                user stu = RecordStore.Student(r.UserLogin);
                if (stu != null)
                    RecordStore.CheckInputRight(caller, stu, r.ProjectID);
                Db.Execute("UPDATE record SET State=@State, SubmitTime=NULL WHERE RecordID=@RecordID AND State=@Submitted",
                    new { State = RecordStore.Draft, r.RecordID, Submitted = RecordStore.Submitted });
                return "";
            });
        }

        #endregion

        #region 附件

        /// <summary>
        /// 已提交记录的附件（评价、查看用）：projectannex{ProjectID, UserLogin, Term} → List&lt;ProjectAnnexViewModel&gt;
        /// （FileName 不带后缀，FileType 为后缀，FileServerPath 为附件服务的文件号，ImagePath 为下载地址）
        /// </summary>
        public string ChaXun_ProjectAnnexNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => RecordStore.AnnexList(req, strattribute_Encode, true));
        }

        /// <summary>
        /// 录入中的附件（草稿或已提交）：同 ChaXun_ProjectAnnexNew
        /// </summary>
        public string ChaXun_ProjectAnnexNew_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req => RecordStore.AnnexList(req, strattribute_Encode, false));
        }

        /// <summary>
        /// 登记一个已上传到附件服务的附件（AttributevalueAdd：strFileName 带后缀的文件名，strFileServerPath 文件号，UserLogin、ProjectID、Term）。成功回答空串。
        /// </summary>
        public string XinJianWeed_ProjectFileNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                RecordStore.AddAnnex(caller, req.Json<AttributevalueAdd>(strattribute_Encode), null);
                return "";
            });
        }

        /// <summary>
        /// 相同项目批量录入时登记附件：同一个文件登记给 AddSameUserList 中的每个学生。全部成功回答空串，否则回答失败的学生。
        /// </summary>
        public string XinJianWeed_ProjectFileNewSame(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                AttributevalueAdd model = req.Json<AttributevalueAdd>(strattribute_Encode);
                if (model == null || model.AddSameUserList == null || model.AddSameUserList.Count == 0)
                {
                    RecordStore.AddAnnex(caller, model, null);
                    return "";
                }
                StringBuilder failed = new StringBuilder();
                foreach (StudentAddState_ChaXun s in model.AddSameUserList)
                {
                    try
                    {
                        RecordStore.AddAnnex(caller, model, s);
                    }
                    catch (ServiceError ex)
                    {
                        failed.Append((string.IsNullOrEmpty(s.StuName) ? s.stuUserLogin : s.StuName) + "：" + ex.Message + "、");
                    }
                }
                return failed.Length == 0 ? "" : failed.ToString().TrimEnd('、') + "，附件" + model.strFileName + "保存失败";
            });
        }

        /// <summary>
        /// 登记附件（老的上传路径，参数同 XinJianWeed_ProjectFileNew）
        /// </summary>
        public string XinJianWeed_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return XinJianWeed_ProjectFileNew(strSign, strUserLogin, strPassword, strClientVer, strMac, strattribute_Encode);
        }

        /// <summary>
        /// 登记附件（单个上传后保存，参数同 XinJianWeed_ProjectFileNew）；成功回答 "XinXi:附件保存成功"
        /// </summary>
        public string XinJian_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                RecordStore.AddAnnex(caller, req.Json<AttributevalueAdd>(strattribute_Encode), null);
                return XinXi("附件保存成功");
            });
        }

        /// <summary>
        /// 保存草稿后整理附件：deleteList 为页面上仍显示的附件文件名（带后缀，JSON List&lt;string&gt;），
        /// 该生该项目该学期不在其中的附件删除；同名的附件只留最新上传的一个（重新选择的同名文件替换旧的）。
        /// </summary>
        public string ShanChu_ChongFuFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string Userlogin, string ProjectID, string Term)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
                RecordStore.RemoveRepeated(req, deleteList, Userlogin, ProjectID, Term));
        }

        /// <summary>
        /// 提交后整理附件：同 ShanChu_ChongFuFile
        /// </summary>
        public string ShanChu_ChongFuFile_NormalTableNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string Userlogin, string ProjectID, string Term)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
                RecordStore.RemoveRepeated(req, deleteList, Userlogin, ProjectID, Term));
        }

        /// <summary>
        /// 取附件的文件号（打开附件用）：projectannex{ProjectID, UserLogin, FileName（带或不带后缀）, Term} → 文件号（附件服务中的 fid）
        /// </summary>
        public string Create_ProjectAnnexWeed(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                RecordStore.AnnexRow a = RecordStore.FindAnnex(req.Json<projectannex>(strattribute_Encode));
                if (FileStoreServer.LocalPath(a.FileUrlPath) == null)
                    throw new ServiceError("附件文件不存在");
                return a.FileUrlPath;
            });
        }

        /// <summary>
        /// 把附件复制到交换目录（files/exchange/附件&lt;AnnexID&gt;/），供 FileDownloadMessage_FileUpAndDown 下载：
        /// 回答 "目录-文件名-后缀"（客户端按 '-' 拆开，目录中没有 '-'），目录是相对数据目录的路径。
        /// </summary>
        public string Create_ProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                RecordStore.AnnexRow a = RecordStore.FindAnnex(req.Json<projectannex>(strattribute_Encode));
                string source = FileStoreServer.LocalPath(a.FileUrlPath);
                if (source == null)
                    throw new ServiceError("附件文件不存在");
                string relative = Path.Combine("files", "exchange", "附件" + a.AnnexID);
                string folder = Path.Combine(ServerSettings.DataFolder, relative);
                Directory.CreateDirectory(folder);
                string name = (a.FileName ?? "").Replace("-", "_");
                File.Copy(source, Path.Combine(folder, name + a.FileType), true);
                return relative + Path.DirectorySeparatorChar + "-" + name + "-" + a.FileType;
            });
        }

        /// <summary>
        /// 导出学生记录（strattribute 为 downloadAttribute 的 JSON，未编码）：Type "当前学期" 为该学期（Term 如 "上学期"，取最近的学年）
        /// 全部项目，"当前项目" 只导出 ProjectID。在交换目录 files/exchange/ 下建一个目录，每个项目一个子目录（记录内容.txt 与附件），
        /// 回答该目录的完整路径。
        /// </summary>
        public string Download_Record(string strattribute)
        {
            return Open(req =>
            {
                downloadAttribute attr = RecordStore.RawJson<downloadAttribute>(strattribute);
                if (attr == null || string.IsNullOrEmpty(attr.Userlogin))
                    throw new ServiceError("参数格式不正确");
                user stu = RecordStore.Student(attr.Userlogin);
                if (stu == null)
                    throw new ServiceError("学生不存在");
                string termLabel = (attr.Term ?? "").Trim();
                List<RecordStore.RecordRow> records = Db.List<RecordStore.RecordRow>(
                    "SELECT * FROM record WHERE UserLogin=@UserLogin ORDER BY Term DESC, ProjectID", new { stu.UserLogin });
                if (termLabel != "")
                {
                    string latest = records.Where(r => r.Term.EndsWith(termLabel)).Select(r => r.Term).FirstOrDefault();
                    records = records.Where(r => r.Term == latest).ToList();
                }
                if (attr.Type == "当前项目")
                    records = records.Where(r => r.ProjectID == attr.ProjectID).ToList();
                if (records.Count == 0)
                    throw new ServiceError("没有可下载的学生记录");

                string folder = Path.Combine(ServerSettings.DataFolder, "files", "exchange",
                    "学生记录_" + stu.UserLogin + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                foreach (RecordStore.RecordRow r in records)
                {
                    string projectName = Db.ScalarString("SELECT ProjectName FROM project WHERE ProjectID=@ProjectID", new { r.ProjectID }) ?? r.ProjectID;
                    string sub = Path.Combine(folder, RecordStore.SafeName(r.Term + "_" + projectName));
                    Directory.CreateDirectory(sub);
                    StringBuilder text = new StringBuilder();
                    text.AppendLine("学生：" + stu.Name + "（" + stu.IDnumber + "）");
                    text.AppendLine("项目：" + projectName);
                    text.AppendLine("学期：" + r.Term);
                    text.AppendLine("状态：" + r.State);
                    foreach (System.Data.DataRow row in Db.Table(
                        @"SELECT a.AttributeName, v.AttributeValue FROM recordattributevalue v
                          JOIN projectattribute a ON a.AttributeID = v.AttributeID
                          WHERE v.RecordID=@RecordID ORDER BY a.OrderNum", new { r.RecordID }).Rows)
                    {
                        text.AppendLine(row[0] + "：" + row[1]);
                    }
                    File.WriteAllText(Path.Combine(sub, "记录内容.txt"), text.ToString(), Encoding.UTF8);
                    foreach (RecordStore.AnnexRow a in RecordStore.Annexes(r.ProjectID, r.UserLogin, r.Term))
                    {
                        string source = FileStoreServer.LocalPath(a.FileUrlPath);
                        if (source != null)
                            File.Copy(source, Path.Combine(sub, RecordStore.SafeName(a.FileName + a.FileType)), true);
                    }
                }
                return folder;
            });
        }

        #endregion

        #region 教师录入：学生列表

        /// <summary>
        /// 调用者的学段：List&lt;SectionViewMode_ChaXun&gt;（教师录入页面直接选第一项查询）；没有学段的用户为全部学段
        /// </summary>
        public string ChaXun_Section(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                return Json(Db.List<SectionViewMode_ChaXun>(
                    "SELECT PhaseID AS SectionID, PhaseName AS SectionName FROM studyingphase WHERE @SectionID = '' OR PhaseID = @SectionID ORDER BY PhaseID",
                    new { SectionID = caller.SectionID ?? "" }));
            });
        }

        /// <summary>
        /// 教师可录入的班级（教师权限中的年级班级，如 "2024级1班"），前面加 "全部"；没有权限时为空列表。List&lt;string&gt;
        /// </summary>
        public string ChaXun_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<string> list = RecordStore.TeacherClasses(caller).Select(c => c.GradeName + c.ClassName).ToList();
                if (list.Count > 0)
                    list.Insert(0, "全部");
                return Json(list);
            });
        }

        /// <summary>
        /// 教师（或第三方机构）的评价、录入权限：TeaEvaluationInfoViewModel_ChaXun
        /// （TeacherList 权限行、ProjectList 项目、SchoolList 学校、PhaseName 学段、ClassList 班级；机构为 PartyList）
        /// </summary>
        public string ChaXun_TeaEvaluationInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string teaUserLogin)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                string login = (req.Text(teaUserLogin) ?? "").Trim();
                user tea = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = login == "" ? req.UserLogin : login });
                if (tea == null)
                    throw new ServiceError("用户不存在");
                TeaEvaluationInfoViewModel_ChaXun model = new TeaEvaluationInfoViewModel_ChaXun
                {
                    TeacherList = new List<teacherPermission>(),
                    ProjectList = new List<project>(),
                    SchoolList = new List<organization>(),
                    ClassList = new List<classes>(),
                    PartyList = new List<thirdPartyPermission>(),
                    PhaseName = Db.ScalarString("SELECT PhaseName FROM studyingphase WHERE PhaseID=@SectionID", new { tea.SectionID }) ?? ""
                };
                if (tea.RoleID == "r008")
                {
                    model.PartyList = Db.List<thirdPartyPermission>(
                        @"SELECT t.OrganID, t.Grade, t.Class, t.ProjectID, COALESCE(p.ProjectName, t.ProjectName) AS ProjectName
                          FROM thirdpartypermission t LEFT JOIN project p ON p.ProjectID = t.ProjectID
                          WHERE t.PartyUserLogin=@UserLogin OR t.PartyUserLogin=@OrganID ORDER BY t.OrganID, t.ProjectID, t.Grade, t.Class",
                        new { tea.UserLogin, tea.OrganID });
                    model.ProjectList = Db.List<project>(
                        @"SELECT DISTINCT p.ProjectID, p.ProjectName, p.OrganID FROM project p JOIN thirdpartypermission t ON t.ProjectID = p.ProjectID
                          WHERE t.PartyUserLogin=@UserLogin OR t.PartyUserLogin=@OrganID ORDER BY p.ProjectID", new { tea.UserLogin, tea.OrganID });
                    model.SchoolList = Db.List<organization>(
                        @"SELECT DISTINCT o.OrganID, o.OrganName, o.OrgTypeID, o.HighOrganID FROM organization o JOIN thirdpartypermission t ON t.OrganID = o.OrganID
                          WHERE t.PartyUserLogin=@UserLogin OR t.PartyUserLogin=@OrganID ORDER BY o.OrganID", new { tea.UserLogin, tea.OrganID });
                }
                else
                {
                    model.TeacherList = Db.List<teacherPermission>(
                        "SELECT Grade, Class, ProjectID FROM teacherpermission WHERE UserLogin=@UserLogin ORDER BY Grade, Class, ProjectID", new { tea.UserLogin });
                    model.ProjectList = Db.List<project>(
                        @"SELECT DISTINCT p.ProjectID, p.ProjectName, p.OrganID FROM project p JOIN teacherpermission t ON t.ProjectID = p.ProjectID
                          WHERE t.UserLogin=@UserLogin ORDER BY p.ProjectID", new { tea.UserLogin });
                    model.SchoolList = Db.List<organization>("SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrganID=@OrganID", new { tea.OrganID });
                    model.ClassList = RecordStore.TeacherClasses(tea);
                }
                return Json(model);
            });
        }

        /// <summary>
        /// 学生列表（RecordAttributes_ChaXun：Class 如 "2024级1班"，StartYear/EndYear/Term 学年学期，Namde 姓名，StuId 学籍号，
        /// EvaluationState 状态序号（-1 全部），OrderBy）→ 分页的 List&lt;RecordViewMode_ChaXun&gt;，每个学生每个学期一行。
        /// 教师录入：教师权限班级的学生，EvaluationState 为 未录入/已录入（该学期有已提交的记录）。
        /// IFClassmate（同学互评）：学生查同班同学（不含自己），教师查权限班级的学生，EvaluationState 为 已评价/未评价/未录入，
        /// 已评价时 strJudger/strJudgerLogin 为评价的同学。没有符合条件的学生时回答空串。
        /// </summary>
        public string ChaXun_RecordInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordAttributes_ChaXun attr = req.Json<RecordAttributes_ChaXun>(strattribute) ?? new RecordAttributes_ChaXun();
                string mode = attr.IFClassmate ? "同学互评" : "录入";
                List<RecordViewMode_ChaXun> rows = RecordStore.StudentRows(req, attr, mode, req.Int(maxQueryNum_Encode, -1), req.Int(pageIndex_Encode, 1));
                // 没有数据时回答空串（页面按空串判断“没有符合条件的数据”，分页信息取自第一行）
                return rows.Count == 0 ? "" : Json(rows);
            });
        }

        /// <summary>
        /// 教师评价情况的学生列表：参数与回答同 ChaXun_RecordInfo，EvaluationState 为调用者本人的评价状态（已评价/未评价/未录入）。
        /// </summary>
        public string ChaXun_EvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RecordAttributes_ChaXun attr = req.Json<RecordAttributes_ChaXun>(strattributes_Encode) ?? new RecordAttributes_ChaXun();
                List<RecordViewMode_ChaXun> rows = RecordStore.StudentRows(req, attr, "本人评价", req.Int(maxQueryNum_Encode, -1), req.Int(pageIndex_Encode, 1));
                return rows.Count == 0 ? "" : Json(rows);
            });
        }

        #endregion

        /// <summary>
        /// 记录与附件的读写（本文件的操作共用）
        /// </summary>
        private static class RecordStore
        {
            public const string Draft = "录入中";
            public const string Submitted = "已提交";
            /// <summary>
            /// 市级项目的机构
            /// </summary>
            public const string CityOrganID = "Org100001";
            private static readonly string[] AnnexTypes = new string[] { ".jpg", ".mp3", ".mp4", ".doc", ".docx" };
            private static readonly Random random = new Random();

            public class RecordRow
            {
                public string RecordID { get; set; }
                public string ProjectID { get; set; }
                public string UserLogin { get; set; }
                public string Term { get; set; }
                public string State { get; set; }
                public string InputUser { get; set; }
                public string InputTime { get; set; }
                public string SubmitTime { get; set; }
            }

            public class AnnexRow
            {
                public long AnnexID { get; set; }
                public string RecordID { get; set; }
                public string ProjectID { get; set; }
                public string UserLogin { get; set; }
                public string Term { get; set; }
                public string FileName { get; set; }
                public string FileType { get; set; }
                public long FileLength { get; set; }
                public string FileUrlPath { get; set; }
                public string UploadTime { get; set; }
                public string HashValue { get; set; }
            }

            /// <summary>
            /// 不带签名的操作收到的参数：原样的 JSON，或 EncodeStr 编码后的 JSON
            /// </summary>
            public static T RawJson<T>(string text)
            {
                string json = text ?? "";
                string trimmed = json.TrimStart();
                if (!(trimmed.StartsWith("{") || trimmed.StartsWith("[")))
                    json = Decode(json);
                if (string.IsNullOrWhiteSpace(json))
                    return default(T);
                try
                {
                    return json.DataContractJsonDeserialize<T>();
                }
                catch (Exception)
                {
                    throw new ServiceError("参数格式不正确");
                }
            }

            public static user Student(string login)
            {
                if (string.IsNullOrEmpty(login))
                    return null;
                return Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin AND RoleID='r004'", new { UserLogin = login.Trim() });
            }

            public static RecordRow Find(string projectID, string userLogin, string term)
            {
                return Db.First<RecordRow>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                    new { ProjectID = projectID ?? "", UserLogin = userLogin ?? "", Term = (term ?? "").Trim() });
            }

            public static RecordRow FindByID(string recordID)
            {
                return Db.First<RecordRow>("SELECT * FROM record WHERE RecordID=@RecordID", new { RecordID = recordID });
            }

            /// <summary>
            /// 记录已有教师（r003）的评价结果
            /// </summary>
            public static bool TeacherEvaluated(string recordID)
            {
                return Db.ScalarLong("SELECT count(*) FROM result WHERE RecordID=@RecordID AND JudgerRoleID='r003'", new { RecordID = recordID }) > 0;
            }

            /// <summary>
            /// 项目存在、启用，且是市级项目或该生学校的项目
            /// </summary>
            public static void CheckProject(string projectID, user stu)
            {
                long n = Db.ScalarLong("SELECT count(*) FROM project WHERE ProjectID=@ProjectID AND State='启用' AND (OrganID=@City OR OrganID=@OrganID)",
                    new { ProjectID = projectID ?? "", City = CityOrganID, stu.OrganID });
                if (n == 0)
                    throw new ServiceError("项目不存在或已停用");
            }

            /// <summary>
            /// 录入权：学生录自己的，家长录绑定的孩子的，教师录有权限的班级该项目的
            /// </summary>
            public static void CheckInputRight(user caller, user stu, string projectID)
            {
                switch (caller.RoleID)
                {
                    case "r004":
                        if (caller.UserLogin != stu.UserLogin)
                            throw new ServiceError("只能录入自己的项目信息");
                        break;
                    case "r005":
                        long bound = Db.ScalarLong(
                            @"SELECT count(*) FROM parentbind WHERE ParUserLogin=@Parent AND StuNo=@StuNo",
                            new { Parent = caller.UserLogin, StuNo = stu.IDnumber ?? "" });
                        if (bound == 0 && (string.IsNullOrEmpty(stu.IDnumber) || (stu.IDnumber != caller.IDnumber1 && stu.IDnumber != caller.IDnumber2)))
                            throw new ServiceError("只能录入自己孩子的项目信息");
                        break;
                    case "r003":
                        long allowed = Db.ScalarLong(
                            @"SELECT count(*) FROM teacherpermission WHERE UserLogin=@UserLogin AND ProjectID=@ProjectID
                              AND Grade=@Grade AND Class=@Class AND (OrganID IS NULL OR OrganID='' OR OrganID=@OrganID)",
                            new { caller.UserLogin, ProjectID = projectID ?? "", Grade = stu.Grade + "级", Class = stu.Class + "班", stu.OrganID });
                        if (allowed == 0)
                            throw new ServiceError("您没有该学生此项目的录入权限");
                        break;
                    default:
                        throw new ServiceError("您没有录入项目信息的权限");
                }
            }

            /// <summary>
            /// nvarchar(200)、varchar(50) 中的长度；不是这两种时为 0（不限）
            /// </summary>
            private static int MaxLength(string valueType)
            {
                string t = valueType ?? "";
                int open = t.IndexOf('(');
                int close = t.IndexOf(')');
                int n;
                if (t.Contains("varchar") && open > 0 && close > open && int.TryParse(t.Substring(open + 1, close - open - 1), out n))
                    return n;
                return 0;
            }

            private static string NewRecordID(DbSession s)
            {
                while (true)
                {
                    int n;
                    lock (random)
                    {
                        n = random.Next(1000, 10000);
                    }
                    string id = "Rec" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + n;
                    if (s.ScalarLong("SELECT count(*) FROM record WHERE RecordID=@RecordID", new { RecordID = id }) == 0)
                        return id;
                }
            }

            /// <summary>
            /// 保存（submit 为 false）或提交一条记录，回答记录ID
            /// </summary>
            public static string Save(string strUserLogin, string strattribute, bool submit)
            {
                string callerLogin = strUserLogin ?? "";
                user caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = callerLogin });
                if (caller == null && callerLogin != "")
                {
                    callerLogin = Decode(callerLogin);
                    caller = Db.First<user>("SELECT * FROM users WHERE UserLogin=@UserLogin", new { UserLogin = callerLogin });
                }
                if (caller == null)
                    throw new ServiceError("登录信息已失效，请重新登录");
                RecordValue rv = RawJson<RecordValue>(strattribute);
                if (rv == null)
                    throw new ServiceError("记录内容不完整");
                string term = (rv.Term ?? "").Trim();
                if (term == "")
                    throw new ServiceError("学期不能为空");
                user stu = Student(string.IsNullOrEmpty(rv.Userlogin) ? caller.UserLogin : rv.Userlogin);
                if (stu == null)
                    throw new ServiceError("学生不存在");
                CheckProject(rv.ProjectID, stu);
                CheckInputRight(caller, stu, rv.ProjectID);

                List<RecordAttributess> attrs = Db.List<RecordAttributess>(
                    "SELECT AttributeID, ProjectID, AttributeName, AttributeType, AttributeValueType, AttributeValueIFNull FROM projectattribute WHERE ProjectID=@ProjectID ORDER BY OrderNum",
                    new { rv.ProjectID });
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (recordattributevalue v in rv.valueList ?? new List<recordattributevalue>())
                {
                    if (v != null && !string.IsNullOrEmpty(v.AttributeID) && attrs.Any(a => a.AttributeID == v.AttributeID))
                        values[v.AttributeID] = v.AttributeValue ?? "";
                }
                foreach (RecordAttributess a in attrs)
                {
                    string value;
                    values.TryGetValue(a.AttributeID, out value);
                    int max = MaxLength(a.AttributeValueType);
                    if (value != null && max > 0 && value.Length > max)
                        throw new ServiceError("'" + a.AttributeName + "'内容超过设置的" + max + "个字符");
                    if (submit && a.AttributeValueIFNull == "否" && string.IsNullOrWhiteSpace(value))
                        throw new ServiceError("请填写'" + a.AttributeName + "'");
                }

                return Db.InTransaction(s =>
                {
                    RecordRow r = s.First<RecordRow>("SELECT * FROM record WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                        new { rv.ProjectID, stu.UserLogin, Term = term });
                    string now = Now();
                    string recordID;
                    if (r == null)
                    {
                        recordID = NewRecordID(s);
                        s.Execute(@"INSERT INTO record (RecordID, ProjectID, UserLogin, Term, State, InputUser, InputTime, SubmitTime)
                                    VALUES (@RecordID, @ProjectID, @UserLogin, @Term, @State, @InputUser, @InputTime, @SubmitTime)",
                            new
                            {
                                RecordID = recordID, rv.ProjectID, stu.UserLogin, Term = term, State = submit ? Submitted : Draft,
                                InputUser = caller.UserLogin, InputTime = now, SubmitTime = submit ? now : null
                            });
                    }
                    else
                    {
                        recordID = r.RecordID;
                        if (s.ScalarLong("SELECT count(*) FROM result WHERE RecordID=@RecordID AND JudgerRoleID='r003'", new { RecordID = recordID }) > 0)
                            throw new ServiceError("当前项目已进行教师评价，无法再进行修改");
                        if (!submit && r.State == Submitted)
                            throw new ServiceError("您已提交完成，不能再次进行修改");
                        s.Execute("UPDATE record SET State=@State, InputUser=@InputUser, InputTime=@InputTime, SubmitTime=@SubmitTime WHERE RecordID=@RecordID",
                            new { RecordID = recordID, State = submit ? Submitted : Draft, InputUser = caller.UserLogin, InputTime = now, SubmitTime = submit ? now : r.SubmitTime });
                        s.Execute("DELETE FROM recordattributevalue WHERE RecordID=@RecordID", new { RecordID = recordID });
                    }
                    foreach (KeyValuePair<string, string> v in values)
                    {
                        s.Execute(@"INSERT INTO recordattributevalue (RecordID, AttributeID, AttributeValue, ProjectID, TermID)
                                    VALUES (@RecordID, @AttributeID, @AttributeValue, @ProjectID, @TermID)",
                            new { RecordID = recordID, AttributeID = v.Key, AttributeValue = v.Value, rv.ProjectID, TermID = term });
                    }
                    s.Execute("UPDATE projectannex SET RecordID=@RecordID WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term",
                        new { RecordID = recordID, rv.ProjectID, stu.UserLogin, Term = term });
                    return recordID;
                });
            }

            /// <summary>
            /// 记录内容；onlySubmitted 时只读已提交的记录
            /// </summary>
            public static string Values(Request req, string strattribute_Encode, bool onlySubmitted)
            {
                req.RequireCaller();
                ChaXun_RecordValueAttribute attr = req.Json<ChaXun_RecordValueAttribute>(strattribute_Encode);
                if (attr == null)
                    throw new ServiceError("参数格式不正确");
                RecordRow r = Find(attr.ProjectID, string.IsNullOrEmpty(attr.userlogin) ? req.UserLogin : attr.userlogin, attr.Term);
                List<RecordValueViewModel> list = new List<RecordValueViewModel>();
                if (r == null || (onlySubmitted && r.State != Submitted))
                    return Json(list);
                bool hasResult = Db.ScalarLong("SELECT count(*) FROM result WHERE RecordID=@RecordID", new { r.RecordID }) > 0;
                list = Db.List<RecordValueViewModel>(
                    @"SELECT v.RecordID, v.AttributeID, v.AttributeValue FROM recordattributevalue v
                      LEFT JOIN projectattribute a ON a.AttributeID = v.AttributeID
                      WHERE v.RecordID=@RecordID ORDER BY a.OrderNum", new { r.RecordID });
                foreach (RecordValueViewModel v in list)
                    v.IFResult = hasResult;
                return Json(list);
            }

            public static List<AnnexRow> Annexes(string projectID, string userLogin, string term)
            {
                return Db.List<AnnexRow>("SELECT * FROM projectannex WHERE ProjectID=@ProjectID AND UserLogin=@UserLogin AND Term=@Term ORDER BY AnnexID",
                    new { ProjectID = projectID ?? "", UserLogin = userLogin ?? "", Term = (term ?? "").Trim() });
            }

            /// <summary>
            /// 附件列表；onlySubmitted 时只在记录已提交时列出
            /// </summary>
            public static string AnnexList(Request req, string strattribute_Encode, bool onlySubmitted)
            {
                req.RequireCaller();
                projectannex attr = req.Json<projectannex>(strattribute_Encode);
                if (attr == null)
                    throw new ServiceError("参数格式不正确");
                string login = string.IsNullOrEmpty(attr.UserLogin) ? req.UserLogin : attr.UserLogin;
                List<ProjectAnnexViewModel> list = new List<ProjectAnnexViewModel>();
                if (onlySubmitted)
                {
                    RecordRow r = Find(attr.ProjectID, login, attr.Term);
                    if (r == null || r.State != Submitted)
                        return Json(list);
                }
                foreach (AnnexRow a in Annexes(attr.ProjectID, login, attr.Term))
                {
                    list.Add(new ProjectAnnexViewModel
                    {
                        UserLogin = a.UserLogin,
                        ProjectID = a.ProjectID,
                        FileName = a.FileName,
                        FileType = a.FileType,
                        Term = a.Term,
                        FileServerPath = a.FileUrlPath,
                        ImagePath = FileStoreServer.DownloadUrl(a.FileUrlPath)
                    });
                }
                return Json(list);
            }

            /// <summary>
            /// 按 ProjectID、UserLogin、Term 与文件名（带或不带后缀）找附件，同名时取最新的
            /// </summary>
            public static AnnexRow FindAnnex(projectannex attr)
            {
                if (attr == null || string.IsNullOrEmpty(attr.FileName))
                    throw new ServiceError("参数格式不正确");
                string name = attr.FileName.Trim();
                AnnexRow found = Annexes(attr.ProjectID, attr.UserLogin, attr.Term)
                    .Where(a => string.Equals(a.FileName + a.FileType, name, StringComparison.OrdinalIgnoreCase)
                             || string.Equals(a.FileName, name, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(a => a.AnnexID).FirstOrDefault();
                if (found == null)
                    throw new ServiceError("附件不存在");
                return found;
            }

            /// <summary>
            /// 登记一个附件：student 不为空时登记给该学生（相同项目批量录入），否则给 model.UserLogin
            /// </summary>
            public static void AddAnnex(user caller, AttributevalueAdd model, StudentAddState_ChaXun student)
            {
                if (model == null || string.IsNullOrEmpty(model.strFileName) || string.IsNullOrEmpty(model.strFileServerPath))
                    throw new ServiceError("附件信息不完整");
                string stored = FileStoreServer.LocalPath(model.strFileServerPath);
                if (stored == null)
                    throw new ServiceError("附件" + model.strFileName + "未上传到附件服务");
                string ext = string.IsNullOrEmpty(model.strFileExtension) ? Path.GetExtension(model.strFileName) : model.strFileExtension;
                ext = ext.ToLowerInvariant();
                if (!AnnexTypes.Contains(ext))
                    throw new ServiceError("附件" + model.strFileName + "格式不正确（只能上传jpg、mp3、mp4、doc、docx文件）");
                string baseName = model.strFileName;
                if (baseName.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                    baseName = baseName.Substring(0, baseName.Length - ext.Length);

                string projectID = student != null && !string.IsNullOrEmpty(student.ProjectID) ? student.ProjectID : model.ProjectID;
                string login = student != null ? student.stuUserLogin : model.UserLogin;
                user stu = Student(login);
                if (stu == null && student == null && !string.IsNullOrEmpty(model.studentname))
                    stu = Db.First<user>("SELECT * FROM users WHERE Name=@Name AND RoleID='r004'", new { Name = model.studentname });
                if (stu == null)
                    throw new ServiceError("学生不存在");
                string term = (student != null && !string.IsNullOrEmpty(student.TermID) ? student.TermID : model.Term ?? "").Trim();
                if (term == "")
                    throw new ServiceError("学期不能为空");
                CheckProject(projectID, stu);
                CheckInputRight(caller, stu, projectID);

                RecordRow r = Find(projectID, stu.UserLogin, term);
                Db.Execute(@"INSERT INTO projectannex (RecordID, ProjectID, UserLogin, Term, FileName, FileType, FileLength, FileUrlPath, UploadTime, HashValue)
                             VALUES (@RecordID, @ProjectID, @UserLogin, @Term, @FileName, @FileType, @FileLength, @FileUrlPath, @UploadTime, @HashValue)",
                    new
                    {
                        RecordID = r == null ? null : r.RecordID, ProjectID = projectID, stu.UserLogin, Term = term,
                        FileName = baseName, FileType = ext, FileLength = new FileInfo(stored).Length,
                        FileUrlPath = model.strFileServerPath, UploadTime = Now(), model.HashValue
                    });
            }

            /// <summary>
            /// 删掉不在 deleteList 中的附件与重复的同名附件（留最新的）；附件服务中没有别的记录再用的文件一并删除
            /// </summary>
            public static string RemoveRepeated(Request req, string deleteList, string userlogin, string projectID, string term)
            {
                user caller = req.RequireCaller();
                List<string> names = req.Json<List<string>>(deleteList);
                if (names == null)
                    throw new ServiceError("参数格式不正确");
                string login = (req.Text(userlogin) ?? "").Trim();
                string project = (req.Text(projectID) ?? "").Trim();
                string strTerm = (req.Text(term) ?? "").Trim();
                user stu = Student(login);
                if (stu == null)
                    throw new ServiceError("学生不存在");
                CheckInputRight(caller, stu, project);

                HashSet<string> keep = new HashSet<string>(names.Where(n => n != null).Select(n => n.Trim().ToLowerInvariant()));
                HashSet<string> seen = new HashSet<string>();
                List<AnnexRow> removed = new List<AnnexRow>();
                foreach (AnnexRow a in Annexes(project, stu.UserLogin, strTerm).OrderByDescending(a => a.AnnexID))
                {
                    string key = ((a.FileName ?? "") + (a.FileType ?? "")).ToLowerInvariant();
                    if (keep.Contains(key) && seen.Add(key))
                        continue;
                    removed.Add(a);
                }
                foreach (AnnexRow a in removed)
                {
                    Db.Execute("DELETE FROM projectannex WHERE AnnexID=@AnnexID", new { a.AnnexID });
                    if (!string.IsNullOrEmpty(a.FileUrlPath)
                        && Db.ScalarLong("SELECT count(*) FROM projectannex WHERE FileUrlPath=@FileUrlPath", new { a.FileUrlPath }) == 0)
                    {
                        FileStoreServer.Delete(a.FileUrlPath);
                    }
                }
                return "";
            }

            /// <summary>
            /// 教师权限中的班级（GradeName 如 "2024级"，ClassName 如 "1班"）
            /// </summary>
            public static List<classes> TeacherClasses(user tea)
            {
                return Db.List<classes>(
                    @"SELECT DISTINCT Grade AS GradeName, Class AS ClassName, COALESCE(OrganID, @OrganID) AS OrganID
                      FROM teacherpermission WHERE UserLogin=@UserLogin ORDER BY Grade, Class", new { tea.UserLogin, tea.OrganID });
            }

            private class StudentRow
            {
                public string UserLogin { get; set; }
                public string Name { get; set; }
                public string IDnumber { get; set; }
                public string Grade { get; set; }
                public string Class { get; set; }
                public string PhaseName { get; set; }
            }

            /// <summary>
            /// ChaXun_RecordInfo / ChaXun_EvaluationResult 的学生列表。mode：录入、同学互评、本人评价。
            /// Remark 为该学期的录入情况（已录入3项/共10项）或评价情况（已提交的记录中经同学（或学校管理员）或本人评价的，已评价1项/共2项）
            /// </summary>
            public static List<RecordViewMode_ChaXun> StudentRows(Request req, RecordAttributes_ChaXun attr, string mode, int maxQueryNum, int pageIndex)
            {
                user caller = req.RequireCaller();
                List<StudentRow> students;
                string baseSql = @"SELECT u.UserLogin, u.Name, u.IDnumber, u.Grade, u.Class, ph.PhaseName FROM users u
                                   LEFT JOIN studyingphase ph ON ph.PhaseID = u.SectionID WHERE u.RoleID='r004' AND u.OrganID=@OrganID";
                if (caller.RoleID == "r004")
                {
                    students = Db.List<StudentRow>(baseSql + " AND u.Grade=@Grade AND u.Class=@Class AND u.UserLogin<>@UserLogin",
                        new { caller.OrganID, caller.Grade, caller.Class, caller.UserLogin });
                }
                else if (caller.RoleID == "r003")
                {
                    HashSet<string> classes = new HashSet<string>(TeacherClasses(caller).Select(c => c.GradeName + c.ClassName));
                    students = Db.List<StudentRow>(baseSql, new { caller.OrganID }).Where(s => classes.Contains(s.Grade + "级" + s.Class + "班")).ToList();
                }
                else
                {
                    students = Db.List<StudentRow>(baseSql, new { caller.OrganID });
                }
                if (!string.IsNullOrEmpty(attr.SectionID) && attr.SectionID != "-1")
                {
                    string phaseName = Db.ScalarString("SELECT PhaseName FROM studyingphase WHERE PhaseID=@SectionID", new { attr.SectionID });
                    students = students.Where(s => s.PhaseName == phaseName).ToList();
                }
                if (!string.IsNullOrEmpty(attr.Class) && attr.Class != "全部")
                    students = students.Where(s => s.Grade + "级" + s.Class + "班" == attr.Class).ToList();
                if (!string.IsNullOrEmpty(attr.Namde))
                    students = students.Where(s => (s.Name ?? "").Contains(attr.Namde.Trim())).ToList();
                if (!string.IsNullOrEmpty(attr.StuId))
                    students = students.Where(s => (s.IDnumber ?? "").Contains(attr.StuId.Trim())).ToList();

                string years = (attr.StartYear ?? "") + "-" + (attr.EndYear ?? "");
                List<string> terms = string.IsNullOrEmpty(attr.Term) || attr.Term == "全部"
                    ? new List<string> { "上学期", "下学期" } : new List<string> { attr.Term };
                string[] states = mode == "录入" ? new string[] { "未录入", "已录入" } : new string[] { "已评价", "未评价", "未录入" };

                List<RecordViewMode_ChaXun> rows = new List<RecordViewMode_ChaXun>();
                foreach (StudentRow s in students)
                {
                    // 录入情况的项目：该生可录入的项目（市级与本校启用的项目），教师只算有权限的（同 AddRecordTea 列出的项目）
                    List<string> projectIDs = mode != "录入" ? null : Db.List<ProjectViewModel>(
                        @"SELECT p.ProjectID FROM project p WHERE p.State='启用' AND (p.OrganID=@City OR p.OrganID=@OrganID)
                          AND (@RoleID<>'r003' OR EXISTS (SELECT 1 FROM teacherpermission t WHERE t.UserLogin=@Caller AND t.ProjectID=p.ProjectID
                               AND t.Grade=@Grade AND t.Class=@Class AND (t.OrganID IS NULL OR t.OrganID='' OR t.OrganID=@OrganID)))",
                        new { City = CityOrganID, caller.OrganID, caller.RoleID, Caller = caller.UserLogin, Grade = s.Grade + "级", Class = s.Class + "班" })
                        .Select(p => p.ProjectID).ToList();
                    foreach (string t in terms)
                    {
                        string fullTerm = years + "学年 " + t;
                        List<RecordRow> records = Db.List<RecordRow>("SELECT * FROM record WHERE UserLogin=@UserLogin AND Term=@Term ORDER BY ProjectID",
                            new { s.UserLogin, Term = fullTerm });
                        List<RecordRow> submitted = records.Where(r => r.State == Submitted).ToList();
                        RecordViewMode_ChaXun row = new RecordViewMode_ChaXun
                        {
                            UserLogin = s.UserLogin,
                            StudentName = s.Name,
                            StuID = s.IDnumber,
                            Grade = s.Grade + "级",
                            Class = s.Class + "班",
                            StudentClass = s.Grade + "级" + s.Class + "班",
                            XueDuan = s.PhaseName,
                            Section = years,
                            Term = t,
                            RecordID = records.Count > 0 ? records[0].RecordID : ""
                        };
                        if (mode == "录入")
                        {
                            row.EvaluationState = submitted.Count > 0 ? "已录入" : "未录入";
                            row.Remark = "已录入" + submitted.Count(r => projectIDs.Contains(r.ProjectID)) + "项/共" + projectIDs.Count + "项";
                        }
                        else if (submitted.Count == 0)
                        {
                            row.EvaluationState = "未录入";
                            row.Remark = "已评价0项/共0项";
                        }
                        else
                        {
                            string judgeFilter = mode == "同学互评" ? "rs.JudgerRoleID IN ('r004','r007') AND rs.Judger<>rc.UserLogin" : "rs.Judger=@Caller";
                            System.Data.DataTable judged = Db.Table(
                                "SELECT rs.Judger, u.Name, rs.RecordID FROM result rs JOIN record rc ON rc.RecordID = rs.RecordID LEFT JOIN users u ON u.UserLogin = rs.Judger"
                                + " WHERE rc.UserLogin=@UserLogin AND rc.Term=@Term AND " + judgeFilter + " ORDER BY rs.JudgeTime",
                                new { s.UserLogin, Term = fullTerm, Caller = caller.UserLogin });
                            int rated = judged.Rows.Cast<System.Data.DataRow>().Select(j => j[2].ToString()).Distinct().Count(id => submitted.Any(r => r.RecordID == id));
                            row.Remark = "已评价" + rated + "项/共" + submitted.Count + "项";
                            if (judged.Rows.Count > 0)
                            {
                                row.EvaluationState = "已评价";
                                row.strJudgerLogin = judged.Rows[0][0].ToString();
                                row.strJudger = judged.Rows[0][1].ToString();
                                row.RecordID = judged.Rows[0][2].ToString();
                            }
                            else
                            {
                                row.EvaluationState = "未评价";
                                row.RecordID = submitted[0].RecordID;
                            }
                        }
                        rows.Add(row);
                    }
                }
                int stateIndex;
                if (int.TryParse(attr.EvaluationState, out stateIndex) && stateIndex >= 1 && stateIndex <= states.Length)
                    rows = rows.Where(r => r.EvaluationState == states[stateIndex - 1]).ToList();
                switch (attr.OrderBy)
                {
                    case "StuID":
                        rows = rows.OrderBy(r => r.StuID).ThenBy(r => r.Term).ToList();
                        break;
                    case "EvaluationState":
                        rows = rows.OrderBy(r => Array.IndexOf(states, r.EvaluationState)).ThenBy(r => r.StuID).ToList();
                        break;
                    default:
                        rows = rows.OrderBy(r => r.StudentName).ThenBy(r => r.StuID).ThenBy(r => r.Term).ToList();
                        break;
                }

                return Db.PageOf(rows, maxQueryNum, pageIndex);
            }

            /// <summary>
            /// 文件名中不能用的字符换成 "_"
            /// </summary>
            public static string SafeName(string name)
            {
                string result = name ?? "";
                foreach (char c in Path.GetInvalidFileNameChars())
                    result = result.Replace(c, '_');
                return result.Replace('\\', '_').Replace(':', '_');
            }
        }
    }
}
