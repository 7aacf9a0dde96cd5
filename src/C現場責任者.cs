/// <summary>
/// Holds one hand-entered text value, starting empty.
/// </summary>
public class C現場責任者
{
    public string 現場責任者_手入力 = "";
}
