using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Zenlatro.Class.GestioneLingue
{
    /// <summary>
    /// Traduzioni dei testi dal file Lingua.xml distribuito con il programma
    /// </summary>
    public class GestoreLingua
    {
        Dictionary<string, string> testi = new Dictionary<string, string>();

        public GestoreLingua()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lingua.xml");
            if (!File.Exists(file)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement testo in doc.SelectNodes("/Lingua/Testo"))
                testi[testo.GetAttribute("chiave")] = testo.InnerText;
        }

        /// <summary>
        /// Il testo tradotto, o il testo stesso quando non c'è traduzione
        /// </summary>
        public string GetStaticTranslation(string s)
        {
            string tradotto;
            return testi.TryGetValue(s, out tradotto) ? tradotto : s;
        }
    }
}
