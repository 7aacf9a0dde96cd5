/// <summary>
/// Holds four hand-entered text values for one C処分工 entry, each starting empty.
/// </summary>
public class C処分工
{
    public string 計算値_手入力 = "";
    public string 換算値_手入力 = "";
    public string 実測値_手入力 = "";
    public string 容積換算値_手入力 = "";
}
