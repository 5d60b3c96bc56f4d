using System.Windows.Forms;

namespace Zenlatro.Class
{
    /// <summary>
    /// Dà alle finestre di dialogo il font e i colori della finestra principale
    /// </summary>
    public class GestoreSkin
    {
        Form principale;

        public GestoreSkin(Form principale)
        {
            this.principale = principale;
        }

        public void ApplyToForm(Form f)
        {
            f.Font = principale.Font;
            f.BackColor = principale.BackColor;
            f.ForeColor = principale.ForeColor;
        }
    }
}
