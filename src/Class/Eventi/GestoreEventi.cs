/*
 * Keeps, for each control, at most one handler per event name plus named parameters, all in the
 * dictionary of that control's GestoreEventiControllo. Set_ methods go through Set. Set first
 * detaches, by reflection, any handler stored earlier for that event, then attaches and stores the
 * new one. UnSet_ methods detach and forget the stored handler, and do nothing when none is
 * stored. Parameters share the same dictionary, kept apart from event names by a "PARAMETRO_" key
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenlatro.Class.Eventi
{
    /// <summary>
    /// Gestori degli eventi e parametri dei controlli, tenuti per ogni controllo nel suo GestoreEventiControllo.
    /// Set_ sostituisce il gestore dello stesso evento impostato in precedenza, UnSet_ toglie quello impostato
    /// </summary>
    public class GestoreEventi
    {
        /// <summary>
        /// An entry is created lazily by EventiControllo for each control that is looked up. This
        /// class does not remove entries.
        /// </summary>
        Dictionary<Control, GestoreEventiControllo> controlli = new Dictionary<Control, GestoreEventiControllo>();

        /// <summary>
        /// Returns the key/value store for c, creating and registering an empty
        /// GestoreEventiControllo on first use. Even lookups such as GetParametro and UnSet
        /// therefore add an entry for an unseen control.
        /// </summary>
        Dictionary<string, Object> EventiControllo(Control c)
        {
            GestoreEventiControllo gestore;
            if (!controlli.TryGetValue(c, out gestore))
            {
                gestore = new GestoreEventiControllo();
                controlli.Add(c, gestore);
            }
            return gestore.eventi_controllo;
        }

        public void AddParametro(Control c, string nome, Object valore)
        {
            // The indexer overwrites an earlier value stored under the same name.
            EventiControllo(c)["PARAMETRO_" + nome] = valore;
        }

        /// <summary>
        /// Il parametro del controllo, o il valore predefinito se non c'è
        /// </summary>
        public Object GetParametro(Control c, string nome, Object predefinito)
        {
            Object valore;
            return EventiControllo(c).TryGetValue("PARAMETRO_" + nome, out valore) ? valore : predefinito;
        }

        void Set(Control c, string evento, Delegate gestore)
        {
            // Removing first keeps the control from firing both the old and the new delegate after
            // a second Set on the same event.
            UnSet(c, evento);
            // GetEvent finds the event by name on the runtime type. The control must expose a
            // public event with exactly this name and a delegate type that gestore matches,
            // otherwise the call fails.
            c.GetType().GetEvent(evento).AddEventHandler(c, gestore);
            EventiControllo(c)[evento] = gestore;
        }

        void UnSet(Control c, string evento)
        {
            Object gestore;
            // Nothing stored under this name means nothing was attached through this class, so
            // there is nothing to detach.
            if (!EventiControllo(c).TryGetValue(evento, out gestore)) return;
            c.GetType().GetEvent(evento).RemoveEventHandler(c, (Delegate)gestore);
            EventiControllo(c).Remove(evento);
        }

        public void Set_SelectedIndexChanged(Control c, EventHandler gestore) { Set(c, "SelectedIndexChanged", gestore); }
        public void UnSet_SelectedIndexChanged(Control c) { UnSet(c, "SelectedIndexChanged"); }

        public void Set_CheckedChanged(Control c, EventHandler gestore) { Set(c, "CheckedChanged", gestore); }
        public void UnSet_CheckedChanged(Control c) { UnSet(c, "CheckedChanged"); }

        public void Set_ItemCheckEventHandler(Control c, ItemCheckEventHandler gestore) { Set(c, "ItemCheck", gestore); }
        public void UnSet_ItemCheckEventHandler(Control c) { UnSet(c, "ItemCheck"); }

        public void Set_ChangeValueEvent(Control c, EventHandler gestore) { Set(c, "ChangeValue", gestore); }
        public void UnSet_ChangeValueEvent(Control c) { UnSet(c, "ChangeValue"); }

        public void Set_ValueChanged(Control c, EventHandler gestore) { Set(c, "ValueChanged", gestore); }
        public void UnSet_ValueChanged(Control c) { UnSet(c, "ValueChanged"); }

        public void Set_TextChanged(Control c, EventHandler gestore) { Set(c, "TextChanged", gestore); }
        public void UnSet_TextChanged(Control c) { UnSet(c, "TextChanged"); }

        public void Set_LostFocus(Control c, EventHandler gestore) { Set(c, "LostFocus", gestore); }
        public void UnSet_LostFocus(Control c) { UnSet(c, "LostFocus"); }

        public void Set_CellValueChanged(Control c, DataGridViewCellEventHandler gestore) { Set(c, "CellValueChanged", gestore); }
        public void UnSet_CellValueChanged(Control c) { UnSet(c, "CellValueChanged"); }

        /// <summary>
        /// MouseDown and Click have no UnSet_ counterpart here, but a second Set_ call still
        /// replaces the earlier handler.
        /// </summary>
        public void Set_MouseDown(Control c, MouseEventHandler gestore) { Set(c, "MouseDown", gestore); }

        public void Set_Click(Control c, EventHandler gestore) { Set(c, "Click", gestore); }
    }
}
