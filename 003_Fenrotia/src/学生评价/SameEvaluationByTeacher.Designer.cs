using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using System.Drawing;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Helper;
using AlneDor.Attributes;
using AlneDor.ViewModels;
using Inbar.Core;

namespace Fenrotia.学生评价
{
    public partial class SameEvaluationByTeacher : System.Windows.Forms.Form
    {
        private const int UI_CODE_PAGELOAD = 0;
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_ASSIGN = 2;
        private const int UI_CODE_DELETE = 3;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer_HeartBeat;
        private System.Windows.Forms.Label lab_TermID;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private standardDGV dgv_Grade;
        private System.Windows.Forms.TabPage tabPage5;
        private standardDGV dgv_Class;
        private System.Windows.Forms.TabPage tabPage6;
        private standardDGV dgv_Student;
        private System.Windows.Forms.PictureBox btn_PingJia;
        private System.Windows.Forms.ComboBox cb_Project;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cb_State;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewImageColumn Select1_Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select4;
        private System.Windows.Forms.DataGridViewImageColumn Select1_Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn GradeName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select2;
        private System.Windows.Forms.DataGridViewImageColumn Select1_Student;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuUserLogin;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchoolID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grade;
        private System.Windows.Forms.DataGridViewTextBoxColumn Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn JudgeState;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddRecordUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Judger;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhaseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn StuNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select1;
        private System.Windows.Forms.Label label2;

        #region event

        public event GetLocationDelegate GetLocationEvent;
        public delegate Point GetLocationDelegate();
        public event GetSizeDelegate GetSizeEvent;
        public delegate Size GetSizeDelegate();

        #endregion

        #region attribute

        /// <summary>
        /// 用于加密的Sign
        /// </summary>
        public string e_strSign = string.Empty;
        /// <summary>
        /// 加密的UserLogin
        /// </summary>
        public string e_strUserLogin = string.Empty;
        /// <summary>
        /// 加密的UserPwd
        /// </summary>
        public string e_strPassword = string.Empty;
        /// <summary>
        /// 加密的ClientVer
        /// </summary>
        public string e_strClientVer = string.Empty;
        /// <summary>
        /// 加密的MacAddress
        /// </summary>
        public string e_strMac = string.Empty;



        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        Int32 maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();

        ThirdPartyAttributes_ChaXun p_thirdPartyAttributes_ChaXun = new ThirdPartyAttributes_ChaXun();
        TeacherAttributes_ChaXun p_teacherAttributes_ChaXun = new TeacherAttributes_ChaXun();
        TeacherAttributes_XiuGai p_teacherAttributes_XiuGai = new TeacherAttributes_XiuGai();
        TeacherAttributes_ShanChu p_teacherAttributes_ShanChu = new TeacherAttributes_ShanChu();
        TeacherAttributes_BaoCun p_teacherAttributes_BaoCun = new TeacherAttributes_BaoCun();
        public PageDevice FrmFenYe = new PageDevice();
        private List<Fenrotia.学生评价.GradeInfo> GradeList = new List<Fenrotia.学生评价.GradeInfo>();
        private List<Fenrotia.学生评价.ClassInfo> ClassList = new List<Fenrotia.学生评价.ClassInfo>();

        private List<TeacherAttributes_BaoCun> SaveList = new List<TeacherAttributes_BaoCun>();//存储被考核人的列表，供修改使用
        private List<AlneDor.Attributes.TeacherAttributes_ShanChu> DeleteList = new List<AlneDor.Attributes.TeacherAttributes_ShanChu>();
        private List<AlneDor.ViewModels.TeaPermissionViewModel> PermissionList = new List<AlneDor.ViewModels.TeaPermissionViewModel>();
        //是否正常打开
        private bool IFShown = true;
        private string CurrentTermID = string.Empty;
        /// <summary>
        /// 保存当前界面的学生状态
        /// </summary>
        private List<StuStateViewModel> CurrentStuList = new List<StuStateViewModel>();
        /// <summary>
        /// 当前选择的学生信息
        /// </summary>
        private List<SelectStuInfoViewModel> CurrentSelectedList = new List<SelectStuInfoViewModel>();
        string str_ProjectID = string.Empty;
        string str_ProjectName = string.Empty;
        string str_TermID = string.Empty;
        string str_State = string.Empty;
        string ErrorMessage = string.Empty;
        #endregion

        public SameEvaluationByTeacher()
        {
            InitializeComponent();
        }

        private void InitialFenYe()
        {
        }

        private void Refresh_PageDevice(int number)
        {
            try
            {
                string teacher = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = number;
                string passwordString = string.Empty;
                string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(teacher);
                string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());

                passwordString = ServicesAPI.Connect(
                    proxy => proxy.TeaPermission_ChaXun(
                   e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex
                   ));

                if (passwordString.Contains("ERROR:"))
                {
                    ShowTiShi("页面加载失败\r\n" + passwordString.Substring("ERROR:".Length), "3");
                    return;
                }

                this.Refresh_DataGridView(passwordString, pageIndex);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面加载失败\r\n", "3");
                }
            }
        }
        private void btn_AssignPermission_Click(object sender, EventArgs e)
        {
            string flag = GetClentInfo(2);
            if (flag != null)
            {
                string str1 = flag;
                if (str1.Contains("XinXi:"))
                {
                    return;
                }
                string content = str1;
                ShowTiShi(content, "3");
            }
            else
            {
                //1、datagradview数据获取，并转成json
                string saveListStr = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(SaveList);
                //2、弹出后台校验并执行新建的窗口
                DialogResult result = MessageHelper.OperateShow("AssignTeacherNew", this.GetLocationEvent(), this.GetSizeEvent(), this, "分配", saveListStr);
                //重新执行查询
                this.btn_ChaXun_Click(null, null);
            }
        }

        private void ThirdPartyPermissionAsign_Load(object sender, EventArgs e)
        {
            e_strSign = AlneDor.Helper.JiaJieMi.EncodeStr(AlneDor.Helper.JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = AlneDor.Helper.JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = AlneDor.Helper.JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = AlneDor.Helper.JiaJieMi.EncodeStr(strClientVer);
            e_strMac = AlneDor.Helper.JiaJieMi.EncodeStr(strMac);
            this.InitImage();
            this.InitInfo();
        }

        /// <summary>
        /// 初始化界面的图片元素
        /// </summary>
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            btn_PingJia.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            btn_PingJia.BackgroundImage = ImageHelper.GetImage("评价-原", "png");
        }

        /// <summary>
        /// 初始化界面信息
        /// </summary>
        private void InitInfo()
        {
            try
            {
                AlneDor.Attributes.TeaPermission_ChaXun attr = new AlneDor.Attributes.TeaPermission_ChaXun();
                attr.strOrganID = organid;
                attr.strUserLogin = strUserLogin;

                string attrStr = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(attr);
                string e_attr = AlneDor.Helper.JiaJieMi.EncodeStr(attrStr);


                string result = ServicesAPI.Connect(
                    proxy => proxy.ChaXun_AssignProject(
                   e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr
                   ));

                if (!result.Contains("ERROR:"))
                {
                    //将项目集合绑定到界面
                    List<FenrotiaSystemModel.Model.project> projectList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.project>>(result);

                    FenrotiaSystemModel.Model.project project = new FenrotiaSystemModel.Model.project()
                    { ProjectID = "0", ProjectName = "请选择" };

                    projectList.Insert(0, project);

                    cb_Project.DataSource = projectList;
                    cb_Project.SelectedIndex = 0;
                }
                else
                {
                    if (result.Contains("网络异常"))
                    {
                        ErrorMessage = result.Substring("ERROR:".Length);
                    }
                    IFShown = false;
                }

                if (IFShown)
                {
                    string permissionResult = ServicesAPI.Connect(
                                      proxy => proxy.ChaXun_TeaPermissionInfo(
                                     e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr
                                     ));

                    if (!permissionResult.Contains("ERROR:"))
                    {
                        PermissionList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.TeaPermissionViewModel>>(permissionResult);
                    }
                    else
                    {
                        if (permissionResult.Contains("网络异常"))
                        {
                            ErrorMessage = permissionResult.Substring("ERROR:".Length);
                        }
                        IFShown = false;
                    }
                }

                cb_State.SelectedIndex = 0;

                if (IFShown)
                {
                    string serviceTime = ServicesAPI.Connect(
                                      proxy => proxy.GetServiceTime()
                                     );
                    DateTime dtServerTime = serviceTime.ToDateTime();
                    int month = dtServerTime.Month;
                    int year = dtServerTime.Year;
                    string firstTermStartYear = string.Empty;
                    string secondTermStartYear = string.Empty;
                    string termName = string.Empty;
                    switch (month)
                    {
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            firstTermStartYear = year.ToString();
                            secondTermStartYear = (year + 1).ToString();
                            termName = "上学期";
                            break;
                        case 2:
                        case 1:
                            firstTermStartYear = (year - 1).ToString();
                            secondTermStartYear = year.ToString();
                            termName = "上学期";
                            break;
                        default:
                            firstTermStartYear = (year - 1).ToString();
                            secondTermStartYear = year.ToString();
                            termName = "下学期";
                            break;
                    }

                    CurrentTermID = firstTermStartYear + "-" + secondTermStartYear + "学年 " + termName;
                    lab_TermID.Text = CurrentTermID;
                    str_ProjectID = cb_Project.SelectedValue.ToString();
                    str_ProjectName = cb_Project.Text;
                    str_TermID = lab_TermID.Text;
                    str_State = cb_State.Text;
                }  
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }

        private string GetClentInfo(int nCode)
        {
            try
            {
                switch (nCode)
                {
                    case 1:
                    case 2:
                        {
                            return null;
                        }
                    case 3:
                        {
                            break;
                        }
                    case 4:
                    default:
                        {
                            break;
                        }
                }
                return null;
            }
            catch (Exception)
            {
                return "查询失败";
            }
        }

        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("批量评价|" + TiShi, content, this.GetLocationEvent(), this.GetSizeEvent(), this);
        }

        private void btn_ChaXun_Click(object sender, EventArgs e)
        { 
            string flag = GetClentInfo(1);
            if (flag != null)
            {
                string str1 = flag;
                string content = str1;
                ShowTiShi(content, "3");
            }
            else
            {
                //重新执行查询
                try
                {
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int pageIndex = 1;
                    string passwordString = string.Empty;

                    string teacher = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);

                    string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());
                    string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(teacher);
                    passwordString = ServicesAPI.Connect(
                        proxy => proxy.TeaPermission_ChaXun(
                       e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_maxQueryNum, e_pageIndex
                       ));

                    if (passwordString.Contains("ERROR"))
                    {
                        string content = passwordString.Substring("ERROR:".Length);
                        ShowTiShi(content, "3");
                        return;
                    }
                    this.Refresh_DataGridView(passwordString, pageIndex);
                    if (e != null)
                    {
                        if (passwordString == "")
                        {
                            ShowTiShi("查询成功，没有符合条件的数据", "1");
                        }
                        else
                        {
                            ShowTiShi("查询成功", "1");
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        string content = "查询失败,请稍后重试";
                        ShowTiShi(content, "3");
                    }
                }
            }
        }

        private void Refresh_DataGridView(string backMessage, int pageIndex)
        {
            try
            {
                //总页数、当前页数、总记录数等操作
                List<AlneDor.ViewModels.TeaViewModel> tvRS = new List<AlneDor.ViewModels.TeaViewModel>();
                if (backMessage != null && backMessage.Trim().Length > 0)
                {
                    tvRS = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<AlneDor.ViewModels.TeaViewModel>>(backMessage.Trim().Trim('\0'));
                    int pageCount = tvRS.FirstOrDefault().PageCount.Value;
                    int dataCount = tvRS.FirstOrDefault().DateCount.Value;
                    FrmFenYe.GetTotalPage(pageCount);
                    FrmFenYe.GetTotalCount(dataCount);
                    if (pageIndex == -1)
                    {
                        FrmFenYe.GetNowPage(pageCount);
                    }
                    else
                    {
                        FrmFenYe.GetNowPage(pageIndex);

                    }

                }
                else
                {
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetNowPage(0);
                    FrmFenYe.GetTotalCount(0);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询失败,请稍后重试";
                    ShowTiShi(content, "3");
                }
            }
        }

        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
        }


        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
        }

        protected override CreateParams CreateParams
        {
            get
            {
                
                CreateParams CP = base.CreateParams;
                CP.ExStyle |= 0x02000000;
                return CP;
            }
        }


        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void TeacherPermissionAsignNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                
            }
            catch { }
        }

        private void btn_ChaXunPermission_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageHelper.OperateShow("ChaKanPermission", this.GetLocationEvent(), this.GetSizeEvent(), this, "", "");
        }

        //批量取消考核权限
        private void btn_QingKong_Click(object sender, EventArgs e)
        {
            string flag = GetClentInfo(3);
            if (flag != null)
            {
                string str1 = flag;
                string content = str1;
                ShowTiShi(content, "3");
            }
            else
            {
                try
                {
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? -1 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int pageIndex = 1;
                    string passwordString = string.Empty;
                    string teacher = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(p_teacherAttributes_ChaXun);
                    string DeleteListStr = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(DeleteList);

                    string e_maxQueryNum = AlneDor.Helper.JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = AlneDor.Helper.JiaJieMi.EncodeStr(pageIndex.ToString());
                    string e_strattributes = AlneDor.Helper.JiaJieMi.EncodeStr(teacher);
                    string e_strattributes_ShanChu = AlneDor.Helper.JiaJieMi.EncodeStr(DeleteListStr);

                    DialogResult deleteresult = MessageHelper.BoxShow("批量评价 " + "|" + 2, "确定要清空已分配的权限吗?", this.GetLocationEvent(), this.GetSizeEvent(), this, true);

                    if (deleteresult == DialogResult.Cancel)
                    {
                        return;
                    }

                    passwordString = ServicesAPI.Connect(
                        proxy => proxy.TeacherPermission_ShanChu(
                       e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes, e_strattributes_ShanChu, e_maxQueryNum, e_pageIndex
                       ));

                    if (passwordString.Contains("ERROR:"))
                    {
                        if (passwordString.Contains("网络异常"))
                        {
                            ShowTiShi(passwordString.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("删除失败", "3");
                        }
                    }
                    else
                    {
                        ShowTiShi("删除成功", "1");
                        //执行查询操作
                        this.Refresh_DataGridView(passwordString, pageIndex);
                    }

                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        string content = "查询失败,请稍后重试";
                        ShowTiShi(content, "3");
                    }
                }
            }
        }

        private void AddReocrdSameByTeacher_Shown(object sender, EventArgs e)
        {
            if (IFShown == false)
            {
                if (!ErrorMessage.IsNullOrEmpty())
                {
                    string Message = ErrorMessage;
                    ShowTiShi(Message, "3");
                }
                else
                {
                    string Message = "页面初始化失败，请切换功能页后重试";
                    ShowTiShi(Message, "3");
                }
                return;
            }
        }
       
        private void cb_Project_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Project.Text != "请选择")
            {
                tabControl2.SelectedIndex = 0;
                InitGrade();
            }
            str_ProjectID = cb_Project.SelectedValue.ToString();
            str_ProjectName = cb_Project.Text;
        }

        private void InitGrade()
        {
            try
            {
                GradeList = new List<Fenrotia.学生评价.GradeInfo>();
                List<string> strList = PermissionList.Select(s => s.Grade).Distinct().ToList();
                foreach (string s in strList)
                {
                    GradeList.Add(new Fenrotia.学生评价.GradeInfo() { GradeName = s });
                }

                dgv_Grade.DataSource = null;
                dgv_Grade.AutoGenerateColumns = false;
                dgv_Grade.DataSource = GradeList;
            }
            catch(Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }
        #region 全选事件
        private void dgv_Grade_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void dgv_Class_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void dgv_Student_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }


        private void dgv_Class_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                    try
                    {
                        if (e.RowIndex == -1 && e.ColumnIndex == 0)
                        {
                            IFAllSelect_Class = !IFAllSelect_Class;
                            //2、修改界面显示的全部选中
                            for (int i = 0; i < this.dgv_Class.RowCount; i++)
                            {
                                if (IFAllSelect_Class)
                                {
                                    this.dgv_Class.Rows[i].Cells["Select1_Class"].Value = Fenrotia.Properties.Resources.复选框_选中;
                                    this.dgv_Class.Rows[i].Cells["Select4"].Value = true;
                                    dgv_Class.Columns["Select1_Class"].HeaderText = "取消全选";
                                }
                                else
                                {
                                    this.dgv_Class.Rows[i].Cells["Select1_Class"].Value = Fenrotia.Properties.Resources.复选框;
                                    this.dgv_Class.Rows[i].Cells["Select4"].Value = false;
                                    dgv_Class.Columns["Select1_Class"].HeaderText = "全部选择";
                                }
                            }
                        }
                        else
                        {
                            if (e.RowIndex >= 0)
                            {
                                string EditValue = this.dgv_Class.Rows[e.RowIndex].Cells["Select4"].EditedFormattedValue.ToString();
                                if (EditValue == "False")
                                {
                                    this.dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Value = ImageHelper.GetImage("复选框-选中", "png");
                                    this.dgv_Class.Rows[e.RowIndex].Cells["Select4"].Value = true;

                                }
                                else if (EditValue == "True")
                                {
                                    this.dgv_Class.Rows[e.RowIndex].Cells["Select1_Class"].Value = ImageHelper.GetImage("复选框", "png");
                                    this.dgv_Class.Rows[e.RowIndex].Cells["Select4"].Value = false;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowTiShi("数据刷新失败，请稍后重试", "3");
                    }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(ex.Message, "3");
                }
            }
        }


        #endregion

        private void cb_State_SelectedIndexChanged(object sender, EventArgs e)
        {
            str_State = cb_State.Text;
            if (CurrentStuList.Count > 0)
            {
                if (cb_State.Text != "全部")
                {
                    if (cb_State.Text == "已评价")
                    {
                        List<StuStateViewModel> alreadyList = CurrentStuList.Where(s => s.JudgeState == "已评价").ToList();
                        dgv_Student.DataSource = null;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = alreadyList;
                    }
                    else if (cb_State.Text == "未评价")
                    {
                        List<StuStateViewModel> alreadyList = CurrentStuList.Where(s => s.JudgeState == "未评价").ToList();
                        dgv_Student.DataSource = null;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = alreadyList;
                    }
                    else if (cb_State.Text == "未录入")
                    {
                        List<StuStateViewModel> alreadyList = CurrentStuList.Where(s => s.JudgeState == "未录入").ToList();
                        dgv_Student.DataSource = null;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = alreadyList;
                    }
                }
                else
                {
                    List<StuStateViewModel> alreadyList = CurrentStuList;
                    dgv_Student.DataSource = null;
                    dgv_Student.AutoGenerateColumns = false;
                    dgv_Student.DataSource = alreadyList;
                }
            }
        }

        private void dgv_Grade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                string graderesult = string.Empty;

                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect_Grade = !IFAllSelect_Grade;
                    //2、修改界面显示的全部选中
                    for (int i = 0; i < this.dgv_Grade.RowCount; i++)
                    {
                        if (IFAllSelect_Grade)
                        {
                            this.dgv_Grade.Rows[i].Cells["Select1_Grade"].Value = Fenrotia.Properties.Resources.复选框_选中;
                            this.dgv_Grade.Rows[i].Cells["Select2"].Value = true;
                            this.dgv_Grade.Columns["Select1_Grade"].HeaderText = "取消全选";
                        }
                        else
                        {
                            this.dgv_Grade.Rows[i].Cells["Select1_Grade"].Value = Fenrotia.Properties.Resources.复选框;
                            this.dgv_Grade.Rows[i].Cells["Select2"].Value = false;
                            this.dgv_Grade.Columns["Select1_Grade"].HeaderText = "全部选择";
                        }
                    }
                }
                else
                {
                    if (e.RowIndex >= 0)
                    {
                        string EditValue = this.dgv_Grade.Rows[e.RowIndex].Cells["Select2"].EditedFormattedValue.ToString();
                        if (EditValue == "False")
                        {
                            this.dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Value = ImageHelper.GetImage("复选框-选中", "png");
                            this.dgv_Grade.Rows[e.RowIndex].Cells["Select2"].Value = true;
                            graderesult = "选中";
                        }
                        else if (EditValue == "True")
                        {
                            this.dgv_Grade.Rows[e.RowIndex].Cells["Select1_Grade"].Value = ImageHelper.GetImage("复选框", "png");
                            this.dgv_Grade.Rows[e.RowIndex].Cells["Select2"].Value = false;
                            graderesult = "未选中";
                        }
                    }
                }   
            }
            catch (Exception ex)
            {
                ShowTiShi("数据刷新失败，请稍后重试", "3");
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedTab.Text == "选择班级")
            {
                //查询得知所有选中的年级
                ClassByGrade_ChaXun attr = new ClassByGrade_ChaXun();
                attr.GradeList = new List<string>();
                for (int i = 0; i < dgv_Grade.Rows.Count; i++)
                {
                    string EditValue = this.dgv_Grade.Rows[i].Cells["Select2"].EditedFormattedValue.ToString();
                    string gradeName = this.dgv_Grade.Rows[i].Cells["GradeName"].Value.ToString();
                    if (EditValue == "True")
                    {
                        attr.GradeList.Add(gradeName);
                    }
                }

                if (attr.GradeList.Count == 0)
                {
                    dgv_Class.DataSource = new List<ClassInfo>();
                    ShowTiShi("请先选择年级", "2");
                }
                else
                {
                    ClassList = new List<ClassInfo>();
                    foreach (string item in attr.GradeList)
                    {
                        string[] strArr = PermissionList.Where(s => s.Grade == item).FirstOrDefault().Class.Split('、');

                        foreach (string s in strArr)
                        {
                            ClassList.Add(new Fenrotia.学生评价.ClassInfo() { ClassName = s, GradeName = item });
                        }
                    }

                    dgv_Class.DataSource = null;
                    dgv_Class.AutoGenerateColumns = false;
                    dgv_Class.DataSource = ClassList;
                }
            }
            else if (this.tabControl2.SelectedTab.Text == "选择学生")
            {
                ProcessOperator box = new ProcessOperator();
                box.MessageInfo = "正在查询学生信息。。。。";
                box.BackgroundWork = ChaXun_DoWork;
                box.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                FileViewModel file = new AlneDor.FileViewModel();
                box.Start(this.GetSizeEvent(), (Main)this.Parent.Parent, file);
            }
        }
        /// <summary>
        /// 状态查询后台方法
        /// </summary>
        private string ChaXun_StuState()
        {
            string message = string.Empty;
            try
            {
                //1、拼接查询参数
                List<StudentAddState_ChaXun> attrList = new List<StudentAddState_ChaXun>();
                for (int i = 0; i < dgv_Class.Rows.Count; i++)
                {
                    string CourseSelect = this.dgv_Class.Rows[i].Cells["Select4"].EditedFormattedValue.ToString();
                    string g = this.dgv_Class.Rows[i].Cells["GradeName2"].Value.ToString();
                    string c = this.dgv_Class.Rows[i].Cells["ClassName2"].Value.ToString();
                    if (CourseSelect == "True")
                    {
                        StudentAddState_ChaXun attr = new StudentAddState_ChaXun();
                        attr.Grade = g.TrimEnd('级');
                        attr.Class = c.TrimEnd('班');
                        attr.ProjectID = str_ProjectID;
                        attr.SchoolID = organid;
                        attr.TermID = str_TermID;
                        attr.State = str_State;
                        attrList.Add(attr);
                    }
                }

                if (attrList.Count == 0)
                {
                    message = "ERROR:" + "XinXi" + "请先选择班级";
                }
                else
                {

                    string attrsString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StudentAddState_ChaXun>>(attrList);
                    string e_Attr = JiaJieMi.EncodeStr(attrsString);

                    string passwordString = ServicesAPI.Connect(
                           proxy => proxy.ChaXun_StuResultState(
                          e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr
                          ));

                    if (passwordString.Contains("ERROR:"))
                    {
                        if (passwordString.Contains("网络异常"))
                        {
                            message = passwordString.Substring("ERROR:".Length);
                        }
                        else
                        {
                            message = "ERROR:" + "查询学生信息失败，请切换别的功能后重试";
                        }
                    }
                    else
                    {
                        return passwordString;
                    }
                }
                return message;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    message = "ERROR:" + "连接超时，请切换页面后重试";
                }
                else
                {
                    message = "ERROR:" + "刷新学生状态失败，请重新点击年级、班级后查看学生";
                }
                return message;
            }

        }

        /// <summary>
        /// 刷新datagridview界面操作
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshDgc(string backmessage)
        {
            try
            {
                List<StuStateViewModel> attrRSList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(backmessage);
                CurrentStuList = attrRSList;
                if (str_State != "全部")
                {
                    attrRSList = attrRSList.Where(s => s.JudgeState == str_State).ToList();
                }
                dgv_Student.DataSource = null;
                dgv_Student.AutoGenerateColumns = false;
                dgv_Student.DataSource = attrRSList;
            }
            catch (Exception)
            {
                ShowTiShi("查询学生信息失败", "3");
            }
        }

        public event FormReturnDelegate FormReturnEvent;
        public delegate void FormReturnDelegate(string backMessage);
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                string resultString = string.Empty;
                resultString = ChaXun_StuState();
                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        FormReturnEvent = null;
                        FormReturnEvent += ((Main)item).ReturnResultEvent;
                        FormReturnEvent(resultString);
                        break;
                    }
                }
               

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "查询学生信息失败,请稍后重试";
                    ShowTiShi(content, "3");
                }
            }
        }

        //查询完成后，执行操作内容
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            if (e.ResultInfo.Contains("ERROR:XinXi"))
                            {
                                string backmessageinfo = e.ResultInfo.Substring("ERROR:XinXi".Length);

                                string strs = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StuStateViewModel>>(new List<StuStateViewModel>());
                                RefreshDgc(strs);
                                ShowTiShi(backmessageinfo, "2");
                            }
                            else
                            {
                                string backmessageinfo = e.ResultInfo.Substring("ERROR:".Length);

                                string strs = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StuStateViewModel>>(new List<StuStateViewModel>());
                                RefreshDgc(strs);
                                ShowTiShi(backmessageinfo, "2");
                            }
                        }
                        else
                        {
                            RefreshDgc(e.ResultInfo);
                        }
                    }
                }
                else
                {
                    string content = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(content, "3");
                }
            }
            catch (Exception ex)
            {
                string teacher = "查询学生信息失败,请稍后重试";
                ShowTiShi(teacher, "3");
            }
        }

        bool IFAllSelect_Grade = false;
        bool IFAllSelect_Student = false;
        bool IFAllSelect_Class = false;

        private void dgv_Student_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                string graderesult = string.Empty;

                if (e.RowIndex == -1 && e.ColumnIndex == 0)
                {
                    IFAllSelect_Student = !IFAllSelect_Student;
                    for (int i = 0; i < this.dgv_Student.RowCount; i++)
                    {
                        if (IFAllSelect_Student)
                        {
                            this.dgv_Student.Rows[i].Cells["Select1_Student"].Value = Fenrotia.Properties.Resources.复选框_选中;
                            this.dgv_Student.Rows[i].Cells["Select1"].Value = true;
                            dgv_Student.Columns["Select1_Student"].HeaderText = "取消全选";
                        }
                        else
                        {
                            this.dgv_Student.Rows[i].Cells["Select1_Student"].Value = Fenrotia.Properties.Resources.复选框;
                            this.dgv_Student.Rows[i].Cells["Select1"].Value = false;
                            dgv_Student.Columns["Select1_Student"].HeaderText = "全部选择";
                        }
                    }
                }
                else
                {
                    if (e.RowIndex >= 0)
                    {
                        string EditValue = this.dgv_Student.Rows[e.RowIndex].Cells["Select1"].EditedFormattedValue.ToString();
                        if (EditValue == "False")
                        {
                            this.dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Value = ImageHelper.GetImage("复选框-选中", "png");
                            this.dgv_Student.Rows[e.RowIndex].Cells["Select1"].Value = true;

                        }
                        else if (EditValue == "True")
                        {
                            this.dgv_Student.Rows[e.RowIndex].Cells["Select1_Student"].Value = ImageHelper.GetImage("复选框", "png");
                            this.dgv_Student.Rows[e.RowIndex].Cells["Select1"].Value = false;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowTiShi("数据刷新失败，请稍后重试", "3");
            }

        }

        private void btn_LuRu_Click(object sender, EventArgs e)
        {
            try
            {
                List<StudentAddState_ChaXun> attrList = new List<StudentAddState_ChaXun>();
                for (int i = 0; i < dgv_Student.Rows.Count; i++)
                {
                    string CourseSelect = this.dgv_Student.Rows[i].Cells["Select1"].EditedFormattedValue.ToString();
                    if (CourseSelect == "True")
                    {
                        string stuUserLogin = this.dgv_Student.Rows[i].Cells["StuUserLogin"].Value.ToString();
                        string stuName = this.dgv_Student.Rows[i].Cells["StuName"].Value.ToString();
                        string grade = this.dgv_Student.Rows[i].Cells["Grade"].Value.ToString();
                        string clsName = this.dgv_Student.Rows[i].Cells["Class"].Value.ToString();
                        string stuNo = this.dgv_Student.Rows[i].Cells["StuNo"].Value.ToString();
                        string projectID = this.dgv_Student.Rows[i].Cells["ProjectID"].Value.ToString();
                        string judger = this.dgv_Student.Rows[i].Cells["Judger"].Value == null ? "" : this.dgv_Student.Rows[i].Cells["Judger"].Value.ToString();
                        string phaseID = this.dgv_Student.Rows[i].Cells["PhaseID"].Value == null ? "" : this.dgv_Student.Rows[i].Cells["PhaseID"].Value.ToString();
                        string recordID = this.dgv_Student.Rows[i].Cells["RecordID"].Value == null ? "" : this.dgv_Student.Rows[i].Cells["RecordID"].Value.ToString();
                        string judgeState = this.dgv_Student.Rows[i].Cells["JudgeState"].Value == null ? "" : this.dgv_Student.Rows[i].Cells["JudgeState"].Value.ToString();
                        StudentAddState_ChaXun attr = new StudentAddState_ChaXun();
                        attr.stuUserLogin = stuUserLogin;
                        attr.StuName = stuName;
                        attr.Grade = grade;
                        attr.Class = clsName;
                        attr.StuNo = stuNo;
                        attr.ProjectID = cb_Project.SelectedValue.ToString();
                        attr.ProjectName = cb_Project.Text.ToString();
                        attr.TermID = lab_TermID.Text;
                        attr.Judger = judger;
                        attr.PhaseID = phaseID;
                        attr.RecordID = recordID;
                        attr.JudgeState = judgeState;
                        attrList.Add(attr);
                    }
                }

                if (attrList.Count == 0)
                {
                    ShowTiShi("请选择学生", "2");
                }
                else
                {

                    string str = MessageHelper.EvaluationShow("批量评价", GetLocationEvent(), GetSizeEvent(), "SameEvaluation", this);

                   

                    if (str.IsNullOrEmpty())
                    {
                        ShowTiShi("获取评价结果失败，请重新评价", "3");
                        return;
                    }

                    if (str == "Cancel")
                    {
                        return;
                    }
                    else if (str == "无星")
                    {
                        ShowTiShi("您未设置评价结果，将不进行任何评价", "2");
                        return;
                    }

                    string EResult = string.Empty;
                    if (str == "一星")
                    {
                        EResult = "Code17";
                    }
                    else if (str == "二星")
                    {
                        EResult = "Code18";
                    }
                    else if (str == "三星")
                    {
                        EResult = "Code19";
                    }


                    int notAddStuCount = attrList.Where(s => s.JudgeState == "未录入").Count();
                    if (notAddStuCount == attrList.Count)
                    {
                        ShowTiShi("您选择的学生都是未录入项目信息的无法进行评价，请重新选择", "3");
                        return;
                    }

                    string resutlMessage = String.Empty;
                    string attrsString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(attrList);
                    string e_strList = AlneDor.Helper.JiaJieMi.EncodeStr(attrsString);
                    string e_Result = AlneDor.Helper.JiaJieMi.EncodeStr(EResult);

                    resutlMessage = ServicesAPI.Connect(
                        proxy => proxy.XinJian_SameResult(
                            e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList, e_Result
                            ));

                    if (resutlMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(resutlMessage.Substring("ERROR:".Length), "3");
                        return;
                    }

                    List<ReturnStuInfoViewModel> failAttrList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(resutlMessage);
                    if (failAttrList.Count == 0)
                    {
                        ShowTiShi("评价成功，共选择" + attrList.Count + "个学生，成功评价" + attrList.Count + "个", "1");

                        //重新获取学生列表
                        ProcessOperator box2 = new ProcessOperator();
                        box2.MessageInfo = "正在更新学生信息。。。。";
                        box2.BackgroundWork = ChaXun_DoWork;
                        box2.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                        FileViewModel file2 = new AlneDor.FileViewModel();
                        //1、刷新学生表
                        box2.Start(GetSizeEvent(), (Main)this.Parent.Parent, file2);
                    }
                    else
                    {
                        int successCount = attrList.Count - failAttrList.Count;
                        string title = "共选择" + attrList.Count + "个学生,其中未录入的有" + notAddStuCount + "个，成功评价了" + successCount + "个，失败"+(failAttrList.Count - notAddStuCount)+"个";
                        string failListStr = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(failAttrList);
                        DialogResult result = MessageHelper.AddShow("批量评价|" + title, this.GetLocationEvent(), this.GetSizeEvent(), this, "SameRecordErrorInfo", failListStr);

                        //重新获取学生列表
                        ProcessOperator box2 = new ProcessOperator();
                        box2.MessageInfo = "正在更新学生信息。。。。";
                        box2.BackgroundWork = ChaXun_DoWork;
                        box2.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                        FileViewModel file2 = new AlneDor.FileViewModel();
                        //1、刷新学生表
                        box2.Start(GetSizeEvent(), (Main)this.Parent.Parent, file2);

                    }
                }
                
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("批量评价失败，" + ex.Message, "3");
                }
            }
        }

        private void RefreshStudentState()
        {
            try
            {
                //1、拼接查询参数
                List<StudentAddState_ChaXun> attrList = new List<StudentAddState_ChaXun>();
                for (int i = 0; i < dgv_Class.Rows.Count; i++)
                {
                    string CourseSelect = this.dgv_Class.Rows[i].Cells["Select4"].EditedFormattedValue.ToString();
                    string g = this.dgv_Class.Rows[i].Cells["GradeName2"].Value.ToString();
                    string c = this.dgv_Class.Rows[i].Cells["ClassName2"].Value.ToString();
                    if (CourseSelect == "True")
                    {
                        StudentAddState_ChaXun attr = new StudentAddState_ChaXun();
                        attr.Grade = g.TrimEnd('级');
                        attr.Class = c.TrimEnd('班');
                        attr.ProjectID = cb_Project.SelectedValue.ToString();
                        attr.SchoolID = organid;
                        attr.TermID = lab_TermID.Text;
                        attr.State = cb_State.Text;
                        attrList.Add(attr);
                    }
                }

                if (attrList.Count == 0)
                {
                    dgv_Student.DataSource = new List<StuStateViewModel>();
                    ShowTiShi("请先选择班级", "2");
                }
                else
                {

                    string attrsString = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize<List<StudentAddState_ChaXun>>(attrList);
                    string e_Attr = JiaJieMi.EncodeStr(attrsString);

                    string passwordString = ServicesAPI.Connect(
                        proxy => proxy.ChaXun_StuResultState(
                       e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Attr
                       ));

                    if (passwordString.Contains("ERROR:"))
                    {
                        if (passwordString.Contains("网络异常"))
                        {
                            ShowTiShi(passwordString.Substring("ERROR:".Length), "3");
                        }
                        else
                        {
                            ShowTiShi("刷新学生状态失败，请重新点击年级、班级后查看学生", "3");
                        }
                    }
                    else
                    {
                        List<StuStateViewModel> attrRSList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<StuStateViewModel>>(passwordString);
                        CurrentStuList = attrRSList;
                        if (cb_State.Text != "全部")
                        {
                            attrRSList = attrRSList.Where(s => s.JudgeState == cb_State.Text).ToList();
                        }
                        dgv_Student.DataSource = null;
                        dgv_Student.AutoGenerateColumns = false;
                        dgv_Student.DataSource = attrRSList;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("刷新学生状态失败，请重新点击年级、班级后查看学生", "3");
                }
            }
        }

        public void ChangeText()
        {
            panel1.Visible = true;
        }

        private Point GetLocation()
        {
            Point location = new Point(0, 0);
            location = PointToScreen(location);
            return location;
        }
        private Size GetSize()
        {
            return this.Parent.Size;
        }
        private void btn_PingJia_MouseEnter(object sender, EventArgs e)
        {
            btn_PingJia.BackgroundImage = ImageHelper.GetImage("评价-悬停点击", "png");
        }

        private void btn_PingJia_MouseLeave(object sender, EventArgs e)
        {
            btn_PingJia.BackgroundImage = ImageHelper.GetImage("评价-原", "png");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SameEvaluationByTeacher));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_State = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_TermID = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgv_Grade = new standardDGV();
            this.Select1_Grade = new System.Windows.Forms.DataGridViewImageColumn();
            this.GradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgv_Class = new standardDGV();
            this.Select1_Class = new System.Windows.Forms.DataGridViewImageColumn();
            this.GradeName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgv_Student = new standardDGV();
            this.Select1_Student = new System.Windows.Forms.DataGridViewImageColumn();
            this.StuName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuUserLogin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchoolID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JudgeState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddRecordUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Judger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhaseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StuNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_PingJia = new System.Windows.Forms.PictureBox();
            this.cb_Project = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Grade)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Class)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Student)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_PingJia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1100, 719);
            this.panel1.TabIndex = 25;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.cb_State);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.lab_TermID);
            this.panel6.Controls.Add(this.tabControl2);
            this.panel6.Controls.Add(this.btn_PingJia);
            this.panel6.Controls.Add(this.cb_Project);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Location = new System.Drawing.Point(5, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1090, 719);
            this.panel6.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.label2.Location = new System.Drawing.Point(509, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 14);
            this.label2.TabIndex = 306;
            this.label2.Text = "当前评价学年学期：";
            // 
            // cb_State
            // 
            this.cb_State.DisplayMember = "ProjectName";
            this.cb_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_State.DropDownWidth = 126;
            this.cb_State.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_State.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_State.FormattingEnabled = true;
            this.cb_State.Items.AddRange(new object[] {
            "全部",
            "已评价",
            "未评价",
            "未录入"});
            this.cb_State.Location = new System.Drawing.Point(323, 63);
            this.cb_State.Name = "cb_State";
            this.cb_State.Size = new System.Drawing.Size(126, 22);
            this.cb_State.TabIndex = 300;
            this.cb_State.ValueMember = "ProjectID";
            this.cb_State.SelectedIndexChanged += new System.EventHandler(this.cb_State_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(257, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 299;
            this.label1.Text = "评价状态";
            // 
            // lab_TermID
            // 
            this.lab_TermID.AutoSize = true;
            this.lab_TermID.Font = new System.Drawing.Font("黑体", 10.5F);
            this.lab_TermID.ForeColor = System.Drawing.Color.FromArgb(1, 107, 255);
            this.lab_TermID.Location = new System.Drawing.Point(641, 69);
            this.lab_TermID.Name = "lab_TermID";
            this.lab_TermID.Size = new System.Drawing.Size(147, 14);
            this.lab_TermID.TabIndex = 304;
            this.lab_TermID.Text = "2020-2021学年 上学期";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Font = new System.Drawing.Font("黑体", 12F);
            this.tabControl2.ItemSize = new System.Drawing.Size(300, 30);
            this.tabControl2.Location = new System.Drawing.Point(18, 106);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1054, 555);
            this.tabControl2.TabIndex = 305;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.dgv_Grade);
            this.tabPage4.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage4.Location = new System.Drawing.Point(4, 34);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1046, 517);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "选择年级";
            // 
            // dgv_Grade
            // 
            this.dgv_Grade.AllowUserToAddRows = false;
            this.dgv_Grade.AllowUserToDeleteRows = false;
            this.dgv_Grade.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Grade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Grade.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Grade.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Grade.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Grade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Grade.ColumnHeadersHeight = 30;
            this.dgv_Grade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Grade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Grade,
            this.GradeName,
            this.Select2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Grade.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Grade.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Grade.EnableHeadersVisualStyles = false;
            this.dgv_Grade.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.Location = new System.Drawing.Point(0, 0);
            this.dgv_Grade.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Grade.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Grade.MergeColumnNames")));
            this.dgv_Grade.MultiSelect = false;
            this.dgv_Grade.Name = "dgv_Grade";
            this.dgv_Grade.ReadOnly = true;
            this.dgv_Grade.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Grade.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Grade.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Grade.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Grade.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Grade.RowTemplate.Height = 30;
            this.dgv_Grade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Grade.ShowEditingIcon = false;
            this.dgv_Grade.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Grade.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Grade.TabIndex = 298;
            this.dgv_Grade.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Grade_CellClick);
            this.dgv_Grade.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Grade_RowPostPaint);
            // 
            // Select1_Grade
            // 
            this.Select1_Grade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Grade.Frozen = true;
            this.Select1_Grade.HeaderText = "全部选择";
            this.Select1_Grade.Image = Fenrotia.Properties.Resources.复选框;
            this.Select1_Grade.MinimumWidth = 40;
            this.Select1_Grade.Name = "Select1_Grade";
            this.Select1_Grade.ReadOnly = true;
            this.Select1_Grade.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Grade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Grade.Width = 80;
            // 
            // GradeName
            // 
            this.GradeName.DataPropertyName = "GradeName";
            this.GradeName.FillWeight = 40F;
            this.GradeName.HeaderText = "年级";
            this.GradeName.Name = "GradeName";
            this.GradeName.ReadOnly = true;
            // 
            // Select2
            // 
            this.Select2.HeaderText = "Select";
            this.Select2.Name = "Select2";
            this.Select2.ReadOnly = true;
            this.Select2.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgv_Class);
            this.tabPage5.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage5.Location = new System.Drawing.Point(4, 34);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1046, 517);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "选择班级";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dgv_Class
            // 
            this.dgv_Class.AllowUserToAddRows = false;
            this.dgv_Class.AllowUserToDeleteRows = false;
            this.dgv_Class.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_Class.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Class.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Class.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Class.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Class.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_Class.ColumnHeadersHeight = 30;
            this.dgv_Class.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Class.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Class,
            this.GradeName2,
            this.ClassName2,
            this.Select4});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Class.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_Class.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Class.EnableHeadersVisualStyles = false;
            this.dgv_Class.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.Location = new System.Drawing.Point(0, 0);
            this.dgv_Class.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Class.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Class.MergeColumnNames")));
            this.dgv_Class.MultiSelect = false;
            this.dgv_Class.Name = "dgv_Class";
            this.dgv_Class.ReadOnly = true;
            this.dgv_Class.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Class.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_Class.RowHeadersVisible = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_Class.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Class.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Class.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Class.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Class.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Class.RowTemplate.Height = 30;
            this.dgv_Class.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Class.ShowEditingIcon = false;
            this.dgv_Class.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Class.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Class.TabIndex = 299;
            this.dgv_Class.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Class_CellClick);
            this.dgv_Class.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Class_RowPostPaint);
            // 
            // Select1_Class
            // 
            this.Select1_Class.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Class.Frozen = true;
            this.Select1_Class.HeaderText = "全部选择";
            this.Select1_Class.Image = Fenrotia.Properties.Resources.复选框;
            this.Select1_Class.MinimumWidth = 40;
            this.Select1_Class.Name = "Select1_Class";
            this.Select1_Class.ReadOnly = true;
            this.Select1_Class.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Class.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Class.Width = 80;
            // 
            // GradeName2
            // 
            this.GradeName2.DataPropertyName = "GradeName";
            this.GradeName2.HeaderText = "年级";
            this.GradeName2.Name = "GradeName2";
            this.GradeName2.ReadOnly = true;
            // 
            // ClassName2
            // 
            this.ClassName2.DataPropertyName = "ClassName";
            this.ClassName2.HeaderText = "班级";
            this.ClassName2.Name = "ClassName2";
            this.ClassName2.ReadOnly = true;
            // 
            // Select4
            // 
            this.Select4.HeaderText = "Select";
            this.Select4.Name = "Select4";
            this.Select4.ReadOnly = true;
            this.Select4.Visible = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgv_Student);
            this.tabPage6.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage6.Location = new System.Drawing.Point(4, 34);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1046, 517);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "选择学生";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgv_Student
            // 
            this.dgv_Student.AllowUserToAddRows = false;
            this.dgv_Student.AllowUserToDeleteRows = false;
            this.dgv_Student.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgv_Student.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Student.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Student.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Student.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(134, 182, 249);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Student.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgv_Student.ColumnHeadersHeight = 30;
            this.dgv_Student.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Student.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Select1_Student,
            this.StuName,
            this.StuUserLogin,
            this.SchoolID,
            this.ProjectID,
            this.Grade,
            this.Class,
            this.JudgeState,
            this.AddRecordUser,
            this.Judger,
            this.RecordID,
            this.PhaseID,
            this.StuNo,
            this.Select1});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Student.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_Student.DoubleRowColor = System.Drawing.Color.White;
            this.dgv_Student.EnableHeadersVisualStyles = false;
            this.dgv_Student.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.Location = new System.Drawing.Point(0, 0);
            this.dgv_Student.MergeColumnHeaderBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.dgv_Student.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_Student.MergeColumnNames")));
            this.dgv_Student.MultiSelect = false;
            this.dgv_Student.Name = "dgv_Student";
            this.dgv_Student.ReadOnly = true;
            this.dgv_Student.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(252, 232, 221);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Student.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_Student.RowHeadersVisible = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgv_Student.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgv_Student.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_Student.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 11F);
            this.dgv_Student.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(213, 227, 247);
            this.dgv_Student.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.dgv_Student.RowTemplate.Height = 30;
            this.dgv_Student.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Student.ShowEditingIcon = false;
            this.dgv_Student.SingleRowColor = System.Drawing.Color.White;
            this.dgv_Student.Size = new System.Drawing.Size(1046, 517);
            this.dgv_Student.TabIndex = 298;
            this.dgv_Student.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Student_CellClick);
            this.dgv_Student.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Student_RowPostPaint);
            // 
            // Select1_Student
            // 
            this.Select1_Student.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Select1_Student.Frozen = true;
            this.Select1_Student.HeaderText = "全部选择";
            this.Select1_Student.Image = Fenrotia.Properties.Resources.复选框;
            this.Select1_Student.MinimumWidth = 40;
            this.Select1_Student.Name = "Select1_Student";
            this.Select1_Student.ReadOnly = true;
            this.Select1_Student.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select1_Student.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Select1_Student.Width = 80;
            // 
            // StuName
            // 
            this.StuName.DataPropertyName = "StuName";
            this.StuName.FillWeight = 40F;
            this.StuName.HeaderText = "姓名";
            this.StuName.Name = "StuName";
            this.StuName.ReadOnly = true;
            // 
            // StuUserLogin
            // 
            this.StuUserLogin.DataPropertyName = "StuUserLogin";
            this.StuUserLogin.HeaderText = "登录名";
            this.StuUserLogin.Name = "StuUserLogin";
            this.StuUserLogin.ReadOnly = true;
            // 
            // SchoolID
            // 
            this.SchoolID.DataPropertyName = "SchoolID";
            this.SchoolID.HeaderText = "SchoolID";
            this.SchoolID.Name = "SchoolID";
            this.SchoolID.ReadOnly = true;
            this.SchoolID.Visible = false;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.HeaderText = "ProjectID";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // Grade
            // 
            this.Grade.DataPropertyName = "Grade";
            this.Grade.HeaderText = "年级";
            this.Grade.Name = "Grade";
            this.Grade.ReadOnly = true;
            // 
            // Class
            // 
            this.Class.DataPropertyName = "Class";
            this.Class.HeaderText = "班级";
            this.Class.Name = "Class";
            this.Class.ReadOnly = true;
            // 
            // JudgeState
            // 
            this.JudgeState.DataPropertyName = "JudgeState";
            this.JudgeState.HeaderText = "评价状态";
            this.JudgeState.Name = "JudgeState";
            this.JudgeState.ReadOnly = true;
            // 
            // AddRecordUser
            // 
            this.AddRecordUser.DataPropertyName = "AddRecordUser";
            this.AddRecordUser.HeaderText = "AddRecordUser";
            this.AddRecordUser.Name = "AddRecordUser";
            this.AddRecordUser.ReadOnly = true;
            this.AddRecordUser.Visible = false;
            // 
            // Judger
            // 
            this.Judger.DataPropertyName = "Judger";
            this.Judger.HeaderText = "Judger";
            this.Judger.Name = "Judger";
            this.Judger.ReadOnly = true;
            this.Judger.Visible = false;
            // 
            // RecordID
            // 
            this.RecordID.DataPropertyName = "RecordID";
            this.RecordID.HeaderText = "RecordID";
            this.RecordID.Name = "RecordID";
            this.RecordID.ReadOnly = true;
            this.RecordID.Visible = false;
            // 
            // PhaseID
            // 
            this.PhaseID.DataPropertyName = "PhaseID";
            this.PhaseID.HeaderText = "PhaseID";
            this.PhaseID.Name = "PhaseID";
            this.PhaseID.ReadOnly = true;
            this.PhaseID.Visible = false;
            // 
            // StuNo
            // 
            this.StuNo.DataPropertyName = "StuNo";
            this.StuNo.HeaderText = "StuNo";
            this.StuNo.Name = "StuNo";
            this.StuNo.ReadOnly = true;
            this.StuNo.Visible = false;
            // 
            // Select1
            // 
            this.Select1.HeaderText = "Select";
            this.Select1.Name = "Select1";
            this.Select1.ReadOnly = true;
            this.Select1.Visible = false;
            // 
            // btn_PingJia
            // 
            this.btn_PingJia.Location = new System.Drawing.Point(512, 667);
            this.btn_PingJia.Name = "btn_PingJia";
            this.btn_PingJia.Size = new System.Drawing.Size(70, 36);
            this.btn_PingJia.TabIndex = 300;
            this.btn_PingJia.TabStop = false;
            this.btn_PingJia.Click += new System.EventHandler(this.btn_LuRu_Click);
            this.btn_PingJia.MouseEnter += new System.EventHandler(this.btn_PingJia_MouseEnter);
            this.btn_PingJia.MouseLeave += new System.EventHandler(this.btn_PingJia_MouseLeave);
            // 
            // cb_Project
            // 
            this.cb_Project.DisplayMember = "ProjectName";
            this.cb_Project.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Project.DropDownWidth = 126;
            this.cb_Project.Font = new System.Drawing.Font("黑体", 10.5F);
            this.cb_Project.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_Project.FormattingEnabled = true;
            this.cb_Project.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cb_Project.Location = new System.Drawing.Point(84, 63);
            this.cb_Project.Name = "cb_Project";
            this.cb_Project.Size = new System.Drawing.Size(126, 22);
            this.cb_Project.TabIndex = 78;
            this.cb_Project.ValueMember = "ProjectID";
            this.cb_Project.SelectedIndexChanged += new System.EventHandler(this.cb_Project_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("黑体", 10.5F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(18, 69);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 77;
            this.label19.Text = "项目类型";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(28, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 16);
            this.label20.TabIndex = 24;
            this.label20.Text = "批量评价";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 23;
            this.pictureBox4.TabStop = false;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "全部选择";
            this.dataGridViewImageColumn1.Image = Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn1.MinimumWidth = 40;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "全部选择";
            this.dataGridViewImageColumn2.Image = Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn2.MinimumWidth = 40;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 40;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn3.Frozen = true;
            this.dataGridViewImageColumn3.HeaderText = "全部选择";
            this.dataGridViewImageColumn3.Image = Fenrotia.Properties.Resources.复选框;
            this.dataGridViewImageColumn3.MinimumWidth = 40;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn3.Width = 40;
            // 
            // SameEvaluationByTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SameEvaluationByTeacher";
            this.Text = "批量评价";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TeacherPermissionAsignNew_FormClosed);
            this.Load += new System.EventHandler(this.ThirdPartyPermissionAsign_Load);
            this.Shown += new System.EventHandler(this.AddReocrdSameByTeacher_Shown);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Grade)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Class)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Student)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_PingJia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
