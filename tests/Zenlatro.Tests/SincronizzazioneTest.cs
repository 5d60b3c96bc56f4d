/*
 * Drives the ctrlSyncEEprom panel against a live CentraleDiProva in both directions. DOWNLOAD
 * copies the centrale image into the program and archives it. UPLOAD writes the program image to
 * the centrale and may keep the centrale's user data. A refused login must leave an error row and
 * re-enable the start button. Panel events are collected in the eventi list, and tests wait on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;
using Zenlatro.EEprom;
using Zenlatro.Windows.Panels;

namespace Zenlatro.Tests
{
    public class SincronizzazioneTest : Ambiente
    {
        CentraleDiProva prova = new CentraleDiProva();
        List<ctrlSyncEEprom.TipoEvento> eventi = new List<ctrlSyncEEprom.TipoEvento>();

        /// <summary>
        /// Il pannello di allineamento come lo costruisce la finestra principale, con i codici della centrale
        /// </summary>
        ctrlSyncEEprom Pannello(ctrlSyncEEprom.SyncOperations operazione, ZenlatroEEprom ee)
        {
            // The panel logs in with the codes held in the image it is given. Those codes must
            // match the centrale's, or the sync is refused.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.access_code.cifre, "123456");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.program_code.cifre, "654321");
            ctrlSyncEEprom sync = new ctrlSyncEEprom(operazione, ee, prova.Collegamento());
            // Only the event type is recorded. Tests wait on SYNC_DOWN_OK or SYNC_UP_OK appearing
            // in this list.
            sync.SetEvent((t, pa4) => eventi.Add(t));
            return sync;
        }

        static int RigheArchivio()
        {
            // A missing archive file counts as zero rows, so the first download still shows an
            // increase of one.
            if (!System.IO.File.Exists(EEProm.ARCHIVIO)) return 0;
            DataSet ds = new DataSet();
            ds.ReadXml(EEProm.ARCHIVIO);
            return ds.Tables[0].Rows.Count;
        }

        [Fact]
        public void AllineaPcPortaLImmagineDellaCentraleEArchivia()
        {
            // The centrale gets values that differ from a default image, so the comparisons below
            // prove the data really came from it.
            prova.centrale.Eeprom.num_squilli.FromInt(7);
            BITMAP8.SetAsciiString(prova.centrale.Eeprom.zone_string[5], "Garage");
            ZenlatroEEprom ee = ZenlatroClass.mainP.current_eeprom;
            int righe = RigheArchivio();

            ctrlSyncEEprom sync = Pannello(ctrlSyncEEprom.SyncOperations.DOWNLOAD, ee);
            Chiama(sync, "btnSync_Click", null, EventArgs.Empty);
            Attendi(() => eventi.Contains(ctrlSyncEEprom.TipoEvento.SYNC_DOWN_OK));

            Assert.Equal(prova.centrale.Eeprom.ToByteArray(), ee.ToByteArray());
            Assert.Equal("Garage", BITMAP8.GetAsciiString(ee.zone_string[5]));
            // A successful download adds exactly one row to the archive. The program's
            // last_save_crc becomes the global CRC of the downloaded image.
            Assert.Equal(righe + 1, RigheArchivio());
            Assert.Equal(ee.GetGCRC(), ZenlatroClass.last_save_crc);
        }

        [Fact]
        public void AllineaCentraleTieneIDatiUtenteDellaCentrale()
        {
            // User code 2 is set to different values in the centrale and in the image, so the test
            // can show which one survives the upload.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(prova.centrale.Eeprom.user_code[2].cifre, "777777");
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            ee.FromByteArray(prova.centrale.Eeprom.ToByteArray());
            ee.num_squilli.FromInt(9);
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.user_code[2].cifre, "111111");

            ctrlSyncEEprom sync = Pannello(ctrlSyncEEprom.SyncOperations.UPLOAD, ee);
            // With override unchecked, num_squilli 9 reaches the centrale, but user code 2 stays
            // 777777. The image is then brought back equal to the centrale's.
            sync.chkOverrideUserData.Checked = false;
            Chiama(sync, "btnSync_Click", null, EventArgs.Empty);
            Attendi(() => eventi.Contains(ctrlSyncEEprom.TipoEvento.SYNC_UP_OK));

            Assert.Equal(9, prova.centrale.Eeprom.num_squilli.ToInt());
            Assert.Equal("777777", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(prova.centrale.Eeprom.user_code[2].cifre));
            Assert.Equal(prova.centrale.Eeprom.ToByteArray(), ee.ToByteArray());

            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.user_code[2].cifre, "111111");
            sync = Pannello(ctrlSyncEEprom.SyncOperations.UPLOAD, ee);
            // The list is cleared first, so the wait sees this second SYNC_UP_OK and not the one
            // left from the first upload.
            eventi.Clear();
            // This fresh panel keeps its checkbox as constructed, and this time user code 111111
            // does reach the centrale.
            Chiama(sync, "btnSync_Click", null, EventArgs.Empty);
            Attendi(() => eventi.Contains(ctrlSyncEEprom.TipoEvento.SYNC_UP_OK));
            Assert.Equal("111111", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(prova.centrale.Eeprom.user_code[2].cifre));
        }

        [Fact]
        public void AccessoNegatoLasciaLaRigaDErroreERiabilitaStart()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            ctrlSyncEEprom sync = Pannello(ctrlSyncEEprom.SyncOperations.DOWNLOAD, ee);
            // The programming code is changed after Pannello, so the login is refused.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.program_code.cifre, "000000");
            List<string> messaggi = new List<string>();
            using (ChiudiMessaggi(messaggi))
            {
                Chiama(sync, "btnSync_Click", null, EventArgs.Empty);
            }
            DataGridView dg = Campo<DataGridView>(sync, "dgSync");
            // On refusal, the first grid row reads NON OK and an "Attenzione" message is shown.
            // Start is enabled again, and no sync event fires.
            Assert.Contains("NON OK", (string)dg[0, 0].Value);
            Assert.Contains("Attenzione", messaggi);
            Assert.True(Campo<Button>(sync, "btnSync").Enabled);
            Assert.Empty(eventi);
        }
    }
}
