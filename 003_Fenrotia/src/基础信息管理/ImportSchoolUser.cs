/*
 * A borderless dialog lets the user pick one Excel file and returns its path to the caller. Browse
 * copies the file dialog's choice into the text box. Confirm checks the trimmed text, then sets
 * FilePath, sets DialogResult to OK and closes. FilePath is written only when every check passes,
 * so a cancelled dialog leaves it unchanged. Both image buttons share one pair of hover handlers
 * that swap their background images.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 导入学校管理员：选择要导入的Excel文件。
    /// 确定时FilePath为所选文件的完整路径，DialogResult为OK。
    /// </summary>
    public partial class ImportSchoolUser : Form
    {
        /// <summary>
        /// 返回给调用方的文件路径
        /// </summary>
        public string FilePath = string.Empty;

        public ImportSchoolUser()
        {
            InitializeComponent();
        }

        private void ImportSchoolUser_Load(object sender, EventArgs e)
        {
            InitImage();
        }

        private void InitImage()
        {
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quxiao.BackgroundImageLayout = ImageLayout.Stretch;

            // The designer assigns no images, so all three are loaded here when the form loads.
            panel1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pic_daoru.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 浏览：选择Excel文件
        /// </summary>
        private void btn_liulan_Click(object sender, EventArgs e)
        {
            openFile.Multiselect = false;
            // Clearing FileName keeps the dialog from preselecting the previous choice.
            openFile.FileName = string.Empty;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                text_Path.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// 确定：检查文件后返回
        /// </summary>
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            // The user can also type a path, so even a dialog-chosen path is checked again here.
            string strPath = text_Path.Text.Trim();
            if (strPath.IsNullOrEmpty())
            {
                ShowTiShi("请点击\"浏览\"按钮选择文件");
                return;
            }
            if (!File.Exists(strPath))
            {
                ShowTiShi("选择的文件不存在");
                return;
            }
            // Lowercasing lets ".XLSX" pass. A name with no extension yields an empty string and
            // is rejected.
            string strExtension = Path.GetExtension(strPath).ToLower();
            if (strExtension != ".xls" && strExtension != ".xlsx")
            {
                ShowTiShi("请选择Excel文件(*.xls/*.xlsx)");
                return;
            }

            // FilePath is set before DialogResult, so a caller that sees OK can read the path.
            FilePath = strPath;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pic_quxiao_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ShowTiShi(string content)
        {
            MessageHelper.BoxShow(lab_title.Text + "|2", content, this.Location, this.Size, this, false);
        }

        private void pic_daoru_MouseMove(object sender, MouseEventArgs e)
        {
            var button = sender as PictureBox;
            // The designer wires both picture boxes to this handler, so the control's Name picks
            // which image to swap. Any other name does nothing.
            switch (button.Name)
            {
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
                    break;
                case "pic_quxiao":
                    pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
                    break;
            }
        }

        private void pic_daoru_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as PictureBox;
            switch (button.Name)
            {
                // Restores the image that InitImage set at load.
                case "pic_daoru":
                    pic_daoru.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
                    break;
                case "pic_quxiao":
                    pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
                    break;
            }
        }
    }
}
