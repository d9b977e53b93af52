/*
 * Drives the information-management pages end to end by calling their own event handlers. Each
 * test logs in with a role account, opens the main window, runs the menu click handler with a menu
 * panel, and takes the page the main window then holds. A handler for each dialog type is
 * registered on the dialogs object before the page action that opens that dialog. That handler
 * fills the dialog's fields by name and queues its button handlers through Later. Results are
 * checked through grid columns read as strings, the collected prompt messages, and Excel files
 * read back with NPOI. Unique name prefixes keep the rows a run creates apart from seeded data and
 * from other runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor.ViewModels;
using Fenrotia.基础信息管理;
using Fenrotia.学生评价;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 信息管理菜单：用户管理、机构管理、班级管理、课程管理、专业管理，以及导入、导出、模板（FileUpAndDown 的文件传输）。
    /// 每个测试以有该菜单的账号登录，打开主界面，像点菜单一样打开页面，再调用页面与对话框自己的处理方法。
    /// </summary>
    [Collection("server")]
    public class UsersTests
    {
        /// <summary>
        /// The fixture is only accepted, not stored. Asking for it in the constructor is how xUnit
        /// hands this class the shared fixture of the "server" collection, and tests in one
        /// collection do not run in parallel with each other.
        /// </summary>
        public UsersTests(ServerFixture server)
        {
        }

        #region 辅助

        /// <summary>
        /// 登录并打开主界面，再点左侧菜单项（菜单项面板的名字，如 pal_UserManager）打开页面
        /// </summary>
        private static T OpenPage<T>(Dialogs dialogs, string login, string menuPanel) where T : Form
        {
            // Every account uses the same password. The assertion stops the test at a failed
            // login, before any window is built.
            Assert.True(Client.Login(login, "123456"));
            Main main = new Main();
            main.Show();
            // Lets the main window finish what it does on Shown before the menu handler runs, so
            // the click does not overlap that work.
            Pump();
            // One handler name serves every menu panel, so the panel passed as sender is what
            // selects the page, just as a real click on that panel would.
            Client.Invoke(main, "btn_Function_Click", Client.Field<Panel>(main, menuPanel), EventArgs.Empty);
            Pump();
            // Drops prompts raised while opening, so later checks with Single() and Last() only
            // see messages caused by the test itself.
            dialogs.Messages.Clear();
            // The page is read from the main window after the click. The cast throws if the menu
            // opened a form of another type.
            return (T)main.FrmChuangTi;
        }

        /// <summary>
        /// 处理一会儿窗口消息（主界面的 Shown 打开起始页等）。不用 Application.DoEvents：
        /// Mono 下表格的 RowPostPaint 写序号会不断引起重绘，DoEvents 等不到消息队列清空
        /// </summary>
        private static void Pump()
        {
            // A tiny off-screen form shown modally gives a real message loop for a bounded time.
            // Manual start position is needed for the Location to take effect.
            using (Form pause = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-2000, -2000), Size = new System.Drawing.Size(10, 10), ShowInTaskbar = false })
            using (Timer timer = new Timer { Interval = 300 })
            {
                // Closing the form ends ShowDialog below. A Windows Forms timer ticks on the UI
                // thread, so the close happens on the right thread.
                timer.Tick += (s, e) => pause.Close();
                // The timer starts only once the form is shown, so the 300 ms are counted while
                // the modal loop is already running.
                pause.Shown += (s, e) => timer.Start();
                // Blocks until the tick closes the form; both objects are then disposed by the
                // using blocks.
                pause.ShowDialog();
            }
        }

        /// <summary>
        /// 对话框中按按钮（依次调用这些处理方法）：放到对话框的消息循环里做，使按钮弹出的提示框也能被 Dialogs 回答
        /// </summary>
        private static void Later(Form dialog, params string[] handlers)
        {
            // BeginInvoke only queues the calls and returns, so the dialog handler that called
            // Later finishes first. The calls run once the dialog's modal loop processes messages,
            // and that needs the dialog's handle to exist already.
            dialog.BeginInvoke((Action)(() =>
            {
                // Handlers run in the given order inside one posted call. The tests add a second
                // handler after the first when the first may leave the dialog open, for example
                // after a validation failure.
                foreach (string handler in handlers)
                {
                    // The sender is null, so these handlers must not depend on which control
                    // raised them.
                    Client.Invoke(dialog, handler, null, EventArgs.Empty);
                }
            }));
        }

        /// <summary>
        /// 点表格的一个单元格（页面自己的 CellClick 处理）：第 0 列为勾选，"operate" 列为修改
        /// </summary>
        private static void ClickCell(Form page, string handler, DataGridView grid, int row, string column)
        {
            // The column is found by name and turned into its index, so the tests do not depend on
            // column order. The grid is passed as sender, like a real click.
            Client.Invoke(page, handler, grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            // Rows come back in grid order. Convert.ToString turns null and DBNull cells into
            // empty strings, so comparisons never see null.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        private static PictureBox Button(Form page, string name)
        {
            // The pages' buttons are PictureBox fields. They are passed as sender to the shared
            // btn_Click or SelectFunction handlers, which pick the action from the sender.
            return Client.Field<PictureBox>(page, name);
        }

        private static string Unique(string prefix)
        {
            // Adds the first six hex digits of a new GUID; for example, Unique("ca") gives "ca"
            // followed by six digits such as "3f9b1c".
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        private static string NewFolder()
        {
            // Each call makes a new folder under the temp path, so downloaded files from different
            // tests or runs never collide.
            string folder = Path.Combine(Path.GetTempPath(), "s6test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// 在下载的模板中从第 2 行起填入数据（按模板的列顺序）
        /// </summary>
        private static void FillTemplate(string file, params string[][] rows)
        {
            IWorkbook workbook;
            // The whole workbook is loaded into memory and the read stream is closed before the
            // same file is recreated below.
            using (FileStream fs = File.OpenRead(file))
            {
                workbook = new XSSFWorkbook(fs);
            }
            // Only the first sheet is filled; row 0 keeps the template's header.
            ISheet sheet = workbook.GetSheetAt(0);
            for (int r = 0; r < rows.Length; r++)
            {
                // CreateRow at an index that is already filled replaces that row. Rows further
                // down that are not part of the new data stay in the file.
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Every cell is written as a string, including numbers such as "2024", so the
                    // importers see text cells.
                    row.CreateCell(c).SetCellValue(rows[r][c]);
                }
            }
            // File.Create truncates the template, and the changed workbook is written in its
            // place.
            using (FileStream fs = File.Create(file))
            {
                workbook.Write(fs);
            }
        }

        #endregion

        /// <summary>
        /// A city account creates two county administrators, renames one, then deletes both and
        /// checks that a fresh query finds nothing.
        /// </summary>
        [Fact]
        public void CityAdministratorAddsEditsAndDeletesCountyAdministrators()
        {
            Ui.Run(dialogs =>
            {
                UserManager page = OpenPage<UserManager>(dialogs, "city", "pal_UserManager");
                string prefix = Unique("ca");
                // The login prefix is unique per run, so a query by this prefix returns exactly
                // these two accounts.
                foreach (string login in new[] { prefix + "1", prefix + "2" })
                {
                    // The handler is registered anew in each pass. A foreach variable is fresh per
                    // iteration, so each dialog gets its own login.
                    dialogs.On<AddUser>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_UserLogin").Text = login;
                        Client.Field<TextBox>(d, "txt_Pwd").Text = "abc123";
                        Client.Field<TextBox>(d, "txt_Email").Text = login + "@example.com";
                        Client.Field<TextBox>(d, "txt_Name").Text = "区县管理员" + login;
                        // The county is chosen by value. The grid assertion below expects that
                        // organisation to show as "市南区".
                        Client.Field<ComboBox>(d, "cb_County").SelectedValue = "Org200001";
                        // Only the save handler is queued, so a successful save has to close the
                        // dialog itself, or button1_Click would not return.
                        Later(d, "pic_1_Click");
                    });
                    Client.Invoke(page, "button1_Click", null, EventArgs.Empty);
                }

                // 按登录名查询刚新增的两个区县管理员
                Client.Field<TextBox>(page, "Txt_SstuId_ChaXun").Text = prefix;
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_ChaXun"), EventArgs.Empty);
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_Record");
                // The expected order is the creation order of the two accounts.
                Assert.Equal(new[] { prefix + "1", prefix + "2" }, Column(grid, "UserLogin"));
                Assert.Equal(new[] { "市南区", "市南区" }, Column(grid, "OrganName"));

                // 修改第一个的姓名
                dialogs.On<XuiGaiUser>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Name_GuanLi").Text = "改名后的管理员";
                    Later(d, "pic_1_Click");
                });
                // Marks the row selected, as a real click on it would, before the operate cell
                // opens the edit dialog.
                grid.Rows[0].Selected = true;
                ClickCell(page, "dgv_Record_CellClick", grid, 0, "operate");
                // The grid is reloaded after the edit, so the new name is read straight from row
                // 0.
                Assert.Equal("改名后的管理员", Column(grid, "userName")[0]);
                Assert.Contains("修改成功", dialogs.Messages);

                // 勾选两个后删除（确认框回答“确定”）
                ClickCell(page, "dgv_Record_CellClick", grid, 0, "Select");
                ClickCell(page, "dgv_Record_CellClick", grid, 1, "Select");
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Delete"), EventArgs.Empty);
                // After the delete the page reloads the list under the same filter, which leaves
                // no rows.
                Assert.Equal(0, grid.Rows.Count);
                // A second query checks that the server no longer has the accounts. The no-result
                // prompt is then the newest message.
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_ChaXun"), EventArgs.Empty);
                Assert.Equal("没有符合条件的查询结果", dialogs.Messages.Last());
            });
        }

        [Fact]
        public void AddingAUserWithoutLoginNameShowsItsMessage()
        {
            Ui.Run(dialogs =>
            {
                UserManager page = OpenPage<UserManager>(dialogs, "city", "pal_UserManager");
                dialogs.On<AddUser>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Pwd").Text = "abc123";
                    // The save fails validation and leaves the dialog open, so the second handler
                    // is queued to close it and let button1_Click return.
                    Later(d, "pic_1_Click", "pic_2_Click");
                });
                Client.Invoke(page, "button1_Click", null, EventArgs.Empty);
                // Single() checks that the failure is the only prompt since the page opened. Its
                // two parts are joined by CRLF.
                Assert.Equal("新增失败\r\n登录名不能为空", dialogs.Messages.Single());
            });
        }

        [Fact]
        public void CountyAdministratorChangesAStudentsEmailGradeAndClass()
        {
            Ui.Run(dialogs =>
            {
                UserManager page = OpenPage<UserManager>(dialogs, "county", "pal_UserManager");
                // The role filter is chosen by value and combined with the login filter, so row 0
                // is this student.
                Client.Field<ComboBox>(page, "cbb_Role").SelectedValue = "r004";
                Client.Field<TextBox>(page, "Txt_SstuId_ChaXun").Text = "student3";
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_ChaXun"), EventArgs.Empty);
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_Record");

                // 改为 2023级1班，再改回 2024级2班（其它测试用到这个学生的班级）；选年级后班级列表按年级重填
                foreach (string[] change in new[] { new[] { "s3new@example.com", "2023", "1" }, new[] { "student3@example.com", "2024", "2" } })
                {
                    dialogs.On<XuiGaiUser>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_Email_Student").Text = change[0];
                        // Grade and class are set through Text. The class list depends on the
                        // chosen grade, so the grade is set first.
                        Client.Field<ComboBox>(d, "cb_Grade_Student").Text = change[1];
                        Client.Field<ComboBox>(d, "cb_Class_Student").Text = change[2];
                        // The second handler is queued after save, as in the failed-add test, so
                        // the dialog is sure to close.
                        Later(d, "pic_1_Click", "pic_2_Click");
                    });
                    grid.Rows[0].Selected = true;
                    ClickCell(page, "dgv_Record_CellClick", grid, 0, "operate");
                    Assert.Equal("修改成功", dialogs.Messages.Last());
                    // The change array is ordered email, grade, class, matching the three grid
                    // columns read from row 0. The second pass restores the original values.
                    Assert.Equal(change, new[] { Column(grid, "Email")[0], Column(grid, "GradeName")[0], Column(grid, "ClassName")[0] });
                }
            });
        }

        [Fact]
        public void SchoolAdministratorImportsStudentsFromTheDownloadedTemplate()
        {
            Ui.Run(dialogs =>
            {
                UserManager page = OpenPage<UserManager>(dialogs, "school", "pal_UserManager");
                string folder = NewFolder();
                // The template dialog gets the new folder; its button writes the file there under
                // a fixed name.
                dialogs.On<DownloadUserTemp>(d =>
                {
                    Client.Field<TextBox>(d, "text_Path").Text = folder;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "btn_DownloadTemp_Click", null, EventArgs.Empty);
                string template = Path.Combine(folder, "学生用户信息导入模板.xlsx");
                Assert.True(File.Exists(template));
                Assert.Equal("文件下载成功", dialogs.Messages.Last());

                string prefix = Unique("st");
                // The upper-cased prefix serves as the student number, giving numbers unique per
                // run.
                string no = prefix.ToUpperInvariant();
                // Columns follow the template: login, password, name, sex, an empty column,
                // student number, grade, class. The second row uses suffixed grade and class text
                // and is expected to import. The third row names class 9 and is expected to fail.
                FillTemplate(template,
                    new[] { prefix + "1", "abc123", "导入学生一", "男", "", no + "1", "2024", "1" },
                    new[] { prefix + "2", "abc123", "导入学生二", "女", "", no + "2", "2024级", "2班" },
                    new[] { prefix + "3", "abc123", "导入学生三", "男", "", no + "3", "2024", "9" });
                // Filled in by the result window's handler, which runs after the import dialog
                // closes.
                string summary = null;
                List<UserViewModel> failed = null;
                dialogs.On<ImportUser>(d =>
                {
                    Client.Field<TextBox>(d, "text_Path").Text = template;
                    Client.Field<RadioButton>(d, "rb_Student").Checked = true;
                    Later(d, "pic_daoru_Click");
                });
                // The result window opens after the import. Its summary and failed rows are
                // captured before it is closed.
                dialogs.On<DaoRuUserWindows>(d =>
                {
                    summary = d.Content;
                    failed = d.list;
                    Later(d, "btn_ok_Click");
                });
                Client.Invoke(page, "pic_daoru_Click", null, EventArgs.Empty);

                // Two of the three rows are imported and the one unknown class is counted as a
                // failure.
                Assert.Equal("导入完成：成功2条，失败1条", summary);
                Assert.Equal(prefix + "3", failed.Single().UserLogin);
                Assert.Equal("年级班级不存在", failed.Single().ErrorInfo);
                // 导入后页面按导入的角色列出本校学生
                List<string> logins = Column(Client.Field<DataGridView>(page, "dgv_Record"), "UserLogin");
                Assert.Contains(prefix + "1", logins);
                Assert.Contains(prefix + "2", logins);
                // The failed row is not created, so its login must not appear in the list.
                Assert.DoesNotContain(prefix + "3", logins);
            });
        }

        [Fact]
        public void SchoolAdministratorExportsTheStudentsToAnExcelFile()
        {
            Ui.Run(dialogs =>
            {
                UserManager page = OpenPage<UserManager>(dialogs, "school", "pal_UserManager");
                ComboBox role = Client.Field<ComboBox>(page, "cbb_Role");
                // The role is chosen by its display text, and the student-number filter below
                // narrows the list before export.
                role.SelectedIndex = role.FindStringExact("学生");
                Client.Field<TextBox>(page, "txt_StuNo").Text = "S2024";
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_ChaXun"), EventArgs.Empty);

                string folder = NewFolder();
                dialogs.On<StuResultDownload>(d =>
                {
                    Client.Field<TextBox>(d, "text_Path").Text = folder;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "btn_DaoChu_Click", null, EventArgs.Empty);

                Assert.Equal("文件下载成功", dialogs.Messages.Last());
                // Single() checks that exactly one export file matching the name pattern was
                // written.
                string file = Directory.GetFiles(folder, "用户信息导出*.xlsx").Single();
                ISheet sheet;
                using (FileStream fs = File.OpenRead(file))
                {
                    // The sheet is used after the stream is closed because the workbook is fully
                    // loaded in its constructor.
                    sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                }
                // LastRowNum is the zero-based index of the last row, so Range(1, LastRowNum)
                // skips the header. For a header plus three rows, LastRowNum is 3 and rows 1 to 3
                // are read. Column 8 is read as text, and StringCellValue throws on a numeric
                // cell.
                List<string> numbers = Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(8).StringCellValue).ToList();
                Assert.Contains("S2024001", numbers);
                Assert.Contains("S2024003", numbers);
            });
        }

        /// <summary>
        /// A county account adds two schools under one county, renames one, then deletes both.
        /// </summary>
        [Fact]
        public void CountyAdministratorAddsRenamesAndDeletesSchools()
        {
            Ui.Run(dialogs =>
            {
                OrganInfoManager page = OpenPage<OrganInfoManager>(dialogs, "county", "panel_Organ");
                string prefix = Unique("测试学校");
                foreach (string name in new[] { prefix + "甲", prefix + "乙" })
                {
                    dialogs.On<EditOrganInfo>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_Name").Text = name;
                        Client.Field<ComboBox>(d, "combo_high").SelectedValue = "Org200001";
                        Later(d, "pic_1_Click");
                    });
                    // The add picture is passed as sender; SelectFunction chooses add, query,
                    // delete, download or import from it.
                    Client.Invoke(page, "SelectFunction", Button(page, "pic_tianjia"), EventArgs.Empty);
                }
                Client.Field<TextBox>(page, "text_name").Text = prefix;
                Client.Invoke(page, "SelectFunction", Button(page, "pic_chaxun"), EventArgs.Empty);
                DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_Organ");
                Assert.Equal(new[] { prefix + "甲", prefix + "乙" }, Column(grid, "OrganName"));
                Assert.Equal(new[] { "市南区", "市南区" }, Column(grid, "HighOrgan"));

                dialogs.On<EditOrganInfo>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Name").Text = prefix + "丙";
                    Later(d, "pic_1_Click");
                });
                // Row 0 is the school ending in 甲, so the rename turns that school into the one
                // ending in 丙.
                ClickCell(page, "dataGridView_Organ_CellClick", grid, 0, "operate");
                Client.Invoke(page, "SelectFunction", Button(page, "pic_chaxun"), EventArgs.Empty);
                // The renamed school keeps its place ahead of the other one in the reloaded list.
                Assert.Equal(new[] { prefix + "丙", prefix + "乙" }, Column(grid, "OrganName"));

                // On this page the tick column is named "choose".
                ClickCell(page, "dataGridView_Organ_CellClick", grid, 0, "choose");
                ClickCell(page, "dataGridView_Organ_CellClick", grid, 1, "choose");
                Client.Invoke(page, "SelectFunction", Button(page, "pic_shanchu"), EventArgs.Empty);
                Assert.Contains("删除成功", dialogs.Messages);
                Client.Invoke(page, "SelectFunction", Button(page, "pic_chaxun"), EventArgs.Empty);
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void CityAdministratorImportsOrganisationsFromTheTemplate()
        {
            Ui.Run(dialogs =>
            {
                OrganInfoManager page = OpenPage<OrganInfoManager>(dialogs, "city", "panel_Organ");
                string folder = NewFolder();
                dialogs.On<IOInfo>(d =>
                {
                    // This dialog takes a folder when downloading and a file path when importing,
                    // set through FilePath rather than a text box.
                    d.FilePath = folder;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "SelectFunction", Button(page, "pic_xiazai"), EventArgs.Empty);
                string template = Path.Combine(folder, "机构信息导入模板.xlsx");
                Assert.True(File.Exists(template));

                string county = Unique("导入区");
                // Columns are name, type, and parent organisation. The new county sits under the
                // city, and the first school sits under that county. The school with a blank
                // parent is expected to end up under the city.
                FillTemplate(template,
                    new[] { county, "区县", "青岛市" },
                    new[] { county + "第一中学", "学校", county },
                    new[] { county + "局属中学", "学校", "" });
                dialogs.On<IOInfo>(d =>
                {
                    d.FilePath = template;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "SelectFunction", Button(page, "pic_daoru"), EventArgs.Empty);
                Assert.Equal("导入成功", dialogs.Messages.Last());

                Client.Field<TextBox>(page, "text_name").Text = county;
                Client.Invoke(page, "SelectFunction", Button(page, "pic_chaxun"), EventArgs.Empty);
                DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_Organ");
                // Both sides are sorted because the grid order is not part of the check. Each row
                // is paired as name:parent.
                Assert.Equal(new[] { county + ":青岛市", county + "局属中学:青岛市", county + "第一中学:" + county }.OrderBy(x => x),
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OrganName"].Value + ":" + r.Cells["HighOrgan"].Value).OrderBy(x => x));

                // 再导入一个上级机构不存在的文件：只提示失败，不接着报“导入成功”
                FillTemplate(template, new[] { county + "第二中学", "学校", Unique("无此区") });
                dialogs.On<IOInfo>(d =>
                {
                    d.FilePath = template;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "SelectFunction", Button(page, "pic_daoru"), EventArgs.Empty);
                // Only the start of the message is checked; the reason that follows is not.
                Assert.StartsWith("导入失败", dialogs.Messages.Last());
            });
        }

        [Fact]
        public void SchoolAdministratorAddsRenamesAndDeletesClasses()
        {
            Ui.Run(dialogs =>
            {
                ClassManager page = OpenPage<ClassManager>(dialogs, "school", "panel_class");
                // The grade name is unique, so only this test's classes carry it, for example "测试"
                // plus six hex digits plus "级".
                string grade = Unique("测试") + "级";
                dialogs.On<AddClass>(d =>
                {
                    Client.Field<ComboBox>(d, "cbb_Grade").Text = grade;
                    // Class number 3 is shown as "3班".
                    Client.Field<TextBox>(d, "txt_Class").Text = "3";
                    Later(d, "pic_1_Click");
                });
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Add"), EventArgs.Empty);
                // 批量新增 2 个会计专业的班，序号接在 3 之后
                dialogs.On<AddClass>(d =>
                {
                    Client.Field<ComboBox>(d, "cbb_Grade").Text = grade;
                    // In batch mode the number is a count. Two classes are added, numbered after
                    // the highest one, 3, and carrying the major, which gives 4 and 5.
                    Client.Field<TextBox>(d, "txt_Class").Text = "2";
                    ComboBox profession = Client.Field<ComboBox>(d, "cbb_Profession");
                    profession.SelectedIndex = profession.FindStringExact("会计");
                    Later(d, "pic_1_Click");
                });
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Batch"), EventArgs.Empty);

                DataGridView grid = Client.Field<DataGridView>(page, "dgv_Record");
                // Filters the grid to this grade and keeps grid order, which the equality checks
                // rely on.
                Func<List<string>> classes = () => grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["GradeName"].Value) == grade)
                    .Select(r => Convert.ToString(r.Cells["ClassName"].Value)).ToList();
                Assert.Equal(new[] { "3班", "4-会计班", "5-会计班" }, classes());

                // The first row of the grade is "3班", which the edit below renumbers to 6, moving
                // it after 4 and 5.
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["GradeName"].Value) == grade).Index;
                dialogs.On<AddClass>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Class").Text = "6";
                    Later(d, "pic_1_Click");
                });
                ClickCell(page, "dgv_Record_CellClick", grid, row, "operate");
                Assert.Equal(new[] { "4-会计班", "5-会计班", "6班" }, classes());

                // ToList takes the rows before any click, so ticking rows does not change what is
                // being iterated.
                foreach (DataGridViewRow r in grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["GradeName"].Value) == grade).ToList())
                {
                    ClickCell(page, "dgv_Record_CellClick", grid, r.Index, "Select2");
                }
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Delete"), EventArgs.Empty);
                Assert.Contains("删除成功", dialogs.Messages);
                Assert.Empty(classes());
            });
        }

        [Fact]
        public void SchoolAdministratorAddsRenamesDeletesAndImportsCourses()
        {
            Ui.Run(dialogs =>
            {
                CourseManager page = OpenPage<CourseManager>(dialogs, "school", "panel_course");
                string name = Unique("课程");
                foreach (string course in new[] { name + "甲", name + "乙" })
                {
                    dialogs.On<AddCourse>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_Class").Text = course;
                        Later(d, "pic_1_Click");
                    });
                    Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Add"), EventArgs.Empty);
                }
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_Record");
                // Keeps only this run's courses, since the school also has seeded courses.
                Func<List<string>> mine = () => Column(grid, "CourseName").Where(c => c.StartsWith(name)).ToList();
                Assert.Equal(new[] { name + "甲", name + "乙" }, mine());

                // Row indices are looked up by name each time, because other courses share the
                // grid.
                int row = Column(grid, "CourseName").IndexOf(name + "甲");
                dialogs.On<AddCourse>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Class").Text = name + "丙";
                    Later(d, "pic_1_Click");
                });
                ClickCell(page, "dgv_Record_CellClick", grid, row, "operate");
                Assert.Equal(new[] { name + "丙", name + "乙" }, mine());

                // 同名课程：服务端的检查
                dialogs.On<AddCourse>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Class").Text = name + "乙";
                    Later(d, "pic_1_Click");
                });
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Add"), EventArgs.Empty);
                // The duplicate is rejected with a message naming the course.
                Assert.Equal("课程“" + name + "乙”已存在", dialogs.Messages.Last());

                foreach (string course in new[] { name + "丙", name + "乙" })
                {
                    // The tick column here is "Select1"; the index is recomputed for each course.
                    ClickCell(page, "dgv_Record_CellClick", grid, Column(grid, "CourseName").IndexOf(course), "Select1");
                }
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Delete"), EventArgs.Empty);
                Assert.Empty(mine());

                // 下载课程模板，填两门课后导入
                string folder = NewFolder();
                dialogs.On<IOInfo>(d =>
                {
                    d.FilePath = folder;
                    Later(d, "pic_daoru_Click");
                });
                // The output button downloads the course template to the folder; the batch button
                // below imports the filled file.
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Output"), EventArgs.Empty);
                string template = Path.Combine(folder, "课程信息导入模板.xlsx");
                // The course template has one column, so each row holds just a course name.
                FillTemplate(template, new[] { name + "丁" }, new[] { name + "戊" });
                dialogs.On<IOInfo>(d =>
                {
                    d.FilePath = template;
                    Later(d, "pic_daoru_Click");
                });
                Client.Invoke(page, "btn_Click", Button(page, "btn_OK_Batch"), EventArgs.Empty);
                Assert.Equal("导入成功", dialogs.Messages.Last());
                // Only the two imported courses carry the prefix, since the earlier ones were
                // deleted.
                Assert.Equal(new[] { name + "丁", name + "戊" }, mine());
            });
        }

        [Fact]
        public void SchoolAdministratorAddsRenamesAndDeletesMajors()
        {
            Ui.Run(dialogs =>
            {
                ProfessionalManage page = OpenPage<ProfessionalManage>(dialogs, "school", "pnl_ProfessionalManage");
                string name = Unique("专业");
                foreach (string major in new[] { name + "甲", name + "乙" })
                {
                    dialogs.On<AddProfession>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_Profession").Text = major;
                        // The major dialogs use btn_ok_Click as their confirm handler, unlike the
                        // picture buttons elsewhere.
                        Later(d, "btn_ok_Click");
                    });
                    Client.Invoke(page, "btn_Add_Click", null, EventArgs.Empty);
                }
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_Record");
                Func<List<string>> mine = () => Column(grid, "ProfessionName").Where(c => c.StartsWith(name)).ToList();
                Assert.Equal(new[] { name + "甲", name + "乙" }, mine());

                // Editing opens a different dialog type from adding, so it needs its own handler.
                dialogs.On<XiuGaiProfession>(d =>
                {
                    Client.Field<TextBox>(d, "txt_Profession").Text = name + "丙";
                    Later(d, "btn_ok_Click");
                });
                ClickCell(page, "dgv_Record_CellClick", grid, Column(grid, "ProfessionName").IndexOf(name + "甲"), "operate");
                Assert.Equal(new[] { name + "丙", name + "乙" }, mine());

                // mine() is evaluated once into a list before the clicks, and each row index is
                // looked up by name.
                foreach (string major in mine())
                {
                    ClickCell(page, "dgv_Record_CellClick", grid, Column(grid, "ProfessionName").IndexOf(major), "Select1");
                }
                // The delete handler takes no sender; the newest message must be the success
                // prompt.
                Client.Invoke(page, "btn_OK_Delete_Click", null, EventArgs.Empty);
                Assert.Equal("删除成功", dialogs.Messages.Last());
                Assert.Empty(mine());
            });
        }
    }
}
