using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IxnoLio.Tests
{
    /// <summary>Runs a test body on one STA thread with a real form shown under Xvfb.</summary>
    static class Gui
    {
        static Gui()
        {
            // Mono knows the active window only from a window manager: without one SendKeys has nowhere to go.
            try
            {
                var manager = Process.Start(new ProcessStartInfo("matchbox-window-manager", "-use_titlebar no") { UseShellExecute = false });
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { manager.Kill(); } catch (Exception) { } };
                Thread.Sleep(500);
            }
            catch (Exception) { }
            var thread = new Thread(Serve) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // Mono's WinForms serves one GUI thread per process: a second thread's message loop never returns.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static void Serve()
        {
            foreach (var job in work.GetConsumingEnumerable())
                job();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
                throw new Exception("GUI test failed: " + failure.Message, failure);
        }

        /// <summary>
        /// Runs the message loop for a while, as Application.Run does in the program, so that what is queued
        /// (focus changes, the keys SendKeys sends, dialog keys) is handled.
        /// </summary>
        public static void Pump(int milliseconds = 300)
        {
            using (var context = new ApplicationContext())
            using (var timer = new System.Windows.Forms.Timer { Interval = milliseconds })
            {
                timer.Tick += (s, e) => context.ExitThread();
                timer.Start();
                Application.Run(context);
            }
        }

        /// <summary>Runs a ribbon button's handler as a click does and returns the MDI child it shows.</summary>
        public static T Open<T>(MDI_MainForm main, string handler) where T : Form
        {
            Handle(main, handler);
            Pump();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>Runs a private event handler of a window (a ribbon button's, or a form's own) as its event does.</summary>
        public static void Handle(object owner, string handler, EventArgs args = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });
        }

        /// <summary>Runs <paramref name="body"/> on the first shown form of type T (a dialog shown modally meanwhile) while the returned timer runs.</summary>
        public static System.Windows.Forms.Timer WhenShown<T>(Action<T> body) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                body(form);
            };
            timer.Start();
            return timer;
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs <paramref name="body"/> with the main window shown, answering every message box with <paramref name="answer"/>;
        /// closes all windows at the end, confirming the close of a record still open.
        /// </summary>
        public static List<string> WithMain(DialogResult answer, Action<MDI_MainForm> body)
        {
            var texts = new List<string>();
            using (var main = new MDI_MainForm())
            {
                main.Show();
                Pump();
                try
                {
                    using (AnswerMessages(texts, answer))
                        body(main);
                }
                finally
                {
                    using (AnswerMessages(new List<string>(), DialogResult.Yes))
                    {
                        foreach (Form child in main.MdiChildren) child.Close();
                        Pump();
                    }
                }
            }
            return texts;
        }

        /// <summary>Raises a control's protected On* method, as a key press or focus change would.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { args });
        }

        /// <summary>Presses the mouse on a grid cell, as a user's click does.</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            var cell = grid.GetCellDisplayRectangle(column, row, false);
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
        }

        /// <summary>
        /// Answers every message box shown on the GUI thread while the returned timer runs: its text is kept in
        /// <paramref name="texts"/> and it is closed with <paramref name="answer"/>, as a user pressing that button.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerMessages(List<string> texts, DialogResult answer = DialogResult.OK)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible) continue;
                    var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add((string)field.GetValue(form));
                    form.DialogResult = answer;
                    break;
                }
            };
            timer.Start();
            return timer;
        }
    }
}
