/*
 * Writes the form's data to an Excel workbook through Office interop. ts_save_excel_Click starts a
 * background thread on wainting_form_showDialog and opens a hidden Excel instance with three
 * sheets. It fills them in turn: a sheet from gridView1_teif and arr_matris_teif_asli (deleted
 * when nothing was entered), a sheet from gridView2_fuzzy and arr_super_matris, and a sheet copied
 * cell by cell from gridview_marahel. The row cursor jik stacks the blocks down each sheet. After
 * that the waiting form is closed, the user picks a path, and the workbook is saved, closed and
 * Excel quits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms.DataVisualization.Charting;

namespace ftopsis
{
    public partial class Form1 : Form
    {
        private void ts_save_excel_Click(object sender, EventArgs e)
        {
            // The waiting form runs on its own thread so it stays visible while this UI thread is
            // busy with the slow COM calls below.
            System.Threading.Thread thret_wait = new System.Threading.Thread(this.wainting_form_showDialog);
            thret_wait.Start();

            excel.Application obj_excel = new excel.Application();
            excel.Workbook workbook = obj_excel.Workbooks.Add(XlSheetType.xlWorksheet);

            // The active sheet of the new workbook becomes the calculations sheet. The two added
            // sheets hold the rating blocks and the fuzzy blocks.
            excel.Worksheet sheet_maraheli = (excel.Worksheet)obj_excel.ActiveSheet;
            excel.Worksheet sheet_fazzy = (excel.Worksheet)obj_excel.Worksheets.Add();
            excel.Worksheet sheet1 = (excel.Worksheet)obj_excel.Worksheets.Add();
            // With alerts off, sheet1.Delete below and a SaveAs onto an existing file go ahead
            // without an Excel confirmation prompt.
            obj_excel.DisplayAlerts = false;
            obj_excel.Visible = false;
            sheet1.Name = "ماتریس طیف";


            // EndEdit commits any cell still being edited, so save_matris reads the current values
            // for the expert selected in cb_khebreh.
            gridView1_teif.EndEdit();
            save_matris(cb_khebreh.SelectedIndex);
            // The scan stops at the first nonzero rating. A non-empty weight cell in grid row 0
            // only ends the inner k loop, and it is only checked while i and j are both 0 and the
            // rating there is zero.
            bool ratings_entered = false,weights_entered=false;
            for (int i = 0; i < z; i++)
            {
                for (int j = 0; j < x; j++)
                {
                    for (int k = 0; k < y; k++)
                        if (arr_matris_teif_asli[i, j, k] != 0)
                        {
                            ratings_entered = true;
                            break;
                        }
                        else
                            if ((i==0)&&(j==0)&&(gridView1_teif[k + 1, 0].Value != null)&& (gridView1_teif[k + 1, 0].Value != DBNull.Value))
                            {
                                weights_entered = true;
                                break;
                            }

                    if (ratings_entered)
                        break;
                }
                if (ratings_entered)
                    break;
            }

            // jik is the 1-based sheet row where the next block's data starts. Each block's header
            // goes in row jik-1.
            int jik=4;

            if ( (ratings_entered)||(weights_entered) )
            {

                sheet1.Cells[1, 1] = "وزن ها";
                sheet1.Cells[1, 1].Interior.Color = Color.PaleGoldenrod;

                sheet1.Cells[2, 1] = "نوع معیار";
                sheet1.Cells[2, 1].Interior.Color = Color.PaleGreen;

                for (int i = 0; i < z; i++)
                {

                    // Each expert gets a block: a name and criterion header row at jik-1, then x
                    // rows of alternatives with one column per criterion starting at column 2.
                    sheet1.Cells[jik - 1, 1] = treeView3_khebreh.Nodes[i].Text;
                    sheet1.Cells[jik - 1, 1].Interior.Color = Color.Yellow;

                    for (int j = 0; j < y; j++)
                    {
                        if (i == 0)
                        {
                            // Weights (grid row 0) and criterion types (grid row 1) are written
                            // once, on the first expert, into sheet rows 1 and 2.
                            sheet1.Cells[1, j + 2] = gridView1_teif[j + 1, 0].Value;
                            sheet1.Cells[1, j + 2].Interior.Color = Color.PaleGoldenrod;
                            sheet1.Cells[2, j + 2] = gridView1_teif[j + 1, 1].Value;
                            sheet1.Cells[2, j + 2].Interior.Color = Color.PaleGreen;
                        }
                        sheet1.Cells[jik - 1, j + 2] = gridView1_teif[j + 1, 2].Value.ToString();
                        sheet1.Cells[jik - 1, j + 2].Interior.Color = Color.Aqua;

                        for (int k = 0; k < x; k++)
                        {
                            if (j == 0)
                            {
                                sheet1.Cells[jik + k, 1] = gridView1_teif[0, k + 3].Value.ToString();
                                sheet1.Cells[jik + k, 1].Interior.Color = Color.Aqua;
                            }
                            // The array is indexed [expert, alternative, criterion], so k runs
                            // down the rows and j runs across the columns.
                            sheet1.Cells[jik + k, j + 2] = arr_matris_teif_asli[i, k, j];

                        }
                    }
                    // Skipping x+2 rows leaves one blank row between blocks. With x=3, the first
                    // block uses rows 3–6 and the next header lands on row 8.
                    jik = jik + x + 2;
                }
                // The scale table is copied four columns wide into sheet columns 2–5, with a
                // 1-based row number in column 1. The header cells in row jik-1 are coloured on
                // every pass.
                for (int i = 0; i < dgv_teif_matris.RowCount; i++)
                {
                    sheet1.Cells[jik + i, 1] = i + 1;
                    sheet1.Cells[jik + i, 1].Interior.Color = Color.Aqua;
                    for (int j = 0; j < 4; j++)
                    {
                        sheet1.Cells[jik + i, 2 + j] = dgv_teif_matris[j, i].Value;
                        sheet1.Cells[jik - 1, 2 + j].Interior.Color = Color.Aqua;

                    }
                }

                sheet1.Cells[jik - 1, 1] = "طیف ماتریس";
                sheet1.Cells[jik - 1, 1].Interior.Color = Color.Yellow;
                sheet1.Cells[jik - 1, 2] = "عبارت کلامی";
                sheet1.Cells[jik - 1, 3] = "L";
                sheet1.Cells[jik - 1, 4] = "M";
                sheet1.Cells[jik - 1, 5] = "U";

                jik = jik + dgv_teif_matris.RowCount + 2;

                // The weight scale table is written only when rb_adad_ghati_vazn is unchecked. It
                // uses the same four-column layout as the matrix scale.
                if (!rb_adad_ghati_vazn.Checked)
                {
                    for (int i = 0; i < dgv_taif_vazn.RowCount; i++)
                    {
                        sheet1.Cells[jik + i, 1] = i + 1;
                        sheet1.Cells[jik + i, 1].Interior.Color = Color.Aqua;
                        for (int j = 0; j < 4; j++)
                        {
                            sheet1.Cells[jik + i, 2 + j] = dgv_taif_vazn[j, i].Value;
                            sheet1.Cells[jik - 1, 2 + j].Interior.Color = Color.Aqua;
                        }

                    }
                    sheet1.Cells[jik - 1, 1] = "طیف وزن";
                    sheet1.Cells[jik - 1, 1].Interior.Color = Color.Yellow;
                    sheet1.Cells[jik - 1, 2] = "عبارت کلامی";
                    sheet1.Cells[jik - 1, 3] = "L";
                    sheet1.Cells[jik - 1, 4] = "M";
                    sheet1.Cells[jik - 1, 5] = "U";
                    jik = jik + dgv_taif_vazn.RowCount + 1;
                }
            }
            else
            {
                // With no ratings or weights found, the empty sheet is dropped instead of written.
                sheet1.Delete();
            }

            gridView2_fuzzy.EndEdit();
            save_matris_fuzzy(cb_khebre_fazzy.SelectedIndex);
            sheet_fazzy.Name = "ماتریس فازی";


            sheet_fazzy.Cells[1, 1] = "وزن معیارها";
            sheet_fazzy.Cells[1, 1].Interior.Color = Color.Aqua;
            sheet_fazzy.Cells[2, 1] = "جهت معیارها";
            sheet_fazzy.Cells[2, 1].Interior.Color = Color.Aqua;

            // Rows 1 and 2 copy grid rows 0 and 1 column by column, keeping each cell's background
            // colour.
            for (int i = 0; i < gridView2_fuzzy.ColumnCount; i++)
            {
                sheet_fazzy.Cells[1, i + 2] = gridView2_fuzzy[i, 0].Value;
                sheet_fazzy.Cells[1, i + 2].Interior.Color = gridView2_fuzzy[i, 0].Style.BackColor;

                sheet_fazzy.Cells[2, i + 2] = gridView2_fuzzy[i, 1].Value;
                sheet_fazzy.Cells[2, i + 2].Interior.Color = gridView2_fuzzy[i, 1].Style.BackColor;
            }

            jik = 4;
            for (int i = 0; i < treeView3_khebreh.Nodes.Count; i++)
            {
                sheet_fazzy.Cells[jik, 1] = treeView3_khebreh.Nodes[i].Text;
                sheet_fazzy.Cells[jik, 1].Interior.Color = Color.Yellow;
                bool dark_header = false;
                // k steps by 3 (k=k+2 then k++), giving 1, 4, 7, …, one value per criterion under
                // the root of treeView1_meysar. Criterion c fills columns 3c+2 to 3c+4, and
                // (k-1)/3 gives c back; for example, k=4 gives c=1 and columns 5–7.
                for (int k = 1; k <= treeView1_meysar.Nodes[0].Nodes.Count*3; k=k+2,k++)
                {
                    // dark_header alternates the header colour so adjacent criteria are told apart.
                    if (dark_header)
                    {
                        sheet_fazzy.Cells[jik, k + 1].Interior.Color = Color.DarkTurquoise;
                        sheet_fazzy.Cells[jik, k + 2].Interior.Color = Color.DarkTurquoise;
                        sheet_fazzy.Cells[jik, k + 3].Interior.Color = Color.DarkTurquoise;
                    }
                    else
                    {
                        sheet_fazzy.Cells[jik, k + 1].Interior.Color = Color.Aqua;
                        sheet_fazzy.Cells[jik, k + 2].Interior.Color = Color.Aqua;
                        sheet_fazzy.Cells[jik, k + 3].Interior.Color = Color.Aqua;
                    }
                        // The criterion name goes in the middle (M) column of its three. The row
                        // below labels the columns L, M and U.
                        sheet_fazzy.Cells[jik, k + 2] = treeView1_meysar.Nodes[0].Nodes[(k - 1) / 3].Text;

                        sheet_fazzy.Cells[jik + 1, k + 1] = "L";
                        sheet_fazzy.Cells[jik + 1, k + 1].Interior.Color = Color.Lavender;
                        sheet_fazzy.Cells[jik + 1, k + 2] = "M";
                        sheet_fazzy.Cells[jik + 1, k + 2].Interior.Color = Color.LightGray;
                        sheet_fazzy.Cells[jik + 1, k + 3] = "U";
                        sheet_fazzy.Cells[jik + 1, k + 3].Interior.Color = Color.Silver;
                    

                    for (int j = 0; j < treeView2_gozineh.Nodes.Count; j++)
                    {
                        // Alternative names are written in column 1 only on the first criterion
                        // pass.
                        if (k == 1)
                        {
                            sheet_fazzy.Cells[jik + 2 + j, 1] = treeView2_gozineh.Nodes[j].Text;
                            sheet_fazzy.Cells[jik + 2 + j, 1].Interior.Color = Color.Aqua;
                        }

                        // The last index of arr_super_matris picks the L, M or U component of the
                        // triangular number for [expert, alternative, criterion].
                        sheet_fazzy.Cells[jik + 2 + j, k + 1] = arr_super_matris[i, j, (k - 1) / 3, 0];
                        sheet_fazzy.Cells[jik + 2 + j, k + 2] = arr_super_matris[i, j, (k - 1) / 3, 1];
                        sheet_fazzy.Cells[jik + 2 + j, k + 3] = arr_super_matris[i, j, (k - 1) / 3, 2];
                    }
                    if (!dark_header)
                        dark_header = true;
                    else
                        dark_header = false;
                }
                // A block takes a header row, an L/M/U row and one row per alternative, so adding
                // count+3 leaves one blank row. With 4 alternatives and jik=4, rows 4–9 are used
                // and the next block starts at row 11.
                jik = jik + treeView2_gozineh.Nodes.Count + 3;

            }

            sheet_maraheli.Name = "محاسبات";
            for (int i = 0; i < gridview_marahel.ColumnCount; i++)
            {
                for (int j = 0; j < gridview_marahel.RowCount; j++)
                {
                    sheet_maraheli.Cells[j + 1, i + 1] = gridview_marahel[i, j].Value;

                    // Black and unset (Empty) back colours are not copied, so those cells keep
                    // Excel's default fill.
                    if ((gridview_marahel[i, j].Style.BackColor != System.Drawing.Color.Black) && (gridview_marahel[i, j].Style.BackColor != System.Drawing.Color.Empty))
                        sheet_maraheli.Cells[j + 1, i + 1].Interior.Color = gridview_marahel[i, j].Style.BackColor;
                }
            }
            // waiting_form belongs to the thread started at the top, so it is closed through
            // Invoke on that thread. This happens before the save dialog appears.
            this.waiting_form.Invoke(
                (System.Action)(
                    () => {
                        waiting_form.Close();
                    }
                )
            );

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "Excel Files|*.xlsx;*.xls;*.xlsm |All files (*.*) | *.*";
            // The suggested file name is the text of the root node of treeView1_meysar.
            saveFileDialog.FileName = this.treeView1_meysar.Nodes[0].Text;
            saveFileDialog.FilterIndex = 1;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {

                // The format argument fixes the Open XML workbook (.xlsx) format. The two false
                // arguments turn off the read-only recommendation and the backup copy.
                workbook.SaveAs(saveFileDialog.FileName, XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                System.Windows.Forms.MessageBox.Show("فایل اکسل در محل مورد نظر با موفقیت ذخیره گردید");
            }

            // Passing 0 closes without saving, so a cancelled dialog discards the workbook. Quit
            // then ends the hidden Excel process that was started at the top.
            workbook.Close(0, Type.Missing, Type.Missing);
            obj_excel.Quit();

        }
    }
}
