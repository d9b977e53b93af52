/*
 * Service callback that shows each message pushed through ShowMessage in a modal message box.
 */
using System.Windows.Forms;
using AlviLio;
using System.ServiceModel;

namespace Fenrotia
{
    public class FenrotiaServiceCallback : JalmeVioServiceCallback
    {
        public void ShowMessage(string strMessage)
        {
            MessageBox.Show(strMessage);
        }
    }
}
