/*
 * Edits which grades and classes one teacher, identified by the login in backMessage, may manage
 * under each project type. Load encodes the credentials, then reads the teacher's current
 * permissions into Permission, fills the project list, and finally loads grades and the school's
 * classes; a failure at any step clears IFShow, which stops the later steps and makes Shown
 * disable the inputs. Choosing a project or grade redraws the class list from Permission through
 * FillClass. Class check events write back into Permission and keep the project check and the
 * select-all box in step, with IFFilling and IFSettingAll silencing handlers during programmatic
 * changes. OK flattens Permission into one row per project, grade and class and sends that as the
 * complete set.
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
using AlneDor.ViewModels;

namespace Fenrotia.权限分配
{
    /// <summary>
    /// 修改权限弹窗：修改一名教师在各项目类型下可管理的年级和班级。
    /// backMessage 为该教师的登录名；打开时读取其现有权限，保存时以勾选结果整体替换。
    /// </summary>
    public partial class XiuGaiTeacherPermission : Form
    {
        #region 变量
        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// Filled in Load by passing the Global values below through JiaJieMi.EncodeStr. Every
        /// service call in this form sends these five values first, so they must be set before any
        /// Init method runs.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// 调用方传入的教师登录名
        /// </summary>
        public string backMessage = "";
        public string OperateName = "";
        /// <summary>
        /// 提示框的位置和大小
        /// </summary>
        public Size size = new Size();
        /// <summary>
        /// Both stay at their defaults unless the caller sets them before the form is shown;
        /// ShowTiShi passes them to every message box.
        /// </summary>
        public Point point = new Point();

        /// <summary>
        /// Field initializers run when the form is constructed, so these are read once from
        /// Global.Items; a missing key gives an empty string rather than throwing.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Encoded for the permission, grade and class queries, but placed unencoded in the save
        /// attribute, which is encoded as a whole.
        /// </summary>
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();
        /// <summary>
        /// Decides in InitProject whether school projects or the general project list are queried.
        /// </summary>
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //学校的全部班级
        List<classes> AllClassList = new List<classes>();
        //教师的权限：项目编号 → 年级 → 班级
        Dictionary<string, Dictionary<string, List<string>>> Permission = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// Starts true. Any load failure sets it false, which skips the remaining Init steps, makes
        /// Shown disable the editors and makes OK return at once.
        /// </summary>
        bool IFShow = true;
        //程序填充列表时不记录勾选变化
        bool IFFilling = false;
        //全选期间不回写全选框
        bool IFSettingAll = false;
        #endregion

        public XiuGaiTeacherPermission()
        {
            InitializeComponent();
        }

        #region 页面加载
        /// <summary>
        /// Load runs the Init steps in a fixed order. Each later step depends on the state left by
        /// the earlier ones.
        /// </summary>
        private void XiuGaiTeacherPermission_Load(object sender, EventArgs e)
        {
            // This must come before every Init call, because each service call reads these encoded
            // fields.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Runs before the login check, so the buttons still have images when the form opens
            // disabled.
            InitImage();
            // With no teacher login, no service is called and Permission stays empty.
            if (backMessage.IsNullOrEmpty())
            {
                IFShow = false;
                ShowTiShi("没有选择需要修改权限的教师", "3");
                return;
            }
            lab_Teacher.Text = "教师：" + backMessage;

            // Must run before InitProject, whose initial project checks come from HasClass over
            // Permission.
            InitPermission();
            if (IFShow)
            {
                InitProject();
            }
            // Runs last because setting lb_Grade.SelectedIndex fires FillClass, which needs a
            // project to be selected already.
            if (IFShow)
            {
                InitGradeAndClass();
            }
        }

        /// <summary>
        /// Runs after Load. Only the editors and OK are disabled, so Cancel and the close button
        /// still work.
        /// </summary>
        private void XiuGaiTeacherPermission_Shown(object sender, EventArgs e)
        {
            if (!IFShow)
            {
                clb_Project.Enabled = false;
                lb_Grade.Enabled = false;
                clb_Class.Enabled = false;
                chk_AllClass.Enabled = false;
                btn_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Layout is switched to Stretch before the images are assigned, so each picture fills its
        /// control.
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
        /// 读取教师现有的权限（每个项目、年级一行，班级在 ClassList 中或以“、”连接在 Class 中）
        /// </summary>
        private void InitPermission()
        {
            try
            {
                string e_OrganID = JiaJieMi.EncodeStr(organid);
                string e_TeaUserLogin = JiaJieMi.EncodeStr(backMessage);
                // The reply is either a JSON list or text containing "ERROR:". In the error case,
                // everything after the marker's length is shown to the user.
                string back = ServicesAPI.Connect(proxy => proxy.TeaPermission_XiuGai_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_OrganID, e_TeaUserLogin));
                if (back.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(back.Substring("ERROR:".Length), "3");
                    return;
                }
                List<TeaPermissionViewModel> list = new List<TeaPermissionViewModel>();
                // Whitespace and NUL characters are trimmed. An empty reply means the teacher has
                // no permissions yet, and Permission stays empty.
                if (back.Trim().Trim('\0').Length > 0)
                {
                    list = JsonSerializer.DataContractJsonDeserialize<List<TeaPermissionViewModel>>(back.Trim().Trim('\0'));
                }
                foreach (TeaPermissionViewModel item in list)
                {
                    // Rows that lack a project or a grade cannot be placed in the nested map, so
                    // they are dropped.
                    if (item.ProjectID.IsNullOrEmpty() || item.Grade.IsNullOrEmpty())
                    {
                        continue;
                    }
                    // A non-empty ClassList wins. Otherwise Class is split on "、", "," or "，" with
                    // empty pieces removed, so "A、B,,C" yields A, B and C.
                    List<string> classList = item.ClassList != null && item.ClassList.Count > 0
                        ? item.ClassList
                        : (item.Class ?? "").Split(new char[] { '、', ',', '，' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // GetClass creates the project and grade entries, so a row whose classes are
                    // all blank leaves an empty list, which HasClass does not count.
                    List<string> selected = GetClass(item.ProjectID, item.Grade);
                    // Names are trimmed and duplicates skipped, so several rows for the same
                    // project and grade merge into one list.
                    foreach (string c in classList.Select(s => s.Trim()))
                    {
                        if (c.Length > 0 && !selected.Contains(c))
                        {
                            selected.Add(c);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IFShow = false;
                // A channel-closed message is recognized by its exact text and turned into a
                // timeout hint; any other exception gets a generic message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("权限查询失败，请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 项目类型：r002、r007 取本校项目，其他角色取市级项目
        /// </summary>
        private void InitProject()
        {
            try
            {
                string back = "";
                // For r002 and r007, the school project query is called with the current user and
                // role, and with an encoded -1 as both the row limit and the page index.
                if (RoleID == "r002" || RoleID == "r007")
                {
                    ProjectAttributes_ChaXun pro = new ProjectAttributes_ChaXun();
                    pro.UserLogIn = strUserLogin;
                    pro.RoleID = RoleID;
                    string attribute = JsonSerializer.DataContractJsonSerialize(pro);
                    string e_attr = JiaJieMi.EncodeStr(attribute);
                    string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                    back = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                }
                else
                {
                    back = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }
                if (back.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(back.Substring("ERROR:".Length), "3");
                    return;
                }
                List<project> pList = new List<project>();
                if (back.Trim().Length > 0)
                {
                    pList = JsonSerializer.DataContractJsonDeserialize<List<project>>(back.Trim().Trim('\0'));
                }
                // With no projects there is nothing to assign, so the form is disabled with a type
                // "2" message.
                if (pList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("当前未创建项目，请先创建项目后再修改权限", "2");
                    return;
                }
                // IFFilling makes clb_Project_ItemCheck ignore check changes while items are added
                // with their initial state, which HasClass computes from Permission.
                IFFilling = true;
                clb_Project.Items.Clear();
                foreach (project p in pList)
                {
                    clb_Project.Items.Add(p, HasClass(p.ProjectID));
                }
                IFFilling = false;
                // This fires SelectedIndexChanged and so FillClass. The grade list is still empty
                // at this point, so that call only clears the class list.
                clb_Project.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                IFShow = false;
                // IFFilling is reset here so that an exception during filling does not leave every
                // later check handler switched off.
                IFFilling = false;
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
                // Grades arrive as a JSON list of grade names; lb_Grade shows them in the order
                // received.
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
                // Without grades no class can be chosen, so the form is disabled.
                if (gList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("未创建班级，请先前往班级管理的功能创建班级", "2");
                    return;
                }

                // Returns every class of the school. FillClass later filters these by GradeName on
                // each redraw.
                string classMessage = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_OrganID));
                if (classMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(classMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // The list is reset before deserializing, so an empty reply leaves no classes to
                // show.
                AllClassList = new List<classes>();
                if (classMessage.Trim().Length > 0)
                {
                    AllClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(classMessage.Trim().Trim('\0'));
                }

                lb_Grade.Items.Clear();
                foreach (string g in gList)
                {
                    lb_Grade.Items.Add(g);
                }
                // Fires FillClass with the first project already selected, which draws that
                // project's classes for the first grade.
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

        #region 权限数据
        //某项目某年级已勾选的班级（不存在时建立）
        private List<string> GetClass(string projectID, string grade)
        {
            // Returns the live list stored in Permission, creating the project and grade levels on
            // demand, so callers edit permissions by changing this list. For example,
            // GetClass("p1","g1") on an empty map adds p1 → g1 → [] and returns that empty list.
            if (!Permission.ContainsKey(projectID))
            {
                Permission[projectID] = new Dictionary<string, List<string>>();
            }
            if (!Permission[projectID].ContainsKey(grade))
            {
                Permission[projectID][grade] = new List<string>();
            }
            return Permission[projectID][grade];
        }

        /// <summary>
        /// True only if some grade under the project holds at least one class; a project whose
        /// grade lists are all empty counts as having none. A null id gives false.
        /// </summary>
        private bool HasClass(string projectID)
        {
            return projectID != null && Permission.ContainsKey(projectID) && Permission[projectID].Values.Any(s => s.Count > 0);
        }

        /// <summary>
        /// Null when nothing is selected or the selected item is not a project.
        /// </summary>
        private project CurrentProject()
        {
            return clb_Project.SelectedItem as project;
        }

        //按当前项目和年级重新显示班级
        private void FillClass()
        {
            // Clears and rebuilds the class list for the selected project and grade. IFFilling
            // covers both the item adds and the select-all update, so neither change writes back
            // into Permission.
            project p = CurrentProject();
            string grade = lb_Grade.SelectedItem as string;
            IFFilling = true;
            clb_Class.Items.Clear();
            if (p != null && grade != null)
            {
                // Reads without creating entries, so just browsing projects and grades adds
                // nothing to Permission and nothing extra to the save.
                List<string> selected = Permission.ContainsKey(p.ProjectID) && Permission[p.ProjectID].ContainsKey(grade) ? Permission[p.ProjectID][grade] : new List<string>();
                // Shows each distinct class name of the selected grade, checked when it is in that
                // project's list for the grade.
                foreach (string c in AllClassList.Where(s => s.GradeName == grade).Select(s => s.ClassName).Distinct())
                {
                    clb_Class.Items.Add(c, selected.Contains(c));
                }
                lab_Class.Text = p.ProjectName + " " + grade + "班级";
            }
            // The select-all box is checked only when the list is non-empty and every item is
            // checked; an empty grade leaves it unchecked.
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && clb_Class.CheckedItems.Count == clb_Class.Items.Count;
            IFFilling = false;
        }

        //项目的勾选与是否有班级保持一致
        private void RefreshProjectCheck(project p)
        {
            // Returns when the project is not in the list.
            int index = clb_Project.Items.IndexOf(p);
            if (index < 0)
            {
                return;
            }
            // Without IFFilling, an uncheck here would enter clb_Project_ItemCheck. That handler
            // would delete the project's entry and redraw clb_Class while clb_Class is still
            // inside its own ItemCheck.
            IFFilling = true;
            clb_Project.SetItemChecked(index, HasClass(p.ProjectID));
            IFFilling = false;
        }
        #endregion

        #region 项目、年级与班级
        private void clb_Project_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillClass();
        }

        /// <summary>
        /// 取消勾选项目即清除该项目的全部班级；没有班级的项目不能直接勾选，需先勾选班级
        /// </summary>
        private void clb_Project_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Programmatic fills and RefreshProjectCheck set IFFilling, so only user clicks reach
            // the logic below.
            if (IFFilling)
            {
                return;
            }
            project p = clb_Project.Items[e.Index] as project;
            if (p == null)
            {
                return;
            }
            // Unchecking removes every grade and class of the project. The class list is redrawn
            // only when that project is the one on display.
            if (e.NewValue == CheckState.Unchecked)
            {
                if (Permission.ContainsKey(p.ProjectID))
                {
                    Permission.Remove(p.ProjectID);
                }
                if (CurrentProject() == p)
                {
                    FillClass();
                }
            }
            else if (!HasClass(p.ProjectID))
            {
                // Checking a project that has no classes is undone by restoring the old value, so
                // a project can become checked only through its classes.
                e.NewValue = e.CurrentValue;
            }
        }

        private void lb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillClass();
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes. Permission is therefore updated from
        /// e.NewValue, not from CheckedItems.
        /// </summary>
        private void clb_Class_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            project p = CurrentProject();
            string grade = lb_Grade.SelectedItem as string;
            if (p == null || grade == null)
            {
                return;
            }
            List<string> selected = GetClass(p.ProjectID, grade);
            string c = clb_Class.Items[e.Index].ToString();
            // Removing before the optional add keeps at most one copy of the name. Checking an
            // already listed class leaves one entry, and unchecking leaves none.
            selected.Remove(c);
            if (e.NewValue == CheckState.Checked)
            {
                selected.Add(c);
            }
            // Updates the project's check at once, so the project becomes unchecked when its last
            // class is cleared in any grade.
            RefreshProjectCheck(p);
            // While chk_AllClass is checking or clearing every item, the box already shows the
            // target state, so it is not recomputed on each step.
            if (IFSettingAll)
            {
                return;
            }
            //ItemCheck 在勾选状态改变之前触发，按改变后的数量判断是否全选
            int checkedCount = clb_Class.CheckedItems.Count - (e.CurrentValue == CheckState.Checked ? 1 : 0) + (e.NewValue == CheckState.Checked ? 1 : 0);
            // IFFilling stops chk_AllClass_CheckedChanged from treating this update as a request
            // to check or clear every class.
            IFFilling = true;
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && checkedCount == clb_Class.Items.Count;
            IFFilling = false;
        }

        /// <summary>
        /// Each SetItemChecked call raises clb_Class_ItemCheck, which records the class in
        /// Permission and updates the project check; this handler itself touches only the list.
        /// </summary>
        private void chk_AllClass_CheckedChanged(object sender, EventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            bool IFAll = chk_AllClass.Checked;
            IFSettingAll = true;
            for (int i = 0; i < clb_Class.Items.Count; i++)
            {
                clb_Class.SetItemChecked(i, IFAll);
            }
            IFSettingAll = false;
        }
        #endregion

        #region 保存
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Blocks saving when loading failed, even if OK is triggered while disabled.
            if (!IFShow)
            {
                return;
            }
            List<teacherPermission> saveList = new List<teacherPermission>();
            // Flattens the map into one row per class. A project with two grades holding 2 and 1
            // classes yields 3 rows, and grades with empty lists yield none.
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> pro in Permission)
            {
                foreach (KeyValuePair<string, List<string>> grade in pro.Value)
                {
                    foreach (string c in grade.Value)
                    {
                        teacherPermission tp = new teacherPermission();
                        tp.ProjectID = pro.Key;
                        tp.Grade = grade.Key;
                        tp.Class = c;
                        saveList.Add(tp);
                    }
                }
            }
            // An empty set is refused, and the message sends the user to a separate clearing
            // function instead.
            if (saveList.Count == 0)
            {
                ShowTiShi("请至少为一个项目类型选择班级" + "\r\n" + "（如需取消全部权限，请使用清空权限）", "3");
                return;
            }
            try
            {
                // The whole list goes out with the organization and the teacher login, as the
                // teacher's complete permission set.
                TeacherAttributes_XiuGai attr = new TeacherAttributes_XiuGai();
                attr.OrganID = organid;
                attr.teaUserLogin = backMessage;
                attr.SaveList = saveList;
                string attribute = JsonSerializer.DataContractJsonSerialize<TeacherAttributes_XiuGai>(attr);
                string e_attribute = JiaJieMi.EncodeStr(attribute);
                string back = ServicesAPI.Connect(proxy => proxy.TeaPermission_XiuGai(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attribute));
                if (back.Contains("ERROR:"))
                {
                    ShowTiShi("修改失败" + "\r\n" + back.Substring("ERROR:".Length), "3");
                    return;
                }
                ShowTiShi("修改成功", "1");
                // The dialog closes with OK only on success; on failure it stays open with the
                // user's choices intact.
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
                    ShowTiShi("修改失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// The Cancel picture and the close button both use this handler.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 提示与界面效果
        /// <summary>
        /// The title passed to MessageHelper.BoxShow is "修改权限|" followed by the type code. This
        /// form uses "1" after a successful save, "2" for missing projects or grades, and the
        /// default "3" otherwise.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("修改权限|" + TiShi, content, point, size, this, false);
        }

        /// <summary>
        /// The hover handlers swap between the hover and normal images of each button.
        /// </summary>
        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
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
                // ORs one flag into the extended window style returned by the base class, keeping
                // all of its other bits.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        #endregion
    }
}
