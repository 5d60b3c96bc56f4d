/*
 * Shows the contents of a ZenlatroEEprom image in a tabbed Windows Forms editor, copying each
 * section's fields into combo boxes, numeric spinners, checked lists, text boxes and data grids.
 * The constructor stores the image, translates the time controls and runs the load routine at
 * once. That routine fills every section through the tab-change handler and then copies the
 * image's bytes into a second object as a snapshot. Each Init method reads only from the shared
 * eeprom field. Selector list boxes are rebuilt with their handler detached and are then set to
 * their first entry.
 */
#define TASTO_CONNETTI
#define SCONNESSIONE_AUTOMATICA
#define _REALTIME_ENABLE
#define MOSTRA_PULSANTE_RIAVVIO
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dotnetrix.Controls;
using System.Windows.Forms.Layout;
using System.ComponentModel;
using Zenlatro.Class;
using System.IO.Ports;
using CoreLib.EEProm;
using CoreLib.Class.Utils;
using Zenlatro.Class.GestioneLingue;
using CoreLib.Connections;
using Zenlatro.MyUserControls;
using Zenlatro.Windows;
using Zenlatro.Class.Eventi;
using Zenlatro.EEprom;

namespace Zenlatro.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        /// <summary>
        /// Guard for ctrlProgrammaEE_Load: while it is false the load routine returns at once. The
        /// constructor sets it only after InitializeComponent and the QTime translation have run.
        /// </summary>
        private bool allow_load = false;
        /// <summary>
        /// Working image that every Init method reads from; it is assigned in the constructor
        /// before InitializeComponent and before any fill takes place.
        /// </summary>
        Zenlatro.EEprom.ZenlatroEEprom eeprom;
        /// <summary>
        /// Filled at the end of loading with eeprom's serialized bytes, so it holds the content as
        /// it was when the controls were first filled.
        /// </summary>
        Zenlatro.EEprom.ZenlatroEEprom last_sync_eeprom;
        /// <summary>
        /// Used to detach and reattach SelectedIndexChanged handlers on the selector list boxes
        /// while they are rebuilt, so clearing and refilling them does not call the handlers
        /// against a half-built list.
        /// </summary>
        protected GestoreEventi gestEventi = new GestoreEventi();
        protected GestioneContextMenu gest_context = new GestioneContextMenu();
        private Control last_mouse_down_control = null;

        /// <summary>
        /// Stays false through construction and loading; only the two-argument constructor sets it
        /// to true, and it does so after the load routine has already run.
        /// </summary>
        bool monitor_mode = false;
        /// <summary>
        /// Set only by the two-argument constructor; it stays null when the control is built from
        /// an image alone.
        /// </summary>
        ProtocolloA4 pa4;
        ProtocolloA4.OnLineConnections onLineC;

        int numero_bitmap_to_sync = 0;
        bool request_finalize = false;

        Dictionary<BITMAP_N, Control> need_to_sync = new Dictionary<BITMAP_N, Control>();

        Brush brush_modify = Brushes.Blue;
        Color color_modify = Color.Blue;
        Color spot_background = Color.LightBlue;

        private IContainer components;
        private TabControlEX tabControlMain;
        private TabPageEX tabPageTelefonico;
        protected ContextMenuStrip mnuChek;
        private ToolStripMenuItem selezionaTuttoToolStripMenuItem;
        private ToolStripMenuItem selezionaNessunoToolStripMenuItem;
        private ToolStripMenuItem invertiSelezioneToolStripMenuItem;
        private ToolStripMenuItem selezionePersonalizzataToolStripMenuItem;
        private ToolStripTextBox toolStripTextBoxDa;
        private ToolStripTextBox toolStripTextBoxA;
        private ToolStripMenuItem selezionaToolStripMenuItem;
        private ToolStripMenuItem deselezionaToolStripMenuItem;
        protected ToolTip toolTip;
        private TabPageEX tabPageInstallazione;
        private ComboBox cmbNazione;
        private Label label1;
        private ComboBox cmbLingua;
        private Label lblLingua;
        private TabControlEX tabPanelTelefonico;
        private TabPageEX tabPageTelnProfili;
        private TableLayoutPanel tblPanelTelProfili;
        private Label label69;
        private ListBox lstNTel;
        private Panel panel13;
        private GroupBox grpTelParam;
        private NumericUpDown numNTelTentativi;
        private Label label71;
        private Label label73;
        private ComboBox cmbNtelProto;
        private Label label70;
        private TextBox txtNumTelNTel;
        private TabPageEX tabPageTelOpzioni;
        private GroupBox groupBox33;
        private NumericUpDown numTelOptSquilli;
        private Label label81;
        private NumericUpDown numTelOptRip;
        private Label label80;
        private NumericUpDown numTelOptPausa;
        private Label label79;
        private TextBox txtTelMesgControlloCreditoA;
        private Label lblMessagioCreditoSMS;
        public Label lblDebugEEprom;
        private Label label4;
        private TextBox txtTelAccount;
        private CheckBox chkTelProfAssIng1;
        private CheckBox chkTelProfAssIng3;
        private CheckBox chkTelProfAssIng2;
        private NumericUpDown numTelOptMinCredito;
        private Label label5;
        private Label label8;
        private Label label7;
        private Label label6;
        private QCheckedListBox chkTelNumAutotest;
        private QCheckedListBox chkTelNumAllTecnici;
        private QCheckedListBox chkTelNumAllTamper;
        private TabPageEX tabPageLinee;
        private TabControlEX tabControlEX2;
        private TabPageEX tabPageEX3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label11;
        private ListBox lstLinee;
        private Panel panel1;
        private TabPageEX tabPageEX4;
        private GroupBox groupBox2;
        private TabPageEX tabPageEX1;
        private TabControlEX tabControlEX1;
        private TabPageEX tabPageEX2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label10;
        private ListBox listBox1;
        private Label label12;
        private ComboBox cmbLineeInfo;
        private Label label13;
        private QCheckedListBox chkLineeAttrib;
        private NumericUpDown numLineeRitardo;
        private Label label14;
        private NumericUpDown numLineeCodiceFast;
        private Label label15;
        private Label label97;
        private Label lblShowWordGroup;
        private Label lblShowWord;
        private Label label95;
        private ComboBox cmbTelParola4;
        private Label label96;
        private ComboBox cmbTelParola3;
        private Label label94;
        private ComboBox cmbTelParola2;
        private Label label93;
        private ComboBox cmbTelParola1;
        private ListView lstTelParole;
        private TabPageEX tabPageOc;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label16;
        private ListBox listBox2;
        private TabPageEX tabPageEX5;
        private TabControlEX tabControlEX3;
        private TabPageEX tabPageEX6;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label17;
        private ListBox listBox3;
        private TabControlEX tabControlEX4;
        private TabPageEX tabPageEX7;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label18;
        private ListBox lstOc;
        private Panel panel2;
        private Label label141;
        private Label label142;
        private Label label143;
        private Label label147;
        private ComboBox cmbTelParolaOC1;
        private ListView lstTelParoleOC;
        private NumericUpDown numLineeCodiceFastTamper;
        private Label label20;
        private NumericUpDown numLineeCodifica;
        private Label label19;
        private NumericUpDown numOcTime;
        private Label label21;
        private Label label22;
        private ComboBox cmbOcFunc;
        private TabPageEX tabPageCodici;
        private TabControlEX tabSubPageCodici;
        private TabPageEX tabSucCodeCodici;
        private TextBox txtCodeProg;
        private Label label23;
        private Label label24;
        private TextBox txtCodeAccess;
        private TabPageEX tabPageTelIp;
        private GroupBoxEX groupBoxEX1;
        private GroupBox groupBox3;
        private Label label29;
        private TextBox txt_passw_apn_2;
        private Label label30;
        private TextBox txt_user_apn_2;
        private Label label31;
        private TextBox txt_apn2;
        private Label label28;
        private TextBox txt_passw_apn_1;
        private Label label27;
        private TextBox txt_user_apn_1;
        private Label label26;
        private TextBox txt_apn1;
        private Label label34;
        private TextBox txt_passw_smtp_1;
        private Label label33;
        private TextBox txt_user_smtp_1;
        private Label label32;
        private TextBox txt_smtp_1;
        private Label label35;
        private TextBox txt_passw_smtp_2;
        private Label label36;
        private TextBox txt_user_smtp_2;
        private Label label37;
        private TextBox txt_smtp_2;
        private Label label38;
        private TextBox txt_sender_addr;
        private GroupBoxEX groupBoxEX2;
        private TextBox txt_avs_port_2;
        private TextBox txt_avs_port_1;
        private Label label43;
        private TextBox txt_input_socket_port;
        private Label label42;
        private Label label41;
        private TextBox txt_avs_manager_2;
        private Label label40;
        private Label label39;
        private TextBox txt_avs_manager_1;
        private Label label44;
        private TextBox txt_avs_manager_panel_id;
        private GroupBoxEX groupBoxEX3;
        private Label label47;
        private QTrackBar qtrack_offset_autotest;
        private NumericUpDown num_minuts_autotest;
        private Label label46;
        private NumericUpDown num_hour_autotest;
        private Label label45;
        private NumericUpDown num_mese_scad_sim;
        private Label label48;
        private Button btnSetCodeAccesso;
        private Button btnSetCodiceProg;
        private TabPageEX tabPageStringhe;
        private TabControlEX tabSubPageStringhe;
        private TabPageEX tabSubStringheUtenti;
        private TabPageEX tabSubStringheZone;
        private DataGridView dg_stringhe_utenti;
        private DataGridViewTextBoxColumn dgc_str_utente_num;
        private DataGridViewTextBoxColumn dgc_str_utenti_str;
        private DataGridView dg_stringhe_zone;
        private DataGridViewTextBoxColumn dg_str_zone_code;
        private DataGridViewTextBoxColumn dg_str_zone_string;
        private Label label49;
        private TextBox txt_account_telegestione;
        private Label label51;
        private ComboBox cmbNtelInter;
        private GroupBox grpRicevitoreIp;
        private Label label54;
        private TextBox txtTelRicIpChiave;
        private Label label53;
        private Label label52;
        private TextBox txtTelRicIpIndirizzo;
        private TextBox txtRicIpPort;
        private CheckBox chkTelSecondaSim;
        private CheckBox chkTelPstn;
        private TextBox txtTelPinA;
        private Label label55;
        private TextBox txtTelPinB;
        private Label label56;
        private CheckBox chkAttrTelUscita;
        private Label lblWarningOptTel;
        private Label label57;
        private TextBox txtTermInNota;
        private Label label9;
        private QCheckedListBox chkTelNumOpzioni;
        private Label label58;
        private Label lblNUmTelcreditoSim;
        private TextBox txtTelNumControlloCreditoA;
        private TextBox txtTelMesgControlloCreditoB;
        private Label label2;
        private Label label3;
        private TextBox txtTelNumControlloCreditoB;
        private CheckBox chkTelProfAssIng5;
        private CheckBox chkTelProfAssIng4;

        /// <summary>
        /// Order matters here. eeprom must be stored before the load call because every Init method
        /// reads it, and allow_load is set just before the explicit ctrlProgrammaEE_Load call so
        /// that this call does the work. The wait cursor set here is put back to Default at the end
        /// of the load routine.
        /// </summary>
        public ctrlProgrammaEE(Zenlatro.EEprom.ZenlatroEEprom eeprom)
        {
            this.eeprom = eeprom;
            InitializeComponent();
            // Walks the freshly built control tree so that every QTime gets its labels from the
            // language manager before any data is shown.
            TranslateSubQTime(this);
            monitor_mode = false;
            Cursor.Current = Cursors.WaitCursor;
            allow_load = true;
            ctrlProgrammaEE_Load(null, null);
        }

        /// <summary>
        /// The call to this(eeprom) runs the whole first constructor, including the loading of
        /// every section, before pa4 and monitor_mode are assigned here. Nothing in the load path
        /// therefore sees monitor mode or the protocol object.
        /// </summary>
        public ctrlProgrammaEE(Zenlatro.EEprom.ZenlatroEEprom eeprom, ProtocolloA4 pa4) : this(eeprom)
        {
            this.pa4 = pa4;
            monitor_mode = true;
        }

        /// <summary>
        /// Shorthand that translates a fixed UI string through the language manager of
        /// ZenlatroClass.mainP. It is used for the list labels and row headers built at run time.
        /// </summary>
        private string _TL(string s)
        {
            return ZenlatroClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Depth-first walk. A QTime is translated and its own children are not visited; any other
        /// control is searched recursively through its Controls collection.
        /// </summary>
        private void TranslateSubQTime(Control c)
        {
            if (c is QTime)
            {
                ((QTime)c).TranslateMe(ZenlatroClass.mainP.GestoreLingua);
                return;
            }
            foreach (Control cc in c.Controls)
            {
                TranslateSubQTime(cc);
            }
        }

        public void SetXuserMode()
        {
        }

        /// <summary>
        /// Fills every tab in one pass: simulating a change to the Installazione tab makes the
        /// handler run InitInstallazione and then InitAll. The snapshot is taken only after that,
        /// so last_sync_eeprom matches the image the controls were filled from.
        /// </summary>
        private void ctrlProgrammaEE_Load(object sender, EventArgs e)
        {
            if (!allow_load) return;
            // chkTelProfAssIng4 and chkTelProfAssIng5 are shown only when isStarlink4G reports
            // true; otherwise this method leaves their visibility unchanged.
            if (ZenlatroClass.isStarlink4G())
            {
                chkTelProfAssIng4.Show();
                chkTelProfAssIng5.Show();
            }
            tabControlMain_SelectedIndexChanging(this, new TabPageChangeEventArgs(tabPageInstallazione, tabPageInstallazione));
            // Inizializzo start eeprom letta iniziale...
            last_sync_eeprom = ZenlatroClass.GetEEpromStarlink(ZenlatroClass.mainP.IdCentrale);
            // Loads eeprom's serialized bytes, starting at offset 0, into the object returned by
            // GetEEpromStarlink. last_sync_eeprom thus receives eeprom's content instead of being
            // assigned the eeprom reference itself.
            last_sync_eeprom.FromByteArray(eeprom.ToByteArray(), 0); // SOLO CONTENUTO

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refills every section in a fixed order. Because it runs after any tab change except a
        /// change to Stringhe, the section for the chosen tab is filled twice.
        /// </summary>
        private void InitAll()
        {
            InitInstallazione();
            InitTelefonico();
            InitLinee();
            InitOc();
            InitCodici();
            InitStringhe();
        }

        /// <summary>
        /// Turns on auto-scroll for the incoming page, then refills the section that matches
        /// e.NextTab by comparing Name strings. Going to Linee runs InitLinee and then falls
        /// through to InitAll, which reruns all six Init methods. Going to Stringhe runs
        /// InitStringhe and returns, skipping InitAll. Because matching is by Name, renaming a page
        /// changes which branch it takes.
        /// </summary>
        private void tabControlMain_SelectedIndexChanging(object sender, TabPageChangeEventArgs e)
        {
            Console.WriteLine("Cambio in..." + e.NextTab.Name);
            ShowScrollBar(e.NextTab);
            if (e.NextTab.Name == tabPageInstallazione.Name)
            {
                InitInstallazione();
            }
            if (e.NextTab.Name == tabPageTelefonico.Name)
            {
                InitTelefonico();
            }
            if (e.NextTab.Name == tabPageLinee.Name)
            {
                InitLinee();
            }
            if (e.NextTab.Name == tabPageOc.Name)
            {
                InitOc();
            }
            if (e.NextTab.Name == tabPageCodici.Name)
            {
                InitCodici();
            }
            if (e.NextTab.Name == tabPageStringhe.Name)
            {
                InitStringhe();
                return;
            }

            InitAll();
        }

        /// <summary>
        /// Sets AutoScroll on the control and on every descendant that is a Panel or a TabPage.
        /// TableLayoutPanel derives from Panel, so the table layouts inside the pages are included
        /// too.
        /// </summary>
        private void ShowScrollBar(Control c)
        {
            if (c is Panel)
            {
                ((Panel)c).AutoScroll = true;
            }
            if (c is TabPage)
            {
                ((TabPage)c).AutoScroll = true;
            }
            foreach (Control cc in c.Controls)
            {
                ShowScrollBar(cc);
            }
        }

        #region GESTIONE PRINCIPALE GUI

        /// <summary>
        /// Both combos get the stored value plus a flag table from the image. The spinners are
        /// bounded 0 to 23 for the hour and 0 to 59 for the minutes, and the track bar uses
        /// MIN_DIST_AUTOTEST to MAX_DIST_AUTOTEST.
        /// </summary>
        private void InitInstallazione()
        {
            ZenlatroClass.mainP.GestoreLog.WriteLine("Carico GUI Installazione");

            FillComboBox(cmbLingua, eeprom.lingua_eep, eeprom.FLAG_LINGUA);
            FillComboBox(cmbNazione, eeprom.nazione, eeprom.FLAG_NAZIONE);
            FillNumericUD(num_hour_autotest, eeprom.hour_autotest, 0, 23);
            FillNumericUD(num_minuts_autotest, eeprom.minuts_autotest, 0, 59);
            FillQTRackBar(qtrack_offset_autotest, eeprom.offset_autotest, ZenlatroEEprom.MIN_DIST_AUTOTEST, ZenlatroEEprom.MAX_DIST_AUTOTEST);
        }

        /// <summary>
        /// Fills the telephone options, the per-number bitmask lists, the credit-check numbers and
        /// messages, the SIM PINs and two checkboxes. It then rebuilds the number selector so that
        /// the first number's profile is loaded through lstNTel_SelectedIndexChanged.
        /// </summary>
        private void InitTelefonico()
        {
            ZenlatroClass.mainP.GestoreLog.WriteLine("Carico GUI Telefonico");

            FillNumericUD(numTelOptPausa, eeprom.pausa_tentativi, ZenlatroEEprom.MIN_PAUSA_TENT, ZenlatroEEprom.MAX_PAUSA_TENT);
            // The repetition count and, further down, the minimum credit are both bounded 0 to 15,
            // and the SIM expiry month is bounded 0 to 12.
            FillNumericUD(numTelOptRip, eeprom.ripetiz_mess, 0, 15);
            FillNumericUD(numTelOptSquilli, eeprom.num_squilli, ZenlatroEEprom.MIN_RING, ZenlatroEEprom.MAX_RING);
            FillNumericUD(num_mese_scad_sim, eeprom.mese_scad_sim, 0, 12);          

            FillCheckListBox(chkTelNumOpzioni, eeprom.opzioni_tel, eeprom.FLAG_OPZIONI_TEL);

            // One table of eight bit descriptors is shared by three lists: bit 0 is labelled
            // Numero 1, up to bit 7, which is labelled Numero 8. In each target byte, bit n
            // therefore stands for number n+1; for example, Numero 3 in the tamper list maps to
            // bit 2 of num_tel_tamper.
            BITMAP8[] telNumbersByte = new BITMAP8[] {
                BITMAP8_FLAGS.BIT0("bit_NUM_TEL_1", _TL("Numero") + " 1"),
                BITMAP8_FLAGS.BIT1("bit_NUM_TEL_2", _TL("Numero") + " 2"),
                BITMAP8_FLAGS.BIT2("bit_NUM_TEL_3", _TL("Numero") + " 3"),
                BITMAP8_FLAGS.BIT3("bit_NUM_TEL_4", _TL("Numero") + " 4"),
                BITMAP8_FLAGS.BIT4("bit_NUM_TEL_5", _TL("Numero") + " 5"),
                BITMAP8_FLAGS.BIT5("bit_NUM_TEL_6", _TL("Numero") + " 6"),
                BITMAP8_FLAGS.BIT6("bit_NUM_TEL_7", _TL("Numero") + " 7"),
                BITMAP8_FLAGS.BIT7("bit_NUM_TEL_8", _TL("Numero") + " 8")
            };

            FillCheckListBox(chkTelNumAllTamper, eeprom.num_tel_tamper, telNumbersByte);
            FillCheckListBox(chkTelNumAllTecnici, eeprom.num_alarm_tec, telNumbersByte);
            FillCheckListBox(chkTelNumAutotest, eeprom.num_tel_autotest, telNumbersByte);

            // The trailing true is passed for the credit numbers, the PINs and later the port
            // fields, while the plain message fields omit it.
            FillNumericStringTextBox(txtTelNumControlloCreditoA, eeprom.num_credito_A, true);
            FillNumericStringTextBox(txtTelNumControlloCreditoB, eeprom.num_credito_B, true);
            FillStringTextBox(txtTelMesgControlloCreditoA, eeprom.stringa_credito_A);
            FillStringTextBox(txtTelMesgControlloCreditoB, eeprom.stringa_credito_B);
            FillNumericUD(numTelOptMinCredito, eeprom.min_credito, 0, 15);

            FillStringTextBox(txtTelPinA, eeprom.simA_pin, true);
            FillStringTextBox(txtTelPinB, eeprom.simB_pin, true);

            // Both checkboxes come from the single varie_inst field and are told apart only by the
            // last argument: 2 for chkTelPstn and 3 for chkTelSecondaSim.
            FillCheckBox(chkTelPstn, eeprom.varie_inst, 2);
            FillCheckBox(chkTelSecondaSim, eeprom.varie_inst, 3);

            // The handler is detached before Items.Clear so that neither the clear nor the refill
            // can trigger it against an incomplete list.
            gestEventi.UnSet_SelectedIndexChanged(lstNTel);
            lstNTel.SuspendLayout();
            lstNTel.Items.Clear();
            for (int i = 0; i < Zenlatro.EEprom.ZenlatroEEprom.NTEL_TOTALI; i++)
            {
                // Each item keeps the zero-based index i while its visible label is one-based, so
                // i = 0 shows as Num. tel. 1.
                lstNTel.Items.Add(new CmbItem(i, _TL("Num. tel.") + " " + (i + 1).ToString()));
            }
            lstNTel.ResumeLayout();
            // The handler is reattached before the selection is set, so assigning SelectedIndex =
            // 0 (from -1 after the clear) raises the event once and loads number 1's details.
            // NTEL_TOTALI must be at least 1, or that assignment throws
            // ArgumentOutOfRangeException.
            gestEventi.Set_SelectedIndexChanged(lstNTel, lstNTel_SelectedIndexChanged);
            lstNTel.SelectedIndex = 0;
        }

        private void InitLinee()
        {
            ZenlatroClass.mainP.GestoreLog.WriteLine("Carico GUI Linee");
            // The word list is loaded only while lstTelParole is empty, so repeated tab changes do
            // not reload it. InitOc uses the same test, and whichever of the two runs first does
            // the loading.
            if (lstTelParole.Items.Count == 0)
            {
                LoadWordList();
                lstTelParole.View = View.List;
                lstTelParoleOC.View = View.List;
            }

            FillNumericUD(numLineeCodifica, eeprom.codifica, ZenlatroEEprom.MIN_CODIFICA, ZenlatroEEprom.MAX_CODIFICA);
            FillNumericUD(numLineeCodiceFastTamper, eeprom.codice_fast_tamper, ZenlatroEEprom.MIN_CH_FAST, ZenlatroEEprom.MAX_CH_FAST);

            txtTermInNota.Text = _TL("NOTA_TERM_IN_STARLINK");
            // The translated text carries bare line feeds, and a Windows Forms TextBox breaks
            // lines on carriage return plus line feed. Each \n is therefore widened to \r\n.
            txtTermInNota.Text = txtTermInNota.Text.Replace("\n", "\r\n");

            // Uses the same detach, rebuild, reattach and select-first sequence as the telephone
            // number list, with one entry for each index below MAX_IO. Selecting index 0 loads the
            // first line through lstLinee_SelectedIndexChanged, so MAX_IO must be at least 1.
            gestEventi.UnSet_SelectedIndexChanged(lstLinee);
            lstLinee.SuspendLayout();
            lstLinee.Items.Clear();
            for (int i = 0; i < Zenlatro.EEprom.ZenlatroEEprom.MAX_IO; i++)
            {
                lstLinee.Items.Add(new CmbItem(i, _TL("Linea ") + " " + (i + 1).ToString()));
            }
            lstLinee.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstLinee, lstLinee_SelectedIndexChanged);
            lstLinee.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the output selector in the same way as the line selector. The shared word list is
        /// loaded if it is still empty, then MAX_IO_OC entries labelled Uscita 1 upward are added
        /// with the handler detached. Selecting index 0 then loads the first output through
        /// lstOc_SelectedIndexChanged.
        /// </summary>
        private void InitOc()
        {
            if (lstTelParole.Items.Count == 0)
            {
                LoadWordList();
                lstTelParole.View = View.List;
                lstTelParoleOC.View = View.List;
            }

            gestEventi.UnSet_SelectedIndexChanged(lstOc);
            lstOc.SuspendLayout();
            lstOc.Items.Clear();
            for (int i = 0; i < Zenlatro.EEprom.ZenlatroEEprom.MAX_IO_OC; i++)
            {
                lstOc.Items.Add(new CmbItem(i, _TL("Uscita ") + " " + (i + 1).ToString()));
            }
            lstOc.ResumeLayout();
            gestEventi.Set_SelectedIndexChanged(lstOc, lstOc_SelectedIndexChanged);
            lstOc.SelectedIndex = 0;
        }

        /// <summary>
        /// The account and both codes go through the zero-padding fill; for each code, only its
        /// cifre member is shown. The remaining fields are plain string copies, and the port fields
        /// pass true just as the numeric fields on the telephone tab do.
        /// </summary>
        private void InitCodici()
        {
            FillCode_AF_TextBoxZeroPad(txt_account_telegestione, eeprom.account_telegestione);
            FillCode_AF_TextBoxZeroPad(txtCodeAccess, eeprom.access_code.cifre);
            FillCode_AF_TextBoxZeroPad(txtCodeProg, eeprom.program_code.cifre);

            FillStringTextBox(txt_apn1, eeprom.apn_1);
            FillStringTextBox(txt_user_apn_1, eeprom.user_apn_1);
            FillStringTextBox(txt_passw_apn_1, eeprom.passw_apn_1);
            FillStringTextBox(txt_smtp_1, eeprom.smtp_1);
            FillStringTextBox(txt_user_smtp_1, eeprom.user_smtp_1);
            FillStringTextBox(txt_passw_smtp_1, eeprom.passw_smtp_1);

            FillStringTextBox(txt_apn2, eeprom.apn_2);
            FillStringTextBox(txt_user_apn_2, eeprom.user_apn_2);
            FillStringTextBox(txt_passw_apn_2, eeprom.passw_apn_2);
            FillStringTextBox(txt_smtp_2, eeprom.smtp_2);
            FillStringTextBox(txt_user_smtp_2, eeprom.user_smtp_2);
            FillStringTextBox(txt_passw_smtp_2, eeprom.passw_smtp_2);

            FillStringTextBox(txt_sender_addr, eeprom.sender_addr);

            FillStringTextBox(txt_avs_manager_1, eeprom.avs_manager_1);
            FillStringTextBox(txt_avs_port_1, eeprom.avs_port_1, true);
            FillStringTextBox(txt_avs_manager_2, eeprom.avs_manager_2);
            FillStringTextBox(txt_avs_port_2, eeprom.avs_port_2, true);
            FillStringTextBox(txt_input_socket_port, eeprom.input_socket_port, true);
            FillStringTextBox(txt_avs_manager_panel_id, eeprom.avs_manager_panel_id); // numerico senza '/'
        }

        /// <summary>
        /// Each grid gets row labels in column 0 and the stored strings in column 1. The label
        /// array is sized from the string array, so labels and strings pair up row by row.
        /// </summary>
        private void InitStringhe()
        {
            string[] utenti_index = new string[eeprom.user_string.Length];
            for (int i = 0; i < eeprom.user_string.Length; i++)
            {
                // Labels are one-based and padded to three digits: i = 0 gives Utente 001 and i =
                // 11 gives Utente 012. From 1000 entries onward the number grows to four digits.
                utenti_index[i] = _TL("Utente") + " " + (i + 1).ToString("000");
            }

            FillDataGridLabel(dg_stringhe_utenti, 0, utenti_index);
            FillDataGridString(dg_stringhe_utenti, 1, eeprom.user_string);

            string[] zone_index = new string[eeprom.zone_string.Length];
            for (int i = 0; i < eeprom.zone_string.Length; i++)
            {
                // Zones are labelled in the same way, so the first zone string appears beside Zona
                // 001.
                zone_index[i] = _TL("Zona") + " " + (i + 1).ToString("000");
            }

            FillDataGridLabel(dg_stringhe_zone, 0, zone_index);
            FillDataGridString(dg_stringhe_zone, 1, eeprom.zone_string);

        }

        #endregion
    }
}
