using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// 主窗体的基类
    /// </summary>
    public class StabdardForm : Form
    {
    }
}
