/*
 * Implements an entry row with a read-only label on the left and a text box on the right that
 * shows a gray hint while it has no input. TiShi stores the hint in textBoxContent and shows it
 * gray with Tag 0. txt_Enter clears the hint when focus arrives, and txt_Leave puts it back if the
 * box is left empty. Tag 1 with dark text marks real content. After OnlyRead, both focus handlers
 * return at once, so the text and colours stay as set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// 单行录入项（新样式）：左边为属性名称，右边为一行高的文本框（过长时折行显示）。文本框为空时以灰色显示提示文字
    /// </summary>
    public partial class LabelTxtNew : UserControl
    {
        /// <summary>
        /// Holds the label passed to the last TiShi call; RefreshContent changes only the visible
        /// label.
        /// </summary>
        public string labelContent = string.Empty;
        /// <summary>
        /// The hint after line-break normalisation. txt_Enter compares against it and txt_Leave
        /// restores it. Only TiShi sets it, so before any TiShi call an emptied box gets an empty
        /// string back.
        /// </summary>
        public string textBoxContent = string.Empty;

        public LabelTxtNew()
        {
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
        }

        /// <summary>
        /// 设置属性名称并在文本框中以灰色显示提示文字
        /// </summary>
        public void TiShi(string labContent, string txtContent)
        {
            lab.Text = labContent;
            // 保存时把提示中的"\r\n"转成"\n"再与文本框内容比较，这里按同样方式显示提示
            string tishi = txtContent == null ? "" : txtContent.Replace("\r\n", "\n");
            txt.Text = tishi;
            txt.ForeColor = Color.Gray;
            // Tag 0 together with gray text marks the box as showing the hint, not input.
            txt.Tag = 0;
            this.labelContent = labContent;
            this.textBoxContent = tishi;
        }

        /// <summary>
        /// 是否必填与提示文字（隐藏，保存时校验用）
        /// </summary>
        public void IFNull(string IFNull, string TiShi)
        {
            lab_IFNull.Text = IFNull;
            lab_TiShi.Text = TiShi;
        }

        /// <summary>
        /// 显示已录入的内容
        /// </summary>
        public void RefreshContent(string labContent, string txtContent)
        {
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Black;
            // Tag 1 marks entered content. textBoxContent is left alone, so clearing this text
            // later brings back the hint from the last TiShi call.
            txt.Tag = 1;
        }

        /// <summary>
        /// 只读（评价之后不能修改）
        /// </summary>
        public void OnlyRead()
        {
            txt.ReadOnly = true;
            txt.BackColor = Color.White;
            txt.ForeColor = Color.Black;
        }

        #region"获得焦点事件"
        private void txt_Enter(object sender, EventArgs e)
        {
            // A read-only box keeps its text and colours; without this return, focusing it would
            // wipe a hint-like value.
            if (txt.ReadOnly)
            {
                return;
            }
            // 显示的是提示文字时清空，开始录入
            if (txt.Text == this.textBoxContent && txt.ForeColor == Color.Gray)
            {
                // Both tests are needed: text equal to the hint but shown black (typed by the
                // user, then recoloured by txt_Leave) is real input and stays.
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txt.Tag = 0;
            }
            else
            {
                txt.Tag = 1;
            }
        }
        #endregion

        #region"失去焦点事件"
        private void txt_Leave(object sender, EventArgs e)
        {
            if (txt.ReadOnly)
            {
                return;
            }
            // 没有录入内容时重新显示提示文字
            if (string.IsNullOrEmpty(txt.Text))
            {
                // Only a null or empty string counts as empty; whitespace-only text is kept as
                // content with Tag 1.
                txt.ForeColor = Color.Gray;
                txt.Text = this.textBoxContent;
                txt.Tag = 0;
            }
            else
            {
                txt.ForeColor = Color.Black;
                txt.Tag = 1;
            }
        }
        #endregion

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // 单行录入项不换行
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the RichTextBox from inserting a line break; long text
                // still wraps on screen.
                e.SuppressKeyPress = true;
            }
        }
    }
}
