/*
 * Runs a caller-supplied action on a BackgroundWorker thread while a modal ProcessForm shows
 * progress, then reports through the BackgroundWorkerCompleted event. Start hands a FileViewModel
 * to the worker and blocks in ShowDialog. When the work ends, the completed handler runs on the UI
 * thread: it copies file state from the open Main form, updates and closes the progress form, and
 * raises the event once ShowDialog has returned. All of this shares one BackgroundWorkerEventArgs
 * instance, cleared after each event, so BackgroundWork and the event handler must be set before
 * Start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AlneDor.ViewModels;
using AlneDor;
using Newtonsoft.Json;

namespace Fenrotia
{
    public class ProcessOperator
    {
        /// <summary>
        /// 空构造函数
        /// </summary>
        public ProcessOperator()
        {
            //初始化_backgroundWorker
            _backgroundWorker = new System.ComponentModel.BackgroundWorker();
            // Without this flag, CancelAsync in Cancel would throw InvalidOperationException.
            _backgroundWorker.WorkerSupportsCancellation = true;
            //初始化_processform
            _processForm = new ProcessForm();
            //初始化BackgroundWorkerEventArgs类的实例
            _eventArgs = new BackgroundWorkerEventArgs();
            //要执行的操作
            this._backgroundWorker.DoWork += new DoWorkEventHandler(this._backgroundWorker_DoWork);
            //操作完成后触发的事件
            this._backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._backgroundWorker_RunWorkerCompleted);
        }
        #region 成员变量
        /// <summary>
        /// 后台进程
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// 上传的进度窗体
        /// </summary>
        private ProcessForm _processForm;
        /// <summary>
        /// 此类的实例
        /// </summary>
        private BackgroundWorkerEventArgs _eventArgs;
        #endregion

        #region 成员方法
        #region 获取当前传输的文件信息
        /// <summary>
        /// 获取当前传输的文件信息
        /// </summary>
        public void GetFileViewModel()
        {
            // Both fields are cleared first, so a ResultInfo set earlier is replaced. With no Main
            // form open, both stay null.
            _eventArgs.FileViewModel = null;
            _eventArgs.ResultInfo = null;
            foreach (var item in Application.OpenForms)
            {
                // Every open Main form is checked, so a later one overwrites what an earlier one
                // set.
                if (item is Main)
                {
                    Main main = (Main)item;
                    if (main.FileViewModel != null)
                    {
                        // A new FileViewModel is filled field by field, so later changes to Main's
                        // own model do not alter what the event reports. A field added to
                        // FileViewModel must also be copied here.
                        _eventArgs.FileViewModel = new FileViewModel();
                        _eventArgs.FileViewModel.UserLogin = main.FileViewModel.UserLogin;
                        _eventArgs.FileViewModel.FileName = main.FileViewModel.FileName;
                        _eventArgs.FileViewModel.FileExtension = main.FileViewModel.FileExtension;
                        _eventArgs.FileViewModel.FileLocalPath = main.FileViewModel.FileLocalPath;
                        _eventArgs.FileViewModel.FileServerPath = main.FileViewModel.FileServerPath;
                        _eventArgs.FileViewModel.FileLength = main.FileViewModel.FileLength;
                        _eventArgs.FileViewModel.FileLengthShow = main.FileViewModel.FileLengthShow;
                        _eventArgs.FileViewModel.FileState = main.FileViewModel.FileState;
                        _eventArgs.FileViewModel.ProgressBarValue = main.FileViewModel.ProgressBarValue;
			            _eventArgs.FileViewModel.FileFrom=main.FileViewModel.FileFrom;
			            _eventArgs.FileViewModel.FileTo=main.FileViewModel.FileTo;
			            _eventArgs.FileViewModel.IFDirectory=main.FileViewModel.IFDirectory;
			            _eventArgs.FileViewModel.FileOffsetUp=main.FileViewModel.FileOffsetUp;
			            _eventArgs.FileViewModel.FileOffsetDown=main.FileViewModel.FileOffsetDown;
                        _eventArgs.FileViewModel.ErrorInfo = main.FileViewModel.ErrorInfo;
                    }
                    if (main.ResultInfo!=null&&main.ResultInfo.Length > 0)
                    {
                        // ResultInfo is taken only when non-empty, so an empty string leaves it
                        // null.
                        _eventArgs.ResultInfo = string.Empty;
                        _eventArgs.ResultInfo += main.ResultInfo;
                    }
                }
            }
        }
        #endregion
       
        #region 初始化当前传输的文件信息
        /// <summary>
        /// 初始化当前传输的文件信息
        /// </summary>
        public void InitialFileViewModel()
        {
            _eventArgs.FileViewModel = null;
            _eventArgs.ResultInfo = null;
        }
        #endregion

        #region 获取上传反馈的信息
        /// <summary>
        /// 获取上传反馈的信息
        /// </summary>
        public void GetResultInfo()
        {
            // Both null and "" become null.
            if (_processForm.ResultInfo!=null&&_processForm.ResultInfo.Length>0)
            {
                _eventArgs.ResultInfo = _processForm.ResultInfo;
            }
            else
            {
                _eventArgs.ResultInfo = null;
            }
        }
        #endregion

        #region 上传结束动作
        /// <summary>
        /// 上传结束动作
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件消息</param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //处理返回的错误信息
            if (_eventArgs.ResultInfo != null && _eventArgs.ResultInfo.Contains("ERROR:"))
            {
            }
            else
            {
                //处理返回文件
                this.GetFileViewModel();
            }

            // After an error (ResultInfo containing "ERROR:", as set in DoWork), the Main copy and
            // the message update are skipped, and the worker's marker and exception stay for the
            // event. Otherwise ResultInfo now comes from Main.
            if (_processForm.Visible)
            {
                //修改提示信息
                if (_eventArgs.ResultInfo != null && _eventArgs.ResultInfo.Contains("ERROR:"))
                {
                }
                else
                {
                    if (_eventArgs.FileViewModel != null)
                    {
                        // Four states set a message (upload failed, upload succeeded, download
                        // failed, download succeeded). Any other state leaves the previous text.
                        if (_eventArgs.FileViewModel.FileState == Global.ARRAY_FILESTATE[3])
                        {
                            _processForm.MessageInfo = "文件" + "上传失败";
                        }
                        else if (_eventArgs.FileViewModel.FileState == Global.ARRAY_FILESTATE[2])
                        {
                            _processForm.MessageInfo = "文件" + "上传成功";
                        }
                        else if (_eventArgs.FileViewModel.FileState == Global.ARRAY_FILESTATE[7])
                        {
                            _processForm.MessageInfo = "文件" + "下载失败";
                        }
                        else if (_eventArgs.FileViewModel.FileState == Global.ARRAY_FILESTATE[6])
                        {
                            _processForm.MessageInfo = "文件" + "下载成功";
                        }
                    }
                }
                //关闭并释放资源
                try
                {
                    // Setting DialogResult ends the ShowDialog call in Start. Any exception from
                    // closing or disposing is ignored.
                    // 用 DialogResult 关闭模态进度窗体：另一个模态窗体（主界面、消息框底板、播放窗口等）是活动窗口时
                    // Mono 不理会 Close()，却仍把窗体记为已关闭，FormClosed 不再触发，ShowDialog 停用的窗体就一直停用
                    _processForm.DialogResult = DialogResult.OK;
                    // After this the instance has no progress form, so MessageInfo, ProcessValue
                    // and Start would hit a null reference. Each operation needs a new
                    // ProcessOperator.
                    _processForm.Dispose();
                    _processForm = null;
                }
                catch (Exception)
                {
                }
            }
            // While Start is still inside ShowDialog, the completion is raised after ShowDialog
            // returns (see RaiseCompleted): handlers often open dialogs of their own, and under
            // Mono a dialog opened from inside the closing progress dialog's loop leaves that loop
            // running, so the whole window stays disabled.
            if (_inDialog)
            {
                // Example: Start calls RunWorkerAsync, then ShowUntilCompleted sets _inDialog and
                // enters ShowDialog. The completion is posted to the UI thread and runs inside
                // that dialog's message loop, so it lands here, and RaiseCompleted runs after
                // ShowDialog returns.
                _completedPending = true;
            }
            else
            {
                RaiseCompleted();
            }
        }

        /// <summary>
        /// Start 正在显示进度窗体（ShowDialog 尚未返回）
        /// </summary>
        private bool _inDialog = false;
        /// <summary>
        /// 后台操作已完成，等 ShowDialog 返回后再触发完成事件
        /// </summary>
        private bool _completedPending = false;

        /// <summary>
        /// 触发完成事件
        /// </summary>
        private void RaiseCompleted()
        {
            // Clearing the flag first keeps ShowUntilCompleted from raising the same completion
            // again.
            _completedPending = false;
            // Handlers get a null sender and the shared _eventArgs, which InitialFileViewModel
            // clears right after they return. A handler must copy FileViewModel or ResultInfo if
            // it needs them later.
            if (BackgroundWorkerCompleted != null)
            {
                //处理文件完成事件
                BackgroundWorkerCompleted(null, _eventArgs);
            }
            //恢复变量值
            this.InitialFileViewModel();
        }

        /// <summary>
        /// 显示进度窗体直到后台操作完成，然后触发完成事件
        /// </summary>
        private void ShowUntilCompleted(Form owner)
        {
            _inDialog = true;
            try
            {
                if (owner == null)
                {
                    _processForm.ShowDialog();
                }
                else
                {
                    _processForm.ShowDialog(owner);
                }
            }
            finally
            {
                // The flag is reset even if ShowDialog throws.
                _inDialog = false;
            }
            // If the dialog closed before the work finished, _inDialog was already false, and the
            // completed handler raised the event itself.
            if (_completedPending)
            {
                RaiseCompleted();
            }
        }
        #endregion

        #region 上传动作,JARVIS项目

        #region 上传动作,JARVIS
        /// <summary>
        /// 上传动作,JARVIS
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">事件消息</param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. With no BackgroundWork set, nothing happens and
            // completion still fires. Cancellation is checked only once, before the action starts.
            if (BackgroundWork != null)
            {
                try
                {
                    //该方法检查客户端是否已经启用取消请求  
                    if (_backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        BackgroundWork((FileViewModel)e.Argument);
                    }

                }
                catch (Exception ex)
                {
                    // The exception is kept here instead of reaching
                    // RunWorkerCompletedEventArgs.Error. The "ERROR:" marker is what the completed
                    // handler tests.
                    _eventArgs.ResultInfo = "ERROR:";
                    _eventArgs.BackGroundException = ex;
                }
            }
        }
        #endregion

        #endregion

        #region 开始进度条
        /// <summary>
        /// 开始进度条,指定窗体
        /// </summary>
        public void Start()
        {
            // Shows the progress form without starting the worker or deferring the event, and
            // blocks until the form is closed.
            _processForm.ShowDialog();
        }
        /// <summary>
        /// 开始进度条,指定窗体
        /// </summary>
        /// <param name="s">当前窗体的大小</param>
        /// <param name="e">父窗体</param>
        /// <param name="fileViewModel">FileViewModel</param>
        public void Start(Size s, Form e, FileViewModel fileViewModel)
        {
            // 开始后台操作  
            _backgroundWorker.RunWorkerAsync(fileViewModel);
            //显示进度条
            _processForm.StartPosition = FormStartPosition.CenterParent;
            // The worker is started before the dialog opens, and RunWorkerAsync throws if it is
            // still busy. Example: s of 800x600 and a 300x100 form give Location (250, 250).
            _processForm.Location = new Point((s.Width - _processForm.Width) / 2, (s.Height - _processForm.Height) / 2);
            ShowUntilCompleted(e);
        }
        /// <summary>
        /// 开始进度条,默认桌面
        /// </summary>
        /// <param name="fileViewModel">FileViewModel</param>
        public void Start(FileViewModel fileViewModel)
        {
            // 开始后台操作  
            _backgroundWorker.RunWorkerAsync(fileViewModel);
            //显示进度条
            _processForm.StartPosition = FormStartPosition.CenterScreen;
            ShowUntilCompleted(null);
        }
        #endregion

        #region 关闭资源
        /// <summary>
        /// 关闭资源
        /// </summary>
        public void Cancel()
        {
            // CancelAsync only sets CancellationPending, which DoWork reads once before the
            // action, so work already running is not stopped.
            _backgroundWorker.CancelAsync();
            _backgroundWorker.Dispose();
        }
        #endregion
        #endregion
        #region 公共属性

        /// <summary>
        /// 成功完成后台上传后触发
        /// </summary>
        public event EventHandler<BackgroundWorkerEventArgs> BackgroundWorkerCompleted;

        /// <summary>
        /// 后台操作委托
        /// </summary>
        public Action<FileViewModel> BackgroundWork { get; set; }

        /// <summary>
        /// 显示的消息内容
        /// </summary>
        public string MessageInfo
        {
            // Forwards to the progress form, so it fails once that form has been disposed and
            // cleared after completion; the same holds for ProcessValue.
            set
            {
                _processForm.MessageInfo = value;
            }
        }

        /// <summary>
        /// 进度条当前值，默认0   进度进行时不设置进度条的值
        /// </summary>
        public int ProcessValue
        {
            set
            {
                _processForm.ProcessValue = value;
            }
        }
        #endregion
    }

    #region 上传动作附带的信息

    /// <summary>
    /// Carries one run's results to BackgroundWorkerCompleted: the copied file model and
    /// ResultInfo, or on failure the caught exception with ResultInfo set to "ERROR:".
    /// </summary>
    public class BackgroundWorkerEventArgs : EventArgs
    {
        /// <summary>
        /// 后台执行时的错误信息
        /// </summary>
        public Exception BackGroundException { get; set; }

        /// <summary>
        /// 文件信息
        /// </summary>
        public FileViewModel FileViewModel { get; set; }

        /// <summary>
        /// 结果信息
        /// </summary>
        public string ResultInfo { get; set; }
    }
    #endregion
}
