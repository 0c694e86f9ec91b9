using System;
using System.Windows.Forms;
using System.Drawing;

namespace ftopsis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows the preset list and the weight lookup grid but hides the lookup grid's add and
        /// remove buttons, so its rows can't be changed by hand in this mode. Weights in row 0 are
        /// typed int here because each weight is a row code in dgv_taif_vazn.
        /// </summary>
        private void rb_taif_standard_vazn_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            cb_taif_list_vazn.Visible = true;
            dgv_taif_vazn.Visible = true;
            btn_remove_teif_vazn.Visible = false;
            btn_add_teif_vazn.Visible = false;
            if (cb_taif_list_vazn.SelectedItem == null)
            {
                // With nothing chosen, entry 3 is picked, which needs the list to hold at least
                // four entries.
                cb_taif_list_vazn.SelectedIndex = 3;
            }
            else
            {
                int a = cb_taif_list_vazn.SelectedIndex;
                // Setting SelectedIndex to the value it already holds raises no
                // SelectedIndexChanged. Passing through another index first (1, or 0 when 1 is
                // chosen) makes the reselection count as a change, so its handlers run again.
                cb_taif_list_vazn.SelectedIndex = a == 1 ? 0 : 1;
                cb_taif_list_vazn.SelectedIndex = a;
            }
            // i runs from 2 to ColumnCount and addresses column i - 1, so every criterion column
            // from 1 to ColumnCount - 1 is covered and the name column 0 is not; with 4 columns,
            // columns 1, 2 and 3 are retyped.
            for (int i = 2; i <= gridView1_teif.ColumnCount; i++)
            {
                // Only row 0, the weight row, changes type, so typed text that doesn't parse as an
                // int raises DataError instead of being stored.
                gridView1_teif[i - 1, 0].ValueType = typeof(int);
            }
        }


        /// <summary>
        /// Hides the lookup list, the lookup grid and its buttons because weights are entered as
        /// plain numbers; btn_mohasebat_Click then copies each one into all three slots of its
        /// triple.
        /// </summary>
        private void rb_adad_ghati_vazn_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            cb_taif_list_vazn.Visible = false;
            dgv_taif_vazn.Visible = false;
            btn_remove_teif_vazn.Visible = false;
            btn_add_teif_vazn.Visible = false;
            for (int i = 2; i <= gridView1_teif.ColumnCount; i++)
            {
                // decimal lets weights such as 0.25 be typed, which the int type of the other two
                // modes would refuse.
                gridView1_teif[i - 1, 0].ValueType = typeof(decimal);
            }
        }

        /// <summary>
        /// Shows an emptied lookup grid with its add and remove buttons, so the user builds the
        /// weight scale row by row starting from one added row, which dgv_taif_vazn_RowsAdded
        /// numbers 1.
        /// </summary>
        private void rb_new_taif_vazn_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            cb_taif_list_vazn.Visible = false;
            btn_remove_teif_vazn.Visible = true;
            btn_add_teif_vazn.Visible = true;
            dgv_taif_vazn.Visible = true;
            dgv_taif_vazn.Rows.Clear();
            dgv_taif_vazn.Rows.Add();
            for (int i = 2; i <= gridView1_teif.ColumnCount; i++)
            {
                gridView1_teif[i - 1, 0].ValueType = typeof(int);
            }
        }


        /// <summary>
        /// Keeps names in step after an edit in row 2 (criterion names) or column 0 (alternative
        /// names): the text goes to the matching tree node and to a gridView2_fuzzy header, and a
        /// generated default replaces an empty cell. Position comes from CurrentCell, the cell that
        /// was just edited.
        /// </summary>
        private void dataGridView1_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (gridView1_teif.CurrentCell.RowIndex == 2 | gridView1_teif.CurrentCell.ColumnIndex == 0)
            {
                int col = gridView1_teif.CurrentCell.ColumnIndex;
                int row = gridView1_teif.CurrentCell.RowIndex;
                if (row == 2)
                {
                    if (gridView1_teif[col, 2].Value == null | gridView1_teif[col, 2].Value == System.DBNull.Value)
                    {
                        // An empty criterion name becomes the fixed prefix plus the column number,
                        // so column 2 gets the suffix 2.
                        gridView1_teif[col, 2].Value = ("معیار" + col.ToString());
                    }

                    // Chained assignment: the tree node at col - 1 under Nodes[0] gets the text
                    // first, and the same text becomes the header of fuzzy column col * 3 - 2, the
                    // middle of that criterion's three columns; column 1 maps to fuzzy column 1
                    // and column 2 to fuzzy column 4.
                    gridView2_fuzzy.Columns[(col * 3) - 2].HeaderCell.Value = treeView1_meysar.Nodes[0].Nodes[(col - 1)].Text = gridView1_teif[col, 2].Value.ToString();
                }
                else
                {
                    if (gridView1_teif[0, row].Value == null | gridView1_teif[0, row].Value == System.DBNull.Value)
                    {
                        // Alternative rows start at 3, so row 3 gets the suffix 1 and row 4 the
                        // suffix 2.
                        gridView1_teif[0, row].Value = ("گزینه" + (row - 2).ToString());
                    }
                    // Row r maps to alternative node r - 3 and to the same row index r in
                    // gridView2_fuzzy.
                    gridView2_fuzzy.Rows[row].HeaderCell.Value = treeView2_gozineh.Nodes[row - 3].Text = gridView1_teif[0, row].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Runs the code-based calculation: it checks every input grid, stops at the first problem
        /// with a message and focuses the offending cell, then turns codes into triples and calls
        /// mohasebat_eshteraki. The lookup grids and the visible expert's grid are checked first,
        /// then that grid is saved and every expert checked, so the conversion below only indexes
        /// lookup rows with codes already range-checked.
        /// </summary>
        private void btn_mohasebat_Click(System.Object sender, System.EventArgs e)
        {
            // Counts are read from the trees on every press, so the arrays allocated below match
            // the current numbers of criteria and alternatives.
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;
            if (azmayeshi_class.azmayeshi)
            {
                // In trial mode any count above 3 stops the run before any array is touched.
                if (z > 3 || x > 3 || y > 3)
                {
                    System.Windows.Forms.MessageBox.Show("حداکثر تعداد گزینه، معیار و خبره در اجرای آزمایشی 3 عدد می باشد", "اعلان", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            textBox4.Text = "محاسبه انجام گردید. شما می توانید از منو فایل نتایج و مراحل محاسبه را در اکسل ذخیره نمایید";
            // Both result pages are removed before validation, so a run that stops early leaves
            // them hidden.
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);

            // New arrays every run: y weight triples, y signs and an x by y grid of triples, so
            // values sized for an earlier run are never read.
            arr_vazn = new double[y, 3];
            arr_Alamat_Meysar = new string[y];
            arr_miangin = new double[x, y, 3];
            // Every lookup row must be complete because any row may be indexed by a code later on.
            foreach (System.Windows.Forms.DataGridViewRow row in dgv_teif_matris.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].Value == null || row.Cells[i].Value == DBNull.Value)
                    {
                        System.Windows.Forms.MessageBox.Show(" طیف ماتریس را تکمیل نمایید");
                        tabControl2.SelectedIndex = 0;
                        dgv_teif_matris.CurrentCell = row.Cells[i];
                        return;
                    }
                }
            }

            // The weight lookup grid only matters when weights are codes; with plain-number
            // weights it is ignored even if incomplete.
            if (!rb_adad_ghati_vazn.Checked)
            {
                // بررسی پر بودن سلول های هر ردیف جدول طیف وزن
                foreach (System.Windows.Forms.DataGridViewRow row in dgv_taif_vazn.Rows)
                {
                    for (int i = 0; i < row.Cells.Count; i++)
                    {
                        if (row.Cells[i].Value == null || row.Cells[i].Value == DBNull.Value)
                        {
                            System.Windows.Forms.MessageBox.Show("طیف وزن ها را تکمیل نمایید");
                            tabControl2.SelectedIndex = 1;
                            dgv_taif_vazn.CurrentCell = row.Cells[i];
                            return;
                        }
                    }
                }
            }

            // بررسی پر بودن سلول های هر ردیف اصلی و معیار و گزینه
            foreach (System.Windows.Forms.DataGridViewRow row in gridView1_teif.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    if (row.Cells[i].Value == null || row.Cells[i].Value == DBNull.Value)
                    {
                        System.Windows.Forms.MessageBox.Show("خانه مشخص شده از ماتریس را تکمیل نمایید");
                        gridView1_teif.CurrentCell = row.Cells[i];
                        return;
                    }
                }
            }

            // Column j is one criterion: weight in row 0, sign in row 1 and the shown expert's
            // codes from row 3 down.
            for (int j = 1; j < gridView1_teif.ColumnCount; j++)
            {
                // پر بودن خانه های وزن
                if (gridView1_teif[j, 0].Value.ToString() == "")
                {
                    System.Windows.Forms.MessageBox.Show("وزن ها را تکمیل نمایید");
                    // The empty cell gets 0.1 and the run stops, so the user has to press the
                    // button again.
                    gridView1_teif[j, 0].Value = "0.1";
                    return;
                }

                // فقط عدد اعتباری وزن تیف وقتی نمیفازی هستند
                if (!rb_adad_ghati_vazn.Checked)
                {
                    // A weight code must lie between 1 and the number of weight lookup rows; with
                    // 5 rows, 0 and 6 are refused. The integer test comes after, so 2.5 passes the
                    // range but then fails TryParse.
                    if (double.Parse(gridView1_teif[j, 0].Value.ToString()) < 1 | double.Parse(gridView1_teif[j, 0].Value.ToString()) > dgv_taif_vazn.RowCount)
                    {
                        System.Windows.Forms.MessageBox.Show("مطابق طیف تعریفی، اعداد وزن باید اعداد صحیح بین 1 و  " + dgv_taif_vazn.RowCount.ToString() + "باشد");
                        gridView1_teif.CurrentCell = gridView1_teif[j, 0];
                        return;
                    }

                    int test_errore_insert;
                    if (!int.TryParse(gridView1_teif[j, 0].Value.ToString(), out test_errore_insert))
                    {
                        System.Windows.Forms.MessageBox.Show("عدد ورودی نامعتبر است");
                        gridView1_teif.CurrentCell = gridView1_teif[j, 0];
                        return;
                    }
                }

                // فقط کاراکترهای مثبت و منفی
                if (gridView1_teif[j, 1].Value.ToString() != "+" && gridView1_teif[j, 1].Value.ToString() != "-")
                {
                    System.Windows.Forms.MessageBox.Show("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد");
                    // The bad sign is overwritten with + before returning, so the next press gets
                    // past this check.
                    gridView1_teif[j, 1].Value = "+";
                    return;
                }

                // عملیات برای اینکه عدد ماتریس بین 1 تا عمق طیف باشد
                for (int i = 3; i < gridView1_teif.RowCount; i++)
                {
                    // Only the shown expert's cells are checked here; other experts' stored codes
                    // are checked during the conversion below.
                    if (double.Parse(gridView1_teif[j, i].Value.ToString()) < 1 | double.Parse(gridView1_teif[j, i].Value.ToString()) > dgv_teif_matris.RowCount)
                    {
                        System.Windows.Forms.MessageBox.Show("مطابق طیف تعریفی اعداد ماتریس باید اعداد صحیح بین 1 و  " + dgv_teif_matris.RowCount.ToString() + " باشد ");
                        gridView1_teif.CurrentCell = gridView1_teif[j, i];
                        return;
                    }
                }
            }

            // Copies the visible grid into the current expert's slot, because the conversion reads
            // codes from arr_matris_teif_asli and not from the grid.
            save_matris(cb_khebreh.SelectedIndex);

            // بررسی عدم وجود هیچ خبره خالی
            for (int i = 0; i < z; i++)
            {
                // A 0 flag marks an expert never selected. Selecting it fires
                // cb_khebreh_SelectedIndexChanged, which saves the shown expert and clears the
                // grid for this one before the message asks for its data.
                if (array_setvalue_khebrehha[i] == 0)
                {
                    cb_khebreh.SelectedIndex = i;
                    System.Windows.Forms.MessageBox.Show("لطفا " + cb_khebreh.SelectedItem.ToString() + " را تکمیل نمایید ", "اعلان");
                    return;
                }
            }



            // Second pass per criterion, building the triples; grid column j maps to array index j
            // - 1 and grid row i to alternative i - 3.
            for (int j = 1; j < gridView1_teif.ColumnCount; j++)
            {
                if (rb_adad_ghati_vazn.Checked)
                {
                    // A plain weight w becomes the triple (w, w, w).
                    arr_vazn[j - 1, 0] = arr_vazn[j - 1, 1] = arr_vazn[j - 1, 2] = double.Parse(gridView1_teif[j, 0].Value.ToString());
                }
                else
                {
                    // Weight code n reads row n - 1 of the lookup grid, columns 1, 2 and 3; code 2
                    // reads row 1. Column 0 of the lookup grid is not read.
                    arr_vazn[j - 1, 0] = double.Parse(dgv_taif_vazn[1, int.Parse(gridView1_teif[j, 0].Value.ToString()) - 1].Value.ToString());
                    arr_vazn[j - 1, 1] = double.Parse(dgv_taif_vazn[2, int.Parse(gridView1_teif[j, 0].Value.ToString()) - 1].Value.ToString());
                    arr_vazn[j - 1, 2] = double.Parse(dgv_taif_vazn[3, int.Parse(gridView1_teif[j, 0].Value.ToString()) - 1].Value.ToString());
                }

                // Holds + or -, already checked above.
                arr_Alamat_Meysar[j - 1] = gridView1_teif[j, 1].Value.ToString();


                // تبدیل عدد تیف های کاربر به عدد حقیقی و فازی
                for (int i = 3; i < gridView1_teif.RowCount; i++)
                {
                    for (int k = 0; k < z; k++)
                    {
                        // Every expert's stored code is checked again because only the shown
                        // expert went through the grid check. An expert that was selected but
                        // never filled still holds 0, which is refused; that expert is then
                        // selected so its grid is on screen.
                        if (arr_matris_teif_asli[k, i - 3, j - 1] < 1 | arr_matris_teif_asli[k, i - 3, j - 1] > dgv_teif_matris.RowCount)
                        {
                            cb_khebreh.SelectedIndex = k;
                            System.Windows.Forms.MessageBox.Show(" اعداد ماتریس باید اعداد صحیح بین 1 و  " + dgv_teif_matris.RowCount.ToString() + " باشد ");
                            gridView1_teif.CurrentCell = gridView1_teif[j, i];
                            return;
                        }
                        // Code c reads lookup row c - 1, columns 1 to 3, into the three slots of
                        // arr_super_matris[k, alternative, criterion]; with code 3, row 2 is read.
                        arr_super_matris[k, i - 3, j - 1, 0] = double.Parse(dgv_teif_matris[1, arr_matris_teif_asli[k, i - 3, j - 1] - 1].Value.ToString());
                        arr_super_matris[k, i - 3, j - 1, 1] = double.Parse(dgv_teif_matris[2, arr_matris_teif_asli[k, i - 3, j - 1] - 1].Value.ToString());
                        arr_super_matris[k, i - 3, j - 1, 2] = double.Parse(dgv_teif_matris[3, arr_matris_teif_asli[k, i - 3, j - 1] - 1].Value.ToString());
                    }
                }
            }

            // Reached only after every weight, sign and triple is filled.
            mohasebat_eshteraki();
        }

        /// <summary>
        /// A right click builds a new context menu each time, with three items wired to setcut,
        /// setcopy and setpaste, and shows it at the click point in gridView1_teif coordinates.
        /// </summary>
        private void dataGridView1_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // برای نمایش منوی راست کلیک
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Windows.Forms.ContextMenu cm = new System.Windows.Forms.ContextMenu();
                cm.MenuItems.Add(new System.Windows.Forms.MenuItem("برش", setcut));
                cm.MenuItems.Add(new System.Windows.Forms.MenuItem("کپی", setcopy));
                cm.MenuItems.Add(new System.Windows.Forms.MenuItem("جاگذاری", setpaste));
                cm.Show(gridView1_teif, new System.Drawing.Point(e.X, e.Y));
            }
        }


        /// <summary>
        /// Hands Ctrl plus the key to the KeyDown handler of the grid that has focus, as pressing
        /// it would: under Mono, SendKeys reaches no control while no form is active, as under Xvfb.
        /// </summary>
        private void send_ctrl_key(System.Windows.Forms.Keys key)
        {
            System.Windows.Forms.KeyEventArgs e = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | key);
            if (gridView1_teif.ContainsFocus) dataGridView1_KeyDown(gridView1_teif, e);
            else if (gridView2_fuzzy.ContainsFocus) gridView2_fuzzy_KeyDown(gridView2_fuzzy, e);
            else if (dgv_teif_matris.ContainsFocus) dgv_teif_matris_KeyDown(dgv_teif_matris, e);
            else if (dgv_taif_vazn.ContainsFocus) dgv_taif_vazn_KeyDown(dgv_taif_vazn, e);
            else if (gridview_marahel.ContainsFocus) gridview_marahel_KeyDown(gridview_marahel, e);
        }

        private void setcopy(System.Object sender, System.EventArgs e)
        {
            // Sends Ctrl+C to the focused grid rather than copying directly.
            send_ctrl_key(System.Windows.Forms.Keys.C);
        }

        private void setpaste(System.Object sender, System.EventArgs e)
        {
            send_ctrl_key(System.Windows.Forms.Keys.V);
        }

        private void setcut(System.Object sender, System.EventArgs e)
        {
            send_ctrl_key(System.Windows.Forms.Keys.X);
        }




        /// <summary>
        /// Raised when typed text can't be converted to the cell's ValueType, such as letters in an
        /// int weight cell; the editor text is replaced with 1 so the edit can end on a valid code.
        /// </summary>
        private void dataGridView1_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("ورودی نا معتبر است، در سلول مشخص شده فقط عدد صحیح (کد طیف) قرار می گیرد");
            gridView1_teif.EditingControl.Text = "1";
        }


        /// <summary>
        /// Handles Ctrl+X, Ctrl+C and Ctrl+V for gridView1_teif, whether they come from a real key
        /// press or from send_ctrl_key. Any exception, such as a pasted value that won't convert,
        /// is shown in two messages and ends the paste, leaving the cells already written in place.
        /// </summary>
        private void dataGridView1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.X))
                {
                    // GetClipboardContent gives the selected cells as lines of tab-separated
                    // values.
                    System.Windows.Forms.Clipboard.SetDataObject(gridView1_teif.GetClipboardContent());
                    // In right-to-left mode the cells within each copied line are reversed on the
                    // clipboard.
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                    // Cells are cleared only after the copy, each selected cell set to null,
                    // including weight, sign or name cells if they are selected.
                    foreach (System.Windows.Forms.DataGridViewCell cell in gridView1_teif.SelectedCells)
                    {
                        cell.Value = null;
                    }
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.C))
                {
                    System.Windows.Forms.Clipboard.SetDataObject(gridView1_teif.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.V))
                {
                    string[] Lines = System.Windows.Forms.Clipboard.GetText().Split('\n');
                    int r = gridView1_teif.CurrentCell.RowIndex;
                    int c = gridView1_teif.CurrentCell.ColumnIndex;
                    // Pasting "1\t2\n3\t4\n" at column 1, row 3 writes 1 and 2 into row 3, then 3
                    // and 4 into row 4, and stops at the empty text after the last newline.
                    foreach (string line in Lines)
                    {
                        // Stops at the last grid row or at the first empty line.
                        if (r >= gridView1_teif.RowCount | line.Length <= 0)
                            break;
                        string[] sCells = line.Split('\t');
                        for (int i = 0; i < sCells.GetLength(0); ++i)
                        {
                            // Values past the last column are dropped.
                            if (c + i >= gridView1_teif.ColumnCount)
                                break;
                            // Each value is converted to the target cell's ValueType, so pasting
                            // 2.5 into an int cell throws and ends in the catch; an empty field
                            // clears the cell.
                            if (sCells[i] != "")
                                gridView1_teif[c + i, r].Value = Convert.ChangeType(sCells[i], gridView1_teif[c + i, r].ValueType);
                            else
                                gridView1_teif[c + i, r].Value = null;
                        }
                        r = r + 1;
                    }
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show("پیغام خطا: " + error.Message);
                System.Windows.Forms.MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }
        }

        /// <summary>
        /// Rewrites the clipboard so each line's tab-separated cells come in reverse order,
        /// dropping every \r and ending lines with \n alone. str collects the current cell and str2
        /// the cells already seen, each earlier cell prepended with its tab, and a \n or the last
        /// character flushes str then str2. Example: for "a\tb\tc", str2 is "\tb\ta" by the last
        /// step and the output is "c\tb\ta".
        /// </summary>
        private void clipboard_error_rtl()
        {
            string instr = System.Windows.Forms.Clipboard.GetText();
            string str = "";
            string str2 = "";
            string out_str = "";

            for (int i = 0; i < instr.Length; i++)
            {
                if (instr.Substring(i, 1) == "\t")
                {
                    str2 = "\t" + str + str2;
                    str = "";
                }
                else if (instr.Substring(i, 1) == "\n")
                {
                    out_str = out_str + str + str2;
                    str = "";
                    str2 = "";
                    out_str += "\n";
                }
                else if (instr.Substring(i, 1) != "\r")
                {
                    str += instr.Substring(i, 1);
                }
                if (i == instr.Length - 1)
                {
                    out_str = out_str + str + str2;
                }
            }
            System.Windows.Forms.Clipboard.SetText(out_str);
        }


        /// <summary>
        /// Sets the form, both tab controls' layout, the toolstrip, all five grids and the chart to
        /// right-to-left, moves tabControl2's tabs to the left and copies this item's image and
        /// text onto the dropdown. The item's Text is what is stored in ltr_rtl_save, and
        /// ts_rtl.Checked is what the cut and copy handlers test.
        /// </summary>
        private void ts_rtl_Click(System.Object sender, System.EventArgs e)
        {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            tabControl2.Alignment = TabAlignment.Left;
            ts_ltr.Checked = false;
            ts_rtl.Checked = true;
            ts_dropdown_rtl_ltr.Image = ts_rtl.Image;
            ts_dropdown_rtl_ltr.Text = ts_rtl.Text;
            gridView1_teif.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            gridView2_fuzzy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            dgv_taif_vazn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            dgv_teif_matris.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            gridview_marahel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            chart1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            treeView1_meysar.ExpandAll();
            ftopsis.Properties.Settings.Default.ltr_rtl_save = ts_rtl.Text;
            ftopsis.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reverses every setting ts_rtl_Click changes, moves the tabs to the right and stores
        /// ts_ltr's text; the two handlers must set the same list of controls to stay in step.
        /// </summary>
        private void ts_ltr_Click(System.Object sender, System.EventArgs e)
        {
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            tabControl2.Alignment = TabAlignment.Right;
            ts_ltr.Checked = true;
            ts_rtl.Checked = false;
            ts_dropdown_rtl_ltr.Image = ts_ltr.Image;
            ts_dropdown_rtl_ltr.Text = ts_ltr.Text;
            gridView1_teif.RightToLeft = System.Windows.Forms.RightToLeft.No;
            gridView2_fuzzy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dgv_taif_vazn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            dgv_teif_matris.RightToLeft = System.Windows.Forms.RightToLeft.No;
            gridview_marahel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chart1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            treeView1_meysar.ExpandAll();
            ftopsis.Properties.Settings.Default.ltr_rtl_save = ts_ltr.Text;
            ftopsis.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Toolbar copy, paste and cut take the same route as the context menu, through
        /// send_ctrl_key to whichever grid has focus.
        /// </summary>
        private void copyToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            send_ctrl_key(System.Windows.Forms.Keys.C);
        }

        private void pasteToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            send_ctrl_key(System.Windows.Forms.Keys.V);
        }

        private void cutToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            send_ctrl_key(System.Windows.Forms.Keys.X);
        }

        /// <summary>
        /// Row headers show 1-based numbers, and these are the codes typed as weights, since code n
        /// reads row n - 1; every row is renumbered so inserts keep the headers matching.
        /// </summary>
        private void dgv_taif_vazn_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < dgv_taif_vazn.RowCount; i++)
            {
                dgv_taif_vazn.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            set_cell_types(dgv_taif_vazn);
        }

        /// <summary>
        /// After a removal the remaining rows are renumbered from 1 with no gaps.
        /// </summary>
        private void dgv_taif_vazn_RowsRemoved(System.Object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            for (int i = 0; i < dgv_taif_vazn.RowCount; i++)
            {
                dgv_taif_vazn.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        private void btn_add_row_teif_matris_Click(System.Object sender, System.EventArgs e)
        {
            dgv_teif_matris.Rows.Add();
        }

        private void btn_remove_teif_matris_Click(System.Object sender, System.EventArgs e)
        {
            // At least one row always remains, so the range from 1 to RowCount always contains a
            // valid code.
            if (dgv_teif_matris.Rows.Count > 1)
            {
                dgv_teif_matris.Rows.RemoveAt(dgv_teif_matris.Rows.Count - 1);
            }
        }

        private void btn_add_teif_vazn_Click(System.Object sender, System.EventArgs e)
        {
            dgv_taif_vazn.Rows.Add();
        }

        private void btn_remove_teif_vazn_Click(System.Object sender, System.EventArgs e)
        {
            // Same one-row minimum as the matrix lookup grid, for the weight codes.
            if (dgv_taif_vazn.Rows.Count > 1)
            {
                dgv_taif_vazn.Rows.RemoveAt(dgv_taif_vazn.Rows.Count - 1);
            }
        }

        private void toolStripButton1_Click(System.Object sender, System.EventArgs e)
        {
            // Ends the application, closing every form and not only this one.
            System.Windows.Forms.Application.Exit();
        }


        /// <summary>
        /// Removes the last expert after confirmation, and only when at least two exist, so one
        /// always remains. If that expert is on screen, delete_curent_expert is set before expert 0
        /// is selected, so cb_khebreh_SelectedIndexChanged skips saving the grid into the slot
        /// being dropped and clears the flag.
        /// </summary>
        private void btn_menha_khebre_Click(System.Object sender, System.EventArgs e)
        {
            z = treeView3_khebreh.Nodes.Count;
            if (z < 2)
            {
                System.Windows.Forms.MessageBox.Show("تعداد خبره کمتر از 1 نمی تواند باشد", "اعلان");
                return;
            }

            if (System.Windows.Forms.MessageBox.Show("خبره" + z.ToString() + " حذف شود", "هشدار", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                if (cb_khebreh.SelectedIndex == z - 1)
                {
                    delete_curent_expert = true;
                    cb_khebreh.SelectedIndex = 0;
                }
                z = z - 1;
                // The combo entry is removed by its text, which must read exactly the prefix plus
                // the old count.
                cb_khebreh.Items.Remove("خبره" + (z + 1).ToString());
                treeView3_khebreh.Nodes.RemoveAt(z);
            }
        }

        /// <summary>
        /// Runs on every change of the selected expert, including ones made from code.
        /// comboindex_befor at 99999999 means there was no earlier selection, so the first change
        /// only records state. Otherwise the outgoing expert's grid is saved, and the grid is then
        /// cleared or reloaded for the new one; while stop_combo_run is true this reload is skipped
        /// once and the flag is reset below.
        /// </summary>
        private void cb_khebreh_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (comboindex_befor != 99999999)
            {
                // ذخیره ماتریس قبلی
                if (!delete_curent_expert)
                    save_matris(comboindex_befor);
                else
                    // مانع از نرفتن ماتریس حذف شده به لیست استفاده شده برای جلوگیری از عدم تکمیل دیتای کاربر توسط برنامه
                    delete_curent_expert = false;

                // اگر تابع اجرا شود نباید کار خاصی انجام شود
                if (!stop_combo_run)
                {
                    // Flag 0 means the expert was never shown, so codes left from the previous
                    // expert are wiped; only rows from 3 and columns from 1 change, leaving names,
                    // weights and signs alone.
                    if (array_setvalue_khebrehha[cb_khebreh.SelectedIndex] == 0)
                    {
                        for (int i = 1; i < gridView1_teif.ColumnCount; i++)
                        {
                            for (int j = 3; j < gridView1_teif.RowCount; j++)
                            {
                                gridView1_teif[i, j].Value = null;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < gridView1_teif.ColumnCount; i++)
                        {
                            for (int j = 3; j < gridView1_teif.RowCount; j++)
                            {
                                // Stored codes are ints, so a cell never entered shows 0.
                                gridView1_teif[i, j].Value = arr_matris_teif_asli[cb_khebreh.SelectedIndex, j - 3, i - 1];
                            }
                        }
                    }
                }
            }
            stop_combo_run = false;
            // Marks the expert now shown as visited, which is the flag btn_mohasebat_Click tests.
            array_setvalue_khebrehha[cb_khebreh.SelectedIndex] = 1;
            comboindex_befor = cb_khebreh.SelectedIndex;
        }

        /// <summary>
        /// Copies codes from rows 3 and up and columns 1 and up into
        /// arr_matris_teif_asli[shomare_khebre, row - 3, column - 1]. Empty cells are skipped, so
        /// the value stored before stays (0 for a fresh slot); text that isn't an integer makes
        /// int.Parse throw.
        /// </summary>
        public void save_matris(int shomare_khebre)
        {
            // ذخیره طیف های تنظیمی
            for (int i = 1; i < gridView1_teif.ColumnCount; i++)
            {
                for (int j = 3; j < gridView1_teif.RowCount; j++)
                {
                    if (gridView1_teif[i, j].Value != null && gridView1_teif[i, j].Value != DBNull.Value)
                    {
                        arr_matris_teif_asli[shomare_khebre, j - 3, i - 1] = int.Parse(gridView1_teif[i, j].Value.ToString());
                    }
                }
            }
        }

        private void btn_bezafeh_khebre_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shrinks arr_matris_teif_asli and arr_super_matris by one along one axis, dropping the
        /// index of the node selected in the matching tree. Flags are tested as alternative,
        /// criterion, then expert, and the first two branches return, so only the first set flag is
        /// acted on. The tree must still hold the node being removed, since z, x and y come from
        /// the trees and size the copy.
        /// </summary>
        private void new_size_matris_remove(int eliminate_expert, int eliminate_criterion, int eliminate_alternative)
        {
            // ایجاد ماتریس های موقت برای ذخیره سازی موقت وزن و عدد تیف
            // تعداد خبره و معیار و گزینه
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            // Full copies come first because the fields are replaced before the data is written
            // back.
            int[,,] tmp_intmatris = new int[z, x, y];
            double[,,,] tmp_doublefuzzy = new double[z, x, y, 3];

            /// تعریف ماتریسهای موقت
            for (int k = 0; k < z; k++)
            {
                for (int j = 0; j < y; j++)
                {
                    for (int i = 0; i < x; i++)
                    {
                        tmp_intmatris[k, i, j] = arr_matris_teif_asli[k, i, j];
                        tmp_doublefuzzy[k, i, j, 0] = arr_super_matris[k, i, j, 0];
                        tmp_doublefuzzy[k, i, j, 1] = arr_super_matris[k, i, j, 1];
                        tmp_doublefuzzy[k, i, j, 2] = arr_super_matris[k, i, j, 2];
                    }
                }
            }



            /// حذف گزینه
            if (eliminate_alternative == 1)
            {
                // Example: with x = 3 and the selected alternative at index 1, old rows 0 and 2
                // land in rows 0 and 1, because static_i advances only for kept rows.
                arr_matris_teif_asli = new int[z, x - 1, y];
                arr_super_matris = new double[z, x - 1, y, 3];
                int delete_item_numer = treeView2_gozineh.SelectedNode.Index;
                int static_i = 0;
                for (int i = 0; i < x; i++)
                {
                    if (i != delete_item_numer)
                    {
                        for (int j = 0; j < y; j++)
                        {
                            for (int u = 0; u < z; u++)
                            {
                                arr_matris_teif_asli[u, static_i, j] = tmp_intmatris[u, i, j];
                                arr_super_matris[u, static_i, j, 0] = tmp_doublefuzzy[u, i, j, 0];
                                arr_super_matris[u, static_i, j, 1] = tmp_doublefuzzy[u, i, j, 1];
                                arr_super_matris[u, static_i, j, 2] = tmp_doublefuzzy[u, i, j, 2];
                            }
                        }
                        static_i = static_i + 1;
                    }
                } /// end for for i
                return;
            }

            /// حذف معیار
            if (eliminate_criterion == 1)
            {
                arr_matris_teif_asli = new int[z, x, y - 1];
                arr_super_matris = new double[z, x, y - 1, 3];
                // The selected criterion's Index among its siblings is the column dropped.
                int delete_item_numer = treeView1_meysar.SelectedNode.Index;
                int static_j = 0;
                for (int j = 0; j < y; j++)
                {
                    if (j != delete_item_numer)
                    {
                        for (int i = 0; i < x; i++)
                        {
                            for (int u = 0; u < z; u++)
                            {
                                arr_matris_teif_asli[u, i, static_j] = tmp_intmatris[u, i, j];
                                arr_super_matris[u, i, static_j, 0] = tmp_doublefuzzy[u, i, j, 0];
                                arr_super_matris[u, i, static_j, 1] = tmp_doublefuzzy[u, i, j, 1];
                                arr_super_matris[u, i, static_j, 2] = tmp_doublefuzzy[u, i, j, 2];
                            }
                        }
                        static_j = static_j + 1;
                    }
                } /// end for for j
                return;
            }

            /// حذف خبره
            if (eliminate_expert == 1)
            {
                arr_matris_teif_asli = new int[z - 1, x, y];
                arr_super_matris = new double[z - 1, x, y, 3];
                // The "already shown" flags drop the deleted expert too, so each flag stays with
                // its expert.
                int[] tmp_valueexpert = array_setvalue_khebrehha, tmp_valueexpert_fuzzy = array_setvalue_khebrehha_fuzzy;
                array_setvalue_khebrehha = new int[z - 1];
                array_setvalue_khebrehha_fuzzy = new int[z - 1];
                int delete_item_numer = treeView3_khebreh.SelectedNode.Index;
                int static_k = 0;
                for (int k = 0; k < z; k++)
                {
                    if (k != delete_item_numer)
                    {
                        array_setvalue_khebrehha[static_k] = tmp_valueexpert[k];
                        array_setvalue_khebrehha_fuzzy[static_k] = tmp_valueexpert_fuzzy[k];
                        for (int i = 0; i < x; i++)
                        {
                            for (int j = 0; j < y; j++)
                            {
                                arr_matris_teif_asli[static_k, i, j] = tmp_intmatris[k, i, j];
                                arr_super_matris[static_k, i, j, 0] = tmp_doublefuzzy[k, i, j, 0];
                                arr_super_matris[static_k, i, j, 1] = tmp_doublefuzzy[k, i, j, 1];
                                arr_super_matris[static_k, i, j, 2] = tmp_doublefuzzy[k, i, j, 2];
                            }
                        }
                        static_k = static_k + 1;
                    }
                } /// end for for k
            }
        }

        /// <summary>
        /// Grows the arrays after a node has been added to a tree: z, x and y are read after the
        /// addition, and a flag of 1 names the axis that grew, so the old block is [z - add_expert,
        /// x - add_alternative, y - add_criterion]. New slots stay 0 and a new expert's flags stay
        /// 0, marking it as never shown. Example: z = 2, x = 3, y = 4 with add_criterion = 1 copies
        /// criteria 0 to 2 and leaves criterion 3 at 0.
        /// </summary>
        private void new_size_matris_add(int add_expert, int add_criterion, int add_alternative)
        {
            // تعداد خبره و معیار و گزینه
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            int[,,] tmp_intmatris = new int[z, x, y];

            // ایجاد متغیر موقت برای ماتریس وزن خبره
            int[] tmp_valueexpert = new int[z];

            // پشتیبانگیری و ریخته درون ماتریس موقت
            for (int k = 0; k < z - add_expert; k++)
            {
                tmp_valueexpert[k] = array_setvalue_khebrehha[k];
                for (int j = 0; j < y - add_criterion; j++)
                {
                    for (int i = 0; i < x - add_alternative; i++)
                    {
                        tmp_intmatris[k, i, j] = arr_matris_teif_asli[k, i, j];
                    }
                }
            }


            // این خط ها برای جدید شدن ابعاد و جلوگیری از خطای ماتریس است
            arr_matris_teif_asli = new int[z, x, y];
            array_setvalue_khebrehha = new int[z];

            // ریختن مختصات موقت اختصاص یافته به کاربر داخل ماتریس ها
            for (int i = 0; i < z; i++)
            {
                array_setvalue_khebrehha[i] = tmp_valueexpert[i];
                for (int j = 0; j < y; j++)
                {
                    for (int u = 0; u < x; u++)
                    {
                        arr_matris_teif_asli[i, u, j] = tmp_intmatris[i, u, j];
                    }
                }
            }

            //---------------------------------------
            //--------------فازی سازی----------------
            //---------------------------------------
            double[,,,] tmp_fuzzy = new double[z, x, y, 3];
            // The same backup and copy steps follow for arr_super_matris and the per-expert fuzzy
            // flags, with the same old block bounds.
            int[] tmp_setvalueexpert_fuzzy = new int[z];

            // پشتیبانگیری و ریخته درون ماتریس موقت
            for (int k = 0; k < z - add_expert; k++)
            {
                tmp_setvalueexpert_fuzzy[k] = array_setvalue_khebrehha_fuzzy[k];
                for (int j = 0; j < y - add_criterion; j++)
                {
                    for (int i = 0; i < x - add_alternative; i++)
                    {
                        tmp_fuzzy[k, i, j, 0] = arr_super_matris[k, i, j, 0];
                        tmp_fuzzy[k, i, j, 1] = arr_super_matris[k, i, j, 1];
                        tmp_fuzzy[k, i, j, 2] = arr_super_matris[k, i, j, 2];
                    }
                }
            }


            // این خط ها برای جدید شدن ابعاد و جلوگیری از خطای ماتریس است
            arr_super_matris = new double[z, x, y, 3];
            array_setvalue_khebrehha_fuzzy = new int[z];

            // ریختن مختصات موقت اختصاص یافته به کاربر داخل ماتریس ها
            for (int k = 0; k < z; k++)
            {
                array_setvalue_khebrehha_fuzzy[k] = tmp_setvalueexpert_fuzzy[k];
                for (int j = 0; j < y; j++)
                {
                    for (int i = 0; i < x; i++)
                    {
                        arr_super_matris[k, i, j, 0] = tmp_fuzzy[k, i, j, 0];
                        arr_super_matris[k, i, j, 1] = tmp_fuzzy[k, i, j, 1];
                        arr_super_matris[k, i, j, 2] = tmp_fuzzy[k, i, j, 2];
                    }
                }
            }
        }


        /// <summary>
        /// Path where triples are typed straight into gridView2_fuzzy: each criterion has three
        /// adjacent columns, row 0 holds its weight triple and row 1 its sign in the middle column.
        /// Read-only cells are skipped by both checks below.
        /// </summary>
        private void btn_mohasebeh_fuzzy_Click(System.Object sender, System.EventArgs e)
        {
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);

            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            if (azmayeshi_class.azmayeshi)
            {
                if (z > 3 || x > 3 || y > 3)
                {
                    System.Windows.Forms.MessageBox.Show("حداکثر تعداد گزینه، معیار و خبره در اجرای آزمایشی 3 عدد می باشد", "اعلان", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            arr_vazn = new double[y, 3];
            arr_Alamat_Meysar = new string[y];
            arr_miangin = new double[x, y, 3];


            // بررسی پر بودن سلول های هر ردیف جدول
            foreach (System.Windows.Forms.DataGridViewRow row in gridView2_fuzzy.Rows)
            {
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    if (row.Cells[j].ReadOnly == false)
                    {
                        if ((row.Cells[j].Value == null || row.Cells[j].Value == DBNull.Value))
                        {
                            System.Windows.Forms.MessageBox.Show("خانه مشخص شده از ماتریس را تکمیل نمایید");
                            gridView2_fuzzy.CurrentCell = row.Cells[j];
                            return;
                        }
                    }
                }
            }


            // j += 2 followed by j++ steps j by 3, visiting the middle columns 1, 4, 7 up to y *
            // 3; columns j - 1, j and j + 1 form the triple and (j - 1) / 3 is the criterion, so j
            // = 4 gives criterion 1.
            for (int j = 1; j <= y * 3; j += 2, j++)
            {
                // When the middle cell is read-only, that criterion's sign stays null and its
                // weights stay 0.
                if (gridView2_fuzzy[j, 1].ReadOnly == false)
                {
                    if (gridView2_fuzzy[j, 1].Value.ToString() != "+" && gridView2_fuzzy[j, 1].Value.ToString() != "-")
                    {
                        System.Windows.Forms.MessageBox.Show("در ستون نوع معیار فقط کاراکتر های + و - قرار می گیرد");
                        gridView2_fuzzy[j, 1].Value = "+";
                        return;
                    }
                    arr_Alamat_Meysar[(j - 1) / 3] = gridView2_fuzzy[j, 1].Value.ToString();
                    arr_vazn[(j - 1) / 3, 0] = double.Parse(gridView2_fuzzy[j - 1, 0].Value.ToString());
                    arr_vazn[(j - 1) / 3, 1] = double.Parse(gridView2_fuzzy[j, 0].Value.ToString());
                    arr_vazn[(j - 1) / 3, 2] = double.Parse(gridView2_fuzzy[j + 1, 0].Value.ToString());
                }
            }

            // Called with the expert selected in cb_khebre_fazzy, just before the shared
            // calculation.
            save_matris_fuzzy(cb_khebre_fazzy.SelectedIndex);

            mohasebat_eshteraki();
        }

        /// <summary>
        /// Replaces the editor text with 1, as in dataGridView1_DataError; the handlers for the
        /// weight lookup grid and the fuzzy grid below do the same.
        /// </summary>
        private void dgv_teif_matris_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("داده ورودی نا معتبر است، در ستون ها مشخص شده فقط عدد قرار می گیرد");
            dgv_teif_matris.EditingControl.Text = "1";
        }

        private void dgv_taif_vazn_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("داده ورودی نا معتبر است، در ستون ها مشخص شده فقط عدد قرار می گیرد");
            dgv_taif_vazn.EditingControl.Text = "1";
        }

        private void datagridvew2_fuzzy_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("داده ورودی نا معتبر است، در ستون ها مشخص شده فقط عدد قرار می گیرد");
            gridView2_fuzzy.EditingControl.Text = "1";
        }
    }
}
