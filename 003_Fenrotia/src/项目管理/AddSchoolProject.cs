/*
 * Adds a school feature project or renames one in a borderless dialog driven by the pipe-separated
 * Title assigned before display. Load splits Title into the heading, the project ID and the
 * current name, and sets the button image for the mode. The add button checks the trimmed name,
 * encodes the login fields and the name with JiaJieMi.EncodeStr, and calls XinZeng_SchoolProject
 * or XiuGai_SchoolProject via ServicesAPI.Connect. The form closes with DialogResult.OK only when
 * the reply lacks "ERROR:".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlneDor.Helper;

namespace Fenrotia.项目管理
{
    /// <summary>
    /// 类名: AddSchoolProject
    /// 描述: 添加、修改学校特色项目（由SchoolProjectManager通过MessageHelper.AddBoxShow打开）
    /// Title: "添加特色项目" 为添加；"修改特色项目|项目ID|项目名称" 为修改。
    /// 成功后DialogResult为OK，SchoolProjectManager随后重新查询。
    /// </summary>
    public partial class AddSchoolProject : Form
    {
        #region 参数区
        /// <summary>
        /// 标题，修改时为 "修改特色项目|项目ID|项目名称"
        /// </summary>
        public string Title = "提示信息";

        //是否为修改
        private bool IFXiuGai = false;
        //修改的项目ID
        private string ProjectID = string.Empty;

        /// <summary>
        /// These are taken from Global.Items once at construction; an absent key becomes an empty
        /// string rather than an exception.
        /// </summary>
        string strUserLogin = !Global.Items.ContainsKey("UserLogin") ? "" : Global.Items["UserLogin"].ToString();
        string strPassword = !Global.Items.ContainsKey("Password") ? "" : Global.Items["Password"].ToString();
        string strMac = !Global.Items.ContainsKey("Mac") ? "" : Global.Items["Mac"].ToString();
        string strClientVer = !Global.Items.ContainsKey("ClientVer") ? "" : Global.Items["ClientVer"].ToString();
        #endregion

        public AddSchoolProject()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void AddSchoolProject_Load(object sender, EventArgs e)
        {
            InitImage();

            //title字符串以|分割：标题|项目ID|项目名称
            string[] titleLine = Title.Split('|');
            label3.Text = titleLine[0];
            // Both the keyword and three or more parts are required; "修改特色项目|7" has two parts and
            // opens in add mode with no ID.
            if (titleLine[0].Contains("修改") && titleLine.Length >= 3)
            {
                IFXiuGai = true;
                // For "修改特色项目|7|X|Y", ProjectID is "7" and the rejoined name is "X|Y".
                ProjectID = titleLine[1];
                //项目名称本身含有|时，后面的部分仍属于名称
                txt_ProjectName.Text = string.Join("|", titleLine, 2, titleLine.Length - 2);
                // This image must agree with IFXiuGai, which the hover handlers use to pick the
                // image pair.
                btn_add.BackgroundImage = ImageHelper.GetImage("修改-原", "png");
            }
            else
            {
                IFXiuGai = false;
                btn_add.BackgroundImage = ImageHelper.GetImage("添加-原", "png");
            }
        }

        private void InitImage()
        {
            // Stretch overrides the designer's Center layout so the images fill the 70x36 buttons
            // and the bar.
            this.panel_Taler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_add.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;

            this.panel_Taler.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }
        #endregion

        #region 功能区
        /// <summary>
        /// 检查输入，通过返回null，否则返回提示
        /// </summary>
        private string GetClentInfo()
        {
            // The trimmed text is both checked and sent, so leading or trailing spaces never
            // count.
            string strName = txt_ProjectName.Text.Trim();
            if (strName.Length == 0)
            {
                return "请输入特色项目名称";
            }
            //1个汉字占2个字符
            if (strName.Sum(c => c > 127 ? 2 : 1) > 50)
            {
                // Weight is 2 per character above 127 and 1 otherwise: 20 Chinese characters plus
                // 10 Latin letters weigh 50 and pass, and one more Latin letter makes 51 and
                // fails.
                return "特色项目名称超过25个汉字或50个英文字符";
            }
            return null;
        }

        //添加或修改
        private void btn_add_Click(object sender, EventArgs e)
        {
            // The prefix is set from the mode at click time and shared by all error messages
            // below.
            string strFail = IFXiuGai ? "修改失败" : "新增失败";
            try
            {
                string strMsg = GetClentInfo();
                if (strMsg != null)
                {
                    // No service call is made, and the dialog stays open so the name can be fixed.
                    MessageHelper.BoxShow("学校特色项目管理|3", strFail + "\r\n" + strMsg, this.Location, this.Size, this);
                    return;
                }

                // GetSign builds the sign from the four login fields; the sign and each sent value
                // are encoded before the call.
                string e_strSign = JiaJieMi.EncodeStr(JiaJieMi.GetSign(strUserLogin, strPassword, strClientVer, strMac));
                string e_strUserLogin = JiaJieMi.EncodeStr(strUserLogin);
                string e_strPassword = JiaJieMi.EncodeStr(strPassword);
                string e_strClientVer = JiaJieMi.EncodeStr(strClientVer);
                string e_strMac = JiaJieMi.EncodeStr(strMac);
                string e_Name = JiaJieMi.EncodeStr(txt_ProjectName.Text.Trim());

                string backMessage = string.Empty;
                if (IFXiuGai)
                {
                    string e_ID = JiaJieMi.EncodeStr(ProjectID);
                    backMessage = ServicesAPI.Connect(proxy => proxy.XiuGai_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_ID, e_Name));
                }
                else
                {
                    backMessage = ServicesAPI.Connect(proxy => proxy.XinZeng_SchoolProject(e_strSign, e_strUserLogin, e_strPassword, e_strClientVer, e_strMac, e_Name));
                }

                // The reply carries failure as text; dropping the first six characters turns
                // "ERROR:abc" into "abc".
                if (backMessage.Contains("ERROR:"))
                {
                    MessageHelper.BoxShow("学校特色项目管理|3", strFail + "\r\n" + backMessage.Substring("ERROR:".Length), this.Location, this.Size, this);
                    return;
                }

                // OK is set only here, after the success message, so every failure keeps the
                // dialog open.
                MessageHelper.BoxShow("学校特色项目管理|1", IFXiuGai ? "修改成功" : "添加成功", this.Location, this.Size, this);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A closed-channel message becomes a timeout prompt; other exceptions show the
                // retry text with the mode's failure prefix.
                if (ex.Message.Contains("此通道已无法再用于发送消息，因为输出会话由于启动的服务器关机而自动关闭"))
                {
                    MessageHelper.BoxShow("学校特色项目管理|3", "连接超时，请切换页面后重试", this.Location, this.Size, this);
                }
                else
                {
                    MessageHelper.BoxShow("学校特色项目管理|3", strFail + ",请稍后重试", this.Location, this.Size, this);
                }
            }
        }

        //取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel makes this exit's result differ from the OK set after a successful save.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 样式
        private void btn_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void btn_cancel_MouseLeave(object sender, EventArgs e)
        {
            this.btn_cancel.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }

        private void btn_add_MouseEnter(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage(IFXiuGai ? "修改-悬停点击" : "添加-悬停点击", "png");
        }

        private void btn_add_MouseLeave(object sender, EventArgs e)
        {
            this.btn_add.BackgroundImage = ImageHelper.GetImage(IFXiuGai ? "修改-原" : "添加-原", "png");
        }
        #endregion
    }
}
