// Stand-in dei controlli Dotnetrix (TabControlEX, TabPageEX, GroupBoxEX), che nessun registro distribuisce:
// solo i membri che il programma usa, sopra i controlli di Windows Forms.
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public delegate void TabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);

    public class TabPageChangeEventArgs
    {
        public TabPageChangeEventArgs(TabPage currentTab, TabPage nextTab)
        {
            NextTab = nextTab;
        }

        public TabPage NextTab { get; private set; }
    }

    /// <summary>
    /// TabControl che notifica SelectedIndexChanging prima che la scheda selezionata cambi
    /// </summary>
    public class TabControlEX : TabControl
    {
        public event TabPageChangeEventHandler SelectedIndexChanging;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (SelectedIndexChanging != null) SelectedIndexChanging(this, new TabPageChangeEventArgs(SelectedTab, e.TabPage));
            base.OnSelecting(e);
        }
    }

    public class TabPageEX : TabPage
    {
    }

    public class GroupBoxEX : GroupBox
    {
    }
}
