/*
 * Holds the main form of a Windows Forms program that builds a decision table from a tree of
 * criteria, a tree of alternatives and a tree of experts. Each criterion gets one column in
 * gridView1_teif and three columns (L, M, U) in gridView2_fuzzy, and the tree handlers add, remove
 * and rename those columns so they stay in step with the tree. Both constructors run lockScreen
 * before InitializeComponent. lockScreen checks stored settings and registry values, and it may
 * show Form2 or end the program. Form1_Load then applies the saved text direction, types the
 * numeric grid columns and seeds two criteria. It then calls firstcode to size the working arrays
 * from the tree counts, and finally opens any file given on the command line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;

namespace ftopsis
{
    public partial class Form1 : Form
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menu_amalgar;
        private ToolStripMenuItem فایلToolStripMenuItem;
        private ToolStripMenuItem تستToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TreeView treeView1_meysar;
        private SplitContainer splitContainer1;
        private ToolStripMenuItem امکاناتToolStripMenuItem;
        private ToolTip toolTip1;
        private ImageList imageList1;
        private TreeView treeView2_gozineh;
        private ImageList imageList2;
        private ToolStripMenuItem بازکردنToolStripMenuItem;
        private ToolStripMenuItem ذخیرهToolStripMenuItem;
        private ToolStripMenuItem درجنودهمردهبراینودانتخابیToolStripMenuItem;
        private ToolStripMenuItem حذفنودToolStripMenuItem;
        private ToolStripMenuItem ابزارToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolstrip_new;
        private ToolStripButton openToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolstrip_about;
        private ProgressBar progressBar1;
        private TextBox textBox4;
        private StatusStrip statusStrip1;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton toolstrip_exit;
        private TabPage tabPage3;
        private ImageList imageList3;
        private DataGridView gridView2_fuzzy;
        private ToolStrip ts_meyar;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ts_delete_meyar;
        private ToolStripButton ts_rename_meyar;
        private ToolStrip toolStrip2;
        private ToolStripButton ts_delete_goz;
        private ToolStripButton ts_rename_goz;
        private ToolStripButton ts_new_meyar;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton ts_new_goz;
        private DataGridView gridView1_teif;
        private ComboBox cb_khebreh;
        private Button btn_mohasebat;
        private TabControl tabControl2;
        private TabPage tabPage_teif_matris;
        private ComboBox cb_taif_list;
        private DataGridView dgv_teif_matris;
        /// <summary>
        /// Form1_Load sets columns 1 to 3 of dgv_teif_matris to decimal, and it sets the same three
        /// columns of dgv_taif_vazn to decimal.
        /// </summary>
        private DataGridViewTextBoxColumn kalami;
        private DataGridViewTextBoxColumn L;
        private DataGridViewTextBoxColumn M;
        private DataGridViewTextBoxColumn U;
        private TabPage tabPage_teif_vazn;
        private RadioButton radioButton_new_taif;
        private RadioButton radioButton_teif_standard;
        private RadioButton rb_taif_standard_vazn;
        private RadioButton rb_new_taif_vazn;
        private RadioButton rb_adad_ghati_vazn;
        private ComboBox cb_taif_list_vazn;
        private DataGridView dgv_taif_vazn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Button btn_add_row_teif_matris;
        private Button btn_remove_teif_matris;
        private Button btn_add_teif_vazn;
        private Button btn_remove_teif_vazn;
        private ToolStripMenuItem ذخیرهدروردToolStripMenuItem;
        private ToolStripMenuItem خروجToolStripMenuItem;
        private ToolStripMenuItem ماشینحسابToolStripMenuItem;
        private ComboBox cb_khebre_fazzy;
        private Button btn_mohasebeh_fuzzy;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private DataGridView gridview_marahel;
        private SplitContainer splitContainer2;
        private ToolStrip toolStrip3;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton ts_add_khebreh;
        private ToolStripButton ts_delete_khebreh;
        private ToolStripButton ts_rename_khenreh;
        private TreeView treeView3_khebreh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Button btn_send_to_fuzzyMatris;
        private ToolStripMenuItem اضاقهکردنخبرهجدیدToolStripMenuItem;
        private ToolStripMenuItem حذفگزینهانتخابیToolStripMenuItem;
        private ToolStripMenuItem حذفمعیارانتخابیToolStripMenuItem;
        private ToolStripMenuItem حدفخبرهانتخابیToolStripMenuItem;
        private ToolStripMenuItem برشCutToolStripMenuItem;
        private ToolStripMenuItem کپیCopyToolStripMenuItem;
        private ToolStripMenuItem جاگذاریPasteToolStripMenuItem;
        private ToolStripMenuItem انتخابهمهToolStripMenuItem;
        private ToolStripButton ts_save_excel;
        private SplitContainer splitContainer3;
        private Chart chart1;
        private DataGridView dgv_result_s;
        private Button button1;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private PictureBox pictureBox2;
        private ToolStripMenuItem دربارهToolStripMenuItem;
        private ToolStripMenuItem دربارهماToolStripMenuItem;
        private ToolStripMenuItem سایتماToolStripMenuItem;
        private ToolStripMenuItem ارتباطباماToolStripMenuItem;
        private ToolStripMenuItem تاریخانتضاینرمافزارToolStripMenuItem;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;

        ///////////////////////////////////////////////////////////////////////////on setright to left
        public ToolStripMenuItem ts_rtl;
        /// <summary>
        /// Form1_Load compares the saved direction setting with this item's Text, so changing the
        /// item's text changes which saved value restores left-to-right.
        /// </summary>
        public ToolStripMenuItem ts_ltr;
        public ToolStripDropDownButton ts_dropdown_rtl_ltr;
        /// <summary>
        /// Runs after the constructor and lockScreen. The order matters because firstcode reads the
        /// tree counts, so the seed criteria must exist before it runs, and a command-line file is
        /// opened only after the arrays and grids are built.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Only an exact match with ts_ltr's text selects left-to-right. Any other stored
            // value, including an empty one, falls through to right-to-left.
            if (ftopsis.Properties.Settings.Default.ltr_rtl_save == ts_ltr.Text)
            {
                ts_ltr_Click(sender, e);
            }
            else
            {
                ts_rtl_Click(sender, e);
            }

            // A chained assignment, so all three columns get decimal as their ValueType, and
            // values typed into them are parsed as decimal.
            dgv_teif_matris.Columns[1].ValueType = 
                dgv_teif_matris.Columns[2].ValueType = 
                dgv_teif_matris.Columns[3].ValueType = typeof(decimal);

            dgv_taif_vazn.Columns[1].ValueType = 
                dgv_taif_vazn.Columns[2].ValueType =
                dgv_taif_vazn.Columns[3].ValueType = typeof(decimal);
            // Assumes the tree already has a root node at Nodes[0]. Criteria are the root's direct
            // children, and firstcode reads their count into y, so these two seeds must come
            // first.
            treeView1_meysar.Nodes[0].Nodes.Add("معیار1");
            treeView1_meysar.Nodes[0].Nodes.Add("معیار2");
            // Image 1 is the one given to criterion leaves throughout this form. Image 0 is put on
            // a node only when create_childchild_node gives it a child.
            treeView1_meysar.Nodes[0].Nodes[0].ImageIndex = 1;
            treeView1_meysar.Nodes[0].Nodes[0].SelectedImageIndex = 1;
            treeView1_meysar.Nodes[0].Nodes[1].ImageIndex =  1;
            treeView1_meysar.Nodes[0].Nodes[1].SelectedImageIndex =  1;

            // Sizes the expert, alternative and criterion arrays from the three trees and builds
            // the grids. It must run after the two seed criteria are added.
            firstcode();

            // "no" marks that no file was passed on the command line. A file that can't be read
            // is reported as on the toolbar's open.
            if (path_open_form1 != "no")
            {
                try
                {
                    // If reading fails, the exception is caught here and shown with the
                    // unknown-file message, so a bad file does not stop the form from loading.
                    open_file_xml(path_open_form1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("فایل ناشناخته. \n" + ex.Message);
                }
            }

            // These two pages are taken out of tabControl1 at startup, so the user sees the form
            // without them.
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);
        }

        /// <summary>
        /// A null file leaves path_open_form1 at "no". A path that does not exist shows a message
        /// and also leaves it at "no". In both cases Form1_Load opens nothing.
        /// </summary>
        public Form1(string file)
        {
            // Called before InitializeComponent, so any Form2 dialog it raises is shown before
            // this form's controls exist.
            lockScreen();
            InitializeComponent();

            if (file == null)
            {
                return;
            }

            if (!File.Exists(file))
            {
                MessageBox.Show(@"Invalid file name.");
                return;
            }
            else
            {
                path_open_form1 = file;
            }
        }

        public Form1()
        {
            lockScreen();
            InitializeComponent();
        }


        /// <summary>
        /// Compares characters of the tb2 setting with characters of a value decrypted from a
        /// registry key, then calls check_time_3m. If either check fails, or anything throws, it
        /// writes a marker into the tb setting and shows Form2 modally. Only when both checks pass
        /// does it set azmayeshi_class.azmayeshi to false.
        /// </summary>
        private void lockScreen()
        {
            // This branch runs only while tb3 is empty. It deletes the ft subtree and then gives
            // tb3 a value, so this deletion happens at most once per settings store.
            if (ftopsis.Properties.Settings.Default.tb3 == "" && 
                Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\ft", "ft110", null) != null)
            {
                Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\bt\\ft");
                ftopsis.Properties.Settings.Default.tb3 = "sdfasdfasdfasdf";
                ftopsis.Properties.Settings.Default.Save();
            }
            // tb2 must have at least 19 characters, because index 18 is read below. A shorter
            // value makes Substring throw, which ends in the catch block.
            string str = ftopsis.Properties.Settings.Default.tb2;
            string kh = "ABCD-EFGH-IJKL-MNOP";
            try
            {
                // on_serials chooses the registry subkey that is read. When it is false the code
                // uses ft2, and otherwise it uses ft. Each branch first creates its key with an
                // encrypted default value if the key is missing.
                if (ftopsis.Properties.Settings.Default.on_serials == false)
                {
                    if (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\ft2", "ft110", null) == null)
                    {
                        RegistryKey key;
                        key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\bt\\ft2");
                        key.SetValue("ft110", EncryptStringSample.StringCipher.Encrypt("ADFD-BRER-CDSC-DSGD-DFDFD", "khoda"));
                        key.Close();
                    }
                    kh = EncryptStringSample.StringCipher.Decrypt(Registry.CurrentUser.OpenSubKey("SOFTWARE\\bt\\ft2").GetValue("ft110").ToString(), "khoda");
                    // Character 5 of tb2 must equal the literal "H", and characters 6, 7 and 18
                    // must equal characters 10, 16 and 17 of kh. The ft branch below compares
                    // tb2's character 7 with kh's character 18 instead of 16.
                    if (str.Substring(5, 1) != "H" || str.Substring(6, 1) != kh.Substring(10, 1) || str.Substring(7, 1) != kh.Substring(16, 1) || str.Substring(18, 1) != kh.Substring(17, 1))
                    {
                        ftopsis.Properties.Settings.Default.tb = "In the Name OF GOD";
                        ftopsis.Properties.Settings.Default.Save();
                        Form2 frm2 = new Form2();
                        frm2.ShowDialog();
                    }
                    else if (!check_time_3m())
                    {
                        ftopsis.Properties.Settings.Default.tb = "In the Name OF GOD";
                        ftopsis.Properties.Settings.Default.Save();
                        Form2 frm2 = new Form2();
                        frm2.ShowDialog();
                    }
                    else
                    {
                        // This is the only success path. It is the one place in this branch that
                        // clears azmayeshi_class.azmayeshi.
                        azmayeshi_class.azmayeshi = false;
                    }
                }
                else
                {
                    if (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\ft", "ft110", null) == null)
                    {
                        RegistryKey key;
                        key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\bt\\ft");
                        key.SetValue("ft110", EncryptStringSample.StringCipher.Encrypt("ADFD-BRER-CDSC-DSGD-DFDFD", "khoda"));
                        key.Close();
                    }
                    kh = EncryptStringSample.StringCipher.Decrypt(Registry.CurrentUser.OpenSubKey("SOFTWARE\\bt\\ft").GetValue("ft110").ToString(), "khoda");
                    if (str.Substring(5, 1) != "H" || str.Substring(6, 1) != kh.Substring(10, 1) || str.Substring(7, 1) != kh.Substring(18, 1) || str.Substring(18, 1) != kh.Substring(17, 1))
                    {
                        ftopsis.Properties.Settings.Default.tb = "In the Name OF GOD";
                        ftopsis.Properties.Settings.Default.Save();
                        Form2 frm2 = new Form2();
                        frm2.ShowDialog();
                    }
                    else if (!check_time_3m())
                    {
                        ftopsis.Properties.Settings.Default.tb = "In the Name OF GOD";
                        ftopsis.Properties.Settings.Default.Save();
                        Form2 frm2 = new Form2();
                        frm2.ShowDialog();
                    }
                    else
                    {
                        azmayeshi_class.azmayeshi = false;
                    }
                }

            }
            catch
            {
                ftopsis.Properties.Settings.Default.tb = "YA RAB";
                ftopsis.Properties.Settings.Default.Save();
                Form2 frm2 = new Form2();
                frm2.ShowDialog();
            }


        }

        /// <summary>
        /// Returns true only when the 10ft key holds DE330, a file named "temp" exists in the
        /// working directory, the stored times are in order and the file matches the registry.
        /// First it calls set_last_run_update, which may itself stop the program.
        /// </summary>
        private bool check_time_3m() //sal-mah-rouz sale sabt time sabt check time rouz jadid
        {
            bool rrv = true;
            if (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\10ft", "DE330", null) != null)
            {
                set_last_run_update();
                if (Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\bt\10ft", "DE330", null) != null && File.Exists("temp"))
                {
                    RegistryKey ke = Registry.CurrentUser.OpenSubKey("SOFTWARE\\bt\\10ft");
                    // Three encrypted values are read here. a comes from DE330, now comes from
                    // DE440, and now2 is the last-run time from DE550, which set_last_run_update
                    // has just refreshed. All three are parsed with en-US formatting.
                    DateTime a = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(ke.GetValue("DE330").ToString(), "ya mahdi"), new CultureInfo("en-US"));
                    DateTime now = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(ke.GetValue("DE440").ToString(), "ya mahdi2"), new CultureInfo("en-US"));
                    DateTime now2 = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(ke.GetValue("DE550").ToString(), "ya mahdi3"), new CultureInfo("en-US"));
                    // The check fails when DE330 is later than the last run, or when DE440 is
                    // earlier than the last run. For example, if DE440 decrypts to day 10 and the
                    // refreshed last run is day 11, then Compare(now, now2) is below zero, and the
                    // program resets and exits.
                    if (DateTime.Compare(a, now2) > 0 || DateTime.Compare(now, now2) < 0)
                    {
                        MessageBox.Show("مهلت استفاده از نرم افزار به پایان رسیده است، برای استفاده مجدد کدفعال سازی جدید تهیه نمایید");
                        rrv = false;
                        exit_app_and_reset();
                    }
                    else if(open_string3_inFile().Item1 != ke.GetValue("DE330").ToString() || open_string3_inFile().Item2 != ke.GetValue("DE440").ToString())
                    {
                        MessageBox.Show("!نرم افزار دستکاری شده است!");
                        rrv = false;
                        exit_app_and_reset();
                    }
                    ke.Close();
                }
                else
                {
                    rrv = false;
                }
            }
            else
            {
                rrv = false;
            }
            return rrv;
        }

        /// <summary>
        /// Reads "temp" as DataSet XML and returns columns 0 and 1 from the first row of its
        /// TextBox table. If the file is missing, it returns two fixed strings instead.
        /// </summary>
        public Tuple<string, string> open_string3_inFile()
        {
            if (File.Exists("temp"))
            {
                DataSet dataSet = new DataSet();
                dataSet.ReadXml("temp");
                string tx = dataSet.Tables["TextBox"].Rows[0][0].ToString();
                string tx1 = dataSet.Tables["TextBox"].Rows[0][1].ToString();
                string tx2 = dataSet.Tables["TextBox"].Rows[0][2].ToString();
                return Tuple.Create(tx, tx1);
            }
            return Tuple.Create("asdvbhasjdbfhjbfvjfvajksfvafhhjfvhjdsvfadsj", "asdfasdfasdfhbasfvasdkjbfkjabsdfkjabsdfkjlbacvajsvchjds");
        }


        private void set_last_run_update()
        {
            // The current time is formatted with en-US and then parsed back, so the comparison
            // uses the same formatted precision as the value stored in DE550.
            string time_now = DateTime.Now.ToString(new CultureInfo("en-US"));
            RegistryKey ke = Registry.CurrentUser.OpenSubKey("SOFTWARE\\bt\\10ft");
            DateTime now2 = DateTime.Parse(EncryptStringSample.StringCipher.Decrypt(ke.GetValue("DE550").ToString(), "ya mahdi3"), new CultureInfo("en-US"));
            ke.Close();
            // The stored last run is replaced only when now is strictly later. A stored time that
            // is equal to now, or later than now, takes the exit path.
            if (DateTime.Compare(DateTime.Parse(time_now, new CultureInfo("en-US")), now2) > 0)
            {
                RegistryKey key;
                key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\bt\\10ft");
                key.SetValue("DE550", EncryptStringSample.StringCipher.Encrypt(time_now, "ya mahdi3"));
                key.Close();
            }
            else
            {
                MessageBox.Show("تاریخ سیستم عوض شده است!");
                // These calls return to the caller, so check_time_3m carries on with its own
                // checks after the message.
                Application.ExitThread();
                Application.Exit();
            }
        }

        /// <summary>
        /// Deletes both the ft and 10ft registry subtrees and replaces tb2 in the settings before
        /// asking the application to exit. The ft2 subtree is left in place.
        /// </summary>
        private void exit_app_and_reset()
        {
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\bt\\ft");
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\bt\\10ft");
            ftopsis.Properties.Settings.Default.tb2 = "asdfasdgasdgasdgsadg";
            Application.ExitThread();
            Application.Exit();
        }

        #region variable

        /// <summary>
        /// A second form kept for the life of Form1 and created together with it.
        /// </summary>
        private waiting waiting_form = new waiting();//waiting frm

        /// <summary>
        /// "no" means that no usable file came in through the constructor. Form1_Load tests for
        /// exactly this string.
        /// </summary>
        private string path_open_form1 = "no";

        /// <summary>
        /// Holds the node most recently created by create_child_node or create_childchild_node, so
        /// it can be selected and edited after it is added.
        /// </summary>
        TreeNode tempTreeNode;
        /// <summary>
        /// firstcode sets y to the number of criteria (children of the root), x to the number of
        /// alternative nodes and z to the number of expert nodes.
        /// </summary>
        public int y;
        public int x;
        public int z = 1;
        public int ragham_ashar = 4;
        string[] arr_Alamat_Meysar;
        double[,] arr_vazn;
        private double[,,,] arr_super_matris;//Z-X-Y-3
        double[,,] arr_miangin;
        int[,,] arr_matris_teif_asli;
        /// <summary>
        /// A clone of the thread's culture, so any changes made to it do not alter the running
        /// thread's culture.
        /// </summary>
        CultureInfo customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
        bool delete_curent_expert;
        private int[] array_setvalue_khebrehha;
        private bool stop_combo_run;
        private int[] array_setvalue_khebrehha_fuzzy;
        int comboindex_befor = 99999999;
        int comboindex_befor_fuzzy = 99999999;
        #endregion variable

        /// <summary>
        /// Reads the three counts, then allocates the arrays before calling create_matris_teif and
        /// create_matris. Each array is allocated before its combo's SelectedIndex is set, because
        /// setting SelectedIndex raises that combo's SelectedIndexChanged event when the index
        /// changes. For example, with 1 expert, 3 alternatives and 2 criteria, arr_super_matris is
        /// double[1,3,2,3].
        /// </summary>
        private void firstcode()
        {
            treeView1_meysar.ExpandAll();
            z = treeView3_khebreh.Nodes.Count;
            x = treeView2_gozineh.Nodes.Count;
            y = treeView1_meysar.Nodes[0].Nodes.Count;

            array_setvalue_khebrehha = new int[z];
            cb_khebreh.SelectedIndex = 0;
            arr_matris_teif_asli = new int[z, x, y];
            arr_super_matris = new double[z, x, y, 3];

            array_setvalue_khebrehha_fuzzy = new int[z];
            cb_khebre_fazzy.SelectedIndex = 0;
            

            create_matris_teif();
            create_matris();
        }

        #region node treeView1_meysar

        /// <summary>
        /// Adds a criterion named with the next number after the root's current child count. If a
        /// criterion is selected, the new one becomes its sibling. If the root is selected, or
        /// nothing is, it goes under the root. The new node then opens for renaming, and each built
        /// grid gets the new criterion's columns.
        /// </summary>
        void create_child_node()
        {
            if (treeView1_meysar.SelectedNode == null)
            {
                treeView1_meysar.SelectedNode = treeView1_meysar.Nodes[0];
            }
            tempTreeNode = new TreeNode("معیار" + (treeView1_meysar.Nodes[0].Nodes.Count + 1));
            if (treeView1_meysar.SelectedNode.Parent != null)
            {
                treeView1_meysar.SelectedNode.Parent.Nodes.Add(tempTreeNode);
            }
            else
            {
                treeView1_meysar.SelectedNode.Nodes.Add(tempTreeNode);
                treeView1_meysar.SelectedNode.Expand();
            }
            treeView1_meysar.Focus();
            treeView1_meysar.SelectedNode = tempTreeNode;
            treeView1_meysar.LabelEdit = true;
            treeView1_meysar.SelectedNode.BeginEdit();
            treeView1_meysar.SelectedNode.ImageIndex = 1;
            treeView1_meysar.SelectedNode.SelectedImageIndex =  1;


            // Uses the same arguments that delete_node passes to new_size_matris_remove, so adding
            // and then removing a criterion resize the arrays symmetrically.
            new_size_matris_add(0, 1, 0);


            // A grid with one column or fewer is treated as not yet built, and no columns are
            // added to it.
            if (gridView1_teif.ColumnCount > 1)
            {
                // The header is the column count taken before the add. For example, one leading
                // column plus two criteria gives 3 columns, so the new third criterion is headed
                // "3". Criterion i lives at column i + 1, and its name goes in row 2.
                gridView1_teif.Columns.Add("new column", gridView1_teif.ColumnCount.ToString());
                gridView1_teif[gridView1_teif.ColumnCount - 1, 1].Value = "+";
                gridView1_teif.Columns[gridView1_teif.ColumnCount - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridView1_teif.Columns[gridView1_teif.ColumnCount - 1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gridView1_teif.Columns[gridView1_teif.ColumnCount - 1].Width = 70;
                gridView1_teif.Columns[gridView1_teif.ColumnCount - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                gridView1_teif.Columns[gridView1_teif.ColumnCount - 1].ValueType = typeof(int);
                // The column is typed int and row 0 is typed decimal, but rows 1 and 2 are typed
                // string so that "+" and the criterion name are not parsed as numbers.
                gridView1_teif[gridView1_teif.ColumnCount - 1, 2].ValueType = typeof(string);
                gridView1_teif[gridView1_teif.ColumnCount - 1, 1].ValueType = typeof(string);
                gridView1_teif[gridView1_teif.ColumnCount - 1, 0].ValueType = typeof(decimal);
            }
            if (gridView2_fuzzy.ColumnCount > 1)
            {
                gridView2_fuzzy.Columns.Add("new colum1n", "");
                gridView2_fuzzy.Columns.Add("new colum2n", gridView2_fuzzy.ColumnCount.ToString());
                gridView2_fuzzy.Columns.Add("new colum3n", "");
                // s is the index of the first of the three new columns. With two criteria already
                // present (columns 0 to 5), s is 6, so L, M and U sit at 6, 7 and 8. Criterion b
                // always owns columns 3b to 3b+2.
                int s = gridView2_fuzzy.ColumnCount - 3, ss;
                // The loop body runs once, with ss = 1, because the next value, 4, exceeds 3. So
                // ss + s - 1, ss + s and ss + s + 1 are just s, s + 1 and s + 2.
                for (ss = 1; ss <= 3; ss += 3)
                {
                    gridView2_fuzzy.Rows[2].Cells[ss + s - 1].Style.BackColor = Color.Lavender;
                    gridView2_fuzzy.Rows[2].Cells[ss + s - 1].Value = "L";
                    gridView2_fuzzy.Rows[2].Cells[ss + s].Style.BackColor = Color.LightGray;
                    gridView2_fuzzy.Rows[2].Cells[ss + s].Value = "M";
                    gridView2_fuzzy.Rows[2].Cells[ss + s + 1].Style.BackColor = Color.Silver;
                    gridView2_fuzzy.Rows[2].Cells[ss + s + 1].Value = "U";

                    gridView2_fuzzy.Rows[0].Cells[ss + s - 1].Style.BackColor = Color.PaleGoldenrod;
                    gridView2_fuzzy.Rows[0].Cells[ss + s].Style.BackColor = Color.PaleGoldenrod;
                    gridView2_fuzzy.Rows[0].Cells[ss + s + 1].Style.BackColor = Color.PaleGoldenrod;


                    // In row 1 only the middle (M) cell is editable and shows "+". The L and U
                    // cells are grey and read-only.
                    gridView2_fuzzy.Rows[1].Cells[ss + s - 1].Style.BackColor = Color.Gray;
                    gridView2_fuzzy.Rows[1].Cells[ss + s - 1].ReadOnly = true;
                    gridView2_fuzzy.Rows[1].Cells[ss + s].Style.BackColor = Color.PaleGreen;
                    gridView2_fuzzy.Rows[1].Cells[ss + s].Value = "+";
                    gridView2_fuzzy.Rows[1].Cells[ss + s + 1].Style.BackColor = Color.Gray;
                    gridView2_fuzzy.Rows[1].Cells[ss + s + 1].ReadOnly = true;


                    gridView2_fuzzy.Columns[ss + s - 1].ValueType = typeof(decimal);
                    gridView2_fuzzy.Columns[ss + s].ValueType = typeof(decimal);
                    gridView2_fuzzy.Columns[ss + s + 1].ValueType = typeof(decimal);
                    // The columns are decimal, but row 1's three cells are typed string, so "+"
                    // stays a plain string.
                    gridView2_fuzzy.Rows[1].Cells[ss + s - 1].ValueType = typeof(string);
                    gridView2_fuzzy.Rows[1].Cells[ss + s].ValueType = typeof(string);
                    gridView2_fuzzy.Rows[1].Cells[ss + s + 1].ValueType = typeof(string);
                }

                for (int i = 0; i < 3; i++)
                {
                    gridView2_fuzzy.Columns[i + s].Width = 60;
                    gridView2_fuzzy.Columns[i + s].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            set_cell_types(gridView1_teif);
            set_cell_types(gridView2_fuzzy);
        }

        /// <summary>
        /// Adds a sub-node under the selected node and gives the parent image 0 and the child image
        /// 1. Unlike create_child_node, it does not resize the arrays or add grid columns.
        /// </summary>
        void create_childchild_node()
        {
            if (treeView1_meysar.SelectedNode == null)
            {
                treeView1_meysar.SelectedNode = treeView1_meysar.Nodes[0];
            }
            tempTreeNode = new TreeNode("زیر معیار جدید");
            treeView1_meysar.SelectedNode.Nodes.Add(tempTreeNode);
            treeView1_meysar.SelectedNode.Expand();
            treeView1_meysar.Focus();
            treeView1_meysar.SelectedNode = tempTreeNode;
            treeView1_meysar.LabelEdit = true;
            treeView1_meysar.SelectedNode.BeginEdit();
            treeView1_meysar.SelectedNode.ImageIndex = 1;
            treeView1_meysar.SelectedNode.Parent.ImageIndex = 0;
            treeView1_meysar.SelectedNode.Parent.SelectedImageIndex = 0;
            treeView1_meysar.SelectedNode.SelectedImageIndex =  1;

        }

        /// <summary>
        /// Refuses to delete the root, and also refuses whenever the root has only two children, so
        /// at least two criteria always remain.
        /// </summary>
        void delete_node()
        {
            if (treeView1_meysar.SelectedNode != null)
            {
                // Sends Escape to the focused control so that any label edit in progress ends
                // before the node is removed.
                SendKeys.SendWait("{ESC}");
                if (treeView1_meysar.SelectedNode != treeView1_meysar.Nodes[0] && treeView1_meysar.Nodes[0].Nodes.Count > 2)
                {
                    // The index is read before anything is removed, because it maps the node to
                    // its grid columns: column b + 1 in gridView1_teif and columns 3b to 3b+2 in
                    // gridView2_fuzzy.
                    int b = treeView1_meysar.SelectedNode.Index;
                    new_size_matris_remove(0, 1, 0);

                    if (gridView1_teif.ColumnCount > 1)
                    {
                        gridView1_teif.Columns.RemoveAt(b + 1);
                    }
                    if (gridView2_fuzzy.ColumnCount > 1)
                    {
                        // Removes from the highest index down so the earlier indices do not shift.
                        // For b = 1 this removes columns 5, 4 and 3 in that order.
                        gridView2_fuzzy.Columns.RemoveAt(b * 3 + 2);
                        gridView2_fuzzy.Columns.RemoveAt(b * 3 + 1);
                        gridView2_fuzzy.Columns.RemoveAt(b * 3);
                    }
                    treeView1_meysar.SelectedNode.Remove();
                }
                else
                {
                    MessageBox.Show("معیار ها کمتر از 2 عدد نمی شود \n  نود هدف حذف نمی شود");
                }
            }
            else
            {
                MessageBox.Show("معیاری را برای حذف انتخاب نمایید");
            }
        }

        /// <summary>
        /// Turns on label editing for the whole tree and starts editing the selected node. Once the
        /// edit is committed, endEdit_treeview1 copies the new name into the grids.
        /// </summary>
        void rename_node()
        {
            if (treeView1_meysar.SelectedNode != null)
            {
                treeView1_meysar.LabelEdit = true;
                treeView1_meysar.SelectedNode.BeginEdit();
            }
            else
            {
                MessageBox.Show("نودی را برای تغییر نام انتخاب نمایید");
            }
        }

        //treeView1 after event and etc
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The two keys are checked independently. Return adds a criterion next to or under the
            // selection, and Delete goes through the same guards as the menu.
            if (e.KeyCode.Equals(Keys.Return))
            {
                create_child_node();
            }
            if (e.KeyCode.Equals(Keys.Delete))
            {
                delete_node();
            }
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // e.Label is null when the edit ends without a change, so only an explicitly empty
            // name is rejected. In that case the edit is cancelled and then restarted.
            if (e.Label == "")
            {
                e.CancelEdit = true;
                MessageBox.Show("نام انتخابی برای نود نمی تواند خالی باشد\n نام مناسبی برای نود مورد نظر انتخاب نمایید", "ویرایش نام");
                e.Node.BeginEdit();
            }
            // During AfterLabelEdit the node still shows its old Text. Deferring with BeginInvoke
            // lets the tree commit the new label first, so endEdit_treeview1 reads the name the
            // user actually typed.
            this.BeginInvoke(new Action(() => { endEdit_treeview1(e.Node); }));
        }

        /// <summary>
        /// Copies the node's name into row 2 of gridView1_teif at column Index + 1, and into the
        /// header of gridView2_fuzzy's middle column at 3 × Index + 1. For example, criterion 2
        /// renames gridView1_teif[3, 2] and the header of fuzzy column 7.
        /// </summary>
        private void endEdit_treeview1(TreeNode node)
        {
            // The root names the goal, not a criterion, so no grid column takes its name.
            if (node.Parent == null) return;
            string s = node.Text;
            if (gridView1_teif.ColumnCount > 1)
            {
                gridView1_teif[node.Index + 1, 2].Value = s;
            }
            if (gridView2_fuzzy.ColumnCount > 1)
            {
                gridView2_fuzzy.Columns[node.Index * 3 + 1].HeaderCell.Value = s;
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only a leaf with a parent gets image 1, so the root keeps its own image.
            if (treeView1_meysar.SelectedNode.Nodes.Count == 0 && treeView1_meysar.SelectedNode.Parent != null)
            {
                treeView1_meysar.SelectedNode.ImageIndex = 1;
                treeView1_meysar.SelectedNode.SelectedImageIndex =  1;
            }
        }
        #endregion node treeView1_meysar

        #region treeview One events
        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt returns null over empty space. The menu actions then fall back to
                // their null handling: adding a criterion goes under the root, while delete and
                // rename show a message.
                treeView1_meysar.SelectedNode = treeView1_meysar.GetNodeAt(e.X, e.Y);

                // A new ContextMenu is built on every right-click, and its items call the wrappers
                // below.
                ContextMenu m = new ContextMenu();
                m.MenuItems.Add(new MenuItem("درج معیار جدید", ch_menustrip));
                m.MenuItems.Add(new MenuItem("حذف ", delet_menustrip));
                m.MenuItems.Add(new MenuItem("تغییر نام ", rename_menustrip));
                m.MenuItems.Add(new MenuItem("بسط همه", bast_menustrip));
                m.MenuItems.Add(new MenuItem("فشرده کردن همه", coll_menustrip));
                m.Show(treeView1_meysar, new Point(e.X, e.Y));
            }
        }

        private void ch_menustrip(object sender, EventArgs e)
        {
            create_child_node();
        }

        private void chch_menustrip(object sender, EventArgs e)
        {
            create_childchild_node();
        }

        private void delet_menustrip(object sender, EventArgs e)
        {
            delete_node();
        }

        private void rename_menustrip(object sender, EventArgs e)
        {
            rename_node();
        }
        /// <summary>
        /// Expands every level of the tree, not just the root, so sub-nodes become visible too.
        /// </summary>
        private void bast_menustrip(object sender, EventArgs e)
        {
            treeView1_meysar.ExpandAll();
        }
        /// <summary>
        /// Collapses every level, including the root, so only the root stays visible afterwards.
        /// </summary>
        private void coll_menustrip(object sender, EventArgs e)
        {
            treeView1_meysar.CollapseAll();
        }
        #endregion treeview One events

    }

}
