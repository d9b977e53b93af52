/*
 * A row with a read-only caption, a combo box and a text box side by side, filled in one call
 * through TiShi. TiShi always locks the text box, then decides separately whether the combo box
 * may change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia
{
    public partial class LabelDropDownNew : UserControl
    {
        public string labelContent = string.Empty;
        public string textBoxContent = string.Empty;
        public LabelDropDownNew()
        {
            InitializeComponent();
            // Mono 下文本框按实际宽度折行（见 ZheHangHelper）
            ZheHangHelper.AnShiJiKuanDu(this, lab, txt);
         
        }
        //按钮关闭时的提示
        public void TiShi(string labContent, string txtContent,string ItemStr,string selectItem,bool IFChange = true)
        {
            this.lab.Text = labContent;
            this.txt.Text = txtContent;
            // OnlyRead disables cmb too, so the IFChange test at the end is what turns it back on;
            // txt stays read-only either way.
            OnlyRead();
            this.txt.ForeColor = Color.Gray;
            this.labelContent = labContent;
            this.textBoxContent = txtContent;
            if (!ItemStr.IsNullOrEmpty())
            {
                // Items are appended without clearing cmb first, so repeated calls add them again.
                // Example: "A#B#C" adds three items and selects "A"; an empty ItemStr adds nothing
                // and sets no selection.
                String[] itemLists = ItemStr.Split('#');
                for (int j = 0; j < itemLists.Count(); j++)
                {
                    cmb.Items.Add(itemLists[j]);
                }
                cmb.SelectedIndex = 0;
            }
            if (!selectItem.IsNullOrEmpty())
            {
                // This runs after the default first-item selection, so a non-empty selectItem
                // overrides it.
                cmb.Text = selectItem;
            }
           
            if (IFChange)
            {
                cmb.Enabled = true;
            }
            else
            {

                cmb.Enabled = false;
            }
        }
        //是否可以为空的显示
        public void IFNull(string IFNull, string TiShi)
        {
            // Both values go into labels the layout keeps hidden; here they are only stored.
            this.lab_IFNull.Text = IFNull;
            this.lab_TiShi.Text = TiShi;
        }
        public void RefreshContent(string labContent, string txtContent)
        {
            this.lab.Text = labContent;
        }

        #region"失去焦点事件"
        private void txt_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        #region"获得焦点事件"
        private void txt_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        public void OnlyRead()
        {
            this.txt.ReadOnly = true;
            this.txt.ForeColor = Color.Gray;
            this.cmb.Enabled = false;
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            #region 仅粘贴纯文本
            // Suppressing the key press stops RichTextBox's own paste, and Paste with the Text
            // format inserts only the plain-text form of the clipboard. Ctrl+Shift+V also passes
            // this test.
            if (e.Control && e.KeyCode == Keys.V)
            {
                e.SuppressKeyPress = true;
                txt.Paste(DataFormats.GetFormat(DataFormats.Text));
            }
            #endregion
        }
    }
}
