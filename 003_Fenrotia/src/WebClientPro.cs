/*
 * A WebClient whose requests use one Timeout value, in milliseconds, for both the response wait
 * and stream reads and writes. The default of 1,800,000 ms is 30 minutes.
 */
using System;
using System.Net;
namespace Fenrotia
{
    public class WebClientPro : WebClient
    {
        public int Timeout { get; set; }

        public WebClientPro(int timeout = 1800000)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = (HttpWebRequest)base.GetWebRequest(address);

            request.Timeout = Timeout;  //ms
            request.ReadWriteTimeout = Timeout;   //ms

            return request;

        }
    }
}
