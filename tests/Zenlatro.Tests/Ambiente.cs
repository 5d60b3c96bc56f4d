using System;
using System.IO;
using Xunit;
using Zenlatro;
using Zenlatro.Windows;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenlatro.Tests
{
    /// <summary>
    /// La finestra principale come la crea Program.Main, in una cartella di lavoro temporanea
    /// </summary>
    public abstract class Ambiente
    {
        static Ambiente()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "zenlatro_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            Directory.SetCurrentDirectory(cartella);
            ZenlatroClass.mainP = new FrmPrincipale();
        }
    }
}
