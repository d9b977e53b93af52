using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using AlneDor;
using AlneDor.Helper;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

using Inbar.Core.Json;






namespace Fenrotia.信息统计
{
    public partial class ResultNumbyProject : Form
    {

        #region 属性 字段

        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_PINGJIA = 2;
        private const int UI_CODE_TEACHER = 3;
        private const int UI_CODE_XIANGQING = 4;
        private const int UI_CODE_QINGKONG = 5;

        //变量       
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString(); //用户账号
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString(); //密码
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString(); //Mac
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();//ClientVer

        Int32 maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32(); //最大查询数量

        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();  //角色

        string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();//学段

        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();//机构代码


        List<Register_ChaXunViewModel> SchoolList = new List<Register_ChaXunViewModel>();
        List<Register_ChaXunViewModel> SchoolListByCountyID = new List<Register_ChaXunViewModel>();
        List<Register_ChaXunViewModel> CountyList = new List<Register_ChaXunViewModel>();
        ResultNumAttribute p_resultNumAttribute = new ResultNumAttribute();

        private string Path = string.Empty;
        private FileUpAndDown frmFileUpAndDown = null;


        #endregion

        #region 继承的父类

        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        public PageDevice FrmFenYe = new PageDevice();
        private int CurrentPageIndex = 1;
        private int ValueNum = 0;
        List<classes> SchoolClassList = new List<classes>();

        #endregion


        #region 加载页面
        public ResultNumbyProject()
        {
            InitializeComponent();
        }

        private void ResultByOrgan_Load(object sender, EventArgs e)
        {
            //加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();
            #region 表头的设置
            if (roleid == "r007")
            {
                dgv_School.Columns["CountyName"].Visible = false;
                dgv_School.Columns["SchoolName"].Visible = false;
                dgv_School.Columns["ProjectName"].Visible = true;
                dgv_School.Columns["GradeName"].Visible = true;
                dgv_School.Columns["ClassName"].Visible = true;
                dgv_School.Columns["EvaluationWay"].Visible = true;
                dgv_School.Columns["ResultedNum"].Visible = true;
                dgv_School.Columns["NoResultedNum"].Visible = true;



            }
            else if (roleid == "r002")
            {
                lab_Class.Visible = false;
                lab_Grade.Visible = false;
                cb_Class.Visible = false;
                cb_Grade.Visible = false;

                dgv_School.Columns["CountyName"].Visible = false;
                dgv_School.Columns["SchoolName"].Visible = true;
                dgv_School.Columns["ProjectName"].Visible = true;
                dgv_School.Columns["GradeName"].Visible = false;
                dgv_School.Columns["ClassName"].Visible = false;
                dgv_School.Columns["EvaluationWay"].Visible = true;
                dgv_School.Columns["ResultedNum"].Visible = true;
                dgv_School.Columns["NoResultedNum"].Visible = true;
            }
            else if (roleid == "r001")
            {
                lab_Class.Visible = false;
                lab_Grade.Visible = false;
                cb_Class.Visible = false;
                cb_Grade.Visible = false;

                dgv_School.Columns["CountyName"].Visible = true;
                dgv_School.Columns["SchoolName"].Visible = false;
                dgv_School.Columns["ProjectName"].Visible = true;
                dgv_School.Columns["GradeName"].Visible = false;
                dgv_School.Columns["ClassName"].Visible = false;
                dgv_School.Columns["EvaluationWay"].Visible = false; 
                dgv_School.Columns["ResultedNum"].Visible = true;
                dgv_School.Columns["NoResultedNum"].Visible = false;
                dgv_School.Columns["Percent"].Visible = true;
            }
            #endregion
            InitialCombo();
            InitialFenYe();

            dgv_School.AutoGenerateColumns = false;
            dgv_School.Visible = true;
        }
        private void InitImage()
        {
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;  //标题竖图
            this.panel_Download.BackgroundImageLayout = ImageLayout.Stretch;//黄色横条
            this.btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;//查询按钮

            //设置图片
            this.pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");//标题竖图
            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");

        }

        /// <summary>
        /// 初始化分页
        /// </summary>
        private void InitialFenYe()
        {
            FrmFenYe.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            FrmFenYe.TopLevel = false;
            this.panel_FenYe.Controls.Add(FrmFenYe);
            #region 窗体随上层窗体大小浮动
            FrmFenYe.Width = this.panel_FenYe.Width;//;给子窗体设宽跟列设宽
            FrmFenYe.Height = this.panel_FenYe.Height;
            FrmFenYe.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            #endregion
            FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            FrmFenYe.Show();

        }

        private void Refresh_PageDevice(int number)
        {
            try
            {
                CurrentPageIndex = number;
                ProcessOperator processOperator1 = new ProcessOperator();

                processOperator1.MessageInfo = "正在统计数据。。。。";
                processOperator1.BackgroundWork = ChaXun_DoWork;
                processOperator1.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;


                FileViewModel fileViewModel = new FileViewModel();


                processOperator1.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);
            }
            catch (System.Exception ex)
            {

                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    this.ShowTiShi(string.Format("功能加载失败\r\n"), "3");

                }
            }
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitialCombo()
        {
            try
            {
                //类型下拉框
                cb_Way.SelectedIndex = 0;

                //调用WCF获取项目类型
                string result = string.Empty;
                result = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                //检查报错
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }

                    return;
                }


                //列表
                List<Register_ChaXunViewModel> List_InitCombo = new List<Register_ChaXunViewModel>();
                List_InitCombo = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(result);


                //初始化项目类型
                string e_RoleID = JiaJieMi.EncodeStr(roleid);
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                string result1 = ServicesAPI.Connect(proxy => proxy.InitProjectByOrganID(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_RoleID, e_OrganID));
                List<project> List_Project = new List<project>();
                if (result1.Length > 0)
                {
                    if (result1.Contains("网络异常"))
                    {
                        ShowTiShi(result1.Substring("ERROR:".Length), "3");
                        return;

                    }
                    List_Project = JsonSerializer.DataContractJsonDeserialize<List<project>>(result1);
                }
                List_Project.Insert(0, new project { ProjectID = "0", ProjectName = "请选择" });
                this.cb_Project.DataSource = List_Project;
                cb_Project.SelectedIndex = 0;


                string School_HighOrganID = string.Empty;

                //学校地址列表------
                List<Register_ChaXunViewModel> tmpcb_SchoolAreaycountyList = new List<Register_ChaXunViewModel>();

                //加载学校地址列表
                SchoolList = List_InitCombo.Where(s => s.Type == "学校").ToList<Register_ChaXunViewModel>();
                tmpcb_SchoolAreaycountyList = SchoolList;
                //学校账户直接设置区县和学校
                if (roleid == "r007")
                {
                    tmpcb_SchoolAreaycountyList = tmpcb_SchoolAreaycountyList.Where(s => s.strID == organid).ToList<Register_ChaXunViewModel>();
                    cb_School.DataSource = tmpcb_SchoolAreaycountyList;
                    cb_School.SelectedIndex = 0;
                    School_HighOrganID = tmpcb_SchoolAreaycountyList[0].HignOrganID;//保存上级机构的ID
                }
                else if (roleid == "r001")
                {
                    Register_ChaXunViewModel registerChaXunViewModel = new Register_ChaXunViewModel();
                    registerChaXunViewModel.strID = "0";
                    registerChaXunViewModel.Name = "全部";
                    tmpcb_SchoolAreaycountyList.Insert(0, registerChaXunViewModel);

                    cb_School.DataSource = tmpcb_SchoolAreaycountyList;
                    cb_School.SelectedIndex = 0;
                    cb_School.Enabled = false;


                }
                else
                {
                    Register_ChaXunViewModel registerChaXunViewModel = new Register_ChaXunViewModel();
                    registerChaXunViewModel.strID = "0";
                    registerChaXunViewModel.Name = "请选择";
                    tmpcb_SchoolAreaycountyList.Insert(0, registerChaXunViewModel);

                    cb_School.DataSource = tmpcb_SchoolAreaycountyList;
                    cb_School.SelectedIndex = 0;
                }



                //加载区县列表
                List<Register_ChaXunViewModel> cb_CountyList = new List<Register_ChaXunViewModel>();
                cb_CountyList = List_InitCombo.Where(s => s.Type == "地址").ToList<Register_ChaXunViewModel>();
                if (roleid == "r002")
                {
                    cb_CountyList = cb_CountyList.Where(s => s.strID == organid).ToList<Register_ChaXunViewModel>();
                }
                else if (roleid == "r001")
                {
                    Register_ChaXunViewModel registerChaXunViewModel1 = new Register_ChaXunViewModel();
                    registerChaXunViewModel1.strID = "0";
                    registerChaXunViewModel1.Name = "全部";

                    cb_CountyList.Insert(0, registerChaXunViewModel1);
                    Register_ChaXunViewModel registerChaXunViewModel2 = new Register_ChaXunViewModel();
                    registerChaXunViewModel2.strID = "Org100001";
                    registerChaXunViewModel2.Name = "-（局属学校）";
                    cb_CountyList.Insert(1, registerChaXunViewModel2);
                    CountyList = cb_CountyList.Where(s => s.Name != "全部").ToList<Register_ChaXunViewModel>();
                }
                else if (roleid == "r007")
                {
                    if (School_HighOrganID == "Org100001")
                    {
                        cb_CountyList = new List<Register_ChaXunViewModel>();
                        Register_ChaXunViewModel registerChaXunViewModel2 = new Register_ChaXunViewModel();
                        registerChaXunViewModel2.strID = "Org100001";
                        registerChaXunViewModel2.Name = "-（局属学校）";
                        cb_CountyList.Insert(0, registerChaXunViewModel2);
                    }
                    else
                    {
                        cb_CountyList = cb_CountyList.Where(s => s.strID == School_HighOrganID).ToList<Register_ChaXunViewModel>();
                    }

                }

                this.cb_County.DataSource = cb_CountyList;
                cb_County.SelectedIndex = 0;


                #region 学年学期初始化
                //学年学期
                DateTime serviceTime = ServicesAPI.Connect(proxy => proxy.GetServiceTime()).ToDateTime();
                int serviceMonth = serviceTime.Month;//服务器当前月份
                int serviceYear = serviceTime.Year;//服务器当前年份
                switch (serviceMonth)
                {
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        this.num_Start.Text = serviceYear.ToString();
                        this.num_End.Text = (serviceYear + 1).ToString();
                        this.num_Start.Maximum = serviceYear;
                        this.num_End.Maximum = serviceYear + 1;
                        this.cb_Term.Text = "上学期";
                        break;
                    case 2:
                    case 1:
                        this.num_Start.Text = (serviceYear - 1).ToString();
                        this.num_End.Text = serviceYear.ToString();
                        this.num_Start.Maximum = serviceYear - 1;
                        this.num_End.Maximum = serviceYear;
                        this.cb_Term.Text = "上学期";
                        break;
                    default:
                        this.num_Start.Text = (serviceYear - 1).ToString();
                        this.num_End.Text = serviceYear.ToString();
                        this.num_Start.Maximum = serviceYear - 1;
                        this.num_End.Maximum = serviceYear;
                        this.cb_Term.Text = "下学期";
                        break;

                }

                #endregion
            }
            catch (System.Exception)
            {
                ShowTiShi("数据初始化失败，请切换界面重试", "3");
            }
        }

        /// <summary>
        /// 弹出提示信息
        /// </summary>
        /// <param name="content"></param>
        /// <param name="TiShi"></param>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("数据统计|" + TiShi, content, this.GetLocationEvent(), this.GetSizeEvent(), this, false);
        }


        /// <summary>
        /// 获取输入信息
        /// </summary>
        /// <returns>错误信息</returns>
        private string GetClentInfo(int nCode)
        {

            try
            {
                switch (nCode)
                {
                    case 1:   //查询
                        if (cb_Project.Text == "请选择")
                        {
                            return "请选择项目类型";
                        }
                        else if (cb_County.Text == "请选择")
                        {
                            return "请选择区县";
                        }
                        else if (cb_School.Text == "请选择")
                        {
                            return "请选择学校";
                        }
                        else if (cb_Grade.Text == "请选择")
                        {
                            return "请选择年级";
                        }
                        else if (cb_Way.Text == "请选择")
                        {
                            return "请选择评价方式";
                        }

                        p_resultNumAttribute.EvaluationWay = cb_Way.Text;

                        p_resultNumAttribute.ProjectID = cb_Project.SelectedValue.ToString();

                        p_resultNumAttribute.CountyID = cb_County.SelectedValue.ToString();

                        p_resultNumAttribute.SchoolID = cb_School.SelectedValue.ToString();

                        p_resultNumAttribute.Term = num_Start.Value.ToString() + "-" + num_End.Value.ToString() + "学年 " + cb_Term.Text;

                        if (roleid == "r007")//学校账号
                        {
                            p_resultNumAttribute.Grade = cb_Grade.Text;
                            p_resultNumAttribute.Class = cb_Class.Text;
                            //赋值班级的列表
                            p_resultNumAttribute.ClassList = new List<string>();
                            p_resultNumAttribute.ClassList = SchoolClassList.Where(s => s.GradeName == cb_Grade.Text).Select(s => s.ClassName).ToList();

                        }
                        else if (roleid == "r002")//区县账号
                        {
                            p_resultNumAttribute.SchoolName = cb_School.Text;
                            p_resultNumAttribute.SchoolList = SchoolListByCountyID;
                        }
                        else if (roleid == "r001")//教育局账号
                        {
                            p_resultNumAttribute.SchoolName = cb_School.Text;//学校名称
                            p_resultNumAttribute.CountyList = CountyList;//区县列表
                            p_resultNumAttribute.SchoolList = SchoolListByCountyID;//学校列表
                        }
                        p_resultNumAttribute.RoleID = roleid;
                        p_resultNumAttribute.ProjectName = cb_Project.Text;
                        break;
                }
            }
            catch (Exception)
            {
                return "查询失败";
            }
            return null;
        }
        #endregion


        #region 查询

        private void btn_ChaXun_Click(object sender, EventArgs e)
        {

            #region 检查错误
            string errorInfo = GetClentInfo(1);

            if (errorInfo != null)
            {
                ShowTiShi(errorInfo, "3");
                return;
            }
            #endregion

            #region 进度条

            try
            {
                // A new query always starts at the first page.
                CurrentPageIndex = 1;
                ProcessOperator processOperator1 = new ProcessOperator();

                processOperator1.MessageInfo = "正在统计数据。。。。";
                processOperator1.BackgroundWork = ChaXun_DoWork;
                processOperator1.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;


                //线程之间不能用引用类型做为参数传递
                FileViewModel fileViewModel = new FileViewModel();


                //全屏！
                processOperator1.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, fileViewModel);

            }
            catch (System.Exception ex)
            {

                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    string content = "查询失败,请稍后重试";
                    ShowTiShi(content, "3");

                }
            }
            #endregion


        }

        public delegate void FormReturnDelegate(string backMessage);
        /// <summary>
        /// 异步回调事件
        /// </summary>
        public event FormReturnDelegate FormReturnEvent;
        /// <summary>
        /// 异步回调过程
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_resultNumAttribute);

                string content = string.Empty;
                //调用后台查询方法
                int num = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32(); //最大查询数量 
                // CurrentPageIndex: 1 after a query click, or the page the pager asked for.
                string e_maxQueryNum = JiaJieMi.EncodeStr(num.ToString());
                string e_pageIndex = JiaJieMi.EncodeStr(this.CurrentPageIndex.ToString());
                string e_strattributes = JiaJieMi.EncodeStr(strattributes);
                content = ServicesAPI.Connect(proxy => proxy.ChaXun_ResultNumByProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex));

                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is Main)
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += new FormReturnDelegate(((Main)frm).ReturnResultEvent);
                        FormReturnEvent(content);
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    string content = "查询失败,请稍后重试";
                    ShowTiShi(content, "3");

                }
            }
        }

        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {

                //如果不在原线程中操作UI控件会报错
                if (e.BackGroundException == null)
                {
                    //成功获取了数据库数据
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        //检查报错
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            string content = "统计失败" + "\r\n" + e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(content, "3");
                            return;
                        }


                    }
                    Refresh_DataGridView(e.ResultInfo, this.CurrentPageIndex);

                }
                else
                {

                    string content = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(content, "3");
                }

            }
            catch (System.Exception)
            {
                string content = "统计失败,请稍后重试";
                ShowTiShi(content, "3");

            }


        }

        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {

                List<ResultNumViewModel> List_Class = new List<ResultNumViewModel>();
                if (backMessage != null)
                {
                    //获取成功将数据导入界面

                    //反序列化JSON数据
                    List_Class = JsonSerializer.DataContractJsonDeserialize<List<ResultNumViewModel>>(backMessage.Trim().Trim('﻿'));

                    //刷新分页
                    int iPageCount = List_Class.FirstOrDefault().PageCount.Value;
                    int iResultCount = List_Class.FirstOrDefault().DateCount.Value;

                    ValueNum = iResultCount;

                    this.FrmFenYe.GetTotalPage(iPageCount);
                    this.FrmFenYe.GetTotalCount(iResultCount);
                    if (pageIndex == -1)
                    {
                        this.FrmFenYe.GetNowPage(iPageCount);
                    }
                    else
                    {
                        this.FrmFenYe.GetNowPage(pageIndex);
                    }


                    #region 表头的设置
                    if (roleid == "r001")
                    {
                        if (cb_County.Text == "全部")
                        {
                            lab_Class.Visible = false;
                            lab_Grade.Visible = false;
                            cb_Class.Visible = false;
                            cb_Grade.Visible = false;

                            dgv_School.Columns["CountyName"].Visible = true;
                            dgv_School.Columns["SchoolName"].Visible = false;
                            dgv_School.Columns["ProjectName"].Visible = true;
                            dgv_School.Columns["GradeName"].Visible = false;
                            dgv_School.Columns["ClassName"].Visible = false;
                            dgv_School.Columns["EvaluationWay"].Visible = false;
                            dgv_School.Columns["ResultedNum"].Visible = true;
                            dgv_School.Columns["NoResultedNum"].Visible = false;

                        }
                        else
                        {
                            lab_Class.Visible = false;
                            lab_Grade.Visible = false;
                            cb_Class.Visible = false;
                            cb_Grade.Visible = false;

                            dgv_School.Columns["CountyName"].Visible = false;
                            dgv_School.Columns["SchoolName"].Visible = true;
                            dgv_School.Columns["ProjectName"].Visible = true;
                            dgv_School.Columns["GradeName"].Visible = false;
                            dgv_School.Columns["ClassName"].Visible = false;
                            dgv_School.Columns["EvaluationWay"].Visible = false;
                            dgv_School.Columns["ResultedNum"].Visible = true;
                            dgv_School.Columns["NoResultedNum"].Visible = false;
                        }
                    }
                    #endregion



                    dgv_School.DataSource = List_Class;
                    dgv_School.ClearSelection();
                }
                else
                {
                    #region 表头的设置
                    if (cb_County.Text == "全部")
                    {
                        lab_Class.Visible = false;
                        lab_Grade.Visible = false;
                        cb_Class.Visible = false;
                        cb_Grade.Visible = false;

                        dgv_School.Columns["CountyName"].Visible = true;
                        dgv_School.Columns["SchoolName"].Visible = false;
                        dgv_School.Columns["ProjectName"].Visible = true;
                        dgv_School.Columns["GradeName"].Visible = false;
                        dgv_School.Columns["ClassName"].Visible = false;
                        dgv_School.Columns["EvaluationWay"].Visible = false;
                        dgv_School.Columns["ResultedNum"].Visible = true;
                        dgv_School.Columns["NoResultedNum"].Visible = false;

                    }
                    else
                    {
                        lab_Class.Visible = false;
                        lab_Grade.Visible = false;
                        cb_Class.Visible = false;
                        cb_Grade.Visible = false;

                        dgv_School.Columns["CountyName"].Visible = false;
                        dgv_School.Columns["SchoolName"].Visible = true;
                        dgv_School.Columns["ProjectName"].Visible = true;
                        dgv_School.Columns["GradeName"].Visible = false;
                        dgv_School.Columns["ClassName"].Visible = false;
                        dgv_School.Columns["EvaluationWay"].Visible = false;
                        dgv_School.Columns["ResultedNum"].Visible = true;
                        dgv_School.Columns["NoResultedNum"].Visible = false;
                    }
                    #endregion
                    string content = "查询成功，没有符合条件的数据";
                    ShowTiShi(content, "1");

                    dgv_School.DataSource = new List<RecordNumByProjectViewModel>();
                    dgv_School.AutoGenerateColumns = false;


                    ValueNum = 0;
                    this.FrmFenYe.GetNowPage(0);
                    this.FrmFenYe.GetNowPage(0);
                    this.FrmFenYe.GetTotalCount(0);
                }

            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    string content = "查询失败,请稍后重试";
                    ShowTiShi(content, "3");

                }
            }

        }
        #endregion

        /// <summary>
        /// 鼠标移入事件
        /// </summary>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }
        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }
        /// <summary>
        /// 鼠标移入事件
        /// </summary>
        private void btn_DaoChu_MouseEnter(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-悬停点击", "png");
        }

        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        private void btn_DaoChu_MouseLeave(object sender, EventArgs e)
        {
            this.btn_DaoChu.BackgroundImage = ImageHelper.GetImage("导出-原", "png");
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }


        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void ResultByOrgan_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }
        /// <summary>
        /// 学年开始时间选择框变动
        /// </summary>
        private void num_Start_ValueChanged(object sender, EventArgs e)
        {
            this.num_End.Value = num_Start.Value + 1;
        }
        /// <summary>
        /// 学年结束时间选择框变动
        /// </summary>
        private void num_End_ValueChanged(object sender, EventArgs e)
        {
            this.num_Start.Value = num_End.Value - 1;
        }
        /// <summary>
        /// 区县下拉框变动
        /// </summary>
        private void cb_County_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_County.SelectedValue.ToString() != "0")
            {
                //学校地址列表
                string HighOrganID = cb_County.SelectedValue.ToString();

                List<Register_ChaXunViewModel> cb_SchoolAreaLstByID = new List<Register_ChaXunViewModel>();
                cb_SchoolAreaLstByID = this.SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList<Register_ChaXunViewModel>();


                SchoolListByCountyID = this.SchoolList.Where(s => s.HignOrganID == HighOrganID).ToList<Register_ChaXunViewModel>();
                if (roleid == "r007")
                {
                    //如果是学校账户则需过滤学校
                    cb_SchoolAreaLstByID = cb_SchoolAreaLstByID.Where(s => s.strID == organid).ToList<Register_ChaXunViewModel>();
                }
                else
                {
                    Register_ChaXunViewModel allSchool = new Register_ChaXunViewModel();
                    allSchool.strID = "0";
                    allSchool.Name = "全部";
                    cb_SchoolAreaLstByID.Insert(0, allSchool);
                }
                cb_School.DataSource = cb_SchoolAreaLstByID;
                cb_School.SelectedIndex = 0;






            }
            else
            {

            }
        }
        /// <summary>
        /// 学校下拉框变动
        /// </summary>
        private void cb_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //当学校账户变动的时候需要赋值年级班级信息
                if (roleid == "r007")
                {
                    string organid = cb_School.SelectedValue.ToString();

                    //查询并赋值年级班级相关信息
                    string e_OrganID = JiaJieMi.EncodeStr(organid);
                    string result1 = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                    //检查报错
                    if (result1.Contains("ERROR:"))
                    {
                        if (result1.Contains("网络异常"))
                        {
                            ShowTiShi(result1.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("数据初始化失败，请稍后重试", "3");
                        }

                        return;
                    }


                    SchoolClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result1);

                    List<classes> Grade = new List<classes>();
                    List<classes> Class = new List<classes>();

                    #region 加载班级和年级的列表
                    if (SchoolClassList.Count() > 0)
                    {
                        foreach (var item in SchoolClassList)
                        {
                            item.GradeName = item.GradeName.TrimEnd('级');
                            Int32 Num = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                var tmp = item.ClassName.Split('-');
                                Num = (tmp[0]).ToInt32();
                                item.ClassName = Num + "-" + tmp[1].TrimEnd('班');
                            }
                            else
                            {
                                Num = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = Num.ToString();
                            }


                        }
                        var lstClass = from s in SchoolClassList
                                       group s by s.GradeName into g
                                       select g;
                        foreach (var g in lstClass)
                        {
                            Grade.Add(g.First());
                        }
                    }

                    classes noGrade = new classes();
                    noGrade.OrganID = "0";
                    noGrade.GradeName = "请选择";
                    noGrade.ClassName = "请选择";
                    Grade.Insert(0, noGrade);
                    Class.Insert(0, noGrade);
                    this.cb_Grade.DataSource = Grade;
                    this.cb_Class.DataSource = Class;

                    this.cb_Grade.SelectedIndex = 0;
                    this.cb_Class.SelectedIndex = 0;
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    ShowTiShi("数据初始化失败，请稍后重试", "3");
                }
            }
        }
        /// <summary>
        /// 年级下拉框变动
        /// </summary>
        private void cb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //当年级账户变动的时候需要调用学校班级账户中年级变化时调用
                if (roleid == "r007")
                {
                    string strGradeName = cb_Grade.Text;


                    List<classes> Class = new List<classes>();
                    Class = SchoolClassList.Where(s => s.GradeName == strGradeName).ToList<classes>();



                    classes noClass = new classes();
                    if (strGradeName == "请选择")
                    {
                        noClass.OrganID = "0";
                        noClass.GradeName = "请选择";
                        noClass.ClassName = "请选择";
                    }
                    else
                    {
                        noClass.OrganID = "0";
                        noClass.GradeName = "请选择";
                        noClass.ClassName = "全部";
                    }

                    Class.Insert(0, noClass);



                    //因为数据量较大，所以采用先生成列表在数据绑定的方法
                    this.cb_Class.DataSource = Class;

                    this.cb_Class.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {

                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    this.ShowTiShi("连接超时，请切换页面后重试", "3");


                }
                else
                {
                    ShowTiShi("班级初始化失败", "3");
                }
            }
        }
        #region 导出
        /// <summary>
        /// 导出
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            #region 参数检查
            if (p_resultNumAttribute == null)
            {
                ShowTiShi("请先进行查询，然后再进行导出", "2");
                return;
            }
            else if (this.ValueNum == 0)
            {
                ShowTiShi("当前没有要进行导出的数据，无需进行导出", "2");
                return;
            }
            #endregion




            //提取保存当前的目录，用以确保不把导出文件丢失，供线程异步调用
            Path = MessageHelper.DownloadStuResultShow("导出|否", this.GetLocationEvent(), this.GetSizeEvent(), this);

            if (Path == "Cancel")
            {
                return;
            }
            Path = Path.Remove(Path.Length - 2, 2);

            string e_strattributes = JsonSerializer.DataContractJsonSerialize(p_resultNumAttribute);



            #region 进度条
            try
            {
                ProcessOperator processOperator1 = new ProcessOperator();

                processOperator1.MessageInfo = "正在导出数据。。。。";
                processOperator1.BackgroundWork = DaoChu_DoWork;
                processOperator1.BackgroundWorkerCompleted += DaoChu_WorkerCompleted1;


                //线程之间不能用引用类型做为参数传递
                FileViewModel fileViewModel = new FileViewModel();
                fileViewModel.FileName = e_strattributes;

                processOperator1.Start(fileViewModel);
            }
            catch (System.Exception)
            {
                ShowTiShi("导出文件失败", "3");
            }
            #endregion
        }


        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {
            string e_strattributes = JsonSerializer.DataContractJsonSerialize(p_resultNumAttribute);
            string e_strattributes2 = JiaJieMi.EncodeStr(e_strattributes);
            string content = ServicesAPI.Connect(proxy => proxy.ResultNumByProjectDaoChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes2));


            foreach (Form frm in Application.OpenForms)
            {
                if (frm is Main)
                {
                    FormReturnEvent = null;
                    FormReturnEvent += new FormReturnDelegate(((Main)frm).ReturnResultEvent);
                    FormReturnEvent(content);
                    break;
                }
            }



        }

        private void DaoChu_WorkerCompleted1(object sender, BackgroundWorkerEventArgs e)
        {
            //如果不在原线程中操作UI控件会报错
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    //检查报错
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        if (e.ResultInfo.Contains("网络异常"))
                        {
                            ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            string content = e.ResultInfo.Substring("ERROR:XinXi".Length);
                            ShowTiShi(content, "3");
                        }





                    }
                }
                else
                {
                    if (e.ResultInfo.Contains("-"))
                    {
                        string[] parts = e.ResultInfo.Split('-');
                        ProcessOperator processOperator1 = new ProcessOperator();

                        processOperator1.MessageInfo = "正在下载文件。。。。";
                        processOperator1.BackgroundWork = Download_DoWork;
                        processOperator1.BackgroundWorkerCompleted += Download_WorkerCompleted;

                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileServerPath = parts[0];
                        fileViewModel.FileName = parts[1] + parts[2];


                        processOperator1.Start(fileViewModel);
                    }
                    else
                    {
                        ProcessOperator processOperator1 = new ProcessOperator();

                        processOperator1.MessageInfo = "正在下载文件。。。。";
                        processOperator1.BackgroundWork = Download_DoWork;
                        processOperator1.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        fileViewModel.FileLocalPath = Path + "\\";
                        fileViewModel.FileName = e.ResultInfo;
                        processOperator1.Start(fileViewModel);
                    }
                }



            }
            else
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    //检查报错
                    if (e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi("数据导出失败", "3");
                    }
                }
            }


        }
        #endregion




        #region 文件下载
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                DownloadDelegateEvent += new DownloadDelegate(frmFileUpAndDown.DownloadEvent);
                DownloadDelegateEvent(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }

        }
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        public event DownloadDelegate DownloadDelegateEvent;
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            //如果不在原线程中操作UI控件会报错
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    ShowTiShi("文件下载成功", "1");
                }



            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }
        #endregion

    }
}
