/*
 * Runs a borderless dialog that gives one set of project types and per-grade class choices to a
 * list of teachers passed in as JSON. Load decodes that list and encodes the login credentials. It
 * then loads projects and, only if that worked, grades and classes from the service. Any failure
 * clears IFShow, so Shown disables the inputs and OK does nothing. Switching grades rebuilds the
 * class list from AllClassList while SelectClass keeps each grade's ticks, and the IFFilling and
 * IFSettingAll flags stop the class list and the select-all box from echoing each other's changes.
 * OK builds one TeacherAttributes_BaoCun from the checked items and sends it to
 * TeaPermission_Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using AlneDor.Helper;
using AlneDor.Attributes;

namespace Fenrotia.权限分配
{
    /// <summary>
    /// 分配权限弹窗：给 TeacherPermissionAsign 勾选的教师分配“哪些项目类型、哪些年级的哪些班级”。
    /// backMessage 为勾选教师的 List&lt;TeacherAttributes_BaoCun&gt; JSON（schoolUserLogin、teaUserLogin、IFAssign），
    /// 所选项目与每个年级所选班级对所有教师同样生效，已有权限被覆盖。
    /// </summary>
    public partial class AssignTeacherNew : Form
    {
        #region 变量
        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// Encoded forms of the Global.Items credentials, filled in Load before any service call;
        /// every request in this form passes all five e_str fields.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// 调用方传入的教师列表（JSON）
        /// </summary>
        public string backMessage = "";
        public string OperateName = "";
        /// <summary>
        /// 提示框的位置和大小
        /// </summary>
        public Size size = new Size();
        /// <summary>
        /// Passed unchanged to MessageHelper.BoxShow by ShowTiShi on every prompt.
        /// </summary>
        public Point point = new Point();

        /// <summary>
        /// Read once when the form is constructed; a missing key yields an empty string rather than
        /// an exception.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// Only the values r002 and r007 switch InitProject to the school project query.
        /// </summary>
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //需要分配权限的教师
        List<TeacherAttributes_BaoCun> TeacherList = new List<TeacherAttributes_BaoCun>();
        //学校的全部班级
        List<classes> AllClassList = new List<classes>();
        //每个年级已勾选的班级
        Dictionary<string, List<string>> SelectClass = new Dictionary<string, List<string>>();

        //界面是否初始化成功
        bool IFShow = true;
        //填充班级列表时不记录勾选变化
        bool IFFilling = false;
        //全选期间不回写全选框
        bool IFSettingAll = false;
        #endregion

        public AssignTeacherNew()
        {
            InitializeComponent();
        }

        #region 页面加载
        private void AssignTeacherNew_Load(object sender, EventArgs e)
        {
            // Must run before InitProject and InitGradeAndClass, which send these encoded values
            // with every request.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            try
            {
                // An empty backMessage skips deserializing and leaves TeacherList empty, which the
                // count check below rejects; malformed JSON is caught and treated the same way.
                if (!backMessage.IsNullOrEmpty())
                {
                    TeacherList = JsonSerializer.DataContractJsonDeserialize<List<TeacherAttributes_BaoCun>>(backMessage);
                }
            }
            catch (Exception)
            {
                TeacherList = new List<TeacherAttributes_BaoCun>();
            }
            if (TeacherList.Count == 0)
            {
                IFShow = false;
                ShowTiShi("您没有选择任何教师，请选择后重试", "3");
                return;
            }
            // Shows the teacher count followed by the logins joined with 、; lab_Teacher uses
            // AutoEllipsis, so a long list is cut off on screen.
            lab_Teacher.Text = "已选择教师（" + TeacherList.Count + "名）：" + string.Join("、", TeacherList.Select(s => s.teaUserLogin));

            InitProject();
            // InitProject clears IFShow on any failure, so grades and classes are fetched only
            // after projects loaded.
            if (IFShow)
            {
                InitGradeAndClass();
            }
        }

        private void AssignTeacherNew_Shown(object sender, EventArgs e)
        {
            //初始化失败时只能关闭
            if (!IFShow)
            {
                // Shown runs after Load, so a failed initialization leaves only Cancel and the
                // close button usable; btn_OK_Click also checks IFShow.
                clb_Project.Enabled = false;
                lb_Grade.Enabled = false;
                clb_Class.Enabled = false;
                chk_AllClass.Enabled = false;
                btn_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the designer's Center layout with Stretch and loads the idle images that the
        /// MouseLeave handlers later restore.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            btn_OK.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            btn_Cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 项目类型：r002、r007 取本校项目，其他角色取市级项目（与查看权限页面一致）
        /// </summary>
        private void InitProject()
        {
            try
            {
                string backMessage = "";
                // Roles r002 and r007 query school projects with a serialized
                // ProjectAttributes_ChaXun carrying the user and role; every other role calls
                // ChaXun_Project with an encoded empty string.
                if (RoleID == "r002" || RoleID == "r007")
                {
                    ProjectAttributes_ChaXun pro = new ProjectAttributes_ChaXun();
                    pro.UserLogIn = strUserLogin;
                    pro.RoleID = RoleID;
                    string attribute = JsonSerializer.DataContractJsonSerialize(pro);
                    string e_attr = JiaJieMi.EncodeStr(attribute);
                    string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                }
                else
                {
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }
                // Service errors come back as text prefixed with ERROR:, and the rest of the
                // string is shown as the message.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                List<project> pList = new List<project>();
                if (backMessage.Trim().Length > 0)
                {
                    // Whitespace and trailing NUL characters are trimmed before deserializing; a
                    // blank reply leaves pList empty and falls into the no-projects prompt.
                    pList = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage.Trim().Trim('\0'));
                }
                if (pList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("当前未创建项目，请先创建项目后再分配权限", "2");
                    return;
                }
                clb_Project.Items.Clear();
                foreach (project p in pList)
                {
                    // Whole project objects are stored; the designer's DisplayMember ProjectName
                    // decides the shown text, and GetClentInfo casts the checked items back to
                    // project.
                    clb_Project.Items.Add(p);
                }
            }
            catch (Exception ex)
            {
                IFShow = false;
                // Only this specific channel-closed message maps to the timeout prompt; every
                // other exception gets the generic failure text, and either way IFShow stays
                // false.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面初始化失败，请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 年级取 GradeList_ChaXun，班级取本校的年级班级列表
        /// </summary>
        private void InitGradeAndClass()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                // Grades come from GradeList_ChaXun, while classes come from a separate
                // GetGradeAndClass call that takes only the encoded organization ID; the grade
                // list alone decides which grades appear.
                string gradeMessage = ServicesAPI.Connect(proxy => proxy.GradeList_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_OrganID));
                if (gradeMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(gradeMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                List<string> gList = new List<string>();
                if (gradeMessage.Trim().Length > 0)
                {
                    gList = JsonSerializer.DataContractJsonDeserialize<List<string>>(gradeMessage.Trim().Trim('\0'));
                }
                if (gList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("未创建班级，请先前往班级管理的功能创建班级", "2");
                    return;
                }

                string classMessage = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (classMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(classMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // An empty class reply is allowed; the grades then show empty class lists.
                AllClassList = new List<classes>();
                if (classMessage.Trim().Length > 0)
                {
                    AllClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(classMessage.Trim().Trim('\0'));
                }

                lb_Grade.Items.Clear();
                foreach (string g in gList)
                {
                    lb_Grade.Items.Add(g);
                    // Every listed grade gets an empty selection list before the first selection,
                    // so the handlers find a key for it.
                    SelectClass[g] = new List<string>();
                }
                // Selecting index 0 raises SelectedIndexChanged, which fills clb_Class for the
                // first grade; gList is known to be non-empty here.
                lb_Grade.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShow = false;
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("页面初始化失败，请稍后重试", "3");
                }
            }
        }
        #endregion

        #region 年级与班级
        //切换年级：显示该年级的班级并勾选已选的班级
        private void lb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            string grade = lb_Grade.SelectedItem as string;
            // IFFilling keeps clb_Class_ItemCheck from treating the ticks restored by Items.Add as
            // user edits, and stops the select-all assignment below from re-checking every class.
            IFFilling = true;
            clb_Class.Items.Clear();
            if (grade != null)
            {
                List<string> selected = SelectClass.ContainsKey(grade) ? SelectClass[grade] : new List<string>();
                // Duplicate class names within a grade appear once; ticks come from SelectClass,
                // so switching grades back and forth keeps earlier choices.
                foreach (string c in AllClassList.Where(s => s.GradeName == grade).Select(s => s.ClassName).Distinct())
                {
                    clb_Class.Items.Add(c, selected.Contains(c));
                }
                lab_Class.Text = grade + "班级";
            }
            // Select-all shows checked only when the grade has classes and all of them are ticked;
            // an empty grade leaves it unchecked.
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && clb_Class.CheckedItems.Count == clb_Class.Items.Count;
            IFFilling = false;
        }

        //记录当前年级勾选的班级
        private void clb_Class_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            string grade = lb_Grade.SelectedItem as string;
            if (grade == null)
            {
                return;
            }
            if (!SelectClass.ContainsKey(grade))
            {
                SelectClass[grade] = new List<string>();
            }
            // Removing and then conditionally adding keeps each class name at most once in the
            // list, whether it is being checked or unchecked.
            string c = clb_Class.Items[e.Index].ToString();
            SelectClass[grade].Remove(c);
            if (e.NewValue == CheckState.Checked)
            {
                SelectClass[grade].Add(c);
            }
            // During a select-all loop the box already holds the right value, so only the
            // selection is recorded.
            if (IFSettingAll)
            {
                return;
            }
            //ItemCheck 在勾选状态改变之前触发，按改变后的数量判断是否全选
            int checkedCount = clb_Class.CheckedItems.Count - (e.CurrentValue == CheckState.Checked ? 1 : 0) + (e.NewValue == CheckState.Checked ? 1 : 0);
            // IFFilling stops chk_AllClass_CheckedChanged from re-applying the new select-all
            // value to every class.
            IFFilling = true;
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && checkedCount == clb_Class.Items.Count;
            IFFilling = false;
        }

        //全选或取消当前年级的班级
        private void chk_AllClass_CheckedChanged(object sender, EventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            bool IFAll = chk_AllClass.Checked;
            // IFSettingAll makes each ItemCheck raised by SetItemChecked record its class but
            // leave chk_AllClass alone, so SelectClass for the current grade ends up holding all
            // or none of its classes.
            IFSettingAll = true;
            for (int i = 0; i < clb_Class.Items.Count; i++)
            {
                clb_Class.SetItemChecked(i, IFAll);
            }
            IFSettingAll = false;
        }
        #endregion

        #region 保存
        /// <summary>
        /// Returns a prompt text when projects or classes are missing and null once attr is filled;
        /// attr is left untouched on the error paths.
        /// </summary>
        private string GetClentInfo(TeacherAttributes_BaoCun attr)
        {
            List<project> projects = clb_Project.CheckedItems.Cast<project>().ToList();
            if (projects.Count == 0)
            {
                return "请选择项目类型";
            }
            List<GradeAndClassTemp> gradeAndClass = new List<GradeAndClassTemp>();
            foreach (object item in lb_Grade.Items)
            {
                string grade = item.ToString();
                // Grades with no ticked class are left out, even if the user visited them.
                if (!SelectClass.ContainsKey(grade) || SelectClass[grade].Count == 0)
                {
                    continue;
                }
                //班级按列表中的顺序保存
                List<string> classList = AllClassList.Where(s => s.GradeName == grade).Select(s => s.ClassName).Distinct().Where(s => SelectClass[grade].Contains(s)).ToList();
                GradeAndClassTemp temp = new GradeAndClassTemp();
                temp.GradeName = grade;
                temp.ClassList = classList;
                temp.ClassName = string.Join("、", classList);
                gradeAndClass.Add(temp);
            }
            if (gradeAndClass.Count == 0)
            {
                return "请选择年级和班级";
            }

            attr.schoolUserLogin = strUserLogin;
            //所选教师都还没有权限时为首次分配
            attr.IFFirstAssign = TeacherList.All(s => s.IFAssign != "是") ? "是" : "否";
            // All teachers go in one request through SaveList, so the chosen projects and classes
            // apply to each of them.
            attr.SaveList = TeacherList;
            attr.ProjectList = projects;
            attr.ProjectIDList = projects.Select(s => s.ProjectID).ToList();
            attr.GradeAndClassList = gradeAndClass;
            return null;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!IFShow)
            {
                return;
            }
            TeacherAttributes_BaoCun attr = new TeacherAttributes_BaoCun();
            // Validation runs before any service call, so a missing project or class only shows a
            // prompt.
            string strMsg = GetClentInfo(attr);
            if (strMsg != null)
            {
                ShowTiShi(strMsg, "3");
                return;
            }
            try
            {
                string attribute = JsonSerializer.DataContractJsonSerialize<TeacherAttributes_BaoCun>(attr);
                string e_attribute = JiaJieMi.EncodeStr(attribute);
                string back = ServicesAPI.Connect(proxy => proxy.TeaPermission_Save(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attribute));
                if (back.Contains("ERROR:"))
                {
                    ShowTiShi("分配失败" + "\r\n" + back.Substring("ERROR:".Length), "3");
                    return;
                }
                // The success prompt appears before the dialog closes with DialogResult.OK; on the
                // error paths the dialog stays open so the user can retry.
                ShowTiShi("分配成功", "1");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("分配失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// The designer wires both the btn_Cancel and btn_Close clicks here, and both close with
        /// DialogResult.Cancel.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 提示与界面效果
        private void ShowTiShi(string content, string TiShi = "3")
        {
            // The TiShi code is appended after a vertical bar to the title passed to
            // MessageHelper.BoxShow; callers pass 1, 2 or 3, and the default is 3.
            MessageHelper.BoxShow("分配权限|" + TiShi, content, point, size, this, false);
        }

        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            // Hover handlers swap between hover and idle images; the idle names match those loaded
            // in InitImage.
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }

        private void btn_OK_MouseEnter(object sender, EventArgs e)
        {
            btn_OK.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void btn_OK_MouseLeave(object sender, EventArgs e)
        {
            btn_OK.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_Cancel_MouseEnter(object sender, EventArgs e)
        {
            btn_Cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_Cancel_MouseLeave(object sender, EventArgs e)
        {
            btn_Cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // Adds one extended window style bit to the base parameters each time the window
                // handle is created.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        #endregion
    }
}
