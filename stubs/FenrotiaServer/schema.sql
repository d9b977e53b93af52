-- 替代品：产品服务器的替代服务的数据库结构（SQLite）。首次启动时执行，然后执行 seed.sql。
-- 列名与客户端类（FenrotiaSystemModel.Model、AlneDor.ViewModels）的属性名一致，Db 按列名填充对象。
-- 各功能区在自己的标记下面加表。

-- 核心表

-- 用户（FenrotiaSystemModel.Model.user 的全部属性，另加 SocialCode、Address、EID、LastLoginTime）
-- 学生的 IDnumber 是学籍号；家长的 IDnumber1/IDnumber2 是孩子的学籍号；Grade 如 "2024"、Class 如 "1"（客户端显示为 2024级1班）
CREATE TABLE users (
    UserLogin     TEXT PRIMARY KEY,
    Password      TEXT NOT NULL,
    Name          TEXT,
    Sex           TEXT,
    Email         TEXT,
    Tel           TEXT,
    RoleID        TEXT NOT NULL,
    OrganID       TEXT,
    SectionID     TEXT,
    Grade         TEXT,
    Class         TEXT,
    Term          TEXT,
    IDnumber      TEXT,
    IDnumber1     TEXT,
    IDnumber2     TEXT,
    RegisterTime  TEXT,
    UserState     TEXT NOT NULL DEFAULT '有效',
    ConfigNum     TEXT NOT NULL DEFAULT 'Num001',
    SocialCode    TEXT,
    Address       TEXT,
    EID           TEXT,
    LastLoginTime TEXT
);
CREATE INDEX ix_users_IDnumber ON users (IDnumber);
CREATE INDEX ix_users_OrganID ON users (OrganID);
CREATE INDEX ix_users_RoleID ON users (RoleID);

-- 角色 r001..r008
CREATE TABLE role (
    RoleID   TEXT PRIMARY KEY,
    RoleName TEXT NOT NULL
);

-- 功能（左侧菜单）：FunctionType 决定父级按钮，FunctionName 决定子菜单项；按 FunctionID 排序
CREATE TABLE functions (
    FunctionID   TEXT PRIMARY KEY,
    FunctionType TEXT NOT NULL,
    FunctionName TEXT NOT NULL
);

-- 角色的功能：IFUsed 1 为启用
CREATE TABLE rolefunction (
    RoleID     TEXT NOT NULL,
    FunctionID TEXT NOT NULL,
    IFUsed     INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (RoleID, FunctionID)
);

-- 代码表（Code14 市、Code15 区县、Code16 学校；Code17..Code19 一星..三星）
CREATE TABLE codetable (
    CodeID   TEXT PRIMARY KEY,
    CodeName TEXT NOT NULL,
    CodeType TEXT
);

-- 机构：市 - 区县 - 学校（OrgTypeID 为代码表的 CodeID，HighOrganID 为上级机构）
CREATE TABLE organization (
    OrganID     TEXT PRIMARY KEY,
    OrganName   TEXT NOT NULL,
    OrgTypeID   TEXT NOT NULL,
    HighOrganID TEXT
);

-- 学段：phase1 小学、phase2 初中、phase3 高中（用户的 SectionID 即 PhaseID）
CREATE TABLE studyingphase (
    PhaseID   TEXT PRIMARY KEY,
    PhaseName TEXT NOT NULL,
    Years     INTEGER
);

-- 班级（年级即 GradeName，如 "2024级"；班级名如 "1班"）
CREATE TABLE classes (
    ClassID        INTEGER PRIMARY KEY AUTOINCREMENT,
    OrganID        TEXT NOT NULL,
    PhaseID        TEXT,
    GradeName      TEXT NOT NULL,
    ClassName      TEXT NOT NULL,
    ProfessionName TEXT,
    UNIQUE (OrganID, GradeName, ClassName)
);

-- 课程（每个学校自己的课程）
CREATE TABLE course (
    CourseID   TEXT PRIMARY KEY,
    CourseName TEXT NOT NULL,
    OrganID    TEXT NOT NULL
);

-- 全局参数：用户的 ConfigNum 选一组参数；ConfigType '1' 为客户端登录时读取的参数
CREATE TABLE configinfodetail (
    ConfigNum   TEXT NOT NULL,
    ConfigName  TEXT NOT NULL,
    ConfigValue TEXT,
    ConfigType  TEXT NOT NULL DEFAULT '1',
    PRIMARY KEY (ConfigNum, ConfigName)
);

-- 平台操作时段：某角色、学段、机构、项目的某功能在 StartFullTime..EndFullTime 间开放；
-- IFOpen '否' 表示关闭（不论时间）。PhaseID/OrganID/ProjectID 为 '-1' 表示全部。ProjectName 随设置保存。
CREATE TABLE operatetime (
    OTSettingID   TEXT PRIMARY KEY,
    RoleID        TEXT NOT NULL,
    FunctionID    TEXT NOT NULL,
    PhaseID       TEXT NOT NULL DEFAULT '-1',
    OrganID       TEXT NOT NULL DEFAULT '-1',
    ProjectID     TEXT NOT NULL DEFAULT '-1',
    ProjectName   TEXT,
    StartDate     TEXT,
    StartTime     TEXT,
    EndDate       TEXT,
    EndTime       TEXT,
    StartFullTime TEXT NOT NULL,
    EndFullTime   TEXT NOT NULL,
    IFOpen        TEXT NOT NULL DEFAULT '是'
);

-- 教师任教信息（FenrotiaSystemModel.Model.teacher）：Grade 如 "2024"，Class 如 "1"
CREATE TABLE teacher (
    UserLogin    TEXT NOT NULL,
    Grade        TEXT NOT NULL,
    Class        TEXT NOT NULL,
    Course       TEXT NOT NULL,
    IFHeadmaster TEXT,
    PRIMARY KEY (UserLogin, Grade, Class, Course)
);

-- 家长与孩子（学籍号）的绑定
CREATE TABLE parentbind (
    ParUserLogin TEXT NOT NULL,
    StuNo        TEXT NOT NULL,
    BindTime     TEXT,
    PRIMARY KEY (ParUserLogin, StuNo)
);

-- 邮箱验证码（Func：'注册'、'登录'（找回密码））；找回密码后 Used 置 1
CREATE TABLE verifycode (
    CodeID     INTEGER PRIMARY KEY AUTOINCREMENT,
    Email      TEXT,
    UserLogin  TEXT,
    Func       TEXT NOT NULL,
    Code       TEXT NOT NULL,
    CreateTime TEXT NOT NULL,
    Used       INTEGER NOT NULL DEFAULT 0
);

-- 用户协议
CREATE TABLE useragreement (
    AgreementID INTEGER PRIMARY KEY,
    Title       TEXT,
    Content     TEXT NOT NULL,
    UpdateTime  TEXT
);

-- 共享：项目、项目内容（属性）、上传规则、记录、附件、评价结果、教师与第三方权限
-- （管理项目，管理权限，写记录与附件，写评价，查询）

-- 项目：OrganID 为 'Org100001' 的是市级项目（Pro001..Pro010 即“十个一”，顺序同 Global.RECORD_TYPE_*）；
-- OrganID 为学校的是该校的特色项目。State '启用'/'停用'
CREATE TABLE project (
    ProjectID   TEXT PRIMARY KEY,
    ProjectName TEXT NOT NULL,
    OrganID     TEXT NOT NULL,
    State       TEXT NOT NULL DEFAULT '启用',
    CreateTime  TEXT
);

-- 项目内容（RecordAttributess）：AttributeValueType 如 'nvarchar(500)'（长度决定录入框）；
-- AttributeType '学生记录选择' 为下拉，选项在 AttributeValueRange（以 '|' 分隔）；AttributeValueIFNull '是' 可空
CREATE TABLE projectattribute (
    AttributeID          TEXT PRIMARY KEY,
    ProjectID            TEXT NOT NULL,
    AttributeName        TEXT NOT NULL,
    AttributeType        TEXT,
    AttributeValueType   TEXT NOT NULL DEFAULT 'nvarchar(200)',
    AttributeValueRange  TEXT,
    AttributeValueIFNull TEXT NOT NULL DEFAULT '否',
    DataSource           TEXT,
    TiShi                TEXT,
    IFExistInfo          TEXT,
    OrderNum             INTEGER NOT NULL DEFAULT 0
);

-- 上传资料信息设置（每个项目的附件规则）：FileType 如 '图片|音频|视频|文档'，FileLength 如 '图片1|音频10|视频30|文档5'（MB）
CREATE TABLE filesetting (
    ProjectID  TEXT PRIMARY KEY,
    FileType   TEXT NOT NULL,
    FileCount  INTEGER NOT NULL,
    FileLength TEXT NOT NULL
);

-- 记录：一个学生、一个项目、一个学期一条。Term 如 '2024-2025学年 上学期'。
-- State '录入中'（草稿）/'已提交'；InputUser 为录入人（学生、家长或教师）
CREATE TABLE record (
    RecordID   TEXT PRIMARY KEY,
    ProjectID  TEXT NOT NULL,
    UserLogin  TEXT NOT NULL,
    Term       TEXT NOT NULL,
    State      TEXT NOT NULL DEFAULT '录入中',
    InputUser  TEXT,
    InputTime  TEXT,
    SubmitTime TEXT,
    UNIQUE (ProjectID, UserLogin, Term)
);

-- 记录的各项内容
CREATE TABLE recordattributevalue (
    RecordID       TEXT NOT NULL,
    AttributeID    TEXT NOT NULL,
    AttributeValue TEXT,
    ProjectID      TEXT,
    TermID         TEXT,
    PRIMARY KEY (RecordID, AttributeID)
);

-- 记录的附件：FileUrlPath 为附件服务中的文件 ID（fid）
CREATE TABLE projectannex (
    AnnexID     INTEGER PRIMARY KEY AUTOINCREMENT,
    RecordID    TEXT,
    ProjectID   TEXT NOT NULL,
    UserLogin   TEXT NOT NULL,
    Term        TEXT NOT NULL,
    FileName    TEXT NOT NULL,
    FileType    TEXT,
    FileLength  INTEGER,
    FileUrlPath TEXT,
    UploadTime  TEXT,
    HashValue   TEXT
);

-- 评价结果：JudgeResult 为代码表的 Code17/Code18/Code19（一星/二星/三星）；JudgerRoleID 为评价人的角色
CREATE TABLE result (
    RecordID     TEXT NOT NULL,
    ProjectID    TEXT NOT NULL,
    Judger       TEXT NOT NULL,
    JudgerRoleID TEXT,
    JudgeResult  TEXT NOT NULL,
    JudgeTime    TEXT,
    PRIMARY KEY (RecordID, Judger)
);

-- 教师权限：教师对某项目、某年级某班的学生录入与评价。Grade 如 '2024级'，Class 如 '1班'
CREATE TABLE teacherpermission (
    UserLogin TEXT NOT NULL,
    ProjectID TEXT NOT NULL,
    Grade     TEXT NOT NULL,
    Class     TEXT NOT NULL,
    OrganID   TEXT,
    PRIMARY KEY (UserLogin, ProjectID, Grade, Class)
);

-- 第三方机构权限：机构（其账号的 OrganID 或账号本身）对某校某项目、某年级某班的社会评价
CREATE TABLE thirdpartypermission (
    PartyUserLogin  TEXT NOT NULL,
    SchoolUserLogin TEXT,
    OrganID         TEXT,
    ProjectID       TEXT NOT NULL,
    ProjectName     TEXT,
    Grade           TEXT NOT NULL,
    Class           TEXT NOT NULL,
    PRIMARY KEY (PartyUserLogin, ProjectID, Grade, Class)
);

-- 更新程序
-- 发布的客户端版本：每个软件编号（Tenoneconfig.xml 的 SoftNum）一行。LastVersion 取自服务器客户端文件夹中
-- Tenoneconfig.xml 的 Version（文件夹里的版本变了就更新这一行）；IFEnterSoft 为"是"时更新失败后仍可进入软件
CREATE TABLE softversion (
    SoftNum     TEXT PRIMARY KEY,
    LastVersion TEXT NOT NULL,
    IFEnterSoft TEXT NOT NULL DEFAULT '是',
    PublishTime TEXT
);

-- 用户与基础信息

-- 专业（每个学校自己的专业；班级名称可带专业，如 "5-会计班"）
CREATE TABLE professional (
    ProfessionID   TEXT PRIMARY KEY,
    ProfessionName TEXT NOT NULL,
    OrganID        TEXT NOT NULL,
    UNIQUE (OrganID, ProfessionName)
);

-- 项目与系统设置

-- 操作日志（安全审计）：改动数据的操作写一条。FunctionName 为功能名称（菜单项，如 '项目管理'），
-- InterfaceName 为服务操作名，OperateRemark 为所做的事，OperateTime 为 'yyyy-MM-dd HH:mm:ss'
CREATE TABLE operatelog (
    LogID         INTEGER PRIMARY KEY AUTOINCREMENT,
    UserLogin     TEXT NOT NULL,
    UserName      TEXT,
    FunctionName  TEXT,
    InterfaceName TEXT,
    OperateRemark TEXT,
    OperateTime   TEXT NOT NULL
);
CREATE INDEX ix_operatelog_OperateTime ON operatelog (OperateTime);

-- 新建项目、项目内容、操作时段时用过的最大序号（删除后编号不再使用）：Name 为 'project'、'projectattribute'、'operatetime'
CREATE TABLE idsequence (
    Name  TEXT PRIMARY KEY,
    Value INTEGER NOT NULL
);

-- 权限与资源库

-- 资源类型：ResourceTypeID 决定 AddResource 的录入面板（Type1 专家、Type2 诗词、Type3 书目、Type4 歌曲、Type5 基地、Type6 展示）
CREATE TABLE resourcetype (
    ResourceTypeID   TEXT PRIMARY KEY,
    ResourceTypeName TEXT NOT NULL,
    OrderNum         INTEGER NOT NULL DEFAULT 0
);

-- 资源库：LevelCount 为目录的最大级别（1..5）
CREATE TABLE resourcebase (
    ResourceBaseID   INTEGER PRIMARY KEY AUTOINCREMENT,
    ResourceBaseName TEXT NOT NULL UNIQUE,
    ResourceTypeID   TEXT NOT NULL,
    LevelCount       INTEGER NOT NULL,
    CreateUser       TEXT,
    CreateTime       TEXT
);

-- 资源库的目录节点：ParentNodeID 0 为资源库下的一级节点，NodeLevel 从 1 开始
CREATE TABLE resourcenode (
    NodeID         INTEGER PRIMARY KEY AUTOINCREMENT,
    ResourceBaseID INTEGER NOT NULL,
    ParentNodeID   INTEGER NOT NULL DEFAULT 0,
    NodeLevel      INTEGER NOT NULL,
    NodeName       TEXT NOT NULL,
    NodeRemark     TEXT,
    OrganID        TEXT
);
CREATE INDEX ix_resourcenode_base ON resourcenode (ResourceBaseID);

-- 资源：属于一个目录节点；ResourceName 为第一项属性的值（如诗词名称、图书名称）
CREATE TABLE resource (
    ResourceID     INTEGER PRIMARY KEY AUTOINCREMENT,
    ResourceBaseID INTEGER NOT NULL,
    NodeID         INTEGER NOT NULL,
    ResourceName   TEXT NOT NULL,
    OrganID        TEXT,
    CreateUser     TEXT,
    CreateTime     TEXT
);
CREATE INDEX ix_resource_base ON resource (ResourceBaseID, NodeID);

-- 资源的属性（按类型不同：诗词名称、朝代、作者 ……），OrderNum 为录入时的顺序
CREATE TABLE resourceattribute (
    AttributeID    INTEGER PRIMARY KEY AUTOINCREMENT,
    ResourceID     INTEGER NOT NULL,
    AttributeName  TEXT NOT NULL,
    AttributeValue TEXT,
    OrderNum       INTEGER NOT NULL DEFAULT 0
);
CREATE INDEX ix_resourceattribute_resource ON resourceattribute (ResourceID);

-- 记录录入

-- 批量录入

-- 评价

-- 查询与统计
-- （不另建表：统计与查询取自共享表 users、organization、classes、project、projectattribute、record、recordattributevalue、projectannex、result、teacherpermission；
--  学校激活 = 该校的学校管理员账号登录过，即 users.LastLoginTime 有值）
