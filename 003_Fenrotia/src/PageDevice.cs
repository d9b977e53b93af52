/*
 * Provides a borderless paging bar: a page-size selector with a record count, plus previous, next
 * and jump-to-page links around a current/total page display. Hosting code pushes totals and the
 * current page in through GetTotalPage, GetTotalCount and GetNowPage, and reads them back from the
 * same text boxes, which hold all the paging state. User navigation writes the new current page
 * into its box before raising myevent with the requested page, so a subscriber already sees it
 * through NowPage. Changing the page size stores it in Global.Items["MaxQueryNum"] and restarts at
 * page 1 once data is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Text.RegularExpressions;

namespace Fenrotia
{
    public partial class PageDevice : Form
    {
        
        public PageDevice()
        {
            InitializeComponent();
            // The combo box is filled and its initial selection made before GetPageAction attaches
            // handlers, so that first selection does not go through DealPageAction.
            InitPageDevice();
            GetPageAction();
        }

        /// <summary>
        /// 最大查询条数
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32()
                                                                    : 100;

        /// <summary>
        /// 计时器
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer();

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitPageDevice()
        {
            // Any exception is caught and ignored, leaving the controls as far as they had been
            // set.
            try
            {
                #region 设置下拉视线列表和初始值

                List<string> dataSource = new List<string>();
                for (int i = 0; i < 10; i++)
                {
                    // Yields the sizes 10, 20, … 100 (i = 0 gives 10, i = 9 gives 100).
                    int value = (i * 10) + 10;
                    dataSource.Add(value.ToString());
                }
                // "0" in either box marks that no data has been loaded yet; the page-size handler
                // returns early while it holds.
                txt_now.Text = "0";
                txt_total.Text = "0";
                cbb_xianshi.DataSource = dataSource;

                #endregion

                // Selects the last entry, "100", and writes the matching size to the shared
                // setting so the two agree from the start.
                cbb_xianshi.SelectedIndex = dataSource.Count - 1;
                Global.Items["MaxQueryNum"] = 100;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取总登统计的总页数
        /// </summary>
        /// <param name="total"></param>
        public void GetTotalPage(int total)
        {
            txt_total.Text = total.ToString();
            // A current page of -1 stands for the last page and is resolved here to the new total,
            // e.g. total 7 makes the current page 7.
            if (txt_now.Text == "-1")
            {
                txt_now.Text = txt_total.Text;
            }
        }

        /// <summary>
        /// 获取记录的总数
        /// </summary>
        /// <param name="total"></param>
        public void GetTotalCount(int total)
        {
            // For example, total 42 shows "共42条".
            lab_AllCount.Text = "共" + total.ToString() + "条";
            if (txt_now.Text == "-1")
            {
                lab_AllCount.Text = "共" + total.ToString() + "条";
            }
        }

        /// <summary>
        /// 获取当前是第几页
        /// </summary>
        /// <param name="now"></param>
        public void GetNowPage(int now)
        {
            txt_now.Text = now.ToString();
        }

        /// <summary>
        /// 当前总数
        /// </summary>
        /// <returns></returns>
        public int TotalPage()
        {
            return txt_total.Text.ToInt32();
        }

        /// <summary>
        /// 当前页
        /// </summary>
        /// <returns></returns>
        public int NowPage()
        {
            return txt_now.Text.ToInt32();
        }

        /// <summary>
        /// 绑定分页事件
        /// </summary>
        private void GetPageAction()
        {
            // Two handlers exist because each casts the sender to a different control type:
            // btn_first is a Button and goes to DealPageAction, while btn_up, btn_down and btn_go
            // are Labels and go to DealPageAction1.
            btn_first.Click += new EventHandler(DealPageAction);
            btn_up.Click += new EventHandler(DealPageAction1);
            btn_down.Click += new EventHandler(DealPageAction1);
            btn_go.Click += new EventHandler(DealPageAction1);
            // Setting SelectedItem through SetQueryNum also raises this event.
            cbb_xianshi.SelectedIndexChanged += new EventHandler(DealPageAction);
        }

        /// <summary>
        /// Handles clicks on the Label links; anything whose type name does not contain "ComboBox"
        /// is cast to Label and dispatched by its Name.
        /// </summary>
        private void DealPageAction1(object sender, EventArgs e)
        {
            // Matches the full type name, e.g. "System.Windows.Forms.ComboBox".
            if (sender.GetType().ToString().Contains("ComboBox"))
            {
                if (cbb_xianshi.SelectedItem == null)
                {
                    return;
                }

                // The page size is stored even when no data is loaded, so the next query uses it.
                Global.Items["MaxQueryNum"] = cbb_xianshi.SelectedItem.ToString().ToInt32();
                if (txt_now.Text == "0" || txt_total.Text == "0")
                {
                    return;
                }
                // After a size change the old page number no longer applies, so paging restarts at
                // 1.
                txt_now.Text = "1";
                myevent(1);
            }
            else
            {
                #region 具体点击事件
                string name = ((Label)sender).Name;
                // Without a subscriber no page is requested and the boxes stay unchanged.
                if (myevent == null)
                {
                    return;
                }
                int page;
                switch (name)
                {
                    case "btn_first":
                        if (txt_total.Text == "0")
                        {
                            return;
                        }
                        if (txt_now.Text == "1")
                        {
                            break;
                        }
                        txt_now.Text = "1";
                        myevent(1);
                        break;
                    // Asks for the last page with -1 instead of a number; the current box already
                    // shows the total.
                    case "btn_last":                        
                        if (txt_total.Text == "0")
                            return;
                        if (txt_total.Text == txt_now.Text)
                        {
                            break;
                        }
                        txt_now.Text = txt_total.Text;
                        myevent(-1);
                        break;
                    case "btn_up":
                        // From "1" this gives 0 and stops with no event; from "0" (no data) it
                        // gives -1 and returns; from "3" it requests page 2.
                        page = txt_now.Text.ToInt32() - 1;
                        if (page < 0)
                        {
                            return;
                        }
                        if (page == 0)
                        {
                            break;
                        }
                        txt_now.Text = page.ToString();
                        myevent(page);
                        break;
                    case "btn_down":
                        // With current 3 of total 3 this gives 4, which exceeds the total, so
                        // nothing happens.
                        page = txt_now.Text.ToInt32() + 1;
                        if (page > txt_total.Text.ToInt32())
                        {
                            return;
                        }
                        txt_now.Text = page.ToString();
                        myevent(page);
                        break;
                    case "btn_go":
                        // Digits only, so signs, spaces and letters are turned away before ToInt32
                        // is called.
                        Regex regex = new Regex("^[0-9]+$");
                        if (txt_go.Text == "")
                        {
                            return;
                        }
                        if (!regex.IsMatch(txt_go.Text))
                        {
                            return;
                        }
                        page = txt_go.Text.ToInt32();
                        // Only pages 1 to the total are accepted, e.g. "5" with total 4 is ignored
                        // silently.
                        if (page > 0 && page <= txt_total.Text.ToInt32())
                        {
                            txt_now.Text = page.ToString();
                            myevent(page);
                        }
                        break;
                    default:
                        break;
                }
                #endregion
            }
        }

        /// <summary>
        /// Same navigation rules as DealPageAction1, but reached by btn_first and the page-size
        /// combo box; non-combo senders are cast to Button.
        /// </summary>
        private void DealPageAction(object sender, EventArgs e)
        {
            if (sender.GetType().ToString().Contains("ComboBox"))
            {
                if (cbb_xianshi.SelectedItem == null)
                {
                    return;
                }

                // Same size handling as in DealPageAction1; this is the path the combo box
                // actually takes.
                Global.Items["MaxQueryNum"] = cbb_xianshi.SelectedItem.ToString().ToInt32();
                if (txt_now.Text == "0" || txt_total.Text == "0")
                {
                    return;
                }
                txt_now.Text = "1";
                myevent(1);
            }
            else
            {
                #region 具体点击事件
                string name = ((Button)sender).Name;
                if (myevent == null)
                {
                    return;
                }
                int page;
                switch (name)
                {
                    // Goes to page 1 unless there are no pages or page 1 is already showing.
                    case "btn_first":
                        if (txt_total.Text == "0")
                        {
                            return;
                        }
                        if (txt_now.Text == "1")
                        {
                            break;
                        }
                        txt_now.Text = "1";
                        myevent(1);
                        break;
                    // Like the Label version, sets the current box to the total and raises -1.
                    case "btn_last":
                        if (txt_total.Text == "0")
                            return;
                        if (txt_total.Text == txt_now.Text)
                        {
                            break;
                        }
                        txt_now.Text = txt_total.Text;
                        myevent(-1);
                        break;
                    // Stops at page 1 the same way as DealPageAction1.
                    case "btn_up":
                        page = txt_now.Text.ToInt32() - 1;
                        if (page < 0)
                        {
                            return;
                        }
                        if (page == 0)
                        {
                            break;
                        }
                        txt_now.Text = page.ToString();
                        myevent(page);
                        break;
                    // Never moves past the total page count.
                    case "btn_down":
                        page = txt_now.Text.ToInt32() + 1;
                        if (page > txt_total.Text.ToInt32())
                        {
                            return;
                        }
                        txt_now.Text = page.ToString();
                        myevent(page);
                        break;
                    case "btn_go":
                        // Accepts the typed page only if it is all digits and within 1 to the
                        // total.
                        Regex regex = new Regex("^[0-9]+$");
                        if (txt_go.Text == "")
                        {
                            return;
                        }
                        if (!regex.IsMatch(txt_go.Text))
                        {
                            return;
                        }
                        page = txt_go.Text.ToInt32();
                        if (page > 0 && page <= txt_total.Text.ToInt32())
                        {
                            txt_now.Text = page.ToString();
                            myevent(page);
                        }
                        break;
                    default:
                        break;
                }
                #endregion
            }
        }

        /// <summary>
        /// Receives the page to load, or -1 for the last page; the current page box is updated
        /// before it is raised.
        /// </summary>
        public delegate void mydelegate(int pagenumber);
        public event mydelegate myevent;

        /// <summary>
        /// 分页控件布局
        /// </summary>
        public void MovePanel(int nleft)
        {
            // Moves the navigation group horizontally within the form; nleft is in pixels.
            panel_pagedevice.Left = nleft;
        }

        /// <summary>
        /// 隐藏左侧菜单
        /// </summary>
        public void HidePanel()
        {
            // Hides the page-size selector and the record-count label, leaving only the navigation
            // links.
            panel2.Visible = false;
        }

        /// <summary>
        /// 设置查询条数
        /// </summary>
        /// <param name="strMaxQueryNum"></param>
        public void SetQueryNum(string strMaxQueryNum)
        {
            // Items are strings "10" to "100", so the argument must match one of them exactly; a
            // match raises SelectedIndexChanged, which updates MaxQueryNum and, when data is
            // loaded, requests page 1.
            cbb_xianshi.SelectedItem = strMaxQueryNum;
        }

        private void btn_up_MouseEnter(object sender, EventArgs e)
        {
            // Light gray while hovered, giving the link a button-like look.
            btn_up.BackColor = Color.FromArgb(230, 230, 230);
        }

        private void btn_up_MouseLeave(object sender, EventArgs e)
        {
            // White matches the form's BackColor, so the highlight disappears.
            btn_up.BackColor = Color.White;
        }

        private void btn_down_MouseEnter(object sender, EventArgs e)
        {
            // Same hover highlight as btn_up.
            btn_down.BackColor = Color.FromArgb(230, 230, 230);
        }

        private void btn_down_MouseLeave(object sender, EventArgs e)
        {
            btn_down.BackColor = Color.White;
        }

        private void btn_go_MouseLeave(object sender, EventArgs e)
        {
            // Restores the white background when the pointer leaves.
            btn_go.BackColor = Color.White;
        }

        private void btn_go_MouseEnter(object sender, EventArgs e)
        {
            // Same hover highlight as the other links.
            btn_go.BackColor = Color.FromArgb(230, 230, 230);
        }
    }
}
