/*
 * Runs a multi-step user registration form for four roles (学生, 家长, 教师, 第三方机构): btn_Next_Click
 * needs a role before AjustUI switches to the entry step. btn_getcode_Click calls
 * GetClientInfo("获取验证码"), which checks only the role's email, asks the service for a code, keeps
 * it in Global.Items["code"] and sets IFGetCode. btn_true_Click calls GetClientInfo("确定"), which
 * checks fields through CheckInfo, refills the shared register object and compares the typed code
 * with the stored one. It then serializes register and sends it to userRegister. Teaching entries
 * for teachers sit in addList, bound to dgv_attribute1, and every message goes through ShowTiShi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlviLio;
using Inbar.Core;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;
using System.Drawing;
using System.Text;
using System.ServiceModel;
using AlneDor.Helper;
using System.ComponentModel;
using AlneDor.ViewModels;
using System.Text.RegularExpressions;

namespace Fenrotia.基础信息管理
{
    public partial class UserRegister : Form
    {
        /// <summary>
        /// 一、获取客户端信息并验证有效性
        /// </summary>
        /// <returns></returns>
        private bool GetClientInfo(string Func)
        {
            // Both modes call the service, so any exception on the way lands in the catch below
            // and the method returns false instead of throwing into the click handler.
            try
            {
                // Func picks the mode. "确定" validates the form for the selected role, builds
                // register and checks the email code. "获取验证码" validates only the email and
                // asks the service to send a code. Any other value returns true and does nothing.
                if (Func == "确定")
                {
                    //判断用户角色是学生还是其他角色
                    if (combo_role.Text == "学生")
                    {
                        // The checks run in a fixed order, and the first failure shows its own
                        // message and returns, so one click reports at most one problem. Username
                        // and password are capped at 12 bytes, name and email at 32.
                        if (!CheckInfo("用户名", txtUserLogin_Student.Text, true, 12, "用户名"))
                        {
                            return false;
                        }
                        if (!CheckInfo("密码", txt_Pwd_Student.Text, true, 12, "密码"))
                        {
                            return false;
                        }
                        // Passing an empty Type means CheckInfo only checks for empty input and
                        // the 32-byte limit, with no pattern test.
                        if (!CheckInfo("姓名", txt_Name_Student.Text, true, 32, ""))
                        {
                            return false;
                        }
                        if (!CheckInfo("邮箱", txt_Email_Student.Text, true, 32, "邮箱"))
                        {
                            return false;
                        }
                        // The combo boxes are judged by their display text. "请选择" is the
                        // placeholder item that the county handlers insert at index 0, so it stays
                        // selected until the user picks a real entry.
                        if (cb_Phase_Student.Text == "请选择")
                        {
                            ShowTiShi("请选择学习阶段", "2");
                            return false;
                        }
                        if (cb_Organ_Student.Text == "请选择")
                        {
                            ShowTiShi("请选择所属学校", "2");
                            return false;
                        }
                        if (cb_Grade_Student.Text == "请选择")
                        {
                            ShowTiShi("请选择年级", "2");
                            return false;
                        }
                        if (cb_Class_Student.Text == "请选择")
                        {
                            ShowTiShi("请选择班级", "2");
                            return false;
                        }
                        // IFEmpty is false here, but the 学籍号 pattern needs at least one letter or
                        // digit, so an empty value still fails in CheckInfo.
                        if (!CheckInfo("学籍号", txt_StuNo_Student.Text, false, 32, "学籍号"))
                        {
                            return false;
                        }
                        // The agreement box is checked after all fields, so field errors are
                        // reported before the agreement reminder.
                        if (IFChecked == false)
                        {
                            ShowTiShi("请阅读并勾选用户协议", "2");
                            return false;
                        }
                        //添加注册信息
                        register.user = new user();
                        register.user.UserLogin = txtUserLogin_Student.Text.Trim();
                        register.user.Password = txt_Pwd_Student.Text.Trim();
                        register.user.Name = txt_Name_Student.Text.Trim();
                        register.user.Sex = rb_Man_Student.Checked ? "男" : "女";
                        register.user.Email = txt_Email_Student.Text.Trim();
                        // The role combo gives two things: SelectedValue supplies RoleID and Text
                        // supplies the role name kept on register.Role.
                        register.user.RoleID = combo_role.SelectedValue.ToString();
                        register.Role = combo_role.Text;
                        register.user.SectionID = cb_Phase_Student.SelectedValue.ToString();
                        register.user.OrganID = cb_Organ_Student.SelectedValue.ToString();
                        register.user.Grade = cb_Grade_Student.Text;
                        register.user.Class = cb_Class_Student.Text;
                        register.user.IDnumber = txt_StuNo_Student.Text.Trim();
                        // The registration time comes from the service, not from the local clock,
                        // and is stored as text such as "2000-01-02 03:04:05".
                        var time = ServicesAPI.Connect(t => t.GetServiceTime()).ToDateTime();
                        register.user.RegisterTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                        register.user.UserState = "有效";

                    }
                    else
                    {
                        if (combo_role.Text == "家长")
                        {
                            if (!CheckInfo("用户名", txt_UserLogin_Parent.Text, true, 12, "用户名"))
                            {
                                return false;
                            }
                            if (!CheckInfo("密码", txt_Pwd_Parent.Text, true, 12, "密码"))
                            {
                                return false;
                            }
                            if (!CheckInfo("姓名", txt_Name_Parent.Text, true, 32, ""))
                            {
                                return false;
                            }
                            if (!CheckInfo("邮箱", txt_Email_Parent.Text, true, 32, "邮箱"))
                            {
                                return false;
                            }
                            // A parent must give at least one child's number. This test reads the
                            // untrimmed text, so only truly empty boxes trigger it.
                            if (txt_StuNo1_Parent.Text == "" && txt_StuNo2_Parent.Text == "")
                            {
                                ShowTiShi("请至少输入一个孩子的学籍号", "2");
                                return false;
                            }
                            // The duplicate test runs only when both boxes hold text, and it
                            // compares the exact strings.
                            if (!txt_StuNo1_Parent.Text.IsNullOrEmpty() && !txt_StuNo2_Parent.Text.IsNullOrEmpty())
                            {
                                if (txt_StuNo1_Parent.Text == txt_StuNo2_Parent.Text)
                                {
                                    ShowTiShi("孩子1与孩子2学籍号重复，如果您只有一个孩子，只需填写孩子1学籍号", "2");
                                    return false;
                                }
                            }
                            // The Type "孩子1学籍号" matches no case in CheckInfo's switch, so only the
                            // 32-byte limit applies, and with IFEmpty false child 1 may stay blank
                            // when child 2 is filled.
                            if (!CheckInfo("孩子1学籍号", txt_StuNo1_Parent.Text, false, 32, "孩子1学籍号"))
                            {
                                return false;
                            }
                            // Child 2 is checked only when its trimmed text is non-empty. A blank
                            // second box passes.
                            if (txt_StuNo2_Parent.Text != null && txt_StuNo2_Parent.Text.Trim().Length > 0)
                                if (!CheckInfo("孩子2学籍号", txt_StuNo2_Parent.Text, false, 32, "孩子2学籍号"))
                                {
                                    return false;
                                }
                            if (IFChecked == false)
                            {
                                ShowTiShi("请阅读并勾选用户协议", "2");
                                return false;
                            }
                            //添加注册信息
                            register.user = new user();
                            register.user.UserLogin = txt_UserLogin_Parent.Text.Trim();
                            register.user.Password = txt_Pwd_Parent.Text.Trim();
                            register.user.Name = txt_Name_Parent.Text.Trim();
                            register.user.Sex = rb_Man_Parent.Checked ? "男" : "女";
                            register.user.Email = txt_Email_Parent.Text.Trim();
                            register.user.RoleID = combo_role.SelectedValue.ToString();
                            register.Role = combo_role.Text;
                            register.user.IDnumber1 = txt_StuNo1_Parent.Text.Trim();
                            // IDnumber2 stays unset when the second box is blank, so only
                            // IDnumber1 is always assigned.
                            if (txt_StuNo2_Parent.Text.Trim().Length > 0)
                            {
                                register.user.IDnumber2 = txt_StuNo2_Parent.Text.Trim();
                            }
                            var time = ServicesAPI.Connect(t => t.GetServiceTime()).ToDateTime();
                            register.user.RegisterTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                            register.user.UserState = "有效";
                        }
                        else if (combo_role.Text == "教师")
                        {
                            if (!CheckInfo("用户名", txt_UserLogin_Teacher.Text, true, 12, "用户名"))
                            {
                                return false;
                            }
                            if (!CheckInfo("密码", txt_Pwd_Teacher.Text, true, 12, "密码"))
                            {
                                return false;
                            }
                            if (!CheckInfo("姓名", txt_Name_Teacher.Text, true, 32, ""))
                            {
                                return false;
                            }
                            if (!CheckInfo("邮箱", txt_Email_Teacher.Text, true, 32, "邮箱"))
                            {
                                return false;
                            }
                            if (cb_Phase_Teacher.Text == "请选择")
                            {
                                ShowTiShi("请选择教学阶段", "2");
                                return false;
                            }
                            if (cb_Organ_Teacher.Text == "请选择")
                            {
                                ShowTiShi("请选择所属学校", "2");
                                return false;
                            }
                            // The list is rebuilt from the visible grid rows on every attempt
                            // rather than copied from addList, and each entry gets the login typed
                            // in the teacher form.
                            register.teacherList = new List<teacher>();
                            foreach (DataGridViewRow item in dgv_attribute1.Rows)
                            {
                                teacher t = new teacher();
                                t.UserLogin = txt_UserLogin_Teacher.Text.Trim();
                                t.Grade = item.Cells["grade"].Value.ToString();
                                t.Class = item.Cells["Class"].Value.ToString();
                                t.Course = item.Cells["course"].Value.ToString();
                                t.IFHeadmaster = item.Cells["IFHeadmaster"].Value.ToString();
                                // A row whose three cells still show "请选择" counts as unused and is
                                // skipped without a message.
                                if (t.Class == "请选择" && t.Course == "请选择" && t.Grade == "请选择")
                                {
                                    continue;
                                }
                                else
                                {
                                    // A row with only some cells chosen stops registration. For
                                    // example grade chosen but class left at "请选择" shows the
                                    // incomplete-info message.
                                    if ((t.Class == "请选择" || t.Course == "请选择") || t.Grade == "请选择")
                                    {
                                        ShowTiShi("请填写完整的教课信息", "2");
                                        return false;
                                    }
                                    else
                                    {
                                        // The duplicate key is login, grade, class and course.
                                        // IFHeadmaster is not part of it, so two rows that differ
                                        // only in 是/否 are still rejected.
                                        if (register.teacherList.Where(s => s.UserLogin == t.UserLogin && s.Grade == t.Grade && s.Class == t.Class && s.Course == t.Course).ToList().Count > 0)
                                        {
                                            //判断在注册对象c的集合中是否已经存在要添加的数据，格式为班级+课程+年级内容相同 存在 则弹出提示 不添加
                                            ShowTiShi("教课信息已存在相同信息", "2");
                                            return false;
                                        }
                                        else
                                        {
                                            register.teacherList.Add(t);
                                        }
                                    }
                                }
                            }
                            if (IFChecked == false)
                            {
                                ShowTiShi("请阅读并勾选用户协议", "2");
                                return false;
                            }
                            //添加注册信息
                            register.user = new user();
                            register.user.UserLogin = txt_UserLogin_Teacher.Text.Trim();
                            register.user.Password = txt_Pwd_Teacher.Text.Trim();
                            register.user.Name = txt_Name_Teacher.Text.Trim();
                            register.user.Sex = rb_Man_Teacher.Checked ? "男" : "女";
                            register.user.Email = txt_Email_Teacher.Text.Trim();
                            register.user.RoleID = combo_role.SelectedValue.ToString();
                            register.Role = combo_role.Text;
                            register.user.OrganID = cb_Organ_Teacher.SelectedValue.ToString();
                            register.user.SectionID = cb_Phase_Teacher.SelectedValue.ToString();
                            var time = ServicesAPI.Connect(t => t.GetServiceTime()).ToDateTime();
                            register.user.RegisterTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                            register.user.UserState = "有效";
                        }
                        else if (combo_role.Text == "第三方机构")
                        {
                            // For this role the name box serves as both UserLogin and Name with a
                            // 32-byte limit, and CheckInfo skips the username pattern when the
                            // role is 第三方机构.
                            if (!CheckInfo("用户名", txt_Name_ThirdParty.Text, true, 32, "用户名"))
                            {
                                return false;
                            }
                            if (!CheckInfo("密码", txt_Pwd_ThirdParty.Text, true, 12, "密码"))
                            {
                                return false;
                            }
                            if (!CheckInfo("邮箱", txt_Email_ThirdParty.Text, true, 32, "邮箱"))
                            {
                                return false;
                            }
                            // The phone must be digits only and at most 13 bytes.
                            if (!CheckInfo("联系电话", txt_tel_ThirdParty.Text, true, 13, "电话"))
                            {
                                return false;
                            }
                            // The credit code is capped at 18 bytes, which matches the 18
                            // characters its pattern needs.
                            if (!CheckInfo("统一社会信用代码", txt_SocialCode_ThirdParty.Text, true, 18, "统一社会信用代码"))
                            {
                                return false;
                            }
                            if (cb_Province_ThirdParty.Text == "请选择")
                            {
                                ShowTiShi("请选择所属省", "2");
                                return false;
                            }
                            if (cb_City_ThirdParty.Text == "请选择")
                            {
                                ShowTiShi("请选择所属市", "2");
                                return false;
                            }
                            if (cb_County_ThirdParty.Text == "请选择")
                            {
                                ShowTiShi("请选择所属区县", "2");
                                return false;
                            }
                            if (IFChecked == false)
                            {
                                ShowTiShi("请阅读并勾选用户协议", "2");
                                return false;
                            }
                            //添加注册信息
                            register.user = new user();
                            register.user.UserLogin = txt_Name_ThirdParty.Text.Trim();
                            register.user.Password = txt_Pwd_ThirdParty.Text.Trim();
                            register.user.Name = txt_Name_ThirdParty.Text.Trim();
                            register.user.Sex = rb_Man_Teacher.Checked ? "男" : "女";
                            register.user.Email = txt_Email_ThirdParty.Text.Trim();
                            register.user.RoleID = combo_role.SelectedValue.ToString();
                            register.user.Tel = txt_tel_ThirdParty.Text.Trim();
                            register.Role = combo_role.Text;
                            // For this role OrganID is taken from the county combo, not from a
                            // school combo.
                            register.user.OrganID = cb_County_ThirdParty.SelectedValue.ToString();
                            // The credit code is stored on register itself, not on register.user.
                            register.SocialCode = txt_SocialCode_ThirdParty.Text.Trim();
                            var time = ServicesAPI.Connect(t => t.GetServiceTime()).ToDateTime();
                            register.user.RegisterTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                            register.user.UserState = "有效";
                        }

                    }
                    //邮箱验证码：须先在本页获取，并与发到邮箱的验证码一致
                    if (txt_Code.Text.Trim().IsNullOrEmpty())
                    {
                        // An empty code gets its own message before the comparison below.
                        ShowTiShi("验证码不能为空", "2");
                        return false;
                    }
                    // Because of the short-circuit, the stored code is read only after a code
                    // request has succeeded. A later failed request sets IFGetCode to false, which
                    // blocks registration until a new code is obtained.
                    if (!IFGetCode || txt_Code.Text.Trim() != Global.Items["code"].ToString())
                    {
                        ShowTiShi("验证码错误，请重新输入", "2");
                        return false;
                    }
                }
                else if (Func == "获取验证码")
                {
                    // Only the email of the chosen role is validated before requesting a code. A
                    // role outside these four skips validation and leaves Email empty below.
                    if (combo_role.Text == "第三方机构")
                    {
                        if (!CheckInfo("邮箱", txt_Email_ThirdParty.Text, true, 32, "邮箱"))
                        {
                            return false;
                        }
                    }
                    else if (combo_role.Text == "学生")
                    {
                        if (!CheckInfo("邮箱", txt_Email_Student.Text, true, 32, "邮箱"))
                        {
                            return false;
                        }
                    }
                    else if (combo_role.Text == "教师")
                    {
                        if (!CheckInfo("邮箱", txt_Email_Teacher.Text, true, 32, "邮箱"))
                        {
                            return false;
                        }
                    }
                    else if (combo_role.Text == "家长")
                    {
                        if (!CheckInfo("邮箱", txt_Email_Parent.Text, true, 32, "邮箱"))
                        {
                            return false;
                        }
                    }
                    string codecontent = "";
                    // Each value goes through JiaJieMi.EncodeStr before the call. The sign is
                    // built from the same four values and then encoded as well.
                    string strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string strUserLogin2 = JiaJieMi.EncodeStr(strUserLogin);
                    string strPassword2 = JiaJieMi.EncodeStr(strPassword);
                    string strClientVer2 = JiaJieMi.EncodeStr(strClientVer);
                    string strMac2 = JiaJieMi.EncodeStr(strMac);
                    string Email = string.Empty;
                    if (combo_role.Text == "学生")
                    {
                        Email = JiaJieMi.EncodeStr(txt_Email_Student.Text.Trim());
                    }
                    else if (combo_role.Text == "教师")
                    {
                        Email = JiaJieMi.EncodeStr(txt_Email_Teacher.Text.Trim());
                    }
                    else if (combo_role.Text == "家长")
                    {
                        Email = JiaJieMi.EncodeStr(txt_Email_Parent.Text.Trim());
                    }
                    else if (combo_role.Text == "第三方机构")
                    {
                        Email = JiaJieMi.EncodeStr(txt_Email_ThirdParty.Text.Trim());
                    }
                    // The encoded text "注册" is sent as the function argument of GetCode.
                    string strFunc = JiaJieMi.EncodeStr("注册");
                    codecontent = ServicesAPI.Connect(t => t.GetCode(strSign, strUserLogin2, strPassword2, strClientVer2, strMac2, Email, strFunc));
                    // The service signals failure with "ERROR:" in the reply. Substring(6) drops
                    // the first six characters, the length of that prefix when it starts the
                    // string, so "ERROR:abc" shows "abc".
                    if (codecontent.Contains("ERROR:"))
                    {
                        ShowTiShi(codecontent.Substring(6), "3");
                        return false;
                    }
                    else
                    {
                        // Removing any earlier entry before adding keeps only the latest code
                        // under "code", so the confirm step compares against the newest one.
                        if (Global.Items.ContainsKey("code"))
                        {
                            Global.Items.Remove("code");
                        }
                        Global.Items.Add("code", codecontent);
                        ShowTiShi("验证码已发送到邮箱,请注意查看", "1");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // This message is the WCF text for a channel closed by server shutdown. It is
                // reported as a connection timeout, and every other exception gets the generic
                // failure message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("操作失败,请稍后重试", "3");
                }
                    // Both branches report failure, so the caller treats any exception like a
                    // failed check.
                    return false;
            }
            // This is reached after a mode completes without error, and also for any Func other
            // than the two known values.
            return true;
        }

        private void btn_true_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless validation and the code check pass. On success, register.user
            // has just been rebuilt by GetClientInfo.
            if (GetClientInfo("确定"))
            {
                string strContent = "";
                // ConfigNum has to be set here because GetClientInfo has just created a new user
                // object without it.
                register.user.ConfigNum = "Num001";
                //将对象转换为字符串

                string register2 = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(register);
                //后台方法参数全部改为string类型 传输前加密
                string strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                // These are encoded in the same way as in the code request, and the whole
                // serialized register travels as the single string strUser.
                string strUserLogin2 = JiaJieMi.EncodeStr(strUserLogin);
                string strPassword2 = JiaJieMi.EncodeStr(strPassword);
                string strClientVer2 = JiaJieMi.EncodeStr(strClientVer);
                string strMac2 = JiaJieMi.EncodeStr(strMac);
                string strUser = JiaJieMi.EncodeStr(register2);
                strContent = ServicesAPI.Connect(t => t.userRegister(strSign, strUserLogin2, strPassword2, strClientVer2, strMac2, strUser));
                // On an error reply the form stays on the entry step. Only a reply without
                // "ERROR:" moves the UI to the finished state.
                if (strContent.Contains("ERROR:"))
                {
                    ShowTiShi(strContent.Substring(6), "3");
                }
                else
                {
                    AjustUI("注册完成");
                }
            }
        }

        private void btn_false_Click(object sender, EventArgs e)
        {
            // Returns the form to the role-selection step.
            AjustUI("选择角色");
        }

        private void btn_getcode_Click(object sender, EventArgs e)
        {
            // IFGetCode always reflects the outcome of the most recent code request, success or
            // failure.
            if (GetClientInfo("获取验证码"))
            {
                IFGetCode = true;
            }
            else
            {
                IFGetCode = false;
            }
        }
        /// <summary>
        /// 检查文本框输入的内容
        /// </summary>
        /// <returns></returns>
        private bool CheckInfo(string Name, string Content, bool IFEmpty = true, int Length = 32, string Type = "")
        {

            // Trimming first means leading and trailing spaces don't count toward emptiness,
            // length or patterns. Only this local copy changes, not the text box.
            Content = Content.Trim();
            if (IFEmpty)
            {
                if (string.IsNullOrEmpty(Content))
                {
                    ShowTiShi("请输入" + Name, "2");
                    return false;
                }
            }
            // A Length of -1 turns off the length check.
            if (Length != -1)
            {
                // The limit counts bytes in Encoding.Default, not characters, so "abc" uses 3 of
                // the limit and a non-ASCII character may use more than one.
                if (Encoding.Default.GetBytes(Content).Length > Length)
                {
                    ShowTiShi(Name + "长度不能超过" + Length + "位", "2");
                    return false;
                }
            }
            if (Type != "")
            {
                switch (Type)
                {
                    case "用户名":
                        // Third-party organisations skip this pattern, so their login is limited
                        // only by length.
                        if (combo_role.Text != "第三方机构")
                        {
                            Regex reg = new Regex(@"^[0-9a-zA-Z_]{6,12}$");
                            if (!reg.IsMatch(Content))
                            {
                                ShowTiShi(Name + "格式应为字母、数字、下划线的组合,长度为6-12位,请重新输入", "2");
                                return false;
                            }
                            if (Content.Length < 6)
                            {
                                ShowTiShi(Name + "格式应为字母、数字、下划线的组合,长度为6-12位,请重新输入", "2");
                                return false;
                            }
                        }
                        break;
                    case "密码":
                        // This pattern only limits the character set to letters, digits and
                        // underscore. The length cap comes from the caller's Length argument, 12
                        // for every password field.
                        Regex reg1 = new Regex(@"^[0-9a-zA-Z_]{1,}$");
                        if (!reg1.IsMatch(Content))
                        {
                            ShowTiShi(Name + "格式应为字母、数字、下划线的组合,长度为6-12位,请重新输入", "2");
                            return false;
                        }
                        break;
                    case "邮箱":
                        // Surrounding spaces are allowed by the pattern, and the last domain part
                        // must be 2 to 5 word characters.
                        Regex cb = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
                        if (!cb.IsMatch(Content))
                        {
                            ShowTiShi(Name + "格式有误，请重新输入", "2");
                            return false;
                        }
                        break;
                    case "电话":
                        // Accepts one or more digits, so symbols such as '-' or '+' are rejected.
                        Regex reg3 = new Regex(@"(^\d+$)");
                        if (!reg3.IsMatch(Content))
                        {
                            ShowTiShi(Name + "应为纯数字，请重新输入", "2");
                            return false;
                        }
                        break;
                    // Accepts 15 digits, 18 digits, or 17 digits followed by a digit or X/x. An
                    // empty value skips the pattern.
                    case "身份证号":
                        if (!string.IsNullOrEmpty(Content))
                        {
                            Regex reg4 = new Regex(@"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$");
                            if (!reg4.IsMatch(Content))
                            {
                                ShowTiShi(Name + "格式有误，请重新输入", "2");
                                return false;
                            }
                        }
                        break;
                    case "学籍号":
                        // Accepts one or more ASCII letters or digits. An empty string does not
                        // match.
                        Regex reg5 = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                        if (!reg5.IsMatch(Content))
                        {
                            ShowTiShi(Name + "应包含字母或数字，请重新输入", "2");
                            return false;
                        }
                        break;
                    case "统一社会信用代码":
                        // The pattern is not anchored, but its parts need 1+1+1+5+10 = 18
                        // characters, so with the 18-byte cap an ASCII input must match as a
                        // whole.
                        Regex reg6 = new Regex(@"[1-9A-GY]{1}[1239]{1}[1-5]{1}[0-9]{5}[0-9A-Z]{10}");
                        if (!reg6.IsMatch(Content))
                        {
                            ShowTiShi(Name + "格式有误，请重新输入", "2");
                            return false;
                        }
                        break;
                }
            }
            // A Type that matches no case passes once the empty and length checks succeed.
            return true;
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // Closing the form ends registration without sending anything.
            this.Close();
        }

        private void link_login_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            // The placeholder text means no role is chosen yet, so the form stays on the role
            // step.
            if (combo_role.Text == "请选择")
            {
                ShowTiShi("请选择用户角色", "2");
                return;
            }
            AjustUI("填写信息");
        }


        /// <summary>
        ///教学信息面板弹出与隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // IFVisible records whether both teaching panels are shown, and each click flips
                // the panels and the flag together.
                if (!IFVisible)
                {
                    // Columns come from the designer rather than being generated from the teacher
                    // properties.
                    dgv_attribute1.AutoGenerateColumns = false;
                    pnl_TeacherInfo1.Visible = true;
                    pnl_TeacherInfo2.Visible = true;
                    IFVisible = true;
                }
                else
                {
                    pnl_TeacherInfo1.Visible = false;
                    pnl_TeacherInfo2.Visible = false;
                    IFVisible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgv_attribute_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or row-header column have index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // BeginEdit(true) selects the cell's text so typing replaces it. Read-only cells are
            // skipped.
            if (!dgv_attribute1.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                dgv_attribute1.BeginEdit(true);
            }
            string strColumnHeaderText = dgv_attribute1.Columns[e.ColumnIndex].HeaderText;
            if (strColumnHeaderText == "删除")
            {
                if (dgv_attribute1.RowCount == 0)
                {
                    ShowTiShi("记录条数已减至最小", "2");
                    return;
                }
                else
                {
                    // The clicked row index is used as the index into addList, which relies on the
                    // grid rows following the list order.
                    addList.RemoveAt(e.RowIndex);
                    // A List<T> does not notify the grid of changes, so the source is cleared and
                    // set again to force the grid to reload it.
                    dgv_attribute1.DataSource = null;
                    dgv_attribute1.DataSource = addList;
                    txt_TeacherInfo.Text = "当前有" + addList.Count + "个教课信息";
                }
            }
            else if (strColumnHeaderText == "新增")
            {
                // Adds an empty row directly below the clicked row, and the count text uses the
                // grid's row count.
                dgv_attribute1.Rows.Insert(e.RowIndex + 1, new DataGridViewRow());
                txt_TeacherInfo.Text = "当前有" + dgv_attribute1.Rows.Count + "个教课信息";
            }
        }



        /// <summary>
        /// 弹框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="tishi"></param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // Callers pass "1" after a code is sent, "2" for input problems and "3" for service or
            // connection failures. The value is sent as part of the box title.
            MessageHelper.BoxShow("用户注册|" + tishi, content, this.Location, this.Size, this, false);
        }
        /// <summary>
        /// 班级课程添加按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // UserLogin is not set here. GetClientInfo reads the grid rows again and sets the
            // login when it builds register.teacherList.
            teacher c = new teacher();
            c.Grade = cb_Grade_Teacher.Text;
            c.Class = cb_Class_Teacher.Text;
            c.Course = cb_Course_Teacher.Text;
            c.IFHeadmaster = rb_IsDirector_Teacher.Checked ? "是" : "否";
            addList.Add(c);
            // Clearing DataSource before setting it again makes the grid reload the changed list.
            dgv_attribute1.DataSource = null;
            dgv_attribute1.DataSource = addList;
            txt_TeacherInfo.Text = "当前有" + addList.Count + "个教课信息";
        }

        private void btn_login_MouseEnter(object sender, EventArgs e)
        {
            // Each hover pair swaps a button between its hover image and its normal image.
            btn_login.BackgroundImage = ImageHelper.GetImage("立即登录-悬停点击", "png");
        }

        private void btn_login_MouseLeave(object sender, EventArgs e)
        {
            btn_login.BackgroundImage = ImageHelper.GetImage("立即登录-原", "png");
        }

        private void btn_Back_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast rather than a field being used, so one handler can serve several
            // PictureBox buttons.
            PictureBox currentBtn = sender as PictureBox;
            currentBtn.BackgroundImage = ImageHelper.GetImage("上一步-悬停点击", "png");
        }

        private void btn_Back_MouseLeave(object sender, EventArgs e)
        {
            PictureBox currentBtn = sender as PictureBox;
            currentBtn.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
        }

        private void btn_True_MouseEnter(object sender, EventArgs e)
        {
            PictureBox currentBtn = sender as PictureBox;
            currentBtn.BackgroundImage = ImageHelper.GetImage("注册-悬停点击", "png");
        }

        private void btn_True_MouseLeave(object sender, EventArgs e)
        {
            PictureBox currentBtn = sender as PictureBox;
            currentBtn.BackgroundImage = ImageHelper.GetImage("注册-原", "png");
        }

        private void btn_Next_MouseEnter(object sender, EventArgs e)
        {
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-悬停点击", "png");
        }

        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-原", "png");
        }

        private void btn_AddTeacherInfo_Teacher_MouseEnter(object sender, EventArgs e)
        {
            btn_AddTeacherInfo_Teacher.BackgroundImage = ImageHelper.GetImage("新增-悬停点击", "png");
        }

        private void btn_AddTeacherInfo_Teacher_MouseLeave(object sender, EventArgs e)
        {
            btn_AddTeacherInfo_Teacher.BackgroundImage = ImageHelper.GetImage("新增-原", "png");
        }

        #region 选择地区时，控制学校下拉框
        /// <summary>
        /// 教学
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_County_Tea_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<Register_ChaXunViewModel> organList = new List<Register_ChaXunViewModel>();
            // Keeps the schools whose HignOrganID equals the selected county's value, so the list
            // shows only schools under that county.
            organList = schoollist.Where(s => s.HignOrganID == cb_County_Tea.SelectedValue.ToString()).ToList();//通过高一级的OrganID值加入到新的集合中返回隶属于该地区的学校
            // The placeholder with strID "0" and the text "请选择" is what the student and teacher
            // checks look for to detect that no school was chosen.
            Register_ChaXunViewModel vm = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
            organList.Insert(0, vm);
            cb_Organ_Teacher.DataSource = organList;
            // Resetting to the placeholder forces a fresh school choice after each county change.
            cb_Organ_Teacher.SelectedIndex = 0;
        }
        /// <summary>
        /// 学生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_County_Stu_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<Register_ChaXunViewModel> organList = new List<Register_ChaXunViewModel>();
            // Same filter as the teacher handler, but driven by the student county combo and
            // filling the student school combo.
            organList = schoollist.Where(s => s.HignOrganID == cb_County_Stu.SelectedValue.ToString()).ToList();
            Register_ChaXunViewModel vm = new Register_ChaXunViewModel { strID = "0", Name = "请选择" };
            organList.Insert(0, vm);
            cb_Organ_Student.DataSource = organList;
            cb_Organ_Student.SelectedIndex = 0;
        }
        #endregion
    }
}
