namespace Zenlatro.Windows
{
    partial class FrmPrincipale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuProgrammazione = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllineaPC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllineaCentrale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFonie = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblEEprom = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlContenuto = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProgrammazione,
            this.mnuAllineaPC,
            this.mnuAllineaCentrale,
            this.mnuSpot,
            this.mnuFonie});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // mnuProgrammazione
            // 
            this.mnuProgrammazione.Name = "mnuProgrammazione";
            this.mnuProgrammazione.Text = "Programmazione";
            this.mnuProgrammazione.Click += new System.EventHandler(this.mnuProgrammazione_Click);
            // 
            // mnuAllineaPC
            // 
            this.mnuAllineaPC.Name = "mnuAllineaPC";
            this.mnuAllineaPC.Text = "Allinea PC";
            this.mnuAllineaPC.Click += new System.EventHandler(this.mnuAllineaPC_Click);
            // 
            // mnuAllineaCentrale
            // 
            this.mnuAllineaCentrale.Name = "mnuAllineaCentrale";
            this.mnuAllineaCentrale.Text = "Allinea centrale";
            this.mnuAllineaCentrale.Click += new System.EventHandler(this.mnuAllineaCentrale_Click);
            // 
            // mnuSpot
            // 
            this.mnuSpot.Name = "mnuSpot";
            this.mnuSpot.Text = "Spot";
            this.mnuSpot.Click += new System.EventHandler(this.mnuSpot_Click);
            // 
            // mnuFonie
            // 
            this.mnuFonie.Name = "mnuFonie";
            this.mnuFonie.Text = "Fonie";
            this.mnuFonie.Click += new System.EventHandler(this.mnuFonie_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblEEprom});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // lblEEprom
            // 
            this.lblEEprom.Name = "lblEEprom";
            this.lblEEprom.Size = new System.Drawing.Size(46, 17);
            this.lblEEprom.Text = "EEPROM";
            // 
            // pnlContenuto
            // 
            this.pnlContenuto.AutoScroll = true;
            this.pnlContenuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenuto.Location = new System.Drawing.Point(0, 24);
            this.pnlContenuto.Name = "pnlContenuto";
            this.pnlContenuto.Size = new System.Drawing.Size(1000, 654);
            this.pnlContenuto.TabIndex = 1;
            // 
            // FrmPrincipale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlContenuto);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmPrincipale";
            this.Text = "Zenlatro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipale_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrincipale_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuProgrammazione;
        private System.Windows.Forms.ToolStripMenuItem mnuAllineaPC;
        private System.Windows.Forms.ToolStripMenuItem mnuAllineaCentrale;
        private System.Windows.Forms.ToolStripMenuItem mnuSpot;
        private System.Windows.Forms.ToolStripMenuItem mnuFonie;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblEEprom;
        private System.Windows.Forms.Panel pnlContenuto;
    }
}
