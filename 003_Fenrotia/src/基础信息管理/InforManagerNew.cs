/*
 * A Windows Forms dialog for viewing and editing the signed-in user's account details, reading
 * login, password, client version, MAC and role from Global.Items when the form is constructed. On
 * Load it encodes those values with JiaJieMi, along with a sign built from their plain forms, and
 * dresses the picture-box buttons and panels with images from ImageHelper. It then hides
 * btn_ParentInfo for any role other than r004 and, while IFShow holds, fills the combo boxes and
 * runs the btn_Information click handler. The encoded e_ fields stay null until Load runs, so
 * server calls such as InitialPanelInputControls depend on Load having finished. Those calls send
 * the encoded credentials plus an encoded JSON payload through ServicesAPI.Connect; a reply
 * containing ERROR: is shown as a prompt, and any other reply is parsed as JSON.
 */
using Inbar.Core.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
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

namespace Fenrotia.基础信息管理
{
    public partial class InforManagerNew : Form
    {
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 提示信息title
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// Public strings that start empty. Code outside the form can set or read them without
        /// touching its controls.
        /// </summary>
        public string backMessage = string.Empty;
        public string TextBoxXianShi = string.Empty;

        /// <summary>
        /// Eleven distinct codes, 0 through 10, that select a UI layout; during load AjustUI
        /// receives UI_CODE_PAGELOAD.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_XIUGAI_PWD = 1;
        private const int UI_CODE_XIUGAI_INFO = 2;
        private const int UI_CODE_PUTONG = 3;
        private const int UI_CODE_TEACHER = 4;
        private const int UI_CODE_STUDENT = 5;
        private const int UI_CODE_JIAZHANG = 6;
        private const int UI_CODE_THIRDPARTY = 7;
        private const int UI_CODE_SCHOOL = 8;
        private const int UI_CODE_COUNTY = 9;
        private const int UI_CODE_BINDPARENT = 10;

        /// <summary>
        /// Starts at zero for each new form instance.
        /// </summary>
        private int TeacherCount = 0;

        #region 全局变量
        /// <summary>
        /// Field initializers run before the constructor body, so these values are copied from
        /// Global.Items when the form object is created, not when it loads. A missing key yields an
        /// empty string, and a missing MaxQueryNum yields 100. A missing RoleID therefore counts as
        /// "not r004" in the load handler.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        string strStuNo = Global.Items.ContainsKey("StuNo") ? Global.Items["StuNo"].ToString() : "";

        /// <summary>
        /// Encoded copies of the credentials and the request sign, filled only in
        /// InforManager_Load. Any server call made before Load would pass nulls.
        /// </summary>
        string e_strSign = null;
        string e_strUserLogin = null;
        string e_strPassword = null;
        string e_strClientVer = null;
        string e_strMac = null;
        #endregion

        #region 全局属性
        /// <summary>
        /// One instance of each attribute or user-info object per form, allocated at construction
        /// and reused. InitialPanelInputControls writes UserLogin into the password object on every
        /// call before serializing it.
        /// </summary>
        InfoManagerAttributes_Pwd p_InfoManagerAttributes_Pwd = new InfoManagerAttributes_Pwd();
        UserInfo_PuTong p_UserInfo_PuTong = new UserInfo_PuTong();
        UserInfo_Parent p_UserInfo_Parent = new UserInfo_Parent();
        UserInfo_Student p_UserInfo_Student = new UserInfo_Student();
        UserInfo_Teacher p_UserInfo_Teacher = new UserInfo_Teacher();
        UserInfo_XiuGai p_UserInfo_XiuGai = new UserInfo_XiuGai();

        string RoleName = string.Empty;

        /// <summary>
        /// Lists for the course, grid, school, teacher and class data. They start empty and belong
        /// to this form instance.
        /// </summary>
        List<Register_ChaXunViewModel> courselist = new List<Register_ChaXunViewModel>();
        RegisterAttributes register = new RegisterAttributes();
        List<dgv_DataSourse> dgvList = new List<dgv_DataSourse>();
        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();

        bool IFShow = true;
        string CurrentGrade = string.Empty;
        string CurrentClass = string.Empty;
        bool IFVisible = false;
        List<teacher> addList = new List<teacher>();
        List<classes> TeacherClassList = new List<classes>();
        List<classes> ClassList = new List<classes>();
        /// <summary>
        /// Starts on the value 个人信息, which matches the view opened by the simulated btn_Information
        /// click during load.
        /// </summary>
        string CurrentSelect = "个人信息";
        #endregion

        #region 窗体加载
        /// <summary>
        /// InitializeComponent creates and lays out the controls declared in the 控件 region. It must
        /// run before Load, which assigns their images and visibility.
        /// </summary>
        public InforManagerNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup order matters here: credentials are encoded first, then images, role-based
        /// visibility, the role check, combo setup, the page-load layout, and finally the default
        /// view. Each later step can rely on the encoded fields and images already being in place.
        /// </summary>
        private void InforManager_Load(object sender, EventArgs e)
        {
            // The sign is computed over the plain login, password, client version and MAC. Only
            // the result is encoded, so the server receives an encoded sign of the unencoded
            // values.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();

            // Any role other than r004 hides the parent-info button, including an empty role when
            // Global.Items had no RoleID.
            if (roleid != "r004")
            {
                btn_ParentInfo.Visible = false;
            }

            PanDuan_Role();//判断是谁登录系统

            // IFShow is read after PanDuan_Role has run, so the combo setup here and the default
            // view below both depend on its value at that moment.
            if (IFShow)
            {
                InitialCombo();
            }

            // Runs whether or not IFShow holds, so the page-load layout is always applied.
            AjustUI(UI_CODE_PAGELOAD);

            if (IFShow)
            {
                // The handler is called directly with a null sender and null event args, so it
                // must not depend on either argument.
                btn_Information_Click(null, null);

                // Cleared after the click handler returns, so the attribute grid starts with no
                // rows.
                dgv_attribute.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化照片
        /// </summary>
        private void InitImage()
        {
            //按钮类
            btn_AddTeacherInfo_Teacher.BackgroundImageLayout = ImageLayout.Stretch;
            // Only these four buttons get Stretch layout here. Every other image keeps whatever
            // layout its control already has.
            btn_DeleteBind.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Pwd.BackgroundImageLayout = ImageLayout.Stretch;
            btn_XiuGai.BackgroundImageLayout = ImageLayout.Stretch;

            //只用设置image的加载
            pic_Title.BackgroundImage = ImageHelper.GetImage("s信息修改标题", "png");
            // Images are fetched by name and extension. btn_OK_Pwd and btn_XiuGai both receive the
            // same save image.
            btn_AddTeacherInfo_Teacher.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("s解绑按钮-默认", "png");
            btn_OK_Pwd.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");
            btn_XiuGai.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");
            pnl_AddTea.BackgroundImage = ImageHelper.GetImage("背景1", "png");

            panel_Attribute.BackgroundImage = ImageHelper.GetImage("背景2", "png");

            // Sets the icon shown in every cell of the attribute grid's image column.
            dataGridViewImageColumn24.Image = ImageHelper.GetImage("注册-删除-原", "png");

            btn_Information.BackgroundImage = ImageHelper.GetImage("s个人信息-默认", "png");
            btn_Password.BackgroundImage = ImageHelper.GetImage("s个人密码-默认", "png");
            btn_ParentInfo.BackgroundImage = ImageHelper.GetImage("s家长信息-默认", "png");
            pic_Content.BackgroundImage = ImageHelper.GetImage("s个人信息-背景", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("s个人信息分隔线", "png");
            // The form's own background is assigned last, after all the child controls.
            this.BackgroundImage = ImageHelper.GetImage("s窗体背景", "png");
        }

        /// <summary>
        /// Fetches the password record for the current login and shows its UserLogin in txt_Name.
        /// It sends e_strSign and the other encoded fields, so it only works after
        /// InforManager_Load has filled them.
        /// </summary>
        private void InitialPanelInputControls()
        {
            p_InfoManagerAttributes_Pwd.UserLogin = strUserLogin;

            string result = string.Empty;

            // The attribute object is serialized to JSON with a data-contract serializer, then
            // encoded with the same JiaJieMi.EncodeStr used on the credentials.
            string json_pwdAttribute = JsonSerializer.DataContractJsonSerialize<InfoManagerAttributes_Pwd>(p_InfoManagerAttributes_Pwd);
            string e_pwdAttribute = JiaJieMi.EncodeStr(json_pwdAttribute);

            // ServicesAPI.Connect runs the lambda against a service proxy and returns
            // ChaXun_PwdInfo's reply as a string. That string is either an error text or a JSON
            // document.
            result = ServicesAPI.Connect(proxy => proxy.ChaXun_PwdInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_pwdAttribute));

            // Any reply containing ERROR: counts as a failure. Substring then removes the first
            // six characters, so a reply of ERROR:abc appears in the prompt as abc, titled 修改个人密码
            // and with 3 as the last argument.
            if (result.Contains("ERROR:"))
            {
                ShowTiShi(result.Substring("ERROR:".Length), "修改个人密码", "3");
            }
            else
            {
                // Only replies without ERROR: reach the deserializer. Of the resulting view model,
                // just UserLogin is copied into the form; the other password text boxes are left
                // as they were.
                var viewModel = JsonSerializer.DataContractJsonDeserialize<PwdInfoManagerViewModel>(result);

                txt_Name.Text = viewModel.UserLogin;
            }
        }

        #endregion

        #region 控件
        /// <summary>
        /// Container for designer-created components, null until InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;

        private Panel pnl_Pwd;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox txt_Pwd_QueRen;
        private TextBox txt_NewPwd;
        private TextBox txt_OldPwd;
        private TextBox txt_Name;
        private PictureBox btn_OK_Pwd;
        /// <summary>
        /// Grade, class and course pick-list columns, plus an IFHead check box column and add and
        /// delete image columns.
        /// </summary>
        private DataGridViewComboBoxColumn grade;
        private DataGridViewComboBoxColumn classes;
        private DataGridViewComboBoxColumn course;
        private DataGridViewCheckBoxColumn IFHead;
        private DataGridViewImageColumn @add;
        private DataGridViewImageColumn del;
        /// <summary>
        /// Eleven further groups declared with the same shape as the columns above: three combo
        /// columns, one check box column and two image columns each.
        /// </summary>
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn6;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn10;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn11;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn12;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private DataGridViewImageColumn dataGridViewImageColumn8;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn13;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn14;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn15;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private DataGridViewImageColumn dataGridViewImageColumn9;
        private DataGridViewImageColumn dataGridViewImageColumn10;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn16;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn17;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn18;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private DataGridViewImageColumn dataGridViewImageColumn11;
        private DataGridViewImageColumn dataGridViewImageColumn12;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn19;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn20;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn21;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private DataGridViewImageColumn dataGridViewImageColumn13;
        private DataGridViewImageColumn dataGridViewImageColumn14;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn22;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn23;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn24;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private DataGridViewImageColumn dataGridViewImageColumn15;
        private DataGridViewImageColumn dataGridViewImageColumn16;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn25;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn26;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn27;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn9;
        private DataGridViewImageColumn dataGridViewImageColumn17;
        private DataGridViewImageColumn dataGridViewImageColumn18;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn28;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn29;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn30;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn10;
        private DataGridViewImageColumn dataGridViewImageColumn19;
        private DataGridViewImageColumn dataGridViewImageColumn20;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn31;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn32;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn33;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn11;
        private DataGridViewImageColumn dataGridViewImageColumn21;
        private DataGridViewImageColumn dataGridViewImageColumn22;
        /// <summary>
        /// Per-role input panels for students, parents, teachers and ordinary users. Each holds its
        /// own name, gender radio pair, ID, phone and email fields, so one role's edits do not
        /// share controls with another's.
        /// </summary>
        private Panel panel_student;
        private TextBox txtName_stu;
        private Label label45;
        private Label label44;
        private Label label46;
        private Panel panel9;
        private RadioButton rdMan_stu;
        private RadioButton rdWomen_stu;
        private Label label47;
        private Label label73;
        private TextBox txtTel_stu;
        private Label label63;
        private Label label58;
        private ComboBox combo_school_student;
        private Label label54;
        private ComboBox combo_jieduan_student;
        private Label label52;
        private Label label48;
        private TextBox txtID_stu;
        private Label label53;
        private Label label68;
        private Label label59;
        private Label label55;
        private Label label50;
        private TextBox txtEmail_stu;
        private Label label76;
        private Panel panel_parent;
        private ComboBox combo_organ_parent;
        private Label label84;
        private TextBox txtEmail_Par;
        private Label label82;
        private TextBox txtTel_Par;
        private Label label83;
        private Label label90;
        private TextBox txtID_Par_1;
        private Label label91;
        private Panel panel10;
        private RadioButton rdMan_Par;
        private RadioButton rdWomen_Par;
        private TextBox txtName_par;
        private Label label93;
        private Label label97;
        private Label label85;
        private Label label99;
        private Label label102;
        private Label label103;
        private Label label104;
        private Panel panel_teacher;
        private TextBox txtEmail_Tea;
        private Label label86;
        private TextBox txtTel_Tea;
        private Label label87;
        private ComboBox combo_school_teacher;
        private Label label95;
        private Label label96;
        private ComboBox combo_jieduan_teacher;
        private Label label98;
        private Label label100;
        private TextBox txtID_Tea;
        private Label label101;
        private Panel panel11;
        private RadioButton rdMan_Tea;
        private RadioButton rdWomen_Tea;
        private TextBox txtName_Tea;
        private Label label106;
        private Label label109;
        private Label label110;
        private Label label112;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label117;
        private Panel panel_Attribute;
        private TextBox textBox8;
        private Label label49;
        private Label label81;
        private Panel panel_putong;
        private TextBox text_email;
        private Label label12;
        private TextBox text_tel;
        private Label label13;
        private Label label14;
        private Label label15;
        private TextBox text_idnumber;
        private Label label16;
        private Panel panel12;
        private RadioButton rdMan;
        private RadioButton rdWomen;
        private TextBox text_name;
        private Label label17;
        private Label label18;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        /// <summary>
        /// Picture box used as the save button; the load code gives it the same save image as
        /// btn_OK_Pwd.
        /// </summary>
        private PictureBox btn_XiuGai;
        private Label label9;
        private Label label7;
        private Label label6;
        private Label label8;
        private Label label11;
        private TextBox txtID_Par_2;
        private Label label19;
        private Label label24;
        private Label label25;
        /// <summary>
        /// Panel for adding a teacher assignment: grade and class counters, a course combo, a
        /// yes/no radio pair and the add button that gets the 新增-原 image.
        /// </summary>
        private Panel pnl_AddTea;
        private RadioButton rbNo;
        private RadioButton rbYes;
        private ComboBox cb_Course;
        private Label label26;
        private NumericUpDown dtp_Grade_Tea;
        private NumericUpDown dtp_Class_Tea;
        private Label label27;
        private Label label28;
        private Label label29;
        /// <summary>
        /// The attribute grid; its DataSource is set to null at the end of load when IFShow holds.
        /// </summary>
        private standardDGV dgv_attribute;
        private Label label129;
        private Label label30;
        private PictureBox btn_AddTeacherInfo_Teacher;
        private ComboBox cb_Class_Student;
        private ComboBox cb_Grade_Student;
        private ComboBox cb_Grade_Teacher;
        private ComboBox cb_Class_Teacher;
        /// <summary>
        /// County, school and third-party panels each carry their own organisation combos alongside
        /// the usual name, gender and email fields.
        /// </summary>
        private Panel pnl_County;
        private TextBox txt_Email_County;
        private Label label69;
        private TextBox textBox11;
        private Label label70;
        private Label label71;
        private Label label72;
        private TextBox textBox12;
        private Label label74;
        private Panel panel14;
        private RadioButton rb_Man_County;
        private RadioButton rb_Women_County;
        private TextBox txt_Name_County;
        private Label label75;
        private Label label89;
        private Label label92;
        private Label label94;
        private Label label105;
        private Label label107;
        private Panel pnl_School;
        private TextBox txt_Email_School;
        private Label label42;
        private Label label43;
        private Label label56;
        private Label label57;
        private Label label60;
        private Panel panel13;
        private RadioButton rb_Man_School;
        private RadioButton rb_Women_School;
        private TextBox txt_Name_School;
        private Label label61;
        private Label label62;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Panel pnl_thirdParty;
        private TextBox txt_Email_Third;
        private TextBox txt_Phone_Third;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private TextBox txt_SocialCOde_Third;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private ComboBox cb_Organ_TirdParty;
        private Label label31;
        private Label label36;
        private ComboBox cb_County_School;
        private ComboBox cb_School_School;
        private ComboBox cb_Phase_School;
        private Label label113;
        private Label label118;
        private ComboBox cb_County_County;
        /// <summary>
        /// Panel showing the bound parent's login and name, with the unbind button that receives
        /// the 解绑按钮 image.
        /// </summary>
        private Panel pnl_BingParent;
        private Label label119;
        private Label label120;
        private PictureBox btn_DeleteBind;
        private TextBox txt_BindName;
        private TextBox txt_BindUserLogin;
        private Label label125;
        private Label label127;
        /// <summary>
        /// Text columns of the attribute grid, followed by the image column that InitImage fills
        /// with the delete icon.
        /// </summary>
        private DataGridViewTextBoxColumn teaGrade;
        private DataGridViewTextBoxColumn Class;
        private DataGridViewTextBoxColumn teaCourse;
        private DataGridViewTextBoxColumn IFHeadmaster;
        private DataGridViewImageColumn dataGridViewImageColumn24;
        private Panel panel7;
        /// <summary>
        /// Picture boxes used as the view buttons. btn_Information's click handler is run during
        /// load, and btn_ParentInfo stays visible only for role r004.
        /// </summary>
        private PictureBox btn_Information;
        private PictureBox btn_ParentInfo;
        private PictureBox btn_Password;
        private Label label77;
        private Label label78;
        private PictureBox pictureBox1;
        /// <summary>
        /// Content panel whose background is the personal-information backdrop set in InitImage.
        /// </summary>
        private Panel pic_Content;
        private PictureBox pictureBox2;
        /// <summary>
        /// Separate save buttons for the parent, school, third-party and teacher panels. InitImage
        /// assigns them no image.
        /// </summary>
        private PictureBox btn_XiuGai_Parent;
        private PictureBox pic_Title;
        private PictureBox btn_XiuGai_School;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox btn_XiuGai_ThirdParty;
        private PictureBox btn_XiuGai_Teacher;
        #endregion
    }
}
