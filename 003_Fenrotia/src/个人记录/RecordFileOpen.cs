/*
 * Shows an attachment given by path in a borderless form. Once the form is shown, it checks the
 * path: empty, an "ERROR:" message, or a missing local file each show a message in lab_Info.
 * Otherwise it loads a picture into pic_Show when Style is "图片", or passes the path to
 * Process.Start and closes. The close button and Escape both close the form with DialogResult.OK.
 * FormClosed disposes the displayed image.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Fenrotia.个人记录
{
    /// <summary>
    /// 打开记录附件（由 TransparentForm 的 "图片" 打开）。path 为附件的本地路径（或 http 地址），
    /// Style 为 "图片" 时在窗口中显示图片；其余（Word 文档等）和附件控件一样交给系统关联的程序打开。
    /// </summary>
    public partial class RecordFileOpen : Form
    {
        /// <summary>
        /// 附件路径
        /// </summary>
        public string path = string.Empty;
        /// <summary>
        /// 附件类型：图片、文档
        /// </summary>
        public string Style = string.Empty;

        public RecordFileOpen()
        {
            InitializeComponent();
        }

        private void RecordFileOpen_Load(object sender, EventArgs e)
        {
            // If the close icon cannot be loaded, the button shows the text "×" so it can still be
            // found.
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            if (btn_Close.BackgroundImage == null)
            {
                btn_Close.Text = "×";
            }
            lab_Title.Text = Style == "图片" ? "图片查看" : "附件查看";
        }

        private void RecordFileOpen_Shown(object sender, EventArgs e)
        {
            // The work is done in Shown rather than Load, so the form is already visible with its
            // "正在打开附件" text while the file opens.
            string strPath = path == null ? "" : path.Trim();
            if (strPath.IsNullOrEmpty())
            {
                ShowError("附件路径为空");
                return;
            }
            if (strPath.StartsWith("ERROR:"))
            {
                // A path starting with "ERROR:" carries a message to display, and everything after
                // the prefix is shown as is.
                ShowError(strPath.Substring("ERROR:".Length));
                return;
            }
            // Only local paths are checked for existence. http and https addresses, matched
            // case-insensitively, are downloaded or opened directly.
            bool IFUrl = strPath.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strPath.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
            if (!IFUrl && !File.Exists(strPath))
            {
                ShowError("附件不存在");
                return;
            }

            if (Style == "图片")
            {
                ShowPicture(strPath, IFUrl);
            }
            else
            {
                // 文档与附件控件一样，交给系统中关联的程序打开
                try
                {
                    // Process.Start with a file path or address opens it with the program
                    // registered for it. The form closes only on success. On failure it stays open
                    // with an error message.
                    Process.Start(strPath);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception)
                {
                    ShowError("没有可以打开该附件的程序");
                }
            }
        }

        /// <summary>
        /// 显示图片。文件先读入内存，不占用本地文件
        /// </summary>
        private void ShowPicture(string strPath, bool IFUrl)
        {
            try
            {
                byte[] bytes;
                if (IFUrl)
                {
                    using (WebClient webClient = new WebClient())
                    {
                        bytes = webClient.DownloadData(strPath);
                    }
                }
                else
                {
                    bytes = File.ReadAllBytes(strPath);
                }
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image image = Image.FromStream(ms))
                {
                    // The image is copied into a new Bitmap, so both the stream and the decoded
                    // image can be disposed here without breaking the displayed picture.
                    pic_Show.Image = new Bitmap(image);
                }
                lab_Info.Visible = false;
                pic_Show.Visible = true;
            }
            catch (Exception)
            {
                ShowError("图片打开失败");
            }
        }

        private void ShowError(string errorInfo)
        {
            pic_Show.Visible = false;
            lab_Info.Visible = true;
            lab_Info.Text = errorInfo;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void RecordFileOpen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void RecordFileOpen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (pic_Show.Image != null)
            {
                // The bitmap created in ShowPicture is released when the form closes.
                pic_Show.Image.Dispose();
                pic_Show.Image = null;
            }
        }
    }
}
