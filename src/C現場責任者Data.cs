/*
 * C現場責任者listAdd appends 20 blank entries per call. Clear blanks entries 0 to 19, so listAdd must
 * run first to avoid ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

public class C現場責任者Data
{
    public List<C現場責任者> C現場責任者list = new List<C現場責任者>();


    public void C現場責任者listAdd()
    {

        for (int i = 0; i < 20; i++)
        {
            C現場責任者 C現場責任者1 = new C現場責任者();
            C現場責任者list.Add(C現場責任者1);
        }


    }

    public void Clear()
    {
        for (int i = 0; i < 20; i++)
        {
            C現場責任者list[i].現場責任者_手入力 = "";
        }

    }

}
