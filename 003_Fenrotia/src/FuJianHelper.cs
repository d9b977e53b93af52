using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using AlneDor;
using Newtonsoft.Json;
using AlneDor.Attributes;

namespace Fenrotia
{
    public class FuJianHelper
    {
        string InnerIPState = !Global.Items.ContainsKey("InnerIPState") ? "" : Global.Items["InnerIPState"].ToString();
        string strInnerUrl = !Global.Items.ContainsKey("FileServerInnerUrl") ? "" : Global.Items["FileServerInnerUrl"].ToString();
        string strUrl = !Global.Items.ContainsKey("FileServerUrl") ? "" : Global.Items["FileServerUrl"].ToString();
        /// <summary>
        /// Returns "fid#ms" from the first attempt, a bare fid from the retry, or an "ERROR:"
        /// message.
        /// </summary>
        public string UploadFuJian(AttributevalueAdd attribute)
        {
            //获取文件信息
            try
            {
                string uploadMessage = string.Empty;
                string webInfo = string.Empty;
                string url = string.Empty;
                // "是" selects the inner URL and "否" the outer one. With any other value, url stays
                // empty, creating the request fails, and the outer catch returns its message.
                if (InnerIPState == "是")
                {
                    url = strInnerUrl + "dir/assign";
                    webInfo = "内网";
                }
                else if (InnerIPState == "否")
                {
                    url = strUrl + "dir/assign";
                    webInfo = "外网";
                }
                AttributevalueAdd thisFile = new AttributevalueAdd();
                thisFile = attribute;
                HttpWebResponse webResponse = CreateGetHttpResponse(url);
                WebClientPro webClient = new WebClientPro(1800000);
                // The upload reuses the assign response's Authorization header. An exception
                // before the inner try skips the retry.
                webClient.Headers.Add("Authorization", webResponse.Headers["Authorization"]);

                FileInfo file = new FileInfo(thisFile.path);
                try
                {
                    AssignResult assignResult = JsonConvert.DeserializeObject<AssignResult>(webResponse.GetContent());
                    string strFileName = file.FullName;
                    string strPublicUrl = string.Empty;
                    if (InnerIPState == "否")
                    {
                        string[] arrUrls = assignResult.publicUrl.Split(':');
                        string[] arrCurUrls = strUrl.Split('/');
                        string strCurUrl = arrCurUrls[2];
                        string[] arrCurUrl = strCurUrl.Split(':');
                        strPublicUrl = arrCurUrl[0] + ":" + arrUrls[1];
                    }
                    else
                    {
                        strPublicUrl = assignResult.publicUrl;
                    }
                    // Only UploadFile is timed, and the milliseconds follow "#" in the result.
                    System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                    sw.Start();
                    byte[] retval = webClient.UploadFile("http://" + strPublicUrl + "/" + assignResult.fid, strFileName);
                    sw.Stop();
                    string result = System.Text.Encoding.UTF8.GetString(retval);
                    if (result.Contains("size"))
                    {
                        string restultTime = sw.ElapsedMilliseconds.ToString();
                        return assignResult.fid + "#" + restultTime;
                    }
                    else
                    {
                        return "ERROR:" + file.Name + "上传失败";
                    }
                }
                catch (Exception)
                {
                    // Reached on any failure after the first assign. It repeats assign and upload
                    // against strUrl, uses publicUrl unchanged, and returns no timing.
                    try
                    {
                        string urlWB = strUrl + "dir/assign";
                        HttpWebResponse webResponseWB = CreateGetHttpResponse(urlWB);
                        WebClientPro webClientWB = new WebClientPro(1800000);
                        webClientWB.Headers.Add("Authorization", webResponseWB.Headers["Authorization"]);
                        AssignResult assignResultWB = JsonConvert.DeserializeObject<AssignResult>(webResponseWB.GetContent());
                        string strFileNameWB = file.FullName;
                        byte[] retvalWB = webClientWB.UploadFile("http://" + assignResultWB.publicUrl + "/" + assignResultWB.fid, strFileNameWB);
                        string resultWB = System.Text.Encoding.UTF8.GetString(retvalWB);
                        if (resultWB.Contains("size"))
                        {
                            return assignResultWB.fid;
                        }
                        else
                        {
                            return "ERROR:" + file.Name + "上传失败";
                        }
                    }
                    catch (Exception)
                    {
                        return "ERROR:" + file.Name + "上传失败";
                    }
                }
            }
            catch (IOException)
            {
                return "ERROR:" + attribute.strFileName + attribute.strFileExtension + "文件正在处于打开状态或被其它软件访问";
            }
            catch (Exception ex)
            {
                return "ERROR:文件上传失败" + ex.Message;
            }
        }

        /// <summary>
        /// Looks up fid through strUrl, rewrites the first location's host as UploadFuJian does,
        /// and sends a DELETE with the lookup's Authorization header. Returns "" on success, or
        /// "ERROR:" plus the message on any failure, including a lookup with no locations.
        /// </summary>
        public string DeleteWeedsFiles(string fid)
        {
            string result = "";
            try
            {
                string urlLookup = strUrl + "dir/lookup?fileId=" + fid + "&read=yes";
                HttpWebResponse webBookupResponse = CreateGetHttpResponse(urlLookup);
                LookupResult lookupResult = JsonConvert.DeserializeObject<LookupResult>(webBookupResponse.GetContent());
                string publicurl = string.Empty;
                string[] arrUrls = lookupResult.locations[0].publicUrl.Split(':');
                string[] arrCurUrls = strUrl.Split('/');
                string strCurUrl = arrCurUrls[2];
                string[] arrCurUrl = strCurUrl.Split(':');
                publicurl = arrCurUrl[0] + ":" + arrUrls[1];
                HttpWebResponse webDeleteResponse = CreateDeleteHttpResponse("http://" + publicurl + "/" + fid, webBookupResponse.Headers["Authorization"]);
                string response = webDeleteResponse.GetContent();
            }
            catch (Exception ex)
            {
                result = "ERROR:" + ex.Message;
            }
            return result;
        }

        //创建WebRequest对象 
        public HttpWebResponse CreateGetHttpResponse(string url)
        {
            // GetResponse throws WebException on error status codes, and the callers' catch blocks
            // turn that into "ERROR:" strings.
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            return request.GetResponse() as HttpWebResponse;
        }

        public HttpWebResponse CreateDeleteHttpResponse(string url, string token)
        {
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "DELETE";
            request.Headers.Add("Authorization", token);
            return request.GetResponse() as HttpWebResponse;
        }
    }
}
