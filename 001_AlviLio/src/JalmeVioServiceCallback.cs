/*
 * Declares a callback contract through which a service pushes text messages to its client.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO.Compression;

namespace AlviLio
{
    public interface JalmeVioServiceCallback
    {
        /// <summary>
        /// One-way, so the sender does not wait for a reply.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ShowMessage(string strMessage);
    }
}
