using System.Windows.Forms;
using Xunit;

namespace DcDBsView.Tests
{
    public class TableTests
    {
        /// <summary>
        /// Rows are joined by commas and cells by "|", in id order. For example, "2|Li|5" is id 2,
        /// customer Li, qty 5.
        /// </summary>
        private const string Seeded = "1|Zhang|3,2|Li|5,3|Wang|2";

        private static string Joined(System.Collections.Generic.List<string> rows)
        {
            return string.Join(",", rows);
        }

        /// <summary>
        /// Only the Oracle driver shows the table qualified by its schema.
        /// </summary>
        [Theory]
        [InlineData("ACCESS", "Items")]
        [InlineData("SQLSERVER", "Items")]
        [InlineData("ORACLE", "shop.Items")]
        public void OpenShowsTheTableOfEachDriver(string driver, string title)
        {
            using (Session s = new Session(driver))
            {
                Assert.Equal(new[] { "id", "customer", "qty" }, new[] { s.Grid.Columns[0].HeaderText, s.Grid.Columns[1].HeaderText, s.Grid.Columns[2].HeaderText });
                Assert.Equal(Seeded, Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
                Assert.Equal(Seeded, Joined(s.Shown(s.Grid)));
                Assert.Equal(title, Modal.Get<TextBox>(s.View, "textBox1").Text);
            }
        }

        [Fact]
        public void RefreshFromTheTableAndMultiRowMenusShowsChangesBehindTheView()
        {
            using (Session s = new Session("SQLSERVER"))
            {
                // Changes made behind the view appear only after a refresh. Both refresh menus
                // reload the grid.
                s.Execute("INSERT INTO Items VALUES (4, 'Zhao', 1)");
                s.Menu("TSMRefresh1");
                Assert.Equal(Seeded + ",4|Zhao|1", Joined(s.Shown(s.Grid)));
                s.Execute("DELETE FROM Items WHERE id = 1");
                s.Menu("TSMRefresh3");
                Assert.Equal("2|Li|5,3|Wang|2,4|Zhao|1", Joined(s.Shown(s.Grid)));
            }
        }

        [Fact]
        public void QueryViewRunsQueriesRefusesAnEmptyOneAndGoesBack()
        {
            using (Session s = new Session("ORACLE"))
            using (Modal modal = new Modal())
            {
                RichTextBox query = Modal.Get<RichTextBox>(s.View, "richTextBox1");
                DataGridView results = Modal.Get<DataGridView>(s.View, "dataGridView2");
                s.Menu("TSMSelect1");
                // Carriage returns are dropped so the check does not depend on line endings.
                Assert.Equal("SELECT * \nFROM shop.Items", query.Text.Replace("\r", ""));
                Assert.True(results.Visible);
                query.Text = "SELECT customer FROM shop.Items WHERE qty > 2 ORDER BY id";
                Modal.Get<Button>(s.View, "SelButton").PerformClick();
                // The expected rows come from running the same query text directly, so the filter
                // is not copied here.
                Assert.Equal(Joined(s.Rows(query.Text)), Joined(s.Shown(results)));
                query.Text = "SELECT id FROM shop.Items WHERE customer LIKE 'W%'";
                s.Menu("execSQL");
                Assert.Equal("3", Joined(s.Shown(results)));
                // An empty query is refused both by the button and by the menu, one message each,
                // so two identical messages are expected.
                query.Text = "";
                Modal.Get<Button>(s.View, "SelButton").PerformClick();
                s.Menu("execSQL");
                Assert.Equal(new[] { "查询语句不能为空！", "查询语句不能为空！" }, modal.Messages);
                s.Menu("returnView");
                Assert.True(s.Grid.Visible);
                Assert.False(results.Visible);
            }
        }

        [Fact]
        public void AddRecordInsertsTheNewRowWhenLeft()
        {
            using (Session s = new Session("ACCESS"))
            {
                s.Click(0, 0, MouseButtons.Right);
                s.Menu("TSMAdd");
                s.Edit(3, 0, "9");
                s.Edit(3, 1, "New");
                s.Edit(3, 2, "7");
                // A new row is written only when the edit leaves the row, so the table still holds
                // just the seed here.
                Assert.Equal(Seeded, Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
                s.Click(1, 1);
                Assert.Equal(Seeded + ",9|New|7", Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
            }
        }

        [Fact]
        public void AddRecordRefusesANullOrDuplicateKey()
        {
            using (Session s = new Session("SQLSERVER"))
            using (Modal modal = new Modal())
            {
                s.Click(0, 0, MouseButtons.Right);
                s.Menu("TSMAdd");
                // Leaving with no key gives the null-key message. Then key 2 clashes with Li and
                // gives the duplicate message, so nothing is written at all.
                s.Edit(3, 1, "NoKey");
                s.Click(1, 1);
                s.Edit(3, 0, "2");
                s.Click(1, 1);
                Assert.Equal(new[] { "索引或主关键字不能包含一个 空（null）值！", "索引、主关键字和关系中不能包含重复的值！" }, modal.Messages);
                Assert.Equal(Seeded, Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
            }
        }

        [Fact]
        public void ModifyRecordUpdatesTheRowWhenLeft()
        {
            using (Session s = new Session("SQLSERVER"))
            using (new Modal())
            {
                s.Click(1, 1, MouseButtons.Right);
                s.Menu("TSMModify");
                // Cell (1, 2) is Li's qty, changed from 5 to 8.
                s.Edit(1, 2, "8");
                s.Click(0, 0);
                Assert.Equal("1|Zhang|3,2|Li|8,3|Wang|2", Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
            }
        }

        [Fact]
        public void DeleteRemovesARecordTheSelectedRecordsAndAllRecords()
        {
            using (Session s = new Session("ACCESS"))
            using (new Modal())
            {
                s.Execute("INSERT INTO Items VALUES (4, 'Zhao', 1)", "INSERT INTO Items VALUES (5, 'Sun', 6)");
                s.Menu("TSMRefresh1");
                s.Click(0, 0, MouseButtons.Right);
                // This deletes the clicked row, id 1, leaving ids 2 to 5.
                s.Menu("TSMDel");
                Assert.Equal("2|Li|5,3|Wang|2,4|Zhao|1,5|Sun|6", Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
                s.Grid.Rows[0].Selected = true;
                s.Grid.Rows[2].Selected = true;
                // The right-click must leave both selections in place, since ids 2 and 4 are both
                // expected to be gone.
                s.Click(0, 0, MouseButtons.Right);
                s.Menu("TSMDelSel");
                Assert.Equal("3|Wang|2,5|Sun|6", Joined(s.Rows("SELECT * FROM Items ORDER BY id")));
                Assert.Equal("3|Wang|2,5|Sun|6", Joined(s.Shown(s.Grid)));
                s.Menu("TSMDelAll");
                Assert.Empty(s.Rows("SELECT * FROM Items"));
                Assert.Empty(s.Shown(s.Grid));
            }
        }

        /// <summary>
        /// The combo text is the type name shown in the dialog. Each driver maps it to its own
        /// stored type, read back through that store's catalog query.
        /// </summary>
        [Theory]
        [InlineData("ACCESS", "整型", "SELECT type FROM pragma_table_info('Items') WHERE name = 'note'", "INT")]
        [InlineData("ORACLE", "数值", "SELECT DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'shop' AND TABLE_NAME = 'Items' AND COLUMN_NAME = 'note'", "double")]
        public void AddFieldAltersTheTableWithTheChosenType(string driver, string type, string query, string expected)
        {
            using (Session s = new Session(driver))
            using (new Modal(form =>
            {
                form.Controls["textBox1"].Text = "note";
                form.Controls["comboBox1"].Text = type;
                ((Button)form.Controls["button1"]).PerformClick();
            }))
            {
                // Row -1 is the column header. The new field is appended, so it lands at index 3.
                s.Click(-1, 1, MouseButtons.Right);
                s.Menu("TSMAddCol");
                Assert.Equal(new[] { expected }, s.Rows(query));
                Assert.Equal("note", s.Grid.Columns[3].HeaderText);
            }
        }

        [Fact]
        public void ModifyAndRenameFieldWithTheOracleDriver()
        {
            using (Session s = new Session("ORACLE"))
            using (new Modal(form =>
            {
                // One handler serves both dialogs: FieldModify gets the type, and the rename
                // dialog gets the new name. The rename keeps the char type set just before.
                if (form is FieldModify) form.Controls["comboBox1"].Text = "文本";
                else form.Controls["textBox1"].Text = "amount";
                ((Button)form.Controls["button1"]).PerformClick();
            }))
            {
                s.Click(-1, 2, MouseButtons.Right);
                s.Menu("TSMFldModify");
                Assert.Equal(new[] { "qty|char" }, s.Rows("SELECT COLUMN_NAME, DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'shop' AND TABLE_NAME = 'Items' AND ORDINAL_POSITION = 3"));
                s.Menu("TSMReName");
                Assert.Equal(new[] { "amount|char" }, s.Rows("SELECT COLUMN_NAME, DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'shop' AND TABLE_NAME = 'Items' AND ORDINAL_POSITION = 3"));
                Assert.Equal("amount", s.Grid.Columns[2].HeaderText);
            }
        }

        [Fact]
        public void DeleteFieldDropsTheColumnButRefusesAKeyColumn()
        {
            using (Session s = new Session("SQLSERVER"))
            {
                s.Execute("ALTER TABLE Items ADD note VARCHAR(20)");
                s.Menu("TSMRefresh1");
                using (new Modal(null, DialogResult.OK))
                {
                    s.Click(-1, 2, MouseButtons.Right);
                    s.Menu("TSMDelCol");
                }
                // The text column now in the dropped column's place is written as text.
                using (new Modal())
                {
                    s.Click(1, 1, MouseButtons.Right);
                    s.Menu("TSMModify");
                    s.Edit(1, 2, "x");
                    s.Click(0, 0);
                }
                // The first message is the confirmation, answered OK. The second is the refusal,
                // because column 0 is the key and is kept.
                using (Modal modal = new Modal(null, DialogResult.OK))
                {
                    s.Click(-1, 0, MouseButtons.Right);
                    s.Menu("TSMDelCol");
                    Assert.Equal(2, modal.Messages.Count);
                    Assert.StartsWith("此字段不能被删除！", modal.Messages[1]);
                }
                Assert.Equal(new[] { "id", "customer", "note" }, s.Rows("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = 'shop' AND TABLE_NAME = 'Items' ORDER BY ORDINAL_POSITION"));
                Assert.Equal(3, s.Grid.Columns.Count);
                Assert.Equal(new[] { "2|Li|x" }, s.Rows("SELECT * FROM Items WHERE id = 2"));
            }
        }

        [Fact]
        public void DeleteAndModifyRecordStopWhenTheKeyLookupFails()
        {
            using (Session s = new Session("ACCESS"))
            using (Modal modal = new Modal())
            {
                // Removing the database file makes the key lookup fail. Each of the two actions
                // then yields two messages (four in all), the grid stays as seeded, and row 0
                // stays read-only because editing was never enabled.
                System.IO.File.Delete("C:\\test.mdb");
                s.Click(0, 0, MouseButtons.Right);
                s.Menu("TSMDel");
                s.Menu("TSMModify");
                Assert.Equal(4, modal.Messages.Count);
                Assert.Equal(Seeded, Joined(s.Shown(s.Grid)));
                Assert.True(s.Grid.Rows[0].ReadOnly);
            }
        }
    }
}
