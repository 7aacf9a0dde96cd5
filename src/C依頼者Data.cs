/*
 * C依頼者listAdd appends 20 blank entries per call, and Clear blanks the first 20 in place, so Clear
 * needs listAdd called first.
 */
using System.Collections.Generic;

public class C依頼者Data
{
    public List<C依頼者> C依頼者list = new List<C依頼者>();



    public void C依頼者listAdd()
    {

        for (int i = 0; i < 20; i++)
        {
            C依頼者 C依頼者1 = new C依頼者();
            C依頼者list.Add(C依頼者1);
        }


    }

    public void Clear()
    {
        // Throws ArgumentOutOfRangeException if fewer than 20 entries exist.
        for (int i = 0; i < 20; i++)
        {
            C依頼者list[i].依頼者1_手入力 = "";
            C依頼者list[i].依頼者2_手入力 = "";
            C依頼者list[i].依頼者連絡先_手入力 = "";

        }

    }

}
