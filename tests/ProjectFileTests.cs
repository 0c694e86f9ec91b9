/*
 * Round-trips projects through saving and opening, driven by the Ui harness on its own STA thread.
 * Most tests build the worked example from ScaleMatrixTests. They save it either through the
 * toolbar, where Ui.FileName answers the file dialog, or by calling save_file_xml directly. Then
 * they reset or restart the form, open the file again, and check that the restored controls and
 * the closeness results match those computed before saving. AssertNoWaitingForm is shared with
 * StartTests. It gives any visible form of type waiting time to close before asserting that none
 * remains.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// The file is not created here, so each call yields a distinct, not yet existing temp path
        /// ending in .ftop.
        /// </summary>
        private static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ftop");
        }

        /// <summary>
        /// Messages collects every message box text, so the Empty check fails on any box raised
        /// before or during the click. Callers clear Messages first when earlier boxes are
        /// expected. Returns one "closeness rank" string per result row.
        /// </summary>
        private static string[] CalculateOnScaleTab(Ui ui)
        {
            ui.Tab("tabPage2");
            ui.Click("btn_mohasebat");
            Assert.Empty(ui.Messages);
            return ScaleMatrixTests.Closeness(ui);
        }

        internal static void AssertNoWaitingForm()
        {
            // Pumps for 300 ms so the 50 ms dialog timer and any answers queued with BeginInvoke
            // can run before the open forms are inspected.
            Ui.Pump(300);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is waiting && f.Visible);
        }

        [Fact]
        public void Saved_and_opened_from_the_toolbar_a_project_with_its_own_scales_calculates_as_before()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ScaleMatrixTests.EnterWorkedExample(ui);
                    ui.Get<RadioButton>("radioButton_new_taif").Checked = true;
                    DataGridView scale = ui.Grid("dgv_teif_matris");
                    // The loop below writes rows 0 to 4, so after four added rows the grid must
                    // hold five.
                    for (int i = 0; i < 4; i++) ui.Click("btn_add_row_teif_matris");
                    // Each row is a triangular number (l, m, u) for one term. Column 0 of the
                    // scale grid takes the term name t0 to t4, and columns 1 to 3 take the
                    // numbers.
                    decimal[,] terms = { { 1, 1, 3 }, { 1, 3, 5 }, { 3, 5, 7 }, { 5, 7, 9 }, { 7, 9, 11 } };
                    for (int r = 0; r < 5; r++)
                    {
                        scale[0, r].Value = "t" + r;
                        for (int c = 0; c < 3; c++) scale[c + 1, r].Value = terms[r, c];
                    }
                    // The weights are entered as codes on the standard weight scale: code 6 for
                    // the first criterion and 4 for the second.
                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    ui.Grid("gridView1_teif")[1, 0].Value = 6;
                    ui.Grid("gridView1_teif")[2, 0].Value = 4;
                    string[] before = CalculateOnScaleTab(ui);
                    // The first alternative ranks first at 0.5574, the third second at 0.4018 and
                    // the second last at 0.2523.
                    Assert.Equal(new[] { "0.5574 1", "0.2523 3", "0.4018 2" }, before);

                    string path = NewPath();
                    ui.FileName = path;
                    ui.Click("saveToolStripButton");
                    AssertNoWaitingForm();
                    // AnswerFileDialog sets FileName back to null after each use, so it is
                    // assigned again before the second save. The second save writes over the file
                    // that now exists.
                    ui.FileName = path;
                    ui.Click("saveToolStripButton");
                    AssertNoWaitingForm();

                    // The default Yes answers the confirmation. The reset leaves the default
                    // problem's two alternatives instead of the example's three.
                    ui.Click("toolstrip_new");
                    Assert.Equal(2, ui.Get<TreeView>("treeView2_gozineh").Nodes.Count);
                    // Opening twice checks that an open over an already loaded project restores
                    // the same state. FileName is reassigned on every pass for the reason above.
                    for (int i = 0; i < 2; i++)
                    {
                        ui.FileName = path;
                        ui.Click("openToolStripButton");
                        AssertNoWaitingForm();
                    }
                    Assert.True(ui.Get<RadioButton>("radioButton_new_taif").Checked);
                    Assert.Equal("t4", scale[0, 4].Value.ToString());
                    Assert.Equal(3, ui.Get<ComboBox>("cb_taif_list_vazn").SelectedIndex);
                    // Boxes raised by new and open are cleared so that the Empty check in
                    // CalculateOnScaleTab covers only the calculation.
                    ui.Messages.Clear();
                    // The reopened project must reproduce exactly the ranking computed before it
                    // was saved.
                    Assert.Equal(before, CalculateOnScaleTab(ui));
                }
            });
        }

        /// <summary>
        /// The first Ui saves a project with crisp weights 0.6 and 0.4 and the root renamed to G.
        /// The second passes the path to the Form1 constructor, which must load the file during
        /// startup.
        /// </summary>
        [Fact]
        public void A_project_path_on_the_command_line_opens_at_start_with_crisp_weights_and_its_root_name()
        {
            string path = NewPath();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ScaleMatrixTests.EnterWorkedExample(ui);
                    ui.Grid("gridView1_teif")[1, 0].Value = 0.6m;
                    ui.Grid("gridView1_teif")[2, 0].Value = 0.4m;
                    ui.Get<TreeView>("treeView1_meysar").Nodes[0].Text = "G";
                    ui.Call("save_file_xml", path);
                }
            });
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(path))
                {
                    Assert.Equal("G", ui.Get<TreeView>("treeView1_meysar").Nodes[0].Text);
                    Assert.True(ui.Get<RadioButton>("rb_adad_ghati_vazn").Checked);
                    // These are the same results as the crisp-weight test in ScaleMatrixTests, so
                    // loading at start keeps both the weights and the ratings.
                    Assert.Equal(new[] { "0.6242 1", "0.2385 3", "0.4365 2" }, CalculateOnScaleTab(ui));
                }
            });
        }

        /// <summary>
        /// btn_send_to_fuzzyMatris fills gridView2_fuzzy from the scale tab before saving, and the
        /// checks below read that grid after reopening.
        /// </summary>
        [Fact]
        public void A_project_filled_on_the_fuzzy_tab_is_restored_for_each_expert()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ScaleMatrixTests.EnterWorkedExample(ui);
                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    ui.Grid("gridView1_teif")[1, 0].Value = 6;
                    ui.Grid("gridView1_teif")[2, 0].Value = 4;
                    ui.Click("btn_send_to_fuzzyMatris");
                    string path = NewPath();
                    ui.Call("save_file_xml", path);
                    ui.Click("toolstrip_new");
                    ui.Call("open_file_xml", path);
                    ui.Messages.Clear();
                    ui.Tab("tabPage3");
                    DataGridView fuzzy = ui.Grid("gridView2_fuzzy");
                    // These cells are shown for the first expert, with cb_khebre_fazzy still at
                    // its initial selection.
                    Assert.Equal("-", fuzzy[4, 1].Value);
                    Assert.Equal("0.7", fuzzy[0, 0].Value.ToString());
                    ui.Get<ComboBox>("cb_khebre_fazzy").SelectedIndex = 1;
                    // After switching to the second expert, the cell holds a double, so the
                    // comparison with 11.0 also checks the stored type.
                    Assert.Equal(11.0, fuzzy[2, 3].Value);
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Empty(ui.Messages);
                    // The fuzzy-tab calculation must give the same ranking as the scale tab with
                    // weight codes 6 and 4.
                    Assert.Equal(new[] { "0.5574 1", "0.2523 3", "0.4018 2" }, ScaleMatrixTests.Closeness(ui));
                }
            });
        }

        [Fact]
        public void New_project_asks_first_and_an_unknown_file_is_refused()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Click("ts_new_goz");
                    ui.Click("ts_add_khebreh");
                    ui.Tab("tabPage2");
                    ui.Get<RadioButton>("radioButton_new_taif").Checked = true;
                    // The queued No answers the confirmation, so the click must leave the three
                    // alternatives in place.
                    ui.Answers.Enqueue("No");
                    ui.Click("toolstrip_new");
                    Assert.Equal(3, ui.Get<TreeView>("treeView2_gozineh").Nodes.Count);

                    // With the queue empty, this confirmation gets the default Yes and the project
                    // resets.
                    ui.Click("toolstrip_new");
                    // Both confirmations show the same text, in order, because Messages is never
                    // cleared in between.
                    Assert.Equal(new[] { "داده های فعلی از بین خواهد رفت، مطمئن هستید؟", "داده های فعلی از بین خواهد رفت، مطمئن هستید؟" }, ui.Messages);
                    // A reset returns two alternatives, one expert, both standard-scale choices
                    // and tabPage1, whatever was selected before.
                    Assert.Equal(2, ui.Get<TreeView>("treeView2_gozineh").Nodes.Count);
                    Assert.Single(ui.Get<TreeView>("treeView3_khebreh").Nodes);
                    Assert.Single(ui.Get<ComboBox>("cb_khebreh").Items);
                    Assert.True(ui.Get<RadioButton>("radioButton_teif_standard").Checked);
                    Assert.True(ui.Get<RadioButton>("rb_adad_ghati_vazn").Checked);
                    Assert.Same(ui.Get<TabPage>("tabPage1"), ui.Get<TabControl>("tabControl1").SelectedTab);

                    string path = NewPath();
                    File.WriteAllText(path, "not a project");
                    ui.Messages.Clear();
                    ui.FileName = path;
                    ui.Click("openToolStripButton");
                    // Exactly one message is shown, and it starts with the unknown-file prefix.
                    // The waiting check then confirms that a refused open leaves no waiting form
                    // visible.
                    Assert.StartsWith("فایل ناشناخته. \n", Assert.Single(ui.Messages));
                    AssertNoWaitingForm();
                }
            });
        }
    }
}
