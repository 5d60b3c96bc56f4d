/*
 * Describes the per-index parameter blocks of the EEPROM: phone numbers, input lines, OC outputs,
 * users and six-digit codes. Each constructor names its fields from the index, so Param_linee(2)
 * yields names such as "param_linee[2].info". The static arrays list the selectable values with
 * their captions and are shared by every instance, and the FLAG_ properties return those same
 * arrays.
 */
using CoreLib.EEProm;

namespace CustomBitmaps
{
    /// <summary>
    /// Parametri di un numero telefonico
    /// </summary>
    public class Param_num
    {
        /// <summary>
        /// The values come from TIPO_INTERFACCIA, so the entries hold 0 and 1.
        /// </summary>
        static readonly BITMAP8[] interfacce = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("Uscita allarme").FromInt((int)TIPO_INTERFACCIA.USCITA_ALLARME),
            (BITMAP8)new BITMAP8("Ricevitore IP").FromInt((int)TIPO_INTERFACCIA.RICEVITORE_IP),
        };
        /// <summary>
        /// Protocol codes 0 to 3 belong in the low nibble of protocollo, so Ricevitore IP with SIA
        /// IP gives (1 &lt;&lt; 4) | 3 = 0x13.
        /// </summary>
        static readonly BITMAP8[] protocolli = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("Vocale").FromInt(0),
            (BITMAP8)new BITMAP8("SMS").FromInt(1),
            (BITMAP8)new BITMAP8("Contact ID").FromInt(2),
            (BITMAP8)new BITMAP8("SIA IP").FromInt(3),
        };

        public readonly BITMAP8 num_tentativi;
        public readonly BITMAP8[] account;
        public readonly BITMAP8 zone_dialer;
        /// <summary>
        /// nibble alto: interfaccia, nibble basso: protocollo
        /// </summary>
        public readonly BITMAP8 protocollo;

        public Param_num(int i)
        {
            string nome = "param_num[" + i + "].";
            num_tentativi = new BITMAP8(nome + "num_tentativi");
            // Three BITMAP8 fields for the account, built by GetBitmap8Array from the same name
            // prefix.
            account = BITMAP8.GetBitmap8Array(nome + "account", 3);
            zone_dialer = new BITMAP8(nome + "zone_dialer");
            protocollo = new BITMAP8(nome + "protocollo");
        }

        /// <summary>
        /// Returns the shared static array, so changing an entry affects every Param_num.
        /// </summary>
        public BITMAP8[] FLAG_INTERFACCE
        {
            get { return interfacce; }
        }

        public BITMAP8[] FLAG_PROTOCOLLI
        {
            get { return protocolli; }
        }
    }

    /// <summary>
    /// Parametri di una linea di ingresso
    /// </summary>
    public class Param_linee
    {
        /// <summary>
        /// Line types are numbered 0 to 6 as whole values, unlike attributi, whose entries come
        /// from BIT0 to BIT6.
        /// </summary>
        static readonly BITMAP8[] tipi_linea = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("Disabilitata").FromInt(0),
            (BITMAP8)new BITMAP8("Istantanea").FromInt(1),
            (BITMAP8)new BITMAP8("Ritardata").FromInt(2),
            (BITMAP8)new BITMAP8("24 ore").FromInt(3),
            (BITMAP8)new BITMAP8("Incendio").FromInt(4),
            (BITMAP8)new BITMAP8("Tecnologica").FromInt(5),
            (BITMAP8)new BITMAP8("Panico").FromInt(6),
        };
        /// <summary>
        /// Seven entries, BIT0 to BIT6; bit 7 of attrib has the separate meaning documented on that
        /// field and is not listed.
        /// </summary>
        static readonly BITMAP8[] attributi = new BITMAP8[]
        {
            BITMAP8_FLAGS.BIT0("bit_NC", "Normalmente chiusa"),
            BITMAP8_FLAGS.BIT1("bit_SILENZIOSO", "Allarme silenzioso"),
            BITMAP8_FLAGS.BIT2("bit_SMS", "Invio SMS"),
            BITMAP8_FLAGS.BIT3("bit_VOCALE", "Chiamata vocale"),
            BITMAP8_FLAGS.BIT4("bit_CONTACT_ID", "Invio Contact ID"),
            BITMAP8_FLAGS.BIT5("bit_AUTOESCLUSIONE", "Autoesclusione"),
            BITMAP8_FLAGS.BIT6("bit_RIPRISTINO", "Invio ripristino"),
        };

        public readonly BITMAP8 info;
        /// <summary>
        /// bit 7: linea usata come uscita telefonica
        /// </summary>
        public readonly BITMAP8 attrib;
        public readonly BITMAP8 ritardo;
        public readonly BITMAP_N codice;
        public readonly BITMAP8[] mess;

        public Param_linee(int i)
        {
            string nome = "param_linee[" + i + "].";
            info = new BITMAP8(nome + "info");
            attrib = new BITMAP8(nome + "attrib");
            ritardo = new BITMAP8(nome + "ritardo");
            // The BITMAP_N constructor takes only a bit count, so the name is set through
            // Descrizione; 16 bits give a 2-byte field.
            codice = new BITMAP_N(16) { Descrizione = nome + "codice" };
            // Four BITMAP8 fields hold the messages of this line.
            mess = BITMAP8.GetBitmap8Array(nome + "mess", 4);
        }

        public BITMAP8[] FLAG_TIPI_LINEA
        {
            get { return tipi_linea; }
        }

        public BITMAP8[] FLAG_ATTRIB
        {
            get { return attributi; }
        }
    }

    /// <summary>
    /// Parametri di un'uscita OC
    /// </summary>
    public class Param_oc
    {
        /// <summary>
        /// Output functions are numbered 0 to 5 and shared by every Param_oc through
        /// FLAG_FUNZIONI_OC.
        /// </summary>
        static readonly BITMAP8[] funzioni = new BITMAP8[]
        {
            (BITMAP8)new BITMAP8("Disabilitata").FromInt(0),
            (BITMAP8)new BITMAP8("Allarme").FromInt(1),
            (BITMAP8)new BITMAP8("Guasto").FromInt(2),
            (BITMAP8)new BITMAP8("Comando remoto").FromInt(3),
            (BITMAP8)new BITMAP8("Bistabile").FromInt(4),
            (BITMAP8)new BITMAP8("Impulsiva").FromInt(5),
        };

        public readonly BITMAP8 time;
        public readonly BITMAP8 func;
        public readonly BITMAP8 mess;

        public Param_oc(int i)
        {
            string nome = "param_oc[" + i + "].";
            time = new BITMAP8(nome + "time");
            func = new BITMAP8(nome + "func");
            mess = new BITMAP8(nome + "mess");
        }

        public BITMAP8[] FLAG_FUNZIONI_OC
        {
            get { return funzioni; }
        }
    }

    /// <summary>
    /// Parametri di un utente
    /// </summary>
    public class Param_user
    {
        public readonly BITMAP8 attrib;

        public Param_user(int i)
        {
            // Each user has one attribute byte, named param_user[i].attrib.
            attrib = new BITMAP8("param_user[" + i + "].attrib");
        }
    }

    /// <summary>
    /// Codice di 6 cifre (3 byte, cross nibble)
    /// </summary>
    public class Strutt_codice
    {
        public readonly BITMAP8[] cifre;

        public Strutt_codice(string nome, bool esteso)
        {
            // Three bytes hold six digits, so each digit takes one nibble; the names get the
            // suffix ".cifre" after the nome passed in.
            cifre = BITMAP8.GetBitmap8Array(nome + ".cifre", 3);
        }
    }
}
