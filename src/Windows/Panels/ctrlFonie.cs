/*
 * Lets the user load audio into a central unit over ProtocolloA4 and list, download, upload or
 * erase the voice messages stored in its flash. Each action picks a link with FrmChooseConnection,
 * wraps it in a new GestioneFonie kept in gf, and calls EffettuaConnessione, which spins the UI
 * thread until the async callbacks set esitoConnessione. The transfer then runs on a
 * BackgroundWorker fed an AddFoniaParam, while the UI thread polls IsBusy with Sleep and DoEvents
 * and reads esito_ok afterwards. Header bytes from GetIntestazioneFonie describe slots: 255 marks
 * a free slot, any other value is that slot's size in 1024-byte blocks. Descriptions live on the
 * PC in a per-client XML file, matched to slots by row position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Speech.Synthesis;
using System.Windows.Forms;
using CoreLib.Connections;
using static CoreLib.Connections.ProtocolloA4;
using CoreLib.EEProm;
using CoreLib.Forms;
using CoreLib.PopUp;
using QSoft;
using Zenlatro.EEprom;

namespace Zenlatro.Windows.Panels
{
    public partial class ctrlFonie : UserControl
    {
        /// <summary>
        /// Set only by the parameterised constructor, which reads the two access codes from it; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private ZenlatroEEprom current_eeprom = null;
        
        //Parametri connessione
        private int esitoConnessione = 0;
        /// <summary>
        /// Non-null only while EffettuaConnessione is waiting, so btnAnnulla_Click can abort a
        /// connection attempt in progress and leaves a finished one alone.
        /// </summary>
        CoreLib.Connections.ProtocolloA4.StabilisciConnessione_Async stabilisciConnessioneAsync;

        //Gestione fonie e intestazione archivio della centrale
        private GestioneFonie gf = null;
        /// <summary>
        /// Filled by GetIntestazioneFonie in btnGestFonie_Click, btnAdd_Click and
        /// DownloadFoniaPersonalizzata; btnAddFonia_Click declares locals with the same names, so
        /// it leaves these fields untouched.
        /// </summary>
        private byte nProg;
        /// <summary>
        /// One byte per flash slot: 255 means free, otherwise the slot size in 1024-byte blocks,
        /// which DownloadFoniaPersonalizzata sums to find offsets.
        /// </summary>
        private byte[] intestazione;

        #region CHE BRUTTA LA TRADUZIONE A RUNTIME ...
        /// <summary>
        /// Sends every user-visible string through the language manager of ZenlatroClass.mainP, so
        /// that object must exist before any message or label text is set.
        /// </summary>
        string _TL(string s) { return ZenlatroClass.mainP.GestoreLingua.GetStaticTranslation(s); }
        #endregion
        
        /// <summary>
        /// Builds the controls only; current_eeprom stays null and the credential boxes stay empty,
        /// so the codes read in EffettuaConnessione come from whatever the user types.
        /// </summary>
        public ctrlFonie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preloads the access and programming codes from the EEPROM and chooses between the
        /// text-to-speech button and the download link.
        /// </summary>
        public ctrlFonie(ZenlatroEEprom current_eeprom)
        {
            InitializeComponent();

            this.current_eeprom = current_eeprom;

            //27.01.09 Codici di connessione
            txtCodiceAcc.Text = BITMAP8.GetCrossNibbleNumericString(current_eeprom.access_code.cifre);
            // Both boxes are masked and limited to 6 characters; they stay hidden until
            // btnShowCodici is pressed, but their values are used on every connection.
            txtCodiceProg.Text = BITMAP8.GetCrossNibbleNumericString(current_eeprom.program_code.cifre);

            //27.01.09 Mostro o nascondo la creazione di fonie da testo
            try
            {
                // The check looks for a v3.5 framework folder next to the system folder; when it
                // exists the speech button is shown, otherwise the download link.
                string sysFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // Any exception from the path lookup is swallowed, which leaves both the speech
                // button and the link hidden.
                if (Directory.Exists(sysFolder + "\\..\\Microsoft.NET\\Framework\\v3.5"))
                {
                    btnSpeech.Show();
                }
                else
                {
                    lblDownload35.Show();
                }
            }
            catch
            { }
        }

        #region CONNESSIONE
        /// <summary>
        /// Returns 1 when connected, otherwise the failure code (0 for no answer or user cancel, -1
        /// to -6 for the cases below). It blocks in a DoEvents loop, so other click handlers,
        /// btnAnnulla in particular, run inside it. On every failure path it disconnects and hides
        /// grpOp before returning.
        /// </summary>
        private int EffettuaConnessione(ProtocolloA4 pa4)
        {
            //I parametri di connessione li recupero dall'eeprom centrale
            //e dalle impostazioni del programma

            int IdCentrale = ZenlatroClass.IDCentrale;
            // The client code, the unit id and the EEPROM version come from the application state;
            // only the two service codes come from this control.
            int CodCliente = Convert.ToInt32(ZenlatroClass.mainP.CodiceCliente);
            int versione = ZenlatroClass.VersioneEE;

            int access_code = 0;
            int service_code = 0;

            #region Codici Accesso
            // Read from the text boxes at call time, so codes edited by the user after
            // btnShowCodici override the EEPROM values.
            access_code = QConvert.GetIntOrZero(txtCodiceAcc.Text);
            service_code = QConvert.GetIntOrZero(txtCodiceProg.Text);
            #endregion

            // The wait sentinel must be set before the async operation is created, because its
            // callbacks may overwrite esitoConnessione at any moment; setting it afterwards could
            // erase a fast result and spin forever.
            esitoConnessione = 2; //attesa

            #region Stabilisco la connessione i modo asincrono
            // onConnessioneStabilita writes 1 and onErroreConnessione writes the error code; the
            // receive timeout of the chosen link is passed through to the operation.
            stabilisciConnessioneAsync =
                new StabilisciConnessione_Async
               (CodCliente, IdCentrale, versione, access_code, service_code, pa4, pa4.GetConnection().ReceiveTimeout,
               new StabilisciConnessione_Async.OnEnded(onConnessioneStabilita),
               new StabilisciConnessione_Async.OnError(onErroreConnessione)
                );
            #endregion

            grpOp.Show();
            lblOp.Text = _TL("Connessione alla centrale in corso...");
            Cursor.Current = Cursors.WaitCursor;

            #region Attendo la fine dell'operazione
            // The loop ends when either callback or btnAnnulla_Click (which writes 0) changes the
            // value from 2; DoEvents keeps the window responsive meanwhile.
            while (esitoConnessione == 2)
            {
                System.Threading.Thread.Sleep(150); //fa 8 campioni al secondo
                Application.DoEvents();
            }
            #endregion

            // Cleared so a later Annulla click does not try to abort an operation that has already
            // ended.
            stabilisciConnessioneAsync = null;

            Cursor.Current = Cursors.Default;

            #region Controllo tipi di errore
              // -6 is the only recoverable code: Yes turns it into 1 and the connection proceeds,
              // No disconnects and returns -6.
              if (esitoConnessione == -6) //correggibile , centrale senza codice t.g.
              {
                  if (MessageBox.Show(  _TL("La centrale a cui ci si sta collegando non ha un codice di telegestione impostato.\nProcedere?"),
                                        _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                      == DialogResult.No)
                  {
                      Disconnetti();
                      grpOp.Hide();
                      return esitoConnessione;
                  }
                  esitoConnessione = 1;
              }
            #endregion


            #region Messaggio riepilogativo e uscita
                // Any code other than 1 builds the error message; a code outside 0 to -5 yields
                // only the generic first line followed by an empty line.
                if (esitoConnessione != 1)
                {
                    string sErrore = "\n";
                    if (esitoConnessione == 0) //la centrale non risponde
                    {
                        sErrore += _TL("La centrale non risponde");
                    }
                    else if (esitoConnessione == -1) //tipo errato
                    {
                        sErrore += _TL("Tipo centrale non congruo");
                    }
                    else if (esitoConnessione == -2) //codice errato
                    {
                        sErrore += _TL("Codice centrale non congruo");
                    }
                    else if (esitoConnessione == -3) //eeprom errata
                    {
                        sErrore += _TL("Versione eeprom non congrua");
                    }
                    else if (esitoConnessione == -4) //richiesta negata
                    {
                        sErrore += _TL("Autorizzazione negata");
                    }
                    else if (esitoConnessione == -5) //altro errore
                    {
                        sErrore += _TL("Connessione non avvenuta");
                    }

                    // Disconnetti acts on gf, so callers must assign gf from the same pa4 before
                    // calling this method, as each caller does.
                    Disconnetti();
                    grpOp.Hide();

                    MessageBox.Show(    _TL("Impossibile stabilire una connessione con la centrale.") + sErrore, 
                                        _TL("Attenzione"),  MessageBoxButtons.OK, MessageBoxIcon.Error);
                } 
            #endregion

            return esitoConnessione;
        }
        /// <summary>
        /// May be called from the async operation's thread; it only stores the integer that the UI
        /// loop polls.
        /// </summary>
        private void onErroreConnessione(int tipoErrore)
        {
            esitoConnessione = tipoErrore;
        }
        private void onConnessioneStabilita()
        { esitoConnessione = 1; }

        /// <summary>
        /// Sends BYE and closes the link only when gf exists and is still connected, so calling it
        /// twice or before any connection does nothing. gf is not cleared, so grid actions keep
        /// pointing at the closed link. Dispose also calls it.
        /// </summary>
        private void Disconnetti()
        {
            if (gf != null)
            {
                if (gf.Pa4.isConnected())
                {
                    gf.Pa4.SendCmdBYE();
                    gf.Pa4.EndConnection();
                }
            }
        }

        #endregion
        #region FONIE PRINCIPALI
        /// <summary>
        /// Sends one raw PCM file as the whole main-message area: pick the file, pick the link,
        /// connect, then clear and rewrite on bgw_write_principali. The grid is hidden and any
        /// previous link closed first, so grid actions cannot reuse an old gf.
        /// </summary>
        private void btnWriteMain_Click(object sender, EventArgs e)
        {
            grpGest.Hide(); Disconnetti();

            // A second click while the worker is still running is ignored.
            if (bgw_write_principali.IsBusy) return;

            #region Selezione file pcm
            //----- SELEZIONE DEL FILE PCM
            string fileName = "";
            //
            openFileDialog.Reset();
            // PCM files only; the dialog opens in the program folder and restores the current
            // directory when closed.
            openFileDialog.Title = _TL("Carica file pcm");
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = "PCM files (*.pcm)|*.pcm";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            //
            List<byte> pcmData = new List<byte>();
            // The whole file is read byte by byte into memory; Cancel leaves fileName empty and
            // the method returns at the check below.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                try
                {
                    using (FileStream fsSourceA1 = new FileStream(  fileName, FileMode.Open, FileAccess.Read))
                    {
                        int data;
                        while ((data = fsSourceA1.ReadByte()) >= 0)
                        {
                            pcmData.Add((byte)data);
                        }
                        fsSourceA1.Close();
                    }
                }
                catch (Exception e1)
                {
                    fileName = "";
                    MessageBox.Show(_TL("Si è verificato un errore durante l'apertura del file:\n") + e1.Message, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
            }
            // Also covers a file that vanished between the dialog and the read.
            if (fileName == "" || !File.Exists(fileName)) return;
            #endregion

            #region CONNESSIONE
            // A cancelled connection dialog ends the method before any GestioneFonie is created.
            ProtocolloA4 pa4 = null;
            //
            FrmChooseConnection fp = new FrmChooseConnection(ZenlatroClass.mainP);
            ZenlatroClass.mainP.GestoreSkin.ApplyToForm(fp);
            fp.ShowDialog();
            if (fp.premuto_ok)
            {
                pa4 = new ProtocolloA4(fp.Connection, ZenlatroClass.A4_ZENLATRO_DEST);
                // Timeouts are disabled for the long flash transfer; btnGestFonie_Click does not
                // do this.
                pa4.NoTimeout = true;
            }
            else return;
            //
            gf = new GestioneFonie(pa4);
            // On failure EffettuaConnessione has already shown the reason and disconnected.
            if (EffettuaConnessione(pa4) != 1) return;
            #endregion
            // The worker fills esito_ok on this same object; the UI thread reads it only after
            // IsBusy turns false.
            AddFoniaParam param = new AddFoniaParam();
            param.gf = gf;
            param.data = pcmData.ToArray();
            bgw_write_principali.RunWorkerAsync(param);

            grpOp.Show();
            lblOp.Text = _TL("Aggiornamento fonie principali....");
            grpOp.Refresh();
            pgBar.Value = 0;
            Application.DoEvents();
            // Polls every 250 ms; Annulla clicks are handled inside DoEvents here.
            while (bgw_write_principali.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            grpOp.Hide();

            // esito_ok stays false when the worker throws, for example the
            // OperationCanceledException raised from the progress callback, so a cancel ends in
            // the error message.
            if (param.esito_ok)
            {
                MessageBox.Show(_TL("Fonie programmate con successo"), _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(_TL("Si è verificato un errore nella programmazione delle fonie."), _TL("ERRORE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Disconnetti();
        }
        /// <summary>
        /// Runs on a pool thread: it erases all main messages before sending the new data, so a
        /// failed send leaves the area cleared.
        /// </summary>
        private void bgw_write_principali_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam param = (AddFoniaParam)e.Argument;
            param.gf.ClearAllFoniePrincipali();
            param.esito_ok = param.gf.InviaFoniePrincipali(param.data, onProgressMainFonie);
        }
        /// <summary>
        /// Called by GestioneFonie during the transfer; throwing here is how a CancelAsync request
        /// stops the send, and the exception ends DoWork.
        /// </summary>
        private void onProgressMainFonie(int perc)
        {
            if (bgw_write_principali.CancellationPending) throw new OperationCanceledException();
            bgw_write_principali.ReportProgress(perc);
        }
        /// <summary>
        /// Raised on the UI thread; the bar is shown again if it was hidden.
        /// </summary>
        private void bgw_write_principali_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!pgBar.Visible) pgBar.Show();
            pgBar.Value = e.ProgressPercentage;
        }
        #endregion

        #region FONIE CENTRALE

        #region Inserimento nuova fonia personalizzata
        /// <summary>
        /// Returns the file bytes, or null on cancel or error (after showing a message). On success
        /// fileName holds the bare name without folder or extension, used later as the description.
        /// WAV input is first converted by sox to 8000 Hz mono in a .ima file.
        /// </summary>
        private byte[] GetWavData(out string fileName)
        {
            fileName = "";
            //----- SELEZIONE DEL FILE AUDIO
            openFileDialog.Reset();
            openFileDialog.Title = _TL("Carica file audio");
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = "Wave files (*.wav)|*.wav";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            List<byte> data = new List<byte>();
            //
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                try
                {
                    // Only a .wav extension triggers conversion; any other extension is read as
                    // is.
                    string file = fileName; //stringa che mantiene il file .ima anche se il file .wav è spedito in ingresso
                    if (Path.GetExtension(file).ToLower().EndsWith("wav"))
                    {
                        // A fixed temp path under LibSound; if an old copy cannot be deleted, a
                        // unique temp name with .ima appended is used instead.
                        file = ".\\LibSound\\temp_file.ima"; //nel caso il file sia già presente e, per qualche motivo non cancellabile
                        try
                        {
                            if (File.Exists(file))
                                File.Delete(file);
                        }
                        catch
                        { file = Path.GetTempFileName() + ".ima"; }

                        try
                        {
                            //ricodifica sox.exe
                            System.Diagnostics.Process pr = new System.Diagnostics.Process();
                            //
                            string arguments = "-V  \"" + fileName + "\" -r 8000 -c 1  \"" + file + "\"";
                            // sox and the temp file are found relative to the current directory,
                            // so a changed working directory breaks conversion.
                            pr.StartInfo = new System.Diagnostics.ProcessStartInfo(".\\LibSound\\sox.exe", arguments);
                            pr.StartInfo.CreateNoWindow = true;
                            pr.Start();
                            // Waits at most 30 s; if sox is still running, reading ExitCode
                            // throws, which lands in the catch and reports an invalid audio file.
                            pr.WaitForExit(30000);
                            // A nonzero exit or a missing output file both count as invalid audio.
                            if (pr.ExitCode != 0 || !File.Exists(file))
                                throw new InvalidDataException();
                        }
                        catch
                        {
                            MessageBox.Show(_TL("Il file selezionato non viene riconosciuto come file audio valido."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                    }
                    // Reads either the converted file or the original non-WAV file.
                    using (FileStream fsSourceA1 = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        int _data;
                        while ((_data = fsSourceA1.ReadByte()) >= 0)
                        {
                            data.Add((byte)_data);
                        }
                        fsSourceA1.Close();
                    }
                    //Controllo lunghezza massima 16 sec = 8000 Hz * 16 = array 128000 = 63488*2 +1024 (64*1024-1024)
                    //
                    if (data.Count > 63488)
                    {
                        // Reached when the data is longer than 63488 bytes; exactly 63488 bytes is
                        // accepted.
                        MessageBox.Show( _TL("La lunghezza massima inseribile è di 16 sec.\nLa fonia selezionate è troppo lunga e non verrà inserita."),
                                        _TL("Attenzione"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    // Set only on success; every failure path leaves it empty.
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                    return data.ToArray();
                }
                catch (Exception e1)
                {
                    fileName = "";
                    MessageBox.Show(_TL("Si è verificato un errore durante l'apertura del file:\n") + e1.Message,
                                        _TL("Attenzione"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one custom message: convert the file, pick the link, connect, look for a free slot,
        /// upload on bgw_add_fonia, then save the description on the PC. The conversion runs before
        /// connecting, so a bad file never opens the link.
        /// </summary>
        private void btnAddFonia_Click(object sender, EventArgs e)
        {
            grpGest.Hide(); Disconnetti();

            if (bgw_add_fonia.IsBusy) return;

            string fileName;
            byte[] data = GetWavData(out fileName);
            if (data == null)
                return;
            #region CONNESSIONE
            ProtocolloA4 pa4 = null;
            //
            FrmChooseConnection fp = new FrmChooseConnection(ZenlatroClass.mainP);
            ZenlatroClass.mainP.GestoreSkin.ApplyToForm(fp);
            fp.ShowDialog();
            if (fp.premuto_ok)
            {
                pa4 = new ProtocolloA4(fp.Connection, ZenlatroClass.A4_ZENLATRO_DEST);
                pa4.NoTimeout = true;
            }
            else return;
            //
            gf = new GestioneFonie(pa4);
            //
            if (EffettuaConnessione(pa4) != 1) return;
            #endregion
            #region Cerco dove allocare la fonia
            // Locals shadow the fields, so the grid's header copy is not changed here.
            byte nProg; byte[] intestazione;
            gf.GetIntestazioneFonie(out intestazione, out nProg);
            //
            int indexIntest = -1;
            // Finds the first slot marked 255. With the header {12, 30, 255, ...} the index is 2
            // and the user is told position 3.
            for (int i = 0; i < intestazione.Length; i++)
            {
                if (intestazione[i] == 255)
                {
                    indexIntest = i;
                    break;
                }
            }
            //
            if (indexIntest < 0)
            {
                MessageBox.Show(_TL("Non vi sono più fonie disponibili nella centrale.\nImpossibile aggiungerne altre."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Disconnetti();
                return;
            }
            #endregion

            // The slot index is not passed to the worker; AggiungiFoniaPersonalizzata picks the
            // placement itself and indexIntest only feeds the message and the description file.
            AddFoniaParam param = new AddFoniaParam();
            param.gf = this.gf;
            param.data = data;
            bgw_add_fonia.RunWorkerAsync(param);

            grpOp.Show();
            lblOp.Text = _TL("Aggiunta fonia personalizzata...");
            grpOp.Refresh();
            pgBar.Value = 0;
            Application.DoEvents();
            while (bgw_add_fonia.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            grpOp.Hide();

            // On success the whole description file is rewritten from this client's XML.
            if (param.esito_ok)
            {
                MessageBox.Show(_TL("Fonia aggiunta con successo.\nLa nuova fonia ha posizione:") + " " + (indexIntest + 1).ToString(), _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                //
                //Memorizzo descrizione della fonia anche sul PC
                Dictionary<int, string> desc = new Dictionary<int, string>();
                //
                for (int i = 0; i < indexIntest; i++)
                {
                    // Keeps the stored descriptions of slots 0 to indexIntest-1 by row position,
                    // puts the file name at indexIntest and drops any later rows. With index 2 the
                    // file ends up with rows 0 and 1 unchanged plus row 2 holding the new name.
                    desc.Add(i, GetDescrizioneFonia(i));
                }
                //
                desc.Add(indexIntest, fileName);
                //
                string PATH = ".\\Fonie\\";
                // One file per client, named with the client code padded to six digits, for
                // example client 42 gives Desc_000042.xml under .\Fonie.
                string FileNamePc = PATH + "Desc_" + ZenlatroClass.mainP.CodiceCliente.ToString("000000") + ".xml";
                if (!Directory.Exists(PATH))
                {
                    Directory.CreateDirectory(PATH);
                }
                // The table layout (Id then Desc) must match GetDescrizioneFonia, which reads
                // column 1 of the first table.
                System.Data.DataSet ds = new DataSet("FoniePersonalizzate");
                DataTable t = ds.Tables.Add("Descrizioni");
                t.Columns.Add("Id");
                t.Columns.Add("Desc");
                //
                foreach (int id in desc.Keys)
                {
                    t.Rows.Add(id, desc[id]);
                }
                ds.WriteXml(FileNamePc);
            }
            else
            {
                MessageBox.Show(_TL("Si è verificato un errore nella programmazione della fonia."), _TL("ERRORE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The link is closed whatever the outcome.
            Disconnetti();
        }
        /// <summary>
        /// Runs on a pool thread; the result is stored on the shared param object.
        /// </summary>
        private void bgw_add_fonia_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam param = (AddFoniaParam)e.Argument;
            param.esito_ok = param.gf.AggiungiFoniaPersonalizzata(param.data, onProgressAddFonia);
        }
        /// <summary>
        /// Throws when Annulla has requested cancellation, which aborts AggiungiFoniaPersonalizzata
        /// mid-transfer.
        /// </summary>
        private void onProgressAddFonia(int perc)
        {
            if (bgw_add_fonia.CancellationPending) throw new OperationCanceledException();
            bgw_add_fonia.ReportProgress(perc);
        }
        /// <summary>
        /// Unlike the main-message handler, this one does not re-show a hidden bar.
        /// </summary>
        private void bgw_add_fonia_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgBar.Value = e.ProgressPercentage;
        }
        #endregion

        #region Gestione archivio fonie centrale
        /// <summary>
        /// Opens a link and lists the used slots in the grid, leaving the connection open.
        /// Downloads, the erase-all button and the uploads in btnSaveGest_Click then reuse gf. The
        /// link is closed by btnSaveGest, Annulla or any other top-level button.
        /// </summary>
        private void btnGestFonie_Click(object sender, EventArgs e)
        {
            Disconnetti();
            #region CONNESSIONE
            ProtocolloA4 pa4 = null;
            //
            FrmChooseConnection fp = new FrmChooseConnection(ZenlatroClass.mainP);
            ZenlatroClass.mainP.GestoreSkin.ApplyToForm(fp);
            fp.ShowDialog();
            if (fp.premuto_ok)
            {
                pa4 = new ProtocolloA4(fp.Connection, ZenlatroClass.A4_ZENLATRO_DEST);
            }
            else return;
            //
            gf = new GestioneFonie(pa4);
            //
            if (EffettuaConnessione(pa4) != 1) return;
            #endregion

            #region Intestazione archivio flash
            grpGest.Show();
            // Fills the intestazione and nProg fields that DownloadFoniaPersonalizzata and
            // btnAdd_Click read later.
            if (!gf.GetIntestazioneFonie(out intestazione, out nProg))
            {
                MessageBox.Show(_TL("Si è verificato un errore nella ricezione delle informazioni relative alle fonie personalizzate"),
                                _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Disconnetti();
                return;
            }
            else
            {
                // The handler is called directly after the clear so the new-row placeholder gets
                // its add icon, FILE_NON_CARICATO tag and numbering.
                dgGest.Rows.Clear();
                dgGest_RowsAdded(dgGest, new DataGridViewRowsAddedEventArgs(dgGest.NewRowIndex, 1));
                // One row per used slot, with the description looked up by slot index; free slots
                // add no row.
                for (int i = 0; i < intestazione.Length; i++)
                {
                    if (intestazione[i] != 255)
                    {
                        // Rows.Add inserts above the placeholder row and raises RowsAdded, which
                        // renumbers the # column.
                        int index = dgGest.Rows.Add();
                        dgGest[dgc_desc.Index, index].Value = GetDescrizioneFonia(i);
                        dgGest[dgc_dw.Index, index].Value = Zenlatro.Properties.Resources.save_all;
                        dgGest[dgc_dw.Index, index].ToolTipText = _TL("Scarica su pc...");
                        // IN_CENTRALE makes a click on the icon download this row.
                        dgGest.Rows[index].Tag = GestRowType.GetGestRowType(GestRowType.RowType.IN_CENTRALE);
                    }
                } 
            } 
            #endregion
        }
        #endregion
        #region DOWNLOAD da Flash
        /// <summary>
        /// Dumps the main-message flash area to a .pcm file; it reuses the same connect-and-poll
        /// steps as the other actions.
        /// </summary>
        private void btnReadAllSys_Click(object sender, EventArgs e)
        {
            if (bgw_download_fonie.IsBusy) return;

            #region CONNESSIONE
            ProtocolloA4 pa4 = null;
            //
            FrmChooseConnection fp = new FrmChooseConnection(ZenlatroClass.mainP);
            ZenlatroClass.mainP.GestoreSkin.ApplyToForm(fp);
            fp.ShowDialog();
            if (fp.premuto_ok)
            {
                pa4 = new ProtocolloA4(fp.Connection, ZenlatroClass.A4_ZENLATRO_DEST);
                pa4.NoTimeout = true;
            }
            else return;
            //
            gf = new GestioneFonie(pa4);
            if (EffettuaConnessione(pa4) != 1) return;
            #endregion

            AddFoniaParam p = new AddFoniaParam();
            p.gf = gf;
            p.offset = 0;
            // 4 * 1024 * 1024 = 4194304 bytes read from offset 0.
            p.lunghezza = 4 * 1024 * 1024;
            p.tipoFonia = GestioneFonie.TipoFonia.PRINCIPALE;
            bgw_download_fonie.RunWorkerAsync(p);

            // No progress panel is shown here; only the wait cursor marks the transfer.
            Cursor.Current = Cursors.WaitCursor;

            while (bgw_download_fonie.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }

            Cursor.Current = Cursors.Default;
            // The file is written only if the user chooses a name, but the completion message
            // appears even after Cancel.
            if (p.esito_ok)
            {
                saveFileDialog.Reset();
                saveFileDialog.Title = _TL("Memorizza file pcm");
                saveFileDialog.Filter = "PCM files (*.pcm)|*.pcm";
                if (saveFileDialog.ShowDialog() == DialogResult.OK) File.WriteAllBytes(saveFileDialog.FileName, p.data);
                MessageBox.Show(_TL("Download completato"));
            }
            Disconnetti();
        }
        /// <summary>
        /// data is cleared first, so a null from the flash read leaves esito_ok false and nothing
        /// to save.
        /// </summary>
        private void bgw_download_fonie_DoWork(object sender, DoWorkEventArgs e)
        {
            AddFoniaParam p = (AddFoniaParam)e.Argument;
            p.data = null;
            byte[] fonia = p.gf.LetturaFlashFonie(p.tipoFonia, p.offset, p.lunghezza, onProgressDownloadFonia);
            p.data = fonia;
            p.esito_ok = fonia != null;
        }
        /// <summary>
        /// Throws on cancel so the read stops at the next progress report.
        /// </summary>
        private void onProgressDownloadFonia(int perc)
        {
            if (bgw_download_fonie.CancellationPending) throw new OperationCanceledException();
            bgw_download_fonie.ReportProgress(perc);
        }
        private void bgw_download_fonie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Saves one custom message as WAV: pos_index is the grid row, used as the slot index. The
        /// header is re-read over the open gf, the offset is the sum of earlier slot sizes, and the
        /// raw bytes are converted by sox. With the header {10, 20, 5} and pos_index 2, the offset
        /// is 30720 and the length 5120.
        /// </summary>
        private void DownloadFoniaPersonalizzata(int pos_index)
        {
            // Ignored while another download is running, and for negative indices.
            if (bgw_download_fonie.IsBusy) return;
            //
            if (pos_index < 0) return;

            #region IndexFile e API
            string fileName = "";
            saveFileDialog.Reset();
            saveFileDialog.Title = _TL("Memorizza file wav");
            saveFileDialog.InitialDirectory = Application.StartupPath;
            saveFileDialog.Filter = "WAV files (*.wav)|*.wav";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;
            }
            // Cancelling the save dialog ends the method before any traffic.
            if (fileName == "") return;
            //
            gf.GetIntestazioneFonie(out intestazione, out nProg);
            // An index past the header end cannot be mapped to a slot.
            if (pos_index >= intestazione.Length)
            {
                MessageBox.Show(_TL("La fonia selezionata non compare tra quelle programmate nella centrale"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int offset = 0;
            for (int i = 0; i < pos_index; i++)
            {
                offset += intestazione[i] * 1024;
            }
            int len = intestazione[pos_index] * 1024;
            #endregion
            #region Invio comandi con invio filesize = 0
            // Reads from the custom area (CENTRALE) instead of the main one.
            AddFoniaParam p = new AddFoniaParam();
            p.gf = this.gf;
            p.offset = offset;
            p.lunghezza = len;
            p.tipoFonia = GestioneFonie.TipoFonia.CENTRALE;
            bgw_download_fonie.RunWorkerAsync(p);
            #endregion
            #region Attendo fine nuova26.01.09

            // The wait loop keeps the UI responsive through DoEvents, so Annulla can cancel the
            // read.
            grpOp.Show();
            lblOp.Text = _TL("Salvataggio fonia sul pc....");
            grpOp.Refresh();
            pgBar.Value = 0;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            while (bgw_download_fonie.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;
            grpOp.Hide();
            #endregion
            #region Memorizza ver 26.01.09 (nuovo)

            // GetTempFileName creates an empty file; appending .s8 gives a second path, and both
            // are deleted at the end.
            string filename_temp = Path.GetTempFileName() + ".s8";

            try
            {
                // When the worker produced no data, esito_ok is already false and the error
                // message follows.
                if (p.data != null)
                {
                    //Scrivo file temporaneo in formato .s8
                    FileStream fs = new FileStream(filename_temp, FileMode.Create, FileAccess.Write);
                    fs.Write(p.data, 0, p.data.Length);
                    fs.Close();

                    //Lo converto in .wav tramite sox.exe
                    try
                    {
                        // Reset before conversion so any failure below leaves the result false.
                        p.esito_ok = false;

                        //Se esiste elimino il file
                        if (File.Exists(fileName))
                            File.Delete(fileName);

                    
                        System.Diagnostics.Process pr = new System.Diagnostics.Process();
                        //
                        string arguments = "-V -r 8000 -c 1  \""+filename_temp+ "\"  \"" + fileName + "\"";
                        pr.StartInfo = new System.Diagnostics.ProcessStartInfo(".\\LibSound\\sox.exe", arguments);
                        pr.StartInfo.CreateNoWindow = true;
                        pr.Start();
                        // Same 30 s limit as on upload; if sox is still running, ExitCode throws
                        // into the catch.
                        pr.WaitForExit(30000);
                        //
                        p.esito_ok = (pr.ExitCode == 0);
                    }
                    catch
                    {
                        MessageBox.Show(_TL("Si è verificato un errore nella conversione della fonia in file Wav."),
                                        _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                MessageBox.Show(_TL("Si è verificatyo un errore nel salvataggio del file."), _TL("Errore"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                p.esito_ok = false;
            }
            // File.Delete does not throw for a missing file, so both deletions are harmless after
            // an early failure.
            File.Delete(filename_temp);
            File.Delete(Path.ChangeExtension(filename_temp, null));


            if (p.esito_ok)
            {
                MessageBox.Show(_TL("Download completato"), _TL("Conferma download"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(_TL("Si è verificato un errore durante il download della fonia"), _TL("Errore"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        #endregion
        #region Eliminazione fonie grpGest
        /// <summary>
        /// Erases every custom message through the connection opened by btnGestFonie_Click, after a
        /// confirmation; gf must already be set by then.
        /// </summary>
        private void btnEliminaTutte_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_TL("Confermare l'eliminazione di tutte le fonie personalizzate?"),
                                _TL("Conferma eliminazione"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            grpOp.Show();
            lblOp.Text = _TL("Eliminazione fonie personalizzate...");
            grpOp.Refresh();
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            // Runs synchronously on the UI thread, so there is no progress bar and no cancel.
            if (gf.ClearAllFoniePersonalizzate())
            {
                Cursor.Current = Cursors.Default;
                // Only the grid is cleared; the description XML on the PC is left as it was.
                dgGest.Rows.Clear();
                MessageBox.Show(_TL("Eliminazione fonie completata"), _TL("Conferma eliminazione"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(_TL("Si è verificato un errore durante l'eliminazione delle fonie."), _TL("Errore eliminazione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            grpOp.Hide();
        }
        #endregion

        #region Aggiunta nuova fonia
        /// <summary>
        /// Adds a message over the already open gf without reconnecting, filling the intestazione
        /// field; the free-slot search and the upload match btnAddFonia_Click.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            grpGest.Hide();

            if (bgw_add_fonia.IsBusy) return;

            string fileName;
            byte[] data = GetWavData(out fileName);
            if (data == null)
                return;

            #region Cerco spazio dove allocare la fonia
            gf.GetIntestazioneFonie(out intestazione, out nProg);
            //
            int indexIntest = -1;
            for (int i = 0; i < intestazione.Length; i++)
            {
                if (intestazione[i] == 255)
                {
                    indexIntest = i;
                    break;
                }
            }
            //
            if (indexIntest < 0)
            {
                MessageBox.Show(_TL("Non vi sono più fonie disponibili nella centrale.\nImpossibile aggiungerne altre."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            AddFoniaParam p = new AddFoniaParam();
            p.gf = gf;
            p.data = data;
            bgw_add_fonia.RunWorkerAsync(p);

            grpOp.Show();
            lblOp.Text = _TL("Invio fonia personalizzata...");
            grpOp.Refresh();
            pgBar.Value = 0;
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            while (bgw_add_fonia.IsBusy)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
            }
            Cursor.Current = Cursors.Default;
            grpOp.Hide();


            if (p.esito_ok)
            {
                MessageBox.Show(  _TL("Fonia aggiunta con successo.\nLa nuova fonia ha posizione:") + " "+ (indexIntest + 1).ToString(),
                                  _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writing 0 makes the EffettuaConnessione loop exit as if the unit had not answered. The
        /// workers are asked to cancel, and each stops when its progress callback next throws. The
        /// method waits for all of them before hiding the panels and closing the link.
        /// </summary>
        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            esitoConnessione = 0; //HO ANNULLATO!!!
            if (bgw_download_fonie.IsBusy) bgw_download_fonie.CancelAsync();
            if (bgw_add_fonia.IsBusy) bgw_add_fonia.CancelAsync();
            if (bgw_write_principali.IsBusy) bgw_write_principali.CancelAsync();
            // Aborts a connection attempt that is still pending.
            if (stabilisciConnessioneAsync != null) { stabilisciConnessioneAsync.AnnullaAsyncOp(); }
            // Only the busy workers are awaited; the handler that started the operation resumes
            // afterwards and reports its failure.
            while (bgw_download_fonie.IsBusy || bgw_add_fonia.IsBusy || bgw_write_principali.IsBusy)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            grpOp.Hide();
            grpGest.Hide();
            Disconnetti();
        }
        #endregion

        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> GESTIONE CONNESSIONE <<<<<<<<<<<<<<
        /// <summary>
        /// The timer ticks every 15000 ms from creation, but this handler does nothing.
        /// </summary>
        private void tmr_ask_alive_Tick(object sender, EventArgs e)
        {

        }
        #endregion


        #region REGISTRAZIONE DEL SUONO

        private void btnErase_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Starts the first sound recorder found in the system folder, trying sndrec32 before
        /// SoundRecorder; nothing happens when neither exists, and launch errors are ignored.
        /// </summary>
        private void btnRecSound_Click(object sender, EventArgs e)
        {
            string WINDOWS_SISTEM = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string SBR32 = "\\sndrec32.exe";
            string SBRVS = "\\SoundRecorder.exe";
            string program = "";

            if (File.Exists(WINDOWS_SISTEM + SBR32))
                program = WINDOWS_SISTEM + SBR32;
            else if (File.Exists(WINDOWS_SISTEM + SBRVS))
                program = WINDOWS_SISTEM + SBRVS;
            try
            {
                if (program != "")
                    Process.Start(program);
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the text-to-speech form modally with the current skin applied.
        /// </summary>
        private void btnSpeech_Click(object sender, EventArgs e)
        {
            FrmSpeech f = new FrmSpeech();
            ZenlatroClass.mainP.GestoreSkin.ApplyToForm(f);
            f.ShowDialog();
        }

        /// <summary>
        /// Opens the framework download page with the system's default handler.
        /// </summary>
        private void lblDownload35_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.microsoft.com/downloads/details.aspx?FamilyID=333325FD-AE52-4E35-B531-508D977D32A6&displaylang=en");
        }

        #region GESTIONE CON GRIGLIA
        /// <summary>
        /// Writes the grid descriptions to the PC, uploads each locally added row one at a time
        /// over gf, and offers to close the link. It then writes the descriptions again. Rows that
        /// upload successfully become IN_CENTRALE; failed ones stay FILE_CARICATO, so they are
        /// retried on the next save.
        /// </summary>
        private void btnSaveGest_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(_TL("Confermi le modifiche effettaute?"), _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes)
            {
                return;
            }
            #region Parte per descrizioni su grid
            #region Prima li salvo su PC
            string PATH = ".\\Fonie\\";
            string FileNamePc = PATH + "Desc_" + ZenlatroClass.mainP.CodiceCliente.ToString("000000") + ".xml";
            if (!Directory.Exists(PATH))
            {
                Directory.CreateDirectory(PATH);
            }
            //
            DataSet ds = new DataSet("FoniePersonalizzate");
            DataTable t = ds.Tables.Add("Descrizioni");
            t.Columns.Add("Id");
            t.Columns.Add("Desc");
            //
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (!dgGest.Rows[i].IsNewRow)
                {
                    string desc = "";
                    if (dgGest[dgc_desc.Index, i].Value != null) desc = dgGest[dgc_desc.Index, i].Value.ToString();
                    // Id stores the # text ("01", "02", ...), while GetDescrizioneFonia looks rows
                    // up by position, so row order, not Id, links a description to a slot.
                    t.Rows.Add(dgGest[dgc_nf.Index, i].Value, desc);
                }
            }
            ds.WriteXml(FileNamePc);
            #endregion

            #region Aggiungo quelle non caricate in centrale
            //caricamento vere e proprie
            int load_count = 1;
            // Stays true when there is nothing to upload, and becomes false after the first failed
            // upload.
            bool esito_tot = true;
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (dgGest.Rows[i].Tag != null)
                {
                    GestRowType g = (GestRowType)dgGest.Rows[i].Tag;
                    // Only rows added with a file are sent; IN_CENTRALE rows and the placeholder
                    // row are skipped.
                    if (g.rowType == GestRowType.RowType.FILE_CARICATO && g.data != null)
                    {
                        //
                        if (bgw_add_fonia.IsBusy)
                        {
                            // Leaves the loop and skips the closing prompt and the second
                            // description save.
                            MessageBox.Show(_TL("Impossibile inviare la fonia alla centrale.\nLa connessione è già utilizzata da un altro processo."), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        AddFoniaParam p = new AddFoniaParam();
                        p.gf = gf;
                        p.data = g.data;
                        // Each upload waits for the previous one, since a busy worker cannot be
                        // started twice.
                        bgw_add_fonia.RunWorkerAsync(p);

                        grpOp.Show();
                        lblOp.Text = _TL("Invio fonia personalizzata") + " (" + load_count + _TL("° file)");
                        grpOp.Refresh();
                        pgBar.Value = 0;
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;
                        //
                        while (bgw_add_fonia.IsBusy)
                        {
                            System.Threading.Thread.Sleep(250);
                            Application.DoEvents();
                        }

                        // A cancelled or failed upload still lets the loop go on to the next row.
                        esito_tot = esito_tot && p.esito_ok;

                        Cursor.Current = Cursors.Default;
                        grpOp.Hide();
                        load_count++;
                        //
                        if (p.esito_ok)
                        {
                            // g is the object stored in the row's Tag, so this also retypes the
                            // row; the icon switches to download.
                            g.rowType = GestRowType.RowType.IN_CENTRALE;
                            dgGest[dgc_dw.Index, i].Value = Zenlatro.Properties.Resources.save_all;
                        }
                        //
                        Application.DoEvents();
                    }
                }
            }
            #endregion;

            //---
            DialogResult dr_close = DialogResult.No;
            if (esito_tot)
            {
                dr_close = MessageBox.Show(_TL("Salvattaggio eseguito con successo\nChiudere la connessione con la centrale?"),
                                            _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else
            {
                dr_close = MessageBox.Show(  _TL("Si sono verificati degli errori durante il salvataggio!\nChiudere comunque la connessione con la centrale?"),
                                        _TL("Conferma"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);

            }

            // Answering No keeps the grid and the link open for more work.
            if (dr_close == DialogResult.Yes)
            {
                grpGest.Hide();
                Disconnetti();
            }

            //------

            #region Reimposto descrizioni
            #region Prima li salvo su PC
            PATH = ".\\Fonie\\";
            // The second write repeats the first, since the descriptions and # values are
            // unchanged by the uploads.
            FileNamePc = PATH + "Desc_" + ZenlatroClass.mainP.CodiceCliente.ToString("000000") + ".xml";
            if (!Directory.Exists(PATH))
            {
                Directory.CreateDirectory(PATH);
            }
            //
            ds = new DataSet("FoniePersonalizzate");
            t = ds.Tables.Add("Descrizioni");
            t.Columns.Add("Id");
            t.Columns.Add("Desc");
            //
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                if (!dgGest.Rows[i].IsNewRow)
                {
                    string desc = "";
                    if (dgGest[dgc_desc.Index, i].Value != null) desc = dgGest[dgc_desc.Index, i].Value.ToString();
                    t.Rows.Add(dgGest[dgc_nf.Index, i].Value, desc);
                }
            }
            ds.WriteXml(FileNamePc);
            #endregion
            #endregion
            #endregion
        }

        /// <summary>
        /// Reads the whole XML on each call and returns the Desc of row n. It returns an empty
        /// string when the file is missing, has too few rows, or cannot be read. With three stored
        /// rows, n = 3 gives an empty string.
        /// </summary>
        private string GetDescrizioneFonia(int n)
        {
            string PATH = ".\\Fonie\\";
            string FILENAME = PATH + "Desc_" + ZenlatroClass.mainP.CodiceCliente.ToString("000000") + ".xml";
            if (!File.Exists(FILENAME))
            {
                return "";
            }
            //
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(FILENAME);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > n)
                {
                    // Column 1 is Desc, as written by btnSaveGest_Click and btnAddFonia_Click.
                    return ds.Tables[0].Rows[n][1].ToString();
                }
                return "";
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// Carries the input and the result between the UI thread and a BackgroundWorker. The
        /// worker writes data and esito_ok, and the UI reads them only after IsBusy turns false.
        /// </summary>
        public class AddFoniaParam
        {
            public GestioneFonie gf;
            public byte[] data;       //dati x invio
            public int offset;        //offset se si richiede lettura
            public int lunghezza;        //Lunghezza x lettura
            public int par3;
            public bool esito_ok;

            public GestioneFonie.TipoFonia tipoFonia;
        }

        /// <summary>
        /// Stored in each grid row's Tag to choose what a click on the icon column does; data holds
        /// the converted audio of a row not yet uploaded.
        /// </summary>
        public class GestRowType
        {
            public enum RowType
            {
                IN_CENTRALE, FILE_NON_CARICATO, FILE_CARICATO
            }

            public static GestRowType GetGestRowType(RowType type)
            {
                GestRowType g = new GestRowType();
                g.rowType = type;
                return g;
            }
            public static GestRowType GetGestRowType(RowType type, byte[] data)
            {
                GestRowType g = new GestRowType();
                g.rowType = type;
                g.data = data;
                return g;
            }

            /// <summary>
            /// A GestRowType created without a type counts as a not-yet-loaded placeholder.
            /// </summary>
            public RowType rowType = RowType.FILE_NON_CARICATO;
            public byte[] data = null;
        }

        /// <summary>
        /// Turns the placeholder row into the "add file" entry: read-only description, add icon,
        /// FILE_NON_CARICATO tag. It then renumbers every row, placeholder included.
        /// </summary>
        private void dgGest_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex >= 0 && dgGest.Rows[e.RowIndex].IsNewRow)
            {
                dgGest[dgc_desc.Index, e.RowIndex].Value = "";
                dgGest[dgc_desc.Index, e.RowIndex].ReadOnly = true;
                dgGest[dgc_dw.Index, e.RowIndex].Value = Zenlatro.Properties.Resources.edit_add;
                dgGest[dgc_dw.Index, e.RowIndex].ToolTipText = _TL("Aggiungi file");
                dgGest.Rows[e.RowIndex].Tag = GestRowType.GetGestRowType(GestRowType.RowType.FILE_NON_CARICATO);
            }
            ReorderRowId();
        }
        /// <summary>
        /// Numbers all rows from 01. Three data rows plus the placeholder give 01 to 04.
        /// </summary>
        private void ReorderRowId()
        {
            for (int i = 0; i < dgGest.Rows.Count; i++)
            {
                dgGest[dgc_nf.Index, i].Value = (i + 1).ToString("00");
            }
        }

        /// <summary>
        /// Dispatches clicks on the icon column by row type: download from the unit, add a local
        /// file, or drop an unsent file.
        /// </summary>
        private void dgGest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgc_dw.Index && dgGest.Rows[e.RowIndex].Tag != null)
            {
                GestRowType.RowType t = ((GestRowType)dgGest.Rows[e.RowIndex].Tag).rowType;

                switch (t)
                {
                    #region Fonia in centrale
                    case GestRowType.RowType.IN_CENTRALE:
                        if (bgw_add_fonia.IsBusy || bgw_download_fonie.IsBusy)
                        {
                            MessageBox.Show(_TL("Impossibile eseguire l'operazione richiesta. La connessione è già impegnata in un altro processo"),
                                            _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The row index serves as the slot index, so row order must match the
                        // order of the used slots.
                        DownloadFoniaPersonalizzata(e.RowIndex);
                        break;
                    #endregion
                    #region Nuova fonia non caricata
                    case GestRowType.RowType.FILE_NON_CARICATO:
                        // Rows.Count includes the placeholder, so adding is allowed up to 40
                        // counted rows. With 39 data rows plus the placeholder the count is 40 and
                        // one more can still be added.
                        if (dgGest.Rows.Count > 40)
                        {
                            MessageBox.Show(_TL("Raggiunto il limite massimo di fonie personalizzate"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        //
                        string fileName;
                        byte[] data = GetWavData(out fileName);
                        if (data == null)
                            return;
                        //
                        int index = dgGest.Rows.Add();
                        // Rows.Add inserts above the placeholder; the description is editable and
                        // starts as the file name without extension.
                        dgGest[dgc_desc.Index, index].ReadOnly = false;
                        dgGest[dgc_desc.Index, index].Value = fileName;
                        //
                        dgGest.Rows[index].Tag = GestRowType.GetGestRowType(GestRowType.RowType.FILE_CARICATO, data);
                        // The cancel icon signals that the next click on this cell removes the
                        // row.
                        dgGest[dgc_dw.Index, index].Value = Zenlatro.Properties.Resources.cancel;
                        dgGest[dgc_dw.Index, index].ToolTipText = _TL("Elimina riga");
                        break;
                    #endregion
                    #region Rimozione file caricato
                    case GestRowType.RowType.FILE_CARICATO:
                        if (bgw_add_fonia.IsBusy || bgw_download_fonie.IsBusy)
                        {
                            MessageBox.Show(_TL("Impossibile eseguire l'operazione richiesta. La connessione è già impegnata in un altro processo"),
                                            _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Only the local row is removed; nothing is sent to the unit, and
                        // numbering is rebuilt.
                        dgGest.Rows.RemoveAt(e.RowIndex);
                        //
                        ReorderRowId(); break;
                    #endregion
                }

            }
        }

        /// <summary>
        /// A one-way reveal: the codes stay visible and the button is gone until the control is
        /// recreated.
        /// </summary>
        private void btnShowCodici_Click(object sender, EventArgs e)
        {
            grpCodici.Show();
            btnShowCodici.Hide();
        }
        #endregion
    }
}
