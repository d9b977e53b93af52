/*
 * A fixed-border, centered dialog with no control box or taskbar button shows a message label
 * above a progress bar. Callers drive it through MessageInfo and ProcessValue, and can keep a
 * result text in ResultInfo.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// 文件上传下载的进度窗体（ProcessOperator、ProcessOperatorWeed 使用）
    /// </summary>
    public class ProcessForm : Form
    {
        private Label lab_Message;
        private ProgressBar progressBar;

        /// <summary>
        /// 上传下载反馈的信息
        /// </summary>
        public string ResultInfo { get; set; }

        /// <summary>
        /// 显示的提示信息
        /// </summary>
        public string MessageInfo
        {
            get { return lab_Message.Text; }
            set { lab_Message.Text = value; }
        }

        /// <summary>
        /// 进度值（0-100）
        /// </summary>
        public int ProcessValue
        {
            get { return progressBar.Value; }
            // Clamps to 0–100, the bar's default range, so 150 becomes 100 and -5 becomes 0
            // instead of throwing.
            set { progressBar.Value = value < 0 ? 0 : (value > 100 ? 100 : value); }
        }

        public ProcessForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lab_Message = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lab_Message.Font = new Font("微软雅黑", 10.5F);
            this.lab_Message.Location = new Point(20, 20);
            this.lab_Message.Size = new Size(360, 24);
            this.lab_Message.Text = "正在处理，请稍候";
            this.progressBar.Location = new Point(20, 56);
            this.progressBar.Size = new Size(360, 22);
            this.ClientSize = new Size(400, 100);
            this.Controls.Add(this.lab_Message);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = "进度";
            this.ResumeLayout(false);
        }
    }
}
