/*
 * Restyles the BounceWindowNew prompt with fixed colors and larger fonts and keeps all of its
 * parsing and button behavior. The InitImage override runs at the start of the base Load handler.
 */
using System.Drawing;

namespace Fenrotia
{
    /// <summary>
    /// 提示框（学生样式，角色 r004），由 TransparentForm 打开。
    /// 成员与行为同 BounceWindowNew（Title“标题|类型”、Content、IFCancel；确定 OK，取消 Cancel），只是界面配色不同。
    /// </summary>
    public class BounceWindowNewForm : BounceWindowNew
    {
        public BounceWindowNewForm()
        {
            // This runs after the base constructor's InitializeComponent, so it replaces the
            // designer-assigned name.
            this.Name = "BounceWindowNewForm";
        }

        /// <summary>
        /// 学生端样式
        /// </summary>
        protected override void InitImage()
        {
            panel_Top.BackColor = Color.FromArgb(1, 107, 255);
            btn_OK.BackColor = Color.FromArgb(1, 107, 255);
            lab_Title.Font = new Font("黑体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            // The larger font is set before the base Load measures the content height, so the
            // label is sized for it.
            lab_Content.Font = new Font("黑体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BackColor = Color.FromArgb(237, 242, 252);
            panel_Content.BackColor = Color.FromArgb(237, 242, 252);
        }
    }
}
