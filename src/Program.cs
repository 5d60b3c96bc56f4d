/*
 * Starts the application: it creates the main window, stores it in ZenlatroClass.mainP and runs
 * the message loop on it.
 */
using System;
using System.Windows.Forms;
using Zenlatro.Windows;

namespace Zenlatro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ZenlatroClass.mainP = new FrmPrincipale();
            Application.Run(ZenlatroClass.mainP);
        }
    }
}
