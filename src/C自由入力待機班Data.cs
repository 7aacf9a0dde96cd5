/*
 * C自由入力待機班listAdd appends 11 blank entries per call. Clear blanks all four fields of entries 0 to
 * 10 and throws ArgumentOutOfRangeException if listAdd has not run.
 */
using System.Collections.Generic;

public class C自由入力待機班Data
{



    public List<C自由入力待機班> C自由入力待機班list = new List<C自由入力待機班>();



    public void C自由入力待機班listAdd()
    {

        for (int i = 0; i < 11; i++)
        {
            C自由入力待機班 C自由入力待機班1 = new C自由入力待機班();
            C自由入力待機班list.Add(C自由入力待機班1);
        }


    }

    public void Clear()
    {
        for (int i = 0; i < 11; i++)
        {
            C自由入力待機班list[i].昼間計算値_手入力 = "";
            C自由入力待機班list[i].昼間精算値_手入力 = "";
            C自由入力待機班list[i].深夜間計算値_手入力 = "";
            C自由入力待機班list[i].深夜間精算値_手入力 = "";

        }

    }

}
