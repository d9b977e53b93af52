/*
 * Event handlers for the registration form drive its cascading selections and its remote lookups.
 * Picking a teacher's or student's organisation asks the service for that organisation's grades
 * and classes, normalises their names, keeps the full list in TeacherClassList or ClassList, and
 * fills the grade box with one entry per grade. Picking a grade then filters that stored list to
 * fill the class box, so an organisation must be loaded before grade filtering has data. Parent
 * student numbers are checked by pattern, then looked up remotely with encoded credentials when
 * the pointer leaves the text box. IFChecked holds the agreement state shared by the checkbox
 * image click and the agreement dialog.
 */
namespace Fenrotia.基础信息管理
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Inbar.Core.Json;
    using AlneDor;
    using AlneDor.Helper;
    using AlneDor.ViewModels;
    using FenrotiaSystemModel.Model;

    public partial class UserRegister : Form
    {
        #region 机构

        /// <summary>
        /// Refills the teacher course box from courselist filtered by the chosen organisation, then
        /// fetches that organisation's grades and classes. SelectedValue is read with ToString
        /// before the try block, so a null value throws out of this handler rather than reaching
        /// its catch.
        /// </summary>
        private void cb_Organ_Teacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            string OrganID = (cb_Organ_Teacher.SelectedValue).ToString();
            List<Register_ChaXunViewModel> Resultlist = new List<Register_ChaXunViewModel>();
            Resultlist = courselist.Where(s => s.OrganID == OrganID).ToList();
            Register_ChaXunViewModel firstcourse = new Register_ChaXunViewModel()
            {
                strID = "0",
                Name = "请选择"
            };
            // The placeholder at index 0 lets the box start on a no-choice row; its strID of "0"
            // sets it apart from real courses.
            Resultlist.Insert(0, firstcourse);

            this.cb_Course_Teacher.DataSource = Resultlist;
            this.cb_Course_Teacher.SelectedIndex = 0;

            //初始化年级班级
            try
            {
                // The organisation ID is encoded with JiaJieMi before it goes to GetGradeAndClass,
                // as is every service argument in this file.
                string e_OrganID = JiaJieMi.EncodeStr(OrganID);
                string result = ServicesAPI.Connect((proxy) => { return proxy.GetGradeAndClass(e_OrganID); });
                // The service reports failure inside its reply. Any reply containing ERROR: is
                // shown with its first six characters (the length of that prefix) cut off, and the
                // grade and class boxes keep their old data.
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("ERROR:"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }
                    return;
                }
                else
                {
                    // The whole decoded list is kept in TeacherClassList so that
                    // cb_Grade_Teacher_SelectedIndexChanged can later filter it by grade.
                    TeacherClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result);
                    List<classes> gradelist = new List<classes>();
                    List<classes> classList = new List<classes>();

                    if (TeacherClassList.Count() > 0)
                    {
                        foreach (var item in TeacherClassList)
                        {
                            // Names are changed in place. A trailing 级 is trimmed from the grade.
                            // The class becomes its number, plus the text after a dash with a
                            // trailing 班 trimmed. For example, "03班" becomes "3" and "02-A班"
                            // becomes "2-A". Only the first two dash-separated parts are kept.
                            item.GradeName = item.GradeName.TrimEnd('级');
                            int a = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                string[] str = item.ClassName.Split('-');
                                a = str[0].ToInt32();
                                item.ClassName = a + "-" + str[1].TrimEnd('班');
                            }
                            else
                            {
                                a = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = a.ToString();
                            }

                        }
                        // Grouping by the trimmed grade name and taking the first item of each
                        // group gives one row per grade, in first-seen order, so the grade box
                        // shows no repeats.
                        var query = from s in TeacherClassList
                                    group s by s.GradeName into g
                                    select g;

                        foreach (var item in query)
                        {
                            gradelist.Add(item.First());
                        }
                    }

                    // One placeholder object is the first row of both boxes; its OrganID of "0"
                    // and its display names mark that nothing is chosen.
                    classes firstclass = new classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "请选择"
                    };
                    gradelist.Insert(0, firstclass);
                    classList.Insert(0, firstclass);

                    this.cb_Grade_Teacher.DataSource = gradelist;//年级专用列表
                    // The class box starts with only the placeholder and gets real rows only when
                    // a grade is picked.
                    this.cb_Class_Teacher.DataSource = classList;//班级专用列表
                    // Changing SelectedIndex can raise the grade box's change handler, which
                    // rebuilds the class box from the grade text then shown.
                    this.cb_Grade_Teacher.SelectedIndex = 0;
                    this.cb_Class_Teacher.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // By the time any failure lands here, the course box has already been refilled;
                // only the grade and class boxes may be left as they were.
                ShowTiShi("数据初始化失败，请稍后重试", "3");
            }
        }

        #endregion


        #region 避免闪烁

        /// <summary>
        /// Sets an extended window style bit in the parameters used when the native window is
        /// created, so the change applies from handle creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        #region 判断是否已经开始上课

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        #endregion 判断是否已经开始上课


        #region 家长注册页面，验证孩子学籍号输入的正确与否

        /// <summary>
        /// 验证孩子1的学籍号填写的正确性，及其合法性
        /// </summary>
        private void txt_StuNo1_Parent_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The number is upper-cased for the lookup, while the pattern check below uses the
                // original text; the case-insensitive pattern accepts either case.
                string strStuNo = txt_StuNo1_Parent.Text.Trim().ToUpper();

                if (strStuNo != "")
                {
                    //验证输入的合法性
                    //用正则表达式验证用户登录ID是否合法（数字和字母组成）
                    Regex regex = new Regex(@"(?i)(^[a-zA-Z0-9]+$)");
                    // Only letters and digits pass. Anything else shows the not-found message
                    // without calling the service.
                    if (!regex.IsMatch(txt_StuNo1_Parent.Text.Trim()))
                    {
                        lab_StuInfo1.Visible = true;
                        lab_StuInfo1.Text = "无该学生信息，请检查孩子1的学籍号";
                    }
                    else
                    {
                        //首先加密
                        string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                        // A signature built from the stored login, password, client version and
                        // MAC is sent encoded to GetStudentInfo, along with each of those values
                        // and the student number.
                        string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                        string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                        string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                        string e_strMac = JiaJieMi.EncodeStr(strMac);
                        string e_stuNo = JiaJieMi.EncodeStr(strStuNo);
                        string result = ServicesAPI.Connect((proxy) => { return proxy.GetStudentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_stuNo); });
                        // A reply without ERROR: is shown as is in the label, and a blank reply
                        // shows the not-found message. An ERROR: reply goes to ShowTiShi and
                        // leaves the label as it was.
                        if (!result.Contains("ERROR:"))
                        {
                            if (result.Trim() == "")
                            {
                                lab_StuInfo1.Visible = true;
                                lab_StuInfo1.Text = "无该学生信息，请检查孩子1的学籍号";
                            }
                            else
                            {
                                lab_StuInfo1.Visible = true;
                                lab_StuInfo1.Text = result;
                            }
                        }
                        else
                        {
                            ShowTiShi(result.Substring("ERROR:".Length), "3");
                            return;
                        }
                    }
                }
                else
                {
                    // Clearing the box hides the label, so stale student details do not stay on
                    // screen.
                    lab_StuInfo1.Visible = false;
                }
            }
            catch (Exception)
            {
                // Exceptions, such as a failed connection or a null reply, show a fixed failure
                // message for the first child.
                ShowTiShi("查询孩子1信息失败", "3");
            }
        }


        /// <summary>
        /// 验证孩子2的学籍号填写的正确性，及其合法性
        /// </summary>
        private void txt_StuNo2_Parent_MouseLeave(object sender, EventArgs e)
        {
            // Follows the first child's handler step for step, using txt_StuNo2_Parent and
            // lab_StuInfo2; the allowed characters and the service call are the same.
            try
            {
                string strStuNo = txt_StuNo2_Parent.Text.Trim().ToUpper();

                if (strStuNo != "")
                {
                    //验证输入的合法性
                    //用正则表达式验证用户登录ID是否合法（数字和字母组成）
                    Regex regex = new Regex(@"(?i)^[0-9a-zA-Z]+$");
                    if (!regex.IsMatch(txt_StuNo2_Parent.Text.Trim()))
                    {
                        lab_StuInfo2.Visible = true;
                        lab_StuInfo2.Text = "无该学生信息，请检查孩子2的学籍号";
                    }
                    else
                    {
                        //首先加密
                        string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                        string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                        string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                        string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                        string e_strMac = JiaJieMi.EncodeStr(strMac);
                        string e_stuNo = JiaJieMi.EncodeStr(strStuNo);
                        string result = ServicesAPI.Connect((proxy) => 
                        { return proxy.GetStudentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_stuNo); });
                        if (!result.Contains("ERROR:"))
                        {
                            if (result.Trim() == "")
                            {
                                lab_StuInfo2.Visible = true;
                                lab_StuInfo2.Text = "无该学生信息，请检查孩子2的学籍号";
                            }
                            else
                            {
                                lab_StuInfo2.Visible = true;
                                lab_StuInfo2.Text = result;
                            }
                        }
                        else
                        {
                            ShowTiShi(result.Substring("ERROR:".Length), "3");
                            return;
                        }
                    }
                }
                else
                {
                    lab_StuInfo2.Visible = false;
                }
            }
            catch (Exception)
            {
                ShowTiShi("查询孩子2信息失败", "3");
            }
        }
        #endregion


        #region 选择是否同意用户协议

        /// <summary>
        /// 是否同意用户协议
        /// </summary>
        private void cb_Image_Click(object sender, EventArgs e)
        {
            // The clicked control is cast to PictureBox, so one handler can serve each role's
            // checkbox image. The image and IFChecked are always switched together so that they
            // stay in step.
            PictureBox image = sender as PictureBox;
            if (IFChecked == false)
            {
                image.BackgroundImage = ImageHelper.GetImage("复选框-选中", "png");
                IFChecked = true;
            }
            else if (IFChecked == true)
            {
                image.BackgroundImage = ImageHelper.GetImage("复选框", "png");
                IFChecked = false;
            }
            return;
        }


        /// <summary>
        /// 点击协议，阅读相归协议
        /// </summary>
        private void lab_XieYi_Click(object sender, EventArgs e)
        {
            // Only an OK result from the agreement dialog marks agreement. It sets IFChecked
            // rather than toggling it, and checks the image of the box for the role chosen in
            // combo_role. Any other role text leaves IFChecked and the images unchanged.
            DialogResult dialogResult = MessageHelper.AddShow("用户协议", Location, Size, this, "UserAgreement", "");
            if (dialogResult == DialogResult.OK)
            {
                //复选框的选中状态
                if (combo_role.Text == "学生")
                {
                    this.cb_Student.BackgroundImage = ImageHelper.GetImage("复选框-选中", "png");
                    IFChecked = true;
                }
                else if (combo_role.Text == "教师")
                {
                    this.cb_Teacher.BackgroundImage = ImageHelper.GetImage("复选框-选中", "png");
                    IFChecked = true;
                }
                else if (combo_role.Text == "家长")
                {
                    this.cb_Parent.BackgroundImage = ImageHelper.GetImage("复选框-选中", "png");
                    IFChecked = true;
                }
                else if (combo_role.Text == "第三方机构")
                {
                    this.cb_Party.BackgroundImage = ImageHelper.GetImage("复选框-选中", "png");
                    IFChecked = true;
                }
            }
        }

        #endregion


        #region 选择学生注册的机构，更改班级年级

        /// <summary>
        /// Same flow as the teacher organisation handler without the course step. The list is
        /// stored in ClassList for cb_Grade_Student_SelectedIndexChanged. Here SelectedValue is
        /// read inside the try block, so a null value ends in the generic failure message.
        /// </summary>
        private void cb_Organ_Student_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string OrganID = (cb_Organ_Student.SelectedValue).ToString();
                string e_OrganID = JiaJieMi.EncodeStr(OrganID);
                string result = ServicesAPI.Connect((proxy) => { return proxy.GetGradeAndClass(e_OrganID); });
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("ERROR:"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3");
                    }
                    return;
                }
                else
                {
                    ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result);
                    List<classes> gradelist = new List<classes>();
                    List<classes> classList = new List<classes>();

                    if (ClassList.Count() > 0)
                    {
                        foreach (var item in ClassList)
                        {
                            // Same name normalisation as for teachers. Grade filtering later
                            // compares the box text against these trimmed names, so both must stay
                            // in the same form.
                            item.GradeName = item.GradeName.TrimEnd('级');
                            int a = 0;
                            if (item.ClassName.Contains("-"))
                            {
                                string[] str = item.ClassName.Split('-');
                                a = str[0].ToInt32();
                                item.ClassName = a + "-" + str[1].TrimEnd('班');
                            }
                            else
                            {
                                a = item.ClassName.TrimEnd('班').ToInt32();
                                item.ClassName = a.ToString();
                            }

                        }
                        var query = from s in ClassList
                                    group s by s.GradeName into g
                                    select g;

                        foreach (var item in query)
                        {
                            gradelist.Add(item.First());
                        }
                    }
                    classes firstclass = new classes()
                    {
                        OrganID = "0",
                        GradeName = "请选择",
                        ClassName = "请选择"
                    };
                    gradelist.Insert(0, firstclass);
                    classList.Insert(0, firstclass);

                    // As for teachers, the class box holds only the placeholder until a grade is
                    // chosen.
                    this.cb_Grade_Student.DataSource = gradelist;//年级专用列表
                    this.cb_Class_Student.DataSource = classList;//班级专用列表
                    this.cb_Grade_Student.SelectedIndex = 0;
                    this.cb_Class_Student.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ShowTiShi("数据初始化失败，请稍后重试", "3");
            }
        }

        #region 选择年级，选择班级

        /// <summary>
        /// 选择年级
        /// </summary>
        private void cb_Grade_Student_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Filters the stored ClassList by the displayed grade text. Picking the
                // placeholder gives just the placeholder row unless a class has that grade name.
                // If no organisation has been loaded yet, ClassList is null and Where throws,
                // which the catch below reports.
                string strGradeName = this.cb_Grade_Student.Text;
                List<classes> Resultlist = new List<classes>();
                Resultlist = ClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes firstclass = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                // The placeholder is put back at the top of every filtered list, so index 0 always
                // means no class is chosen.
                Resultlist.Insert(0, firstclass);

                this.cb_Class_Student.DataSource = Resultlist;
                this.cb_Class_Student.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A message matching the closed-channel text from the service connection shows a
                // timeout hint. Any other error, such as ClassList still being null, shows a
                // class-loading failure with type "2" instead of "3".
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "2");
                }
            }
        }




        #endregion 选择年级，选择班级

        #endregion


        #region 选择教师年级，班级

        private void cb_Grade_Teacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Teacher counterpart of the student grade handler, filtering the TeacherClassList
                // filled by cb_Organ_Teacher_SelectedIndexChanged; an unloaded list ends in the
                // same catch messages.
                string strGradeName = this.cb_Grade_Teacher.Text;
                List<classes> Resultlist = new List<classes>();
                Resultlist = TeacherClassList.Where(s => s.GradeName == strGradeName).ToList();
                classes firstclass = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                Resultlist.Insert(0, firstclass);

                this.cb_Class_Teacher.DataSource = Resultlist;
                this.cb_Class_Teacher.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "2");
                }
            }
        }

        #endregion

        private void UserRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose call, where
        /// disposing is true. The base Form then releases the window and its controls in either
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
