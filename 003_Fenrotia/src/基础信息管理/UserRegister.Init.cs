/*
 * Prepares the registration form when it loads. It sets button and checkbox images, with painted
 * fallbacks when an image is missing. It fills each drop-down it builds with a leading "请选择" item.
 * It then opens on the role-selection page. Role, province and city choices are fixed in code.
 * School, course, phase and county items come from one ServicesAPI.Connect call, and the JSON list
 * it returns is split by each item's Type. The linked change handlers stay detached while binding
 * runs, and AjustUI resets the agreement, code and teaching-info flags whenever the information
 * page is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia.基础信息管理
{
    public partial class UserRegister : Form
    {
        #region 参数列表

        //全局参数（注册时尚未登录，取客户端本地保存的值，缺失时为空）
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        /// <summary>
        /// Field initializers run before the constructor body, so these values are read from
        /// Global.Items once, when the form object is created; later changes to Global.Items are
        /// not seen here.
        /// </summary>
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        //注册信息
        RegisterAttributes register = new RegisterAttributes();

        //下拉单数据：课程、学校（按区县筛选）
        List<Register_ChaXunViewModel> courselist = new List<Register_ChaXunViewModel>();
        /// <summary>
        /// These hold the raw 学校 and 课程 items from the server, without the "请选择" head item that
        /// GetList adds, and stay empty if the server call fails.
        /// </summary>
        List<Register_ChaXunViewModel> schoollist = new List<Register_ChaXunViewModel>();

        //教师教课信息
        List<teacher> addList = new List<teacher>();

        //班级代码表（学生、教师）
        List<classes> ClassList = new List<classes>();
        List<classes> TeacherClassList = new List<classes>();

        /// <summary>
        /// IFChecked is also read by the fallback painting in ShowCheckIfNoImage, so it decides
        /// what is drawn when the 复选框 image is missing.
        /// </summary>
        bool IFChecked = false;     //是否勾选用户协议
        bool IFGetCode = false;     //是否获取验证码
        bool IFVisible = false;     //教课信息面板是否展开

        #endregion

        #region 页面初始化

        public UserRegister()
        {
            InitializeComponent();
        }

        private void UserRegister_Load(object sender, EventArgs e)
        {
            // InitImage attaches the fallback Paint handlers before the first page is shown, so
            // they are in place for the first paint.
            InitImage();
            //教课信息表格只显示设计好的列
            dgv_attribute1.AutoGenerateColumns = false;
            // InitialCombo makes the only server call of this load; on failure it shows a message
            // and the form still opens with placeholder-only drop-downs.
            InitialCombo();
            AjustUI("选择角色");
        }

        /// <summary>
        /// 初始化UI为扁平化
        /// </summary>
        private void InitImage()
        {
            // The null checks below treat a null result from ImageHelper.GetImage as a missing
            // image.
            btn_true.BackgroundImage = ImageHelper.GetImage("注册-原", "png");
            btn_false.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-原", "png");
            btn_login.BackgroundImage = ImageHelper.GetImage("立即登录-原", "png");
            btn_AddTeacherInfo_Teacher.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
            del.Image = ImageHelper.GetImage("注册-删除-原", "png");

            //按钮图片齐全时不再显示文字
            if (btn_Next.BackgroundImage != null)
            {
                btn_Next.Text = "";
            }
            if (btn_login.BackgroundImage != null)
            {
                btn_login.Text = "";
            }
            if (btn_AddTeacherInfo_Teacher.BackgroundImage != null)
            {
                btn_AddTeacherInfo_Teacher.Text = "";
            }

            //图片缺失时在按钮上显示文字
            ShowTextIfNoImage(btn_true, "注册");
            ShowTextIfNoImage(btn_false, "上一步");
            // The agreement checkboxes are PictureBox controls; without an image, a flat checkbox
            // is drawn from IFChecked instead.
            ShowCheckIfNoImage(cb_Student);
            ShowCheckIfNoImage(cb_Teacher);
            ShowCheckIfNoImage(cb_Parent);
            ShowCheckIfNoImage(cb_Party);
        }

        /// <summary>
        /// 连接服务器，下拉单初始化
        /// </summary>
        private void InitialCombo()
        {
            //用户角色
            List<Register_ChaXunViewModel> rolelist = new List<Register_ChaXunViewModel>();
            // AjustUI compares combo_role.Text with these Name values, so renaming a role here
            // needs the same change there.
            rolelist.Add(new Register_ChaXunViewModel { strID = "0", Name = "请选择" });
            rolelist.Add(new Register_ChaXunViewModel { strID = "r004", Name = "学生" });
            rolelist.Add(new Register_ChaXunViewModel { strID = "r003", Name = "教师" });
            rolelist.Add(new Register_ChaXunViewModel { strID = "r005", Name = "家长" });
            rolelist.Add(new Register_ChaXunViewModel { strID = "r008", Name = "第三方机构" });
            this.combo_role.DataSource = rolelist;
            // Index 0 is the "请选择" item, so no role is selected at start.
            this.combo_role.SelectedIndex = 0;

            //初始化时不联动查询年级班级，先解除联动事件
            this.cb_County_Stu.SelectedIndexChanged -= cb_County_Stu_SelectedIndexChanged;
            this.cb_County_Tea.SelectedIndexChanged -= cb_County_Tea_SelectedIndexChanged;
            this.cb_Organ_Student.SelectedIndexChanged -= cb_Organ_Student_SelectedIndexChanged;
            this.cb_Organ_Teacher.SelectedIndexChanged -= cb_Organ_Teacher_SelectedIndexChanged;
            // The finally block re-attaches all four handlers on every exit path, including the
            // early return after a server error and the catch.
            try
            {
                //学校、班级、课程先只有“请选择”
                this.cb_Organ_Student.DataSource = GetList(new List<Register_ChaXunViewModel>(), "学校");
                // Each combo gets its own list instance, because combos bound to one list object
                // in the same BindingContext share a CurrencyManager and would move together.
                this.cb_Organ_Teacher.DataSource = GetList(new List<Register_ChaXunViewModel>(), "学校");
                this.cb_Course_Teacher.DataSource = GetList(new List<Register_ChaXunViewModel>(), "课程");
                // GetClassList is called once per combo for the same reason, so grade and class
                // selections stay independent.
                this.cb_Grade_Student.DataSource = GetClassList();
                this.cb_Class_Student.DataSource = GetClassList();
                this.cb_Grade_Teacher.DataSource = GetClassList();
                this.cb_Class_Teacher.DataSource = GetClassList();

                //所属省、市
                List<Register_ChaXunViewModel> provincelist = new List<Register_ChaXunViewModel>();
                provincelist.Add(new Register_ChaXunViewModel { strID = "0", Name = "请选择" });
                provincelist.Add(new Register_ChaXunViewModel { strID = "山东省", Name = "山东省" });
                this.cb_Province_ThirdParty.DataSource = provincelist;
                List<Register_ChaXunViewModel> citylist = new List<Register_ChaXunViewModel>();
                citylist.Add(new Register_ChaXunViewModel { strID = "0", Name = "请选择" });
                citylist.Add(new Register_ChaXunViewModel { strID = "Org100001", Name = "青岛市" });
                this.cb_City_ThirdParty.DataSource = citylist;

                // One call returns every server-side choice as a JSON list; an "ERROR:" marker
                // anywhere in the string counts as failure.
                string result = ServicesAPI.Connect(t => t.Initialcombo());
                if (result.Contains("ERROR:"))
                {
                    // Only network errors show the server text; Substring drops the first six
                    // characters, so "ERROR:网络异常" shows "网络异常".
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "3");
                    }
                    // The fallback still binds the phase and county combos with just the head
                    // item, so they have a DataSource even without server data.
                    this.cb_Phase_Student.DataSource = GetList(new List<Register_ChaXunViewModel>(), "学段");
                    this.cb_Phase_Teacher.DataSource = GetList(new List<Register_ChaXunViewModel>(), "学段");
                    this.cb_County_Stu.DataSource = GetList(new List<Register_ChaXunViewModel>(), "地址");
                    this.cb_County_Tea.DataSource = GetList(new List<Register_ChaXunViewModel>(), "地址");
                    this.cb_County_ThirdParty.DataSource = GetList(new List<Register_ChaXunViewModel>(), "地址");
                    return;
                }
                List<Register_ChaXunViewModel> list = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(result);

                //学校（按区县筛选）、课程（按学校筛选）
                schoollist = list.Where(s => s.Type == "学校").ToList();
                courselist = list.Where(s => s.Type == "课程").ToList();

                //学段、区县：每个下拉单各用一份列表，互不联动
                this.cb_Phase_Student.DataSource = GetList(list, "学段");
                this.cb_Phase_Teacher.DataSource = GetList(list, "学段");
                this.cb_County_Stu.DataSource = GetList(list, "地址");
                this.cb_County_Tea.DataSource = GetList(list, "地址");
                this.cb_County_ThirdParty.DataSource = GetList(list, "地址");
            }
            catch (Exception)
            {
                // An exception from the call, the parse or a binding only shows the message;
                // combos not yet bound at that point keep what they had.
                ShowTiShi("下拉单初始化失败", "3");
            }
            finally
            {
                this.cb_County_Stu.SelectedIndexChanged += cb_County_Stu_SelectedIndexChanged;
                this.cb_County_Tea.SelectedIndexChanged += cb_County_Tea_SelectedIndexChanged;
                this.cb_Organ_Student.SelectedIndexChanged += cb_Organ_Student_SelectedIndexChanged;
                this.cb_Organ_Teacher.SelectedIndexChanged += cb_Organ_Teacher_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 取某一类下拉单数据，首项为“请选择”（学段以nID为值，其余以strID为值）
        /// </summary>
        private List<Register_ChaXunViewModel> GetList(List<Register_ChaXunViewModel> list, string Type)
        {
            // Filtering keeps the server order, and the head item is inserted at index 0
            // afterwards; three items of type 学段 give a four-item list starting with 请选择.
            List<Register_ChaXunViewModel> Resultlist = list.Where(s => s.Type == Type).ToList();
            Register_ChaXunViewModel first = new Register_ChaXunViewModel();
            if (Type == "学段")
            {
                first.nID = "0";
            }
            else
            {
                first.strID = "0";
            }
            first.Name = "请选择";
            Resultlist.Insert(0, first);
            return Resultlist;
        }

        /// <summary>
        /// 年级、班级下拉单的“请选择”列表
        /// </summary>
        private List<classes> GetClassList()
        {
            // OrganID "0" marks the placeholder; GradeName and ClassName are both "请选择", so either
            // displayed field shows the same text.
            List<classes> list = new List<classes>();
            list.Add(new classes() { OrganID = "0", GradeName = "请选择", ClassName = "请选择" });
            return list;
        }

        #endregion

        #region 页面切换

        /// <summary>
        /// 状态切换显示页面：选择角色、填写信息、注册完成
        /// </summary>
        private void AjustUI(string Func)
        {
            // Any Func other than these three strings changes nothing.
            switch (Func)
            {
                case "选择角色":
                    pnl_Role.Visible = true;
                    pnl_Student.Visible = false;
                    pnl_Teacher.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_Bottom.Visible = false;
                    pnl_Finish.Visible = false;
                    break;
                case "填写信息":
                    pnl_Role.Visible = false;
                    // If combo_role still shows "请选择", no role panel becomes visible while
                    // pnl_Bottom does.
                    pnl_Student.Visible = combo_role.Text == "学生";
                    pnl_Teacher.Visible = combo_role.Text == "教师";
                    pnl_Parent.Visible = combo_role.Text == "家长";
                    pnl_party.Visible = combo_role.Text == "第三方机构";

                    //只显示当前角色的协议复选框，重新选择角色后需重新勾选
                    cb_Student.Visible = combo_role.Text == "学生";
                    cb_Teacher.Visible = combo_role.Text == "教师";
                    cb_Parent.Visible = combo_role.Text == "家长";
                    cb_Party.Visible = combo_role.Text == "第三方机构";
                    // Every checkbox goes back to the unchecked 复选框 image in step with IFChecked =
                    // false, so image and flag agree after a role change.
                    cb_Student.BackgroundImage = ImageHelper.GetImage("复选框", "png");
                    cb_Teacher.BackgroundImage = ImageHelper.GetImage("复选框", "png");
                    cb_Parent.BackgroundImage = ImageHelper.GetImage("复选框", "png");
                    cb_Party.BackgroundImage = ImageHelper.GetImage("复选框", "png");
                    IFChecked = false;

                    //教课信息面板收起
                    pnl_TeacherInfo1.Visible = false;
                    pnl_TeacherInfo2.Visible = false;
                    IFVisible = false;

                    //更换角色后需重新获取验证码
                    IFGetCode = false;
                    txt_Code.Text = "";

                    pnl_Bottom.Visible = true;
                    pnl_Finish.Visible = false;
                    break;
                case "注册完成":
                    pnl_Role.Visible = false;
                    pnl_Student.Visible = false;
                    pnl_Teacher.Visible = false;
                    pnl_Parent.Visible = false;
                    pnl_party.Visible = false;
                    pnl_Bottom.Visible = false;
                    pnl_Finish.Visible = true;
                    break;
            }
        }

        #endregion

        #region 图片缺失时的显示

        /// <summary>
        /// 按钮图片缺失时在按钮上显示文字
        /// </summary>
        private void ShowTextIfNoImage(PictureBox pic, string strText)
        {
            // The handler checks the image on every paint, so setting a BackgroundImage later
            // stops the drawn text and border without detaching anything.
            pic.Paint += (s, e) =>
            {
                if (pic.BackgroundImage == null)
                {
                    ControlPaint.DrawBorder(e.Graphics, pic.ClientRectangle, Color.FromArgb(1, 107, 255), ButtonBorderStyle.Solid);
                    // Text is blue while enabled and grey when disabled, so the fallback still
                    // shows the button state.
                    TextRenderer.DrawText(e.Graphics, strText, new Font("黑体", 12F), pic.ClientRectangle,
                        pic.Enabled ? Color.FromArgb(1, 107, 255) : Color.FromArgb(160, 160, 160),
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            };
        }

        /// <summary>
        /// 复选框图片缺失时画出勾选状态
        /// </summary>
        private void ShowCheckIfNoImage(PictureBox pic)
        {
            pic.Paint += (s, e) =>
            {
                if (pic.BackgroundImage == null)
                {
                    // Flat is kept in both cases; Checked is added only while IFChecked is true.
                    ControlPaint.DrawCheckBox(e.Graphics, pic.ClientRectangle, IFChecked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                }
            };
            // Invalidate only queues a repaint, so the box is redrawn after the click has been
            // handled, with IFChecked as it then stands.
            pic.Click += (s, e) => pic.Invalidate();
        }

        #endregion
    }
}
