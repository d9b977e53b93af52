/*
 * Shows a borderless dialog that takes one course name and sends it to a remote service, either as
 * a new course or as a rename of an existing one. On Load, the credentials read from Global.Items
 * are passed through JiaJieMi.EncodeStr and kept in fields. In rename mode, Load also splits the
 * course id and current name out of Function. The OK handler validates the trimmed name, builds
 * course objects, serializes each with DataContractJsonSerialize and encodes it with
 * JiaJieMi.EncodeStr, then sends them with the stored credentials through ServicesAPI.Connect. The
 * caller sets Title, OrganID and, for a rename, Function before showing the form, then reads
 * DialogResult and back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Inbar.Core.Json;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;

using AlviLio;


namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// Dialog for adding a course or renaming one, chosen by Title. On success it sets
    /// DialogResult.OK and puts the service reply in back.
    /// </summary>
    public class AddCourse : Form
    {
        /// <summary>
        /// All of these are created and placed by InitializeComponent; the two PictureBox controls
        /// act as the OK and cancel buttons through their Click handlers.
        /// </summary>
        private Label lab_title;
        private Panel panel_Taler;
        private TextBox txt_Class;
        private Label label2;
        private Label lab_class;
        private Label lab_cuowu_Class;
        private PictureBox btn_ok;
        private PictureBox btn_cancel;
  
        /// <summary>
        /// Both user32 calls take the text box window handle; the caret is hidden while the gray
        /// placeholder is shown and shown again when the placeholder is cleared.
        /// </summary>
        [DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32", EntryPoint = "ShowCaret")]
        private static extern bool ShowCaret(IntPtr hWnd);


        /// <summary>
        /// Title picks the mode and the caption; Function is read only in rename mode; back is
        /// empty unless a save ran.
        /// </summary>
        public string Title = string.Empty;
        /// <summary>
        /// Expected as "CourseID|CourseName" in rename mode; AddClass_Load splits it on the bar.
        /// </summary>
        public string Function = string.Empty;
        public string back = string.Empty;
        
        #region 服务器连接验证
        
        //用户登录
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        //密码
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        //Mac
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        //版本
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();

        /// <summary>
        /// These hold the JiaJieMi.EncodeStr forms of the credential values above; they stay empty
        /// until AddClass_Load runs and are passed unchanged on each service call.
        /// </summary>
        private string e_strSign = string.Empty;
        private string e_strUserLogin = string.Empty;
        private string e_strPassword = string.Empty;
        private string e_strClientVer = string.Empty;
        private string e_strMac = string.Empty;
        #endregion
        
        /// <summary>
        /// Each is replaced by a new course in the OK handler before use, so nothing set on an
        /// earlier click carries into the next request.
        /// </summary>
        private course XinJianAttributes = new course();
        private course XiuGaiAttributes = new course();
        private course ChaXunAttributes = new course();

        /// <summary>
        /// Copied into every course object that is sent; it stays empty unless the caller sets it
        /// before saving.
        /// </summary>
        public string OrganID = string.Empty;

        /// <summary>
        /// Both are filled only by AddClass_Load in rename mode; in add mode they stay empty and
        /// are not read.
        /// </summary>
        private string Old_Class = string.Empty;
        private string CourseID = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public AddCourse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击确定按钮，执行操作
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            // Clears any error left from an earlier click, so only the message for the current
            // input is shown.
            this.lab_cuowu_Class.Visible = false;
            
            // Trimming means a name of only spaces counts as empty; the trimmed value is also what
            // gets sent and what is compared with Old_Class.
            string Class_Name = this.txt_Class.Text.Trim();

            // The placeholder counts as empty, so any name containing the phrase "请输入课程名称" is
            // rejected too. The length limit is in bytes of the system default code page, not
            // characters; under a GBK code page, for example, a Chinese character takes 2 bytes,
            // so 64 of them (128 bytes) pass and 65 fail.
            if (Class_Name.IsNullOrEmpty() || Class_Name.Contains("请输入课程名称"))
            {
                this.lab_cuowu_Class.Text = "课程名称不能为空";
                this.lab_cuowu_Class.Visible = true;
            }
            else if (Encoding.Default.GetBytes(Class_Name).Length > 128)
            {
                this.lab_cuowu_Class.Text = "课程名称不能超过128位";
                this.lab_cuowu_Class.Visible = true;
            }
            else
            {
                // This local shadows the public field; the reply only reaches the caller through
                // this.back below.
                string back = string.Empty;

                // Title must be exactly "新增课程" or "修改课程"; any other value does nothing and leaves
                // the dialog open.
                switch (Title)
                {
                    case "新增课程":

                        XinJianAttributes = new course();
                        XinJianAttributes.OrganID = OrganID;
                        XinJianAttributes.CourseName = Class_Name;

                        ChaXunAttributes = new course();
                        ChaXunAttributes.OrganID = OrganID;

                        string str_chaxun = JsonSerializer.DataContractJsonSerialize<course>(ChaXunAttributes);
                        string e_str_chaxun = JiaJieMi.EncodeStr(str_chaxun);

                        string str_xinjian = JsonSerializer.DataContractJsonSerialize<course>(XinJianAttributes);
                        string e_str_xinjian = JiaJieMi.EncodeStr(str_xinjian);

                        string e_strBegin = JiaJieMi.EncodeStr("1");

                        // The query object carries only OrganID and is sent together with the new
                        // course; the service's reply string is handed back unchanged.
                        back = ServicesAPI.Connect<string>(proxy =>
                        {
                            return proxy.XinJian_Course(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_xinjian, e_str_chaxun);
                        });

                        // These lines run only once Connect returns; if it throws, the dialog
                        // stays open and back keeps its earlier value.
                        DialogResult = DialogResult.OK;
                        this.back = back;
                        this.Close();

                        break;

                    case "修改课程":

                        // An unchanged name closes without calling the service, so the caller does
                        // not get OK and back stays empty.
                        if (Old_Class == Class_Name)
                        {
                            this.Close();
                            return;
                        }

                        // Unlike the add request, this one carries the CourseID taken from
                        // Function on Load, alongside the new name.
                        XiuGaiAttributes = new course();
                        XiuGaiAttributes.OrganID = OrganID;
                        XiuGaiAttributes.CourseID = CourseID;
                        XiuGaiAttributes.CourseName = Class_Name;

                        ChaXunAttributes = new course();
                        ChaXunAttributes.OrganID = OrganID;

                        // Same steps as the add branch: serialize to JSON, then
                        // JiaJieMi.EncodeStr, with the query object again holding only OrganID.
                        string str_chaxun1 = JsonSerializer.DataContractJsonSerialize<course>(ChaXunAttributes);
                        string e_str_chaxun1 = JiaJieMi.EncodeStr(str_chaxun1);

                        string str_xiugai = JsonSerializer.DataContractJsonSerialize<course>(XiuGaiAttributes);
                        string e_str_xiugai = JiaJieMi.EncodeStr(str_xiugai);

                        back = ServicesAPI.Connect<string>(proxy =>
                        {
                            return proxy.XiuGai_Course(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_xiugai, e_str_chaxun1);
                        });

                        DialogResult = DialogResult.OK;
                        this.back = back;
                        this.Close();

                        break;
                }
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so back stays empty; for a form shown with
        /// ShowDialog, WinForms then reports Cancel to the caller.
        /// </summary>
        private void pic_2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        

        /// <summary>
        /// 窗体初始化及初始数据
        /// </summary>
        private void AddClass_Load(object sender, EventArgs e)
        {
            // The credential fields are encoded here, on Load, and the OK handler sends them, so
            // Load must run before any save. Keys missing from Global.Items give "" values. The
            // sign is built from the plain values before they are encoded.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            // The caption shows Title as passed in, so the designer text "新增课程" is replaced even
            // when Title is empty or some other value.
            this.lab_title.Text = Title;

            switch (this.Title)
            {
                // Add mode leaves the designer's placeholder text and gray color in place.
                case "新增课程":
                    break;

                case "修改课程":
                    // In edit mode Function must hold "CourseID|CourseName" with at least two
                    // parts, or indexing throws. A name containing '|' keeps only its text up to
                    // that bar.
                    string[] para = this.Function.Split('|');

                    CourseID = para[0];
                    // Setting Text here replaces the placeholder but not its GrayText color, so
                    // the current name shows in gray; MouseDown will not clear it because it no
                    // longer matches the placeholder.
                    this.txt_Class.Text = para[1];
                    // Kept to skip the service call when the name is not changed.
                    Old_Class = para[1];

                    break;
            }
            
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch overrides the Center layout the designer gave panel_Taler, so the loaded
            // strip image fills the 35 by 4 panel.
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            //背景图
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }


        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private void txt_Class_MouseDown(object sender, MouseEventArgs e)
        {
            // This text must match the initial Text in InitializeComponent and the one restored on
            // mouse leave, or the placeholder is never cleared.
            if (this.txt_Class.Text == "请输入课程名称,例如\"语文\"")
            {
                // Shows the caret that MouseLeave hid when it restored the placeholder, then
                // empties the box so typed text appears in black.
                ShowCaret(this.txt_Class.Handle);

                this.txt_Class.Text = string.Empty;
                this.txt_Class.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        private void txt_Class_MouseLeave(object sender, EventArgs e)
        {
            // The placeholder comes back only when the box is empty as the mouse leaves, not when
            // focus leaves.
            if (this.txt_Class.Text.IsNullOrEmpty())
            {
                // Hides the caret while the gray placeholder is shown; ShowCaret in MouseDown
                // undoes this.
                HideCaret(this.txt_Class.Handle);

                this.txt_Class.Text = "请输入课程名称,例如\"语文\"";
                this.txt_Class.ForeColor = Color.Gray;
            }
        }

        #region 按钮相关事件

        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            // Each button swaps between a hover image and its normal image, and both are loaded by
            // name through ImageHelper.GetImage on every enter and leave.
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        #endregion

        #region 美观性更新

        /// <summary>
        /// Runs after Load, once the form is first displayed.
        /// </summary>
        private void AddCourse_Shown(object sender, EventArgs e)
        {
            this.btn_ok.Focus();
        }

        #endregion



        private void AddCourse_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch
            {

            }
            finally
            {

            }
        }

        /// <summary>
        /// components stays null in this class, so here only base.Dispose releases anything.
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
        /// Builds and lays out the controls and wires every event handler used above; the
        /// placeholder text and GrayText color set on txt_Class are the starting state the mouse
        /// handlers switch, and Load replaces lab_title's text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_title = new Label();
            this.panel_Taler = new Panel();
            this.txt_Class = new TextBox();
            this.label2 = new Label();
            this.lab_class = new Label();
            this.lab_cuowu_Class = new Label();
            this.btn_ok = new PictureBox();
            this.btn_cancel = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.Font = new Font("黑体", 12F);
            this.lab_title.Location = new Point(19, 28);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new Size(72, 16);
            this.lab_title.TabIndex = 1;
            this.lab_title.Text = "新增课程";
            // 
            // panel_Taler
            // 
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Center;
            this.panel_Taler.Location = new Point(22, 12);
            this.panel_Taler.Name = "panel_Taler";
            this.panel_Taler.Size = new Size(35, 4);
            this.panel_Taler.TabIndex = 78;
            // 
            // txt_Class
            // 
            this.txt_Class.Font = new Font("黑体", 10.5F);
            this.txt_Class.ForeColor = SystemColors.GrayText;
            this.txt_Class.Location = new Point(100, 110);
            this.txt_Class.Name = "txt_Class";
            this.txt_Class.Size = new Size(200, 23);
            this.txt_Class.TabIndex = 2;
            this.txt_Class.Text = "请输入课程名称,例如\"语文\"";
            this.txt_Class.MouseDown += new MouseEventHandler(this.txt_Class_MouseDown);
            this.txt_Class.MouseLeave += new EventHandler(this.txt_Class_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("黑体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(1, 107, 255);
            this.label2.Location = new Point(86, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(14, 14);
            this.label2.TabIndex = 84;
            this.label2.Text = "*";
            // 
            // lab_class
            // 
            this.lab_class.AutoSize = true;
            this.lab_class.BackColor = Color.Transparent;
            this.lab_class.Font = new Font("黑体", 12F);
            this.lab_class.Location = new Point(97, 79);
            this.lab_class.Name = "lab_class";
            this.lab_class.Size = new Size(72, 16);
            this.lab_class.TabIndex = 83;
            this.lab_class.Text = "课程名称";
            // 
            // lab_cuowu_Class
            // 
            this.lab_cuowu_Class.AutoSize = true;
            this.lab_cuowu_Class.BackColor = Color.Transparent;
            this.lab_cuowu_Class.Font = new Font("黑体", 12F);
            this.lab_cuowu_Class.ForeColor = Color.FromArgb(1, 107, 255);
            this.lab_cuowu_Class.Location = new Point(97, 164);
            this.lab_cuowu_Class.Name = "lab_cuowu_Class";
            this.lab_cuowu_Class.Size = new Size(144, 16);
            this.lab_cuowu_Class.TabIndex = 98;
            this.lab_cuowu_Class.Text = "课程名称输入有误!";
            this.lab_cuowu_Class.Visible = false;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(111, 217);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(70, 36);
            this.btn_ok.TabIndex = 100;
            this.btn_ok.TabStop = false;
            this.btn_ok.Click += new EventHandler(this.pic_1_Click);
            this.btn_ok.MouseEnter += new EventHandler(this.btn_ok_MouseEnter);
            this.btn_ok.MouseLeave += new EventHandler(this.btn_ok_MouseLeave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(230, 217);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(70, 36);
            this.btn_cancel.TabIndex = 101;
            this.btn_cancel.TabStop = false;
            this.btn_cancel.Click += new EventHandler(this.pic_2_Click);
            this.btn_cancel.MouseEnter += new EventHandler(this.btn_cancel_MouseEnter);
            this.btn_cancel.MouseLeave += new EventHandler(this.btn_cancel_MouseLeave);
            // 
            // AddCourse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(414, 285);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lab_cuowu_Class);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lab_class);
            this.Controls.Add(this.txt_Class);
            this.Controls.Add(this.panel_Taler);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AddCourse";
            this.ShowInTaskbar = false;
            this.Text = "AddClass";
            this.FormClosed += new FormClosedEventHandler(this.AddCourse_FormClosed);
            this.Load += new EventHandler(this.AddClass_Load);
            this.Shown += new EventHandler(this.AddCourse_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
