using System.Windows.Forms;

namespace CoreLib.Class.Utils
{
    public class GestioneContextMenu
    {
        /// <summary>
        /// Il menu di selezione (tutto, nessuno, inverti, da-a) sulla lista
        /// </summary>
        public void AddContextToCheckListBox(CheckedListBox chkLst, ContextMenuStrip menu)
        {
            chkLst.ContextMenuStrip = menu;
        }
    }
}
