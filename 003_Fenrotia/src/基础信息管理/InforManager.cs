/*
 * Builds a dialog for a user's personal details. When it loads, it encodes the login details kept
 * in Global.Items into request parameters, gives its controls stretched images, and sets up the
 * panels that depend on the user's role before opening the password section. The credentials are
 * copied out of Global.Items once, while the form's fields are initialized. InforManager_Load then
 * encodes them into the e_ fields, and the service call in InitialPanelInputControls passes those
 * encoded fields, so Load must run before that query. InitialPanelInputControls sends a JSON
 * description of the current login to ChaXun_PwdInfo. It then either shows the returned error text
 * or puts the returned user login into txt_Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor;
using System.ServiceModel;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;
using Inbar.Core.Json;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using AlneDor.ViewModels;

namespace Fenrotia.基础信息管理
{
    public partial class InforManager : Form
    {
        /// <summary>
        /// The constructor only builds the controls. Encoding the credentials, loading images and
        /// choosing panels all wait for the Load event, so a form that is constructed but never
        /// shown makes no service call.
        /// </summary>
        public InforManager()
        {
            // InitializeComponent must run first, because InitImage and InforManager_Load use many
            // of the control fields declared below as soon as the form loads.
            InitializeComponent();
        }

        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// Public fields that code outside the form can read or overwrite. Title starts as a
        /// generic prompt caption and the other two start empty.
        /// </summary>
        public string Title = "提示信息";
        public string backMessage = "";
        public string TextBoxXianShi = "";

        /// <summary>
        /// Field initializers run before the constructor body, so each of these values is read from
        /// Global.Items once, when the form is created. Later changes to Global.Items are not seen
        /// by this instance. A missing key gives an empty string, but a key that is present must
        /// hold a non-null value, since ToString is called on it directly.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 only when the key is absent. When the key is present, its text goes
        /// through the ToInt32 extension, so the result depends on how that helper treats
        /// non-numeric text.
        /// </summary>
        private int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        /// <summary>
        /// Stays empty when RoleID is not in Global.Items. Such a user then fails the "r004"
        /// comparison in the load handler.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        private string strStuNo = Global.Items.ContainsKey("StuNo") ? Global.Items["StuNo"].ToString() : "";//学生学号（学籍号）
        //e开头为对参数加密后的变量
        private string e_strSign = null;
        /// <summary>
        /// All five stay null until InforManager_Load assigns them. Any request built before then
        /// would send nulls in place of credentials.
        /// </summary>
        private string e_strUserLogin = null;
        private string e_strPassword = null;
        private string e_strClientVer = null;
        private string e_strMac = null;

        /// <summary>
        /// One shared instance. InitialPanelInputControls sets its UserLogin and serializes the
        /// whole object, so anything other code has stored on it earlier is sent in the same
        /// request.
        /// </summary>
        private InfoManagerAttributes_Pwd p_InfoManagerAttributes_Pwd = new InfoManagerAttributes_Pwd();
        private UserInfo_PuTong p_UserInfo_PuTong = new UserInfo_PuTong();
        private UserInfo_Parent p_UserInfo_Parent = new UserInfo_Parent();
        private UserInfo_Student p_UserInfo_Student = new UserInfo_Student();
        private UserInfo_Teacher p_UserInfo_Teacher = new UserInfo_Teacher();
        private UserInfo_XiuGai p_UserInfo_XiuGai = new UserInfo_XiuGai();
        private string RoleName = string.Empty;

        /// <summary>
        /// These lists start empty rather than null, so code can enumerate them or add to them
        /// before any data has been loaded.
        /// </summary>
        private List<AlneDor.ViewModels.Register_ChaXunViewModel> courselist = new List<AlneDor.ViewModels.Register_ChaXunViewModel>();
        private RegisterAttributes register = new RegisterAttributes();
        private List<dgv_DataSourse> dgvList = new List<dgv_DataSourse>();
        private List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// IFShow starts true and is read twice in the load handler, after PanDuan_Role has run.
        /// Whatever value it holds at that point decides whether the combos are filled and whether
        /// the password section is opened.
        /// </summary>
        private bool IFShow = true;
        private string CurrentGrade = string.Empty;
        private string CurrentClass = string.Empty;
        /// <summary>
        /// Distinct codes 0 through 10 that are handed to AjustUI to choose a layout. The load
        /// handler passes UI_CODE_PAGELOAD.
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
        private bool IFVisible = false;
        private int TeacherCount = 0;
        private List<teacher> addList = new List<teacher>();
        //班级代码表
        private List<classes> TeacherClassList = new List<classes>();
        /// <summary>
        /// Kept separate from TeacherClassList, so filling one class list leaves the other
        /// unchanged.
        /// </summary>
        private List<classes> ClassList = new List<classes>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control fields from here to the end of the list are used by InitImage and the load
        /// handler without null checks, so they must already exist when Load fires.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Button btn_PwdInfo;
        private Panel panel3;
        private Label label1;
        private PictureBox pic_pwd;
        private Button btn_Info;
        private Panel pnl_Pwd;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Panel panel_Taler;
        private TextBox txt_Pwd_QueRen;
        private TextBox txt_NewPwd;
        private TextBox txt_OldPwd;
        private TextBox txt_Name;
        private PictureBox btn_OK_Pwd;
        private Panel pnl_UserInfo;
        private Panel panel5;
        private Panel panel6;
        private Label label10;
        private DataGridViewComboBoxColumn grade;
        private DataGridViewComboBoxColumn classes;
        private DataGridViewComboBoxColumn course;
        private DataGridViewCheckBoxColumn IFHead;
        private DataGridViewImageColumn add;
        private DataGridViewImageColumn del;
        private Panel pnl_Top;
        private PictureBox pic_Info;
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
        private Panel panel4;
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
        private Label label51;
        private ComboBox combo_jieduan_student;
        private Label label52;
        private Label label48;
        private TextBox txtID_stu;
        private Label label53;
        private Label label68;
        private Label label59;
        private Label label55;
        private Label label50;
        private TextBox text_id2;
        private Label label79;
        private TextBox text_id1;
        private Label label77;
        private TextBox txtEmail_stu;
        private Label label80;
        private Label label76;
        private Label label78;
        private Panel panel_parent;
        private ComboBox combo_organ_parent;
        private Label label84;
        private TextBox txtEmail_Par;
        private Label label82;
        private TextBox txtTel_Par;
        private Label label83;
        private Label label88;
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
        private PictureBox btn_XiuGai;
        private PictureBox btn_Cancel;
        private PictureBox btn_Cancel_Pwd;
        private Label label9;
        private Label label7;
        private Label label6;
        private Label label8;
        private Label label11;
        private TextBox txtID_Par_2;
        private Label label19;
        private NumericUpDown dtp_Grade_Stu;
        private NumericUpDown dtp_Class_Stu;
        private Label label24;
        private Label label25;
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
        private standardDGV dgv_attribute;
        private Label label129;
        private Label label30;
        private PictureBox btn_AddTeacherInfo_Teacher;
        private ComboBox cb_Class_Student;
        private ComboBox cb_Grade_Student;
        private ComboBox cb_Grade_Teacher;
        private ComboBox cb_Class_Teacher;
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
        private Button btn_BindParentInfo;
        private PictureBox pic_Bind;
        private Panel pnl_BingParent;
        private Label label119;
        private Label label120;
        private PictureBox btn_BindCancel;
        private PictureBox btn_DeleteBind;
        private TextBox txt_BindName;
        private TextBox txt_BindUserLogin;
        private Label label125;
        private Label label127;
        private Panel panel8;
        private Panel panel15;
        private Label label128;
        private DataGridViewTextBoxColumn teaGrade;
        private DataGridViewTextBoxColumn Class;
        private DataGridViewTextBoxColumn teaCourse;
        private DataGridViewTextBoxColumn IFHeadmaster;
        private DataGridViewImageColumn dataGridViewImageColumn24;

        /// <summary>
        /// The order matters. The credentials are encoded first because later steps can reach the
        /// service; images come next; the role-based hiding and PanDuan_Role run before IFShow is
        /// tested; and AjustUI receives the page-load code whatever IFShow holds.
        /// </summary>
        private void InforManager_Load(object sender, EventArgs e)
        {
            // GetSign is given the four plain values, not the encoded ones. Only its result is
            // encoded. The other four values are then encoded one by one, so the sign and the
            // individual fields are built independently from the same inputs.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            // The comparison is ordinal and case-sensitive. A role of "R004", or an empty role
            // because the key was missing, also hides the bind-parent button and its marker
            // picture.
            if (roleid != "r004")
            {
                btn_BindParentInfo.Visible = false;
                pic_Bind.Visible = false;
            }
            // PanDuan_Role runs before either IFShow check, so any change it makes to IFShow
            // controls the two guarded blocks below.
            PanDuan_Role();
            if (IFShow)
            {
                InitialCombo();
            }
            // This step sits outside both IFShow blocks, so the page-load layout is applied even
            // when the combos are not filled.
            AjustUI(UI_CODE_PAGELOAD);
            if (IFShow)
            {
                // The click handler is called directly with a null sender and null event
                // arguments. It therefore has to work without reading either one; otherwise this
                // start-up path would fail on a null reference.
                btn_PwdInfo_Click(null, null);
                // Runs after the click handler, so any data source that handler put on
                // dgv_attribute is cleared, and the grid starts with no binding.
                dgv_attribute.DataSource = null;
            }

        }
        /// <summary>
        /// Sets the layout to Stretch before loading each image, so every image is scaled to fill
        /// its control's bounds whatever the control's size. The image files are looked up by name
        /// with a "png" extension through ImageHelper.
        /// </summary>
        private void InitImage()
        {
            pic_pwd.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Info.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Bind.BackgroundImageLayout = ImageLayout.Stretch;
            btn_AddTeacherInfo_Teacher.BackgroundImageLayout = ImageLayout.Stretch;
            panel15.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            btn_DeleteBind.BackgroundImageLayout = ImageLayout.Stretch;
            btn_BindCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Pwd.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Cancel_Pwd.BackgroundImageLayout = ImageLayout.Stretch;
            btn_XiuGai.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;




            // The three section markers share one vertical-bar image, and the three header panels
            // below share one horizontal-bar image, so a new look for a section type is changed by
            // its name here.
            pic_pwd.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pic_Info.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pic_Bind.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            btn_AddTeacherInfo_Teacher.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            panel15.BackgroundImage = ImageHelper.GetImage("横条", "png");
            panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            panel6.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("解绑-原", "png");
            btn_BindCancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
            btn_OK_Pwd.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            btn_Cancel_Pwd.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
            btn_XiuGai.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            btn_Cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");

            // These two backgrounds get no Stretch layout in this method, so they keep whatever
            // layout the control already had.
            pnl_AddTea.BackgroundImage = ImageHelper.GetImage("背景1", "png");
            panel_Attribute.BackgroundImage = ImageHelper.GetImage("背景2", "png");
            // Assigning Image on a DataGridViewImageColumn sets the picture its cells show when
            // they hold no value of their own, so every row of this column shows the delete icon.
            dataGridViewImageColumn24.Image = ImageHelper.GetImage("注册-删除-原", "png");
        }
        /// <summary>
        /// Asks the service for the password information of the current login. It depends on the
        /// encoded fields that InforManager_Load sets, so calling it before Load has run would send
        /// null credentials.
        /// </summary>
        private void InitialPanelInputControls()
        {
            // The plain login is put into the attributes object, while the encoded login travels
            // as a separate argument. The service therefore receives the login both inside the
            // encoded JSON and on its own.
            p_InfoManagerAttributes_Pwd.UserLogin = strUserLogin;
            String resultString = string.Empty;
            // The whole attributes object is serialized to JSON with the DataContract serializer
            // and then encoded as one string, the same way the individual credentials are.
            string attribute = JsonSerializer.DataContractJsonSerialize(p_InfoManagerAttributes_Pwd);
            string e_pwdAttribute = JiaJieMi.EncodeStr(attribute);
            // ServicesAPI.Connect runs the lambda against a service proxy and returns the reply
            // string. The signature, the encoded credentials and the encoded attributes are passed
            // in that order to ChaXun_PwdInfo.
            resultString = ServicesAPI.Connect((proxy) => proxy.ChaXun_PwdInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_pwdAttribute));
            // An error reply is recognized by the text "ERROR:" anywhere in the string. The
            // substring below then drops the first six characters. For a reply such as
            // "ERROR:abc", the prompt shows "abc".
            if (resultString.Contains("ERROR:"))
            {
                ShowTiShi(resultString.Substring("ERROR:".Length), "修改个人密码", "3");
                // The early return leaves txt_Name as it was, so a failed query never overwrites
                // the name box with partial data.
                return;
            }
            // Any reply without the error marker is treated as JSON for PwdInfoManagerViewModel,
            // and only its UserLogin is copied into txt_Name.
            AlneDor.ViewModels.PwdInfoManagerViewModel result = JsonSerializer.DataContractJsonDeserialize<AlneDor.ViewModels.PwdInfoManagerViewModel>(resultString);
            txt_Name.Text = result.UserLogin;
        }
    }

}
