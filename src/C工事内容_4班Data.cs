/*
 * C工事内容_4班listAdd appends 100 blank rows per call. Clear resets rows 0 to 99 in place, setting the
 * code to 0 and the text to empty, and leaves any further rows untouched.
 */
using System.Collections.Generic;

public class C工事内容_4班Data
{
    public List<C工事内容_4班> C工事内容_4班list = new List<C工事内容_4班>();



    public void C工事内容_4班listAdd()
    {

        for (int i = 0; i < 100; i++)
        {
            C工事内容_4班 C工事内容_4班1 = new C工事内容_4班();
            C工事内容_4班list.Add(C工事内容_4班1);
        }


    }

    public void Clear()
    {
        // Throws ArgumentOutOfRangeException if listAdd has not run first.
        for (int i = 0; i < 100; i++)
        {
            C工事内容_4班list[i].待機状況_code = 0;
            C工事内容_4班list[i].開始時刻_手入力 = "";
            C工事内容_4班list[i].終了時刻_手入力 = "";
            C工事内容_4班list[i].待機場所_手入力 = "";
            C工事内容_4班list[i].備考1_手入力 = "";
            C工事内容_4班list[i].備考2_手入力 = "";

        }

    }

}
