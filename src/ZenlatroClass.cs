using System;
using System.Configuration;
using Zenlatro.EEprom;
using Zenlatro.Windows;

namespace Zenlatro
{
    public static class ZenlatroClass
    {
        /// <summary>
        /// Tipo di centrale della Starlink 4G
        /// </summary>
        const int ID_STARLINK_4G = 120;

        public static FrmPrincipale mainP;

        public static int IDCentrale = Convert.ToInt32(ConfigurationManager.AppSettings["IdCentrale"]);
        public static int VersioneEE = Convert.ToInt32(ConfigurationManager.AppSettings["VersioneEE"]);

        /// <summary>
        /// Indirizzo A4 della centrale
        /// </summary>
        public const byte A4_ZENLATRO_DEST = 0x10;

        public static bool SHOW_USERCODES = false;

        /// <summary>
        /// CRC globale dell'ultima eeprom salvata in archivio (-1 nessuna)
        /// </summary>
        public static int last_save_crc = -1;

        public static bool isStarlink4G()
        {
            return IDCentrale == ID_STARLINK_4G;
        }

        public static ZenlatroEEprom GetEEpromStarlink(int idCentrale)
        {
            if (idCentrale == ID_STARLINK_4G) return new Starlink4G(idCentrale);
            return new ZenlatroEEprom(idCentrale);
        }
    }
}
