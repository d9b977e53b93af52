// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.IO;
using AlviLio;

namespace FenrotiaServer
{
    /// <summary>
    /// AlviLio.JalmeVioService 的实现。客户端与更新程序调用的操作按功能分在 FenrotiaService.*.cs 中；
    /// 这里是没有调用方的操作。
    /// </summary>
    public partial class FenrotiaService : JalmeVioService
    {
        public string GetData(int value) { throw new NotImplementedException(); }
        public string ChaXun_RecordAttributes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID_Encode) { throw new NotImplementedException(); }
        public string XiuGai_ProjectAndEnum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode) { throw new NotImplementedException(); }
        public string Check_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string TiJiao_RecordValue(string strUserLogin, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ChongFuFile_NormalTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string Userlogin, string ProjectID, string Term) { throw new NotImplementedException(); }
        public string ChaXun_Result(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_TeacherInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string userlogin_Encode) { throw new NotImplementedException(); }
        public string ChaXun_CodeInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string type_Encode) { throw new NotImplementedException(); }
        public string CheXiaoRecord(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string CheXiaoAttribute_Encode, string ChaXunattribute_Encode) { throw new NotImplementedException(); }
        public string RoleOrg_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes) { throw new NotImplementedException(); }
        public string ChaXun_ResourceQuXian(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_InitFunctionType(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string XinZeng_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string Role_Init(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_InitProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_InitGrade(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_InitCounty(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Function() { throw new NotImplementedException(); }
        public string GetUpdateFiles(string strCheckVersionAttr) { throw new NotImplementedException(); }
        public string ChaXun_StudentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode) { throw new NotImplementedException(); }
        public string DaoRu_Record(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string Initial_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strRoleID, string strOrg = "") { throw new NotImplementedException(); }
        public string ThirdParty_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac) { throw new NotImplementedException(); }
        public string Teacher_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac) { throw new NotImplementedException(); }
        public string TeaPermission_Clear(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strOrganID_Encode) { throw new NotImplementedException(); }
        public string ChaXun_School(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac) { throw new NotImplementedException(); }
        public string InitCountyAndSchool(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac) { throw new NotImplementedException(); }
        public string ShanChuFile_Parent(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Userlogin, string ProjectID, string Term, string FileName) { throw new NotImplementedException(); }
        public string ShanChu_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode) { throw new NotImplementedException(); }
        public string AddLogClient(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode) { throw new NotImplementedException(); }
    }
}
