using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 所有测试的窗体都在同一个界面线程上创建和操作：xunit 的各个测试在不同的线程上运行，而 Mono 的 WinForms
    /// 在几个线程上先后显示窗体时会出错（测试进程卡住或退出）；xunit 线程上的同步上下文也不是 WinForms 的，
    /// 页面 BackgroundWorker 的完成事件会送不回界面线程。
    /// 用法：Ui.Run(dialogs => { ...调用程序自己的方法...; dialogs.Messages });
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// 在界面线程上运行测试内容（Dialogs 回答消息框与登记的对话框），结束时关闭打开的窗体；断言失败交回测试线程
        /// </summary>
        public static void Run(Action<Dialogs> body)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        using (Dialogs dialogs = new Dialogs())
                        {
                            body(dialogs);
                        }
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            form.Close();
                        }
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }
    }
}
