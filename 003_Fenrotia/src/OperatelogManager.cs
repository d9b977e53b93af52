/*
 * Shows the operation log as a paged grid, queried by user name, operation and date range, and
 * hands the last query to an export dialog. Account values from Global.Items are read once per
 * instance and sent, each encoded, with every service call. A query checks the input, stores it in
 * p_OperateAttr_ChaXun, fetches page 1 and fills the grid and pager. Paging and export reuse that
 * stored query, so it must exist before either one runs. Load fills the operation list before the
 * first query, and that query is skipped if loading the list failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Helper;
using AlneDor.ViewModels;
using Inbar.Core.Json;

namespace Fenrotia
{
    /// <summary>
    /// 类名: OperatelogManager
    /// 描述: 安全审计——按用户姓名、操作功能、时间段查询操作日志，分页显示，并导出（DownloadOperatelog）
    /// 由Main.ChangeProjct（"OperatelogManager"）创建并放入panel_ChuangTi，页面Text为"安全审计"。
    /// </summary>
    public partial class OperatelogManager : Form
    {
        #region 参数区
        /// <summary>
        /// Codes passed to GetClentInfo, which handles only the query and export codes; any other
        /// code ends in its default branch and returns the bare "ERROR:" prefix.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_DAOCHU = 2;

        /// <summary>
        /// 宿主（Main）必须在页面加载前订阅位置、尺寸事件，提示框依靠它们定位
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 分页控件
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();

        /// <summary>
        /// These five values are read once, when the form is constructed; a missing key gives an
        /// empty string, and later changes to Global.Items do not reach this instance.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        /// <summary>
        /// 最近一次查询的条件；翻页和导出都使用它
        /// </summary>
        OperateAttribute_ChaXun p_OperateAttr_ChaXun = new OperateAttribute_ChaXun();

        /// <summary>
        /// Cleared by InitialPanelInputControls when the service reports an error or throws; Load
        /// then skips the first query.
        /// </summary>
        bool IFShown = true;//初始化失败时不加载数据
        #endregion

        public OperatelogManager()
        {
            InitializeComponent();
            // With automatic columns off, the grid shows only the designer's columns and ignores
            // any other properties of the bound rows.
            dgv_OperateLog.AutoGenerateColumns = false;
            InitialFenYe();
            // The pager shows a total of zero until the first query returns.
            FrmFenYe.GetTotalCount(0);
        }

        #region 窗体加载
        private void OperatelogManager_Load(object sender, EventArgs e)
        {
            InitImage();

            //默认查询最近一个月
            dtp_Begin.Value = DateTime.Today.AddMonths(-1);
            dtp_End.Value = DateTime.Today;

            // Must run before the first query: it fills cbb_Operation, which GetClentInfo reads,
            // and it may clear IFShown.
            InitialPanelInputControls();
            if (IFShown)
            {
                //初始查询，不弹出查询成功提示
                btn_ChaXun_Click(null, null);
            }
        }

        private void InitImage()
        {
            // Stretch makes each image fill its control; the starting button images are the same
            // ones the MouseLeave handlers restore.
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoChu.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        /// <summary>
        /// 分页控件放入panel_FenYe
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            // A WinForms form must stop being top-level before it can be added to another
            // control's Controls collection; adding it while still top-level throws.
            FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(FrmFenYe);
            FrmFenYe.Width = panel_FenYe.Width;
            FrmFenYe.Height = panel_FenYe.Height;
            // Without Top anchoring, the pager keeps its distance from the bottom of panel_FenYe
            // and stretches with its width when the panel resizes.
            FrmFenYe.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            // Each page change in the pager calls Refresh_PageDevice with the chosen page number.
            FrmFenYe.myevent += Refresh_PageDevice;
            FrmFenYe.Show();
        }

        /// <summary>
        /// 操作功能下拉框：当前角色可查看的操作（OptionLog_Init）
        /// </summary>
        private void InitialPanelInputControls()
        {
            try
            {
                InitOperateAttribute p_InitAttr = new InitOperateAttribute();
                p_InitAttr.strUserLogin = strUserLogin;
                p_InitAttr.strPassword = strPassword;
                p_InitAttr.strClientVer = strClientVer;
                p_InitAttr.strMac = strMac;
                p_InitAttr.nRoleID = roleid;
                // The attribute object is serialized to JSON first, then encoded like every other
                // argument.
                string strattributes = JsonSerializer.DataContractJsonSerialize<InitOperateAttribute>(p_InitAttr);

                // The sign is computed from the plain account values, and only its result is
                // encoded.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);

                string strBack = ServicesAPI.Connect(proxy => proxy.OptionLog_Init(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                // Contains finds the prefix anywhere, but Substring drops just the first six
                // characters, so error replies are expected to start with "ERROR:".
                if (strBack.Contains("ERROR:"))
                {
                    IFShown = false;
                    ShowTiShi(strBack.Substring("ERROR:".Length), "3");
                    return;
                }

                List<OperateLogViewModel_Operation> lstOperation = new List<OperateLogViewModel_Operation>();
                // An empty or blank reply is not parsed; the list stays empty and the combo box
                // holds only the "全部" entry.
                if (strBack.Trim().Length > 0)
                {
                    lstOperation = JsonSerializer.DataContractJsonDeserialize<List<OperateLogViewModel_Operation>>(strBack);
                }
                //同一功能只显示一次
                List<string> lstFunctionName = lstOperation.Where(s => !s.FunctionName.IsNullOrEmpty()).Select(s => s.FunctionName).Distinct().ToList();
                // GetClentInfo turns this first entry into an empty OperationName, which means no
                // filter on operation.
                lstFunctionName.Insert(0, "全部");
                cbb_Operation.DataSource = lstFunctionName;
                // Set after DataSource is assigned, so the "全部" entry is selected by default.
                cbb_Operation.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShown = false;
                // The channel-closed error is recognised only by matching its exception message
                // text; any other exception gets the general initialisation message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败，请切换页面重试", "3");
                }
            }
        }
        #endregion

        #region 功能区
        /// <summary>
        /// 返回"成功"或以"ERROR:"开头的提示；查询时把界面条件写入p_OperateAttr_ChaXun
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            // Starts as the error prefix, so a code that sets no result reports failure; callers
            // check for the prefix and show whatever follows it.
            string result = "ERROR:";
            switch (nCode)
            {
                case UI_CODE_CHAXUN:
                    if (dtp_Begin.Value.Date > dtp_End.Value.Date)
                    {
                        // Returning here keeps the previous p_OperateAttr_ChaXun, so paging and
                        // export still use the last valid query.
                        return result + "开始日期不能晚于结束日期";
                    }
                    // A new object replaces the old one, so no condition from an earlier query
                    // carries over.
                    p_OperateAttr_ChaXun = new OperateAttribute_ChaXun();
                    p_OperateAttr_ChaXun.strUserLogin = strUserLogin;
                    p_OperateAttr_ChaXun.strPassword = strPassword;
                    p_OperateAttr_ChaXun.strClientVer = strClientVer;
                    p_OperateAttr_ChaXun.strMac = strMac;
                    p_OperateAttr_ChaXun.nRoleID = roleid;
                    p_OperateAttr_ChaXun.UserName = txt_UserName.Text.Trim();
                    //空字符串表示全部操作
                    p_OperateAttr_ChaXun.OperationName = (cbb_Operation.SelectedItem == null || cbb_Operation.SelectedItem.ToString() == "全部") ? "" : cbb_Operation.SelectedItem.ToString();
                    // The range covers whole days. With both pickers on the same day, TimeBegion
                    // is that day at 00:00:00 and TimeEnd, built by adding one day and taking away
                    // one second, is that day at 23:59:59.
                    p_OperateAttr_ChaXun.TimeBegion = dtp_Begin.Value.Date.ToString("yyyy-MM-dd HH:mm:ss");
                    p_OperateAttr_ChaXun.TimeEnd = dtp_End.Value.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
                    //按操作时间倒序
                    p_OperateAttr_ChaXun.OrderBy = "OperateTime";
                    p_OperateAttr_ChaXun.IFDescending = true;
                    result = "成功";
                    break;
                case UI_CODE_DAOCHU:
                    // Only the rows on the current page are checked; the export itself uses the
                    // stored p_OperateAttr_ChaXun, not what the input boxes show now.
                    if (dgv_OperateLog.Rows.Count == 0)
                    {
                        return result + "当前没有可导出的数据，请先进行查询，然后再进行导出";
                    }
                    result = "成功";
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 按p_OperateAttr_ChaXun查询第pageIndex页
        /// </summary>
        private string ChaXun_OptionLog(int pageIndex)
        {
            string strattributes = JsonSerializer.DataContractJsonSerialize<OperateAttribute_ChaXun>(p_OperateAttr_ChaXun);
            // Falls back to 100 when Global.Items has no MaxQueryNum; it is sent with the page
            // index so the service can cut out that page.
            int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_strattributes = JiaJieMi.EncodeStr(strattributes);
            string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
            string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

            // Returns the raw reply, which is JSON or an "ERROR:" text; each caller checks for the
            // prefix itself.
            return ServicesAPI.Connect(proxy => proxy.ChaXun_OptionLog(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));
        }

        /// <summary>
        /// 查询按钮：按界面条件查询第1页；e为null时（页面加载）不弹出成功提示
        /// </summary>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            try
            {
                string strClientInfo = GetClentInfo(UI_CODE_CHAXUN);
                if (strClientInfo.Contains("ERROR:"))
                {
                    // Tip level 2 is used for input problems, level 3 for service or exception
                    // failures and level 1 for success.
                    ShowTiShi(strClientInfo.Substring("ERROR:".Length), "2");
                    return;
                }

                // A new query always starts at page 1; other pages come only from the pager
                // through Refresh_PageDevice.
                int pageIndex = 1;
                string strBack = ChaXun_OptionLog(pageIndex);
                if (strBack.Contains("ERROR:"))
                {
                    ShowTiShi(strBack.Substring("ERROR:".Length), "3");
                    return;
                }

                // Refresh_dgv_OperateLog returns false after it has shown its own failure tip, so
                // the success tip is skipped; it is also skipped on load, when e is null.
                if (Refresh_dgv_OperateLog(strBack, pageIndex) && e != null)
                {
                    if (dgv_OperateLog.Rows.Count == 0)
                    {
                        ShowTiShi("查询成功,没有符合条件的记录", "1");
                    }
                    else
                    {
                        ShowTiShi("查询成功", "1");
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
                    ShowTiShi("查询失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 翻页：沿用最近一次查询的条件
        /// </summary>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Uses p_OperateAttr_ChaXun as stored by the last successful query, so changes to
                // the inputs since then have no effect until the query button is pressed.
                string strBack = ChaXun_OptionLog(number);
                if (strBack.Contains("ERROR:"))
                {
                    ShowTiShi("跳转页面失败，请切换页面重试\n" + strBack.Substring("ERROR:".Length), "3");
                    return;
                }
                // The pager's number is passed on as the current page, so a reply with rows shows
                // that page as current.
                Refresh_dgv_OperateLog(strBack, number);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("跳转页面失败，请切换功能页后重试", "3");
                }
            }
        }

        /// <summary>
        /// 显示查询结果；总页数、总条数取第一行的PageCount、DateCount。pageIndex为-1时显示最后一页
        /// </summary>
        private bool Refresh_dgv_OperateLog(string backMessage, int pageIndex)
        {
            try
            {
                List<OperateLogViewModel_Operation> lstLog = new List<OperateLogViewModel_Operation>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    lstLog = JsonSerializer.DataContractJsonDeserialize<List<OperateLogViewModel_Operation>>(backMessage);
                }
                int pagecount = 0;
                int datacount = 0;
                // The totals come only from the first row. For three rows where the first has no
                // PageCount or DateCount, pagecount is 1 and datacount is 3. An empty reply leaves
                // both at 0.
                if (lstLog.Count > 0)
                {
                    OperateLogViewModel_Operation first = lstLog.FirstOrDefault();
                    pagecount = first.PageCount.HasValue ? first.PageCount.Value : 1;
                    datacount = first.DateCount.HasValue ? first.DateCount.Value : lstLog.Count;
                }
                FrmFenYe.GetTotalPage(pagecount);
                FrmFenYe.GetTotalCount(datacount);
                if (pageIndex == -1)
                {
                    // With -1, the current page becomes the last page reported by the service.
                    FrmFenYe.GetNowPage(pagecount);
                }
                else
                {
                    // An empty result sets the current page to 0, matching the zero totals above.
                    FrmFenYe.GetNowPage(lstLog.Count > 0 ? pageIndex : 0);
                }
                // The whole result becomes the grid's data source, so the grid shows only this
                // page's rows.
                dgv_OperateLog.DataSource = lstLog;
                dgv_OperateLog.ClearSelection();
                return true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "3");
                }
                // Returning false tells btn_ChaXun_Click that the error has been shown and no
                // success tip is needed.
                return false;
            }
        }

        /// <summary>
        /// 导出：把最近一次查询的条件交给DownloadOperatelog，由它选择路径、调用DaoChu_OptionLog并下载文件
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            try
            {
                string strClientInfo = GetClentInfo(UI_CODE_DAOCHU);
                if (strClientInfo.Contains("ERROR:"))
                {
                    ShowTiShi(strClientInfo.Substring("ERROR:".Length), "2");
                    return;
                }

                OperateAttribute_DaoChu p_OperateAttr_DaoChu = new OperateAttribute_DaoChu();
                p_OperateAttr_DaoChu.strUserLogin = strUserLogin;
                p_OperateAttr_DaoChu.strPassword = strPassword;
                p_OperateAttr_DaoChu.strClientVer = strClientVer;
                p_OperateAttr_DaoChu.strMac = strMac;
                // The file name gets the current time to the second, so two exports made in
                // different seconds get different names.
                p_OperateAttr_DaoChu.strFileName = "安全审计" + DateTime.Now.ToString("yyyyMMddHHmmss");
                // Refers to the stored query object, so the export repeats the last successful
                // query, not the text now in the inputs.
                p_OperateAttr_DaoChu.OperateAttr_ChaXun = p_OperateAttr_ChaXun;
                string strattributes = JsonSerializer.DataContractJsonSerialize<OperateAttribute_DaoChu>(p_OperateAttr_DaoChu);

                //标题中必须含有"下载"，DownloadOperatelog才进入下载状态
                MessageHelper.AddShow("下载安全审计信息", GetLocationEvent(), GetSizeEvent(), this, "DownloadOperatelog", strattributes);
            }
            catch (Exception)
            {
                ShowTiShi("导出失败,请稍后重试", "3");
            }
        }

        /// <summary>
        /// 提示信息确认对话框
        /// </summary>
        private void ShowTiShi(string content, string tishi = "3")
        {
            // The level is added to the title after a bar; the calls in this form use 1 for
            // success, 2 for input problems and 3, the default, for failures.
            MessageHelper.BoxShow("安全审计|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        #region 样式
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Each Enter handler sets the hover image, and the matching Leave handler restores the
            // image set in InitImage.
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }

        private void dgv_OperateLog_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //序号按当前页从1开始；值相同时不再赋值，避免赋值引起的重绘反复触发本事件
            DataGridViewCell cell = dgv_OperateLog.Rows[e.RowIndex].Cells["number"];
            if (!object.Equals(cell.Value, e.RowIndex + 1))
            {
                cell.Value = e.RowIndex + 1;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                //WS_EX_COMPOSITED，减少表格重绘闪烁
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion
    }
}
