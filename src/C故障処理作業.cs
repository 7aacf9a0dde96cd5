/*
 * Bundles several data objects around one C故障処理作業Inp. Each read call is forwarded to inp with
 * index 0. update and insert hand a given C故障処理作業Inp to C故障処理作業DB, using the caller's connection
 * and transaction.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows;

public class C故障処理作業
{
    public C故障処理作業Inp inp = new C故障処理作業Inp();
    public C故障処理作業Inp inp2 = new C故障処理作業Inp();
    public C故障処理作業InpV inpV = new C故障処理作業InpV();
    public C故障処理作業Work work = new C故障処理作業Work();
    public C内訳書Data ku = new C内訳書Data();
    public C土砂量管フサ計算書Data dk = new C土砂量管フサ計算書Data();
    public C故障処理作業DB C故障処理作業DB = new C故障処理作業DB();
    private ClassMdb CMdb = new ClassMdb();
    private string dsn = "";
    private string sql = "";
    private DataTable dt = new DataTable();
    private System.Data.DataSet ds = new DataSet();

    public string 備考 = "";

    public void read()
    {
        this.inp.read(0);
    }

    public void read_ir()
    {
        this.inp.read_ir(0);
    }
    public void read_gbs()
    {
        this.inp.read_gbs(0);
    }

    public void update(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn)
    {
        this.C故障処理作業DB.DB更新(inp, _con, _trn);
    }

    /// <summary>
    /// The optional flag defaults to false and is passed unchanged to DB追加; committing or rolling
    /// back stays with the caller that owns _con and _trn.
    /// </summary>
    public void insert(C故障処理作業Inp inp, OleDbConnection _con, OleDbTransaction _trn,  bool 西新宿対応=false)
    {

        this.C故障処理作業DB.DB追加(inp, _con, _trn, 西新宿対応);

    }    
}
