/// <summary>
/// Is the row type shared by both lists in C土砂量管フサ計算書Data. Numeric fields start at 0 and text
/// fields start empty.
/// </summary>
public class C土砂量_管フサ計算書
{


    public double 数量m = 0;
    public double 数量m2 = 0;
    public double 重量 = 0;
    public double 重量2 = 0;
    public double V2 = 0;

    public string 路線番号 = "";
    public string 管種管径 = "";
    public string 土砂深 = "";
    public string 土砂深2 = "";
    public string 施工区分 = "";
    public string 備考 = "";

}
