/*
 * C処分工listAdd appends four blank entries per call, and Clear blanks the first four in place, so
 * Clear needs at least one listAdd call first.
 */
using System.Collections.Generic;

public class C処分工Data
{
    public List<C処分工> C処分工list = new List<C処分工>();
    
  

    public void C処分工listAdd()
    {
      
        for (int i = 0; i < 4; i++)
        {
            C処分工 C処分工1 = new C処分工();


            C処分工list.Add(C処分工1);
        }


    }

    
    public void Clear()
    {
        // Indexes 0 to 3 directly, so a list with fewer than four entries throws
        // ArgumentOutOfRangeException.
        for (int i = 0; i < 4; i++)
        {
            C処分工list[i].計算値_手入力 = "";
            C処分工list[i].換算値_手入力 = "";
            C処分工list[i].実測値_手入力 = "";
            C処分工list[i].容積換算値_手入力 = "";
        }
    }

   

}
