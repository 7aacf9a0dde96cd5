/*
 * Entry point: turns on visual styles, runs App.start before the main form is built, then runs
 * Form入力画面 until it closes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("故障処理作業.Tests")]

namespace 故障処理作業
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            App.start();
            Application.Run(new Form入力画面());
        }
    }
}
