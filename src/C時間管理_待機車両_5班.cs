/// <summary>
/// Holds one 台数 value as text, starting empty.
/// </summary>
public class C時間管理_待機車両_5班
{
    public string 台数 = "";
}
