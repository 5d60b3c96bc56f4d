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
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblEEprom = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlContenuto = new System.Windows.Forms.Panel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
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
            this.Name = "FrmPrincipale";
            this.Text = "Zenlatro";
            this.Load += new System.EventHandler(this.FrmPrincipale_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblEEprom;
        private System.Windows.Forms.Panel pnlContenuto;
    }
}
