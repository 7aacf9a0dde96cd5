/*
 * Holds program-wide state in public static fields: folder and database file paths, DataSets
 * loaded from those databases, the current selection, area codes, totals and shared helper
 * instances. start builds every path from the folder of the running assembly, then fills the
 * unit-price and combo DataSets through CDbGet. Code that reads those paths or DataSets before
 * start has run sees empty strings, empty DataSets or null. Fields that start does not set keep
 * their initial values until other code assigns them.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

using System.Reflection;

class App
{
    public static string m_version = "2020/XX/XX版";

    public static string m_currentDir = "";
    public static string 現在日時 = "";
    public static string m_dbDir = "";
    public static string m_dataDir = "";
    public static string m_defDir = "";

    public static string m_defFile = "";
    public static string m_SaveFile = "";
    public static string m_DelFile = "";

    public static string 出力Excel_Dir = "";

    public static string m_Table_CB_inp = "";
    public static string m_Table_Def = "";
    public static string m_Table_Def_呼出 = "";
    public static string ErrMessage = "";

    public static string 新規登録工事名 = "";
    public static string 選択中工事名 = "";
    public static int 選択中工事番号 = 0;

    public static string 工事名 = "";

    public static C故障処理作業 C故障処理作業 = new C故障処理作業();

	public static string m_DB_単価 = "";
    public static string m_DB_工事 = "";
    public static string m_DB_使用単価 = "";

    public static string 保存フォルダパス = "";
    public static string フォルダダイアログ選択フォルダパス = "";

    public static int 施工地域code = -1;
    public static int 処分工地域code = -1;
    public static string 施工地域広域 = "";
    public static string 施工地域名称 = "";


    public static int 選択row = -1;
    public static int 呼出code = 0;
    public static bool OK = false;

    public static string m_選任届 = "";
    public static string m_発生量報告書 = "";
    public static string m_清掃土砂 = "";
    public static string m_土砂量_管フサ計算書 = "";
    public static string m_異常箇所報告書 = "";
    public static string m_写真帳 = "";
    public static string m_内訳書確認用 = "";
    public static string m_完了届_内訳書 = "";

    public static int 単価 = 0;
    public static string 形状 = "";
	public static string 名称 = "";
    public static string 単価番号 = "";
    public static bool 開くフラグ =  true;

    public static double 合計_土砂重量 = 0;

    /// <summary>
    /// Each array has 10 elements, and they start as null rather than empty strings.
    /// </summary>
    public static string[] 時間計算結果1 = new string[10];
    public static string[] 時間計算結果2 = new string[10];
    public static string[] 時間計算結果3 = new string[10];

    /// <summary>
    /// 時間計算結果1/2/3 の表示行番号 (Num0 … Num9 が各配列の 10 スロットに対応)。
    /// </summary>
    public enum 結果表示FLAG { Num0, Num1, Num2, Num3, Num4, Num5, Num6, Num7, Num8, Num9 }

    public static double 計=0;
    public static double 消費税=0;
    public static double 合計=0;

    public static string 工事内容1 = "";
    public static string 工事内容2 = "";

    public static double 時間管理_昼間;
    public static double 時間管理_夜間;

    public static string R年度情報 = "R7";


    public static DataSet ds単価DB=new DataSet();
    public static DataSet ds工事 = new DataSet();
    
    /// <summary>
    /// The private setter means only App assigns it, which start does. It has no initializer,
    /// unlike ds単価DB, so it stays null until start runs.
    /// </summary>
    public static DataSet ds単価DB_西新宿対応 { get; private set; }

    public static DataSet dsCombo_故障処理作業 = new DataSet();
    
    /// <summary>
    /// These helpers are created during App's static initialization, so every caller of App shares
    /// the same instances.
    /// </summary>
    public static ClassData dt = new ClassData();
    public static ClassCbDbGet CDbGet = new ClassCbDbGet();
    public static C故障処理作業Inp inp = new C故障処理作業Inp();
    public static C故障処理作業InpV inpV = new C故障処理作業InpV();
    public static C故障処理作業Work work = new C故障処理作業Work();

    public static List<string> 工事名list = new List<string>();

    public static void start()
    {
        // Uses the assembly's folder rather than the current working directory. The Data, DB and
        // Def folders are therefore found next to the executable wherever the program is started
        // from.
        m_currentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        m_dataDir = m_currentDir + @"\Data";
        m_dbDir = m_currentDir + @"\DB";
        m_defDir = m_currentDir + @"\Def";

        m_DB_単価 = m_dbDir + @"\data.mdb";
        m_Table_CB_inp = m_dbDir + @"\DB_CB_inp.mdb";

        m_Table_Def = m_defDir + @"\DB_故障処理作業.mdb";
        m_Table_Def_呼出 = m_defDir + @"\DB_呼出データ.mdb";

        // Each call replaces the DataSet assigned at startup with the one CDbGet returns.
        ds単価DB = CDbGet.GetDB_単価DBデータ();
        ds単価DB_西新宿対応 = CDbGet.GetDB_西新宿対応_単価DBデータ();

        dsCombo_故障処理作業 = CDbGet.GetDB取得_故障処理作業();



    }

}
