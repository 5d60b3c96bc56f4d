/*
 * Tests Spot mode, where ctrlProgrammaEE sends each edit straight to the centrale over the session
 * left open by an ONLINE sync. Spot runs that sync, waits for SPOT_READY, and builds the panel on
 * the returned session. The tests then check that edits reach the centrale, that an unsent edit
 * stays marked blue when the centrale is gone, and how FrmPrincipale opens and closes the session.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;
using Zenlatro.EEprom;
using Zenlatro.Windows;
using Zenlatro.Windows.Panels;

namespace Zenlatro.Tests
{
    public class SpotTest : Ambiente
    {
        CentraleDiProva prova = new CentraleDiProva();
        ZenlatroEEprom ee = new ZenlatroEEprom(117);

        /// <summary>
        /// "Spot" come lo avvia la finestra principale: lo scarico ONLINE, poi il pannello di programmazione nella sessione rimasta aperta
        /// </summary>
        ctrlProgrammaEE Spot(out ProtocolloA4 sessione)
        {
            // num_squilli 2 in the centrale is the baseline that the failure test below expects to
            // stay unchanged.
            prova.centrale.Eeprom.num_squilli.FromInt(2);
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.access_code.cifre, "123456");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(ee.program_code.cifre, "654321");
            ProtocolloA4 pronta = null;
            ctrlSyncEEprom sync = new ctrlSyncEEprom(ctrlSyncEEprom.SyncOperations.ONLINE, ee, prova.Collegamento());
            // Only SPOT_READY carries the session used for programming. Waiting until it is
            // non-null ensures the ONLINE download has finished.
            sync.SetEvent((t, pa4) => { if (t == ctrlSyncEEprom.TipoEvento.SPOT_READY) pronta = pa4; });
            Chiama(sync, "btnSync_Click", null, EventArgs.Empty);
            Attendi(() => pronta != null);
            Assert.True(pronta.isConnected());
            Assert.Equal(prova.centrale.Eeprom.ToByteArray(), ee.ToByteArray());
            sessione = pronta;
            return new ctrlProgrammaEE(ee, pronta);
        }

        [Fact]
        public void UnaModificaArrivaSubitoNellaCentrale()
        {
            ProtocolloA4 pa4;
            ctrlProgrammaEE pannello = Spot(out pa4);
            CheckBox pstn = Campo<CheckBox>(pannello, "chkTelPstn");
            pstn.Checked = false;
            Campo<NumericUpDown>(pannello, "numTelOptSquilli").Value = 5;
            // A pending edit turns the control blue at once. It returns to ControlText, and
            // last_sync_eeprom equals the image, only after the centrale has the new values.
            Assert.Equal(Color.Blue, pstn.ForeColor);

            Attendi(() => prova.centrale.Eeprom.num_squilli.ToInt() == 5);
            // The PSTN checkbox maps to bit 2 of varie_inst, so unchecking it clears that bit in
            // the centrale.
            Assert.False(prova.centrale.Eeprom.varie_inst.GetAt(2));
            Assert.Equal(ee.ToByteArray(), Campo<ZenlatroEEprom>(pannello, "last_sync_eeprom").ToByteArray());
            Assert.Equal(SystemColors.ControlText, pstn.ForeColor);
        }

        [Fact]
        public void LInterfacciaDelNumeroArrivaNellaCentrale()
        {
            ProtocolloA4 pa4;
            ctrlProgrammaEE pannello = Spot(out pa4);
            Campo<ListBox>(pannello, "lstNTel").SelectedIndex = 1;
            Campo<ComboBox>(pannello, "cmbNtelInter").SelectedIndex = 1;
            // Choosing interface 1 for number 1 sets its protocollo to 0x1F in the image right
            // away. The centrale gets it afterwards.
            Assert.Equal(0x1F, ee.param_num[1].protocollo.ToInt());

            Attendi(() => prova.centrale.Eeprom.param_num[1].protocollo.ToInt() == 0x1F);
        }

        [Fact]
        public void SenzaCentraleLaModificaRestaSegnata()
        {
            ProtocolloA4 pa4;
            ctrlProgrammaEE pannello = Spot(out pa4);
            prova.centrale.Ferma();
            // With the centrale stopped and the session closed, the next write can only time out.
            pa4.EndConnection();
            NumericUpDown squilli = Campo<NumericUpDown>(pannello, "numTelOptSquilli");
            squilli.Value = 9;
            // request_finalize going back to false means the write attempt is over. The centrale,
            // last_sync_eeprom and the blue colour must all still show the old state.
            Attendi(() => !Campo<bool>(pannello, "request_finalize"));
            Assert.Equal(2, prova.centrale.Eeprom.num_squilli.ToInt());
            Assert.Equal(Color.Blue, squilli.ForeColor);
            Assert.Equal(2, Campo<ZenlatroEEprom>(pannello, "last_sync_eeprom").num_squilli.ToInt());
            Assert.Contains("Spot: scrittura di 1 segmenti nella centrale non riuscita (S_TIMEOUT)", System.IO.File.ReadAllText(Zenlatro.Class.GestoreLog.FILE_LOG));
        }

        [Fact]
        public void LaFinestraMostraLoSpotEChiudeLaSessioneQuandoSiEsce()
        {
            FrmPrincipale finestra = new FrmPrincipale();
            ProtocolloA4 pa4 = prova.Collegamento();
            Assert.Equal(1, prova.Accedi(pa4, 1, 117, 123456, 654321));
            // OnSync is called directly with SPOT_READY and an already logged-in session. The
            // shown panel must be in monitor mode and hold that same session.
            Chiama(finestra, "OnSync", ctrlSyncEEprom.TipoEvento.SPOT_READY, pa4);
            Control pannello = Campo<Panel>(finestra, "pnlContenuto").Controls[0];
            Assert.True(Campo<bool>(pannello, "monitor_mode"));
            Assert.Same(pa4, Campo<ProtocolloA4>(pannello, "pa4"));

            // Leaving through the Programmazione menu closes the session and shows a panel that is
            // not in monitor mode.
            Chiama(finestra, "mnuProgrammazione_Click", null, EventArgs.Empty);
            Assert.False(pa4.isConnected());
            Assert.False(Campo<bool>(Campo<Panel>(finestra, "pnlContenuto").Controls[0], "monitor_mode"));
            finestra.Dispose();
        }
    }
}
