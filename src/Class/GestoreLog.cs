using System;
using System.IO;

namespace Zenlatro.Class
{
    /// <summary>
    /// Log delle operazioni nel file Zenlatro.log della cartella di lavoro
    /// </summary>
    public class GestoreLog
    {
        public const string FILE_LOG = "Zenlatro.log";

        public void WriteLine(string testo)
        {
            lock (this)
            {
                File.AppendAllText(FILE_LOG, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + testo + Environment.NewLine);
            }
        }
    }
}
