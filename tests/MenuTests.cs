/*
 * Tests the grid's keyboard clipboard actions and the toolbar copy, the right-to-left or
 * left-to-right choice that is stored in Ui.Settings between form instances, and the confirmation
 * shown on exit. Keys are delivered through Press, which calls the grid's key handling directly.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class MenuTests
    {
        /// <summary>Raises the grid's KeyDown as the keyboard would.</summary>
        internal static void Press(DataGridView grid, Keys keys)
        {
            // OnKeyDown is protected, so it is called by reflection to run the same handler as a
            // real key press. Ui.Pump then runs before the caller checks the result.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(keys) });
            Ui.Pump(100);
        }

        [Fact]
        public void Paste_fills_from_the_current_cell_and_the_toolbar_copy_reverses_each_line_right_to_left()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Tab("tabPage2");
                    DataGridView grid = ui.Grid("gridView1_teif");
                    Clipboard.SetText("5\t4\t9\r\n3\t2\r\n1\t1\r\n");
                    grid.CurrentCell = grid[1, 3];
                    Press(grid, Keys.Control | Keys.V);
                    Assert.Equal(new object[] { 5, 4, 3, 2 }, new[] { grid[1, 3].Value, grid[2, 3].Value, grid[1, 4].Value, grid[2, 4].Value });

                    Assert.True(ui.Get<ToolStripMenuItem>("ts_rtl").Checked);
                    grid.ClearSelection();
                    // With ts_rtl checked, the toolbar copy reverses each selected line. Row 3's
                    // 5, 4 becomes "4\t5", and lines are joined by "\n" with no trailing newline.
                    grid[1, 3].Selected = grid[2, 3].Selected = grid[1, 4].Selected = grid[2, 4].Selected = true;
                    grid.Focus();
                    ui.Click("copyToolStripButton");
                    Assert.Equal("4\t5\n2\t3", Clipboard.GetText());
                    // Ctrl+X puts the same text on the clipboard and empties the cut cells.
                    Press(grid, Keys.Control | Keys.X);
                    Assert.Equal("4\t5\n2\t3", Clipboard.GetText());
                    Assert.Null(grid[1, 3].Value);

                    Clipboard.SetText("abc");
                    grid.CurrentCell = grid[1, 3];
                    Press(grid, Keys.Control | Keys.V);
                    // Non-numeric text produces two messages: the parse error text, then the
                    // numbers-only message.
                    Assert.Equal(new[] { "پیغام خطا: Input string was not in a correct format.", "در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد." }, ui.Messages);
                }
            });
        }

        [Fact]
        public void Left_to_right_is_kept_in_the_settings_for_the_next_start()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Choosing ts_ltr switches both the form and the grid at once.
                    ui.Click("ts_ltr");
                    Assert.Equal(RightToLeft.No, ui.Form.RightToLeft);
                    Assert.Equal(RightToLeft.No, ui.Grid("gridView1_teif").RightToLeft);
                }
                // Reload reads back the value that the first form stored, and a new form starts
                // with ts_ltr checked from it.
                Ui.Settings.Reload();
                Assert.Equal("چپ به راست", Ui.Settings["ltr_rtl_save"]);
                using (Ui ui = new Ui())
                {
                    Assert.True(ui.Get<ToolStripMenuItem>("ts_ltr").Checked);
                    Assert.Equal(RightToLeft.No, ui.Form.RightToLeft);
                    ui.Click("ts_rtl");
                    Assert.Equal(RightToLeft.Yes, ui.Form.RightToLeft);
                }
                Ui.Settings.Reload();
                Assert.Equal("راست به چپ", Ui.Settings["ltr_rtl_save"]);
            });
        }

        [Fact]
        public void Exit_asks_first_and_closes_only_on_yes()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    // Answers feeds the reply to the exit question. "No" keeps the form open.
                    ui.Answers.Enqueue("No");
                    ui.Click("toolstrip_exit");
                    Assert.Equal(new[] { "برای خروج مطمئن هستید؟" }, ui.Messages);
                    Assert.True(ui.Form.Visible);
                    // No answer is queued for this second click. The question is asked again,
                    // giving two messages, and the form is hidden afterwards.
                    ui.Click("toolstrip_exit");
                    Assert.Equal(2, ui.Messages.Count);
                    Assert.False(ui.Form.Visible);
                }
            });
        }
    }
}
