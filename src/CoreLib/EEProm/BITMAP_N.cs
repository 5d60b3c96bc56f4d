/*
 * Holds an N-bit field as a byte array stored least significant byte first, and converts it to and
 * from an int. Single bits are read and written in place. The AND, OR and NOT helpers go through
 * ToInt and FromInt and return a new field with the same bit count, leaving this one unchanged;
 * CopyFrom writes such a result back.
 */
using System;

namespace CoreLib.EEProm
{
    /// <summary>
    /// Campo di N bit dell'eeprom (i byte sono memorizzati dal meno significativo)
    /// </summary>
    public class BITMAP_N
    {
        internal byte[] dati;
        int numero_bit;
        public string Descrizione;

        public BITMAP_N(int bits)
        {
            numero_bit = bits;
            // (bits + 7) / 8 rounds up, so both 16 bits and 12 bits give 2 bytes.
            dati = new byte[(bits + 7) / 8];
        }

        public int ByteCount
        {
            get { return dati.Length; }
        }

        public int IntValue
        {
            get { return ToInt(); }
            set { FromInt(value); }
        }

        public bool GetAt(int n)
        {
            // Bit n lies in byte n / 8 at position n % 8, so n = 10 tests byte 1 with mask 0x04.
            return (dati[n / 8] & (1 << (n % 8))) != 0;
        }

        public void SetAt(int n, bool valore)
        {
            if (valore)
                dati[n / 8] |= (byte)(1 << (n % 8));
            else
                dati[n / 8] &= (byte)~(1 << (n % 8));
        }

        public void SetZERO()
        {
            Array.Clear(dati, 0, dati.Length);
        }

        public int ToInt()
        {
            int valore = 0;
            // Walks from the last byte down, so bytes {0x34, 0x12} give 0x1234.
            for (int i = dati.Length - 1; i >= 0; i--)
                valore = (valore << 8) | dati[i];
            return valore;
        }

        public BITMAP_N FromInt(int valore)
        {
            // Keeps only the low ByteCount bytes of valore, so with one byte 0x1FF stores 0xFF.
            for (int i = 0; i < dati.Length; i++)
                dati[i] = (byte)(valore >> (8 * i));
            return this;
        }

        public BITMAP_N GetAND(BITMAP_N b)
        {
            return GetAND(b.ToInt());
        }

        public BITMAP_N GetAND(int maschera)
        {
            return new BITMAP_N(numero_bit).FromInt(ToInt() & maschera);
        }

        public BITMAP_N GetOR(BITMAP_N b)
        {
            return new BITMAP_N(numero_bit).FromInt(ToInt() | b.ToInt());
        }

        public BITMAP_N GetNOT()
        {
            return new BITMAP_N(numero_bit).FromInt(~ToInt());
        }

        public void CopyFrom(BITMAP_N b)
        {
            FromInt(b.ToInt());
        }
    }
}
