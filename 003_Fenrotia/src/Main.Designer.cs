using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Threading;

namespace Fenrotia
{
    public partial class Main : StabdardForm
    {
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panel_Left = new System.Windows.Forms.Panel();
            this.btn_evaluation_report_teacher = new System.Windows.Forms.Button();
            this.tongji = new System.Windows.Forms.Button();
            this.quanxianfenpei = new System.Windows.Forms.Button();
            this.xueshengpingjia = new System.Windows.Forms.Button();
            this.xueshengjilu = new System.Windows.Forms.Button();
            this.xitongguanli = new System.Windows.Forms.Button();
            this.btn_Return = new System.Windows.Forms.Button();
            this.btt_Infor = new System.Windows.Forms.Button();
            this.ziyuankuguanli = new System.Windows.Forms.Button();
            this.btn_FormMain = new System.Windows.Forms.Button();
            this.xiangmuguanli = new System.Windows.Forms.Button();
            this.xinxiguanli = new System.Windows.Forms.Button();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.lab_User_Video = new System.Windows.Forms.PictureBox();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lab_UserLogin = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_Min = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel_ChuangTi = new System.Windows.Forms.Panel();
            this.pnl_TongJi = new System.Windows.Forms.Panel();
            this.SchoolActivatedState = new System.Windows.Forms.Panel();
            this.lab_SchoolActivatedState = new System.Windows.Forms.Label();
            this.ResultNumbyProject = new System.Windows.Forms.Panel();
            this.lab_ResultNumbyProject = new System.Windows.Forms.Label();
            this.RecordNumbyProjectDetail = new System.Windows.Forms.Panel();
            this.lab_RecordNumbyProjectDetail = new System.Windows.Forms.Label();
            this.RecordNumbyProject = new System.Windows.Forms.Panel();
            this.lab_RecordNumbyProject = new System.Windows.Forms.Label();
            this.RecordNum = new System.Windows.Forms.Panel();
            this.lab_RecordNum = new System.Windows.Forms.Label();
            this.RegistNum = new System.Windows.Forms.Panel();
            this.lab_RegistNum = new System.Windows.Forms.Label();
            this.panel_xinxiguanli = new System.Windows.Forms.Panel();
            this.pnl_ProfessionalManage = new System.Windows.Forms.Panel();
            this.lab_ProfessionalManage = new System.Windows.Forms.Label();
            this.pal_UserManager = new System.Windows.Forms.Panel();
            this.lab_UserManager = new System.Windows.Forms.Label();
            this.panel_Organ = new System.Windows.Forms.Panel();
            this.lab_Organ = new System.Windows.Forms.Label();
            this.panel_course = new System.Windows.Forms.Panel();
            this.lab_course = new System.Windows.Forms.Label();
            this.panel_class = new System.Windows.Forms.Panel();
            this.lab_class = new System.Windows.Forms.Label();
            this.panel_Permission = new System.Windows.Forms.Panel();
            this.teacherpermission = new System.Windows.Forms.Panel();
            this.lab_TeacherPermissionAsign = new System.Windows.Forms.Label();
            this.thirdpartypermission = new System.Windows.Forms.Panel();
            this.lab_ThirdPartyPermissionAsign = new System.Windows.Forms.Label();
            this.pnl_PingJia = new System.Windows.Forms.Panel();
            this.SameEvaluationByTeacher = new System.Windows.Forms.Panel();
            this.lab_SameEvaluationByTeacher = new System.Windows.Forms.Label();
            this.pnl_PartyEva = new System.Windows.Forms.Panel();
            this.lab_PartyEva = new System.Windows.Forms.Label();
            this.pnl_ResultByYear = new System.Windows.Forms.Panel();
            this.lab_ResultByYear = new System.Windows.Forms.Label();
            this.pnl_ResultByClass = new System.Windows.Forms.Panel();
            this.lab_ResultByClass = new System.Windows.Forms.Label();
            this.pnl_ResultBySchool = new System.Windows.Forms.Panel();
            this.lab_ResultBySchool = new System.Windows.Forms.Label();
            this.pnl_ResultByCounty = new System.Windows.Forms.Panel();
            this.lab_ResultByCounty = new System.Windows.Forms.Label();
            this.panel_parent = new System.Windows.Forms.Panel();
            this.lab_parent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.StuChaXunAndOut = new System.Windows.Forms.Panel();
            this.lab_StudentChaXunAndOutput = new System.Windows.Forms.Label();
            this.panel_Query = new System.Windows.Forms.Panel();
            this.lab_Query = new System.Windows.Forms.Label();
            this.panel_ClassmateEva = new System.Windows.Forms.Panel();
            this.lab_ClassmateEva = new System.Windows.Forms.Label();
            this.teacherPingJia = new System.Windows.Forms.Panel();
            this.lab_TeacherEvaluation = new System.Windows.Forms.Label();
            this.studentziping = new System.Windows.Forms.Panel();
            this.lab_StudentEvaluationNew = new System.Windows.Forms.Label();
            this.panel_Project = new System.Windows.Forms.Panel();
            this.AddReocrdSameByTeacher = new System.Windows.Forms.Panel();
            this.lab_AddReocrdSameByTeacher = new System.Windows.Forms.Label();
            this.xiangmulruparent = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.xiangmuluruStudent = new System.Windows.Forms.Panel();
            this.lab_AddRecordNew = new System.Windows.Forms.Label();
            this.xiangmulru = new System.Windows.Forms.Panel();
            this.lab_TeacherAddRecord = new System.Windows.Forms.Label();
            this.panel_Evaluation = new System.Windows.Forms.Panel();
            this.EvaluationSchedule = new System.Windows.Forms.Panel();
            this.lab_EvaluationSchedule = new System.Windows.Forms.Label();
            this.EvaluationResult = new System.Windows.Forms.Panel();
            this.lab_EvaluationResult = new System.Windows.Forms.Label();
            this.panel_System = new System.Windows.Forms.Panel();
            this.anquanshenji = new System.Windows.Forms.Panel();
            this.lab_OperatelogManager = new System.Windows.Forms.Label();
            this.pingtaicaozuoshiduanshezhi = new System.Windows.Forms.Panel();
            this.lab_OperateTime = new System.Windows.Forms.Label();
            this.shangchuanziliaoxinxishezhi = new System.Windows.Forms.Panel();
            this.lab_FileInfoSetting = new System.Windows.Forms.Label();
            this.gongnengquanxianfenpei = new System.Windows.Forms.Panel();
            this.lab_RoleFunctionManager = new System.Windows.Forms.Label();
            this.panel_RescoureManager = new System.Windows.Forms.Panel();
            this.ziyuankuquanxianfenpei = new System.Windows.Forms.Panel();
            this.lab_ResourceFunctionManager = new System.Windows.Forms.Label();
            this.ziyuanguanli = new System.Windows.Forms.Panel();
            this.lab_ResourceManager = new System.Windows.Forms.Label();
            this.ziyuankumuluguanli = new System.Windows.Forms.Panel();
            this.lab_ResourceCatalogueManager = new System.Windows.Forms.Label();
            this.ziyuankuguanli1 = new System.Windows.Forms.Panel();
            this.lab_ResourceNameManager = new System.Windows.Forms.Label();
            this.pnl_Left_Stu = new System.Windows.Forms.Panel();
            this.btn_evaluation_report = new System.Windows.Forms.Button();
            this.jiaocheng_Stu = new System.Windows.Forms.Button();
            this.Info_Stu = new System.Windows.Forms.Button();
            this.history_Stu = new System.Windows.Forms.Button();
            this.huping_Stu = new System.Windows.Forms.Button();
            this.ziping_Stu = new System.Windows.Forms.Button();
            this.luru_Stu = new System.Windows.Forms.Button();
            this.ziyuanku_Stu = new System.Windows.Forms.Button();
            this.panel_Left.SuspendLayout();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lab_User_Video)).BeginInit();
            this.pnl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_ChuangTi.SuspendLayout();
            this.pnl_TongJi.SuspendLayout();
            this.SchoolActivatedState.SuspendLayout();
            this.ResultNumbyProject.SuspendLayout();
            this.RecordNumbyProjectDetail.SuspendLayout();
            this.RecordNumbyProject.SuspendLayout();
            this.RecordNum.SuspendLayout();
            this.RegistNum.SuspendLayout();
            this.panel_xinxiguanli.SuspendLayout();
            this.pnl_ProfessionalManage.SuspendLayout();
            this.pal_UserManager.SuspendLayout();
            this.panel_Organ.SuspendLayout();
            this.panel_course.SuspendLayout();
            this.panel_class.SuspendLayout();
            this.panel_Permission.SuspendLayout();
            this.teacherpermission.SuspendLayout();
            this.thirdpartypermission.SuspendLayout();
            this.pnl_PingJia.SuspendLayout();
            this.SameEvaluationByTeacher.SuspendLayout();
            this.pnl_PartyEva.SuspendLayout();
            this.pnl_ResultByYear.SuspendLayout();
            this.pnl_ResultByClass.SuspendLayout();
            this.pnl_ResultBySchool.SuspendLayout();
            this.pnl_ResultByCounty.SuspendLayout();
            this.panel_parent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.StuChaXunAndOut.SuspendLayout();
            this.panel_Query.SuspendLayout();
            this.panel_ClassmateEva.SuspendLayout();
            this.teacherPingJia.SuspendLayout();
            this.studentziping.SuspendLayout();
            this.panel_Project.SuspendLayout();
            this.AddReocrdSameByTeacher.SuspendLayout();
            this.xiangmulruparent.SuspendLayout();
            this.xiangmuluruStudent.SuspendLayout();
            this.xiangmulru.SuspendLayout();
            this.panel_Evaluation.SuspendLayout();
            this.EvaluationSchedule.SuspendLayout();
            this.EvaluationResult.SuspendLayout();
            this.panel_System.SuspendLayout();
            this.anquanshenji.SuspendLayout();
            this.pingtaicaozuoshiduanshezhi.SuspendLayout();
            this.shangchuanziliaoxinxishezhi.SuspendLayout();
            this.gongnengquanxianfenpei.SuspendLayout();
            this.panel_RescoureManager.SuspendLayout();
            this.ziyuankuquanxianfenpei.SuspendLayout();
            this.ziyuanguanli.SuspendLayout();
            this.ziyuankumuluguanli.SuspendLayout();
            this.ziyuankuguanli1.SuspendLayout();
            this.pnl_Left_Stu.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 5000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // panel_Left
            // 
            this.panel_Left.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Left.Controls.Add(this.btn_evaluation_report_teacher);
            this.panel_Left.Controls.Add(this.tongji);
            this.panel_Left.Controls.Add(this.quanxianfenpei);
            this.panel_Left.Controls.Add(this.xueshengpingjia);
            this.panel_Left.Controls.Add(this.xueshengjilu);
            this.panel_Left.Controls.Add(this.xitongguanli);
            this.panel_Left.Controls.Add(this.btn_Return);
            this.panel_Left.Controls.Add(this.btt_Infor);
            this.panel_Left.Controls.Add(this.ziyuankuguanli);
            this.panel_Left.Controls.Add(this.btn_FormMain);
            this.panel_Left.Controls.Add(this.xiangmuguanli);
            this.panel_Left.Controls.Add(this.xinxiguanli);
            this.panel_Left.Location = new System.Drawing.Point(0, 0);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(43, 800);
            this.panel_Left.TabIndex = 7;
            // 
            // btn_evaluation_report_teacher
            // 
            this.btn_evaluation_report_teacher.AccessibleName = "否";
            this.btn_evaluation_report_teacher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_evaluation_report_teacher.BackColor = System.Drawing.Color.Transparent;
            this.btn_evaluation_report_teacher.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_evaluation_report_teacher.FlatAppearance.BorderSize = 0;
            this.btn_evaluation_report_teacher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_evaluation_report_teacher.ForeColor = System.Drawing.Color.Transparent;
            this.btn_evaluation_report_teacher.Location = new System.Drawing.Point(0, 674);
            this.btn_evaluation_report_teacher.Name = "btn_evaluation_report_teacher";
            this.btn_evaluation_report_teacher.Size = new System.Drawing.Size(43, 70);
            this.btn_evaluation_report_teacher.TabIndex = 295;
            this.btn_evaluation_report_teacher.Tag = "evaluation_report";
            this.btn_evaluation_report_teacher.UseVisualStyleBackColor = false;
            this.btn_evaluation_report_teacher.Visible = false;
            this.btn_evaluation_report_teacher.Click += new System.EventHandler(this.btn_Menu_Click);
            this.btn_evaluation_report_teacher.MouseEnter += new System.EventHandler(this.btn_evaluation_report_MouseEnter);
            this.btn_evaluation_report_teacher.MouseLeave += new System.EventHandler(this.btn_evaluation_report_MouseLeave);
            // 
            // tongji
            // 
            this.tongji.AccessibleName = "否";
            this.tongji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tongji.BackColor = System.Drawing.Color.Transparent;
            this.tongji.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.tongji.FlatAppearance.BorderSize = 0;
            this.tongji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tongji.ForeColor = System.Drawing.Color.Transparent;
            this.tongji.Location = new System.Drawing.Point(0, 614);
            this.tongji.Name = "tongji";
            this.tongji.Size = new System.Drawing.Size(43, 70);
            this.tongji.TabIndex = 294;
            this.tongji.Tag = "tongji";
            this.tongji.UseVisualStyleBackColor = false;
            this.tongji.Visible = false;
            this.tongji.Click += new System.EventHandler(this.btn_Menu_Click);
            this.tongji.MouseEnter += new System.EventHandler(this.butt_EvaluationResultManager_MouseEnter);
            this.tongji.MouseLeave += new System.EventHandler(this.butt_EvaluationResultManager_MouseLeave);
            // 
            // quanxianfenpei
            // 
            this.quanxianfenpei.AccessibleName = "否";
            this.quanxianfenpei.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.quanxianfenpei.BackColor = System.Drawing.Color.Transparent;
            this.quanxianfenpei.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.quanxianfenpei.FlatAppearance.BorderSize = 0;
            this.quanxianfenpei.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quanxianfenpei.ForeColor = System.Drawing.Color.Transparent;
            this.quanxianfenpei.Location = new System.Drawing.Point(0, 543);
            this.quanxianfenpei.Name = "quanxianfenpei";
            this.quanxianfenpei.Size = new System.Drawing.Size(43, 70);
            this.quanxianfenpei.TabIndex = 293;
            this.quanxianfenpei.Tag = "PermissionAssign";
            this.quanxianfenpei.UseVisualStyleBackColor = false;
            this.quanxianfenpei.Visible = false;
            this.quanxianfenpei.Click += new System.EventHandler(this.btn_Menu_Click);
            this.quanxianfenpei.MouseEnter += new System.EventHandler(this.quanxianfenpei_MouseEnter);
            this.quanxianfenpei.MouseLeave += new System.EventHandler(this.quanxianfenpei_MouseLeave);
            // 
            // xueshengpingjia
            // 
            this.xueshengpingjia.AccessibleName = "否";
            this.xueshengpingjia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xueshengpingjia.BackColor = System.Drawing.Color.Transparent;
            this.xueshengpingjia.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.xueshengpingjia.FlatAppearance.BorderSize = 0;
            this.xueshengpingjia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xueshengpingjia.ForeColor = System.Drawing.Color.Transparent;
            this.xueshengpingjia.Location = new System.Drawing.Point(0, 470);
            this.xueshengpingjia.Name = "xueshengpingjia";
            this.xueshengpingjia.Size = new System.Drawing.Size(43, 70);
            this.xueshengpingjia.TabIndex = 292;
            this.xueshengpingjia.Tag = "StudentEvaluation";
            this.xueshengpingjia.UseVisualStyleBackColor = false;
            this.xueshengpingjia.Visible = false;
            this.xueshengpingjia.Click += new System.EventHandler(this.btn_Menu_Click);
            this.xueshengpingjia.MouseEnter += new System.EventHandler(this.btt_EvaluateManager_MouseEnter);
            this.xueshengpingjia.MouseLeave += new System.EventHandler(this.btt_EvaluateManager_MouseLeave);
            // 
            // xueshengjilu
            // 
            this.xueshengjilu.AccessibleName = "否";
            this.xueshengjilu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xueshengjilu.BackColor = System.Drawing.Color.Transparent;
            this.xueshengjilu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.xueshengjilu.FlatAppearance.BorderSize = 0;
            this.xueshengjilu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xueshengjilu.ForeColor = System.Drawing.Color.Transparent;
            this.xueshengjilu.Location = new System.Drawing.Point(0, 400);
            this.xueshengjilu.Name = "xueshengjilu";
            this.xueshengjilu.Size = new System.Drawing.Size(43, 70);
            this.xueshengjilu.TabIndex = 9;
            this.xueshengjilu.Tag = "AddRecord";
            this.xueshengjilu.UseVisualStyleBackColor = false;
            this.xueshengjilu.Visible = false;
            this.xueshengjilu.Click += new System.EventHandler(this.btn_Menu_Click);
            this.xueshengjilu.MouseEnter += new System.EventHandler(this.btn_RemarkManager_MouseEnter);
            this.xueshengjilu.MouseLeave += new System.EventHandler(this.btn_RemarkManager_MouseLeave);
            // 
            // xitongguanli
            // 
            this.xitongguanli.AccessibleName = "否";
            this.xitongguanli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xitongguanli.BackColor = System.Drawing.Color.Transparent;
            this.xitongguanli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.xitongguanli.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.xitongguanli.FlatAppearance.BorderSize = 0;
            this.xitongguanli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xitongguanli.Location = new System.Drawing.Point(0, 120);
            this.xitongguanli.Name = "xitongguanli";
            this.xitongguanli.Size = new System.Drawing.Size(43, 70);
            this.xitongguanli.TabIndex = 8;
            this.xitongguanli.Tag = "SystemManage";
            this.xitongguanli.UseVisualStyleBackColor = false;
            this.xitongguanli.Visible = false;
            this.xitongguanli.Click += new System.EventHandler(this.btn_Menu_Click);
            this.xitongguanli.MouseEnter += new System.EventHandler(this.btn_SystemManage_MouseEnter);
            this.xitongguanli.MouseLeave += new System.EventHandler(this.btn_SystemManage_MouseLeave);
            // 
            // btn_Return
            // 
            this.btn_Return.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Return.BackColor = System.Drawing.Color.Transparent;
            this.btn_Return.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_Return.FlatAppearance.BorderSize = 0;
            this.btn_Return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Return.Location = new System.Drawing.Point(0, 760);
            this.btn_Return.Name = "btn_Return";
            this.btn_Return.Size = new System.Drawing.Size(43, 40);
            this.btn_Return.TabIndex = 291;
            this.btn_Return.UseVisualStyleBackColor = false;
            this.btn_Return.Click += new System.EventHandler(this.btn_Return_Click);
            this.btn_Return.MouseEnter += new System.EventHandler(this.btn_Return_MouseEnter);
            this.btn_Return.MouseLeave += new System.EventHandler(this.btn_Return_MouseLeave);
            // 
            // btt_Infor
            // 
            this.btt_Infor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btt_Infor.BackColor = System.Drawing.Color.Transparent;
            this.btt_Infor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btt_Infor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btt_Infor.FlatAppearance.BorderSize = 0;
            this.btt_Infor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btt_Infor.ForeColor = System.Drawing.Color.Transparent;
            this.btt_Infor.Location = new System.Drawing.Point(0, 720);
            this.btt_Infor.Name = "btt_Infor";
            this.btt_Infor.Size = new System.Drawing.Size(43, 40);
            this.btt_Infor.TabIndex = 6;
            this.btt_Infor.Tag = "InforManager";
            this.btt_Infor.UseVisualStyleBackColor = false;
            this.btt_Infor.Click += new System.EventHandler(this.btn_InforManager_Click);
            this.btt_Infor.MouseEnter += new System.EventHandler(this.btt_Infor_MouseEnter);
            this.btt_Infor.MouseLeave += new System.EventHandler(this.btt_Infor_MouseLeave);
            // 
            // ziyuankuguanli
            // 
            this.ziyuankuguanli.AccessibleName = "否";
            this.ziyuankuguanli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ziyuankuguanli.BackColor = System.Drawing.Color.Transparent;
            this.ziyuankuguanli.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.ziyuankuguanli.FlatAppearance.BorderSize = 0;
            this.ziyuankuguanli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ziyuankuguanli.ForeColor = System.Drawing.Color.Transparent;
            this.ziyuankuguanli.Location = new System.Drawing.Point(0, 330);
            this.ziyuankuguanli.Name = "ziyuankuguanli";
            this.ziyuankuguanli.Size = new System.Drawing.Size(43, 70);
            this.ziyuankuguanli.TabIndex = 4;
            this.ziyuankuguanli.Tag = "ResourceManager";
            this.ziyuankuguanli.UseVisualStyleBackColor = false;
            this.ziyuankuguanli.Visible = false;
            this.ziyuankuguanli.Click += new System.EventHandler(this.btn_Menu_Click);
            this.ziyuankuguanli.MouseEnter += new System.EventHandler(this.btn_ResourceManager_MouseEnter);
            this.ziyuankuguanli.MouseLeave += new System.EventHandler(this.btn_ResourceManager_MouseLeave);
            // 
            // btn_FormMain
            // 
            this.btn_FormMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_FormMain.BackColor = System.Drawing.Color.Transparent;
            this.btn_FormMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_FormMain.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_FormMain.FlatAppearance.BorderSize = 0;
            this.btn_FormMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FormMain.ForeColor = System.Drawing.Color.Transparent;
            this.btn_FormMain.Location = new System.Drawing.Point(0, 50);
            this.btn_FormMain.Name = "btn_FormMain";
            this.btn_FormMain.Size = new System.Drawing.Size(43, 70);
            this.btn_FormMain.TabIndex = 1;
            this.btn_FormMain.Tag = "FormMain";
            this.btn_FormMain.UseVisualStyleBackColor = false;
            this.btn_FormMain.Visible = false;
            this.btn_FormMain.Click += new System.EventHandler(this.btn_Function_Click);
            this.btn_FormMain.MouseEnter += new System.EventHandler(this.btn_FormMain_MouseEnter);
            this.btn_FormMain.MouseLeave += new System.EventHandler(this.btn_FormMain_MouseLeave);
            // 
            // xiangmuguanli
            // 
            this.xiangmuguanli.AccessibleName = "否";
            this.xiangmuguanli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xiangmuguanli.BackColor = System.Drawing.Color.Transparent;
            this.xiangmuguanli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.xiangmuguanli.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.xiangmuguanli.FlatAppearance.BorderSize = 0;
            this.xiangmuguanli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xiangmuguanli.Location = new System.Drawing.Point(0, 260);
            this.xiangmuguanli.Name = "xiangmuguanli";
            this.xiangmuguanli.Size = new System.Drawing.Size(43, 70);
            this.xiangmuguanli.TabIndex = 3;
            this.xiangmuguanli.Tag = "ProjectManager";
            this.xiangmuguanli.UseVisualStyleBackColor = false;
            this.xiangmuguanli.Visible = false;
            this.xiangmuguanli.Click += new System.EventHandler(this.btn_Function_Click);
            this.xiangmuguanli.MouseEnter += new System.EventHandler(this.btn_ProjectManager_MouseEnter);
            this.xiangmuguanli.MouseLeave += new System.EventHandler(this.btn_ProjectManager_MouseLeave);
            // 
            // xinxiguanli
            // 
            this.xinxiguanli.AccessibleName = "否";
            this.xinxiguanli.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xinxiguanli.BackColor = System.Drawing.Color.Transparent;
            this.xinxiguanli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.xinxiguanli.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.xinxiguanli.FlatAppearance.BorderSize = 0;
            this.xinxiguanli.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xinxiguanli.Location = new System.Drawing.Point(0, 190);
            this.xinxiguanli.Name = "xinxiguanli";
            this.xinxiguanli.Size = new System.Drawing.Size(43, 70);
            this.xinxiguanli.TabIndex = 2;
            this.xinxiguanli.Tag = "xinxiguanli";
            this.xinxiguanli.UseVisualStyleBackColor = false;
            this.xinxiguanli.Visible = false;
            this.xinxiguanli.Click += new System.EventHandler(this.btn_Menu_Click);
            this.xinxiguanli.MouseEnter += new System.EventHandler(this.btn_RecordManage_MouseEnter);
            this.xinxiguanli.MouseLeave += new System.EventHandler(this.btn_RecordManage_MouseLeave);
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Top.Controls.Add(this.lab_User_Video);
            this.panel_Top.Controls.Add(this.pnl_Main);
            this.panel_Top.Controls.Add(this.lab_UserLogin);
            this.panel_Top.Controls.Add(this.pictureBox1);
            this.panel_Top.Controls.Add(this.btn_Min);
            this.panel_Top.Controls.Add(this.btn_Close);
            this.panel_Top.Location = new System.Drawing.Point(105, 5);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(1090, 45);
            this.panel_Top.TabIndex = 6;
            this.panel_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            this.panel_Top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseMove);
            this.panel_Top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseUp);
            // 
            // lab_User_Video
            // 
            this.lab_User_Video.Location = new System.Drawing.Point(951, 14);
            this.lab_User_Video.Name = "lab_User_Video";
            this.lab_User_Video.Size = new System.Drawing.Size(70, 24);
            this.lab_User_Video.TabIndex = 302;
            this.lab_User_Video.TabStop = false;
            this.lab_User_Video.Click += new System.EventHandler(this.lab_User_Video_Click);
            this.lab_User_Video.MouseEnter += new System.EventHandler(this.lab_User_Video_MouseEnter);
            this.lab_User_Video.MouseLeave += new System.EventHandler(this.lab_User_Video_MouseLeave);
            // 
            // pnl_Main
            // 
            this.pnl_Main.BackColor = System.Drawing.Color.White;
            this.pnl_Main.Controls.Add(this.label3);
            this.pnl_Main.Controls.Add(this.pictureBox3);
            this.pnl_Main.Location = new System.Drawing.Point(13, 12);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(179, 20);
            this.pnl_Main.TabIndex = 292;
            this.pnl_Main.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(20, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "当前位置：系统首页";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // lab_UserLogin
            // 
            this.lab_UserLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_UserLogin.AutoSize = true;
            this.lab_UserLogin.BackColor = System.Drawing.Color.Transparent;
            this.lab_UserLogin.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_UserLogin.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lab_UserLogin.Location = new System.Drawing.Point(861, 18);
            this.lab_UserLogin.Name = "lab_UserLogin";
            this.lab_UserLogin.Size = new System.Drawing.Size(84, 14);
            this.lab_UserLogin.TabIndex = 0;
            this.lab_UserLogin.Text = "欢迎您，XXX";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(588, 30);
            this.pictureBox1.TabIndex = 291;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseUp);
            // 
            // btn_Min
            // 
            this.btn_Min.BackColor = System.Drawing.Color.Transparent;
            this.btn_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Location = new System.Drawing.Point(1038, 15);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(20, 20);
            this.btn_Min.TabIndex = 290;
            this.btn_Min.UseVisualStyleBackColor = false;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            this.btn_Min.MouseEnter += new System.EventHandler(this.btn_Min_MouseEnter);
            this.btn_Min.MouseLeave += new System.EventHandler(this.btn_Min_MouseLeave);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Location = new System.Drawing.Point(1064, 15);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 289;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseEnter += new System.EventHandler(this.btn_Close_MouseEnter);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            // 
            // panel_ChuangTi
            // 
            this.panel_ChuangTi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChuangTi.AutoScroll = true;
            this.panel_ChuangTi.BackColor = System.Drawing.Color.Transparent;
            this.panel_ChuangTi.Controls.Add(this.pnl_TongJi);
            this.panel_ChuangTi.Controls.Add(this.panel_xinxiguanli);
            this.panel_ChuangTi.Controls.Add(this.panel_Permission);
            this.panel_ChuangTi.Controls.Add(this.pnl_PingJia);
            this.panel_ChuangTi.Controls.Add(this.panel_Project);
            this.panel_ChuangTi.Controls.Add(this.panel_Evaluation);
            this.panel_ChuangTi.Controls.Add(this.panel_System);
            this.panel_ChuangTi.Controls.Add(this.panel_RescoureManager);
            this.panel_ChuangTi.Location = new System.Drawing.Point(100, 59);
            this.panel_ChuangTi.Name = "panel_ChuangTi";
            this.panel_ChuangTi.Size = new System.Drawing.Size(1100, 741);
            this.panel_ChuangTi.TabIndex = 5;
            // 
            // pnl_TongJi
            // 
            this.pnl_TongJi.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.pnl_TongJi.Controls.Add(this.SchoolActivatedState);
            this.pnl_TongJi.Controls.Add(this.ResultNumbyProject);
            this.pnl_TongJi.Controls.Add(this.RecordNumbyProjectDetail);
            this.pnl_TongJi.Controls.Add(this.RecordNumbyProject);
            this.pnl_TongJi.Controls.Add(this.RecordNum);
            this.pnl_TongJi.Controls.Add(this.RegistNum);
            this.pnl_TongJi.Location = new System.Drawing.Point(541, 16);
            this.pnl_TongJi.Name = "pnl_TongJi";
            this.pnl_TongJi.Size = new System.Drawing.Size(150, 240);
            this.pnl_TongJi.TabIndex = 22;
            this.pnl_TongJi.Visible = false;
            // 
            // SchoolActivatedState
            // 
            this.SchoolActivatedState.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.SchoolActivatedState.Controls.Add(this.lab_SchoolActivatedState);
            this.SchoolActivatedState.Location = new System.Drawing.Point(0, 200);
            this.SchoolActivatedState.Name = "SchoolActivatedState";
            this.SchoolActivatedState.Size = new System.Drawing.Size(150, 40);
            this.SchoolActivatedState.TabIndex = 21;
            this.SchoolActivatedState.Tag = "SchoolActivatedState";
            this.SchoolActivatedState.Visible = false;
            this.SchoolActivatedState.Click += new System.EventHandler(this.btn_Function_Click);
            this.SchoolActivatedState.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.SchoolActivatedState.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_SchoolActivatedState
            // 
            this.lab_SchoolActivatedState.AutoSize = true;
            this.lab_SchoolActivatedState.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_SchoolActivatedState.ForeColor = System.Drawing.Color.White;
            this.lab_SchoolActivatedState.Location = new System.Drawing.Point(16, 13);
            this.lab_SchoolActivatedState.Name = "lab_SchoolActivatedState";
            this.lab_SchoolActivatedState.Size = new System.Drawing.Size(119, 14);
            this.lab_SchoolActivatedState.TabIndex = 1;
            this.lab_SchoolActivatedState.Tag = "SchoolActivatedState";
            this.lab_SchoolActivatedState.Text = "学校激活状态统计";
            this.lab_SchoolActivatedState.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_SchoolActivatedState.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_SchoolActivatedState.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // ResultNumbyProject
            // 
            this.ResultNumbyProject.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.ResultNumbyProject.Controls.Add(this.lab_ResultNumbyProject);
            this.ResultNumbyProject.Location = new System.Drawing.Point(0, 160);
            this.ResultNumbyProject.Name = "ResultNumbyProject";
            this.ResultNumbyProject.Size = new System.Drawing.Size(150, 40);
            this.ResultNumbyProject.TabIndex = 20;
            this.ResultNumbyProject.Tag = "ResultNumbyProject";
            this.ResultNumbyProject.Visible = false;
            this.ResultNumbyProject.Click += new System.EventHandler(this.btn_Function_Click);
            this.ResultNumbyProject.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.ResultNumbyProject.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResultNumbyProject
            // 
            this.lab_ResultNumbyProject.AutoSize = true;
            this.lab_ResultNumbyProject.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResultNumbyProject.ForeColor = System.Drawing.Color.White;
            this.lab_ResultNumbyProject.Location = new System.Drawing.Point(9, 13);
            this.lab_ResultNumbyProject.Name = "lab_ResultNumbyProject";
            this.lab_ResultNumbyProject.Size = new System.Drawing.Size(133, 14);
            this.lab_ResultNumbyProject.TabIndex = 1;
            this.lab_ResultNumbyProject.Tag = "ResultNumbyProject";
            this.lab_ResultNumbyProject.Text = "按项目查询评价数量";
            this.lab_ResultNumbyProject.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResultNumbyProject.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResultNumbyProject.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // RecordNumbyProjectDetail
            // 
            this.RecordNumbyProjectDetail.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.RecordNumbyProjectDetail.Controls.Add(this.lab_RecordNumbyProjectDetail);
            this.RecordNumbyProjectDetail.Location = new System.Drawing.Point(0, 120);
            this.RecordNumbyProjectDetail.Name = "RecordNumbyProjectDetail";
            this.RecordNumbyProjectDetail.Size = new System.Drawing.Size(150, 40);
            this.RecordNumbyProjectDetail.TabIndex = 19;
            this.RecordNumbyProjectDetail.Tag = "RecordNumbyProjectDetail";
            this.RecordNumbyProjectDetail.Visible = false;
            this.RecordNumbyProjectDetail.Click += new System.EventHandler(this.btn_Function_Click);
            this.RecordNumbyProjectDetail.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.RecordNumbyProjectDetail.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_RecordNumbyProjectDetail
            // 
            this.lab_RecordNumbyProjectDetail.AutoSize = true;
            this.lab_RecordNumbyProjectDetail.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RecordNumbyProjectDetail.ForeColor = System.Drawing.Color.White;
            this.lab_RecordNumbyProjectDetail.Location = new System.Drawing.Point(9, 13);
            this.lab_RecordNumbyProjectDetail.Name = "lab_RecordNumbyProjectDetail";
            this.lab_RecordNumbyProjectDetail.Size = new System.Drawing.Size(133, 14);
            this.lab_RecordNumbyProjectDetail.TabIndex = 1;
            this.lab_RecordNumbyProjectDetail.Tag = "RecordNumbyProjectDetail";
            this.lab_RecordNumbyProjectDetail.Text = "按项目查询录入明细";
            this.lab_RecordNumbyProjectDetail.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_RecordNumbyProjectDetail.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_RecordNumbyProjectDetail.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // RecordNumbyProject
            // 
            this.RecordNumbyProject.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.RecordNumbyProject.Controls.Add(this.lab_RecordNumbyProject);
            this.RecordNumbyProject.Location = new System.Drawing.Point(0, 80);
            this.RecordNumbyProject.Name = "RecordNumbyProject";
            this.RecordNumbyProject.Size = new System.Drawing.Size(150, 40);
            this.RecordNumbyProject.TabIndex = 18;
            this.RecordNumbyProject.Tag = "RecordNumbyProject";
            this.RecordNumbyProject.Visible = false;
            this.RecordNumbyProject.Click += new System.EventHandler(this.btn_Function_Click);
            this.RecordNumbyProject.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.RecordNumbyProject.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_RecordNumbyProject
            // 
            this.lab_RecordNumbyProject.AutoSize = true;
            this.lab_RecordNumbyProject.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RecordNumbyProject.ForeColor = System.Drawing.Color.White;
            this.lab_RecordNumbyProject.Location = new System.Drawing.Point(3, 13);
            this.lab_RecordNumbyProject.Name = "lab_RecordNumbyProject";
            this.lab_RecordNumbyProject.Size = new System.Drawing.Size(147, 14);
            this.lab_RecordNumbyProject.TabIndex = 1;
            this.lab_RecordNumbyProject.Tag = "RecordNumbyProject";
            this.lab_RecordNumbyProject.Text = "按项目查询已录入人数";
            this.lab_RecordNumbyProject.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_RecordNumbyProject.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_RecordNumbyProject.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // RecordNum
            // 
            this.RecordNum.Controls.Add(this.lab_RecordNum);
            this.RecordNum.Location = new System.Drawing.Point(0, 40);
            this.RecordNum.Name = "RecordNum";
            this.RecordNum.Size = new System.Drawing.Size(150, 40);
            this.RecordNum.TabIndex = 17;
            this.RecordNum.Tag = "RecordNum";
            this.RecordNum.Visible = false;
            this.RecordNum.Click += new System.EventHandler(this.btn_Function_Click);
            this.RecordNum.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.RecordNum.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_RecordNum
            // 
            this.lab_RecordNum.AutoSize = true;
            this.lab_RecordNum.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RecordNum.ForeColor = System.Drawing.Color.White;
            this.lab_RecordNum.Location = new System.Drawing.Point(9, 13);
            this.lab_RecordNum.Name = "lab_RecordNum";
            this.lab_RecordNum.Size = new System.Drawing.Size(133, 14);
            this.lab_RecordNum.TabIndex = 1;
            this.lab_RecordNum.Tag = "RecordNum";
            this.lab_RecordNum.Text = "已录入项目人数查询";
            this.lab_RecordNum.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_RecordNum.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_RecordNum.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // RegistNum
            // 
            this.RegistNum.Controls.Add(this.lab_RegistNum);
            this.RegistNum.Location = new System.Drawing.Point(0, 0);
            this.RegistNum.Name = "RegistNum";
            this.RegistNum.Size = new System.Drawing.Size(150, 40);
            this.RegistNum.TabIndex = 16;
            this.RegistNum.Tag = "RegistNum";
            this.RegistNum.Visible = false;
            this.RegistNum.Click += new System.EventHandler(this.btn_Function_Click);
            this.RegistNum.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.RegistNum.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_RegistNum
            // 
            this.lab_RegistNum.AutoSize = true;
            this.lab_RegistNum.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RegistNum.ForeColor = System.Drawing.Color.White;
            this.lab_RegistNum.Location = new System.Drawing.Point(28, 13);
            this.lab_RegistNum.Name = "lab_RegistNum";
            this.lab_RegistNum.Size = new System.Drawing.Size(91, 14);
            this.lab_RegistNum.TabIndex = 0;
            this.lab_RegistNum.Tag = "RegistNum";
            this.lab_RegistNum.Text = "注册人数查询";
            this.lab_RegistNum.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_RegistNum.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_RegistNum.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_xinxiguanli
            // 
            this.panel_xinxiguanli.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_xinxiguanli.Controls.Add(this.pnl_ProfessionalManage);
            this.panel_xinxiguanli.Controls.Add(this.pal_UserManager);
            this.panel_xinxiguanli.Controls.Add(this.panel_Organ);
            this.panel_xinxiguanli.Controls.Add(this.panel_course);
            this.panel_xinxiguanli.Controls.Add(this.panel_class);
            this.panel_xinxiguanli.Location = new System.Drawing.Point(313, 52);
            this.panel_xinxiguanli.Name = "panel_xinxiguanli";
            this.panel_xinxiguanli.Size = new System.Drawing.Size(150, 200);
            this.panel_xinxiguanli.TabIndex = 21;
            this.panel_xinxiguanli.Visible = false;;
            // 
            // pnl_ProfessionalManage
            // 
            this.pnl_ProfessionalManage.Controls.Add(this.lab_ProfessionalManage);
            this.pnl_ProfessionalManage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnl_ProfessionalManage.Location = new System.Drawing.Point(0, 160);
            this.pnl_ProfessionalManage.Name = "pnl_ProfessionalManage";
            this.pnl_ProfessionalManage.Size = new System.Drawing.Size(150, 40);
            this.pnl_ProfessionalManage.TabIndex = 21;
            this.pnl_ProfessionalManage.Tag = "ProfessionalManage";
            this.pnl_ProfessionalManage.Visible = false;
            this.pnl_ProfessionalManage.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_ProfessionalManage.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_ProfessionalManage.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ProfessionalManage
            // 
            this.lab_ProfessionalManage.AutoSize = true;
            this.lab_ProfessionalManage.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ProfessionalManage.ForeColor = System.Drawing.Color.White;
            this.lab_ProfessionalManage.Location = new System.Drawing.Point(43, 13);
            this.lab_ProfessionalManage.Name = "lab_ProfessionalManage";
            this.lab_ProfessionalManage.Size = new System.Drawing.Size(63, 14);
            this.lab_ProfessionalManage.TabIndex = 0;
            this.lab_ProfessionalManage.Tag = "ProfessionalManage";
            this.lab_ProfessionalManage.Text = "专业管理";
            this.lab_ProfessionalManage.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ProfessionalManage.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ProfessionalManage.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pal_UserManager
            // 
            this.pal_UserManager.Controls.Add(this.lab_UserManager);
            this.pal_UserManager.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pal_UserManager.Location = new System.Drawing.Point(0, 120);
            this.pal_UserManager.Name = "pal_UserManager";
            this.pal_UserManager.Size = new System.Drawing.Size(150, 40);
            this.pal_UserManager.TabIndex = 20;
            this.pal_UserManager.Tag = "UserManager";
            this.pal_UserManager.Visible = false;
            this.pal_UserManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.pal_UserManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pal_UserManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_UserManager
            // 
            this.lab_UserManager.AutoSize = true;
            this.lab_UserManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_UserManager.ForeColor = System.Drawing.Color.White;
            this.lab_UserManager.Location = new System.Drawing.Point(43, 13);
            this.lab_UserManager.Name = "lab_UserManager";
            this.lab_UserManager.Size = new System.Drawing.Size(63, 14);
            this.lab_UserManager.TabIndex = 0;
            this.lab_UserManager.Tag = "UserManager";
            this.lab_UserManager.Text = "用户管理";
            this.lab_UserManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_UserManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_UserManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_Organ
            // 
            this.panel_Organ.Controls.Add(this.lab_Organ);
            this.panel_Organ.Location = new System.Drawing.Point(0, 80);
            this.panel_Organ.Name = "panel_Organ";
            this.panel_Organ.Size = new System.Drawing.Size(150, 40);
            this.panel_Organ.TabIndex = 18;
            this.panel_Organ.Tag = "OrganInfoManager";
            this.panel_Organ.Visible = false;
            this.panel_Organ.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_Organ.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_Organ.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_Organ
            // 
            this.lab_Organ.AutoSize = true;
            this.lab_Organ.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Organ.ForeColor = System.Drawing.Color.White;
            this.lab_Organ.Location = new System.Drawing.Point(44, 13);
            this.lab_Organ.Name = "lab_Organ";
            this.lab_Organ.Size = new System.Drawing.Size(63, 14);
            this.lab_Organ.TabIndex = 1;
            this.lab_Organ.Tag = "OrganInfoManager";
            this.lab_Organ.Text = "机构管理";
            this.lab_Organ.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_Organ.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_Organ.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_course
            // 
            this.panel_course.Controls.Add(this.lab_course);
            this.panel_course.Location = new System.Drawing.Point(0, 40);
            this.panel_course.Name = "panel_course";
            this.panel_course.Size = new System.Drawing.Size(150, 40);
            this.panel_course.TabIndex = 17;
            this.panel_course.Tag = "course";
            this.panel_course.Visible = false;
            this.panel_course.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_course.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_course.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_course
            // 
            this.lab_course.AutoSize = true;
            this.lab_course.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_course.ForeColor = System.Drawing.Color.White;
            this.lab_course.Location = new System.Drawing.Point(44, 13);
            this.lab_course.Name = "lab_course";
            this.lab_course.Size = new System.Drawing.Size(63, 14);
            this.lab_course.TabIndex = 1;
            this.lab_course.Tag = "course";
            this.lab_course.Text = "课程管理";
            this.lab_course.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_course.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_course.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_class
            // 
            this.panel_class.Controls.Add(this.lab_class);
            this.panel_class.Location = new System.Drawing.Point(0, 0);
            this.panel_class.Name = "panel_class";
            this.panel_class.Size = new System.Drawing.Size(150, 40);
            this.panel_class.TabIndex = 16;
            this.panel_class.Tag = "class";
            this.panel_class.Visible = false;
            this.panel_class.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_class.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_class.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_class
            // 
            this.lab_class.AutoSize = true;
            this.lab_class.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_class.ForeColor = System.Drawing.Color.White;
            this.lab_class.Location = new System.Drawing.Point(42, 14);
            this.lab_class.Name = "lab_class";
            this.lab_class.Size = new System.Drawing.Size(63, 14);
            this.lab_class.TabIndex = 0;
            this.lab_class.Tag = "class";
            this.lab_class.Text = "班级管理";
            this.lab_class.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_class.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_class.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_Permission
            // 
            this.panel_Permission.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_Permission.Controls.Add(this.teacherpermission);
            this.panel_Permission.Controls.Add(this.thirdpartypermission);
            this.panel_Permission.Location = new System.Drawing.Point(550, 509);
            this.panel_Permission.Name = "panel_Permission";
            this.panel_Permission.Size = new System.Drawing.Size(150, 80);
            this.panel_Permission.TabIndex = 20;
            this.panel_Permission.Visible = false;
            // 
            // teacherpermission
            // 
            this.teacherpermission.Controls.Add(this.lab_TeacherPermissionAsign);
            this.teacherpermission.Location = new System.Drawing.Point(0, 40);
            this.teacherpermission.Name = "teacherpermission";
            this.teacherpermission.Size = new System.Drawing.Size(150, 40);
            this.teacherpermission.TabIndex = 17;
            this.teacherpermission.Tag = "TeacherPermissionAsign";
            this.teacherpermission.Visible = false;
            this.teacherpermission.Click += new System.EventHandler(this.btn_Function_Click);
            this.teacherpermission.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.teacherpermission.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_TeacherPermissionAsign
            // 
            this.lab_TeacherPermissionAsign.AutoSize = true;
            this.lab_TeacherPermissionAsign.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TeacherPermissionAsign.ForeColor = System.Drawing.Color.White;
            this.lab_TeacherPermissionAsign.Location = new System.Drawing.Point(27, 13);
            this.lab_TeacherPermissionAsign.Name = "lab_TeacherPermissionAsign";
            this.lab_TeacherPermissionAsign.Size = new System.Drawing.Size(91, 14);
            this.lab_TeacherPermissionAsign.TabIndex = 1;
            this.lab_TeacherPermissionAsign.Tag = "TeacherPermissionAsign";
            this.lab_TeacherPermissionAsign.Text = "教师权限分配";
            this.lab_TeacherPermissionAsign.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_TeacherPermissionAsign.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_TeacherPermissionAsign.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // thirdpartypermission
            // 
            this.thirdpartypermission.Controls.Add(this.lab_ThirdPartyPermissionAsign);
            this.thirdpartypermission.Location = new System.Drawing.Point(0, 0);
            this.thirdpartypermission.Name = "thirdpartypermission";
            this.thirdpartypermission.Size = new System.Drawing.Size(150, 40);
            this.thirdpartypermission.TabIndex = 16;
            this.thirdpartypermission.Tag = "ThirdPartyPermissionAsign";
            this.thirdpartypermission.Visible = false;
            this.thirdpartypermission.Click += new System.EventHandler(this.btn_Function_Click);
            this.thirdpartypermission.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.thirdpartypermission.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ThirdPartyPermissionAsign
            // 
            this.lab_ThirdPartyPermissionAsign.AutoSize = true;
            this.lab_ThirdPartyPermissionAsign.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ThirdPartyPermissionAsign.ForeColor = System.Drawing.Color.White;
            this.lab_ThirdPartyPermissionAsign.Location = new System.Drawing.Point(9, 13);
            this.lab_ThirdPartyPermissionAsign.Name = "lab_ThirdPartyPermissionAsign";
            this.lab_ThirdPartyPermissionAsign.Size = new System.Drawing.Size(133, 14);
            this.lab_ThirdPartyPermissionAsign.TabIndex = 0;
            this.lab_ThirdPartyPermissionAsign.Tag = "ThirdPartyPermissionAsign";
            this.lab_ThirdPartyPermissionAsign.Text = "第三方机构权限分配";
            this.lab_ThirdPartyPermissionAsign.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ThirdPartyPermissionAsign.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ThirdPartyPermissionAsign.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_PingJia
            // 
            this.pnl_PingJia.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.pnl_PingJia.Controls.Add(this.SameEvaluationByTeacher);
            this.pnl_PingJia.Controls.Add(this.pnl_PartyEva);
            this.pnl_PingJia.Controls.Add(this.pnl_ResultByYear);
            this.pnl_PingJia.Controls.Add(this.pnl_ResultByClass);
            this.pnl_PingJia.Controls.Add(this.pnl_ResultBySchool);
            this.pnl_PingJia.Controls.Add(this.pnl_ResultByCounty);
            this.pnl_PingJia.Controls.Add(this.panel_parent);
            this.pnl_PingJia.Controls.Add(this.panel1);
            this.pnl_PingJia.Controls.Add(this.StuChaXunAndOut);
            this.pnl_PingJia.Controls.Add(this.panel_Query);
            this.pnl_PingJia.Controls.Add(this.panel_ClassmateEva);
            this.pnl_PingJia.Controls.Add(this.teacherPingJia);
            this.pnl_PingJia.Controls.Add(this.studentziping);
            this.pnl_PingJia.Location = new System.Drawing.Point(800, 25);
            this.pnl_PingJia.Name = "pnl_PingJia";
            this.pnl_PingJia.Size = new System.Drawing.Size(150, 480);
            this.pnl_PingJia.TabIndex = 19;
            this.pnl_PingJia.Visible = false;;
            // 
            // SameEvaluationByTeacher
            // 
            this.SameEvaluationByTeacher.Controls.Add(this.lab_SameEvaluationByTeacher);
            this.SameEvaluationByTeacher.Location = new System.Drawing.Point(0, 440);
            this.SameEvaluationByTeacher.Name = "SameEvaluationByTeacher";
            this.SameEvaluationByTeacher.Size = new System.Drawing.Size(150, 40);
            this.SameEvaluationByTeacher.TabIndex = 25;
            this.SameEvaluationByTeacher.Tag = "SameEvaluationByTeacher";
            this.SameEvaluationByTeacher.Visible = false;
            this.SameEvaluationByTeacher.Click += new System.EventHandler(this.btn_Function_Click);
            this.SameEvaluationByTeacher.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.SameEvaluationByTeacher.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_SameEvaluationByTeacher
            // 
            this.lab_SameEvaluationByTeacher.AutoSize = true;
            this.lab_SameEvaluationByTeacher.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_SameEvaluationByTeacher.ForeColor = System.Drawing.Color.White;
            this.lab_SameEvaluationByTeacher.Location = new System.Drawing.Point(44, 13);
            this.lab_SameEvaluationByTeacher.Name = "lab_SameEvaluationByTeacher";
            this.lab_SameEvaluationByTeacher.Size = new System.Drawing.Size(63, 14);
            this.lab_SameEvaluationByTeacher.TabIndex = 3;
            this.lab_SameEvaluationByTeacher.Tag = "SameEvaluationByTeacher";
            this.lab_SameEvaluationByTeacher.Text = "批量评价";
            this.lab_SameEvaluationByTeacher.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_SameEvaluationByTeacher.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_SameEvaluationByTeacher.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_PartyEva
            // 
            this.pnl_PartyEva.Controls.Add(this.lab_PartyEva);
            this.pnl_PartyEva.Location = new System.Drawing.Point(0, 400);
            this.pnl_PartyEva.Name = "pnl_PartyEva";
            this.pnl_PartyEva.Size = new System.Drawing.Size(150, 40);
            this.pnl_PartyEva.TabIndex = 24;
            this.pnl_PartyEva.Tag = "TeacherEvaluation";
            this.pnl_PartyEva.Visible = false;
            this.pnl_PartyEva.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_PartyEva.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_PartyEva.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_PartyEva
            // 
            this.lab_PartyEva.AutoSize = true;
            this.lab_PartyEva.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_PartyEva.ForeColor = System.Drawing.Color.White;
            this.lab_PartyEva.Location = new System.Drawing.Point(44, 13);
            this.lab_PartyEva.Name = "lab_PartyEva";
            this.lab_PartyEva.Size = new System.Drawing.Size(63, 14);
            this.lab_PartyEva.TabIndex = 3;
            this.lab_PartyEva.Tag = "TeacherEvaluation";
            this.lab_PartyEva.Text = "社会评价";
            this.lab_PartyEva.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_PartyEva.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_PartyEva.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_ResultByYear
            // 
            this.pnl_ResultByYear.Controls.Add(this.lab_ResultByYear);
            this.pnl_ResultByYear.Location = new System.Drawing.Point(0, 360);
            this.pnl_ResultByYear.Name = "pnl_ResultByYear";
            this.pnl_ResultByYear.Size = new System.Drawing.Size(150, 40);
            this.pnl_ResultByYear.TabIndex = 22;
            this.pnl_ResultByYear.Tag = "ResultByYear";
            this.pnl_ResultByYear.Visible = false;
            this.pnl_ResultByYear.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_ResultByYear.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_ResultByYear.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResultByYear
            // 
            this.lab_ResultByYear.AutoSize = true;
            this.lab_ResultByYear.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResultByYear.ForeColor = System.Drawing.Color.White;
            this.lab_ResultByYear.Location = new System.Drawing.Point(9, 13);
            this.lab_ResultByYear.Name = "lab_ResultByYear";
            this.lab_ResultByYear.Size = new System.Drawing.Size(133, 14);
            this.lab_ResultByYear.TabIndex = 3;
            this.lab_ResultByYear.Tag = "ResultByYear";
            this.lab_ResultByYear.Text = "按学年评价结果查询";
            this.lab_ResultByYear.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResultByYear.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResultByYear.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_ResultByClass
            // 
            this.pnl_ResultByClass.Controls.Add(this.lab_ResultByClass);
            this.pnl_ResultByClass.Location = new System.Drawing.Point(0, 320);
            this.pnl_ResultByClass.Name = "pnl_ResultByClass";
            this.pnl_ResultByClass.Size = new System.Drawing.Size(150, 40);
            this.pnl_ResultByClass.TabIndex = 21;
            this.pnl_ResultByClass.Tag = "ResultByOrgan";
            this.pnl_ResultByClass.Visible = false;
            this.pnl_ResultByClass.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_ResultByClass.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_ResultByClass.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResultByClass
            // 
            this.lab_ResultByClass.AutoSize = true;
            this.lab_ResultByClass.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResultByClass.ForeColor = System.Drawing.Color.White;
            this.lab_ResultByClass.Location = new System.Drawing.Point(9, 13);
            this.lab_ResultByClass.Name = "lab_ResultByClass";
            this.lab_ResultByClass.Size = new System.Drawing.Size(133, 14);
            this.lab_ResultByClass.TabIndex = 3;
            this.lab_ResultByClass.Tag = "ResultByOrgan";
            this.lab_ResultByClass.Text = "按班级评价结果查询";
            this.lab_ResultByClass.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResultByClass.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResultByClass.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_ResultBySchool
            // 
            this.pnl_ResultBySchool.Controls.Add(this.lab_ResultBySchool);
            this.pnl_ResultBySchool.Location = new System.Drawing.Point(0, 280);
            this.pnl_ResultBySchool.Name = "pnl_ResultBySchool";
            this.pnl_ResultBySchool.Size = new System.Drawing.Size(150, 40);
            this.pnl_ResultBySchool.TabIndex = 20;
            this.pnl_ResultBySchool.Tag = "ResultByOrgan";
            this.pnl_ResultBySchool.Visible = false;
            this.pnl_ResultBySchool.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_ResultBySchool.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_ResultBySchool.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResultBySchool
            // 
            this.lab_ResultBySchool.AutoSize = true;
            this.lab_ResultBySchool.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResultBySchool.ForeColor = System.Drawing.Color.White;
            this.lab_ResultBySchool.Location = new System.Drawing.Point(9, 13);
            this.lab_ResultBySchool.Name = "lab_ResultBySchool";
            this.lab_ResultBySchool.Size = new System.Drawing.Size(133, 14);
            this.lab_ResultBySchool.TabIndex = 3;
            this.lab_ResultBySchool.Tag = "ResultByOrgan";
            this.lab_ResultBySchool.Text = "按学校评价结果查询";
            this.lab_ResultBySchool.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResultBySchool.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResultBySchool.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_ResultByCounty
            // 
            this.pnl_ResultByCounty.Controls.Add(this.lab_ResultByCounty);
            this.pnl_ResultByCounty.Location = new System.Drawing.Point(0, 240);
            this.pnl_ResultByCounty.Name = "pnl_ResultByCounty";
            this.pnl_ResultByCounty.Size = new System.Drawing.Size(150, 40);
            this.pnl_ResultByCounty.TabIndex = 19;
            this.pnl_ResultByCounty.Tag = "ResultByOrgan";
            this.pnl_ResultByCounty.Visible = false;
            this.pnl_ResultByCounty.Click += new System.EventHandler(this.btn_Function_Click);
            this.pnl_ResultByCounty.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pnl_ResultByCounty.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResultByCounty
            // 
            this.lab_ResultByCounty.AutoSize = true;
            this.lab_ResultByCounty.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResultByCounty.ForeColor = System.Drawing.Color.White;
            this.lab_ResultByCounty.Location = new System.Drawing.Point(9, 13);
            this.lab_ResultByCounty.Name = "lab_ResultByCounty";
            this.lab_ResultByCounty.Size = new System.Drawing.Size(133, 14);
            this.lab_ResultByCounty.TabIndex = 3;
            this.lab_ResultByCounty.Tag = "ResultByOrgan";
            this.lab_ResultByCounty.Text = "按区县评价结果查询";
            this.lab_ResultByCounty.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResultByCounty.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResultByCounty.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_parent
            // 
            this.panel_parent.Controls.Add(this.lab_parent);
            this.panel_parent.Location = new System.Drawing.Point(0, 120);
            this.panel_parent.Name = "panel_parent";
            this.panel_parent.Size = new System.Drawing.Size(150, 40);
            this.panel_parent.TabIndex = 18;
            this.panel_parent.Tag = "ParentEva";
            this.panel_parent.Visible = false;
            this.panel_parent.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_parent.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_parent.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_parent
            // 
            this.lab_parent.AutoSize = true;
            this.lab_parent.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_parent.ForeColor = System.Drawing.Color.White;
            this.lab_parent.Location = new System.Drawing.Point(44, 13);
            this.lab_parent.Name = "lab_parent";
            this.lab_parent.Size = new System.Drawing.Size(63, 14);
            this.lab_parent.TabIndex = 2;
            this.lab_parent.Tag = "ParentEva";
            this.lab_parent.Text = "家长评价";
            this.lab_parent.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_parent.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_parent.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.TabIndex = 17;
            this.panel1.Tag = "StudentChaXunAndOutput";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 3;
            this.label1.Tag = "StudentChaXunAndOutput";
            this.label1.Text = "按学生查询与导出";
            // 
            // StuChaXunAndOut
            // 
            this.StuChaXunAndOut.Controls.Add(this.lab_StudentChaXunAndOutput);
            this.StuChaXunAndOut.Location = new System.Drawing.Point(0, 200);
            this.StuChaXunAndOut.Name = "StuChaXunAndOut";
            this.StuChaXunAndOut.Size = new System.Drawing.Size(150, 40);
            this.StuChaXunAndOut.TabIndex = 16;
            this.StuChaXunAndOut.Tag = "StudentChaXunAndOutput";
            this.StuChaXunAndOut.Visible = false;
            this.StuChaXunAndOut.Click += new System.EventHandler(this.btn_Function_Click);
            this.StuChaXunAndOut.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.StuChaXunAndOut.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_StudentChaXunAndOutput
            // 
            this.lab_StudentChaXunAndOutput.AutoSize = true;
            this.lab_StudentChaXunAndOutput.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_StudentChaXunAndOutput.ForeColor = System.Drawing.Color.White;
            this.lab_StudentChaXunAndOutput.Location = new System.Drawing.Point(16, 13);
            this.lab_StudentChaXunAndOutput.Name = "lab_StudentChaXunAndOutput";
            this.lab_StudentChaXunAndOutput.Size = new System.Drawing.Size(119, 14);
            this.lab_StudentChaXunAndOutput.TabIndex = 3;
            this.lab_StudentChaXunAndOutput.Tag = "StudentChaXunAndOutput";
            this.lab_StudentChaXunAndOutput.Text = "按学生查询与导出";
            this.lab_StudentChaXunAndOutput.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_StudentChaXunAndOutput.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_StudentChaXunAndOutput.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_Query
            // 
            this.panel_Query.Controls.Add(this.lab_Query);
            this.panel_Query.Location = new System.Drawing.Point(0, 160);
            this.panel_Query.Name = "panel_Query";
            this.panel_Query.Size = new System.Drawing.Size(150, 40);
            this.panel_Query.TabIndex = 15;
            this.panel_Query.Tag = "Query";
            this.panel_Query.Visible = false;
            this.panel_Query.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_Query.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_Query.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_Query
            // 
            this.lab_Query.AutoSize = true;
            this.lab_Query.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Query.ForeColor = System.Drawing.Color.White;
            this.lab_Query.Location = new System.Drawing.Point(3, 13);
            this.lab_Query.Name = "lab_Query";
            this.lab_Query.Size = new System.Drawing.Size(147, 14);
            this.lab_Query.TabIndex = 3;
            this.lab_Query.Tag = "Query";
            this.lab_Query.Text = "按项目信息查询与导出";
            this.lab_Query.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_Query.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_Query.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_ClassmateEva
            // 
            this.panel_ClassmateEva.Controls.Add(this.lab_ClassmateEva);
            this.panel_ClassmateEva.Location = new System.Drawing.Point(0, 80);
            this.panel_ClassmateEva.Name = "panel_ClassmateEva";
            this.panel_ClassmateEva.Size = new System.Drawing.Size(150, 40);
            this.panel_ClassmateEva.TabIndex = 14;
            this.panel_ClassmateEva.Tag = "ClassmateEva";
            this.panel_ClassmateEva.Visible = false;
            this.panel_ClassmateEva.Click += new System.EventHandler(this.btn_Function_Click);
            this.panel_ClassmateEva.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.panel_ClassmateEva.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ClassmateEva
            // 
            this.lab_ClassmateEva.AutoSize = true;
            this.lab_ClassmateEva.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ClassmateEva.ForeColor = System.Drawing.Color.White;
            this.lab_ClassmateEva.Location = new System.Drawing.Point(44, 13);
            this.lab_ClassmateEva.Name = "lab_ClassmateEva";
            this.lab_ClassmateEva.Size = new System.Drawing.Size(63, 14);
            this.lab_ClassmateEva.TabIndex = 2;
            this.lab_ClassmateEva.Tag = "ClassmateEva";
            this.lab_ClassmateEva.Text = "同学互评";
            this.lab_ClassmateEva.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ClassmateEva.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ClassmateEva.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // teacherPingJia
            // 
            this.teacherPingJia.Controls.Add(this.lab_TeacherEvaluation);
            this.teacherPingJia.Location = new System.Drawing.Point(0, 40);
            this.teacherPingJia.Name = "teacherPingJia";
            this.teacherPingJia.Size = new System.Drawing.Size(150, 40);
            this.teacherPingJia.TabIndex = 5;
            this.teacherPingJia.Tag = "TeacherEvaluation";
            this.teacherPingJia.Visible = false;
            this.teacherPingJia.Click += new System.EventHandler(this.btn_Function_Click);
            this.teacherPingJia.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.teacherPingJia.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_TeacherEvaluation
            // 
            this.lab_TeacherEvaluation.AutoSize = true;
            this.lab_TeacherEvaluation.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TeacherEvaluation.ForeColor = System.Drawing.Color.White;
            this.lab_TeacherEvaluation.Location = new System.Drawing.Point(44, 13);
            this.lab_TeacherEvaluation.Name = "lab_TeacherEvaluation";
            this.lab_TeacherEvaluation.Size = new System.Drawing.Size(63, 14);
            this.lab_TeacherEvaluation.TabIndex = 1;
            this.lab_TeacherEvaluation.Tag = "TeacherEvaluation";
            this.lab_TeacherEvaluation.Text = "教师评价";
            this.lab_TeacherEvaluation.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_TeacherEvaluation.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_TeacherEvaluation.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // studentziping
            // 
            this.studentziping.Controls.Add(this.lab_StudentEvaluationNew);
            this.studentziping.Location = new System.Drawing.Point(0, 0);
            this.studentziping.Name = "studentziping";
            this.studentziping.Size = new System.Drawing.Size(150, 40);
            this.studentziping.TabIndex = 4;
            this.studentziping.Tag = "StudentEvaluationNew";
            this.studentziping.Visible = false;
            this.studentziping.Click += new System.EventHandler(this.btn_Function_Click);
            this.studentziping.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.studentziping.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_StudentEvaluationNew
            // 
            this.lab_StudentEvaluationNew.AutoSize = true;
            this.lab_StudentEvaluationNew.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_StudentEvaluationNew.ForeColor = System.Drawing.Color.White;
            this.lab_StudentEvaluationNew.Location = new System.Drawing.Point(42, 14);
            this.lab_StudentEvaluationNew.Name = "lab_StudentEvaluationNew";
            this.lab_StudentEvaluationNew.Size = new System.Drawing.Size(63, 14);
            this.lab_StudentEvaluationNew.TabIndex = 0;
            this.lab_StudentEvaluationNew.Tag = "StudentEvaluationNew";
            this.lab_StudentEvaluationNew.Text = "学生自评";
            this.lab_StudentEvaluationNew.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_StudentEvaluationNew.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_StudentEvaluationNew.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_Project
            // 
            this.panel_Project.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_Project.Controls.Add(this.AddReocrdSameByTeacher);
            this.panel_Project.Controls.Add(this.xiangmulruparent);
            this.panel_Project.Controls.Add(this.xiangmuluruStudent);
            this.panel_Project.Controls.Add(this.xiangmulru);
            this.panel_Project.Location = new System.Drawing.Point(295, 509);
            this.panel_Project.Name = "panel_Project";
            this.panel_Project.Size = new System.Drawing.Size(150, 160);
            this.panel_Project.TabIndex = 18;
            this.panel_Project.Visible = false;;
            // 
            // AddReocrdSameByTeacher
            // 
            this.AddReocrdSameByTeacher.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.AddReocrdSameByTeacher.Controls.Add(this.lab_AddReocrdSameByTeacher);
            this.AddReocrdSameByTeacher.Location = new System.Drawing.Point(0, 120);
            this.AddReocrdSameByTeacher.Name = "AddReocrdSameByTeacher";
            this.AddReocrdSameByTeacher.Size = new System.Drawing.Size(150, 40);
            this.AddReocrdSameByTeacher.TabIndex = 19;
            this.AddReocrdSameByTeacher.Tag = "AddReocrdSameByTeacher";
            this.AddReocrdSameByTeacher.Visible = false;
            this.AddReocrdSameByTeacher.Click += new System.EventHandler(this.btn_Function_Click);
            this.AddReocrdSameByTeacher.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.AddReocrdSameByTeacher.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_AddReocrdSameByTeacher
            // 
            this.lab_AddReocrdSameByTeacher.AutoSize = true;
            this.lab_AddReocrdSameByTeacher.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_AddReocrdSameByTeacher.ForeColor = System.Drawing.Color.White;
            this.lab_AddReocrdSameByTeacher.Location = new System.Drawing.Point(3, 13);
            this.lab_AddReocrdSameByTeacher.Name = "lab_AddReocrdSameByTeacher";
            this.lab_AddReocrdSameByTeacher.Size = new System.Drawing.Size(147, 14);
            this.lab_AddReocrdSameByTeacher.TabIndex = 1;
            this.lab_AddReocrdSameByTeacher.Tag = "AddReocrdSameByTeacher";
            this.lab_AddReocrdSameByTeacher.Text = "相同项目信息批量录入";
            this.lab_AddReocrdSameByTeacher.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_AddReocrdSameByTeacher.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_AddReocrdSameByTeacher.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // xiangmulruparent
            // 
            this.xiangmulruparent.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.xiangmulruparent.Controls.Add(this.label2);
            this.xiangmulruparent.Location = new System.Drawing.Point(0, 80);
            this.xiangmulruparent.Name = "xiangmulruparent";
            this.xiangmulruparent.Size = new System.Drawing.Size(150, 40);
            this.xiangmulruparent.TabIndex = 18;
            this.xiangmulruparent.Tag = "ParentAddRecord";
            this.xiangmulruparent.Visible = false;
            this.xiangmulruparent.Click += new System.EventHandler(this.btn_Function_Click);
            this.xiangmulruparent.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.xiangmulruparent.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(15, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 14);
            this.label2.TabIndex = 1;
            this.label2.Tag = "ParentAddRecord";
            this.label2.Text = "项目信息录入(家长)";
            this.label2.Click += new System.EventHandler(this.btn_Function_Click);
            this.label2.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.label2.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // xiangmuluruStudent
            // 
            this.xiangmuluruStudent.Controls.Add(this.lab_AddRecordNew);
            this.xiangmuluruStudent.Location = new System.Drawing.Point(0, 40);
            this.xiangmuluruStudent.Name = "xiangmuluruStudent";
            this.xiangmuluruStudent.Size = new System.Drawing.Size(150, 40);
            this.xiangmuluruStudent.TabIndex = 17;
            this.xiangmuluruStudent.Tag = "AddRecordNew";
            this.xiangmuluruStudent.Visible = false;
            this.xiangmuluruStudent.Click += new System.EventHandler(this.btn_Function_Click);
            this.xiangmuluruStudent.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.xiangmuluruStudent.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_AddRecordNew
            // 
            this.lab_AddRecordNew.AutoSize = true;
            this.lab_AddRecordNew.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_AddRecordNew.ForeColor = System.Drawing.Color.White;
            this.lab_AddRecordNew.Location = new System.Drawing.Point(15, 13);
            this.lab_AddRecordNew.Name = "lab_AddRecordNew";
            this.lab_AddRecordNew.Size = new System.Drawing.Size(133, 14);
            this.lab_AddRecordNew.TabIndex = 1;
            this.lab_AddRecordNew.Tag = "AddRecordNew";
            this.lab_AddRecordNew.Text = "项目信息录入(学生)";
            this.lab_AddRecordNew.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_AddRecordNew.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_AddRecordNew.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // xiangmulru
            // 
            this.xiangmulru.Controls.Add(this.lab_TeacherAddRecord);
            this.xiangmulru.Location = new System.Drawing.Point(0, 0);
            this.xiangmulru.Name = "xiangmulru";
            this.xiangmulru.Size = new System.Drawing.Size(150, 40);
            this.xiangmulru.TabIndex = 16;
            this.xiangmulru.Tag = "TeacherAddRecord";
            this.xiangmulru.Visible = false;
            this.xiangmulru.Click += new System.EventHandler(this.btn_Function_Click);
            this.xiangmulru.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.xiangmulru.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_TeacherAddRecord
            // 
            this.lab_TeacherAddRecord.AutoSize = true;
            this.lab_TeacherAddRecord.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TeacherAddRecord.ForeColor = System.Drawing.Color.White;
            this.lab_TeacherAddRecord.Location = new System.Drawing.Point(13, 13);
            this.lab_TeacherAddRecord.Name = "lab_TeacherAddRecord";
            this.lab_TeacherAddRecord.Size = new System.Drawing.Size(133, 14);
            this.lab_TeacherAddRecord.TabIndex = 0;
            this.lab_TeacherAddRecord.Tag = "TeacherAddRecord";
            this.lab_TeacherAddRecord.Text = "项目信息录入(教师)";
            this.lab_TeacherAddRecord.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_TeacherAddRecord.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_TeacherAddRecord.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_Evaluation
            // 
            this.panel_Evaluation.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_Evaluation.Controls.Add(this.EvaluationSchedule);
            this.panel_Evaluation.Controls.Add(this.EvaluationResult);
            this.panel_Evaluation.Location = new System.Drawing.Point(397, 320);
            this.panel_Evaluation.Name = "panel_Evaluation";
            this.panel_Evaluation.Size = new System.Drawing.Size(150, 80);
            this.panel_Evaluation.TabIndex = 14;
            this.panel_Evaluation.Visible = false;;
            // 
            // EvaluationSchedule
            // 
            this.EvaluationSchedule.Controls.Add(this.lab_EvaluationSchedule);
            this.EvaluationSchedule.Location = new System.Drawing.Point(0, 40);
            this.EvaluationSchedule.Name = "EvaluationSchedule";
            this.EvaluationSchedule.Size = new System.Drawing.Size(150, 40);
            this.EvaluationSchedule.TabIndex = 17;
            this.EvaluationSchedule.Tag = "EvaluationSchedule";
            this.EvaluationSchedule.Visible = false;
            this.EvaluationSchedule.Click += new System.EventHandler(this.btn_Function_Click);
            // 
            // lab_EvaluationSchedule
            // 
            this.lab_EvaluationSchedule.AutoSize = true;
            this.lab_EvaluationSchedule.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_EvaluationSchedule.ForeColor = System.Drawing.Color.White;
            this.lab_EvaluationSchedule.Location = new System.Drawing.Point(28, 13);
            this.lab_EvaluationSchedule.Name = "lab_EvaluationSchedule";
            this.lab_EvaluationSchedule.Size = new System.Drawing.Size(91, 14);
            this.lab_EvaluationSchedule.TabIndex = 0;
            this.lab_EvaluationSchedule.Tag = "EvaluationSchedule";
            this.lab_EvaluationSchedule.Text = "评价进度统计";
            this.lab_EvaluationSchedule.Click += new System.EventHandler(this.btn_Function_Click);
            // 
            // EvaluationResult
            // 
            this.EvaluationResult.Controls.Add(this.lab_EvaluationResult);
            this.EvaluationResult.Location = new System.Drawing.Point(0, 0);
            this.EvaluationResult.Name = "EvaluationResult";
            this.EvaluationResult.Size = new System.Drawing.Size(150, 40);
            this.EvaluationResult.TabIndex = 16;
            this.EvaluationResult.Tag = "EvaluationResult";
            this.EvaluationResult.Visible = false;
            this.EvaluationResult.Click += new System.EventHandler(this.btn_Function_Click);
            // 
            // lab_EvaluationResult
            // 
            this.lab_EvaluationResult.AutoSize = true;
            this.lab_EvaluationResult.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_EvaluationResult.ForeColor = System.Drawing.Color.White;
            this.lab_EvaluationResult.Location = new System.Drawing.Point(28, 13);
            this.lab_EvaluationResult.Name = "lab_EvaluationResult";
            this.lab_EvaluationResult.Size = new System.Drawing.Size(91, 14);
            this.lab_EvaluationResult.TabIndex = 0;
            this.lab_EvaluationResult.Tag = "EvaluationResult";
            this.lab_EvaluationResult.Text = "评价结果统计";
            this.lab_EvaluationResult.Click += new System.EventHandler(this.btn_Function_Click);
            // 
            // panel_System
            // 
            this.panel_System.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_System.Controls.Add(this.anquanshenji);
            this.panel_System.Controls.Add(this.pingtaicaozuoshiduanshezhi);
            this.panel_System.Controls.Add(this.shangchuanziliaoxinxishezhi);
            this.panel_System.Controls.Add(this.gongnengquanxianfenpei);
            this.panel_System.Location = new System.Drawing.Point(819, 509);
            this.panel_System.Name = "panel_System";
            this.panel_System.Size = new System.Drawing.Size(150, 160);
            this.panel_System.TabIndex = 13;
            this.panel_System.Visible = false;;
            // 
            // anquanshenji
            // 
            this.anquanshenji.Controls.Add(this.lab_OperatelogManager);
            this.anquanshenji.Location = new System.Drawing.Point(0, 120);
            this.anquanshenji.Name = "anquanshenji";
            this.anquanshenji.Size = new System.Drawing.Size(150, 40);
            this.anquanshenji.TabIndex = 19;
            this.anquanshenji.Tag = "OperatelogManager";
            this.anquanshenji.Visible = false;
            this.anquanshenji.Click += new System.EventHandler(this.btn_Function_Click);
            this.anquanshenji.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.anquanshenji.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_OperatelogManager
            // 
            this.lab_OperatelogManager.AutoSize = true;
            this.lab_OperatelogManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_OperatelogManager.ForeColor = System.Drawing.Color.White;
            this.lab_OperatelogManager.Location = new System.Drawing.Point(43, 13);
            this.lab_OperatelogManager.Name = "lab_OperatelogManager";
            this.lab_OperatelogManager.Size = new System.Drawing.Size(63, 14);
            this.lab_OperatelogManager.TabIndex = 0;
            this.lab_OperatelogManager.Tag = "OperatelogManager";
            this.lab_OperatelogManager.Text = "安全审计";
            this.lab_OperatelogManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_OperatelogManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_OperatelogManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pingtaicaozuoshiduanshezhi
            // 
            this.pingtaicaozuoshiduanshezhi.Controls.Add(this.lab_OperateTime);
            this.pingtaicaozuoshiduanshezhi.Location = new System.Drawing.Point(0, 80);
            this.pingtaicaozuoshiduanshezhi.Name = "pingtaicaozuoshiduanshezhi";
            this.pingtaicaozuoshiduanshezhi.Size = new System.Drawing.Size(150, 40);
            this.pingtaicaozuoshiduanshezhi.TabIndex = 18;
            this.pingtaicaozuoshiduanshezhi.Tag = "OperateTime";
            this.pingtaicaozuoshiduanshezhi.Visible = false;
            this.pingtaicaozuoshiduanshezhi.Click += new System.EventHandler(this.btn_Function_Click);
            this.pingtaicaozuoshiduanshezhi.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.pingtaicaozuoshiduanshezhi.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_OperateTime
            // 
            this.lab_OperateTime.AutoSize = true;
            this.lab_OperateTime.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_OperateTime.ForeColor = System.Drawing.Color.White;
            this.lab_OperateTime.Location = new System.Drawing.Point(15, 15);
            this.lab_OperateTime.Name = "lab_OperateTime";
            this.lab_OperateTime.Size = new System.Drawing.Size(119, 14);
            this.lab_OperateTime.TabIndex = 0;
            this.lab_OperateTime.Tag = "OperateTime";
            this.lab_OperateTime.Text = "平台操作时段设置";
            this.lab_OperateTime.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_OperateTime.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_OperateTime.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // shangchuanziliaoxinxishezhi
            // 
            this.shangchuanziliaoxinxishezhi.Controls.Add(this.lab_FileInfoSetting);
            this.shangchuanziliaoxinxishezhi.Location = new System.Drawing.Point(0, 40);
            this.shangchuanziliaoxinxishezhi.Name = "shangchuanziliaoxinxishezhi";
            this.shangchuanziliaoxinxishezhi.Size = new System.Drawing.Size(150, 40);
            this.shangchuanziliaoxinxishezhi.TabIndex = 17;
            this.shangchuanziliaoxinxishezhi.Tag = "FileInfoSetting";
            this.shangchuanziliaoxinxishezhi.Visible = false;
            this.shangchuanziliaoxinxishezhi.Click += new System.EventHandler(this.btn_Function_Click);
            this.shangchuanziliaoxinxishezhi.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.shangchuanziliaoxinxishezhi.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_FileInfoSetting
            // 
            this.lab_FileInfoSetting.AutoSize = true;
            this.lab_FileInfoSetting.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_FileInfoSetting.ForeColor = System.Drawing.Color.White;
            this.lab_FileInfoSetting.Location = new System.Drawing.Point(15, 13);
            this.lab_FileInfoSetting.Name = "lab_FileInfoSetting";
            this.lab_FileInfoSetting.Size = new System.Drawing.Size(119, 14);
            this.lab_FileInfoSetting.TabIndex = 0;
            this.lab_FileInfoSetting.Tag = "FileInfoSetting";
            this.lab_FileInfoSetting.Text = "上传资料信息设置";
            this.lab_FileInfoSetting.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_FileInfoSetting.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_FileInfoSetting.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // gongnengquanxianfenpei
            // 
            this.gongnengquanxianfenpei.Controls.Add(this.lab_RoleFunctionManager);
            this.gongnengquanxianfenpei.Location = new System.Drawing.Point(0, 0);
            this.gongnengquanxianfenpei.Name = "gongnengquanxianfenpei";
            this.gongnengquanxianfenpei.Size = new System.Drawing.Size(150, 40);
            this.gongnengquanxianfenpei.TabIndex = 16;
            this.gongnengquanxianfenpei.Tag = "RoleFunctionManager";
            this.gongnengquanxianfenpei.Visible = false;
            this.gongnengquanxianfenpei.Click += new System.EventHandler(this.btn_Function_Click);
            this.gongnengquanxianfenpei.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.gongnengquanxianfenpei.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_RoleFunctionManager
            // 
            this.lab_RoleFunctionManager.AutoSize = true;
            this.lab_RoleFunctionManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RoleFunctionManager.ForeColor = System.Drawing.Color.White;
            this.lab_RoleFunctionManager.Location = new System.Drawing.Point(28, 13);
            this.lab_RoleFunctionManager.Name = "lab_RoleFunctionManager";
            this.lab_RoleFunctionManager.Size = new System.Drawing.Size(91, 14);
            this.lab_RoleFunctionManager.TabIndex = 0;
            this.lab_RoleFunctionManager.Tag = "RoleFunctionManager";
            this.lab_RoleFunctionManager.Text = "功能权限分配";
            this.lab_RoleFunctionManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_RoleFunctionManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_RoleFunctionManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // panel_RescoureManager
            // 
            this.panel_RescoureManager.BackColor = System.Drawing.Color.FromArgb(54, 64, 73);
            this.panel_RescoureManager.Controls.Add(this.ziyuankuquanxianfenpei);
            this.panel_RescoureManager.Controls.Add(this.ziyuanguanli);
            this.panel_RescoureManager.Controls.Add(this.ziyuankumuluguanli);
            this.panel_RescoureManager.Controls.Add(this.ziyuankuguanli1);
            this.panel_RescoureManager.Location = new System.Drawing.Point(562, 305);
            this.panel_RescoureManager.Name = "panel_RescoureManager";
            this.panel_RescoureManager.Size = new System.Drawing.Size(150, 160);
            this.panel_RescoureManager.TabIndex = 0;
            this.panel_RescoureManager.Visible = false;;
            // 
            // ziyuankuquanxianfenpei
            // 
            this.ziyuankuquanxianfenpei.Controls.Add(this.lab_ResourceFunctionManager);
            this.ziyuankuquanxianfenpei.Location = new System.Drawing.Point(0, 121);
            this.ziyuankuquanxianfenpei.Name = "ziyuankuquanxianfenpei";
            this.ziyuankuquanxianfenpei.Size = new System.Drawing.Size(150, 40);
            this.ziyuankuquanxianfenpei.TabIndex = 15;
            this.ziyuankuquanxianfenpei.Tag = "ResourceFunctionManager";
            this.ziyuankuquanxianfenpei.Visible = false;
            this.ziyuankuquanxianfenpei.Click += new System.EventHandler(this.btn_Function_Click);
            this.ziyuankuquanxianfenpei.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.ziyuankuquanxianfenpei.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResourceFunctionManager
            // 
            this.lab_ResourceFunctionManager.AutoSize = true;
            this.lab_ResourceFunctionManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResourceFunctionManager.ForeColor = System.Drawing.Color.White;
            this.lab_ResourceFunctionManager.Location = new System.Drawing.Point(24, 13);
            this.lab_ResourceFunctionManager.Name = "lab_ResourceFunctionManager";
            this.lab_ResourceFunctionManager.Size = new System.Drawing.Size(105, 14);
            this.lab_ResourceFunctionManager.TabIndex = 0;
            this.lab_ResourceFunctionManager.Tag = "ResourceFunctionManager";
            this.lab_ResourceFunctionManager.Text = "资源库权限分配";
            this.lab_ResourceFunctionManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResourceFunctionManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResourceFunctionManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // ziyuanguanli
            // 
            this.ziyuanguanli.Controls.Add(this.lab_ResourceManager);
            this.ziyuanguanli.Location = new System.Drawing.Point(0, 81);
            this.ziyuanguanli.Name = "ziyuanguanli";
            this.ziyuanguanli.Size = new System.Drawing.Size(150, 40);
            this.ziyuanguanli.TabIndex = 14;
            this.ziyuanguanli.Tag = "ResourceManager";
            this.ziyuanguanli.Visible = false;
            this.ziyuanguanli.Click += new System.EventHandler(this.btn_Function_Click);
            this.ziyuanguanli.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.ziyuanguanli.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResourceManager
            // 
            this.lab_ResourceManager.AutoSize = true;
            this.lab_ResourceManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResourceManager.ForeColor = System.Drawing.Color.White;
            this.lab_ResourceManager.Location = new System.Drawing.Point(42, 14);
            this.lab_ResourceManager.Name = "lab_ResourceManager";
            this.lab_ResourceManager.Size = new System.Drawing.Size(63, 14);
            this.lab_ResourceManager.TabIndex = 0;
            this.lab_ResourceManager.Tag = "ResourceManager";
            this.lab_ResourceManager.Text = "资源管理";
            this.lab_ResourceManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResourceManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResourceManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // ziyuankumuluguanli
            // 
            this.ziyuankumuluguanli.Controls.Add(this.lab_ResourceCatalogueManager);
            this.ziyuankumuluguanli.Location = new System.Drawing.Point(0, 41);
            this.ziyuankumuluguanli.Name = "ziyuankumuluguanli";
            this.ziyuankumuluguanli.Size = new System.Drawing.Size(150, 40);
            this.ziyuankumuluguanli.TabIndex = 5;
            this.ziyuankumuluguanli.Tag = "ResourceCatalogueManager";
            this.ziyuankumuluguanli.Visible = false;
            this.ziyuankumuluguanli.Click += new System.EventHandler(this.btn_Function_Click);
            // 
            // lab_ResourceCatalogueManager
            // 
            this.lab_ResourceCatalogueManager.AutoSize = true;
            this.lab_ResourceCatalogueManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResourceCatalogueManager.ForeColor = System.Drawing.Color.White;
            this.lab_ResourceCatalogueManager.Location = new System.Drawing.Point(24, 14);
            this.lab_ResourceCatalogueManager.Name = "lab_ResourceCatalogueManager";
            this.lab_ResourceCatalogueManager.Size = new System.Drawing.Size(105, 14);
            this.lab_ResourceCatalogueManager.TabIndex = 0;
            this.lab_ResourceCatalogueManager.Tag = "ResourceCatalogueManager";
            this.lab_ResourceCatalogueManager.Text = "资源库目录管理";
            this.lab_ResourceCatalogueManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResourceCatalogueManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResourceCatalogueManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // ziyuankuguanli1
            // 
            this.ziyuankuguanli1.Controls.Add(this.lab_ResourceNameManager);
            this.ziyuankuguanli1.Location = new System.Drawing.Point(0, 1);
            this.ziyuankuguanli1.Name = "ziyuankuguanli1";
            this.ziyuankuguanli1.Size = new System.Drawing.Size(150, 40);
            this.ziyuankuguanli1.TabIndex = 4;
            this.ziyuankuguanli1.Tag = "ResourceNameManager";
            this.ziyuankuguanli1.Visible = false;
            this.ziyuankuguanli1.Click += new System.EventHandler(this.btn_Function_Click);
            this.ziyuankuguanli1.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.ziyuankuguanli1.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // lab_ResourceNameManager
            // 
            this.lab_ResourceNameManager.AutoSize = true;
            this.lab_ResourceNameManager.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ResourceNameManager.ForeColor = System.Drawing.Color.White;
            this.lab_ResourceNameManager.Location = new System.Drawing.Point(35, 14);
            this.lab_ResourceNameManager.Name = "lab_ResourceNameManager";
            this.lab_ResourceNameManager.Size = new System.Drawing.Size(77, 14);
            this.lab_ResourceNameManager.TabIndex = 0;
            this.lab_ResourceNameManager.Tag = "ResourceNameManager";
            this.lab_ResourceNameManager.Text = "资源库管理";
            this.lab_ResourceNameManager.Click += new System.EventHandler(this.btn_Function_Click);
            this.lab_ResourceNameManager.MouseEnter += new System.EventHandler(this.panel_MouseEnter);
            this.lab_ResourceNameManager.MouseLeave += new System.EventHandler(this.panel_MouseLeave);
            // 
            // pnl_Left_Stu
            // 
            this.pnl_Left_Stu.BackColor = System.Drawing.Color.FromArgb(237, 242, 252);
            this.pnl_Left_Stu.Controls.Add(this.btn_evaluation_report);
            this.pnl_Left_Stu.Controls.Add(this.jiaocheng_Stu);
            this.pnl_Left_Stu.Controls.Add(this.Info_Stu);
            this.pnl_Left_Stu.Controls.Add(this.history_Stu);
            this.pnl_Left_Stu.Controls.Add(this.huping_Stu);
            this.pnl_Left_Stu.Controls.Add(this.ziping_Stu);
            this.pnl_Left_Stu.Controls.Add(this.luru_Stu);
            this.pnl_Left_Stu.Controls.Add(this.ziyuanku_Stu);
            this.pnl_Left_Stu.Location = new System.Drawing.Point(49, 75);
            this.pnl_Left_Stu.Name = "pnl_Left_Stu";
            this.pnl_Left_Stu.Size = new System.Drawing.Size(96, 737);
            this.pnl_Left_Stu.TabIndex = 8;
            this.pnl_Left_Stu.Visible = false;;
            // 
            // btn_evaluation_report
            // 
            this.btn_evaluation_report.AccessibleName = "否";
            this.btn_evaluation_report.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_evaluation_report.BackColor = System.Drawing.Color.Transparent;
            this.btn_evaluation_report.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.btn_evaluation_report.FlatAppearance.BorderSize = 0;
            this.btn_evaluation_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_evaluation_report.ForeColor = System.Drawing.Color.Transparent;
            this.btn_evaluation_report.Location = new System.Drawing.Point(0, 430);
            this.btn_evaluation_report.Name = "btn_evaluation_report";
            this.btn_evaluation_report.Size = new System.Drawing.Size(96, 80);
            this.btn_evaluation_report.TabIndex = 11;
            this.btn_evaluation_report.Tag = "evaluation_report";
            this.btn_evaluation_report.UseVisualStyleBackColor = false;
            this.btn_evaluation_report.Click += new System.EventHandler(this.btn_Function_Click);
            this.btn_evaluation_report.MouseEnter += new System.EventHandler(this.btn_evaluation_report_MouseEnter);
            this.btn_evaluation_report.MouseLeave += new System.EventHandler(this.btn_evaluation_report_MouseLeave);
            // 
            // jiaocheng_Stu
            // 
            this.jiaocheng_Stu.AccessibleName = "否";
            this.jiaocheng_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jiaocheng_Stu.BackColor = System.Drawing.Color.Transparent;
            this.jiaocheng_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.jiaocheng_Stu.FlatAppearance.BorderSize = 0;
            this.jiaocheng_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jiaocheng_Stu.ForeColor = System.Drawing.Color.Transparent;
            this.jiaocheng_Stu.Location = new System.Drawing.Point(0, 600);
            this.jiaocheng_Stu.Name = "jiaocheng_Stu";
            this.jiaocheng_Stu.Size = new System.Drawing.Size(96, 80);
            this.jiaocheng_Stu.TabIndex = 10;
            this.jiaocheng_Stu.Tag = "TutorialForUser";
            this.jiaocheng_Stu.UseVisualStyleBackColor = false;
            this.jiaocheng_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.jiaocheng_Stu.MouseEnter += new System.EventHandler(this.jiaocheng_Stu_MouseEnter);
            this.jiaocheng_Stu.MouseLeave += new System.EventHandler(this.jiaocheng_Stu_MouseLeave);
            // 
            // Info_Stu
            // 
            this.Info_Stu.AccessibleName = "否";
            this.Info_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Info_Stu.BackColor = System.Drawing.Color.Transparent;
            this.Info_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.Info_Stu.FlatAppearance.BorderSize = 0;
            this.Info_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Info_Stu.ForeColor = System.Drawing.Color.Transparent;
            this.Info_Stu.Location = new System.Drawing.Point(0, 515);
            this.Info_Stu.Name = "Info_Stu";
            this.Info_Stu.Size = new System.Drawing.Size(96, 80);
            this.Info_Stu.TabIndex = 9;
            this.Info_Stu.Tag = "InforManagerNew";
            this.Info_Stu.UseVisualStyleBackColor = false;
            this.Info_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.Info_Stu.MouseEnter += new System.EventHandler(this.Info_Stu_MouseEnter);
            this.Info_Stu.MouseLeave += new System.EventHandler(this.Info_Stu_MouseLeave);
            // 
            // history_Stu
            // 
            this.history_Stu.AccessibleName = "否";
            this.history_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.history_Stu.BackColor = System.Drawing.Color.Transparent;
            this.history_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.history_Stu.FlatAppearance.BorderSize = 0;
            this.history_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.history_Stu.ForeColor = System.Drawing.Color.Transparent;
            this.history_Stu.Location = new System.Drawing.Point(0, 345);
            this.history_Stu.Name = "history_Stu";
            this.history_Stu.Size = new System.Drawing.Size(96, 80);
            this.history_Stu.TabIndex = 4;
            this.history_Stu.Tag = "history_record";
            this.history_Stu.UseVisualStyleBackColor = false;
            this.history_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.history_Stu.MouseEnter += new System.EventHandler(this.history_Stu_MouseEnter);
            this.history_Stu.MouseLeave += new System.EventHandler(this.history_Stu_MouseLeave);
            // 
            // huping_Stu
            // 
            this.huping_Stu.AccessibleName = "否";
            this.huping_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.huping_Stu.BackColor = System.Drawing.Color.Transparent;
            this.huping_Stu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.huping_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.huping_Stu.FlatAppearance.BorderSize = 0;
            this.huping_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.huping_Stu.Location = new System.Drawing.Point(0, 260);
            this.huping_Stu.Name = "huping_Stu";
            this.huping_Stu.Size = new System.Drawing.Size(96, 80);
            this.huping_Stu.TabIndex = 3;
            this.huping_Stu.Tag = "ClassmateEva";
            this.huping_Stu.UseVisualStyleBackColor = false;
            this.huping_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.huping_Stu.MouseEnter += new System.EventHandler(this.huping_Stu_MouseEnter);
            this.huping_Stu.MouseLeave += new System.EventHandler(this.huping_Stu_MouseLeave);
            // 
            // ziping_Stu
            // 
            this.ziping_Stu.AccessibleName = "否";
            this.ziping_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ziping_Stu.BackColor = System.Drawing.Color.Transparent;
            this.ziping_Stu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ziping_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.ziping_Stu.FlatAppearance.BorderSize = 0;
            this.ziping_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ziping_Stu.Location = new System.Drawing.Point(0, 175);
            this.ziping_Stu.Name = "ziping_Stu";
            this.ziping_Stu.Size = new System.Drawing.Size(96, 80);
            this.ziping_Stu.TabIndex = 2;
            this.ziping_Stu.Tag = "StudentEvaluationNew";
            this.ziping_Stu.UseVisualStyleBackColor = false;
            this.ziping_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.ziping_Stu.MouseEnter += new System.EventHandler(this.ziping_Stu_MouseEnter);
            this.ziping_Stu.MouseLeave += new System.EventHandler(this.ziping_Stu_MouseLeave);
            // 
            // luru_Stu
            // 
            this.luru_Stu.AccessibleName = "否";
            this.luru_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.luru_Stu.BackColor = System.Drawing.Color.Transparent;
            this.luru_Stu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.luru_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.luru_Stu.FlatAppearance.BorderSize = 0;
            this.luru_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.luru_Stu.Location = new System.Drawing.Point(0, 90);
            this.luru_Stu.Name = "luru_Stu";
            this.luru_Stu.Size = new System.Drawing.Size(96, 80);
            this.luru_Stu.TabIndex = 8;
            this.luru_Stu.Tag = "AddRecordNew";
            this.luru_Stu.UseVisualStyleBackColor = false;
            this.luru_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.luru_Stu.MouseEnter += new System.EventHandler(this.luru_Stu_MouseEnter);
            this.luru_Stu.MouseLeave += new System.EventHandler(this.luru_Stu_MouseLeave);
            // 
            // ziyuanku_Stu
            // 
            this.ziyuanku_Stu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ziyuanku_Stu.BackColor = System.Drawing.Color.Transparent;
            this.ziyuanku_Stu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ziyuanku_Stu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0,0,0,0);
            this.ziyuanku_Stu.FlatAppearance.BorderSize = 0;
            this.ziyuanku_Stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ziyuanku_Stu.ForeColor = System.Drawing.Color.Transparent;
            this.ziyuanku_Stu.Location = new System.Drawing.Point(0, 5);
            this.ziyuanku_Stu.Name = "ziyuanku_Stu";
            this.ziyuanku_Stu.Size = new System.Drawing.Size(96, 80);
            this.ziyuanku_Stu.TabIndex = 1;
            this.ziyuanku_Stu.Tag = "ResourceManager";
            this.ziyuanku_Stu.UseVisualStyleBackColor = false;
            this.ziyuanku_Stu.Click += new System.EventHandler(this.btn_Function_Click);
            this.ziyuanku_Stu.MouseEnter += new System.EventHandler(this.ziyuanku_Stu_MouseEnter);
            this.ziyuanku_Stu.MouseLeave += new System.EventHandler(this.ziyuanku_Stu_MouseLeave);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.pnl_Left_Stu);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.panel_Top);
            this.Controls.Add(this.panel_ChuangTi);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "示范市促进中小学生全面发展\"十个一\"项目管理系统";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.panel_Left.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lab_User_Video)).EndInit();
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_ChuangTi.ResumeLayout(false);
            this.pnl_TongJi.ResumeLayout(false);
            this.SchoolActivatedState.ResumeLayout(false);
            this.SchoolActivatedState.PerformLayout();
            this.ResultNumbyProject.ResumeLayout(false);
            this.ResultNumbyProject.PerformLayout();
            this.RecordNumbyProjectDetail.ResumeLayout(false);
            this.RecordNumbyProjectDetail.PerformLayout();
            this.RecordNumbyProject.ResumeLayout(false);
            this.RecordNumbyProject.PerformLayout();
            this.RecordNum.ResumeLayout(false);
            this.RecordNum.PerformLayout();
            this.RegistNum.ResumeLayout(false);
            this.RegistNum.PerformLayout();
            this.panel_xinxiguanli.ResumeLayout(false);
            this.pnl_ProfessionalManage.ResumeLayout(false);
            this.pnl_ProfessionalManage.PerformLayout();
            this.pal_UserManager.ResumeLayout(false);
            this.pal_UserManager.PerformLayout();
            this.panel_Organ.ResumeLayout(false);
            this.panel_Organ.PerformLayout();
            this.panel_course.ResumeLayout(false);
            this.panel_course.PerformLayout();
            this.panel_class.ResumeLayout(false);
            this.panel_class.PerformLayout();
            this.panel_Permission.ResumeLayout(false);
            this.teacherpermission.ResumeLayout(false);
            this.teacherpermission.PerformLayout();
            this.thirdpartypermission.ResumeLayout(false);
            this.thirdpartypermission.PerformLayout();
            this.pnl_PingJia.ResumeLayout(false);
            this.SameEvaluationByTeacher.ResumeLayout(false);
            this.SameEvaluationByTeacher.PerformLayout();
            this.pnl_PartyEva.ResumeLayout(false);
            this.pnl_PartyEva.PerformLayout();
            this.pnl_ResultByYear.ResumeLayout(false);
            this.pnl_ResultByYear.PerformLayout();
            this.pnl_ResultByClass.ResumeLayout(false);
            this.pnl_ResultByClass.PerformLayout();
            this.pnl_ResultBySchool.ResumeLayout(false);
            this.pnl_ResultBySchool.PerformLayout();
            this.pnl_ResultByCounty.ResumeLayout(false);
            this.pnl_ResultByCounty.PerformLayout();
            this.panel_parent.ResumeLayout(false);
            this.panel_parent.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.StuChaXunAndOut.ResumeLayout(false);
            this.StuChaXunAndOut.PerformLayout();
            this.panel_Query.ResumeLayout(false);
            this.panel_Query.PerformLayout();
            this.panel_ClassmateEva.ResumeLayout(false);
            this.panel_ClassmateEva.PerformLayout();
            this.teacherPingJia.ResumeLayout(false);
            this.teacherPingJia.PerformLayout();
            this.studentziping.ResumeLayout(false);
            this.studentziping.PerformLayout();
            this.panel_Project.ResumeLayout(false);
            this.AddReocrdSameByTeacher.ResumeLayout(false);
            this.AddReocrdSameByTeacher.PerformLayout();
            this.xiangmulruparent.ResumeLayout(false);
            this.xiangmulruparent.PerformLayout();
            this.xiangmuluruStudent.ResumeLayout(false);
            this.xiangmuluruStudent.PerformLayout();
            this.xiangmulru.ResumeLayout(false);
            this.xiangmulru.PerformLayout();
            this.panel_Evaluation.ResumeLayout(false);
            this.EvaluationSchedule.ResumeLayout(false);
            this.EvaluationSchedule.PerformLayout();
            this.EvaluationResult.ResumeLayout(false);
            this.EvaluationResult.PerformLayout();
            this.panel_System.ResumeLayout(false);
            this.anquanshenji.ResumeLayout(false);
            this.anquanshenji.PerformLayout();
            this.pingtaicaozuoshiduanshezhi.ResumeLayout(false);
            this.pingtaicaozuoshiduanshezhi.PerformLayout();
            this.shangchuanziliaoxinxishezhi.ResumeLayout(false);
            this.shangchuanziliaoxinxishezhi.PerformLayout();
            this.gongnengquanxianfenpei.ResumeLayout(false);
            this.gongnengquanxianfenpei.PerformLayout();
            this.panel_RescoureManager.ResumeLayout(false);
            this.ziyuankuquanxianfenpei.ResumeLayout(false);
            this.ziyuankuquanxianfenpei.PerformLayout();
            this.ziyuanguanli.ResumeLayout(false);
            this.ziyuanguanli.PerformLayout();
            this.ziyuankumuluguanli.ResumeLayout(false);
            this.ziyuankumuluguanli.PerformLayout();
            this.ziyuankuguanli1.ResumeLayout(false);
            this.ziyuankuguanli1.PerformLayout();
            this.pnl_Left_Stu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
