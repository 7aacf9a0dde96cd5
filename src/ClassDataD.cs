using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows;


class ClassDataD
{   
    public ClassData_Base bs = new ClassData_Base();
    public C故障処理作業 ks = new C故障処理作業();

    public ClassDataD()
    {
    }

    ~ClassDataD()
    {
    }

    public void 故障処理作業DATAread()
    {
        C故障処理作業Inp inp = new C故障処理作業Inp();
        C故障処理作業InpV inpV = new C故障処理作業InpV();
        C故障処理作業Work work = new C故障処理作業Work();

        ks.read();
    }

}
