/*
 * Edits one existing user in a borderless dialog, showing one panel of fields that depends on the
 * user's role code. The constructor fills the school and county combos from the service. On Load
 * the credentials from Global.Items are encoded, the JSON in backMessage is decoded into
 * UserAttribute_XuiGai, and AjustUI shows and fills the matching panel. Choosing a student's
 * school loads that school's grades and classes, and choosing a grade narrows the class list. The
 * OK picture runs DoAttribute to copy the panel back into the same object and check it, then sends
 * it through User_XiuGai. Title and backMessage must be set before the form loads, because Load
 * acts only when Title equals 修改用户信息.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Inbar.Core.Json;
using AlviLio;
using System.Runtime.InteropServices;
using FenrotiaSystemModel.Model;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;

namespace Fenrotia
{
    public partial class XuiGaiUser : Form
    {
        /// <summary>
        /// Win32 imports that hide and show the text caret of the window whose handle is given.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        static extern bool HideCaret(IntPtr hWnd);
        [DllImport("user32")]
        extern static bool ShowCaret(IntPtr hWnd);

        #region 参数列表

        //页面信息
        public classes classes = new classes();
        /// <summary>
        /// Load copies this into the title label, and both Load and the OK handler act only when it
        /// equals 修改用户信息.
        /// </summary>
        public string Title = string.Empty;
        public string Function = string.Empty;
        public string OrganID = string.Empty;
        public string back = string.Empty;

        //全局参数
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();    //用户名
        /// <summary>
        /// These four values are read from Global.Items once, when the form is built; a missing key
        /// gives an empty string rather than an exception.
        /// </summary>
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();        //密码  
        String strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();                       //MAC地址
        String strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();      //客户端版本

        //加密后的全局参数
        string e_strSign = string.Empty;
        /// <summary>
        /// These are filled by AddClass_Load with JiaJieMi.EncodeStr of the plain values and passed
        /// with e_strSign to User_XiuGai, so they stay empty until Load has run.
        /// </summary>
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        String e_strClientVer = string.Empty;
        String e_strMac = string.Empty;

        //页面参数
        classes XinJianAttributes = new classes();
        classes ChaXunAttributes = new classes();

        string Old_Grade = string.Empty;
        string Old_Class = string.Empty;
        /// <summary>
        /// Holds the user being edited. Load replaces it with the object decoded from backMessage,
        /// AjustUI shows it, DoAttribute writes the panel back into it, and the grade and class
        /// handlers read Grade and Class from it to preselect their combos.
        /// </summary>
        UserAttribute_XuiGai UserAttribute_XuiGai = new UserAttribute_XuiGai();
        /// <summary>
        /// Normalized grade and class records of the student's selected school;
        /// cb_Organ_Student_SelectedIndexChanged sets it and cb_Grade_Student_TextChanged filters
        /// it.
        /// </summary>
        List<classes> ClassList = new List<classes>();
        /// <summary>
        /// JSON of the user to edit, set by the caller before Load, where
        /// DataContractJsonDeserialize turns it into UserAttribute_XuiGai.
        /// </summary>
        public string backMessage;
        /// <summary>
        /// Role code taken from RoleID; it picks the panel in AjustUI and the fields read back and
        /// checked in DoAttribute.
        /// </summary>
        public string role;
        #endregion
        #region 页面初始化
        public XuiGaiUser()
        {
            // InitialCombo binds combos that InitializeComponent creates, so it must come second;
            // the lists are then ready before Load selects values in them.
            InitializeComponent();
            InitialCombo();

        }

        /// <summary>
        /// Fills the school and county combos from one service call, putting a 请选择 placeholder with
        /// strID 0 at the head of each list.
        /// </summary>
        private void InitialCombo()
        {
            try
            {

                string result = "";

                result = ServicesAPI.Connect(p => p.Initialcombo());

                // A reply containing ERROR: counts as failure. Only a network error is shown with
                // its own text, cut from the seventh character on to drop the six-character
                // marker; any other failure gets a fixed message.
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring(6), "3");
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "3");
                    }

                    return;


                }

                List<Register_ChaXunViewModel> list = new List<Register_ChaXunViewModel>();
                list = (List<Register_ChaXunViewModel>)JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(result);

                List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
                // Schools are the items whose Type is 学校. The placeholder's strID 0 is what the
                // checks in DoAttribute read as nothing selected.
                SchoolList = list.Where(s => s.Type == "学校").ToList();
                Register_ChaXunViewModel item4 = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
                SchoolList.Insert(0, item4);

                // Setting DataSource and SelectedIndex here can raise SelectedIndexChanged, which
                // asks the service for the grades and classes of the selected school.
                this.cb_Organ_Student.DataSource = SchoolList;
                this.cb_Organ_Student.SelectedIndex = 0;

                // The same list object backs cb_Organ_Teacher and cb_School_Admin. Controls on one
                // form that share a data source share one binding position, so a selection in one
                // of them moves the others.
                this.cb_Organ_Teacher.DataSource = SchoolList;
                this.cb_Organ_Teacher.SelectedIndex = 0;

                this.cb_School_Admin.DataSource = SchoolList;

                List<Register_ChaXunViewModel> AddressList = new List<Register_ChaXunViewModel>();
                // Items typed 地址 feed both county combos, again behind a 请选择 placeholder with
                // strID 0.
                AddressList = list.Where(s => s.Type == "地址").ToList();
                Register_ChaXunViewModel item3 = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
                AddressList.Insert(0, item3);
                this.cb_County_Admin.DataSource = AddressList;
                this.cb_County_ThirdParty.DataSource = AddressList;
                this.cb_County_ThirdParty.SelectedIndex = 0;                  

            }
            catch (Exception ex)
            {
                // Any exception, such as a reply that is not the expected JSON, ends the load with
                // no message and leaves only the combos already bound.
                return;
            }
        }
        #endregion
        #region 页面事件
        /// <summary>
        /// Handler of the OK picture: checks and sends the edit, then closes the form only when the
        /// service accepts it.
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            int chatStrNum = 0;
            int byteNum = 0;
            string returnString = string.Empty;
            switch (Title)
            {
                case "修改用户信息":
                    // DoAttribute returns the message of the first failed check, or an empty
                    // string when every check passes; on failure nothing is sent and the form
                    // stays open.
                    string isvalid = DoAttribute(role);
                    if (isvalid != "")
                    {
                        MessageHelper.BoxShow("修改用户信息|3", "修改失败\r\n" + isvalid, this.Location, this.Size, this, false);
                        break;
                    }



                    // The whole edited object is serialized to JSON, encoded, and sent with the
                    // encoded sign and login values prepared at Load.
                    string xiugai = JsonSerializer.DataContractJsonSerialize(UserAttribute_XuiGai);
                    string str_xiugai = JiaJieMi.EncodeStr(xiugai);
                    string str_OldGradeClass = JiaJieMi.EncodeStr(Old_Class);
                    returnString = ServicesAPI.Connect(p => p.User_XiuGai(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, str_xiugai));
                    // An empty reply means success. Setting DialogResult to OK reports the save to
                    // a caller that opened the form modally. Any other reply is shown from its
                    // seventh character on, past an ERROR: prefix.
                    if (returnString.Trim().Length > 0)
                    {
                        MessageHelper.BoxShow("用户信息修改管理|3", "修改失败\r\n" + returnString.Substring(6), this.Location, this.Size, this, false);
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }


                    break;
            }
        }

        /// <summary>
        /// Closing without setting DialogResult makes a modal caller receive Cancel.
        /// </summary>
        private void pic_2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Prepares the encoded credentials and button images, then loads the user from backMessage
        /// and lays out the panel for the role.
        /// </summary>
        private void AddClass_Load(object sender, EventArgs e)
        {
            //全局参数加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));   //签名
            // The sign is built from the four plain values and then encoded like the rest; all
            // five must be ready before the OK handler calls User_XiuGai.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);//用户名
            e_strPassword = JiaJieMi.EncodeStr(strPassword);       //密码
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);     //客户端
            e_strMac = JiaJieMi.EncodeStr(strMac);                 //MAC地址

            //初始化UI为扁平化
            InitImage();

            //更改窗体标题
            this.lab_title.Text = Title;

            // Only 修改用户信息 loads any data. With any other title every role panel stays hidden
            // except pnl_GuanLi, which the designer leaves visible at its small design size.
            switch (Title)
            {

                case "修改用户信息"://修改用户信息

                    string backstring = this.backMessage;
                    UserAttribute_XuiGai = new UserAttribute_XuiGai();
                    // The decoded object replaces the fresh instance. RoleID must be read from it
                    // before AjustUI, which picks the panel by role and fills the fields from this
                    // same object.
                    UserAttribute_XuiGai o_UserInfo = JsonSerializer.DataContractJsonDeserialize<UserAttribute_XuiGai>(backMessage);
                    UserAttribute_XuiGai = o_UserInfo;
                    role = UserAttribute_XuiGai.RoleID;
                    AjustUI(role);
                    break;
            }
        }

        /// <summary>
        /// 初始化UI为扁平化
        /// </summary>
        private void InitImage()
        {
            // Stretch scales each loaded picture to the control's designer size: 35x4 for the
            // strip, 70x36 for each button.
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;


            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Shows only the panel of the given role and hides the others, lays it over panel_Kong,
        /// and fills it from UserAttribute_XuiGai; a role code no case matches changes nothing.
        /// </summary>
        private void AjustUI(string role)
        {
            switch (role)
            {
                case "r003":

                    pnl_Teacher.Visible = true;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = false;

                    // The designer places the panels small near the top. Copying panel_Kong's
                    // bounds (0,79, 800x245) makes the chosen panel fill the space between the
                    // title and the buttons.
                    pnl_Teacher.Top = panel_Kong.Top;
                    pnl_Teacher.Left = panel_Kong.Left;
                    pnl_Teacher.Height = panel_Kong.Height;
                    pnl_Teacher.Width = panel_Kong.Width;

                    this.txt_UserLogin_Teacher.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_Teacher.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_Teacher.Text = UserAttribute_XuiGai.Email;
                    // The next assignment selects the school whose strID equals OrganID, because
                    // strID is the combo's ValueMember.
                    this.txt_Name_Teacher.Text = UserAttribute_XuiGai.Name;

                    // 填充下拉单所属机构
                    this.cb_Organ_Teacher.SelectedValue = UserAttribute_XuiGai.OrganID;

                    // Any Sex value other than 男, null included, checks the 女 button.
                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_Teacher.Checked = true;
                    else
                        this.rb_Woman_Teacher.Checked = true;
                    break;
                case "r004":

                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = true;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = false;

                    pnl_Student.Top = panel_Kong.Top;
                    pnl_Student.Left = panel_Kong.Left;
                    pnl_Student.Height = panel_Kong.Height;
                    pnl_Student.Width = panel_Kong.Width;

                    this.txtUserLogin_Student.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_Student.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_Student.Text = UserAttribute_XuiGai.Email;
                    // When the school assignment below changes the selection, it raises
                    // cb_Organ_Student_SelectedIndexChanged, which reloads the grades and
                    // preselects Grade, and the grade handler then preselects Class.
                    this.txt_Name_Student.Text = UserAttribute_XuiGai.Name;

                    // 填充下拉单所属机构
                    this.cb_Organ_Student.SelectedValue = UserAttribute_XuiGai.OrganID; 
                    this.txt_StuNo_Student.Text = UserAttribute_XuiGai.IDnumber;

                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_Student.Checked = true;
                    else
                        this.rb_Woman_Student.Checked = true;
                    break;
                // The parent panel's organisation combo stays hidden, so OrganID is neither shown
                // nor read back, and DoAttribute checks the value that came in backMessage.
                case "r005":
                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = true;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = false;

                    pnl_Parent.Top = panel_Kong.Top;
                    pnl_Parent.Left = panel_Kong.Left;
                    pnl_Parent.Height = panel_Kong.Height;
                    pnl_Parent.Width = panel_Kong.Width;

                    this.txt_UserLogin_Parent.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_Parent.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_Parent.Text = UserAttribute_XuiGai.Email;
                    this.txt_Name_Parent.Text = UserAttribute_XuiGai.Name;

                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_Parent.Checked = true;
                    else
                        this.rb_Woman_Parent.Checked = true;
                    break;
                // For this role the disabled txt_Name_ThirdParty shows the login name, and Name is
                // not shown at all; it keeps the value from backMessage.
                case "r008":

                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = true;
                    pnl_GuanLi.Visible = false;

                    pnl_party.Top = panel_Kong.Top;
                    pnl_party.Left = panel_Kong.Left;
                    pnl_party.Height = panel_Kong.Height;
                    pnl_party.Width = panel_Kong.Width;

                    this.txt_Name_ThirdParty.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_ThirdParty.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_ThirdParty.Text = UserAttribute_XuiGai.Email;
                    this.txt_tel_ThirdParty.Text = UserAttribute_XuiGai.Tel;
                    this.txt_SocialCode_ThirdParty.Text = UserAttribute_XuiGai.SocialCode;
                    // 填充下拉单所属区县
                    cb_County_ThirdParty.SelectedValue = UserAttribute_XuiGai.OrganID;
                    break;
                // This case leaves the county and school combos at their designer state (county
                // shown, school hidden) and puts no value into either.
                case "r001":

                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = true;

                    pnl_GuanLi.Top = panel_Kong.Top;
                    pnl_GuanLi.Left = panel_Kong.Left;
                    pnl_GuanLi.Height = panel_Kong.Height;
                    pnl_GuanLi.Width = panel_Kong.Width;

                    this.txt_UserLogin_GuanLi.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_GuanLi.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_GuanLi.Text = UserAttribute_XuiGai.Email;
                    this.txt_Name_GuanLi.Text = UserAttribute_XuiGai.Name;

                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_GuanLi.Checked = true;
                    else
                        this.rb_Woman_GuanLi.Checked = true;

                    break;
                // Shows the county combo in the organisation slot and hides the school combo,
                // setting the label to match.
                case "r002":

                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = true;

                    cb_County_Admin.Visible = true;
                    cb_School_Admin.Visible = false;

                    this.lab_Admin.Text = "所属区县";
                    this.cb_County_Admin.Location = new System.Drawing.Point(514, 153);
                    pnl_GuanLi.Top = panel_Kong.Top;
                    pnl_GuanLi.Left = panel_Kong.Left;
                    pnl_GuanLi.Height = panel_Kong.Height;
                    pnl_GuanLi.Width = panel_Kong.Width;

                    this.txt_UserLogin_GuanLi.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_GuanLi.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_GuanLi.Text = UserAttribute_XuiGai.Email;
                    this.txt_Name_GuanLi.Text = UserAttribute_XuiGai.Name;
                    // On a DropDownList combo, setting Text selects the item whose display Name
                    // matches OrganName exactly.
                    this.cb_County_Admin.Text = UserAttribute_XuiGai.OrganName;
                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_GuanLi.Checked = true;
                    else
                        this.rb_Woman_GuanLi.Checked = true;
                    break;
                // Filled the same way as r001, with the combos left at their designer state.
                case "r006":

                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = true;

                    pnl_GuanLi.Top = panel_Kong.Top;
                    pnl_GuanLi.Left = panel_Kong.Left;
                    pnl_GuanLi.Height = panel_Kong.Height;
                    pnl_GuanLi.Width = panel_Kong.Width;

                    this.txt_UserLogin_GuanLi.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_GuanLi.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_GuanLi.Text = UserAttribute_XuiGai.Email;
                    this.txt_Name_GuanLi.Text = UserAttribute_XuiGai.Name;

                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_GuanLi.Checked = true;
                    else
                        this.rb_Woman_GuanLi.Checked = true;
                    break;
                // Swaps the school combo into the county combo's place beside lab_Admin, so both
                // roles use one slot.
                case "r007":


                    pnl_Teacher.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_GuanLi.Visible = true;

                    cb_County_Admin.Visible = false;
                    cb_School_Admin.Visible = true;

                    this.lab_Admin.Text = "所属机构";

                    this.cb_School_Admin.Location = new System.Drawing.Point(514, 153);
                    pnl_GuanLi.Top = panel_Kong.Top;
                    pnl_GuanLi.Left = panel_Kong.Left;
                    pnl_GuanLi.Height = panel_Kong.Height;
                    pnl_GuanLi.Width = panel_Kong.Width;

                    this.txt_UserLogin_GuanLi.Text = UserAttribute_XuiGai.UserLogin;
                    this.txt_Pwd_GuanLi.Text = UserAttribute_XuiGai.Password;
                    this.txt_Email_GuanLi.Text = UserAttribute_XuiGai.Email;
                    this.txt_Name_GuanLi.Text = UserAttribute_XuiGai.Name;
                    this.cb_School_Admin.Text = UserAttribute_XuiGai.OrganName;
                    if (UserAttribute_XuiGai.Sex == "男")
                        this.rb_Man_GuanLi.Checked = true;
                    else
                        this.rb_Woman_GuanLi.Checked = true;

                    break;
            }
        }

        /// <summary>
        /// Copies the visible panel's fields into UserAttribute_XuiGai, then checks them in a fixed
        /// order. The break inside a failing check leaves the switch, so only the first problem is
        /// reported, and fields are written even when a check fails. Roles r001 and r006 have no
        /// checks and always return an empty string; an unknown role copies nothing and also
        /// returns empty.
        /// </summary>
        private string DoAttribute(string role)
        {
            string isvalid = "";
            switch (role)
            {
                case "r003":
                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_Teacher.Text;

                    UserAttribute_XuiGai.Password = txt_Pwd_Teacher.Text;

                    UserAttribute_XuiGai.Email = txt_Email_Teacher.Text;

                    UserAttribute_XuiGai.Name = txt_Name_Teacher.Text;

                    // SelectedValue is the chosen school's strID. Example: leaving 请选择 gives
                    // OrganID 0, and the last check returns 请选择所属机构.
                    UserAttribute_XuiGai.OrganID = cb_Organ_Teacher.SelectedValue.ToString();


                    if (rb_Man_Teacher.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";



                    if (UserAttribute_XuiGai.UserLogin.Trim() == "")
                    {
                        isvalid = "用户名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Password.Trim() == "")
                    {
                        isvalid = "密码不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Email.Trim() == "")
                    {
                        isvalid = "邮箱不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Name.Trim() == "")
                    {
                        isvalid = "姓名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.OrganID.Trim() == "0")
                    {
                        isvalid = "请选择所属机构";
                        break;
                    }
                    break;
                case "r004":
                    UserAttribute_XuiGai.UserLogin = txtUserLogin_Student.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_Student.Text;
                    UserAttribute_XuiGai.Email = txt_Email_Student.Text;
                    UserAttribute_XuiGai.Name = txt_Name_Student.Text;
                    UserAttribute_XuiGai.OrganID = cb_Organ_Student.SelectedValue.ToString();
                    UserAttribute_XuiGai.IDnumber = txt_StuNo_Student.Text;
                    // Grade and Class are the combos' display text, so the placeholder reads 请选择,
                    // which the last two checks reject.
                    UserAttribute_XuiGai.Grade = cb_Grade_Student.Text;
                    UserAttribute_XuiGai.Class = cb_Class_Student.Text;

                    if (rb_Man_Student.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";

                    if (UserAttribute_XuiGai.UserLogin.Trim() == "")
                    {
                        isvalid = "用户名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Password.Trim() == "")
                    {
                        isvalid = "密码不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Email.Trim() == "")
                    {
                        isvalid = "邮箱不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Name.Trim() == "")
                    {
                        isvalid = "姓名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.OrganID.Trim() == "0")
                    {
                        isvalid = "请选择所属学校";
                        break;
                    }
                    if (UserAttribute_XuiGai.IDnumber.Trim() == "")
                    {
                        isvalid = "学籍号不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Grade.Trim() == "请选择")
                    {
                        isvalid = "请选择年级";
                        break;
                    }
                    if (UserAttribute_XuiGai.Class.Trim() == "请选择")
                    {
                        isvalid = "请选择班级";
                        break;
                    }
                    break;
                case "r005":

                    // OrganID is not read from this panel; the check below tests the value that
                    // came with backMessage.
                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_Parent.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_Parent.Text;
                    UserAttribute_XuiGai.Email = txt_Email_Parent.Text;
                    UserAttribute_XuiGai.Name = txt_Name_Parent.Text;



                    if (rb_Man_Parent.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";

                    if (UserAttribute_XuiGai.UserLogin.Trim() == "")
                    {
                        isvalid = "用户名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Password.Trim() == "")
                    {
                        isvalid = "密码不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Email.Trim() == "")
                    {
                        isvalid = "邮箱不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Name.Trim() == "")
                    {
                        isvalid = "姓名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.OrganID.Trim() == "0")
                    {
                        isvalid = "请选择所属区县";
                        break;
                    }
                    break;
                case "r008":

                    // The login name comes from txt_Name_ThirdParty. Name is not set here, so its
                    // check below tests the value from backMessage.
                    UserAttribute_XuiGai.UserLogin = txt_Name_ThirdParty.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_ThirdParty.Text;
                    UserAttribute_XuiGai.Email = txt_Email_ThirdParty.Text;
                    UserAttribute_XuiGai.SocialCode = txt_SocialCode_ThirdParty.Text;
                    UserAttribute_XuiGai.OrganID = cb_County_ThirdParty.SelectedValue.ToString();
                    UserAttribute_XuiGai.Tel = txt_tel_ThirdParty.Text;
                    if (UserAttribute_XuiGai.UserLogin.Trim() == "")
                    {
                        isvalid = "用户名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Password.Trim() == "")
                    {
                        isvalid = "密码不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Email.Trim() == "")
                    {
                        isvalid = "邮箱不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.Name.Trim() == "")
                    {
                        isvalid = "姓名不能为空";
                        break;
                    }
                    if (UserAttribute_XuiGai.OrganID.Trim() == "0")
                    {
                        isvalid = "请选择所属区县";
                        break;
                    }
                    break;
                case "r001":

                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_GuanLi.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_GuanLi.Text;
                    UserAttribute_XuiGai.Email = txt_Email_GuanLi.Text;
                    UserAttribute_XuiGai.Name = txt_Name_GuanLi.Text;

                    if (rb_Man_GuanLi.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";


                    break;
                case "r002":

                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_GuanLi.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_GuanLi.Text;
                    UserAttribute_XuiGai.Email = txt_Email_GuanLi.Text;
                    UserAttribute_XuiGai.Name = txt_Name_GuanLi.Text;

                    if (rb_Man_GuanLi.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";

                    // Text is compared before SelectedValue is read, so the placeholder is
                    // rejected and OrganID keeps its earlier value.
                    if (cb_County_Admin.Text == "请选择")
                    {
                        isvalid = "请选择所属区县";
                        break;
                    }
                    else
                    {
                        UserAttribute_XuiGai.OrganID = cb_County_Admin.SelectedValue.ToString();
                    }
                    break;
                case "r006":

                    pnl_Teacher.Visible = false;
                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_GuanLi.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_GuanLi.Text;
                    UserAttribute_XuiGai.Email = txt_Email_GuanLi.Text;
                    UserAttribute_XuiGai.Name = txt_Name_GuanLi.Text;

                    if (rb_Man_GuanLi.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";


                    break;
                case "r007":

                    UserAttribute_XuiGai.UserLogin = txt_UserLogin_GuanLi.Text;
                    UserAttribute_XuiGai.Password = txt_Pwd_GuanLi.Text;
                    UserAttribute_XuiGai.Email = txt_Email_GuanLi.Text;
                    UserAttribute_XuiGai.Name = txt_Name_GuanLi.Text;

                    if (rb_Man_GuanLi.Checked)
                        UserAttribute_XuiGai.Sex = "男";
                    else
                        UserAttribute_XuiGai.Sex = "女";


                    if (cb_School_Admin.Text == "请选择")
                    {
                        isvalid = "请选择所属机构";
                        break;
                    }
                    else
                    {

                        UserAttribute_XuiGai.OrganID = cb_School_Admin.SelectedValue.ToString();
                    }
                    break;
            }
            return isvalid;
        }

        /// <summary>
        /// 确定按钮鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        /// <summary>
        /// 确定按钮鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            //恢复图片
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        /// <summary>
        /// Hovering swaps in another picture, and MouseLeave restores the original.
        /// </summary>
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        /// <summary>
        /// 取消按钮鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            //恢复图片
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Passes content to MessageHelper.BoxShow with this form's location and size. The title
        /// argument is 用户信息修改, a bar, then tishi, which defaults to 2 and is 3 on the error paths
        /// here.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("用户信息修改|" + tishi, content, this.Location, this.Size, this, false);
        }

        private void XuiGaiUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }



        #region 年级班级联动

        /// <summary>
        /// Reloads the grade list for the newly selected school and resets the class list to the
        /// placeholder only.
        /// </summary>
        private void cb_Organ_Student_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The placeholder school sends strID 0 to the service like any other id.
                string strOrganID = cb_Organ_Student.SelectedValue.ToString();
                string e_OrganID = JiaJieMi.EncodeStr(strOrganID);

                String backstring = string.Empty;
                backstring = ServicesAPI.Connect(p => p.GetGradeAndClass(e_OrganID));
                if (backstring.Contains("ERROR:"))
                {
                    if (backstring.Contains("网络异常"))
                    {
                        ShowTiShi(backstring.Substring(6), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }
                }
                else
                {


                    // The reply replaces ClassList. The grade handler filters this list, so the
                    // names are normalized in place before the grades are listed.
                    this.ClassList = (List<classes>)JsonSerializer.DataContractJsonDeserialize<List<classes>>(backstring);

                    List<classes> GradeList = new List<classes>();
                    List<classes> ClassList2 = new List<classes>();

                    if (this.ClassList.Count() > 0)
                    {
                        foreach (var item in this.ClassList)
                        {
                            // A trailing 级 is dropped from each grade name, so the grade combo and
                            // the class filter both use the trimmed form.
                            item.GradeName = item.GradeName.TrimEnd('级');

                            int nn = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                // Example: 3-2班 splits into 3 and 2班. The first part goes through
                                // StringExtensions.ToInt32 and the second loses its trailing 班,
                                // giving 3-2 when the first part converts to 3.
                                string[] arr = item.ClassName.Split('-');

                                nn = StringExtensions.ToInt32(arr[0]);

                               
                               //不规范的名字 类似这样 重规范识别班级说明
                                item.ClassName = nn + "-" + arr[1].TrimEnd('班');

                            }
                            else
                            {
                                // With no dash, trailing 班 is dropped and the rest converted, so
                                // 2班 becomes 2 when it converts to 2.
                                nn = StringExtensions.ToInt32(item.ClassName.TrimEnd('班'));
                                item.ClassName = nn.ToString();
                            }

                        }

                        //根据年级去重
                        var query2 = from s in this.ClassList
                                     group s by s.GradeName into result

                                     select result;

                        // Grouping by the trimmed GradeName and keeping each group's first record
                        // gives one entry per grade, in the order each grade first appears.
                        foreach (var item in query2)
                        {
                            GradeList.Add(item.First());
                        }
                    }
                    // One placeholder instance heads both lists. The class list holds only this
                    // placeholder until a grade is chosen.
                    classes item2 = new classes { OrganID = "0", GradeName = "请选择", ClassName = "请选择" };
                    GradeList.Insert(0, item2);
                    ClassList2.Insert(0, item2);

                    this.cb_Grade_Student.DataSource = GradeList;
                    this.cb_Class_Student.DataSource = ClassList2;

                    // Setting Text selects the grade whose name matches the stored Grade, which
                    // must be in the trimmed form without 级 to match; a change of selection runs
                    // the grade handler that fills the classes.
                    this.cb_Grade_Student.Text = UserAttribute_XuiGai.Grade;                                        
                }

            }
            catch (Exception ex)
            {
                // Any failure, including JSON that does not match the record type, leaves the
                // previous grade and class lists and shows a retry message.
                ShowTiShi("数据初始化失败，请稍后重试", "3");
                return;
            }


        }

        private void cb_Grade_Student_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Wired in the designer to the grade combo's SelectedIndexChanged. It rebuilds the class
        /// combo from ClassList for the grade shown, so with the grade placeholder selected only
        /// 请选择 remains unless a record has that grade name.
        /// </summary>
        private void cb_Grade_Student_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = this.cb_Grade_Student.Text;
                List<classes> Lst = new List<classes>();


                Lst = this.ClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes item1 = new classes { OrganID = "0", GradeName = "请选择", ClassName = "请选择" };
                Lst.Insert(0, item1);
                this.cb_Class_Student.DataSource = Lst;
                // Preselects the stored Class by display text; it matches only when the stored
                // value uses the normalized form, such as 3-2 or 2.
                this.cb_Class_Student.Text = UserAttribute_XuiGai.Class;


            }
            catch (Exception ex)
            {
                // An error whose message names a channel closed by a server shutdown is shown as a
                // timeout; any other error is shown as a class load failure.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "2");
                }
                return;
            }
        }



        #endregion

        #endregion
    }
}
