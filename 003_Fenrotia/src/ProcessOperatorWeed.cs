/*
 * Moves one file between this client and a file server through WebClient and reports the outcome
 * as a string in UpDownBackMessage. Each constructor does the whole job: the upload one posts a
 * local file and then passes the server's reply on to the back-end service, while the two download
 * ones first ask the service for a download address through GetProjectannexUrl. The upload
 * constructor and the first download constructor start an asynchronous transfer and then block in
 * ShowDialog on a progress form, which their completed handlers close, so the constructor returns
 * only after the transfer ends. Results follow one convention: "ERROR:" plus a message on failure,
 * "DownOK" after a download, otherwise the service's reply.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace Fenrotia
{
    public class ProcessOperatorWeed
    {
        /// <summary>
        /// Progress dialog shown modally while an asynchronous transfer runs; the completed
        /// handlers close it, dispose it and set this field to null.
        /// </summary>
        private ProcessForm _processForm;
        private WebClient _client;

        private string UpLoadFilePath = string.Empty;
        private string UpDownType = string.Empty;
        private string UrlFilePath = string.Empty;
        private string WeedUrl = string.Empty;
        /// <summary>
        /// Bare file name shown in the progress messages; only the upload constructor sets it.
        /// </summary>
        private string filename = "";
        private string frmName = string.Empty;
        public int annexCount = 0;

        /// <summary>
        /// The five e_str values are stored by each transfer constructor and passed unchanged, in
        /// this order, to every service call.
        /// </summary>
        private string e_strSign;
        private string e_strUserLogin;
        private string e_strPassword;
        private string e_strClientVer;
        private string e_strMac;

        /// <summary>
        /// Extension of the uploaded file including the leading dot, e.g. ".pdf" for "report.pdf";
        /// it is sent together with the server path after the upload.
        /// </summary>
        private string fileExtension = "";


        #region 构造函数
        /// <summary>
        /// Attribute record for the upload; the upload constructor replaces this default with the
        /// caller's object, and the completion handler fills in the server path and extension
        /// before sending it.
        /// </summary>
        private AlneDor.Attributes.AttributevalueAdd attributevalueAdd = new AlneDor.Attributes.AttributevalueAdd();
        private string attribute;
        public delegate void UpDownResultDelegate(string str);
        public event UpDownResultDelegate UpDownResultEvent;
        /// <summary>
        /// Outcome the caller reads after a constructor returns: "ERROR:" plus a message on
        /// failure, "DownOK" after a download, or the service's reply after an upload.
        /// </summary>
        public string UpDownBackMessage;
        private FenrotiaSystemModel.Model.projectannex attributevalueDown = new FenrotiaSystemModel.Model.projectannex();
        /// <summary>
        /// 实例化此类
        /// </summary>
        public ProcessOperatorWeed()
        { 
        
        }


        /// <summary>
        /// UpLoad上传文件
        /// </summary>
        /// <param name="UpLoadFilePath">文件上传路径</param>
        /// <param name="WeedUrl">服务端接收地址</param>
        /// <param name="attributevalueAdd">属性信息</param>
        public ProcessOperatorWeed(string e_strSign, string e_strUserLogin, string e_strPassword, string e_strClientVer, string e_strMac, string UpLoadFilePath, string WeedUrl,AlneDor.Attributes.AttributevalueAdd attributevalueAdd)
        {
            this._processForm = new ProcessForm();
            this._client = new WebClient();

            // FileInfo only parses the path here; Name drops the directory part for the progress
            // text.
            this.filename = new System.IO.FileInfo(UpLoadFilePath).Name;
            this.filename = new System.IO.FileInfo(UpLoadFilePath).Name;
            this.fileExtension = new System.IO.FileInfo(UpLoadFilePath).Extension;
            this.e_strUserLogin = e_strUserLogin;
            this.e_strPassword = e_strPassword;
            this.e_strClientVer = e_strClientVer;
            this.e_strMac = e_strMac;
          
            this.e_strSign = e_strSign;
            this.attributevalueAdd = attributevalueAdd;

            //注册进度条相应事件
            this._client.UploadProgressChanged += new UploadProgressChangedEventHandler(WeedClient_UploadProgressChanged);

            //结束上传
            _client.UploadFileCompleted += new UploadFileCompletedEventHandler(WeedClient_UploadFileCompleted); 

            // Returns at once; progress and completion arrive through the two handlers registered
            // just above, which are attached before the transfer starts so its events reach them.
            _client.UploadFileAsync(new Uri(WeedUrl), "POST", UpLoadFilePath);

            _client.Dispose();

            // Blocks until WeedClient_UploadFileCompleted closes the form, so UpDownBackMessage
            // holds the final result when the constructor returns.
            this._processForm.ShowDialog();
        }

        /// <summary>
        /// DownLoad下载文件
        /// </summary>
        /// <param name="DownLoadPath">下载路径</param>
        public ProcessOperatorWeed(string e_strSign, string e_strUserLogin, string e_strPassword, string e_strClientVer, string e_strMac, string DownLoadPath, FenrotiaSystemModel.Model.projectannex projectannexItem)
        {
            try
            {
                this._processForm = new ProcessForm();
                this._client = new WebClient();

                this.e_strUserLogin = e_strUserLogin;
                this.e_strPassword = e_strPassword;
                this.e_strClientVer = e_strClientVer;
                this.e_strMac = e_strMac;
              
                this.e_strSign = e_strSign;

                // Asks the service for this attachment's download address; the reply is either an
                // address or a message.
                string str = GetProjectannexUrl(projectannexItem);

                // An empty reply, or one containing "ERROR" anywhere, is passed back as the result
                // without downloading; e.g. a reply "ERROR:..." becomes UpDownBackMessage
                // unchanged.
                if (str.Length > 0 && !str.Contains("ERROR"))
                {
                    //注册进度条相应事件
                    this._client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(WeedClient_DownloadProgressChanged);
                    //结束下载
                    _client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(WeedClient_DownloadFileCompleted); 

                    this._client.DownloadFileAsync(new Uri(str), DownLoadPath);

                    // The dialog is shown only when a download has started; it stays open until
                    // WeedClient_DownloadFileCompleted closes it.
                    this._processForm.ShowDialog();
                }
                else
                {
                    UpDownBackMessage = str;
                }

                _client.Dispose();
            }
            catch (Exception ex)
            {
                // Covers failures before or while starting the transfer, such as the service call
                // throwing or new Uri rejecting a malformed address.
                UpDownBackMessage = "ERROR:" + ex.Message;
            }
        }

        /// <summary>
        /// Same address lookup as the previous constructor, but it downloads synchronously and
        /// shows no progress form.
        /// </summary>
        public ProcessOperatorWeed(string e_strSign, string e_strUserLogin, string e_strPassword, string e_strClientVer, string e_strMac, string DownLoadPath, FenrotiaSystemModel.Model.projectannex projectannexItem, string IFShowBar)
        {
            try
            {
                this._client = new WebClient();

                this.e_strUserLogin = e_strUserLogin;
                this.e_strPassword = e_strPassword;
                this.e_strClientVer = e_strClientVer;
                this.e_strMac = e_strMac;
                
                this.e_strSign = e_strSign;

                string str = GetProjectannexUrl(projectannexItem);

                if (str.Length > 0 && !str.Contains("ERROR"))
                {
                    // Blocking call: it returns after the file is written, and any failure throws
                    // into the catch below, so "DownOK" is set only after success.
                    this._client.DownloadFile(new Uri(str), DownLoadPath);
                    UpDownBackMessage = "DownOK";

                    //结束下载
                    _client.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(FileWeedClient_DownloadFileCompleted); 
                }
                else
                {
                    UpDownBackMessage = str;
                }

                _client.Dispose();

            }
            catch (Exception ex)
            {
                UpDownBackMessage = "ERROR:" + ex.Message;
            }
        }
    
        #region 组建url
        /// <summary>
        /// 组建url
        /// </summary>
        private string GetProjectannexUrl(FenrotiaSystemModel.Model.projectannex vs)
        {
            // Serializes the attachment to JSON and runs it through EncodeStr before it is sent
            // with the five e_str values to Create_ProjectAnnexWeed. The reply is returned as is;
            // callers decide whether it is an address by their empty and "ERROR" checks.
            string str = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(vs);
            string new_attribute = AlneDor.Helper.JiaJieMi.EncodeStr(str);

            string result = ServicesAPI.Connect(proxy =>
            {
                return proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, new_attribute);
            });

            return result;
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 文件上传进度条事件方法
        /// </summary>
        private void WeedClient_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // The first progress callback makes the form visible; the completed handlers act only
            // while it is visible.
            if (!this._processForm.Visible)
            {
                this._processForm.Visible = true;
            }

            // ProgressPercentage runs from 0 to 100.
            this._processForm.ProcessValue = e.ProgressPercentage;
            this._processForm.MessageInfo = "正在上传" + filename;
        }

        private void WeedClient_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // Nothing is recorded and the form is not closed unless it was shown, which happens on
            // the first progress callback.
            if (this._processForm.Visible)
            {
                if (e.Error != null)
                {
                    //更新窗体上的状态信息
                    this._processForm.MessageInfo = "文件上传失败";
                    UpDownBackMessage = "ERROR:" + e.Error.Message;
                }
                else
                {
                    //更新窗体上的状态信息
                    this._processForm.MessageInfo = "文件上传成功";

                    // The response body of the POST, read as UTF-8 text, is taken as the file's
                    // path on the server.
                    string result = Encoding.UTF8.GetString(e.Result);

                    //更新窗体上的状态信息
                    this._processForm.MessageInfo = "正在保存" + filename;


                    attributevalueAdd.strFileServerPath = result;
                    attributevalueAdd.strFileExtension = fileExtension;

                    //更新文档
                    string str = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(attributevalueAdd);
                    string e_strattribute = AlneDor.Helper.JiaJieMi.EncodeStr(str);

                    // Sends the completed attribute record, serialized and encoded the same way as
                    // in GetProjectannexUrl, to XinJianWeed_ProjectFile; its reply becomes the
                    // upload's result.
                    string result2 = ServicesAPI.Connect(proxy =>
                    {
                        return proxy.XinJianWeed_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute);
                    });
            
                    UpDownBackMessage = result2;
                }

                //关闭窗体
                try
                {
                    // Closing the form ends ShowDialog in the constructor; errors while closing
                    // are ignored, and the field is cleared afterwards.
                    this._processForm.Close();
                    this._processForm.Dispose();
                    this._processForm = null;
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// 文件下载进度方法
        /// </summary>
        private void WeedClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Same visibility rule as the upload progress handler.
            if (!this._processForm.Visible)
            {
                this._processForm.Visible = true;
            }

            this._processForm.ProcessValue = e.ProgressPercentage;
            this._processForm.MessageInfo = "正在下载" + filename;

        }

        private void WeedClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Mirrors the upload completion: it sets the error text or "DownOK", then closes the
            // dialog so the constructor can return.
            if (this._processForm.Visible)
            {
                if (e.Error != null)
                {
                    //更新窗体上的状态信息
                    this._processForm.MessageInfo = "文件下载失败";
                    UpDownBackMessage = "ERROR:" + e.Error.Message;
                }
                else
                {
                    //更新窗体上的状态信息
                    this._processForm.MessageInfo = "文件下载成功";

                    UpDownBackMessage = "DownOK";
                }

                //关闭窗体
                try
                {
                    this._processForm.Close();
                    this._processForm.Dispose();
                    this._processForm = null;
                }
                catch (Exception ex)
                {

                }
            }
        }

         /// <summary>
        /// 文件下载方法
        /// </summary>
        private void FileWeedClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Sets the same result strings as the dialog-based handler, without touching any form.
            if (e.Error != null)
            {
                UpDownBackMessage = "ERROR:" + e.Error.Message;
            }
            else
            {
                UpDownBackMessage = "DownOK";
            }
        }
        #endregion

        #endregion

      
    }
}
