/*
 * Holds a public dictionary of objects keyed by string, created empty when an instance is
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Speech.Synthesis;


namespace Zenlatro.Class
{
    class GestoreEventiControllo
    {
        public System.Collections.Generic.Dictionary<string, Object> eventi_controllo = new System.Collections.Generic.Dictionary<string, Object>();
    }
}
