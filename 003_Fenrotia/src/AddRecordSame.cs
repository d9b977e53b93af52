/*
 * Enters one set of project attribute values for several students at once, then offers to evaluate
 * them in one batch. Loading encodes the session credentials and reads the operate-time settings.
 * It then derives the school term from the server clock, shows the one project taken from LuRuList
 * and turns its attribute definitions into input rows in pnlKong. Submitting checks those rows,
 * copies the values into one RecordValue per student not yet judged and saves them through
 * ProcessOperator. The completion handler then compresses and uploads attachments, removes the
 * saved records if that fails, updates the file data, reports per-student failures and offers the
 * batch evaluation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using System.IO;
using AlviLio;
using AlneDor;
using AlneDor.Attributes;
using Inbar.Core.Json;
using AlneDor.Helper;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using MediaReduce;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.Util;
using NPOI.XSSF.UserModel;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;
using System.Net.Sockets;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.ServiceModel;
using Fenrotia.个人记录;
using Fenrotia;

namespace Fenrotia
{
    public partial class AddRecordSame : Form
    {
        /// <summary>
        /// The handlers here invoke ClosseEvent without a null check just before the form closes
        /// itself, both after a submit and on the return button. The host must therefore subscribe
        /// before either path can run.
        /// </summary>
        public delegate void ClosseDelegate();
        /// <summary>
        /// 关闭调用的事件
        /// </summary>
        public event ClosseDelegate ClosseEvent;


        /// <summary>
        /// Each background work method clears this event, subscribes the open Main form's
        /// ReturnResultEvent and raises it with its result string. Because the event is cleared
        /// first, only one handler is attached at a time, and nothing is forwarded when no Main
        /// form is open.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public event FormReturnDelegate FormReturnEvent;


        /// <summary>
        /// Copied as RecordID into every recordattributevalue that the save loops build.
        /// btn_BaoCun_Click replaces it with the id returned by XinJian_RecordValue unless that
        /// reply is exactly "0".
        /// </summary>
        public string nRecordID;

        private int currentY;

        /// <summary>
        /// These hold the encoded credentials and are set on each load. Being static, they are
        /// shared by every instance of this form, so all instances send the values of the most
        /// recent load. Most service calls pass them first, in the order sign, login, password,
        /// client version, MAC.
        /// </summary>
        public static string e_strSign = string.Empty;
        public static string e_strUserLogin = string.Empty;
        public static string e_strPassword = string.Empty;
        public static string e_strClientVer = string.Empty;
        public static string e_strMac = string.Empty;

        private FileInfoSettingAttributes_ChaXun fileInfo = new FileInfoSettingAttributes_ChaXun();
        private List<FileInfoSettingViewModel> infoList = new List<FileInfoSettingViewModel>();
        private int FileCount = 1;
        private string FileStyle = "多媒体文件|*.mp4;*.mp3;*.jpg;*.docx;*.doc;";
        private double FileLength = 3;

        /// <summary>
        /// 记录属性列表，用于记录项目的属性
        /// </summary>
        List<RecordAttributess> recordAttributessesList = new List<RecordAttributess>();

        /// <summary>
        /// 属性记录，用于向服务端发送数据
        /// </summary>
        private AttributevalueAdd AttributevalueAdd = new AttributevalueAdd();

        /// <summary>
        /// 文件列表，记录当前文件存放路径
        /// </summary>
        private List<AttributevalueAdd> FileList = new List<AttributevalueAdd>();
        /// <summary>
        /// Filled from the static addFile.FileNameList when the rows are collected. It is later
        /// serialised and sent to the duplicate-file clean-up calls after a save or submit.
        /// </summary>
        private List<string> FileNameList = new List<string>();

        /// <summary>
        /// 属性记录的相关值
        /// </summary>
        private RecordValue recordValue = new RecordValue();

        /// <summary>
        /// Set by the caller before the form loads. AddRecord_Load copies it over userlogin, and
        /// dgv_project_CellClick puts it first in the project status query.
        /// </summary>
        public string UserLogin;

        /// <summary>
        /// Starts as the Global login read at construction, is replaced by UserLogin on load, and
        /// can be replaced again by getFuJianPath. It is the user whose records, attachments and
        /// term values are saved.
        /// </summary>
        string userlogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();

        /// <summary>
        /// 设置最多可选择的附件数量
        /// </summary>
        private int annexCount = 0;

        /// <summary>
        /// 判断当前用户是否为学生
        /// </summary>
        bool IFStudent = false;

        /// <summary>
        /// 记录当前项目编号
        /// </summary>
        string nProjectID = "-1";

        private bool IFDelete = true;


        #region//学生记录属性
        /// <summary>
        /// 下载类型，记录当前下载类型（当前学期/当前项目）
        /// </summary>
        string DownloadType = "";
        string path = "";//下载文件存储路径

        /// <summary>
        /// Read from Global once, when the form is constructed, and never read again: a missing key
        /// leaves an empty string. These plain values feed JiaJieMi.GetSign and the static encoded
        /// credentials.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// Falls back to 100 when MaxQueryNum is absent. InitialTimeList reads the same key again
        /// into a local variable of the same name, which hides this field inside that method.
        /// </summary>
        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        /// <summary>
        /// This is the base of every attachment URL. The submit and save paths append user, term,
        /// project and file name with '/' between them but add nothing before the user, so the base
        /// is used exactly as stored.
        /// </summary>
        string strUrl = !Global.Items.ContainsKey("FileServerUrl") ? "" : Global.Items["FileServerUrl"].ToString();
        /// <summary>
        /// Both fields read the SectionID key. phaseID becomes the PhaseID filter of
        /// InitialTimeList, where an empty value is sent as "-1".
        /// </summary>
        string strSectionID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();
        string phaseID = !Global.Items.ContainsKey("SectionID") ? "" : Global.Items["SectionID"].ToString();


        /// <summary>
        /// InitialTimeList fills this with the operate-time settings. InitialCombo then narrows it
        /// in place to one phase and one function, and any remaining entry with IFOpen "否" marks
        /// its project as 未开放.
        /// </summary>
        List<OperateTimeViewModel> TimeList = new List<OperateTimeViewModel>();

        /// <summary>
        /// 角色ID，判断当前录入人身份是学生
        /// </summary>
        string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();

        /// <summary>
        /// 机构ID，获取当前学生的机构信息
        /// </summary>
        string organid = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();

        /// <summary>
        /// 存储项目信息的列表
        /// </summary>
        public List<StudentAddState_ChaXun> LuRuList = null;




        #endregion

        #region//回显

        public AddRecordSame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 学期
        /// </summary>
        string currentTermID = string.Empty;

        /// <summary>
        /// Holds the term last passed to getFuJianPath. That term goes into the annex request there
        /// and into DaoChu_DoWork's request.
        /// </summary>
        string currentTerm = string.Empty;

        /// <summary>
        /// Video settings for FUJianYaSuo_DoWork, read once as strings, with an empty string for a
        /// missing key. zhenlv_video, malv_video and time_video are passed through as text.
        /// width_video and preset_video are converted with StringExtensions first.
        /// </summary>
        string zhenlv_video = !Global.Items.ContainsKey("zhenlv_video") ? "" : Global.Items["zhenlv_video"].ToString();
        string malv_video = !Global.Items.ContainsKey("malv_video") ? "" : Global.Items["malv_video"].ToString();
        string width_video = !Global.Items.ContainsKey("width_video") ? "" : Global.Items["width_video"].ToString();
        string time_video = !Global.Items.ContainsKey("time_video") ? "" : Global.Items["time_video"].ToString();
        string preset_video = !Global.Items.ContainsKey("preset_video") ? "" : Global.Items["preset_video"].ToString();

        /// <summary>
        /// time_audio and ar_audio go unchanged to ConvertToMp3ByTime. Audio is converted on every
        /// compression pass, whatever its size.
        /// </summary>
        string ar_audio = !Global.Items.ContainsKey("ar_audio") ? "" : Global.Items["ar_audio"].ToString();
        string time_audio = !Global.Items.ContainsKey("time_audio") ? "" : Global.Items["time_audio"].ToString();

        /// <summary>
        /// Both are converted with StringExtensions.ToInt32 for ConvertToJpegBySize. multiple_image
        /// is the first multiple tried for an oversized image, and each retry raises it by one.
        /// </summary>
        string quality_image = !Global.Items.ContainsKey("quality_image") ? "" : Global.Items["quality_image"].ToString();
        string multiple_image = !Global.Items.ContainsKey("multiple_image") ? "" : Global.Items["multiple_image"].ToString();


        int TotalNum = 0;

        /// <summary>
        /// 学号
        /// </summary>
        public string studentNo = string.Empty;

        /// <summary>
        /// 存储项目完成状态的列表
        /// </summary>
        List<ProjectViewModel> stateList = new List<ProjectViewModel>();

        /// <summary>
        /// 哪个学生的数据
        /// </summary>
        string strStuUserLogin = string.Empty;

        /// <summary>
        /// Values already entered, matched to the rows by AttributeID. RefreshPanel fills a new row
        /// with the first match it finds. While the list is empty, every row opens with its prompt
        /// or blank.
        /// </summary>
        private List<RecordValueViewModel> attrValueList = new List<RecordValueViewModel>();

        /// <summary>
        /// 初始化项目列表
        /// </summary>
        private void InitialCombo()
        {
            // Builds the grid from the first entry of LuRuList only, so all selected students are
            // treated as sharing that project and phase. A null or empty LuRuList throws before
            // any row exists. The catch then clears IFShow and shows a message instead of the
            // grid.
            try
            {
                string currentGrade = string.Empty;
                var selectModel = LuRuList.FirstOrDefault();
                List<ProjectViewModel> Alllist = new List<ProjectViewModel>();
                // The grid gets exactly one row, holding the first student's project id and name.
                // FinishState and picture are left unset until the TimeList check below.
                Alllist.Add(new ProjectViewModel() { ProjectID = selectModel.ProjectID, ProjectName = selectModel.ProjectName });
              


                
                    if (TimeList != null)
                    {
                        // TimeList is narrowed in place to the phase of the students entered and
                        // the 项目信息录入 function. The form shows no phase name, so the phase is
                        // matched by the PhaseID the student list carries.
                        TimeList = TimeList.Where(s => s.PhaseID == selectModel.PhaseID && s.FunctionName == "项目信息录入").ToList();
                    }


                
                List<ProjectViewModel> conTentList = new List<ProjectViewModel>();

                foreach (var item in Alllist)
                {
                    if (TimeList != null)
                    {
                        // A project counts as closed when any remaining setting for its id has
                        // IFOpen "否". It then gets the 未开放 text and icon, and every other project
                        // keeps a null FinishState.
                        if (TimeList.Count(s => s.ProjectID == item.ProjectID && s.IFOpen == "否") > 0)
                        {
                            //当前项目在后台设置为未开放
                            item.FinishState = "未开放";
                            item.picture = ImageHelper.GetImage("未开放", "png");
                        }
                    }


                    conTentList.Add(item);
                }

                // AddRecord_Load turns off AutoGenerateColumns before this binding runs. Only the
                // designer columns appear, each filled from its DataPropertyName.
                dgv_project.DataSource = conTentList;

                // The first row not marked 未开放 becomes the row shown on load. If every row is
                // closed, FirstProjectIndex keeps 0. Row 0 is then loaded anyway, and RefreshPanel
                // disables submit because currentProjectIFOpen reads 未开放.
                for (int i = 0; i < Alllist.Count; i++)
                {
                    var item = Alllist[i];
                    if (item.FinishState != "未开放")
                    {
                        FirstProjectIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                IFShow = false;
                // The service error is recognised only by this exact message text, which gets a
                // timeout hint. Any other text, including a differently worded channel error,
                // shows the generic initialisation message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                    return;
                }

            }
        }


        /// <summary>
        /// 初始化操作时间设置
        /// </summary>
        private void InitialTimeList()
        {
            // Requests one page, index 1, of operate-time settings for the current role,
            // organisation and phase, using MaxQueryNum (100 when absent) as the count. On an
            // error reply or exception IFShow is cleared, so AddRecord_Load skips building the
            // term and project list.
            try
            {
                OperateTimeAttributes_ChaXun operateTimeAttributes_ChaXun = new OperateTimeAttributes_ChaXun();
                operateTimeAttributes_ChaXun.RoleID = roleid;
                operateTimeAttributes_ChaXun.OragnID = organid;
                operateTimeAttributes_ChaXun.OTSettingID = "-1";
                operateTimeAttributes_ChaXun.FunctionID = "-1";
                operateTimeAttributes_ChaXun.PhaseID = phaseID == "" ? "-1" : phaseID;
                operateTimeAttributes_ChaXun.ProjectID = "全部";

                // The attributes travel as a DataContract JSON string and are encoded with
                // JiaJieMi.EncodeStr like every other argument. The final "1" argument is passed
                // unencoded.
                string strattributes = JsonSerializer.DataContractJsonSerialize(operateTimeAttributes_ChaXun);

                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = 1;


                string backmessage = string.Empty;
                

                // The sign is computed from the plain login, password, client version and MAC on
                // every call, then encoded along with those four values.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                backmessage = ServicesAPI.Connect<string>(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword), JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr(pageIndex.ToString()),"1"));
                // Service errors arrive as reply text, not as exceptions. The test uses Contains,
                // but Substring removes the first six characters, so the "ERROR:" marker is taken
                // to be at the start.
                if (backmessage.Contains("ERROR:"))
                {
                    IFShow = false;
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    // Only a reply without the marker replaces TimeList. On error the previous
                    // list, empty at first, stays in place.
                    TimeList = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(backmessage);
                }

            }
            catch (Exception EX)
            {
                IFShow = false;
                if (EX.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("初始化失败,请切换页面重试", "3");
                    return;
                }
            }
        }


        //加载之前刷新
        private void AddRecord_Load(object sender, EventArgs e)
        {
            // The load steps run in a fixed order, because each reads what the earlier ones set.
            // The grid needs TimeList, the term labels need the server time, and the panel needs
            // nProjectID and currentProjectIFOpen from the grid. First, the caller's UserLogin
            // replaces the Global login.
            userlogin = this.UserLogin;
            // The encoded credentials are computed once here and reused by every later call,
            // including the background work methods. They are not recomputed if Global changes
            // while the form stays open.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);


            InitImage();


            // This static switch turns off the cross-thread check for every control in the
            // process. The background work methods and their catch blocks call ShowTiShi, which
            // opens dialogs over this form, and they rely on the check being off.
            Control.CheckForIllegalCrossThreadCalls = false;

            dgv_project.AutoGenerateColumns = false;
            // With header visual styles off, the grid's own header cell style is used instead of
            // the system theme.
            dgv_project.EnableHeadersVisualStyles = false;


            //获取操作时间设置
            InitialTimeList();

            // InitStudentInfo and InitialCombo run only while IFShow is still true. A failed
            // time-settings query therefore leaves the term labels at their designer text and the
            // grid unbound.
            if (IFShow)
            {
                InitStudentInfo();
            }

            

            if (IFShow)
            {
                InitialCombo();

                string roleid = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
                string backmessage = string.Empty;
                // Column 1 is the hidden ProjectID column. A null id in row 0 means no project is
                // bound, and the attribute panel is not built.
                if (dgv_project.Rows[0].Cells[1].Value != null)
                {
                    // Column 0 holds the project name. For the project named 记好一篇日记 the hint under
                    // the submit button is shown; for any other project label5 is moved to y 18
                    // instead.
                    labProjectName.Text = dgv_project.Rows[FirstProjectIndex].Cells[0].Value.ToString();
                    if (labProjectName.Text == "记好一篇日记")
                    {
                        lab_mylog.Visible = true;
                    }
                    else
                    {
                        label5.Top = 18;
                    }
                    nProjectID = dgv_project.Rows[FirstProjectIndex].Cells[1].Value.ToString();
                    // Setting the binding position makes that row current. RefreshPanel reads
                    // FinishState from dgv_project.CurrentRow, so the current row must be the
                    // loaded project and not just row 0.
                    dgv_project.BindingContext[dgv_project.DataSource].Position = FirstProjectIndex;

                    // A null FinishState, meaning the project is open, is stored as an empty
                    // string. RefreshPanel and the Shown handler compare this value with 未开放.
                    currentProjectIFOpen = dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value == null ? "" : dgv_project.Rows[FirstProjectIndex].Cells["FinishState"].Value.ToString();

                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    //查询项目信息
                    backmessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));

                    // The attribute-definition reply goes straight to RefreshPanel, which shows an
                    // "ERROR:" reply itself and builds the rows otherwise.
                    RefreshPanel(backmessage);
                }
            }
        }

        /// <summary>
        /// 阶段名称
        /// </summary>
        string currentPhaseName = string.Empty;

        /// <summary>
        /// 是否开放
        /// </summary>
        string currentProjectIFOpen = string.Empty;

        /// <summary>
        /// 第一个开放项目索引
        /// </summary>
        int FirstProjectIndex = 0;

        #region//权限

        public List<teacherPermission> TeaList = null;


        #endregion

        /// <summary>
        /// 记录当前年级
        /// </summary>
        string CurrentGrade = string.Empty;

        /// <summary>
        /// 判断是否提交成功
        /// </summary>
        bool IFTiJiao = false;
        /// <summary>
        /// Set from the second field of the project status reply when a grid row is clicked. While
        /// it is true, RefreshPanel makes every new row read-only.
        /// </summary>
        bool IFTeaPingJia = false;

        /// <summary>
        /// Set by the text and drop-down handlers once a row changes, and cleared after a
        /// successful save or submit or when the user confirms leaving. checkedit reads it together
        /// with addFile.if_firstaddfile.
        /// </summary>
        bool if_edited = false;

        /// <summary>
        /// Stretch layout is set before the images are assigned, so each button image fills its
        /// PictureBox. The hover handlers swap these same image names.
        /// </summary>
        void InitImage()
        {
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            
            btn_BaoCun.BackgroundImageLayout = ImageLayout.Stretch;
            pic_TiJiao.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Return.BackgroundImageLayout = ImageLayout.Stretch;

            pictureBox4.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
            pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回-原", "png");
            // picture is the hidden image column of dgv_project. DataGridViewImageColumn shows its
            // Image in cells that have no value, here the 未完成 icon.
            picture.Image = ImageHelper.GetImage("未完成", "png");
        }

        /// <summary>
        /// Cleared by a failed load step. AddRecord_Load tests it before InitStudentInfo and again
        /// before building the grid and panel.
        /// </summary>
        private bool IFShow = true;

        /// <summary>
        /// 初始化学生信息
        /// </summary>
        private void InitStudentInfo()
        {
            //获取本学期信息
            DateTime serviceDT = ServicesAPI.Connect<string>(proxy => proxy.GetServiceTime()).ToDateTime();

            // The term comes from the server clock, so every client agrees on it. With server year
            // Y: months 9–12 give Y-(Y+1) 上学期, months 1–2 give (Y-1)-Y 上学期, and months 3–8 give
            // (Y-1)-Y 下学期. For example, month 10 gives labels Y, Y+1 and 上学期.
            int currentMonth = serviceDT.Month;
            int currentYear = serviceDT.Year;
            if (currentMonth == 9 || currentMonth == 10 || currentMonth == 11 || currentMonth == 12)
            {
                //当前为上学期，当前年份为开始年份
                lab_StartYear.Text = currentYear.ToString();
                lab_EndYear.Text = (currentYear + 1).ToString();
                lab_StuTerm.Text = "上学期";
            }
            else if (currentMonth == 2 || currentMonth == 1)
            {
                //当前为上学期，当前年份为结束年份
                lab_StartYear.Text = (currentYear - 1).ToString();
                lab_EndYear.Text = (currentYear).ToString();
                lab_StuTerm.Text = "上学期";
            }
            else
            {
                //当前为下学期，当前年份为结束年份
                lab_StartYear.Text = (currentYear - 1).ToString();
                lab_EndYear.Text = (currentYear).ToString();
                lab_StuTerm.Text = "下学期";
            }
            // The result has the same text that each record's Term is rebuilt from the labels, for
            // example "Y-(Y+1)学年 上学期" with one space before the half-year. ShanChuChongFuFile
            // sends this stored copy.
            currentTermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
        }

        #endregion
        /// <summary>
        /// 初始化项目完成状态
        /// </summary>
        private void InitFinishState()
        {
            // Asks ChaXun_ProjectFinishState for studentNo's project states in the term shown on
            // the labels. Only a reply without "ERROR:" replaces stateList; an error is shown and
            // leaves it as it was.
            string e_StudentNo = JiaJieMi.EncodeStr(studentNo);
            string term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            string e_term = JiaJieMi.EncodeStr(term);
            string backmessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_ProjectFinishState(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_StudentNo, e_term));

            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                return;
            }
            else
            {
                stateList.Clear();
                stateList = JsonSerializer.DataContractJsonDeserialize<List<ProjectViewModel>>(backmessage);
            }
        }


        #region//查询语句

        /// <summary>
        /// 刷新信息录入页面
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshPanel(string backmessage)
        {
           

            // Submit is enabled or disabled before the reply is checked. A closed project
            // therefore keeps submit disabled even when the reply is an error.
            pic_TiJiao.Enabled = (currentProjectIFOpen == "未开放" ? false : true);

            // Substring(6) removes the six-character "ERROR:" marker before the text is shown.
            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring(6), "3");
                return;
            }
            else
            {
                // Attachment limits are fetched before the rows are built. The attachment row at
                // the end of the panel takes fileNum, fileSize and fileSezeStr.
                GetProjectFileInfo();

                pnlKong.Visible = true;
                //重置首次添加
                pnlKong.Controls.Clear();
                // The panel keeps a 2-pixel height so its frame lines have something to sit on
                // even before rows are added.
                pnlKong.Height = 2;
                // Starts false on each rebuild and can only turn true. Once one row would overflow
                // panel2, every later SetPanelScroll call in this rebuild keeps scrolling on.
                bool IFScroll = false;

                // Next free Y inside pnlKong. Each row is placed at y and y then advances by the
                // row height plus 1, leaving a 1-pixel strip of the panel's LightGray background
                // between rows.
                int y = 1;
                // Every row takes the full width of pnlKong, which the designer caps at 870.
                int IFName = pnlKong.Width;

                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring(6), "3");
                    return;
                }
                else if (backmessage.Trim() != "")
                {
                    // The definitions are kept because the submit and save length checks look an
                    // attribute's type up again by ProjectID and AttributeID.
                    recordAttributessesList = JsonSerializer.DataContractJsonDeserialize<List<RecordAttributess>>(backmessage);

                    // The header row is named "title" and has no Tag. The save loops test for that
                    // name before they read any Tag, so this row never reaches Tag.ToString().
                    LabelTwo title = new LabelTwo();
                    title.Name = "title";
                    title.Location = new Point(1, y);
                    title.Width = IFName;
                    title.TiShi("内容标题", "录入内容");
                    pnlKong.Controls.Add(title);
                    y += title.Height + 1;

                    // Rows are added in the order the server returns the attributes. The save
                    // loops walk pnlKong.Controls in that same order, so the values are collected
                    // in attribute order.
                    foreach (var item in recordAttributessesList)
                    {
                        // Only the value "否" marks a field as required. A null or any other value
                        // is labelled (选填).
                        string strName = item.AttributeName;
                        //判断当前属性是否是必填
                        if (item.AttributeValueIFNull != null && item.AttributeValueIFNull == "否")
                            strName += "(必填)";
                        else
                            strName += "(选填)";

                        //判断当前属性是否是枚举类型
                        if (item.AttributeType == "学生记录选择")
                        {
                            // A 学生记录选择 attribute becomes a drop-down row tagged "meiju". Its Name
                            // is the AttributeID, which the save loops copy into the value, and
                            // both its text box and its combo are hooked so that any change marks
                            // the form edited.
                            string name = item.AttributeID.ToString();
                            LabelDropDown control = new LabelDropDown();
                            control.txt.TextChanged += Control_TextChanged;
                            control.cmb.SelectedIndexChanged += Cmb_SelectedIndexChanged;
                            control.Name = name;
                            control.Tag = "meiju";
                            control.Location = new Point(1, y);
                            control.Width = IFName;


                            string backValue = string.Empty;

                            // The stored value is found with the same query run twice. An empty
                            // list, a missing match or an empty stored value all leave backValue
                            // empty, so the row opens as new.
                            if (attrValueList.Count != 0)
                            {
                                var controlValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault();
                                if (controlValue != null)
                                {
                                    backValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                }
                            }


                            if (backValue != "")
                            {
                                // The allowed values come from AttributeValueRange. A stored value
                                // is passed both to TiShi and to RefreshContent so the row opens
                                // showing it.
                                control.TiShi(strName, item.TiShi, item.AttributeValueRange, backValue, true);
                                control.RefreshContent(strName, backValue);
                            }
                            else
                            {
                                control.TiShi(strName, item.TiShi, item.AttributeValueRange, "", true);
                            }

                            // IFNull receives the raw required flag and the prompt. The save loops
                            // later read the row's lab_IFNull child and treat text containing "否"
                            // as required.
                            control.IFNull(item.AttributeValueIFNull, item.TiShi);

                            //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                            if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                            {
                                IFScroll = true;
                            }
                            SetPanelScroll(IFScroll);

                            // After evaluation a drop-down row is only made read-only. Text rows
                            // below are also hidden with NoShow, except the single-line row.
                            if (this.IFTeaPingJia)
                                control.OnlyRead();

                            // The row is added only after the overflow test, so that test saw the
                            // panel without it.
                            pnlKong.Controls.Add(control);
                            y += control.Height + 1;
                        }
                        else
                        {
                            #region//文本类型

                            // The size is parsed from a type such as "nvarchar(300)": the text
                            // after "nvarchar(" is "300)", cutting the last character leaves
                            // "300", giving 300. A type without "nvarchar" keeps 0. A non-numeric
                            // size makes Convert.ToInt32 throw out of RefreshPanel.
                            int MaxSiize = 0;

                            if (item.AttributeValueType.Contains("nvarchar"))
                            {
                                string strSiZe = item.AttributeValueType.Substring("nvarchar".Length + 1);
                                strSiZe = strSiZe.Substring(0, strSiZe.Length - 1);
                                MaxSiize = Convert.ToInt32(strSiZe);
                            }

                            // The size picks the row type and Tag: 100–199 gives LabelMultiTxtOne
                            // with Tag 100, 200–399 gives LabelMultiTxt with Tag 200, and 400–500
                            // gives LabelMultiTxtMore with Tag 500. Anything else, including 0 and
                            // sizes over 500, gives LabelTxt with Tag 0. For nvarchar(300) this
                            // branch runs.
                            if (MaxSiize >= 200 && MaxSiize < 400)
                            {
                                string name = item.AttributeID.ToString();
                                LabelMultiTxt control = new LabelMultiTxt();
                                control.txt.TextChanged += Control_TextChanged;
                                control.Name = name;
                                // The Tag is stored as an int but compared as text ("200") in the
                                // save loops, so its string form is what matters.
                                control.Tag = 200;
                                control.Location = new Point(1, y);
                                control.Width = IFName;

                                string backValue = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    var controlValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault();
                                    if (controlValue != null)
                                    {
                                        backValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (backValue != "")
                                {
                                    // For these rows the maximum length goes to the control. The
                                    // save loops only check length themselves for Tag-0 rows.
                                    control.TiShi(strName, item.TiShi, MaxSiize);
                                    control.RefreshContent(strName, backValue);
                                }
                                else
                                {
                                    // Without a stored value, the prompt is left out only when the
                                    // selected grid row's FinishState reads 完成. A null state or
                                    // any other state shows the attribute's TiShi prompt.
                                    if(dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                    else if(dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                        control.TiShi(strName, "", MaxSiize);
                                    else
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                }

                                control.IFNull(item.AttributeValueIFNull, item.TiShi);

                                //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                                if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                // After evaluation this row is hidden with NoShow and made
                                // read-only. The single-line row further down only gets OnlyRead.
                                if (this.IFTeaPingJia)
                                {
                                    control.NoShow();
                                    control.OnlyRead();
                                }

                                pnlKong.Controls.Add(control);
                                y += control.Height + 1;
                            }
                            else if (MaxSiize >= 400 && MaxSiize <= 500)
                            {
                                string name = item.AttributeID.ToString();
                                // Same steps as the 200–399 branch, with LabelMultiTxtMore and Tag
                                // 500. The range includes 500 itself, so nvarchar(500) lands here.
                                LabelMultiTxtMore control = new LabelMultiTxtMore();
                                control.txt.TextChanged += Control_TextChanged;
                                control.Name = name;
                                control.Tag = 500;
                                control.Location = new Point(1, y);
                                control.Width = IFName;

                                string backValue = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    var controlValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault();
                                    if (controlValue != null)
                                    {
                                        backValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (backValue != "")
                                {
                                    control.TiShi(strName, item.TiShi, MaxSiize);
                                    control.RefreshContent(strName, backValue);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                    else if(dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                        control.TiShi(strName, "", MaxSiize);
                                    else
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                }

                                control.IFNull(item.AttributeValueIFNull, item.TiShi);

                                //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                                if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                if (this.IFTeaPingJia)
                                {
                                    control.NoShow();
                                    control.OnlyRead();
                                }
                                pnlKong.Controls.Add(control);
                                y += control.Height + 1;
                            }
                            else if (MaxSiize >= 100 && MaxSiize < 200)
                            {
                                string name = item.AttributeID.ToString();
                                // Same steps with LabelMultiTxtOne and Tag 100, for sizes 100 to
                                // 199.
                                LabelMultiTxtOne control = new LabelMultiTxtOne();
                                control.txt.TextChanged += Control_TextChanged;
                                control.Name = name;
                                control.Tag = 100;
                                control.Location = new Point(1, y);
                                control.Width = IFName;

                                string backValue = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    var controlValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault();
                                    if (controlValue != null)
                                    {
                                        backValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (backValue != "")
                                {
                                    control.TiShi(strName, item.TiShi, MaxSiize);
                                    control.RefreshContent(strName, backValue);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                        control.TiShi(strName, "", MaxSiize);
                                    else
                                        control.TiShi(strName, item.TiShi, MaxSiize);
                                }

                                control.IFNull(item.AttributeValueIFNull, item.TiShi);

                                //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                                if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                if (this.IFTeaPingJia)
                                {
                                    control.NoShow();
                                    control.OnlyRead();
                                }
                                pnlKong.Controls.Add(control);
                                y += control.Height + 1;
                            }
                            else
                            {
                                string name = item.AttributeID.ToString();
                                // Fallback row: LabelTxt with Tag 0. TiShi gets no maximum here,
                                // so the save loops parse the type again and check the length
                                // themselves.
                                LabelTxt control = new LabelTxt();
                                control.txt.TextChanged += Control_TextChanged;
                                control.Name = name;
                                control.Tag = 0;
                                control.Location = new Point(1, y);
                                control.Width = IFName;

                                string backValue = string.Empty;
                                if (attrValueList.Count != 0)
                                {
                                    var controlValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault();
                                    if (controlValue != null)
                                    {
                                        backValue = attrValueList.Where(s => s.AttributeID == item.AttributeID).FirstOrDefault().AttributeValue;
                                    }
                                }

                                if (backValue != "")
                                {
                                    control.TiShi(strName, item.TiShi);
                                    control.RefreshContent(strName, backValue);
                                }
                                else
                                {
                                    if (dgv_project.CurrentRow.Cells["FinishState"].Value == null)
                                        control.TiShi(strName, item.TiShi);
                                    else if (dgv_project.CurrentRow.Cells["FinishState"].Value.ToString() == "完成")
                                        control.TiShi(strName, "");
                                    else
                                        control.TiShi(strName, item.TiShi);
                                }

                                control.IFNull(item.AttributeValueIFNull, item.TiShi);

                                //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                                if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                                {
                                    IFScroll = true;
                                }
                                SetPanelScroll(IFScroll);

                                // Only OnlyRead is applied to this row type when the project has
                                // been evaluated.
                                if (this.IFTeaPingJia)
                                    control.OnlyRead();

                                pnlKong.Controls.Add(control);
                                y += control.Height + 1;
                            }


                            #endregion
                        }
                    }

                    #region//初始化附件列表

                    try
                    {
                        // addFile keeps its chosen files in static members shared by all its
                        // instances. The shared path list is therefore cleared before the
                        // attachment row for this project is built.
                        addFile.filePath.Clear();
                        addFile control = new addFile();
                        // The attachment row reports its messages through this form's ShowTiShi,
                        // so they use the same dialog and title.
                        control.TiShiFormEvent += ShowTiShi;
                        control.Location = new Point(1, y);
                        control.Tag = "附件";
                        // UserLogin, nProjectID and Term identify whose project and term the
                        // attachments belong to. Term uses the same "start-end学年 half" text as the
                        // records.
                        control.UserLogin = userlogin;
                        control.nProjectID = nProjectID;
                        control.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                        // Binding GetSizeEvent.Invoke and GetLocationEvent.Invoke requires both
                        // events to be subscribed already. A null event throws here, and the catch
                        // below reports 获取附件信息失败.
                        control.GetSizeEvent1 += GetSizeEvent.Invoke;
                        control.GetLocationEvent1 += GetLocationEvent.Invoke;
                        control.Width = IFName;
                        // The limits read by GetProjectFileInfo go to the attachment row: fileNum
                        // as the count, fileSize, and the per-type text fileSezeStr.
                        control.TiShi("上传附件", fileNum, fileSize, "教师录入", fileSezeStr);

                        //最后一个标题的位置，根据数据展示区域的高度，判断是否出现滚动条
                        if (pnlKong.Bottom + 10 > panel2.Height || (pnlKong.Bottom + 10 < panel2.Height && (pnlKong.Bottom + 10 + control.Height) > panel2.Height))
                        {
                            IFScroll = true;
                        }
                        SetPanelScroll(IFScroll);

                        // The attachment row is the last one, so y is not advanced after it.
                        pnlKong.Controls.Add(control);



                        // labZhanShi and labZhanShi1 are drawn as 1-pixel LightGray lines framing
                        // pnlKong. One sits just above its top; the other sits at its bottom as
                        // measured after every row is in.
                        labZhanShi.Visible = true;
                        labZhanShi.Height = 1;
                        labZhanShi.Width = pnlKong.Width;
                        labZhanShi.Location = new Point(pnlKong.Location.X, pnlKong.Location.Y - 1);

                        labZhanShi1.Visible = true;
                        labZhanShi1.Height = 1;
                        labZhanShi1.Width = pnlKong.Width;
                        labZhanShi1.Location = new Point(pnlKong.Location.X, pnlKong.Bottom);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        {
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        }
                        else
                        {
                            ShowTiShi("获取附件信息失败", "3");
                            return;
                        }


                    }



                    #endregion

                }
                else
                {
                    // An empty reply means the project has no attribute definitions. The panel
                    // stays cleared at its 2-pixel height and a 缺少数据 message is shown.
                    ShowTiShi("缺少数据", "3");
                    return;
                }
            }
        }


        /// <summary>
        /// 刷新附件面板
        /// </summary>
        /// <param name="backmessage"></param>
        private void RefreshAnnex(string backmessage)
        {
        }


        /// <summary>
        /// 设置滚动条
        /// </summary>
        /// <param name="IFScroll"></param>
        private void SetPanelScroll(bool IFScroll)
        {
            // Scrolling mode anchors pnlKong on all sides and fixes its height at panel2's height
            // minus 50 (523 for a panel2 573 high). It turns off AutoSize so the rows overflow
            // into a vertical bar; the horizontal bar is disabled and hidden because rows already
            // match the panel width. Otherwise the panel is anchored top-left and AutoSize grows
            // it to fit.
            if (IFScroll)
            {
                //设置滚动条
                pnlKong.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pnlKong.Height = panel2.Height - 40 - 10;
                //设置有滚动条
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


        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {

            // Loads the values already entered for the current project, term and user from
            // ChaXun_RecordValue_TempTable into attrValueList, which RefreshPanel reads to refill
            // the rows. An error reply is shown and leaves the list as it was.
            ChaXun_RecordValueAttribute recordValueAttribute = new ChaXun_RecordValueAttribute();
            recordValueAttribute.ProjectID = nProjectID;
            recordValueAttribute.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
            recordValueAttribute.userlogin = userlogin;

            string backmessage = string.Empty;
            string strattribute = JsonSerializer.DataContractJsonSerialize(recordValueAttribute);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);

            backmessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordValue_TempTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));



            if (backmessage.Contains("ERROR:"))
            {
                ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                return;
            }
            else
            {
                attrValueList.Clear();
                attrValueList = JsonSerializer.DataContractJsonDeserialize<List<RecordValueViewModel>>(backmessage);
            }
        }


        /// <summary>
        /// 获取附件大小（上传文件前置条件）
        /// </summary>
        private void GetProjectFileInfo()
        {
            // Reads the attachment settings for nProjectID. A null model falls back to 3 files,
            // fileSize 3, and the Global FileSetting text or the built-in per-type string. A model
            // supplies the count and its own per-type string.
            try
            {
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string backmessage = ServicesAPI.Connect<string>(proxy => proxy.GetProjectFileInfo(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ProjectID));
                // An "ERROR:" reply changes nothing, so FileTypeSize keeps the limits of the
                // project read before.
                if (!backmessage.Contains("ERROR:"))
                {
                    var model = JsonSerializer.DataContractJsonDeserialize<filesetting>(backmessage);
                    if (model == null)
                    {
                        fileNum = 3;
                        fileSize = 3;
                        //视频30|音频3|图片1|文档3
                        fileSezeStr = !Global.Items.ContainsKey("FileSetting") ? "视频30|音频3|图片1|文档3" : Global.Items["FileSetting"].ToString();
                    }
                    else
                    {
                        fileNum = model.FileCount;
                        fileSezeStr = model.FileLength;
                    }

                    // FileTypeSize is rebuilt from nothing, so a type missing from the string
                    // stays 0. The submit and save paths then use their own default for that type.
                    FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();
                    // Each '|' part is a two-character type name followed by megabytes.
                    // Substring(2) drops the name: "视频30" gives shipinLength 30 and "图片1" gives
                    // tupianLength 1.
                    var files = fileSezeStr.Split('|');
                    foreach (var item in files)
                    {
                        if (item.Contains("图片"))
                        {
                            FileTypeSize.tupianLength = item.Substring(2).ToDouble();
                        }
                        if (item.Contains("音频"))
                        {
                            FileTypeSize.yinpinLength = item.Substring(2).ToDouble();
                        }
                        if (item.Contains("视频"))
                        {
                            FileTypeSize.shipinLength = item.Substring(2).ToDouble();
                        }
                        if (item.Contains("文档"))
                        {
                            FileTypeSize.wendangLength = item.Substring(2).ToDouble();
                        }
                    }
                }
            }
            catch (Exception)
            {


            }

        }
        #region//保存
        /// <summary>
        /// fileSezeStr is also appended after the credentials in each upload request, so the
        /// uploader receives the same per-type limits as this form.
        /// </summary>
        int fileNum = 0;
        double fileSize = 0;
        string fileSezeStr = "";

        /// <summary>
        /// Entries listed in the result dialog. It collects students the save rejected, students an
        /// upload rejected through ERROR:XinXi, and students already evaluated.
        /// </summary>
        private List<ReturnStuInfoViewModel> FinalreturnList = new List<ReturnStuInfoViewModel>();
        /// <summary>
        /// One RecordValue per student being sent. ChaXun_DoWork serialises it when it runs, so it
        /// has to stay unchanged until then; the result counts are also derived from its length.
        /// </summary>
        private List<RecordValue> list = new List<RecordValue>();
        /// <summary>
        /// Students the last submit reply rejected. Their logins are left out of the attachment
        /// upload.
        /// </summary>
        private List<ReturnStuInfoViewModel> returnList = new List<ReturnStuInfoViewModel>();
        /// <summary>
        /// Stays empty in this form, yet it is copied into recordValue, the deletion request and
        /// each attachment entry.
        /// </summary>
        private string studentname = "";
        /// <summary>
        /// Students sent by the current submit: those in LuRuList whose JudgeState is empty.
        /// </summary>
        private List<StudentAddState_ChaXun> AddList = new List<StudentAddState_ChaXun>();
        /// <summary>
        /// Set true just before the file-data update starts and cleared by
        /// RefreshFile_WorkerCompleted on failure. The result dialog and the evaluation offer only
        /// appear while it is still true.
        /// </summary>
        private bool IFRefreshFIleSuccess = true;
        /// <summary>
        /// Per-type megabyte limits parsed by GetProjectFileInfo. A 0 means no limit was given for
        /// that type, and the submit and save paths substitute their defaults.
        /// </summary>
        private FileInfoSettingAttributes_ZHANSHI FileTypeSize = new FileInfoSettingAttributes_ZHANSHI();

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Any exception in this handler ends in the catch at the bottom. That catch shows no
            // message and only removes the compression folder.
            try
            {
                // FinalreturnList collects per-student failures from the save, the upload and the
                // already evaluated students, and list holds the students sent, so both start over
                // on each submit.
                FinalreturnList = new List<ReturnStuInfoViewModel>();
                list = new List<RecordValue>();

                // The teacher is the Global login, while Userlogin is this form's user. Each
                // student's RecordValue below copies the teacher and term from here.
                recordValue.TeacherName = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
                recordValue.studentname = studentname;
                recordValue.Userlogin = userlogin;
                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                // A fresh list each click, so values from an earlier attempt that stopped on a
                // check are not sent twice.
                recordValue.valueList = new List<FenrotiaSystemModel.Model.recordattributevalue>();
                //Validate验证是否存在文本框未输入

                foreach (var item in pnlKong.Controls)
                {
                    FenrotiaSystemModel.Model.recordattributevalue model = new FenrotiaSystemModel.Model.recordattributevalue();

                    if (((Control)item).Name == "title")
                    {

                    }
                    else if (((Control)item).Tag.ToString() == "附件")
                    {
                        // The attachment row supplies no value. Instead the chosen files and their
                        // names are read from addFile's static members.
                        FileList = addFile.getFilePath();
                        FileNameList = addFile.FileNameList;
                    }
                    else if (((Control)item).Tag.ToString() == "200" || ((Control)item).Tag.ToString() == "500" || ((Control)item).Tag.ToString() == "100")
                    {
                        // A required row counts as empty when its text is blank or still equals
                        // the prompt. The prompt is compared after turning \r\n into \n, because a
                        // RichTextBox reports line breaks as \n. The first empty required row
                        // stops the submit, naming its label.
                        if (((Control)item).Controls[0].Controls["lab_IFNull"].Text != null && ((Control)item).Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string strTishi = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (((Control)item).Controls[0].Controls["txt"].Text == strTishi || ((Control)item).Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + ((Control)item).Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }

                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;

                        string strTishi1 = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        // Prompt text still in the box is saved as an empty value, for required
                        // and optional rows alike.
                        if (((Control)item).Controls[0].Controls["txt"].Text == strTishi1)
                        {
                            model.AttributeValue = "";
                        }
                        else
                        {
                            model.AttributeValue = ((Control)item).Controls[0].Controls["txt"].Text;
                        }

                        // ProjectID and TermID are stored on every value, and TermID uses the same
                        // "start-end学年 half" text as the record.
                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    //0文本类型 不处理长度，只能用在多段文本与单段文本
                    else if (((Control)item).Tag.ToString() == "0")
                    {
                        if (((Control)item).Controls[0].Controls["lab_IFNull"].Text != null && ((Control)item).Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string strTishi = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (((Control)item).Controls[0].Controls["txt"].Text == strTishi || ((Control)item).Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + ((Control)item).Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }

                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;

                        string strTishi1 = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (((Control)item).Controls[0].Controls["txt"].Text == strTishi1)
                        {
                            model.AttributeValue = "";
                        }
                        else
                        {
                            model.AttributeValue = ((Control)item).Controls[0].Controls["txt"].Text;
                            // The definition is looked up again by project and AttributeID. If
                            // none matches, attr is null and the exception goes to the catch.
                            var attr = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == ((Control)item).Name).FirstOrDefault();
                            int MaxSiize = 0;

                            // nvarchar is tested first because "nvarchar(…)" also contains
                            // "varchar". For "varchar(50)", the text after "varchar(" gives 50.
                            if (attr.AttributeValueType.Contains("nvarchar"))
                            {
                                string strSiZe = attr.AttributeValueType.Substring("nvarchar".Length + 1);
                                strSiZe = strSiZe.Substring(0, strSiZe.Length - 1);
                                MaxSiize = Convert.ToInt32(strSiZe);
                            }
                            else if (attr.AttributeValueType.Contains("varchar"))
                            {
                                string strSiZe = attr.AttributeValueType.Substring("varchar".Length + 1);
                                strSiZe = strSiZe.Substring(0, strSiZe.Length - 1);
                                MaxSiize = Convert.ToInt32(strSiZe);
                            }


                            // The limit is compared with the .NET string length. A 51-character
                            // value fails a limit of 50 and stops the submit.
                            if (model.AttributeValue.Length > MaxSiize)
                            {
                                ShowTiShi("'" + ((Control)item).Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", MaxSiize), "2");
                                return;
                            }

                        }

                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    //枚举类型
                    else if (((Control)item).Tag.ToString() == "meiju")
                    {
                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;
                        // A drop-down row has no required check here. Its value is whatever text
                        // the combo shows.
                        model.AttributeValue = ((Control)item).Controls[0].Controls["cmb"].Text;
                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }

                    // The title and attachment rows create a model that is never added. Only value
                    // rows reach valueList.
                    if (((Control)item).Name != "title" && ((Control)item).Tag.ToString() != "附件")
                        recordValue.valueList.Add(model);
                }

                recordValue.PhaseName = "";
                recordValue.ProjectID = nProjectID;

                // Only students whose JudgeState is exactly empty are sent. Students marked 已评价
                // are added to the result list later as failures with their own reason.
                AddList = LuRuList.Where(s=>s.JudgeState == "").ToList();

                // When every selected student already has a JudgeState, nothing is sent and the
                // click ends here.
                if(AddList.Count == 0)
                {
                    ShowTiShi("当前选择的学生已进行教师评价", "3");
                    return;
                }

                foreach (var item in AddList)
                {
                    // Each model copies the student's login, name, grade, class and number from
                    // LuRuList, and the teacher, term and project from recordValue. PhaseName
                    // carries the student's PhaseID.
                    RecordValue addModel = new RecordValue();
                    addModel.Userlogin = item.stuUserLogin;
                    addModel.studentname = item.StuName;
                    addModel.Grade = item.Grade;
                    addModel.Class = item.Class;
                    addModel.StuNo = item.StuNo;
                    addModel.TeacherName = recordValue.TeacherName;
                    addModel.Term = recordValue.Term;
                    addModel.valueList = new List<recordattributevalue>();
                    // Every student's valueList is the same list object as recordValue.valueList.
                    // All students therefore get identical values, and a later change to that list
                    // would appear in all of them.
                    addModel.valueList = recordValue.valueList;
                    addModel.ProjectID = recordValue.ProjectID;
                    addModel.PhaseName = item.PhaseID;

                    list.Add(addModel);
                }

                // For project Pro004 the record needs either some text or at least one .jpg
                // attachment.
                if (recordValue.ProjectID == "Pro004")
                {
                    var nameList = addFile.FileNameList;

                    // All returns true for an empty list, and the extension is lower-cased first,
                    // so "a.JPG" counts as an image.
                    if (recordValue.valueList.All(s => s.AttributeValue == "")&&nameList.Count(s=>Path.GetExtension(s).ToLower() == ".jpg") == 0)
                    {
                        ShowTiShi("请在“我的日记”右侧空白区域输入日记内容或单击“添加附件”按钮上传日记图片", "2");
                        return;
                    }
                }

                // The save goes to ProcessOperator with ChaXun_DoWork as the work and
                // ChaXun_WorkerCompleted as the completion handler. The attachments are handled
                // later, in that handler.
                ProcessOperator processOperator = new ProcessOperator();
                processOperator.MessageInfo = "正在进行录入。。。。";
                processOperator.BackgroundWork = ChaXun_DoWork;
                processOperator.BackgroundWorkerCompleted += ChaXun_WorkerCompleted;
                FileViewModel fileViewModel = new FileViewModel();
                // The model is empty because ChaXun_DoWork reads the list field instead.
                processOperator.Start(fileViewModel);



            }
            catch (Exception)
            {
                // The compression folder under the application directory is deleted, retried once
                // if the first attempt throws; a second failure is ignored.
                try
                {
                    string FielPath = Application.StartupPath + @"\压缩文件夹\";

                    if (Directory.Exists(FielPath))
                    {
                        Directory.Delete(FielPath, true);
                    }
                }
                catch (Exception)
                {
                    try
                    {
                        string FielPath = Application.StartupPath + @"\压缩文件夹\";

                        if (Directory.Exists(FielPath))
                        {
                            Directory.Delete(FielPath, true);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

            }
        }



        /// <summary>
        /// 保存完成response
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChaXun_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                // An exception from the save work is shown with its message and nothing else runs:
                // no upload and no dialog.
                if (e.BackGroundException != null)
                {
                    string strMsg = "异常:" + e.BackGroundException.Message;
                    ShowTiShi(strMsg, "3");
                    return;
                }
                else
                {
                    // A null or empty ResultInfo does nothing at all here: no message, no upload
                    // and no result dialog.
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            // ERROR:MinGan* carries the rejected words after the marker, and they
                            // are shown with the project name. Any other "ERROR:" text is shown
                            // without its marker.
                            if (e.ResultInfo.Contains("ERROR:MinGan*"))
                            {
                                string TiShi = labProjectName.Text + "中，" + e.ResultInfo.Substring("ERROR:MinGan*".Length)
                                 + "，请修改敏感词后再保存";
                                ShowTiShi(TiShi, "3");
                            }
                            else
                            {
                                ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                            }
                        }
                        else
                        {
                            #region//删除重复数据
                            string resultInfo = e.ResultInfo;
                            // A reply without the marker is the JSON list of students the server
                            // did not save. An empty list means everyone in list was saved.
                            returnList = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(resultInfo);
                            FinalreturnList.AddRange(returnList);



                            // This is used to remove the records that were just saved when an
                            // attachment is missing or cannot be compressed: one request for each
                            // accepted student, with Userlogin set to that student. RecordID stays
                            // unset, so the server finds each record by project, student and term.
                            DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                            deleteRecordValue.ProjectID = nProjectID;
                            deleteRecordValue.RecordID = nRecordID;
                            deleteRecordValue.Userlogin = studentname;
                            deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                            List<AddAttrUrl> urlList = new List<AddAttrUrl>();
                            List<AddAttrUrl> listFile = new List<AddAttrUrl>();

                            // Both collectors are reset before any attachment is processed.
                            // FUJianYaSuo_WorkerCompleted appends to ZongyasuoReturnStr and
                            // FUJianUp_WorkerCompleted sets errorStr.
                            ZongyasuoReturnStr = "";
                            errorStr = "";

                            // Attachments go only to saved students. With AddList of 8 and one
                            // rejected login in the reply, SuccessAddList holds 7.
                            List<string> FailList = returnList.Select(s => s.StuUserLogin).ToList();

                            var SuccessAddList = AddList.Where(s => !FailList.Contains(s.stuUserLogin)).ToList();

                            // FileList entries are class instances, since their fields are
                            // assigned inside foreach. The changes made through item and
                            // addAttrUrl.AddAttr below (student list, studentname, path,
                            // FileLength) therefore change the FileList entries themselves.
                            foreach (var item in FileList)
                            {

                                AddAttrUrl addAttrUrl = new AddAttrUrl();
                                addAttrUrl.AddAttr = item;
                                // Every attachment carries the list of saved students. The empty
                                // list created just before is replaced by SuccessAddList.
                                addAttrUrl.AddAttr.AddSameUserList = new List<StudentAddState_ChaXun>();

                                addAttrUrl.AddAttr.AddSameUserList = SuccessAddList;


                                // A file that was moved or deleted after it was picked stops the
                                // whole submit, after the saved records are removed.
                                if (!File.Exists(item.path))
                                {
                                    foreach (var stu in SuccessAddList)
                                    {
                                        deleteRecordValue.Userlogin = stu.stuUserLogin;
                                        this.DeleteProjectRecord_NormalTable(deleteRecordValue);
                                    }

                                    ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                                    return;
                                }


                                string strUrl1 = "";
                                item.studentname = studentname;


                                // The URL is the base followed by user, term, project and file
                                // name: base B, user u1, term T, project P and file a.jpg give
                                // "Bu1/T/P/a.jpg".
                                strUrl1 = strUrl + item.UserLogin + "/" + item.Term + "/" + item.ProjectID + "/" + item.strFileName;


                                addAttrUrl.AddUrl = strUrl1;
                                FileInfo file = new FileInfo(item.path);



                                // 判断文件大小
                                double size = 0;
                                // The limit in MB comes from FileTypeSize, with a default when it
                                // is 0: jpg 1, mp4 10, mp3 3, doc or docx 3. Extensions are
                                // matched with Contains on the upper-cased text, so ".JPEG"
                                // matches none and keeps size 0 with no type name.
                                string filetest = "";
                                if (file != null)
                                {
                                    if (file.Extension.ToUpper().Contains("JPG"))
                                    {
                                        size = FileTypeSize.tupianLength;
                                        if (size == 0)
                                        {
                                            size = 1;
                                        }
                                        filetest = "图片";
                                    }
                                    else if (file.Extension.ToUpper().Contains("MP4"))
                                    {

                                        size = FileTypeSize.shipinLength;
                                        if (size == 0)
                                        {
                                            size = 10;
                                        }
                                        filetest = "视频";
                                    }
                                    else if (file.Extension.ToUpper().Contains("MP3"))
                                    {

                                        size = FileTypeSize.yinpinLength;
                                        if (size == 0)
                                        {
                                            size = 3;
                                        }
                                        filetest = "音频";
                                    }
                                    else if (file.Extension.ToUpper().Contains("DOC") || file.Extension.ToUpper().Contains("DOCX"))
                                    {

                                        size = FileTypeSize.wendangLength;
                                        if (size == 0)
                                        {
                                            size = 3;
                                        }
                                        filetest = "文档";
                                    }

                                    double maxSize = 0;
                                    maxSize = size;
                                    // The length is converted to MB and rounded to two places away
                                    // from zero: 2,621,440 bytes give 2.5.
                                    double fileLength = file.Length / 1024.0 / 1024.0;
                                    fileLength = Math.Round(fileLength, 2, MidpointRounding.AwayFromZero);

                                    // On submit, every file except doc or docx goes through
                                    // compression, even under its limit; the size test only picks
                                    // the progress text. Documents are added as they are. A file
                                    // of no known type also goes through compression with a 1 MB
                                    // target.
                                    if (filetest != "文档")
                                    {
                                        ProcessOperator processOperator1 = new ProcessOperator();

                                        double size2 = 0;

                                        size2 = size;
                                        if (fileLength > maxSize)
                                        {
                                            processOperator1.MessageInfo = "文件" + file.Name + " 超过" + filetest + "限定大小" + size2 + "M，正在压缩";
                                        }
                                        else
                                        {
                                            processOperator1.MessageInfo = "文件" + file.Name + " 正在压缩";
                                        }


                                        processOperator1.BackgroundWork = FUJianYaSuo_DoWork;
                                        processOperator1.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;
                                        FileViewModel fileViewModel1 = new FileViewModel();
                                        fileViewModel1.FileName = file.FullName;
                                        // The target is cut to whole MB with a floor of 1: 2.5
                                        // becomes 2, and 0 or 0.5 become 1. FUJianYaSuo_DoWork
                                        // multiplies it by 1024·1024 to get bytes.
                                        fileViewModel1.FileLength = Math.Max(1L, (long)size);
                                        // FUJianYaSuo_DoWork raises its result only for file
                                        // states [2] and [3]. This state is what lets the outcome
                                        // reach Main.
                                        fileViewModel1.FileState = Global.ARRAY_FILESTATE[2];
                                        // The fourth parent up must be the Main form, or the cast
                                        // throws. The lines after Start read fileViewModel1 and
                                        // ZongyasuoReturnStr directly, so they depend on the
                                        // compression and its completion handler having finished
                                        // when Start returns.
                                        processOperator1.Start(GetSizeEvent(), (Main)(this.Parent.Parent.Parent.Parent), fileViewModel1);

                                        // Once any file has failed, later files are still
                                        // compressed but are no longer added to urlList.
                                        if (ZongyasuoReturnStr.Length == 0)
                                        {
                                            //只压缩，不上传的话，需要取回压缩文件的路径
                                            addAttrUrl.AddAttr.path = fileViewModel1.FileName;
                                            // FUJianYaSuo_DoWork has put the compressed file's
                                            // path into FileName and its size in bytes into
                                            // FileLength. The entry therefore gets the compressed
                                            // copy and its byte count, cast to int.
                                            addAttrUrl.AddAttr.FileLength = (int)fileViewModel1.FileLength;

                                            urlList.Add(addAttrUrl);
                                        }
                                    }
                                    else
                                    {
                                        urlList.Add(addAttrUrl);
                                    }
                                }
                            }

                            // Any compression failure removes the saved records and stops. The '、'
                            // left after the last entry is trimmed.
                            if (ZongyasuoReturnStr.Length > 0)
                            {
                                foreach (var stu in SuccessAddList)
                                {
                                    deleteRecordValue.Userlogin = stu.stuUserLogin;
                                    this.DeleteProjectRecord_NormalTable(deleteRecordValue);
                                }

                                ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                                return;
                            }


                            if (urlList.Count > 0)
                            {
                                // All of urlList goes as one JSON string in FileName.
                                // FileLocalPath packs the encoded sign, login, password, client
                                // version, MAC and then fileSezeStr, separated by '#'.
                                string strattribute = JsonSerializer.DataContractJsonSerialize(urlList);
                                ProcessOperator processOperator = new ProcessOperator();
                                processOperator.MessageInfo = "正在上传附件";
                                processOperator.BackgroundWork = FUJianUp_DoWork;
                                processOperator.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                                FileViewModel fileViewModel = new FileViewModel();
                                fileViewModel.FileName = strattribute;

                                fileViewModel.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#"+fileSezeStr ;
                                // errorStr is tested right after Start, so an upload failure is
                                // seen only if FUJianUp_WorkerCompleted has run by then.
                                processOperator.Start(GetSizeEvent(), (Main)(this.Parent.Parent.Parent.Parent), fileViewModel);
                            }

                            // A general upload error stops here, before the result dialog, and
                            // skips the folder removal at the end.
                            if (errorStr.Length > 0)
                            {
                                ShowTiShi(errorStr + "附件上传失败", "3");
                                return;
                            }

                            #endregion
                            // Selected students already marked 已评价 are counted here, so the
                            // summary can list them apart from real failures.
                            var StudentList = LuRuList.Where(s => s.JudgeState == "已评价").ToList();

                            int count = StudentList.Count();

                            #region//这里调用附件更新查询

                            //将成功录入的值录入到配置好的学生文件夹中
                            if (FinalreturnList.Count > 0)
                            {
                                // SuccessNum is taken before the evaluated students are appended.
                                // Example: 10 selected, 2 marked 已评价, 8 sent, 1 rejected gives
                                // SuccessNum 7; after the 2 are appended, FinalreturnList holds 3,
                                // the failure count is 3−2 = 1 and rowCount is 8−1 = 7.
                                int SuccessNum = list.Count - FinalreturnList.Count;

                                string str11 = "";

                                if(count>0)
                                {
                                    // Each evaluated student gets an entry with the reason
                                    // 当前学生已进行教师评价, so the error list in the dialog shows them too.
                                    str11 = "有" + count + "个学生已经进行了教师评价，";
                                    foreach (var item in StudentList)
                                    {
                                        FinalreturnList.Add(new ReturnStuInfoViewModel()
                                        {
                                            StuUserLogin = item.stuUserLogin,
                                            StuName = item.StuName,
                                            StuNo= item.StuNo,
                                            Grade = item.Grade,
                                            Class = item.Class,
                                            errorinfo = "当前学生已进行教师评价"
                                        });
                                    }
                                }


                                // With the numbers above, the text reads
                                // "共选择10个学生,有2个学生已经进行了教师评价，成功录入了7个，失败1个".
                                string TiShi1 = "共选择" + LuRuList.Count + "个学生," + str11 + "成功录入了" + SuccessNum + "个，失败" + (FinalreturnList.Count - count) + "个";
                                string BackStr = JsonSerializer.DataContractJsonSerialize(FinalreturnList);

                                int rowCount = list.Count - (FinalreturnList.Count - count);

                                IFRefreshFIleSuccess = true;

                                List<StudentAddState_ChaXun> AddList2 = new List<StudentAddState_ChaXun>();

                                if (rowCount > 0)
                                {
                                    // Students rejected by the save or the upload, and the
                                    // evaluated ones, are removed. AddList2 holds only the
                                    // students whose records stand.
                                    List<string> FailList2 = FinalreturnList.Select(s => s.StuUserLogin).ToList();

                                    AddList2 = AddList.Where(s => !FailList2.Contains(s.stuUserLogin)).ToList();

                                    var FileList3 = FileNameList;
                                    // FileNameList is the list of names from the attachment row.
                                    // It goes to the file-data update together with the saved
                                    // students.
                                    string fileNameList = JsonSerializer.DataContractJsonSerialize(FileList3);


                                    string strList2 = JsonSerializer.DataContractJsonSerialize(AddList2);
                                    ProcessOperator processOperator2 = new ProcessOperator();
                                    processOperator2.MessageInfo = "正在更新附件数据。。。。";
                                    processOperator2.BackgroundWork = RefreshFile_DoWork;
                                    processOperator2.BackgroundWorkerCompleted += RefreshFile_WorkerCompleted;
                                    FileViewModel fileViewModel1 = new FileViewModel();
                                    fileViewModel1.FileLocalPath = strList2;
                                    fileViewModel1.FileName = fileNameList;
                                    // IFRefreshFIleSuccess is read right after Start, so a failure
                                    // only suppresses the dialog if RefreshFile_WorkerCompleted
                                    // has already run.
                                    processOperator2.Start(fileViewModel1);
                                }

                                if (IFRefreshFIleSuccess)
                                {
                                    // The summary dialog gets the failure list as JSON under
                                    // SameRecordErrorInfo, including the evaluated students.
                                    DialogResult dr = MessageHelper.AddShow("批量录入|" + TiShi1, GetLocationEvent(), GetSizeEvent(), this, "SameRecordErrorInfo", BackStr);
                                    if (rowCount > 0)
                                    {
                                        // Clearing the static attachment flag and if_edited, then
                                        // raising OnInput with false, tells the host there are no
                                        // unsaved changes. checkedit stops warning, and OnInput
                                        // needs a subscriber.
                                        addFile.if_firstaddfile = false;
                                        this.if_edited = false;
                                        OnInput(this, new 个人记录.MyEventArgs(false));

                                        // The batch evaluation offered here applies only to
                                        // AddList2, the students saved in this submit.
                                        DialogResult dlgResult = MessageHelper.BoxShow("批量评价|2", "是否要对成功录入的学生进行批量评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                                        if (dlgResult == DialogResult.Cancel)
                                        {
                                            this.ClosseEvent();
                                            this.Close();
                                        }
                                        else
                                        {
                                            //选择评价结果
                                            string judgeResult = MessageHelper.EvaluationShow("批量评价", GetLocationEvent(), GetSizeEvent(), "SameEvaluation", this);

                                            // An empty choice means the evaluation dialog gave no
                                            // result. The form stays open with a hint to use the
                                            // batch evaluation function.
                                            if (judgeResult.IsNullOrEmpty())
                                            {
                                                ShowTiShi("获取评价结果失败，请到批量评价功能处再次进行批量评价", "3");
                                                return;
                                            }
                                            else if (judgeResult == "无星")
                                            {
                                                ShowTiShi("您未设置评价结果，将不进行任何评价", "2");
                                                return;
                                            }
                                            else
                                            {
                                                //保存批量评价结果
                                                string resultCode = string.Empty;
                                                // The star text maps to a result code: 一星 to Code17,
                                                // 二星 to Code18, 三星 to Code19. Any other text leaves
                                                // the code empty.
                                                if (judgeResult == "一星")
                                                {
                                                    resultCode = "Code17";
                                                }
                                                else if (judgeResult == "二星")
                                                {
                                                    resultCode = "Code18";
                                                }
                                                else if (judgeResult == "三星")
                                                {
                                                    resultCode = "Code19";
                                                }

                                                // With no result code the form closes without
                                                // sending an evaluation.
                                                if (resultCode.IsNullOrEmpty())
                                                {
                                                    this.ClosseEvent();
                                                    this.Close();
                                                }

                                                string backmessage = string.Empty;

                                                string strList = JsonSerializer.DataContractJsonSerialize(AddList2);
                                                string e_strList = JiaJieMi.EncodeStr(strList);
                                                string e_Result = JiaJieMi.EncodeStr(resultCode);

                                                // The evaluation request sends the saved students as
                                                // encoded JSON together with the encoded result
                                                // code.
                                                backmessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_SameResult_BySameRecord(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList, e_Result));

                                                if (backmessage.Contains("ERROR:"))
                                                {
                                                    ShowTiShi(backmessage.Substring("ERROR:".Length), "2");
                                                    return;
                                                }

                                                // The reply lists the students whose evaluation
                                                // failed. An empty list means all of AddList2 was
                                                // evaluated.
                                                List<ReturnStuInfoViewModel> returnStu = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(backmessage);

                                                if (resultCode.IsNullOrEmpty())
                                                {
                                                    ShowTiShi("项目录入成功，共成功录入" + AddList2.Count + "个学生，未进行评价", "1");
                                                    this.ClosseEvent();
                                                    this.Close();
                                                }
                                                else
                                                {
                                                    if (returnStu.Count == 0)
                                                    {
                                                        ShowTiShi("评价成功，共成功录入" + AddList2.Count + "个学生，成功评价" + AddList2.Count + "个", "1");
                                                        this.ClosseEvent();
                                                        this.Close();
                                                    }
                                                    else
                                                    {
                                                        // Example: 7 saved and 2 evaluation failures give
                                                        // "成功评价了5个，失败2个". The summary text rides on the
                                                        // first failure entry's TotalInfo.
                                                        int num = AddList2.Count - returnStu.Count;
                                                        returnStu.First().TotalInfo = "共成功录入" + AddList2.Count + "个学生,成功评价了" + num + "个，失败" + returnStu.Count + "个";
                                                        string str = JsonSerializer.DataContractJsonSerialize(returnStu);

                                                        DialogResult result = MessageHelper.AddShow("批量评价", GetLocationEvent(), GetSizeEvent(), this, "SameRecordErrorInfo", str);
                                                        this.ClosseEvent();
                                                        this.Close();
                                                    }
                                                }



                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // No student failed the save or the upload, so SuccessNum is
                                // simply list.Count. The steps below repeat the branch above for
                                // that case.
                                int SuccessNum = list.Count - FinalreturnList.Count;

                                string str11 = "";

                                

                                if (count > 0)
                                {
                                    str11 = "有"+ count+ "个学生已经进行了教师评价，";
                                }

                                if (count > 0)
                                {
                                    foreach (var item in StudentList)
                                    {
                                        FinalreturnList.Add(new ReturnStuInfoViewModel()
                                        {
                                            StuUserLogin = item.stuUserLogin,
                                            StuName = item.StuName,
                                            StuNo = item.StuNo,
                                            Grade = item.Grade,
                                            Class = item.Class,
                                            errorinfo = "当前学生已进行教师评价"
                                        });
                                    }
                                }
                                string TiShi1 = "共选择" + LuRuList.Count + "个学生," + str11 + "成功录入了" + SuccessNum + "个，失败" + (FinalreturnList.Count - count) + "个";
                                string BackStr = JsonSerializer.DataContractJsonSerialize(FinalreturnList);

                                int rowCount = list.Count - (FinalreturnList.Count - count);

                                IFRefreshFIleSuccess = true;

                                List<StudentAddState_ChaXun> AddList2 = new List<StudentAddState_ChaXun>();

                                if (rowCount > 0)
                                {
                                    List<string> FailList2 = FinalreturnList.Select(s => s.StuUserLogin).ToList();

                                    AddList2 = AddList.Where(s => !FailList2.Contains(s.stuUserLogin)).ToList();

                                    var FileList3 = FileNameList;
                                    string fileNameList = JsonSerializer.DataContractJsonSerialize(FileList3);


                                    string strList2 = JsonSerializer.DataContractJsonSerialize(AddList2);
                                    ProcessOperator processOperator2 = new ProcessOperator();
                                    processOperator2.MessageInfo = "正在更新附件数据。。。。";
                                    processOperator2.BackgroundWork = RefreshFile_DoWork;
                                    processOperator2.BackgroundWorkerCompleted += RefreshFile_WorkerCompleted;
                                    FileViewModel fileViewModel1 = new FileViewModel();
                                    fileViewModel1.FileLocalPath = strList2;
                                    fileViewModel1.FileName = fileNameList;
                                    processOperator2.Start(fileViewModel1);
                                }

                                if (IFRefreshFIleSuccess)
                                {
                                    DialogResult dr = MessageHelper.AddShow("批量录入|" + TiShi1, GetLocationEvent(), GetSizeEvent(), this, "SameRecordErrorInfo", BackStr);
                                    if (rowCount > 0)
                                    {
                                        addFile.if_firstaddfile = false;
                                        this.if_edited = false;
                                        OnInput(this, new 个人记录.MyEventArgs(false));
                                        DialogResult dlgResult = MessageHelper.BoxShow("批量评价|2", "是否要对成功录入的学生进行批量评价?", GetLocationEvent(), GetSizeEvent(), this, true);
                                        if (dlgResult == DialogResult.Cancel)
                                        {
                                            this.ClosseEvent();
                                            this.Close();
                                        }
                                        else
                                        {
                                            //选择评价结果
                                            string judgeResult = MessageHelper.EvaluationShow("批量评价", GetLocationEvent(), GetSizeEvent(), "SameEvaluation", this);

                                            if (judgeResult.IsNullOrEmpty())
                                            {
                                                ShowTiShi("获取评价结果失败，请到批量评价功能处再次进行批量评价", "3");
                                                return;
                                            }
                                            else if (judgeResult == "无星")
                                            {
                                                ShowTiShi("您未设置评价结果，将不进行任何评价", "2");
                                                return;
                                            }
                                            else
                                            {
                                                //保存批量评价结果
                                                string resultCode = string.Empty;
                                                if (judgeResult == "一星")
                                                {
                                                    resultCode = "Code17";
                                                }
                                                else if (judgeResult == "二星")
                                                {
                                                    resultCode = "Code18";
                                                }
                                                else if (judgeResult == "三星")
                                                {
                                                    resultCode = "Code19";
                                                }

                                                if (resultCode.IsNullOrEmpty())
                                                {
                                                    this.ClosseEvent();
                                                    this.Close();
                                                    // Here an unmapped evaluation result closes the form
                                                    // and stops before any request is built.
                                                    return;
                                                }
                     

                                                string backmessage = string.Empty;

                                                string strList = JsonSerializer.DataContractJsonSerialize(AddList2);
                                                string e_strList = JiaJieMi.EncodeStr(strList);
                                                string e_Result = JiaJieMi.EncodeStr(resultCode);

                                                backmessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_SameResult_BySameRecord(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList, e_Result));

                                                if (backmessage.Contains("ERROR:"))
                                                {
                                                    ShowTiShi(backmessage.Substring("ERROR:".Length), "2");
                                                    return;
                                                }

                                                List<ReturnStuInfoViewModel> returnStu = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(backmessage);
                                                if (resultCode.IsNullOrEmpty())
                                                {
                                                    ShowTiShi("项目录入成功，共成功录入" + AddList2.Count + "个学生，未进行评价", "1");
                                                    this.ClosseEvent();
                                                    this.Close();
                                                }
                                                else
                                                {
                                                    if (returnStu.Count == 0)
                                                    {
                                                        ShowTiShi("评价成功，共成功录入"+ AddList2.Count+"个学生，成功评价"+ AddList2.Count+"个", "1");
                                                        this.ClosseEvent();
                                                        this.Close();
                                                    }
                                                    else
                                                    {
                                                        int num = AddList2.Count - returnStu.Count;
                                                        returnStu.First().TotalInfo = "共成功录入"+AddList2.Count+"个学生,成功评价了"+num+"个，失败"+returnStu.Count + "个";
                                                        string str = JsonSerializer.DataContractJsonSerialize(returnStu);

                                                        DialogResult result = MessageHelper.AddShow("批量评价", GetLocationEvent(), GetSizeEvent(), this, "SameRecordErrorInfo", str);
                                                        this.ClosseEvent();
                                                        this.Close();
                                                    }
                                                }
                                                
                                            }
                                        }
                                    }
                                }
                            }


                            // Reached after the dialogs. The compression folder is deleted,
                            // retried once on failure. btn_BaoCun_Click also clears this folder
                            // before a save starts.
                            try
                            {
                                string FielPath = Application.StartupPath + @"\压缩文件夹\";

                                if (Directory.Exists(FielPath))
                                {
                                    Directory.Delete(FielPath, true);
                                }
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    string FielPath = Application.StartupPath + @"\压缩文件夹\";

                                    if (Directory.Exists(FielPath))
                                    {
                                        Directory.Delete(FielPath, true);
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }

                            #endregion
                        }


                    }
                }
            }
            catch (Exception)
            {
                // Any exception here, including one from a dialog or from the evaluation request,
                // shows the generic 统计失败 message.
                string strMsg1 = "统计失败,请稍后重试";
                ShowTiShi(strMsg1, "3");
                return;
            }
        }

        /// <summary>
        /// Runs as background work. The saved students come in FileLocalPath and the file names in
        /// FileName. ShanChuChongFuFile's result, empty on success, is forwarded to Main, and the
        /// completion handler reads the outcome from ResultInfo.
        /// </summary>
        private void RefreshFile_DoWork(FileViewModel fileViewModel)
        {
            try
            {
                string returnStr = string.Empty;
                returnStr = ShanChuChongFuFile(fileViewModel.FileLocalPath, fileViewModel.FileName);

                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                        this.FormReturnEvent(returnStr);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string strMsg = "读取文件失败,请稍后重试";
                    ShowTiShi(strMsg, "3");
                    return;
                }

            }
        }

        private void RefreshFile_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // An exception, an "ERROR:" reply or an exception in this handler clears
            // IFRefreshFIleSuccess and shows a message. An empty or other reply counts as success.
            try
            {
                if (e.BackGroundException != null)
                {
                    string strMsg = "更新附件数据异常:" + e.BackGroundException.Message;
                    IFRefreshFIleSuccess = false;
                    ShowTiShi(strMsg, "3");
                    return;

                }
                else
                {
                    if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                    {
                        if (e.ResultInfo.Contains("ERROR:"))
                        {
                            IFRefreshFIleSuccess = false;
                            string backmessage = e.ResultInfo.Substring("ERROR:".Length);
                            ShowTiShi(backmessage, "3");
                            return;
                        }
                    }

                    IFRefreshFIleSuccess = true;

                }
            }
            catch (Exception)
            {
                IFRefreshFIleSuccess = false;
                string strMsg1 = "更新附件数据失败,请稍后重试";
                ShowTiShi(strMsg1, "3");
                return;
            }
        }

        /// <summary>
        /// Returns an empty string on success and an "ERROR:" text otherwise. A network error is
        /// passed through as it came; every other error reply becomes 更新附件数据失败, and an exception
        /// becomes 更新数据失败 plus its message.
        /// </summary>
        public string ShanChuChongFuFile(string str_StuList, string str_deleteList)
        {
            string strResult = string.Empty;
            try
            {
                string e_deleteList = JiaJieMi.EncodeStr(str_deleteList);
                string e_StuList = JiaJieMi.EncodeStr(str_StuList);
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                // The term sent here is currentTermID, set by InitStudentInfo, rather than the
                // text rebuilt from the labels. Both use the same format.
                string e_Term = JiaJieMi.EncodeStr(currentTermID);

                string backmessage = ServicesAPI.Connect<string>(proxy => proxy.ShanChu_ChongFuFile_Same(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_StuList, e_ProjectID, e_Term));

                if (backmessage.Contains("ERROR:"))
                {
                    if (backmessage.Contains("网络异常"))
                        strResult = backmessage;
                    else
                        strResult = "ERROR:更新附件数据失败";
                    return strResult;
                }
            }
            catch (Exception ex)
            {
                strResult = "ERROR:更新数据失败" + ex.Message;
            }
            return strResult;
        }


        /// <summary>
        /// 保存dowork
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void ChaXun_DoWork(FileViewModel fileViewModel)
        {
            // Serialises the list field when the work runs and saves every student in one request.
            // The reply, an error text or the JSON list of rejected students, is forwarded to Main
            // unchanged.
            try
            {
                string strList = JsonSerializer.DataContractJsonSerialize(list);
                string e_strList = JiaJieMi.EncodeStr(strList);
                string backmessage = ServicesAPI.Connect<string>(proxy => proxy.TiJiao_SameRecordValue_New(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));

                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                        this.FormReturnEvent(backmessage);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch blocks call ShowTiShi from the background work. They rely on the
                // cross-thread check switched off in AddRecord_Load.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string strMsg = "查询失败,请稍后重试";
                    ShowTiShi(strMsg, "3");
                    return;
                }
            }
        }


        #region//录入附件
        /// <summary>
        /// ShowTiShi and the dialogs call GetSizeEvent and GetLocationEvent directly, and
        /// RefreshPanel binds them to the attachment row. The host has to subscribe both before the
        /// form loads.
        /// </summary>
        public delegate Size GetSizeDelegate();
        /// <summary>
        /// 接收子窗体的事件，用于设置父窗体大小
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;


        public delegate Point GetLocationDelegate();
        /// <summary>
        /// 接收子窗体的事件，用于设置父窗体位置
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;

        /// <summary>
        /// Returns false only when ffmpeg reports a duration of an hour or more, or with more than
        /// ten minutes. A missing Duration line, as for a file ffmpeg cannot read, leaves the
        /// result true.
        /// </summary>
        private bool VideoTime(string ffmpegPath, string inputFile)
        {
            bool strPath = true;
            string outputData = string.Empty;
            string errorData = string.Empty;
            Process p = new Process();

            p.StartInfo.FileName = ffmpegPath;
            // With only -i and no output file, ffmpeg prints the input details, including
            // Duration, to standard error and exits. The path is quoted so names with spaces reach
            // ffmpeg as one argument.
            p.StartInfo.Arguments = " -i " + @"""" + inputFile + @"""";
            p.StartInfo.UseShellExecute = false; // 不使用系统Shell启动进程
            p.StartInfo.CreateNoWindow = true; // 不显式创建窗口
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; // 窗口样式为隐藏
            p.StartInfo.RedirectStandardOutput = true; // 重定向标准输出
            p.StartInfo.RedirectStandardError = true; // 重定向错误输出
            // Both streams are read asynchronously so neither pipe can fill up and stall ffmpeg.
            // Only the standard-error text is searched.
            p.OutputDataReceived += delegate (object sender, DataReceivedEventArgs e)
            {
                outputData += e.Data;
            };

            p.ErrorDataReceived += delegate (object sender, DataReceivedEventArgs e)
            {
                errorData = errorData + e.Data + "\r\n";
            };
            p.Start();
            p.BeginOutputReadLine(); // 异步读取标准输出
            p.BeginErrorReadLine(); // 异步读取错误输出
            // WaitForExit with no timeout also waits for the asynchronous readers, so errorData is
            // complete before the regex runs.
            p.WaitForExit(); // 等待进程结束

            // Examples: "Duration: 00:12:03.50" has minutes 12, so the result is false;
            // "00:10:59.99" has minutes 10, which is not over 10, so it is true. The seconds are
            // parsed but never decide the result.
            Regex durationRegex = new Regex(@"Duration: (\d{2}):(\d{2}):(\d{2}\.\d{2})", RegexOptions.Compiled);
            var match = durationRegex.Match(errorData);

            if (match.Success)
            {
                double hours = double.Parse(match.Groups[1].Value);
                double minutes = double.Parse(match.Groups[2].Value);
                double seconds = double.Parse(match.Groups[3].Value);
                if (hours > 0)
                {
                    strPath = false;
                }
                else if (minutes > 10)
                {
                    strPath = false;
                }


            }


            return strPath;
        }



        private void FUJianYaSuo_DoWork原来(FileViewModel fileViewModel)
        {
            string Error = "";
            string returnStr = "";
            string returnStr1 = "";
            string compressionResult = "";


            try
            {
                string strPath = Application.StartupPath + "\\压缩文件夹\\";
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
                FileInfo file = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce helper = new MediaReduce.MediaReduce();

                string returnStr2 = "";
                string returnStr3 = "";

                string path1 = Application.StartupPath + "\\ffmpeg.exe";

                if (file != null)
                {
                    switch (file.Extension.ToUpper())
                    {
                        case ".JPG":
                            {
                                //图片压缩10k
                                returnStr2 = helper.ConvertToJpeg(file.FullName, strPath + file.Name, 10);
                                if (returnStr2.Contains("ERROR"))
                                {
                                    returnStr3 = "ERROR";
                                }
                                else
                                {
                                    file = new FileInfo(strPath + file.Name);
                                }
                                break;
                            }
                        case ".MP3":
                            {
                                returnStr2 = helper.ConvertToMp3(path1, file.FullName, "mp3", strPath + file.Name, "16k");
                                if (returnStr2.Contains("ERROR"))
                                {
                                    returnStr3 = "ERROR";
                                }
                                else
                                {
                                    file = new FileInfo(strPath + file.Name);
                                }
                                break;
                            }
                        case ".MP4":
                            {

                                returnStr2 = helper.ConvertToMp4(path1, file.FullName, "mp4", strPath + file.Name, "15", "720k", 480, true);
                                if (returnStr2.Contains("ERROR"))
                                {
                                    if (returnStr2.Contains("ERROR:视频不是mp4格式"))
                                    {
                                        returnStr3 = file.Name + "不是mp4格式，无法进行压缩!";
                                    }
                                    else
                                    {
                                        returnStr3 = "ERROR";
                                    }
                                }
                                else
                                {
                                    file = new FileInfo(strPath + file.Name);
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }

                if (returnStr3.Length > 0)
                {
                    if (returnStr3 == "ERROR")
                    {
                        Error = Error + file.Name + "压缩失败";
                    }
                }
                else
                {
                    double fileLength1 = file.Length / 1024.0 / 1024.0;
                    fileLength1 = Math.Round(fileLength1, 2, MidpointRounding.AwayFromZero);
                    if (fileLength1 > fileViewModel.FileLength)
                    {
                        compressionResult = compressionResult + file.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }
                returnStr = Error + "#" + compressionResult;

                fileViewModel.FileName = file.FullName;
                fileViewModel.FileLength = file.Length;
            }
            catch (Exception)
            {
            }


            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                        this.FormReturnEvent(returnStr);
                    }
                }
            }
        }
        /// <summary>
        /// Compresses one attachment into the compression folder and reports the outcome.
        /// fileViewModel.FileLength arrives as a limit in MB and leaves as the result's size in
        /// bytes; FileName arrives as the source path and leaves as the result path.
        /// </summary>
        private void FUJianYaSuo_DoWork(FileViewModel fileViewModel)
        {
            string Error = "";
            string returnStr = "";
            string returnStr1 = "";
            string compressionResult = "";


            try
            {
                // Compressed copies keep the original file name inside 压缩文件夹 under the application
                // directory. The folder is created here on demand and removed after a submit or
                // before a save.
                string strPath = Application.StartupPath + "\\压缩文件夹\\";
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
                FileInfo file = new FileInfo(fileViewModel.FileName);
                MediaReduce.MediaReduce helper = new MediaReduce.MediaReduce();

                string returnStr2 = "";
                string returnStr3 = "";

                string path1 = Application.StartupPath + "\\ffmpeg.exe";

                // The MB limit becomes bytes: a limit of 2 gives 2,097,152.
                double size = fileViewModel.FileLength * 1024 * 1024;

                if (file != null)
                {

                    switch (file.Extension.ToUpper())
                    {
                        case ".JPG":
                            {

                                long quaLity = StringExtensions.ToInt32(quality_image);
                                int multiple = StringExtensions.ToInt32(multiple_image);



                                // A jpg between half the limit and the limit is re-encoded once
                                // with multiple 1. One over the limit starts at multiple_image and
                                // is re-encoded again while still too large. At or below half the
                                // limit, or exactly at it, the file keeps its original path.
                                // Example with 1 MB: 700 KB gets one pass; 3 MB loops.
                                if (file.Length > size / 2.0 && file.Length < size)
                                {
                                    returnStr2 = helper.ConvertToJpegBySize(file.FullName, strPath + file.Name, quaLity, 1);
                                    if (returnStr2.Contains("ERROR"))
                                    {
                                        returnStr3 = "ERROR";
                                    }
                                    else
                                    {
                                        file = new FileInfo(strPath + file.Name);
                                    }
                                }
                                else if (file.Length > size)
                                {
                                    returnStr2 = helper.ConvertToJpegBySize(file.FullName, strPath + file.Name, quaLity, multiple);
                                    if (returnStr2.Contains("ERROR"))
                                    {
                                        returnStr3 = "ERROR";
                                    }
                                    else
                                    {
                                        FileInfo file2 = new FileInfo(strPath + file.Name);
                                        int multiple2 = multiple + 1;
                                        // Each retry deletes the previous output and encodes again
                                        // from the original with the multiple raised by one. The
                                        // loop ends only when the output fits or the helper
                                        // returns an error.
                                        while (file2.Length > size)
                                        {
                                            System.IO.File.Delete(strPath + file.Name);
                                            returnStr2 = helper.ConvertToJpegBySize(file.FullName, strPath + file.Name, quaLity, multiple2);
                                            if (returnStr2.Contains("ERROR"))
                                            {
                                                returnStr3 = "ERROR";
                                                break;
                                            }
                                            else
                                            {
                                                file2 = new FileInfo(strPath + file.Name);
                                                multiple2 += 1;
                                            }
                                        }

                                        file = new FileInfo(strPath + file.Name);

                                    }
                                }
                                break;
                            }
                        case ".MP3":
                            {
                                // Audio is converted every time, with the Global time_audio and
                                // ar_audio settings, whatever its size.
                                returnStr2 = helper.ConvertToMp3ByTime(path1, file.FullName, "mp3", strPath + file.Name, time_audio, ar_audio);
                                if (returnStr2.Contains("ERROR"))
                                {
                                    returnStr3 = "ERROR";
                                }
                                else
                                {
                                    file = new FileInfo(strPath + file.Name);
                                }
                                break;
                            }
                        case ".MP4":
                            {
                                // Video is converted every time with the Global video settings.
                                // width_video and preset_video are converted first; the other
                                // settings go through as text.
                                int width = StringExtensions.ToInt32(width_video);
                                bool preset = StringExtensions.ToBoolean(preset_video.ToString());
                                returnStr2 = helper.ConvertToMp4ByTime(path1, file.FullName, "mp4", strPath + file.Name, time_video, zhenlv_video, malv_video, width, preset);
                                if (returnStr2.Contains("ERROR"))
                                {
                                    if (returnStr2.Contains("ERROR:视频不是mp4格式，无法进行压缩!"))
                                    {
                                        returnStr3 = file.Name + "不是mp4格式，无法进行压缩!";
                                    }
                                    else
                                    {
                                        returnStr3 = "ERROR";
                                    }
                                }
                                else
                                {
                                    file = new FileInfo(strPath + file.Name);
                                }

                                break;
                            }
                        // Other extensions are not converted. They keep their path, and only the
                        // size check below applies to them.
                        default:
                            {
                                break;
                            }
                    }
                }

                // returnStr is "<errors>#<size notes>". A lone "#" means success; "a.jpg压缩失败#" and
                // "#a.jpg压缩后仍超过限定大小2M" are both failures. The size check runs only when the helper
                // reported no error.
                if (returnStr3.Length > 0)
                {
                    if (returnStr3 == "ERROR")
                    {
                        Error = Error + file.Name + "压缩失败";
                    }
                }
                else
                {
                    // The result's size is rounded to two places in MB before the comparison.
                    // Against a 2 MB limit, 2.004 MB rounds to 2.0 and passes, while 2.006 MB
                    // rounds to 2.01 and is reported.
                    double fileLength1 = file.Length / 1024.0 / 1024.0;
                    fileLength1 = Math.Round(fileLength1, 2, MidpointRounding.AwayFromZero);
                    if (fileLength1 > fileViewModel.FileLength)
                    {
                        compressionResult = compressionResult + file.Name + "压缩后仍超过限定大小" + fileViewModel.FileLength + "M";
                    }
                }
                returnStr = Error + "#" + compressionResult;

                // The model is updated in place, and the caller reads both values back after
                // Start. FileLength now holds bytes, no longer the MB limit.
                fileViewModel.FileName = file.FullName;
                fileViewModel.FileLength = file.Length;
            }
            catch (Exception)
            {
                // On an exception, a failure is reported only if the file at FileName is still
                // over the limit. Otherwise returnStr stays empty.
                if (File.Exists(fileViewModel.FileName) && new FileInfo(fileViewModel.FileName).Length / 1048576.0 > fileViewModel.FileLength)
                {
                    returnStr = Path.GetFileName(fileViewModel.FileName) + "压缩失败#";
                }
            }


            // The loop has no break, so the result is raised once for each open Main form, and
            // only for file states [2] and [3].
            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                    {
                        this.FormReturnEvent = null;
                        this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                        this.FormReturnEvent(returnStr);
                    }
                }
            }
        }
        /// <summary>
        /// Compression failures, each followed by '、'. The submit and save paths reset it before
        /// their file loops and test it after each Start.
        /// </summary>
        string ZongyasuoReturnStr = "";

        /// <summary>
        /// Upload error text without its "ERROR:" marker. A non-empty value stops the submit or
        /// save that started the upload.
        /// </summary>
        string errorStr = "";

        private void FUJianYaSuo_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // An exception is shown in a plain MessageBox and adds nothing to ZongyasuoReturnStr,
            // so it does not stop the caller.
            if (e.BackGroundException != null)
            {
                MessageBox.Show("异常:" + e.BackGroundException.Message);
                return;
            }
            else
            {
                if (e.ResultInfo != null && e.ResultInfo.Length > 0)
                {
                    // Results of one character are not counted. FUJianYaSuo_DoWork's success
                    // result is the single character "#".
                    if (e.ResultInfo.Length > 1)
                    {

                        ZongyasuoReturnStr = ZongyasuoReturnStr + e.ResultInfo + "、";
                    }
                }
            }
        }

        private void DeleteProjectRecord(DeleteRecordValue deleteRecordValue)
        {
        }

        /// <summary>
        /// 上传失败时调用。表结构：RecRecordValue
        /// </summary>
        /// <param name="deleteRecordValue"></param>
        private void DeleteProjectRecord_NormalTable(DeleteRecordValue deleteRecordValue)
        {
            // The deletion request is one student's project, term and login. The reply is not
            // read.
            string strdele = JiaJieMi.EncodeStr(JsonSerializer.DataContractJsonSerialize(deleteRecordValue));
            string backmessage = ServicesAPI.Connect<string>(proxy => proxy.ShanChu_RecordValue_NormalTable(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, strdele));
        }

        /// <summary>
        /// 获取文件存放地址
        /// </summary>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        string GetFileUrl(string strUrl)
        {
            // Keeps the text before the last ':' and appends ":8888/": "host:80/files" gives
            // "host:8888/". Text without ':' makes LastIndexOf return -1, and Substring then
            // throws.
            int lastIndex = strUrl.LastIndexOf(":");
            string fileUrl = strUrl.Substring(0, lastIndex);

            return fileUrl + ":8888/";
        }


        /// <summary>
        /// Holds a transfer form only while a transfer method runs. Each method creates it, raises
        /// its event, shows and closes it and sets it back to null, and does nothing while one
        /// already exists.
        /// </summary>
        private FileUpAndDown frmFileUpAndDown = null;

        public delegate void FUJianUploadDelegate(AlneDor.FileViewModel fileViewModel);
        /// <summary>
        /// 描述 显示的事件
        /// </summary>
        public event FUJianUploadDelegate FUJianUploadDelegateEvent;

        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianUp_DoWork(FileViewModel fileViewModel)
        {
            // The upload work is done by the transfer form's FuJianUploadEvent, raised before the
            // form is shown. Show and Close follow once that handler returns, and the completion
            // handler reads the outcome from FileViewModel.ErrorInfo.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.FUJianUploadDelegateEvent = null;
                this.FUJianUploadDelegateEvent += frmFileUpAndDown.FuJianUploadEvent;
                this.FUJianUploadDelegateEvent(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }


        /// <summary>
        /// 【文件上传】 上传附件完成后，记录上传失败的学生与错误信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FUJianUp_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // The outcome is read from FileViewModel.ErrorInfo, not ResultInfo. "ERROR:XinXi"
            // followed by JSON adds per-student upload failures to FinalreturnList, and blank text
            // after it means everything was saved. Any other "ERROR:" text goes to errorStr, and
            // no error clears errorStr.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {

                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:XinXi"))
                    {
                        //结果如果有长度，显示保存失败的原因
                        string BackOk = e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length);
                        if (BackOk.Trim().IsNullOrEmpty())
                        {
                            //结果为空表示全部保存成功
                        }
                        else
                        {
                            List<ReturnStuInfoViewModel> returnList = JsonSerializer.DataContractJsonDeserialize<List<ReturnStuInfoViewModel>>(e.FileViewModel.ErrorInfo.Substring("ERROR:XinXi".Length));
                            this.FinalreturnList.AddRange(returnList);
                        }
                    }
                    else
                    {
                        errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);


                    }
                }
                else
                {
                    errorStr = "";
                }

            }
            else
            {
                // After an exception, errorStr is only set when ErrorInfo carries an error.
                // Otherwise it keeps the empty value it was reset to before the upload.
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }

        private void dgv_fujian_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// 描述 显示的事件
        /// </summary>
        public event BlockUploadDelegate BlockUploadDelegateEvent;

        /// <summary>
        /// 描述 上传回调方法
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void BlockUploadDelegate(FileViewModel fileViewModel);

        /// <summary>
        /// 文件上传进度显示
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Upload_DoWork(FileViewModel fileViewModel)
        {
            // Unlike the other transfer methods, this one shows the transfer form before raising
            // UploadEvent.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.BlockUploadDelegateEvent = null;
                this.BlockUploadDelegateEvent += frmFileUpAndDown.UploadEvent;
                frmFileUpAndDown.Show();
                this.BlockUploadDelegateEvent(fileViewModel);
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        private void Upload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            // A finished transfer, state [2], starts UploadSave_DoWork to record the file. State
            // [3] shows the upload's error text, if any.
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                {
                    if (e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    }
                }
                else if (e.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在保存附件。。。。";
                    processOperator.BackgroundWork = UploadSave_DoWork;
                    processOperator.BackgroundWorkerCompleted += UploadSave_WorkerCompleted;
                    processOperator.Start(e.FileViewModel);
                }
            }
            else
            {
                ShowTiShi("附件上传失败", "3");
                return;
            }
        }
        private void UploadSave_DoWork(FileViewModel fileViewModel)
        {
            // The uploaded file's name, server path and extension are copied into the shared
            // AttributevalueAdd field, which is then serialised for XinJian_ProjectFile.
            AttributevalueAdd.strFileName = fileViewModel.FileName;
            AttributevalueAdd.strFileServerPath = fileViewModel.FileServerPath;
            AttributevalueAdd.strFileExtension = fileViewModel.FileExtension;

            try
            {
                string strattribute = JsonSerializer.DataContractJsonSerialize(AttributevalueAdd);
                string e_strattribute = JiaJieMi.EncodeStr(strattribute);
                string backmessage = ServicesAPI.Connect<string>(proxy =>
                proxy.XinJian_ProjectFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backmessage.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }

                foreach (Form item in Application.OpenForms)
                {
                    if (item is Main)
                    {
                        if (fileViewModel.FileState == Global.ARRAY_FILESTATE[2] || fileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            this.FormReturnEvent = null;
                            this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                            this.FormReturnEvent(backmessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("附件保存失败", "3");
                    return;
                }
            }
        }
        private void UploadSave_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {

                    if (e.ResultInfo.Contains("ERROR:XinXi"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:XinXi".Length), "3");
                    }
                }
                else
                {
                    // Counts each recorded file whose reply carried no "ERROR:" marker.
                    annexCount++;
                }

            }
            else
            {
                ShowTiShi("附件保存失败", "3");
                return;
            }
        }
        #endregion
        public string getFuJianPath(string FileName, string strProjectID, string struserlogin, string strTerm, string ImagePath = "")
        {
            // Sets nProjectID, userlogin and currentTerm as a side effect. Later saves on this
            // form use that project and user.
            nProjectID = strProjectID;
            userlogin = struserlogin;
            currentTerm = strTerm;
            string fileuser = FileName;
            // The local target is "<startup folder>\<userlogin>\<FileName>". The user folder is
            // created if missing.
            var clientPath = Application.StartupPath + @"\" + userlogin;
            fileuser = Application.StartupPath + @"\" + userlogin + @"\" + fileuser;
            if (!Directory.Exists(clientPath))
            {
                Directory.CreateDirectory(clientPath);
            }
            try
            {
                // With an ImagePath, that server path is downloaded directly. Otherwise
                // Create_ProjectAnnexWeed is asked first and its reply is used as the server path.
                if (!ImagePath.IsNullOrEmpty())
                {
                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件";
                    processOperator.BackgroundWork = FUJianDownload_DoWork;
                    processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    FileInfo fileInfo = new FileInfo(FileName);

                    fileViewModel.FileName = ImagePath;
                    fileViewModel.FileLocalPath = fileuser;

                    processOperator.Start(fileViewModel);

                    // The local path is returned as soon as Start returns. Errors from the
                    // download itself go to errorStr_FUJianDownload.
                    return fileuser;
                }
                else
                {
                    FenrotiaSystemModel.Model.projectannex projectannex = new FenrotiaSystemModel.Model.projectannex();
                    projectannex.ProjectID = nProjectID;
                    projectannex.UserLogin = userlogin;
                    projectannex.FileName = FileName;
                    projectannex.Term = currentTerm;


                    string strattribute = JsonSerializer.DataContractJsonSerialize(projectannex);
                    string e_strattribute = JiaJieMi.EncodeStr(strattribute);
                    string backmessage = ServicesAPI.Connect<string>(proxy => proxy.Create_ProjectAnnexWeed(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                    // An empty reply or one containing "ERROR" removes any existing local file. A
                    // network error returns the reply without its marker; every other failure
                    // returns "ERROR:附件下载失败".
                    if (backmessage.Length > 0 && !backmessage.Contains("ERROR"))
                    {
                        try
                        {
                            ProcessOperator processOperator = new ProcessOperator();
                            processOperator.MessageInfo = "正在下载附件";
                            processOperator.BackgroundWork = FUJianDownload_DoWork;
                            processOperator.BackgroundWorkerCompleted += FUJianDownload_WorkerCompleted;
                            FileViewModel fileViewModel = new FileViewModel();
                            FileInfo fileInfo = new FileInfo(FileName);
                            fileViewModel.FileName = backmessage;
                            fileViewModel.FileLocalPath = fileuser;
                            processOperator.Start(fileViewModel);
                            return fileuser;
                        }
                        catch (Exception)
                        {
                            if (File.Exists(fileuser))
                            {
                                File.Delete(fileuser);
                            }
                            return "ERROR:附件下载失败";
                        }

                    }
                    else
                    {
                        if (File.Exists(fileuser))
                        {
                            File.Delete(fileuser);
                        }
                        if (backmessage.Contains("网络异常"))
                        {
                            return backmessage.Substring("ERROR:".Length);
                        }
                    }
                    return "ERROR:附件下载失败";
                }



            }
            catch (Exception)
            {

                if (File.Exists(fileuser))
                {
                    File.Delete(fileuser);
                }
                return "ERROR:附件下载失败";
            }
        }

        public delegate void FUJianDownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 描述 显示的事件
        /// </summary>
        public event FUJianDownloadDelegate FUJianDownloadDelegateEvent;
        /// <summary>
        /// Last download error without its marker; it is cleared after a download that reported
        /// none.
        /// </summary>
        string errorStr_FUJianDownload = "";
        /// <summary>
        /// 下载项目附件
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void FUJianDownload_DoWork(FileViewModel fileViewModel)
        {
            // Same pattern as the upload: a new transfer form's FuJianDownloadEvent2 does the
            // work, then the form is shown and closed.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                this.FUJianDownloadDelegateEvent = null;
                this.FUJianDownloadDelegateEvent += frmFileUpAndDown.FuJianDownloadEvent2;
                this.FUJianDownloadDelegateEvent(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        private void FUJianDownload_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
                else
                {
                    errorStr_FUJianDownload = "";
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    errorStr_FUJianDownload = e.FileViewModel.ErrorInfo.Substring("ERROR:".Length);
                }
            }
        }



        private void DaoChu_DoWork(FileViewModel fileViewModel)
        {


            // Requests the annex for the current project, user and term, plus the model's file
            // name, from Create_ProjectAnnex. The reply is forwarded to Main.
            FenrotiaSystemModel.Model.projectannex projectannex = new FenrotiaSystemModel.Model.projectannex();
            projectannex.ProjectID = nProjectID;
            projectannex.UserLogin = userlogin;
            projectannex.FileName = fileViewModel.FileName;
            projectannex.Term = currentTerm;



            string strattribute = JsonSerializer.DataContractJsonSerialize(projectannex);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);
            string backmessage = ServicesAPI.Connect<string>(proxy => proxy.Create_ProjectAnnex(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    this.FormReturnEvent = null;
                    this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                    this.FormReturnEvent(backmessage);
                    break;
                }
            }
        }

        private void DaoChu_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    return;
                }
                else
                {
                    string destFileName = Application.StartupPath + @"\" + userlogin;
                    //判断目标目录是否存在如果不存在则新建之
                    if (!Directory.Exists(destFileName))
                        Directory.CreateDirectory(destFileName);

                    // The reply is split on '-': part 0 is the server path and parts 1 and 2
                    // together form the file name, so "p-a-.jpg" gives path "p" and name "a.jpg".
                    // A reply with fewer than three parts throws, and an extra '-' shifts the
                    // parts.
                    string[] Back = e.ResultInfo.Split('-');

                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在下载附件。。。。";
                    processOperator.BackgroundWork = Download_DoWork;
                    processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileLocalPath = destFileName + @"\";
                    fileViewModel.FileServerPath = Back[0];
                    fileViewModel.FileName = Back[1] + Back[2];
                    processOperator.Start(fileViewModel);
                }
            }
            else
            {
                ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                return;
            }
        }
        /// <summary>
        /// 描述 显示的事件
        /// </summary>
        public event DownloadDelegate DownloadDelegateEvent;

        /// <summary>
        /// 描述 下载回调方法
        /// </summary>
        /// <param name="fileViewModel"></param>
        public delegate void DownloadDelegate(FileViewModel fileViewModel);
        /// <summary>
        /// 下载文件进度显示
        /// </summary>
        /// <param name="fileViewModel"></param>
        private void Download_DoWork(FileViewModel fileViewModel)
        {
            // The transfer form's DownloadEvent does the download for the server path and name in
            // the model, then the form is shown and closed.
            if (frmFileUpAndDown == null)
            {
                frmFileUpAndDown = new FileUpAndDown();
                DownloadDelegateEvent = null;
                this.DownloadDelegateEvent += frmFileUpAndDown.DownloadEvent;
                this.DownloadDelegateEvent(fileViewModel);

                frmFileUpAndDown.Show();
                frmFileUpAndDown.Close();
                frmFileUpAndDown = null;
            }
        }
        private void Download_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            if (e.BackGroundException == null)
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
                else
                {
                    // The success message appears only while path is non-empty.
                    if (path != "")
                        ShowTiShi("文件下载成功", "1");
                }
            }
            else
            {
                if (e.FileViewModel.ErrorInfo != null && e.FileViewModel.ErrorInfo.Contains("ERROR:"))
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                }
            }
        }
        #endregion

        #region//学生项目选择

        private void dgv_project_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a row reloads the panel for that project. A 未开放 row disables submit and
            // save, clears and hides the panel and its frame lines, and stops there.
            try
            {
                //判断是否是未开放的项目
                if (dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value != null)
                {
                    string state = dgv_project.Rows[e.RowIndex].Cells["FinishState"].Value.ToString();

                    if (state == "未开放")
                    {
                        currentProjectIFOpen = "未开放";
                        ShowTiShi("当前项目未开放，不可录入", "2");

                        pic_TiJiao.Enabled = false;
                        btn_BaoCun.Enabled = false;

                        labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();

                        pnlKong.Controls.Clear();
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;

                        return;
                    }
                    else
                    {
                        currentProjectIFOpen = "";
                    }
                }
                else
                {
                    currentProjectIFOpen = "";
                }

                string backmessage = string.Empty;

                // Column 1 is the hidden ProjectID. A row without an id skips the attribute and
                // status queries but still runs the annex query below.
                if (dgv_project.Rows[e.RowIndex].Cells[1].Value != null)
                {
                    labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();

                    nProjectID = dgv_project.Rows[e.RowIndex].Cells[1].Value.ToString();
                    string e_nProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                    //查询项目信息
                    backmessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordAttributes_All(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_nProjectID));


                    //查询当前项目状态
                    string Info = this.UserLogin + "#" + lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text + "#" + nProjectID.ToString();
                    // The status query is one encoded string, "<UserLogin>#<term>#<projectID>".
                    // The reply carries two '#' fields: field 0 sets IFTiJiao, which blocks
                    // saving, and field 1 sets IFTeaPingJia, which makes rows read-only. A reply
                    // without '#' throws into the catch.
                    string e_Info = JiaJieMi.EncodeStr(Info);
                    string JudgeBack = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_Project_Status(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Info));
                    if (!JudgeBack.Contains("ERROR"))
                    {
                        // Both flags are set before RefreshPanel, so the rows it builds are
                        // read-only when the project has been evaluated.
                        IFTiJiao = (JudgeBack.Split('#')[0] == "是" ? true : false);
                        IFTeaPingJia = (JudgeBack.Split('#')[1] == "是" ? true : false);
                    }
                    else
                    {
                        // A failed status query disables submit and save and hides the panel,
                        // showing the network message or a generic one.
                        if (JudgeBack.Contains("网络异常"))
                        {
                            ShowTiShi(JudgeBack.Substring("ERROR:".Length), "2");
                        }
                        else
                        {
                            ShowTiShi("查询当前项目录入状态失败", "2");
                        }
                        pic_TiJiao.Enabled = false;
                        btn_BaoCun.Enabled = false;

                        labProjectName.Text = dgv_project.Rows[e.RowIndex].Cells[0].Value.ToString();

                        pnlKong.Controls.Clear();
                        pnlKong.Visible = false;
                        labZhanShi.Visible = false;
                        labZhanShi1.Visible = false;

                        return;
                    }

                    RefreshPanel(backmessage);
                    combo_xueqi_SelectedIndexChanged(null, null);
                }


                string backmessage1 = string.Empty;
                //查询附件列表

                FenrotiaSystemModel.Model.projectannex projectannex = new FenrotiaSystemModel.Model.projectannex();
                projectannex.ProjectID = nProjectID;
                projectannex.UserLogin = userlogin;
                string strattribute = JsonSerializer.DataContractJsonSerialize(projectannex);
                string e_strattribute = JiaJieMi.EncodeStr(strattribute);
                // The annex list is queried with the project and user only, without a term.
                backmessage1 = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_ProjectAnnexNew(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

                if (backmessage1.Contains("ERROR:"))
                {
                    ShowTiShi(backmessage1.Substring(6), "3");
                    return;
                }
                else
                {
                    RefreshAnnex(backmessage1);
                }

                // With per-project file settings, the filter is rebuilt from the allowed types: 视频
                // and 图片 give "多媒体文件|*.mp4;*.jpg;" and the last character is cut, leaving
                // "多媒体文件|*.mp4;*.jpg". With no type, the '|' itself is cut. FileLength is the
                // setting divided by 1024: 3072 gives 3.
                if (infoList.Count() > 0)
                {
                    var info = infoList.Where(s => s.ProjectID == nProjectID).FirstOrDefault();
                    if (info != null)
                    {
                        FileCount = info.FileCount;
                        string strType = info.FileType;
                        FileStyle = "多媒体文件|";

                        if (strType.Contains("视频"))
                        {
                            FileStyle += "*.mp4;";
                        }
                        if (strType.Contains("音频"))
                        {
                            FileStyle += "*.mp3;";
                        }
                        if (strType.Contains("图片"))
                        {
                            FileStyle += "*.jpg;";
                        }
                        if (strType.Contains("文档"))
                        {
                            FileStyle += "*.docx;*.doc;";
                        }

                        FileStyle = FileStyle.Remove(FileStyle.Length - 1, 1);


                        FileLength = info.FileLength / 1024.0;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("学生项目信息获取失败，请重试", "3");
                    return;
                }

            }

        }
        /// <summary>
        /// 搜索学期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combo_xueqi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Term here is only the half-year label, for example 上学期, not the full term text. The
            // reply is not read.
            ChaXun_RecordValueAttribute recordValueAttribute = new ChaXun_RecordValueAttribute();
            recordValueAttribute.ProjectID = nProjectID;
            recordValueAttribute.Term = lab_StuTerm.Text;
            recordValueAttribute.userlogin = userlogin;

            string backmessage = string.Empty;
            string strattribute = JsonSerializer.DataContractJsonSerialize(recordValueAttribute);
            string e_strattribute = JiaJieMi.EncodeStr(strattribute);

            backmessage = ServicesAPI.Connect<string>(proxy => proxy.ChaXun_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strattribute));

        }

        private void RefreshValue(string backmessage, bool IFNull = false)
        {
        }


        #endregion
        private void dgv_Input_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void pic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender's Name picks the hover image, so one handler serves both buttons.
            // MouseMove reloads the image on every move.
            PictureBox pb = sender as PictureBox;
            switch (pb.Name)
            {
                case "pic_TiJiao":
                    pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-悬停点击", "png");
                    break;
                case "btn_BaoCun":
                    btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存悬停点击", "png");
                    break;

            }
        }

        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            switch (pb.Name)
            {
                case "pic_TiJiao":
                    pic_TiJiao.BackgroundImage = ImageHelper.GetImage("提交-原", "png");
                    break;
                case "btn_BaoCun":
                    btn_BaoCun.BackgroundImage = ImageHelper.GetImage("保存原", "png");
                    break;

            }
        }

        private void ShowTiShi(string content, string tishi = "2")
        {
            // Shows a message titled 项目信息录入 with tishi after '|'. Callers pass "1" after success,
            // "2" for hints and "3" for errors. It calls GetLocationEvent and GetSizeEvent
            // directly, so both must be subscribed.
            MessageHelper.BoxShow("项目信息录入|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }


        /// <summary>
        /// 将当前学期学生的记录导出至压缩包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_download_term_Click(object sender, EventArgs e)
        {

            //1、判断是否选择目录
            path = MessageHelper.DownloadBoxShow("下载学生记录", GetLocationEvent(), GetSizeEvent(), this);

            // DownloadBoxShow returns the chosen folder, or "Cancel" when the user backs out.
            if (path == "Cancel")
            {
                return;
            }

            DownloadType = "当前学期";
            ProcessOperator processOperator = new ProcessOperator();
            processOperator.MessageInfo = "正在获取学生记录。。。。";
            processOperator.BackgroundWork = DaoChuRecord_DoWork;
            processOperator.BackgroundWorkerCompleted += DaoChuRecord_WorkerCompleted;
            FileViewModel fileViewModel = new FileViewModel();
            fileViewModel.FileLocalPath = path;
            processOperator.Start(fileViewModel);

            // path is cleared after Start returns. DaoChuRecord_WorkerCompleted and
            // Download_WorkerCompleted read path, so they depend on having run before this line.
            path = "";
        }

        /// <summary>
        /// 将当前项目学生的记录导出至压缩包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_download_project_Click(object sender, EventArgs e)
        {
            //1、判断是否选择目录
            path = MessageHelper.DownloadBoxShow("下载学生记录", GetLocationEvent(), GetSizeEvent(), this);

            if (path == "Cancel")
            {
                return;
            }

            DownloadType = "当前项目";
            ProcessOperator processOperator = new ProcessOperator();
            processOperator.MessageInfo = "正在获取学生记录。。。。";
            processOperator.BackgroundWork = DaoChuRecord_DoWork;
            processOperator.BackgroundWorkerCompleted += DaoChuRecord_WorkerCompleted;
            FileViewModel fileViewModel = new FileViewModel();
            fileViewModel.FileLocalPath = path;
            processOperator.Start(fileViewModel);


            path = "";
        }

        private void DaoChuRecord_DoWork(FileViewModel fileViewModel)
        {
            // DownloadType picks term-wide or project-wide export, and Term carries only the
            // half-year label. Download_Record receives just the plain JSON attributes.
            downloadAttribute downloadAttribute = new AlneDor.Attributes.downloadAttribute();
            downloadAttribute.ProjectID = nProjectID;
            downloadAttribute.Userlogin = userlogin;
            downloadAttribute.Type = DownloadType;
            downloadAttribute.Term = lab_StuTerm.Text;

            string strattributes = JsonSerializer.DataContractJsonSerialize(downloadAttribute);


            string backmessage = string.Empty;
            string e_strattribute = JiaJieMi.EncodeStr(strattributes);

            backmessage = ServicesAPI.Connect<string>(proxy => proxy.Download_Record(strattributes));

            foreach (Form item in Application.OpenForms)
            {
                if (item is Main)
                {
                    this.FormReturnEvent = null;
                    this.FormReturnEvent += ((Main)item).ReturnResultEvent;
                    this.FormReturnEvent(backmessage);
                    break;
                }
            }
        }


        private void DaoChuRecord_WorkerCompleted(object sender, BackgroundWorkerEventArgs e)
        {
            try
            {
                if (e.BackGroundException == null)
                {
                    if (e.ResultInfo != null && e.ResultInfo.Contains("ERROR:"))
                    {
                        ShowTiShi(e.ResultInfo.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        string destFileName = Application.StartupPath + @"\" + userlogin;

                        //判断目标目录是否存在如果不存在则新建之
                        if (!Directory.Exists(destFileName))
                            Directory.CreateDirectory(destFileName);

                        ProcessOperator processOperator = new ProcessOperator();
                        processOperator.MessageInfo = "正在下载学生记录。。。。";
                        processOperator.BackgroundWork = Download_DoWork;
                        processOperator.BackgroundWorkerCompleted += Download_WorkerCompleted;
                        FileViewModel fileViewModel = new FileViewModel();
                        // The reply is the server path of the export, and IFDirectory "是" marks a
                        // folder download. The text after the last '\' becomes the local name: a
                        // reply ending in "\rec" saves as "rec" in the chosen folder.
                        fileViewModel.IFDirectory = "是";
                        fileViewModel.FileLocalPath = path + @"\";
                        fileViewModel.FileServerPath = e.ResultInfo;
                        fileViewModel.FileName = e.ResultInfo.Substring(e.ResultInfo.LastIndexOf(@"\") + 1);
                        processOperator.Start(fileViewModel);
                    }
                }
                else
                {
                    ShowTiShi(e.FileViewModel.ErrorInfo.Substring("ERROR:".Length), "3");
                    return;
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else if (ex.Message.Contains("通信"))
                {
                    ShowTiShi("下载失败,请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("下载失败,请稍后重试", "3");
                    return;
                }
            }
        }
        #region 修改


        private void dgv_Input_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // Only the combo in row 0, column 1 is hooked while it is being edited. combox_Leave
            // removes the handler again.
            if (dataGridView.CurrentCell.ColumnIndex == 1 && dataGridView.CurrentCell.RowIndex == 0)
            {
                (e.Control as ComboBox).SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
        }

        #region 选中学期事件
        public void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi("未知错误,请切换页面重试", "3");
                    return;
                }
            }
        }


        public void combox_Leave(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            combo.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
        }

        #endregion


        #region//录入保存完成忽然不显示滚动条

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds a fixed flag to the extended window style each time the form's window
                // handle is created. Everything else comes from base.CreateParams unchanged.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }

        #endregion

        #endregion

        #region//退出按钮

        /// <summary>
        /// 判断是否进行了编辑
        /// </summary>
        /// <returns></returns>
        public bool checkedit()
        {

            // Either a file added through the attachment row, a static flag shared by every
            // instance, or an edited row counts as unsaved.
            if (addFile.if_firstaddfile == true || this.if_edited == true)
            {
                return true;
            }
            return false;
        }

        private DialogResult ShowTiShinew(string content, string tishi = "2",bool Ifcancel = false)
        {
            // Returns the dialog's result. Ifcancel adds a cancel choice, which pic_Return_Click
            // relies on.
            return MessageHelper.BoxShow("示例市促进中小学生全面发展\"十个一\"项目管理系统|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, Ifcancel);
        }


        private void pic_Return_Click(object sender, EventArgs e)
        {
            // Leaving with unsaved changes asks first. Cancel stays on the form; OK clears the
            // flags and reports no edits through OnInput; any other result closes without clearing
            // them.
            if (checkedit())
            {
                DialogResult dr = ShowTiShinew("当前项目未保存，确定要离开吗?", "2",true);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                else if (dr == DialogResult.OK)
                {

                    addFile.if_firstaddfile = false;
                    this.if_edited = false;
                    OnInput(this, new 个人记录.MyEventArgs(false));
                }
            }
            // ClosseEvent is raised before Close and needs a subscriber.
            this.ClosseEvent();
            this.Close();
        }


        private void pic_Return_MouseEnter(object sender, EventArgs e)
        {
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回-悬停点击", "png");

        }

        private void pic_Return_MouseLeave(object sender, EventArgs e)
        {
            pic_Return.BackgroundImage = ImageHelper.GetImage("返回-原", "png");
        }
        #endregion

        private void AddRecordTea_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so the warning for a closed first project appears once the
            // form is visible.
            if (currentProjectIFOpen == "未开放")
            {
                ShowTiShi("当前项目未开放，不可录入", "2");
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void AddRecordTea_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存只保存到临时表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BaoCun_Click(object sender, EventArgs e)
        {
            try
            {
                // The save button is hidden in the designer. Saving is refused once the project
                // status says it was submitted (IFTiJiao).
                if (IFTiJiao)
                {
                    ShowTiShi("您已提交完成，不能再次进行修改", "2");
                    return;
                }
                try
                {
                    // The compression folder is cleared before saving, retried once, so old
                    // compressed copies cannot be picked up.
                    string FielPath = Application.StartupPath + @"\压缩文件夹\";

                    if (Directory.Exists(FielPath))
                    {
                        Directory.Delete(FielPath, true);
                    }
                }
                catch (Exception)
                {

                    try
                    {
                        string FielPath = Application.StartupPath + @"\压缩文件夹\";

                        if (Directory.Exists(FielPath))
                        {
                            Directory.Delete(FielPath, true);
                        }
                    }
                    catch (Exception)
                    {


                    }
                }




                // The save stores one record for userlogin, not one per student. The row walk
                // below repeats the submit checks.
                recordValue.TeacherName = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
                string studentname1 = "";
                recordValue.studentname = studentname1;
                recordValue.Userlogin = userlogin;
                recordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                recordValue.valueList = new List<FenrotiaSystemModel.Model.recordattributevalue>();
                //Validate验证是否存在文本框未输入

                foreach (var item in pnlKong.Controls)
                {
                    FenrotiaSystemModel.Model.recordattributevalue model = new FenrotiaSystemModel.Model.recordattributevalue();

                    if (((Control)item).Name == "title")
                    {

                    }
                    else if (((Control)item).Tag.ToString() == "附件")
                    {
                        FileList = addFile.getFilePath();
                        FileNameList = addFile.FileNameList;
                    }
                    else if (((Control)item).Tag.ToString() == "200" || ((Control)item).Tag.ToString() == "500" || ((Control)item).Tag.ToString() == "100")
                    {
                        if (((Control)item).Controls[0].Controls["lab_IFNull"].Text != null && ((Control)item).Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string strTishi = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (((Control)item).Controls[0].Controls["txt"].Text == strTishi || ((Control)item).Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + ((Control)item).Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }

                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;

                        string strTishi1 = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (((Control)item).Controls[0].Controls["txt"].Text == strTishi1)
                        {
                            model.AttributeValue = "";
                        }
                        else
                        {
                            model.AttributeValue = ((Control)item).Controls[0].Controls["txt"].Text;
                        }

                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    //0文本类型 不处理长度，只能用在多段文本与单段文本
                    else if (((Control)item).Tag.ToString() == "0")
                    {
                        if (((Control)item).Controls[0].Controls["lab_IFNull"].Text != null && ((Control)item).Controls[0].Controls["lab_IFNull"].Text.Contains("否"))
                        {
                            string strTishi = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                            if (((Control)item).Controls[0].Controls["txt"].Text == strTishi || ((Control)item).Controls[0].Controls["txt"].Text == "")
                            {
                                ShowTiShi("请填写'" + ((Control)item).Controls[0].Controls["lab"].Text + "'", "2");
                                return;
                            }
                        }

                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;

                        string strTishi1 = ((Control)item).Controls[0].Controls["lab_TiShi"].Text.Replace("\r\n", "\n");
                        if (((Control)item).Controls[0].Controls["txt"].Text == strTishi1)
                        {
                            model.AttributeValue = "";
                        }
                        else
                        {
                            model.AttributeValue = ((Control)item).Controls[0].Controls["txt"].Text;
                            var attr = recordAttributessesList.Where(s => s.ProjectID == nProjectID && s.AttributeID == ((Control)item).Name).FirstOrDefault();
                            int MaxSiize = 0;

                            if (attr.AttributeValueType.Contains("nvarchar"))
                            {
                                string strSiZe = attr.AttributeValueType.Substring("nvarchar".Length + 1);
                                strSiZe = strSiZe.Substring(0, strSiZe.Length - 1);
                                MaxSiize = Convert.ToInt32(strSiZe);
                            }
                            else if (attr.AttributeValueType.Contains("varchar"))
                            {
                                string strSiZe = attr.AttributeValueType.Substring("varchar".Length + 1);
                                strSiZe = strSiZe.Substring(0, strSiZe.Length - 1);
                                MaxSiize = Convert.ToInt32(strSiZe);
                            }


                            if (model.AttributeValue.Length > MaxSiize)
                            {
                                ShowTiShi("'" + ((Control)item).Controls[0].Controls["lab"].Text + string.Format("'内容超过设置的{0}个字符（1个汉字占2个字符）", MaxSiize), "2");
                                return;
                            }

                        }

                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    //枚举类型
                    else if (((Control)item).Tag.ToString() == "meiju")
                    {
                        model.RecordID = nRecordID;
                        model.AttributeID = ((Control)item).Name;
                        model.AttributeValue = ((Control)item).Controls[0].Controls["cmb"].Text;
                        model.ProjectID = nProjectID;
                        model.TermID = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;
                    }
                    if (((Control)item).Name != "title" && ((Control)item).Tag.ToString() != "附件")
                        recordValue.valueList.Add(model);
                }

                recordValue.ProjectID = nProjectID;
                recordValue.PhaseName = "";
                // The same JSON is first checked by ChexkXinJian_RecordValue and only then stored
                // by XinJian_RecordValue, which receives the plain login and JSON without sign or
                // encoding.
                string strList = JsonSerializer.DataContractJsonSerialize(recordValue);
                string e_strList = JiaJieMi.EncodeStr(strList);

                //信息录入时的数据校验
                string returnStr = string.Empty;
                returnStr = ServicesAPI.Connect<string>(proxy => proxy.ChexkXinJian_RecordValue(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_strList));
                if (returnStr.Contains("ERROR:"))
                {
                    ShowTiShi(returnStr.Substring("ERROR:".Length), "3");
                    return;
                }
                string backmessage = string.Empty;
                backmessage = ServicesAPI.Connect<string>(proxy => proxy.XinJian_RecordValue(strUserLogin, strList));

                if (backmessage.Contains("ERROR:"))
                {
                    if (backmessage.Contains("ERROR:MinGan*"))
                    {
                        string TiShi = labProjectName.Text + "中，" + backmessage.Substring("ERROR:MinGan*".Length) + "，请修改敏感词后再提交";
                        ShowTiShi(TiShi, "3");
                        return;
                    }

                    ShowTiShi(backmessage.Substring("ERROR:".Length), "3");
                    return;
                }
                // Any reply other than "0" becomes the record id used by the following saves.
                if (backmessage != "0")
                {
                    nRecordID = backmessage;
                }

                DeleteRecordValue deleteRecordValue = new DeleteRecordValue();
                deleteRecordValue.ProjectID = nProjectID;
                deleteRecordValue.RecordID = nRecordID;
                deleteRecordValue.Userlogin = studentname1;
                deleteRecordValue.Term = lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text;

                List<AddAttrUrl> list = new List<AddAttrUrl>();
                List<AddAttrUrl> listFile = new List<AddAttrUrl>();

                ZongyasuoReturnStr = "";
                errorStr = "";
                foreach (var item in FileList)
                {

                    AddAttrUrl addAttrUrl = new AddAttrUrl();
                    addAttrUrl.AddAttr = item;


                    // A missing file stops the save after the record was stored. Nothing is
                    // deleted on this path.
                    if (!File.Exists(item.path))
                    {
                        ShowTiShi("选择的附件不存在，请重新选择附件", "3");
                        return;
                    }


                    string strUrl1 = "";
                    item.studentname = studentname1;
                    strUrl1 = strUrl + item.UserLogin + "/" + item.Term + "/" + item.ProjectID + "/" + item.strFileName;


                    addAttrUrl.AddUrl = strUrl1;
                    FileInfo file = new FileInfo(item.path);


                    // Before its size is checked, a video is measured with ffmpeg, and a duration
                    // over ten minutes stops the save.
                    if (file.Extension.ToUpper().Contains("MP4"))
                    {
                        //检查视频时长，超过10分钟不能上传
                        string path2 = Application.StartupPath + @"\ffmpeg.exe";

                        bool returnStr2 = VideoTime(path2, file.FullName);
                        if (!returnStr2)
                        {
                            ShowTiShi("视频时长超过10分钟,请处理后重新上传", "3");
                            return;
                        }
                    }


                    // 判断文件大小
                    double size = 0;
                    string filetest = "";
                    if (file != null)
                    {
                        if (file.Extension.ToUpper().Contains("JPG"))
                        {
                            size = FileTypeSize.tupianLength;
                            if (size == 0)
                            {
                                size = 1;
                            }
                            filetest = "图片";
                        }
                        else if (file.Extension.ToUpper().Contains("MP4"))
                        {

                            size = FileTypeSize.shipinLength;
                            if (size == 0)
                            {
                                // The video default here is 30 MB; the submit path uses 10.
                                size = 30;
                            }
                            filetest = "视频";
                        }
                        else if (file.Extension.ToUpper().Contains("MP3"))
                        {

                            size = FileTypeSize.yinpinLength;
                            if (size == 0)
                            {
                                size = 3;
                            }
                            filetest = "音频";
                        }
                        else if (file.Extension.ToUpper().Contains("DOC") || file.Extension.ToUpper().Contains("DOCX"))
                        {

                            size = FileTypeSize.wendangLength;
                            if (size == 0)
                            {
                                size = 3;
                            }
                            filetest = "文档";
                        }

                        double maxSize = 0;
                        // For video the trigger is a quarter of the setting, while
                        // FUJianYaSuo_DoWork still gets the full setting as its target. A setting
                        // of 40 compresses videos over 10 MB, and the message shows the quarter
                        // rounded to two places.
                        if (file.Extension.ToUpper().Contains("MP4"))
                        {
                            //数据库设置的视频大小改为了120M，但是前端控压成30M，因此急需做出调整。
                            maxSize = size / 4.0;
                        }
                        else
                        {
                            maxSize = size;
                        }

                        double fileLength = file.Length / 1024.0 / 1024.0;
                        fileLength = Math.Round(fileLength, 2, MidpointRounding.AwayFromZero);

                        // When saving, only files over their trigger size are compressed, and
                        // documents never are. Everything else is added as it is.
                        if (filetest != "文档" && fileLength > maxSize)
                        {
                            ProcessOperator processOperator1 = new ProcessOperator();

                            double size2 = 0;

                            if (file.Extension.ToUpper().Contains("MP4"))
                            {
                                size2 = size / 4.0;
                                size2 = Math.Round(size2, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                size2 = size;
                            }


                            processOperator1.MessageInfo = "文件" + file.Name + " 超过" + filetest + "限定大小" + size2 + "M，正在压缩";

                            processOperator1.BackgroundWork = FUJianYaSuo_DoWork;
                            processOperator1.BackgroundWorkerCompleted += FUJianYaSuo_WorkerCompleted;
                            FileViewModel fileViewModel1 = new FileViewModel();
                            fileViewModel1.FileName = file.FullName;
                            fileViewModel1.FileLength = Math.Max(1L, (long)size);
                            fileViewModel1.FileState = Global.ARRAY_FILESTATE[2];
                            processOperator1.Start(GetSizeEvent(), (Main)(this.Parent.Parent.Parent.Parent), fileViewModel1);

                            // Once any compression has failed, later files are no longer added to
                            // the upload list.
                            if (ZongyasuoReturnStr.Length == 0)
                            {
                                //只压缩，不上传的话，需要取回压缩文件的路径
                                addAttrUrl.AddAttr.path = fileViewModel1.FileName;
                                addAttrUrl.AddAttr.FileLength = (int)fileViewModel1.FileLength;



                                list.Add(addAttrUrl);
                            }
                        }
                        else
                        {
                            list.Add(addAttrUrl);
                        }
                    }


                }

                // A compression failure stops the save with the collected names, without removing
                // the stored record.
                if (ZongyasuoReturnStr.Length > 0)
                {
                    ShowTiShi(ZongyasuoReturnStr.TrimEnd('、') + ",请处理后重新上传", "3");
                    return;
                }
                //异步上传文件
                if (list.Count > 0)
                {
                    string strattribute = JsonSerializer.DataContractJsonSerialize(list);

                    ProcessOperator processOperator = new ProcessOperator();
                    processOperator.MessageInfo = "正在上传附件";
                    processOperator.BackgroundWork = FUJianUp_DoWork;
                    processOperator.BackgroundWorkerCompleted += FUJianUp_WorkerCompleted;
                    FileViewModel fileViewModel = new FileViewModel();
                    fileViewModel.FileName = strattribute;
                    fileViewModel.FileLocalPath = e_strSign + "#" + e_strUserLogin + "#" + e_strPassword + "#" + e_strClientVer + "#" + e_strMac + "#" + fileSezeStr;
                    processOperator.Start(GetSizeEvent(), (Main)(this.Parent.Parent.Parent.Parent), fileViewModel);
                }

                if (errorStr.Length > 0)
                {
                    ShowTiShi(errorStr + "附件上传失败", "3");
                    return;
                }

                var FileList2 = FileNameList;


                string fileNameList = JsonSerializer.DataContractJsonSerialize(FileList2);
                // The current attachment names go to ShanChu_ChongFuFile for this user, project
                // and term.
                string e_deleteList = JiaJieMi.EncodeStr(fileNameList);
                string e_Userlogin = JiaJieMi.EncodeStr(userlogin);
                string e_ProjectID = JiaJieMi.EncodeStr(nProjectID.ToString());
                string e_Term = JiaJieMi.EncodeStr(lab_StartYear.Text + "-" + lab_EndYear.Text + "学年 " + lab_StuTerm.Text);

                string backmessage1 = ServicesAPI.Connect<string>(proxy => proxy.ShanChu_ChongFuFile(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_deleteList, e_Userlogin, e_ProjectID, e_Term));

                // An error reply stops the save before the edit flags are cleared: a network error
                // shows its text, anything else shows 保存失败.
                if (backmessage1.Contains("ERROR:"))
                {
                    if (backmessage1.Contains("网络异常"))
                    {
                        ShowTiShi(backmessage1.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("保存失败", "3");
                    }

                    return;
                }
                else
                {
                    // Only a clean reply clears the static attachment flag and if_edited and
                    // reports no edits through OnInput.
                    addFile.if_firstaddfile = false;
                    this.if_edited = false;
                    OnInput(this, new 个人记录.MyEventArgs(false));
                    ShowTiShi("保存成功", "1");
                }

            }
            catch (Exception)
            {
                // Any exception during the save shows nothing and only removes the compression
                // folder, retried once.
                try
                {
                    string FielPath = Application.StartupPath + @"\压缩文件夹\";

                    if (Directory.Exists(FielPath))
                    {
                        Directory.Delete(FielPath, true);
                    }
                }
                catch (Exception)
                {

                    try
                    {
                        string FielPath = Application.StartupPath + @"\压缩文件夹\";

                        if (Directory.Exists(FielPath))
                        {
                            Directory.Delete(FielPath, true);
                        }
                    }
                    catch (Exception)
                    {


                    }
                }
            }
        }

        #region//在信息录入修改后判断当前编辑字段的长度是否超过设置的长度
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox txb = sender as ComboBox;
            // Index 0 does not count as an edit, so going back to the first entry leaves the flag
            // as it was. Any other choice marks the form edited and tells the host through
            // OnInput.
            if (txb.SelectedIndex != 0)
            {
                this.if_edited = true;
                OnInput(this, new 个人记录.MyEventArgs(this.if_edited));

            }
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Gray text is the prompt. Only non-empty, non-gray text, or a box whose Tag is set
            // and is not "0", marks the form as edited. LabelTxt raises this from a TextBox and
            // the multi-line rows from a RichTextBox, so both are read through TextBoxBase.
            TextBoxBase textBox = sender as TextBoxBase;
            //在Tag中设置最大字符，只要不是默认值都要进行监听

            if ((textBox.Tag != null && textBox.Tag.ToString() != "0") || (textBox.Text != "" && textBox.ForeColor != Color.Gray))
            {
                // OnInput is raised on every qualifying text change, not only the first.
                this.if_edited = true;
                OnInput(this, new 个人记录.MyEventArgs(this.if_edited));
            }
        }
        #endregion
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows

        /// <summary>
        /// Designer layout: the project grid sits on the left, the header panel holds the term
        /// labels and the return button, and the hint strip holds the submit button. panel2 hosts
        /// pnlKong, whose 870-pixel maximum width bounds every row. pic_TiJiao runs btn_ok_Click,
        /// and Load, Shown and FormClosed are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRecordSame));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_BaoCun = new System.Windows.Forms.PictureBox();
            this.pic_Return = new System.Windows.Forms.PictureBox();
            this.lab_StuTerm = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_EndYear = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_StartYear = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labZhanShi1 = new System.Windows.Forms.Label();
            this.labZhanShi = new System.Windows.Forms.Label();
            this.labProjectName = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlKong = new System.Windows.Forms.Panel();
            this.pic_TiJiao = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lab_mylog = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.timer_HeartBeat = new System.Windows.Forms.Timer(this.components);
            this.dgv_project = new Fenrotia.standardDGV();
            this.projectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picture = new System.Windows.Forms.DataGridViewImageColumn();
            this.FinishState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否提交 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否教师评价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Return)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btn_BaoCun);
            this.panel1.Controls.Add(this.pic_Return);
            this.panel1.Controls.Add(this.lab_StuTerm);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lab_EndYear);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lab_StartYear);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Location = new System.Drawing.Point(5, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 87);
            this.panel1.TabIndex = 18;
            // 
            // btn_BaoCun
            // 
            this.btn_BaoCun.Location = new System.Drawing.Point(731, 30);
            this.btn_BaoCun.Name = "btn_BaoCun";
            this.btn_BaoCun.Size = new System.Drawing.Size(70, 36);
            this.btn_BaoCun.TabIndex = 26;
            this.btn_BaoCun.TabStop = false;
            this.btn_BaoCun.Visible = false;
            this.btn_BaoCun.Click += new System.EventHandler(this.btn_BaoCun_Click);
            this.btn_BaoCun.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.btn_BaoCun.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // pic_Return
            // 
            this.pic_Return.Location = new System.Drawing.Point(18, 45);
            this.pic_Return.Name = "pic_Return";
            this.pic_Return.Size = new System.Drawing.Size(86, 40);
            this.pic_Return.TabIndex = 20;
            this.pic_Return.TabStop = false;
            this.pic_Return.Click += new System.EventHandler(this.pic_Return_Click);
            this.pic_Return.MouseEnter += new System.EventHandler(this.pic_Return_MouseEnter);
            this.pic_Return.MouseLeave += new System.EventHandler(this.pic_Return_MouseLeave);
            // 
            // lab_StuTerm
            // 
            this.lab_StuTerm.AutoSize = true;
            this.lab_StuTerm.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StuTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StuTerm.Location = new System.Drawing.Point(255, 27);
            this.lab_StuTerm.Name = "lab_StuTerm";
            this.lab_StuTerm.Size = new System.Drawing.Size(55, 15);
            this.lab_StuTerm.TabIndex = 31;
            this.lab_StuTerm.Text = "上学期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 11F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(211, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 15);
            this.label9.TabIndex = 30;
            this.label9.Text = "学年";
            // 
            // lab_EndYear
            // 
            this.lab_EndYear.AutoSize = true;
            this.lab_EndYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_EndYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_EndYear.Location = new System.Drawing.Point(173, 27);
            this.lab_EndYear.Name = "lab_EndYear";
            this.lab_EndYear.Size = new System.Drawing.Size(39, 15);
            this.lab_EndYear.TabIndex = 29;
            this.lab_EndYear.Text = "2019";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 11F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(156, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "-";
            // 
            // lab_StartYear
            // 
            this.lab_StartYear.AutoSize = true;
            this.lab_StartYear.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_StartYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_StartYear.Location = new System.Drawing.Point(117, 27);
            this.lab_StartYear.Name = "lab_StartYear";
            this.lab_StartYear.Size = new System.Drawing.Size(39, 15);
            this.lab_StartYear.TabIndex = 27;
            this.lab_StartYear.Text = "2018";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 11F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(29, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "当前录入：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(28, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "项目信息录入";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(18, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(4, 14);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labZhanShi1);
            this.panel2.Controls.Add(this.labZhanShi);
            this.panel2.Controls.Add(this.labProjectName);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.pnlKong);
            this.panel2.Location = new System.Drawing.Point(195, 151);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 573);
            this.panel2.TabIndex = 19;
            // 
            // labZhanShi1
            // 
            this.labZhanShi1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labZhanShi1.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi1.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi1.Location = new System.Drawing.Point(13, 526);
            this.labZhanShi1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi1.Name = "labZhanShi1";
            this.labZhanShi1.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi1.TabIndex = 24;
            this.labZhanShi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi1.Visible = false;
            // 
            // labZhanShi
            // 
            this.labZhanShi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labZhanShi.BackColor = System.Drawing.Color.LightGray;
            this.labZhanShi.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZhanShi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.labZhanShi.Location = new System.Drawing.Point(17, 27);
            this.labZhanShi.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labZhanShi.Name = "labZhanShi";
            this.labZhanShi.Size = new System.Drawing.Size(870, 19);
            this.labZhanShi.TabIndex = 23;
            this.labZhanShi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labZhanShi.Visible = false;
            // 
            // labProjectName
            // 
            this.labProjectName.AutoSize = true;
            this.labProjectName.Font = new System.Drawing.Font("黑体", 12F);
            this.labProjectName.Location = new System.Drawing.Point(11, 14);
            this.labProjectName.Name = "labProjectName";
            this.labProjectName.Size = new System.Drawing.Size(0, 16);
            this.labProjectName.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(14, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 4);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pnlKong
            // 
            this.pnlKong.AutoSize = true;
            this.pnlKong.BackColor = System.Drawing.Color.LightGray;
            this.pnlKong.Location = new System.Drawing.Point(14, 40);
            this.pnlKong.MaximumSize = new System.Drawing.Size(870, 0);
            this.pnlKong.Name = "pnlKong";
            this.pnlKong.Size = new System.Drawing.Size(870, 0);
            this.pnlKong.TabIndex = 20;
            // 
            // pic_TiJiao
            // 
            this.pic_TiJiao.Location = new System.Drawing.Point(12, 5);
            this.pic_TiJiao.Name = "pic_TiJiao";
            this.pic_TiJiao.Size = new System.Drawing.Size(70, 36);
            this.pic_TiJiao.TabIndex = 19;
            this.pic_TiJiao.TabStop = false;
            this.pic_TiJiao.Click += new System.EventHandler(this.btn_ok_Click);
            this.pic_TiJiao.MouseLeave += new System.EventHandler(this.pic_MouseLeave);
            this.pic_TiJiao.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lab_mylog);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.pic_TiJiao);
            this.panel3.Location = new System.Drawing.Point(195, 102);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 44);
            this.panel3.TabIndex = 21;
            // 
            // lab_mylog
            // 
            this.lab_mylog.AutoSize = true;
            this.lab_mylog.Font = new System.Drawing.Font("黑体", 11F);
            this.lab_mylog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.lab_mylog.Location = new System.Drawing.Point(127, 15);
            this.lab_mylog.Name = "lab_mylog";
            this.lab_mylog.Size = new System.Drawing.Size(647, 15);
            this.lab_mylog.TabIndex = 27;
            this.lab_mylog.Text = "（请在“我的日记”右侧空白区域输入日记内容或者单击“添加附件”按钮上传日记图片）\r\n";
            this.lab_mylog.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 11F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(107)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(165, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(711, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "（切换项目类型前，请先点击保存按钮进行保存或点击提交按钮进行提交。提交后将不能再次修改）\r\n";
            this.label5.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("黑体", 12F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "十个一项目类型";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(18, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 4);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Location = new System.Drawing.Point(5, 102);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(185, 52);
            this.panel5.TabIndex = 16;
            // 
            // timer_HeartBeat
            // 
            this.timer_HeartBeat.Interval = 25000;
            this.timer_HeartBeat.Tick += new System.EventHandler(this.timer_HeartBeat_Tick);
            // 
            // dgv_project
            // 
            this.dgv_project.AllowUserToAddRows = false;
            this.dgv_project.AllowUserToDeleteRows = false;
            this.dgv_project.AllowUserToResizeColumns = false;
            this.dgv_project.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_project.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_project.BackgroundColor = System.Drawing.Color.White;
            this.dgv_project.BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242))))));
            this.dgv_project.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_project.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_project.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_project.ColumnHeadersHeight = 40;
            this.dgv_project.ColumnHeadersVisible = false;
            this.dgv_project.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.projectname,
            this.ProjectID,
            this.picture,
            this.FinishState,
            this.是否提交,
            this.是否教师评价});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_project.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgv_project.DoubleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_project.GridColor = System.Drawing.Color.White;
            this.dgv_project.Location = new System.Drawing.Point(5, 154);
            this.dgv_project.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgv_project.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv_project.MergeColumnNames")));
            this.dgv_project.MultiSelect = false;
            this.dgv_project.Name = "dgv_project";
            this.dgv_project.ReadOnly = true;
            this.dgv_project.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_project.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgv_project.RowHeadersVisible = false;
            this.dgv_project.RowHeadersWidth = 40;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("黑体", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(232)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.dgv_project.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgv_project.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_project.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("黑体", 12F);
            this.dgv_project.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(227)))), ((int)(((byte)(247)))));
            this.dgv_project.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgv_project.RowTemplate.Height = 40;
            this.dgv_project.RowTemplate.ReadOnly = true;
            this.dgv_project.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_project.SingleRowColor = new System.Nullable<System.Drawing.Color>(System.Drawing.Color.White);
            this.dgv_project.Size = new System.Drawing.Size(185, 570);
            this.dgv_project.TabIndex = 16;
            this.dgv_project.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_project_CellClick);
            // 
            // projectname
            // 
            this.projectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.projectname.DataPropertyName = "ProjectName";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.projectname.DefaultCellStyle = dataGridViewCellStyle15;
            this.projectname.FillWeight = 10F;
            this.projectname.HeaderText = "※项目类型";
            this.projectname.Name = "projectname";
            this.projectname.ReadOnly = true;
            this.projectname.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.projectname.Width = 185;
            // 
            // ProjectID
            // 
            this.ProjectID.DataPropertyName = "ProjectID";
            this.ProjectID.FillWeight = 2F;
            this.ProjectID.HeaderText = "项目编号";
            this.ProjectID.Name = "ProjectID";
            this.ProjectID.ReadOnly = true;
            this.ProjectID.Visible = false;
            // 
            // picture
            // 
            this.picture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.picture.DataPropertyName = "picture";
            this.picture.FillWeight = 10F;
            this.picture.HeaderText = "";
            this.picture.Name = "picture";
            this.picture.ReadOnly = true;
            this.picture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picture.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.picture.Visible = false;
            this.picture.Width = 44;
            // 
            // FinishState
            // 
            this.FinishState.DataPropertyName = "FinishState";
            this.FinishState.FillWeight = 2F;
            this.FinishState.HeaderText = "完成状态";
            this.FinishState.Name = "FinishState";
            this.FinishState.ReadOnly = true;
            this.FinishState.Visible = false;
            // 
            // 是否提交
            // 
            this.是否提交.DataPropertyName = "IFTiJiao";
            this.是否提交.FillWeight = 2F;
            this.是否提交.HeaderText = "是否提交";
            this.是否提交.Name = "是否提交";
            this.是否提交.ReadOnly = true;
            this.是否提交.Visible = false;
            // 
            // 是否教师评价
            // 
            this.是否教师评价.DataPropertyName = "IFTeaPingJia";
            this.是否教师评价.FillWeight = 2F;
            this.是否教师评价.HeaderText = "是否教师评价";
            this.是否教师评价.Name = "是否教师评价";
            this.是否教师评价.ReadOnly = true;
            this.是否教师评价.Visible = false;
            // 
            // AddRecordSame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1100, 741);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgv_project);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddRecordSame";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目信息录入（学生）";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddRecordTea_FormClosed);
            this.Load += new System.EventHandler(this.AddRecord_Load);
            this.Shown += new System.EventHandler(this.AddRecordTea_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BaoCun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Return)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TiJiao)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_project)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn projectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectID;
        private System.Windows.Forms.DataGridViewImageColumn picture;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinishState;
        private OpenFileDialog openFile;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// dgv_project has six designer columns: name, ProjectID, picture, FinishState and the two
        /// flag columns. Only the name column is visible, and the code reads the others by index or
        /// name.
        /// </summary>
        private standardDGV dgv_project;
        private PictureBox pictureBox2;
        private Label labProjectName;
        private PictureBox pic_TiJiao;
        private Panel panel3;
        private PictureBox pictureBox4;
        private Label label4;
        private Label label3;
        private PictureBox pictureBox1;
        private Panel panel5;
        private PictureBox pic_Return;
        private Label lab_StuTerm;
        private Label label9;
        private Label lab_EndYear;
        private Label label7;
        private Label lab_StartYear;
        private Label label2;
        private Label label5;
        private Panel pnlKong;
        private Timer timer_HeartBeat;
        private Label labZhanShi1;
        private DataGridViewTextBoxColumn 是否提交;
        private DataGridViewTextBoxColumn 是否教师评价;
        private Label labZhanShi;
        private PictureBox btn_BaoCun;
        private Label lab_mylog;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with true when a row changes and with false after a save, a submit or a confirmed
        /// exit. It is invoked without a null check, so the host must subscribe.
        /// </summary>
        public event EventHandler<Fenrotia.个人记录.MyEventArgs> OnInput;

    }
}
