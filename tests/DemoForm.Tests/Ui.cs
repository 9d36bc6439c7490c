using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SolvoRio.com.Services;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DemoForm.Tests
{
    /// <summary>
    /// Runs each test on one UI thread, in a new working folder (so with a new database), with the
    /// administrator logged on. The modal forms that a test opens go, in order, to the handlers
    /// it queued with Expect (WaitForm, which closes itself, aside); message boxes are answered with their first button (OK, Yes), and their texts kept in
    /// Messages.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
        private static readonly Queue<Action<Form>> _handlers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> _seen = new HashSet<Form>();
        internal static readonly List<string> Messages = new List<string>();
        private static Exception _error;

        static Ui()
        {
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            Thread thread = new Thread(delegate() { foreach (Action action in _work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        internal static void Run(Action test)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            _work.Add(delegate
            {
                string dir = Path.Combine(Path.GetTempPath(), "DemoForm.Tests." + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.CurrentDirectory = dir;
                _handlers.Clear();
                _seen.Clear();
                Messages.Clear();
                _error = null;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate { AnswerDialogs(); };
                timer.Start();
                try
                {
                    RAFacade.Instance.Logon("admin", "admin");
                    test();
                    if (_handlers.Count > 0 && _error == null) _error = new Exception("An expected dialog did not open.");
                }
                catch (Exception ex)
                {
                    if (_error == null) _error = ex;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
                    timer.Dispose();
                    Environment.CurrentDirectory = Path.GetTempPath();
                    Directory.Delete(dir, true);
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromSeconds(90))) throw new TimeoutException("The test did not end: a dialog may be waiting.");
            if (_error != null) ExceptionDispatchInfo.Capture(_error).Throw();
        }

        /// <summary>
        /// Queues the handler for the next modal form, message boxes aside.
        /// </summary>
        internal static void Expect<T>(Action<T> handler) where T : Form
        {
            _handlers.Enqueue(delegate(Form form) { handler((T)form); });
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || form is WaitForm || !_seen.Add(form)) continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    ((Button[])form.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))[0].PerformClick();
                    continue;
                }
                Action<Form> handler = _handlers.Count > 0 ? _handlers.Dequeue() : null;
                // The handler runs from the message loop, so the dialogs that it opens are answered too.
                form.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        if (handler == null) throw new Exception("No handler for the dialog " + form.Text);
                        handler(form);
                    }
                    catch (Exception ex)
                    {
                        if (_error == null) _error = ex;
                        form.DialogResult = DialogResult.Abort;
                    }
                }));
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds or the seconds have passed.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        internal static void Click(Control form, string buttonName)
        {
            ((Button)form.Controls[buttonName]).PerformClick();
        }

        internal static ListMaintenanceForm OpenList(IEditListData data)
        {
            ListMaintenanceForm list = new ListMaintenanceForm(data);
            list.Show();
            Application.DoEvents();
            return list;
        }

        /// <summary>
        /// Opens the list's right-click menu over the row (below the rows when row is -1), and
        /// returns its item.
        /// </summary>
        internal static ToolStripItem MenuItem(ListMaintenanceForm list, int row, string item)
        {
            Rectangle rect = row < 0 ? new Rectangle(5, list.gridControl.Height - 10, 1, 1) : list.gridControl.GetRowDisplayRectangle(row, false);
            list.ShowPopMenu(new Point(rect.X + 5, rect.Y + rect.Height / 2));
            list.popMenu.Close();
            return list.popMenu.Items.Cast<ToolStripItem>().First(i => i.Text == item);
        }
    }
}
