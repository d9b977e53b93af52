/*
 * Shows the service's projects in a grid and lets the user check, delete, add and edit them. When
 * the form is built, it reads login, password, version and address values from Global.Items. Load
 * encodes them into shared static fields, and every service call sends those fields. Each query or
 * delete reply is JSON that Refresh_datagridView deserializes and binds to the grid. Check state
 * lives in a hidden text column, and a picture column mirrors it. Dialogs and prompts go through
 * MessageHelper, placed by the host's location and size events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core;
using Inbar.Core.Json;
using Fenrotia.Properties;
using AlneDor.Helper;
using AlneDor.ViewModels;

namespace Fenrotia.项目管理
{
    /// <summary>
    /// The designer gives the form no border and centers it on its parent, so it is shown inside a
    /// host that supplies position and size.
    /// </summary>
    public class ProjectManager : Form
    {

        /// <summary>
        /// These delegates return the host's placement, not the form's own. Every MessageHelper
        /// call here receives a Point and a Size from them.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();

        /// <summary>
        /// The host must subscribe to both events before any dialog opens, because every dialog
        /// call invokes them directly.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;



        /// <summary>
        /// These are read from Global.Items once, when the form is built. Later changes to
        /// Global.Items do not reach this instance.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// With no MaxQueryNum key this falls back to 100. A present value is converted with the
        /// ToInt32 extension.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// These static fields are shared by every ProjectManager instance and are written in each
        /// Load, so the last form loaded sets the values all of them send. Before any Load they are
        /// empty strings.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
        /// <summary>
        /// The header toggle flips this flag. Each reload resets it to false, and so does
        /// unchecking the last checked row.
        /// </summary>
        bool IFAllSelect = false;
        /// <summary>
        /// Only builds the controls. No service call happens until the Load event runs.
        /// </summary>
        public ProjectManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With IFChaXun true, backMessage must already hold the JSON project list, and it is bound
        /// as given. With IFChaXun false, backMessage is ignored and the full list is fetched
        /// again. func only decides whether an empty reply shows the "no records" prompt.
        /// </summary>
        private void Refresh_datagridView(string backMessage, bool IFChaXun = true, string func = "chaxun")
        {
            try
            {
                // Every reload resets the select-all header and flag, because the new rows take
                // their check state from the service's State field.
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
                IFAllSelect = false;

                if (IFChaXun)
                {
                    // Trim runs before the check, so a reply of only spaces also counts as empty
                    // and clears the grid.
                    if (backMessage.Trim().IsNullOrEmpty())
                    {
                        // An empty reply clears the grid. The "no records" prompt appears only for
                        // a query, not after a delete.
                        dataGridView_Project.DataSource = new List<ProjectViewModel>();
                        if (func == "chaxun")
                        {
                            ShowTiShi("没有符合条件的记录", "项目管理", "2");
                        }
                        return;
                    }
                }
                else
                {
                    string strProjectName = "";
                    // A reload after adding or editing always asks for every project, whatever is
                    // typed in the name box.
                    string e_ProjectName = JiaJieMi.EncodeStr(strProjectName);

                    // The call uses the static encoded credentials, so it depends on Load having
                    // filled them first.
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectName));
                }

                // This path runs no "ERROR:" check, so an error reply fails to deserialize and
                // ends in the catch as a query failure.
                List<ProjectViewModel> ee = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backMessage);
                dataGridView_Project.DataSource = ee;
                // Binding usually highlights the first row, and ClearSelection removes that
                // highlight, so no row starts out looking picked.
                dataGridView_Project.ClearSelection();
            }
            catch (Exception ex)
            {
                // Matches WCF's localized message for a channel whose output session closed
                // because the server shut down. Detection depends on that exact wording.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "项目管理", "3");

                }
                else
                {
                    // Any other exception, including a failed deserialize, shows the generic
                    // query-failed prompt.
                    ShowTiShi("查询失败,请稍后重试", "项目管理", "3");
                }
            }
        }



        private void ProjectManager_Load(object sender, EventArgs e)
        {
           
            // The sign is computed from the raw login, password, version and address, and only
            // then encoded. The other four values are encoded one by one and sent next to the
            // sign.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // InitImage sets every image layout to Stretch, replacing the designer's Center on the
            // download panel.
            InitImage();

            // Only the designer columns appear. Data reaches them through each column's
            // DataPropertyName.
            dataGridView_Project.AutoGenerateColumns = false;
            // Header colors from ColumnHeadersDefaultCellStyle, such as the blue background, show
            // only while visual styles are off for headers.
            dataGridView_Project.EnableHeadersVisualStyles = false;

            // This must run after the values above are encoded, or the first query goes out
            // unsigned. The handler ignores sender and e, so passing null is allowed.
            btn_ChaXun_Click(null, null);
        }

        /// <summary>
        /// Loads three images by name and type through ImageHelper. The delete image set here is
        /// the same resting image that MouseLeave restores.
        /// </summary>
        void InitImage()
        {


            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
         

        }
        //查询
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace entry becomes the empty string, which is still encoded and
                // sent as the name filter.
                string strProjectName = text_name.Text.Trim().IsNullOrEmpty() ? "" : text_name.Text.Trim();

                string backMessage = string.Empty;
                string e_ProjectName = JiaJieMi.EncodeStr(strProjectName);

                backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectName));
                if (backMessage.Contains("ERROR:"))
                {
                    // Substring(6) drops the six characters of "ERROR:", so "ERROR:abc" shows
                    // "abc".
                    ShowTiShi(backMessage.Substring(6), "项目管理", "3");
                }
                else
                {
                    // The raw reply is passed on unparsed, and Refresh_datagridView deserializes
                    // and binds it.
                    Refresh_datagridView(backMessage, true, "chaxun");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "项目管理", "3");

                }
                else
                {
                    ShowTiShi("查询失败,请稍后重试", "项目管理", "3");
                }
            }
        }

        //添加项目
        private void btn_XinZeng_Click(object sender, EventArgs e)
        {
            // Both host events are invoked here to place the dialog. The grid reloads only when
            // the dialog returns OK.
            DialogResult res = MessageHelper.AddBoxShow("添加项目", GetLocationEvent(), GetSizeEvent(), this);
            if (res == DialogResult.OK)
            {
                // Passing false makes Refresh_datagridView fetch the list itself. The empty string
                // is never read, so it does not trigger the "no records" path.
                Refresh_datagridView("", false, "chaxun");
            }
        }

        //删除项目
        private void btn_ShanChu_Click(object sender, EventArgs e)
        {
            try
            {

                List<string> ProjectIDList = new List<string>();

                // Rows are visited in grid order. A row whose Select value is null throws on
                // ToString and ends in the catch below with the delete-failed prompt.
                foreach (DataGridViewRow row in dataGridView_Project.Rows)
                {
                    // The hidden Select column, bound to State, holds "Checked" or "NoChecked".
                    // The image in column 0 only mirrors it.
                    if (row.Cells["Select"].Value.ToString() == "Checked")
                    {
                        // The ID is read as the text of the bound ProjectID cell. For example,
                        // checked rows with IDs 7 and 9 give the list ["7","9"].
                        ProjectIDList.Add(row.Cells["ProjectID"].Value.ToString());
                    }
                }
                // If nothing is checked, the user is prompted and no request is sent.
                if (ProjectIDList.Count() == 0)
                {

                    ShowTiShi("请选择需要删除的项目记录", "项目管理", "2");
                    return;
                }

                // Only Cancel aborts; any other result goes on to delete.
                DialogResult result = MessageHelper.BoxShow("项目管理|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                // The IDs are sent as one JSON array of strings, then encoded.
                string strList = JsonSerializer.DataContractJsonSerialize(ProjectIDList);
                #region 上传数据到中心
                string backMessage = string.Empty;
                string e_strList = JiaJieMi.EncodeStr(strList);
                // The request carries the same five encoded credential values as the query, with
                // the encoded ID list last.
                backMessage = ServicesAPI.Connect(proxy => proxy.ShanChu_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));
                #endregion

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring(6), "项目管理", "3");
                }
                else
                {
                    // The delete reply is bound as the new project list. Passing "shanchu" keeps
                    // an empty list from showing the "no records" prompt.
                    Refresh_datagridView(backMessage, true, "shanchu");
                    // Refresh_datagridView handles its own errors, so this success prompt follows
                    // whatever the rebind showed.
                    ShowTiShi("删除成功", "项目管理", "1");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "项目管理", "3");
                }
                else
                {
                    ShowTiShi("删除失败,请稍后重试", "项目管理", "3");
                }
            }
        }

        /// <summary>
        /// Handles three kinds of click: a row cell in column 0 toggles that row, a Function cell
        /// opens the edit dialog, and the column 0 header toggles every row.
        /// </summary>
        private void dataGridView_Project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have RowIndex -1. They skip this block and reach the select-all
                // block below.
                if (e.RowIndex >= 0)
                {
                    // Column 0 is the Check image column. A click flips both the picture and the
                    // hidden state, then rechecks the header.
                    if (e.ColumnIndex == 0)
                    {
                        string SelectValue = dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value.ToString();
                        // A Select value other than these two leaves the row unchanged, but the
                        // header state is still rechecked.
                        if (SelectValue == "NoChecked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框_选中;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "Checked";
                        }
                        else if (SelectValue == "Checked")
                        {
                            dataGridView_Project.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框;
                            dataGridView_Project.Rows[e.RowIndex].Cells["Select"].Value = "NoChecked";
                        }
                        IFAllSelectState();
                    }
                    #region 点击超链接事件
                    // The Function link column is bound to Operate. A click on any of its cells
                    // opens the edit dialog, whatever link text it shows.
                    if (dataGridView_Project.Columns[e.ColumnIndex].Name == "Function")
                    {

                        // The dialog title carries the mode, project ID and name, joined by '|'.
                        DialogResult res = MessageHelper.AddBoxShow("修改项目|" + dataGridView_Project.Rows[e.RowIndex].Cells["ProjectID"].Value + "|" + dataGridView_Project.Rows[e.RowIndex].Cells["ProjectName"].Value, GetLocationEvent(), GetSizeEvent(), this);
                        if (res == DialogResult.OK)
                        {
                            Refresh_datagridView("", false, "chaxun");
                        }

                    }
                    #endregion
                }
                // A header click on column 0 toggles all rows. The header text is set inside the
                // loop, so with no rows only the flag flips.
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect = !IFAllSelect;
                    // For example, with three rows and the flag false, one header click checks all
                    // three and sets the header to "取消全选". A second click clears all three and
                    // restores "全部选择".
                    for (int i = 0; i < dataGridView_Project.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dataGridView_Project.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框_选中;
                            dataGridView_Project.Rows[i].Cells["Select"].Value = "Checked";
                            dataGridView_Project.Columns["Check"].HeaderText = "取消全选";

                        }
                        else
                        {
                            dataGridView_Project.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框;
                            dataGridView_Project.Rows[i].Cells["Select"].Value = "NoChecked";
                            dataGridView_Project.Columns["Check"].HeaderText = "全部选择";
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "项目管理", "3");
                }
                else
                {
                    // Failures from the edit dialog, its reload or the toggles all end here and
                    // show the edit-failed text.
                    ShowTiShi("修改失败,请稍后重试", "项目管理", "3");
                }
            }
        }
        /// <summary>
        /// This only clears the select-all state, and only when no row is checked. Checking every
        /// row one by one does not set it.
        /// </summary>
        private void IFAllSelectState()
        {
            string ifAllselect = "否";
            // "是" and "否" serve as a yes/no marker. The scan stops at the first checked row, and
            // only "否" leads to the reset.
            foreach (DataGridViewRow row in dataGridView_Project.Rows)
            {
                if (row.Cells["Select"].Value.ToString() == "Checked")
                {
                    ifAllselect = "是";
                    break;
                }
            }

            if (ifAllselect == "否")
            {
                IFAllSelect = false;
                dataGridView_Project.Columns["Check"].HeaderText = "全部选择";

            }
        }
        /// <summary>
        /// The title and kind go to the dialog joined by '|', the same form the delete confirmation
        /// passes.
        /// </summary>
        private void ShowTiShi(string content, string Title = "项目管理", string tishi = "3")
        {
            // Each call asks the host events for position and size. In this file, kind "3" goes
            // with failures, "2" with hints and "1" with the delete success.
            MessageHelper.BoxShow(Title + "|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove fires again and again while the pointer moves, so the hover image is
            // fetched on every move.
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }

        private void dataGridView_Project_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are rewritten on every paint from the display index, so they restart at
            // 1 after each rebind.
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dataGridView_Project.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Alignment is set again for each row on every paint, which keeps the checkbox image
            // centered in its cell.
            dataGridView_Project.Rows[e.RowIndex].Cells["Check"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        private void text_name_TextChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams par = base.CreateParams;
                // Sets the Win32 WS_EX_COMPOSITED style (0x02000000), so the window and its
                // children paint together with double buffering. This cuts flicker when the grid
                // and image boxes redraw.
                par.ExStyle |= 0x02000000;
                return par;
            }
        }

        /// <summary>
        /// The handler is empty. With the designer's 25000 ms interval, it would run every 25
        /// seconds once the timer runs.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void ProjectManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch { }
        }

        /// <summary>
        /// The designer creates the heartbeat timer with this container, so disposing the container
        /// also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components are released only when disposing is true. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of columns in AddRange fixes their indexes. Check becomes column 0, which
        /// CellClick and the header toggle address by number.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectManager));
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsDefaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle projectIDStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle projectNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_Download = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridView_Project = new standardDGV();
            this.Check = new System.Windows.Forms.DataGridViewImageColumn();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Function = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Select = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_ChaXun = new System.Windows.Forms.Button();
            this.btn_XinZeng = new System.Windows.Forms.Button();
            this.text_name = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.Location = new System.Drawing.Point(541, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "项目名称";
            this.label1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel_Download);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dataGridView_Project);
            this.panel2.Location = new System.Drawing.Point(5, 136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1090, 588);
            this.panel2.TabIndex = 24;
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_Download.Location = new System.Drawing.Point(21, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new System.Drawing.Size(35, 4);
            this.panel_Download.TabIndex = 82;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "项目信息显示";
            // 
            // dataGridView_Project
            // 
            this.dataGridView_Project.AllowUserToAddRows = false;
            this.dataGridView_Project.AllowUserToDeleteRows = false;
            this.dataGridView_Project.AllowUserToResizeColumns = false;
            this.dataGridView_Project.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = System.Drawing.Color.White;
            alternatingRowsStyle.Font = new System.Drawing.Font("黑体", 12F);
            alternatingRowsStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            alternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            alternatingRowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridView_Project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Project.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Project.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            columnHeadersStyle.Font = new System.Drawing.Font("黑体", 12F);
            columnHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            columnHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            columnHeadersStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Project.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView_Project.ColumnHeadersHeight = 30;
            this.dataGridView_Project.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check,
            this.number,
            this.ProjectID,
            this.ProjectName,
            this.Function,
            this.Select});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Project.DefaultCellStyle = defaultCellStyle;
            this.dataGridView_Project.DoubleRowColor = System.Drawing.Color.White;
            this.dataGridView_Project.EnableHeadersVisualStyles = false;
            this.dataGridView_Project.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dataGridView_Project.Location = new System.Drawing.Point(21, 54);
            this.dataGridView_Project.MergeColumnHeaderBackColor = System.Drawing.Color.White;
            this.dataGridView_Project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dataGridView_Project.MergeColumnNames")));
            this.dataGridView_Project.Name = "dataGridView_Project";
            this.dataGridView_Project.ReadOnly = true;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.Color.White;
            rowHeadersStyle.Font = new System.Drawing.Font("黑体", 12F);
            rowHeadersStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            rowHeadersStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Project.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView_Project.RowHeadersVisible = false;
            rowsDefaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowsDefaultStyle.BackColor = System.Drawing.Color.White;
            rowsDefaultStyle.Font = new System.Drawing.Font("黑体", 12F);
            rowsDefaultStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            rowsDefaultStyle.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 220);
            rowsDefaultStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowsDefaultCellStyle = rowsDefaultStyle;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dataGridView_Project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dataGridView_Project.RowTemplate.Height = 30;
            this.dataGridView_Project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Project.SingleRowColor = System.Drawing.Color.White;
            this.dataGridView_Project.Size = new System.Drawing.Size(1050, 500);
            this.dataGridView_Project.TabIndex = 21;
            this.dataGridView_Project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Project_CellClick);
            this.dataGridView_Project.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_Project_RowPostPaint);
            // 
            // Check
            // 
            this.Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Check.FillWeight = 1F;
            this.Check.Frozen = true;
            this.Check.HeaderText = "全部选择";
            this.Check.Image = global::Fenrotia.Properties.Resources.复选框;
            this.Check.MinimumWidth = 80;
            this.Check.Name = "Check";
            this.Check.ReadOnly = true;
            this.Check.Width = 80;
            // 
            // number
            // 
            this.number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Width = 45;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            projectIDStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectID.DefaultCellStyle = projectIDStyle;
            this.ProjectID.FillWeight = 5F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            projectNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ProjectName.DefaultCellStyle = projectNameStyle;
            this.ProjectName.FillWeight = 10F;
            this.ProjectName.HeaderText = "项目名称";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // Function
            // 
            this.Function.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.Function.DataPropertyName = "Operate";
            this.Function.FillWeight = 5F;
            this.Function.HeaderText = "操作";
            this.Function.LinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            this.Function.Name = "Function";
            this.Function.ReadOnly = true;
            this.Function.VisitedLinkColor = System.Drawing.Color.FromArgb(51, 136, 254);
            // 
            // Select
            // 
            this.Select.DataPropertyName = "State";
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(18, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 36);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btn_ShanChu_Click);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // btn_ChaXun
            // 
            this.btn_ChaXun.Location = new System.Drawing.Point(790, 43);
            this.btn_ChaXun.Name = "btn_ChaXun";
            this.btn_ChaXun.Size = new System.Drawing.Size(75, 23);
            this.btn_ChaXun.TabIndex = 25;
            this.btn_ChaXun.Text = "查询";
            this.btn_ChaXun.UseVisualStyleBackColor = true;
            this.btn_ChaXun.Visible = false;
            this.btn_ChaXun.Click += new System.EventHandler(this.btn_ChaXun_Click);
            // 
            // btn_XinZeng
            // 
            this.btn_XinZeng.Location = new System.Drawing.Point(448, 42);
            this.btn_XinZeng.Name = "btn_XinZeng";
            this.btn_XinZeng.Size = new System.Drawing.Size(75, 23);
            this.btn_XinZeng.TabIndex = 23;
            this.btn_XinZeng.Text = "新增";
            this.btn_XinZeng.UseVisualStyleBackColor = true;
            this.btn_XinZeng.Visible = false;
            this.btn_XinZeng.Click += new System.EventHandler(this.btn_XinZeng_Click);
            // 
            // text_name
            // 
            this.text_name.Font = new System.Drawing.Font("黑体", 10.5F);
            this.text_name.Location = new System.Drawing.Point(607, 42);
            this.text_name.Name = "text_name";
            this.text_name.Size = new System.Drawing.Size(128, 23);
            this.text_name.TabIndex = 22;
            this.text_name.Visible = false;
            this.text_name.TextChanged += new System.EventHandler(this.text_name_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btn_ChaXun);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.text_name);
            this.panel1.Controls.Add(this.btn_XinZeng);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(5, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 120);
            this.panel1.TabIndex = 81;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(20, 9);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 83;
            this.pictureBox4.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(33, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = "项目管理";
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // ProjectManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProjectManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "项目管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectManager_FormClosed);
            this.Load += new System.EventHandler(this.ProjectManager_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Project)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Typed as standardDGV, which the designer configures with extra settings such as
        /// BorderColor, DoubleRowColor and MergeColumnNames.
        /// </summary>
        private standardDGV dataGridView_Project;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox text_name;
        private System.Windows.Forms.Button btn_ChaXun;
        private System.Windows.Forms.Button btn_XinZeng;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel_Download;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Timer timer_HeartBeat;
        /// <summary>
        /// This is column 0. Its header text doubles as the select-all label, and it shows the
        /// unchecked image by default.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Check;
        /// <summary>
        /// Unbound. RowPostPaint fills it with the row's 1-based position.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewLinkColumn Function;
        private System.Windows.Forms.DataGridViewTextBoxColumn Select;

    }
}
