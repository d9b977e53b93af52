using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Helper;
using Fenrotia.系统管理;
using Fenrotia.项目管理;
using Inbar.Core.Json;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 项目管理与系统管理：市级项目、学校特色项目及其内容、功能权限分配、平台操作时段、上传资料信息设置、安全审计。
    /// 每个测试以有该菜单的账号登录，像点菜单一样从主界面打开页面，再调用页面与对话框自己的处理方法。
    /// </summary>
    [Collection("server")]
    public class ProjectsTests
    {
        private readonly ServerFixture server;

        public ProjectsTests(ServerFixture server)
        {
            this.server = server;
        }

        #region 辅助

        /// <summary>
        /// Six hex digits from a GUID keep names from colliding with rows left by earlier runs on
        /// the same server, e.g. "城市项目A" + "3f9a1c". The "N" format has no hyphens, which the
        /// export test below depends on.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// 登录并打开主界面
        /// </summary>
        private static Main OpenMain(string user)
        {
            // Every test account uses the password 123456.
            Assert.True(Client.Login(user, "123456"));
            Main main = new Main();
            main.Show();
            // Lets the messages queued by Show run before a test reads or clicks any control.
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// 点左侧菜单项（按钮或下拉面板，如 xiangmuguanli、anquanshenji），返回打开的页面
        /// </summary>
        private static T Open<T>(Main main, string menuItem) where T : Form
        {
            // The menu control is passed as the sender because btn_Function_Click picks the page
            // from it. The opened page is then read from FrmChuangTi.
            Client.Invoke(main, "btn_Function_Click", Client.Field<Control>(main, menuItem), EventArgs.Empty);
            Application.DoEvents();
            // The cast throws if the menu opened a different page type, so a wrong page fails
            // fast.
            return (T)main.FrmChuangTi;
        }

        /// <summary>
        /// 像用户点一个单元格：先选中该行，再调用页面的 CellClick 处理
        /// </summary>
        private static void ClickCell(Form page, string handler, DataGridView grid, string column, int row)
        {
            // Selection is cleared first so that handlers reading the selected rows see only this
            // row.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            Client.Invoke(page, handler, grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        /// <summary>
        /// 在对话框处理方法中点按钮：推迟到消息循环执行（Dialogs 的计时器回调返回后，随后弹出的消息框才能被回应）
        /// </summary>
        private static void Later(Form dialog, Action action)
        {
            // BeginInvoke queues the action, so the dialog handler returns before the button runs.
            // Message boxes raised by the button can then be answered.
            dialog.BeginInvoke(action);
        }

        private static int RowOf(DataGridView grid, string column, string value)
        {
            // First throws if no row matches. Equals compares the cell object with the string, so
            // a cell holding a non-string value never matches.
            return grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value, value)).Index;
        }

        private static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell into an empty string, so blank cells appear as ""
            // rather than being skipped.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>
        /// 以当前登录用户调用服务时的签名与登录参数（各页面相同的写法）
        /// </summary>
        private static string[] Login()
        {
            // Reads the current login from Global.Items, so a login must already have run.
            string user = Global.Items["UserLogin"].ToString(), pwd = Global.Items["Password"].ToString();
            string ver = Global.Items["ClientVer"].ToString(), mac = Global.Items["Mac"].ToString();
            // The order is sign, user, password, client version, MAC. Every service call below
            // passes them as l[0] to l[4] in that order.
            return new[] { JiaJieMi.EncodeStr(JiaJieMi.GetSign(user, pwd, ver, mac)), JiaJieMi.EncodeStr(user), JiaJieMi.EncodeStr(pwd), JiaJieMi.EncodeStr(ver), JiaJieMi.EncodeStr(mac) };
        }

        #endregion

        [Fact]
        public void CityAdministratorAddsRenamesAndDeletesCityProjects()
        {
            string a = Unique("城市项目A"), b = Unique("城市项目B"), renamed = Unique("城市项目C");
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("city");
                ProjectManager page = Open<ProjectManager>(main, "xiangmuguanli");
                DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_Project");
                foreach (string name in new[] { a, b })
                {
                    // The handler is registered before the click that shows the dialog. It fills
                    // in this iteration's name.
                    dialogs.On<AddProject>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_ProjectName").Text = name;
                        Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                    });
                    Client.Invoke(page, "btn_XinZeng_Click", null, EventArgs.Empty);
                }
                Assert.Contains(a, Column(grid, "ProjectName"));
                Assert.Contains(b, Column(grid, "ProjectName"));

                dialogs.On<AddProject>(d =>
                {
                    // Clicking the Function cell reopens AddProject prefilled with the row's name,
                    // which proves it is editing project a.
                    Assert.Equal(a, Client.Field<TextBox>(d, "txt_ProjectName").Text);
                    Client.Field<TextBox>(d, "txt_ProjectName").Text = renamed;
                    Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                });
                // The row is looked up again because the grid is reloaded after each add.
                ClickCell(page, "dataGridView_Project_CellClick", grid, "Function", RowOf(grid, "ProjectName", a));
                Assert.Contains(renamed, Column(grid, "ProjectName"));

                // Check cells only tick rows. Both rows are ticked before a single delete call
                // removes them together.
                ClickCell(page, "dataGridView_Project_CellClick", grid, "Check", RowOf(grid, "ProjectName", renamed));
                ClickCell(page, "dataGridView_Project_CellClick", grid, "Check", RowOf(grid, "ProjectName", b));
                Client.Invoke(page, "btn_ShanChu_Click", null, EventArgs.Empty);
                Assert.Equal("删除成功", dialogs.Messages.Last());
                Assert.DoesNotContain(renamed, Column(grid, "ProjectName"));
                Assert.DoesNotContain(b, Column(grid, "ProjectName"));
                // "精读一本书" already exists and must survive, so the delete removes only the ticked
                // rows.
                Assert.Contains("精读一本书", Column(grid, "ProjectName"));
                main.Close();
            });
        }

        [Fact]
        public void SchoolAdministratorManagesFeaturedProjectsAndTheirContents()
        {
            string p1 = Unique("特色A"), p2 = Unique("特色B");
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("school");
                SchoolProjectManager page = Open<SchoolProjectManager>(main, "xiangmuguanli");
                DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_Project");
                foreach (string name in new[] { p1, p2 })
                {
                    dialogs.On<AddSchoolProject>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_ProjectName").Text = name;
                        Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                    });
                    Client.Invoke(page, "btn_XinZeng_Click", null, EventArgs.Empty);
                }
                int row = RowOf(grid, "ProjectName", p1);
                Assert.Equal("市南区实验中学", grid.Rows[row].Cells["SchoolName"].Value);
                Assert.Contains(p2, Column(grid, "ProjectName"));

                // 项目内容管理：两条内容，修改一条，删除另一条
                ClickCell(page, "dataGridView_Project_CellClick", grid, "AttributeManager", row);
                // The contents page is hosted inside pnl_shuxingguanli. Single fails if it is
                // missing or opened twice.
                SchoolProjectAttributesManager contents = Client.Field<Panel>(page, "pnl_shuxingguanli").Controls.OfType<SchoolProjectAttributesManager>().Single();
                DataGridView attrs = Client.Field<DataGridView>(contents, "dataGridView_Project");
                foreach (string name in new[] { "作品名称", "制作时长" })
                {
                    dialogs.On<AddAttribute>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_AttributeName").Text = name;
                        Client.Field<TextBox>(d, "txt_TiShi").Text = "请输入" + name;
                        Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                    });
                    Client.Invoke(contents, "btn_XinZeng_Click", null, EventArgs.Empty);
                }
                // Rows appear in the order they were added, so index 0 is "作品名称" and index 1 is
                // "制作时长".
                Assert.Equal(new[] { "作品名称", "制作时长" }, Column(attrs, "AttributeName"));
                dialogs.On<AddAttribute>(d =>
                {
                    Client.Field<ComboBox>(d, "cbb_IFNull").SelectedItem = "是";
                    Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                });
                // Row 1 is "制作时长". Only the not-null choice is changed in the reopened dialog.
                ClickCell(contents, "dataGridView_Project_CellClick", attrs, "Function", 1);
                Assert.Equal("是", attrs.Rows[1].Cells["AttributeValueIFNull"].Value);
                // Ticking row 0 deletes "作品名称", leaving "制作时长" alone.
                ClickCell(contents, "dataGridView_Project_CellClick", attrs, "Check", 0);
                Client.Invoke(contents, "btn_ShanChu_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "制作时长" }, Column(attrs, "AttributeName"));
                // Returns to the project list before its grid is used again.
                Client.Invoke(contents, "btn_Return_Click", null, EventArgs.Empty);

                // 删除两个特色项目（市级项目仍在列表中）
                ClickCell(page, "dataGridView_Project_CellClick", grid, "Check", RowOf(grid, "ProjectName", p1));
                ClickCell(page, "dataGridView_Project_CellClick", grid, "Check", RowOf(grid, "ProjectName", p2));
                Client.Invoke(page, "btn_ShanChu_Click", null, EventArgs.Empty);
                Assert.Equal("删除成功", dialogs.Messages.Last());
                Assert.DoesNotContain(p1, Column(grid, "ProjectName"));
                Assert.Contains("精读一本书", Column(grid, "ProjectName"));
                main.Close();
            });
        }

        [Fact]
        public void DuplicateFeaturedProjectNameIsRefused()
        {
            string name = Unique("特色重名");
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("school");
                SchoolProjectManager page = Open<SchoolProjectManager>(main, "xiangmuguanli");
                for (int i = 0; i < 2; i++)
                {
                    dialogs.On<AddSchoolProject>(d =>
                    {
                        Client.Field<TextBox>(d, "txt_ProjectName").Text = name;
                        // The second add with the same name is refused and leaves the dialog open.
                        // Cancel closes it so the page's click can return. After a successful add
                        // the dialog is already closed, so cancel is skipped.
                        Later(d, () =>
                        {
                            Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty);
                            if (!d.IsDisposed && d.Visible)
                                Client.Invoke(d, "btn_cancel_Click", null, EventArgs.Empty);
                        });
                    });
                    Client.Invoke(page, "btn_XinZeng_Click", null, EventArgs.Empty);
                }
                // The check uses the exact server wording, including "\r\n" and the full-width
                // quotation marks.
                Assert.Contains("新增失败\r\n项目名称“" + name + "”已存在", dialogs.Messages);
                DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_Project");
                // Exactly one row with this name shows that the refused add stored nothing.
                Assert.Single(Column(grid, "ProjectName"), n => n == name);
                main.Close();
            });
        }

        [Fact]
        public void FunctionTickedForARoleShowsInItsNextLogin()
        {
            Ui.Run(dialogs =>
            {
                try
                {
                    Main main = OpenMain("party");
                    // Before the grant, the party account's menu does not show 项目管理.
                    Assert.False(Client.Field<Control>(main, "xiangmuguanli").Visible);
                    main.Close();
                    SetPartyFunction("项目管理", true);
                    Assert.Equal("权限分配成功", dialogs.Messages.Last());
                    // A fresh login is opened to read the changed rights.
                    main = OpenMain("party");
                    Assert.True(Client.Field<Control>(main, "xiangmuguanli").Visible);
                    main.Close();
                }
                finally
                {
                    // The finally block takes the function away again even when an assertion
                    // fails, so other tests see the party role without it.
                    SetPartyFunction("项目管理", false);
                }
            });
        }

        /// <summary>
        /// 系统管理员在功能权限分配页为第三方机构（r008）勾选或取消一个功能并保存
        /// </summary>
        private static void SetPartyFunction(string functionName, bool used)
        {
            Main main = OpenMain("admin");
            RoleFunctionManager page = Open<RoleFunctionManager>(main, "gongnengquanxianfenpei");
            // r008 is the role edited here. Selecting it fills dataGridView_RoleFunction with that
            // role's functions.
            Client.Field<ComboBox>(page, "cbb_Role").SelectedValue = "r008";
            DataGridView grid = Client.Field<DataGridView>(page, "dataGridView_RoleFunction");
            int row = RowOf(grid, "FunctionName", functionName);
            // The Select cell holds "Checked" or "NoChecked", and clicking FuXuanKuang toggles it.
            // The click is made only when the state differs, so calling this twice with the same
            // value changes nothing.
            if ((Convert.ToString(grid.Rows[row].Cells["Select"].Value) == "Checked") != used)
                ClickCell(page, "dataGridView_RoleFunction_CellClick", grid, "FuXuanKuang", row);
            Client.Invoke(page, "btn_true_Click", null, EventArgs.Empty);
            // The row is looked up again after saving because the grid may be reloaded.
            Assert.Equal(used ? "Checked" : "NoChecked", grid.Rows[RowOf(grid, "FunctionName", functionName)].Cells["Select"].Value);
            main.Close();
        }

        [Fact]
        public void OperatingTimeWindowsAreSetAndAScreenOutsideItsWindowIsRefused()
        {
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("admin");
                OperationTime page = Open<OperationTime>(main, "pingtaicaozuoshiduanshezhi");
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_OperateTime");
                // 家长“家长评价”、第三方机构“社会评价”各一个已经过去的时段
                foreach (string[] window in new[] { new[] { "r005", "家长评价" }, new[] { "r008", "社会评价" } })
                {
                    dialogs.On<AddOperationTime>(d =>
                    {
                        Client.Field<ComboBox>(d, "cbb_Role").SelectedValue = window[0];
                        ComboBox function = Client.Field<ComboBox>(d, "cbb_Function");
                        // FindIndex gives -1 for an unknown name, which leaves the combo box with
                        // no selection.
                        function.SelectedIndex = function.Items.Cast<AlneDor.ViewModels.RoleFunctionViewModel>().ToList().FindIndex(f => f.FunctionName == window[1]);
                        // The window runs from ten days ago to five days ago, so today always
                        // falls outside it.
                        Client.Field<DateTimePicker>(d, "dtp_StartDate").Value = DateTime.Today.AddDays(-10);
                        Client.Field<DateTimePicker>(d, "dtp_EndDate").Value = DateTime.Today.AddDays(-5);
                        Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                    });
                    Client.Invoke(page, "btn_Setting_Click", null, EventArgs.Empty);
                }
                Assert.Contains("家长评价", Column(grid, "FunctionName"));
                Assert.Contains("社会评价", Column(grid, "FunctionName"));

                // 修改：关闭“社会评价”的时段
                dialogs.On<ModifyOperationTime>(d =>
                {
                    Client.Field<ComboBox>(d, "cbb_IFOpen").SelectedItem = "否";
                    Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                });
                // The operate cell opens ModifyOperationTime for that row.
                ClickCell(page, "dgv_OperateTime_CellClick", grid, "operate", RowOf(grid, "FunctionName", "社会评价"));
                Assert.Equal("否", grid.Rows[RowOf(grid, "FunctionName", "社会评价")].Cells["IFOpen"].Value);
                main.Close();

                try
                {
                    // 家长点“家长评价”：主界面按时段拒绝，不打开评价页
                    Main parent = OpenMain("parent");
                    // The page is typed as Form because the refused click may leave another page
                    // shown. The next assertions check that it is not the evaluation page.
                    Form shown = Open<Form>(parent, "panel_parent");
                    Assert.StartsWith("当前不在“家长评价”的操作时段内", dialogs.Messages.Last());
                    Assert.IsNotType<学生评价.ParentEvaluation>(shown);
                    parent.Close();
                }
                finally
                {
                    // 删除这两个时段（多条删除）
                    main = OpenMain("admin");
                    page = Open<OperationTime>(main, "pingtaicaozuoshiduanshezhi");
                    grid = Client.Field<DataGridView>(page, "dgv_OperateTime");
                    foreach (string f in new[] { "家长评价", "社会评价" })
                        ClickCell(page, "dgv_OperateTime_CellClick", grid, "Select1", RowOf(grid, "FunctionName", f));
                    Client.Invoke(page, "btn_delete_Click", null, EventArgs.Empty);
                    Assert.Equal("删除成功", dialogs.Messages.Last());
                    Assert.DoesNotContain("家长评价", Column(grid, "FunctionName"));
                    main.Close();
                    // Also drops the TimeList entry from the process-wide Global.Items after the
                    // windows are gone.
                    Global.Items.Remove("TimeList");
                }
            });
        }

        [Fact]
        public void UploadRulesAreSetPerProject()
        {
            string p1 = Unique("上传A"), p2 = Unique("上传B");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                foreach (string name in new[] { p1, p2 })
                {
                    string[] l = Login();
                    // The projects are created directly through the service. A reply starting with
                    // "XinXi:" means the add succeeded.
                    Assert.StartsWith("XinXi:", ServicesAPI.Connect(p => p.XinZeng_SchoolProject(l[0], l[1], l[2], l[3], l[4], JiaJieMi.EncodeStr(name))));
                }
                Main main = OpenMain("school");
                FileInfoSetting page = Open<FileInfoSetting>(main, "shangchuanziliaoxinxishezhi");
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_FileInfoSet");
                // 同一项目添加两次：第二次得到服务器的提示
                foreach (string name in new[] { p1, p2, p2 })
                {
                    dialogs.On<AddFileInfoSetting>(d =>
                    {
                        ComboBox project = Client.Field<ComboBox>(d, "cbb_Project");
                        project.SelectedIndex = project.Items.Cast<FenrotiaSystemModel.Model.project>().ToList().FindIndex(x => x.ProjectName == name);
                        // With video unchecked, the row lists only 音频|图片|文档. The limits come from
                        // the dialog's own values: 音频3, 图片1, 文档3.
                        Client.Field<CheckBox>(d, "chk_ShiPin").Checked = false;
                        Client.Field<NumericUpDown>(d, "num_FileCount").Value = 3;
                        Later(d, () =>
                        {
                            Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty);
                            if (!d.IsDisposed && d.Visible)
                                Client.Invoke(d, "btn_cancel_Click", null, EventArgs.Empty);
                        });
                    });
                    Client.Invoke(page, "btn_Setting_Click", null, EventArgs.Empty);
                }
                Assert.Contains("添加失败\r\n“" + p2 + "”的上传资料信息已设置，请在列表中修改", dialogs.Messages);
                int row = RowOf(grid, "ProjectName", p1);
                Assert.Equal("音频|图片|文档", grid.Rows[row].Cells["FileType"].Value);
                Assert.Equal("音频3|图片1|文档3", grid.Rows[row].Cells["strFileLength"].Value);
                Assert.Contains(p2, Column(grid, "ProjectName"));

                dialogs.On<ModifyFileInfoSetting>(d =>
                {
                    // Raising 图片 from 1 to 5 changes the limits to "音频3|图片5|文档3". The file count
                    // goes from 3 to 8.
                    Client.Field<NumericUpDown>(d, "num_TuPian").Value = 5;
                    Client.Field<NumericUpDown>(d, "num_FileCount").Value = 8;
                    Later(d, () => Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty));
                });
                ClickCell(page, "dgv_FileInfoSet_CellClick", grid, "XiuGai", row);
                // The row is looked up again because the grid is reloaded after the change.
                row = RowOf(grid, "ProjectName", p1);
                Assert.Equal("8", Convert.ToString(grid.Rows[row].Cells["FileCount"].Value));
                Assert.Equal("音频3|图片5|文档3", grid.Rows[row].Cells["strFileLength"].Value);

                ClickCell(page, "dgv_FileInfoSet_CellClick", grid, "Select1", RowOf(grid, "ProjectName", p1));
                ClickCell(page, "dgv_FileInfoSet_CellClick", grid, "Select1", RowOf(grid, "ProjectName", p2));
                Client.Invoke(page, "btn_delete_Click", null, EventArgs.Empty);
                Assert.Equal("删除成功", dialogs.Messages.Last());
                Assert.DoesNotContain(p1, Column(grid, "ProjectName"));
                Assert.DoesNotContain(p2, Column(grid, "ProjectName"));
                main.Close();
            });
        }

        [Fact]
        public void AuditLogShowsRecordedOperationsAndExportsThem()
        {
            string token = Unique("Audit");
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("admin");
                // 两个被记录的操作：新增、删除一个市级项目
                string[] l = Login();
                // The token is unique, so querying by it returns exactly one project and Single
                // gets its ID.
                Assert.StartsWith("XinXi:", ServicesAPI.Connect(p => p.XinZeng_Project(l[0], l[1], l[2], l[3], l[4], JiaJieMi.EncodeStr(token))));
                string list = ServicesAPI.Connect(p => p.ChaXun_Project(l[0], l[1], l[2], l[3], l[4], JiaJieMi.EncodeStr(token)));
                string id = list.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.project>>().Single().ProjectID;
                // Delete takes a JSON list of IDs, encoded like the other arguments.
                ServicesAPI.Connect(p => p.ShanChu_Project(l[0], l[1], l[2], l[3], l[4], JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize(new List<string> { id }))));

                OperatelogManager page = Open<OperatelogManager>(main, "anquanshenji");
                Client.Field<TextBox>(page, "txt_UserName").Text = "admin";
                Client.Field<ComboBox>(page, "cbb_Operation").SelectedItem = "项目管理";
                // This handler is called with the page as the sender, unlike the other clicks.
                Client.Invoke(page, "btn_ChaXun_Click", page, EventArgs.Empty);
                Assert.Equal("查询成功", dialogs.Messages.Last());
                DataGridView grid = Client.Field<DataGridView>(page, "dgv_OperateLog");
                List<string> remarks = Column(grid, "OperateRemark");
                // The newest entry comes first, so the delete is at index 0 and the add at index
                // 1. The add's remark also carries the project name.
                Assert.Equal("删除项目 " + id, remarks[0]);
                Assert.Equal("新增项目 " + id + " " + token, remarks[1]);

                // 导出：DownloadOperatelog 以页面最近一次查询的条件调用 DaoChu_OptionLog，回答“服务器路径-文件名-扩展名”
                OperateAttribute_DaoChu export = new OperateAttribute_DaoChu
                {
                    strFileName = "安全审计" + token,
                    OperateAttr_ChaXun = Client.Field<OperateAttribute_ChaXun>(page, "p_OperateAttr_ChaXun")
                };
                string e_attr = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize(export));
                string reply = ServicesAPI.Connect(p => p.DaoChu_OptionLog(l[0], l[1], l[2], l[3], l[4], e_attr));
                // The reply has the form "path-name-extension", e.g. "a/b-安全审计Audit1a2b3c-.xls".
                // Splitting on '-' works only because neither the path part nor the token contains
                // a hyphen.
                string[] parts = reply.Split('-');
                Assert.Equal(new[] { "安全审计" + token, ".xls" }, parts.Skip(1).ToArray());
                // The file is resolved under the server's DataFolder/files/exchange, with '/' from
                // the reply mapped to the local separator.
                string file = Path.Combine(server.DataFolder, "files", "exchange", parts[0].Replace('/', Path.DirectorySeparatorChar), parts[1] + parts[2]);
                byte[] bytes = File.ReadAllBytes(file);
                // The text in the exported file is UTF-16LE, so it is searched for as
                // Encoding.Unicode bytes.
                Assert.True(IndexOf(bytes, Encoding.Unicode.GetBytes("新增项目 " + id + " " + token)) >= 0);
                main.Close();
            });
        }

        /// <summary>
        /// This is a plain byte search that returns the first offset, or -1. An empty part matches
        /// at 0.
        /// </summary>
        private static int IndexOf(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j])
                    j++;
                if (j == part.Length)
                    return i;
            }
            return -1;
        }
    }
}
