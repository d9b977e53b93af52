/*
 * A borderless welcome page that stretches a background image across the form and passes its link
 * clicks to the owner through events. Field initializers copy login, password, client version,
 * MAC, role and organ id from Global.Items. The Load handler encodes these with JiaJieMi and
 * stores the results in the e_ fields. InitialSchedule then builds a schedule filter from the
 * role, sends it with those encoded values through ServicesAPI.Connect, and reports "ERROR:"
 * replies through ShowTiShi. Because of this, Load must run before InitialSchedule, and the owner
 * must attach the location and size handlers before any message is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlneDor.ViewModels;
using System.Linq;
using Inbar.Core.Json;
using System.Net.NetworkInformation;
using MediaReduce;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using AlneDor.Attributes;
using System.Threading;
using AlneDor.Helper;

namespace Fenrotia
{
    public class WelcomManager : Form
    {
        /// <summary>
        /// Field initializers run before this constructor body, so the Global.Items values are read
        /// once, at construction.
        /// </summary>
        public WelcomManager()
        {
            InitializeComponent();
        }

        public delegate void ChangeForm(); //事件委托
        public event ChangeForm ChangeFormEvent;//事件
        public delegate void ShowSchedule();
        public event ShowSchedule ShowScheduleEvent;
        /// <summary>
        /// ShowTiShi calls these two value-returning events to place its box. With several handlers
        /// attached, only the last handler's return value is used.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// Each missing key falls back to an empty string; a present value is turned into a string
        /// with ToString.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// These encoded copies stay empty until WelcomManager_Load fills them.
        /// </summary>
        string e_strSign = string.Empty; string e_strUserLogin = string.Empty; string e_strPassword = string.Empty;
        string e_strClientVer = string.Empty; string e_strMac = string.Empty;
        /// <summary>
        /// Falls back to 100 when the key is absent; otherwise the stored value is converted with
        /// ToInt32.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        int pageIndex = 1;
        string e_maxQueryNum = string.Empty; string e_pageIndex = string.Empty;

        AlneDor.Attributes.EvaluationScheduleAttributes Evaluation = new AlneDor.Attributes.EvaluationScheduleAttributes();

        string stIfShow = !Global.Items.ContainsKey("IFShowCompany") ? "0" : Global.Items["IFShowCompany"].ToString();//设置一个参数控制界面 显示
        Font font = new Font("宋体", 9);
        /// <summary>
        /// WelcomManager_Shown closes the form when this is false.
        /// </summary>
        bool IFShown = true;
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        private void WelcomManager_Load(object sender, EventArgs e)
        {
            // The sign is built from the raw values and only then encoded. Both the raw and the
            // encoded forms are kept in fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // Numbers are encoded as their text, so 100 is encoded as "100".
            e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
            e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());


            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImage = ImageHelper.GetImage("系统首页", "png");

            IFShowBtn_EnterEvaluation();

            if (stIfShow == "1")
            {
            }
        }

        private void WelcomManager_Shown(object sender, EventArgs e)
        {
            if (!IFShown)
            {
                Close();
            }
        }

        private void btn_EnterEvaluation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raised without a null check, so the owner must subscribe before the link can be
            // clicked.
            ChangeFormEvent();
        }

        #region//根据权限是否有入口按钮
        /// <summary>
        /// 根据权限是否有入口按钮
        /// </summary>
        private void IFShowBtn_EnterEvaluation()
        {
        }
        #endregion


        #region//初始化排期数据
        /// <summary>
        /// 初始化排期数据
        /// </summary>
        /// 
        private void InitialSchedule()
        {

            // Evaluation is a field reused across calls. An unlisted role leaves Type as an
            // earlier call set it.
            Evaluation.ProjectID = "-1";
            Evaluation.ProjectName = "全部";
            Evaluation.Term = "一年级上学期";
            //教育局权限
            if (roleid == "r001")
            {
                Evaluation.Type = "青岛市";
            }
            else if (roleid == "r002")//区县权限
            {
                Evaluation.Type = "单一区县";
                Evaluation.OrganID = organid;
            }
            else if (roleid == "r006")//教育集团权限与教育局权限相同
            {
                Evaluation.Type = "青岛市";
            }
            else if (roleid == "r007")//学校权限
            {
                Evaluation.Type = "单一学校";
            }
            // Re-reads MaxQueryNum at query time, so a value changed after construction is used.
            maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
            e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());

            string msgText = string.Empty;
            // The filter is serialized with DataContract JSON and then encoded like the other
            // parameters.
            string jsonattributes0 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(Evaluation);
            string e_strattributes = JiaJieMi.EncodeStr(jsonattributes0);
            msgText = ServicesAPI.Connect(proxy => proxy.ChaXun_EvaluationSchedule(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,
                e_strattributes, e_maxQueryNum, e_pageIndex));
            // Substring(6) removes the six characters of "ERROR:", so "ERROR:timeout" is shown as
            // "timeout".
            if (msgText.Contains("ERROR:"))
            {
                //查询失败的提示
                ShowTiShi("查询失败\n" + msgText.Substring(6), "系统首页", "3");
            }
            else
            {
                // A blank reply skips parsing. Trim('\0') also strips NUL characters from the ends
                // before deserializing.
                if (msgText.Trim().Length > 0)
                {
                    // 排期数据列表
                    List<EvaluationScheduleViewModel> schedulelist = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<EvaluationScheduleViewModel>>(msgText.Trim().Trim('\0'));
                    // Only the first entry's Schedule is used. Dropping the last character turns
                    // "a|b|" into "a|b".
                    string sSchedule = schedulelist.FirstOrDefault().Schedule;
                    //去掉末尾参数符 “|”
                    sSchedule = sSchedule.Substring(0, sSchedule.Length - 1);
                }
            }
        }
        #endregion


        #region//调用客户端灰色提示框
        /// <summary>
        /// 调用客户端灰色提示框
        /// </summary>
        /// <param name="content">提示的文本内容</param>
        /// <param name="tishi">弹出框的停留时间过长:0;过短:1;一般:2</param>
        private void ShowTiShi(string content, string Title = "系统首页", string tishi = "3")
        {
            // Title and duration code are joined with "|", so the defaults send "系统首页|3".
            MessageHelper.BoxShow(Title + "|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this);
        }
        #endregion

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Like ChangeFormEvent, this needs a subscriber before the link is clicked.
            ShowScheduleEvent();
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private Panel panel_Bottom;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private IContainer components = null;

        /// <summary>
        /// The components container owns timer_HeartBeat, so disposing it also releases the timer.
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
        /// Controls added first lie on top, so panel_Bottom and label2 sit above pictureBox1. The
        /// timer's Interval of 25000 ms is 25 seconds, and it only ticks once enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel_Bottom = new Panel();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_Bottom.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel_Bottom.BackColor = Color.White;
            this.panel_Bottom.Controls.Add(this.label1);
            this.panel_Bottom.Location = new Point(5, 710);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(1090, 30);
            this.panel_Bottom.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(303, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(511, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "版权所有：示例软件有限公司 Example Software Co.,Ltd All right reserved";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Location = new Point(5, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(1090, 745);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(251, 187, 141);
            this.label2.FlatStyle = FlatStyle.Flat;
            this.label2.Font = new Font("黑体", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(75, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(523, 29);
            this.label2.TabIndex = 5;
            this.label2.Text = "欢迎进入示例市\"十个一\"信息管理平台";
            this.label2.Visible = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new EventHandler(this.timer_HeartBeat_Tick);
            // 
            // WelcomManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1100, 750);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WelcomManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "欢迎页";
            this.Load += new EventHandler(this.WelcomManager_Load);
            this.Shown += new EventHandler(this.WelcomManager_Shown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
