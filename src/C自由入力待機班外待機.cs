/// <summary>
/// Holds only the two 精算値 text fields, both starting empty.
/// </summary>
public class C自由入力待機班外待機
{

    public string 昼間精算値_手入力 = "";
    public string 深夜間精算値_手入力 = "";
 }
