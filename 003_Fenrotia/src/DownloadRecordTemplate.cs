/*
 * Lets the user pick a project and a local folder, then fetch that project's file from the
 * Global.RECORD_DAORU_MUBAN list into the folder. The constructor reads credentials from
 * Global.Items, encodes them into static fields, and uses them to load the project list from the
 * server into the combo box. On Load, a Title containing "下载" reveals the input panel and turns
 * btn_add into the download button. A click validates the inputs with GetClentInfo, builds an
 * AlneDor.FileViewModel and starts a ProcessOperator. The processor's work step, DaoChu_DoWork,
 * forwards the model to FileUpAndDown.DownloadEvent, and Download_WorkerCompleted reports the
 * outcome and closes the form.
 */
using Inbar.Core;
using Inbar.Core.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Helper;
using AlviLio;
using FenrotiaSystemModel.Model;

namespace Fenrotia
{
    /// <summary>
    /// 记录导入模板下载
    /// </summary>
    public partial class DownloadRecordTemplate : Form
    {
        //页面LOAD处理
        private const int UI_CODE_PAGELOAD = 0;
        //查询处理
        private const int UI_CODE_CHAXUN = 1;
        //新增处理
        private const int UI_CODE_XINZENG = 2;
        //编辑处理
        private const int UI_CODE_BIANJI = 3;
        //删除处理
        private const int UI_CODE_SHANCHU = 4;
        //下载处理
        private const int UI_CODE_XIAZAI = 5;

        /// <summary>
        /// 首页调用此界面，选择 新增 或者 编辑标志
        /// </summary>
        public string Title = "提示信息";        

        //是否点击叉子关闭
        public bool IFCancel = true;

        //编辑控件显示名
        public string btn_Name = "添加";

        //ID为0时默认是新增，反之则是编辑
        private int ID = 0;

        /// <summary>
        /// 回传消息
        /// </summary>
        public string backMessage = "";

        /// <summary>
        /// Query and export attribute objects; the export one is serialized in btn_add_Click.
        /// </summary>
        private AlneDor.OperateAttribute_ChaXun p_Attr_ChaXun = new AlneDor.OperateAttribute_ChaXun();
        private AlneDor.InitAttributes_ChaXun p_InitAttr_ChaXun = new AlneDor.InitAttributes_ChaXun();

        private AlneDor.OperateAttribute_DaoChu p_OperateAttr_DaoChu = new AlneDor.OperateAttribute_DaoChu();

        //用户名
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();

        //口令
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();

        //MAC 地址
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();

        //客户端版本号
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();

        //最大查询数量
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        //页面初始化显示是否正常
        private bool IFShown = true;
        //角色ID
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //文件上传的form
        private FileUpAndDown frmFileUpAndDown = null;

        /// <summary>
        /// 加密后的签名码
        /// </summary>
        public static string e_strSign = string.Empty;

        /// <summary>
        /// 加密后的用户名
        /// </summary>
        public static string e_strUserLogin = string.Empty;

        /// <summary>
        /// 加密后的口令
        /// </summary>
        public static string e_strPassword = string.Empty;

        /// <summary>
        /// 加密后的客户端版本号
        /// </summary>
        public static string e_strClientVer = string.Empty;

        /// <summary>
        /// 加密后的MAC
        /// </summary>
        public static string e_strMac = string.Empty;

        public DownloadRecordTemplate()
        {
            // InitializeComponent must run first because InitialStyle binds data to
            // cbb_Project_ChaXun, which it creates.
            InitializeComponent();
            InitialPanelInputControls();
            //对相关信息进行加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(this.strUserLogin, this.strPassword, this.strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(this.strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(this.strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(this.strClientVer);
            e_strMac = JiaJieMi.EncodeStr(this.strMac);
            InitialStyle();
        }
        /// <summary>
        /// Returns null when the inputs for the given operation are acceptable, otherwise the first
        /// error message. Only UI_CODE_XIAZAI performs any checks; the other codes return null.
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_CHAXUN:
                    break;
                case UI_CODE_XINZENG:
                    break;
                case UI_CODE_BIANJI:
                    break;
                case UI_CODE_XIAZAI:    //下载
                    // Checks run in order: empty path, then a path that is not an existing
                    // directory, then the "-1" placeholder project. Each check trims the text
                    // first, so a path of only spaces counts as empty.
                    if (this.txt_Path_XiaZai.Text.Trim().Length == 0)
                    {
                        return "请选择下载路径";
                    }
                    if (!System.IO.Directory.Exists(this.txt_Path_XiaZai.Text.Trim()))
                    {
                        return "导出路径不存在";
                    }
                    // "-1" is the ProjectID that InitialStyle gives the "请选择" placeholder entry.
                    if (this.cbb_Project_ChaXun.SelectedValue.ToString() == "-1")
                    {
                        return "请选择项目";
                    }
                    break;
            }
            return null;
        }

        //操作记录的下载
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                #region 下载

                // The Text is "下载" only after AddReource_Load has seen a Title containing "下载";
                // otherwise the click does nothing.
                if (btn_add.Text == "下载")
                {

                    //检测服务端传入的输出
                    string message = this.GetClentInfo(UI_CODE_XIAZAI);
                    if (message != null)
                    {
                        // The dialog shows the generic failure line, then the specific reason from
                        // GetClentInfo; the form stays open so the user can correct the input.
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + message, this.Location, this.Size, this, false);
                        return;
                    }

                    string strJson = JsonSerializer.DataContractJsonSerialize<AlneDor.OperateAttribute_DaoChu>(this.p_OperateAttr_DaoChu);

                    try
                    {
                        // The processor runs DaoChu_DoWork and, when it finishes, calls
                        // Download_WorkerCompleted, which closes the form and shows the outcome.
                        ProcessOperator processor = new ProcessOperator();

                        processor.MessageInfo = "正在下载文件。。。。";

                        processor.BackgroundWork = DaoChu_DoWork;
                        processor.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        AlneDor.FileViewModel fileViewModel = new AlneDor.FileViewModel();
                        // The path is taken untrimmed and gets a trailing backslash, so "D:\Temp"
                        // becomes "D:\Temp\".
                        fileViewModel.FileLocalPath = txt_Path_XiaZai.Text + "\\";

                        string fileName="";
                        // Maps each ProjectID to a position in Global.RECORD_DAORU_MUBAN: "Pro003"
                        // gives index 2, "Pro010" gives index 9. Any other ID leaves fileName
                        // empty.
                        switch (this.cbb_Project_ChaXun.SelectedValue.ToString())
                        {
                            case "Pro001":
                                fileName = Global.RECORD_DAORU_MUBAN[0];
                                break;
                            case "Pro002":
                                fileName = Global.RECORD_DAORU_MUBAN[1];
                                break;
                            case "Pro003":
                                fileName = Global.RECORD_DAORU_MUBAN[2];
                                break;
                            case "Pro004":
                                fileName = Global.RECORD_DAORU_MUBAN[3];
                                break;
                            case "Pro005":
                                fileName = Global.RECORD_DAORU_MUBAN[4];
                                break;
                            case "Pro006":
                                fileName = Global.RECORD_DAORU_MUBAN[5];
                                break;
                            case "Pro007":
                                fileName = Global.RECORD_DAORU_MUBAN[6];
                                break;
                            case "Pro008":
                                fileName = Global.RECORD_DAORU_MUBAN[7];
                                break;
                            case "Pro009":
                                fileName = Global.RECORD_DAORU_MUBAN[8];
                                break;
                            case "Pro010":
                                fileName = Global.RECORD_DAORU_MUBAN[9];
                                break;
                        }

                        fileViewModel.FileName = fileName;
                        // The template is a single file that stays on the server. FileUpAndDown
                        // encodes both values into the download request, so they must be set.
                        fileViewModel.IFDirectory = "否";
                        fileViewModel.IFDeleteServerFile = "否";

                        // The model passed here carries the folder, file name and flags into the
                        // background step.
                        processor.Start(this.Size, this, fileViewModel);

                    }
                    catch (Exception ex)
                    {
                        // An exception while preparing or starting the job shows a failure message
                        // and closes the form. Failures outside this inner try leave the form
                        // open.
                        string message1 = ex.Message;
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n", this.Location, this.Size, this, false);
                        this.Close();
                    }
                }
                #endregion

            }
            catch (Exception)
            {
                // The dialog title is built from btn_Name, so by default it is "添加" joined with
                // the failure code.
                MessageHelper.BoxShow(this.btn_Name + "|" + MessageHelper.CODE_FAILED, "下载失败", this.Location, this.Size, this, false);
            }
        }

        /// <summary>
        /// Three public events. Only DownloadDelegateEvent is raised in this class, and it is
        /// rebound on each download.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);

        public event FormReturnDelegate FormReturnEvent;

        public delegate void UploadDelegate(AlneDor.FileViewModel fileViewModel);

        public event UploadDelegate UploadDelegateEvent;

        public delegate void DownloadDelegate(AlneDor.FileViewModel fileViewModel);

        public event DownloadDelegate DownloadDelegateEvent;

        //操作记录的导出处理方法
        private void DaoChu_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // The null guard allows only one FileUpAndDown at a time. The event is cleared before
            // subscribing so that exactly one handler receives the model. The form is shown,
            // closed and released within the same call.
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

        //操作记录的导出处理
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Reads the outcome from e.ResultInfo. "ERROR:XinXi" is tested before "ERROR:" because
            // the longer prefix also contains the shorter one. Each branch strips the prefix by
            // its length, so "ERROR:XinXiabc" gives "abc".
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string errorStr = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                    else
                    {
                        string errorStr = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                }
                else
                {
                    // No error text and no exception counts as success; the form then closes.
                    string successMessage = "文件下载成功";
                    MessageHelper.BoxShow("项目信息录入|1", successMessage, this.Location, this.Size, this, false);
                    this.Close();
                }
            }
            else
            {
                // If there is an exception but no "ERROR:" text, nothing is shown and the form
                // stays open.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string errorStr = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                    else
                    {
                        string errorStr = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                }
            }
        }

        //文件的下载处理方法
        private void Download_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            // Performs the same steps as DaoChu_DoWork: one temporary FileUpAndDown, whose
            // DownloadEvent receives the model.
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

        //文件的下载处理
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Works like DaoChu_WorkerCompleted but reads e.FileViewModel.ErrorInfo instead of
            // e.ResultInfo. "ERROR:XinXi" is checked first, and the prefix length is cut off the
            // message.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                    else
                    {
                        string errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                }
                else
                {
                    // Success needs both a null background exception and ErrorInfo that is null or
                    // free of "ERROR:". The form closes after the message.
                    string successMessage = "文件下载成功";
                    MessageHelper.BoxShow("项目信息录入|1", successMessage, this.Location, this.Size, this, false);
                    this.Close();
                }
            }
            else
            {
                // When the background step threw but ErrorInfo has no "ERROR:" marker, no message
                // is shown and the form remains open.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                    else
                    {
                        string errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + errorStr, this.Location, this.Size, this, false);
                        this.Close();
                    }
                }
            }
        }

        //取消按钮的处理
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to Cancel tells a ShowDialog caller that the user backed out.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //下载页面初始化
        private void AddReource_Load(object sender, EventArgs e)
        {
            // Any exception here is swallowed, which leaves the input panel hidden and the button
            // untitled.
            try
            {
                InitImage();
                // Title defaults to "提示信息", so the caller must set a Title containing "下载" before
                // showing the form to enable downloading.
                if (this.Title.Contains("下载"))
                {
                    this.btn_add.Text = "下载";
                    this.label3.Text = Title;
                    string tmpID = this.backMessage;
                    // Uses the UI_CODE_XINZENG layout, which shows panel_XinZeng over panel_Kong.
                    this.AjustUI(UI_CODE_XINZENG);
                    this.btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
                }
            }
            catch (Exception)
            {
            }
        }

        //初始化图片
        private void InitImage()
        {
            // Stretch layout makes the images fit the fixed picture box sizes, for example 70×36
            // for both buttons.
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 添加界面的调整
        /// </summary>
        /// <param name="nCode"></param>
        private void AjustUI(int nCode)
        {
            // The input panel is always repositioned onto panel_Kong rather than kept where the
            // designer put it. In the designer layout it moves from (128,17), 347×40, to (3,63),
            // 494×136. UI_CODE_BIANJI and UI_CODE_SHANCHU hide both panels, and UI_CODE_CHAXUN
            // changes nothing.
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:
                    this.panel_Kong.Visible = true;
                    this.panel_XinZeng.Visible = false;
                    this.panel_XinZeng.Location = this.panel_Kong.Location;
                    this.panel_XinZeng.Size = this.panel_Kong.Size;
                    break;
                case UI_CODE_XINZENG:
                    this.panel_Kong.Visible = false;
                    this.panel_XinZeng.Visible = true;
                    this.panel_XinZeng.Location = this.panel_Kong.Location;
                    this.panel_XinZeng.Size = this.panel_Kong.Size;
                    break;
                case UI_CODE_BIANJI:
                    this.panel_Kong.Visible = false;
                    this.panel_XinZeng.Visible = false;
                    break;
                case UI_CODE_SHANCHU:
                    this.panel_Kong.Visible = false;
                    this.panel_XinZeng.Visible = false;
                    break;
                case UI_CODE_XIAZAI:
                    this.panel_Kong.Visible = false;
                    this.panel_XinZeng.Visible = true;
                    this.panel_XinZeng.Location = this.panel_Kong.Location;
                    this.panel_XinZeng.Size = this.panel_Kong.Size;
                    break;
            }
        }

        private void btn_Content_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 页面初始化初始化下拉框
        /// </summary>
        private void InitialPanelInputControls()
        {
            try
            {
            }
            catch (Exception)
            {
                MessageHelper.BoxShow(MessageHelper.TITLE + "|3", "初始化失败，请切换页面重试", this.Location, this.Size, this, false);
            }
        }

        //添加窗体，showed
        private void AddResourceName_Shown(object sender, EventArgs e)
        {
            // Errors from the constructor are reported here because the form has no position or
            // size to anchor the message box until it is shown.
            if (!IFShown)
            {
                string showMessage = "页面初始化失败，请切换功能页后重试";
                MessageHelper.BoxShow(MessageHelper.TITLE + "|" + MessageHelper.CODE_FAILED, showMessage, this.Location, this.Size, this, false);
            }
        }

        /// <summary>
        /// Swaps between the normal and hover images of the cancel button.
        /// </summary>
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// The hover image is swapped only in download mode, matching the image set in
        /// AddReource_Load.
        /// </summary>
        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            if (this.Title.Contains("下载"))
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("下载-悬停点击", "png");
            }
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            if (this.Title.Contains("下载"))
            {
                this.btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
            }
        }

        private void btn_Select_XiaZai_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; SelectedPath is copied either way. After a cancel
            // it keeps the dialog's previous selection, which is empty the first time.
            this.folderBrowserDialog_XiaZai.ShowDialog();
            this.txt_Path_XiaZai.Text = this.folderBrowserDialog_XiaZai.SelectedPath;
        }

        //对页面进行初始化和显示
        private void InitialStyle()
        {
            try
            {
                string tmpStr = string.Empty;
                // RoleID is encoded with the same scheme as the credentials before being sent.
                string e_RoleID = JiaJieMi.EncodeStr(this.RoleID);
                //向服务端加载项目
                tmpStr = ServicesAPI.Connect<string>(proxy => proxy.Initial_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_RoleID));
                // A reply containing "ERROR:" marks the page as failed and leaves the combo box
                // unbound. A null reply throws, and the catch also clears IFShown.
                if (tmpStr.Contains("ERROR:"))
                {
                    this.IFShown = false;
                    return;
                }
                List<project> t_projects = new List<project>();
                if (tmpStr.Trim().Length > 0)
                {
                    // Surrounding whitespace and then NUL characters are trimmed before
                    // deserializing; an empty reply skips deserializing and keeps the empty list.
                    t_projects = JsonSerializer.DataContractJsonDeserialize<List<project>>(tmpStr.Trim().Trim(new char[] { '\0' }));
                }
                if (t_projects.Count == 0)
                {
                    // The placeholder uses ProjectID "-1", which GetClentInfo rejects as "请选择项目".
                    project project = new project() { ProjectID = "-1", ProjectName = "请选择" };
                    t_projects.Insert(0, project);
                }
                // Only projects whose OrganID equals "Org100001" are kept. The filter runs after
                // the placeholder is inserted, so the placeholder stays only if its OrganID
                // matches.
                t_projects = t_projects.Where(s => s.OrganID == "Org100001").ToList();
                // Binding by DataSource makes the designer's DisplayMember "ProjectName" and
                // ValueMember "ProjectID" take effect, replacing the three designer items.
                // SelectedValue therefore returns a ProjectID.
                this.cbb_Project_ChaXun.DataSource = t_projects;
                this.cbb_Project_ChaXun.SelectedIndex = 0;
            }
            catch (Exception)
            {
                this.IFShown = false;
            }
        }

        private void DownloadRecordTemplate_FormClosed(object sender, FormClosedEventArgs e)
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
