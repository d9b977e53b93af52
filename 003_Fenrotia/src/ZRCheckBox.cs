/*
 * Draws a check box from a picture and a label, and keeps its state both in the State string ("是",
 * "否" or empty) and in the IFChecked flag. A click toggles the picture and raises DoALLCHECKEvent
 * when the box becomes checked, or CancelALLCHECKEvent when it becomes unchecked. The SetLabel
 * methods store the display text along with keys the host reads back. SetState and SetEnable let
 * the host drive the box without raising events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrotia.Properties;

namespace Fenrotia
{
    public partial class ZRCheckBox : UserControl
    {
        public delegate void CancelALLCHECK();
        public delegate void DoALLCHECK();
        /// <summary>
        /// Both events are raised without a null check, so handlers must be attached before the
        /// picture can be clicked.
        /// </summary>
        public event CancelALLCHECK CancelALLCHECKEvent;
        public event DoALLCHECK DoALLCHECKEvent;
        public string labelText = string.Empty;
        public bool IFChecked = false;
        public string State = string.Empty;
        public string SocialCode = string.Empty;
        public string CourseID = string.Empty;
        public string teaUserLogin = string.Empty;
        public string teaCourse = string.Empty;
        public ZRCheckBox()
        {
            InitializeComponent();
        }

        private void pic_Click(object sender, EventArgs e)
        {
            // A box labelled "全选" toggles on IFChecked. Any other label toggles on State, and a
            // State other than "", "是" or "否" makes the click do nothing.
            if (lab.Text == "全选")
            {
                if (IFChecked == false)
                {
                    this.pic.Image = Resources.复选框_选中;
                    State = "是";
                    IFChecked = true;
                    DoALLCHECKEvent();
                }
                else if (IFChecked == true)
                {
                    this.pic.Image = Resources.复选框;
                    State = "否";
                    IFChecked = false;
                    CancelALLCHECKEvent();
                }
            }
            else if (State == "" || State == "否")
            {
                pic.Image = Resources.复选框_选中;
                this.State = "是";
                this.IFChecked = true;
                DoALLCHECKEvent();
            }
            else if (State == "是")
            {
                pic.Image = Resources.复选框;
                this.State = "否";
                this.IFChecked = false;
                CancelALLCHECKEvent();
            }
        }
        /// <summary>
        /// Setting the text to "全选" switches pic_Click to the IFChecked rule.
        /// </summary>
        public void SetLabel(string text)
        {
            this.lab.Text = text;
            this.labelText = text;
        }

        public void SetLabel_Party(string text, string socialCode)
        {
            this.lab.Text = text;
            this.labelText = text;
            this.SocialCode = socialCode;
        }

        public void SetLabel_Teacher(string text, string userLogin, string course)
        {
            this.lab.Text = text;
            this.labelText = text;
            this.teaUserLogin = userLogin;
            this.teaCourse = course;
        }

        /// <summary>
        /// The name is shown and the ID is kept for the host; the ID is the first parameter here.
        /// </summary>
        public void SetLabel_Course(string courseID, string courseName)
        {
            this.lab.Text = courseName;
            this.labelText = courseName;
            this.CourseID = courseID;
        }

        /// <summary>
        /// Changes only the image and State, not IFChecked, and raises no event, so a "全选" box
        /// still toggles by IFChecked on the next click. Values other than "是" and "否" are ignored.
        /// </summary>
        public void SetState(string state)
        {
            if (state == "是")
            {
                this.pic.Image = Resources.复选框_选中;
                State = "是";
            }
            else if (state == "否")
            {
                this.pic.Image = Resources.复选框;
                State = "否";
            }
        }

        /// <summary>
        /// Only the picture is enabled or disabled. A disabled picture raises no Click, so the box
        /// cannot be toggled. Other values are ignored.
        /// </summary>
        public void SetEnable(string enable)
        {
            if (enable == "是")
            {
                this.pic.Enabled = true;
            }
            else if (enable == "否")
            {
                this.pic.Enabled = false;
            }
        }
    }
}
