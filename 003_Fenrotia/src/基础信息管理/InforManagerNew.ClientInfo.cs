/*
 * Loads lookup lists from the server into the form's combo boxes, checks the password or
 * personal-information inputs for the current role, switches which panel is visible, and submits a
 * password change. InitialCombo fetches one JSON list, splits it by Type and binds each part, with
 * a "请选择" placeholder, to the matching combos. It also keeps SchoolList and courselist for later
 * use. GetClentInfo reads those controls back, rejecting a placeholder selection, and copies
 * accepted values into p_InfoManagerAttributes_Pwd, one of the p_UserInfo_* objects or
 * register.teacherList. It reports failure as a string holding "ERROR:". btn_OK_Pwd_Click runs
 * that check with code 1, then serializes, encodes and sends the filled password object through
 * ServicesAPI.Connect.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneDor.ViewModels;
using Inbar.Core.Json;
using AlneDor.Attributes;
using System.ServiceModel;
using AlviLio;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using FenrotiaSystemModel;
using System.Data.SQLite;
using System.Drawing.Imaging;

namespace Fenrotia.基础信息管理
{
    public partial class InforManagerNew : Form
    {
        #region 获取下拉单数据
        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitialCombo()
        {
            // Any exception while fetching, deserializing or binding lands in the catch below.
            // Bindings made before the failure stay in place, and no message is shown.
            try
            {
                string backMessage = "";
                // The reply is either a JSON array or an error text. Contains is used, so the
                // "ERROR:" marker is recognised wherever it appears in the reply.
                backMessage = ServicesAPI.Connect(proxy => proxy.Initialcombo());
                if (backMessage.Contains("ERROR:"))
                {
                    // Clearing IFShow records that initialisation failed; what follows is left to
                    // the code that reads the flag.
                    IFShow = false;
                    // Only network errors show the server's own text. Substring assumes the marker
                    // starts the reply, so "ERROR:网络异常…" is shown as "网络异常…". Any other error gets
                    // the fixed "下拉单初始化失败" text.
                    if (backMessage.Contains("网络异常"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "修改个人信息", "3");
                    }
                    else
                    {
                        ShowTiShi("下拉单初始化失败", "修改个人信息", "3");
                    }
                    return;
                }
                List<Register_ChaXunViewModel> allList = new List<Register_ChaXunViewModel>();
                // All lookup categories arrive in one list. Each category below is picked out by
                // its Type value, so an unknown Type is simply ignored.
                allList = JsonSerializer.DataContractJsonDeserialize<List<Register_ChaXunViewModel>>(backMessage);
                //学段
                List<Register_ChaXunViewModel> jiedaolist = new List<Register_ChaXunViewModel>();
                jiedaolist = allList.Where(s => s.Type == "学段").ToList();
                // The placeholder goes in at index 0 so that SelectedIndex 0 shows it.
                // GetClentInfo detects "nothing chosen" by comparing the combo's Text with this
                // Name, so the Name must stay "请选择". This list sets nID on the placeholder, while
                // the school and address lists set strID.
                Register_ChaXunViewModel newXueduan = new Register_ChaXunViewModel() { nID = "0", Name = "请选择" };
                jiedaolist.Insert(0, newXueduan);
                // One list instance is bound to three combos. Combos on the same form that share a
                // data source object and BindingContext share one currency position in WinForms,
                // so their selections move together.
                combo_jieduan_student.DataSource = jiedaolist;
                combo_jieduan_student.SelectedIndex = 0;
                combo_jieduan_teacher.DataSource = jiedaolist;
                combo_jieduan_teacher.SelectedIndex = 0;
                cb_Phase_School.DataSource = jiedaolist;
                cb_Phase_School.SelectedIndex = 0;

                //学校
                List<Register_ChaXunViewModel> schoollist = new List<Register_ChaXunViewModel>();
                schoollist = allList.Where(s => s.Type == "学校").ToList();
                Register_ChaXunViewModel newSchool = new Register_ChaXunViewModel() { strID = "0", Name = "请选择" };
                schoollist.Insert(0, newSchool);
                combo_school_student.DataSource = schoollist;
                combo_school_student.SelectedIndex = 0;
                combo_school_teacher.DataSource = schoollist;
                combo_school_teacher.SelectedIndex = 0;
                cb_School_School.DataSource = schoollist;
                cb_School_School.SelectedIndex = 0;
                // SchoolList keeps the school list including its placeholder at index 0.
                SchoolList = schoollist;

                //课程
                courselist = allList.Where(s => s.Type == "课程").ToList();
                //地址
                List<Register_ChaXunViewModel> organlist = new List<Register_ChaXunViewModel>();
                organlist = allList.Where(s => s.Type == "地址").ToList();
                Register_ChaXunViewModel neworgan = new Register_ChaXunViewModel() { strID = "0", Name = "请选择" };

                // Same placeholder convention as the school list: strID "0" and Name "请选择" at
                // index 0.
                organlist.Insert(0, neworgan);
                combo_organ_parent.DataSource = organlist;
                combo_organ_parent.SelectedIndex = 0;
                cb_Organ_TirdParty.DataSource = organlist;
                cb_Organ_TirdParty.SelectedIndex = 0;
                // For roleid "r007", an extra entry is inserted at index 1, after the two combos
                // above were bound and before the two below are bound. List<T> raises no change
                // notifications, so the position of this insert relative to each DataSource
                // assignment decides which combos are handed the list with it.
                if (roleid == "r007")
                {
                    Register_ChaXunViewModel neworgan2 = new Register_ChaXunViewModel() { strID = "Org100001", Name = "青岛市" };
                    organlist.Insert(1, neworgan2);
                }
                cb_County_School.DataSource = organlist;
                cb_County_School.SelectedIndex = 0;
                cb_County_County.DataSource = organlist;
                cb_County_County.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Failure is recorded only through IFShow; the user gets no message from this
                // path.
                IFShow = false;
            }
        }
        #endregion

        #region 检查合法性
        /// <summary>
        /// 检查页面合法
        /// </summary>
        private string GetClentInfo(int nCode)
        {
            // \w also matches letters beyond ASCII, so the 6–12 count is of word characters, not
            // just a–z and 0–9. For example, "abc_12" (6) passes and "abc12" (5) fails.
            Regex regex = new Regex(@"^\w{6,12}$");//6~12数字字母
            Regex emailRegex = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");//邮箱
            // Eleven digits starting with 1 and then 3–9: "13800000000" passes, "12800000000"
            // fails.
            Regex phoneRegex = new Regex(@"^1[3456789]\d{9}$");
            // Accepts 7–8 digits with an optional 3–4 digit area code and hyphen, plus an optional
            // 1–4 digit extension after a second hyphen, e.g. "0532-1234567" or "0532-1234567-12".
            // The leading (\d{11}) alternative sits outside the ^…$ anchors, so any text
            // containing eleven consecutive digits also matches.
            Regex zuojiRegex = new Regex(@"((\d{11})|^((\d{7,8})|(\d{4}|\d{3})-(\d{7,8})|(\d{4}|\d{3})-(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1})|(\d{7,8})-(\d{4}|\d{3}|\d{2}|\d{1}))$)");
            // Matches 15 digits, 18 digits, or 17 digits followed by X or x.
            Regex IDNumber = new Regex(@"^(^\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$");
            // Each failing check appends its message to this prefix and returns at once, so only
            // the first problem is reported. A pass overwrites the whole string with a success
            // word, and an nCode other than 1 or 2 returns the bare "ERROR:".
            string strBack = "ERROR:";
            switch (nCode)
            {
                // Password checks run in a fixed order, and each value that passes is stored at
                // once. After a failure, p_InfoManagerAttributes_Pwd therefore holds the fields
                // accepted before it. The old password is only required to be non-empty.
                case 1://密码修改             
                    #region 密码
                    //检查原密码
                    if ((txt_OldPwd.Text.Trim()).IsNullOrEmpty())
                    {
                        strBack += "请输入原密码";
                        return strBack;
                    }
                    p_InfoManagerAttributes_Pwd.OldPwd = txt_OldPwd.Text.Trim();
                    //检查新密码
                    if ((txt_NewPwd.Text.Trim()).IsNullOrEmpty())
                    {
                        strBack += "请输入新密码";
                        return strBack;
                    }
                    // The text is trimmed before matching, so spaces at either end are dropped
                    // rather than rejected by the pattern.
                    if (!regex.IsMatch(txt_NewPwd.Text.Trim()))
                    {
                        strBack += "新密码的格式不正确\n密码只能包含字母、数字和下划线，且长度在6~12之间";
                        return strBack;
                    }
                    p_InfoManagerAttributes_Pwd.NewPwd = txt_NewPwd.Text.Trim();
                    //检查确认密码
                    if ((txt_Pwd_QueRen.Text.Trim()).IsNullOrEmpty())
                    {
                        strBack += "请输入确认密码";
                        return strBack;
                    }
                    if (!regex.IsMatch(txt_Pwd_QueRen.Text.Trim()))
                    {
                        strBack += "确认密码的格式不正确\n密码只能包含字母、数字和下划线，且长度在6~12之间";
                        return strBack;
                    }
                    p_InfoManagerAttributes_Pwd.NewPwd_Sure = txt_Pwd_QueRen.Text.Trim();
                    //检查密码是否相同
                    if (txt_NewPwd.Text.Trim() != txt_Pwd_QueRen.Text.Trim())
                    {
                        strBack += "输入的新密码与确认密码不相同，请重新输入";
                        return strBack;
                    }
                    p_InfoManagerAttributes_Pwd.NewPwd_Sure = txt_Pwd_QueRen.Text.Trim();
                    // The password case ends with "正确" while the information case ends with "成功";
                    // callers only look for the "ERROR:" marker.
                    strBack = "正确";
                    #endregion
                    break;
                // The branch is chosen by the exact RoleName text. Any value not listed, including
                // an empty one, falls through to the final general branch.
                case 2://信息修改
                    #region 信息
                    #region 学生信息
                    // Student: name, student number, phase, school, grade, class and email are
                    // required; telephone is copied without any check.
                    if (RoleName == "学生")
                    {
                        //设置存储参数
                        //检查姓名
                        if ((txtName_stu.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查学籍号
                        if ((txtID_stu.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入学籍号";
                            return strBack;
                        }
                        // Only letters and digits are allowed: "ab12" passes, "ab-12" fails. The
                        // value is upper-cased when stored.
                        Regex digLetRegex = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                        if (!digLetRegex.IsMatch(txtID_stu.Text.Trim()))
                        {
                            strBack += "学籍号格式应包含数字或者字母";
                            return strBack;
                        }
                        //检查学段
                        if (combo_jieduan_student.Text.Trim() == "请选择")
                        {
                            strBack += "请选择学习阶段";
                            return strBack;
                        }
                        //检查学校
                        if (combo_school_student.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属学校";
                            return strBack;
                        }
                        //检查年级
                        if (cb_Grade_Student.Text.Trim() == "请选择")
                        {
                            strBack += "请选择年级";
                            return strBack;
                        }
                        //检查班级
                        if (cb_Class_Student.Text.Trim() == "请选择")
                        {
                            strBack += "请选择班级";
                            return strBack;
                        }
                        //检查邮箱
                        if ((txtEmail_stu.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txtEmail_stu.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        // Values reach p_UserInfo_Student only after every student check has
                        // passed, so a failed check leaves the object as it was.
                        p_UserInfo_Student.UserLogin = strUserLogin;
                        p_UserInfo_Student.Name = txtName_stu.Text.Trim();
                        p_UserInfo_Student.IDNumber = txtID_stu.Text.Trim().ToUpper();
                        //设置性别
                        if (rdMan_stu.Checked)
                        {
                            p_UserInfo_Student.Sex = "男";
                        }
                        else if (rdWomen_stu.Checked)
                        {
                            p_UserInfo_Student.Sex = "女";
                        }

                        p_UserInfo_Student.Telephone = txtTel_stu.Text.Trim();
                        p_UserInfo_Student.Email = txtEmail_stu.Text.Trim();
                        // Phase, school, grade and class are stored as their display names, not as
                        // IDs.
                        p_UserInfo_Student.Phase = combo_jieduan_student.Text;
                        p_UserInfo_Student.School = combo_school_student.Text;
                        p_UserInfo_Student.Grade = cb_Grade_Student.Text;
                        p_UserInfo_Student.Class = cb_Class_Student.Text;
                        strBack = "成功";
                    }
                    #endregion

                    #region 教师
                    else if (RoleName == "教师")
                    {
                        #region 信息
                        //设置存储参数
                        //检查姓名
                        if ((txtName_Tea.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查学段
                        if (combo_jieduan_teacher.Text.Trim() == "请选择")
                        {
                            strBack += "请选择教学阶段";
                            return strBack;
                        }
                        //检查学校
                        if (combo_school_teacher.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属学校";
                            return strBack;
                        }
                        //检查邮箱
                        if ((txtEmail_Tea.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txtEmail_Tea.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        #endregion

                        #region 教课
                        if (combo_jieduan_teacher.Text == "请选择")
                        {
                            strBack += "请选择教学阶段";
                            return strBack;
                        }
                        if (combo_school_teacher.Text == "请选择")
                        {
                            strBack += "请选择所属学校";
                            return strBack;
                        }
                        //检查教课信息
                        register.teacherList = new List<teacher>();
                        // ToString is called directly on each cell, so every row must hold
                        // non-null values in teaGrade, Class, teaCourse and IFHeadmaster for the
                        // loop to finish.
                        foreach (DataGridViewRow dr in dgv_attribute.Rows)
                        {
                            teacher t = new teacher();
                            t.UserLogin = strUserLogin;
                            t.Grade = dr.Cells["teaGrade"].Value.ToString();
                            t.Class = dr.Cells["Class"].Value.ToString();
                            t.Course = dr.Cells["teaCourse"].Value.ToString();
                            t.IFHeadmaster = dr.Cells["IFHeadmaster"].Value.ToString();
                            //增加判断:如果"年级 班级 课程"同时等于"请选择",则跳过
                            if (t.Class == "请选择" && t.Course == "请选择" && t.Grade == "请选择")
                            { }//跳过本次
                            else
                            {
                                if ((t.Class == "请选择" || t.Course == "请选择") || t.Grade == "请选择")
                                {
                                    strBack += "请填写完整的教课信息";
                                    return strBack;
                                }
                                //检查重复
                                if (register.teacherList.Where(s => (s.UserLogin == t.UserLogin && s.Grade == t.Grade && s.Class == t.Class && s.Course == t.Course)).ToList().Count > 0)
                                {
                                    strBack += "教课信息存在相同数据";
                                    return strBack;
                                }
                                register.teacherList.Add(t);
                            }

                        }
                        // This is reached only when every row was skipped or the grid is empty.
                        if (register.teacherList.Count() == 0)
                        {
                            strBack += "请填写\"教课信息\"";
                            return strBack;
                        }
                        p_UserInfo_Teacher.UserLogin = strUserLogin;
                        p_UserInfo_Teacher.Name = txtName_Tea.Text.Trim();
                        // The teacher's ID number is copied without any format check, only trimmed
                        // and upper-cased.
                        p_UserInfo_Teacher.IDNumber = txtID_Tea.Text.Trim().ToUpper();
                        //设置性别
                        if (rdMan_Tea.Checked)
                        {
                            p_UserInfo_Teacher.Sex = "男";
                        }
                        else if (rdWomen_Tea.Checked)
                        {
                            p_UserInfo_Teacher.Sex = "女";
                        }
                        p_UserInfo_Teacher.Telephone = txtTel_Tea.Text.Trim();
                        p_UserInfo_Teacher.Email = txtEmail_Tea.Text.Trim();
                        p_UserInfo_Teacher.Phase = combo_jieduan_teacher.Text.Trim();
                        p_UserInfo_Teacher.School = combo_school_teacher.Text.Trim();

                        strBack = "成功";
                        #endregion

                    }
                    #endregion

                    #region 家长
                    else if (RoleName == "家长")
                    {
                        //检查姓名
                        if ((txtName_par.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查学籍号
                        if ((txtID_Par_1.Text).IsNullOrEmpty() && (txtID_Par_2.Text).IsNullOrEmpty())
                        {
                            strBack += "请输入孩子的学籍号";
                            return strBack;
                        }
                        //检查是否重复
                        if (!(txtID_Par_1.Text).IsNullOrEmpty() && !(txtID_Par_2.Text).IsNullOrEmpty() && txtID_Par_1.Text == txtID_Par_2.Text)
                        {
                            strBack += "孩子1与孩子2学籍号重复，如果您只有一个孩子，只需填写孩子1学籍号";
                            return strBack;
                        }
                        Regex regex2 = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                        if (!(txtID_Par_1.Text).IsNullOrEmpty())
                        {
                            if (!regex2.IsMatch(txtID_Par_1.Text))
                            {
                                strBack += "孩子1的学籍号的格式应包含数字或字母";
                                return strBack;
                            }
                        }
                        if (!(txtID_Par_2.Text).IsNullOrEmpty())
                        {
                            if (!regex2.IsMatch(txtID_Par_2.Text))
                            {
                                strBack += "孩子2的学籍号的格式应包含数字或字母";
                                return strBack;
                            }
                        }
                        //检查座机或手机
                        if (!String.IsNullOrEmpty(txtTel_Par.Text.Trim()))
                        {
                            if (!phoneRegex.IsMatch(txtTel_Par.Text.Trim()) && !zuojiRegex.IsMatch(txtTel_Par.Text.Trim()))
                            {
                                strBack += "请输入正确的手机号码格式或座机号码格式";
                                return strBack;
                            }
                        }
                        //检查邮箱
                        if ((txtEmail_Par.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txtEmail_Par.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        //检查所属地址
                        if (combo_organ_parent.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属地址";
                            return strBack;
                        }
                        p_UserInfo_Parent.UserLogin = strUserLogin;
                        p_UserInfo_Parent.Name = txtName_par.Text.Trim();
                        p_UserInfo_Parent.IDNumber1 = txtID_Par_1.Text.Trim().ToUpper();
                        p_UserInfo_Parent.IDNumber2 = txtID_Par_2.Text.Trim().ToUpper();

                        //设置性别
                        if (rdMan_Par.Checked)
                        {
                            p_UserInfo_Parent.Sex = "男";
                        }
                        else if (rdWomen_Par.Checked)
                        {
                            p_UserInfo_Parent.Sex = "女";
                        }
                        p_UserInfo_Parent.Telephone = txtTel_Par.Text.Trim();
                        p_UserInfo_Parent.Email = txtEmail_Par.Text.Trim();
                        // The address is stored as the combo's display text.
                        p_UserInfo_Parent.Address = combo_organ_parent.Text;
                        strBack = "成功";
                    }
                    #endregion

                    #region 第三方机构
                    else if (RoleName == "第三方机构")
                    {
                        //检查统一社会信用代码
                        if ((txt_SocialCOde_Third.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入统一社会信用代码";
                            return strBack;
                        }
                        //检查邮箱
                        if ((txt_Email_Third.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txt_Email_Third.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        //检查座机或手机
                        if (!String.IsNullOrEmpty(txt_Phone_Third.Text.Trim()))
                        {
                            if (!phoneRegex.IsMatch(txt_Phone_Third.Text.Trim()) && !zuojiRegex.IsMatch(txt_Phone_Third.Text.Trim()))
                            {
                                strBack += "请输入正确的手机号码格式或座机号码格式";
                                return strBack;
                            }
                        }
                        //检查所属区县
                        if (cb_Organ_TirdParty.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属区县";
                            return strBack;
                        }

                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.SocialCOde = txt_SocialCOde_Third.Text.Trim();
                        p_UserInfo_PuTong.Telephone = txt_Phone_Third.Text.Trim();
                        p_UserInfo_PuTong.Email = txt_Email_Third.Text.Trim();
                        // The organisation is stored by the combo's SelectedValue rather than its
                        // text. The placeholder was excluded just above, so a real entry is
                        // selected at this point.
                        p_UserInfo_PuTong.OrganID = cb_Organ_TirdParty.SelectedValue.ToString();

                        strBack = "成功";
                    }
                    #endregion
                    #region 学校管理员
                    else if (RoleName == "学校管理员")
                    {
                        //检查姓名
                        if ((txt_Name_School.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查邮箱
                        if ((txt_Email_School.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txt_Email_School.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        //检查学段
                        if (cb_Phase_School.Text.Trim() == "请选择")
                        {
                            strBack += "请选择学段";
                            return strBack;
                        }
                        //检查所属区县
                        if (cb_County_School.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属区县";
                            return strBack;
                        }
                        //检查所属学校
                        if (cb_School_School.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属学校";
                            return strBack;
                        }
                        // The third-party, school-administrator, district-administrator and
                        // general branches all write into p_UserInfo_PuTong, each setting a
                        // different subset of its fields.
                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = txt_Name_School.Text.Trim();
                        //设置性别
                        if (rb_Man_School.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "男";
                        }
                        else if (rb_Women_School.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "女";
                        }
                        p_UserInfo_PuTong.Email = txt_Email_School.Text.Trim();
                        p_UserInfo_PuTong.PhaseID = cb_Phase_School.SelectedValue.ToString();
                        // OrganID receives the school's value here, while the district branch
                        // below puts the district's value in the same field.
                        p_UserInfo_PuTong.OrganID = cb_School_School.SelectedValue.ToString();

                        strBack = "成功";
                    }
                    #endregion
                    #region 区县管理员
                    else if (RoleName == "区县管理员")
                    {
                        //检查姓名
                        if ((txt_Name_County.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查邮箱
                        if ((txt_Email_County.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(txt_Email_County.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        //检查所属区县
                        if (cb_County_County.Text.Trim() == "请选择")
                        {
                            strBack += "请选择所属区县";
                            return strBack;
                        }
                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = txt_Name_County.Text.Trim();
                        //设置性别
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

                        strBack = "成功";
                    }
                    #endregion
                    #region 其他
                    else//普通
                    {
                        //设置存储参数
                        //检查姓名
                        if ((text_name.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入姓名";
                            return strBack;
                        }
                        //检查邮箱
                        if ((text_email.Text.Trim()).IsNullOrEmpty())
                        {
                            strBack += "请输入邮箱";
                            return strBack;
                        }
                        if (!emailRegex.IsMatch(text_email.Text.Trim()))
                        {
                            strBack += "请输入正确格式的邮箱";
                            return strBack;
                        }
                        p_UserInfo_PuTong.UserLogin = strUserLogin;
                        p_UserInfo_PuTong.Name = text_name.Text.Trim();
                        p_UserInfo_PuTong.IDNumber = text_idnumber.Text.Trim().ToUpper();
                        //设置性别
                        if (rdMan.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "男";
                        }
                        else if (rdWomen.Checked)
                        {
                            p_UserInfo_PuTong.Sex = "女";
                        }
                        p_UserInfo_PuTong.Telephone = text_tel.Text.Trim();
                        p_UserInfo_PuTong.Email = text_email.Text.Trim();
                        strBack = "成功";
                    }
                    #endregion
                    #endregion
                    break;
            }
            return strBack;
        }
        #endregion

        #region UI切换模块
        /// <summary>
        /// 切换UI方法
        /// </summary>
        /// <param name="nCode"></param>
        private void AjustUI(int nCode)
        {
            // Codes 3–9 each show one of the seven role panels at (0,52) and hide the other six.
            // Codes 1, 2 and 10 switch only the password and bind-parent panels, leaving the role
            // panels as they are. Code 0, and any value not listed, changes nothing.
            switch (nCode)
            {
                #region 信息修改
                case 0://切换UI，信息修改

                    break;
                case 3:
                    panel_putong.Visible = true;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;
                    panel_putong.Location = new Point(0, 52);
                    break;
                case 4:
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = true;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;
                    panel_teacher.Location = new Point(0, 52);

                    List<string> gradelist = new List<string> { "请选择", "一年级", "二年级", "三年级", "四年级", "五年级", "六年级", "初一", "初二", "初三", "高一", "高二", "高三" };
                    List<string> ClassList = new List<string> { "请选择", "一班", "二班", "三班", "四班", "五班", "六班", "七班", "八班", "九班", "十班", "十一班", "十二班", "十三班", "十四班", "十五班", "十六班", "十七班", "十八班", "十九班", "二十班", "二十一班", "二十二班", "二十三班", "二十四班", "二十五班", "二十六班", "二十七班", "二十八班", "二十九班", "三十班", "三十一班", "三十二班", "三十三班", "三十四班", "三十五班", "三十六班", "三十七班", "三十八班", "三十九班", "四十班", "四十一班", "四十二班", "四十三班", "四十四班", "四十五班", "四十六班", "四十七班", "四十八班", "四十九班", "五十班" };
                    //课程
                    List<String> courseList = new List<string>();
                    foreach (Register_ChaXunViewModel r in courselist)
                    {
                        courseList.Add(r.Name);
                    }
                    break;
                case 6:
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = true;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;
                    panel_parent.Location = new Point(0, 52);
                    break;
                case 5:
                    panel_putong.Visible = false;
                    panel_student.Visible = true;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;
                    panel_student.Location = new Point(0, 52);
                    break;
                case 7:
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = true;
                    pnl_School.Visible = false;
                    pnl_County.Visible = false;
                    pnl_thirdParty.Location = new Point(0, 52);
                    break;
                case 8:
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = true;
                    pnl_County.Visible = false;
                    pnl_School.Location = new Point(0, 52);
                    break;
                case 9:
                    panel_putong.Visible = false;
                    panel_student.Visible = false;
                    panel_teacher.Visible = false;
                    panel_parent.Visible = false;
                    pnl_thirdParty.Visible = false;
                    pnl_School.Visible = false;
                    pnl_County.Visible = true;
                    pnl_County.Location = new Point(0, 52);
                    break;
                #endregion
                #region 切换密码
                case 1://切换UI，密码修改
                    // Switching to the password view also resets btn_Information's background to
                    // the image loaded under that name from ImageHelper.
                    btn_Information.BackgroundImage = ImageHelper.GetImage("s个人信息-默认", "png");
                    pnl_Pwd.Visible = true;
                    pnl_BingParent.Visible = false;
                    // The panel is placed at the top-left corner of its container, over whatever
                    // is there.
                    pnl_Pwd.Top = 0;
                    pnl_Pwd.Left = 0;
                    break;

                #endregion
                #region 清空
                case 2://清空
                    // Hides both overlay panels, which uncovers whatever role panel is currently
                    // visible.
                    pnl_Pwd.Visible = false;
                    pnl_BingParent.Visible = false;
                    break;
                #endregion
                #region 显示绑定家长
                case 10://显示绑定家长
                    pnl_Pwd.Visible = false;
                    // pnl_Pwd is hidden first so the bind-parent panel, also placed at (0,0), does
                    // not share the space with it.
                    pnl_BingParent.Visible = true;
                    pnl_BingParent.Top = 0;
                    pnl_BingParent.Left = 0;
                    break;
                #endregion
            }
        }

        #endregion

        #region 如果是修改密码
        /// <summary>
        /// 修改密码事件
        /// </summary>
        private void btn_OK_Pwd_Click(object sender, EventArgs e)
        {
            // Errors from validation, serialization, encoding or the service call are caught below
            // and shown as a message.
            try
            {
                string strJianYan = string.Empty;
                // Code 1 runs the password checks and, on success, leaves the trimmed old, new and
                // confirm values in p_InfoManagerAttributes_Pwd for the steps below.
                strJianYan = GetClentInfo(1);
                if (strJianYan.Contains("ERROR:"))
                {
                    ShowTiShi(strJianYan.Substring("ERROR:".Length), "修改个人密码", "3");
                    return;
                }
                // The filled password object is turned into JSON and passed through
                // JiaJieMi.EncodeStr. The encoded text is sent together with the session's
                // e_strSign, e_strUserLogin, e_strPassword, e_strClientVer and e_strMac values.
                string strJson = JsonSerializer.DataContractJsonSerialize(p_InfoManagerAttributes_Pwd);
                string e_attrXiuGai = JiaJieMi.EncodeStr(strJson);
                string backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_PwdInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attrXiuGai));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "修改个人密码", "3");
                    return;
                }
                // Success is recognised by the "XinXi:" marker. A reply with neither marker ends
                // the handler with nothing shown.
                if (backMessage.Contains("XinXi:"))//保存成功
                {
                    // The box is placed using the form's GetLocationEvent and GetSizeEvent
                    // results. Only an OK answer sets the form's DialogResult, which closes the
                    // form when it was opened with ShowDialog.
                    DialogResult result = MessageHelper.BoxShow("修改个人密码|1", "修改成功", GetLocationEvent(), GetSizeEvent(), this, false);
                    if (result == DialogResult.OK)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                // The timeout hint depends on matching this exact exception text. Any other
                // message, or the same message in another wording, gets the generic failure text.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "修改个人密码", "3");
                }
                else
                {
                    ShowTiShi("修改密码失败", "修改个人密码", "3");
                }
            }
        }

        /// <summary>
        /// 个人密码界面
        /// </summary>
        private void btn_PwdInfo_Click(object sender, EventArgs e)
        {
            // The password panel is shown first, and InitialPanelInputControls runs after it.
            AjustUI(1);
            InitialPanelInputControls();
        }
        #endregion
    }
}
