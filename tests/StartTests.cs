/*
 * Starts the program the way a user would and checks the default problem it opens with. The first
 * test invokes the non-public static Program.Main by reflection. A timer waits for a visible
 * Form1, checks it and closes it, so Main returns. The second test gives Form1 a missing path and
 * a file that is not a project. In both cases one message must appear and the default problem must
 * still load. AssertDefaultProblem holds the shared checks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class StartTests
    {
        [Fact]
        public void Program_starts_behind_the_trial_notice_with_the_default_problem()
        {
            Ui.Run(() =>
            {
                // start: false creates no Form1, but the Ui's dialog timer still answers Form2 and
                // the message boxes raised inside Main.
                using (Ui ui = new Ui(start: false))
                {
                    Form1 shown = null;
                    // This Windows Forms timer ticks on this thread's message loop, which Main
                    // runs, every 200 ms until a visible Form1 appears.
                    Timer look = new Timer { Interval = 200 };
                    look.Tick += (s, e) =>
                    {
                        shown = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible);
                        if (shown == null) return;
                        look.Stop();
                        // Points the Ui at the form Main created, so Get reads that form's fields.
                        ui.Form = shown;
                        AssertDefaultProblem(ui);
                        // Closing raises the exit confirmation. The default Yes lets Main return,
                        // after which the confirmation text is found in Messages.
                        shown.Close();
                    };
                    look.Start();
                    typeof(Form1).Assembly.GetType("ftopsis.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                    Assert.NotNull(shown);
                    Assert.Contains("برای خروج مطمئن هستید؟", ui.Messages);
                    // Cleared so that Dispose does not dispose the form Main created.
                    ui.Form = null;
                }
            });
        }

        [Fact]
        public void A_missing_or_unreadable_file_is_reported_and_the_program_starts_empty()
        {
            // GetTempFileName creates an empty file, and the text is then written into it.
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "not a project");
            Ui.Run(() =>
            {
                using (Ui ui = new Ui("/nonexistent/project.ftop"))
                {
                    Assert.Contains("Invalid file name.", ui.Messages);
                    AssertDefaultProblem(ui);
                }
                using (Ui ui = new Ui(path))
                {
                    // The refusal message must be the only one, and no waiting form may remain.
                    ProjectFileTests.AssertNoWaitingForm();
                    Assert.StartsWith("فایل ناشناخته. \n", Assert.Single(ui.Messages));
                    AssertDefaultProblem(ui);
                }
            });
        }

        /// <summary>
        /// The defaults are a root with two criteria, two alternatives and one expert.
        /// gridView1_teif has 3 columns and 5 rows, gridView2_fuzzy has 6 columns and 5 rows, and
        /// there are three tabs.
        /// </summary>
        private static void AssertDefaultProblem(Ui ui)
        {
            TreeView criteria = ui.Get<TreeView>("treeView1_meysar");
            Assert.Equal("هدف", criteria.Nodes[0].Text);
            Assert.Equal(new[] { "معیار1", "معیار2" }, criteria.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "گزینه1", "گزینه2" }, ui.Get<TreeView>("treeView2_gozineh").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "خبره1" }, ui.Get<TreeView>("treeView3_khebreh").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(3, ui.Grid("gridView1_teif").ColumnCount);
            Assert.Equal(5, ui.Grid("gridView1_teif").RowCount);
            Assert.Equal(6, ui.Grid("gridView2_fuzzy").ColumnCount);
            Assert.Equal(5, ui.Grid("gridView2_fuzzy").RowCount);
            Assert.Equal(3, ui.Get<TabControl>("tabControl1").TabPages.Count);
        }
    }
}
