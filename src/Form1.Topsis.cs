/*
 * Keeps each expert's triangular fuzzy ratings (L, M, U) per alternative and criterion in
 * arr_super_matris, and moves them between that array and gridView2_fuzzy when the expert combo
 * box changes. The grid is saved into the expert being left, then loaded or cleared for the one
 * chosen. Experts are appended by regrowing the arrays with a copy, and only the last one can be
 * removed. mohasebat_eshteraki averages all experts into arr_miangin, then create_matris_mohasebeh
 * runs the fuzzy TOPSIS chain (normalise, weight, ideal and anti-ideal points, vertex distances,
 * closeness) into gridview_marahel and dgv_result_s. The shared fields x (treeView2_gozineh
 * nodes), y (children of treeView1_meysar's first root) and z (treeView3_khebreh nodes) bound
 * every loop, so they must agree with the arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;

namespace ftopsis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Appends one expert numbered as the tree's node count plus one, and uses that number in
        /// both the combo item and the tree node label. Both arrays are rebuilt with a first
        /// dimension of z through temporary copies, so the old arrays must be at least [z-1, x, y,
        /// 3] and [z-1]. The new slot stays all zero with flag 0, so the first time it is picked
        /// the grid is cleared rather than loaded.
        /// </summary>
        private void btn_new_khebre_fuzzy_Click(object sender, EventArgs e)
        {
            z = treeView3_khebreh.Nodes.Count;
            z++;
            cb_khebre_fazzy.Items.Add("خبره" + z);
            treeView3_khebreh.Nodes.Add("خبره" + z);
            double[, ,, ] arr_super_matris_temp = new double[z, x, y, 3];
            int[] temp_Arr = new int[z];
            // Only the first z-1 experts are copied; index z-1 keeps the default zero in both
            // temporary arrays.
            for (int n = 0; n < z - 1; n++)
            {
                temp_Arr[n] = array_setvalue_khebrehha_fuzzy[n];
                for (int i = 0; i < y; i++)
                {
                    for (int j = 0; j < x; j++)
                    {
                        arr_super_matris_temp[n, j, i, 0] = arr_super_matris[n, j, i, 0];
                        arr_super_matris_temp[n, j, i, 1] = arr_super_matris[n, j, i, 1];
                        arr_super_matris_temp[n, j, i, 2] = arr_super_matris[n, j, i, 2];
                    }
                }
            }
            // The copy back runs over all z entries, so the zeroed new expert is carried into the
            // fresh arrays as well.
            arr_super_matris = new double[z, x, y, 3];
            array_setvalue_khebrehha_fuzzy = new int[z];
            for (int n = 0; n < z; n++)
            {
                array_setvalue_khebrehha_fuzzy[n] = temp_Arr[n];
                for (int i = 0; i < y; i++)
                {
                    for (int j = 0; j < x; j++)
                    {
                        arr_super_matris[n, j, i, 0] = arr_super_matris_temp[n, j, i, 0];
                        arr_super_matris[n, j, i, 1] = arr_super_matris_temp[n, j, i, 1];
                        arr_super_matris[n, j, i, 2] = arr_super_matris_temp[n, j, i, 2];
                    }
                }
            }
            MessageBox.Show("خبره" + z.ToString() + " به لیست خبرگان اضافه شد", "اعلان");
        }

        /// <summary>
        /// Switches the grid between experts. The value 99999999 means there is no previous
        /// selection: on that first change nothing is saved or loaded and the grid keeps what it
        /// shows. Grid row i holds alternative i-3, and columns q-1, q and q+1 hold L, M and U of
        /// criterion (q-1)/3. With y = 2, q takes the values 1 and 4, covering columns 0-2 and 3-5.
        /// </summary>
        private void cb_khebre_fazzy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboindex_befor_fuzzy != 99999999)
            {
                // Saving must come before the grid is overwritten below, or the edits made for the
                // previous expert would be lost.
                save_matris_fuzzy(comboindex_befor_fuzzy);
                
                
                // Flag 0 means this expert has never been shown, so its cells are blanked to null
                // instead of being filled with the zeros held in arr_super_matris.
                if (array_setvalue_khebrehha_fuzzy[cb_khebre_fazzy.SelectedIndex] == 0)
                {
                    for (int i = 3; i <= x + 2; i++)
                    {
                        for (int q = 1; q <= y * 3; q += 3)
                        {
                            gridView2_fuzzy[q - 1, i].Value = null;
                            gridView2_fuzzy[q, i].Value = null;
                            gridView2_fuzzy[q + 1, i].Value = null;
                        }
                    }
                }
                else
                {
                    for (int i = 3; i <= x + 2; i++)
                    {
                        for (int q = 1; q <= y * 3; q += 3)
                        {
                            gridView2_fuzzy[q - 1, i].Value = arr_super_matris[cb_khebre_fazzy.SelectedIndex, i - 3, (q - 1) / 3, 0];
                            gridView2_fuzzy[q, i].Value = arr_super_matris[cb_khebre_fazzy.SelectedIndex, i - 3, (q - 1) / 3, 1];
                            gridView2_fuzzy[q + 1, i].Value = arr_super_matris[cb_khebre_fazzy.SelectedIndex, i - 3, (q - 1) / 3, 2];
                        }
                    }
                }
            }
            // The flag is set even on the first change, so the expert chosen then is loaded from
            // arr_super_matris the next time it is picked; comboindex_befor_fuzzy is the slot the
            // next change saves into.
            array_setvalue_khebrehha_fuzzy[cb_khebre_fazzy.SelectedIndex] = 1;
            comboindex_befor_fuzzy = cb_khebre_fazzy.SelectedIndex;
        }

        /// <summary>
        /// Copies gridView2_fuzzy into expert shomare_khebre's slice of arr_super_matris, using the
        /// same row and column layout as the loader. x, y and z are refreshed from the tree views
        /// first, so arr_super_matris must already be large enough for the new bounds. Each cell's
        /// text goes through double.Parse, which throws FormatException for non-numeric text. Null
        /// and DBNull cells are skipped, which leaves the value stored earlier in place rather than
        /// zeroing it.
        /// </summary>
        public void save_matris_fuzzy(int shomare_khebre)
        {
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;
            
            
            for (int i = 3; i <= x + 2; i++)
            {
                for (int q = 1; q <= y * 3; q += 3)
                {
                    if (gridView2_fuzzy[q - 1, i].Value != null && gridView2_fuzzy[q - 1, i].Value != DBNull.Value)
                    {
                         
                            arr_super_matris[shomare_khebre, i - 3, (q - 1) / 3, 0] = double.Parse(gridView2_fuzzy[q - 1, i].Value.ToString());
                    }
                    if (gridView2_fuzzy[q, i].Value != null && gridView2_fuzzy[q, i].Value != DBNull.Value)
                    {
                            arr_super_matris[shomare_khebre, i - 3, (q - 1) / 3, 1] = double.Parse(gridView2_fuzzy[q, i].Value.ToString());
                    }
                    if (gridView2_fuzzy[q + 1, i].Value != null && gridView2_fuzzy[q + 1, i].Value != DBNull.Value)
                    {
                            arr_super_matris[shomare_khebre, i - 3, (q - 1) / 3, 2] = double.Parse(gridView2_fuzzy[q + 1, i].Value.ToString());
                    }

                }
            }
        }

        /// <summary>
        /// Averages the experts component by component. Every expert's triple is added into
        /// arr_miangin, and on the pass for the last expert (n == z-1) each sum is divided by z.
        /// For two experts rating (1,2,3) and (3,4,5), the sums are (4,6,8) and the result is
        /// (2,3,4). The sums are added to whatever arr_miangin already holds, so it has to start at
        /// zeros for the result to be a mean. With z = 0 nothing is added or divided.
        /// </summary>
        public void mohasebat_eshteraki()
        {
            for (int n = 0; n < z; n++)
            {
                for (int j = 0; j < y; j++)
                {
                    for (int i = 0; i < x; i++)
                    {
                        arr_miangin[i, j, 0] = arr_miangin[i, j, 0] + arr_super_matris[n, i, j, 0];
                        arr_miangin[i, j, 1] = arr_miangin[i, j, 1] + arr_super_matris[n, i, j, 1];
                        arr_miangin[i, j, 2] = arr_miangin[i, j, 2] + arr_super_matris[n, i, j, 2];
                        // The division sits inside the accumulation loop and still happens once
                        // per cell, because the last-expert pass visits each (i, j) exactly once.
                        if (n == z - 1)
                        {
                            arr_miangin[i, j, 0] = arr_miangin[i, j, 0] / z;
                            arr_miangin[i, j, 1] = arr_miangin[i, j, 1] / z;
                            arr_miangin[i, j, 2] = arr_miangin[i, j, 2] / z;
                        }
                    }
                }
            }
            create_matris_mohasebeh();
        }

        /// <summary>
        /// Removes only the highest-numbered expert, after a Yes/No confirmation, and refuses when
        /// fewer than two remain. If that expert is the one shown, the combo box first moves to
        /// index 0. This raises SelectedIndexChanged while the expert still exists, so its grid is
        /// saved and the first expert shown before the item goes.
        /// </summary>
        private void btn_remove_khebre_fuzzy_Click(object sender, EventArgs e)
        {
            z = treeView3_khebreh.Nodes.Count;
            if (z < 2)
            {
                MessageBox.Show("تعداد خبره کمتر از 1 نمی تواند باشد", "اعلان");
            }
            else
            {
                if (MessageBox.Show("خبره" + z.ToString() + " حذف شود", "هشدار",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (cb_khebre_fazzy.SelectedIndex == z-1)
                    {
                        // delete_curent_expert is set before the index change, so it is already
                        // true while that change's handler runs.
                        delete_curent_expert = true;
                        cb_khebre_fazzy.SelectedIndex = 0;
                    }
                    z--;
                    // The item is removed by its label, which is the last expert's label. Its
                    // node goes too, as the calculations count the experts in the tree.
                    cb_khebre_fazzy.Items.Remove("خبره" + (z +1));
                    treeView3_khebreh.Nodes.RemoveAt(z);
                }
            }
        }

        /// <summary>
        /// A right-click opens a newly built context menu at the pointer; its three entries call
        /// setcut, setcopy and setpaste.
        /// </summary>
        private void gridView2_fuzzy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu m = new ContextMenu(new System.Windows.Forms.MenuItem[] {
                new System.Windows.Forms.MenuItem("برش", new EventHandler(setcut)),
                new System.Windows.Forms.MenuItem("کپی", new EventHandler(setcopy)),
                new System.Windows.Forms.MenuItem("جاگذاری", new EventHandler(setpaste))});
                m.Show(gridView2_fuzzy, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Keyboard clipboard support for the ratings grid. Ctrl-X and Ctrl-C put the selected
        /// cells on the clipboard through GetClipboardContent, and Ctrl-X then empties those cells.
        /// Ctrl-V pastes tab-separated text starting at the current cell. Any exception, such as a
        /// failed conversion or no current cell, is caught and shown in two message boxes, and rows
        /// pasted before the failure stay changed.
        /// </summary>
        private void gridView2_fuzzy_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.X) /// Handle Ctrl-X
                {
                    Clipboard.SetDataObject(gridView2_fuzzy.GetClipboardContent());
                    // The right-to-left hook runs only after the clipboard has already been
                    // filled.
                    if (ts_rtl.Checked == true)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                    foreach (DataGridViewCell cell in gridView2_fuzzy.SelectedCells)
                    {
                        cell.Value = null;
                    }
                }

                else if (e.Control && e.KeyCode == Keys.C) /// Handle Ctrl-C
                {
                    Clipboard.SetDataObject(gridView2_fuzzy.GetClipboardContent());
                    if (ts_rtl.Checked == true)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    // Lines are split on '\n' and cells on '\t'. Pasting "1\t2\n3\t4" at row 5,
                    // column 0 sets (0,5)=1, (1,5)=2, (0,6)=3 and (1,6)=4.
                    string[] rows = Clipboard.GetText().Split('\n');
                    int iRow = gridView2_fuzzy.CurrentCell.RowIndex;
                    int iCol = gridView2_fuzzy.CurrentCell.ColumnIndex;
                    foreach (string row in rows)
                    {

                        // Pasting stops past the grid's last row or at the first empty line, which
                        // includes the empty piece left after a trailing newline.
                        if ((iRow >= gridView2_fuzzy.RowCount) || (row.Length <= 0))
                        {
                            break;
                        }
                        string[] cells = row.Split('\t');
                        for (int i = 0; i < cells.GetLength(0); i++)
                        {
                            // Cells beyond the last column are dropped for this line only; the
                            // next line starts again at column iCol.
                            if (iCol + i >= gridView2_fuzzy.ColumnCount)
                            {
                                break;
                            }
                            if (cells[i] != "")
                            {
                                // Text is converted to the cell's ValueType with
                                // Convert.ChangeType. An empty piece sets the cell to null, which
                                // save_matris_fuzzy later skips.
                                gridView2_fuzzy[iCol + i, iRow].Value = Convert.ChangeType(cells[i], gridView2_fuzzy[iCol + i, iRow].ValueType);
                            }
                            else
                            {
                                gridView2_fuzzy[iCol + i, iRow].Value = null;
                            }
                        }
                        iRow++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }

        }
        /// <summary>
        /// Prepares a result grid with one row per alternative and the treeView2_gozineh names in
        /// column 0. The headers of columns 0 and 1 are aqua and column 2's is green-yellow, so the
        /// grid needs at least three columns; closeness later goes into column 1 and rank into
        /// column 2. EnableHeadersVisualStyles is switched off because header back colours are not
        /// drawn while visual styles are on.
        /// </summary>
        private void result_dgv_setting(DataGridView dgv)
        {
            dgv.RowCount = x;
            for (int i = 0; i < treeView2_gozineh.Nodes.Count; i++)
            {
                dgv[0, i].Value = treeView2_gozineh.Nodes[i].Text;
                dgv[0, i].Style.BackColor = Color.Aqua;
            }
            for (int i = 0; i < 3; i++)
            {
                if (i < 2)
                {
                    dgv.Columns[i].HeaderCell.Style.BackColor = Color.Aqua;
                }
                else
                {
                    dgv.Columns[i].HeaderCell.Style.BackColor = Color.GreenYellow;
                }
            }
            
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            dgv.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Lays out the whole worksheet in gridview_marahel, then computes each stage and writes it
        /// below the previous one. Column 0 carries labels and each criterion takes three columns
        /// (L, M, U), giving 3y + 1 columns. Rows 0-2 show criterion names, weights from arr_vazn
        /// and the direction sign from arr_Alamat_Meysar. Blocks start at r = 4 and r advances by
        /// each block's size. It reads arr_miangin, so the averaging has to run first, as
        /// mohasebat_eshteraki does.
        /// </summary>
        private void create_matris_mohasebeh()
        {
            tabControl1.TabPages.Add(tabPage4);
            tabControl1.TabPages.Add(tabPage5);
            tabControl1.SelectedTab = tabPage4;
            int r = 4;

            gridview_marahel.Rows.Clear();
            gridview_marahel.Columns.Clear();
            gridview_marahel.ColumnCount = treeView1_meysar.Nodes[0].Nodes.Count * 3 + 1;
            // The row count fits the blocks exactly: three blocks of x+3 rows from row 4, a
            // solutions block of 5 rows, two distance blocks of x+2 rows, and the result header
            // plus x rows. For x = 3 that is 18 + 15 + 8 = 41 rows, and the last rank lands in row
            // 40.
            gridview_marahel.RowCount = (x + 3) * 3 + (x + 2) * 3 + 8;
            gridview_marahel.RowHeadersWidth = 30;
            gridview_marahel.ReadOnly = true;
            for (int i = 1; i <= gridview_marahel.ColumnCount; i++)
            {
                gridview_marahel.Columns[i - 1].HeaderCell.Value = i.ToString();
                gridview_marahel.Columns[i - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (i != 1)
                {
                    gridview_marahel.Columns[i - 1].Width = 70;
                }
            }
            gridview_marahel.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            bool dark_header;
            //ماتریس میانگین
            dark_header = false;
            // dark_header alternates the header color between neighbouring criteria so each triple
            // stands out.
            for (int i = 1; i <= y * 3; i += 3)
            {
                if (dark_header)
                {
                    gridview_marahel.Rows[0].Cells[i].Style.BackColor = Color.DarkTurquoise; gridview_marahel.Rows[0].Cells[i + 1].Style.BackColor = Color.DarkTurquoise; gridview_marahel.Rows[0].Cells[i + 2].Style.BackColor = Color.DarkTurquoise;
                }
                else
                {
                    gridview_marahel.Rows[0].Cells[i].Style.BackColor = Color.Aqua; gridview_marahel.Rows[0].Cells[i + 1].Style.BackColor = Color.Aqua; gridview_marahel.Rows[0].Cells[i + 2].Style.BackColor = Color.Aqua;
                }
                gridview_marahel.Rows[1].Cells[i].Style.BackColor = Color.PaleGoldenrod; gridview_marahel.Rows[1].Cells[i + 1].Style.BackColor = Color.PaleGoldenrod; gridview_marahel.Rows[1].Cells[i + 2].Style.BackColor = Color.PaleGoldenrod;
                gridview_marahel.Rows[2].Cells[i].Style.BackColor = Color.Gray; gridview_marahel.Rows[2].Cells[i + 1].Style.BackColor = Color.PaleGreen; gridview_marahel.Rows[2].Cells[i + 2].Style.BackColor = Color.Gray;
                // The direction sign sits in the middle cell of each criterion's triple, while the
                // weight fills all three cells of row 1.
                gridview_marahel.Rows[2].Cells[i + 1].Value = arr_Alamat_Meysar[(i - 1) / 3];
                gridview_marahel.Rows[0].Cells[i + 1].Value = treeView1_meysar.Nodes[0].Nodes[((i - 1) / 3)].Text;
                gridview_marahel[i, 1].Value = arr_vazn[(i -1) / 3, 0];
                gridview_marahel[i + 1, 1].Value = arr_vazn[(i -1) / 3, 1];
                gridview_marahel[i + 2, 1].Value = arr_vazn[(i -1) / 3, 2];
                // Average values start at row 6, because the block title and names are in row 4
                // and the L/M/U labels are in row 5.
                for (int j = 0; j < x; j++)
                {
                    gridview_marahel[i, j + 6].Value = arr_miangin[j, (i - 1) / 3, 0];
                    gridview_marahel[i + 1, j + 6].Value = arr_miangin[j, (i - 1) / 3, 1];
                    gridview_marahel[i + 2, j + 6].Value = arr_miangin[j, (i - 1) / 3, 2];
                }
                if (dark_header)
                {
                    dark_header = false;
                }
                else
                {
                    dark_header = true;
                }
            }
            set_marahel_meyar_name(r);
            set_marahel_goz_names(r + 2);
            gridview_marahel[0, 1].Style.BackColor = Color.Aqua;gridview_marahel[0, 2].Style.BackColor = Color.Aqua;
            gridview_marahel[0, 0].Style.BackColor = Color.White;
            gridview_marahel[0, r].Value = "ماتریس میانگین"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            gridview_marahel[0, 1].Value = "وزن معیارها -->"; gridview_marahel[0, 2].Value = "جهت معیارها -->";
            // Each matrix block takes x + 3 rows: title and criterion names, L/M/U labels, x
            // alternatives and one blank row.
            r += x + 3;

            //ماتریس بی مقیاس

            set_marahel_meyar_name(r);
            set_marahel_goz_names(r + 2);
            gridview_marahel[0, r].Value = "ماتریس بی مقیاس"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            // m holds the normalising divisor for each criterion: the largest U over all
            // alternatives for a '+' criterion, and the smallest L for any other sign. The first
            // alternative seeds the search (j == 0), so the result does not depend on a starting
            // value. With x = 0, m stays 0.
            double[] m = new double[y];
            for (int i = 0; i < y; i++)
            {
                double d = 0;
                for (int j = 0; j < x; j++)
                {
                    if (arr_Alamat_Meysar[i] == "+")
                    {
                        if (j == 0)
                        {
                            d = arr_miangin[j, i, 2];
                        }
                        else
                        {
                            if (d < arr_miangin[j, i, 2])
                            {
                                d = arr_miangin[j, i, 2];
                            }
                        }
                    }
                    else
                    {
                        if (j == 0)
                        {
                            d = arr_miangin[j, i, 0];
                        }
                        else
                        {
                            if (d > arr_miangin[j, i, 0])
                            {
                                d = arr_miangin[j, i, 0];
                            }
                        }
                    }
                }
                m[i] = d;
            }
            double[, ,] arr_bima_migias = new double[x, y, 3];
            for (int i = 0; i < y; i++)
            {
                for (int j = 0; j < x; j++)
                {
                    // '+' criteria are divided by the largest U. Averages (2,3,4) and (1,2,5) give
                    // m = 5 and normalised triples (0.4,0.6,0.8) and (0.2,0.4,1). A zero divisor
                    // gives a zero triple.
                    if (arr_Alamat_Meysar[i] == "+")
                    {
                        if (m[i] == 0)
                        {
                            arr_bima_migias[j, i, 0] = 0;
                            arr_bima_migias[j, i, 1] = 0;
                            arr_bima_migias[j, i, 2] = 0;
                        }
                        else
                        {
                            arr_bima_migias[j, i, 0] = arr_miangin[j, i, 0] / m[i];
                            arr_bima_migias[j, i, 1] = arr_miangin[j, i, 1] / m[i];
                            arr_bima_migias[j, i, 2] = arr_miangin[j, i, 2] / m[i];
                        }
                    }
                    else
                    {
                        // Other criteria divide the smallest L by each component in reverse order
                        // (m/U, m/M, m/L), so lower values score higher and positive inputs keep L
                        // <= M <= U. Averages (2,3,4) and (1,2,5) give m = 1 and triples
                        // (0.25,0.333,0.5) and (0.2,0.5,1). The array is freshly allocated, so a
                        // zero in any average component leaves that whole triple at zero.
                        if (arr_miangin[j, i, 0] == 0)
                        {
                            arr_bima_migias[j, i, 2] = 0;
                        }
                        else
                        {
                            if (arr_miangin[j, i, 1] == 0)
                            {
                                arr_bima_migias[j, i, 1] = 0;
                            }
                            else
                            {
                                if (arr_miangin[j, i, 2] == 0)
                                {
                                    arr_bima_migias[j, i, 0] = 0;
                                }
                                else
                                {
                                    arr_bima_migias[j, i, 0] = m[i] / arr_miangin[j, i, 2];
                                    arr_bima_migias[j, i, 1] = m[i] / arr_miangin[j, i, 1];
                                    arr_bima_migias[j, i, 2] = m[i] / arr_miangin[j, i, 0];
                                }
                            }
                        }
                    }
                }
            }

            // Only the displayed copy is rounded to ragham_ashar places; later steps use the
            // unrounded arrays.
            for (int i = 1; i <= y * 3; i = i + 3)
            {
                for (int j = 0; j < x; j++)
                {
                    gridview_marahel[i, r + 2 + j].Value = Math.Round(arr_bima_migias[j, ((i - 1) / 3), 0], ragham_ashar);
                    gridview_marahel[i + 1, r + 2 + j].Value = Math.Round(arr_bima_migias[j, ((i - 1) / 3), 1],ragham_ashar);
                    gridview_marahel[i + 2, r + 2 + j].Value = Math.Round(arr_bima_migias[j, ((i - 1) / 3), 2], ragham_ashar);
                }
            }
            r += x + 3;
            //ماتریس وزین
            set_marahel_meyar_name(r);
            set_marahel_goz_names(r + 2);
            gridview_marahel[0, r].Value = "ماتریس وزین"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            // Weighting multiplies each component by the matching component of the criterion's
            // fuzzy weight. A weight of (0.5,0.7,0.9) times (0.4,0.6,0.8) gives (0.2,0.42,0.72).
            double[, ,] arr_vazin = new double[x, y, 3];
            for (int i = 0; i < y; i++)
            {
                for (int j = 0; j < x; j++)
                {
                    arr_vazin[j, i, 0] = arr_vazn[i, 0] * arr_bima_migias[j, i, 0];
                    arr_vazin[j, i, 1] = arr_vazn[i, 1] * arr_bima_migias[j, i, 1];
                    arr_vazin[j, i, 2] = arr_vazn[i, 2] * arr_bima_migias[j, i, 2];
                }
            }

            for (int i = 1; i <= y * 3; i = i + 3)
            {
                for (int j = 0; j < x; j++)
                {
                    gridview_marahel[i, r + 2 + j].Value = Math.Round(arr_vazin[j, ((i - 1) / 3), 0], ragham_ashar);
                    gridview_marahel[i + 1, r + 2 + j].Value = Math.Round(arr_vazin[j, ((i - 1) / 3), 1], ragham_ashar);
                    gridview_marahel[i + 2, r + 2 + j].Value = Math.Round(arr_vazin[j, ((i - 1) / 3), 2], ragham_ashar);
                }
            }

            //راه حل ها
            r += x + 3;
            set_marahel_meyar_name(r);
            gridview_marahel[0, r].Value = "راه حل ها"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            gridview_marahel[0, r + 2].Value = "ایده آل"; gridview_marahel[0, r + 2].Style.BackColor = Color.Aqua;
            gridview_marahel[0, r + 3].Value = "ضد ایده آل"; gridview_marahel[0, r + 3].Style.BackColor = Color.Aqua;
            // The ideal point of each criterion is one crisp number, the largest weighted U across
            // alternatives; the anti-ideal is the smallest weighted L. Both are shown three times
            // across the triple. Direction is not checked here, because cost criteria were already
            // inverted during normalisation and larger is better for every criterion.
            double[] arr_AIdeal_Moshbat = new double[y];
            double[] arr_AIdeal_Manfi = new double[y];
            for (int i = 0; i < y; i++)
            {
                double ide_mosbat = 0;
                double ide_manfi = 0;
                for (int j = 0; j < x; j++)
                {
                    if (j == 0)
                    {
                        ide_mosbat = arr_vazin[j, i, 2];
                    }
                    else
                    {
                        if (ide_mosbat < arr_vazin[j, i, 2])
                        {
                            ide_mosbat = arr_vazin[j, i, 2];
                        }
                    }
                    if (j == 0)
                    {
                        ide_manfi = arr_vazin[j, i, 0];
                    }
                    else
                    {
                        if (ide_manfi > arr_vazin[j, i, 0])
                        {
                            ide_manfi = arr_vazin[j, i, 0];
                        }
                    }
                }
                arr_AIdeal_Moshbat[i] = ide_mosbat;
                arr_AIdeal_Manfi[i] = ide_manfi;
            }
            // In this block the title and names are in row r, the L/M/U labels in r+1, the ideal
            // in r+2 and the anti-ideal in r+3, with r+4 left blank before the next block.
            for (int i = 1; i <= y * 3; i = i + 3)
            {
                gridview_marahel[i, r + 2].Value = Math.Round(arr_AIdeal_Moshbat[(i - 1) / 3], ragham_ashar);
                gridview_marahel[i + 1, r + 2].Value = Math.Round(arr_AIdeal_Moshbat[(i - 1) / 3], ragham_ashar);
                gridview_marahel[i + 2, r + 2].Value = Math.Round(arr_AIdeal_Moshbat[(i - 1) / 3], ragham_ashar);
                gridview_marahel[i, r + 3].Value = Math.Round(arr_AIdeal_Manfi[(i - 1) / 3], ragham_ashar);
                gridview_marahel[i + 1, r + 3].Value = Math.Round(arr_AIdeal_Manfi[(i - 1) / 3], ragham_ashar);
                gridview_marahel[i + 2, r + 3].Value = Math.Round(arr_AIdeal_Manfi[(i - 1) / 3], ragham_ashar);
            }

            //محاسبه فاصله ها
            r += 5;
            // Distance blocks put one criterion name per column in columns 1..y, not in triples,
            // because each alternative has a single crisp distance per criterion. The S+ total
            // goes in column y+1, and rows r+1 to r+x hold the alternatives.
            gridview_marahel[0, r].Value = "فاصله تا راه حل ایده آل"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            set_marahel_goz_names(r + 1);
            gridview_marahel[y + 1, r].Value = "S+"; gridview_marahel[y + 1, r].Style.BackColor = Color.GreenYellow;

            double[] Soratkave = new double[x];
            double[,] Soratkave_2 = new double[x, y];
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    if (i == 0)
                    {
                        gridview_marahel[j + 1, r].Value = treeView1_meysar.Nodes[0].Nodes[j].Text; gridview_marahel[j + 1, r].Style.BackColor = Color.Aqua;
                    }
                    // This is the vertex distance between a triple and a crisp point a:
                    // sqrt(((L-a)^2 + (M-a)^2 + (U-a)^2) / 3). For (0.2,0.42,0.72) and a = 0.72,
                    // (0.2704 + 0.09 + 0) / 3 = 0.1201, whose root is about 0.3466.
                    Soratkave_2[i, j] = Math.Sqrt( (Math.Pow(arr_vazin[i, j, 0] - arr_AIdeal_Moshbat[j], 2) + Math.Pow(arr_vazin[i, j, 1] - arr_AIdeal_Moshbat[j], 2) + Math.Pow(arr_vazin[i, j, 2] - arr_AIdeal_Moshbat[j], 2)) / 3 );
                    gridview_marahel[j + 1, r + 1 + i].Value = Math.Round(Soratkave_2[i, j], ragham_ashar);
                    // Soratkave starts at zero when allocated and ends as the sum over criteria,
                    // S+ of alternative i. It is written once the last criterion (j + 1 == y) has
                    // been added.
                    Soratkave[i] = Soratkave[i] + Soratkave_2[i, j];
                    if (j + 1 == y)
                    {
                        gridview_marahel[y + 1, r + 1 + i].Value = Math.Round(Soratkave[i], ragham_ashar);
                        gridview_marahel[y + 1, r + 1 + i].Style.BackColor = Color.GreenYellow;
                    }
                }
            }

            //فاصله ضد ایده آل
            r += x + 2;
            // Uses the same layout and formula as the ideal block, measured against the anti-ideal
            // point and summed into Soratkave_marfi (S-).
            gridview_marahel[0, r].Value = "فاصله تا راه حل ضد ایده آل"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            set_marahel_goz_names(r + 1);
            gridview_marahel[y + 1, r].Value = "S-"; gridview_marahel[y + 1, r].Style.BackColor = Color.GreenYellow;

            double[] Soratkave_marfi = new double[x];
            double[,] Soratkave_2_marfi = new double[x, y];
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    if (i == 0)
                    {
                        gridview_marahel[j + 1, r].Value = treeView1_meysar.Nodes[0].Nodes[j].Text;
                        gridview_marahel[j + 1, r].Style.BackColor = Color.Aqua;
                    }
                    Soratkave_2_marfi[i, j] = Math.Sqrt((Math.Pow(arr_vazin[i, j, 0] - arr_AIdeal_Manfi[j], 2) + Math.Pow(arr_vazin[i, j, 1] - arr_AIdeal_Manfi[j], 2) + Math.Pow(arr_vazin[i, j, 2] - arr_AIdeal_Manfi[j], 2)) / 3);
                    gridview_marahel[j + 1, r + 1 + i].Value = Math.Round(Soratkave_2_marfi[i, j], ragham_ashar);
                    Soratkave_marfi[i] = Soratkave_marfi[i] + Soratkave_2_marfi[i, j];
                    if (j + 1 == y)
                    {
                        gridview_marahel[y + 1, r + 1 + i].Value = Math.Round(Soratkave_marfi[i], ragham_ashar);
                        gridview_marahel[y + 1, r + 1 + i].Style.BackColor = Color.GreenYellow;
                    }
                }
            }

            //نتیجه
            r += x + 2;
            // dgv_result_s is sized and labelled before the closeness values are written into its
            // column 1.
            result_dgv_setting(dgv_result_s);
            gridview_marahel[0, r].Value = "نتیجه"; gridview_marahel[0, r].Style.BackColor = Color.Yellow;
            gridview_marahel[1, r].Value = "شباهت"; gridview_marahel[1, r].Style.BackColor = Color.Aqua;
            gridview_marahel[2, r].Value = "رتبه"; gridview_marahel[2, r].Style.BackColor = Color.GreenYellow;
            set_marahel_goz_names(r + 1);
            double[] arr_nazdiki = new double[x];
            for (int i = 0; i < x; i++)
            {
                // Closeness is S- / (S- + S+), and a larger value means nearer the ideal. With S+
                // = 0.35 and S- = 0.65 it is 0.65. If both distances are zero, 0.0/0.0 gives NaN
                // for that alternative.
                arr_nazdiki[i] = Soratkave_marfi[i] / (Soratkave_marfi[i] + Soratkave[i]);
                gridview_marahel[1, r + 1 + i].Value = Math.Round(arr_nazdiki[i], ragham_ashar);
                dgv_result_s[1, i].Value = Math.Round(arr_nazdiki[i], ragham_ashar);
                gridview_marahel[2, r + 1 + i].Style.BackColor = Color.GreenYellow;
            }
            // Ranks go into column 2 of the result block and of dgv_result_s; chart_set runs after
            // both grids hold their values.
            rank_array(arr_nazdiki, 2, r);
            chart_set();

            gridview_marahel.Columns[0].Width = 170;
        }
        

        /// <summary>
        /// Turns scores into ranks, with the highest value ranked 1. The LINQ chain keeps each
        /// value's original index, sorts descending, numbers the sorted positions from 1, then
        /// sorts back by original index. For [0.4, 0.7, 0.5] this gives ranks 3, 1, 2.
        /// OrderByDescending is stable, so equal values get consecutive ranks in input order. NaN
        /// compares below every number and so ranks last.
        /// </summary>
        private void rank_array(double[] arr, int num_column, int num_row)
        {
            var ranks = arr.Select((x, i) => new {Value = x, OldIndex = i })
                .OrderByDescending( x => x.Value )
                .Select( (x, i) => new { x.OldIndex, x.Value, NewIndex = i + 1})
                .OrderBy( x => x.OldIndex );
                foreach (var s in ranks) 
                {
                    // Ranks are written as text with a trailing space into row num_row + 1 +
                    // index, so both grids need arr.Length rows from that point.
                    gridview_marahel[num_column, (((num_row+1)+s.OldIndex))].Value = s.NewIndex + " ";
                    dgv_result_s[2, s.OldIndex].Value = s.NewIndex + " ";
                }
        }

        /// <summary>
        /// Divides two triangular fuzzy numbers by taking all nine ratios sorat[j] / makhraj[i] and
        /// returning their minimum, the middle ratio M/M, and their maximum. A zero divisor
        /// component makes its three ratios 0, and those zeros still count in the min and max. For
        /// (2,4,6) / (1,2,3) the ratios run from 2/3 to 6 with middle 4/2, giving (0.667, 2, 6).
        /// Both arrays need at least three elements.
        /// </summary>
        private double[] taghsim_2_fuzzy(double[] sorat, double[] makhraj)
        {
            double[] Output = new double[3];
            double[,] arr_ratios = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (makhraj[i] == 0)
                    {
                        arr_ratios[j, i] = 0;
                    }
                    else
                    {
                        arr_ratios[j, i] = sorat[j] / makhraj[i];
                    }
                }
            }

            Output[0] = new double[] { arr_ratios[0, 0], arr_ratios[0, 1], arr_ratios[0, 2], arr_ratios[1, 0], arr_ratios[1, 1], arr_ratios[1, 2], arr_ratios[2, 0], arr_ratios[2, 1], arr_ratios[2, 2] }.Min();
            Output[1] = arr_ratios[1, 1];
            Output[2] = new double[] { arr_ratios[0, 0], arr_ratios[0, 1], arr_ratios[0, 2], arr_ratios[1, 0], arr_ratios[1, 1], arr_ratios[1, 2], arr_ratios[2, 0], arr_ratios[2, 1], arr_ratios[2, 2] }.Max();

            return Output;
        }
        /// <summary>
        /// Fuzzy subtraction of (m_1, m_2, m_3) from (L, M, U). Each bound is paired with the
        /// opposite bound of the subtrahend, so the result's spread is the sum of both spreads. For
        /// example, (5,6,7) minus (1,2,3) gives (2,4,6).
        /// </summary>
        private double[] tafrigh_2_fuzzy(double L, double M, double U, double m_1, double m_2, double m_3)
        {
            return new double[] { L - m_3, M - m_2, U - m_1 };
            
        }

        /// <summary>
        /// Writes a block's criterion header at row r: each criterion's name goes in the middle
        /// cell of its triple, with colours alternating, and set_l_m_u fills the L/M/U labels in
        /// row r+1. Rows r and r+1 must exist. set_l_m_u receives the full width 3y on every pass,
        /// so each pass writes the same whole label row.
        /// </summary>
        private void set_marahel_meyar_name(int r)
        {
            bool dark_header = false;
            for (int i = 1; i <= (treeView1_meysar.Nodes[0].Nodes.Count * 3); i += 3)
            {
                if (dark_header)
                {
                    gridview_marahel.Rows[r].Cells[i].Style.BackColor = Color.DarkTurquoise; gridview_marahel.Rows[r].Cells[i + 1].Style.BackColor = Color.DarkTurquoise; gridview_marahel.Rows[r].Cells[i + 2].Style.BackColor = Color.DarkTurquoise;
                }
                else
                {
                    gridview_marahel.Rows[r].Cells[i].Style.BackColor = Color.Aqua; gridview_marahel.Rows[r].Cells[i + 1].Style.BackColor = Color.Aqua; gridview_marahel.Rows[r].Cells[i + 2].Style.BackColor = Color.Aqua;
                }
                gridview_marahel.Rows[r].Cells[i + 1].Value = treeView1_meysar.Nodes[0].Nodes[((i - 1) / 3)].Text;
                set_l_m_u(r, (treeView1_meysar.Nodes[0].Nodes.Count * 3));
                if (dark_header)
                {
                    dark_header = false;
                }
                else
                {
                    dark_header = true;
                }
            }
        }
        /// <summary>
        /// c is the number of data columns (three per criterion), so L, M and U land in columns
        /// 1-3, then 4-6 and so on. Column 0 of row r+1 gets the row label.
        /// </summary>
        private void set_l_m_u(int r, int c)
        {
            gridview_marahel.Rows[r + 1].Cells[0].Value = "حد -->";
            for (int i = 1; i <= c; i += 3)
            {
                gridview_marahel.Rows[r + 1].Cells[i].Style.BackColor = Color.Lavender; gridview_marahel.Rows[r + 1].Cells[i].Value = "L";
                gridview_marahel.Rows[r + 1].Cells[i + 1].Style.BackColor = Color.LightGray; gridview_marahel.Rows[r + 1].Cells[i + 1].Value = "M";
                gridview_marahel.Rows[r + 1].Cells[i + 2].Style.BackColor = Color.Silver; gridview_marahel.Rows[r + 1].Cells[i + 2].Value = "U";
            }
        }

        /// <summary>
        /// Alternative names go down column 0 from row r, one row per treeView2_gozineh node,
        /// matching the row of that alternative's values in each block.
        /// </summary>
        private void set_marahel_goz_names(int r)
        {
            for (int i = 0; i < treeView2_gozineh.Nodes.Count; i++)
            {
                gridview_marahel[0, i + r].Value = treeView2_gozineh.Nodes[i].Text;
                gridview_marahel[0, i + r].Style.BackColor = Color.Aqua;
            }
        }

        /// <summary>
        /// Adds an expert whose number is read from the tree before the node is added, so
        /// cb_khebreh, cb_khebre_fazzy and the new node all carry the same count-plus-one label.
        /// The node is then focused, selected and opened for label editing so it can be renamed at
        /// once.
        /// </summary>
        private void ts_add_khebreh_Click(object sender, EventArgs e)
        {
            cb_khebreh.Items.Add("خبره" + (treeView3_khebreh.Nodes.Count + 1));
            cb_khebre_fazzy.Items.Add("خبره" + (treeView3_khebreh.Nodes.Count + 1));
            tempTreeNode = new TreeNode("خبره" + (treeView3_khebreh.Nodes.Count + 1));
            treeView3_khebreh.Nodes.Add(tempTreeNode);
            treeView3_khebreh.Focus();
            treeView3_khebreh.SelectedNode = tempTreeNode;

            // TreeNode.BeginEdit requires LabelEdit to be enabled on the tree view, so it is
            // switched on first.
            treeView3_khebreh.LabelEdit = true;
            treeView3_khebreh.SelectedNode.BeginEdit();

            new_size_matris_add(1,0,0);

        }

        /// <summary>
        /// Starts a rename of the selected node. This needs treeView3_khebreh.LabelEdit to be true,
        /// which ts_add_khebreh_Click sets.
        /// </summary>
        private void ts_rename_khenreh_Click(object sender, EventArgs e)
        {
            if (treeView3_khebreh.SelectedNode != null)
            {
                treeView3_khebreh.SelectedNode.BeginEdit();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("لطفا موردی را برای تغییر نام انتخاب نمایید");
            }
        }

        /// <summary>
        /// An empty label cancels the edit, shows a message and reopens the editor. A null label,
        /// which the tree view reports when the text was left unchanged, does not match "" and
        /// passes through. endEdit_treeview3 is queued with BeginInvoke, so it runs on the UI
        /// thread after this handler returns and the edit is committed or cancelled.
        /// </summary>
        private void treeView3_khebreh_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == "")
            {
                e.CancelEdit = true;
                System.Windows.Forms.MessageBox.Show("نام انتخابی برای نود نمی تواند خالی باشد\n نام مناسبی برای نود مورد نظر انتخاب نمایید"
                    , "ویرایش نام");
                e.Node.BeginEdit();
            }
            BeginInvoke(new Action(() => endEdit_treeview3(e.Node)));
        }
    }
}
