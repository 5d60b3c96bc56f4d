/*
 * Main window: keeps one ZenlatroEEprom that is passed to every panel and shows one panel at a
 * time in pnlContenuto. At construction the EEPROM type is chosen from IdCentrale and then filled
 * from the last matching archive entry, whose CRC is kept so the label can tell whether the
 * contents are saved. The alignment menus ask for a TCP connection and show a sync panel. Its
 * OnSync callback swaps in the programming panel after a download succeeds or when spot mode is
 * ready. A spot session stays in spot until another panel is shown or the form closes.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CoreLib.Connections;
using CoreLib.EEProm;
using CoreLib.Forms;
using Zenlatro.Class;
using Zenlatro.Class.GestioneLingue;
using Zenlatro.EEprom;
using Zenlatro.Windows.Panels;

namespace Zenlatro.Windows
{
    public partial class FrmPrincipale : Form
    {
        public GestoreLingua GestoreLingua = new GestoreLingua();
        public GestoreLog GestoreLog = new GestoreLog();
        public GestoreSkin GestoreSkin;
        /// <summary>
        /// Read from the app settings when the form is built; a missing setting gives 0.
        /// </summary>
        public int CodiceCliente { get; set; } = Convert.ToInt32(ConfigurationManager.AppSettings["CodiceCliente"]);

        internal ZenlatroEEprom current_eeprom;

        /// <summary>
        /// La sessione con la centrale della modalità spot, aperta finché se ne mostra il pannello
        /// </summary>
        ProtocolloA4 spot;

        public int IdCentrale
        {
            get { return ZenlatroClass.IDCentrale; }
        }

        public FrmPrincipale()
        {
            InitializeComponent();
            GestoreSkin = new GestoreSkin(this);
            current_eeprom = ZenlatroClass.GetEEpromStarlink(IdCentrale);
            CaricaUltimaEEprom();
        }

        /// <summary>
        /// L'eeprom corrente è l'ultima salvata in archivio per questo cliente e questa centrale
        /// </summary>
        void CaricaUltimaEEprom()
        {
            // Without an archive file the EEPROM keeps its initial contents and last_save_crc is
            // left unchanged.
            if (!File.Exists(EEProm.ARCHIVIO)) return;
            DataSet ds = new DataSet();
            ds.ReadXml(EEProm.ARCHIVIO);
            DataRow ultima = null;
            // Rows are compared as strings and the loop keeps the last match, so the latest row in
            // file order wins: with customer 7 and panel 120, it picks the last row whose Cliente
            // is "7" and Centrale is "120".
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                if (r["Cliente"].ToString() == CodiceCliente.ToString() && r["Centrale"].ToString() == IdCentrale.ToString()) ultima = r;
            }
            if (ultima == null) return;
            // The Immagine column holds the EEPROM bytes in Base64, and invalid text makes
            // FromBase64String throw.
            current_eeprom.FromByteArray(Convert.FromBase64String(ultima["Immagine"].ToString()));
            ZenlatroClass.last_save_crc = current_eeprom.GetGCRC();
        }

        private void FrmPrincipale_Load(object sender, EventArgs e)
        {
            GestoreLog.WriteLine("Avvio Zenlatro, cliente " + CodiceCliente + ", centrale " + IdCentrale);
            LoadLabelEEprom(current_eeprom);
            MostraPannello(new ctrlProgrammaEE(current_eeprom));
        }

        /// <summary>
        /// Mostra un pannello al posto del precedente
        /// </summary>
        void MostraPannello(Control pannello)
        {
            // Any open spot session is ended before its panel is discarded.
            ChiudiSpot();
            while (pnlContenuto.Controls.Count > 0) pnlContenuto.Controls[0].Dispose();
            // The loop above ends because disposing a child also removes it from
            // pnlContenuto.Controls.
            pannello.Dock = DockStyle.Fill;
            pnlContenuto.Controls.Add(pannello);
        }

        /// <summary>
        /// Chiede il collegamento e mostra il pannello di allineamento
        /// </summary>
        void Allinea(ctrlSyncEEprom.SyncOperations operazione)
        {
            FrmChooseConnection fp = new FrmChooseConnection(this);
            GestoreSkin.ApplyToForm(fp);
            fp.ShowDialog();
            fp.Dispose();
            // premuto_ok can still be read after Dispose; it is true only if OK built a
            // Connection.
            if (!fp.premuto_ok) return;
            ctrlSyncEEprom sync = new ctrlSyncEEprom(operazione, current_eeprom, new ProtocolloA4(fp.Connection, ZenlatroClass.A4_ZENLATRO_DEST));
            sync.SetEvent(OnSync);
            MostraPannello(sync);
        }

        void OnSync(ctrlSyncEEprom.TipoEvento t, ProtocolloA4 pa4)
        {
            if (t == ctrlSyncEEprom.TipoEvento.SYNC_DOWN_OK) MostraPannello(new ctrlProgrammaEE(current_eeprom));
            if (t == ctrlSyncEEprom.TipoEvento.SPOT_READY)
            {
                MostraPannello(new ctrlProgrammaEE(current_eeprom, pa4));
                // Stored after MostraPannello because MostraPannello calls ChiudiSpot, which would
                // otherwise end this new session at once.
                spot = pa4;
            }
        }

        void ChiudiSpot()
        {
            if (spot == null) return;
            // BYE is sent before the connection ends, and spot is cleared so later calls do
            // nothing.
            spot.SendCmdBYE();
            spot.EndConnection();
            spot = null;
        }

        private void FrmPrincipale_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChiudiSpot();
        }

        private void mnuProgrammazione_Click(object sender, EventArgs e)
        {
            MostraPannello(new ctrlProgrammaEE(current_eeprom));
        }

        private void mnuAllineaPC_Click(object sender, EventArgs e)
        {
            Allinea(ctrlSyncEEprom.SyncOperations.DOWNLOAD);
        }

        private void mnuAllineaCentrale_Click(object sender, EventArgs e)
        {
            Allinea(ctrlSyncEEprom.SyncOperations.UPLOAD);
        }

        private void mnuSpot_Click(object sender, EventArgs e)
        {
            Allinea(ctrlSyncEEprom.SyncOperations.ONLINE);
        }

        private void mnuFonie_Click(object sender, EventArgs e)
        {
            MostraPannello(new ctrlFonie(current_eeprom));
        }

        /// <summary>
        /// Mostra il CRC globale dell'eeprom e se coincide con l'ultimo salvataggio in archivio
        /// </summary>
        public void LoadLabelEEprom(ZenlatroEEprom eeprom)
        {
            int crc = eeprom.GetGCRC();
            // X4 prints at least four uppercase hex digits, so 4660 becomes 1234; the text says
            // saved only when the CRC equals last_save_crc.
            lblEEprom.Text = GestoreLingua.GetStaticTranslation("EEPROM") + " CRC " + crc.ToString("X4") + " - "
                + GestoreLingua.GetStaticTranslation(crc == ZenlatroClass.last_save_crc ? "salvata in archivio" : "non salvata");
        }
    }
}
