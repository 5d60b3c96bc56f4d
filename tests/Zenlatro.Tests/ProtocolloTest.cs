/*
 * Tests the ProtocolloA4 client against a Centrale started in-process on 127.0.0.1.
 * CentraleDiProva writes the account and the access and programming codes into that centrale's
 * EEPROM, starts it, and opens connections to it. Its Accedi overload turns the asynchronous login
 * into a plain return code by polling for it. Each test logs in, then checks one protocol area:
 * login results and rejections, the segment CRC list, raw EEPROM write and read, and writing and
 * erasing fonie through GestioneFonie. xUnit creates a new ProtocolloTest for every test, so each
 * test gets its own centrale on its own port.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentraleStub;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;

namespace Zenlatro.Tests
{
    /// <summary>
    /// Lo stand-in della centrale su una porta libera di 127.0.0.1, con account 000001 e codici 123456 / 654321
    /// </summary>
    public class CentraleDiProva
    {
        /// <summary>
        /// The first argument is the centrale id that logins must send (117 below). The last one
        /// comes back as VersioneSwCentrale after login.
        /// </summary>
        public Centrale centrale = new Centrale(117, 1, 65536);
        public int porta;

        public CentraleDiProva()
        {
            // The account and both codes go into the EEPROM image before Avvia, so the centrale
            // already holds them when the first connection arrives.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.account_telegestione, "000001");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.access_code.cifre, "123456");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.program_code.cifre, "654321");
            // Avvia(0) returns the port the centrale actually listens on, and Collegamento uses
            // that port.
            porta = centrale.Avvia(0);
        }

        public ProtocolloA4 Collegamento()
        {
            // Every call opens a new TCP connection, so a failed login in one test call does not
            // affect the next.
            return new ProtocolloA4(new ConnessioneTcp("127.0.0.1", porta), ZenlatroClass.A4_ZENLATRO_DEST);
        }

        /// <summary>
        /// Accesso come lo chiedono i pannelli; l'esito: 1 o il codice d'errore
        /// </summary>
        public int Accedi(ProtocolloA4 pa4, int cliente, int idCentrale, int accesso, int programmazione)
        {
            // Success sets esito to 1 and onError stores its code. The value 2 therefore means
            // neither callback has run yet, and it is returned unchanged if the wait runs out.
            int esito = 2;
            new ProtocolloA4.StabilisciConnessione_Async(cliente, idCentrale, 1, accesso, programmazione, pa4, 5000,
                () => esito = 1, e => esito = e);
            // The loop makes at most 500 passes of 10 ms, about 5 s, which matches the 5000 passed
            // to StabilisciConnessione_Async.
            for (int i = 0; i < 500 && esito == 2; i++)
            {
                // DoEvents processes pending window messages on this thread between checks while
                // the login completes.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return esito;
        }

        public ProtocolloA4 Accedi()
        {
            ProtocolloA4 pa4 = Collegamento();
            // The default login uses client 1, centrale 117 and the two codes written in the
            // constructor, and it must return 1.
            Assert.Equal(1, Accedi(pa4, 1, 117, 123456, 654321));
            return pa4;
        }
    }

    public class ProtocolloTest
    {
        CentraleDiProva prova = new CentraleDiProva();

        [Fact]
        public void AccessoAccettatoDaLeDimensioniDellEEprom()
        {
            ProtocolloA4 pa4 = prova.Accedi();
            Assert.True(pa4.IamConnected);
            Assert.Equal(65536, pa4.VersioneSwCentrale);
            Assert.Equal(64, pa4.DimensioneSegmento);
            // The EEPROM length reported after login is the byte count of the centrale's own
            // image.
            Assert.Equal(prova.centrale.Eeprom.ByteCount, pa4.LunghezzaEEprom);
            pa4.SendCmdBYE();
            pa4.EndConnection();
            Assert.False(pa4.isConnected());
        }

        [Fact]
        public void OgniRifiutoArrivaAOnErrorConIlSuoCodice()
        {
            // Each rejection opens a fresh connection. Centrale id 120 returns -1, client 2
            // returns -2, and a wrong programming code returns -4.
            Assert.Equal(-1, prova.Accedi(prova.Collegamento(), 1, 120, 123456, 654321));
            Assert.Equal(-2, prova.Accedi(prova.Collegamento(), 2, 117, 123456, 654321));
            Assert.Equal(-4, prova.Accedi(prova.Collegamento(), 1, 117, 123456, 111111));

            Centrale nuova = new Centrale(117, 1, 65536);
            CentraleDiProva vuota = new CentraleDiProva();
            // Copying in the image of a freshly built Centrale discards the account and codes the
            // constructor wrote, leaving a blank EEPROM.
            vuota.centrale.Eeprom.FromByteArray(nuova.Eeprom.ToByteArray());
            ProtocolloA4 pa4 = vuota.Collegamento();
            // With a blank EEPROM, login with codes 0 and 0 returns -6, yet the TCP session stays
            // connected.
            Assert.Equal(-6, vuota.Accedi(pa4, 1, 117, 0, 0));
            Assert.True(pa4.IamConnected);
        }

        [Fact]
        public void SenzaCentraleNonRispondeEDaConnectError()
        {
            // The centrale is stopped before connecting, so the login can only fail on the
            // connection itself.
            prova.centrale.Ferma();
            ProtocolloA4 pa4 = prova.Collegamento();
            List<IConnectable.TipoEvento> eventi = new List<IConnectable.TipoEvento>();
            pa4.GetConnection().SetEvent(t => eventi.Add(t));
            // With no centrale, onError reports 0 and the connection raises CONNECT_ERROR.
            Assert.Equal(0, prova.Accedi(pa4, 1, 117, 123456, 654321));
            Assert.Contains(IConnectable.TipoEvento.CONNECT_ERROR, eventi);
            Assert.Equal(0, pa4.getErrorConnectionString(0).IndexOf("La centrale non risponde"));
        }

        [Fact]
        public void ListaCrcUgualeAiSegmentiDellImmagine()
        {
            ProtocolloA4 pa4 = prova.Accedi();
            List<int> avanzamento = new List<int>();
            Dictionary<ushort, ushort> crc = null;
            // The progress callback receives 1 through 93 in order, and the result dictionary must
            // equal the centrale's own segment info for 64-byte segments.
            new ProtocolloA4.RequestCRCList(pa4, 5000, true, avanzamento.Add, (r, s) => crc = r, null);
            Assert.Equal(prova.centrale.Eeprom.GetSegmentInfo(64), crc);
            Assert.Equal(Enumerable.Range(1, 93), avanzamento);
        }

        [Fact]
        public void ScritturaPoiLetturaCambiaSoloIByteInviati()
        {
            ProtocolloA4 pa4 = prova.Accedi();
            byte[] prima = prova.centrale.Eeprom.ToByteArray();
            ushort crcPrima;
            Assert.True(pa4.RequestGlobalCRC(out crcPrima));

            ProtocolloA4.SendData invio = new ProtocolloA4.SendData(pa4, 5000, true,
                new Dictionary<int, byte[]> { { 100, new byte[] { 1, 2, 3 } }, { 5920, new byte[] { 9, 9, 9, 9, 9, 9, 9, 9, 9, 9 } } }, null, null, null);
            Dictionary<int, int> nonConfermati;
            ReciveStatus stato;
            // The second block (10 bytes at 5920) comes back unconfirmed. Comparing byte by byte
            // then shows that only 100, 101 and 102 changed.
            invio.GetSyncResult(out nonConfermati, out stato);
            Assert.Equal(new Dictionary<int, int> { { 5920, 10 } }, nonConfermati);

            byte[] dopo = prova.centrale.Eeprom.ToByteArray();
            Assert.Equal(new int[] { 100, 101, 102 }, Enumerable.Range(0, dopo.Length).Where(i => dopo[i] != prima[i]));

            // Reading 100 bytes at 90 arrives in two pieces: 64 bytes keyed 90 (bytes 90 to 153),
            // then 36 bytes keyed 154. Concatenated, they equal bytes 90 to 189 of the image.
            ProtocolloA4.ReciveData lettura = new ProtocolloA4.ReciveData(pa4, 5000, true, new Dictionary<int, int> { { 90, 100 } }, null, null, null);
            Dictionary<int, byte[]> letti;
            lettura.GetSyncResult(out letti, out stato);
            Assert.Equal(ReciveStatus.S_OK, stato);
            Assert.Equal(new int[] { 90, 154 }, letti.Keys);
            Assert.Equal(dopo.Skip(90).Take(100), letti[90].Concat(letti[154]));

            ushort crcDopo;
            Assert.True(pa4.RequestGlobalCRC(out crcDopo));
            Assert.Equal(prova.centrale.Eeprom.GetGCRC(), crcDopo);
            // The global CRC fetched after the write must match the centrale's own and differ from
            // the one fetched before it.
            Assert.NotEqual(crcPrima, crcDopo);
        }

        [Fact]
        public void FoniaPersonalizzataNellaPrimaPosizioneLibera()
        {
            GestioneFonie gf = new GestioneFonie(prova.Accedi());
            // Presetting header entry 0 to 3 occupies the first slot, so the new fonia must go
            // into the next one.
            prova.centrale.IntestazioneFonie[0] = 3;
            byte[] fonia = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            List<int> avanzamento = new List<int>();
            Assert.True(gf.AggiungiFoniaPersonalizzata(fonia, avanzamento.Add));
            Assert.Equal(100, avanzamento.Last());

            byte[] intestazione;
            byte nProg;
            Assert.True(gf.GetIntestazioneFonie(out intestazione, out nProg));
            // The new fonia is recorded as 5 in entry 1 and entry 2 stays 255. Its 5000 bytes are
            // read back from offset 3 * 1024, right after the 3 held by entry 0.
            Assert.Equal(new byte[] { 3, 5, 255 }, intestazione.Take(3));
            Assert.Equal(2, nProg);
            Assert.Equal(fonia, gf.LetturaFlashFonie(GestioneFonie.TipoFonia.CENTRALE, 3 * 1024, 5000, p => { }));

            Assert.True(gf.ClearAllFoniePersonalizzate());
            Assert.True(gf.GetIntestazioneFonie(out intestazione, out nProg));
            // After clearing, every header byte is 255 and the count of fonie reads 0.
            Assert.All(intestazione, kb => Assert.Equal(255, kb));
            Assert.Equal(0, nProg);
        }

        [Fact]
        public void FoniePrincipaliScritteERilette()
        {
            GestioneFonie gf = new GestioneFonie(prova.Accedi());
            byte[] pcm = Enumerable.Range(0, 10000).Select(i => (byte)(i * 3)).ToArray();
            Assert.True(gf.InviaFoniePrincipali(pcm, p => { }));
            Assert.Equal(pcm, gf.LetturaFlashFonie(GestioneFonie.TipoFonia.PRINCIPALE, 0, 10000, p => { }));
            Assert.True(gf.ClearAllFoniePrincipali());
            // After erasing, the first 10000 bytes of the main fonie area all read 255.
            Assert.All(gf.LetturaFlashFonie(GestioneFonie.TipoFonia.PRINCIPALE, 0, 10000, p => { }), b => Assert.Equal(255, b));
            // A 5 MB buffer must be rejected and return false.
            Assert.False(gf.InviaFoniePrincipali(new byte[5 * 1024 * 1024], p => { }));
        }
    }
}
