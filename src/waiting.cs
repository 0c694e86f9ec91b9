using System.Windows.Forms;

namespace ftopsis
{
    /// <summary>
    /// Shown on its own thread while a project or a workbook is written or read.
    /// </summary>
    public partial class waiting : Form
    {
        private Label label1;

        public waiting()
        {
            InitializeComponent();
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
