/*
 * Combines a read-only caption with a multi-line input that shows a gray placeholder, tracks typed
 * characters against a limit and shortens pasted text to fit. TiShi sets the caption, the
 * placeholder in textBoxContent and the limit FontTotal, and the handlers below depend on those
 * values, so it should be called before use. Entering and leaving the box removes and restores the
 * placeholder. Every text change recomputes MaxLength and the counter, and both paste routes,
 * Ctrl+V and the context menu, derive a MaxLength from the combined text first. The text-change
 * and paste checks leave line breaks out of the count, using GetNCount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia
{
    public partial class LabelMultiTxtOne : UserControl
    {
        /// <summary>
        /// Caption from the last TiShi call; RefreshContent leaves it alone.
        /// </summary>
        public String labelContent = string.Empty;
        /// <summary>
        /// Placeholder from the last TiShi call. The focus handlers and PasteFont test the box text
        /// against it.
        /// </summary>
        public String textBoxContent = string.Empty;
        /// <summary>
        /// Limit in characters, excluding line breaks; it is 0 until TiShi runs.
        /// </summary>
        public int FontTotal = 0;

        public LabelMultiTxtOne()
        {
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
            // With FontTotal still 0, this overwrites the designer's /100 with /0 until TiShi is
            // called.
            labTotal.Text = "/" + FontTotal.ToString();
        }
        /// <summary>
        /// 添加文本
        /// </summary>
        public void TiShi(string labContent, string txtContent, int FontCount)
        {
            // The text is set before FontTotal, so txt_TextChanged sees the old limit. MaxLength
            // is then set again from FontCount below, and labNow keeps the placeholder's length.
            lab.Text = labContent;
            txt.Text = txtContent;
            // Gray signals placeholder text; txt_Enter turns it near-black when clearing.
            txt.ForeColor = Color.Gray;
            FontTotal = FontCount;
            txt.MaxLength = FontCount;
            labTotal.Text = "/" + FontCount.ToString();
            this.labelContent = labContent;
            this.textBoxContent = txtContent;
        }

        /// <summary>
        /// Only sets the text of the hidden labels lab_IFNull and lab_TiShi; their visibility is
        /// not changed here.
        /// </summary>
        public void IFNull(string IFNull, string TiShi)
        {
            lab_IFNull.Text = IFNull;
            lab_TiShi.Text = TiShi;
        }
        /// <summary>
        /// Counts the trimmed selected text, not the full text. The designer connects
        /// txt.TextChanged to txt_TextChanged instead.
        /// </summary>
        private void Txt_TextChanged(object sender, EventArgs e)
        {
            labNow.Text = txt.SelectedText.Trim().Length.ToString();
        }
        /// <summary>
        /// Sets caption and text in black but keeps labelContent and textBoxContent. If txtContent
        /// matches the placeholder, focusing the box still empties it.
        /// </summary>
        public void RefreshContent(string labContent, string txtContent)
        {
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Black;
        }

        /// <summary>
        /// Restoring the placeholder into an empty box fires txt_TextChanged, so the counter shows
        /// the placeholder's length. Tag 0 marks the empty state and Tag 1 marks user text.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.ForeColor = Color.Gray;
                txt.Text = this.textBoxContent;
                txt.Tag = 0;
            }
            else
            {
                txt.Tag = 1;
            }
        }

        /// <summary>
        /// Tag is set to 1 up front and reset to 0 only if the placeholder gets removed.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            txt.Tag = 1;
            if (txt.Text == this.textBoxContent)
            {
                txt.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txt.Tag = 0;
            }
            else
            {
                // RichTextBox keeps line breaks as \n, so a placeholder holding \r\n is compared
                // in its folded form.
                if (this.textBoxContent.Contains("\r\n"))
                {
                    string ss = textBoxContent;
                    ss = ss.Replace("\r\n", "\n");
                    if (txt.Text == ss)
                    {
                        txt.ForeColor = Color.FromArgb(26, 26, 26);
                        txt.Text = "";
                        txt.Tag = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Sets MaxLength to FontTotal plus the number of breaks so line breaks are free. Example:
        /// FontTotal 4 and text ab\ncd give nCount 1, TextLength 4, MaxLength 5 and counter 4. If
        /// the text already exceeds the limit, MaxLength becomes the current length, so the text
        /// stays whole and the counter shows the excess.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Trimming drops whitespace and breaks at the ends before anything is counted.
            String s = txt.Text.Trim();
            int nCount = GetNCount(s);
            int TextLength = s.Length - nCount;
            if (TextLength <= FontTotal)
            {
                txt.MaxLength = FontTotal + nCount;
                labNow.Text = TextLength.ToString();
            }
            else
            {
                txt.MaxLength = s.Length;
                labNow.Text = TextLength.ToString();
            }
        }

        /// <summary>
        /// Walks the string, cutting after each \n and counting them; \r is ignored. Example:
        /// x\n\ny gives 2, and a string with no \n gives 0.
        /// </summary>
        private int GetNCount(string ss)
        {
            int nCount = 0;
            while (true)
            {
                int index = ss.IndexOf("\n");
                if (index >= 0)
                {
                    nCount = nCount + 1;
                    ss = ss.Substring(index + 1);
                }
                else
                {
                    break;
                }
            }
            return nCount;
        }
        /// <summary>
        /// Hides the counter labels only; the input limit is unchanged.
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
        /// This count includes line breaks, unlike the one in txt_TextChanged.
        /// </summary>
        private void txt_BindingContextChanged(object sender, EventArgs e)
        {
            labNow.Text = txt.Text.Trim().Length.ToString();
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Marks the keystroke handled; the paste is done explicitly by txt.Paste below
                // after MaxLength is adjusted.
                e.SuppressKeyPress = true;
                string dataText = "";
                IDataObject iData = Clipboard.GetDataObject();
                string newDataText = "";
                // A placeholder still shown in the box is not cleared on this path and counts as
                // existing text.
                string oldText = txt.Text.Trim();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    dataText = (String)iData.GetData(DataFormats.Text);
                    // Clipboard text is trimmed, appended to the current text, and \r\n is turned
                    // into \n so each break is counted once.
                    string ss = oldText + dataText.Trim();
                    ss = ss.Replace("\r\n", "\n");
                    int nCount = GetNCount(ss);
                    int TextLength = ss.Length - nCount;
                    // If the total fits, MaxLength only needs the allowance of one per line break.
                    if (TextLength <= FontTotal)
                    {
                        txt.MaxLength = FontTotal + nCount;
                    }
                    else
                    {
                        string[] asArr = ss.Split(new char[] { '\n' });
                        int leNow = 0;
                        for (int i = 0; i < asArr.Count(); i++)
                        {
                            if (i == 0)
                            {
                                if (asArr[0].Length < FontTotal)
                                {
                                    leNow = asArr[0].Length;
                                    newDataText = newDataText + asArr[i] + "\n";
                                }
                                else
                                {
                                    int a = FontTotal - leNow;
                                    leNow = leNow + a;
                                    newDataText = newDataText + asArr[0].Substring(0, a);
                                    break;
                                }
                            }
                            else
                            {
                                if (leNow < FontTotal && leNow + asArr[i].Length < FontTotal)
                                {
                                    leNow = leNow + asArr[i].Length;
                                    newDataText = newDataText + asArr[i] + "\n";
                                }
                                else
                                {
                                    int a = FontTotal - leNow;
                                    leNow = leNow + a;
                                    newDataText = newDataText + asArr[i].Substring(0, a);
                                    break;
                                }
                            }
                        }
                        // The kept prefix length, breaks included, is the MaxLength the paste
                        // below runs against.
                        txt.MaxLength = newDataText.Length;
                    }


                }
                // Reached for every Ctrl+V; without text on the clipboard MaxLength is not changed
                // first.
                txt.Paste(System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text));
            }
        }

        /// <summary>
        /// Installs a two-item menu for Copy and Paste. Paste calls PasteFont, so the menu is held
        /// to the same limit as the keyboard shortcut.
        /// </summary>
        private void InitRichTextBoxContextMenu(RichTextBox textBox)
        {
            MenuItem item = new MenuItem("复制");
            item.Click += (object sender, EventArgs eventArgs) => textBox.Copy();
            MenuItem item2 = new MenuItem("粘贴");
            item2.Click += (object sender, EventArgs eventArgs) => PasteFont();

            ContextMenu cm = new ContextMenu();
            cm.MenuItems.Add(item);
            cm.MenuItems.Add(item2);
            textBox.ContextMenu = cm;
        }

        /// <summary>
        /// Hooked to Load in the designer, so the menu is attached once the control loads.
        /// </summary>
        private void LabelMultiTxtOne_Load(object sender, EventArgs e)
        {
            InitRichTextBoxContextMenu(txt);
        }

        private void PasteFont()
        {
            // Follows the Ctrl+V logic in txt_KeyDown, but first removes a placeholder so it is
            // not counted or left behind.
            string dataText = "";
            IDataObject iData = Clipboard.GetDataObject();
            string newDataText = "";
            string oldText = txt.Text.Trim();
            // Three forms of the placeholder are matched: trimmed, exact, and with \r\n replaced
            // by \n.
            if (oldText == this.textBoxContent || txt.Text == this.textBoxContent || txt.Text == this.textBoxContent.Replace("\r\n", "\n"))
            {
                txt.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
                txt.Text = "";
                oldText = "";
            }
            if (iData.GetDataPresent(DataFormats.Text))
            {
                dataText = (String)iData.GetData(DataFormats.Text);
                string ss = oldText + dataText.Trim();
                ss = ss.Replace("\r\n", "\n");
                int nCount = GetNCount(ss);
                int TextLength = ss.Length - nCount;
                if (TextLength <= FontTotal)
                {
                    txt.MaxLength = FontTotal + nCount;
                }
                else
                {
                    // Same line-by-line shortening as in txt_KeyDown; leNow counts the kept
                    // characters without line breaks.
                    string[] asArr = ss.Split(new char[] { '\n' });
                    int leNow = 0;
                    for (int i = 0; i < asArr.Count(); i++)
                    {
                        if (i == 0)
                        {
                            if (asArr[0].Length < FontTotal)
                            {
                                leNow = asArr[0].Length;
                                newDataText = newDataText + asArr[i] + "\n";
                            }
                            else
                            {
                                int a = FontTotal - leNow;
                                leNow = leNow + a;
                                newDataText = newDataText + asArr[0].Substring(0, a);
                                break;
                            }
                        }
                        else
                        {
                            if (leNow < FontTotal && leNow + asArr[i].Length < FontTotal)
                            {
                                leNow = leNow + asArr[i].Length;
                                newDataText = newDataText + asArr[i] + "\n";
                            }
                            else
                            {
                                int a = FontTotal - leNow;
                                leNow = leNow + a;
                                newDataText = newDataText + asArr[i].Substring(0, a);
                                break;
                            }
                        }
                    }
                    txt.MaxLength = newDataText.Length;
                }
            }
            // Runs whether or not the clipboard holds text.
            txt.Paste(System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text));
        }
    }
}
