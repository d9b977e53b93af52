/*
 * Shows, read-only and full screen, one student's entries for one project, school year and term,
 * plus the attachments and the star rating that the logged-in user gave. Load encodes the login
 * values from Global.Items into the static e_* fields and fills the header labels. It then passes
 * the project's attribute list to RefreshPanel, which fetches attachment rules, stored values, the
 * star and the attachment list, and builds one control per attribute in pnlKong, with a ShowFile
 * block last. Every query keys on a term string built from two header labels. getFuJianPath runs
 * apart from Load: it overwrites the project, user and term fields and downloads one attachment
 * into a folder per student.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;

namespace Fenrotia.学生评价
{
    /// <summary>
    /// 教师评价详情：教师（r003）或社会机构（r008）在教师评价列表中点“查看”后弹出的全屏窗体，只读显示
    /// 某个学生某个项目某学年学期的录入内容、附件和当前登录者给出的星级。
    /// 由 MessageHelper.Evaluation_XiangQing → TransparentForm 打开，调用方在显示前写好 stu* 字段和
    /// size1/point1（弹出提示框与附件查看窗口时用）；FormName 方式打开时只写 Title 和 backMessage。
    /// 附件块（PictureControl、AudioControl1、VideoControl、WordControl1 及其 New 版本）在功能名
    /// “教师评价详情”下新建本窗体只为调用 getFuJianPath，所以构造函数里不访问服务，加密后的凭据放在
    /// 静态字段里，由已经打开的详情窗体在 Load 时写好。
    /// </summary>
    public partial class TeacherEvaluation_XiangQing : Form
    {
        #region CCC
        /// <summary>
        /// These five statics are shared by every instance and by every service call in this class.
        /// Each Load overwrites them, so an instance that never loads (one created only to call
        /// getFuJianPath) uses whatever the most recent Load wrote, or empty strings if no Load has
        /// run yet.
        /// </summary>
        public static string e_strSign = string.Empty;             //用于加密的签名
        public static string e_strUserLogin = string.Empty;        //加密后的用户登录名
        public static string e_strPassword = string.Empty;         //加密后的密码
        public static string e_strClientVer = string.Empty;        //加密后的客户版本
        public static string e_strMac = string.Empty;              //加密后的MAC
        #endregion

        #region 调用方写入的成员
        /// <summary>
        /// 标题（FormName 方式打开时由调用方写入）
        /// </summary>
        public string Title = "教师评价详情";
        public string backMessage = string.Empty;
        /// <summary>
        /// The stu* values describe the row being viewed; stuProjectID and stuUserLogin must both
        /// be non-empty or Load stops after filling the header, and stuRecordID empty means
        /// refreshStar skips the rating query.
        /// </summary>
        public string stuProjectName = string.Empty;
        public string stuProjectID = string.Empty;
        public string stuName = string.Empty;
        public string stuPhaseName = string.Empty;
        public string stuClass = string.Empty;
        public string stuStudyYear = string.Empty;
        public string stuTerm = string.Empty;
        public string stuUserLogin = string.Empty;
        public string stuRecordID = string.Empty;
        /// <summary>
        /// 宿主窗体的大小与位置。提示框和附件查看窗口都按它们弹出。
        /// </summary>
        public Size size1 = new Size();
        public Point point1 = new Point();
        #endregion

        #region 变量
        /// <summary>
        /// Filled from the attributes response in RefreshPanel; each item becomes one control, in
        /// response order.
        /// </summary>
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();
        /// <summary>
        /// Replaced as a whole by RefreshData; RefreshPanel looks up each attribute's stored value
        /// here by AttributeID.
        /// </summary>
        List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();
        /// <summary>
        /// getFuJianPath 会改写这几个值。
        /// </summary>
        string userlogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";//登陆ID
        /// <summary>
        /// Starts at "-1"; Load sets it to stuProjectID before GetProjectFileInfo reads it.
        /// </summary>
        string nProjectID = "-1";//项目ID
        string currentTerm = string.Empty;
        /// <summary>
        /// The logged-in user's values, read once at construction; a missing Global.Items key gives
        /// an empty string. strUserLogin also serves as the Judger when the star is queried.
        /// </summary>
        readonly string strUserLogin = Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        readonly string strPassword = Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        readonly string strMac = Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        readonly string strClientVer = Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";
        /// <summary>
        /// Compared with "r008" in Load to retitle label5.
        /// </summary>
        readonly string roleid = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";
        /// <summary>
        /// 当前星级：一星、二星、三星、无星，未查询到时为空
        /// </summary>
        string currentStar = string.Empty;
        /// <summary>
        /// 学生在该学期没有录入内容时为“未上传”
        /// </summary>
        string currentRecord = string.Empty;
        /// <summary>
        /// Attachment limits for ShowFile.TiShi; they stay 0 and empty if GetProjectFileInfo fails
        /// or gets an ERROR reply.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0.00;
        string fileSezeStr = "";
        /// <summary>
        /// Non-null only while FUJianDownload_DoWork is running, which is what its null check
        /// relies on.
        /// </summary>
        FileUpAndDown frmFileUpAndDown = null;
        /// <summary>
        /// Written by FUJianDownload_WorkerCompleted and not read anywhere in this class.
        /// </summary>
        string errorStr_FUJianDownload = "";
        #endregion

        #region 构造
        /// <summary>
        /// Nothing but designer setup, so creating an instance costs no service call; all loading
        /// waits for the Load event.
        /// </summary>
        public TeacherEvaluation_XiangQing()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体加载
        private void TeacherEvaluation_XiangQing_Load(object sender, EventArgs e)
        {
            // 先生成加密凭据，本窗体的所有服务调用都用它们。
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            // Each value is encoded on its own, in addition to the signature built from all four
            // plain values.
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);

            // Images are set before any service call, so the stars show empty even if loading
            // fails later.
            InitImage();
            // This static switch turns off cross-thread checking for every control in the process,
            // not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Title is "教师评价详情" unless the caller wrote another value before showing the form.
            label4.Text = Title;
            // 社会机构查看的是社会评价
            if (roleid == "r008")
            {
                label5.Text = "社会评价";
            }
            // 学期字符串由标签拼出，必须先填标签再查询。
            InitStudentInfo();

            // nProjectID must hold the project before RefreshPanel, since GetProjectFileInfo reads
            // it rather than stuProjectID.
            nProjectID = stuProjectID;
            labProjectName.Text = stuProjectName;

            // The check comes after the header labels are filled, so the header still shows when
            // the form reports missing data.
            if (stuProjectID.IsNullOrEmpty() || stuUserLogin.IsNullOrEmpty())
            {
                ShowTiShi("缺少数据", "3");
                return;
            }
            try
            {
                // The project ID is encoded just like the credentials before it goes to the
                // service.
                string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backAttributes = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));
                RefreshPanel(backAttributes);
            }
            catch (Exception ex)
            {
                // A reply with this message text is reported as a timeout with a type-2 box; any
                // other exception, including one thrown inside RefreshPanel, gives a type-3 error
                // box.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请稍后重试", "2");
                }
                else
                {
                    ShowTiShi("信息加载失败，请稍后再试", "3");
                }
            }
        }
        #endregion

        #region 加载界面初始。
        /// <summary>
        /// Stretch layout is set before the images are assigned so each picture fills its control.
        /// </summary>
        private void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Return.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox9.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox10.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回-原", "png");
            btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            // “星1”为已评星，“星2”为未评星；pictureBox5~10 是图例小星。
            pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            pictureBox5.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox6.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox7.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox8.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox9.BackgroundImage = ImageHelper.GetImage("星3", "png");
            pictureBox10.BackgroundImage = ImageHelper.GetImage("星3", "png");
        }

        /// <summary>
        /// All labels share lab_StuName's Y. Each X comes from the previous label's Right, so this
        /// must run after the texts are set; calling it earlier would place labels by their old
        /// widths.
        /// </summary>
        private void AdjustLocation()
        {
            // 标签宽度随文字变化，依次排在前一个标签右侧 10px 处。
            lab_StuName.Location = new Point(lab_ProjectName.Right + 10, lab_StuName.Location.Y);
            lab_StuPhase.Location = new Point(lab_StuName.Right + 10, lab_StuName.Location.Y);
            lab_StuClass.Location = new Point(lab_StuPhase.Right + 10, lab_StuName.Location.Y);
            lab_StudyYear.Location = new Point(lab_StuClass.Right + 10, lab_StuName.Location.Y);
            // The term label starts 1px inside the year label's right edge rather than 10px past
            // it, so year and term sit flush as one phrase.
            lab_StuTerm.Location = new Point(lab_StudyYear.Right - 1, lab_StuName.Location.Y);
            label5.Location = new Point(lab_StuTerm.Right + 10, lab_StuName.Location.Y);
        }

        /// <summary>
        /// Called from Load before any query, because RefreshData, RefreshPanel and ShowFile all
        /// build the term key from lab_StudyYear and lab_StuTerm.
        /// </summary>
        private void InitStudentInfo()
        {
            lab_ProjectName.Text = stuProjectName;
            lab_StuName.Text = stuName;
            lab_StuPhase.Text = stuPhaseName;
            lab_StuClass.Text = stuClass;
            // 学期字符串形如“2018-2019学年 上学期”，与录入时一致。
            lab_StudyYear.Text = stuStudyYear + "学年";
            lab_StuTerm.Text = stuTerm;
            AdjustLocation();
        }
        #endregion

        #region 刷新加载界面pnlKong
        /// <summary>
        /// backmessage is the JSON list of the project's attributes. An ERROR reply stops here with
        /// no other call. Otherwise the three fetches run first, then the attachment list, and only
        /// then the panel is rebuilt from scratch.
        /// </summary>
        private void RefreshPanel(string backmessage)
        {
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                return;
            }
            // 顺序：GetProjectFileInfo 给附件控件的数量与大小，RefreshData 填 attrValueList，
            // refreshStar 读当前登录者对该记录的星级。
            GetProjectFileInfo();
            RefreshData();
            refreshStar();

            #region 附件加载
            // annexNum stays 0 when the attachment query returns ERROR, and ShowFile then gets no
            // FuJianList.
            int annexNum = 0;
            string backFileMessage = string.Empty;
            projectannex ProjectAnnex = new projectannex();
            ProjectAnnex.ProjectID = stuProjectID;
            ProjectAnnex.UserLogin = stuUserLogin;
            ProjectAnnex.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            string strProjectAnnex = JsonSerializer.DataContractJsonSerialize<projectannex>(ProjectAnnex);
            string e_strattribute2 = JiaJieMi.EncodeStr(strProjectAnnex);
            backFileMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute2));
            if (backFileMessage.Contains("ERROR:"))
            {
                ShowTiShi(backFileMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                // The count only gates whether the list is deserialized again for ShowFile below.
                annexNum = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage).Count;
            }
            #endregion

            pnlKong.Visible = true;
            // Clearing and shrinking to 2px resets the panel, so Bottom starts near its top before
            // the scroll checks run.
            pnlKong.Controls.Clear();
            pnlKong.Height = 2;
            bool IFScroll = false;
            // intTop is the next control's Y; each control adds its height plus a 1px gap.
            int intTop = 1;
            int panelWidth = pnlKong.Width;

            // A blank but non-error reply skips the whole build and reports missing data.
            if (backmessage.Trim() != "")
            {
                recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                #region init控件title
                // A fixed header row with the two column captions, placed before all attribute
                // rows.
                LabelTwo controlTitle = new LabelTwo();
                controlTitle.Name = "title";
                controlTitle.Location = new Point(1, intTop);
                controlTitle.Width = panelWidth;
                controlTitle.TiShi("内容标题", "录入内容");
                pnlKong.Controls.Add(controlTitle);
                intTop += controlTitle.Height + 1;
                #endregion

                #region init录入项
                foreach (RecordAttributess temp in recordAttributessesList)
                {
                    // item1 stays 0 for any type without "nvarchar", for example "int", which
                    // falls to the single-line LabelTxt branch.
                    int item1 = 0;
                    if (temp.AttributeValueType.Contains("nvarchar"))
                    {
                        // “nvarchar(300)”去掉“nvarchar(”和末尾的“)”得到 300。
                        string value = temp.AttributeValueType.Substring("nvarchar(".Length);
                        value = value.Substring(0, value.Length - 1);
                        item1 = Convert.ToInt32(value);
                    }
                    // 取该录入项已录入的内容（第一条匹配的值）
                    string strEvaluationValue = string.Empty;
                    // Only the first value whose AttributeID matches is used; with no match or an
                    // empty list the value stays "".
                    if (attrValueList.Count != 0)
                    {
                        if (attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault() != null)
                        {
                            strEvaluationValue = attrValueList.Where(s => s.AttributeID == temp.AttributeID).FirstOrDefault().AttributeValue;
                        }
                    }
                    // Each branch sets Name to the AttributeID, Width to the panel width and Y to
                    // intTop; only the control type and Tag differ.
                    Control control = null;
                    // 长度 100–199 用 LabelMultiTxtOne，200–399 用 LabelMultiTxt，400–500 用
                    // LabelMultiTxtMore，其余用单行的 LabelTxt。
                    if (item1 >= 200 && item1 < 400)//多行录入项
                    {
                        LabelMultiTxt labelMultiTxt = new LabelMultiTxt();
                        labelMultiTxt.Name = temp.AttributeID.ToString();
                        // Tag records the band: 100, 200 or 500 for the multi-line kinds and 0 for
                        // single line.
                        labelMultiTxt.Tag = 200;
                        labelMultiTxt.Location = new Point(1, intTop);
                        labelMultiTxt.Width = panelWidth;
                        labelMultiTxt.NoShow();
                        labelMultiTxt.OnlyRead();
                        // With no stored value the attribute's TiShi text is swapped for "" and
                        // RefreshContent is not called, so the box shows neither hint nor content.
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxt.TiShi(temp.AttributeName, "", item1);
                        }
                        control = labelMultiTxt;
                    }
                    else if (item1 >= 400 && item1 <= 500)
                    {
                        LabelMultiTxtMore labelMultiTxtMore = new LabelMultiTxtMore();
                        labelMultiTxtMore.Name = temp.AttributeID.ToString();
                        // The 400–500 band includes 500, so nvarchar(500) still lands here, while
                        // nvarchar(501) and above fall to LabelTxt.
                        labelMultiTxtMore.Tag = 500;
                        labelMultiTxtMore.Location = new Point(1, intTop);
                        labelMultiTxtMore.Width = panelWidth;
                        labelMultiTxtMore.NoShow();
                        labelMultiTxtMore.OnlyRead();
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxtMore.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxtMore.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxtMore.TiShi(temp.AttributeName, "", item1);
                        }
                        control = labelMultiTxtMore;
                    }
                    else if (item1 >= 100 && item1 < 200)
                    {
                        LabelMultiTxtOne labelMultiTxtOne = new LabelMultiTxtOne();
                        labelMultiTxtOne.Name = temp.AttributeID.ToString();
                        labelMultiTxtOne.Tag = 100;
                        labelMultiTxtOne.Location = new Point(1, intTop);
                        labelMultiTxtOne.Width = panelWidth;
                        labelMultiTxtOne.NoShow();
                        labelMultiTxtOne.OnlyRead();
                        if (strEvaluationValue != "")
                        {
                            labelMultiTxtOne.TiShi(temp.AttributeName, temp.TiShi, item1);
                            labelMultiTxtOne.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelMultiTxtOne.TiShi(temp.AttributeName, "", item1);
                        }
                        control = labelMultiTxtOne;
                    }
                    else //单行录入项
                    {
                        LabelTxt labelTxt = new LabelTxt();
                        labelTxt.Name = temp.AttributeID.ToString();
                        labelTxt.Tag = 0;
                        labelTxt.Location = new Point(1, intTop);
                        labelTxt.Width = panelWidth;
                        // LabelTxt gets no length argument and no NoShow call, unlike the
                        // multi-line kinds.
                        labelTxt.OnlyRead();
                        if (strEvaluationValue != "")
                        {
                            labelTxt.TiShi(temp.AttributeName, temp.TiShi);
                            labelTxt.RefreshContent(temp.AttributeName, strEvaluationValue);
                        }
                        else
                        {
                            labelTxt.TiShi(temp.AttributeName, "");
                        }
                        control = labelTxt;
                    }

                    // pnlKong 底部加 10px 已超出 panel2，或加上本控件后会超出时，开启滚动。
                    if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                    {
                        IFScroll = true;//需要滚动条
                    }
                    // Called for every control, so while IFScroll is false the panel keeps
                    // auto-sizing and Bottom grows with each addition.
                    SetPanelScroll(IFScroll);
                    pnlKong.Controls.Add(control);
                    intTop += control.Height + 1;
                }
                #endregion

                #region 附件控件
                // 附件控件总是加在最后。没有 GetSizeEvent1 订阅时，附件块用 size1/point1 弹出查看窗口。
                ShowFile showFile = new ShowFile();
                showFile.TiShiFormEvent += ShowTiShi;//绑定显示提示事件
                showFile.Location = new Point(1, intTop);
                showFile.Tag = "附件";
                showFile.UserLogin = stuUserLogin;
                showFile.nProjectID = stuProjectID;
                showFile.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
                if (annexNum > 0)
                {
                    // The reply is deserialized a second time here, only when the first pass found
                    // at least one attachment.
                    showFile.FuJianList = JsonSerializer.DataContractJsonDeserialize<List<ProjectAnnexViewModel>>(backFileMessage);
                }
                showFile.size1 = size1;
                showFile.point1 = point1;
                showFile.Width = panelWidth;
                showFile.FunctionName = "教师评价详情";
                // fileNum and fileSize come from GetProjectFileInfo, which is why that call must
                // run before this point.
                showFile.TiShi("上传附件", fileNum, fileSize, "教师评价详情", "");
                // Same overflow test as for the attribute rows, using ShowFile's height.
                if ((pnlKong.Bottom + 10 > panel2.Height) || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + showFile.Height) > panel2.Height))
                {
                    IFScroll = true;//需要滚动条
                }
                SetPanelScroll(IFScroll);
                pnlKong.Controls.Add(showFile);
                #endregion

                #region init分割线
                // The dividers are placed only after every control is added, so the lower line
                // sits at pnlKong's final Bottom and the upper one 1px above its top.
                labZhanShi.Visible = true;
                labZhanShi.Height = 1;
                labZhanShi.Width = pnlKong.Width;
                labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);
                labZhanShi1.Visible = true;
                labZhanShi1.Height = 1;
                labZhanShi1.Width = pnlKong.Width;
                labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                #endregion
            }
            else
            {
                ShowTiShi("缺少数据", "3");
            }
        }

        //控制滚动条条件
        private void SetPanelScroll(bool IFScroll)
        {
            // In scroll mode the panel stops auto-sizing and gets a fixed height with only
            // vertical scrolling; otherwise it anchors top-left and grows with its controls.
            if (IFScroll)
            {
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // 固定高度：panel2 高度减去 pnlKong 顶部 40 和底部留白 10。
                pnlKong.Height = panel2.Height - 40 - 10;
                pnlKong.AutoSize = false;
                pnlKong.AutoScroll = true;
                pnlKong.HorizontalScroll.Enabled = false;
                pnlKong.HorizontalScroll.Visible = false;
            }
            else
            {
                pnlKong.AutoScroll = false;
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                pnlKong.AutoSize = true;
            }
        }
        #endregion

        #region 查询录入项数据
        /// <summary>
        /// Queries the stored values for this student, project and term and sets currentRecord,
        /// which refreshStar reads next.
        /// </summary>
        private void RefreshData()
        {
            ChaXun_RecordValueAttribute attr = new ChaXun_RecordValueAttribute();
            attr.ProjectID = stuProjectID;
            // Same term key as the attachment query and ShowFile, for example "2018-2019学年 上学期".
            attr.Term = lab_StudyYear.Text + " " + lab_StuTerm.Text;
            attr.userlogin = stuUserLogin;
            // 学段名称换成学段编号，其他文字不设置。
            if (stuPhaseName == "小学")
            {
                attr.PhaseID = "phase1";
            }
            else if (stuPhaseName == "初中")
            {
                attr.PhaseID = "phase2";
            }
            else if (stuPhaseName == "高中")
            {
                attr.PhaseID = "phase3";
            }
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<ChaXun_RecordValueAttribute>(attr);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            // On ERROR both attrValueList and currentRecord keep their previous values, so
            // currentRecord stays "" and refreshStar still queries the star.
            if (backMessage.Contains("ERROR:"))
            {
                ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
            }
            else
            {
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backMessage);
                // An empty list marks the entry as not uploaded, which makes refreshStar show
                // empty stars without asking the service.
                if (attrValueList.Count == 0)
                {
                    currentRecord = "未上传";
                }
                else
                {
                    currentRecord = "";
                }
            }
        }
        #endregion

        #region 项目附件
        /// <summary>
        /// Reads the project's attachment limits into fileNum, fileSize and fileSezeStr for the
        /// ShowFile block.
        /// </summary>
        private void GetProjectFileInfo()
        {
            // 项目没有附件规则时用默认规则：3 个文件、大小 3，大小说明取全局 FileSetting 或默认文字。
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backMsg = ServicesAPI.Connect(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                // An ERROR reply changes nothing, and any exception is swallowed, leaving the
                // fields at their starting values.
                if (!backMsg.Contains("ERROR:"))
                {
                    filesetting projFile = JsonSerializer.DataContractJsonDeserialize<filesetting>(backMsg);
                    if (projFile == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        fileSezeStr = Global.Items.ContainsKey("FileSetting") ? Global.Items["FileSetting"].ToString() : @"视频30|音频3|图片1|文档3";
                    }
                    else
                    {
                        // A project-specific setting updates only the count and the size text;
                        // fileSize keeps its earlier value.
                        fileNum = projFile.FileCount;
                        fileSezeStr = projFile.FileLength;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Public, but DoWork clears the invocation list before each use, so handlers added from
        /// outside are dropped.
        /// </summary>
        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);//附件的下载委托
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;//附件下载事件
        /// <summary>
        /// Passed to ProcessOperator as BackgroundWork. It routes the file model to a new
        /// FileUpAndDown through the event, shows the form, closes it and clears the field, all in
        /// one call.
        /// </summary>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // 同一时间只开一个传输窗口
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                // Resetting to null first ensures only the new window's handler receives this
                // file.
                FUJianDownloadDelegateEvent = null;
                FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent2;
                FUJianDownloadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }

        /// <summary>
        /// 只保存最后一次下载的结果：成功为空，失败为去掉“ERROR:”的错误文字。
        /// </summary>
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // With no background exception, the result is either the error text without the
            // "ERROR:" prefix, or "" on success.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);//项目附件下载失败
                }
                else
                {
                    errorStr_FUJianDownload = "";
                }
            }
            else
            {
                // After an exception without "ERROR:" text, the previous value is kept.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);//项目附件下载失败
                }
            }
        }

        /// <summary>
        /// 附件下载
        /// </summary>
        /// <param name="FileName">附件文件名（含扩展名）</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="struserlogin">附件所属学生的登录名</param>
        /// <param name="strTerm">学年学期</param>
        /// <param name="ImagePath">附件服务器地址；为空时先向服务查询</param>
        /// <returns>本地文件路径，失败时为错误文字</returns>
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // These writes replace the values set by Load, so calling this on a loaded form
            // changes what later queries on it use.
            nProjectID = strProjectID;//项目ID
            userlogin = struserlogin;
            currentTerm = strTerm;
            string strpath = FileName;
            // 附件存到 程序目录\学生登录名\文件名，目录不存在时先建。
            string localPath = System.Windows.Forms.Application.StartupPath + "\\" + struserlogin;
            strpath = System.Windows.Forms.Application.StartupPath + "\\" + struserlogin + "\\" + strpath; //取得本地文件存储路径 
            if (!Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }

            #region  调用下载程序，生成后台下载查询数据库附件路径保存到本地
            try
            {
                // 给了 ImagePath 就直接下载；否则先用 Create_ProjectAnnexWeed 取得服务器文件地址。
                if (!ImagePath.IsNullOrEmpty())
                {
                    // Both branches return the local path right after Start, without checking that
                    // the file has arrived; failures show up only in
                    // FUJianDownload_WorkerCompleted.
                    ProcessOperator FUJianDownload = new ProcessOperator();
                    FUJianDownload.MessageInfo = "正在下载附件";
                    FUJianDownload.BackgroundWork = FUJianDownload_DoWork;
                    FUJianDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = strpath;
                    FUJianDownload.Start(fileViewModel);
                    return strpath;
                }
                else
                {
                    // The server path is requested with the overwritten project and term fields
                    // plus the file name.
                    projectannex projectannexAdd = new projectannex();
                    projectannexAdd.ProjectID = nProjectID;
                    projectannexAdd.UserLogin = struserlogin;
                    projectannexAdd.FileName = FileName;
                    projectannexAdd.Term = currentTerm;
                    string strProjectAnnexAdd = JsonSerializer.DataContractJsonSerialize<projectannex>(projectannexAdd);
                    string e_strattribute = JiaJieMi.EncodeStr(strProjectAnnexAdd);
                    string backMessage = ServicesAPI.Connect(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                    // 空返回或含“ERROR”都算失败
                    if (backMessage.Length > 0 && !backMessage.Contains("ERROR"))
                    {
                        // This inner try covers only setting up and starting the download.
                        try
                        {
                            ProcessOperator FUJianDownload = new ProcessOperator();
                            FUJianDownload.MessageInfo = "正在下载附件";
                            FUJianDownload.BackgroundWork = FUJianDownload_DoWork;
                            FUJianDownload.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            fileViewModel.FileName = backMessage;
                            fileViewModel.FileLocalPath = strpath;
                            FUJianDownload.Start(fileViewModel);
                            return strpath;
                        }
                        catch (Exception)
                        {
                            // Any partial or earlier copy at the target path is deleted before the
                            // error is returned.
                            if (File.Exists(strpath))
                            {
                                File.Delete(strpath);
                            }
                            return "ERROR:附件下载失败";
                        }
                    }
                    else
                    {
                        if (File.Exists(strpath))
                        {
                            File.Delete(strpath);
                        }
                        // 网络异常返回去掉“ERROR:”的服务文字，其余返回“ERROR:附件下载失败”。
                        if (backMessage.Contains("网络异常"))
                        {
                            // Example: "ERROR:网络异常…" returns "网络异常…" with no "ERROR:" prefix, so
                            // callers see this case without that marker.
                            return backMessage.Substring("ERROR:".Length);
                        }
                    }
                    // Reached both for an empty reply and for an ERROR reply that does not mention
                    // 网络异常.
                    return "ERROR:附件下载失败";
                }
            }
            catch (Exception)
            {
                // Any exception, including directory or service failures inside the try, ends here
                // with the same generic error.
                if (File.Exists(strpath))
                {
                    File.Delete(strpath);
                }
                return "ERROR:附件下载失败";
            }
            #endregion
        }
        #endregion

        #region 显示确认/提示窗体
        /// <summary>
        /// 显示确认/提示窗体
        /// </summary>
        /// <param name="content">内容</param>
        /// <param name="tishi">类型1信息2确认3错误</param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // 按宿主的大小位置弹出；FormName 方式打开时没有写 size1，就按本窗体。
            Point p = point1;
            // size1 left at its default (0,0) counts as empty.
            Size s = size1;
            if (s.IsEmpty)
            {
                p = this.Location;
                s = this.Size;
            }
            // The first argument joins a fixed prefix with the type, for example "项目评价|3" for an
            // error box.
            MessageHelper.BoxShow("项目评价|" + tishi, content, p, s, this, false);
        }
        #endregion

        /// <summary>
        /// The getter is read when the window handle is created; it keeps the base styles and ORs
        /// one more flag into ExStyle.
        /// </summary>
        protected override CreateParams CreateParams  //解决背景图片闪烁问题
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region 星级
        /// <summary>
        /// Only stores the label; the star images are set separately by refreshStar.
        /// </summary>
        public void RecordStar(string star)
        {
            currentStar = star;
        }

        //init星星级别（只显示，不能修改）
        public void refreshStar()
        {
            // 没有录入内容就没有评价，直接显示空星。
            if (currentRecord == "未上传" || stuRecordID.IsNullOrEmpty())
            {
                // Returning here skips the service call entirely, so an entry with no record ID or
                // no uploaded content always shows "无星".
                pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                RecordStar("无星");
                return;
            }
            // Judger is the logged-in user, so the reply is this viewer's own rating of the
            // record, not anyone else's.
            result StuEvaluationResult = new result();
            StuEvaluationResult.Judger = strUserLogin;
            StuEvaluationResult.ProjectID = stuProjectID;
            StuEvaluationResult.RecordID = stuRecordID;
            string attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<result>(StuEvaluationResult);
            string e_strattribute_ChaXun = JiaJieMi.EncodeStr(attribute_ChaXun);

            // Both error branches show a type-2 box; only network errors pass the service text
            // through.
            string backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Result_OneProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                if (backMessage.Contains("网络异常"))
                {
                    ShowTiShi(backMessage.Substring("ERROR:".Length), "2");
                }
                else
                {
                    ShowTiShi("数据加载失败，请稍后重试", "2");
                }
            }
            else
            {
                // Only these four exact strings change the stars; any other reply leaves the empty
                // stars from InitImage and keeps currentStar as it was.
                if (backMessage == "一星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("一星");
                }
                else if (backMessage == "二星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("二星");
                }
                else if (backMessage == "三星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
                    RecordStar("三星");
                }
                else if (backMessage == "无星")
                {
                    pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                    RecordStar("无星");
                }
            }
        }
        #endregion

        /// <summary>
        /// 返回（关闭详情）
        /// </summary>
        private void btn_Return_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller that used ShowDialog see OK after the form
            // closes.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Since FUJianDownload_DoWork clears the field itself, this close only runs if a transfer
        /// window is still referenced; any error while closing is ignored.
        /// </summary>
        private void TeacherEvaluation_XiangQing_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // 关闭时若附件传输窗口还在，一并关闭。
                if (frmFileUpAndDown != null)
                {
                    frmFileUpAndDown.Close();
                    frmFileUpAndDown = null;
                }
            }
            catch
            {
            }
        }

        #region 鼠标移入移出
        /// <summary>
        /// These four handlers swap the hover and normal images for the return and close buttons.
        /// </summary>
        private void btn_Return_MouseEnter(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回-悬停点击", "png");
        }

        private void btn_Return_MouseLeave(object sender, EventArgs e)
        {
            btn_Return.BackgroundImage = ImageHelper.GetImage("返回-原", "png");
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
    }
}
