/*
 * Lets the user pick an Excel file and a user type, then returns them to the caller as one string.
 * The OK handler checks the trimmed path in a fixed order, and the first failure shows a message
 * while the dialog stays open. On success it sets FilePath to "path#type", sets DialogResult to OK
 * and closes. The two picture-box buttons swap between their "-原" and "悬停点击" images on mouse move
 * and leave.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 导入用户信息（学校管理员导入学生、教师、家长）：选择用户类型和要导入的Excel文件。
    /// 确定时FilePath为"文件路径#用户类型"（用户类型为"学生"、"教师"或"家长"，与用户管理的角色名称一致），
    /// DialogResult为OK。
    /// </summary>
    public partial class ImportUser : Form
    {
        /// <summary>
        /// 返回给调用方的"文件路径#用户类型"
        /// </summary>
        public string FilePath = string.Empty;

        public ImportUser()
        {
            InitializeComponent();
        }

        private void ImportUser_Load(object sender, EventArgs e)
        {
            InitImage();
        }

        private void InitImage()
        {
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quxiao.BackgroundImageLayout = ImageLayout.Stretch;

            // The image keys set here are the same ones the MouseLeave handler restores, so
            // renaming one means renaming both.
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
            // Clearing FileName stops the dialog from opening with the previous choice already
            // filled in.
            openFile.FileName = string.Empty;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result replaces the text, so cancelling the browse keeps whatever
                // path was there before.
                text_Path.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// 确定：检查文件后返回
        /// </summary>
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            // The checks run in order: empty, missing file, '#', wrong extension. For example, a
            // blank box stops at the first check, and the file system is never queried.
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
            // 返回值以'#'分隔路径和用户类型
            if (strPath.Contains("#"))
            {
                ShowTiShi("文件路径中不能包含\"#\"");
                return;
            }
            // Lower-casing lets "report.XLSX" pass as ".xlsx". Any other extension, or none at
            // all, is rejected.
            string strExtension = Path.GetExtension(strPath).ToLower();
            if (strExtension != ".xls" && strExtension != ".xlsx")
            {
                ShowTiShi("请选择Excel文件(*.xls/*.xlsx)");
                return;
            }

            // Example: "D:\in\t.xlsx" with the teacher option checked gives "D:\in\t.xlsx#教师".
            // Because the path was checked for '#' earlier, this string holds exactly one '#'.
            FilePath = strPath + "#" + GetRoleName();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pic_quxiao_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 所选用户类型
        /// </summary>
        private string GetRoleName()
        {
            if (rb_Teacher.Checked)
                return "教师";
            if (rb_Parent.Checked)
                return "家长";
            // If neither the teacher nor the parent option is checked, the type falls back to
            // student.
            return "学生";
        }

        private void ShowTiShi(string content)
        {
            MessageHelper.BoxShow(lab_title.Text + "|2", content, this.Location, this.Size, this, false);
        }

        private void pic_daoru_MouseMove(object sender, MouseEventArgs e)
        {
            var button = sender as PictureBox;
            // One handler serves both buttons, told apart by control name. Any other name leaves
            // the images unchanged.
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
