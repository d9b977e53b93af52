-- 替代品：产品服务器的替代服务的初始数据（SQLite）。首次启动时在 schema.sql 之后执行。
-- 各功能区在自己的标记下面加数据。

-- 核心数据

-- 角色（名称与客户端比较的文字一致）
INSERT INTO role (RoleID, RoleName) VALUES
 ('r001', '教育局管理员'),
 ('r002', '区县管理员'),
 ('r003', '教师'),
 ('r004', '学生'),
 ('r005', '家长'),
 ('r006', '系统管理员'),
 ('r007', '学校管理员'),
 ('r008', '第三方机构');

-- 功能：FunctionType 与 FunctionName 是 Main.InitialFunciton 检查的文字
INSERT INTO functions (FunctionID, FunctionType, FunctionName) VALUES
 ('F0101', '系统管理', '功能权限分配'),
 ('F0102', '系统管理', '安全审计'),
 ('F0103', '系统管理', '上传资料信息设置'),
 ('F0104', '系统管理', '平台操作时段设置'),
 ('F0201', '项目管理', '项目管理'),
 ('F0301', '资源库管理', '资源库管理'),
 ('F0302', '资源库管理', '资源库目录管理'),
 ('F0303', '资源库管理', '资源管理'),
 ('F0304', '资源库管理', '资源库权限分配'),
 ('F0401', '项目信息', '项目信息录入'),
 ('F0402', '项目信息', '项目信息录入（学生）'),
 ('F0403', '项目信息', '项目信息录入（家长）'),
 ('F0404', '项目信息', '相同项目信息批量录入'),
 ('F0405', '项目信息', '学生记录'),
 ('F0501', '项目评价', '学生自评'),
 ('F0502', '项目评价', '教师评价'),
 ('F0503', '项目评价', '社会评价'),
 ('F0504', '项目评价', '同学互评'),
 ('F0505', '项目评价', '家长评价'),
 ('F0506', '项目评价', '批量评价'),
 ('F0507', '项目评价', '按项目信息查询与导出'),
 ('F0508', '项目评价', '按学生查询与导出'),
 ('F0509', '项目评价', '按区县评价结果查询'),
 ('F0510', '项目评价', '按学校评价结果查询'),
 ('F0511', '项目评价', '按班级评价结果查询'),
 ('F0512', '项目评价', '按学年评价结果查询'),
 ('F0513', '项目评价', '学生评价'),
 ('F0601', '权限分配', '第三方机构权限分配'),
 ('F0602', '权限分配', '教师权限分配'),
 ('F0701', '信息管理', '课程管理'),
 ('F0702', '信息管理', '班级管理'),
 ('F0703', '信息管理', '专业管理'),
 ('F0704', '信息管理', '机构管理'),
 ('F0705', '信息管理', '用户管理'),
 ('F0801', '数据统计', '注册人数查询'),
 ('F0802', '数据统计', '已录入项目人数查询'),
 ('F0803', '数据统计', '按项目查询已录入人数'),
 ('F0804', '数据统计', '按项目查询录入明细'),
 ('F0805', '数据统计', '按项目查询评价数量'),
 ('F0806', '数据统计', '学校激活状态统计'),
 ('F0901', '评价结果', '评价结果统计'),
 ('F0902', '评价结果', '评价进度统计'),
 ('F1001', '评价报告', '评价报告');

-- 各角色启用的功能（没有列出的功能对该角色为未启用，可在“功能权限分配”中打开）
INSERT INTO rolefunction (RoleID, FunctionID, IFUsed) VALUES
 -- r001 教育局管理员：项目管理、信息管理、数据统计、评价结果查询、时段与上传设置
 ('r001', 'F0103', 1), ('r001', 'F0104', 1), ('r001', 'F0201', 1),
 ('r001', 'F0507', 1), ('r001', 'F0509', 1), ('r001', 'F0512', 1),
 ('r001', 'F0704', 1), ('r001', 'F0705', 1),
 ('r001', 'F0801', 1), ('r001', 'F0802', 1), ('r001', 'F0803', 1), ('r001', 'F0804', 1), ('r001', 'F0805', 1), ('r001', 'F0806', 1),
 -- r002 区县管理员：用户管理、机构管理、第三方机构权限、按学校查询、数据统计
 ('r002', 'F0103', 1), ('r002', 'F0104', 1),
 ('r002', 'F0510', 1), ('r002', 'F0512', 1),
 ('r002', 'F0601', 1),
 ('r002', 'F0704', 1), ('r002', 'F0705', 1),
 ('r002', 'F0801', 1), ('r002', 'F0803', 1), ('r002', 'F0804', 1), ('r002', 'F0805', 1), ('r002', 'F0806', 1),
 -- r003 教师：录入、批量录入、教师评价、批量评价、按学生查询、评价报告
 ('r003', 'F0401', 1), ('r003', 'F0404', 1),
 ('r003', 'F0502', 1), ('r003', 'F0506', 1), ('r003', 'F0508', 1),
 ('r003', 'F1001', 1),
 -- r004 学生（学生自己的界面）：录入、自评、互评、资源库
 ('r004', 'F0301', 1), ('r004', 'F0402', 1), ('r004', 'F0501', 1), ('r004', 'F0504', 1),
 -- r005 家长：家长评价、家长录入
 ('r005', 'F0403', 1), ('r005', 'F0505', 1),
 -- r006 系统管理员：系统管理、资源库管理、权限分配、用户管理
 ('r006', 'F0101', 1), ('r006', 'F0102', 1), ('r006', 'F0103', 1), ('r006', 'F0104', 1),
 ('r006', 'F0301', 1), ('r006', 'F0302', 1), ('r006', 'F0303', 1), ('r006', 'F0304', 1),
 ('r006', 'F0601', 1), ('r006', 'F0705', 1),
 -- r007 学校管理员：项目管理（特色项目）、同学互评（本账号的班级）、教师权限、信息管理、按班级查询、数据统计
 ('r007', 'F0103', 1), ('r007', 'F0104', 1), ('r007', 'F0201', 1),
 ('r007', 'F0504', 1), ('r007', 'F0507', 1), ('r007', 'F0508', 1), ('r007', 'F0511', 1), ('r007', 'F0512', 1),
 ('r007', 'F0601', 1), ('r007', 'F0602', 1),
 ('r007', 'F0701', 1), ('r007', 'F0702', 1), ('r007', 'F0703', 1), ('r007', 'F0705', 1),
 ('r007', 'F0801', 1), ('r007', 'F0803', 1), ('r007', 'F0804', 1), ('r007', 'F0805', 1),
 -- r008 第三方机构：社会评价
 ('r008', 'F0503', 1);

-- 代码表
INSERT INTO codetable (CodeID, CodeName, CodeType) VALUES
 ('Code14', '市', '机构类型'),
 ('Code15', '区县', '机构类型'),
 ('Code16', '学校', '机构类型'),
 ('Code17', '一星', '评价结果'),
 ('Code18', '二星', '评价结果'),
 ('Code19', '三星', '评价结果');

-- 机构：一个市、一个区县、一个学校
INSERT INTO organization (OrganID, OrganName, OrgTypeID, HighOrganID) VALUES
 ('Org100001', '青岛市', 'Code14', ''),
 ('Org200001', '市南区', 'Code15', 'Org100001'),
 ('Org300001', '市南区实验中学', 'Code16', 'Org200001');

-- 学段
INSERT INTO studyingphase (PhaseID, PhaseName, Years) VALUES
 ('phase1', '小学', 6),
 ('phase2', '初中', 3),
 ('phase3', '高中', 3);

-- 年级与班级
INSERT INTO classes (OrganID, PhaseID, GradeName, ClassName, ProfessionName) VALUES
 ('Org300001', 'phase2', '2024级', '1班', NULL),
 ('Org300001', 'phase2', '2024级', '2班', NULL),
 ('Org300001', 'phase2', '2023级', '1班', NULL);

-- 课程
INSERT INTO course (CourseID, CourseName, OrganID) VALUES
 ('Course0001', '语文', 'Org300001'),
 ('Course0002', '数学', 'Org300001'),
 ('Course0003', '英语', 'Org300001');

-- 客户端登录时读取的参数（一组 Num001；FileServerUrl、FileServerInnerUrl 由服务器按附件服务地址给出）
INSERT INTO configinfodetail (ConfigNum, ConfigName, ConfigValue, ConfigType) VALUES
 ('Num001', 'MaxQueryNum', '20', '1'),
 ('Num001', 'InnerIPState', '否', '1'),
 ('Num001', 'ShowInfo', '技术支持：本地替代服务器', '1'),
 ('Num001', 'ServerNoticeInfo', '', '1'),
 ('Num001', 'IFXiuGaiStudentInfo', '否', '1'),
 ('Num001', 'IFShowCompany', '0', '1'),
 ('Num001', 'FileSetting', '视频30|音频3|图片1|文档3', '1'),
 ('Num001', 'MaxLengthUpDown', '512000', '1'),
 ('Num001', 'MaxConnectError', '3', '1'),
 ('Num001', 'StepProcess', '0.1', '1'),
 ('Num001', 'quality_image', '60', '1'),
 ('Num001', 'multiple_image', '2', '1'),
 ('Num001', 'zhenlv_video', '15', '1'),
 ('Num001', 'malv_video', '128k', '1'),
 ('Num001', 'width_video', '480', '1'),
 ('Num001', 'time_video', '0:02:00', '1'),
 ('Num001', 'preset_video', 'true', '1'),
 ('Num001', 'ar_audio', '16k', '1'),
 ('Num001', 'time_audio', '0:02:00', '1');

-- 账号（密码均为 123456）
INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class, Term, IDnumber, IDnumber1, IDnumber2, RegisterTime, UserState, ConfigNum, SocialCode) VALUES
 ('admin',   '123456', '系统管理员',     '男', 'admin@example.com',   '', 'r006', 'Org100001', '',       '',     '',  '', '',         '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('city',    '123456', '市教育局管理员', '男', 'city@example.com',    '', 'r001', 'Org100001', '',       '',     '',  '', '',         '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('county',  '123456', '市南区管理员',   '女', 'county@example.com',  '', 'r002', 'Org200001', '',       '',     '',  '', '',         '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('school',  '123456', '实验中学管理员', '男', 'school@example.com',  '', 'r007', 'Org300001', 'phase2', '2024', '3', '', '',         '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('teacher', '123456', '王老师',         '女', 'teacher@example.com', '', 'r003', 'Org300001', 'phase2', '',     '',  '', '',         '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('student', '123456', '李同学',         '男', 'student@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '1', '', 'S2024001', '',         '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('parent',  '123456', '李家长',         '男', 'parent@example.com',  '', 'r005', '',          '',       '',     '',  '', '',         'S2024001', '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('party',   '123456', '青少年发展中心', '男', 'party@example.com',   '053200000000', 'r008', 'Org200001', '', '', '', '', '', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '91370200MA00000000');

-- 教师任教：2024级1班语文（班主任）、2024级2班数学
INSERT INTO teacher (UserLogin, Grade, Class, Course, IFHeadmaster) VALUES
 ('teacher', '2024', '1', '语文', '是'),
 ('teacher', '2024', '2', '数学', '否');

-- 家长绑定孩子
INSERT INTO parentbind (ParUserLogin, StuNo, BindTime) VALUES
 ('parent', 'S2024001', '2024-09-01 08:00:00');

-- 平台操作时段：学生录入与教师评价全年开放
INSERT INTO operatetime (OTSettingID, RoleID, FunctionID, PhaseID, OrganID, ProjectID, ProjectName, StartDate, StartTime, EndDate, EndTime, StartFullTime, EndFullTime, IFOpen) VALUES
 ('OT0001', 'r004', 'F0402', '-1', 'Org100001', '-1', '全部', '2024-09-01', '00:00:00', '2099-12-31', '23:59:59', '2024-09-01 00:00:00', '2099-12-31 23:59:59', '是'),
 ('OT0002', 'r003', 'F0502', '-1', 'Org100001', '-1', '全部', '2024-09-01', '00:00:00', '2099-12-31', '23:59:59', '2024-09-01 00:00:00', '2099-12-31 23:59:59', '是');

-- 用户协议
INSERT INTO useragreement (AgreementID, Title, Content, UpdateTime) VALUES
 (1, '用户协议', '用户协议

一、总则
1. 本系统用于记录和评价中小学生参加“十个一”项目的情况。注册并使用本系统，即表示您已阅读并同意本协议。
2. 学生、家长、教师和第三方机构应使用真实信息注册，一人一个账号。

二、账号与密码
1. 请妥善保管账号和密码，因个人保管不善造成的损失由账号使用者承担。
2. 忘记密码时，可通过注册邮箱收取验证码重新设置密码。

三、信息的录入与使用
1. 用户录入的文字、图片、音频、视频等资料应真实、健康，不得侵犯他人的合法权益。
2. 学生的记录与评价信息仅用于学校、区县和教育局开展的评价与统计，不用于其他用途。
3. 家长绑定孩子的学籍号后，可查看并录入孩子的项目信息；学生可在个人中心解除绑定。

四、其他
1. 系统会在规定的操作时段内开放录入和评价功能。
2. 本协议的解释权归系统管理方所有。', '2024-09-01 08:00:00');

-- 共享：“十个一”市级项目、项目内容、上传规则、教师与第三方权限、更多学生
INSERT INTO project (ProjectID, ProjectName, OrganID, State, CreateTime) VALUES
 ('Pro001', '精读一本书', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro002', '学会一项体育技能', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro003', '掌握一项艺术才能', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro004', '记好一篇日记', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro005', '参加一次劳动', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro006', '演唱一支歌曲', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro007', '诵读一首诗词', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro008', '进行一次演讲', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro009', '参加一次研学', 'Org100001', '启用', '2024-09-01 08:00:00'),
 ('Pro010', '参与一次志愿服务', 'Org100001', '启用', '2024-09-01 08:00:00');

INSERT INTO projectattribute (AttributeID, ProjectID, AttributeName, AttributeType, AttributeValueType, AttributeValueRange, AttributeValueIFNull, DataSource, TiShi, IFExistInfo, OrderNum) VALUES
 ('Attr0011', 'Pro001', '书名', '学生录入', 'nvarchar(50)', '', '否', '', '请输入书名', '否', 1),
 ('Attr0012', 'Pro001', '读后感', '学生录入', 'nvarchar(500)', '', '否', '', '请写下读后感', '否', 2),
 ('Attr0021', 'Pro002', '体育技能', '学生录入', 'nvarchar(50)', '', '否', '', '例如：游泳、跳绳', '否', 1),
 ('Attr0022', 'Pro002', '学习过程', '学生录入', 'nvarchar(300)', '', '是', '', '简述学习过程', '否', 2),
 ('Attr0031', 'Pro003', '艺术才能', '学生录入', 'nvarchar(50)', '', '否', '', '例如：钢琴、书法', '否', 1),
 ('Attr0032', 'Pro003', '学习心得', '学生录入', 'nvarchar(300)', '', '是', '', '简述学习心得', '否', 2),
 ('Attr0041', 'Pro004', '日记题目', '学生录入', 'nvarchar(50)', '', '否', '', '请输入日记题目', '否', 1),
 ('Attr0042', 'Pro004', '日记内容', '学生录入', 'nvarchar(500)', '', '否', '', '请输入日记内容', '否', 2),
 ('Attr0051', 'Pro005', '劳动内容', '学生录入', 'nvarchar(100)', '', '否', '', '例如：整理房间', '否', 1),
 ('Attr0052', 'Pro005', '劳动感受', '学生录入', 'nvarchar(300)', '', '是', '', '简述劳动感受', '否', 2),
 ('Attr0061', 'Pro006', '歌曲名称', '学生录入', 'nvarchar(50)', '', '否', '', '请输入歌曲名称', '否', 1),
 ('Attr0062', 'Pro006', '演唱感受', '学生录入', 'nvarchar(200)', '', '是', '', '简述演唱感受', '否', 2),
 ('Attr0071', 'Pro007', '诗词名称', '学生录入', 'nvarchar(50)', '', '否', '', '请输入诗词名称', '否', 1),
 ('Attr0072', 'Pro007', '诵读感受', '学生录入', 'nvarchar(200)', '', '是', '', '简述诵读感受', '否', 2),
 ('Attr0081', 'Pro008', '演讲题目', '学生录入', 'nvarchar(50)', '', '否', '', '请输入演讲题目', '否', 1),
 ('Attr0082', 'Pro008', '演讲稿', '学生录入', 'nvarchar(500)', '', '是', '', '请输入演讲稿', '否', 2),
 ('Attr0091', 'Pro009', '研学地点', '学生录入', 'nvarchar(100)', '', '否', '', '请输入研学地点', '否', 1),
 ('Attr0092', 'Pro009', '研学收获', '学生录入', 'nvarchar(300)', '', '是', '', '简述研学收获', '否', 2),
 ('Attr0101', 'Pro010', '服务内容', '学生录入', 'nvarchar(100)', '', '否', '', '请输入志愿服务内容', '否', 1),
 ('Attr0102', 'Pro010', '服务时长', '学生录入', 'nvarchar(20)', '', '否', '', '例如：2小时', '否', 2),
 ('Attr0013', 'Pro001', '阅读方式', '学生记录选择', 'nvarchar(20)', '纸质书|电子书|有声书', '是', '', '请选择阅读方式', '否', 3);

INSERT INTO filesetting (ProjectID, FileType, FileCount, FileLength) VALUES
 ('Pro001', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro002', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro003', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro004', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro005', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro006', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro007', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro008', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro009', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5'),
 ('Pro010', '图片|音频|视频|文档', 5, '图片2|音频10|视频30|文档5');

-- 教师 teacher 对全部市级项目的 2024级1班、2班有权限
INSERT INTO teacherpermission (UserLogin, ProjectID, Grade, Class, OrganID) VALUES
 ('teacher', 'Pro001', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro001', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro002', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro002', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro003', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro003', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro004', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro004', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro005', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro005', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro006', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro006', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro007', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro007', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro008', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro008', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro009', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro009', '2024级', '2班', 'Org300001'),
 ('teacher', 'Pro010', '2024级', '1班', 'Org300001'),
 ('teacher', 'Pro010', '2024级', '2班', 'Org300001');

-- 第三方机构 party 对 Pro001、Pro005 的 2024级1班有社会评价权限
INSERT INTO thirdpartypermission (PartyUserLogin, SchoolUserLogin, OrganID, ProjectID, ProjectName, Grade, Class) VALUES
 ('party', 'school', 'Org300001', 'Pro001', '精读一本书', '2024级', '1班'),
 ('party', 'school', 'Org300001', 'Pro005', '参加一次劳动', '2024级', '1班');

-- 更多学生：2024级1班 student2、2024级2班 student3（密码 123456）
INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class, Term, IDnumber, IDnumber1, IDnumber2, RegisterTime, UserState, ConfigNum, SocialCode) VALUES
 ('student2', '123456', '张同学', '女', 'student2@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '1', '', 'S2024002', '', '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('student3', '123456', '赵同学', '男', 'student3@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '2', '', 'S2024003', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '');

-- 更新程序
INSERT INTO softversion (SoftNum, LastVersion, IFEnterSoft, PublishTime) VALUES ('Fenrotia', '1.0.0.0', '是', '2024-09-01 08:00:00');

-- 用户与基础信息

-- 实验中学的专业
INSERT INTO professional (ProfessionID, ProfessionName, OrganID) VALUES
 ('Prof0001', '会计', 'Org300001'),
 ('Prof0002', '计算机', 'Org300001');

-- 项目与系统设置

-- 权限与资源库

-- 权限分配用的第二名教师（没有权限）与第二个第三方机构（密码 123456）
INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class, Term, IDnumber, IDnumber1, IDnumber2, RegisterTime, UserState, ConfigNum, SocialCode) VALUES
 ('teacher2', '123456', '李老师',       '男', 'teacher2@example.com', '', 'r003', 'Org300001', 'phase2', '', '', '', '', '', '', '2024-09-01 08:00:00', '有效', 'Num001', ''),
 ('party2',   '123456', '青岛研学基地', '女', 'party2@example.com',   '053200000001', 'r008', 'Org200001', '', '', '', '', '', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '91370200MA00000001');

INSERT INTO teacher (UserLogin, Grade, Class, Course, IFHeadmaster) VALUES
 ('teacher2', '2023', '1', '英语', '否');

INSERT INTO resourcetype (ResourceTypeID, ResourceTypeName, OrderNum) VALUES
 ('Type1', '专家', 1),
 ('Type2', '诗词', 2),
 ('Type3', '书目', 3),
 ('Type4', '歌曲', 4),
 ('Type5', '基地', 5),
 ('Type6', '展示', 6);

-- 资源库：诗词库（两级目录）、推荐书目（一级目录）
INSERT INTO resourcebase (ResourceBaseID, ResourceBaseName, ResourceTypeID, LevelCount, CreateUser, CreateTime) VALUES
 (1, '诗词库', 'Type2', 2, 'admin', '2024-09-01 08:00:00'),
 (2, '推荐书目', 'Type3', 1, 'admin', '2024-09-01 08:00:00');

INSERT INTO resourcenode (NodeID, ResourceBaseID, ParentNodeID, NodeLevel, NodeName, NodeRemark, OrganID) VALUES
 (1, 1, 0, 1, '唐诗', '', 'Org100001'),
 (2, 1, 0, 1, '宋词', '', 'Org100001'),
 (3, 1, 1, 2, '五言绝句', '', 'Org100001'),
 (4, 2, 0, 1, '初中必读', '', 'Org100001');

INSERT INTO resource (ResourceID, ResourceBaseID, NodeID, ResourceName, OrganID, CreateUser, CreateTime) VALUES
 (1, 1, 3, '静夜思', 'Org100001', 'admin', '2024-09-01 08:00:00'),
 (2, 1, 3, '春晓', 'Org100001', 'admin', '2024-09-01 08:00:00'),
 (3, 1, 2, '水调歌头', 'Org100001', 'admin', '2024-09-01 08:00:00'),
 (4, 2, 4, '朝花夕拾', 'Org100001', 'admin', '2024-09-01 08:00:00');

INSERT INTO resourceattribute (ResourceID, AttributeName, AttributeValue, OrderNum) VALUES
 (1, '诗词名称', '静夜思', 1), (1, '朝代', '唐', 2), (1, '作者', '李白', 3),
 (2, '诗词名称', '春晓', 1), (2, '朝代', '唐', 2), (2, '作者', '孟浩然', 3),
 (3, '诗词名称', '水调歌头', 1), (3, '朝代', '宋', 2), (3, '作者', '苏轼', 3),
 (4, '图书名称', '朝花夕拾', 1), (4, '作者', '鲁迅', 2), (4, '版本', '2019年版', 3), (4, '出版社', '人民文学出版社', 4);

-- 记录录入

-- 批量录入

-- “十个一”市级项目的文字内容改为客户端 Excel 导入（BatchRecord）与导入模板使用的编号和名称 Attr1..Attr40：
-- BatchRecord 按这些表头名读取各列、按这些编号提交内容并查找其长度，编号不同时导入无法进行。
-- 名称后带“*”的表头即必填（AttributeValueIFNull '否'）。Pro001 的下拉项 Attr0013（阅读方式）保留。
DELETE FROM projectattribute WHERE ProjectID IN ('Pro001','Pro002','Pro003','Pro004','Pro005','Pro006','Pro007','Pro008','Pro009','Pro010')
  AND COALESCE(AttributeType, '') <> '学生记录选择';
INSERT INTO projectattribute (AttributeID, ProjectID, AttributeName, AttributeType, AttributeValueType, AttributeValueRange, AttributeValueIFNull, DataSource, TiShi, IFExistInfo, OrderNum) VALUES
 ('Attr1',  'Pro001', '精读书目', '学生录入', 'nvarchar(50)',  '', '否', '', '请输入精读的书名', '否', 1),
 ('Attr2',  'Pro001', '阅读时长', '学生录入', 'nvarchar(20)',  '', '是', '', '例如：两周', '否', 2),
 ('Attr3',  'Pro001', '好词佳句', '学生录入', 'nvarchar(300)', '', '是', '', '摘录书中的好词佳句', '否', 3),
 ('Attr4',  'Pro001', '读后感受', '学生录入', 'nvarchar(500)', '', '否', '', '请写下读后感受', '否', 4),
 ('Attr5',  'Pro001', '推荐书目', '学生录入', 'nvarchar(50)',  '', '是', '', '请输入推荐的书名', '否', 5),
 ('Attr6',  'Pro001', '推荐理由', '学生录入', 'nvarchar(200)', '', '是', '', '简述推荐理由', '否', 6),
 ('Attr10', 'Pro002', '50M跑', '学生录入', 'nvarchar(20)', '', '否', '', '例如：8.5秒', '否', 1),
 ('Attr11', 'Pro002', '坐位体前屈', '学生录入', 'nvarchar(20)', '', '是', '', '例如：12厘米', '否', 2),
 ('Attr12', 'Pro002', '一分钟跳绳', '学生录入', 'nvarchar(20)', '', '是', '', '例如：150个', '否', 3),
 ('Attr13', 'Pro002', '一分钟仰卧起坐', '学生录入', 'nvarchar(20)', '', '是', '', '例如：40个', '否', 4),
 ('Attr14', 'Pro002', '50X8折返跑', '学生录入', 'nvarchar(20)', '', '是', '', '例如：1分50秒', '否', 5),
 ('Attr7',  'Pro002', '身高', '学生录入', 'nvarchar(20)', '', '否', '', '例如：160厘米', '否', 6),
 ('Attr8',  'Pro002', '体重', '学生录入', 'nvarchar(20)', '', '否', '', '例如：50千克', '否', 7),
 ('Attr9',  'Pro002', '肺活量', '学生录入', 'nvarchar(20)', '', '是', '', '例如：2500毫升', '否', 8),
 ('Attr15', 'Pro003', '我学习的艺术才能', '学生录入', 'nvarchar(100)', '', '否', '', '例如：钢琴、书法', '否', 1),
 ('Attr16', 'Pro003', '我参加的艺术社团', '学生录入', 'nvarchar(100)', '', '是', '', '请输入参加的艺术社团', '否', 2),
 ('Attr17', 'Pro003', '我参加的艺术展演', '学生录入', 'nvarchar(300)', '', '是', '', '简述参加的艺术展演', '否', 3),
 ('Attr18', 'Pro004', '我的日记', '学生录入', 'nvarchar(500)', '', '是', '', '请输入日记内容，或上传日记图片', '否', 1),
 ('Attr19', 'Pro005', '我参加的班级劳动', '学生录入', 'nvarchar(200)', '', '否', '', '例如：打扫教室', '否', 1),
 ('Attr20', 'Pro005', '我参加的家庭劳动', '学生录入', 'nvarchar(200)', '', '否', '', '例如：整理房间', '否', 2),
 ('Attr21', 'Pro005', '我在劳动中的收获', '学生录入', 'nvarchar(300)', '', '否', '', '简述劳动中的收获', '否', 3),
 ('Attr22', 'Pro006', '歌曲名称', '学生录入', 'nvarchar(50)', '', '否', '', '请输入歌曲名称', '否', 1),
 ('Attr23', 'Pro006', '词作者', '学生录入', 'nvarchar(50)', '', '是', '', '请输入词作者', '否', 2),
 ('Attr24', 'Pro006', '曲作者', '学生录入', 'nvarchar(50)', '', '是', '', '请输入曲作者', '否', 3),
 ('Attr25', 'Pro006', '我参加过的歌唱展演或比赛', '学生录入', 'nvarchar(200)', '', '是', '', '简述参加过的展演或比赛', '否', 4),
 ('Attr26', 'Pro006', '我最喜欢的歌词', '学生录入', 'nvarchar(200)', '', '是', '', '摘录最喜欢的歌词', '否', 5),
 ('Attr27', 'Pro006', '我的听众对我演唱感受', '学生录入', 'nvarchar(200)', '', '是', '', '听众的感受', '否', 6),
 ('Attr28', 'Pro007', '诗词名称', '学生录入', 'nvarchar(50)', '', '否', '', '请输入诗词名称', '否', 1),
 ('Attr29', 'Pro007', '朝代', '学生录入', 'nvarchar(20)', '', '否', '', '例如：唐', '否', 2),
 ('Attr30', 'Pro007', '作者', '学生录入', 'nvarchar(20)', '', '否', '', '请输入作者', '否', 3),
 ('Attr31', 'Pro007', '我还诵读了几首诗歌', '学生录入', 'nvarchar(200)', '', '是', '', '请输入诗歌名称', '否', 4),
 ('Attr32', 'Pro007', '我还喜欢这首诗', '学生录入', 'nvarchar(200)', '', '是', '', '请输入喜欢的诗', '否', 5),
 ('Attr33', 'Pro008', '我的演讲稿', '学生录入', 'nvarchar(500)', '', '否', '', '请输入演讲稿', '否', 1),
 ('Attr34', 'Pro008', '演讲小技巧或收获', '学生录入', 'nvarchar(300)', '', '否', '', '简述演讲小技巧或收获', '否', 2),
 ('Attr35', 'Pro009', '我研学的地点', '学生录入', 'nvarchar(100)', '', '否', '', '请输入研学地点', '否', 1),
 ('Attr36', 'Pro009', '研学时间', '学生录入', 'nvarchar(50)', '', '是', '', '例如：2024年10月', '否', 2),
 ('Attr37', 'Pro009', '研学地点最具特色的方面', '学生录入', 'nvarchar(200)', '', '是', '', '简述研学地点的特色', '否', 3),
 ('Attr38', 'Pro009', '本次研学我的成长', '学生录入', 'nvarchar(300)', '', '否', '', '简述本次研学的成长', '否', 4),
 ('Attr39', 'Pro010', '我参与的志愿服务', '学生录入', 'nvarchar(200)', '', '否', '', '请输入参与的志愿服务', '否', 1),
 ('Attr40', 'Pro010', '参加志愿服务的收获', '学生录入', 'nvarchar(300)', '', '否', '', '简述参加志愿服务的收获', '否', 2);
UPDATE projectattribute SET OrderNum = 7 WHERE AttributeID = 'Attr0013';

-- 评价
-- 本学期已提交的记录（学期按建库时服务器的日期算，与客户端由 GetServiceTime 算出的学年学期相同：
-- 9-12 月为 Y-(Y+1)学年 上学期，1-2 月为 (Y-1)-Y学年 上学期，3-8 月为 (Y-1)-Y学年 下学期）：
-- student 的 Pro001、Pro005，student2 的 Pro001、Pro005，student3 的 Pro001；student 的 Pro002 还在录入中（草稿）。
-- 教师 teacher 已给 student2 的 Pro001 评了三星，所以同学可以互评、第三方机构 party 可以做社会评价。
CREATE TEMP TABLE current_term AS
SELECT CASE
         WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) >= 9
           THEN strftime('%Y', 'now', 'localtime') || '-' || (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) + 1) || '学年 上学期'
         WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) <= 2
           THEN (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 上学期'
         ELSE (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 下学期'
       END AS Term,
       strftime('%Y-%m-%d %H:%M:%S', 'now', 'localtime') AS Time;

INSERT INTO record (RecordID, ProjectID, UserLogin, Term, State, InputUser, InputTime, SubmitTime)
SELECT 'Rec1100001', 'Pro001', 'student',  Term, '已提交', 'student',  Time, Time FROM current_term UNION ALL
SELECT 'Rec1100002', 'Pro005', 'student',  Term, '已提交', 'student',  Time, Time FROM current_term UNION ALL
SELECT 'Rec1100003', 'Pro001', 'student2', Term, '已提交', 'student2', Time, Time FROM current_term UNION ALL
SELECT 'Rec1100004', 'Pro005', 'student2', Term, '已提交', 'student2', Time, Time FROM current_term UNION ALL
SELECT 'Rec1100005', 'Pro001', 'student3', Term, '已提交', 'student3', Time, Time FROM current_term UNION ALL
SELECT 'Rec1100006', 'Pro002', 'student',  Term, '录入中', 'student',  Time, NULL FROM current_term;

-- 各项内容逐项填写，每个值不超过该项 AttributeValueType 中的长度（客户端与服务器按字符数检查，超过时提交答“内容超过设置的…个字符”），
-- 下拉项 Attr0013 取第一个选项
INSERT INTO recordattributevalue (RecordID, AttributeID, AttributeValue, ProjectID, TermID)
SELECT v.column1, v.column2, v.column3, v.column4, t.Term
FROM current_term t, (VALUES
 ('Rec1100001', 'Attr1',    '西游记', 'Pro001'),
 ('Rec1100001', 'Attr2',    '两周', 'Pro001'),
 ('Rec1100001', 'Attr3',    '师徒四人历经九九八十一难，终于取得真经。', 'Pro001'),
 ('Rec1100001', 'Attr4',    '读了唐僧师徒西天取经的故事，懂得了坚持的意义。', 'Pro001'),
 ('Rec1100001', 'Attr5',    '水浒传', 'Pro001'),
 ('Rec1100001', 'Attr6',    '同是古典名著，人物个个鲜活。', 'Pro001'),
 ('Rec1100001', 'Attr0013', '纸质书', 'Pro001'),
 ('Rec1100002', 'Attr19',   '打扫教室', 'Pro005'),
 ('Rec1100002', 'Attr20',   '整理房间', 'Pro005'),
 ('Rec1100002', 'Attr21',   '房间干净了，心情也好了。', 'Pro005'),
 ('Rec1100003', 'Attr1',    '海底两万里', 'Pro001'),
 ('Rec1100003', 'Attr2',    '三周', 'Pro001'),
 ('Rec1100003', 'Attr3',    '海洋覆盖着地球的十分之七。', 'Pro001'),
 ('Rec1100003', 'Attr4',    '跟着尼摩船长周游海底，认识了许多海洋生物。', 'Pro001'),
 ('Rec1100003', 'Attr5',    '八十天环游地球', 'Pro001'),
 ('Rec1100003', 'Attr6',    '也是凡尔纳的科幻小说，想象奇特。', 'Pro001'),
 ('Rec1100003', 'Attr0013', '纸质书', 'Pro001'),
 ('Rec1100004', 'Attr19',   '擦黑板', 'Pro005'),
 ('Rec1100004', 'Attr20',   '帮家里做饭', 'Pro005'),
 ('Rec1100004', 'Attr21',   '学会了炒鸡蛋，体会到父母的辛苦。', 'Pro005'),
 ('Rec1100005', 'Attr1',    '骆驼祥子', 'Pro001'),
 ('Rec1100005', 'Attr2',    '一个月', 'Pro001'),
 ('Rec1100005', 'Attr3',    '他没有什么模样，使他可爱的是脸上的精神。', 'Pro001'),
 ('Rec1100005', 'Attr4',    '了解了旧社会人力车夫的生活。', 'Pro001'),
 ('Rec1100005', 'Attr5',    '茶馆', 'Pro001'),
 ('Rec1100005', 'Attr6',    '同是老舍的作品，写出了老北京的人情。', 'Pro001'),
 ('Rec1100005', 'Attr0013', '纸质书', 'Pro001'),
 ('Rec1100006', 'Attr10',   '8.6秒', 'Pro002'),
 ('Rec1100006', 'Attr11',   '11厘米', 'Pro002'),
 ('Rec1100006', 'Attr12',   '148个', 'Pro002'),
 ('Rec1100006', 'Attr13',   '38个', 'Pro002'),
 ('Rec1100006', 'Attr14',   '1分52秒', 'Pro002'),
 ('Rec1100006', 'Attr7',    '158厘米', 'Pro002'),
 ('Rec1100006', 'Attr8',    '48千克', 'Pro002'),
 ('Rec1100006', 'Attr9',    '2400毫升', 'Pro002')) v;

INSERT INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime)
SELECT 'Rec1100003', 'Pro001', 'teacher', 'r003', 'Code19', Time FROM current_term;

DROP TABLE current_term;

-- 查询与统计
-- 统计与查询用的数据（只用本节新加的学校、班级和学生，不动共享的 student/student2/student3）：
-- 市南区第二实验中学（学校管理员 school12 已登录过，即已激活）；实验中学新加 2024级3班（12 名学生，教师 teacher 没有这个班的权限），
-- 二实验 2024级1班（3 名学生，教师 tjteacher）。记录与评价都在当前学期：学期由当天日期算出，与客户端按 GetServiceTime 得到的
-- 默认学年学期相同（9–12 月为 Y-(Y+1)学年 上学期，1–2 月为 (Y-1)-Y学年 上学期，3–8 月为 (Y-1)-Y学年 下学期）。密码均为 123456。
INSERT INTO organization (OrganID, OrganName, OrgTypeID, HighOrganID) VALUES
 ('Org300012', '市南区第二实验中学', 'Code16', 'Org200001');
INSERT INTO classes (OrganID, PhaseID, GradeName, ClassName, ProfessionName) VALUES
 ('Org300001', 'phase2', '2024级', '3班', NULL),
 ('Org300012', 'phase2', '2024级', '1班', NULL);
INSERT INTO users (UserLogin, Password, Name, Sex, Email, Tel, RoleID, OrganID, SectionID, Grade, Class, Term, IDnumber, IDnumber1, IDnumber2, RegisterTime, UserState, ConfigNum, SocialCode, LastLoginTime) VALUES
 ('school12', '123456', '二实验管理员', '女', 'school12@example.com', '', 'r007', 'Org300012', 'phase2', '', '', '', '', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', '2024-09-02 08:30:00'),
 ('tjteacher', '123456', '孙老师', '男', 'tjteacher@example.com', '', 'r003', 'Org300012', 'phase2', '', '', '', '', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0301', '123456', '陈一鸣', '男', 'tj0301@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024301', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0302', '123456', '刘思远', '男', 'tj0302@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024302', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0303', '123456', '王雨桐', '女', 'tj0303@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024303', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0304', '123456', '杨子涵', '女', 'tj0304@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024304', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0305', '123456', '黄浩然', '男', 'tj0305@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024305', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0306', '123456', '周欣怡', '女', 'tj0306@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024306', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0307', '123456', '吴俊杰', '男', 'tj0307@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024307', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0308', '123456', '徐梓萱', '女', 'tj0308@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024308', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0309', '123456', '孙宇航', '男', 'tj0309@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024309', '', '', '2024-09-05 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0310', '123456', '马诗涵', '女', 'tj0310@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024310', '', '', '2024-09-05 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0311', '123456', '朱博文', '男', 'tj0311@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024311', '', '', '2024-09-05 08:00:00', '有效', 'Num001', '', NULL),
 ('tj0312', '123456', '胡可欣', '女', 'tj0312@example.com', '', 'r004', 'Org300001', 'phase2', '2024', '3', '', 'S2024312', '', '', '2024-09-05 08:00:00', '有效', 'Num001', '', NULL),
 ('tj1201', '123456', '张明远', '男', 'tj1201@example.com', '', 'r004', 'Org300012', 'phase2', '2024', '1', '', 'S2024101', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj1202', '123456', '李佳琪', '男', 'tj1202@example.com', '', 'r004', 'Org300012', 'phase2', '2024', '1', '', 'S2024102', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL),
 ('tj1203', '123456', '赵文博', '女', 'tj1203@example.com', '', 'r004', 'Org300012', 'phase2', '2024', '1', '', 'S2024103', '', '', '2024-09-01 08:00:00', '有效', 'Num001', '', NULL);
INSERT INTO teacherpermission (UserLogin, ProjectID, Grade, Class, OrganID) VALUES
 ('tjteacher', 'Pro001', '2024级', '1班', 'Org300012'),
 ('tjteacher', 'Pro002', '2024级', '1班', 'Org300012');
-- 记录：Pro001 3班前 9 人、二实验 3 人已提交；Pro002 3班前 5 人已提交，第 6 人为草稿
WITH cur(Term) AS (SELECT CASE
  WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) >= 9
    THEN strftime('%Y', 'now', 'localtime') || '-' || (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) + 1) || '学年 上学期'
  WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) <= 2
    THEN (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 上学期'
  ELSE (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 下学期' END)
INSERT INTO record (RecordID, ProjectID, UserLogin, Term, State, InputUser, InputTime, SubmitTime)
SELECT v.column1, v.column2, v.column3, cur.Term, v.column4, v.column3, datetime('now', 'localtime'),
       CASE WHEN v.column4 = '已提交' THEN datetime('now', 'localtime') END
FROM cur, (VALUES
 ('R12P001S0301', 'Pro001', 'tj0301', '已提交'),
 ('R12P001S0302', 'Pro001', 'tj0302', '已提交'),
 ('R12P001S0303', 'Pro001', 'tj0303', '已提交'),
 ('R12P001S0304', 'Pro001', 'tj0304', '已提交'),
 ('R12P001S0305', 'Pro001', 'tj0305', '已提交'),
 ('R12P001S0306', 'Pro001', 'tj0306', '已提交'),
 ('R12P001S0307', 'Pro001', 'tj0307', '已提交'),
 ('R12P001S0308', 'Pro001', 'tj0308', '已提交'),
 ('R12P001S0309', 'Pro001', 'tj0309', '已提交'),
 ('R12P002S0301', 'Pro002', 'tj0301', '已提交'),
 ('R12P002S0302', 'Pro002', 'tj0302', '已提交'),
 ('R12P002S0303', 'Pro002', 'tj0303', '已提交'),
 ('R12P002S0304', 'Pro002', 'tj0304', '已提交'),
 ('R12P002S0305', 'Pro002', 'tj0305', '已提交'),
 ('R12P002S0306', 'Pro002', 'tj0306', '录入中'),
 ('R12P001S1201', 'Pro001', 'tj1201', '已提交'),
 ('R12P001S1202', 'Pro001', 'tj1202', '已提交'),
 ('R12P001S1203', 'Pro001', 'tj1203', '已提交')) v;
WITH cur(Term) AS (SELECT CASE
  WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) >= 9
    THEN strftime('%Y', 'now', 'localtime') || '-' || (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) + 1) || '学年 上学期'
  WHEN CAST(strftime('%m', 'now', 'localtime') AS INTEGER) <= 2
    THEN (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 上学期'
  ELSE (CAST(strftime('%Y', 'now', 'localtime') AS INTEGER) - 1) || '-' || strftime('%Y', 'now', 'localtime') || '学年 下学期' END)
INSERT INTO recordattributevalue (RecordID, AttributeID, AttributeValue, ProjectID, TermID)
SELECT v.column1, v.column2, v.column3, v.column4, cur.Term
FROM cur, (VALUES
 ('R12P001S0301', 'Attr1', '西游记', 'Pro001'),
 ('R12P001S0301', 'Attr4', '读完《西游记》，收获很多。', 'Pro001'),
 ('R12P001S0302', 'Attr1', '红楼梦', 'Pro001'),
 ('R12P001S0302', 'Attr4', '读完《红楼梦》，收获很多。', 'Pro001'),
 ('R12P001S0303', 'Attr1', '三国演义', 'Pro001'),
 ('R12P001S0303', 'Attr4', '读完《三国演义》，收获很多。', 'Pro001'),
 ('R12P001S0304', 'Attr1', '水浒传', 'Pro001'),
 ('R12P001S0304', 'Attr4', '读完《水浒传》，收获很多。', 'Pro001'),
 ('R12P001S0305', 'Attr1', '骆驼祥子', 'Pro001'),
 ('R12P001S0305', 'Attr4', '读完《骆驼祥子》，收获很多。', 'Pro001'),
 ('R12P001S0306', 'Attr1', '城南旧事', 'Pro001'),
 ('R12P001S0306', 'Attr4', '读完《城南旧事》，收获很多。', 'Pro001'),
 ('R12P001S0307', 'Attr1', '草房子', 'Pro001'),
 ('R12P001S0307', 'Attr4', '读完《草房子》，收获很多。', 'Pro001'),
 ('R12P001S0308', 'Attr1', '海底两万里', 'Pro001'),
 ('R12P001S0308', 'Attr4', '读完《海底两万里》，收获很多。', 'Pro001'),
 ('R12P001S0309', 'Attr1', '昆虫记', 'Pro001'),
 ('R12P001S0309', 'Attr4', '读完《昆虫记》，收获很多。', 'Pro001'),
 ('R12P002S0301', 'Attr10', '8.5秒', 'Pro002'),
 ('R12P002S0302', 'Attr10', '8.9秒', 'Pro002'),
 ('R12P002S0303', 'Attr10', '9.2秒', 'Pro002'),
 ('R12P002S0304', 'Attr10', '8.7秒', 'Pro002'),
 ('R12P002S0305', 'Attr10', '9.0秒', 'Pro002'),
 ('R12P002S0306', 'Attr10', '8.4秒', 'Pro002'),
 ('R12P001S1201', 'Attr1', '水浒传', 'Pro001'),
 ('R12P001S1202', 'Attr1', '骆驼祥子', 'Pro001'),
 ('R12P001S1203', 'Attr1', '城南旧事', 'Pro001')) v;
-- 评价：Pro001 3班自评 三星 3、二星 2、一星 2，另有两条同学互评、两条教师评价（第 8、9 人，可供同学互评）；Pro002 自评 3 条；二实验自评 2 条、教师评价 3 条
INSERT INTO result (RecordID, ProjectID, Judger, JudgerRoleID, JudgeResult, JudgeTime)
SELECT column1, column2, column3, column4, column5, datetime('now', 'localtime') FROM (VALUES
 ('R12P001S0301', 'Pro001', 'tj0301', 'r004', 'Code19'),
 ('R12P001S0302', 'Pro001', 'tj0302', 'r004', 'Code19'),
 ('R12P001S0303', 'Pro001', 'tj0303', 'r004', 'Code19'),
 ('R12P001S0304', 'Pro001', 'tj0304', 'r004', 'Code18'),
 ('R12P001S0305', 'Pro001', 'tj0305', 'r004', 'Code18'),
 ('R12P001S0306', 'Pro001', 'tj0306', 'r004', 'Code17'),
 ('R12P001S0307', 'Pro001', 'tj0307', 'r004', 'Code17'),
 ('R12P001S0301', 'Pro001', 'tj0302', 'r004', 'Code18'),
 ('R12P001S0302', 'Pro001', 'tj0303', 'r004', 'Code19'),
 ('R12P001S0308', 'Pro001', 'teacher', 'r003', 'Code19'),
 ('R12P001S0309', 'Pro001', 'teacher', 'r003', 'Code18'),
 ('R12P002S0301', 'Pro002', 'tj0301', 'r004', 'Code18'),
 ('R12P002S0302', 'Pro002', 'tj0302', 'r004', 'Code19'),
 ('R12P002S0303', 'Pro002', 'tj0303', 'r004', 'Code17'),
 ('R12P001S1201', 'Pro001', 'tj1201', 'r004', 'Code19'),
 ('R12P001S1202', 'Pro001', 'tj1202', 'r004', 'Code18'),
 ('R12P001S1201', 'Pro001', 'tjteacher', 'r003', 'Code19'),
 ('R12P001S1202', 'Pro001', 'tjteacher', 'r003', 'Code18'),
 ('R12P001S1203', 'Pro001', 'tjteacher', 'r003', 'Code18'));
