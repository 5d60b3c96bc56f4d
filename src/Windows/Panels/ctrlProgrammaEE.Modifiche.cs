/*
 * Keeps the panel's editing controls and the in-memory eeprom in step, and in monitor mode pushes
 * each edit to the device. Handlers for the word combos, code boxes and grid cells write the
 * chosen value into BITMAP8 fields of eeprom. When monitor_mode is set, they also pass each
 * touched bitmap and its control to AddToSync and paint the control in color_modify. AddToSync
 * gathers these in need_to_sync and posts one InviaModifiche, which sends each segment that
 * differs from last_sync_eeprom and, once the write succeeds, clears the queue and the colors. The
 * context-menu commands act on the list recorded by Memorizza_MouseDown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;
using QSoft;
using Zenlatro.EEprom;
using Zenlatro.MyUserControls;

namespace Zenlatro.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        #region Parole delle fonie

        /// <summary>
        /// Il vocabolario delle fonie della centrale dal file Parole.txt (una parola per riga, nell'ordine del loro numero)
        /// </summary>
        private void LoadWordList()
        {
            // Each line is one word, and its zero-based position becomes the key written to the
            // eeprom, so line order matters; a missing file makes ReadAllLines throw
            // FileNotFoundException.
            string[] parole = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parole.txt"));
            ComboBox[] combo = new ComboBox[] { cmbTelParola1, cmbTelParola2, cmbTelParola3, cmbTelParola4, cmbTelParolaOC1 };
            for (int i = 0; i < parole.Length; i++)
            {
                CmbItem item = new CmbItem(i, parole[i]);
                // One CmbItem instance is shared by all five combos, while the two list boxes get
                // only the text.
                foreach (ComboBox cmb in combo) cmb.Items.Add(item);
                lstTelParole.Items.Add(parole[i]);
                lstTelParoleOC.Items.Add(parole[i]);
            }
        }

        private void TrovaParola(ComboBox cmb, int parola)
        {
            // Clearing first means a word number with no matching key leaves the combo empty; if
            // several items had the same key, the last one would stay selected.
            cmb.SelectedIndex = -1;
            foreach (CmbItem item in cmb.Items)
            {
                if ((int)item.chiave == parola) cmb.SelectedItem = item;
            }
        }

        private void cmbTelParola_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // A cleared selection writes nothing to the eeprom.
            if (cmb.SelectedItem == null) return;
            // The zone number is always read from cmbTelParola1's parameters, so all four combos
            // act on one zone; the sender's position in the array, 0 to 3, picks the message slot
            // of that zone.
            int numero_zona = (int)gestEventi.GetParametro(cmbTelParola1, "NUMERO_ZONA", 0);
            int numero_parola = Array.IndexOf(new ComboBox[] { cmbTelParola1, cmbTelParola2, cmbTelParola3, cmbTelParola4 }, cmb);
            BITMAP8 mess = eeprom.param_linee[numero_zona].mess[numero_parola];
            mess.FromInt((int)((CmbItem)cmb.SelectedItem).chiave);
            if (monitor_mode)
            {
                AddToSync(mess, cmb);
                cmb.ForeColor = color_modify;
            }
        }

        private void cmbTelParolaOC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTelParolaOC1.SelectedItem == null) return;
            // Same steps as for the zone words, but the number comes from cmbTelParolaOC1's
            // NUMERO_OC parameter and each entry has a single message bitmap.
            int numero_oc = (int)gestEventi.GetParametro(cmbTelParolaOC1, "NUMERO_OC", 0);
            BITMAP8 mess = eeprom.param_oc[numero_oc].mess;
            mess.FromInt((int)((CmbItem)cmbTelParolaOC1.SelectedItem).chiave);
            if (monitor_mode)
            {
                AddToSync(mess, cmbTelParolaOC1);
                cmbTelParolaOC1.ForeColor = color_modify;
            }
        }

        #endregion

        #region Codici e stringhe

        /// <summary>
        /// Scrive il codice digitato nelle cifre della struttura; un codice che non ha da MIN_CIFRE_CODICE a MAX_CIFRE_CODICE cifre è rifiutato
        /// </summary>
        private void SetCodice(CustomBitmaps.Strutt_codice codice, TextBox txt, bool zero_pad)
        {
            string cifre = txt.Text.Trim();
            // The code is rejected if the trimmed text is shorter than MIN_CIFRE_CODICE, longer
            // than MAX_CIFRE_CODICE, or changed by GetOnlyNumber; the struct and the box are then
            // left as they were.
            if (cifre.Length < ZenlatroEEprom.MIN_CIFRE_CODICE || cifre.Length > ZenlatroEEprom.MAX_CIFRE_CODICE || GetOnlyNumber(cifre) != cifre)
            {
                MessageBox.Show(String.Format(_TL("Il codice deve avere da {0} a {1} cifre"), ZenlatroEEprom.MIN_CIFRE_CODICE, ZenlatroEEprom.MAX_CIFRE_CODICE),
                    _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Each byte holds two digits, so padding goes to twice the byte count: with three
            // bytes, 1234 becomes 001234.
            if (zero_pad) cifre = cifre.PadLeft(codice.cifre.Length * 2, '0');
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(codice.cifre, cifre);
            // The box is refilled from the bytes just written, so it shows what the struct now
            // holds, padding included.
            txt.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(codice.cifre);
            if (monitor_mode)
            {
                // Every digit byte is queued, since the code can span all of them.
                foreach (BITMAP8 bitmap in codice.cifre)
                    AddToSync(bitmap, txt);
                txt.ForeColor = color_modify;
            }
        }

        /// <summary>
        /// La cella modificata nei suoi byte dell'eeprom (colonne TXT_STRING_BOX)
        /// </summary>
        protected void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Column settings are kept in gestEventi under keys ending in the column index; the
            // header row (index below zero) and columns not typed TXT_STRING_BOX are ignored.
            if (e.RowIndex < 0 || (string)gestEventi.GetParametro(dgv, "TIPO_" + e.ColumnIndex.ToString(), "") != "TXT_STRING_BOX") return;
            // The column's BITMAP[][] parameter holds one byte array per row, picked by the row
            // index.
            BITMAP8[] bitmaps = (BITMAP8[])((BITMAP_N[][])gestEventi.GetParametro(dgv, "BITMAP[][]_" + e.ColumnIndex.ToString(), null))[e.RowIndex];
            object valore = dgv[e.ColumnIndex, e.RowIndex].Value;
            // A null cell value is written as an empty string.
            BITMAP8.SetAsciiString(bitmaps, valore == null ? "" : valore.ToString());
            if (monitor_mode)
            {
                foreach (BITMAP8 bitmap in bitmaps)
                    AddToSync(bitmap, dgv);
                // Only this cell is colored, but InviaModifiche later resets every cell of the
                // grid.
                dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
            }
        }

        #endregion

        #region Menu delle liste di selezione

        protected void Memorizza_MouseDown(object sender, MouseEventArgs e)
        {
            // Remembers which control was pressed last, so the menu commands below know which list
            // to change.
            last_mouse_down_control = (Control)sender;
        }

        /// <summary>
        /// Imposta le voci dell'ultima lista premuta come farebbe un clic, così che il campo di bit segua
        /// </summary>
        private void Seleziona(Func<int, bool, bool> nuovo_stato)
        {
            CheckedListBox lista = last_mouse_down_control as CheckedListBox;
            // Does nothing when the last pressed control is not a CheckedListBox.
            if (lista == null) return;
            for (int i = 0; i < lista.Items.Count; i++)
            {
                bool stato = nuovo_stato(i, lista.GetItemChecked(i));
                // Items already in the wanted state are skipped, so only real changes go through
                // SetItemChecked and its ItemCheck event.
                if (stato != lista.GetItemChecked(i)) lista.SetItemChecked(i, stato);
            }
        }

        private void SelezionaDaA(bool valore)
        {
            int da = QConvert.GetIntOrZero(toolStripTextBoxDa.Text);
            int a = QConvert.GetIntOrZero(toolStripTextBoxA.Text);
            // The range is 1-based and inclusive: with da 3 and a 5, the items at indices 2, 3 and
            // 4 get valore and the rest keep their state; with da greater than a, nothing changes.
            Seleziona((i, stato) => (i + 1 >= da && i + 1 <= a) ? valore : stato);
        }

        private void selezionaTuttoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Seleziona((i, stato) => true);
        }

        private void selezionaNessunoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Seleziona((i, stato) => false);
        }

        private void invertiSelezioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Seleziona((i, stato) => !stato);
        }

        private void selezionaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelezionaDaA(true);
        }

        private void deselezionaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelezionaDaA(false);
        }

        #endregion

        #region Modalità spot

        /// <summary>
        /// Registra la modifica di un campo fatta in modalità spot; le modifiche sono scritte nella centrale
        /// appena il gestore dell'evento ha finito
        /// </summary>
        private void AddToSync(BITMAP_N bitmap, Control controllo)
        {
            // The queue is keyed by bitmap, so editing the same field again only replaces its
            // control and does not grow the count.
            need_to_sync[bitmap] = controllo;
            numero_bitmap_to_sync = need_to_sync.Count;
            // request_finalize keeps a single InviaModifiche queued, however many bitmaps one
            // handler adds.
            if (request_finalize) return;
            request_finalize = true;
            // Post queues the call on the UI thread's message loop, so it runs after the current
            // event handler returns and sees all of its changes.
            SynchronizationContext.Current.Post(o => InviaModifiche(), null);
        }

        /// <summary>
        /// Scrive nella centrale i segmenti dell'eeprom diversi dall'ultimo allineamento; quando la centrale li conferma
        /// l'ultimo allineamento li prende e i controlli modificati tornano al colore normale
        /// </summary>
        private void InviaModifiche()
        {
            // Cleared first, so an edit made from here on queues a new send.
            request_finalize = false;
            byte[] ee = eeprom.ToByteArray();
            byte[] allineata = last_sync_eeprom.ToByteArray();
            Dictionary<int, byte[]> segmenti = new Dictionary<int, byte[]>();
            // Both images are cut into segments of pa4.DimensioneSegmento bytes, keyed by start
            // offset, and only segments whose bytes differ are sent; with 64-byte segments and 200
            // bytes, the starts are 0, 64, 128 and 192, and the last segment is 8 bytes long.
            for (int inizio = 0; inizio < ee.Length; inizio += pa4.DimensioneSegmento)
            {
                byte[] segmento = ee.Skip(inizio).Take(pa4.DimensioneSegmento).ToArray();
                if (!segmento.SequenceEqual(allineata.Skip(inizio).Take(segmento.Length))) segmenti.Add(inizio, segmento);
            }
            Dictionary<int, int> non_ack;
            ReciveStatus stato;
            new ProtocolloA4.SendData(pa4, pa4.GetConnection().ReceiveTimeout, true, segmenti, null, null, null).GetSyncResult(out non_ack, out stato);
            // On failure nothing is reset: last_sync_eeprom keeps the old bytes, so the next send
            // still finds these segments different and resends them, and the controls stay
            // colored.
            if (stato != ReciveStatus.S_OK)
            {
                ZenlatroClass.mainP.GestoreLog.WriteLine("Spot: scrittura di " + segmenti.Count + " segmenti nella centrale non riuscita (" + stato + ")");
                return;
            }
            // ee is the image compared above, so the new baseline is exactly what was sent.
            last_sync_eeprom.FromByteArray(ee);
            foreach (Control controllo in need_to_sync.Values)
            {
                controllo.ForeColor = SystemColors.ControlText;
                if (controllo is QCheckedListBox) ((QCheckedListBox)controllo).ResetCustomProperty();
                if (controllo is DataGridView)
                {
                    // Every cell is reset because the queue holds the grid, not which of its cells
                    // changed.
                    foreach (DataGridViewRow riga in ((DataGridView)controllo).Rows)
                        foreach (DataGridViewCell cella in riga.Cells) cella.Style.ForeColor = SystemColors.ControlText;
                }
                controllo.Invalidate();
            }
            need_to_sync.Clear();
            numero_bitmap_to_sync = 0;
        }

        #endregion
    }
}
