/*
 * Lists the upload rules for each project (resource type, count per type and size) fetched from a
 * remote service, and lets the user filter by project, add, modify and batch-delete rules. Load
 * sets button images, then fills the project drop-down through one of two service calls chosen by
 * role, and runs a first query only if that step succeeded. Every service call sends the same five
 * fields, taken once from Global.Items and encoded with JiaJieMi, plus a JSON attribute object.
 * Any reply containing "ERROR:" is treated as a failure and the text after the marker is shown. A
 * row's checked state lives in its first cell's Tag, which the batch delete reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using AlneDor.ViewModels;
using AlneDor.Helper;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;
using System.Text.RegularExpressions;
using Inbar.Core.Json;
using System.Windows.Forms.DataVisualization.Charting;

namespace Fenrotia.系统管理
{
    public partial class FileInfoSetting : Form
    {
        /// <summary>
        /// The host supplies the dialog position through this event; each MessageHelper call in
        /// this class invokes it, so a subscriber must be attached before any message can be shown.
        /// </summary>
        public delegate Point GetLocationDelegate();
        /// <summary>
        /// 获取位置事件
        /// </summary>
        public event GetLocationDelegate GetLocationEvent;
        /// <summary>
        /// Paired with GetLocationEvent: each MessageHelper call here invokes both events to place
        /// and size its dialog.
        /// </summary>
        public delegate Size GetSizeDelegate();
        /// <summary>
        /// 获取尺寸事件
        /// </summary>
        public event GetSizeDelegate GetSizeEvent;

        /// <summary>
        /// 页面跳转
        /// </summary>
        public PageDevice FrmFenYe = new PageDevice();
        /// <summary>
        /// 标题
        /// </summary>
        public string Title = "提示信息";

        /// <summary>
        /// 从服务器返回的信息
        /// </summary>
        public string backMessage = "";

        /// <summary>
        /// 登录名
        /// </summary>
        private string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        /// <summary>
        /// 密码
        /// </summary>
        private string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        /// <summary>
        /// mac
        /// </summary>
        private string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        /// <summary>
        /// 客户端版本
        /// </summary>
        private string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        /// <summary>
        /// 只展示的最大数目
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
        /// <summary>
        /// 根据选择条件查询的参数
        /// </summary>
        private FileInfoSettingAttributes_ChaXun p_FileInfoSettingAttributes_ChaXun = new FileInfoSettingAttributes_ChaXun();
        /// <summary>
        /// 修改参数
        /// </summary>
        private FileInfoSettingAttributes_XiuGai p_FileInfoSettingAttributes_XiuGai = new FileInfoSettingAttributes_XiuGai();
        /// <summary>
        /// 删除参数
        /// </summary>
        private FileInfoSettingAttributes_ShanChu p_FileInfoSettingAttributes_ShanChu = new FileInfoSettingAttributes_ShanChu();
        /// <summary>
        /// 项目选择标志
        /// 可用的项目时,是,否则否
        /// </summary>
        private string IFHaveSpecialProject = string.Empty;

        /// <summary>
        /// 界面加载后是否显现的标志
        /// </summary>
        private bool IFShown = true;

        /// <summary>
        /// 用户的角色
        /// </summary>
        private string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
        
        /// <summary>
        /// The designer builds the controls and columns first; the grid setting below then applies
        /// to the columns that were just created.
        /// </summary>
        public FileInfoSetting()
        {
            InitializeComponent();
            // With auto-generation off, binding a FileInfoSettingViewModel list fills only the
            // designer columns whose DataPropertyName matches a property. Without this, extra
            // columns would appear for every model property, and the index-based access to column
            // 0 could hit a different column.
            dgv_FileInfoSet.AutoGenerateColumns = false;
        }
        private const int UI_CODE_PAGELOAD = 0;
        /// <summary>
        /// Codes passed to GetClentInfo to choose which inputs it gathers: the selected project for
        /// a query, or the checked rows for a delete.
        /// </summary>
        private const int UI_CODE_CHAXUN = 1;
        private const int UI_CODE_SHANCHU = 2;
        /// <summary>
        /// The order matters: GetClentInfo reads cbb_Project.SelectedValue, so the drop-down must
        /// be bound before the first query runs. Passing null as e makes btn_ChaXun_Click skip its
        /// "查询成功" box, so opening the form does not pop up a message.
        /// </summary>
        private void FileInfoSetting_Load(object sender, EventArgs e)
        {
            InitImage();
            
            InitialPanelInputControls(); //初始化界面的下拉租件
            
            // InitialPanelInputControls sets IFShown to false when the project call fails or
            // throws; the query is then skipped, because there is no selected project to send.
            if (IFShown)
            {
                //点击查询按键
                btn_ChaXun_Click(null,null);
            }

        }
        /// <summary>
        /// Switches the four image controls from the designer's Center layout to Stretch and loads
        /// their normal-state pictures. The mouse handlers further down swap in the "悬停点击" pictures
        /// and back again.
        /// </summary>
        private void InitImage()
        {
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            btn_ChaXun.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Setting.BackgroundImageLayout = ImageLayout.Stretch;
            btn_delete.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
            this.btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-原", "png");
            this.btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }
        /// <summary>
        /// Runs the same query as btn_ChaXun_Click, but it always passes the reply straight to
        /// Refresh_dgv_FileInfoSet and never shows a success box.
        /// </summary>
        public void DoBegion() //显示前调用
        {

            // GetClentInfo returns exactly "ERROR:" when no project is selected. After the prefix
            // is cut off, the box then shows empty text.
            string strClientInfo = GetClentInfo(UI_CODE_CHAXUN);
            if (strClientInfo.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", strClientInfo.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // The attribute object is serialized only after GetClentInfo has written the selected
            // ProjectID into it.
            string p_attrChaXun = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ChaXun>(p_FileInfoSettingAttributes_ChaXun);
            // The sign is computed from the raw credential values. Only its result, and each field
            // separately, are then encoded.
            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_attributes_ChaXun = JiaJieMi.EncodeStr(p_attrChaXun);

            // ServicesAPI.Connect runs the lambda against a service proxy and returns the reply as
            // a string, which is either an error or the JSON list of rules.
            string backMessage = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attributes_ChaXun));
            // Contains, not StartsWith, is used, so an "ERROR:" marker anywhere in the reply
            // counts as a failure. Substring then assumes the marker is at the start.
            if (backMessage.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            Refresh_dgv_FileInfoSet(backMessage);
        }
        /// <summary>
        /// 初始化界面上各种可以输入的控件
        /// </summary>
        private void InitialPanelInputControls()
        {
            string backMessage = string.Empty;
            try
            {
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);

                // Users with RoleID r002 or r007 get their project list through
                // ChaXun_SchoolProject, filtered by their login and role. Every other role calls
                // ChaXun_Project.
                if (RoleID == "r002" || RoleID == "r007")
                {
                    ProjectAttributes_ChaXun p_ProjectChaXun = new ProjectAttributes_ChaXun();
                    p_ProjectChaXun.UserLogIn = strUserLogin;
                    p_ProjectChaXun.RoleID = RoleID;
                    string p_attr = JsonSerializer.DataContractJsonSerialize<ProjectAttributes_ChaXun>(p_ProjectChaXun);
                    string e_attr = JiaJieMi.EncodeStr(p_attr);

                    // These locals hide the field maxQueryNum, so the value read from Global.Items
                    // is not sent here. Both are sent as the encoded string "-1".
                    int maxQueryNum = -1;
                    int pageIndex = -1;
                    string e_maxQueryNum = JiaJieMi.EncodeStr(maxQueryNum.ToString());
                    string e_pageIndex = JiaJieMi.EncodeStr(pageIndex.ToString());

                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attr, e_maxQueryNum, e_pageIndex, "2"));
                }
                else
                {
                    // Other roles call ChaXun_Project without building a serialized query object.
                    backMessage = ServicesAPI.Connect(proxy => proxy.ChaXun_Project(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, JiaJieMi.EncodeStr("")));
                }
               
                // On error, IFShown is set to false so Load skips the first query, and the
                // drop-down is left unbound.
                if (backMessage.Contains("ERROR:"))
                {
                    IFShown = false;
                    MessageHelper.BoxShow("上传资料信息设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                    return;
                }
               
                // IFHaveSpecialProject becomes "是" only if the reply is non-empty and deserializes
                // to at least one project. An empty reply or an empty list gives "否", which
                // btn_Setting_Click uses to refuse adding a rule.
                List<project> p_project = new List<project>();
                if (backMessage.Length > 0)
                {
                    p_project = JsonSerializer.DataContractJsonDeserialize<List<project>>(backMessage);
                    if (p_project.Count > 0)
                    {
                        IFHaveSpecialProject = "是";
                    }
                    else
                    {
                        IFHaveSpecialProject = "否";
                    }
                }
                else
                {
                    IFHaveSpecialProject = "否";
                }

                // The "全部" entry is inserted after the flag is set, so it never counts as a real
                // project. Example: a reply with two projects gives a three-item list and the flag
                // "是". Because the entry sits at index 0 it is selected by default, so the first
                // query sends ProjectID "-1".
                p_project.Insert(0, new project { ProjectID = "-1", ProjectName = "全部" });
                // The designer set DisplayMember to ProjectName and ValueMember to ProjectID, so
                // SelectedValue is the ProjectID string that GetClentInfo copies.
                cbb_Project.DataSource = p_project;
            }
            catch (Exception)
            {
                // Any exception, such as a deserialization failure or a failed call, silently sets
                // IFShown to false, which skips the first query.
                IFShown = false;
                return;
            }
        }



        /// <summary>
        /// 获取客户输入的信息
        /// </summary>
        /// <param name="nCode"></param>
        /// <returns></returns>
        private string GetClentInfo(int nCode)
        {
            Regex regex = new Regex("^[0-9]+$");
            // The result starts as the error marker, and only a fully successful path replaces it
            // with "成功". Callers test for "ERROR:" and show whatever follows it.
            string result = "ERROR:";

            switch (nCode)
            {
                case UI_CODE_CHAXUN:
                    // A null SelectedValue means the drop-down was never bound. The result then
                    // stays "ERROR:" and the query object keeps its previous ProjectID.
                    if (cbb_Project.SelectedValue != null)
                    {
                        // This writes into the shared query object. The modify refresh and the
                        // batch delete serialize that same object later, so they reuse whatever
                        // project was last queried.
                        p_FileInfoSettingAttributes_ChaXun.ProjectID = cbb_Project.SelectedValue.ToString();
                        result = "成功";
                    }                  
                    break;
                case UI_CODE_SHANCHU:
                  
                        // Collects the ProjectID of every row whose first cell's Tag is "Checked",
                        // one entry per checked row. Rows never clicked still have a null Tag and
                        // are skipped.
                        List<string> DeleteList = new List<string>();
                        for (int i = 0; i < dgv_FileInfoSet.Rows.Count; i++)
                        {
                            if (dgv_FileInfoSet.Rows[i].Cells[0].Tag != null)
                            {
                                if (dgv_FileInfoSet.Rows[i].Cells[0].Tag.ToString() == "Checked")
                                {
                                    DeleteList.Add(dgv_FileInfoSet.Rows[i].Cells["ProjectID"].Value.ToString());
                                }
                            }
                        }
                        // The list is stored in the shared delete object that btn_delete_Click
                        // serializes once this method returns success.
                        p_FileInfoSettingAttributes_ShanChu.deleteList = DeleteList;
                        if (p_FileInfoSettingAttributes_ShanChu.deleteList.Count <= 0)
                        {
                            // No checked row gives "ERROR:您没有选择任何记录…", and the caller shows the
                            // sentence after the prefix.
                            result += "您没有选择任何记录，请选择后重试";
                            return result;
                        }
                    
                    result = "成功";
                    break;
            }
           return result;
        }
        /// <summary>
        /// 刷新上传资料信息列表
        /// </summary>
        /// <param name="backMessage"></param>
        public void Refresh_dgv_FileInfoSet(string backMessage)
        { 
            try
            {
                //重置全选数据状态
                dgv_FileInfoSet.Columns["Select1"].HeaderText = "全部选择";
                // Rebinding creates fresh rows whose Tags are null, so the select-all flag and the
                // header text are reset to match the unchecked rows.
                IFAllSelect = false;

                List<FileInfoSettingViewModel> p_FileInfoSetting = new List<FileInfoSettingViewModel>();
                // A null reply binds an empty list, which clears the grid instead of leaving the
                // old rows.
                if (backMessage == null)
                    p_FileInfoSetting = new List<FileInfoSettingViewModel>();
                else
                    p_FileInfoSetting = JsonSerializer.DataContractJsonDeserialize<List<FileInfoSettingViewModel>>(backMessage);

                // Replacing the DataSource discards the previous rows and their check Tags. Row
                // numbers are not part of the model; RowPostPaint fills them in.
                dgv_FileInfoSet.DataSource = p_FileInfoSetting;
            }
            catch (Exception ex)
            {
                // Deserialization failures and channel errors both land here. Only the exception
                // message text decides whether the timeout hint or the generic failure text is
                // shown.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("上传资料信息设置|3", "连接超时，请切换页面后重试", GetLocationEvent(), GetSizeEvent(), this, false);
                }
                else
                {
                    MessageHelper.BoxShow("上传资料信息设置|3", "查询失败,请稍后重试", GetLocationEvent(), GetSizeEvent(), this, false);
                }
                return;
            }
           
        }
        /// <summary>
        /// 添加资料设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Setting_Click(object sender, EventArgs e)
        {
            // Only an explicit "否" blocks adding. The flag is set in InitialPanelInputControls
            // from the project reply.
            if (IFHaveSpecialProject == "否")
            {
                MessageHelper.BoxShow("上传资料信息设置|2", "当前未创建项目，请先创建项目后再设置上传资料信息", GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // Opens the shared add/modify dialog with the "AddFileInfoSetting" key and an empty
            // payload. Only an OK result triggers a requery.
            DialogResult dr = MessageHelper.AddShow("上传资料信息设置", GetLocationEvent(), GetSizeEvent(), this, "AddFileInfoSetting", "");
            if (dr == DialogResult.OK)
            {
                // Null arguments requery with the current filter and suppress the success box, so
                // the new rule appears without a second message.
                btn_ChaXun_Click(null, null);

            }

        }
        /// <summary>
        /// 点击查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_Click(object sender, EventArgs e)
        {
            // Fails when no project is bound in the drop-down; otherwise it stores the selected
            // ProjectID for the request below.
            string strClientInfo = GetClentInfo(UI_CODE_CHAXUN);
            if (strClientInfo.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", strClientInfo.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            string p_attrChaXun = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ChaXun>(p_FileInfoSettingAttributes_ChaXun);
            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_attributes_ChaXun = JiaJieMi.EncodeStr(p_attrChaXun);

            string backMessage = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attributes_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // The reply is deserialized here only to count the rows; Refresh_dgv_FileInfoSet
            // parses it again to bind the grid.
            List<FileInfoSettingViewModel> p_FileInfoSetting = JsonSerializer.DataContractJsonDeserialize<List<FileInfoSettingViewModel>>(backMessage);
            if (p_FileInfoSetting.Count == 0)
            {
                Refresh_dgv_FileInfoSet(backMessage);
                // e is null only for calls made inside this form (Load, after an add). A real
                // button click passes EventArgs, so only a user click shows the result box.
                if (e != null)
                { 
                    MessageHelper.BoxShow("上传资料信息设置|1", "查询成功，没有符合条件的数据", GetLocationEvent(), GetSizeEvent(), this, false);
                }

            }
            else
            {
                Refresh_dgv_FileInfoSet(backMessage);
                if (e != null)
                {
                    MessageHelper.BoxShow("上传资料信息设置|1", "查询成功", GetLocationEvent(), GetSizeEvent(), this, false);
                }
            }      
        }
        /// <summary>
        ///  点击删除批量按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            //删除前必须先查询。
            if (dgv_FileInfoSet.Rows.Count == 0)
            {
                // With no rows there are no checked Tags to collect, so the user is sent to query
                // first.
                MessageHelper.BoxShow("上传资料信息设置|2", "请先进行查询", GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // Builds p_FileInfoSettingAttributes_ShanChu.deleteList from the checked rows, or
            // fails if none is checked.
            string strClientInfo = GetClentInfo(UI_CODE_SHANCHU);
            if (strClientInfo.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", strClientInfo.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // The current query attributes are sent along with the delete list. The reply is then
            // bound as the new grid contents, so it is expected to be the list for that same
            // filter.
            string p_attrShanChu = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ShanChu>(p_FileInfoSettingAttributes_ShanChu);
            string p_attribute_ChaXun = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ChaXun>(p_FileInfoSettingAttributes_ChaXun);
            string backMessage = string.Empty;

            // The final true asks for a confirming box. Only Cancel aborts; any other result goes
            // on to the delete.
            DialogResult dr1 = MessageHelper.BoxShow("上传资料信息设置|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
            if (dr1 == DialogResult.Cancel)
            {
                return;
            }
            string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
            string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
            string e_strPassword = JiaJieMi.EncodeStr(strPassword);
            string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
            string e_strMac = JiaJieMi.EncodeStr(strMac);
            string e_attributes_Delete = JiaJieMi.EncodeStr(p_attrShanChu);
            string e_attribute_ChaXun = JiaJieMi.EncodeStr(p_attribute_ChaXun);

            backMessage = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_ShanChu_DuoTiao(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attributes_Delete, e_attribute_ChaXun));
            if (backMessage.Contains("ERROR:"))
            {
                MessageHelper.BoxShow("上传资料信息设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                return;
            }
            // The list is cleared only after the service reports success. A failed delete leaves
            // the collected IDs in place.
            p_FileInfoSettingAttributes_ShanChu.deleteList.Clear();
            MessageHelper.BoxShow("上传资料信息设置|1", "删除成功", GetLocationEvent(), GetSizeEvent(), this, false);
            // Rebinding also clears every check mark and resets the select-all header.
            Refresh_dgv_FileInfoSet(backMessage);
        }
        /// <summary>
        /// mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseEnter(object sender, EventArgs e)
        {
            // Each hover change loads the image again through ImageHelper.GetImage instead of
            // caching it; the leave handler restores the normal picture the same way.
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-悬停点击", "png");
        }
        /// <summary>
        /// Mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChaXun_MouseLeave(object sender, EventArgs e)
        {
            this.btn_ChaXun.BackgroundImage = ImageHelper.GetImage("查询-原", "png");
        }
        /// <summary>
        /// mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Setting_MouseEnter(object sender, EventArgs e)
        {
            this.btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-悬停点击", "png");
        }

        /// <summary>
        /// mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Setting_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Setting.BackgroundImage = ImageHelper.GetImage("添加设置-原", "png");
        }
        /// <summary>
        /// Mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delete_MouseEnter(object sender, EventArgs e)
        {
            this.btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-悬停点击", "png");
        }

        /// <summary>
        /// Mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delete_MouseLeave(object sender, EventArgs e)
        {
            this.btn_delete.BackgroundImage = ImageHelper.GetImage("批量删除-原", "png");
        }
        /// <summary>
        /// 修改或者删除某个数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_FileInfoSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断是否点击的是选中行
            if (e.RowIndex >= 0)
            {
                // Column 0 is the image checkbox column. Its state is kept in the cell Tag,
                // because the cell Value holds only the picture.
                if (e.ColumnIndex == 0)
                {
                    // Rows that were never clicked have a null Tag, which is treated as
                    // "NoChecked", so the first click checks the row.
                    if (dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null)
                    {
                        dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                    }
                    string tagFlag = dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                    if (tagFlag == "NoChecked")
                    {
                        dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "Checked";
                    }
                    else if (tagFlag == "Checked")
                    {
                        dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_FileInfoSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "NoChecked";
                    }
                    // Unchecking a row may leave no row checked. IFAllSelectState then clears the
                    // select-all flag and the header text.
                    IFAllSelectState();
                }
            }

            #region 全选
            // A header click on column 0 flips IFAllSelect and applies the new state to every row.
            // It sets the picture, the Tag that the batch delete reads, and the hidden select
            // column.
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {

                IFAllSelect = !IFAllSelect;
                for (int i = 0; i < dgv_FileInfoSet.RowCount; i++)
                { 
                    if (IFAllSelect == true)
                    {
                        dgv_FileInfoSet.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框_选中;
                        dgv_FileInfoSet.Rows[i].Cells[0].Tag = "Checked";
                        //隐藏列的值替换 为了删除
                        dgv_FileInfoSet.Rows[i].Cells["Select"].Value = true;
                        dgv_FileInfoSet.Columns["Select1"].HeaderText = "取消全选";
                    }
                    else
                    {
                        dgv_FileInfoSet.Rows[i].Cells[0].Value = Fenrotia.Properties.Resources.复选框;
                        dgv_FileInfoSet.Rows[i].Cells[0].Tag = "NoChecked";
                        dgv_FileInfoSet.Rows[i].Cells["Select"].Value = false;
                        dgv_FileInfoSet.Columns["Select1"].HeaderText = "全部选择";
                    }
                }
            }
            #endregion
            //判断是否为空
            if (e.RowIndex < 0)
                return;
            //判断选中的列名是否为修改或删除，不是返回。
            string p_nameColumns = dgv_FileInfoSet.Columns[e.ColumnIndex].Name;
            // Only clicks in the named link columns go on; the 修改 link column is XiuGai.
            if (p_nameColumns != "XiuGai" && p_nameColumns != "ShanChu")
            {
                return;
            }

            //修改
            if (p_nameColumns == "XiuGai")
            {

                // Copies the clicked row's bound values into the modify attributes. The size comes
                // from the displayed strFileLength column rather than the hidden FileLength
                // column, and the count is parsed with ToInt32.
                p_FileInfoSettingAttributes_XiuGai.ProjectID = dgv_FileInfoSet.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();
                p_FileInfoSettingAttributes_XiuGai.FileType = dgv_FileInfoSet.Rows[e.RowIndex].Cells["FileType"].Value.ToString();
                p_FileInfoSettingAttributes_XiuGai.FileLength = dgv_FileInfoSet.Rows[e.RowIndex].Cells["strFileLength"].Value.ToString();
                p_FileInfoSettingAttributes_XiuGai.FileCount = dgv_FileInfoSet.Rows[e.RowIndex].Cells["FileCount"].Value.ToString().ToInt32();
                p_FileInfoSettingAttributes_XiuGai.ProjectName = dgv_FileInfoSet.Rows[e.RowIndex].Cells["ProjectName"].Value.ToString();
                string p_attributesXiuGai = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_XiuGai>(p_FileInfoSettingAttributes_XiuGai);

                // Opens the shared dialog with the "ModifyFileInfoSetting" key and the row
                // serialized as JSON, so the dialog starts with the row's current values.
                DialogResult dr = MessageHelper.AddShow("上传资料信息设置", GetLocationEvent(), GetSizeEvent(), this, "ModifyFileInfoSetting", p_attributesXiuGai);
                // After OK, the list is fetched again with the last query attributes, which keeps
                // the same project filter.
                if (dr == DialogResult.OK)
                {
                    //刷新界面
                    string p_attrChaXun = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ChaXun>(p_FileInfoSettingAttributes_ChaXun);
                    string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                    string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                    string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                    string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                    string e_strMac = JiaJieMi.EncodeStr(strMac);
                    string e_attrChaXun = JiaJieMi.EncodeStr(p_attrChaXun);

                    // An error reply returns without a message and leaves the old rows in the
                    // grid.
                    string backMessage = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_ChaXun(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attrChaXun));
                    if (backMessage.Contains("ERROR:"))
                    {
                        return;
                    }                  
                    Refresh_dgv_FileInfoSet(backMessage);
                }
                else if (dr == DialogResult.Cancel)
                {
                }
            }
            //删除
            if (p_nameColumns == "ShanChu")
            {
               
                p_FileInfoSettingAttributes_ShanChu.ProjectID = dgv_FileInfoSet.Rows[e.RowIndex].Cells["ProjectID"].Value.ToString();
                string p_attrShanChu = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ShanChu>(p_FileInfoSettingAttributes_ShanChu);
                string p_attrChaXun = JsonSerializer.DataContractJsonSerialize<FileInfoSettingAttributes_ChaXun>(p_FileInfoSettingAttributes_ChaXun);
                string backMessage = string.Empty;

                DialogResult dr1 = MessageHelper.BoxShow("上传资料信息设置|2", "确认删除?", GetLocationEvent(), GetSizeEvent(), this, true);
                if (dr1 == DialogResult.Cancel)
                {
                    return;
                }
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_attribute_ShanChu = JiaJieMi.EncodeStr(p_attrShanChu);
                string e_attribute_ChaXun = JiaJieMi.EncodeStr(p_attrChaXun);

                backMessage = ServicesAPI.Connect(proxy => proxy.FileInfoSetting_ShanChu(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_attribute_ShanChu, e_attribute_ChaXun));
                if (backMessage.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow("上传资料信息设置|3", backMessage.Substring("ERROR:".Length), GetLocationEvent(), GetSizeEvent(), this, false);
                    return;
                }
                DialogResult dr2 = MessageHelper.BoxShow("上传资料信息设置|1", "删除成功", GetLocationEvent(), GetSizeEvent(), this, false);
                if (dr2 == DialogResult.OK)
                {
                    Refresh_dgv_FileInfoSet(backMessage);
                }
            }
        }
        /// <summary>
        /// True after the header turned select-all on. It is cleared by a refresh, by a second
        /// header click, or by IFAllSelectState when no row remains checked.
        /// </summary>
        private bool IFAllSelect = false;
        //判断全部选择状态
        private void IFAllSelectState()
        {
            // Stops scanning at the first checked row, and resets the flag only when none is
            // found. Example: after select-all, unchecking one of three rows leaves two checked,
            // so the header stays "取消全选". A later header click then flips the flag to false and
            // unchecks all rows.
            string IFAllSelected = "否";
            foreach (DataGridViewRow r in dgv_FileInfoSet.Rows)
            {
                if (r.Cells[0].Tag != null)
                {
                    if (r.Cells[0].Tag.ToString() == "Checked")
                    {
                        IFAllSelected = "是";
                        break;
                    }
                }
            }
            if (IFAllSelected == "否")
            {
                IFAllSelect = false;
                dgv_FileInfoSet.Columns["Select1"].HeaderText = "全部选择";
            }
        }
        /// <summary>
        /// 提示信息确认对话框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="Title"></param>
        private void ShowTiShi(string content, string Title = "项目管理", string tishi = "3")
        {
            MessageHelper.BoxShow(Title + "|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }
        /// <summary>
        /// 序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_FileInfoSet_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are written while painting, so they follow the displayed order after
            // sorting and are rewritten on every repaint.
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(dgv_FileInfoSet.Rows[e.RowIndex].Cells["number"].Value, e.RowIndex + 1))
            {
                // The number is the display position plus one, so row index 0 shows 1. It is
                // written during painting, which means it is not stored in the bound model.
                dgv_FileInfoSet.Rows[e.RowIndex].Cells["number"].Value = e.RowIndex + 1;
            }
            // The image column is centred per row on every paint, not through the designer's
            // column style.
            dgv_FileInfoSet.Rows[e.RowIndex].Cells["Select1"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;  
        }
        #region 双缓冲设置
        /// <summary>
        /// Adds an extended window style bit to the creation parameters when the form's handle is
        /// created. The OR keeps every style bit the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }
        #endregion

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        { }
        private void FileInfoSetting_Shown(object sender, EventArgs e)
        {
            if (!IFShown)
            { 
            }
        }

        private void FileInfoSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { 
            }
        }

    }
}
