/*
 * Shows the result of a user import as a modal dialog. The caller fills the public fields before
 * the form loads, because Load reads them only once. Load splits Title into a heading and a level
 * after the last '|', shows Content, and turns it blue for levels 2 and 3. It then binds list to
 * the grid, whose row-number column is filled each time binding completes. OK and Cancel close the
 * dialog with the matching DialogResult, and the mouse handlers swap button images on hover.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlneDor.ViewModels;

namespace Fenrotia
{
    /// <summary>
    /// 用户导入结果：显示导入的汇总信息和未能导入的用户列表。
    /// Title为"标题|提示级别"（1.确定 2.错误 3.警告 4.提示），Content为汇总信息，
    /// list为服务端返回的用户列表，IFCancel为true时显示取消按钮。
    /// </summary>
    public partial class DaoRuUserWindows : Form
    {
        /// <summary>
        /// Expected as "heading|level"; Load reads it once, so later changes are not shown.
        /// </summary>
        public string Title = string.Empty;
        public string Content = string.Empty;
        /// <summary>
        /// True shows the cancel button; false hides it and centres the OK button.
        /// </summary>
        public bool IFCancel = false;
        /// <summary>
        /// A null list is replaced by an empty one when it is bound.
        /// </summary>
        public List<UserViewModel> list = new List<UserViewModel>();

        public DaoRuUserWindows()
        {
            InitializeComponent();
        }

        private void DaoRuUserWindows_Load(object sender, EventArgs e)
        {
            InitImage();

            // "用户管理|1"：'|'前为标题，后为提示级别
            string strTitle = Title ?? string.Empty;
            string strLevel = string.Empty;
            // LastIndexOf keeps any earlier '|' in the heading: "A|B|2" gives heading "A|B" and
            // level "2". With no '|', the whole string is the heading and the level stays empty,
            // so no colour change follows.
            int index = strTitle.LastIndexOf('|');
            if (index >= 0)
            {
                strLevel = strTitle.Substring(index + 1).Trim();
                strTitle = strTitle.Substring(0, index);
            }
            this.lab_title.Text = strTitle;

            this.lab_Content.Text = Content ?? string.Empty;
            // 错误、警告用醒目颜色
            if (strLevel == "2" || strLevel == "3")
            {
                // The level is compared as trimmed text, so " 2" matches but "02" does not.
                this.lab_Content.ForeColor = Color.FromArgb(1, 107, 255);
            }

            // Without this, the grid would add a column for every public property of UserViewModel
            // instead of showing only the designed columns.
            this.dgv_User.AutoGenerateColumns = false;
            this.dgv_User.DataSource = list ?? new List<UserViewModel>();

            // 不需要取消时确定按钮居中
            if (IFCancel)
            {
                this.btn_cancel.Visible = true;
            }
            else
            {
                this.btn_cancel.Visible = false;
                // Integer centring: a client width of 400 and a button width of 100 give Left =
                // 150.
                this.btn_ok.Left = (this.ClientSize.Width - this.btn_ok.Width) / 2;
            }
        }

        private void DaoRuUserWindows_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load has bound the data, so clearing here removes the grid's
            // default first-row selection.
            this.dgv_User.ClearSelection();
        }

        private void InitImage()
        {
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 序号
        /// </summary>
        private void dgv_User_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in this.dgv_User.Rows)
            {
                // The number column is not bound; it is refilled on every binding completion,
                // 1-based, so row index 0 shows 1.
                row.Cells["number"].Value = row.Index + 1;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets the caller of ShowDialog see which button closed the form.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region 按钮相关事件

        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same image InitImage set, so leaving undoes the hover look.
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        #endregion
    }
}
