/*
 * Implements the event handlers of a personal-information form that drive cascading school, grade,
 * class and course combo boxes, the parent-binding panel and the switching between the
 * information, password and parent tabs. When a school is picked, the form fetches that school's
 * grade and class records from the service, tidies their names, and keeps them in ClassList
 * (students) or TeacherClassList (teachers). The grade handlers later filter those stored lists to
 * fill the class box, so a school must be chosen before a grade. The parent-binding code reads and
 * clears the bound parent's login in txt_BindUserLogin, and the unbind handler relies on that
 * text. The tab buttons show exactly one content panel at a fixed position and size, then call the
 * matching loader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Inbar.Core.Json;
using FenrotiaSystemModel.Model;
using AlneDor;
using AlneDor.Helper;
using AlneDor.ViewModels;
using System.Linq;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    ///修改个人信息窗口
    /// </summary>
    public partial class InforManagerNew : Form
    {
        #region 老师获取相关信息
        /// <summary>
        /// 学校切换事件
        /// </summary>
        private void combo_school_teacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Teacher school change. First it narrows the course list to the chosen school, and
            // then it reloads that school's grades and classes. SelectedValue is read outside the
            // try block, so an exception raised there is not caught by this handler's catch.
            string orgID = combo_school_teacher.SelectedValue.ToString();

            List<Register_ChaXunViewModel> courslist = new List<Register_ChaXunViewModel>();
            // Keeps only the courses whose OrganID matches the chosen school. The selected value
            // is read and converted again here rather than reusing orgID, but the two give the
            // same string.
            courslist = courselist.Where(s => s.OrganID == combo_school_teacher.SelectedValue.ToString()).ToList();
            Register_ChaXunViewModel newitem = new Register_ChaXunViewModel()
            {
                strID = "0",
                Name = "请选择"

            };
            // A "请选择" entry with strID "0" is put first so that index 0 is always a placeholder,
            // even when the school has no courses.
            courslist.Insert(0, newitem);
            cb_Course.DataSource = courslist;
            cb_Course.SelectedIndex = 0;

            //初始化学校下的相关年级班级
            try
            {
                // The organ ID is passed through JiaJieMi.EncodeStr before it is sent to
                // GetGradeAndClass. The reply is either the grade and class records as JSON or a
                // string that contains "ERROR:".
                string e_OrganID = JiaJieMi.EncodeStr(orgID);
                string returnResult = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));

                //从服务器获取信息有误
                if (returnResult.Contains("ERROR:"))
                {
                    if (returnResult.Contains("ERROR:"))
                    {
                        // Shows the reply with its first "ERROR:".Length characters removed, which
                        // is the server's message once the leading marker is dropped.
                        ShowTiShi(returnResult.Substring("ERROR:".Length), "3", "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
                    }
                }
                //初始化成功
                else
                {

                    // Stores the teacher's grade and class records in TeacherClassList.
                    // cb_Grade_Teacher_SelectedIndexChanged_1 filters this list later, so it must
                    // be set before a grade is picked.
                    TeacherClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(returnResult);
                    //班级年级初始化，年级不重复，并且不按照学年降序
                    List<classes> cb_Gradelist = new List<classes>();
                    List<classes> cb_Classlist = new List<classes>();
                    // If the server returns an empty list, the tidying and grouping steps are
                    // skipped, and both boxes end up holding only the placeholder.
                    if (TeacherClassList.Count() > 0)
                    {
                        #region 班级美化

                        foreach (var item in TeacherClassList)
                        {
                            // Removes the trailing 级 from each grade name, so "2019级" becomes
                            // "2019". The grade box and the later grade filter both use this
                            // trimmed name.
                            item.GradeName = item.GradeName.TrimEnd('级');
                            int classIndex = 0;
                            // For class names that contain a dash, such as "1-3班", the part before
                            // the dash is converted with ToInt32 and the part after it loses its
                            // trailing 班. Only the first two dash-separated parts are kept.
                            if (item.ClassName.Contains("-"))
                            {
                                string[] classArr = item.ClassName.Split('-');
                                classIndex = classArr[0].ToInt32();
                                item.ClassName = classIndex + "-" + classArr[1].TrimEnd('班');
                            }
                            else
                            {
                                // For a name with no dash, the trailing 班 is removed and the rest
                                // is converted with ToInt32. The class name is then replaced by
                                // that number as text.
                                classIndex = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = classIndex.ToString();
                            }

                        }

                        //获取不重复的年级列表
                        var result = TeacherClassList.GroupBy(s => s.GradeName, s => s);

                        // Grouping by GradeName leaves one entry per grade, in the order each
                        // grade first appears. The first record of each group represents that
                        // grade in the grade box.
                        foreach (IGrouping<String, classes> item in result)
                        {
                            cb_Gradelist.Add(item.First());
                        }
                        #endregion
                    }

                    //首个默认addd
                    classes newclassitem = new classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "请选择"
                    };
                    // The same placeholder object starts both lists. The class list holds nothing
                    // else at this point, because real classes are only added when a grade is
                    // chosen.
                    cb_Gradelist.Insert(0, newclassitem);
                    cb_Classlist.Insert(0, newclassitem);

                    //初始化年级、班级
                    cb_Grade_Teacher.DataSource = cb_Gradelist;
                    cb_Class_Teacher.DataSource = cb_Classlist;
                    // Both boxes are reset to the placeholder, so no grade or class is selected
                    // right after a school change.
                    cb_Grade_Teacher.SelectedIndex = 0;
                    cb_Class_Teacher.SelectedIndex = 0;

                }
            }
            catch (System.Exception ex)
            {
                // Any failure in the request, the parsing or the name tidying shows the same
                // generic retry message.
                ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
            }
        }



        //学生 -- 学校切换
        private void combo_school_student_SelectedIndexChanged(object sender, EventArgs e)
        {
            //初始化学校下的相关年级班级
            try
            {
                // Student version of the school change. It does the same fetch and tidying but
                // stores the result in ClassList and does not touch the course box.
                string orgID = combo_school_student.SelectedValue.ToString();

                string e_OrganID = JiaJieMi.EncodeStr(orgID);
                string returnResult = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));

                //从服务器获取信息有误
                if (returnResult.Contains("ERROR:"))
                {
                    if (returnResult.Contains("ERROR:"))
                    {
                        ShowTiShi(returnResult.Substring("ERROR:".Length), "3", "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
                    }
                }
                //初始化成功
                else
                {

                    // ClassList is the source that cb_Grade_Student_SelectedIndexChanged filters.
                    // If this request fails, ClassList keeps whatever value it had before.
                    ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(returnResult);

                    List<classes> cb_Gradelist = new List<classes>();
                    List<classes> cb_Classlist = new List<classes>();

                    if (ClassList.Count() > 0)
                    {
                        #region 班级美化

                        foreach (var item in ClassList)
                        {
                            item.GradeName = item.GradeName.TrimEnd('级');
                            int classIndex = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                string[] classArr = item.ClassName.Split('-');
                                classIndex = classArr[0].ToInt32();
                                item.ClassName = classIndex + "-" + classArr[1].TrimEnd('班');
                            }
                            else
                            {
                                classIndex = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = classIndex.ToString();
                            }

                        }

                        //获取不重复的年级列表
                        var result = ClassList.GroupBy(s => s.GradeName, s => s);

                        foreach (IGrouping<String, classes> item in result)
                        {
                            cb_Gradelist.Add(item.First());
                        }
                        #endregion
                    }

                    //首个默认add
                    classes newclassitem = new classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "请选择"
                    };
                    cb_Gradelist.Insert(0, newclassitem);
                    cb_Classlist.Insert(0, newclassitem);


                    cb_Grade_Student.DataSource = cb_Gradelist;
                    cb_Class_Student.DataSource = cb_Classlist;

                    // After binding, the grade box text is set to CurrentGrade so the student's
                    // saved grade is shown again. The value must match a grade name in its trimmed
                    // form, without 级.
                    cb_Grade_Student.Text = CurrentGrade;
                }
            }
            catch (System.Exception ex)
            {
                ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
            }
        }

        //学生 -- 年级切换
        private void cb_Grade_Student_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // The grade box's Text is used as the key, so it must match the trimmed GradeName
                // values in ClassList. When the placeholder "请选择" is chosen, nothing matches and
                // the list holds only the placeholder.
                string strGradeName = cb_Grade_Student.Text;
                List<classes> list = new List<classes>();
                list = ClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes newclassitem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                list.Insert(0, newclassitem);
                cb_Class_Student.DataSource = list;
                // Shows the student's saved CurrentClass again in the rebuilt class list. The
                // value has to match a tidied class name, such as "3" or "1-3".
                cb_Class_Student.Text = CurrentClass;
            }
            catch (Exception ex)
            {
                //连接超时提示，跳转过来
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    // Only an exception whose message contains this exact channel-closed text gets
                    // the timeout prompt. Any other failure gets the generic class-loading
                    // message.
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "修改个人信息", "3");
                }
            }
        }
        

        //老师 -- 年级切换
        private void cb_Grade_Teacher_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Teacher grade change. It filters TeacherClassList by the trimmed grade text, in
                // the same way as the student handler.
                string strGradeName = cb_Grade_Teacher.Text;

                List<classes> list = new List<classes>();
                list = TeacherClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes newclassitem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                list.Insert(0, newclassitem);


                cb_Class_Teacher.DataSource = list;

                // Unlike the student handler, this resets the teacher's class box to the
                // placeholder instead of restoring a saved class.
                cb_Class_Teacher.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                //连接超时提示，跳转过来
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "修改个人信息", "3");
                }
            }


        }

        #endregion
        
        #region 第三方用户获取相关信息
        private void InforManager_FormClosed(object sender, FormClosedEventArgs e) 
        {
            try 
            {

            }
            catch { }
        }

        private void cb_County_School_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while the county box shows the placeholder. Otherwise it fills the
            // school box with the schools whose HignOrganID equals the chosen county's value.
            if (cb_County_School.Text != "请选择")
            {
                string CountyID = cb_County_School.SelectedValue.ToString();
                List<Register_ChaXunViewModel> schools = SchoolList.Where(s => s.HignOrganID == CountyID).ToList();
                Register_ChaXunViewModel newitem = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择"

                };
                // The school list always gets its own "请选择" entry at index 0, even when the county
                // has no schools.
                schools.Insert(0, newitem);
                cb_School_School.DataSource = schools;
            }
        }
        #endregion 第三方用户获取相关信息
       
        #region 绑定家长信息
        private void btn_BindCancel_Click(object sender, EventArgs e)
        {
            // Sets DialogResult to Cancel before closing, so code that opened this form as a
            // dialog sees a cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_BindParentInfo_Click(object sender, EventArgs e)
        {
            // Rearranges the layout through AjustUI with the bind-parent code, then loads the
            // currently bound parent.
            AjustUI(UI_CODE_BINDPARENT);
            InitParentInfo();
        }

        /// <summary>
        /// 绑定家长信息
        /// </summary>
        private void InitParentInfo()
        {
            try
            {
                string result = string.Empty;
                //加密处理
                string e_strStuNo = JiaJieMi.EncodeStr(strStuNo);
                // Sends the encoded student number along with the already-encoded sign, login,
                // password, client version and MAC fields. Those fields must be set before this
                // call.
                result = ServicesAPI.Connect(proxy => proxy.ChaXun_BindParentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strStuNo));

                //服务器返回错误信息
                if (result.Contains("ERROR:"))
                {
                    ShowTiShi(result.Substring("ERROR:".Length), "绑定家长信息", "3");
                }
                //服务器返回字符串
                else
                {
                    // An empty reply means no parent is bound, so both boxes are cleared.
                    // btn_DeleteBind_Click relies on the empty login box to detect this.
                    if (result == "")
                    {
                        txt_BindName.Text = "";
                        txt_BindUserLogin.Text = "";
                    }
                    else
                    {
                        //转换为对象
                        user pModel = JsonSerializer.DataContractJsonDeserialize<user>(result);
                        // Any other reply is read as a JSON user object, and its UserLogin and
                        // Name fill the binding boxes.
                        this.txt_BindUserLogin.Text = pModel.UserLogin;
                        this.txt_BindName.Text = pModel.Name;
                    }


                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("数据初始化失败，请切换页面后重试", "修改个人信息", "3");
                }

            }
        }


        private void btn_DeleteBind_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty login box is taken to mean nothing is bound, so the handler returns
                // before asking for confirmation or calling the service.
                if (this.txt_BindUserLogin.Text == "")
                {
                    ShowTiShi("您当前未绑定家长信息，无须进行解绑", "绑定家长信息", "2");
                    return;
                }
                // Three confirmations are asked in a row. Only a Cancel result stops the process,
                // and any other result moves on to the next step.
                DialogResult result = MessageHelper.BoxShow("绑定家长信息|2", "解绑后家长将看不到你录入的信息，你确定要解绑吗？", GetLocationEvent(), GetSizeEvent(), this, true);
                if (result == DialogResult.Cancel)
                    return;

                DialogResult result1 = MessageHelper.BoxShow("绑定家长信息|2", "再次确认：你确定要解绑吗？", GetLocationEvent(), GetSizeEvent(), this, true);
                if (result1 == DialogResult.Cancel)
                    return;

                DialogResult result2 = MessageHelper.BoxShow("绑定家长信息|2", "最终确认：你确定要解绑吗？", GetLocationEvent(), GetSizeEvent(), this, true);
                if (result2 == DialogResult.Cancel)
                    return;

                string result3 = string.Empty;
                //加密处理
                string e_strStuNo = JiaJieMi.EncodeStr(strStuNo);
                // The parent login to unbind is taken from the text box that InitParentInfo
                // filled, encoded in the same way as the student number.
                string e_ParUserLogin = JiaJieMi.EncodeStr(this.txt_BindUserLogin.Text);
                result3 = ServicesAPI.Connect(proxy => proxy.Delete_BindParentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac
                    , e_strStuNo, e_ParUserLogin));

                //服务器返回错误信息
                if (result3.Contains("ERROR:"))
                {
                    ShowTiShi(result3.Substring("ERROR:".Length), "绑定家长信息", "3");
                }
                //服务器返回字符串
                else
                {
                    // On success both boxes are cleared, so pressing unbind again hits the "not
                    // bound" check instead of calling the service.
                    ShowTiShi("解绑成功","绑定家长信息", "1");
                    this.txt_BindUserLogin.Text = "";
                    this.txt_BindName.Text = "";

                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("解绑家长信息失败，请稍后重试", "修改个人信息", "3");
                }
            }
        }

        #region 按钮点上变色
        private void btn_DeleteBind_MouseEnter(object sender, EventArgs e)
        {
            // Swaps the unbind button's background image on hover. MouseLeave below restores the
            // default image.
            this.btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("s解绑按钮-悬停点击", "png");
        }
       
        private void btn_DeleteBind_MouseLeave(object sender, EventArgs e)
        {
            this.btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("s解绑按钮-默认", "png");
        }
        #endregion
        #endregion

        #region UI
        private void btn_Information_Click(object sender, System.EventArgs e)
        {
            // Marks the information tab as current and swaps the three tab images so that only
            // this tab looks selected.
            CurrentSelect = "个人信息";
            if (CurrentSelect == "个人信息")
            {
                //变色
                this.btn_Information.BackgroundImage = ImageHelper.GetImage("s个人信息-选中", "png");
                this.btn_Password.BackgroundImage = ImageHelper.GetImage("s个人密码-默认", "png");
                this.btn_ParentInfo.BackgroundImage = ImageHelper.GetImage("s家长信息-默认", "png");

                //背景
                this.pic_Content.BackgroundImage = ImageHelper.GetImage("s个人信息-背景", "png");

                //根据用户类型做不同处理
                if (roleid == "r004")//学生
                {
                    // Role r004 (student, as the code's own comment says) shows only the student
                    // panel. Each role branch hides every other role panel, the parent-binding
                    // panel and the password panel.
                    this.panel_student.Visible = true;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;

                    // Every content panel is placed at (184, 84) with size 735×447, so whichever
                    // panel is shown fills the same area on the background.
                    this.panel_student.Location = new Point(184, 84);
                    this.panel_student.Size = new Size(735, 447);
                }
                else if (roleid == "r005")//家长
                {
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = true;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.panel_parent.Location = new Point(184, 84);
                    this.panel_parent.Size = new Size(735, 447);
                }
                else if (roleid == "r003")//老师
                {
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = true;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.panel_teacher.Location = new Point(184, 84);
                    this.panel_teacher.Size = new Size(735, 447);
                }
                else if (roleid == "r007")//学校
                {
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = true;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.pnl_School.Location = new Point(184, 84);
                    this.pnl_School.Size = new Size(735, 447);
                }
                else if (roleid == "r008")//第三方
                {
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = true;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.pnl_thirdParty.Location = new Point(184, 84);
                    this.pnl_thirdParty.Size = new Size(735, 447);
                }
                else if (roleid == "r002")//区县管理员
                {
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = false;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = true;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.pnl_County.Location = new Point(184, 84);
                    this.pnl_County.Size = new Size(735, 447);
                }
                else//普通管理员
                {
                    // Any roleid that is not r002, r003, r004, r005, r007 or r008 falls through to
                    // the ordinary administrator panel.
                    this.panel_student.Visible = false;
                    this.panel_parent.Visible = false;
                    this.panel_teacher.Visible = false;
                    this.pnl_School.Visible = false;
                    this.panel_putong.Visible = true;
                    this.pnl_thirdParty.Visible = false;
                    this.pnl_County.Visible = false;
                    this.pnl_BingParent.Visible = false;

                    //密码隐藏
                    this.pnl_Pwd.Visible = false;
                    this.panel_putong.Location = new Point(184, 84);
                    this.panel_putong.Size = new Size(735, 447);
                }
                // Loads the user's details after the right panel is visible. InitialRoleInfo is
                // called for every role.
                InitialRoleInfo();//初始化用户信息


            }
        }

        private void btn_Password_Click(object sender, EventArgs e)
        {
            // The password tab hides every role panel and the parent-binding panel and shows only
            // pnl_Pwd.
            CurrentSelect = "个人密码";
            if (CurrentSelect == "个人密码")
            {
                //变色
                this.btn_Information.BackgroundImage = ImageHelper.GetImage("s个人信息-默认", "png");
                this.btn_Password.BackgroundImage = ImageHelper.GetImage("s个人密码-选中", "png");
                this.btn_ParentInfo.BackgroundImage = ImageHelper.GetImage("s家长信息-默认", "png");

                //背景
                this.pic_Content.BackgroundImage = ImageHelper.GetImage("s个人密码-背景", "png");

                //角色的信息隐藏
                this.panel_student.Visible = false;
                this.panel_parent.Visible = false;
                this.panel_teacher.Visible = false;
                this.pnl_School.Visible = false;
                this.panel_putong.Visible = false;
                this.pnl_thirdParty.Visible = false;
                this.pnl_County.Visible = false;
                this.pnl_BingParent.Visible = false;

                //密码可视
                this.pnl_Pwd.Visible = true;
                // pnl_Pwd takes the same position and size as the role panels.
                this.pnl_Pwd.Location = new Point(184, 84);
                this.pnl_Pwd.Size = new Size(735, 447);


                // Resets the password input controls each time the tab is opened.
                InitialPanelInputControls();//初始化密码输入控件              
            }
        }


        private void btn_ParentInfo_Click(object sender, EventArgs e)
        {
            // The parent tab shows only pnl_BingParent and reloads the bound parent from the
            // service each time it is opened.
            CurrentSelect = "家长信息";
            if (CurrentSelect == "家长信息")
            {
                //变色
                this.btn_Information.BackgroundImage = ImageHelper.GetImage("s个人信息-默认", "png");
                this.btn_Password.BackgroundImage = ImageHelper.GetImage("s个人密码-默认", "png");
                this.btn_ParentInfo.BackgroundImage = ImageHelper.GetImage("s家长信息-选中", "png");

                //背景
                this.pic_Content.BackgroundImage = ImageHelper.GetImage("s家长信息-背景", "png");

                //角色的信息隐藏
                this.panel_student.Visible = false;
                this.panel_parent.Visible = false;
                this.panel_teacher.Visible = false;
                this.pnl_School.Visible = false;
                this.panel_putong.Visible = false;
                this.pnl_thirdParty.Visible = false;
                this.pnl_County.Visible = false;
                this.pnl_BingParent.Visible = true;

                //密码隐藏
                this.pnl_Pwd.Visible = false;
                // pnl_BingParent uses the same content-area position and size as the other panels.
                this.pnl_BingParent.Location = new Point(184, 84);
                this.pnl_BingParent.Size = new Size(735, 447);

                //初始化家长信息
                InitParentInfo();

            }
        }
        #endregion

        /// <summary>
        /// 双缓冲绘制，减少闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base CreateParams so that every style the form already sets is
                // kept.
                CreateParams cp = base.CreateParams;
                // ORs in one extended-style bit for the double-buffered painting named in the
                // summary. The other ExStyle bits are left unchanged.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called with disposing true and
            // the container exists. After that, the base Form always releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
