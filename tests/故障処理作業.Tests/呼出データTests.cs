/*
 * Exercises the requester and site-manager lists on the input form: enter a row, register it into
 * the call-data database, read it back, then select it into the current job. The constructor
 * copies the database named by App.m_Table_Def_呼出 into the test's job folder and repoints that
 * setting, so registrations only touch the copy. It then starts a blank inp and opens the form on
 * the folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 故障処理作業.Tests
{
    /// <summary>依頼者・現場責任者の一覧: 選択と登録を、呼出データの写しに対して画面から。</summary>
    public class 呼出データTests : 工事フォルダTest
    {
        private readonly Form入力画面 画面 = new Form入力画面();

        public 呼出データTests()
        {
            string 写し = Path.Combine(工事フォルダ, "DB_呼出データ.mdb");
            // The stored path uses backslashes, so they are turned into forward slashes before
            // File.Copy.
            File.Copy(App.m_Table_Def_呼出.Replace('\\', '/'), 写し);
            App.m_Table_Def_呼出 = 写し;
            App.dt.ks.inp = new C故障処理作業Inp();
            画面.開く(工事フォルダ);
        }

        /// <summary>
        /// A negative row leaves nothing selected; the last test uses this to check that
        /// registering then writes nothing.
        /// </summary>
        private static void 選ぶ(DataGridView dgv, int row)
        {
            dgv.ClearSelection();
            if (row >= 0) dgv.Rows[row].Selected = true;
        }

        [Fact]
        public void 依頼者を登録すると読み直しても残り_選択で工事に入る()
        {
            画面.dgv依頼者.Rows[3].Cells["依頼者1_手入力"].Value = "下水道局";
            画面.dgv依頼者.Rows[3].Cells["依頼者連絡先_手入力"].Value = "03-1111-2222";
            選ぶ(画面.dgv依頼者, 3);

            画面.依頼者登録();

            // Registration records the selected row index in App.選択row.
            Assert.Equal(3, App.選択row);
            App.dt.ks.inp.ir.C依頼者list.Clear();
            App.dt.Read_ir();
            Assert.Equal("下水道局", App.dt.ks.inp.ir.C依頼者list[3].依頼者1_手入力);
            // Row 2 stays empty, showing that only the selected row was written.
            Assert.Equal("", App.dt.ks.inp.ir.C依頼者list[2].依頼者1_手入力);

            // 表示 refills the grids from the reloaded lists before selecting, so 依頼者選択 copies
            // values that came from the database.
            画面.表示();
            選ぶ(画面.dgv依頼者, 3);
            画面.依頼者選択();
            Assert.Equal("下水道局", App.dt.ks.inp.依頼者1_手入力);
            Assert.Equal("03-1111-2222", App.dt.ks.inp.依頼者連絡先_手入力);
        }

        [Fact]
        public void 現場責任者を登録すると読み直しても残り_選択で工事に入る()
        {
            画面.dgv現場責任者.Rows[19].Cells[0].Value = "責任 一郎";
            選ぶ(画面.dgv現場責任者, 19);

            画面.現場責任者登録();

            App.dt.ks.inp.gbs.C現場責任者list.Clear();
            App.dt.Read_gbs();
            Assert.Equal("責任 一郎", App.dt.ks.inp.gbs.C現場責任者list[19].現場責任者_手入力);

            画面.表示();
            選ぶ(画面.dgv現場責任者, 19);
            画面.現場責任者選択();
            Assert.Equal("責任 一郎", App.dt.ks.inp.現場責任者名_手入力);
        }

        [Fact]
        public void 行を選ばずに登録しても何も書かない()
        {
            画面.dgv依頼者.Rows[0].Cells["依頼者2_手入力"].Value = "書かれない";
            選ぶ(画面.dgv依頼者, -1);

            画面.依頼者登録();

            // With no selection, 選択row is -1 and the edited cell never reaches DBF1_依頼者.
            Assert.Equal(-1, App.選択row);
            App.dt.Read_ir();
            Assert.Equal("", App.ds工事.Tables["DBF1_依頼者"].Rows[0]["依頼者2"]);
        }
    }
}
