/*
 * A user control with a read-only label box, a rich text input and a "used/limit" counter, in a
 * shorter layout than the taller variant. TiShi must be called first: it fills the label, writes a
 * grey placeholder and sets the limit, keeping them in textBoxContent and FontTotal for later use.
 * Focus handlers swap the placeholder in and out and mark txt.Tag. Each text change recounts
 * characters without line breaks and adjusts MaxLength, while Ctrl+V and the context-menu paste
 * cut clipboard text to what still fits before pasting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia
{
    public partial class LabelMultiTxtNew : UserControl
    {
        /// <summary>
        /// Label text from TiShi; RefreshContent does not update it.
        /// </summary>
        public string labelContent = string.Empty;
        /// <summary>
        /// Placeholder from TiShi, compared in txt_Enter, txt_Leave and PasteFont, also with \r\n
        /// folded to \n, to tell it from real input.
        /// </summary>
        public string textBoxContent = string.Empty;
        /// <summary>
        /// Limit on characters other than \n; 0 until TiShi runs, so the constructor shows "/0".
        /// </summary>
        public int FontTotal = 0;

        public LabelMultiTxtNew()
        {
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
            this.labTotal.Text = "/" + FontTotal;
        }

        /// <summary>
        /// 输入框提示语和左侧标签
        /// </summary>
        public void TiShi(string labContent, string txtContent, int FontCount)
        {
            lab.Text = labContent;
            txt.Text = txtContent;
            // Grey marks placeholder text; txt_Enter sets near-black once it clears it.
            txt.ForeColor = Color.Gray;
            this.FontTotal = FontCount;
            // Bare limit for now; txt_TextChanged adds one slot for each line break in the text.
            txt.MaxLength = FontCount;
            labTotal.Text = "/" + FontCount;
            this.labelContent = labContent;
            this.textBoxContent = txtContent;

        }
        /// <summary>
        /// 输入状态提示和关联的控件
        /// </summary>
        public void IFNull(string IFNull, string TiShi)
        {
            lab_IFNull.Text = IFNull;
            lab_TiShi.Text = TiShi;
        }
        /// <summary>
        /// 修改和上移使用
        /// </summary>
        public void RefreshContent(string labContent, string txtContent)
        {
            // Shows content in black as real input; placeholder, limit and txt.Tag are left as
            // they were.
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Black;
        }

        /// <summary>
        /// Empty box: grey placeholder back and Tag 0. Anything else, whitespace included, gives
        /// Tag 1.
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
            // Tag ends as 1 unless the placeholder was present, which is then cleared and Tag set
            // to 0.
            txt.Tag = 1;
            if (txt.Text == this.textBoxContent)
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txt.Tag = 0;
            }
            else if (this.textBoxContent.Contains("\r\n"))
            {
                // The box may store breaks as \n only, so a \r\n placeholder is also matched after
                // folding; "x\r\ny" matches "x\ny".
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
        /// Newlines are excluded from the count. Within the limit, MaxLength becomes FontTotal plus
        /// the newline count: FontTotal 8 with "ab\n\ncd" gives ncount 2, total 4, MaxLength 10.
        /// Past the limit, MaxLength is set to the trimmed length so nothing more can be added, and
        /// the counter shows the full total.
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
        /// Counts \n by repeatedly cutting after each match; "\n\n" gives 2, text without \n gives
        /// 0, and \r\n counts as one.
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
        /// <summary>
        /// Hides the counter only; limits are still applied.
        /// </summary>
        public void NoShow()
        {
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
        /// Shows the trimmed length with newlines included, so "ab\ncd" gives 5 here while
        /// txt_TextChanged would show 4.
        /// </summary>
        private void txt_BindingContextChanged(object sender, EventArgs e)
        {
            labNow.Text = this.txt.Text.Trim().Length.ToString();
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V is suppressed and replayed below as a plain-text Paste, after MaxLength is
            // set from the combined box and clipboard length.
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
                    // Both parts are trimmed and \r\n becomes \n, so each line break counts as one
                    // newline.
                    string strALL = txtTXT + p_Text.Trim();
                    strALL = strALL.Replace("\r\n", "\n");
                    int ncount = GetNCount(strALL);
                    int total = strALL.Length - ncount;
                    if (total <= FontTotal)
                    {
                        // Everything fits: allow FontTotal plus one character per newline.
                        txt.MaxLength = FontTotal + ncount;
                    }
                    else
                    {
                        // Over the limit: keep whole lines while yzs stays under FontTotal, then
                        // part of the next line to reach it. FontTotal 4 and "ab\ncdef" keep
                        // "ab\n" (yzs 2) then "cd", so MaxLength is 5.
                        string[] str = strALL.Split('\n');
                        int yzs = 0;
                        for (int i = 0; i < str.Count(); i++)
                        {
                            if (i == 0)
                            {
                                // A first line already at or past the limit is cut to its first
                                // FontTotal characters.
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

                        // This length counts newlines and existing text, so it bounds the whole
                        // box.
                        txt.MaxLength = pTXT.Length;
                    }
                }
                // Reached on both branches and when the clipboard has no text.
                txt.Paste(DataFormats.GetFormat(DataFormats.Text));
            }
        }

        /// <summary>
        /// Custom menu for the box: Copy uses the box's Copy, Paste routes through PasteFont to
        /// apply the limit.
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

        private void LabelMultiTxt_Load(object sender, EventArgs e)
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

            // If the placeholder is still shown in any of its three forms, it is cleared and
            // coloured near-black so it is not counted or kept next to the paste; txt.Tag stays
            // unchanged.
            if (txtTXT == textBoxContent || txt.Text == textBoxContent || txt.Text == textBoxContent.Replace("\r\n", "\n"))
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txtTXT = "";
            }

            if (iData.GetDataPresent(DataFormats.Text))
            {
                p_Text = (string)iData.GetData(DataFormats.Text);
                // Same limiting as txt_KeyDown: combine, fold \r\n, count, and trim to whole lines
                // plus a partial line when over FontTotal.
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
            // Pastes at the caret with whatever MaxLength was set above.
            txt.Paste(DataFormats.GetFormat(DataFormats.Text));
        }
    }
}
