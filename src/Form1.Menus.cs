/*
 * Wires the form's context menu and menu-strip commands to existing toolbar handlers. A
 * right-click on dgv_taif_vazn opens a three-item context menu, and focus entering or leaving
 * gridView1_teif turns the cut, copy and paste buttons and menu_amalgar on or off. Most menu items
 * forward their sender and event arguments unchanged to a toolbar handler. The delete items first
 * set the selected node of a tree from the grid cell or combo box on the visible tab, then call
 * the delete handler, so the selection must be set before that call.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

#endregion

namespace ftopsis
{
    public partial class Form1 : Form
    {
        #region context menu strips

        /// <summary>
        /// Only a right button opens the menu; other buttons do nothing.
        /// </summary>
        private void dgv_taif_vazn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A new menu is built on every right-click and placed at the click position, in
                // the grid's own coordinates; its items call setcut, setcopy and setpaste in that
                // order.
                new ContextMenu(new[]
                                {
                                    new MenuItem("برش", setcut),
                                    new MenuItem("کپی", setcopy),
                                    new MenuItem("جاگذاری", setpaste)
                                }).Show(dgv_taif_vazn, new Point(e.X, e.Y));
            }
        }

        private void gridView1_teif_Enter(object sender, EventArgs e)
        {
            // Gaining focus enables all four controls together; the Leave handler below disables
            // the same four, so the two handlers must change the same set.
            cutToolStripButton.Enabled = true;
            copyToolStripButton.Enabled = true;
            pasteToolStripButton.Enabled = true;
            menu_amalgar.Enabled = true;
        }

        private void gridView1_teif_Leave(object sender, EventArgs e)
        {
            cutToolStripButton.Enabled = false;
            copyToolStripButton.Enabled = false;
            pasteToolStripButton.Enabled = false;
            menu_amalgar.Enabled = false;
        }

        #endregion

        #region menu strip items

        /// <summary>
        /// The menu-strip handlers in this region pass their own sender and arguments through, so
        /// the toolbar handler sees the menu item, not its button, as sender.
        /// </summary>
        private void تستToolStripMenuItem_Click(object sender,
                                                EventArgs e)
        {
            toolstrip_new_Click(sender,
                                e);
        }

        private void بازکردنToolStripMenuItem_Click(object sender,
                                                    EventArgs e)
        {
            openToolStripButton_Click(sender,
                                      e);
        }

        private void ذخیرهToolStripMenuItem_Click(object sender,
                                                  EventArgs e)
        {
            saveToolStripButton_Click(sender,
                                      e);
        }

        private void ذخیرهدروردToolStripMenuItem_Click(object sender,
                                                       EventArgs e)
        {
            ts_save_excel_Click(sender,
                                e);
        }

        private void خروجToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton1_Click(sender,
                                   e);
        }

        private void درجنودهمردهبراینودانتخابیToolStripMenuItem_Click(object sender,
                                                                       EventArgs e)
        {
            toolStripButton7_Click(sender,
                                   e);
        }

        private void حذفنودToolStripMenuItem_Click(object sender,
                                                   EventArgs e)
        {
            toolStripButton6_Click(sender,
                                   e);
        }

        private void اضاقهکردنخبرهجدیدToolStripMenuItem_Click(object sender,
                                                               EventArgs e)
        {
            ts_add_khebreh_Click(sender,
                                 e);
        }

        private void حذفگزینهانتخابیToolStripMenuItem_Click(object sender,
                                                             EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage2)
            {
                // Grid rows 0 to 2 have no matching alternative node, so grid row k+3 holds
                // alternative k. For example, row 5 selects node 2, and rows 0 to 2 select none.
                // The selection is set before the toolbar handler runs; on any other tab the
                // tree's current selection is left as it is.
                int newindex = gridView1_teif.CurrentCell.RowIndex - 3;
                treeView2_gozineh.SelectedNode = newindex >= 0 ? treeView2_gozineh.Nodes[newindex] : null;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // The fuzzy grid uses the same three-row offset as the plain grid, so row 4
                // selects alternative 1.
                int newindex = gridView2_fuzzy.CurrentCell.RowIndex - 3;
                treeView2_gozineh.SelectedNode = newindex >= 0 ? treeView2_gozineh.Nodes[newindex] : null;
            }
            // Runs on every tab; on a tab other than the two grids it acts on whatever alternative
            // node the tree already has selected.
            toolStripButton4_Click(sender,
                                   e);
        }

        private void حذفمعیارانتخابیToolStripMenuItem_Click(object sender,
                                                             EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage2)
            {
                // Column 0 of the plain grid has no criterion, so column c maps to criterion c-1
                // under the root node. For example, column 4 selects criterion 3, and column 0
                // selects none.
                int newindex = gridView1_teif.CurrentCell.ColumnIndex - 1;
                treeView1_meysar.SelectedNode = newindex >= 0 ? treeView1_meysar.Nodes[0].Nodes[newindex] : null;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // Unlike the plain grid, the fuzzy grid has no leading column to skip here.
                int newindex = gridView2_fuzzy.CurrentCell.ColumnIndex;
                // Integer division groups the fuzzy grid's columns in threes, so columns 6, 7 and
                // 8 all select criterion 2 under the root, and columns 0 to 2 select criterion 0.
                treeView1_meysar.SelectedNode = treeView1_meysar.Nodes[0].Nodes[Math.Abs(newindex / 3)];
            }
            toolStripButton2_Click(sender,
                                   e);
        }

        private void حدفخبرهانتخابیToolStripMenuItem_Click(object sender,
                                                            EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage2)
            {
                // The combo box's selected index is used directly as the expert node's position in
                // the tree, so item 2 selects the third top-level node.
                treeView3_khebreh.SelectedNode = treeView3_khebreh.Nodes[cb_khebreh.SelectedIndex];
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // The fuzzy tab has its own expert combo box, but it maps to the same tree in the
                // same way.
                treeView3_khebreh.SelectedNode = treeView3_khebreh.Nodes[cb_khebre_fazzy.SelectedIndex];
            }
            // Called after the expert node is chosen; on other tabs the tree's existing selection
            // is used.
            ts_delete_khebreh_Click(sender,
                                    e);
        }

        private void برشCutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cut, copy and paste menu items share the toolbar buttons' handlers, so both
            // paths act the same.
            cutToolStripButton_Click(sender,
                                     e);
        }

        private void کپیCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyToolStripButton_Click(sender,
                                      e);
        }

        private void جاگذاریPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pasteToolStripButton_Click(sender,
                                       e);
        }

        #endregion
    }
}
