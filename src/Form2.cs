using System.Windows.Forms;

namespace ftopsis
{
    /// <summary>
    /// The activation notice that lockScreen shows when the licence check fails. It only informs:
    /// the program goes on as a trial.
    /// </summary>
    public partial class Form2 : Form
    {
        private Label label1;
        /// <summary>
        /// Its DialogResult of OK closes the dialog, and AcceptButton lets Enter do the same.
        /// </summary>
        private Button btn_ok;

        public Form2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 70);
            this.label1.TabIndex = 0;
            this.label1.Text = "نرم افزار فعال نشده است و به صورت آزمایشی اجرا می شود.\r\nدر اجرای آزمایشی حداکثر 3 گزینه، 3 معیار و 3 خبره پذیرفته می شود.";
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(150, 90);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 28);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "تایید";
            // 
            // Form2
            // 
            this.AcceptButton = this.btn_ok;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فعال سازی نرم افزار";
            this.ResumeLayout(false);
        }
    }
}
