/// <summary>
/// Is one line item held by C内訳書Data. All values, including quantities and amounts, are stored as
/// text and start empty.
/// </summary>
public class C完了届
{
    public string 名称_手入力 = "";
    public string 形状_手入力 = "";
    public string 単位_手入力 = "";
    public string 数量_手入力 = "";
    public string 単価_手入力 = "";
    public string 金額_手入力 = "";
    public string 人数_手入力 = "";

    public string 施工区分_手入力 = "";

    public string 単価番号_手入力 = "";
   

    public string メンテコード = "";


}
