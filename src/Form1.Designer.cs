namespace ftopsis
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("هدف");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("گزینه1");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("گزینه2");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("خبره1");
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.فایلToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تستToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.بازکردنToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ذخیرهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ذخیرهدروردToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.خروجToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_amalgar = new System.Windows.Forms.ToolStripMenuItem();
            this.برشCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.کپیCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.جاگذاریPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.انتخابهمهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ابزارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حذفنودToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.اضاقهکردنخبرهجدیدToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حذفگزینهانتخابیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حذفمعیارانتخابیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.حدفخبرهانتخابیToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.امکاناتToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ماشینحسابToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دربارهToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.دربارهماToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.سایتماToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ارتباطباماToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.تاریخانتضاینرمافزارToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolstrip_new = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ts_save_excel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstrip_about = new System.Windows.Forms.ToolStripButton();
            this.toolstrip_exit = new System.Windows.Forms.ToolStripButton();
            this.ts_dropdown_rtl_ltr = new System.Windows.Forms.ToolStripDropDownButton();
            this.ts_rtl = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_ltr = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1_meysar = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ts_meyar = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_new_meyar = new System.Windows.Forms.ToolStripButton();
            this.ts_delete_meyar = new System.Windows.Forms.ToolStripButton();
            this.ts_rename_meyar = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeView2_gozineh = new System.Windows.Forms.TreeView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_new_goz = new System.Windows.Forms.ToolStripButton();
            this.ts_delete_goz = new System.Windows.Forms.ToolStripButton();
            this.ts_rename_goz = new System.Windows.Forms.ToolStripButton();
            this.treeView3_khebreh = new System.Windows.Forms.TreeView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ts_add_khebreh = new System.Windows.Forms.ToolStripButton();
            this.ts_delete_khebreh = new System.Windows.Forms.ToolStripButton();
            this.ts_rename_khenreh = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_khebreh = new System.Windows.Forms.ComboBox();
            this.btn_mohasebat = new System.Windows.Forms.Button();
            this.btn_send_to_fuzzyMatris = new System.Windows.Forms.Button();
            this.gridView1_teif = new System.Windows.Forms.DataGridView();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage_teif_matris = new System.Windows.Forms.TabPage();
            this.radioButton_teif_standard = new System.Windows.Forms.RadioButton();
            this.radioButton_new_taif = new System.Windows.Forms.RadioButton();
            this.cb_taif_list = new System.Windows.Forms.ComboBox();
            this.btn_add_row_teif_matris = new System.Windows.Forms.Button();
            this.btn_remove_teif_matris = new System.Windows.Forms.Button();
            this.dgv_teif_matris = new System.Windows.Forms.DataGridView();
            this.kalami = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.L = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.U = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_teif_vazn = new System.Windows.Forms.TabPage();
            this.rb_adad_ghati_vazn = new System.Windows.Forms.RadioButton();
            this.rb_taif_standard_vazn = new System.Windows.Forms.RadioButton();
            this.rb_new_taif_vazn = new System.Windows.Forms.RadioButton();
            this.cb_taif_list_vazn = new System.Windows.Forms.ComboBox();
            this.btn_add_teif_vazn = new System.Windows.Forms.Button();
            this.btn_remove_teif_vazn = new System.Windows.Forms.Button();
            this.dgv_taif_vazn = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_khebre_fazzy = new System.Windows.Forms.ComboBox();
            this.btn_mohasebeh_fuzzy = new System.Windows.Forms.Button();
            this.gridView2_fuzzy = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gridview_marahel = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgv_result_s = new System.Windows.Forms.DataGridView();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ts_meyar.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1_teif)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage_teif_matris.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_teif_matris)).BeginInit();
            this.tabPage_teif_vazn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_taif_vazn)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2_fuzzy)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridview_marahel)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_result_s)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.فایلToolStripMenuItem,
            this.menu_amalgar,
            this.ابزارToolStripMenuItem,
            this.امکاناتToolStripMenuItem,
            this.دربارهToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // فایلToolStripMenuItem
            // 
            this.فایلToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.تستToolStripMenuItem,
            this.بازکردنToolStripMenuItem,
            this.ذخیرهToolStripMenuItem,
            this.ذخیرهدروردToolStripMenuItem,
            this.خروجToolStripMenuItem});
            this.فایلToolStripMenuItem.Name = "فایلToolStripMenuItem";
            this.فایلToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.فایلToolStripMenuItem.Text = "فایل";
            // 
            // تستToolStripMenuItem
            // 
            this.تستToolStripMenuItem.Name = "تستToolStripMenuItem";
            this.تستToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.تستToolStripMenuItem.Text = "جدید";
            this.تستToolStripMenuItem.Click += new System.EventHandler(this.تستToolStripMenuItem_Click);
            // 
            // بازکردنToolStripMenuItem
            // 
            this.بازکردنToolStripMenuItem.Name = "بازکردنToolStripMenuItem";
            this.بازکردنToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.بازکردنToolStripMenuItem.Text = "بازکردن";
            this.بازکردنToolStripMenuItem.Click += new System.EventHandler(this.بازکردنToolStripMenuItem_Click);
            // 
            // ذخیرهToolStripMenuItem
            // 
            this.ذخیرهToolStripMenuItem.Name = "ذخیرهToolStripMenuItem";
            this.ذخیرهToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ذخیرهToolStripMenuItem.Text = "ذخیره";
            this.ذخیرهToolStripMenuItem.Click += new System.EventHandler(this.ذخیرهToolStripMenuItem_Click);
            // 
            // ذخیرهدروردToolStripMenuItem
            // 
            this.ذخیرهدروردToolStripMenuItem.Name = "ذخیرهدروردToolStripMenuItem";
            this.ذخیرهدروردToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ذخیرهدروردToolStripMenuItem.Text = "ذخیره در اکسل";
            this.ذخیرهدروردToolStripMenuItem.Click += new System.EventHandler(this.ذخیرهدروردToolStripMenuItem_Click);
            // 
            // خروجToolStripMenuItem
            // 
            this.خروجToolStripMenuItem.Name = "خروجToolStripMenuItem";
            this.خروجToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.خروجToolStripMenuItem.Text = "خروج";
            this.خروجToolStripMenuItem.Click += new System.EventHandler(this.خروجToolStripMenuItem_Click);
            // 
            // menu_amalgar
            // 
            this.menu_amalgar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.برشCutToolStripMenuItem,
            this.کپیCopyToolStripMenuItem,
            this.جاگذاریPasteToolStripMenuItem,
            this.انتخابهمهToolStripMenuItem});
            this.menu_amalgar.Enabled = false;
            this.menu_amalgar.Name = "menu_amalgar";
            this.menu_amalgar.Size = new System.Drawing.Size(50, 20);
            this.menu_amalgar.Text = "ویرایش";
            // 
            // برشCutToolStripMenuItem
            // 
            this.برشCutToolStripMenuItem.Name = "برشCutToolStripMenuItem";
            this.برشCutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.برشCutToolStripMenuItem.Text = "برش";
            this.برشCutToolStripMenuItem.Click += new System.EventHandler(this.برشCutToolStripMenuItem_Click);
            // 
            // کپیCopyToolStripMenuItem
            // 
            this.کپیCopyToolStripMenuItem.Name = "کپیCopyToolStripMenuItem";
            this.کپیCopyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.کپیCopyToolStripMenuItem.Text = "کپی";
            this.کپیCopyToolStripMenuItem.Click += new System.EventHandler(this.کپیCopyToolStripMenuItem_Click);
            // 
            // جاگذاریPasteToolStripMenuItem
            // 
            this.جاگذاریPasteToolStripMenuItem.Name = "جاگذاریPasteToolStripMenuItem";
            this.جاگذاریPasteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.جاگذاریPasteToolStripMenuItem.Text = "جاگذاری";
            this.جاگذاریPasteToolStripMenuItem.Click += new System.EventHandler(this.جاگذاریPasteToolStripMenuItem_Click);
            // 
            // انتخابهمهToolStripMenuItem
            // 
            this.انتخابهمهToolStripMenuItem.Name = "انتخابهمهToolStripMenuItem";
            this.انتخابهمهToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.انتخابهمهToolStripMenuItem.Text = "انتخاب همه";
            this.انتخابهمهToolStripMenuItem.Click += new System.EventHandler(this.انتخابهمهToolStripMenuItem_Click);
            // 
            // ابزارToolStripMenuItem
            // 
            this.ابزارToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem,
            this.حذفنودToolStripMenuItem,
            this.اضاقهکردنخبرهجدیدToolStripMenuItem,
            this.حذفگزینهانتخابیToolStripMenuItem,
            this.حذفمعیارانتخابیToolStripMenuItem,
            this.حدفخبرهانتخابیToolStripMenuItem});
            this.ابزارToolStripMenuItem.Name = "ابزارToolStripMenuItem";
            this.ابزارToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.ابزارToolStripMenuItem.Text = "ابزار";
            // 
            // درجنودهمردهبراینودانتخابیToolStripMenuItem
            // 
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem.Name = "درجنودهمردهبراینودانتخابیToolStripMenuItem";
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem.Text = "درج گزینه جدید";
            this.درجنودهمردهبراینودانتخابیToolStripMenuItem.Click += new System.EventHandler(this.درجنودهمردهبراینودانتخابیToolStripMenuItem_Click);
            // 
            // حذفنودToolStripMenuItem
            // 
            this.حذفنودToolStripMenuItem.Name = "حذفنودToolStripMenuItem";
            this.حذفنودToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.حذفنودToolStripMenuItem.Text = "درج معیار جدید";
            this.حذفنودToolStripMenuItem.Click += new System.EventHandler(this.حذفنودToolStripMenuItem_Click);
            // 
            // اضاقهکردنخبرهجدیدToolStripMenuItem
            // 
            this.اضاقهکردنخبرهجدیدToolStripMenuItem.Name = "اضاقهکردنخبرهجدیدToolStripMenuItem";
            this.اضاقهکردنخبرهجدیدToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.اضاقهکردنخبرهجدیدToolStripMenuItem.Text = "اضافه کردن خبره جدید";
            this.اضاقهکردنخبرهجدیدToolStripMenuItem.Click += new System.EventHandler(this.اضاقهکردنخبرهجدیدToolStripMenuItem_Click);
            // 
            // حذفگزینهانتخابیToolStripMenuItem
            // 
            this.حذفگزینهانتخابیToolStripMenuItem.Name = "حذفگزینهانتخابیToolStripMenuItem";
            this.حذفگزینهانتخابیToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.حذفگزینهانتخابیToolStripMenuItem.Text = "حذف گزینه انتخابی";
            this.حذفگزینهانتخابیToolStripMenuItem.Click += new System.EventHandler(this.حذفگزینهانتخابیToolStripMenuItem_Click);
            // 
            // حذفمعیارانتخابیToolStripMenuItem
            // 
            this.حذفمعیارانتخابیToolStripMenuItem.Name = "حذفمعیارانتخابیToolStripMenuItem";
            this.حذفمعیارانتخابیToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.حذفمعیارانتخابیToolStripMenuItem.Text = "حذف معیار انتخابی";
            this.حذفمعیارانتخابیToolStripMenuItem.Click += new System.EventHandler(this.حذفمعیارانتخابیToolStripMenuItem_Click);
            // 
            // حدفخبرهانتخابیToolStripMenuItem
            // 
            this.حدفخبرهانتخابیToolStripMenuItem.Name = "حدفخبرهانتخابیToolStripMenuItem";
            this.حدفخبرهانتخابیToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.حدفخبرهانتخابیToolStripMenuItem.Text = "حذف خبره انتخابی";
            this.حدفخبرهانتخابیToolStripMenuItem.Click += new System.EventHandler(this.حدفخبرهانتخابیToolStripMenuItem_Click);
            // 
            // امکاناتToolStripMenuItem
            // 
            this.امکاناتToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ماشینحسابToolStripMenuItem});
            this.امکاناتToolStripMenuItem.Name = "امکاناتToolStripMenuItem";
            this.امکاناتToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.امکاناتToolStripMenuItem.Text = "امکانات";
            // 
            // ماشینحسابToolStripMenuItem
            // 
            this.ماشینحسابToolStripMenuItem.Name = "ماشینحسابToolStripMenuItem";
            this.ماشینحسابToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.ماشینحسابToolStripMenuItem.Text = "ماشین حساب";
            this.ماشینحسابToolStripMenuItem.Click += new System.EventHandler(this.ماشینحسابToolStripMenuItem_Click);
            // 
            // دربارهToolStripMenuItem
            // 
            this.دربارهToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.دربارهماToolStripMenuItem,
            this.سایتماToolStripMenuItem,
            this.ارتباطباماToolStripMenuItem,
            this.تاریخانتضاینرمافزارToolStripMenuItem});
            this.دربارهToolStripMenuItem.Name = "دربارهToolStripMenuItem";
            this.دربارهToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.دربارهToolStripMenuItem.Text = "درباره";
            // 
            // دربارهماToolStripMenuItem
            // 
            this.دربارهماToolStripMenuItem.Name = "دربارهماToolStripMenuItem";
            this.دربارهماToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.دربارهماToolStripMenuItem.Text = "درباره ما";
            this.دربارهماToolStripMenuItem.Click += new System.EventHandler(this.دربارهماToolStripMenuItem_Click);
            // 
            // سایتماToolStripMenuItem
            // 
            this.سایتماToolStripMenuItem.Name = "سایتماToolStripMenuItem";
            this.سایتماToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.سایتماToolStripMenuItem.Text = "سایت ما";
            this.سایتماToolStripMenuItem.Click += new System.EventHandler(this.سایتماToolStripMenuItem_Click);
            // 
            // ارتباطباماToolStripMenuItem
            // 
            this.ارتباطباماToolStripMenuItem.Name = "ارتباطباماToolStripMenuItem";
            this.ارتباطباماToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.ارتباطباماToolStripMenuItem.Text = "ارتباط با ما";
            this.ارتباطباماToolStripMenuItem.Click += new System.EventHandler(this.ارتباطباماToolStripMenuItem_Click);
            // 
            // تاریخانتضاینرمافزارToolStripMenuItem
            // 
            this.تاریخانتضاینرمافزارToolStripMenuItem.Name = "تاریخانتضاینرمافزارToolStripMenuItem";
            this.تاریخانتضاینرمافزارToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.تاریخانتضاینرمافزارToolStripMenuItem.Text = "تاریخ انقضای نرم افزار";
            this.تاریخانتضاینرمافزارToolStripMenuItem.Click += new System.EventHandler(this.تاریخانتضاینرمافزارToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_new,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.ts_save_excel,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.toolstrip_about,
            this.toolstrip_exit,
            this.ts_dropdown_rtl_ltr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolstrip_new
            // 
            this.toolstrip_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstrip_new.Name = "toolstrip_new";
            this.toolstrip_new.Size = new System.Drawing.Size(35, 22);
            this.toolstrip_new.Text = "جدید";
            this.toolstrip_new.Click += new System.EventHandler(this.toolstrip_new_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(50, 22);
            this.openToolStripButton.Text = "بازکردن";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(40, 22);
            this.saveToolStripButton.Text = "ذخیره";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // ts_save_excel
            // 
            this.ts_save_excel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_save_excel.Name = "ts_save_excel";
            this.ts_save_excel.Size = new System.Drawing.Size(85, 22);
            this.ts_save_excel.Text = "ذخیره در اکسل";
            this.ts_save_excel.Click += new System.EventHandler(this.ts_save_excel_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cutToolStripButton.Enabled = false;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(32, 22);
            this.cutToolStripButton.Text = "برش";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copyToolStripButton.Enabled = false;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(30, 22);
            this.copyToolStripButton.Text = "کپی";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pasteToolStripButton.Enabled = false;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(50, 22);
            this.pasteToolStripButton.Text = "جاگذاری";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolstrip_about
            // 
            this.toolstrip_about.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstrip_about.Name = "toolstrip_about";
            this.toolstrip_about.Size = new System.Drawing.Size(40, 22);
            this.toolstrip_about.Text = "درباره";
            this.toolstrip_about.Click += new System.EventHandler(this.toolstrip_about_Click);
            // 
            // toolstrip_exit
            // 
            this.toolstrip_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolstrip_exit.Name = "toolstrip_exit";
            this.toolstrip_exit.Size = new System.Drawing.Size(35, 22);
            this.toolstrip_exit.Text = "خروج";
            this.toolstrip_exit.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // ts_dropdown_rtl_ltr
            // 
            this.ts_dropdown_rtl_ltr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_dropdown_rtl_ltr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_rtl,
            this.ts_ltr});
            this.ts_dropdown_rtl_ltr.Name = "ts_dropdown_rtl_ltr";
            this.ts_dropdown_rtl_ltr.Size = new System.Drawing.Size(80, 22);
            this.ts_dropdown_rtl_ltr.Text = "راست به چپ";
            // 
            // ts_rtl
            // 
            this.ts_rtl.Name = "ts_rtl";
            this.ts_rtl.Size = new System.Drawing.Size(140, 22);
            this.ts_rtl.Text = "راست به چپ";
            this.ts_rtl.Click += new System.EventHandler(this.ts_rtl_Click);
            // 
            // ts_ltr
            // 
            this.ts_ltr.Name = "ts_ltr";
            this.ts_ltr.Size = new System.Drawing.Size(140, 22);
            this.ts_ltr.Text = "چپ به راست";
            this.ts_ltr.Click += new System.EventHandler(this.ts_ltr_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1000, 515);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(992, 489);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "تعریف مساله";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1_meysar);
            this.splitContainer1.Panel1.Controls.Add(this.ts_meyar);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(986, 483);
            this.splitContainer1.SplitterDistance = 490;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView1_meysar
            // 
            this.treeView1_meysar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1_meysar.ImageIndex = 0;
            this.treeView1_meysar.ImageList = this.imageList1;
            this.treeView1_meysar.LabelEdit = true;
            this.treeView1_meysar.Location = new System.Drawing.Point(0, 25);
            this.treeView1_meysar.Name = "treeView1_meysar";
            treeNode1.Name = "Node0";
            treeNode1.Text = "هدف";
            this.treeView1_meysar.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1_meysar.SelectedImageIndex = 0;
            this.treeView1_meysar.Size = new System.Drawing.Size(490, 458);
            this.treeView1_meysar.TabIndex = 1;
            this.treeView1_meysar.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1_meysar.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1_meysar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            this.treeView1_meysar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ts_meyar
            // 
            this.ts_meyar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.ts_new_meyar,
            this.ts_delete_meyar,
            this.ts_rename_meyar});
            this.ts_meyar.Location = new System.Drawing.Point(0, 0);
            this.ts_meyar.Name = "ts_meyar";
            this.ts_meyar.Size = new System.Drawing.Size(490, 25);
            this.ts_meyar.TabIndex = 0;
            this.ts_meyar.Text = "ts_meyar";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel1.Text = "معیارها";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ts_new_meyar
            // 
            this.ts_new_meyar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_new_meyar.Name = "ts_new_meyar";
            this.ts_new_meyar.Size = new System.Drawing.Size(65, 22);
            this.ts_new_meyar.Text = "معیار جدید";
            this.ts_new_meyar.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // ts_delete_meyar
            // 
            this.ts_delete_meyar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_delete_meyar.Name = "ts_delete_meyar";
            this.ts_delete_meyar.Size = new System.Drawing.Size(30, 22);
            this.ts_delete_meyar.Text = "حذف";
            this.ts_delete_meyar.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // ts_rename_meyar
            // 
            this.ts_rename_meyar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_rename_meyar.Name = "ts_rename_meyar";
            this.ts_rename_meyar.Size = new System.Drawing.Size(55, 22);
            this.ts_rename_meyar.Text = "تغییر نام";
            this.ts_rename_meyar.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView2_gozineh);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeView3_khebreh);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer2.Size = new System.Drawing.Size(492, 483);
            this.splitContainer2.SplitterDistance = 240;
            this.splitContainer2.TabIndex = 0;
            // 
            // treeView2_gozineh
            // 
            this.treeView2_gozineh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2_gozineh.LabelEdit = true;
            this.treeView2_gozineh.Location = new System.Drawing.Point(0, 25);
            this.treeView2_gozineh.Name = "treeView2_gozineh";
            treeNode2.Name = "Node0";
            treeNode2.Text = "گزینه1";
            treeNode3.Name = "Node1";
            treeNode3.Text = "گزینه2";
            this.treeView2_gozineh.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
            this.treeView2_gozineh.Size = new System.Drawing.Size(492, 215);
            this.treeView2_gozineh.TabIndex = 1;
            this.treeView2_gozineh.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView2_gozineh_AfterLabelEdit);
            this.treeView2_gozineh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView2_KeyDown);
            this.treeView2_gozineh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator3,
            this.ts_new_goz,
            this.ts_delete_goz,
            this.ts_rename_goz});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(492, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel2.Text = "گزینه ها";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ts_new_goz
            // 
            this.ts_new_goz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_new_goz.Name = "ts_new_goz";
            this.ts_new_goz.Size = new System.Drawing.Size(65, 22);
            this.ts_new_goz.Text = "گزینه جدید";
            this.ts_new_goz.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // ts_delete_goz
            // 
            this.ts_delete_goz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_delete_goz.Name = "ts_delete_goz";
            this.ts_delete_goz.Size = new System.Drawing.Size(30, 22);
            this.ts_delete_goz.Text = "حذف";
            this.ts_delete_goz.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // ts_rename_goz
            // 
            this.ts_rename_goz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_rename_goz.Name = "ts_rename_goz";
            this.ts_rename_goz.Size = new System.Drawing.Size(55, 22);
            this.ts_rename_goz.Text = "تغییر نام";
            this.ts_rename_goz.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // treeView3_khebreh
            // 
            this.treeView3_khebreh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView3_khebreh.LabelEdit = true;
            this.treeView3_khebreh.Location = new System.Drawing.Point(0, 25);
            this.treeView3_khebreh.Name = "treeView3_khebreh";
            treeNode4.Name = "Node0";
            treeNode4.Text = "خبره1";
            this.treeView3_khebreh.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.treeView3_khebreh.Size = new System.Drawing.Size(492, 214);
            this.treeView3_khebreh.TabIndex = 1;
            this.treeView3_khebreh.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView3_khebreh_AfterLabelEdit);
            this.treeView3_khebreh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView3_khebreh_KeyDown);
            this.treeView3_khebreh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView3_khebreh_MouseClick);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripSeparator4,
            this.ts_add_khebreh,
            this.ts_delete_khebreh,
            this.ts_rename_khenreh});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(492, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel3.Text = "خبرگان";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // ts_add_khebreh
            // 
            this.ts_add_khebreh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_add_khebreh.Name = "ts_add_khebreh";
            this.ts_add_khebreh.Size = new System.Drawing.Size(60, 22);
            this.ts_add_khebreh.Text = "خبره جدید";
            this.ts_add_khebreh.Click += new System.EventHandler(this.ts_add_khebreh_Click);
            // 
            // ts_delete_khebreh
            // 
            this.ts_delete_khebreh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_delete_khebreh.Name = "ts_delete_khebreh";
            this.ts_delete_khebreh.Size = new System.Drawing.Size(30, 22);
            this.ts_delete_khebreh.Text = "حذف";
            this.ts_delete_khebreh.Click += new System.EventHandler(this.ts_delete_khebreh_Click);
            // 
            // ts_rename_khenreh
            // 
            this.ts_rename_khenreh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts_rename_khenreh.Name = "ts_rename_khenreh";
            this.ts_rename_khenreh.Size = new System.Drawing.Size(55, 22);
            this.ts_rename_khenreh.Text = "تغییر نام";
            this.ts_rename_khenreh.Click += new System.EventHandler(this.ts_rename_khenreh_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(992, 489);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "بر اساس ماتریس طیف";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel1.Controls.Add(this.cb_khebreh);
            this.splitContainer3.Panel1.Controls.Add(this.btn_mohasebat);
            this.splitContainer3.Panel1.Controls.Add(this.btn_send_to_fuzzyMatris);
            this.splitContainer3.Panel1.Controls.Add(this.gridView1_teif);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer3.Size = new System.Drawing.Size(986, 483);
            this.splitContainer3.SplitterDistance = 580;
            this.splitContainer3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "خبره";
            // 
            // cb_khebreh
            // 
            this.cb_khebreh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_khebreh.FormattingEnabled = true;
            this.cb_khebreh.Items.AddRange(new object[] {
            "خبره1"});
            this.cb_khebreh.Location = new System.Drawing.Point(45, 6);
            this.cb_khebreh.Name = "cb_khebreh";
            this.cb_khebreh.Size = new System.Drawing.Size(150, 21);
            this.cb_khebreh.TabIndex = 1;
            this.cb_khebreh.SelectedIndexChanged += new System.EventHandler(this.cb_khebreh_SelectedIndexChanged);
            // 
            // btn_mohasebat
            // 
            this.btn_mohasebat.Location = new System.Drawing.Point(205, 4);
            this.btn_mohasebat.Name = "btn_mohasebat";
            this.btn_mohasebat.Size = new System.Drawing.Size(90, 26);
            this.btn_mohasebat.TabIndex = 2;
            this.btn_mohasebat.Text = "محاسبه";
            this.btn_mohasebat.UseVisualStyleBackColor = true;
            this.btn_mohasebat.Click += new System.EventHandler(this.btn_mohasebat_Click);
            // 
            // btn_send_to_fuzzyMatris
            // 
            this.btn_send_to_fuzzyMatris.Location = new System.Drawing.Point(300, 4);
            this.btn_send_to_fuzzyMatris.Name = "btn_send_to_fuzzyMatris";
            this.btn_send_to_fuzzyMatris.Size = new System.Drawing.Size(140, 26);
            this.btn_send_to_fuzzyMatris.TabIndex = 3;
            this.btn_send_to_fuzzyMatris.Text = "ارسال به ماتریس فازی";
            this.btn_send_to_fuzzyMatris.UseVisualStyleBackColor = true;
            this.btn_send_to_fuzzyMatris.Click += new System.EventHandler(this.btn_send_to_fuzzyMatris_Click);
            // 
            // gridView1_teif
            // 
            this.gridView1_teif.AllowUserToAddRows = false;
            this.gridView1_teif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridView1_teif.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView1_teif.Location = new System.Drawing.Point(3, 36);
            this.gridView1_teif.Name = "gridView1_teif";
            this.gridView1_teif.Size = new System.Drawing.Size(574, 444);
            this.gridView1_teif.TabIndex = 4;
            this.gridView1_teif.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.gridView1_teif.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.gridView1_teif.Enter += new System.EventHandler(this.gridView1_teif_Enter);
            this.gridView1_teif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.gridView1_teif.Leave += new System.EventHandler(this.gridView1_teif_Leave);
            this.gridView1_teif.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage_teif_matris);
            this.tabControl2.Controls.Add(this.tabPage_teif_vazn);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(402, 483);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage_teif_matris
            // 
            this.tabPage_teif_matris.Controls.Add(this.radioButton_teif_standard);
            this.tabPage_teif_matris.Controls.Add(this.radioButton_new_taif);
            this.tabPage_teif_matris.Controls.Add(this.cb_taif_list);
            this.tabPage_teif_matris.Controls.Add(this.btn_add_row_teif_matris);
            this.tabPage_teif_matris.Controls.Add(this.btn_remove_teif_matris);
            this.tabPage_teif_matris.Controls.Add(this.dgv_teif_matris);
            this.tabPage_teif_matris.Location = new System.Drawing.Point(4, 22);
            this.tabPage_teif_matris.Name = "tabPage_teif_matris";
            this.tabPage_teif_matris.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_teif_matris.Size = new System.Drawing.Size(394, 457);
            this.tabPage_teif_matris.TabIndex = 0;
            this.tabPage_teif_matris.Text = "طیف ماتریس";
            this.tabPage_teif_matris.UseVisualStyleBackColor = true;
            // 
            // radioButton_teif_standard
            // 
            this.radioButton_teif_standard.AutoSize = true;
            this.radioButton_teif_standard.Checked = true;
            this.radioButton_teif_standard.Location = new System.Drawing.Point(6, 6);
            this.radioButton_teif_standard.Name = "radioButton_teif_standard";
            this.radioButton_teif_standard.Size = new System.Drawing.Size(100, 17);
            this.radioButton_teif_standard.TabIndex = 0;
            this.radioButton_teif_standard.TabStop = true;
            this.radioButton_teif_standard.Text = "طیف استاندارد";
            this.radioButton_teif_standard.UseVisualStyleBackColor = true;
            this.radioButton_teif_standard.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_new_taif
            // 
            this.radioButton_new_taif.AutoSize = true;
            this.radioButton_new_taif.Location = new System.Drawing.Point(130, 6);
            this.radioButton_new_taif.Name = "radioButton_new_taif";
            this.radioButton_new_taif.Size = new System.Drawing.Size(80, 17);
            this.radioButton_new_taif.TabIndex = 1;
            this.radioButton_new_taif.Text = "طیف جدید";
            this.radioButton_new_taif.UseVisualStyleBackColor = true;
            this.radioButton_new_taif.CheckedChanged += new System.EventHandler(this.radioButton_new_taif_CheckedChanged);
            // 
            // cb_taif_list
            // 
            this.cb_taif_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_taif_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_taif_list.FormattingEnabled = true;
            this.cb_taif_list.Items.AddRange(new object[] {
            "طیف پنج تایی پتیل،2014",
            "طیف هفت تایی چینگ،2006",
            "طیف هفت تایی کاتان،2014",
            "طیف هفت تایی هونگ و زنگ،2011",
            "طیف پنج تایی روشندل،2013",
            "طیف پنج تایی بایکا سوغلو،2013",
            "طیف شش تایی روحانی،2012",
            "طیف یازده تایی بویوکوسکان،2012"});
            this.cb_taif_list.Location = new System.Drawing.Point(6, 32);
            this.cb_taif_list.Name = "cb_taif_list";
            this.cb_taif_list.Size = new System.Drawing.Size(382, 21);
            this.cb_taif_list.TabIndex = 2;
            this.cb_taif_list.SelectedIndexChanged += new System.EventHandler(this.cb_taif_list_SelectedIndexChanged);
            // 
            // btn_add_row_teif_matris
            // 
            this.btn_add_row_teif_matris.Location = new System.Drawing.Point(6, 30);
            this.btn_add_row_teif_matris.Name = "btn_add_row_teif_matris";
            this.btn_add_row_teif_matris.Size = new System.Drawing.Size(30, 25);
            this.btn_add_row_teif_matris.TabIndex = 3;
            this.btn_add_row_teif_matris.Text = "+";
            this.btn_add_row_teif_matris.UseVisualStyleBackColor = true;
            this.btn_add_row_teif_matris.Visible = false;
            this.btn_add_row_teif_matris.Click += new System.EventHandler(this.btn_add_row_teif_matris_Click);
            // 
            // btn_remove_teif_matris
            // 
            this.btn_remove_teif_matris.Location = new System.Drawing.Point(40, 30);
            this.btn_remove_teif_matris.Name = "btn_remove_teif_matris";
            this.btn_remove_teif_matris.Size = new System.Drawing.Size(30, 25);
            this.btn_remove_teif_matris.TabIndex = 4;
            this.btn_remove_teif_matris.Text = "-";
            this.btn_remove_teif_matris.UseVisualStyleBackColor = true;
            this.btn_remove_teif_matris.Visible = false;
            this.btn_remove_teif_matris.Click += new System.EventHandler(this.btn_remove_teif_matris_Click);
            // 
            // dgv_teif_matris
            // 
            this.dgv_teif_matris.AllowUserToAddRows = false;
            this.dgv_teif_matris.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_teif_matris.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_teif_matris.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kalami,
            this.L,
            this.M,
            this.U});
            this.dgv_teif_matris.Location = new System.Drawing.Point(6, 60);
            this.dgv_teif_matris.Name = "dgv_teif_matris";
            this.dgv_teif_matris.Size = new System.Drawing.Size(382, 391);
            this.dgv_teif_matris.TabIndex = 5;
            this.dgv_teif_matris.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_teif_matris_DataError);
            this.dgv_teif_matris.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_teif_RowsAdded);
            this.dgv_teif_matris.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv_teif_RowsRemoved);
            this.dgv_teif_matris.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_teif_matris_KeyDown);
            this.dgv_teif_matris.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgv_teif_matris_MouseClick);
            // 
            // kalami
            // 
            this.kalami.HeaderText = "عبارت کلامی";
            this.kalami.Name = "kalami";
            this.kalami.Width = 130;
            // 
            // L
            // 
            this.L.HeaderText = "L";
            this.L.Name = "L";
            this.L.Width = 60;
            // 
            // M
            // 
            this.M.HeaderText = "M";
            this.M.Name = "M";
            this.M.Width = 60;
            // 
            // U
            // 
            this.U.HeaderText = "U";
            this.U.Name = "U";
            this.U.Width = 60;
            // 
            // tabPage_teif_vazn
            // 
            this.tabPage_teif_vazn.Controls.Add(this.rb_adad_ghati_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.rb_taif_standard_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.rb_new_taif_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.cb_taif_list_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.btn_add_teif_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.btn_remove_teif_vazn);
            this.tabPage_teif_vazn.Controls.Add(this.dgv_taif_vazn);
            this.tabPage_teif_vazn.Location = new System.Drawing.Point(4, 22);
            this.tabPage_teif_vazn.Name = "tabPage_teif_vazn";
            this.tabPage_teif_vazn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_teif_vazn.Size = new System.Drawing.Size(394, 457);
            this.tabPage_teif_vazn.TabIndex = 1;
            this.tabPage_teif_vazn.Text = "طیف وزن";
            this.tabPage_teif_vazn.UseVisualStyleBackColor = true;
            // 
            // rb_adad_ghati_vazn
            // 
            this.rb_adad_ghati_vazn.AutoSize = true;
            this.rb_adad_ghati_vazn.Checked = true;
            this.rb_adad_ghati_vazn.Location = new System.Drawing.Point(6, 6);
            this.rb_adad_ghati_vazn.Name = "rb_adad_ghati_vazn";
            this.rb_adad_ghati_vazn.Size = new System.Drawing.Size(80, 17);
            this.rb_adad_ghati_vazn.TabIndex = 0;
            this.rb_adad_ghati_vazn.TabStop = true;
            this.rb_adad_ghati_vazn.Text = "اعداد قطعی";
            this.rb_adad_ghati_vazn.UseVisualStyleBackColor = true;
            this.rb_adad_ghati_vazn.CheckedChanged += new System.EventHandler(this.rb_adad_ghati_vazn_CheckedChanged);
            // 
            // rb_taif_standard_vazn
            // 
            this.rb_taif_standard_vazn.AutoSize = true;
            this.rb_taif_standard_vazn.Location = new System.Drawing.Point(110, 6);
            this.rb_taif_standard_vazn.Name = "rb_taif_standard_vazn";
            this.rb_taif_standard_vazn.Size = new System.Drawing.Size(100, 17);
            this.rb_taif_standard_vazn.TabIndex = 1;
            this.rb_taif_standard_vazn.Text = "طیف استاندارد";
            this.rb_taif_standard_vazn.UseVisualStyleBackColor = true;
            this.rb_taif_standard_vazn.CheckedChanged += new System.EventHandler(this.rb_taif_standard_vazn_CheckedChanged);
            // 
            // rb_new_taif_vazn
            // 
            this.rb_new_taif_vazn.AutoSize = true;
            this.rb_new_taif_vazn.Location = new System.Drawing.Point(230, 6);
            this.rb_new_taif_vazn.Name = "rb_new_taif_vazn";
            this.rb_new_taif_vazn.Size = new System.Drawing.Size(80, 17);
            this.rb_new_taif_vazn.TabIndex = 2;
            this.rb_new_taif_vazn.Text = "طیف جدید";
            this.rb_new_taif_vazn.UseVisualStyleBackColor = true;
            this.rb_new_taif_vazn.CheckedChanged += new System.EventHandler(this.rb_new_taif_vazn_CheckedChanged);
            // 
            // cb_taif_list_vazn
            // 
            this.cb_taif_list_vazn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_taif_list_vazn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_taif_list_vazn.FormattingEnabled = true;
            this.cb_taif_list_vazn.Items.AddRange(new object[] {
            "طیف پنج تایی پتیل،2014",
            "طیف هفت تایی چینگ،2006",
            "طیف هفت تایی کاتان،2014",
            "طیف هفت تایی هونگ و زنگ،2011",
            "طیف پنج تایی روشندل،2013",
            "طیف پنج تایی بایکا سوغلو،2013",
            "طیف شش تایی روحانی،2012",
            "طیف یازده تایی بویوکوسکان،2012"});
            this.cb_taif_list_vazn.Location = new System.Drawing.Point(6, 32);
            this.cb_taif_list_vazn.Name = "cb_taif_list_vazn";
            this.cb_taif_list_vazn.Size = new System.Drawing.Size(382, 21);
            this.cb_taif_list_vazn.TabIndex = 3;
            this.cb_taif_list_vazn.Visible = false;
            this.cb_taif_list_vazn.SelectedIndexChanged += new System.EventHandler(this.cb_taif_list_vazn_SelectedIndexChanged);
            // 
            // btn_add_teif_vazn
            // 
            this.btn_add_teif_vazn.Location = new System.Drawing.Point(6, 30);
            this.btn_add_teif_vazn.Name = "btn_add_teif_vazn";
            this.btn_add_teif_vazn.Size = new System.Drawing.Size(30, 25);
            this.btn_add_teif_vazn.TabIndex = 4;
            this.btn_add_teif_vazn.Text = "+";
            this.btn_add_teif_vazn.UseVisualStyleBackColor = true;
            this.btn_add_teif_vazn.Visible = false;
            this.btn_add_teif_vazn.Click += new System.EventHandler(this.btn_add_teif_vazn_Click);
            // 
            // btn_remove_teif_vazn
            // 
            this.btn_remove_teif_vazn.Location = new System.Drawing.Point(40, 30);
            this.btn_remove_teif_vazn.Name = "btn_remove_teif_vazn";
            this.btn_remove_teif_vazn.Size = new System.Drawing.Size(30, 25);
            this.btn_remove_teif_vazn.TabIndex = 5;
            this.btn_remove_teif_vazn.Text = "-";
            this.btn_remove_teif_vazn.UseVisualStyleBackColor = true;
            this.btn_remove_teif_vazn.Visible = false;
            this.btn_remove_teif_vazn.Click += new System.EventHandler(this.btn_remove_teif_vazn_Click);
            // 
            // dgv_taif_vazn
            // 
            this.dgv_taif_vazn.AllowUserToAddRows = false;
            this.dgv_taif_vazn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_taif_vazn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_taif_vazn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgv_taif_vazn.Location = new System.Drawing.Point(6, 60);
            this.dgv_taif_vazn.Name = "dgv_taif_vazn";
            this.dgv_taif_vazn.Size = new System.Drawing.Size(382, 391);
            this.dgv_taif_vazn.TabIndex = 6;
            this.dgv_taif_vazn.Visible = false;
            this.dgv_taif_vazn.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_taif_vazn_DataError);
            this.dgv_taif_vazn.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_taif_vazn_RowsAdded);
            this.dgv_taif_vazn.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv_taif_vazn_RowsRemoved);
            this.dgv_taif_vazn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_taif_vazn_KeyDown);
            this.dgv_taif_vazn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgv_taif_vazn_MouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "عبارت کلامی";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 130;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "L";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "M";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "U";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainer5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(992, 489);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "بر اساس ماتریس فازی";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Enter += new System.EventHandler(this.tabPage3_Enter);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label2);
            this.splitContainer5.Panel1.Controls.Add(this.cb_khebre_fazzy);
            this.splitContainer5.Panel1.Controls.Add(this.btn_mohasebeh_fuzzy);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.gridView2_fuzzy);
            this.splitContainer5.Size = new System.Drawing.Size(986, 483);
            this.splitContainer5.SplitterDistance = 36;
            this.splitContainer5.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "خبره";
            // 
            // cb_khebre_fazzy
            // 
            this.cb_khebre_fazzy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_khebre_fazzy.FormattingEnabled = true;
            this.cb_khebre_fazzy.Items.AddRange(new object[] {
            "خبره1"});
            this.cb_khebre_fazzy.Location = new System.Drawing.Point(45, 6);
            this.cb_khebre_fazzy.Name = "cb_khebre_fazzy";
            this.cb_khebre_fazzy.Size = new System.Drawing.Size(150, 21);
            this.cb_khebre_fazzy.TabIndex = 1;
            this.cb_khebre_fazzy.SelectedIndexChanged += new System.EventHandler(this.cb_khebre_fazzy_SelectedIndexChanged);
            // 
            // btn_mohasebeh_fuzzy
            // 
            this.btn_mohasebeh_fuzzy.Location = new System.Drawing.Point(205, 4);
            this.btn_mohasebeh_fuzzy.Name = "btn_mohasebeh_fuzzy";
            this.btn_mohasebeh_fuzzy.Size = new System.Drawing.Size(90, 26);
            this.btn_mohasebeh_fuzzy.TabIndex = 2;
            this.btn_mohasebeh_fuzzy.Text = "محاسبه";
            this.btn_mohasebeh_fuzzy.UseVisualStyleBackColor = true;
            this.btn_mohasebeh_fuzzy.Click += new System.EventHandler(this.btn_mohasebeh_fuzzy_Click);
            // 
            // gridView2_fuzzy
            // 
            this.gridView2_fuzzy.AllowUserToAddRows = false;
            this.gridView2_fuzzy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView2_fuzzy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView2_fuzzy.Location = new System.Drawing.Point(0, 0);
            this.gridView2_fuzzy.Name = "gridView2_fuzzy";
            this.gridView2_fuzzy.Size = new System.Drawing.Size(986, 443);
            this.gridView2_fuzzy.TabIndex = 0;
            this.gridView2_fuzzy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.datagridvew2_fuzzy_DataError);
            this.gridView2_fuzzy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView2_fuzzy_KeyDown);
            this.gridView2_fuzzy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridView2_fuzzy_MouseClick);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gridview_marahel);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(992, 489);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "مراحل محاسبه";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gridview_marahel
            // 
            this.gridview_marahel.AllowUserToAddRows = false;
            this.gridview_marahel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridview_marahel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridview_marahel.Location = new System.Drawing.Point(3, 3);
            this.gridview_marahel.Name = "gridview_marahel";
            this.gridview_marahel.Size = new System.Drawing.Size(986, 483);
            this.gridview_marahel.TabIndex = 0;
            this.gridview_marahel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridview_marahel_KeyDown);
            this.gridview_marahel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridview_marahel_MouseClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitContainer4);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(992, 489);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "نتایج";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.dgv_result_s);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.chart1);
            this.splitContainer4.Panel2.Controls.Add(this.button1);
            this.splitContainer4.Size = new System.Drawing.Size(986, 483);
            this.splitContainer4.SplitterDistance = 330;
            this.splitContainer4.TabIndex = 0;
            // 
            // dgv_result_s
            // 
            this.dgv_result_s.AllowUserToAddRows = false;
            this.dgv_result_s.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_result_s.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column6,
            this.Column4,
            this.Column5});
            this.dgv_result_s.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_result_s.Location = new System.Drawing.Point(0, 0);
            this.dgv_result_s.Name = "dgv_result_s";
            this.dgv_result_s.ReadOnly = true;
            this.dgv_result_s.Size = new System.Drawing.Size(330, 483);
            this.dgv_result_s.TabIndex = 0;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "گزینه";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "شباهت";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "رتبه";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 30);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(652, 453);
            this.chart1.TabIndex = 1;
            this.chart1.Text = "chart1";
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(652, 30);
            this.button1.TabIndex = 0;
            this.button1.Text = "ذخیره نمودار";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 564);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1000, 12);
            this.progressBar1.TabIndex = 3;
            // 
            // textBox4
            // 
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox4.Location = new System.Drawing.Point(0, 576);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(1000, 50);
            this.textBox4.TabIndex = 4;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 626);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1000, 648);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تاپسیس فازی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ts_meyar.ResumeLayout(false);
            this.ts_meyar.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1_teif)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage_teif_matris.ResumeLayout(false);
            this.tabPage_teif_matris.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_teif_matris)).EndInit();
            this.tabPage_teif_vazn.ResumeLayout(false);
            this.tabPage_teif_vazn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_taif_vazn)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2_fuzzy)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridview_marahel)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_result_s)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
