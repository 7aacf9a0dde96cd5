/*
 * Static helpers shared across the program. They round doubles and format them with fixed
 * decimals. They add highlighted heading rows to a DataGridView and toggle cells between editable
 * and grey read-only. They convert DataRow fields and grid cells while tolerating nulls, and they
 * show message boxes and probe whether a file is locked. One helper creates a new folder at
 * App.保存フォルダパス seeded with two template .mdb files. The helpers act only on their arguments or on
 * static App fields and keep no state of their own.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using OfficeOpenXml;

static class sb
{

    #region round用の関数

    /// <summary>
    /// Rounds half away from zero to keta decimal places by working on the magnitude and then
    /// restoring the sign; keta of -1 returns val unchanged. The extra 0.000001 pushes products
    /// that land a hair under .5 because of binary error up to the next unit. With keta 2, 2.345
    /// becomes 234.5, plus 0.500001 truncates to 235, giving 2.35; -2.345 likewise gives -2.35.
    /// </summary>
    public static double Round(Double val,int keta)
    {
            

        if (keta == -1) return val;

        Double p = Math.Pow(10, keta);

        Double t = val;
                
        if (t < 0)
            t = t * -1;

        t = t * p;
        t = Math.Truncate(t + 0.500001);

        t = t / p;

        if (val < 0)
            val = -1 * t;
        else
            val = t;

        return val;
    }

    /// <summary>
    /// Truncates val to two decimals, then maps the hundredths digit onto steps of 0.05. A digit of
    /// 0 keeps the tenth, 1 to 5 adds 0.05 to the tenth, and 6 to 9 moves up to the next tenth. For
    /// example, 3.42 gives 3.45 and 3.47 gives 3.5.
    /// </summary>
    public static double 特殊まるめ01(Double val)
    {
        double seisu = 0;
        double v2 = 0;
        double v3 = 0;
        double v4 = 0;
        double v5 = 0;

        v2 = Math.Truncate(val * 100) * 0.01;

         seisu = Math.Truncate(v2);

         v3 = v2 - seisu;

         v4 = Math.Truncate(v3 * 10);

         v2 = v3 * 10 - v4;
         


         // These bounds test the hundredths digit divided by ten. A negative val leaves that
         // remainder negative, so no branch matches, v5 stays 0 and only the integer part is
         // returned.
         if (0 <= v2 && v2 < 0.1)
         {
             v5 = (v4 * 0.1);
         }
         else if (0.1 <= v2 && v2 <= 0.5)
         {
             v5 = (v4 * 0.1 + 0.05);
         }
         else if (0.5 < v2)
         {
             v5 = (v4 * 0.1 + 0.1);
         }

         return seisu + v5;
    }

    /// <summary>
    /// Raises any fractional part to the next half unit: 2.3 gives 2.5, 2.5 stays 2.5, 2.7 gives 3
    /// and 2.0 stays 2. For a negative non-integer, v1 is negative, no branch matches and 0 is
    /// returned.
    /// </summary>
    public static double 特殊まるめ02( double val)
    {
        double v1 = 0;
        double v2 = 0;
        double v3 = 0;
        v2 = Math.Truncate(val);
        v1 = val - v2;

        if ( v1 > 0.5)
        {
            v3 = (v2 + 1);
        }        
        else if ( 0 < v1 && v1 <= 0.5)
        {
            v3 = (v2 + 0.5);
        }
        else if (v1 == 0)
        {
            v3 = v2;
        }

        return v3;
    }

    #endregion

    #region fmt

    /// <summary>
    /// A keta of 1 to 6 yields that many fixed decimals in the current culture, so 0.5 with keta 2
    /// prints 0.50. A zero, negative or larger keta falls back to the default ToString.
    /// </summary>
    public static string fmt(double v, int keta)
    {
        if (keta <= 0)
        {
            return v.ToString();
        }
        else if (keta == 1)
        {
            return v.ToString("0.0");
        }
        else if (keta == 2)
        {
            return v.ToString("0.00");
        }
        else if (keta == 3)
        {
            return v.ToString("0.000");
        }
        else if (keta == 4)
        {
            return v.ToString("0.0000");
        }
        else if (keta == 5)
        {
            return v.ToString("0.00000");
        }
        else if (keta == 6)
        {
            return v.ToString("0.000000");
        }
        else
        {
            return v.ToString();
        }
        
    }

    #endregion
    /// <summary>
    /// Appends a row with title and v2 in its first two columns and paints every column of that new
    /// row. Despite the names, r walks the columns and c is the new row's index, matching the
    /// grid's column-then-row indexer.
    /// </summary>
    public static void display_title(DataGridView dgv, string title, string v2)
    {
        dgv.Rows.Add(title, v2, "", "");

        int r, c = dgv.Rows.Count - 1;

        for (r = 0; r < dgv.Columns.Count; r++)
            dgv[r, c].Style.BackColor = Color.LightGoldenrodYellow;
    }

    /// <summary>
    /// Adds nothing when d is exactly 0.
    /// </summary>
    public static void display_title(DataGridView dgv, string title, string v2, double d)
    {
        if (d == 0) return;

        dgv.Rows.Add(title, v2, "", "");

        int r, c = dgv.Rows.Count - 1;

        for (r = 0; r < dgv.Columns.Count; r++)
            dgv[r, c].Style.BackColor = Color.LightGoldenrodYellow;

    }

    /// <summary>
    /// Adds nothing when s is empty; a null s still adds the row.
    /// </summary>
    public static void display_title(DataGridView dgv, string title, string v2, string s)
    {
        if (s == "") return;

        dgv.Rows.Add(title, v2, "", "");

        int r, c = dgv.Rows.Count - 1;

        for (r = 0; r < dgv.Columns.Count; r++)
            dgv[r, c].Style.BackColor = Color.LightGoldenrodYellow;
    }

    /// <summary>
    /// 選択されたデータグリッド上の行数を返します
    /// </summary>
    /// <param name="vw"></param>
    /// <returns></returns>
    public static int SelectRowIndex(DataGridView vw)
    {

        // Returns the index of the first entry in SelectedRows, or -1 when no whole row is
        // selected, for example when only individual cells are selected.
        if( vw.SelectedRows.Count > 0){
            return vw.SelectedRows[0].Index;
        }

        return -1;
    }

	public static void MsgStop(string msg, string title)
    {
        System.Windows.Forms.MessageBox.Show(msg, title,
        MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }

    public static void Msg(string msg, string title)
    {
        System.Windows.Forms.MessageBox.Show(msg, title,
        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// The default button is the second one, No, so pressing Enter answers No unless focus is moved
    /// first.
    /// </summary>
    public static DialogResult MsgQ2(string msg, string title)

    {
        return System.Windows.Forms.MessageBox.Show(msg, title,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button2);
    }

    public static void 現在日時取得()
    {
        // Formatted with the current culture's default date and time pattern.
        App.現在日時 = DateTime.Now.ToString();

    }

    /// <summary>
    /// Probes by opening the file for read-write with no sharing allowed; any failure, including
    /// denied access, counts as locked, while a missing file returns false.
    /// </summary>
    public static bool IsFileLocked(string path)
    {
        if (!File.Exists(path))
            return false;

        FileStream stream = null;

        try
        {
            stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }
        catch
        {
            return true;
        }
        finally
        {
            if (stream != null)
                stream.Close();
        }

        return false;
    }

    #region IS

    /// <summary>
    /// DBの値からstring型にします
    /// </summary>
    /// <param name="r"></param>
    /// <param name="columnTitle"></param>
    /// <returns></returns>
    public static string GetS(DataRow r, string columnTitle)
    {
        if (r.IsNull(columnTitle)) return "";

        return r[columnTitle].ToString();
    }

    /// <summary>
    /// string型からint型に変更します
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static int GetInt(string s)
    {
        // Null, empty, non-numeric or out-of-range text all yield 0, because every conversion
        // exception is swallowed below.
        if (s == null) return 0;
        if (s == "") return 0;

        int r = 0;
        try
        {
            r = System.Convert.ToInt32(s);
        }
        catch (Exception)
        {
            r = 0;
        }

        return r;
    }

    public static bool GetBool(DataGridViewCell s)
    {
        if (s.Value == null) return false;
        if (s.Value == DBNull.Value) return false;
        if (s.Value == (object)"") return false;
        
        // Non-empty values go through Convert.ToBoolean, so text must read True or False and a
        // number counts as true when non-zero; any other value throws.
        return System.Convert.ToBoolean(s.Value);
    }

    /// <summary>
    /// DBの値からint型にします
    /// </summary>
    /// <param name="r"></param>
    /// <param name="columnTitle"></param>
    /// <returns></returns>
    public static int GetInt(DataRow r, string columnTitle)
    {
        // Doubles and decimals are cast, which truncates toward zero: 3.9 gives 3 and -3.9 gives
        // -3. Strings go through GetInt(string). Any other type is unboxed directly and must
        // already be an Int32.
        if (r.IsNull(columnTitle)) return 0;
        if (r[columnTitle].GetType() == typeof(System.Double))
            return (int)(double)r[columnTitle];
        else if (r[columnTitle].GetType() == typeof(System.String))
        {
            string p = r[columnTitle].ToString();
            if (p == "") return 0;
            return GetInt(p);
        }
        else if (r[columnTitle].GetType() == typeof(System.Decimal))
            return (int)(decimal)r[columnTitle];

        return (int)r[columnTitle];
    }

    /// <summary>
    /// DBの値からstring型にします
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static string GetS(DataGridViewCell s)
    {
        if (s.Value == null) return "";
        if (s.Value == DBNull.Value) return "";

        return s.Value.ToString();
    }

    public static void Change活性(DataGridView dgv1, int col, int row)
    {

        dgv1.Rows[row].Cells[col].ReadOnly = false;
        // Color.Empty removes the cell's own colour override, so the row or grid default colours
        // show again.
        dgv1.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Empty;
        dgv1.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Empty;

    }
    public static void Change活性_1(DataGridView dgv1, int col, int row)
    {

        dgv1.Rows[row].Cells[col].ReadOnly = false;
        dgv1.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Empty;
        dgv1.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Empty;
        dgv1.Rows[row].Cells[col].Value = "1";
    }


    public static void Change非活性(DataGridView dgv1, int col, int row)
    {
        dgv1.Rows[row].Cells[col].ReadOnly = true;
        dgv1.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Gray;
        dgv1.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Gray;
        // Disabling also clears the value to an empty string; the ComboBox variant below writes 0
        // instead.
        dgv1.Rows[row].Cells[col].Value = "";
    }

    public static void Change活性_ComboBox(DataGridView dgv1, int col, int row)
    {

        dgv1.Rows[row].Cells[col].ReadOnly = false;
        dgv1.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Empty;
        dgv1.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Empty;

    }

    public static void Change非活性_ComboBox(DataGridView dgv1, int col, int row)
    {
        dgv1.Rows[row].Cells[col].ReadOnly = true;
        dgv1.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Gray;
        dgv1.Rows[row].Cells[col].Style.SelectionBackColor = System.Drawing.Color.Gray;
        dgv1.Rows[row].Cells[col].Value = 0;
    }

    public static void 工事フォルダ作成()
    {
        // When the folder already exists, nothing is created or copied; the method only sets
        // App.ErrMessage and returns without throwing, so callers must check that field.
        string path = App.保存フォルダパス;

        if (Directory.Exists(path))
        {
            App.ErrMessage = "入力された名前のフォルダは既に存在します。";
            return;
        }

        Directory.CreateDirectory(path);
        
        // Copies the two template databases from the Def folder under App.m_currentDir and points
        // App.m_DB_工事 and App.m_DB_使用単価 at the copies. File.Copy does not overwrite, which the
        // freshly created folder satisfies.
        File.Copy(App.m_currentDir + "\\Def\\DB_故障処理作業.mdb", path + "\\DB_故障処理作業.mdb");
        App.m_DB_工事 = App.保存フォルダパス + "\\DB_故障処理作業.mdb";

        File.Copy(App.m_currentDir + "\\Def\\DB_故障処理使用単価.mdb", path + "\\DB_故障処理使用単価.mdb");
        App.m_DB_使用単価 = App.保存フォルダパス + "\\DB_故障処理使用単価.mdb";

    }

    

    #endregion

    #region ToStringOrDefault

    /// <summary>
    /// An extension method on any object: a non-null value is formatted through a composite format
    /// string, so format "0.00" turns 1.5 into 1.50. A null value returns null rather than an empty
    /// string.
    /// </summary>
    public static string ToStringOrDefault(this object value, string format = "")
    {
        if (value != null)
        {
            return string.Format("{0:" + format + "}", value);
        }

        return null;
    }

    #endregion
}
