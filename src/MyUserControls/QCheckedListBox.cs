/*
 * Overrides item painting for a CheckedListBox so that callers can give single rows their own
 * brush and font style, keyed by row index. For each row, OnDrawItem looks up both maps, falls
 * back to the event's fore colour and a regular style, paints a square check area as tall as the
 * row, and then draws the item text to its right. Overrides stay in place until
 * ResetCustomProperty clears them, and they follow the index, not the item.
 */
namespace Zenlatro.MyUserControls {
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Collections.Generic;

  public class QCheckedListBox : CheckedListBox {
  	
  	/// <summary>
  	/// Brushes stored here belong to the caller: OnDrawItem uses them but never disposes them.
  	/// </summary>
  	private Dictionary<int, Brush> ht_colore_riga = new Dictionary<int, Brush>();
  	private Dictionary<int, FontStyle> ht_font_style = new Dictionary<int, FontStyle>();
  	
  	public void ResetCustomProperty() {
  		ht_colore_riga.Clear();
  		ht_font_style.Clear();
  	}
  	
  	public void SetColoreRiga(int numeroRiga, Brush brush) {
  		if (ht_colore_riga.ContainsKey(numeroRiga)==true) {
  			ht_colore_riga[numeroRiga]=brush;
  		} else {
  			ht_colore_riga.Add(numeroRiga, brush);
  		}
  	}
  	
  	public void SetFontRiga(int numeroRiga, FontStyle fs) {
  		if (ht_font_style.ContainsKey(numeroRiga)==true) {
  			ht_font_style[numeroRiga]=fs;
  		} else {
  			ht_font_style.Add(numeroRiga, fs);
  		}
  	}
  	
  	/// <summary>
  	/// A row that has both a colour and a style is counted twice, once in each map.
  	/// </summary>
  	public int CustomCount() {
  		return ht_font_style.Count + ht_colore_riga.Count;
  	}
  	
  	protected override void OnDrawItem(DrawItemEventArgs e) {
      if (e.Index < 0) return;

      e.DrawBackground();
	  
	  FontStyle fs = FontStyle.Regular;
	  
	  if (ht_font_style.ContainsKey(e.Index)==true) {
	  	fs = ht_font_style[e.Index];
	  }
	  
	  Font fs2 = new Font(e.Font.FontFamily, e.Font.Size, fs);
	  
	  Brush br = new SolidBrush(e.ForeColor); 
	  if (ht_colore_riga.ContainsKey(e.Index)==true) {
	  	// The default brush is released at once because the row's stored brush replaces it.
	  	br.Dispose();
	  	br = ht_colore_riga[e.Index];
	  }

      
      
      // The check area is a square as wide as the row is high, so a 16-pixel row gets a 16x16 box
      // and its text starts at X+16.
      Rectangle cbRectangle = new Rectangle(e.Bounds.X, e.Bounds.Y,
                                      e.Bounds.Height, e.Bounds.Height);
      
      e.Graphics.FillRectangle(SystemBrushes.Window, cbRectangle);
      
      int checkBoxStyle = 1;
      if (checkBoxStyle==1) {
      	if (CheckedIndices.Contains(e.Index)) {
        	ControlPaint.DrawMenuGlyph(e.Graphics, cbRectangle, MenuGlyph.Checkmark);
        }
      	// The outline is 2 pixels smaller than the box, which keeps its right and bottom edges
      	// inside the filled square.
      	e.Graphics.DrawRectangle(Pens.Black, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
      } else if (checkBoxStyle==2) {
      	if (CheckedIndices.Contains(e.Index)) {
        	ControlPaint.DrawMenuGlyph(e.Graphics, cbRectangle, MenuGlyph.Checkmark);
        }
      	e.Graphics.DrawEllipse(Pens.Black, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
      } else if (checkBoxStyle==3) {
      	e.Graphics.DrawEllipse(Pens.Black, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
      	if (Enabled==false) {
	        e.Graphics.FillEllipse(Brushes.LightGray, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
      	} else if (CheckedIndices.Contains(e.Index)) {
	       e.Graphics.FillEllipse(Brushes.LightGreen, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
	    } else {
	        e.Graphics.FillEllipse(Brushes.LightCoral, cbRectangle.X, cbRectangle.Y, 
                    cbRectangle.Width-2, cbRectangle.Height-2); 
	    }
      }
      
      
      if ((e.Index>=0) && (e.Index<this.Items.Count)) {
      	e.Graphics.DrawString(this.Items[e.Index].ToString(), fs2, br, cbRectangle.Right, e.Bounds.Y);	
      }
      fs2.Dispose();
      // Only the brush created in this method is disposed, because a stored row brush must stay
      // usable for later repaints.
      if (ht_colore_riga.ContainsKey(e.Index)==false) br.Dispose();
      
    }
  }
}
