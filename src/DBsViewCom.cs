/*
 * A user control that shows one database table in a grid through OLE DB. It lets the user add,
 * change and delete rows, add, alter, drop and rename columns, run typed SQL into a second grid,
 * and export or print either grid. Callers set driver, dataBase, dataTableName and conStr, then
 * call LinkDataTable, which reads the whole table and hands it to FillDataGridView. Row edits run
 * as a state machine over addOrModify, editRowIndex and rtnEndEdit: the menu handlers start an
 * edit, CellEndEdit checks the key and records a status, and the next CellMouseDown on another row
 * reports the problem or commits. Each statement is built as text and run on the shared oleDbConn,
 * which is opened on demand and closed after each use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DcDBsView
{
    public partial class DBsViewCom : UserControl
    {
        /// <summary>
        /// Row and column of the last right-click, set only by CellMouseDown; -1 means a header.
        /// The single-row, modify, delete-column and rename handlers all index the grid with these.
        /// </summary>
        int menuRowIndex = -2;
        int menuColumnIndex = -2;
        /// <summary>
        /// Row of the most recent mouse-down. CellEndEdit compares it with the edited row to tell
        /// whether the user has already clicked away, in which case it commits at once instead of
        /// deferring.
        /// </summary>
        int rowIndex = -1;
        /// <summary>
        /// Index in tablePKValue of the row being modified. The duplicate-key check in CellEndEdit
        /// skips this row so that a row does not clash with its own unchanged key.
        /// </summary>
        int modifyRowIndex = -1;
        /// <summary>
        /// 0 while the table grid is shown and 1 in the SQL view. FillDataGridView sets the title
        /// and attaches the table menus only when it is 0, so results shown in dataGridView2 keep
        /// their own menu.
        /// </summary>
        int m_ViewFlag = -1;

        /// <summary>
        /// Last table handed to FillDataGridView.
        /// </summary>
        DataTable tableSource;
        /// <summary>
        /// Primary-key schema rows for dataTableName as returned by GetOleDbSchemaTable. Column 3
        /// holds the key column's name. It is null after a failed lookup, and every caller returns
        /// early in that case.
        /// </summary>
        DataTable tablePK;
        /// <summary>
        /// Key values of every row now in the database, with one column per key field in tablePK
        /// order. Add and modify compare a candidate key against it to catch duplicates before
        /// writing.
        /// </summary>
        DataTable tablePKValue;
        /// <summary>
        /// Status of the pending row edit. 1 and 2 mean a new row has a null or duplicate key, and
        /// 3 and 4 mean the same for a modified row. 5 and 6 mean an add or a modify is ready to
        /// commit. 7 means an insert has run or failed, so the next click on another row reloads
        /// the table.
        /// </summary>
        int rtnEndEdit;
        /// <summary>
        /// Grid row being added or modified, or -1 when no row edit is pending. FillDataGridView
        /// resets it, so any reload cancels a pending edit.
        /// </summary>
        int editRowIndex;
        /// <summary>
        /// 0 when idle, 1 while a new row is being added and 2 while an existing row is being
        /// modified. CellEndEdit branches on it.
        /// </summary>
        int addOrModify;
        /// <summary>
        /// WHERE clause under construction. SqlWhere appends to it, so callers reset it to "" and
        /// insert " AND " between calls.
        /// </summary>
        string strSql;
        /// <summary>
        /// Original key values of the row being modified, in tablePK order. They are taken before
        /// editing so the UPDATE can still find the row after its key cells change.
        /// </summary>
        string[] modifyRowPK;
        /// <summary>
        /// Cell text of the modified row before editing. It is used to find changed cells, to build
        /// a keyless WHERE clause, and to restore the row when an update is refused or fails.
        /// </summary>
        string[] modifyRowValue;
        /// <summary>
        /// Grid column index of each key field, parallel to tablePK rows. It is filled by
        /// GetDbPKValue from matching header text.
        /// </summary>
        int[] pkIndex;
        NewValue clsNewValue;
        /// <summary>
        /// Cells changed in a modify on a keyless table. If the UPDATE hits several identical rows,
        /// these values are copied into the other grid rows that still match the old values.
        /// </summary>
        ArrayList arrayNewValue;
        /// <summary>
        /// Table last loaded by LinkDataTable. Its column DataTypes pick how each grid value is
        /// written into SQL, so its columns must stay aligned with the grid's columns.
        /// </summary>
        DataTable table;
        /// <summary>
        /// Connection made anew by each LinkDataTable call. The other methods reopen it when it is
        /// closed and close it again after each statement, including on error.
        /// </summary>
        OleDbConnection oleDbConn;
        /// <summary>
        /// True between CellBeginEdit and CellEndEdit. CellMouseDown uses it to hold off commits,
        /// reloads and context menus while a cell is still being edited.
        /// </summary>
        bool hasEdit;

        /// <summary>
        /// "ACCESS", "SQLSERVER" or "ORACLE". These are the only values the SQL builders compare
        /// against, and anything else falls into the Oracle-style key lookup but gets no date or
        /// boolean literal.
        /// </summary>
        public string driver;
        public string dataBase;
        public string dataTableName;
        public string conStr;

        /// <summary>
        /// Folder the save dialog opens in. It starts as the user's Personal folder and follows the
        /// folder of the last export.
        /// </summary>
        string exportPath="";

        /// <summary>
        /// Subscribes the title handler after InitializeComponent so it is not triggered while the
        /// designer sets up the controls. The print lists and an empty placeholder grid are created
        /// so that printing and export never see null before a menu picks the real grid.
        /// </summary>
        public DBsViewCom()
        {
            InitializeComponent();
            this.textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            exportPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            arrColumnLefts = new ArrayList();
            arrColumnWidths = new ArrayList();
            currentDGV = new DataGridView();
        }

        //对视图标题的后处理：去掉视图名前的架构名
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Example: "[dbo].Orders" gives IndexOf("].") = 4 and keeps "Orders". Setting Text
            // raises this handler again, and it stops once no "]." remains past the first
            // character.
            string s = this.textBox1.Text;
            int i = s.IndexOf("].");
            if (i > 0) this.textBox1.Text = s.Substring(i + 2);
        }

        /// <summary>
        /// Reloads the table into dataGridView1 and switches back to the data view. Any failure
        /// shows the error and returns without touching the grid, whichever message box button is
        /// pressed.
        /// </summary>
        public void LinkDataTable(string connStr)
        {
            oleDbConn = new OleDbConnection();
            oleDbConn.ConnectionString = connStr;
            try
            {
                oleDbConn.Open();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "数据库错误",
                    MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                return;
            }
            // The SELECT is first run with ExecuteNonQuery as a probe, so a bad table name is
            // reported before the adapter is built.
            OleDbCommand sqlComm = new OleDbCommand();
            sqlComm.Connection = oleDbConn;
            sqlComm.CommandText = "SELECT * FROM " + dataTableName;
            try
            {
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "数据库错误",
                    MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                return;
            }
            OleDbDataAdapter objda = new OleDbDataAdapter();
            objda.SelectCommand = sqlComm;

            table = new DataTable();
            try
            {
                objda.Fill(table);
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "数据库错误",
                    MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                return;
            }
            oleDbConn.Close();

            // ChangeToDataView must come before the fill, because FillDataGridView reads
            // m_ViewFlag to decide whether to set the title and the table menus.
            m_ViewFlag = 0;
            ChangeToDataView();
            FillDataGridView(dataGridView1, table);
        }


        /// <summary>
        /// Rebuilds a grid from a DataTable as text columns and read-only string cells. The edit
        /// state is cleared first, so a null table still cancels any pending row edit.
        /// </summary>
        private void FillDataGridView(DataGridView datagridview, DataTable dataTable)
        {
            editRowIndex = -1;
            addOrModify = 0;
            rtnEndEdit = 0;
            if (dataTable == null) return;
            tableSource = dataTable;
            datagridview.Rows.Clear();
            datagridview.Columns.Clear();
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                // Caption falls back to the column name, so header text doubles as the SQL column
                // name throughout the control.
                column.HeaderText = dataTable.Columns[i].Caption;
                datagridview.Columns.Add(column);
            }
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The new row is inserted before the grid's empty new-row placeholder, so index i
                // is the row just added.
                datagridview.Rows.Add();
                datagridview.Rows[i].ReadOnly = true;
                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    object cellValue = dataTable.Rows[i][j];
                    // DBNull prints as "" but is not a string, so it becomes a null cell. A
                    // genuine empty string stays "". SqlWhere relies on this to choose between IS
                    // NULL and an empty-value test.
                    if (cellValue.ToString() == "" && !(cellValue is string))
                        datagridview.Rows[i].Cells[j].Value = null;
                    else datagridview.Rows[i].Cells[j].Value = cellValue.ToString();
                }
            }
            // Locks the trailing placeholder row so the user cannot type a new record straight
            // into it. New rows only enter through the add menu.
            datagridview.Rows[datagridview.Rows.Count - 1].ReadOnly = true;
            if (m_ViewFlag == 0)
            {
                this.textBox1.Text = dataTableName;
                // The grid menu and the top-left cell share the table menu, and each column header
                // gets the column menu. CellMouseDown later swaps the grid menu for the single-row
                // or multi-row one.
                datagridview.ContextMenuStrip = CMSInLeftTop;
                datagridview.TopLeftHeaderCell.ContextMenuStrip = CMSInLeftTop;
                for (int i = 0; i < datagridview.Columns.Count; i++)
                {
                    datagridview.Columns[i].HeaderCell.ContextMenuStrip = CMSInColumn;
                }
            }
        }

        /// <summary>
        /// Loads the primary-key schema for dataTableName into tablePK. Restrictions are catalog,
        /// schema, table: Access passes the table alone, SQL Server uses dataBase and "dbo", and
        /// other drivers treat dataBase as an upper-cased schema with an upper-cased table name.
        /// </summary>
        private void GetDbPrimaryKey()
        {
            try
            {
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                if (driver == "ACCESS")
                {
                    tablePK = oleDbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys,
                                  new object[] { null, null, dataTableName });
                }
                else if (driver == "SQLSERVER")
                {
                    tablePK = oleDbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys,
                                  new object[] { dataBase, "dbo", dataTableName });
                }
                else
                {
                    tablePK = oleDbConn.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys,
                                  new object[] { null, dataBase.ToUpper(), dataTableName.ToUpper() });
                }
                oleDbConn.Close();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                tablePK = null;
                MessageBox.Show(err.Message, "数据库视窗", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Needs tablePK filled. Maps each key field to its grid column by header text, then reads
        /// every key value from the database into tablePKValue. Example: keys A and B give "SELECT
        /// A,B FROM table", and tablePKValue column j then lines up with pkIndex[j].
        /// </summary>
        private void GetDbPKValue()
        {
            String strFlds = "";
            pkIndex = new int[tablePK.Rows.Count];
            for (int i = 0; i < tablePK.Rows.Count; i++)
            {
                string pkfld = (string)tablePK.Rows[i][3];
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    if (dataGridView1.Columns[j].HeaderText == pkfld)
                    {
                        // If no header matches the key name, the entry stays 0 and points at the
                        // first column.
                        pkIndex[i] = j;
                        break;
                    }
                }
                if (strFlds != "") strFlds += ",";
                strFlds += pkfld;
            }
            string strSql = "SELECT " + strFlds + " FROM " + dataTableName;
            try
            {
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = strSql;
                OleDbDataAdapter objda = new OleDbDataAdapter();
                objda.SelectCommand = sqlComm;
                tablePKValue = new DataTable();
                objda.Fill(tablePKValue);
                oleDbConn.Close();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "数据库错误！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void TSMRefresh_Click(object sender, EventArgs e)
        {
            LinkDataTable(conStr);
        }

        /// <summary>
        /// Right-clicking a column header switches the grid to column selection. This puts it back
        /// to whole-row selection before reloading.
        /// </summary>
        private void TSMRefresh4_Click(object sender, EventArgs e)
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            LinkDataTable(conStr);
        }

        /// <summary>
        /// Switches to the SQL view. It unlocks and widens the top panel for a prefilled SELECT,
        /// shows the run button, and clears the result grid. Setting m_ViewFlag to 1 keeps
        /// FillDataGridView from putting table menus on the results.
        /// </summary>
        private void ChangeToSQLView()
        {
            richTextBox1.Text = "SELECT * \r\nFROM " + dataTableName;
            this.textBox1.Visible = false;
            splitContainer1.IsSplitterFixed = false;
            this.richTextBox1.Visible = true;
            SelButton.Visible = true;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Size = new Size(451, 152);
            splitContainer1.SplitterDistance = 100;
            this.dataGridView1.Visible = false;
            this.dataGridView2.Visible = true;
            dataGridView2.Columns.Clear();
            dataGridView2.Rows.Clear();
            m_ViewFlag = 1;
        }

        private void TSMSelect_Click(object sender, EventArgs e)
        {
            ChangeToSQLView();
        }

        private void TSMSelect4_Click(object sender, EventArgs e)
        {
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ChangeToSQLView();
        }

        /// <summary>
        /// Both items of the SQL editor menu share this handler, which branches on the item's Name.
        /// </summary>
        private void CMSInSelText_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                switch (tsmi.Name)
                {
                    case "execSQL":
                        // Runs the editor text through a data adapter, so any statement is
                        // executed. One that returns no rows leaves an empty result grid.
                        string sqlText = richTextBox1.Text;
                        if (sqlText == "")
                        {
                            MessageBox.Show("查询语句不能为空！", "提示");
                            break;
                        }
                        try
                        {
                            if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                            OleDbCommand sqlComm = new OleDbCommand();
                            sqlComm.Connection = oleDbConn;
                            sqlComm.CommandText = sqlText;
                            OleDbDataAdapter objda = new OleDbDataAdapter();
                            objda.SelectCommand = sqlComm;
                            DataTable sqlDataTable = new DataTable();
                            objda.Fill(sqlDataTable);
                            oleDbConn.Close();
                            FillDataGridView(dataGridView2, sqlDataTable);
                        }
                        catch (Exception err)
                        {
                            oleDbConn.Close();
                            MessageBox.Show(err.Message);
                        }
                        break;
                    case "returnView":
                        ChangeToDataView();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the same query path as the editor menu's execute item, with the same empty-text
        /// check and error handling.
        /// </summary>
        private void SelButton_Click(object sender, EventArgs e)
        {
            string sqlText = richTextBox1.Text;
            if (sqlText == "")
            {
                MessageBox.Show("查询语句不能为空！", "提示");
                return;
            }
            try
            {
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = sqlText;
                OleDbDataAdapter objda = new OleDbDataAdapter();
                objda.SelectCommand = sqlComm;
                DataTable sqlDataTable = new DataTable();
                objda.Fill(sqlDataTable);
                oleDbConn.Close();
                FillDataGridView(dataGridView2, sqlDataTable);
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Restores the data layout: a fixed 20-pixel title strip, the SQL editor and button
        /// hidden, and dataGridView1 shown in place of the results.
        /// </summary>
        private void ChangeToDataView()
        {
            this.textBox1.Visible = true;
            this.textBox1.Dock = DockStyle.Bottom;
            this.textBox1.Size = new Size(523, 19);
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.SplitterDistance = 20;
            this.richTextBox1.Visible = false;

            SelButton.Visible = false;
            this.dataGridView1.Visible = true;
            this.dataGridView2.Visible = false;
            m_ViewFlag = 0;
        }

        private void TSMBack_Click(object sender, EventArgs e)
        {
            ChangeToDataView();
        }

        /// <summary>
        /// Appends one predicate for a column and its displayed value to strSql, chosen by the .NET
        /// type name. null always becomes IS NULL. Types outside the listed ones add nothing, so
        /// callers skip Byte[], Guid and Object columns before calling.
        /// </summary>
        private void SqlWhere(string colTitle, string colValue, string strColType)
        {
            if (strColType == "System.String")
            {
                if (colValue == null)
                {
                    strSql += "(" + colTitle + " IS NULL)";
                    return;
                }
                if (colValue == "")
                {
                    // An empty string is matched with DATALENGTH on SQL Server and with LIKE ''
                    // elsewhere.
                    if (driver == "SQLSERVER") strSql += "(DATALENGTH(" + colTitle + ") = 0)";
                    else strSql += "(" + colTitle + " LIKE '')";
                    return;
                }
                // Quotes are doubled inside the literal. Example: O'Neil gives Name LIKE
                // 'O''Neil'.
                strSql += colTitle + " LIKE '" + colValue.Replace("'", "''") + "'";
            }
            else if (strColType == "System.Int16" || strColType == "System.Int32" || strColType == "System.Int64"
                || strColType == "System.Decimal" || strColType == "System.Double"
                || strColType == "System.Single" || strColType == "System.Byte")
            {
                if (colValue == null)
                {
                    strSql += "(" + colTitle + " IS NULL)";
                    return;
                }
                if (colValue == "")
                {
                    if (driver == "SQLSERVER") strSql += "(DATALENGTH(" + colTitle + ") = 0)";
                    else strSql += "(" + colTitle + " = '')";
                    return;
                }
                // The numeric text is inserted unquoted, as in Qty = 5.
                strSql += colTitle + " = " + colValue;
            }
            else if (strColType == "System.Boolean")
            {
                if (colValue == null)
                {
                    strSql += "(" + colTitle + " IS NULL)";
                    return;
                }
                if (colValue == "")
                {
                    // An empty boolean cell is treated as false, 0 on SQL Server and false
                    // elsewhere.
                    if (driver == "SQLSERVER") strSql += colTitle + " = 0";
                    else strSql += colTitle + " = false";
                    return;
                }
                if (driver == "SQLSERVER")
                {
                    // On SQL Server the grid's True or False text is mapped to 1 or 0. Other
                    // drivers take the text as it is.
                    if (colValue.ToLower() == "true") strSql += colTitle + " = 1";
                    else if (colValue.ToLower() == "false") strSql += colTitle + " = 0";
                }
                else strSql += colTitle + " = " + colValue;
            }
            else if (strColType == "System.DateTime")
            {
                if (colValue == null)
                {
                    strSql += "(" + colTitle + " IS NULL)";
                    return;
                }
                if (colValue == "")
                {
                    if (driver == "SQLSERVER") strSql += "(DATALENGTH(" + colTitle + ") = 0)";
                    else strSql += "(" + colTitle + " = '')";
                    return;
                }
                // The value is the grid's text of the DateTime, so its format follows the current
                // culture. Access wraps it in #...#, SQL Server quotes it, and Oracle parses it
                // with TO_DATE using the given mask.
                if (driver == "ACCESS")
                {
                    strSql += colTitle + " = #" + colValue + "#";
                }
                else if (driver == "SQLSERVER")
                {
                    strSql += colTitle + " = '" + colValue + "'";
                }
                else if (driver == "ORACLE")
                {
                    strSql += colTitle + " = TO_DATE('" + colValue + "','RRRR-MM-DD HH24:MI:SS')";
                }
            }
        }

        /// <summary>
        /// Starts adding a record. With 5 data rows plus the placeholder there are 6 rows; after
        /// Add there are 7, and the new row sits at 7 - 2 = 5 just above the placeholder. Only the
        /// clicked row and row 0 are deselected before the new row is selected. The new row is not
        /// read-only, so it is editable, and addOrModify = 1 makes CellEndEdit run the add checks.
        /// </summary>
        private void TSMAdd_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Add();
            addOrModify = 1;
            dataGridView1.Rows[menuRowIndex].Selected = false;
            dataGridView1.Rows[0].Selected = false;
            editRowIndex = dataGridView1.Rows.Count - 2;
            dataGridView1.Rows[editRowIndex].Selected = true;
        }

        /// <summary>
        /// Starts modifying the right-clicked row. It snapshots the row, loads the key schema and
        /// current key values, and unlocks the row. Its own key is located in tablePKValue as
        /// modifyRowIndex so the duplicate check ignores it.
        /// </summary>
        private void TSMModify_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要修改此记录吗？", "提示", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                editRowIndex = menuRowIndex;
                modifyRowValue = new string[dataGridView1.Columns.Count];
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // Cells hold strings or null, as set by FillDataGridView, so the cast keeps
                    // null for database nulls.
                    modifyRowValue[i] = (string)dataGridView1.Rows[menuRowIndex].Cells[i].Value;
                }
                GetDbPrimaryKey();
                if (tablePK == null) return;
                if (tablePK.Rows.Count > 0)
                {
                    GetDbPKValue();
                    modifyRowPK = new string[tablePK.Rows.Count];
                    for (int i = 0; i < tablePK.Rows.Count; i++)
                    {
                        modifyRowPK[i] = (string)dataGridView1.Rows[menuRowIndex].Cells[pkIndex[i]].Value;
                    }
                    bool blnEQ = false;
                    // A database row matches when every key column's text equals the grid's text.
                    // blnEQ ends true only if the inner loop finishes without a mismatch.
                    for (int i = 0; i < tablePKValue.Rows.Count; i++)
                    {
                        for (int j = 0; j < tablePKValue.Columns.Count; j++)
                        {
                            if (tablePKValue.Rows[i][j].ToString() != modifyRowPK[j])
                            {
                                blnEQ = false;
                                break;
                            }
                            blnEQ = true;
                        }
                        if (blnEQ)
                        {
                            modifyRowIndex = i;
                            break;
                        }
                    }
                }
                addOrModify = 2;
                dataGridView1.Rows[menuRowIndex].ReadOnly = false;
            }
        }

        /// <summary>
        /// Deletes every record in one statement. The grid is cleared only when the affected count
        /// equals the rows shown without the placeholder. Example: 10 data rows plus the
        /// placeholder is 11, and rtn = 10 clears the grid; otherwise the grid is left as it was.
        /// </summary>
        private void DeleteAll()
        {
            OleDbCommand sqlComm = new OleDbCommand();
            sqlComm.Connection = oleDbConn;
            sqlComm.CommandText = "DELETE FROM " + dataTableName;
            if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
            int rtn = 0;
            try
            {
                rtn = sqlComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oleDbConn.Close();
            if (rtn == dataGridView1.Rows.Count - 1) dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Deletes the right-clicked row. The WHERE clause uses the key columns when there are any,
        /// or else every comparable column. A count above 1 means identical rows went too, so the
        /// table is reloaded to match.
        /// </summary>
        private void TSMDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除所选记录吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                GetDbPrimaryKey();
                if (tablePK == null) return;
                strSql = "";
                if (tablePK.Rows.Count < 1)
                {
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        string colTitle = dataGridView1.Columns[i].HeaderText;
                        string colValue = (string)dataGridView1.Rows[menuRowIndex].Cells[i].Value;
                        // Types come from the loaded table at the same index as the grid column,
                        // which relies on the two column lists staying aligned.
                        string strColType = table.Columns[i].DataType.ToString();
                        if (strColType == "System.Byte[]" || strColType == "System.Guid"
                            || strColType == "System.Object") continue;
                        if (strSql != "") strSql += " AND ";
                        SqlWhere(colTitle, colValue, strColType);
                    }
                }
                else
                {
                    for (int i = 0; i < tablePK.Rows.Count; i++)
                    {
                        string pkfld = (string)tablePK.Rows[i][3];
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                        {
                            if (dataGridView1.Columns[j].HeaderText == pkfld)
                            {
                                string colValue = (string)dataGridView1.Rows[menuRowIndex].Cells[j].Value;
                                string strColType = table.Columns[j].DataType.ToString();
                                if (strColType == "System.Byte[]" || strColType == "System.Object"
                                    || strColType == "System.Guid")
                                {
                                    MessageBox.Show("本数据库视窗不支持主键数据类型为" + strColType + "的记录的删除！",
                                        "提示");
                                    return;
                                }
                                if (strSql != "") strSql += " AND ";
                                SqlWhere(pkfld, colValue, strColType);
                                break;
                            }
                        }
                    }
                }
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = "DELETE FROM " + dataTableName + " WHERE " + strSql;
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                int rtn = 0;
                try
                {
                    rtn = sqlComm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    oleDbConn.Close();
                    MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                oleDbConn.Close();
                if (rtn == 0)
                {
                    MessageBox.Show("此记录无法删除，原因可能是含有非标准数据。", "提示");
                    return;
                }
                if (rtn > 0)
                {
                    dataGridView1.Rows.Remove(dataGridView1.Rows[menuRowIndex]);
                    if (rtn > 1)
                    {
                        LinkDataTable(conStr);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected rows. A selection covering every grid row, as after a top-left
        /// click selects all, goes through DeleteAll. Otherwise one DELETE runs per row, keyed as
        /// in the single-row delete, and the first refused or failing row stops the loop. The table
        /// is reloaded only if some statement removed more than one row.
        /// </summary>
        private void TSMDelSel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除所选记录吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (dataGridView1.SelectedRows.Count == dataGridView1.Rows.Count)
                {
                    DeleteAll();
                }
                else
                {
                    GetDbPrimaryKey();
                    if (tablePK == null) return;
                    bool needRefresh = false;
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        int selRowIndex = row.Index;
                        strSql = "";
                        if (tablePK.Rows.Count < 1)
                        {
                            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                            {
                                string colTitle = dataGridView1.Columns[i].HeaderText;
                                string colValue = (string)dataGridView1.Rows[selRowIndex].Cells[i].Value;
                                string strColType = table.Columns[i].DataType.ToString();
                                if (strColType == "System.Byte[]" || strColType == "System.Guid"
                                    || strColType == "System.Object") continue;
                                if (strSql != "") strSql += " AND ";
                                SqlWhere(colTitle, colValue, strColType);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < tablePK.Rows.Count; i++)
                            {
                                string pkfld = (string)tablePK.Rows[i][3];
                                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                                {
                                    if (dataGridView1.Columns[j].HeaderText == pkfld)
                                    {
                                        string colValue = (string)dataGridView1.Rows[selRowIndex].Cells[j].Value;
                                        string strColType = table.Columns[j].DataType.ToString();
                                        if (strColType == "System.Byte[]" || strColType == "System.Object"
                                            || strColType == "System.Guid")
                                        {
                                            MessageBox.Show("本数据库视窗不支持主键数据类型为" + strColType + "的记录的删除！",
                                                "提示");
                                            return;
                                        }
                                        if (strSql != "") strSql += " AND ";
                                        SqlWhere(pkfld, colValue, strColType);
                                        break;
                                    }
                                }
                            }
                        }
                        OleDbCommand sqlComm = new OleDbCommand();
                        sqlComm.Connection = oleDbConn;
                        sqlComm.CommandText = "DELETE FROM " + dataTableName + " WHERE " + strSql;
                        if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                        int rtn = 0;
                        try
                        {
                            rtn = sqlComm.ExecuteNonQuery();
                        }
                        catch (Exception err)
                        {
                            oleDbConn.Close();
                            MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;                            
                        }
                        oleDbConn.Close();
                        if (rtn == 0)
                        {
                            MessageBox.Show("此记录无法删除，原因可能是含有非标准数据。", "提示");
                            return;
                        }
                        if (rtn > 0)
                        {
                            dataGridView1.Rows.Remove(row);
                            if (rtn > 1) needRefresh = true;
                        }
                    }
                    if (needRefresh)
                    {
                        LinkDataTable(conStr);
                    }
                }
            }
        }

        private void TSMDelAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要删除所有记录吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteAll();
            }
        }

        /// <summary>
        /// Inserts the edited new row. Values go in grid column order because the INSERT names no
        /// columns, which relies on the grid matching the table's column order. Example: Id 3, Name
        /// A'B and an empty Born give VALUES(3,'A''B',null). Every exit leaves rtnEndEdit at 7, so
        /// the next click on another row reloads the table.
        /// </summary>
        private void Refresh_AddRow()
        {
            rtnEndEdit = 0;
            string strMdySql = "";

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                string colTitle = dataGridView1.Columns[i].HeaderText;
                string colValue = (string)dataGridView1.Rows[editRowIndex].Cells[i].Value;
                if (colValue == null)
                {
                    if (strMdySql != "") strMdySql += ",";
                    strMdySql += "null";
                    continue;
                }
                string strColType = table.Columns[i].DataType.ToString();

                if (strColType == "System.Byte[]" || strColType == "System.Object"
                    || strColType == "System.Guid")
                {
                    MessageBox.Show("本数据库视窗不支持数据类型为" + strColType + "的记录的手动添加！",
                        "提示");

                    rtnEndEdit = 7;
                    return;
                }
                if (strMdySql != "") strMdySql += ",";
                if (strColType == "System.String")
                {
                    strMdySql += "'" + colValue.Replace("'", "''") + "'";
                }
                else if (strColType == "System.Int16" || strColType == "System.Int32" || strColType == "System.Int64"
                    || strColType == "System.Decimal" || strColType == "System.Double"
                    || strColType == "System.Single" || strColType == "System.Byte")
                {
                    strMdySql += colValue;
                }
                else if (strColType == "System.Boolean")
                {
                    // Access takes the boolean text as typed. SQL Server accepts true/1 or
                    // false/0, written as 1 or 0.
                    if (driver == "ACCESS") strMdySql += colValue;
                    else if (driver == "SQLSERVER")
                    {
                        if (colValue.ToLower() == "true" || colValue == "1") strMdySql += "1";
                        else if (colValue.ToLower() == "false" || colValue == "0") strMdySql += "0";
                    }
                }
                else if (strColType == "System.DateTime")
                {
                    if (driver == "ACCESS")
                    {
                        strMdySql += "#" + colValue + "#";
                    }
                    else if (driver == "SQLSERVER")
                    {
                        strMdySql += "'" + colValue + "'";
                    }
                    else if (driver == "ORACLE")
                    {
                        strMdySql += "TO_DATE('" + colValue + "','RRRR-MM-DD HH24:MI:SS')";
                    }
                }
            }

            OleDbCommand sqlComm = new OleDbCommand();
            sqlComm.Connection = oleDbConn;
            sqlComm.CommandText = "INSERT INTO " + dataTableName + " VALUES(" + strMdySql + ")";
            if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
            int rtn = 0;
            try
            {
                rtn = sqlComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                rtnEndEdit = 7;
                return;
            }
            oleDbConn.Close();
            if (rtn > 0)
            {
                dataGridView1.Rows[editRowIndex].ReadOnly = true;
            }
            rtnEndEdit = 7;
        }

        /// <summary>
        /// Writes a modified row back. The SET list has only the cells whose text differs from the
        /// snapshot, and the WHERE clause uses the original key, or every original value when there
        /// is no key. If nothing changed the row is just locked again. Unsupported types, errors
        /// and zero affected rows all restore the snapshot.
        /// </summary>
        private void Refresh_ModifyRow()
        {
            rtnEndEdit = 0;
            // Clearing the mode first means every later return leaves the control idle, whether or
            // not the update ran.
            addOrModify = 0;
            string strMdySql = "";
            arrayNewValue = new ArrayList();
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                string colTitle = dataGridView1.Columns[i].HeaderText;
                string colValue = (string)dataGridView1.Rows[editRowIndex].Cells[i].Value;
    
                if (colValue != modifyRowValue[i])
                {
                    // Only keyless tables record changed cells, because only they can update
                    // several identical rows at once.
                    if (tablePK.Rows.Count < 1)
                    {
                        clsNewValue = new NewValue();
                        clsNewValue.NewValueIndex = i;
                        clsNewValue.newValue = colValue;
                        arrayNewValue.Add(clsNewValue);
                    }
                    if (colValue == null)
                    {
                        if (strMdySql != "") strMdySql += ",";
                        strMdySql += colTitle + "=null";
                        continue;
                    }
                    string strColType = table.Columns[i].DataType.ToString();

                    if (strColType == "System.Byte[]" || strColType == "System.Object"
                        || strColType == "System.Guid")
                    {
                        MessageBox.Show("本数据库视窗不支持数据类型为" + strColType + "的数据的编辑！",
                            "提示");
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                        }
                        dataGridView1.Rows[editRowIndex].ReadOnly = true;
                        return;
                    }
                    if (strMdySql != "") strMdySql += ",";
                    if (strColType == "System.String")
                    {
                        strMdySql += colTitle + " = '" + colValue.Replace("'", "''") + "'";
                    }
                    else if (strColType == "System.Int16" || strColType == "System.Int32" || strColType == "System.Int64"
                        || strColType == "System.Decimal" || strColType == "System.Double"
                        || strColType == "System.Single" || strColType == "System.Byte")
                    {
                        strMdySql += colTitle + " = " + colValue;
                    }
                    else if (strColType == "System.Boolean")
                    {
                        if (driver == "ACCESS") strMdySql += colTitle + " = " + colValue;
                        else if (driver == "SQLSERVER")
                        {
                            if (colValue.ToLower() == "true" || colValue == "1") strMdySql += colTitle + " = 1";
                            else if (colValue.ToLower() == "false" || colValue == "0") strMdySql += colTitle + " = 0";
                        }
                    }
                    else if (strColType == "System.DateTime")
                    {
                        if (driver == "ACCESS")
                        {
                            strMdySql += colTitle + " = #" + colValue + "#";
                        }
                        else if (driver == "SQLSERVER")
                        {
                            strMdySql += colTitle + " = '" + colValue + "'";
                        }
                        else if (driver == "ORACLE")
                        {
                            strMdySql += colTitle + " = TO_DATE('" + colValue + "','RRRR-MM-DD HH24:MI:SS')";
                        }
                    }
                }
            }
            if (strMdySql == "")
            {
                dataGridView1.Rows[editRowIndex].ReadOnly = true;
                return;
            }
            strSql = "";
            if (tablePK.Rows.Count < 1)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    string colTitle = dataGridView1.Columns[i].HeaderText;
                    string colValue = modifyRowValue[i];
                    string strColType = table.Columns[i].DataType.ToString();
                    if (strColType == "System.Byte[]" || strColType == "System.Guid"
                        || strColType == "System.Object") continue;
                    if (strSql != "") strSql += " AND ";
                    SqlWhere(colTitle, colValue, strColType);
                }
            }
            else
            {
                // Uses the names and types of tablePKValue's columns with the key values captured
                // before editing, so a changed key still finds the old row.
                for (int i = 0; i < tablePKValue.Columns.Count; i++)
                {
                    string pkfld = tablePKValue.Columns[i].ColumnName;
                    string colValue = modifyRowPK[i];
                    string strColType = tablePKValue.Columns[i].DataType.ToString();
                    if (strColType == "System.Byte[]" || strColType == "System.Object"
                        || strColType == "System.Guid")
                    {
                        MessageBox.Show("本数据库视窗不支持主键数据类型为" + strColType + "的数据的编辑！",
                            "提示");
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                        }
                        dataGridView1.Rows[editRowIndex].ReadOnly = true;
                        return;
                    }
                    if (strSql != "") strSql += " AND ";
                    SqlWhere(pkfld, colValue, strColType);
                }
            }
            OleDbCommand sqlComm = new OleDbCommand();
            sqlComm.Connection = oleDbConn;
            sqlComm.CommandText = "UPDATE " + dataTableName + " SET " + strMdySql + " WHERE " + strSql;
            if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
            int rtn = 0;
            try
            {
                rtn = sqlComm.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                oleDbConn.Close();
                MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.None);
                for (int col = 0; col < dataGridView1.Columns.Count; col++)
                {
                    dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                }
                dataGridView1.Rows[editRowIndex].ReadOnly = true;
                return;
            }
            oleDbConn.Close();
            if (rtn == 0)
            {
                MessageBox.Show("此记录无法修改，原因可能是含有非标准数据。", "提示");
                for (int col = 0; col < dataGridView1.Columns.Count; col++)
                {
                    dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                }
                dataGridView1.Rows[editRowIndex].ReadOnly = true;
                return;
            }            
            if (rtn > 0)
            {
                dataGridView1.Rows[editRowIndex].ReadOnly = true;
                // Several rows were updated, which happens on a keyless table with duplicate rows.
                // Example: two rows (1,'x'), one edited to (1,'y'), hit 2 rows; the other grid row
                // still equal to (1,'x') gets 'y' copied into the changed cell. The loop stops
                // before the placeholder row.
                if (rtn > 1)
                {
                    bool blnEQ = false;
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (i != menuRowIndex)
                        {
                            for (int j = 0; j < dataGridView1.Columns.Count; j++)
                            {
                                if ((string)dataGridView1.Rows[i].Cells[j].Value != modifyRowValue[j])
                                {
                                    blnEQ = false;
                                    break;
                                }
                                blnEQ = true;
                            }
                            if (blnEQ)
                            {
                                foreach(NewValue newCellValue in arrayNewValue)
                                {
                                    dataGridView1.Rows[i].Cells[newCellValue.NewValueIndex].Value =
                                        newCellValue.newValue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a nullable column named and typed by the FieldInfo dialog. On success the whole
        /// table is reloaded, so the grid ends with columns straight from the database.
        /// </summary>
        private void TSMAddCol_Click(object sender, EventArgs e)
        {
            FieldInfo fldinfo = new FieldInfo();
            fldinfo.driver = this.driver;
            if (fldinfo.ShowDialog() == DialogResult.OK)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = "ALTER TABLE " + dataTableName + " ADD " + fldinfo.headText
                    + " " + fldinfo.fldDataType + " NULL";
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    oleDbConn.Close();
                    MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                oleDbConn.Close();
                dataGridView1.Columns.Add("", fldinfo.headText);
                LinkDataTable(conStr);
            }
        }

        /// <summary>
        /// Runs the ALTER statement built by the FieldModify dialog for the right-clicked column.
        /// The grid is not reloaded afterwards.
        /// </summary>
        private void TSMFldModify_Click(object sender, EventArgs e)
        {
            FieldModify fldmodify = new FieldModify();
            fldmodify.srcTableName = dataTableName;
            fldmodify.colName = dataGridView1.Columns[menuColumnIndex].HeaderText;
            fldmodify.driver = this.driver;
            if (fldmodify.ShowDialog() == DialogResult.OK)
            {
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = fldmodify.alterSql;
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    oleDbConn.Close();
                    MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                oleDbConn.Close();
            }
        }

        /// <summary>
        /// Drops the right-clicked column after confirmation. A column whose index appears in
        /// pkIndex is refused, because the grid cannot work without its key.
        /// </summary>
        private void TSMDelCol_Click(object sender, EventArgs e)
        {
            string ColName = dataGridView1.Columns[menuColumnIndex].HeaderText;
            DialogResult drlt = MessageBox.Show("确定要删除字段“" + ColName + "”吗？", "数据库视窗", MessageBoxButtons.OKCancel);
            if (drlt == DialogResult.OK)
            {
                GetDbPrimaryKey();
                if (tablePK == null) return;
                if (tablePK.Rows.Count > 0)
                {
                    GetDbPKValue();
                    for (int i = 0; i < tablePK.Rows.Count; i++)
                    {
                        if (this.menuColumnIndex == pkIndex[i])
                        {
                            string strMsg = "此字段不能被删除！\n“" + (string)tablePK.Rows[i][3]
                                + "”列是“" + dataTableName + "”表的主键的组成部分，使用数据表视图时，无法删除主键。";
                            MessageBox.Show(strMsg, "数据中心数据库视窗", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    
                }
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                sqlComm.CommandText = "ALTER TABLE " + dataTableName + " DROP COLUMN " + ColName;
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    oleDbConn.Close();
                    MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                oleDbConn.Close();
                // The loaded table and the grid lose the same index, so later type lookups by grid
                // column index stay aligned.
                table.Columns.RemoveAt(menuColumnIndex);
                dataGridView1.Columns.Remove(dataGridView1.Columns[menuColumnIndex]);
            }
        }

        /// <summary>
        /// Renames the right-clicked column: SQL Server through sp_rename, Oracle through ALTER
        /// TABLE ... RENAME COLUMN. CellMouseDown disables this item for Access, so no other driver
        /// is handled here. On success only the header text changes.
        /// </summary>
        private void TSMReName_Click(object sender, EventArgs e)
        {
            ReNameField reName = new ReNameField();
            string ColName = dataGridView1.Columns[menuColumnIndex].HeaderText;
            reName.fldName = ColName;
            if (reName.ShowDialog() == DialogResult.OK)
            {
                OleDbCommand sqlComm = new OleDbCommand();
                sqlComm.Connection = oleDbConn;
                if (driver == "SQLSERVER")
                {
                    sqlComm.CommandText = "EXEC SP_RENAME '" + dataTableName + ".[" + ColName + "]','"
                        + reName.fldName + "','COLUMN'";
                }
                else if (driver == "ORACLE")
                {
                    sqlComm.CommandText = "ALTER TABLE " + dataTableName + " RENAME COLUMN " + ColName + " TO "
                        + reName.fldName;
                }
                if (oleDbConn.State == ConnectionState.Closed) oleDbConn.Open();
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    oleDbConn.Close();
                    MessageBox.Show(err.Message, "SQL 出错！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                oleDbConn.Close();
                dataGridView1.Columns[menuColumnIndex].HeaderText = reName.fldName;
            }
        }

        /// <summary>
        /// Writes currentDGV to the chosen file as .xls or tab-separated .txt; any other extension
        /// writes nothing. rows counts the placeholder, so rows == 1 means no data. The remembered
        /// folder is updated even when nothing is exported.
        /// </summary>
        private void ExportDataTable()
        {
            saveFileDialog1.InitialDirectory = exportPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string exportFile = saveFileDialog1.FileName;
                exportPath = Path.GetDirectoryName(exportFile);
                int rows = currentDGV.Rows.Count;
                int columns = currentDGV.Columns.Count;
                if (rows==1 || columns==0)
                {
                    MessageBox.Show("没有数据可供导出","数据库视图",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return;
                }
                // Example: "Orders.xls" gives "xls".
                string t = exportFile.Substring(exportFile.LastIndexOf(".")+1);
                if (t.ToLower() == "xls")
                {
                    // 65536 rows and 256 columns are the size limits of an .xls worksheet.
                    if (rows > 65536)
                    {
                        MessageBox.Show("数据记录数太多(不能超过65536条)，不能导出为Excel文档。您可以将其导出为TXT文档。",
                            "数据库视图", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (columns > 256)
                    {
                        MessageBox.Show("数据记录列数太多(不能超过256条)，不能导出为Excel文档。您可以将其导出为TXT文档。",
                            "数据库视图", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    try
                    {
                        GemBox.ExcelLite.ExcelFile excelFile = new GemBox.ExcelLite.ExcelFile();
                        // The sheet is named after docName. Row 0 holds the headers, and grid row
                        // i - 1 goes to sheet row i.
                        GemBox.ExcelLite.ExcelWorksheet excelWS = excelFile.Worksheets.Add(docName);
                        for (int i = 0; i < columns; i++)
                        {
                            excelWS.Cells[0, i].Value = currentDGV.Columns[i].HeaderText;
                        }
                        for (int i = 1; i <= rows; i++)
                        {
                            for (int j = 0; j < columns; j++)
                            {
                                excelWS.Cells[i, j].Value = currentDGV[j, i - 1].Value;
                            }
                        }
                        excelFile.SaveXls(exportFile);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    MessageBox.Show("数据库表导出成功！", "数据库视图", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (t.ToLower() == "txt")
                {
                    StreamWriter wFile = new StreamWriter(exportFile);
                    try
                    {
                        String strLine = "";
                        for (int i = 0; i < columns; i++)
                        {
                            if (i > 0) strLine = strLine + "\t";
                            strLine = strLine + currentDGV.Columns[i].HeaderText;
                        }
                        wFile.WriteLine(strLine);
                        strLine = "";
                        for (int i = 0; i < rows; i++)
                        {
                            for (int j = 0; j < columns; j++)
                            {
                                if (j > 0) strLine = strLine + "\t";
                                // A null cell concatenates as an empty string, leaving an empty
                                // field between the tabs.
                                if (currentDGV.Rows[i].Cells[j].Value == null)
                                {
                                    strLine = strLine + currentDGV.Rows[i].Cells[j].Value;
                                }
                                else
                                {
                                    strLine = strLine + currentDGV.Rows[i].Cells[j].Value.ToString();
                                }
                            }
                            wFile.WriteLine(strLine);
                            strLine = "";
                        }
                        wFile.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        wFile.Close();
                        return;
                    }
                    MessageBox.Show("数据库表导出成功！", "数据库视图", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Exports the table grid under the table name. docName also becomes the default file name
        /// and the sheet name.
        /// </summary>
        private void TSMExport_Click(object sender, EventArgs e)
        {
            docName = this.dataTableName;
            saveFileDialog1.FileName = docName;
            currentDGV = this.dataGridView1;
            ExportDataTable();
        }

        /// <summary>
        /// Exports the query result grid, named after the table plus a results suffix.
        /// </summary>
        private void TSMExport5_Click(object sender, EventArgs e)
        {
            docName = this.dataTableName + "（查询结果)";
            saveFileDialog1.FileName = docName;
            currentDGV = this.dataGridView2;
            ExportDataTable();
        }
        //打印预览
        private void ShowPrintViewDlg()
        {
            // BeginPrint replaces this name with a fresh page count during preview, so the value
            // set here does not last.
            PrintPreviewDialog dlgPreview = new PrintPreviewDialog();
            this.printDocument1.DocumentName = totalPage.ToString();
            dlgPreview.Document = printDocument1;
            dlgPreview.ShowDialog();
        }

        //打印
        private void ShowPrintDlg()
        {
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = printDocument1;
            dlgPrint.UseEXDialog = true;
            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                // The job name is set after the dialog closes so the spooler shows a fixed title
                // rather than a page count.
                printDocument1.DocumentName = "数据中心数据库表打印";
                printDocument1.Print();
            }
        }

        //打印页：工作变量
        int totalPage;//打印总页数
        /// <summary>
        /// Next grid row to print. It carries over between PrintPage calls so each page continues
        /// where the last stopped, and GetTotalPage also moves it, so BeginPrint resets it after
        /// counting.
        /// </summary>
        int iRow;
        /// <summary>
        /// Page top margin and the usable bottom edge, in hundredths of an inch, taken from the
        /// last page setup. While they are 0, GetTotalPage uses 100 and 1069.
        /// </summary>
        int topMargin;
        int mrgBndHgt;
        /// <summary>
        /// Counts pages by repeating PrintPage's layout: a 30-unit header, then rows of height + 5
        /// until the next one would cross the bottom edge. Example: margin 100, edge 1069 and
        /// 23-pixel rows start at 130 and fit 33 rows, since 130 + 33*28 = 1054 &lt; 1069 but one
        /// more reaches 1082; 70 rows give 3 pages.
        /// </summary>
        private int GetTotalPage()
        {
            int prints = 1;
            if (topMargin == 0) topMargin = 100;
            int yPos = topMargin + 30;

            iRow = 0;
            while (iRow < currentDGV.Rows.Count - 1)
            {
                DataGridViewRow gridRow = currentDGV.Rows[iRow];
                int iRowHeight = gridRow.Height + 5;
                if (mrgBndHgt == 0) mrgBndHgt = 1069;
                if (yPos + iRowHeight >= mrgBndHgt)
                {
                    prints += 1;
                    yPos = 30 + topMargin;
                }
                else
                {
                    iRow += 1;
                    yPos += iRowHeight;
                }
            }
            return prints;
        }

        //打印的页面设置
        private void TSMPageSetup_Click(object sender, EventArgs e)
        {
            // The dialog edits printDocument1's own page settings, so the chosen paper and margins
            // apply to later prints and previews.
            PageSetupDialog pageSetup = new PageSetupDialog();
            pageSetup.Document = printDocument1;
            if (pageSetup.ShowDialog() == DialogResult.OK)
            {
                //修正公制边距值失真:单位为1/100
                if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                {
                    pageSetup.PageSettings.Margins =
                    PrinterUnitConvert.Convert(pageSetup.PageSettings.Margins,
                    PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
                }
                // Copied so GetTotalPage can count pages with the same margins PrintPage will see.
                topMargin = pageSetup.PageSettings.Margins.Top;
                mrgBndHgt = pageSetup.PageSettings.Bounds.Height - pageSetup.PageSettings.Margins.Bottom;
            }
        }

        /// <summary>
        /// Each print or preview handler picks the grid and title first, because BeginPrint and
        /// PrintPage read currentDGV and docName.
        /// </summary>
        private void TSMPrintPreview_Click(object sender, EventArgs e)
        {
            currentDGV = this.dataGridView1;
            this.docName = this.dataTableName;
            ShowPrintViewDlg();
        }

        private void TSMPrintPreview5_Click(object sender, EventArgs e)
        {
            currentDGV = this.dataGridView2;
            this.docName = this.dataTableName + "（查询结果）";
            ShowPrintViewDlg();
        }

        private void TSMPrint_Click(object sender, EventArgs e)
        {
            currentDGV = this.dataGridView1;
            this.docName = this.dataTableName;
            ShowPrintDlg();
        }

        private void TSMPrint5_Click(object sender, EventArgs e)
        {
            currentDGV = this.dataGridView2;
            this.docName = this.dataTableName + "（查询结果）";
            ShowPrintDlg();
        }

        /// <summary>
        /// Title drawn at the top of each printed page. It is also the export sheet name and
        /// default file name.
        /// </summary>
        string docName;
        //******打印页*********
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            //记录总页数（预览时）：打印时保留打印任务名
            if (printDocument1.PrintController.IsPreview) printDocument1.DocumentName = GetTotalPage().ToString();
            // Resets all paging state so each print or preview starts from the first row. The
            // column geometry is rebuilt on the first page.
            totalPage = 0;
            //初始化工作变量
            iRow = 0;//DataGridView的记录行
            arrColumnLefts.Clear();
            arrColumnWidths.Clear();
            bFirstPage = true;
            bNewPage = true;
            iTotalWidth = 0;
            // The sum of on-screen column widths, used to scale each column to the page width.
            foreach (DataGridViewColumn DGVCol in currentDGV.Columns)
            {
                iTotalWidth += DGVCol.Width;
            }
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                // Cell text is left-aligned, centred vertically and cut with an ellipsis when it
                // does not fit its column.
                strFormat.Trimming = StringTrimming.EllipsisCharacter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //工作变量
        StringFormat strFormat;
        /// <summary>
        /// Column positions are computed only while this is true. It turns false at the first page
        /// break, so later pages reuse the same geometry.
        /// </summary>
        bool bFirstPage;//是否第一个打印页:只在第一个打印页中打印列标题
        bool bNewPage;//是否第一行打印
        ArrayList arrColumnLefts;
        ArrayList arrColumnWidths;
        int iHeaderHeight;
        int iTotalWidth;
        DataGridView currentDGV;
        /// <summary>
        /// Draws one page and asks for another while rows remain. Each new page gets a centred
        /// title, a right-aligned date and time, grey column headers and a centred page number.
        /// Rows are drawn as bordered cells until the next row would pass the bottom margin, and
        /// the placeholder row is never printed.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                //抽取列数据
                if (bFirstPage)
                {
                    this.iHeaderHeight = 30;
                    foreach (DataGridViewColumn DGVCol in currentDGV.Columns)
                    {
                        // Example: screen widths 100 and 300 (total 400) on a 650-wide margin give
                        // floor(162.5) = 162 and floor(487.5) = 487. With a left margin of 100 the
                        // columns start at 100 and 262.
                        int iWidth = (int)Math.Floor((double)DGVCol.Width
                                        / iTotalWidth * e.MarginBounds.Width);
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iWidth);
                        iLeftMargin += iWidth;
                    }
                }
                while (iRow < currentDGV.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = currentDGV.Rows[iRow];
                    int iRowHeight = GridRow.Height + 5;
                    // A row that would reach the bottom margin ends the page. It is printed first
                    // on the next call, because iRow has not advanced.
                    if (iTopMargin + iRowHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true;
                        bFirstPage = false;
                        bMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        if (bNewPage)
                        {
                            totalPage += 1;
                            //打印标题
                            Font pageTitlefont = new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold);
                            Font fnt = new Font(currentDGV.Font, FontStyle.Regular);
                            SizeF stringSize0 = e.Graphics.MeasureString(docName, pageTitlefont,
                                e.MarginBounds.Width);
                            e.Graphics.DrawString(docName, pageTitlefont, Brushes.Black,
                                (e.MarginBounds.Left + (e.MarginBounds.Width - stringSize0.Width) / 2),
                                (e.MarginBounds.Top / 2));
                            String strTime = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
                            SizeF stringSize1 = e.Graphics.MeasureString(strTime, fnt, e.MarginBounds.Width);
                            e.Graphics.DrawString(strTime, fnt, Brushes.Black,
                                (e.MarginBounds.Left + (e.MarginBounds.Width - stringSize1.Width)),
                                (e.MarginBounds.Top * 2 / 3));
                            //打印列标题
                            int j = 0;
                            foreach (DataGridViewColumn DGVCol in currentDGV.Columns)
                            {
                                e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle((int)arrColumnLefts[j], iTopMargin,
                                    (int)arrColumnWidths[j], this.iHeaderHeight));
                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[j], iTopMargin,
                                    (int)arrColumnWidths[j], this.iHeaderHeight));
                                using (SolidBrush brush = new SolidBrush(DGVCol.HeaderCell.InheritedStyle.ForeColor))
                                    e.Graphics.DrawString(DGVCol.HeaderText, DGVCol.HeaderCell.InheritedStyle.Font, brush,
                                        new RectangleF((int)arrColumnLefts[j], iTopMargin,
                                        (int)arrColumnWidths[j], iHeaderHeight), strFormat);
                                j += 1;
                            }
                            //打印页码
                            SizeF stringSize = e.Graphics.MeasureString("第  " + totalPage.ToString() + "  页", fnt,
                                e.MarginBounds.Width);
                            // The number sits below the margin area: margin bottom plus a quarter
                            // of the top margin, since Bottom - Height equals Top.
                            e.Graphics.DrawString("第  " + totalPage.ToString() + "  页", fnt, Brushes.Black,
                                (e.MarginBounds.Left + (e.MarginBounds.Width - stringSize.Width) / 2),
                                (e.MarginBounds.Top + e.MarginBounds.Height + (e.MarginBounds.Bottom - e.MarginBounds.Height) / 4));
                            pageTitlefont.Dispose();
                            fnt.Dispose();
                            bNewPage = false;
                            // Rows start below the 30-unit header band on every page.
                            iTopMargin += iHeaderHeight;
                        }
                        //打印当前行
                        int iCell = 0;
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            if (Cel.Value != null)
                            {
                                using (SolidBrush brush = new SolidBrush(Cel.InheritedStyle.ForeColor))
                                    e.Graphics.DrawString(Cel.Value.ToString(), Cel.InheritedStyle.Font, brush,
                                        new RectangleF((int)arrColumnLefts[iCell], iTopMargin, (int)arrColumnWidths[iCell],
                                        iRowHeight), strFormat);
                            }
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCell],
                                iTopMargin, (int)arrColumnWidths[iCell], iRowHeight));
                            iCell++;
                        }
                        iRow += 1;
                        iTopMargin += iRowHeight;
                    }
                }
                if (bMorePagesToPrint)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks that a cell is being edited so CellMouseDown defers commits, reloads and menus.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            hasEdit = true;
        }

        /// <summary>
        /// Runs each time a cell leaves edit mode during an add or a modify. It checks that every
        /// key cell is filled and that the key is not already taken, and records the result in
        /// rtnEndEdit. Warnings and commits happen here only when the last clicked row (rowIndex)
        /// differs from the edited row; otherwise the status code defers them to the next
        /// CellMouseDown on another row.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            hasEdit = false;
            if (addOrModify == 1)
            {
                GetDbPrimaryKey();
                if (tablePK == null) return;
                if (tablePK.Rows.Count > 0)
                {
                    GetDbPKValue();
                    string[] pkRowValue = new string[tablePK.Rows.Count];
                    for (int i = 0; i < tablePK.Rows.Count; i++)
                    {
                        pkRowValue[i] = (string)dataGridView1.Rows[e.RowIndex].Cells[pkIndex[i]].Value;
                        if (pkRowValue[i] == null)
                        {
                            rtnEndEdit = 1;
                            if (rowIndex != e.RowIndex)
                            {
                                MessageBox.Show("索引或主关键字不能包含一个 空（null）值！",
                                        "数据中心数据库视窗", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dataGridView1.Rows[rowIndex].Selected = false;
                                dataGridView1.Rows[e.RowIndex].Selected = true;
                            }
                            return;
                        }
                    }
                    rtnEndEdit = 0;
                    bool blnEQ = false;
                    for (int i = 0; i < tablePKValue.Rows.Count; i++)
                    {
                        for (int j = 0; j < tablePKValue.Columns.Count; j++)
                        {
                            // TrimEnd on both sides lets a padded fixed-width key in the database
                            // match the same text typed without trailing spaces.
                            if (tablePKValue.Rows[i][j].ToString().TrimEnd() != pkRowValue[j].TrimEnd())
                            {
                                blnEQ = false;
                                break;
                            }
                            blnEQ = true;
                        }
                        if (blnEQ)
                        {
                            rtnEndEdit = 2;
                            if (rowIndex != e.RowIndex)
                            {
                                MessageBox.Show("索引、主关键字和关系中不能包含重复的值！",
                                        "数据中心数据库视窗", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dataGridView1.Rows[rowIndex].Selected = false;
                                dataGridView1.Rows[e.RowIndex].Selected = true;
                            }
                            break;
                        }
                    }
                    if (rtnEndEdit != 0)
                    {
                        return;
                    }
                    else
                    {
                        rtnEndEdit = 5;
                    }
                }
                else
                {
                    // With no key there is nothing to check, so the add is marked ready while the
                    // user stays in the row.
                    if (rowIndex == e.RowIndex)
                    {
                        rtnEndEdit = 5;
                    }
                }
                if (rowIndex != e.RowIndex)
                {
                    Refresh_AddRow();
                }
            }
            // tablePK, tablePKValue, pkIndex and modifyRowIndex were all set by TSMModify_Click
            // when this edit began.
            if (addOrModify == 2)
            {
                if (tablePK.Rows.Count > 0)
                {
                    string[] pkRowValue = new string[tablePK.Rows.Count];
                    for (int i = 0; i < tablePK.Rows.Count; i++)
                    {
                        pkRowValue[i] = (string)dataGridView1.Rows[e.RowIndex].Cells[pkIndex[i]].Value;
                        if (pkRowValue[i] == null)
                        {
                            rtnEndEdit = 3;
                            if (rowIndex != e.RowIndex)
                            {
                                DialogResult drlt = MessageBox.Show("索引或主关键字不能包含一个 空（null）值！",
                                        "数据中心数据库视窗", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                                // Retry keeps the edit going with the row reselected. Cancel puts
                                // back the snapshot, locks the row and ends the edit.
                                if (drlt == DialogResult.Retry)
                                {
                                    dataGridView1.Rows[rowIndex].Selected = false;
                                    dataGridView1.Rows[e.RowIndex].Selected = true;
                                }
                                else
                                {
                                    for (int col = 0; col < dataGridView1.Columns.Count; col++)
                                    {
                                        dataGridView1.Rows[e.RowIndex].Cells[col].Value = modifyRowValue[col];
                                    }
                                    dataGridView1.Rows[e.RowIndex].ReadOnly = true;
                                    rtnEndEdit = 0;
                                    addOrModify = 0;
                                    
                                }
                            }
                            return;
                        }
                    }
                    rtnEndEdit = 0;
                    bool blnEQ = false;
                    for (int i = 0; i < tablePKValue.Rows.Count; i++)
                    {
                        // Skips the row's own original key so keeping it unchanged is not reported
                        // as a duplicate.
                        if (i != modifyRowIndex)
                        {
                            for (int j = 0; j < tablePKValue.Columns.Count; j++)
                            {
                                if (tablePKValue.Rows[i][j].ToString().TrimEnd() != pkRowValue[j].TrimEnd())
                                {
                                    blnEQ = false;
                                    break;
                                }
                                blnEQ = true;
                            }
                            if (blnEQ)
                            {
                                rtnEndEdit = 4;
                                if (rowIndex != e.RowIndex)
                                {
                                    DialogResult drlt = MessageBox.Show("索引、主关键字和关系中不能包含重复的值！",
                                        "数据中心数据库视窗", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                                    if (drlt == DialogResult.Retry)
                                    {
                                        dataGridView1.Rows[rowIndex].Selected = false;
                                        dataGridView1.Rows[e.RowIndex].Selected = true;
                                    }
                                    else
                                    {
                                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                                        {
                                            dataGridView1.Rows[e.RowIndex].Cells[col].Value = modifyRowValue[col];
                                        }
                                        dataGridView1.Rows[e.RowIndex].ReadOnly = true;
                                        rtnEndEdit = 0;
                                        addOrModify = 0;
                                    }
                                }
                                return;
                            }
                        }
                    }
                    if (rtnEndEdit != 0)
                    {
                        return;
                    }
                    else
                    {
                        rtnEndEdit = 6;
                    }
                }
                if (rowIndex != e.RowIndex)
                {
                    Refresh_ModifyRow();
                }
            }
        }

        /// <summary>
        /// Drives the edit state machine and chooses the context menu. A click on another row after
        /// an insert reloads the table and stops. Otherwise, a pending add or modify is reported
        /// (null or duplicate key) or committed before the click goes on. A right-click then
        /// records the target and picks the multi-row, top-left, single-row or column-header
        /// behaviour.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (rtnEndEdit == 7 && editRowIndex != e.RowIndex && !hasEdit)
            {
                rtnEndEdit = 0;
                LinkDataTable(conStr);
                return;
            }
            // Full-row selection has to be restored before sorting is turned back on, because
            // automatic sorting cannot be set while the grid is in column-header selection.
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            rowIndex = e.RowIndex;
            // Only a click on a different row, with no cell in edit, resolves the pending edit.
            // Codes 1 to 4 warn and stop further handling of the click; codes 5 and 6 commit.
            if ((editRowIndex != -1) && (editRowIndex != e.RowIndex) && !hasEdit)
            {
                if (rtnEndEdit == 1)
                {
                    MessageBox.Show("索引或主关键字不能包含一个 空（null）值！", "数据中心数据库视窗",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (rtnEndEdit == 2)
                {
                    MessageBox.Show("索引、主关键字和关系中不能包含重复的值！", "数据中心数据库视窗",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (rtnEndEdit == 3)
                {
                    DialogResult drlt = MessageBox.Show("索引或主关键字不能包含一个 空（null）值！", "数据中心数据库视窗",
                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                    if (drlt == DialogResult.Cancel)
                    {
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                        }
                        dataGridView1.Rows[editRowIndex].ReadOnly = true;
                        rtnEndEdit = 0;
                        addOrModify = 0;
                    }
                    return;
                }
                else if (rtnEndEdit == 4)
                {
                    DialogResult drlt = MessageBox.Show("索引、主关键字和关系中不能包含重复的值！", "数据中心数据库视窗",
                                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                    if (drlt == DialogResult.Cancel)
                    {
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            dataGridView1.Rows[editRowIndex].Cells[col].Value = modifyRowValue[col];
                        }
                        dataGridView1.Rows[editRowIndex].ReadOnly = true;
                        rtnEndEdit = 0;
                        addOrModify = 0;
                    }
                    return;
                }
                else if (rtnEndEdit == 5)
                {
                    Refresh_AddRow();
                }
                else if (rtnEndEdit == 6)
                {
                    Refresh_ModifyRow();
                }
                // A modify always ends here, even after a commit, so the row is locked again and
                // the control goes idle.
                if (addOrModify == 2)
                {
                    dataGridView1.Rows[editRowIndex].ReadOnly = true;
                    addOrModify = 0;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                if (hasEdit)
                {
                    // No context menu is shown while a cell is in edit mode.
                    dataGridView1.ContextMenuStrip = null;
                    return;
                }
                menuRowIndex = e.RowIndex;
                menuColumnIndex = e.ColumnIndex;
                // Right-clicking inside a multi-row selection keeps that selection and offers the
                // menu that deletes the whole selection.
                if ((e.RowIndex >= 0) && dataGridView1.Rows[e.RowIndex].Selected
                    && (dataGridView1.SelectedRows.Count > 1))
                {
                    dataGridView1.ContextMenuStrip = CMSInMultiRow;
                    return;
                }
                // SelectedCells is fetched again on each pass, so the loop ends once deselecting
                // has emptied it.
                while (dataGridView1.SelectedCells.Count > 0)
                {
                    dataGridView1.SelectedCells[0].Selected = false;
                }
                if ((e.RowIndex == -1) && (e.ColumnIndex == -1))
                {
                    // The top-left header cell keeps the table menu attached in FillDataGridView,
                    // so selecting all here sets up "delete all" without changing the grid's menu.
                    dataGridView1.SelectAll();
                    return;
                }
                if (e.RowIndex >= 0)
                {
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                    dataGridView1.ContextMenuStrip = CMSInSingleRow;
                    return;
                }
                if ((e.RowIndex == -1) && (e.ColumnIndex >= 0))
                {
                    foreach (DataGridViewColumn dgvc in dataGridView1.Columns)
                    {
                        // Column-header selection is only allowed when no column sorts
                        // automatically, so sorting is switched off before the mode changes. The
                        // header cell then shows its column menu.
                        dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dataGridView1.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                    dataGridView1.Columns[e.ColumnIndex].Selected = true;
                    if (driver == "ACCESS") TSMReName.Enabled = false;
                    else TSMReName.Enabled = true;
                }
            }
        }
    }
}
