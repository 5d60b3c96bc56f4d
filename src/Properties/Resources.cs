/*
 * Exposes button images kept as embedded PNG resources in the assembly, each read through Immagine
 * by its name plus ".png".
 */
using System.Drawing;

namespace Zenlatro.Properties
{
    /// <summary>
    /// Immagini dei pulsanti, incorporate da Properties/Immagini
    /// </summary>
    internal static class Resources
    {
        static Bitmap Immagine(string nome)
        {
            // Each property access creates a new Bitmap, so callers get their own object to
            // dispose. An unknown name makes GetManifestResourceStream return null, and then the
            // Bitmap constructor throws.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(nome + ".png"));
        }

        internal static Bitmap amarok { get { return Immagine("amarok"); } }
        internal static Bitmap artscontrol { get { return Immagine("artscontrol"); } }
        internal static Bitmap cancel { get { return Immagine("cancel"); } }
        internal static Bitmap connect_no { get { return Immagine("connect_no"); } }
        internal static Bitmap edit_add { get { return Immagine("edit_add"); } }
        internal static Bitmap juk { get { return Immagine("juk"); } }
        internal static Bitmap kaboodleloop { get { return Immagine("kaboodleloop"); } }
        internal static Bitmap kmixdocked { get { return Immagine("kmixdocked"); } }
        internal static Bitmap package_editors { get { return Immagine("package_editors"); } }
        internal static Bitmap save_all { get { return Immagine("save_all"); } }
    }
}
