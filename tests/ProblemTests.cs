/*
 * Tests edits to the problem made through three trees: criteria under one goal node, alternatives,
 * and experts. Each edit must reach the scale grid, the fuzzy grid, both expert combo boxes and
 * the ratings stored for every expert. In the scale grid, row 0 holds weights, row 1 types, row 2
 * criterion names and rows from 3 alternatives, and column 0 holds names. Names and labels are
 * typed through TypeLabel after a new or rename button opens the label editor. The last test
 * checks which deletions and names are refused and that refused edits change nothing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class ProblemTests
    {
        /// <summary>Types a name into the open label editor of the tree and ends the edit.</summary>
        private static void TypeLabel(Ui ui, string tree, string name)
        {
            // A label edit must already be open: the TextBox the TreeView adds to its Controls is
            // the editor, and First throws if there is none. EndEdit(false) commits the text
            // rather than cancelling it.
            TreeView view = ui.Get<TreeView>(tree);
            view.Controls.OfType<TextBox>().First().Text = name;
            view.SelectedNode.EndEdit(false);
            Ui.Pump(200);
        }

        private static string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static object[] Row(DataGridView grid, int row)
        {
            // Skips column 0, the name column, so index 0 is the first criterion.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value).ToArray();
        }

        [Fact]
        public void Criteria_are_added_deleted_and_renamed_with_both_grids_and_every_expert()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Two experts with different ratings are set up first, so the criterion edits
                    // can be checked against each expert's stored values.
                    ui.Click("ts_add_khebreh");
                    TypeLabel(ui, "treeView3_khebreh", "خبره2");
                    DataGridView grid = ui.Grid("gridView1_teif");
                    DataGridView fuzzy = ui.Grid("gridView2_fuzzy");
                    grid[1, 0].Value = 0.6m;
                    grid[2, 0].Value = 0.4m;
                    grid[2, 1].Value = "-";
                    ScaleMatrixTests.Rate(grid, new[,] { { 1, 2 }, { 1, 2 } });
                    ui.Tab("tabPage2");
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 1;
                    ScaleMatrixTests.Rate(grid, new[,] { { 3, 4 }, { 3, 4 } });

                    TreeView tree = ui.Get<TreeView>("treeView1_meysar");
                    ui.Tab("tabPage1");
                    ui.Click("ts_new_meyar");
                    TypeLabel(ui, "treeView1_meysar", "C3");
                    // The new criterion gets the type "+" and adds three fuzzy columns, 6 becoming
                    // 9. Its header sits on column 7, the middle of its triple 6 to 8.
                    Assert.Equal(new[] { "معیار1", "معیار2", "C3" }, Names(tree.Nodes[0].Nodes));
                    Assert.Equal(new object[] { "معیار1", "معیار2", "C3" }, Row(grid, 2));
                    Assert.Equal("+", grid[3, 1].Value);
                    Assert.Equal(9, fuzzy.ColumnCount);
                    Assert.Equal("C3", fuzzy.Columns[7].HeaderText);

                    // Deleting the first criterion shifts its right neighbour into column 1: the
                    // weight 0.4 and the "-" type move along, and the fuzzy grid goes back to 6
                    // columns with the first triple's middle header at column 1.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    ui.Click("ts_delete_meyar");
                    Assert.Equal(new[] { "معیار2", "C3" }, Names(tree.Nodes[0].Nodes));
                    Assert.Equal(new object[] { 0.4m, null }, Row(grid, 0));
                    Assert.Equal(new object[] { "-", "+" }, Row(grid, 1));
                    Assert.Equal("معیار2", fuzzy.Columns[1].HeaderText);
                    Assert.Equal(6, fuzzy.ColumnCount);
                    // The grid shows the second expert's rating for the remaining criterion, 4.
                    // Choosing expert 0 shows that expert's 2, so the deletion removed the same
                    // column from every expert.
                    Assert.Equal(4, grid[1, 3].Value);
                    ui.Tab("tabPage2");
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 0;
                    Assert.Equal(2, grid[1, 3].Value);

                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    // Renaming a criterion updates the names row and the middle header of its
                    // triple, column 4 for the second criterion.
                    ui.Click("ts_rename_meyar");
                    TypeLabel(ui, "treeView1_meysar", "C2");
                    Assert.Equal(new object[] { "معیار2", "C2" }, Row(grid, 2));
                    Assert.Equal("C2", fuzzy.Columns[4].HeaderText);

                    // Renaming the goal node changes only the tree. The grids keep their criterion
                    // names.
                    tree.SelectedNode = tree.Nodes[0];
                    ui.Click("ts_rename_meyar");
                    TypeLabel(ui, "treeView1_meysar", "G");
                    Assert.Equal("G", tree.Nodes[0].Text);
                    Assert.Equal(new object[] { "معیار2", "C2" }, Row(grid, 2));
                    Assert.Equal("معیار2", fuzzy.Columns[1].HeaderText);
                }
            });
        }

        [Fact]
        public void An_alternative_added_and_deleted_leaves_the_ratings_and_the_result_as_they_were()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ScaleMatrixTests.EnterWorkedExample(ui);
                    DataGridView grid = ui.Grid("gridView1_teif");
                    grid[1, 0].Value = 0.6m;
                    grid[2, 0].Value = 0.4m;
                    TreeView tree = ui.Get<TreeView>("treeView2_gozineh");
                    ui.Tab("tabPage1");
                    tree.SelectedNode = tree.Nodes[0];
                    // Renaming an alternative updates its name cell in column 0 and the matching
                    // fuzzy row header.
                    ui.Click("ts_rename_goz");
                    TypeLabel(ui, "treeView2_gozineh", "A1");
                    Assert.Equal("A1", grid[0, 3].Value);
                    Assert.Equal("A1", ui.Grid("gridView2_fuzzy").Rows[3].HeaderCell.Value);

                    // The new alternative adds a grid row at index 6, and ts_delete_goz then
                    // removes it, leaving 6 rows (3 header rows plus 3 alternatives). The
                    // closeness values below show that the ratings survived the round trip.
                    ui.Click("ts_new_goz");
                    TypeLabel(ui, "treeView2_gozineh", "A4");
                    Assert.Equal(new[] { "A1", "گزینه2", "گزینه3", "A4" }, Names(tree.Nodes));
                    Assert.Equal("A4", grid[0, 6].Value);
                    Assert.Equal(7, ui.Grid("gridView2_fuzzy").RowCount);
                    ui.Click("ts_delete_goz");
                    Assert.Equal(6, grid.RowCount);

                    ui.Tab("tabPage2");
                    ui.Click("btn_mohasebat");
                    Assert.Empty(ui.Messages);
                    Assert.Equal(new[] { "0.6242 1", "0.2385 3", "0.4365 2" }, ScaleMatrixTests.Closeness(ui));

                    ui.Tab("tabPage1");
                    tree.SelectedNode = tree.Nodes[0];
                    // Deleting the first alternative moves the others up, so row 3 now holds the
                    // former second alternative. The combo box choice decides which expert's
                    // ratings fill the rows.
                    ui.Click("ts_delete_goz");
                    Assert.Equal(new[] { "گزینه2", "گزینه3" }, Names(tree.Nodes));
                    Assert.Equal(new object[] { 2, 3 }, Row(grid, 3));
                    ui.Tab("tabPage2");
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 0;
                    Assert.Equal(new object[] { 3, 3 }, Row(grid, 3));
                    Assert.Equal(new object[] { 5, 4 }, Row(grid, 4));
                }
            });
        }

        [Fact]
        public void Deleting_the_first_of_three_experts_keeps_the_others_ratings_under_their_names()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Click("ts_add_khebreh");
                    ui.Click("ts_add_khebreh");
                    TypeLabel(ui, "treeView3_khebreh", "E3");
                    ComboBox experts = ui.Get<ComboBox>("cb_khebreh");
                    Assert.Equal(new object[] { "خبره1", "خبره2", "E3" }, experts.Items.Cast<object>());
                    Assert.Equal(new object[] { "خبره1", "خبره2", "E3" }, ui.Get<ComboBox>("cb_khebre_fazzy").Items.Cast<object>());
                    DataGridView grid = ui.Grid("gridView1_teif");
                    ui.Tab("tabPage2");
                    // Expert k rates every cell with k + 1, so the ratings tell the experts apart:
                    // 1, 2 and 3.
                    for (int k = 0; k < 3; k++)
                    {
                        experts.SelectedIndex = k;
                        ScaleMatrixTests.Rate(grid, new[,] { { k + 1, k + 1 }, { k + 1, k + 1 } });
                    }
                    experts.SelectedIndex = 0;

                    ui.Tab("tabPage1");
                    TreeView tree = ui.Get<TreeView>("treeView3_khebreh");
                    tree.SelectedNode = tree.Nodes[0];
                    // After the first expert is deleted, index 0 is the second expert and index 1
                    // is E3. Switching to index 0 and back must still show E3's 3s, so the ratings
                    // stay with their owner through each switch.
                    ui.Click("ts_delete_khebreh");
                    Assert.Equal(new[] { "خبره2", "E3" }, Names(tree.Nodes));
                    Assert.Equal(new object[] { "خبره2", "E3" }, experts.Items.Cast<object>());
                    ui.Tab("tabPage2");
                    experts.SelectedIndex = 1;
                    Assert.Equal(new object[] { 3, 3 }, Row(grid, 3));
                    experts.SelectedIndex = 0;
                    Assert.Equal(new object[] { 2, 2 }, Row(grid, 3));
                    experts.SelectedIndex = 1;
                    Assert.Equal(new object[] { 3, 3 }, Row(grid, 3));
                }
            });
        }

        [Fact]
        public void Too_few_criteria_alternatives_or_experts_the_root_and_empty_names_are_refused()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    TreeView criteria = ui.Get<TreeView>("treeView1_meysar");
                    criteria.SelectedNode = criteria.Nodes[0].Nodes[0];
                    // The refusals are tried in this order, and the messages are checked in the
                    // same order: deleting a criterion when only two remain, deleting the goal
                    // node, deleting with nothing selected, going below two alternatives, going
                    // below one expert, and renaming to an empty name.
                    ui.Click("ts_delete_meyar");
                    criteria.SelectedNode = criteria.Nodes[0];
                    ui.Click("ts_delete_meyar");
                    criteria.SelectedNode = null;
                    ui.Click("ts_delete_meyar");
                    TreeView alternatives = ui.Get<TreeView>("treeView2_gozineh");
                    alternatives.SelectedNode = alternatives.Nodes[0];
                    ui.Click("ts_delete_goz");
                    TreeView experts = ui.Get<TreeView>("treeView3_khebreh");
                    experts.SelectedNode = experts.Nodes[0];
                    ui.Click("ts_delete_khebreh");
                    criteria.SelectedNode = criteria.Nodes[0].Nodes[0];
                    ui.Click("ts_rename_meyar");
                    TypeLabel(ui, "treeView1_meysar", "");

                    string twoCriteria = "معیار ها کمتر از 2 عدد نمی شود \n  نود هدف حذف نمی شود";
                    Assert.Equal(new[] { twoCriteria, twoCriteria, "معیاری را برای حذف انتخاب نمایید", "گزینه ها کمتر از 2 نمی تواند باشد",
                        "تعداد خبره ها کمتر از 1 نمی تواند باشد", "نام انتخابی برای نود نمی تواند خالی باشد\n نام مناسبی برای نود مورد نظر انتخاب نمایید" }, ui.Messages);
                    // None of the refused edits changed the trees or the scale grid.
                    Assert.Equal(new[] { "معیار1", "معیار2" }, Names(criteria.Nodes[0].Nodes));
                    Assert.Equal(2, alternatives.Nodes.Count);
                    Assert.Single(experts.Nodes);
                    Assert.Equal(3, ui.Grid("gridView1_teif").ColumnCount);

                    // From the ابزار menu, a current cell above the alternatives or left of the
                    // criteria names neither.
                    ui.Click("ts_new_goz");
                    // Adding an alternative and a criterion gives three of each, so the
                    // minimum-count checks cannot be what refuses the next two deletions.
                    ui.Click("ts_new_meyar");
                    ui.Tab("tabPage2");
                    DataGridView teif = ui.Grid("gridView1_teif");
                    // Cell [1,2] lies in the names row above the alternatives, and cell [0,3] in
                    // the name column left of the criteria. Each menu deletion is refused with its
                    // own message, and both counts stay at 3.
                    teif.CurrentCell = teif[1, 2];
                    ui.Messages.Clear();
                    ui.Click("حذفگزینهانتخابیToolStripMenuItem");
                    teif.CurrentCell = teif[0, 3];
                    ui.Click("حذفمعیارانتخابیToolStripMenuItem");
                    Assert.Equal(new[] { "لطفا موردی را برای حذف انتخاب نمایید", "معیاری را برای حذف انتخاب نمایید" }, ui.Messages);
                    Assert.Equal(3, alternatives.Nodes.Count);
                    Assert.Equal(3, criteria.Nodes[0].Nodes.Count);
                }
            });
        }
    }
}
