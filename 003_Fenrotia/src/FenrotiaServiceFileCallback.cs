/*
 * Implements JalmeVioServiceFileCallback; ShowMessage displays the given text in a Windows Forms
 * message box.
 */
using System.ServiceModel;
using System.Windows.Forms;
using AlviLio;

namespace Fenrotia
{
    public class FenrotiaServiceFileCallback : JalmeVioServiceFileCallback
    {
        public void ShowMessage(string strMessage)
        {
            MessageBox.Show(strMessage);
        }
    }
}
