/*
 * Keeps two independent lists of the same row type. Each listAdd method appends exactly one blank
 * row to its own list and leaves the other list unchanged.
 */
using System.Collections.Generic;

public class C土砂量管フサ計算書Data
{


    public List<C土砂量_管フサ計算書> 土砂量計算書list = new List<C土砂量_管フサ計算書>();

    public List<C土砂量_管フサ計算書> 管フサ計算書list = new List<C土砂量_管フサ計算書>();


    public void 土砂量計算書listAdd()
    {

        C土砂量_管フサ計算書 C土砂量計算書1 = new C土砂量_管フサ計算書();
        土砂量計算書list.Add(C土砂量計算書1);


    }

    public void 管フサ計算書listAdd()
    {

        C土砂量_管フサ計算書 C管フサ計算書1 = new C土砂量_管フサ計算書();
        管フサ計算書list.Add(C管フサ計算書1);


    }

}
