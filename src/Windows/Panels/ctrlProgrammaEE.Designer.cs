namespace Zenlatro.Windows.Panels
{
    partial class ctrlProgrammaEE
    {
        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new Dotnetrix.Controls.TabControlEX();
            this.tabPageInstallazione = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTelefonico = new Dotnetrix.Controls.TabPageEX();
            this.tabPageLinee = new Dotnetrix.Controls.TabPageEX();
            this.tabPageOc = new Dotnetrix.Controls.TabPageEX();
            this.tabPageCodici = new Dotnetrix.Controls.TabPageEX();
            this.tabPageStringhe = new Dotnetrix.Controls.TabPageEX();
            this.lblLingua = new System.Windows.Forms.Label();
            this.cmbLingua = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbNazione = new System.Windows.Forms.ComboBox();
            this.groupBoxEX3 = new Dotnetrix.Controls.GroupBoxEX();
            this.label45 = new System.Windows.Forms.Label();
            this.num_hour_autotest = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.num_minuts_autotest = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.qtrack_offset_autotest = new Zenlatro.MyUserControls.QTrackBar();
            this.tabPanelTelefonico = new Dotnetrix.Controls.TabControlEX();
            this.tabPageTelnProfili = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTelOpzioni = new Dotnetrix.Controls.TabPageEX();
            this.label69 = new System.Windows.Forms.Label();
            this.lstNTel = new System.Windows.Forms.ListBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtNumTelNTel = new System.Windows.Forms.TextBox();
            this.grpTelParam = new System.Windows.Forms.GroupBox();
            this.label71 = new System.Windows.Forms.Label();
            this.numNTelTentativi = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbNtelInter = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cmbNtelProto = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTelAccount = new System.Windows.Forms.TextBox();
            this.chkTelProfAssIng1 = new System.Windows.Forms.CheckBox();
            this.chkTelProfAssIng2 = new System.Windows.Forms.CheckBox();
            this.chkTelProfAssIng3 = new System.Windows.Forms.CheckBox();
            this.chkTelProfAssIng4 = new System.Windows.Forms.CheckBox();
            this.chkTelProfAssIng5 = new System.Windows.Forms.CheckBox();
            this.grpRicevitoreIp = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtTelRicIpIndirizzo = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtRicIpPort = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtTelRicIpChiave = new System.Windows.Forms.TextBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.label79 = new System.Windows.Forms.Label();
            this.numTelOptPausa = new System.Windows.Forms.NumericUpDown();
            this.label80 = new System.Windows.Forms.Label();
            this.numTelOptRip = new System.Windows.Forms.NumericUpDown();
            this.label81 = new System.Windows.Forms.Label();
            this.numTelOptSquilli = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.chkTelNumOpzioni = new Zenlatro.MyUserControls.QCheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkTelNumAllTamper = new Zenlatro.MyUserControls.QCheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkTelNumAllTecnici = new Zenlatro.MyUserControls.QCheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkTelNumAutotest = new Zenlatro.MyUserControls.QCheckedListBox();
            this.chkTelPstn = new System.Windows.Forms.CheckBox();
            this.chkTelSecondaSim = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtTelPinA = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtTelPinB = new System.Windows.Forms.TextBox();
            this.lblNUmTelcreditoSim = new System.Windows.Forms.Label();
            this.txtTelNumControlloCreditoA = new System.Windows.Forms.TextBox();
            this.lblMessagioCreditoSMS = new System.Windows.Forms.Label();
            this.txtTelMesgControlloCreditoA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTelNumControlloCreditoB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTelMesgControlloCreditoB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numTelOptMinCredito = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.num_mese_scad_sim = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.lstLinee = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbLineeInfo = new System.Windows.Forms.ComboBox();
            this.chkAttrTelUscita = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkLineeAttrib = new Zenlatro.MyUserControls.QCheckedListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numLineeRitardo = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numLineeCodiceFast = new System.Windows.Forms.NumericUpDown();
            this.label93 = new System.Windows.Forms.Label();
            this.cmbTelParola1 = new System.Windows.Forms.ComboBox();
            this.label94 = new System.Windows.Forms.Label();
            this.cmbTelParola2 = new System.Windows.Forms.ComboBox();
            this.label95 = new System.Windows.Forms.Label();
            this.cmbTelParola3 = new System.Windows.Forms.ComboBox();
            this.label96 = new System.Windows.Forms.Label();
            this.cmbTelParola4 = new System.Windows.Forms.ComboBox();
            this.label97 = new System.Windows.Forms.Label();
            this.lstTelParole = new System.Windows.Forms.ListView();
            this.label19 = new System.Windows.Forms.Label();
            this.numLineeCodifica = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numLineeCodiceFastTamper = new System.Windows.Forms.NumericUpDown();
            this.txtTermInNota = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lstOc = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbOcFunc = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numOcTime = new System.Windows.Forms.NumericUpDown();
            this.label141 = new System.Windows.Forms.Label();
            this.cmbTelParolaOC1 = new System.Windows.Forms.ComboBox();
            this.label147 = new System.Windows.Forms.Label();
            this.lstTelParoleOC = new System.Windows.Forms.ListView();
            this.tabSubPageCodici = new Dotnetrix.Controls.TabControlEX();
            this.tabSucCodeCodici = new Dotnetrix.Controls.TabPageEX();
            this.tabPageTelIp = new Dotnetrix.Controls.TabPageEX();
            this.label49 = new System.Windows.Forms.Label();
            this.txt_account_telegestione = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCodeAccess = new System.Windows.Forms.TextBox();
            this.btnSetCodeAccesso = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCodeProg = new System.Windows.Forms.TextBox();
            this.btnSetCodiceProg = new System.Windows.Forms.Button();
            this.groupBoxEX1 = new Dotnetrix.Controls.GroupBoxEX();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_apn1 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txt_apn2 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_user_apn_1 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txt_user_apn_2 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_passw_apn_1 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txt_passw_apn_2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_smtp_1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_smtp_2 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_user_smtp_1 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txt_user_smtp_2 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txt_passw_smtp_1 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_passw_smtp_2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_sender_addr = new System.Windows.Forms.TextBox();
            this.groupBoxEX2 = new Dotnetrix.Controls.GroupBoxEX();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_avs_manager_1 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txt_avs_port_1 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_avs_manager_2 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_avs_port_2 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txt_input_socket_port = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txt_avs_manager_panel_id = new System.Windows.Forms.TextBox();
            this.tabSubPageStringhe = new Dotnetrix.Controls.TabControlEX();
            this.tabSubStringheUtenti = new Dotnetrix.Controls.TabPageEX();
            this.tabSubStringheZone = new Dotnetrix.Controls.TabPageEX();
            this.dg_stringhe_utenti = new System.Windows.Forms.DataGridView();
            this.dgc_str_utente_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_str_utenti_str = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_stringhe_zone = new System.Windows.Forms.DataGridView();
            this.dg_str_zone_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dg_str_zone_string = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuChek = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selezionaTuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionaNessunoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertiSelezioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionePersonalizzataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxDa = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxA = new System.Windows.Forms.ToolStripTextBox();
            this.selezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageInstallazione.SuspendLayout();
            this.tabPageTelefonico.SuspendLayout();
            this.tabPageLinee.SuspendLayout();
            this.tabPageOc.SuspendLayout();
            this.tabPageCodici.SuspendLayout();
            this.tabPageStringhe.SuspendLayout();
            this.groupBoxEX3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_autotest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_minuts_autotest)).BeginInit();
            this.tabPanelTelefonico.SuspendLayout();
            this.tabPageTelnProfili.SuspendLayout();
            this.tabPageTelOpzioni.SuspendLayout();
            this.grpTelParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNTelTentativi)).BeginInit();
            this.grpRicevitoreIp.SuspendLayout();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptPausa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptRip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptSquilli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptMinCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_mese_scad_sim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeRitardo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodiceFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodifica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodiceFastTamper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOcTime)).BeginInit();
            this.tabSubPageCodici.SuspendLayout();
            this.tabSucCodeCodici.SuspendLayout();
            this.tabPageTelIp.SuspendLayout();
            this.groupBoxEX1.SuspendLayout();
            this.groupBoxEX2.SuspendLayout();
            this.tabSubPageStringhe.SuspendLayout();
            this.tabSubStringheUtenti.SuspendLayout();
            this.tabSubStringheZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_stringhe_utenti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_stringhe_zone)).BeginInit();
            this.mnuChek.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInstallazione);
            this.tabControlMain.Controls.Add(this.tabPageTelefonico);
            this.tabControlMain.Controls.Add(this.tabPageLinee);
            this.tabControlMain.Controls.Add(this.tabPageOc);
            this.tabControlMain.Controls.Add(this.tabPageCodici);
            this.tabControlMain.Controls.Add(this.tabPageStringhe);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Size = new System.Drawing.Size(960, 600);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanging += new Dotnetrix.Controls.TabPageChangeEventHandler(this.tabControlMain_SelectedIndexChanging);
            // 
            // tabPageInstallazione
            // 
            this.tabPageInstallazione.Controls.Add(this.lblLingua);
            this.tabPageInstallazione.Controls.Add(this.cmbLingua);
            this.tabPageInstallazione.Controls.Add(this.label1);
            this.tabPageInstallazione.Controls.Add(this.cmbNazione);
            this.tabPageInstallazione.Controls.Add(this.groupBoxEX3);
            this.tabPageInstallazione.Location = new System.Drawing.Point(4, 22);
            this.tabPageInstallazione.Name = "tabPageInstallazione";
            this.tabPageInstallazione.Size = new System.Drawing.Size(952, 574);
            this.tabPageInstallazione.TabIndex = 0;
            this.tabPageInstallazione.Text = "Installazione";
            this.tabPageInstallazione.UseVisualStyleBackColor = true;
            // 
            // tabPageTelefonico
            // 
            this.tabPageTelefonico.Controls.Add(this.tabPanelTelefonico);
            this.tabPageTelefonico.Location = new System.Drawing.Point(4, 22);
            this.tabPageTelefonico.Name = "tabPageTelefonico";
            this.tabPageTelefonico.Size = new System.Drawing.Size(952, 574);
            this.tabPageTelefonico.TabIndex = 1;
            this.tabPageTelefonico.Text = "Telefonico";
            this.tabPageTelefonico.UseVisualStyleBackColor = true;
            // 
            // tabPageLinee
            // 
            this.tabPageLinee.Controls.Add(this.label11);
            this.tabPageLinee.Controls.Add(this.lstLinee);
            this.tabPageLinee.Controls.Add(this.label12);
            this.tabPageLinee.Controls.Add(this.cmbLineeInfo);
            this.tabPageLinee.Controls.Add(this.chkAttrTelUscita);
            this.tabPageLinee.Controls.Add(this.label13);
            this.tabPageLinee.Controls.Add(this.chkLineeAttrib);
            this.tabPageLinee.Controls.Add(this.label14);
            this.tabPageLinee.Controls.Add(this.numLineeRitardo);
            this.tabPageLinee.Controls.Add(this.label15);
            this.tabPageLinee.Controls.Add(this.numLineeCodiceFast);
            this.tabPageLinee.Controls.Add(this.label93);
            this.tabPageLinee.Controls.Add(this.cmbTelParola1);
            this.tabPageLinee.Controls.Add(this.label94);
            this.tabPageLinee.Controls.Add(this.cmbTelParola2);
            this.tabPageLinee.Controls.Add(this.label95);
            this.tabPageLinee.Controls.Add(this.cmbTelParola3);
            this.tabPageLinee.Controls.Add(this.label96);
            this.tabPageLinee.Controls.Add(this.cmbTelParola4);
            this.tabPageLinee.Controls.Add(this.label97);
            this.tabPageLinee.Controls.Add(this.lstTelParole);
            this.tabPageLinee.Controls.Add(this.label19);
            this.tabPageLinee.Controls.Add(this.numLineeCodifica);
            this.tabPageLinee.Controls.Add(this.label20);
            this.tabPageLinee.Controls.Add(this.numLineeCodiceFastTamper);
            this.tabPageLinee.Controls.Add(this.txtTermInNota);
            this.tabPageLinee.Location = new System.Drawing.Point(4, 22);
            this.tabPageLinee.Name = "tabPageLinee";
            this.tabPageLinee.Size = new System.Drawing.Size(952, 574);
            this.tabPageLinee.TabIndex = 2;
            this.tabPageLinee.Text = "Linee";
            this.tabPageLinee.UseVisualStyleBackColor = true;
            // 
            // tabPageOc
            // 
            this.tabPageOc.Controls.Add(this.label18);
            this.tabPageOc.Controls.Add(this.lstOc);
            this.tabPageOc.Controls.Add(this.label22);
            this.tabPageOc.Controls.Add(this.cmbOcFunc);
            this.tabPageOc.Controls.Add(this.label21);
            this.tabPageOc.Controls.Add(this.numOcTime);
            this.tabPageOc.Controls.Add(this.label141);
            this.tabPageOc.Controls.Add(this.cmbTelParolaOC1);
            this.tabPageOc.Controls.Add(this.label147);
            this.tabPageOc.Controls.Add(this.lstTelParoleOC);
            this.tabPageOc.Location = new System.Drawing.Point(4, 22);
            this.tabPageOc.Name = "tabPageOc";
            this.tabPageOc.Size = new System.Drawing.Size(952, 574);
            this.tabPageOc.TabIndex = 3;
            this.tabPageOc.Text = "Uscite OC";
            this.tabPageOc.UseVisualStyleBackColor = true;
            // 
            // tabPageCodici
            // 
            this.tabPageCodici.Controls.Add(this.tabSubPageCodici);
            this.tabPageCodici.Location = new System.Drawing.Point(4, 22);
            this.tabPageCodici.Name = "tabPageCodici";
            this.tabPageCodici.Size = new System.Drawing.Size(952, 574);
            this.tabPageCodici.TabIndex = 4;
            this.tabPageCodici.Text = "Codici";
            this.tabPageCodici.UseVisualStyleBackColor = true;
            // 
            // tabPageStringhe
            // 
            this.tabPageStringhe.Controls.Add(this.tabSubPageStringhe);
            this.tabPageStringhe.Location = new System.Drawing.Point(4, 22);
            this.tabPageStringhe.Name = "tabPageStringhe";
            this.tabPageStringhe.Size = new System.Drawing.Size(952, 574);
            this.tabPageStringhe.TabIndex = 5;
            this.tabPageStringhe.Text = "Stringhe";
            this.tabPageStringhe.UseVisualStyleBackColor = true;
            // 
            // lblLingua
            // 
            this.lblLingua.AutoSize = true;
            this.lblLingua.Location = new System.Drawing.Point(12, 15);
            this.lblLingua.Name = "lblLingua";
            this.lblLingua.Size = new System.Drawing.Size(100, 13);
            this.lblLingua.TabIndex = 0;
            this.lblLingua.Text = "Lingua";
            // 
            // cmbLingua
            // 
            this.cmbLingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLingua.Location = new System.Drawing.Point(130, 12);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(160, 21);
            this.cmbLingua.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nazione";
            // 
            // cmbNazione
            // 
            this.cmbNazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNazione.Location = new System.Drawing.Point(130, 39);
            this.cmbNazione.Name = "cmbNazione";
            this.cmbNazione.Size = new System.Drawing.Size(160, 21);
            this.cmbNazione.TabIndex = 3;
            // 
            // groupBoxEX3
            // 
            this.groupBoxEX3.Controls.Add(this.label45);
            this.groupBoxEX3.Controls.Add(this.num_hour_autotest);
            this.groupBoxEX3.Controls.Add(this.label46);
            this.groupBoxEX3.Controls.Add(this.num_minuts_autotest);
            this.groupBoxEX3.Controls.Add(this.label47);
            this.groupBoxEX3.Controls.Add(this.qtrack_offset_autotest);
            this.groupBoxEX3.Location = new System.Drawing.Point(12, 75);
            this.groupBoxEX3.Name = "groupBoxEX3";
            this.groupBoxEX3.Size = new System.Drawing.Size(420, 130);
            this.groupBoxEX3.TabIndex = 4;
            this.groupBoxEX3.TabStop = false;
            this.groupBoxEX3.Text = "Autotest";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(110, 13);
            this.label45.TabIndex = 0;
            this.label45.Text = "Ora";
            // 
            // num_hour_autotest
            // 
            this.num_hour_autotest.Location = new System.Drawing.Point(130, 23);
            this.num_hour_autotest.Name = "num_hour_autotest";
            this.num_hour_autotest.Size = new System.Drawing.Size(60, 20);
            this.num_hour_autotest.TabIndex = 1;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 52);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(110, 13);
            this.label46.TabIndex = 2;
            this.label46.Text = "Minuti";
            // 
            // num_minuts_autotest
            // 
            this.num_minuts_autotest.Location = new System.Drawing.Point(130, 50);
            this.num_minuts_autotest.Name = "num_minuts_autotest";
            this.num_minuts_autotest.Size = new System.Drawing.Size(60, 20);
            this.num_minuts_autotest.TabIndex = 3;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 85);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(110, 13);
            this.label47.TabIndex = 4;
            this.label47.Text = "Distanza";
            // 
            // qtrack_offset_autotest
            // 
            this.qtrack_offset_autotest.Location = new System.Drawing.Point(130, 77);
            this.qtrack_offset_autotest.Name = "qtrack_offset_autotest";
            this.qtrack_offset_autotest.Size = new System.Drawing.Size(270, 40);
            this.qtrack_offset_autotest.TabIndex = 5;
            // 
            // tabPanelTelefonico
            // 
            this.tabPanelTelefonico.Controls.Add(this.tabPageTelnProfili);
            this.tabPanelTelefonico.Controls.Add(this.tabPageTelOpzioni);
            this.tabPanelTelefonico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelTelefonico.Name = "tabPanelTelefonico";
            this.tabPanelTelefonico.Size = new System.Drawing.Size(960, 600);
            this.tabPanelTelefonico.SelectedIndex = 0;
            this.tabPanelTelefonico.TabIndex = 0;
            // 
            // tabPageTelnProfili
            // 
            this.tabPageTelnProfili.Controls.Add(this.label69);
            this.tabPageTelnProfili.Controls.Add(this.lstNTel);
            this.tabPageTelnProfili.Controls.Add(this.label70);
            this.tabPageTelnProfili.Controls.Add(this.txtNumTelNTel);
            this.tabPageTelnProfili.Controls.Add(this.grpTelParam);
            this.tabPageTelnProfili.Controls.Add(this.grpRicevitoreIp);
            this.tabPageTelnProfili.Location = new System.Drawing.Point(4, 22);
            this.tabPageTelnProfili.Name = "tabPageTelnProfili";
            this.tabPageTelnProfili.Size = new System.Drawing.Size(952, 574);
            this.tabPageTelnProfili.TabIndex = 0;
            this.tabPageTelnProfili.Text = "Numeri e profili";
            this.tabPageTelnProfili.UseVisualStyleBackColor = true;
            // 
            // tabPageTelOpzioni
            // 
            this.tabPageTelOpzioni.Controls.Add(this.groupBox33);
            this.tabPageTelOpzioni.Controls.Add(this.label9);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelNumOpzioni);
            this.tabPageTelOpzioni.Controls.Add(this.label5);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelNumAllTamper);
            this.tabPageTelOpzioni.Controls.Add(this.label6);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelNumAllTecnici);
            this.tabPageTelOpzioni.Controls.Add(this.label7);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelNumAutotest);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelPstn);
            this.tabPageTelOpzioni.Controls.Add(this.chkTelSecondaSim);
            this.tabPageTelOpzioni.Controls.Add(this.label55);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelPinA);
            this.tabPageTelOpzioni.Controls.Add(this.label56);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelPinB);
            this.tabPageTelOpzioni.Controls.Add(this.lblNUmTelcreditoSim);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelNumControlloCreditoA);
            this.tabPageTelOpzioni.Controls.Add(this.lblMessagioCreditoSMS);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelMesgControlloCreditoA);
            this.tabPageTelOpzioni.Controls.Add(this.label2);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelNumControlloCreditoB);
            this.tabPageTelOpzioni.Controls.Add(this.label3);
            this.tabPageTelOpzioni.Controls.Add(this.txtTelMesgControlloCreditoB);
            this.tabPageTelOpzioni.Controls.Add(this.label8);
            this.tabPageTelOpzioni.Controls.Add(this.numTelOptMinCredito);
            this.tabPageTelOpzioni.Controls.Add(this.label48);
            this.tabPageTelOpzioni.Controls.Add(this.num_mese_scad_sim);
            this.tabPageTelOpzioni.Location = new System.Drawing.Point(4, 22);
            this.tabPageTelOpzioni.Name = "tabPageTelOpzioni";
            this.tabPageTelOpzioni.Size = new System.Drawing.Size(952, 574);
            this.tabPageTelOpzioni.TabIndex = 1;
            this.tabPageTelOpzioni.Text = "Opzioni";
            this.tabPageTelOpzioni.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(6, 6);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(130, 13);
            this.label69.TabIndex = 0;
            this.label69.Text = "Numeri";
            // 
            // lstNTel
            // 
            this.lstNTel.Location = new System.Drawing.Point(6, 24);
            this.lstNTel.Name = "lstNTel";
            this.lstNTel.Size = new System.Drawing.Size(130, 420);
            this.lstNTel.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(150, 8);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(130, 13);
            this.label70.TabIndex = 2;
            this.label70.Text = "Numero telefonico";
            // 
            // txtNumTelNTel
            // 
            this.txtNumTelNTel.Location = new System.Drawing.Point(290, 5);
            this.txtNumTelNTel.Name = "txtNumTelNTel";
            this.txtNumTelNTel.Size = new System.Drawing.Size(200, 20);
            this.txtNumTelNTel.TabIndex = 3;
            // 
            // grpTelParam
            // 
            this.grpTelParam.Controls.Add(this.label71);
            this.grpTelParam.Controls.Add(this.numNTelTentativi);
            this.grpTelParam.Controls.Add(this.label51);
            this.grpTelParam.Controls.Add(this.cmbNtelInter);
            this.grpTelParam.Controls.Add(this.label73);
            this.grpTelParam.Controls.Add(this.cmbNtelProto);
            this.grpTelParam.Controls.Add(this.label4);
            this.grpTelParam.Controls.Add(this.txtTelAccount);
            this.grpTelParam.Controls.Add(this.chkTelProfAssIng1);
            this.grpTelParam.Controls.Add(this.chkTelProfAssIng2);
            this.grpTelParam.Controls.Add(this.chkTelProfAssIng3);
            this.grpTelParam.Controls.Add(this.chkTelProfAssIng4);
            this.grpTelParam.Controls.Add(this.chkTelProfAssIng5);
            this.grpTelParam.Location = new System.Drawing.Point(150, 35);
            this.grpTelParam.Name = "grpTelParam";
            this.grpTelParam.Size = new System.Drawing.Size(440, 170);
            this.grpTelParam.TabIndex = 4;
            this.grpTelParam.TabStop = false;
            this.grpTelParam.Text = "Parametri del numero";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 25);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(110, 13);
            this.label71.TabIndex = 0;
            this.label71.Text = "Tentativi";
            // 
            // numNTelTentativi
            // 
            this.numNTelTentativi.Location = new System.Drawing.Point(130, 23);
            this.numNTelTentativi.Name = "numNTelTentativi";
            this.numNTelTentativi.Size = new System.Drawing.Size(60, 20);
            this.numNTelTentativi.TabIndex = 1;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 52);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(110, 13);
            this.label51.TabIndex = 2;
            this.label51.Text = "Interfaccia";
            // 
            // cmbNtelInter
            // 
            this.cmbNtelInter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtelInter.Location = new System.Drawing.Point(130, 49);
            this.cmbNtelInter.Name = "cmbNtelInter";
            this.cmbNtelInter.Size = new System.Drawing.Size(180, 21);
            this.cmbNtelInter.TabIndex = 3;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 79);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(110, 13);
            this.label73.TabIndex = 4;
            this.label73.Text = "Protocollo";
            // 
            // cmbNtelProto
            // 
            this.cmbNtelProto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNtelProto.Location = new System.Drawing.Point(130, 76);
            this.cmbNtelProto.Name = "cmbNtelProto";
            this.cmbNtelProto.Size = new System.Drawing.Size(180, 21);
            this.cmbNtelProto.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Account";
            // 
            // txtTelAccount
            // 
            this.txtTelAccount.Location = new System.Drawing.Point(130, 103);
            this.txtTelAccount.Name = "txtTelAccount";
            this.txtTelAccount.Size = new System.Drawing.Size(100, 20);
            this.txtTelAccount.TabIndex = 7;
            // 
            // chkTelProfAssIng1
            // 
            this.chkTelProfAssIng1.Location = new System.Drawing.Point(10, 135);
            this.chkTelProfAssIng1.Name = "chkTelProfAssIng1";
            this.chkTelProfAssIng1.Size = new System.Drawing.Size(82, 17);
            this.chkTelProfAssIng1.TabIndex = 8;
            this.chkTelProfAssIng1.Text = "Ingresso 1";
            this.chkTelProfAssIng1.UseVisualStyleBackColor = true;
            // 
            // chkTelProfAssIng2
            // 
            this.chkTelProfAssIng2.Location = new System.Drawing.Point(94, 135);
            this.chkTelProfAssIng2.Name = "chkTelProfAssIng2";
            this.chkTelProfAssIng2.Size = new System.Drawing.Size(82, 17);
            this.chkTelProfAssIng2.TabIndex = 9;
            this.chkTelProfAssIng2.Text = "Ingresso 2";
            this.chkTelProfAssIng2.UseVisualStyleBackColor = true;
            // 
            // chkTelProfAssIng3
            // 
            this.chkTelProfAssIng3.Location = new System.Drawing.Point(178, 135);
            this.chkTelProfAssIng3.Name = "chkTelProfAssIng3";
            this.chkTelProfAssIng3.Size = new System.Drawing.Size(82, 17);
            this.chkTelProfAssIng3.TabIndex = 10;
            this.chkTelProfAssIng3.Text = "Ingresso 3";
            this.chkTelProfAssIng3.UseVisualStyleBackColor = true;
            // 
            // chkTelProfAssIng4
            // 
            this.chkTelProfAssIng4.Location = new System.Drawing.Point(262, 135);
            this.chkTelProfAssIng4.Name = "chkTelProfAssIng4";
            this.chkTelProfAssIng4.Size = new System.Drawing.Size(82, 17);
            this.chkTelProfAssIng4.TabIndex = 11;
            this.chkTelProfAssIng4.Text = "Ingresso 4";
            this.chkTelProfAssIng4.UseVisualStyleBackColor = true;
            this.chkTelProfAssIng4.Visible = false;
            // 
            // chkTelProfAssIng5
            // 
            this.chkTelProfAssIng5.Location = new System.Drawing.Point(346, 135);
            this.chkTelProfAssIng5.Name = "chkTelProfAssIng5";
            this.chkTelProfAssIng5.Size = new System.Drawing.Size(82, 17);
            this.chkTelProfAssIng5.TabIndex = 12;
            this.chkTelProfAssIng5.Text = "Ingresso 5";
            this.chkTelProfAssIng5.UseVisualStyleBackColor = true;
            this.chkTelProfAssIng5.Visible = false;
            // 
            // grpRicevitoreIp
            // 
            this.grpRicevitoreIp.Controls.Add(this.label52);
            this.grpRicevitoreIp.Controls.Add(this.txtTelRicIpIndirizzo);
            this.grpRicevitoreIp.Controls.Add(this.label53);
            this.grpRicevitoreIp.Controls.Add(this.txtRicIpPort);
            this.grpRicevitoreIp.Controls.Add(this.label54);
            this.grpRicevitoreIp.Controls.Add(this.txtTelRicIpChiave);
            this.grpRicevitoreIp.Location = new System.Drawing.Point(150, 215);
            this.grpRicevitoreIp.Name = "grpRicevitoreIp";
            this.grpRicevitoreIp.Size = new System.Drawing.Size(440, 115);
            this.grpRicevitoreIp.TabIndex = 5;
            this.grpRicevitoreIp.TabStop = false;
            this.grpRicevitoreIp.Text = "Ricevitore IP";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 25);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Indirizzo";
            // 
            // txtTelRicIpIndirizzo
            // 
            this.txtTelRicIpIndirizzo.Location = new System.Drawing.Point(130, 22);
            this.txtTelRicIpIndirizzo.Name = "txtTelRicIpIndirizzo";
            this.txtTelRicIpIndirizzo.Size = new System.Drawing.Size(290, 20);
            this.txtTelRicIpIndirizzo.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 52);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(110, 13);
            this.label53.TabIndex = 2;
            this.label53.Text = "Porta";
            // 
            // txtRicIpPort
            // 
            this.txtRicIpPort.Location = new System.Drawing.Point(130, 49);
            this.txtRicIpPort.Name = "txtRicIpPort";
            this.txtRicIpPort.Size = new System.Drawing.Size(80, 20);
            this.txtRicIpPort.TabIndex = 3;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 79);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(110, 13);
            this.label54.TabIndex = 4;
            this.label54.Text = "Chiave AES";
            // 
            // txtTelRicIpChiave
            // 
            this.txtTelRicIpChiave.Location = new System.Drawing.Point(130, 76);
            this.txtTelRicIpChiave.Name = "txtTelRicIpChiave";
            this.txtTelRicIpChiave.Size = new System.Drawing.Size(290, 20);
            this.txtTelRicIpChiave.TabIndex = 5;
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.label79);
            this.groupBox33.Controls.Add(this.numTelOptPausa);
            this.groupBox33.Controls.Add(this.label80);
            this.groupBox33.Controls.Add(this.numTelOptRip);
            this.groupBox33.Controls.Add(this.label81);
            this.groupBox33.Controls.Add(this.numTelOptSquilli);
            this.groupBox33.Location = new System.Drawing.Point(6, 6);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(300, 110);
            this.groupBox33.TabIndex = 0;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Chiamate";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 25);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(180, 13);
            this.label79.TabIndex = 0;
            this.label79.Text = "Pausa tra i tentativi";
            // 
            // numTelOptPausa
            // 
            this.numTelOptPausa.Location = new System.Drawing.Point(200, 23);
            this.numTelOptPausa.Name = "numTelOptPausa";
            this.numTelOptPausa.Size = new System.Drawing.Size(60, 20);
            this.numTelOptPausa.TabIndex = 1;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 52);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(180, 13);
            this.label80.TabIndex = 2;
            this.label80.Text = "Ripetizioni del messaggio";
            // 
            // numTelOptRip
            // 
            this.numTelOptRip.Location = new System.Drawing.Point(200, 50);
            this.numTelOptRip.Name = "numTelOptRip";
            this.numTelOptRip.Size = new System.Drawing.Size(60, 20);
            this.numTelOptRip.TabIndex = 3;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 79);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(180, 13);
            this.label81.TabIndex = 4;
            this.label81.Text = "Squilli di risposta";
            // 
            // numTelOptSquilli
            // 
            this.numTelOptSquilli.Location = new System.Drawing.Point(200, 77);
            this.numTelOptSquilli.Name = "numTelOptSquilli";
            this.numTelOptSquilli.Size = new System.Drawing.Size(60, 20);
            this.numTelOptSquilli.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(320, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Opzioni";
            // 
            // chkTelNumOpzioni
            // 
            this.chkTelNumOpzioni.CheckOnClick = true;
            this.chkTelNumOpzioni.Location = new System.Drawing.Point(320, 24);
            this.chkTelNumOpzioni.Name = "chkTelNumOpzioni";
            this.chkTelNumOpzioni.Size = new System.Drawing.Size(220, 124);
            this.chkTelNumOpzioni.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(555, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Allarme tamper";
            // 
            // chkTelNumAllTamper
            // 
            this.chkTelNumAllTamper.CheckOnClick = true;
            this.chkTelNumAllTamper.Location = new System.Drawing.Point(555, 24);
            this.chkTelNumAllTamper.Name = "chkTelNumAllTamper";
            this.chkTelNumAllTamper.Size = new System.Drawing.Size(125, 124);
            this.chkTelNumAllTamper.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(690, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Allarmi tecnici";
            // 
            // chkTelNumAllTecnici
            // 
            this.chkTelNumAllTecnici.CheckOnClick = true;
            this.chkTelNumAllTecnici.Location = new System.Drawing.Point(690, 24);
            this.chkTelNumAllTecnici.Name = "chkTelNumAllTecnici";
            this.chkTelNumAllTecnici.Size = new System.Drawing.Size(125, 124);
            this.chkTelNumAllTecnici.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(825, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Autotest";
            // 
            // chkTelNumAutotest
            // 
            this.chkTelNumAutotest.CheckOnClick = true;
            this.chkTelNumAutotest.Location = new System.Drawing.Point(825, 24);
            this.chkTelNumAutotest.Name = "chkTelNumAutotest";
            this.chkTelNumAutotest.Size = new System.Drawing.Size(125, 124);
            this.chkTelNumAutotest.TabIndex = 8;
            // 
            // chkTelPstn
            // 
            this.chkTelPstn.Location = new System.Drawing.Point(10, 165);
            this.chkTelPstn.Name = "chkTelPstn";
            this.chkTelPstn.Size = new System.Drawing.Size(140, 17);
            this.chkTelPstn.TabIndex = 9;
            this.chkTelPstn.Text = "Linea PSTN";
            this.chkTelPstn.UseVisualStyleBackColor = true;
            // 
            // chkTelSecondaSim
            // 
            this.chkTelSecondaSim.Location = new System.Drawing.Point(160, 165);
            this.chkTelSecondaSim.Name = "chkTelSecondaSim";
            this.chkTelSecondaSim.Size = new System.Drawing.Size(140, 17);
            this.chkTelSecondaSim.TabIndex = 10;
            this.chkTelSecondaSim.Text = "Seconda SIM";
            this.chkTelSecondaSim.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 198);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(180, 13);
            this.label55.TabIndex = 11;
            this.label55.Text = "PIN SIM A";
            // 
            // txtTelPinA
            // 
            this.txtTelPinA.Location = new System.Drawing.Point(200, 195);
            this.txtTelPinA.Name = "txtTelPinA";
            this.txtTelPinA.Size = new System.Drawing.Size(80, 20);
            this.txtTelPinA.TabIndex = 12;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 225);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(180, 13);
            this.label56.TabIndex = 13;
            this.label56.Text = "PIN SIM B";
            // 
            // txtTelPinB
            // 
            this.txtTelPinB.Location = new System.Drawing.Point(200, 222);
            this.txtTelPinB.Name = "txtTelPinB";
            this.txtTelPinB.Size = new System.Drawing.Size(80, 20);
            this.txtTelPinB.TabIndex = 14;
            // 
            // lblNUmTelcreditoSim
            // 
            this.lblNUmTelcreditoSim.AutoSize = true;
            this.lblNUmTelcreditoSim.Location = new System.Drawing.Point(10, 252);
            this.lblNUmTelcreditoSim.Name = "lblNUmTelcreditoSim";
            this.lblNUmTelcreditoSim.Size = new System.Drawing.Size(180, 13);
            this.lblNUmTelcreditoSim.TabIndex = 15;
            this.lblNUmTelcreditoSim.Text = "Numero credito SIM A";
            // 
            // txtTelNumControlloCreditoA
            // 
            this.txtTelNumControlloCreditoA.Location = new System.Drawing.Point(200, 249);
            this.txtTelNumControlloCreditoA.Name = "txtTelNumControlloCreditoA";
            this.txtTelNumControlloCreditoA.Size = new System.Drawing.Size(200, 20);
            this.txtTelNumControlloCreditoA.TabIndex = 16;
            // 
            // lblMessagioCreditoSMS
            // 
            this.lblMessagioCreditoSMS.AutoSize = true;
            this.lblMessagioCreditoSMS.Location = new System.Drawing.Point(10, 279);
            this.lblMessagioCreditoSMS.Name = "lblMessagioCreditoSMS";
            this.lblMessagioCreditoSMS.Size = new System.Drawing.Size(180, 13);
            this.lblMessagioCreditoSMS.TabIndex = 17;
            this.lblMessagioCreditoSMS.Text = "Messaggio credito SIM A";
            // 
            // txtTelMesgControlloCreditoA
            // 
            this.txtTelMesgControlloCreditoA.Location = new System.Drawing.Point(200, 276);
            this.txtTelMesgControlloCreditoA.Name = "txtTelMesgControlloCreditoA";
            this.txtTelMesgControlloCreditoA.Size = new System.Drawing.Size(200, 20);
            this.txtTelMesgControlloCreditoA.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Numero credito SIM B";
            // 
            // txtTelNumControlloCreditoB
            // 
            this.txtTelNumControlloCreditoB.Location = new System.Drawing.Point(200, 303);
            this.txtTelNumControlloCreditoB.Name = "txtTelNumControlloCreditoB";
            this.txtTelNumControlloCreditoB.Size = new System.Drawing.Size(200, 20);
            this.txtTelNumControlloCreditoB.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 333);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Messaggio credito SIM B";
            // 
            // txtTelMesgControlloCreditoB
            // 
            this.txtTelMesgControlloCreditoB.Location = new System.Drawing.Point(200, 330);
            this.txtTelMesgControlloCreditoB.Name = "txtTelMesgControlloCreditoB";
            this.txtTelMesgControlloCreditoB.Size = new System.Drawing.Size(200, 20);
            this.txtTelMesgControlloCreditoB.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 360);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Credito minimo";
            // 
            // numTelOptMinCredito
            // 
            this.numTelOptMinCredito.Location = new System.Drawing.Point(200, 357);
            this.numTelOptMinCredito.Name = "numTelOptMinCredito";
            this.numTelOptMinCredito.Size = new System.Drawing.Size(60, 20);
            this.numTelOptMinCredito.TabIndex = 24;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 387);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(180, 13);
            this.label48.TabIndex = 25;
            this.label48.Text = "Mese di scadenza SIM";
            // 
            // num_mese_scad_sim
            // 
            this.num_mese_scad_sim.Location = new System.Drawing.Point(200, 384);
            this.num_mese_scad_sim.Name = "num_mese_scad_sim";
            this.num_mese_scad_sim.Size = new System.Drawing.Size(60, 20);
            this.num_mese_scad_sim.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Linee";
            // 
            // lstLinee
            // 
            this.lstLinee.Location = new System.Drawing.Point(6, 24);
            this.lstLinee.Name = "lstLinee";
            this.lstLinee.Size = new System.Drawing.Size(120, 95);
            this.lstLinee.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(140, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Tipo di linea";
            // 
            // cmbLineeInfo
            // 
            this.cmbLineeInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineeInfo.Location = new System.Drawing.Point(270, 5);
            this.cmbLineeInfo.Name = "cmbLineeInfo";
            this.cmbLineeInfo.Size = new System.Drawing.Size(200, 21);
            this.cmbLineeInfo.TabIndex = 3;
            // 
            // chkAttrTelUscita
            // 
            this.chkAttrTelUscita.Location = new System.Drawing.Point(140, 35);
            this.chkAttrTelUscita.Name = "chkAttrTelUscita";
            this.chkAttrTelUscita.Size = new System.Drawing.Size(200, 17);
            this.chkAttrTelUscita.TabIndex = 4;
            this.chkAttrTelUscita.Text = "Uscita telefonica";
            this.chkAttrTelUscita.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(140, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Attributi";
            // 
            // chkLineeAttrib
            // 
            this.chkLineeAttrib.CheckOnClick = true;
            this.chkLineeAttrib.Location = new System.Drawing.Point(270, 60);
            this.chkLineeAttrib.Name = "chkLineeAttrib";
            this.chkLineeAttrib.Size = new System.Drawing.Size(200, 109);
            this.chkLineeAttrib.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(140, 182);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Ritardo";
            // 
            // numLineeRitardo
            // 
            this.numLineeRitardo.Location = new System.Drawing.Point(270, 180);
            this.numLineeRitardo.Name = "numLineeRitardo";
            this.numLineeRitardo.Size = new System.Drawing.Size(60, 20);
            this.numLineeRitardo.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(140, 209);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Codice fast";
            // 
            // numLineeCodiceFast
            // 
            this.numLineeCodiceFast.Location = new System.Drawing.Point(270, 207);
            this.numLineeCodiceFast.Name = "numLineeCodiceFast";
            this.numLineeCodiceFast.Size = new System.Drawing.Size(70, 20);
            this.numLineeCodiceFast.TabIndex = 10;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(500, 8);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(60, 13);
            this.label93.TabIndex = 11;
            this.label93.Text = "Parola 1";
            // 
            // cmbTelParola1
            // 
            this.cmbTelParola1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTelParola1.Location = new System.Drawing.Point(570, 5);
            this.cmbTelParola1.Name = "cmbTelParola1";
            this.cmbTelParola1.Size = new System.Drawing.Size(200, 21);
            this.cmbTelParola1.TabIndex = 12;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(500, 35);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(60, 13);
            this.label94.TabIndex = 13;
            this.label94.Text = "Parola 2";
            // 
            // cmbTelParola2
            // 
            this.cmbTelParola2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTelParola2.Location = new System.Drawing.Point(570, 32);
            this.cmbTelParola2.Name = "cmbTelParola2";
            this.cmbTelParola2.Size = new System.Drawing.Size(200, 21);
            this.cmbTelParola2.TabIndex = 14;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(500, 62);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(60, 13);
            this.label95.TabIndex = 15;
            this.label95.Text = "Parola 3";
            // 
            // cmbTelParola3
            // 
            this.cmbTelParola3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTelParola3.Location = new System.Drawing.Point(570, 59);
            this.cmbTelParola3.Name = "cmbTelParola3";
            this.cmbTelParola3.Size = new System.Drawing.Size(200, 21);
            this.cmbTelParola3.TabIndex = 16;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(500, 89);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(60, 13);
            this.label96.TabIndex = 17;
            this.label96.Text = "Parola 4";
            // 
            // cmbTelParola4
            // 
            this.cmbTelParola4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTelParola4.Location = new System.Drawing.Point(570, 86);
            this.cmbTelParola4.Name = "cmbTelParola4";
            this.cmbTelParola4.Size = new System.Drawing.Size(200, 21);
            this.cmbTelParola4.TabIndex = 18;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(500, 118);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(120, 13);
            this.label97.TabIndex = 19;
            this.label97.Text = "Vocabolario";
            // 
            // lstTelParole
            // 
            this.lstTelParole.Location = new System.Drawing.Point(500, 136);
            this.lstTelParole.Name = "lstTelParole";
            this.lstTelParole.Size = new System.Drawing.Size(440, 200);
            this.lstTelParole.TabIndex = 20;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 245);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "Codifica";
            // 
            // numLineeCodifica
            // 
            this.numLineeCodifica.Location = new System.Drawing.Point(140, 243);
            this.numLineeCodifica.Name = "numLineeCodifica";
            this.numLineeCodifica.Size = new System.Drawing.Size(60, 20);
            this.numLineeCodifica.TabIndex = 22;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 272);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(130, 13);
            this.label20.TabIndex = 23;
            this.label20.Text = "Codice fast tamper";
            // 
            // numLineeCodiceFastTamper
            // 
            this.numLineeCodiceFastTamper.Location = new System.Drawing.Point(140, 270);
            this.numLineeCodiceFastTamper.Name = "numLineeCodiceFastTamper";
            this.numLineeCodiceFastTamper.Size = new System.Drawing.Size(60, 20);
            this.numLineeCodiceFastTamper.TabIndex = 24;
            // 
            // txtTermInNota
            // 
            this.txtTermInNota.Location = new System.Drawing.Point(6, 350);
            this.txtTermInNota.Multiline = true;
            this.txtTermInNota.ReadOnly = true;
            this.txtTermInNota.Name = "txtTermInNota";
            this.txtTermInNota.Size = new System.Drawing.Size(934, 90);
            this.txtTermInNota.TabIndex = 25;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Uscite";
            // 
            // lstOc
            // 
            this.lstOc.Location = new System.Drawing.Point(6, 24);
            this.lstOc.Name = "lstOc";
            this.lstOc.Size = new System.Drawing.Size(120, 95);
            this.lstOc.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(140, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Funzione";
            // 
            // cmbOcFunc
            // 
            this.cmbOcFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOcFunc.Location = new System.Drawing.Point(260, 5);
            this.cmbOcFunc.Name = "cmbOcFunc";
            this.cmbOcFunc.Size = new System.Drawing.Size(180, 21);
            this.cmbOcFunc.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(140, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Tempo";
            // 
            // numOcTime
            // 
            this.numOcTime.Location = new System.Drawing.Point(260, 33);
            this.numOcTime.Name = "numOcTime";
            this.numOcTime.Size = new System.Drawing.Size(60, 20);
            this.numOcTime.TabIndex = 5;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(140, 62);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(110, 13);
            this.label141.TabIndex = 6;
            this.label141.Text = "Messaggio";
            // 
            // cmbTelParolaOC1
            // 
            this.cmbTelParolaOC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTelParolaOC1.Location = new System.Drawing.Point(260, 59);
            this.cmbTelParolaOC1.Name = "cmbTelParolaOC1";
            this.cmbTelParolaOC1.Size = new System.Drawing.Size(180, 21);
            this.cmbTelParolaOC1.TabIndex = 7;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(460, 8);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(120, 13);
            this.label147.TabIndex = 8;
            this.label147.Text = "Vocabolario";
            // 
            // lstTelParoleOC
            // 
            this.lstTelParoleOC.Location = new System.Drawing.Point(460, 26);
            this.lstTelParoleOC.Name = "lstTelParoleOC";
            this.lstTelParoleOC.Size = new System.Drawing.Size(440, 200);
            this.lstTelParoleOC.TabIndex = 9;
            // 
            // tabSubPageCodici
            // 
            this.tabSubPageCodici.Controls.Add(this.tabSucCodeCodici);
            this.tabSubPageCodici.Controls.Add(this.tabPageTelIp);
            this.tabSubPageCodici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubPageCodici.Name = "tabSubPageCodici";
            this.tabSubPageCodici.Size = new System.Drawing.Size(960, 600);
            this.tabSubPageCodici.SelectedIndex = 0;
            this.tabSubPageCodici.TabIndex = 0;
            // 
            // tabSucCodeCodici
            // 
            this.tabSucCodeCodici.Controls.Add(this.label49);
            this.tabSucCodeCodici.Controls.Add(this.txt_account_telegestione);
            this.tabSucCodeCodici.Controls.Add(this.label24);
            this.tabSucCodeCodici.Controls.Add(this.txtCodeAccess);
            this.tabSucCodeCodici.Controls.Add(this.btnSetCodeAccesso);
            this.tabSucCodeCodici.Controls.Add(this.label23);
            this.tabSucCodeCodici.Controls.Add(this.txtCodeProg);
            this.tabSucCodeCodici.Controls.Add(this.btnSetCodiceProg);
            this.tabSucCodeCodici.Location = new System.Drawing.Point(4, 22);
            this.tabSucCodeCodici.Name = "tabSucCodeCodici";
            this.tabSucCodeCodici.Size = new System.Drawing.Size(952, 574);
            this.tabSucCodeCodici.TabIndex = 0;
            this.tabSucCodeCodici.Text = "Codici";
            this.tabSucCodeCodici.UseVisualStyleBackColor = true;
            // 
            // tabPageTelIp
            // 
            this.tabPageTelIp.Controls.Add(this.groupBoxEX1);
            this.tabPageTelIp.Controls.Add(this.groupBoxEX2);
            this.tabPageTelIp.Location = new System.Drawing.Point(4, 22);
            this.tabPageTelIp.Name = "tabPageTelIp";
            this.tabPageTelIp.Size = new System.Drawing.Size(952, 574);
            this.tabPageTelIp.TabIndex = 1;
            this.tabPageTelIp.Text = "APN, SMTP e AVS";
            this.tabPageTelIp.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 15);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(160, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Account di telegestione";
            // 
            // txt_account_telegestione
            // 
            this.txt_account_telegestione.Location = new System.Drawing.Point(180, 12);
            this.txt_account_telegestione.Name = "txt_account_telegestione";
            this.txt_account_telegestione.Size = new System.Drawing.Size(100, 20);
            this.txt_account_telegestione.TabIndex = 1;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 42);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Codice di accesso";
            // 
            // txtCodeAccess
            // 
            this.txtCodeAccess.Location = new System.Drawing.Point(180, 39);
            this.txtCodeAccess.Name = "txtCodeAccess";
            this.txtCodeAccess.Size = new System.Drawing.Size(100, 20);
            this.txtCodeAccess.TabIndex = 3;
            this.txtCodeAccess.UseSystemPasswordChar = true;
            // 
            // btnSetCodeAccesso
            // 
            this.btnSetCodeAccesso.Location = new System.Drawing.Point(290, 37);
            this.btnSetCodeAccesso.Name = "btnSetCodeAccesso";
            this.btnSetCodeAccesso.Size = new System.Drawing.Size(80, 23);
            this.btnSetCodeAccesso.TabIndex = 4;
            this.btnSetCodeAccesso.Text = "Imposta";
            this.btnSetCodeAccesso.UseVisualStyleBackColor = true;
            this.btnSetCodeAccesso.Click += new System.EventHandler(this.btnSetCodeAccesso_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(160, 13);
            this.label23.TabIndex = 5;
            this.label23.Text = "Codice di programmazione";
            // 
            // txtCodeProg
            // 
            this.txtCodeProg.Location = new System.Drawing.Point(180, 66);
            this.txtCodeProg.Name = "txtCodeProg";
            this.txtCodeProg.Size = new System.Drawing.Size(100, 20);
            this.txtCodeProg.TabIndex = 6;
            this.txtCodeProg.UseSystemPasswordChar = true;
            // 
            // btnSetCodiceProg
            // 
            this.btnSetCodiceProg.Location = new System.Drawing.Point(290, 64);
            this.btnSetCodiceProg.Name = "btnSetCodiceProg";
            this.btnSetCodiceProg.Size = new System.Drawing.Size(80, 23);
            this.btnSetCodiceProg.TabIndex = 7;
            this.btnSetCodiceProg.Text = "Imposta";
            this.btnSetCodiceProg.UseVisualStyleBackColor = true;
            this.btnSetCodiceProg.Click += new System.EventHandler(this.btnSetCodiceProg_Click);
            // 
            // groupBoxEX1
            // 
            this.groupBoxEX1.Controls.Add(this.label26);
            this.groupBoxEX1.Controls.Add(this.txt_apn1);
            this.groupBoxEX1.Controls.Add(this.label31);
            this.groupBoxEX1.Controls.Add(this.txt_apn2);
            this.groupBoxEX1.Controls.Add(this.label27);
            this.groupBoxEX1.Controls.Add(this.txt_user_apn_1);
            this.groupBoxEX1.Controls.Add(this.label30);
            this.groupBoxEX1.Controls.Add(this.txt_user_apn_2);
            this.groupBoxEX1.Controls.Add(this.label28);
            this.groupBoxEX1.Controls.Add(this.txt_passw_apn_1);
            this.groupBoxEX1.Controls.Add(this.label29);
            this.groupBoxEX1.Controls.Add(this.txt_passw_apn_2);
            this.groupBoxEX1.Controls.Add(this.label32);
            this.groupBoxEX1.Controls.Add(this.txt_smtp_1);
            this.groupBoxEX1.Controls.Add(this.label37);
            this.groupBoxEX1.Controls.Add(this.txt_smtp_2);
            this.groupBoxEX1.Controls.Add(this.label33);
            this.groupBoxEX1.Controls.Add(this.txt_user_smtp_1);
            this.groupBoxEX1.Controls.Add(this.label36);
            this.groupBoxEX1.Controls.Add(this.txt_user_smtp_2);
            this.groupBoxEX1.Controls.Add(this.label34);
            this.groupBoxEX1.Controls.Add(this.txt_passw_smtp_1);
            this.groupBoxEX1.Controls.Add(this.label35);
            this.groupBoxEX1.Controls.Add(this.txt_passw_smtp_2);
            this.groupBoxEX1.Controls.Add(this.label38);
            this.groupBoxEX1.Controls.Add(this.txt_sender_addr);
            this.groupBoxEX1.Location = new System.Drawing.Point(6, 6);
            this.groupBoxEX1.Name = "groupBoxEX1";
            this.groupBoxEX1.Size = new System.Drawing.Size(640, 220);
            this.groupBoxEX1.TabIndex = 0;
            this.groupBoxEX1.TabStop = false;
            this.groupBoxEX1.Text = "GPRS ed e-mail";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "APN 1";
            // 
            // txt_apn1
            // 
            this.txt_apn1.Location = new System.Drawing.Point(115, 22);
            this.txt_apn1.Name = "txt_apn1";
            this.txt_apn1.Size = new System.Drawing.Size(195, 20);
            this.txt_apn1.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(325, 25);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "APN 2";
            // 
            // txt_apn2
            // 
            this.txt_apn2.Location = new System.Drawing.Point(430, 22);
            this.txt_apn2.Name = "txt_apn2";
            this.txt_apn2.Size = new System.Drawing.Size(195, 20);
            this.txt_apn2.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 52);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Utente APN 1";
            // 
            // txt_user_apn_1
            // 
            this.txt_user_apn_1.Location = new System.Drawing.Point(115, 49);
            this.txt_user_apn_1.Name = "txt_user_apn_1";
            this.txt_user_apn_1.Size = new System.Drawing.Size(195, 20);
            this.txt_user_apn_1.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(325, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 13);
            this.label30.TabIndex = 6;
            this.label30.Text = "Utente APN 2";
            // 
            // txt_user_apn_2
            // 
            this.txt_user_apn_2.Location = new System.Drawing.Point(430, 49);
            this.txt_user_apn_2.Name = "txt_user_apn_2";
            this.txt_user_apn_2.Size = new System.Drawing.Size(195, 20);
            this.txt_user_apn_2.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 79);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 8;
            this.label28.Text = "Password APN 1";
            // 
            // txt_passw_apn_1
            // 
            this.txt_passw_apn_1.Location = new System.Drawing.Point(115, 76);
            this.txt_passw_apn_1.Name = "txt_passw_apn_1";
            this.txt_passw_apn_1.Size = new System.Drawing.Size(195, 20);
            this.txt_passw_apn_1.TabIndex = 9;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(325, 79);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 13);
            this.label29.TabIndex = 10;
            this.label29.Text = "Password APN 2";
            // 
            // txt_passw_apn_2
            // 
            this.txt_passw_apn_2.Location = new System.Drawing.Point(430, 76);
            this.txt_passw_apn_2.Name = "txt_passw_apn_2";
            this.txt_passw_apn_2.Size = new System.Drawing.Size(195, 20);
            this.txt_passw_apn_2.TabIndex = 11;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 106);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(100, 13);
            this.label32.TabIndex = 12;
            this.label32.Text = "SMTP 1";
            // 
            // txt_smtp_1
            // 
            this.txt_smtp_1.Location = new System.Drawing.Point(115, 103);
            this.txt_smtp_1.Name = "txt_smtp_1";
            this.txt_smtp_1.Size = new System.Drawing.Size(195, 20);
            this.txt_smtp_1.TabIndex = 13;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(325, 106);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "SMTP 2";
            // 
            // txt_smtp_2
            // 
            this.txt_smtp_2.Location = new System.Drawing.Point(430, 103);
            this.txt_smtp_2.Name = "txt_smtp_2";
            this.txt_smtp_2.Size = new System.Drawing.Size(195, 20);
            this.txt_smtp_2.TabIndex = 15;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 133);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 13);
            this.label33.TabIndex = 16;
            this.label33.Text = "Utente SMTP 1";
            // 
            // txt_user_smtp_1
            // 
            this.txt_user_smtp_1.Location = new System.Drawing.Point(115, 130);
            this.txt_user_smtp_1.Name = "txt_user_smtp_1";
            this.txt_user_smtp_1.Size = new System.Drawing.Size(195, 20);
            this.txt_user_smtp_1.TabIndex = 17;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(325, 133);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 13);
            this.label36.TabIndex = 18;
            this.label36.Text = "Utente SMTP 2";
            // 
            // txt_user_smtp_2
            // 
            this.txt_user_smtp_2.Location = new System.Drawing.Point(430, 130);
            this.txt_user_smtp_2.Name = "txt_user_smtp_2";
            this.txt_user_smtp_2.Size = new System.Drawing.Size(195, 20);
            this.txt_user_smtp_2.TabIndex = 19;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 160);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 13);
            this.label34.TabIndex = 20;
            this.label34.Text = "Password SMTP 1";
            // 
            // txt_passw_smtp_1
            // 
            this.txt_passw_smtp_1.Location = new System.Drawing.Point(115, 157);
            this.txt_passw_smtp_1.Name = "txt_passw_smtp_1";
            this.txt_passw_smtp_1.Size = new System.Drawing.Size(195, 20);
            this.txt_passw_smtp_1.TabIndex = 21;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(325, 160);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 13);
            this.label35.TabIndex = 22;
            this.label35.Text = "Password SMTP 2";
            // 
            // txt_passw_smtp_2
            // 
            this.txt_passw_smtp_2.Location = new System.Drawing.Point(430, 157);
            this.txt_passw_smtp_2.Name = "txt_passw_smtp_2";
            this.txt_passw_smtp_2.Size = new System.Drawing.Size(195, 20);
            this.txt_passw_smtp_2.TabIndex = 23;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 187);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 13);
            this.label38.TabIndex = 24;
            this.label38.Text = "Mittente";
            // 
            // txt_sender_addr
            // 
            this.txt_sender_addr.Location = new System.Drawing.Point(115, 184);
            this.txt_sender_addr.Name = "txt_sender_addr";
            this.txt_sender_addr.Size = new System.Drawing.Size(510, 20);
            this.txt_sender_addr.TabIndex = 25;
            // 
            // groupBoxEX2
            // 
            this.groupBoxEX2.Controls.Add(this.label39);
            this.groupBoxEX2.Controls.Add(this.txt_avs_manager_1);
            this.groupBoxEX2.Controls.Add(this.label40);
            this.groupBoxEX2.Controls.Add(this.txt_avs_port_1);
            this.groupBoxEX2.Controls.Add(this.label41);
            this.groupBoxEX2.Controls.Add(this.txt_avs_manager_2);
            this.groupBoxEX2.Controls.Add(this.label42);
            this.groupBoxEX2.Controls.Add(this.txt_avs_port_2);
            this.groupBoxEX2.Controls.Add(this.label43);
            this.groupBoxEX2.Controls.Add(this.txt_input_socket_port);
            this.groupBoxEX2.Controls.Add(this.label44);
            this.groupBoxEX2.Controls.Add(this.txt_avs_manager_panel_id);
            this.groupBoxEX2.Location = new System.Drawing.Point(6, 232);
            this.groupBoxEX2.Name = "groupBoxEX2";
            this.groupBoxEX2.Size = new System.Drawing.Size(640, 140);
            this.groupBoxEX2.TabIndex = 1;
            this.groupBoxEX2.TabStop = false;
            this.groupBoxEX2.Text = "AVS manager";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 25);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(140, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "AVS manager 1";
            // 
            // txt_avs_manager_1
            // 
            this.txt_avs_manager_1.Location = new System.Drawing.Point(160, 22);
            this.txt_avs_manager_1.Name = "txt_avs_manager_1";
            this.txt_avs_manager_1.Size = new System.Drawing.Size(250, 20);
            this.txt_avs_manager_1.TabIndex = 1;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(420, 25);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(50, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Porta";
            // 
            // txt_avs_port_1
            // 
            this.txt_avs_port_1.Location = new System.Drawing.Point(475, 22);
            this.txt_avs_port_1.Name = "txt_avs_port_1";
            this.txt_avs_port_1.Size = new System.Drawing.Size(60, 20);
            this.txt_avs_port_1.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 52);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(140, 13);
            this.label41.TabIndex = 4;
            this.label41.Text = "AVS manager 2";
            // 
            // txt_avs_manager_2
            // 
            this.txt_avs_manager_2.Location = new System.Drawing.Point(160, 49);
            this.txt_avs_manager_2.Name = "txt_avs_manager_2";
            this.txt_avs_manager_2.Size = new System.Drawing.Size(250, 20);
            this.txt_avs_manager_2.TabIndex = 5;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(420, 52);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(50, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "Porta";
            // 
            // txt_avs_port_2
            // 
            this.txt_avs_port_2.Location = new System.Drawing.Point(475, 49);
            this.txt_avs_port_2.Name = "txt_avs_port_2";
            this.txt_avs_port_2.Size = new System.Drawing.Size(60, 20);
            this.txt_avs_port_2.TabIndex = 7;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 79);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(140, 13);
            this.label43.TabIndex = 8;
            this.label43.Text = "Porta socket ingresso";
            // 
            // txt_input_socket_port
            // 
            this.txt_input_socket_port.Location = new System.Drawing.Point(160, 76);
            this.txt_input_socket_port.Name = "txt_input_socket_port";
            this.txt_input_socket_port.Size = new System.Drawing.Size(60, 20);
            this.txt_input_socket_port.TabIndex = 9;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 106);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(140, 13);
            this.label44.TabIndex = 10;
            this.label44.Text = "Id centrale AVS";
            // 
            // txt_avs_manager_panel_id
            // 
            this.txt_avs_manager_panel_id.Location = new System.Drawing.Point(160, 103);
            this.txt_avs_manager_panel_id.Name = "txt_avs_manager_panel_id";
            this.txt_avs_manager_panel_id.Size = new System.Drawing.Size(150, 20);
            this.txt_avs_manager_panel_id.TabIndex = 11;
            // 
            // tabSubPageStringhe
            // 
            this.tabSubPageStringhe.Controls.Add(this.tabSubStringheUtenti);
            this.tabSubPageStringhe.Controls.Add(this.tabSubStringheZone);
            this.tabSubPageStringhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubPageStringhe.Name = "tabSubPageStringhe";
            this.tabSubPageStringhe.Size = new System.Drawing.Size(960, 600);
            this.tabSubPageStringhe.SelectedIndex = 0;
            this.tabSubPageStringhe.TabIndex = 0;
            // 
            // tabSubStringheUtenti
            // 
            this.tabSubStringheUtenti.Controls.Add(this.dg_stringhe_utenti);
            this.tabSubStringheUtenti.Location = new System.Drawing.Point(4, 22);
            this.tabSubStringheUtenti.Name = "tabSubStringheUtenti";
            this.tabSubStringheUtenti.Size = new System.Drawing.Size(952, 574);
            this.tabSubStringheUtenti.TabIndex = 0;
            this.tabSubStringheUtenti.Text = "Utenti";
            this.tabSubStringheUtenti.UseVisualStyleBackColor = true;
            // 
            // tabSubStringheZone
            // 
            this.tabSubStringheZone.Controls.Add(this.dg_stringhe_zone);
            this.tabSubStringheZone.Location = new System.Drawing.Point(4, 22);
            this.tabSubStringheZone.Name = "tabSubStringheZone";
            this.tabSubStringheZone.Size = new System.Drawing.Size(952, 574);
            this.tabSubStringheZone.TabIndex = 1;
            this.tabSubStringheZone.Text = "Zone";
            this.tabSubStringheZone.UseVisualStyleBackColor = true;
            // 
            // dg_stringhe_utenti
            // 
            this.dg_stringhe_utenti.AllowUserToAddRows = false;
            this.dg_stringhe_utenti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_stringhe_utenti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_str_utente_num,
            this.dgc_str_utenti_str});
            this.dg_stringhe_utenti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_stringhe_utenti.Name = "dg_stringhe_utenti";
            this.dg_stringhe_utenti.Size = new System.Drawing.Size(960, 600);
            this.dg_stringhe_utenti.TabIndex = 0;
            // 
            // dgc_str_utente_num
            // 
            this.dgc_str_utente_num.FillWeight = 30F;
            this.dgc_str_utente_num.HeaderText = "Utente";
            this.dgc_str_utente_num.Name = "dgc_str_utente_num";
            // 
            // dgc_str_utenti_str
            // 
            this.dgc_str_utenti_str.FillWeight = 70F;
            this.dgc_str_utenti_str.HeaderText = "Descrizione";
            this.dgc_str_utenti_str.Name = "dgc_str_utenti_str";
            // 
            // dg_stringhe_zone
            // 
            this.dg_stringhe_zone.AllowUserToAddRows = false;
            this.dg_stringhe_zone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_stringhe_zone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dg_str_zone_code,
            this.dg_str_zone_string});
            this.dg_stringhe_zone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_stringhe_zone.Name = "dg_stringhe_zone";
            this.dg_stringhe_zone.Size = new System.Drawing.Size(960, 600);
            this.dg_stringhe_zone.TabIndex = 0;
            // 
            // dg_str_zone_code
            // 
            this.dg_str_zone_code.FillWeight = 30F;
            this.dg_str_zone_code.HeaderText = "Zona";
            this.dg_str_zone_code.Name = "dg_str_zone_code";
            // 
            // dg_str_zone_string
            // 
            this.dg_str_zone_string.FillWeight = 70F;
            this.dg_str_zone_string.HeaderText = "Descrizione";
            this.dg_str_zone_string.Name = "dg_str_zone_string";
            // 
            // mnuChek
            // 
            this.mnuChek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selezionaTuttoToolStripMenuItem,
            this.selezionaNessunoToolStripMenuItem,
            this.invertiSelezioneToolStripMenuItem,
            this.selezionePersonalizzataToolStripMenuItem});
            this.mnuChek.Name = "mnuChek";
            this.mnuChek.Size = new System.Drawing.Size(200, 92);
            // 
            // selezionaTuttoToolStripMenuItem
            // 
            this.selezionaTuttoToolStripMenuItem.Name = "selezionaTuttoToolStripMenuItem";
            this.selezionaTuttoToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.selezionaTuttoToolStripMenuItem.Text = "Seleziona tutto";
            this.selezionaTuttoToolStripMenuItem.Click += new System.EventHandler(this.selezionaTuttoToolStripMenuItem_Click);
            // 
            // selezionaNessunoToolStripMenuItem
            // 
            this.selezionaNessunoToolStripMenuItem.Name = "selezionaNessunoToolStripMenuItem";
            this.selezionaNessunoToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.selezionaNessunoToolStripMenuItem.Text = "Seleziona nessuno";
            this.selezionaNessunoToolStripMenuItem.Click += new System.EventHandler(this.selezionaNessunoToolStripMenuItem_Click);
            // 
            // invertiSelezioneToolStripMenuItem
            // 
            this.invertiSelezioneToolStripMenuItem.Name = "invertiSelezioneToolStripMenuItem";
            this.invertiSelezioneToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.invertiSelezioneToolStripMenuItem.Text = "Inverti selezione";
            this.invertiSelezioneToolStripMenuItem.Click += new System.EventHandler(this.invertiSelezioneToolStripMenuItem_Click);
            // 
            // selezionePersonalizzataToolStripMenuItem
            // 
            this.selezionePersonalizzataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxDa,
            this.toolStripTextBoxA,
            this.selezionaToolStripMenuItem,
            this.deselezionaToolStripMenuItem});
            this.selezionePersonalizzataToolStripMenuItem.Name = "selezionePersonalizzataToolStripMenuItem";
            this.selezionePersonalizzataToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.selezionePersonalizzataToolStripMenuItem.Text = "Selezione personalizzata";
            // 
            // toolStripTextBoxDa
            // 
            this.toolStripTextBoxDa.Name = "toolStripTextBoxDa";
            this.toolStripTextBoxDa.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxDa.ToolTipText = "Da";
            // 
            // toolStripTextBoxA
            // 
            this.toolStripTextBoxA.Name = "toolStripTextBoxA";
            this.toolStripTextBoxA.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxA.ToolTipText = "A";
            // 
            // selezionaToolStripMenuItem
            // 
            this.selezionaToolStripMenuItem.Name = "selezionaToolStripMenuItem";
            this.selezionaToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.selezionaToolStripMenuItem.Text = "Seleziona";
            this.selezionaToolStripMenuItem.Click += new System.EventHandler(this.selezionaToolStripMenuItem_Click);
            // 
            // deselezionaToolStripMenuItem
            // 
            this.deselezionaToolStripMenuItem.Name = "deselezionaToolStripMenuItem";
            this.deselezionaToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.deselezionaToolStripMenuItem.Text = "Deseleziona";
            this.deselezionaToolStripMenuItem.Click += new System.EventHandler(this.deselezionaToolStripMenuItem_Click);
            // 
            // ctrlProgrammaEE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "ctrlProgrammaEE";
            this.Size = new System.Drawing.Size(960, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dg_stringhe_zone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_stringhe_utenti)).EndInit();
            this.tabSubStringheZone.ResumeLayout(false);
            this.tabSubStringheZone.PerformLayout();
            this.tabSubStringheUtenti.ResumeLayout(false);
            this.tabSubStringheUtenti.PerformLayout();
            this.tabSubPageStringhe.ResumeLayout(false);
            this.groupBoxEX2.ResumeLayout(false);
            this.groupBoxEX2.PerformLayout();
            this.groupBoxEX1.ResumeLayout(false);
            this.groupBoxEX1.PerformLayout();
            this.tabPageTelIp.ResumeLayout(false);
            this.tabPageTelIp.PerformLayout();
            this.tabSucCodeCodici.ResumeLayout(false);
            this.tabSucCodeCodici.PerformLayout();
            this.tabSubPageCodici.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numOcTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodiceFastTamper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodifica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeCodiceFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLineeRitardo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_mese_scad_sim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptMinCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptSquilli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptRip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTelOptPausa)).EndInit();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.grpRicevitoreIp.ResumeLayout(false);
            this.grpRicevitoreIp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNTelTentativi)).EndInit();
            this.grpTelParam.ResumeLayout(false);
            this.grpTelParam.PerformLayout();
            this.tabPageTelOpzioni.ResumeLayout(false);
            this.tabPageTelOpzioni.PerformLayout();
            this.tabPageTelnProfili.ResumeLayout(false);
            this.tabPageTelnProfili.PerformLayout();
            this.tabPanelTelefonico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_minuts_autotest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_autotest)).EndInit();
            this.groupBoxEX3.ResumeLayout(false);
            this.groupBoxEX3.PerformLayout();
            this.tabPageStringhe.ResumeLayout(false);
            this.tabPageStringhe.PerformLayout();
            this.tabPageCodici.ResumeLayout(false);
            this.tabPageCodici.PerformLayout();
            this.tabPageOc.ResumeLayout(false);
            this.tabPageOc.PerformLayout();
            this.tabPageLinee.ResumeLayout(false);
            this.tabPageLinee.PerformLayout();
            this.tabPageTelefonico.ResumeLayout(false);
            this.tabPageTelefonico.PerformLayout();
            this.tabPageInstallazione.ResumeLayout(false);
            this.tabPageInstallazione.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.mnuChek.ResumeLayout(false);
            this.mnuChek.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
