/*
 * Queries school activation status from a remote service, shows it in a paged grid, and exports or
 * imports data through background file transfers. On load it encodes the session credentials once,
 * fills the city, county and school combos from one organization list filtered by role, and embeds
 * a pager form; nothing is queried until the query button is clicked. A click copies the filters
 * into ChaXunAttributes and asks for page 1; the pager and the export later reuse that copy, so
 * they follow the last query rather than the current combo values. Service results are strings
 * that signal failure by containing "ERROR:". File work runs through ProcessOperator, where each
 * DoWork method drives a temporary FileUpAndDown form or hands a server result to an open Main
 * form, and each WorkerCompleted method reports the outcome or starts the next step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ServiceModel;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using AlviLio;
using AlneDor.Helper;
using Inbar.Core.Json;
using FenrotiaSystemModel.Model;

namespace Fenrotia
{
    public partial class SchoolActivatedState : Form
    {
        #region
        /// <summary>
        /// Binds to the user32 HideCaret function, which takes the handle of the window that owns
        /// the caret.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Binds to the user32 ShowCaret function, the counterpart of HideCaret for the same window
        /// handle.
        /// </summary>
        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);
        #endregion

        #region
        /// <summary>
        /// The host supplies the position and size that ShowTiShi and the import and export dialogs
        /// are placed against. Both events are invoked directly with no null check, so the host
        /// must subscribe them before any message or dialog can appear.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;

        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;
        #endregion

        #region
        /// <summary>
        /// Carries a raw server result string from the background save and export work to the Main
        /// form's ReturnResultEvent handler.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;
        #endregion

        #region/构造函数/
        public SchoolActivatedState()
        {
            // Builds every designer control; the field initializers below have already run by this
            // point.
            InitializeComponent();
        }
        #endregion

        #region/私有变量/

        /// <summary>
        /// Session values are copied from Global.Items once, when the form instance is created, so
        /// later changes in Global.Items are not seen here. Each one falls back to an empty string
        /// when its key check fails.
        /// </summary>
        string strRole = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["RoleID"].ToString();
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// Compared against "r001", "r002" and "r007" to choose the combo contents, the layout and
        /// the import path.
        /// </summary>
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        

        List<classes> ComboList = new List<classes>();
        /// <summary>
        /// Query conditions from the last successful query click. GetclientInfo replaces the whole
        /// object, and Refresh_PageDevice, UploadSave_DoWork and DaoChu_DoWork serialize whatever
        /// it holds at that moment.
        /// </summary>
        SchoolActiveStateAttribute_ChaXun ChaXunAttributes = new SchoolActiveStateAttribute_ChaXun();
        UserAttribute_XuiGai p_Attr_BianJi = new UserAttribute_XuiGai();

        /// <summary>
        /// Encoded credentials, filled in OrganInfoManager_Load and passed to each query, paging
        /// and export call. UploadSave_DoWork declares its own local copies with the same names.
        /// </summary>
        string e_strSign = string.Empty;
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        string e_strClientVer = string.Empty;
        string e_strMac = string.Empty;

        /// <summary>
        /// The full organization list from the service. InitialCombo filters it by OrgTypeID into
        /// the three combos, and cbb_County_SelectedIndexChanged filters it again by HighOrganID.
        /// </summary>
        List<organization> OrganList = new List<organization>();
        #endregion

        #region/载入窗口/
        /// <summary>
        /// Order matters: the credentials are encoded first because every later service call sends
        /// them, and the combos are filled before the pager is embedded. The grid stays empty until
        /// the first query click.
        /// </summary>
        private void OrganInfoManager_Load(object sender, EventArgs e)
        {
            // The sign is computed from the four plain values and only then encoded, so it is not
            // built from the encoded forms below.
            e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
            e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);
            InitImage();
            // This is a static setting, so it turns off the cross-thread check for every control
            // in the process, not just for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // With auto-generation off, only the designer columns appear, and each is matched to
            // the model by its DataPropertyName.
            dgv_Record.AutoGenerateColumns = false;
            dgv_Record.EnableHeadersVisualStyles = false;
            InitialCombo();
            InitialFenYe();
        }
        #endregion

        #region/初始化下拉单/
        /// <summary>
        /// Sets the background images of the decorative bars and the two image buttons; the hover
        /// handlers later swap the button images.
        /// </summary>
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");

            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        /// <summary>
        /// Fetches the organization list and fills the city, county and school combos with
        /// different rules for role "r002" and for the other roles. If the reply contains "ERROR:"
        /// the method stops early. Any exception is swallowed, which leaves every combo that was
        /// not reached unfilled.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                //查询下拉初始数据
                string ChaXunResult = "";
                ChaXunResult = ServicesAPI.Connect(proxy => proxy.ChaXun_CountryName());

                // Contains is used rather than a prefix test, so "ERROR:" anywhere in the reply
                // counts as a failure.
                if (ChaXunResult.Contains("ERROR:"))
                {
                    if (ChaXunResult.Contains("网络异常"))
                    {
                        // Cutting "ERROR:".Length characters assumes the marker sits at the start;
                        // "ERROR:网络异常" is shown as "网络异常".
                        ShowTiShi(ChaXunResult.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "3");
                    }
                    return;
                }

                OrganList = new List<organization>();
                OrganList = JsonSerializer.DataContractJsonDeserialize<List<organization>>(ChaXunResult);

                #region
                // Role "r002" sees only its own county (OrganID equal to strOrganID) and the
                // schools under it. There is no 全部 county entry, and
                // cbb_County_SelectedIndexChanged returns at once for this role, so this school
                // list never changes.
                if (roleid == "r002")
                {
                    var citylist = OrganList.Where(s => s.OrgTypeID == "Code14").ToList();
                    cbb_City.DataSource = citylist;
                    // If a filtered list is empty, setting SelectedIndex to 0 throws. The catch
                    // below then ends the method, and the combos after this point stay unset.
                    cbb_City.SelectedIndex = 0;

                    var countylist = OrganList.Where(s => s.OrgTypeID == "Code15" && s.OrganID == strOrganID).ToList();
                    cbb_County.DataSource = countylist;
                    cbb_County.SelectedIndex = 0;

                    var schoollist = OrganList.Where(s => s.OrgTypeID == "Code16" && s.HighOrganID == strOrganID).OrderBy(s => s.OrganName).ToList();
                    // The 全部 placeholder uses OrganID "0", the same value GetclientInfo sends when
                    // a combo has no selection, so the service receives the same value in both
                    // cases.
                    organization schooll = new organization();
                    schooll.OrganID = "0";
                    schooll.OrganName = "全部";
                    schoollist.Insert(0, schooll);

                    cbb_School.DataSource = schoollist;
                    cbb_School.SelectedIndex = 0;
                }
                else
                {
                    var citylist = OrganList.Where(s => s.OrgTypeID == "Code14").ToList();
                    cbb_City.DataSource = citylist;
                    cbb_City.SelectedIndex = 0;

                    // Counties are sorted by name, and then two fixed entries are placed at the
                    // front: 全部 with OrganID "0", and the entry with OrganID "Org100001". The list
                    // therefore reads 全部, that entry, and then the sorted counties.
                    var countylist = OrganList.Where(s => s.OrgTypeID == "Code15").OrderBy(s => s.OrganName).ToList();
                    organization county = new organization();
                    organization county1 = new organization();
                    county.OrganID = "0";
                    county.OrganName = "全部";
                    county1.OrganID = "Org100001";
                    county1.OrganName = "-（局属学校）";
                    countylist.Insert(0, county);
                    countylist.Insert(1, county1);

                    // Binding can raise cbb_County_SelectedIndexChanged. While the selection sits
                    // on 全部 that handler changes nothing, and the school list assigned next
                    // replaces whatever the combo held.
                    cbb_County.DataSource = countylist;
                    cbb_County.SelectedIndex = 0;


                    var schoollist = OrganList.Where(s => s.OrgTypeID == "Code16").OrderBy(s => s.OrganName).ToList();
                    organization schooll = new organization();
                    schooll.OrganID = "0";
                    schooll.OrganName = "全部";
                    schoollist.Insert(0, schooll);

                    cbb_School.DataSource = schoollist;
                    cbb_School.SelectedIndex = 0;
                }

                // Setting cb_selectstyle raises cb_selectstyle_SelectedIndexChanged, which sets
                // cbb_School.SelectedIndex to 0. This line therefore has to come after the school
                // combo is filled.
                cbb_ActiveState.SelectedIndex = 0;
                cb_selectstyle.SelectedIndex = 0;

                // Roles other than "r001" cannot pick a query mode, so the mode stays at index 0
                // (按激活状态). The city, county and school pairs slide 201 px left into the freed
                // space; for example, label1 moves from x 259 to 58 and cbb_City from 281 to 80.
                if (roleid != "r001")
                {
                    lab_selectstyle.Visible = false;
                    cb_selectstyle.Visible = false;

                    label1.Left = label1.Left - 201;
                    cbb_City.Left = cbb_City.Left - 201;

                    label5.Left = label5.Left - 201;
                    cbb_County.Left = cbb_County.Left - 201;

                    label6.Left = label6.Left - 201;
                    cbb_School.Left = cbb_School.Left - 201;

                }


                #endregion

            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region /得到查询条件/
        /// <summary>
        /// Only Func is read. "查询" rebuilds ChaXunAttributes from the current controls and returns
        /// true; every other value returns false and leaves the previous conditions in place.
        /// </summary>
        private bool GetclientInfo(string Func, string GradeName = "", string ClassName = "")
        {
            bool IFSuccess = false;
            switch (Func)
            {
                case "查询":
                    ChaXunAttributes = new SchoolActiveStateAttribute_ChaXun();
                    // A null SelectedValue becomes "0", which matches the 全部 placeholders, so the
                    // service sees "no filter" either way.
                    ChaXunAttributes.CityOrganID = cbb_City.SelectedValue != null ? cbb_City.SelectedValue.ToString() : "0";
                    ChaXunAttributes.CountyOrganID = cbb_County.SelectedValue != null ? cbb_County.SelectedValue.ToString() : "0";
                    ChaXunAttributes.SchoolOrganID = cbb_School.SelectedValue != null ? cbb_School.SelectedValue.ToString() : "0";
                    ChaXunAttributes.SchoolName = txt_SchoolName.Text.Trim();
                    // The state and mode are sent as their display text (for example "已激活" or
                    // "按激活率"), not as indexes, so renaming a combo item changes what the service
                    // receives.
                    ChaXunAttributes.ActiveState= cbb_ActiveState.Text;
                    ChaXunAttributes.selectstyle = cb_selectstyle.Text;
                    
                    IFSuccess = true;
                    break;
                case "导出":
                    break;
            }
            return IFSuccess;
        }
        #endregion

        #region/初始化分页控件/
        /// <summary>
        /// The pager form is embedded in panel_FenYe. It reports page changes through myevent and
        /// is told the totals after each result.
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        private FileUpAndDown frmFileUpAndDown = null;

        /// <summary>
        /// TopLevel must be set to false before the form is added to a control collection, because
        /// WinForms rejects a top-level form as a child control.
        /// </summary>
        public void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            FrmFenYe.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            // Every page the user picks arrives in Refresh_PageDevice as a page number.
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();
        }

        //全局变量
        private string FunctionName = string.Empty;

        /// <summary>
        /// The chosen import file path, shared by btn_DaoRu_Click and pic_daoru_Click.
        /// </summary>
        private string path = string.Empty;
        /// <summary>
        /// OrganInfoManager_Shown shows an initialization warning only when this flag is false.
        /// </summary>
        private bool IFShown = true;



        //单独刷新分页控件
        private void Refresh_PageDevice(int number)
        {
            // Fetches one page for the conditions of the last query. It passes an empty function
            // name to Refresh_dgv, so a page change shows no success message and an empty page
            // clears the pager without a notice.
            try
            {
                #region
                // Page size comes from the global MaxQueryNum and defaults to 100 rows when the
                // key is missing.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString()) : 100;
                int pageIndex = number;
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());

                string ChaXunResult = string.Empty;
                // Serializes the stored conditions, not the current controls, so filters edited
                // after the last query do not affect paging.
                string dataStr = JsonSerializer.DataContractJsonSerialize<SchoolActiveStateAttribute_ChaXun>(ChaXunAttributes);
                string e_str_ChaXun = AlneDor.Helper.JiaJieMi.EncodeStr(dataStr);
                //执行
                ChaXunResult = ServicesAPI.Connect(proxy => proxy.SchoolActiveState_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, e_maxQueryNum, e_pageIndex));

                //设置返回处理
                if (ChaXunResult.Contains("ERROR:"))
                {

                    string str = "跳转页面失败\r\n" + ChaXunResult.Substring("ERROR:".Length);
                    ShowTiShi(str, "3");
                    return;
                }
                Refresh_dgv(ChaXunResult, pageIndex, "");
                #endregion
            }
            catch (Exception ex)
            {
                // The connection failure is recognized only by this exact message text. Any other
                // wording falls through to the generic page-change failure message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string str = "跳转页面失败，请切换功能页后重试\r\n";
                    ShowTiShi(str, "3");
                }
            }
        }
        #endregion

        #region/增删改查/
        /// <summary>
        /// The button's Tag ("查询" for btn_OK_ChaXun) becomes FunctionName. A sender that is not a
        /// PictureBox defaults to a query.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            PictureBox PicBox = sender as PictureBox;
            FunctionName = PicBox == null ? "查询" : PicBox.Tag.ToString();
            #region 给dgv区域添加分组选择
            // Columns are switched to the chosen mode before the request, so the grid's layout
            // changes even when the query then fails.
            SetDgvVisiable(cb_selectstyle.Text);
            #endregion
            // Only "查询" makes GetclientInfo return true, and the query there is also what copies
            // the controls into ChaXunAttributes.
            bool IFSuccess = GetclientInfo(FunctionName, "", "");
            if (IFSuccess)
            {

                if (FunctionName == "查询" || FunctionName == "删除" || FunctionName == "导入")
                {
                    try
                    {
                        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString()) : 100;
                        // A new query always starts at page 1; later pages come only through the
                        // pager.
                        int pageIndex = 1;
                        string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                        string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());

                        string ChaXunResult = string.Empty;
                        string dataStr = JsonSerializer.DataContractJsonSerialize<SchoolActiveStateAttribute_ChaXun>(ChaXunAttributes);
                        string e_str_ChaXun = AlneDor.Helper.JiaJieMi.EncodeStr(dataStr);
                        switch (FunctionName)
                        {
                            case "查询":
                                //执行
                                ChaXunResult = ServicesAPI.Connect(proxy => proxy.SchoolActiveState_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun, e_maxQueryNum, e_pageIndex));
                                break;
                            case "导出":
                                break;
                        }

                        //设置返回处理
                        if (ChaXunResult.Contains("ERROR:"))
                        {
                            // On a service error the grid is not touched, so the rows of the
                            // previous result stay visible.
                            ShowTiShi(ChaXunResult.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            Refresh_dgv(ChaXunResult, pageIndex, FunctionName);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        {
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        }
                        else
                        {
                            ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                        }
                    }
                }
            }
        }

        #endregion

        #region 设置动态
        /// <summary>
        /// "按激活状态" shows per-school name and state. Any other text shows the count, activated count
        /// and rate columns and hides those two. CountyName and number stay visible in both modes.
        /// </summary>
        private void SetDgvVisiable(string text)
        {
            if (text == "按激活状态")
            {
                dgv_Record.Columns["schoolcount"].Visible = false;
                dgv_Record.Columns["schoolactivecount"].Visible = false;
                dgv_Record.Columns["activerate"].Visible = false;
                dgv_Record.Columns["SchoolName"].Visible = true;
                dgv_Record.Columns["ActiveState"].Visible = true;
            }
            else
            {
                dgv_Record.Columns["schoolcount"].Visible = true;
                dgv_Record.Columns["schoolactivecount"].Visible = true;
                dgv_Record.Columns["activerate"].Visible = true;
                dgv_Record.Columns["SchoolName"].Visible = false;
                dgv_Record.Columns["ActiveState"].Visible = false;
            }
        }
        #endregion

        #region/保存dgv/
        /// <summary>
        /// Binds a JSON page of SchoolActiveStateViewModel rows and feeds the pager its totals,
        /// which are taken from the first row. A pageIndex of -1 selects the last page; for
        /// example, with PageCount 5 the pager shows page 5. A blank reply clears the grid and
        /// resets the pager to zero.
        /// </summary>
        private void Refresh_dgv(string message, int pageIndex, string function = "查询")
        {
            try
            {

                if (message == null)
                {
                    // A null reply is ignored, so the grid and the pager keep their previous
                    // state.
                    return;
                }
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring("ERROR:".Length), "3");
                    return;
                }

                // Both whitespace and NUL characters are stripped, so a reply made only of NULs
                // counts as an empty result.
                if (message.Trim().Trim(new char[] { (char)0 }).Length > 0)
                {
                    #region/获取查询结果,并返回给主控制器操作/
                    List<SchoolActiveStateViewModel> model = JsonSerializer.DataContractJsonDeserialize<List<SchoolActiveStateViewModel>>(message.Trim().Trim(new char[] { (char)0 }));

                    // For an empty JSON list FirstOrDefault returns null, the access throws, and
                    // the catch shows the failure message instead of the no-results notice.
                    int pageCount = model.FirstOrDefault().PageCount.Value;
                    int dateCount = model.FirstOrDefault().DateCount.Value;

                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dateCount);
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);
                    }
                    // Replacing DataSource rebuilds every row, so row numbers and any Select-cell
                    // tags from the previous page are gone; RowPostPaint writes the numbers again.
                    dgv_Record.DataSource = model;
                    // Without this call the first bound row would be shown as selected.
                    dgv_Record.ClearSelection();
                    switch (function)
                    {
                        case "查询":
                            ShowTiShi("查询成功", "1");
                            break;
                        case "导出":
                            ShowTiShi("导出成功", "1");
                            break;
                    }
                    #endregion
                }
                else
                {
                    /*清空分页控件*/
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalPage(0);
                    FrmFenYe.GetTotalCount(0);
                    dgv_Record.DataSource = new List<SchoolActiveStateViewModel>();
                    // Only a direct query shows the no-results notice; page changes pass "" and
                    // clear silently.
                    if (function == "查询")
                    {
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }
        #endregion

        #region/Shown/
        private void OrganInfoManager_Shown(object sender, EventArgs e)
        {
            if (!IFShown)
            {
                string content = "页面初始化失败，请切换功能页后重试";
                ShowTiShi(content, "3");
            }
        }
        #endregion

        #region/关闭窗体/
        private void OrganInfoManager_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion

        #region/提示框/
        /// <summary>
        /// The message box title is the form name followed by "|" and tishi. Callers pass "1" with
        /// success messages, "2" with notices and "3" with failures. Both host events are invoked
        /// here, so they must be subscribed.
        /// </summary>
        void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("学校激活状态统计|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        #region/pic_MouseMove/
        /// <summary>
        /// Chooses the hover image by control name; a PictureBox with any other name is left
        /// unchanged. The image is reloaded on every mouse-move event.
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
                    break;
            }
        }
        #endregion

        #region/pic_MouseLeave/
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
                    break;
            }
        }
        #endregion

        #region/选择状态/
        /// <summary>
        /// Tracks the header's select-all toggle; IFAllSelectState clears it once no row is
        /// checked.
        /// </summary>
        private bool IFAllSelect = false;
        /// <summary>
        /// Set to true by UploadSave_WorkerCompleted when a save reply arrives.
        /// </summary>
        private bool IFSuccess = false;
        /// <summary>
        /// Clicking a body cell in column 0 toggles that row's checkbox image, using the cell Tag
        /// ("Checked" or "NoChecked") as the state. Clicking the column 0 header toggles every row
        /// at once.
        /// </summary>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //选择单元格
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // A cell that has never been clicked has no Tag and counts as unchecked,
                        // so the first click checks it.
                        if (dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                        string State = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        if (State == "NoChecked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (State == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                    }
                    // Runs after a click on any body cell, including cells outside column 0, so
                    // the header text is re-synced.
                    IFAllSelectState();
                }
                //选择列
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    // The flag flips even when the grid has no rows. In that case the loop never
                    // runs and the header text stays as it was.
                    IFAllSelect = !IFAllSelect;
                    for (int index = 0; index < dgv_Record.RowCount; index++)
                    {
                        if (IFAllSelect)
                        {
                            dgv_Record.Rows[index].Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_Record.Rows[index].Cells[0].Tag = "Checked";
                            dgv_Record.Columns["Select"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Record.Rows[index].Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_Record.Rows[index].Cells[0].Tag = "NoChecked";
                            dgv_Record.Columns["Select"].HeaderText = "全部选择";
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("操作失败,请稍后重试", "3");
                }
            }
        }
        /// <summary>
        /// Resets the select-all flag and header text only when no row is checked. If one or more
        /// rows are still checked, both are left as they are.
        /// </summary>
        private void IFAllSelectState()
        {
            string select = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if (row.Cells[0].Tag.ToString() == "Checked")
                    {
                        select = "是";
                        break;
                    }
                }
            }
            if (select == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select"].HeaderText = "全部选择";
            }
        }

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are checked on every paint from the row position, so each page starts
            // again at 1. A cell is written only when it differs: every write invalidates the cell,
            // and under Mono that paints the row again, so writing on every paint never lets the
            // grid finish painting.
            if (!Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = (e.RowIndex + 1);
            }
            // Images in the Select column are centered per cell. The comparison keeps the same
            // write-only-on-change rule as the number cell above.
            if (dgv_Record.Rows[e.RowIndex].Cells["Select"].Style.Alignment != DataGridViewContentAlignment.MiddleCenter)
            {
                dgv_Record.Rows[e.RowIndex].Cells["Select"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion

        #region
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its child controls bottom to top
        /// in one double-buffered pass, which reduces flicker when the panels and the grid repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED 
                return handleparam;
            }
        }
        #region /提供心跳/
        /// <summary>
        /// The designer gives this timer a 25000 ms interval; the handler body is empty.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region/导入按钮/
        /// <summary>
        /// "Cancel" from the import dialog is the sentinel for no file. Otherwise the chosen path
        /// is uploaded in the background, and Upload_WorkerCompleted starts the save step when the
        /// upload succeeds.
        /// </summary>
        private void btn_DaoRu_Click(object sender, EventArgs e)
        {
            #region
            path = MessageHelper.DaoRuBoxShow(GetLocationEvent(), GetSizeEvent(), this, "ImportSchoolUser");
            if (path == "Cancel")
            {
                return;
            }

            #region
            try
            {
                //进度条
                #region 着重处理
                ProcessOperator Process = new ProcessOperator();
                Process.MessageInfo = "正在上传文件。。。。";

                Process.BackgroundWork = Upload_DoWork;
                Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Upload_WorkerCompleted);

                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = path;

                // Start returns once the work is queued, so this catch sees only setup failures.
                // Upload errors arrive in Upload_WorkerCompleted.
                Process.Start(fileViewModel);
                #endregion
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
            #endregion
            #endregion
        }
        #endregion



        #region/导入Upload/
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// Runs one upload through a fresh FileUpAndDown form. The event is cleared before it is
        /// subscribed, so only this form's UploadEvent runs. The call is synchronous: the form is
        /// shown, the upload runs, then the form is closed and the field is reset. If a transfer
        /// form already exists, the call does nothing.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.BlockUploadDelegateEvent = null;
                this.BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);
                
                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// A client-side failure (ARRAY_FILESTATE[3]) shows the message only when its ErrorInfo
        /// contains "ERROR:". A successful upload (ARRAY_FILESTATE[2]) starts the save step. Any
        /// other state ends without a message.
        /// </summary>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])//客戶端上传失败
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else
                {
                    if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])//上传成功后保存
                    {
                        ProcessOperator Process = new ProcessOperator();
                        Process.MessageInfo = "正在保存数据。。。。";

                        Process.BackgroundWork = UploadSave_DoWork;
                        Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(UploadSave_WorkerCompleted);

                        // The cast requires this form to sit two parent levels below a Main form;
                        // otherwise it throws.
                        Process.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, e.FileViewModel);
                    }
                }

            }
            else
            {
                ShowTiShi("文件上传失败", "3");
            }
        }
        /// <summary>
        /// Sends the uploaded file's name, server path and extension together with the last query
        /// conditions to the service. Role "r007" uses DaoRu_User with DaoRuRoleName, and every
        /// other role uses DaoRu_SchoolUser. Page size and index go as plain ints here, unlike the
        /// encoded strings used for queries.
        /// </summary>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            SchoolUserAttribute fileViewModel1 = new SchoolUserAttribute();
            fileViewModel1.strFileName = fileViewModel.FileName;
            fileViewModel1.strFileServerPath = fileViewModel.FileServerPath;
            fileViewModel1.strFileExtension = fileViewModel.FileExtension;
            try
            {
                //获取最大数
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString()) : 100;
                int pageIndex = 1;
                string dataStr1 = JsonSerializer.DataContractJsonSerialize<SchoolActiveStateAttribute_ChaXun>(ChaXunAttributes);

                //序列化
                string dataStr = JsonSerializer.DataContractJsonSerialize<SchoolUserAttribute>(fileViewModel1);
                
                // These locals are recomputed from the plain session values and hide the fields of
                // the same names for the rest of this method.
                string e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);
                string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(dataStr);
                string e_str_ChaXun = AlneDor.Helper.JiaJieMi.EncodeStr(dataStr1);
                // DaoRuRoleName is filled only by pic_daoru_Click; after btn_DaoRu_Click it holds
                // whatever an earlier import left in it.
                string e_RoleName = AlneDor.Helper.JiaJieMi.EncodeStr(DaoRuRoleName);
                string result = string.Empty;

                if (roleid == "r007")
                {
                    result = ServicesAPI.Connect(proxy => proxy.DaoRu_User(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute, e_str_ChaXun, maxQueryNum, pageIndex, e_RoleName));
                }
                else
                {
                    result = ServicesAPI.Connect(proxy => proxy.DaoRu_SchoolUser(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute, e_str_ChaXun, maxQueryNum, pageIndex));
                }
                // The loop has no break, so each open Main form receives the result. The event is
                // cleared before each subscription, so each form gets the result once.
                foreach (System.Windows.Forms.Form frmShow in System.Windows.Forms.Application.OpenForms)
                {
                    if (frmShow is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])//上传成功或者服务器下载失败是返回结果
                        {
                            this.FormReturnEvent = null;
                            this.FormReturnEvent += new FormReturnDelegate(((Main)frmShow).ReturnResultEvent);
                            FormReturnEvent(result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("数据保存失败\r\n" + ex.Message, "3");
                }
            }
        }
        /// <summary>
        /// A reply containing "ERROR:" is shown as an error. Otherwise the reply is a JSON list of
        /// strings: item 0 is the message, and an optional item 1 is a JSON list of rows that
        /// failed. If failures are present, the detailed dialog is shown; otherwise the message is
        /// shown as a success.
        /// </summary>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {

            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else
                {
                    string returnMessage = string.Empty;
                    List<UserViewModel> errorList = new List<UserViewModel>();
                    if (e.ResultInfo != null)
                    {
                        IFSuccess = true;
                        List<string> list = JsonSerializer.DataContractJsonDeserialize<List<string>>(e.ResultInfo);
                        // Reading item 0 requires at least one element; an empty list throws here.
                        returnMessage = list[0];
                        if (list.Count == 2)
                        {
                            errorList = JsonSerializer.DataContractJsonDeserialize<List<UserViewModel>>(list[1]);
                        }

                    }
                    if (errorList.Count != 0)
                    {
                        MessageHelper.DaoRuUserInfoShow("用户管理|1", returnMessage, GetLocationEvent(), GetSizeEvent(), this, errorList, false);
                    }
                    else
                    {
                        ShowTiShi(returnMessage, "1");
                    }
                    // The role name chosen at import time is written into cbb_City's Text.
                    cbb_City.Text = DaoRuRoleName;
                }
            }
            else
            {
                ShowTiShi("数据保存失败", "3");
            }
        }

        #endregion

        #region
        private string DownLoadTempPath = string.Empty;
        /// <summary>
        /// The dialog returns "directory#name" or "Cancel". For example, "D:\Out#X" saves
        /// "X用户信息导入模板.xlsx" in "D:\Out\". A reply without '#' makes arryVal[1] throw before the try
        /// block is reached.
        /// </summary>
        private void btn_DownloadTemp_Click(object sender, EventArgs e)
        {

            string tempName = string.Empty;
            string FilePath = MessageHelper.DaoChuBoxShow(GetLocationEvent(), GetSizeEvent(), this, null);

            if (FilePath == "Cancel")
            {
                return;
            }
            string[] arryVal = FilePath.Split('#');
            DownLoadTempPath = arryVal[0];
            tempName = arryVal[1];
            try
            {
                //进度条
                ProcessOperator Process = new ProcessOperator();
                Process.MessageInfo = "正在下载文件。。。。";
                Process.BackgroundWork = Download_DoWork;
                Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);

                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileLocalPath = DownLoadTempPath + "\\";
                fileViewModel.FileName = tempName + "用户信息导入模板.xlsx";

                Process.Start(fileViewModel);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }
        #endregion

        #region/DownLoad/
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Same single-transfer pattern as Upload_DoWork, but here the download runs before the
        /// form is shown, so the form only appears once the download has returned.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.DownloadDelegateEvent = null;
                this.DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Shows success whenever ErrorInfo has no "ERROR:". When the background work throws, a
        /// message appears only if ErrorInfo carries "ERROR:"; otherwise nothing is shown.
        /// </summary>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    ShowTiShi("文件下载成功", "1");
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }
        #endregion

        #region/导入/
        private string DaoRuRoleName = string.Empty;
        /// <summary>
        /// Only role "r007" can import here. Other roles return without a dialog.
        /// </summary>
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            if (roleid == "r007")//超级管理员
            {

                string FilePath = string.Empty;
                FilePath = MessageHelper.DaoRuBoxShow(GetLocationEvent(), GetSizeEvent(), this, "ImportUser");
                if (FilePath == "Cancel")
                {
                    return;
                }

                // The returned "path#role" splits into the file path and DaoRuRoleName. Without
                // '#', both fields keep their previous values.
                if (FilePath.Contains("#"))//权限为超级管理员时
                {
                    string[] arrvalue = FilePath.Split('#');
                    path = arrvalue[0];
                    DaoRuRoleName = arrvalue[1];
                }

                try
                {
                    //进度条
                    ProcessOperator Process = new ProcessOperator();
                    Process.MessageInfo = "正在上传文件。。。。";

                    Process.BackgroundWork = Upload_DoWork;
                    Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Upload_WorkerCompleted);

                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = path;
                    Process.Start(fileViewModel);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        ShowTiShi("导入失败,请稍后重试", "3");
                    }
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// For roles other than "r002", picking a county rebuilds the school list from the schools
        /// whose HighOrganID equals that county's OrganID, with 全部 at the top. Picking 全部 leaves
        /// the last school list in place.
        /// </summary>
        private void cbb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (roleid == "r002")
            {
                return;
            }
            else
            {
                if (cbb_County.Text != "全部")
                {
                    var schoollist = OrganList.Where(s => s.OrgTypeID == "Code16" && s.HighOrganID == cbb_County.SelectedValue.ToString()).OrderBy(s => s.OrganName).ToList();
                    organization schooll = new organization();
                    schooll.OrganID = "0";
                    schooll.OrganName = "全部";
                    schoollist.Insert(0, schooll);

                    cbb_School.DataSource = schoollist;
                    cbb_School.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region

        /// <summary>
        /// Inside this class, Path refers to this field, so the System.IO Path type would need its
        /// full name here.
        /// </summary>
        string Path = string.Empty;
        /// <summary>
        /// Export requires rows on screen, but the server export uses ChaXunAttributes, the
        /// conditions of the last query. The two trailing characters of the dialog reply are
        /// dropped; a reply of 10 characters keeps its first 8.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            if (dgv_Record.Rows.Count == 0)
            {
                ShowTiShi("当前没有可导出的数据，请先进行查询，然后再进行导出", "2");
                return;
            }

            Path = MessageHelper.DownloadStuResultShow("导出|否", GetLocationEvent(), GetSizeEvent(), this);
            if (Path == "Cancel")
            {
                return;
            }

            Path = Path.Remove(Path.Length-2, 2);
            try
            {
                //进度条
                ProcessOperator Process = new ProcessOperator();
                Process.MessageInfo = "正在导出数据。。。。";
                Process.BackgroundWork = DaoChu_DoWork;
                Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(DaoChu_WorkerCompleted1);

                FileViewModel fileViewModel = new FileViewModel();
                Process.Start(fileViewModel);


            }
            catch (Exception ex)
            {
                ShowTiShi("导出文件失败", "3");
            }
        }

        /// <summary>
        /// Runs the export with the stored conditions and forwards the result to the first open
        /// Main form only, because of the break, unlike UploadSave_DoWork, which forwards it to
        /// every Main.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {

            string dataStr = JsonSerializer.DataContractJsonSerialize<SchoolActiveStateAttribute_ChaXun>(ChaXunAttributes);
            string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(dataStr);
            string result = ServicesAPI.Connect(proxy => proxy.SchoolActivatedDaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
            foreach (System.Windows.Forms.Form frmShow in System.Windows.Forms.Application.OpenForms)
            {
                if (frmShow is Main)
                {
                    this.FormReturnEvent = null;
                    this.FormReturnEvent += new FormReturnDelegate(((Main)frmShow).ReturnResultEvent);
                    FormReturnEvent(result);
                    break;
                }
            }

        }

        /// <summary>
        /// A successful reply names the file to download. With '-', the reply splits into server
        /// path and file name; for example, "p-name-.xlsx" gives server path "p" and name
        /// "name.xlsx", and parts after the third are ignored. Without '-', the whole reply is the
        /// file name. Either way Download_DoWork fetches the file into the folder chosen by the
        /// user.
        /// </summary>
        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        string ErrorString = e.ResultInfo.Substring("ERROR:".Length);
                        ShowTiShi(ErrorString, "3");
                    }
                }
                else
                {
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] tempString = e.ResultInfo.Split('-');

                        ProcessOperator Process = new ProcessOperator();
                        Process.MessageInfo = "正在下载文件。。。。";
                        Process.BackgroundWork = Download_DoWork;
                        Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);

                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileServerPath = tempString[0];
                        fileViewModel.FileName = tempString[1]+ tempString[2];
                        Process.Start(fileViewModel);



                    }
                    else
                    {
                        ProcessOperator Process = new ProcessOperator();
                        Process.MessageInfo = "正在下载文件。。。。";
                        Process.BackgroundWork = Download_DoWork;
                        Process.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);

                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileName = e.ResultInfo;
                        Process.Start(fileViewModel);
                    }


                }
            }
            else
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("数据导出失败", "3");
                    }
                }
            }
        }
        #endregion

        #region/导出选中按钮高效/
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }
        #endregion

        /// <summary>
        /// Switching to 按激活率 hides the school, state and name filters and resets them to 全部 and
        /// empty text. GetclientInfo reads these controls whether or not they are visible, so the
        /// reset keeps hidden filters from narrowing the query. The grid columns change only on the
        /// next query click.
        /// </summary>
        private void cb_selectstyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box.Text == "按激活率")
            {
                label6.Visible = false;
                cbb_School.Visible = false;
                cbb_School.SelectedIndex = 0;

                label3.Visible = false;
                cbb_ActiveState.Visible = false;
                cbb_ActiveState.SelectedIndex = 0;

                label2.Visible = false;
                txt_SchoolName.Visible = false;
                txt_SchoolName.Text = string.Empty;

                // Only the heading changes here; SetDgvVisiable switches the columns when the next
                // query is run.
                label4.Text = "激活率显示";
            }
            else
            {
                label6.Visible = true;
                cbb_School.Visible = true;
                cbb_School.SelectedIndex = 0;

                label3.Visible = true;
                cbb_ActiveState.Visible = true;
                cbb_ActiveState.SelectedIndex = 0;

                label2.Visible = true;
                txt_SchoolName.Visible = true;
                txt_SchoolName.Text = string.Empty;

                label4.Text = "激活信息显示";
            }
        }
    }
}
