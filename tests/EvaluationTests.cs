/*
 * Drives the client's evaluation pages against the shared test server. Each test first writes its
 * own users, permissions, submitted records and sometimes results straight into the server's
 * SQLite file through Run. It then logs in as the role under test, hosts the page inside an
 * ordinary form, and calls the page's private handlers by name. Assertions read grid cells, page
 * fields, the texts in dialogs.Messages, and values caught by dialogs.On handlers. A second
 * hosting of the same page checks what the server stored rather than what stayed in the first
 * page's memory.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Helper;
using Fenrotia.学生评价;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 项目评价：学生自评、同学互评、教师评价、社会评价、批量评价、家长评价与评价结果导出。
    /// 每个测试在服务器的库中建自己的学生（唯一的班级）与已提交的记录，再以相应角色经程序自己的页面评价。
    /// </summary>
    [Collection("server")]
    public class EvaluationTests
    {
        /// <summary>
        /// Static so that the static helpers, through DataFolder, can reach the fixture. xUnit
        /// builds a new instance for each test, and the constructor sets this field again from the
        /// collection fixture each time.
        /// </summary>
        private static ServerFixture fixture;
        /// <summary>
        /// Set per instance, so every test gets its own class such as "E3f9a1". Students,
        /// permissions and the school user all go into this class, which keeps grid row counts (3
        /// in the school test, 2 on the teacher page) free of rows inserted by other tests.
        /// </summary>
        private readonly string cls = "E" + Guid.NewGuid().ToString("N").Substring(0, 5);

        public EvaluationTests(ServerFixture server)
        {
            fixture = server;
        }

        /// <summary>
        /// The first star click applies to the project shown when the page opens, and the final
        /// check expects that project to be Pro001. Pro005 is rated after switching to it. Pro003
        /// has no record, so rating it must end in the refusal message.
        /// </summary>
        [Fact]
        public void StudentRatesOwnTwoRecordsAndIsStoppedOnOneNotEntered()
        {
            string stu = NewStudent("张自评");
            Record(stu, "Pro001");
            Record(stu, "Pro005");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(stu, "123456"));
                using (Host<StudentEvaluationNew> host = new Host<StudentEvaluationNew>(new StudentEvaluationNew(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    host.Invoke("pic_Star2_Click", null, EventArgs.Empty);
                    // 滚到精读一本书的底部再换项目：上下两条线不变大，不挡住新项目的表头和内容
                    Panel panel2 = Client.Field<Panel>(host.Page, "panel2");
                    panel2.AutoScrollPosition = new Point(0, panel2.DisplayRectangle.Height);
                    host.Invoke("dgv_project_CellClick", null, new DataGridViewCellEventArgs(0, RowOf(host.Page, "dgv_project", "Pro005")));
                    // Taking the larger of the two label heights and requiring it to be within
                    // 0..1 checks that neither line grew after the switch made at the bottom of
                    // the scroll range.
                    Assert.InRange(Math.Max(Client.Field<Label>(host.Page, "labZhanShi").Height, Client.Field<Label>(host.Page, "labZhanShi1").Height), 0, 1);
                    host.Invoke("pic_Star3_Click", null, EventArgs.Empty);
                    host.Invoke("dgv_project_CellClick", null, new DataGridViewCellEventArgs(0, RowOf(host.Page, "dgv_project", "Pro003")));
                    host.Invoke("pic_Star1_Click", null, EventArgs.Empty);
                }
                Assert.Equal("当前项目信息未录入，不能进行评价", dialogs.Messages.Last());
                // A new page instance loads the list again, so 已评价 here can only come from results
                // stored on the server.
                using (Host<StudentEvaluationNew> again = new Host<StudentEvaluationNew>(new StudentEvaluationNew(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    Assert.Equal("已评价", Cell(again.Page, "dgv_project", RowOf(again.Page, "dgv_project", "Pro001"), "FinishState"));
                    Assert.Equal("已评价", Cell(again.Page, "dgv_project", RowOf(again.Page, "dgv_project", "Pro005"), "FinishState"));
                }
            });
        }

        /// <summary>
        /// Both of the mate's records get a teacher result first, because peer rating relies on it.
        /// The judge then rates both projects, opens the detail, and clears the rating.
        /// </summary>
        [Fact]
        public void ClassmateRatesTwoProjectsSeesWhoRatedAndClears()
        {
            string judge = NewStudent("李互评");
            string mate = NewStudent("王被评");
            TeacherResult(Record(mate, "Pro001"));
            TeacherResult(Record(mate, "Pro005"));
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(judge, "123456"));
                using (Host<ClassmateEvaluation_Student> host = new Host<ClassmateEvaluation_Student>(new ClassmateEvaluation_Student(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    int row = RowOf(host.Page, "dgv_Record", mate, "user");
                    Assert.Equal("未评价", Cell(host.Page, "dgv_Record", row, "evaluationstate"));
                    // On this grid, column 15 opens the row for rating, column 16 opens
                    // EvaluationDetail, and column 0 selects the row for the clear button, as the
                    // later clicks in this test use them.
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(15, row));
                    // 长的精读一本书记录在 panel2 里竖向滚动，下面的阅读方式、附件也看得到
                    Panel kong = Client.Field<Panel>(host.Page, "pnlKong");
                    Assert.True(kong.VerticalScroll.Visible && kong.Bottom <= Client.Field<Panel>(host.Page, "panel2").Height, kong.Bounds.ToString());
                    host.Invoke("pic_Star3_Click", null, EventArgs.Empty);
                    host.Invoke("dgv_project_CellClick", null, new DataGridViewCellEventArgs(0, RowOf(host.Page, "dgv_project", "Pro005")));
                    host.Invoke("pic_Star2_Click", null, EventArgs.Empty);
                    host.Invoke("pic_chakan_Click", null, EventArgs.Empty);

                    // The row is looked up again by login rather than reusing the old index, so a
                    // reloaded grid with a different order still gives the mate's row.
                    row = RowOf(host.Page, "dgv_Record", mate, "user");
                    Assert.Equal("已评价", Cell(host.Page, "dgv_Record", row, "evaluationstate"));
                    Assert.Equal(judge, Cell(host.Page, "dgv_Record", row, "JudgerLogin"));
                    int shown = -1;
                    // The handler is registered before the click that opens the dialog. It copies
                    // dgv_Judge's row count and closes the dialog. Expecting 2 means one line for
                    // each of the two projects the judge rated.
                    dialogs.On<EvaluationDetail>(d => { shown = Client.Field<DataGridView>(d, "dgv_Judge").Rows.Count; d.Close(); });
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(16, row));
                    Assert.Equal(2, shown);

                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(0, row));
                    host.Invoke("btn_OK_luRu_Click", null, EventArgs.Empty);
                    Assert.Contains("清空成功", dialogs.Messages);
                    Assert.Equal("未评价", Cell(host.Page, "dgv_Record", RowOf(host.Page, "dgv_Record", mate, "user"), "evaluationstate"));
                }
            });
        }

        [Fact]
        public void SchoolListsTheClassSeesTheClassmateResultAndClearsIt()
        {
            string judge = NewStudent("钱互评");
            string mate = NewStudent("孙被评");
            string rated = NewStudent("吴校评");
            TeacherResult(Record(rated, "Pro001"));
            // The mate's peer result is inserted directly, with judge as judger, so that the
            // detail dialog shows exactly one line and JudgerLogin shows judge.
            Execute("INSERT INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime) VALUES (@a, 'Pro001', @b, 'r004', 'Code19', '2024-10-03 08:00:00')",
                "a", Record(mate, "Pro001"), "b", judge);
            string school = NewUser("r007", "互评学校", null);
            // The school user gets the students' phase, grade 2024 and the test's class, which is
            // what makes the page list all three students of this class.
            Execute("UPDATE users SET SectionID='phase2', Grade='2024', Class=@c WHERE UserLogin=@a", "a", school, "c", cls);
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(school, "123456"));
                using (Host<ClassmateEvaluation> host = new Host<ClassmateEvaluation>(new ClassmateEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    int row = RowOf(host.Page, "dgv_Record", mate, "user");
                    Assert.Equal(3, Client.Field<DataGridView>(host.Page, "dgv_Record").Rows.Count);
                    Assert.Equal(judge, Cell(host.Page, "dgv_Record", row, "JudgerLogin"));
                    int shown = -1;
                    dialogs.On<EvaluationDetail>(d => { shown = Client.Field<DataGridView>(d, "dgv_Judge").Rows.Count; d.Close(); });
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(16, row));
                    Assert.Equal(1, shown);

                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(0, row));
                    host.Invoke("btn_OK_luRu_Click", null, EventArgs.Empty);
                    Assert.Contains("清空成功", dialogs.Messages);
                    Assert.Equal("未评价", Cell(host.Page, "dgv_Record", RowOf(host.Page, "dgv_Record", mate, "user"), "evaluationstate"));

                    // 学校管理员在本页评价：评价人是本人，再打开看到所评的星，一学期只评一位学生
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(15, RowOf(host.Page, "dgv_Record", rated, "user")));
                    host.Invoke("pic_Star3_Click", null, EventArgs.Empty);
                    host.Invoke("pic_chakan_Click", null, EventArgs.Empty);
                    row = RowOf(host.Page, "dgv_Record", rated, "user");
                    // The remark 已评价1项/共1项 follows from rated having exactly one record, Pro001,
                    // and that record now having one rating.
                    Assert.Equal(new[] { "已评价", school, "已评价1项/共1项" }, new[] { "evaluationstate", "JudgerLogin", "remark" }.Select(c => Cell(host.Page, "dgv_Record", row, c)).ToArray());
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(15, row));
                    // Opening the rated row again restores currentStar to 三星 from the stored
                    // result.
                    Assert.Equal("三星", Client.Field<string>(host.Page, "currentStar"));
                    host.Invoke("pic_chakan_Click", null, EventArgs.Empty);
                    // The mate's peer result was cleared above, yet the school's own rating of
                    // rated still blocks rating a second student.
                    host.Invoke("dgv_Record_CellClick", null, new DataGridViewCellEventArgs(15, RowOf(host.Page, "dgv_Record", mate, "user")));
                    Assert.Equal("您已经对一个学生进行过评价，不能再对其他学生进行评价", dialogs.Messages.Last());
                }
            });
        }

        /// <summary>
        /// Two students with one Pro001 record each. The teacher rates the first, moves on to the
        /// second through the rating panel, clears only the first, and finally sends the second
        /// back.
        /// </summary>
        [Fact]
        public void TeacherRatesOneGoesToTheNextStudentThenClearsAndSendsBack()
        {
            string teacher = NewUser("r003", "周老师", null);
            Permission("teacherpermission", teacher);
            string first = NewStudent("赵一");
            string second = NewStudent("赵二");
            string firstRecord = Record(first, "Pro001");
            string secondRecord = Record(second, "Pro001");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(teacher, "123456"));
                using (Host<TeacherEvaluation> host = new Host<TeacherEvaluation>(new TeacherEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    DataGridView grid = Client.Field<DataGridView>(host.Page, "dgv_record");
                    Assert.Equal(2, grid.Rows.Count);
                    // Row 0 is selected as well as passed as the row index of the click.
                    grid.Rows[0].Selected = true;
                    host.Invoke("dgv_record_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["PingJia"].Index, 0));
                    // Last() takes the newest TeacherEvaluation_PingJia in pnl_PingJia. After
                    // btn_NextStu_Click it is fetched again, so the check reads whichever control
                    // now holds the next student.
                    TeacherEvaluation_PingJia pingJia = Client.Field<Panel>(host.Page, "pnl_PingJia").Controls.OfType<TeacherEvaluation_PingJia>().Last();
                    Client.Invoke(pingJia, "pic_Star3_Click", null, EventArgs.Empty);
                    Client.Invoke(pingJia, "btn_NextStu_Click", null, EventArgs.Empty);
                    pingJia = Client.Field<Panel>(host.Page, "pnl_PingJia").Controls.OfType<TeacherEvaluation_PingJia>().Last();
                    Assert.Equal(grid.Rows[1].Cells["RecordID"].Value, pingJia.stuRecordID);
                    Client.Invoke(pingJia, "pic_Star1_Click", null, EventArgs.Empty);
                    Client.Invoke(pingJia, "btn_Return_Click", null, EventArgs.Empty);

                    // Column returns values in the order the record IDs are given: the first
                    // record gets 三星 and the second 一星.
                    Assert.Equal(new[] { "三星", "一星" }, Column(grid, "JudgeResult", firstRecord, secondRecord));

                    // Only the first record's Select box is ticked, so clearing affects that
                    // record alone and the second keeps 已评价.
                    grid.Rows[RowOf(grid, firstRecord, "RecordID")].Cells["Select"].Value = true;
                    host.Invoke("btn_QingKong_Click", null, EventArgs.Empty);
                    Assert.Contains("清空成功", dialogs.Messages);
                    Assert.Equal(new[] { "未评价", "已评价" }, Column(grid, "EvaluationState", firstRecord, secondRecord));

                    grid.Rows[RowOf(grid, secondRecord, "RecordID")].Selected = true;
                    host.Invoke("dgv_record_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["PingJia"].Index, RowOf(grid, secondRecord, "RecordID")));
                    pingJia = Client.Field<Panel>(host.Page, "pnl_PingJia").Controls.OfType<TeacherEvaluation_PingJia>().Last();
                    Client.Invoke(pingJia, "btn_BackToLuRu_Click", null, EventArgs.Empty);
                    Assert.Contains("退回成功", dialogs.Messages);
                    Client.Invoke(pingJia, "btn_Return_Click", null, EventArgs.Empty);
                    // After the second record is sent back and the panel returns, the grid holds
                    // one row instead of two.
                    Assert.Equal(1, grid.Rows.Count);
                }
            });
        }

        /// <summary>
        /// The page's public fields are filled in the initializer before Host shows it. With one
        /// teacherPermission entry (Pro001), the project grid is expected to hold one row, and Next
        /// and Last step the term label back and forth.
        /// </summary>
        [Fact]
        public void TeacherStepsTheTermsOfAStudentWithOneProject()
        {
            string teacher = NewUser("r003", "冯老师", null);
            string student = NewStudent("冯一");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(teacher, "123456"));
                StudentChaXunAndOutput_XiangQing page = new StudentChaXunAndOutput_XiangQing
                {
                    stuName = "冯一", stuPhaseName = "初中", stuClass = "2024级" + cls + "班", stuStudyYear = "2024-2025", stuTerm = "上学期",
                    stuUserLogin = student, studentNo = "S" + student,
                    PermissionList = new List<FenrotiaSystemModel.Model.teacherPermission> { new FenrotiaSystemModel.Model.teacherPermission { ProjectID = "Pro001", Grade = "2024级", Class = cls + "班" } }
                };
                using (Host<StudentChaXunAndOutput_XiangQing> host = new Host<StudentChaXunAndOutput_XiangQing>(page, p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    Assert.Equal(1, Client.Field<DataGridView>(page, "dgv_project").Rows.Count);
                    host.Invoke("btn_Next_Click", null, EventArgs.Empty);
                    Assert.Equal("下学期", Client.Field<Label>(page, "lab_StuTerm").Text);
                    host.Invoke("btn_Last_Click", null, EventArgs.Empty);
                    Assert.Equal("上学期", Client.Field<Label>(page, "lab_StuTerm").Text);
                }
            });
        }

        /// <summary>
        /// Column 0 with row index -1 addresses the header cell. The same header event is sent
        /// twice: the first ticks every Select cell and changes Select1's text to 取消全选, and the
        /// second reverses both.
        /// </summary>
        [Fact]
        public void TeacherTicksAndUnticksAllRowsFromTheHeader()
        {
            string teacher = NewUser("r003", "吴老师", null);
            Permission("teacherpermission", teacher);
            Record(NewStudent("钱一"), "Pro001");
            Record(NewStudent("钱二"), "Pro001");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(teacher, "123456"));
                using (Host<TeacherEvaluation> host = new Host<TeacherEvaluation>(new TeacherEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    DataGridView grid = Client.Field<DataGridView>(host.Page, "dgv_record");
                    // 单击“全部选择”表头：Mono 的表格在表头单击时调用 OnColumnHeaderMouseClick
                    DataGridViewCellMouseEventArgs header = new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Client.Invoke(grid, "OnColumnHeaderMouseClick", header);
                    Assert.Equal(new[] { true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells["Select"].Value)));
                    Assert.Equal("取消全选", grid.Columns["Select1"].HeaderText);
                    Client.Invoke(grid, "OnColumnHeaderMouseClick", header);
                    Assert.Equal(new[] { false, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells["Select"].Value)));
                    Assert.Equal("全部选择", grid.Columns["Select1"].HeaderText);
                }
            });
        }

        /// <summary>
        /// The party has permission, but the record has no teacher result at first, so the first
        /// click must be refused.
        /// </summary>
        [Fact]
        public void PartyCanRateOnlyAfterTheTeacher()
        {
            string party = NewUser("r008", "社区服务中心", null);
            Permission("thirdpartypermission", party);
            string stu = NewStudent("钱社评");
            string record = Record(stu, "Pro001");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(party, "123456"));
                using (Host<TeacherEvaluation> host = new Host<TeacherEvaluation>(new TeacherEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    DataGridView grid = Client.Field<DataGridView>(host.Page, "dgv_record");
                    grid.Rows[0].Selected = true;
                    host.Invoke("dgv_record_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["PingJia"].Index, 0));
                    Assert.Equal("该项目未经当前学生的教师评价,不能进行评价", dialogs.Messages.Last());

                    // The teacher result is inserted while the page stays open. The same click
                    // then succeeds without reloading the page, so the check is made at click
                    // time.
                    TeacherResult(record);
                    host.Invoke("dgv_record_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["PingJia"].Index, 0));
                    TeacherEvaluation_PingJia pingJia = Client.Field<Panel>(host.Page, "pnl_PingJia").Controls.OfType<TeacherEvaluation_PingJia>().Last();
                    Client.Invoke(pingJia, "pic_Star2_Click", null, EventArgs.Empty);
                    Client.Invoke(pingJia, "btn_Return_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "二星" }, Column(grid, "JudgeResult", record));
                    // JudgerUserLogin shows the party's own login as the judge.
                    Assert.Equal(new[] { party }, Column(grid, "JudgerUserLogin", record));
                }
            });
        }

        /// <summary>
        /// Exports the one ticked record and downloads the server's Word file into a temporary
        /// folder unique to this test's class. It then reads the file back with the Open XML SDK.
        /// </summary>
        [Fact]
        public void ExportedResultsAreDownloadedAsAWordFile()
        {
            string teacher = NewUser("r003", "吴老师", null);
            Permission("teacherpermission", teacher);
            string stu = NewStudent("孙导出");
            Record(stu, "Pro001");
            string folder = Path.Combine(Path.GetTempPath(), "s11-export-" + cls);
            Directory.CreateDirectory(folder);
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(teacher, "123456"));
                using (Host<TeacherEvaluation> host = new Host<TeacherEvaluation>(new TeacherEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    DataGridView grid = Client.Field<DataGridView>(host.Page, "dgv_record");
                    grid.Rows[0].Cells["Select"].Value = true;
                    // Path is a private instance field of TeacherEvaluation. Setting it by
                    // reflection makes the download target the temporary folder.
                    typeof(TeacherEvaluation).GetField("Path", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(host.Page, folder);
                    // The call with argument 6 is expected to return null, and it leaves
                    // DaoChuList filled for the request below.
                    Assert.Null(host.Invoke("GetClentInfo", 6));
                    // DaoChu_DoWork 与 DaoChu_WorkerCompleted 的请求与下载
                    List<StuDaoChuAttribute> rows = Client.Field<List<StuDaoChuAttribute>>(host.Page, "DaoChuList");
                    // DaoChuList is sent as data-contract JSON, encoded by JiaJieMi.EncodeStr like
                    // every other argument, together with the title 教师评价. The answer is the server
                    // path of the generated file.
                    string answer = Call((sign, u, p, v, m) => ServicesAPI.Connect(x => x.DaoChu_StuResult(sign, u, p, v, m,
                        JiaJieMi.EncodeStr(Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(rows)), JiaJieMi.EncodeStr("教师评价"))));
                    // Answers containing "ERROR:" are server failures, so the test stops before
                    // trying a download.
                    Assert.DoesNotContain("ERROR:", answer);
                    FileViewModel file = new FileViewModel
                    {
                        FileLocalPath = folder + Path.DirectorySeparatorChar,
                        FileServerPath = answer,
                        FileName = answer.Substring(answer.LastIndexOf(@"\") + 1),
                        IFDirectory = "否",
                        IFDeleteServerFile = "否"
                    };
                    using (FileUpAndDown transfer = new FileUpAndDown())
                    {
                        transfer.DownloadEvent(file);
                    }
                }
            });
            string docx = Path.Combine(folder, "项目评价结果.docx");
            Assert.True(File.Exists(docx));
            // The file is opened read-only, and the student's name must appear in the document
            // text.
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(docx, false))
            {
                Assert.Contains("孙导出", doc.MainDocumentPart.Document.InnerText);
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Three students, but only a and b have a Pro001 record. Rating all three at once must
        /// report c as not entered and rate the other two.
        /// </summary>
        [Fact]
        public void TeacherGivesTheSameStarsToSeveralStudents()
        {
            string teacher = NewUser("r003", "郑老师", null);
            Permission("teacherpermission", teacher);
            string a = NewStudent("批量甲"), b = NewStudent("批量乙"), c = NewStudent("批量丙");
            Record(a, "Pro001");
            Record(b, "Pro001");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(teacher, "123456"));
                using (Host<SameEvaluationByTeacher> host = new Host<SameEvaluationByTeacher>(new SameEvaluationByTeacher(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    ComboBox project = Client.Field<ComboBox>(host.Page, "cb_Project");
                    project.SelectedValue = "Pro001";
                    DataGridView classes = Client.Field<DataGridView>(host.Page, "dgv_Grade");
                    // Column 1 of the row whose GradeName is 2024级 chooses the grade. Tab 1 then
                    // shows the class list, where only this test's class is ticked.
                    host.Invoke("dgv_Grade_CellClick", null, new DataGridViewCellEventArgs(1, RowOf(classes, "2024级", "GradeName")));
                    Client.Field<TabControl>(host.Page, "tabControl2").SelectedIndex = 1;
                    classes = Client.Field<DataGridView>(host.Page, "dgv_Class");
                    classes.Rows[RowOf(classes, cls + "班", "ClassName2")].Cells["Select4"].Value = true;
                    // The string from ChaXun_StuState is handed to RefreshDgc, which fills
                    // dgv_Student for the chosen class.
                    host.Invoke("RefreshDgc", (string)host.Invoke("ChaXun_StuState"));
                    DataGridView students = Client.Field<DataGridView>(host.Page, "dgv_Student");
                    Assert.Equal(3, students.Rows.Count);
                    foreach (DataGridViewRow row in students.Rows)
                        row.Cells["Select1"].Value = true;
                    // Both dialog handlers are registered before btn_LuRu_Click. The first picks
                    // three stars and closes with OK. The second keeps the summary title.
                    dialogs.On<SameEvaluation>(d => { Client.Invoke(d, "pic_Star3_Click", null, EventArgs.Empty); d.DialogResult = DialogResult.OK; d.Close(); });
                    string summary = null;
                    dialogs.On<SameRecordErrorInfo>(d => { summary = d.Title; d.Close(); });
                    host.Invoke("btn_LuRu_Click", null, EventArgs.Empty);
                    Assert.Contains("其中未录入的有1个，成功评价了2个，失败0个", summary);
                    // The grid is refreshed again so that JudgeState reflects the stored results.
                    host.Invoke("RefreshDgc", (string)host.Invoke("ChaXun_StuState"));
                    Assert.Equal(new[] { "已评价", "已评价", "未录入" }, new[] { a, b, c }.Select(s => Cell(students, RowOf(students, s, "StuUserLogin"), "JudgeState")).ToArray());
                }
            });
        }

        [Fact]
        public void ParentRatesTheChildsTwoRecords()
        {
            string child = NewStudent("冯孩子");
            // The child's IDnumber ("S" plus the login) is read back and stored as the parent's
            // IDnumber1, which links the parent to the child.
            string parent = NewUser("r005", "冯家长", (string)Scalar("SELECT IDnumber FROM users WHERE UserLogin=@a", "a", child));
            Record(child, "Pro001");
            Record(child, "Pro005");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login(parent, "123456"));
                using (Host<ParentEvaluation> host = new Host<ParentEvaluation>(new ParentEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    // LoadProject takes a row index of dgv_project. Pro002 has no record, so its
                    // star click must be refused.
                    host.Invoke("LoadProject", RowOf(host.Page, "dgv_project", "Pro001"));
                    host.Invoke("pic_Star3_Click", null, EventArgs.Empty);
                    host.Invoke("LoadProject", RowOf(host.Page, "dgv_project", "Pro005"));
                    host.Invoke("pic_Star1_Click", null, EventArgs.Empty);
                    host.Invoke("LoadProject", RowOf(host.Page, "dgv_project", "Pro002"));
                    host.Invoke("pic_Star1_Click", null, EventArgs.Empty);
                    Assert.Equal("当前项目信息未录入，不能进行评价", dialogs.Messages.Last());
                }
                using (Host<ParentEvaluation> again = new Host<ParentEvaluation>(new ParentEvaluation(), p => { p.GetLocationEvent += () => Point.Empty; p.GetSizeEvent += () => new Size(1200, 800); }))
                {
                    Assert.Equal("已评价", Cell(again.Page, "dgv_project", RowOf(again.Page, "dgv_project", "Pro001"), "FinishState"));
                    Assert.Equal("已评价", Cell(again.Page, "dgv_project", RowOf(again.Page, "dgv_project", "Pro005"), "FinishState"));
                }
            });
        }

        #region 测试数据与页面

        /// <summary>
        /// 主界面那样承载一个页面（不是顶层窗体，放在一个面板里），显示后加载
        /// </summary>
        private sealed class Host<T> : IDisposable where T : Form
        {
            /// <summary>
            /// The host form, at 1300 by 900, is larger than the 1200 by 800 size that every test's
            /// wiring reports to the page.
            /// </summary>
            private readonly Form form = new Form { Size = new Size(1300, 900) };
            public T Page { get; }

            /// <summary>
            /// wire runs before Show, so the location and size handlers that each test attaches are
            /// already in place when the page first lays itself out.
            /// </summary>
            public Host(T page, Action<T> wire)
            {
                Page = page;
                wire(page);
                Panel panel = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                // WinForms does not accept a top-level Form as a child control, so TopLevel is
                // cleared before the page is added to the panel.
                page.TopLevel = false;
                page.FormBorderStyle = FormBorderStyle.None;
                panel.Controls.Add(page);
                // 不在这里处理消息队列：有的表格在 RowPostPaint 里改单元格，DoEvents 会一直重绘
                page.Show();
            }

            public object Invoke(string method, params object[] args)
            {
                return Client.Invoke(Page, method, args);
            }

            /// <summary>
            /// The page is closed first and then the host form, which is also disposed.
            /// </summary>
            public void Dispose()
            {
                Page.Close();
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// ProjectID is the default column. First throws when no row matches, which fails the test.
        /// Cells holding null convert to "".
        /// </summary>
        private static int RowOf(Form page, string grid, string value, string column = "ProjectID")
        {
            return RowOf(Client.Field<DataGridView>(page, grid), value, column);
        }

        private static int RowOf(DataGridView grid, string value, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Index;
        }

        private static string Cell(Form page, string grid, int row, string column)
        {
            return Cell(Client.Field<DataGridView>(page, grid), row, column);
        }

        private static string Cell(DataGridView grid, int row, string column)
        {
            // Convert.ToString turns a null cell value into "", so an empty cell compares as "".
            return Convert.ToString(grid.Rows[row].Cells[column].Value);
        }

        private static string[] Column(DataGridView grid, string column, params string[] records)
        {
            // Each record ID is looked up in the RecordID column, and the values come back in the
            // order the IDs were given.
            return records.Select(r => Cell(grid, RowOf(grid, r, "RecordID"), column)).ToArray();
        }

        /// <summary>
        /// 客户端由服务器时间算出的本学期（9-12 月为当年上学期，1-2 月为上一年上学期，其余为下学期）
        /// </summary>
        private static string Term
        {
            get
            {
                // Worked examples: October 2024 gives start 2024 and "2024-2025学年 上学期". February
                // 2025 also gives start 2024 and 上学期. March 2025 gives "2024-2025学年 下学期". Records
                // are stored with this term so that pages listing the current term show them.
                DateTime now = DateTime.Now;
                int start = now.Month >= 9 ? now.Year : now.Year - 1;
                return start + "-" + (start + 1) + "学年 " + (now.Month >= 9 || now.Month <= 2 ? "上学期" : "下学期");
            }
        }

        /// <summary>
        /// 本测试班级（2024级 + 唯一班号）的新学生，密码 123456
        /// </summary>
        private string NewStudent(string name)
        {
            // The login is "ev" plus 8 hex digits. IDnumber is "S" plus the login, the value the
            // parent test reads back. The plain password 123456 matches every Client.Login call.
            string login = "ev" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Execute(@"INSERT INTO users (UserLogin, Password, Name, RoleID, OrganID, SectionID, Grade, Class, IDnumber, UserState, ConfigNum, RegisterTime)
                      VALUES (@a, '123456', @b, 'r004', 'Org300001', 'phase2', '2024', @c, @d, '有效', 'Num001', '2024-09-01 08:00:00')",
                "a", login, "b", name, "c", cls, "d", "S" + login);
            return login;
        }

        /// <summary>
        /// 教师、第三方机构或家长账号（家长的 IDnumber1 为孩子的学籍号）
        /// </summary>
        private static string NewUser(string role, string name, string childNo)
        {
            string login = "ev" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // OrganID depends on the role: "" for r005, Org200001 for r008, Org300001 otherwise.
            // SectionID is phase2 only for r003. A null childNo becomes "".
            Execute(@"INSERT INTO users (UserLogin, Password, Name, RoleID, OrganID, SectionID, IDnumber1, UserState, ConfigNum, RegisterTime)
                      VALUES (@a, '123456', @b, @c, @d, @e, @f, '有效', 'Num001', '2024-09-01 08:00:00')",
                "a", login, "b", name, "c", role, "d", role == "r005" ? "" : role == "r008" ? "Org200001" : "Org300001",
                "e", role == "r003" ? "phase2" : "", "f", childNo ?? "");
            return login;
        }

        /// <summary>
        /// 教师（teacherpermission）或机构（thirdpartypermission）对本测试班级 Pro001、Pro005 的权限
        /// </summary>
        private void Permission(string table, string login)
        {
            // Two rows per login, one each for Pro001 and Pro005. Grade and class are stored as
            // 2024级 and the class plus 班, while users holds the bare 2024 and class.
            foreach (string project in new[] { "Pro001", "Pro005" })
            {
                if (table == "teacherpermission")
                    Execute("INSERT INTO teacherpermission (UserLogin, ProjectID, Grade, Class, OrganID) VALUES (@a, @b, '2024级', @c, 'Org300001')",
                        "a", login, "b", project, "c", cls + "班");
                else
                    Execute("INSERT INTO thirdpartypermission (PartyUserLogin, SchoolUserLogin, OrganID, ProjectID, ProjectName, Grade, Class) VALUES (@a, 'school', 'Org300001', @b, '', '2024级', @c)",
                        "a", login, "b", project, "c", cls + "班");
            }
        }

        /// <summary>
        /// 学生本学期一个项目已提交的记录（各项内容都填写），返回记录编号
        /// </summary>
        private static string Record(string student, string project)
        {
            string id = "Rev" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The student is both owner and InputUser, the state is 已提交, and the term is the one
            // Term computes.
            Execute("INSERT INTO record (RecordID, ProjectID, UserLogin, Term, State, InputUser, InputTime, SubmitTime) VALUES (@a, @b, @c, @d, '已提交', @c, '2024-10-01 08:00:00', '2024-10-01 08:00:00')",
                "a", id, "b", project, "c", student, "d", Term);
            // Adds one value for every attribute the project defines, taking AttributeValueRange
            // when it is not empty and 测试内容 otherwise, so every item of the record is filled.
            Execute(@"INSERT INTO recordattributevalue (RecordID, AttributeID, AttributeValue, ProjectID, TermID)
                      SELECT @a, AttributeID, CASE WHEN COALESCE(AttributeValueRange, '') <> '' THEN AttributeValueRange ELSE '测试内容' END, ProjectID, @d FROM projectattribute WHERE ProjectID=@b",
                "a", id, "b", project, "d", Term);
            return id;
        }

        /// <summary>
        /// 种子教师 teacher 对记录的评价（同学互评、社会评价的前提）
        /// </summary>
        private static void TeacherResult(string record)
        {
            // INSERT ... SELECT copies the project from the record. An unknown RecordID inserts
            // nothing and raises no error. The judger is always the seeded login teacher.
            Execute("INSERT INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime) SELECT RecordID, ProjectID, 'teacher', 'r003', 'Code18', '2024-10-02 08:00:00' FROM record WHERE RecordID=@a",
                "a", record);
        }

        /// <summary>
        /// 以当前登录的用户调用带签名的操作
        /// </summary>
        private static string Call(Func<string, string, string, string, string, string> op)
        {
            // The values come from Global.Items, which the earlier Client.Login leaves filled for
            // the logged-in user.
            string u = Global.Items["UserLogin"].ToString(), p = Global.Items["Password"].ToString();
            string v = Global.Items["ClientVer"].ToString(), m = Global.Items["Mac"].ToString();
            // The sign is computed from the four raw values, and then all five strings are
            // encoded. They are passed in the order sign, user, password, version, Mac.
            return op(JiaJieMi.EncodeStr(JiaJieMi.GetSign(u, p, v, m)), JiaJieMi.EncodeStr(u), JiaJieMi.EncodeStr(p), JiaJieMi.EncodeStr(v), JiaJieMi.EncodeStr(m));
        }

        private static void Execute(string sql, params object[] args)
        {
            Run(cmd => cmd.ExecuteNonQuery(), sql, args);
        }

        private static object Scalar(string sql, params object[] args)
        {
            return Run(cmd => cmd.ExecuteScalar(), sql, args);
        }

        /// <summary>
        /// 直接在测试服务器的库（数据目录下的 fenrotia.db，密码见服务器配置）上执行 SQL，参数成对给出
        /// </summary>
        private static object Run(Func<SQLiteCommand, object> body, string sql, object[] args)
        {
            // 测试运行器加载的是 System.Data.SQLite.dll 的影子副本，其映射到的本机库（libsqlite3mc.so）在输出目录里
            string shadow = Path.GetDirectoryName(typeof(SQLiteConnection).Assembly.Location);
            // CodeBase points at the output folder, while Location may point at the shadow copy.
            string bin = Path.GetDirectoryName(new Uri(typeof(SQLiteConnection).Assembly.CodeBase).LocalPath);
            // The native library is copied only when the two folders differ, the output folder has
            // the file and the shadow folder does not.
            if (shadow != bin && File.Exists(Path.Combine(bin, "libsqlite3mc.so")) && !File.Exists(Path.Combine(shadow, "libsqlite3mc.so")))
                File.Copy(Path.Combine(bin, "libsqlite3mc.so"), Path.Combine(shadow, "libsqlite3mc.so"));
            // Pooling is off, so each call really closes the database file. BusyTimeout waits up
            // to 30000 ms on locks held by the running server instead of failing at once.
            string connection = new SQLiteConnectionStringBuilder
            {
                DataSource = Path.Combine(DataFolder, "fenrotia.db"),
                Password = DbPassword,
                Pooling = false,
                BusyTimeout = 30000
            }.ConnectionString;
            // 在单独的线程上打开连接：Mono 的 WCF 调用在测试线程上留下已结束的环境事务
            object result = null;
            Exception error = null;
            System.Threading.Thread worker = new System.Threading.Thread(() =>
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(connection))
                    {
                        conn.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                        {
                            // Arguments come in name/value pairs, and each name gets "@" in front:
                            // ("a", id, "b", project) binds @a and @b. A trailing unpaired
                            // argument is ignored.
                            for (int i = 0; i + 1 < args.Length; i += 2)
                                cmd.Parameters.AddWithValue("@" + args[i], args[i + 1]);
                            result = body(cmd);
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // Join makes the call synchronous. An exception from the worker is kept and thrown
            // again on the test thread.
            worker.Start();
            worker.Join();
            if (error != null)
                throw error;
            return result;
        }

        private static string DataFolder
        {
            get { return fixture.DataFolder; }
        }

        private static string DbPassword
        {
            get
            {
                string bin = Path.GetDirectoryName(new Uri(typeof(EvaluationTests).Assembly.CodeBase).LocalPath);
                // For an output folder such as tests/bin/Debug/net48, four levels up is the folder
                // holding tests and stubs, and Parent.Name gives Debug. That yields
                // stubs/FenrotiaServer/bin/Debug/net48/FenrotiaServer.exe.
                string exe = Path.Combine(Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..")), "stubs", "FenrotiaServer", "bin",
                    new DirectoryInfo(bin).Parent.Name, "net48", "FenrotiaServer.exe");
                // Reading the server's own config keeps the test's password equal to the server's.
                // The DbPassword key must exist there, or Value is read from null.
                return ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings["DbPassword"].Value;
            }
        }

        #endregion
    }
}
