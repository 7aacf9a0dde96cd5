// STAND-IN for System.Data.OleDb with the Jet engine (Microsoft.Jet.OLEDB.4.0), which Mono does
// not have. Compiled into the program only where the OS is not Windows (see 故障処理作業.csproj).
// It holds only the members the program calls and hands the SQL to SQLite through Mono's own
// Mono.Data.Sqlite; each .mdb file here is an SQLite file.
// - "Data Source=" is taken from the connection string, with '\' turned into '/'; every other part,
//   the database password among them, is ignored (never decoded, never filled in).
// - A missing file fails at Open, as Jet does, instead of an empty database being made.
// - Values come back as Jet gives them: whole numbers as Int32, yes/no as Boolean, text as String.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            string path = DataSource(ConnectionString);
            if (!File.Exists(path))
            {
                // A missing file throws FileNotFoundException here, while the real provider
                // reports it as an OleDbException, so handlers for OleDbException do not see it.
                throw new FileNotFoundException("ファイル '" + path + "' が見つかりません。", path);
            }
            // Because of this Close, Open on an already open connection reopens it here; the real
            // OleDbConnection throws InvalidOperationException instead.
            Close();
            sqlite = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Live().BeginTransaction());
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        /// <summary>
        /// Tables: restrictions { catalog, schema, table name, table type }, rows TABLE_NAME and
        /// TABLE_TYPE. Columns: restrictions { catalog, schema, table name, column name }, rows
        /// TABLE_NAME and COLUMN_NAME. A null restriction matches everything.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            object Restriction(int i) => restrictions != null && restrictions.Length > i ? restrictions[i] : null;
            DataTable result = new DataTable(schema == OleDbSchemaGuid.Tables ? "Tables" : "Columns");
            result.Columns.Add("TABLE_NAME", typeof(string));
            // Only user tables are listed, always as TABLE and with two columns; the real Jet
            // schema rows also carry catalog, schema and date columns, and list views and system
            // tables under other TABLE_TYPE values.
            if (schema == OleDbSchemaGuid.Tables)
            {
                result.Columns.Add("TABLE_TYPE", typeof(string));
                object type = Restriction(3);
                if (type != null && !"TABLE".Equals(type))
                {
                    return result;
                }
                foreach (string table in TableNames(Restriction(2) as string))
                {
                    result.Rows.Add(table, "TABLE");
                }
                return result;
            }
            if (schema == OleDbSchemaGuid.Columns)
            {
                result.Columns.Add("COLUMN_NAME", typeof(string));
                string column = Restriction(3) as string;
                foreach (string table in TableNames(Restriction(2) as string))
                {
                    using (SqliteCommand cm = new SqliteCommand("SELECT name FROM pragma_table_info(@t)", Live()))
                    {
                        cm.Parameters.AddWithValue("@t", table);
                        using (SqliteDataReader r = cm.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                if (column == null || string.Equals(column, r.GetString(0), StringComparison.OrdinalIgnoreCase))
                                {
                                    result.Rows.Add(table, r.GetString(0));
                                }
                            }
                        }
                    }
                }
                return result;
            }
            throw new NotSupportedException("OleDbSchemaGuid " + schema);
        }

        private List<string> TableNames(string name)
        {
            List<string> names = new List<string>();
            using (SqliteCommand cm = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND (@n IS NULL OR name = @n COLLATE NOCASE) ORDER BY name", Live()))
            {
                cm.Parameters.AddWithValue("@n", (object)name ?? DBNull.Value);
                using (SqliteDataReader r = cm.ExecuteReader())
                {
                    while (r.Read())
                    {
                        names.Add(r.GetString(0));
                    }
                }
            }
            return names;
        }

        internal SqliteConnection Live()
        {
            if (sqlite == null)
            {
                throw new InvalidOperationException("接続が開かれていません。");
            }
            return sqlite;
        }

        private static string DataSource(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
            }
            throw new ArgumentException("接続文字列に Data Source がありません。");
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            sqlite = transaction;
        }

        public void Commit() { sqlite.Commit(); }

        public void Rollback() { sqlite.Rollback(); }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// Returns nothing here; the real AddWithValue returns the OleDbParameter it adds.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbConnection connection;
        private readonly OleDbTransaction transaction;

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction = null)
        {
            CommandText = cmdText;
            this.connection = connection;
            this.transaction = transaction;
        }

        public string CommandText { get; set; }

        public int CommandTimeout { get; set; } = 30;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cm = Sqlite())
            {
                return cm.ExecuteNonQuery();
            }
        }

        /// <summary>Whole numbers come back as Int32, as from Jet (SELECT @@Identity among them).</summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand cm = Sqlite())
            {
                object value = cm.ExecuteScalar();
                return value is long ? Convert.ToInt32(value) : value;
            }
        }

        public void Dispose() { }

        internal SqliteCommand Sqlite()
        {
            string sql = Regex.IsMatch(CommandText ?? "", @"^\s*SELECT\s+@@Identity\s*$", RegexOptions.IgnoreCase)
                ? "SELECT last_insert_rowid()"
                : CommandText;
            SqliteCommand cm = new SqliteCommand(sql, connection.Live());
            if (transaction != null)
            {
                cm.Transaction = transaction.sqlite;
            }
            cm.CommandTimeout = CommandTimeout;
            // The program names each parameter once (@p0, @CODE, …), so binding by name keeps Jet's order.
            foreach (KeyValuePair<string, object> p in Parameters.items)
            {
                cm.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            }
            return cm;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            command = new OleDbCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            return Load(dataTable, true);
        }

        /// <summary>
        /// schemaType is ignored and only columns are added; the real FillSchema also sets key
        /// information such as the primary key.
        /// </summary>
        public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            Load(dataTable, false);
            return dataTable;
        }

        public void Dispose() { }

        private int Load(DataTable table, bool rows)
        {
            int count = 0;
            // The connection must already be open here; the real adapter opens a closed connection
            // for Fill and closes it again afterwards.
            using (SqliteCommand cm = command.Sqlite())
            using (SqliteDataReader r = cm.ExecuteReader())
            {
                Type[] types = new Type[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                {
                    types[i] = JetType(r.GetDataTypeName(i));
                    if (!table.Columns.Contains(r.GetName(i)))
                    {
                        table.Columns.Add(r.GetName(i), types[i]);
                    }
                }
                while (rows && r.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        object value = r.GetValue(i);
                        DataColumn col = table.Columns[r.GetName(i)];
                        row[col] = value == null || value is DBNull ? DBNull.Value : Convert.ChangeType(value, col.DataType);
                    }
                    table.Rows.Add(row);
                    count++;
                }
            }
            return count;
        }

        /// <summary>The .NET type Jet gives for a column's declared type.</summary>
        private static Type JetType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t == "YESNO" || t == "BIT" || t == "BOOL" || t == "BOOLEAN" || t == "LOGICAL") return typeof(bool);
            if (t.Contains("INT") || t == "COUNTER" || t == "AUTOINCREMENT" || t == "LONG" || t == "BYTE") return typeof(int);
            if (t == "DOUBLE" || t == "REAL" || t == "FLOAT" || t == "SINGLE") return typeof(double);
            if (t == "DECIMAL" || t == "CURRENCY" || t == "MONEY" || t == "NUMERIC") return typeof(decimal);
            if (t == "DATETIME" || t == "DATE") return typeof(DateTime);
            return typeof(string);
        }
    }
}
