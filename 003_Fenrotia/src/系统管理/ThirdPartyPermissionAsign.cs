/*
 * Lets a user query outside organisations page by page, then assign, edit or delete their rights
 * through remote service calls whose arguments are encoded by JiaJieMi.EncodeStr before sending.
 * Load encodes the stored credentials, fills the project, class, grade and district filters,
 * embeds the pager and runs a first query. An error reply from the project, class or district load
 * clears IFShow, which skips the later loads and that query. Queries serialize a criteria object
 * filled from the filter controls, and the pager reuses that same object for later pages.
 * Assignment and editing gather ThirdPartyAttributes_BaoCun entries into the shared SaveList and
 * hand them as JSON to a dialog, while deletion calls the service directly and rebinds the grid
 * from its reply.
 */
namespace Fenrotia.系统管理
{
    using Inbar.Core.Json;
    using AlviLio;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using AlneDor.Attributes;
    using AlneDor.Helper;
    using AlneDor.ViewModels;
    using FenrotiaSystemModel.Model;

    /// <summary>
    /// Child form that lists outside organisations and assigns, edits or deletes their rights
    /// through the remote service. Every dialog is placed using GetLocationEvent and GetSizeEvent,
    /// which are invoked directly, so the host must attach both handlers before the form loads.
    /// </summary>
    public class ThirdPartyPermissionAsign : Form
    {
        /// <summary>
        /// Container for the non-control components; InitializeComponent creates the heartbeat
        /// timer inside it, so disposing it releases the timer.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// GetClentInfo is called with the literals 1 and 2, which match these codes.
        /// </summary>
        private const int UI_CODE_ASSIGN = 2;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_PAGELOAD = 0;
        /// <summary>
        /// Tracks the select-all toggle. It is reset whenever the grid is refilled or no row is
        /// checked.
        /// </summary>
        private bool IFAllSelect = false;
        /// <summary>
        /// Cleared by any failed start-up service call; it gates the remaining list loads and the
        /// first query.
        /// </summary>
        private bool IFShow = true;
        /// <summary>
        /// Encoded forms of the credentials and the sign. They stay empty until Load fills them,
        /// and they are passed as the first five arguments of each service call except
        /// GetServiceTime.
        /// </summary>
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        /// <summary>
        /// Pager form that InitialFenYe embeds in panel_FenYe. Refresh_DataGridView pushes page
        /// totals into it, and its myevent brings page changes back to Refresh_PageDevice.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        private DataGridViewTextBoxColumn Grade;
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// Full class list from InitClass with a "全部" entry at index 0. It stays empty if InitClass
        /// fails, and num_Grade_ValueChanged filters it by grade name into a new list for cb_Class.
        /// </summary>
        private List<classes> ClassList = new List<classes>();
        private Label label3;
        private Label label4;
        /// <summary>
        /// Read once at construction from Global.Items, with 100 when MaxQueryNum is absent.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
        /// <summary>
        /// Organisation ID of the logged-in user, sent with edits and deletions; queries send the
        /// district chosen in cb_OrganName instead.
        /// </summary>
        private string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// District list bound to cb_OrganName with "全部" first; InitOrgan replaces it as a whole.
        /// </summary>
        private List<organization> OrganList = new List<organization>();
        private Panel panel1;
        private Panel panel_Download;
        private Panel panel_FenYe;
        private PictureBox pictureBox4;
        /// <summary>
        /// Plain values read once at construction; Load encodes them into the e_ fields.
        /// </summary>
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// Holds the rows to assign, or the single row to edit. GetClentInfo(2) and the XiuGai
        /// branch of dgv_record_CellClick both clear and refill it, so it carries only the latest
        /// action's rows.
        /// </summary>
        private List<ThirdPartyAttributes_BaoCun> SaveList = new List<ThirdPartyAttributes_BaoCun>();
        /// <summary>
        /// Reassigned to a fresh instance for each row before it is filled, so each SaveList entry
        /// is a separate object.
        /// </summary>
        private ThirdPartyAttributes_BaoCun thirdPartyAttributes_BaoCun = new ThirdPartyAttributes_BaoCun();
        /// <summary>
        /// Holds the criteria from the last GetClentInfo(1); paging and the delete call serialize
        /// it again exactly as it stands.
        /// </summary>
        private ThirdPartyAttributes_ChaXun thirdPartyAttributes_ChaXun = new ThirdPartyAttributes_ChaXun();
        /// <summary>
        /// Reused across deletions; each delete overwrites all five fields it sends.
        /// </summary>
        private ThirdPartyAttributes_ShanChu thirdPartyAttributes_ShanChu = new ThirdPartyAttributes_ShanChu();
        /// <summary>
        /// Reused across edits; its SaveList field is pointed at the shared SaveList before each
        /// serialization.
        /// </summary>
        private ThirdPartyAttributes_XiuGai thirdPartyAttributes_XiuGai = new ThirdPartyAttributes_XiuGai();

        /// <summary>
        /// Only builds the controls; nothing is fetched from the service until the Load event.
        /// </summary>
        public ThirdPartyPermissionAsign()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Assigns rights to the checked rows of the current page. GetClentInfo(2) gathers them and
        /// asks before overwriting rows already marked 是, and the list then goes to the assignment
        /// dialog as JSON.
        /// </summary>
        private void btn_AssignPermission_Click(object sender, EventArgs e)
        {
            // null means proceed. A message starting "XinXi:" means the user cancelled in a dialog
            // and has already been answered, so nothing more is shown.
            string str = this.GetClentInfo(2);
            // For code 2, null comes back only when SaveList holds at least one entry.
            if (str == null)
            {
                // SaveList was just filled by GetClentInfo(2) from the checked rows.
                string str2 = JsonSerializer.DataContractJsonSerialize<List<ThirdPartyAttributes_BaoCun>>(this.SaveList);
                // The dialog is placed with the host's location and size, and receives the JSON
                // array of BaoCun entries along with the action label 分配权限.
                DialogResult result2 = MessageHelper.AssignPermission(this.GetLocationEvent(), this.GetSizeEvent(), this, "第三方机构权限分配", "分配权限", str2);
                // The list is requeried whatever the dialog returns, and silently, since e is
                // null.
                this.btn_ChaXun_Click(null, null);
            }
            else if (!str.Contains("XinXi:"))
            {
                // Reached with "您没有选择任何记录，请选择后重试" when no row is checked, or with "查询失败" when
                // reading a row threw.
                string content = str;
                this.ShowTiShi(content, "3");
            }
        }

        /// <summary>
        /// Swaps in the hover image; MouseLeave restores the same idle image that InitImage sets at
        /// start-up.
        /// </summary>
        private void btn_AssignPermission_MouseEnter(object sender, EventArgs e)
        {
            this.btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-悬停点击", "png");
        }

        private void btn_AssignPermission_MouseLeave(object sender, EventArgs e)
        {
            this.btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");
        }

        /// <summary>
        /// Runs a page-1 query with the filters read from the controls and rebinds the grid. Code
        /// calls it with null arguments after load, assignment or edit, and this suppresses the
        /// success messages.
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // For code 1, GetClentInfo returns only null or "查询失败"; the latter means a filter
            // control could not be read.
            string str = this.GetClentInfo(1);
            if (str != null)
            {
                string content = str;
                this.ShowTiShi(content, "3");
            }
            else
            {
                try
                {
                    int num2;
                    // The criteria are serialized first, so the service receives a single encoded
                    // JSON string that carries all the filters.
                    string str2 = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_ChaXun>(this.thirdPartyAttributes_ChaXun);
                    // Without a "MaxQueryNum" entry, -1 is sent as the page size.
                    int num = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
                    // Every new query starts again at page 1.
                    int pageIndex = 1;
                    string backMessage = string.Empty;
                    // Page size, page index and criteria are each encoded separately; the encoded
                    // credentials come from the fields that Load filled.
                    string e_maxQueryNum = JiaJieMi.EncodeStr(num.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                    string e_strattributes = JiaJieMi.EncodeStr(str2);
                    backMessage = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_ChaXun(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                    if (backMessage.Contains("ERROR"))
                    {
                        // Skips the six characters of "ERROR:", so "ERROR:x" is shown as "x".
                        num2 = "ERROR:".Length;
                        string str5 = backMessage.Substring(num2);
                        this.ShowTiShi(str5, "3");
                    }
                    else
                    {
                        // pageIndex 1 is passed on, so the pager marks page 1 as current under the
                        // new totals.
                        this.Refresh_DataGridView(backMessage, pageIndex);
                        string str6 = "查询成功";
                        // e is null when the query runs from code (after load, assignment or
                        // edit), so the success message appears only for a real click. An empty
                        // response still reaches Refresh_DataGridView above, which clears the
                        // grid.
                        if (e != null)
                        {
                            if (backMessage == "")
                            {
                                str6 = "查询成功，没有符合条件的数据";
                                this.ShowTiShi(str6, "1");
                            }
                            else
                            {
                                this.ShowTiShi(str6, "1");
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The closed-channel case is recognised only by this exact text in the
                    // exception message; any other failure gets the generic message.
                    if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        this.ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        string str3 = "查询失败,请稍后重试";
                        this.ShowTiShi(str3, "3");
                    }
                }
            }
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        /// <summary>
        /// components owns timer_HeartBeat, so disposing the container also disposes the timer; the
        /// base Form disposes the child controls through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows reads these parameters when the window handle is created, so the extra style
        /// applies from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and its child controls
                // double-buffered, bottom to top, which cuts flicker when the grid and images
                // redraw.
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        /// <summary>
        /// One handler serves four kinds of click: the header of column 0 for select-all, column 0
        /// of a row for its checkbox, and the XiuGai and ShanChu link columns for edit and delete.
        /// </summary>
        private void dgv_record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                if ((e.RowIndex == -1) && (e.ColumnIndex == 0))
                {
                    // A click on the header of column 0 toggles select-all for every row in the
                    // grid, which holds only the current page. Three marks per row are kept in
                    // step: the checkbox image, the cell Tag and the hidden "Select" value.
                    this.IFAllSelect = !this.IFAllSelect;
                    // With no rows the loop does nothing, so IFAllSelect still flips but the
                    // header text stays as it was.
                    for (int i = 0; i < this.dgv_record.RowCount; i++)
                    {
                        DataGridViewRow row = this.dgv_record.Rows[i];
                        if (this.IFAllSelect)
                        {
                            row.Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                            row.Cells[0].Tag = "Checked";
                            row.Cells["Select"].Value = true;
                            this.dgv_record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            row.Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                            row.Cells[0].Tag = "NoChecked";
                            row.Cells["Select"].Value = false;
                            this.dgv_record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }
                // Header clicks end here, so they never reach the edit and delete handling.
                return;
            }
            if (e.ColumnIndex == 0)
            {
                DataGridViewRow clickedRow = this.dgv_record.Rows[e.RowIndex];
                // A checkbox cell formats as "True" or "False"; any other text leaves the row
                // unchanged.
                string selected = clickedRow.Cells["Select"].EditedFormattedValue.ToString();
                // Example: a row whose Select value is false formats as "False", so the click sets
                // the checked image and stores true.
                if (selected == "False")
                {
                    clickedRow.Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                    clickedRow.Cells["Select"].Value = true;
                }
                else if (selected == "True")
                {
                    clickedRow.Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                    clickedRow.Cells["Select"].Value = false;
                }
            }
            // Clears select-all once no row is checked; it never turns select-all on when every
            // row is checked by hand.
            this.IFAllSelectState();
            // A click on column 0 also reaches this point, but its column name Select1 matches
            // neither branch below.
            string columnName = this.dgv_record.Columns[e.ColumnIndex].Name;
            // The edit and delete branches read their values from CurrentRow rather than from
            // e.RowIndex.
            DataGridViewRow current = this.dgv_record.CurrentRow;
            if (columnName == "XiuGai")
            {
                // Editing applies only to rows already assigned; rows marked "否" must go through
                // the assign button.
                if (current.Cells["IFAssign"].Value.ToString() == "否")
                {
                    this.ShowTiShi("当前选中的机构没有分配权限，请先分配权限", "3");
                    return;
                }
                // The XiuGai object carries the row's existing party, grade, class and hidden
                // ProjectName, while the BaoCun entry below carries the values to save.
                this.thirdPartyAttributes_XiuGai.PartyName = current.Cells["PartyName"].Value.ToString();
                this.thirdPartyAttributes_XiuGai.Grade = current.Cells["Grade"].Value.ToString();
                this.thirdPartyAttributes_XiuGai.Class = current.Cells["Class"].Value.ToString();
                this.thirdPartyAttributes_XiuGai.ProjectName = current.Cells["ProjectName"].Value.ToString();
                this.thirdPartyAttributes_XiuGai.OrganID = this.organid;
                // SaveList is shared with the assign button; for an edit it holds just this row.
                this.SaveList.Clear();
                this.thirdPartyAttributes_BaoCun = new ThirdPartyAttributes_BaoCun();
                this.thirdPartyAttributes_BaoCun.schoolUserLogin = this.strUserLogin;
                // ProjectName here comes from the visible AssignProjectName column, while the
                // XiuGai field above reads the hidden ProjectName column.
                this.thirdPartyAttributes_BaoCun.ProjectName = current.Cells["AssignProjectName"].Value.ToString();
                this.thirdPartyAttributes_BaoCun.PartyName = current.Cells["PartyName"].Value.ToString();
                this.thirdPartyAttributes_BaoCun.SocialCode = current.Cells["SocialCode"].Value.ToString();
                this.thirdPartyAttributes_BaoCun.ProjectID = current.Cells["ProjectID"].Value.ToString();
                // Example: num_Grade at 2024 gives Grade "2024级" whatever the row's own grade is,
                // and the row's class goes into OldClass.
                this.thirdPartyAttributes_BaoCun.Grade = this.num_Grade.Value.ToString() + "级";
                this.thirdPartyAttributes_BaoCun.OldClass = current.Cells["Class"].Value.ToString();
                this.thirdPartyAttributes_BaoCun.IFAssign = current.Cells["IFAssign"].Value.ToString();
                this.SaveList.Add(this.thirdPartyAttributes_BaoCun);
                // XiuGai.SaveList now refers to the same list object, so the serialized edit holds
                // exactly this one entry.
                this.thirdPartyAttributes_XiuGai.SaveList = this.SaveList;
                string json = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_XiuGai>(this.thirdPartyAttributes_XiuGai);
                // The dialog receives the action label 修改 in place of 分配权限, with the serialized
                // XiuGai object as its payload.
                DialogResult result = MessageHelper.AssignPermission(this.GetLocationEvent(), this.GetSizeEvent(), this, "第三方机构权限分配", "修改", json);
                // The list is requeried only when the dialog returns OK.
                if (result == DialogResult.OK)
                {
                    this.btn_ChaXun_Click(null, null);
                }
            }
            else if (columnName == "ShanChu")
            {
                // Deletion, like editing, is refused for rows marked 否 before any payload is
                // built.
                if (current.Cells["IFAssign"].Value.ToString() == "否")
                {
                    this.ShowTiShi("当前选中的机构没有分配权限，不能进行删除", "3");
                    return;
                }
                // The delete payload takes the row's party name, grade and social code plus
                // organid; ProjectName is filled from the hidden ProjectID column.
                this.thirdPartyAttributes_ShanChu.PartyName = current.Cells["PartyName"].Value.ToString();
                this.thirdPartyAttributes_ShanChu.Grade = current.Cells["Grade"].Value.ToString();
                this.thirdPartyAttributes_ShanChu.ProjectName = current.Cells["ProjectID"].Value.ToString();
                this.thirdPartyAttributes_ShanChu.OrganID = this.organid;
                this.thirdPartyAttributes_ShanChu.SocialCode = current.Cells["SocialCode"].Value.ToString();
                // The last query criteria travel with the delete payload, along with the page size
                // and page 1, so the reply can be the refreshed first page.
                string queryJson = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_ChaXun>(this.thirdPartyAttributes_ChaXun);
                string deleteJson = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_ShanChu>(this.thirdPartyAttributes_ShanChu);
                // -1 is sent as the page size when MaxQueryNum is absent, as in btn_ChaXun_Click.
                int num = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
                int pageIndex = 1;
                string backMessage = string.Empty;
                string e_maxQueryNum = JiaJieMi.EncodeStr(num.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(queryJson);
                string e_strattributes_ShanChu = JiaJieMi.EncodeStr(deleteJson);
                // The confirmation comes after the payloads are built but before the service call,
                // so cancelling sends nothing.
                DialogResult confirm = MessageHelper.BoxShow("权限分配 |" + 2, "确定要删除已分配的权限吗?", this.GetLocationEvent(), this.GetSizeEvent(), this, true);
                if (confirm == DialogResult.Cancel)
                {
                    return;
                }
                backMessage = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_ShanChu(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, e_strattributes, e_strattributes_ShanChu, e_maxQueryNum, e_pageIndex));
                // This check uses the full "ERROR:" prefix, so the Substring below removes exactly
                // that prefix.
                if (backMessage.Contains("ERROR:"))
                {
                    // Only network errors show the service's own text; any other error shows a
                    // generic failure.
                    if (backMessage.Contains("网络异常"))
                    {
                        this.ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        this.ShowTiShi("删除失败", "3");
                    }
                }
                else
                {
                    // The success message appears first, and the grid is rebound from the same
                    // reply afterwards.
                    this.ShowTiShi("删除成功", "1");
                    // The delete call returns the refreshed first page of the current query, which
                    // replaces the grid directly.
                    this.Refresh_DataGridView(backMessage, pageIndex);
                }
            }
        }

        private void dgv_record_Click(object sender, EventArgs e)
        {
        }

        private void dgv_record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The row number is rewritten on every paint from the row's position, so it restarts
            // at 1 on each page.
            // 序号不变时不再赋值：Mono 下赋值会重绘该行并再次触发本事件，造成死循环
            if (!object.Equals(this.dgv_record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
                this.dgv_record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            // Column Select1 is centred on every paint, so rows from any new binding get the same
            // alignment.
            this.dgv_record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Fills the request for nCode 1 (query criteria) or 2 (SaveList from the checked rows).
        /// Returns null when the caller may proceed, otherwise a message. Any exception yields
        /// "查询失败" for either code, including cb_Project or cb_OrganName having no selected value.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            int num3;
            string str2;
            try
            {
                // A code other than 1 or 2 matches no case and returns null without touching any
                // request object.
                switch (nCode)
                {
                    case 1:
                        this.thirdPartyAttributes_ChaXun.schoolUserLogin = this.strUserLogin;
                        // ProjectName is the displayed name, and ProjectID is the bound ProjectID
                        // value of the same selected project.
                        this.thirdPartyAttributes_ChaXun.ProjectName = this.cb_Project.Text;
                        this.thirdPartyAttributes_ChaXun.ProjectID = this.cb_Project.SelectedValue.ToString();
                        // The placeholder "请输入" and an empty box both mean no filter and are sent
                        // as "全部".
                        if ((this.txt_partyname.Text != "请输入") && !StringExtensions.IsNullOrEmpty(this.txt_partyname.Text))
                        {
                            this.thirdPartyAttributes_ChaXun.PartyName = this.txt_partyname.Text;
                        }
                        else
                        {
                            this.thirdPartyAttributes_ChaXun.PartyName = "全部";
                        }
                        // Example: num_Grade at 2023 gives "2023级", the same form as the GradeName
                        // values used to filter classes.
                        this.thirdPartyAttributes_ChaXun.Grade = this.num_Grade.Text + "级";
                        // Class is the displayed text: "全部", or a class name that InitClass has
                        // stripped of its leading zeros.
                        this.thirdPartyAttributes_ChaXun.Class = this.cb_Class.Text;
                        if ((this.txt_SocialCode.Text != "请输入") && !StringExtensions.IsNullOrEmpty(this.txt_SocialCode.Text))
                        {
                            this.thirdPartyAttributes_ChaXun.SocialCode = this.txt_SocialCode.Text;
                        }
                        else
                        {
                            this.thirdPartyAttributes_ChaXun.SocialCode = "全部";
                        }
                        this.thirdPartyAttributes_ChaXun.OrganID = this.cb_OrganName.SelectedValue.ToString();
                        // IFAssign is the text of one of the designer items "全部", "是" or "否".
                        this.thirdPartyAttributes_ChaXun.IFAssign = this.cb_IFAssign.Text;
                        break;

                    case 2:
                        // Cleared first, so earlier selections are not carried into this
                        // assignment.
                        this.SaveList.Clear();
                        // The grid holds only the current page, so rows on other pages are never
                        // collected.
                        for (num3 = 0; num3 < this.dgv_record.Rows.Count; num3++)
                        {
                            // The hidden "Select" checkbox column holds the real selection; the
                            // image in column 0 only mirrors it.
                            if (Convert.ToBoolean(this.dgv_record.Rows[num3].Cells["Select"].Value))
                            {
                                // IFAssign is read for each row and copied into its entry
                                // unchanged.
                                str2 = this.dgv_record.Rows[num3].Cells["IFAssign"].Value.ToString();
                                string str3 = this.dgv_record.Rows[num3].Cells["PartyName"].Value.ToString();
                                // Rows already marked 是 need a confirmation for each row; all
                                // other checked rows are collected straight away.
                                if (str2 == "是")
                                {
                                    DialogResult result = MessageHelper.BoxShow("权限分配 |" + 2, str3 + "已分配权限，\n确定覆盖已分配的权限吗？", this.GetLocationEvent(), this.GetSizeEvent(), this, true);
                                    if (result == DialogResult.Cancel)
                                    {
                                        // The "XinXi:" prefix marks a cancellation the user gave
                                        // in a dialog; btn_AssignPermission_Click shows nothing
                                        // for it. Cancelling on one row abandons the whole
                                        // assignment, including rows already collected.
                                        return "XinXi:不覆盖";
                                    }
                                    this.thirdPartyAttributes_BaoCun = new ThirdPartyAttributes_BaoCun();
                                    this.thirdPartyAttributes_BaoCun.schoolUserLogin = this.strUserLogin;
                                    this.thirdPartyAttributes_BaoCun.ProjectName = this.dgv_record.Rows[num3].Cells["AssignProjectName"].Value.ToString();
                                    this.thirdPartyAttributes_BaoCun.PartyName = this.dgv_record.Rows[num3].Cells["PartyName"].Value.ToString();
                                    this.thirdPartyAttributes_BaoCun.SocialCode = this.dgv_record.Rows[num3].Cells["SocialCode"].Value.ToString();
                                    this.thirdPartyAttributes_BaoCun.ProjectID = this.dgv_record.Rows[num3].Cells["ProjectID"].Value.ToString();
                                    // The grade always comes from num_Grade, not from the row; the
                                    // row's current class is kept as OldClass.
                                    this.thirdPartyAttributes_BaoCun.Grade = this.num_Grade.Value.ToString() + "级";
                                    this.thirdPartyAttributes_BaoCun.OldClass = this.dgv_record.Rows[num3].Cells["Class"].Value.ToString();
                                    this.thirdPartyAttributes_BaoCun.IFAssign = str2;
                                    this.SaveList.Add(this.thirdPartyAttributes_BaoCun);
                                    continue;
                                }
                                // Rows not yet assigned get an entry built from the same cells,
                                // without a confirmation.
                                this.thirdPartyAttributes_BaoCun = new ThirdPartyAttributes_BaoCun();
                                this.thirdPartyAttributes_BaoCun.schoolUserLogin = this.strUserLogin;
                                this.thirdPartyAttributes_BaoCun.ProjectName = this.dgv_record.Rows[num3].Cells["AssignProjectName"].Value.ToString();
                                this.thirdPartyAttributes_BaoCun.PartyName = this.dgv_record.Rows[num3].Cells["PartyName"].Value.ToString();
                                this.thirdPartyAttributes_BaoCun.SocialCode = this.dgv_record.Rows[num3].Cells["SocialCode"].Value.ToString();
                                this.thirdPartyAttributes_BaoCun.ProjectID = this.dgv_record.Rows[num3].Cells["ProjectID"].Value.ToString();
                                this.thirdPartyAttributes_BaoCun.Grade = this.num_Grade.Value.ToString() + "级";
                                this.thirdPartyAttributes_BaoCun.OldClass = this.dgv_record.Rows[num3].Cells["Class"].Value.ToString();
                                this.thirdPartyAttributes_BaoCun.IFAssign = str2;
                                this.SaveList.Add(this.thirdPartyAttributes_BaoCun);
                            }
                        }
                        // Zero checked rows is reported as a message instead of sending an empty
                        // list.
                        if (this.SaveList.Count <= 0)
                        {
                            return "您没有选择任何记录，请选择后重试";
                        }
                        break;
                }
                // Null tells the caller that the request objects are filled and ready to
                // serialize.
                return null;
            }
            catch (Exception)
            {
                // Any exception, such as a null cell value, becomes this single message for both
                // codes.
                return "查询失败";
            }
        }

        /// <summary>
        /// Loads the classes for the logged-in user and binds them to cb_Class. It has no catch of
        /// its own, so a failed call or deserialization ends in the catch of InitInfo.
        /// </summary>
        private void InitClass()
        {
            string userLogIn = this.strUserLogin;
            // The login is encoded again here as the call's own argument, next to the encoded
            // credentials.
            string str = JiaJieMi.EncodeStr(userLogIn);
            string str2 = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_Class(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, str));
            if (str2.Contains("ERROR"))
            {
                this.IFShow = false;
                string content = str2.Substring("ERROR:".Length);
                this.ShowTiShi(content, "3");
            }
            else
            {
                // The reply is a JSON array of classes; cb_Class shows ClassName and uses
                // GradeName as its value, as set in InitializeComponent.
                this.ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(str2);
                foreach (FenrotiaSystemModel.Model.classes classes in this.ClassList)
                {
                    // Leading zeros are dropped for display: "05" becomes "5" and "10" stays "10";
                    // a name made only of zeros becomes empty.
                    classes.ClassName = classes.ClassName.TrimStart(new char[] { '0' });
                }
                FenrotiaSystemModel.Model.classes item = new classes();
                item.OrganID = "-1";
                item.GradeName = "全部";
                item.ClassName = "全部";
                // The "全部" entry goes first so that SelectedIndex 0 in InitInfo picks it.
                this.ClassList.Insert(0, item);
                this.cb_Class.DataSource = this.ClassList;
            }
        }

        private void InitGrade()
        {
            // The default grade comes from the service clock, not the local one. A month before
            // September gives the previous year; September onward gives the current year.
            DateTime time = StringExtensions.ToDateTime(ServicesAPI.Connect(proxy => proxy.GetServiceTime()));
            int year = time.Year;
            int month = time.Month;
            // The year must lie between num_Grade's Minimum and Maximum, or setting Value throws,
            // which InitInfo catches. A new value raises num_Grade_ValueChanged and refilters
            // cb_Class, so InitClass must run first. If the value does not change, cb_Class keeps
            // the unfiltered list.
            if (month < 9)
            {
                // Example: a service time in March 2024 gives 2023, and one in October 2024 gives
                // 2024.
                this.num_Grade.Value = year - 1;
            }
            else
            {
                this.num_Grade.Value = year;
            }
        }

        /// <summary>
        /// Sets the start-up images; Stretch replaces the Center layout that InitializeComponent
        /// gave panel_Download and btn_ChaXun.
        /// </summary>
        private void InitImage()
        {
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_AssignPermission.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_AssignPermission.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");
        }

        /// <summary>
        /// Embeds the pager form without a border inside panel_FenYe and subscribes to its page
        /// changes.
        /// </summary>
        private void InitialFenYe()
        {
            this.FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // A form can be placed inside a panel only when it is not top level; Windows Forms
            // refuses to add a top-level form as a child control.
            this.FrmFenYe.TopLevel = false;
            this.panel_FenYe.Controls.Add(this.FrmFenYe);
            // The pager starts at the panel's current size, and its anchor then keeps it stretched
            // along the panel's bottom, left and right as the panel resizes.
            this.FrmFenYe.Width = this.panel_FenYe.Width;
            this.FrmFenYe.Height = this.panel_FenYe.Height;
            this.FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The pager raises myevent with the chosen page number, and Refresh_PageDevice fetches
            // that page.
            this.FrmFenYe.myevent += new PageDevice.mydelegate(this.Refresh_PageDevice);
            // A form that is not top level stays hidden inside its parent until Show is called.
            this.FrmFenYe.Show();
        }

        /// <summary>
        /// Fills the filter boxes in a fixed order: projects, then classes, grade, districts and
        /// the assignment filter. An exception at any step shows its message and skips the
        /// remaining steps.
        /// </summary>
        private void InitInfo()
        {
            try
            {
                // With no RoleID entry the role is empty, which takes the ChaXun_Project path.
                string roleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                string backMessage = "";
                // Role IDs "r002" and "r007" get projects from ChaXun_SchoolProject, with -1 for
                // both page size and page index. Every other role uses ChaXun_Project with an
                // encoded empty argument.
                if ((roleID != "r002") && (roleID != "r007"))
                {
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, JiaJieMi.EncodeStr("")));
                }
                else
                {
                    ProjectAttributes_ChaXun chaXun = new ProjectAttributes_ChaXun();
                    chaXun.UserLogIn = this.strUserLogin;
                    chaXun.RoleID = roleID;
                    string str2 = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(chaXun);
                    string e_attr = JiaJieMi.EncodeStr(str2);
                    string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                    // The last argument "0" is passed as plain text, while the other arguments are
                    // encoded.
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                }
                if (!backMessage.Contains("ERROR:"))
                {
                    List<project> list = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage);
                    // cb_Project shows ProjectName and uses ProjectID as its value, as set in
                    // InitializeComponent.
                    this.cb_Project.DataSource = list;
                    // Selecting index 0 throws when the returned list is empty; the catch below
                    // then shows the exception text.
                    this.cb_Project.SelectedIndex = 0;
                }
                else
                {
                    this.IFShow = false;
                    string content = backMessage.Substring("ERROR:".Length);
                    this.ShowTiShi(content, "3");
                    return;
                }
                // The class and district lists load only while every earlier service call has
                // succeeded. InitClass must come before InitGrade because the grade change filters
                // ClassList. InitGrade still runs after an InitClass failure.
                if (this.IFShow)
                {
                    this.InitClass();
                    // Index 0 is the "全部" entry that InitClass inserted.
                    this.cb_Class.SelectedIndex = 0;
                }
                this.InitGrade();
                if (this.IFShow)
                {
                    // InitOrgan catches its own exceptions and reports failure only by clearing
                    // IFShow.
                    this.InitOrgan();
                }
                // Index 0 selects the designer item "全部".
                this.cb_IFAssign.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    this.ShowTiShi(exception.Message, "3");
                }
            }
        }

        /// <summary>
        /// Builds the layout: a filter panel above a results panel that holds the grid, the pager
        /// panel and a heading. Columns with a DataPropertyName bind to the view-model property of
        /// that name; Select1, the XiuGai and ShanChu links and the hidden Select checkbox have
        /// none. num_Grade accepts 2000 to 3000 and starts at 2000, so InitGrade usually changes it
        /// and so triggers the class filter. The literal items of cb_OrganName and cb_Class remain
        /// only until their DataSource is bound, which replaces them. The Load and FormClosed
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ThirdPartyPermissionAsign));
            DataGridViewCellStyle style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new Font("黑体", 12f),
                ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionBackColor = Color.White,
                SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33)
            };
            DataGridViewCellStyle style2 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.FromArgb(0x86, 0xb6, 0xf9),
                Font = new Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionBackColor = Color.FromArgb(0xf7, 0xf7, 0xf7),
                SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                WrapMode = DataGridViewTriState.True
            };
            DataGridViewCellStyle style3 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new Font("黑体", 12f),
                ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionBackColor = Color.FromArgb(0xfc, 0xe8, 0xdd),
                SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                WrapMode = DataGridViewTriState.False
            };
            DataGridViewCellStyle style4 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new Font("黑体", 12f),
                ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionBackColor = Color.FromArgb(0xfc, 0xe8, 0xdd),
                SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                WrapMode = DataGridViewTriState.True
            };
            DataGridViewCellStyle style5 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new Font("黑体", 12f),
                ForeColor = Color.FromArgb(0x33, 0x33, 0x33),
                SelectionBackColor = Color.White,
                SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33)
            };
            DataGridViewCellStyle style6 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.White,
                Font = new Font("黑体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = Color.White,
                SelectionForeColor = SystemColors.WindowText
            };
            DataGridViewCellStyle style7 = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                NullValue = manager.GetObject("dataGridViewCellStyle7.NullValue")
            };
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.dgv_record = new standardDGV();
            this.Select1 = new DataGridViewImageColumn();
            this.number = new DataGridViewTextBoxColumn();
            this.PartyName = new DataGridViewTextBoxColumn();
            this.SocialCode = new DataGridViewTextBoxColumn();
            this.OrganName = new DataGridViewTextBoxColumn();
            this.AssignProjectName = new DataGridViewTextBoxColumn();
            this.IFAssign = new DataGridViewTextBoxColumn();
            this.Grade = new DataGridViewTextBoxColumn();
            this.Class = new DataGridViewTextBoxColumn();
            this.ProjectName = new DataGridViewTextBoxColumn();
            this.ProjectID = new DataGridViewTextBoxColumn();
            this.XiuGai = new DataGridViewLinkColumn();
            this.ShanChu = new DataGridViewLinkColumn();
            this.Select = new DataGridViewCheckBoxColumn();
            this.label2 = new Label();
            this.panel_Download = new Panel();
            this.panel_FenYe = new Panel();
            this.panel2 = new Panel();
            this.cb_OrganName = new ComboBox();
            this.label8 = new Label();
            this.cb_IFAssign = new ComboBox();
            this.label7 = new Label();
            this.txt_SocialCode = new TextBox();
            this.label5 = new Label();
            this.cb_Class = new ComboBox();
            this.btn_ChaXun = new PictureBox();
            this.btn_AssignPermission = new PictureBox();
            this.cb_Project = new ComboBox();
            this.label10 = new Label();
            this.num_Grade = new NumericUpDown();
            this.lab_year = new Label();
            this.label6 = new Label();
            this.txt_partyname = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.pictureBox4 = new PictureBox();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.timer_HeartBeat = new Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.dgv_record).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.btn_ChaXun).BeginInit();
            ((ISupportInitialize) this.btn_AssignPermission).BeginInit();
            ((ISupportInitialize) this.num_Grade).BeginInit();
            ((ISupportInitialize) this.pictureBox4).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x44c, 0x2cf);
            this.panel1.TabIndex = 0x19;
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.dgv_record);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.panel_Download);
            this.panel3.Controls.Add(this.panel_FenYe);
            this.panel3.Location = new Point(5, 0xb9);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x442, 0x211);
            this.panel3.TabIndex = 1;
            this.dgv_record.AllowUserToAddRows = false;
            this.dgv_record.AllowUserToDeleteRows = false;
            this.dgv_record.AllowUserToResizeRows = false;
            this.dgv_record.AlternatingRowsDefaultCellStyle = style;
            this.dgv_record.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_record.BackgroundColor = Color.White;
            this.dgv_record.BorderColor = new Color?(Color.FromArgb(230, 230, 230));
            this.dgv_record.BorderStyle = BorderStyle.None;
            this.dgv_record.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgv_record.ColumnHeadersDefaultCellStyle = style2;
            this.dgv_record.ColumnHeadersHeight = 30;
            this.dgv_record.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_record.Columns.AddRange(new DataGridViewColumn[] { this.Select1, this.number, this.PartyName, this.SocialCode, this.OrganName, this.AssignProjectName, this.IFAssign, this.Grade, this.Class, this.ProjectName, this.ProjectID, this.XiuGai, this.ShanChu, this.Select });
            this.dgv_record.DefaultCellStyle = style3;
            this.dgv_record.DoubleRowColor = new Color?(Color.White);
            this.dgv_record.EnableHeadersVisualStyles = false;
            this.dgv_record.GridColor = Color.FromArgb(230, 230, 230);
            this.dgv_record.Location = new Point(20, 0x36);
            this.dgv_record.MergeColumnHeaderBackColor = Color.FromArgb(230, 230, 230);
            this.dgv_record.MergeColumnNames = (List<string>) manager.GetObject("dgv_record.MergeColumnNames");
            this.dgv_record.MultiSelect = false;
            this.dgv_record.Name = "dgv_record";
            this.dgv_record.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgv_record.RowHeadersDefaultCellStyle = style4;
            this.dgv_record.RowHeadersVisible = false;
            this.dgv_record.RowsDefaultCellStyle = style5;
            this.dgv_record.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgv_record.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgv_record.RowTemplate.DefaultCellStyle.Font = new Font("黑体", 12f);
            this.dgv_record.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0xd5, 0xe3, 0xf7);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.dgv_record.RowTemplate.Height = 30;
            this.dgv_record.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_record.ShowEditingIcon = false;
            this.dgv_record.SingleRowColor = new Color?(Color.White);
            this.dgv_record.Size = new Size(0x41a, 0x1b7);
            this.dgv_record.TabIndex = 0x55;
            this.dgv_record.CellClick += new DataGridViewCellEventHandler(this.dgv_record_CellClick);
            this.dgv_record.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_record_RowPostPaint);
            this.dgv_record.Click += new EventHandler(this.dgv_record_Click);
            this.Select1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = Properties.Resources.复选框;
            this.Select1.MinimumWidth = 80;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = DataGridViewTriState.True;
            this.Select1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            this.number.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.number.DataPropertyName = "number";
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 0x2d;
            this.PartyName.DataPropertyName = "PartyName";
            this.PartyName.DefaultCellStyle = style6;
            this.PartyName.FillWeight = 0.04002621f;
            this.PartyName.HeaderText = "第三方机构";
            this.PartyName.Name = "PartyName";
            this.PartyName.ReadOnly = true;
            this.SocialCode.DataPropertyName = "SocialCode";
            this.SocialCode.FillWeight = 0.08f;
            this.SocialCode.HeaderText = "统一社会信用代码";
            this.SocialCode.Name = "SocialCode";
            this.SocialCode.ReadOnly = true;
            this.OrganName.DataPropertyName = "OrganName";
            this.OrganName.FillWeight = 0.036f;
            this.OrganName.HeaderText = "所属区县";
            this.OrganName.Name = "OrganName";
            this.OrganName.ReadOnly = true;
            this.AssignProjectName.DataPropertyName = "AssignProjectName";
            this.AssignProjectName.FillWeight = 0.04f;
            this.AssignProjectName.HeaderText = "项目类型";
            this.AssignProjectName.Name = "AssignProjectName";
            this.AssignProjectName.ReadOnly = true;
            this.IFAssign.DataPropertyName = "IFAssign";
            this.IFAssign.FillWeight = 0.045f;
            this.IFAssign.HeaderText = "是否分配权限";
            this.IFAssign.Name = "IFAssign";
            this.IFAssign.ReadOnly = true;
            this.Grade.DataPropertyName = "Grade";
            this.Grade.FillWeight = 0.036f;
            this.Grade.HeaderText = "分配年级";
            this.Grade.Name = "Grade";
            this.Grade.ReadOnly = true;
            this.Class.DataPropertyName = "Class";
            this.Class.FillWeight = 0.058f;
            this.Class.HeaderText = "分配班级";
            this.Class.Name = "Class";
            this.Class.ReadOnly = true;
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.FillWeight = 0.1196449f;
            this.ProjectName.HeaderText = "已分配项目类型";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            this.ProjectName.Visible = false;
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.HeaderText = "项目ID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            this.XiuGai.ActiveLinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.XiuGai.FillWeight = 0.018f;
            this.XiuGai.HeaderText = "操作";
            this.XiuGai.LinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.XiuGai.Name = "XiuGai";
            this.XiuGai.ReadOnly = true;
            this.XiuGai.Resizable = DataGridViewTriState.True;
            this.XiuGai.SortMode = DataGridViewColumnSortMode.Automatic;
            this.XiuGai.Text = "修改";
            this.XiuGai.UseColumnTextForLinkValue = true;
            this.XiuGai.VisitedLinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.ShanChu.ActiveLinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.ShanChu.FillWeight = 0.018f;
            this.ShanChu.HeaderText = "";
            this.ShanChu.LinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.ShanChu.Name = "ShanChu";
            this.ShanChu.Resizable = DataGridViewTriState.True;
            this.ShanChu.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ShanChu.Text = "删除";
            this.ShanChu.UseColumnTextForLinkValue = true;
            this.ShanChu.VisitedLinkColor = Color.FromArgb(0x33, 0x88, 0xfe);
            this.Select.HeaderText = "选择1";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 12f);
            this.label2.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label2.Location = new Point(0x12, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x68, 0x10);
            this.label2.TabIndex = 0x52;
            this.label2.Text = "权限分配显示";
            this.panel_Download.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Download.Location = new Point(0x15, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new Size(0x23, 4);
            this.panel_Download.TabIndex = 0x51;
            this.panel_FenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_FenYe.Location = new Point(1, 0x1f3);
            this.panel_FenYe.Name = "panel_FenYe";
            this.panel_FenYe.Size = new Size(0x43f, 0x19);
            this.panel_FenYe.TabIndex = 0x41;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.cb_OrganName);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cb_IFAssign);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txt_SocialCode);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cb_Class);
            this.panel2.Controls.Add(this.btn_ChaXun);
            this.panel2.Controls.Add(this.btn_AssignPermission);
            this.panel2.Controls.Add(this.cb_Project);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.num_Grade);
            this.panel2.Controls.Add(this.lab_year);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txt_partyname);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Location = new Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x442, 0xb4);
            this.panel2.TabIndex = 0;
            this.cb_OrganName.DisplayMember = "OrganName";
            this.cb_OrganName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_OrganName.DropDownWidth = 200;
            this.cb_OrganName.Font = new Font("黑体", 10.5f);
            this.cb_OrganName.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_OrganName.FormattingEnabled = true;
            this.cb_OrganName.Items.AddRange(new object[] { 
                "全部", "01班", "02班", "03班", "04班", "05班", "06班", "07班", "08班", "09班", "10班", "11班", "12班", "13班", "14班", "15班", 
                "16班", "17班", "18班", "19班", "20班", "21班", "22班", "23班", "24班", "25班", "26班", "27班", "28班", "29班", "30班", "31班", 
                "32班", "33班", "34班", "35班", "36班"
             });
            this.cb_OrganName.Location = new Point(0x311, 0x2f);
            this.cb_OrganName.Name = "cb_OrganName";
            this.cb_OrganName.Size = new Size(0x87, 0x16);
            this.cb_OrganName.TabIndex = 0x4c;
            this.cb_OrganName.ValueMember = "OrganID";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("黑体", 10.5f);
            this.label8.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label8.Location = new Point(0x2d0, 0x35);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3f, 14);
            this.label8.TabIndex = 0x4b;
            this.label8.Text = "所属区县";
            this.cb_IFAssign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_IFAssign.Font = new Font("黑体", 10.5f);
            this.cb_IFAssign.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_IFAssign.FormattingEnabled = true;
            this.cb_IFAssign.Items.AddRange(new object[] { "全部", "是", "否" });
            this.cb_IFAssign.Location = new Point(0x240, 0x55);
            this.cb_IFAssign.Name = "cb_IFAssign";
            this.cb_IFAssign.Size = new Size(0x87, 0x16);
            this.cb_IFAssign.TabIndex = 0x4a;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("黑体", 10.5f);
            this.label7.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label7.Location = new Point(0x1e2, 0x5b);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x5b, 14);
            this.label7.TabIndex = 0x49;
            this.label7.Text = "是否分配权限";
            this.txt_SocialCode.Font = new Font("黑体", 10.5f);
            this.txt_SocialCode.ForeColor = Color.Gray;
            this.txt_SocialCode.Location = new Point(0x240, 0x2f);
            this.txt_SocialCode.Name = "txt_SocialCode";
            this.txt_SocialCode.Size = new Size(0x87, 0x17);
            this.txt_SocialCode.TabIndex = 0x48;
            this.txt_SocialCode.Text = "请输入";
            this.txt_SocialCode.Leave += new EventHandler(this.txt_SocialCode_Leave);
            this.txt_SocialCode.MouseDown += new MouseEventHandler(this.txt_SocialCode_MouseDown);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("黑体", 10.5f);
            this.label5.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label5.Location = new Point(0x1c7, 0x35);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x77, 14);
            this.label5.TabIndex = 0x47;
            this.label5.Text = "统一社会信用代码";
            this.cb_Class.DisplayMember = "ClassName";
            this.cb_Class.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Class.DropDownWidth = 270;
            this.cb_Class.Font = new Font("黑体", 10.5f);
            this.cb_Class.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_Class.FormattingEnabled = true;
            this.cb_Class.Items.AddRange(new object[] { 
                "全部", "01班", "02班", "03班", "04班", "05班", "06班", "07班", "08班", "09班", "10班", "11班", "12班", "13班", "14班", "15班", 
                "16班", "17班", "18班", "19班", "20班", "21班", "22班", "23班", "24班", "25班", "26班", "27班", "28班", "29班", "30班", "31班", 
                "32班", "33班", "34班", "35班", "36班"
             });
            this.cb_Class.Location = new Point(0x139, 0x55);
            this.cb_Class.Name = "cb_Class";
            this.cb_Class.Size = new Size(0x87, 0x16);
            this.cb_Class.TabIndex = 70;
            this.cb_Class.ValueMember = "GradeName";
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Center;
            this.btn_ChaXun.Location = new Point(0x12, 0x7d);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new Size(70, 0x24);
            this.btn_ChaXun.TabIndex = 0x45;
            this.btn_ChaXun.TabStop = false;
            this.btn_ChaXun.Click += new EventHandler(this.btn_ChaXun_Click);
            this.btn_ChaXun.MouseEnter += new EventHandler(this.btn_ChaXun_MouseEnter);
            this.btn_ChaXun.MouseLeave += new EventHandler(this.btn_ChaXun_MouseLeave);
            this.btn_AssignPermission.Location = new Point(0x5e, 0x7d);
            this.btn_AssignPermission.Name = "btn_AssignPermission";
            this.btn_AssignPermission.Size = new Size(0x54, 0x24);
            this.btn_AssignPermission.TabIndex = 0x44;
            this.btn_AssignPermission.TabStop = false;
            this.btn_AssignPermission.Click += new EventHandler(this.btn_AssignPermission_Click);
            this.btn_AssignPermission.MouseEnter += new EventHandler(this.btn_AssignPermission_MouseEnter);
            this.btn_AssignPermission.MouseLeave += new EventHandler(this.btn_AssignPermission_MouseLeave);
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 200;
            this.cb_Project.Font = new Font("黑体", 10.5f);
            this.cb_Project.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Location = new Point(0x54, 0x2f);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new Size(0x88, 0x16);
            this.cb_Project.TabIndex = 0x3f;
            this.cb_Project.ValueMember = "ProjectID";
            this.label10.AutoSize = true;
            this.label10.Font = new Font("黑体", 10.5f);
            this.label10.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label10.Location = new Point(0x10, 0x35);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x3f, 14);
            this.label10.TabIndex = 0x3e;
            this.label10.Text = "项目类型";
            this.num_Grade.Font = new Font("黑体", 10.5f);
            this.num_Grade.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.num_Grade.Location = new Point(0x55, 0x55);
            this.num_Grade.Maximum = new decimal(new int[] { 0xbb8, 0, 0, 0 });
            this.num_Grade.Minimum = new decimal(new int[] { 0x7d0, 0, 0, 0 });
            this.num_Grade.Name = "num_Grade";
            this.num_Grade.Size = new Size(0x37, 0x17);
            this.num_Grade.TabIndex = 0x37;
            this.num_Grade.Value = new decimal(new int[] { 0x7d0, 0, 0, 0 });
            this.num_Grade.ValueChanged += new EventHandler(this.num_Grade_ValueChanged);
            this.lab_year.AutoSize = true;
            this.lab_year.BackColor = Color.Transparent;
            this.lab_year.Font = new Font("黑体", 10.5f);
            this.lab_year.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lab_year.Location = new Point(0x10, 0x5b);
            this.lab_year.Name = "lab_year";
            this.lab_year.Size = new Size(0x3f, 14);
            this.lab_year.TabIndex = 0x36;
            this.lab_year.Text = "分配年级";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("黑体", 10.5f);
            this.label6.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label6.Location = new Point(0xf7, 0x5b);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3f, 14);
            this.label6.TabIndex = 0x23;
            this.label6.Text = "分配班级";
            this.txt_partyname.Font = new Font("黑体", 10.5f);
            this.txt_partyname.ForeColor = Color.Gray;
            this.txt_partyname.Location = new Point(0x139, 0x2f);
            this.txt_partyname.Name = "txt_partyname";
            this.txt_partyname.Size = new Size(0x87, 0x17);
            this.txt_partyname.TabIndex = 0x22;
            this.txt_partyname.Text = "请输入";
            this.txt_partyname.TextChanged += new EventHandler(this.txt_partyname_TextChanged);
            this.txt_partyname.Leave += new EventHandler(this.txt_partyname_Leave);
            this.txt_partyname.MouseDown += new MouseEventHandler(this.txt_partyname_MouseDown);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("黑体", 10.5f);
            this.label3.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label3.Location = new Point(0xe9, 0x35);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 14);
            this.label3.TabIndex = 0x19;
            this.label3.Text = "第三方机构";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("黑体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.label4.Location = new Point(0x1c, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0xb8, 0x10);
            this.label4.TabIndex = 0x18;
            this.label4.Text = "第三方机构权限分配查询";
            this.pictureBox4.Location = new Point(0x12, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(4, 14);
            this.pictureBox4.TabIndex = 0x17;
            this.pictureBox4.TabStop = false;
            this.dataGridViewImageColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.DefaultCellStyle = style7;
            this.dataGridViewImageColumn1.HeaderText = "选择";
            this.dataGridViewImageColumn1.Image = Properties.Resources.复选框;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Visible = false;
            this.dataGridViewImageColumn1.Width = 60;
            this.timer_HeartBeat.Interval = 0x61a8;
            this.timer_HeartBeat.Tick += new EventHandler(this.timer_HeartBeat_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.ClientSize = new Size(0x44c, 0x2e5);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ThirdPartyPermissionAsign";
            this.Text = "第三方机构权限分配";
            base.FormClosed += new FormClosedEventHandler(this.ThirdPartyPermissionAsign_FormClosed);
            base.Load += new EventHandler(this.ThirdPartyPermissionAsign_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize) this.dgv_record).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize) this.btn_ChaXun).EndInit();
            ((ISupportInitialize) this.btn_AssignPermission).EndInit();
            ((ISupportInitialize) this.num_Grade).EndInit();
            ((ISupportInitialize) this.pictureBox4).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the district list, puts a "全部" entry first and binds the list to cb_OrganName.
        /// Unlike InitClass it catches its own exceptions, and it clears IFShow both on an error
        /// reply and on an exception.
        /// </summary>
        private void InitOrgan()
        {
            try
            {
                string str = ServicesAPI.Connect(proxy => proxy.InitOrgan(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac));
                if (!str.Contains("ERROR:"))
                {
                    // The reply is a JSON array of organization; the box shows OrganName and uses
                    // OrganID as its value.
                    List<organization> item = JsonSerializer.DataContractJsonDeserialize<List<organization>>(str);
                    organization organization = new organization
                    {
                        OrganID = "-1",
                        OrganName = "全部",
                        HighOrganID = "-1",
                        OrgTypeID = "Code15"
                    };
                    // The "全部" entry goes first so SelectedIndex 0 selects it. Its OrganID "-1" is
                    // what GetClentInfo sends when no district is chosen.
                    item.Insert(0, organization);
                    this.OrganList = item;
                    this.cb_OrganName.DataSource = this.OrganList;
                    this.cb_OrganName.SelectedIndex = 0;
                }
                else
                {
                    // Any failure here clears IFShow, so the first query in Load is skipped.
                    this.IFShow = false;
                    string content = str.Substring("ERROR:".Length);
                    this.ShowTiShi(content, "3");
                }
            }
            catch (Exception exception)
            {
                this.IFShow = false;
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    this.ShowTiShi(exception.Message, "3");
                }
            }
        }

        /// <summary>
        /// Runs whenever num_Grade changes, including the change that InitGrade makes at start-up.
        /// </summary>
        private void num_Grade_ValueChanged(object sender, EventArgs e)
        {
            string currentGrade = this.num_Grade.Value.ToString() + "级";
            // Example: 2023 keeps only classes whose GradeName is "2023级". Rebinding the
            // DataSource moves the selection to the first item, the "全部" entry inserted below.
            List<classes> list = this.ClassList.Where<classes>(s => s.GradeName == currentGrade).ToList<classes>();
            // ClassList's own "全部" entry has GradeName "全部", so the filter drops it and a fresh
            // entry is put first. When ClassList is empty, the box holds only this entry.
            classes item = new classes
            {
                OrganID = "-1",
                GradeName = "全部",
                ClassName = "全部"
            };
            list.Insert(0, item);
            this.cb_Class.DataSource = list;
        }

        /// <summary>
        /// Rebinds the grid from a reply and updates the pager. The query, page-change and delete
        /// paths all call it; the delete path passes the reply to the delete call.
        /// </summary>
        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                // The rows are about to be replaced, so the select-all toggle and its header text
                // go back to the unselected state.
                this.dgv_record.Columns["Select1"].HeaderText = "全部选择";
                this.IFAllSelect = false;
                List<ThirdPartyViewModel> source = new List<ThirdPartyViewModel>();
                // A null or blank reply takes the else branch.
                if ((backMessage != null) && (backMessage.Trim().Length > 0))
                {
                    // Trim(new char[1]) strips NUL characters, on top of the whitespace already
                    // trimmed.
                    source = JsonSerializer.DataContractJsonDeserialize<List<ThirdPartyViewModel>>(backMessage.Trim().Trim(new char[1]));
                    // Every row carries the paging totals, so the first row supplies them. An
                    // empty JSON array makes FirstOrDefault return null, and a missing PageCount
                    // or DateCount makes Value throw; both end in the generic failure message
                    // below.
                    int? pageCount = source.FirstOrDefault<ThirdPartyViewModel>().PageCount;
                    int totalPage = pageCount.Value;
                    pageCount = source.FirstOrDefault<ThirdPartyViewModel>().DateCount;
                    int totalCount = pageCount.Value;
                    // Example: PageCount 5 and DateCount 93 on the first row set the pager to 5
                    // pages and 93 rows, and pageIndex 1 then marks page 1 as current.
                    this.FrmFenYe.GetTotalPage(totalPage);
                    this.FrmFenYe.GetTotalCount(totalCount);
                    // A page index of -1 asks the pager for the last page; the callers in this
                    // class pass 1 or the pager's own page number.
                    if (pageIndex == -1)
                    {
                        this.FrmFenYe.GetNowPage(totalPage);
                    }
                    else
                    {
                        this.FrmFenYe.GetNowPage(pageIndex);
                    }
                    // Binding the new list replaces every row; the unbound Select cells start
                    // empty, which Convert.ToBoolean reads as false, so no row starts checked.
                    this.dgv_record.DataSource = source;
                    // ClearSelection leaves no row highlighted after binding.
                    this.dgv_record.ClearSelection();
                }
                else
                {
                    // An empty or blank response clears the grid and sets the pager to zero pages,
                    // zero rows and page 0.
                    this.dgv_record.DataSource = new List<ThirdPartyViewModel>();
                    this.dgv_record.ClearSelection();
                    this.dgv_record.AutoGenerateColumns = false;
                    this.FrmFenYe.GetTotalPage(0);
                    this.FrmFenYe.GetNowPage(0);
                    this.FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询失败,请稍后重试";
                    this.ShowTiShi(content, "3");
                }
            }
        }

        /// <summary>
        /// Fetches the page the pager asked for and rebinds the grid with that page number as the
        /// current page.
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Paging reuses the criteria object as GetClentInfo(1) last filled it. A page
                // change therefore keeps the filters of the last query, even if the controls have
                // been edited since.
                string str = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_ChaXun>(this.thirdPartyAttributes_ChaXun);
                // Uses the same page-size rule as the query: MaxQueryNum, or -1 when it is absent.
                int num = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
                int pageIndex = number;
                string backMessage = string.Empty;
                string e_strattributes = JiaJieMi.EncodeStr(str);
                string e_maxQueryNum = JiaJieMi.EncodeStr(num.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                backMessage = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_ChaXun(this.e_strSign, this.e_strUserLogin, this.e_strPassword, this.e_strClientVer, this.e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (backMessage.Contains("ERROR:"))
                {
                    // An error reply is shown under a 页面加载失败 heading, and the current rows stay as
                    // they are.
                    string content = "页面加载失败\r\n" + backMessage.Substring("ERROR:".Length);
                    this.ShowTiShi(content, "3");
                }
                else
                {
                    this.Refresh_DataGridView(backMessage, pageIndex);
                }
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    this.ShowTiShi("页面加载失败\r\n", "3");
                }
            }
        }

        /// <summary>
        /// Clears select-all when no row's Select value is true, and stops at the first checked
        /// row. Example: three rows with only the second checked leave IFAllSelect and the header
        /// text unchanged.
        /// </summary>
        private void IFAllSelectState()
        {
            string str = "否";
            for (int i = 0; i < this.dgv_record.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.dgv_record.Rows[i].Cells["Select"].Value))
                {
                    str = "是";
                    break;
                }
            }
            if (str == "否")
            {
                this.IFAllSelect = false;
                this.dgv_record.Columns["Select1"].HeaderText = "全部选择";
            }
        }

        /// <summary>
        /// TiShi is appended to the dialog title after "权限分配|". This class passes "1" after a
        /// success and "3" for errors and warnings.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The dialog's result is not used, so this serves only for messages.
            MessageHelper.BoxShow("权限分配|" + TiShi, content, this.GetLocationEvent(), this.GetSizeEvent(), this, false);
        }

        private void ThirdPartyPermissionAsign_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void ThirdPartyPermissionAsign_Load(object sender, EventArgs e)
        {
            // The plain credentials are encoded once here and reused by every service call, so no
            // query can run before Load. The sign is computed from the plain values and then
            // encoded.
            this.e_strSign = JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(this.strUserLogin, this.strPassword, this.strClientVer, this.strMac));
            this.e_strUserLogin = JiaJieMi.EncodeStr(this.strUserLogin);
            this.e_strPassword = JiaJieMi.EncodeStr(this.strPassword);
            this.e_strClientVer = JiaJieMi.EncodeStr(this.strClientVer);
            this.e_strMac = JiaJieMi.EncodeStr(this.strMac);
            this.InitImage();
            // Loads the filter lists; an error reply there clears IFShow.
            this.InitInfo();
            // The pager must be in panel_FenYe before the first query, because
            // Refresh_DataGridView sets its totals.
            this.InitialFenYe();
            // The columns are declared in the designer, so binding the view-model list must not
            // add its own; this is set before the first binding.
            this.dgv_record.AutoGenerateColumns = false;
            // The first query is skipped when any start-up service call failed.
            if (this.IFShow)
            {
                this.btn_ChaXun_Click(null, null);
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void txt_partyname_Leave(object sender, EventArgs e)
        {
            // An empty box gets the gray placeholder back, which GetClentInfo reads as "全部".
            if (StringExtensions.IsNullOrEmpty(this.txt_partyname.Text))
            {
                this.txt_partyname.Text = "请输入";
                this.txt_partyname.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Only a mouse press clears the placeholder, and it sets the normal dark text colour.
        /// </summary>
        private void txt_partyname_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.txt_partyname.Text == "请输入")
            {
                this.txt_partyname.Text = string.Empty;
                this.txt_partyname.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            }
        }

        /// <summary>
        /// The colour follows the placeholder on every text change, including when a Leave handler
        /// restores "请输入".
        /// </summary>
        private void txt_partyname_TextChanged(object sender, EventArgs e)
        {
            if (this.txt_partyname.Text == "请输入")
            {
                this.txt_partyname.ForeColor = Color.FromArgb(0x80, 0x80, 0x80);
            }
            else
            {
                this.txt_partyname.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            }
        }

        /// <summary>
        /// Same placeholder handling as the party-name box. This box has no TextChanged handler, so
        /// its colour changes only here and on mouse down.
        /// </summary>
        private void txt_SocialCode_Leave(object sender, EventArgs e)
        {
            if (StringExtensions.IsNullOrEmpty(this.txt_SocialCode.Text))
            {
                this.txt_SocialCode.Text = "请输入";
                this.txt_SocialCode.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Clearing the placeholder leaves an empty box; if focus leaves while it is still empty,
        /// the Leave handler puts "请输入" back.
        /// </summary>
        private void txt_SocialCode_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.txt_SocialCode.Text == "请输入")
            {
                this.txt_SocialCode.Text = string.Empty;
                this.txt_SocialCode.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            }
        }

        private Panel panel3;
        private Label label2;
        private Panel panel2;
        private PictureBox btn_ChaXun;
        private PictureBox btn_AssignPermission;
        private ComboBox cb_Project;
        private Label label10;
        private NumericUpDown num_Grade;
        private Label lab_year;
        private Label label6;
        private TextBox txt_partyname;
        private ComboBox cb_Class;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Every row operation reads cells by column name, so renaming a column breaks those
        /// lookups at run time.
        /// </summary>
        private standardDGV dgv_record;
        private ComboBox cb_IFAssign;
        private Label label7;
        private TextBox txt_SocialCode;
        private Label label5;
        private ComboBox cb_OrganName;
        private Label label8;
        /// <summary>
        /// Created inside components, so Dispose releases it with the container.
        /// </summary>
        private Timer timer_HeartBeat;
        /// <summary>
        /// Visible image column; its cells mirror the state of the hidden Select column.
        /// </summary>
        private DataGridViewImageColumn Select1;
        private DataGridViewTextBoxColumn number;
        private DataGridViewTextBoxColumn PartyName;
        private DataGridViewTextBoxColumn SocialCode;
        private DataGridViewTextBoxColumn OrganName;
        private DataGridViewTextBoxColumn AssignProjectName;
        private DataGridViewTextBoxColumn IFAssign;
        private DataGridViewTextBoxColumn Class;
        private DataGridViewTextBoxColumn ProjectName;
        private DataGridViewTextBoxColumn ProjectID;
        private DataGridViewLinkColumn XiuGai;
        private DataGridViewLinkColumn ShanChu;
        /// <summary>
        /// Hidden checkbox column whose Value is the selection that GetClentInfo and
        /// IFAllSelectState read.
        /// </summary>
        private DataGridViewCheckBoxColumn Select;

        /// <summary>
        /// Returns the point the dialogs are positioned from; the host supplies it through
        /// GetLocationEvent.
        /// </summary>
        public delegate Point GetLocationDelegate();

        /// <summary>
        /// Returns the size the dialogs are placed against; the host supplies it through
        /// GetSizeEvent.
        /// </summary>
        public delegate System.Drawing.Size GetSizeDelegate();
    }
}
