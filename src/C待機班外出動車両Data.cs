/*
 * C待機班外出動車両listAdd appends 30 blank entries per call. Clear blanks both fields of entries 0 to 29
 * and throws ArgumentOutOfRangeException if fewer entries exist.
 */
using System.Collections.Generic;

public class C待機班外出動車両Data
{
    public List<C待機班外出動車両> C待機班外出動車両list = new List<C待機班外出動車両>();



    public void C待機班外出動車両listAdd()
    {

        for (int i = 0; i < 30; i++)
        {
            C待機班外出動車両 C待機班外出動車両1 = new C待機班外出動車両();
            C待機班外出動車両list.Add(C待機班外出動車両1);
        }


    }

    public void Clear()
    {
        for (int i = 0; i < 30; i++)
        {

            C待機班外出動車両list[i].単価計算用_手入力 = "";
            C待機班外出動車両list[i].処理票印刷用_手入力 = "";
        }

    }

}
