/*
 * Pairs a read-only rich-text caption (lab) with a multi-line rich-text box (txt) that shows gray
 * placeholder text and counts characters against a limit. TiShi must be called to set the caption,
 * placeholder (textBoxContent) and limit (FontTotal). The focus handlers then clear and restore
 * the placeholder, marking txt.Tag 0 or 1, and txt_TextChanged keeps the counter and MaxLength in
 * step. Both Ctrl+V and the context-menu Paste normalise line breaks to \n and lower MaxLength
 * before pasting plain text, so newlines never count toward the limit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// Label+MultiTxt More超过两行组合控件
    /// </summary>
    public partial class LabelMultiTxtMore : UserControl
    {
        /// <summary>
        /// 标签内容
        /// </summary>
        public string labelContent = string.Empty;
        /// <summary>
        /// 文本框内容
        /// </summary>
        public string textBoxContent = string.Empty;
        /// <summary>
        /// 限制字数
        /// </summary>
        public int FontTotal = 0;
        /// <summary>
        /// 初始化
        /// </summary>
        public LabelMultiTxtMore()
        {
            // lab and txt must exist before ZheHangHelper.AnShiJiKuanDu receives them, so
            // InitializeComponent comes first.
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
            // At construction FontTotal is 0, so the counter reads "/0" until TiShi sets a limit.
            labTotal.Text = "/" + FontTotal.ToString();
        }

        /// <summary>
        /// 添加标签和文本框值
        /// </summary>
        /// <param name="labContent">标签名称</param>
        /// <param name="txtContent">文本框（提示语录）</param>
        /// <param name="FontCount">文本框提示语录字数</param>
        public void TiShi(string labContent, string txtContent, int FontCount)
        {
            // Setting txt.Text fires txt_TextChanged before FontTotal is updated, so that pass
            // uses the previous limit. The explicit MaxLength assignment afterwards replaces
            // whatever it set.
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Gray;
            FontTotal = FontCount;
            txt.MaxLength = FontCount;
            labTotal.Text = "/" + FontCount.ToString();
            labelContent = labContent;
            // The focus and paste handlers recognise the placeholder by comparing against this
            // value.
            textBoxContent = txtContent;
        }

        /// <summary>
        /// 更新（修改）
        /// </summary>
        /// <param name="labContent">标签名</param>
        /// <param name="txtContent">文本框值（输入值）</param>
        public void RefreshContent(string labContent, string txtContent)
        {
            // Only the caption and text change, with black text marking real content. The limit
            // and placeholder stay as TiShi left them.
            lab.Text = labContent;
            txt.Text = txtContent;
            txt.ForeColor = Color.Black;
        }

        /// <summary>
        /// 离开文本框的时候
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box puts the gray placeholder back and sets Tag 0. Leaving with any
            // text sets Tag 1. The restored placeholder passes through txt_TextChanged, so the
            // counter shows its length.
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

        /// <summary>
        /// 当文本框获取焦点的时候
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            // Tag is set to 1 first; it returns to 0 only if the text turns out to be the
            // placeholder and is cleared.
            txt.Tag = 1;
            if (txt.Text == textBoxContent)
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                txt.Tag = 0;
            }
            else if (textBoxContent.Contains("\r\n"))
            {
                // The box stores line breaks as \n, so a multi-line placeholder saved with \r\n
                // needs this second comparison; "x\r\ny" is checked as "x\ny".
                string temp = textBoxContent;
                temp = temp.Replace("\r\n", "\n");//获取的地方会把回车替换成：\n
                if (txt.Text == temp)
                {
                    txt.ForeColor = Color.FromArgb(26, 26, 26);
                    txt.Text = "";
                    txt.Tag = 0;
                }
            }
        }

        /// <summary>
        /// 文本框内容改变了
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            
            //有时文本框里的内容是\r\n（回车）需要把\r\n替换成\n这样才能正确获取的文本框的长度
            //计算文本框到底有多少行需要用\n来判断否则当回车时获取的是回车为一个字符（\r\n）而不是想要的（\n）
            string textBoxTemp = txt.Text.Trim();
            // With FontTotal 8 and "ab\ncd\nef", the length is 8 with two newlines, giving a count
            // of 6; MaxLength becomes 10, so the two line breaks don't eat into the limit.
            int yunsuan = GetNCount(textBoxTemp);
            int shuChu = textBoxTemp.Length - yunsuan;
            if (shuChu <= FontTotal)
            {
                txt.MaxLength = FontTotal + yunsuan;
                labNow.Text = shuChu.ToString();
            }
            else
            {
                // Over the limit, the text stays but MaxLength shrinks to its trimmed length,
                // blocking further typing. With FontTotal 3 and "abcd", the counter reads 4.
                txt.MaxLength = textBoxTemp.Length;
                labNow.Text = shuChu.ToString();
            }
        }

        /// <summary>
        /// 用来计算文本域共有多少换行符，需要\n来判断（文本框内是\r\n）当回车时获取的是回车为一个字符（\r\n）而不是想要的（\n）字符没匹配到
        /// </summary>
        private int GetNCount(string ss)
        {
            // Each pass finds the next \n and keeps only what follows it, stopping when none is
            // left. "\r\n" is counted once, and "" returns 0.
            int num = 0;
            while (true)
            {
                int index = ss.IndexOf("\n");
                if(index >= 0){ num++; ss = ss.Substring(index + 1); }
                else{ break; }
            }
            return num;
        }

        /// <summary>
        /// 隐藏字数统计
        /// </summary>
        public void NoShow()
        {
            // Hides the counter only; txt_TextChanged still adjusts MaxLength.
            labNow.Visible = false;
            labTotal.Visible = false;
        }

        /// <summary>
        /// 文本框内容只读
        /// </summary>
        public void OnlyRead()
        {
            // Overrides any gray placeholder color and keeps the white look of the surrounding
            // panel.
            txt.ReadOnly = true;
            txt.BackColor = Color.White;
            txt.ForeColor = Color.Black;
        }

        private void txt_BindingContextChanged(object sender, EventArgs e)
        {
            labNow.Text = txt.Text.Trim().Length.ToString();
            // The first count above is replaced here by one that drops \n, matching
            // txt_TextChanged; "ab\ncd" shows 4.
            string str = txt.Text.Trim();
            if (str.Length > 0)
            {
                str = str.Replace("\n", "");
            }
            int len = str.Length;
            labNow.Text = len.ToString();
        }

        /// <summary>
        /// 标签和文本框提示内容
        /// </summary>
        /// <param name="IFNull">文本框内容是否能为空：AddMustFill：必须输入；输入内容可设置</param>
        /// <param name="TiShi">文本框内容为空弹框提示语录</param>
        public void IFNull(string IFNull, string TiShi)
        {
            // Stores both strings in labels the designer creates hidden; nothing in this class
            // reads them back.
            lab_IFNull.Text = IFNull;
            lab_TiShi.Text = TiShi;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Suppressing the key stops the default rich paste. The text is pasted below in
                // plain-text format once MaxLength reflects what fits.
                e.SuppressKeyPress = true;
                string strPaste = "";
                IDataObject iData = Clipboard.GetDataObject();
                string output = "";
                string oldTxt = txt.Text.Trim();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    strPaste = (string)iData.GetData(DataFormats.Text);
                    // Both parts are trimmed and joined, and \r\n is turned into \n so each line
                    // break is one character.
                    string newStr = oldTxt + strPaste.Trim();
                    newStr = newStr.Replace("\r\n", "\n");//获取的地方会把回车替换成：\n  
                    int yunsuan = GetNCount(newStr);
                    int shuChu = newStr.Length - yunsuan;
                    if (shuChu <= FontTotal)
                    {
                        txt.MaxLength = FontTotal + yunsuan;
                    }
                    else
                    {
                        // Lines are copied whole, each with a trailing \n, while the running count
                        // stays below FontTotal. The line that would reach it is cut to FontTotal
                        // - index characters and the loop stops. With FontTotal 4 and "abc\ndef":
                        // "abc" gives index 3 and output "abc\n", then "def" would reach 6, so 1
                        // character is taken, output is "abc\nd" and MaxLength becomes 5.
                        string[] arr = newStr.Split('\n');
                        int index = 0;
                        for (int i = 0; i < arr.Count(); i++)
                        {
                            if (i == 0)
                            {
                                if (arr[0].Length < FontTotal)
                                {
                                    index = arr[0].Length;
                                    output = output + arr[i] + "\n";//当前还是加回车
                                }
                                else
                                {
                                    int juli = FontTotal - index;
                                    index = index + juli;
                                    output = output + arr[0].Substring(0, juli);
                                    break;
                                }
                            }
                            else
                            {
                                if (index < FontTotal && index + arr[i].Length < FontTotal)
                                {
                                    index = index + arr[i].Length;
                                    output = output + arr[i] + "\n";//当前还是加回车
                                }
                                else
                                {
                                    int juli = FontTotal - index;
                                    index = index + juli;
                                    output = output + arr[i].Substring(0, juli);
                                    break;
                                }
                            }
                        }
                        // Because output still holds its newlines, MaxLength equals the limit plus
                        // the surviving line breaks.
                        txt.MaxLength = output.Length;
                    }
                }
                txt.Paste(DataFormats.GetFormat(DataFormats.Text));
            }
        }

        /// <summary>
        /// 设置文本框右键菜单
        /// </summary>
        /// <param name="textBox"></param>
        private void InitRichTextBoxContextMenu(RichTextBox textBox)
        {
            // Copy calls the box's own Copy, while Paste goes through PasteFont so menu pastes are
            // limited the same way as Ctrl+V.
            MenuItem item1 = new MenuItem("复制");
            item1.Click += delegate(object sender, EventArgs eventArgs) { textBox.Copy(); };

            MenuItem item2 = new MenuItem("粘贴");
            item2.Click += delegate(object sender, EventArgs eventArgs) { PasteFont(); };
            //主菜单项
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(item1);
            menu.MenuItems.Add(item2);
            textBox.ContextMenu = menu;
        }

        private void LabelMultiTxtMore_Load(object sender, EventArgs e)
        {
            InitRichTextBoxContextMenu(txt);
        }

        /// <summary>
        /// 粘贴事件
        /// </summary>
        private void PasteFont()
        {
            string strPaste = "";
            IDataObject iData = Clipboard.GetDataObject();
            string output = "";
            string textBoxTemp = txt.Text.Trim();
            // A visible placeholder is detected in trimmed, raw or \n-normalised form and cleared
            // so it isn't counted or left before the pasted text. The clear fires txt_TextChanged,
            // resetting MaxLength to FontTotal for the empty box.
            if (textBoxTemp == textBoxContent || txt.Text == textBoxContent || txt.Text == textBoxContent.Replace("\r\n", "\n"))
            {
                txt.ForeColor = Color.FromArgb(26, 26, 26);
                txt.Text = "";
                textBoxTemp = "";
            }
            // The rest mirrors the Ctrl+V handler: join, normalise, then either allow FontTotal
            // plus newlines or trim line by line.
            if (iData.GetDataPresent(DataFormats.Text))
            {
                strPaste = (string)iData.GetData(DataFormats.Text);
                string newStr = textBoxTemp + strPaste.Trim();
                newStr = newStr.Replace("\r\n", "\n");//获取的地方会把回车替换成：\n
                int yunsuan = GetNCount(newStr);
                int shuChu = newStr.Length - yunsuan;
                if (shuChu <= FontTotal)
                {
                    txt.MaxLength = FontTotal + yunsuan;
                }
                else
                {
                    string[] arr = newStr.Split('\n');
                    int index = 0;
                    for (int i = 0; i < arr.Count(); i++)
                    {
                        if (i == 0)
                        {
                            if (arr[0].Length < FontTotal)
                            {
                                index = arr[0].Length;
                                output = output + arr[i] + "\n";//当前还是加回车
                            }
                            else
                            {
                                int juli = FontTotal - index;
                                index = index + juli;
                                output = output + arr[0].Substring(0, juli);
                                break;
                            }
                        }
                        else
                        {
                            if (index < FontTotal && index + arr[i].Length < FontTotal)
                            {
                                index = index + arr[i].Length;
                                output = output + arr[i] + "\n";//当前还是加回车
                            }
                            else
                            {
                                int juli = FontTotal - index;
                                index = index + juli;
                                output = output + arr[i].Substring(0, juli);
                                break;
                            }
                        }
                    }
                    // MaxLength is set before the paste below, so the control's length limit
                    // applies to the inserted text.
                    txt.MaxLength = output.Length;
                }
            }
            txt.Paste(DataFormats.GetFormat(DataFormats.Text));
        }
    }
}
