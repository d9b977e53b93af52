/*
 * Scales a form and every nested control down for screens smaller than 1200 by 800 pixels. The
 * public Initialize works out separate width and height factors from the primary screen and sizes
 * the form from the passed design size. It then hands the same factors to the private overload,
 * which walks the control tree and rescales each position and size. Background images are set to
 * stretch so they follow the new bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlneDor
{
    public class AutoSizeHelper
    {
        public void Initialize(Form mForm, Size size)
        {
            float ch = Screen.PrimaryScreen.Bounds.Height;
            float cw = Screen.PrimaryScreen.Bounds.Width;
            float hScale, wScale;
            // Each factor is capped at 1, so screens are never enlarged for; a 768-pixel-high
            // screen gives 768 / 800 = 0.96.
            if (ch >= 800)
            {
                hScale = 1;
            }
            else
            {
                hScale = ch / 800;
            }
            if (cw >= 1200)
            {
                wScale = 1;
            }
            else
            {
                wScale = cw / 1200;
            }            
            // On a screen of at least 1200 by 800 nothing is changed, not even the form size.
            if (wScale == 1 && hScale == 1)
            {
                return;
            }

            // A width of 1000 on a 1024-wide screen gives (int)(1000 * 0.8533) = 853; the cast
            // truncates.
            mForm.Width = (int)(size.Width * wScale);
            mForm.Height = (int)(size.Height * hScale);

            if (mForm.BackgroundImage != null)
            {
                mForm.BackgroundImageLayout = ImageLayout.Stretch;
            }

            foreach (Control control in mForm.Controls)
            {
                Initialize(control, wScale, hScale);
            }
        }

        /// <summary>
        /// Uses each control's current values, so a second call scales the controls again.
        /// </summary>
        private void Initialize(Control control, float wScale, float hScale)
        {
            control.Left = (int)(control.Left * wScale);
            control.Top = (int)(control.Top * hScale);

            control.Width = (int)(control.Width * wScale);
            control.Height = (int)(control.Height * hScale);

            if (control.BackgroundImage != null)
            {
                control.BackgroundImageLayout = ImageLayout.Stretch;
            }

            foreach (Control ctrl in control.Controls)
            {
                Initialize(ctrl, wScale, hScale);
            }
        }
    }


}
