/*
 * Makes text boxes inside an entry control wrap at the width actually visible once their handle
 * exists. On HandleCreated each box gets its visible width from KanDeJianKuanDu and is resized one
 * pixel wider and back. It then follows its parent panel's Layout so scroll bars that appear later
 * narrow it again. When the entry control leaves that panel, the Layout handler detaches itself.
 */
using System;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// 录入项控件（LabelTxt、LabelMultiTxt、LabelDropDown 等）的文本框按实际宽度折行。
    /// Mono 的 RichTextBox 只在构造时（默认大小 100×20）和句柄创建后的大小改变时取控件宽度作为折行宽度；
    /// 句柄创建前设置的文字、字体和颜色在句柄创建时按这个约 100 像素的旧宽度重新排版，之后不再按实际宽度折行，
    /// 录入内容和灰色提示都只有一两个字宽
    /// </summary>
    public static class ZheHangHelper
    {
        /// <summary>
        /// 句柄创建时文本框取实际宽度重新排版。Mono 按字体放大了录入项的设计尺寸，页面又把录入项设回页面的宽度，
        /// 文本框右边一段露在录入项外面看不到，这时把文本框截到录入项的右边，文字按看得到的宽度折行；
        /// 录入项所在的面板出现竖滚动条时，滚动条盖住录入项的右边一段，文本框再截到滚动条的左边
        /// </summary>
        public static void AnShiJiKuanDu(Control luRuXiang, params RichTextBox[] kuangs)
        {
            foreach (RichTextBox kuang in kuangs)
            {
                RichTextBox k = kuang;
                k.HandleCreated += delegate
                {
                    int kuan = KanDeJianKuanDu(luRuXiang, k);
                    // 宽度改一下再改回（或改成截短的宽度），文本框才按这个宽度重新排版
                    k.Width = kuan + 1;
                    k.Width = kuan;
                    // 面板的滚动条随后面加入的录入项出现，在面板每次排版（滚动条已更新）时重新截；录入项移出面板后不再截
                    ScrollableControl mianBan = luRuXiang.Parent as ScrollableControl;
                    LayoutEventHandler chongJie = null;
                    chongJie = delegate
                    {
                        if (luRuXiang.Parent != mianBan)
                        {
                            mianBan.Layout -= chongJie;
                        }
                        else
                        {
                            int xin = KanDeJianKuanDu(luRuXiang, k);
                            if (xin != k.Width)
                            {
                                k.Width = xin;
                            }
                        }
                    };
                    if (mianBan != null)
                    {
                        mianBan.Layout += chongJie;
                    }
                };
            }
        }

        /// <summary>
        /// 文本框在录入项和它所在面板里看得到的宽度，不比文本框现在的宽度大
        /// </summary>
        private static int KanDeJianKuanDu(Control luRuXiang, RichTextBox k)
        {
            int zuo = 0;
            // This sums Left offsets from the box up to the entry control, so the box must sit
            // somewhere inside it.
            for (Control c = k; c != luRuXiang; c = c.Parent)
            {
                zuo += c.Left;
            }
            int you = luRuXiang.ClientSize.Width;
            ScrollableControl mianBan = luRuXiang.Parent as ScrollableControl;
            if (mianBan != null && mianBan.VerticalScroll.Visible)
            {
                // The right edge is clipped by the scroll bar, in the entry control's coordinates.
                // For example, panel width 500, bar 17 and entry Left 10 give 473.
                you = Math.Min(you, mianBan.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - luRuXiang.Left);
            }
            int kuan = you - zuo;
            // A width of zero or less, or one wider than the box, keeps the current width, so a
            // box is only ever narrowed.
            return kuan <= 0 || kuan > k.Width ? k.Width : kuan;
        }
    }
}
