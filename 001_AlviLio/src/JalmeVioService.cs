/*
 * Declares the duplex WCF service contract that clients call and server classes implement. Every
 * operation is two-way, so each call waits for a reply, and all but three return their result as
 * one string. Most operations begin with the same five strings, strSign, strUserLogin,
 * strPassword, strClientVer and strMac, then take operation-specific strings, many ending in
 * _Encode. Several also take a page size and page index. The interface holds no state and needs no
 * call order, but implementations and generated proxies must match it member for member, because
 * WCF builds message names from the method and parameter names by default.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;


namespace AlviLio
{
    /// <summary>
    /// Declaring a callback contract makes this a duplex service. Its endpoints need a binding that
    /// supports callbacks, and clients must supply an instance of JalmeVioServiceCallback when
    /// they open the channel.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(JalmeVioServiceCallback))]
    public interface JalmeVioService
    {
        /// <summary>
        /// Takes a plain int rather than a string. It and the next few operations have none of the
        /// shared five-string prefix, so an implementation receives only what is declared here. A
        /// typed proxy cannot send a non-numeric value for it.
        /// </summary>
        [OperationContract]
        string GetData(int value);

        /// <summary>
        /// Has no parameters, so the request body is only the operation wrapper. The action,
        /// derived from the contract and method names, is all that separates this call from the
        /// other parameterless operations.
        /// </summary>
        [OperationContract]
        string GetHeartBeat();

        /// <summary>
        /// The lowercase c is part of the operation name on the wire. Renaming the method changes
        /// the action header, and existing clients that still send the old name stop reaching it.
        /// </summary>
        [OperationContract]
        string Initialcombo();

        /// <summary>
        /// First operation using the five-string prefix that most of this contract shares. Every
        /// implementation receives those strings in this order, followed here by Email_Encode and
        /// Func_Encode. WCF names message elements after parameters by default, so renaming any
        /// parameter, including the mixed-case Email_Encode, changes the message the service
        /// expects.
        /// </summary>
        [OperationContract]
        string GetCode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Email_Encode, string Func_Encode);

        /// <summary>
        /// The lowercase initial, as in userLogin, is part of the operation name. All seven
        /// arguments are strings, so a caller that swaps two positions still compiles and the
        /// mix-up only shows at run time.
        /// </summary>
        [OperationContract]
        string userRegister(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strModel_Encode);

        /// <summary>
        /// The trailing stuNo has no _Encode suffix, unlike most trailing parameters. The contract
        /// enforces no format either way, because every argument is just a string.
        /// </summary>
        [OperationContract]
        string GetStudentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string stuNo);

        /// <summary>
        /// Parameterless. The name is fixed by the contract exactly as spelled, so proxies and
        /// implementations must use that spelling to stay connected.
        /// </summary>
        [OperationContract]
        string GetUserAgreemnet();

        //角色功能查询
        [OperationContract]
        string ChaXun_Role();

        //功能查询
        [OperationContract]
        string ChaXun_RoleFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode);

        //功能保存
        [OperationContract]
        string XiuGai_RoleFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode);

        //登录
        [OperationContract]
        string userLogin(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str1_Encode, string str2_Encode, string Style_Encode, string EAttr_Encode);

        //绑定EID
        [OperationContract]
        string IFBindEID(string EID_Encode);

        /// <summary>
        /// Returns its value as a string rather than a DateTime, so the format is whatever the
        /// implementation writes, and clients must parse it themselves.
        /// </summary>
        [OperationContract]
        string GetServiceTime();
        
        //查询导出权限
        [OperationContract]
        string ChaXun_DaoChuState();

        /// <summary>
        /// Parameterless string operation. The contract says nothing about the structure of the
        /// result, so any change to that structure must be matched in every client that reads it.
        /// </summary>
        [OperationContract]
        string GetOrganType();

        /// <summary>
        /// Adds one parameter, organtypeid_Encode, after the prefix. Element names are
        /// case-sensitive, so the lowercase spelling has to match on both sides.
        /// </summary>
        [OperationContract]
        string GetHighOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string organtypeid_Encode);

        /// <summary>
        /// The paging pair, maxquerynum_Encode and pageindex_Encode, arrives as strings, so the
        /// implementation converts them itself. The int paging used by User_ChaXun and related user
        /// operations does not apply here.
        /// </summary>
        [OperationContract]
        string ChaXun_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode);

        /// <summary>
        /// Carries a change payload together with the same query and paging strings ChaXun_Organ
        /// takes, so one round trip hands the implementation both. XinJian_Organ, ShanChu_Organ and
        /// DaoRu_Organ share the same trailing triple.
        /// </summary>
        [OperationContract]
        string XiuGai_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode);

        /// <summary>
        /// The signature spans two source lines. The request body still follows the declared order:
        /// prefix, str_xinzeng_Encode, str_chaxun_Encode, maxquerynum_Encode, pageindex_Encode.
        /// </summary>
        [OperationContract]
        string XinJian_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, 
        string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode);

        /// <summary>
        /// Only the first operation-specific argument, str_shanchu_Encode, differs from its
        /// neighbours. The query and paging strings after it keep the same names and order.
        /// </summary>
        [OperationContract]
        string ShanChu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode);

        /// <summary>
        /// strList_Encode arrives as one string, however many entries it holds. The whole payload
        /// must therefore fit within the binding's maximum message size and string-content quotas,
        /// or the call is rejected before the implementation runs.
        /// </summary>
        [OperationContract]
        string DaoRu_Organ(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string str_chaxun_Encode, string maxquerynum_Encode, string pageindex_Encode);

        //perject
        [OperationContract]
        string ChaXun_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode);

        //查询指定学生的项目完成状态
        [OperationContract]
        string ChaXun_ProjectFinishState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string StudentNo, string term);

        /// <summary>
        /// Takes a single strList_Encode after the prefix and no paging values. As with
        /// DaoRu_Organ, the list travels whole inside one message.
        /// </summary>
        [OperationContract]
        string ShanChu_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode);

        /// <summary>
        /// Takes ID_Encode before Name_Encode. Both are strings, so a proxy call that swaps them
        /// compiles without warning.
        /// </summary>
        [OperationContract]
        string XiuGai_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ID_Encode, string Name_Encode);

        /// <summary>
        /// Takes only Name_Encode after the prefix, the same trailing name that XiuGai_Project
        /// pairs with an ID.
        /// </summary>
        [OperationContract]
        string XinZeng_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Name_Encode);

        /// <summary>
        /// Its parameter list is identical to that of ChaXun_RecordAttributes_All. Only the
        /// operation name separates the two requests on the wire.
        /// </summary>
        [OperationContract]
        string ChaXun_RecordAttributes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ProjectID_Encode);

        //查询项目下的所有属性字段
        [OperationContract]
        string ChaXun_RecordAttributes_All(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ProjectID_Encode);

        /// <summary>
        /// Takes one strList_Encode after the prefix, so everything the operation needs has to be
        /// packed into that single string.
        /// </summary>
        [OperationContract]
        string XiuGai_ProjectAndEnum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strList_Encode);

        /// <summary>
        /// Same signature as Check_ProjectFile: the prefix plus one strattribute_Encode.
        /// </summary>
        [OperationContract]
        string XinJian_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// Shares XinJian_ProjectFile's parameters exactly. A client choosing between them changes
        /// only the operation it invokes, not the arguments it builds.
        /// </summary>
        [OperationContract]
        string Check_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// Takes only strUserLogin and strattribute_Encode, without strSign, strPassword,
        /// strClientVer or strMac. The implementation therefore gets no more than these two
        /// strings, unlike ChexkXinJian_RecordValue, which has the full prefix.
        /// </summary>
        [OperationContract]
        string XinJian_RecordValue(string strUserLogin, string strattribute_Encode);

        /// <summary>
        /// The name's spelling is fixed by the contract. The parameters are the full prefix plus
        /// strattribute_Encode, the same attribute parameter XinJian_RecordValue takes with a
        /// shorter prefix.
        /// </summary>
        [OperationContract]
        string ChexkXinJian_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// Its parameter list is identical to that of ChaXun_RecordValue_TempTable.
        /// </summary>
        [OperationContract]
        string ChaXun_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// The annex and record-value operations around here mostly share one shape: the prefix
        /// plus a single strattribute_Encode. Whatever fields each needs must be packed into that
        /// one string.
        /// </summary>
        [OperationContract]
        string ChaXun_ProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Same shape as ChaXun_ProjectAnnex. Only the operation name tells the service which
        /// action to take.
        /// </summary>
        [OperationContract]
        string Create_ProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Prefix plus strattribute_Encode, like the annex operations just above.
        /// </summary>
        [OperationContract]
        string ShanChu_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Takes a single strattribute, with no prefix and no _Encode suffix. Its string result is
        /// carried whole in one reply, so the binding's quotas bound its size.
        /// </summary>
        [OperationContract]
        string Download_Record(string strattribute);

        /// <summary>
        /// Its parameter list is identical to that of ChaXun_ProjectAnnexNew_TempTable.
        /// </summary>
        [OperationContract]
        string ChaXun_ProjectAnnexNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Takes strUserLogin in the prefix and also a separate Userlogin. They are distinct
        /// elements that can differ, so an implementation must read the one it means. deleteList,
        /// Userlogin, ProjectID and Term have no _Encode suffix, and the two NormalTable variants
        /// repeat them.
        /// </summary>
        [OperationContract]
        string ShanChu_ChongFuFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string deleteList, string Userlogin, string ProjectID, string Term);

        /// <summary>
        /// ProjectID is a plain string without the _Encode suffix.
        /// </summary>
        [OperationContract]
        string GetProjectFileInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ProjectID);

        //来自表aRecordValue_TempTable

        [OperationContract]
        string ChaXun_RecordValue_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Same parameters as ChaXun_ProjectAnnexNew. Only the name differs, so the two cannot be
        /// told apart by their arguments.
        /// </summary>
        [OperationContract]
        string ChaXun_ProjectAnnexNew_TempTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Like XinJian_RecordValue, takes only strUserLogin and strattribute_Encode, without the
        /// rest of the prefix. TiJiao_RecordValue_New has the same two-parameter shape.
        /// </summary>
        [OperationContract]
        string TiJiao_RecordValue(string strUserLogin, string strattribute_Encode);

        //删除属性值表中的值

        [OperationContract]
        string ShanChu_ChongFuFile_NormalTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string deleteList, string Userlogin, string ProjectID, string Term);

        //ShanChu_RecordValue用aRecordValue_NormalTable去替换新建的属性值表里面的值

        [OperationContract]
        string ShanChu_RecordValue_NormalTable(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strEncode);

        //把属性值表里面的值update到附件里面去

        [OperationContract]
        string TiJiao_RecordValue_New(string strUserLogin, string strattribute_Encode);

        //新的方法ShanChu_ChongFuFile_NormalTableNew
        //删除项目档案名称对应的附件结录信息
        [OperationContract]
        string ShanChu_ChongFuFile_NormalTableNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string deleteList, string Userlogin, string ProjectID, string Term);

        /// <summary>
        /// Shares its exact signature with XinJianWeed_ProjectFile, XinJianWeed_ProjectFileNewSame
        /// and XinJianWeed_ProjectFileNewDifference: the prefix plus one strattribute_Encode.
        /// </summary>
        [OperationContract]
        string XinJianWeed_ProjectFileNew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// Takes three separate encoded strings after the prefix, in the order user, term, phase.
        /// All are strings, so order mistakes pass the compiler.
        /// </summary>
        [OperationContract]
        string PingJiaSituation_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string JudgeUserLogin_Encode, string JuderTerm_Encode, string JudgerPhase_Encode);

        /// <summary>
        /// The prefix plus a single strattribute_Encode.
        /// </summary>
        [OperationContract]
        string ChaXun_EvaluationList(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Same shape as ChaXun_EvaluationList and XinJian_Result.
        /// </summary>
        [OperationContract]
        string ChaXun_Result(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Same signature as ChaXun_Result. Only the operation name separates the two.
        /// </summary>
        [OperationContract]
        string XinJian_Result(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// userlogin_Encode is a separate element from the strUserLogin in the prefix, so the two
        /// values can differ within one call.
        /// </summary>
        [OperationContract]
        string ChaXun_TeacherInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string userlogin_Encode);

        /// <summary>
        /// Takes one type_Encode string after the prefix.
        /// </summary>
        [OperationContract]
        string ChaXun_CodeInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string type_Encode);

        //撤销记录
        [OperationContract]
        string CheXiaoRecord(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string CheXiaoAttribute_Encode, string ChaXunattribute_Encode);

        /// <summary>
        /// Takes three encoded strings: a student login, a judge login and a term, all separate
        /// from the prefix's strUserLogin.
        /// </summary>
        [OperationContract]
        string ChaXun_ProjectPingJiaState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string StudentUserLogin_Encode, string JudgeUserLogin_Encode, string term_Encode);

        //pc端 - 管理员查看学生的评价结果

        [OperationContract]
        string ChaXun_Result_OneProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);


        /// <summary>
        /// Uses the plural strattributes_Encode, which is a different element name from the
        /// singular strattribute_Encode used elsewhere. The spelling must match per operation.
        /// </summary>
        [OperationContract]
        string ChaXun_InitResourceType(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// type has the C# default "1", which only callers compiling against this interface get. A
        /// call written with eight arguments is compiled as if it passed "1" ninth. The default is
        /// not part of the service description, so proxies generated from metadata do not inherit
        /// it.
        /// </summary>
        [OperationContract]
        string ChaXun_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode, string type = "1");

        /// <summary>
        /// ShanChu_ResourceName, XiuGai_ResourceName and XinZeng_ResourceName take the same nine
        /// parameters: the prefix, a change string, a query string and the string paging pair.
        /// </summary>
        [OperationContract]
        string ShanChu_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to ShanChu_ResourceName.
        /// </summary>
        [OperationContract]
        string XiuGai_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to ShanChu_ResourceName and XiuGai_ResourceName.
        /// </summary>
        [OperationContract]
        string XinZeng_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// The parameter is named Aattributes, with a capital A doubled, and that exact name is its
        /// element name on the wire.
        /// </summary>
        [OperationContract]
        string RoleOrg_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string Aattributes);

        /// <summary>
        /// Takes strAttributes_Encode with a capital A, unlike the lowercase strattributes_Encode
        /// of the other ResourceNode operations. Element names are case-sensitive.
        /// </summary>
        [OperationContract]
        string ChaXun_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strAttributes_Encode);

        /// <summary>
        /// Carries MaxQueryNum_Encode without a page index, unlike the Resource operations, which
        /// take both values.
        /// </summary>
        [OperationContract]
        string XinZeng_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode);

        /// <summary>
        /// Same parameters as XinZeng_ResourceNode, including the single MaxQueryNum_Encode.
        /// </summary>
        [OperationContract]
        string XiuGai_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode);

        /// <summary>
        /// Takes the change and query strings but no paging value at all.
        /// </summary>
        [OperationContract]
        string ShanChu_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode);

        /// <summary>
        /// The prefix, one attribute string and the string paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// ShanChu_Resource, XiuGai_Resource and XinZeng_Resource share this nine-parameter shape
        /// with the ResourceName operations.
        /// </summary>
        [OperationContract]
        string ShanChu_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to ShanChu_Resource.
        /// </summary>
        [OperationContract]
        string XiuGai_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to ShanChu_Resource and XiuGai_Resource.
        /// </summary>
        [OperationContract]
        string XinZeng_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// The prefix plus one strattributes_Encode, with no paging.
        /// </summary>
        [OperationContract]
        string ChaXun_ResourceQuXian(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Adds the string paging pair to the attribute string.
        /// </summary>
        [OperationContract]
        string ChaXun_InitFunctionType(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Same parameter list as ChaXun_InitFunctionType.
        /// </summary>
        [OperationContract]
        string ChaXun_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Same nine-parameter shape as the Resource change operations.
        /// </summary>
        [OperationContract]
        string XinZeng_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to XinZeng_ResourceFunction.
        /// </summary>
        [OperationContract]
        string ShanChu_ResourceFunction(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// The prefix plus one strattributes_Encode.
        /// </summary>
        [OperationContract]
        string Role_Init(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Same shape as Role_Init.
        /// </summary>
        [OperationContract]
        string OptionLog_Init(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Attribute string plus the string paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_OptionLog(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Takes the same attribute string as ChaXun_OptionLog but no paging pair. At the contract
        /// level its reply is not split into pages and must fit in one message.
        /// </summary>
        [OperationContract]
        string DaoChu_OptionLog(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// The Init operations here each take the prefix plus one strattributes_Encode.
        /// </summary>
        [OperationContract]
        string ChaXun_InitProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Same shape as ChaXun_InitProject.
        /// </summary>
        [OperationContract]
        string ChaXun_InitGrade(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Same shape as ChaXun_InitProject and ChaXun_InitGrade.
        /// </summary>
        [OperationContract]
        string ChaXun_InitCounty(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        /// <summary>
        /// Attribute string plus the string paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_EvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Identical parameter list to ChaXun_EvaluationResult.
        /// </summary>
        [OperationContract]
        string ChaXun_EvaluationSchedule(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Parameterless, like ChaXun_Function and ChaXun_CountryName, so no prefix strings reach
        /// the implementation.
        /// </summary>
        [OperationContract]
        string ChaXun_Phase();

        /// <summary>
        /// Parameterless string operation.
        /// </summary>
        [OperationContract]
        string ChaXun_Function();

        /// <summary>
        /// Parameterless string operation.
        /// </summary>
        [OperationContract]
        string ChaXun_CountryName();

        //timeoperate
        [OperationContract]
        string OperateTime_Add(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// type defaults to "1" for C# callers compiled against this interface. A seven-argument
        /// call is compiled with "1" as the last argument, while callers through a generated proxy
        /// must pass it themselves.
        /// </summary>
        [OperationContract]
        string OperateTime_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode, string type = "1");

        /// <summary>
        /// Takes one attributes_Encode after the prefix.
        /// </summary>
        [OperationContract]
        string OperateTime_Modify(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// The singular attribute_ShanChu_Encode and the plural attributes_Delete_Encode of
        /// OperateTime_ShanChu_DuoTiao are different element names. Each operation expects its own.
        /// </summary>
        [OperationContract]
        string OperateTime_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_ShanChu_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Same order as OperateTime_ShanChu: change string, query string, then the paging pair.
        /// </summary>
        [OperationContract]
        string OperateTime_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Delete_Encode, string attribute_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Takes the singular attribute_Encode after the prefix.
        /// </summary>
        [OperationContract]
        string OperateTime_PanDuan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //FileInfoSetting
        [OperationContract]
        string FileInfoSetting_Add(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// Takes attributes_Encode and no paging values.
        /// </summary>
        [OperationContract]
        string FileInfoSetting_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// Same shape as FileInfoSetting_Add.
        /// </summary>
        [OperationContract]
        string FileInfoSetting_Modify(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// Takes the delete and query strings but, unlike OperateTime_ShanChu, no paging pair.
        /// </summary>
        [OperationContract]
        string FileInfoSetting_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_ShanChu_Encode, string attribute_ChaXun_Encode);

        /// <summary>
        /// Same two trailing strings as FileInfoSetting_ShanChu, with the plural delete name.
        /// </summary>
        [OperationContract]
        string FileInfoSetting_ShanChu_DuoTiao(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Delete_Encode, string attribute_ChaXun_Encode);

        //更新
        [OperationContract]
        string GetVerion(string strattributes);

        /// <summary>
        /// Takes one strCheckVersionAttr string and no prefix.
        /// </summary>
        [OperationContract]
        string GetUpdateFiles(string strCheckVersionAttr);

        /// <summary>
        /// Takes one strattributes string and no prefix.
        /// </summary>
        [OperationContract]
        string CheckCRC(string strattributes);

        /// <summary>
        /// The only operation returning long. The value cannot be null, so the implementation must
        /// signal a missing result with a number or an exception, and a client reading it gets a
        /// 64-bit integer rather than a string to parse.
        /// </summary>
        [OperationContract]
        long GetFilesLength(string DownLoadPath);


        /// <summary>
        /// Returns a string rather than a stream or byte array, so whatever it delivers is buffered
        /// whole into one reply and limited by the binding's quotas.
        /// </summary>
        [OperationContract]
        string DownLoadFiles(string strattributes);

        //锁屏记录
        [OperationContract]
        string ChaXun_PwdInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// Same shape as ChaXun_PwdInfo: the prefix plus attributes_Encode.
        /// </summary>
        [OperationContract]
        string XiuGai_PwdInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// userLogin_Encode is separate from the prefix's strUserLogin.
        /// </summary>
        [OperationContract]
        string PanDuan_Role(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string userLogin_Encode);

        /// <summary>
        /// Same parameters as PanDuan_Role and GetChildrenInfo.
        /// </summary>
        [OperationContract]
        string GetUserInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string userLogin_Encode);

        //根据家长账号来获取绑定的学生信息
        [OperationContract]
        string GetChildrenInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string userLogin_Encode);

        //XiuGai_UserInfo
        //手机端修改教师信息用的接口
        [OperationContract]
        string XiuGai_UserInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode, string roleName_Encode);


        //XiuGai_TeacherCourse
        //手机端已经成功绑定教师对应的性别、科目、职务和邮箱字段这些的时候
        [OperationContract]
        string XiuGai_TeacherCourse(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attributes_Encode);

        /// <summary>
        /// Takes one stuNo_Encode after the prefix.
        /// </summary>
        [OperationContract]
        string ChaXun_BindParentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string stuNo_Encode);

        /// <summary>
        /// Takes the same stuNo_Encode as ChaXun_BindParentInfo plus ParUserLogin_Encode, in that
        /// order.
        /// </summary>
        [OperationContract]
        string Delete_BindParentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string stuNo_Encode, string ParUserLogin_Encode);

        //学生信息查询
        [OperationContract]
        string ChaXun_StudentInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string OrganID_Encode);

        //班级查询
        [OperationContract]
        string ChaXun_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute);

        //记录查询
        [OperationContract]
        string ChaXun_RecordInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Takes an unsuffixed strattribute, like ChaXun_Class.
        /// </summary>
        [OperationContract]
        string ChaXun_Section(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute);

        /// <summary>
        /// strattributes_Encode carries the whole import in one string, bounded by the binding's
        /// message quotas.
        /// </summary>
        [OperationContract]
        string DaoRu_Record(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
           string strattributes_Encode);

        //TeaEvaluation
        [OperationContract]
        string ChaXun_TeaEvaluationInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string teaUserLogin);

        /// <summary>
        /// Its paging names use a str prefix, strMaxQueryNum_Encode and strPageIndex_Encode, unlike
        /// maxQueryNum_Encode elsewhere. The element names must match per operation.
        /// </summary>
        [OperationContract]
        string ChaXun_TeaEvaluation(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// The prefix plus one strattribute_Encode.
        /// </summary>
        [OperationContract]
        string TeaResult_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Takes ProjectID_Encode before RecordID_Encode, both strings.
        /// </summary>
        [OperationContract]
        string BackToLuRu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ProjectID_Encode, string RecordID_Encode);

        /// <summary>
        /// Same shape as TeaResult_QingKong.
        /// </summary>
        [OperationContract]
        string Result_QingKong(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// StudentUserLogin, term and strJudger have no _Encode suffix.
        /// </summary>
        [OperationContract]
        string ChaXun_ProjectPingJiaState_Classmate(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string StudentUserLogin, string term, string strJudger);

        /// <summary>
        /// Takes an encoded attribute string followed by unsuffixed StudentUserLogin and term.
        /// </summary>
        [OperationContract]
        string Result_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string StudentUserLogin, string term);

        /// <summary>
        /// strOrg has a C# default of an empty string that only callers compiling against this
        /// interface receive. A six-argument call is compiled with that default appended.
        /// </summary>
        [OperationContract]
        string Initial_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strRoleID, string strOrg = "");

        /// <summary>
        /// Takes strRoleID like Initial_Class, but has no optional organisation argument.
        /// </summary>
        [OperationContract]
        string Initial_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strRoleID);

        /// <summary>
        /// Unsuffixed strattribute plus the string paging pair.
        /// </summary>
        [OperationContract]
        string Result_Query(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// The prefix plus str_chaxun_Encode.
        /// </summary>
        [OperationContract]
        string ChaXun_Classes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_chaxun_Encode);

        /// <summary>
        /// str_OldClassName is a plain third string after the change and query strings.
        /// </summary>
        [OperationContract]
        string XiuGai_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_xiugai_Encode, string str_chaxun_Encode, string str_OldClassName);

        /// <summary>
        /// num and ProfessionName trail the change and query strings, all as strings.
        /// </summary>
        [OperationContract]
        string XinJian_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_xinzeng_Encode, string str_chaxun_Encode, string num, string ProfessionName);

        /// <summary>
        /// Delete string, then query string.
        /// </summary>
        [OperationContract]
        string ShanChu_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_shanchu_Encode, string str_chaxun_Encode);

        /// <summary>
        /// Takes only str_chaxun_Encode, with no prefix.
        /// </summary>
        [OperationContract]
        string GetGradeAndClass(string str_chaxun_Encode);

        /// <summary>
        /// The Course operations mirror the Class ones: a query string, with change operations
        /// adding their payload before it.
        /// </summary>
        [OperationContract]
        string ChaXun_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_chaxun_Encode);

        /// <summary>
        /// Change string, then query string.
        /// </summary>
        [OperationContract]
        string XiuGai_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_xiugai_Encode, string str_chaxun_Encode);

        /// <summary>
        /// Same order as XiuGai_Course.
        /// </summary>
        [OperationContract]
        string XinJian_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_xinzeng_Encode, string str_chaxun_Encode);

        /// <summary>
        /// Same order as XiuGai_Course.
        /// </summary>
        [OperationContract]
        string ShanChu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_shanchu_Encode, string str_chaxun_Encode);

        /// <summary>
        /// strList_Encode carries the whole import as one string.
        /// </summary>
        [OperationContract]
        string DaoRu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strList_Encode, string str_chaxun_Encode);

        /// <summary>
        /// Takes only the five prefix strings.
        /// </summary>
        [OperationContract]
        string InitOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        /// <summary>
        /// Takes only the five prefix strings.
        /// </summary>
        [OperationContract]
        string ProjectList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        //查询第三方角色
        [OperationContract]
        string ThirdParty_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        //保存第三方角色的权限
        [OperationContract]
        string ThirdPartyPermission_Save(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode);

        //查询第三方角色的权限
        [OperationContract]
        string ThirdPartyPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        //第三方角色班级
        [OperationContract]
        string ThirdPartyPermission_Class(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string UserLogin_Encode);

        //第三方角色删除
        [OperationContract]
        string ThirdPartyPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        //查询教师
        [OperationContract]
        string Teacher_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        //权限分配科目查询
        [OperationContract]
        string CourseList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode);

        //权限分配对应年级查询
        [OperationContract]
        string GradeList_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string OrganID_Encode);

        //教师权限分配编号
        [OperationContract]
        string TeaPermission_Save(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //教师权限清空
        [OperationContract]
        string TeaPermission_Clear(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strOrganID_Encode);

        /// <summary>
        /// Attribute string plus the string paging pair.
        /// </summary>
        [OperationContract]
        string TeaPermission_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// Query string before delete string, the reverse of the Organ and Course delete
        /// operations.
        /// </summary>
        [OperationContract]
        string TeacherPermission_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string strattributes_ShanChu_Encode, string maxQueryNum_Encode, string pageIndex_Encode);

        /// <summary>
        /// OrganID_Encode comes before TeaUserLogin_Encode.
        /// </summary>
        [OperationContract]
        string TeaPermission_XiuGai_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string OrganID_Encode, string TeaUserLogin_Encode);

        /// <summary>
        /// Takes one attribute_Encode after the prefix.
        /// </summary>
        [OperationContract]
        string TeaPermission_XiuGai(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //查询学生的评价
        [OperationContract]
        string ChaXun_StuEvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// Takes four encoded strings, with lowercase _encode on the first two and _Encode on the
        /// last two. The exact casing is part of each element name.
        /// </summary>
        [OperationContract]
        string ChaXun_AllEvaluationResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string stuUserLogin_encode, string JudgerUserLogin_encode, string stuNo_Encode, string recordID_Encode);

        /// <summary>
        /// UserLogin_Encode is separate from the prefix's strUserLogin.
        /// </summary>
        [OperationContract]
        string ChaXun_StuQueryAndOutInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string UserLogin_Encode);

        //DaoChu_StuResult
        [OperationContract]
        string DaoChu_StuResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string operate_Encode);

        /// <summary>
        /// The prefix plus one strattribute_Encode.
        /// </summary>
        [OperationContract]
        string ChaXun_Star_OneProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Takes only the five prefix strings.
        /// </summary>
        [OperationContract]
        string ChaXun_School(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        /// <summary>
        /// IFOutput is an unsuffixed string, not a bool, so the implementation interprets its
        /// value.
        /// </summary>
        [OperationContract]
        string DaoChu_Project(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattributes_Encode, string IFOutput);

        /// <summary>
        /// The prefix plus UserLogin_encode and functionName_Encode.
        /// </summary>
        [OperationContract]
        string InitResultInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string UserLogin_encode, string functionName_Encode);

        /// <summary>
        /// ChaXun_ResultByOrgan, ChaXun_ResultByClass and ChaXun_ResultByYear share one signature.
        /// Only the operation name differs.
        /// </summary>
        [OperationContract]
        string ChaXun_ResultByOrgan(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode);

        /// <summary>
        /// Same signature as ChaXun_ResultByOrgan.
        /// </summary>
        [OperationContract]
        string ChaXun_ResultByClass(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode);

        /// <summary>
        /// Same signature as ChaXun_ResultByOrgan.
        /// </summary>
        [OperationContract]
        string ChaXun_ResultByYear(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode);

        /// <summary>
        /// Same signature as the other XinJianWeed_ProjectFile operations.
        /// </summary>
        [OperationContract]
        string XinJianWeed_ProjectFile(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// The prefix plus one strattribute_Encode.
        /// </summary>
        [OperationContract]
        string Create_ProjectAnnexWeed(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        //根据企业ID获取全局变量信息
        [OperationContract]
        string GetGlobalVariables_Config(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str1_Encode, string type = "1");

        /// <summary>
        /// Takes and returns typed wrappers instead of strings. The wire shape of both depends on
        /// how FileWrapper_Up and result are declared.
        /// </summary>
        [OperationContract]
        result FileUploadMessage_FileUpAndDown(FileWrapper_Up FileWrapper_Up);

        /// <summary>
        /// Returns the same FileWrapper_Up type that FileUploadMessage_FileUpAndDown accepts, so
        /// both directions share one shape.
        /// </summary>
        [OperationContract]
        FileWrapper_Up FileDownloadMessage_FileUpAndDown(FileWrapper_Down_String FileWrapper_Down);


        //用户信息管理
        //用户初始化
        [OperationContract]
        string InitialUser(string strUserLogin);

        /// <summary>
        /// Paging arrives as int here. A C# proxy passing 20 and 1 sends numbers, whereas the
        /// string-paged operations receive "20" and "1" and must convert them.
        /// </summary>
        [OperationContract]
        string User_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string Aattributes, int maxQueryNum, int pageIndex);

        /// <summary>
        /// Same int paging as User_ChaXun, after the delete and query strings.
        /// </summary>
        [OperationContract]
        string User_ShanChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode,
        string str_chaxun_Encode, int maxQueryNum, int pageIndex);

        /// <summary>
        /// The prefix plus one str_xiugai_Encode.
        /// </summary>
        [OperationContract]
        string User_XiuGai(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode);


        //用户查询中县市和学校信息初始化
        [OperationContract]
        string InitCountyAndSchool(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac);

        //新增用户
        [OperationContract]
        string AddUser(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string attribute_Encode);

        //导入SchoolUser
        [OperationContract]
        string DaoRu_SchoolUser(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex);

        //相同SIM中的家长账号导入
        [OperationContract]
        string DaoRu_User(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute, string str_ChaXun, int maxQueryNum, int pageIndex, string RoleName_Encode);

        /// <summary>
        /// Same parameter list as User_ChaXun, including the int paging.
        /// </summary>
        [OperationContract]
        string User_DaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string Aattributes, int maxQueryNum, int pageIndex);

        //140. Check_StuRecordJudge
        [OperationContract]
        string Check_StuRecordJudge(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattribute_Encode);

        /// <summary>
        /// Userlogin, ProjectID, Term and FileName are unsuffixed strings. Userlogin is separate
        /// from strUserLogin.
        /// </summary>
        [OperationContract]
        string ShanChuFile_Parent(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string Userlogin, string ProjectID, string Term, string FileName);

        /// <summary>
        /// type defaults to "0" here, not the "1" used by ChaXun_ResourceName, OperateTime_ChaXun
        /// and GetGlobalVariables_Config. Each default is applied only by C# callers compiled
        /// against this interface.
        /// </summary>
        [OperationContract]
        string ChaXun_SchoolProjectA(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0");

        /// <summary>
        /// Same signature and default as ChaXun_SchoolProjectA.
        /// </summary>
        [OperationContract]
        string ChaXun_SchoolProjectANew(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0");

        /// <summary>
        /// Same signature and default as ChaXun_SchoolProjectA.
        /// </summary>
        [OperationContract]
        string ChaXun_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string type = "0");

        /// <summary>
        /// Attribute and query strings, then e_-prefixed paging strings.
        /// </summary>
        [OperationContract]
        string ShanChu_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex);

        /// <summary>
        /// Takes only Name_Encode, like XinZeng_Project.
        /// </summary>
        [OperationContract]
        string XinZeng_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string Name_Encode);

        /// <summary>
        /// Takes one e_orgID string after the prefix.
        /// </summary>
        [OperationContract]
        string InitOrg_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string e_orgID);

        /// <summary>
        /// ID_Encode before Name_Encode, like XiuGai_Project.
        /// </summary>
        [OperationContract]
        string XiuGai_SchoolProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string ID_Encode, string Name_Encode);

        /// <summary>
        /// Attribute string plus the e_-prefixed paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_SchoolProjectAttributes(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string e_maxQueryNum, string e_pageIndex);

        /// <summary>
        /// Takes one attr_Encode string.
        /// </summary>
        [OperationContract]
        string XinZeng_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attr_Encode);

        /// <summary>
        /// Same shape as XinZeng_SchoolProjectAttribute.
        /// </summary>
        [OperationContract]
        string XiuGai_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attr_Encode);

        /// <summary>
        /// Same trailing order as ShanChu_SchoolProject.
        /// </summary>
        [OperationContract]
        string ShanChu_SchoolProjectAttribute(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string strchaxun_Encode, string e_maxQueryNum, string e_pageIndex);

        /// <summary>
        /// Takes only e_UserLogIn, with no prefix.
        /// </summary>
        [OperationContract]
        string ChaXun_CountryNameSchool(string e_UserLogIn);

        /// <summary>
        /// Takes four encoded strings: teacher login, project, grade, organisation.
        /// </summary>
        [OperationContract]
        string ChaXun_GradeClass(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string teaUserLogin_Encode, string ProjectID_Encode, string Grade_Encode, string OrgID_Encode);

        /// <summary>
        /// Adds e_Info after the paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_SchoolProject_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode, string e_maxQueryNum, string e_pageIndex, string e_Info);

        /// <summary>
        /// Takes e_Info alone after the prefix.
        /// </summary>
        [OperationContract]
        string ChaXun_Project_Status(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string e_Info);

        /// <summary>
        /// Same signature as ShanChu_RecordValue_NormalTable. Only the name differs.
        /// </summary>
        [OperationContract]
        string ShanChu_RecordValue(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode);

        /// <summary>
        /// The prefix plus str_chaxun_Encode.
        /// </summary>
        [OperationContract]
        string ChaXun_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode);

        /// <summary>
        /// The prefix plus str_xinzeng_Encode.
        /// </summary>
        [OperationContract]
        string XinJian_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode);

        /// <summary>
        /// str_OldName follows the change string.
        /// </summary>
        [OperationContract]
        string XiuGai_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_xiugai_Encode, string str_OldName);

        /// <summary>
        /// Delete string, then query string.
        /// </summary>
        [OperationContract]
        string ShanChu_Profession(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string str_shanchu_Encode, string str_chaxun_Encode);

        /// <summary>
        /// Takes one strEncode string after the prefix.
        /// </summary>
        [OperationContract]
        string AddLogClient(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strEncode);

        //该方法根据不同的企业版本号给前台返回不同的结果
        [OperationContract]
        string InitProjectByOrganID(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string RoleID_Encode, string OrganID_Encode);

        //根据属性值查询项目属性登录情况
        [OperationContract]
        string ChaXun_RegistNum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        //根据企业ID下所有的项目查询实施校已提交数/总数、和各比例
        [OperationContract]
        string ChaXun_RecordNum(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// The parameter is spelled attribute_Enocde, and that spelling is its element name on the
        /// wire, shared by the statistics and export operations around it. Changing it on one side
        /// only breaks the binding of that argument.
        /// </summary>
        [OperationContract]
        string ChaXun_RecordNumByProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        //实施情况统计导出
        [OperationContract]
        string RecordNumByProjectDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde);

        /// <summary>
        /// Same parameters as ChaXun_RecordNumByProject.
        /// </summary>
        [OperationContract]
        string ChaXun_RecordNumByProjectDetail(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// The export form takes the attribute string without paging, so its whole result fits in
        /// one reply.
        /// </summary>
        [OperationContract]
        string RecordNumByProjectDetailDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde);

        //登录情况统计的导出
        [OperationContract]
        string RegistNumDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde);

        /// <summary>
        /// attribute_Enocde plus the str-prefixed paging pair.
        /// </summary>
        [OperationContract]
        string ChaXun_ResultNumByProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// Export form without paging.
        /// </summary>
        [OperationContract]
        string ResultNumByProjectDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde);

        /// <summary>
        /// Same shape as ChaXun_ResultNumByProject.
        /// </summary>
        [OperationContract]
        string SchoolActiveState_ChaXun(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde, string strMaxQueryNum_Encode, string strPageIndex_Encode);

        /// <summary>
        /// Export form without paging.
        /// </summary>
        [OperationContract]
        string SchoolActivatedDaoChu(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Enocde);

        /// <summary>
        /// Takes one attribute_Encode after the prefix.
        /// </summary>
        [OperationContract]
        string ChaXun_TeaPermissionInfo(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //将指定的项目赋给指定的实施记录
        [OperationContract]
        string ChaXun_AssignProject(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //176. getStu_RecordState - 查询学生的实施结录状态
        [OperationContract]
        string ChaXun_StuRecordState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        //177. InsertSameRecordValue_New - 全班性的实施记录保存
        [OperationContract]
        string TiJiao_SameRecordValue_New(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        /// <summary>
        /// Same signature as XinJianWeed_ProjectFileNew.
        /// </summary>
        [OperationContract]
        string XinJianWeed_ProjectFileNewSame(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        //179. deleteSameValue - 全班性的实施记录每次提交之后都删除表里面的值
        [OperationContract]
        string ShanChu_ChongFuFile_Same(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string deleteList, string studentList, string ProjectID, string Term);

        //180. getStu_RecordState - 查询学生的实施记录状态
        [OperationContract]
        string ChaXun_StuResultState(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string attribute_Encode);

        /// <summary>
        /// Takes strList_Encode followed by strResult_Encode.
        /// </summary>
        [OperationContract]
        string XinJian_SameResult(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strList_Encode, string strResult_Encode);

        /// <summary>
        /// Same signature as XinJian_SameResult. Only the name differs.
        /// </summary>
        [OperationContract]
        string XinJian_SameResult_BySameRecord(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strList_Encode, string strResult_Encode);

        //用于学生实施记录结录
        [OperationContract]
        string TiJiao_DifferenceRecordValue_New(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);

        //185.  GetStuFileProjectAnnex  - 查询学生的个人附件结果表的结果

        [OperationContract]
        string ChaXun_StuFileProjectAnnex(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string Attr2_Encode, string TermID_Encode, string ProjectID_Encode);

        /// <summary>
        /// Same signature as XinJianWeed_ProjectFileNew and XinJianWeed_ProjectFileNewSame.
        /// </summary>
        [OperationContract]
        string XinJianWeed_ProjectFileNewDifference(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac,
        string strattribute_Encode);
    }
}
