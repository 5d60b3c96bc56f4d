// Stand-in della centrale Zenlatro / Starlink 4G, che è un dispositivo: risponde al protocollo A4 su 127.0.0.1
// dal proprio stato (l'immagine EEPROM disposta come ZenlatroEEprom, la flash delle fonie principali da 4 MB e
// quella delle fonie personalizzate con la sua intestazione). Ciò che vi si scrive resta finché è in esecuzione.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CoreLib.Connections;
using CoreLib.EEProm;
using QSoft;
using Zenlatro;
using Zenlatro.EEprom;

namespace CentraleStub
{
    public class Centrale
    {
        public const int DIMENSIONE_SEGMENTO = 64;
        public const int NUMERO_FONIE = 40;

        public readonly ZenlatroEEprom Eeprom;
        public readonly byte[] FlashPrincipale = new byte[4 * 1024 * 1024];
        public readonly byte[] FlashPersonalizzate = new byte[NUMERO_FONIE * 64 * 1024];
        public readonly byte[] IntestazioneFonie = new byte[NUMERO_FONIE];

        int idCentrale;
        int versioneEE;
        int versioneFw;
        TcpListener ascolto;

        /// <summary>
        /// Una centrale nuova: eeprom e flash cancellate (0xFF)
        /// </summary>
        public Centrale(int idCentrale, int versioneEE, int versioneFw)
        {
            this.idCentrale = idCentrale;
            this.versioneEE = versioneEE;
            this.versioneFw = versioneFw;
            Eeprom = ZenlatroClass.GetEEpromStarlink(idCentrale);
            Eeprom.FromByteArray(Cancellata(Eeprom.ByteCount));
            Cancellata(FlashPrincipale);
            Cancellata(FlashPersonalizzate);
            Cancellata(IntestazioneFonie);
        }

        static byte[] Cancellata(int lunghezza)
        {
            return Cancellata(new byte[lunghezza]);
        }

        static byte[] Cancellata(byte[] memoria)
        {
            for (int i = 0; i < memoria.Length; i++) memoria[i] = 0xFF;
            return memoria;
        }

        /// <summary>
        /// Ascolta su 127.0.0.1 alla porta data (0: una porta libera); restituisce la porta
        /// </summary>
        public int Avvia(int porta)
        {
            ascolto = new TcpListener(IPAddress.Loopback, porta);
            ascolto.Start();
            new Thread(Ascolta) { IsBackground = true }.Start();
            return ((IPEndPoint)ascolto.LocalEndpoint).Port;
        }

        public void Ferma()
        {
            ascolto.Stop();
        }

        void Ascolta()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = ascolto.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                new Thread(() => Servi(client)) { IsBackground = true }.Start();
            }
        }

        void Servi(TcpClient client)
        {
            bool autenticato = false;
            using (client)
            {
                try
                {
                    Stream s = client.GetStream();
                    while (true)
                    {
                        byte dest, cmd;
                        byte[] dati = ProtocolloA4.LeggiTrama(s, out dest, out cmd);
                        if (dati == null || dest != ZenlatroClass.A4_ZENLATRO_DEST) continue;
                        if (!autenticato && cmd != ProtocolloA4.CMD_LOGIN) return;
                        byte[] risposta;
                        lock (this)
                        {
                            risposta = cmd == ProtocolloA4.CMD_LOGIN ? Login(dati, out autenticato) : Rispondi(cmd, dati);
                        }
                        byte[] t = ProtocolloA4.Trama(dest, cmd, risposta);
                        s.Write(t, 0, t.Length);
                        if (cmd == ProtocolloA4.CMD_BYE) return;
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static int Codice(BITMAP8[] cifre)
        {
            string codice = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(cifre);
            return codice == "" ? -1 : QConvert.GetIntOrZero(codice);
        }

        byte[] Login(byte[] d, out bool autenticato)
        {
            int cliente = BitConverter.ToInt32(d, 0);
            int account = Codice(Eeprom.account_telegestione);
            int accesso = Codice(Eeprom.access_code.cifre);
            int programmazione = Codice(Eeprom.program_code.cifre);
            int esito;
            if (BitConverter.ToInt32(d, 4) != idCentrale) esito = -1;
            else if (BitConverter.ToInt32(d, 8) != versioneEE) esito = -3;
            else if (account >= 0 && account != cliente) esito = -2;
            else if ((accesso >= 0 && accesso != BitConverter.ToInt32(d, 12)) || (programmazione >= 0 && programmazione != BitConverter.ToInt32(d, 16))) esito = -4;
            else if (account < 0) esito = -6;
            else esito = 1;
            autenticato = esito == 1 || esito == -6;
            return ProtocolloA4.Unisci(new byte[] { (byte)(sbyte)esito }, BitConverter.GetBytes(versioneFw),
                BitConverter.GetBytes((ushort)DIMENSIONE_SEGMENTO), BitConverter.GetBytes(Eeprom.ByteCount), new byte[] { 0 });
        }

        byte[] Flash(byte tipo)
        {
            return tipo == (byte)GestioneFonie.TipoFonia.PRINCIPALE ? FlashPrincipale : FlashPersonalizzate;
        }

        static byte[] Leggi(byte[] memoria, int offset, int lunghezza)
        {
            byte[] r = new byte[Math.Max(0, Math.Min(lunghezza, memoria.Length - offset))];
            Array.Copy(memoria, offset, r, 0, r.Length);
            return r;
        }

        static byte[] Scrivi(byte[] memoria, int offset, byte[] d, int inizio)
        {
            if (offset < 0 || offset + d.Length - inizio > memoria.Length) return new byte[] { 0 };
            Array.Copy(d, inizio, memoria, offset, d.Length - inizio);
            return new byte[] { 1 };
        }

        byte[] Rispondi(byte cmd, byte[] d)
        {
            switch (cmd)
            {
                case ProtocolloA4.CMD_CRC_SEGMENTO:
                    return BitConverter.GetBytes(Eeprom.GetSegmentInfo(DIMENSIONE_SEGMENTO)[BitConverter.ToUInt16(d, 0)]);
                case ProtocolloA4.CMD_LEGGI:
                    return Leggi(Eeprom.ToByteArray(), BitConverter.ToInt32(d, 0), BitConverter.ToUInt16(d, 4));
                case ProtocolloA4.CMD_SCRIVI:
                    byte[] ee = Eeprom.ToByteArray();
                    byte[] esito = Scrivi(ee, BitConverter.ToInt32(d, 0), d, 4);
                    Eeprom.FromByteArray(ee);
                    return esito;
                case ProtocolloA4.CMD_CRC_GLOBALE:
                    return BitConverter.GetBytes(Eeprom.GetGCRC());
                case ProtocolloA4.CMD_AREA_UTENTE:
                    // codici e parametri utente, consecutivi nell'eeprom
                    int inizio = Eeprom.GetOffset(Eeprom.user_code[0].cifre[0]);
                    int fine = Eeprom.GetOffset(Eeprom.filler6[0]);
                    return ProtocolloA4.Unisci(BitConverter.GetBytes((ushort)inizio), BitConverter.GetBytes((ushort)(fine - inizio)));
                case ProtocolloA4.CMD_INTESTAZIONE_FONIE:
                    return ProtocolloA4.Unisci(new byte[] { (byte)IntestazioneFonie.Count(kb => kb != 255) }, IntestazioneFonie);
                case ProtocolloA4.CMD_LEGGI_FLASH:
                    return Leggi(Flash(d[0]), BitConverter.ToInt32(d, 1), BitConverter.ToUInt16(d, 5));
                case ProtocolloA4.CMD_SCRIVI_FLASH:
                    return Scrivi(Flash(d[0]), BitConverter.ToInt32(d, 1), d, 5);
                case ProtocolloA4.CMD_CANCELLA_FLASH:
                    Cancellata(Flash(d[0]));
                    if (d[0] == (byte)GestioneFonie.TipoFonia.CENTRALE) Cancellata(IntestazioneFonie);
                    return new byte[] { 1 };
                case ProtocolloA4.CMD_SCRIVI_INTESTAZIONE:
                    if (d[0] >= NUMERO_FONIE) return new byte[] { 0 };
                    IntestazioneFonie[d[0]] = d[1];
                    return new byte[] { 1 };
                default:
                    return new byte[] { 1 };
            }
        }
    }
}
