/*
 * Turns the typed text into speech and saves it as a WAV file. The button handler skips blank text
 * and asks for a file name. It then calls SalvaWav and reports either success or the exception
 * message in a message box.
 */
using System;
using System.Speech.AudioFormat;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace CoreLib.PopUp
{
    /// <summary>
    /// Crea una fonia da un testo: il testo pronunciato è salvato in un file WAV (8 kHz, mono)
    /// </summary>
    public class FrmSpeech : Form
    {
        public FrmSpeech()
        {
            InitializeComponent();
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            if (txtTesto.Text.Trim() == "") return;
            saveFileDialog.Filter = "WAV files (*.wav)|*.wav";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                SalvaWav(saveFileDialog.FileName);
                MessageBox.Show("File salvato", "Fonia da testo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Impossibile creare la fonia:\n" + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void SalvaWav(string file)
        {
            using (SpeechSynthesizer sintesi = new SpeechSynthesizer())
            {
                // The output is set before Speak, so the audio goes to the file as 8000 Hz, 16-bit
                // mono instead of to the default device.
                sintesi.SetOutputToWaveFile(file, new SpeechAudioFormatInfo(8000, AudioBitsPerSample.Sixteen, AudioChannel.Mono));
                // Speak is synchronous, so the whole text has been written when the using block
                // disposes the synthesizer.
                sintesi.Speak(txtTesto.Text);
            }
        }

        #region Codice generato da Progettazione Windows Form

        internal TextBox txtTesto;
        private Button btnSalva;
        private SaveFileDialog saveFileDialog;

        private void InitializeComponent()
        {
            this.txtTesto = new System.Windows.Forms.TextBox();
            this.btnSalva = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // txtTesto
            // 
            this.txtTesto.Location = new System.Drawing.Point(12, 12);
            this.txtTesto.Multiline = true;
            this.txtTesto.Name = "txtTesto";
            this.txtTesto.Size = new System.Drawing.Size(360, 100);
            this.txtTesto.TabIndex = 0;
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(252, 118);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(120, 28);
            this.btnSalva.TabIndex = 1;
            this.btnSalva.Text = "Salva come WAV...";
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // FrmSpeech
            // 
            this.ClientSize = new System.Drawing.Size(384, 158);
            this.Controls.Add(this.txtTesto);
            this.Controls.Add(this.btnSalva);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpeech";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fonia da testo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
