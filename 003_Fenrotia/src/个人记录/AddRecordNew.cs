/*
 * Runs the student project-entry form. It reads the signed-in user's identity from Global.Items,
 * encodes it once into static fields, and most service calls reuse those encoded values.
 * AddRecord_Load calls InitialTimeList, InitStudentInfo and InitialCombo in that order, because
 * the project query needs the open-time list and the term labels derived from the server time; any
 * failing step clears IFShow, and the later steps are then skipped. Choosing a project, at load or
 * through changeproject, rebuilds the right-hand panel in RefreshPanel: each attribute definition
 * becomes an input control whose Name is the attribute ID and whose Tag tells the save handlers
 * how to read it. Saving walks those controls, applies the required and length rules, submits the
 * values, compresses attachments in FUJianYaSuo_DoWork and uploads them in FUJianUp_DoWork, with
 * results passed back through ZongyasuoReturnStr and errorStr, then settles duplicate file names
 * on the server and reloads the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using AlneDor.Helper;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.ComponentModel;
using FenrotiaSystemModel.Model;
using System.Drawing.Imaging;


namespace Fenrotia.个人记录
{
    public partial class AddRecordNew : Form
    {
        //文件上传下载
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// DownloadDelegate, FUJianUploadDelegate and FUJianDownloadDelegate back the events of the
        /// same names further down. Each of those events is set to null and given a single handler
        /// on a new FileUpAndDown form just before it is raised, so no outside subscriber stays
        /// attached to them.
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public delegate void FUJianUploadDelegate(FileViewModel fileViewModel);
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// Raised only after being reset to null and pointed at Main.ReturnResultEvent of an open
        /// Main form, in FUJianYaSuo_DoWork, UploadSave_DoWork and DaoChu_DoWork. When no Main form
        /// is open, it is not raised at all.
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        public delegate void FormReturnDelegate(string backMessage);
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// ShowTiShi, ProcessOperator.Start and the attachment controls' delegates use
        /// GetLocationEvent and GetSizeEvent with no null check, so the host must attach both
        /// handlers before the form loads, since Load can already show messages on a failed service
        /// call.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;
        /// <summary>
        /// Raised directly, with no null check, from Cmb_SelectedIndexChanged, Control_TextChanged,
        /// changeproject and btn_ok_Click, so the host must subscribe before any input or project
        /// switch. MyEventArgs carries true while there are unsaved edits and false after a save or
        /// a switch.
        /// </summary>
        public event EventHandler<MyEventArgs> OnInput;

        FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();
        List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();
        int FileCount = 1;
        string FileStyle = "多媒体文件|*.mp4;*.mp3;*.jpg;*.docx;*.doc;";
        double FileLength = 3;

        /// <summary>
        /// 新建
        /// </summary>
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// Filled only by UploadSave_DoWork with the uploaded file's name, server path and
        /// extension just before it is sent to XinJian_ProjectFile. Each call overwrites those
        /// three fields of this one shared object.
        /// </summary>
        AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();
        /// <summary>
        /// FileList and FileNameList are replaced on each save from the attachment control's lists:
        /// addFile in btn_ok_Click_原来的 and btn_BaoCun_Click, addFileNew in btn_ok_Click. FileList
        /// drives the per-file compress and upload loop, and FileNameList is sent to the
        /// duplicate-file cleanup call.
        /// </summary>
        List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        List<string> FileNameList = new List<string>();
        /// <summary>
        /// Shared by all three save handlers. valueList is rebuilt from scratch on each save, and
        /// Term, PhaseName and the user field are overwritten before the object is serialized.
        /// </summary>
        RecordValue recordValue = new RecordValue();
        /// <summary>
        /// Copied from Global.Items when the form is built, like the settings below. getFuJianPath
        /// overwrites it, and after that RefreshData, RefreshPanel and the save handlers use the
        /// overwritten login.
        /// </summary>
        string userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";


        /// <summary>
        /// 私有attribute 
        /// </summary>
        int annexCount = 0;
        /// <summary>
        /// Never changed in this file, so the save handlers always take the branch that sets
        /// recordValue.Userlogin and never the studentname one.
        /// </summary>
        bool IFStudent = true;
        /// <summary>
        /// nProjectID stays "-1" until Load or changeproject reads a ProjectID cell, and
        /// getFuJianPath can also overwrite it. nRecordID is "-1" when RefreshData finds no stored
        /// values, and it takes the server's reply after a successful value submit.
        /// </summary>
        string nProjectID = "-1";
        string nRecordID = "-1";

        //下载杂项
        string DownloadType = "";
        /// <summary>
        /// Holds the local file path last written by getFuJianZhanShi. ShowFile loads its thumbnail
        /// from here, WeedClient_DownloadFileCompleted deletes it after a failed download, and
        /// Download_WorkerCompleted reports success only while it is non-empty.
        /// </summary>
        string path = "";


        /// <summary>
        ///全局变量
        /// </summary>
        public static string e_strSign = string.Empty;
        /// <summary>
        /// These and e_strSign are static, so every AddRecordNew instance shares the same encoded
        /// identity values and the most recent AddRecord_Load sets them. They stay empty until a
        /// Load runs. Nearly every service call reads them; InitialTimeList and the plain
        /// XinJian/TiJiao submits do not.
        /// </summary>
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;
        //全局变量

        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// These settings are read once at construction, so Global.Items must be filled before the
        /// form is created. A missing key yields an empty string, or 100 for MaxQueryNum.
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        string organid = Global.Items.ContainsKey("OrganID") ? Global.Items["OrganID"].ToString() : "";
        string strUrl = Global.Items.ContainsKey("FileServerUrl") ? Global.Items["FileServerUrl"].ToString() : "";
        /// <summary>
        /// strSectionID and phaseID both come from the SectionID key. In this file only phaseID is
        /// read, by InitialTimeList, which sends "-1" when it is empty.
        /// </summary>
        string strSectionID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        string phaseID = Global.Items.ContainsKey("SectionID") ? Global.Items["SectionID"].ToString() : "";
        /// <summary>
        /// This video, audio and image group is handed unchanged to MediaReduce in
        /// FUJianYaSuo_DoWork. width_video, quality_image and multiple_image go through ToInt32
        /// there, and preset_video through ToBoolean.
        /// </summary>
        string zhenlv_video = Global.Items.ContainsKey("zhenlv_video") ? Global.Items["zhenlv_video"].ToString() : "";
        string malv_video = Global.Items.ContainsKey("malv_video") ? Global.Items["malv_video"].ToString() : "";
        string width_video = Global.Items.ContainsKey("width_video") ? Global.Items["width_video"].ToString() : "";
        string time_video = Global.Items.ContainsKey("time_video") ? Global.Items["time_video"].ToString() : "";
        string preset_video = Global.Items.ContainsKey("preset_video") ? Global.Items["preset_video"].ToString() : "";
        string ar_audio = Global.Items.ContainsKey("ar_audio") ? Global.Items["ar_audio"].ToString() : "";
        string time_audio = Global.Items.ContainsKey("time_audio") ? Global.Items["time_audio"].ToString() : "";
        string quality_image = Global.Items.ContainsKey("quality_image") ? Global.Items["quality_image"].ToString() : "";
        string multiple_image = Global.Items.ContainsKey("multiple_image") ? Global.Items["multiple_image"].ToString() : "";



        //开放时间
        List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();

        //学生学号
        public string studentNo = string.Empty;

        //项目完成状态专用
        List<ProjectViewModel> stateList = new List<ProjectViewModel>();

        string strStuUserLogin = string.Empty;

        /// <summary>
        /// Stored values for the current project and term, replaced by RefreshData. RefreshPanel
        /// looks up each attribute's value here by AttributeID to prefill its control.
        /// </summary>
        List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();

        /// <summary>
        /// currentTerm is set only by getFuJianPath and read by DaoChu_DoWork. RefreshPanel and the
        /// save handlers build the term from the year and term labels instead.
        /// </summary>
        string currentTerm = string.Empty;
        /// <summary>
        /// Copied from lab_StuPhase right after InitStudentInfo, and compared with PhaseName in
        /// InitialCombo's TimeList filter.
        /// </summary>
        string currentPhaseName = string.Empty;
        /// <summary>
        /// Load sets it to the first open row's FinishState text, for example 完成, and changeproject
        /// sets it to 未开放 or an empty string. Only the value 未开放 matters, because RefreshPanel and
        /// AddRecordNew_Shown compare against it.
        /// </summary>
        string currentProjectIFOpen = string.Empty;//当前选中项目是否开放
        /// <summary>
        /// Stays 0 when every project is 未开放, so Load then selects row 0 even though that project
        /// is closed.
        /// </summary>
        int FirstProjectIndex = 0;//当前dgv_project中第一个开放的项目索引

        /// <summary>
        /// Set by typing or choosing in a panel control, and cleared by a successful btn_ok_Click
        /// or by a project switch. checkedit combines it with addFileNew.if_firstaddfile to decide
        /// whether leaving the row needs confirmation.
        /// </summary>
        bool if_edited = false;
        /// <summary>
        /// Cleared by any failing start-up query and never set back in this file. Load checks it
        /// before each later step, so after one failure the remaining queries and the panel build
        /// are skipped.
        /// </summary>
        bool IFShow = true;
        /// <summary>
        /// IFTiJiao blocks btn_BaoCun_Click. IFPingJia makes RefreshPanel build read-only controls
        /// and the display-only ShowFileNew attachment control. Both flags come from the grid cells
        /// at load, and from ChaXun_Project_Status on a project switch or after a save.
        /// </summary>
        public bool IFTiJiao = false;
        public bool IFPingJia = false;
        /// <summary>
        /// Collects compression problems from FUJianYaSuo_WorkerCompleted, each followed by 、. The
        /// save handlers read it as soon as ProcessOperator.Start returns, so a file's result is
        /// only seen there if Start does not return before the completed handler has run.
        /// </summary>
        string ZongyasuoReturnStr = "";
        /// <summary>
        /// Upload failure text set by FUJianUp_WorkerCompleted. A non-empty value makes the save
        /// handler report the failure; btn_ok_Click and btn_ok_Click_原来的 also roll back the record
        /// they just submitted.
        /// </summary>
        string errorStr = "";
        /// <summary>
        /// Non-null only while one of the *_DoWork methods is using a FileUpAndDown helper. Each of
        /// them sets it back to null after Close, and a call that finds it non-null does nothing.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;

        public AddRecordNew()
        {
            // The field initializers above, which read Global.Items, have already run before this
            // call.
            InitializeComponent();
        }

        #region 私有方法

        /// <summary>
        /// Builds the project list for the term shown in the labels. It fetches every project's
        /// status, overlays the student's finish states from InitFinishState, marks projects with
        /// an open-time row saying 否 as 未开放, binds the list to dgv_project and records the first
        /// open row. It must run after InitialTimeList and InitStudentInfo, because it reads their
        /// TimeList and term labels.
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                //查询所有学生项目完成状态
                string backMessage = String.Empty;
                string err = string.Empty;
                string strSign = JiaJieMi.EncodeStr(backMessage);

                ProjectAttributes_ChaXun pAttributes_ChaXun = new ProjectAttributes_ChaXun();
                pAttributes_ChaXun.UserLogIn = strUserLogin;
                pAttributes_ChaXun.RoleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                string strAttributes_ChaXun = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(pAttributes_ChaXun);
                string e_attr = JiaJieMi.EncodeStr(strAttributes_ChaXun);

                // Both -1 values are encoded and sent as the row limit and the page index of the
                // status query.
                int i = -1;
                int j = -1;

                string e_maxQueryNum = JiaJieMi.EncodeStr(i.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(j.ToString());
                // The info string is the login, a #, then the term built from the labels: a login
                // L with labels A, B and 上学期 gives "L#A-B学年 上学期".
                string e_Info = JiaJieMi.EncodeStr(strUserLogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);

                // Uses the static encoded identity fields, which AddRecord_Load fills before this
                // method runs.
                err = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, e_Info));


                // Any reply containing ERROR: counts as a failure. Only replies that also mention
                // 网络异常 are shown; other errors just clear IFShow and leave the grid unbound.
                if (err.Contains("ERROR:"))
                {
                    IFShow = false;
                    if (err.Contains("网络异常"))
                    {
                        // Substring(6) drops the six characters of the ERROR: prefix, so the reply
                        // is expected to start with it.
                        ShowTiShi(err.Substring(6), "3");
                    }
                }
                else
                {
                    List<ProjectViewModel> tList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(err);

                    // InitFinishState runs here, after the status query, and refills stateList. If
                    // it fails, stateList keeps its earlier contents and the overlay below uses
                    // those.
                    InitFinishState();

                    // For each finish-state row, the first project with the same ProjectID takes
                    // that FinishState. Projects with no state row keep the value from the status
                    // reply.
                    foreach (ProjectViewModel p in stateList)
                    {
                        if (tList.Where(s => s.ProjectID == p.ProjectID).Count() > 0)
                        {
                            tList.Where(s => s.ProjectID == p.ProjectID).FirstOrDefault().FinishState = p.FinishState;
                        }
                    }

                    // TimeList is replaced by its filtered copy, keeping only rows for the current
                    // phase and for this page's function name. A second call would filter the list
                    // that was already filtered.
                    if (TimeList != null)
                        TimeList = TimeList.Where(s => s.PhaseName == currentPhaseName && s.FunctionName == "项目信息录入（学生）").ToList();
                    foreach (var p in tList)
                    {
                        // One open-time row with IFOpen 否 for a project is enough to close it, and
                        // this overrides the finish state: a 完成 project with such a row still
                        // shows 未开放.
                        if (TimeList != null && TimeList.Where(s => s.ProjectID == p.ProjectID && s.IFOpen == "否").Count() > 0)
                        {
                            p.FinishState = "未开放";
                            p.picture = ImageHelper.GetImage("s未开放");
                        }
                        else
                        {
                            // Only the exact text 完成 counts as finished. A null or any other state
                            // gets the unfinished icon.
                            if (p.FinishState == "完成")
                            {
                                p.picture = ImageHelper.GetImage("s已完成");
                            }
                            else
                            {
                                p.picture = ImageHelper.GetImage("s未完成");
                            }
                        }
                    }

                    // Only the designer's six columns appear, because AddRecord_Load turned
                    // AutoGenerateColumns off before calling this. The hidden columns carry
                    // ProjectID, FinishState, IFTiJiao and IFTeaPingJia for later cell reads.
                    dgv_project.DataSource = tList;
                    // Finds the first row not marked 未开放: for the states 未开放, 完成, 未完成 it stops at
                    // index 1. If every row is closed the loop never breaks, and FirstProjectIndex
                    // keeps its earlier value, which is 0 at start-up.
                    for (int i0 = 0; i0 < tList.Count; i0++)
                    {
                        ProjectViewModel p = tList[i0];
                        if (p.FinishState != "未开放")
                        {
                            FirstProjectIndex = i0;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed JSON parse, clears IFShow. The proxy's
                // channel-closed message is shown as a timeout, and everything else as a generic
                // start-up failure.
                IFShow = false;
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
            }
        }         //初始化

        /// <summary>
        /// Loads the open-time settings into TimeList for the user's role, organisation and phase,
        /// across all projects. Unlike most calls here, it encodes the identity values itself and
        /// computes a fresh sign, and it passes its last argument "1" without encoding.
        /// </summary>
        private void InitialTimeList()
        {
            try
            {
                OperateTimeAttributes_ChaXun opAttr = new OperateTimeAttributes_ChaXun();
                opAttr.RoleID = roleid;
                opAttr.OragnID = organid;
                opAttr.OTSettingID = "-1";
                opAttr.FunctionID = "-1";
                // An empty phase ID is sent as "-1". The setting and function IDs are always "-1",
                // and ProjectID is always 全部.
                opAttr.PhaseID = phaseID == "" ? "-1" : phaseID;
                opAttr.ProjectID = "全部";
                string strattributes = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(opAttr);

                // This local hides the maxQueryNum field and repeats the same lookup, defaulting
                // to 100 rows, with page 1.
                int maxQueryNum = Global.Items.ContainsKey("MaxQueryNum") ? Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;
                int pageIndex = 1;
                string err = string.Empty;
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);

                err = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(
                        JiaJieMi.EncodeStr(strSign),
                        JiaJieMi.EncodeStr(strUserLogin),
                        JiaJieMi.EncodeStr(strPassword),
                        JiaJieMi.EncodeStr(strClientVer),
                        JiaJieMi.EncodeStr(strMac),
                        JiaJieMi.EncodeStr(strattributes),
                        JiaJieMi.EncodeStr(maxQueryNum.ToString()),
                        JiaJieMi.EncodeStr(pageIndex.ToString()),
                         "1"));
                // On an error reply TimeList keeps its initial empty list and IFShow is cleared,
                // so Load skips the remaining steps.
                if (err.Contains("ERROR:"))
                {
                    IFShow = false;
                    if (err.Contains("网络异常"))
                    {
                        ShowTiShi(err.Substring("ERROR:".Length), "3");
                    }
                    return;
                }
                TimeList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(err);

            }
            catch (Exception ex)
            {
                IFShow = false;
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                }
            }
        }

        #endregion

        #region 页面初始化

        /// <summary>
        /// Positions the header, encodes the identity fields, then runs the start-up queries in a
        /// fixed order: open times, student info, project list, and finally the panel for the first
        /// open project. Each later step runs only while IFShow is still true.
        /// </summary>
        private void AddRecord_Load(object sender, EventArgs e)
        {
            // The title is pinned at x 438 and the student labels follow it: with the designer
            // widths, lab_StuInfo starts at 438 + 130 + 3 = 571. These positions are computed from
            // the designer text, before InitStudentInfo replaces it, and are not recomputed
            // afterwards.
            pic_Title.Left = 438;

            lab_StuInfo.Left = pic_Title.Left + pic_Title.Width + 3;
            lab_StuName.Left = lab_StuInfo.Left + lab_StuInfo.Width + 4;

            // The identity values are encoded once here into the static fields. Every later call
            // in this form that passes e_strSign and its companions depends on this line running
            // first.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);


            //图片
            InitImage();

            //线程安全
            CheckForIllegalCrossThreadCalls = false;

            //dgv
            dgv_project.AutoGenerateColumns = false;
            // With header visual styles turned off, the header cell style set in the designer is
            // used instead of the system theme.
            dgv_project.EnableHeadersVisualStyles = false;


            dgv_project.BorderStyle = BorderStyle.FixedSingle;
            dgv_project.BorderColor = Color.FromArgb(231, 238, 251);

            //查询时间
            InitialTimeList();
            //学生信息初始化查询
            if (IFShow)
                InitStudentInfo();
            // Read after InitStudentInfo, so it holds the student's phase from the server.
            // InitialCombo compares TimeList rows against it.
            currentPhaseName = lab_StuPhase.Text;
            //项目初始化查询
            if (IFShow)
                InitialCombo();

            //右侧panel初始化查询查询
            if (IFShow)
            {
                string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
                string backMessage = string.Empty;
                // FirstProjectIndex indexes the bound rows. If InitialCombo bound no projects,
                // this indexing throws, and Load has no catch around it.
                if (dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells["projectname"].Value.ToString();
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells["ProjectID"].Value.ToString();

                    // Moving the binding position makes this row dgv_project.CurrentRow.
                    // RefreshPanel reads CurrentRow to choose the hint text, and the save handlers
                    // read it for the evaluation flag and to mark the row done.
                    dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;
                    // dgv_project_row records the loaded row, so CellClick can tell a real switch
                    // from a click on the row already shown.
                    dgv_project_row = FirstProjectIndex;

                    // A null FinishState becomes an empty string. RefreshPanel disables pic_TiJiao
                    // only when this text is 未开放.
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();

                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());

                    // The project's attribute definitions are fetched here and handed to
                    // RefreshPanel, which rebuilds the panel from them.
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    // Only the value 是 in the hidden 是否提交 and 是否教师评价 cells sets these flags.
                    // RefreshPanel then uses IFPingJia to decide whether the controls are
                    // read-only.
                    IFTiJiao = dgv_project.Rows[FirstProjectIndex].Cells["是否提交"].Value.ToString() == "是" ? true : false;
                    IFPingJia = dgv_project.Rows[FirstProjectIndex].Cells["是否教师评价"].Value.ToString() == "是" ? true : false;

                    RefreshPanel(backMessage);
                }
            }

        }

        /// <summary>
        /// 设置图片
        /// </summary>
        private void InitImage()
        {

            // Stretch layout scales each button and title image to its picture box. The hover
            // handlers later swap the same boxes between their normal and hover images.
            pic_ProjectName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btn_BaoCun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pic_TiJiao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            this.pic_ProjectName.BackgroundImage = ImageHelper.GetImage("s项目类型标题");
            this.btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原");
            this.pic_TiJiao.BackgroundImage = ImageHelper.GetImage("s保存-原");
            this.picture.Image = ImageHelper.GetImage("s未完成");
            this.BackgroundImage = ImageHelper.GetImage("s窗体背景");

            this.pic_Title.BackgroundImage = ImageHelper.GetImage("s项目录入标题");
        }

        /// <summary>
        /// Fetches the student's record, fills the name, phase, class and combined info labels, and
        /// derives the school year and term from the server's current month. It has no catch of its
        /// own, so a failed call or parse propagates into AddRecord_Load.
        /// </summary>
        private void InitStudentInfo()
        {
            string e_UserLogin = JiaJieMi.EncodeStr(strUserLogin);

            string backmessage = ServicesAPI.Connect(proxy => proxy.GetUserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogin));

            if (backmessage.Contains("ERROR:"))
            {
                IFShow = false;
                if (backmessage.Contains("网络异常"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                }
            }
            else
            {
                // Only the first user row is used; an empty list makes the [0] index throw.
                List<UserInfoViewModel> userModel =
                    Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<UserInfoViewModel>>(backmessage);
                //学生信息
                lab_StuName.Text = userModel[0].Name;
                lab_StuPhase.Text = userModel[0].Phase;
                // Grade and class are joined as "<grade>级<class>班": Grade 2020 and Class 5 give
                // 2020级5班, the same shape as the designer sample.
                lab_StuClass.Text = userModel[0].Grade + "级" + userModel[0].Class + "班";

                //获取服务器时间
                DateTime dt_now = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                // The server's time is used, so the term does not depend on the client clock.
                int nMonth = dt_now.Month;
                int nYear = dt_now.Year;
                // Months 9 to 12 of year Y give Y to Y+1 上学期. Months 1 and 2 give Y-1 to Y 上学期.
                // Months 3 to 8 give Y-1 to Y 下学期. So month 10 gives Y and Y+1, and month 4 gives
                // Y-1 and Y. Every term string sent to the server is built from these three
                // labels.
                switch (nMonth)
                {
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        {
                            lab_StartYear.Text = nYear.ToString();
                            lab_EndYear.Text = (nYear + 1).ToString();
                            lab_StuTerm.Text = "上学期";
                            break;
                        }
                    case 2:
                    case 1:
                        {
                            lab_StartYear.Text = (nYear - 1).ToString();
                            lab_EndYear.Text = nYear.ToString();
                            lab_StuTerm.Text = "上学期";
                            break;
                        }
                    default:
                        {
                            lab_StartYear.Text = (nYear - 1).ToString();
                            lab_EndYear.Text = nYear.ToString();
                            lab_StuTerm.Text = "下学期";
                            break;
                        }
                }
                // studentNo is what InitFinishState sends, so this method must run before
                // InitialCombo.
                studentNo = userModel[0].IDNumber;

                // The visible header shows class and name together; the separate name, phase and
                // class labels are hidden in the designer.
                lab_StuInfo.Text = lab_StuClass.Text + "  " + lab_StuName.Text;
            }
        }

        /// <summary>
        /// 放置完成状态的
        /// </summary>
        private void InitFinishState()
        {
            // Asks for the student's finish states in the current term, written as
            // "<start>-<end>学年 <term>". Every error reply here is shown and clears IFShow, even
            // one that does not mention 网络异常.
            string studentNo = this.studentNo;
            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string e_StudentNo = JiaJieMi.EncodeStr(studentNo);
            string e_term = JiaJieMi.EncodeStr(term);
            string backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectFinishState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentNo, e_term));

            if (backmessage.Contains("ERROR:"))
            {
                IFShow = false;
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The list is cleared and then replaced, so after a successful call stateList
                // holds exactly the server's rows.
                stateList.Clear();
                stateList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backmessage);
            }
        }
        #endregion

        #region 折叠式面板代码 

        /// <summary>
        /// Rebuilds the right-hand panel for nProjectID; backmessage is the
        /// ChaXun_RecordAttributes_All reply for that project. Any exception clears the panel,
        /// disables saving and shows a message.
        /// </summary>
        private void RefreshPanel(string backmessage)
        {
            try
            {
                if (IFPingJia)
                {
                    pic_TiJiao.Enabled = false;
                }
                else
                {
                    pic_TiJiao.Enabled = true;
                }

                // This assignment decides pic_TiJiao's final state: it is enabled unless the
                // current project is 未开放. For evaluated projects, read-only comes from OnlyRead on
                // each control built below.
                pic_TiJiao.Enabled = currentProjectIFOpen == "未开放" ? false : true;
                // btn_BaoCun is re-enabled on every rebuild. It is hidden in the designer, and the
                // catch below disables both buttons again.
                btn_BaoCun.Enabled = true;

                // An error here returns before the panel is cleared, so the previous project's
                // controls stay on screen.
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }
                //获取当前项目文件设置信息
                GetProjectFileInfo();
                //获取项目ID和recordid
                RefreshData();

                //获取当前项目文件
                int returnProjectAnnexCount = 0;
                // The attachment list for this user, project and term is fetched here only to be
                // counted. The same reply text in error is parsed again below to build the
                // attachment control. On an error reply the count stays 0, and the panel treats
                // the project as having no uploads.
                string error = string.Empty;
                projectannex projectannex = new projectannex();
                projectannex.ProjectID = nProjectID;
                projectannex.UserLogin = userlogin;

                // The term text has to match the format used by RefreshData and the save handlers,
                // so the server finds the same rows.
                projectannex.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                string strattribute2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectannex);
                string e_strattribute2 = JiaJieMi.EncodeStr(strattribute2);

                error = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew_TempTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));
                if (error.Contains("ERROR:"))
                {
                    ShowTiShi(error.Substring("ERROR:".Length), "3");
                }
                else
                {
                    returnProjectAnnexCount = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(error).Count;
                }

                // The panel is emptied and rebuilt on every call. n is the next free y position,
                // starting at 1, and width leaves 1 pixel on each side.
                // 先滚回顶部再重建：上下锚定的 labZhanShi、labZhanShi1 在 panel2 滚动时重建，Mono 会把它们拉高，挡住新项目
                panel2.AutoScrollPosition = new Point(0, 0);
                pnlKong.Visible = true;
                pnlKong.Controls.Clear();
                pnlKong.Height = 2;
                bool IFScroll = false;//是否需要滚动条
                int n = 1;
                int width = pnlKong.Width - 2;
                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                }
                else if (backmessage.Trim() != "")
                {
                    //列表
                    recordAttributessesList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                    // The title control takes the first slot, and every save handler skips it by
                    // its Name, title. recordAttributessesList, parsed just above, is kept for the
                    // length check at save time.
                    LabelTwoNew lbl_title = new LabelTwoNew();
                    lbl_title.Parent = pnlKong;
                    lbl_title.Name = "title";
                    lbl_title.Width = width;
                    lbl_title.Location = new System.Drawing.Point(1, n);
                    pnlKong.Controls.Add(lbl_title);
                    n += lbl_title.Height + 2;

                    // Each definition becomes one control placed at y = n, and n then moves down
                    // by that control's height plus 2 pixels.
                    foreach (RecordAttributess item in recordAttributessesList)
                    {
                        string labText = item.AttributeName;
                        // Only the exact flag 否 marks a field as required (必填); null or any other
                        // value gives 选填.
                        if (item.AttributeValueIFNull != null && item.AttributeValueIFNull == "否")
                        {
                            labText += "(必填)";
                        }
                        else
                        {
                            labText += "(选填)";
                        }

                        //动态控件
                        if (item.AttributeType == "学生记录选择")
                        {
                            // The control's Name is the attribute ID. The save handlers send
                            // c.Name as AttributeID, so this name must stay the ID.
                            string keyS = item.AttributeID.ToString();
                            LabelDropDownNew lbl_choose = new LabelDropDownNew();
                            lbl_choose.txt.TextChanged += new EventHandler(Control_TextChanged);
                            lbl_choose.cmb.SelectedIndexChanged += Cmb_SelectedIndexChanged;
                            lbl_choose.Name = keyS;
                            // Tag meiju tells the save handlers to read the cmb combo box text as
                            // the value, with no required check and no length check.
                            lbl_choose.Tag = "meiju";
                            lbl_choose.Location = new System.Drawing.Point(1, n);
                            lbl_choose.Width = width;
                            string attrvalue2 = string.Empty;
                            // The stored value comes from the first attrValueList row with the
                            // same AttributeID. When there is none, attrvalue2 stays empty and
                            // only the hint is shown.
                            if (attrValueList.Count != 0 && attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                            {
                                attrvalue2 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                            }
                            if (attrvalue2 != "")
                            {
                                lbl_choose.TiShi(labText, item.TiShi, item.AttributeValueRange, attrvalue2, true);
                                lbl_choose.RefreshContent(labText, attrvalue2);
                            }
                            else
                            {
                                lbl_choose.TiShi(labText, item.TiShi, item.AttributeValueRange, "", true);
                            }
                            lbl_choose.IFNull(item.AttributeValueIFNull, item.TiShi);
                            if (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + lbl_choose.Height > panel2.Height)
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            // For an evaluated project the dropdown is made read-only, so the
                            // student can still see the chosen value but not change it.
                            if (IFPingJia)
                            {
                                lbl_choose.OnlyRead();
                            }
                            pnlKong.Controls.Add(lbl_choose);
                            n += lbl_choose.Height + 2;
                        }
                        else
                        {
                            int vs = 0;
                            // The length comes from the SQL type text. For "nvarchar(200)",
                            // Substring(9) gives "200)", and dropping the last character gives
                            // 200; for "varchar(50)", Substring(8) gives 50. nvarchar is tested
                            // first because "nvarchar" also contains "varchar". Any other type
                            // leaves vs at 0 and gets the plain box. A non-numeric length such as
                            // "max" throws here, and the outer catch clears the panel.
                            if ((item.AttributeValueType).Contains("nvarchar"))
                            {
                                string big = item.AttributeValueType.Substring(9);
                                big = big.Substring(0, big.Length - 1);
                                vs = Convert.ToInt32(big);

                            }
                            else if ((item.AttributeValueType).Contains("varchar"))
                            {
                                string smaill = item.AttributeValueType.Substring(8);
                                smaill = smaill.Substring(0, smaill.Length - 1);
                                vs = Convert.ToInt32(smaill);

                            }

                            // The declared length picks the control. 400 to 500 gets
                            // LabelMultiTxtMoreNew with Tag 500; 200 to 399 gets LabelMultiTxtNew
                            // with Tag 200; 100 to 199 gets LabelMulTxtOneNew with Tag 100.
                            // Anything else, such as 0, 50 or 600, gets the single-line
                            // LabelTxtNew with Tag 0. A length of 400 matches this first test, so
                            // the later 200-to-400 test never sees it.
                            if (vs >= 400 && vs <= 500)//多行
                            {
                                string keyS = item.AttributeID.ToString();
                                LabelMultiTxtMoreNew btt = new LabelMultiTxtMoreNew();
                                btt.txt.TextChanged += new EventHandler(Control_TextChanged);
                                btt.Name = keyS;
                                // The Tag is an int, so the save handlers see it through ToString
                                // as the text 500, 200, 100 or 0.
                                btt.Tag = 500;
                                btt.Location = new System.Drawing.Point(1, n);
                                btt.Width = width;
                                string attrvalue2 = string.Empty;
                                if (attrValueList.Count != 0 && attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    attrvalue2 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                                if (attrvalue2 != "")
                                {
                                    btt.TiShi(labText, item.TiShi, vs);
                                    btt.RefreshContent(labText, attrvalue2);
                                }
                                else
                                {

                                    // With no stored value, a project whose current grid row says
                                    // 完成 gets an empty hint, while null or any other state gets
                                    // the definition's TiShi text. CurrentRow is the row made
                                    // current by Load's binding position, or by the click that led
                                    // to changeproject.
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        btt.TiShi(labText, item.TiShi, vs);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        btt.TiShi(labText, "", vs);
                                    }
                                    else
                                    {
                                        btt.TiShi(labText, item.TiShi, vs);
                                    }
                                }

                                btt.IFNull(item.AttributeValueIFNull, item.TiShi);

                                // IFScroll becomes true once the panel already reaches 10 pixels
                                // past panel2's height, or once this control would cross that
                                // line. It then stays true for the rest of this rebuild.
                                if (pnlKong.Bottom + 10 > panel2.Height ||
                                    (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + btt.Height > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                if (IFPingJia)
                                {
                                    // On evaluated projects the multi-line controls get both
                                    // NoShow and OnlyRead, while the single-line box further down
                                    // gets only OnlyRead.
                                    btt.NoShow();
                                    btt.OnlyRead();
                                }

                                pnlKong.Controls.Add(btt);
                                n += btt.Height + 2;
                            }
                            else if (vs >= 200 && vs <= 400)           //大行
                            {
                                string keyS = item.AttributeID.ToString();
                                LabelMultiTxtNew btt = new LabelMultiTxtNew();
                                btt.txt.TextChanged += new EventHandler(Control_TextChanged);
                                btt.Name = keyS;
                                btt.Tag = 200;
                                btt.Location = new System.Drawing.Point(1, n);
                                btt.Width = width;
                                string attrvalue2 = string.Empty;
                                if (attrValueList.Count != 0 && attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    attrvalue2 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                                if (attrvalue2 != "")
                                {
                                    btt.TiShi(labText, item.TiShi, vs);
                                    btt.RefreshContent(labText, attrvalue2);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        btt.TiShi(labText, item.TiShi, vs);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        btt.TiShi(labText, "", vs);
                                    }
                                    else
                                    {
                                        btt.TiShi(labText, item.TiShi, vs);
                                    }
                                }

                                btt.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if (pnlKong.Bottom + 10 > panel2.Height ||
                                    (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + btt.Height > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                if (IFPingJia)
                                {
                                    btt.NoShow();
                                    btt.OnlyRead();
                                }
                                pnlKong.Controls.Add(btt);
                                n += btt.Height + 2;
                            }
                            else if (vs >= 100 && vs < 200)//中行
                            {
                                string keyS = item.AttributeID.ToString();
                                LabelMulTxtOneNew cwb = new LabelMulTxtOneNew();
                                cwb.txt.TextChanged += new EventHandler(Control_TextChanged);
                                cwb.Name = keyS;
                                cwb.Tag = 100;
                                cwb.Location = new System.Drawing.Point(1, n);
                                cwb.Width = width;
                                // For this medium kind the read-only calls come before the content
                                // is filled in, unlike the other control kinds.
                                if (IFPingJia)
                                {
                                    cwb.NoShow();
                                    cwb.OnlyRead();
                                }

                                string attrvalue2 = string.Empty;
                                if (attrValueList.Count != 0 && attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    attrvalue2 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                                if (attrvalue2 != "")
                                {
                                    cwb.TiShi(labText, item.TiShi, vs);
                                    cwb.RefreshContent(labText, attrvalue2);
                                }
                                else
                                {

                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        cwb.TiShi(labText, item.TiShi, vs);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        cwb.TiShi(labText, "", vs);
                                    }
                                    else
                                    {
                                        cwb.TiShi(labText, item.TiShi, vs);
                                    }
                                }

                                cwb.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if (pnlKong.Bottom + 10 > panel2.Height ||
                                    (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + cwb.Height > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);


                                pnlKong.Controls.Add(cwb);
                                n += cwb.Height + 2;
                            }
                            else
                            {
                                // The single-line box is the only kind whose value the save
                                // handlers check against the declared length vs.
                                string keyS = item.AttributeID.ToString();
                                LabelTxtNew cwc = new LabelTxtNew();
                                cwc.txt.TextChanged += new EventHandler(Control_TextChanged);
                                cwc.Name = keyS;
                                cwc.Tag = 0;
                                cwc.Location = new System.Drawing.Point(1, n);
                                cwc.Width = width;
                                string attrvalue2 = string.Empty;
                                if (attrValueList.Count != 0 && attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault() != null)
                                {
                                    attrvalue2 = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                                if (attrvalue2 != "")
                                {
                                    cwc.TiShi(labText, item.TiShi);
                                    cwc.RefreshContent(labText, attrvalue2);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                    {
                                        cwc.TiShi(labText, item.TiShi);
                                    }
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                    {
                                        cwc.TiShi(labText, "");
                                    }
                                    else
                                    {
                                        cwc.TiShi(labText, item.TiShi);
                                    }
                                }
                                cwc.IFNull(item.AttributeValueIFNull, item.TiShi);
                                if (pnlKong.Bottom + 10 > panel2.Height ||
                            (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + cwc.Height > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                if (IFPingJia)
                                {
                                    cwc.OnlyRead();
                                }
                                pnlKong.Controls.Add(cwc);
                                n += cwc.Height + 2;
                            }
                        }
                    }
                    //学生附件
                    if (returnProjectAnnexCount > 0)//已上传
                    {
                        // The attachment control is always the last one, so n is not advanced
                        // after it. Evaluated projects get ShowFileNew, which only displays files;
                        // all others get addFileNew. When the count above is positive, FuJianList
                        // is filled from the attachment reply.
                        if (IFPingJia)
                        {
                            ShowFileNew nAdd = new ShowFileNew();
                            nAdd.TiShiFormEvent += new ShowFileNew.TiShiForm(ShowTiShi);

                            nAdd.Location = new System.Drawing.Point(1, n);
                            nAdd.Tag = "附件";
                            nAdd.UserLogin = strUserLogin;
                            nAdd.nProjectID = nProjectID;
                            nAdd.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            nAdd.FuJianList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(error);
                            nAdd.GetSizeEvent1 += new ShowFileNew.GetSizeDelegate1(GetSizeEvent);
                            nAdd.GetLocationEvent1 += new ShowFileNew.GetLocationDelegate1(GetLocationEvent);
                            nAdd.Width = width;
                            nAdd.FunctionName = "学生录入";
                            // fileNum, fileSize and fileSezeStr come from GetProjectFileInfo,
                            // which ran at the start of this rebuild.
                            nAdd.TiShi("上传附件", fileNum, fileSize, "学生录入", fileSezeStr);
                            if (pnlKong.Bottom + 10 > panel2.Height ||
                            (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + nAdd.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(nAdd);
                        }
                        else
                        {
                            // filePath is reached through the addFileNew type, so it is shared.
                            // Clearing it before building the new control drops the paths picked
                            // for the project shown before.
                            addFileNew.filePath.Clear();
                            addFileNew nAdd = new addFileNew();
                            nAdd.TiShiFormEvent += new addFileNew.TiShiForm(ShowTiShi);

                            nAdd.Location = new System.Drawing.Point(1, n);
                            nAdd.Tag = "附件";
                            nAdd.UserLogin = strUserLogin;
                            nAdd.nProjectID = nProjectID;
                            nAdd.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            nAdd.FuJianList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(error);
                            nAdd.GetSizeEvent1 += new addFileNew.GetSizeDelegate1(GetSizeEvent);
                            nAdd.GetLocationEvent1 += new addFileNew.GetLocationDelegate1(GetLocationEvent);
                            nAdd.Width = width;
                            nAdd.TiShi("上传附件", fileNum, fileSize, "学生录入", fileSezeStr);
                            if (pnlKong.Bottom + 10 > panel2.Height ||
                            (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + nAdd.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(nAdd);
                        }
                    }
                    else//未上传过
                    {
                        if (IFPingJia)
                        {
                            ShowFileNew cwl = new ShowFileNew();
                            cwl.TiShiFormEvent += new ShowFileNew.TiShiForm(ShowTiShi);

                            cwl.Location = new System.Drawing.Point(1, n);
                            cwl.Tag = "附件";
                            cwl.UserLogin = strUserLogin;
                            cwl.nProjectID = nProjectID;
                            cwl.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            cwl.GetSizeEvent1 += new ShowFileNew.GetSizeDelegate1(GetSizeEvent);
                            cwl.GetLocationEvent1 += new ShowFileNew.GetLocationDelegate1(GetLocationEvent);
                            cwl.Width = width;
                            cwl.FunctionName = "学生录入";
                            cwl.TiShi("上传附件", fileNum, fileSize, "学生录入", fileSezeStr);
                            if (pnlKong.Bottom + 10 > panel2.Height ||
                            (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + cwl.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(cwl);
                        }
                        else
                        {

                            // FuJianZhanShiList is reset only in this case: an editable project
                            // with no uploads.
                            FuJianZhanShiList = new List<ProjectAnnexViewModel>();


                            addFileNew.filePath.Clear();
                            addFileNew cwm = new addFileNew();
                            cwm.TiShiFormEvent += new addFileNew.TiShiForm(ShowTiShi);

                            cwm.Location = new System.Drawing.Point(1, n);
                            cwm.Tag = "附件";
                            cwm.UserLogin = strUserLogin;
                            cwm.nProjectID = nProjectID;
                            cwm.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                            cwm.Width = width;
                            cwm.GetSizeEvent1 += new addFileNew.GetSizeDelegate1(GetSizeEvent);
                            cwm.GetLocationEvent1 += new addFileNew.GetLocationDelegate1(GetLocationEvent);
                            cwm.TiShi("上传附件", fileNum, fileSize, "学生录入", fileSezeStr);
                            if (pnlKong.Bottom + 10 > panel2.Height ||
                            (pnlKong.Bottom + 10 < panel2.Height && pnlKong.Bottom + 10 + cwm.Height > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            pnlKong.Controls.Add(cwm);
                        }

                    }


                    // labZhanShi and labZhanShi1 become 1-pixel lines just above and just below
                    // pnlKong, framing the built controls. They are placed after all controls are
                    // added, so pnlKong.Bottom is already final.
                    labZhanShi.Visible = true;
                    labZhanShi.Height = 1;
                    labZhanShi.Width = pnlKong.Width;
                    labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
                    labZhanShi1.Visible = true;
                    labZhanShi1.Height = 1;
                    labZhanShi1.Width = pnlKong.Width;
                    labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);

                }
                else
                {
                    // A blank attribute reply leaves the cleared panel empty and shows 缺少数据.
                    ShowTiShi("缺少数据", "3");
                }

            }
            catch (Exception)
            {
                // On any exception both buttons are disabled and the panel and its frame lines are
                // hidden, so no save can run against a half-built panel.
                pic_TiJiao.Enabled = false;
                btn_BaoCun.Enabled = false;
                pnlKong.Controls.Clear();
                pnlKong.Visible = false;
                labZhanShi.Visible = false;
                labZhanShi1.Visible = false;
                ShowTiShi("初始化失败,请切换页面重试", "3");
            }
        }

        #endregion

        /// <summary>
        /// 改变下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 does not count as an edit. Any other selection marks the form as edited and
            // tells the host through OnInput.
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedIndex != 0)
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }

        /// <summary>
        /// 录入控件文本改变时标记为已编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = sender as RichTextBox;
            // && binds tighter than ||, so the test reads: a Tag on the text box other than 0, or
            // non-empty text that is not gray. Text shown in gray is not counted as input.
            if ((rtb.Tag != null && rtb.Tag.ToString() != "0") || rtb.Text != "" && rtb.ForeColor != Color.Gray)
            {
                if_edited = true;
                OnInput(this, new MyEventArgs(if_edited));
            }
        }
        private void SetPanelScroll(bool IFScroll)
        {
        }

        /// <summary>
        /// 刷新当前右侧panle的查询数据   获取项目ID,用于查询filesetting
        /// 获取recordid用于查询filesettingValue  获取record文件的view，用于判断是否存在的
        /// </summary>
        private void RefreshData()
        {
            // Loads the stored values for this user, project and term into attrValueList and takes
            // nRecordID from the first row. An empty reply resets nRecordID to "-1"; an error
            // reply keeps both.
            ChaXun_RecordValueAttribute chaXun = new ChaXun_RecordValueAttribute();
            // These three fields select the stored values. The term must use the same
            // "<start>-<end>学年 <term>" format as the save handlers.
            chaXun.ProjectID = nProjectID;
            chaXun.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            chaXun.userlogin = userlogin;
            string backmessage = string.Empty;
            string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(chaXun);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);
            backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue_TempTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
            }
            else
            {

                attrValueList.Clear();
                attrValueList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backmessage);
                if (attrValueList.Count != 0)
                {
                    nRecordID = attrValueList[0].RecordID;
                }
                else
                {
                    nRecordID = "-1";
                }
            }
        }

        /// <summary>
        /// 获取项目文件设置
        /// </summary>
        private void GetProjectFileInfo()
        {
            // Sets fileNum, fileSezeStr and the per-type limits in FileTypeSize for the current
            // project. An error reply changes nothing and any exception is swallowed, so in both
            // cases the previous project's limits stay in place.
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backmessage = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                if (!backmessage.Contains("ERROR:"))
                {
                    filesetting Model = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<filesetting>(backmessage);
                    // With no settings row, the defaults are 3 files and 3 for fileSize, and the
                    // limit string comes from Global FileSetting or the built-in list. fileSize is
                    // set only in this branch.
                    if (Model == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = Model.FileCount;
                        fileSezeStr = Model.FileLength;
                    }

                    // A new FileTypeSize is created each time, so any type missing from the string
                    // reads 0, and the save handlers replace a 0 limit with their own fallback.
                    FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();

                    // Each piece is a two-character type name followed by a number, and
                    // Substring(2) keeps the number: "视频30|音频3|图片1|文档3" gives video 30, audio 3,
                    // image 1 and document 3. FUJianYaSuo_DoWork treats these numbers as
                    // megabytes.
                    string[] fileType = fileSezeStr.Split('|');

                    foreach (string fiiii in fileType)
                    {
                        if (fiiii.Contains("图片"))
                        {
                            FileTypeSize.tupianLength = fiiii.Substring(2).ToDouble();
                        }
                        if (fiiii.Contains("音频"))
                        {
                            FileTypeSize.yinpinLength = fiiii.Substring(2).ToDouble();
                        }
                        if (fiiii.Contains("视频"))
                        {
                            FileTypeSize.shipinLength = fiiii.Substring(2).ToDouble();
                        }
                        if (fiiii.Contains("文档"))
                        {
                            FileTypeSize.wendangLength = fiiii.Substring(2).ToDouble();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        #region 保存

        /// <summary>
        /// 录入按钮 先checkvalue，通过后先增删改数据库,返回主键，然后上传附件和保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click_原来的(object sender, EventArgs e)
        {
            // Submits with XinJian_RecordValue, reads attachments from addFile, checks video
            // duration before the size test, and calls DeleteProjectRecord on failure. The
            // compression folder is deleted first; a failed delete is tried once more and then
            // ignored.
            try
            {
                //清除附件未保存时的文件
                try
                {
                    string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                    if (System.IO.Directory.Exists(resultZongPath))
                    {
                        System.IO.Directory.Delete(resultZongPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                        if (System.IO.Directory.Exists(resultZongPath))
                        {
                            System.IO.Directory.Delete(resultZongPath, true);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                // IFStudent is always true here, so recordValue.Userlogin is set from Global.Items
                // and studentname is left as it was.
                string studentname = lab_StuName.Text.Trim();
                if (!IFStudent)
                {
                    recordValue.studentname = studentname;
                }
                else
                {
                    recordValue.Userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                }

                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;


                #region 添加每个value
                recordValue.valueList = new List<recordattributevalue>();

                // Every panel control except the title and the attachment control adds exactly one
                // value, in panel order. A failed required check returns before any server call,
                // so nothing is submitted.
                foreach (Control c in pnlKong.Controls)
                {
                    FenrotiaSystemModel.Model.recordattributevalue nAttributeValue = new FenrotiaSystemModel.Model.recordattributevalue();
                    if (c.Name == "title")
                    {
                        continue;
                    }
                    else if (c.Tag.ToString() == "附件")
                    {
                        // The attachment control only supplies the file lists; it adds no entry to
                        // valueList.
                        FileList = addFile.getFilePath();
                        FileNameList = addFile.FileNameList;
                        continue;
                    }
                    else if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                    {
                        // A field is required when lab_IFNull contains 否. Text equal to the hint
                        // counts as empty; the hint's \r\n is turned into \n first, so a hint with
                        // Windows line breaks still matches the box text, which uses \n.
                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string TiShiString = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == TiShiString || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }
                        //多行
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        // Hint text left in the box is saved as an empty string, so optional
                        // fields the student never touched are sent blank.
                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    else if (c.Tag.ToString() == "0")
                    {
                        //判断必填

                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string s21 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == s21 || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                            // Only the single-line kind gets a length check: its definition is
                            // found by project and attribute ID, and its type is parsed as in
                            // RefreshPanel. With varchar(50), a 51-character value stops the save
                            // and the message names the limit.
                            RecordAttributess ras = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                            int vs = 0;
                            if ((ras.AttributeValueType).Contains("nvarchar"))
                            {
                                string big = ras.AttributeValueType.Substring(9);
                                big = big.Substring(0, big.Length - 1);
                                vs = Convert.ToInt32(big);

                            }
                            else if ((ras.AttributeValueType).Contains("varchar"))
                            {
                                string smaill = ras.AttributeValueType.Substring(8);
                                smaill = smaill.Substring(0, smaill.Length - 1);
                                vs = Convert.ToInt32(smaill);

                            }
                            if (nAttributeValue.AttributeValue.Length > vs)
                            {
                                ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", vs), "2");
                                return;
                            }
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }

                    else if (c.Tag.ToString() == "meiju")//选择
                    {
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        // The combo box text is stored as it is, whether or not a choice was made.
                        nAttributeValue.AttributeValue = c.Controls[0].Controls["cmb"].Text;
                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    recordValue.valueList.Add(nAttributeValue);
                }
                #endregion
                recordValue.PhaseName = lab_StuPhase.Text;

                string strList = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(recordValue);
                string backmessage = string.Empty;
                // This submit passes the plain login and the JSON, not the encoded fields. A reply
                // starting with ERROR:MinGan* carries the offending words after that prefix.
                backmessage = ServicesAPI.Connect(proxy => proxy.XinJian_RecordValue(strUserLogin, strList));
                if (backmessage.Contains("ERROR:"))
                {
                    if (backmessage.Contains("ERROR:MinGan*"))
                    {
                        var strMinGan = labProjectName.Text + "中，" + backmessage.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再保存";
                        ShowTiShi(strMinGan, "3");
                        return;
                    }
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                // Any reply other than 0 or empty is taken as the record ID, so the rollback and
                // upload requests below name the record just written.
                if (backmessage != "0" && backmessage != "")
                {
                    nRecordID = backmessage;
                }

                #region                 ////文件上传

                //文件上传
                annexCount = 0;

                // Built after nRecordID is updated, so it identifies the record submitted above;
                // it is passed to the rollback call on each failure below.
                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = nRecordID;
                deleteRecordValue.Userlogin = userlogin;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                List<AddAttrUrl> addAttrUrlList = new List<AddAttrUrl>();
                List<AddAttrUrl> addAttrUrlList2 = new List<AddAttrUrl>();
                ZongyasuoReturnStr = "";
                // Each picked file is checked, size-tested and compressed if needed before
                // anything is uploaded. A missing file stops the whole save.
                foreach (AttributevalueAdd nAdd in FileList)
                {
                    AddAttrUrl nAddAttrUrl = new AddAttrUrl();
                    nAddAttrUrl.AddAttr = nAdd;
                    if (!File.Exists(nAdd.path))
                    {
                        DeleteProjectRecord(deleteRecordValue);
                        ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                        return;
                    }

                    string url = string.Empty;
                    // The server URL is strUrl followed by login, term, project ID and file name,
                    // joined with /; when UserLogin is null the student name takes the login's
                    // place. For login L, term T, project P and file F this gives strUrl +
                    // "L/T/P/F".
                    if (nAdd.UserLogin != null)
                    {
                        url = strUrl + nAdd.UserLogin + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }
                    else
                    {
                        url = strUrl + nAdd.studentname + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }

                    nAddAttrUrl.AddUrl = url;

                    FileInfo fileInfo = new FileInfo(nAdd.path);

                    // Videos are refused before the size test when ffmpeg reports an hours field
                    // above 0 or a minutes field above 10, so 00:10:59 passes and 00:11:00 does
                    // not.
                    if (fileInfo.Extension.ToUpper().Contains("MP4"))
                    {
                        string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                        bool IFRight = VideoTime(ffmpegPath, fileInfo.FullName);
                        if (!IFRight)
                        {
                            ShowTiShi("视频时长超过10分钟,请处理后重新上传", "3");
                            return;
                        }
                    }


                    // Each type's limit comes from FileTypeSize, with fallbacks when the setting
                    // is 0: image 1, video 60, audio 3, document 3. The DOC test also matches
                    // .DOCX.
                    double fileMaxLength = 0;
                    string fileMaxType = "";
                    if (fileInfo != null)
                    {
                        if (fileInfo.Extension.ToUpper().Contains("JPG"))
                        {
                            fileMaxLength = FileTypeSize.tupianLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 1;
                            }
                            fileMaxType = "图片";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP4"))
                        {
                            fileMaxLength = FileTypeSize.shipinLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 60;
                            }
                            fileMaxType = "视频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP3"))
                        {
                            fileMaxLength = FileTypeSize.yinpinLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "音频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("DOC")
                            || fileInfo.Extension.ToUpper().Contains("DOCX")
                            )
                        {
                            fileMaxLength = FileTypeSize.wendangLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "文档";
                        }


                        // Videos are compressed once they pass a quarter of their limit: with a 60
                        // MB limit the threshold is 15, so a 20 MB file is compressed. Other types
                        // use the full limit.
                        double fileMaxLength1 = 0;
                        if (fileInfo.Extension.ToUpper().Contains("MP4"))
                        {
                            fileMaxLength1 = fileMaxLength / 4;
                        }
                        else
                        {
                            fileMaxLength1 = fileMaxLength;
                        }
                        // The size in MB, rounded to two decimals: 1,572,864 bytes gives 1.5.
                        double filecurrentLenth = fileInfo.Length / 1024.0 / 1024.0;
                        filecurrentLenth = Math.Round(filecurrentLenth, 2, MidpointRounding.AwayFromZero);
                        // Documents are never compressed; they go straight onto the upload list
                        // whatever their size.
                        if (fileMaxType != "文档" && filecurrentLenth > fileMaxLength1)
                        {
                            ProcessOperator pp = new ProcessOperator();
                            double fileMaxLength2 = 0;
                            if (fileInfo.Extension.ToUpper().Contains("MP4"))
                            {
                                fileMaxLength2 = fileMaxLength / 4;
                                fileMaxLength2 = Math.Round(fileMaxLength2, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                fileMaxLength2 = fileMaxLength;
                            }
                            pp.MessageInfo = "文件" + fileInfo.Name + " 超过" + fileMaxType + "限定大小" + fileMaxLength2 + "M，正在压缩";
                            pp.BackgroundWork = FUJianYaSuo_DoWork;
                            pp.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianYaSuo_WorkerCompleted);

                            FileViewModel file = new FileViewModel();
                            file.FileName = fileInfo.FullName;
                            // FileLength carries the limit into FUJianYaSuo_DoWork in whole
                            // megabytes. The cast drops the fraction, so a limit of 2.5 becomes 2.
                            file.FileLength = (long)fileMaxLength;
                            file.FileState = Global.ARRAY_FILESTATE[2];

                            // The owner passed here is the form's grandparent control cast to
                            // Form, which is null when that control is not a form.
                            pp.Start(GetSizeEvent(), this.Parent.Parent as Form, file);
                            // When no compression problem has been recorded, the compressed path
                            // and byte length that FUJianYaSuo_DoWork wrote back into file replace
                            // the attachment's path and size, and the file joins the upload list.
                            if (ZongyasuoReturnStr.Length <= 0)
                            {
                                nAddAttrUrl.AddAttr.path = file.FileName;
                                nAddAttrUrl.AddAttr.FileLength = (int)file.FileLength;
                                addAttrUrlList.Add(nAddAttrUrl);
                            }
                        }
                        else
                        {
                            addAttrUrlList.Add(nAddAttrUrl);
                        }
                    }
                    else
                    {
                        continue;
                    }

                }

                // Any compression problem rolls back and stops before the upload. TrimEnd removes
                // the final 、 from the joined messages.
                if (ZongyasuoReturnStr.Length > 0)//判断是否是不符合压缩后的文件
                {
                    DeleteProjectRecord(deleteRecordValue);
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                    return;
                }


                // All approved files go up in one background job: the serialized list travels in
                // FileName, and the encoded identity values plus fileSezeStr, joined by #, travel
                // in FileLocalPath.
                if (addAttrUrlList.Count > 0)
                {
                    string addAttrUrlListString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(addAttrUrlList);
                    ProcessOperator p = new ProcessOperator();
                    p.MessageInfo = "正在上传附件";
                    p.BackgroundWork = FUJianUp_DoWork;
                    p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianUp_WorkerCompleted);

                    FileViewModel file = new FileViewModel();
                    file.FileName = addAttrUrlListString;//文件名放上传参数
                    file.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;//文件本地路径放参数就行
                    p.Start(GetSizeEvent(), this.Parent.Parent as Form, file);

                }
                // errorStr holds whatever FUJianUp_WorkerCompleted last wrote. A non-empty value
                // rolls back and reports the failure.
                if (errorStr.Length > 0)//判断是否是有上传过程中的错误
                {
                    DeleteProjectRecord(deleteRecordValue);
                    ShowTiShi(errorStr + "附件上传失败", "3");
                }
                else
                {
                    //修改重复文件名件
                    List<string> listForFilePath = this.FileNameList;
                    // FileNameList, the names from the attachment control, is sent with the user,
                    // project and term so the server can handle duplicate file names. A failure
                    // here also rolls back.
                    string strList2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(listForFilePath);
                    string e_deleteList = JiaJieMi.EncodeStr(strList2);

                    string e_Userlogin = JiaJieMi.EncodeStr(userlogin);
                    string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);

                    string backmessage2 = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));

                    if (backmessage2.Contains("ERROR:"))
                    {
                        if (backmessage2.Contains("网络异常"))
                        {
                            DeleteProjectRecord(deleteRecordValue);
                            ShowTiShi(backmessage2.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            DeleteProjectRecord(deleteRecordValue);
                            ShowTiShi("录入失败", "3");
                        }
                    }
                    else
                    {
                        // After success the row is marked finished directly in the grid. The
                        // attribute definitions and the submit status are then fetched again, and
                        // the panel is rebuilt.
                        ShowTiShi("录入成功", "1");
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s已完成");
                        dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";
                        string backmessageqishi = string.Empty;
                        //录入完成后刷新一次
                        if (dgv_project.CurrentRow.Cells["ProjectID"].Value != null)
                        {
                            nProjectID = dgv_project.CurrentRow.Cells["ProjectID"].Value.ToString();

                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());

                            backmessageqishi = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                            string e_Info = JiaJieMi.EncodeStr(strUserLogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString());

                            string backmessageIFTiJIao1 = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));

                            if (!backmessageIFTiJIao1.Contains("ERROR"))
                            {
                                // The status reply has the form "<submitted>#<evaluated>", so
                                // "是#否" sets IFTiJiao true and IFPingJia false. The check above
                                // looks for ERROR without the colon.
                                IFTiJiao = backmessageIFTiJIao1.Split('#')[0] == "是" ? true : false;
                                IFPingJia = backmessageIFTiJIao1.Split('#')[1] == "是" ? true : false;
                            }
                            else
                            {
                                if (backmessageIFTiJIao1.Contains("网络异常"))
                                {
                                    ShowTiShi(backmessageIFTiJIao1.Substring("ERROR:".Length), "3");
                                }
                                else
                                {
                                    ShowTiShi("查询当前项目录入信息失败", "3");
                                }
                                // If the status query fails, submit is disabled, btn_BaoCun stays
                                // enabled, and the panel is cleared and hidden.
                                pic_TiJiao.Enabled = false;
                                btn_BaoCun.Enabled = true;


                                pnlKong.Controls.Clear();
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                                return;
                            }
                            RefreshPanel(backmessageqishi);
                        }

                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // A channel that can no longer communicate ends the save with no message; any
                // other exception shows 保存失败.
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {

                }
                else
                {
                    ShowTiShi("保存失败", "3");
                }

            }

        }

        /// <summary>
        /// 新的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // This is the handler wired to pic_TiJiao. It refuses projects a teacher has already
            // evaluated, submits with TiJiao_RecordValue_New, compresses every non-document
            // attachment, and calls DeleteProjectRecord_NormalTable on failure. On success it
            // resets the edit state, and at the end it deletes the compression folder.
            try
            {

                //判断当前项目是否进行提交且教师已评价
                bool ifTiJiao = dgv_project.CurrentRow.Cells["是否教师评价"].Value.ToString() == "是" ? true : false;
                // ifTiJiao holds the grid's 是否教师评价 cell for the current row, not the IFTiJiao
                // field. A null cell makes ToString throw, and the catch below reports 保存失败.
                if (ifTiJiao)
                {
                    ShowTiShi("当前项目已进行教师评价，无法再进行修改", "2");
                    return;
                }
                string studentname = lab_StuName.Text.Trim();
                if (!IFStudent)
                {
                    recordValue.studentname = studentname;
                }
                else
                {
                    recordValue.Userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                }

                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;


                #region 添加每个value
                recordValue.valueList = new List<recordattributevalue>();

                // The collection rules match btn_ok_Click_原来的: the title is skipped, the
                // attachment lists come from addFileNew, the text kinds get required checks, only
                // Tag 0 gets the length check, and meiju takes the combo text.
                foreach (Control c in pnlKong.Controls)
                {
                    FenrotiaSystemModel.Model.recordattributevalue nAttributeValue = new FenrotiaSystemModel.Model.recordattributevalue();
                    if (c.Name == "title")
                    {
                        continue;
                    }
                    else if (c.Tag.ToString() == "附件")
                    {
                        // getFilePath and FileNameList are read from the addFileNew type, the same
                        // shared lists that RefreshPanel clears when it builds a new editable
                        // attachment control.
                        FileList = addFileNew.getFilePath();
                        FileNameList = addFileNew.FileNameList;
                        continue;
                    }
                    else if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                    {
                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string s21 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == s21 || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }
                        //多行
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");

                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    else if (c.Tag.ToString() == "0")
                    {
                        //判断必填

                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string s21 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == s21 || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                            RecordAttributess ras = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                            int vs = 0;
                            if ((ras.AttributeValueType).Contains("nvarchar"))
                            {
                                string big = ras.AttributeValueType.Substring(9);
                                big = big.Substring(0, big.Length - 1);
                                vs = Convert.ToInt32(big);

                            }
                            else if ((ras.AttributeValueType).Contains("varchar"))
                            {
                                string smaill = ras.AttributeValueType.Substring(8);
                                smaill = smaill.Substring(0, smaill.Length - 1);
                                vs = Convert.ToInt32(smaill);

                            }
                            if (nAttributeValue.AttributeValue.Length > vs)
                            {
                                ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", vs), "2");
                                return;
                            }
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }

                    else if (c.Tag.ToString() == "meiju")//选择
                    {
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        nAttributeValue.AttributeValue = c.Controls[0].Controls["cmb"].Text;
                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    recordValue.valueList.Add(nAttributeValue);
                }
                #endregion
                recordValue.PhaseName = lab_StuPhase.Text;
                // The project ID is set on the submitted object here and in btn_BaoCun_Click.
                recordValue.ProjectID = nProjectID;

                string strList = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(recordValue);

                // Project Pro004 needs at least one value or one .jpg attachment. If every value
                // is empty and only .mp3 files are picked, the save stops with the diary hint; an
                // upper-case .JPG still counts because the extension is lower-cased.
                if (recordValue.ProjectID == "Pro004")
                {
                    List<string> tempFile = addFileNew.FileNameList;
                    if (recordValue.valueList.All(s => s.AttributeValue == "") &&
                        tempFile.Where(s => Path.GetExtension(s).ToLower() == ".jpg").Count() == 0)
                    {
                        ShowTiShi("请在“我的日记”右侧空白区域输入日记内容或单击“添加附件”按钮上传日记图片", "2");
                        return;
                    }
                }

                string backmessage = string.Empty;
                backmessage = ServicesAPI.Connect(proxy => proxy.TiJiao_RecordValue_New(strUserLogin, strList));
                if (backmessage.Contains("ERROR:"))
                {
                    if (backmessage.Contains("ERROR:MinGan*"))
                    {
                        var strMinGan = labProjectName.Text + "中，" + backmessage.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                        ShowTiShi(strMinGan, "3");
                        return;
                    }
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                if (backmessage != "0" && backmessage != "")
                {
                    nRecordID = backmessage;
                }

                #region                 ////文件上传

                //文件上传
                annexCount = 0;

                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = nRecordID;
                deleteRecordValue.Userlogin = userlogin;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                List<AddAttrUrl> addAttrUrlList = new List<AddAttrUrl>();
                List<AddAttrUrl> addAttrUrlList2 = new List<AddAttrUrl>();
                ZongyasuoReturnStr = "";
                // errorStr is cleared here, so an upload failure left from an earlier save does
                // not fail this one.
                errorStr = "";
                foreach (AttributevalueAdd nAdd in FileList)
                {
                    AddAttrUrl nAddAttrUrl = new AddAttrUrl();
                    nAddAttrUrl.AddAttr = nAdd;
                    // A missing file removes the just-submitted values through
                    // DeleteProjectRecord_NormalTable before stopping.
                    if (!File.Exists(nAdd.path))
                    {
                        DeleteProjectRecord_NormalTable(deleteRecordValue);
                        ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                        return;
                    }

                    string url = string.Empty;
                    if (nAdd.UserLogin != null)
                    {
                        url = strUrl + nAdd.UserLogin + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }
                    else
                    {
                        url = strUrl + nAdd.studentname + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }

                    nAddAttrUrl.AddUrl = url;

                    FileInfo fileInfo = new FileInfo(nAdd.path);


                    double fileMaxLength = 0;
                    string fileMaxType = "";
                    if (fileInfo != null)
                    {
                        if (fileInfo.Extension.ToUpper().Contains("JPG"))
                        {
                            fileMaxLength = FileTypeSize.tupianLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 1;
                            }
                            fileMaxType = "图片";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP4"))
                        {
                            fileMaxLength = FileTypeSize.shipinLength;
                            if (fileMaxLength == 0)
                            {
                                // The fallback video limit in this handler is 10, where the other
                                // two handlers use 60.
                                fileMaxLength = 10;
                            }
                            fileMaxType = "视频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP3"))
                        {
                            fileMaxLength = FileTypeSize.yinpinLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "音频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("DOC")
                            || fileInfo.Extension.ToUpper().Contains("DOCX")
                            )
                        {
                            fileMaxLength = FileTypeSize.wendangLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "文档";
                        }

                        double fileMaxLength1 = 0;
                        fileMaxLength1 = fileMaxLength;
                        double filecurrentLenth = fileInfo.Length / 1024.0 / 1024.0;
                        filecurrentLenth = Math.Round(filecurrentLenth, 2, MidpointRounding.AwayFromZero);
                        // Here every image, video and audio file is compressed, not only oversized
                        // ones; only the progress text changes. A 0.4 MB JPG with a 1 MB limit
                        // shows 正在压缩 without the over-limit wording.
                        if (fileMaxType != "文档")
                        {
                            ProcessOperator pp = new ProcessOperator();
                            double fileMaxLength2 = 0;
                            fileMaxLength2 = fileMaxLength;
                            if (filecurrentLenth > fileMaxLength1)
                            {
                                pp.MessageInfo = "文件" + fileInfo.Name + " 超过" + fileMaxType + "限定大小" + fileMaxLength2 + "M，正在压缩";
                            }
                            else
                            {
                                pp.MessageInfo = "文件" + fileInfo.Name + " 正在压缩";
                            }

                            pp.BackgroundWork = FUJianYaSuo_DoWork;
                            pp.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianYaSuo_WorkerCompleted);

                            FileViewModel file = new FileViewModel();
                            file.FileName = fileInfo.FullName;
                            // The limit stays at 1 MB or more after the cast, so an image limit of
                            // 0.5 is sent as 1 instead of 0.
                            file.FileLength = Math.Max(1L, (long)fileMaxLength);
                            file.FileState = Global.ARRAY_FILESTATE[2];

                            pp.Start(GetSizeEvent(), this.Parent.Parent as Form, file);
                            if (ZongyasuoReturnStr.Length <= 0)
                            {
                                nAddAttrUrl.AddAttr.path = file.FileName;
                                nAddAttrUrl.AddAttr.FileLength = (int)file.FileLength;
                                addAttrUrlList.Add(nAddAttrUrl);
                            }
                        }
                        else
                        {
                            addAttrUrlList.Add(nAddAttrUrl);
                        }
                    }
                    else
                    {
                        continue;
                    }

                }

                if (ZongyasuoReturnStr.Length > 0)//判断是否是不符合压缩后的文件
                {
                    DeleteProjectRecord_NormalTable(deleteRecordValue);
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                    return;
                }


                if (addAttrUrlList.Count > 0)
                {
                    string addAttrUrlListString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(addAttrUrlList);
                    ProcessOperator p = new ProcessOperator();
                    p.MessageInfo = "正在上传附件";
                    p.BackgroundWork = FUJianUp_DoWork;
                    p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianUp_WorkerCompleted);

                    FileViewModel file = new FileViewModel();
                    file.FileName = addAttrUrlListString;//文件名放上传参数
                    file.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;//文件本地路径放参数就行
                    p.Start(GetSizeEvent(), this.Parent.Parent as Form, file);

                }
                if (errorStr.Length > 0)//判断是否是有上传过程中的错误
                {
                    DeleteProjectRecord_NormalTable(deleteRecordValue);
                    ShowTiShi(errorStr + "附件上传失败", "3");
                }
                else
                {
                    //修改重复文件名件
                    List<string> listForFilePath = this.FileNameList;
                    string strList2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(listForFilePath);
                    string e_deleteList = JiaJieMi.EncodeStr(strList2);

                    string e_Userlogin = JiaJieMi.EncodeStr(userlogin);
                    string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);

                    string backmessage2 = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile_NormalTableNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));

                    if (backmessage2.Contains("ERROR:"))
                    {
                        if (backmessage2.Contains("网络异常"))
                        {
                            DeleteProjectRecord_NormalTable(deleteRecordValue);
                            ShowTiShi(backmessage2.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            DeleteProjectRecord_NormalTable(deleteRecordValue);
                            ShowTiShi("保存失败", "3");
                        }
                    }
                    else
                    {
                        // A successful save clears both edit flags and tells the host, so
                        // checkedit reports nothing unsaved for this project.
                        addFileNew.if_firstaddfile = false;
                        if_edited = false;
                        OnInput(this, new MyEventArgs(false));

                        ShowTiShi("保存成功", "1");
                        dgv_project.CurrentRow.Cells["picture"].Value = ImageHelper.GetImage("s已完成");
                        dgv_project.CurrentRow.Cells["FinishState"].Value = "完成";
                        string backmessageqishi = string.Empty;
                        //录入完成后刷新一次
                        if (dgv_project.CurrentRow.Cells["ProjectID"].Value != null)
                        {
                            nProjectID = dgv_project.CurrentRow.Cells["ProjectID"].Value.ToString();

                            string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());

                            backmessageqishi = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                            string e_Info = JiaJieMi.EncodeStr(strUserLogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString());

                            string backmessageIFTiJIao1 = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));

                            if (!backmessageIFTiJIao1.Contains("ERROR"))
                            {
                                IFTiJiao = backmessageIFTiJIao1.Split('#')[0] == "是" ? true : false;
                                IFPingJia = backmessageIFTiJIao1.Split('#')[1] == "是" ? true : false;
                            }
                            else
                            {
                                if (backmessageIFTiJIao1.Contains("网络异常"))
                                {
                                    ShowTiShi(backmessageIFTiJIao1.Substring("ERROR:".Length), "3");
                                }
                                else
                                {
                                    ShowTiShi("查询当前项目录入信息失败", "3");
                                }
                                pic_TiJiao.Enabled = false;
                                // Unlike btn_ok_Click_原来的, both buttons are disabled here when the
                                // status query fails.
                                btn_BaoCun.Enabled = false;


                                pnlKong.Controls.Clear();
                                pnlKong.Visible = false;
                                labZhanShi.Visible = false;
                                labZhanShi1.Visible = false;
                                return;
                            }
                            RefreshPanel(backmessageqishi);
                        }

                    }
                    #endregion
                }

                //清除附件未保存时的文件
                try
                {
                    // The compression folder is removed on every path that reaches this point,
                    // whether the save succeeded or the upload failed. The early returns above do
                    // not reach this cleanup.
                    string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                    if (System.IO.Directory.Exists(resultZongPath))
                    {
                        System.IO.Directory.Delete(resultZongPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                        if (System.IO.Directory.Exists(resultZongPath))
                        {
                            System.IO.Directory.Delete(resultZongPath, true);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {

                }
                else
                {
                    ShowTiShi("保存失败", "3");
                }

            }

        }

        #region 附件保存相关       
        /// <summary>
        /// Runs ffmpeg -i on the file and reads the Duration line from its error stream, where
        /// ffmpeg writes file details. It returns false when the hours field is above 0 or the
        /// minutes field is above 10, so 00:10:59.00 passes while 00:11:00.00 and 01:00:00.00 fail.
        /// When no Duration line matches, it returns true.
        /// </summary>
        private bool VideoTime(string ffmpegPath, string inputFile)
        {
            bool IFwrong = true;
            string outputData = string.Empty;  //控制台信息
            string errorData = string.Empty;
            Process p = new Process();
            p.StartInfo.FileName = ffmpegPath;
            // The input path is wrapped in quotes, so a path with spaces stays a single argument.
            p.StartInfo.Arguments = " -i \"" + inputFile + "\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;

            p.OutputDataReceived += delegate(object ss, DataReceivedEventArgs ee)
            {
                outputData += ee.Data;
            };

            p.ErrorDataReceived += delegate(object ss, DataReceivedEventArgs ee)
            {
                errorData += ee.Data + "\r\n";
            };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            // Both streams are read asynchronously so neither pipe can fill up and block ffmpeg.
            // The parameterless WaitForExit also waits for the redirected output to drain before
            // the text is parsed.
            p.WaitForExit();
            Regex reDurationL = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})", RegexOptions.Compiled);
            Match mDurationL = reDurationL.Match(errorData);
            if (mDurationL.Success)
            {
                double tsL0 = double.Parse(mDurationL.Groups[1].Value);//时长提取，时
                double tsL1 = double.Parse(mDurationL.Groups[2].Value);//时长提取，分
                double tsL2 = double.Parse(mDurationL.Groups[3].Value);//时长提取，秒
                if (tsL0 > 0)
                {
                    IFwrong = false;
                }
                else
                {
                    if (tsL1 > 10)
                    {
                        IFwrong = false;
                    }
                }
            }


            return IFwrong;
        }

        /// <summary>
        /// Runs ffmpeg the same way as VideoTime but returns the duration as hours:minutes:seconds
        /// built from the parsed numbers, which drops leading zeros: 00:03:05.50 gives 0:3:5.5 in
        /// the current culture's number format. It returns an empty string when no Duration line is
        /// found.
        /// </summary>
        private string GetAudioTime(string ffmpegPath, string inputFile)
        {
            string strReturn = string.Empty;
            string outputData = string.Empty;  //控制台信息
            string errorData = string.Empty;
            Process p = new Process();
            p.StartInfo.FileName = ffmpegPath;
            p.StartInfo.Arguments = " -i \"" + inputFile + "\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;

            p.OutputDataReceived += delegate(object ss, DataReceivedEventArgs ee)
            {
                outputData += ee.Data;
            };

            p.ErrorDataReceived += delegate(object ss, DataReceivedEventArgs ee)
            {
                errorData += ee.Data + "\r\n";
            };
            p.Start();
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            p.WaitForExit();
            Regex reDurationL = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})", RegexOptions.Compiled);
            Match mDurationL = reDurationL.Match(errorData);
            if (mDurationL.Success)
            {
                double tsL0 = double.Parse(mDurationL.Groups[1].Value);//时长提取，时
                double tsL1 = double.Parse(mDurationL.Groups[2].Value);//时长提取，分
                double tsL2 = double.Parse(mDurationL.Groups[3].Value);//时长提取，秒

                strReturn = tsL0 + ":" + tsL1 + ":" + tsL2;
            }
            return strReturn;
        }

        #region 文件压缩
        /// <summary>
        /// Compresses one attachment into the 压缩文件夹 folder beside the program. On entry,
        /// fileViewModel.FileName is the source path and FileLength is the limit in MB; on exit
        /// both are replaced by the output file's path and its length in bytes, which the save
        /// handler then uploads. The result text is handed to Main through FormReturnEvent.
        /// </summary>
        private void FUJianYaSuo_DoWork(FileViewModel fileViewModel)
        {
            string backmessage = "";
            string backmessage2 = "";
            string backmessage3 = "";
            try
            {
                // Created on demand; the save handlers delete it before or after a save.
                // 压缩结果的路径要交给 ffmpeg 与 GDI+（本机程序），按本系统的路径分隔符拼接
                string resultZongPath = Path.Combine(Application.StartupPath, "压缩文件夹") + Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists(resultZongPath))
                {
                    System.IO.Directory.CreateDirectory(resultZongPath);
                }

                FileInfo fileInfo = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce mr = new MediaReduce.MediaReduce();

                string resultLenth = "";
                string errorInfo = "";
                string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";

                // The MB limit converted to bytes: 3 gives 3 × 1024 × 1024 = 3,145,728.
                double fileMaxLength = fileViewModel.FileLength * 1024 * 1024;
                if (fileInfo != null)
                {
                    switch (fileInfo.Extension.ToUpper())
                    {
                        case ".JPG"://image
                            long video_image_quality = quality_image.ToInt32();
                            int multiple = multiple_image.ToInt32();
                            int image_quality = 0;
                            // A JPG between half the limit and the full limit gets one pass at
                            // factor 1; with a 1 MB limit, a 0.6 MB file qualifies. Files at or
                            // under half the limit are left alone, and fileInfo keeps pointing at
                            // the original.
                            double maxPic = fileMaxLength / 2;
                            if (fileInfo.Length > maxPic && fileInfo.Length < fileMaxLength)
                            {
                                image_quality = 1;
                            }
                            if (image_quality == 1)//轻微-log的文件
                            {
                                resultLenth = mr.ConvertToJpegBySize(fileInfo.FullName, resultZongPath + fileInfo.Name, video_image_quality, 1);
                                if (resultLenth.Contains("ERROR"))
                                {
                                    errorInfo = "ERROR";
                                }
                                else
                                {
                                    fileInfo = new FileInfo(resultZongPath + fileInfo.Name);
                                }

                            }
                            else if (fileInfo.Length > fileMaxLength)//严重-huge的文件
                            {
                                // An oversized JPG is converted with factor multiple. If the
                                // result is still over the limit, the output is deleted and the
                                // original is converted again with factor multiple+1, then
                                // multiple+2 and so on, until it fits or the converter reports an
                                // error.
                                resultLenth = mr.ConvertToJpegBySize(fileInfo.FullName, resultZongPath + fileInfo.Name, video_image_quality, multiple);
                                if (resultLenth.Contains("ERROR"))
                                {
                                    errorInfo = "ERROR";
                                }
                                else
                                {
                                    FileInfo newFile = new FileInfo(resultZongPath + fileInfo.Name);
                                    int i = (multiple + 1);
                                    while (newFile.Length > fileMaxLength)
                                    {
                                        File.Delete(resultZongPath + fileInfo.Name);
                                        resultLenth = mr.ConvertToJpegBySize(fileInfo.FullName, resultZongPath + fileInfo.Name, video_image_quality, i);
                                        if (resultLenth.Contains("ERROR"))
                                        {
                                            errorInfo = "ERROR";
                                            break;
                                        }
                                        else
                                        {
                                            newFile = new FileInfo(resultZongPath + fileInfo.Name);
                                            i++;
                                        }
                                    }
                                    fileInfo = new FileInfo(resultZongPath + fileInfo.Name);
                                }
                            }
                            break;
                        case ".MP3":
                            // MP3 files are always re-encoded with time_audio and ar_audio. On
                            // failure, fileInfo stays on the original file.
                            resultLenth = mr.ConvertToMp3ByTime(ffmpegPath, fileInfo.FullName, "mp3", resultZongPath + fileInfo.Name, time_audio, ar_audio);
                            if (resultLenth.Contains("ERROR"))
                            {
                                errorInfo = "ERROR";
                                break;
                            }
                            fileInfo = new FileInfo(resultZongPath + fileInfo.Name);
                            break;
                        case ".MP4":
                            int width_mp4 = width_video.ToInt32();
                            bool preset_mp4 = preset_video.ToString().ToBoolean();
                            // MP4 conversion uses time_video, zhenlv_video, malv_video,
                            // width_video and preset_video. The converter's not-mp4 message
                            // becomes a per-file message, and any other error becomes the generic
                            // 压缩失败 text.
                            resultLenth = mr.ConvertToMp4ByTime(ffmpegPath, fileInfo.FullName, "mp4", resultZongPath + fileInfo.Name, time_video, zhenlv_video, malv_video, width_mp4, preset_mp4);
                            if (resultLenth.Contains("ERROR"))
                            {
                                if (resultLenth.Contains("ERROR:视频不是mp4格式，无法进行压缩!"))
                                {
                                    errorInfo = fileInfo.Name + "不是mp4格式，无法进行压缩!";
                                    break;
                                }
                                else
                                {
                                    errorInfo = "ERROR";
                                    break;
                                }

                            }
                            fileInfo = new FileInfo(resultZongPath + fileInfo.Name);
                            break;
                        default:
                            break;
                    }
                }

                // A conversion error puts the file's failure text into backmessage. Otherwise the
                // output is measured in MB, rounded like the caller's check, and a file still over
                // the limit puts its text into backmessage2.
                if (errorInfo.Length > 0)
                {
                    if (errorInfo == "ERROR")
                    {
                        backmessage += fileInfo.Name + "压缩失败";
                    }
                    else
                    {
                        backmessage += errorInfo;
                    }
                }
                else
                {
                    double fileLengthChuLi = fileInfo.Length / 1024.0 / 1024.0;
                    fileLengthChuLi = Math.Round(fileLengthChuLi, 2, MidpointRounding.AwayFromZero);
                    // For example, an output of 1.006 MB rounds to 1.01, which is over a 1 MB
                    // limit.
                    if (fileLengthChuLi > fileViewModel.FileLength)
                    {
                        backmessage2 += fileInfo.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }

                // Compression failure text goes before the "#" and over-limit text after it. When
                // neither part has text, the result is the single character "#". If an exception
                // is caught and the original is over the limit, backmessage3 names the file as failed.
                backmessage3 = backmessage + "#" + backmessage2;

                // These are written back even when nothing was converted, in which case the caller
                // uploads the original path with its byte length.
                fileViewModel.FileName = fileInfo.FullName;
                fileViewModel.FileLength = fileInfo.Length;
            }
            catch (Exception)
            {
                // After an exception, the file is reported as failed only when the source is still
                // over the MB limit. Otherwise backmessage3 stays empty and the file is accepted
                // as it is.
                if (File.Exists(fileViewModel.FileName) && new FileInfo(fileViewModel.FileName).Length / 1048576.0 > fileViewModel.FileLength)
                {
                    backmessage3 = Path.GetFileName(fileViewModel.FileName) + "压缩失败#";
                }
            }

            // The result reaches Main only for file states 2 or 3 of Global.ARRAY_FILESTATE; the
            // save handlers always send state 2.
            foreach (Form f in Application.OpenForms)
            {
                if (f is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += new FormReturnDelegate(((Main)f).ReturnResultEvent);
                        FormReturnEvent(backmessage3);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the DoWork result to ZongyasuoReturnStr only when it is longer than one character,
        /// so the bare # of a clean compression is ignored, while a text such as "a.jpg压缩失败#" is
        /// kept and followed by 、.
        /// </summary>
        private void FUJianYaSuo_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                {
                    if (e.ResultInfo.Length > 1)
                    {
                        ZongyasuoReturnStr += e.ResultInfo + "、";
                    }
                }
            }
            else
            {
                // A thrown exception is shown in a message box and is not added to
                // ZongyasuoReturnStr, so the save then continues with that file on the upload
                // list.
                MessageBox.Show("异常:" + e.BackGroundException.Message);
            }
        }
        #endregion

        #region 删除未完成所有
        private void DeleteProjectRecord(DeleteRecordValue deleteRecordValue)
        {
        }

        /// <summary>
        /// Sends the record's identity to ShanChu_RecordValue_NormalTable to undo a submit made by
        /// btn_ok_Click. The reply is not checked.
        /// </summary>
        private void DeleteProjectRecord_NormalTable(DeleteRecordValue deleteRecordValue)
        {
            string strdele = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(deleteRecordValue);
            string e_strdele = JiaJieMi.EncodeStr(strdele);

            string deleknowback = ServicesAPI.Connect(proxy => proxy.ShanChu_RecordValue_NormalTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strdele));
        }
        #endregion 

        #region FTP用
        private string GetFileUrl(string strUrl)
        {
            int index = strUrl.LastIndexOf(":");
            string str2 = strUrl.Substring(0, index);
            return str2 + ":8888/";
        }
        #endregion

        #region http 

        public event FUJianUploadDelegate FUJianUploadDelegateEvent;
        /// <summary>
        /// Runs only when no helper form is active: it creates a FileUpAndDown, raises the upload
        /// event so FuJianUploadEvent receives the job, then shows and closes the helper and clears
        /// the field.
        /// </summary>
        private void FUJianUp_DoWork(FileViewModel fileViewModel)//文件上传多个文件
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianUploadDelegateEvent = null;
                FUJianUploadDelegateEvent += new FUJianUploadDelegate(frmFileUpAndDown.FuJianUploadEvent);
                FUJianUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }

        }
        /// <summary>
        /// Copies the upload's error text after ERROR: into errorStr, or clears errorStr after a
        /// clean run. If the worker threw, errorStr changes only when the job carries an ERROR:
        /// text, so an earlier value can remain.
        /// </summary>
        private void FUJianUp_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
                else
                {
                    errorStr = "";
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }
        #endregion

        #region HTTPFTP单个文件上传
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// Works like FUJianUp_DoWork but targets UploadEvent, and shows the helper before raising
        /// the event.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                BlockUploadDelegateEvent = null;
                BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);
                frmFileUpAndDown.Show();
                BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// State 3 shows the error text after ERROR:. State 2 starts a second background job,
        /// UploadSave_DoWork, to record the uploaded file. Any other state does nothing.
        /// </summary>
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])//失败
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])//成功
                {
                    ProcessOperator r = new ProcessOperator();
                    r.MessageInfo = "正在保存附件。。。。";
                    r.BackgroundWork = UploadSave_DoWork;
                    r.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(UploadSave_WorkerCompleted);
                    r.Start(e.FileViewModel);
                }

            }
            else
            {
                ShowTiShi("附件上传失败", "3");
            }
        }

        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // The uploaded file's name, server path and extension are copied into the shared
            // AttributevalueAdd before it is serialized; its other fields keep whatever they
            // already held.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;

            try
            {
                string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(strattribute);
                string backmessage = ServicesAPI.Connect(proxy => proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                // The service reply goes to Main through FormReturnEvent, but only for file states
                // 2 or 3.
                foreach (Form f in Application.OpenForms)
                {
                    if (f is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            FormReturnEvent = null;
                            FormReturnEvent += new FormReturnDelegate(((Main)f).ReturnResultEvent);
                            FormReturnEvent(backmessage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("附件保存失败", "3");
                }

            }

        }

        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {

            if (e.BackGroundException == null)
            {
                // Only errors prefixed ERROR:XinXi are shown. A reply without ERROR: adds one to
                // annexCount.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else
                {
                    annexCount++;
                }
            }
            else
            {
                ShowTiShi("附件保存失败", "3");
            }
        }
        #endregion

        #region 获取附件展示
        /// <summary>
        /// FuJianZhanShiList is the list that getFuJianZhanShi downloads and displays; RefreshPanel
        /// resets it to empty for an editable project with no uploads.
        /// </summary>
        public List<ProjectAnnexViewModel> FuJianZhanShiList = new List<ProjectAnnexViewModel>();
        int yy = 0;
        /// <summary>
        /// fileNum, fileSize and fileSezeStr are set by GetProjectFileInfo and passed to the
        /// attachment control's TiShi; fileSezeStr is also appended to the upload parameters.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0;
        string fileSezeStr = "";
        FileInfoSettingAttributes_ZHANSHI FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
        /// <summary>
        /// 下载展示文件，只有当模式为“请求展示下载，上传已反馈使用”，提交确认后才能使用
        /// </summary>
        public void getFuJianZhanShi()
        {
            xiazaiComplete = "";
            // Downloads each entry of FuJianZhanShiList in turn with a WebClient into a folder
            // named after userlogin under the start-up path. Failed files are collected: if any
            // failed, one message is shown and nothing is displayed; otherwise ShowFileZong lays
            // them all out.
            System.Net.WebClient MyWebClient = new System.Net.WebClient();
            string filepath = Application.StartupPath + "\\" + userlogin;
            string returnShibai = "";
            foreach (ProjectAnnexViewModel p in FuJianZhanShiList)
            {
                string fileRealPath = filepath + "\\" + p.FileName + p.FileType;
                // After the loop, path holds the last file's local path.
                path = fileRealPath;

                if (!System.IO.Directory.Exists(filepath))
                {
                    System.IO.Directory.CreateDirectory(filepath);
                }

                try
                {
                    MyWebClient.DownloadFile(new Uri(p.ImagePath), path);
                }
                catch (Exception)
                {

                    returnShibai += p.FileName + p.FileType + "、";
                }
            }
            MyWebClient.Dispose();

            if (returnShibai.Length > 0)
            {
                ShowTiShi("获取附件失败", "3");
            }
            else
            {
                ShowFileZong(FuJianZhanShiList);
            }
        }

        /// <summary>
        /// Starts a background download of one attachment and returns its local path at once,
        /// before the download finishes. It overwrites nProjectID, userlogin and currentTerm, which
        /// the rest of the form also uses. With an ImagePath the file is fetched from there;
        /// otherwise Create_ProjectAnnexWeed first returns the server path.
        /// </summary>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;

            string fileName = FileName;
            string filepath = Application.StartupPath + "\\" + userlogin;

            // The local path is <start-up folder>\<userlogin>\<FileName>, and the folder is
            // created when missing.
            fileName = Application.StartupPath + "\\" + userlogin + "\\" + fileName;
            if (!System.IO.Directory.Exists(filepath))
            {
                System.IO.Directory.CreateDirectory(filepath);
            }


            try
            {
                //如果imagepath不为空，则直接下载
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator p = new ProcessOperator();
                    p.MessageInfo = "正在下载附件";
                    p.BackgroundWork = FUJianDownload_DoWork;
                    p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianDownload_WorkerCompleted);

                    FileViewModel file = new FileViewModel();
                    FileInfo fileInfo = new FileInfo(FileName);
                    file.FileName = ImagePath;//文件服务器路径
                    file.FileLocalPath = fileName;//文件本地全路径
                    p.Start(file);
                    return fileName;
                }
                else
                {
                    projectannex projectannex = new projectannex();
                    projectannex.ProjectID = nProjectID;
                    projectannex.UserLogin = userlogin;
                    projectannex.FileName = FileName;//文件名
                    projectannex.Term = currentTerm;
                    string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectannex);
                    string e_strattribute = JiaJieMi.EncodeStr(strattribute);

                    string error = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                    // A non-empty reply without ERROR is taken as the server path. Every failure
                    // deletes any partial local file; a 网络异常 reply returns the text after ERROR:,
                    // and every other failure returns "ERROR:附件下载失败".
                    if (error.Length > 0 && !error.Contains("ERROR"))
                    {
                        //创建好附件进行下载，第一个参数是文件名，第二个参数是文件存储路径
                        try
                        {
                            ProcessOperator p = new ProcessOperator();
                            p.MessageInfo = "正在下载附件";
                            p.BackgroundWork = FUJianDownload_DoWork;
                            p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianDownload_WorkerCompleted);

                            FileViewModel file = new FileViewModel();
                            FileInfo fileInfo = new FileInfo(FileName);
                            file.FileName = error;//文件服务器路径
                            file.FileLocalPath = fileName;//文件本地全路径
                            p.Start(file);
                            return fileName;
                        }
                        catch (Exception)
                        {
                            if (System.IO.File.Exists(fileName))
                            {
                                System.IO.File.Delete(fileName);
                            }

                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        if (System.IO.File.Exists(fileName))
                        {
                            System.IO.File.Delete(fileName);
                        }
                        if (error.Contains("网络异常"))
                        {
                            return error.Substring("ERROR:".Length);
                        }

                        return "ERROR:附件下载失败";
                    }
                }


            }
            catch (Exception)
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                return "ERROR:附件下载失败";
            }

        }

        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// Creates a helper, passes the job to FuJianDownloadEvent2, then shows and closes it.
        /// Errors come back through FUJianDownload_WorkerCompleted into errorStr_FUJianDownload.
        /// </summary>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += new FUJianDownloadDelegate(frmFileUpAndDown.FuJianDownloadEvent2);
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
                else
                {
                    errorStr_FUJianDownload = "";
                }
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
        /// On an error, the partial file at path is deleted. On success, pNow is shown and
        /// SuoLueTuCount goes up by one.
        /// </summary>
        private void WeedClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                ShowTiShi("附件下载失败", "3");
            }
            else
            {
                ShowFile(pNow);
                SuoLueTuCount++;
            }
        }
        ProjectAnnexViewModel pNow = new ProjectAnnexViewModel();
        string xiazaiComplete = "";
        private string errorStr_FUJianDownload = "";





        /// <summary>
        /// SuoLueTuCount, xLeng and yLeng form the layout cursor for attachment tiles; ShowFile and
        /// ShowFileZong read and advance them.
        /// </summary>
        int SuoLueTuCount = 0;
        int xLeng = 0;
        int yLeng = 0;
        /// <summary>
        /// Adds one attachment tile for a JPG, MP3, MP4, DOC or DOCX file, re-running itself on the
        /// UI thread through Invoke when called from another thread. Tiles move right by their
        /// width plus 10, and when count is 4, x goes back to 0 and y moves down by 120.
        /// </summary>
        public void ShowFile(ProjectAnnexViewModel p)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowFile(p);
                }));
            }
            else
            {
                // A zero cursor means nothing has been placed yet, so placement starts 5 pixels in
                // from each edge.
                if (xLeng == 0)
                {
                    xLeng = 5;
                }
                if (yLeng == 0)
                {
                    yLeng = 5;
                }
                int count = SuoLueTuCount;
                if (p.FileType.ToUpper() == ".JPG")
                {


                    if (count == 4)
                    {
                        xLeng = 0;
                        yLeng += 120;
                        count = 0;
                    }

                    PicControlNew pic = new PicControlNew();
                    string strPath = path;
                    // The JPG at path is scaled into a 120 × 70 white box and re-encoded as JPEG
                    // bytes for the tile.
                    Bitmap newImage = ZoomImage(new Bitmap(strPath), 120, 70);
                    Image converImage = newImage;
                    byte[] converted = ImageToBytes(converImage);
                    pic.ShowImgByByte(converted, p.FileName + p.FileType);
                    pic.Location = new System.Drawing.Point(xLeng, yLeng);
                    pic.Name = "空";
                    pic.Tag = p.FileName + p.FileType;


                    pic.nProjectID = nProjectID;
                    pic.userlogin = p.UserLogin;
                    pic.Term = p.Term;

                    // The tile goes into pnl_Base inside every control tagged 附件, and that
                    // control's labPicNum count goes up by one.
                    foreach (Control c in pnlKong.Controls)
                    {
                        if (c.Tag != null && c.Tag.ToString() == "附件")
                        {
                            Control con = c.Controls[0].Controls["pnl_Content"];
                            con.Controls["pnl_Base"].Controls.Add(pic);
                            xLeng += pic.Width + 10;
                            Control con2 = c.Controls[0].Controls["panel2"];
                            con2.Controls["labPicNum"].Text = (con2.Controls["labPicNum"].Text.ToInt32() + 1).ToString();
                        }
                    }

                }
                else if (p.FileType.ToUpper() == ".MP3")
                {

                    if (count == 4)
                    {
                        xLeng = 0;
                        yLeng += 120;
                        count = 0;
                    }


                    //控件
                    AudioControl1New audio = new AudioControl1New();
                    audio.getAudioName("", p.FileName + p.FileType);
                    audio.Location = new System.Drawing.Point(xLeng, yLeng);
                    audio.Name = "";
                    audio.Tag = p.FileName + p.FileType;

                    audio.nProjectID = nProjectID;
                    audio.userlogin = p.UserLogin;
                    audio.Term = p.Term;

                    foreach (Control c in pnlKong.Controls)
                    {
                        if (c.Tag != null && c.Tag.ToString() == "附件")
                        {
                            Control con = c.Controls[0].Controls["pnl_Content"];
                            con.Controls["pnl_Base"].Controls.Add(audio);
                            xLeng += audio.Width + 10;
                            Control con2 = c.Controls[0].Controls["panel2"];
                            con2.Controls["labAudioNum"].Text = (con2.Controls["labAudioNum"].Text.ToInt32() + 1).ToString();
                        }
                    }


                }
                else if (p.FileType.ToUpper() == ".MP4")
                {

                    if (count == 4)
                    {
                        xLeng = 0;
                        yLeng += 120;
                        count = 0;
                    }




                    VideoControlNew video = new VideoControlNew();
                    video.getVideoName("", p.FileName + p.FileType);
                    video.Name = "";
                    video.Tag = p.FileName + p.FileType;
                    video.Location = new System.Drawing.Point(xLeng, yLeng);

                    video.nProjectID = nProjectID;
                    video.userlogin = p.UserLogin;
                    video.Term = p.Term;

                    foreach (Control c in pnlKong.Controls)
                    {
                        if (c.Tag != null && c.Tag.ToString() == "附件")
                        {
                            Control con = c.Controls[0].Controls["pnl_Content"];
                            con.Controls["pnl_Base"].Controls.Add(video);
                            xLeng += video.Width + 10;
                            Control con2 = c.Controls[0].Controls["panel2"];
                            con2.Controls["labVideoNum"].Text = (con2.Controls["labVideoNum"].Text.ToInt32() + 1).ToString();
                        }
                    }

                }
                else if (p.FileType.ToUpper() == ".DOC"
                    || p.FileType.ToUpper() == ".DOCX"
                    )
                {
                    // DOC and DOCX files share the word tile and the labDocNum counter.
                    if (count == 4)
                    {
                        xLeng = 0;
                        yLeng += 120;
                        count = 0;
                    }
                    WordControl1New word = new WordControl1New();
                    word.getWordName("", p.FileName + p.FileType);
                    word.Location = new System.Drawing.Point(xLeng, yLeng);
                    word.Name = "";
                    word.Tag = p.FileName + p.FileType;

                    word.nProjectID = nProjectID;
                    word.userlogin = p.UserLogin;
                    word.Term = p.Term;

                    foreach (Control c in pnlKong.Controls)
                    {
                        if (c.Tag != null && c.Tag.ToString() == "附件")
                        {
                            Control con = c.Controls[0].Controls["pnl_Content"];
                            con.Controls["pnl_Base"].Controls.Add(word);
                            xLeng += word.Width + 10;
                            Control con2 = c.Controls[0].Controls["panel2"];
                            con2.Controls["labDocNum"].Text = (con2.Controls["labDocNum"].Text.ToInt32() + 1).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does for a whole list what ShowFile does for one file, loading each JPG from
        /// &lt;start-up&gt;\&lt;userlogin&gt;\&lt;name&gt;&lt;type&gt;, where getFuJianZhanShi
        /// saved it. count is taken from SuoLueTuCount once, before the loop.
        /// </summary>
        public void ShowFileZong(List<ProjectAnnexViewModel> pList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowFileZong(pList);
                }));
            }
            else
            {
                if (xLeng == 0)
                {
                    xLeng = 5;
                }
                if (yLeng == 0)
                {
                    yLeng = 5;
                }
                int count = SuoLueTuCount;
                foreach (ProjectAnnexViewModel p in pList)
                {
                    if (p.FileType.ToUpper() == ".JPG")
                    {


                        if (count == 4)
                        {
                            xLeng = 0;
                            yLeng += 120;
                            count = 0;
                        }

                        PicControlNew pic = new PicControlNew();
                        string strPath = Application.StartupPath + "\\" + userlogin + "\\" + p.FileName + p.FileType;
                        Bitmap newImage = ZoomImage(new Bitmap(strPath), 120, 70);
                        Image converImage = newImage;
                        byte[] converted = ImageToBytes(converImage);
                        pic.ShowImgByByte(converted, p.FileName + p.FileType);
                        pic.Location = new System.Drawing.Point(xLeng, yLeng);
                        pic.Name = "空";
                        pic.Tag = p.FileName + p.FileType;


                        pic.nProjectID = nProjectID;
                        pic.userlogin = p.UserLogin;
                        pic.Term = p.Term;

                        foreach (Control c in pnlKong.Controls)
                        {
                            if (c.Tag != null && c.Tag.ToString() == "附件")
                            {
                                Control con = c.Controls[0].Controls["pnl_Content"];
                                con.Controls["pnl_Base"].Controls.Add(pic);
                                xLeng += pic.Width + 10;
                                Control con2 = c.Controls[0].Controls["panel2"];
                                con2.Controls["labPicNum"].Text = (con2.Controls["labPicNum"].Text.ToInt32() + 1).ToString();
                            }
                        }

                    }
                    else if (p.FileType.ToUpper() == ".MP3")
                    {

                        if (count == 4)
                        {
                            xLeng = 0;
                            yLeng += 120;
                            count = 0;
                        }


                        //控件
                        AudioControl1New audio = new AudioControl1New();
                        audio.getAudioName("", p.FileName + p.FileType);
                        audio.Location = new System.Drawing.Point(xLeng, yLeng);
                        audio.Name = "";
                        audio.Tag = p.FileName + p.FileType;

                        audio.nProjectID = nProjectID;
                        audio.userlogin = p.UserLogin;
                        audio.Term = p.Term;

                        foreach (Control c in pnlKong.Controls)
                        {
                            if (c.Tag != null && c.Tag.ToString() == "附件")
                            {
                                Control con = c.Controls[0].Controls["pnl_Content"];
                                con.Controls["pnl_Base"].Controls.Add(audio);
                                xLeng += audio.Width + 10;
                                Control con2 = c.Controls[0].Controls["panel2"];
                                con2.Controls["labAudioNum"].Text = (con2.Controls["labAudioNum"].Text.ToInt32() + 1).ToString();
                            }
                        }


                    }
                    else if (p.FileType.ToUpper() == ".MP4")
                    {

                        if (count == 4)
                        {
                            xLeng = 0;
                            yLeng += 120;
                            count = 0;
                        }




                        VideoControlNew video = new VideoControlNew();
                        video.getVideoName("", p.FileName + p.FileType);
                        video.Name = "";
                        video.Tag = p.FileName + p.FileType;
                        video.Location = new System.Drawing.Point(xLeng, yLeng);

                        video.nProjectID = nProjectID;
                        video.userlogin = p.UserLogin;
                        video.Term = p.Term;

                        foreach (Control c in pnlKong.Controls)
                        {
                            if (c.Tag != null && c.Tag.ToString() == "附件")
                            {
                                Control con = c.Controls[0].Controls["pnl_Content"];
                                con.Controls["pnl_Base"].Controls.Add(video);
                                xLeng += video.Width + 10;
                                Control con2 = c.Controls[0].Controls["panel2"];
                                con2.Controls["labVideoNum"].Text = (con2.Controls["labVideoNum"].Text.ToInt32() + 1).ToString();
                            }
                        }

                    }
                    else if (p.FileType.ToUpper() == ".DOC"
                        || p.FileType.ToUpper() == ".DOCX"
                        )
                    {
                        if (count == 4)
                        {
                            xLeng = 0;
                            yLeng += 120;
                            count = 0;
                        }
                        WordControl1New word = new WordControl1New();
                        word.getWordName("", p.FileName + p.FileType);
                        word.Location = new System.Drawing.Point(xLeng, yLeng);
                        word.Name = "";
                        word.Tag = p.FileName + p.FileType;

                        word.nProjectID = nProjectID;
                        word.userlogin = p.UserLogin;
                        word.Term = p.Term;

                        foreach (Control c in pnlKong.Controls)
                        {
                            if (c.Tag != null && c.Tag.ToString() == "附件")
                            {
                                Control con = c.Controls[0].Controls["pnl_Content"];
                                con.Controls["pnl_Base"].Controls.Add(word);
                                xLeng += word.Width + 10;
                                Control con2 = c.Controls[0].Controls["panel2"];
                                con2.Controls["labDocNum"].Text = (con2.Controls["labDocNum"].Text.ToInt32() + 1).ToString();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fits the image inside destWidth × destHeight, keeping its proportions, and centres it on
        /// a white canvas of exactly that size. For 1200 × 800 into 120 × 70: 1200·70 = 84,000 is
        /// not more than 800·120 = 96,000, so the height is 70 and the width 1200·70/800 = 105,
        /// drawn at x = 7. A 100 × 50 image already fits and is drawn at its own size, centred.
        /// </summary>
        Bitmap ZoomImage(Bitmap bitmap, int destWidth, int destHeight)
        {
            try
            {
                System.Drawing.Image sourImage = bitmap;
                int width = 0, height = 0;
                //按比例缩放           
                int sourWidth = sourImage.Width;
                int sourHeight = sourImage.Height;
                if (sourHeight > destHeight || sourWidth > destWidth)
                {
                    // Comparing cross products keeps the test in integers, and the side that is
                    // wider relative to the target wins. For 4000 × 1000, 280,000 > 120,000, so
                    // the width is 120 and the height 30, drawn at y = 20.
                    if ((sourWidth * destHeight) > (sourHeight * destWidth))
                    {
                        width = destWidth;
                        height = (destWidth * sourHeight) / sourWidth;
                    }
                    else
                    {
                        height = destHeight;
                        width = (sourWidth * destHeight) / sourHeight;
                    }
                }
                else
                {
                    width = sourWidth;
                    height = sourHeight;
                }


                Bitmap destBitmap = new Bitmap(destWidth, destHeight);
                Graphics g = Graphics.FromImage(destBitmap);
                g.Clear(Color.White);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(sourImage, new Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height), 0, 0, sourImage.Width, sourImage.Height, GraphicsUnit.Pixel);
                g.Dispose();

                //以下代码为保存图片时，设置压缩质量   
                EncoderParameters encoderParams = new EncoderParameters();
                long[] quality = new long[1];
                quality[0] = 100;

                EncoderParameter encoderParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                encoderParams.Param[0] = encoderParam;

                // The source bitmap is disposed after drawing, so callers must not use it
                // afterwards. An exception can only happen before this point, so on failure the
                // original comes back undisposed.
                sourImage.Dispose();

                return destBitmap;
            }
            catch (Exception)
            {
                return bitmap;
            }

        }

        /// <summary>
        /// Always encodes as JPEG, whatever the image's own format, and returns the bytes of the
        /// whole stream.
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);


                byte[] imgdata = new byte[ms.Length];
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(imgdata, 0, imgdata.Length);

                return imgdata;
            }
        }

        /// <summary>
        /// 图像转为流
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <returns></returns>
        public byte[] PhotoImageInsert(Image imgPhoto)
        {
            // Works like ImageToBytes but writes BMP, and closes the stream before returning.
            MemoryStream mstream = new MemoryStream();
            imgPhoto.Save(mstream, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] byData = new Byte[mstream.Length];
            mstream.Position = 0;
            mstream.Read(byData, 0, byData.Length);
            mstream.Close();
            return byData;
        }


        #endregion
        #region 打开文件
        /// <summary>
        /// Asks Create_ProjectAnnex for the file named in the job and passes the raw reply to the
        /// first open Main form; DaoChu_WorkerCompleted then splits it.
        /// </summary>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            projectannex projectannex = new projectannex();
            projectannex.ProjectID = nProjectID;
            projectannex.UserLogin = userlogin;
            projectannex.FileName = fileViewModel.FileName;//文件名
            projectannex.Term = currentTerm;
            string strattribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectannex);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);

            string backmessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            //通知Form返回值
            foreach (Form f in Application.OpenForms)
            {
                if (f is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += new FormReturnDelegate(((Main)f).ReturnResultEvent);
                    FormReturnEvent(backmessage);
                    break;
                }
            }
        }

        /// <summary>
        /// A successful reply is split on '-': part 0 is the server path, and parts 1 and 2 are
        /// joined into the file name, so "S-name-.jpg" downloads name.jpg from S into the user's
        /// folder. A reply with fewer than three parts makes the indexing throw.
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
                    string filepath = Application.StartupPath + "\\" + userlogin;
                    //创建下载人的目录
                    if (!System.IO.Directory.Exists(filepath))
                    {
                        System.IO.Directory.CreateDirectory(filepath);
                    }
                    //根据返回信息获取文件服务器路径及文件名
                    string[] arrayDiscription = e.ResultInfo.Split('-');
                    ProcessOperator p = new ProcessOperator();
                    p.MessageInfo = "正在下载附件。。。。";
                    p.BackgroundWork = Download_DoWork;
                    p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(Download_WorkerCompleted);
                    FileViewModel file = new FileViewModel();
                    file.FileLocalPath = filepath + "\\";//文件本地路径
                    file.FileServerPath = arrayDiscription[0];//文件服务器的路径
                    file.FileName = arrayDiscription[1] + arrayDiscription[2];
                    p.Start(file);
                }
            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
            }
        }
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Same helper pattern as the other *_DoWork methods, here targeting DownloadEvent.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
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
                    // The success message shows only when path is set, which getFuJianZhanShi
                    // does.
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
        #endregion

        /// <summary>
        /// Two-argument calls bind to the void ShowTiShi further down, because C# prefers the
        /// overload that needs no default arguments. Only the three-argument call in
        /// dgv_project_CellClick reaches this one and gets the dialog result back. Callers pass 1
        /// with success texts, 2 with prompts and 3 with failures.
        /// </summary>
        private DialogResult ShowTiShi(string content, string tishi = "2", bool Ifcancel = false)
        {
            return MessageHelper.BoxShow("示范市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, content,
                GetLocationEvent(), GetSizeEvent(), this, Ifcancel);
        }

        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on another row while edits are unsaved asks first: OK switches, and Cancel
            // puts the current cell back on the loaded row. A click on the loaded row, or any
            // click with nothing unsaved, reloads through changeproject, which rebuilds the panel.
            if (e.RowIndex != dgv_project_row && checkedit())
            {
                DialogResult drt = ShowTiShi("当前项目未保存，确定要离开吗?", "2", true);
                if (drt == DialogResult.OK)
                {
                    changeproject(e.RowIndex);
                }
                else if (drt == DialogResult.Cancel)
                {
                    dgv_project.Focus();
                    dgv_project.CurrentCell = dgv_project.Rows[dgv_project_row].Cells[0];
                }
            }
            else
            {
                changeproject(e.RowIndex);
            }
           
        }

        /// <summary>
        /// The row last loaded; set to the first open project at load, then by changeproject.
        /// </summary>
        int dgv_project_row = 0;

        //真正的CELE点击事件
        private void changeproject(int rowIndex)
        {
            // The edit flags below are cleared before anything else, so even a switch that fails
            // or lands on a closed project leaves nothing marked as unsaved.
            try
            {
                //重置状态
                addFileNew.if_firstaddfile = false;
                if_edited = false;
                OnInput(this, new MyEventArgs(false));


                // The row is recorded before the checks, so a closed project still becomes the
                // loaded row.
                dgv_project_row = rowIndex;
                // A null FinishState counts as open. 未开放 disables both buttons, empties and hides
                // the panel, and returns without any service call.
                if (dgv_project.Rows[rowIndex].Cells["FinishState"].Value != null)
                {
                    string IFOpen = dgv_project.Rows[rowIndex].Cells["FinishState"].Value.ToString();
                    //未开放
                    if (IFOpen == "未开放")
                    {
                        currentProjectIFOpen = "未开放";
                        ShowTiShi("当前项目未开放，不可录入", "2");
                        pic_TiJiao.Enabled = false;
                        btn_BaoCun.Enabled = false;
                        labProjectName.Text = dgv_project.Rows[rowIndex].Cells["projectname"].Value.ToString();
                        //清空面板---
                        pnlKong.Controls.Clear();
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;
                        return;
                    }
                    currentProjectIFOpen = "";
                }
                else
                {
                    currentProjectIFOpen = "";
                }

                string backmessage = string.Empty;
                if (dgv_project.Rows[rowIndex].Cells["ProjectID"].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[rowIndex].Cells["projectname"].Value.ToString();
                    // Only the project named 记好一篇日记 shows the diary hint, and label5 moves below it
                    // (its bottom, not a fixed 43 px, since Mono's font scaling makes it taller).
                    if (labProjectName.Text == "记好一篇日记")
                    {
                        lab_mylog.Visible = true;
                        label5.Top = lab_mylog.Bottom;
                    }
                    else
                    {
                        label5.Top = 32;
                        lab_mylog.Visible = false;
                    }

                    // The project's attribute definitions and its submit status are fetched next.
                    // The status reply has the form "<submitted>#<evaluated>", and only 是 sets a
                    // flag.
                    nProjectID = dgv_project.Rows[rowIndex].Cells["ProjectID"].Value.ToString();

                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());

                    backmessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    string e_Info = JiaJieMi.EncodeStr(strUserLogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString());

                    string backmessageIFTiJIao = ServicesAPI.Connect(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));

                    if (!backmessageIFTiJIao.Contains("ERROR"))
                    {
                        IFTiJiao = backmessageIFTiJIao.Split('#')[0] == "是" ? true : false;
                        IFPingJia = backmessageIFTiJIao.Split('#')[1] == "是" ? true : false;
                    }
                    else
                    {
                        if (backmessageIFTiJIao.Contains("网络异常"))
                        {
                            ShowTiShi(backmessageIFTiJIao.Substring("ERROR:".Length), "2");
                        }
                        else
                        {
                            ShowTiShi("查询当前项目录入状态失败", "2");
                        }
                        // When the status query fails, both buttons are disabled and the panel is
                        // hidden, just as for a closed project.
                        pic_TiJiao.Enabled = false;
                        btn_BaoCun.Enabled = false;

                        labProjectName.Text = dgv_project.Rows[rowIndex].Cells["projectname"].Value.ToString();
                        //清空面板---
                        pnlKong.Controls.Clear();
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;
                        return;
                    }
                    RefreshPanel(backmessage);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {
                    ShowTiShi("当前通信拥挤，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("项目切换失败，请稍后重试", "3");
                }
            }
        }

        //判断是否编辑且未保存
        public bool checkedit()
        {
            // True when the attachment control reports a first added file, or when a panel control
            // was edited since the last save or switch.
            if (addFileNew.if_firstaddfile == true || if_edited == true)
            {
                //编辑未保存
                return true;
            }
            else
                return false;
        }

        #region MouseEvent

        /// <summary>
        /// The hover image is chosen by the sender's Name, so renaming either picture box in the
        /// designer stops its hover effect; pic_MouseLeave restores the normal image the same way.
        /// </summary>
        private void pic_baocun_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            switch (p.Name)
            {
                case "pic_TiJiao":
                    this.pic_TiJiao.BackgroundImage = ImageHelper.GetImage("s保存-悬停点击");
                    break;
                case "btn_BaoCun":
                    this.btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存悬停点击");
                    break;
                default:
                    break;
            }

        }

        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            switch (p.Name)
            {
                case "pic_TiJiao":
                    this.pic_TiJiao.BackgroundImage = ImageHelper.GetImage("s保存-原");
                    break;
                case "btn_BaoCun":
                    this.btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Chosen for every two-argument ShowTiShi call; it shows the message box with the 项目信息录入
        /// caption plus the level and discards the result.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("项目信息录入|" + tishi, content
                , GetLocationEvent(), GetSizeEvent(), this);
        }



        #endregion

        //改百叶窗样式
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;

                //WS_EX_COMPOSITED:子窗口双缓冲绘制，减少闪烁。
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Load selects the first open row and falls back to row 0, so this warning appears at
        /// start-up only when every project is closed.
        /// </summary>
        private void AddRecordNew_Shown(object sender, EventArgs e)
        {
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可录入", "2");
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

        private void AddRecordNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles btn_BaoCun, which the designer hides. It refuses once IFTiJiao is set, then
        /// collects values like the other handlers, submits with XinJian_RecordValue, reads
        /// attachments from addFile and uploads them. On failure it reports and stops; on success
        /// it only shows 保存成功.
        /// </summary>
        private void btn_BaoCun_Click(object sender, EventArgs e)
        {
            try
            {
                if (IFTiJiao)
                {
                    ShowTiShi("您已提交完成，不能再次进行修改", "2");
                    return;
                }

                /////清除附件未保存时的文件
                try
                {
                    string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                    if (System.IO.Directory.Exists(resultZongPath))
                    {
                        System.IO.Directory.Delete(resultZongPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string resultZongPath = Application.StartupPath + "\\压缩文件夹\\";
                        if (System.IO.Directory.Exists(resultZongPath))
                        {
                            System.IO.Directory.Delete(resultZongPath, true);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                string studentname = lab_StuName.Text.Trim();
                if (!IFStudent)
                {
                    recordValue.studentname = studentname;
                }
                else
                {
                    recordValue.Userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
                }

                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;


                #region 添加每个value
                recordValue.valueList = new List<recordattributevalue>();

                foreach (Control c in pnlKong.Controls)
                {
                    FenrotiaSystemModel.Model.recordattributevalue nAttributeValue = new FenrotiaSystemModel.Model.recordattributevalue();
                    if (c.Name == "title")
                    {
                        continue;
                    }
                    else if (c.Tag.ToString() == "附件")
                    {
                        FileList = addFile.getFilePath();
                        FileNameList = addFile.FileNameList;
                        continue;
                    }
                    else if (c.Tag.ToString() == "200" || c.Tag.ToString() == "500" || c.Tag.ToString() == "100")
                    {
                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string TiShiString = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == TiShiString || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }
                        //多行
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    else if (c.Tag.ToString() == "0")
                    {
                        //判断必填

                        if (c.Controls[0].Controls["lab_IFNull"].Text != null &&
                            c.Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string s21 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (c.Controls[0].Controls["txt"].Text == s21 || c.Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + c.Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }

                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        string s2 = c.Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (c.Controls[0].Controls["txt"].Text == s2)
                        {
                            nAttributeValue.AttributeValue = "";
                        }
                        else
                        {
                            nAttributeValue.AttributeValue = c.Controls[0].Controls["txt"].Text;
                            RecordAttributess ras = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == c.Name).FirstOrDefault();
                            int vs = 0;
                            if ((ras.AttributeValueType).Contains("nvarchar"))
                            {
                                string big = ras.AttributeValueType.Substring(9);
                                big = big.Substring(0, big.Length - 1);
                                vs = Convert.ToInt32(big);
                            }
                            else if ((ras.AttributeValueType).Contains("varchar"))
                            {
                                string smaill = ras.AttributeValueType.Substring(8);
                                smaill = smaill.Substring(0, smaill.Length - 1);
                                vs = Convert.ToInt32(smaill);
                            }
                            if (nAttributeValue.AttributeValue.Length > vs)
                            {
                                ShowTiShi("'" + c.Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", vs), "2");
                                return;
                            }
                        }

                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }

                    else if (c.Tag.ToString() == "meiju")//选择
                    {
                        nAttributeValue.RecordID = nRecordID;
                        nAttributeValue.AttributeID = c.Name;
                        nAttributeValue.AttributeValue = c.Controls[0].Controls["cmb"].Text;
                        nAttributeValue.ProjectID = nProjectID;
                        nAttributeValue.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    recordValue.valueList.Add(nAttributeValue);
                }
                #endregion
                recordValue.PhaseName = lab_StuPhase.Text;
                recordValue.ProjectID = nProjectID;
                string strList = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(recordValue);
                string backmessage = string.Empty;
                backmessage = ServicesAPI.Connect(proxy => proxy.XinJian_RecordValue(strUserLogin, strList));
                if (backmessage.Contains("ERROR:"))
                {
                    if (backmessage.Contains("ERROR:MinGan*"))
                    {
                        var strMinGan = labProjectName.Text + "中，" + backmessage.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                        ShowTiShi(strMinGan, "3");
                        return;
                    }
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                if (backmessage != "0" && backmessage != "")
                {
                    nRecordID = backmessage;
                }

                #region                 ////文件上传

                //文件上传
                annexCount = 0;

                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = nRecordID;
                deleteRecordValue.Userlogin = userlogin;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                List<AddAttrUrl> addAttrUrlList = new List<AddAttrUrl>();
                List<AddAttrUrl> addAttrUrlList2 = new List<AddAttrUrl>();
                ZongyasuoReturnStr = "";
                errorStr = "";
                foreach (AttributevalueAdd nAdd in FileList)
                {
                    AddAttrUrl nAddAttrUrl = new AddAttrUrl();
                    nAddAttrUrl.AddAttr = nAdd;
                    if (!File.Exists(nAdd.path))
                    {
                        ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                        return;
                    }

                    string url = string.Empty;
                    if (nAdd.UserLogin != null)
                    {
                        url = strUrl + nAdd.UserLogin + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }
                    else
                    {
                        url = strUrl + nAdd.studentname + "/" + nAdd.Term + "/" + nAdd.ProjectID + "/" + nAdd.strFileName;
                    }

                    nAddAttrUrl.AddUrl = url;

                    FileInfo fileInfo = new FileInfo(nAdd.path);
                    // Video duration is checked here before the size test, as in btn_ok_Click_原来的,
                    // and the fallback video limit is 60.
                    if (fileInfo.Extension.ToUpper().Contains("MP4"))
                    {
                        string ffmpegPath = Application.StartupPath + "\\ffmpeg.exe";
                        bool IFRight = VideoTime(ffmpegPath, fileInfo.FullName);
                        if (!IFRight)
                        {
                            ShowTiShi("视频时长超过10分钟,请处理后重新上传", "3");
                            return;
                        }
                    }


                    double fileMaxLength = 0;
                    string fileMaxType = "";
                    if (fileInfo != null)
                    {
                        if (fileInfo.Extension.ToUpper().Contains("JPG"))
                        {
                            fileMaxLength = FileTypeSize.tupianLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 1;
                            }
                            fileMaxType = "图片";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP4"))
                        {
                            fileMaxLength = FileTypeSize.shipinLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 60;
                            }
                            fileMaxType = "视频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("MP3"))
                        {
                            fileMaxLength = FileTypeSize.yinpinLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "音频";
                        }
                        else if (fileInfo.Extension.ToUpper().Contains("DOC")
                            || fileInfo.Extension.ToUpper().Contains("DOCX")
                            )
                        {
                            fileMaxLength = FileTypeSize.wendangLength;
                            if (fileMaxLength == 0)
                            {
                                fileMaxLength = 3;
                            }
                            fileMaxType = "文档";
                        }


                        double fileMaxLength1 = 0;
                        if (fileInfo.Extension.ToUpper().Contains("MP4"))
                        {
                            fileMaxLength1 = fileMaxLength / 4;
                        }
                        else
                        {
                            fileMaxLength1 = fileMaxLength;
                        }
                        double filecurrentLenth = fileInfo.Length / 1024.0 / 1024.0;
                        filecurrentLenth = Math.Round(filecurrentLenth, 2, MidpointRounding.AwayFromZero);
                        if (fileMaxType != "文档" && filecurrentLenth > fileMaxLength1)
                        {
                            ProcessOperator pp = new ProcessOperator();
                            double fileMaxLength2 = 0;
                            if (fileInfo.Extension.ToUpper().Contains("MP4"))
                            {
                                fileMaxLength2 = fileMaxLength / 4;
                                fileMaxLength2 = Math.Round(fileMaxLength2, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                fileMaxLength2 = fileMaxLength;
                            }
                            pp.MessageInfo = "文件" + fileInfo.Name + " 超过" + fileMaxType + "限定大小" + fileMaxLength2 + "M，正在压缩";
                            pp.BackgroundWork = FUJianYaSuo_DoWork;
                            pp.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianYaSuo_WorkerCompleted);

                            FileViewModel file = new FileViewModel();
                            file.FileName = fileInfo.FullName;
                            // The MB limit stays at 1 or more after the cast, as in btn_ok_Click.
                            file.FileLength = Math.Max(1L, (long)fileMaxLength);
                            file.FileState = Global.ARRAY_FILESTATE[2];

                            pp.Start(GetSizeEvent(), this.Parent.Parent as Form, file);
                            if (ZongyasuoReturnStr.Length <= 0)
                            {
                                nAddAttrUrl.AddAttr.path = file.FileName;
                                nAddAttrUrl.AddAttr.FileLength = (int)file.FileLength;
                                addAttrUrlList.Add(nAddAttrUrl);
                            }
                        }
                        else
                        {
                            addAttrUrlList.Add(nAddAttrUrl);
                        }
                    }
                    else
                    {
                        continue;
                    }

                }

                // A compression problem stops this save, after the joined file messages are shown.
                if (ZongyasuoReturnStr.Length > 0)//判断是否是不符合压缩后的文件
                {
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                    return;
                }


                if (addAttrUrlList.Count > 0)
                {
                    string addAttrUrlListString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(addAttrUrlList);
                    ProcessOperator p = new ProcessOperator();
                    p.MessageInfo = "正在上传附件";
                    p.BackgroundWork = FUJianUp_DoWork;
                    p.BackgroundWorkerCompleted += new EventHandler<BackgroundWorkerEventArgs>(FUJianUp_WorkerCompleted);

                    FileViewModel file = new FileViewModel();
                    file.FileName = addAttrUrlListString;//文件名放上传参数
                    file.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;//文件本地路径放参数就行
                    p.Start(GetSizeEvent(), this.Parent.Parent as Form, file);

                }
                if (errorStr.Length > 0)//判断是否是有上传过程中的错误
                {
                    ShowTiShi(errorStr + "附件上传失败", "3");
                }
                else
                {
                    //修改重复文件名件
                    List<string> listForFilePath = this.FileNameList;
                    string strList2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(listForFilePath);
                    string e_deleteList = JiaJieMi.EncodeStr(strList2);

                    string e_Userlogin = JiaJieMi.EncodeStr(userlogin);
                    string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);

                    string backmessage2 = ServicesAPI.Connect(proxy => proxy.ShanChu_ChongFuFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));

                    if (backmessage2.Contains("ERROR:"))
                    {
                        if (backmessage2.Contains("网络异常"))
                        {
                            ShowTiShi(backmessage2.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("保存失败", "3");
                        }
                    }
                    else
                    {
                        ShowTiShi("保存成功", "1");
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("System.ServiceModel.Channels.ServiceChannel 无法用于通信"))
                {

                }
                else
                {
                    ShowTiShi("保存失败", "3");
                }

            }

        }

        private void dgv_project_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion
    }
}
