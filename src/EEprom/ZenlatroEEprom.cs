/*
 * Describes an EEPROM image as an ordered set of named BITMAP8 cells, arrays, matrices and
 * parameter structures, for use through the EEProm base class. Limits and sizes are static int
 * fields, and the data areas are instance fields. The constructor calls InitBitmapList, which
 * creates the per-index parameter objects and then passes the data fields, though not the FLAG_
 * arrays, to Append in declaration order. The hex markers beside the declarations read as byte
 * offsets in that sequence. The sensor-data overrides do nothing, and decoding returns null.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using CoreLib.EEProm;
using CustomBitmaps;


namespace Zenlatro.EEprom
{
    public class ZenlatroEEprom : EEProm
    {
        /// <summary>
        /// Looks s up through the language manager held by ZenlatroClass.mainP, so that instance
        /// must exist before this is called.
        /// </summary>
        static string _TL(string s)
        {
            return ZenlatroClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }


        public readonly BITMAP8 versione_l = new BITMAP8("versione_l");
        public readonly BITMAP8 versione_h = new BITMAP8("versione_h");
        public readonly BITMAP8 varie_inst = new BITMAP8("varie_inst");

        /// <summary>
        /// Named values for lingua_eep, built with FromInt so that index 0 to 4 holds code 0 to 4;
        /// the array is never passed to Append and takes no place in the sequence.
        /// </summary>
        public readonly BITMAP8[] FLAG_LINGUA = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("L_ITALIANO").FromInt(0),
            (BITMAP8)new BITMAP8("L_INGLESE").FromInt(1),
            (BITMAP8)new BITMAP8("L_FRANCESE").FromInt(2),
            (BITMAP8)new BITMAP8("L_FIAMMINGO").FromInt(3),
            (BITMAP8)new BITMAP8("L_TEDESCO").FromInt(4),
        };
        public readonly BITMAP8 lingua_eep = new BITMAP8("lingua_eep");

        /// <summary>
        /// Codes start at 1 rather than 0 as in FLAG_LINGUA, so each code is its index plus one;
        /// FLAG_NAZIONE[2] holds 3.
        /// </summary>
        public readonly BITMAP8[] FLAG_NAZIONE = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("NAZ_ITALIA").FromInt(1),
            (BITMAP8)new BITMAP8("NAZ_BELGIO").FromInt(2),
            (BITMAP8)new BITMAP8("NAZ_SPAGNA").FromInt(3),
            (BITMAP8)new BITMAP8("NAZ_FRANCIA").FromInt(4),
            (BITMAP8)new BITMAP8("NAZ_GERMANIA").FromInt(5),
        };
        public readonly BITMAP8 nazione = new BITMAP8("nazione");

        /// <summary>
        /// Static fields are set in textual order before any instance exists, so instance
        /// initializers may read statics declared further down; a static that reads another static
        /// must stay below it, or it reads 0.
        /// </summary>
        static public int LUNG_STRINGHE = 16;

        static public int MAX_IO = 3;
        static public int MAX_IO_OC = 3;
        static public int MAX_NTEL = 8; // deve essere == MAX_UTENTI
        /// <summary>
        /// With MAX_BYTE_NTEL = 8, this gives tel_number 128 rows of 8 cells, 1024 cells in all.
        /// </summary>
        static public int NTEL_TOTALI = 128;
        static public int MAX_BYTE_NTEL = 8;
        static public int BITMAP_TEL = 1;
        /// <summary>
        /// 255 is eight set bits, one for each of the MAX_NTEL = 8 numbers.
        /// </summary>
        static public int MASK_TUTTI_NTEL = 255;

        static public int MAX_CIFRE_TEL = 16;

        /// <summary>
        /// The upper bounds here, 255 and 15, are the largest values of one byte and of four bits.
        /// </summary>
        static public int MIN_PAUSA_TENT = 0;
        static public int MAX_PAUSA_TENT = 255;

        static public int MIN_TENTATIVI = 0;
        static public int MAX_TENTATIVI = 15;

        static public int MIN_RING = 0;
        static public int MAX_RING = 15;

        static public int MIN_RIPETIZ_MSG = 1;
        static public int MAX_RIPETIZ_MSG = 15;

        static public int MIN_CH_FAST = 1;
        static public int MAX_CH_FAST = 8;

        static public int MIN_COD_SIA = 1;
        static public int MAX_COD_SIA = 21;
        static public int MAX_CIFRE_CID = 16;
        static public int MAX_CIFRE_FAST = 13;

        /// <summary>
        /// Reads MAX_IO (3), which is declared above; param_oc is sized by MAX_IO_OC, which is also
        /// 3.
        /// </summary>
        static public int MAX_OC = MAX_IO;

        public readonly BITMAP8[] account_telegestione = BITMAP8.GetBitmap8Array("account_telegestione", 3);

        /// <summary>
        /// A jagged matrix, so each row is its own array of MAX_BYTE_NTEL cells.
        /// </summary>
        public readonly BITMAP8[][] tel_number = BITMAP8.GetBitmap8Matrix("tel_number", NTEL_TOTALI, MAX_BYTE_NTEL);
        /// <summary>
        /// The elements start as null and are filled in InitBitmapList before Append; param_linee,
        /// param_oc, user_code and param_user work the same way.
        /// </summary>
        public readonly Param_num[] param_num = new Param_num[MAX_NTEL];
        public readonly BITMAP8[] simA_pin = BITMAP8.GetBitmap8Array("simA_pin", 4);
        public readonly BITMAP8[] simB_pin = BITMAP8.GetBitmap8Array("simB_pin", 4);

        /// <summary>
        /// Array order is not bit order: index 3 holds BIT7, and indexes 4 to 7 hold BIT3 to BIT6.
        /// Look a flag up by its name, not by its bit number. This array is not appended.
        /// </summary>
        public readonly BITMAP8[] FLAG_OPZIONI_TEL = new BITMAP8[]
        {
            BITMAP8_FLAGS.BIT0("bit_CTRL_CREDITO_A"),
            BITMAP8_FLAGS.BIT1("bit_CTRL_CREDITO_B"),
            BITMAP8_FLAGS.BIT2("bit_USA_SMS_CTRL_CRED_A"),
            BITMAP8_FLAGS.BIT7("bit_USA_SMS_CTRL_CRED_B"),
            BITMAP8_FLAGS.BIT3("bit_BLOCCA_SCONOSCIUTI"),
            BITMAP8_FLAGS.BIT4("bit_DIAL_TONE_CONTINUO"),
            BITMAP8_FLAGS.BIT5("bit_BLOCCA_SMS"),
            BITMAP8_FLAGS.BIT6("bit_ASCOLTO_RISP")
        };
        public readonly BITMAP8 opzioni_tel = new BITMAP8("opzioni_tel");

        public readonly BITMAP8 pausa_tentativi = new BITMAP8("pausa_tentativi");
        public readonly BITMAP8 ripetiz_mess = new BITMAP8("ripetiz_mess");
        public readonly BITMAP8 num_squilli = new BITMAP8("num_squilli");
        public readonly BITMAP8 num_tel_tamper = new BITMAP8("num_tel_tamper");
        public readonly BITMAP8 num_alarm_tec = new BITMAP8("num_alarm_tec");
        public readonly BITMAP8 num_tel_autotest = new BITMAP8("num_tel_autotest");
        public readonly BITMAP8[] num_credito_A = BITMAP8.GetBitmap8Array("num_credito_A", MAX_BYTE_NTEL);
        public readonly BITMAP8[] stringa_credito_A = BITMAP8.GetBitmap8Array("stringa_credito_A", 16);
        public readonly BITMAP8[] num_credito_B = BITMAP8.GetBitmap8Array("num_credito_B", MAX_BYTE_NTEL);
        public readonly BITMAP8[] stringa_credito_B = BITMAP8.GetBitmap8Array("stringa_credito_B", 16);
        public readonly BITMAP8 min_credito = new BITMAP8("min_credito");
        /// <summary>
        /// Filler bytes only take space in the Append sequence; resizing one moves every field
        /// appended after it away from the offsets in the markers.
        /// </summary>
        public readonly BITMAP8[] filler2 = BITMAP8.GetBitmap8Array("filler2", 8);

        public readonly Param_linee[] param_linee = new Param_linee[MAX_IO];
        public readonly BITMAP8 codifica = new BITMAP8("codifica");
        public readonly BITMAP8 codice_fast_tamper = new BITMAP8("codice_fast_tamper");
        public readonly BITMAP8[] filler3 = BITMAP8.GetBitmap8Array("filler3", 4);
        public readonly Param_oc[] param_oc = new Param_oc[MAX_IO_OC];
        public readonly BITMAP8[] filler4 = BITMAP8.GetBitmap8Array("filler4", 2);

        /* 0x89 */
        public readonly Strutt_codice access_code = new Strutt_codice("access_code", false);
        public readonly Strutt_codice program_code = new Strutt_codice("program_code", false);
        public readonly Strutt_codice installer_code = new Strutt_codice("installer_code", false);
        static public int MAX_UTENTI = 8;
        /// <summary>
        /// MAX_CODICI is 8 + 1 = 9. UTENTI_TOTALI reuses NTEL_TOTALI, so user_string has the same
        /// 128 rows as tel_number.
        /// </summary>
        static public int MAX_CODICI = MAX_UTENTI + 1;
        static public int UTENTI_TOTALI = NTEL_TOTALI;
        /// <summary>
        /// Eight slots, filled in InitBitmapList with the names "usercode.[0]" to "usercode.[7]".
        /// </summary>
        public readonly Strutt_codice[] user_code = new Strutt_codice[MAX_UTENTI];

        public readonly Param_user[] param_user = new Param_user[MAX_UTENTI];
        static public int MIN_CODIFICA = 0;
        static public int MAX_CODIFICA = 10;
        static public int MIN_CIFRE_CODICE = 4;
        static public int MAX_CIFRE_CODICE = 6;
        public readonly BITMAP8[] filler6 = BITMAP8.GetBitmap8Array("filler6", 2);

        /* 0x126 : config centrale avanzate */
        public readonly BITMAP8 hour_autotest = new BITMAP8("hour_autotest");    /* 0 msg autotest disattivati */
        public readonly BITMAP8 minuts_autotest = new BITMAP8("minuts_autotest");
        static public int MIN_DIST_AUTOTEST = 0;
        static public int MAX_DIST_AUTOTEST = 255;
        public readonly BITMAP8 offset_autotest = new BITMAP8("offset_autotest");
        public readonly BITMAP8 mese_scad_sim = new BITMAP8("mese_scad_sim");
        public readonly BITMAP8[] filler7 = BITMAP8.GetBitmap8Array("filler7", 6);

        /* 0x130 */
        static public int DIM_ARRAY_COD_SIA = 16;
        /// <summary>
        /// With MAX_NTEL = 8, numbers take indexes 0 to 7, so NTEL_DL is 8 and NTEL_RTC is 9, the
        /// two indexes just past them.
        /// </summary>
        static public int NTEL_DL = MAX_NTEL;
        static public int NTEL_RTC = MAX_NTEL + 1;

        /* 0x138 */
        /* impostazioni GSM per Telegestione */
        public readonly BITMAP8[] apn_1 = BITMAP8.GetBitmap8Array("apn_1", LUNG_32);
        public readonly BITMAP8[] user_apn_1 = BITMAP8.GetBitmap8Array("user_apn_1", LUNG_16);
        public readonly BITMAP8[] passw_apn_1 = BITMAP8.GetBitmap8Array("passw_apn_1", LUNG_16);

        public readonly BITMAP8[] smtp_1 = BITMAP8.GetBitmap8Array("smtp_1", LUNG_32);
        public readonly BITMAP8[] port_smtp_1 = BITMAP8.GetBitmap8Array("port_smtp_1", LUNG_5);
        public readonly BITMAP8[] user_smtp_1 = BITMAP8.GetBitmap8Array("user_smtp_1", LUNG_32);
        public readonly BITMAP8[] passw_smtp_1 = BITMAP8.GetBitmap8Array("passw_smtp_1", LUNG_16);

        public readonly BITMAP8[] apn_2 = BITMAP8.GetBitmap8Array("apn_2", LUNG_32);
        public readonly BITMAP8[] user_apn_2 = BITMAP8.GetBitmap8Array("user_apn_2", LUNG_16);
        public readonly BITMAP8[] passw_apn_2 = BITMAP8.GetBitmap8Array("passw_apn_2", LUNG_16);

        public readonly BITMAP8[] smtp_2 = BITMAP8.GetBitmap8Array("smtp_2", LUNG_32);
        public readonly BITMAP8[] port_smtp_2 = BITMAP8.GetBitmap8Array("port_smtp_2", LUNG_5);
        public readonly BITMAP8[] user_smtp_2 = BITMAP8.GetBitmap8Array("user_smtp_2", LUNG_32);
        public readonly BITMAP8[] passw_smtp_2 = BITMAP8.GetBitmap8Array("passw_smtp_2", LUNG_16);

        public readonly BITMAP8[] sender_addr = BITMAP8.GetBitmap8Array("sender_addr", LUNG_32);

        public readonly BITMAP8[] avs_manager_1 = BITMAP8.GetBitmap8Array("avs_manager_1", LUNG_32);
        public readonly BITMAP8[] avs_port_1 = BITMAP8.GetBitmap8Array("avs_port_1", LUNG_5);

        public readonly BITMAP8[] avs_manager_2 = BITMAP8.GetBitmap8Array("avs_manager_2", LUNG_32);
        public readonly BITMAP8[] avs_port_2 = BITMAP8.GetBitmap8Array("avs_port_2", LUNG_5);

        public readonly BITMAP8[] input_socket_port = BITMAP8.GetBitmap8Array("input_socket_port", LUNG_5);

        public readonly BITMAP8[] avs_manager_panel_id = BITMAP8.GetBitmap8Array("avs_manager_panel_id", LUNG_16);
        public readonly BITMAP8[] filler8 = BITMAP8.GetBitmap8Array("filler8", 3);

        public readonly BITMAP8[] filler9 = BITMAP8.GetBitmap8Array("filler9", 8);
        /* fine impostazioni GSM */

        /* 0x200 */
        public readonly BITMAP8[][] user_string = BITMAP8.GetBitmap8Matrix("user_string", UTENTI_TOTALI, LUNG_STRINGHE);
        /// <summary>
        /// The row count is written as a literal 128 here, while user_string takes its rows from
        /// UTENTI_TOTALI.
        /// </summary>
        public readonly BITMAP8[][] zone_string = BITMAP8.GetBitmap8Matrix("zone_string", 128, LUNG_STRINGHE);

        public readonly BITMAP8[] filler10 = BITMAP8.GetBitmap8Array("filler10", 8);

        public readonly BITMAP8[] ip_protocol_rx1 = BITMAP8.GetBitmap8Array("ip_protocol_rx1", LUNG_32);
        public readonly BITMAP8[] ip_port_rx1 = BITMAP8.GetBitmap8Array("ip_port_rx1", LUNG_5);
        public readonly BITMAP8[] aes_key_rx1 = BITMAP8.GetBitmap8Array("aes_key_rx1", LUNG_32);

        public readonly BITMAP8[] ip_protocol_rx2 = BITMAP8.GetBitmap8Array("ip_protocol_rx2", LUNG_32);
        public readonly BITMAP8[] ip_port_rx2 = BITMAP8.GetBitmap8Array("ip_port_rx2", LUNG_5);
        public readonly BITMAP8[] aes_key_rx2 = BITMAP8.GetBitmap8Array("aes_key_rx2", LUNG_32);

        /// <summary>
        /// Array lengths used by the GSM, SMTP and IP fields above; LUNG_EMAIL_SUBJECT is not read
        /// by any field in this class.
        /// </summary>
        static public int LUNG_32 = 32;
        static public int LUNG_16 = 16;
        static public int LUNG_5 = 5;
        static public int LUNG_EMAIL_SUBJECT = 50;

        /// <summary>
        /// cs_gen_h and cs_gen_l are the last cells in the Append sequence.
        /// </summary>
        public readonly BITMAP8 cs_gen_h = new BITMAP8("cs_gen_h");
        public readonly BITMAP8 cs_gen_l = new BITMAP8("cs_gen_l");
        /* 0x280 46fh : totale 0x280+46f = 0x6EF */

        public ZenlatroEEprom(int idCentrale)
            : base()
        {
            // InitBitmapList is virtual, so when the object is a derived type, that type's
            // override runs here instead.
            InitBitmapList();
        }
        

        /// <summary>
        /// Calls Append in the same order as the declarations. Each parameter array is filled by
        /// its loop just before it is appended, so Append gets the constructed objects. Moving an
        /// Append above its loop would pass an array of nulls.
        /// </summary>
        protected virtual void InitBitmapList()
        {
            Append(versione_l);
            Append(versione_h);
            Append(varie_inst);
            Append(lingua_eep);
            Append(nazione);
            Append(account_telegestione);
            Append(tel_number);
            // Each Param_num gets its own index, 0 to 7.
            for (int i = 0; i < MAX_NTEL; i++)
                param_num[i] = new Param_num(i);
            Append(param_num);
            Append(simA_pin);
            Append(simB_pin);
            Append(opzioni_tel);
            Append(pausa_tentativi);
            Append(ripetiz_mess);
            Append(num_squilli);
            Append(num_tel_tamper);
            Append(num_alarm_tec);
            Append(num_tel_autotest);
            Append(num_credito_A);
            Append(stringa_credito_A);
            Append(num_credito_B);
            Append(stringa_credito_B);
            Append(min_credito);
            Append(filler2);
            // Each Param_linee gets its index, 0 to 2.
            for (int i = 0; i < MAX_IO; i++)
                param_linee[i] = new Param_linee(i);
            Append(param_linee);
            Append(codifica);
            Append(codice_fast_tamper);
            Append(filler3);
            // Each Param_oc gets its index, 0 to 2.
            for (int i = 0; i < MAX_IO_OC; i++)
                param_oc[i] = new Param_oc(i);
            Append(param_oc);
            Append(filler4);
            Append(access_code);
            Append(program_code);
            Append(installer_code);
            for (int i = 0; i < MAX_UTENTI; i++)
                user_code[i] = new Strutt_codice("usercode.[" + i + "]", false);
            Append(user_code);
            // Each Param_user gets its index, 0 to 7, matching user_code.
            for (int i = 0; i < MAX_UTENTI; i++)
                param_user[i] = new Param_user(i);
            Append(param_user);
            Append(filler6);
            Append(hour_autotest);
            Append(minuts_autotest);
            Append(offset_autotest);
            Append(mese_scad_sim);
            Append(filler7);
            Append(apn_1);
            Append(user_apn_1);
            Append(passw_apn_1);
            Append(smtp_1);
            Append(port_smtp_1);
            Append(user_smtp_1);
            Append(passw_smtp_1);
            Append(apn_2);
            Append(user_apn_2);
            Append(passw_apn_2);
            Append(smtp_2);
            Append(port_smtp_2);
            Append(user_smtp_2);
            Append(passw_smtp_2);
            Append(sender_addr);
            Append(avs_manager_1);
            Append(avs_port_1);
            Append(avs_manager_2);
            Append(avs_port_2);
            Append(input_socket_port);
            Append(avs_manager_panel_id);
            Append(filler8);
            Append(filler9);
            // The two 128×16 string matrices come straight after the GSM block.
            Append(user_string);
            Append(zone_string);
            Append(filler10);
            Append(ip_protocol_rx1);
            Append(ip_port_rx1);
            Append(aes_key_rx1);

            // The second receiver's fields follow the same three-part pattern as the first.
            Append(ip_protocol_rx2);
            Append(ip_port_rx2);
            Append(aes_key_rx2);

            Append(cs_gen_h);
            Append(cs_gen_l);

            // Runs after the last Append; its body here is empty.
            InitAlias();
        }

        protected void InitAlias()
        {

        }

        /// <summary>
        /// No sensor data is set up.
        /// </summary>
        public override void InitDatiSensori()
        {

        }

        /// <summary>
        /// Returns null for any input, including null data, so callers must handle a null result.
        /// </summary>
        public override Dictionary<int, byte[]> DecodeDatiSensoriFromByteArray(byte[] data)
        {
            return null;
        }

    }
}
