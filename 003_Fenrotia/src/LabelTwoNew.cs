/*
 * A header row with two fixed labels, white text on blue; TiShi sets the left caption and then the
 * right.
 */
using System;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// 录入内容的标题行（新样式）：左边为“内容标题”，右边为“录入内容”
    /// </summary>
    public partial class LabelTwoNew : UserControl
    {
        public LabelTwoNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置两列标题
        /// </summary>
        public void TiShi(string labContent1, string labContent2)
        {
            lab1.Text = labContent1;
            lab2.Text = labContent2;
        }
    }
}
