namespace DcDBsView
{
    partial class DBsViewCom
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip CMSInLeftTop;
        private System.Windows.Forms.ContextMenuStrip CMSInSingleRow;
        private System.Windows.Forms.ToolStripMenuItem TSMAdd;
        private System.Windows.Forms.ToolStripMenuItem TSMModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem TSMDelAll;
        private System.Windows.Forms.ToolStripMenuItem TSMDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TSMRefresh2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip CMSInMultiRow;
        private System.Windows.Forms.ToolStripMenuItem TSMDelSel;
        private System.Windows.Forms.ToolStripMenuItem TSMSelect1;
        private System.Windows.Forms.ToolStripMenuItem TSMSelect2;
        private System.Windows.Forms.ToolStripMenuItem TSMSelect3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip CMSInColumn;
        private System.Windows.Forms.ToolStripMenuItem TSMAddCol;
        private System.Windows.Forms.ToolStripMenuItem TSMReName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem TSMDelCol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem TSMSelect4;
        private System.Windows.Forms.ToolStripMenuItem TSMRefresh4;
        private System.Windows.Forms.ToolStripMenuItem TSMFldModify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ContextMenuStrip CMSInTitleText;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ContextMenuStrip CMSInSelText;
        private System.Windows.Forms.ToolStripMenuItem execSQL;
        private System.Windows.Forms.ToolStripSeparator sqlmenus1;
        private System.Windows.Forms.ToolStripMenuItem returnView;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button SelButton;
        private System.Windows.Forms.ContextMenuStrip CMSInSelResult;
        private System.Windows.Forms.ToolStripMenuItem TSMBack;
        private System.Windows.Forms.ToolStripMenuItem TSMPrintPreview5;
        private System.Windows.Forms.ToolStripMenuItem TSMPrint5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem TSMExport5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem TSMPrintPreview1;
        private System.Windows.Forms.ToolStripMenuItem TSMPrint1;
        private System.Windows.Forms.ToolStripMenuItem TSMExport1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripMenuItem TSMPageSetup1;
        private System.Windows.Forms.ToolStripMenuItem TSMPageSetup5;
        private System.Windows.Forms.ToolStripMenuItem TSMRefresh1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem TSMExport2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem TSMPageSetup2;
        private System.Windows.Forms.ToolStripMenuItem TSMPrintPreview2;
        private System.Windows.Forms.ToolStripMenuItem TSMPrint2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem TSMRefresh3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem TSMExport3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem TSMPageSetup3;
        private System.Windows.Forms.ToolStripMenuItem TSMPrintPreview3;
        private System.Windows.Forms.ToolStripMenuItem TSMPrint3;
        private System.Windows.Forms.ToolStripMenuItem 执行SQL语句ToolStripMenuItem;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.CMSInSelResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMExport5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMPageSetup5 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrintPreview5 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrint5 = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSInSelText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.execSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlmenus1 = new System.Windows.Forms.ToolStripSeparator();
            this.returnView = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSInLeftTop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMRefresh1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMSelect1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMExport1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMPageSetup1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrintPreview1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrint1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMDelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.CMSInSingleRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMSelect2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMExport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMPageSetup2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrintPreview2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMRefresh2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CMSInMultiRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMRefresh3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMSelect3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMExport3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMPageSetup3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrintPreview3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMPrint3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMDelSel = new System.Windows.Forms.ToolStripMenuItem();
            this.CMSInColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMAddCol = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMFldModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMDelCol = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMReName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSMSelect4 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMRefresh4 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SelButton = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.CMSInTitleText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.执行SQL语句ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.CMSInSelResult.SuspendLayout();
            this.CMSInSelText.SuspendLayout();
            this.CMSInLeftTop.SuspendLayout();
            this.CMSInSingleRow.SuspendLayout();
            this.CMSInMultiRow.SuspendLayout();
            this.CMSInColumn.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 38;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(523, 365);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // dataGridView2
            // 
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.ContextMenuStrip = this.CMSInSelResult;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 38;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(523, 365);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.Visible = false;
            // 
            // CMSInSelResult
            // 
            this.CMSInSelResult.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.CMSInSelResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMBack,
            this.toolStripSeparator9,
            this.TSMExport5,
            this.toolStripSeparator8,
            this.TSMPageSetup5,
            this.TSMPrintPreview5,
            this.TSMPrint5});
            this.CMSInSelResult.Name = "m_SQLViewMenu";
            this.CMSInSelResult.Size = new System.Drawing.Size(155, 126);
            // 
            // TSMBack
            // 
            this.TSMBack.Image = global::DcDBsView.Properties.Resources.table_go;
            this.TSMBack.Name = "TSMBack";
            this.TSMBack.Size = new System.Drawing.Size(154, 22);
            this.TSMBack.Text = "返回数据表视窗";
            this.TSMBack.Click += new System.EventHandler(this.TSMBack_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(151, 6);
            // 
            // TSMExport5
            // 
            this.TSMExport5.Image = global::DcDBsView.Properties.Resources.table__export;
            this.TSMExport5.Name = "TSMExport5";
            this.TSMExport5.Size = new System.Drawing.Size(154, 22);
            this.TSMExport5.Text = "导出";
            this.TSMExport5.Click += new System.EventHandler(this.TSMExport5_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(151, 6);
            // 
            // TSMPageSetup5
            // 
            this.TSMPageSetup5.Image = global::DcDBsView.Properties.Resources.PageSetup;
            this.TSMPageSetup5.Name = "TSMPageSetup5";
            this.TSMPageSetup5.Size = new System.Drawing.Size(154, 22);
            this.TSMPageSetup5.Text = "页面设置";
            this.TSMPageSetup5.Click += new System.EventHandler(this.TSMPageSetup_Click);
            // 
            // TSMPrintPreview5
            // 
            this.TSMPrintPreview5.Image = global::DcDBsView.Properties.Resources.PrintView;
            this.TSMPrintPreview5.Name = "TSMPrintPreview5";
            this.TSMPrintPreview5.Size = new System.Drawing.Size(154, 22);
            this.TSMPrintPreview5.Text = "打印预览";
            this.TSMPrintPreview5.Click += new System.EventHandler(this.TSMPrintPreview5_Click);
            // 
            // TSMPrint5
            // 
            this.TSMPrint5.Image = global::DcDBsView.Properties.Resources.Print;
            this.TSMPrint5.Name = "TSMPrint5";
            this.TSMPrint5.Size = new System.Drawing.Size(154, 22);
            this.TSMPrint5.Text = "打印";
            this.TSMPrint5.Click += new System.EventHandler(this.TSMPrint5_Click);
            // 
            // CMSInSelText
            // 
            this.CMSInSelText.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.CMSInSelText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.execSQL,
            this.sqlmenus1,
            this.returnView});
            this.CMSInSelText.Name = "m_SQLViewMenu";
            this.CMSInSelText.Size = new System.Drawing.Size(155, 54);
            // 
            // execSQL
            // 
            this.execSQL.Image = global::DcDBsView.Properties.Resources.lightning;
            this.execSQL.Name = "execSQL";
            this.execSQL.Size = new System.Drawing.Size(154, 22);
            this.execSQL.Text = "执行SQL语句";
            this.execSQL.Click += new System.EventHandler(this.CMSInSelText_Click);
            // 
            // sqlmenus1
            // 
            this.sqlmenus1.Name = "sqlmenus1";
            this.sqlmenus1.Size = new System.Drawing.Size(151, 6);
            // 
            // returnView
            // 
            this.returnView.Image = global::DcDBsView.Properties.Resources.table_go;
            this.returnView.Name = "returnView";
            this.returnView.Size = new System.Drawing.Size(154, 22);
            this.returnView.Text = "返回数据表视窗";
            this.returnView.Click += new System.EventHandler(this.CMSInSelText_Click);
            // 
            // CMSInLeftTop
            // 
            this.CMSInLeftTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMRefresh1,
            this.toolStripSeparator11,
            this.TSMSelect1,
            this.TSMExport1,
            this.toolStripSeparator10,
            this.TSMPageSetup1,
            this.TSMPrintPreview1,
            this.TSMPrint1,
            this.toolStripMenuItem2,
            this.TSMDelAll});
            this.CMSInLeftTop.Name = "contextMenuStrip1";
            this.CMSInLeftTop.Size = new System.Drawing.Size(119, 176);
            // 
            // TSMRefresh1
            // 
            this.TSMRefresh1.Image = global::DcDBsView.Properties.Resources.Refresh;
            this.TSMRefresh1.Name = "TSMRefresh1";
            this.TSMRefresh1.Size = new System.Drawing.Size(118, 22);
            this.TSMRefresh1.Text = "刷新";
            this.TSMRefresh1.Click += new System.EventHandler(this.TSMRefresh_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMSelect1
            // 
            this.TSMSelect1.Image = global::DcDBsView.Properties.Resources.DBSelect;
            this.TSMSelect1.Name = "TSMSelect1";
            this.TSMSelect1.Size = new System.Drawing.Size(118, 22);
            this.TSMSelect1.Text = "查询";
            this.TSMSelect1.Click += new System.EventHandler(this.TSMSelect_Click);
            // 
            // TSMExport1
            // 
            this.TSMExport1.Image = global::DcDBsView.Properties.Resources.table__export;
            this.TSMExport1.Name = "TSMExport1";
            this.TSMExport1.Size = new System.Drawing.Size(118, 22);
            this.TSMExport1.Text = "导出";
            this.TSMExport1.Click += new System.EventHandler(this.TSMExport_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMPageSetup1
            // 
            this.TSMPageSetup1.Image = global::DcDBsView.Properties.Resources.PageSetup;
            this.TSMPageSetup1.Name = "TSMPageSetup1";
            this.TSMPageSetup1.Size = new System.Drawing.Size(118, 22);
            this.TSMPageSetup1.Text = "页面设置";
            this.TSMPageSetup1.Click += new System.EventHandler(this.TSMPageSetup_Click);
            // 
            // TSMPrintPreview1
            // 
            this.TSMPrintPreview1.Image = global::DcDBsView.Properties.Resources.PrintView;
            this.TSMPrintPreview1.Name = "TSMPrintPreview1";
            this.TSMPrintPreview1.Size = new System.Drawing.Size(118, 22);
            this.TSMPrintPreview1.Text = "打印预览";
            this.TSMPrintPreview1.Click += new System.EventHandler(this.TSMPrintPreview_Click);
            // 
            // TSMPrint1
            // 
            this.TSMPrint1.Image = global::DcDBsView.Properties.Resources.Print;
            this.TSMPrint1.Name = "TSMPrint1";
            this.TSMPrint1.Size = new System.Drawing.Size(118, 22);
            this.TSMPrint1.Text = "打印";
            this.TSMPrint1.Click += new System.EventHandler(this.TSMPrint_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMDelAll
            // 
            this.TSMDelAll.Image = global::DcDBsView.Properties.Resources.Delete;
            this.TSMDelAll.Name = "TSMDelAll";
            this.TSMDelAll.Size = new System.Drawing.Size(118, 22);
            this.TSMDelAll.Text = "删除所有";
            this.TSMDelAll.Click += new System.EventHandler(this.TSMDelAll_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 6);
            // 
            // CMSInSingleRow
            // 
            this.CMSInSingleRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMAdd,
            this.TSMModify,
            this.toolStripSeparator1,
            this.TSMDel,
            this.toolStripSeparator2,
            this.TSMSelect2,
            this.TSMExport2,
            this.toolStripSeparator12,
            this.TSMPageSetup2,
            this.TSMPrintPreview2,
            this.TSMPrint2,
            this.toolStripSeparator13,
            this.TSMRefresh2});
            this.CMSInSingleRow.Name = "contextMenuStrip2";
            this.CMSInSingleRow.Size = new System.Drawing.Size(119, 226);
            // 
            // TSMAdd
            // 
            this.TSMAdd.Image = global::DcDBsView.Properties.Resources.table__plus;
            this.TSMAdd.Name = "TSMAdd";
            this.TSMAdd.Size = new System.Drawing.Size(152, 22);
            this.TSMAdd.Text = "添加记录";
            this.TSMAdd.Click += new System.EventHandler(this.TSMAdd_Click);
            // 
            // TSMModify
            // 
            this.TSMModify.Image = global::DcDBsView.Properties.Resources.table__pencil;
            this.TSMModify.Name = "TSMModify";
            this.TSMModify.Size = new System.Drawing.Size(152, 22);
            this.TSMModify.Text = "修改记录";
            this.TSMModify.Click += new System.EventHandler(this.TSMModify_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // TSMDel
            // 
            this.TSMDel.Image = global::DcDBsView.Properties.Resources.table__minus;
            this.TSMDel.Name = "TSMDel";
            this.TSMDel.Size = new System.Drawing.Size(152, 22);
            this.TSMDel.Text = "删除记录";
            this.TSMDel.Click += new System.EventHandler(this.TSMDelSel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // TSMSelect2
            // 
            this.TSMSelect2.Image = global::DcDBsView.Properties.Resources.DBSelect;
            this.TSMSelect2.Name = "TSMSelect2";
            this.TSMSelect2.Size = new System.Drawing.Size(152, 22);
            this.TSMSelect2.Text = "查询";
            this.TSMSelect2.Click += new System.EventHandler(this.TSMSelect_Click);
            // 
            // TSMExport2
            // 
            this.TSMExport2.Image = global::DcDBsView.Properties.Resources.table__export;
            this.TSMExport2.Name = "TSMExport2";
            this.TSMExport2.Size = new System.Drawing.Size(152, 22);
            this.TSMExport2.Text = "导出";
            this.TSMExport2.Click += new System.EventHandler(this.TSMExport_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(149, 6);
            // 
            // TSMPageSetup2
            // 
            this.TSMPageSetup2.Image = global::DcDBsView.Properties.Resources.PageSetup;
            this.TSMPageSetup2.Name = "TSMPageSetup2";
            this.TSMPageSetup2.Size = new System.Drawing.Size(118, 22);
            this.TSMPageSetup2.Text = "页面设置";
            this.TSMPageSetup2.Click += new System.EventHandler(this.TSMPageSetup_Click);
            // 
            // TSMPrintPreview2
            // 
            this.TSMPrintPreview2.Image = global::DcDBsView.Properties.Resources.PrintView;
            this.TSMPrintPreview2.Name = "TSMPrintPreview2";
            this.TSMPrintPreview2.Size = new System.Drawing.Size(118, 22);
            this.TSMPrintPreview2.Text = "打印预览";
            this.TSMPrintPreview2.Click += new System.EventHandler(this.TSMPrintPreview_Click);
            // 
            // TSMPrint2
            // 
            this.TSMPrint2.Image = global::DcDBsView.Properties.Resources.Print;
            this.TSMPrint2.Name = "TSMPrint2";
            this.TSMPrint2.Size = new System.Drawing.Size(118, 22);
            this.TSMPrint2.Text = "打印";
            this.TSMPrint2.Click += new System.EventHandler(this.TSMPrint_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(149, 6);
            // 
            // TSMRefresh2
            // 
            this.TSMRefresh2.Image = global::DcDBsView.Properties.Resources.Refresh;
            this.TSMRefresh2.Name = "TSMRefresh2";
            this.TSMRefresh2.Size = new System.Drawing.Size(152, 22);
            this.TSMRefresh2.Text = "刷新";
            this.TSMRefresh2.Click += new System.EventHandler(this.TSMRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            // 
            // CMSInMultiRow
            // 
            this.CMSInMultiRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMRefresh3,
            this.toolStripSeparator14,
            this.TSMSelect3,
            this.TSMExport3,
            this.toolStripSeparator15,
            this.TSMPageSetup3,
            this.TSMPrintPreview3,
            this.TSMPrint3,
            this.toolStripSeparator4,
            this.TSMDelSel});
            this.CMSInMultiRow.Name = "contextMenuStrip3";
            this.CMSInMultiRow.Size = new System.Drawing.Size(119, 176);
            // 
            // TSMRefresh3
            // 
            this.TSMRefresh3.Image = global::DcDBsView.Properties.Resources.Refresh;
            this.TSMRefresh3.Name = "TSMRefresh3";
            this.TSMRefresh3.Size = new System.Drawing.Size(118, 22);
            this.TSMRefresh3.Text = "刷新";
            this.TSMRefresh3.Click += new System.EventHandler(this.TSMRefresh_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMSelect3
            // 
            this.TSMSelect3.Image = global::DcDBsView.Properties.Resources.DBSelect;
            this.TSMSelect3.Name = "TSMSelect3";
            this.TSMSelect3.Size = new System.Drawing.Size(118, 22);
            this.TSMSelect3.Text = "查询";
            this.TSMSelect3.Click += new System.EventHandler(this.TSMSelect_Click);
            // 
            // TSMExport3
            // 
            this.TSMExport3.Image = global::DcDBsView.Properties.Resources.table__export;
            this.TSMExport3.Name = "TSMExport3";
            this.TSMExport3.Size = new System.Drawing.Size(118, 22);
            this.TSMExport3.Text = "导出";
            this.TSMExport3.Click += new System.EventHandler(this.TSMExport_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMPageSetup3
            // 
            this.TSMPageSetup3.Image = global::DcDBsView.Properties.Resources.PageSetup;
            this.TSMPageSetup3.Name = "TSMPageSetup3";
            this.TSMPageSetup3.Size = new System.Drawing.Size(118, 22);
            this.TSMPageSetup3.Text = "页面设置";
            this.TSMPageSetup3.Click += new System.EventHandler(this.TSMPageSetup_Click);
            // 
            // TSMPrintPreview3
            // 
            this.TSMPrintPreview3.Image = global::DcDBsView.Properties.Resources.PrintView;
            this.TSMPrintPreview3.Name = "TSMPrintPreview3";
            this.TSMPrintPreview3.Size = new System.Drawing.Size(118, 22);
            this.TSMPrintPreview3.Text = "打印预览";
            this.TSMPrintPreview3.Click += new System.EventHandler(this.TSMPrintPreview_Click);
            // 
            // TSMPrint3
            // 
            this.TSMPrint3.Image = global::DcDBsView.Properties.Resources.Print;
            this.TSMPrint3.Name = "TSMPrint3";
            this.TSMPrint3.Size = new System.Drawing.Size(118, 22);
            this.TSMPrint3.Text = "打印";
            this.TSMPrint3.Click += new System.EventHandler(this.TSMPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMDelSel
            // 
            this.TSMDelSel.Image = global::DcDBsView.Properties.Resources.Delete;
            this.TSMDelSel.Name = "TSMDelSel";
            this.TSMDelSel.Size = new System.Drawing.Size(118, 22);
            this.TSMDelSel.Text = "删除";
            this.TSMDelSel.Click += new System.EventHandler(this.TSMDelSel_Click);
            // 
            // CMSInColumn
            // 
            this.CMSInColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.CMSInColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMAddCol,
            this.TSMFldModify,
            this.toolStripSeparator5,
            this.TSMDelCol,
            this.TSMReName,
            this.toolStripSeparator6,
            this.TSMSelect4,
            this.TSMRefresh4});
            this.CMSInColumn.Name = "contextMenuStrip5";
            this.CMSInColumn.Size = new System.Drawing.Size(119, 148);
            // 
            // TSMAddCol
            // 
            this.TSMAddCol.Image = global::DcDBsView.Properties.Resources.field_plus;
            this.TSMAddCol.Name = "TSMAddCol";
            this.TSMAddCol.Size = new System.Drawing.Size(118, 22);
            this.TSMAddCol.Text = "添加字段";
            this.TSMAddCol.Click += new System.EventHandler(this.TSMAddCol_Click);
            // 
            // TSMFldModify
            // 
            this.TSMFldModify.Image = global::DcDBsView.Properties.Resources.field_pencil;
            this.TSMFldModify.Name = "TSMFldModify";
            this.TSMFldModify.Size = new System.Drawing.Size(118, 22);
            this.TSMFldModify.Text = "修改字段";
            this.TSMFldModify.Click += new System.EventHandler(this.TSMFldModify_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMDelCol
            // 
            this.TSMDelCol.Image = global::DcDBsView.Properties.Resources.field_minus;
            this.TSMDelCol.Name = "TSMDelCol";
            this.TSMDelCol.Size = new System.Drawing.Size(118, 22);
            this.TSMDelCol.Text = "删除字段";
            this.TSMDelCol.Click += new System.EventHandler(this.TSMDelCol_Click);
            // 
            // TSMReName
            // 
            this.TSMReName.Image = global::DcDBsView.Properties.Resources.new_red;
            this.TSMReName.Name = "TSMReName";
            this.TSMReName.Size = new System.Drawing.Size(118, 22);
            this.TSMReName.Text = "重命名";
            this.TSMReName.Click += new System.EventHandler(this.TSMReName_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(115, 6);
            // 
            // TSMSelect4
            // 
            this.TSMSelect4.Image = global::DcDBsView.Properties.Resources.DBSelect;
            this.TSMSelect4.Name = "TSMSelect4";
            this.TSMSelect4.Size = new System.Drawing.Size(118, 22);
            this.TSMSelect4.Text = "查询";
            this.TSMSelect4.Click += new System.EventHandler(this.TSMSelect4_Click);
            // 
            // TSMRefresh4
            // 
            this.TSMRefresh4.Image = global::DcDBsView.Properties.Resources.Refresh;
            this.TSMRefresh4.Name = "TSMRefresh4";
            this.TSMRefresh4.Size = new System.Drawing.Size(118, 22);
            this.TSMRefresh4.Text = "刷新";
            this.TSMRefresh4.Click += new System.EventHandler(this.TSMRefresh4_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SelButton);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.richTextBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
            this.splitContainer1.Size = new System.Drawing.Size(523, 394);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 5;
            // 
            // SelButton
            // 
            this.SelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SelButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.SelButton.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelButton.Location = new System.Drawing.Point(442, 0);
            this.SelButton.Name = "SelButton";
            this.SelButton.Size = new System.Drawing.Size(80, 26);
            this.SelButton.TabIndex = 2;
            this.SelButton.Text = "查 询";
            this.SelButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SelButton.UseVisualStyleBackColor = false;
            this.SelButton.Visible = false;
            this.SelButton.Click += new System.EventHandler(this.SelButton_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.ContextMenuStrip = this.CMSInTitleText;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(0, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(523, 19);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CMSInTitleText
            // 
            this.CMSInTitleText.Name = "contextMenuStrip6";
            this.CMSInTitleText.Size = new System.Drawing.Size(61, 4);
            // 
            // richTextBox1
            // 
            this.richTextBox1.ContextMenuStrip = this.CMSInSelText;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(523, 25);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "EXCEL文件(*.xls)|*.xls|TXT文件(*.txt)|*.txt";
            this.saveFileDialog1.Title = "导出";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // 执行SQL语句ToolStripMenuItem
            // 
            this.执行SQL语句ToolStripMenuItem.Name = "执行SQL语句ToolStripMenuItem";
            this.执行SQL语句ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.执行SQL语句ToolStripMenuItem.Text = "执行SQL语句";
            // 
            // DBsViewCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DBsViewCom";
            this.Size = new System.Drawing.Size(523, 394);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.CMSInSelResult.ResumeLayout(false);
            this.CMSInSelText.ResumeLayout(false);
            this.CMSInLeftTop.ResumeLayout(false);
            this.CMSInSingleRow.ResumeLayout(false);
            this.CMSInMultiRow.ResumeLayout(false);
            this.CMSInColumn.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion




    }
}
