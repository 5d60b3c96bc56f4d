/*
 * Runs request/reply exchanges with the control unit over an IConnectable stream. Richiesta builds
 * a frame with Trama, sends it and reads the reply with LeggiTrama. It accepts the reply only if
 * it is valid and echoes the same destination and command; any other outcome closes the connection
 * and yields null. Login through StabilisciConnessione_Async fills VersioneSwCentrale,
 * DimensioneSegmento, LunghezzaEEprom and RealTimeOnly, which the CRC, read and write operations
 * rely on, so login comes first. OperazioneA4 subclasses run on a background thread or
 * synchronously and post callbacks to their creator's synchronization context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace CoreLib.Connections
{
    /// <summary>
    /// S_TIMEOUT marks a transfer stopped by a missing reply. S_ERRORE is also the state before an
    /// operation completes.
    /// </summary>
    public enum ReciveStatus { S_OK, S_TIMEOUT, S_ERRORE }

    /// <summary>
    /// Protocollo A4: a ogni richiesta la centrale risponde con lo stesso comando.
    /// Trama: [A4][destinatario][comando][lunghezza dati, 2 byte][dati][CRC-16 da destinatario a dati, 2 byte]
    /// </summary>
    public class ProtocolloA4
    {
        internal const byte INIZIO = 0xA4;
        internal const byte CMD_LOGIN = 0x01;
        internal const byte CMD_CRC_SEGMENTO = 0x02;
        internal const byte CMD_LEGGI = 0x03;
        internal const byte CMD_SCRIVI = 0x04;
        internal const byte CMD_CRC_GLOBALE = 0x05;
        internal const byte CMD_AREA_UTENTE = 0x06;
        internal const byte CMD_BYE = 0x07;
        internal const byte CMD_INTESTAZIONE_FONIE = 0x10;
        internal const byte CMD_LEGGI_FLASH = 0x11;
        internal const byte CMD_SCRIVI_FLASH = 0x12;
        internal const byte CMD_CANCELLA_FLASH = 0x13;
        internal const byte CMD_SCRIVI_INTESTAZIONE = 0x14;

        IConnectable connessione;
        /// <summary>
        /// Destination written in every frame and expected back in every reply.
        /// </summary>
        byte dest;

        /// <summary>
        /// Se true le risposte si attendono senza limite di tempo
        /// </summary>
        public bool NoTimeout;
        /// <summary>
        /// Set true by a login with result 1 or -6, and cleared by SendCmdBYE.
        /// </summary>
        public bool IamConnected;
        public bool RealTimeOnly;
        public int VersioneSwCentrale;
        /// <summary>
        /// Packet size for reads and the segment size the CRC list is built on. It is zero until
        /// login, so those operations need a completed login.
        /// </summary>
        public int DimensioneSegmento;
        public int LunghezzaEEprom;

        public ProtocolloA4(IConnectable connection, byte dest)
        {
            connessione = connection;
            this.dest = dest;
        }

        public IConnectable GetConnection()
        {
            return connessione;
        }

        public bool isConnected()
        {
            return connessione.IsConnected;
        }

        public void SendCmdBYE()
        {
            // The reply is not checked; IamConnected is cleared even if the request failed.
            Richiesta(CMD_BYE, new byte[0], connessione.ReceiveTimeout);
            IamConnected = false;
        }

        public void EndConnection()
        {
            connessione.Disconnect();
        }

        public string getErrorConnectionString(int errore)
        {
            switch (errore)
            {
                // Codes follow the login results listed on StabilisciConnessione_Async; -5 and any
                // other value fall to the default.
                case 0: return "La centrale non risponde";
                case -1: return "Tipo centrale non congruo";
                case -2: return "Codice centrale non congruo";
                case -3: return "Versione eeprom non congrua";
                case -4: return "Autorizzazione negata";
                case -6: return "La centrale non ha un codice di telegestione impostato";
                default: return "Connessione non avvenuta";
            }
        }

        /// <summary>
        /// Aree dei dati utente della centrale: posizione -> lunghezza
        /// </summary>
        public bool GetUserArea(out Dictionary<int, int> area)
        {
            area = new Dictionary<int, int>();
            byte[] r = Richiesta(CMD_AREA_UTENTE, new byte[0], connessione.ReceiveTimeout);
            if (r == null) return false;
            // Each 4-byte record is a position then a length, both ushorts in BitConverter order.
            // A trailing incomplete record is ignored, and a repeated position makes Add throw.
            for (int i = 0; i + 3 < r.Length; i += 4)
                area.Add(BitConverter.ToUInt16(r, i), BitConverter.ToUInt16(r, i + 2));
            return true;
        }

        public bool RequestGlobalCRC(out ushort crc)
        {
            byte[] r = Richiesta(CMD_CRC_GLOBALE, new byte[0], connessione.ReceiveTimeout);
            // The CRC is the first two reply bytes in BitConverter order.
            crc = r != null ? BitConverter.ToUInt16(r, 0) : (ushort)0;
            return r != null;
        }

        #region Trame

        internal static byte[] Unisci(params byte[][] parti)
        {
            // Concatenates the parts in argument order into a new array.
            return parti.SelectMany(p => p).ToArray();
        }

        internal static byte[] Trama(byte dest, byte cmd, byte[] dati)
        {
            // The header is the start byte, destination, command, then the data length low byte
            // and high byte, followed by the data and two placeholder CRC bytes. For example, 300
            // data bytes give length bytes 0x2C, 0x01.
            byte[] t = Unisci(new byte[] { INIZIO, dest, cmd, (byte)dati.Length, (byte)(dati.Length >> 8) }, dati, new byte[2]);
            // The CRC starts at index 1 with length data+4, covering destination through data but
            // not the start byte.
            ushort crc = EEProm.EEProm.Crc16(t, 1, dati.Length + 4);
            // The CRC is stored low byte first.
            t[t.Length - 2] = (byte)crc;
            t[t.Length - 1] = (byte)(crc >> 8);
            return t;
        }

        /// <summary>
        /// Legge una trama dal flusso; i dati, o null se la trama non è valida
        /// </summary>
        internal static byte[] LeggiTrama(Stream s, out byte dest, out byte cmd)
        {
            // The 5-byte header is read before any check, so the start byte is validated only
            // after the whole frame has been consumed from the stream.
            byte[] testa = Leggi(s, 5);
            dest = testa[1];
            cmd = testa[2];
            // Reads the data plus 2 CRC bytes, using the length from header bytes 3 (low) and 4
            // (high).
            byte[] t = Unisci(testa, Leggi(s, testa[3] + (testa[4] << 8) + 2));
            // t.Length - 3 counts header bytes 1..4 plus the data, the same range Trama covers.
            ushort crc = EEProm.EEProm.Crc16(t, 1, t.Length - 3);
            if (testa[0] != INIZIO || t[t.Length - 2] != (byte)crc || t[t.Length - 1] != (byte)(crc >> 8)) return null;
            // Strips the 5-byte header and the 2-byte CRC.
            return t.Skip(5).Take(t.Length - 7).ToArray();
        }

        static byte[] Leggi(Stream s, int n)
        {
            byte[] b = new byte[n];
            // Stream.Read may return fewer bytes than asked, so it loops until n arrive. A return
            // of 0 means the peer closed; it becomes EndOfStreamException, which Richiesta
            // catches.
            for (int letti = 0; letti < n; )
            {
                int r = s.Read(b, letti, n - letti);
                if (r <= 0) throw new EndOfStreamException();
                letti += r;
            }
            return b;
        }

        /// <summary>
        /// Invia una richiesta e ne attende la risposta; null se la centrale non risponde (il collegamento è chiuso)
        /// </summary>
        internal byte[] Richiesta(byte cmd, byte[] dati, int timeout)
        {
            // Holding the lock across send and receive keeps one request/reply pair on the wire at
            // a time; operations on other threads wait here.
            lock (this)
            {
                Stream s = connessione.GetStream();
                if (s == null) return null;
                try
                {
                    // Set before every write because timeouts differ per call and NoTimeout
                    // overrides them.
                    s.ReadTimeout = NoTimeout ? Timeout.Infinite : timeout;
                    byte[] t = Trama(dest, cmd, dati);
                    s.Write(t, 0, t.Length);
                    byte d, c;
                    byte[] risposta = LeggiTrama(s, out d, out c);
                    // A reply for another destination or command counts as failure rather than
                    // being skipped.
                    if (risposta != null && d == dest && c == cmd) return risposta;
                }
                catch (Exception)
                {
                }
                // Reached on an invalid or mismatched reply or on any exception, including a read
                // timeout. Each failure therefore drops the connection, and the next request
                // reconnects through GetStream.
                connessione.Disconnect();
                return null;
            }
        }

        #endregion

        #region Operazioni asincrone

        /// <summary>
        /// Operazione eseguita in un thread, o in quello del chiamante se sincrona;
        /// le notifiche tornano nel contesto di sincronizzazione di chi l'ha creata
        /// </summary>
        public abstract class OperazioneA4
        {
            protected ProtocolloA4 pa4;
            protected int timeout;
            /// <summary>
            /// Volatile so a cancel from another thread is seen by the worker, which checks it
            /// before each request. The transfer operations then stop without calling onEnd or
            /// onError.
            /// </summary>
            protected volatile bool annullata;
            protected Action<int> onProgress;
            protected Action<string> onError;
            /// <summary>
            /// Null for synchronous runs or when the creator has no context; Notifica then calls
            /// the delegate directly on the running thread.
            /// </summary>
            SynchronizationContext contesto;

            protected void Avvia(ProtocolloA4 pa4, int timeout, bool sincrona, Action<int> onProgress, Action<string> onError)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
                this.onProgress = onProgress;
                this.onError = onError;
                if (sincrona)
                {
                    // Esegui may run inside Avvia, so subclasses assign their own fields before
                    // calling it. Callbacks then run inline before the constructor returns.
                    Esegui();
                    return;
                }
                contesto = SynchronizationContext.Current;
                Thread t = new Thread(Esegui);
                // Background thread, so an operation in progress does not keep the process alive.
                t.IsBackground = true;
                t.Start();
            }

            protected abstract void Esegui();

            protected void Notifica(Delegate evento, params object[] argomenti)
            {
                if (evento == null) return;
                if (contesto != null)
                    contesto.Post(o => evento.DynamicInvoke(argomenti), null);
                else
                    evento.DynamicInvoke(argomenti);
            }

            public void AnnullaAsyncOp()
            {
                annullata = true;
            }
        }

        /// <summary>
        /// Accesso alla centrale. Errori: 0 nessuna risposta, -1 tipo centrale, -2 codice centrale, -3 versione eeprom,
        /// -4 codici negati, -5 altro, -6 centrale senza codice di telegestione (connessione comunque stabilita)
        /// </summary>
        public class StabilisciConnessione_Async : OperazioneA4
        {
            public delegate void OnEnded();
            public delegate void OnError(int tipoErrore);

            byte[] richiesta;
            OnEnded onEnded;
            OnError onErrore;

            public StabilisciConnessione_Async(int codiceCliente, int idCentrale, int versioneEE, int codiceAccesso, int codiceProgrammazione,
                ProtocolloA4 pa4, int timeout, OnEnded onEnded, OnError onError)
            {
                richiesta = Unisci(BitConverter.GetBytes(codiceCliente), BitConverter.GetBytes(idCentrale), BitConverter.GetBytes(versioneEE),
                    BitConverter.GetBytes(codiceAccesso), BitConverter.GetBytes(codiceProgrammazione));
                this.onEnded = onEnded;
                onErrore = onError;
                // Always asynchronous; the progress and string error callbacks are not used.
                Avvia(pa4, timeout, false, null, null);
            }

            protected override void Esegui()
            {
                byte[] r = pa4.Richiesta(CMD_LOGIN, richiesta, timeout);
                // The first reply byte is read as signed, so 0xFA becomes -6. A missing reply or a
                // cancel counts as 0.
                int esito = (r == null || annullata) ? 0 : (sbyte)r[0];
                if (esito == 1 || esito == -6)
                {
                    // After the result byte the reply holds a 4-byte software version, a 2-byte
                    // segment size, a 4-byte eeprom length and a real-time flag at index 11, in
                    // BitConverter order.
                    pa4.VersioneSwCentrale = BitConverter.ToInt32(r, 1);
                    pa4.DimensioneSegmento = BitConverter.ToUInt16(r, 5);
                    pa4.LunghezzaEEprom = BitConverter.ToInt32(r, 7);
                    pa4.RealTimeOnly = r[11] != 0;
                    pa4.IamConnected = true;
                }
                // Result -6 still fills the session values and sets IamConnected, but is reported
                // through onError.
                if (esito == 1)
                    Notifica(onEnded);
                else
                    Notifica(onErrore, esito);
            }
        }

        /// <summary>
        /// CRC di ogni segmento dell'eeprom della centrale; l'avanzamento è il numero di segmenti ricevuti
        /// </summary>
        public class RequestCRCList : OperazioneA4
        {
            Action<Dictionary<ushort, ushort>, ReciveStatus> onEnd;

            public RequestCRCList(ProtocolloA4 pa4, int timeout, bool sincrona, Action<int> onProgress,
                Action<Dictionary<ushort, ushort>, ReciveStatus> onEnd, Action<string> onError)
            {
                this.onEnd = onEnd;
                Avvia(pa4, timeout, sincrona, onProgress, onError);
            }

            protected override void Esegui()
            {
                Dictionary<ushort, ushort> crc = new Dictionary<ushort, ushort>();
                // Ceiling division: 10000 bytes in 4096-byte segments gives 3 segments.
                int segmenti = (pa4.LunghezzaEEprom + pa4.DimensioneSegmento - 1) / pa4.DimensioneSegmento;
                for (ushort s = 0; s < segmenti; s++)
                {
                    if (annullata) return;
                    // The segment index is sent as 2 bytes; the first two reply bytes are its CRC.
                    byte[] r = pa4.Richiesta(CMD_CRC_SEGMENTO, BitConverter.GetBytes(s), timeout);
                    if (r == null)
                    {
                        Notifica(onError, " - la centrale non risponde");
                        return;
                    }
                    crc.Add(s, BitConverter.ToUInt16(r, 0));
                    // Progress is the count of segments done, not a percentage.
                    Notifica(onProgress, s + 1);
                }
                Notifica(onEnd, crc, ReciveStatus.S_OK);
            }
        }

        /// <summary>
        /// Lettura delle aree indicate (posizione -> lunghezza) a pacchetti di un segmento; l'avanzamento è in percentuale
        /// </summary>
        public class ReciveData : OperazioneA4
        {
            Dictionary<int, int> aree;
            Action<Dictionary<int, byte[]>, ReciveStatus> onEnd;
            Dictionary<int, byte[]> dati = new Dictionary<int, byte[]>();
            ReciveStatus stato = ReciveStatus.S_ERRORE;

            public ReciveData(ProtocolloA4 pa4, int timeout, bool sincrona, Dictionary<int, int> list, Action<int> onProgress,
                Action<Dictionary<int, byte[]>, ReciveStatus> onEnd, Action<string> onError)
            {
                aree = list;
                this.onEnd = onEnd;
                Avvia(pa4, timeout, sincrona, onProgress, onError);
            }

            protected override void Esegui()
            {
                // Total bytes across all areas, the base for percent progress.
                int totale = aree.Values.Sum();
                int letti = 0;
                foreach (KeyValuePair<int, int> area in aree)
                {
                    // Each area is split into segment-sized reads keyed by start position. Area
                    // {100: 300} with segment 128 reads 128 at 100, 128 at 228 and 44 at 356.
                    for (int p = area.Key; p < area.Key + area.Value; p += pa4.DimensioneSegmento)
                    {
                        if (annullata) return;
                        ushort n = (ushort)Math.Min(pa4.DimensioneSegmento, area.Key + area.Value - p);
                        byte[] r = pa4.Richiesta(CMD_LEGGI, Unisci(BitConverter.GetBytes(p), BitConverter.GetBytes(n)), timeout);
                        // A missing or short reply stops the read with S_TIMEOUT; packets read so
                        // far stay in dati for GetSyncResult.
                        if (r == null || r.Length != n)
                        {
                            stato = ReciveStatus.S_TIMEOUT;
                            Notifica(onError, " - la centrale non risponde");
                            return;
                        }
                        dati.Add(p, r);
                        letti += n;
                        Notifica(onProgress, 100 * letti / totale);
                    }
                }
                stato = ReciveStatus.S_OK;
                Notifica(onEnd, dati, stato);
            }

            /// <summary>
            /// Meant for synchronous runs. After an asynchronous start it returns what has been
            /// read so far, with S_ERRORE until completion.
            /// </summary>
            public void GetSyncResult(out Dictionary<int, byte[]> ackPacchetti, out ReciveStatus reciveStatus)
            {
                ackPacchetti = dati;
                reciveStatus = stato;
            }
        }

        /// <summary>
        /// Lettura dell'intera eeprom della centrale
        /// </summary>
        public class ReciveEEprom : ReciveData
        {
            public ReciveEEprom(ProtocolloA4 pa4, int timeout, bool sincrona, Action<int> onProgress,
                Action<Dictionary<int, byte[]>, ReciveStatus> onEnd, Action<string> onError)
                : base(pa4, timeout, sincrona, new Dictionary<int, int> { { 0, pa4.LunghezzaEEprom } }, onProgress, onEnd, onError)
            {
            }
        }

        /// <summary>
        /// Scrittura dei pacchetti (posizione -> dati); termina con i pacchetti non confermati (posizione -> lunghezza)
        /// </summary>
        public class SendData : OperazioneA4
        {
            Dictionary<int, byte[]> pacchetti;
            Action<Dictionary<int, int>, ReciveStatus> onEnd;
            Dictionary<int, int> non_ack = new Dictionary<int, int>();
            ReciveStatus stato = ReciveStatus.S_ERRORE;

            public SendData(ProtocolloA4 pa4, int timeout, bool sincrona, Dictionary<int, byte[]> list, Action<int> onProgress,
                Action<Dictionary<int, int>, ReciveStatus> onEnd, Action<string> onError)
            {
                pacchetti = list;
                this.onEnd = onEnd;
                Avvia(pa4, timeout, sincrona, onProgress, onError);
            }

            protected override void Esegui()
            {
                int inviati = 0;
                foreach (KeyValuePair<int, byte[]> p in pacchetti)
                {
                    if (annullata) return;
                    // The payload is a 4-byte position followed by the packet data, all in one
                    // frame whatever its size.
                    byte[] r = pa4.Richiesta(CMD_SCRIVI, Unisci(BitConverter.GetBytes(p.Key), p.Value), timeout);
                    if (r == null)
                    {
                        stato = ReciveStatus.S_TIMEOUT;
                        Notifica(onError, " - la centrale non risponde");
                        return;
                    }
                    // A reply other than 1 is recorded and sending continues; only a missing reply
                    // stops the loop.
                    if (r[0] != 1) non_ack.Add(p.Key, p.Value.Length);
                    // Percent of packets sent, not of bytes.
                    Notifica(onProgress, 100 * ++inviati / pacchetti.Count);
                }
                // S_ERRORE here means some packets were not acknowledged.
                stato = non_ack.Count == 0 ? ReciveStatus.S_OK : ReciveStatus.S_ERRORE;
                Notifica(onEnd, non_ack, stato);
            }

            public void GetSyncResult(out Dictionary<int, int> nonAckPacchetti, out ReciveStatus reciveStatus)
            {
                nonAckPacchetti = non_ack;
                reciveStatus = stato;
            }
        }

        /// <summary>
        /// Connessioni in tempo reale
        /// </summary>
        public class OnLineConnections
        {
        }

        #endregion
    }
}
