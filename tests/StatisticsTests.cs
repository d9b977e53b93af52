/*
 * Checks the query and statistics pages against seeded class data. Pages are either hosted in Main
 * as a menu would open them, or created on their own when only their table and Word output matter.
 * Each test logs in through Client.Login, picks filters by exact combo text, invokes the page's
 * query handler and reads the typed rows bound to a grid's DataSource. Exports run by invoking
 * DaoChu_DoWork directly; the reply left in Main.ResultInfo is turned into a file under the
 * fixture's exchange folder and opened with NPOI or OpenXml. Some results come straight from
 * ServicesAPI, using the Sign and Enc helpers, and are fed to Refresh_Table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 查询、评价结果统计与数据统计。页面像菜单那样由 Main.ChangeProjct 打开并嵌在主界面中，
    /// 查询、翻页、导出都走页面自己的处理方法。数据是 seed.sql 中查询与统计一节的：实验中学 2024级3班 12 名学生
    /// （当前学期“精读一本书”前 9 人已提交，其中 7 人自评：三星 3、二星 2、一星 2），另一所学校市南区第二实验中学。
    /// </summary>
    [Collection("server")]
    public class StatisticsTests
    {
        /// <summary>
        /// Supplies DataFolder, under which the exported and imported files are found.
        /// </summary>
        private readonly ServerFixture server;

        public StatisticsTests(ServerFixture server)
        {
            this.server = server;
        }

        #region 工具

        /// <summary>
        /// 以某账号登录并显示主界面（角色的首页照常打开）
        /// </summary>
        private static Main ShowMain(string user)
        {
            // Fails the test at once if the login is refused.
            Assert.True(Client.Login(user, "123456"));
            Main main = new Main();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>
        /// 像点击菜单项那样打开一页（Tag 为菜单项的 Tag）
        /// </summary>
        private static T Open<T>(Main main, string tag) where T : Form
        {
            // The page opened is chosen from the Tag of the Label passed to ChangeProjct.
            Client.Invoke(main, "ChangeProjct", new Label { Tag = tag });
            Pump();
            // IsType requires exactly T, not a subclass, and returns the page already cast.
            return Assert.IsType<T>(Client.Field<Form>(main, "FrmChuangTi"));
        }

        private static void Pump()
        {
            // About 200 ms of message pumping, so Load work and queued UI updates finish before
            // the page is read.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Pick(Form page, string combo, string text)
        {
            ComboBox cb = Client.Field<ComboBox>(page, combo);
            // FindStringExact matches whole item text regardless of case; -1 means the item is
            // missing, and the combo name is then the failure text.
            int index = cb.FindStringExact(text);
            Assert.True(index >= 0, combo + " 中没有 " + text);
            // Setting SelectedIndex raises SelectedIndexChanged, as a user's choice would.
            cb.SelectedIndex = index;
        }

        private static List<T> Rows<T>(Form page, string grid)
        {
            // The grid must be bound to a sequence of T; a DataTable or another element type makes
            // the cast throw.
            return ((IEnumerable<T>)Client.Field<DataGridView>(page, grid).DataSource).ToList();
        }

        private static void Click(Form page, string handler)
        {
            Client.Invoke(page, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// 客户端按服务器时间算出的当前学年（如 "2026-2027"）与学期
        /// </summary>
        private static string StudyYear
        {
            // The year starts in September: March 2027 gives 2026-2027, and October 2026 also
            // gives 2026-2027. The local clock decides.
            get { DateTime now = DateTime.Now; int y = now.Month >= 9 ? now.Year : now.Year - 1; return y + "-" + (y + 1); }
        }

        private static string Term
        {
            // Months 9 to 12 and 1 to 2 give 上学期, months 3 to 8 give 下学期; January still belongs to
            // the first term of the year that began the previous September.
            get { int m = DateTime.Now.Month; return m >= 9 || m <= 2 ? "上学期" : "下学期"; }
        }

        /// <summary>
        /// 登录信息的编码与签名（与各页 Load 中生成的相同）
        /// </summary>
        private static string Enc(string key)
        {
            // Reads the login value stored in Global.Items and applies EncodeStr, giving the
            // encoded credential arguments the service calls take.
            return Global.Items[key].ToString().EncodeStr();
        }

        private static string Sign
        {
            // Combines login, password, client version and Mac into one signature, then encodes it
            // like the other arguments.
            get { return JiaJieMi.GetSign(Global.Items["UserLogin"].ToString(), Global.Items["Password"].ToString(), Global.Items["ClientVer"].ToString(), Global.Items["Mac"].ToString()).EncodeStr(); }
        }

        /// <summary>
        /// 导出回答指向的交换目录中的 xlsx 的各行文字
        /// </summary>
        private List<string> ExportedRows(string serverPath, string fileName)
        {
            // The reply's path uses backslashes; turning them into slashes lets it be joined under
            // the fixture's folder.
            string file = Path.Combine(server.DataFolder, "files", "exchange", serverPath.Replace('\\', '/'), fileName);
            // The full file path is the failure text, so a wrongly split reply is easy to see.
            Assert.True(File.Exists(file), file);
            using (FileStream fs = File.OpenRead(file))
            {
                XSSFWorkbook book = new XSSFWorkbook(fs);
                NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
                List<string> rows = new List<string>();
                // LastRowNum is zero-based, so the loop includes the last row; each row becomes
                // its cell strings joined by |, the form the expected lines use.
                for (int i = 0; i <= sheet.LastRowNum; i++)
                    rows.Add(string.Join("|", sheet.GetRow(i).Cells.Select(c => c.StringCellValue)));
                return rows;
            }
        }

        #endregion

        [Fact]
        public void SchoolCountsRecordsPerClassAndExportsThem()
        {
            // Per-class counts for grade 2024 and one project; class 3 has 12 students, 9 of whom
            // submitted.
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("school");
                信息统计.RecordNumbyProject page = Open<信息统计.RecordNumbyProject>(main, "RecordNumbyProject");
                Pick(page, "cb_Grade", "2024");
                Pick(page, "cb_Project", "精读一本书");
                Click(page, "btn_ChaXun_Click");

                List<RecordNumByProjectViewModel> rows = Rows<RecordNumByProjectViewModel>(page, "dgv_School");
                Assert.Equal(new[] { "1班", "2班", "3班" }, rows.Select(r => r.ClassName).ToArray());
                RecordNumByProjectViewModel third = rows.Single(r => r.ClassName == "3班");
                Assert.Equal("9", third.RecordedNum);
                Assert.Equal("3", third.NoRecordedNum);
                // 9 of 9 + 3 = 12 students gives 0.75, shown as 75.00%.
                Assert.Equal("75.00%", third.Percent);

                // 导出：服务器写 xlsx，回答“服务器路径-标题-时间.xlsx”
                Client.Invoke(page, "DaoChu_DoWork", new FileViewModel());
                // ResultInfo has the form path-title-time; the path is the first piece and the
                // file name is the title and time pieces joined without the dash.
                string[] reply = main.ResultInfo.Split('-');
                // The header row and the class 3 row must both be in the sheet.
                Assert.Contains("年级|班级|项目类型|已录入人数|未录入人数|录入/注册百分比", ExportedRows(reply[0], reply[1] + reply[2]));
                Assert.Contains("2024级|3班|精读一本书|9|3|75.00%", ExportedRows(reply[0], reply[1] + reply[2]));
                main.Close();
            });
        }

        [Fact]
        public void RecordDetailPagesPastTheFirstPage()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("school");
                信息统计.RecordNumbyProjectDetail page = Open<信息统计.RecordNumbyProjectDetail>(main, "RecordNumbyProjectDetail");
                // The page size of 10 is set on the paging control before the query, so the 12
                // students of class 3 split into 10 and 2.
                Client.Field<ComboBox>(page.FrmFenYe, "cbb_xianshi").SelectedItem = "10";
                Pick(page, "cb_Grade", "2024");
                Pick(page, "cb_Class", "3");
                Pick(page, "cb_Project", "精读一本书");
                Click(page, "btn_ChaXun_Click");
                List<RecordNumByProjectDetailViewModel> first = Rows<RecordNumByProjectDetailViewModel>(page, "dgv_School");
                Assert.Equal(10, first.Count);
                // 12 rows at 10 per page: rounding 1.2 up gives 2 pages.
                Assert.Equal(2, page.FrmFenYe.TotalPage());

                // 下一页：分页控件请求第 2 页
                Client.Invoke(page, "Refresh_PageDevice", 2);
                List<RecordNumByProjectDetailViewModel> second = Rows<RecordNumByProjectDetailViewModel>(page, "dgv_School");
                // The second page holds the last two student numbers, and neither of them
                // submitted.
                Assert.Equal(new[] { "S2024311", "S2024312" }, second.Select(r => r.StuNo).ToArray());
                Assert.All(second, r => Assert.Equal("未录入", r.State));
                Assert.Equal(2, page.FrmFenYe.NowPage());
                main.Close();
            });
        }

        [Fact]
        public void DirectlyAdministeredSchoolSeesItsCountyAndYearInRecordDetails()
        {
            // A school directly under the city is created and given an admin during the test; the
            // detail page must preset its county, school, year and term.
            Ui.Run(dialogs =>
            {
                // 教育局新增一所局属学校（上级为青岛市），再导入它的学校管理员
                Assert.True(Client.Login("city", "123456"));
                // The random suffix keeps the school name and login unique on the shared server
                // across runs.
                string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
                // An empty OrganAttributes, serialized and encoded; it is the second JSON argument
                // of both service calls.
                string empty = JsonSerializer.DataContractJsonSerialize(new OrganAttributes()).EncodeStr();
                ServicesAPI.Connect(p => p.XinJian_Organ(Sign, Enc("UserLogin"), Enc("Password"), Enc("ClientVer"), Enc("Mac"),
                    JsonSerializer.DataContractJsonSerialize(new OrganAttributes { OrganName = "局属中学" + suffix, OrganTypeID = "Code16", HighOrgan = "Org100001" }).EncodeStr(), empty, "20".EncodeStr(), "1".EncodeStr()));
                XSSFWorkbook book = new XSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = book.CreateSheet();
                // The first row holds the column titles; the second is the new admin, tied to the
                // new school by its name.
                string[][] cells = { new[] { "登录名", "密码", "姓名", "性别", "邮箱", "所属学校" }, new[] { "js" + suffix, "123456", "局属管理员", "男", "js" + suffix + "@example.com", "局属中学" + suffix } };
                for (int r = 0; r < cells.Length; r++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < cells[r].Length; c++)
                        row.CreateCell(c).SetCellValue(cells[r][c]);
                }
                // CreateDirectory also returns the folder when it already exists; the import names
                // the file relative to this exchange folder.
                string exchange = Directory.CreateDirectory(Path.Combine(server.DataFolder, "files", "exchange")).FullName;
                using (FileStream fs = File.Create(Path.Combine(exchange, "js" + suffix + ".xlsx")))
                    book.Write(fs);
                // The import reply must report one successful row.
                Assert.Contains("成功1条", ServicesAPI.Connect(p => p.DaoRu_SchoolUser(Sign, Enc("UserLogin"), Enc("Password"), Enc("ClientVer"), Enc("Mac"),
                    JsonSerializer.DataContractJsonSerialize(new SchoolUserAttribute { strFileServerPath = "js" + suffix + ".xlsx" }).EncodeStr(), empty, 20, 1)));

                // Logging in as the imported admin shows the import created a working account.
                Main main = ShowMain("js" + suffix);
                信息统计.RecordNumbyProjectDetail page = Open<信息统计.RecordNumbyProjectDetail>(main, "RecordNumbyProjectDetail");
                // A school with no county shows this entry in the county combo.
                Assert.Equal("-（局属学校）", Client.Field<ComboBox>(page, "cb_County").Text);
                Assert.Equal("局属中学" + suffix, Client.Field<ComboBox>(page, "cb_School").Text);
                // The year range joins the two numeric boxes, e.g. 2026 and 2027 give 2026-2027,
                // which must equal StudyYear.
                Assert.Equal(StudyYear, Client.Field<NumericUpDown>(page, "num_Start").Value + "-" + Client.Field<NumericUpDown>(page, "num_End").Value);
                Assert.Equal(Term, Client.Field<ComboBox>(page, "cb_Term").Text);
                main.Close();
            });
        }

        [Fact]
        public void SchoolCountsSelfEvaluations()
        {
            // Self-evaluation counts: 7 of the 9 students who submitted rated themselves.
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("school");
                信息统计.ResultNumbyProject page = Open<信息统计.ResultNumbyProject>(main, "ResultNumbyProject");
                Pick(page, "cb_Grade", "2024");
                Pick(page, "cb_Project", "精读一本书");
                Pick(page, "cb_Way", "学生自评");
                Click(page, "btn_ChaXun_Click");
                ResultNumViewModel third = Rows<ResultNumViewModel>(page, "dgv_School").Single(r => r.ClassName == "3班");
                Assert.Equal("7", third.ResultedNum);
                Assert.Equal("2", third.NoResultedNum);
                // 7 of 7 + 2 = 9 is 0.7777…, rounded to 77.78%.
                Assert.Equal("77.78%", third.Percent);
                main.Close();
            });
        }

        [Fact]
        public void CountyCountsRegisteredStudentsPerSchoolAndNeedsARole()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("county");
                评价结果统计.RegistNum page = Open<评价结果统计.RegistNum>(main, "RegistNum");

                // 没选角色：页面的检查
                Click(page, "btn_ChaXun_Click");
                Assert.Equal("请选择角色", dialogs.Messages.Last());

                Pick(page, "cb_Role", "学生");
                Click(page, "btn_ChaXun_Click");
                List<RegistNumViewModel> rows = Rows<RegistNumViewModel>(page, "dgv_Record");
                // Only a lower bound is checked for the first school; the second must have exactly
                // 3.
                Assert.True(int.Parse(rows.Single(r => r.SchoolName == "市南区实验中学").PeopleCount) >= 15);
                Assert.Equal("3", rows.Single(r => r.SchoolName == "市南区第二实验中学").PeopleCount);

                Client.Invoke(page, "DaoChu_DoWork", new FileViewModel());
                string[] reply = main.ResultInfo.Split('-');
                // The export repeats the second school's count, with its county first.
                Assert.Contains("市南区|市南区第二实验中学|3", ExportedRows(reply[0], reply[1] + reply[2]));
                main.Close();
            });
        }

        [Fact]
        public void CityCountsStudentsWithRecordsPerCounty()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("city");
                评价结果统计.RecordNum page = Open<评价结果统计.RecordNum>(main, "RecordNum");
                // The city queries without picking filters; the county count is a lower bound, and
                // schools without a county appear under their own entry.
                Click(page, "btn_ChaXun_Click");
                List<RecordNumViewModel> rows = Rows<RecordNumViewModel>(page, "dgv_Record");
                Assert.True(int.Parse(rows.Single(r => r.CountyName == "市南区").PeopleCount) >= 12);
                Assert.Contains(rows, r => r.CountyName == "-（局属学校）");
                main.Close();
            });
        }

        [Fact]
        public void CountySeesSchoolActivationAndCannotExportBeforeAQuery()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("county");
                SchoolActivatedState page = Open<SchoolActivatedState>(main, "SchoolActivatedState");

                // Exporting before any query must be refused with this message.
                Click(page, "btn_DaoChu_Click");
                Assert.Equal("当前没有可导出的数据，请先进行查询，然后再进行导出", dialogs.Messages.Last());

                // On this page the query handler is btn_Click.
                Client.Invoke(page, "btn_Click", null, EventArgs.Empty);
                List<SchoolActiveStateViewModel> rows = Rows<SchoolActiveStateViewModel>(page, "dgv_Record");
                Assert.Equal("已激活", rows.Single(r => r.SchoolName == "市南区第二实验中学").ActiveState);
                Assert.Contains(rows, r => r.SchoolName == "市南区实验中学");

                Client.Invoke(page, "DaoChu_DoWork", new FileViewModel());
                string[] reply = main.ResultInfo.Split('-');
                // The exported row names city, county, school and state.
                Assert.Contains("青岛市|市南区|市南区第二实验中学|已激活", ExportedRows(reply[0], reply[1] + reply[2]));
                main.Close();
            });
        }

        [Fact]
        public void ProjectInformationListsRecordsWithTheirContentAndExports()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("school");
                信息统计.ProjectChaXunAndOutput page = Open<信息统计.ProjectChaXunAndOutput>(main, "Query");
                Pick(page, "cb_Project", "学会一项体育技能");
                Pick(page, "cb_Grade", "2024");
                Pick(page, "cb_Class", "3");
                Click(page, "btn_ChaXun_Click");
                List<RecordNumByProjectDetailViewModel> rows = Rows<RecordNumByProjectDetailViewModel>(page, "dgv_Record");
                // Six rows for this project in class 3; one is still being entered, and each row
                // carries its content text.
                Assert.Equal(6, rows.Count);
                Assert.Equal("录入中", rows.Single(r => r.StuNo == "S2024306").State);
                Assert.Equal("50M跑：8.5秒", rows.Single(r => r.StuNo == "S2024301").RecordContent);

                Client.Invoke(page, "DaoChu_DoWork", new FileViewModel());
                string reply = main.ResultInfo;
                // This export's reply is a plain path, so it is split at the last backslash
                // instead of at dashes.
                int at = reply.LastIndexOf('\\');
                // The expected row contains the current year and term, e.g. 2026-2027学年 上学期,
                // followed by the state and the content.
                Assert.Contains("市南区|市南区实验中学|2024级|3班|S2024301|陈一鸣|学会一项体育技能|" + StudyYear + "学年 " + Term + "|已录入|50M跑：8.5秒",
                    ExportedRows(reply.Substring(0, at), reply.Substring(at + 1)));
                main.Close();
            });
        }

        [Fact]
        public void StudentQueryListsTheClassAndShowsOneStudentsStars()
        {
            Ui.Run(dialogs =>
            {
                // The page is built without Main, so the test logs in itself and answers the
                // page's host requests.
                Assert.True(Client.Login("school", "123456"));
                using (学生评价.StudentChaXunAndOutput page = new 学生评价.StudentChaXunAndOutput())
                {
                    // Handlers for the page's location and size requests, attached before Show so
                    // the layout has values to use.
                    page.GetLocationEvent += () => new System.Drawing.Point(0, 0);
                    page.GetSizeEvent += () => new System.Drawing.Size(1200, 800);
                    page.Show();
                    Pump();
                    Pick(page, "cb_Class", "2024级3班");
                    Click(page, "btn_ChaXun_Click");
                    // A success message and 12 rows, one per class member, including those with no
                    // record.
                    Assert.Equal("查询成功", dialogs.Messages.Last());
                    List<StuEvaluationResultViewModel> rows = Rows<StuEvaluationResultViewModel>(page, "dgv_record");
                    Assert.Equal(12, rows.Count);
                    StuEvaluationResultViewModel wang = rows.Single(r => r.StudentName == "王雨桐");
                    Assert.Equal("已评价", wang.JudgeResult);
                    Assert.Equal("未录入", rows.Single(r => r.StudentName == "胡可欣").JudgeResult);

                    // 查看评价（ChaXun_AllEvaluationResult，参数与页面的“查看”列相同）
                    string back = ServicesAPI.Connect(p => p.ChaXun_AllEvaluationResult(page.e_strSign, page.e_strUserLogin, page.e_strPassword, page.e_strClientVer, page.e_strMac,
                        wang.stuUserLogin.EncodeStr(), "school".EncodeStr(), wang.StuNo.EncodeStr(), wang.RecordID.EncodeStr()));
                    List<EvaluationDetails> details = back.DataContractJsonDeserialize<List<EvaluationDetails>>();
                    Assert.Equal("三星", details.Single(d => d.ProjectID == "Pro001").EvaResult);
                    Assert.Equal("一星", details.Single(d => d.ProjectID == "Pro002").EvaResult);
                    // A project with no record reports 未录入 instead of a star rating.
                    Assert.Equal("未录入", details.Single(d => d.ProjectID == "Pro003").EvaResult);

                    // 详情页的星级（ChaXun_Star_OneProject，result 与详情页 refreshStar 发送的相同）
                    string recordID = details.Single(d => d.ProjectID == "Pro002").RecordID;
                    // The same judging account and role id as the query above, with the record id
                    // just found.
                    string star = ServicesAPI.Connect(p => p.ChaXun_Star_OneProject(page.e_strSign, page.e_strUserLogin, page.e_strPassword, page.e_strClientVer, page.e_strMac,
                        JsonSerializer.DataContractJsonSerialize(new result { Judger = "school", ProjectID = "Pro002", RecordID = recordID, JudgerRoleID = "r007" }).EncodeStr()));
                    Assert.Equal("一星", star);
                }
            });
        }

        [Fact]
        public void StudentQueryExportsEveryRecordOfTheTickedStudents()
        {
            Ui.Run(dialogs =>
            {
                Main main = ShowMain("school");
                学生评价.StudentChaXunAndOutput page = Open<学生评价.StudentChaXunAndOutput>(main, "StudentChaXunAndOutput");
                Pick(page, "cb_Class", "2024级3班");
                Click(page, "btn_ChaXun_Click");
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_record");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells["Select"].Value = row.Cells["StudentName"].Value.ToString() == "陈一鸣" || row.Cells["StudentName"].Value.ToString() == "王雨桐";
                // The private Path field is pointed at the fixture's data folder by reflection
                // before the export.
                typeof(学生评价.StudentChaXunAndOutput).GetField("Path", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, server.DataFolder);
                // GetClentInfo is called with 5 and must return null; the export then runs.
                Assert.Null(Client.Invoke(page, "GetClentInfo", 5));
                Client.Invoke(page, "DaoChu_DoWork", new FileViewModel());
                // Here ResultInfo is the document's path relative to the exchange folder.
                string docx = Path.Combine(server.DataFolder, "files", "exchange", main.ResultInfo.Replace('\\', '/'));
                using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(docx, false))
                {
                    // 每个学生本学期的两条记录（精读一本书、学会一项体育技能）都在
                    string text = word.MainDocumentPart.Document.Body.InnerText;
                    // Two values from each ticked student's two records must appear in the
                    // document.
                    foreach (string value in new[] { "西游记", "8.5秒", "三国演义", "9.2秒" })
                        Assert.Contains(value, text);
                }
                main.Close();
            });
        }

        [Fact]
        public void ClassResultsGiveAChartAndAWordReport()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                using (评价结果统计.ResultByOrgan page = new 评价结果统计.ResultByOrgan())
                {
                    page.GetLocationEvent += () => new System.Drawing.Point(0, 0);
                    page.GetSizeEvent += () => new System.Drawing.Size(1200, 800);
                    // 查询条件与页面 GetClentInfo 为学校管理员生成的相同（学段、年级、学年、学期、评价方式、项目）
                    ResultByOrgan_ChaXun attr = new ResultByOrgan_ChaXun
                    {
                        UserLogin = "school", RoleID = "r007", ProjectID = "Pro001", EvaluationWay = "自我评价", PhaseID = "phase2",
                        Grade = "2024", Year = StudyYear + "学年", Term = Term, CountyID = "Org200001", SchoolID = "Org300001"
                    };
                    string result = ServicesAPI.Connect(p => p.ChaXun_ResultByClass(Sign, Enc("UserLogin"), Enc("Password"), Enc("ClientVer"), Enc("Mac"),
                        JsonSerializer.DataContractJsonSerialize(attr).EncodeStr()));
                    // Refresh_Table fills dgv_Record from the raw service reply.
                    Client.Invoke(page, "Refresh_Table", result);
                    ResultByCounty third = Rows<ResultByCounty>(page, "dgv_Record").Single(r => r.OrganName == "2024级3班");
                    // Class 3 self-evaluations: 3 + 2 + 2 = 7.
                    Assert.Equal(new[] { 3, 2, 2, 7 }, new[] { third.ThreeStarNum, third.TwoStarNum, third.OneStarNum, third.TotalNum });
                    // 3 of 7 is 0.42857…, rounded to 42.86%.
                    Assert.Equal("42.86%", third.ThreeStarPercent);

                    // Word 报告：表格与统计图（OrganChart 存成 jpg）写进 .doc（OpenXml）
                    string doc = Path.Combine(server.DataFolder, "按班级的结果统计.doc");
                    // WriteToWord returns this text when the document was written.
                    Assert.Equal("XinXi:导出成功", Client.Invoke(page, "WriteToWord", doc));
                    using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(doc, false))
                    {
                        Assert.Contains("2024级3班", word.MainDocumentPart.Document.Body.InnerText);
                        // 表格直接在正文中，不在 Run 里（否则文档损坏）
                        Assert.NotEmpty(word.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>());
                        // Single: the document must hold exactly one image part, the chart.
                        using (Stream image = word.MainDocumentPart.ImageParts.Single().GetStream())
                        {
                            // More than 1000 bytes shows a real picture was written, not an empty
                            // part.
                            Assert.True(image.Length > 1000);
                        }
                    }
                }
            });
        }

        [Fact]
        public void ClassResultsByYearGiveOneRowPerTerm()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                using (评价结果统计.ResultByYear page = new 评价结果统计.ResultByYear())
                {
                    // The term 全部 asks for both terms of each year in StudyYearList.
                    ResultByOrgan_ChaXun attr = new ResultByOrgan_ChaXun
                    {
                        UserLogin = "school", RoleID = "r007", ProjectID = "Pro001", EvaluationWay = "自我评价", PhaseID = "phase2", Grade = "2024", Class = "3",
                        Term = "全部", CountyID = "Org200001", SchoolID = "Org300001", StudyYearList = new List<string> { StudyYear + "学年" }
                    };
                    string result = ServicesAPI.Connect(p => p.ChaXun_ResultByYear(Sign, Enc("UserLogin"), Enc("Password"), Enc("ClientVer"), Enc("Mac"),
                        JsonSerializer.DataContractJsonSerialize(attr).EncodeStr()));
                    Client.Invoke(page, "Refresh_Table", result);
                    List<ResultByCounty> rows = Rows<ResultByCounty>(page, "dgv_Record");
                    // One row per term, the first term first, each named by year and term.
                    Assert.Equal(new[] { StudyYear + "学年 上学期", StudyYear + "学年 下学期" }, rows.Select(r => r.OrganName).ToArray());
                    // The current term holds the 7 self-evaluations; the other term's row is not
                    // checked.
                    Assert.Equal(7, rows.Single(r => r.OrganName.EndsWith(Term)).TotalNum);

                    // These handlers are attached only before the Word export; the table above was
                    // filled without them.
                    page.GetLocationEvent += () => new System.Drawing.Point(0, 0);
                    page.GetSizeEvent += () => new System.Drawing.Size(1200, 800);
                    string doc = Path.Combine(server.DataFolder, "按学年的结果统计.doc");
                    Assert.Equal("XinXi:导出成功", Client.Invoke(page, "WriteToWord", doc));
                    using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument word = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(doc, false))
                    {
                        // The report body must hold exactly two tables.
                        Assert.Equal(2, word.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().Count());
                    }
                }
            });
        }
    }
}
