// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.IO;
using AlviLio;

namespace FenrotiaServer
{
    // 尚未实现的被调用操作（开发中的临时文件）：实现一个操作时把它从这里删去，全部实现后删除本文件。
    public partial class FenrotiaService
    {
        // issue 5
        // issue 6
        public string GetOrganType() { throw new NotImplementedException(); }
        public string GetHighOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string organtypeid_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode) { throw new NotImplementedException(); }
        public string XiuGai_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode) { throw new NotImplementedException(); }
        public string XinJian_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode) { throw new NotImplementedException(); }
        public string ShanChu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode) { throw new NotImplementedException(); }
        public string DaoRu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Classes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string ShanChu_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string XiuGai_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string XinJian_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string ShanChu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string DaoRu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public result FileUploadMessage_FileUpAndDown(FileWrapper_Up FileWrapper_Up) { throw new NotImplementedException(); }
        public FileWrapper_Up FileDownloadMessage_FileUpAndDown(FileWrapper_Down_String FileWrapper_Down) { throw new NotImplementedException(); }
        public string InitialUser(string strUserLogin) { throw new NotImplementedException(); }
        public string User_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes, int maxQueryNum, int pageIndex) { throw new NotImplementedException(); }
        public string User_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode, int maxQueryNum, int pageIndex) { throw new NotImplementedException(); }
        public string User_XiuGai(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode) { throw new NotImplementedException(); }
        public string DaoRu_SchoolUser(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex) { throw new NotImplementedException(); }
        public string DaoRu_User(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex, string RoleName_Encode) { throw new NotImplementedException(); }
        public string User_DaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes, int maxQueryNum, int pageIndex) { throw new NotImplementedException(); }
        public string ChaXun_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode) { throw new NotImplementedException(); }
        public string XinJian_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode) { throw new NotImplementedException(); }
        public string XiuGai_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_OldName) { throw new NotImplementedException(); }
        public string ShanChu_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode) { throw new NotImplementedException(); }
        // issue 7
        public string XiuGai_RoleFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode) { throw new NotImplementedException(); }
        public string ShanChu_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode) { throw new NotImplementedException(); }
        public string DaoChu_OptionLog(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string OperateTime_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_ShanChu_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string OperateTime_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Delete_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string FileInfoSetting_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Encode) { throw new NotImplementedException(); }
        public string FileInfoSetting_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_ShanChu_Encode, string attribute_ChaXun_Encode) { throw new NotImplementedException(); }
        public string FileInfoSetting_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attributes_Delete_Encode, string attribute_ChaXun_Encode) { throw new NotImplementedException(); }
        public string InitResultInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string UserLogin_encode, string functionName_Encode) { throw new NotImplementedException(); }
        public string ChaXun_SchoolProjectA(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0") { throw new NotImplementedException(); }
        public string ChaXun_SchoolProjectANew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0") { throw new NotImplementedException(); }
        public string ChaXun_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0") { throw new NotImplementedException(); }
        public string ShanChu_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex) { throw new NotImplementedException(); }
        public string InitOrg_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string e_orgID) { throw new NotImplementedException(); }
        public string ChaXun_SchoolProjectAttributes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex) { throw new NotImplementedException(); }
        public string ShanChu_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex) { throw new NotImplementedException(); }
        public string ChaXun_CountryNameSchool(string e_UserLogIn) { throw new NotImplementedException(); }
        // issue 8
        public string ChaXun_InitResourceType(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode, string type = "1") { throw new NotImplementedException(); }
        public string ShanChu_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string XiuGai_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string XinZeng_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string XinZeng_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode) { throw new NotImplementedException(); }
        public string XiuGai_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode) { throw new NotImplementedException(); }
        public string XiuGai_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string XinZeng_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string InitOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac) { throw new NotImplementedException(); }
        public string ThirdPartyPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string ThirdPartyPermission_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string UserLogin_Encode) { throw new NotImplementedException(); }
        public string ThirdPartyPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string CourseList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode) { throw new NotImplementedException(); }
        public string GradeList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode) { throw new NotImplementedException(); }
        public string TeaPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string TeacherPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        // issue 9
        public string ChaXun_ProjectFinishState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentNo, string term) { throw new NotImplementedException(); }
        public string ChaXun_RecordAttributes_All(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID_Encode) { throw new NotImplementedException(); }
        public string XinJian_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string XinJian_RecordValue(string strUserLogin, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChexkXinJian_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string Create_ProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string Download_Record(string strattribute) { throw new NotImplementedException(); }
        public string ChaXun_ProjectAnnexNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ChongFuFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string Userlogin, string ProjectID, string Term) { throw new NotImplementedException(); }
        public string GetProjectFileInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID) { throw new NotImplementedException(); }
        public string ChaXun_RecordValue_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ProjectAnnexNew_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ShanChu_RecordValue_NormalTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode) { throw new NotImplementedException(); }
        public string TiJiao_RecordValue_New(string strUserLogin, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ShanChu_ChongFuFile_NormalTableNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string deleteList, string Userlogin, string ProjectID, string Term) { throw new NotImplementedException(); }
        public string XinJianWeed_ProjectFileNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_EvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string GetChildrenInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string userLogin_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute) { throw new NotImplementedException(); }
        public string ChaXun_RecordInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute, string maxQueryNum_Encode, string pageIndex_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Section(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute) { throw new NotImplementedException(); }
        public string ChaXun_TeaEvaluationInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string teaUserLogin) { throw new NotImplementedException(); }
        public string XinJianWeed_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string Create_ProjectAnnexWeed(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_SchoolProject_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string e_Info) { throw new NotImplementedException(); }
        public string ChaXun_Project_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string e_Info) { throw new NotImplementedException(); }
        public string XinJianWeed_ProjectFileNewSame(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        // issue 10
        // issue 11
        public string ChaXun_DaoChuState() { throw new NotImplementedException(); }
        public string PingJiaSituation_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string JudgeUserLogin_Encode, string JuderTerm_Encode, string JudgerPhase_Encode) { throw new NotImplementedException(); }
        public string XinJian_Result(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ProjectPingJiaState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentUserLogin_Encode, string JudgeUserLogin_Encode, string term_Encode) { throw new NotImplementedException(); }
        public string ChaXun_Result_OneProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_TeaEvaluation(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes, string strMaxQueryNum_Encode, string strPageIndex_Encode) { throw new NotImplementedException(); }
        public string TeaResult_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string BackToLuRu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string ProjectID_Encode, string RecordID_Encode) { throw new NotImplementedException(); }
        public string Result_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_ProjectPingJiaState_Classmate(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string StudentUserLogin, string term, string strJudger) { throw new NotImplementedException(); }
        public string Result_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode, string StudentUserLogin, string term) { throw new NotImplementedException(); }
        public string DaoChu_StuResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string operate_Encode) { throw new NotImplementedException(); }
        public string Check_StuRecordJudge(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode) { throw new NotImplementedException(); }
        public string ChaXun_GradeClass(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string teaUserLogin_Encode, string ProjectID_Encode, string Grade_Encode, string OrgID_Encode) { throw new NotImplementedException(); }
        public string XinJian_SameResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string strResult_Encode) { throw new NotImplementedException(); }
        // issue 12
    }
}
