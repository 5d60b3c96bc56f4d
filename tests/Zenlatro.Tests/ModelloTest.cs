/*
 * Checks the byte-level model: the BITMAP8 string encodings and bit helpers, the ZenlatroEEprom
 * image layout, its per-segment and global CRCs, and the XML archive written by SaveToDB. Each
 * expected array is the exact byte sequence an encoder must produce.
 */
using System;
using System.Data;
using System.Linq;
using CoreLib.EEProm;
using Xunit;
using Zenlatro.EEprom;

namespace Zenlatro.Tests
{
    public class CodificheTest
    {
        /// <summary>
        /// Creates n BITMAP8 cells all preset to valore, so bytes an encoder leaves alone stay
        /// visible in the result of Byte.
        /// </summary>
        static BITMAP8[] Buffer(int n, int valore)
        {
            BITMAP8[] b = BITMAP8.GetBitmap8Array("b", n);
            foreach (BITMAP8 x in b) x.FromInt(valore);
            return b;
        }

        static int[] Byte(BITMAP8[] b)
        {
            return b.Select(x => x.ToInt()).ToArray();
        }

        [Fact]
        public void AsciiRileggeEFermaSulByteCancellato()
        {
            BITMAP8[] b = Buffer(6, 0);
            BITMAP8.SetAsciiString(b, "Casa");
            // Unused bytes become 0xFF and reading stops at the first 0xFF. Text longer than the
            // buffer is cut to its 6 bytes, as "Ingresso1" becomes "Ingres".
            Assert.Equal(new int[] { 'C', 'a', 's', 'a', 0xFF, 0xFF }, Byte(b));
            Assert.Equal("Casa", BITMAP8.GetAsciiString(b));
            BITMAP8.SetAsciiString(b, "Ingresso1");
            Assert.Equal("Ingres", BITMAP8.GetAsciiString(b));
            BITMAP8.SetAsciiString(b, "a1b2");
            // With the second argument true, only the digits of "a1b2" come back.
            Assert.Equal("12", BITMAP8.GetAsciiString(b, true));
            Assert.Equal("", BITMAP8.GetAsciiString(Buffer(6, 0xFF)));
        }

        [Fact]
        public void NibbleMetteLaPrimaCifraNelNibbleAlto()
        {
            BITMAP8[] b = Buffer(3, 0);
            BITMAP8.SetNibbleNumericString(b, "12345");
            // Five digits fill two and a half bytes: 1 and 2 go high and low in 0x12, and the last
            // digit 5 is padded with F in the low nibble.
            Assert.Equal(new int[] { 0x12, 0x34, 0x5F }, Byte(b));
            Assert.Equal("12345", BITMAP8.GetNibbleNumericString(b));
        }

        [Fact]
        public void CrossNibbleMetteLaPrimaCifraNelNibbleBasso()
        {
            BITMAP8[] b = Buffer(4, 0);
            BITMAP8.SetCrossNibbleNumericString(b, "0331");
            // Digit order is swapped within each byte: "03" gives 0x30, "31" gives 0x13, and the
            // unused bytes become 0xFF.
            Assert.Equal(new int[] { 0x30, 0x13, 0xFF, 0xFF }, Byte(b));
            Assert.Equal("0331", BITMAP8.GetCrossNibbleNumericString(b));
            BITMAP8.SetCrossNibbleNumericString(b, "12A3");
            Assert.Equal("123", BITMAP8.GetCrossNibbleNumericString(b));
            Assert.Equal("", BITMAP8.GetCrossNibbleNumericString(Buffer(4, 0xFF)));
        }

        [Fact]
        public void CrossNibbleSenzaRiempimentoLasciaIByteSuccessivi()
        {
            BITMAP8[] b = Buffer(4, 0x99);
            BITMAP8.SetCrossNibbleNoPAdNumericString(b, "123");
            // With odd length, 3 lands in the low nibble of 0xF3 and nothing after it is written.
            // With even length, 0xFF is written in the next byte and the last 0x99 stays.
            Assert.Equal(new int[] { 0x21, 0xF3, 0x99, 0x99 }, Byte(b));
            Assert.Equal("123", BITMAP8.GetCrossNibbleNumericString(b));
            BITMAP8.SetCrossNibbleNoPAdNumericString(b, "1234");
            Assert.Equal(new int[] { 0x21, 0x43, 0xFF, 0x99 }, Byte(b));
            Assert.Equal("1234", BITMAP8.GetCrossNibbleNumericString(b));
        }

        [Fact]
        public void CodiceAFAccettaLeCifreEsadecimali()
        {
            BITMAP8[] b = Buffer(3, 0);
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(b, "0a12bc");
            // Lowercase letters are accepted and read back uppercase: "0a" gives 0xA0 and "bc"
            // gives 0xCB.
            Assert.Equal(new int[] { 0xA0, 0x21, 0xCB }, Byte(b));
            Assert.Equal("0A12BC", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(b));
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(b, "123");
            Assert.Equal("123", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(b));
            Assert.Equal("", BITMAP8.GetCrossNibbleNumericAnd_A_F_String(Buffer(3, 0xFF)));
        }

        [Fact]
        public void IndirizzoIp4()
        {
            BITMAP8[] b = Buffer(4, 0);
            BITMAP8.SetIP4AddressString(b, "192.168.1.20");
            Assert.Equal(new int[] { 192, 168, 1, 20 }, Byte(b));
            Assert.Equal("192.168.1.20", BITMAP8.GetIP4AddressString(b));
            BITMAP8.SetIP4AddressString(b, "192.168.1.300");
            Assert.Equal("", BITMAP8.GetIP4AddressString(b));
        }

        [Fact]
        public void OperazioniSuiBitEFlag()
        {
            BITMAP_N codice = new BITMAP_N(16) { IntValue = 0x1234 };
            Assert.Equal(0x1204, codice.GetAND(new BITMAP_N(16).FromInt(0xFF0F)).ToInt());
            Assert.Equal(0xEDCB, codice.GetNOT().ToInt());
            Assert.Equal(0x34, codice.GetAND(0xFF).IntValue);

            BITMAP8 attrib = new BITMAP8("attrib");
            FlagContainer silenzioso = new FlagContainer(attrib, BITMAP8_FLAGS.BIT1("bit_S", "Silenzioso"), "Silenzioso");
            silenzioso.Set();
            Assert.Equal(0x02, attrib.ToInt());
            Assert.True(silenzioso.Get());
            attrib.SetAt(7, true);
            // Setting bit 7 of the shared byte makes Uguale false, and UnSet then clears only bit
            // 1, leaving 0x80.
            Assert.False(silenzioso.Uguale());
            silenzioso.UnSet();
            Assert.Equal(0x80, attrib.ToInt());
            Assert.Equal("Silenzioso", silenzioso.ToString());
        }
    }

    public class ImmagineEEpromTest
    {
        [Fact]
        public void LayoutNellOrdineDiAppend()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            Assert.Equal(ee.ToByteArray().Length, ee.ByteCount);
            Assert.Equal(5929, ee.ByteCount);
            // Fields sit in append order: the first phone digit at 8, param_num[0].num_tentativi
            // 128 × 8 bytes later at 1032, its account one byte after, and cs_gen_l on the last
            // byte.
            Assert.Equal(8, ee.GetOffset(ee.tel_number[0][0]));
            Assert.Equal(8 + 128 * 8, ee.GetOffset(ee.param_num[0].num_tentativi));
            Assert.Equal(8 + 128 * 8 + 1, ee.GetOffset(ee.param_num[0].account[0]));
            Assert.Equal(ee.ByteCount - 1, ee.GetOffset(ee.cs_gen_l));
        }

        [Fact]
        public void FromByteArrayRileggeToByteArray()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            byte[] dati = Enumerable.Range(0, ee.ByteCount).Select(i => (byte)(i * 7)).ToArray();
            ee.FromByteArray(dati);
            Assert.Equal(dati, ee.ToByteArray());
            // Byte 1079 = 1032 + 8 × 6 − 1 is the last byte of the eighth 6-byte param_num record,
            // which must be protocollo.
            Assert.Equal(dati[8 + 128 * 8 + 8 * 6 - 1], (byte)ee.param_num[7].protocollo.ToInt());

            ZenlatroEEprom copia = new ZenlatroEEprom(117);
            copia.FromByteArray(new byte[] { 0, 0, 9, 9 }, 2);
            // The second argument is a start offset in the source: source bytes 2 and 3 (9, 9)
            // land at image offsets 0 and 1, and image byte 2 stays 0.
            Assert.Equal(new byte[] { 9, 9, 0 }, copia.ToByteArray().Take(3).ToArray());
        }

        [Fact]
        public void UnCampoCambiaSoloIlCrcDelSuoSegmento()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            var prima = ee.GetSegmentInfo(64);
            ushort gcrc = ee.GetGCRC();
            Assert.Equal(ee.NumeroSegmenti(64), prima.Count);
            // 5929 bytes in 64-byte segments give 92 full segments plus a partial one, 93 in all.
            Assert.Equal(93, prima.Count);

            ee.user_string[3][0].FromInt('M');
            int segmento = ee.GetOffset(ee.user_string[3][0]) / 64;
            var dopo = ee.GetSegmentInfo(64);
            // Only the segment holding user_string[3][0] (its offset / 64) changes CRC, while the
            // global CRC changes too.
            Assert.Equal(new ushort[] { (ushort)segmento }, prima.Keys.Where(s => prima[s] != dopo[s]).ToArray());
            Assert.NotEqual(gcrc, ee.GetGCRC());
        }

        [Fact]
        public void Crc16Ccitt()
        {
            // 0x29B1 is the well-known CRC-16/CCITT-FALSE check value for "123456789".
            Assert.Equal(0x29B1, EEProm.Crc16(System.Text.Encoding.ASCII.GetBytes("123456789"), 0, 9));
        }
    }

    public class ArchivioTest : Ambiente
    {
        [Fact]
        public void SaveToDBAccodaUnRecordCheSiRilegge()
        {
            ZenlatroEEprom ee = new ZenlatroEEprom(117);
            ee.num_squilli.FromInt(4);
            ee.SaveToDB(1, 117, 2, "Prova", true);
            ee.num_squilli.FromInt(5);
            // num_squilli changes between the saves, so reading 4 from the first record shows that
            // the image is captured when SaveToDB runs.
            ee.SaveToDB(1, 117, 2, "Seconda", false);

            DataSet ds = new DataSet();
            ds.ReadXml(EEProm.ARCHIVIO);
            // Other tests also call SaveToDB, so the file may hold earlier rows; the two records
            // of this test are taken from the end.
            DataRow r = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 2];
            Assert.Equal("Prova", r["Descrizione"]);
            Assert.Equal("117", r["Centrale"]);
            Assert.Equal("True", r["Automatico"]);
            ZenlatroEEprom letta = new ZenlatroEEprom(117);
            letta.FromByteArray(Convert.FromBase64String((string)r["Immagine"]));
            Assert.Equal(4, letta.num_squilli.ToInt());
            Assert.Equal("Seconda", ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["Descrizione"]);
        }
    }
}
