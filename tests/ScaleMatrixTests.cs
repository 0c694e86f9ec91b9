/*
 * Holds the worked example and the helpers that the other test classes reuse, plus tests of the
 * scale tab's calculation, input checks, threading and standard scales. EnterWorkedExample builds
 * the problem through the toolbar and gridView1_teif. The helpers assume that grid's layout: row 0
 * holds weights, row 1 holds criterion types, rows 3 to 5 hold the alternatives' ratings, and
 * columns 1 and 2 hold the two criteria. Calculate requires exactly one message box and no
 * tabPage5, which marks a refused calculation. Closeness reads the results from dgv_result_s.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class ScaleMatrixTests
    {
        // The worked example: C1 (+), C2 (-); A1..A3; E1, E2; matrix scale 0 (codes 1..5 are
        // (1,1,3) (1,3,5) (3,5,7) (5,7,9) (7,9,11)).
        internal static readonly int[,] E1 = { { 4, 2 }, { 3, 3 }, { 5, 4 } };
        /// <summary>
        /// Rows are alternatives A1 to A3 and columns are criteria C1 and C2. The same layout is
        /// used as E1.
        /// </summary>
        internal static readonly int[,] E2 = { { 5, 1 }, { 2, 3 }, { 4, 5 } };

        /// <summary>Three alternatives, two experts, types + and -, and both experts' ratings.</summary>
        internal static void EnterWorkedExample(Ui ui)
        {
            // These clicks take the default problem of two alternatives and one expert to three
            // alternatives and two experts.
            ui.Click("ts_new_goz");
            ui.Click("ts_add_khebreh");
            ui.Tab("tabPage2");
            DataGridView grid = ui.Grid("gridView1_teif");
            grid[1, 1].Value = "+";
            grid[2, 1].Value = "-";
            Rate(grid, E1);
            // gridView1_teif shows the ratings of the expert selected in cb_khebreh. Selecting
            // index 1 lets Rate write E2 into the same cells without overwriting E1.
            ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 1;
            Rate(grid, E2);
        }

        internal static void Rate(DataGridView grid, int[,] ratings)
        {
            // Rating [a, c] goes to column c + 1 and row a + 3. For example, E1[2, 1] = 4 lands in
            // grid[2, 5]. Only two criterion columns are written.
            for (int a = 0; a < ratings.GetLength(0); a++)
                for (int c = 0; c < 2; c++)
                    grid[c + 1, a + 3].Value = ratings[a, c];
        }

        internal static string[] Closeness(Ui ui)
        {
            // Each row becomes "closeness rank", with the rank cell trimmed. A null rank cell
            // throws here instead of yielding an empty string.
            return ui.Grid("dgv_result_s").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value.ToString().Trim()).ToArray();
        }

        internal static object[] Ratings(DataGridView grid)
        {
            // Reads rows 3, 4 and 5, two cells each, flattened by alternative. For E1 this gives
            // {4, 2, 3, 3, 5, 4}.
            return Enumerable.Range(3, 3).SelectMany(r => new[] { grid[1, r].Value, grid[2, r].Value }).ToArray();
        }

        /// <summary>Clicks «محاسبه» on the scale tab and returns the one message it gave.</summary>
        private static string Calculate(Ui ui)
        {
            ui.Messages.Clear();
            ui.Tab("tabPage2");
            ui.Click("btn_mohasebat");
            Assert.Single(ui.Messages);
            // A successful calculation adds tabPage5, so its absence confirms the message refused
            // the calculation.
            Assert.DoesNotContain(ui.Get<TabPage>("tabPage5"), ui.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>());
            return ui.Messages[0];
        }

        [Fact]
        public void Calculation_with_crisp_weights_gives_closeness_and_rank()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    EnterWorkedExample(ui);
                    DataGridView grid = ui.Grid("gridView1_teif");
                    // Crisp weights are entered as decimals, unlike the integer codes used with a
                    // weight scale.
                    grid[1, 0].Value = 0.6m;
                    grid[2, 0].Value = 0.4m;
                    // Switching back and forth checks that each expert's ratings survive a switch.
                    // Expert index 1 stays selected for the calculation.
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 0;
                    Assert.Equal(new object[] { 4, 2, 3, 3, 5, 4 }, Ratings(grid));
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 1;
                    Assert.Equal(new object[] { 5, 1, 2, 3, 4, 5 }, Ratings(grid));
                    ui.Click("btn_mohasebat");
                    Assert.Empty(ui.Messages);
                    // With crisp weights, the first alternative ranks first at 0.6242, the third
                    // second at 0.4365 and the second last at 0.2385.
                    Assert.Equal(new[] { "0.6242 1", "0.2385 3", "0.4365 2" }, Closeness(ui));
                    TabControl tabs = ui.Get<TabControl>("tabControl1");
                    // Success selects tabPage4 and adds tabPage5.
                    Assert.Same(ui.Get<TabPage>("tabPage4"), tabs.SelectedTab);
                    Assert.Contains(ui.Get<TabPage>("tabPage5"), tabs.TabPages.Cast<TabPage>());
                }
            });
        }
    
        [Fact]
        public void Weight_codes_and_types_are_checked_against_the_weight_scale()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    EnterWorkedExample(ui);
                    DataGridView grid = ui.Grid("gridView1_teif");
                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    grid[2, 0].Value = 4;
                    // Code 8 is outside the range of 1 to 7 named in the expected message.
                    grid[1, 0].Value = 8;
                    Assert.Equal("مطابق طیف تعریفی، اعداد وزن باید اعداد صحیح بین 1 و  7باشد", Calculate(ui));
                    // A non-integer code is rejected with a different message from an out-of-range
                    // one.
                    grid[1, 0].Value = 2.5m;
                    Assert.Equal("عدد ورودی نامعتبر است", Calculate(ui));
                    grid[1, 0].Value = 6;
                    // An invalid type symbol is refused, and the check writes "+" back into the
                    // cell, as the next assertion shows.
                    grid[1, 1].Value = "*";
                    Assert.Equal("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد", Calculate(ui));
                    Assert.Equal("+", grid[1, 1].Value);
                    // Emptying one cell of dgv_taif_vazn leaves the weight scale incomplete, which
                    // is checked once the weights and types are valid again.
                    ui.Get<DataGridView>("dgv_taif_vazn")[2, 3].Value = null;
                    Assert.Equal("طیف وزن ها را تکمیل نمایید", Calculate(ui));
                }
            });
        }

        /// <summary>Notes, for each value set, whether it came from the thread that made the grid.</summary>
        private sealed class HeaderProbe : DataGridViewColumnHeaderCell
        {
            /// <summary>
            /// This is the shared list that each probe appends to. The tests lock on it because a
            /// value may be set from a thread other than the one that made the grid.
            /// </summary>
            private readonly List<bool> onUiThread;
            /// <summary>
            /// The field initializer runs in the constructor, so this records the thread that
            /// created the probe, which is the test's UI thread.
            /// </summary>
            private readonly int thread = Thread.CurrentThread.ManagedThreadId;

            public HeaderProbe(List<bool> onUiThread)
            {
                this.onUiThread = onUiThread;
            }

            /// <summary>
            /// Records whether each call comes from the creating thread, then passes the value on
            /// unchanged.
            /// </summary>
            protected override bool SetValue(int rowIndex, object value)
            {
                lock (onUiThread) onUiThread.Add(Thread.CurrentThread.ManagedThreadId == thread);
                return base.SetValue(rowIndex, value);
            }
        }

        [Fact]
        public void The_scale_tab_styles_its_grids_and_renumbers_the_matrix_on_the_ui_thread()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    List<bool> onUiThread = new List<bool>();
                    int thread = Thread.CurrentThread.ManagedThreadId;
                    // The styling of dgv_teif_matris is observed through its row-header width
                    // changes, on the same list as the header probe.
                    ui.Grid("dgv_teif_matris").RowHeadersWidthChanged += (s, e) => { lock (onUiThread) onUiThread.Add(Thread.CurrentThread.ManagedThreadId == thread); };
                    // Replacing column 1's header cell lets the probe see the renumbering of
                    // gridView1_teif.
                    ui.Grid("gridView1_teif").Columns[1].HeaderCell = new HeaderProbe(onUiThread);
                    ui.Tab("tabPage2");
                    ui.Tab("tabPage1");
                    // Entering tabPage2 twice, with the pump letting any queued work finish, must
                    // produce exactly two recorded changes, both on the UI thread. Column 1's
                    // header must read "1".
                    ui.Tab("tabPage2");
                    Ui.Pump(300);
                    Assert.Equal(new[] { true, true }, onUiThread);
                    Assert.Equal("1", ui.Grid("gridView1_teif").Columns[1].HeaderCell.Value);
                }
            });
        }

        [Fact]
        public void The_second_standard_scale_comes_back_after_a_custom_one()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Tab("tabPage2");
                    // Index 1 picks the second standard matrix scale, and its term names are
                    // recorded.
                    ui.Get<ComboBox>("cb_taif_list").SelectedIndex = 1;
                    DataGridView scale = ui.Grid("dgv_teif_matris");
                    object[] terms = scale.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                    ui.Get<RadioButton>("radioButton_new_taif").Checked = true;
                    // Going to a custom scale and back must restore the second standard scale, not
                    // the first.
                    ui.Get<RadioButton>("radioButton_teif_standard").Checked = true;
                    Assert.Equal(terms, scale.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    // The same round trip is checked for the weight scale.
                    ui.Get<ComboBox>("cb_taif_list_vazn").SelectedIndex = 1;
                    DataGridView weights = ui.Grid("dgv_taif_vazn");
                    terms = weights.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
                    ui.Get<RadioButton>("rb_new_taif_vazn").Checked = true;
                    ui.Get<RadioButton>("rb_taif_standard_vazn").Checked = true;
                    Assert.Equal(terms, weights.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                }
            });
        }

        [Fact]
        public void Ratings_scale_and_experts_are_checked_before_a_calculation()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    EnterWorkedExample(ui);
                    DataGridView grid = ui.Grid("gridView1_teif");
                    grid[1, 0].Value = 0.6m;
                    grid[2, 0].Value = 0.4m;
                    // Code 6 exceeds the matrix scale's five codes.
                    grid[1, 3].Value = 6;
                    Assert.Equal("مطابق طیف تعریفی اعداد ماتریس باید اعداد صحیح بین 1 و  5 باشد ", Calculate(ui));
                    grid[1, 3].Value = null;
                    Assert.Equal("خانه مشخص شده از ماتریس را تکمیل نمایید", Calculate(ui));
                    // The clipboard text begins with a tab, so the field pasted at [1, 3] is
                    // empty. The message is the same as for a cleared cell.
                    Clipboard.SetText("\t1\r\n");
                    grid.CurrentCell = grid[1, 3];
                    MenuTests.Press(grid, Keys.Control | Keys.V);
                    Assert.Equal("خانه مشخص شده از ماتریس را تکمیل نمایید", Calculate(ui));
                    grid[1, 3].Value = 5;
                    DataGridView scale = ui.Get<DataGridView>("dgv_teif_matris");
                    scale.CurrentCell = scale[2, 0];
                    // The same paste into the scale grid at [2, 0] leaves the matrix scale
                    // incomplete.
                    MenuTests.Press(scale, Keys.Control | Keys.V);
                    Assert.Equal(" طیف ماتریس را تکمیل نمایید", Calculate(ui));
                    scale[2, 0].Value = 1m;
                    // After restoring [2, 0], emptying [3, 0] gives the same scale message.
                    ui.Get<DataGridView>("dgv_teif_matris")[3, 0].Value = null;
                    Assert.Equal(" طیف ماتریس را تکمیل نمایید", Calculate(ui));
                    ui.Get<ComboBox>("cb_taif_list").SelectedIndex = 4;
                    // The third expert has no ratings, so the message names that expert.
                    ui.Click("ts_add_khebreh");
                    Assert.Equal("لطفا خبره3 را تکمیل نمایید ", Calculate(ui));
                    ui.Click("ts_new_goz");
                    // This is a fourth alternative while the third expert is still unrated, yet
                    // the trial limit of 3 is reported. So this limit is checked before expert
                    // completeness.
                    Assert.Equal("حداکثر تعداد گزینه، معیار و خبره در اجرای آزمایشی 3 عدد می باشد", Calculate(ui));
                }
            });
        }
    }
}
