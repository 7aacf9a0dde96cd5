/// <summary>
/// Holds four hand-entered text values as 昼間 and 深夜間 pairs, all starting empty.
/// </summary>
public class C自由入力待機班
{
    public string 昼間計算値_手入力 = "";
    public string 昼間精算値_手入力 = "";
    public string 深夜間計算値_手入力 = "";
    public string 深夜間精算値_手入力 = "";
}
