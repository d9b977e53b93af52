/*
 * Downloads an update package in fixed-size pieces from a duplex WCF service, unpacks it, copies
 * it over the client folder, checks each file's CRC-32 against the server's list, and then writes
 * the new version number into the client config. The form starts the work from the first tick of
 * timer1 after it is shown, and later ticks only advance the elapsed-time label. Long loops call
 * Application.DoEvents so that those ticks, the Cancel button and closing the form can run during
 * the work. A close request sets bIFCloseFrom, which the download loop checks so it can stop.
 * After success, or when there is nothing to download, newtimer waits two seconds, starts the
 * client executable and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using AlviLio;
using System.ServiceModel;
using FenrotiaSystemModel.Model;
using System.Diagnostics;
using FenrotiaMain;
using AlneDor.Attributes;
using Fenrotia;

namespace Update
{
    public partial class UpdateVersion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by DownLoadFiles, which writes the zip through it, and UpdateVersion_FormClosing,
        /// which closes it if the form is closed during a download.
        /// </summary>
        private FileStream writestream;
        /// <summary>
        /// Install folder of the client; CopyAllFiles writes into it, GetAllDir hashes it, and
        /// EditVersion and the restart calls build paths from it.
        /// </summary>
        public string clientpath = Path.Combine(Application.StartupPath, "Fenrotia");
        /// <summary>
        /// Temporary folder that receives the zip and its unpacked contents; it is deleted and
        /// recreated at the start of each download and removed again after copying or on close.
        /// </summary>
        public string downloadpath = Application.StartupPath + "\\downloadtemp";
        /// <summary>
        /// Lies inside downloadpath, so it has to be deleted before CopyAllFiles copies that
        /// folder, or the zip itself would be copied into the client folder.
        /// </summary>
        public string zipfullpath = Application.StartupPath + "\\downloadtemp\\downloadtemp.zip";
        /// <summary>
        /// Elapsed time, advanced by one second on every timer1 tick except the first.
        /// </summary>
        TimeSpan timeSpan = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Bytes asked for in each DownLoadFiles request; sent to the service as
        /// FileInfoAttributes.maxLength.
        /// </summary>
        public int maxLength = 512000;//每次传输512k

        /// <summary>
        /// Wraps the callback object that the duplex channel needs; it is closed in
        /// UpdateVersion_FormClosed.
        /// </summary>
        private System.ServiceModel.InstanceContext callback;
        private System.ServiceModel.DuplexChannelFactory<AlviLio.JalmeVioService> channelFactory;
        private AlviLio.JalmeVioService proxy;

        /// <summary>
        /// Reused for every chunk request; only index changes from one request to the next.
        /// </summary>
        private FileInfoAttributes P_FileInfoAttr = new FileInfoAttributes();

        /// <summary>
        /// The caller has to assign this and softversion before the form loads, because
        /// UpdateVersion_Load reads softversion.LastVersion.
        /// </summary>
        public string strCurrentVersion;
        public string strDownLoadInfo;
        /// <summary>
        /// Besides LastVersion, IFEnterSoft decides which failure dialog UpdateFiles shows.
        /// </summary>
        public softversion softversion;//最新版本实体类
        public string strZhiChi;

        /// <summary>
        /// Set to true before every Close that the code starts itself, so UpdateVersion_FormClosing
        /// closes without asking for confirmation.
        /// </summary>
        private bool bIFClose;
        /// <summary>
        /// Set in Shown and cleared on the first timer1 tick before UpdateFiles runs; because it is
        /// cleared first, ticks that fire through DoEvents during the update only count time and
        /// never start a second update.
        /// </summary>
        private bool bIFFirst;
        /// <summary>
        /// Becomes true once closing has gone ahead; the download loops and UpdateFiles check it
        /// after DoEvents so they stop working on a form that is closing.
        /// </summary>
        private bool bIFCloseFrom;
        /// <summary>
        /// Restart timer; UpdateFiles wires and enables it only on the success and
        /// nothing-to-download paths.
        /// </summary>
        private System.Windows.Forms.Timer newtimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Values passed to AjustUI to pick which final state the labels show.
        /// </summary>
        private const int UI_CODE_SUCCESS = 0;
        private const int UI_CODE_FAILED = 1;
        private const int UI_CODE_EXCEPTION = 2;

        /// <summary>
        /// Opens the duplex channel right away, so the Global.Items entry "Service" has to hold an
        /// endpoint configuration name or address before the form is built.
        /// </summary>
        public UpdateVersion()
        {
            InitializeComponent();

            callback = new InstanceContext(new FenrotiaServiceCallback());
            channelFactory = new DuplexChannelFactory<JalmeVioService>(callback, Global.Items["Service"].ToString());
            proxy = channelFactory.CreateChannel();

            lab_zhichi.Text = strZhiChi;
            // Centres the support label across the form; for example, with a form 500 wide and a
            // label 77 wide, X is (500 - 77) / 2 = 211.
            lab_zhichi.Location = new Point((this.Width - lab_zhichi.Width) / 2,
                lab_zhichi.Location.Y);
        }

        #region 业务方法
        /// <summary>
        /// Runs once, from the first timer1 tick, on the UI thread. It blocks that thread except
        /// where DoEvents runs, which is why the close flag has to be checked after the download.
        /// </summary>
        private void UpdateFiles()
        {
            newtimer.Tick += new EventHandler(newtimer_Tick);
            newtimer.Interval = 2000;
            // An empty download info means no files to fetch: only the version number is written,
            // the completed state is shown, and the restart is scheduled.
            if (strDownLoadInfo == "")
            {
                EditVersion();
                AjustUI(UI_CODE_EXCEPTION);
                newtimer.Enabled = true;
                return;
            }
            // Gives the server path of the package and the CRC list that is used for checking
            // after copying.
            DownLoadInfoAttributes PDownLoadInfoAttr = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<DownLoadInfoAttributes>(strDownLoadInfo);

            // The order matters: unpack, delete the zip, copy over the client, delete the
            // temporary folder, and only then hash the client folder, so the CRCs are taken from
            // the files that were actually installed.
            try
            {
                //下载文件
                DownLoadFiles(PDownLoadInfoAttr.strFileName);
                // Set by UpdateVersion_FormClosing when the user closed the form during the
                // download; the partial zip is already gone, so nothing else should run.
                if (this.bIFCloseFrom == true)
                {
                    return;
                }
                //解压文件
                Decompress(zipfullpath, downloadpath);
                //删除压缩文件
                if (File.Exists(zipfullpath))
                    File.Delete(zipfullpath);
                //覆盖文件夹
                CopyAllFiles(downloadpath);
                //删除下载文件夹
                if (Directory.Exists(downloadpath))
                    Directory.Delete(downloadpath, true);
                //验证CRC
                if (!CompareCRCList(PDownLoadInfoAttr.CRCList))
                {
                    // On a CRC mismatch the version number is not written, so the old version
                    // stays recorded in Tenoneconfig.xml.
                    AjustUI(UI_CODE_FAILED);
                    timer1.Stop();
                    timer1.Dispose();
                    // When IFEnterSoft equals "是", OK closes without a restart; any other dialog
                    // result starts FenrotiaSystemClient.exe before closing.
                    if (softversion.IFEnterSoft == "是")
                    {
                        if (Fenrotia.MessageHelper.BoxShow("更新失败，确认手动重新启动软件？", this.Location, this.Size, this, "2", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", true) == DialogResult.OK)
                        {
                            this.bIFClose = true;
                            this.Close();
                            return;
                        }
                        //重启软件
                        string strFrom = @"DALROLIO_TENONESYSTEM_DALROLIO";
                        // Passes the same fixed argument string that newtimer_Tick passes, but to
                        // a different executable and with no EID added.
                        Process.Start(this.clientpath + "/" + "FenrotiaSystemClient.exe", strFrom);
                        this.bIFClose = true;
                        this.Close();
                        return;
                    }
                    else
                    {
                        // When IFEnterSoft has any other value, the message is shown and the form
                        // closes without a restart.
                        Fenrotia.MessageHelper.BoxShow("更新失败，请手动重新启动软件", this.Location, this.Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                        this.bIFClose = true;
                        this.Close();
                        return;
                    }
                }
                //修改版本号
                EditVersion();

                //点击确认退出进程
                AjustUI(UI_CODE_SUCCESS);
                //重启软件在定时器中进行
                timer1.Stop();
                // timer1 is disposed here, so the elapsed-time label stops; newtimer then restarts
                // the client after its 2000 ms interval.
                timer1.Dispose();
                newtimer.Enabled = true;
                return;
            }
            catch (Exception ex)
            {
                // Errors from unpacking, copying or hashing end up here: the message is shown, but
                // the form stays open and no restart is scheduled.
                Fenrotia.MessageHelper.BoxShow(ex.Message, this.Location, this.Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                return;
            }
        }

        /// <summary>
        /// Adds " " plus the EID to the argument only when Global.Items holds a non-empty EID; it
        /// sets bIFClose before Close so that FormClosing does not ask for confirmation.
        /// </summary>
        void newtimer_Tick(object sender, EventArgs e)
        {
            string strEID = Global.Items.ContainsKey("EID") ? Global.Items["EID"].ToString() : "";
            string strFrom = @"DALROLIO_TENONESYSTEM_DALROLIO";
            if (!StringExtensions.IsNullOrEmpty(strEID))
            {
                strFrom = strFrom + " " + strEID;
            }

            Process.Start(this.clientpath + "/" + "Fenrotia.exe", strFrom);
            this.bIFClose = true;
            this.newtimer.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// The first tick, one second after Shown, starts the update; every later tick adds one
        /// second and shows it as hh:mm:ss, for example 00:01:05 after 65 ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.bIFFirst == true)
            {
                this.bIFFirst = false;
                //初始化
                UpdateFiles();
            }
            else  //显示定时器
            {
                this.timeSpan = this.timeSpan.Add(new TimeSpan(0, 0, 1));
                label_Time.Text = this.timeSpan.ToString("hh\\:mm\\:ss");
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="serverpath"></param>
        private void DownLoadFiles(string serverpath)
        {
            // Removing any earlier temporary folder makes sure files left by an earlier attempt
            // are not unpacked or copied with this package.
            if (Directory.Exists(downloadpath))
            {
                Directory.Delete(downloadpath, true);
            }
            //创建本地文件夹
            Directory.CreateDirectory(downloadpath);

            // Chunk number sent to the service as index; it goes up by one per request, so the
            // service gets 0, 1, 2 and so on, not byte offsets.
            int seg = 0;
            int percentage = 0;
            try
            {
                //获取文件大小
                long lLen = proxy.GetFilesLength(serverpath);
                long lTotal = 0;
                if (progressBar_TotalFile != null)
                {
                    // The bar's maximum is the file size in bytes, cast to int, so the bar's Value
                    // can be set straight to the number of bytes received.
                    this.progressBar_TotalFile.Maximum = (int)lLen;
                }
                //写文件流
                using (FileStream fs = writestream = new System.IO.FileStream(zipfullpath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    // The loop ends once the received byte count reaches the length the service
                    // reported; each pass asks for one chunk of at most maxLength bytes.
                    while (lTotal < lLen)
                    {
                        if (bIFCloseFrom == true)
                        {
                            break;
                        }
                        int offset = seg;//偏移量
                        P_FileInfoAttr.index = offset;
                        P_FileInfoAttr.maxLength = maxLength;
                        P_FileInfoAttr.totalLength = lLen;
                        P_FileInfoAttr.downloadpath = serverpath;

                        string strJson = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<FileInfoAttributes>(P_FileInfoAttr);
                        //调用WCF方法分段落传送
                        string strResult = proxy.DownLoadFiles(strJson);

                        // The service returns the chunk as JSON; trailing NUL characters are
                        // removed before it is deserialized into a byte array.
                        byte[] bytearr = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<byte[]>(strResult.TrimEnd('\0'));
                        byte[] buffer = new byte[1024];
                        Stream stream = new MemoryStream(bytearr);
                        int readCount = stream.Read(buffer, 0, buffer.Length);
                        // Copies the chunk to the zip in 1024-byte pieces, updating the byte
                        // count, the bar and the percentage label after each piece.
                        while (readCount > 0)
                        {
                            if (bIFCloseFrom == true)
                            {
                                // Returns straight out of the method; the finally block still
                                // closes the stream.
                                return;
                            }
                            lTotal = (int)readCount + lTotal;
                            writestream.Write(buffer, 0, readCount);
                            if (progressBar_TotalFile != null)
                            {
                                this.progressBar_TotalFile.Value = (int)lTotal;
                            }
                            //读
                            readCount = stream.Read(buffer, 0, buffer.Length);
                            // Integer percentage of bytes received, held at 99 until AjustUI shows
                            // 100; for example, 512000 of 1024000 bytes gives 50.
                            percentage = (int)(lTotal * 100 / lLen);
                            if (percentage == 100)
                            {
                                percentage = 99;
                            }
                            label_TotalPercentage.Text = percentage.ToString() + "%";
                            // Lets timer1 ticks, the Cancel button and close requests run during
                            // the download; this is how bIFCloseFrom can change inside this loop.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        seg++;
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                //捕获异常
                if (Directory.Exists(downloadpath))
                {
                    // On any failure the temporary folder is removed, the message is shown, and
                    // the form closes without a confirmation prompt because bIFClose is set.
                    Directory.Delete(downloadpath, true);
                }
                Fenrotia.MessageHelper.BoxShow(ex.Message, this.Location, this.Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                this.bIFClose = true;
                this.Close();
                return;
            }
            finally
            {
                // fs and writestream refer to the same stream, so this closes it on the exception
                // path too; on the normal path using has already closed it.
                if (writestream != null)
                    writestream.Close();
            }
        }

        /// <summary>
        /// 覆盖本地文件
        /// </summary>
        /// <param name="path"></param>
        private void CopyAllFiles(string path)
        {
            // Removes the downloadpath prefix and puts clientpath in front, overwriting any
            // existing file; for example, downloadpath\bin\a.dll becomes clientpath\bin\a.dll.
            foreach (string filename in Directory.GetFiles(path))
            {
                string newname = filename.Substring(downloadpath.Length, filename.Length - downloadpath.Length);
                System.IO.File.Copy(filename, clientpath + newname, true);
            }

            // Creates each target subfolder before recursing, so the file copies in the nested
            // call have somewhere to go.
            foreach (string folder in Directory.GetDirectories(path))
            {
                string newfolder = folder.Substring(downloadpath.Length, folder.Length - downloadpath.Length);
                if (!Directory.Exists(clientpath + newfolder))
                {
                    Directory.CreateDirectory(clientpath + newfolder);
                }
                CopyAllFiles(folder);
            }
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="GzipFile"></param>
        /// <param name="targetPath"></param>
        public static void Decompress(string GzipFile, string targetPath)
        {
            string targetDir = targetPath;
            if (!Directory.Exists(targetDir))
            {
                Directory.CreateDirectory(targetDir);
            }
            string fileDir = targetDir;

            byte[] data = new byte[2048];
            int size = 2048;

            ZipEntry entry = null;
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(GzipFile)))
            {
                while ((entry = s.GetNextEntry()) != null)
                {
                    if (entry.IsDirectory)
                    {
                        string dirPath = GetEntryPath(fileDir, entry.Name);
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }
                    }
                    else
                    {
                        if (entry.Name != string.Empty)
                        {
                            //如果有文件夹（解压文件中存在文件夹）
                            if (entry.Name.Contains("\\") || entry.Name.Contains("/"))
                            {
                                // Keeps the entry name up to and including its last slash, which
                                // gives the folder part, so the parent folder is created before
                                // the file.
                                string filename = entry.Name.Remove(entry.Name.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                                if (!Directory.Exists(filename))
                                {
                                    Directory.CreateDirectory(GetEntryPath(fileDir, filename));
                                }
                            }

                            using (FileStream streamWriter = File.Create(GetEntryPath(fileDir, entry.Name)))
                            {
                                size = s.Read(data, 0, data.Length);
                                while (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                    size = s.Read(data, 0, data.Length);
                                }
                                streamWriter.Close();
                            }
                        }
                    }
                }
                s.Close();
            }
        }

        /// <summary>
        /// Joins baseDir and name as given, resolves the full path, and throws unless the result,
        /// with a separator appended, starts with baseDir plus a separator, ignoring case. For
        /// example, "C:\t\" with "a\b.txt" gives "C:\t\a\b.txt" and is accepted, but "..\x"
        /// resolves to "C:\x" and throws.
        /// </summary>
        private static string GetEntryPath(string baseDir, string name)
        {
            string basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(baseDir + name);
            if (!(fullPath + Path.DirectorySeparatorChar).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("压缩包中的文件路径无效：" + name);
            }
            return fullPath;
        }
        #endregion
        private void UpdateVersion_Load(object sender, EventArgs e)
        {
            this.label_CurrentVersion.Text = this.strCurrentVersion;
            this.label_NewVersion.Text = this.softversion.LastVersion;
        }
        /// <summary>
        /// The timer starts in Shown, not in Load, so the update begins one second after the form
        /// is visible.
        /// </summary>
        private void UpdateVersion_Shown(object sender, EventArgs e)
        {
            bIFFirst = true;
            timer1.Interval = 1000;
            timer1.Enabled = true;
            timer1.Start();//显示当前已经使用时间
        }

        /// <summary>
        /// 比较本地与服务器CRC
        /// </summary>
        /// <param name="NewList"></param>
        /// <returns></returns>
        private bool CompareCRCList(List<CRCAttributes> NewList)
        {
            List<CRCAttributes> localList = new List<CRCAttributes>();
            GetAllDir(localList, clientpath);
            foreach (var ServerFileCrc in NewList)
            {
                if (localList.Where(s => (s.FileName == ServerFileCrc.FileName && s.CRC == ServerFileCrc.CRC)).Count() == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 获取所有文件对应的CRC并添加到列表中（递归）
        /// </summary>
        /// <param name="CRCList">列表</param>
        /// <param name="strBaseDir">目录</param>
        private void GetAllDir(List<CRCAttributes> CRCList, string strBaseDir)
        {
            foreach (string filename in Directory.GetFiles(strBaseDir))
            {
                // Clears every attribute, including ReadOnly, on each file it hashes.
                File.SetAttributes(filename, FileAttributes.Normal);
                string strFullPath = filename.Substring(clientpath.Length + 1, filename.Length - clientpath.Length - 1);
                // X8 pads to eight digits; for example, an empty file has CRC 0 and becomes
                // "00000000".
                string strCrc = string.Format("{0:X8}", GetCRC32Str(filename));
                CRCList.Add(new CRCAttributes()
                {
                    FileName = strFullPath,
                    CRC = strCrc
                });
            }
            foreach (string folder in Directory.GetDirectories(strBaseDir))
            {
                GetAllDir(CRCList, folder);
            }
        }
        /// <summary>
        /// 修改本地版本号
        /// </summary>
        private void EditVersion()
        {
            try
            {
                string PathName = this.clientpath + "\\" + "Tenoneconfig.xml";

                // Clears a ReadOnly attribute so that Save does not fail.
                if (File.GetAttributes(PathName).ToString().IndexOf("ReadOnly") != -1)
                {
                    File.SetAttributes(PathName, FileAttributes.Normal);
                }
                //创建一个非jiami文件对象
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external resources that the XML refers to.
                doc.XmlResolver = null;
                doc.Load(PathName);
                XmlNode root = doc.SelectSingleNode("fenrotiaConfig");
                //设置版本号
                doc.GetElementsByTagName("Version")[0].InnerText = this.softversion.LastVersion;
                doc.Save(PathName);


            }
            catch (Exception e)
            {
                Fenrotia.MessageHelper.BoxShow(e.Message, this.Location, this.Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
            }

        }
        /// <summary>
        /// A close that the user starts with bIFClose still false asks for confirmation; Cancel
        /// keeps the form open and starts the clock again. Because bIFClose is set before the
        /// prompt, a later close skips the prompt. Both branches then dispose timer1, close the
        /// download stream, delete the temporary folder and set bIFCloseFrom so that running loops
        /// stop.
        /// </summary>
        private void UpdateVersion_FormClosing(object sender, FormClosingEventArgs e)
        {

            timer1.Enabled = false;
            if (bIFClose == false && this.bIFCloseFrom == false)
            {
                this.bIFClose = true;
                if (Fenrotia.MessageHelper.BoxShow("确认取消检查更新？\n点击确认：下次连接将会重新下载", this.Location, this.Size, this, "2", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", true) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    timer1.Enabled = true;
                    return;
                }
                timer1.Dispose();
                if (this.writestream != null)
                    writestream.Close();
                if (Directory.Exists(downloadpath))
                    Directory.Delete(downloadpath, true);

                this.bIFCloseFrom = true;
                return;
            }
            else
            {
                timer1.Dispose();
                if (this.writestream != null)
                    writestream.Close();
                if (Directory.Exists(downloadpath))
                    Directory.Delete(downloadpath, true);
                this.bIFCloseFrom = true;
                return;
            }

        }
        /// <summary>
        /// 页面调整
        /// </summary>
        /// <param name="nCode"></param>
        private void AjustUI(int nCode)
        {
            switch (nCode)
            {
                case UI_CODE_SUCCESS:
                    {
                        label_TotalPercentage.Text = "100%";
                        lab_TiShi.Visible = true;
                        System.Windows.Forms.Application.DoEvents();
                        break;
                    }
                case UI_CODE_FAILED:
                    {
                        lab_TiShi.Visible = false;
                        break;
                    }
                case UI_CODE_EXCEPTION:
                    {
                        this.progressBar_TotalFile.Maximum = 1;
                        this.progressBar_TotalFile.Value = 1;
                        this.label_TotalPercentage.Text = "100%";
                        this.label_Time.Text = "00:00:01";
                        lab_TiShi.Visible = true;
                        System.Windows.Forms.Application.DoEvents();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// 取消更新
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting bIFClose before Close keeps UpdateVersion_FormClosing from showing a second
            // confirmation prompt.
            if (Fenrotia.MessageHelper.BoxShow("确认取消检查更新？\n确认：取消更新，下次将重新更新。取消：继续更新", this.Location, this.Size, this, "2", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", true) == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                this.bIFClose = true;
                this.Close();
            }

        }

        /// <summary>
        /// Uses the first eight characters of sKey as both the DES key and the IV, and returns the
        /// ciphertext as Base64; on any exception it returns the plain text unchanged.
        /// </summary>
        public static string strEncryptDES()
        {
            string strEncrypt = "Fenrotia";
            string sKey = "ChangeMe";
            try
            {
                byte[] iv = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                byte[] key = System.Text.Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                byte[] dataByteArray = System.Text.Encoding.UTF8.GetBytes(strEncrypt);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(dataByteArray, 0, dataByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                return strEncrypt;
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="decryptKey"></param>
        /// <returns></returns>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));

                byte[] inputByteArray = Convert.FromBase64String(decryptString);

                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception)
            {
                return decryptString;
            }
        }

        /// <summary>
        /// 获取CRC值表
        /// </summary>
        protected ulong[] Crc32Table;
        /// <summary>
        /// Builds the 256-entry table for the reflected CRC-32 polynomial 0xEDB88320 by shifting
        /// each byte value eight times; for example, entry 1 comes out as 0x77073096.
        /// </summary>
        private void GetCRC32Table()
        {
            Crc32Table = new ulong[256];
            for (uint i = 0; i < 256; i++)
            {
                var temp = i;
                for (var j = 8; j > 0; j--)
                {
                    if ((temp & 1) == 1)
                    {
                        temp = (temp >> 1) ^ 0xEDB88320;
                    }
                    else
                    {
                        temp >>= 1;
                    }
                }
                Crc32Table[i] = temp;
            }
        }

        /// <summary>
        /// 获取文件CRC值
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        private ulong GetCRC32Str(string FilePath)
        {
            byte[] bytes = File.ReadAllBytes(FilePath);
            GetCRC32Table();
            ulong crc = 0xFFFFFFFF;
            foreach (var item in bytes)
            {
                crc = (crc >> 8) ^ Crc32Table[((crc & 0xFF) ^ item)];
            }
            crc = crc ^ 0xFFFFFFFF;
            return crc;
        }

        /// <summary>
        /// Close with bIFClose still false, so UpdateVersion_FormClosing asks for confirmation
        /// first.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 发送心跳
        /// </summary>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
            // The designer sets this timer's interval to 1500000 ms, which is 25 minutes, between
            // calls.
            proxy.GetHeartBeat();
        }

        /// <summary>
        /// Closes the callback context and then the channel factory, ignoring any exception so that
        /// an already faulted channel does not fail the close.
        /// </summary>
        private void UpdateVersion_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                callback.Close();
                channelFactory.Close();
            }
            catch (Exception)
            {
            }
        }
    }



}
