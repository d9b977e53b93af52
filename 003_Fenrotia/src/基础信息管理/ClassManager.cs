/*
 * Code-behind of a borderless class-management form that lists an organization's classes in a
 * paged grid and lets the user filter by grade and class, and add, batch-add, edit and delete
 * classes. Credentials and the organization ID come from Global.Items and are encoded once on
 * Load. Every service call goes through ServicesAPI with a JSON body encoded by JiaJieMi. Replies
 * are JSON text or a string containing ERROR:, and one of the Refresh_dgv methods parses them,
 * updates the embedded PageDevice pager and rebinds dgv_Record. Class names are zero-padded for
 * the server and trimmed for display, so the two conversions must stay paired.
 */
using Inbar.Core.Json;
using AlviLio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using AlneDor;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace Fenrotia.基础信息管理
{
    /// <summary>
    /// 班级管理
    /// </summary>
    public partial class ClassManager : Form
    {
        #region 公共变量

        #region 传入值

        /// <summary>
        /// Each value is read once, when the form is constructed, and a missing Global.Items key
        /// yields an empty string, so changes made to Global.Items after construction are not seen
        /// by this form.
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();        //用户名
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();           //密码
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();                          //mac地址
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();         //客户端版本
        /// <summary>
        /// Used as the filter for GetGradeAndClass and stored in ChaXunAttributes.OrganID for every
        /// query, while rows being deleted carry the OrganID taken from their own grid cell
        /// instead.
        /// </summary>
        private string strOrganID = !Global.Items.ContainsKey("OrganID") ? "" : Global.Items["OrganID"].ToString();  
        //机构编号
        private List<classes> ComboList = new List<classes>();  
       //查询条件

        private ClassesAttributes ChaXunAttributes = new ClassesAttributes();

        #endregion
        /// <summary>
        /// Encoded copies of the credentials and a signature, filled in OrganInfoManager_Load and
        /// passed unchanged as the first five arguments of ChaXun_Classes and ShanChu_Class; they
        /// stay empty until Load has run.
        /// </summary>
        string e_strSign = string.Empty;
        string e_strUserLogin = string.Empty;
        string e_strPassword = string.Empty;
        string e_strClientVer = string.Empty;
        string e_strMac = string.Empty;
        #endregion

        #region 删除班级

       //删除列表

        List<classes> ShanChuList = new List<classes>();

        #endregion

        #region 中间变量



        //加载成功

        bool IFShown = true;

        //功能名称

        string FunctionName = string.Empty;

        //图片文件夹名称

        string path = string.Empty;

        //是否全选

        bool IFAllSelect = false;

        //是否成功

        bool IFSuccess = false;

        //失败原因

        string ErrorMessage = string.Empty;

        //分页

        public PageDevice FrmFenYe = new PageDevice();
       
        #endregion

        #region 事件

        /// <summary>
        /// FormReturnDelegate carries a message string; the other two return the Point and Size
        /// that are handed to every MessageHelper dialog opened by this form.
        /// </summary>
        public delegate void FormReturnDelegate(string backMessage);
        public delegate Point GetLocationDelegate();
        public delegate Size GetSizeDelegate();

        /// <summary>
        /// GetLocationEvent and GetSizeEvent are invoked directly in ShowTiShi and GetclientInfo
        /// with no null check, so the host must subscribe both before the form loads, because Load
        /// can already show messages.
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        public event GetSizeDelegate GetSizeEvent;
        public event FormReturnDelegate FormReturnEvent;

        #endregion

        #region 初始化

        /// <summary>
        /// 页面初始化
        /// </summary>
        public ClassManager()
        {
            // Builds the designer controls only; no service call happens until Load, which leaves
            // room to attach the host events after construction.
            InitializeComponent();
        }

        /// <summary>
        /// Startup order: encode credentials, set button images, fill the combo boxes, embed the
        /// pager, then run the first query. The query runs only while IFShown is still true, which
        /// InitialCombo sets false when its request fails; the Shown handler then reports that
        /// failure.
        /// </summary>
        private void OrganInfoManager_Load(object sender, EventArgs e)
        {
            // The signature is built from the plain values and then encoded, while the four
            // credentials are encoded one by one; all five encoded strings are reused for every
            // later request.
            e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            e_strPassword = JiaJieMi.EncodeStr(strPassword);
            e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            e_strMac = JiaJieMi.EncodeStr(strMac);
            InitImage();


            // This static setting turns off the cross-thread access check for every control in the
            // process, not only for this form.
            CheckForIllegalCrossThreadCalls = false;
            //禁止自动生成列
            dgv_Record.AutoGenerateColumns = false;
            //禁用标题样式
            dgv_Record.EnableHeadersVisualStyles = false;
            //初始化下拉框
            InitialCombo();
            //初始化分页
            InitialFenYe();
            //查询
            if (IFShown)
            {
                // The initial query goes through Refresh_dgv_InitChaXun, so it shows no success
                // message, unlike a query started from the button.
                Init_ChaXun();
            }

        }

        /// <summary>
        /// Switches each button to Stretch, overriding the designer's Center layout, and loads its
        /// normal-state image; pic_MouseMove and pic_MouseLeave later swap between these and the
        /// hover images.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Add.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Delete.BackgroundImageLayout = ImageLayout.Stretch;
            btn_OK_Batch.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            btn_OK_ChaXun.BackgroundImage =  ImageHelper.GetImage("查询-原", "png");
            btn_OK_Add.BackgroundImage = ImageHelper.GetImage("新建班级-原", "png");
            btn_OK_Delete.BackgroundImage =  ImageHelper.GetImage("删除班级-原", "png");
            btn_OK_Batch.BackgroundImage =  ImageHelper.GetImage("批量新建班级-原", "png");
        }

        /// <summary>
        /// 添加年级和班级下拉框
        /// </summary>
        private void InitialCombo()
        {
            // Any exception, such as a failed connection or bad JSON, only clears IFShown and
            // shows nothing here; at startup the Shown handler reports it, but when called again
            // after an edit the failure shows no message.
            try
            {
                string result = string.Empty;

                string e_str_ChaXun = JiaJieMi.EncodeStr(strOrganID);
                result = ServicesAPI.Connect(proxy => proxy.GetGradeAndClass(e_str_ChaXun));

                // The reply is tested for ERROR: anywhere in the text but cut at index 6, which
                // removes exactly that six-character prefix when it starts the string.
                if (result.Contains("ERROR:"))
                {
                    ShowTiShi(result.Substring(6), "3");
                    this.IFShown = false;
                    return;
                }

                // An empty reply leaves ComboList unchanged, so an earlier list survives a blank
                // answer.
                if (result.Trim().Length > 0)
                {
                    ComboList = JsonSerializer.DataContractJsonDeserialize<List<classes>>(result);
                }

                List<classes> Combo_Grade = new List<classes>();    //年级

                List<classes> Combo_Class = new List<classes>();    //班级

                if (ComboList.Count() > 0)
                {
                    foreach (var list in ComboList)
                    {
                        // Normalizes names in place for display by dropping leading zeros: 003班
                        // becomes 3班 and 003-1 becomes 3-1, and for hyphenated names only the
                        // first two parts are kept. Because the objects are changed in place,
                        // ComboList, which later feeds the class box, holds the display form too.
                        int iNum = 0;
                        if (list.ClassName.Contains("-"))
                        {
                            string[] strClass = list.ClassName.Split('-');
                            iNum = strClass[0].ToInt32();
                            list.ClassName = iNum + "-" + strClass[1];
                        }
                        else
                        {
                            iNum = list.ClassName.TrimEnd('班').ToInt32();
                            list.ClassName = iNum + "班";
                        }
                    }
                    // Groups by GradeName and keeps the first class object of each group, so the
                    // grade box holds one entry per grade, shown through its GradeName, in order
                    // of first appearance.
                    var cmp = ComboList.GroupBy(s => s.GradeName, s => s);
                    foreach (var list in cmp)
                    {
                        Combo_Grade.Add(list.First());
                    }
                }


                // The 全部 entry carries OrganID -1 and is placed first in both lists; the query
                // builders send the text 全部 to the server unchanged.
                classes classALL = new classes()
                {
                    OrganID = "-1",
                    GradeName = "全部",
                    ClassName = "全部"
                };

                Combo_Grade.Insert(0, classALL);
                // The class box starts with only the 全部 entry; the classes of a chosen grade are
                // filled in by cbb_Grade_SelectedIndexChanged from ComboList.
                Combo_Class.Insert(0, classALL);

                cbb_Grade.DataSource = Combo_Grade;
                cbb_Class.DataSource = Combo_Class;
                cbb_Grade.SelectedIndex = 0;
                cbb_Class.SelectedIndex = 0;
            }
            catch (Exception)
            {
                IFShown = false;
            }
        }

        /// <summary>
        /// 分页初始化
        /// </summary>
        public void InitialFenYe()
        {
            // TopLevel must be false before a Form can be added to a panel's Controls; the pager
            // is sized to panel_FenYe and anchored so it stretches with the bottom of the grid
            // area.
            this.FrmFenYe.FormBorderStyle = FormBorderStyle.None;
            this.FrmFenYe.TopLevel = false;
            panel_FenYe.Controls.Add(this.FrmFenYe);
            this.FrmFenYe.Width = panel_FenYe.Width;
            this.FrmFenYe.Height = panel_FenYe.Height;
            this.FrmFenYe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // When the user changes page, PageDevice raises myevent with the page number, which
            // reruns the query for that page through Refresh_PageDevice.
            this.FrmFenYe.myevent += new PageDevice.mydelegate(Refresh_PageDevice);
            this.FrmFenYe.Show();
        }

        #region  跳页

        /// <summary>
        /// 刷新班级列表
        /// </summary>
        /// <param name="number">当前页</param>
        private void Refresh_PageDevice(int number)
        {
            try
            {
                // Rebuilds the filter from the current combo texts rather than reusing the last
                // query, so a combo changed without pressing 查询 is applied as soon as the user
                // pages. Class text is padded to four characters: 3班 becomes 003班 and 3-1 becomes
                // 03-1.
                ChaXunAttributes = new ClassesAttributes();
                ChaXunAttributes.GradeName = cbb_Grade.Text;
                ChaXunAttributes.ClassName = cbb_Class.Text == "全部" ? cbb_Class.Text : cbb_Class.Text.PadLeft(4, '0');
                ChaXunAttributes.OrganID = strOrganID;
                // The MaxQueryNum setting, or 100 when the key is absent, travels with the page
                // number inside the serialized attributes; the same fallback is repeated in every
                // request builder.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                int pageIndex = number;

                ChaXunAttributes.maxQueryNum = maxQueryNum;
                ChaXunAttributes.pageIndex = pageIndex;
                string result = string.Empty;

                string ChaXunAttributesString = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                string e_str_ChaXun = JiaJieMi.EncodeStr(ChaXunAttributesString);
                // The attributes are JSON-serialized, encoded with JiaJieMi and sent together with
                // the five encoded credential strings.
                result = ServicesAPI.Connect(proxy => proxy.ChaXun_Classes(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun));

                if (result.Contains("ERROR:"))
                {
                    string content = "跳转页面失败\r\n" + result.Substring("ERROR:".Length);
                    ShowTiShi(content, "3");
                    return;
                }

                // An empty function name makes Refresh_dgv rebind the grid and pager without any
                // success message.
                Refresh_dgv(result, pageIndex, "");

            }
            catch (Exception e)
            {
                // Matches the text of a channel exception saying the output session was closed
                // because the server shut down, and shows a timeout hint instead; the same check
                // appears in each catch block of this form.
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    string content = "跳转页面失败，请切换功能页后重试\r\n";
                    ShowTiShi(content, "3");
                }
            }
        }

        #endregion

        #region 页面初始化查询

        /// <summary>
        /// 页面初始化查询
        /// </summary>
        private void Init_ChaXun()
        {
            // GetclientInfo with 查询 always returns true after rebuilding ChaXunAttributes from the
            // combos for page 1. At this point both combos hold the 全部 entries selected by
            // InitialCombo.
            if (GetclientInfo("查询"))
            {
                try
                {
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int pageIndex = 1;

                    string result = string.Empty;

                    string ChaXunAttributesString = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                    string e_str_ChaXun = JiaJieMi.EncodeStr(ChaXunAttributesString);
                    result = ServicesAPI.Connect(proxy => proxy.ChaXun_Classes(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun));

                    if (result.Contains("ERROR:"))
                    {
                        ShowTiShi(result.Substring(6), "3");
                        return;
                    }
                    // Refresh_dgv_InitChaXun differs from Refresh_dgv in that it neither resets
                    // the select-all header nor shows success or empty-result messages.
                    Refresh_dgv_InitChaXun(result, pageIndex);
                }
                catch (Exception e)
                {
                    if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    {
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    }
                    else
                    {
                        ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                    }
                }
            }
        }

        /// <summary>
        /// 初始化查询刷新Grid
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="pageIndex">当前页</param>
        private void Refresh_dgv_InitChaXun(string message, int pageIndex)
        {
            // A null reply returns without any change; an ERROR: reply is shown with its prefix
            // removed and leaves the grid as it was.
            try
            {
                //检测是否为空
                if (message == null)
                    return;

                //检测是否出现错误
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }

                // Surrounding whitespace and then NUL characters are stripped before both the
                // length test and deserialization, so a reply made only of these counts as empty
                // and clears the grid.
                if (message.Trim().Trim('\0').Length > 0)
                {
                    // Page and total counts are read from the first row only. An empty JSON array
                    // makes FirstOrDefault return null, and a missing PageCount or DateCount makes
                    // .Value throw, so both cases end in the catch block with a failure message.
                    List<ClassesViewModel> ClassesViewModels = JsonSerializer.DataContractJsonDeserialize<List<ClassesViewModel>>(message.Trim().Trim('\0'));
                    //总页数
                    int pageCount = ClassesViewModels.FirstOrDefault().PageCount.Value;
                    //总条数
                    int totalCount = ClassesViewModels.FirstOrDefault().DateCount.Value;
                    this.FrmFenYe.GetTotalPage(pageCount);
                    this.FrmFenYe.GetTotalCount(totalCount);
                    // A pageIndex of -1 selects the last page, so with 7 pages the pager is set to
                    // page 7; any other value is used as given.
                    if (pageIndex == -1)
                        this.FrmFenYe.GetNowPage(pageCount);
                    else
                        this.FrmFenYe.GetNowPage(pageIndex);
                    // Same display trimming as in InitialCombo, so 012班 shows as 12班 and 002-3 as
                    // 2-3.
                    foreach (var item in ClassesViewModels)
                    {
                        int iNum = 0;
                        if (item.ClassName.Contains("-"))
                        {
                            string[] className = item.ClassName.Split('-');
                            iNum = className[0].ToInt32();
                            item.ClassName = iNum + "-" + className[1];
                        }
                        else
                        {
                            iNum = item.ClassName.TrimEnd('班').ToInt32();
                            item.ClassName = iNum + "班";
                        }
                    }

                    // ClearSelection after binding stops the first row from appearing selected.
                    dgv_Record.DataSource = ClassesViewModels;
                    dgv_Record.ClearSelection();
                }
                else
                {
                    dgv_Record.DataSource = new List<ClassesViewModel>();
                }
            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 刷新班级列表
        /// </summary>
        /// <param name="message"></param>
        /// <param name="pageIndex">当前页</param>
        private void Refresh_dgv(string message, int pageIndex,string function = "查询")
        {
            // Handles replies from the query button, paging, delete and batch add; the caller's
            // pageIndex sets the pager, with -1 meaning the last page.
            try
            {
                // Every refresh resets the select-all state, because the rebound rows start with
                // no check tags in their first cell.
                dgv_Record.Columns["Select2"].HeaderText = "全部选择";
                IFAllSelect = false;
                //检测是否为空
                if (message == null)
                    return;

                //检测是否出现错误
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }

                if (message.Trim().Trim('\0').Length > 0)
                {
                    List<ClassesViewModel> ClassesViewModels = JsonSerializer.DataContractJsonDeserialize<List<ClassesViewModel>>(message.Trim().Trim('\0'));
                    //总页数
                    int pageCount = ClassesViewModels.FirstOrDefault().PageCount.Value;
                    //总条数
                    int totalCount = ClassesViewModels.FirstOrDefault().DateCount.Value;
                    this.FrmFenYe.GetTotalPage(pageCount);
                    this.FrmFenYe.GetTotalCount(totalCount);
                    if (pageIndex == -1)
                        this.FrmFenYe.GetNowPage(pageCount);
                    else
                    this.FrmFenYe.GetNowPage(pageIndex);
                    // Trims the server's zero-padded names for display, the reverse of the padding
                    // done in GetclientInfo.
                    foreach (var item in ClassesViewModels)
                    {
                        int iNum = 0;
                        if (item.ClassName.Contains("-"))
                        {
                            string[] className = item.ClassName.Split('-');
                            iNum = className[0].ToInt32();
                            item.ClassName = iNum + "-" + className[1];
                        }
                        else
                        {
                            iNum = item.ClassName.TrimEnd('班').ToInt32();
                            item.ClassName = iNum + "班";
                        }
                    }
                    dgv_Record.DataSource = ClassesViewModels;
                    dgv_Record.ClearSelection();

                    // The function name chooses the success message; an empty or unlisted name
                    // shows none.
                    switch (function)
                    {
                        case "查询":
                            ShowTiShi("查询成功", "1");
                            break;
                        case "修改":
                            ShowTiShi("修改成功", "1");
                            break;
                        case "新增":
                            ShowTiShi("新增成功", "1");
                            break;
                        case "批量新增":
                            ShowTiShi("批量新增成功", "1");
                            break;
                        case "删除":
                            ShowTiShi("删除成功", "1");
                            break;
                    }
                }
                else
                {
                    dgv_Record.DataSource = new List<ClassesViewModel>();
                    // An empty reply is reported only for 查询; for any other function the grid is
                    // cleared and no message is shown.
                    if (function == "查询")
                    {
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }

            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

       

       

        #endregion

        



        #region  通用方法

        /// <summary>
        /// 拼接查询条件
        /// </summary>
        /// <param name="Func"></param>
        /// <returns></returns>
        private bool GetclientInfo(string Func,string GradeName = "",string ClassName = "")
        {
            // Returns true when btn_Click should go on to send a request. 新增, 修改 and 批量新增 finish
            // all their work here and still return true, but btn_Click sends requests only for 查询
            // and 删除; an unlisted Func returns false.
            bool returnB = false;

            switch (Func)
            {
                case "查询":
                    ChaXunAttributes = new ClassesAttributes();
                    ChaXunAttributes.GradeName = cbb_Grade.Text;
                    if (cbb_Class.Text == "全部")
                    {
                        ChaXunAttributes.ClassName = cbb_Class.Text;
                    }
                    else
                    {
                        // Converts the displayed class back to the server's zero-padded form: 3-1
                        // becomes 003-1 and 3班 becomes 003班, reversing the trimming done when
                        // lists are shown.
                        if (cbb_Class.Text.Contains("-"))
                        {
                            string[] strClass = cbb_Class.Text.Split('-');
                            ChaXunAttributes.ClassName = strClass[0].PadLeft(3, '0') + "-" + strClass[1];
                        }
                        else
                        {
                            ChaXunAttributes.ClassName = cbb_Class.Text.PadLeft(4, '0');
                        }
                        
                    }
                    ChaXunAttributes.OrganID = strOrganID;
                    int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int pageIndex = 1;
                    ChaXunAttributes.maxQueryNum = maxQueryNum;
                    ChaXunAttributes.pageIndex = pageIndex;
                    returnB = true;
                    break;
                case "新增":
                    // AddClass returns 取消 when cancelled; any other return is treated as the
                    // refreshed list JSON. Because pageIndex_XZ is a string, this call binds to
                    // the Refresh_dgv(IFNull, message, function) overload, which shows 新增成功 and
                    // reloads the combo boxes.
                    string pageIndex_XZ = MessageHelper.AddClass("新增班级", "新增", strOrganID, GetLocationEvent(), GetSizeEvent(), this);
                    if (pageIndex_XZ != "取消")
                    {
                        Refresh_dgv("", pageIndex_XZ, "新增");
                    }
                    returnB = true;
                    break;
                case "修改":
                    // The edit dialog receives the row's grade and displayed class joined by |,
                    // for example 初中|3班; the class name is not padded back here.
                    string pageIndex_XG = MessageHelper.AddClass("修改班级", GradeName + "|" + ClassName, strOrganID, GetLocationEvent(), GetSizeEvent(), this);
                    if (pageIndex_XG != "取消")
                    {
                        Refresh_dgv("", pageIndex_XG, "修改");
                    }
                    returnB = true;
                    break;
                case "删除":
                    // Cancel returns false, so nothing is sent; any other dialog result goes on to
                    // build the delete request.
                    DialogResult dr = MessageHelper.BoxShow("班级管理|2", "确认删除班级记录?", GetLocationEvent(), GetSizeEvent(), this, true);
                    if (dr == DialogResult.Cancel)
                    {
                        return returnB;
                    }
                    // These attributes are sent alongside the delete list in ShanChu_Class; unlike
                    // 查询, ClassName is taken from the combo text without padding.
                    ChaXunAttributes = new ClassesAttributes();
                    ChaXunAttributes.GradeName = cbb_Grade.Text;
                    ChaXunAttributes.ClassName = cbb_Class.Text;
                    ChaXunAttributes.OrganID = strOrganID;
                    int maxQueryNum_SC = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                    int pageIndex_SC = 1;
                    ChaXunAttributes.maxQueryNum = maxQueryNum_SC;
                    ChaXunAttributes.pageIndex = pageIndex_SC;


                    // The list is rebuilt on each delete from rows whose first-cell Tag is
                    // Checked; the hidden Select column is not read.
                    ShanChuList.Clear();
                    foreach (DataGridViewRow row in dgv_Record.Rows)
                    {
                        if (row.Cells[0].Tag != null)
                        {
                            if (row.Cells[0].Tag.ToString() == "Checked")
                            {
                                string ClassNames = string.Empty;
                                // The grid shows trimmed names, so each is padded back before
                                // sending: 12班 becomes 012班 and 5-2 becomes 005-2.
                                string str_ClassName = row.Cells["ClassName"].Value.ToString();
                                if (str_ClassName.Contains("-"))
                                {
                                    string[] strClass = str_ClassName.Split('-');
                                    string strClass1 = strClass[0].PadLeft(3, '0');
                                    ClassNames = strClass1 + "-" + strClass[1];
                                }
                                else
                                {
                                    ClassNames = str_ClassName.PadLeft(4, '0');
                                }
                                classes classes = new classes()
                                {
                                    OrganID = row.Cells["OrganID"].Value.ToString(),
                                    GradeName = row.Cells["GradeName"].Value.ToString(),
                                    ClassName = ClassNames
                                };
                                ShanChuList.Add(classes);
                            }
                        }
                    }
                    // With no checked rows a hint is shown and false is returned, so btn_Click
                    // sends nothing.
                    if (ShanChuList.Count() == 0)
                    {
                        ShowTiShi("请选择需要删除的记录", "2");
                    }
                    else
                    {
                        returnB = true;
                    }
                    break;
                case "批量新增":
                    string pageIndex_PLXZ = MessageHelper.AddClass("批量新增班级", "新增", strOrganID, GetLocationEvent(), GetSizeEvent(), this);
                    if (pageIndex_PLXZ != "取消")
                    {
                        int pageIndex_PL = 1;
                        // Binds to the int overload with an empty function name, so the dialog's
                        // return text is parsed as list JSON, the pager is set to page 1 and no
                        // success message comes from Refresh_dgv; InitialCombo then reloads both
                        // combo boxes.
                        Refresh_dgv(pageIndex_PLXZ, pageIndex_PL, "");
                        InitialCombo();
                    }
                    returnB = true;
                    break;
            }
            return returnB;
        }
        /// <summary>
        /// 点击按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            // Each PictureBox's designer Tag (查询, 新增, 删除 or 批量新增) selects the action, and a sender
            // that is not a PictureBox falls back to 查询. FunctionName is stored in a field because
            // the catch blocks of the Refresh methods put it into their failure text.
            PictureBox pic = sender as PictureBox;
            FunctionName = pic == null ? "查询" : pic.Tag.ToString();

            if (GetclientInfo(FunctionName))
            {
                // Only 查询 and 删除 need a request here; the other actions already ran inside
                // GetclientInfo.
                if (FunctionName == "查询" || FunctionName == "删除")
                {
                    try
                    {

                        int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                        int pageIndex = 1;

                        string result = string.Empty;

                        // ChaXunAttributes was just rebuilt by GetclientInfo and is serialized for
                        // both branches.
                        string ChaXunAttributesString = JsonSerializer.DataContractJsonSerialize(ChaXunAttributes);
                        string e_str_ChaXun = JiaJieMi.EncodeStr(ChaXunAttributesString);
                        switch (FunctionName)
                        {
                            case "查询":
                                result = ServicesAPI.Connect(proxy => proxy.ChaXun_Classes(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_ChaXun));
                                break;
                            case "删除":
                                string ShanChuAttributesString = JsonSerializer.DataContractJsonSerialize(ShanChuList);
                                string e_str_shanchu = JiaJieMi.EncodeStr(ShanChuAttributesString);
                                // Delete sends both the encoded ShanChuList and the encoded query
                                // attributes, and the reply is bound as the new first page.
                                result = ServicesAPI.Connect(proxy => proxy.ShanChu_Class(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_str_shanchu, e_str_ChaXun));
                                break;
                        }

                        if (result.Contains("ERROR:"))
                        {
                            ShowTiShi(result.Substring(6), "3");
                            return;
                        }

                        // With FunctionName 查询 or 删除 this shows 查询成功 or 删除成功 once the grid is
                        // bound.
                        Refresh_dgv(result, pageIndex, FunctionName);
                    }
                    catch (Exception str)
                    {
                        if (str.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        {
                            ShowTiShi("连接超时，请切换页面后重试", "3");
                        }
                        else
                        {
                            ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 刷新班级列表
        /// </summary>
        /// <param name="IFNull">为空提示不同</param>
        /// <param name="Message"></param>
        /// <param name="pageIndex">当前页</param>
        private void Refresh_dgv(string IFNull, string message, string function = "查询")
        {
            // Receives the list text returned by the add and edit dialogs. The pager always goes
            // back to page 1, and after 修改, 新增, 批量新增 or 删除 the combo boxes are reloaded through
            // InitialCombo; an IFNull of NULL suppresses the 查询 messages.
            try
            {
                dgv_Record.Columns["Select2"].HeaderText = "全部选择";
                IFAllSelect = false;
                //检测是否为空
                if (message == null)
                    return;

                //检测是否出现错误
                if (message.Contains("ERROR:"))
                {
                    ShowTiShi(message.Substring(6), "3");
                    return;
                }

                if (message.Trim().Trim('\0').Length > 0)
                {
                    List<ClassesViewModel> ClassesViewModels = JsonSerializer.DataContractJsonDeserialize<List<ClassesViewModel>>(message.Trim().Trim('\0'));
                    //总页数
                    int pageCount = ClassesViewModels.FirstOrDefault().PageCount.Value;
                    //总条数
                    int totalCount = ClassesViewModels.FirstOrDefault().DateCount.Value;
                    this.FrmFenYe.GetTotalPage(pageCount);
                    this.FrmFenYe.GetTotalCount(totalCount);
                    // This overload takes no page number, so the pager is always reset to page 1.
                    this.FrmFenYe.GetNowPage(1);
                    foreach (var item in ClassesViewModels)
                    {
                        int iNum = 0;
                        if (item.ClassName.Contains("-"))
                        {
                            string[] className = item.ClassName.Split('-');
                            iNum = className[0].ToInt32();
                            item.ClassName = iNum + "-" + className[1];
                        }
                        else
                        {
                            iNum = item.ClassName.TrimEnd('班').ToInt32();
                            item.ClassName = iNum + "班";
                        }
                    }
                    dgv_Record.DataSource = ClassesViewModels;
                    dgv_Record.ClearSelection();

                    switch (function)
                    {
                        case "查询":
                            // For 查询 the message text depends on the row count, and neither
                            // message is shown when IFNull is NULL.
                            if (ClassesViewModels.Count == 0)
                            {
                                if (IFNull != "NULL")
                                {
                                    ShowTiShi("查询成功，没有符合条件的数据", "1");
                                }
                            }
                            else
                            {
                                if (IFNull != "NULL")
                                {
                                    ShowTiShi("查询成功", "1");
                                }
                            }

                            break;
                        case "修改":
                            ShowTiShi("修改成功", "1");
                            InitialCombo();
                            break;
                        case "新增":
                            ShowTiShi("新增成功", "1");
                            InitialCombo();
                            break;
                        case "批量新增":
                            ShowTiShi("批量新增成功", "1");
                            InitialCombo();
                            break;
                        case "删除":
                            ShowTiShi("删除成功", "1");
                            InitialCombo();
                            break;
                    }
                }
                else
                {
                    dgv_Record.DataSource = new List<ClassesViewModel>();
                    if (function == "查询")
                    {
                        ShowTiShi("没有符合条件的查询结果", "2");
                    }
                }

            }
            catch (Exception e)
            {
                if (e.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                }
                else
                {
                    ShowTiShi(FunctionName + "失败,请稍后重试", "3");
                }
            }
        }

        #endregion

        #region 机构管理关闭，主画面  界面关闭   窗口提示

        /// <summary>
        /// 当页面显示时出现如下情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganInfoManager_Shown(object sender, EventArgs e)
        {
            // IFShown is false only after InitialCombo has failed, so this is where that startup
            // failure is reported; Shown runs after Load, once the form is visible.
            if (!IFShown)
            {
                string content = "页面初始化失败，请切换功能页后重试";
                ShowTiShi(content,"3");
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganInfoManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {                
            }
            catch
            { }
        }

        /// <summary>
        /// 公共提示方法
        /// </summary>
        /// <param name="content">提示语</param>
        /// <param name="tishi">1.代表确定，2.代表错误，3代表警告 4.代表提示</param>
        private void ShowTiShi(string content, string tishi = "2")
        {
            // Passes 班级管理 and the type code joined by |, for example 班级管理|3, with the host's
            // location and size from the two events and false as the last argument, where the
            // delete confirmation passes true.
            MessageHelper.BoxShow("班级管理|"+ tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        #endregion

        #endregion

        #region GRID点击改变按钮颜色
        /// <summary>
        /// 鼠标移动，按钮切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move over a button, so the hover image is fetched again on each
            // move; the switch goes by control Name, so renaming a button in the designer leaves
            // it without a hover image.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
                    break;
                case "btn_OK_Add":
                    btn_OK_Add.BackgroundImage = ImageHelper.GetImage("新建班级-悬停点击", "png");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除班级-悬停点击", "png");
                    break;
                case "btn_OK_Batch":
                    btn_OK_Batch.BackgroundImage = ImageHelper.GetImage("批量新建班级-悬停点击", "png");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 鼠标离开，按钮切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image that InitImage loaded for the button the mouse just left.
            PictureBox pic = sender as PictureBox;
            switch (pic.Name)
            {
                case "btn_OK_ChaXun":
                    btn_OK_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
                    break;
                case "btn_OK_Add":
                    btn_OK_Add.BackgroundImage = ImageHelper.GetImage("新建班级-原", "png");
                    break;
                case "btn_OK_Delete":
                    btn_OK_Delete.BackgroundImage = ImageHelper.GetImage("删除班级-原", "png");
                    break;
                case "btn_OK_Batch":
                    btn_OK_Batch.BackgroundImage = ImageHelper.GetImage("批量新建班级-原", "png");
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 操作权限配置

        //点击checkbox单元格   点击修改

        /// <summary>
        /// 单元格点击选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Record_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Body clicks (RowIndex 0 or more) toggle the checkbox in column 0 and may open
                // the edit dialog; header clicks (RowIndex -1) on column 0 toggle select-all.
                if (e.RowIndex >= 0)
                {

                    if (e.ColumnIndex == 0)
                    {
                        // A missing Tag counts as NoChecked; the Tag, not the image, is the state
                        // that deletion and IFAllSelectState read.
                        if (dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";

                        string Tag = dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                        if (Tag == "NoChecked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Properties.Resources.复选框_选中;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                        }
                        else if (Tag == "Checked")
                        {
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Properties.Resources.复选框;
                            dgv_Record.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                        }

                    }
                    // Runs after every body click in any column, so the header text returns to
                    // 全部选择 once no row is checked.
                    IFAllSelectState();

                    if (dgv_Record.Columns[e.ColumnIndex].Name == "operate")
                    {
                        // Clicking the 修改 link passes the row's displayed grade and class to the
                        // edit path in GetclientInfo.
                        GetclientInfo("修改",dgv_Record.Rows[e.RowIndex].Cells["GradeName"].Value.ToString(), dgv_Record.Rows[e.RowIndex].Cells["ClassName"].Value.ToString());
                    }
                }
                else if (e.RowIndex == -1)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Flips the flag, then sets every row's image, Tag and hidden Select value
                        // together. The header text is set inside the loop, so with zero rows only
                        // the flag flips and the header keeps its old text.
                        IFAllSelect = !IFAllSelect;
                        //空数据针对
                        for (int k = 0; k < dgv_Record.RowCount; k++)
                        {
                            if (IFAllSelect == true)
                            {
                                dgv_Record.Rows[k].Cells[0].Value = Properties.Resources.复选框_选中;
                                dgv_Record.Rows[k].Cells[0].Tag = "Checked";
                                dgv_Record.Rows[k].Cells["Select"].Value = true;
                                dgv_Record.Columns["Select2"].HeaderText = "取消全选";
                            }
                            else
                            {
                                dgv_Record.Rows[k].Cells[0].Value = Properties.Resources.复选框;
                                dgv_Record.Rows[k].Cells[0].Tag = "NoChecked";
                                dgv_Record.Rows[k].Cells["Select"].Value = false;
                                dgv_Record.Columns["Select2"].HeaderText = "全部选择";
                            }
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
                    ShowTiShi("操作失败,请稍后重试", "3");
                }
            }
        }


        private void IFAllSelectState()
        {
            // Only clears select-all when no row is checked; it never sets the flag to true, even
            // when every row has been checked by hand.
            string IFChecked = "否";
            foreach (DataGridViewRow row in dgv_Record.Rows)
            {
                if (row.Cells[0].Tag != null)
                {
                    if (row.Cells[0].Tag.ToString() == "Checked")
                    {
                        IFChecked = "是";
                        break;
                    }
                }
            }
            if (IFChecked == "否")
            {
                IFAllSelect = false;
                dgv_Record.Columns["Select2"].HeaderText = "全部选择";
            }
        }


        /// <summary>
        /// 绘制单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Record_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

       

        /// <summary>
        /// 下拉框选择改变，班级改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_Grade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strGradeName = cbb_Grade.Text;
                List<classes> Combo_Class = new List<classes>();
                // Filters ComboList, whose names are already in display form, by the chosen grade
                // text; choosing 全部 matches only entries whose GradeName is literally 全部.
                Combo_Class = ComboList.Where(s => s.GradeName == strGradeName).ToList();
                classes classALL = new classes()
                {
                    OrganID = "-1",
                    GradeName = "全部",
                    ClassName = "全部"
                };

                Combo_Class.Insert(0, classALL);
                // Replacing the DataSource and selecting index 0 puts the class filter back to 全部
                // whenever the grade changes.
                cbb_Class.DataSource = Combo_Class;
                cbb_Class.SelectedIndex = 0;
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

        private void dgv_Record_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Writes the 1-based row number into the number column, so the row with RowIndex 2
            // shows 3; setting a cell value repaints that cell, and the comparison keeps the write
            // from repeating on every paint.
            if (!object.Equals(dgv_Record.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1)) //序号
            {
                dgv_Record.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // Centers the checkbox image in the Select2 cell each time the row is painted.
            this.dgv_Record.Rows[e.RowIndex].Cells["Select2"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        #endregion

        /// <summary>
        /// 双缓冲
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and all its
                // child controls bottom-to-top with double buffering, reducing flicker in the grid
                // and the embedded pager.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 心跳定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {
        }

       
    }
}
