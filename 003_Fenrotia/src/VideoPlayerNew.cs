/*
 * Opens one attachment. The form resolves path into a source it can open: an http address, an
 * existing local file, or a file-server ID that is downloaded into a per-user folder under the
 * startup directory. A JPG is then read into memory and drawn in pic_Show; any other type goes to
 * an ffplay child process, or to the system default program if that cannot start. The caller must
 * set path and Type before the form loads, because Load picks the title and the visible panel from
 * Type, and Shown resolves the source. The single player field is killed and cleared before each
 * Play, on Stop and on close, and every failure ends in ShowError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AlneDor;

namespace Fenrotia
{
    /// <summary>
    /// 附件播放窗口（由附件控件经 MessageHelper.VideoPlay 打开）。
    /// path 为附件的本地路径、http 地址或文件服务器路径（附件的 FileServerPath）；Type 为 "JPG"、"MP3" 或 "MP4"。
    /// 图片在窗口中显示；音频、视频用系统的播放器 ffplay 播放（启动目录下的 ffplay.exe，
    /// 没有时用 PATH 中的 ffplay），没有 ffplay 时交给系统默认程序打开。
    /// </summary>
    public partial class VideoPlayerNew : Form
    {
        /// <summary>
        /// 附件路径
        /// </summary>
        public string path = string.Empty;
        /// <summary>
        /// 附件类型：JPG、MP3、MP4
        /// </summary>
        public string Type = string.Empty;

        /// <summary>
        /// 本窗口启动的播放进程
        /// </summary>
        private Process player = null;
        /// <summary>
        /// 实际播放的文件（本地路径或 http 地址）
        /// </summary>
        private string playSource = string.Empty;
        /// <summary>
        /// Read once when the form object is built. It names the download subfolder, and an empty
        /// value falls back to the 附件 folder.
        /// </summary>
        private string userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";

        public VideoPlayerNew()
        {
            InitializeComponent();
        }

        private void VideoPlayerNew_Load(object sender, EventArgs e)
        {
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            if (btn_Close.BackgroundImage == null)
            {
                btn_Close.Text = "×";
            }
            // Type is compared by upper-casing it, and null counts as empty. Anything other than
            // JPG or MP3, including empty, is treated as video, the same rule GetExtension uses.
            string type = Type == null ? "" : Type.ToUpper();
            if (type == "JPG")
            {
                lab_Title.Text = "图片查看";
            }
            else if (type == "MP3")
            {
                lab_Title.Text = "音频播放";
            }
            else
            {
                lab_Title.Text = "视频播放";
            }
            // Exactly one of the picture box and the player panel is shown here; ShowError can
            // later force the panel back on.
            pic_Show.Visible = type == "JPG";
            pnl_Player.Visible = type != "JPG";
        }

        private void VideoPlayerNew_Shown(object sender, EventArgs e)
        {
            string errorInfo = string.Empty;
            // This runs in Shown, after the form is displayed, so a file-server download happens
            // with the window already visible. An empty result always comes with errorInfo set.
            playSource = GetSource(out errorInfo);
            if (playSource.IsNullOrEmpty())
            {
                ShowError(errorInfo);
                return;
            }
            if (Type != null && Type.ToUpper() == "JPG")
            {
                ShowPicture(playSource);
            }
            else
            {
                // The label must be set before Play, which reuses its text as the ffplay window
                // title.
                lab_FileName.Text = GetShowName(playSource);
                Play();
            }
        }

        #region 附件路径
        /// <summary>
        /// 取可以打开的附件：本地文件或 http 地址。文件服务器路径先下载到本地
        /// </summary>
        private string GetSource(out string errorInfo)
        {
            errorInfo = string.Empty;
            // The checks run in a fixed order: empty, ERROR: with its own message, any other ERROR
            // prefix, http(s), existing file, then a missing path. Only a bare token with no \, /
            // or : reaches the file server.
            string strPath = path == null ? "" : path.Trim();
            if (strPath.IsNullOrEmpty())
            {
                errorInfo = "附件路径为空";
                return "";
            }
            // For example, "ERROR:timeout" gives errorInfo "timeout", while "ERROR404" falls
            // through to the generic message below.
            if (strPath.StartsWith("ERROR:"))
            {
                errorInfo = strPath.Substring("ERROR:".Length);
                return "";
            }
            // This must follow the ERROR: test, since every ERROR: string also starts with ERROR.
            if (strPath.StartsWith("ERROR"))
            {
                errorInfo = "附件获取失败";
                return "";
            }
            if (strPath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strPath.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return strPath;
            }
            if (File.Exists(strPath))
            {
                return strPath;
            }
            // A string containing a separator or a drive colon is taken as a local path that does
            // not exist, so it is not sent to the file server.
            if (strPath.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
            {
                errorInfo = "附件不存在";
                return "";
            }
            // 其余的是文件服务器上的文件ID，下载到本地后播放
            return DownloadFromFileServer(strPath, out errorInfo);
        }

        /// <summary>
        /// 从文件服务器下载附件到“启动目录\用户名\”下
        /// </summary>
        private string DownloadFromFileServer(string fileId, out string errorInfo)
        {
            errorInfo = string.Empty;
            // 本地路径还要交给播放器（本机程序），按本系统的路径分隔符拼接
            string folder = Path.Combine(Application.StartupPath, userlogin.IsNullOrEmpty() ? "附件" : userlogin);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // The ID becomes the cache file name: each invalid file-name character and each comma
            // turns into '_', and the extension comes from Type. For example, ID "a,b" with Type
            // MP3 maps to folder\a_b.mp3.
            string safeName = fileId;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                safeName = safeName.Replace(c, '_');
            }
            safeName = safeName.Replace(',', '_');
            string localPath = Path.Combine(folder, safeName + GetExtension());
            // An existing cached file is returned without contacting the server, so opening the
            // same ID and type again skips the download.
            if (File.Exists(localPath))
            {
                return localPath;
            }

            // FileName carries the server ID and FileLocalPath the target. The checks below read
            // file.ErrorInfo and the target file after p.Start returns.
            FileViewModel file = new FileViewModel();
            file.FileName = fileId;//文件服务器路径
            file.FileLocalPath = localPath;//文件本地全路径
            FileUpAndDown frmFileUpAndDown = new FileUpAndDown();
            try
            {
                ProcessOperator p = new ProcessOperator();
                p.MessageInfo = "正在下载附件";
                p.BackgroundWork = frmFileUpAndDown.FuJianDownloadEvent2;
                p.Start(file);
            }
            finally
            {
                // The helper form is disposed even when the download throws; the exception still
                // leaves GetSource.
                frmFileUpAndDown.Dispose();
            }

            if (file.ErrorInfo != null && file.ErrorInfo.Contains("ERROR:"))
            {
                // A partial file is removed so that the cache check above does not reuse it next
                // time.
                if (File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
                errorInfo = "附件下载失败";
                return "";
            }
            // Even without an error message, a target file that is missing counts as a failure.
            if (!File.Exists(localPath))
            {
                errorInfo = "附件下载失败";
                return "";
            }
            return localPath;
        }

        private string GetExtension()
        {
            string type = Type == null ? "" : Type.ToUpper();
            if (type == "JPG")
            {
                return ".jpg";
            }
            if (type == "MP3")
            {
                return ".mp3";
            }
            return ".mp4";
        }

        /// <summary>
        /// 显示用的文件名（路径中最后一个“\”或“/”之后的部分）
        /// </summary>
        private static string GetShowName(string source)
        {
            string name = source;
            if (name.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                int query = name.IndexOf('?');
                if (query >= 0)
                {
                    name = name.Substring(0, query);
                }
                name = Uri.UnescapeDataString(name);
            }
            int index = name.LastIndexOfAny(new char[] { '\\', '/' });
            // With no separator the whole string is returned, which is how a bare file-server ID
            // is shown in ShowError.
            return index >= 0 ? name.Substring(index + 1) : name;
        }
        #endregion

        #region 图片
        /// <summary>
        /// 显示图片。文件先读入内存，不占用本地文件
        /// </summary>
        private void ShowPicture(string source)
        {
            try
            {
                byte[] bytes;
                if (source.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    using (WebClient webClient = new WebClient())
                    {
                        bytes = webClient.DownloadData(source);
                    }
                }
                else
                {
                    bytes = File.ReadAllBytes(source);
                }
                // Image.FromStream needs its stream open for the life of the image. Keeping a
                // Bitmap copy lets both the stream and the decoded image be disposed here.
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image image = Image.FromStream(ms))
                {
                    pic_Show.Image = new Bitmap(image);
                }
            }
            catch (Exception)
            {
                // Any read, download or decode failure, including a file that is not an image,
                // gives this one message.
                ShowError("图片打开失败");
            }
        }
        #endregion

        #region 播放
        /// <summary>
        /// 播放器程序：启动目录下的 ffplay.exe / ffplay，否则为 PATH 中的 ffplay
        /// </summary>
        private static string GetPlayerPath()
        {
            // Only the startup folder is checked on disk. The bare "ffplay" relies on process
            // start searching PATH, and if it is not there the start throws Win32Exception, which
            // Play catches.
            string[] paths = new string[] { Application.StartupPath + "\\ffplay.exe", Application.StartupPath + "\\ffplay" };
            foreach (string p in paths)
            {
                if (File.Exists(p))
                {
                    return p;
                }
            }
            return "ffplay";
        }

        private void Play()
        {
            // An earlier player from this form is killed first, so replaying never leaves two
            // processes running.
            StopPlayer();
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = GetPlayerPath();
                // Quotes in the title become apostrophes and quotes in the source are
                // backslash-escaped, so each stays one quoted argument. Audio adds -showmode 1,
                // for example: -autoexit -nostats -loglevel error -window_title "a.mp3" -showmode
                // 1 "C:\x\a.mp3".
                string title = lab_FileName.Text.Replace("\"", "'");
                string source = playSource.Replace("\"", "\\\"");
                startInfo.Arguments = "-autoexit -nostats -loglevel error -window_title \"" + title + "\" " + (Type != null && Type.ToUpper() == "MP3" ? "-showmode 1 " : "") + "\"" + source + "\"";
                // Without the shell, the executable starts directly with these arguments, and a
                // missing program throws Win32Exception instead of opening something else.
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                player = new Process();
                player.StartInfo = startInfo;
                // Exited only fires if EnableRaisingEvents is set before Start. The event is not
                // raised on the UI thread, which is why Player_Exited marshals through
                // BeginInvoke.
                player.EnableRaisingEvents = true;
                player.Exited += Player_Exited;
                player.Start();
                lab_State.Text = "正在播放，关闭播放窗口或点击“停止播放”结束";
                btn_Stop.Enabled = true;
            }
            catch (Win32Exception)
            {
                // 没有 ffplay：交给系统默认程序打开
                player = null;
                try
                {
                    // This fallback passes the source itself to the shell, so the registered
                    // program opens it. No process is kept, so Stop stays disabled.
                    Process.Start(playSource);
                    lab_State.Text = "已用系统默认程序打开";
                    btn_Stop.Enabled = false;
                }
                catch (Exception)
                {
                    ShowError("没有可用的播放器，无法播放");
                }
            }
            catch (Exception ex)
            {
                player = null;
                ShowError("播放失败：" + ex.Message);
            }
        }

        private void Player_Exited(object sender, EventArgs e)
        {
            // The process can exit after the form is closed; BeginInvoke would then throw, so the
            // update is skipped. The empty catch covers a handle destroyed between the check and
            // the call.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            try
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    lab_State.Text = "播放结束";
                    btn_Stop.Enabled = false;
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 结束本窗口启动的播放进程
        /// </summary>
        private void StopPlayer()
        {
            if (player == null)
            {
                return;
            }
            try
            {
                // The handler is detached first so that a kill does not post 播放结束 over the
                // caller's own status text. Errors from an exited or disposed process are ignored,
                // and the field is still cleared.
                player.Exited -= Player_Exited;
                if (!player.HasExited)
                {
                    player.Kill();
                }
                player.Dispose();
            }
            catch (Exception)
            {
            }
            player = null;
        }

        private void btn_Play_Click(object sender, EventArgs e)
        {
            // There is nothing to replay when resolution failed; ShowError also hides this button.
            if (playSource.IsNullOrEmpty())
            {
                return;
            }
            Play();
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            StopPlayer();
            lab_State.Text = "已停止";
            btn_Stop.Enabled = false;
        }
        #endregion

        private void ShowError(string errorInfo)
        {
            pic_Show.Visible = false;
            pnl_Player.Visible = true;
            btn_Play.Visible = false;
            btn_Stop.Visible = false;
            // The raw path is used instead of playSource, because playSource is empty on
            // resolution failures; ERROR strings show no name.
            lab_FileName.Text = (path == null || path.StartsWith("ERROR")) ? "" : GetShowName(path);
            lab_State.ForeColor = Color.Red;
            lab_State.Text = errorInfo;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void VideoPlayerNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void VideoPlayerNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing, by button, Escape or otherwise, stops the player and releases the Bitmap
            // made in ShowPicture.
            StopPlayer();
            if (pic_Show.Image != null)
            {
                pic_Show.Image.Dispose();
                pic_Show.Image = null;
            }
        }
    }
}
