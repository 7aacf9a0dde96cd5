/// <summary>
/// A single instance of this class is created as the static App.work field.
/// </summary>
public class C故障処理作業Work
{

   public void InpSetWork(int row,C故障処理作業Inp inp, C故障処理作業InpV inpV)
    {



    }

}
