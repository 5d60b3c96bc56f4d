/*
 * Parses text to an int, giving 0 for null, empty or non-numeric text.
 */
namespace QSoft
{
    public static class QConvert
    {
        public static int GetIntOrZero(string testo)
        {
            int valore;
            return int.TryParse(testo, out valore) ? valore : 0;
        }
    }
}
