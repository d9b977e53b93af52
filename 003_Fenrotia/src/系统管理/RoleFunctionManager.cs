/*
 * Lets a user pick a role and choose which functions that role may use, then sends the choice to a
 * remote service. On load the role list is fetched into the combo box with a placeholder at index
 * 0. Picking a role queries that role's functions into the grid. Each row's checked state lives
 * twice: as an image in column 0 and as the text "Checked" or "NoChecked" in the hidden "Select"
 * column, and only the text is read back when saving. Saving, triggered by the picture box, sends
 * every row plus the last query parameter and rebinds the grid from the reply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Inbar.Core.Json;
using AlneDor;
using AlneDor.Helper;
using AlneDor.ViewModels;
using Fenrotia.Properties;

namespace Fenrotia.系统管理
{
    public partial class RoleFunctionManager : Form
    {
        /// <summary>
        /// The form asks its host for a location and size through these events and passes them to
        /// every message box, so the host must attach handlers to both before any prompt can be
        /// shown.
        /// </summary>
        public delegate Point GetLocationDelegate();
        public event GetLocationDelegate GetLocationEvent;
        public delegate Size GetSizeDelegate();
        public event GetSizeDelegate GetSizeEvent;
        #region 全局变量
        //查询角色功能的参数实体类
        RoleFunctionAttribute_ChaXun p_RoleFunctionAttr_ChaXun = new RoleFunctionAttribute_ChaXun();
        //修改角色功能的参数实体类
        RoleFunctionAttribute_XiuGai p_RoleFunctionAttr_XiuGai = new RoleFunctionAttribute_XiuGai();
        //表示用户是否操作了列中的全选
        bool IFAllSelect = false;
        #endregion
        #region CLFdll接口参数
        //登录人
        private string strUserLogin =
          Global.Items.ContainsKey("UserLogin") ? Global.Items["UserLogin"].ToString() : "";
        //密码
        private string strPassword =
            Global.Items.ContainsKey("Password") ? Global.Items["Password"].ToString() : "";
        //Mac地址
        private string strMac =
             Global.Items.ContainsKey("Mac") ? Global.Items["Mac"].ToString() : "";
        //客户端版本
        private string strClientVer =
           Global.Items.ContainsKey("ClientVer") ? Global.Items["ClientVer"].ToString() : "";

        /// <summary>
        /// Falls back to 100 when Global.Items has no "MaxQueryNum"; otherwise the stored value is
        /// turned to text and converted with ToInt32.
        /// </summary>
        private int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();

        #endregion


        public RoleFunctionManager()
        {
            InitializeComponent();
        }



        private void RoleFunctionManager_Load(object sender, EventArgs e)
        {
            // Images are set first, then the role list is loaded; turning off AutoGenerateColumns
            // keeps the grid to the designer's columns, whose DataPropertyName values match the
            // bound view model.
            InitImage();
            dataGridView_RoleFunction.AutoGenerateColumns = false;
            dataGridView_RoleFunction.EnableHeadersVisualStyles = false;
            InitialPanelInputControls();
            dataGridView_RoleFunction.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 图片初始化
        /// </summary>
        private void InitImage()
        {
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            panel_Download.BackgroundImageLayout = ImageLayout.Stretch;
            pic_1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox2.BackgroundImage = ImageHelper.GetImage("竖条", "png");
            panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            pic_1.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");
        }

        /// <summary>
        /// 初始化面板输入控件
        /// </summary>
        private void InitialPanelInputControls()
        {
            string backMessage = string.Empty;
            // Any exception here is swallowed, leaving the combo box without roles and showing no
            // message.
            try
            {
                // Unlike the other service calls, the role list request carries no signature or
                // credentials.
                backMessage = ServicesAPI.Connect(proxy => { return proxy.ChaXun_Role(); });
                if (backMessage.Contains("ERROR:"))
                {
                    // Substring(6) drops the first six characters, which removes the "ERROR:"
                    // marker when it starts the reply, e.g. "ERROR:xyz" shows "xyz".
                    ShowTiShi(backMessage.Substring(6), "3");
                    return;
                }
                var ff = JsonSerializer.DataContractJsonDeserialize<List<FenrotiaSystemModel.Model.role>>(backMessage);
                // The placeholder with RoleID "-1" takes index 0, so index 0 always means "no role
                // chosen" in GetClentInfo and cbb_Role_SelectedIndexChanged.
                ff.Insert(0, new FenrotiaSystemModel.Model.role
                {
                    RoleID = "-1",
                    RoleName = "请选择",
                });
                cbb_Role.DataSource = ff;
            }
            catch { }
        }

        /// <summary>
        /// 修改角色权限
        /// </summary>
        /// <returns></returns>
        private string GetClentInfo()
        {
            // Returns a message when input is missing and null when ready; index -1 (nothing
            // selected) and 0 (placeholder) are both rejected.
            if (cbb_Role.SelectedIndex <= 0)
                return "请选择角色类型";

            p_RoleFunctionAttr_XiuGai.nRoleID = cbb_Role.SelectedValue.ToString();
            // A fresh list each call keeps entries from earlier saves out of the request; every
            // grid row is sent, not just changed ones, e.g. rows marked Checked and NoChecked
            // become "是" and "否".
            p_RoleFunctionAttr_XiuGai.RoleFunctionInfoList = new List<RoleFunctionInfo>();
            foreach (DataGridViewRow drv in dataGridView_RoleFunction.Rows)
            {
                p_RoleFunctionAttr_XiuGai.RoleFunctionInfoList.Add(new RoleFunctionInfo()
                {
                    nFunctionID = drv.Cells["FunctionID"].Value.ToString(),
                    strIFUsed = drv.Cells["Select"].Value.ToString() == "Checked" ? "是" : "否"
                });
            }
            return null;
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void btn_true_Click(object sender, EventArgs e)
        {
            //推送修改的值
            string strXiuGai = GetClentInfo();
            if (strXiuGai != null)
            {   //参数不全,弹窗提示
                ShowTiShi(strXiuGai, "2");
                return;
            }

            // The query parameter still holds the role ID stored by the last role selection, and
            // the reply is bound as that role's function list.
            string strattributes = JsonSerializer.DataContractJsonSerialize(p_RoleFunctionAttr_XiuGai);
            string strattributes_ChaXun = JsonSerializer.DataContractJsonSerialize(p_RoleFunctionAttr_ChaXun);
            try
            {
                // The signature is built from the stored login data, and every argument, signature
                // included, goes through EncodeStr before the call.
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string backMessage = ServicesAPI.Connect(proxy =>
                {
                    return proxy.XiuGai_RoleFunction(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                         JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes), JiaJieMi.EncodeStr(strattributes_ChaXun));
                });

                if (backMessage.Contains("ERROR:"))
                {
                    ShowTiShi(backMessage.Substring(6), "3");
                    return;
                }

                //将查询出来的记录放到界面上
                Refresh_DataGridView_RoleFunction(backMessage);

                ShowTiShi("权限分配成功", "1");
            }
            catch (Exception ex)
            {
                // Only this exact channel-closed message gets the timeout hint; any other
                // exception shows the generic failure text.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("操作失败,请稍后重试", "3");
            }
        }




        /// <summary>
        /// 选择角色类型,查询该角色的功能权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbb_Role_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbb_Role.Enabled = false;
            cbb_Role.Enabled = true;
            // The placeholder clears the grid by binding an empty list, with no service call.
            if (cbb_Role.SelectedIndex == 0)
                dataGridView_RoleFunction.DataSource = new List<RoleFunctionViewModel>();
            else
            {
                // Storing the role ID in the shared query object is what btn_true_Click later
                // reuses to refresh the grid after saving.
                p_RoleFunctionAttr_ChaXun.nRoleID = cbb_Role.SelectedValue.ToString();
                string strattributes = JsonSerializer.DataContractJsonSerialize(p_RoleFunctionAttr_ChaXun);
                try
                {
                    string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                    string backMessage = ServicesAPI.Connect(proxy =>
                    {
                        return proxy.ChaXun_RoleFunction(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                         JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(strattributes));
                    });
                    if (backMessage.Contains("ERROR:"))
                    {
                        ShowTiShi(backMessage.Substring(6), "3");
                        return;
                    }

                    //将查询出来的记录放到界面上
                    Refresh_DataGridView_RoleFunction(backMessage);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                        ShowTiShi("连接超时，请切换页面后重试", "3");
                    else
                        ShowTiShi("操作失败,请稍后重试", "3");
                }
            }
        }

        /// <summary>
        /// 将查询出来的记录放到界面上
        /// </summary>
        /// <param name="backMessage"></param>
        private void Refresh_DataGridView_RoleFunction(string backMessage)
        {
            try
            {
                // Resetting the header text and IFAllSelect makes the next header click on a new
                // list select all rows.
                dataGridView_RoleFunction.Columns["FuXuanKuang"].HeaderText = "全部选择";
                IFAllSelect = false;
                var roleFunctionListViewModel = JsonSerializer.DataContractJsonDeserialize<List<RoleFunctionViewModel>>(backMessage);
                // The data source is cleared before rebinding so the rows are rebuilt from the new
                // list.
                dataGridView_RoleFunction.DataSource = null;
                dataGridView_RoleFunction.DataSource = roleFunctionListViewModel;
                // Only the exact text "True" in the hidden IFUsed cell counts as granted; anything
                // else shows unchecked. A null IFUsed value throws inside ToString, which lands in
                // the catch below and shows the query failure message.
                for (int i = 0; i < dataGridView_RoleFunction.RowCount; i++)
                {
                    string IFUsed = dataGridView_RoleFunction.Rows[i].Cells["IFUsed"].Value.ToString();
                    if (IFUsed == "True")
                    {
                        dataGridView_RoleFunction.Rows[i].Cells["FuXuanKuang"].Value = Resources.复选框_选中;
                        dataGridView_RoleFunction.Rows[i].Cells["Select"].Value = "Checked";
                    }
                    else
                    {
                        dataGridView_RoleFunction.Rows[i].Cells["FuXuanKuang"].Value = Resources.复选框;
                        dataGridView_RoleFunction.Rows[i].Cells["Select"].Value = "NoChecked";
                    }
                }
                // Clearing the selection leaves no row highlighted after binding.
                dataGridView_RoleFunction.ClearSelection();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                    ShowTiShi("连接超时，请切换页面后重试", "3");
                else
                    ShowTiShi("查询失败, 请稍后重试", "3");
            }
        }

        /// <summary>
        /// 对dataGridView_RoleFunction的点击进行筛选,以说明点击了哪列哪行，并做出相应改变
        /// </summary>
        /// <param name="e"></param>
        private void dataGridView_RoleFunction_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //点击的是记录的选择列
            if (e.RowIndex >= 0)
            {
                // Column 0 is FuXuanKuang, the first column added; a Select value other than
                // "Checked" or "NoChecked" leaves the row unchanged.
                if (e.ColumnIndex == 0)
                {
                    string Select = dataGridView_RoleFunction.Rows[e.RowIndex].Cells["Select"].Value.ToString();
                    if (Select == "NoChecked")
                    {
                        dataGridView_RoleFunction.Rows[e.RowIndex].Cells["FuXuanKuang"].Value = Resources.复选框_选中;
                        dataGridView_RoleFunction.Rows[e.RowIndex].Cells["Select"].Value = "Checked";
                    }
                    else if (Select == "Checked")
                    {
                        dataGridView_RoleFunction.Rows[e.RowIndex].Cells["FuXuanKuang"].Value = Resources.复选框;
                        dataGridView_RoleFunction.Rows[e.RowIndex].Cells["Select"].Value = "NoChecked";
                    }

                    //检查是否
                    IFAllSelectState();
                }
            }
            //点击的是全选
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                // A header click has RowIndex -1; the flag is flipped once and then applied to
                // every row. The header text is set inside the loop, so with zero rows the flag
                // flips but the text stays as it was.
                IFAllSelect = !IFAllSelect;
                for (int count = 0; count < dataGridView_RoleFunction.RowCount; count++)
                {
                    if (IFAllSelect)
                    {
                        dataGridView_RoleFunction.Rows[count].Cells["FuXuanKuang"].Value = Resources.复选框_选中;
                        dataGridView_RoleFunction.Rows[count].Cells["Select"].Value = "Checked";
                        dataGridView_RoleFunction.Columns["FuXuanKuang"].HeaderText = "取消全选";
                    }
                    else
                    {
                        dataGridView_RoleFunction.Rows[count].Cells["FuXuanKuang"].Value = Resources.复选框;
                        dataGridView_RoleFunction.Rows[count].Cells["Select"].Value = "NoChecked";
                        dataGridView_RoleFunction.Columns["FuXuanKuang"].HeaderText = "全部选择";
                    }
                }
            }
        }
        /// <summary>
        /// 判断全选手否还可点击
        /// </summary>
        private void IFAllSelectState()
        {
            // Resets the header toggle only when no row is left checked. Example: after select all
            // on three rows, unchecking all three one by one switches the header back to "全部选择" on
            // the third click; if one row stays checked the header keeps "取消全选", and the next
            // header click unchecks every row.
            string state = "否";
            foreach (DataGridViewRow drv in dataGridView_RoleFunction.Rows)
            {
                if (drv.Cells["Select"].Value.ToString() == "Checked")
                {
                    state = "是";
                    break;
                }
            }
            if (state == "否")
            {
                IFAllSelect = false;
                dataGridView_RoleFunction.Columns["FuXuanKuang"].HeaderText = "全部选择";
            }
        }

        /// <summary>
        /// Column 1 is XuHao, so each painted row gets its 1-based number, e.g. row index 4 shows
        /// 5; object.Equals compares the boxed int stored by an earlier pass.
        /// </summary>
        private void dataGridView_RoleFunction_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //用该方式防止一部分的序号显示空白无序号
            // Mono下每次赋值都会引起重绘并再次触发本事件，值相同时不再赋值
            if (!object.Equals(this.dataGridView_RoleFunction.Rows[e.RowIndex].Cells[1].Value, e.RowIndex + 1))
            {
                this.dataGridView_RoleFunction.Rows[e.RowIndex].Cells[1].Value = e.RowIndex + 1;
            }
            // Centers the checkbox image in column 0 for each row as it is painted.
            this.dataGridView_RoleFunction.Rows[e.RowIndex].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }



        /// <summary>
        /// The designer hides btn_true, so this picture box is the save control; the save handler
        /// never reads its sender or event arguments, so nulls are passed.
        /// </summary>
        private void pic_1_Click(object sender, EventArgs e)
        {
            btn_true_Click(null, null);
        }

        /// <summary>
        /// The second argument is appended to the title after "|"; callers here pass "1" after a
        /// successful save, "2" for missing input and "3" for failures.
        /// </summary>
        private void ShowTiShi(string content, string tishi = "3")
        {
            MessageHelper.BoxShow("功能权限分配|" + tishi, content, GetLocationEvent(), GetSizeEvent(), this, false);
        }

        private void pic_1_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the pointer leaves; MouseMove swaps in the hover
            // image.
            pic_1.BackgroundImage = ImageHelper.GetImage("分配权限-原", "png");

        }

        private void pic_1_MouseMove(object sender, MouseEventArgs e)
        {
            pic_1.BackgroundImage = ImageHelper.GetImage("分配权限-悬停点击", "png");
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void dataGridView_RoleFunction_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and all its
                // child controls together in one off-screen pass.
                cp.ExStyle |= 0x02000000; // 防止闪烁 用双缓冲
                return cp;
            }
        }

        private void timer_HeartBeat_Tick(object sender, EventArgs e)
        {

        }

        private void RoleFunctionManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch { }
        }
    }
}
