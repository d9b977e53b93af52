using System.ServiceModel;

namespace AlviLio
{
    /// <summary>
    /// Callback contract requires a duplex binding; the server pushes messages through
    /// JalmeVioServiceFileCallback.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(JalmeVioServiceFileCallback))]
    public interface JalmeVioServiceFile
    {
        [OperationContract]
        result FileUploadMessage_FileUpAndDown(FileWrapper_Up FileWrapper_Up);
        [OperationContract]
        FileWrapper_Up FileDownloadMessage_FileUpAndDown(FileWrapper_Down_String FileWrapper_Down);

    }

    public interface JalmeVioServiceFileCallback
    {
        /// <summary>
        /// One-way, so the server does not wait for the client to process the message.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ShowMessage(string strMessage);
    }
}
