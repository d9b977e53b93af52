using System.Windows.Forms;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// 写在分开文件里面
    /// </summary>
    public partial class SameEvaluationByTeacher : Form
    {
    }
}
