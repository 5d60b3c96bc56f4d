/*
 * Defines an 8-bit BITMAP_N and static helpers that build named arrays and matrices of it. They
 * also convert such arrays, one BITMAP8 per byte through ToInt and FromInt, to and from ASCII
 * strings, nibble-packed digit strings and IPv4 addresses. BITMAP8_FLAGS builds values with one
 * chosen bit set through SetAt.
 */
using System;
using System.Text;

namespace CoreLib.EEProm
{
    public class BITMAP8 : BITMAP_N
    {
        public BITMAP8() : base(8)
        {
        }

        public BITMAP8(string nome) : base(8)
        {
            Descrizione = nome;
        }

        public static BITMAP8[] GetBitmap8Array(string nome, int lunghezza)
        {
            BITMAP8[] array = new BITMAP8[lunghezza];
            for (int i = 0; i < lunghezza; i++)
                array[i] = new BITMAP8(nome + "[" + i + "]");
            return array;
        }

        public static BITMAP8[][] GetBitmap8Matrix(string nome, int righe, int colonne)
        {
            BITMAP8[][] matrice = new BITMAP8[righe][];
            for (int i = 0; i < righe; i++)
                matrice[i] = GetBitmap8Array(nome + "[" + i + "]", colonne);
            return matrice;
        }

        #region Stringhe ASCII (0x00 o 0xFF terminano la stringa)

        public static string GetAsciiString(BITMAP8[] buff)
        {
            return GetAsciiString(buff, false);
        }

        public static string GetAsciiString(BITMAP8[] buff, bool only_numeric)
        {
            StringBuilder s = new StringBuilder();
            foreach (BITMAP8 b in buff)
            {
                int c = b.ToInt();
                // Reading stops at the first 0x00 or 0xFF. With only_numeric, non-digit bytes are
                // skipped but do not end the string.
                if (c == 0 || c == 0xFF) break;
                if (!only_numeric || (c >= '0' && c <= '9')) s.Append((char)c);
            }
            return s.ToString();
        }

        public static void SetAsciiString(BITMAP8[] buff, string testo)
        {
            for (int i = 0; i < buff.Length; i++)
                buff[i].FromInt(i < testo.Length ? (byte)testo[i] : 0xFF);
        }

        #endregion

        #region Stringhe numeriche a nibble (0xF è il riempimento e termina la stringa; la variante A_F accetta anche A-E)

        public static string GetNibbleNumericString(BITMAP8[] buff)
        {
            return GetNibbles(buff, false, false);
        }

        public static void SetNibbleNumericString(BITMAP8[] buff, string testo)
        {
            SetNibbles(buff, testo, false, false, true);
        }

        public static string GetCrossNibbleNumericString(BITMAP8[] buff)
        {
            return GetNibbles(buff, true, false);
        }

        public static void SetCrossNibbleNumericString(BITMAP8[] buff, string testo)
        {
            SetNibbles(buff, testo, true, false, true);
        }

        /// <summary>
        /// Scrive le sole cifre e il terminatore, lasciando invariati i byte successivi
        /// </summary>
        public static void SetCrossNibbleNoPAdNumericString(BITMAP8[] buff, string testo)
        {
            SetNibbles(buff, testo, true, false, false);
        }

        public static string GetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff)
        {
            return GetNibbles(buff, true, true);
        }

        public static void SetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff, string testo)
        {
            SetNibbles(buff, testo, true, true, true);
        }

        static string GetNibbles(BITMAP8[] buff, bool cross, bool a_f)
        {
            StringBuilder s = new StringBuilder();
            foreach (BITMAP8 b in buff)
            {
                int v = b.ToInt();
                if (v == 0xFF) break;
                // Plain mode reads the high nibble first and cross mode the low nibble first, so
                // byte 0x21 reads "21" plain and "12" cross.
                int primo = cross ? v & 0x0F : v >> 4;
                int secondo = cross ? v >> 4 : v & 0x0F;
                // A nibble above 9, or above E with a_f, ends the string, so an odd-length string
                // stops at the 0xF pad of its last byte.
                if (primo > (a_f ? 0x0E : 9)) break;
                s.Append(primo.ToString("X"));
                if (secondo > (a_f ? 0x0E : 9)) break;
                s.Append(secondo.ToString("X"));
            }
            return s.ToString();
        }

        static void SetNibbles(BITMAP8[] buff, string testo, bool cross, bool a_f, bool riempi)
        {
            StringBuilder cifre = new StringBuilder();
            foreach (char c in testo.ToUpper())
            {
                // Only digits, and A-E with a_f, are kept after upper-casing, so a-e count too;
                // other characters are dropped.
                if ((c >= '0' && c <= '9') || (a_f && c >= 'A' && c <= 'E')) cifre.Append(c);
            }
            for (int i = 0; i < buff.Length; i++)
            {
                // Without padding, the loop stops after the byte holding the terminator. For "123"
                // it writes bytes 0 and 1 (the second as 3 plus 0xF); for "12" byte 1 becomes
                // 0xFF.
                if (!riempi && 2 * i > cifre.Length) break;
                // Missing digits become 0xF, so with riempi the remaining bytes become 0xFF.
                int primo = 2 * i < cifre.Length ? Convert.ToInt32(cifre[2 * i].ToString(), 16) : 0x0F;
                int secondo = 2 * i + 1 < cifre.Length ? Convert.ToInt32(cifre[2 * i + 1].ToString(), 16) : 0x0F;
                // Cross mode stores the first digit in the low nibble: "12" becomes 0x21.
                buff[i].FromInt(cross ? (secondo << 4) | primo : (primo << 4) | secondo);
            }
        }

        #endregion

        #region Indirizzo IP4 (a.b.c.d)

        public static string GetIP4AddressString(BITMAP8[] buff)
        {
            // 0xFF in the first byte means no address and yields an empty string.
            if (buff[0].ToInt() == 0xFF) return "";
            return buff[0].ToInt() + "." + buff[1].ToInt() + "." + buff[2].ToInt() + "." + buff[3].ToInt();
        }

        public static void SetIP4AddressString(BITMAP8[] buff, string testo)
        {
            string[] parti = testo.Split('.');
            byte[] indirizzo = new byte[4];
            // Text that is not four dot-separated byte values writes 0xFF to all four bytes, the
            // no-address marker.
            bool valido = parti.Length == 4;
            for (int i = 0; valido && i < 4; i++)
                valido = byte.TryParse(parti[i], out indirizzo[i]);
            for (int i = 0; i < 4; i++)
                buff[i].FromInt(valido ? indirizzo[i] : 0xFF);
        }

        #endregion
    }

    /// <summary>
    /// Flag di un bit su 8
    /// </summary>
    public static class BITMAP8_FLAGS
    {
        static BITMAP8 Bit(int n, string nome, string descrizione)
        {
            // descrizione, when given, is used as the name instead of nome.
            BITMAP8 b = new BITMAP8(descrizione ?? nome);
            b.SetAt(n, true);
            return b;
        }

        public static BITMAP8 BIT0(string nome, string descrizione = null) { return Bit(0, nome, descrizione); }
        public static BITMAP8 BIT1(string nome, string descrizione = null) { return Bit(1, nome, descrizione); }
        public static BITMAP8 BIT2(string nome, string descrizione = null) { return Bit(2, nome, descrizione); }
        public static BITMAP8 BIT3(string nome, string descrizione = null) { return Bit(3, nome, descrizione); }
        public static BITMAP8 BIT4(string nome, string descrizione = null) { return Bit(4, nome, descrizione); }
        public static BITMAP8 BIT5(string nome, string descrizione = null) { return Bit(5, nome, descrizione); }
        public static BITMAP8 BIT6(string nome, string descrizione = null) { return Bit(6, nome, descrizione); }
        public static BITMAP8 BIT7(string nome, string descrizione = null) { return Bit(7, nome, descrizione); }
    }
}
