/*
 * Shows a startup splash form that finds a reachable service address, compares the installed
 * client's version and file checksums with the server, and then opens either the update dialog or
 * the client. Load starts a background heartbeat probe and a three-second UI timer. The timer
 * reads the probe's result from Global.Items["Service"], falls back to the second and third
 * addresses if needed, and calls StartDoWork, which builds the duplex proxy and starts timer1.
 * timer1 runs CompareVersion once, after Shown has set bIFFirst, and CompareVersion arms newtimer,
 * whose tick acts on bIFUpdate. Every planned exit sets bIFClose so that closing skips the cancel
 * confirmation.
 */
using Inbar.Core.Json;
using AlviLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using Fenrotia;
using AlneDor.Attributes;
using FenrotiaMain;
using FenrotiaMain.Properties;
using FenrotiaSystemModel.Model;
using Timer = System.Windows.Forms.Timer;

namespace Update
{
    public class CheckUpdate : Form
    {
        private InstanceContext callback;
        private DuplexChannelFactory<JalmeVioService> channelFactory;
        private JalmeVioService proxy;
        /// <summary>
        /// Set by Shown and cleared by timer1_Tick, so CompareVersion runs once and never before
        /// the form has been shown.
        /// </summary>
        public bool bIFFirst;
        /// <summary>
        /// When true, FormClosing closes without asking, and Shown closes the form as soon as it
        /// appears.
        /// </summary>
        public bool bIFClose;
        /// <summary>
        /// Chosen by CompareVersion: true makes newtimer_Tick open the update dialog, false makes
        /// it start the client.
        /// </summary>
        private bool bIFUpdate;
        /// <summary>
        /// Holds 256 entries built by GetCRC32Table; each value fits in 32 bits even though the
        /// element type is ulong.
        /// </summary>
        protected ulong[] Crc32Table;
        private string strSoftNum;
        private string strNewVersion;
        private string strCurrentVersion;
        private string strDownLoadInfo;
        private softversion softversion;
        private string strzhichi;
        private Thread thread;
        private Thread thread2;
        private IContainer components;
        private Label lab_TiShi;
        private Timer timer1;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label2;
        private Label lab_zhichi;
        /// <summary>
        /// A non-empty value is used in place of the server's version answer and sends
        /// CompareVersion straight to the checksum step, so an update always follows.
        /// </summary>
        public string strInfo;
        public string clientpath;
        private CheckCRCAttributes P_CheckCRCAttr;
        private CheckVersionAttributes P_CheckVersionAttr;
        private Timer newtimer;
        private Timer newtimer2;
        private Timer newtimer3;

        /// <summary>
        /// The three extra timers are created here without handlers; Load, newtimer2_Tick and
        /// CompareVersion attach the handlers just before enabling them.
        /// </summary>
        public CheckUpdate(string strMessage)
        {
            InitializeComponent();
            strInfo = "";
            // 按本系统的路径分隔符拼接：Mono 按这个路径找客户端的 .config（其中的 dllmap），路径里有反斜杠时找不到
            clientpath = Path.Combine(Application.StartupPath, "Fenrotia");
            P_CheckCRCAttr = new CheckCRCAttributes();
            P_CheckVersionAttr = new CheckVersionAttributes();
            newtimer = new Timer();
            newtimer2 = new Timer();
            newtimer3 = new Timer();
            strInfo = strMessage;
        }

        private void CheckUpdate_Load(object sender, EventArgs e)
        {
            // The probe runs off the UI thread so a slow heartbeat does not freeze the splash;
            // newtimer2 fires on the UI thread after 3000 ms and reads whatever the probe has
            // stored, or finds nothing.
            thread = new Thread(StartThread);
            thread.Start();
            newtimer2.Tick += newtimer2_Tick;
            newtimer2.Interval = 3000;
            newtimer2.Enabled = true;
        }

        //启动工作
        private void StartDoWork()
        {
            // Runs on the UI thread from the timer ticks and needs Global.Items["Service"] to hold
            // an address; this is the only place timer1, and so the version check, is started.
            callback = new InstanceContext(new FenrotiaServiceCallback());
            //获取Server服务
            channelFactory = new DuplexChannelFactory<JalmeVioService>(callback, Global.Items["Service"].ToString());
            proxy = channelFactory.CreateChannel();
            if (strInfo != "")
            {
                lab_TiShi.Text = "即将跳转到自动更新页面更新程序";
            }
            // Every process named Fenrotia is ended before the check goes on.
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    if (process.ProcessName == "Fenrotia")
                    {
                        process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                    // 列出之后已经退出的进程没有名字可读，跳过
                }
            }
            // If the config file is missing, the app exits and bIFClose is set so the closing
            // handler does not ask for confirmation.
            if (!File.Exists(clientpath + "\\Tenoneconfig.xml"))
            {
                MessageHelper.BoxShow("系统文件缺失，请重新安装本软件", Location, Size, this, "3",
                    "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                if (thread.ThreadState == ThreadState.Running)
                {
                    thread.Abort();
                }
                Application.Exit();
                bIFClose = true;
                return;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(clientpath + "\\Tenoneconfig.xml");
            XmlNode xmlNode = xmlDocument.SelectSingleNode("FenrotiaConfig");
            // The config must contain a ProductName element; if it does not, indexing the empty
            // node list gives null and reading InnerText throws.
            string text = xmlDocument.GetElementsByTagName("ProductName")[0].InnerText;
            // A blank or whitespace-only product name falls back to the fixed title.
            if (text.Trim().Length <= 0)
            {
                text = "青岛市促进中小学生全面发展\"十个一\"项目管理系统";
            }
            Text = text;
            // timer1 ticks every second, but its handler does nothing until bIFFirst is set.
            timer1.Interval = 1000;
            timer1.Enabled = true;
            timer1.Start();
        }
       
        /// <summary>
        /// Sends a heartbeat to the first address and adds it under "Service" only if the heartbeat
        /// succeeds. Any failure is swallowed and leaves the key absent, which newtimer2_Tick takes
        /// as the signal to try the second address.
        /// </summary>
        private void StartThread()
        {
            var tmpCallback = new InstanceContext(new FenrotiaServiceCallback());
            try
            {
                var callc = new DuplexChannelFactory<JalmeVioService>(tmpCallback, Global.ARRAY_SERVICE[0]);
                JalmeVioService tmp = callc.CreateChannel();
                tmp.GetHeartBeat();
                Global.Items.Add("Service", Global.ARRAY_SERVICE[0]);
                tmpCallback.Close();
                callc.Close();
                thread.Abort();
                newtimer2.Enabled = false;
                StartDoWork();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same probe against the second address; newtimer3_Tick reads the result.
        /// </summary>
        private void StartThread2()
        {
            var tmpCallback = new InstanceContext(new FenrotiaServiceCallback());
            try
            {
                var callc = new DuplexChannelFactory<JalmeVioService>(tmpCallback, Global.ARRAY_SERVICE[1]);
                JalmeVioService tmp = callc.CreateChannel();
                tmp.GetHeartBeat();
                Global.Items.Add("Service", Global.ARRAY_SERVICE[1]);
                tmpCallback.Close();
                callc.Close();
                thread2.Abort();
                newtimer3.Enabled = false;
                StartDoWork();
            }
            catch
            {
            }
        }

        private void newtimer2_Tick(object sender, EventArgs e)
        {
            // Handles four cases: a value containing an "ERROR:" message, a non-empty address, an
            // empty value, or no key at all. For example, a stored "ERROR:abc" shows "abc" and
            // exits.
            if (Global.Items.ContainsKey("Service"))
            {
                if (Global.Items["Service"].ToString().Contains("ERROR:"))   //如果获取的地址不正确  
                {
                    thread.Abort();
                    newtimer2.Enabled = false;
                    MessageHelper.BoxShow(Global.Items["Service"].ToString().Substring("ERROR:".Length), Location,
                    Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                    //不进入程序
                    Application.Exit();
                }
                else if (Global.Items["Service"].ToString() != "") //如果获取的地址有内容
                {
                    thread.Abort();
                    newtimer2.Enabled = false;
                    StartDoWork();
                }
                else  //获取的地址为空，改用第二个服务地址
                {
                    thread.Abort();
                    newtimer2.Enabled = false;
                    // An empty value switches to the second address without probing it.
                    Global.Items["Service"] = Global.ARRAY_SERVICE[1];
                    StartDoWork();
                }
            }
            //获取不到Service  就启动另一个线程做测试
            else
            {
                thread.Abort();
                newtimer2.Enabled = false;
                // If no answer came within 3000 ms, the first probe is stopped and the second
                // address gets its own 3000 ms.
                thread2 = new Thread(StartThread2);
                thread2.Start();
                newtimer3.Tick += newtimer3_Tick;
                newtimer3.Interval = 3000;
                newtimer3.Enabled = true;
            }            
        }

        /// <summary>
        /// Works like newtimer2_Tick one step later; if nothing has answered, the third address is
        /// used without any heartbeat.
        /// </summary>
        private void newtimer3_Tick(object sender, EventArgs e)
        {
            if (Global.Items.ContainsKey("Service"))
            {
                if (Global.Items["Service"].ToString().Contains("ERROR:"))
                {
                    thread2.Abort();
                    newtimer3.Enabled = false;
                    MessageHelper.BoxShow(Global.Items["Service"].ToString().Substring("ERROR:".Length), Location,
                    Size, this, "3", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                    Application.Exit();
                }
                else if (Global.Items["Service"].ToString() != "")
                {
                    thread2.Abort();
                    newtimer3.Enabled = false;
                    StartDoWork();
                }
                else
                {
                    thread2.Abort();
                    newtimer3.Enabled = false;
                    Global.Items["Service"] = Global.ARRAY_SERVICE[2];
                    StartDoWork();
                }
            }
            else
            {
                thread2.Abort();
                newtimer3.Enabled = false;
                Global.Items.Add("Service", Global.ARRAY_SERVICE[2]);
                StartDoWork();
            }
        }

        //获取CPU号
        private string GetCpuNumber()
        {
            // Only the first processor's ProcessorId is used; with no instances, or no WMI at all
            // (Mono), the result is an empty string.
            string retStr = string.Empty;
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_Processor");
                foreach (ManagementBaseObject managementBaseObject in managementClass.GetInstances())
                {
                    //将ManagementBaseObject类重新赋值成ManagementObject类
                    ManagementObject item = (ManagementObject)managementBaseObject;
                    //取出属性的值
                    retStr = item["ProcessorId"].ToString();
                    break;
                }
            }
            catch (NotImplementedException)
            {
                // Mono 没有 WMI（ManagementClass 未实现）：CPU 号为空
            }
            return retStr;
        }

        //比较版本
        private void CompareVersion()
        {
            // timer1 is stopped and disposed so the check cannot start again; the 2000 ms delay on
            // newtimer keeps the result message on screen before the next step.
            timer1.Stop();
            timer1.Dispose();
            newtimer.Tick += newtimer_Tick;
            newtimer.Interval = 2000;
            if (!File.Exists(clientpath + "\\Tenoneconfig.xml"))
            {
                MessageHelper.BoxShow("系统文件缺失，请重新安装本软件", Location, Size, this, "3",
                    "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                bIFClose = true;
                Close();
                return;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(clientpath + "\\Tenoneconfig.xml");
            XmlNode xmlNode = xmlDocument.SelectSingleNode("fenrotiaConfig");
            // The Version, SoftNum and UserLogin elements must exist; an empty UserLogin is sent
            // as null.
            strCurrentVersion = xmlDocument.GetElementsByTagName("Version")[0].InnerText;
            strSoftNum = xmlDocument.GetElementsByTagName("SoftNum")[0].InnerText;
            string strUserLogin = (xmlDocument.GetElementsByTagName("UserLogin")[0].InnerText == "")
                ? null
                : xmlDocument.GetElementsByTagName("UserLogin")[0].InnerText;
            // These four values build the version request and are reused for the checksum request.
            P_CheckVersionAttr.strCpuNumber = GetCpuNumber();
            P_CheckVersionAttr.strSoftNum = strSoftNum;
            P_CheckVersionAttr.strUserLogin = strUserLogin;
            P_CheckVersionAttr.strSoftVersion = strCurrentVersion;
            string content = string.Empty;
            string text = string.Empty;
            if (strInfo != "")
            {
                strNewVersion = strInfo;
            }
            else
            {
                try
                {
                    content = JsonSerializer.DataContractJsonSerialize(P_CheckVersionAttr);
                    // The request is the JSON form of P_CheckVersionAttr. An answer containing
                    // "ERROR:" is shown from the character after the prefix, so the prefix is
                    // expected at the start.
                    text = proxy.GetVerion(content);
                    if (text.Contains("ERROR:"))
                    {
                        MessageHelper.BoxShow(text.Substring("ERROR:".Length), Location, Size, this, "3",
                            "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                        bIFClose = true;
                        Close();
                        return;
                    }
                    // A normal answer is deserialized, and its LastVersion is taken as the newest
                    // version.
                    softversion = JsonSerializer.DataContractJsonDeserialize<softversion>(text);
                    strNewVersion = softversion.LastVersion;
                }
                catch (Exception ex)
                {
                    //提取异常信息
                    //服务器提交了协议冲突
                    if (ex.Message.Contains("服务器提交了协议冲突"))
                    {
                        // The protocol-conflict message is replaced by a retry hint, and any other
                        // exception text is shown as it is; either way the form closes.
                        MessageHelper.BoxShow("请耐心等待并重试", Location, Size, this, "3",
                            "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                    }
                    else
                    {
                        MessageHelper.BoxShow(ex.Message, Location, Size, this, "3",
                            "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                    }
                    bIFClose = true;
                    Close();
                    return;
                }
                // This is a plain string comparison, so "1.0" and "1.00" count as different; any
                // mismatch, older or newer, takes the update path.
                if (strCurrentVersion == strNewVersion)
                {
                    lab_TiShi.Text = "当前版本是最新版本，即将跳转到登录页面";
                    // Re-centres the auto-sized label after its text changes; for example, a form
                    // width of 500 and a label width of 300 give X = 100.
                    lab_TiShi.Location = new Point((Width - lab_TiShi.Width) / 2, lab_TiShi.Location.Y);
                    // DoEvents repaints the new label text before the method returns and the wait
                    // begins.
                    Application.DoEvents();
                    newtimer.Enabled = true;
                    bIFUpdate = false;
                    return;
                }
            }
            // Every file under clientpath is sent with its checksum, and the server's answer is
            // kept as strDownLoadInfo for UpdateVersion.
            List<CRCAttributes> list = new List<CRCAttributes>();
            GetAllDir(list, clientpath);
            P_CheckCRCAttr = new CheckCRCAttributes
            {
                CpuNumber = P_CheckVersionAttr.strCpuNumber,
                CRCList = new List<CRCAttributes>(list),
                strUserLogin = P_CheckVersionAttr.strUserLogin,
                strSoftNum = P_CheckVersionAttr.strSoftNum
            };
            content = JsonSerializer.DataContractJsonSerialize(P_CheckCRCAttr);
            try
            {
                text = proxy.CheckCRC(content);
                if (text.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(text.Substring("ERROR:".Length), Location, Size, this, "3",
                        "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                    bIFClose = true;
                    Close();
                    return;
                }
                strDownLoadInfo = text;
            }
            catch (Exception ex2)
            {
                MessageHelper.BoxShow(ex2.Message, Location, Size, this, "3",
                    "青岛市促进中小学生全面发展\"十个一\"项目管理平台", false);
                bIFClose = true;
                Close();
                return;
            }
            lab_TiShi.Text = "即将跳转到自动更新页面更新程序";
            bIFUpdate = true;
            Application.DoEvents();
            newtimer.Enabled = true;
        }

        /// <summary>
        /// Encrypts a fixed string with DES in the provider's default CBC mode with PKCS7 padding
        /// and returns the ciphertext as Base64. Both the key and the IV are the first eight UTF-8
        /// bytes of the fixed text, so that text needs at least eight characters or Substring
        /// throws.
        /// </summary>
        public static string strEncryptDES()
        {
            string toE = "Fenrotia";
            string text = "CHANGEME";
            byte[] key = Encoding.UTF8.GetBytes(text.Substring(0, 8));
            byte[] iv = Encoding.UTF8.GetBytes(text.Substring(0, 8));
            byte[] bytes = Encoding.UTF8.GetBytes(toE);
            DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(key, iv),
                CryptoStreamMode.Write);
            cryptoStream.Write(bytes, 0, bytes.Length);
            // FlushFinalBlock writes the padded last block; without it the buffer would lack the
            // final block.
            cryptoStream.FlushFinalBlock();
            return Convert.ToBase64String(memoryStream.ToArray());
        }

        private void CheckUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The dialog is shown only for a user-initiated close while bIFClose is false
            // (short-circuit keeps it from appearing otherwise); answering Cancel keeps the form
            // open.
            if (e.CloseReason != CloseReason.ApplicationExitCall && !bIFClose &&
                MessageHelper.BoxShow("确认取消检查更新？", Location,
                Size, this, "2", "青岛市促进中小学生全面发展\"十个一\"项目管理平台", true) == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void CheckUpdate_Shown(object sender, EventArgs e)
        {
            // If an earlier step has already set bIFClose, the form closes as soon as it appears;
            // otherwise bIFFirst lets timer1 start the version check.
            if (bIFClose)
            {
                Close();
                return;
            }
            bIFFirst = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void newtimer_Tick(object sender, EventArgs e)
        {
            if (bIFUpdate)
            {
                var updateVersion = new UpdateVersion();
                updateVersion.strCurrentVersion = strCurrentVersion;
                updateVersion.strDownLoadInfo = strDownLoadInfo;
                updateVersion.softversion = softversion;
                Hide();
                // newtimer is disabled before ShowDialog because the modal loop keeps processing
                // timer messages and would otherwise tick again; this form closes only after the
                // update dialog returns.
                newtimer.Enabled = false;
                updateVersion.ShowDialog();
                bIFClose = true;
                Close();
                return;
            }
            // EID is optional in Global.Items; when it is missing, only the fixed token is passed.
            string text = (!Global.Items.ContainsKey("EID")) ? "" : Global.Items["EID"].ToString();
            string text2 = "DALROLIO_TENONESYSTEM_DALROLIO";
            if (!StringExtensions.IsNullOrEmpty(text))
            {
                // With EID 42 the arguments become "DALROLIO_TENONESYSTEM_DALROLIO 42"; without
                // EID only the first token is passed.
                text2 = text2 + " " + text;
            }
            // The client runs with clientpath as its working directory, and this form then closes
            // without asking because bIFClose is set.
            new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = clientpath + "/Fenrotia.exe",
                    Arguments = text2,
                    WorkingDirectory = clientpath
                }
            }.Start();
            newtimer.Enabled = false;
            bIFClose = true;
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (bIFFirst)
            {
                // The flag is cleared before the call because CompareVersion pumps messages
                // through DoEvents and message boxes while timer1 is still ticking; clearing it
                // first prevents a second, re-entrant check.
                bIFFirst = false;
                CompareVersion();
            }
        }

        //返回指定文件夹下的所有文件和文件夹  递归算法
        private void GetAllDir(List<CRCAttributes> CRCList, string strBaseDir)
        {
            // Walks depth-first, listing a directory's files before those of its subdirectories;
            // every path must start with clientpath for the relative-name cut to work.
            string[] files = Directory.GetFiles(strBaseDir);
            foreach (string text in files)
            {
                // Resets each file's attributes to Normal, clearing read-only, hidden and similar
                // flags, before the file is read.
                File.SetAttributes(text, FileAttributes.Normal);
                // Path relative to clientpath without the leading separator, e.g.
                // C:\App\Fenrotia\bin\a.dll gives "bin\a.dll".
                string filename = text.Substring(clientpath.Length + 1, text.Length - clientpath.Length - 1);
                // X8 gives eight upper-case hex digits with leading zeros; for example, 0x1A2B
                // becomes "00001A2B".
                string text2 = $"{GetCRC32Str(text):X8}";
                CRCList.Add(new CRCAttributes
                {
                    FileName = filename,
                    CRC = text2
                });
            }
            string[] directories = Directory.GetDirectories(strBaseDir);
            foreach (string path in directories)
            {
                new DirectoryInfo(path);
                GetAllDir(CRCList, path);
            }
        }

        //初始化CRC表
        private void GetCRC32Table()
        {
            // Each entry i is the byte i processed eight times: shift right one bit, and XOR in
            // the constant whenever the bit shifted out was 1. Entry 0 stays 0.
            Crc32Table = new ulong[256];
            for (int i = 0; i < 256; i++)
            {
                ulong num = (uint)i;
                for (int j = 8; j > 0; j--)
                {
                    if ((num & 1uL) == 1uL)
                    {
                        num = ((num >> 1) ^ 3988292384uL);
                    }
                    else
                    {
                        num >>= 1;
                    }
                }
                Crc32Table[i] = num;
            }
        }

        //CRC较验程序
        private ulong GetCRC32Str(string FilePath)
        {
            // The table is rebuilt on every call, which means once per file during GetAllDir.
            GetCRC32Table();
            new FileInfo(FilePath);
            // The register starts with all 32 bits set. Each byte selects a table entry by XOR
            // with the register's low byte, and the final XOR inverts the result. For an empty
            // file, 0xFFFFFFFF ^ 0xFFFFFFFF = 0, shown as "00000000".
            ulong num = 4294967295uL;
            // The whole file is read into memory at once.
            byte[] array = File.ReadAllBytes(FilePath);
            foreach (byte b in array)
            {
                num = ((num >> 8) ^ Crc32Table[num & 255 ^ b]);
            }
            return num ^= 4294967295uL;
        }

        private void lab_TiShi_TextChanged(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The close picture goes through FormClosing with bIFClose false, so the user is asked
            // to confirm.
            Close();
        }

        private void CheckUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // callback and channelFactory are set only by StartDoWork; if it never ran, this
                // call fails and the catch swallows the error along with any channel close
                // failure.
                this.callback.Close();
                this.channelFactory.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wires up Load, Shown, FormClosing, FormClosed and timer1's Tick. timer1 belongs to
        /// components and is released by Dispose, but newtimer, newtimer2 and newtimer3 are not
        /// added to components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckUpdate));
            this.lab_TiShi = new Label();
            this.timer1 = new Timer(this.components);
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.lab_zhichi = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_TiShi
            // 
            this.lab_TiShi.AutoSize = true;
            this.lab_TiShi.BackColor = Color.Transparent;
            this.lab_TiShi.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lab_TiShi.Location = new Point(116, 245);
            this.lab_TiShi.Name = "lab_TiShi";
            this.lab_TiShi.Size = new Size(256, 16);
            this.lab_TiShi.TabIndex = 14;
            this.lab_TiShi.Text = "正在检查是否需要更新,请耐心等待";
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(320, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "检查更新 - 青岛市“十个一”项目管理系统";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Resources._1登录界面_关闭_原;
            this.pictureBox1.Location = new Point(469, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 20);
            this.pictureBox1.TabIndex = 42;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(250, 250, 250);
            this.label2.Image = Resources.更新进度转圈;
            this.label2.Location = new Point(196, 137);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 52);
            this.label2.TabIndex = 43;
            // 
            // lab_zhichi
            // 
            this.lab_zhichi.AutoSize = true;
            this.lab_zhichi.BackColor = Color.Transparent;
            this.lab_zhichi.Font = new Font("黑体", 10F);
            this.lab_zhichi.Location = new Point(129, 281);
            this.lab_zhichi.Name = "lab_zhichi";
            this.lab_zhichi.Size = new Size(77, 14);
            this.lab_zhichi.TabIndex = 300;
            this.lab_zhichi.Text = "技术支持：";
            this.lab_zhichi.Visible = false;
            // 
            // CheckUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.更新界面背景;
            this.ClientSize = new Size(500, 310);
            this.Controls.Add(this.lab_zhichi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_TiShi);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "十个一系统";
            this.FormClosing += new FormClosingEventHandler(this.CheckUpdate_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.CheckUpdate_FormClosed);
            this.Load += new EventHandler(this.CheckUpdate_Load);
            this.Shown += new EventHandler(this.CheckUpdate_Shown);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
