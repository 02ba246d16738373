// Stand-in for System.Data.OleDb, which Mono does not implement, and for the OLE DB providers that
// DBsView.OpenDBs names, which can't be had here: only the members that src/ calls. It hands the
// code's SQL, as it is, to a real engine: SQLite for the Jet and ACE providers (the file named by
// Data Source), a MariaDB server for SQLOLEDB and OraOLEDB (a database plays the SQL Server
// catalog and the Oracle owner). Compiled into DcDBsView when not building on Windows.
using System.Data.Common;
using Mono.Data.Sqlite;
using MySqlConnector;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Primary_Keys = new Guid("c8b522ef-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection
    {
        private DbProviderFactory factory;
        private DbConnection connection;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return connection == null ? ConnectionState.Closed : connection.State; }
        }

        public void Open()
        {
            DbConnectionStringBuilder oleDb = new DbConnectionStringBuilder();
            oleDb.ConnectionString = ConnectionString;
            string provider = Value(oleDb, "Provider");
            if (provider == "Microsoft.Jet.OLEDB.4.0" || provider == "Microsoft.ACE.OLEDB.12.0")
            {
                SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
                sqlite.DataSource = Value(oleDb, "Data Source");
                sqlite.FailIfMissing = true;
                Open(SqliteFactory.Instance, sqlite.ConnectionString);
            }
            else if (provider == "SQLOLEDB.1" || provider == "OraOLEDB.Oracle.1")
            {
                MySqlConnectionStringBuilder mariaDb = new MySqlConnectionStringBuilder();
                mariaDb.Server = Value(oleDb, "Data Source");
                mariaDb.UserID = Value(oleDb, "User ID");
                mariaDb.Password = Value(oleDb, "Password");
                mariaDb.Database = Value(oleDb, "Initial Catalog");
                Open(MySqlConnectorFactory.Instance, mariaDb.ConnectionString);
                // MariaDB's Oracle mode takes Oracle's types, such as NUMBER.
                if (provider == "OraOLEDB.Oracle.1")
                    using (DbCommand command = CreateCommand("SET SESSION sql_mode = 'ORACLE'")) command.ExecuteNonQuery();
            }
            else
            {
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");
            }
        }

        private void Open(DbProviderFactory providerFactory, string connectionString)
        {
            factory = providerFactory;
            connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
        }

        private static string Value(DbConnectionStringBuilder builder, string keyword)
        {
            object value;
            return builder.TryGetValue(keyword, out value) ? (string)value : "";
        }

        public void Close()
        {
            if (connection != null) connection.Close();
        }

        // Serves the PRIMARY_KEYS schema alone: the key columns of the restricted table in key
        // order, the column name at index 3.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DbCommand command = CreateCommand(factory is SqliteFactory
                ? "SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, @table AS TABLE_NAME, name AS COLUMN_NAME"
                    + " FROM pragma_table_info(@table) WHERE pk > 0 ORDER BY pk"
                : "SELECT TABLE_SCHEMA AS TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME"
                    + " FROM information_schema.KEY_COLUMN_USAGE WHERE CONSTRAINT_NAME = 'PRIMARY'"
                    + " AND TABLE_SCHEMA = @database AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION");
            AddParameter(command, "@table", restrictions[2]);
            AddParameter(command, "@database", restrictions[0] ?? restrictions[1]);
            return Fill(command, new DataTable());
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        internal DbCommand CreateCommand(string commandText)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = commandText;
            return command;
        }

        internal DataTable Fill(DbCommand command, DataTable dataTable)
        {
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                adapter.Fill(dataTable);
            }
            return dataTable;
        }
    }

    public sealed class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public int ExecuteNonQuery()
        {
            using (DbCommand command = Connection.CreateCommand(CommandText))
            {
                return command.ExecuteNonQuery();
            }
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public void Fill(DataTable dataTable)
        {
            using (DbCommand command = SelectCommand.Connection.CreateCommand(SelectCommand.CommandText))
            {
                SelectCommand.Connection.Fill(command, dataTable);
            }
        }
    }
}
