/*
 * Edits one operation time slot. Load reads the row passed in backMessage and shows its read-only
 * names. InitialTime then asks the server for that slot's current start and end and its IDs. The
 * modify button checks the pickers, writes the times and the open flag into the same attributes
 * object, and sends the whole object to the server. All of this shares
 * p_OperateTimeAttributes_XiuGai and the credential fields, so Load has to run before
 * btn_add_Click can send anything meaningful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Attributes;
using AlneDor.Helper;
using AlneDor.ViewModels;
using Inbar.Core.Json;

namespace Fenrotia.系统管理
{
    /// <summary>
    /// 类名: ModifyOperationTime
    /// 描述: 修改平台操作时段的开始/结束时间和是否开放；角色、功能、机构、项目、学段只显示不修改
    /// 由OperationTime通过MessageHelper.AddShow(..., "ModifyOperationTime", 行数据)打开，
    /// backMessage为OperateTimeAttributes_XiuGai的Json（OTSettingID、各名称、ProjectID、IFOpen）。
    /// 当前的开始/结束时间按OTSettingID查询后显示。成功后DialogResult为OK，OperationTime随后重新查询。
    /// </summary>
    public partial class ModifyOperationTime : Form
    {
        #region 参数区
        /// <summary>
        /// 标题（页面名称，用于提示框）
        /// </summary>
        public string Title = "提示信息";
        /// <summary>
        /// 调用页面传入的信息：OperateTimeAttributes_XiuGai的Json
        /// </summary>
        public string backMessage = "";

        /// <summary>
        /// The credentials are read from Global.Items once, when the form is built, so later
        /// changes to Global.Items are not seen. A missing key gives an empty string instead of an
        /// exception.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();

        //修改参数
        OperateTimeAttributes_XiuGai p_OperateTimeAttributes_XiuGai = new OperateTimeAttributes_XiuGai();
        #endregion

        public ModifyOperationTime()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void ModifyOperationTime_Load(object sender, EventArgs e)
        {
            InitImage();
            label3.Text = "修改" + Title;

            //查询不到原时段时的默认值
            dtp_StartDate.Value = DateTime.Today;
            dtp_StartTime.Value = DateTime.Today;
            // These defaults make a fallback range from today at 00:00 to tomorrow at 00:00, one
            // day long. If the lookup fails and the user changes nothing, the end-after-start
            // check in GetClentInfo still passes.
            dtp_EndDate.Value = DateTime.Today.AddDays(1);
            dtp_EndTime.Value = DateTime.Today;
            cbb_IFOpen.SelectedItem = "是";

            try
            {
                // A JSON error and a null result both land in the catch. That shows the message
                // and returns before the labels and InitialTime run, so the pickers keep their
                // defaults.
                OperateTimeAttributes_XiuGai attrXiuGai = JsonSerializer.DataContractJsonDeserialize<OperateTimeAttributes_XiuGai>(backMessage);
                if (attrXiuGai == null)
                {
                    throw new Exception("没有修改信息");
                }
                p_OperateTimeAttributes_XiuGai = attrXiuGai;
            }
            catch (Exception)
            {
                MessageHelper.BoxShow(Title + "|3", "获取修改信息失败，请关闭后重试", this.Location, this.Size, this);
                return;
            }

            lab_RoleName.Text = p_OperateTimeAttributes_XiuGai.RoleName;
            lab_FunctionName.Text = p_OperateTimeAttributes_XiuGai.FunctionName;
            lab_OrganName.Text = p_OperateTimeAttributes_XiuGai.OrganName;
            lab_ProjectName.Text = p_OperateTimeAttributes_XiuGai.ProjectName;
            lab_PhaseName.Text = p_OperateTimeAttributes_XiuGai.PhaseName;
            // Only the two items the combo box holds are accepted. Any other stored value leaves
            // the default "是" selected.
            if (p_OperateTimeAttributes_XiuGai.IFOpen == "是" || p_OperateTimeAttributes_XiuGai.IFOpen == "否")
            {
                cbb_IFOpen.SelectedItem = p_OperateTimeAttributes_XiuGai.IFOpen;
            }

            // This must come after the deserialized object is stored, because the query filters on
            // its OTSettingID.
            InitialTime();
        }

        private void InitImage()
        {
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            // The images are looked up by name and stretched to fill each control. The mouse-leave
            // handlers restore these same "-原" images.
            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        /// <summary>
        /// 按OTSettingID查询该时段，显示原来的开始/结束时间，并取得角色、功能、机构、学段的ID
        /// </summary>
        private void InitialTime()
        {
            try
            {
                OperateTimeAttributes_ChaXun p_OperateTimeAttributes_ChaXun = new OperateTimeAttributes_ChaXun();
                p_OperateTimeAttributes_ChaXun.OTSettingID = p_OperateTimeAttributes_XiuGai.OTSettingID;
                // The other filter fields get the fixed values "-1" and "全部". The reply is
                // filtered again by OTSettingID below, so the match depends only on that ID.
                p_OperateTimeAttributes_ChaXun.RoleID = "-1";
                p_OperateTimeAttributes_ChaXun.FunctionID = "-1";
                p_OperateTimeAttributes_ChaXun.OragnID = "-1";
                p_OperateTimeAttributes_ChaXun.PhaseID = "-1";
                p_OperateTimeAttributes_ChaXun.ProjectID = "全部";
                string attributeChaXun = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_ChaXun>(p_OperateTimeAttributes_ChaXun);
                // Without a MaxQueryNum entry, 100 is used as the row limit for the query.
                int maxQueryNum = !Global.Items.ContainsKey("MaxQueryNum") ? 100 : Global.Items["MaxQueryNum"].ToString().ToInt32();
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string strBack = ServicesAPI.Connect(proxy => proxy.OperateTime_ChaXun(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                    JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributeChaXun), JiaJieMi.EncodeStr(maxQueryNum.ToString()), JiaJieMi.EncodeStr("1"), "0"));
                // An "ERROR:" reply or a blank reply leaves the default times and the IDs that
                // came with backMessage.
                if (strBack.Contains("ERROR:") || strBack.Trim().Length == 0)
                {
                    return;
                }
                List<OperateTimeViewModel> lstViewModel = JsonSerializer.DataContractJsonDeserialize<List<OperateTimeViewModel>>(strBack);
                // If the slot is not among the returned rows, for example because the row limit
                // cut it off, nothing is changed.
                OperateTimeViewModel model = lstViewModel.Where(s => s.OTSettingID == p_OperateTimeAttributes_XiuGai.OTSettingID).FirstOrDefault();
                if (model == null)
                {
                    return;
                }
                // The IDs come from the server row rather than from backMessage, so the modify
                // request carries them.
                p_OperateTimeAttributes_XiuGai.RoleID = model.RoleID;
                p_OperateTimeAttributes_XiuGai.FunctionID = model.FunctionID;
                p_OperateTimeAttributes_XiuGai.PhaseID = model.PhaseID;
                p_OperateTimeAttributes_XiuGai.OragnID = model.OrganID;

                DateTime dtStart;
                DateTime dtEnd;
                // Start and end are parsed separately, and a side that fails to parse keeps its
                // default. The time picker gets the full value, but only its time of day is read
                // back later.
                if (DateTime.TryParse(model.StartFullTime, out dtStart))
                {
                    dtp_StartDate.Value = dtStart.Date;
                    dtp_StartTime.Value = dtStart;
                }
                if (DateTime.TryParse(model.EndFullTime, out dtEnd))
                {
                    dtp_EndDate.Value = dtEnd.Date;
                    dtp_EndTime.Value = dtEnd;
                }
            }
            catch (Exception)
            {
                //取不到原时间时保留默认值，由用户重新选择
            }
        }
        #endregion

        #region 功能区
        /// <summary>
        /// 检查输入并填充修改参数，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            // Without an OTSettingID the server would not know which slot to change, so the check
            // stops here before any request is sent.
            if (p_OperateTimeAttributes_XiuGai.OTSettingID.IsNullOrEmpty())
            {
                return "没有获取到修改的操作时段，请关闭后重试";
            }
            if (cbb_IFOpen.SelectedItem == null)
            {
                return "请选择是否开放";
            }
            // The date part comes from one picker and the time of day from the other. Example: a
            // start date of day D with 08:30, and an end date of D with 08:30, give equal values,
            // which the check below rejects because it uses <=.
            DateTime dtStart = dtp_StartDate.Value.Date + dtp_StartTime.Value.TimeOfDay;
            DateTime dtEnd = dtp_EndDate.Value.Date + dtp_EndTime.Value.TimeOfDay;
            if (dtEnd <= dtStart)
            {
                return "结束时间必须晚于开始时间";
            }

            // Every format uses a 24-hour clock (HH), so 14:05 is sent as "14:05:05"-style text
            // with hours 00 to 23, never as a 12-hour value.
            p_OperateTimeAttributes_XiuGai.StartDate = dtStart.ToString("yyyy-MM-dd");
            p_OperateTimeAttributes_XiuGai.StartTime = dtStart.ToString("HH:mm:ss");
            p_OperateTimeAttributes_XiuGai.EndDate = dtEnd.ToString("yyyy-MM-dd");
            p_OperateTimeAttributes_XiuGai.EndTime = dtEnd.ToString("HH:mm:ss");
            p_OperateTimeAttributes_XiuGai.StartTimeFull = dtStart.ToString("yyyy-MM-dd HH:mm:ss");
            p_OperateTimeAttributes_XiuGai.EndTimeFull = dtEnd.ToString("yyyy-MM-dd HH:mm:ss");
            p_OperateTimeAttributes_XiuGai.IFOpen = cbb_IFOpen.SelectedItem.ToString();
            // A null return means every check passed and the attributes object is filled. Any
            // other value is the message to show.
            return null;
        }

        //修改
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs first, so invalid input never reaches the server.
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败\r\n" + strMsg, this.Location, this.Size, this);
                    return;
                }

                string attributesString = JsonSerializer.DataContractJsonSerialize<OperateTimeAttributes_XiuGai>(p_OperateTimeAttributes_XiuGai);
                string strSign = JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac);
                string strBack = ServicesAPI.Connect(proxy => proxy.OperateTime_Modify(JiaJieMi.EncodeStr(strSign), JiaJieMi.EncodeStr(strUserLogin), JiaJieMi.EncodeStr(strPassword),
                    JiaJieMi.EncodeStr(strClientVer), JiaJieMi.EncodeStr(strMac), JiaJieMi.EncodeStr(attributesString)));
                // On an error reply, the text after the "ERROR:" prefix length is shown, and the
                // form stays open so the user can correct the input.
                if (strBack.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败\r\n" + strBack.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }

                MessageHelper.BoxShow(Title + "|1", "修改成功", this.Location, this.Size, this);
                // OK tells the opening page that the change was saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Only this exact exception text gets the timeout prompt. Every other exception
                // shows the generic failure message.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow(Title + "|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow(Title + "|3", "修改失败,请稍后重试", this.Location, this.Size, this);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was changed.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 样式
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            // While the pointer is over the button, the hover image replaces the normal one.
            // MouseLeave puts the normal image back.
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            // Same hover swap for the modify button; the matching MouseLeave handler restores
            // "修改-原".
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
        }
        #endregion
    }
}
