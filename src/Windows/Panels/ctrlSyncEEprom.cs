/*
 * Runs an EEPROM synchronisation between a local EEPROM image and a remote unit reached through a
 * ProtocolloA4 link, in one of three modes: read into the PC, write to the unit, or read before an
 * online session. btnSync_Click checks the codes and calls SyncEEprom_STEP1. That step connects by
 * waiting on a callback-set flag, then requests the unit's per-segment CRC list. OnRequestCRC_End
 * compares that list with the local image and passes to DownloadEEprom_STEP2 or
 * UploadEEprom_STEP2, which transfer only segments whose CRC differs; their End callbacks verify,
 * save to the database and raise onP. Each step adds a row to dgSync, and the row indices kept in
 * fields let later callbacks update that row's status and progress. Connection events are queued
 * under a lock and drained one per timer tick on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using CoreLib.Connections;
using CoreLib.EEProm;

namespace Zenlatro.Windows.Panels
{
    public class ctrlSyncEEprom : UserControl
    {
        /// <summary>
        /// DOWNLOAD reads the unit into the local image and saves it, UPLOAD writes differing
        /// segments to the unit, and ONLINE reads like DOWNLOAD but raises SPOT_READY and leaves
        /// the connection open.
        /// </summary>
        public enum SyncOperations { DOWNLOAD,UPLOAD,ONLINE }
        /// <summary>
        /// Set once in Init; it picks the title, the CRC-end branch, the save-and-close behaviour
        /// in OnRequestData_End, and whether Dispose disconnects.
        /// </summary>
        SyncOperations currentOp;

        /// <summary>
        /// Value 2 means the connection attempt is still pending. onConnessioneStabilita sets it to
        /// 1, and onErroreConnessione sets it to the error code; SyncEEprom_STEP1 spins until it
        /// leaves 2.
        /// </summary>
        int esitoConnessione;

        /// <summary>
        /// Link given to the constructor and used by every step; SafeCloseConnection and
        /// btnAnnulla_Click end its session.
        /// </summary>
        ProtocolloA4 pa4;
        /// <summary>
        /// Handles to the running asynchronous operations, kept so btnAnnulla_Click can call
        /// AnnullaAsyncOp on them.
        /// </summary>
        ProtocolloA4.StabilisciConnessione_Async stabilisciConnessioneAsync;
        ProtocolloA4.RequestCRCList reqCRC;
        ProtocolloA4.SendData       sendD;
        ProtocolloA4.ReciveData     reciveD;
        ProtocolloA4.ReciveEEprom   reciveE;

        /// <summary>
        /// Local image. Read results are written into it, upload slices are copied from it, and the
        /// code text boxes write into its access and program code digits.
        /// </summary>
        Zenlatro.EEprom.ZenlatroEEprom current_eeprom;
        /// <summary>
        /// Segment number to CRC as reported by the unit. It is set in OnRequestCRC_End before
        /// either STEP2 runs and compared with GetSegmentInfo of the local image.
        /// </summary>
        Dictionary<ushort, ushort> crc_list;
        
        /// <summary>
        /// dgSync row index of the CRC request, updated by OnRequestCRC_Progress, OnRequestCRC_End
        /// and OnRequestCRC_Error.
        /// </summary>
        int row_getcrc=0;
        /// <summary>
        /// dgSync row index of the current read or send transfer, shared by both the read and send
        /// callbacks.
        /// </summary>
        int row_read_bchunk=0;

        /// <summary>
        /// Evento di tipo progress da chiamare quando accadono certi eventi di sync
        /// </summary>
        /// <param name="t"></param>
        /// <param name="pa4"></param>
        public delegate void OnProgress(TipoEvento t, ProtocolloA4 pa4);
        /// <summary>
        /// SPOT_READY is raised after a verified ONLINE read, SYNC_DOWN_OK after a verified
        /// DOWNLOAD is saved, and SYNC_UP_OK after an upload's global CRC matches; GENERIC is not
        /// raised here.
        /// </summary>
        public enum TipoEvento { GENERIC, SPOT_READY,SYNC_DOWN_OK,SYNC_UP_OK }
        /// <summary>
        /// Evento chiamato quando accadono certi eventi di sync
        /// </summary>
        public OnProgress onP;

        string _TL(string s)
        {
            return ZenlatroClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Exceptions from the subscriber are swallowed so they cannot break the completion path.
        /// pa4 is passed along so the subscriber can keep using the link, as in ONLINE mode where
        /// it is left open.
        /// </summary>
        void InvokeEvent(TipoEvento t)
        {
            try { if (onP != null) onP.Invoke(t, pa4); }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the single handler; it does not add one to a list.
        /// </summary>
        public void SetEvent(OnProgress onP)
        {
            this.onP = onP;
        }

        /// <summary>
        /// Filled by OnConnectEvent, which the connection may call off the UI thread, and drained
        /// by timer_conn_event_Tick; both sides lock the list itself.
        /// </summary>
        List<IConnectable.TipoEvento> lst_eventi_conn = new List<IConnectable.TipoEvento>();

        /// <summary>
        /// Init runs before pa4 is stored. Registering OnConnectEvent with the connection makes
        /// dialing and line events appear as grid rows.
        /// </summary>
        public ctrlSyncEEprom(SyncOperations operation,Zenlatro.EEprom.ZenlatroEEprom current_eeprom, ProtocolloA4 pa4)
        {
            Init(operation, current_eeprom);
            this.pa4 = pa4;
            this.pa4.GetConnection().SetEvent(new IConnectable.OnProgress(OnConnectEvent));
        }
        /// <summary>
        /// Builds the controls, shows the stored codes, and shows the user-data override box only
        /// for UPLOAD. It starts the one-second timer at once, so connection events are displayed
        /// even before Start is pressed.
        /// </summary>
        void Init(SyncOperations operation, Zenlatro.EEprom.ZenlatroEEprom current_eeprom)
        {
            InitializeComponent();
            currentOp = operation;
            this.current_eeprom = current_eeprom;
            // Setting Text fires txtCodiceAcc_TextChanged, which writes the same string back into
            // the image's access code.
            txtCodiceAcc.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.access_code.cifre);
            txtCodiceProg.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.program_code.cifre);
            
            if (operation == SyncOperations.UPLOAD) chkOverrideUserData.Show();

            timer_conn_event.Start();
        }
        /// <summary>
        /// Also called on every timer tick, so the title is refreshed about once per second.
        /// </summary>
        void SetTitleOperation()
        {
            if (currentOp == SyncOperations.DOWNLOAD)
            { lblSyncType.Text = _TL("ALLINEA PC"); return; }

            if (currentOp == SyncOperations.UPLOAD)
            { lblSyncType.Text = _TL("ALLINEA CENTRALE"); return; }

            if (currentOp == SyncOperations.ONLINE)
            { lblSyncType.Text = _TL("ALLINEAMENTO SPOT"); return; }

            if (currentOp == SyncOperations.ONLINE)
            { lblSyncType.Text = "";}
            
        }
        private void ctrlSyncEEprom_Load(object sender, EventArgs e)
        {
            SetTitleOperation();
        }

        /// <summary>
        /// Both codes must be at least 6 characters; the text boxes have MaxLength 6, so in
        /// practice exactly 6 (for example "12345" is rejected). Every mode only logs a different
        /// first row and then calls SyncEEprom_STEP1.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if ((txtCodiceProg.Text.Length < 6) || (txtCodiceAcc.Text.Length < 6))
            {             
                MessageBox.Show(_TL("I codici di accesso e programmazione devo essere di 6 cifre"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // With no link the Start button stays disabled, because nothing here re-enables it on
            // this path.
            if (pa4 == null)
            {
                int rr = AddRowToDataGrid(_TL("Errore sullo strato PA4"));
                SetStatusString(rr, false);
                btnSync.Enabled = false;
                return;
            }
            // Cleared so SafeCloseConnection sends BYE only after this attempt has set the flag
            // again.
            pa4.IamConnected = false;
            btnSync.Enabled = false;            

            switch (currentOp)
            {
                case SyncOperations.DOWNLOAD:
                    int r1 = AddRowToDataGrid(_TL("Inizializzazione procedura sincronizzazione eeprom PC"));
                    SetStatusString(r1, true);
                    SyncEEprom_STEP1();
                    break;
                case SyncOperations.UPLOAD:
                    int r = AddRowToDataGrid(_TL("Inizializzazione procedura sincronizzazione eeprom CENTRALE"));
                    SetStatusString(r, true);
                    SyncEEprom_STEP1();
                    break;
                case SyncOperations.ONLINE:
                    int r2 = AddRowToDataGrid(_TL("Inizializzazione modalità ON-LINE"));
                    SetStatusString(r2, true);
                    SyncEEprom_STEP1();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows Cancel, connects, and interprets the outcome. It then either starts a full read or
        /// requests the CRC list; everything after that is driven by callbacks.
        /// </summary>
        private void SyncEEprom_STEP1()
        {
            btnAnnulla.Show();
            btnAnnulla.Enabled = true;

            if (pa4 == null)
            {
                int rr = AddRowToDataGrid(_TL("Errore sullo strato PA4"));
                SetStatusString(rr, false);
                btnSync.Enabled = false;
                return;
            }

            // Must be set to pending before the asynchronous connection is created, because its
            // callbacks overwrite this value.
            esitoConnessione = 2;

            // Clears the grid, which also removes the initialisation row added by btnSync_Click.
            dgSync.Rows.Clear();

            int row_id_connette = AddRowToDataGrid(_TL("Connessione alla centrale..."));

            int idc = ZenlatroClass.IDCentrale;

            // Convert.ToInt32 throws FormatException if the customer code is not numeric.
            int codcl = Convert.ToInt32(ZenlatroClass.mainP.CodiceCliente);
            int vEEP = ZenlatroClass.VersioneEE;
            int cod1 = 0;        int cod2 = 0;
            cod1 = QSoft.QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.access_code.cifre));
            cod2 = QSoft.QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericAnd_A_F_String(current_eeprom.program_code.cifre));

            // Constructing this object starts the attempt. The outcome arrives only through
            // onConnessioneStabilita or onErroreConnessione, which end the wait loop below.
            stabilisciConnessioneAsync = new ProtocolloA4.StabilisciConnessione_Async
                (codcl, idc, vEEP, cod1,cod2, pa4 , pa4.GetConnection().ReceiveTimeout,onConnessioneStabilita, onErroreConnessione);            

            // Polls every 150 ms and pumps messages with DoEvents, so the grid repaints, timer
            // ticks show dialing events, and the Cancel button can be clicked while connecting.
            while (esitoConnessione == 2) { System.Threading.Thread.Sleep(150); Application.DoEvents(); }

            int errore = esitoConnessione;

            // A link flagged RealTimeOnly is always treated as error -4, so no sync runs on it.
            if (pa4.RealTimeOnly)
            {
                errore = -4;
            }

            // Only 1 and -6 are accepted. -6 (no telemanagement code set on the unit, per its
            // message) needs the user's confirmation below.
            bool esitoOK = errore == 1;
            if (errore == -6) esitoOK = true;

            SetStatusString(row_id_connette, esitoOK);

            if (esitoOK == false)
            {
                string testofinale = "\n";
                testofinale += _TL(pa4.getErrorConnectionString(errore));
                SafeCloseConnection();
                MessageBox.Show(_TL("Impossibile stabilire una connessione con la centrale.") + testofinale, _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // SafeCloseConnection has just re-enabled Start; error 0 disables it again.
                if (errore == 0) btnSync.Enabled = false;
                return;
            }
            if (errore == -6)
            {
                if (MessageBox.Show(_TL("La centrale a cui ci si sta collegando non ha un codice di telegestione impostato.\nProcedere?"), _TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    SafeCloseConnection();
                    return;
                }
                errore = 1;
            }

            // Only a warning: an upload to a unit whose VersioneSwCentrale is below 65536 still
            // proceeds.
            if (pa4.VersioneSwCentrale < 65536 && currentOp == SyncOperations.UPLOAD)
                MessageBox.Show(_TL("ATTENZIONE – Si sta tentando di riprogrammare una centrale con una versione di firmware non aggiornata.\nAlcuni dei parametri impostati potrebbero non avere l’effetto desiderato. Si consiglia di aggiornare la centrale all’ultima versione disponibile."), _TL("Attenzione"), MessageBoxButtons.OK);

            // A full download skips the CRC comparison and reads every segment.
            if ((currentOp == SyncOperations.DOWNLOAD) && (chkFullDownload.Checked))
            {
                DownLoadFullEEprom();
                return;
            }
           
            // The CRC request uses a fixed 60000 timeout, while the data transfers use the
            // connection's ReceiveTimeout.
            row_getcrc = AddRowToDataGrid(_TL("Richiesta CRC segmenti EEPROM..."));
            reqCRC = new ProtocolloA4.RequestCRCList(pa4, 60000, false,
                OnRequestCRC_Progress, OnRequestCRC_End, OnRequestCRC_Error);
        }
        /// <summary>
        /// Builds a map from byte offset to length for every segment whose local CRC is missing
        /// from or differs from the unit's list, and reads only those. Example: segment size 64 and
        /// ByteCount 1000, so segment 15 starts at 960 and is clipped from 1024 to 1000, giving
        /// length 40.
        /// </summary>
        private void DownloadEEprom_STEP2()
        {
            Dictionary<ushort, ushort> crcLoc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);

            // A different segment count means the two images cannot be compared segment by
            // segment, so the sync is aborted and the link closed.
            if (crcLoc.Count != crc_list.Count)
            {
                int r = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(r, false);
                SafeCloseConnection();
                return;
            }
            Dictionary<int, int> list = new Dictionary<int, int>();
            foreach (ushort ns in crcLoc.Keys)
            {
                if (crc_list.ContainsKey(ns) == false || crc_list[ns] != crcLoc[ns])
                {
                    int ls = pa4.DimensioneSegmento;
                    int bc1 = ns * (pa4.DimensioneSegmento);
                    int bc2 = bc1 + ls;
                    if (current_eeprom.ByteCount < bc2) bc2 = current_eeprom.ByteCount;
                    list.Add(bc1, bc2 - bc1);
                }
            }
            
            // The read starts even when the list is empty; OnRequestData_End then finds nothing to
            // verify.
            row_read_bchunk = AddRowToDataGrid(_TL("Lettura EEProm centrale") + " [" + list.Count + "] " + _TL("segmenti") +"]");
            reciveD = new ProtocolloA4.ReciveData(pa4, pa4.GetConnection().ReceiveTimeout,
                false,
                list,
                OnRequestData_Progress, OnRequestData_End, OnRequestData_Error);
        }
        /// <summary>
        /// Reads the whole EEPROM, reporting through the same progress, end and error handlers as
        /// the partial read.
        /// </summary>
        private void DownLoadFullEEprom()
        {
            row_read_bchunk = AddRowToDataGrid(_TL("Lettura EEProm centrale [tutti i segmenti]"));
            reciveE = new ProtocolloA4.ReciveEEprom(pa4, pa4.GetConnection().ReceiveTimeout,
                false,
                OnRequestData_Progress, OnRequestData_End, OnRequestData_Error);
        }
        /// <summary>
        /// Unless "override user data" is checked (the default), it first reads the unit's user
        /// area and merges it into the local image so those bytes are kept. It then sends every
        /// segment whose CRC differs, as copies of the image bytes keyed by offset.
        /// </summary>
        private void UploadEEprom_STEP2()
        {
            if (chkOverrideUserData.Checked == false)
            {
                int trasmessioneDatiUtente = AddRowToDataGrid(_TL("Lettura informazione dati utente"));
                Dictionary<int, int> area;
                // area maps byte offset to length, in the same form DownloadEEprom_STEP2 passes to
                // ReciveData.
                bool esito_utente = pa4.GetUserArea(out area);
                SetStatusString(trasmessioneDatiUtente, esito_utente);
                if (esito_utente)
                {
                    int tr_utente = AddRowToDataGrid(_TL("Download dati utente"));
                    // No callbacks are given; the result is collected with GetSyncResult right
                    // after.
                    ProtocolloA4.ReciveData rd= new ProtocolloA4.ReciveData(pa4,pa4.GetConnection().ReceiveTimeout,
                        true, area, null, null, null);
                    Dictionary<int, byte[]> ackpacchetti = null;
                    ReciveStatus rec;
                    rd.GetSyncResult(out ackpacchetti,out rec);
                    if (rec == ReciveStatus.S_OK)
                    {
                        byte[] ee = current_eeprom.ToByteArray();

                        foreach (int ipacchetto in ackpacchetti.Keys)
                        {
                            for (int i = 0; i < ackpacchetti[ipacchetto].Length; i++)
                            {
                               // Received bytes that fall beyond the end of the image are dropped.
                               if(ipacchetto+i<ee.Length) ee[ipacchetto + i] = ackpacchetti[ipacchetto][i];
                            }
                        }
                        // The merge must reach the image before the CRCs are computed below.
                        // Otherwise segments differing only in user data would be sent and
                        // overwrite the unit's values.
                        current_eeprom.FromByteArray(ee);
                    }
                    else esito_utente = false;

                    SetStatusString(tr_utente, rec == ReciveStatus.S_OK);
                }
                if (!esito_utente)
                {
                    MessageBox.Show(_TL("Si è verificato un errore durante la lettura delle informazioni utente"),
                        _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    SafeCloseConnection();
                    return;
                }
            }

            // Recomputed after the merge, so the user-area bytes now match the unit.
            Dictionary<ushort, ushort> crcLoc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);

            if (crcLoc.Count != crc_list.Count)
            {
                int r = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(r, false);
                SafeCloseConnection();
                return;
            }

            byte [] eeByte = current_eeprom.ToByteArray();

            Dictionary<int,byte[] > list = new Dictionary<int, byte[]>();
            foreach (ushort ns in crcLoc.Keys)
            {
                if (crc_list.ContainsKey(ns) == false || crc_list[ns] != crcLoc[ns])
                {
                    int ls = pa4.DimensioneSegmento;
                    int bc1 = ns * (pa4.DimensioneSegmento);
                    int bc2 = bc1 + ls;
                    if (current_eeprom.ByteCount < bc2) bc2 = current_eeprom.ByteCount;

                    // Example: segment size 64 and ByteCount 1000, so segment 15 copies bytes 960
                    // to 999, 40 bytes in all.
                    byte[] seg = new byte[bc2-bc1];
                    for (int i = 0; i < bc2-bc1; i++)
                    {
                        seg[i] = eeByte[bc1 + i];
                    }
                    list.Add(bc1, seg);
                }
            }

            row_read_bchunk = AddRowToDataGrid(_TL("Invio EEProm alla centrale") +" [" + list.Count + " "+ _TL("segmenti")+"]");
            sendD = new ProtocolloA4.SendData(pa4, pa4.GetConnection().ReceiveTimeout,
                false,
                list,
                OnSendData_Progress, OnSendData_End, OnSendData_Error);
            
        }
        /// <summary>
        /// Any value other than 2 ends the wait loop in SyncEEprom_STEP1.
        /// </summary>
        private void onErroreConnessione(int tipoErrore)
        {
            esitoConnessione = tipoErrore;
        }
        private void onConnessioneStabilita()
        {
            esitoConnessione = 1;
        }
        /// <summary>
        /// Percent of segments received. Example: LunghezzaEEprom 4096 and size 64 give 64
        /// segments, so 16 received gives 25. A zero segment size skips the update.
        /// </summary>
        private void OnRequestCRC_Progress(int numSeg_recived)
        {
            if (pa4.DimensioneSegmento > 0)
            {
                int numSegtotali = pa4.LunghezzaEEprom / pa4.DimensioneSegmento;

                int perc = 100 * numSeg_recived / numSegtotali;
                SetProgressBar(row_getcrc, perc);
            }
        }
        /// <summary>
        /// Accepts the list only when its count equals the image's NumeroSegmenti. DOWNLOAD and
        /// ONLINE go on to DownloadEEprom_STEP2 and UPLOAD to UploadEEprom_STEP2; any other result
        /// closes the link. reciveStatus is not consulted.
        /// </summary>
        private void OnRequestCRC_End(Dictionary<ushort, ushort> result, ReciveStatus reciveStatus)
        {
            if (currentOp == SyncOperations.DOWNLOAD)
            {
                if (result != null && result.Count == current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
                {
                    SetStatusString(row_getcrc, true);
                    crc_list = result;
                    DownloadEEprom_STEP2();
                }
                else
                {
                    SetStatusString(row_getcrc, false);
                    int rerr;
                    if (result != null) rerr = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti. Ricevuti=") + result.Count + " " + _TL("Previsti=") + current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento));
                    else rerr = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti."));
                    SetStatusString(rerr, false);
                    SafeCloseConnection();
                }
            }
            else if (currentOp == SyncOperations.UPLOAD)
            {
                Console.WriteLine("Lette " + (result != null ? result.Count : 0) + " coppie segmento/crc");
                if (result != null && result.Count == current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
                {
                    SetStatusString(row_getcrc, true);
                    crc_list = result;
                    UploadEEprom_STEP2();
                }
                else
                {
                    SetStatusString(row_getcrc, false);
                    int rerr = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti"));
                    SetStatusString(rerr, false);
                    SafeCloseConnection();
                }
            }
            else if (currentOp == SyncOperations.ONLINE)
            {
                if (result != null && result.Count == current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
                {
                    SetStatusString(row_getcrc, true);
                    crc_list = result;
                    DownloadEEprom_STEP2();
                }
                else
                {
                    SetStatusString(row_getcrc, false);
                    int rerr = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti"));
                    SetStatusString(rerr, false);
                    SafeCloseConnection();
                }              
            }
        }
        /// <summary>
        /// Only enqueues the event; the grid is touched later by timer_conn_event_Tick on the UI
        /// thread.
        /// </summary>
        private void OnConnectEvent(IConnectable.TipoEvento t)
        {
            lock (lst_eventi_conn)
            {
                lst_eventi_conn.Add(t);
            }
        }
        /// <summary>
        /// A null description is ignored entirely: the row is not updated and the link stays open.
        /// </summary>
        private void OnRequestCRC_Error(string descrizione_errore)
        {
            if (descrizione_errore == null) return;

            AppendStringToGrid(row_getcrc, descrizione_errore);
            SetStatusString(row_getcrc, false);
            SafeCloseConnection();
        }
        private void OnRequestData_Progress(int percentuale_invio)
        {
            SetProgressBar(row_read_bchunk, percentuale_invio);
        }

        /// <summary>
        /// Writes each received chunk into the image at its offset and reloads it. It then
        /// recomputes the segment CRCs, and any segment still differing from crc_list counts as
        /// corrupt. Only a clean result is saved: DOWNLOAD then closes the link and raises
        /// SYNC_DOWN_OK, while ONLINE raises SPOT_READY and keeps the link open. Any other outcome
        /// closes the link.
        /// </summary>
        private void OnRequestData_End(Dictionary<int, byte[]> ack_pack,ReciveStatus reciveStatus)
        {
            // The transfer row is marked OK before verification, so a later corrupt result shows
            // on the separate verification row.
            SetStatusString(row_read_bchunk, true);
            int ver = AddRowToDataGrid(_TL("Verifica dati letti dalla centrale..."));
            byte[] ee = current_eeprom.ToByteArray();
            foreach (int ipacchetto in ack_pack.Keys)
            {
                for (int i = 0; i < ack_pack[ipacchetto].Length; i++)
                {
                    if (ipacchetto + i < ee.Length) ee[ipacchetto + i] = ack_pack[ipacchetto][i];                }
            }
            current_eeprom.FromByteArray(ee);

            bool save_ok = false;
            Dictionary<ushort, ushort> crcLoc = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
             // A segment count mismatch aborts before anything is saved.
             if (crcLoc.Count != crc_list.Count)
            {
                int r = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(r, false);
                SafeCloseConnection();
                return;
            }

             Dictionary<int,int > list = new Dictionary<int, int>();
             foreach (ushort ns in crcLoc.Keys)
             {
                 if (crc_list.ContainsKey(ns) == false || crc_list[ns] != crcLoc[ns])
                 {
                     int ls = pa4.DimensioneSegmento;
                     int bc1 = ns * (pa4.DimensioneSegmento);
                     int bc2 = bc1 + ls;
                     if (current_eeprom.ByteCount < bc2) bc2 = current_eeprom.ByteCount;

                     list.Add(bc1, bc2 - bc1);                    
                 }
             }            

            Console.WriteLine(list.Count);
             if (list.Count == 0)
            {
                SetStatusString(ver, true);
                save_ok = true;
            }
             else
             {
                      AppendStringToGrid(ver, " " + list.Count + " " +_TL("pacchetti corrotti"));
                      SetStatusString(ver, false);
                      save_ok = false;
             }
                
            // Loads the same merged bytes again, so the image holds the received data whether or
            // not verification passed.
            current_eeprom.FromByteArray(ee);

            if (save_ok && (currentOp == SyncOperations.DOWNLOAD))
            {
                // se il salvataggio è andato bene salvo in db
                current_eeprom.SaveToDB(ZenlatroClass.mainP.CodiceCliente,
                ZenlatroClass.IDCentrale, ZenlatroClass.VersioneEE, _TL("Salvataggio automatico a seguito di lettura eeprom centrale"), true);
                // The saved image's global CRC is recorded in shared state, alongside the database
                // save.
                ZenlatroClass.last_save_crc = current_eeprom.GetGCRC();
                ZenlatroClass.mainP.LoadLabelEEprom(current_eeprom ); 

                SafeCloseConnection();
                InvokeEvent(TipoEvento.SYNC_DOWN_OK);
            }
             else if (save_ok && currentOp == SyncOperations.ONLINE)
             {
                 // se il salvataggio è andato bene salvo in db
                 current_eeprom.SaveToDB(ZenlatroClass.mainP.CodiceCliente,
                 ZenlatroClass.IDCentrale, ZenlatroClass.VersioneEE, _TL("Salvataggio automatico precedente alla sincronizzazione Spot"), true);
                 ZenlatroClass.last_save_crc = current_eeprom.GetGCRC();
                 ZenlatroClass.mainP.LoadLabelEEprom(current_eeprom);

                 InvokeEvent(TipoEvento.SPOT_READY);
             }
             else
                 SafeCloseConnection();
        }
        /// <summary>
        /// Marks the transfer row failed but does not close the link.
        /// </summary>
        private void OnRequestData_Error(string descrizione_errore)
        {
            AppendStringToGrid(row_read_bchunk, descrizione_errore);
            SetStatusString(row_read_bchunk, false);
        }

        private void OnSendData_Progress(int percentuale_invio)
        {
            SetProgressBar(row_read_bchunk, percentuale_invio);
        }
        /// <summary>
        /// Succeeds only when no packet went unacknowledged and the unit's global CRC equals the
        /// local image's GetGCRC. The CRC request is retried once after a one-second pause. The
        /// link is closed before the result is saved, so the database save runs while disconnected.
        /// </summary>
        private void OnSendData_End(Dictionary<int, int> non_ack_pack,ReciveStatus reciveStatus)
        {            
            SetProgressBar(row_read_bchunk, 100);
            
            int ver = AddRowToDataGrid(_TL("Verifica dati scritti sulla centrale..."));
            bool crc_OK = false;

            Console.WriteLine(non_ack_pack.Count);
            // Unacknowledged packets skip the CRC check, leaving crc_OK false.
            if (non_ack_pack.Count > 0) AppendStringToGrid(ver, " " + non_ack_pack.Count + " " + _TL("pacchetti corrotti"));
            else
            {
                ushort g_crc=0;
                bool letto= pa4.RequestGlobalCRC(out g_crc);
                if (letto == false)
                {
                    System.Threading.Thread.Sleep(1000);
                    letto = pa4.RequestGlobalCRC(out g_crc);
                }

                if(letto) crc_OK = current_eeprom.GetGCRC() == g_crc;
            }

            SafeCloseConnection();
            if (crc_OK)
            {
                SetStatusString(ver, true);
                // se il salvataggio è andato bene salvo in db
                current_eeprom.SaveToDB(ZenlatroClass.mainP.CodiceCliente,
                    ZenlatroClass.IDCentrale, ZenlatroClass.VersioneEE, _TL("Salvataggio automatico a seguito di scrittura eeprom centrale"), true);
                ZenlatroClass.last_save_crc = current_eeprom.GetGCRC();
                ZenlatroClass.mainP.LoadLabelEEprom(current_eeprom);

                InvokeEvent(TipoEvento.SYNC_UP_OK);
            }
            else
            {
                SetStatusString(ver, false);
            }            
        }
        /// <summary>
        /// Like OnRequestData_Error, it marks the row failed without closing the link.
        /// </summary>
        private void OnSendData_Error(string descrizione_errore)
        {
            AppendStringToGrid(row_read_bchunk, descrizione_errore);
            SetStatusString(row_read_bchunk, false);
        }

        /// <summary>
        /// Logs the text, appends a row with progress 0, and forces a repaint with DoEvents so rows
        /// appear during blocking steps. It returns the new row index, or 0 if adding failed, which
        /// would make later updates hit the first row.
        /// </summary>
        private int AddRowToDataGrid(string testo)
        {
            // salvo le istruzioni anche all'interno di un log
            ZenlatroClass.mainP.GestoreLog.WriteLine(testo);

            int r = 0;
            try
            {
                lock (dgSync)
                {
                    r = dgSync.Rows.Add();
                    dgSync[dgv_operazione.Index, r].Value = testo;
                    dgSync[dgv_avanzamento.Index, r].Value = 0;
                    dgSync.Refresh();
                    Application.DoEvents();
                }
            }
            catch ( System .Exception )
            {
            }
            return r;
        }

        /// <summary>
        /// Setta uno stato. Se true mette OK altrimenti NO
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="status"></param>
        private void SetStatusString(int nr,  bool status)
        {
            // Suffixes the row with OK (green, progress 100) or NON OK (red, progress 0) and logs
            // the full row text. Indices beyond the grid are ignored; calling it twice on one row
            // appends the suffix twice.
            try
            {
                lock (dgSync)
                {
                    if (dgSync.Rows.Count > nr)
                    {
                        string nuovaStringa;
                        if (status)
                        {
                            SetProgressBar(nr, 100);
                            nuovaStringa = "   " + _TL("OK");
                            dgSync[dgv_operazione.Index, nr].Style.ForeColor = Color.Green;
                        }
                        else
                        {
                            SetProgressBar(nr, 0);
                            nuovaStringa = "   " + _TL("NON OK");
                            dgSync[dgv_operazione.Index, nr].Style.ForeColor = Color.Red;
                        }

                        dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + nuovaStringa;

                        ZenlatroClass.mainP.GestoreLog.WriteLine(dgSync[dgv_operazione.Index, nr].Value.ToString());

                        dgSync.Refresh();
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// setta una stringa nella cella del datagrid
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="str"></param>
        private void AppendStringToGrid(int nr, string str)
        {
            // Appends text to an existing row's operation cell; indices beyond the grid and any
            // exception are ignored.
            try
            {
                lock (dgSync)
                {
                    if (dgSync.Rows.Count > nr) dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + str;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setta il pallino di avanzamento
        /// </summary>
        /// <param name="numero_riga_dg"></param>
        /// <param name="perc"></param>
        private void SetProgressBar(int numero_riga_dg, int perc)
        {
            // Clamps perc to 0–100 and writes only when the value changes, repainting each time.
            // Any exception, such as a row index out of range, is swallowed.
            try
            {
                lock (dgSync)
                {
                    if ((int)dgSync[dgv_avanzamento.Index, numero_riga_dg].Value != perc && dgSync.Rows.Count > numero_riga_dg)
                    {
                        if (perc < 0) perc = 0;
                        if (perc > 100) perc = 100;
                        dgSync[dgv_avanzamento.Index, numero_riga_dg].Value = perc;
                        dgSync.Refresh();
                        Application.DoEvents();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chiude eventuali connessioni.
        /// Inserisce una riga nel datagrid
        /// </summary>
        private void SafeCloseConnection()
        {
            // Sends BYE only while IamConnected is set and ends the connection only while
            // isConnected reports true, then clears IamConnected. It waits 250 ms, re-enables
            // Start and hides Cancel. Failure paths and the successful DOWNLOAD and UPLOAD ends
            // both use it.
            int riga_chiusura = AddRowToDataGrid(_TL("Chiusura connessione..."));

            if (pa4 != null && pa4.IamConnected) pa4.SendCmdBYE();
            if (pa4 != null && pa4.isConnected()) pa4.EndConnection();

            if (pa4 != null) pa4.IamConnected = false;

            System.Threading.Thread.Sleep(250);
            SetStatusString(riga_chiusura, true);
            btnSync.Enabled = true;
            
            btnAnnulla.Enabled = false;
            btnAnnulla.Hide();
        }
        
        private void btnAnnulla_Click(object sender, EventArgs e)
        {
                    // Asks each pending operation to stop, then animates the row from 0 to 99 over
                    // about 5 seconds (100 steps of 50 ms). With a link present, it sends BYE and
                    // ends the connection without checking its state.
                    int iquesta = AddRowToDataGrid(_TL("Richiesta interruzione processo..."));
                    btnAnnulla.Hide();
                    Application.DoEvents();

                    if (stabilisciConnessioneAsync != null) stabilisciConnessioneAsync.AnnullaAsyncOp();
                    if (reqCRC != null) reqCRC.AnnullaAsyncOp();
                    if (sendD != null) sendD.AnnullaAsyncOp();
                    if (reciveD != null) reciveD.AnnullaAsyncOp();
                    
             for (int i = 0; i <= 99; i++)
                    {
                        SetProgressBar(iquesta, i);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
            }
                    
                    if (pa4 != null)
                    {
                        pa4.SendCmdBYE();
                        pa4.EndConnection();

                         SetStatusString(iquesta, true);
                         btnSync.Enabled = true;
                    }
        }
        private void txtCodiceAcc_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke writes the text into the image at once, so SyncEEprom_STEP1 reads
            // the codes from the image, not the box.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(current_eeprom.access_code.cifre, txtCodiceAcc.Text);
        }
        private void txtCodiceProg_TextChanged(object sender, EventArgs e)
        {
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(current_eeprom.program_code.cifre, txtCodiceProg.Text);
        }
        private void btnShowCode_Click(object sender, EventArgs e)
        {
            // The code fields start hidden; this reveals them for editing and hides the button.
            grpCodici.Show();
            btnShowCode.Hide();
        }
         
        /// <summary>
        /// Takes at most one queued connection event per tick, the oldest first, and shows it as a
        /// row. With the 1000 ms interval, bursts of events appear one per second.
        /// </summary>
        private void timer_conn_event_Tick(object sender, EventArgs e)
        {
            SetTitleOperation();
            bool trovato = false;
            // This initial value is only read when trovato is true, after which it has been
            // replaced from the queue.
            IConnectable.TipoEvento c=IConnectable.TipoEvento.EST_OCCUPATA;
            lock (lst_eventi_conn)
            {
                if (lst_eventi_conn.Count > 0)
                {
                    trovato = true;
                    c = lst_eventi_conn[0];
                    lst_eventi_conn.RemoveAt(0);
                }
            }

            if (trovato)
            {
                switch (c)
                {
                    // A complete-number event adds no row.
                    case IConnectable.TipoEvento.NUMERO_COMPLETO:

                        break;
                    case IConnectable.TipoEvento.DIALING:
                        AddRowToDataGrid(_TL("Composizione numero in corso...."));
                        break;
                    case IConnectable.TipoEvento.EST_OCCUPATA:
                        int iOcc = AddRowToDataGrid(_TL("Linea occupata."));
                        SetStatusString(iOcc, false);
                        break;
                    case IConnectable.TipoEvento.EST_NON_DIS:
                        int iON = AddRowToDataGrid(_TL("Linea non disponibile."));
                        SetStatusString(iON, false);
                        break;
                    case IConnectable.TipoEvento.DISCONNECTED:
                        AddRowToDataGrid(_TL("Disconnessione avvenuta."));
                        break;
                    case IConnectable.TipoEvento.CONNECT_ERROR:
                        int iCE = AddRowToDataGrid(_TL("Errore durante la connessione."));
                        SetStatusString(iCE, false);
                        break;
                    case IConnectable.TipoEvento.RECOMPOSE_NUMBER:
                        AddRowToDataGrid(_TL("Ricomposizione numero per salto segreteria....."));
                        break;
                    case IConnectable.TipoEvento.WAIT_CALLBACK:
                        AddRowToDataGrid(_TL("In attesa di richiamata da centrale..."));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Disconnects on disposal except in ONLINE mode, where the link is left open for whoever
        /// received SPOT_READY.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if(currentOp!=SyncOperations.ONLINE)
            if (disposing && pa4 != null && pa4.GetConnection() != null && pa4.GetConnection().IsConnected) pa4.GetConnection().Disconnect();

            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        private IContainer components;
        private DataGridView dgSync;
        private DataGridViewTextBoxColumn dgv_operazione;
        private CoreLib.Class.DataGridViewProgressColumn dgv_avanzamento;
        private Button btnSync;
        private Button btnAnnulla;
        private CoreLib.Class.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private Label label1;
        private Label label2;
        private TextBox txtCodiceAcc;
        private TextBox txtCodiceProg;
        private CheckBox chkFullDownload;
        private GroupBox grpCodici;
        private Button btnShowCode;
        private Timer timer_conn_event;
        /// <summary>
        /// Public, unlike the other controls, so the host can read or set the override choice.
        /// </summary>
        public CheckBox chkOverrideUserData;
        private Label lblSyncType;

        /// <summary>
        /// Designer layout. Both code boxes are masked and limited to 6 characters,
        /// chkOverrideUserData starts checked but hidden, Cancel, the code group and
        /// chkFullDownload start hidden, and the connection-event timer ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgSync = new System.Windows.Forms.DataGridView();
            this.dgv_operazione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_avanzamento = new CoreLib.Class.DataGridViewProgressColumn();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.dataGridViewProgressColumn1 = new CoreLib.Class.DataGridViewProgressColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.chkFullDownload = new System.Windows.Forms.CheckBox();
            this.grpCodici = new System.Windows.Forms.GroupBox();
            this.btnShowCode = new System.Windows.Forms.Button();
            this.chkOverrideUserData = new System.Windows.Forms.CheckBox();
            this.timer_conn_event = new System.Windows.Forms.Timer(this.components);
            this.lblSyncType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgSync)).BeginInit();
            this.grpCodici.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgSync
            // 
            this.dgSync.AllowUserToAddRows = false;
            this.dgSync.AllowUserToDeleteRows = false;
            this.dgSync.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSync.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSync.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSync.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_operazione,
            this.dgv_avanzamento});
            this.dgSync.Location = new System.Drawing.Point(0, 16);
            this.dgSync.Name = "dgSync";
            this.dgSync.ReadOnly = true;
            this.dgSync.RowHeadersWidth = 5;
            this.dgSync.Size = new System.Drawing.Size(646, 373);
            this.dgSync.TabIndex = 0;
            // 
            // dgv_operazione
            // 
            this.dgv_operazione.FillWeight = 60F;
            this.dgv_operazione.HeaderText = "Operazione corrente";
            this.dgv_operazione.Name = "dgv_operazione";
            this.dgv_operazione.ReadOnly = true;
            // 
            // dgv_avanzamento
            // 
            this.dgv_avanzamento.FillWeight = 40F;
            this.dgv_avanzamento.HeaderText = "Avanzamento %";
            this.dgv_avanzamento.Name = "dgv_avanzamento";
            this.dgv_avanzamento.ReadOnly = true;
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSync.Location = new System.Drawing.Point(537, 440);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(106, 28);
            this.btnSync.TabIndex = 8;
            this.btnSync.Tag = ":108003";
            this.btnSync.Text = "Start";
            this.btnSync.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulla.Location = new System.Drawing.Point(537, 402);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(106, 28);
            this.btnAnnulla.TabIndex = 9;
            this.btnAnnulla.Tag = ":108003";
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Visible = false;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.FillWeight = 40F;
            this.dataGridViewProgressColumn1.HeaderText = "Avanzamento %";
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.Width = 256;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Codice Servizio Accesso:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Codice Servizio Programmazione";
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCodiceAcc.Location = new System.Drawing.Point(183, 19);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceAcc.TabIndex = 12;
            this.txtCodiceAcc.TextChanged += new System.EventHandler(this.txtCodiceAcc_TextChanged);
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCodiceProg.Location = new System.Drawing.Point(183, 42);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceProg.TabIndex = 13;
            this.txtCodiceProg.TextChanged += new System.EventHandler(this.txtCodiceProg_TextChanged);
            // 
            // chkFullDownload
            // 
            this.chkFullDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFullDownload.AutoSize = true;
            this.chkFullDownload.Location = new System.Drawing.Point(318, 395);
            this.chkFullDownload.Name = "chkFullDownload";
            this.chkFullDownload.Size = new System.Drawing.Size(153, 17);
            this.chkFullDownload.TabIndex = 15;
            this.chkFullDownload.Text = "Esegui download completo";
            this.chkFullDownload.UseVisualStyleBackColor = true;
            this.chkFullDownload.Visible = false;
            // 
            // grpCodici
            // 
            this.grpCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCodici.Controls.Add(this.txtCodiceAcc);
            this.grpCodici.Controls.Add(this.label1);
            this.grpCodici.Controls.Add(this.txtCodiceProg);
            this.grpCodici.Controls.Add(this.label2);
            this.grpCodici.Location = new System.Drawing.Point(0, 402);
            this.grpCodici.Name = "grpCodici";
            this.grpCodici.Size = new System.Drawing.Size(289, 66);
            this.grpCodici.TabIndex = 16;
            this.grpCodici.TabStop = false;
            this.grpCodici.Text = "Modifica credenziali";
            this.grpCodici.Visible = false;
            // 
            // btnShowCode
            // 
            this.btnShowCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowCode.Location = new System.Drawing.Point(3, 440);
            this.btnShowCode.Name = "btnShowCode";
            this.btnShowCode.Size = new System.Drawing.Size(143, 28);
            this.btnShowCode.TabIndex = 17;
            this.btnShowCode.Text = "Modifica codici...";
            this.btnShowCode.UseVisualStyleBackColor = true;
            this.btnShowCode.Click += new System.EventHandler(this.btnShowCode_Click);
            // 
            // chkOverrideUserData
            // 
            this.chkOverrideUserData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOverrideUserData.AutoSize = true;
            this.chkOverrideUserData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOverrideUserData.Checked = true;
            this.chkOverrideUserData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOverrideUserData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOverrideUserData.Location = new System.Drawing.Point(487, 474);
            this.chkOverrideUserData.Name = "chkOverrideUserData";
            this.chkOverrideUserData.Size = new System.Drawing.Size(156, 17);
            this.chkOverrideUserData.TabIndex = 18;
            this.chkOverrideUserData.Text = "Sovrascrivi dati Utente";
            this.chkOverrideUserData.UseVisualStyleBackColor = true;
            this.chkOverrideUserData.Visible = false;
            // 
            // timer_conn_event
            // 
            this.timer_conn_event.Interval = 1000;
            this.timer_conn_event.Tick += new System.EventHandler(this.timer_conn_event_Tick);
            // 
            // lblSyncType
            // 
            this.lblSyncType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSyncType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyncType.Location = new System.Drawing.Point(0, 0);
            this.lblSyncType.Name = "lblSyncType";
            this.lblSyncType.Size = new System.Drawing.Size(646, 13);
            this.lblSyncType.TabIndex = 21;
            this.lblSyncType.Text = "TIPO SYNC";
            this.lblSyncType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlSyncEEprom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSyncType);
            this.Controls.Add(this.chkOverrideUserData);
            this.Controls.Add(this.btnShowCode);
            this.Controls.Add(this.grpCodici);
            this.Controls.Add(this.chkFullDownload);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.dgSync);
            this.Name = "ctrlSyncEEprom";
            this.Size = new System.Drawing.Size(646, 490);
            this.Load += new System.EventHandler(this.ctrlSyncEEprom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSync)).EndInit();
            this.grpCodici.ResumeLayout(false);
            this.grpCodici.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
