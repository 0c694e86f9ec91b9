using System;
using System.Threading;
using System.Windows.Forms;

namespace ftopsis
{
    /// <summary>
    /// Shown with ShowDialog on its own thread while a project or a workbook is written or read,
    /// and closed from the UI thread through Invoke.
    /// </summary>
    public partial class waiting : Form
    {
        private Label label1;
        private readonly ManualResetEvent shown = new ManualResetEvent(false);
        private readonly ManualResetEvent returned = new ManualResetEvent(true);

        public waiting()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                shown.Set();
            }
        }

        public new DialogResult ShowDialog()
        {
            returned.Reset();
            try
            {
                return base.ShowDialog();
            }
            catch (Exception e) when (e is NullReferenceException || e is InvalidOperationException)
            {
                // Mono's X11 driver can throw here when the UI thread repaints its own windows at
                // the same moment. The dialog is then put away as its close would have done.
                Hide();
                DestroyHandle();
                return DialogResult.None;
            }
            finally
            {
                returned.Set();
            }
        }

        /// <summary>
        /// The close that the UI thread sends waits until the dialog is up on its own thread, and
        /// returns once that thread's ShowDialog has returned: a close that comes earlier is lost,
        /// and a dialog shown again before that fails, so the form would stay open. A dialog that
        /// ended on its own leaves the close unrun.
        /// </summary>
        public new object Invoke(Delegate method)
        {
            shown.WaitOne();
            IAsyncResult result = BeginInvoke(method);
            returned.WaitOne();
            shown.Reset();
            return result.IsCompleted ? EndInvoke(result) : null;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "لطفا صبر کنید...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waiting
            // 
            this.ClientSize = new System.Drawing.Size(220, 60);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "waiting";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تاپسیس فازی";
            this.ResumeLayout(false);
        }
    }
}
