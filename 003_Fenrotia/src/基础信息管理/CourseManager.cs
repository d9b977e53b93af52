/*
 * Lists an organization's courses in a grid and drives query, add, edit, delete, batch import and
 * template download against a remote service. Load encodes the login values from Global.Items once
 * and runs a first query. Every toolbar PictureBox routes through btn_Click, which takes the
 * function name from the control's Tag. GetclientInfo gathers input and confirmation, then
 * btn_Click serializes ChaXunAttributes (and ShanChuList for delete) to JSON, encodes it and calls
 * the service. Returned JSON goes to Refresh_dgv, and any reply containing "ERROR:" is shown as a
 * message. Checkbox state lives in each first-column cell's Tag, and GetLocationEvent and
 * GetSizeEvent need handlers before any dialog appears, because every dialog call invokes them
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenrotia.Properties;
using System.Linq;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using AlneDor.Helper;
using AlviLio;
using AlneDor.Attributes;
using System.IO;
using AlneDor;

namespace Fenrotia.基础信息管理
{
    public partial class CourseManager : Form
    {
        /// <summary>
        /// Import descriptor; UploadSave_DoWork fills its file name, server path and extension from
        /// the upload result just before serializing it for the save call.
        /// </summary>
        AlneDor.Attributes.OrganAttributes organization_DaoRu = new AlneDor.Attributes.OrganAttributes();//数据交换
        /// <summary>
        /// Each of these reads from Global.Items when the form is constructed; a missing key leaves
        /// an empty string rather than throwing.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();	//名字
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();		//密码
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();			//注册码
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();		//客户端版本
        /// <summary>
        /// Copied into the OrganID of every course object this form sends, so all queries, deletes
        /// and imports are scoped to this one organization.
        /// </summary>
        string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();		//组织机构ID
        /// <summary>
        /// Replaced with a fresh course by GetclientInfo for query, delete and import; btn_Click
        /// and UploadSave_DoWork serialize whatever it holds at that moment, so the save stage of
        /// an import reuses the object built when the import began.
        /// </summary>
        FenrotiaSystemModel.Model.course ChaXunAttributes = new course();                  //传递数据交换格式
        /// <summary>
        /// Encoded credentials, filled once in Load; every service call passes these five in the
        /// same order ahead of its payload, and they stay empty until Load has run.
        /// </summary>
        string e_strSign = string.Empty, e_strUserLogin = string.Empty, e_strPassword = string.Empty, e_strClientVer = string.Empty, e_strMac = string.Empty;
        /// <summary>
        /// Rebuilt on every delete from the rows whose checkbox Tag is "Checked", then serialized
        /// as the delete payload.
        /// </summary>
        List<course> ShanChuList = new List<course>();//删除           
        #region 委托
        public delegate System.Drawing.Point GetLocationDelegate();
        /// <summary>
        /// The host supplies the screen position passed to every MessageHelper dialog this form
        /// opens.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent = null;

        public delegate System.Drawing.Size GetSizeDelegate();
        /// <summary>
        /// The host supplies the size passed to every dialog and to the save-stage ProcessOperator.
        /// </summary>
        public event GetSizeDelegate GetSizeEvent = null;
        #endregion
        /// <summary>
        /// Read only by OrganInfoManager_Shown, which reports a failed initialization when it is
        /// false.
        /// </summary>
        bool IFShown = true;
        /// <summary>
        /// Name of the function currently running; it feeds the generic "failed, try again" texts
        /// in the catch blocks and in Refresh_dgv.
        /// </summary>
        string FunctionName = string.Empty;
        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public CourseManager()
        {
            InitializeComponent();//界面初始化
        }
        /// <summary>
        /// 窗体初始化加载
        /// </summary>
        private void OrganInfoManager_Load(object sender, EventArgs e)
        {
            // The sign is computed from the raw, unencoded values and only the result is encoded;
            // the four fields are then encoded separately, so each call carries both the sign and
            // the individual values.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            // CheckForIllegalCrossThreadCalls is a static property, so this setting applies to
            // every control in the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;//对当前实例的方法进行跨线程调用
            // With auto-generation off, only the designer's columns appear; CourseID and
            // CourseName are filled from the bound course objects through their DataPropertyName.
            dgv_Record.AutoGenerateColumns = false;
            dgv_Record.EnableHeadersVisualStyles = false;
            FunctionName = "查询";
            // With a null sender btn_Click falls back to "查询", and the null e makes it pass "NULL"
            // to Refresh_dgv, so this first load stays quiet on success and on an empty list.
            btn_Click(null, null);
        }
        /// <summary>
        /// 初始化图片信息
        /// </summary>
        private void InitImage()
        {
            // Stretch replaces the designer's Center layout so each image fills its PictureBox.
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Delete.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Batch.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Output.BackgroundImageLayout = ImageLayout.Stretch;

            // The "-原" names are the resting images; pic_MouseLeave restores these same names
            // after hover.
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条");
            btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原");
            btn_OK_Add.BackgroundImage = ImageHelper.GetImage("添加课程-原");
            btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除课程-原");
            btn_OK_Batch.BackgroundImage = ImageHelper.GetImage("批量导入课程-原");
            btn_OK_Output.BackgroundImage = ImageHelper.GetImage("下载批量导入课程模板-原");
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="Func">功能类型</param>
        /// <param name="GradeName">课程ID</param>
        /// <param name="ClassName">课程名称</param>
        private bool GetclientInfo(string Func, string GradeName = "", string ClassName = "")
        {
            // Returns true only when btn_Click should go on to the service. Add and edit do all
            // their work here and still return true, but btn_Click's follow-up excludes them, so
            // nothing more happens for those two.
            bool IFSuccess = false;
            string CourseName = txt_CourseName.Text.Trim();
            switch (Func)
            {
                case "查询":
                    //组织（必填：客户端）
                    ChaXunAttributes = new course();
                    // A new object each time, so no CourseID or name left over from an earlier
                    // delete or import is sent with the query.
                    ChaXunAttributes.OrganID = strOrganID;
                    //课程名称（选填）
                    ChaXunAttributes.CourseName = CourseName;
                    IFSuccess = true;
                    break;
                case "新增":
                    // AddCourse returns "取消" when cancelled; any other text is handed to
                    // Refresh_dgv as the grid's new content.
                    string AddRe = MessageHelper.AddCourse("新增课程", "新增", strOrganID, GetLocationEvent(), GetSizeEvent(), this);
                    if (AddRe != "取消")
                    {
                        Refresh_dgv("", AddRe, "新增");
                    }
                    IFSuccess = true;
                    break;
                case "修改":
                    // The dialog gets ID and name joined by '|', e.g. ID "C01" and name "Math"
                    // give "C01|Math"; despite their names, GradeName and ClassName carry the
                    // course ID and course name here.
                    string XiuGaiRe = MessageHelper.AddCourse("修改课程", GradeName + "|" + ClassName, strOrganID, GetLocationEvent(), GetSizeEvent(), this);
                    if (XiuGaiRe != "取消")
                    {
                        Refresh_dgv("", XiuGaiRe, "修改");
                    }
                    IFSuccess = true;
                    break;
                case "删除":
                    // Cancel leaves IFSuccess false, so btn_Click sends nothing.
                    DialogResult dr = MessageHelper.BoxShow("课程管理|2", "确认删除课程记录?", GetLocationEvent(), GetSizeEvent(), this, true);
                    if (dr == DialogResult.Cancel)
                    {
                        break;
                    }
                    //组织（必填：客户端）
                    ChaXunAttributes = new course();
                    ChaXunAttributes.OrganID = strOrganID;
                    ShanChuList.Clear();
                    // Rows never clicked still have a null Tag and are skipped; each checked row
                    // adds its OrganID, CourseID and CourseName read from the bound cells.
                    foreach (DataGridViewRow row in dgv_Record.Rows)
                    {
                        if (row.Cells[0].Tag != null)
                        {
                            if (row.Cells[0].Tag.ToString() == "Checked")
                            {
                                course ShanChu = new course();
                                ShanChu.OrganID = strOrganID;
                                ShanChu.CourseID = row.Cells["CourseID"].Value.ToString();
                                ShanChu.CourseName = row.Cells["CourseName"].Value.ToString();
                                ShanChuList.Add(ShanChu);
                            }
                        }
                    }
                    // An empty selection only shows a prompt and returns false, so no delete
                    // request goes out.
                    if (ShanChuList.Count() == 0)
                    {
                        ShowTiShi("请选择需要删除的记录", "2");
                    }
                    else
                    {
                        IFSuccess = true;
                    }
                    break;
                case "导入":
                    ChaXunAttributes = new course();
                    // The dialog result lands in the shared path field, which btn_Click later
                    // hands to the upload; it is checked in order for the cancel text, empty, a
                    // missing file, then whether it can be opened.
                    ChaXunAttributes.OrganID = strOrganID; path = MessageHelper.DownloadBoxShow("批量导入课程", GetLocationEvent(), GetSizeEvent(), this);
                    if (path == "cancel")
                    {
                        return false;
                    }
                    else
                    {
                        if (path.IsNullOrEmpty())
                        {
                            ShowTiShi("请选择导入文件", "2");
                        }
                        else if (path == "Cancel")
                        {
                            IFSuccess = false;
                        }
                        else if (!File.Exists(path.Trim()))
                        {
                            ShowTiShi("选择的文件不存在", "2");
                        }
                        else if (File.Exists(path.Trim()))
                        {
                            try
                            {
                                // The stream is opened and closed at once only to test access; an
                                // IOException, such as the file being held open by another
                                // program, shows the prompt and leaves the result false.
                                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                                {
                                    IFSuccess = true;
                                }
                            }
                            catch (IOException)
                            {
                                ShowTiShi("文件处于打开状态，请关闭后重试", "2");
                            }
                        }
                        else
                        {
                            IFSuccess = true;
                        }
                    }
                    break;
                case "下载模板":
                    // Here path is the target folder for the template; "Cancel" returns at once
                    // and an empty choice only prompts.
                    path = MessageHelper.DownloadBoxShow("下载模板", GetLocationEvent(), GetSizeEvent(), this);
                    if (path == "Cancel")
                    {
                        return false;
                    }
                    if (path.IsNullOrEmpty())
                    {
                        ShowTiShi("请选择保存路径", "2");
                    }
                    else
                    {
                        IFSuccess = true;
                    }
                    break;
                default:
                    break;
            }
            return IFSuccess;
        }
        /// <summary>
        /// 功能
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // A null sender (the Load call) or a non-PictureBox sender runs a query; otherwise the
            // Tag text must match a case label in GetclientInfo exactly.
            PictureBox pic = sender as PictureBox;
            FunctionName = pic == null ? "查询" : pic.Tag.ToString();
            if (GetclientInfo(FunctionName))
            {
                // Add and edit are missing from this list because GetclientInfo already finished
                // them.
                if (FunctionName == "查询" || FunctionName == "删除" || FunctionName == "下载模板" || FunctionName == "导入")
                {
                    try
                    {
                        string messageReturn = string.Empty;
                        #region 序列化传输查询对象
                        // Serialized for all four functions; delete sends it alongside the list,
                        // and download never uses it.
                        string tmpstr_ChaXun = JsonSerializer.DataContractJsonSerialize<course>(ChaXunAttributes);
                        string e_str_ChaXun = JiaJieMi.EncodeStr(tmpstr_ChaXun);//传输条件序列化字符串:课程信息查询条件
                        #endregion
                        switch (FunctionName)
                        {
                            case "查询":
                                // ServicesAPI.Connect runs the lambda against a service proxy and
                                // hands back its string result as messageReturn.
                                messageReturn = ServicesAPI.Connect<string>(proxy =>
                                {
                                    #region 连接属性
                                    return proxy.ChaXun_Course(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun);//连接服务
                                    #endregion
                                });
                                break;
                            case "删除":
                                string str_shanchu = JsonSerializer.DataContractJsonSerialize<List<course>>(ShanChuList);
                                string e_str_shanchu = JiaJieMi.EncodeStr(str_shanchu);//传输条件序列化字符串:删除课程列表
                                messageReturn = ServicesAPI.Connect<string>(proxy =>
                                {
                                    #region 连接属性
                                    // The reply to a delete is treated like a query result and
                                    // refreshes the grid through Refresh_dgv.
                                    return proxy.ShanChu_Course(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_shanchu, e_str_ChaXun);//连接服务
                                    #endregion
                                });
                                break;
                            case "导入":
                                try
                                {
                                    // The upload runs in the background and messageReturn stays
                                    // empty, so no refresh happens here; the outcome arrives later
                                    // through Upload_WorkerCompleted.
                                    ProcessOperator processor = new ProcessOperator();
                                    processor.MessageInfo = "正在上传文件。。。。";
                                    processor.BackgroundWork = Upload_DoWork;
                                    processor.BackgroundWorkerCompleted += Upload_WorkerCompleted;
                                    FileViewModel fileViewModel = new FileViewModel();
                                    fileViewModel.FileLocalPath = path;
                                    processor.Start(fileViewModel);
                                }
                                catch (Exception ex)
                                {
                                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                                    {
                                        ShowTiShi("连接超时，请切换页面后重试", "3");
                                    }
                                    else
                                    {
                                        ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                                    }
                                }
                                break;
                            case "下载模板":
                                try
                                {
                                    if (path == "Cancel")
                                    {
                                        return;
                                    }
                                    ProcessOperator processor = new ProcessOperator();
                                    processor.MessageInfo = "正在下载文件。。。。";
                                    processor.BackgroundWork = Download_DoWork;
                                    processor.BackgroundWorkerCompleted += Download_WorkerCompleted;
                                    FileViewModel fileViewModel = new FileViewModel();
                                    // A separator is appended to the folder, e.g. "C:\tmp" becomes
                                    // "C:\tmp\", and the template's file name is set separately.
                                    fileViewModel.FileLocalPath = path + "\\";
                                    fileViewModel.FileName = "课程信息导入模板.xlsx";
                                    processor.Start(fileViewModel);
                                }
                                catch (Exception ex)
                                {
                                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                                    {
                                        ShowTiShi("连接超时，请切换页面后重试", "3");
                                    }
                                    else
                                    {
                                        ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        // Substring(6) drops the first six characters, the length of "ERROR:", so
                        // the text after the prefix is shown.
                        if (messageReturn.Contains("ERROR:"))
                        {
                            ShowTiShi(messageReturn.Substring(6), "3");
                        }
                        else
                        {
                            // Download also reaches this point, but with an empty messageReturn
                            // the != "" checks below skip the refresh.
                            if (FunctionName != "导入")
                            {
                                #region 刷新数据表格
                                // e is null only for the call from Load; passing "NULL" tells
                                // Refresh_dgv to suppress its query messages.
                                if (e != null)
                                {
                                    if (messageReturn != "")
                                    {
                                        Refresh_dgv("", messageReturn, FunctionName);
                                    }
                                }
                                else
                                {
                                    if (messageReturn != "")
                                    {
                                        Refresh_dgv("NULL", messageReturn, FunctionName);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        {
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        }
                        else
                        {
                            ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                        }
                    }
                }
            }
        }
        #region 导入导出
        /// <summary>
        /// At most one transfer window exists at a time; while it is set, a second DoWork call does
        /// nothing.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);
        public event BlockUploadDelegate BlockUploadDelegateEvent;
        /// <summary>
        /// Creates the transfer window, binds the event to its UploadEvent, shows it, raises the
        /// event synchronously, then closes the window and clears the field. The event is reset to
        /// null first so exactly one handler runs.
        /// </summary>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.BlockUploadDelegateEvent = null;
                this.BlockUploadDelegateEvent += new BlockUploadDelegate(frmFileUpAndDown.UploadEvent);
                frmFileUpAndDown.Show();
                this.BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        /// <summary>
        /// Set by UploadSave_DoWork and read by UploadSave_WorkerCompleted; the local of the same
        /// name in GetclientInfo hides this field inside that method.
        /// </summary>
        bool IFSuccess = false;
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // Without a background exception, the result depends on FileState: the state at index
            // 3 of Global.ARRAY_FILESTATE shows any "ERROR:" text, the state at index 2 starts the
            // save stage, and any other state does nothing.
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
                    ProcessOperator processor = new ProcessOperator();
                    processor.MessageInfo = "正在保存数据。。。。";
                    processor.BackgroundWork = UploadSave_DoWork;
                    processor.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    // Parent.Parent is cast to Main, so the form must sit two levels inside a
                    // Main; any other host makes this line throw.
                    processor.Start(this.GetSizeEvent(), ((Main)this.Parent.Parent), e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("文件上传失败", "3");
            }
        }
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// Shared by GetclientInfo, which fills it from the dialogs, and btn_Click, which passes it
        /// to the file view model.
        /// </summary>
        string path = string.Empty;
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // Copies the server-side file details from the finished upload into the descriptor
            // before it is serialized.
            organization_DaoRu.strFileName = fileViewModel.FileName;
            organization_DaoRu.strFileServerPath = fileViewModel.FileServerPath;
            organization_DaoRu.strFileExtension = fileViewModel.FileExtension;

            try
            {
                #region 序列化传输导入对象
                // ChaXunAttributes still holds the OrganID set when the import was chosen.
                string str_ChaXun = JsonSerializer.DataContractJsonSerialize<course>(ChaXunAttributes);
                string str_attribute = JsonSerializer.DataContractJsonSerialize<AlneDor.Attributes.OrganAttributes>(organization_DaoRu);
                string e_strattribute = JiaJieMi.EncodeStr(str_attribute);
                string e_str_ChaXun = JiaJieMi.EncodeStr(str_ChaXun);//传输条件序列化字符串:课程信息查询条件
                #endregion
                string messageReturn = ServicesAPI.Connect<string>(proxy =>
                {
                    #region 连接属性
                    return proxy.DaoRu_Course(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute, e_str_ChaXun);//连接服务
                    #endregion
                });
                if (messageReturn.Contains("ERROR:"))
                {
                    ShowTiShi(messageReturn.Substring("ERROR:".Length), "3");
                    IFSuccess = false;
                }
                else
                {
                    IFSuccess = true;
                    // Every open Main form found gets the service reply: the event is reset to
                    // that form's ReturnResultEvent and raised, but only for file states at index
                    // 2 or 3.
                    foreach (Form openForm in Application.OpenForms)
                    {
                        if (openForm is Main)
                        {
                            if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                            {
                                this.FormReturnEvent = null;
                                this.FormReturnEvent += new FormReturnDelegate(((Main)openForm).ReturnResultEvent);
                                this.FormReturnEvent(messageReturn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("数据保存失败", "3");
                }
            }
        }

        /// <summary>
        /// A reply containing "ERROR:" is shown; otherwise the grid refreshes with ResultInfo only
        /// if the save call succeeded, since a failed save has already shown its message in
        /// UploadSave_DoWork.
        /// </summary>
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else
                {
                    if (IFSuccess)
                    {
                        Refresh_dgv("", e.ResultInfo, "导入");
                    }
                }
            }
            else
            {
                ShowTiShi("数据保存失败", "3");
            }
        }
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        /// <summary>
        /// Same pattern as Upload_DoWork, except the event is raised before the window is shown, so
        /// the download has finished by the time it appears.
        /// </summary>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.DownloadDelegateEvent = null;
                this.DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                this.DownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// Success is announced only when there is no background exception and no "ERROR:" text;
        /// after an exception without such text nothing is shown.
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
                    ShowTiShi("文件下载成功", "1");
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
        /// 功能
        /// </summary>
        /// <param name="function">操作类型</param>
        /// <param name="message">数据表格结果</param>
        private void Refresh_dgv(string IFNull, string message, string function = "查询")
        {
            // A new data source replaces the rows and drops their checkbox Tags, so the header
            // text and select-all flag are reset first.
            try
            {
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                IFAllSelect = false;
                if (message == null)
                {
                    return;
                }
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }
                // Both whitespace and NUL characters are trimmed, e.g. "\0\0" becomes empty and
                // takes the else branch.
                if ((message.Trim().Trim(new char[] { '\0' })).Length > 0)
                {
                    //反序列化传输的课程对象
                    List<course> dt = JsonSerializer.DataContractJsonDeserialize<List<course>>(message.Trim().Trim(new char[] { '\0' }));
                    // A non-empty list is bound and a success message matching the function is
                    // shown.
                    if (dt.Count() > 0)
                    {
                        dgv_Record.DataSource = dt;
                        dgv_Record.ClearSelection();
                        switch (function)
                        {
                            case "查询":
                                // "NULL" suppresses only the query success message; the other
                                // functions always announce success.
                                if (IFNull != "NULL")
                                {
                                    ShowTiShi("查询成功", "1");
                                }
                                break;
                            case "修改":
                                ShowTiShi("修改成功", "1");
                                break;
                            case "新增":
                                ShowTiShi("新增成功", "1");
                                break;
                            case "删除":
                                ShowTiShi("删除成功", "1");
                                break;
                            case "导入":
                                ShowTiShi("导入成功", "1");
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Binding an empty list clears the grid; the no-result warning is limited
                        // to queries not started from Load.
                        dgv_Record.DataSource = new List<course>();
                        if (function == "查询")
                        {
                            if (IFNull != "NULL")
                            {
                                ShowTiShi("没有符合条件的查询结果", "2");
                            }
                        }
                    }
                }
                else
                {
                    // Unlike the empty-list branch above, this warning ignores IFNull; btn_Click
                    // never passes an empty reply, so only whitespace or NUL text reaches here.
                    dgv_Record.DataSource = new List<course>();
                    if (function == "查询")
                    {
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }
        /// <summary>
        /// 显示完成后事件
        /// </summary>
        private void OrganInfoManager_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed.
            if (!IFShown)
            {
                string content = "页面初始化失败，请切换功能页后重试";
                ShowTiShi(content, "3");
            }
        }
        /// <summary>
        /// 页面关闭后事件
        /// </summary>
        private void OrganInfoManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// 消息提示框
        /// </summary>
        /// <param name="content">消息提示框内容</param>
        /// <param name="tishi">错误类型</param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The title carries the message kind after '|': this file passes "1" with success
            // texts, "2" with prompts and "3" with failures, e.g. "3" gives "课程管理|3". The final
            // false marks it as a plain notice, unlike the delete confirmation.
            MessageHelper.BoxShow("课程管理|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        /// <summary>
        /// 鼠标悬停
        /// </summary>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            // The case labels must match the designer's Name values; any other name changes
            // nothing.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击");
                    break;
                case "btn_OK_Add":
                    btn_OK_Add.BackgroundImage = ImageHelper.GetImage("添加课程-悬停点击");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除课程-悬停点击");
                    break;
                case "btn_OK_Batch":
                    btn_OK_Batch.BackgroundImage = ImageHelper.GetImage("批量导入课程-悬停点击");
                    break;
                case "btn_OK_Output":
                    btn_OK_Output.BackgroundImage = ImageHelper.GetImage("下载批量导入课程模板-悬停点击");
                    break;
            }
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原");
                    break;
                case "btn_OK_Add":
                    btn_OK_Add.BackgroundImage = ImageHelper.GetImage("添加课程-原");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除课程-原");
                    break;
                case "btn_OK_Batch":
                    btn_OK_Batch.BackgroundImage = ImageHelper.GetImage("批量导入课程-原");
                    break;
                case "btn_OK_Output":
                    btn_OK_Output.BackgroundImage = ImageHelper.GetImage("下载批量导入课程模板-原");
                    break;
            }
        }
        bool IFAllSelect = false;
        /// <summary>
        /// A click in column 0 of a data row toggles that row's checkbox, a click in the operate
        /// column opens the edit dialog, and a header click in column 0 toggles every row.
        /// </summary>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        //判断用户是否选择了图片
                        if (dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                        //获取状态
                        string IFCheck = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        if (IFCheck == "NoChecked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框_选中;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (IFCheck == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.复选框;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }
                    }
                    // Runs on every data-row click, not only checkbox clicks, to keep the header
                    // consistent.
                    IFAllSelectState();
                    if (dgv_Record.Columns[e.ColumnIndex].Name == "operate")
                    {
                        //判断是否修改
                        GetclientInfo("修改", dgv_Record.Rows[e.RowIndex].Cells["CourseID"].Value.ToString(), dgv_Record.Rows[e.RowIndex].Cells["CourseName"].Value.ToString());
                    }
                }
                // Example: 3 unchecked rows and a false flag; the flag turns true, all three Tags
                // become "Checked", and the header reads "取消全选". With zero rows the flag still
                // flips, but the header text stays unchanged because it is set inside the loop.
                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect = !IFAllSelect;
                    for (int i = 0; i < dgv_Record.RowCount; i++)
                    {
                        if (IFAllSelect)
                        {
                            dgv_Record.Rows[i].Cells[0].Value = Resources.复选框_选中;
                            dgv_Record.Rows[i].Cells[0].Tag = "Checked";
                            dgv_Record.Columns["Select1"].HeaderText = "取消全选";
                        }
                        else
                        {
                            dgv_Record.Rows[i].Cells[0].Value = Resources.复选框;
                            dgv_Record.Rows[i].Cells[0].Tag = "NoChecked";
                            dgv_Record.Columns["Select1"].HeaderText = "全部选择";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("操作失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// Resets the select-all state only when no row is checked. It never sets it true, so
        /// checking every row by hand leaves the flag false, and the next header click selects all.
        /// </summary>
        private void IFAllSelectState()
        {
            string IFChecked = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if (row.Cells[0].Tag.ToString() == "Checked")
                    {
                        IFChecked = "是";
                        break;
                    }
                }
            }
            if (IFChecked == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select1"].HeaderText = "全部选择";
            }
        }
        private void dgv_Record_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The sequence number is the row index plus one (row 0 shows 1). It is written only
            // when it differs, because setting Value on every paint would keep invalidating the
            // row; object.Equals compares the boxed int, so a stored value of any other type is
            // overwritten.
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Reapplied on every paint, so rows added by rebinding also get a centered checkbox.
            dgv_Record.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion

        #region 解决闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is ORed in so the base form's extended styles are kept; WinForms reads
                // CreateParams when the window handle is created, so it takes effect only then.
                cp.ExStyle = cp.ExStyle | 0x02000000;// 解决闪烁
                return cp;
            }
        }
        #endregion

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }
    }
}
