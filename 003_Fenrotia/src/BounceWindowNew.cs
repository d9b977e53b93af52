/*
 * Shows a borderless prompt dialog whose title, icon, text and buttons are all built in the Load
 * handler from the public Title, Content and IFCancel fields, so those fields must be set before
 * the form is shown. Title is split at its last '|' into a heading and a type code that picks the
 * icon, and Content is split at its first '&' into a head that replaces the title and a body. When
 * the head is 维护通知, chk_BuZaiTiShi is shown, and closing through OK, Cancel or the top-right label
 * makes SaveNoticeState write the checkbox state into Cache.xml in the startup folder. InitImage
 * is a virtual styling hook that runs first in Load.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Fenrotia
{
    /// <summary>
    /// 提示框（教职工样式），由 TransparentForm 打开。
    /// Title 为“标题|类型”，类型 1成功 2提示 3错误（惊叹号）；
    /// Content 为提示内容，形如“维护通知&amp;内容”时，&amp; 前为头部标题，并在首行增加提示语（维护通知可勾选不再提示）。
    /// 确定返回 DialogResult.OK，取消返回 DialogResult.Cancel。
    /// </summary>
    public partial class BounceWindowNew : Form
    {
        /// <summary>
        /// 标题|类型
        /// </summary>
        public string Title = "提示信息|2";

        /// <summary>
        /// 提示内容
        /// </summary>
        public string Content = string.Empty;

        /// <summary>
        /// 是否显示取消按钮
        /// </summary>
        public bool IFCancel = false;

        //提示类型：1成功 2提示 3错误
        protected string strType = "2";

        //维护通知内容（用于记录“不再提示”）
        private string strNotice = string.Empty;

        public BounceWindowNew()
        {
            InitializeComponent();
        }

        private void BounceWindowNew_Load(object sender, EventArgs e)
        {
            // Styling runs before the text is measured, so a subclass that changes
            // lab_Content.Font gets the height computed with its own font.
            InitImage();
            //标题与类型
            string strTitle = Title == null ? "" : Title;
            if (strTitle.Contains("|"))
            {
                // LastIndexOf means only the final segment is the type: "a|b|3" gives type "3" and
                // title "a|b". Without any '|', strType keeps its default "2".
                strType = strTitle.Substring(strTitle.LastIndexOf('|') + 1).Trim();
                strTitle = strTitle.Substring(0, strTitle.LastIndexOf('|')).Trim();
            }
            //内容，“头部标题&内容”
            string strContent = Content == null ? "" : Content;
            if (strContent.Contains("&"))
            {
                // Only the first '&' splits, so "Head&x&y" gives head "Head" and body "x&y".
                string strHead = strContent.Substring(0, strContent.IndexOf('&'));
                string strBody = strContent.Substring(strContent.IndexOf('&') + 1);
                // The head replaces the title taken from Title, even when it is empty because
                // Content starts with '&'.
                strTitle = strHead;
                if (strHead == "维护通知")
                {
                    // The raw body is kept before '#' is turned into line breaks, because
                    // SaveNoticeState stores only the part before the first '#'.
                    strNotice = strBody;
                    chk_BuZaiTiShi.Visible = true;
                    strContent = "尊敬的用户：\r\n" + strBody.Replace("#", "\r\n");
                }
                else
                {
                    strContent = strHead + "\r\n" + strBody;
                }
            }
            lab_Title.Text = strTitle;
            lab_Content.Text = strContent;
            //按内容计算高度，超出时由 panel_Content 滚动
            Size szContent = TextRenderer.MeasureText(strContent, lab_Content.Font, new Size(lab_Content.Width, int.MaxValue), TextFormatFlags.WordBreak);
            // The label gets the wrapped text height at its fixed width plus one extra font line.
            // When this exceeds panel_Content's 112-pixel height, that panel's AutoScroll lets the
            // user scroll.
            lab_Content.Height = szContent.Height + lab_Content.Font.Height;
            this.Text = strTitle;

            //图标
            switch (strType)
            {
                // Any other code, including an unknown code or the default "2", falls to the
                // default branch.
                case "1":
                    pic_TiShi.Image = SystemIcons.Information.ToBitmap();
                    break;
                case "3":
                    pic_TiShi.Image = SystemIcons.Exclamation.ToBitmap();
                    break;
                default:
                    // In the default branch, a dialog with a cancel button shows the question icon
                    // and an OK-only dialog shows the information icon.
                    pic_TiShi.Image = IFCancel ? SystemIcons.Question.ToBitmap() : SystemIcons.Information.ToBitmap();
                    break;
            }

            //按钮
            if (IFCancel)
            {
                btn_Cancel.Visible = true;
                this.CancelButton = btn_Cancel;
            }
            else
            {
                btn_Cancel.Visible = false;
                // With no cancel button, OK takes the cancel button's right-hand slot, and Escape
                // is mapped to OK so the dialog still closes with DialogResult.OK.
                btn_OK.Location = btn_Cancel.Location;
                this.CancelButton = btn_OK;
            }
            this.AcceptButton = btn_OK;
        }

        /// <summary>
        /// 界面样式
        /// </summary>
        protected virtual void InitImage()
        {
            panel_Top.BackColor = Global.backcolor;
            btn_OK.BackColor = Global.backcolor;
        }

        private void BounceWindowNew_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in Load because a control can take focus only once the
            // form is visible.
            btn_OK.Focus();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The state is saved before the dialog closes, so both buttons record the checkbox
            // state.
            SaveNoticeState();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            SaveNoticeState();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //右上角关闭：有取消时等同取消，否则等同确定
        private void lab_Close_Click(object sender, EventArgs e)
        {
            if (IFCancel)
            {
                // The close label gives the same result as the rightmost visible button.
                btn_Cancel_Click(sender, e);
            }
            else
            {
                btn_OK_Click(sender, e);
            }
        }

        private void lab_Close_MouseEnter(object sender, EventArgs e)
        {
            lab_Close.ForeColor = Color.FromArgb(255, 80, 80);
        }

        private void lab_Close_MouseLeave(object sender, EventArgs e)
        {
            lab_Close.ForeColor = Color.White;
        }

        /// <summary>
        /// 维护通知：在 Cache.xml 的 Cache/UserLogin/NoticeState 中记录是否勾选不再提示
        /// 勾选记为“已勾选#通知内容（#前部分）”，未勾选记为“未勾选”
        /// </summary>
        private void SaveNoticeState()
        {
            // Only maintenance notices write anything, because Load makes this checkbox visible
            // only for them.
            if (!chk_BuZaiTiShi.Visible)
            {
                return;
            }
            // Any failure in file access, XML parsing or saving is swallowed, so the dialog still
            // closes.
            try
            {
                string strPath = Application.StartupPath + "\\Cache.xml";
                // A missing file or a missing UserLogin node leaves everything untouched, and no
                // file is created.
                if (!File.Exists(strPath))
                {
                    return;
                }
                // The read-only flag is cleared so that the Save below can overwrite the file.
                if (File.GetAttributes(strPath).ToString().IndexOf("ReadOnly") != -1)
                {
                    File.SetAttributes(strPath, FileAttributes.Normal);
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strPath);
                XmlNode xnUserLogin = xmlDoc.SelectSingleNode("Cache/UserLogin");
                if (xnUserLogin == null)
                {
                    return;
                }
                XmlNode xn = xmlDoc.SelectSingleNode("Cache/UserLogin/NoticeState");
                if (xn == null)
                {
                    xn = xnUserLogin.AppendChild(xmlDoc.CreateElement("NoticeState"));
                }
                if (chk_BuZaiTiShi.Checked)
                {
                    // For example, a notice body "down#back at noon" is stored as "已勾选#down".
                    xn.InnerText = "已勾选#" + strNotice.Split('#')[0];
                }
                else
                {
                    xn.InnerText = "未勾选";
                }
                xmlDoc.Save(strPath);
            }
            catch (Exception)
            {
            }
        }
    }
}
