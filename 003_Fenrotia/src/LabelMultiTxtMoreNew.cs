/*
 * A user control that pairs a read-only label box on the left with a rich text input on the right,
 * plus a counter showing used characters against a "/limit" total. TiShi sets the label, a grey
 * placeholder and the limit, and stores them in textBoxContent and FontTotal; the focus handlers,
 * the counter and both paste paths read those fields afterwards. Entering the box clears the
 * placeholder and leaving it empty restores it, with txt.Tag set to 0 or 1. Each text change
 * recounts characters without line breaks and resets MaxLength, and both Ctrl+V and the
 * context-menu paste cut the clipboard text down to the remaining allowance before pasting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia
{
    public partial class LabelMultiTxtMoreNew : UserControl
    {
        /// <summary>
        /// Label text as last passed to TiShi; RefreshContent changes the label box but not this
        /// field.
        /// </summary>
        public string labelContent = string.Empty;
        /// <summary>
        /// Placeholder text from TiShi; txt_Enter, txt_Leave and PasteFont compare the box with it,
        /// also in its \n-only form, to tell the placeholder from real input.
        /// </summary>
        public string textBoxContent = string.Empty;
        /// <summary>
        /// Maximum count of characters other than \n; it is 0 until TiShi sets it, so a freshly
        /// built control shows "/0".
        /// </summary>
        public int FontTotal = 0;

        public LabelMultiTxtMoreNew()
        {
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
            this.labTotal.Text = "/" + this.FontTotal;
        }

        /// <summary>
        /// 输入框提示语和左侧标签
        /// </summary>
        public void TiShi(string labContent, string txtContent, int FontCount)
        {

            lab.Text = labContent;
            txt.Text = txtContent;
            // Grey marks the placeholder; txt_Enter switches to near-black when it clears it.
            txt.ForeColor = Color.Gray;
            this.FontTotal = FontCount;
            // MaxLength starts at the bare limit; txt_TextChanged later widens it by one for each
            // line break.
            txt.MaxLength = FontCount;
            labTotal.Text = "/" + FontCount;
            this.labelContent = labContent;
            this.textBoxContent = txtContent;

        }
        /// <summary>
        /// 修改和上移使用
        /// </summary>
        public void RefreshContent(string labContent, string txtContent)
        {
            // Shows stored content in black as real text; textBoxContent, FontTotal and txt.Tag
            // stay as they were.
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Black;
        }

        /// <summary>
        /// An empty box gets the placeholder back in grey with Tag 0; any other text, even
        /// whitespace only, sets Tag 1.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.ForeColor = Color.Gray;
                txt.Text = textBoxContent;
                txt.Tag = 0;
            }
            else
            {
                txt.Tag = 1;
            }
        }

        private void txt_Enter(object sender, EventArgs e)
        {
            // Tag is 1 unless the box holds the placeholder, in which case the placeholder is
            // cleared for typing and Tag drops back to 0.
            txt.Tag = 1;
            if (txt.Text == this.textBoxContent)
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txt.Tag = 0;
            }
            else if (this.textBoxContent.Contains("\r\n"))
            {
                // The box can hold its line breaks as \n alone, so a placeholder written with \r\n
                // is also compared in that form; "a\r\nb" then matches a box holding "a\nb".
                string s = this.textBoxContent;
                s = s.Replace("\r\n", "\n");
                if (txt.Text == s)
                {
                    txt.ForeColor = Color.FromArgb(26, 26, 26);
                    txt.Text = "";
                    txt.Tag = 0;
                }
            }
        }

        /// <summary>
        /// Counts the trimmed text minus its newlines, so line breaks do not use up the limit.
        /// Under the limit MaxLength is FontTotal plus the newline count: with FontTotal 10 and
        /// "abc\ndef", ncount is 1, total 6 and MaxLength 11. Over the limit MaxLength is pinned to
        /// the current trimmed length, and the counter still shows the larger total.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            string str = txt.Text.Trim();
            int ncount = GetNCount(str);
            int total = str.Length - ncount;

            if (total <= FontTotal)
            {
                txt.MaxLength = FontTotal + ncount;
                labNow.Text = total.ToString();
            }
            else
            {
                txt.MaxLength = str.Length;
                labNow.Text = total.ToString();
            }

        }

        /// <summary>
        /// Counts \n characters by finding each one and cutting the string just after it; "a\n\nb"
        /// gives 2 and "" gives 0. A \r\n pair counts once, a lone \r not at all.
        /// </summary>
        private int GetNCount(string ss)
        {
            int ncount = 0;
            while (true)
            {
                int index = ss.IndexOf("\n");
                if (index >= 0)
                {
                    ncount += 1;
                    ss = ss.Substring(index + 1);
                }
                else
                {
                    break;
                }
            }
            return ncount;
        }
        public void NoShow()
        {
            // Only hides the counter; counting and MaxLength updates still run.
            labNow.Visible = false;
            labTotal.Visible = false;
        }
        public void OnlyRead()
        {
            txt.ReadOnly = true;
            txt.BackColor = Color.White;
            txt.ForeColor = Color.Black;
        }

        /// <summary>
        /// Resets the counter from the current text, counting trimmed characters with every \n
        /// removed, the same total txt_TextChanged shows; "ab\ncd" gives 4.
        /// </summary>
        private void txt_BindingContextChanged(object sender, EventArgs e)
        {
            labNow.Text = this.txt.Text.Trim().Length.ToString();
            string str = this.txt.Text.Trim();

            if (str.Length > 0)
            {
                str = str.Replace("\n", "");
            }
            var value = str.Length;

            labNow.Text = value.ToString();
        }

        /// <summary>
        /// Only sets the text of the two labels the designer creates hidden; nothing in this class
        /// reads them.
        /// </summary>
        public void IFNull(string IFNull, string TiShi)
        {
            lab_IFNull.Text = IFNull;
            lab_TiShi.Text = TiShi;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V is taken over: the key press is suppressed and the paste is done below
            // through Paste with plain text, after MaxLength has been set for the combined length.
            if (e.Control && e.KeyCode == Keys.V)
            {
                e.SuppressKeyPress = true;
                string p_Text = "";
                IDataObject iData = Clipboard.GetDataObject();
                string pTXT = "";
                string txtTXT = txt.Text.Trim();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    p_Text = (string)iData.GetData(DataFormats.Text);
                    // The count covers the whole box plus the clipboard text, both trimmed, with
                    // \r\n folded to \n so each break counts as one newline in GetNCount.
                    string strALL = txtTXT + p_Text.Trim();
                    strALL = strALL.Replace("\r\n", "\n");
                    int ncount = GetNCount(strALL);
                    int total = strALL.Length - ncount;
                    if (total <= FontTotal)
                    {
                        // Fits: FontTotal characters plus one slot for each newline.
                        txt.MaxLength = FontTotal + ncount;
                    }
                    else
                    {
                        // Too long: pTXT is rebuilt line by line, taking whole lines while the
                        // running count yzs stays below FontTotal, then only the part of the next
                        // line that fills it. With FontTotal 5 and "abc\ndefg", "abc\n" is kept
                        // (yzs 3), then 2 characters of "defg", giving "abc\nde" and MaxLength 6.
                        string[] str = strALL.Split('\n');
                        int yzs = 0;
                        for (int i = 0; i < str.Count(); i++)
                        {
                            if (i == 0)
                            {
                                // If the first line alone reaches the limit, only its first
                                // FontTotal characters are kept.
                                if (str[0].Length < FontTotal)
                                {
                                    yzs = str[0].Length;
                                    pTXT += str[i] + "\n";
                                    continue;
                                }
                                else
                                {
                                    int last = FontTotal - yzs;
                                    yzs = yzs + last;
                                    pTXT += str[0].Substring(0, last);
                                    break;
                                }
                            }
                            if (yzs < FontTotal && yzs + str[i].Length < FontTotal)
                            {
                                yzs += str[i].Length;
                                pTXT += str[i] + "\n";
                            }
                            else
                            {
                                int last = FontTotal - yzs;
                                yzs = yzs + last;
                                pTXT += str[i].Substring(0, last);
                                break;
                            }
                        }

                        // pTXT includes its newlines and the current text, so this length caps the
                        // whole box.
                        txt.MaxLength = pTXT.Length;
                    }
                }
                // Runs on both branches, and also when the clipboard holds no text.
                txt.Paste(DataFormats.GetFormat(DataFormats.Text));
            }
        }

        /// <summary>
        /// Replaces the box's context menu: Copy calls the box's own Copy, while Paste goes through
        /// PasteFont so it gets the same limit handling as Ctrl+V.
        /// </summary>
        void InitRichTextBoxContextMenu(RichTextBox textBox)
        {

            MenuItem menuCopy = new MenuItem("复制");
            menuCopy.Click += (sender, eventArgs) => textBox.Copy();

            MenuItem menuPaste = new MenuItem("粘贴");
            menuPaste.Click += (sender, eventArgs) => { PasteFont(); };

            ContextMenu contextMenu = new ContextMenu();

            contextMenu.MenuItems.Add(menuCopy);
            contextMenu.MenuItems.Add(menuPaste);

            textBox.ContextMenu = contextMenu;

        }

        private void LabelMultiTxtMore_Load(object sender, EventArgs e)
        {
            InitRichTextBoxContextMenu(txt);
        }

        /// <summary>
        /// 粘贴使用方法
        /// </summary>
        private void PasteFont()
        {
            string p_Text = "";
            IDataObject iData = Clipboard.GetDataObject();
            string pTXT = "";

            string txtTXT = txt.Text.Trim();

            // A box still holding the placeholder, trimmed, raw or in \n-only form, is cleared and
            // turned near-black, so the placeholder is neither counted nor left beside the pasted
            // text; txt.Tag is not changed.
            if (txtTXT == textBoxContent || txt.Text == textBoxContent || txt.Text == textBoxContent.Replace("\r\n", "\n"))
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txtTXT = "";
            }

            if (iData.GetDataPresent(DataFormats.Text))
            {
                p_Text = (string)iData.GetData(DataFormats.Text);
                // From here the steps match txt_KeyDown: combine, fold \r\n, count, and if over
                // FontTotal keep whole lines then a partial line, setting MaxLength to the kept
                // length.
                string strALL = txtTXT + p_Text.Trim();
                strALL = strALL.Replace("\r\n", "\n");
                int ncount = GetNCount(strALL);
                int total = strALL.Length - ncount;
                if (total <= FontTotal)
                {
                    txt.MaxLength = FontTotal + ncount;
                }
                else
                {
                    string[] str = strALL.Split('\n');
                    int yzs = 0;
                    for (int i = 0; i < str.Count(); i++)
                    {
                        if (i == 0)
                        {
                            if (str[0].Length < FontTotal)
                            {
                                yzs = str[0].Length;
                                pTXT += str[i] + "\n";
                                continue;
                            }
                            else
                            {
                                int last = FontTotal - yzs;
                                yzs = yzs + last;
                                pTXT += str[0].Substring(0, last);
                                break;
                            }
                        }
                        if (yzs < FontTotal && yzs + str[i].Length < FontTotal)
                        {
                            yzs += str[i].Length;
                            pTXT += str[i] + "\n";
                        }
                        else
                        {
                            int last = FontTotal - yzs;
                            yzs = yzs + last;
                            pTXT += str[i].Substring(0, last);
                            break;
                        }
                    }
                    txt.MaxLength = pTXT.Length;
                }
            }
            // Pastes plain text at the caret whether or not the limit was changed.
            txt.Paste(DataFormats.GetFormat(DataFormats.Text));
        }
    }
}
