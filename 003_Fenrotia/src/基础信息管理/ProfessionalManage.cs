/*
 * Lists, searches, adds, edits and deletes majors for one organisation in a Windows Forms screen.
 * Load encodes the stored credentials, sets the button images and runs a silent query. Each server
 * call sends the sign and four encoded credential values plus an encoded JSON body through
 * ServicesAPI.Connect, and Refresh_dgv binds the JSON reply to the grid. The checked state of each
 * row lives in the Tag of its column-0 cell: CellClick and IFAllSelectState keep it, and the
 * delete path collects checked rows into ShanChuList. Add and edit open dialogs through
 * MessageHelper.OperateShow and then requery silently. GetLocationEvent and GetSizeEvent need
 * handlers before Load runs, because its first query may already show a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using AlneDor.Helper;
using AlneDor;
using AlneDor.Attributes;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 专业管理
    /// </summary>
    public class ProfessionalManage : Form
    {
        #region 字段
        /// <summary>
        /// 用户名
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// 密码
        /// </summary>
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        /// <summary>
        /// 计算机编号
        /// </summary>
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        /// <summary>
        /// 版本号
        /// </summary>
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// 机构编号
        /// </summary>
        private string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// 加密签名串
        /// </summary>
        private string e_strSign = string.Empty;
        /// <summary>
        /// 加密用户名
        /// </summary>
        private string e_strUserLogin = string.Empty;
        /// <summary>
        /// 加密密码
        /// </summary>
        private string e_strPassword = string.Empty;
        /// <summary>
        /// 加密版本号
        /// </summary>
        private string e_strClientVer = string.Empty;
        /// <summary>
        /// 加密计算机编号
        /// </summary>
        private string e_strMac = string.Empty;

        /// <summary>
        /// 专业查询实体类
        /// </summary>
        Profession_ChaXun p_profession_ChaXun = new Profession_ChaXun();
        /// <summary>
        /// 表格全选状态
        /// </summary>
        private bool IFAllSelect = false;

        /// <summary>
        /// 功能名称
        /// </summary>
        private string FunctionName = string.Empty;

        /// <summary>
        /// 删除专业集合
        /// </summary>
        List<professional> ShanChuList = new List<professional>();
        #endregion

        #region 委托
        /// <summary>
        /// Returns the point used to place message boxes and dialogs over the parent window.
        /// </summary>
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// Supplies the size that goes with GetLocationDelegate's point. Both values are passed to
        /// every MessageHelper call in this form.
        /// </summary>
        public delegate Size GetSizeDelegate();
        #endregion

        #region 事件
        /// <summary>
        /// ShowTiShi and the dialogs raise this event directly, so a handler must be attached
        /// before any of them runs.
        /// </summary>
        [Description("获取父窗体坐标事件"), Category("委托事件")]
        public event ProfessionalManage.GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Raised together with GetLocationEvent every time a message or dialog is shown, so it
        /// needs a handler as well.
        /// </summary>
        [Description("获取父窗体大小事件"), Category("自定义事件")]
        public event ProfessionalManage.GetSizeDelegate GetSizeEvent;
        #endregion

        #region 构造和初始化

        /// <summary>
        /// Field initializers run before this body, so the login, password, MAC, client version and
        /// organisation values are read from Global.Items once, when the form is constructed. Any
        /// key missing at that moment becomes an empty string.
        /// </summary>
        public ProfessionalManage()
        {
            // Creates the controls and attaches every event handler, including Load, which does
            // the encoding and the first query.
            InitializeComponent();
        }
        #endregion

        #region 窗体加载事件
        /// <summary>
        /// 专业管理加载事件
        /// </summary>
        private void ProfessionalManage_Load(object sender, EventArgs e)
        {
            //加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            // The sign is computed from the plain values before encoding. All encoded values must
            // be set before the first query at the end of Load, because every request sends them.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            //初始化按钮
            InitImage();
            //设置常值
            dgv_Record.AutoGenerateColumns = false;
            //查询记录
            btn_OK_ChaXun_Click(null, null);
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitImage()
        {
            // Overrides the designer's Center layout, so images set below fill the picture-box
            // buttons.
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Delete.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DaoRu.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DownloadTemp.BackgroundImageLayout = ImageLayout.Stretch;

            //装载Image
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            // The "-原" images are the resting state. The MouseEnter and MouseLeave handlers swap
            // in the "-悬停" images and back.
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            btn_Add.BackgroundImage = ImageHelper.GetImage("添加专业-原", "png");
            btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除专业-原", "png");
            btn_DaoRu.BackgroundImage = ImageHelper.GetImage("批量导入专业-原", "png");
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载批量导入专业模板-原", "png");
        }
        #endregion

        #region 获取客户端信息
        /// <summary>
        /// 获取客户端信息
        /// </summary>
        /// <param name="Func">相应功能</param>
        /// <returns>返回状态[true:成功]</returns>
        private bool GetClientInfo(string Func)
        {
            // Starts false, so each branch must set it to let the caller continue. The delete
            // branch leaves it false on cancel and when nothing is checked.
            bool state = false;

            // The case labels match the Tag strings the designer gives the buttons. An unknown
            // value returns false.
            switch (Func)
            {
                // This branch sets state to true with no condition. It only rebuilds the filter
                // that btn_OK_ChaXun_Click then serializes.
                case "查询":
                    {
                        #region 专业查询事件
                        //专业名称
                        string _SerialNO = txt_ProfessionName.Text.Trim();

                        // Rebuilt on each query so the name filter always reflects the current
                        // text box, trimmed, and an empty box sends an empty name.
                        p_profession_ChaXun = new Profession_ChaXun();
                        // strOrganID is the value captured at construction, and it is empty when
                        // Global.Items had no OrganID key.
                        p_profession_ChaXun.OrganID = strOrganID;
                        p_profession_ChaXun.ProfessName = _SerialNO;

                        state = true;
                        #endregion
                    }
                    break;
                case "删除":
                    {
                        #region 删除
                        // On cancel it returns before ShanChuList is cleared. The old contents
                        // stay, but a false result means they are never sent.
                        DialogResult results = MessageHelper.BoxShow("专业管理|2", "确认删除选中的专业?", GetLocationEvent(), GetSizeEvent(), this, true);
                        // Any result other than Cancel goes on to collect the checked rows.
                        if (results == DialogResult.Cancel)
                        {
                            return state;
                        }

                        // Only OrganID is set, so the query sent with a delete carries no name
                        // filter from the search box.
                        p_profession_ChaXun = new Profession_ChaXun();
                        p_profession_ChaXun.OrganID = strOrganID;
                        // Rebuilt on every confirmed delete, so rows from an earlier delete are
                        // not sent again.
                        ShanChuList.Clear();
                        //选中行
                        foreach (DataGridViewRow row in dgv_Record.Rows)
                        {
                            // Checked state lives only in the Tag string ("Checked"/"NoChecked").
                            // The cell image is display only. A null Tag means the row was never
                            // clicked and counts as unchecked.
                            if (row.Cells[0].Tag != null)
                            {
                                // The comparison is exact and case-sensitive. A Tag of
                                // "NoChecked", or any other string, skips the row.
                                if (row.Cells[0].Tag.ToString() == "Checked")
                                {
                                    // OrganID comes from the form, not the grid. Only the ID and
                                    // the name are read from the row cells, so each delete entry
                                    // carries these three values.
                                    professional _p = new professional()
                                    {
                                        OrganID = strOrganID,
                                        ProfessionID = row.Cells["ProfessionID"].Value.ToString(),
                                        ProfessionName = row.Cells["ProfessionName"].Value.ToString()
                                    };

                                    ShanChuList.Add(_p);
                                }
                            }
                        }

                        // An empty selection warns and returns false, so nothing is sent to the
                        // service.
                        if (ShanChuList.Count() == 0)
                        {
                            ShowTiShi("请选择需要删除的记录");
                        }
                        else
                            state = true;
                        #endregion
                    }
                    break;
                // Import and template download set state to true without touching the query or
                // list fields.
                case "导入":
                    {
                        #region 导入
                        state = true;
                        #endregion
                    }
                    break;
                case "下载模板":
                    {
                        #region 下载模板
                        state = true;
                        #endregion
                    }
                    break;
                default:
                    break;
            }
            return state;
        }
        #endregion

        #region dgv_Refresh 刷新dgv排版和空
        /// <summary>
        /// 刷新表格
        /// </summary>
        /// <param name="IFNull">是否显示空的提示</param>
        /// <param name="message">返回数据体</param>
        /// <param name="function">功能名称</param>
        private void Refresh_dgv(string IFNull, string message, string function = "查询")
        {
            // Everything, including the deserialize, sits inside the try. A malformed reply
            // therefore ends in the catch message instead of an exception escaping the handler.
            try
            {
                //全选初始化
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                // Newly bound rows carry no checkbox Tag and so start unchecked. The header text
                // and flag are reset to match before the new data arrives.
                IFAllSelect = false;
                // A null reply only resets the all-select header and flag, and the current rows
                // stay in place.
                if (message == null)
                {
                    return;
                }
                // Tested before the empty check, so an error string is shown and never
                // deserialized.
                if (message.Contains("ERROR:"))
                {
                    // Drops the six characters of the "ERROR:" prefix before showing the rest,
                    // e.g. "ERROR:abc" shows "abc".
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }
                // Trailing NUL characters are trimmed before the emptiness test and before
                // deserializing, so a reply of only blanks and NULs counts as no records.
                if (message.Trim().Trim((char)0).Length > 0)
                {
                    // The reply must be a JSON array of professional objects. The grid columns
                    // pick up its ProfessionID and ProfessionName properties through their
                    // DataPropertyName.
                    List<professional> _List = JsonSerializer.DataContractJsonDeserialize<List<professional>>(message.Trim().Trim((char)0));
                    if (_List.Count() > 0)
                    {
                        // The list itself becomes the source, so rows appear in reply order, and
                        // the number column is filled from 1 as each row paints.
                        dgv_Record.DataSource = _List;
                        // Binding leaves a row highlighted. Clearing it keeps the checkbox images
                        // as the only visible selection.
                        dgv_Record.ClearSelection();

                        // Picks the success text from the function argument. For example, a button
                        // query with two majors shows 查询成功, a silent query with the same reply
                        // shows nothing, and an unknown function name shows nothing.
                        switch (function)
                        {
                            case "查询":
                                {
                                    if (IFNull != "NULL")
                                    {
                                        ShowTiShi("查询成功", "1");
                                    }
                                }
                                break;
                            case "修改":
                                {
                                    ShowTiShi("修改成功", "1");
                                }
                                break;
                            case "新增":
                                {
                                    ShowTiShi("新增成功", "1");
                                }
                                break;
                            case "删除":
                                {
                                    ShowTiShi("删除成功", "1");
                                }
                                break;
                            case "导入":
                                {
                                    ShowTiShi("导入成功", "1");
                                }
                                break;
                            default: break;
                        }
                    }
                    else
                    {
                        #region 初始化表格
                        // With AutoGenerateColumns off, an empty list removes every row and keeps
                        // the designer columns.
                        dgv_Record.DataSource = new List<course>();
                        #endregion
                        // For 删除 and any other function, an empty list clears the grid without a
                        // message.
                        if (function == "查询")
                        {
                            if (IFNull != "NULL")
                            {
                                ShowTiShi("没有符合条件的查询结果", "2");
                            }
                        }
                    }
                }
                else
                {
                    #region 初始化表格
                    // This branch tests only the function name and not IFNull, so an empty reply
                    // shows the notice even on a silent query.
                    dgv_Record.DataSource = new List<course>();
                    #endregion
                    if (function == "查询")
                    {
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }
            }
            catch (Exception ex)
            {
                //未连接到服务端
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    // With FunctionName at its initial empty value, the text shown is 失败,请稍后重试.
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }
        #endregion

        #region 查询专业
        /// <summary>
        /// 查询专业
        /// </summary>
        private void btn_OK_ChaXun_Click(object sender, EventArgs e)
        {
            // The query branch of GetClientInfo always returns true, so this body always runs, and
            // it rebuilds the filter from the text box first.
            if (GetClientInfo("查询"))
            {
                string _return = string.Empty;
                // The filter is serialized after GetClientInfo, so it carries the trimmed name as
                // typed at the moment of the call.
                string _str_ChaXun = JsonSerializer.DataContractJsonSerialize<Profession_ChaXun>(p_profession_ChaXun);
                string e_str_ChaXun = JiaJieMi.EncodeStr(_str_ChaXun);
                // Each request carries the five encoded credential values followed by the encoded
                // JSON body.
                _return = ServicesAPI.Connect(proxy => proxy.ChaXun_Profession(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun));
                // Any reply containing ERROR: counts as an error and is not bound.
                if (_return.Contains("ERROR:"))
                {
                    // Same six-character prefix strip as in Refresh_dgv. On an error reply the
                    // grid keeps its previous rows.
                    ShowTiShi(_return.Substring(6), "3");
                    return;
                }
                // Calls from code (Load, and after the add and edit dialogs) pass null EventArgs
                // and get "NULL", which suppresses the success message and the "no matching
                // result" notice for a list that comes back empty.
                if (e != null)
                    Refresh_dgv("", _return, "查询");
                else
                    Refresh_dgv("NULL", _return, "查询");
            }
        }
        #endregion

        #region 新增专业
        /// <summary>
        /// 新增专业
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Passes an empty string as the payload, while the edit dialog gets the row's JSON.
            // Both calls raise the location and size events, so those events need handlers.
            DialogResult dialogresults2 = MessageHelper.OperateShow("AddProfession", GetLocationEvent(), GetSizeEvent(), this, "", "");
            // Requeries silently after the add dialog closes, whatever its result, so a new major
            // appears without a message.
            btn_OK_ChaXun_Click(null, null);
        }
        #endregion

        #region 弹出提示框
        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="tishi">提示类型[默认:2]</param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The title carries the message kind after "|". This form uses "1" for success, "2"
            // for notices (the default) and "3" for errors.
            MessageHelper.BoxShow("专业管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        #region 控件事件
        private void btn_Add_MouseEnter(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("添加专业-悬停", "png");
        }

        private void btn_Add_MouseLeave(object sender, EventArgs e)
        {
            btn_Add.BackgroundImage = ImageHelper.GetImage("添加专业-原", "png");
        }

        private void btn_OK_Delete_MouseEnter(object sender, EventArgs e)
        {
            btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除专业-悬停", "png");
        }

        private void btn_OK_Delete_MouseLeave(object sender, EventArgs e)
        {
            btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除专业-原", "png");
        }

        private void btn_DaoRu_MouseEnter(object sender, EventArgs e)
        {
            btn_DaoRu.BackgroundImage = ImageHelper.GetImage("批量导入专业-悬停", "png");
        }

        private void btn_DaoRu_MouseLeave(object sender, EventArgs e)
        {
            btn_DaoRu.BackgroundImage = ImageHelper.GetImage("批量导入专业-原", "png");
        }

        private void btn_DownloadTemp_MouseEnter(object sender, EventArgs e)
        {
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载批量导入专业模板-悬停", "png");
        }

        private void btn_DownloadTemp_MouseLeave(object sender, EventArgs e)
        {
            btn_DownloadTemp.BackgroundImage = ImageHelper.GetImage("下载批量导入专业模板-原", "png");
        }

        /// <summary>
        /// The query button's hover image is 查询-悬停点击, not the -悬停 name the other buttons use.
        /// </summary>
        private void btn_OK_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }

        private void btn_OK_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }

        /// <summary>
        /// One handler serves checkbox toggling, the edit link and the all-select header, and it
        /// tells them apart by RowIndex and column. A click on any data-row cell also rechecks the
        /// all-select state.
        /// </summary>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region 行不为空
                // RowIndex is -1 for the header row, so checkbox toggling and editing only happen
                // on data rows.
                if (e.RowIndex >= 0)
                {
                    #region 复选操作
                    // Column 0 is the Select1 image column. Its cell Value holds only the picture,
                    // while its Tag holds the state.
                    if (e.ColumnIndex == 0)
                    {
                        // A row never clicked gets "NoChecked" first, so this same click turns it
                        // to "Checked".
                        if (dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }

                        // Read after the null check above, so ToString is not called on null here.
                        string _tag = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        if (_tag == "NoChecked")
                        {
                            // Value swaps the displayed image and Tag records the state. Both are
                            // set together so the picture matches the Tag.
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (_tag == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                    }
                    // Runs after any data-row click. Once no row is checked, the all-select flag
                    // and the header text go back to "全部选择".
                    IFAllSelectState();
                    #endregion

                    #region 修改列
                    // The edit dialog receives only ProfessionID and ProfessionName as JSON. The
                    // grid is then requeried silently, whatever the dialog result.
                    if (dgv_Record.Columns[e.ColumnIndex].Name == "operate")
                    {
                        // The new object carries no OrganID, so only the ID and the name reach the
                        // edit dialog.
                        professional _professionCx = new professional();
                        _professionCx.ProfessionID = dgv_Record.Rows[e.RowIndex].Cells["ProfessionID"].Value.ToString();
                        _professionCx.ProfessionName = dgv_Record.Rows[e.RowIndex].Cells["ProfessionName"].Value.ToString();
                        string _str_Insert = JsonSerializer.DataContractJsonSerialize<professional>(_professionCx);

                        //修改弹窗
                        DialogResult dialogresults2 = MessageHelper.OperateShow("XiuGaiProfession", GetLocationEvent(), GetSizeEvent(), this, "", _str_Insert);
                        btn_OK_ChaXun_Click(null, null);
                    }
                    #endregion


                }
                #endregion

                #region 全选
                // A click on the header of column 0 flips every row at once. The header text is
                // set inside the loop, so with zero rows only the flag flips.
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    // Flips before the loop, so the first header click on a fresh grid (flag
                    // false) checks every row and the next click unchecks every row.
                    IFAllSelect = !IFAllSelect;
                    // RowCount counts only data rows because AllowUserToAddRows is off, so no
                    // placeholder row gets a Tag.
                    for (int i = 0; i < dgv_Record.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dgv_Record.Rows[i].Cells[0].Value = ImageHelper.GetImage("复选框-选中", "png");
                            dgv_Record.Rows[i].Cells[0].Tag = "Checked";
                            dgv_Record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Record.Rows[i].Cells[0].Value = ImageHelper.GetImage("复选框", "png");
                            dgv_Record.Rows[i].Cells[0].Tag = "NoChecked";
                            dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }
                #endregion
            }
            catch(Exception ex)
            {
                // Matches the exact text of the exception raised when the channel was closed by a
                // server shutdown. Any other failure gets the generic message.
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
        #endregion

        #region 表格是否操作了全选状态
        /// <summary>
        /// 表格是否操作了全选状态
        /// </summary>
        private void IFAllSelectState()
        {
            // The strings 否 and 是 stand in for a boolean, and the loop stops at the first checked
            // row.
            string IFAllChecked = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if (row.Cells[0].Tag.ToString() == "Checked")
                    {
                        IFAllChecked = "是";
                        break;
                    }
                }
            }
            // This method only ever clears the flag and never sets it. For example, select all on
            // three rows, then uncheck two: the one Checked row keeps the flag true and the header
            // at 取消全选. Uncheck the third row and both reset. Checking every row one by one leaves
            // the header at 全部选择.
            if (IFAllChecked == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
            }
        }
        #endregion

        /// <summary>
        /// Runs on every row paint. It numbers rows from 1 by index and centers the Select1 image.
        /// </summary>
        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //设置序号列
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                // Writing only when the value differs stops each paint from setting the cell
                // again. For example, row index 4 shows 5.
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Set per row at paint time, so the rows created by each new DataSource get it too.
            dgv_Record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Depends on GetClientInfo having just filled ShanChuList and reset p_profession_ChaXun.
        /// Both fields are read here only after it returns true.
        /// </summary>
        private void btn_OK_Delete_Click(object sender, EventArgs e)
        {
            if (GetClientInfo("删除"))
            {
                string _str_ChaXun = JsonSerializer.DataContractJsonSerialize<Profession_ChaXun>(p_profession_ChaXun);
                string e_str_ChaXun = JiaJieMi.EncodeStr(_str_ChaXun);
                string _return = string.Empty;
                // The list of checked rows and the organisation-only query are both encoded and
                // sent in one call. The reply is the list used to refill the grid.
                string _str_shanchu = JsonSerializer.DataContractJsonSerialize<List<professional>>(ShanChuList);
                string e_str_shanchu = JiaJieMi.EncodeStr(_str_shanchu);
                // ShanChu_Profession takes the encoded delete list before the encoded query, after
                // the same five credential values as the query call.
                _return = ServicesAPI.Connect(proxy => proxy.ShanChu_Profession(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_shanchu, e_str_ChaXun));
                if (_return.Contains("ERROR:"))
                {
                    ShowTiShi(_return.Substring(6), "3");
                    return;
                }
                // Refreshing under "删除" shows the delete success message when the returned list is
                // not empty.
                Refresh_dgv("", _return, "删除");
            }
        }

        private void ProfessionalManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #region 双缓冲
        protected override CreateParams CreateParams
        {
            get
            {
                // 启用双缓冲绘制，减少闪烁
                CreateParams createParams = base.CreateParams;
                // Sets the composited extended window style, so the form and its child controls
                // are painted off-screen together. Every read of CreateParams keeps it.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        #endregion

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        #region 微软系统自动生成代码：清理所有正在使用的资源

        private System.Windows.Forms.Panel panel_Date;
        private System.Windows.Forms.Panel panel_ChaXun;
        private System.Windows.Forms.TextBox txt_ProfessionName;
        private System.Windows.Forms.PictureBox btn_DownloadTemp;
        private System.Windows.Forms.PictureBox btn_DaoRu;
        private System.Windows.Forms.PictureBox btn_OK_Delete;
        private System.Windows.Forms.PictureBox btn_Add;
        private System.Windows.Forms.PictureBox btn_OK_ChaXun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_TalerName;
        private System.Windows.Forms.Panel panel_Load;
        /// <summary>
        /// Only Select1, number, ProfessionID, ProfessionName and operate exist. With
        /// AutoGenerateColumns off in Load, other properties of a bound list are not shown.
        /// </summary>
        private Fenrotia.standardDGV dgv_Record;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Download;
        /// <summary>
        /// Its HeaderText is rewritten at run time between 全部选择 and 取消全选, and code gives its cells
        /// the checked or unchecked image.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        /// <summary>
        /// Not bound to data. RowPostPaint fills it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfessionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProfessionName;
        /// <summary>
        /// Every cell shows 修改 through UseColumnTextForLinkValue, and CellClick finds the column by
        /// the name operate.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        private System.Windows.Forms.Label lab_Taler;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with the container.
        /// Its Interval is 25000 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer_HeartBeat;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The timer is the only component placed in components here. base.Dispose then
            // releases the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfessionalManage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Date = new System.Windows.Forms.Panel();
            this.lab_Taler = new System.Windows.Forms.Label();
            this.panel_ChaXun = new System.Windows.Forms.Panel();
            this.txt_ProfessionName = new System.Windows.Forms.TextBox();
            this.btn_DownloadTemp = new System.Windows.Forms.PictureBox();
            this.btn_DaoRu = new System.Windows.Forms.PictureBox();
            this.btn_OK_Delete = new System.Windows.Forms.PictureBox();
            this.btn_Add = new System.Windows.Forms.PictureBox();
            this.btn_OK_ChaXun = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_TalerName = new System.Windows.Forms.Label();
            this.panel_Load = new System.Windows.Forms.Panel();
            this.dgv_Record = new Fenrotia.standardDGV();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfessionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfessionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_Date.SuspendLayout();
            this.panel_ChaXun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DownloadTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoRu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).BeginInit();
            this.panel_Load.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Date
            // 
            this.panel_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Date.BackColor = System.Drawing.Color.White;
            this.panel_Date.Controls.Add(this.lab_Taler);
            this.panel_Date.Controls.Add(this.panel_ChaXun);
            this.panel_Date.Controls.Add(this.lab_TalerName);
            this.panel_Date.Location = new System.Drawing.Point(5, 10);
            this.panel_Date.Name = "panel_Date";
            this.panel_Date.Size = new System.Drawing.Size(1090, 160);
            this.panel_Date.TabIndex = 83;
            // 
            // lab_Taler
            // 
            this.lab_Taler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_Taler.Location = new System.Drawing.Point(18, 10);
            this.lab_Taler.Name = "lab_Taler";
            this.lab_Taler.Size = new System.Drawing.Size(4, 14);
            this.lab_Taler.TabIndex = 71;
            // 
            // panel_ChaXun
            // 
            this.panel_ChaXun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChaXun.BackColor = System.Drawing.Color.White;
            this.panel_ChaXun.Controls.Add(this.txt_ProfessionName);
            this.panel_ChaXun.Controls.Add(this.btn_DownloadTemp);
            this.panel_ChaXun.Controls.Add(this.btn_DaoRu);
            this.panel_ChaXun.Controls.Add(this.btn_OK_Delete);
            this.panel_ChaXun.Controls.Add(this.btn_Add);
            this.panel_ChaXun.Controls.Add(this.btn_OK_ChaXun);
            this.panel_ChaXun.Controls.Add(this.label1);
            this.panel_ChaXun.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChaXun.Location = new System.Drawing.Point(0, 38);
            this.panel_ChaXun.Name = "panel_ChaXun";
            this.panel_ChaXun.Size = new System.Drawing.Size(1087, 103);
            this.panel_ChaXun.TabIndex = 58;
            // 
            // txt_ProfessionName
            // 
            this.txt_ProfessionName.Location = new System.Drawing.Point(94, 17);
            this.txt_ProfessionName.Name = "txt_ProfessionName";
            this.txt_ProfessionName.Size = new System.Drawing.Size(152, 23);
            this.txt_ProfessionName.TabIndex = 75;
            // 
            // btn_DownloadTemp
            // 
            this.btn_DownloadTemp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_DownloadTemp.Location = new System.Drawing.Point(396, 53);
            this.btn_DownloadTemp.Name = "btn_DownloadTemp";
            this.btn_DownloadTemp.Size = new System.Drawing.Size(176, 36);
            this.btn_DownloadTemp.TabIndex = 74;
            this.btn_DownloadTemp.TabStop = false;
            this.btn_DownloadTemp.Tag = "下载模板";
            this.btn_DownloadTemp.Visible = false;
            this.btn_DownloadTemp.MouseEnter += new System.EventHandler(this.btn_DownloadTemp_MouseEnter);
            this.btn_DownloadTemp.MouseLeave += new System.EventHandler(this.btn_DownloadTemp_MouseLeave);
            // 
            // btn_DaoRu
            // 
            this.btn_DaoRu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_DaoRu.Location = new System.Drawing.Point(274, 53);
            this.btn_DaoRu.Name = "btn_DaoRu";
            this.btn_DaoRu.Size = new System.Drawing.Size(116, 36);
            this.btn_DaoRu.TabIndex = 73;
            this.btn_DaoRu.TabStop = false;
            this.btn_DaoRu.Tag = "导入";
            this.btn_DaoRu.Visible = false;
            this.btn_DaoRu.MouseEnter += new System.EventHandler(this.btn_DaoRu_MouseEnter);
            this.btn_DaoRu.MouseLeave += new System.EventHandler(this.btn_DaoRu_MouseLeave);
            // 
            // btn_OK_Delete
            // 
            this.btn_OK_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_Delete.Location = new System.Drawing.Point(184, 53);
            this.btn_OK_Delete.Name = "btn_OK_Delete";
            this.btn_OK_Delete.Size = new System.Drawing.Size(84, 36);
            this.btn_OK_Delete.TabIndex = 72;
            this.btn_OK_Delete.TabStop = false;
            this.btn_OK_Delete.Tag = "删除";
            this.btn_OK_Delete.Click += new System.EventHandler(this.btn_OK_Delete_Click);
            this.btn_OK_Delete.MouseEnter += new System.EventHandler(this.btn_OK_Delete_MouseEnter);
            this.btn_OK_Delete.MouseLeave += new System.EventHandler(this.btn_OK_Delete_MouseLeave);
            // 
            // btn_Add
            // 
            this.btn_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Add.Location = new System.Drawing.Point(94, 53);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(84, 36);
            this.btn_Add.TabIndex = 71;
            this.btn_Add.TabStop = false;
            this.btn_Add.Tag = "新增";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            this.btn_Add.MouseEnter += new System.EventHandler(this.btn_Add_MouseEnter);
            this.btn_Add.MouseLeave += new System.EventHandler(this.btn_Add_MouseLeave);
            // 
            // btn_OK_ChaXun
            // 
            this.btn_OK_ChaXun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_OK_ChaXun.Location = new System.Drawing.Point(18, 53);
            this.btn_OK_ChaXun.Name = "btn_OK_ChaXun";
            this.btn_OK_ChaXun.Size = new System.Drawing.Size(70, 36);
            this.btn_OK_ChaXun.TabIndex = 28;
            this.btn_OK_ChaXun.TabStop = false;
            this.btn_OK_ChaXun.Tag = "查询";
            this.btn_OK_ChaXun.Click += new System.EventHandler(this.btn_OK_ChaXun_Click);
            this.btn_OK_ChaXun.MouseEnter += new System.EventHandler(this.btn_OK_ChaXun_MouseEnter);
            this.btn_OK_ChaXun.MouseLeave += new System.EventHandler(this.btn_OK_ChaXun_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "专业名称";
            // 
            // lab_TalerName
            // 
            this.lab_TalerName.AutoSize = true;
            this.lab_TalerName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TalerName.Location = new System.Drawing.Point(28, 10);
            this.lab_TalerName.Name = "lab_TalerName";
            this.lab_TalerName.Size = new System.Drawing.Size(72, 16);
            this.lab_TalerName.TabIndex = 70;
            this.lab_TalerName.Text = "专业管理";
            // 
            // panel_Load
            // 
            this.panel_Load.BackColor = System.Drawing.Color.White;
            this.panel_Load.Controls.Add(this.dgv_Record);
            this.panel_Load.Controls.Add(this.label4);
            this.panel_Load.Controls.Add(this.panel_Download);
            this.panel_Load.Location = new System.Drawing.Point(5, 176);
            this.panel_Load.Name = "panel_Load";
            this.panel_Load.Size = new System.Drawing.Size(1090, 546);
            this.panel_Load.TabIndex = 84;
            // 
            // dgv_Record
            // 
            this.dgv_Record.AllowUserToAddRows = false;
            this.dgv_Record.AllowUserToDeleteRows = false;
            this.dgv_Record.AllowUserToOrderColumns = true;
            this.dgv_Record.AllowUserToResizeColumns = false;
            this.dgv_Record.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Record.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Record.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Record.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230))))));
            this.dgv_Record.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Record.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(182)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Record.ColumnHeadersHeight = 30;
            this.dgv_Record.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Record.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1,
            this.number,
            this.ProfessionID,
            this.ProfessionName,
            this.operate});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Record.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Record.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_Record.EnableHeadersVisualStyles = false;
            this.dgv_Record.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dgv_Record.Location = new System.Drawing.Point(21, 54);
            this.dgv_Record.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dgv_Record.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Record.MergeColumnNames")));
            this.dgv_Record.MultiSelect = false;
            this.dgv_Record.Name = "dgv_Record";
            this.dgv_Record.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Record.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Record.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(221)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Record.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Record.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_Record.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_Record.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.dgv_Record.RowTemplate.Height = 30;
            this.dgv_Record.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Record.ShowEditingIcon = false;
            this.dgv_Record.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_Record.Size = new System.Drawing.Size(1050, 486);
            this.dgv_Record.TabIndex = 79;
            this.dgv_Record.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Record_CellClick);
            this.dgv_Record.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Record_RowPostPaint);
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1.FillWeight = 1F;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Select1.MinimumWidth = 80;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.FillWeight = 1F;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // ProfessionID
            // 
            this.ProfessionID.DataPropertyName = "ProfessionID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ProfessionID.DefaultCellStyle = dataGridViewCellStyle6;
            this.ProfessionID.FillWeight = 20F;
            this.ProfessionID.HeaderText = "专业编号";
            this.ProfessionID.MinimumWidth = 80;
            this.ProfessionID.Name = "ProfessionID";
            this.ProfessionID.ReadOnly = true;
            // 
            // ProfessionName
            // 
            this.ProfessionName.DataPropertyName = "ProfessionName";
            this.ProfessionName.FillWeight = 800F;
            this.ProfessionName.HeaderText = "专业名称";
            this.ProfessionName.MinimumWidth = 80;
            this.ProfessionName.Name = "ProfessionName";
            this.ProfessionName.ReadOnly = true;
            // 
            // operate
            // 
            this.operate.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.operate.DefaultCellStyle = dataGridViewCellStyle7;
            this.operate.FillWeight = 20F;
            this.operate.HeaderText = "操作";
            this.operate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.Name = "operate";
            this.operate.Text = "修改";
            this.operate.UseColumnTextForLinkValue = true;
            this.operate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(254)))));
            this.operate.Width = 65;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 78;
            this.label4.Text = "专业管理显示";
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 77;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // ProfessionalManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel_Load);
            this.Controls.Add(this.panel_Date);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProfessionalManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "专业管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProfessionalManage_FormClosed);
            this.Load += new System.EventHandler(this.ProfessionalManage_Load);
            this.panel_Date.ResumeLayout(false);
            this.panel_Date.PerformLayout();
            this.panel_ChaXun.ResumeLayout(false);
            this.panel_ChaXun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DownloadTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_DaoRu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OK_ChaXun)).EndInit();
            this.panel_Load.ResumeLayout(false);
            this.panel_Load.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Record)).EndInit();
            this.ResumeLayout(false);

        }
#endregion
    }
}
