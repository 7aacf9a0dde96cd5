/// <summary>
/// InpSetInpV copies four hour and minute text fields from C故障処理作業Inp as integers. Empty text
/// becomes 0 and "07" becomes 7, while non-numeric text makes int.Parse throw FormatException.
/// </summary>
public class C故障処理作業InpV
{

    public int 待機班_出動指示_時_手入力;
    public int 待機班_出動指示_分_手入力;

    public int 待機班外_出動指示_時_手入力;
    public int 待機班外_出動指示_分_手入力;



    public void InpSetInpV(C故障処理作業Inp inp)
    {

        待機班_出動指示_時_手入力 = inp.待機班_出動指示_時_手入力 == "" ? 0 : int.Parse(inp.待機班_出動指示_時_手入力);
        待機班_出動指示_分_手入力 = inp.待機班_出動指示_分_手入力 == "" ? 0 : int.Parse(inp.待機班_出動指示_分_手入力);

        待機班外_出動指示_時_手入力 = inp.待機班外_出動指示_時_手入力 == "" ? 0 : int.Parse(inp.待機班外_出動指示_時_手入力);
        待機班外_出動指示_分_手入力 = inp.待機班外_出動指示_分_手入力 == "" ? 0:int.Parse(inp.待機班外_出動指示_分_手入力);



    }
}
