/*
 * Checks the two exports by reading the written files back. The Excel save is opened with
 * MiniExcel to compare sheet names and cell values, and the chart save is checked by its header
 * bytes and by counting bars in the image. Tests that need results run CalculateWorkedExample
 * first, so the steps sheet and the chart have something to show. Every file goes to a fresh
 * random name in the temp folder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;
using Xunit;

namespace ftopsis.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Enters the shared worked example, types the weights 0.6 and 0.4 into row 0 of the scale
        /// grid, and calculates. The empty message list shows that validation passed, so a later
        /// failure points at the export.
        /// </summary>
        private static void CalculateWorkedExample(Ui ui)
        {
            ScaleMatrixTests.EnterWorkedExample(ui);
            ui.Grid("gridView1_teif")[1, 0].Value = 0.6m;
            ui.Grid("gridView1_teif")[2, 0].Value = 0.4m;
            ui.Click("btn_mohasebat");
            Assert.Empty(ui.Messages);
        }

        /// <summary>
        /// With the header row turned off, MiniExcel keys each row by column letter ("A", "B", ...)
        /// in column order. That is why the tests read row["A"] and take Values in sequence.
        /// </summary>
        private static List<IDictionary<string, object>> Sheet(string path, string name)
        {
            return MiniExcel.Query(path, false, name).Cast<IDictionary<string, object>>().ToList();
        }

        [Fact]
        public void The_workbook_holds_the_scale_matrix_the_fuzzy_matrix_and_the_steps()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    CalculateWorkedExample(ui);
                    string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
                    // No file name has been given yet, so this save must not write anything at the
                    // path that is supplied next.
                    ui.Click("ts_save_excel");
                    Assert.False(File.Exists(path));

                    ui.FileName = path;
                    ui.Click("ts_save_excel");
                    Assert.Equal("فایل اکسل در محل مورد نظر با موفقیت ذخیره گردید", ui.Messages.Last());
                    Assert.Equal(new[] { "ماتریس طیف", "ماتریس فازی", "محاسبات" }, MiniExcel.GetSheetNames(path));

                    List<IDictionary<string, object>> scale = Sheet(path, "ماتریس طیف");
                    // Sheet rows are 0-based here: row 0 holds the weights label and both weights,
                    // row 7 the second expert's header, and row 8 the first alternative's ratings.
                    // The decimal weights come back as doubles.
                    Assert.Equal(new object[] { "وزن ها", 0.6, 0.4 }, scale[0].Values.Take(3));
                    Assert.Equal(new object[] { "خبره2", "معیار1", "معیار2" }, scale[7].Values.Take(3));
                    Assert.Equal(new object[] { "گزینه1", 5.0, 1.0 }, scale[8].Values.Take(3));
                    Assert.Equal("طیف ماتریس", scale[12]["A"]);

                    List<IDictionary<string, object>> steps = Sheet(path, "محاسبات");
                    // There is one sheet row per grid row, so the steps sheet carries no extra
                    // header row.
                    Assert.Equal(ui.Grid("gridview_marahel").RowCount, steps.Count);
                    Assert.Contains(steps, row => "نتیجه".Equals(row["A"]));
                }
            });
        }

        [Fact]
        public void Without_ratings_or_weights_the_scale_sheet_is_left_out()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
                    ui.FileName = path;
                    // On a fresh form the save still goes through, but it writes only the fuzzy
                    // sheet and the steps sheet.
                    ui.Click("ts_save_excel");
                    Assert.Equal(new[] { "ماتریس فازی", "محاسبات" }, MiniExcel.GetSheetNames(path));
                }
            });
        }

        [Fact]
        public void The_chart_is_saved_as_png_or_jpeg_with_one_column_per_alternative()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    CalculateWorkedExample(ui);
                    ui.Tab("tabPage5");
                    string png = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
                    string jpeg = Path.ChangeExtension(png, ".jpg");
                    ui.FileName = png;
                    ui.Click("button1");
                    ui.FileName = jpeg;
                    // The JPEG save picks the second dialog filter. The PNG save before it keeps
                    // the filter index that the Ui starts with.
                    ui.FilterIndex = 2;
                    ui.Click("button1");
                    // PNG files start with the bytes 89 50 4E 47, and JPEG files start with the FF
                    // D8 marker.
                    Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(png).Take(4));
                    Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpeg).Take(2));
                    using (Bitmap image = new Bitmap(png))
                    {
                        // Scans one pixel row 60 pixels above the bottom and counts runs of exact
                        // SteelBlue. A run starts where a blue pixel follows a non-blue one, so
                        // white, blue, blue, white, blue counts 2. The three alternatives should
                        // give three bars.
                        int y = image.Height - 60, columns = 0;
                        bool inside = false;
                        for (int x = 0; x < image.Width; x++)
                        {
                            bool blue = image.GetPixel(x, y).ToArgb() == Color.SteelBlue.ToArgb();
                            if (blue && !inside) columns++;
                            inside = blue;
                        }
                        Assert.Equal(3, columns);
                    }
                }
            });
        }
    }
}
