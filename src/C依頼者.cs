/// <summary>
/// Holds three hand-entered text values for one entry, each starting empty.
/// </summary>
public class C依頼者
{
    public string 依頼者1_手入力 = "";
    public string 依頼者2_手入力 = "";
    public string 依頼者連絡先_手入力 = "";
}
