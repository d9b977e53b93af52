/*
 * Shows one student's submitted project entries read-only and lets the current user give that
 * project a 0–3 star rating. On load, the credentials from Global.Items are encoded into static
 * fields, and those fields are sent with every service call. The header labels are then filled,
 * and for role "r008" a server check must first return "OK". The attribute list, the recorded
 * values, the star state and the attachment list are fetched next, and RefreshPanel builds one
 * read-only control per attribute inside pnlKong. A star click saves the rating through
 * XinJian_Result and, when auto-next is ticked, closes the form and raises NextStudentEvent so the
 * host can open the next student. Attachment transfers go through ProcessOperator workers, and
 * only one FileUpAndDown window exists at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using System.ServiceModel;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    public partial class TeacherEvaluation_PingJia : Form
    {
        /// <summary>
        /// Each time it is used, it is reset and pointed at the open Main form's ReturnResultEvent,
        /// so the server reply is forwarded to at most one handler per use.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        /// <summary>
        /// ShowTiShi calls GetLocationEvent and GetSizeEvent directly, and RefreshPanel forwards
        /// them to ShowFile, so the host must subscribe to both before the form loads. Invoking an
        /// unsubscribed event throws NullReferenceException.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;//得到窗体的位置
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;//得到窗体的大小
        public delegate void CloseFormDelegate();
        public event CloseFormDelegate CloseFormEvent;

        /// <summary>
        /// Raised after Close() by the next-student button, and by a successful star click while
        /// auto-next is ticked. The host is expected to open the next student.
        /// </summary>
        public delegate void NextStudentDelegate();
        public event NextStudentDelegate NextStudentEvent;

        /// <summary>
        /// Reports whether the host should keep advancing on its own. False is sent for the return
        /// and next buttons and for a failed save; after a successful save the checkbox state is
        /// sent.
        /// </summary>
        public delegate void AutoNextStudentDelegate(bool ifcheckok);
        public event AutoNextStudentDelegate AutoNextStudentEvent;
        /// <summary>
        /// Set by the host before showing the form. AddRecord_Load copies it into chk_Next, so the
        /// auto-next choice carries over from one student form to the next.
        /// </summary>
        public bool IFChecked = false;

        #region
        FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();
        List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();

        #endregion

        #region CCC
        /// <summary>
        /// These encoded credentials are static, so every instance shares them, and each load
        /// overwrites them. AddRecord_Load must run before any service call in this class, because
        /// those calls send these values.
        /// </summary>
        public static string e_strSign = string.Empty;             //用于加密的签名
        public static string e_strUserLogin = string.Empty;        //加密后的用户登录名
        public static string e_strPassword = string.Empty;         //加密后的密码
        public static string e_strClientVer = string.Empty;        //加密后的客户版本
        public static string e_strMac = string.Empty;              //加密后的MAC
        #endregion

        #region
        public bool IFCheck = false;
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// A single instance is shared by every UploadSave_DoWork call. Its file fields are
        /// overwritten on each save before it is serialized.
        /// </summary>
        AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();
        List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        List<string> FileNameList = new List<string>();
        RecordValue recordValue = new RecordValue();//录入项内容
        string userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";//登陆ID
        /// <summary>
        /// Incremented only when UploadSave_WorkerCompleted sees a result with no "ERROR:" text.
        /// </summary>
        int annexCount = 0;//保存附件的次数
        /// <summary>
        /// Starts at "-1" and is set to stuProjectID during load. getFuJianPath overwrites it with
        /// its own argument, and the reload after a return-to-entry uses whatever value it holds at
        /// that point.
        /// </summary>
        string nProjectID = "-1";//项目ID
        string path = "";
        //Btn            
        readonly string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        readonly string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        readonly string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        readonly string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 when Global.Items has no "MaxQueryNum" key.
        /// </summary>
        readonly int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        public string studentNo = string.Empty;//学生学号

        List<ProjectViewModel> stateList = new List<ProjectViewModel>();//项目状态集合
        string strStuUserLogin = string.Empty;//当前登陆者数据
        List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        string currentTerm = string.Empty;
        /// <summary>
        /// Holds "一星", "二星", "三星" or "无星" once refreshStar or a star click sets it, and is empty
        /// before that. pic_Star1_Click compares against it to choose between toggling off and
        /// setting one star.
        /// </summary>
        string currentStar = string.Empty;//当前的星级。
        /// <summary>
        /// Set to "未上传" by RefreshData when the student has no stored values, and to empty
        /// otherwise. Star clicks and the return-to-entry button refuse to act while it holds
        /// "未上传".
        /// </summary>
        string currentRecord = string.Empty;//当前的录入状态。
        /// <summary>
        /// Set by the host after construction and before the form is shown. AddRecord_Load,
        /// InitStudentInfo and the service queries read these values, so setting them after Load
        /// has no effect on the screen.
        /// </summary>
        public string stuProjectName = string.Empty;
        public string stuProjectID = string.Empty;
        public string stuName = string.Empty;
        public string stuPhaseName = string.Empty;
        public string stuClass = string.Empty;
        public string stuStudyYear = string.Empty;
        public string stuTerm = string.Empty;
        public string stuUserLogin = string.Empty;
        public string stuRecordID = string.Empty;

        /// <summary>
        /// Attachment limits that GetProjectFileInfo fills and RefreshPanel passes to
        /// ShowFile.TiShi. fileSize changes only when the server reply deserializes to null;
        /// otherwise it keeps its previous value, which starts at 0.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0.00;
        string fileSezeStr = "";
        /// <summary>
        /// The non-null check in each DoWork method lets only one FileUpAndDown window exist at a
        /// time. The field is set back to null after the window is closed.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        #endregion

        #region 构造
        /// <summary>
        /// Only builds the controls. All data loading waits for the Load event, so the public stu*
        /// fields can still be set between construction and Show.
        /// </summary>
        public TeacherEvaluation_PingJia()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// Bound to the form's Load event in the designer. The order of steps matters: credentials
        /// are encoded first because every service call sends them, and the labels are filled
        /// before RefreshPanel because it builds the term string from their text.
        /// </summary>
        private void AddRecord_Load(object sender, EventArgs e)
        {
            chk_Next.Checked = IFChecked;//默认渲染自动下一条勾选状态
            // The sign is computed from the four plain values and then encoded. Each plain value
            // is also encoded on its own into the shared static fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Images are assigned before any service call, so the stars start unselected even if
            // the rating query fails.
            InitImage();

            // This is a static, process-wide switch. It turns off cross-thread checks for every
            // control, not just this form's, so callbacks from background workers can touch
            // controls without InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Writes the header texts and then reflows them. RefreshPanel and RefreshData later
            // read lab_StudyYear.Text and lab_StuTerm.Text to build the term sent to the server.
            InitStudentInfo();


            // An empty string is used when no role is stored, which matches neither branch below.
            string roleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
            string backMessage = string.Empty;

            // Copies the host-supplied project id into nProjectID, which the attribute and
            // file-setting queries then encode.
            nProjectID = stuProjectID;
            labProjectName.Text = stuProjectName;

            // Only role "r003" sees the return-to-entry button; the designer leaves it hidden.
            if (roleID == "r003")
            {
                btn_BackToLuRu.Visible = true;

            }

            // For role "r008", the header text changes and the server must confirm the record
            // before anything else loads. Any other role skips this check.
            if (roleID == "r008")//社会评价只有被教师评价过才能进入评价界面
            {
                label5.Text = "社会评价";
                StuEvaluationResult_Check StuEvaluationResult_CheckINS = new StuEvaluationResult_Check();
                StuEvaluationResult_CheckINS.RecordID = stuRecordID;
                StuEvaluationResult_CheckINS.ProjectID = nProjectID;
                // The check payload is serialized to JSON and then encoded, the same two steps
                // every request object in this class goes through.
                string strStuEvaluationResult_CheckINS = JsonSerializer.DataContractJsonSerialize<StuEvaluationResult_Check>(StuEvaluationResult_CheckINS);
                string e_strStuEvaluationResult_CheckINS = JiaJieMi.EncodeStr(strStuEvaluationResult_CheckINS);
                backMessage = ServicesAPI.Connect(proxy => proxy.Check_StuRecordJudge(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strStuEvaluationResult_CheckINS));
                // A reply containing "网络异常" is shown without its 6-character "ERROR:" prefix.
                // Every other error gets a generic message.
                if (backMessage.Contains("ERROR:"))
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("信息加载失败，请稍后再试", "3");
                    }
                    // Both failure paths hide the content area and divider lines and disable the
                    // three stars, then return before the attribute query, so nothing can be
                    // rated.
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    pic_Star1.Enabled = false;
                    pic_Star2.Enabled = false;
                    pic_Star3.Enabled = false;
                    return;
                }
                else if (backMessage != "OK")
                {
                    // Any reply other than exactly "OK" that does not contain "ERROR:" ends up
                    // here.
                    ShowTiShi("该项目未经当前学生的教师评价,不能进行评价", "3");
                    pnlKong.Visible = false;
                    labZhanShi.Visible = false;
                    labZhanShi1.Visible = false;
                    pic_Star1.Enabled = false;
                    pic_Star2.Enabled = false;
                    pic_Star3.Enabled = false;
                    return;
                }
            }

            // The attribute definitions for the project are requested here, and RefreshPanel
            // handles the raw reply, including any "ERROR:" text.
            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
            RefreshPanel(backMessage);


        }
        #endregion

        /// <summary>
        /// Each use clears the event and re-subscribes it to the new FileUpAndDown window's
        /// UploadEvent, so only that window receives the file.
        /// </summary>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// Runs only when no transfer window exists. It creates the window, shows it, raises the
        /// event, then closes the window and clears the field so the next transfer can open a new
        /// one.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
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
        /// When there is no exception, the file state decides what happens next. State index 3
        /// shows the text after "ERROR:" if there is any, and state index 2 starts a second worker
        /// that saves the attachment record. Any other state does nothing.
        /// </summary>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    // The save runs as a separate ProcessOperator job, so the record is written
                    // only after the upload reports state index 2.
                    ProcessOperator UploadSave = new ProcessOperator();//新建方法，模拟触发UploadComplete事件
                    UploadSave.MessageInfo = "正在保存附件。。。。";
                    UploadSave.BackgroundWork = UploadSave_DoWork;
                    UploadSave.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    UploadSave.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }

        }
        /// <summary>
        /// Copies the uploaded file's name, server path and extension into the shared
        /// AttributevalueAdd. It sends that object to XinJian_ProjectFile and, on success, passes
        /// the reply to the Main form.
        /// </summary>
        private void UploadSave_DoWork(FileViewModel fileViewModel)//模拟
        {
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;

            #region 加载数据
            try
            {
                // Serialization happens after the three fields are set, so the request always
                // carries the current file's details.
                string strAttributevalueAdd = JsonSerializer.DataContractJsonSerialize<AttributevalueAdd>(AttributevalueAdd);
                string e_strattributes = JiaJieMi.EncodeStr(strAttributevalueAdd);
                string backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // Every open form that is a Main receives the reply. FormReturnEvent is reset
                    // before each subscription, so each Main gets it only once.
                    foreach (Form itemForm in Application.OpenForms)//判断是不是Main窗体在运行。
                    {
                        if (itemForm is Main)
                        {
                            // Forwarding happens only when the file state is index 2 or index 3.
                            if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                            {
                                FormReturnEvent = null;
                                FormReturnEvent += ((Main)itemForm).ReturnResultEvent;
                                FormReturnEvent(backMessage);
                            }
                        }
                    }
                }

                #endregion



            }
            catch (Exception ex)
            {
                // This exact server-shutdown channel message gets a timeout prompt of type "2".
                // Any other exception gets a generic save failure of type "3".
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("附件保存失败", "3");
                }

            }
        }
        /// <summary>
        /// ResultInfo is checked for "ERROR:" first. Only errors that begin with "ERROR:XinXi" are
        /// shown, with that 11-character prefix removed, so other "ERROR:" results are silently
        /// ignored.
        /// </summary>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)//模拟
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else
                {
                    // A null ResultInfo also counts as success here and increments annexCount.
                    annexCount++;
                }
            }
            else
            {
                ShowTiShi("附件保存失败", "3");
            }
        }

        #region 加载界面初始。
        /// <summary>
        /// Layouts are set to Stretch before the images are assigned. The "星2" image is the
        /// unselected state of the big stars and "星1" (used elsewhere) is the selected state. The
        /// "星3" images fill the six legend icons in panel6.
        /// </summary>
        private void InitImage()
        {
            #region  图标美化
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Return.BackgroundImageLayout = ImageLayout.Stretch;
            btn_NextStu.BackgroundImageLayout = ImageLayout.Stretch;
            btn_BackToLuRu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
            btn_NextStu.BackgroundImage = ImageHelper.GetImage("下一个学生-原", "png");
            btn_BackToLuRu.BackgroundImage = ImageHelper.GetImage("退回录入信息-原", "png");
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
            pictureBox5.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox6.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox7.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox8.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox9.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox10.BackgroundImage = ImageHelper.GetImage("星3", "png");
            #endregion
        }
        /// <summary>
        /// Lays the header labels out in a row from left to right, each starting 10 px after the
        /// previous label's Right. For example, lab_ProjectName at X 138 with width 88 gives Right
        /// 226, so lab_StuName moves to X 236.
        /// </summary>
        private void AdjustLocation()
        {
            lab_StuName.Location = new Point(lab_ProjectName.Right + 10, lab_StuName.Location.Y);
            lab_StuPhase.Location = new Point(lab_StuName.Right + 10, lab_StuName.Location.Y);
            lab_StuClass.Location = new Point(lab_StuPhase.Right + 10, lab_StuName.Location.Y);
            lab_StudyYear.Location = new Point(lab_StuClass.Right + 10, lab_StuName.Location.Y);
            // The term label is placed 1 px before the year label's right edge instead of 10 px
            // after it, so it sits directly against the year text.
            lab_StuTerm.Location = new Point(lab_StudyYear.Right - 1, lab_StuName.Location.Y);
            label5.Location = new Point(lab_StuTerm.Right + 10, lab_StuName.Location.Y);
        }
        /// <summary>
        /// The labels are AutoSize, so their widths follow the new text. AdjustLocation therefore
        /// has to run after all texts are set, or the gaps would be based on the old widths.
        /// </summary>
        private void InitStudentInfo()
        {
            lab_ProjectName.Text = stuProjectName;
            lab_StuName.Text = stuName;
            lab_StuPhase.Text = stuPhaseName;
            lab_StuClass.Text = stuClass;
            // The suffix "学年" is appended to the year here. This label's text is then part of the
            // term string sent to the server, for example "2018 - 2019学年 上学期".
            lab_StudyYear.Text = stuStudyYear + "学年";
            lab_StuTerm.Text = stuTerm;
            AdjustLocation();
        }
        #endregion

        #region 刷新加载界面pnlKong
        /// <summary>
        /// Loads everything for one record and rebuilds pnlKong from the attribute JSON. If the
        /// reply contains "ERROR:", it only shows the error and leaves the panel as it was.
        /// </summary>
        private void RefreshPanel(string backmessage)
        {
            // Substring(6) removes "ERROR:", which is 6 characters long.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring(6), "3");
            }
            else
            {
                // The order is fixed. GetProjectFileInfo sets the attachment limits used by
                // ShowFile, RefreshData fills attrValueList, which the loop below reads, and
                // refreshStar sets currentStar and the star images.
                GetProjectFileInfo();
                RefreshData();
                refreshStar();
                #region 附件加载
                // annexNum stays 0 when the annex query fails. The file control is still added,
                // but without a FuJianList.
                int annexNum = 0;
                string backFileMessage = string.Empty;
                projectannex ProjectAnnex = new projectannex();
                ProjectAnnex.ProjectID = stuProjectID;
                ProjectAnnex.UserLogin = stuUserLogin;
                ProjectAnnex.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                string strProjectAnnex = JsonSerializer.DataContractJsonSerialize<projectannex>(ProjectAnnex);
                string e_strattribute2 = JiaJieMi.EncodeStr(strProjectAnnex);
                backFileMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));
                if (backFileMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backFileMessage.Substring(6), "3");
                }
                else
                {
                    // Only the count is kept here. The same reply is deserialized again below if
                    // there are attachments.
                    annexNum = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage).Count;
                }
                #endregion



                // Visible is set again here because the "r008" failure path hides the panel.
                pnlKong.Visible = true;
                //先清除pnlKong的控件
                pnlKong.Controls.Clear();
                // A height of 2 gives AutoSize a small starting size before the controls are added
                // back.
                pnlKong.Height = 2;//每次清空都要设置，清空是为了让其他类判断某个控件是否在此panel中。
                //滚动条出现条件

                #region 初始化
                bool IFScroll = false;//第二个panel出现滚动条
                // intTop starts at 1, and each control moves it down by its height plus 1 px. The
                // title row is the exception and adds no gap.
                int intTop = 1;//设置第一高度
                int panelWidth = pnlKong.Width;
                #endregion

                #region 根据录入项属性和值初始化录入界面值
                // This test repeats the one at the top of the method, so inside this else branch
                // it is never true.
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring(6), "3");
                }
                else if (backmessage.Trim() != "")
                {
                    // An empty or whitespace reply skips the whole build and shows "缺少数据".
                    recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                    #region init控件title
                    // The header row is named "title". Its inner "lab2" control is set to 898 px,
                    // the same width as the value text in every row below.
                    LabelTwo controlTitle = new LabelTwo();
                    controlTitle.Name = "title";
                    controlTitle.Location = new Point(1, intTop);
                    controlTitle.Width = panelWidth;
                    controlTitle.TiShi("内容标题", "录入内容");
                    controlTitle.Controls[0].Controls["lab2"].Width = 898;
                    pnlKong.Controls.Add(controlTitle);
                    intTop += controlTitle.Height;
                    #endregion

                    #region init录入项
                    // AttributeValueType chooses the control for each attribute. The length inside
                    // "nvarchar(...)" selects the row type, and a type without "nvarchar" leaves
                    // item1 at 0, which gives a single-line row.
                    foreach (RecordAttributess temp in recordAttributessesList)
                    {
                        int item1 = 0;
                        if (temp.AttributeValueType.Contains("nvarchar"))
                        {
                            // Substring(9) skips "nvarchar(" and the next line drops the closing
                            // ")". For example, "nvarchar(250)" gives "250)", then "250", then
                            // 250, which selects the LabelMultiTxt branch.
                            string value = temp.AttributeValueType.Substring(9);
                            value = value.Substring(0, value.Length - 1);
                            item1 = Convert.ToInt32(value);//取得属性值是属于哪一种类型。
                        }
                        // The ranges are 200–399 for LabelMultiTxt (Tag 200, max height 100),
                        // 400–500 for LabelMultiTxtMore (Tag 500, max 224), 100–199 for
                        // LabelMultiTxtOne (Tag 100, max 80), and anything else for LabelTxt (Tag
                        // 0, max 40).
                        if (item1 >= 200 && item1 < 400)//多行录入项
                        {
                            string strKey = temp.AttributeID.ToString();
                            LabelMultiTxt labelMultiTxt = new LabelMultiTxt();
                            labelMultiTxt.Name = strKey;
                            // Tag records which row type was built; each branch sets its own
                            // value.
                            labelMultiTxt.Tag = 200;
                            labelMultiTxt.Location = new Point(1, intTop);
                            labelMultiTxt.Width = panelWidth;
                            // Each row is found by the name of its inner control, so these calls
                            // depend on those control names existing in the row's user control.
                            labelMultiTxt.Controls[0].Controls["txt"].Width = 898;
                            labelMultiTxt.Controls["pnl_LabTxtMulti"].MaximumSize = new Size(1038, 100);
                            labelMultiTxt.NoShow();
                            labelMultiTxt.OnlyRead();
                            string strEvaluationValue = string.Empty;
                            // The first stored value with the same AttributeID is used. Duplicates
                            // after the first are ignored, and a missing value stays an empty
                            // string.
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                                {
                                    strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            // The hint text (temp.TiShi) is passed only when a value exists;
                            // otherwise an empty hint is shown with the attribute name.
                            if (strEvaluationValue != "")
                            {
                                labelMultiTxt.TiShi(temp.AttributeName, temp.TiShi, item1);
                                labelMultiTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(temp.AttributeName, "", item1);
                            }


                            // Scrolling turns on when the panel bottom plus 10 already passes
                            // panel2, or when adding this row would pass it. For example, with
                            // panel2 at 544 and a bottom of 450, 460 + 100 = 560 > 544, so
                            // scrolling turns on. IFScroll is never cleared inside the loop, so
                            // once true it stays true.
                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxt.Height) > panel2.Height))
                            {
                                IFScroll = true;//需要滚动条
                            }
                            // This is called for every row, so the panel switches from auto-size
                            // to fixed height on the first row that needs scrolling.
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            // The gap of 1 px is added after every row.
                            intTop += labelMultiTxt.Height + 1;
                        }
                        else if (item1 >= 400 && item1 <= 500)
                        {
                            string strKey = temp.AttributeID.ToString();
                            // Same steps as the other branches, but with the "pnl_LabTxtMultiMore"
                            // inner panel and a larger height cap.
                            LabelMultiTxtMore labelMultiTxtMore = new LabelMultiTxtMore();
                            labelMultiTxtMore.Name = strKey;
                            labelMultiTxtMore.Tag = 500;
                            labelMultiTxtMore.Location = new Point(1, intTop);
                            labelMultiTxtMore.Width = panelWidth;
                            labelMultiTxtMore.Controls[0].Controls["txt"].Width = 898;
                            // The 1038 px width cap is 2 px less than pnlKong's designer width of
                            // 1040.
                            labelMultiTxtMore.Controls["pnl_LabTxtMultiMore"].MaximumSize = new Size(1038, 224);
                            labelMultiTxtMore.NoShow();
                            labelMultiTxtMore.OnlyRead();
                            string strEvaluationValue = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                                {
                                    strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strEvaluationValue != "")
                            {
                                labelMultiTxtMore.TiShi(temp.AttributeName, temp.TiShi, item1);
                                labelMultiTxtMore.RefreshContent(temp.AttributeName, strEvaluationValue);
                            }
                            else
                            {
                                labelMultiTxtMore.TiShi(temp.AttributeName, "", item1);
                            }


                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxtMore.Height) > panel2.Height))
                            {
                                IFScroll = true;//需要滚动条
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxtMore);
                            intTop += labelMultiTxtMore.Height + 1;
                        }
                        else if (item1 >= 100 && item1 < 200)
                        {

                            // The same flow, using LabelMultiTxtOne for lengths 100–199.
                            string strKey = temp.AttributeID.ToString();
                            LabelMultiTxtOne labelMultiTxt = new LabelMultiTxtOne();
                            labelMultiTxt.Name = strKey;
                            labelMultiTxt.Tag = 100;
                            labelMultiTxt.Location = new Point(1, intTop);
                            labelMultiTxt.Width = panelWidth;
                            labelMultiTxt.Controls[0].Controls["txt"].Width = 898;
                            labelMultiTxt.Controls["pnl_LabTxtMulti"].MaximumSize = new Size(1038, 80);
                            labelMultiTxt.NoShow();
                            labelMultiTxt.OnlyRead();
                            string strEvaluationValue = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                                {
                                    strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strEvaluationValue != "")
                            {
                                labelMultiTxt.TiShi(temp.AttributeName, temp.TiShi, item1);
                                labelMultiTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                            }
                            else
                            {
                                labelMultiTxt.TiShi(temp.AttributeName, "", item1);
                            }


                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxt.Height) > panel2.Height))
                            {
                                IFScroll = true;//需要滚动条
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelMultiTxt);
                            intTop += labelMultiTxt.Height + 1;
                        }
                        else //单行录入项
                        {
                            // LabelTxt does not call NoShow, unlike the three multi-line branches.
                            string strKey = temp.AttributeID.ToString();
                            LabelTxt labelTxt = new LabelTxt();
                            labelTxt.Name = strKey;
                            labelTxt.Tag = 0;
                            labelTxt.Location = new Point(1, intTop);
                            labelTxt.Width = panelWidth;
                            labelTxt.Controls[0].Controls["txt"].Width = 898;
                            // The single-line row is capped at 40 px high, so long values do not
                            // grow its height.
                            labelTxt.Controls["pnlLabTxt"].MaximumSize = new Size(1038, 40);
                            labelTxt.OnlyRead();
                            string strEvaluationValue = string.Empty;
                            if (attrValueList.Count != 0)
                            {
                                if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                                {
                                    strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }
                            if (strEvaluationValue != "")
                            {
                                labelTxt.TiShi(temp.AttributeName, temp.TiShi);
                                labelTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                            }
                            else
                            {
                                labelTxt.TiShi(temp.AttributeName, "");
                            }

                            if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelTxt.Height) > panel2.Height))
                            {
                                IFScroll = true;//需要滚动条
                            }
                            SetPanelScroll(IFScroll);
                            pnlKong.Controls.Add(labelTxt);
                            intTop += labelTxt.Height + 1;

                        }
                    }

                    #region 附件控件
                    // Both branches add one ShowFile at the bottom. Only this branch fills
                    // FuJianList, from a second deserialization of the annex reply.
                    if (annexNum > 0)
                    {
                        ShowFile showFile = new ShowFile();
                        showFile.TiShiFormEvent += ShowTiShi;//绑定显示提示事件
                        showFile.Location = new Point(1, intTop);
                        showFile.Tag = "附件";
                        showFile.UserLogin = stuUserLogin;
                        showFile.nProjectID = stuProjectID;
                        showFile.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                        showFile.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage);
                        showFile.Width = panelWidth;
                        // Subscribing to GetSizeEvent.Invoke reads the delegate now, so the host's
                        // handlers must already be attached when RefreshPanel runs.
                        showFile.GetSizeEvent1 += GetSizeEvent.Invoke;//按钮隐藏方法，得到窗口大小
                        showFile.GetLocationEvent1 += GetLocationEvent.Invoke;//按钮隐藏方法，得到窗口位置

                        showFile.Controls[0].Controls["pnl_Content"].Width = 898;//设置附件的宽度
                        showFile.FunctionName = "教师评价";
                        // The limits come from GetProjectFileInfo, and "教师评价" is passed as the
                        // function name in both branches.
                        showFile.TiShi("上传附件", fileNum, fileSize, "教师评价", "");

                        // Unlike the else branch, this test only flags scrolling when the panel
                        // bottom plus 10 is still below panel2 and the file control would cross
                        // it. An already overflowing panel depends on IFScroll having been set by
                        // earlier rows.
                        if ((pnlKong.Bottom + 10 < panel2.Height) && (pnlKong.Bottom + 10 + showFile.Height) > panel2.Height)
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(showFile);
                    }
                    else
                    {
                        // With no attachments the control is still added, so the upload area
                        // appears even for an empty list.
                        ShowFile showFile = new ShowFile();
                        showFile.TiShiFormEvent += ShowTiShi;//绑定显示提示事件
                        showFile.Location = new Point(1, intTop);
                        showFile.Tag = "附件";
                        showFile.UserLogin = stuUserLogin;
                        showFile.nProjectID = stuProjectID;
                        showFile.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                        showFile.Width = panelWidth;
                        showFile.GetSizeEvent1 += GetSizeEvent.Invoke;//按钮隐藏方法，得到窗口大小
                        showFile.GetLocationEvent1 += GetLocationEvent.Invoke;//按钮隐藏方法，得到窗口位置
                        showFile.Controls[0].Controls["pnl_Content"].Width = 898;//设置附件的宽度
                        showFile.FunctionName = "教师评价";
                        showFile.TiShi("上传附件", fileNum, fileSize, "教师评价", "");

                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + showFile.Height) > panel2.Height))
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(showFile);
                    }
                    #endregion
                    // Once scrolling is on, every child is widened to pnlKong.Width − 20. With the
                    // designer width of 1040 that is 1020.
                    if (IFScroll)//出现滚动条后控件宽度变宽了，因此录入项属性需要延展
                    {
                        foreach (Control item in pnlKong.Controls)
                        {
                            // The title row, every attribute row and the file control are all
                            // resized here, not only the attribute rows.
                            item.Width = pnlKong.Width - 20;
                        }
                    }

                    #region init分割线
                    // These 1 px grey labels act as divider lines: one sits 1 px above pnlKong and
                    // one at its bottom. They are placed after the build so they follow the final
                    // height.
                    labZhanShi.Visible = true;
                    labZhanShi.Height = 1;
                    labZhanShi.Width = pnlKong.Width;
                    labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
                    labZhanShi1.Visible = true;
                    labZhanShi1.Height = 1;
                    labZhanShi1.Width = pnlKong.Width;
                    labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                    #endregion

                    #endregion
                }
                else
                {
                    // This runs when the attribute reply is blank after trimming.
                    ShowTiShi("缺少数据", "3");
                }
                #endregion
            }
        }
        /// <summary>
        /// A variant of RefreshPanel that does not check the reply for "ERROR:" before running the
        /// loaders and the annex query. It caps each row's inner panel at panelWidth instead of
        /// 1038, always uses the full scroll test for the file control, and does not widen the
        /// children after scrolling turns on.
        /// </summary>
        private void RefreshPanel555(string backmessage)
        {
            GetProjectFileInfo();
            RefreshData();
            refreshStar();
            #region 附件加载
            int annexNum = 0;
            string backFileMessage = string.Empty;
            projectannex ProjectAnnex = new projectannex();
            ProjectAnnex.ProjectID = stuProjectID;
            ProjectAnnex.UserLogin = stuUserLogin;
            ProjectAnnex.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            string strProjectAnnex = JsonSerializer.DataContractJsonSerialize<projectannex>(ProjectAnnex);
            string e_strattribute2 = JiaJieMi.EncodeStr(strProjectAnnex);
            backFileMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));
            if (backFileMessage.Contains("ERROR:"))
            {
                ShowTiShi(backFileMessage.Substring(6), "3");
            }
            else
            {
                annexNum = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage).Count;
            }
            #endregion






            pnlKong.Visible = true;
            //先清除pnlKong的控件
            pnlKong.Controls.Clear();
            pnlKong.Height = 2;//每次清空都要设置，清空是为了让其他类判断某个控件是否在此panel中。
            //滚动条出现条件

            #region 初始化
            bool IFScroll = false;//第二个panel出现滚动条
            int intTop = 1;//设置第一高度
            int panelWidth = pnlKong.Width;
            #endregion

            #region 根据录入项属性和值初始化录入界面值
            // In this variant, an error reply is reported here, after the panel has already been
            // cleared.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring(6), "3");
            }
            else if (backmessage.Trim() != "")
            {
                recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                #region init控件title
                LabelTwo controlTitle = new LabelTwo();
                controlTitle.Name = "title";
                controlTitle.Location = new Point(1, intTop);
                // The title's maximum width is limited to the panel width before its width is set.
                controlTitle.MaximumSize = new Size(panelWidth, controlTitle.Height);
                controlTitle.Width = panelWidth;
                controlTitle.TiShi("内容标题", "录入内容");
                controlTitle.Controls[0].Controls["lab2"].Width = 898;
                pnlKong.Controls.Add(controlTitle);
                intTop += controlTitle.Height;
                #endregion

                #region init录入项
                foreach (RecordAttributess temp in recordAttributessesList)
                {
                    int item1 = 0;
                    if (temp.AttributeValueType.Contains("nvarchar"))
                    {
                        string value = temp.AttributeValueType.Substring(9);
                        value = value.Substring(0, value.Length - 1);
                        item1 = Convert.ToInt32(value);//取得属性值是属于哪一种类型。
                    }

                    if (item1 >= 200 && item1 < 400)//多行录入项
                    {
                        string strKey = temp.AttributeID.ToString();
                        LabelMultiTxt labelMultiTxt = new LabelMultiTxt();
                        labelMultiTxt.Name = strKey;
                        labelMultiTxt.Tag = 200;
                        labelMultiTxt.Location = new Point(1, intTop);
                        // The maximum size is set before Width in every branch of this variant.
                        labelMultiTxt.Controls["pnl_LabTxtMulti"].MaximumSize = new Size(panelWidth, 100);
                        labelMultiTxt.Width = panelWidth;
                        labelMultiTxt.NoShow();
                        labelMultiTxt.OnlyRead();
                        string strEvaluationValue = string.Empty;
                        if (attrValueList.Count != 0)
                        {
                            if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                            {
                                strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                            }
                        }
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, "", item1);
                        }

                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxt.Height) > panel2.Height))
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(labelMultiTxt);
                        intTop += labelMultiTxt.Height + 1;
                    }
                    else if (item1 >= 400 && item1 <= 500)
                    {
                        string strKey = temp.AttributeID.ToString();
                        LabelMultiTxtMore labelMultiTxtMore = new LabelMultiTxtMore();
                        labelMultiTxtMore.Name = strKey;
                        labelMultiTxtMore.Tag = 500;
                        labelMultiTxtMore.Location = new Point(1, intTop);
                        labelMultiTxtMore.Controls["pnl_LabTxtMultiMore"].MaximumSize = new Size(panelWidth, 224);
                        labelMultiTxtMore.Width = panelWidth;
                        labelMultiTxtMore.NoShow();
                        labelMultiTxtMore.OnlyRead();
                        string strEvaluationValue = string.Empty;
                        if (attrValueList.Count != 0)
                        {
                            if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                            {
                                strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                            }
                        }
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxtMore.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxtMore.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxtMore.TiShi(temp.AttributeName, "", item1);
                        }

                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxtMore.Height) > panel2.Height))
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(labelMultiTxtMore);
                        intTop += labelMultiTxtMore.Height + 1;
                    }
                    else if (item1 >= 100 && item1 < 200)
                    {

                        string strKey = temp.AttributeID.ToString();
                        LabelMultiTxtOne labelMultiTxt = new LabelMultiTxtOne();
                        labelMultiTxt.Name = strKey;
                        labelMultiTxt.Tag = 100;
                        labelMultiTxt.Location = new Point(1, intTop);
                        labelMultiTxt.Controls["pnl_LabTxtMulti"].MaximumSize = new Size(panelWidth, 80);
                        labelMultiTxt.Width = panelWidth;
                        labelMultiTxt.NoShow();
                        labelMultiTxt.OnlyRead();
                        string strEvaluationValue = string.Empty;
                        if (attrValueList.Count != 0)
                        {
                            if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                            {
                                strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                            }
                        }
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, "", item1);
                        }

                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelMultiTxt.Height) > panel2.Height))
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(labelMultiTxt);
                        intTop += labelMultiTxt.Height + 1;
                    }
                    else//单行录入项
                    {
                        string strKey = temp.AttributeID.ToString();
                        LabelTxt labelTxt = new LabelTxt();
                        labelTxt.Name = strKey;
                        labelTxt.Tag = 0;
                        labelTxt.Location = new Point(1, intTop);
                        labelTxt.Width = panelWidth;
                        labelTxt.Controls["pnlLabTxt"].MaximumSize = new Size(panelWidth, 40);
                        labelTxt.Width = panelWidth;
                        labelTxt.OnlyRead();
                        string strEvaluationValue = string.Empty;
                        if (attrValueList.Count != 0)
                        {
                            if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                            {
                                strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                            }
                        }
                        if (strEvaluationValue != "")
                        {
                            labelTxt.TiShi(temp.AttributeName, temp.TiShi);
                            labelTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelTxt.TiShi(temp.AttributeName, "");
                        }

                        if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + labelTxt.Height) > panel2.Height))
                        {
                            IFScroll = true;//需要滚动条
                        }
                        SetPanelScroll(IFScroll);
                        pnlKong.Controls.Add(labelTxt);
                        intTop += labelTxt.Height + 1;

                    }


                }
                #endregion

                #region 附件控件
                // The file control is built the same way as in RefreshPanel, except that the
                // scroll test always uses both conditions.
                if (annexNum > 0)
                {
                    ShowFile showFile = new ShowFile();
                    showFile.TiShiFormEvent += ShowTiShi;//绑定显示提示事件
                    showFile.Location = new Point(1, intTop);
                    showFile.Tag = "附件";
                    showFile.UserLogin = stuUserLogin;
                    showFile.nProjectID = stuProjectID;
                    showFile.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                    showFile.GetSizeEvent1 += GetSizeEvent.Invoke;//按钮隐藏方法，得到窗口大小
                    showFile.GetLocationEvent1 += GetLocationEvent.Invoke;//按钮隐藏方法，得到窗口位置
                    showFile.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage);
                    showFile.Width = panelWidth;
                    showFile.Controls[0].Controls["pnl_Content"].Width = 898;//设置附件的宽度
                    showFile.FunctionName = "教师评价";
                    showFile.TiShi("上传附件", fileNum, fileSize, "教师评价", "");

                    if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + showFile.Height) > panel2.Height))
                    {
                        IFScroll = true;//需要滚动条
                    }
                    SetPanelScroll(IFScroll);
                    pnlKong.Controls.Add(showFile);
                }
                else
                {
                    ShowFile showFile = new ShowFile();
                    showFile.TiShiFormEvent += ShowTiShi;//绑定显示提示事件
                    showFile.Location = new Point(1, intTop);
                    showFile.Tag = "附件";
                    showFile.UserLogin = stuUserLogin;
                    showFile.nProjectID = stuProjectID;
                    showFile.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                    showFile.GetSizeEvent1 += GetSizeEvent.Invoke;//按钮隐藏方法，得到窗口大小
                    showFile.GetLocationEvent1 += GetLocationEvent.Invoke;//按钮隐藏方法，得到窗口位置
                    showFile.Width = panelWidth;
                    showFile.Controls[0].Controls["pnl_Content"].Width = 898;//设置附件的宽度
                    showFile.FunctionName = "教师评价";
                    showFile.TiShi("上传附件", fileNum, fileSize, "教师评价", "");

                    if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + showFile.Height) > panel2.Height))
                    {
                        IFScroll = true;//需要滚动条
                    }
                    SetPanelScroll(IFScroll);
                    pnlKong.Controls.Add(showFile);
                }
                #endregion

                #region init分割线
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
                ShowTiShi("缺少数据", "3");
            }
            #endregion
        }
        //控制滚动条条件
        private void SetPanelScroll(bool IFScroll)
        {
            // When scrolling is on, the panel is anchored on all sides and fixed at panel2.Height
            // − 50. With 544 that gives 494 px. The horizontal scrollbar is disabled and hidden,
            // so only vertical scrolling appears.
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // The 40 px is pnlKong's Top offset in the designer, and the extra 10 leaves a
                // bottom margin.
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                // When scrolling is off, the panel goes back to AutoSize and anchors only at the
                // top left, so it grows with its contents.
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }
        }
        #endregion

        #region 查询录入项数据
        /// <summary>
        /// Requests the student's stored values for this project and term and replaces
        /// attrValueList with them. It also sets currentRecord, which gates rating and returning.
        /// </summary>
        private void RefreshData()
        {
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = stuProjectID;
            // The term is rebuilt from the label texts, so it includes the "学年" suffix added by
            // InitStudentInfo, for example "2018 - 2019学年 上学期".
            attr.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            attr.userlogin = stuUserLogin;
            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            // On error, attrValueList and currentRecord keep their previous values.
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The list is cleared and then replaced with a new deserialized list.
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backMessage);

                // An empty result marks the record as "未上传", which disables star clicks and the
                // return button.
                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                }
                else
                {
                    currentRecord = "";
                }
            }
        }
        #endregion

        #region 项目附件
        /// <summary>
        /// Fetches the per-project attachment settings. Any exception is swallowed, and an error
        /// reply changes nothing, so the fields keep their earlier values.
        /// </summary>
        private void GetProjectFileInfo()
        {
            try
            {
                string strProjectID = nProjectID.ToString();
                string e_ProjectID = JiaJieMi.EncodeStr(strProjectID);
                string backMsg = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!backMsg.Contains("ERROR:"))
                {
                    // A null result falls back to a count of 3, a size of 3, and the "FileSetting"
                    // text from Global.Items or the built-in default string.
                    filesetting projFile = JsonSerializer.DataContractJsonDeserialize<filesetting>(backMsg);
                    if (projFile == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : @"视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        // Only the count and the size text are taken from the server; fileSize is
                        // left as it was.
                        fileNum = projFile.FileCount;
                        fileSezeStr = projFile.FileLength;
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Like the upload event, this is reset on each use and bound to the new transfer window's
        /// FuJianDownloadEvent2.
        /// </summary>
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);//附件的下载委托
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;//附件下载事件
        /// <summary>
        /// Raises the download event before showing the window, then closes the window and clears
        /// the field. A second call while the field is set does nothing.
        /// </summary>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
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
        /// Holds the text after "ERROR:" from the last download, or empty on success. It is written
        /// only by FUJianDownload_WorkerCompleted.
        /// </summary>
        string errorStr_FUJianDownload = "";
        /// <summary>
        /// Errors are recorded rather than shown. If an exception occurs and ErrorInfo has no
        /// "ERROR:", the previous value is kept.
        /// </summary>
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);//项目附件记录保存失败
                }
                else
                {
                    errorStr_FUJianDownload = "";//项目附件记录保存成功
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);//项目附件下载失败
                }
            }
        }
        /// <summary>
        /// 附件下载
        /// </summary>
        /// <param name="FileName">上传过来的文件名【时间戳形式】</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="struserlogin">当前登陆者ID</param>
        /// <param name="strTerm">学年学期</param>
        /// <param name="ImagePath">为空，添加附件；不为空，下载附件。</param>
        /// <returns></returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // These shared fields are overwritten here. DaoChu_DoWork later reads nProjectID,
            // userlogin and currentTerm, and a later return-to-entry reload uses nProjectID.
            nProjectID = strProjectID;//项目ID
            userlogin = struserlogin;
            currentTerm = strTerm;
            string strpath = FileName;
            string localPath = System.Windows.Forms.Application.StartupPath + "\\" + struserlogin;
            strpath = System.Windows.Forms.Application.StartupPath + "\\" + struserlogin + "\\" + strpath; //取得本地文件存储路径 
            if (!Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }


            #region  调用下载程序，生成后台下载查询数据库附件路径保存到本地
            try
            {
                // A non-empty ImagePath is used directly as the server file name to download. An
                // empty one first registers the annex through Create_ProjectAnnexWeed.
                if (!ImagePath.IsNullOrEmpty())//项目附件存到任何地方
                {
                    ProcessOperator FUJianDownload = new ProcessOperator();//新建方法，模拟触发UploadComplete事件
                    FUJianDownload.MessageInfo = "正在下载附件";
                    FUJianDownload.BackgroundWork = FUJianDownload_DoWork;
                    FUJianDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo info = new FileInfo(FileName);
                    // The server-side name goes in FileName and the local target in FileLocalPath.
                    // The FileInfo built from FileName is not used.
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = strpath;
                    FUJianDownload.Start(fileViewModel);
                    // The local path is returned right after Start. The download outcome is
                    // recorded separately in errorStr_FUJianDownload.
                    return strpath;
                }
                else//添加项目附件
                {
                    projectannex projectannexAdd = new projectannex();
                    projectannexAdd.ProjectID = nProjectID;
                    projectannexAdd.UserLogin = struserlogin;
                    projectannexAdd.FileName = FileName;
                    projectannexAdd.Term = currentTerm;
                    string strProjectAnnexAdd = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannexAdd);
                    string e_strattribute = JiaJieMi.EncodeStr(strProjectAnnexAdd);
                    // A non-empty reply without "ERROR" is used as the server file name for the
                    // download that follows.
                    string backMessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                    // This test looks for "ERROR" without a colon, so any reply containing that
                    // word counts as a failure.
                    if (backMessage.Length > 0 && !backMessage.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator FUJianDownload = new ProcessOperator();//新建方法，模拟触发UploadComplete事件
                            FUJianDownload.MessageInfo = "正在下载附件";
                            FUJianDownload.BackgroundWork = FUJianDownload_DoWork;
                            FUJianDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo info = new FileInfo(FileName);
                            // The server reply, not the caller's FileName, names the file to
                            // fetch.
                            fileViewModel.FileName = backMessage;
                            fileViewModel.FileLocalPath = strpath;
                            FUJianDownload.Start(fileViewModel);
                            return strpath;

                        }
                        catch (Exception)
                        {
                            if (File.Exists(strpath))
                            {
                                File.Delete(strpath);
                            }
                            return "ERROR:附件下载失败";
                        }

                    }
                    else
                    {
                        // On failure, any partial local file is deleted. A network error returns
                        // the reply without "ERROR:", and every other failure returns
                        // "ERROR:附件下载失败".
                        if (File.Exists(strpath))
                        {
                            File.Delete(strpath);
                        }
                        if (backMessage.Contains("网络异常"))
                        {
                            return backMessage.Substring("ERROR:".Length);
                        }

                    }
                    return "ERROR:附件下载失败";
                }
            }
            catch (Exception)
            {
                // Any exception in either path deletes the local file and returns the generic
                // failure string.
                if (File.Exists(strpath))
                {
                    File.Delete(strpath);
                }
                return "ERROR:附件下载失败";
            }
            #endregion

        }

        //文件分块下载
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// Reset and bound to the transfer window's DownloadEvent each time Download_DoWork runs.
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Registers the annex through Create_ProjectAnnex using the project, user and term last
        /// stored by getFuJianPath. It forwards the reply to the first open Main form only.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            projectannex projectannexAdd = new projectannex();
            projectannexAdd.ProjectID = nProjectID;
            projectannexAdd.UserLogin = userlogin;
            projectannexAdd.FileName = fileViewModel.FileName;
            projectannexAdd.Term = currentTerm;
            string strProjectAnnexAdd = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannexAdd);
            string e_strattribute = JiaJieMi.EncodeStr(strProjectAnnexAdd);
            string backMessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

            // The break stops after the first Main form, unlike UploadSave_DoWork, which forwards
            // to every Main.
            foreach (Form itemForm in Application.OpenForms)//判断是不是Main窗体在运行。
            {
                if (itemForm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += ((Main)itemForm).ReturnResultEvent;
                    FormReturnEvent(backMessage);
                    break;
                }
            }
        }
        /// <summary>
        /// On success, the reply text is split on '-' to get the server path and file name, and a
        /// download into the user folder starts. ResultInfo must split into at least three parts.
        /// </summary>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    string localPath = Application.StartupPath + "\\" + userlogin;
                    if (!Directory.Exists(localPath))
                    {
                        Directory.CreateDirectory(localPath);
                    }
                    // The first part is the server path, and the second and third parts are joined
                    // without the hyphen. For example, "p-abc-.png" gives server "p" and file
                    // "abc.png".
                    string[] strArr = e.ResultInfo.Split(new char[] { '-' });
                    ProcessOperator DaoChu = new ProcessOperator();//新建方法，模拟触发UploadComplete事件
                    DaoChu.MessageInfo = "正在下载附件。。。。";
                    DaoChu.BackgroundWork = Download_DoWork;
                    DaoChu.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = localPath + @"\";
                    fileViewModel.FileServerPath = strArr[0];
                    // Any parts after the third are ignored.
                    fileViewModel.FileName = strArr[1] + strArr[2];
                    DaoChu.Start(fileViewModel);

                }
            }
            else
            {
                // The exception path reads ErrorInfo without a null check and strips a 6-character
                // prefix, so it expects an "ERROR:"-prefixed message.
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }

        /// <summary>
        /// Like the other DoWork methods, it runs only when no transfer window exists and clears
        /// the field once the window is closed.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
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
        /// Errors come from FileViewModel.ErrorInfo in both the normal and exception paths, with
        /// the "ERROR:" prefix removed before display.
        /// </summary>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // The success prompt appears only when the path field is non-empty.
                    if (path != "")
                    {
                        ShowTiShi("文件下载成功", "1");
                    }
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

        #region 显示确认/提示窗体
        /// <summary>
        /// 显示确认/提示窗体
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="tishi">类型1信息2确认3错误</param>
        private void ShowTiShi(string content, string tishi = "2")//默认提示，弹出窗体样式不同
        {
            // The dialog title is "项目评价|" followed by the type code, and the dialog is placed
            // using the host's location and size events.
            MessageHelper.BoxShow("项目评价|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        #endregion

        /// <summary>
        /// WinForms reads CreateParams whenever the window handle is created, so the extra style is
        /// in place before the first paint.
        /// </summary>
        protected override CreateParams CreateParams  //解决背景图片闪烁问题
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets one extra bit in the extended window style and keeps all the base flags.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 打星
        /// <summary>
        /// Clicking the first star toggles it. If the rating is already one star, the rating is
        /// cleared to "无星" (after a confirmation for roles "r008" and "r003"); otherwise it becomes
        /// one star. The new value is then saved.
        /// </summary>
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            // Rating is refused until RefreshData has found stored values for the record.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            // Roles other than "r008" and "r003" clear the rating without being asked to confirm.
            if (currentStar == "一星")
            {
                string roleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                // Only the dialog title differs between the two roles; cancelling either one
                // leaves the rating unchanged.
                if (roleID == "r008")
                {
                    DialogResult dr = MessageHelper.BoxShow("社会评价|2", "撤销对当前项目的评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else if (roleID == "r003")
                {
                    DialogResult dr1 = MessageHelper.BoxShow("家长评价|2", "撤销对当前项目的评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                    if (dr1 == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                // RecordStar updates currentStar before the request is built, and the request maps
                // the new value below.
                RecordStar("无星");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                RecordStar("一星");
            }

            #region 星星录入
            // The judge is the logged-in user, and the project and record ids come from the host.
            result StuEvaluationResultAdd = new result();
            StuEvaluationResultAdd.Judger = strUserLogin;
            StuEvaluationResultAdd.ProjectID = stuProjectID;
            StuEvaluationResultAdd.RecordID = stuRecordID;
            // The mapping is "一星" to "Code17", "二星" to "Code18", "三星" to "Code19", and "无星" to
            // "0". Only this handler has the "无星" case, because only the first star can clear the
            // rating.
            if (currentStar == "一星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code17";
            }
            else if (currentStar == "二星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code18";
            }
            else if (currentStar == "三星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code19";
            }
            else if (currentStar == "无星")
            {
                StuEvaluationResultAdd.JudgeResult = "0";
            }

            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(StuEvaluationResultAdd);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            #endregion
            // A failed save reports false for auto-next and shows the message without its prefix.
            // The star images have already changed and are not reverted.
            if (backMessage.Contains("ERROR:"))
            {
                AutoNextStudentEvent(false);
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                // On success, the host learns the checkbox state. With auto-next ticked, the form
                // closes first and NextStudentEvent is raised after that.
                AutoNextStudentEvent(chk_Next.Checked);
                if (chk_Next.Checked)
                {
                    // Close() runs before NextStudentEvent, so the host opens the next student
                    // after this form has closed.
                    Close();
                    NextStudentEvent();
                }
            }
        }
        /// <summary>
        /// Always sets two stars; it has no toggle. The save and the auto-next handling match the
        /// first star.
        /// </summary>
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
            // Because currentStar is set to "二星" just before the mapping, JudgeResult is always
            // "Code18" here.
            RecordStar("二星");

            #region 星星录入
            result StuEvaluationResultAdd = new result();
            StuEvaluationResultAdd.Judger = strUserLogin;
            StuEvaluationResultAdd.ProjectID = stuProjectID;
            StuEvaluationResultAdd.RecordID = stuRecordID;
            // This handler has no "无星" branch; this click can only set "二星".
            if (currentStar == "一星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code17";
            }
            else if (currentStar == "二星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code18";
            }
            else if (currentStar == "三星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code19";
            }
            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(StuEvaluationResultAdd);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            #endregion
            if (backMessage.Contains("ERROR:"))
            {
                AutoNextStudentEvent(false);
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                AutoNextStudentEvent(chk_Next.Checked);
                if (chk_Next.Checked)
                {
                    Close();
                    NextStudentEvent();
                }
            }

        }
        /// <summary>
        /// Always sets three stars, so JudgeResult is "Code19". The save and the auto-next flow are
        /// the same as for the other stars.
        /// </summary>
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行评价", "2");
                return;
            }
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星

            // currentStar changes before the request, so a failed save still leaves the UI showing
            // three stars.
            RecordStar("三星");


            #region 星星录入
            result StuEvaluationResultAdd = new result();
            StuEvaluationResultAdd.Judger = strUserLogin;
            StuEvaluationResultAdd.ProjectID = stuProjectID;
            StuEvaluationResultAdd.RecordID = stuRecordID;
            if (currentStar == "一星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code17";
            }
            else if (currentStar == "二星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code18";
            }
            else if (currentStar == "三星")
            {
                StuEvaluationResultAdd.JudgeResult = "Code19";
            }
            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(StuEvaluationResultAdd);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            backMessage = ServicesAPI.Connect(proxy => proxy.XinJian_Result(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            #endregion
            if (backMessage.Contains("ERROR:"))
            {
                AutoNextStudentEvent(false);
                ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
            }
            else
            {
                AutoNextStudentEvent(chk_Next.Checked);
                if (chk_Next.Checked)
                {
                    Close();
                    NextStudentEvent();
                }
            }
        }
        #endregion

        #region 记录打星
        /// <summary>
        /// Stores the star name that pic_Star1_Click compares against and that the request mapping
        /// reads.
        /// </summary>
        public void RecordStar(string star)
        {
            currentStar = star;
        }

        //init星星级别
        public void refreshStar()
        {
            // The stars are re-enabled first, which undoes the disabling done by the "r008"
            // failure path when the panel loads again.
            pic_Star1.Enabled = true;
            pic_Star2.Enabled = true;
            pic_Star3.Enabled = true;
            result StuEvaluationResultAdd = new result();
            StuEvaluationResultAdd.Judger = strUserLogin;
            StuEvaluationResultAdd.ProjectID = stuProjectID;
            StuEvaluationResultAdd.RecordID = stuRecordID;
            string backMessage = string.Empty;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(StuEvaluationResultAdd);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            // The server replies with the star name as plain text. Each exact match fills that
            // many "星1" images and marks the rest "星2".
            backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));

            if (backMessage.Contains("ERROR:"))
            {
                if (backMessage.Contains("网络异常"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    ShowTiShi("数据加载失败，请切换项目后重试", "2");
                }
            }
            else
            {
                // A non-error reply that matches none of the four names leaves the images and
                // currentStar unchanged; currentStar is empty on first load.
                if (backMessage == "一星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    RecordStar("一星");
                }
                else if (backMessage == "二星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    RecordStar("二星");
                }
                else if (backMessage == "三星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");//小星星
                    RecordStar("三星");
                }
                else if (backMessage == "无星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");//小星星
                    RecordStar("无星");
                }
            }
        }
        #endregion

        /// <summary>
        /// 退回项目评价
        /// </summary>
        private void btn_Return_Click(object sender, EventArgs e)
        {
            // Turns auto-next off, tells the host through CloseFormEvent, then closes this form.
            // CloseFormEvent must be subscribed.
            AutoNextStudentEvent(false);
            CloseFormEvent();
            Close();
        }

        /// <summary>
        /// 下一个评价学生
        /// </summary>
        private void btn_NextStu_Click(object sender, EventArgs e)
        {
            // Turns auto-next off before closing, so only this one step moves forward.
            // NextStudentEvent is raised after Close().
            AutoNextStudentEvent(false);
            Close();
            NextStudentEvent();
        }

        /// <summary>
        /// Bound to a 25-second timer in the designer; the handler does nothing on each tick.
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The checkbox is read directly when a star is clicked, so no handling is needed when it
        /// changes.
        /// </summary>
        private void chk_Next_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bound to FormClosed; the try block is empty, so closing runs no cleanup here.
        /// </summary>
        private void TeacherEvaluation_PingJia_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch
            {

            }
        }

        /// <summary>
        /// 退回项目信息--退回某一项目（当前登陆者为教师或教研）
        /// </summary>
        private void btn_BackToLuRu_Click(object sender, EventArgs e)
        {
            // Returning is refused while the record has no stored values, the same gate used by
            // the stars.
            if (currentRecord == "未上传")
            {
                ShowTiShi("当前项目信息未录入，不能进行退回", "2");
                return;
            }
            // The confirmation warns that the student must resubmit and that related ratings are
            // deleted; Cancel leaves everything as it was.
            DialogResult dr = MessageHelper.BoxShow("项目评价|2", "退回后学生需要重新修改并提交该项目信息，且相关评价都会被删除，确认要退回吗?", GetLocationEvent(), GetSizeEvent(), this, true);
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(stuProjectID);
                string e_RecordID = JiaJieMi.EncodeStr(stuRecordID);

                string backMessage = string.Empty;
                // Both ids are encoded separately and sent together with the shared credential
                // fields.
                backMessage = ServicesAPI.Connect(proxy => proxy.BackToLuRu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID, e_RecordID));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // The server's success text is shown as an information prompt before the
                    // reload.
                    ShowTiShi(backMessage, "1");

                    // The reload uses nProjectID, which may hold a different project if
                    // getFuJianPath ran since the form loaded.
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                }
                // RefreshPanel calls RefreshData and refreshStar again, so currentRecord and the
                // stars reflect the record after the return.
                RefreshPanel(backMessage);
            }
            catch (Exception exP)
            {
                // The same server-shutdown channel message is matched as in the attachment save
                // and gets the timeout prompt; any other exception shows a failure of type "3".
                if (exP.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "2");
                }
                else
                {
                    ShowTiShi("退回失败，请稍后重试", "3");
                }
            }
        }



        #region 鼠标移入移出
        /// <summary>
        /// Each button swaps between its "-原" image and its "-悬停点击" image on mouse enter and leave,
        /// using images loaded through ImageHelper.
        /// </summary>
        private void btn_Return_MouseEnter(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-悬停点击", "png");
        }

        private void btn_Return_MouseLeave(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回学生列表-原", "png");
        }

        private void btn_NextStu_MouseEnter(object sender, EventArgs e)
        {
            btn_NextStu.BackgroundImage = ImageHelper.GetImage("下一个学生-悬停点击", "png");
        }

        private void btn_NextStu_MouseLeave(object sender, EventArgs e)
        {
            btn_NextStu.BackgroundImage = ImageHelper.GetImage("下一个学生-原", "png");
        }

        private void btn_BackToLuRu_MouseEnter(object sender, EventArgs e)
        {
            btn_BackToLuRu.BackgroundImage = ImageHelper.GetImage("退回录入信息-悬停点击", "png");
        }

        private void btn_BackToLuRu_MouseLeave(object sender, EventArgs e)
        {
            btn_BackToLuRu.BackgroundImage = ImageHelper.GetImage("退回录入信息-原", "png");
        }

        #endregion
    }
}
