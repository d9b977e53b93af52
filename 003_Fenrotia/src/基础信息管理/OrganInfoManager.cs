using AlviLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using FenrotiaSystemModel.Model;

namespace Fenrotia.基础信息管理
{
    public partial class OrganInfoManager : Form
    {
        #region 成员变量

        #region 委托

        /// <summary>
        /// 委托: 分块上传
        /// </summary>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 委托: 下载
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 委托: 函数返回
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// 委托: 获取当前位置
        /// </summary>
        public delegate System.Drawing.Point GetLocationDelegate();
        /// <summary>
        /// 委托: 获取当前大小
        /// </summary>
        public delegate System.Drawing.Size GetSizeDelegate();

        #endregion

        #region 成员变量属性

        /// <summary>
        /// 委托事件: 获取当前位置
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        /// <summary>
        /// 委托事件: 获取当前大小
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// 委托事件: 函数返回
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// 用户名
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// 密码
        /// </summary>
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        /// <summary>
        /// Mac码
        /// </summary>
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        /// <summary>
        /// 版本
        /// </summary>
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// 最大查询数
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        /// <summary>
        /// 用户角色
        /// </summary>
        private string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        /// <summary>
        /// 机构ID
        /// </summary>
        private string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// 机构 查询
        /// </summary>
        private OrganAttributes organization_ChaXun = new OrganAttributes();
        /// <summary>
        /// 机构 修改
        /// </summary>
        private OrganAttributes organization_XiuGai = new OrganAttributes();
        /// <summary>
        /// 机构 新增
        /// </summary>
        private OrganAttributes organization_XinZeng = new OrganAttributes();
        /// <summary>
        /// 机构 导入
        /// </summary>
        private OrganAttributes organization_DaoRu = new OrganAttributes();
        /// <summary>
        /// 保存机构类型
        /// </summary>
        private List<codetable> OrganTypeList = new List<codetable>();
        /// <summary>
        /// 删除
        /// </summary>
        private List<string> ShanChuLsit = new List<string>();
        /// <summary>
        /// 判断界面初始化是否成功
        /// </summary>
        private bool IFShown = true;
        /// <summary>
        /// 功能名称
        /// </summary>
        private string FunctionName = string.Empty;
        /// <summary>
        /// 本地文件路径
        /// </summary>
        private string path = string.Empty;
        /// <summary>
        /// 是否全部选择
        /// </summary>
        private bool IFAllSelect = false;
        /// <summary>
        /// 导入成功
        /// </summary>
        private bool IFSuccess = false;
        /// <summary>
        /// 翻页的页面变量
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// 导入导出处理
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrganInfoManager()
        {
            // Builds the controls and wires their handlers, including Load, Shown, the grid's
            // CellClick and RowPostPaint, and the toolbar clicks; no data is fetched until Load
            // runs.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// 浏览窗口
        /// </summary>
        private void btn_Path_Click(object sender, System.EventArgs e)
        {
        }

        #region 页面加载

        /// <summary>
        /// 页面加载
        /// </summary>
        private void OrganInfoManager_Load(object sender, System.EventArgs e)
        {
            // The toolbar images are set first so the buttons are drawn with their normal-state
            // pictures before any slow service call below.
            InitImage();
            // 防止跨线程访问出错
            Control.CheckForIllegalCrossThreadCalls = false;
            // With automatic column generation off, only the designer columns appear, each filled
            // through its DataPropertyName, so extra properties on OrganAttributes stay hidden.
            dataGridView_Organ.AutoGenerateColumns = false;
            //选中时首先显示选中层的颜色设置为false
            dataGridView_Organ.EnableHeadersVisualStyles = false; 

            // Must run before the first query: GetclientInfo reads combo_type for the filter, and
            // Refresh_dgv maps type IDs to names through the OrganTypeList filled here. Binding
            // combo_type also runs combo_type_SelectedIndexChanged, which fills combo_high and
            // cbb_county.
            InitialCombo();
            // The pager has to be embedded before a query result arrives, because Refresh_dgv
            // pushes page totals into FrmFenYe and page changes come back through its event.
            InitialFenYe();

            // Set before the first query so a failure in Init_ChaXun reports itself with the query
            // function's name in the message.
            FunctionName = "查询";
            // IFShown turns false when InitialCombo failed; the first query is then skipped and
            // OrganInfoManager_Shown tells the user instead.
            if (IFShown)
            {
                if (FunctionName == "查询") { Init_ChaXun(); }
            }
        }

        #endregion

        #region 页面初始化方法

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch is set on every button so each image fills its box at whatever size the
            // designer gave it.
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chaxun.BackgroundImageLayout = ImageLayout.Stretch;
            pic_tianjia.BackgroundImageLayout = ImageLayout.Stretch;
            pic_shanchu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_xiazai.BackgroundImageLayout = ImageLayout.Stretch;
            // Images are looked up by name and file type; the same names are used again by
            // pic_MouseLeave to restore the normal look after a hover.
            pictureBox5.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pic_chaxun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-原", "png");
            pic_shanchu.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
            pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-原", "png");
            pic_xiazai.BackgroundImage = ImageHelper.GetImage("下载模板-原", "png");
        }

        /// <summary>
        /// 初始化机构类型
        /// </summary>
        private void InitialCombo()
        {
            // Any exception here, from the call, the JSON parsing or the combo's change handler,
            // is caught below and only marks the form as not initialised.
            try
            {
                string outMessage = string.Empty;
                // Unlike the other service calls in this form, this one sends no credentials or
                // signature.
                outMessage = ServicesAPI.Connect(proxy => proxy.GetOrganType());
                // The marker is searched anywhere in the reply, and Substring then drops the first
                // six characters, so for a reply such as "ERROR:xyz" the user sees "xyz".
                if (outMessage.Contains("ERROR:"))
                {
                    ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                    // Marks the form as failed so Load skips the first query and Shown reports the
                    // failure.
                    IFShown = false;
                    return;
                }
                // An empty or blank reply leaves OrganTypeList as it was, so the combo then holds
                // only the "全部" entry added next.
                if (outMessage.Trim().Length > 0) { OrganTypeList = JsonSerializer.DataContractJsonDeserialize<List<codetable>>(outMessage); }
                // A sentinel entry with ID "-1" stands for all types; GetclientInfo sends no type
                // filter while combo_type shows its text.
                codetable codetable = new codetable
                {
                    CodeID = "-1",
                    CodeName = "全部"
                };
                // Inserted at index 0 so the combo starts on the all-types choice.
                OrganTypeList.Insert(0, codetable);
                // For role r002 only entries whose CodeID is "Code16" remain; this also drops the
                // "-1" sentinel just inserted, so such a user cannot query across all types.
                if (roleid == "r002")
                {
                    OrganTypeList = OrganTypeList.Where(s => s.CodeID == "Code16").ToList();
                }
                // Binding the list selects its first item and runs
                // combo_type_SelectedIndexChanged, which loads the parent list for that type.
                combo_type.DataSource = OrganTypeList;
                // If the r002 filter left the list empty, setting index 0 throws, and the catch
                // below marks the form as not initialised.
                combo_type.SelectedIndex = 0;

            }
            catch (Exception)
            {
                IFShown = false;
            }
        }

        /// <summary>
        /// 更新上级机构
        /// </summary>
        private void combo_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The signature is built from the four plain values and only then encoded, while each
            // value is also encoded on its own for the call.
            string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
            string e_strUserLogin = strUserLogin.EncodeStr();
            string e_strPassword = strPassword.EncodeStr();
            string e_strClientVer = strClientVer.EncodeStr();
            string e_strMac = strMac.EncodeStr();
            // SelectedValue is the CodeID of the chosen type, "-1" for the all-types entry. This
            // handler has no try/catch, so an exception here reaches whoever changed the
            // selection, such as InitialCombo's catch.
            string e_organtypeid = combo_type.SelectedValue.ToString().EncodeStr();

            // Asks the service for the possible parent organisations of the selected type.
            string outMessage = ServicesAPI.Connect(proxy => proxy.GetHighOrgan(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_organtypeid));
            // On an error reply the parent and county pickers keep their previous contents.
            if (outMessage.Contains("ERROR:"))
            {
                ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                List<OrganAttributes>  organ_ResList = new List<OrganAttributes>();
                // A blank reply would make deserialisation fail here rather than give an empty
                // list.
                organ_ResList = JsonSerializer.DataContractJsonDeserialize<List<OrganAttributes>>(outMessage);
                // Placeholder "0"/"请选择" goes first; GetclientInfo refuses an add while combo_high
                // still shows this text.
                OrganAttributes qxFisrt = new OrganAttributes { OrganID = "0", OrganName = "请选择" };
                // Entry "-1"/"—" means no parent; it is only inserted for the school type, and an
                // add with it selected stores HighOrgan "100001".
                OrganAttributes jsFisrt = new OrganAttributes { OrganID = "-1", OrganName = "—" };
                organ_ResList.Insert(0, qxFisrt);
                if (combo_type.Text == "学校")
                    organ_ResList.Insert(1, jsFisrt);
                combo_high.DataSource = organ_ResList;
                // Index 0 selects the "请选择" placeholder after each type change.
                combo_high.SelectedIndex = 0;
                // Only role r001 with the school type gets the county picker, placed 80 pixels
                // right of combo_type: with combo_type at 325 and width 121 the label lands at
                // 526, and with its designer width 35 the combo lands at 563.
                if (roleid == "r001" && combo_type.Text == "学校")
                {
                    lab_county.Left = combo_type.Left + combo_type.Width + 80;
                    cbb_county.Left = lab_county.Left + lab_county.Width + 2;
                    lab_county.Visible = true;
                    cbb_county.Visible = true;
                    // The reply is parsed a second time so cbb_county gets its own list object;
                    // binding both combos to one list would tie their selections together through
                    // a shared binding and would mix the two sets of inserted rows.
                    List<OrganAttributes> organ_ResList1 = JsonSerializer.DataContractJsonDeserialize<List<OrganAttributes>>(outMessage);
                    // A fixed entry for schools under the top organisation is offered as a county
                    // choice, after the same "请选择" object used in combo_high.
                    OrganAttributes qxFisrt1 = new OrganAttributes { OrganID = "Org100001", OrganName = "-（局属学校）" };
                    organ_ResList1.Insert(0, qxFisrt);
                    // Resulting order in cbb_county is placeholder "0", the fixed entry, then the
                    // service's rows; choosing the placeholder sends "0" as the HighOrgan filter.
                    organ_ResList1.Insert(1, qxFisrt1);
                    cbb_county.DataSource = organ_ResList1;
                    cbb_county.SelectedIndex = 0;
                }
                else
                {
                    // Hiding the county picker also drops it from the query filter, since
                    // GetclientInfo only reads it while visible.
                    lab_county.Visible = false;
                    cbb_county.Visible = false;
                }
            }
        }

        #endregion

        #region INFO

        /// <summary>
        /// 初始化翻页控件
        /// </summary>
        private void InitialFenYe()
        {
            // The pager is a form hosted as a child control, which needs no border and TopLevel
            // false; a top-level form cannot be added to a Controls collection.
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            // The pager takes the size of panel_FenYe, 1052 by 25 in the designer.
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            // Each page change in the pager calls Refresh_PageDevice with the chosen page number.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            // A non-top-level form stays invisible until Show is called.
            FrmFenYe.Show();
        }
        /// <summary>
        /// 新增,修改,导入, 下载模板
        /// </summary>
        private void AjustUI(string Func)
        {
            // Recorded so btn_true_Click and the error messages know which function is active.
            FunctionName = Func;
            switch (Func)
            {
                case "修改":
                    // Needs a current row; the ID is read from its OrganID cell and handed to the
                    // edit dialog.
                    string orid = dataGridView_Organ.CurrentRow.Cells["OrganID"].Value.ToString();
                    MessageHelper.Organ_AddBox("修改机构信息", "修改机构信息",orid, GetLocationEvent(), GetSizeEvent(), this);
                    break;
                case "新增":
                    // The dialog returns "取消" on cancel; any other result is treated as the
                    // service's JSON page reply and bound as page 1 without the success prompt.
                    string RESULT= MessageHelper.Organ_AddBox("新增机构信息", "新增机构信息", "-1", GetLocationEvent(), GetSizeEvent(), this);
                    if (RESULT != "取消")
                    {
                        Refresh_dgv(RESULT, 1, false);
                    }
                    break;
                case "导入":
                    // The returned path, or "Cancel", is kept in the field for GetclientInfo and
                    // btn_true_Click to check.
                    path = MessageHelper.DownloadBoxShow("导入机构信息", GetLocationEvent(), GetSizeEvent(), this);     
                    break;
                case "下载模板":
                    // For the template the path is a folder; btn_true_Click appends a backslash
                    // and the template file name.
                    path = MessageHelper.DownloadBoxShow("下载模板", GetLocationEvent(), GetSizeEvent(), this);
                    break;
            }
        }

        /// <summary>
        /// 获取客户数据
        /// </summary>
        /// <returns></returns>
        private bool GetclientInfo(string Func)
        {
            // Stays false unless the branch for Func finishes its checks; each failed check shows
            // a prompt and leaves by break, except a cancelled import, which is silent.
            bool IFRight = false;
            switch (Func)
            {
                case "查询":

                    // A new filter object each time clears earlier criteria, and only fields the
                    // user filled in are set, so empty fields do not narrow the query.
                    organization_ChaXun = new OrganAttributes();
                    if (text_name.Text.Trim() != "")
                    {
                        // The name filter is the trimmed text box content; for example "二中" with
                        // type "全部" sends only OrganName.
                        organization_ChaXun.OrganName = (text_name.Text.Trim());
                    }
                    // Compared by display text: "全部" means no type filter, any other choice sends
                    // its CodeID.
                    if (combo_type.Text != "全部")
                    {
                        organization_ChaXun.OrganTypeID = (combo_type.SelectedValue.ToString());
                    }
                    // The county filter is sent as HighOrgan only while the county picker is
                    // visible, that is for role r001 with the school type.
                    if(cbb_county.Visible)
                    {
                        organization_ChaXun.HighOrgan = (cbb_county.SelectedValue.ToString());
                    }
                    IFRight = true;
                    break;
                case "新增":
                    // The add reads its name from the search text box, trimmed.
                    string organ_ResList = text_name.Text.Trim();

                    if (organ_ResList.IsNullOrEmpty())
                    {
                        ShowTiShi("请输入机构名称", "2");
                        break;
                    }
                    // At most 128 characters after trimming; a 128-character name passes, 129 is
                    // refused.
                    if (organ_ResList.Length > 128)
                    {
                        ShowTiShi("机构名称长度不超过128位", "2");
                        break;
                    }
                    if (combo_type.Text == "请选择")
                    {
                        ShowTiShi("请选择机构类型", "2");
                        break;
                    }
                    if (combo_high.Text == "请选择")
                    {
                        ShowTiShi("请选择上级机构", "2");
                        break;
                    }
                    // The no-parent entry "—" is only accepted together with the school type.
                    if (combo_high.Text == "—" && combo_type.Text != "学校")
                    {
                        ShowTiShi("仅局属学校可以不选择上级机构", "2");
                        break;
                     
                    }

                    // organization_XinZeng is a field reused between adds; all three fields are
                    // overwritten below, so nothing carries over.
                    IFRight = true;
                    organization_XinZeng.OrganName = organ_ResList;
                    organization_XinZeng.OrganTypeID = combo_type.SelectedValue.ToString();
                    if (combo_high.Text != "—")
                    {
                        organization_XinZeng.HighOrgan = combo_high.SelectedValue.ToString();
                    }
                    else {
                        // The no-parent choice is stored as HighOrgan "100001".
                        organization_XinZeng.HighOrgan = "100001";
                    }
                    break;
                case "修改":
                    // These counts use the grid's row selection, while the ID below comes from the
                    // checkbox tags, so the two need not be the same row.
                    if (dataGridView_Organ.SelectedRows.Count == 0)
                    {
                        ShowTiShi("请选择需要修改的记录", "2");
                        break;
                    }
                    if (dataGridView_Organ.SelectedRows.Count > 1)
                    {
                        ShowTiShi("请选择一条记录进行修改", "2");
                        break;
                    }
                    if (text_name.Text.Trim().IsNullOrEmpty())
                    {
                        ShowTiShi("请输入机构名称", "2");
                        break;
                    }
                    if (text_name.Text.Trim().Length > 128)
                    {
                        ShowTiShi("机构名称长度不超过128位", "2");
                        break;
                    }
                    IFRight = true;
                    // Every row is scanned and each checked row overwrites the ID, so the last
                    // checked row wins: with rows 2 and 5 checked, row 5's OrganID is edited.
                    foreach (DataGridViewRow item in dataGridView_Organ.Rows)
                    {
                        if (item.Cells["choose"].Tag != null && item.Cells["choose"].Tag.ToString() == "Checked")
                        {
                            organization_XiuGai.OrganID = item.Cells["OrganID"].Value.ToString();
                        }
                    }
                    // The new name comes from the search text box, trimmed.
                    organization_XiuGai.OrganName = text_name.Text.Trim();
                    break;
                case "删除":
                    // Cleared first so IDs from an earlier delete are not sent again.
                    ShanChuLsit.Clear();
                    foreach (DataGridViewRow item in dataGridView_Organ.Rows)
                    {
                        // Column 0 is the checkbox column; a row never clicked has a null Tag and
                        // counts as unchecked.
                        if (item.Cells[0].Tag != null)
                        {
                            if (item.Cells[0].Tag.ToString() == "Checked")
                            {
                                ShanChuLsit.Add(item.Cells["OrganID"].Value.ToString());
                            }
                        }
                    }
                    // Nothing is sent when no row is checked; the user is prompted instead.
                    if (ShanChuLsit.Count() == 0)
                    {
                        ShowTiShi("请选择需要删除的记录", "2");
                    }
                    else
                    {
                        IFRight = true;
                    }
                    break;
                case "导入":
                    // An empty path means no file was chosen in the import dialog.
                    if (path.IsNullOrEmpty())
                    {
                        ShowTiShi("请选择导入文件", "2");
                        break;
                    }
                    else if (path == "Cancel")
                    {
                        // "Cancel" is the dialog's cancel result and ends the import with no
                        // prompt.
                        IFRight = false;
                    }
                    else if (!File.Exists(path.Trim()))
                    {
                        ShowTiShi("选择的文件不存在", "2");
                    }
                    else if (File.Exists(path.Trim()))
                    {
                        try
                        {
                            // Opening the file for reading, then closing it at once, checks it can
                            // be read before upload; if another process holds it open for writing,
                            // the open throws IOException and the user is asked to close it.
                            using (new FileStream(path, FileMode.Open, FileAccess.Read)) { IFRight = true; }
                        }
                        catch (IOException)
                        {
                            ShowTiShi("文件处于打开状态，请关闭后重试", "2");
                        }
                    }
                    else
                    {
                        IFRight = true;
                    }
                    break;
                case "下载模板":
                    // Only emptiness is checked here; a "Cancel" path passes and btn_true_Click
                    // returns early for it.
                    if (path.IsNullOrEmpty())
                    {
                        ShowTiShi("请选择保存路径", "2");
                    }
                    else { IFRight = true; }
                    break;
            }
            return IFRight;
        }

        /// <summary>
        /// 功能切换
        /// </summary>
        private void SelectFunction(object sender, EventArgs e)
        {
            // Each toolbar picture box carries its function name in Tag, for example "查询" or "导入",
            // so one handler serves all of them.
            PictureBox pic = (PictureBox)sender;
            FunctionName = pic.Tag.ToString();
            AjustUI(FunctionName);
            // Add is left out because its dialog and grid refresh are done entirely inside
            // AjustUI.
            if (FunctionName == "查询" || FunctionName == "删除" || FunctionName == "下载模板" || FunctionName == "导入")
            {
                // Runs the confirm step with no sender or event data; btn_true_Click works only
                // from FunctionName.
                btn_true_Click(null, null);
            }
        }

        /// <summary>
        /// 确认信息
        /// </summary>
        private void btn_true_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless GetclientInfo accepts the input for the current function and
            // has filled the matching payload fields.
            if (GetclientInfo(FunctionName))
            {
                string outMessage = string.Empty;
                // The page size is read again from Global.Items on every call, defaulting to 100,
                // and this local hides the field of the same name.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                // Every operation here asks for page 1, so the grid returns to the first page
                // after each one.
                int pageIndex = 1;
                string str_ChaXun = string.Empty;
                string str_XiuGai = string.Empty;
                string str_XinZeng = string.Empty;
                string str_ShangChu = string.Empty;
                switch (FunctionName)
                {
                    case "查询":
                        try
                        {
                            str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                            string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                            string e_strUserLogin = strUserLogin.EncodeStr();
                            string e_strPassword = strPassword.EncodeStr();
                            string e_strClientVer = strClientVer.EncodeStr();
                            string e_strMac = strMac.EncodeStr();
                            string e_str_ChaXun = str_ChaXun.EncodeStr();
                            string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                            string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                            // Sends the filter, page size and page number; the reply is one page
                            // of rows, each carrying the page and row totals.
                            outMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Organ(
                                e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                            if (outMessage.Contains("ERROR:"))
                            {
                                ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                // IFShow true adds the "查询成功" prompt after a non-empty result.
                                Refresh_dgv(outMessage, pageIndex, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception whose message matches the channel-closed text is
                            // reported as a timeout; anything else gets a generic failure message
                            // with the function name.
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                    case "修改":
                        try
                        {
                            // The current filter goes with the change so the reply is page 1 of
                            // the refreshed query.
                            str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                            str_XiuGai = JsonSerializer.DataContractJsonSerialize(organization_XiuGai);
                            string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                            string e_strUserLogin = strUserLogin.EncodeStr();
                            string e_strPassword = strPassword.EncodeStr();
                            string e_strClientVer = strClientVer.EncodeStr();
                            string e_strMac = strMac.EncodeStr();
                            string e_str_XiuGai = str_XiuGai.EncodeStr();
                            string e_str_ChaXun = str_ChaXun.EncodeStr();
                            string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                            string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                            // The edit payload holds the ID of the last checked row and the new
                            // name.
                            outMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_Organ(
                                e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_XiuGai, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                            if (outMessage.Contains("ERROR:"))
                            {
                                ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                Refresh_dgv(outMessage, pageIndex, false);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                    case "新增":
                        try
                        {
                            // As with edit, the current filter is sent so the reply already holds
                            // the refreshed page.
                            str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                            str_XinZeng = JsonSerializer.DataContractJsonSerialize(organization_XinZeng);
                            string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                            string e_strUserLogin = strUserLogin.EncodeStr();
                            string e_strPassword = strPassword.EncodeStr();
                            string e_strClientVer = strClientVer.EncodeStr();
                            string e_strMac = strMac.EncodeStr();
                            string e_str_XinZeng = str_XinZeng.EncodeStr();
                            string e_str_ChaXun = str_ChaXun.EncodeStr();
                            string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                            string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                            outMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Organ(
                                e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_XinZeng, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                            if (outMessage.Contains("ERROR:"))
                            {
                                ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                Refresh_dgv(outMessage, pageIndex, false);

                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                    case "删除":
                        try
                        {
                            // The delete waits for confirmation; Cancel returns before anything is
                            // sent.
                            DialogResult result_sc = MessageHelper.BoxShow("机构管理|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
                            if (result_sc == DialogResult.Cancel) { return; }
                            str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                            // The checked IDs go as a JSON array of strings.
                            str_ShangChu = JsonSerializer.DataContractJsonSerialize(ShanChuLsit);
                            string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                            string e_strUserLogin = strUserLogin.EncodeStr();
                            string e_strPassword = strPassword.EncodeStr();
                            string e_strClientVer = strClientVer.EncodeStr();
                            string e_strMac = strMac.EncodeStr();
                            string e_str_ShanChu = str_ShangChu.EncodeStr();
                            string e_str_ChaXun = str_ChaXun.EncodeStr();
                            string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                            string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                            outMessage = ServicesAPI.Connect(proxy => proxy.ShanChu_Organ(
                                e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ShanChu, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                            if (outMessage.Contains("ERROR:"))
                            {
                                ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                            }
                            else
                            {
                                // The success prompt comes first; Refresh_dgv may then add a
                                // no-result prompt when the refreshed page is empty.
                                ShowTiShi("删除成功", "1");
                                Refresh_dgv(outMessage, pageIndex, false);
                            }
                        }
                        catch (Exception ex)
                        { 
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                    case "导入":
                        try
                        {
                            // ProcessOperator runs Upload_DoWork with a progress message and then
                            // calls Upload_WorkerCompleted, which may start the save step.
                            ProcessOperator po = new ProcessOperator();
                            po.MessageInfo = "正在上传文件。。。。";
                            po.BackgroundWork = Upload_DoWork;
                            po.BackgroundWorkerCompleted += Upload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileLocalPath = path;
                            // Reset, so a failed import is not taken for an earlier successful one.
                            IFSuccess = false;
                            // IFSuccess is read right after Start returns, so the grid refresh
                            // below only happens if Start has already run the upload, the save and
                            // UploadSave_WorkerCompleted, which sets the flag.
                            po.Start(fileViewModel);
                            if (IFSuccess)
                            {
                                // The refresh after import uses an empty filter, listing all
                                // organisations; organization_ChaXun is left unchanged, so later
                                // paging still uses the previous filter.
                                str_ChaXun = JsonSerializer.DataContractJsonSerialize(new OrganAttributes());
                                string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                                string e_strUserLogin = strUserLogin.EncodeStr();
                                string e_strPassword = strPassword.EncodeStr();
                                string e_strClientVer = strClientVer.EncodeStr();
                                string e_strMac = strMac.EncodeStr();
                                string e_str_ChaXun = str_ChaXun.EncodeStr();
                                string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                                string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                                outMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Organ(
                                     e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                                if (outMessage.Contains("ERROR:"))
                                {
                                    ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                                }
                                else
                                {
                                    Refresh_dgv(outMessage, pageIndex, false);
                                    // The success prompt appears only after the refreshed page has
                                    // been bound.
                                    ShowTiShi("导入成功", "1");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                    case "下载模板":
                        try
                        {
                            // A cancelled folder dialog ends the download quietly.
                            if (path == "Cancel") { return; }
                            ProcessOperator PO = new ProcessOperator();
                            PO.MessageInfo = "正在下载文件。。。。";
                            PO.BackgroundWork = new Action<FileViewModel>(Download_DoWork);
                            PO.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                            FileViewModel fileViewModel = new FileViewModel();
                            // The folder gets a trailing backslash and the file name is passed
                            // separately, so the download code gets the folder and the name apart.
                            fileViewModel.FileLocalPath = path + "\\";
                            fileViewModel.FileName = "机构信息导入模板.xlsx";//模板文件名
                            PO.Start(fileViewModel);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                        }
                        break;
                }
            }
        }

        #endregion

        #region Upload&Download

        #region Upload
        /// <summary>
        /// Reset and filled inside Upload_DoWork so it always has exactly one handler, the current
        /// upload form's UploadEvent.
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;

        // 上传
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            // The upload only runs when no upload or download form is open; the same field is
            // shared with Download_DoWork, and while it is set this call does nothing.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                // Setting the event to null first drops handlers of earlier, closed forms, so the
                // upload is sent only once.
                BlockUploadDelegateEvent = null;
                this.BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);
                frmFileUpAndDown.Show();

                // The upload runs inside this call; the form is closed and the field cleared right
                // after, so the next transfer builds a new form.
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        // 上传文件完成
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // A background exception skips the state checks and shows a generic upload failure.
            if (e.BackGroundException == null)// 后台任务无异常
            {
                // The file state is compared with entries of Global.ARRAY_FILESTATE: entry 3 leads
                // to showing the error text, entry 2 to the save step, and any other state to no
                // message.
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    // Only error text containing the marker is shown, with its first six
                    // characters dropped.
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    // A second ProcessOperator saves the uploaded file's data on the server and
                    // then calls UploadSave_WorkerCompleted.
                    ProcessOperator po = new ProcessOperator();
                    po.MessageInfo = "正在保存数据。。。。";
                    po.BackgroundWork = UploadSave_DoWork;
                    po.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    po.Start(e.FileViewModel);
                }
            } 
            else
            {
                ShowTiShi("文件上传失败", "3");              
            }  
        }

        // 保存数据
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // Takes the server-side name, path and extension from the upload result;
            // organization_DaoRu is a reused field, so these three values replace the previous
            // import's.
            organization_DaoRu.strFileName = fileViewModel.FileName;
            organization_DaoRu.strFileServerPath = fileViewModel.FileServerPath;
            organization_DaoRu.strFileExtension = fileViewModel.FileExtension;

            try
            {
                // Page size as elsewhere: from Global.Items, 100 if missing.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                // The current filter is sent along with the import payload, as in the edit, add
                // and delete calls.
                string str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                string str_DaoRu = JsonSerializer.DataContractJsonSerialize(organization_DaoRu);
                string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                string e_strUserLogin = strUserLogin.EncodeStr();
                string e_strPassword = strPassword.EncodeStr();
                string e_strClientVer = strClientVer.EncodeStr();
                string e_strMac = strMac.EncodeStr();
                string e_strattribute = str_DaoRu.EncodeStr();
                string e_str_ChaXun = str_ChaXun.EncodeStr();
                string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                // Asks the service to load the uploaded file's rows into the organisation data.
                string outMessage = ServicesAPI.Connect(proxy => proxy.DaoRu_Organ(
                    e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, 
                    e_strattribute, e_str_ChaXun, e_maxQueryNum, e_pageIndex));

                // The reply is handed to every open Main form through FormReturnEvent, which is
                // reset first so each Main form gets it once.
                foreach (Form form in Application.OpenForms)
                {
                    if (form is Main)
                    {
                        // Only the two file states handled in Upload_WorkerCompleted pass the
                        // reply on.
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            FormReturnEvent = null;
                            FormReturnEvent += ((Main)form).ReturnResultEvent;
                            FormReturnEvent(outMessage);
                        }
                    }
                }
            } 
            catch (Exception ex)
            {
                // Failures here are reported directly rather than through the completion handler.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi("数据保存失败", "3"); }
            }
        }

        // 保存文件完成
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)// 后台任务无异常
            {
                // A result with the error marker shows the text after the first six characters and
                // leaves IFSuccess unchanged.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else
                {
                    // Any non-null result without the marker counts as success; a null result
                    // leaves IFSuccess false, and btn_true_Click resets it before each import.
                    if (e.ResultInfo != null)
                        IFSuccess = true;
                }
            }
            else
            {
                ShowTiShi("数据保存失败", "3");
            }
        }

        #endregion

        #region Download

        /// <summary>
        /// Filled in Download_DoWork with exactly one handler, the current download form's
        /// DownloadEvent.
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;

        // 下载
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Shares frmFileUpAndDown with Upload_DoWork, so while an upload form is open this
            // call does nothing.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                this.DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);

                // Here the download runs before the form is shown, and the form is closed straight
                // after.
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        // 下载完成
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)// 后台任务无异常
            {
                // Error text containing the marker is shown without its first six characters;
                // otherwise the download counts as successful.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    ShowTiShi("文件下载成功", "1");
                } 
            }
            else
            {
                // After a background exception a message appears only if ErrorInfo carries the
                // marker; otherwise nothing is shown.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }

        #endregion

        #endregion

        #region 查询数据

        /// <summary>
        /// 初始加载查询
        /// </summary>
        private void Init_ChaXun()
        {
            // Same request as the query in btn_true_Click, but the reply goes to Refresh_dgv_Init,
            // which shows no success or no-result prompt on first load.
            if (GetclientInfo("查询"))
            {
                string outMessage = string.Empty;
                // Page size from Global.Items, 100 if missing.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;
                string str_ChaXun = string.Empty;
                
                try
                {
                    str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                    string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                    string e_strUserLogin = strUserLogin.EncodeStr();
                    string e_strPassword = strPassword.EncodeStr();
                    string e_strClientVer = strClientVer.EncodeStr();
                    string e_strMac = strMac.EncodeStr();
                    string e_str_ChaXun = str_ChaXun.EncodeStr();
                    string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                    string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                    outMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Organ(
                        e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                    if (outMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(outMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        // The true argument has no effect, because Refresh_dgv_Init never reads
                        // its IFShow parameter.
                        Refresh_dgv_Init(outMessage, pageIndex, true);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
                }
            }           
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void Refresh_dgv(string message, int pageIndex, bool IFShow = false)
        {
            try
            {
                // A new DataSource builds new rows with no checkbox tags, so the select-all header
                // and flag are reset to match.
                dataGridView_Organ.Columns["choose"].HeaderText = "全部选择";
                IFAllSelect = false;
                List<OrganAttributes> school_CXList = new List<OrganAttributes>();
                // A null reply leaves the grid and pager as they were, after the header reset
                // above.
                if (message == null)
                {
                    return;
                }
                // Whitespace and then null characters are trimmed from both ends, so a reply such
                // as "[...]\0\0" parses and a reply of only nulls counts as empty.
                if (message.Trim().Trim('\0').Length > 0)
                {
                    school_CXList = JsonSerializer.DataContractJsonDeserialize<List<OrganAttributes>>(message.Trim().Trim('\0'));
                    if (school_CXList.Count() > 0)
                    {
                        // Totals come from the first row, since every row carries the page count
                        // and record count; a missing value makes .Value throw, which ends in the
                        // generic failure message.
                        int pageCount = school_CXList.FirstOrDefault().PageCount.Value;
                        int dateCount = school_CXList.FirstOrDefault().DateCount.Value;
                        FrmFenYe.GetTotalPage(pageCount);
                        FrmFenYe.GetTotalCount(dateCount);
                        // Page -1 means the last page: with pageCount 7 the pager moves to page 7;
                        // any other value is shown as given.
                        if (pageIndex == -1)
                            FrmFenYe.GetNowPage(pageCount);
                        else
                            FrmFenYe.GetNowPage(pageIndex);
                        foreach (var item in school_CXList)
                        {
                            // Each row's type ID is looked up in OrganTypeList to fill the type
                            // name; IDs not in the list, such as those filtered out for role r002,
                            // keep the name sent by the service.
                            codetable codetable = OrganTypeList.Where(s => s.CodeID == item.OrganTypeID.ToString()).FirstOrDefault();
                            if (codetable != null)
                            {
                                item.OrganType = codetable.CodeName;
                            }
                        }
                        // Selection is cleared after binding so no row starts out selected, which
                        // keeps SelectedRows empty until the user clicks.
                        dataGridView_Organ.DataSource = school_CXList;
                        dataGridView_Organ.ClearSelection();
                        if (IFShow)
                        { ShowTiShi("查询成功", "1"); }
                    }
                    else
                    {
                        // An empty list clears the rows, and page 0 shows that there is no current
                        // page; the totals are not updated in this case.
                        dataGridView_Organ.DataSource = new List<organization>();
                        FrmFenYe.GetNowPage(0);
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }
                else
                {
                    dataGridView_Organ.DataSource = new List<organization>();
                    FrmFenYe.GetNowPage(0);
                    ShowTiShi("没有符合条件的查询结果", "2");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
            }
           
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void Refresh_dgv_Init(string message, int pageIndex, bool IFShow = false)
        {
            try
            {
                // Same parsing and binding as Refresh_dgv, without resetting the select-all header
                // and without any success or no-result prompt.
                List<OrganAttributes> school_CXList = new List<OrganAttributes>();
                if (message == null)
                {
                    return;
                }
                if (message.Trim().Trim('\0').Length > 0)
                {
                    school_CXList = JsonSerializer.DataContractJsonDeserialize<List<OrganAttributes>>(message.Trim().Trim('\0'));
                    if (school_CXList.Count() > 0)
                    {
                        // Totals are read from the first row, as in Refresh_dgv.
                        int pageCount = school_CXList.FirstOrDefault().PageCount.Value;
                        int dateCount = school_CXList.FirstOrDefault().DateCount.Value;
                        FrmFenYe.GetTotalPage(pageCount);
                        FrmFenYe.GetTotalCount(dateCount);
                        if (pageIndex == -1)
                            FrmFenYe.GetNowPage(pageCount);
                        else
                            FrmFenYe.GetNowPage(pageIndex);
                        foreach (var item in school_CXList)
                        {
                            // The same type ID to name mapping as in Refresh_dgv.
                            codetable codetable = OrganTypeList.Where(s => s.CodeID == item.OrganTypeID.ToString()).FirstOrDefault();
                            if (codetable != null)
                            {
                                item.OrganType = codetable.CodeName;
                            }
                        }
                        dataGridView_Organ.DataSource = school_CXList;
                        dataGridView_Organ.ClearSelection();
                    }
                    else
                    {
                        // An empty result only clears the grid and sets the pager to page 0.
                        dataGridView_Organ.DataSource = new List<organization>();
                        FrmFenYe.GetNowPage(0);
                    }
                }
                else
                {
                    dataGridView_Organ.DataSource = new List<organization>();
                    FrmFenYe.GetNowPage(0);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi(FunctionName + "失败,请稍后重试", "3"); }
            }
        }

        #endregion

        /// <summary>
        /// 换页查询
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            // Called by the pager with the page the user picked.
            try
            {
                // Paging reuses the filter saved by the last query, not the current text box:
                // after querying "二中", typing "一中" and going to page 2 still shows "二中" results.
                string str_ChaXun = JsonSerializer.DataContractJsonSerialize(organization_ChaXun);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                // The page asked for is also the page the pager is set to in Refresh_dgv.
                int pageIndex = number;
                string outMessage = string.Empty;
                string e_strSign = ((JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac))).EncodeStr();
                string e_strUserLogin = strUserLogin.EncodeStr();
                string e_strPassword = strPassword.EncodeStr();
                string e_strClientVer = strClientVer.EncodeStr();
                string e_strMac = strMac.EncodeStr();
                string e_strattributes = str_ChaXun.EncodeStr();
                string e_maxQueryNum = (maxQueryNum.ToString()).EncodeStr();
                string e_pageIndex = (pageIndex.ToString()).EncodeStr();
                outMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Organ(
                    e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
                if (outMessage.Contains("ERROR:"))
                {
                    // Error text gets the page-change prefix before the service message.
                    ShowTiShi("跳转页面失败，请切换页面重试\n" + outMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // No success prompt on page changes.
                Refresh_dgv(outMessage, pageIndex, false);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi("跳转页面失败，请切换功能页后重试", "3"); }
            }

        }

        #region 界面的通用方法

        /// <summary>
        /// 界面显示
        /// </summary>
        private void OrganInfoManager_Shown(object sender, EventArgs e)
        {
            // IFShown turns false only in InitialCombo, when loading types failed.
            if (!IFShown)
            {
                string str = "页面初始化失败，请切换功能页后重试";
                ShowTiShi(str, "3");
            }
        }

        /// <summary>
        /// 页面关闭
        /// </summary>
        private void OrganInfoManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// 弹出框
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The message box title carries the kind of message after "|": in this form "1" goes
            // with success, "2" with input prompts and "3" with service errors. GetLocationEvent
            // and GetSizeEvent are invoked directly, so both must have subscribers.
            MessageHelper.BoxShow("机构管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        /// <summary>
        /// 鼠标移动显示文字
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            // The sender's control name picks the hover image; it is reloaded on every mouse move
            // over the box.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "pic_chaxun":
                    pic_chaxun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
                    break;
                case "pic_tianjia":
                    pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-悬停点击", "png");
                    break;
                case "pic_shanchu":
                    pic_shanchu.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
                    break;
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-悬停点击", "png");
                    break;
                case "pic_xiazai":
                    pic_xiazai.BackgroundImage = ImageHelper.GetImage("下载模板-悬停点击", "png");
                    break;
            }
        }

        /// <summary>
        /// 鼠标离开按钮
        /// </summary>
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same normal-state images that InitImage set.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "pic_chaxun":
                    pic_chaxun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
                    break;
                case "pic_tianjia":
                    pic_tianjia.BackgroundImage = ImageHelper.GetImage("添加信息-原", "png");
                    break;
                case "pic_shanchu":
                    pic_shanchu.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
                    break;
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("导入-原", "png");
                    break;
                case "pic_xiazai":
                    pic_xiazai.BackgroundImage = ImageHelper.GetImage("下载模板-原", "png");
                    break;
            }
        }

        /// <summary>
        /// dgv选中
        /// </summary>
        private void dataGridView_Organ_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is the header row, handled further down.
                if (e.RowIndex >= 0)
                {
                    // Column 0 is the frozen checkbox column.
                    if (e.ColumnIndex == 0)
                    {
                        // A never-clicked cell has no Tag; it is treated as unchecked so the first
                        // click checks it.
                        if (dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                        {
                            dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                        string tag = dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        if (tag == "NoChecked")
                        {
                            // The image only shows the state; the Tag string is what GetclientInfo
                            // reads for edit and delete.
                            dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (tag == "Checked")
                        {
                            dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                            dataGridView_Organ.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                    }
                    // Runs after any click in a data row, so unchecking the last checked row
                    // resets the header to "全部选择".
                    IFAllSelectState();
                    if (dataGridView_Organ.Columns[e.ColumnIndex].Name == "operate")
                    {
                        // The row whose name equals this fixed city name cannot be edited.
                        if (dataGridView_Organ.Rows[e.RowIndex].Cells["OrganName"].Value.ToString() == "青岛市")
                        {
                            ShowTiShi("市信息不能修改","2");
                        } else {
                            // The second argument packs "OrganID|OrganName", for example "X|Y" for
                            // a row with ID X and name Y, and "-1" goes as the third argument.
                            string RESULT = MessageHelper.Organ_AddBox("修改机构信息", dataGridView_Organ.Rows[e.RowIndex].Cells["OrganID"].Value.ToString() + "|" + dataGridView_Organ.Rows[e.RowIndex].Cells["OrganName"].Value.ToString(), "-1", GetLocationEvent(), GetSizeEvent(), this);

                            if (RESULT != "取消")
                            {
                                // As with add, any result other than "取消" is parsed as a page
                                // reply and bound as page 1 without a prompt.
                                Refresh_dgv(RESULT, 1, false);
                            }
                        }
                    }

                }
                if (e.RowIndex == -1){
                    if( e.ColumnIndex == 0)
                    {
                        // Each header click flips the flag, then every row's checkbox is set to
                        // match.
                        IFAllSelect = !IFAllSelect;
                        // The header text is set inside the loop, so with no rows the flag still
                        // flips but the header text stays as it was.
                        for (int i = 0; i < this.dataGridView_Organ.RowCount; i++)
                        {
                            if (IFAllSelect == true)
                            {
                                dataGridView_Organ.Rows[i].Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                                dataGridView_Organ.Rows[i].Cells[0].Tag = "Checked";
                                dataGridView_Organ.Columns["choose"].HeaderText = "取消全选";

                            }
                            else
                            {
                                dataGridView_Organ.Rows[i].Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                                dataGridView_Organ.Rows[i].Cells[0].Tag = "NoChecked";
                                dataGridView_Organ.Columns["choose"].HeaderText = "全部选择";
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a null cell value in the edit branch, end in a generic message
                // or the timeout message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭")) { ShowTiShi("连接超时，请切换页面后重试", "3"); } else { ShowTiShi("操作失败,请稍后重试", "3"); }
            }
        }

        /// <summary>
        /// 是否全部选择
        /// </summary>
        private void IFAllSelectState()
        {
            // A "是"/"否" string records whether any row is checked; the loop stops at the first
            // checked row.
            string IFHasChecked = "否";
            foreach (DataGridViewRow item in dataGridView_Organ.Rows)
            {
                if (item.Cells[0].Tag != null)
                {
                    if (item.Cells[0].Tag.ToString() == "Checked")
                    {
                        IFHasChecked = "是";
                        break;
                    }
                }
            }
            // Only resets when nothing is checked; checking every row by hand does not change the
            // flag or header to "取消全选".
            if (IFHasChecked == "否")
            {
                IFAllSelect = false;
                dataGridView_Organ.Columns["choose"].HeaderText = "全部选择";
            }
        }

        #endregion

        #region 界面的展示

        /// <summary>
        /// 窗体合成绘制，减少闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style bit is ORed in so the styles the base class sets are kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// 序号
        /// </summary>
        private void dataGridView_Organ_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The number is written only when it differs, because setting a cell value causes
            // another repaint and an unconditional write would keep repainting. Row index 0 shows
            // 1, and numbering restarts at 1 on every page.
            if (!object.Equals(dataGridView_Organ.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dataGridView_Organ.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Centres the checkbox image in each painted row.
            dataGridView_Organ.Rows[e.RowIndex].Cells["choose"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 心跳计时器
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        } 
        #endregion
    }
}
