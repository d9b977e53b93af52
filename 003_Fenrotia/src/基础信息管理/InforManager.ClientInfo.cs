/*
 * Builds the personal-information form's choice lists from one server reply, checks the user's
 * entries and copies them into per-role models, and switches which panels are shown. InitialCombo
 * asks the service for a JSON list and splits it by Type into phase, school, course and address
 * groups. It binds each group, except courses, with a 请选择 placeholder at index 0. GetClentInfo
 * reads the controls, returns ERROR: plus a message at the first failed check, and otherwise fills
 * the shared model fields. Its 请选择 tests rely on those placeholders, and the teacher course names
 * rely on the courselist that InitialCombo stores. AjustUI only changes panel visibility, parent,
 * position and size, and the colours of the page buttons.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ServiceModel;
using AlviLio;
using Inbar.Core.Json;
using FenrotiaSystemModel;
using FenrotiaSystemModel.Model;
using AlneDor.ViewModels;

namespace Fenrotia.基础信息管理
{
    public partial class InforManager : Form
    {
        /// <summary>
        /// 连接服务器，下拉单初始化
        /// </summary>
        private void InitialCombo()
        {
            // Any exception raised by the call, the deserialization or the bindings lands in the
            // catch below, including a null reply reaching Contains. The catch only clears IFShow
            // and shows no message.
            try
            {
                string strIDList = String.Empty;
                // Connect runs the lambda with a service proxy and returns its string. The code
                // treats a reply containing ERROR: as a failure and anything else as a JSON array
                // of items.
                strIDList = ServicesAPI.Connect<string>((proxy) =>
                {
                    return proxy.Initialcombo();
                });

                // Contains is used rather than StartsWith, so ERROR: anywhere in the reply counts
                // as a failure. Both failure branches clear IFShow and return before any combo box
                // is bound.
                if (strIDList.Contains("ERROR:"))
                {
                    IFShow = false;

                    // Only a reply that mentions a network problem is shown to the user as
                    // received. Every other server error is replaced by the generic
                    // combo-initialisation message.
                    if (strIDList.Contains("网络异常"))
                    {
                        // Substring drops the first six characters, the length of ERROR:, so it
                        // assumes the prefix starts the reply; for example ERROR:网络异常 becomes
                        // 网络异常. The third argument is passed to ShowTiShi unchanged.
                        ShowTiShi(strIDList.Substring("ERROR:".Length), "修改个人信息","3");
                        return;
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "修改个人信息", "3");
                        return;
                    }
                }
                List<Register_ChaXunViewModel> list = new List<Register_ChaXunViewModel>();
                // Every item carries a Type. The list is split below into the 学段, 学校, 课程 and 地址
                // groups, and items of any other Type are not used.
                list = strIDList.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>();

                List<Register_ChaXunViewModel> listTemp1 = new List<Register_ChaXunViewModel>();
                // Phase items keep server order. The placeholder goes in front so index 0 is 请选择,
                // and GetClentInfo compares the displayed text with that word to detect that
                // nothing was chosen.
                listTemp1 = list.Where(s => s.Type == "学段").ToList();
                Register_ChaXunViewModel model1 = new Register_ChaXunViewModel()
                {
                    nID = "0",
                    Name = "请选择"
                };
                listTemp1.Insert(0, model1);
                // One list object is the DataSource of the student, teacher and school-admin phase
                // boxes, so all three offer the same items. SelectedIndex 0 starts each on the
                // placeholder.
                combo_jieduan_student.DataSource = listTemp1;
                combo_jieduan_student.SelectedIndex = 0;
                combo_jieduan_teacher.DataSource = listTemp1;
                combo_jieduan_teacher.SelectedIndex = 0;
                cb_Phase_School.DataSource = listTemp1;
                cb_Phase_School.SelectedIndex = 0;

                List<Register_ChaXunViewModel> listTemp2 = new List<Register_ChaXunViewModel>();
                // School items are filtered the same way and get their own placeholder at index 0.
                listTemp2 = list.Where(s => s.Type == "学校").ToList();
                Register_ChaXunViewModel model2 = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"
                };
                listTemp2.Insert(0, model2);
                // The student, teacher and school-admin school boxes share this one list, and each
                // starts on the placeholder.
                combo_school_student.DataSource = listTemp2;
                combo_school_student.SelectedIndex = 0;
                combo_school_teacher.DataSource = listTemp2;
                combo_school_teacher.SelectedIndex = 0;
                cb_School_School.DataSource = listTemp2;
                cb_School_School.SelectedIndex = 0;

                // SchoolList keeps the school list with its placeholder at index 0. courselist
                // keeps the course items without a placeholder, and AjustUI(4) later reads it to
                // build course names.
                SchoolList = listTemp2;
                courselist = list.Where(s => s.Type == "课程").ToList();

                List<Register_ChaXunViewModel> listTemp3 = new List<Register_ChaXunViewModel>();
                // Address items form the list for the parent address box and for every county box
                // below.
                listTemp3 = list.Where(s => s.Type == "地址").ToList();
                Register_ChaXunViewModel model3 = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"
                };
                listTemp3.Insert(0, model3);
                // The parent and third-party boxes are bound here, before the role-dependent entry
                // is inserted into the same list.
                combo_organ_parent.DataSource = listTemp3;
                combo_organ_parent.SelectedIndex = 0;
                cb_Organ_TirdParty.DataSource = listTemp3;
                cb_Organ_TirdParty.SelectedIndex = 0;

                // Only when roleid is r007 is an extra fixed entry inserted at index 1. It sits
                // right after the placeholder and ahead of the server's addresses, so index 0 is
                // still 请选择.
                if (roleid == "r007")
                { 
                    Register_ChaXunViewModel ModelQingdao = new Register_ChaXunViewModel()
                    {
                        strID = "Org100001",
                        Name = "青岛市"
                    };
                    listTemp3.Insert(1, ModelQingdao);
                }
                // The school-admin and county-admin county boxes are bound after the insertion, so
                // for r007 their items include the extra entry. Both start on the placeholder.
                cb_County_School.DataSource = listTemp3;
                cb_County_School.SelectedIndex = 0;
                cb_County_County.DataSource = listTemp3;
                cb_County_County.SelectedIndex = 0;
            }
            catch (Exception)
            {
                // A failure leaves the combo boxes in whatever state they reached before the
                // exception, and IFShow is the only sign of it.
                IFShow = false;
            }
        }
        /// <summary>
        /// 用于修改个人信息或注册时验证输入的格式
        /// </summary>
        /// <param name="nCode">标志是修改个人信息还是注册</param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            // Six to twelve word characters, the whole string. abc123 passes and abc12 fails. In
            // .NET, \w also matches non-ASCII letters and digits.
            Regex num1 = new Regex(@"^\w{6,12}$");
            Regex num2 = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
            // An eleven-digit number that starts with 1 and has a second digit from 3 to 9.
            // 13812345678 passes and 12812345678 fails.
            Regex num3 = new Regex(@"^1[3456789]\d{9}$");
            // The first alternative, eleven digits, has no anchors, so any text that contains
            // eleven digits in a row matches. Otherwise the whole text must be one of these: 7–8
            // digits; a 3–4 digit area code, a dash and 7–8 digits; either of those followed by a
            // dash and a 1–4 digit extension. 0123-1234567 passes.
            Regex num4 = new Regex(@"((\d{11})|^((\d{7,8})|(\d{4}|\d{3})-(\d{7,8})|(\d{4}|\d{3})-(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1})|(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1}))$)");
            // Matches exactly 15 digits, exactly 18 digits, or 17 digits followed by X or x.
            Regex num5 = new Regex(@"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$");
            // strResult starts as the bare prefix. Each failed check appends its message and
            // returns at once, so only the first problem is reported. An nCode other than 1 or 2
            // matches no case and returns the bare ERROR:.
            String strResult = "ERROR:";


            switch (nCode)
            {
                // Password change. Fields of p_InfoManagerAttributes_Pwd are filled as each check
                // passes, so after a failure they may still hold values from this attempt up to
                // that point.
                case 1:
                    //修改密码
                    #region 密码正确性判断

                    if (string.IsNullOrEmpty(txt_OldPwd.Text.Trim()))
                    {
                        strResult += "请输入原密码";
                        return strResult;
                    }

                    p_InfoManagerAttributes_Pwd.OldPwd = txt_OldPwd.Text.Trim();

                    if (string.IsNullOrEmpty(txt_NewPwd.Text.Trim()))
                    {
                        strResult += "请输入新密码";
                        return strResult;
                    }
                    // All password values are tested and stored after Trim, so spaces at either
                    // end are neither rejected nor kept.
                    if (!num1.IsMatch(txt_NewPwd.Text.Trim()))
                    {
                        strResult += "新密码的格式不正确\n密码只能包含字母、数字和下划线，且长度在6~12之间";
                        return strResult;
                    }

                    p_InfoManagerAttributes_Pwd.NewPwd = txt_NewPwd.Text.Trim();

                    if (string.IsNullOrEmpty(txt_Pwd_QueRen.Text.Trim()))
                    {
                        strResult += "请输入确认密码";
                        return strResult;
                    }
                    if (!num1.IsMatch(txt_Pwd_QueRen.Text.Trim()))
                    {
                        strResult += "确认密码的格式不正确\n密码只能包含字母、数字和下划线，且长度在6~12之间";
                        return strResult;
                    }

                    p_InfoManagerAttributes_Pwd.NewPwd_Sure = txt_Pwd_QueRen.Text.Trim();

                    // This equality test comes after both format checks, so a badly formed
                    // confirmation reports its format error rather than a mismatch.
                    if (txt_NewPwd.Text.Trim() != txt_Pwd_QueRen.Text.Trim())
                    {
                        strResult += "输入的新密码与确认密码不相同，请重新输入";
                        return strResult;
                    }

                    p_InfoManagerAttributes_Pwd.NewPwd_Sure = txt_Pwd_QueRen.Text.Trim();
                    // Password success is reported as 正确, and case 2 reports 成功. In both cases a
                    // failure is the text that starts with ERROR:.
                    strResult = "正确";
                    #endregion
                    break;
                case 2:
                    #region 个人信息正确性判断
                    // RoleName selects one of six named role branches. Any other value, including
                    // null or empty, goes to the general-user branch at the end.
                    if (RoleName == "学生")
                    {
                        //修改学生信息
                        #region 登录判断
                        if (string.IsNullOrEmpty(txtName_stu.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(txtID_stu.Text.Trim()))
                        {
                            strResult += "请输入学籍号";
                            return strResult;
                        }
                        // The pattern accepts one or more ASCII letters or digits and nothing
                        // else, so 2023ab passes and ab-12 fails.
                        Regex IDREgular = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                        if (!IDREgular.IsMatch(txtID_stu.Text.Trim()))
                        {
                            strResult += "学籍号格式应包含数字或者字母";
                            return strResult;
                        }
                        // Each choice is checked by comparing its displayed text with 请选择, the
                        // index-0 placeholder that InitialCombo puts in its lists.
                        if (combo_jieduan_student.Text.Trim() == "请选择")
                        {
                            strResult += "请选择学习阶段";
                            return strResult;
                        }
                        if (combo_school_student.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属学校";
                            return strResult;
                        }
                        if (cb_Grade_Student.Text.Trim() == "请选择")
                        {
                            strResult += "请选择年级";
                            return strResult;
                        }
                        if (cb_Class_Student.Text.Trim() == "请选择")
                        {
                            strResult += "请选择班级";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(txtEmail_stu.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        // The email is required here and must match num2. The telephone in this
                        // branch is not checked at all.
                        if (!num2.IsMatch(txtEmail_stu.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        #endregion

                        #region 赋属具体值
                        // The model is written only after every check has passed. The ID is
                        // trimmed and upper-cased, so ab12 is stored as AB12.
                        p_UserInfo_Student.UserLogin = strUserLogin;
                        p_UserInfo_Student.Name = txtName_stu.Text.Trim();
                        p_UserInfo_Student.IDNumber = txtID_stu.Text.Trim().ToUpper();
                        // If neither radio button is checked, Sex keeps whatever value the model
                        // already held. The same holds in every role branch below.
                        if (rdMan_stu.Checked == true)
                        {
                            p_UserInfo_Student.Sex = "男";
                        }
                        else if (rdWomen_stu.Checked == true)
                        {
                            p_UserInfo_Student.Sex = "女";
                        }
                        p_UserInfo_Student.Telephone = txtTel_stu.Text.Trim();
                        p_UserInfo_Student.Email = txtEmail_stu.Text.Trim();
                        // Phase, school, grade and class are stored as the displayed names, not as
                        // selected values.
                        p_UserInfo_Student.Phase = combo_jieduan_student.Text;
                        p_UserInfo_Student.School = combo_school_student.Text;
                        p_UserInfo_Student.Grade = cb_Grade_Student.Text;
                        p_UserInfo_Student.Class = cb_Class_Student.Text;
                        strResult = "成功";
                        #endregion
                    }
                    else if (RoleName == "教师")
                    {
                        //修改教师信息
                        #region 登录判断
                        if (string.IsNullOrEmpty(txtName_Tea.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }
                        // The teacher branch checks name, phase, school and email before reading
                        // the teaching rows.
                        if (combo_jieduan_teacher.Text.Trim() == "请选择")
                        {
                            strResult += "请选择教学阶段";
                            return strResult;
                        }
                        if (combo_school_teacher.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属学校";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(txtEmail_Tea.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(txtEmail_Tea.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        if (combo_jieduan_teacher.Text == "请选择")
                        {
                            strResult += "请选择教学阶段";
                            return strResult;
                        }
                        if (combo_school_teacher.Text == "请选择")
                        {
                            strResult += "请选择所属学校";
                            return strResult;
                        }

                        #region 教课信息
                        // The teaching list is rebuilt on every call, so rows from an earlier
                        // attempt never carry over. It is filled before the personal fields are
                        // copied.
                        register.teacherList = new List<teacher>();
                        // Each grid row is read through its named cells teaGrade, Class, teaCourse
                        // and IFHeadmaster. ToString is called on each Value, so a cell whose
                        // Value is null throws here.
                        foreach (DataGridViewRow dr in dgv_attribute.Rows)
                        {
                            teacher T = new teacher();
                            T.UserLogin = strUserLogin;
                            T.Grade = dr.Cells["teaGrade"].Value.ToString();
                            T.Class = dr.Cells["Class"].Value.ToString();
                            T.Course = dr.Cells["teaCourse"].Value.ToString();
                            T.IFHeadmaster = dr.Cells["IFHeadmaster"].Value.ToString();
                            //赋值
                            if (T.Class == "请选择" && T.Course == "请选择" && T.Grade == "请选择")
                            {
                                //如果表格为空，则跳出
                                continue;
                            }
                            // A fully blank row, with all three set to 请选择, is skipped above. A
                            // row with only some of them chosen rejects the whole form, for
                            // example 初一 / 请选择 / 语文.
                            if ((T.Class == "请选择" || T.Course == "请选择") || T.Grade == "请选择")
                            {
                                strResult += "请填写完整的教课信息";
                                return strResult;
                            }

                            // Duplicates are judged by login, grade, class and course.
                            // IFHeadmaster is not compared, so two rows of 初一, 一班, 语文 that differ
                            // only in that flag still count as the same entry.
                            if (register.teacherList.Where(s => s.UserLogin == T.UserLogin && s.Grade == T.Grade && s.Class == T.Class && s.Course == T.Course).ToList().Count > 0)
                            {
                                strResult += "教课信息存在相同数据";
                                return strResult;
                            }

                            register.teacherList.Add(T);
                        }
                        // At least one complete row is needed. A grid holding only blank rows
                        // leaves the list empty and fails here.
                        if (register.teacherList.Count() == 0)
                        {
                            strResult += "请填写\"教课信息\"";
                            return strResult;
                        }
                        #endregion

                        #endregion
                        #region 赋属具体值
                        p_UserInfo_Teacher.UserLogin = strUserLogin;
                        p_UserInfo_Teacher.Name = txtName_Tea.Text.Trim();
                        // The teacher's ID number and telephone are stored with no presence or
                        // format check, and the ID is upper-cased. Phase and school are stored as
                        // trimmed display text.
                        p_UserInfo_Teacher.IDNumber = txtID_Tea.Text.Trim().ToUpper();
                        if (rdMan_Tea.Checked == true)
                        {
                            p_UserInfo_Teacher.Sex = "男";
                        }
                        else if (rdWomen_Tea.Checked == true)
                        {
                            p_UserInfo_Teacher.Sex = "女";
                        }
                        p_UserInfo_Teacher.Telephone = txtTel_Tea.Text.Trim();
                        p_UserInfo_Teacher.Email = txtEmail_Tea.Text.Trim();
                        p_UserInfo_Teacher.Phase = combo_jieduan_teacher.Text.Trim();
                        p_UserInfo_Teacher.School = combo_school_teacher.Text.Trim();
                        strResult = "成功";
                        #endregion
                    }
                    else if (RoleName == "家长")
                    {
                        #region 登录判断

                        // The parent branch needs a name, at least one child ID and an email. The
                        // telephone is optional.
                        if (string.IsNullOrEmpty(txtName_par.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }
                        // These tests use the raw Text without Trim, so an entry made only of
                        // spaces counts as filled.
                        if (string.IsNullOrEmpty(txtID_Par_1.Text) && string.IsNullOrEmpty(txtID_Par_2.Text))
                        {

                            strResult += "请输入孩子的学籍号";
                            return strResult;
                        }
                        // Two equal IDs are rejected. The comparison is exact and on the raw text,
                        // so ab12 and AB12 are not seen as equal here, although both are stored as
                        // AB12.
                        if (!string.IsNullOrEmpty(txtID_Par_1.Text) && !string.IsNullOrEmpty(txtID_Par_2.Text) && txtID_Par_1.Text == txtID_Par_2.Text)
                        {

                            strResult += "孩子1与孩子2学籍号重复，如果您只有一个孩子，只需填写孩子1学籍号";
                            return strResult;
                        }
                        Regex IDREgular = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                        // Each child ID is format-checked only when it is present, so a blank
                        // child 2 is accepted.
                        if (!string.IsNullOrEmpty(txtID_Par_1.Text))
                        {
                            if (!IDREgular.IsMatch(txtID_Par_1.Text))
                            {

                                strResult += "孩子1的学籍号的格式应包含数字或字母";
                                return strResult;
                            }
                        }
                        if (!string.IsNullOrEmpty(txtID_Par_2.Text))
                        {
                            if (!IDREgular.IsMatch(txtID_Par_2.Text))
                            {

                                strResult += "孩子2的学籍号的格式应包含数字或字母";
                                return strResult;
                            }
                        }
                        // A non-empty telephone passes if it matches num3 or num4, for example
                        // 13812345678 or 0123-1234567.
                        if (!string.IsNullOrEmpty(txtTel_Par.Text.Trim()))
                        {
                            if (!num3.IsMatch(txtTel_Par.Text.Trim()) && !num4.IsMatch(txtTel_Par.Text.Trim()))
                            {

                                strResult += "请输入正确的手机号码格式或座机号码格式";
                                return strResult;
                            }
                        }

                        if (string.IsNullOrEmpty(txtEmail_Par.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(txtEmail_Par.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        // The address must be chosen, and it is stored below as its displayed
                        // name.
                        if (combo_organ_parent.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属地址";
                            return strResult;
                        }

                        #endregion
                        #region 赋属具体值
                        p_UserInfo_Parent.UserLogin = strUserLogin;
                        p_UserInfo_Parent.Name = txtName_par.Text.Trim();
                        p_UserInfo_Parent.IDNumber1 = txtID_Par_1.Text.Trim().ToUpper();
                        p_UserInfo_Parent.IDNumber2 = txtID_Par_2.Text.Trim().ToUpper();
                        if (rdMan_Par.Checked == true)
                        {
                            p_UserInfo_Parent.Sex = "男";
                        }
                        else if (rdWomen_Par.Checked == true)
                        {
                            p_UserInfo_Parent.Sex = "女";
                        }
                        p_UserInfo_Parent.Telephone = txtTel_Par.Text.Trim();
                        p_UserInfo_Parent.Email = txtEmail_Par.Text.Trim();
                        p_UserInfo_Parent.Address = combo_organ_parent.Text;
                        strResult = "成功";
                        #endregion
                    }
                    else if (RoleName == "第三方机构")
                    {
                        #region 登录判断
                        // Only the presence of the credit code is checked, not its format.
                        if (string.IsNullOrEmpty(txt_SocialCOde_Third.Text.Trim()))
                        {
                            strResult += "请输入统一社会信用代码";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(txt_Email_Third.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(txt_Email_Third.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        // The telephone is optional and uses the same mobile-or-landline rule as
                        // the parent branch.
                        if (!string.IsNullOrEmpty(txt_Phone_Third.Text.Trim()))
                        {
                            if (!num3.IsMatch(txt_Phone_Third.Text.Trim()) && !num4.IsMatch(txt_Phone_Third.Text.Trim()))
                            {
                                strResult += "请输入正确的手机号码格式或座机号码格式";
                                return strResult;
                            }
                        }

                        if (cb_Organ_TirdParty.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属区县";
                            return strResult;
                        }
                        #endregion
                        #region 赋值
                        //包含区县管理和学校管理
                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        // This branch writes into p_UserInfo_PuTong, the model shared by the
                        // general-user, third-party, school-admin and county-admin branches.
                        // Fields a branch does not set keep their earlier values.
                        p_UserInfo_PuTong.SocialCOde = txt_SocialCOde_Third.Text.Trim();
                        p_UserInfo_PuTong.Telephone = txt_Phone_Third.Text.Trim();
                        p_UserInfo_PuTong.Email = txt_Email_Third.Text.Trim();
                        // OrganID comes from SelectedValue, which depends on the ValueMember of
                        // this box. If SelectedValue is null, ToString throws.
                        p_UserInfo_PuTong.OrganID = cb_Organ_TirdParty.SelectedValue.ToString();
                        strResult = "成功";
                        #endregion
                    }
                    else if (RoleName == "学校管理员")
                    {
                        #region 登录判断
                        if (string.IsNullOrEmpty(txt_Name_School.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(txt_Email_School.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(txt_Email_School.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        // Phase, county and school must all be chosen, and each is tested by its
                        // placeholder text.
                        if (cb_Phase_School.Text.Trim() == "请选择")
                        {
                            strResult += "请选择学段";
                            return strResult;
                        }
                        // The county box is only validated here. The stored OrganID below comes
                        // from the school box.
                        if (cb_County_School.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属区县";
                            return strResult;
                        }
                        if (cb_School_School.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属学校";
                            return strResult;
                        }

                        #endregion
                        #region 赋值

                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = txt_Name_School.Text.Trim();
                        if (rb_Man_School.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "男";
                        }
                        else if (rb_Women_School.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "女";
                        }
                        p_UserInfo_PuTong.Email = txt_Email_School.Text.Trim();
                        // PhaseID and OrganID are taken from the selected values of the phase and
                        // school boxes, not from their displayed text.
                        p_UserInfo_PuTong.PhaseID = cb_Phase_School.SelectedValue.ToString();
                        p_UserInfo_PuTong.OrganID = cb_School_School.SelectedValue.ToString();
                        strResult = "成功";
                        #endregion
                    }
                    else if (RoleName == "区县管理员")
                    {
                        #region 登录判断
                        if (string.IsNullOrEmpty(txt_Name_County.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }

                        if (string.IsNullOrEmpty(txt_Email_County.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(txt_Email_County.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        // The county admin must choose a county, and its selected value becomes
                        // OrganID below.
                        if (cb_County_County.Text.Trim() == "请选择")
                        {
                            strResult += "请选择所属区县";
                            return strResult;
                        }

                        #endregion
                        #region 赋值

                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = txt_Name_County.Text.Trim();
                        if (rb_Man_County.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "男";
                        }
                        else if (rb_Women_County.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "女";
                        }
                        p_UserInfo_PuTong.Email = txt_Email_County.Text.Trim();
                        p_UserInfo_PuTong.OrganID = cb_County_County.SelectedValue.ToString();
                        strResult = "成功";
                        #endregion
                    }
                    else
                    {
                        #region 登录判断
                        // The general-user branch needs only a name and a valid email.
                        if (string.IsNullOrEmpty(text_name.Text.Trim()))
                        {
                            strResult += "请输入姓名";
                            return strResult;
                        }
                        if (string.IsNullOrEmpty(text_email.Text.Trim()))
                        {
                            strResult += "请输入邮箱";
                            return strResult;
                        }
                        if (!num2.IsMatch(text_email.Text.Trim()))
                        {
                            strResult += "请输入正确格式的邮箱";
                            return strResult;
                        }
                        #endregion
                        #region 赋值

                        //普通用户
                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = text_name.Text.Trim();
                        // ID number and telephone are optional here and stored with no check. The
                        // ID is upper-cased.
                        p_UserInfo_PuTong.IDNumber = text_idnumber.Text.Trim().ToUpper();
                        if (rdMan.Checked == true)
                        {
                            p_UserInfo_PuTong.Sex = "男";
                        }
                        else if (rdWomen.Checked == true)
                        {
                            p_UserInfo_PuTong.Sex = "女";
                        }
                        p_UserInfo_PuTong.Telephone = text_tel.Text.Trim();
                        p_UserInfo_PuTong.Email = text_email.Text.Trim();
                        strResult = "成功";
                        #endregion
                    }
                    #endregion
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// 为修改个人信息调整界面
        /// </summary>
        /// <param name="nCode">1为修改密码，2为修改个人信息，10为绑定家长、其他为各角色的个人信息界面</param>
        private void AjustUI(int nCode)
        {
            #region 模块单独显示

            // Codes 3 to 9 show one role panel inside pnl_UserInfo and hide the other six. Codes
            // 1, 2 and 10 choose which of the three top-level pages fills pnl_Top. Code 0 and any
            // unlisted code change nothing.
            switch (nCode)
            {
                case 0:
                    break;

                case 3:
                    //普通
                    panel_putong.Visible = true;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;

                    // Each role case also hides pic_pwd and shows pic_Info, matching the
                    // personal-information page. pic_Bind is left as it is.
                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    // Role panels sit 52 pixels below the top of pnl_UserInfo, take its current
                    // width and are 450 pixels high.
                    panel_putong.Location = new Point(0, 52);
                    panel_putong.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 4:
                    //教师
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = true;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    // Besides the placement, this case first moves the panel into pnl_UserInfo, as
                    // the student, third-party, school and county cases also do.
                    panel_teacher.Parent = pnl_UserInfo;
                    panel_teacher.Location = new Point(0, 52);
                    panel_teacher.Size = new Size(pnl_UserInfo.Width, 450);

                    //初始化相关下拉单信息
                    #region 初始化教课下拉
                    List<string> grade = new List<string>() {
                                    "请选择","一年级","二年级","三年级","四年级","五年级","六年级"
                                    ,"初一","初二","初三","高一","高二","高三"
                                };
                    // The grade list is the placeholder plus twelve grades, 一年级 to 高三. This class
                    // list is the placeholder plus fifty class names, 一班 to 五十班.
                    List<string> classses = new List<string>() {
                                    "请选择", "一班", "二班", "三班", "四班", "五班", "六班", "七班", "八班", "九班", "十班","十一班","十二班","十三班","十四班",
                                     "十五班","十六班","十七班","十八班","十九班","二十班","二十一班","二十二班","二十三班","二十四班","二十五班","二十六班",
                                     "二十七班","二十八班","二十九班","三十班","三十一班","三十二班","三十三班","三十四班","三十五班","三十六班","三十七班",
                                     "三十八班","三十九班","四十班","四十一班","四十二班","四十三班","四十四班","四十五班","四十六班","四十七班","四十八班",
                                     "四十九班","五十班"
                                };

                    // Course names are copied from courselist, which InitialCombo fills from the
                    // 课程 items. If courselist is still null, the foreach throws. This list has no
                    // 请选择 entry.
                    List<string> course = new List<string>();
                    foreach (Register_ChaXunViewModel s in courselist)
                    {
                        course.Add(s.Name);
                    }
                    #endregion
                    break;
                case 6:
                    //家长
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = true;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    panel_parent.Location = new Point(0, 52);
                    panel_parent.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 5:
                    //学生
                    panel_putong.Visible = false;
                    panel_student.Visible = true;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    // As in the teacher case, the student panel is moved into pnl_UserInfo and
                    // then placed at the role-panel position.
                    panel_student.Parent = pnl_UserInfo;
                    panel_student.Location = new Point(0, 52);
                    panel_student.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 7:
                    //第三方机构
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = true;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    pnl_thirdParty.Parent = pnl_UserInfo;
                    pnl_thirdParty.Location = new Point(0, 52);
                    pnl_thirdParty.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 8:
                    //学校管理员
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = true;
                    pnl_County.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    pnl_School.Parent = pnl_UserInfo;
                    pnl_School.Location = new Point(0, 52);
                    pnl_School.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 9:
                    //区域管理员
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = true;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;

                    pnl_County.Parent = pnl_UserInfo;
                    pnl_County.Location = new Point(0, 52);
                    pnl_County.Size = new Size(pnl_UserInfo.Width, 450);
                    break;
                case 1:
                    //修改密码
                    btn_PwdInfo.ForeColor = Color.FromArgb(1, 107, 255);
                    btn_Info.ForeColor = Color.FromArgb(26, 26, 26);
                    btn_BindParentInfo.ForeColor = Color.FromArgb(26, 26, 26);
                    // The password page is moved into pnl_Top and made to fill it from (0, 0) with
                    // pnl_Top's size. The other two pages are only hidden.
                    pnl_Pwd.Parent = pnl_Top;
                    pnl_Pwd.Visible = true;
                    pnl_UserInfo.Visible = false;
                    pnl_BingParent.Visible = false;

                    pic_pwd.Visible = true;
                    pic_Info.Visible = false;
                    pic_Bind.Visible = false;

                    pnl_Pwd.Top = 0;
                    pnl_Pwd.Left = 0;
                    pnl_Pwd.Size = pnl_Top.Size;
                    break;
                case 2:
                    //查看或修改个人信息
                    btn_PwdInfo.ForeColor = Color.FromArgb(26, 26, 26);
                    btn_Info.ForeColor = Color.FromArgb(1, 107, 255);
                    btn_BindParentInfo.ForeColor = Color.FromArgb(26, 26, 26);
                    // The information page is moved into pnl_Top and fills it, while the password
                    // and bind pages are hidden. The role panel inside it is chosen separately by
                    // codes 3 to 9.
                    pnl_UserInfo.Parent = pnl_Top;
                    pnl_UserInfo.Visible = true;
                    pnl_Pwd.Visible = false;
                    pnl_BingParent.Visible = false;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = true;
                    pic_Bind.Visible = false;

                    pnl_UserInfo.Top = 0;
                    pnl_UserInfo.Left = 0;
                    pnl_UserInfo.Size = pnl_Top.Size;
                    break;
                case 10:
                    //绑定家长
                    btn_PwdInfo.ForeColor = Color.FromArgb(26, 26, 26);
                    btn_Info.ForeColor = Color.FromArgb(26, 26, 26);
                    btn_BindParentInfo.ForeColor = Color.FromArgb(1, 107, 255);
                    // The bind page is moved into pnl_Top and sized to fill it, and only pic_Bind
                    // stays visible among the three page icons.
                    pnl_BingParent.Parent = pnl_Top;
                    pnl_Pwd.Visible = false;
                    pnl_UserInfo.Visible = false;
                    pnl_BingParent.Visible = true;

                    pic_pwd.Visible = false;
                    pic_Info.Visible = false;
                    pic_Bind.Visible = true;

                    pnl_BingParent.Top = 0;
                    pnl_BingParent.Left = 0;
                    pnl_BingParent.Size = pnl_Top.Size;
                    break;
            }
            #endregion
        }
    }
}
