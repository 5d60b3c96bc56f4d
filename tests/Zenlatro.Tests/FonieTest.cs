/*
 * Drives the voice-message panel ctrlFonie and GestioneFonie against a CentraleDiProva, calling
 * private handlers and reading private fields through Ambiente's Chiama and Campo. Tests that open
 * dialogs wrap the call in ChiudiMessaggi. Its WinForms timer keeps ticking inside the modal
 * loops, picks the test central's port, fills file names into file dialogs and records every
 * window title in order. Audio for the first test comes from the external sox tool, and the last
 * test checks a WAV written by FrmSpeech.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;
using CoreLib.PopUp;
using Xunit;
using Zenlatro.EEprom;
using Zenlatro.Windows.Panels;

namespace Zenlatro.Tests
{
    public class FonieTest : Ambiente
    {
        /// <summary>
        /// Runs sox without the shell, so the executable must be found on the path, then waits and
        /// fails the test on any non-zero exit code.
        /// </summary>
        static void Sox(string argomenti)
        {
            using (Process p = Process.Start(new ProcessStartInfo("sox", argomenti) { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void FoniaDaWavArrivaNellaCentrale()
        {
            CentraleDiProva prova = new CentraleDiProva();
            // The test presets header entry 0 to 2. After the upload, entry 1 must hold 6 and the
            // flash from offset 2048 must hold exactly the IMA bytes.
            prova.centrale.IntestazioneFonie[0] = 2;
            string wav = Path.GetFullPath("fonia.wav");
            string ima = Path.GetFullPath("fonia.ima");
            // Makes a 1.5-second 440 Hz sine as a 16 kHz stereo WAV, then converts it to 8 kHz
            // mono IMA ADPCM: 1.5 × 8000 = 12000 samples at 4 bits each give the 6000 bytes
            // asserted below.
            Sox("-n -r 16000 -c 2 \"" + wav + "\" synth 1.5 sine 440");
            Sox("-V \"" + wav + "\" -r 8000 -c 1 \"" + ima + "\"");
            byte[] dati = File.ReadAllBytes(ima);
            Assert.Equal(6000, dati.Length);

            ctrlFonie fonie = new ctrlFonie(ConCodici());
            ProtocolloA4 pa4 = prova.Collegamento();
            pa4.NoTimeout = true;
            GestioneFonie gf = new GestioneFonie(pa4);
            Chiama(fonie, "EffettuaConnessione", pa4);
            Assert.Equal(1, Campo<int>(fonie, "esitoConnessione"));

            Assert.True(gf.AggiungiFoniaPersonalizzata(dati, p => { }));
            Assert.Equal(6, prova.centrale.IntestazioneFonie[1]);
            Assert.Equal(dati, prova.centrale.FlashPersonalizzate.Skip(2048).Take(6000));
        }

        /// <summary>
        /// Image with access code 123456 and programming code 654321 in hexadecimal cross-nibble
        /// form. Tests that reach the central use it, while the no-connection test passes an image
        /// without codes.
        /// </summary>
        static ZenlatroEEprom ConCodici()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.access_code.cifre, "123456");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.program_code.cifre, "654321");
            return ee;
        }

        [Fact]
        public void SenzaConnessioneLaFoniaNonSiCercaNellaCentrale()
        {
            CentraleDiProva prova = new CentraleDiProva();
            string fonia = Path.GetFullPath("fonia_negata.ima");
            File.WriteAllBytes(fonia, new byte[3000]);
            ctrlFonie fonie = new ctrlFonie(new ZenlatroEEprom(117));
            List<string> messaggi = new List<string>();
            // The timer chooses the test central at prova.porta and gives the file to the file
            // dialog; disposing it stops the ticks once the click handler returns.
            using (ChiudiMessaggi(messaggi, prova.porta, fonia))
            {
                Chiama(fonie, "btnAddFonia_Click", null, EventArgs.Empty);
            }
            // The exact title order is file choice, then connection choice, then the warning, with
            // no window after the warning.
            Assert.Equal(new string[] { "Carica file audio", "Collegamento con la centrale", "Attenzione" }, messaggi);
        }

        [Fact]
        public void LaFlashDelleFoniePrincipaliScaricataFinisceNelFile()
        {
            CentraleDiProva prova = new CentraleDiProva();
            // (byte)(i / 7) repeats each value seven times and wraps every 1792 bytes, so a block
            // that is skipped, repeated or stored at the wrong offset would not compare equal.
            for (int i = 0; i < prova.centrale.FlashPrincipale.Length; i++) prova.centrale.FlashPrincipale[i] = (byte)(i / 7);
            string pcm = Path.GetFullPath("principali.pcm");
            ctrlFonie fonie = new ctrlFonie(ConCodici());
            List<string> messaggi = new List<string>();
            // The same timer chooses the central and names principali.pcm in the file dialog the
            // handler shows.
            using (ChiudiMessaggi(messaggi, prova.porta, pcm))
            {
                Chiama(fonie, "btnReadAllSys_Click", null, EventArgs.Empty);
            }
            Assert.Equal(prova.centrale.FlashPrincipale, File.ReadAllBytes(pcm));
        }

        [Fact]
        public void UnaFoniaNonInviataRestaDaInviare()
        {
            CentraleDiProva prova = new CentraleDiProva();
            string fonia = Path.GetFullPath("fonia_da_inviare.ima");
            File.WriteAllBytes(fonia, new byte[3000]);
            ctrlFonie fonie = new ctrlFonie(ConCodici());
            DataGridView dg = Campo<DataGridView>(fonie, "dgGest");
            List<string> messaggi = new List<string>();
            using (ChiudiMessaggi(messaggi, prova.porta, fonia, "Conferma"))
            {
                Chiama(fonie, "btnGestFonie_Click", null, EventArgs.Empty);
                // Simulates a click in the dgc_dw column of the new row, which opens the file
                // dialog the timer answers with fonia. Afterwards the grid holds the loaded row
                // plus the new row, hence 2.
                Chiama(fonie, "dgGest_CellContentClick", dg, new DataGridViewCellEventArgs(Campo<DataGridViewColumn>(fonie, "dgc_dw").Index, dg.NewRowIndex));
                Assert.Equal(2, dg.Rows.Count);
                // Every header entry of the central is overwritten with 1 between loading and
                // saving. With Conferma answered Yes, the loaded row must still be FILE_CARICATO
                // afterwards.
                for (int i = 0; i < prova.centrale.IntestazioneFonie.Length; i++) prova.centrale.IntestazioneFonie[i] = 1;
                Chiama(fonie, "btnSaveGest_Click", null, EventArgs.Empty);
            }
            Assert.Equal(ctrlFonie.GestRowType.RowType.FILE_CARICATO, ((ctrlFonie.GestRowType)dg.Rows[0].Tag).rowType);
        }

        [Fact]
        public void AnnullaFermaLInvioPrimaDiChiudereLaConnessione()
        {
            CentraleDiProva prova = new CentraleDiProva();
            ctrlFonie fonie = new ctrlFonie(ConCodici());
            GestioneFonie gf = new GestioneFonie(prova.Accedi());
            // Instead of connecting through the panel, the private gf field gets a GestioneFonie
            // over prova.Accedi(), and param hands the same instance to the worker.
            fonie.GetType().GetField("gf", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fonie, gf);
            BackgroundWorker invio = Campo<BackgroundWorker>(fonie, "bgw_write_principali");
            // The 4 × 1024 × 1024 = 4194304-byte payload keeps the write going long enough for
            // Attendi to see progress before cancelling.
            ctrlFonie.AddFoniaParam param = new ctrlFonie.AddFoniaParam { gf = gf, data = new byte[4 * 1024 * 1024] };
            invio.RunWorkerAsync(param);
            Attendi(() => Campo<ProgressBar>(fonie, "pgBar").Value > 0);

            Chiama(fonie, "btnAnnulla_Click", null, EventArgs.Empty);
            // These checks run right after btnAnnulla_Click returns, so the handler itself must
            // wait for the worker to end, close the link and leave esito_ok false.
            Assert.False(invio.IsBusy);
            Assert.False(gf.Pa4.isConnected());
            Assert.False(param.esito_ok);
        }

        [Fact]
        public void FoniaDaTestoPronunciataDaEspeak()
        {
            FrmSpeech f = new FrmSpeech();
            f.txtTesto.Text = "Allarme intrusione";
            string wav = Path.GetFullPath("testo.wav");
            f.SalvaWav(wav);
            byte[] dati = File.ReadAllBytes(wav);
            // A standard 44-byte WAV header has channels at 22, sample rate at 24, bits per sample
            // at 34 and samples from 44. So the file must be 8 kHz mono 16-bit with at least one
            // non-zero sample, and over 8000 bytes is just under half a second of audio.
            Assert.Equal(8000, BitConverter.ToInt32(dati, 24));
            Assert.Equal(1, BitConverter.ToInt16(dati, 22));
            Assert.Equal(16, BitConverter.ToInt16(dati, 34));
            Assert.Contains(dati.Skip(44), b => b != 0);
            Assert.True(dati.Length > 8000);
        }
    }
}
