/*
 * Sets up the main window for the logged-in user. Field initializers copy session values such as
 * login, role and organ ids from Global.Items. On Load the form sets images, positions the welcome
 * label, initializes AutoSizeHelper, chooses a layout by role id, and then calls InitialFunciton
 * and InitialTimeList. Role "r004" gets the pnl_Left_Stu sidebar with the "s"-prefixed images;
 * every other role gets panel_Left, the title picture and the other image set. ServerNoiceShow
 * compares a notice from Global.Items with a NoticeState entry in Cache.xml beside the executable
 * to decide whether to pass it to ShowTiShi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Fenrotia;
using AlneDor;
using System.Xml;


namespace Fenrotia
{
    public partial class Main : StabdardForm
    {
        /// <summary>
        /// Holds an image name; no code shown here reads or writes it.
        /// </summary>
        private string ImageName;
        private FileViewModel fileViewModel;
        /// <summary>
        /// Public slot for a result string; nothing in Main_Load or ServerNoiceShow reads or sets
        /// it.
        /// </summary>
        public string ResultInfo { get; set; }
        /// <summary>
        /// These session fields are filled by field initializers, which run before the constructor
        /// body. They therefore keep the Global.Items values from the moment Main is created, and
        /// later changes to Global.Items are not seen. A missing key gives an empty string rather
        /// than null.
        /// </summary>
        private string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        private string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        private string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Both InitImage and Main_Load compare this role id with "r004", so both layouts depend on
        /// it; an empty value from a missing key falls into the non-"r004" branch.
        /// </summary>
        private string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        private string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        /// <summary>
        /// Read from the "SectionID" key even though the field is named phaseID.
        /// </summary>
        private string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        private bool MainClose = false;
        private bool IfShown = true;
        public Form FrmChuangTi = new Form();
        AutoSizeHelper AutoSizeHelper = new AutoSizeHelper();
        public bool bClose = true;
        public bool bIFZhuXiao = false;
        public Button LastButton = new Button();
        private Panel LastPanel = new Panel();
        public Image LastInmage = null;
        private RoleFunctionAttribute_ChaXun p_RoleFunctionAttr_ChaXun = new RoleFunctionAttribute_ChaXun();
        private AlneDor.Attributes.OperateTimeAttributes_ChaXun p_OperateTimeAttributes_ChaXun = new AlneDor.Attributes.OperateTimeAttributes_ChaXun();
        private List<AlneDor.ViewModels.OperateTimeViewModel> TimeList = new List<AlneDor.ViewModels.OperateTimeViewModel>();
        private bool if_inprojectadd = false;
        private bool if_edited = false;
        private IContainer components = null;

        private Button btn_FormMain;
        private Button xinxiguanli;
        private Button xiangmuguanli;
        private Button ziyuankuguanli;
        private Panel panel_ChuangTi;
        private Panel panel_Top;
        private Panel panel_Left;
        private Label lab_UserLogin;
        private Button btn_Min;
        private Button btn_Close;
        private Button btn_Return;
        private Button btt_Infor;
        private Panel panel_RescoureManager;
        private Button xitongguanli;
        private Button xueshengjilu;
        private Button xueshengpingjia;
        private Button quanxianfenpei;
        private Panel panel_System;
        private Panel ziyuankuguanli1;
        private Label lab_ResourceNameManager;
        private Panel ziyuankumuluguanli;
        private Label lab_ResourceCatalogueManager;
        private Panel ziyuanguanli;
        private Label lab_ResourceManager;
        private Panel ziyuankuquanxianfenpei;
        private Label lab_ResourceFunctionManager;
        private Panel anquanshenji;
        private Label lab_OperatelogManager;
        private Panel pingtaicaozuoshiduanshezhi;
        private Label lab_OperateTime;
        private Panel shangchuanziliaoxinxishezhi;
        private Label lab_FileInfoSetting;
        private Panel gongnengquanxianfenpei;
        private Label lab_RoleFunctionManager;
        private Button tongji;
        private Panel panel_Evaluation;
        private Panel EvaluationSchedule;
        private Label lab_EvaluationSchedule;
        private Panel EvaluationResult;
        private Label lab_EvaluationResult;
        private Panel panel_Project;
        private Panel xiangmuluruStudent;
        private Panel xiangmulru;
        private Label lab_TeacherAddRecord;
        private Label lab_AddRecordNew;
        private Panel pnl_PingJia;
        private Panel panel_Query;
        private Panel panel_ClassmateEva;
        private Panel teacherPingJia;
        private Panel studentziping;
        private Label lab_StudentEvaluationNew;
        private Label lab_TeacherEvaluation;
        private Label lab_ClassmateEva;
        private Label lab_Query;
        private Panel panel_Permission;
        private Panel teacherpermission;
        private Panel thirdpartypermission;
        private Label lab_ThirdPartyPermissionAsign;
        private Panel panel_xinxiguanli;
        private Panel panel_course;
        private Panel panel_class;
        private Label lab_class;
        private Label lab_course;
        private Panel panel_Organ;
        private Label lab_Organ;
        private Label lab_TeacherPermissionAsign;
        private Panel StuChaXunAndOut;
        private Label lab_StudentChaXunAndOutput;
        private Panel panel_parent;
        private Label lab_parent;
        private Panel panel1;
        private Label label1;
        private Panel pnl_ResultByYear;
        private Label lab_ResultByYear;
        private Panel pnl_ResultByClass;
        private Label lab_ResultByClass;
        private Panel pnl_ResultBySchool;
        private Label lab_ResultBySchool;
        private Panel pnl_ResultByCounty;
        private Label lab_ResultByCounty;
        private PictureBox pictureBox1;
        private Panel pnl_PartyEva;
        private Label lab_PartyEva;
        private Panel pal_UserManager;
        private Label lab_UserManager;
        private Timer timer_HeartBeat;
        private Panel pnl_Main;
        private Label label3;
        private PictureBox pictureBox3;
        private Panel xiangmulruparent;
        private Label label2;
        private PictureBox lab_User_Video;
        private Panel pnl_ProfessionalManage;
        private Label lab_ProfessionalManage;
        private Panel pnl_TongJi;
        private Panel RecordNumbyProject;
        private Label lab_RecordNumbyProject;
        private Panel RecordNum;
        private Label lab_RecordNum;
        private Panel RegistNum;
        private Label lab_RegistNum;
        private Panel RecordNumbyProjectDetail;
        private Label lab_RecordNumbyProjectDetail;
        private Panel ResultNumbyProject;
        private Label lab_ResultNumbyProject;
        private Panel pnl_Left_Stu;
        private Button jiaocheng_Stu;
        private Button Info_Stu;
        private Button luru_Stu;
        private Button history_Stu;
        private Button ziyuanku_Stu;
        private Button huping_Stu;
        private Button ziping_Stu;
        private Panel SchoolActivatedState;
        private Label lab_SchoolActivatedState;
        private Panel AddReocrdSameByTeacher;
        private Label lab_AddReocrdSameByTeacher;
        private Panel SameEvaluationByTeacher;
        private Label lab_SameEvaluationByTeacher;
        private Button btn_evaluation_report;
        private Button btn_evaluation_report_teacher;

        /// <summary>
        /// Plain pass-through to fileViewModel with no validation, so null may be stored.
        /// </summary>
        public FileViewModel FileViewModel
        {
            get { return fileViewModel; }
            set { fileViewModel = value; }
        }
        #region 主界面初始化窗体
        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler. Images are set first because InitImage also assigns the font and colour of
        /// lab_UserLogin, which changes its width before it is measured below.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            //加载图片
            InitImage();
            //用户登录信息
            lab_UserLogin.Text = "欢迎您," + strUserLogin;
            //计算用户登录信息宽度以及显示位置
            if (lab_UserLogin.Size.Width > 84)
            {
                // Keeps the label's right edge fixed at 945 (861 + 84) as the text grows. For
                // example, a width of 120 gives x = 861 - 36 = 825, and 825 + 120 = 945. Labels 84
                // px wide or narrower keep their designer position.
                int width = 861 - (lab_UserLogin.Size.Width - 84);
                lab_UserLogin.Location = new Point(width, 18);
            }
            //存储窗体自适应的宽度、高度
            AutoSizeHelper.Initialize(this, new Size(1184, 762));

            //是否为学生
            if (roleid == "r004")
            {
                // Hides the non-"r004" chrome and makes the top bar transparent so the "s背景" form
                // background set in InitImage shows through.
                panel_Left.Visible = false;
                pictureBox1.Visible = false;
                pnl_Main.Visible = false;
                pictureBox3.Visible = false;
                label3.Visible = false;
                panel_Top.BackColor = Color.Transparent;
                pnl_Left_Stu.Visible = true;
                // Fixes the student sidebar at (4, 59) with size 96 by 737, below the top bar.
                pnl_Left_Stu.Location = new Point(4, 59);
                pnl_Left_Stu.Size = new Size(96, 737);

                lab_User_Video.Visible = false;
                btn_Min.Size = new Size(24, 24);
                btn_Close.Size = new Size(24, 24);

                // Right-aligns the welcome label 5 px left of the minimize button. For example,
                // with btn_Min.Left at 1100 and a label width of 150, Left becomes 945. The label
                // and both window buttons then move up 4 px together.
                lab_UserLogin.Left = btn_Min.Left - lab_UserLogin.Width - 5;
                lab_UserLogin.Top -= 4;
                btn_Min.Top -= 4;
                btn_Close.Top -= 4;


            }
            else
            {
                panel_Left.Visible = true;
                pictureBox1.Visible = true;
                pnl_Main.Visible = true;
                pictureBox3.Visible = true;
                label3.Visible = true;
                // Restores the standard control colour, undoing the transparent top bar used in
                // the "r004" layout.
                panel_Top.BackColor = DefaultBackColor;
                pnl_Left_Stu.Visible = false;
                // Places the admin sidebar at the top-left corner, 100 px wide and 800 px tall,
                // covering the full height of the form.
                panel_Left.Location = new Point(0, 0);
                panel_Left.Size = new Size(100, 800);

                lab_User_Video.Visible = true;


            }
            //根据职务判断初始界面板块
            InitialFunciton();
            //初始化时间
            InitialTimeList();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 资源加载
        /// </summary>
        private void InitImage()
        {

            //是否为学生
            if (roleid == "r004")
            {

                #region
                // Each image is looked up by name with a "png" extension; the "-原" names are the
                // images used for the buttons' normal state.
                ziyuanku_Stu.BackgroundImage = ImageHelper.GetImage("s资源库-原", "png");
                luru_Stu.BackgroundImage = ImageHelper.GetImage("s项目录入-原", "png");
                ziping_Stu.BackgroundImage = ImageHelper.GetImage("s项目自评-原", "png");
                huping_Stu.BackgroundImage = ImageHelper.GetImage("s项目互评-原", "png");
                history_Stu.BackgroundImage = ImageHelper.GetImage("s历史评价-原", "png");
                Info_Stu.BackgroundImage = ImageHelper.GetImage("s信息修改-原", "png");
                jiaocheng_Stu.BackgroundImage = ImageHelper.GetImage("s使用教程-原", "png");
                btn_evaluation_report.BackgroundImage = ImageHelper.GetImage("s评价报告-原", "png");

                BackgroundImage = ImageHelper.GetImage("s背景", "png");

                btn_Min.BackgroundImage = ImageHelper.GetImage("s小化 -原", "png");
                // The window buttons are 24 px in this layout and 20 px in the other one;
                // Main_Load sets the 24 px size again for "r004".
                btn_Min.Size = new Size(24, 24);
                btn_Close.BackgroundImage = ImageHelper.GetImage("s关闭-原", "png");
                btn_Close.Size = new Size(24, 24);

                lab_UserLogin.ForeColor = Color.FromArgb(255, 255, 255);
                lab_UserLogin.Font = new Font("黑体", 12);
                #endregion

            }
            else
            {
                #region
                lab_UserLogin.ForeColor = Color.FromArgb(26, 26, 26);
                lab_UserLogin.Font = new Font("黑体", 11);
                pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                panel_Left.BackgroundImage = ImageHelper.GetImage("功能导航条", "png");
                btn_FormMain.BackgroundImage = ImageHelper.GetImage("系统首页-原", "png");
                xitongguanli.BackgroundImage = ImageHelper.GetImage("系统管理-原", "png");
                xinxiguanli.BackgroundImage = ImageHelper.GetImage("信息管理-原", "png");
                xiangmuguanli.BackgroundImage = ImageHelper.GetImage("项目管理-原", "png");
                ziyuankuguanli.BackgroundImage = ImageHelper.GetImage("资源库管理-原", "png");
                xueshengjilu.BackgroundImage = ImageHelper.GetImage("项目信息-原", "png");
                xueshengpingjia.BackgroundImage = ImageHelper.GetImage("项目评价-原", "png");
                quanxianfenpei.BackgroundImage = ImageHelper.GetImage("权限分配-原", "png");
                tongji.BackgroundImage = ImageHelper.GetImage("数据统计-原", "png");

                btt_Infor.BackgroundImage = ImageHelper.GetImage("个人中心-原", "png");
                btn_Return.BackgroundImage = ImageHelper.GetImage("注销用户-原", "png");
                lab_User_Video.BackgroundImage = ImageHelper.GetImage("使用教程-原", "png");
                pictureBox1.BackgroundImage = ImageHelper.GetImage("36-标题", "png");
             
                btn_Min.BackgroundImage = ImageHelper.GetImage("主界面-小化-原", "png");
                btn_Min.Size = new Size(20, 20);

                btn_Close.BackgroundImage = ImageHelper.GetImage("主界面-关闭-原", "png");
                btn_Close.Size = new Size(20, 20);
                panel_Top.BackgroundImage = ImageHelper.GetImage("未标题-1", "png");

                // Both report buttons get the same teacher image in this branch; in the "r004"
                // branch only btn_evaluation_report is given an image.
                btn_evaluation_report.BackgroundImage = ImageHelper.GetImage("s评价报告(教师)-原", "png");
                btn_evaluation_report_teacher.BackgroundImage = ImageHelper.GetImage("s评价报告(教师)-原", "png");
                #endregion
            }
        }

        //服务串
        private void ServerNoiceShow()
        {
            //用户登录后返回发布内容
            string strInfo = Global.Items.ContainsKey("ServiceNoticeInfo") ? Global.Items["ServiceNoticeInfo"].ToString() : "";
            #region 没有发布的系统公告

            // An empty string, which is also what a missing "ServiceNoticeInfo" key gives, skips
            // all file access and shows nothing.
            if (strInfo != "")
            {
                #region 通知账号是否勾选永远不弹出，读取勾选数据

                string strPath = string.Empty;
                string appPath = System.Windows.Forms.Application.StartupPath;
                // Cache.xml is expected next to the executable. File.GetAttributes throws if the
                // file is absent, and nothing in this method catches that exception.
                strPath = appPath + "\\Cache.xml";

                //判断文件是否 为只读文件
                if (File.GetAttributes(strPath).ToString().IndexOf("ReadOnly") != -1)
                {
                    //是只读文件则 将其改为可写文件
                    File.SetAttributes(strPath, FileAttributes.Normal);
                }
                //读取XML文件
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strPath);
                //获取节点
                XmlNode xn = xmlDoc.SelectSingleNode("Cache/UserLogin/NoticeState");
                bool bContent = false;
                if (xn == null)
                {
                    XmlNode xNode = xmlDoc.SelectSingleNode("Cache/UserLogin");
                    // Creates an empty NoticeState element and saves it. This requires
                    // Cache/UserLogin to exist, because SelectSingleNode returns null otherwise.
                    // xn itself stays null, so the check below still shows the notice on this
                    // first run.
                    xNode.AppendChild(xmlDoc.CreateElement("NoticeState"));
                    xmlDoc.Save(strPath);
                }
                else
                {
                    // The stored text is compared only when it contains '#'. The part after its
                    // first '#' is compared with the part of strInfo before its first '#'. For
                    // example, a stored "x#A1" with a notice "A2#text" compares "A1" with "A2",
                    // and the notice is shown because they differ. Stored text with no '#' leaves
                    // bContent false.
                    if (xn.InnerText.Contains("#"))
                    {
                        string[] It = xn.InnerText.Split('#');
                        string[] Ct = strInfo.Split('#');
                        // It[1] always exists here because the text contains '#'. Ct[0] is the
                        // whole notice when strInfo has no '#'.
                        string xmlContent = It[1];
                        string serviceContent = Ct[0];
                        if (xmlContent != serviceContent)
                        {
                            bContent = true;
                        }
                    }
                }
                // The notice is shown in three cases: the node was just created, its text is
                // exactly "未勾选", or the part after '#' differs from the notice. Any other stored
                // text without '#' suppresses it.
                if (xn == null || xn.InnerText == "未勾选" || bContent)
                {
                    if (strInfo != "")
                    {
                        // The heading and the full notice string are passed to ShowTiShi as one
                        // string joined by '&', together with "2" and false.
                        ShowTiShi("维护通知&" + strInfo, "2", false);
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
