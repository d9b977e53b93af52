/*
 * Shows the user agreement in a borderless dialog. On Load it applies the control images, then
 * fetches the agreement text from the service into the read-only rich text box. Load failures are
 * reported through MessageHelper and the form stays open. The agree image sets DialogResult to OK
 * before closing, so a caller can tell agreeing apart from closing with the corner button.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using FenrotiaSystemModel.Model;
using AlneDor.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Runtime.Serialization.Json;

namespace Fenrotia.基础信息管理
{
    public partial class UserAgreement : Form
    {
        public string Title = string.Empty;
        public string backMessage =string.Empty;
        #region 消息
        public UserAgreement()
        {
            InitializeComponent();
        }
        private void btn_Close_MouseEnter(object sender, EventArgs e)
        {
            // Hover and leave swap between the highlighted and normal close images; InitImage sets
            // the normal one at load.
            this.btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-悬停点击-弹窗", "png");
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void btn_Sure_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so it is already OK when a modal caller's
            // ShowDialog returns; the close button does not set it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void UserAgreement_Load(object sender, EventArgs e)
        {
            InitImage();
            InitContent();
        }

        /// <summary>
        /// 初始化图片
        /// </summary>
        private void InitImage()
        {
            // Stretch makes each image fill its control's designer size instead of the centered
            // layout set in the designer.
            this.panel_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Sure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            this.panel_Download.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.pictureBox1.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            this.btn_Sure.BackgroundImage = ImageHelper.GetImage("我同意-原","png");
            this.pictureBox1.BackgroundImage = ImageHelper.GetImage("协议-背景", "png");
        }

        /// <summary>
        /// 加载协议内容
        /// </summary>
        private void InitContent()
        {
            try 
            {
                string backMessage = ServicesAPI.Connect(proxy => proxy.GetUserAgreemnet());
                // A reply counts as an error when it contains "ERROR:" anywhere; otherwise the
                // whole reply becomes the agreement text.
                if (!backMessage.Contains("ERROR:"))
                {
                    this.rtb_Content.Text = backMessage;
                }
                else 
                {
                    if (backMessage.Contains("网络异常"))
                    {
                        // Only network-error replies show the service's own text. Substring drops
                        // the first six characters, so "ERROR:网络异常" shows "网络异常". Other errors get
                        // the generic message.
                        ShowTiShi(backMessage.Substring("ERROR:".Length), "3");
                    }
                    else
                    {
                        ShowTiShi("用户协议内容加载失败，请稍后重试", "3");
                    }
                }
            }
            catch(Exception)
            {
                ShowTiShi("用户协议内容加载失败，请稍后重试", "3");
            }
        }


        private void ShowTiShi(string content, string tishi = "3")
        {
            // The message box title is the registration prefix plus the level code, and the box is
            // placed relative to this form's current location and size.
            MessageHelper.BoxShow("用户注册|" + tishi, content, this.Location, this.Size, this, false);
        }

        private void btn_Sure_MouseEnter(object sender, EventArgs e)
        {
            this.btn_Sure.BackgroundImage = ImageHelper.GetImage("我同意-悬停点击", "png");
        }

        private void btn_Sure_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Sure.BackgroundImage = ImageHelper.GetImage("我同意-原", "png");
        }

        private void UserAgreement_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch
            { }
        }
    }
}
