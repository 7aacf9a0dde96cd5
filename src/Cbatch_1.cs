/*
 * Inside one transaction, adds rows with blank text columns to DB05_待機班外出動車両 until the table has
 * 30; any failure rolls back and is rethrown, and the connection is closed in every case.
 */
using System;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// Cbatch の Ver1 分: DB05_待機班外出動車両 が 30 行に満たない古い工事データベースを 30 行まで補う。
/// 足す行の CODE は今ある行の続き、文字列の列は ''。
/// </summary>
internal class Cbatch_1
{
    public void Batch実行_1(string dsn)
    {
        ClassMdb CMdb = new ClassMdb();
        CMdb.Connect(dsn, -1);
        try
        {
            CMdb.BeginTransaction();
            DataTable dt = CMdb.ExecuteSql("SELECT * FROM DB05_待機班外出動車両 ORDER BY ID", -1);

            int code = 0;
            foreach (DataRow r in dt.Rows)
            {
                code = Math.Max(code, sb.GetInt(r, "CODE") + 1);
            }

            // The loop starts at the current row count, so 30 or more rows insert nothing. With 28
            // rows, two are added, each with the next code. An empty table leaves code at 0, so
            // the rows get CODE 0 to 29.
            for (int i = dt.Rows.Count; i < 30; i++, code++)
            {
                OleDbCommand cm = new OleDbCommand("INSERT INTO DB05_待機班外出動車両 ([CODE], [単価計算用], [処理票印刷用]) VALUES (@CODE, @単価計算用, @処理票印刷用)", CMdb._con, CMdb._trn);
                cm.Parameters.AddWithValue("@CODE", code);
                cm.Parameters.AddWithValue("@単価計算用", "");
                cm.Parameters.AddWithValue("@処理票印刷用", "");
                cm.ExecuteNonQuery();
                cm.Dispose();
            }
            CMdb.CommitTransaction();
        }
        catch
        {
            CMdb.RollbackTransaction();
            throw;
        }
        finally
        {
            CMdb.Disconnect();
        }
    }
}
