/*
 * A background thread records this machine's MAC address and the client version, then probes each
 * configured service address in order. It stops at the first address whose heartbeat call returns
 * and stores that address. The final close is posted back to the UI thread, so DialogResult is set
 * on the form's own thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using AlviLio;
using Fenrotia;

namespace TB_Inbar_Core
{
    /// <summary>
    /// 启动等待窗体：显示期间依次探测 Global.ARRAY_SERVICE 中的服务地址（GetHeartBeat），
    /// 把第一个有应答的地址放入 Global.Items["Service"]，并设置本机的 Mac 与 ClientVer。
    /// 找到服务时以 OK 关闭，否则以 Cancel 关闭。
    /// </summary>
    public class WaitForm : Form
    {
        private Label lab_Info;

        public WaitForm()
        {
            this.lab_Info = new Label();
            this.lab_Info.Dock = DockStyle.Fill;
            this.lab_Info.TextAlign = ContentAlignment.MiddleCenter;
            this.lab_Info.Font = new Font("微软雅黑", 12F);
            this.lab_Info.Text = "正在连接服务器，请稍候……";
            this.Controls.Add(this.lab_Info);
            this.ClientSize = new Size(360, 120);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += WaitForm_Shown;
        }

        private void WaitForm_Shown(object sender, EventArgs e)
        {
            // Started in Shown so the handle exists for the closing BeginInvoke. As a background
            // thread, a stalled probe does not keep the process alive.
            Thread thread = new Thread(FindService);
            thread.IsBackground = true;
            thread.Start();
        }

        private void FindService()
        {
            SetItem("Mac", GetMac());
            SetItem("ClientVer", Application.ProductVersion);
            bool found = false;
            foreach (string service in Global.ARRAY_SERVICE)
            {
                try
                {
                    // A returning GetHeartBeat is the only test of an address; any exception moves
                    // on to the next one.
                    InstanceContext context = new InstanceContext(new FenrotiaServiceCallback());
                    var factory = new DuplexChannelFactory<JalmeVioService>(context, service);
                    factory.CreateChannel().GetHeartBeat();
                    factory.Close();
                    SetItem("Service", service);
                    found = true;
                    break;
                }
                catch (Exception)
                {
                }
            }
            this.BeginInvoke(new Action(() =>
            {
                this.DialogResult = found ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
            }));
        }

        private static void SetItem(string key, object value)
        {
            // Writes come from the worker thread, so they lock on the dictionary object itself.
            lock (Global.Items)
            {
                Global.Items[key] = value;
            }
        }

        private static string GetMac()
        {
            // Takes the first non-loopback interface with a non-empty address, in system order,
            // and returns an empty string if there is none. ToString gives the hex digits without
            // separators.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }
    }
}
