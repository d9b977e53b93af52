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
        /// 句柄创建时把宽度改一下再改回，文本框取实际宽度重新排版
        /// </summary>
        public static void AnShiJiKuanDu(params RichTextBox[] kuangs)
        {
            foreach (RichTextBox kuang in kuangs)
            {
                kuang.HandleCreated += Kuang_HandleCreated;
            }
        }

        private static void Kuang_HandleCreated(object sender, EventArgs e)
        {
            RichTextBox kuang = (RichTextBox)sender;
            kuang.Width += 1;
            kuang.Width -= 1;
        }
    }
}
