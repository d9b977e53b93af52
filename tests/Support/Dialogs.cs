using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 在测试线程上代替用户回应程序弹出的模态窗口：消息框（BounceWindowNew/BounceWindowNewForm）按“确定”关闭并记下内容，
    /// 其它对话框交给登记的处理方法（例如填写字段后点确定）。
    /// 用法：using (var dialogs = new Dialogs()) { ...调用程序自己的方法...; dialogs.Messages }
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// This Forms timer ticks on the UI thread. It also ticks while a modal dialog runs its own
        /// message loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// A form being closed may still be open on the next tick. This set keeps it from being
        /// counted or handled twice.
        /// </summary>
        private readonly HashSet<Form> handled = new HashSet<Form>();

        /// <summary>
        /// 弹出过的消息框内容，按出现顺序
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// 消息框的回答（默认“确定”）
        /// </summary>
        public DialogResult Answer { get; set; } = DialogResult.OK;

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>
        /// 对话框 T 出现时调用 handler（它负责关闭对话框）
        /// </summary>
        public Dialogs On<T>(Action<T> handler) where T : Form
        {
            // Registering the same dialog type again replaces the earlier handler.
            handlers[typeof(T)] = f => handler((T)f);
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            List<Form> forms;
            try
            {
                // Copying first means closing forms inside the loop does not change the collection
                // being walked.
                forms = Application.OpenForms.Cast<Form>().ToList();
            }
            catch (InvalidOperationException)
            {
                // 程序在后台线程上打开、关闭 FileUpAndDown 时窗体集合正在变，下一次再看；
                // 异常若从 Tick 抛出，Mono 的计时器就一直停在“忙”上，之后的消息框再没人回答
                return;
            }
            foreach (Form form in forms)
            {
                // A form not yet visible is picked up on a later tick.
                if (!form.Visible || handled.Contains(form))
                {
                    continue;
                }
                if (form is BounceWindowNew || form is BounceWindowNewForm)
                {
                    handled.Add(form);
                    // A null Content is recorded as "", so every message box adds exactly one
                    // entry.
                    Messages.Add((string)form.GetType().GetField("Content").GetValue(form) ?? "");
                    // DialogResult is set before Close so that ShowDialog returns Answer.
                    form.DialogResult = Answer;
                    form.Close();
                }
                else if (handlers.ContainsKey(form.GetType()))
                {
                    handled.Add(form);
                    handlers[form.GetType()](form);
                }
            }
        }

        public void Dispose()
        {
            // Stopping first keeps a pending tick from running on a disposed timer.
            timer.Stop();
            timer.Dispose();
        }
    }
}
