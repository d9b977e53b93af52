/*
 * Sends a user login and a function id to the remote OperateTime_PanDuan operation and turns the
 * reply into display text. The caller's stored credentials are used to sign and encode the
 * request. These credentials are copied from Global.Items into fields when the object is
 * constructed, so values set in Items later are not seen by an existing instance.
 */
using System;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;

namespace Fenrotia
{
    public class IFInOperateTime
    {
        private string strUserLogin = Fenrotia.Global.Items.ContainsKey("UserLogin") ? Fenrotia.Global.Items["UserLogin"].ToString() : "";
        private string strPassword = Fenrotia.Global.Items.ContainsKey("Password") ? Fenrotia.Global.Items["Password"].ToString() : "";
        private string strMac = Fenrotia.Global.Items.ContainsKey("Mac") ? Fenrotia.Global.Items["Mac"].ToString() : "";
        private string strClientVer = Fenrotia.Global.Items.ContainsKey("ClientVer") ? Fenrotia.Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Falls back to 100 when the key is missing.
        /// </summary>
        private int maxQueryNum = Fenrotia.Global.Items.ContainsKey("MaxQueryNum") ? Fenrotia.Global.Items["MaxQueryNum"].ToString().ToInt32() : 100;

        public string OperationTime_PanDuan(string UserLogin, string FunctionID)//操作时间（是否在系统规定的删除、修改界限内）
        {

            AlneDor.Attributes.OperateTime_PanDuan SYUserAttribute = new AlneDor.Attributes.OperateTime_PanDuan();

            SYUserAttribute.UserLogin = UserLogin;
            SYUserAttribute.FunctionID = FunctionID;

            string strAttribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(SYUserAttribute);

            // The signature comes from the stored credentials, not the UserLogin argument. Each
            // value, including the serialized attribute, is then encoded with JiaJieMi.EncodeStr
            // before being sent.
            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_attribute = JiaJieMi.EncodeStr(strAttribute);

            // ServicesAPI.Connect turns any failure into a string starting with "ERROR:", which
            // the next check catches.
            string result = ServicesAPI.Connect(proxy => proxy.OperateTime_PanDuan(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attribute));

            string retStr = string.Empty;
            // "ERROR:" is checked first. A reply with neither marker yields an empty string.
            if (result.Contains("ERROR:"))
            {
                retStr = "判断失败";
            }
            else if (result.Contains("XinXi:"))
            {
                // Removes the six-character prefix, so "XinXi:abc" becomes "abc".
                retStr = result.Substring("XinXi:".Length);
            }
            return retStr;
        }
    }
}
