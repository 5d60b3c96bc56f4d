using System.Windows.Forms;
using Zenlatro.Class.GestioneLingue;

namespace Zenlatro.MyUserControls
{
    /// <summary>
    /// Orario con le didascalie nella lingua del programma
    /// </summary>
    public class QTime : UserControl
    {
        public void TranslateMe(GestoreLingua gestoreLingua)
        {
            foreach (Control c in Controls)
            {
                if (c is Label) c.Text = gestoreLingua.GetStaticTranslation(c.Text);
            }
        }
    }
}
