/*
 * Collects a new account's details, checks them, and sends them to the service as one encoded JSON
 * string. AddUser_Load first encodes the global login values, then asks the service for the role
 * and county lists. The role lookup stores the role ID used by the checks, and the county entries
 * fill the drop-down. On OK, DoAttribute rebuilds the UserAttribute_Add field from the inputs and
 * returns the first error message, or an empty string. Only then does pic_1_Click serialize that
 * field, call AddUser and close with DialogResult.OK if the reply holds no "ERROR:".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 增加用户：新增区县管理员账号。
    /// 成功时DialogResult为OK，用户管理随后切换到"区县管理员"并重新查询。
    /// </summary>
    public partial class AddUser : Form
    {
        #region 参数列表

        //页面信息
        public string Title = string.Empty;
        public string backMessage = string.Empty;

        //新增的角色名称（用户管理新增成功后切换到该角色）
        private const string ROLE_NAME = "区县管理员";

        //全局参数
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();    //用户名
        /// <summary>
        /// These global values are read once, when the form is constructed; a missing key gives an
        /// empty string instead of an exception.
        /// </summary>
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();        //密码  
        String strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();                       //MAC地址
        String strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();      //客户端版本

        //加密后的全局参数
        string e_strSign = string.Empty;
        /// <summary>
        /// Set in AddUser_Load and passed to every service call here, so they stay empty until Load
        /// has run.
        /// </summary>
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        String e_strClientVer = string.Empty;
        String e_strMac = string.Empty;

        //页面参数
        UserAttribute_Add UserAttribute_Add = new UserAttribute_Add();
        //区县管理员的角色编号，由InitialUser的角色列表得到
        string strRoleID = string.Empty;

        #endregion

        #region 页面初始化

        public AddUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitialCombo sends e_strUserLogin, so the encoding must come first.
        /// </summary>
        private void AddUser_Load(object sender, EventArgs e)
        {
            //全局参数加密
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));   //签名
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);//用户名
            e_strPassword = JiaJieMi.EncodeStr(strPassword);       //密码
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);     //客户端
            e_strMac = JiaJieMi.EncodeStr(strMac);                 //MAC地址

            //初始化UI为扁平化
            InitImage();

            //更改窗体标题
            this.lab_title.Text = Title;

            InitialCombo();
        }

        /// <summary>
        /// 初始化UI为扁平化
        /// </summary>
        private void InitImage()
        {
            // Stretch makes each image fill its control's bounds.
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 初始化所属区县下拉单和角色编号（与用户管理相同，取当前用户可见的机构和角色）
        /// </summary>
        private void InitialCombo()
        {
            List<Register_ChaXunViewModel> AddressList = new List<Register_ChaXunViewModel>();
            try
            {
                // The service answers with one string; failure is signalled by "ERROR:" inside it
                // rather than by an exception.
                string result = ServicesAPI.Connect(p => p.InitialUser(e_strUserLogin));
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("网络异常"))
                    {
                        // Drops the first six characters, the length of "ERROR:", to show only the
                        // reason.
                        ShowTiShi(result.Substring(6), "3");
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "3");
                    }
                }
                else
                {
                    List<Register_ChaXunViewModel> list = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(result);
                    if (list != null)
                    {
                        // Only an entry of type "角色" whose name equals ROLE_NAME counts; if there
                        // is none, strRoleID stays empty and DoAttribute rejects every submission.
                        Register_ChaXunViewModel role = list.FirstOrDefault(s => s.Type == "角色" && s.Name == ROLE_NAME);
                        if (role != null)
                        {
                            strRoleID = role.strID;
                        }
                        // Entries of type "地址" become the county choices; other types are ignored.
                        AddressList = list.Where(s => s.Type == "地址").ToList();
                    }
                }
            }
            catch (Exception)
            {
                ShowTiShi("下拉单初始化失败", "3");
            }

            // The placeholder is inserted even after an error, so the combo always has at least
            // one item and index 0 is valid. Its strID "0" is what DoAttribute treats as "no
            // county chosen".
            Register_ChaXunViewModel item = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
            AddressList.Insert(0, item);
            this.cb_County.DataSource = AddressList;
            this.cb_County.SelectedIndex = 0;
        }

        #endregion

        #region 页面事件

        /// <summary>
        /// A failed check shows its message and stops, so nothing is sent until DoAttribute returns
        /// an empty string.
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            string isvalid = DoAttribute();
            if (isvalid != "")
            {
                MessageHelper.BoxShow(Title + "|3", "新增失败\r\n" + isvalid, this.Location, this.Size, this, false);
                return;
            }

            // Serializes the object DoAttribute just rebuilt, then encodes it like the other
            // parameters.
            string xinzeng = JsonSerializer.DataContractJsonSerialize(UserAttribute_Add);
            string str_xinzeng = JiaJieMi.EncodeStr(xinzeng);
            string returnString = ServicesAPI.Connect(p => p.AddUser(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, str_xinzeng));
            // 成功时服务端返回空串，失败时返回"ERROR:"加原因
            if (returnString.Contains("ERROR:"))
            {
                // IndexOf plus 6 skips past "ERROR:", so text before the marker is dropped as
                // well.
                MessageHelper.BoxShow(Title + "|3", "新增失败\r\n" + returnString.Substring(returnString.IndexOf("ERROR:") + 6), this.Location, this.Size, this, false);
            }
            else
            {
                // The caller reads OK as success; closing by any other path leaves a different
                // result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void pic_2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 收集并检查输入，返回空串表示通过
        /// </summary>
        private string DoAttribute()
        {
            string isvalid = "";

            // A new object on every attempt, so values from an earlier failed try never carry
            // over.
            UserAttribute_Add = new UserAttribute_Add();
            UserAttribute_Add.UserLogin = txt_UserLogin.Text.Trim();
            UserAttribute_Add.Password = txt_Pwd.Text.Trim();
            UserAttribute_Add.Email = txt_Email.Text.Trim();
            UserAttribute_Add.Name = txt_Name.Text.Trim();
            UserAttribute_Add.RoleID = strRoleID;
            UserAttribute_Add.SectionID = string.Empty;
            UserAttribute_Add.SchoolID = string.Empty;
            // SelectedValue comes from strID (the ValueMember); a null falls back to "0", the same
            // as the placeholder.
            UserAttribute_Add.OrganID = cb_County.SelectedValue == null ? "0" : cb_County.SelectedValue.ToString();

            if (rb_Man.Checked)
                UserAttribute_Add.Sex = "男";
            else
                UserAttribute_Add.Sex = "女";

            // Checks run in this order, and only the first failure is reported. For example,
            // "admin_01" (8 characters) passes the login pattern, while "abc" (too short) and
            // "admin-01" (hyphen) fail it; the password uses the same pattern.
            if (strRoleID.IsNullOrEmpty())
            {
                isvalid = "当前用户无权新增" + ROLE_NAME;
            }
            else if (UserAttribute_Add.UserLogin == "")
            {
                isvalid = "登录名不能为空";
            }
            else if (!Regex.IsMatch(UserAttribute_Add.UserLogin, @"^[0-9a-zA-Z_]{6,12}$"))
            {
                // 与注册时的登录名规则一致
                isvalid = "登录名格式应为字母、数字、下划线的组合,长度为6-12位";
            }
            else if (UserAttribute_Add.Password == "")
            {
                isvalid = "密码不能为空";
            }
            else if (!Regex.IsMatch(UserAttribute_Add.Password, @"^[0-9a-zA-Z_]{6,12}$"))
            {
                isvalid = "密码格式应为字母、数字、下划线的组合,长度为6-12位";
            }
            else if (UserAttribute_Add.Email == "")
            {
                isvalid = "邮箱不能为空";
            }
            else if (!Regex.IsMatch(UserAttribute_Add.Email, @"^([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})$"))
            {
                isvalid = "邮箱格式有误";
            }
            else if (UserAttribute_Add.Name == "")
            {
                isvalid = "用户名不能为空";
            }
            else if (UserAttribute_Add.OrganID == "0")
            {
                // "0" is either the placeholder's strID or the null fallback from above.
                isvalid = "请选择所属区县";
            }
            // An empty string means every check passed.
            return isvalid;
        }

        /// <summary>
        /// 确定按钮鼠标进入
        /// </summary>
        private void btn_ok_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        /// <summary>
        /// 确定按钮鼠标移出
        /// </summary>
        private void btn_ok_MouseLeave(object sender, EventArgs e)
        {
            //恢复图片
            this.btn_ok.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        /// <summary>
        /// Swaps in the hover image; MouseLeave restores the image InitImage set.
        /// </summary>
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            //修改图片
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        /// <summary>
        /// 取消按钮鼠标移出
        /// </summary>
        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            //恢复图片
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// The caption passed to MessageHelper is "增加用户|" followed by tishi, which defaults to "2".
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            MessageHelper.BoxShow("增加用户|" + tishi, content, this.Location, this.Size, this, false);
        }

        #endregion
    }
}
