using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ftopsis.Tests
{
    public class ScaleMatrixTests
    {
        // The worked example: C1 (+), C2 (-); A1..A3; E1, E2; matrix scale 0 (codes 1..5 are
        // (1,1,3) (1,3,5) (3,5,7) (5,7,9) (7,9,11)).
        internal static readonly int[,] E1 = { { 4, 2 }, { 3, 3 }, { 5, 4 } };
        internal static readonly int[,] E2 = { { 5, 1 }, { 2, 3 }, { 4, 5 } };

        /// <summary>Three alternatives, two experts, types + and -, and both experts' ratings.</summary>
        internal static void EnterWorkedExample(Ui ui)
        {
            ui.Click("ts_new_goz");
            ui.Click("ts_add_khebreh");
            ui.Tab("tabPage2");
            DataGridView grid = ui.Grid("gridView1_teif");
            grid[1, 1].Value = "+";
            grid[2, 1].Value = "-";
            Rate(grid, E1);
            ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 1;
            Rate(grid, E2);
        }

        internal static void Rate(DataGridView grid, int[,] ratings)
        {
            for (int a = 0; a < ratings.GetLength(0); a++)
                for (int c = 0; c < 2; c++)
                    grid[c + 1, a + 3].Value = ratings[a, c];
        }

        internal static string[] Closeness(Ui ui)
        {
            return ui.Grid("dgv_result_s").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value.ToString().Trim()).ToArray();
        }

        internal static object[] Ratings(DataGridView grid)
        {
            return Enumerable.Range(3, 3).SelectMany(r => new[] { grid[1, r].Value, grid[2, r].Value }).ToArray();
        }

        /// <summary>Clicks «محاسبه» on the scale tab and returns the one message it gave.</summary>
        private static string Calculate(Ui ui)
        {
            ui.Messages.Clear();
            ui.Tab("tabPage2");
            ui.Click("btn_mohasebat");
            Assert.Single(ui.Messages);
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
                    grid[1, 0].Value = 0.6m;
                    grid[2, 0].Value = 0.4m;
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 0;
                    Assert.Equal(new object[] { 4, 2, 3, 3, 5, 4 }, Ratings(grid));
                    ui.Get<ComboBox>("cb_khebreh").SelectedIndex = 1;
                    Assert.Equal(new object[] { 5, 1, 2, 3, 4, 5 }, Ratings(grid));
                    ui.Click("btn_mohasebat");
                    Assert.Empty(ui.Messages);
                    Assert.Equal(new[] { "0.6242 1", "0.2385 3", "0.4365 2" }, Closeness(ui));
                    TabControl tabs = ui.Get<TabControl>("tabControl1");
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
                    grid[1, 0].Value = 8;
                    Assert.Equal("مطابق طیف تعریفی، اعداد وزن باید اعداد صحیح بین 1 و  7باشد", Calculate(ui));
                    grid[1, 0].Value = 2.5m;
                    Assert.Equal("عدد ورودی نامعتبر است", Calculate(ui));
                    grid[1, 0].Value = 6;
                    grid[1, 1].Value = "*";
                    Assert.Equal("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد", Calculate(ui));
                    Assert.Equal("+", grid[1, 1].Value);
                    ui.Get<DataGridView>("dgv_taif_vazn")[2, 3].Value = null;
                    Assert.Equal("طیف وزن ها را تکمیل نمایید", Calculate(ui));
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
                    grid[1, 3].Value = 6;
                    Assert.Equal("مطابق طیف تعریفی اعداد ماتریس باید اعداد صحیح بین 1 و  5 باشد ", Calculate(ui));
                    grid[1, 3].Value = null;
                    Assert.Equal("خانه مشخص شده از ماتریس را تکمیل نمایید", Calculate(ui));
                    grid[1, 3].Value = 5;
                    ui.Get<DataGridView>("dgv_teif_matris")[3, 0].Value = null;
                    Assert.Equal(" طیف ماتریس را تکمیل نمایید", Calculate(ui));
                    ui.Get<ComboBox>("cb_taif_list").SelectedIndex = 4;
                    ui.Click("ts_add_khebreh");
                    Assert.Equal("لطفا خبره3 را تکمیل نمایید ", Calculate(ui));
                    ui.Click("ts_new_goz");
                    Assert.Equal("حداکثر تعداد گزینه، معیار و خبره در اجرای آزمایشی 3 عدد می باشد", Calculate(ui));
                }
            });
        }
    }
}
