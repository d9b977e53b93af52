/*
 * Handles this form's combo and button events for choosing a school, grade, class and course, and
 * for showing or removing a student's parent binding. Choosing a school asks the service for its
 * grades and classes through ServicesAPI.Connect, normalizes the names in place and keeps the list
 * in TeacherClassList or ClassList. The grade combo then gets one entry per grade, and choosing a
 * grade filters the kept list into the class combo, so the school handler must run first or the
 * grade handlers have nothing to filter. Service replies are strings, and a reply containing
 * "ERROR:" is shown through ShowTiShi and ends the handler. The combo lists built here start with
 * a "请选择" placeholder at index 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Helper;

using Inbar.Core.Json;
using Fenrotia.Properties;
using FenrotiaSystemModel;
using AlviLio;
using FenrotiaSystemModel.Model;
using AlneDor.ViewModels;
using AlneDor;
using System.ServiceModel;

namespace Fenrotia.基础信息管理
{
    public partial class InforManager : Form
    {
        #region 事件

        /// <summary>
        /// Rebuilds the teacher-side course, grade and class combos for the chosen school. Courses
        /// come from the in-memory courselist, while grades and classes come from the service.
        /// </summary>
        private void combo_school_teacher_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strOrganID = combo_school_teacher.SelectedValue.ToString();

            //更新科目列表
            List<Register_ChaXunViewModel> lstcourse = new List<Register_ChaXunViewModel>();
            // Where returns a new list, so inserting the placeholder below does not change
            // courselist itself.
            lstcourse = courselist.Where(s => s.OrganID == combo_school_teacher.SelectedValue.ToString()).ToList<Register_ChaXunViewModel>();

            Register_ChaXunViewModel reg = new Register_ChaXunViewModel()
            {
                strID = "0",
                Name = "请选择",
            };
            // The placeholder carries strID "0" and sits at index 0, so setting SelectedIndex to 0
            // starts the course combo on it.
            lstcourse.Insert(0, reg);
            this.cb_Course.DataSource = lstcourse;
            this.cb_Course.SelectedIndex = 0;

            //班级----------------------
            try
            {
                // The organ ID goes through JiaJieMi.EncodeStr before it is sent to
                // GetGradeAndClass.
                string e_OrganID = JiaJieMi.EncodeStr(strOrganID);
                string result = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (result.Contains("ERROR:"))
                {
                    // Network errors are shown with the first "ERROR:".Length characters cut off,
                    // so "ERROR:网络异常" is shown as "网络异常". Other errors get a generic message.
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3","3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
                    }
                    return;
                }
                // TeacherClassList is form state that cb_Grade_Teacher_SelectedIndexChanged_1
                // filters later.
                TeacherClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result);


                List<classes> lstGrade = new List<classes>();
                List<classes> l2 = new List<classes>();


                if (TeacherClassList.Count() > 0)
                {
                    foreach (var ch in TeacherClassList)
                    {
                        // Normalizes each item in place. TrimEnd strips every trailing '级' from
                        // the grade, so "2019级" becomes "2019". A class name with a '-' keeps only
                        // the first two parts, with the first rebuilt from ToInt32's result:
                        // "03-2班" becomes "3-2" if ToInt32 parses "03" as 3. A class name without
                        // a '-' becomes the parsed number alone.
                        ch.GradeName = ch.GradeName.TrimEnd('级');
                        int ChangeClassName = 0;
                        //此判断是为了处理原本的脏数据
                        if (ch.ClassName.Contains("-"))
                        {
                            string[] classParts = ch.ClassName.Split('-');
                            ChangeClassName = classParts[0].ToInt32();
                            ch.ClassName = ChangeClassName + "-" + classParts[1].TrimEnd('班');
                        }
                        else
                        {
                            ChangeClassName = ch.ClassName.TrimEnd('班').ToInt32();
                            ch.ClassName = ChangeClassName + "";
                        }

                    }

                    // GroupBy keeps groups in the order of their first appearance. The first item
                    // of each group becomes that grade's entry, so the grade combo lists each
                    // distinct GradeName once, and its entries are the same objects held in
                    // TeacherClassList.
                    var list = TeacherClassList.GroupBy(s => s.GradeName,
               (s) => s);
                    foreach (var sid in list)
                    {
                        lstGrade.Add(sid.First());
                    }
                }
                // A single placeholder instance with OrganID "0" goes into both the grade and
                // class lists.
                classes emptyItem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };

                lstGrade.Insert(0, emptyItem);
                // l2 holds only the placeholder, so the class combo stays empty until a grade is
                // picked and the grade handler fills it.
                l2.Insert(0, emptyItem);
                this.cb_Grade_Teacher.DataSource = lstGrade;
                this.cb_Class_Teacher.DataSource = l2;
                this.cb_Grade_Teacher.SelectedIndex = 0;
                this.cb_Class_Teacher.SelectedIndex = 0;
            }
            catch (Exception)
            {
                // Any exception in the fetch, deserialization or normalization ends here with a
                // generic message, and the grade and class combos keep their earlier data sources.
                ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
            }
        }
        #endregion

        /// <summary>
        /// Student-side counterpart of the teacher school handler. It fills ClassList the same way,
        /// builds no course list, and preselects the grade by CurrentGrade instead of the
        /// placeholder.
        /// </summary>
        private void combo_school_student_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strOrganID = combo_school_student.SelectedValue.ToString();
                string e_OrganID = JiaJieMi.EncodeStr(strOrganID);
                string result = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (result.Contains("ERROR:"))
                {
                    if (result.Contains("网络异常"))
                    {
                        ShowTiShi(result.Substring("ERROR:".Length), "3", "3");
                    }
                    else
                    {
                        ShowTiShi("数据初始化失败，请稍后重试", "3", "3");
                    }
                    return;
                }
                ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result);



                List<classes> lstGrade = new List<classes>();
                List<classes> l2 = new List<classes>();

                if (ClassList.Count() > 0)
                {
                  
                        foreach (var ch in ClassList)
                        {
                            ch.GradeName = ch.GradeName.TrimEnd('级');
                            int ChangeClassName = 0;
                            //此判断是为了处理原本的脏数据
                            if (ch.ClassName.Contains("-"))
                            {
                                string[] classParts = ch.ClassName.Split('-');
                                ChangeClassName = classParts[0].ToInt32();
                                ch.ClassName = ChangeClassName + "-" + classParts[1].TrimEnd('班');
                            }
                            else
                            {
                                ChangeClassName = ch.ClassName.TrimEnd('班').ToInt32();
                                ch.ClassName = ChangeClassName + "";
                            }

                        }

                    var list = ClassList.GroupBy(s => s.GradeName,
               (s) => s);
                    foreach (var sid in list)
                    {
                        lstGrade.Add(sid.First());
                    }
                }
                classes emptyItem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };

                lstGrade.Insert(0, emptyItem);
                l2.Insert(0, emptyItem);
                this.cb_Grade_Student.DataSource = lstGrade;
                this.cb_Class_Student.DataSource = l2;
                // Setting Text instead of SelectedIndex makes the grade combo follow CurrentGrade,
                // so a stored grade can reappear after the list is rebuilt.
                this.cb_Grade_Student.Text = CurrentGrade;



            }
            catch (Exception)
            {
                ShowTiShi( "数据初始化失败，请稍后重试", "3", "3");

            }

        }

        /// <summary>
        /// Fills the student class combo with the ClassList items whose GradeName equals the grade
        /// combo's text. That text must match the normalized name, for example "2019" and not
        /// "2019级". With the placeholder chosen, no fetched item has GradeName "请选择", so only the
        /// placeholder is listed.
        /// </summary>
        private void cb_Grade_Student_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = this.cb_Grade_Student.Text;

                List<classes> lc = new List<classes>();
                lc = ClassList.Where(s => s.GradeName == strGradeName).ToList();

                classes emptyItem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                lc.Insert(0, emptyItem);
                this.cb_Class_Student.DataSource = lc;

                // CurrentClass is matched against the rebuilt list, so a stored class stays
                // selected when its grade is shown.
                this.cb_Class_Student.Text = CurrentClass;
            }
            catch (Exception ee)
            {
                // The exception message is compared with one fixed channel-closed text to show a
                // timeout prompt, and any other failure shows the class-load message.
                if (ee.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "修改个人信息", "3");
                }
                

            }
        }

        /// <summary>
        /// Teacher-side counterpart filtering TeacherClassList. Unlike the student handler, it
        /// always resets the class combo to the placeholder.
        /// </summary>
        private void cb_Grade_Teacher_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = this.cb_Grade_Teacher.Text;
                List<classes> lc = new List<classes>();
                lc = TeacherClassList.Where(s => s.GradeName == strGradeName).ToList();

                classes emptyItem = new classes()
                {
                    OrganID = "0",
                    GradeName = "请选择",
                    ClassName = "请选择"
                };
                lc.Insert(0, emptyItem);
                this.cb_Class_Teacher.DataSource = lc;
                this.cb_Class_Teacher.SelectedIndex = 0;
            }
            catch(Exception ee)
            {
                if (ee.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("班级初始化失败", "修改个人信息", "3");
                }
            }      
        }

        //窗体关闭
        private void InforManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the schools whose HignOrganID equals the chosen county's value. When the county
        /// text is "请选择", the school combo is left as it was.
        /// </summary>
        private void cb_County_School_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.cb_County_School.Text != "请选择")
            {
                var CountyID = this.cb_County_School.SelectedValue.ToString();

                List<Register_ChaXunViewModel> listSchool = SchoolList.Where(s => s.HignOrganID == CountyID).ToList();
                Register_ChaXunViewModel rcvm = new Register_ChaXunViewModel()
                {
                    strID = "0",
                    Name = "请选择",
                };
                listSchool.Insert(0, rcvm);
                this.cb_School_School.DataSource = listSchool;
            }

        }
        /// <summary>
        /// DialogResult is set to Cancel before closing, so code that showed this form as a dialog
        /// receives Cancel.
        /// </summary>
        private void btn_BindCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// AjustUI switches the layout to the bind-parent view before InitParentInfo fills its text
        /// boxes.
        /// </summary>
        private void btn_BindParentInfo_Click(object sender, EventArgs e)
        {
            AjustUI(UI_CODE_BINDPARENT);
            InitParentInfo();
        }
        /// <summary>
        /// Fetches the parent bound to strStuNo, sending the encoded student number along with the
        /// session's already-encoded sign, login, password, client version and mac values.
        /// </summary>
        private void InitParentInfo()
        {
            try
            {
                string result = "";
                string e_strStuNo = JiaJieMi.EncodeStr(strStuNo);
                result = ServicesAPI.Connect(proxy => proxy.ChaXun_BindParentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strStuNo));
                if (result.Contains("ERROR:"))
                {
                    ShowTiShi(result.Substring("ERROR:".Length), "绑定家长信息", "3");
                    return;
                }
                // An empty reply means no parent is bound, and the cleared login box is what
                // btn_DeleteBind_Click later checks.
                if (result == "")
                {
                    this.txt_BindName.Text = "";
                    this.txt_BindUserLogin.Text = "";
                }
                else
                {
                    // A non-empty reply is read as a single user, and its login and name fill the
                    // two boxes.
                    user UserModel = JsonSerializer.DataContractJsonDeserialize<FenrotiaSystemModel.Model.user>(result);
                    this.txt_BindUserLogin.Text = UserModel.UserLogin;
                    this.txt_BindName.Text = UserModel.Name;
                }
            }
            catch (Exception ee)
            {
                if (ee.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("数据初始化失败，请切换页面后重试", "修改个人信息", "3");
                }
                
            }
        }
        /// <summary>
        /// Removes the parent binding shown in the boxes. The binding is sent only after three
        /// confirmation dialogs, and a Cancel at any of them stops it.
        /// </summary>
        private void btn_DeleteBind_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty login box, left that way by InitParentInfo or an earlier unbind, means
                // there is no binding to remove.
                if (txt_BindUserLogin.Text == "")
                {
                    ShowTiShi("您当前未绑定家长信息，无须进行解绑", "绑定家长信息", "2");
                    return;
                }

                DialogResult result0 = MessageHelper.BoxShow("绑定家长信息|2", "解绑后家长将看不到你录入的信息，你确定要解绑吗？", this.Location, this.Size, this, true);
                if (result0 == DialogResult.Cancel)
                {
                    return;
                }
                DialogResult result1 = MessageHelper.BoxShow("绑定家长信息|2", "再次确认：你确定要解绑吗？", this.Location, this.Size, this, true);
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
                DialogResult result2 = MessageHelper.BoxShow("绑定家长信息|2", "最终确认：你确定要解绑吗？", this.Location, this.Size, this, true);
                if (result2 == DialogResult.Cancel)
                {
                    return;
                }
                string result = "";
                string e_strStuNo = JiaJieMi.EncodeStr(strStuNo);
                // The parent login sent is whatever the text box currently holds, encoded the same
                // way as the student number.
                string e_ParUserLogin = JiaJieMi.EncodeStr(txt_BindUserLogin.Text);
                result = ServicesAPI.Connect(proxy => proxy.Delete_BindParentInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strStuNo, e_ParUserLogin));

                if (result.Contains("ERROR:"))
                {
                    ShowTiShi(result.Substring("ERROR:".Length), "绑定家长信息", "3");
                    return;
                }

                // Clearing the boxes after success means a second click takes the early "not
                // bound" return.
                ShowTiShi("解绑成功", "绑定家长信息", "1");
                this.txt_BindUserLogin.Text = "";
                this.txt_BindName.Text = "";
            }
            catch (Exception ee)
            {
                // The same channel-closed message check as the other handlers decides between the
                // timeout prompt and an unbind-failure message.
                if (ee.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3", "3");
                }
                else
                {
                    ShowTiShi("解绑家长信息失败，请稍后重试", "修改个人信息", "3");
                }
                
            }
        }

        /// <summary>
        /// 鼠标进入解绑按钮时，操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DeleteBind_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave swap the button's background between two images loaded by name
            // through ImageHelper.
            btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("解绑-悬停点击", "png");
        }
        /// <summary>
        /// 鼠标离开解绑按钮时，操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DeleteBind_MouseLeave(object sender, EventArgs e)
        {
            btn_DeleteBind.BackgroundImage = ImageHelper.GetImage("解绑-原", "png");
        }
        /// <summary>
        /// 鼠标进入取消按钮时，操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BindCancel_MouseEnter(object sender, EventArgs e)
        {
            btn_BindCancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }
        /// <summary>
        /// 鼠标离开取消按钮时，操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BindCancel_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores the cancel button's normal image, the pair to its hover image
            // above.
            btn_BindCancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// Designer-managed components are disposed only when disposing is true, and the base Form
        /// always gets the call.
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
