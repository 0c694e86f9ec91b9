/*
 * Builds and maintains the form's data-entry grids from two tree views: treeView2_gozineh, whose
 * nodes are the alternatives, and the children of treeView1_meysar's first root, which are the
 * criteria. create_matris lays out gridView2_fuzzy with three columns per criterion, and
 * create_matris_teif lays out gridView1_teif with one column per criterion. Both builders put
 * three header rows above one row per alternative, so alternative node i sits in grid row i + 3,
 * and both set the shared fields x and y to the two counts. Adding or deleting an alternative
 * edits the tree and both grids together to keep that row alignment. standard_taif fills a scale
 * grid with fixed rows for the chosen scale name, and the tab-enter handlers queue their styling
 * with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Xml.Serialization;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;


namespace ftopsis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Per-column and per-row fonts reach only the columns and rows that exist at the call, so
        /// ones added later keep the defaults, while header colours, alignment defaults and the
        /// row-header width apply to the whole grid. EnableHeadersVisualStyles is turned off
        /// because the Aqua header colours do not show while visual styles draw the headers.
        /// tabPage2_Enter takes an Aqua column-header colour as the sign that this method has
        /// already styled its grids.
        /// </summary>
        public void dgv_style(System.Windows.Forms.DataGridView dgv)
        {
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Aqua;
            dgv.RowHeadersDefaultCellStyle.BackColor = Color.Aqua;
            dgv.EnableHeadersVisualStyles = false;

            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersWidth = 50;

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // GraphicsUnit.Pixel fixes the sizes in screen pixels rather than points.
                c.DefaultCellStyle.Font= new System.Drawing.Font("Tahoma", 12.5f, GraphicsUnit.Pixel);
                c.HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 10.5f, FontStyle.Bold, GraphicsUnit.Pixel);
            }

            foreach (DataGridViewRow r in dgv.Rows)
            {
                r.HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 10.5f, FontStyle.Bold, GraphicsUnit.Pixel);
            }
        }



        /// <summary>
        /// Mono's cells don't fall back to their column's ValueType as .NET's do, so each cell
        /// without a type of its own takes the column's here. Cells given their own type keep it.
        /// </summary>
        private void set_cell_types(DataGridView dgv)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                foreach (DataGridViewCell c in r.Cells)
                {
                    // A cell typed object on purpose cannot be told apart from an untyped one, so
                    // it is retyped too. A column with a null ValueType leaves its cells
                    // untouched.
                    if (c.ValueType == typeof(object) && c.OwningColumn.ValueType != null)
                    {
                        c.ValueType = c.OwningColumn.ValueType;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds gridView2_fuzzy from scratch and discards its earlier contents. Row 0 is the
        /// weights row and row 1 the criterion-type row. Row 2 holds the fixed L, M and U labels
        /// and is frozen and read-only. Rows 3 onward are the alternatives, in tree order.
        /// </summary>
        private void create_matris()
        {
            gridView2_fuzzy.Rows.Clear();
            gridView2_fuzzy.Columns.Clear();

            // create_matris_teif also sets x and y, so they hold the counts seen by whichever
            // builder ran last.
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;


            dgv_style(gridView2_fuzzy);

            gridView2_fuzzy.TopLeftHeaderCell.Value = "ماتریس";

            // For example, 4 criteria and 3 alternatives give 12 columns and 6 rows.
            gridView2_fuzzy.ColumnCount = treeView1_meysar.Nodes[0].Nodes.Count * 3;
            gridView2_fuzzy.RowCount = treeView2_gozineh.Nodes.Count + 3;

            // Rows 0 to 2 always exist here, because RowCount is at least 3 even when there are no
            // alternatives.
            gridView2_fuzzy.Rows[2].Frozen = true;
            gridView2_fuzzy.Rows[2].ReadOnly = true;

            gridView2_fuzzy.Rows[0].HeaderCell.Value = "وزن ها";
            gridView2_fuzzy.Rows[1].HeaderCell.Value = "نوع معیار";

            for (int i = 1; i <= treeView2_gozineh.Nodes.Count; i++)
            {
                gridView2_fuzzy.Rows[i + 2].HeaderCell.Value = treeView2_gozineh.Nodes[i - 1].Text;
            }

            // j++ plus j += 2 steps j by three (1, 4, 7, …), so j is the middle column of a triple
            // and j / 3 is its criterion index. For example, j = 4 covers columns 3 to 5 for
            // criterion 1, and with 2 criteria j = 7 exceeds 6 and the loop ends. Only the middle
            // column gets the criterion name.
            for (int j = 1; j <= treeView1_meysar.Nodes[0].Nodes.Count * 3; j++, j += 2)
            {
                gridView2_fuzzy.Columns[j].HeaderCell.Value = treeView1_meysar.Nodes[0].Nodes[j / 3].Text;

                gridView2_fuzzy.Rows[2].Cells[j - 1].Style.BackColor = Color.Lavender;
                gridView2_fuzzy.Rows[2].Cells[j - 1].Value = "L";

                gridView2_fuzzy.Rows[2].Cells[j].Style.BackColor = Color.LightGray;
                gridView2_fuzzy.Rows[2].Cells[j].Value = "M";

                gridView2_fuzzy.Rows[2].Cells[j + 1].Style.BackColor = Color.Silver;
                gridView2_fuzzy.Rows[2].Cells[j + 1].Value = "U";

                gridView2_fuzzy.Rows[0].Cells[j - 1].Style.BackColor = Color.PaleGoldenrod;
                gridView2_fuzzy.Rows[0].Cells[j].Style.BackColor = Color.PaleGoldenrod;
                gridView2_fuzzy.Rows[0].Cells[j + 1].Style.BackColor = Color.PaleGoldenrod;

                // In the type row only the middle cell of each triple is editable, and it starts
                // as "+". The grey outer cells are read-only, so each criterion has exactly one
                // type entry.
                gridView2_fuzzy.Rows[1].Cells[j - 1].Style.BackColor = Color.Gray;
                gridView2_fuzzy.Rows[1].Cells[j - 1].ReadOnly = true;

                gridView2_fuzzy.Rows[1].Cells[j].Style.BackColor = Color.PaleGreen;
                gridView2_fuzzy.Rows[1].Cells[j].Value = "+";

                gridView2_fuzzy.Rows[1].Cells[j + 1].Style.BackColor = Color.Gray;
                gridView2_fuzzy.Rows[1].Cells[j + 1].ReadOnly = true;

                // Whole columns are typed decimal for the numbers, and the type-row cells are then
                // set to string so they can hold "+". The set_cell_types call at the end carries
                // the decimal type down to every cell still typed object.
                gridView2_fuzzy.Columns[j - 1].ValueType = typeof(decimal);
                gridView2_fuzzy.Columns[j].ValueType = typeof(decimal);
                gridView2_fuzzy.Columns[j + 1].ValueType = typeof(decimal);

                gridView2_fuzzy.Rows[1].Cells[j - 1].ValueType = typeof(string);
                gridView2_fuzzy.Rows[1].Cells[j].ValueType = typeof(string);
                gridView2_fuzzy.Rows[1].Cells[j + 1].ValueType = typeof(string);
            }

            // This runs over every column, including the outer ones of each triple that the loop
            // above reaches only by offset.
            for (int i = 0; i < treeView1_meysar.Nodes[0].Nodes.Count * 3; i++)
            {
                gridView2_fuzzy.Columns[i].Width = 60;
                gridView2_fuzzy.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            gridView2_fuzzy.RowHeadersWidth = 90;
            set_cell_types(gridView2_fuzzy);
        }


        /// <summary>
        /// A right click first selects the node under the pointer, or clears the selection over
        /// empty space, so Delete and Rename act on that node or show their prompt. A fresh menu is
        /// built on every click, and its items reuse the toolbar handlers for add, delete and
        /// rename.
        /// </summary>
        private void treeView2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView2_gozineh.SelectedNode = treeView2_gozineh.GetNodeAt(e.X, e.Y);
                ContextMenu m = new ContextMenu();
                m.MenuItems.Add(new MenuItem("اضافه کردن گزینه جدید", new System.EventHandler(toolStripButton7_Click)));
                m.MenuItems.Add(new MenuItem("حذف ", new System.EventHandler(toolStripButton4_Click)));
                m.MenuItems.Add(new MenuItem("تغییر نام ", new System.EventHandler(toolStripButton5_Click)));

                m.Show(treeView2_gozineh, new Point(e.X, e.Y));
            }
        }


        private void addgoz_menustrip2(object sender, EventArgs e)
        {

        }

        private void delete_menustrip2(object sender, EventArgs e)
        {
            toolStripButton4_Click(sender, e);
        }

        private void rename_menustrip2(object sender, EventArgs e)
        {
            if (treeView2_gozineh.SelectedNode != null) treeView2_gozineh.SelectedNode.BeginEdit();
            else MessageBox.Show("لطفا موردی را برای تغییر نام انتخاب نمایید");
        }

        /// <summary>
        /// Return adds a new alternative and Delete removes the selected one. The two checks are
        /// independent.
        /// </summary>
        private void treeView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                toolStripButton7_Click(sender, e);
            }
            if (e.KeyCode.Equals(Keys.Delete))
            {
                toolStripButton4_Click(sender, e);
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            rename_node();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            delete_node();

        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            create_child_node();


        }

        /// <summary>
        /// Appends an alternative node, opens its label for editing and adds a matching last row to
        /// each grid. Appending keeps row = node index + 3, because both the node and the rows go
        /// at the end.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // The suffix is the node count before adding, plus 1. With 3 nodes the new label ends
            // in 4, and after a deletion the suffix can repeat an existing label.
            tempTreeNode = new TreeNode("گزینه" + (treeView2_gozineh.Nodes.Count + 1).ToString());
            treeView2_gozineh.Nodes.Add(tempTreeNode);
            treeView2_gozineh.Focus();
            treeView2_gozineh.SelectedNode = tempTreeNode;
            // LabelEdit must be true before BeginEdit, since a tree view refuses to start a label
            // edit while label editing is off.
            treeView2_gozineh.LabelEdit = true;
            treeView2_gozineh.SelectedNode.BeginEdit();
            new_size_matris_add(0, 0, 1);

            // A grid that has not been built has at most one row and is left alone. A built grid
            // has at least five rows, since x ≥ 2 plus the three header rows.
            if (gridView1_teif.RowCount > 1)
                gridView1_teif.Rows.Add();

            if (gridView2_fuzzy.RowCount > 1)
                gridView2_fuzzy.Rows.Add();
            // On Mono the cells of the new rows need their column's type, as explained on
            // set_cell_types.
            set_cell_types(gridView1_teif);
            set_cell_types(gridView2_fuzzy);
        }

        /// <summary>
        /// Deletes the selected alternative and its row in each built grid. The tree must keep at
        /// least two alternatives, so deletion needs three or more nodes.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // SendWait sends an Escape keystroke to the focused control and waits until it has
            // been processed, before the checks below run.
            SendKeys.SendWait("{ESC}");
            if (treeView2_gozineh.SelectedNode != null)
            {
                if (treeView2_gozineh.Nodes.Count > 2)
                {
                    new_size_matris_remove(0, 0, 1);

                    // The rows are removed first because they are found through
                    // SelectedNode.Index, which holds only while that node is still in the tree
                    // and selected. For example, deleting the second alternative (index 1) removes
                    // grid row 4.
                    if (gridView1_teif.RowCount > 1)
                        gridView1_teif.Rows.RemoveAt(treeView2_gozineh.SelectedNode.Index + 3);

                    if (gridView2_fuzzy.RowCount > 1)
                        gridView2_fuzzy.Rows.RemoveAt(treeView2_gozineh.SelectedNode.Index + 3);

                    treeView2_gozineh.SelectedNode.Remove();
                }
                else
                {
                    MessageBox.Show("گزینه ها کمتر از 2 نمی تواند باشد");
                }

            }
            else MessageBox.Show("لطفا موردی را برای حذف انتخاب نمایید");
        }



        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (treeView2_gozineh.SelectedNode != null) treeView2_gozineh.SelectedNode.BeginEdit();
            else MessageBox.Show("لطفا موردی را برای تغییر نام انتخاب نمایید");
        }




        /// <summary>
        /// Builds gridView1_teif. Column 0 holds the labels and the alternative names, and columns
        /// 1 to y hold one criterion each. Row 0 is the weights row, row 1 the type row, row 2 the
        /// criterion names, and rows 3 onward the alternatives. The count checks return before
        /// anything is cleared, so a refused rebuild leaves the old grid as it was.
        /// </summary>
        public void create_matris_teif()
        {
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            if (x < 2)
            {
                MessageBox.Show("تعداد گزینه از 2 کمتر نمی تواند باشد", "خطا");
                return;
            }
            if (y < 2)
            {
                MessageBox.Show("تعداد معیار از 2 کمتر نمی تواند باشد", "خطا");
                return;
            }


            gridView1_teif.Columns.Clear();
            gridView1_teif.Rows.Clear();



            // For example, x = 3 and y = 4 give 5 columns and 6 rows.
            gridView1_teif.ColumnCount = y + 1;
            gridView1_teif.RowCount = x + 3;

            gridView1_teif.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridView1_teif.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            // j runs from 2 to ColumnCount, so column j − 1 spans 1 to y and criterion node j − 2
            // spans 0 to y − 1. Column headers are plain numbers, and each column starts with "+"
            // in the type row.
            for (int j = 2; j <= gridView1_teif.ColumnCount; j++)
            {
                gridView1_teif.Columns[j - 1].HeaderCell.Value = (j - 1).ToString();
                gridView1_teif.Columns[j - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


                gridView1_teif[j - 1, 2].Value = treeView1_meysar.Nodes[0].Nodes[j - 2].Text;

                gridView1_teif.Columns[j - 1].Width = 70;
                gridView1_teif.Columns[j - 1].SortMode = DataGridViewColumnSortMode.NotSortable;

                gridView1_teif[j - 1, 1].Value = "+";

                // The criterion columns are int by default, but the weight cell is decimal and the
                // type and name cells are string. set_cell_types later gives the remaining cells
                // int.
                gridView1_teif.Columns[j - 1].ValueType = typeof(int);
                gridView1_teif[j - 1, 2].ValueType = typeof(string);
                gridView1_teif[j - 1, 1].ValueType = typeof(string);
                gridView1_teif[j - 1, 0].ValueType = typeof(decimal);
                gridView1_teif.Columns[j - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // The progress value is an integer percentage of ColumnCount. With y = 4 it runs
                // 20, 40, 60, 80, so this loop never reaches 100.
                progressBar1.Value = (j - 1) * 100 / gridView1_teif.ColumnCount;
            }
            // i runs from 4 to RowCount, so row i − 1 gets header i − 3 and the name of node i −
            // 4. With x = 3, rows 3 to 5 are numbered 1 to 3.
            for (int i = 4; i <= gridView1_teif.RowCount; i++)
            {
                gridView1_teif.Rows[i - 1].HeaderCell.Value = (i - 3).ToString();

                gridView1_teif[0, i - 1].Value = treeView2_gozineh.Nodes[i - 4].Text;

                progressBar1.Value = (i - 3) * 100 / gridView1_teif.RowCount;
            }


            // One bold style object is shared by the three label cells in column 0.
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Font = new Font(gridView1_teif.Font, FontStyle.Bold);
            gridView1_teif[0, 0].Style = cellStyle;
            gridView1_teif[0, 1].Style = cellStyle;
            gridView1_teif[0, 2].Style = cellStyle;

            gridView1_teif[0, 0].Value = "وزن ها";
            gridView1_teif[0, 1].Value = "نوع معیار";
            gridView1_teif[0, 2].Value = "ماتریس تصمیم";

            gridView1_teif.Rows[0].HeaderCell.Value = "-->";
            gridView1_teif.Rows[1].HeaderCell.Value = "-->";

            gridView1_teif.Columns[0].DefaultCellStyle.BackColor = Color.Aqua;
            gridView1_teif.Rows[2].DefaultCellStyle.BackColor = Color.Aqua;

            gridView1_teif.Rows[0].DefaultCellStyle.BackColor = Color.PaleGoldenrod;
            gridView1_teif.Rows[1].DefaultCellStyle.BackColor = Color.PaleGreen;

            // Freezing row 2 and column 0 keeps the criterion names and alternative names in view
            // while scrolling.
            gridView1_teif.Rows[2].Frozen = true;

            gridView1_teif.Columns[0].Frozen = true;

            gridView1_teif.RowHeadersWidth = 51;

            gridView1_teif[0, 0].ReadOnly = true;
            gridView1_teif[0, 1].ReadOnly = true;
            gridView1_teif[0, 2].ReadOnly = true;

            progressBar1.Visible = false;
            set_cell_types(gridView1_teif);

        }

        /// <summary>
        /// On the first visit, this styles the two scale grids and selects a default scale. On
        /// later visits it only re-numbers gridView1_teif's column and row headers, queued in the
        /// same way.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            textBox4.Text = "در این صفحه می توانید ماتریس و وزن ها را بر اساس طیف وارد کنید. در تمامی قسمت ها میتوانید داده را از اکسل کپی نمایید. بعد از تکمیل ماتریس روی دکمه محاسبه کلیک کنید";

            // dgv_style sets this colour to Aqua, so the branch runs until the queued styling has
            // actually executed.
            if (dgv_teif_matris.ColumnHeadersDefaultCellStyle.BackColor != Color.Aqua)
            {
                // BeginInvoke queues the styling to run after the current Enter event has been
                // handled, rather than inside it.
                BeginInvoke(new Action(() =>
                {

                    dgv_style(dgv_teif_matris);
                    dgv_style(dgv_taif_vazn);

                }));

                // Moving from −1 to 0 raises SelectedIndexChanged, which fills dgv_teif_matris
                // through standard_taif. This happens now, before the queued styling runs.
                if (cb_taif_list.SelectedIndex < 0) { cb_taif_list.SelectedIndex = 0; }
            }

            else { BeginInvoke(new Action(() => { for (int j = 2; j <= gridView1_teif.ColumnCount; j++) gridView1_teif.Columns[j - 1].HeaderCell.Value = (j - 1).ToString(); })); BeginInvoke(new Action(() => { for (int i = 4; i <= gridView1_teif.RowCount; i++) gridView1_teif.Rows[i - 1].HeaderCell.Value = (i - 3).ToString(); })); }
        }

        private void tabPage3_Enter(object sender, EventArgs e)
        {
            textBox4.Text = "در این صفحه می توانید داده ها را بصورت مستقیم وارد یا از اکسل کپی نمایید. بعد از تکمیل روی دکمه محاسبه کلیک نمایید";

            // Triples left uncoloured fall back to the grid's column-header default, which
            // dgv_style sets to Aqua when create_matris builds the grid. Colours are only ever
            // added here, never reset.
            BeginInvoke(new Action(() =>
            {
                bool dark_header = false;
                // Same step-by-three walk as create_matris. dark_header flips after each triple, so
                // the 2nd, 4th, … criteria get DarkTurquoise headers and neighbouring triples stand
                // apart.
                for (int j = 1; j <= treeView1_meysar.Nodes[0].Nodes.Count * 3; j++, j += 2)
                {
                    if (dark_header)
                    {
                        gridView2_fuzzy.Columns[j - 1].HeaderCell.Style.BackColor = Color.DarkTurquoise;
                        gridView2_fuzzy.Columns[j].HeaderCell.Style.BackColor = Color.DarkTurquoise;
                        gridView2_fuzzy.Columns[j + 1].HeaderCell.Style.BackColor = Color.DarkTurquoise;
                    }
                    if (!dark_header) dark_header = true;
                    else dark_header = false;
                }
            }));


        }





        /// <summary>
        /// Any change of selection rewrites dgv_teif_matris with the rows of the newly chosen
        /// scale.
        /// </summary>
        private void cb_taif_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            standard_taif(dgv_teif_matris, cb_taif_list);
        }

        /// <summary>
        /// Fills dgv with one row per linguistic term. Column 0 holds the term and columns 1, 2 and
        /// 3 hold three numbers. In every row of every scale below, the number in column 1 is at
        /// most the one in column 2, which is at most the one in column 3.
        /// </summary>
        public void standard_taif(DataGridView dgv, ComboBox cb)
        {
            dgv.TopLeftHeaderCell.Value = "کد طیف";

            // The scale is picked by an exact match of the selected item's text. Text that matches
            // no name leaves the rows untouched, except for the top-left header. SelectedItem must
            // be non-null, because ToString is called on it. The grid must already have at least
            // four columns, because cells 0 to 3 of each row are written.
            if (cb.SelectedItem.ToString() == "طیف پنج تایی پتیل،2014")
            {
                // Setting RowCount grows or trims the grid to the term count. Every kept row then
                // has all four cells overwritten, and its header is numbered from 1.
                dgv.RowCount = 5;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dgv[0, 0].Value = "خیلی ضعیف";
                dgv[0, 1].Value = "ضعیف";
                dgv[0, 2].Value = "متوسط";
                dgv[0, 3].Value = "خوب";
                dgv[0, 4].Value = "خیلی خوب";

                dgv[1, 0].Value = 1;
                dgv[1, 1].Value = 1;
                dgv[1, 2].Value = 3;
                dgv[1, 3].Value = 5;
                dgv[1, 4].Value = 7;

                dgv[2, 0].Value = 1;
                dgv[2, 1].Value = 3;
                dgv[2, 2].Value = 5;
                dgv[2, 3].Value = 7;
                dgv[2, 4].Value = 9;

                dgv[3, 0].Value = 3;
                dgv[3, 1].Value = 5;
                dgv[3, 2].Value = 7;
                dgv[3, 3].Value = 9;
                dgv[3, 4].Value = 11;
            }
            else if (cb.SelectedItem.ToString() == "طیف هفت تایی چینگ،2006")
            {
                dgv.RowCount = 7;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dgv[0, 0].Value = "خیلی کم";
                dgv[0, 1].Value = "کم";
                dgv[0, 2].Value = "نسبتا کم";
                dgv[0, 3].Value = "متوسط";
                dgv[0, 4].Value = "نسبتا زیاد";
                dgv[0, 5].Value = "زیاد";
                dgv[0, 6].Value = "خیلی زیاد";

                dgv[1, 0].Value = 0;
                // Values are boxed as int or double depending on the literal, and this column
                // mixes the two (0 is an int, 0.1 a double). Readers of these cells must convert
                // the values rather than cast them to one type.
                dgv[1, 1].Value = 0.1;
                dgv[1, 2].Value = 0.2;
                dgv[1, 3].Value = 0.3;
                dgv[1, 4].Value = 0.5;
                dgv[1, 5].Value = 0.7;
                dgv[1, 6].Value = 0.85;

                dgv[2, 0].Value = 0.05;
                dgv[2, 1].Value = 0.2;
                dgv[2, 2].Value = 0.35;
                dgv[2, 3].Value = 0.5;
                dgv[2, 4].Value = 0.65;
                dgv[2, 5].Value = 0.8;
                dgv[2, 6].Value = 0.95;

                dgv[3, 0].Value = 0.15;
                dgv[3, 1].Value = 0.3;
                dgv[3, 2].Value = 0.5;
                dgv[3, 3].Value = 0.7;
                dgv[3, 4].Value = 0.8;
                dgv[3, 5].Value = 0.9;
                dgv[3, 6].Value = 1;
            }
            else if (cb.SelectedItem.ToString() == "طیف هفت تایی کاتان،2014")
            {
                dgv.RowCount = 7;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "خیلی ضعیف";
                dgv[0, 1].Value = "ضعیف";
                dgv[0, 2].Value = "تقریبا ضعیف";
                dgv[0, 3].Value = "متوسط";
                dgv[0, 4].Value = "تقریبا خوب";
                dgv[0, 5].Value = "خوب";
                dgv[0, 6].Value = "خیلی خوب";

                dgv[1, 0].Value = 0;
                dgv[1, 1].Value = 0;
                dgv[1, 2].Value = 1;
                dgv[1, 3].Value = 3;
                dgv[1, 4].Value = 5;
                dgv[1, 5].Value = 7;
                dgv[1, 6].Value = 9;

                dgv[2, 0].Value = 0;
                dgv[2, 1].Value = 1;
                dgv[2, 2].Value = 3;
                dgv[2, 3].Value = 5;
                dgv[2, 4].Value = 7;
                dgv[2, 5].Value = 9;
                dgv[2, 6].Value = 10;

                dgv[3, 0].Value = 1;
                dgv[3, 1].Value = 3;
                dgv[3, 2].Value = 5;
                dgv[3, 3].Value = 7;
                dgv[3, 4].Value = 9;
                dgv[3, 5].Value = 10;
                dgv[3, 6].Value = 10;
            }
            else if (cb.SelectedItem.ToString() == "طیف هفت تایی هونگ و زنگ،2011")
            {
                dgv.RowCount = 7;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "خیلی ضعیف";
                dgv[0, 1].Value = "ضعیف";
                dgv[0, 2].Value = "تقریبا ضعیف";
                dgv[0, 3].Value = "متوسط";
                dgv[0, 4].Value = "تقریبا خوب";
                dgv[0, 5].Value = "خوب";
                dgv[0, 6].Value = "خیلی خوب";

                dgv[1, 0].Value = 0;
                dgv[1, 1].Value = 0;
                dgv[1, 2].Value = 0.1;
                dgv[1, 3].Value = 0.3;
                dgv[1, 4].Value = 0.5;
                dgv[1, 5].Value = 0.7;
                dgv[1, 6].Value = 0.9;

                dgv[2, 0].Value = 0;
                dgv[2, 1].Value = 0.1;
                dgv[2, 2].Value = 0.3;
                dgv[2, 3].Value = 0.5;
                dgv[2, 4].Value = 0.7;
                dgv[2, 5].Value = 0.9;
                dgv[2, 6].Value = 1;

                dgv[3, 0].Value = 0.1;
                dgv[3, 1].Value = 0.3;
                dgv[3, 2].Value = 0.5;
                dgv[3, 3].Value = 0.7;
                dgv[3, 4].Value = 0.9;
                dgv[3, 5].Value = 1;
                dgv[3, 6].Value = 1;
            }
            else if (cb.SelectedItem.ToString() == "طیف پنج تایی روشندل،2013")
            {
                dgv.RowCount = 5;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "خیلی ضعیف";
                dgv[0, 1].Value = "ضعیف";
                dgv[0, 2].Value = "متوسط";
                dgv[0, 3].Value = "خوب";
                dgv[0, 4].Value = "خیلی خوب";

                dgv[1, 0].Value = 1;
                dgv[1, 1].Value = 1;
                dgv[1, 2].Value = 3;
                dgv[1, 3].Value = 5;
                dgv[1, 4].Value = 7;

                dgv[2, 0].Value = 1;
                dgv[2, 1].Value = 3;
                dgv[2, 2].Value = 5;
                dgv[2, 3].Value = 7;
                dgv[2, 4].Value = 9;

                dgv[3, 0].Value = 3;
                dgv[3, 1].Value = 5;
                dgv[3, 2].Value = 7;
                dgv[3, 3].Value = 9;
                dgv[3, 4].Value = 9;
            }
            else if (cb.SelectedItem.ToString() == "طیف پنج تایی بایکا سوغلو،2013")
            {
                dgv.RowCount = 5;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "خیلی ضعیف";
                dgv[0, 1].Value = "ضعیف";
                dgv[0, 2].Value = "متوسط";
                dgv[0, 3].Value = "خوب";
                dgv[0, 4].Value = "خیلی خوب";

                dgv[1, 0].Value = 1;
                dgv[1, 1].Value = 2;
                dgv[1, 2].Value = 4;
                dgv[1, 3].Value = 6;
                dgv[1, 4].Value = 8;

                dgv[2, 0].Value = 1;
                dgv[2, 1].Value = 3;
                dgv[2, 2].Value = 5;
                dgv[2, 3].Value = 7;
                dgv[2, 4].Value = 9;

                dgv[3, 0].Value = 1;
                dgv[3, 1].Value = 4;
                dgv[3, 2].Value = 6;
                dgv[3, 3].Value = 8;
                dgv[3, 4].Value = 9;
            }
            else if (cb.SelectedItem.ToString() == "طیف شش تایی روحانی،2012")
            {

                dgv.RowCount = 6;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "خیلی کم";
                dgv[0, 1].Value = "کم";
                dgv[0, 2].Value = "متوسط";
                dgv[0, 3].Value = "زیاد";
                dgv[0, 4].Value = "خیلی زیاد";
                dgv[0, 5].Value = "عالی";

                dgv[1, 0].Value = 0;
                dgv[1, 1].Value = 0;
                dgv[1, 2].Value = 0.2;
                dgv[1, 3].Value = 0.4;
                dgv[1, 4].Value = 0.6;
                dgv[1, 5].Value = 0.8;

                dgv[2, 0].Value = 0;
                dgv[2, 1].Value = 0.2;
                dgv[2, 2].Value = 0.4;
                dgv[2, 3].Value = 0.6;
                dgv[2, 4].Value = 0.8;
                dgv[2, 5].Value = 1;

                dgv[3, 0].Value = 0.2;
                dgv[3, 1].Value = 0.4;
                dgv[3, 2].Value = 0.6;
                dgv[3, 3].Value = 0.8;
                dgv[3, 4].Value = 1;
                dgv[3, 5].Value = 1;
            }
            else if (cb.SelectedItem.ToString() == "طیف یازده تایی بویوکوسکان،2012")
            {
                // This is the largest scale, with 11 terms in steps of 0.1, clamped to 0 at the
                // bottom and to 1 at the top.
                dgv.RowCount = 11;
                for (int i = 0; i < dgv.RowCount; i++)
                    dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();

                dgv[0, 0].Value = "کاملا کم";
                dgv[0, 1].Value = "خیلی کم";
                dgv[0, 2].Value = "کم";
                dgv[0, 3].Value = "تقریبا کم";
                dgv[0, 4].Value = "کم رو به متوسط";
                dgv[0, 5].Value = "متوسط";
                dgv[0, 6].Value = "زیاد رو به متوسط";
                dgv[0, 7].Value = "تقریبا زیاد";
                dgv[0, 8].Value = "زیاد";
                dgv[0, 9].Value = "خیلی زیاد";
                dgv[0, 10].Value = "عالی";

                dgv[1, 0].Value = 0;
                dgv[1, 1].Value = 0;
                dgv[1, 2].Value = 0.1;
                dgv[1, 3].Value = 0.2;
                dgv[1, 4].Value = 0.3;
                dgv[1, 5].Value = 0.4;
                dgv[1, 6].Value = 0.5;
                dgv[1, 7].Value = 0.6;
                dgv[1, 8].Value = 0.7;
                dgv[1, 9].Value = 0.8;
                dgv[1, 10].Value = 0.9;

                dgv[2, 0].Value = 0;
                dgv[2, 1].Value = 0.1;
                dgv[2, 2].Value = 0.2;
                dgv[2, 3].Value = 0.3;
                dgv[2, 4].Value = 0.4;
                dgv[2, 5].Value = 0.5;
                dgv[2, 6].Value = 0.6;
                dgv[2, 7].Value = 0.7;
                dgv[2, 8].Value = 0.8;
                dgv[2, 9].Value = 0.9;
                dgv[2, 10].Value = 1;

                dgv[3, 0].Value = 0.1;
                dgv[3, 1].Value = 0.2;
                dgv[3, 2].Value = 0.3;
                dgv[3, 3].Value = 0.4;
                dgv[3, 4].Value = 0.5;
                dgv[3, 5].Value = 0.6;
                dgv[3, 6].Value = 0.7;
                dgv[3, 7].Value = 0.8;
                dgv[3, 8].Value = 0.9;
                dgv[3, 9].Value = 1;
                dgv[3, 10].Value = 1;
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the listed scales hides the add and remove row buttons, which are used only
            // for a user-made scale.
            btn_add_row_teif_matris.Visible = false;
            btn_remove_teif_matris.Visible = false;
            cb_taif_list.Visible = true;
            // Setting SelectedIndex to its current value raises no SelectedIndexChanged. Passing
            // through another index (1, or 0 when 1 is chosen) makes the return to the saved index
            // a change, so the chosen scale is written over the grid again. This needs at least two
            // items in the list.
            int indx = cb_taif_list.SelectedIndex;
            cb_taif_list.SelectedIndex = indx == 1 ? 0 : 1;
            cb_taif_list.SelectedIndex = indx;
        }

        /// <summary>
        /// Starts a user-made scale: the grid is emptied and given one blank row, which
        /// dgv_teif_RowsAdded numbers 1.
        /// </summary>
        private void radioButton_new_taif_CheckedChanged(object sender, EventArgs e)
        {
            cb_taif_list.Visible = false;
            btn_add_row_teif_matris.Visible = true;
            btn_remove_teif_matris.Visible = true;
            dgv_teif_matris.TopLeftHeaderCell.Value = "کد طیف";

            // Rows.Clear leaves the grid's columns in place, so the blank row has the same columns
            // as before.
            dgv_teif_matris.Rows.Clear();
            dgv_teif_matris.Rows.Add();
        }

        /// <summary>
        /// Every add renumbers all rows from 1, not only the new ones, so the numbering stays
        /// continuous wherever a row was inserted.
        /// </summary>
        private void dgv_teif_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < dgv_teif_matris.RowCount; i++)
                dgv_teif_matris.Rows[i].HeaderCell.Value = (i + 1).ToString();
            set_cell_types(dgv_teif_matris);
        }

        /// <summary>
        /// Renumbering after a removal closes the gap. For example, removing row 2 of 4 leaves rows
        /// numbered 1, 2 and 3.
        /// </summary>
        private void dgv_teif_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            for (int i = 0; i < dgv_teif_matris.RowCount; i++)
                dgv_teif_matris.Rows[i].HeaderCell.Value = (i + 1).ToString();
        }

        /// <summary>
        /// This is the weights counterpart of cb_taif_list_SelectedIndexChanged. It fills
        /// dgv_taif_vazn from its own list.
        /// </summary>
        private void cb_taif_list_vazn_SelectedIndexChanged(object sender, EventArgs e)
        {
            standard_taif(dgv_taif_vazn, cb_taif_list_vazn);
        }
    }
}
