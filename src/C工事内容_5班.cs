/// <summary>
/// Holds one row of hand-entered times and notes, and 待機状況_code defaults to 0.
/// </summary>
public class C工事内容_5班
{
    public int 待機状況_code;
    public string 開始時刻_手入力 = "";
    public string 終了時刻_手入力 = "";
    public string 待機場所_手入力 = "";
    public string 備考1_手入力 = "";
    public string 備考2_手入力 = "";
}
