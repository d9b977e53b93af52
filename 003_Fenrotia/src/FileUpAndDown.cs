/*
 * Moves files between the local disk and a file service, using FileViewModel objects both as the
 * request and as the result record. Plain uploads zip a file or folder and send it in fixed-size
 * chunks through ServicesAPI. Plain downloads pull chunks into a temporary zip and then unpack it.
 * Attachment transfers instead ask a directory server over HTTP (dir/assign, dir/lookup) for a
 * file id and host, and choose inner or outer URLs by InnerIPState. Each public entry point whose
 * name ends in Event prepares or checks the model and runs a worker; the worker sets FileState and
 * ErrorInfo and passes the model to the open Main form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.ServiceModel;
using System.Security.Principal;
using System.Security.AccessControl;
using ICSharpCode.SharpZipLib.Zip;
using AlviLio;
using AlneDor;
using AlneDor.Attributes;
using Newtonsoft.Json;
using Inbar.Core.Json;
using AlneDor.ViewModels;

namespace Fenrotia
{
    /// <summary>
    /// A Form used only for its small grid and button layout; the transfer methods never touch the
    /// grid and run on whichever thread calls them. Settings, credentials and the inner/outer
    /// choice are copied from Global.Items into instance fields when the form is built. Later
    /// changes to Global.Items, including those AddressPort makes, only reach forms created
    /// afterwards.
    /// </summary>
    public class FileUpAndDown : Form
    {
        /// <summary>
        /// 上传文件/下载文件
        /// </summary>
        public static string[] OperationArray = new string[] { "上传文件", "下载文件"};
        string strInnerUrl = Global.Items.ContainsKey("FileServerInnerUrl") ? Global.Items["FileServerInnerUrl"].ToString() : "";
        string strUrl = Global.Items.ContainsKey("FileServerUrl") ? Global.Items["FileServerUrl"].ToString() : "";
        //内网是否可用
        string InnerIPState = Global.Items.ContainsKey("InnerIPState") ? Global.Items["InnerIPState"].ToString() : "";
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        /// <summary>
        /// Login values are sent as they are in FileWrapper_Up on upload, and passed through
        /// JiaJieMi.EncodeStr on download; an absent key gives an empty string.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        /// <summary>
        /// Chunk size in bytes for both directions, 512000 when the key is absent. It is also sent
        /// to the server as maxUpDownLength on download, and the download counts chunks with it. A
        /// 1,200,000-byte archive gives 1,200,000 / 512,000 = 2 whole chunks plus a remainder of
        /// 176,000, so 3 calls.
        /// </summary>
        int MAXLENGTH_UPDOWN = Global.Items.ContainsKey("MaxLengthUpDown") ? Global.Items["MaxLengthUpDown"].ToString().ToInt32() : 512000;
        /// <summary>
        /// Upper bound on calls per chunk. A failed call adds 1 to error, and the retry loop runs
        /// only while the last attempt added an error and error is below this value. With 3,
        /// failures on calls one, two and three give error 1, 2, 3 and the loop stops, so there are
        /// at most three calls. A successful retry leaves error unchanged and ends the loop at
        /// once. A value of 1 allows no retry.
        /// </summary>
        int MAXCONNECT_ERROR = Global.Items.ContainsKey("MaxConnectError") ? Global.Items["MaxConnectError"].ToString().ToInt32() : 3;
        double STEP_PROCESS = Global.Items.ContainsKey("StepProcess") ? Global.Items["StepProcess"].ToString().ToDouble() : 0.1;

        //上传_同时执行的线程数量
        static int maxThread = 3;
        //上传_所有上传线程中文件列表
        public static List<FileViewModel> threadUpFileList = new List<FileViewModel>();
        //上传_线程列表
        List<FileThread> fileThreadList = new List<FileThread>();
        //上传_文件队列
        public Queue<FileViewModel> threadUpFileQueue = new Queue<FileViewModel>();

        //下载_所有下载线程中目录列表
        public static List<FileViewModel> threadDownFileList = new List<FileViewModel>();
        //下载_文件队列
        public Queue<FileViewModel> threadDownFileQueue = new Queue<FileViewModel>();

        /// <summary>
        /// Stays null because InitializeComponent creates no component container, so Dispose only
        /// runs the base disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //文件线程处理类
        public class FileThread
        {
            //绑定的文件信息
            public FileViewModel fileViewModel { get; set; }
            //线程实例
            public Thread Thread { get; set; }
            //线程状态
            public ThreadState ThreadState { get { return Thread.ThreadState; } }
            /// <summary>
            /// 操作类型
            /// </summary>
            private string Operation = string.Empty;
            //暂停控制
            public ManualResetEvent manualEvent = new ManualResetEvent(true);
            /// <summary>
            /// 线程启动
            /// </summary>
            public void Run()
            {
                // The Thread property must already hold a thread built with a
                // ParameterizedThreadStart, which receives fileViewModel as its argument. A second
                // Run on the same thread throws ThreadStateException.
                Thread.Start(fileViewModel);
            }
            /// <summary>
            /// 开启
            /// </summary>
            public void Start()
            {
                // Sets manualEvent, which starts signalled, so threads blocked in its WaitOne
                // resume. Pause and resume only affect code that waits on this event.
                manualEvent.Set();
            }
            /// <summary>
            /// 暂停
            /// </summary>
            public void Stop()
            {
                // Resets manualEvent so the next WaitOne on it blocks until Start is called; a
                // thread already past its wait keeps running.
                manualEvent.Reset();
            }
        }

        /// <summary>
        /// 上传下载结果的通知事件
        /// </summary>
        public event FormUpdateDelegate FormUpdateEvent;
        /// <summary>
        /// FormUpdateEvent is cleared and rebound to Main.UpdateResultEvent before each
        /// notification, so handlers attached from outside are dropped before it fires.
        /// </summary>
        public delegate void FormUpdateDelegate(FileViewModel fileViewModel);
        //下载文件列表 通知事件
        public event FormDownDelegate FormDownEvent;
        public delegate void FormDownDelegate(FileViewModel fileViewModel);
       
        private DataGridView dataGridView_File;
        private Button btn_KaiShi_Upload;
        private Button btn_QingChu;
        private Button btn_KaiShi_Download;
        private Button btn_Open;
        private Button btn_QingChu_QuanBu;
        private Button btn_Stop;
        private DataGridViewTextBoxColumn QuizID;
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn SavePath;
        private DataGridViewTextBoxColumn FilePath;
        private DataGridViewTextBoxColumn FileLength;
        private DataGridViewTextBoxColumn FileLengthShow;
        private DataGridViewImageColumn FileStateImage;
        private DataGridViewTextBoxColumn FileState;
        private DataGridViewTextBoxColumn ProgressBarValue;
        private DataGridViewTextBoxColumn TimeStamp;
        private DataGridViewTextBoxColumn UserLogin;
        private DataGridViewTextBoxColumn FileFrom;
        private DataGridViewTextBoxColumn CurrentTimeStamp;
        private DataGridViewImageColumn OpenImage;
        private DataGridViewLinkColumn Open;
        private DataGridViewTextBoxColumn IFDirectory;
        private DataGridViewTextBoxColumn FileOffset;
        private DataGridViewTextBoxColumn FileOffsetDown;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;

        /// <summary>
        /// InitializeComponent must run first so dataGridView_File exists before
        /// AutoGenerateColumns is set. With auto-generation off, the grid shows only the designer
        /// columns bound by DataPropertyName.
        /// </summary>
        public FileUpAndDown()
        {
            InitializeComponent();
            //设置线程池
            int workerThreadsMin, completionPort;
            System.Threading.ThreadPool.GetMinThreads(out workerThreadsMin, out completionPort);
            // SetMinThreads changes the minimum for the whole process's thread pool to 2 worker
            // and 2 completion-port threads. It returns false and changes nothing if a value is
            // above the pool's maximum.
            System.Threading.ThreadPool.SetMinThreads(2, 2);

            dataGridView_File.AutoGenerateColumns = false;
            try
            {
                string stringEndPointAddress = string.Empty;
                if (stringEndPointAddress.Trim().Length > 0)
                {
                    NetTcpBinding netTcpBinding = new NetTcpBinding();
                    netTcpBinding.Name = "NewBinding1";
                    netTcpBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);
                    netTcpBinding.SendTimeout = new TimeSpan(0, 5, 0);
                    netTcpBinding.TransferMode = TransferMode.Buffered;
                    netTcpBinding.MaxReceivedMessageSize = 2147483647L;
                    netTcpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    netTcpBinding.Security.Mode = SecurityMode.None;

                    stringEndPointAddress = "net.tcp://" + stringEndPointAddress + "/FenrotiaSystemService.FenrotiaServiceFile";
                    EndpointAddress endpointAddress = new EndpointAddress(stringEndPointAddress);
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }

        private void FileUpAndDown_Load(object sender, EventArgs e)
        {
            // Places the form 200 pixels in from the bottom of the primary working area and from
            // the right of the primary monitor. On a 1920-pixel-wide monitor, a form 136 pixels
            // wide gets Left = 1920 − 136 − 200 = 1584. Top uses the working area, which excludes
            // the taskbar, while Left uses the full monitor size.
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height - 200;
            this.Left = SystemInformation.PrimaryMonitorSize.Width - this.Width - 200;
        }

        /// <summary>
        ///  刷新上传操作状态
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UpdateUploadResultToForm(FileViewModel fileViewModel)
        {
            // Walks Application.OpenForms and notifies only the first Main form. If no Main form
            // is open, or the state is not one of the two final upload states, the result is
            // silently dropped. The handler runs synchronously on the calling thread, and no
            // Invoke is done here.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    // ARRAY_FILESTATE[2] and [3] are the values the upload code assigns on success
                    // and on failure, so the in-progress state [1] never reaches Main through this
                    // method.
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        FormUpdateEvent = null;
                        FormUpdateEvent += new FormUpdateDelegate((frm as Main).UpdateResultEvent);
                        FormUpdateEvent(fileViewModel);
                        break;
                    }
                }
            }
        }

        /// <summary>
        ///  刷新下载操作状态
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void UpdateDownloadResultToForm(FileViewModel fileViewModel)
        {
            // Same lookup as the upload variant, but it passes only the final download states [6]
            // and [7]. The normal ending of the attachment upload also reports through here
            // because it sets [6] or [7].
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[6] || fileViewModel.FileState == Global.ARRAY_FILESTATE[7])
                    {
                        FormUpdateEvent = null;
                        FormUpdateEvent += new FormUpdateDelegate((frm as Main).UpdateResultEvent);
                        FormUpdateEvent(fileViewModel);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 删除所有上传线程中文件列表中要删除的文件
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void RemovethreadUpFileList(FileViewModel fileViewModel)
        {
            FileViewModel model = new FileViewModel();
            // A model is removed only if one with the same UserLogin, FileName and FileLocalPath
            // is present in the static list shared by every instance. Remove is then called with
            // fileViewModel itself, so List.Remove takes out the first entry that FileViewModel's
            // Equals matches to it.
            model = (from s in threadUpFileList where s.UserLogin == fileViewModel.UserLogin && s.FileName == fileViewModel.FileName && s.FileLocalPath == fileViewModel.FileLocalPath select s).FirstOrDefault();

            if (model != null)
            {
                threadUpFileList.Remove(fileViewModel);
            }
        }

        #region 文件上传message
        /// <summary>
        /// 文件上传message
        /// </summary>
        /// <param name="fileViewModel"></param>
        public void FileUploadMessage(FileViewModel fileViewModel)
        {
            //5、若已是压缩文件，直接上传，并把平台返回路径赋值；
            //9.上传前先进行压缩操作，若是文件夹直接压缩成zip。
            //目录
            string strPathForSearch = fileViewModel.FileLocalPath + fileViewModel.FileName + fileViewModel.FileExtension;//本地路径加文件名 + 后缀
            // Builds the source path by plain concatenation, so FileLocalPath must end with a
            // separator and FileName excludes the extension: "D:\work\" + "a" + ".dwg". For a
            // folder, FileExtension is empty and the path is the folder itself. Everything below
            // runs in this try, and any failure ends as state [3].
            try
            {
                // Only a model marked "否" is zipped here. Any other value sends the file at
                // strPathForSearch as it is, though the server still receives the name with
                // ".zip".
                if (fileViewModel.IFCompressed == "否")
                {
                    if (fileViewModel.IFDirectory == "是")
                    {
                        // A stale "<folder>.zip" beside the folder is deleted first. After
                        // CompressDirectory, the code takes the folder path plus ".zip" as the
                        // archive, and the existence check below fails the upload if it is not
                        // there.
                        if (File.Exists(strPathForSearch + ".zip"))
                        {
                            File.Delete(strPathForSearch + ".zip");
                        }
                        FileHelper.CompressDirectory(strPathForSearch, "", 3, false);
                        strPathForSearch = strPathForSearch + ".zip";
                    }
                    else
                    {
                        // A single file is zipped to its name without extension plus ".zip" in the
                        // same folder: "D:\work\a.dwg" becomes "D:\work\a.zip". Any file already
                        // called a.zip there is deleted first.
                        if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip"))
                        {
                            File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                        }
                        FileInfo fileInfo = new FileInfo(strPathForSearch);
                        List<FileInfo> list = new List<FileInfo>();
                        list.Add(fileInfo);
                        strPathForSearch = fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip";
                        FileHelper.CompressFile(list, strPathForSearch, 3, false);
                    }
                    // Missing archive: the state is set to [3] first, so the following test
                    // reduces to whether the zip exists, and the early return skips the chunk
                    // loop.
                    if (!File.Exists(strPathForSearch))
                    {
                        fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                        fileViewModel.ErrorInfo = "ERROR:XinXi" + strPathForSearch + "文件不存在";

                        if ((fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3]) && File.Exists(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip"))
                        {
                            File.Delete(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip");
                        }
                        UpdateUploadResultToForm(fileViewModel);
                        return;
                    }
                }
                //获取要上传文件的信息
                FileInfo accFile = new FileInfo(strPathForSearch);
                // FileLength is taken from the file actually sent, which is the archive when one
                // was made, so the server and the chunk count both see the compressed size.
                fileViewModel.FileLength = accFile.Length;
                //1. 获取总的次数
                int count = (int)(accFile.Length / MAXLENGTH_UPDOWN);
                // Ceiling division: 1,024,000 bytes with 512,000-byte chunks gives 2 + 0 = 2
                // calls, and 1,024,001 bytes gives 3.
                count += accFile.Length % MAXLENGTH_UPDOWN == 0 ? 0 : 1;

                string strTemp = string.Empty;

                // lngOrgDate starts at FileOffsetUp and grows by each full chunk; it is used only
                // to size the last chunk as FileLength − lngOrgDate. With offset 0 and 1,200,000
                // bytes, two full chunks bring it to 1,024,000, and the last chunk holds 176,000
                // bytes.
                long lngOrgDate = fileViewModel.FileOffsetUp;
                //2.1. 判断文件是否有内容 如果为0表示为上传空目录
                if (accFile.Length == 0)
                {
                    // An empty archive or file gives count 0, which would send nothing. Forcing 1
                    // makes one call with bFirst and bLast both true and, with offset 0, a
                    // zero-length buffer.
                    count = 1;
                }
                fileViewModel.FileState = Global.ARRAY_FILESTATE[1]; //正在上传

                //-----------执行文件上传-----------
                FileWrapper_Up FileAttribute_Up = new FileWrapper_Up();
                FileAttribute_Up.strUserLogin = strUserLogin;
                FileAttribute_Up.strPassword = strPassword;
                FileAttribute_Up.strClientVer = strClientVer;
                FileAttribute_Up.strMac = strMac;
                FileAttribute_Up.FileName = fileViewModel.FileName + ".zip";
                FileAttribute_Up.FileLength = fileViewModel.FileLength;
                FileAttribute_Up.IFDirectory = fileViewModel.IFDirectory;                
                FileAttribute_Up.FileTo = 1;
                FileAttribute_Up.IFCompressed = fileViewModel.IFCompressed;

                // FileServerPath and FileOtherServerPath go to the server only when not blank, and
                // they are trimmed.
                if (fileViewModel.FileServerPath != null && fileViewModel.FileServerPath.Trim().Length > 0)
                {
                    FileAttribute_Up.FileServerPath = fileViewModel.FileServerPath.Trim();
                }
                if (fileViewModel.FileOtherServerPath != null && fileViewModel.FileOtherServerPath.Trim().Length > 0)
                {
                    FileAttribute_Up.FileOtherServerPath = fileViewModel.FileOtherServerPath.Trim();
                }

                using (FileStream fs = new FileStream(strPathForSearch, FileMode.Open, FileAccess.Read))
                {
                    // The loop ends early once a chunk's final reply contains "ERROR:", so later
                    // chunks are not sent after one chunk runs out of retries.
                    for (int i = 0; i < count && !strTemp.Contains("ERROR:"); i++)
                    {
                        bool bFirst = false; bool bLast = false;
                        if (i == 0)
                        {
                            bFirst = true;
                        }
                        // The last chunk reads everything left rather than MAXLENGTH_UPDOWN bytes
                        // and carries bLast; with count 1, the same call is also the first.
                        if (i == count - 1)
                        {
                            bLast = true;
                            int lastSize = (int)(fileViewModel.FileLength - lngOrgDate);
                            byte[] b = new byte[lastSize];
                            lngOrgDate += b.Length;
                            fs.Read(b, 0, b.Length);
                            FileAttribute_Up.bFirst = bFirst;
                            FileAttribute_Up.bLast = bLast;
                            FileAttribute_Up.bufferUp = new MemoryStream(b);
                            FileAttribute_Up.BufferLength = b.Length;
                            int error = 0; int errorOld = error;
                            try
                            {
                                // Each call goes through ServicesAPI.Connect and keeps only
                                // returnresult. A reply containing "ERROR:" counts as a failure,
                                // just like an exception.
                                strTemp = ServicesAPI.Connect(proxy => proxy.FileUploadMessage_FileUpAndDown(FileAttribute_Up).returnresult);
                                if (strTemp.Contains("ERROR:"))
                                {
                                    error++;
                                }                                
                            }
                            catch (Exception)
                            {
                                error++;
                            }
                            // Repeats the same chunk with the same wrapper while the previous
                            // attempt failed and the error total is under MAXCONNECT_ERROR.
                            // strTemp keeps the last reply, which decides whether the outer loop
                            // continues.
                            while (error - errorOld > 0 && error < MAXCONNECT_ERROR)
                            {
                                errorOld = error;
                                try
                                {
                                    strTemp = ServicesAPI.Connect(proxy => proxy.FileUploadMessage_FileUpAndDown(FileAttribute_Up).returnresult);
                                    if (strTemp.Contains("ERROR:"))
                                    {
                                        error++;
                                    }                                    
                                }
                                catch
                                {
                                    strTemp = "ERROR:";
                                    error++;
                                }
                            }
                        }
                        else
                        {
                            // A full chunk is MAXLENGTH_UPDOWN bytes read from the current stream
                            // position. The position advances chunk by chunk because one stream
                            // serves every iteration.
                            byte[] b = new byte[MAXLENGTH_UPDOWN];
                            lngOrgDate += b.Length;
                            fs.Read(b, 0, MAXLENGTH_UPDOWN);
                            FileAttribute_Up.bFirst = bFirst;
                            FileAttribute_Up.bLast = bLast;
                            FileAttribute_Up.bufferUp = new MemoryStream(b);
                            FileAttribute_Up.BufferLength = b.Length;
                            int error = 0; int errorOld = error;
                            try
                            {
                                strTemp = ServicesAPI.Connect(proxy => proxy.FileUploadMessage_FileUpAndDown(FileAttribute_Up).returnresult);
                                if (strTemp.Contains("ERROR:"))
                                {
                                    error++;
                                }                                
                            }
                            catch
                            {
                                // An exception is turned into an "ERROR:" reply so that, if no
                                // retry succeeds, the outer loop stops and the upload is marked
                                // failed.
                                strTemp = "ERROR:";
                                error++;
                            }
                            while (error - errorOld > 0 && error < MAXCONNECT_ERROR)
                            {
                                errorOld = error;
                                try
                                {                                    
                                    strTemp = ServicesAPI.Connect(proxy => proxy.FileUploadMessage_FileUpAndDown(FileAttribute_Up).returnresult);
                                    if (strTemp.Contains("ERROR:"))
                                    {
                                        error++;
                                    }
                                }
                                catch
                                {
                                    strTemp = "ERROR:";
                                    error++;
                                }
                            }

                            // After each full chunk the state goes back to [1], in progress; only
                            // the final decision below sets [2] or [3].
                            fileViewModel.FileState = Global.ARRAY_FILESTATE[1]; //正在上传
                        }
                    }
                }

                // The last reply decides the result. On success it is stored as FileServerPath,
                // the path the platform returned; on failure it becomes ErrorInfo.
                if (!strTemp.Contains("ERROR:"))
                {
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[2]; //上传成功
                    fileViewModel.FileServerPath = strTemp;
                    UpdateUploadResultToForm(fileViewModel);
                }
                else
                {
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[3]; //上传失败
                    fileViewModel.ErrorInfo = strTemp;
                    UpdateUploadResultToForm(fileViewModel);
                }

                // When IFCompressed is not "是", the zip beside the source (FileLocalPath, FileName
                // and ".zip") is deleted. The state is always [2] or [3] at this point, so the
                // test reduces to whether that zip exists.
                if (fileViewModel.IFCompressed == "是")
                {

                }
                else
                {
                    if ((fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3]) && File.Exists(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip"))
                    {
                        File.Delete(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip");
                    }
                }
            }
            catch (IOException)
            {
                // A locked or busy source file lands here. The model is failed with a message
                // naming the file, and the temporary zip is removed.
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:XinXi" + fileViewModel.FileName + fileViewModel.FileExtension + "文件正在处于打开状态或被其它软件访问";
                if ((fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3]) && File.Exists(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip");
                }
                UpdateUploadResultToForm(fileViewModel);
            }
            catch (Exception ex)
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:" + ex.Message;
                if ((fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3]) && File.Exists(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + "\\" + fileViewModel.FileName + ".zip");
                }
                // Only this general failure path takes the model out of the shared
                // threadUpFileList; the IOException path above leaves it there.
                RemovethreadUpFileList(fileViewModel);
                UpdateUploadResultToForm(fileViewModel);
            }
        }

        /// <summary>
        /// Uploads a set of attachments. FileName holds a JSON list of AddAttrUrl, and
        /// FileLocalPath holds sign#user#password#clientver#mac. For each item it asks dir/assign
        /// for a file id and host, uploads the file there, then registers it with the service under
        /// that id. Names of items that fail collect in strResults, and the outcome is reported
        /// with the download states [6] or [7].
        /// </summary>
        public void FileUploadMessageFuJian(FileViewModel fileViewModel)
        {
            // Records whether the most recently handled item used the same-user registration; the
            // final message format depends on its value after the loop.
            string strAddAttrState = "否";
            try
            {
                // Without FileLocalPath there are no credentials to split, so the set fails as [7]
                // before any request.
                if (string.IsNullOrEmpty(fileViewModel.FileLocalPath))
                {
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                    fileViewModel.ErrorInfo = "ERROR:上传失败";
                    UpdateDownloadResultToForm(fileViewModel);
                    return;
                }
                // Fewer than five '#'-separated parts throw IndexOutOfRangeException, which the
                // outer catch reports as upload state [3].
                string e_strSign = fileViewModel.FileLocalPath.Split('#')[0];
                string e_strUserLogin = fileViewModel.FileLocalPath.Split('#')[1];
                string e_strPassword = fileViewModel.FileLocalPath.Split('#')[2];
                string e_strClientVer = fileViewModel.FileLocalPath.Split('#')[3];
                string e_strMac = fileViewModel.FileLocalPath.Split('#')[4];

                string server = string.Empty;
                string url = string.Empty;
                // If InnerIPState is neither "是" nor "否", url stays empty, so the first assign
                // request throws and the outer catch fails the whole set as [3].
                if (InnerIPState == "是")
                {
                    url = strInnerUrl + "dir/assign";
                    server = "内网";
                }
                else if (InnerIPState == "否")
                {
                    url = strUrl + "dir/assign";
                    server = "外网";
                }
                string strResults = "";
                // FileName carries the attachment list as DataContract JSON rather than a file
                // name.
                List<AddAttrUrl> addAttrsList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AddAttrUrl>>(fileViewModel.FileName);
                string strFileLocalPath = fileViewModel.FileLocalPath;
                foreach (AddAttrUrl addAttrUrl in addAttrsList)
                {
                    // The assign request sits outside the per-item try. If it fails, the remaining
                    // items are skipped and the outer catch reports upload state [3]. Its
                    // Authorization header is copied to the upload client.
                    HttpWebResponse httpWebResponse = CreateGetHttpResponse(url);
                    WebClientPro wc = new WebClientPro(1800000);
                    wc.Headers.Add("Authorization", httpWebResponse.Headers["Authorization"]);
                    // The file to send comes from each item's AddAttr.path, not from
                    // FileLocalPath.
                    FileInfo fileInfoTemp = new System.IO.FileInfo(addAttrUrl.AddAttr.path); //文件对象
                    try
                    {
                        string filepath = System.Windows.Forms.Application.StartupPath + "\\压缩文件夹\\";
                        if (!System.IO.Directory.Exists(filepath))
                        {
                            System.IO.Directory.CreateDirectory(filepath);
                        }

                        if (fileInfoTemp != null)
                        {
                            // The assign reply gives fid, the id the file is stored under, and
                            // publicUrl, the host and port to upload to.
                            AssignResult assignResult = JsonConvert.DeserializeObject<AssignResult>(httpWebResponse.GetContent());
                            string filename = fileInfoTemp.FullName;
                            string strHostUrl = string.Empty;
                            if (InnerIPState == "否")
                            {
                                string[] publicUrl = assignResult.publicUrl.Split(':');
                                string[] strUrl2 = strUrl.Split('/');
                                string strurl = strUrl2[2];
                                string[] strtemp = strurl.Split(':');
                                strHostUrl = strtemp[0] + ":" + publicUrl[1];
                            }
                            else
                            {
                                strHostUrl = assignResult.publicUrl;
                            }
                            //—获取该程序已经执行的时间（毫秒数）
                            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                            stopwatch.Start(); //  开始监视代码运行时间

                            var result = wc.UploadFile("http://" + strHostUrl + "/" + assignResult.fid, filename);
                            stopwatch.Stop();
                            var value = Encoding.UTF8.GetString(result);
                            //上传成功的话
                            AttributevalueAdd model = new AttributevalueAdd();
                            // The fields set below go on the object taken from AddAttr, which is
                            // then serialized to JSON and encoded with JiaJieMi.EncodeStr for the
                            // service.
                            model = addAttrUrl.AddAttr;
                            model.strFileServerPath = assignResult.fid;
                            string strState = string.Empty;
                            model.strFileExtension = new FileInfo(addAttrUrl.AddAttr.path).Extension;
                            model.UpLoadTime = stopwatch.ElapsedMilliseconds.ToString();
                            string strattributejson = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AttributevalueAdd>(model);
                            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattributejson);
                            string dd = string.Empty;
                            // An item with a non-empty AddSameUserList is registered through the
                            // NewSame call, and others through the plain one.
                            if (model.AddSameUserList != null && model.AddSameUserList.Count > 0)
                            {
                                strAddAttrState = "是";
                                dd = ServicesAPI.Connect(proxy => proxy.XinJianWeed_ProjectFileNewSame(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                            }
                            else
                            {
                                strAddAttrState = "否";
                                dd = ServicesAPI.Connect(proxy => proxy.XinJianWeed_ProjectFileNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                            }

                            // A reply containing "ERROR:" adds the file name plus "、" to
                            // strResults. After a successful NewSame call, strResults is replaced
                            // by that reply, so a non-empty reply ends the set as [7] with
                            // "ERROR:XinXi" and the reply text.
                            if (dd.Contains("ERROR:"))
                            {
                                strResults = strResults + new FileInfo(addAttrUrl.AddAttr.path).Name + "、";
                            }
                            else
                            {
                                if (strAddAttrState == "是")
                                {
                                    strResults = dd;
                                }
                            }
                        }
                        else
                        {
                            strResults = strResults + new FileInfo(addAttrUrl.AddAttr.path).Name + "、";
                        }
                    }
                    catch (Exception)
                    {
                        try
                        {
                            string url2 = strUrl + "dir/assign";
                            HttpWebResponse httpWebResponse2 = CreateGetHttpResponse(url2);
                            WebClientPro wc2 = new WebClientPro(1800000);
                            wc2.Headers.Add("Authorization", httpWebResponse2.Headers["Authorization"]);
                            AssignResult assignResult2 = JsonConvert.DeserializeObject<AssignResult>(httpWebResponse2.GetContent());
                            string filename2 = fileInfoTemp.FullName;
                            var result2 = wc2.UploadFile("http://" + assignResult2.publicUrl + "/" + assignResult2.fid, filename2);
                            var value2 = Encoding.UTF8.GetString(result2);
                            //上传成功的话
                            AttributevalueAdd model2 = new AttributevalueAdd();
                            model2 = addAttrUrl.AddAttr;
                            model2.strFileServerPath = assignResult2.fid;
                            string strState2 = string.Empty;
                            model2.strFileExtension = new FileInfo(addAttrUrl.AddAttr.path).Extension;
                            string strattributejson2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<AttributevalueAdd>(model2);
                            string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(strattributejson2);
                            string dd2 = ServicesAPI.Connect(proxy => proxy.XinJianWeed_ProjectFileNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
                            if (dd2.Contains("ERROR:"))
                            {
                                strResults = strResults + new FileInfo(addAttrUrl.AddAttr.path).Name + "、";
                            }
                        }
                        catch (Exception)
                        {
                            strResults = strResults + new FileInfo(addAttrUrl.AddAttr.path).Name + "、";
                        }
                    }
                }
                // strAddAttrState comes from the last item handled. In the "否" case the trailing
                // "、" is cut, so "a.dwg、b.dwg、" gives ErrorInfo "ERROR:a.dwg、b.dwg". In the "是"
                // case strResults is used as it stands.
                if (strResults.Length > 0)
                {
                    if (strAddAttrState == "是")
                    {
                        fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                        fileViewModel.ErrorInfo = "ERROR:XinXi" + strResults;
                    }
                    else
                    {
                        strResults = strResults.Substring(0, strResults.Length - 1);
                        fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                        fileViewModel.ErrorInfo = "ERROR:" + strResults;
                    }
                }
                else
                {
                    // An empty strResults means every item was uploaded and registered. A model
                    // passed to FuJianUploadEvent with ErrorInfo "成功" is marked [2] without
                    // uploading.
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[6];
                    fileViewModel.ErrorInfo = "成功";
                }
                UpdateDownloadResultToForm(fileViewModel);
            }
            catch (IOException)
            {
                // These outer failures report upload state [3] through the upload notifier, unlike
                // the normal ending, which uses [6] or [7] through the download notifier.
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:XinXi" + fileViewModel.FileName + fileViewModel.FileExtension + "文件正在处于打开状态或被其它软件访问";
                UpdateUploadResultToForm(fileViewModel);
            }
            catch (Exception ex)
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:" + ex.Message;
                RemovethreadUpFileList(fileViewModel);
                UpdateUploadResultToForm(fileViewModel);
            }
        }

        #endregion

        #region  ping对应IP地址Port是否连通
        /// <summary>
        /// ping对应IP地址Port是否连通
        /// </summary>
        /// <returns></returns>
        private string AddressPort()
        {
            // Probes the inner server with a plain TCP connect. It records the outcome in
            // Global.Items as InnerIPState "是" or "否" and returns "成功" or "失败".
            string results = string.Empty;
            try
            {
                //字符串按冒号分割
                string[] innerIP = strInnerUrl.Split(':');
                string address = innerIP[1].Substring("//".Length);
                int port = innerIP[2].TrimEnd('/').ToInt32();
                IPAddress ip = IPAddress.Parse(address);
                IPEndPoint point = new IPEndPoint(ip, port);
                // An IPv4 stream socket. Connect blocks until it succeeds or throws
                // SocketException, and only that exception is mapped to "否".
                using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    sock.Connect(point);
                    results = "成功";
                    sock.Close();
                    // Removing before Add keeps Add from meeting an existing key. The form's own
                    // InnerIPState field was copied at construction and is not updated by this.
                    if(Global.Items.ContainsKey("InnerIPState"))
                    {
                        Global.Items.Remove("InnerIPState");
                    }
                    Global.Items.Add("InnerIPState", "是");
                }
                return results;
            }
            catch (SocketException)
            {
                if (Global.Items.ContainsKey("InnerIPState"))
                {
                    Global.Items.Remove("InnerIPState");
                }
                Global.Items.Add("InnerIPState", "否");
                return "失败";
            }
        }
        #endregion

        /// <summary>
        /// 生成上传文件信息
        /// </summary>
        /// <param name="fileViewModelTemp"></param>
        /// <returns></returns>
        public FileViewModel GenerateUploadFile(FileViewModel fileViewModelTemp)
        {
            // Builds a new model rather than changing the input. The input's FileLocalPath is the
            // full chosen path, and the output splits it into folder, name and extension as
            // FileUploadMessage expects.
            FileViewModel fileViewModel = new FileViewModel();
            try
            {
                string strDir = fileViewModelTemp.FileLocalPath;
                FileInfo fileTemp = new FileInfo(strDir);
                fileViewModel.IFDirectory = "否";
                fileViewModel.FileExtension = "";
                fileViewModel.UserLogin = strUserLogin;
                // Reading Attributes of a path that does not exist throws FileNotFoundException or
                // DirectoryNotFoundException. Both are IOExceptions, so a missing path ends in the
                // catch below as state [3].
                if ((fileTemp.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    fileViewModel.IFDirectory = "是";
                    fileViewModel.FileName = new DirectoryInfo(strDir).Name;//文件夹名
                    // For "D:\work\docs", FullName has 12 characters and the last backslash is at
                    // index 7. Since 12 > 8, FileLocalPath becomes "D:\work\" and FileName is
                    // "docs".
                    if(fileTemp.FullName.Length > strDir.LastIndexOf("\\") + 1)
                    {
                        fileViewModel.FileLocalPath = strDir.Substring(0, strDir.LastIndexOf("\\") + 1);
                    }                    
                }
                else
                {
                    string strFileName = fileTemp.Name;
                    // Only files get a length here; a folder keeps 0 until FileUploadMessage
                    // measures its zip.
                    fileViewModel.FileLength = fileTemp.Length;

                    // "D:\work\a.dwg" gives FileName "a", FileExtension ".dwg" and FileLocalPath
                    // "D:\work\". A path chosen under Mono ("/home/a/a.dwg") has only '/' separators;
                    // its folder gets the same trailing backslash, which Mono maps back.
                    fileViewModel.FileExtension = Path.GetExtension(strDir);//后缀
                    fileViewModel.FileName = strFileName.Substring(0, strFileName.Length - fileViewModel.FileExtension.Length);//文件名
                    fileViewModel.FileLocalPath = strDir.Substring(0, strDir.LastIndexOfAny(new char[] { '\\', '/' })) + "\\";
                }
                // Server paths and the compression flag are copied through unchanged. FileState
                // and ErrorInfo stay unset on success, which UploadEvent reads as no error.
                fileViewModel.FileServerPath = fileViewModelTemp.FileServerPath;
                fileViewModel.FileOtherServerPath = fileViewModelTemp.FileOtherServerPath;
                fileViewModel.IFCompressed = fileViewModelTemp.IFCompressed;
                return fileViewModel;
            }
            catch (IOException)
            {
                // A locked or missing source becomes state [3] with an "ERROR:" message, and
                // UploadEvent then skips the upload.
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:XinXi" + fileViewModelTemp.FileLocalPath + "\\" + fileViewModelTemp.FileName + "文件正在处于打开状态或被其它软件访问";
                return fileViewModel;
            }
        }

        /// <summary>
        /// 生成下载文件信息
        /// </summary>
        /// <param name="fileViewModelTemp"></param>
        /// <returns></returns>
        public FileViewModel GenerateDownloadFile(FileViewModel fileViewModelTemp)
        {
            // Prepares the target. It deletes whatever already sits at FileLocalPath + FileName,
            // then splits a file name into name and extension; FileDownloadMessage adds them back
            // when it asks the server for the file.
            FileViewModel fileViewModel = new FileViewModel();
            try
            {
                // Trims one trailing character when the last backslash directly follows the first,
                // so "D:\\" becomes "D:\". A null FileLocalPath throws NullReferenceException
                // here, which the IOException catch does not handle.
                if (fileViewModelTemp.FileLocalPath.LastIndexOf("\\") == fileViewModelTemp.FileLocalPath.IndexOf("\\") + 1)
                {
                    fileViewModelTemp.FileLocalPath = fileViewModelTemp.FileLocalPath.Substring(0, fileViewModelTemp.FileLocalPath.Length - 1);
                }
                fileViewModel.FileLocalPath = fileViewModelTemp.FileLocalPath;
                fileViewModel.UserLogin = strUserLogin;
                if (fileViewModelTemp.IFDirectory == "否")
                {
                    // FileName here still includes the extension. "a.dwg" under "D:\dl\" deletes
                    // "D:\dl\a.dwg" and yields FileExtension ".dwg" and FileName "a".
                    if (File.Exists(fileViewModel.FileLocalPath + fileViewModelTemp.FileName))
                    {
                        File.Delete(fileViewModel.FileLocalPath + fileViewModelTemp.FileName);
                    }
                
                    FileInfo fileInfoTemp = new FileInfo(fileViewModel.FileLocalPath + fileViewModelTemp.FileName);
                    fileViewModel.FileExtension = fileInfoTemp.Extension;//后缀
                    fileViewModel.FileName = fileViewModelTemp.FileName.Substring(0, fileViewModelTemp.FileName.Length - fileViewModel.FileExtension.Length);//文件名

                }
                else
                {
                    // An existing folder of the same name is deleted with all its contents before
                    // the download.
                    if (Directory.Exists(fileViewModel.FileLocalPath + fileViewModelTemp.FileName))
                    {
                        Directory.Delete(fileViewModel.FileLocalPath + fileViewModelTemp.FileName, true);
                    }
                    fileViewModel.FileExtension = "";//后缀
                    fileViewModel.FileName = fileViewModelTemp.FileName;//文件夹名
                }
                fileViewModel.IFDirectory = fileViewModelTemp.IFDirectory;
                fileViewModel.IFDirDelete = fileViewModelTemp.IFDirDelete;
                fileViewModel.FileServerPath = fileViewModelTemp.FileServerPath;
                fileViewModel.IFCompressed = fileViewModelTemp.IFCompressed;
                fileViewModel.IFDeleteServerFile = fileViewModelTemp.IFDeleteServerFile;

                return fileViewModel;
            }
            catch (IOException)
            {
                // A locked target becomes state [3] with an "ERROR:" message; DownloadEvent sees
                // "ERROR:" and reports the model as [7].
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3];
                fileViewModel.ErrorInfo = "ERROR:XinXi" + fileViewModelTemp.FileLocalPath + fileViewModelTemp.FileName + "文件正在处于打开状态或被其它软件访问";
                return fileViewModel;
            }
        }

        /// <summary>
        /// 文件下载message
        /// </summary>
        /// <param name="fileViewModel"></param>
        public void FileDownloadMessage(FileViewModel fileViewModel)
        {
            // Downloads by chunk index into "<name>Temp.zip" under FileLocalPath, copies it to
            // "<name>.zip", then unpacks and deletes it. Leftover zips from an earlier run are
            // removed first, because the temp file is opened in Append mode and would otherwise
            // keep their bytes.
            try
            {
                if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                }
                if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip");
                }
                if (fileViewModel.IFDirectory == "是")
                {
                    if (!Directory.Exists(fileViewModel.FileLocalPath ))
                    {
                        Directory.CreateDirectory(fileViewModel.FileLocalPath);
                    }
                    if (Directory.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName))
                    {
                        // A folder that still exists after GenerateDownloadFile is checked again
                        // after a 500 ms pause, then deleted with its contents.
                        Thread.Sleep(500);
                        if (Directory.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName))
                        {
                            Directory.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName, true);
                        }
                    }
                }
                string strPathForRead = fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip";

                string strTemp = string.Empty;
                long lngOrgDate = 0;
                int count = 1; //总的次数
                int errorTime = 0; //已经执行的次数

                // Every request field is passed through JiaJieMi.EncodeStr, including the chunk
                // index and MAXLENGTH_UPDOWN. The sign is built by GetSign from the four login
                // values.
                FileWrapper_Down_String FileAttr_Down = new FileWrapper_Down_String();
                FileAttr_Down.strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
                FileAttr_Down.strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
                FileAttr_Down.strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
                FileAttr_Down.strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);
                FileAttr_Down.strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                FileAttr_Down.FileName = AlneDor.Helper.JiaJieMi.EncodeStr(fileViewModel.FileName + fileViewModel.FileExtension);
                // Callers that leave IFDirectory or IFDeleteServerFile unset send "否", the defaults of
                // FileWrapper_Down_String; EncodeStr cannot encode null.
                FileAttr_Down.IFDirectory = AlneDor.Helper.JiaJieMi.EncodeStr(fileViewModel.IFDirectory ?? "否");
                FileAttr_Down.maxUpDownLength = AlneDor.Helper.JiaJieMi.EncodeStr(MAXLENGTH_UPDOWN.ToString());

                string strPartnership = AlneDor.Helper.JiaJieMi.IFHeFa(FileAttr_Down.strSign, FileAttr_Down.strUserLogin, FileAttr_Down.strPassword, FileAttr_Down.strClientVer, FileAttr_Down.strMac);

                // A null FileServerPath is sent as EncodeStr("").
                if (fileViewModel.FileServerPath == null)
                {
                    FileAttr_Down.FilePath = AlneDor.Helper.JiaJieMi.EncodeStr("");
                }
                else
                {
                    FileAttr_Down.FilePath = AlneDor.Helper.JiaJieMi.EncodeStr(fileViewModel.FileServerPath);
                }
                FileAttr_Down.IFDeleteServerFile = AlneDor.Helper.JiaJieMi.EncodeStr(fileViewModel.IFDeleteServerFile ?? "否");
                // FileAttr_Up receives each server reply. Its FileName carries "ERROR:" text on
                // failure, and FileLength, IFDirectory, bufferUp and BufferLength describe the
                // chunk.
                FileWrapper_Up FileAttr_Up = new FileWrapper_Up();

                using (FileStream fs = new FileStream(strPathForRead, FileMode.Append, FileAccess.Write))
                {
                    // The first request asks for index 0; count stays 1 until that reply gives the
                    // real length.
                    int i = 0;
                    FileAttr_Down.indexDown = AlneDor.Helper.JiaJieMi.EncodeStr(i.ToString());
                    int error = 0; int errorOld = error;
                    try
                    {
                        FileAttr_Up = ServicesAPI.ConnectFile_Up(proxy => proxy.FileDownloadMessage_FileUpAndDown(FileAttr_Down));
                        strTemp = FileAttr_Up.FileName;
                        if (strTemp.Contains("ERROR:"))
                        {
                            error++;
                        }                        
                    }
                    catch (Exception)
                    {
                        error++;
                    }

                    // In this retry loop, a reply containing "ERROR:" does not raise error. The
                    // loop stops after such a reply, and its text then stops the chunk loop below;
                    // only exceptions lead to another attempt.
                    while (error - errorOld > 0 && error < MAXCONNECT_ERROR)
                    {
                        errorOld = error;
                        try
                        {
                            FileAttr_Up = new FileWrapper_Up();
                            FileAttr_Up = ServicesAPI.ConnectFile_Up(proxy => proxy.FileDownloadMessage_FileUpAndDown(FileAttr_Down));
                            strTemp = FileAttr_Up.FileName;
                        }
                        catch
                        {
                            error++;
                        }
                    }

                    while (i < count && !strTemp.Contains("ERROR:"))
                    {
                        // The first reply fixes the chunk count from the server's FileLength and
                        // overwrites IFDirectory, which later decides where the zip is unpacked. A
                        // length of 0 gives count 0, so after the first chunk is written i is 1
                        // and the loop ends.
                        if (i == 0)
                        {
                            fileViewModel.IFDirectory = FileAttr_Up.IFDirectory;
                            fileViewModel.FileLength = FileAttr_Up.FileLength;

                            count = (int)(fileViewModel.FileLength / MAXLENGTH_UPDOWN);
                            count += (fileViewModel.FileLength % MAXLENGTH_UPDOWN == 0 ? 0 : 1);
                        }
                        // i counts chunks already written and is the index requested next. With
                        // count 3 the requests are 0, 1 and 2, and no request follows the third
                        // write.
                        i++;
                        // BufferLength bytes are read from the reply's bufferUp and appended to
                        // the temp file; ReadBytes returns fewer only if the stream ends first.
                        byte[] bTemp = new Byte[FileAttr_Up.BufferLength];
                        BinaryReader bReader = new BinaryReader(FileAttr_Up.bufferUp);
                        bTemp = bReader.ReadBytes(bTemp.Length);
                        fs.Write(bTemp, 0, bTemp.Length);
                        if (i < count)
                        {
                            FileAttr_Down.indexDown = AlneDor.Helper.JiaJieMi.EncodeStr(i.ToString());
                            int errorTemp = 0; int errorTempOld = errorTemp;
                            try
                            {
                                FileAttr_Up = new FileWrapper_Up();
                                FileAttr_Up = ServicesAPI.ConnectFile_Up(proxy => proxy.FileDownloadMessage_FileUpAndDown(FileAttr_Down));
                                strTemp = FileAttr_Up.FileName;
                                if (strTemp.Contains("ERROR:"))
                                {
                                    errorTemp++;
                                }                                
                            }
                            catch
                            {
                                errorTemp++;
                            }

                            // Same retry rule as for the first chunk: an "ERROR:" reply ends both
                            // this loop and the chunk loop.
                            while (errorTemp - errorTempOld > 0 && errorTemp < MAXCONNECT_ERROR)
                            {
                                errorTempOld = errorTemp;
                                try
                                {
                                    FileAttr_Up = new FileWrapper_Up();
                                    FileAttr_Up = ServicesAPI.ConnectFile_Up(proxy => proxy.FileDownloadMessage_FileUpAndDown(FileAttr_Down));
                                    strTemp = FileAttr_Up.FileName;
                                }
                                catch
                                {
                                    errorTemp++;
                                }
                            }
                        }
                    }

                }
                // On an error reply both zip files are removed, so a failed download leaves no
                // partial archive, and the reply text becomes ErrorInfo.
                if (strTemp.Contains("ERROR:"))//异常
                {
                    if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip"))
                    {
                        File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip");
                    }
                    if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip"))
                    {
                        File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                    }
                   
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                    fileViewModel.ErrorInfo = strTemp;
                    UpdateDownloadResultToForm(fileViewModel);
                }
                else
                {
                    //下载完成,由临时文件改为真实文件
                    File.Copy(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip", fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                    // File.Copy without overwrite throws IOException if "<name>.zip" exists; the
                    // deletions at the start of the method cleared it.
                    if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip"))
                    {
                        File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip");
                    }

                    //zip解压
                    if (fileViewModel.IFDirectory == "否")
                    {
                        if (fileViewModel.FileName.Contains("按项目导出") && fileViewModel.FileExtension.Contains("zip"))
                        {
                            FileHelper.Decompress(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip", fileViewModel.FileLocalPath + fileViewModel.FileName);
                        }
                        else
                        {
                            FileHelper.Decompress(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip", fileViewModel.FileLocalPath);
                        }
                    }
                    else
                    {
                        FileHelper.Decompress(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip", fileViewModel.FileLocalPath + fileViewModel.FileName);
                    }
                    // The archive is deleted after unpacking, and the model is reported as [6]
                    // with an empty ErrorInfo.
                    if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip"))
                    {
                        File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                    }

                    fileViewModel.FileState = Global.ARRAY_FILESTATE[6];
                    fileViewModel.ErrorInfo = "";                    
                    UpdateDownloadResultToForm(fileViewModel);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from Decompress, removes both zip files and reports
                // [7] with the exception message.
                if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + "Temp.zip");
                }
                if (File.Exists(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip"))
                {
                    File.Delete(fileViewModel.FileLocalPath + fileViewModel.FileName + ".zip");
                }
                fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                fileViewModel.ErrorInfo = "ERROR:" + ex.Message;
                UpdateDownloadResultToForm(fileViewModel);
            }
        }

        /// <summary>
        /// 文件上传服务(包含生成文件信息和文件上传操作)
        /// </summary>
        /// <param name="fileViewModelTemp">文件信息</param>
        public void UploadEvent(FileViewModel fileViewModelTemp)
        {
            // GenerateUploadFile signals failure only through ErrorInfo, so any "ERROR:" there
            // skips the upload and reports [3].
            FileViewModel fileViewModel = GenerateUploadFile(fileViewModelTemp);

            if (fileViewModel.ErrorInfo != null && fileViewModel.ErrorInfo.Contains("ERROR:"))
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[3]; //上传失败
                UpdateUploadResultToForm(fileViewModel);
            }
            else
            {
                FileUploadMessage(fileViewModel);
            }
        }

        // 把附件上传到文件服务器
        public void FuJianUploadEvent(FileViewModel fileViewModelTemp)
        {
            // The incoming ErrorInfo decides the path. "ERROR:" reports [3], text containing "成功"
            // reports [2] without sending anything, and anything else uploads the attachments. A
            // text holding both markers takes the first case.
            if (fileViewModelTemp.ErrorInfo != null && fileViewModelTemp.ErrorInfo.Contains("ERROR:"))
            {
                fileViewModelTemp.FileState = Global.ARRAY_FILESTATE[3]; //上传失败
                UpdateUploadResultToForm(fileViewModelTemp);
            }
            else if (fileViewModelTemp.ErrorInfo != null && fileViewModelTemp.ErrorInfo.Contains("成功"))
            {

                fileViewModelTemp.FileState = Global.ARRAY_FILESTATE[2]; //上传完
                UpdateUploadResultToForm(fileViewModelTemp);
            }
            else
            {
                FileUploadMessageFuJian(fileViewModelTemp);
            }
        }

        /// <summary>
        /// 文件下载服务(包含生成文件信息和文件下载操作)
        /// </summary>
        /// <param name="fileViewModelTemp">文件信息</param>
        public void DownloadEvent(FileViewModel fileViewModelTemp)
        {
            // The checked model is the new one from GenerateDownloadFile; its "ERROR:" means the
            // target could not be cleared, and it is reported as [7].
            FileViewModel fileViewModel = GenerateDownloadFile(fileViewModelTemp);
            if (fileViewModel.ErrorInfo != null && fileViewModel.ErrorInfo.Contains("ERROR:"))
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[7]; //下载失败
                UpdateDownloadResultToForm(fileViewModel);
            }
            else
            {
                FileDownloadMessage(fileViewModel);
            }
        }


        /// <summary>
        /// Reports a model that already carries "ERROR:" as [7]; otherwise it downloads the
        /// attachment list held in FileName.
        /// </summary>
        public void FuJianDownloadEvent(FileViewModel fileViewModelTemp)
        {
            if (fileViewModelTemp.ErrorInfo != null && fileViewModelTemp.ErrorInfo.Contains("ERROR:"))
            {
                fileViewModelTemp.FileState = Global.ARRAY_FILESTATE[7]; //下载失败
                UpdateDownloadResultToForm(fileViewModelTemp);
            }
            else
            {
                FileDownloadMessageFuJian(fileViewModelTemp);
            }
        }
        /// <summary>
        /// Same check, then downloads one file whose id is FileName to the path in FileLocalPath.
        /// </summary>
        public void FuJianDownloadEvent2(FileViewModel fileViewModelTemp)
        {
            if (fileViewModelTemp.ErrorInfo != null && fileViewModelTemp.ErrorInfo.Contains("ERROR:"))
            {
                fileViewModelTemp.FileState = Global.ARRAY_FILESTATE[7]; //下载失败
                UpdateDownloadResultToForm(fileViewModelTemp);
            }
            else
            {
                FileDownloadMessageFuJian2(fileViewModelTemp);
            }
        }


        /// <summary>
        /// 文件下载message
        /// </summary>
        /// <param name="fileViewModel"></param>
        public void FileDownloadMessageFuJian(FileViewModel fileViewModel)
        {
            // Downloads a JSON list of projectannexModel from FileName into FileLocalPath, laid
            // out as StuName\[ProjectName\]FileName+FileType. Each item asks dir/lookup for a
            // host, downloads from it, and on failure tries once more via strUrl. Failed items are
            // named in ErrorInfo, and the set ends as [6] or [7].
            try
            {
                string server = string.Empty;
                string url = string.Empty;
                if (InnerIPState == "是")
                {
                    url = strInnerUrl + "dir/lookup?";
                    server = "内网";
                }
                else if (InnerIPState == "否")
                {
                    url = strUrl + "dir/lookup?";
                    server = "外网";
                }
                string strResults = "";
                List<projectannexModel> projectannexslist = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<projectannexModel>>(fileViewModel.FileName);
                string strFileLocalPath = fileViewModel.FileLocalPath;
                foreach (projectannexModel projectannex in projectannexslist)
                {
                    string urlId = projectannex.FileUrlPath;
                    // strTargetPath is the same path that strFilePath is built from below; it is
                    // used here for the containment check.
                    string strTargetPath = string.IsNullOrEmpty(projectannex.ProjectName)
                        ? strFileLocalPath + projectannex.StuName + "\\" + projectannex.FileName + projectannex.FileType
                        : strFileLocalPath + projectannex.StuName + "\\" + projectannex.ProjectName + "\\" + projectannex.FileName + projectannex.FileType;
                    // Every path built from item fields must stay under FileLocalPath after
                    // normalization. With base "D:\dl\", a StuName of "..\x" resolves to "D:\x",
                    // so the item is listed as failed without creating folders or downloading.
                    if (!IsUnderFolder(strFileLocalPath, strFileLocalPath + projectannex.StuName)
                        || (!string.IsNullOrEmpty(projectannex.ProjectName) && !IsUnderFolder(strFileLocalPath, strFileLocalPath + projectannex.StuName + "\\" + projectannex.ProjectName + "\\"))
                        || !IsUnderFolder(strFileLocalPath, strTargetPath))
                    {
                        strResults = strResults + projectannex.StuName + "-" + projectannex.FileName + projectannex.FileType + "、";
                        continue;
                    }
                    // The StuName folder is created first; a non-empty ProjectName adds a second
                    // level beneath it.
                    if (!Directory.Exists(strFileLocalPath + projectannex.StuName))
                    {
                        Directory.CreateDirectory(strFileLocalPath + projectannex.StuName); //创建目录
                    }
                    string strFilePath = "";
                    if (string.IsNullOrEmpty(projectannex.ProjectName))
                    {
                        if (!Directory.Exists(strFileLocalPath + projectannex.StuName))
                        {
                            Directory.CreateDirectory(strFileLocalPath + projectannex.StuName); //创建目录
                        }
                        strFilePath = strFileLocalPath + projectannex.StuName + "\\" + projectannex.FileName + projectannex.FileType;
                    }
                    else
                    {
                        if (!Directory.Exists(strFileLocalPath + projectannex.StuName + "\\" + projectannex.ProjectName + "\\"))
                        {
                            Directory.CreateDirectory(strFileLocalPath + projectannex.StuName + "\\" + projectannex.ProjectName + "\\"); //创建目录
                        }
                        strFilePath = strFileLocalPath + projectannex.StuName + "\\" + projectannex.ProjectName + "\\" + projectannex.FileName + projectannex.FileType;
                    }
                    try
                    {
                        // The lookup URL is url + "fileId=<FileUrlPath>&read=yes". The first
                        // location of the reply is used, and the reply's Authorization header is
                        // sent with the download.
                        string httpurl = url + "fileId=" + projectannex.FileUrlPath + "&read=yes";
                        HttpWebResponse WebResponse = CreateGetHttpResponse(httpurl);
                        LookupResult lookupResult = JsonConvert.DeserializeObject<LookupResult>(WebResponse.GetContent());
                        WebClientPro wcWebClient = new WebClientPro(1800000);
                        wcWebClient.Headers["Authorization"] = WebResponse.Headers["Authorization"];
                        string strURL = string.Empty;
                        // In outer mode the host comes from strUrl and only the port from
                        // publicUrl, as in the attachment upload.
                        if (InnerIPState == "否")
                        {
                            string[] publicUrl = lookupResult.locations[0].publicUrl.Split(':');
                            string[] strurl = strUrl.Split('/');
                            string strurl2 = strurl[2];
                            string[] strtemp = strurl2.Split(':');
                            strURL = strtemp[0] + ":" + publicUrl[1];
                        }
                        else
                        {
                            strURL = lookupResult.locations[0].publicUrl;
                        }
                        wcWebClient.DownloadFile("http://" + strURL + "/" + projectannex.FileUrlPath, strFilePath);
                    }
                    catch (Exception)
                    {
                        // The second attempt always looks up through strUrl. In outer mode url was
                        // already strUrl, so it repeats the same lookup; it differs only when the
                        // first attempt used strInnerUrl.
                        try
                        {
                            string url2 = strUrl + "dir/lookup?";
                            string httpurl = url2 + "fileId=" + projectannex.FileUrlPath + "&read=yes";
                            HttpWebResponse WebResponse = CreateGetHttpResponse(httpurl);
                            LookupResult lookupResult = JsonConvert.DeserializeObject<LookupResult>(WebResponse.GetContent());
                            WebClientPro wcWebClient = new WebClientPro(1800000);
                            wcWebClient.Headers["Authorization"] = WebResponse.Headers["Authorization"];
                            string strURL = string.Empty;
                            if (InnerIPState == "否")
                            {
                                string[] publicUrl = lookupResult.locations[0].publicUrl.Split(':');
                                string[] strurl = strUrl.Split('/');
                                string strurl2 = strurl[2];
                                string[] strtemp = strurl2.Split(':');
                                strURL = strtemp[0] + ":" + publicUrl[1];
                            }
                            else
                            {
                                strURL = lookupResult.locations[0].publicUrl;
                            }
                            wcWebClient.DownloadFile("http://" + strURL + "/" + projectannex.FileUrlPath, strFilePath);
                        }
                        catch (Exception)
                        {
                            strResults = strResults + projectannex.StuName + "-" + projectannex.FileName + projectannex.FileType + "、";
                        }
                    }
                }
                // Failures are joined by "、" and the last separator is cut, so ErrorInfo reads
                // "ERROR:s1-a.dwg、s2-b.pdf".
                if (strResults.Length > 0)
                {
                    strResults = strResults.Substring(0, strResults.Length - 1);
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                    fileViewModel.ErrorInfo = "ERROR:" + strResults;
                }
                else
                {
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[6];  // 下载成功
                    fileViewModel.ErrorInfo = "";
                }
                UpdateDownloadResultToForm(fileViewModel);
            }
            catch (Exception ex)
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[7];      // 下载失败
                fileViewModel.ErrorInfo = "ERROR:" + ex.Message;
                UpdateDownloadResultToForm(fileViewModel);
            }
        }

        /// <summary>
        /// 文件下载message
        /// </summary>
        /// <param name="fileViewModel"></param>
        public void FileDownloadMessageFuJian2(FileViewModel fileViewModel)
        {
            // FileName is the file id and FileLocalPath is the full path of the file to write. The
            // outcome uses the same [6] and [7] states as the list download.
            try
            {
                string server = string.Empty;
                string url = string.Empty;
                if (InnerIPState == "是")
                {
                    url = strInnerUrl + "dir/lookup?";
                    server = "内网";
                }
                else if (InnerIPState == "否")
                {
                    url = strUrl + "dir/lookup?";
                    server = "外网";
                }
                WebClientPro wcWebClient = new WebClientPro(1800000);
                string strResults = "";
                string strFileName = fileViewModel.FileName;
                string strFilePath = fileViewModel.FileLocalPath;
                // fileInfo only supplies the file name for the failure message.
                FileInfo fileInfo = new System.IO.FileInfo(fileViewModel.FileLocalPath);
                try
                {
                    string httpurl = url + "fileId=" + strFileName + "&read=yes";
                    HttpWebResponse WebResponse = CreateGetHttpResponse(httpurl);
                    LookupResult lookupResult = JsonConvert.DeserializeObject<LookupResult>(WebResponse.GetContent());
                    WebClientPro wcWebClientTemp = new WebClientPro(1800000);
                    wcWebClientTemp.Headers["Authorization"] = WebResponse.Headers["Authorization"];
                    string strURL = string.Empty;
                    if (InnerIPState == "否")
                    {
                        string[] publicUrl = lookupResult.locations[0].publicUrl.Split(':');
                        string[] strurl = strUrl.Split('/');
                        string strurl2 = strurl[2];
                        string[] strtemp = strurl2.Split(':');
                        strURL = strtemp[0] + ":" + publicUrl[1];
                    }
                    else
                    {
                        strURL = lookupResult.locations[0].publicUrl;
                    }
                    wcWebClientTemp.DownloadFile("http://" + strURL + "/" + strFileName, strFilePath);
                }
                catch (Exception)
                {
                    // The second attempt repeats the lookup through strUrl with the same host
                    // rewrite.
                    try
                    {
                        string url2 = strUrl + "dir/lookup?";
                        string httpurl = url2 + "fileId=" + fileViewModel.FileName + "&read=yes";
                        HttpWebResponse WebResponse = CreateGetHttpResponse(httpurl);
                        LookupResult lookupResult = JsonConvert.DeserializeObject<LookupResult>(WebResponse.GetContent());
                        WebClientPro wcWebClientTemp = new WebClientPro(1800000);
                        wcWebClientTemp.Headers["Authorization"] = WebResponse.Headers["Authorization"];
                        string strURL = string.Empty;
                        if (InnerIPState == "否")
                        {
                            string[] publicUrl = lookupResult.locations[0].publicUrl.Split(':');
                            string[] strurl = strUrl.Split('/');
                            string strurl2 = strurl[2];
                            string[] strtemp = strurl2.Split(':');
                            strURL = strtemp[0] + ":" + publicUrl[1];
                        }
                        else
                        {
                            strURL = lookupResult.locations[0].publicUrl;
                        }
                        wcWebClientTemp.DownloadFile("http://" + strURL + "/" + fileViewModel.FileName, strFilePath);
                    }
                    catch (Exception)
                    {
                        strResults = strResults + fileInfo.Name + "、";
                    }
                }
                // With one file, a failure leaves exactly one name, so ErrorInfo is "ERROR:" plus
                // that name.
                if (strResults.Length > 0)
                {
                    strResults = strResults.Substring(0, strResults.Length - 1);
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[7];
                    fileViewModel.ErrorInfo = "ERROR:" + strResults;
                }
                else
                {
                    fileViewModel.FileState = Global.ARRAY_FILESTATE[6];  // 下载成功
                    fileViewModel.ErrorInfo = "";
                }
                UpdateDownloadResultToForm(fileViewModel);
            }
            catch (Exception ex)
            {
                fileViewModel.FileState = Global.ARRAY_FILESTATE[7];      // 下载失败
                fileViewModel.ErrorInfo = "ERROR:" + ex.Message;
                UpdateDownloadResultToForm(fileViewModel);
            }
        }

        /// <summary>
        /// 窗口关闭前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileUpAndDownMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// 判断路径是否位于指定目录之下
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            // With no base folder, the root is the current directory with one trailing backslash.
            // Otherwise the base is normalized by GetFullPath, which keeps a trailing separator if
            // the base had one.
            string root = string.IsNullOrEmpty(baseFolder)
                ? Directory.GetCurrentDirectory().TrimEnd('\\') + "\\"
                : Path.GetFullPath(baseFolder);
            // GetFullPath resolves "." and ".." before the case-insensitive prefix test, so
            // "D:\dl\s\..\..\x" is rejected against root "D:\dl\". The test is a plain string
            // prefix, so the root's trailing separator matters.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 建立Http GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public HttpWebResponse CreateGetHttpResponse(string url)
        {
            // WebRequest.Create returns a non-HTTP request for other schemes, and the cast turns
            // that into null. GetResponse throws WebException for error status codes, and callers
            // read the open response with GetContent.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            return request.GetResponse() as HttpWebResponse;
        }

        /// <summary>
        /// 建立Http DELETE请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public HttpWebResponse CreateDeleteHttpResponse(string url, string token)
        {
            // Same as the GET helper, but it sends DELETE with the given token as the
            // Authorization header.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "DELETE";
            request.Headers.Add("Authorization", token);
            return request.GetResponse() as HttpWebResponse;
        }

        /// <summary>
        /// 上传/下载文件列表窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileUpAndDown_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }

        /// <summary>
        /// disposing is true when called through Dispose() and false from a finalizer; only the
        /// first releases components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an 18-column grid bound to model properties by DataPropertyName, where
        /// FileStateImage and OpenImage have no binding. Most buttons are hidden, and the Load and
        /// FormClosed handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_File = new System.Windows.Forms.DataGridView();
            this.QuizID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SavePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileLengthShow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileStateImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.FileState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgressBarValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentTimeStamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Open = new System.Windows.Forms.DataGridViewLinkColumn();
            this.IFDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileOffsetDown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_KaiShi_Download = new System.Windows.Forms.Button();
            this.btn_Open = new System.Windows.Forms.Button();
            this.btn_QingChu_QuanBu = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_QingChu = new System.Windows.Forms.Button();
            this.btn_KaiShi_Upload = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_File)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_File
            // 
            this.dataGridView_File.AllowUserToAddRows = false;
            this.dataGridView_File.AllowUserToDeleteRows = false;
            this.dataGridView_File.AllowUserToResizeRows = false;
            this.dataGridView_File.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_File.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_File.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_File.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_File.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuizID,
            this.FileName,
            this.SavePath,
            this.FilePath,
            this.FileLength,
            this.FileLengthShow,
            this.FileStateImage,
            this.FileState,
            this.ProgressBarValue,
            this.TimeStamp,
            this.UserLogin,
            this.FileFrom,
            this.CurrentTimeStamp,
            this.OpenImage,
            this.Open,
            this.IFDirectory,
            this.FileOffset,
            this.FileOffsetDown});
            this.dataGridView_File.Location = new System.Drawing.Point(0, 30);
            this.dataGridView_File.MultiSelect = false;
            this.dataGridView_File.Name = "dataGridView_File";
            this.dataGridView_File.RowHeadersWidth = 20;
            this.dataGridView_File.RowTemplate.Height = 23;
            this.dataGridView_File.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_File.Size = new System.Drawing.Size(120, 31);
            this.dataGridView_File.TabIndex = 0;
            // 
            // QuizID
            // 
            this.QuizID.DataPropertyName = "QuizID";
            this.QuizID.DividerWidth = 1;
            this.QuizID.Frozen = true;
            this.QuizID.HeaderText = "QuizID";
            this.QuizID.Name = "QuizID";
            this.QuizID.ReadOnly = true;
            this.QuizID.Visible = false;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileName.DataPropertyName = "FileName";
            this.FileName.FillWeight = 1F;
            this.FileName.Frozen = true;
            this.FileName.HeaderText = "文件名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Width = 180;
            // 
            // SavePath
            // 
            this.SavePath.DataPropertyName = "SavePath";
            this.SavePath.FillWeight = 6F;
            this.SavePath.HeaderText = "保存路径";
            this.SavePath.Name = "SavePath";
            this.SavePath.ReadOnly = true;
            // 
            // FilePath
            // 
            this.FilePath.DataPropertyName = "FilePath";
            this.FilePath.FillWeight = 6F;
            this.FilePath.HeaderText = "文件路径";
            this.FilePath.Name = "FilePath";
            this.FilePath.ReadOnly = true;
            this.FilePath.Visible = false;
            // 
            // FileLength
            // 
            this.FileLength.DataPropertyName = "FileLength";
            this.FileLength.FillWeight = 1.3F;
            this.FileLength.HeaderText = "大小/B";
            this.FileLength.Name = "FileLength";
            this.FileLength.ReadOnly = true;
            this.FileLength.Visible = false;
            // 
            // FileLengthShow
            // 
            this.FileLengthShow.DataPropertyName = "FileLengthShow";
            this.FileLengthShow.FillWeight = 1.5F;
            this.FileLengthShow.HeaderText = "大小/KB";
            this.FileLengthShow.Name = "FileLengthShow";
            this.FileLengthShow.ReadOnly = true;
            // 
            // FileStateImage
            // 
            this.FileStateImage.FillWeight = 1.3F;
            this.FileStateImage.HeaderText = "状态";
            this.FileStateImage.Name = "FileStateImage";
            this.FileStateImage.ReadOnly = true;
            // 
            // FileState
            // 
            this.FileState.DataPropertyName = "FileState";
            this.FileState.FillWeight = 1.3F;
            this.FileState.HeaderText = "状态";
            this.FileState.Name = "FileState";
            this.FileState.ReadOnly = true;
            // 
            // ProgressBarValue
            // 
            this.ProgressBarValue.DataPropertyName = "ProgressBarValue";
            this.ProgressBarValue.FillWeight = 1F;
            this.ProgressBarValue.HeaderText = "进度%";
            this.ProgressBarValue.Name = "ProgressBarValue";
            this.ProgressBarValue.ReadOnly = true;
            // 
            // TimeStamp
            // 
            this.TimeStamp.DataPropertyName = "TimeStamp";
            this.TimeStamp.FillWeight = 1F;
            this.TimeStamp.HeaderText = "时间戳";
            this.TimeStamp.Name = "TimeStamp";
            this.TimeStamp.ReadOnly = true;
            this.TimeStamp.Visible = false;
            // 
            // UserLogin
            // 
            this.UserLogin.DataPropertyName = "UserLogin";
            this.UserLogin.FillWeight = 1F;
            this.UserLogin.HeaderText = "UserLogin";
            this.UserLogin.Name = "UserLogin";
            this.UserLogin.ReadOnly = true;
            this.UserLogin.Visible = false;
            // 
            // FileFrom
            // 
            this.FileFrom.DataPropertyName = "FileFrom";
            this.FileFrom.FillWeight = 1F;
            this.FileFrom.HeaderText = "FileFrom";
            this.FileFrom.Name = "FileFrom";
            this.FileFrom.ReadOnly = true;
            this.FileFrom.Visible = false;
            // 
            // CurrentTimeStamp
            // 
            this.CurrentTimeStamp.DataPropertyName = "CurrentTimeStamp";
            this.CurrentTimeStamp.FillWeight = 2.5F;
            this.CurrentTimeStamp.HeaderText = "上传/下载时间";
            this.CurrentTimeStamp.Name = "CurrentTimeStamp";
            this.CurrentTimeStamp.ReadOnly = true;
            // 
            // OpenImage
            // 
            this.OpenImage.FillWeight = 1F;
            this.OpenImage.HeaderText = "查看";
            this.OpenImage.Name = "OpenImage";
            this.OpenImage.ReadOnly = true;
            // 
            // Open
            // 
            dataGridViewCellStyle1.NullValue = "查看";
            this.Open.DefaultCellStyle = dataGridViewCellStyle1;
            this.Open.FillWeight = 1F;
            this.Open.HeaderText = "查看";
            this.Open.Name = "Open";
            this.Open.ReadOnly = true;
            this.Open.Visible = false;
            // 
            // IFDirectory
            // 
            this.IFDirectory.DataPropertyName = "IFDirectory";
            this.IFDirectory.FillWeight = 2F;
            this.IFDirectory.HeaderText = "是否文件夹";
            this.IFDirectory.Name = "IFDirectory";
            this.IFDirectory.ReadOnly = true;
            this.IFDirectory.Visible = false;
            // 
            // FileOffset
            // 
            this.FileOffset.DataPropertyName = "FileOffset";
            this.FileOffset.FillWeight = 2F;
            this.FileOffset.HeaderText = "文件偏移";
            this.FileOffset.Name = "FileOffset";
            this.FileOffset.ReadOnly = true;
            this.FileOffset.Visible = false;
            // 
            // FileOffsetDown
            // 
            this.FileOffsetDown.DataPropertyName = "FileOffsetDown";
            this.FileOffsetDown.FillWeight = 2F;
            this.FileOffsetDown.HeaderText = "文件下载偏移";
            this.FileOffsetDown.Name = "FileOffsetDown";
            this.FileOffsetDown.ReadOnly = true;
            this.FileOffsetDown.Visible = false;
            // 
            // btn_KaiShi_Download
            // 
            this.btn_KaiShi_Download.Location = new System.Drawing.Point(324, 10);
            this.btn_KaiShi_Download.Name = "btn_KaiShi_Download";
            this.btn_KaiShi_Download.Size = new System.Drawing.Size(100, 23);
            this.btn_KaiShi_Download.TabIndex = 5;
            this.btn_KaiShi_Download.Text = "全部开始下载";
            this.btn_KaiShi_Download.UseVisualStyleBackColor = true;
            this.btn_KaiShi_Download.Visible = false;
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new System.Drawing.Point(218, 10);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(100, 23);
            this.btn_Open.TabIndex = 41;
            this.btn_Open.Text = "打开下载文件夹";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Visible = false;
            // 
            // btn_QingChu_QuanBu
            // 
            this.btn_QingChu_QuanBu.Location = new System.Drawing.Point(6, 10);
            this.btn_QingChu_QuanBu.Name = "btn_QingChu_QuanBu";
            this.btn_QingChu_QuanBu.Size = new System.Drawing.Size(100, 23);
            this.btn_QingChu_QuanBu.TabIndex = 42;
            this.btn_QingChu_QuanBu.Text = "全部清除";
            this.btn_QingChu_QuanBu.UseVisualStyleBackColor = true;
            this.btn_QingChu_QuanBu.Visible = false;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(112, 10);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(100, 23);
            this.btn_Stop.TabIndex = 43;
            this.btn_Stop.Text = "全部停止";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Visible = false;
            // 
            // btn_QingChu
            // 
            this.btn_QingChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_QingChu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_QingChu.Location = new System.Drawing.Point(88, 0);
            this.btn_QingChu.Name = "btn_QingChu";
            this.btn_QingChu.Size = new System.Drawing.Size(30, 30);
            this.btn_QingChu.TabIndex = 4;
            this.btn_QingChu.UseVisualStyleBackColor = true;
            // 
            // btn_KaiShi_Upload
            // 
            this.btn_KaiShi_Upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_KaiShi_Upload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_KaiShi_Upload.Location = new System.Drawing.Point(58, 0);
            this.btn_KaiShi_Upload.Name = "btn_KaiShi_Upload";
            this.btn_KaiShi_Upload.Size = new System.Drawing.Size(30, 30);
            this.btn_KaiShi_Upload.TabIndex = 1;
            this.btn_KaiShi_Upload.UseVisualStyleBackColor = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 1.3F;
            this.dataGridViewImageColumn1.HeaderText = "状态";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 5;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.FillWeight = 1F;
            this.dataGridViewImageColumn2.HeaderText = "查看";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Width = 5;
            // 
            // FileUpAndDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(120, 31);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_QingChu_QuanBu);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.btn_KaiShi_Download);
            this.Controls.Add(this.btn_QingChu);
            this.Controls.Add(this.btn_KaiShi_Upload);
            this.Controls.Add(this.dataGridView_File);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileUpAndDown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FileUpAndDown_FormClosed);
            this.Load += new System.EventHandler(this.FileUpAndDown_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_File)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
