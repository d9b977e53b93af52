/*
 * Runs a two-step download of an operation-log export into a local folder the user picks. The
 * caller sets Title and backMessage (JSON of OperateAttribute_DaoChu) before the form loads, and
 * Load turns the form into a download dialog when Title contains "下载". Clicking the download
 * picture validates the folder and passes the serialized attributes to DaoChu_DoWork through a
 * ProcessOperator; that method sends them to the service with the encoded login data.
 * DaoChu_WorkerCompleted turns the result into a server path and file name and starts a second
 * ProcessOperator that runs Download_DoWork, and Download_WorkerCompleted reports the outcome.
 * Both completion handlers treat text containing "ERROR:" as failure and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Inbar.Core.Json;
using AlviLio;
using AlneDor;
using AlneDor.Helper;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace Fenrotia
{
    public partial class DownloadOperatelog : Form
    {
        /// <summary>
        /// 0:页面初始加载
        /// 1:查询
        /// 2:新增
        /// 3:编辑
        /// 4:删除
        /// 5:下载
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        /// <summary>
        /// Only UI_CODE_XIAZAI is acted on in GetClentInfo; the other codes fall through to a null
        /// result.
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_XINZENG = 2;
        private const int UI_CODE_BIANJI = 3;
        private const int UI_CODE_SHANCHU = 4;
        private const int UI_CODE_XIAZAI = 5;


        #region 属性

        /// <summary>
        /// Must be set before Load runs: any title containing "下载" switches the add button, its
        /// images and its click handler into download mode.
        /// </summary>
        public string Title = "提示信息";
        public bool IFCancel = true;
        public string btn_Name = "添加";
        private int ID = 0;
        /// <summary>
        /// JSON of OperateAttribute_DaoChu supplied by the caller; Load deserializes it into
        /// p_OperateAttr_DaoChu, and btn_add_Click serializes that object back for the request.
        /// </summary>
        public string backMessage = "";
        OperateAttribute_ChaXun p_Attr_ChaXun = new OperateAttribute_ChaXun();
        InitAttributes_ChaXun p_InitAttr_ChaXun = new InitAttributes_ChaXun();
        OperateAttribute_DaoChu p_OperateAttr_DaoChu = new OperateAttribute_DaoChu();
        /// <summary>
        /// These login values are read from Global.Items once, when the form is constructed; a
        /// missing key yields an empty string, so later changes to Global.Items are not seen by
        /// this instance.
        /// </summary>
        private string strUserLogin = (!Global.Items.ContainsKey("UserLogin")) ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = (!Global.Items.ContainsKey("Password")) ? "" : Global.Items["Password"].ToString();
        private string strMac = (!Global.Items.ContainsKey("Mac")) ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = (!Global.Items.ContainsKey("ClientVer")) ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Falls back to 100 when the key is absent; a present value is parsed with ToInt32.
        /// </summary>
        private int maxQueryNum = (!Global.Items.ContainsKey("MaxQueryNum")) ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        /// <summary>
        /// Holds the FileUpAndDown form only while Download_DoWork is using it; it is reset to null
        /// afterwards.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;

        #endregion
        #region 自定义委托

        /// <summary>
        /// Used to hand the service reply to the Main form; DaoChu_DoWork clears the list before
        /// subscribing, so Main is the only receiver.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        public delegate void UploadDelegate(FileViewModel fileViewModel);
        public event UploadDelegate UploadDelegateEvent;

        /// <summary>
        /// Raised only in Download_DoWork, bound to FileUpAndDown.DownloadEvent after the list is
        /// cleared.
        /// </summary>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        #endregion

        #region FUNCTIONS

        /// <summary>
        /// InitializeComponent must run first so the controls exist; Load, which reads Title, fires
        /// later, when the form is shown.
        /// </summary>
        public DownloadOperatelog()
        {
            InitializeComponent();
            this.InitialPanelInputControls();
        }

        /// <summary>
        /// Returns a user-facing error message, or null when the input is acceptable.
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
                case UI_CODE_XIAZAI:
                    // The path is trimmed for both checks, e.g. "  " gives "请选择导出路径", and a folder
                    // that does not exist gives "导出路径不存在".
                    if (txt_Path_XiaZai.Text.Trim().Length == 0)
                        return "请选择导出路径";
                    else if (!Directory.Exists(txt_Path_XiaZai.Text.Trim()))
                        return "导出路径不存在";
                    break;
                default: break;
            }
            return null;
        }

        #endregion

        #region EVENT_HADLE_FUNCTIONS

        /// <summary>
        /// 处理需要下载文件，暂时这里只针对客户端日志下载
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            // Every value, including the sign built from the four login fields, is encoded with
            // JiaJieMi.EncodeStr before being sent, and the attribute JSON travels in
            // fileViewModel.FileName.
            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_strattributes = JiaJieMi.EncodeStr(fileViewModel.FileName);
            // DaoChu_OptionLog is called through ServicesAPI.Connect; its reply string is what
            // gets forwarded to Main.
            string strBackMessage = ServicesAPI.Connect(proxy => proxy.DaoChu_OptionLog(e_strSign, e_strUserLogin, e_strPassword,
               e_strClientVer, e_strMac, e_strattributes));

            //触发主页面数据初始化
            foreach (Form frm in Application.OpenForms)
            {
                // Only the first open Main form receives the reply; if none is open, nothing is
                // raised.
                if (frm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += new FormReturnDelegate(((Main)frm).ReturnResultEvent);
                    FormReturnEvent(strBackMessage);
                    break;
                }
            }

        }

        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                // Failure text is cut after the marker length, e.g. "ERROR:XinXi无权限" becomes
                // "无权限"; the check uses Contains, while the cut assumes the marker starts the
                // string.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string strBackMessage = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                    else
                    {
                        string strBackMessage = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                }
                else
                {
                    // A result such as "srv-a-b" splits into server path "srv" and file name "ab"
                    // (parts 1 and 2 joined without the dash); extra dash-separated parts are
                    // ignored.
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] filePath = e.ResultInfo.Split('-');

                        ProcessOperator proc = new ProcessOperator();
                        proc.MessageInfo = "正在下载文件。。。。";
                        proc.BackgroundWork = Download_DoWork;
                        proc.BackgroundWorkerCompleted += Download_WorkerCompleted;

                        FileViewModel fileViewModel = new FileViewModel();
                        // A backslash is appended so the file name can be joined directly to the
                        // chosen folder.
                        fileViewModel.FileLocalPath = txt_Path_XiaZai.Text + "\\";
                        fileViewModel.FileServerPath = filePath[0];
                        fileViewModel.FileName = filePath[1] + filePath[2];
                        proc.Start(fileViewModel);
                    }
                    else
                    {
                        // Without a dash, the whole result is used as the file name and no server
                        // path is set.
                        ProcessOperator proc = new ProcessOperator();
                        proc.MessageInfo = "正在下载文件。。。。";
                        proc.BackgroundWork = Download_DoWork;
                        proc.BackgroundWorkerCompleted += Download_WorkerCompleted;

                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = txt_Path_XiaZai.Text + "\\";
                        fileViewModel.FileName = e.ResultInfo;
                        proc.Start(fileViewModel);
                    }
                }
            }
            else
            {
                // After a background exception, a message appears only when ResultInfo carries an
                // "ERROR:" marker; otherwise the form stays open with nothing shown.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string strBackMessage = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                    else
                    {
                        string strBackMessage = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 处理需要下载文件，暂时这里只针对客户端日志下载
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // The new FileUpAndDown receives the file through DownloadEvent before it is shown; it
            // is then shown, closed at once and dropped, so each call builds a fresh instance.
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

        /// <summary>
        /// 下载文件成功后显示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                // Errors here come from e.FileViewModel.ErrorInfo, not ResultInfo, and are
                // stripped of their marker the same way as in DaoChu_WorkerCompleted.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string strBackMessage = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                    else
                    {
                        string strBackMessage = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                }
                else
                {
                    // Success uses the "|1" suffix in the box title where every failure uses "|3";
                    // the form closes either way.
                    string strBackMessage = "文件下载成功";
                    MessageHelper.BoxShow("安全审计管理|1", strBackMessage, this.Location, this.Size, this);
                    this.Close();
                }
            }
            else
            {
                // As in DaoChu_WorkerCompleted, an exception without an "ERROR:" marker leaves the
                // form open and silent.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string strBackMessage = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                    else
                    {
                        string strBackMessage = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strBackMessage, this.Location, this.Size, this);
                        this.Close();
                    }
                }
            }
        }

        #endregion
        #region 下载对话框===================02-02


        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // The picture box's Text is set to "下载" only by Load, so clicks do nothing unless
                // Title contained "下载".
                if (btn_add.Text == "下载")
                {
                    string strResult = GetClentInfo(UI_CODE_XIAZAI);
                    if (strResult != null)
                    {
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n" + strResult, this.Location, this.Size, this, false);
                        // Validation failures keep the dialog open so the user can correct the
                        // folder; the extra false argument is also passed in both catch blocks.
                        return;
                    }

                    // This local shadows the backMessage field; it carries the current attributes
                    // as JSON into the worker through FileName.
                    string backMessage = JsonSerializer.DataContractJsonSerialize<OperateAttribute_DaoChu>(p_OperateAttr_DaoChu);
                    try
                    {
                        ProcessOperator proc = new ProcessOperator();
                        proc.MessageInfo = "正在导出数据。。。。";
                        proc.BackgroundWork = DaoChu_DoWork;
                        proc.BackgroundWorkerCompleted += DaoChu_WorkerCompleted;

                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileName = backMessage;
                        proc.Start(fileViewModel);

                    }
                    catch (Exception ex)
                    {
                        string error = ex.Message;
                        MessageHelper.BoxShow("安全审计管理|3", "下载失败\r\n", this.Location, this.Size, this, false);

                        // Only failures while setting up or starting the operation land here;
                        // failures during the work are handled in DaoChu_WorkerCompleted.
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses btn_Name, default "添加", as the message-box title, unlike the other
                // failures.
                MessageHelper.BoxShow(btn_Name + "|3", "下载失败", this.Location, this.Size, this, false);
            }
        }


        #endregion
        #region 公共事件========02-03

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel sets DialogResult so a caller using ShowDialog sees the cancellation.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void AddReource_Load(object sender, EventArgs e)
        {
            try
            {
                InitImage();
                if (Title.Contains("下载"))
                {
                    btn_add.Text = "下载";
                    label3.Text = Title;
                    string EditID = this.backMessage;//EditID=id
                    // The local of the same name receives the deserialized object, which then
                    // replaces the field; if deserialization throws, the empty catch leaves the
                    // field at its initializer value and the download image unset.
                    OperateAttribute_DaoChu p_OperateAttr_DaoChu = JsonSerializer.DataContractJsonDeserialize<OperateAttribute_DaoChu>(backMessage);
                    this.p_OperateAttr_DaoChu = new OperateAttribute_DaoChu();
                    this.p_OperateAttr_DaoChu = p_OperateAttr_DaoChu;
                    btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
                }

            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Sets images only for the bar and the cancel button; the add button's image depends on
        /// Title and is set in Load.
        /// </summary>
        private void InitImage()
        {
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;


            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 初始化controls（按照ID）
        /// </summary>
        /// <param name="nCode"></param>
        private void AjustUI(int nCode)
        {
        }

        private void btn_Content_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 根据details初始化界面各筛选条件
        /// </summary>
        private void InitialPanelInputControls()
        {
            try
            {
            }
            catch
            {
                MessageHelper.BoxShow("安全审计管理|3", "初始化失败，请切换页面重试", this.Location, this.Size, this);
            }
        }

        private void AddResourceName_Shown(object sender, EventArgs e)
        {

        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {

            // Hover and leave swap between the "悬停点击" and "原" images.
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            // The add button has images only in download mode, matching the check in Load.
            if (Title.Contains("下载"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("下载-悬停点击", "png");
            }
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            if (Title.Contains("下载"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
            }
        }

        #endregion

        private void btn_Select_XiaZai_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked, so after Cancel the text box takes SelectedPath as
            // it stands, which is the previous selection or empty; GetClentInfo then catches an
            // empty path.
            folderBrowserDialog_XiaZai.ShowDialog();
            this.txt_Path_XiaZai.Text = folderBrowserDialog_XiaZai.SelectedPath;
        }

        private void DownloadOperatelog_FormClosed(object sender, FormClosedEventArgs e)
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
