/*
 * Copies one table, when the target database lacks it, from the database at App.m_Table_Def into
 * the one at App.m_DB_工事, and can add a single column to an existing table. Do runs Patch西新宿対応,
 * which hands both paths to CopyTable. CopyTable opens both Jet connections and checks the target
 * for the table. It then reads the source column schema, issues a CREATE TABLE built from mapped
 * Access types, and inserts every source row one at a time. AddColumnIfNotExists is a standalone
 * static entry that works the same way, acting only when the schema query finds no match.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace 故障処理作業 {
    public class DataPatch {
        public void Do() {
            Patch西新宿対応();
        }

        private void Patch西新宿対応() {
            string sourcePath = App.m_Table_Def;
            string targetPath = App.m_DB_工事;
            string tableName = "DB12_西新宿対応";
            CopyTable(sourcePath, targetPath, tableName);
        }

        private void CopyTable(string sourcePath, string targetPath, string tableName) {
            string sourceConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sourcePath + ";Jet OLEDB:Database Password=<password>";
            string targetConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + targetPath + ";Jet OLEDB:Database Password=<password>";
            using (OleDbConnection sourceConn = new OleDbConnection(sourceConnStr))
            using (OleDbConnection targetConn = new OleDbConnection(targetConnStr)) {
                sourceConn.Open();
                targetConn.Open();
                // The check runs before anything is read, so an existing target table is left
                // exactly as it is, whatever its columns or rows; once the copy has happened,
                // later calls to Do change nothing.
                if (TableExists(targetConn, tableName))
                    return;
                // WHERE 1=0 returns no rows, so FillSchema receives column names and types without
                // loading data.
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [" + tableName + "] WHERE 1=0", sourceConn);
                DataTable schemaTable = new DataTable();
                da.FillSchema(schemaTable, SchemaType.Source);
                string createTableSql = BuildCreateTableSql(schemaTable, tableName);
                using (OleDbCommand cmd = targetConn.CreateCommand()) {
                    cmd.CommandText = createTableSql;
                    cmd.ExecuteNonQuery();
                }
                DataTable dt;
                OleDbDataAdapter daData = new OleDbDataAdapter("SELECT * FROM [" + tableName + "]", sourceConn);
                dt = new DataTable();
                daData.Fill(dt);
                foreach (DataRow row in dt.Rows) {
                    // Column order comes from schemaTable, which matches the column order of dt
                    // because both use SELECT * on the same table, so row[i] lines up with @p{i}.
                    string colNames = string.Join(", ", schemaTable.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]"));
                    string paramNames = string.Join(", ", schemaTable.Columns.Cast<DataColumn>().Select((c, i) => string.Format("@p{0}", i)));
                    using (OleDbCommand insertCmd = targetConn.CreateCommand()) {
                        insertCmd.CommandText = "INSERT INTO [" + tableName + "] (" + colNames + ") VALUES (" + paramNames + ")";
                        for (int i = 0; i < schemaTable.Columns.Count; i++) {
                            // OleDb binds parameters by position rather than by name, so the order
                            // of these Add calls must follow the VALUES list; null becomes
                            // DBNull.Value.
                            insertCmd.Parameters.AddWithValue(string.Format("@p{0}", i), row[i] ?? DBNull.Value);
                        }
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        private static bool TableExists(OleDbConnection conn, string tableName) {
            // The restriction array is catalog, schema, table name, table type; "TABLE" limits the
            // match to ordinary tables, so a view with the same name does not count.
            DataTable tables = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" });
            return tables != null && tables.Rows.Count > 0;
        }

        /// <summary>
        /// Only names and mapped types are emitted, with no keys, lengths or nullability. For
        /// example, ID (Int32) and NAME (String) give "CREATE TABLE [t] ([ID] INTEGER, [NAME]
        /// TEXT)".
        /// </summary>
        private static string BuildCreateTableSql(DataTable table, string tableName) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("CREATE TABLE [" + tableName + "] (");
            for (int i = 0; i < table.Columns.Count; i++) {
                var col = table.Columns[i];
                sb.Append("[" + col.ColumnName + "] " + GetAccessDataType(col));
                if (i < table.Columns.Count - 1)
                    sb.Append(", ");
            }
            sb.Append(")");
            return sb.ToString();
        }

        private static string GetAccessDataType(DataColumn column) {
            // Any type not listed, such as Int64, Single or byte arrays, falls to TEXT.
            switch (Type.GetTypeCode(column.DataType)) {
                case TypeCode.Int32: return "INTEGER";
                case TypeCode.Int16: return "SMALLINT";
                case TypeCode.Double: return "DOUBLE";
                case TypeCode.Decimal: return "DECIMAL(28, 10)";
                case TypeCode.String: return "TEXT";
                case TypeCode.DateTime: return "DATETIME";
                case TypeCode.Boolean: return "YESNO";
                case TypeCode.Byte: return "BYTE";
                default: return "TEXT";
            }
        }

        // 既存テーブルにカラムを追加（存在しない場合のみ）
        public static void AddColumnIfNotExists(string targetPath, string tableName, string columnName, string accessDataType) {
            string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + targetPath + ";Jet OLEDB:Database Password=<password>";
            using (OleDbConnection conn = new OleDbConnection(connStr)) {
                conn.Open();
                if (ColumnExists(conn, tableName, columnName))
                    return;
                using (OleDbCommand cmd = conn.CreateCommand()) {
                    // accessDataType is inserted into the statement verbatim, so it must already
                    // be valid Access type syntax.
                    cmd.CommandText = "ALTER TABLE [" + tableName + "] ADD COLUMN [" + columnName + "] " + accessDataType;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static bool ColumnExists(OleDbConnection conn, string tableName, string columnName) {
            // The restrictions are catalog, schema, table, column, so a match needs both the table
            // name and the column name.
            DataTable cols = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, tableName, columnName });
            return cols != null && cols.Rows.Count > 0;
        }
    }
}
