/*
 * Lets the user pick a folder for a tutorial document and hands back that folder and the document
 * name, joined by '#', in FilePath; the download itself is left to the caller. The caller sets
 * style before showing the form. Load turns style into the file name and shows it in a label.
 * Browse only fills the text box, so a typed path gets the same checks as a browsed one. Confirm
 * validates the folder, builds FilePath and closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 使用教程下载：选择保存路径。
    /// 确定时 FilePath 为“保存文件夹#文件名”，返回 DialogResult.OK；取消返回 DialogResult.Cancel。
    /// </summary>
    public partial class DownloadForToturial : Form
    {
        #region 属性
        /// <summary>
        /// Check code for GetClentInfo; only this value runs the path checks, and any other code
        /// passes validation.
        /// </summary>
        private const int UI_CODE_XIAZAI = 5;

        /// <summary>
        /// 调用界面（TutorialForUser：学生使用教程）
        /// </summary>
        public string style = string.Empty;

        /// <summary>
        /// 回传：保存文件夹#文件名
        /// </summary>
        public string FilePath = string.Empty;

        //要下载的教程文件名
        private string strFileName = string.Empty;
        #endregion

        #region 构造
        public DownloadForToturial()
        {
            InitializeComponent();
        }
        #endregion

        //页面显示加载
        private void DownloadForToturial_Load(object sender, EventArgs e)
        {
            try
            {
                InitImage();
                //根据调用界面确定教程文件
                switch (style)
                {
                    // Only the exact string "TutorialForUser" selects the student document; an
                    // empty or unknown style falls to the general one.
                    case "TutorialForUser":
                        strFileName = "学生使用教程.docx";
                        break;
                    default:
                        strFileName = "使用教程.docx";
                        break;
                }
                lab_FileName.Text = "文件名：" + strFileName;
            }
            catch (Exception)
            {
            }
        }

        //初始化图片
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
        }

        #region 校验
        /// <summary>
        /// nCode 5 下载 校验下载路径
        /// </summary>
        /// <returns>错误信息，校验通过返回null</returns>
        private string GetClentInfo(int nCode)
        {
            // Both checks use the trimmed text: "   " gives the empty-path message, and a folder
            // that does not exist at click time gives the missing-path message.
            if (nCode == UI_CODE_XIAZAI)
            {
                if (txt_Path_XiaZai.Text.Trim().Length == 0)
                {
                    return "请选择下载路径";
                }
                if (!Directory.Exists(txt_Path_XiaZai.Text.Trim()))
                {
                    return "下载路径不存在";
                }
            }
            // Null means every check passed; callers test for null, not for an empty string.
            return null;
        }
        #endregion

        //浏览
        private void btn_Select_XiaZai_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog_XiaZai.ShowDialog() == DialogResult.OK)
            {
                txt_Path_XiaZai.Text = folderBrowserDialog_XiaZai.SelectedPath;
            }
        }

        //下载
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                string sInfo = GetClentInfo(UI_CODE_XIAZAI);
                if (sInfo != null)
                {
                    // The message is shown and the form stays open, so the user can correct the
                    // path and try again.
                    MessageHelper.BoxShow("下载使用教程|3", "下载失败\r\n" + sInfo, this.Location, this.Size, this, false);
                    return;
                }
                // For example, folder "D:\Docs" with the default style gives "D:\Docs#使用教程.docx";
                // a trailing separator in the text is kept as typed.
                FilePath = txt_Path_XiaZai.Text.Trim() + "#" + strFileName;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {
                // Any exception while validating or closing shows a generic failure, and the form
                // stays open.
                MessageHelper.BoxShow("下载使用教程|3", "下载失败", this.Location, this.Size, this, false);
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel does not touch FilePath, so it stays empty unless a confirm has already set
            // it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
