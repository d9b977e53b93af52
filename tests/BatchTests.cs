/*
 * Drives the teacher's batch-entry windows and the service behind them on the shared test server:
 * one record copied to many students, Excel import from the server's template, and template
 * download. Call, States and FreeProject talk to the service directly, using the login that
 * Client.Login leaves in Global.Items, so every test logs in before using them. All tests in the
 * "server" collection share one database, so a test either lets FreeProject find a project whose
 * class 1 still has no records, or uses a fixed project of class 2 that no other test touches
 * (Pro004, Pro008). UI steps run inside Ui.Run, whose dialogs object collects message texts and
 * can intercept forms or answer prompts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Fenrotia.个人记录;
using Inbar.Core.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 批量录入：相同项目信息批量录入、Excel 批量导入与导入模板下载（教师 teacher）
    /// </summary>
    [Collection("server")]
    public class BatchTests
    {
        /// <summary>
        /// 各市级项目的一个必填内容（AddRecordSame 按项目内容录入，这里直接给出）
        /// </summary>
        private static readonly Dictionary<string, string> RequiredAttribute = new Dictionary<string, string>
        {
            { "Pro006", "Attr22" }, { "Pro007", "Attr28" }, { "Pro008", "Attr33" }, { "Pro009", "Attr35" }, { "Pro010", "Attr39" },
            { "Pro001", "Attr1" }, { "Pro002", "Attr10" }, { "Pro003", "Attr15" }, { "Pro004", "Attr18" }, { "Pro005", "Attr19" }
        };

        /// <summary>
        /// Gives the tests the server's DataFolder, where downloaded, imported and template files
        /// are placed.
        /// </summary>
        private readonly ServerFixture server;

        /// <summary>
        /// xUnit passes in the fixture shared by the "server" collection.
        /// </summary>
        public BatchTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// 以 Global.Items 中的登录信息调用服务（与各页面相同：每个参数 EncodeStr，签名 GetSign）
        /// </summary>
        private static string Call(Func<AlviLio.JalmeVioService, string, string, string, string, string, string> op)
        {
            // These entries come from the last login, so the tests call this only after
            // Client.Login has succeeded.
            string user = Global.Items["UserLogin"].ToString(), password = Global.Items["Password"].ToString();
            string ver = Global.Items["ClientVer"].ToString(), mac = Global.Items["Mac"].ToString();
            // The sign is computed from the raw values and only then encoded, like every other
            // argument.
            string sign = JiaJieMi.GetSign(user, password, ver, mac).EncodeStr();
            // Every operation takes sign, user, password, version and mac first, in that order,
            // followed by its own encoded arguments; op receives them already encoded and returns
            // the service's string answer.
            return ServicesAPI.Connect(p => op(p, sign, user.EncodeStr(), password.EncodeStr(), ver.EncodeStr(), mac.EncodeStr()));
        }

        /// <summary>
        /// 一个班的学生状态，查询方法同 AddReocrdSameByTeacher.ChaXun_StuState / BatchRecord.DaoRuData
        /// </summary>
        private static List<StuStateViewModel> States(bool result, string projectID, string term, string cls)
        {
            // One filter entry for grade 2024 and the given class in the logged-in teacher's
            // school, with State "全部" so the query is not narrowed to one state.
            var query = new List<StudentAddState_ChaXun> { new StudentAddState_ChaXun { Grade = "2024", Class = cls, ProjectID = projectID, SchoolID = Global.Items["OrganID"].ToString(), TermID = term, State = "全部" } };
            string e = JsonSerializer.DataContractJsonSerialize(query).EncodeStr();
            // result picks the result-state query (used after evaluation) over the record-state
            // query; both answers deserialize to the same list type.
            string answer = result ? Call((p, s, u, pw, v, m) => p.ChaXun_StuResultState(s, u, pw, v, m, e)) : Call((p, s, u, pw, v, m) => p.ChaXun_StuRecordState(s, u, pw, v, m, e));
            return JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(answer);
        }

        /// <summary>
        /// 教师的一个项目，其中 1 班的学生都还没有记录（各测试共用一个库，各取未用过的项目）
        /// </summary>
        private static string FreeProject(IEnumerable<string> projectIDs, string term)
        {
            // Costs one service call per candidate, and the order of projectIDs decides which free
            // project is taken. All is true for an empty class, so such a project also counts as
            // free. First throws when no project qualifies, which ends the test before anything is
            // written.
            return projectIDs.First(id => States(false, id, term, "1").All(s => s.ProjectState == "未录入"));
        }

        /// <summary>
        /// Builds the same-entry page without showing it.
        /// </summary>
        private static AddReocrdSameByTeacher OpenSamePage()
        {
            AddReocrdSameByTeacher page = new AddReocrdSameByTeacher();
            // The page asks its host for position and size through these events, so fixed answers
            // are supplied.
            page.GetLocationEvent += () => Point.Empty;
            page.GetSizeEvent += () => new Size(1100, 740);
            // The Load handler is called by name because the page is never shown.
            Client.Invoke(page, "ThirdPartyPermissionAsign_Load", null, EventArgs.Empty);
            return page;
        }

        [Fact]
        public void SameRecordGoesToManyStudentsAndReportsThoseWithARecord()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("teacher", "123456"));
                using (AddReocrdSameByTeacher page = OpenSamePage())
                {
                    // 页面按教师权限列出项目，学期由服务器时间得出
                    List<project> projects = (List<project>)Client.Field<ComboBox>(page, "cb_Project").DataSource;
                    string term = Client.Field<Label>(page, "lab_TermID").Text;
                    // The entry with ID "0" is skipped. Reverse searches from the other end of the
                    // list than ImportRecordsRowsOfTheTemplate, so the two tests tend to take
                    // different free projects.
                    string projectID = FreeProject(projects.Select(p => p.ProjectID).Where(id => id != "0").Reverse(), term);
                    List<StuStateViewModel> students = States(false, projectID, term, "1");
                    // Two students are needed: both get the first record, then one of them is sent
                    // again.
                    Assert.True(students.Count >= 2);

                    // AddRecordSame.btn_ok_Click：每个学生一条 RecordValue，内容相同
                    var shared = new List<recordattributevalue> { new recordattributevalue { AttributeID = RequiredAttribute[projectID], AttributeValue = "集体参加", ProjectID = projectID, TermID = term } };
                    // Sends one RecordValue per student, all sharing the same valueList, and
                    // returns the students the server refused.
                    Func<IEnumerable<StuStateViewModel>, List<ReturnStuInfoViewModel>> submit = list =>
                    {
                        string e = JsonSerializer.DataContractJsonSerialize(list.Select(s => new RecordValue { Userlogin = s.StuUserLogin, studentname = s.StuName, Grade = s.Grade, Class = s.Class, StuNo = s.StuNo, TeacherName = "teacher", Term = term, ProjectID = projectID, PhaseName = s.PhaseID, valueList = shared }).ToList()).EncodeStr();
                        return JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(Call((p, s, u, pw, v, m) => p.TiJiao_SameRecordValue_New(s, u, pw, v, m, e)));
                    };
                    // An empty answer means both students were written.
                    Assert.Empty(submit(students.Take(2)));
                    List<StuStateViewModel> after = States(false, projectID, term, "1");
                    // Right after entry the judge state is the empty string, not yet an evaluated
                    // state.
                    Assert.All(after.Take(2), s => { Assert.Equal("已录入", s.ProjectState); Assert.Equal("teacher", s.AddRecordUser); Assert.Equal("", s.JudgeState); });

                    // 已有记录的学生不再写入，回答里报告他
                    List<ReturnStuInfoViewModel> failed = submit(students.Take(1));
                    // Only students[0] was sent again; the answer names him with this error
                    // instead of writing a second record.
                    Assert.Equal("该学生已录入项目信息", failed.Single(f => f.StuUserLogin == students[0].StuUserLogin).errorinfo);

                    // 录入后的批量评价（三星）
                    var judged = students.Take(2).Select(s => new StudentAddState_ChaXun { stuUserLogin = s.StuUserLogin, StuName = s.StuName, ProjectID = projectID, TermID = term }).ToList();
                    // Both the student list and the result code are encoded like every other
                    // argument.
                    string eList = JsonSerializer.DataContractJsonSerialize(judged).EncodeStr(), eResult = "Code19".EncodeStr();
                    // The answer "[]" means no student failed.
                    Assert.Equal("[]", Call((p, s, u, pw, v, m) => p.XinJian_SameResult_BySameRecord(s, u, pw, v, m, eList, eResult)));
                    // The evaluation shows up in the record-state query and in the result-state
                    // query.
                    Assert.All(States(false, projectID, term, "1").Take(2), s => Assert.Equal("已评价", s.JudgeState));
                    Assert.All(States(true, projectID, term, "1").Take(2), s => Assert.Equal("已评价", s.JudgeState));
                }
            });
        }

        [Fact]
        public void SameRecordPageAsksForStudents()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("teacher", "123456"));
                using (AddReocrdSameByTeacher page = OpenSamePage())
                {
                    // Clicking entry with no students selected must show exactly this one message.
                    Client.Invoke(page, "btn_LuRu_Click", null, EventArgs.Empty);
                    Assert.Equal("请选择学生", dialogs.Messages.Single());
                }
            });
        }

        /// <summary>
        /// 教师的主界面与相同项目信息录入页面（btn_LuRu_Click 打开的 AddRecordSame），录入 2024级2班还没有这个项目记录的学生
        /// </summary>
        private static AddRecordSame OpenSameEntry(string projectID, out string term)
        {
            // Logs in as teacher and prepares the entry form for the given project in class 2 of
            // grade 2024.
            Assert.True(Client.Login("teacher", "123456"));
            // 页面在后台保存，回答经打开着的主窗口（Main.ReturnResultEvent）交回
            new Main().Show();
            string projectName;
            // The page is opened only to read the term and the project name, then disposed.
            using (AddReocrdSameByTeacher page = OpenSamePage())
            {
                term = Client.Field<Label>(page, "lab_TermID").Text;
                projectName = ((List<project>)Client.Field<ComboBox>(page, "cb_Project").DataSource).Single(p => p.ProjectID == projectID).ProjectName;
            }
            List<StuStateViewModel> students = States(false, projectID, term, "2");
            // The project must still be free for the whole of class 2, so each project passed here
            // can be used once per database.
            Assert.All(students, s => Assert.Equal("未录入", s.ProjectState));
            // An out parameter cannot be used inside the lambda below, so its value is copied to a
            // local first.
            string t = term;
            // LuRuList tells the form which students to record, taken from the state query.
            AddRecordSame add = new AddRecordSame
            {
                LuRuList = students.Select(s => new StudentAddState_ChaXun { stuUserLogin = s.StuUserLogin, StuName = s.StuName, Grade = s.Grade, Class = s.Class, StuNo = s.StuNo,
                    ProjectID = projectID, ProjectName = projectName, TermID = t, PhaseID = s.PhaseID, JudgeState = s.JudgeState }).ToList()
            };
            add.GetLocationEvent += () => Point.Empty;
            add.GetSizeEvent += () => new Size(1100, 740);
            // The form raises these events while working, so empty handlers are attached.
            add.ClosseEvent += () => { };
            add.OnInput += (sender, e) => { };
            // Showing the form runs its Load.
            add.Show();
            return add;
        }

        /// <summary>
        /// 日记为空时提示后再填写提交：每个学生只送一次，不算作失败
        /// </summary>
        [Fact]
        public void SameEntrySubmittedAgainAfterTheDiaryPromptSendsEachStudentOnce()
        {
            Ui.Run(dialogs =>
            {
                // Each SameRecordErrorInfo summary form has its label text saved and is closed, so
                // the run does not wait on it.
                var tips = new List<string>();
                dialogs.On<SameRecordErrorInfo>(f => { tips.Add(Client.Field<Label>(f, "lab_TiShi").Text); f.Close(); });
                // 不做录入后的批量评价
                dialogs.Answer = DialogResult.Cancel;
                string term;
                using (AddRecordSame add = OpenSameEntry("Pro004", out term))
                {
                    // The first click with an empty diary only shows the prompt.
                    Client.Invoke(add, "btn_ok_Click", null, EventArgs.Empty);
                    Assert.StartsWith("请在“我的日记”", dialogs.Messages.Last());
                    // Fills the text fields in the form's field panel.
                    RecordsTests.FillTexts(Client.Field<Panel>(add, "pnlKong"), "今天去了图书馆");
                    // The second click sends the filled record; tips.Single then proves the
                    // summary appeared once, and the pattern's back-reference makes the success
                    // count equal the number selected.
                    Client.Invoke(add, "btn_ok_Click", null, EventArgs.Empty);
                    // 班里的学生数随前面的测试而变：每个学生只发一次，全部成功
                    Assert.Matches(@"^共选择(\d+)个学生,成功录入了\1个，失败0个$", tips.Single());
                }
            });
        }

        /// <summary>
        /// 选好的附件在提交前被删除：已保存的记录撤回（不再是已提交）
        /// </summary>
        [Fact]
        public void SameEntryWithAMissingAttachmentTakesBackTheSavedRecords()
        {
            Ui.Run(dialogs =>
            {
                string term;
                using (AddRecordSame add = OpenSameEntry("Pro008", out term))
                {
                    Panel fields = Client.Field<Panel>(add, "pnlKong");
                    RecordsTests.FillTexts(fields, "我的演讲");
                    // Creates a picture file and selects it through the addFile control's add
                    // button, as a user would.
                    string picture = RecordsTests.Picture();
                    RecordsTests.PickFile(fields.Controls.OfType<addFile>().Single(), "btn_Add_Click", picture);
                    // Removing the file after selection is what makes the submit fail.
                    File.Delete(picture);
                    Client.Invoke(add, "btn_ok_Click", null, EventArgs.Empty);
                    Assert.Equal("选择的附件不存在，请重新选择附件", dialogs.Messages.Last());
                    // The result query for class 2 shows no record, so nothing saved in this
                    // submit remains.
                    Assert.All(States(true, "Pro008", term, "2"), s => Assert.Equal("未录入", s.JudgeState));
                }
            });
        }

        /// <summary>
        /// 操作时段设置（OperateTime_ChaXun 的回答）对所录学生的学段关闭了这个项目：项目标为未开放
        /// </summary>
        [Fact]
        public void SameEntryMarksAProjectClosedForTheStudentsPhase()
        {
            Ui.Run(dialogs =>
            {
                // One entry is enough: the grid has one row per project, and PhaseID must match
                // the time setting below.
                using (AddRecordSame add = new AddRecordSame { LuRuList = new List<StudentAddState_ChaXun> { new StudentAddState_ChaXun { ProjectID = "Pro004", ProjectName = "记好一篇日记", PhaseID = "phase2" } } })
                {
                    // Role r003, function and phase match the entry, and IFOpen is "否", which
                    // closes the project.
                    var closed = new OperateTimeViewModel { RoleID = "r003", FunctionName = "项目信息录入", PhaseID = "phase2", PhaseName = "初中", ProjectID = "Pro004", IFOpen = "否" };
                    // Fills the private TimeList by reflection, so InitialCombo works on this
                    // setting without asking the service.
                    typeof(AddRecordSame).GetField("TimeList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(add, new List<OperateTimeViewModel> { closed });
                    Client.Invoke(add, "InitialCombo");
                    // With that setting the project's row shows FinishState "未开放".
                    Assert.Equal("未开放", ((List<ProjectViewModel>)Client.Field<DataGridView>(add, "dgv_project").DataSource).Single().FinishState);
                }
            });
        }

        [Fact]
        public void RecordTemplateDownloadsWithTheImportHeaders()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("teacher", "123456"));
                // A new folder for each run keeps downloads from earlier runs out of the search
                // below.
                string folder = Path.Combine(server.DataFolder, "download-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Both windows are disposed when the block ends, before the file is looked for.
                using (Main main = new Main())
                using (DownloadRecordTemplate dialog = new DownloadRecordTemplate { Title = "下载" })
                {
                    // 文件传输把结果交给打开着的主窗口（Main.FileViewModel），进度窗口再从那里取
                    main.Show();
                    // 下载的进度窗口以本窗口为所有者，所以本窗口要先显示（显示时执行 Load）
                    dialog.Show();
                    ComboBox projects = Client.Field<ComboBox>(dialog, "cbb_Project_ChaXun");
                    // Pro005 is picked by value in the project list loaded when the dialog was
                    // shown.
                    projects.SelectedValue = "Pro005";
                    Client.Field<TextBox>(dialog, "txt_Path_XiaZai").Text = folder;
                    // Starts the download into the folder typed into the path box.
                    Client.Invoke(dialog, "btn_add_Click", null, EventArgs.Empty);
                    Assert.Equal("文件下载成功", dialogs.Messages.Last());
                }
                // 窗口在所选目录后接 "\\"：没有 MONO_IOMAP 时文件落在名为 "download-…\\" 的目录里，所以按目录名查找
                string file = Directory.GetFiles(server.DataFolder, Global.RECORD_DAORU_MUBAN[Global.RECORD_TYPE_LABOUR], SearchOption.AllDirectories)
                    .Single(f => f.Contains(Path.GetFileName(folder)));
                // Reads the downloaded workbook with NPOI.
                using (FileStream fs = File.OpenRead(file))
                {
                    // Row 0 of the first sheet holds the column headers.
                    IRow head = new XSSFWorkbook(fs).GetSheetAt(0).GetRow(0);
                    // The headers must be exactly these four, in this order.
                    Assert.Equal(new[] { "学生姓名*", "我参加的班级劳动*", "我参加的家庭劳动*", "我在劳动中的收获*" }, head.Cells.Select(c => c.StringCellValue).ToArray());
                }
            });
        }

        [Fact]
        public void ImportRecordsRowsOfTheTemplate()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("teacher", "123456"));
                // TeacherAddRecord 交给导入窗口的教师权限（InitialPermission 的回答）
                string eTeacher = "teacher".EncodeStr();
                // Fetches the teacher's permission answer, which the import dialog then reads from
                // backMessage.
                string permission = Call((p, s, u, pw, v, m) => p.ChaXun_TeaEvaluationInfo(s, u, pw, v, m, eTeacher));
                var tips = new List<string>();
                using (BatchRecord dialog = new BatchRecord { Title = "批量导入", backMessage = permission, formsize = new Size(1100, 740) })
                {
                    // Each import summary form has its text saved and is closed.
                    dialogs.On<SameRecordErrorInfo>(f => { tips.Add(Client.Field<Label>(f, "lab_TiShi").Text); f.Close(); });
                    // Load fills the term label, the project list and the class list from
                    // backMessage.
                    Client.Invoke(dialog, "AddReource_Load", null, EventArgs.Empty);
                    string term = Client.Field<Label>(dialog, "lab_TermID").Text;
                    ComboBox projects = Client.Field<ComboBox>(dialog, "cbb_Project_ChaXun"), classes = Client.Field<ComboBox>(dialog, "cbb_Class_ChaXun");
                    List<project> list = (List<project>)projects.DataSource;
                    // Not reversed, unlike the same-entry test, so the two tests tend to pick
                    // different projects.
                    string projectID = FreeProject(list.Select(p => p.ProjectID).Where(id => id != "0"), term);
                    projects.SelectedValue = projectID;
                    // The class items are read through their Class property by reflection.
                    // FindIndex gives -1 when no item is "2024级1班", which leaves the box with no
                    // selection.
                    classes.SelectedIndex = ((IEnumerable<object>)classes.DataSource).ToList().FindIndex(c => Convert.ToString(c.GetType().GetProperty("Class").GetValue(c)) == "2024级1班");

                    // 服务器生成的模板（即下载所得的文件），填两名 1 班学生、每列都填
                    string template = Path.Combine(server.DataFolder, "files", "exchange", "templates", list.Single(p => p.ProjectID == projectID).ProjectName + "导入模板.xlsx");
                    // The filled copy gets its own name, so the template file itself is never
                    // changed.
                    string file = Path.Combine(server.DataFolder, "import-" + Guid.NewGuid().ToString("N") + ".xlsx");
                    IWorkbook book;
                    using (FileStream fs = File.OpenRead(template))
                    {
                        book = new XSSFWorkbook(fs);
                    }
                    ISheet sheet = book.GetSheetAt(0);
                    string[] names = States(false, projectID, term, "1").Take(2).Select(s => s.StuName).ToArray();
                    // Row r + 1 gets the r-th name, since row 0 holds the headers.
                    for (int r = 0; r < names.Length; r++)
                    {
                        IRow row = sheet.CreateRow(r + 1);
                        row.CreateCell(0).SetCellValue(names[r]);
                        // NPOI's LastCellNum is one past the last cell index: with four headers it
                        // is 4, so columns 1 to 3 get "导入内容1" to "导入内容3" and every column is
                        // filled.
                        for (int c = 1; c < sheet.GetRow(0).LastCellNum; c++)
                        {
                            row.CreateCell(c).SetCellValue("导入内容" + c);
                        }
                    }
                    using (FileStream fs = File.Create(file))
                    {
                        book.Write(fs);
                    }
                    Client.Field<TextBox>(dialog, "txt_path").Text = file;

                    // Imports the file named in the path box for the selected project and class.
                    Client.Invoke(dialog, "btn_add_Click", null, EventArgs.Empty);
                    // A good file shows no message box; the outcome appears only in the summary
                    // form.
                    Assert.Empty(dialogs.Messages);
                    Assert.Equal("成功读取2个学生，其中成功录入2个，失败0个", tips.Single());
                    // Imported records belong to teacher and are not yet evaluated.
                    Assert.All(States(true, projectID, term, "1").Where(s => names.Contains(s.StuName)), s => { Assert.Equal("未评价", s.JudgeState); Assert.Equal("teacher", s.AddRecordUser); });
                }
            });
        }

        [Fact]
        public void ImportAsksForTheProject()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("teacher", "123456"));
                using (BatchRecord dialog = new BatchRecord { Title = "批量导入" })
                {
                    // 没有任何项目权限的教师：列表里只有“请选择”
                    dialog.backMessage = JsonSerializer.DataContractJsonSerialize(new AlneDor.TeaEvaluationInfoViewModel_ChaXun { ProjectList = new List<project>(), TeacherList = new List<teacherPermission>() });
                    Client.Invoke(dialog, "AddReource_Load", null, EventArgs.Empty);
                    // Importing with no project chosen must show exactly this one message.
                    Client.Invoke(dialog, "btn_add_Click", null, EventArgs.Empty);
                    Assert.Equal("请选择要导入的项目类型", dialogs.Messages.Single());
                }
            });
        }
    }
}
