/*
 * Wraps the program for tests. The constructor starts a dialog-answering timer and optionally
 * creates and shows a Form1. Get, Call and Click reach its non-public members by reflection. Run
 * gives each test its own STA thread and rethrows any failure on the caller, and Pump lets queued
 * messages and dialog answers run. A modal dialog blocks the test's current call, such as Click,
 * but its message loop keeps ticking the timer, and that is how the dialog gets answered. Parallel
 * tests are disabled because all of them share Application.OpenForms and the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ftopsis;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ftopsis.Tests
{
    /// <summary>
    /// The program under test, started behind the licence check: a timer on the UI thread answers
    /// each dialog as a user would (OK on the trial notice; the queued or default button on a
    /// message box; a typed path, or Cancel, in a file dialog) and keeps every message shown.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        /// <summary>
        /// Holds every message box text in the order shown. Tests clear it between steps.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each message box takes one answer from the queue. An empty queue means Yes, and a text
        /// matching no button clicks the first button.
        /// </summary>
        public readonly Queue<string> Answers = new Queue<string>();
        /// <summary>The next file dialog gets this path and filter index; null cancels it.</summary>
        public string FileName;
        /// <summary>
        /// This index is 1-based, like a file dialog's FilterIndex, and is turned into a 0-based
        /// combo index.
        /// </summary>
        public int FilterIndex = 1;
        public Form1 Form;
        /// <summary>
        /// This timer ticks on the thread that created the Ui, which is why modal loops on that
        /// thread still run it.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Ui(string file = null, bool start = true)
        {
            timer.Tick += (s, e) => AnswerDialogs();
            timer.Start();
            if (start)
            {
                Form = new Form1(file);
                Form.Show();
                // Lets the new form's startup and queued messages run before the test continues.
                Application.DoEvents();
            }
        }

        /// <summary>Runs body on a new STA thread, as the program's own Main does.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The three-minute cap makes a dialog nobody answers fail the test instead of hanging
            // it.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the UI thread did not finish");
            // ExceptionDispatchInfo keeps the original stack trace, so the failure points into the
            // test body.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Get<T>(string name)
        {
            // Looks the field up by name, public or not. An unknown name makes GetField return
            // null and the call throw.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
        }

        public void Click(string name)
        {
            object item = Get<object>(name);
            // Toolbar items and buttons are both supported. Any other control type fails the cast.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
            // PerformClick runs the handler before returning, and DoEvents then flushes what the
            // handler posted.
            Application.DoEvents();
        }

        public DataGridView Grid(string name)
        {
            return Get<DataGridView>(name);
        }

        /// <summary>Selects a tab of tabControl1 and lets its Enter handler run.</summary>
        public void Tab(string page)
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(page);
            Application.DoEvents();
        }

        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(Form1).Assembly.GetType("ftopsis.Properties.Settings").GetProperty("Default").GetValue(null, null); }
        }

        public static void Pump(int milliseconds)
        {
            // Waits by the wall clock, sleeping 10 ms between passes so ticks and BeginInvoke work
            // get to run.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Each form is answered once, even though the timer ticks many times while it stays open.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>
        /// Each answer runs after the tick returns, so that a dialog it opens in turn (such as an
        /// overwrite question) is answered by a later tick.
        /// </summary>
        private void AnswerDialogs()
        {
            // answered.Add both filters and marks in one step. The list is copied before posting
            // so the loop does not enumerate OpenForms while answers change it.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && answered.Add(f)).ToList())
            {
                open.BeginInvoke(new Action(() => Answer(open)));
            }
        }

        private void Answer(Form open)
        {
            string type = open.GetType().Name;
            if (open is Form2)
            {
                Buttons(open).First(b => b.DialogResult == DialogResult.OK).PerformClick();
            }
            else if (type == "MessageBoxForm")
            {
                // The text is read through the form's non-public UIAMessage property.
                Messages.Add((string)open.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open, null));
                string answer = Answers.Count > 0 ? Answers.Dequeue() : "Yes";
                List<Button> buttons = Buttons(open);
                (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer) ?? buttons.First()).PerformClick();
            }
            else if (type == "DialogForm")
            {
                AnswerFileDialog(open);
            }
            else
            {
                // Other forms are not marked, so later ticks look at them again without clicking
                // anything.
                answered.Remove(open);
            }
        }

        private void AnswerFileDialog(Form dialog)
        {
            List<Button> buttons = Buttons(dialog);
            if (FileName == null)
            {
                buttons.First(b => b.Text.Replace("&", "") == "Cancel").PerformClick();
                return;
            }
            // Only exact ComboBox instances are searched. The drop-down-list combo takes the
            // filter, and the editable one takes the path.
            List<ComboBox> combos = All(dialog).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
            combos.First(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = FilterIndex - 1;
            combos.First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = FileName;
            // Cleared so the next dialog is cancelled unless the test sets FileName again.
            FileName = null;
            buttons.First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }

        private static List<Button> Buttons(Control parent)
        {
            return All(parent).OfType<Button>().ToList();
        }

        /// <summary>
        /// Walks depth first, giving each control before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // The form is disposed only while Form still points at it, which StartTests avoids by
            // clearing it.
            if (Form != null) Form.Dispose();
        }
    }
}
