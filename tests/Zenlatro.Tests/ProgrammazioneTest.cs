/*
 * Exercises the ctrlProgrammaEE panel: each test sets a private control through Campo, then checks
 * the byte at the field's offset in the serialized image. xUnit builds a new instance per test, so
 * every test starts from a fresh ZenlatroEEprom with its own panel. The first test goes through
 * FrmPrincipale and the archive instead, and the last also covers GestoreEventi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CoreLib.EEProm;
using Xunit;
using Zenlatro.Class.Eventi;
using Zenlatro.EEprom;
using Zenlatro.Windows;
using Zenlatro.Windows.Panels;

namespace Zenlatro.Tests
{
    public class ProgrammazioneTest : Ambiente
    {
        ZenlatroEEprom ee = new ZenlatroEEprom(117);
        ctrlProgrammaEE pannello;

        public ProgrammazioneTest()
        {
            pannello = new ctrlProgrammaEE(ee);
        }

        T Controllo<T>(string nome)
        {
            return Campo<T>(pannello, nome);
        }

        /// <summary>
        /// Reads through ToByteArray rather than the field object, so a value counts only once it
        /// appears in the serialized image at the field's offset.
        /// </summary>
        byte Byte(BITMAP_N campo)
        {
            return ee.ToByteArray()[ee.GetOffset(campo)];
        }

        [Fact]
        public void AllAvvioLaFinestraMostraLUltimaEEpromArchiviata()
        {
            ZenlatroEEprom archiviata = new ZenlatroEEprom(117);
            archiviata.num_squilli.FromInt(3);
            // Archives an image with num_squilli 3 before the window is built; the new
            // FrmPrincipale must load it as the latest record.
            archiviata.SaveToDB(1, 117, 1, "Prova", true);
            FrmPrincipale finestra = new FrmPrincipale();
            finestra.Show();
            Application.DoEvents();
            Panel contenuto = Campo<Panel>(finestra, "pnlContenuto");
            Assert.IsType<ctrlProgrammaEE>(contenuto.Controls[0]);
            Assert.Equal(archiviata.ToByteArray(), finestra.current_eeprom.ToByteArray());
            // The check uses Same, not just Equal: the panel edits the window's own current_eeprom
            // object.
            Assert.Same(finestra.current_eeprom, Campo<ZenlatroEEprom>(contenuto.Controls[0], "eeprom"));
            Assert.Equal(3, (int)Campo<NumericUpDown>(contenuto.Controls[0], "numTelOptSquilli").Value);
            Assert.EndsWith("salvata in archivio", Campo<ToolStripStatusLabel>(finestra, "lblEEprom").Text);
            finestra.Close();
        }

        [Fact]
        public void InstallazioneLinguaENazione()
        {
            Controllo<ComboBox>("cmbNazione").SelectedIndex = 2;
            // Nation is stored as list index plus one (2 gives 3), while language and the autotest
            // hour are stored as they are.
            Assert.Equal(3, Byte(ee.nazione));
            Controllo<ComboBox>("cmbLingua").SelectedIndex = 4;
            Assert.Equal(4, Byte(ee.lingua_eep));
            Controllo<NumericUpDown>("num_hour_autotest").Value = 21;
            Assert.Equal(21, Byte(ee.hour_autotest));
        }

        [Fact]
        public void TelefonicoNumeroEParametri()
        {
            Controllo<ListBox>("lstNTel").SelectedIndex = 5;
            Controllo<TextBox>("txtNumTelNTel").Text = "0331234";
            // The odd-length number 0331234 gives 0x30, 0x13, 0x32 and 0xF4, with F in the high
            // nibble; no 0xFF follows, so the remaining bytes keep their 0.
            Assert.Equal(new byte[] { 0x30, 0x13, 0x32, 0xF4, 0, 0, 0, 0 }, ee.ToByteArray().Skip(ee.GetOffset(ee.tel_number[5][0])).Take(8));

            Controllo<ListBox>("lstNTel").SelectedIndex = 1;
            Controllo<ComboBox>("cmbNtelProto").SelectedIndex = 2;
            Controllo<ComboBox>("cmbNtelInter").SelectedIndex = 1;
            // Both combos share one byte: interface index 1 goes in the high nibble and protocol
            // index 2 in the low nibble, giving 0x12.
            Assert.Equal(0x12, Byte(ee.param_num[1].protocollo));
            Controllo<CheckBox>("chkTelProfAssIng2").Checked = true;
            Assert.Equal(0x02, Byte(ee.param_num[1].zone_dialer));

            // Item n of a checked list maps to bit n of its byte, so item 6 sets 0x40.
            Controllo<CheckedListBox>("chkTelNumAllTamper").SetItemChecked(6, true);
            Assert.Equal(0x40, Byte(ee.num_tel_tamper));
        }

        [Fact]
        public void LineeAttributoTipoEParola()
        {
            Controllo<ListBox>("lstLinee").SelectedIndex = 1;
            Controllo<CheckedListBox>("chkLineeAttrib").SetItemChecked(2, true);
            Controllo<CheckBox>("chkAttrTelUscita").Checked = true;
            // Attribute item 2 sets bit 2 (0x04) and chkAttrTelUscita sets bit 7 (0x80) in the
            // same byte.
            Assert.Equal(0x84, Byte(ee.param_linee[1].attrib));
            Controllo<ComboBox>("cmbLineeInfo").SelectedIndex = 3;
            Assert.Equal(3, Byte(ee.param_linee[1].info));
            Controllo<NumericUpDown>("numLineeCodiceFast").Value = 1234;
            Assert.Equal(1234, ee.param_linee[1].codice.ToInt());
            Controllo<ComboBox>("cmbTelParola3").SelectedIndex = 10;
            Assert.Equal(10, Byte(ee.param_linee[1].mess[2]));
            Assert.Equal(0, Byte(ee.param_linee[0].mess[2]));
        }

        [Fact]
        public void UsciteOcFunzioneEMessaggio()
        {
            Controllo<ListBox>("lstOc").SelectedIndex = 2;
            Controllo<ComboBox>("cmbOcFunc").SelectedIndex = 4;
            Assert.Equal(4, Byte(ee.param_oc[2].func));
            Controllo<ComboBox>("cmbTelParolaOC1").SelectedIndex = 7;
            Assert.Equal(7, Byte(ee.param_oc[2].mess));
            Assert.Equal(0, Byte(ee.param_oc[0].mess));
        }

        [Fact]
        public void CodiciConSetCodice()
        {
            TextBox txt = Controllo<TextBox>("txtCodeAccess");
            txt.Text = "4321";
            Chiama(pannello, "btnSetCodeAccesso_Click", null, EventArgs.Empty);
            // "4321" is padded to six digits, 004321, then stored two digits per byte with swapped
            // nibbles as 00, 34, 12; the text box is rewritten with the padded form.
            Assert.Equal(new byte[] { 0x00, 0x34, 0x12 }, ee.ToByteArray().Skip(ee.GetOffset(ee.access_code.cifre[0])).Take(3));
            Assert.Equal("004321", txt.Text);

            List<string> messaggi = new List<string>();
            using (ChiudiMessaggi(messaggi))
            {
                txt.Text = "12a4";
                Chiama(pannello, "btnSetCodeAccesso_Click", null, EventArgs.Empty);
            }
            // "12a4" is rejected with a single Attenzione message, and the stored code keeps its
            // previous value.
            Assert.Equal(new string[] { "Attenzione" }, messaggi);
            Assert.Equal("004321", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(ee.access_code.cifre));

            Controllo<TextBox>("txt_apn1").Text = "web.omnitel.it";
            Assert.Equal("web.omnitel.it", BITMAP8.GetAsciiString(ee.apn_1));
        }

        [Fact]
        public void StringheDallaGriglia()
        {
            DataGridView dg = Controllo<DataGridView>("dg_stringhe_utenti");
            Assert.Equal(128, dg.Rows.Count);
            dg[1, 3].Value = "Mario Rossi";
            Assert.Equal("Mario Rossi", BITMAP8.GetAsciiString(ee.user_string[3]));
            Controllo<DataGridView>("dg_stringhe_zone")[1, 0].Value = "Garage";
            Assert.Equal((byte)'G', Byte(ee.zone_string[0][0]));
        }

        [Fact]
        public void MenuSelezioneDaA()
        {
            CheckedListBox lista = Controllo<CheckedListBox>("chkTelNumAutotest");
            Assert.Same(Controllo<ContextMenuStrip>("mnuChek"), lista.ContextMenuStrip);
            // The right-click on lista comes first, and the menu handlers that follow are expected
            // to change num_tel_autotest, the byte behind that list.
            Chiama(pannello, "Memorizza_MouseDown", lista, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Controllo<ToolStripTextBox>("toolStripTextBoxDa").Text = "3";
            Controllo<ToolStripTextBox>("toolStripTextBoxA").Text = "5";
            Chiama(pannello, "selezionaToolStripMenuItem_Click", null, EventArgs.Empty);
            // The range 3 to 5 counts from 1, so it sets bits 2 to 4: 0x04 + 0x08 + 0x10 = 0x1C;
            // inverting then gives 0xE3.
            Assert.Equal(0x1C, Byte(ee.num_tel_autotest));
            Chiama(pannello, "invertiSelezioneToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0xE3, Byte(ee.num_tel_autotest));
            Chiama(pannello, "deselezionaToolStripMenuItem_Click", null, EventArgs.Empty);
            // Deselecting 3 to 5 clears bits 2 to 4, which are already clear after the inversion,
            // so the byte stays 0xE3.
            Assert.Equal(0xE3, Byte(ee.num_tel_autotest));
            Chiama(pannello, "selezionaNessunoToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0, Byte(ee.num_tel_autotest));
            Chiama(pannello, "selezionaTuttoToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0xFF, Byte(ee.num_tel_autotest));
        }

        [Fact]
        public void GestoreEventiNonRaddoppiaIGestori()
        {
            GestoreEventi gestore = new GestoreEventi();
            TextBox txt = new TextBox();
            int chiamate = 0;
            gestore.Set_TextChanged(txt, (s, e) => chiamate++);
            gestore.Set_TextChanged(txt, (s, e) => chiamate += 10);
            txt.Text = "a";
            // The second Set_TextChanged replaces the first handler, so only the +10 runs.
            Assert.Equal(10, chiamate);
            gestore.UnSet_TextChanged(txt);
            txt.Text = "b";
            Assert.Equal(10, chiamate);
            Assert.Equal(5, gestore.GetParametro(txt, "assente", 5));

            Chiama(pannello, "InitTelefonico");
            // After InitTelefonico runs twice, editing a number must still store it as typed.
            Chiama(pannello, "InitTelefonico");
            Controllo<ListBox>("lstNTel").SelectedIndex = 2;
            Controllo<TextBox>("txtNumTelNTel").Text = "12";
            Assert.Equal("12", BITMAP8.GetCrossNibbleNumericString(ee.tel_number[2]));
        }
    }
}
