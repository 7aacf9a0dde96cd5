/*
 * Holds a ClassData_Base and a C故障処理作業, and 故障処理作業DATAread forwards to that C故障処理作業's read.
 */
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
        ks.read();
    }

}
