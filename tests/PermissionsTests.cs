/*
 * Drives the permission assignment and resource library pages end to end against the shared
 * server. Each test creates its own data with a random suffix, logs in as a role and opens a page
 * the way Main does. It then calls the page's private handlers through Client. Dialogs opened by a
 * page are answered by handlers registered with dialogs.On, which queue their clicks with
 * BeginInvoke. Assertions read grid cells and the message texts collected by the dialogs recorder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 权限分配（教师权限、第三方机构权限）与资源库（资源库、目录、资源、学生的资源库页面）
    /// </summary>
    [Collection("server")]
    public class PermissionsTests
    {
        /// <summary>
        /// Only requests the shared server fixture; nothing is stored.
        /// </summary>
        public PermissionsTests(ServerFixture server)
        {
        }

        #region 辅助

        private static string NewId()
        {
            // Six hex characters of a new GUID, which gives 16^6 (about 16.7 million) possible
            // values, so names like tpa3f9a0c rarely repeat between runs and registrations do not
            // clash.
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// 对话框中的操作放到计时器回调之后执行：Mono 的计时器在回调执行期间不再触发，回调里弹出的消息框就没人回应
        /// </summary>
        private static void Later(Form dialog, Action action)
        {
            // BeginInvoke queues the action on the dialog's message loop, so the On handler
            // returns before the clicks happen.
            dialog.BeginInvoke(action);
        }

        /// <summary>
        /// These two static helpers answer a page's GetLocationEvent and GetSizeEvent, and Open
        /// binds them by their method names through reflection, so renaming them breaks Open.
        /// </summary>
        private static Point Where() { return new Point(0, 0); }

        private static Size HowBig() { return new Size(1200, 800); }

        /// <summary>
        /// 像 Main 一样接上页面的位置、大小事件后显示页面（Load 随之执行）
        /// </summary>
        private static T Open<T>(T page) where T : Form
        {
            // Scans every public event of T and binds only the two known by name; all other events
            // are left alone.
            foreach (EventInfo ev in typeof(T).GetEvents())
            {
                // Maps the event name to the helper that answers it; the helper's signature must
                // fit the event's delegate type or CreateDelegate throws.
                string method = ev.Name == "GetLocationEvent" ? "Where" : ev.Name == "GetSizeEvent" ? "HowBig" : null;
                if (method != null)
                    ev.AddEventHandler(page, Delegate.CreateDelegate(ev.EventHandlerType, typeof(PermissionsTests).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic)));
            }
            // The handlers are attached before Show, so they are already in place when Load runs.
            page.Show();
            return page;
        }

        /// <summary>
        /// 以当前登录用户的身份调用服务（用于准备测试数据）
        /// </summary>
        private static string Call(Func<AlviLio.JalmeVioService, string, string, string, string, string, string> op)
        {
            // Reads the credentials that the last Client.Login stored in Global.Items, so Call
            // only works after a successful login.
            string u = Global.Items["UserLogin"].ToString(), p = Global.Items["Password"].ToString();
            string v = Global.Items["ClientVer"].ToString(), m = Global.Items["Mac"].ToString();
            // The signature is built from the plain values and then encoded, while the four
            // credentials are passed encoded, which is the same shape that IFHeFa is tested with
            // in JiaJieMiTests.
            string sign = JiaJieMi.GetSign(u, p, v, m).EncodeStr();
            // op receives the proxy plus the five encoded arguments, and the service's answer
            // string is returned as is.
            return ServicesAPI.Connect(proxy => op(proxy, sign, u.EncodeStr(), p.EncodeStr(), v.EncodeStr(), m.EncodeStr()));
        }

        /// <summary>
        /// 注册一个本校教师（r003）或市南区的第三方机构（r008）
        /// </summary>
        private static void Register(string login, string name, string role, string socialCode = "")
        {
            // A teacher (r003) gets Org300001 and any other role gets Org200001; every registered
            // account has the password 123456 and section phase2.
            RegisterAttributes reg = new RegisterAttributes
            {
                user = new user { UserLogin = login, Password = "123456", Name = name, RoleID = role, Email = "", SectionID = "phase2", OrganID = role == "r003" ? "Org300001" : "Org200001" },
                teacherList = new List<teacher>(),
                SocialCode = socialCode
            };
            // Registration is signed and called with an empty login and password plus a fixed
            // version and MAC, so it does not depend on who is logged in.
            string sign = JiaJieMi.GetSign("", "", "1.0.0.0", "0A1B2C3D4E5F").EncodeStr();
            string answer = ServicesAPI.Connect(p => p.userRegister(sign, "".EncodeStr(), "".EncodeStr(), "1.0.0.0".EncodeStr(), "0A1B2C3D4E5F".EncodeStr(),
                JsonSerializer.DataContractJsonSerialize(reg).EncodeStr()));
            // A successful registration answer starts with XinXi:, and anything else fails the
            // test immediately.
            Assert.StartsWith("XinXi:", answer);
        }

        /// <summary>
        /// 点击表格某行的某列（处理方法读 CurrentRow）
        /// </summary>
        private static void ClickCell(Form page, DataGridView grid, int row, string column)
        {
            // Setting CurrentCell moves CurrentRow to the target row before the handler runs; the
            // handler name is built from the grid's Name, for example dgv_record_CellClick.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Client.Invoke(page, grid.Name + "_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        /// <summary>
        /// 教师权限分配页：按姓名查出一名教师
        /// </summary>
        private static DataGridView FindTeacher(权限分配.TeacherPermissionAsign page, string name)
        {
            // Client.Field and Client.Invoke reach the page's private controls and handlers by
            // name.
            Client.Field<TextBox>(page, "txt_TeacherName").Text = name;
            Client.Invoke(page, "btn_ChaXun_Click", null, null);
            DataGridView grid = Client.Field<DataGridView>(page, "dgv_record");
            // Exactly one row is required; the random suffix in the teacher's name is what keeps
            // the match unique.
            Assert.Equal(1, grid.Rows.Count);
            return grid;
        }

        /// <summary>
        /// 分配权限弹窗：勾选前 projects 个项目和 2024级的全部班级后确定
        /// </summary>
        private static void AssignInDialog(权限分配.AssignTeacherNew d, int projects)
        {
            // Ticks the first projects items in list order, so projects must not exceed the item
            // count or SetItemChecked throws.
            CheckedListBox list = Client.Field<CheckedListBox>(d, "clb_Project");
            for (int i = 0; i < projects; i++)
                list.SetItemChecked(i, true);
            // The grade is chosen by its display text, and the all-class box is ticked before OK
            // so the dialog has both a grade and classes.
            Client.Field<ListBox>(d, "lb_Grade").SelectedItem = "2024级";
            Client.Field<CheckBox>(d, "chk_AllClass").Checked = true;
            Client.Invoke(d, "btn_OK_Click", null, EventArgs.Empty);
        }

        #endregion

        [Fact]
        public void SchoolAssignsTeacherPermissionsAndDetailShowsThem()
        {
            // Each run registers a new teacher, so IFAssign starts at 否 for that teacher.
            string login = "tpa" + NewId();
            Register(login, "甲" + login, "r003");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                List<string> projects = new List<string>();
                // This runs when the assign dialog opens during btn_AssignPermission_Click, and it
                // records the first two project names for the later comparison with the detail
                // page.
                dialogs.On<权限分配.AssignTeacherNew>(d => Later(d, () =>
                {
                    projects = Client.Field<CheckedListBox>(d, "clb_Project").Items.Cast<project>().Take(2).Select(p => p.ProjectName).ToList();
                    // 只勾项目不勾班级：提示后留在弹窗中
                    Client.Field<CheckedListBox>(d, "clb_Project").SetItemChecked(0, true);
                    Client.Invoke(d, "btn_OK_Click", null, EventArgs.Empty);
                    // AssignInDialog ticks item 0 again, which is already ticked, and item 1, so
                    // the saved projects are exactly the two recorded above.
                    AssignInDialog(d, 2);
                }));
                using (权限分配.TeacherPermissionAsign page = Open(new 权限分配.TeacherPermissionAsign()))
                {
                    DataGridView grid = FindTeacher(page, "甲" + login);
                    Assert.Equal("否", grid.Rows[0].Cells["IFAssign"].Value);
                    grid.Rows[0].Cells["Select"].Value = true;
                    Client.Invoke(page, "btn_AssignPermission_Click", null, EventArgs.Empty);
                    // Finds the first 请选择年级和班级 message and requires 分配成功 right after it, which
                    // shows that the refused OK came before the accepted one.
                    Assert.Equal(new[] { "请选择年级和班级", "分配成功" }, dialogs.Messages.Skip(dialogs.Messages.IndexOf("请选择年级和班级")).Take(2));
                    // Querying again reloads the grid from the server, so 是 reflects the saved
                    // assignment.
                    Assert.Equal("是", FindTeacher(page, "甲" + login).Rows[0].Cells["IFAssign"].Value);
                }
                // backMessage is set to the teacher's login before Show, and the grid is read
                // afterwards.
                using (权限分配.PermissionDetail detail = new 权限分配.PermissionDetail { backMessage = login })
                {
                    detail.Show();
                    DataGridView rows = Client.Field<DataGridView>(detail, "dgv_record");
                    Assert.Equal(projects, rows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ProjectName"].Value).ToList());
                    // Every project row must carry 2024级 with classes 1班、2班、3班, the full class
                    // list that chk_AllClass selected.
                    Assert.All(rows.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("2024级:1班、2班、3班", r.Cells["Grade"].Value + ":" + r.Cells["Class"].Value));
                }
            });
        }

        [Fact]
        public void ModifiedPermissionsReplaceTheOldOnesAndClearingRemovesThem()
        {
            string login = "tpm" + NewId();
            Register(login, "乙" + login, "r003");
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                string kept = null;
                // The assign dialog first gives the teacher two projects; the edit dialog below
                // then unticks the first one and keeps the second.
                dialogs.On<权限分配.AssignTeacherNew>(d => Later(d, () => AssignInDialog(d, 2)));
                dialogs.On<权限分配.XiuGaiTeacherPermission>(d => Later(d, () =>
                {
                    // 取消第一个项目（清除其班级），保留第二个
                    CheckedListBox list = Client.Field<CheckedListBox>(d, "clb_Project");
                    // The second item's name is recorded before unticking, because it is the only
                    // project expected afterwards.
                    kept = ((project)list.Items[1]).ProjectName;
                    list.SetItemChecked(0, false);
                    Client.Invoke(d, "btn_OK_Click", null, EventArgs.Empty);
                }));
                List<string> seen = null;
                // The view dialog searches by the teacher's name, captures the project names it
                // lists, and closes itself so the page's call can return.
                dialogs.On<权限分配.ChaKanPermission>(d => Later(d, () =>
                {
                    Client.Field<TextBox>(d, "txt_TeacherName").Text = "乙" + login;
                    Client.Invoke(d, "btn_ChaXun_Click", null, null);
                    seen = Client.Field<DataGridView>(d, "dgv_record").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ProjectName"].Value).ToList();
                    d.Close();
                }));
                using (权限分配.TeacherPermissionAsign page = Open(new 权限分配.TeacherPermissionAsign()))
                {
                    DataGridView grid = FindTeacher(page, "乙" + login);
                    grid.Rows[0].Cells["Select"].Value = true;
                    Client.Invoke(page, "btn_AssignPermission_Click", null, EventArgs.Empty);

                    // Clicking the XiuGai cell of a freshly queried grid opens
                    // XiuGaiTeacherPermission for that row.
                    ClickCell(page, FindTeacher(page, "乙" + login), 0, "XiuGai");
                    Assert.Contains("修改成功", dialogs.Messages);
                    Client.Invoke(page, "btn_ChaXunPermission_Click", null, EventArgs.Empty);
                    // Only the kept project remains, which shows the edit replaced the old set
                    // instead of adding to it.
                    Assert.Equal(new List<string> { kept }, seen);

                    grid = FindTeacher(page, "乙" + login);
                    grid.Rows[0].Cells["Select"].Value = true;
                    // QingKong clears the permissions of the ticked teacher, after which the
                    // teacher shows 否 again.
                    Client.Invoke(page, "btn_QingKong_Click", null, EventArgs.Empty);
                    Assert.Contains("删除成功", dialogs.Messages);
                    Assert.Equal("否", FindTeacher(page, "乙" + login).Rows[0].Cells["IFAssign"].Value);
                }
            });
        }

        [Fact]
        public void SchoolAssignsAndDeletesThirdPartyRights()
        {
            string id = NewId();
            string name = "机构" + id;
            // Registers an r008 organisation with its own social code built from the same suffix,
            // so the name search below finds only this one.
            Register("party" + id, name, "r008", "SC" + id);
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                dialogs.On<系统管理.AssignThirdParty>(d => Later(d, () =>
                {
                    CheckedListBox classes = Client.Field<CheckedListBox>(d, "clb_Class");
                    // Ticks only 2班 by its display text; if the text is absent, IndexOf gives -1
                    // and SetItemChecked throws.
                    classes.SetItemChecked(classes.Items.IndexOf("2班"), true);
                    Client.Invoke(d, "btn_OK_Click", null, EventArgs.Empty);
                }));
                using (系统管理.ThirdPartyPermissionAsign page = Open(new 系统管理.ThirdPartyPermissionAsign()))
                {
                    Client.Field<TextBox>(page, "txt_partyname").Text = name;
                    // Filters by grade 2024 together with the name.
                    Client.Field<NumericUpDown>(page, "num_Grade").Value = 2024;
                    Client.Invoke(page, "btn_ChaXun_Click", null, null);
                    DataGridView grid = Client.Field<DataGridView>(page, "dgv_record");
                    // Single throws unless exactly one row matches the filters.
                    Assert.Equal("否", grid.Rows.Cast<DataGridViewRow>().Single().Cells["IFAssign"].Value);

                    grid.Rows[0].Cells["Select"].Value = true;
                    Client.Invoke(page, "btn_AssignPermission_Click", null, EventArgs.Empty);
                    Assert.Contains("分配成功", dialogs.Messages);
                    // The three cells are joined into one string, so a single assertion checks the
                    // assigned flag, grade and class together.
                    Assert.Equal("是:2024级:2班", grid.Rows[0].Cells["IFAssign"].Value + ":" + grid.Rows[0].Cells["Grade"].Value + ":" + grid.Rows[0].Cells["Class"].Value);

                    // The grid is read again without a new query, so the delete handler must
                    // update the row itself.
                    ClickCell(page, grid, 0, "ShanChu");
                    Assert.Contains("删除成功", dialogs.Messages);
                    Assert.Equal("否", grid.Rows[0].Cells["IFAssign"].Value);
                }
            });
        }

        [Fact]
        public void ThirdPartyTickAfterEditStillLandsOnTheCheckBox()
        {
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("school", "123456"));
                // The assign dialog is closed without changes, because only the grid's click
                // handling is under test.
                dialogs.On<系统管理.AssignThirdParty>(d => Later(d, d.Close));
                // 像菜单那样在主界面中打开页面（表格是主界面给的宽度）
                Main main = new Main();
                main.Show();
                // A Label whose Tag names the page is passed, as a menu click would, and Main
                // hosts that page inside itself.
                Client.Invoke(main, "ChangeProjct", new Label { Tag = "ThirdPartyPermissionAsign" });
                // DoEvents lets the hosted page finish loading before its grid is read.
                Application.DoEvents();
                // FrmChuangTi is the form that Main is currently hosting.
                DataGridView grid = Client.Field<DataGridView>(Client.Field<Form>(main, "FrmChuangTi"), "dgv_record");
                // 用鼠标点第二行的“修改”，再点这一行勾选框原来的位置
                Rectangle tick = grid.GetCellDisplayRectangle(0, 1, false);
                MouseClick(grid, grid.GetCellDisplayRectangle(grid.Columns["XiuGai"].Index, 1, false));
                MouseClick(grid, tick);
                // Assert.Equal(true, …) compares with the boxed cell value, so a null or false
                // value fails.
                Assert.Equal(true, grid.Rows[1].Cells["Select"].Value);
                main.Close();
            });
        }

        /// <summary>
        /// 用鼠标单击表格中的一处（Mono 在按下鼠标时使单元格成为当前单元格并引发 CellClick）
        /// </summary>
        private static void MouseClick(DataGridView grid, Rectangle cell)
        {
            // Clicks the centre of the cell with one left click; for example, a cell at (100,20)
            // of size 80x22 is clicked at (140,31).
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // OnMouseDown and OnMouseUp are called directly, so no real input or window focus is
            // needed.
            Client.Invoke(grid, "OnMouseDown", e);
            Client.Invoke(grid, "OnMouseUp", e);
        }

        [Fact]
        public void AdminAddsRenamesAndDeletesALibrary()
        {
            // A new name per run keeps the search below to a single row.
            string name = "库" + NewId();
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("admin", "123456"));
                dialogs.On<AddResourceName>(d => Later(d, () =>
                {
                    // One handler serves both modes of the dialog: a title containing 添加 means
                    // adding, and otherwise only the name is changed for the edit.
                    if (d.Title.Contains("添加"))
                    {
                        Client.Field<TextBox>(d, "txt_Name_XinZeng").Text = name;
                        // Type4 is selected by value, and the grid later shows its type name as
                        // 歌曲.
                        Client.Field<ComboBox>(d, "cbb_ResourceType_Add").SelectedValue = "Type4";
                        Client.Field<NumericUpDown>(d, "Num_LevelNum_XinZeng").Value = 2;
                    }
                    else
                    {
                        Client.Field<TextBox>(d, "txt_Name_XiuGai").Text = name + "新";
                    }
                    Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty);
                }));
                using (ResourceNameManager page = Open(new ResourceNameManager()))
                {
                    Client.Invoke(page, "btn_Add_Click", null, EventArgs.Empty);
                    Assert.Contains("添加成功", dialogs.Messages);
                    Client.Field<TextBox>(page, "txt_Name").Text = name;
                    Client.Invoke(page, "btn_ChaXun_Click", null, null);
                    DataGridView grid = Client.Field<DataGridView>(page, "dgv_ResourceName");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                    // Name, type name and level count are joined so that one assertion checks all
                    // three.
                    Assert.Equal(name + ":歌曲:2", row.Cells["strResourceBaseName"].Value + ":" + row.Cells["ResourceTypeName"].Value + ":" + row.Cells["LevelCount"].Value);

                    ClickCell(page, grid, 0, "XiuGai");
                    Assert.Contains("修改成功", dialogs.Messages);
                    // The new name is read from the same grid, so the edit handler reloads the
                    // rows.
                    Assert.Equal(name + "新", grid.Rows[0].Cells["strResourceBaseName"].Value);

                    ClickCell(page, grid, 0, "ShanChu");
                    Assert.Contains("删除成功", dialogs.Messages);
                    Client.Invoke(page, "btn_ChaXun_Click", null, null);
                    // After the delete, the same name search returns no rows.
                    Assert.Equal(0, grid.Rows.Count);
                }
            });
        }

        /// <summary>
        /// 准备一个资源库（诗词，levels 级），返回它的编号
        /// </summary>
        private static string NewLibrary(string name, int levels)
        {
            // The add call also takes a query for the same name and the arguments -1 and 1, and
            // its answer is the JSON list of matching libraries.
            ResourceNameAttributes_XinZeng attr = new ResourceNameAttributes_XinZeng { strResourceBaseName = name, ResourceTypeID = "Type2", LevelCount = levels };
            ResourceNameAttributes_ChaXun query = new ResourceNameAttributes_ChaXun { strResourceBaseName = name };
            string back = Call((p, s, u, w, v, m) => p.XinZeng_ResourceName(s, u, w, v, m, JsonSerializer.DataContractJsonSerialize(attr).EncodeStr(),
                JsonSerializer.DataContractJsonSerialize(query).EncodeStr(), "-1".EncodeStr(), "1".EncodeStr()));
            // Single requires the name to match exactly one library, which the random suffix
            // provides; that library's ResourceBaseID is returned.
            return back.DataContractJsonDeserialize<List<ResourceNameAttributes_BianJi>>().Single().ResourceBaseID;
        }

        [Fact]
        public void CatalogueNodesAreAddedUpToTheLibraryLevelsAndDeleted()
        {
            string name = "目录库" + NewId();
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("admin", "123456"));
                // The library allows only one level, so catalogue nodes can exist only directly
                // under the root.
                NewLibrary(name, 1);
                dialogs.On<AddResourceCatalogue>(d => Later(d, () =>
                {
                    if (d.Title.Contains("添加"))
                        Client.Field<TextBox>(d, "txt_newName").Text = "唐诗";
                    Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty);
                }));
                using (ResourceCatalogueManager page = Open(new ResourceCatalogueManager()))
                {
                    ComboBox bases = Client.Field<ComboBox>(page, "cbb_ResourceBase");
                    // Selecting the library fills tv_Catalogue, whose Nodes[0] is the root that
                    // new nodes are added under.
                    bases.SelectedItem = bases.Items.Cast<ResourceNameAttributes_BianJi>().Single(b => b.strResourceBaseName == name);
                    TreeView tree = Client.Field<TreeView>(page, "tv_Catalogue");
                    Client.Invoke(page, "btn_Add_Click", null, EventArgs.Empty);
                    Assert.Contains("添加成功", dialogs.Messages);
                    Assert.Equal("唐诗", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);

                    // 资源库只有 1 级：一级节点下不能再加
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    // With the level-one node selected, adding is refused; the last message is
                    // checked so that the earlier 添加成功 cannot match.
                    Client.Invoke(page, "btn_Add_Click", null, EventArgs.Empty);
                    Assert.StartsWith("当前节点级别为题库结构最大级别", dialogs.Messages.Last());

                    // Delete acts on the node that is still selected, which leaves the root empty.
                    Client.Invoke(page, "btn_Delete_Click", null, EventArgs.Empty);
                    Assert.Contains("删除成功", dialogs.Messages);
                    Assert.Equal(0, tree.Nodes[0].Nodes.Count);
                }
            });
        }

        [Fact]
        public void ResourcesAreAddedAndEditedInANodeAndStudentsCanReadThem()
        {
            string name = "资源库" + NewId();
            Ui.Run(dialogs =>
            {
                Assert.True(Client.Login("admin", "123456"));
                System.IO.File.AppendAllText("/tmp/s8-trace", "1\n");
                // The library and a top-level node named 宋词 are created through the service, so
                // the page only has to add and edit a resource.
                string baseID = NewLibrary(name, 1);
                System.IO.File.AppendAllText("/tmp/s8-trace", "2\n");
                ResourceCatalogueAttributes_XinZeng node = new ResourceCatalogueAttributes_XinZeng { nResourceBaseID = baseID, nParentNodeID = 0, strNodeName = "宋词" };
                System.IO.File.AppendAllText("/tmp/s8-trace", "3\n");
                // nParentNodeID 0 makes the node top level, and the service answer is ignored.
                Call((p, s, u, w, v, m) => p.XinZeng_ResourceNode(s, u, w, v, m, JsonSerializer.DataContractJsonSerialize(node).EncodeStr(), "".EncodeStr(), "-1".EncodeStr()));
                System.IO.File.AppendAllText("/tmp/s8-trace", "4\n");
                dialogs.On<AddResource>(d => Later(d, () =>
                {
                    if (d.Title.Contains("添加"))
                    {
                        Client.Field<TextBox>(d, "txt_ShiCiName").Text = "水调歌头";
                        System.IO.File.AppendAllText("/tmp/s8-trace", "5\n");
                        Client.Field<TextBox>(d, "txt_ChaoDai").Text = "宋";
                        System.IO.File.AppendAllText("/tmp/s8-trace", "6\n");
                    }
                    // The author is set in both modes, with a different value for the edit, so the
                    // change can be seen in the attribute list.
                    Client.Field<TextBox>(d, "txt_ShiZuoZhe").Text = d.Title.Contains("添加") ? "苏东坡" : "苏轼";
                    System.IO.File.AppendAllText("/tmp/s8-trace", "7\n");
                    Client.Invoke(d, "btn_add_Click", null, EventArgs.Empty);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "8\n");
                }));
                System.IO.File.AppendAllText("/tmp/s8-trace", "9\n");
                using (ResourceManager page = Open(new ResourceManager()))
                {
                    ComboBox bases = Client.Field<ComboBox>(page, "cbb_ResourceBase");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "10\n");
                    bases.SelectedItem = bases.Items.Cast<ResourceNameAttributes_BianJi>().Single(b => b.strResourceBaseName == name);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "11\n");
                    TreeView tree = Client.Field<TreeView>(page, "tv_Catalogue");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "12\n");
                    // Selects the only top-level node, so the resource is added to it and listed
                    // from it.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    System.IO.File.AppendAllText("/tmp/s8-trace", "13\n");
                    Client.Invoke(page, "btn_Add_Click", null, EventArgs.Empty);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "14\n");
                    Assert.Contains("添加成功", dialogs.Messages);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "15\n");
                    DataGridView grid = Client.Field<DataGridView>(page, "dgv_Resource");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "16\n");
                    Assert.Equal("水调歌头", grid.Rows.Cast<DataGridViewRow>().Single().Cells["strResourceName"].Value);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "17\n");

                    ClickCell(page, grid, 0, "XiuGai");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "18\n");
                    Assert.Contains("修改成功", dialogs.Messages);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "19\n");
                    // The author is not a grid column; it is read from the bound item's
                    // AttributeList by the attribute name 作者.
                    Assert.Equal("苏轼", ((ResourceAttributes_BianJi)grid.Rows[0].DataBoundItem).AttributeList.Single(a => a.AttributeName == "作者").AttributeValue);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "20\n");
                }
                // Logging in as student replaces the stored identity that the student page uses.
                Assert.True(Client.Login("student", "123456"));
                System.IO.File.AppendAllText("/tmp/s8-trace", "21\n");
                // The student page must list the resource that the admin added to the same
                // library.
                using (ResourceManager_strudent view = Open(new ResourceManager_strudent()))
                {
                    ComboBox bases = Client.Field<ComboBox>(view, "cbb_ResourceBase");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "22\n");
                    bases.SelectedItem = bases.Items.Cast<ResourceNameAttributes_BianJi>().Single(b => b.strResourceBaseName == name);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "23\n");
                    DataGridView grid = Client.Field<DataGridView>(view, "dgv_Resource");
                    System.IO.File.AppendAllText("/tmp/s8-trace", "24\n");
                    Assert.Equal("水调歌头", grid.Rows.Cast<DataGridViewRow>().Single().Cells["strResourceName"].Value);
                    System.IO.File.AppendAllText("/tmp/s8-trace", "25\n");
                }
            });
        }
    }
}
