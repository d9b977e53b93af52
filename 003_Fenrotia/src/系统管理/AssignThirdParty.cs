/*
 * Lets the user give one or more third-party organizations a project, a grade and a set of that
 * grade's classes, then saves that choice through the service. Load reads the organizations from
 * the JSON in message, then runs InitProject, InitClass and InitGrade in that order. Any step that
 * fails clears IFShow, so later steps are skipped, Shown disables the inputs and OK does nothing.
 * SelectClass holds the ticked classes for the shown grade. IFFilling and IFSettingAll stop the
 * control handlers from reacting to changes the code makes itself.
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

namespace Fenrotia.系统管理
{
    /// <summary>
    /// 第三方机构权限分配弹窗：为 ThirdPartyPermissionAsign 选中的第三方机构分配某项目类型下某年级的班级。
    /// Operate 为“分配权限”时 message 是 List&lt;ThirdPartyAttributes_BaoCun&gt; 的 JSON（可多个机构，项目可改）；
    /// 为“修改”时 message 是 ThirdPartyAttributes_XiuGai 的 JSON（一个机构，项目不变，年级和班级可改）。
    /// 保存成功后 DialogResult 为 OK。
    /// </summary>
    public partial class AssignThirdParty : Form
    {
        #region 变量
        //加密字符串
        public string e_strSign = string.Empty;
        /// <summary>
        /// Encoded copies of the login values below, filled in Load and passed first to each
        /// service call in this form.
        /// </summary>
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;

        /// <summary>
        /// “分配权限”或“修改”
        /// </summary>
        public string Operate = "";
        /// <summary>
        /// 调用方传入的机构与原有权限（JSON）
        /// </summary>
        public string message = "";

        /// <summary>
        /// These initializers run when the form object is built, before Load; a missing
        /// Global.Items key yields an empty string instead of throwing.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// RoleID decides which project list InitProject requests.
        /// </summary>
        string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        //需要分配权限的第三方机构
        List<ThirdPartyAttributes_BaoCun> SaveList = new List<ThirdPartyAttributes_BaoCun>();
        //修改时的原有权限（年级、班级）
        ThirdPartyAttributes_XiuGai p_XiuGai = null;
        //学校的全部班级
        List<classes> ClassList = new List<classes>();
        //已勾选的班级（切换年级时清空）
        List<string> SelectClass = new List<string>();

        /// <summary>
        /// Cleared by any failed initialization step; later steps, Shown and btn_OK_Click all check
        /// it.
        /// </summary>
        bool IFShow = true;
        /// <summary>
        /// Set in Load; any Operate other than "修改" is treated as a new assignment.
        /// </summary>
        bool IFXiuGai = false;
        /// <summary>
        /// True while code sets num_Grade, the class list or chk_AllClass, so their handlers return
        /// at once.
        /// </summary>
        bool IFFilling = false;
        /// <summary>
        /// True while chk_AllClass ticks every item, so ItemCheck updates SelectClass but does not
        /// recompute the select-all box.
        /// </summary>
        bool IFSettingAll = false;
        #endregion

        public AssignThirdParty()
        {
            InitializeComponent();
        }

        #region 页面加载
        private void AssignThirdParty_Load(object sender, EventArgs e)
        {
            // The sign is built from the plain values and then encoded; it must be ready before
            // any service call below.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            InitImage();
            IFXiuGai = Operate == "修改";
            label2.Text = IFXiuGai ? "修改权限" : "分配权限";
            // A malformed message falls into the catch and becomes an empty list, which leads to
            // the "no record selected" prompt.
            try
            {
                if (IFXiuGai)
                {
                    p_XiuGai = JsonSerializer.DataContractJsonDeserialize<ThirdPartyAttributes_XiuGai>(message);
                    // In edit mode the organizations come from inside the edit record; a missing
                    // list becomes empty.
                    SaveList = p_XiuGai.SaveList ?? new List<ThirdPartyAttributes_BaoCun>();
                }
                else
                {
                    SaveList = JsonSerializer.DataContractJsonDeserialize<List<ThirdPartyAttributes_BaoCun>>(message);
                }
            }
            catch (Exception)
            {
                SaveList = new List<ThirdPartyAttributes_BaoCun>();
            }
            // Stops before any service call, and InitProject needs this check because it reads
            // SaveList[0]; with IFShow false, Shown disables the inputs.
            if (SaveList.Count == 0)
            {
                IFShow = false;
                ShowTiShi("您没有选择任何记录，请选择后重试", "3");
                return;
            }
            // With two organizations named A and B this shows "第三方机构（2个）：A、B".
            lab_Party.Text = "第三方机构（" + SaveList.Count + "个）：" + string.Join("、", SaveList.Select(s => s.PartyName));

            // The order matters: InitGrade fills the checklist from the ClassList that InitClass
            // loads, and each step runs only if the earlier ones left IFShow true.
            InitProject();
            if (IFShow)
            {
                InitClass();
            }
            if (IFShow)
            {
                InitGrade();
            }
        }

        /// <summary>
        /// Runs after Load, so the form stays visible behind the prompt but cannot be used.
        /// </summary>
        private void AssignThirdParty_Shown(object sender, EventArgs e)
        {
            if (!IFShow)
            {
                cb_Project.Enabled = false;
                num_Grade.Enabled = false;
                clb_Class.Enabled = false;
                chk_AllClass.Enabled = false;
                btn_OK.Enabled = false;
            }
        }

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
        /// 项目类型：r002、r007 取本校项目，其他角色取市级项目（与权限分配页面一致），默认选中机构原来的项目
        /// </summary>
        private void InitProject()
        {
            try
            {
                string backMessage = "";
                if (RoleID == "r002" || RoleID == "r007")
                {
                    ProjectAttributes_ChaXun chaXun = new ProjectAttributes_ChaXun();
                    chaXun.UserLogIn = strUserLogin;
                    chaXun.RoleID = RoleID;
                    string str = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(chaXun);
                    string e_attr = JiaJieMi.EncodeStr(str);
                    // Both paging arguments are sent as -1, encoded like the other arguments.
                    string e_maxQueryNum = JiaJieMi.EncodeStr((-1).ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr((-1).ToString());
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "0"));
                }
                else
                {
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }
                // A reply containing "ERROR:" is a failure; its first six characters are dropped
                // before it is shown, which removes the marker when the reply begins with it.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                List<project> list = new List<project>();
                if (backMessage.Trim().Length > 0)
                {
                    // Trailing NUL characters are trimmed before parsing; an empty reply leaves
                    // the list empty.
                    list = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage.Trim().Trim('\0'));
                }
                if (list.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("当前未创建项目，请先创建项目后再分配权限", "2");
                    return;
                }
                cb_Project.DataSource = list;
                // Preselects the first organization's current project. With projects [P1, P2, P3]
                // and an old ID of P2, the index is 1; if nothing matches, -1 falls back to index
                // 0.
                string oldProjectID = SaveList[0].ProjectID;
                int index = list.FindIndex(s => s.ProjectID == oldProjectID);
                cb_Project.SelectedIndex = index >= 0 ? index : 0;
                //修改时项目不变
                cb_Project.Enabled = !IFXiuGai;
            }
            catch (Exception ex)
            {
                IFShow = false;
                // One specific exception message is shown as a timeout prompt, and any other
                // exception gets a generic one; both leave IFShow false.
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
        /// 学校的班级，班级名去掉前导 0（与权限分配页面的班级下拉框一致）
        /// </summary>
        private void InitClass()
        {
            try
            {
                string e_UserLogIn = JiaJieMi.EncodeStr(strUserLogin);
                // The school's own login is sent, encoded, as the query argument.
                string backMessage = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_Class(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_UserLogIn));
                if (backMessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                ClassList = new List<classes>();
                if (backMessage.Trim().Length > 0)
                {
                    ClassList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(backMessage.Trim().Trim('\0'));
                }
                foreach (classes c in ClassList)
                {
                    // Leading zeros are removed so that names compare equal to the old classes,
                    // which InitGrade strips the same way; for example "03" becomes "3".
                    c.ClassName = (c.ClassName ?? "").TrimStart(new char[] { '0' });
                }
                // An empty class list clears IFShow, so InitGrade is skipped.
                if (ClassList.Count == 0)
                {
                    IFShow = false;
                    ShowTiShi("未创建班级，请先前往班级管理的功能创建班级", "2");
                }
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

        /// <summary>
        /// 年级取调用方传来的年级（如“2023级”）；修改时取原有权限的年级并勾选原来的班级
        /// </summary>
        private void InitGrade()
        {
            int year;
            // In edit mode the edit record's grade wins when it is set; otherwise the first
            // organization's grade is used.
            string oldGrade = IFXiuGai && p_XiuGai != null && !p_XiuGai.Grade.IsNullOrEmpty() ? p_XiuGai.Grade : SaveList[0].Grade;
            string grade = (oldGrade ?? "").Replace("级", "").Trim();
            // "2023级" becomes "2023" and parses to 2023. Text that does not parse falls back to
            // the school year: in March 2025 it gives 2024, and in October 2025 it gives 2025.
            if (!int.TryParse(grade, out year))
            {
                year = DateTime.Now.Month < 9 ? DateTime.Now.Year - 1 : DateTime.Now.Year;
            }
            // Clamped to the control's range so that setting num_Grade.Value cannot throw.
            year = Math.Max((int)num_Grade.Minimum, Math.Min((int)num_Grade.Maximum, year));
            SelectClass = new List<string>();
            if (IFXiuGai)
            {
                // In edit mode, "01、02,3" becomes ["1", "2", "3"]; a new assignment starts with
                // nothing ticked.
                SelectClass = (SaveList[0].OldClass ?? "").Split(new char[] { '、', ',', '，' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim().TrimStart(new char[] { '0' })).Where(s => s.Length > 0).ToList();
            }
            // IFFilling keeps ValueChanged from clearing the old ticks, and FillClass is called
            // explicitly because setting an unchanged value raises no ValueChanged.
            IFFilling = true;
            num_Grade.Value = year;
            IFFilling = false;
            FillClass();
        }
        #endregion

        #region 年级与班级
        /// <summary>
        /// Produces text such as "2023级", which FillClass compares with GradeName and which
        /// btn_OK_Click saves as the grade.
        /// </summary>
        private string CurrentGrade()
        {
            return num_Grade.Value.ToString() + "级";
        }

        //显示当前年级的班级并勾选已选的班级
        private void FillClass()
        {
            string grade = CurrentGrade();
            IFFilling = true;
            // IFFilling is already set, so adding items with their tick state does not run
            // ItemCheck's bookkeeping.
            clb_Class.Items.Clear();
            // Distinct shows a class name once even if the school list repeats it in this grade.
            foreach (string c in ClassList.Where(s => s.GradeName == grade).Select(s => s.ClassName).Distinct())
            {
                clb_Class.Items.Add(c, SelectClass.Contains(c));
            }
            // The select-all box is ticked only when the list is non-empty and every item is
            // ticked.
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && clb_Class.CheckedItems.Count == clb_Class.Items.Count;
            lab_NoClass.Visible = clb_Class.Items.Count == 0;
            IFFilling = false;
        }

        //换年级后原来勾选的班级不再适用
        private void num_Grade_ValueChanged(object sender, EventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            // The user picked another grade, so the previous ticks no longer apply.
            SelectClass = new List<string>();
            FillClass();
        }

        private void clb_Class_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            string c = clb_Class.Items[e.Index].ToString();
            // Removing first and re-adding only when the item becomes checked keeps SelectClass
            // free of duplicates.
            SelectClass.Remove(c);
            if (e.NewValue == CheckState.Checked)
            {
                SelectClass.Add(c);
            }
            if (IFSettingAll)
            {
                return;
            }
            // ItemCheck fires before the state changes, so CheckedItems still shows the old state.
            // With 4 items and 3 ticked, ticking the fourth gives 3 - 0 + 1 = 4, which ticks
            // select-all.
            int checkedCount = clb_Class.CheckedItems.Count - (e.CurrentValue == CheckState.Checked ? 1 : 0) + (e.NewValue == CheckState.Checked ? 1 : 0);
            // IFFilling stops chk_AllClass_CheckedChanged from ticking or unticking every item in
            // response.
            IFFilling = true;
            chk_AllClass.Checked = clb_Class.Items.Count > 0 && checkedCount == clb_Class.Items.Count;
            IFFilling = false;
        }

        private void chk_AllClass_CheckedChanged(object sender, EventArgs e)
        {
            if (IFFilling)
            {
                return;
            }
            bool IFAll = chk_AllClass.Checked;
            IFSettingAll = true;
            // Each SetItemChecked raises ItemCheck, which records the change in SelectClass.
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
            if (!IFShow)
            {
                return;
            }
            // The project is read from the combo box, even in edit mode where the box is disabled
            // at the original project.
            project pro = cb_Project.SelectedItem as project;
            if (pro == null)
            {
                ShowTiShi("请选择项目类型", "3");
                return;
            }
            string grade = CurrentGrade();
            //班级按列表中的顺序保存
            List<string> classList = clb_Class.CheckedItems.Cast<object>().Select(s => s.ToString()).ToList();
            if (classList.Count == 0)
            {
                ShowTiShi("请选择分配的班级", "3");
                return;
            }
            try
            {
                // Each organization gets the same project, grade and classes, and these same
                // objects travel inside attr.SaveList.
                foreach (ThirdPartyAttributes_BaoCun party in SaveList)
                {
                    party.schoolUserLogin = strUserLogin;
                    party.ProjectID = pro.ProjectID;
                    party.ProjectName = pro.ProjectName;
                    party.Grade = grade;
                    party.ClassList = classList;
                }
                // The outer record repeats the shared values and carries all organizations; it is
                // serialized and encoded as one argument.
                ThirdPartyAttributes_BaoCun attr = new ThirdPartyAttributes_BaoCun();
                attr.schoolUserLogin = strUserLogin;
                attr.ProjectID = pro.ProjectID;
                attr.ProjectName = pro.ProjectName;
                attr.Grade = grade;
                attr.ClassList = classList;
                attr.SaveList = SaveList;
                string str = JsonSerializer.DataContractJsonSerialize<ThirdPartyAttributes_BaoCun>(attr);
                string e_strattributes = JiaJieMi.EncodeStr(str);
                string backMessage = ServicesAPI.Connect(proxy => proxy.ThirdPartyPermission_Save(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattributes));
                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi((IFXiuGai ? "修改失败" : "分配失败") + "\r\n" + backMessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // The prompt appears before the form closes, and DialogResult OK tells the opener
                // that the save succeeded.
                ShowTiShi(IFXiuGai ? "修改成功" : "分配成功", "1");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On either failure path the form stays open, so the user can retry.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi((IFXiuGai ? "修改失败" : "分配失败") + ",请稍后重试", "3");
                }
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 提示与界面效果
        /// <summary>
        /// TiShi is appended to the caption after a vertical bar; this form passes "1" on success,
        /// "2" when projects or classes are missing, and "3" for errors.
        /// </summary>
        private void ShowTiShi(string content, string TiShi = "3")
        {
            MessageHelper.BoxShow("第三方机构权限分配|" + TiShi, content, this.Location, this.Size, this, false);
        }

        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is shown here; the matching MouseLeave handler restores the image
            // that InitImage set.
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
                // ORs one extra bit into the extended style from the base form, keeping the other
                // bits.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }
        #endregion
    }
}
