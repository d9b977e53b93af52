/*
 * Collects a local folder from the user and downloads a file into it through a separate
 * FileUpAndDown form. On load, the caller-set Title decides the text and images of btn_add and
 * swaps the path panel into view through AjustUI. The browse button fills the path box.
 * btn_add_Click checks that path with GetClentInfo, wraps it in a FileViewModel, and hands it to a
 * ProcessOperator. The operator runs DaoChu_DoWork, which invokes FileUpAndDown.DownloadEvent
 * through DownloadDelegateEvent, and then calls DaoChu_WorkerCompleted, which reads "ERROR:"
 * markers from the result text, shows a message and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Inbar.Core;
using System.IO;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    public partial class DownloadEvaluationTemplate : Form
    {

        #region 属性
        /// <summary>
        /// Mode codes shared by GetClentInfo and AjustUI; each of those methods acts on only some
        /// of these values and ignores the rest.
        /// </summary>
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_XINZENG = 2;
        private const int UI_CODE_BIANJI = 3;
        private const int UI_CODE_SHANCHU = 4;
        private const int UI_CODE_XIAZAI = 5;
        /// <summary>
        /// Read by the Load and btn_add mouse handlers: whether it contains "下载" or "导出" picks the
        /// button text and images, so a caller must set it before the form is shown.
        /// </summary>
        public string Title = "提示信息";
        public bool IFCancel = true;
        public string btn_Name = "添加";
        int ID = 0;
        public string backMessage = "";
        private AlneDor.OperateAttribute_ChaXun p_Attr_ChaXun = new AlneDor.OperateAttribute_ChaXun();
        private AlneDor.InitAttributes_ChaXun p_InitAttr_ChaXun = new AlneDor.InitAttributes_ChaXun();
        private AlneDor.OperateAttribute_DaoChu p_OperateAttr_DaoChu = new AlneDor.OperateAttribute_DaoChu();
        /// <summary>
        /// These read Global.Items once, when the form is constructed; a missing key gives an empty
        /// string, so later changes to Global.Items are not seen by this instance.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Falls back to 100 when "MaxQueryNum" is absent; otherwise the stored value is converted
        /// with StringExtensions.ToInt32.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : StringExtensions.ToInt32(Global.Items["MaxQueryNum"].ToString());
        #endregion

        #region 构造
        public DownloadEvaluationTemplate()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works with controls that method creates.
            InitialPanelInputControls();
        }
        #endregion

        #region 校验
        /// <summary>
        /// nCode 5 下载 校验下载路径
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns>错误信息，校验通过返回null</returns>
        private string GetClentInfo(int nCode)
        {
             
            // Returns the first failing check's message, or null when the mode has no checks or
            // all pass. For example, a path of "   " trims to length 0 and returns the first
            // message, while "D:\nothere" for a missing folder returns the second.
            if (nCode == UI_CODE_CHAXUN)
            {
                
            }
            else if (nCode == UI_CODE_XINZENG)
            {
                
            }
            else if (nCode == UI_CODE_BIANJI)
            {
                
            }
            else if (nCode == UI_CODE_XIAZAI)
            {
                if (txt_Path_XiaZai.Text.Trim().Length == 0)
                {
                    return "请选择下载路径";
                }
                if (!Directory.Exists(txt_Path_XiaZai.Text.Trim()))
                {
                    return "导出路径不存在";
                }
            }
            return null;
        }
        /// <summary>
        /// 确定下载模板
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
             
            try
            {
                // Text was set from Title in AddReource_Load, so this branch choice follows the
                // caller's Title.
                if (btn_add.Text == "下载")
                {
                    //校验
                    string sInfo = GetClentInfo(UI_CODE_XIAZAI);
                    // On a failed check, the form stays open so the user can correct the path and
                    // retry.
                    if (sInfo != null)
                    {
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + sInfo, this.Location, this.Size, this, false);
                        return;
                    }
                    string strJsonOperateAttr_DaoChu = JsonSerializer.DataContractJsonSerialize<AlneDor.OperateAttribute_DaoChu>(p_OperateAttr_DaoChu);
                    try
                    {
                        // The completion handler is attached before Start so the operator has it
                        // when the work finishes; the FileViewModel passed to Start is what
                        // DaoChu_DoWork receives.
                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载文件。。。。";
                        processOperator.BackgroundWork = DaoChu_DoWork;
                        processOperator.BackgroundWorkerCompleted += DaoChu_WorkerCompleted;
                        AlneDor.FileViewModel fvm = new AlneDor.FileViewModel();
                        // A trailing backslash is appended to the folder, e.g. "D:\out" becomes
                        // "D:\out\".
                        fvm.FileLocalPath = txt_Path_XiaZai.Text + "\\";
                        processOperator.Start(fvm);
                    }
                    catch (Exception ex)
                    {
                        // Failures while setting up or starting the operator close the form after
                        // a generic failure message.
                        string strErrorInfo = ex.Message;
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n", this.Location, this.Size, this, false);
                        Close();
                    }
                }
                else if (btn_add.Text == "导出")
                {
                }
                
            }
            catch (Exception ex)
            {
                // The outer catch titles its box with btn_Name, which defaults to "添加" unless the
                // caller changes it.
                MessageHelper.BoxShow(btn_Name + "|3", "下载失败", this.Location, this.Size, this, false);
            }
        }
        #endregion

        #region 文件上传下载
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;

        public delegate void UploadDelegate(AlneDor.FileViewModel fileViewModel);
        public event UploadDelegate UploadDelegateEvent;

        public delegate void DownloadDelegate(AlneDor.FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Non-null only while a DoWork call is running; the null check makes a call that finds an
        /// instance already present do nothing.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;
        private void DaoChu_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            //下载文件
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                // Clearing the event before subscribing leaves exactly one handler, the new
                // FileUpAndDown's DownloadEvent, so earlier subscribers never receive this
                // FileViewModel.
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                DownloadDelegateEvent(fileViewModel);
                // The form is shown and closed right after the event call returns, and the field
                // is reset so the next call builds a fresh instance.
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// The outcome comes from e.ResultInfo. Substring drops the marker's length from the start,
        /// so the marker is expected as a prefix: "ERROR:XinXi" followed by "abc" shows "abc", and
        /// "ERROR:" followed by "xyz" shows "xyz". The XinXi test must come first, since that text
        /// also contains "ERROR:".
        /// </summary>
        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string strError = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                    else
                    {
                        string strError = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                }
                else
                {
                    // Null result text, or text without "ERROR:", counts as success.
                    string strSuccess = "文件下载成功";
                    MessageHelper.BoxShow("项目信息录入|1", strSuccess, this.Location, this.Size, this, false);
                    Close();
                }
            }
            else
            {
                // When BackGroundException is set, only result text carrying "ERROR:" produces a
                // message and closes the form; otherwise nothing is shown and the form stays open.
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        string strError = e.ResultInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                    else
                    {
                        string strError = e.ResultInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as DaoChu_DoWork, sharing the frmFileUpAndDown field and the same event.
        /// </summary>
        private void Download_DoWork(AlneDor.FileViewModel fileViewModel)
        {
            //下载文件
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
        /// Same branching as DaoChu_WorkerCompleted, but it reads e.FileViewModel.ErrorInfo instead
        /// of e.ResultInfo, so it requires e.FileViewModel to be non-null.
        /// </summary>
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string strError = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                    else
                    {
                        string strError = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                }
                else
                {
                    string strSuccess = "文件下载成功";
                    MessageHelper.BoxShow("项目信息录入|1", strSuccess, this.Location, this.Size, this, false);
                    Close();
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        string strError = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                    else
                    {
                        string strError = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                        MessageHelper.BoxShow("项目信息录入|3", "下载失败\r\n" + strError, this.Location, this.Size, this, false);
                        Close();
                    }
                }

            }
        }
        #endregion

        //取消  
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel lets a caller using ShowDialog see that the user backed out.
            DialogResult = DialogResult.Cancel;
            Close();
            
        }
        //页面显示加载
        private void AddReource_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Runs before the Title test so the bar and cancel images are set whatever the
                // Title is.
                InitImage();

                // "下载" is tested first, so a Title containing both words takes the download
                // branch. If the Title has neither word, btn_add keeps no text, its clicks match
                // no branch, and panel_XinZeng stays hidden as the designer left it.
                if (Title.Contains("下载"))
                {
                    btn_add.Text = "下载";
                    label3.Text = Title;
                    string strNameID = backMessage;
                    // Shows the path-entry panel in the slot held by panel_Kong.
                    AjustUI(UI_CODE_XINZENG);
                    btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
                }
                else if (Title.Contains("导出"))
                {
                    btn_add.Text = "导出";
                    label3.Text = Title;
                    string strNameID = backMessage;
                    AjustUI(UI_CODE_XINZENG);
                    btn_add.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
                }
            }
            catch (Exception ex)
            {
            }
        }
        //用私有函数创建界面好
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout= ImageLayout.Stretch;
            btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");


        }
        /// <summary>
        /// Modes that show panel_XinZeng also copy panel_Kong's location and size, so it moves from
        /// its designer spot (120,20, 89×48) to (3,81, 494×91). Codes missing from the switch, such
        /// as UI_CODE_CHAXUN, leave both panels unchanged.
        /// </summary>
        private void AjustUI(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_PAGELOAD:
                    panel_Kong.Visible = true;
                    panel_XinZeng.Visible = false;
                    panel_XinZeng.Location = panel_Kong.Location;
                    panel_XinZeng.Size = panel_Kong.Size;
                    break;
                case UI_CODE_XINZENG:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = true;
                    panel_XinZeng.Location = panel_Kong.Location;
                    panel_XinZeng.Size = panel_Kong.Size;
                    break;
                case UI_CODE_BIANJI:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    break;
                case UI_CODE_SHANCHU:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = false;
                    break;
                case UI_CODE_XIAZAI:
                    panel_Kong.Visible = false;
                    panel_XinZeng.Visible = true;
                    panel_XinZeng.Location = panel_Kong.Location;
                    panel_XinZeng.Size = panel_Kong.Size;
                    break;
            }

        }
        //btn_Content_Click
        private void btn_Content_Click(object sender, EventArgs e)
        {

        }
        //初始化各个控件
        private void InitialPanelInputControls()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                MessageHelper.BoxShow("项目信息录入|3", "初始化失败，请切换页面重试", this.Location, this.Size, this, false);
            }
        }
        //即将要显示
        private void AddResourceName_Shown(object sender, EventArgs e)
        {
           
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave handlers swap between the "悬停点击" and "原" images of the same button.
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {               
            // Uses the same Title test as AddReource_Load, so the hover image matches the one
            // chosen at load.
            if (Title.Contains("下载"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("下载-悬停点击", "png");
            }
            else if (Title.Contains("导出"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
            }
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            if (Title.Contains("下载"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("下载-原", "png");
            }
            else if (Title.Contains("导出"))
            {
                btn_add.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
            }
        }

        private void btn_Select_XiaZai_Click(object sender, EventArgs e)
        {
            // The dialog's result is not checked, so SelectedPath is copied back even when the
            // user cancels, leaving whatever path the dialog held, possibly empty.
            folderBrowserDialog_XiaZai.ShowDialog();
            txt_Path_XiaZai.Text = folderBrowserDialog_XiaZai.SelectedPath;
        }

        private void DownloadEvaluationTemplate_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                
            }
            catch
            { }
        }

    }
}
