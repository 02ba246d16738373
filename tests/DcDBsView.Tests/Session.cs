using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;
using DcDBsViewExample;
using Mono.Data.Sqlite;
using MySqlConnector;

namespace DcDBsView.Tests
{
    // The example host with the table Items opened from a fresh database through the given driver.
    public sealed class Session : IDisposable
    {
        public readonly string Driver;
        public readonly HostForm Host = new HostForm();
        public readonly DBsViewCom View;
        public readonly DataGridView Grid;

        public Session(string driver)
        {
            Driver = driver;
            if (driver == "ACCESS") System.IO.File.Delete("C:\\test.mdb");
            Execute("DROP TABLE IF EXISTS Items",
                "CREATE TABLE Items (id INTEGER PRIMARY KEY, customer VARCHAR(20), qty INTEGER)",
                "INSERT INTO Items VALUES (1, 'Zhang', 3)", "INSERT INTO Items VALUES (2, 'Li', 5)",
                "INSERT INTO Items VALUES (3, 'Wang', 2)");
            Host.Show();
            foreach (Control control in Host.Controls) if (control is DBsViewCom) View = (DBsViewCom)control;
            Grid = Modal.Get<DataGridView>(View, "dataGridView1");
            Host.Open(driver == "ACCESS" ? "DBMS://x/C:\\test.mdb/Items?driver=ACCESS"
                : "DBMS://dbsview:dbsview@127.0.0.1/shop/Items?driver=" + driver);
        }

        private DbConnection Connect()
        {
            DbConnection connection = Driver == "ACCESS" ? (DbConnection)new SqliteConnection("Data Source=C:\\test.mdb")
                : new MySqlConnection("Server=127.0.0.1;User ID=dbsview;Password=dbsview;Database=shop");
            connection.Open();
            return connection;
        }

        public void Execute(params string[] sql)
        {
            using (DbConnection connection = Connect())
            {
                foreach (string statement in sql)
                {
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = statement;
                    command.ExecuteNonQuery();
                }
            }
        }

        // The rows of a query, each as its values joined by '|'.
        public List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            using (DbConnection connection = Connect())
            {
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] values = new string[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++) values[i] = Convert.ToString(reader[i]);
                        rows.Add(string.Join("|", values));
                    }
                }
            }
            return rows;
        }

        // The rows the grid shows, without the row for new records.
        public List<string> Shown(DataGridView grid)
        {
            List<string> rows = new List<string>();
            for (int i = 0; i < grid.Rows.Count - 1; i++)
            {
                string[] values = new string[grid.Columns.Count];
                for (int j = 0; j < values.Length; j++) values[j] = (string)grid[j, i].Value;
                rows.Add(string.Join("|", values));
            }
            return rows;
        }

        // Mono's grid raises CellMouseDown for no header cell, so a header click goes to the view's
        // handler itself.
        public void Click(int row, int column, MouseButtons button = MouseButtons.Left)
        {
            DataGridViewCellMouseEventArgs e = new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0));
            if (row < 0) typeof(DBsViewCom).GetMethod("dataGridView1_CellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View, new object[] { Grid, e });
            else typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { e });
        }

        public void Menu(string item)
        {
            Modal.Get<ToolStripMenuItem>(View, item).PerformClick();
        }

        public void Edit(int row, int column, string text)
        {
            Click(row, column);
            Grid.CurrentCell = Grid[column, row];
            Grid.BeginEdit(false);
            Grid.EditingControl.Text = text;
            Grid.EndEdit();
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }
}
