/*
 * Defines the WCF contracts for a file service. CompositeType is a plain data contract with two
 * defaulted values. The other classes are message contracts that control which members travel as
 * SOAP headers and which as the body. The upload class streams raw bytes in the body with all
 * metadata in headers. The string-based classes carry their values as text.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace AlviLio
{
    // 使用 DataContract 將會新增到 Service 的複合類型。
    [DataContract]
    public class CompositeType
    {
        /// <summary>
        /// These initializers supply the values for objects created with new on either side.
        /// </summary>
        bool boolValue = true;
        string stringValue = "Hello ";

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }
    }

    /// <summary>
    /// A Stream body member must be the only body member for WCF to stream it, so every other value
    /// here is sent as a header.
    /// </summary>
    [MessageContract]  
    public class FileWrapper_Up  
    {  
        [MessageHeader]
        public string strUserLogin;
        [MessageHeader]
        public string strPassword;
        [MessageHeader]
        public string strClientVer;
        [MessageHeader]
        public string strMac;
        [MessageHeader]
        public string FileName; 
        [MessageHeader]
        public long FileLength; 
        [MessageHeader]
        public string IFDirectory; 
        [MessageHeader]
        public string IFCompressed;
        [MessageHeader]
        public bool bFirst;
        [MessageHeader]
        public bool bLast;
        /// <summary>
        /// Being nullable, FileTo can be sent with no value rather than a default zero.
        /// </summary>
        [MessageHeader]
        public Nullable<int> FileTo; 
        [MessageHeader]
        public string FileServerPath; 
        [MessageHeader]
        public string FileOtherServerPath; 
        /// <summary>
        /// BufferLength and FileLength are separate headers, so the receiver gets both the size of
        /// this body and the total declared length.
        /// </summary>
        [MessageHeader]
        public long BufferLength;

        [MessageBodyMember]  
        public System.IO.Stream bufferUp;  
    } 

    /// <summary>
    /// Every member is a header, so the message body is empty and even content travels in the
    /// header block.
    /// </summary>
    [MessageContract]
    public class FileWrapper_Up_String
    {
        [MessageHeader]
        public string strSign;  
        [MessageHeader]
        public string strUserLogin;
        [MessageHeader]
        public string strPassword;
        [MessageHeader]
        public string strClientVer;
        [MessageHeader]
        public string strMac;
        [MessageHeader]
        public string content;
    }

    /// <summary>
    /// The reply wraps a single string as the whole message body.
    /// </summary>
    [MessageContract]
    public class result
    {
        [MessageBodyMember]
        public string returnresult;
    }

    [MessageContract]  
    public class FileWrapper_Down  
    {  
        /// <summary>
        /// Only strUserLogin goes in the body; the remaining members are headers.
        /// </summary>
        [MessageBodyMember]
        public string strUserLogin { get; set; }
        [MessageHeader]
        public string strPassword { get; set; }
        [MessageHeader]
        public string strClientVer { get; set; }
        [MessageHeader]
        public string strMac { get; set; }
        [MessageHeader]
        public string FileName { get; set; }
        [MessageHeader]
        public string FilePath { get; set; }
        [MessageHeader]
        public int indexDown { get; set; }
        [MessageHeader]
        public int maxUpDownLength { get; set; }
        /// <summary>
        /// The backing-field initializers make IFDirectory and IFDeleteServerFile default to "否"
        /// and FileFrom to 0 when a caller leaves them unset.
        /// </summary>
        [MessageHeader]
        public string IFDirectory { get { return ifDirectory; } set { ifDirectory = value; } } string ifDirectory="否"; 
        [MessageHeader]
        public string IFDeleteServerFile { get { return ifDeleteServerFile; } set { ifDeleteServerFile = value; } } string ifDeleteServerFile = "否"; 
        [MessageHeader]
        public int? FileFrom { get { return fileFrom; } set { fileFrom = value; } } int? fileFrom = 0; 
    }

    /// <summary>
    /// Same fields as FileWrapper_Down, with numeric values typed as strings and an added strSign.
    /// Both strSign and strUserLogin are body members.
    /// </summary>
    [MessageContract]
    public class FileWrapper_Down_String  
    {
        [MessageBodyMember]
        public string strSign { get; set; }

        [MessageBodyMember]
        public string strUserLogin { get; set; }
        [MessageHeader]
        public string strPassword { get; set; }
        [MessageHeader]
        public string strClientVer { get; set; }
        [MessageHeader]
        public string strMac { get; set; }
        [MessageHeader]
        public string FileName { get; set; }
        [MessageHeader]
        public string FilePath { get; set; }
        [MessageHeader]
        public string indexDown { get; set; }
        [MessageHeader]
        public string maxUpDownLength { get; set; }
        [MessageHeader]
        public string IFDirectory { get { return ifDirectory; } set { ifDirectory = value; } } string ifDirectory = "否";
        [MessageHeader]
        public string IFDeleteServerFile { get { return ifDeleteServerFile; } set { ifDeleteServerFile = value; } } string ifDeleteServerFile = "否";
        /// <summary>
        /// FileFrom defaults to the text "0" here, matching the integer 0 default in
        /// FileWrapper_Down.
        /// </summary>
        [MessageHeader]
        public string FileFrom { get { return fileFrom; } set { fileFrom =value; } } string fileFrom = "0";
    }
}
