/*
 * Collects a template type and an existing save folder and returns them as one "folder#type"
 * string in FilePath, closing with DialogResult.OK. Load builds the type list from the global role
 * ID and preselects the caller's style when it is in that list. Confirm checks the typed or
 * browsed path and strips a trailing separator before closing. The confirm and cancel images share
 * one pair of hover handlers, which swap the images based on the sender's Name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 下载用户导入模板：选择模板类型和保存路径。
    /// 确定时FilePath为"保存路径#模板类型"，调用方下载"模板类型用户信息导入模板.xlsx"到该路径；DialogResult为OK。
    /// 学校管理员（r007）可选"学生"、"教师"、"家长"（与导入用户信息的用户类型一致），其他角色为"学校管理员"。
    /// </summary>
    public partial class DownloadUserTemp : Form
    {
        /// <summary>
        /// 调用方传入的样式；为某一模板类型时默认选中该类型
        /// </summary>
        public string style = null;
        /// <summary>
        /// 返回给调用方的"保存路径#模板类型"
        /// </summary>
        public string FilePath = string.Empty;

        //角色ID
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        public DownloadUserTemp()
        {
            InitializeComponent();
        }

        private void DownloadUserTemp_Load(object sender, EventArgs e)
        {
            InitImage();

            // This list is the full set of choices; the combo box is DropDownList, so no other
            // text can be entered.
            List<string> TempTypeList = new List<string>();
            if (RoleID == "r007")
            {
                TempTypeList.Add("学生");
                TempTypeList.Add("教师");
                TempTypeList.Add("家长");
            }
            else
            {
                TempTypeList.Add("学校管理员");
            }
            // The list always has at least one item, so index 0 exists and a type is always
            // selected.
            cbb_TempType.DataSource = TempTypeList;
            cbb_TempType.SelectedIndex = 0;
            // A style outside the list is ignored and the first item stays selected; for example,
            // style "学校管理员" for role r007 leaves "学生".
            if (style != null && TempTypeList.Contains(style))
            {
                cbb_TempType.SelectedItem = style;
            }
        }

        private void InitImage()
        {
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_daoru.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quxiao.BackgroundImageLayout = ImageLayout.Stretch;

            panel1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pic_daoru.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            pic_quxiao.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 浏览：选择保存路径
        /// </summary>
        private void btn_liulan_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                text_Path.Text = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// 确定：检查路径后返回
        /// </summary>
        private void pic_daoru_Click(object sender, EventArgs e)
        {
            string strPath = text_Path.Text.Trim();
            // The text is already trimmed, so input that is only blanks counts as empty.
            if (strPath.IsNullOrEmpty())
            {
                ShowTiShi("请点击\"浏览\"按钮选择路径");
                return;
            }
            // The existence check runs before the '#' check, so a missing folder is reported
            // first.
            if (!Directory.Exists(strPath))
            {
                ShowTiShi("保存路径不存在");
                return;
            }
            // 返回值以'#'分隔路径和模板类型
            if (strPath.Contains("#"))
            {
                ShowTiShi("保存路径中不能包含\"#\"");
                return;
            }

            // 调用方在路径后加"\"，去掉末尾的分隔符避免重复（根目录保持原样）
            string strFolder = strPath.Length > 3 ? strPath.TrimEnd('\\', '/') : strPath;
            // Text is the displayed item, so the result looks like "D:\Temp#教师".
            FilePath = strFolder + "#" + cbb_TempType.Text;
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
            // The caption passed is the form title with "|2" appended; the form stays open after
            // the message.
            MessageHelper.BoxShow(lab_title.Text + "|2", content, this.Location, this.Size, this, false);
        }

        private void pic_daoru_MouseMove(object sender, MouseEventArgs e)
        {
            // Both PictureBoxes are wired here, so the sender's Name picks which image changes;
            // any other name changes nothing.
            var button = sender as PictureBox;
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

        /// <summary>
        /// Restores the original image; it pairs with the MouseMove handler.
        /// </summary>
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
