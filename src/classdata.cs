/*
 * Loads tables into the shared App.ds工事 DataSet and reads tables from the database files at
 * App.m_DB_単価 and App.m_Table_CB_inp. ClassData.Read clears a fixed list of table names from
 * App.ds工事, re-adds fresh tables obtained from C故障処理作業DB, and then has its C故障処理作業 read. Read_ir
 * and Read_gbs each refresh a single table before their matching read. ClassCbDbGet connects a
 * ClassMdb for each call and fills a DataSet it keeps as a field. It stores each result under the
 * queried table name or a given name, then disconnects and returns that DataSet.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows;

class ClassData_Base
{
    public int datatype;
    public string 備考 = "";

    ~ClassData_Base()
    {
    }
}
class ClassData
{   
    public C故障処理作業 ks = new C故障処理作業();

    private System.Data.DataSet ds工事一覧 = new DataSet();
    private C故障処理作業DB CDb故障処理作業 = new C故障処理作業DB();

    /// <summary>
    /// RemoveTable must run before AddTable, because adding a DataTable whose name already exists
    /// in the collection throws DuplicateNameException. Always returns true; any failure surfaces
    /// as an exception instead.
    /// </summary>
    public bool Read(string dsn)
    {
        RemoveTable();
        AddTable(dsn);
        ks.read();

        return true;
    }
    /// <summary>
    /// Removes exactly the 23 names that AddTable adds; each existence check keeps the call
    /// harmless when a table is absent, as on the first load.
    /// </summary>
    public void RemoveTable()
    {
       
        if (App.ds工事.Tables["DB00_デフォルト設定"] != null) App.ds工事.Tables.Remove("DB00_デフォルト設定");
        if (App.ds工事.Tables["DB01_工事情報_処理状況"] != null) App.ds工事.Tables.Remove("DB01_工事情報_処理状況");
        if (App.ds工事.Tables["DB02_工事情報_処理内容"] != null) App.ds工事.Tables.Remove("DB02_工事情報_処理内容");
        if (App.ds工事.Tables["DB03_出勤情報待機班"] != null) App.ds工事.Tables.Remove("DB03_出勤情報待機班");
        if (App.ds工事.Tables["DB04_出勤情報待機班外"] != null) App.ds工事.Tables.Remove("DB04_出勤情報待機班外");
        if (App.ds工事.Tables["DB05_待機班外出動車両"] != null) App.ds工事.Tables.Remove("DB05_待機班外出動車両");
        if (App.ds工事.Tables["DB06_交通管理工仮設工材料費"] != null) App.ds工事.Tables.Remove("DB06_交通管理工仮設工材料費");
        if (App.ds工事.Tables["DB07_A_工事内容_1班"] != null) App.ds工事.Tables.Remove("DB07_A_工事内容_1班");
        if (App.ds工事.Tables["DB07_B_工事内容_2班"] != null) App.ds工事.Tables.Remove("DB07_B_工事内容_2班");
        if (App.ds工事.Tables["DB07_C_工事内容_3班"] != null) App.ds工事.Tables.Remove("DB07_C_工事内容_3班");
        if (App.ds工事.Tables["DB07_D_工事内容_4班"] != null) App.ds工事.Tables.Remove("DB07_D_工事内容_4班");
        if (App.ds工事.Tables["DB07_E_工事内容_5班"] != null) App.ds工事.Tables.Remove("DB07_E_工事内容_5班");
        if (App.ds工事.Tables["DB08_A_時間管理_待機車両_1班"] != null) App.ds工事.Tables.Remove("DB08_A_時間管理_待機車両_1班");
        if (App.ds工事.Tables["DB08_B_時間管理_待機車両_2班"] != null) App.ds工事.Tables.Remove("DB08_B_時間管理_待機車両_2班");
        if (App.ds工事.Tables["DB08_C_時間管理_待機車両_3班"] != null) App.ds工事.Tables.Remove("DB08_C_時間管理_待機車両_3班");
        if (App.ds工事.Tables["DB08_D_時間管理_待機車両_4班"] != null) App.ds工事.Tables.Remove("DB08_D_時間管理_待機車両_4班");
        if (App.ds工事.Tables["DB08_E_時間管理_待機車両_5班"] != null) App.ds工事.Tables.Remove("DB08_E_時間管理_待機車両_5班");
        if (App.ds工事.Tables["DB09_自由入力_待機班"] != null) App.ds工事.Tables.Remove("DB09_自由入力_待機班");
        if (App.ds工事.Tables["DB10_自由入力_待機班外出動"] != null) App.ds工事.Tables.Remove("DB10_自由入力_待機班外出動");
        if (App.ds工事.Tables["DB11_自由入力_待機班外待機"] != null) App.ds工事.Tables.Remove("DB11_自由入力_待機班外待機");

        if (App.ds工事.Tables["DB12_西新宿対応"] != null) App.ds工事.Tables.Remove("DB12_西新宿対応");
        
        if (App.ds工事.Tables["DBF1_依頼者"] != null) App.ds工事.Tables.Remove("DBF1_依頼者");
        if (App.ds工事.Tables["DBF2_現場責任者"] != null) App.ds工事.Tables.Remove("DBF2_現場責任者");

    }

    /// <summary>
    /// The first 21 tables come from the database at dsn. DBF1_依頼者 and DBF2_現場責任者 come from
    /// Get故障処理作業呼出データ, which is called without dsn.
    /// </summary>
    public void AddTable(string dsn)
    {        

        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB00_デフォルト設定",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB01_工事情報_処理状況",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB02_工事情報_処理内容",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB03_出勤情報待機班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB04_出勤情報待機班外",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB05_待機班外出動車両",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB06_交通管理工仮設工材料費",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB07_A_工事内容_1班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB07_B_工事内容_2班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB07_C_工事内容_3班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB07_D_工事内容_4班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB07_E_工事内容_5班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB08_A_時間管理_待機車両_1班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB08_B_時間管理_待機車両_2班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB08_C_時間管理_待機車両_3班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB08_D_時間管理_待機車両_4班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB08_E_時間管理_待機車両_5班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB09_自由入力_待機班",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB10_自由入力_待機班外出動",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB11_自由入力_待機班外待機",dsn));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業入力データ("DB12_西新宿対応",dsn));

        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業呼出データ("DBF1_依頼者"));
        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業呼出データ("DBF2_現場責任者"));
    }  
    /// <summary>
    /// Replaces only DBF1_依頼者 in App.ds工事, leaving the other tables as they are, then lets ks
    /// reread; returns true just like Read.
    /// </summary>
    public bool Read_ir()
    {
        if (App.ds工事.Tables["DBF1_依頼者"] != null) App.ds工事.Tables.Remove("DBF1_依頼者");

        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業呼出データ("DBF1_依頼者"));

        ks.read_ir();

        return true;
    }
    /// <summary>
    /// Follows the same pattern as Read_ir, for DBF2_現場責任者, and ends with ks.read_gbs.
    /// </summary>
    public bool Read_gbs()
    {
        if (App.ds工事.Tables["DBF2_現場責任者"] != null) App.ds工事.Tables.Remove("DBF2_現場責任者");

        App.ds工事.Tables.Add(CDb故障処理作業.Get故障処理作業呼出データ("DBF2_現場責任者"));

        ks.read_gbs();

        return true;
    }
}


class ClassCbDbGet
{
    /// <summary>
    /// Each public Get method connects this object and disconnects it around its own queries.
    /// </summary>
    private ClassMdb CMdb = new ClassMdb();
    private string dsn = "";
    private string sql = "";
    private DataTable dt = new DataTable();

    /// <summary>
    /// Both 単価 methods fill this one DataSet, so after calling both it holds 単価_DATA and 単価_西新宿対応
    /// together, and each method returns the same instance.
    /// </summary>
    private DataSet ds単価 = new DataSet();
    private DataSet dscb故障処理作業 = new DataSet();

	/// <summary>
	/// CB用のDBデータの取得
	/// </summary>
	/// <returns></returns>
	public DataSet GetDB_単価DBデータ()
    {
        //使用単価のＤＢを読む
        dsn = App.m_DB_単価;
        // Passing -1 leaves the connect timeout here, and the command timeouts in the queries
        // below, at their defaults.
        CMdb.Connect(dsn, -1);
        Getコンボボックス用DB取得_sub("単価_DATA", ds単価);
        CMdb.Disconnect();

        return ds単価;
    }

    /// <summary>
	/// CB用のDBデータの取得
	/// </summary>
	/// <returns></returns>
	public DataSet GetDB_西新宿対応_単価DBデータ()
    {
        //使用単価のＤＢを読む
        dsn = App.m_DB_単価;
        CMdb.Connect(dsn, -1);
        Getコンボボックス用DB取得_sub("単価_西新宿対応", ds単価);        

        CMdb.Disconnect();

        return ds単価;
    }

    public DataSet GetDB取得_故障処理作業()
    {
        dsn = App.m_Table_CB_inp;
        CMdb.Connect(dsn, -1);

        Getコンボボックス用DB取得_sub("M_CB_01_待機状況", dscb故障処理作業);

        // Queries the same table 100 more times. The returned DataSet therefore holds 101 tables:
        // M_CB_01_待機状況, then M_CB_01_待機状況_1 through M_CB_01_待機状況_100. Each copy is a separate
        // DataTable filled by its own query.
        for (int i = 1; i <= 100; i++) {
            Getコンボボックス用DB取得_sub2("M_CB_01_待機状況", "M_CB_01_待機状況_" + i.ToString() , dscb故障処理作業);
        }

        CMdb.Disconnect();

        return dscb故障処理作業;
    }

   public  void Getコンボボックス用DB取得_sub(string テーブル名, DataSet ds)
    {
        // The table name is concatenated into the SQL text, so it must name a table in the open
        // database; rows come back ordered by ID.
        sql = "SELECT * FROM " + テーブル名 + " ORDER BY ID";
        dt = CMdb.ExecuteSql(sql, -1);
        dt.TableName = テーブル名;
        // Any existing table of the same name is dropped first, so a repeat call replaces it
        // instead of throwing on the duplicate name.
        if (ds.Tables[テーブル名] != null) ds.Tables.Remove(テーブル名);
        ds.Tables.Add(dt);
    }

    /// <summary>
    /// Same as the method above, except that the stored table is named comboテーブル名 while the query
    /// reads MDBテーブル名.
    /// </summary>
    public void Getコンボボックス用DB取得_sub2(string MDBテーブル名,string comboテーブル名, DataSet ds)
    {
        sql = "SELECT * FROM " + MDBテーブル名 + " ORDER BY ID";
        dt = CMdb.ExecuteSql(sql, -1);
        dt.TableName = comboテーブル名;
        if (ds.Tables[comboテーブル名] != null) ds.Tables.Remove(comboテーブル名);
        ds.Tables.Add(dt);
    }
}
