using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CoreLib.Connections;
using static CoreLib.Connections.ProtocolloA4;
using CoreLib.PopUp;
using QSoft;
using System.Speech.Synthesis;
using System.ComponentModel;

namespace Zenlatro.Windows.Panels
{
    public partial class ctrlFonie
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                Disconnetti();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo di supporto per Progettazione - non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnWriteMain = new System.Windows.Forms.Button();
            this.pgBar = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddFonia = new System.Windows.Forms.Button();
            this.btnGestFonie = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgw_add_fonia = new System.ComponentModel.BackgroundWorker();
            this.bgw_write_principali = new System.ComponentModel.BackgroundWorker();
            this.grpGest = new System.Windows.Forms.GroupBox();
            this.btnSaveGest = new System.Windows.Forms.Button();
            this.btnEliminaTutte = new System.Windows.Forms.Button();
            this.dgGest = new System.Windows.Forms.DataGridView();
            this.dgc_nf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_dw = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnReadAllSys = new System.Windows.Forms.Button();
            this.bgw_download_fonie = new System.ComponentModel.BackgroundWorker();
            this.grpCodici = new System.Windows.Forms.GroupBox();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpOp = new System.Windows.Forms.GroupBox();
            this.lblOp = new System.Windows.Forms.Label();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.tmr_ask_alive = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnSpeech = new System.Windows.Forms.Button();
            this.btnRecSound = new System.Windows.Forms.Button();
            this.lblDownload35 = new System.Windows.Forms.LinkLabel();
            this.btnShowCodici = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpGest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).BeginInit();
            this.grpCodici.SuspendLayout();
            this.grpOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnWriteMain);
            this.groupBox1.Location = new System.Drawing.Point(427, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fonie  PRINCIPALI";
            this.groupBox1.Visible = false;
            // 
            // btnWriteMain
            // 
            this.btnWriteMain.Image = global::Zenlatro.Properties.Resources.amarok;
            this.btnWriteMain.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnWriteMain.Location = new System.Drawing.Point(6, 31);
            this.btnWriteMain.Name = "btnWriteMain";
            this.btnWriteMain.Size = new System.Drawing.Size(188, 52);
            this.btnWriteMain.TabIndex = 0;
            this.btnWriteMain.Text = "Aggiorna fonie \r\nprincipali";
            this.btnWriteMain.UseVisualStyleBackColor = true;
            this.btnWriteMain.Click += new System.EventHandler(this.btnWriteMain_Click);
            // 
            // pgBar
            // 
            this.pgBar.Location = new System.Drawing.Point(9, 120);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new System.Drawing.Size(155, 12);
            this.pgBar.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddFonia);
            this.groupBox2.Controls.Add(this.btnGestFonie);
            this.groupBox2.Location = new System.Drawing.Point(9, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(412, 116);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fonie  PERSONALIZZATE";
            // 
            // btnAddFonia
            // 
            this.btnAddFonia.Image = global::Zenlatro.Properties.Resources.juk;
            this.btnAddFonia.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAddFonia.Location = new System.Drawing.Point(6, 31);
            this.btnAddFonia.Name = "btnAddFonia";
            this.btnAddFonia.Size = new System.Drawing.Size(188, 52);
            this.btnAddFonia.TabIndex = 0;
            this.btnAddFonia.Text = "Aggiungi singola\r\nfonia\r\n";
            this.btnAddFonia.UseVisualStyleBackColor = true;
            this.btnAddFonia.Click += new System.EventHandler(this.btnAddFonia_Click);
            // 
            // btnGestFonie
            // 
            this.btnGestFonie.Image = global::Zenlatro.Properties.Resources.artscontrol;
            this.btnGestFonie.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGestFonie.Location = new System.Drawing.Point(200, 32);
            this.btnGestFonie.Name = "btnGestFonie";
            this.btnGestFonie.Size = new System.Drawing.Size(188, 51);
            this.btnGestFonie.TabIndex = 1;
            this.btnGestFonie.Text = "Gestisci archivio\r\nfonie centrale\r\n";
            this.btnGestFonie.UseVisualStyleBackColor = true;
            this.btnGestFonie.Click += new System.EventHandler(this.btnGestFonie_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // bgw_add_fonia
            // 
            this.bgw_add_fonia.WorkerReportsProgress = true;
            this.bgw_add_fonia.WorkerSupportsCancellation = true;
            this.bgw_add_fonia.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_add_fonia_DoWork);
            this.bgw_add_fonia.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_add_fonia_ProgressChanged);
            // 
            // bgw_write_principali
            // 
            this.bgw_write_principali.WorkerReportsProgress = true;
            this.bgw_write_principali.WorkerSupportsCancellation = true;
            this.bgw_write_principali.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_write_principali_DoWork);
            this.bgw_write_principali.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_write_principali_ProgressChanged);
            // 
            // grpGest
            // 
            this.grpGest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpGest.Controls.Add(this.btnSaveGest);
            this.grpGest.Controls.Add(this.btnEliminaTutte);
            this.grpGest.Controls.Add(this.dgGest);
            this.grpGest.Location = new System.Drawing.Point(9, 125);
            this.grpGest.Name = "grpGest";
            this.grpGest.Size = new System.Drawing.Size(612, 478);
            this.grpGest.TabIndex = 2;
            this.grpGest.TabStop = false;
            this.grpGest.Text = "Gestione archivio fonie personalizzate";
            this.grpGest.Visible = false;
            // 
            // btnSaveGest
            // 
            this.btnSaveGest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveGest.Image = global::Zenlatro.Properties.Resources.kaboodleloop;
            this.btnSaveGest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveGest.Location = new System.Drawing.Point(468, 442);
            this.btnSaveGest.Name = "btnSaveGest";
            this.btnSaveGest.Size = new System.Drawing.Size(138, 26);
            this.btnSaveGest.TabIndex = 13;
            this.btnSaveGest.Text = "Salva modifiche";
            this.btnSaveGest.UseVisualStyleBackColor = true;
            this.btnSaveGest.Click += new System.EventHandler(this.btnSaveGest_Click);
            // 
            // btnEliminaTutte
            // 
            this.btnEliminaTutte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEliminaTutte.Image = global::Zenlatro.Properties.Resources.cancel;
            this.btnEliminaTutte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminaTutte.Location = new System.Drawing.Point(6, 440);
            this.btnEliminaTutte.Name = "btnEliminaTutte";
            this.btnEliminaTutte.Size = new System.Drawing.Size(138, 28);
            this.btnEliminaTutte.TabIndex = 10;
            this.btnEliminaTutte.Text = "Elimina TUTTE";
            this.btnEliminaTutte.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEliminaTutte.UseVisualStyleBackColor = true;
            this.btnEliminaTutte.Click += new System.EventHandler(this.btnEliminaTutte_Click);
            // 
            // dgGest
            // 
            this.dgGest.AllowUserToDeleteRows = false;
            this.dgGest.AllowUserToResizeColumns = false;
            this.dgGest.AllowUserToResizeRows = false;
            this.dgGest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgGest.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_nf,
            this.dgc_desc,
            this.dgc_dw});
            this.dgGest.Location = new System.Drawing.Point(6, 19);
            this.dgGest.Name = "dgGest";
            this.dgGest.Size = new System.Drawing.Size(600, 417);
            this.dgGest.TabIndex = 12;
            this.dgGest.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgGest_RowsAdded);
            this.dgGest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGest_CellContentClick);
            // 
            // dgc_nf
            // 
            this.dgc_nf.FillWeight = 20F;
            this.dgc_nf.HeaderText = "#";
            this.dgc_nf.Name = "dgc_nf";
            this.dgc_nf.ReadOnly = true;
            // 
            // dgc_desc
            // 
            this.dgc_desc.HeaderText = "Descrizione";
            this.dgc_desc.Name = "dgc_desc";
            // 
            // dgc_dw
            // 
            this.dgc_dw.FillWeight = 15F;
            this.dgc_dw.HeaderText = "";
            this.dgc_dw.Name = "dgc_dw";
            // 
            // btnReadAllSys
            // 
            this.btnReadAllSys.Location = new System.Drawing.Point(663, 360);
            this.btnReadAllSys.Name = "btnReadAllSys";
            this.btnReadAllSys.Size = new System.Drawing.Size(131, 23);
            this.btnReadAllSys.TabIndex = 5;
            this.btnReadAllSys.Text = "Scarica PRINCIPALI";
            this.btnReadAllSys.UseVisualStyleBackColor = true;
            this.btnReadAllSys.Visible = false;
            this.btnReadAllSys.Click += new System.EventHandler(this.btnReadAllSys_Click);
            // 
            // bgw_download_fonie
            // 
            this.bgw_download_fonie.WorkerReportsProgress = true;
            this.bgw_download_fonie.WorkerSupportsCancellation = true;
            this.bgw_download_fonie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_download_fonie_DoWork);
            this.bgw_download_fonie.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_download_fonie_ProgressChanged);
            // 
            // grpCodici
            // 
            this.grpCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCodici.Controls.Add(this.txtCodiceAcc);
            this.grpCodici.Controls.Add(this.label1);
            this.grpCodici.Controls.Add(this.txtCodiceProg);
            this.grpCodici.Controls.Add(this.label2);
            this.grpCodici.Location = new System.Drawing.Point(627, 22);
            this.grpCodici.Name = "grpCodici";
            this.grpCodici.Size = new System.Drawing.Size(170, 97);
            this.grpCodici.TabIndex = 17;
            this.grpCodici.TabStop = false;
            this.grpCodici.Text = "Credenziali di accesso";
            this.grpCodici.Visible = false;
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Location = new System.Drawing.Point(9, 32);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceAcc.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Codice Servizio Accesso:";
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Location = new System.Drawing.Point(9, 71);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(100, 20);
            this.txtCodiceProg.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Codice Servizio Programmazione";
            // 
            // grpOp
            // 
            this.grpOp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOp.Controls.Add(this.pgBar);
            this.grpOp.Controls.Add(this.lblOp);
            this.grpOp.Controls.Add(this.btnAnnulla);
            this.grpOp.Location = new System.Drawing.Point(627, 125);
            this.grpOp.Name = "grpOp";
            this.grpOp.Size = new System.Drawing.Size(170, 138);
            this.grpOp.TabIndex = 18;
            this.grpOp.TabStop = false;
            this.grpOp.Text = "Stato Operazione";
            this.grpOp.Visible = false;
            // 
            // lblOp
            // 
            this.lblOp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOp.Location = new System.Drawing.Point(6, 19);
            this.lblOp.Name = "lblOp";
            this.lblOp.Size = new System.Drawing.Size(178, 36);
            this.lblOp.TabIndex = 0;
            this.lblOp.Text = "Connessione alla centrale in corso...";
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Image = global::Zenlatro.Properties.Resources.connect_no;
            this.btnAnnulla.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAnnulla.Location = new System.Drawing.Point(9, 58);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(155, 56);
            this.btnAnnulla.TabIndex = 10;
            this.btnAnnulla.Text = "Annulla operazione";
            this.btnAnnulla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // tmr_ask_alive
            // 
            this.tmr_ask_alive.Enabled = true;
            this.tmr_ask_alive.Interval = 15000;
            this.tmr_ask_alive.Tick += new System.EventHandler(this.tmr_ask_alive_Tick);
            // 
            // btnSpeech
            // 
            this.btnSpeech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeech.Image = global::Zenlatro.Properties.Resources.package_editors;
            this.btnSpeech.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSpeech.Location = new System.Drawing.Point(636, 489);
            this.btnSpeech.Name = "btnSpeech";
            this.btnSpeech.Size = new System.Drawing.Size(155, 54);
            this.btnSpeech.TabIndex = 20;
            this.btnSpeech.Text = "Crea Fonia";
            this.btnSpeech.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSpeech.UseVisualStyleBackColor = true;
            this.btnSpeech.Visible = false;
            this.btnSpeech.Click += new System.EventHandler(this.btnSpeech_Click);
            // 
            // btnRecSound
            // 
            this.btnRecSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecSound.Image = global::Zenlatro.Properties.Resources.kmixdocked;
            this.btnRecSound.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRecSound.Location = new System.Drawing.Point(636, 549);
            this.btnRecSound.Name = "btnRecSound";
            this.btnRecSound.Size = new System.Drawing.Size(155, 54);
            this.btnRecSound.TabIndex = 19;
            this.btnRecSound.Text = "Registra Fonia";
            this.btnRecSound.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRecSound.UseVisualStyleBackColor = true;
            this.btnRecSound.Click += new System.EventHandler(this.btnRecSound_Click);
            // 
            // lblDownload35
            // 
            this.lblDownload35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload35.Location = new System.Drawing.Point(617, 458);
            this.lblDownload35.Name = "lblDownload35";
            this.lblDownload35.Size = new System.Drawing.Size(183, 28);
            this.lblDownload35.TabIndex = 21;
            this.lblDownload35.TabStop = true;
            this.lblDownload35.Text = "Scarica .Net 3.5 \r\n(abilita la creazione di fonie da testo)";
            this.lblDownload35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownload35.Visible = false;
            this.lblDownload35.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDownload35_LinkClicked);
            // 
            // btnShowCodici
            // 
            this.btnShowCodici.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowCodici.Location = new System.Drawing.Point(627, 0);
            this.btnShowCodici.Name = "btnShowCodici";
            this.btnShowCodici.Size = new System.Drawing.Size(131, 23);
            this.btnShowCodici.TabIndex = 22;
            this.btnShowCodici.Text = "Mostra Codici";
            this.btnShowCodici.UseVisualStyleBackColor = true;
            this.btnShowCodici.Click += new System.EventHandler(this.btnShowCodici_Click);
            // 
            // ctrlFonie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnShowCodici);
            this.Controls.Add(this.lblDownload35);
            this.Controls.Add(this.btnSpeech);
            this.Controls.Add(this.btnRecSound);
            this.Controls.Add(this.grpOp);
            this.Controls.Add(this.grpCodici);
            this.Controls.Add(this.grpGest);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnReadAllSys);
            this.Controls.Add(this.groupBox1);
            this.Name = "ctrlFonie";
            this.Size = new System.Drawing.Size(800, 606);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpGest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGest)).EndInit();
            this.grpCodici.ResumeLayout(false);
            this.grpCodici.PerformLayout();
            this.grpOp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnWriteMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnGestFonie;
        private System.Windows.Forms.Button btnAddFonia;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.ComponentModel.BackgroundWorker bgw_add_fonia;
        private System.ComponentModel.BackgroundWorker bgw_write_principali;
        private System.Windows.Forms.ProgressBar pgBar;
        private System.Windows.Forms.GroupBox grpGest;
        private System.ComponentModel.BackgroundWorker bgw_download_fonie;
        private System.Windows.Forms.Button btnReadAllSys;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Button btnEliminaTutte;
        private System.Windows.Forms.GroupBox grpCodici;
        private System.Windows.Forms.TextBox txtCodiceAcc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodiceProg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpOp;
        private System.Windows.Forms.Label lblOp;
        private System.Windows.Forms.Timer tmr_ask_alive;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnRecSound;
        private System.Windows.Forms.Button btnSpeech;
        private System.Windows.Forms.LinkLabel lblDownload35;
        private DataGridView dgGest;
        private Button btnSaveGest;
        private DataGridViewTextBoxColumn dgc_nf;
        private DataGridViewTextBoxColumn dgc_desc;
        private DataGridViewImageColumn dgc_dw;
        private Button btnShowCodici;
    }
}
