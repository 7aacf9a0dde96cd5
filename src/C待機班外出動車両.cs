/// <summary>
/// Holds one C待機班外出動車両 entry with two text fields, both starting empty.
/// </summary>
public class C待機班外出動車両
{
    public string 単価計算用_手入力 = "";
    public string 処理票印刷用_手入力 = "";
}
