/*
 * Reloads the DB05_待機班外出動車両 table in the shared App.ds工事 DataSet for the given DSN, then runs the
 * Cbatch_1 batch only when fewer than 30 rows came back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

internal class Cbatch
{
    public void Batch実行(string dsn)
    {
        List<string> dataList = Directory.EnumerateDirectories(App.m_dataDir).ToList<string>();
        if (App.ds工事.Tables["DB05_待機班外出動車両"] != null)
        {
            // The old table must go first, because adding a second table with the same name to a
            // DataSet throws.
            App.ds工事.Tables.Remove("DB05_待機班外出動車両");
        }
        // The new table's row count decides whether the batch below runs.
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB05_待機班外出動車両", dsn));
        //外出動車両が30未満の場合
        if (App.ds工事.Tables["DB05_待機班外出動車両"].Rows.Count < 30)
        {
            //Ver1
            Ver1.Batch実行_1(dsn);
        }
    }
    private Cbatch_1 Ver1 = new Cbatch_1();
    private DataSet ds工事一覧 = new DataSet();
    private C故障処理作業DB CDb故障処理作業 = new C故障処理作業DB();
}
