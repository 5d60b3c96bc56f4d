// Avvio dello stand-in della centrale (vedi Centrale.cs).
using System;
using System.Threading;
using CoreLib.EEProm;

namespace CentraleStub
{
    static class Program
    {
        /// <summary>
        /// CentraleStub.exe porta idCentrale versioneEE versioneFirmware [account accesso programmazione]
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 4 && args.Length != 7)
            {
                Console.WriteLine("uso: CentraleStub.exe porta idCentrale versioneEE versioneFirmware [account accesso programmazione]");
                return 2;
            }
            Centrale centrale = new Centrale(int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]));
            if (args.Length == 7)
            {
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.account_telegestione, args[4]);
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.access_code.cifre, args[5]);
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(centrale.Eeprom.program_code.cifre, args[6]);
            }
            int porta = centrale.Avvia(int.Parse(args[0]));
            Console.WriteLine("Centrale " + args[1] + " in ascolto su 127.0.0.1:" + porta);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
