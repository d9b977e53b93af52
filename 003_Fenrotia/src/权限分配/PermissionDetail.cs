/*
 * A borderless dialog that loads one page of teacher permission assignments from the server and
 * shows it in a grid. The user's credentials are read from Global.Items when the form is
 * constructed. On Load, the form encodes those credentials, sets its images and runs DoChaXun.
 * DoChaXun calls the service and passes the JSON reply to Refresh_DataGridView, which binds it to
 * dgv_record. Failures are shown through ShowTiShi and set IFShow to false. The caller must set
 * backMessage before the form loads, because the query reads it then.
 */
using Inbar.Core.Json;
using AlviLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using Fenrotia.Properties;

namespace Fenrotia.权限分配
{
    public class PermissionDetail: Form
    {
        #region 控件
        private Panel panel_Download;
        private Label label2;
        private standardDGV dgv_record;
        private DataGridViewImageColumn Select1;
        private DataGridViewTextBoxColumn number;
        private DataGridViewTextBoxColumn ProjectName;
        private DataGridViewTextBoxColumn TeacherName;
        private DataGridViewTextBoxColumn ProjectID;
        private DataGridViewTextBoxColumn IFDirector;
        private DataGridViewTextBoxColumn CourseName;
        private DataGridViewTextBoxColumn Grade;
        private DataGridViewTextBoxColumn Class;
        private DataGridViewTextBoxColumn CourseID;
        private DataGridViewTextBoxColumn teaUserLogin;
        private DataGridViewLinkColumn XiangQIng;
        private DataGridViewLinkColumn XiuGai;
        private DataGridViewCheckBoxColumn Select;
        private Button btn_Close;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private IContainer components = null;
        //加密字符串
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        #endregion


        #region 变量


        /// <summary>
        /// Teacher login sent as the TeacherUserLogin filter of the query. It is read only when the
        /// form loads, so later changes have no effect.
        /// </summary>
        public string backMessage = "";
        public String OperateName = "";
        /// <summary>
        /// size and point are passed to MessageHelper.BoxShow with every prompt. By default both
        /// are empty, all zeros.
        /// </summary>
        public Size size = new Size();
        public Point point = new Point();
        /// <summary>
        /// These initializers read Global.Items at construction time. A missing key becomes an
        /// empty string, so the sign and the request are then built from empty values.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        TeacherAttributes_ChaXun p_teacherAttributes_ChaXun = new TeacherAttributes_ChaXun();
        /// <summary>
        /// Set to false whenever the query or the binding fails.
        /// </summary>
        private bool IFShow = true;
        #endregion


        public PermissionDetail()
        {
            InitializeComponent();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PermissionDetail_Load(object sender, EventArgs e)
        {
            // The sign is built from the raw values before they are encoded. Each value is then
            // encoded on its own, because the service call takes only encoded strings. This must
            // run before DoChaXun, which sends these e_ fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            DoChaXun();

        }
        /// <summary>
        /// Stretch overrides the Center layout set in InitializeComponent, so the images fill the
        /// panel and the button.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");



        }
        /// <summary>
        /// Builds a filter with fixed values: "全部" for names, grade and director, ProjectID "0",
        /// CourseID "-1" and IFAssign "是". Only the school login and the teacher login vary. The
        /// filter is serialized to JSON, encoded and sent.
        /// </summary>
        private void DoChaXun()
        {

            try
            {
                //背景、课程查询
                p_teacherAttributes_ChaXun.schoolUserLogin = strUserLogin;
                p_teacherAttributes_ChaXun.ProjectName = "全部";
                p_teacherAttributes_ChaXun.ProjectID = "0";
                p_teacherAttributes_ChaXun.TeacherName = "全部";
                p_teacherAttributes_ChaXun.TeacherUserLogin = backMessage;
                p_teacherAttributes_ChaXun.Grade = "全部";
                p_teacherAttributes_ChaXun.IFDirector = "全部";
                p_teacherAttributes_ChaXun.IFAssign = "是";
                p_teacherAttributes_ChaXun.CourseID = "-1";

                string attributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AlneDor.Attributes.TeacherAttributes_ChaXun>(p_teacherAttributes_ChaXun);
                // When the key is missing this falls back to -1, not to the field's default of
                // 100. pageIndex stays 1, so only the first page is ever requested.
                int e_maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : -1;
                int pageIndex = 1;
  
                string BackMessage = string.Empty;
                string e_strMaxQueryNum = JiaJieMi.EncodeStr(e_maxQueryNum.ToString());
                string e_strPageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(attributes);

                BackMessage = ServicesAPI.Connect(proxy => proxy.TeaPermission_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes,
                    e_strMaxQueryNum, e_strPageIndex));

                // Any reply containing "ERROR" counts as an error. The text after the length of
                // the "ERROR:" prefix is shown; for example, "ERROR:无权限" shows "无权限". The grid is
                // left as it was.
                if (BackMessage != null && BackMessage.Contains("ERROR"))
                {
                    string strErro = BackMessage.Substring("ERROR:".Length);
                    ShowTiShi(strErro, "3");
                    IFShow = false;

                    return;
                }
                Refresh_DataGridView(BackMessage, pageIndex);
            }
            catch (Exception e)
            {
                // Only this server-shutdown channel message maps to the timeout prompt. Any other
                // exception shows the generic query failure.
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string t = "查询失败,请稍后重试";
                    ShowTiShi(t, "3");
                }
                return;
            }
        }
        #region 向控件中添加记录
        /// <summary>
        /// Deserializes the reply into a list of TeaViewModel and binds it. AutoGenerateColumns is
        /// false, so only the designer columns appear, filled by matching DataPropertyName.
        /// </summary>
        private void Refresh_DataGridView(string backmessage, int pageIndex)
        {
            try
            {
                List<AlneDor.ViewModels.TeaViewModel> tongxunluModelList = new List<AlneDor.ViewModels.TeaViewModel>();
                if (backmessage != null && backmessage.Trim().Length > 0)
                {
                    // Whitespace and NUL characters at both ends are trimmed before parsing.
                    tongxunluModelList = JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.TeaViewModel>>(backmessage.Trim().Trim(new char[] { '\0' }));
                    dgv_record.AutoGenerateColumns = false;
                    dgv_record.DataSource = tongxunluModelList;
                    //防止选中，自动选中第一行问题
                    dgv_record.ClearSelection();
                }
                else
                {
                    //清空DataGridView
                    dgv_record.AutoGenerateColumns = false;
                    // An empty or blank reply binds an empty list, which clears any earlier rows.
                    dgv_record.DataSource = new List<ThirdPartyViewModel>();
                    dgv_record.ClearSelection();

                    dgv_record.AutoGenerateColumns = false;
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
                    string t = "查询失败,请稍后重试";
                    ShowTiShi(t, "3");
                }
                IFShow = false;
                return;
            }
        }
        #endregion
        /// <summary>
        /// The title is "权限详情|" followed by the prompt kind. Every call in this form passes "3".
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("权限详情" + "|" + TiShi, content, point, size, this, false);
        }

        private void PermissionDetail_Shown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// On hover the close button shows the hover image, and MouseLeave restores the normal one.
        /// </summary>
        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }
        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void PermissionDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Disposing components also disposes the heartbeat timer, which was created in that
        /// container.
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
        /// Of the grid's fourteen columns, only ProjectName, Grade and Class are visible. In Fill
        /// mode they share the width 40:30:130, which is 20%, 15% and 65%.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PermissionDetail));
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle teacherNameStyle = new DataGridViewCellStyle();
            this.panel_Download = new Panel();
            this.label2 = new Label();
            this.btn_Close = new Button();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dgv_record = new standardDGV();
            this.Select1 = new DataGridViewImageColumn();
            this.number = new DataGridViewTextBoxColumn();
            this.ProjectName = new DataGridViewTextBoxColumn();
            this.TeacherName = new DataGridViewTextBoxColumn();
            this.ProjectID = new DataGridViewTextBoxColumn();
            this.IFDirector = new DataGridViewTextBoxColumn();
            this.CourseName = new DataGridViewTextBoxColumn();
            this.Grade = new DataGridViewTextBoxColumn();
            this.Class = new DataGridViewTextBoxColumn();
            this.CourseID = new DataGridViewTextBoxColumn();
            this.teaUserLogin = new DataGridViewTextBoxColumn();
            this.XiangQIng = new DataGridViewLinkColumn();
            this.XiuGai = new DataGridViewLinkColumn();
            this.Select = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this.dgv_record)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Download
            // 
            this.panel_Download.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Download.Location = new Point(24, 12);
            this.panel_Download.Name = "panel_Download";
            this.panel_Download.Size = new Size(35, 4);
            this.panel_Download.TabIndex = 86;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 12F);
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 16);
            this.label2.TabIndex = 87;
            this.label2.Text = "权限详情";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = Color.Transparent;
            this.btn_Close.BackgroundImageLayout = ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 0, 0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = FlatStyle.Flat;
            this.btn_Close.Location = new Point(668, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(20, 20);
            this.btn_Close.TabIndex = 292;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new EventHandler(this.btn_Close_MouseLeave);
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dgv_record
            // 
            this.dgv_record.AllowUserToAddRows = false;
            this.dgv_record.AllowUserToDeleteRows = false;
            this.dgv_record.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.Font = new Font("黑体", 12F);
            alternatingRowsStyle.ForeColor = Color.FromArgb(51, 51, 51);
            alternatingRowsStyle.SelectionBackColor = Color.White;
            alternatingRowsStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            this.dgv_record.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgv_record.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_record.BackgroundColor = Color.White;
            this.dgv_record.BorderColor = Color.FromArgb(230, 230, 230);
            this.dgv_record.BorderStyle = BorderStyle.None;
            this.dgv_record.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(134, 182, 249);
            columnHeadersStyle.Font = new Font("黑体", 11F);
            columnHeadersStyle.ForeColor = Color.FromArgb(51, 51, 51);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(247, 247, 247);
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgv_record.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgv_record.ColumnHeadersHeight = 30;
            this.dgv_record.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_record.Columns.AddRange(new DataGridViewColumn[] {
            this.Select1,
            this.number,
            this.ProjectName,
            this.TeacherName,
            this.ProjectID,
            this.IFDirector,
            this.CourseName,
            this.Grade,
            this.Class,
            this.CourseID,
            this.teaUserLogin,
            this.XiangQIng,
            this.XiuGai,
            this.Select});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("黑体", 11F);
            defaultCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(252, 232, 221);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv_record.DefaultCellStyle = defaultCellStyle;
            this.dgv_record.DoubleRowColor = Color.White;
            this.dgv_record.EnableHeadersVisualStyles = false;
            this.dgv_record.GridColor = Color.FromArgb(230, 230, 230);
            this.dgv_record.Location = new Point(19, 60);
            this.dgv_record.MergeColumnHeaderBackColor = Color.FromArgb(230, 230, 230);
            this.dgv_record.MergeColumnNames = ((List<string>)(resources.GetObject("dgv_record.MergeColumnNames")));
            this.dgv_record.MultiSelect = false;
            this.dgv_record.Name = "dgv_record";
            this.dgv_record.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.White;
            rowHeadersStyle.Font = new Font("黑体", 11F);
            rowHeadersStyle.ForeColor = Color.FromArgb(51, 51, 51);
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(252, 232, 221);
            rowHeadersStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgv_record.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgv_record.RowHeadersVisible = false;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Font = new Font("黑体", 12F);
            rowsStyle.ForeColor = Color.FromArgb(51, 51, 51);
            rowsStyle.SelectionBackColor = Color.White;
            rowsStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            this.dgv_record.RowsDefaultCellStyle = rowsStyle;
            this.dgv_record.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgv_record.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgv_record.RowTemplate.DefaultCellStyle.Font = new Font("黑体", 11F);
            this.dgv_record.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(213, 227, 247);
            this.dgv_record.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            this.dgv_record.RowTemplate.Height = 30;
            this.dgv_record.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_record.ShowEditingIcon = false;
            this.dgv_record.SingleRowColor = Color.White;
            this.dgv_record.Size = new Size(661, 364);
            this.dgv_record.TabIndex = 101;
            // 
            // Select1
            // 
            this.Select1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Select1.Frozen = true;
            this.Select1.HeaderText = "全部选择";
            this.Select1.Image = Resources.复选框;
            this.Select1.MinimumWidth = 75;
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Resizable = DataGridViewTriState.True;
            this.Select1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Select1.Visible = false;
            this.Select1.Width = 75;
            // 
            // number
            // 
            this.number.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.number.DataPropertyName = "number";
            this.number.Frozen = true;
            this.number.HeaderText = "序号";
            this.number.MinimumWidth = 45;
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.Visible = false;
            this.number.Width = 45;
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.FillWeight = 40F;
            this.ProjectName.HeaderText = "项目类型";
            this.ProjectName.Name = "ProjectName";
            // 
            // TeacherName
            // 
            this.TeacherName.DataPropertyName = "TeacherName";
            teacherNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            teacherNameStyle.BackColor = Color.White;
            teacherNameStyle.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            teacherNameStyle.ForeColor = SystemColors.WindowText;
            teacherNameStyle.SelectionBackColor = Color.White;
            teacherNameStyle.SelectionForeColor = SystemColors.WindowText;
            this.TeacherName.DefaultCellStyle = teacherNameStyle;
            this.TeacherName.FillWeight = 25F;
            this.TeacherName.HeaderText = "教师";
            this.TeacherName.Name = "TeacherName";
            this.TeacherName.ReadOnly = true;
            this.TeacherName.Visible = false;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.HeaderText = "项目ID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.Visible = false;
            // 
            // IFDirector
            // 
            this.IFDirector.DataPropertyName = "IFDirector";
            this.IFDirector.FillWeight = 33F;
            this.IFDirector.HeaderText = "是否班主任";
            this.IFDirector.Name = "IFDirector";
            this.IFDirector.ReadOnly = true;
            this.IFDirector.Visible = false;
            // 
            // CourseName
            // 
            this.CourseName.DataPropertyName = "CourseName";
            this.CourseName.FillWeight = 30F;
            this.CourseName.HeaderText = "任课课程";
            this.CourseName.Name = "CourseName";
            this.CourseName.ReadOnly = true;
            this.CourseName.Visible = false;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.FillWeight = 30F;
            this.Grade.HeaderText = "分配年级";
            this.Grade.Name = "Grade";
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.FillWeight = 130F;
            this.Class.HeaderText = "分配班级";
            this.Class.Name = "Class";
            // 
            // CourseID
            // 
            this.CourseID.DataPropertyName = "CourseID";
            this.CourseID.HeaderText = "课程ID";
            this.CourseID.Name = "CourseID";
            this.CourseID.ReadOnly = true;
            this.CourseID.Visible = false;
            // 
            // teaUserLogin
            // 
            this.teaUserLogin.DataPropertyName = "teaUserLogin";
            this.teaUserLogin.HeaderText = "教师登录名";
            this.teaUserLogin.Name = "teaUserLogin";
            this.teaUserLogin.ReadOnly = true;
            this.teaUserLogin.Visible = false;
            // 
            // XiangQIng
            // 
            this.XiangQIng.ActiveLinkColor = Color.FromArgb(51, 136, 254);
            this.XiangQIng.FillWeight = 0.0007907153F;
            this.XiangQIng.HeaderText = "操作";
            this.XiangQIng.LinkColor = Color.FromArgb(51, 136, 254);
            this.XiangQIng.Name = "XiangQIng";
            this.XiangQIng.Text = "权限详情";
            this.XiangQIng.UseColumnTextForLinkValue = true;
            this.XiangQIng.Visible = false;
            this.XiangQIng.VisitedLinkColor = Color.FromArgb(51, 136, 254);
            // 
            // XiuGai
            // 
            this.XiuGai.ActiveLinkColor = Color.FromArgb(51, 136, 254);
            this.XiuGai.FillWeight = 0.0007907153F;
            this.XiuGai.HeaderText = "";
            this.XiuGai.LinkColor = Color.FromArgb(51, 136, 254);
            this.XiuGai.Name = "XiuGai";
            this.XiuGai.ReadOnly = true;
            this.XiuGai.Text = "修改";
            this.XiuGai.UseColumnTextForLinkValue = true;
            this.XiuGai.Visible = false;
            this.XiuGai.VisitedLinkColor = Color.FromArgb(51, 136, 254);
            // 
            // Select
            // 
            this.Select.HeaderText = "Select";
            this.Select.Name = "Select";
            this.Select.Visible = false;
            // 
            // PermissionDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.dgv_record);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_Download);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PermissionDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PermissionDetail";
            this.FormClosed += new FormClosedEventHandler(this.PermissionDetail_FormClosed);
            this.Load += new EventHandler(this.PermissionDetail_Load);
            this.Shown += new EventHandler(this.PermissionDetail_Shown);
            ((ISupportInitialize)(this.dgv_record)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
