/*
 * Tests the fuzzy-matrix grid, which uses three columns per criterion. Row 0 holds the weight
 * triples, row 1 the + or - type in the middle column of each triple, and rows from 3 the
 * alternatives' ratings. Values either arrive from the scale grid through btn_send_to_fuzzyMatris
 * or are typed in directly, and cb_khebre_fazzy chooses which expert's ratings the grid shows.
 * btn_mohasebeh_fuzzy then computes closeness or reports the first problem it finds, and the tests
 * read the result through ScaleMatrixTests.Closeness.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class FuzzyMatrixTests
    {
        /// <summary>
        /// Takes every cell of the row, column 0 included, so a triple for criterion k sits at
        /// indices 3k to 3k+2.
        /// </summary>
        private static object[] Row(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        }

        /// <summary>Types the weights (0.2, 0.3, 0.4) and (0.5, 0.6, 0.7), C2 as -, and two alternatives.</summary>
        private static void EnterDirectly(Ui ui, decimal add)
        {
            // The add argument shifts every rating, so a second expert's data differs from the
            // first. With add = 1, row 3 becomes 2, 3, 4, 5, 6, 7.
            DataGridView grid = ui.Grid("gridView2_fuzzy");
            decimal[] weights = { 0.2m, 0.3m, 0.4m, 0.5m, 0.6m, 0.7m };
            decimal[,] ratings = { { 1, 2, 3, 4, 5, 6 }, { 2, 3, 4, 3, 4, 5 } };
            for (int c = 0; c < 6; c++)
            {
                grid[c, 0].Value = weights[c];
                grid[c, 3].Value = ratings[0, c] + add;
                grid[c, 4].Value = ratings[1, c] + add;
            }
            grid[4, 1].Value = "-";
        }

        [Fact]
        public void Scale_ratings_sent_to_the_fuzzy_matrix_give_the_same_closeness()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ScaleMatrixTests.EnterWorkedExample(ui);
                    // With this option the weight cells take scale values. The typed 6 and 4
                    // arrive as (0.7, 0.9, 1.0) and (0.3, 0.5, 0.7).
                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    DataGridView teif = ui.Grid("gridView1_teif");
                    teif[1, 0].Value = 6;
                    teif[2, 0].Value = 4;
                    ui.Click("btn_send_to_fuzzyMatris");
                    // Sending the data also switches to the fuzzy tab.
                    Assert.Same(ui.Get<TabPage>("tabPage3"), ui.Get<TabControl>("tabControl1").SelectedTab);
                    DataGridView fuzzy = ui.Grid("gridView2_fuzzy");
                    Assert.Equal(new object[] { 0.7, 0.9, 1.0, 0.3, 0.5, 0.7 }, Row(fuzzy, 0));
                    Assert.Equal(new object[] { null, "+", null, null, "-", null }, Row(fuzzy, 1));
                    Assert.Equal(new object[] { 5.0, 7.0, 9.0, 1.0, 3.0, 5.0 }, Row(fuzzy, 3));
                    ui.Get<ComboBox>("cb_khebre_fazzy").SelectedIndex = 1;
                    // Choosing the second expert refills row 3 with that expert's converted
                    // ratings in place of the first expert's.
                    Assert.Equal(new object[] { 7.0, 9.0, 11.0, 1.0, 1.0, 3.0 }, Row(fuzzy, 3));

                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Empty(ui.Messages);
                    // Each entry is a closeness value followed by its rank.
                    Assert.Equal(new[] { "0.5574 1", "0.2523 3", "0.4018 2" }, ScaleMatrixTests.Closeness(ui));

                    ui.Tab("tabPage2");
                    // The cleared rating and the cleared weight are sent as (0, 0, 0) and are not
                    // refused: criterion 1's weight row and criterion 2 of the third alternative
                    // come out as zeros.
                    teif[2, 5].Value = null;
                    teif[1, 0].Value = null;
                    ui.Click("btn_send_to_fuzzyMatris");
                    Assert.Equal(new object[] { 0.0, 0.0, 0.0, 0.3, 0.5, 0.7 }, Row(fuzzy, 0));
                    ui.Get<ComboBox>("cb_khebre_fazzy").SelectedIndex = 1;
                    Assert.Equal(new object[] { 5.0, 7.0, 9.0, 0.0, 0.0, 0.0 }, Row(fuzzy, 5));
                }
            });
        }

        [Fact]
        public void Fuzzy_numbers_typed_for_each_expert_are_kept_and_calculated()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Tab("tabPage3");
                    EnterDirectly(ui, 0);
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Empty(ui.Messages);
                    Assert.Equal(new[] { "0.3539 2", "0.5206 1" }, ScaleMatrixTests.Closeness(ui));

                    // A newly added expert starts with empty fuzzy ratings, and the next asserts
                    // check that each expert keeps the values typed for it when the combo box
                    // switches between them.
                    ui.Click("ts_add_khebreh");
                    ui.Tab("tabPage3");
                    ComboBox experts = ui.Get<ComboBox>("cb_khebre_fazzy");
                    DataGridView grid = ui.Grid("gridView2_fuzzy");
                    experts.SelectedIndex = 1;
                    Assert.Null(grid[0, 3].Value);
                    EnterDirectly(ui, 1);
                    experts.SelectedIndex = 0;
                    Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0 }, Row(grid, 3));
                    experts.SelectedIndex = 1;
                    Assert.Equal(new object[] { 2.0, 3.0, 4.0, 5.0, 6.0, 7.0 }, Row(grid, 3));
                }
            });
        }

        [Fact]
        public void Empty_cells_wrong_types_and_the_trial_limit_stop_the_fuzzy_calculation()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Tab("tabPage3");
                    EnterDirectly(ui, 0);
                    DataGridView grid = ui.Grid("gridView2_fuzzy");
                    // Emptying a rating refuses the calculation and moves CurrentCell to the empty
                    // cell.
                    grid[2, 4].Value = null;
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Equal(new[] { "خانه مشخص شده از ماتریس را تکمیل نمایید" }, ui.Messages);
                    Assert.Same(grid[2, 4], grid.CurrentCell);

                    // Pasting "\t4" from cell [1,4] writes the empty first field into [1,4] and
                    // the 4 into [2,4]. Cell [1,4] is now empty, so the calculation is still
                    // refused.
                    Clipboard.SetText("\t4\r\n");
                    grid.CurrentCell = grid[1, 4];
                    MenuTests.Press(grid, Keys.Control | Keys.V);
                    ui.Messages.Clear();
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Equal(new[] { "خانه مشخص شده از ماتریس را تکمیل نمایید" }, ui.Messages);

                    grid[1, 4].Value = 3m;
                    grid[2, 4].Value = 4m;
                    // A type other than + or - is refused, and the cell is reset to "+".
                    grid[1, 1].Value = "x";
                    ui.Messages.Clear();
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Equal(new[] { "در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد" }, ui.Messages);
                    Assert.Equal("+", grid[1, 1].Value);

                    // Two more alternatives make four. That goes past the trial limit of 3, so the
                    // calculation stops with the limit message and the tab control keeps three
                    // pages.
                    ui.Click("ts_new_goz");
                    ui.Click("ts_new_goz");
                    ui.Tab("tabPage3");
                    ui.Messages.Clear();
                    ui.Click("btn_mohasebeh_fuzzy");
                    Assert.Equal(new[] { "حداکثر تعداد گزینه، معیار و خبره در اجرای آزمایشی 3 عدد می باشد" }, ui.Messages);
                    Assert.Equal(3, ui.Get<TabControl>("tabControl1").TabPages.Count);
                }
            });
        }
    }
}
