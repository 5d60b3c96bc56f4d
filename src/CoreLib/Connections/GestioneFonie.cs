/*
 * Handles the fonie flash areas of the control unit through ProtocolloA4 requests. It reads the
 * header of the custom fonie, reads and writes flash in 4096-byte packets with progress in
 * percent, and erases a whole area. Adding a custom fonia reads the header and picks the first
 * free slot (255). Its flash offset is the sum of the KB sizes of the slots before it; the data is
 * written there, then its size is recorded in the header. Any failed request ends the operation
 * with false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CoreLib.Connections
{
    /// <summary>
    /// Fonie della centrale: le principali (flash da 4 MB) e le personalizzate, descritte dall'intestazione
    /// (un byte per posizione: la lunghezza in KB della fonia, 255 se libera)
    /// </summary>
    public class GestioneFonie
    {
        /// <summary>
        /// The value is sent as the first byte of flash requests to choose the area: PRINCIPALE for
        /// the principal fonie, CENTRALE for the custom ones.
        /// </summary>
        public enum TipoFonia { PRINCIPALE, CENTRALE }

        /// <summary>
        /// Largest chunk per read or write request; the last chunk carries the remainder.
        /// </summary>
        const int PACCHETTO = 4096;

        public ProtocolloA4 Pa4;

        public GestioneFonie(ProtocolloA4 pa4)
        {
            Pa4 = pa4;
        }

        int Timeout
        {
            // Read on each use, so a change to the connection's timeout applies to the next
            // request.
            get { return Pa4.GetConnection().ReceiveTimeout; }
        }

        /// <summary>
        /// L'intestazione delle fonie personalizzate e il numero di fonie programmate
        /// </summary>
        public bool GetIntestazioneFonie(out byte[] intestazione, out byte nProg)
        {
            byte[] r = Pa4.Richiesta(ProtocolloA4.CMD_INTESTAZIONE_FONIE, new byte[0], Timeout);
            // The first reply byte is the programmed count and the rest is the header. On failure
            // the outs are empty and zero, so callers can still read them.
            intestazione = r == null ? new byte[0] : r.Skip(1).ToArray();
            nProg = r == null ? (byte)0 : r[0];
            return r != null;
        }

        /// <summary>
        /// Scrive la fonia nella prima posizione libera, dopo le fonie che la precedono
        /// </summary>
        public bool AggiungiFoniaPersonalizzata(byte[] dati, Action<int> onProgress)
        {
            byte[] intestazione;
            byte nProg;
            if (!GetIntestazioneFonie(out intestazione, out nProg)) return false;
            int posizione = Array.IndexOf(intestazione, (byte)255);
            if (posizione < 0) return false;
            // Each header byte is a length in KB. For example, header {3, 5, 255} gives slot 2 at
            // offset (3+5)*1024 = 8192.
            int offset = intestazione.Take(posizione).Sum(kb => kb * 1024);
            if (!ScriviFlash(TipoFonia.CENTRALE, offset, dati, onProgress)) return false;
            // The size is rounded up to whole KB, so 1500 bytes records 2. The header is written
            // only after every packet was acknowledged.
            byte[] r = Pa4.Richiesta(ProtocolloA4.CMD_SCRIVI_INTESTAZIONE, new byte[] { (byte)posizione, (byte)((dati.Length + 1023) / 1024) }, Timeout);
            return r != null && r[0] == 1;
        }

        public byte[] LetturaFlashFonie(TipoFonia tipo, int offset, int lunghezza, Action<int> onProgress)
        {
            List<byte> dati = new List<byte>();
            while (dati.Count < lunghezza)
            {
                // Each request carries the area byte, a 4-byte offset and a 2-byte length, in
                // BitConverter byte order.
                ushort n = (ushort)Math.Min(PACCHETTO, lunghezza - dati.Count);
                byte[] r = Pa4.Richiesta(ProtocolloA4.CMD_LEGGI_FLASH,
                    ProtocolloA4.Unisci(new byte[] { (byte)tipo }, BitConverter.GetBytes(offset + dati.Count), BitConverter.GetBytes(n)), Timeout);
                // A missing or short reply aborts the whole read with null rather than partial
                // data.
                if (r == null || r.Length != n) return null;
                dati.AddRange(r);
                // Progress is a cumulative percentage; 10000 bytes report 40, 81, then 100.
                onProgress(100 * dati.Count / lunghezza);
            }
            return dati.ToArray();
        }

        public bool InviaFoniePrincipali(byte[] dati, Action<int> onProgress)
        {
            return ScriviFlash(TipoFonia.PRINCIPALE, 0, dati, onProgress);
        }

        public bool ClearAllFoniePrincipali()
        {
            return Cancella(TipoFonia.PRINCIPALE);
        }

        /// <summary>
        /// Cancella la flash delle fonie personalizzate e ne svuota l'intestazione
        /// </summary>
        public bool ClearAllFoniePersonalizzate()
        {
            return Cancella(TipoFonia.CENTRALE);
        }

        bool Cancella(TipoFonia tipo)
        {
            byte[] r = Pa4.Richiesta(ProtocolloA4.CMD_CANCELLA_FLASH, new byte[] { (byte)tipo }, Timeout);
            return r != null && r[0] == 1;
        }

        bool ScriviFlash(TipoFonia tipo, int offset, byte[] dati, Action<int> onProgress)
        {
            for (int i = 0; i < dati.Length; i += PACCHETTO)
            {
                byte[] pacchetto = new byte[Math.Min(PACCHETTO, dati.Length - i)];
                Array.Copy(dati, i, pacchetto, 0, pacchetto.Length);
                byte[] r = Pa4.Richiesta(ProtocolloA4.CMD_SCRIVI_FLASH,
                    ProtocolloA4.Unisci(new byte[] { (byte)tipo }, BitConverter.GetBytes(offset + i), pacchetto), Timeout);
                // Each packet must be acknowledged with 1 in the first reply byte. The first
                // failure stops the loop, and the packets before it stay written.
                if (r == null || r[0] != 1) return false;
                onProgress(100 * (i + pacchetto.Length) / dati.Length);
            }
            return true;
        }
    }
}
