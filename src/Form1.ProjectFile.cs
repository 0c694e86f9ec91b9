/*
 * Handles the expert list, the alternative labels, clipboard keys in the grids, and saving and
 * loading a whole project as an XML DataSet. The expert tree and the two expert combos are kept
 * parallel by index, so renames and deletions touch all three at the same position. save_file_xml
 * writes tables in a fixed order, and open_file_xml reads them back by position in that order,
 * using row counts that nodcountXML takes from the same file. Both methods set the shared fields
 * x, y and z and use the matrix arrays. A waiting form shown on a separate thread stays up while
 * either one runs and is closed when it ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Security.Principal;
using System.IO;
using System.Xml;


namespace ftopsis
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Copies a renamed expert node's text into the item at the same index in both expert
        /// combos, which relies on the tree and the combos holding the experts in the same order.
        /// </summary>
        private void endEdit_treeview3(TreeNode node)
        {
            string a = node.Text;
            cb_khebreh.Items[node.Index] = a;
            cb_khebre_fazzy.Items[node.Index] = a;
        }
        /// <summary>
        /// Deletes the selected expert from the tree and both combos, and refuses when nothing is
        /// selected or only one expert is left. The ESC key is sent first so that a label edit
        /// still open on the tree ends before any node is removed.
        /// </summary>
        private void ts_delete_khebreh_Click(object sender, EventArgs e)
        {
            SendKeys.SendWait("{ESC}");
            if (treeView3_khebreh.SelectedNode != null)
            {
                if (treeView3_khebreh.Nodes.Count > 1)
                {
                    int a = treeView3_khebreh.SelectedNode.Index;
                    // Both combos are moved off the expert being deleted before it is removed.
                    // Example: with three experts and the first one selected for deletion, the
                    // combos go to index 1, and once index 0 is removed that expert becomes index
                    // 0. Deleting any other index moves them to index 0, which stays 0 after the
                    // removal.
                    if (a == 0)
                    {
                        cb_khebreh.SelectedIndex = 1;
                    }
                    else
                    {
                        cb_khebreh.SelectedIndex = 0;
                    }
                    if (a == 0)
                    {
                        cb_khebre_fazzy.SelectedIndex = 1;
                    }
                    else
                    {
                        cb_khebre_fazzy.SelectedIndex = 0;
                    }
                    // This runs while the tree and the combos still hold the expert being removed,
                    // before any of the three lists shrink.
                    new_size_matris_remove(1, 0, 0);
                    // The expert now shown sits at index 0 once the item goes, so that is where
                    // the next switch of either combo saves the grid.
                    comboindex_befor = comboindex_befor_fuzzy = 0;
                    // The same index is removed from both combos and from the tree, so the three
                    // lists stay aligned for endEdit_treeview3.
                    cb_khebreh.Items.RemoveAt(a);
                    cb_khebre_fazzy.Items.RemoveAt(a);

                    treeView3_khebreh.Nodes.RemoveAt(a);

                    // z is kept equal to the expert count after the removal; save_file_xml later
                    // refreshes it from the tree in the same way.
                    z = treeView3_khebreh.Nodes.Count;
                }
                else
                {
                    MessageBox.Show("تعداد خبره ها کمتر از 1 نمی تواند باشد");
                }
            }
            else
            {
                MessageBox.Show("لطفا موردی را برای حذف انتخاب نمایید");
            }
        }
        /// <summary>
        /// A right click first selects the node under the pointer, so the delete and rename items
        /// act on that node. A click on empty space leaves no node selected, and delete then shows
        /// its prompt instead of removing anything.
        /// </summary>
        private void treeView3_khebreh_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView3_khebreh.SelectedNode = treeView3_khebreh.GetNodeAt(e.X, e.Y);
                // A new menu is built on every right click, and each item is wired straight to the
                // add, delete or rename click handler.
                ContextMenu cm = new ContextMenu();
                cm.MenuItems.Add(new MenuItem("اضافه کردن خبره جدید", new EventHandler(ts_add_khebreh_Click)));
                cm.MenuItems.Add(new MenuItem("حذف ", new EventHandler(ts_delete_khebreh_Click)));
                cm.MenuItems.Add(new MenuItem("تغییر نام ", new EventHandler(ts_rename_khenreh_Click)));
                cm.Show(treeView3_khebreh, new Point(e.X, e.Y));
            }
        }
        /// <summary>
        /// An empty name is rejected by cancelling the edit and reopening the editor on the same
        /// node. Inside this event the node's Text still holds the old label, so the grid update is
        /// queued with BeginInvoke and runs after the event has returned and the new label is in
        /// place.
        /// </summary>
        private void treeView2_gozineh_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == "")
            {
                e.CancelEdit = true;
                System.Windows.Forms.MessageBox.Show("نام انتخابی برای نود نمی تواند خالی باشد\n نام مناسبی برای نود مورد نظر انتخاب نمایید", "ویرایش نام");
                e.Node.BeginEdit();
            }
            this.BeginInvoke(new Action(() => { endEdit_treeview2(e.Node); }));

        }
        /// <summary>
        /// Writes an alternative's name into both grids at row index + 3, since each alternative's
        /// row sits three rows below its index in the tree. Example: the third alternative (index
        /// 2) goes to row 5, in column 0 of gridView1_teif and as the row header of
        /// gridView2_fuzzy. The RowCount &gt; 1 checks skip a grid that has not been filled yet.
        /// </summary>
        private void endEdit_treeview2(TreeNode node)
        {
            string a = node.Text;
            if (gridView1_teif.RowCount > 1)
            {
                gridView1_teif[0, node.Index + 3].Value = a;
            }
            if (gridView2_fuzzy.RowCount > 1)
            {
                gridView2_fuzzy.Rows[node.Index + 3].HeaderCell.Value = a;
            }
        }
        /// <summary>
        /// Enter adds an expert and Delete removes the selected one; the key event is passed on as
        /// the click handlers' EventArgs.
        /// </summary>
        private void treeView3_khebreh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                ts_add_khebreh_Click(sender, e);
            }
            if (e.KeyCode.Equals(Keys.Delete))
            {
                ts_delete_khebreh_Click(sender, e);
            }
        }
        /// <summary>
        /// The menu offers only a copy item, which is handled by setcopy.
        /// </summary>
        private void gridview_marahel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu cm = new ContextMenu();
                cm.MenuItems.Add(new MenuItem("کپی", new EventHandler(setcopy)));
                cm.Show(gridview_marahel, new Point(e.X, e.Y));
            }
        }
        /// <summary>
        /// Ctrl+C puts the selected cells on the clipboard and marks the key handled. When ts_rtl
        /// is checked, clipboard_error_rtl is called after the copy.
        /// </summary>
        private void gridview_marahel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    Clipboard.SetDataObject(gridview_marahel.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure during the copy is reported with the exception's message, followed
                // by the numeric-cell message.
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }
        }
        /// <summary>
        /// Asks for a target file and suggests the text of the root node of treeView1_meysar as its
        /// name. OpenFile creates or truncates the chosen file, the stream is closed at once, and
        /// save_file_xml then writes to the same path.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Fuzzy Topsis files (*.ftop)|*.ftop|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = treeView1_meysar.Nodes[0].Text;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    myStream.Close();
                    save_file_xml(saveFileDialog1.FileName);
                }
            }
        }
        /// <summary>
        /// Builds a DataSet whose tables are added in this order: gozineha, meyarha, khebreha, one
        /// matris_teif table per expert, alamat_teif, vazn_teif, tanzimat_teif, tanzimat_vazn_teif,
        /// one matris_fuzzy table per expert, alamat_fuzzy, vazn_fuzzy and vazn_vvvvv.
        /// open_file_xml finds tables by their position in this order, so adding, removing or
        /// reordering a table here means changing its offsets as well. Each table row becomes an
        /// XML element named after its table, and that element is what nodcountXML counts.
        /// </summary>
        private void save_file_xml(string path)
        {
            // The waiting form is shown on its own thread while the DataSet is built, and it is
            // closed through Invoke once the file is written.
            Thread t = new Thread(wainting_form_showDialog);
            t.Start();
            // x, y and z are refreshed from the trees here because the matrix loops below use them
            // as bounds: x alternatives, y criteria under the root node, and z experts.
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            DataSet dataset = new DataSet();
            DataTable table = new DataTable();
            table.TableName = "gozineha";
            table.Columns.Add("goz");
            dataset.Tables.Add(table);
            foreach (TreeNode node in treeView2_gozineh.Nodes)
            {
                DataRow dr = dataset.Tables["gozineha"].NewRow();
                dr["goz"] = node.Text;
                dataset.Tables["gozineha"].Rows.Add(dr);
            }

            DataTable table1 = new DataTable();
            table1.TableName = "meyarha";
            table1.Columns.Add("mey");
            dataset.Tables.Add(table1);
            foreach (TreeNode node in treeView1_meysar.Nodes[0].Nodes)
            {
                DataRow dr = dataset.Tables["meyarha"].NewRow();
                dr["mey"] = node.Text;
                dataset.Tables["meyarha"].Rows.Add(dr);
            }
            DataTable table2 = new DataTable();
            table2.TableName = "khebreha";
            table2.Columns.Add("khe");
            dataset.Tables.Add(table2);
            foreach (TreeNode node in treeView3_khebreh.Nodes)
            {
                DataRow dr = dataset.Tables["khebreha"].NewRow();
                dr["khe"] = node.Text;
                dataset.Tables["khebreha"].Rows.Add(dr);
            }
            // EndEdit commits any value still being typed, so the grid holds it when save_matris
            // is called with the selected expert. After that call, arr_matris_teif_asli is read
            // for the export.
            gridView1_teif.EndEdit();
            save_matris(cb_khebreh.SelectedIndex);
            // Adds one table per expert, x rows by y columns named column0 to column(y-1), filled
            // from arr_matris_teif_asli[expert, alternative, criterion]. Example: with 2 experts,
            // 3 alternatives and 2 criteria, this adds matris_teif0 and matris_teif1, each with 3
            // rows of column0 and column1.
            for (int a = 0; a < z; a++)
            {
                DataTable table11 = new DataTable();
                table11.TableName = "matris_teif" + a;
                for (int b = 0; b < y; b++)
                {
                    table11.Columns.Add("column" + b);
                }
                dataset.Tables.Add(table11);
                for (int b = 0; b < x; b++)
                {
                    DataRow dr = dataset.Tables["matris_teif" + a].NewRow();
                    for (int i = 0; i < y; i++)
                    {
                        dr["column" + i] = arr_matris_teif_asli[a, b, i];
                    }
                    dataset.Tables["matris_teif" + a].Rows.Add(dr);
                }
            }
            DataTable table22 = new DataTable();
            table22.TableName = "alamat_teif";
            table22.Columns.Add("alamat_t");
            dataset.Tables.Add(table22);
            // Saves one row per criterion from row 1 of gridView1_teif, columns 1 to y. An empty
            // cell is saved as "+".
            for (int j = 0; j < y; j++)
            {
                DataRow dr = dataset.Tables["alamat_teif"].NewRow();
                if (gridView1_teif[j + 1, 1].Value == null)
                {
                    dr["alamat_t"] = "+";
                }
                else
                {
                    dr["alamat_t"] = gridView1_teif[j + 1, 1].Value;
                }
                dataset.Tables["alamat_teif"].Rows.Add(dr);
            }
            DataTable table33 = new DataTable();
            table33.TableName = "vazn_teif";
            table33.Columns.Add("vazn_t");
            dataset.Tables.Add(table33);
            // Saves one row per criterion from row 0 of the same grid. An empty weight is saved as
            // 0, and open_file_xml treats the weights as absent when every saved row is 0.
            for (int j = 0; j < y; j++)
            {
                DataRow dr = dataset.Tables["vazn_teif"].NewRow();
                if (gridView1_teif[j + 1, 0].Value == null)
                {
                    dr["vazn_t"] = 0;
                }
                else
                {

                    dr["vazn_t"] = gridView1_teif[j + 1, 0].Value;
                }
                dataset.Tables["vazn_teif"].Rows.Add(dr);
            }
            // The crisp scale settings take one of two shapes. One is a single marker row with
            // "zzzz" in the first column and the selected cb_taif_list index in the second. The
            // other is one row for each row of dgv_teif_matris with its four cells, where empty
            // cells are saved as 0. open_file_xml tells the two apart by the first cell of the
            // first row.
            DataTable table4 = new DataTable();
            table4.TableName = "tanzimat_teif";
            for (int j = 0; j < 4; j++)
            {
                table4.Columns.Add("column_tanzimat_teif" + j);
            }
            dataset.Tables.Add(table4);
            if (radioButton_teif_standard.Checked)
            {
                DataRow dr = dataset.Tables["tanzimat_teif"].NewRow();
                dr["column_tanzimat_teif0"] = "zzzz";
                // SelectedIndex is -1 when nothing is selected, and open_file_xml skips restoring
                // a negative index.
                dr["column_tanzimat_teif1"] = cb_taif_list.SelectedIndex;
                dataset.Tables["tanzimat_teif"].Rows.Add(dr);
            }
            else
            {
                dgv_teif_matris.EndEdit();
                for (int j = 0; j < dgv_teif_matris.Rows.Count; j++)
                {
                    DataRow dr = dataset.Tables["tanzimat_teif"].NewRow();
                    for (int i = 0; i < 4; ++i)
                    {

                        if (dgv_teif_matris[i, j].Value != null)
                        {
                            dr["column_tanzimat_teif" + i] = dgv_teif_matris[i, j].Value;
                        }
                        else
                        {
                            dr["column_tanzimat_teif" + i] = 0;
                        }
                    }
                    dataset.Tables["tanzimat_teif"].Rows.Add(dr);
                }
            }
            DataTable table5 = new DataTable();
            table5.TableName = "tanzimat_vazn_teif";
            for (int j = 0; j < 4; j++)
            {
                table5.Columns.Add("column_tanzimat_vazn_teif" + j);
            }
            dataset.Tables.Add(table5);
            // The weight scale settings have three shapes: "zzzz" with the cb_taif_list_vazn
            // index, "qqqq" alone when rb_adad_ghati_vazn is checked, or the rows of dgv_taif_vazn
            // with empty cells saved as 0.
            if (rb_taif_standard_vazn.Checked)
            {
                DataRow dr = dataset.Tables["tanzimat_vazn_teif"].NewRow();
                dr["column_tanzimat_vazn_teif0"] = "zzzz";
                dr["column_tanzimat_vazn_teif1"] = cb_taif_list_vazn.SelectedIndex;
                dataset.Tables["tanzimat_vazn_teif"].Rows.Add(dr);
            }
            else if (rb_adad_ghati_vazn.Checked)
            {
                DataRow dr = dataset.Tables["tanzimat_vazn_teif"].NewRow();
                dr["column_tanzimat_vazn_teif0"] = "qqqq";
                dataset.Tables["tanzimat_vazn_teif"].Rows.Add(dr);
            }
            else
            {
                dgv_taif_vazn.EndEdit();
                for (int j = 0; j < dgv_taif_vazn.Rows.Count; j++)
                {
                    DataRow dr = dataset.Tables["tanzimat_vazn_teif"].NewRow();
                    for (int i = 0; i < 4; ++i)
                    {

                        if (dgv_taif_vazn[i, j].Value != null)
                        {
                            dr["column_tanzimat_vazn_teif" + i] = dgv_taif_vazn[i, j].Value;
                        }
                        else
                        {
                            dr["column_tanzimat_vazn_teif" + i] = 0;
                        }
                    }
                    dataset.Tables["tanzimat_vazn_teif"].Rows.Add(dr);
                }
            }

            // As with the crisp grid, the pending edit is committed before save_matris_fuzzy is
            // called with the selected fuzzy expert.
            gridView2_fuzzy.EndEdit();
            save_matris_fuzzy(cb_khebre_fazzy.SelectedIndex);
            // Each expert's fuzzy table has 3·y columns named fcolumn0 onward, holding one triple
            // per criterion from arr_super_matris[expert, alternative, criterion, 0..2].
            for (int a = 0; a < z; a++)
            {
                DataTable table11 = new DataTable();
                table11.TableName = "matris_fuzzy" + a;
                for (int b = 1; b <= y * 3; b++)
                {
                    table11.Columns.Add("fcolumn" + (b - 1));
                }
                dataset.Tables.Add(table11);
                for (int b = 0; b < x; b++)
                {
                    DataRow dr = dataset.Tables["matris_fuzzy" + a].NewRow();
                    // The step i += 2, i++ moves i by 3, so i runs 1, 4, 7 and so on, and (i - 1)
                    // / 3 is the criterion index. Example: with y = 2, i = 1 writes criterion 0 to
                    // fcolumn0, fcolumn1 and fcolumn2, and i = 4 writes criterion 1 to fcolumn3,
                    // fcolumn4 and fcolumn5. The loop then stops because 7 > 6.
                    for (int i = 1; i <= y * 3; i += 2, i++)
                    {
                        dr["fcolumn" + (i - 1)] = arr_super_matris[a, b, (i - 1) / 3, 0];
                        dr["fcolumn" + (i)] = arr_super_matris[a, b, (i - 1) / 3, 1];
                        dr["fcolumn" + (i + 1)] = arr_super_matris[a, b, (i - 1) / 3, 2];
                    }
                    dataset.Tables["matris_fuzzy" + a].Rows.Add(dr);
                }
            }
            DataTable tablea22 = new DataTable();
            tablea22.TableName = "alamat_fuzzy";
            tablea22.Columns.Add("alamat_f");
            dataset.Tables.Add(tablea22);
            // Saves one sign per criterion, read from row 1 of gridView2_fuzzy at columns 1, 4, 7
            // and so on, which is the middle column of each criterion's three. An empty cell is
            // saved as "+".
            for (int j = 1; j <= y * 3; j += 2, j++)
            {
                DataRow dr = dataset.Tables["alamat_fuzzy"].NewRow();
                if (gridView2_fuzzy[j, 1].Value == null)
                {
                    dr["alamat_f"] = "+";
                }
                else
                {
                    dr["alamat_f"] = gridView2_fuzzy[j, 1].Value;
                }
                dataset.Tables["alamat_fuzzy"].Rows.Add(dr);
            }

            DataTable tableb33 = new DataTable();
            tableb33.TableName = "vazn_fuzzy";
            tableb33.Columns.Add("vazn_f");
            dataset.Tables.Add(tableb33);
            // Unlike the signs, weights are saved for every one of the 3·y columns of row 0, from
            // column 0 to 3y - 1, and empty cells are saved as 0.
            for (int j = 1; j <= y * 3; j++)
            {
                DataRow dr = dataset.Tables["vazn_fuzzy"].NewRow();
                if (gridView2_fuzzy[j - 1, 0].Value == null)
                {
                    dr["vazn_f"] = 0;
                }
                else
                {

                    dr["vazn_f"] = gridView2_fuzzy[j - 1, 0].Value;
                }
                dataset.Tables["vazn_fuzzy"].Rows.Add(dr);
            }
            // Writes three rows, each holding the text of the root node of treeView1_meysar;
            // open_file_xml restores the root name from the third row.
            DataTable tablec33 = new DataTable();
            tablec33.TableName = "vazn_vvvvv";
            tablec33.Columns.Add("vazn_vv");
            dataset.Tables.Add(tablec33);
            for (int j = 0; j < 3; j++)
            {
                DataRow dr = dataset.Tables["vazn_vvvvv"].NewRow();
                dr["vazn_vv"] = treeView1_meysar.Nodes[0].Text;
                dataset.Tables["vazn_vvvvv"].Rows.Add(dr);
            }

            // WriteXml with only a path writes the data rows without an inline schema.
            dataset.WriteXml(path);
            waiting_form.Invoke(new Action(() => { waiting_form.Close(); }));
        }
        /// <summary>
        /// Loads a project written by save_file_xml and replaces the trees, combos, matrices and
        /// scale settings. Tables are taken by position: 0 to 2 hold the alternative, criterion and
        /// expert names, and 3 + i is expert i's crisp matrix. Tables 2 + z + 1 to 2 + z + 4 hold
        /// the crisp signs, crisp weights, crisp scale and weight scale, and 2 + z + 5 + i is
        /// expert i's fuzzy matrix. The fuzzy signs, fuzzy weights and root-name rows come last.
        /// Example: with z = 2, the crisp signs are table 5 and the root-name rows are table 13.
        /// </summary>
        private void open_file_xml(string path)
        {
            Thread t = new Thread(wainting_form_showDialog);
            t.Start();
            // The waiting form is closed even when the file can't be read, and the error still
            // reaches the caller.
            try
            {
                DataSet dataset = new DataSet();
                dataset.ReadXml(path);
                // Each count is the number of row elements with that name in the file, so x, y and
                // z match what was saved. Example: a project saved with three alternatives has
                // three gozineha elements, which gives x = 3.
                x = nodcountXML(path, "gozineha");
                y = nodcountXML(path, "meyarha");
                z = nodcountXML(path, "khebreha");

                treeView2_gozineh.Nodes.Clear();
                treeView1_meysar.Nodes.Clear();
                // The root node is recreated before the criteria are added under it, and its saved
                // name is put back near the end of the load.
                treeView1_meysar.Nodes.Add("هدف");
                treeView3_khebreh.Nodes.Clear();
                for (int i = 0; i < x; i++)
                {
                    treeView2_gozineh.Nodes.Add(dataset.Tables[0].Rows[i][0].ToString());
                }

                for (int i = 0; i < y; i++)
                {
                    treeView1_meysar.Nodes[0].Nodes.Add(dataset.Tables[1].Rows[i][0].ToString());
                    treeView1_meysar.Nodes[0].Nodes[i].ImageIndex = 1;
                    treeView1_meysar.Nodes[0].Nodes[i].SelectedImageIndex = 1;
                }

                // Both saved-index fields get the same value that toolstrip_new_Click uses, before
                // the combos are cleared and refilled.
                comboindex_befor_fuzzy = 99999999;
                comboindex_befor = 99999999;
                cb_khebreh.Items.Clear();
                cb_khebre_fazzy.Items.Clear();
                // One placeholder item is added first. The first expert's name then overwrites it,
                // and later experts are appended. If the file holds no experts, the placeholder
                // stays.
                cb_khebreh.Items.Add("خبره1");
                cb_khebre_fazzy.Items.Add("خبره1");
                for (int i = 0; i < z; i++)
                {
                    treeView3_khebreh.Nodes.Add(dataset.Tables[2].Rows[i][0].ToString());
                    if (i == 0)
                    {
                        cb_khebreh.Items[0] = (dataset.Tables[2].Rows[i][0].ToString());
                        cb_khebre_fazzy.Items[0] = (dataset.Tables[2].Rows[i][0].ToString());
                    }
                    else
                    {
                        cb_khebreh.Items.Add(dataset.Tables[2].Rows[i][0].ToString());
                        cb_khebre_fazzy.Items.Add(dataset.Tables[2].Rows[i][0].ToString());
                    }
                }
                // firstcode runs after the trees and combos hold the loaded counts and before the
                // saved matrices are copied into the arrays.
                firstcode();
                // The crisp matrices are loaded only if some cell in any of them is nonzero, and
                // the three breaks stop at the first such cell. When every cell is zero, the
                // arrays keep whatever firstcode left. int.Parse throws on a non-integer cell,
                // which ends the load and passes the exception to the caller.
                bool idone = false;
                for (int i = 0; i < z; i++)
                {
                    for (int j = 0; j < x; j++)
                    {
                        for (int k = 0; k < y; k++)
                        {
                            if (int.Parse(dataset.Tables[3 + i].Rows[j][k].ToString()) != 0)
                            {
                                idone = true;
                                break;
                            }
                        }
                        if (idone)
                        {
                            break;
                        }
                    }
                    if (idone)
                    {
                        break;
                    }
                }
                if (idone)
                {
                    // Every expert is marked in array_setvalue_khebrehha and its matrix copied.
                    // After that, comboindex_befor is set to 0 and the selection handler is called
                    // directly with the loaded arrays in place.
                    for (int i = 0; i < z; i++)
                    {
                        array_setvalue_khebrehha[i] = 1;
                        for (int j = 0; j < x; j++)
                        {
                            for (int k = 0; k < y; k++)
                            {
                                arr_matris_teif_asli[i, j, k] = int.Parse(dataset.Tables[3 + i].Rows[j][k].ToString());
                            }
                        }
                    }
                    comboindex_befor = 0;
                    cb_khebreh_SelectedIndexChanged(cb_khebreh, EventArgs.Empty);
                }

                // Weights are written back only when at least one saved weight is nonzero, so a
                // file saved with empty weights, stored as 0, leaves the weight row untouched. The
                // signs in row 1 are restored in every case.
                bool weights_saved = false;
                for (int i = 0; i < y; i++)
                {
                    if (double.Parse(dataset.Tables[2 + z + 2].Rows[i][0].ToString()) != 0)
                    {
                        weights_saved = true;
                        break;
                    }
                }
                for (int i = 0; i < y; i++)
                {
                    gridView1_teif[i + 1, 1].Value = dataset.Tables[2 + z + 1].Rows[i][0];
                    if (weights_saved)
                    {
                        gridView1_teif[i + 1, 0].Value = double.Parse(dataset.Tables[2 + z + 2].Rows[i][0].ToString());
                    }
                }

                // The first cell of the crisp scale table selects the shape that save_file_xml
                // wrote. "zzzz" restores the standard scale and, if it is not negative, its list
                // index. Anything else is read as custom rows.
                if (dataset.Tables[2 + z + 3].Rows[0][0].ToString() == "zzzz")
                {
                    radioButton_teif_standard.Checked = true;
                    if (int.Parse(dataset.Tables[2 + z + 3].Rows[0][1].ToString()) >= 0)
                    {
                        cb_taif_list.SelectedIndex = int.Parse(dataset.Tables[2 + z + 3].Rows[0][1].ToString());
                    }
                }
                else
                {
                    // The number of custom rows is the number of tanzimat_teif elements in the
                    // file, and each row's four cells go into dgv_teif_matris. tabControl1
                    // switches to tabPage2 here, but the end of the load selects tabPage1 again.
                    tabControl1.SelectedTab = tabPage2;
                    int scale_rows = nodcountXML(path, "tanzimat_teif");
                    radioButton_new_taif.Checked = true;
                    dgv_teif_matris.RowCount = scale_rows;
                    for (int a = 0; a < scale_rows; a++)
                    {
                        for (int b = 0; b < 4; b++)
                        {
                            dgv_teif_matris[b, a].Value = dataset.Tables[2 + z + 3].Rows[a][b];
                        }
                    }
                }

                // "zzzz" restores the standard weight scale with its saved index, and "qqqq" only
                // checks rb_adad_ghati_vazn. Any other first cell is read as custom rows for
                // dgv_taif_vazn.
                if (dataset.Tables[2 + z + 4].Rows[0][0].ToString() == "zzzz")
                {
                    rb_taif_standard_vazn.Checked = true;
                    cb_taif_list_vazn.SelectedIndex = int.Parse(dataset.Tables[2 + z + 4].Rows[0][1].ToString());
                }
                else if (dataset.Tables[2 + z + 4].Rows[0][0].ToString() == "qqqq")
                {
                    rb_adad_ghati_vazn.Checked = true;
                }
                else
                {
                    tabControl1.SelectedTab = tabPage2;
                    int scale_rows = nodcountXML(path, "tanzimat_vazn_teif");
                    rb_new_taif_vazn.Checked = true;
                    dgv_taif_vazn.RowCount = scale_rows;
                    for (int a = 0; a < scale_rows; a++)
                    {
                        for (int b = 0; b < 4; b++)
                        {
                            dgv_taif_vazn[b, a].Value = dataset.Tables[2 + z + 4].Rows[a][b];
                        }
                    }
                }

                // Applies the same nonzero test to the fuzzy matrices, over all 3·y columns of
                // each expert's table. double.Parse throws on a non-numeric cell.
                idone = false;
                for (int i = 0; i < z; i++)
                {
                    for (int j = 0; j < x; j++)
                    {
                        for (int k = 1; k <= y * 3; k++)
                        {
                            if (double.Parse(dataset.Tables[2 + z + 5 + i].Rows[j][k - 1].ToString()) != 0)
                            {
                                idone = true;
                                break;
                            }
                        }
                        if (idone)
                        {
                            break;
                        }
                    }
                    if (idone)
                    {
                        break;
                    }
                }
                if (idone)
                {
                    // Every expert is marked in array_setvalue_khebrehha_fuzzy and filled. After
                    // that, the fuzzy combo handler runs directly with comboindex_befor_fuzzy set
                    // to 0.
                    for (int i = 0; i < z; i++)
                    {
                        array_setvalue_khebrehha_fuzzy[i] = 1;
                        for (int j = 0; j < x; j++)
                        {
                            // As in save_file_xml, k steps by 3 (1, 4, 7 and so on), and columns k
                            // - 1, k and k + 1 become the triple for criterion (k - 1) / 3.
                            for (int k = 1; k <= y * 3; k += 2, k++)
                            {
                                arr_super_matris[i, j, (k - 1) / 3, 0] = double.Parse(dataset.Tables[2 + z + 5 + i].Rows[j][k - 1].ToString());
                                arr_super_matris[i, j, (k - 1) / 3, 1] = double.Parse(dataset.Tables[2 + z + 5 + i].Rows[j][k].ToString());
                                arr_super_matris[i, j, (k - 1) / 3, 2] = double.Parse(dataset.Tables[2 + z + 5 + i].Rows[j][k + 1].ToString());
                            }
                        }
                    }
                    comboindex_befor_fuzzy = 0;
                    cb_khebre_fazzy_SelectedIndexChanged(cb_khebre_fazzy, EventArgs.Empty);
                }


                // Each fuzzy sign goes back to row 1, in the middle column of its criterion's
                // three (columns 1, 4, 7 and so on). Row (i - 1) / 3 of the sign table belongs to
                // criterion (i - 1) / 3.
                for (int i = 1; i <= y * 3; i += 2, i++)
                {
                    gridView2_fuzzy[i, 1].Value = dataset.Tables[2 + z + 5 + z].Rows[(i - 1) / 3][0];
                }

                // Fuzzy weights are restored across all 3·y columns of row 0 only when some saved
                // weight is nonzero.
                idone = false;
                for (int i = 1; i <= y * 3; i++)
                {
                    if (double.Parse(dataset.Tables[2 + z + 5 + z + 1].Rows[i - 1][0].ToString()) != 0)
                    {
                        idone = true;
                        break;
                    }
                }
                if (idone)
                {
                    for (int i = 1; i <= y * 3; i++)
                    {
                        gridView2_fuzzy[i - 1, 0].Value = dataset.Tables[2 + z + 5 + z + 1].Rows[i - 1][0];
                    }
                }

                // The root node's name comes from the third of the three identical vazn_vvvvv
                // rows.
                treeView1_meysar.Nodes[0].Text = dataset.Tables[2 + z + 5 + z + 2].Rows[2][0].ToString();


                // Resets the tabs in the same way as toolstrip_new_Click, including removing
                // tabPage4 and tabPage5 from tabControl1.
                tabControl2.SelectedTab = tabPage_teif_matris;
                tabControl1.SelectedTab = tabPage1;
                tabControl1.TabPages.Remove(tabPage4);
                tabControl1.TabPages.Remove(tabPage5);
            }
            finally
            {
                waiting_form.Invoke(new Action(() => { waiting_form.Close(); }));
            }

        }
        /// <summary>
        /// The stream from OpenFile is only checked for null and is disposed after the load,
        /// because open_file_xml reads the file again from its path. Any exception from the load,
        /// such as a parse failure or a table index out of range, is shown in a message box with
        /// the exception's text.
        /// </summary>
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            Stream myStream = null;

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Fuzzy Topsis files (*.ftop)|*.ftop|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {

                        using (myStream)
                        {
                            open_file_xml(openFileDialog1.FileName);
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("فایل ناشناخته. \n" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Counts every element named tag anywhere in the file, in one forward pass with XmlReader.
        /// DataSet.WriteXml writes each table row as an element named after its table, so the
        /// result is that table's row count. Example: two saved experts give two khebreha elements
        /// and a result of 2, and a name with no elements gives 0.
        /// </summary>
        private int nodcountXML(string file, string tag)
        {
            int nodeCount = 0;
            using (XmlReader reader = XmlReader.Create(file))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == tag)
                    {
                        nodeCount++;
                    }
                }
            }
            return nodeCount;
        }
        /// <summary>
        /// After a Yes confirmation, resets the project to two criteria, two alternatives and one
        /// expert, with the standard crisp scale at index 0 and rb_adad_ghati_vazn for the weights.
        /// ESC is sent first so that a label edit still open ends before the trees are cleared.
        /// </summary>
        private void toolstrip_new_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("داده های فعلی از بین خواهد رفت، مطمئن هستید؟", "هشدار", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            SendKeys.SendWait("{ESC}");
            radioButton_teif_standard.Checked = true;
            rb_adad_ghati_vazn.Checked = true;
            cb_taif_list.SelectedIndex = 0;
            treeView2_gozineh.Nodes.Clear();
            treeView1_meysar.Nodes.Clear();
            treeView1_meysar.Nodes.Add("هدف");
            treeView3_khebreh.Nodes.Clear();
            // The combos and trees are rebuilt with the same steps open_file_xml uses, so
            // firstcode runs with the new counts in place.
            comboindex_befor_fuzzy = 99999999;
            comboindex_befor = 99999999;
            cb_khebreh.Items.Clear();
            cb_khebre_fazzy.Items.Clear();
            cb_khebreh.Items.Add("خبره1");
            cb_khebre_fazzy.Items.Add("خبره1");
            treeView1_meysar.Nodes[0].Nodes.Add("معیار1");
            treeView1_meysar.Nodes[0].Nodes.Add("معیار2");
            treeView1_meysar.Nodes[0].Nodes[0].ImageIndex = 1;
            treeView1_meysar.Nodes[0].Nodes[0].SelectedImageIndex = 1;
            treeView1_meysar.Nodes[0].Nodes[1].ImageIndex = 1;
            treeView1_meysar.Nodes[0].Nodes[1].SelectedImageIndex = 1;
            treeView2_gozineh.Nodes.Add("گزینه1");
            treeView2_gozineh.Nodes.Add("گزینه2");
            treeView3_khebreh.Nodes.Add("خبره1");
            firstcode();
            tabControl2.SelectedTab = tabPage_teif_matris;
            tabControl1.SelectedTab = tabPage1;
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);
        }
        /// <summary>
        /// Lets through only digits, control keys and a single decimal point. '/' is turned into
        /// '.' first, so it counts as the point. Example: typing 1, / and 5 gives "1.5", and a
        /// further '.' or '/' is rejected because the text already holds a point.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '/')
            {
                e.KeyChar = '.';
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Handles cut, copy and paste for dgv_teif_matris, and cut copies the selection, clears
        /// every selected cell and returns. Paste splits the clipboard text into lines on '\n' and
        /// cells on '\t', then fills from the current cell rightward and downward. It stops at the
        /// grid's last row or column, or at the first empty line. Example: pasting "1\t2\n3\t4\n"
        /// at row 0, column 1 of a four-column grid sets row 0, columns 1 and 2, to 1 and 2, and
        /// row 1 to 3 and 4. The empty last piece ends the loop.
        /// </summary>
        private void dgv_teif_matris_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.X)
                {
                    Clipboard.SetDataObject(dgv_teif_matris.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                    foreach (DataGridViewCell cell in dgv_teif_matris.SelectedCells)
                    {
                        cell.Value = null;
                    }
                    return;
                }
                if (e.Control && e.KeyCode == Keys.C)
                {
                    Clipboard.SetDataObject(dgv_teif_matris.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                    e.Handled = true;
                }
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    String[] rowsSplit = Clipboard.GetText().Split('\n');
                    int currentRow = dgv_teif_matris.CurrentCell.RowIndex;
                    int firstColumn = dgv_teif_matris.CurrentCell.ColumnIndex;
                    foreach (string r in rowsSplit)
                    {
                        if (currentRow >= dgv_teif_matris.RowCount || r.Length <= 0)
                        {
                            break;
                        }
                        string[] cellsSplit = r.Split('\t');
                        for (int i = 0; i < cellsSplit.GetLength(0); i++)
                        {
                            if (firstColumn + i >= dgv_teif_matris.ColumnCount) break;
                            // Each piece is converted to the target cell's value type, and an
                            // empty piece empties the cell. A failed conversion lands in the catch
                            // and shows the numeric-only message.
                            if (cellsSplit[i] != "")
                                dgv_teif_matris[firstColumn + i, currentRow].Value = Convert.ChangeType(cellsSplit[i], dgv_teif_matris[firstColumn + i, currentRow].ValueType);
                            else
                                dgv_teif_matris[firstColumn + i, currentRow].Value = null;
                        }
                        currentRow++;
                    }

                }
            }
            catch (Exception ex)
            {
                // A failed copy, or a failed conversion while pasting, ends up here, and cells
                // pasted before the failure keep their new values.
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }
        }
        /// <summary>
        /// The cut, copy and paste items go to setcut, setcopy and setpaste.
        /// </summary>
        private void dgv_teif_matris_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu cm = new ContextMenu();
                cm.MenuItems.Add(new MenuItem("برش", new EventHandler(setcut)));
                cm.MenuItems.Add(new MenuItem("کپی", new EventHandler(setcopy)));
                cm.MenuItems.Add(new MenuItem("جاگذاری", new EventHandler(setpaste)));
                cm.Show(dgv_teif_matris, new Point(e.X, e.Y));
            }
        }
        /// <summary>
        /// Uses the same cut, copy and paste handling as dgv_teif_matris_KeyDown, applied to
        /// dgv_taif_vazn. The bounds are the same, and each pasted piece is converted to its cell's
        /// value type in the same way, with an empty piece clearing the cell.
        /// </summary>
        private void dgv_taif_vazn_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if (e.Control && e.KeyCode == Keys.X)
            {
                Clipboard.SetDataObject(dgv_taif_vazn.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                e.Handled = true;
                foreach (DataGridViewCell cell in dgv_taif_vazn.SelectedCells)
                {
                    cell.Value = null;
                }
                return;
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                Clipboard.SetDataObject(dgv_taif_vazn.GetClipboardContent());
                    if (ts_rtl.Checked)
                    {
                        clipboard_error_rtl();
                    }
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                String[] rowsSplit = Clipboard.GetText().Split('\n');
                int currentRow = dgv_taif_vazn.CurrentCell.RowIndex;
                int firstColumn = dgv_taif_vazn.CurrentCell.ColumnIndex;
                foreach (string r in rowsSplit)
                {
                    if (currentRow >= dgv_taif_vazn.RowCount || r.Length <= 0)
                    {
                        break;
                    }
                    string[] cellsSplit = r.Split('\t');
                    for (int i = 0; i < cellsSplit.GetLength(0); i++)
                    {
                        if (firstColumn + i >= dgv_taif_vazn.ColumnCount) break;
                        if (cellsSplit[i] != "")
                            dgv_taif_vazn[firstColumn + i, currentRow].Value = Convert.ChangeType(cellsSplit[i], dgv_taif_vazn[firstColumn + i, currentRow].ValueType);
                        else
                            dgv_taif_vazn[firstColumn + i, currentRow].Value = null;
                    }
                    currentRow++;
                }

            }
            }
            catch (Exception ex)
            {
                // As with the other grid, cells pasted before a failing piece keep their values.
                MessageBox.Show("پیغام خطا: " + ex.Message);
                MessageBox.Show("در سلول های ماتریس فقط عدد قرار می گیرد. سلول ها، خالی هم نمی تواند باشد.");
            }
        }
    }
}
