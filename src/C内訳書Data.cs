/*
 * Keeps the list of C完了届 line items. C完了届listAdd appends one blank item per call. Clear resets the
 * text fields of whatever items are present, so it works on a list of any length, including an
 * empty one.
 */
using System.Collections.Generic;

public class C内訳書Data
{
    public List<C完了届> C完了届list = new List<C完了届>();

    public void C完了届listAdd()
    {
       
          C完了届 C完了届1 = new C完了届();
            C完了届list.Add(C完了届1);
       


    }

    public void Clear(int 列数)
    {
        // Bounded by Count, so this loop never indexes past the end. Items are blanked rather than
        // removed, so the list keeps its length.
        for (int i = 0; i < C完了届list.Count; i++)
        {
            C完了届list[i].名称_手入力 = "";
            C完了届list[i].形状_手入力 = "";
            C完了届list[i].単位_手入力 = "";
            C完了届list[i].数量_手入力 = "";

            C完了届list[i].人数_手入力 = "";
            
            
            C完了届list[i].単価_手入力 = "";
            C完了届list[i].金額_手入力 = "";
            C完了届list[i].施工区分_手入力 = "";
            C完了届list[i].単価番号_手入力 = "";

            C完了届list[i].メンテコード = "";

        }

    }

}
