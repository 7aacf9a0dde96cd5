using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 故障処理作業.Tests
{
    /// <summary>Starts the program's data (App.start) and makes a fresh job folder for each test.</summary>
    public abstract class 工事フォルダTest : IDisposable
    {
        protected readonly string 工事フォルダ;

        protected 工事フォルダTest()
        {
            App.start();
            App.ErrMessage = "";
            App.保存フォルダパス = Path.Combine(Path.GetTempPath(), "故障処理作業_" + Guid.NewGuid().ToString("N"));
            工事フォルダ = App.保存フォルダパス;
            sb.工事フォルダ作成();
        }

        public void Dispose()
        {
            if (Directory.Exists(工事フォルダ)) Directory.Delete(工事フォルダ, true);
        }
    }
}
