/*
 * Wraps a TrackBar with a 40-pixel value label on its right. Each change of the bar, whether made
 * by the user or through Value, updates the label and raises ChangeValue with this control as
 * sender.
 */
using System;
using System.Windows.Forms;
using CoreLib.EEProm;

namespace Zenlatro.MyUserControls
{
    /// <summary>
    /// Barra di scorrimento legata a un campo dell'eeprom, con il valore scritto accanto
    /// </summary>
    public class QTrackBar : UserControl
    {
        TrackBar barra = new TrackBar();
        Label lblValore = new Label();

        public BITMAP_N Bitmap;

        public event EventHandler ChangeValue;

        public QTrackBar()
        {
            barra.Dock = DockStyle.Fill;
            barra.TickStyle = TickStyle.None;
            lblValore.Dock = DockStyle.Right;
            lblValore.Width = 40;
            lblValore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // The label is added last, so docking gives it the right edge first and the bar fills
            // the space that remains.
            Controls.Add(barra);
            Controls.Add(lblValore);
            barra.ValueChanged += new EventHandler(barra_ValueChanged);
        }

        public int MinValue
        {
            get { return barra.Minimum; }
            set { barra.Minimum = value; }
        }

        public int MaxValue
        {
            get { return barra.Maximum; }
            set { barra.Maximum = value; }
        }

        public int Value
        {
            get { return barra.Value; }
            set
            {
                // A value outside MinValue to MaxValue throws here. The label is also set directly
                // because ValueChanged does not fire when the value stays the same.
                barra.Value = value;
                lblValore.Text = value.ToString();
            }
        }

        void barra_ValueChanged(object sender, EventArgs e)
        {
            lblValore.Text = barra.Value.ToString();
            if (ChangeValue != null) ChangeValue(this, e);
        }
    }
}
