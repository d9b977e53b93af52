/*
 * Drives the record-entry pages end to end against the shared server. Each test logs in through
 * Client.Login and shows a Main window. It reaches an entry page either as the form Main opens
 * first or through a menu handler, then calls the page's private handlers by name instead of
 * clicking. Message boxes raised on the way are read from dialogs.Messages, so each save or
 * validation outcome is checked as the last message. Stored data is verified by closing Main,
 * logging in again and reopening the same project.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenrotia.个人记录;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 记录录入：学生、家长、教师经主界面打开录入页面，填写项目内容、加图片附件、保存、提交。
    /// </summary>
    [Collection("server")]
    public class RecordsTests
    {
        /// <summary>
        /// The injected fixture is not stored; the tests reach the server through the static Client
        /// helpers.
        /// </summary>
        public RecordsTests(ServerFixture server)
        {
        }

        [Fact]
        public void StudentFillsProjectAddsPictureSavesAndSubmits()
        {
            // Full round trip for a student: fill Pro003, attach a picture, save, submit, then log
            // in again and check that the finished state, the text and the picture all come back.
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("student");
                // For a student account the form Main opens first is the record-entry page, so it
                // is read straight from FrmChuangTi.
                AddRecordNew page = (AddRecordNew)main.FrmChuangTi;
                ClickProject(page, "Pro003");
                Panel fields = Client.Field<Panel>(page, "pnlKong");
                FillTexts(fields, "钢琴");
                // Single fails if Pro003 shows zero or several attachment tiles; exactly one is
                // expected.
                addFileNew tile = fields.Controls.OfType<addFileNew>().Single();
                // PickFile runs the tile's add handler with its file dialog answered by the 64x48
                // JPEG that Picture writes.
                PickFile(tile, "btn_Add_Click", Picture());
                // Save and submit report success with the same text, so each is checked right
                // after its own handler.
                Client.Invoke(page, "btn_BaoCun_Click", null, EventArgs.Empty);
                Assert.Equal("保存成功", dialogs.Messages.Last());
                Client.Invoke(page, "btn_ok_Click", null, EventArgs.Empty);
                Assert.Equal("保存成功", dialogs.Messages.Last());
                // A new Main with a new login holds no state from the first one, so the checks
                // below read what the server kept.
                main.Close();

                main = OpenMain("student");
                page = (AddRecordNew)main.FrmChuangTi;
                ClickProject(page, "Pro003");
                Assert.Equal("完成", Convert.ToString(Client.Field<DataGridView>(page, "dgv_project").Rows[RowOf(page, "Pro003")].Cells["FinishState"].Value));
                Assert.Contains(Texts(Client.Field<Panel>(page, "pnlKong")), t => t == "钢琴");

                // 已上传的图片块：点开后 VideoPlayerNew 从附件服务下载并显示这张图片
                PicControlNew tilePic = Descendants(Client.Field<Panel>(page, "pnlKong")).OfType<PicControlNew>().Single();
                // Stays Empty if the viewer never opened or had no image, which fails the
                // assertion below.
                Size shown = Size.Empty;
                // The callback reads the viewer's picture half a second later through Later,
                // giving it time to download and show it, then closes the viewer.
                dialogs.On<VideoPlayerNew>(v => Later(() => { shown = Client.Field<PictureBox>(v, "pic_Show").Image?.Size ?? Size.Empty; v.Close(); }));
                Client.Invoke(tilePic, "pic_Click", null, EventArgs.Empty);
                // The expected size is the one Picture() draws; all captured messages are the
                // failure text, so an error shown during the download is visible.
                Assert.True(new Size(64, 48) == shown, string.Join("|", dialogs.Messages));
            });
        }

        [Fact]
        public void StudentIsToldToFillTheRequiredField()
        {
            // student3 saving Pro005 with nothing filled must be refused with a prompt for the
            // required field.
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("student3");
                AddRecordNew page = (AddRecordNew)main.FrmChuangTi;
                ClickProject(page, "Pro005");
                Client.Invoke(page, "btn_BaoCun_Click", null, EventArgs.Empty);
                // Only the prefix is checked, because the field's name follows the quote.
                Assert.StartsWith("请填写'", dialogs.Messages.Last());
            });
        }

        /// <summary>
        /// 重新打开的记录按文本框的宽度折行：“读了唐僧师徒西天取经的故事，懂得了坚持的意义。”在一行内，文本框不伸出内容块的右边；
        /// 滚到底部后换项目，新项目画得对
        /// </summary>
        [Fact]
        public void ReopenedRecordWrapsAtTheWidthOfItsBoxes()
        {
            Ui.Run(dialogs =>
            {
                AddRecordNew page = (AddRecordNew)OpenMain("student").FrmChuangTi;
                ClickProject(page, "Pro001");
                // The cast assumes every content block of Pro001 holds a RichTextBox.
                RichTextBox[] boxes = Boxes(Client.Field<Panel>(page, "pnlKong")).Cast<RichTextBox>().ToArray();
                Assert.Contains(boxes, b => b.Text == "读了唐僧师徒西天取经的故事，懂得了坚持的意义。");
                foreach (RichTextBox box in boxes)
                {
                    Assert.Equal(0, box.GetLineFromCharIndex(box.TextLength - 1));
                    // box.Parent.Left + box.Right is the box's right edge in the coordinates of
                    // the block's container, so it must not pass that container's client width;
                    // the bounds are the failure text.
                    Assert.True(box.Parent.Left + box.Right <= box.Parent.Parent.ClientSize.Width, box.Bounds + " / " + box.Parent.Parent.ClientSize);
                }

                // 滚到这条长记录的底部再换项目：pnlKong 上下两条线不变大，不挡住新项目的表头和内容块
                Panel panel2 = Client.Field<Panel>(page, "panel2");
                // A position as tall as the whole display rectangle scrolls to the bottom, since
                // WinForms clamps AutoScrollPosition to the scrollable range.
                panel2.AutoScrollPosition = new Point(0, panel2.DisplayRectangle.Height);
                ClickProject(page, "Pro004");
                // Both divider labels must stay at most one pixel high after the switch.
                Assert.InRange(Math.Max(Client.Field<Label>(page, "labZhanShi").Height, Client.Field<Label>(page, "labZhanShi1").Height), 0, 1);
                // 日记的提示在 label5 上面，两行都看得全
                Assert.True(Client.Field<Label>(page, "label5").Top >= Client.Field<Label>(page, "lab_mylog").Bottom);
            });
        }

        [Fact]
        public void ParentEntersAndSubmitsARecordForTheChild()
        {
            // A parent enters a record for the child through the xiangmulruparent menu item, then
            // a fresh login confirms it was stored.
            Ui.Run(dialogs =>
            {
                Main main = OpenMain("parent");
                ParentAddRecord page = Open<ParentAddRecord>(main, "xiangmulruparent");
                // The page shows the login of the child whose records are edited.
                Assert.Equal("student", Client.Field<Label>(page, "lab_StuUserLogin").Text);
                ClickProject(page, "Pro006");
                FillTexts(Client.Field<Panel>(page, "pnlKong"), "家长填写");
                // This page saves through a picture handler; no separate submit step is run here.
                Client.Invoke(page, "pic_baocun_Click", null, EventArgs.Empty);
                Assert.Equal("保存成功", dialogs.Messages.Last());
                main.Close();

                page = Open<ParentAddRecord>(OpenMain("parent"), "xiangmulruparent");
                ClickProject(page, "Pro006");
                Panel fields = Client.Field<Panel>(page, "pnlKong");
                Assert.Contains("家长填写", Texts(fields));

                // 这个项目长到 pnlKong 出现竖滚动条：文本框在滚动条左边就折行
                Assert.True(fields.VerticalScroll.Visible);
                foreach (Control box in Boxes(fields))
                {
                    // Maps each box's top-right corner through screen coordinates into the panel,
                    // so nesting depth does not matter. The corner must lie left of the scroll
                    // bar, whose width comes from SystemInformation.
                    Assert.True(fields.PointToClient(box.PointToScreen(new Point(box.Width, 0))).X <= fields.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, box.Bounds.ToString());
                }
            });
        }

        [Fact]
        public void TeacherListsClassStudentsOpensOneEntersAndSubmits()
        {
            // A teacher opens the class list, enters a record for student3 and returns; the list's
            // remark for that student must match the entry page's project rows.
            Ui.Run(dialogs =>
            {
                TeacherAddRecord list = Open<TeacherAddRecord>(OpenMain("teacher"), "xiangmulru");
                DataGridView grid = Client.Field<DataGridView>(list, "dgv_Record");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["user"].Value) == "student");
                // A function, so the row is looked up again after the return instead of reusing
                // the row object read here.
                Func<DataGridViewRow> student3 = () => grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["user"].Value) == "student3");
                DataGridViewRow row = student3();
                // Kept to show below that returning actually changed the remark.
                string before = Convert.ToString(row.Cells["remark"].Value);
                grid.ClearSelection();
                row.Selected = true;
                // The row is selected as a real click would leave it; the click targets the
                // operate column, which opens the entry form inside panel_luru.
                Client.Invoke(list, "dgv_Record_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["operate"].Index, row.Index));
                AddRecordTea page = Client.Field<Panel>(list, "panel_luru").Controls.OfType<AddRecordTea>().Single();
                ClickProject(page, "Pro003");
                FillTexts(Client.Field<Panel>(page, "pnlKong"), "教师录入");
                Client.Invoke(page, "btn_ok_Click", null, EventArgs.Empty);
                Assert.Equal("保存成功", dialogs.Messages.Last());
                Assert.Equal("完成", Convert.ToString(Client.Field<DataGridView>(page, "dgv_project").Rows[RowOf(page, "Pro003")].Cells["FinishState"].Value));

                // 回到学生列表：录入情况按录入页面列出的项目数与已完成数
                DataGridViewRow[] projects = Client.Field<DataGridView>(page, "dgv_project").Rows.Cast<DataGridViewRow>().ToArray();
                // Builds the remark from the page's own rows, e.g. 4 finished out of 9 listed
                // gives 已录入4项/共9项.
                string expected = "已录入" + projects.Count(p => Convert.ToString(p.Cells["FinishState"].Value) == "完成") + "项/共" + projects.Length + "项";
                Client.Invoke(page, "pic_Return_Click", null, EventArgs.Empty);
                Assert.Equal(expected, Convert.ToString(student3().Cells["remark"].Value));
                // Guards against a remark that already matched, which would let the previous check
                // pass without any refresh.
                Assert.NotEqual(before, expected);
            });
        }

        #region 辅助

        /// <summary>
        /// Each call logs in again, so the session belongs to the user named here; DoEvents lets
        /// the shown form run its Load work before the page is read.
        /// </summary>
        private static Main OpenMain(string user)
        {
            Assert.True(Client.Login(user, "123456"));
            Main main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// 稍后（窗口显示完、图片载入后）在界面线程上执行
        /// </summary>
        private static void Later(Action action)
        {
            // A WinForms Timer ticks on the UI thread; disposing it on the first tick makes the
            // action run once.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) => { timer.Dispose(); action(); };
            timer.Start();
        }

        /// <summary>
        /// 点左侧菜单项，返回打开的页面
        /// </summary>
        private static T Open<T>(Main main, string menuItem) where T : Form
        {
            // The menu control is passed as the sender, as a real click would.
            Client.Invoke(main, "btn_Function_Click", Client.Field<Control>(main, menuItem), EventArgs.Empty);
            Application.DoEvents();
            // The cast throws InvalidCastException if the menu item opened a different page type.
            return (T)main.FrmChuangTi;
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first, each control before its own children, so tiles nested at any depth are
            // found.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// 像用户点项目列表的一行：先成为当前行，再调用页面的 CellClick 处理
        /// </summary>
        private static void ClickProject(Form page, string projectID)
        {
            DataGridView grid = Client.Field<DataGridView>(page, "dgv_project");
            int row = RowOf(page, projectID);
            // DataGridView refuses a hidden cell as CurrentCell, so the first visible cell of the
            // row is used.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Column 0 is passed as the clicked column; only the row index comes from RowOf.
            Client.Invoke(page, "dgv_project_CellClick", null, new DataGridViewCellEventArgs(0, row));
        }

        private static int RowOf(Form page, string projectID)
        {
            // First throws InvalidOperationException when no row has this ProjectID, so a missing
            // project fails at the lookup.
            return Client.Field<DataGridView>(page, "dgv_project").Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ProjectID"].Value) == projectID).Index;
        }

        /// <summary>
        /// 各内容块（LabelTxt、LabelMultiTxt 等）的输入框
        /// </summary>
        private static Control[] Boxes(Panel fields)
        {
            // A child of the panel counts only if its first child holds a control named txt; other
            // children, such as attachment tiles, are skipped. Order follows the panel's Controls
            // collection.
            return fields.Controls.Cast<Control>().Where(c => c.Controls.Count > 0 && c.Controls[0].Controls["txt"] != null).Select(c => c.Controls[0].Controls["txt"]).ToArray();
        }

        internal static void FillTexts(Panel fields, string first)
        {
            Control[] boxes = Boxes(fields);
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = i == 0 ? first : "内容" + i;
        }

        private static string[] Texts(Panel fields)
        {
            return Boxes(fields).Select(b => b.Text).ToArray();
        }

        /// <summary>
        /// 一张小的 JPG 图片
        /// </summary>
        internal static string Picture()
        {
            // A random six-character suffix gives each call its own file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "record-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".jpg");
            using (Bitmap bmp = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.SteelBlue);
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// 点附件块的“添加”按钮，在它打开的选择文件对话框中填入文件名并点打开
        /// </summary>
        internal static void PickFile(Control tile, string handler, string path)
        {
            // The dialog is the tile's field, so it can be prepared before the tile's handler
            // shows it.
            OpenFileDialog dialog = Client.Field<OpenFileDialog>(tile, "openFileDialog1");
            // 从一个空文件夹打开，文件名框里填完整路径：~/.mono/mwf_config 里上次的文件夹已不存在时，Mono 会转到桌面，没有 ~/Desktop 就弹出不受理的消息框；
            // 有图片的文件夹里 Mono 在后台线程做缩略图，这时按“打开”，界面线程等这个线程结束，它又等界面线程，测试就卡住
            dialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenrotia-pick")).FullName;
            // The tile's handler blocks while the dialog is shown, and this timer ticks inside
            // that modal loop every 100 ms until the dialog's form is visible.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // form, fileNameComboBox and OnClickOpenSaveButton are private members of the
                // dialog classes, reached by reflection.
                if (!((Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Visible)
                    return;
                // Stopped first so later ticks do not answer the dialog again.
                timer.Stop();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                // The full path in the name box plus the open handler accepts the file, ending the
                // dialog so the tile's handler continues.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            Client.Invoke(tile, handler, null, EventArgs.Empty);
            // Reached only after the tile's handler has returned.
            timer.Dispose();
        }

        #endregion
    }
}
