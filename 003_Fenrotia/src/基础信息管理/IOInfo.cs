/*
 * A borderless dialog that collects a file or folder path for an import or export action and hands
 * it back to its caller. The caller sets title before showing it. The Load handler copies title
 * into lab_title, and that label text then decides which picker the browse button opens and how
 * the confirm picture box builds FilePath. Confirm closes with OK and cancel closes with Cancel.
 * Both picture boxes act as buttons and swap their background images on hover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    public partial class IOInfo : Form
    {
        /// <summary>
        /// Must be set before the form loads, because IOInfo_Load copies it into lab_title, which
        /// every later handler checks.
        /// </summary>
        public string title = string.Empty;
        /// <summary>
        /// Read by the caller after an OK result; for "按项目导出" it has the form "是|path" or "否|path".
        /// </summary>
        public string FilePath = string.Empty;
        public IOInfo()
        {
            InitializeComponent();
        }

        private void btn_liulan_Click(object sender, EventArgs e)
        {
            // "导入机构信息" and "批量导入课程" pick Excel files; any other title, including an empty one,
            // picks a folder.
            switch (lab_title.Text)
            {
                case "导入机构信息":
                    openFile.Multiselect    = true;
                    openFile.Title          = "请选择文件";
                    openFile.Filter         = "Excel文档(*.xls/*.xlsx)|*.xls;*.xlsx";
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        // Multiselect is on, but FileName holds only the first selected file, so
                        // only that one is kept.
                        text_Path.Text      = openFile.FileName;
                    }
                    break;
                case "批量导入课程":
                    openFile.Multiselect    = true;
                    openFile.Title          = "请选择文件";
                    openFile.Filter         = "Excel文档(*.xls/*.xlsx)|*.xls;*.xlsx";
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        text_Path.Text      = openFile.FileName;
                    }
                    break;
                default:
                    // A cancelled dialog leaves text_Path unchanged, so the previous path
                    // survives.
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        text_Path.Text      = folderBrowser.SelectedPath;
                    }
                    break;
            }
            // FilePath is copied from the text box only here, so text typed by hand without
            // browsing is not returned.
            FilePath                        = text_Path.Text;
        }

        private void IOInfo_Load(object sender, EventArgs e)
        {
            InitImage();
            // The checkbox ends up visible only for "按项目导出"; the hint reads "请选择文件" for the two
            // import titles and "请选择路径" otherwise.
            if (title == "导入机构信息" || title == "批量导入课程")
            {
                lab_tishi.Text              = "请选择文件";
                check_IFOutput.Visible      = false;
            }
            else
            {
                lab_tishi.Text              = "请选择路径";
                check_IFOutput.Visible      = false;
            }

            if (title == "按项目导出")
            {
                lab_tishi.Text              = "请选择路径";
                check_IFOutput.Visible      = false;
            }

            if (title == "按项目导出")
            {
                check_IFOutput.Visible      = true;
            }
            // Set last, after the hint and checkbox are configured from the same title.
            lab_title.Text                  = title;
        }
        /// <summary>
        /// Uses stretched layout so each image fills the box whatever its pixel size.
        /// </summary>
        private void InitImage()
        {
            panel1.BackgroundImageLayout    = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quxiao.BackgroundImageLayout = ImageLayout.Stretch;

            panel1.BackgroundImage          = ImageHelper.GetImage("横条", "png");
            pic_daoru.BackgroundImage       = ImageHelper.GetImage("确定-原", "png");
            pic_quxiao.BackgroundImage      = ImageHelper.GetImage("取消-原", "png");
        }

        private void pic_daoru_Click(object sender, EventArgs e)
        {
            if (lab_title.Text == "下载学生记录")
            {
                // Only this title demands a path; every other title closes with OK even when the
                // path is empty.
                if (text_Path.Text.IsNullOrEmpty())
                {
                    MessageHelper.BoxShow("下载学生记录|2", "请点击\"浏览\"按钮选择路径", this.Location, this.Size, this, false);
                    return;
                }
            }
            if (lab_title.Text == "按项目导出")
            {
                string Attachment = string.Empty;

                if (check_IFOutput.Checked)
                    Attachment = "是";
                else
                    Attachment = "否";

                // For example, with the box ticked and FilePath "out", the result is "是|out"; the
                // caller must split on '|'.
                FilePath       = Attachment + "|" + FilePath;
            }
            // Setting DialogResult before Close is what ShowDialog returns to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pic_quxiao_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pic_daoru_MouseMove(object sender, MouseEventArgs e)
        {
            var button                      = sender as PictureBox;
            // One handler serves both picture boxes, so it dispatches on the control Name; any
            // other sender is ignored.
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
            var button                      = sender as PictureBox;
            // Restores the images that InitImage sets, undoing the hover swap.
            switch (button.Name)
            {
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
