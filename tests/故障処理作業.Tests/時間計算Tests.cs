using Xunit;

namespace 故障処理作業.Tests
{
    public class 時間計算Tests
    {
        [Fact]
        public void 待機班_平日昼の出動は説明と半時間丸めの数量を出す()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.出動タイプ_code = 0;
            inp.待機班_出動指示_年_手入力 = "7";
            inp.待機班_出動指示_月_手入力 = "6";
            inp.待機班_出動指示_日_手入力 = "2";
            inp.待機班_出動報告時間_時_手入力 = "9";
            inp.待機班_出動報告時間_分_手入力 = "0";
            inp.待機班_完了報告時間_時_手入力 = "12";
            inp.待機班_完了報告時間_分_手入力 = "15";
            inp.待機班_控除時間_時間_手入力 = "";
            inp.待機班_控除時間_分_手入力 = "";

            var c = new Class時間計算();
            c.時間計算();

            Assert.Equal("待機班【平日 昼】\n", App.時間計算結果1[0]);
            Assert.Equal("出動時間 = 完了報告時間 - 出動報告時間 - 控除時間\n", App.時間計算結果1[1]);
            Assert.EndsWith(" - 00:00 = 3時間15分\n", App.時間計算結果2[1]);
            Assert.Equal(" = 3.5H\n", App.時間計算結果3[1]);
            Assert.Equal(3.5, c.数量1);
            Assert.Null(App.時間計算結果1[2]);
        }

        [Fact]
        public void 待機班外_17時15分をまたぐ出動は昼夜に分けて調整時間を夜に寄せる()
        {
            C故障処理作業Inp inp = App.dt.ks.inp;
            inp.待機班外_出動指示_年_手入力 = "7";
            inp.待機班外_出動指示_月_手入力 = "6";
            inp.待機班外_出動指示_日_手入力 = "2";
            inp.待機班外_出動報告時間_時_手入力 = "16";
            inp.待機班外_出動報告時間_分_手入力 = "00";
            inp.待機班外_完了報告時間_時_手入力 = "19";
            inp.待機班外_完了報告時間_分_手入力 = "00";
            inp.待機班外_控除時間_時間_手入力 = "";
            inp.待機班外_超勤控除時間_時間_手入力 = "";

            var c = new Class時間計算_班外();
            c.時間計算_班外();

            Assert.Equal("待機班外【昼 出動】\n", App.時間計算結果1[0]);
            Assert.Equal("出動時間(夜) = 出動時間(夜) - 調整時間 = 2.0H -0.5H = 1.5H\n", App.時間計算結果1[7]);
            Assert.Equal(" = -0.5H\n", App.時間計算結果3[4]);
            Assert.Equal(1.5, c.数量1);
            Assert.Equal(1.5, c.数量2);
            Assert.Equal(0, c.昼夜1);
            Assert.Equal(1, c.昼夜2);
        }
    }
}
