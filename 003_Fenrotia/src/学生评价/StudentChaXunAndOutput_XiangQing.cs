/*
 * Shows a read-only view of one student's project evaluations for one term: a grid of projects on
 * the left and, on the right, the selected project's recorded content, an attachment box, a star
 * rating, and buttons to move to the previous or next term. Load encodes the logged-in credentials
 * into the static e_str* fields that the service calls send. It then fills the header labels from
 * the public stu* fields, loads the project list and shows the first project. Each project or term
 * change goes through RefreshPanel, which reloads the values, record ID, stars and attachment
 * count before it rebuilds pnlKong. Term navigation walks the study-year list that
 * studyYearByGrade computes and crosses into another school phase when it runs off either end. The
 * attachment code runs background transfers through FileUpAndDown and passes server replies to the
 * open Main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
namespace Fenrotia.学生评价
{
    public partial class StudentChaXunAndOutput_XiangQing : Form
    {
        /// <summary>
        /// Hooks the host wires up before the form is used. ShowTiShi invokes GetLocationEvent and
        /// GetSizeEvent, and btn_Return_Click invokes CloseFormEvent, all without a null check, so
        /// those three need a subscriber before they fire. FormReturnEvent is instead cleared and
        /// pointed at the open Main form each time it is raised.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();
        public delegate void CloseFormDelegate();
        public event FormReturnDelegate FormReturnEvent;//返回委托
        public event GetLocationDelegate GetLocationEvent;//获取当前位置委托
        public event GetSizeDelegate GetSizeEvent;//获取大小委托
        public event CloseFormDelegate CloseFormEvent;//关闭窗体委托
        AlneDor.Attributes.FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun ();
        List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// Shared instance: UploadSave_DoWork overwrites only its file name, server path and
        /// extension before serializing it, so any other values it holds carry over between
        /// uploads.
        /// </summary>
        AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();
        List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        RecordValue recordValue = new RecordValue();
        /// <summary>
        /// Starts as the logged-in user. getFuJianPath overwrites it with the login passed in, and
        /// DaoChu_DoWork and DaoChu_WorkerCompleted then build requests and folder paths from that
        /// value.
        /// </summary>
        string userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// Incremented once for each upload that UploadSave_WorkerCompleted sees finish without an
        /// "ERROR:" result.
        /// </summary>
        int annexCount = 0;//附件上传成功数量
        /// <summary>
        /// ID of the project now shown. It is taken from the grid's hidden ProjectID column on
        /// load, on a row click and on a term change, and getFuJianPath also sets it. RefreshPanel,
        /// RefreshData, GetProjectFileInfo and refreshStar all read it, so it must be set before
        /// RefreshPanel runs.
        /// </summary>
        string nProjectID = "-1";
        /// <summary>
        /// Encoded credentials and signature, filled in Load. Because they are static, every
        /// instance of this form shares them and the form loaded last decides their values.
        /// </summary>
        public static string e_strSign = String.Empty;
        public static string e_strUserLogin = String.Empty;
        public static string e_strPassword = String.Empty;
        public static string e_strClientVer = String.Empty;
        public static string e_strMac = String.Empty;
        /// <summary>
        /// Record of the shown project and term. An empty value makes refreshStar show three
        /// unearned stars without calling the server. InitFinishState and RefreshData both
        /// overwrite it.
        /// </summary>
        string recordID = string.Empty;
        /// <summary>
        /// Download_WorkerCompleted announces a successful download only when this is non-empty.
        /// </summary>
        private string path = "";
        /// <summary>
        /// Raw credentials read from Global.Items when the form is constructed. Each one becomes an
        /// empty string when its key is absent.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 when Global.Items has no MaxQueryNum entry.
        /// </summary>
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? (Global.Items["MaxQueryNum"].ToString()).ToInt32() : 100;
        /// <summary>
        /// Role of the logged-in user. "r003" narrows the project list to permitted projects in
        /// InitialCombo, and refreshStar sends the role as JudgerRoleID.
        /// </summary>
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        List<OperateTimeViewModel> TimeList = Global.Items.ContainsKey("TimeList") ? (List<OperateTimeViewModel>)Global.Items["TimeList"] : null;
        /// <summary>
        /// Position and size passed on to each ShowFile box that RefreshPanel creates.
        /// </summary>
        public Size size1 = new Size();
        public Point point1 = new Point();
        /// <summary>
        /// Per-project finish states from InitFinishState, matched to the project list by
        /// ProjectID.
        /// </summary>
        List<ProjectViewModel> stateList = new List<ProjectViewModel>();
        string strStuUserLogin = string.Empty;
        /// <summary>
        /// Recorded values of the shown project and term. RefreshData replaces this list, and
        /// RefreshPanel looks up each field's value in it by AttributeID.
        /// </summary>
        List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        /// <summary>
        /// Term text last passed to getFuJianPath; DaoChu_DoWork sends it with the attachment
        /// request.
        /// </summary>
        string currentTerm = string.Empty;
        string currentStar = string.Empty;
        string currentRecord = string.Empty;
        List<string> StudyYearList = new List<string>();
        string OldPhase = string.Empty;
        int count = 0;
        /// <summary>
        /// Filled by the caller before the form loads. Load reads the name, phase, class, year and
        /// term once, through InitStudentInfo and InitFinishState. stuUserLogin is read again on
        /// every refresh and attachment request.
        /// </summary>
        public string stuProjectID = string.Empty;
        public string stuName = string.Empty;
        public string stuPhaseName = string.Empty;
        public string stuClass = string.Empty;
        public string stuStudyYear = string.Empty;
        public string stuTerm = string.Empty;
        public string stuUserLogin = string.Empty;
        public string stuRecordID = string.Empty;
        public string studentNo = string.Empty;
        /// <summary>
        /// Teacher permissions that InitialCombo filters by the student's grade and class. The
        /// filter runs for every role, so with a null list InitialCombo ends in its catch and the
        /// grid gets no data source.
        /// </summary>
        public List<teacherPermission> PermissionList = null;
        List<record> stuRecordList = new List<record>();

        /// <summary>
        /// Attachment limits that GetProjectFileInfo reads and RefreshPanel passes to
        /// ShowFile.TiShi. If that call fails, they keep their previous values.
        /// </summary>
        Int32 fileNum = 0;//文件数量
        Double fileSize = 0;//文件大小
        string fileSezeStr = "";
        /// <summary>
        /// Last error text from an attachment download, without its "ERROR:" prefix. A clean
        /// download clears it.
        /// </summary>
        string errorStr_FUJianDownload = "";
        /// <summary>
        /// Non-null while a FileUpAndDown form is handling a transfer. Each DoWork method skips its
        /// work while another one holds this field.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;

        /// <summary>
        /// Study years of the current phase in ascending order, as studyYearByGrade returns them.
        /// The term buttons treat the first and last entries as the bounds of the phase.
        /// </summary>
        List<string> currentStudyYearList = new List<string>();
        /// <summary>
        /// Entry year of the current phase, parsed from the "级" grade text. The term buttons shift
        /// it by 3 or 6 when they cross into another phase.
        /// </summary>
        private int strGradeNow = 0;

        public StudentChaXunAndOutput_XiangQing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form loads. Encoding must come first because every service call below and
        /// later sends the e_str* values. InitStudentInfo must come before InitialCombo because
        /// InitialCombo parses grade and class from the label that InitStudentInfo fills.
        /// </summary>
        private void StudentChaXunAndOutput_XiangQing_Load(object sender, EventArgs e)
        {
            // GetSign combines the four raw credentials. The result and each credential are then
            // encoded separately.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
           
            InitImage();//初始化图片
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it.
            CheckForIllegalCrossThreadCalls = false;
            // Columns come from the designer and bind through their DataPropertyName, so
            // ProjectViewModel's properties add no extra columns.
            dgv_project.AutoGenerateColumns = false;
            // Lets the header cell styles set in the designer apply instead of the system visual
            // style.
            dgv_project.EnableHeadersVisualStyles = false;
            InitStudentInfo();
            InitialCombo();
            // 获取当前登录账户角色
            string backRole = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
            string backmessage = string.Empty;
            // Only the first project's content is loaded when the form opens, if the list has one.
            if (dgv_project.Rows.Count > 0 && dgv_project.Rows[0].Cells[1].Value != null)
            {
                nProjectID = dgv_project.Rows[0].Cells[1].Value.ToString(); ;
                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,e_nProjectID));
                RefreshPanel(backmessage);
            }
               
            // The title shows row 0's name whenever rows exist, even when that row had no ID and
            // no content was loaded.
            if (dgv_project.Rows.Count > 0)
                labProjectName.Text = dgv_project.Rows[0].Cells[0].Value.ToString();
        }
        /// <summary>
        /// 
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch is set so each image fills its box. Images are looked up by name and
            // extension through ImageHelper.
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Return.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Last.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Next.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox15.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox14.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox13.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox12.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox11.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一个学期-原", "png");
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一个学期-原", "png");
            // The three rating stars start with the 星2 image, the same one refreshStar uses for a
            // star that is not earned.
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            // The six small stars in the legend get the 星3 image.
            pictureBox15.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox14.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox13.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox12.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox11.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox3.BackgroundImage = ImageHelper.GetImage("星3", "png");
            // Default image of the grid's picture column; InitialCombo also sets a picture on each
            // ProjectViewModel.
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }
        /// <summary>
        /// 
        /// 初始化查询
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                // The class label holds the grade in its first five characters (four digits and 级)
                // and the class after them. For example, "2017级3班" gives "2017级" and "3班". A
                // shorter text throws and ends in the catch below.
                string strGrade = lab_StuClass.Text.Substring(0, 5);
                string strClass = lab_StuClass.Text.Substring(5);
                string backmessage = string.Empty;
                string backmessage1 = string.Empty;
                string strTime = string.Empty;
                //状态链接服务，将本地数据加密发送至服务器
                string e_strTime = JiaJieMi.EncodeStr(strTime);
                // The query object carries the logged-in user, that user's role and the student's
                // login.
                ProjectAttributes_ChaXun projectAttribute = new ProjectAttributes_ChaXun();
                projectAttribute.UserLogIn = strUserLogin;
                projectAttribute.RoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                projectAttribute.studentName = stuUserLogin;
                string strAttribute1 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectAttribute);
                string e_attr = JiaJieMi.EncodeStr(strAttribute1);
                // -1 is sent as both the row limit and the page index; maxQueryNum is not used
                // here.
                int maxNum = -1;
                int pageIndex = -1;
                string e_maxQueryNum = JiaJieMi.EncodeStr(maxNum.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());
                backmessage1 = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,e_attr, e_maxQueryNum, e_pageIndex,"0"));
                // A reply containing "ERROR:" is shown from its seventh character on.
                if (backmessage1.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage1.Substring(6),"3");
                }
                else
                {
                   List<ProjectViewModel> projectList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backmessage1);
                   // InitFinishState must run here so that stateList holds this student's states
                   // before they are copied onto the project list.
                   InitFinishState();
                    foreach (ProjectViewModel start in stateList)
                    {
                        // Each state is copied onto the project with the same ProjectID. States
                        // with no matching project are dropped, and projects without a state keep
                        // the FinishState they arrived with.
                        if (projectList.Where(s => s.ProjectID == start.ProjectID).Count() > 0)
                        {
                            projectList.Where(s => s.ProjectID == start.ProjectID).FirstOrDefault().FinishState = start.FinishState;
                        }
                    }
                    List<teacherPermission> liTea = new List<teacherPermission>();
                    // Permissions for the student's grade whose Class text contains the class
                    // part. This is computed for every role but used only in the r003 branch.
                    liTea = PermissionList.Where(s => s.Grade == strGrade && s.Class.Contains(strClass)).ToList();
                    List<ProjectViewModel> listProject = new List<ProjectViewModel>();
                    // Role r003 sees only projects that appear in its permissions for this grade
                    // and class; every other role sees the whole list.
                    if (roleid == "r003")
                    {
                        foreach (ProjectViewModel pro in projectList)
                        {
                            if (liTea.Where(s => s.ProjectID == pro.ProjectID).Count()>0)
                            {
                                // The row picture follows FinishState: "已评价" and "未评价" each have
                                // their own image, and any other value, including null, gets
                                // "未录入".
                                if (pro.FinishState == "已评价")
                                {
                                    pro.picture = ImageHelper.GetImage("已评价", "png");
                                }
                                else if (pro.FinishState == "未评价")
                                {
                                    pro.picture = ImageHelper.GetImage("未评价", "png");
                                }
                                else {
                                    pro.picture = ImageHelper.GetImage("未录入", "png");
                                }
                                listProject.Add(pro);
                            }
                        }
                        // Binding the list creates the grid rows, and Load then reads row 0 for
                        // the first project.
                        dgv_project.DataSource = listProject;
                    }
                    else
                    {
                        foreach (ProjectViewModel pro in projectList)
                        {
                            if (pro.FinishState == "已评价")
                            {
                                pro.picture = ImageHelper.GetImage("已评价", "png");
                            }
                            else if (pro.FinishState == "未评价")
                            {
                                pro.picture = ImageHelper.GetImage("未评价", "png");
                            }
                            else
                            {
                                pro.picture = ImageHelper.GetImage("未录入", "png");
                            }
                        }
                        dgv_project.DataSource = projectList;
                    }
                }
            }
            catch (Exception e)
            {
                
                // A closed-channel message from the service is reported as a timeout; any other
                // failure is reported as a general initialization failure.
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试","2");
                }
                else  {
                    ShowTiShi("初始化失败,请切换页面重试","3");
                }
            }
        }
        /// <summary>
        /// 
        /// 初始化学生信息
        /// </summary>
        private void InitStudentInfo()
        {
            // Copies the caller's fields into the header labels, then derives the phase's
            // study-year list and entry year from them.
            lab_StuName.Text = stuName;
            lab_StuPhase.Text = stuPhaseName;
            lab_StuClass.Text = stuClass;
            lab_StudyYear.Text = stuStudyYear + "学年";
            lab_StuTerm.Text = stuTerm;
            // The name label sizes itself to its text and 39 is its designer width, so i is how
            // much wider the name became. The labels to its right shift by that amount: a name 60
            // pixels wide gives i = 21 and moves the phase label from 190 to 211.
            int i = lab_StuName.Size.Width - 39;
            lab_StuPhase.Location = new Point(lab_StuPhase.Location.X + i, 30);
            lab_StuClass.Location = new Point(lab_StuClass.Location.X + i, 30);
            lab_StudyYear.Location = new Point(lab_StudyYear.Location.X + i, 30);
            lab_StuTerm.Location = new Point(lab_StuTerm.Location.X + i, 30);
            OldPhase = lab_StuPhase.Text;//原本学生的学段
            string phase = lab_StuPhase.Text;//获取初始学段
            string term = lab_StudyYear.Text + " " + lab_StuTerm.Text;//获取初始学期
            // First five characters of the class text, for example "2017级".
            string strg = lab_StuClass.Text.Substring(0, 5);//获取学生所在年级
            //根据填报学段年级计算学年数组列表
            currentStudyYearList = studyYearByGrade(phase, strg);
            // count starts at the number of years in this phase; the term buttons add to it when
            // they leave 初中.
            count = currentStudyYearList.Count;
            // Trims the trailing 级, so "2017级" becomes 2017.
            strGradeNow = strg.TrimEnd('级').ToInt32();
        }
        private void InitFinishState()
        {
            //完成状态赋值
            //数据验证
            string strC = studentNo;
            string t = stuStudyYear + "学年 " + stuTerm;//如2012-2013学年 上学期
            // Asks for the finish state of each project for this student, judged by the logged-in
            // user, in the term the form was opened with, not the term the labels show later.
            string e_StudentUserLogin = JiaJieMi.EncodeStr(stuUserLogin);
            string e_JudgeUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_term = JiaJieMi.EncodeStr(t);
            string back = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectPingJiaState(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_StudentUserLogin, e_JudgeUserLogin, e_term));
            if (back.Contains("ERROR:"))
            {
                ShowTiShi(back.Substring("ERROR:".Length),"3");
            }
            else
            {
                // The list is replaced, and the first entry's RecordID becomes recordID. An empty
                // reply leaves recordID as it was.
                stateList.Clear();
                stateList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(back);
                if (stateList.Count != 0)
                {
                    recordID = stateList[0].RecordID;
                }
            }
        }

        /// <summary>
        /// 
        /// 刷新Pnl
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshPanel(string backmessage)
        {
            // backmessage is nProjectID's attribute list from ChaXun_RecordAttributes_All. An
            // error reply is shown and the panel is left unchanged.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length),"3");
                return;
            }
            // Order matters here: GetProjectFileInfo sets the limits passed to ShowFile,
            // RefreshData sets attrValueList and recordID, and refreshStar needs that recordID.
            GetProjectFileInfo();//获取项目附件信息
            RefreshData();
            //刷新星星
            refreshStar();
            // Counts the attachments the student has for this project. An error reply leaves the
            // count at 0, which builds the attachment box without a file list.
            int fileCount = 0;
            //获取项目的附件数量
            string backmessageFile = string.Empty;
            projectannex projectAnnex = new projectannex();
            projectAnnex.ProjectID = nProjectID;
            projectAnnex.UserLogin = stuUserLogin;
            // The term comes from the labels, so after a term change it follows the new year and
            // term rather than the caller's fields.
            projectAnnex.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            string strAttribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectAnnex);
            string e_strattribute2 = JiaJieMi.EncodeStr(strAttribute);
            backmessageFile = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattribute2));
            if (backmessageFile.Contains("ERROR:"))
            {
                ShowTiShi(backmessageFile.Substring("ERROR:".Length),"3");
            }
            else
            {
                // Only the number of entries is kept here; the full list is deserialized again for
                // ShowFile below.
                fileCount = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backmessageFile).Count();
            }
            // Removes the old fields and collapses the panel to 2 pixels so that pnlKong.Bottom
            // reflects only the controls added below.
            pnlKong.Controls.Clear();
            pnlKong.Height = 2;
            // Once IFScroll is set, it stays true for the rest of this build, so each later
            // control keeps the panel in scroll mode.
            bool IFScroll = false;
            #region 添加内容录入LABEL
            // Controls stack from y = 1 with a 1-pixel gap: each goes at Loction_Y, which then
            // grows by that control's height plus 1.
            int Loction_Y = 1;
            int W = pnlKong.Width;
            if (backmessage.Trim() != "")
            {
                //添加标题首行字段引入信息                          
                recordAttributessesList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);
                    // Header row that carries the two column captions.
                    LabelTwo lbl = new LabelTwo();
                    lbl.Name = "title";
                    lbl.Location = new Point(1, Loction_Y);
                    lbl.Width = W;
                    lbl.TiShi("内容标题", "录入内容");
                    pnlKong.Controls.Add(lbl);
                    Loction_Y = Loction_Y + lbl.Height + 1;
                    //判断属性的类型，添加一个或两个文本框
                    foreach (RecordAttributess item in recordAttributessesList)
                    {
                        // type is the length inside an nvarchar(n) value type; any other value
                        // type keeps 0. For "nvarchar(300)", Substring(9) drops "nvarchar(" and
                        // leaves "300)", and removing the last character gives 300.
                        Int32 type = 0;
                        if (item.AttributeValueType.Contains("nvarchar"))
                        {
                            string strNumber = item.AttributeValueType.Substring(9);
                            strNumber = strNumber.Substring(0, strNumber.Length - 1);
                            type = Convert.ToInt32(strNumber);
                        }
                        // Lengths 200 to 399 get a LabelMultiTxt tagged 200, 400 to 500 a
                        // LabelMultiTxtMore tagged 500, and 100 to 199 a LabelMultiTxtOne tagged
                        // 100. Anything else, such as 50, 600 or a non-nvarchar type, gets a
                        // LabelTxt tagged 0.
                        if (type >= 200 && type < 400)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxt contentTwo = new LabelMultiTxt();
                            contentTwo.Name = name;
                            contentTwo.Tag = 200;
                            contentTwo.Location = new Point(1, Loction_Y);
                            contentTwo.Width = W;
                            contentTwo.NoShow();
                            contentTwo.OnlyRead();
                            string strRecord_ValueContent = string.Empty;
                            // The value shown is the first recorded value with this AttributeID.
                            // With none, or an empty one, the field shows only its name with an
                            // empty hint, and RefreshContent is not called.
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    strRecord_ValueContent = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strRecord_ValueContent != "")
                            {
                                contentTwo.TiShi(item.AttributeName, item.TiShi, type);
                                contentTwo.RefreshContent(item.AttributeName, strRecord_ValueContent);
                            }
                            else
                            {
                                contentTwo.TiShi(item.AttributeName, "", type);
                            }
                            // Scroll mode starts when the panel already reaches past panel2 with a
                            // 10-pixel margin, or would do so once this control is added. With
                            // panel2 571 high, a panel bottom of 500 and a 100-pixel control, 510
                            // < 571 but 610 > 571, so scrolling turns on.
                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + contentTwo.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            // SetPanelScroll runs before the control is added, so any resize uses
                            // the layout built so far.
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(contentTwo);
                            Loction_Y = Loction_Y + contentTwo.Height + 1;
                        }
                        else if (type >= 400 && type <= 500)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtMore contentTwo = new LabelMultiTxtMore();
                            contentTwo.Name = name;
                            contentTwo.Tag = 500;
                            contentTwo.Location = new Point(1, Loction_Y);
                            contentTwo.Width = W;
                            contentTwo.NoShow();
                            contentTwo.OnlyRead();
                            string strRecord_ValueContent = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    strRecord_ValueContent = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strRecord_ValueContent != "")
                            {
                                contentTwo.TiShi(item.AttributeName, item.TiShi, type);
                                contentTwo.RefreshContent(item.AttributeName, strRecord_ValueContent);
                            }
                            else
                            {
                                contentTwo.TiShi(item.AttributeName, "", type);
                            }
                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + contentTwo.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(contentTwo);
                            Loction_Y = Loction_Y + contentTwo.Height + 1;
                     
                    }
                        else if (type >= 100 && type < 200)
                        {
                            string name = item.AttributeID.ToString();
                            LabelMultiTxtOne contentTwo = new LabelMultiTxtOne();
                            contentTwo.Name = name;
                            contentTwo.Tag = 100;
                            contentTwo.Location = new Point(1, Loction_Y);
                            contentTwo.Width = W;
                            contentTwo.NoShow();
                            contentTwo.OnlyRead();
                            string strRecord_ValueContent = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    strRecord_ValueContent = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strRecord_ValueContent != "")
                            {
                                contentTwo.TiShi(item.AttributeName, item.TiShi, type);
                                contentTwo.RefreshContent(item.AttributeName, strRecord_ValueContent);
                            }
                            else
                            {
                                contentTwo.TiShi(item.AttributeName, "", type);
                            }
                            // This range applies only the second half of the test the other
                            // branches use: the panel must still fit, and the new control must
                            // push it past panel2.
                            if (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + contentTwo.Height > panel2.Height)
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(contentTwo);
                            Loction_Y = Loction_Y + contentTwo.Height + 1;

                        }

                        else
                        {
                            //默认type为0的样式
                            string name = item.AttributeID.ToString();
                            // LabelTxt takes TiShi without a type argument and, unlike the other
                            // three kinds, gets no NoShow call.
                            LabelTxt contentTwo = new LabelTxt();
                            contentTwo.Name = name;
                            contentTwo.Tag = 0;
                            contentTwo.Location = new Point(1, Loction_Y);
                            contentTwo.Width = W;
                            contentTwo.OnlyRead();
                            string strRecord_ValueContent = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    strRecord_ValueContent = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strRecord_ValueContent != "")
                            {
                                contentTwo.TiShi(item.AttributeName, item.TiShi);
                                contentTwo.RefreshContent(item.AttributeName, strRecord_ValueContent);
                            }
                            else
                            {
                                contentTwo.TiShi(item.AttributeName, "");
                            }
                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + contentTwo.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(contentTwo);
                            Loction_Y = Loction_Y + contentTwo.Height + 1;
                        }
                    }
                    // The attachment box comes after the fields in both cases. Only with at least
                    // one attachment does it receive FuJianList, parsed from the same reply that
                    // was counted above.
                    if (fileCount > 0)//如果附件数量大于0时
                    {
                        ShowFile file = new ShowFile();
                        // The box reports its messages through this form's ShowTiShi.
                        file.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);//代理一个提示窗体对象
                        file.Location = new Point(1, Loction_Y);
                        file.Tag = "附件";
                        file.UserLogin = stuUserLogin;
                        file.nProjectID = nProjectID;
                        file.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                        file.FuJianList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backmessageFile); 
                        file.size1 = size1;
                        file.point1 = point1;
                        file.Width = W;
                        file.FunctionName = "按学生查询与导出";
                        // fileNum and fileSize are whatever GetProjectFileInfo left in place.
                        file.TiShi("上传附件", fileNum, fileSize,"按学生查询与导出", "");
                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + file.Height > panel2.Height))
                        {
                            IFScroll = true;
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(file);
                    }
                    else
                    {
                        ShowFile file = new ShowFile();
                        file.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);//代理一个提示窗体对象
                        file.Location = new Point(1, Loction_Y);
                        file.Tag = "附件";
                        file.UserLogin = stuUserLogin;
                        file.nProjectID = nProjectID;
                        file.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                        file.size1 = size1;
                        file.point1 = point1;
                        file.Width = W;
                        file.FunctionName = "按学生查询与导出";
                        file.TiShi("上传附件", fileNum, fileSize, "按学生查询与导出", "");
                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + file.Height > panel2.Height))
                        {
                            IFScroll = true;
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(file);
                    }
                // labZhanShi and labZhanShi1 become 1-pixel lines as wide as pnlKong, one just
                // above its top edge and one at its bottom edge.
                labZhanShi.Visible = true;
                labZhanShi.Height = 1;
                labZhanShi.Width = pnlKong.Width;
                labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
                labZhanShi1.Visible = true;
                labZhanShi1.Height = 1;
                labZhanShi1.Width = pnlKong.Width;
                labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                #endregion                
            }
            else
            {
                // A blank attribute reply leaves pnlKong cleared and shows this message.
                ShowTiShi("缺少数据","3");
            }
        }

        /// <summary>
        /// 设置内容面板滚动
        /// </summary>
        /// <param name="IFScroll"></param>
        private void SetPanelScroll(bool IFScroll)
        {
            // In scroll mode pnlKong stops growing and is fixed at panel2's height minus 50 (571 −
            // 50 = 521), anchored on all sides with only vertical scrolling. Otherwise it grows
            // with its content again and is anchored top-left.
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }
        }
        
        private void RefreshData()
        {
            //重新查询这个项目的内容信息
            ChaXun_RecordValueAttribute RecordValue = new ChaXun_RecordValueAttribute();
            // Loads the student's recorded values for nProjectID in the term the labels show, then
            // sets recordID from them.
            RecordValue.ProjectID = nProjectID;
            RecordValue.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            RecordValue.userlogin = stuUserLogin;
            // The phase label text maps to phase1, phase2 or phase3; any other text leaves PhaseID
            // unset.
            if (lab_StuPhase.Text == "小学")
            {
                RecordValue.PhaseID = "phase1";
            }
            else if (lab_StuPhase.Text == "初中")
            {
                RecordValue.PhaseID = "phase2";
            }
            else if (lab_StuPhase.Text == "高中")
            {
                RecordValue.PhaseID = "phase3";
            }
            string backmessage4 = string.Empty;
            string strAttribute4 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(RecordValue);
            string e_strattribute = JiaJieMi.EncodeStr(strAttribute4);
            backmessage4 = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac,e_strattribute));
            // On an error reply, attrValueList and recordID keep the previous project's values.
            if (backmessage4.Contains("ERROR:"))
            {
                ShowTiShi(backmessage4.Substring("ERROR:".Length),"3");
            }
            else
            {
                // An empty reply marks the record as "未上传" and clears recordID, so refreshStar
                // shows no stars. Otherwise the first value's RecordID is taken as the record for
                // the whole list.
                attrValueList.Clear();
                attrValueList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backmessage4);
                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                    recordID = "";
                }
                else
                {
                    recordID = attrValueList[0].RecordID;
                    currentRecord = "";
                }
            }
        }

        /// <summary>
        /// 
        /// 获取项目附件信息存储本地
        /// </summary>
        private void GetProjectFileInfo()
        {
            // Fetches nProjectID's attachment limits. A null reply object falls back to 3 files,
            // size 3, and the FileSetting entry in Global.Items or a built-in default. Error
            // replies and exceptions leave the previous values in place.
            try
            {
                   
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                  
                string backMsg = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_ProjectID));
                if (!backMsg.Contains("ERROR:"))
                {
                    filesetting file = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<filesetting>(backMsg);
                    if (file == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = file.FileCount;
                        fileSezeStr = file.FileLength;
                    }
                }
            }
            catch
            {
            }
        }
        #region 附件
        //获取附件路径
        public string getFuJianPath(string FileName,string strProjectID,string struserlogin,string strTerm,string ImagePath = "")
       {
            // Stores the project, login and term in the fields DaoChu_DoWork reads, then works
            // with the local path StartupPath\login\FileName and creates the login folder when it
            // is missing. With ImagePath set, it downloads from that path directly; otherwise it
            // first asks Create_ProjectAnnexWeed for the server name.
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;
            string fileName = FileName;
            string filepath = Application.StartupPath + "\\" + struserlogin;
            fileName = System.Windows.Forms.Application.StartupPath + "\\" +  struserlogin + "\\" + fileName;
            //检查本地文件夹中此用户的文件夹是否存在，不存在，则新建此用户的文件夹          
            if (!Directory.Exists(filepath))
            {
                 Directory.CreateDirectory(filepath);
            }
            try
            {
                // The local path is returned as soon as the download is started. Download errors
                // show up later in errorStr_FUJianDownload, not in this result.
                if (!ImagePath.IsNullOrEmpty())  // 若传入的地址不为空
                {
                    // 开启线程  去下载附件
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件";
                    processOperator.BackgroundWork = FUJianDownload_DoWork;
                    processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileOperation = new FileViewModel();
                    FileInfo fi = new FileInfo(FileName);
                    fileOperation.FileName = ImagePath;
                    fileOperation.FileLocalPath = fileName;
                    processOperator.Start(fileOperation);

                    return fileName;
                }
                else
                {
                    projectannex projectAnnex = new projectannex();
                    projectAnnex.ProjectID = nProjectID;
                    projectAnnex.UserLogin = userlogin;
                    projectAnnex.FileName = FileName;
                    projectAnnex.Term = currentTerm;
                    string strProjectAnnex = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectAnnex);
                    string e_strattribute = JiaJieMi.EncodeStr(strProjectAnnex);
                    string back = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattribute));

                    // Any non-empty reply that lacks "ERROR" is taken as the server file name to
                    // download.
                    if (back.Length > 0 && !back.Contains("ERROR"))
                    {
                        try
                        {

                            // 开启线程  去下载附件
                            ProcessOperator processOperator = new ProcessOperator();
                            processOperator.MessageInfo = "正在下载附件";
                            processOperator.BackgroundWork = FUJianDownload_DoWork;
                            processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileOperation = new FileViewModel();
                            FileInfo fi = new FileInfo(FileName);
                            fileOperation.FileName = back;
                            fileOperation.FileLocalPath = fileName;
                            processOperator.Start(fileOperation);
                            return fileName;
                        }
                        catch (Exception ex)
                        {
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        // A failed reply deletes any local copy of the file. A reply containing
                        // "网络异常" returns its text after the six-character "ERROR:" prefix; every
                        // other failure returns "ERROR:附件下载失败".
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        if (back.Contains("网络异常"))
                        {
                            return back.Substring("ERROR:".Length);
                        }
                    }
                    return "ERROR:附件下载失败";
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return "ERROR:附件下载失败";
            }

        }
        
        /// <summary>
        /// 下载附件委托
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 下载附件委托事件
        /// </summary>
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// 下载附件DoWork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // The event is cleared before subscribing, so exactly one FileUpAndDown handler
            // receives the file. The work runs only when no FileUpAndDown is active, and a call
            // made while one is active does nothing. The form is shown and closed right after the
            // handler returns.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent2;
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// 下载附件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Neither outcome shows a message. An "ERROR:" text is stored in
            // errorStr_FUJianDownload without its prefix; a clean run clears it, and a failed run
            // without error text leaves it unchanged.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                    return;
                }
                errorStr_FUJianDownload = "";
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }

        /// <summary>
        /// 分块上传附件委托
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 分块上传附件委托
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// 上传附件DoWork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            // Uses the same single-transfer guard as the download, but here the FileUpAndDown form
            // is shown before the upload handler runs.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += frmFileUpAndDown.UploadEvent;
                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// 上传附件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // A finished upload that carries an error is reported. A finished block upload starts
            // a second background step that registers the file on the server.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[(int)EFileStateType.End])
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length),"3");
                        return;
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[(int)EFileStateType.Block])  // 分块上传完毕
                {
                    // 初始化 进度条
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在保存附件。。。。";
                    processOperator.BackgroundWork = UploadSave_DoWork;
                    processOperator.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    processOperator.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi( "附件上传失败","3");
            }
        }

        /// <summary>
        /// 上传更新附件信息Dowork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            //项目附件属性赋值
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;
            // Only the file name, server path and extension are refreshed on the shared
            // AttributevalueAdd before it is sent.
            try
            {
                string strAttribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(strAttribute);
                string back = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign,e_strUserLogin,e_strPassword,e_strClientVer,e_strMac, e_strattribute));
                if (back.Contains("ERROR:"))
                {
                    ShowTiShi(back.Substring("ERROR:".Length),"3");
                }
                else
                {
                    // Forwards the server's reply to each open Main form through FormReturnEvent,
                    // which is cleared first so that only Main's handler runs. This happens only
                    // when the upload state is Block or End.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is Main)
                        {
                            if (fileViewModel.FileState == Global.ARRAY_FILESTATE[(int)EFileStateType.Block] || fileViewModel.FileState == Global.ARRAY_FILESTATE[(int)EFileStateType.End])
                            {
                                FormReturnEvent = null;
                                FormReturnEvent += ((Main)form).ReturnResultEvent;
                                FormReturnEvent(back);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A closed-channel message is reported as a timeout, and anything else as a failed
                // save.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试","2");
                }
                else
                {
                    ShowTiShi("附件保存失败","3");
                }
            }
        }
        /// <summary>
        /// 上传更新附件信息WorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Counts a saved attachment in annexCount. Errors prefixed "ERROR:XinXi" are shown
            // without that prefix; other "ERROR:" results are dropped silently and not counted.
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length),"3");
                    }
                    return;
                }
                annexCount++;
            }
            else
            {
                ShowTiShi("附件保存失败","3");
            }
        }
        /// <summary>
        /// 从附件服务器下载文件到本地DoWork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Requests the server location of one attachment using the nProjectID, userlogin and
            // currentTerm that getFuJianPath last stored, then hands the reply to the first open
            // Main form.
            projectannex projectAnnex = new projectannex();
            projectAnnex.ProjectID = nProjectID;
            projectAnnex.UserLogin = userlogin;
            projectAnnex.FileName = fileViewModel.FileName;
            projectAnnex.Term = currentTerm;
            string strProjectAnnex = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectAnnex);
            string e_strattribute = JiaJieMi.EncodeStr(strProjectAnnex);
            string back = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,e_strattribute));
            foreach (Form form in Application.OpenForms)
            {
                if (form is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)form).ReturnResultEvent;
                    FormReturnEvent(back);
                    break;
                }
            }
        }
        /// <summary>
        /// 从附件服务器下载文件到本地RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length),"3");
                }
                else
                {
                    //检查本地文件夹中此用户的文件夹是否存在，不存在，则新建此用户的文件夹
                    string strpath = System.Windows.Forms.Application.StartupPath + "\\" + userlogin;
                    if (!Directory.Exists(strpath))
                    {
                        Directory.CreateDirectory(strpath);
                    }
                    //获取附件服务器下载信息
                    string[] strspathS = e.ResultInfo.Split(new char[] { '-' });
                    // 初始化 进度条
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件。。。。";
                    processOperator.BackgroundWork = Download_DoWork;
                    processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileOperation = new FileViewModel();
                    fileOperation.FileLocalPath = strpath + "\\";
                    // The reply is split on '-': element 0 becomes the server path, and elements 1
                    // and 2 are joined to form the file name, so "a-b-c" gives path "a" and name
                    // "bc". The reply needs at least three parts.
                    fileOperation.FileServerPath = strspathS[0];
                    fileOperation.FileName = strspathS[1] + strspathS[2];
                    processOperator.Start(fileOperation);
                }
            }
            else
            {
                // A background exception is reported from FileViewModel.ErrorInfo, taken after its
                // "ERROR:" prefix.
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length),"3");
            }
        }
        /// <summary>
        /// 下载附件委托
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 下载附件委托事件
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// 下载附件DoWork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // Same single-transfer guard as FUJianDownload_DoWork, but the file goes to
            // FileUpAndDown.DownloadEvent.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += frmFileUpAndDown.DownloadEvent;
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// 下载附件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Errors are shown without their "ERROR:" prefix, and success is announced only when
            // path is non-empty.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else { if (path != "")
                    ShowTiShi("文件下载成功","1");
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }
        #endregion
        /// <summary>
        /// 
        /// 项目点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This first refreshStar uses the recordID and nProjectID still held from the previous
            // project; RefreshPanel repaints the stars after it reloads them.
            refreshStar();
            string backmessage = string.Empty;
            // A row without an ID changes only the title label, and the panel keeps the previous
            // project's content.
            if (dgv_project.Rows[e.RowIndex].Cells[1].Value != null)
            {
                nProjectID =  dgv_project.Rows[e.RowIndex].Cells[1].Value.ToString() ;
                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                RefreshPanel(backmessage);
            }
            labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();
        }
        /// <summary>
        /// 
        /// 解决系统渲染绘制问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds one extended window-style bit to the parameters the base Form builds and
                // leaves the rest unchanged.
                CreateParams createparams = base.CreateParams;
                createparams.ExStyle |= 0x02000000;
                return createparams;
            }
        }
        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="content"></param>
        private void ShowTiShi(string content, string tishi="2")
        {
            // The title passed on is "项目评价|" followed by tishi; callers here pass "1", "2" or "3",
            // and "2" is the default. GetLocationEvent and GetSizeEvent are invoked directly, so
            // the host must have subscribed to both.
            MessageHelper.BoxShow("项目评价|" + tishi, content,GetLocationEvent(),GetSizeEvent(), this,false);
        }
        /// <summary>
        /// 
        /// 记录星星
        /// </summary>
        /// <param name="star"></param>
        public void RecordStar(string star)
        {
            // Stores the value in currentStar and leaves the star images as they are.
            currentStar = star;
        }
        /// <summary>
        /// 
        /// 刷新星星
        /// </summary>
        public void refreshStar()
        {
            // With no record, the three stars show as unearned without a server call. Otherwise
            // the server's answer for this judge, role, project and record sets how many stars get
            // 星1: "一星" one, "二星" two, "三星" three, "无星" none. Any other answer leaves the images
            // unchanged.
            if (recordID == "")
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            }
            else
            {
                //查询项目记录的星星数
                result starresult = new result();
                starresult.Judger = strUserLogin;
                starresult.ProjectID = nProjectID;
                starresult.RecordID = recordID; 
                starresult.JudgerRoleID = roleid;
                string star = string.Empty;
                string strresult = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(starresult);
                string e_strattribute_ChaXun = JiaJieMi.EncodeStr(strresult);
                star = ServicesAPI.Connect(proxy => proxy.ChaXun_Star_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac,e_strattribute_ChaXun));
                if (star.Contains("ERROR:"))
                {
                    // Network errors are shown with the server's own text; other errors get a
                    // generic retry message.
                    if (star.Contains("网络异常"))
                    {
                         ShowTiShi(star.Substring("ERROR:".Length),"2");
                    }
                    else
                    {
                        ShowTiShi("数据加载失败，请切换项目后重试","2");
                    }
                   
                }
                else
                {
                    if (star == "一星")
                    {
                        pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                        pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    }
                    else if (star == "二星")
                    {
                        pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                        pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                        pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    }
                    else if (star == "三星")
                    {
                        pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                        pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                        pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    }
                    else if (star == "无星")
                    {
                        pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                        pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    }
                }
            }            
        }
        /// <summary>
        /// 关闭窗体按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Return_Click(object sender, EventArgs e)
        {
            // CloseFormEvent has no null check, so the host must subscribe before this button is
            // clicked.
            CloseFormEvent();
            this.Close();
        }
        
        /// <summary>
        /// 
        /// 学生列表悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Return_MouseEnter(object sender, EventArgs e)
        {
            // Each button's enter and leave handlers swap between its 悬停点击 and 原 images; leaving
            // restores the image InitImage set.
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-悬停点击", "png");
        }

        /// <summary>
        /// 
        /// 学生悬停取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Return_MouseLeave(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
        }
        /// <summary>
        /// 
        /// 上一个学期悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Last_MouseEnter(object sender, EventArgs e)
        {
            // Same hover swap for the previous-term button.
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一个学期-悬停点击", "png");
        }
        /// <summary>
        /// 
        /// 上一个学期悬停取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Last_MouseLeave(object sender, EventArgs e)
        {
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一个学期-原", "png");
        }
        /// <summary>
        /// 
        /// 下一个学期悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Next_MouseEnter(object sender, EventArgs e)
        {
            // Same hover swap for the next-term button.
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一个学期-悬停点击", "png");
        }
        /// <summary>
        /// 
        /// 下一个学期悬停取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一个学期-原", "png");
        }
        /// <summary>
        /// 
        /// 上一个学期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Last_Click(object sender, EventArgs e)

        {
            //年级列表控件year
            string strGrade=lab_StuClass.Text.Substring(0, 5);
            //默认加载年级对应的学年列表
            string first = currentStudyYearList.First();
            // Moves back one term. The bounds are the first entry's start year (fnum) and the last
            // entry's end year (snum1). Both the list and the year label use the "yyyy-yyyy学年"
            // form, so characters 0–3 and 5–8 hold the two years.
            string last = currentStudyYearList.Last();
            int fnum = first.Substring(0, 4).ToInt32();
            int snum = first.Substring(5, 4).ToInt32();
            int fnum1 = last.Substring(0, 4).ToInt32();
            int snum1 = last.Substring(5, 4).ToInt32();

            //当前学年
            int curStartYearnum = lab_StudyYear.Text.Substring(0, 4).ToInt32();
            int curEndYearnum = lab_StudyYear.Text.Substring(5, 4).ToInt32();
            // From "下学期" the year stays and only the term flips to "上学期"; from "上学期" the year must
            // step back.
            if (lab_StuTerm.Text == "下学期")
            {
                //如果当前学期为下学期
                lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                string backmessage = string.Empty;
                // The project loaded is the selected row.
                if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                {
                    // Each term change reloads the selected row's project for the new label values
                    // and sets the title from that row.
                    nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                    RefreshPanel(backmessage);
                }
                labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
            }
            else
            {
                    // Steps back a year while the result stays inside the list. With years
                    // 2015-2016 to 2017-2018 (fnum 2015, snum1 2018), the test passes from
                    // 2016-2017 上学期 and the label becomes 2015-2016 下学期. From 2015-2016 上学期, 2014
                    // < 2015 fails and the phase changes instead.
                    if (curStartYearnum - 1 >= fnum && curStartYearnum - 1 < snum1 && curEndYearnum - 1 > fnum && curEndYearnum - 1 <= snum1)
                       {
                        lab_StudyYear.Text = (curStartYearnum - 1) + "-" + (curEndYearnum - 1) + "学年";
                        lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                        string backmessage = string.Empty;
                        if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                            RefreshPanel(backmessage);
                        }
                        labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                           }
                        else
                        {
                        // Leaving 高中 goes to 初中 three grade years earlier and lands on the last
                        // year of that list with term 下学期. Leaving 初中 goes to 小学 six years earlier
                        // in the same way. In 小学 there is no earlier phase, so only a message is
                        // shown.
                        if (lab_StuPhase.Text == "高中")
                        {
                            lab_StuPhase.Text = "初中";
                            // With strGradeNow 2017, g is "2014级" and strGradeNow becomes 2014.
                            string g = (strGradeNow - 3).ToString() + "级";
                            strGradeNow = g.TrimEnd('级').ToInt32();
                            currentStudyYearList.Clear();
                            currentStudyYearList = studyYearByGrade("初中", g);
                            string firstReal = currentStudyYearList.Last();
                            lab_StudyYear.Text = firstReal;
                            lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                            string backmessage = string.Empty;
                            if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                            {
                                nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                                RefreshPanel(backmessage);
                            }
                            labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                        }
                        else if (lab_StuPhase.Text == "初中")
                        {
                            lab_StuPhase.Text = "小学";
                            // count grows by the size of the list being left; it changes only when
                            // leaving 初中.
                            count = count + currentStudyYearList.Count;
                            string g = (strGradeNow - 6).ToString() + "级";
                            strGradeNow = g.TrimEnd('级').ToInt32();
                            currentStudyYearList.Clear();
                            currentStudyYearList = studyYearByGrade("小学", g);
                            string firstReal = currentStudyYearList.Last();
                            lab_StudyYear.Text = firstReal;
                            lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                            string backmessage = string.Empty;
                            if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                            {
                                nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                                RefreshPanel(backmessage);
                            }
                            labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                        }
                        else if (lab_StuPhase.Text == "小学")
                        {
                            ShowTiShi("已经到达最后，请点击下一个学期进行查看","2");
                        }
                    }
            }
        }
        /// <summary>
        /// 
        /// 下一个学期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // Moves forward one term. The server's current year limits phase changes: a new phase
            // is entered only when its entry year is not after that year.
            DateTime backmessage1 = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();//获取服务器时间
            int currentnum = backmessage1.Year;
            //年级列表控件year
            string strGrade=lab_StuClass.Text.Substring(0, 5);
            //默认加载年级对应的学年列表
            string first = currentStudyYearList.First();
            string last = currentStudyYearList.Last();
            int fnum = first.Substring(0, 4).ToInt32();
            int snum = first.Substring(5, 4).ToInt32();
            int fnum1 = last.Substring(0, 4).ToInt32();
            int snum1 = last.Substring(5, 4).ToInt32();

            //当前学年
            int curStartYearnum = lab_StudyYear.Text.Substring(0, 4).ToInt32();
            int curEndYearnum = lab_StudyYear.Text.Substring(5, 4).ToInt32();
            // From "上学期" only the term flips to "下学期"; from "下学期" the year must step forward.
            if (lab_StuTerm.Text == "上学期")
            {
                //如果当前学期为上学期
                lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                string backmessage = string.Empty;
                if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                {
                    nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                    RefreshPanel(backmessage);
                }
                labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
            }
            else
            {
                    // Steps forward while the next year stays inside the list. With fnum 2015 and
                    // snum1 2018, from 2016-2017 下学期 the next start 2017 < 2018 passes and gives
                    // 2017-2018 上学期. From 2017-2018 下学期, 2018 < 2018 fails and the phase is
                    // checked instead.
                    if (curStartYearnum + 1 >= fnum && curStartYearnum + 1 < snum1 && curEndYearnum + 1 > fnum && curEndYearnum + 1 <= snum1)
                       {
                        lab_StudyYear.Text = (curStartYearnum + 1) + "-" + (curEndYearnum + 1) + "学年";
                        lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                        string backmessage = string.Empty;
                        if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                        {
                            nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                            backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                            RefreshPanel(backmessage);
                        }
                        labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                           }
                        else
                        {
                        if (lab_StuPhase.Text == "小学")
                        {
                            // With strGradeNow 2011 and server year 2016, 2017 > 2016 stops here.
                            // With server year 2017, the form moves to 初中 with entry year 2017,
                            // the first year of that list and term 上学期.
                            if ((strGradeNow + 6) > currentnum)
                            {
                                ShowTiShi("已经到达最后，请点击上一个学期进行查看", "2");
                                return;
                            }
                            lab_StuPhase.Text = "初中";
                            //一个年级号对应的年级列表
                            string g = (strGradeNow + 6).ToString() + "级";                            
                            strGradeNow = g.TrimEnd('级').ToInt32();
                            
                            currentStudyYearList.Clear();
                            currentStudyYearList = studyYearByGrade("初中", g);
                            string first1 = currentStudyYearList.First();
                            lab_StudyYear.Text = first1;
                            lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                            string backmessage = string.Empty;
                            if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                            {
                                nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                                RefreshPanel(backmessage);
                            }
                            labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                        }
                        else if (lab_StuPhase.Text == "初中")
                        {
                            // 初中 moves to 高中 three years on, under the same check against the
                            // server year; 高中 has no later phase.
                            if ((strGradeNow + 3) > currentnum)
                            {
                                ShowTiShi("已经到达最后，请点击上一个学期进行查看", "2");
                                return;
                            }
                            string g = (strGradeNow + 3).ToString() + "级";
                            lab_StuPhase.Text = "高中";
                            count = count + currentStudyYearList.Count;
                            strGradeNow = g.TrimEnd('级').ToInt32();
                            currentStudyYearList.Clear();
                            currentStudyYearList = studyYearByGrade("高中", g);
                            string first1 = currentStudyYearList.First();
                            lab_StudyYear.Text = first1;
                            lab_StuTerm.Text = lab_StuTerm.Text == "上学期" ? "下学期" : "上学期";
                            string backmessage = string.Empty;
                            if (dgv_project.SelectedRows.Count > 0 && dgv_project.SelectedRows[0].Cells[1].Value != null)
                            {
                                nProjectID = dgv_project.SelectedRows[0].Cells[1].Value.ToString();
                                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                                backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                                RefreshPanel(backmessage);
                            }
                            labProjectName.Text = dgv_project.SelectedRows[0].Cells[0].Value.ToString();
                        }
                        else if (lab_StuPhase.Text == "高中")
                        {
                            ShowTiShi("已经到达最后，请点击上一个学期进行查看","2");
                        }
                    }
            }
        }
        /// <summary>
        /// 
        /// 计算学年
        /// </summary>
        /// <param name="strphase">学段</param>
        /// <param name="strGrade">年级</param>
        /// <returns></returns>
        private List<string> studyYearByGrade(string strphase, string strGrade)
        {
            // Builds the "start-end学年" strings of a phase from its entry year: up to 6 for 小学 and
            // 3 for 初中 or 高中, stopping at the school year the server date falls in. Before month 9
            // the list stops once it has added a year that ends in the current year. From month 9
            // on it also includes the year that starts now. The result is also kept in
            // StudyYearList.
            StudyYearList = new List<string>();
            int startnum = 0;
            int endnum = 0;
            //获取年级
            int gradenum = strGrade.TrimEnd('级').ToInt32();
            // The year and month come from the service's time, not the local clock.
            DateTime backmessage = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();//获取服务器时间
            int currentnum = backmessage.Year;
            int monthnum = backmessage.Month;
            //计算小学
            if (strphase == "小学")
            {
                // Example for 初中 entered in 2015: in month 5 of 2017 the loop adds 2015-2016 and
                // 2016-2017, then stops because endnum equals 2017; in month 10 it also adds
                // 2017-2018. An entry year equal to the current year gives that single year, and a
                // later entry year or an unknown phase gives an empty list.
                if (gradenum < currentnum)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (monthnum < 9)
                        {
                            if (endnum == currentnum)
                                break;
                            startnum = gradenum + i;
                            endnum = gradenum + i + 1;
                            string item = startnum + "-" + endnum + "学年";
                            StudyYearList.Add(item);
                        }
                        else
                        {
                            if (endnum == currentnum + 1)
                                break;
                            startnum = gradenum + i;
                            endnum = gradenum + i + 1;
                            string item = startnum + "-" + endnum + "学年";
                            StudyYearList.Add(item);
                        }
                    }
                }
                else if (gradenum == currentnum)
                {
                    startnum = gradenum;
                    endnum = gradenum + 1;
                    string item = startnum + "-" + endnum + "学年";
                    StudyYearList.Add(item);
                }
            }
            //计算初高中
            else if (strphase == "初中" || strphase == "高中")
            {
                if (gradenum < currentnum)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (monthnum < 9)
                        {
                            if (endnum == currentnum)
                                break;
                            startnum = gradenum + i;
                            endnum = gradenum + i + 1;
                            string item = startnum + "-" + endnum + "学年";
                            StudyYearList.Add(item);
                        }
                        else
                        {
                            if (endnum == currentnum + 1)
                                break;
                            startnum = gradenum + i;
                            endnum = gradenum + i + 1;
                            string item = startnum + "-" + endnum + "学年";
                            StudyYearList.Add(item);
                        }
                    }
                }
                else if (gradenum == currentnum)
                {
                    startnum = gradenum;
                    endnum = gradenum + 1;
                    string item = startnum + "-" + endnum + "学年";
                    StudyYearList.Add(item);
                }
            }
            // Each call builds a new list, so callers that clear the previous list before calling
            // do not touch the result.
            return StudyYearList;
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
        private void StudentChaXunAndOutput_XiangQing_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                
            }
            catch
            {
            }
        }
    }
}
