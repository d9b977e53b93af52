/*
 * A borderless dialog that collects an export folder or an Excel file path, plus an attachment
 * flag, and then closes with OK or Cancel so the caller can read the public fields. The caller
 * sets title before showing the form. Load copies title into lab_title, and the browse and confirm
 * handlers branch on that label text. IFShowDownload controls whether the attachment checkbox
 * appears. IFShow runs in the constructor and again on Shown, so a value set after construction
 * still takes effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia.学生评价
{
    public partial class StuResultDownload : Form
    {
        public StuResultDownload()
        {
            InitializeComponent();
            // Field initializers have already run here, so IFShowDownload is still "是" and the
            // checkbox is shown at this point.
            IFShow();
        }
        public string title = string.Empty;
        public string FilePath = string.Empty;
        /// <summary>
        /// Results and options are passed as the strings "是" or "否", not as booleans.
        /// </summary>
        public string IFDownloadFile = "否";
        public string IFShowDownload = "是";
        private bool IFChecked = false;
        private void btn_liulan_Click(object sender, EventArgs e)
        {
            switch (lab_title.Text)
            {
                // The folder browser opens only when the title is exactly "导出"; every other title
                // gets the Excel file picker.
                case "导出":
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        this.text_Path.Text = folderBrowser.SelectedPath;
                        this.FilePath = text_Path.Text.Trim();
                    }
                    break;
                default:
                    // Multiselect is on, but only FileName, the first selected file, is kept.
                    openFile.Multiselect = true;
                    openFile.Title = "请选择路径";
                    openFile.Filter = "Excel文档(*.xls/*.xlsx)|*.xls;*.xlsx";
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        this.text_Path.Text = openFile.FileName;
                        this.FilePath = text_Path.Text.Trim();
                    }
                    break;
            }
            // This runs after either branch, so FilePath follows the text box even when the dialog
            // was cancelled or the path was typed by hand.
            this.FilePath = this.text_Path.Text;
        }

        private void IOInfo_Load(object sender, EventArgs e)
        {
            InitImage();
            // Only this exact title changes the prompt to ask for a file.
            if (this.title == "导入机构信息")
            {
                this.lab_tishi.Text = "请选择文件";
            }
            else
            {
                this.lab_tishi.Text = "请选择路径";
            }
            // lab_title drives both the browse branch and the empty-path check, so title must be
            // set before Load runs.
            this.lab_title.Text = this.title;

        }
        private void InitImage()
        {
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quxiao.BackgroundImageLayout = ImageLayout.Stretch;

            panel1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pic_daoru.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
            pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-原", "png");

        }
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            // Other titles skip this check and close with OK even when no path was chosen.
            if (lab_title.Text == "导出")//如果是导出则判断路径是否为空
            {
                if (text_Path.Text.IsNullOrEmpty())
                {
                    MessageHelper.BoxShow("导出|2", "请点击\"浏览\"按钮选择路径", this.Location, this.Size, this, false);
                    return;
                }
                this.FilePath = text_Path.Text.Trim();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
        private void pic_quxiao_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Both picture buttons share this handler, and the sender's Name picks the image, so
        /// renaming a control stops its hover effect.
        /// </summary>
        private void pic_daoru_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
                    break;
                case "pic_quxiao":
                    pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
                    break;
            }
        }

        private void pic_daoru_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
                    break;
                case "pic_quxiao":
                    pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
                    break;
            }
        }

        /// <summary>
        /// Each click flips IFChecked, and IFDownloadFile and the checkbox image follow it.
        /// </summary>
        private void cb_File_Click(object sender, EventArgs e)
        {
            if (!IFChecked)
            {
                this.cb_File.Image = Fenrotia.Properties.Resources.复选框_选中;
                IFChecked = true;
                this.IFDownloadFile = "是";
            }
            else
            {
                this.cb_File.Image = Fenrotia.Properties.Resources.复选框;
                IFChecked = false;
                this.IFDownloadFile = "否";
            }
        }
        public void IFShow()
        {
            if (this.IFShowDownload == "否")
            {
                this.cb_File.Visible = false;
                this.label1.Visible = false;
            }
            else
            {
                this.cb_File.Visible = true;
                this.label1.Visible = true;
            }
        }

        private void StuResultDownload_Shown(object sender, EventArgs e)
        {
            IFShow();

        }

    }
}
