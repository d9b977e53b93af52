/*
 * Shows one student's evaluation results, one project at a time, in a read-only dialog. The caller
 * fills the public fields. On Load the form encodes the logged-in user's credentials, fills the
 * student line, and parses backmessage into projectList. For role r003 with a permission list, it
 * keeps only the projects granted for the student's grade and class. ShowProject displays
 * projectList[currentIndex]: it sets the stars, fetches the project's attributes, and hands them
 * to RefreshPanel, which fetches file settings, recorded values and annexes and rebuilds pnlKong.
 * The previous and next buttons move currentIndex within bounds and rerun ShowProject, so every
 * page change queries the service again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// 查看评价结果（按学生查询与导出 → 表格“查看”列）。
    /// 由 MessageHelper.ChaKanEvaResult → TransparentForm(backmessage, Info, s, p) 打开。
    /// backmessage 是 ChaXun_AllEvaluationResult 的返回：List&lt;AlneDor.Attributes.EvaluationDetails&gt; 的 JSON，
    /// 每个项目一项（ProjectID、ProjectName、RecordID、UserLogin、EvaResult）。
    /// 其余成员来自表格行：姓名、学籍号、学段、班级、学年、学期、教师权限列表（JSON，可为空）。
    /// 窗体逐个项目（上一步/下一步）显示该学生本学期的录入内容、附件和星级评价结果。
    /// </summary>
    public partial class StudentChaXunAndOutput_ChaKan : Form
    {
        #region 调用方赋值的成员
        /// <summary>
        /// ChaXun_AllEvaluationResult 的返回（项目评价结果列表的 JSON）
        /// </summary>
        public string backmessage = string.Empty;
        /// <summary>
        /// Shown in the student line. stuPhase is also mapped to a PhaseID in RefreshData.
        /// </summary>
        public string stuName = string.Empty;
        public string stuNo = string.Empty;
        public string stuPhase = string.Empty;
        /// <summary>
        /// 班级，前五个字符为年级，如“2020级5班”
        /// </summary>
        public string stuClass = string.Empty;
        /// <summary>
        /// 学年，如“2018-2019”
        /// </summary>
        public string stuStudyYear = string.Empty;
        /// <summary>
        /// Joined with stuStudyYear by GetTerm. That term string keys the value and annex queries,
        /// so it must match the server's stored form, such as "2018-2019学年 上学期".
        /// </summary>
        public string stuTerm = string.Empty;
        /// <summary>
        /// 教师的项目权限列表（List&lt;teacherPermission&gt; 的 JSON）；没有权限列表时为空字符串
        /// </summary>
        public string TeaPermissionList = string.Empty;
        /// <summary>
        /// 主界面的大小和位置，弹出提示框、附件预览时使用
        /// </summary>
        public Size size1 = new Size();
        /// <summary>
        /// Passed to every prompt through ShowTiShi and to the ShowFile control. It is left as an
        /// empty Point if the caller never sets it.
        /// </summary>
        public Point point1 = new Point();
        #endregion

        #region 变量
        /// <summary>
        /// Encoded copies of the credentials, filled once in the Load handler. Every service call
        /// in this form sends all five, so a call made before Load would send empty strings.
        /// </summary>
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// Read from Global.Items when the form object is constructed, not when it loads. A missing
        /// key gives an empty string.
        /// </summary>
        string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

        /// <summary>
        /// 可查看的项目（已按教师权限过滤）
        /// </summary>
        List<EvaluationDetails> projectList = new List<EvaluationDetails>();
        /// <summary>
        /// 当前显示的项目在 projectList 中的位置
        /// </summary>
        int currentIndex = 0;
        /// <summary>
        /// Reassigned for each project shown. Only the current project's data is held at any time.
        /// </summary>
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        /// <summary>
        /// File settings shared across projects. GetProjectFileInfo overwrites them only on a
        /// usable response. After an ERROR reply or an exception they keep the values from the
        /// previously shown project. fileSize is assigned only in the default branch.
        /// </summary>
        Int32 fileNum = 0;//文件数量
        Double fileSize = 0;//文件大小
        string fileSezeStr = "";
        #endregion

        /// <summary>
        /// The public fields are read in the Load handler, not here. Callers must assign them after
        /// constructing the form and before showing it.
        /// </summary>
        public StudentChaXunAndOutput_ChaKan()
        {
            InitializeComponent();
        }

        private void StudentChaXunAndOutput_ChaKan_Load(object sender, EventArgs e)
        {
            // 本窗体的每次服务调用都使用这组加密后的登录信息。
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            // Order matters. InitStudentInfo and InitProjectList read the caller's fields, and
            // InitProjectList may call ShowProject, which needs the encoded credentials set just
            // above.
            InitImage();
            InitStudentInfo();
            InitProjectList();
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Last.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Next.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chakan.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            // All three stars start dim. refreshStar replaces them once a project is shown.
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-原", "png");
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
        }

        /// <summary>
        /// 初始化学生信息
        /// </summary>
        private void InitStudentInfo()
        {
            // 学年按“2018-2019学年 上学期”的格式显示，与按学生查询与导出详情页一致。
            lab_StuInfo.Text = stuName + "    学籍号：" + stuNo + "    " + stuPhase + "    " + stuClass + "    " + stuStudyYear + "学年 " + stuTerm;
        }

        /// <summary>
        /// 解析 backmessage 得到项目列表；教师（r003）只保留被分配了本班权限的项目
        /// </summary>
        private void InitProjectList()
        {
            try
            {
                projectList = new List<EvaluationDetails>();
                // A null, blank or NUL-padded reply leaves the list empty, and the empty-state
                // label is shown below.
                if (backmessage != null && backmessage.Trim().Trim('\0').Length > 0)
                {
                    projectList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<EvaluationDetails>>(backmessage.Trim().Trim('\0'));
                }
                if (projectList == null)
                {
                    projectList = new List<EvaluationDetails>();
                }
                // Filtering is skipped for other roles, when there is no permission list, or when
                // the class text is shorter than five characters. In those cases every parsed
                // project stays.
                if (roleid == "r003" && !string.IsNullOrEmpty(TeaPermissionList) && stuClass.Length >= 5)
                {
                    // 年级为班级的前五个字符（如“2020级”），其余为班级（如“5班”），与详情页的权限过滤相同。
                    string strGrade = stuClass.Substring(0, 5);
                    // The class part is matched as a substring of each permission's Class field.
                    // The grade must match exactly.
                    string strClass = stuClass.Substring(5);
                    List<teacherPermission> permissionList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<teacherPermission>>(TeaPermissionList);
                    List<teacherPermission> liTea = permissionList.Where(s => s.Grade == strGrade && s.Class != null && s.Class.Contains(strClass)).ToList();
                    // A project survives only if at least one matching permission carries its
                    // ProjectID. With permissions for projects A and B and results for A and C,
                    // only A remains.
                    projectList = projectList.Where(p => liTea.Where(s => s.ProjectID == p.ProjectID).Count() > 0).ToList();
                }
            }
            catch (Exception)
            {
                // Any failure in parsing or filtering, including a null permission list, ends
                // here. The list is emptied, so the empty state below is shown after the prompt.
                projectList = new List<EvaluationDetails>();
                ShowTiShi("评价结果加载失败，请稍后重试", "3");
            }
            // With nothing to show, the header labels and the content panel are cleared.
            // currentIndex stays 0, and the navigation handlers return early on an empty list.
            if (projectList.Count == 0)
            {
                labProjectName.Text = "";
                lab_Index.Text = "";
                lab_EvaResult.Text = "";
                pnlKong.Controls.Clear();
                lab_Empty.Visible = true;
                return;
            }
            lab_Empty.Visible = false;
            currentIndex = 0;
            ShowProject();
        }

        /// <summary>
        /// 显示当前项目：项目名、序号、星级和录入内容
        /// </summary>
        private void ShowProject()
        {
            // Callers guarantee a non-empty list and an index in range. The Load path starts at 0,
            // and the buttons check both ends.
            EvaluationDetails item = projectList[currentIndex];
            labProjectName.Text = item.ProjectName;
            // Index is shown one-based. currentIndex 0 with 3 projects reads "第 1 / 3 个项目".
            lab_Index.Text = "第 " + (currentIndex + 1) + " / " + projectList.Count + " 个项目";
            // The stars and name are updated before any service call, so they change even if
            // loading the content fails below.
            refreshStar(item.EvaResult);
            try
            {
                string e_nProjectID = JiaJieMi.EncodeStr(item.ProjectID);
                // The attribute definitions decide which rows RefreshPanel builds. Values are
                // fetched separately in RefreshData.
                string backmessageAttr = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                RefreshPanel(backmessageAttr, item);
            }
            catch (Exception ex)
            {
                // Any exception from RefreshPanel also lands here, including parse errors and
                // malformed type strings. The content panel is left as it was, and only the prompt
                // text differs by message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请关闭后重试", "3");
                }
                else
                {
                    ShowTiShi("数据加载失败，请切换项目后重试", "3");
                }
            }
        }

        /// <summary>
        /// 学期字符串，如“2018-2019学年 上学期”
        /// </summary>
        private string GetTerm()
        {
            return stuStudyYear + "学年 " + stuTerm;
        }

        /// <summary>
        /// 刷新录入内容面板
        /// </summary>
        private void RefreshPanel(string backmessageAttr, EvaluationDetails item)
        {
            // An ERROR reply is checked before anything is cleared, so the previous project's rows
            // stay visible. The text after the first six characters is shown as the prompt.
            if (backmessageAttr.Contains("ERROR:"))
            {
                ShowTiShi(backmessageAttr.Substring("ERROR:".Length), "3");
                return;
            }
            // 先取附件设置和录入值，再按属性逐个生成只读控件。
            GetProjectFileInfo(item.ProjectID);
            // RefreshData must run before the row loop, because each row looks up its value in
            // attrValueList. GetProjectFileInfo must run before ShowFile.TiShi, which uses
            // fileNum, fileSize and fileSezeStr.
            RefreshData(item);
            string backmessageFile = string.Empty;
            int fileCount = 0;
            projectannex projectAnnex = new projectannex();
            projectAnnex.ProjectID = item.ProjectID;
            projectAnnex.UserLogin = item.UserLogin;
            projectAnnex.Term = GetTerm();
            string strAttribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(projectAnnex);
            string e_strattribute = JiaJieMi.EncodeStr(strAttribute);
            // Annexes are looked up by project, student login and term. An ERROR reply shows a
            // prompt but still builds the panel, with an empty annex list.
            backmessageFile = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            List<ProjectAnnexViewModel> annexList = new List<ProjectAnnexViewModel>();
            if (backmessageFile.Contains("ERROR:"))
            {
                ShowTiShi(backmessageFile.Substring("ERROR:".Length), "3");
            }
            else if (backmessageFile.Trim().Length > 0)
            {
                annexList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backmessageFile);
                fileCount = annexList.Count();
            }

            pnlKong.Controls.Clear();
            // In an auto-scroll panel, child locations are relative to the current scroll offset.
            // Resetting to the top makes the absolute Y values below land where intended.
            pnlKong.AutoScrollPosition = new Point(0, 0);
            // Rows are stacked with a one-pixel gap that lets pnlKong's light-gray background show
            // as separator lines. The first row starts at Y 1.
            int Loction_Y = 1;
            // 纵向滚动条出现后仍能完整显示，控件宽度预留滚动条的宽度。
            int W = pnlKong.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
            // The panel has already been cleared at this point, so a blank attribute reply leaves
            // it empty before the prompt.
            if (backmessageAttr.Trim() == "")
            {
                pnlKong.ResumeLayout();
                ShowTiShi("缺少数据", "3");
                return;
            }
            recordAttributessesList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessageAttr);

            #region 标题行
            Panel pnlTitle = new Panel();
            pnlTitle.Name = "title";
            pnlTitle.BackColor = Color.White;
            pnlTitle.Location = new Point(1, Loction_Y);
            pnlTitle.Size = new Size(W, 30);
            Label labTitle1 = new Label();
            labTitle1.Font = new Font("黑体", 12F);
            labTitle1.ForeColor = Color.FromArgb(26, 26, 26);
            labTitle1.TextAlign = ContentAlignment.MiddleCenter;
            labTitle1.Location = new Point(0, 0);
            labTitle1.Size = new Size(140, 30);
            labTitle1.Text = "内容标题";
            Label labTitle2 = new Label();
            labTitle2.Font = new Font("黑体", 12F);
            labTitle2.ForeColor = Color.FromArgb(26, 26, 26);
            labTitle2.TextAlign = ContentAlignment.MiddleLeft;
            labTitle2.Location = new Point(141, 0);
            labTitle2.Size = new Size(W - 141, 30);
            labTitle2.Text = "录入内容";
            pnlTitle.Controls.Add(labTitle1);
            pnlTitle.Controls.Add(labTitle2);
            pnlKong.Controls.Add(pnlTitle);
            // The title row is 30 high, so the first attribute row starts at Y 1 + 30 + 1 = 32.
            Loction_Y = Loction_Y + pnlTitle.Height + 1;
            #endregion

            #region 属性内容
            foreach (RecordAttributess attr in recordAttributessesList)
            {
                // Without an nvarchar type, type stays 0 and the attribute falls to the
                // single-line branch.
                Int32 type = 0;
                if (attr.AttributeValueType != null && attr.AttributeValueType.Contains("nvarchar"))
                {
                    // “nvarchar(300)”去掉前九个字符和末尾的“)”得到长度 300；非数字长度按 0 处理。
                    string strNumber = attr.AttributeValueType.Substring(9);
                    strNumber = strNumber.Substring(0, strNumber.Length - 1);
                    if (!Int32.TryParse(strNumber, out type))
                    {
                        type = 0;
                    }
                }
                string strRecord_ValueContent = string.Empty;
                // Values are matched to attributes by AttributeID. An attribute with no stored
                // value, or a null value, gets an empty string and keeps its blank read-only
                // control.
                RecordValueViewModel value = attrValueList.Where(s => s.AttributeID == attr.AttributeID).FirstOrDefault();
                if (value != null && value.AttributeValue != null)
                {
                    strRecord_ValueContent = value.AttributeValue;
                }
                // 与详情页相同的长度分档：200–399 用 LabelMultiTxt，400–500 用 LabelMultiTxtMore，其余用单行的 LabelMultiTxtOne。
                Control content;
                // Worked cases: 300 gives LabelMultiTxt with Tag 200. 450 gives LabelMultiTxtMore
                // with Tag 500. 150 gives LabelMultiTxtOne with Tag 100 and limit 150. 0 gives
                // LabelMultiTxtOne with Tag 0 and limit 100. 600 also uses the single-line
                // control, with Tag 100.
                if (type >= 200 && type < 400)
                {
                    LabelMultiTxt contentTwo = new LabelMultiTxt();
                    contentTwo.Tag = 200;
                    contentTwo.NoShow();
                    contentTwo.OnlyRead();
                    contentTwo.TiShi(attr.AttributeName, "", type);
                    if (strRecord_ValueContent != "")
                    {
                        contentTwo.RefreshContent(attr.AttributeName, strRecord_ValueContent);
                    }
                    content = contentTwo;
                }
                else if (type >= 400 && type <= 500)
                {
                    LabelMultiTxtMore contentTwo = new LabelMultiTxtMore();
                    contentTwo.Tag = 500;
                    contentTwo.NoShow();
                    contentTwo.OnlyRead();
                    contentTwo.TiShi(attr.AttributeName, "", type);
                    if (strRecord_ValueContent != "")
                    {
                        contentTwo.RefreshContent(attr.AttributeName, strRecord_ValueContent);
                    }
                    content = contentTwo;
                }
                else
                {
                    LabelMultiTxtOne contentTwo = new LabelMultiTxtOne();
                    contentTwo.Tag = type >= 100 ? 100 : 0;
                    contentTwo.NoShow();
                    contentTwo.OnlyRead();
                    contentTwo.TiShi(attr.AttributeName, "", type > 0 ? type : 100);
                    if (strRecord_ValueContent != "")
                    {
                        contentTwo.RefreshContent(attr.AttributeName, strRecord_ValueContent);
                    }
                    content = contentTwo;
                }
                // Each row control is named by its AttributeID. Its height sets the next row's Y,
                // so multi-line controls push later rows down.
                content.Name = attr.AttributeID;
                content.Location = new Point(1, Loction_Y);
                content.Width = W;
                pnlKong.Controls.Add(content);
                Loction_Y = Loction_Y + content.Height + 1;
            }
            #endregion

            #region 附件
            // 附件控件总是显示；有附件时列出附件，点击附件经“按学生查询与导出”的下载流程打开。
            ShowFile file = new ShowFile();
            // Prompts raised by the annex control go through this form's ShowTiShi, so they share
            // its position, size and title.
            file.TiShiFormEvent += new ShowFile.TiShiForm(ShowTiShi);
            file.Location = new Point(1, Loction_Y);
            file.Tag = "附件";
            file.UserLogin = item.UserLogin;
            file.nProjectID = item.ProjectID;
            file.Term = GetTerm();
            // FuJianList is assigned only when the reply listed at least one annex. Otherwise the
            // control keeps its own default.
            if (fileCount > 0)
            {
                file.FuJianList = annexList;
            }
            file.size1 = size1;
            file.point1 = point1;
            file.Width = W;
            file.FunctionName = "按学生查询与导出";
            file.TiShi("上传附件", fileNum, fileSize, "按学生查询与导出", fileSezeStr);
            pnlKong.Controls.Add(file);
            #endregion
            pnlKong.ResumeLayout();
        }

        /// <summary>
        /// 查询该学生本学期此项目的录入值
        /// </summary>
        private void RefreshData(EvaluationDetails item)
        {
            // The query is keyed by project, term and student login. PhaseID is added from the
            // student's phase text.
            ChaXun_RecordValueAttribute RecordValue = new ChaXun_RecordValueAttribute();
            RecordValue.ProjectID = item.ProjectID;
            RecordValue.Term = GetTerm();
            RecordValue.userlogin = item.UserLogin;
            // 学段名不是这三个时不设置 PhaseID。
            if (stuPhase == "小学")
            {
                RecordValue.PhaseID = "phase1";
            }
            else if (stuPhase == "初中")
            {
                RecordValue.PhaseID = "phase2";
            }
            else if (stuPhase == "高中")
            {
                RecordValue.PhaseID = "phase3";
            }
            string strAttribute = Inbar.Core.Json.JsonSerializer.DataContractJsonSerialize(RecordValue);
            string e_strattribute = JiaJieMi.EncodeStr(strAttribute);
            string backmessageValue = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));
            // The list is reset before the reply is read. After an ERROR reply every row therefore
            // shows no value.
            attrValueList = new List<RecordValueViewModel>();
            if (backmessageValue.Contains("ERROR:"))
            {
                ShowTiShi(backmessageValue.Substring("ERROR:".Length), "3");
            }
            else if (backmessageValue.Trim().Length > 0)
            {
                attrValueList = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backmessageValue);
            }
        }

        /// <summary>
        /// 获取项目附件设置（数量与大小）
        /// </summary>
        private void GetProjectFileInfo(string strProjectID)
        {
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(strProjectID);
                string backMsg = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                // An ERROR reply, or an exception swallowed by the empty catch below, leaves the
                // three file fields unchanged.
                if (!backMsg.Contains("ERROR:"))
                {
                    filesetting file = Inbar.Core.Json.JsonSerializer.DataContractJsonDeserialize<filesetting>(backMsg);
                    // 服务端没有设置时使用默认值，与详情页相同。
                    if (file == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        // Falls back to a global setting when it exists, else to a fixed literal.
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : "视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        fileNum = file.FileCount;
                        fileSezeStr = file.FileLength;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按评价结果刷新星星：一星、二星、三星点亮对应个数；无星、未评价、未录入全部不点亮
        /// </summary>
        public void refreshStar(string star)
        {
            // Matching is exact on the three star texts. Any other value, including null, leaves
            // all three stars dim. The text label still shows that value, unless it is null or
            // empty.
            if (star == "一星")
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            }
            else if (star == "二星")
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            }
            else if (star == "三星")
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
            }
            else
            {
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            }
            // 文字同时显示评价结果，空值按“未评价”显示。
            lab_EvaResult.Text = string.IsNullOrEmpty(star) ? "未评价" : star;
        }

        /// <summary>
        /// 提示框
        /// </summary>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // The title is "项目评价|" followed by the kind code. This form passes "3" for failures
            // and "2" for the boundary notes in the navigation handlers.
            MessageHelper.BoxShow("项目评价|" + tishi, content, point1, size1, this, false);
        }

        #region 按钮事件
        /// <summary>
        /// 上一个项目
        /// </summary>
        private void btn_Last_Click(object sender, EventArgs e)
        {
            if (projectList.Count == 0)
            {
                return;
            }
            // At the first project the index does not wrap; only a prompt is shown.
            if (currentIndex == 0)
            {
                ShowTiShi("已经是第一个项目，请点击下一步进行查看", "2");
                return;
            }
            currentIndex--;
            ShowProject();
        }

        /// <summary>
        /// 下一个项目
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (projectList.Count == 0)
            {
                return;
            }
            // At the last project the index does not wrap. Each successful step reloads the
            // project from the service through ShowProject.
            if (currentIndex >= projectList.Count - 1)
            {
                ShowTiShi("已经是最后一个项目，请点击上一步进行查看", "2");
                return;
            }
            currentIndex++;
            ShowProject();
        }

        //确定 / 关闭
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // btn_Close 与 pic_chakan 共用此事件，都以 OK 关闭。
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The hover handlers below only swap each button's background between its hover image and
        /// its normal image.
        /// </summary>
        private void btn_Last_MouseEnter(object sender, EventArgs e)
        {
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一步-悬停点击", "png");
        }

        private void btn_Last_MouseLeave(object sender, EventArgs e)
        {
            btn_Last.BackgroundImage = ImageHelper.GetImage("上一步-原", "png");
        }

        private void btn_Next_MouseEnter(object sender, EventArgs e)
        {
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-悬停点击", "png");
        }

        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.BackgroundImage = ImageHelper.GetImage("下一步-原", "png");
        }

        private void pic_chakan_MouseEnter(object sender, EventArgs e)
        {
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void pic_chakan_MouseLeave(object sender, EventArgs e)
        {
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }
        #endregion

        protected override CreateParams CreateParams//防止闪烁
        {
            get
            {
                // Read when the window handle is created, so this style applies for the form's
                // whole lifetime.
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED：窗口及子控件双缓冲绘制，切换项目时不闪烁。
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
