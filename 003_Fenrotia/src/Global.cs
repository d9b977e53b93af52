/*
 * Holds application-wide constants and shared state: the form colour, size limits, numeric state
 * codes with label arrays indexed by those codes, import template file names and service names.
 * The static Items dictionary is a process-wide bag that other classes read by key.
 * IFInOperateTime copies "UserLogin", "Password", "Mac", "ClientVer" and "MaxQueryNum" from it
 * when an instance is created, and ServicesAPI reads "Service" on every call. Those keys must
 * therefore be filled before either class is used.
 */
using System.Collections.Generic;

namespace Fenrotia
{
    public class Global
    {
        /// <summary>
        /// 窗体颜色
        /// </summary>
        public static System.Drawing.Color backcolor = System.Drawing.Color.FromArgb(115, 136, 241);
        // “用户信息”：全局静态对象
        public static IDictionary<string, object> Items { get; set; } = new Dictionary<string, object>();

        #region "[3]本地变量++++++++++++++++++++++++++++++++++++++++++++++++++++"
        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880, kept as a long.
        /// </summary>
        public const long MAXLENGTH_DIR = 5 * 1024 * 1024;    //5M
        /// <summary>
        /// 512 * 1000 = 512,000, which is exactly 500 × 1024, hence the 500K note.
        /// </summary>
        public const int MAXLENGTH_UPDOWN = 512 * 1000;        //500K
        public const int MAXCONNECT_ERROR = 3;
        #endregion

        /// <summary>
        /// 进度步长
        /// </summary>
        public const double STEP_PROCESS = 0.1;

        /// <summary>
        /// 不能独立上传
        /// </summary>
        public const int FILETO_SERVERLOCAL = 1;

        /// <summary>
        /// 上传状态：
        /// [0] -- 不能上传
        /// [1] -- 开始上传
        /// [2] -- 上传完成
        /// [3] -- 上传失败
        /// </summary>
        public const int UP_NONE = 0, UP_BEGIN = 1, UP_END = 2, UP_FAILURE = 3;

        /// <summary>
        /// 下载状态：
        /// [4] -- 不能下载
        /// [5] -- 开始下载
        /// [6] -- 下载完成
        /// [7] -- 下载失败
        /// </summary>
        public const int DOWN_NONE = 4, DOWN_BEGIN = 5, DOWN_END = 6, DOWN_FAILURE = 7;
        /// <summary>
        /// Values 8 and 9 continue the numbering after DOWN_FAILURE = 7, so upload, download and
        /// validity states never share a value.
        /// </summary>
        public const int STATE_INVALID = 8, STATE_VALID = 9; //有效、无效
        /// <summary>
        /// 10 and 11 finish the sequence, so every file state from 0 to 11 has its own code.
        /// </summary>
        public const int UP_WAIT = 10, DOWN_WAIT = 11; //等待上传、等待下载
        /// <summary>
        /// Twelve labels indexed directly by the state codes 0–11; for example
        /// ARRAY_FILESTATE[DOWN_END] is "已下载" and ARRAY_FILESTATE[STATE_INVALID] is "无效".
        /// </summary>
        public static string[] ARRAY_FILESTATE = new string[] { "未上传", "上传中", "已上传", "上传失败", "未下载", "下载中", "已下载", "下载失败", "无效", "有效", "待上传", "待下载" };

        /// <summary>
        /// 学校类型
        /// </summary>
        public const int ORG_TYPE_ORGAN = 0, COU_TYPE_ORGAN = 1;

        /// <summary>
        /// 机构文件名模板
        /// </summary>
        public static string[] ORG_NAME_MUBAN = new string[] { "机构信息导入模板.xls" };

        /// <summary>
        /// 课程文件名模板
        /// </summary>
        public static string[] COU_NAME_MUBAN = new string[] { "课程信息导入模板.xls" };

        /// <summary>
        /// 判定单位表名列
        /// </summary>
        public const string CITY = "Code14", COUNTY = "Code15", SCHOOL = "Code16";

        /// <summary>
        /// 评价状态：
        /// [1] -- 不需要上传
        /// [2] -- 待判断是否需要上传
        /// [3] -- 需要上传
        /// </summary>
        public const int NO_UP = 1, NO_JUDGE = 2, DO_JUDGE = 3;
        /// <summary>
        /// Three labels; unlike ARRAY_FILESTATE they are not positioned by the
        /// NO_UP/NO_JUDGE/DO_JUDGE values, which start at 1.
        /// </summary>
        public static string[] JUDGESTATE = new string[] { "未录入", "录入中", "已录入" };

        /// <summary>
        /// 记录方式
        ///  0--精读一本书，
        /// 1--学会一项体育技能，
        /// 2--掌握一项艺术才能，
        /// 3--记好一篇日记，
        /// 4--参加一次劳动，
        /// 5--演唱一支歌曲，
        /// 6--诵读一首诗词，
        /// 7--进行一次演讲，
        /// 8--参加一次研学，
        /// 9--参与一次志愿服务
        /// </summary>
        public const int RECORD_TYPE_BOOK = 0,
            RECORD_TYPE_SPORTS = 1,
            RECORD_TYPE_ART = 2,
            RECORD_TYPE_DIARY = 3,
            RECORD_TYPE_LABOUR = 4,
            RECORD_TYPE_SONG = 5,
            RECORD_TYPE_POETRY = 6,
            RECORD_TYPE_SPEECH = 7,
            RECORD_TYPE_STUDY = 8,
            RECORD_TYPE_VOLUNTARY = 9;
        /// <summary>
        /// Ten template file names indexed by the RECORD_TYPE_* values 0–9; for example
        /// RECORD_DAORU_MUBAN[RECORD_TYPE_DIARY] (index 3) is the diary template.
        /// </summary>
        public static string[] RECORD_DAORU_MUBAN = new string[] { "精读一本书导入模板.xlsx", "学会一项体育技能导入模板.xlsx", "掌握一项艺术才能导入模板.xlsx", "记好一篇日记导入模板.xlsx", "参加一次劳动导入模板.xlsx", "演唱一支歌曲导入模板.xlsx", "诵读一首诗词导入模板.xlsx", "进行一次演讲导入模板.xlsx", "参加一次研学导入模板.xlsx", "参与一次志愿服务导入模板.xlsx" };
        /// <summary>
        /// 材料录入状态：
        /// [1] -- 未录入
        /// [2] -- 已录入
        /// </summary>
        public const int NO_LURU = 1, DO_LURU = 2;
        /// <summary>
        /// Two labels listed in the order of NO_LURU and DO_LURU; those constants start at 1, while
        /// the array index starts at 0.
        /// </summary>
        public static string[] RECORD_LURU_STATE = new string[] { "未录入", "已录入" };

        /// <summary>
        /// 材料评价状态：
        /// [1] -- 已评价
        /// [2] -- 未评价
        /// [3] -- 未录入
        /// </summary>
        public const int TRUE_PINGJIA = 1, FALSE_PINGJIA = 2, FALSE_LURU = 3;
        /// <summary>
        /// Three labels in the order TRUE_PINGJIA, FALSE_PINGJIA, FALSE_LURU, whose values are 1–3
        /// against array indexes 0–2.
        /// </summary>
        public static string[] RECORD_PINGJIA_STATE = new string[] { "已评价", "未评价", "未录入" };

        public const int SERVICE1 = 0, SERVICE2 = 1, SERVICE3 = 2;
        /// <summary>
        /// Three names indexed by SERVICE1, SERVICE2 and SERVICE3 (0, 1, 2).
        /// </summary>
        public static string[] ARRAY_SERVICE = new string[] { "FenrotiaSystemService_FenrotiaService", "FenrotiaSystemService_FenrotiaService2", "FenrotiaSystemService_FenrotiaService3" };

    }
}
