/*
 * C自由入力待機班外待機listAdd appends 28 blank entries per call. Clear blanks both fields of entries 0 to
 * 27 and throws ArgumentOutOfRangeException if listAdd has not run.
 */
using System.Collections.Generic;

public class C自由入力待機班外待機Data
{

    public List<C自由入力待機班外待機> C自由入力待機班外待機list = new List<C自由入力待機班外待機>();



    public void C自由入力待機班外待機listAdd()
    {

        for (int i = 0; i < 28; i++)
        {
            C自由入力待機班外待機 C自由入力待機班外待機1 = new C自由入力待機班外待機();
            C自由入力待機班外待機list.Add(C自由入力待機班外待機1);
        }


    }

    public void Clear()
    {
        for (int i = 0; i < 28; i++)
        {

            C自由入力待機班外待機list[i].昼間精算値_手入力 = "";
            C自由入力待機班外待機list[i].深夜間精算値_手入力 = "";

        }

    }

}
