/*
 * Shows and saves the logged-in user's personal information on a panel chosen by role.
 * PanDuan_Role asks the server for the user's role and profile and maps the role id to a role name
 * and then to a panel code. It also sets RoleName, which InitialRoleInfo, btn_XiuGai_Click and the
 * teacher save all branch on, so it must run before them. Server replies are plain strings, and
 * any reply containing "ERROR:" is shown through ShowTiShi with that prefix cut off. Teacher
 * course entries live in addList and are shown through dgv_attribute. OnLoad hooks paint handlers
 * that draw fallback text on picture-box buttons.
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
    public partial class InforManagerNew : Form
    {
        #region 提示

        /// <summary>
        /// 弹框，Title为提示标题，tishi为提示类型（1成功、2提示、3失败）
        /// </summary>
        private void ShowTiShi(string content, string Title, string tishi)
        {
            //窗体嵌在主界面中，按主界面的位置和大小弹框
            Point p = GetLocationEvent != null ? GetLocationEvent() : this.Location;
            // When no host supplies a size, the form's own size is used, the same as for the
            // location above.
            Size s = GetSizeEvent != null ? GetSizeEvent() : this.Size;
            // Title and type are joined into one argument, so a failure on the profile page passes
            // "修改个人信息|3".
            MessageHelper.BoxShow(Title + "|" + tishi, content, p, s, this, false);
        }

        #endregion

        #region 判断角色，初始化个人信息

        //地址下拉单是否已各自使用一份列表
        private bool IFFenLi = false;

        /// <summary>
        /// 判断登录用户的角色，显示该角色的个人信息面板
        /// </summary>
        private void PanDuan_Role()
        {
            UserViewModel userInfo = ChaXun_RoleInfo("修改个人信息");
            if (userInfo == null)
            {
                //查询失败，页面不再初始化
                IFShow = false;
                return;
            }
            // The role id from the server wins, and the form's roleid field is used only when that
            // id is null or empty.
            string strRoleID = string.IsNullOrEmpty(userInfo.RoleID) ? roleid : userInfo.RoleID;
            // For example, "r004" becomes "学生". An id not listed, such as "r001", keeps the
            // server's role name, and that ends on the ordinary panel unless it happens to equal
            // one of the six names.
            RoleName = GetRoleName(strRoleID, userInfo.RoleName);
            AjustUI(GetRoleUICode(RoleName));
        }

        /// <summary>
        /// 查询登录用户的个人信息，填入当前角色的面板
        /// </summary>
        private void InitialRoleInfo()
        {
            // Must come before any XuanZe_Combo call below, so that selecting the organ or county
            // in one combo cannot move the others.
            FenLi_Combo();
            // The server is queried again rather than reusing PanDuan_Role's result, so after a
            // save (see btn_XiuGai_Click) the panel is refilled from what the server now returns.
            UserViewModel userInfo = ChaXun_RoleInfo("修改个人信息");
            if (userInfo == null)
            {
                // ChaXun_RoleInfo has already shown the error box, and every field keeps its
                // current value.
                return;
            }
            // RoleName must equal one of the names GetRoleName returns, character for character.
            // Anything else, including an empty string, fills the ordinary panel in the default
            // branch.
            switch (RoleName)
            {
                case "学生":
                    txtName_stu.Text = userInfo.Name;
                    SetSex(rdMan_stu, rdWomen_stu, userInfo.Sex);
                    txtID_stu.Text = userInfo.IDnumber;
                    txtTel_stu.Text = userInfo.Tel;
                    txtEmail_stu.Text = userInfo.Email;
                    XuanZe_Combo(combo_jieduan_student, userInfo.SectionID);
                    //学校切换后按当前年级、班级选中
                    CurrentGrade = GetGradeName(userInfo.Grade);
                    // Both values are set before the school is selected. For example, "2019级"
                    // becomes "2019" and "12班" becomes "12".
                    CurrentClass = GetClassName(userInfo.Class);
                    // Setting a combo to the value it already holds does not change its index and
                    // raises no SelectedIndexChanged. So the old value is kept, and when it is
                    // unchanged the handler is called by hand and still sees the new CurrentGrade
                    // and CurrentClass.
                    object oldSchool = combo_school_student.SelectedValue;
                    XuanZe_Combo(combo_school_student, userInfo.OrganID);
                    if (object.Equals(oldSchool, combo_school_student.SelectedValue))
                    {
                        combo_school_student_SelectedIndexChanged(combo_school_student, EventArgs.Empty);
                    }
                    break;
                case "教师":
                    txtName_Tea.Text = userInfo.Name;
                    SetSex(rdMan_Tea, rdWomen_Tea, userInfo.Sex);
                    txtID_Tea.Text = userInfo.IDnumber;
                    txtTel_Tea.Text = userInfo.Tel;
                    txtEmail_Tea.Text = userInfo.Email;
                    XuanZe_Combo(combo_jieduan_teacher, userInfo.SectionID);
                    // Same re-raise pattern as for students, but with no grade or class preset.
                    object oldTeaSchool = combo_school_teacher.SelectedValue;
                    XuanZe_Combo(combo_school_teacher, userInfo.OrganID);
                    if (object.Equals(oldTeaSchool, combo_school_teacher.SelectedValue))
                    {
                        combo_school_teacher_SelectedIndexChanged(combo_school_teacher, EventArgs.Empty);
                    }
                    break;
                case "家长":
                    txtName_par.Text = userInfo.Name;
                    SetSex(rdMan_Par, rdWomen_Par, userInfo.Sex);
                    // The parent panel takes two ID numbers from separate fields, IDnumber1 and
                    // IDnumber2, and the single IDnumber is not used.
                    txtID_Par_1.Text = userInfo.IDnumber1;
                    txtID_Par_2.Text = userInfo.IDnumber2;
                    txtTel_Par.Text = userInfo.Tel;
                    txtEmail_Par.Text = userInfo.Email;
                    XuanZe_Combo(combo_organ_parent, userInfo.OrganID);
                    break;
                case "第三方机构":
                    // The third-party panel has no name or sex fields and only fills social code,
                    // phone, email and organ.
                    txt_SocialCOde_Third.Text = userInfo.SocialCode;
                    txt_Phone_Third.Text = userInfo.Tel;
                    txt_Email_Third.Text = userInfo.Email;
                    XuanZe_Combo(cb_Organ_TirdParty, userInfo.OrganID);
                    break;
                case "学校管理员":
                    txt_Name_School.Text = userInfo.Name;
                    SetSex(rb_Man_School, rb_Women_School, userInfo.Sex);
                    txt_Email_School.Text = userInfo.Email;
                    XuanZe_Combo(cb_Phase_School, userInfo.SectionID);
                    //先选学校所在区县，再选学校
                    Register_ChaXunViewModel school = SchoolList.FirstOrDefault(s => s.strID == userInfo.OrganID);
                    // If OrganID is not in SchoolList, the county combo keeps whatever it showed
                    // before, and only the school combo is set.
                    if (school != null)
                    {
                        XuanZe_Combo(cb_County_School, school.HignOrganID);
                    }
                    // If the school is not in the list bound to this combo, XuanZe_Combo falls
                    // back to index 0.
                    XuanZe_Combo(cb_School_School, userInfo.OrganID);
                    break;
                case "区县管理员":
                    txt_Name_County.Text = userInfo.Name;
                    SetSex(rb_Man_County, rb_Women_County, userInfo.Sex);
                    txt_Email_County.Text = userInfo.Email;
                    XuanZe_Combo(cb_County_County, userInfo.OrganID);
                    break;
                default:
                    // Ordinary users and any role name not matched above land here.
                    text_name.Text = userInfo.Name;
                    SetSex(rdMan, rdWomen, userInfo.Sex);
                    text_idnumber.Text = userInfo.IDnumber;
                    text_tel.Text = userInfo.Tel;
                    text_email.Text = userInfo.Email;
                    break;
            }
        }

        /// <summary>
        /// 地址下拉单原先共用同一个列表（学校管理员的列表还插入了“青岛市”），
        /// 共用时选中一项会带动其他下拉单越界，这里给每个下拉单各自一份列表
        /// </summary>
        private void FenLi_Combo()
        {
            // The copy happens once per form instance. A second run would set every combo back to
            // index 0 and wipe the selections made since.
            if (IFFenLi)
            {
                return;
            }
            IFFenLi = true;
            // Only these four combos get their own list, and the student, teacher and school-admin
            // school combos are left as bound.
            foreach (ComboBox combo in new ComboBox[] { combo_organ_parent, cb_Organ_TirdParty, cb_County_School, cb_County_County })
            {
                // A combo whose DataSource is null or not a List<Register_ChaXunViewModel> is
                // skipped.
                List<Register_ChaXunViewModel> list = combo.DataSource as List<Register_ChaXunViewModel>;
                if (list != null)
                {
                    // A new list object gives the combo its own binding position instead of
                    // sharing one. The list is a shallow copy, so the item objects themselves are
                    // still shared.
                    combo.DataSource = new List<Register_ChaXunViewModel>(list);
                    // Starts each separated combo at its first item, the same index XuanZe_Combo
                    // falls back to.
                    combo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 连接服务器，查询登录用户的角色和个人信息，失败返回null
        /// </summary>
        private UserViewModel ChaXun_RoleInfo(string Title)
        {
            try
            {
                // The reply is either text carrying "ERROR:" or the JSON of a UserViewModel, which
                // is read below.
                string result = ServicesAPI.Connect(proxy => proxy.PanDuan_Role(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strUserLogin));
                if (result.Contains("ERROR:"))
                {
                    // The first six characters ("ERROR:") are cut off, so "ERROR:账号不存在" is shown
                    // as "账号不存在".
                    ShowTiShi(result.Substring("ERROR:".Length), Title, "3");
                    return null;
                }
                return JsonSerializer.DataContractJsonDeserialize<UserViewModel>(result);
            }
            catch (Exception ee)
            {
                // A closed service channel is recognised only by this exact message text. Any
                // other exception gets the generic failure text.
                if (ee.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", Title, "3");
                }
                else
                {
                    ShowTiShi("个人信息初始化失败，请稍后重试", Title, "3");
                }
                // null is the only failure signal, and both callers stop on it.
                return null;
            }
        }

        /// <summary>
        /// 角色编号对应的角色名称（GetClentInfo按角色名称校验）
        /// </summary>
        private string GetRoleName(string strRoleID, string strRoleName)
        {
            // Only these six ids are mapped here, and every other id, such as "r006", falls to the
            // default.
            switch (strRoleID)
            {
                case "r002":
                    return "区县管理员";
                case "r003":
                    return "教师";
                case "r004":
                    return "学生";
                case "r005":
                    return "家长";
                case "r007":
                    return "学校管理员";
                case "r008":
                    return "第三方机构";
                default:
                    // A null server name becomes an empty string, so RoleName is never null after
                    // PanDuan_Role.
                    return strRoleName ?? string.Empty;
            }
        }

        /// <summary>
        /// 角色名称对应的个人信息面板
        /// </summary>
        private int GetRoleUICode(string strRoleName)
        {
            // Names must match GetRoleName's output exactly, and unknown or empty names get the
            // ordinary panel.
            switch (strRoleName)
            {
                case "学生":
                    return UI_CODE_STUDENT;
                case "教师":
                    return UI_CODE_TEACHER;
                case "家长":
                    return UI_CODE_JIAZHANG;
                case "第三方机构":
                    return UI_CODE_THIRDPARTY;
                case "学校管理员":
                    return UI_CODE_SCHOOL;
                case "区县管理员":
                    return UI_CODE_COUNTY;
                default:
                    return UI_CODE_PUTONG;
            }
        }

        private void SetSex(RadioButton rbMan, RadioButton rbWoman, string strSex)
        {
            // Only the exact text "女" checks the woman button. null, empty or any other value
            // checks the man button.
            if (strSex == "女")
            {
                rbWoman.Checked = true;
            }
            else
            {
                rbMan.Checked = true;
            }
        }

        /// <summary>
        /// 按值选中下拉单，找不到时选中“请选择”
        /// </summary>
        private void XuanZe_Combo(ComboBox combo, string strValue)
        {
            // With no data source or no items, the combo is left untouched, including its current
            // selection.
            if (combo.DataSource == null || combo.Items.Count == 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(strValue))
            {
                // A value that is not in the list leaves SelectedIndex at -1, which the next check
                // turns into 0.
                combo.SelectedValue = strValue;
            }
            // An empty strValue keeps an existing selection and only resets to index 0 when
            // nothing is selected.
            if (combo.SelectedIndex < 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 年级名称与下拉单一致：去掉“级”
        /// </summary>
        private string GetGradeName(string strGrade)
        {
            return string.IsNullOrEmpty(strGrade) ? string.Empty : strGrade.TrimEnd('级');
        }

        /// <summary>
        /// 班级名称与下拉单一致：“3-1班”为“3-1”，“05班”为“5”
        /// </summary>
        private string GetClassName(string strClass)
        {
            if (string.IsNullOrEmpty(strClass))
            {
                return string.Empty;
            }
            // Only the first part goes through ToInt32, and the second part just loses its
            // trailing 班. So in "03-02班" the leading zero survives only on the "02".
            if (strClass.Contains("-"))
            {
                string[] classParts = strClass.Split('-');
                return classParts[0].ToInt32() + "-" + classParts[1].TrimEnd('班');
            }
            return strClass.TrimEnd('班').ToInt32().ToString();
        }

        #endregion

        #region 修改个人信息

        /// <summary>
        /// 修改个人信息：按角色提交，教师同时提交教课信息
        /// </summary>
        private void btn_XiuGai_Click(object sender, EventArgs e)
        {
            try
            {
                // This check must pass before anything is sent. An ERROR: result stops the save
                // with no server call at all.
                string strJianYan = GetClentInfo(UI_CODE_XIUGAI_INFO);
                if (strJianYan.Contains("ERROR:"))
                {
                    ShowTiShi(strJianYan.Substring("ERROR:".Length), "修改个人信息", "3");
                    return;
                }
                string strJson;
                // Only students, teachers and parents have their own objects. School admins,
                // county admins, third parties and ordinary users all send p_UserInfo_PuTong.
                switch (RoleName)
                {
                    case "学生":
                        strJson = JsonSerializer.DataContractJsonSerialize(p_UserInfo_Student);
                        break;
                    case "教师":
                        strJson = JsonSerializer.DataContractJsonSerialize(p_UserInfo_Teacher);
                        break;
                    case "家长":
                        strJson = JsonSerializer.DataContractJsonSerialize(p_UserInfo_Parent);
                        break;
                    default:
                        strJson = JsonSerializer.DataContractJsonSerialize(p_UserInfo_PuTong);
                        break;
                }
                string e_attrXiuGai = JiaJieMi.EncodeStr(strJson);
                string e_RoleName = JiaJieMi.EncodeStr(RoleName);
                string backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_UserInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attrXiuGai, e_RoleName));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "修改个人信息", "3");
                    return;
                }
                // The course list is sent only after the profile call returned no error. If this
                // second call fails, the profile has already been sent and no success box appears.
                if (RoleName == "教师")
                {
                    //教课信息（GetClentInfo已从表格取出）
                    string strCourse = JsonSerializer.DataContractJsonSerialize(register.teacherList);
                    string e_attrCourse = JiaJieMi.EncodeStr(strCourse);
                    backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_TeacherCourse(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attrCourse));
                    if (backMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "修改个人信息", "3");
                        return;
                    }
                }
                ShowTiShi("修改成功", "修改个人信息", "1");
                // Reloads the panel from the server so the fields show what was accepted.
                InitialRoleInfo();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "修改个人信息", "3");
                }
                else
                {
                    ShowTiShi("修改个人信息失败", "修改个人信息", "3");
                }
            }
        }

        #endregion

        #region 教课信息

        /// <summary>
        /// 教课信息面板弹出与隐藏
        /// </summary>
        private void textBox8_Click(object sender, EventArgs e)
        {
            // IFVisible mirrors the panel's visibility. Code that shows or hides pnl_AddTea
            // without updating it makes the next click repeat the same action.
            if (!IFVisible)
            {
                // Columns come from the designer. Without this, binding would add an extra column
                // for each public property of teacher.
                dgv_attribute.AutoGenerateColumns = false;
                pnl_AddTea.Visible = true;
                pnl_AddTea.BringToFront();
                IFVisible = true;
            }
            else
            {
                pnl_AddTea.Visible = false;
                IFVisible = false;
            }
        }

        /// <summary>
        /// 添加一条教课信息
        /// </summary>
        private void btn_AddTeacherInfo_Teacher_Click(object sender, EventArgs e)
        {
            // Both the "请选择" placeholder and empty text count as not chosen, for each of the three
            // combos.
            if (cb_Grade_Teacher.Text == "请选择" || cb_Class_Teacher.Text == "请选择" || cb_Course.Text == "请选择"
                || cb_Grade_Teacher.Text == "" || cb_Class_Teacher.Text == "" || cb_Course.Text == "")
            {
                ShowTiShi("请选择年级、班级和课程", "修改个人信息", "2");
                return;
            }
            teacher t = new teacher();
            t.UserLogin = strUserLogin;
            t.Grade = cb_Grade_Teacher.Text;
            t.Class = cb_Class_Teacher.Text;
            t.Course = cb_Course.Text;
            // The headmaster flag is stored as the text "是" or "否", not as a bool.
            t.IFHeadmaster = rbYes.Checked ? "是" : "否";
            // A duplicate means the same grade, class and course. The headmaster flag is ignored,
            // so the same course with a different flag is still refused.
            if (addList.Where(s => s.Grade == t.Grade && s.Class == t.Class && s.Course == t.Course).Count() > 0)
            {
                ShowTiShi("教课信息已存在相同信息", "修改个人信息", "2");
                return;
            }
            addList.Add(t);
            RefreshTeacherInfo();
        }

        /// <summary>
        /// 删除一条教课信息
        /// </summary>
        private void dgv_attribute_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells give an index of -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // Only the delete image column removes an entry. Row index equals addList index
            // because RefreshTeacherInfo binds a copy in the same order, and the count check stops
            // an index past the list.
            if (dgv_attribute.Columns[e.ColumnIndex].Name == "dataGridViewImageColumn24" && e.RowIndex < addList.Count)
            {
                addList.RemoveAt(e.RowIndex);
                RefreshTeacherInfo();
            }
        }

        private void RefreshTeacherInfo()
        {
            dgv_attribute.AutoGenerateColumns = false;
            // Clearing DataSource and binding a fresh ToList copy makes the grid rebuild its rows
            // after each add or delete.
            dgv_attribute.DataSource = null;
            dgv_attribute.DataSource = addList.ToList();
            // Keeps the count text in step with addList. For example, three entries show
            // "当前有3个教课信息".
            TeacherCount = addList.Count;
            textBox8.Text = "当前有" + TeacherCount + "个教课信息";
        }

        #endregion

        #region 图片缺失时的显示

        /// <summary>
        /// Images and paint hooks are set before base.OnLoad raises the Load event, so Load
        /// handlers already see them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //各角色的保存按钮与学生的保存按钮相同
            btn_XiuGai_Teacher.BackgroundImageLayout = ImageLayout.Stretch;
            btn_XiuGai_Parent.BackgroundImageLayout = ImageLayout.Stretch;
            btn_XiuGai_School.BackgroundImageLayout = ImageLayout.Stretch;
            btn_XiuGai_ThirdParty.BackgroundImageLayout = ImageLayout.Stretch;
            // Each button loads its own image. If GetImage returns null, the button has no
            // background and the handler added below draws its text.
            btn_XiuGai_Teacher.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");
            btn_XiuGai_Parent.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");
            btn_XiuGai_School.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");
            btn_XiuGai_ThirdParty.BackgroundImage = ImageHelper.GetImage("s保存小-默认", "png");

            // Each call adds another Paint handler, so a button passed twice would have its text
            // drawn twice. That is why these calls sit in the once-per-form OnLoad.
            ShowTextIfNoImage(btn_Information, "个人信息");
            ShowTextIfNoImage(btn_Password, "个人密码");
            ShowTextIfNoImage(btn_ParentInfo, "家长信息");
            ShowTextIfNoImage(btn_OK_Pwd, "保存");
            ShowTextIfNoImage(btn_XiuGai, "保存");
            ShowTextIfNoImage(btn_XiuGai_Teacher, "保存");
            ShowTextIfNoImage(btn_XiuGai_Parent, "保存");
            ShowTextIfNoImage(btn_XiuGai_School, "保存");
            ShowTextIfNoImage(btn_XiuGai_ThirdParty, "保存");
            ShowTextIfNoImage(btn_DeleteBind, "解绑");
            ShowTextIfNoImage(btn_AddTeacherInfo_Teacher, "新增");
            base.OnLoad(e);
        }

        /// <summary>
        /// 按钮图片缺失时在按钮上显示文字
        /// </summary>
        private void ShowTextIfNoImage(PictureBox pic, string strText)
        {
            // The image is checked on every paint. A button whose image is set later stops showing
            // the text, and one whose image is cleared shows it on its next repaint.
            pic.Paint += (s, e) =>
            {
                if (pic.BackgroundImage == null)
                {
                    ControlPaint.DrawBorder(e.Graphics, pic.ClientRectangle, Color.FromArgb(1, 107, 255), ButtonBorderStyle.Solid);
                    TextRenderer.DrawText(e.Graphics, strText, new Font("黑体", 12F), pic.ClientRectangle, Color.FromArgb(1, 107, 255),
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            };
        }

        #endregion
    }
}
