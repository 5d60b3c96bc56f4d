/*
 * Modal dialog that asks for a TCP address and port, prefilled from the IndirizzoCentrale and
 * PortaCentrale app settings. OK builds a ConnessioneTcp into Connection and sets premuto_ok
 * before closing. Cancel closes with both left unset, so callers check premuto_ok after ShowDialog
 * returns.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using CoreLib.Connections;

namespace CoreLib.Forms
{
    /// <summary>
    /// Scelta del collegamento con la centrale: indirizzo e porta TCP (predefiniti dal file di configurazione)
    /// </summary>
    public class FrmChooseConnection : Form
    {
        public bool premuto_ok = false;
        public IConnectable Connection;

        public FrmChooseConnection(Form principale)
        {
            InitializeComponent();
            Owner = principale;
            txtIndirizzo.Text = ConfigurationManager.AppSettings["IndirizzoCentrale"];
            // The setting must fall within the 1 to 65535 range set in InitializeComponent,
            // otherwise assigning Value throws.
            numPorta.Value = Convert.ToInt32(ConfigurationManager.AppSettings["PortaCentrale"]);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Connection = new ConnessioneTcp(txtIndirizzo.Text, (int)numPorta.Value);
            premuto_ok = true;
            Close();
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Codice generato da Progettazione Windows Form

        private Label lblIndirizzo;
        private TextBox txtIndirizzo;
        private Label lblPorta;
        private NumericUpDown numPorta;
        private Button btnOk;
        private Button btnAnnulla;

        private void InitializeComponent()
        {
            this.lblIndirizzo = new System.Windows.Forms.Label();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.lblPorta = new System.Windows.Forms.Label();
            this.numPorta = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPorta)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIndirizzo
            // 
            this.lblIndirizzo.AutoSize = true;
            this.lblIndirizzo.Location = new System.Drawing.Point(12, 15);
            this.lblIndirizzo.Name = "lblIndirizzo";
            this.lblIndirizzo.Text = "Indirizzo centrale";
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.Location = new System.Drawing.Point(120, 12);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.Size = new System.Drawing.Size(150, 20);
            this.txtIndirizzo.TabIndex = 0;
            // 
            // lblPorta
            // 
            this.lblPorta.AutoSize = true;
            this.lblPorta.Location = new System.Drawing.Point(12, 41);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Text = "Porta";
            // 
            // numPorta
            // 
            this.numPorta.Location = new System.Drawing.Point(120, 38);
            this.numPorta.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPorta.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPorta.Name = "numPorta";
            this.numPorta.Size = new System.Drawing.Size(80, 20);
            this.numPorta.TabIndex = 1;
            this.numPorta.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(114, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(195, 72);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 25);
            this.btnAnnulla.TabIndex = 3;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // FrmChooseConnection
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnnulla;
            this.ClientSize = new System.Drawing.Size(284, 109);
            this.Controls.Add(this.lblIndirizzo);
            this.Controls.Add(this.txtIndirizzo);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.numPorta);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChooseConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Collegamento con la centrale";
            ((System.ComponentModel.ISupportInitialize)(this.numPorta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
