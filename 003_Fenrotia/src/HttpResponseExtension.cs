/*
 * Adds a GetContent extension to HttpWebResponse that reads the whole response body as UTF-8 text
 * and disposes the response stream afterwards.
 */
using System.Text;
using System.IO;
using System.Net;

namespace Fenrotia
{
  public  static class HttpResponseExtension
    {
        public static string GetContent(this HttpWebResponse response)
        {
            using (Stream responseStream = response.GetResponseStream())
            {
                StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
                return reader.ReadToEnd();
            }
        }
    }
}
