/*
 * Paints a cell's integer value as a green bar with a centred percentage label, in a DataGridView
 * column whose cell template does this painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Class
{
    /// <summary>
    /// Colonna che mostra il valore intero (0-100) delle sue celle come barra di avanzamento
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        /// <summary>
        /// Passing a DataGridViewProgressCell as the template makes each new row of the column use
        /// the progress painting.
        /// </summary>
        public DataGridViewProgressColumn() : base(new DataGridViewProgressCell())
        {
        }
    }

    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        public override Type ValueType
        {
            get { return typeof(int); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // The base cell paints background, borders and selection with an empty formatted
            // value, so its own text does not show under the percentage.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
            // Non-int values draw as 0% and the rest are clamped to 0..100; for example 150 draws
            // a full bar labelled 100%.
            int percentuale = value is int ? Math.Max(0, Math.Min(100, (int)value)) : 0;
            // The bar is inset 2 px from the left and 3 px from the top. Its width scales the
            // inner width by integer division: a cell 105 wide at 50% gives (100*50)/100 = 50 px.
            graphics.FillRectangle(Brushes.LimeGreen, cellBounds.X + 2, cellBounds.Y + 3, (cellBounds.Width - 5) * percentuale / 100, cellBounds.Height - 7);
            StringFormat centrato = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            graphics.DrawString(percentuale + "%", cellStyle.Font, Brushes.Black, cellBounds, centrato);
            centrato.Dispose();
        }
    }
}
