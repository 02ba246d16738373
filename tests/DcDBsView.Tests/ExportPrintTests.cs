using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace DcDBsView.Tests
{
    public class ExportPrintTests
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "dbsview-" + Guid.NewGuid().ToString("N"));

        // Exports through the menu item, naming the file in the save dialog as a user would.
        private static List<string> Export(Session s, string item, string file)
        {
            Directory.CreateDirectory(Folder);
            using (Modal modal = new Modal(form =>
            {
                foreach (Control c in form.Controls)
                    if (c is ComboBox && !c.Text.Contains("(*.")) c.Text = Path.Combine(Folder, file);
                foreach (Control c in form.Controls)
                    if (c is Button && c.Text == "Save") ((Button)c).PerformClick();
            }))
            {
                s.Menu(item);
                return modal.Messages;
            }
        }

        [Fact]
        public void ExportTableToXlsWritesTitlesThenRows()
        {
            using (Session s = new Session("ACCESS"))
            {
                Assert.Equal(new[] { "数据库表导出成功！" }, Export(s, "TSMExport1", "table.xls"));
                ISheet sheet;
                using (FileStream file = File.OpenRead(Path.Combine(Folder, "table.xls")))
                {
                    sheet = new HSSFWorkbook(file).GetSheet("Items");
                }
                List<string> rows = new List<string>();
                for (int i = 0; i <= 3; i++)
                {
                    IRow row = sheet.GetRow(i);
                    rows.Add(row.GetCell(0).StringCellValue + "|" + row.GetCell(1).StringCellValue + "|" + row.GetCell(2).StringCellValue);
                }
                List<string> expected = s.Rows("SELECT * FROM Items ORDER BY id");
                expected.Insert(0, "id|customer|qty");
                Assert.Equal(expected, rows);
            }
        }

        [Fact]
        public void ExportQueryResultToTxtWritesTabSeparatedLines()
        {
            using (Session s = new Session("SQLSERVER"))
            {
                s.Menu("TSMSelect1");
                Modal.Get<RichTextBox>(s.View, "richTextBox1").Text = "SELECT id, customer FROM Items WHERE qty > 2 ORDER BY id";
                Modal.Get<Button>(s.View, "SelButton").PerformClick();
                Assert.Equal(new[] { "数据库表导出成功！" }, Export(s, "TSMExport5", "query.txt"));
                string[] lines = File.ReadAllLines(Path.Combine(Folder, "query.txt"));
                List<string> expected = s.Rows("SELECT id, customer FROM Items WHERE qty > 2 ORDER BY id");
                expected.Insert(0, "id|customer");
                Assert.Equal(expected, new List<string>(lines).GetRange(0, 3).ConvertAll(line => line.Replace('\t', '|')));
            }
        }

        [Fact]
        public void ExportOfAnEmptyGridWritesNothing()
        {
            using (Session s = new Session("ACCESS"))
            {
                s.Execute("DELETE FROM Items");
                s.Menu("TSMRefresh1");
                Assert.Equal(new[] { "没有数据可供导出" }, Export(s, "TSMExport1", "empty.xls"));
                Assert.False(File.Exists(Path.Combine(Folder, "empty.xls")));
            }
        }

        [Fact]
        public void PrintPreviewLaysOutEveryRowOnItsPages()
        {
            using (Session s = new Session("ACCESS"))
            {
                string[] inserts = new string[60];
                for (int i = 0; i < inserts.Length; i++) inserts[i] = "INSERT INTO Items VALUES (" + (i + 10) + ", 'N', 1)";
                s.Execute(inserts);
                s.Menu("TSMRefresh1");
                using (Modal modal = new Modal(form =>
                {
                    for (int i = 0; i < 100 && Modal.Get<int>(s.View, "iRow") < 63; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                    form.DialogResult = DialogResult.Cancel;
                }))
                {
                    s.Menu("TSMPrintPreview1");
                    Assert.Empty(modal.Messages);
                }
                // A4 with the default margins holds 33 rows of 23 + 5 a page under the titles.
                Assert.Equal(63, Modal.Get<int>(s.View, "iRow"));
                Assert.Equal(2, Modal.Get<int>(s.View, "totalPage"));
                Assert.Equal("2", Modal.Get<PrintDocument>(s.View, "printDocument1").DocumentName);
            }
        }
    }
}
