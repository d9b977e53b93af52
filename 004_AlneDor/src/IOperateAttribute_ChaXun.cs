using System;

namespace AlneDor
{
    /// <summary>
    /// Filters for the operation log query. The text fields are filters, and TimeBegion and TimeEnd
    /// bound the time range as strings.
    /// </summary>
    [Serializable]
    public class OperateAttribute_ChaXun
    {
        /// <summary>
        /// Login, password, client version and MAC go with each request. The same four fields recur
        /// in most request classes below.
        /// </summary>
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }


        //访问者身份编号
        public string nRoleID { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 时间开始
        /// </summary>
        public string TimeBegion { get; set; }
        /// <summary>
        /// 时间结束
        /// </summary>
        public string TimeEnd { get; set; }

        /// <summary>
        /// 操作名称
        /// </summary>
        public string OperationName { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// 排序 desc asc
        /// </summary>
        public bool IFDescending { get; set; }

        

    }

    /// <summary>
    /// Initial load of role data, limited to the organisation in strOrg.
    /// </summary>
    [Serializable]
    public class RoleAttribute_Init
    {
        public string strUserLogin { get; set; }
        public string strPassword { get; set; }
        public string strClientVer { get; set; }
        public string strMac { get; set; }
        public string strOrg { get; set; }
    }

    /// <summary>
    /// Initial load of operation log data for the role in nRoleID.
    /// </summary>
    [Serializable]
    public class InitOperateAttribute
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string strUserLogin { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string strPassword { get; set; }
        /// <summary>
        /// 客户端版本
        /// </summary>
        public string strClientVer { get; set; }
        /// <summary>
        /// Mac地址
        /// </summary>
        public string strMac { get; set; }

        //访问者身份编号
        public string nRoleID { get; set; }
    }

    /// <summary>
    /// 操作日志信息查询导出参数属性
    /// </summary>
    [Serializable]
    public class OperateAttribute_DaoChu
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string strUserLogin { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string strPassword { get; set; }
        /// <summary>
        /// 客户端版本
        /// </summary>
        public string strClientVer { get; set; }
        /// <summary>
        /// Mac地址
        /// </summary>
        public string strMac { get; set; }

        /// <summary>
        /// 导出的文件名
        /// </summary>
        public string strFileName { get; set; }

        /// <summary>
        ///操作日志信息查询参数
        /// </summary>
        public OperateAttribute_ChaXun OperateAttr_ChaXun { get; set; }
    }
}
