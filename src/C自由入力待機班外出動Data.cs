/*
 * C自由入力待機班外出動listAdd appends 28 blank entries per call, written as 8 + 10 + 10. Clear blanks all
 * four fields of entries 0 to 27 in place.
 */
using System.Collections.Generic;

public class C自由入力待機班外出動Data
{



    public List<C自由入力待機班外出動> C自由入力待機班外出動list = new List<C自由入力待機班外出動>();



    public void C自由入力待機班外出動listAdd()
    {

        for (int i = 0; i < (8 + 10 + 10); i++)
        {
            C自由入力待機班外出動 C自由入力待機班外出動1 = new C自由入力待機班外出動();
            C自由入力待機班外出動list.Add(C自由入力待機班外出動1);
        }


    }

    public void Clear()
    {
        // This bound must stay equal to the one in listAdd, because a larger bound throws
        // ArgumentOutOfRangeException.
        for (int i = 0; i < (8 + 10 + 10); i++)
        {
            C自由入力待機班外出動list[i].昼間計算値_手入力 = "";
            C自由入力待機班外出動list[i].昼間精算値_手入力 = "";
            C自由入力待機班外出動list[i].深夜間計算値_手入力 = "";
            C自由入力待機班外出動list[i].深夜間精算値_手入力 = "";

        }

    }

}
