/*
 * Declares delegate types for parameterless callbacks returning a Point or a Size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia.基础信息管理
{
    public partial class InforManagerNew : Form
    {
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();
    }
}
