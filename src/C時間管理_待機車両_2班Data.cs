/*
 * C時間管理_待機車両_2班listAdd appends 30 blank entries per call. Clear blanks 台数 in entries 0 to 29 and
 * throws ArgumentOutOfRangeException if fewer entries exist.
 */
using System.Collections.Generic;

public class C時間管理_待機車両_2班Data
{
    public List<C時間管理_待機車両_2班> C時間管理_待機車両_2班list = new List<C時間管理_待機車両_2班>();



    public void C時間管理_待機車両_2班listAdd()
    {

        for (int i = 0; i < 30; i++)
        {
            C時間管理_待機車両_2班 C時間管理_待機車両_2班1 = new C時間管理_待機車両_2班();
            C時間管理_待機車両_2班list.Add(C時間管理_待機車両_2班1);
        }


    }

    public void Clear()
    {
        for (int i = 0; i < 30; i++)
        {

            C時間管理_待機車両_2班list[i].台数 = "";
        }

    }

}
