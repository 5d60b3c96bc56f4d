using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Forms;
using Xunit;
using Zenlatro;
using Zenlatro.Windows;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenlatro.Tests
{
    /// <summary>
    /// La finestra principale come la crea Program.Main (con le impostazioni di src/App.config), in una cartella di lavoro temporanea
    /// </summary>
    public abstract class Ambiente
    {
        /// <summary>
        /// Runs once per test process. Every test shares this temporary folder as its current
        /// directory, so relative paths such as Path.GetFullPath("fonia.wav") resolve inside it.
        /// </summary>
        static Ambiente()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "zenlatro_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            Directory.SetCurrentDirectory(cartella);
            // mainP is set here because ChiudiMessaggi never closes ZenlatroClass.mainP.
            ZenlatroClass.mainP = new FrmPrincipale();
        }

        protected Ambiente()
        {
            // BackgroundWorker events are raised through the SynchronizationContext current when
            // the worker starts. This makes them come back on the test thread whenever Attendi or
            // a modal loop pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Elabora i messaggi della finestra finché la condizione è vera (al più 20 secondi)
        /// </summary>
        protected static void Attendi(Func<bool> condizione)
        {
            Stopwatch tempo = Stopwatch.StartNew();
            // The loop gives up after 20000 ms. The condition is then checked once more, so a
            // timeout fails the test instead of hanging it.
            while (!condizione() && tempo.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condizione());
        }

        protected static T Campo<T>(object oggetto, string nome)
        {
            return (T)oggetto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(oggetto);
        }

        protected static void Chiama(object oggetto, string metodo, params object[] argomenti)
        {
            oggetto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(oggetto, argomenti);
        }

        /// <summary>
        /// Chiude le finestre modali che il codice mostra (le finestre aperte diverse dalla principale); se sono dati,
        /// sceglie la centrale di prova alla porta, dà il file ai dialoghi dei file e risponde Sì alle domande col titolo conferma
        /// </summary>
        protected static System.Windows.Forms.Timer ChiudiMessaggi(System.Collections.Generic.List<string> testi,
            int porta = 0, string file = null, string conferma = null)
        {
            // A Windows Forms timer ticks only while messages are pumped, for example inside the
            // modal loops the code under test opens. Disposing the returned timer through the
            // caller's using block stops it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied first because closing a form removes it from
                // Application.OpenForms, and changing that collection during the foreach would
                // throw.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (f == ZenlatroClass.mainP || !f.Visible) continue;
                    testi.Add(f.Text);
                    // Any form whose top-level ComboBox has TabIndex 1 is treated as a file
                    // dialog.
                    ComboBox nomeFile = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.TabIndex == 1);
                    if (f is FrmChooseConnection && porta > 0)
                    {
                        Campo<NumericUpDown>(f, "numPorta").Value = porta;
                        Chiama(f, "btnOk_Click", null, EventArgs.Empty);
                    }
                    else if (file != null && nomeFile != null)
                    {
                        nomeFile.Text = file;
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    else if (f.Text == conferma)
                        f.DialogResult = DialogResult.Yes;
                    else
                        f.Close();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
