/*
 * Loads EEPROM bitmap values (BITMAP_N, BITMAP8) into WinForms controls and data grid columns so
 * the panel can show and edit them. Each fill method follows one pattern: detach the control's
 * change handler through gestEventi, store the bitmap and its options as named parameters on the
 * control, set the displayed value, then reattach the handler, so setting the value does not
 * invoke it. The named parameters are what the shared handlers such as txt_TextChanged or
 * dgv_CellValueChanged receive along with each control. Grid fills key every parameter by column
 * index, and a COLUMN_LOADED_n flag makes the first call build rows while later calls only refresh
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CoreLib.EEProm;
using Zenlatro.Class;
using CoreLib.Class;
using CoreLib.Class.Utils;
using Zenlatro.MyUserControls;

namespace Zenlatro.Windows.Panels
{
  public partial class ctrlProgrammaEEInterfaccia : ctrlProgrammaEE
  {
    public ctrlProgrammaEEInterfaccia(Zenlatro.EEprom.ZenlatroEEprom eeprom) : base(eeprom)
    {
    }

		#region Metodi di riempimento controlli

    /// <summary>
    /// Does nothing for a null bitmap; otherwise the button's Checked state mirrors bit numero_bit,
    /// and the bitmap and bit index are stored on the control for rdb_CheckedChanged.
    /// </summary>
    private void FillRadioButton(RadioButton rdb, BITMAP_N bitmap, int numero_bit)
    {
      if (bitmap != null)
      {
        // Detached first because assigning Checked below would otherwise raise CheckedChanged
        // during loading.
        gestEventi.UnSet_CheckedChanged(rdb);
        gestEventi.AddParametro(rdb, "bitmap", bitmap);
        gestEventi.AddParametro(rdb, "numero_bit", numero_bit);
        
        if (bitmap.GetAt(numero_bit) == true)
          rdb.Checked = true;
        else
          rdb.Checked = false;
        
        gestEventi.Set_CheckedChanged(rdb, rdb_CheckedChanged);
      }
    }


    /// <summary>
    /// Builds one item per flag, each a FlagContainer tying the shared bitmap to that flag's mask;
    /// the item's initial check state comes from fcnt.Get(). Items are cleared first, so calling
    /// again on the same list replaces the items rather than appending to them.
    /// </summary>
    private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N bitmap, BITMAP_N[] flag)
    {
      gestEventi.UnSet_ItemCheckEventHandler(chkLst);

			chkLst.SuspendLayout();      
      chkLst.Items.Clear();

			// Clearing the items also resets the extra state a QCheckedListBox keeps.
			if (chkLst is QCheckedListBox)
				((QCheckedListBox)chkLst).ResetCustomProperty();

      for (int i = 0; i < flag.Length; i++)
      {
        FlagContainer fcnt = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);

        chkLst.Items.Add(fcnt, fcnt.Get());
      }

			gestEventi.Set_ItemCheckEventHandler(chkLst, chkList_ItemCheck);

			chkLst.ResumeLayout();

			// Evento MouseDown x gestire il context menu
			gestEventi.Set_MouseDown(chkLst, Memorizza_MouseDown);
			// The MouseDown handler and the mnuChek context menu are hooked up after the items are
			// loaded.
			gest_context.AddContextToCheckListBox(chkLst, mnuChek);
    }


    /// <summary>
    /// Variant where the flags span an array of bitmaps: flag index p runs across the bitmaps in
    /// order, and each bitmap takes ByteCount*8 consecutive flags.
    /// </summary>
    private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N[] bitmap, BITMAP_N[] flag)
    {
			gestEventi.UnSet_ItemCheckEventHandler(chkLst);

			chkLst.SuspendLayout();
      chkLst.Items.Clear();

      int p = 0;
      
      // Example with two 1-byte bitmaps and 10 flags: flag.Length/8 is 1, so k runs 0..1;
      // bitmap[0] gets flags 0..7 and bitmap[1] gets flags 8 and 9.
      for (int k = 0; k <= flag.Length / 8; k++)
			{ 
				// Skips k values that have no bitmap, such as k=2 for 16 flags and two bitmaps.
				if(bitmap.Length > k)
				{
					for (int j = 0; j < bitmap[k].ByteCount * 8; j++)
					{
						// p still advances past the last flag, so leftover bits of the final
						// bitmap add no items.
						if (p < flag.Length)
						{
              FlagContainer fcnt = new FlagContainer(bitmap[k], flag[p], flag[p].Descrizione);

							chkLst.Items.Add(fcnt, fcnt.Get());
						}

						p++;
					}
				}
			}

			gestEventi.Set_ItemCheckEventHandler(chkLst, chkList_ItemCheck);

			chkLst.ResumeLayout();

      // Evento MouseDown x gestire il context menu
			gestEventi.Set_MouseDown(chkLst, Memorizza_MouseDown);
			gest_context.AddContextToCheckListBox(chkLst, mnuChek);
    }


    /// <summary>
    /// Uses exact matching; the 0xFFFF mask is ignored because use_mask is false.
    /// </summary>
    private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag)
    {
      FillComboBox(cmb, bitmap, flag, false, 0xFFFF);
    }


    /// <summary>
    /// Lists every flag and selects the one that matches the bitmap, either exactly (fcnt.Uguale)
    /// or only on the bits in mask. If several flags match, the last one wins because the loop
    /// keeps going; if none match, nothing is selected after the Clear.
    /// </summary>
    private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag, Boolean use_mask, int mask)
    {
      gestEventi.UnSet_SelectedIndexChanged(cmb);
      
      cmb.SuspendLayout();
      
      // DropDownList limits the user to the listed flags, with no free text.
      cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.ForeColor = SystemColors.ControlText;

      cmb.Items.Clear();
      
      for (int i = 0; i < flag.Length; i++)
      {
        FlagContainer fcnt = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);
        
        cmb.Items.Add(fcnt);

        if (use_mask == true)
        {
          // The masked comparison works on copies sized like the bitmap. Example: mask 0x0F,
          // bitmap 0x35 and flag 0x05 both give 0x05 after the AND, so that flag is selected.
          BITMAP_N b_tmp_1 = new BITMAP_N(bitmap.ByteCount * 8);
          BITMAP_N b_tmp_2 = new BITMAP_N(bitmap.ByteCount * 8);

          BITMAP_N m = new BITMAP_N(bitmap.ByteCount * 8).FromInt(mask);

          b_tmp_1.CopyFrom(bitmap);
          b_tmp_2.CopyFrom(flag[i]);

          if  (b_tmp_1.GetAND(m).IntValue == b_tmp_2.GetAND(m).IntValue)
            cmb.SelectedIndex = i;
        }
        else
        {
          if (fcnt.Uguale() == true)
          {
            cmb.SelectedIndex = i;
					}
        }
      }

      // The mask settings are stored so cmb_SelectedIndexChanged can apply the same mask when
      // writing the choice back.
      gestEventi.AddParametro(cmb, "USE_MASK", use_mask);
      gestEventi.AddParametro(cmb, "MASK", mask);
      
      gestEventi.Set_SelectedIndexChanged(cmb, cmb_SelectedIndexChanged);
      
      cmb.ResumeLayout();
    }
    

    /// <summary>
    /// The range is set before Value, so the bitmap's integer value is assigned against the new
    /// limits.
    /// </summary>
    private void FillQTRackBar(QTrackBar qtb, BITMAP_N bitmap, int minimo, int massimo)
    {
		  gestEventi.UnSet_ChangeValueEvent(qtb);

      qtb.SuspendLayout();

      qtb.MinValue = minimo;
      qtb.MaxValue = massimo;
      qtb.Bitmap = bitmap;
      qtb.Value = bitmap.ToInt();
		
			gestEventi.Set_ChangeValueEvent(qtb, QTrackBar_ValueChange);

      qtb.ResumeLayout();
    }


    private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo)
    {
      FillNumericUD(nud, bitmap, minimo, massimo, false);
    }

    
    /// <summary>
    /// With oc_style the shown value is the stored value plus one, except that a bitmap with every
    /// bit set (its NOT is zero) shows 0. Example on one byte: 0x04 shows 5, and 0xFF shows 0.
    /// </summary>
    private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, bool oc_style)
    {
      // The tooltip shows the allowed range, e.g. "0...10".
      toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));

      gestEventi.UnSet_ValueChanged(nud);

      gestEventi.AddParametro(nud, "bitmap", bitmap);
			gestEventi.AddParametro(nud, "oc_style", oc_style);
			nud.ForeColor = SystemColors.ControlText;

			nud.Minimum = minimo;
      nud.Maximum = massimo;

      // NumericUpDown.Value throws when the value is outside Minimum..Maximum; the catch logs the
      // control name and falls back to the minimum. Example: range 0..10 with stored 20 shows 0.
      try 
      {
        if (oc_style == true)
        {
					if (bitmap.GetNOT().IntValue == 0)
						nud.Value = 0;
					else
						nud.Value = bitmap.ToInt() + 1;
        }
        else
        {
          nud.Value = bitmap.ToInt();
        }
      }
      catch
      {
        ZenlatroClass.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
				nud.Value = minimo;
      }

      gestEventi.Set_ValueChanged(nud, NumericUpDown_ValueChange);
    }

    
    /// <summary>
    /// Shows one bit field taken from the bitmap as (value &amp; mask) &gt;&gt; l_shift. Example:
    /// bitmap 0x5A, mask 0xF0, shift 4 gives 0x50 &gt;&gt; 4 = 5. With oc_style the field is shown
    /// plus one, or as 0 when every mask bit is set.
    /// </summary>
    private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, int mask, int l_shift, bool oc_style)
    {
      toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));

      gestEventi.UnSet_ValueChanged(nud);

      nud.ForeColor = SystemColors.ControlText;
      
      gestEventi.AddParametro(nud, "bitmap", bitmap);
			gestEventi.AddParametro(nud, "oc_style", oc_style);
			gestEventi.AddParametro(nud, "mask", mask);
      gestEventi.AddParametro(nud, "l_shift", l_shift);

      nud.Minimum = minimo;
      nud.Maximum = massimo;

      try 
      {
        int v = (bitmap.ToInt() & mask) >> l_shift;
				
				if (oc_style == true)
				{
					// Example on one byte: bitmap 0xF3 with mask 0xF0 gives NOT = 0x0C, and 0x0C
					// AND 0xF0 = 0, so the field shows 0.
					if (bitmap.GetNOT().GetAND(mask).IntValue == 0)
						v = 0;
					else
						v++;
				}
				
				nud.Value = v;
      }
      catch
      {
        ZenlatroClass.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
        nud.Value = nud.Minimum;
      }

      gestEventi.Set_ValueChanged(nud, NumericUpDown_ValueChange);
    }


    private void FillStringTextBox(TextBox txt, BITMAP8[] buff)
    {
      FillStringTextBox(txt, buff, false);
    }
    

    /// <summary>
    /// Shows the buffer as ASCII text, one character per byte, so MaxLength equals the buffer
    /// length; only_numeric is passed to the conversion and stored for txt_TextChanged.
    /// </summary>
    private void FillStringTextBox(TextBox txt, BITMAP8[] buff, bool only_numeric)
    {
      gestEventi.UnSet_TextChanged(txt);

      txt.ForeColor = SystemColors.ControlText;
      txt.MaxLength = buff.Length;
      gestEventi.AddParametro(txt, "bitmap", buff);
			txt.Text = BITMAP8.GetAsciiString(buff, only_numeric);
      gestEventi.AddParametro(txt, "ONLY_NUMERIC", only_numeric);
      gestEventi.Set_TextChanged(txt, txt_TextChanged);
			
			// quando faccio una clik in cella selezioniamo il txt per facilitare l'immissione dei dati
			gestEventi.Set_Click(txt, txt_Click);
    }


    private void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff)
    {
      FillNumericStringTextBox(txt, buff, false);
    }


    /// <summary>
    /// Shows the buffer as decimal digits, one per nibble, hence two characters per byte. With
    /// cross_nible the cross-nibble string and handler are used, and NOFILL is stored for that
    /// handler.
    /// </summary>
    private void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff, bool cross_nible)
    {
      gestEventi.UnSet_TextChanged(txt);

      txt.ForeColor = SystemColors.ControlText;
      txt.MaxLength = buff.Length * 2;
      gestEventi.AddParametro(txt, "bitmap", buff);
      txt.Text = BITMAP8.GetNibbleNumericString(buff);

      if (cross_nible == false)
      {
        gestEventi.Set_TextChanged(txt, txt_TextChanged_numeric);
        txt.Text = BITMAP8.GetNibbleNumericString(buff);
      }
      else
      {
        gestEventi.AddParametro(txt, "NOFILL", true);
        gestEventi.Set_TextChanged(txt, txt_TextChanged_numeric_cross);
        txt.Text = BITMAP8.GetCrossNibbleNumericString(buff);
      }
			
			// quando faccio una clik in cella selezioniamo il txt per facilitare l'immissione dei dati
			gestEventi.Set_Click(txt, txt_Click);
    }


		/// <summary>
		/// Shows the buffer as cross-nibble text that allows digits and A-F. It is written back on
		/// LostFocus rather than TextChanged, so the handler runs when the user leaves the field,
		/// not on each keystroke. The text stays masked unless SHOW_USERCODES is set.
		/// </summary>
		private void FillCode_AF_TextBoxZeroPad(TextBox txt, BITMAP8[] buff)
		{
			txt.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(buff);

			if (ZenlatroClass.SHOW_USERCODES == true)
				txt.UseSystemPasswordChar = false;

			gestEventi.UnSet_LostFocus(txt);

			txt.ForeColor = SystemColors.ControlText;
			txt.MaxLength = buff.Length * 2;
			gestEventi.AddParametro(txt, "bitmap", buff);

			gestEventi.Set_LostFocus(txt, txt_lost_focus_code_af);
			
			// quando faccio una clik in cella selezioniamo il txt per facilitare l'immissione dei dati
			gestEventi.Set_Click(txt, txt_Click);
		}


    private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff)
    {
      FillCodeStringTextBox(txt, buff, false);
    }

    
    private void FillCodeStringTextBoxZeroPad(TextBox txt, BITMAP8[] buff)
    {
      FillCodeStringTextBox(txt, buff, true);
    }


    /// <summary>
    /// Shows a code as cross-nibble digits, two characters per byte, masked unless SHOW_USERCODES
    /// is set. ZEROPAD is stored only when zero_pad is true, so the shared cross handler can tell
    /// the two variants apart.
    /// </summary>
    private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff, bool zero_pad)
    {
      gestEventi.UnSet_TextChanged(txt);

      txt.ForeColor = SystemColors.ControlText;
      
      if (ZenlatroClass.SHOW_USERCODES == true)
        txt.UseSystemPasswordChar = false;

      txt.MaxLength = buff.Length * 2;
      
      gestEventi.AddParametro(txt, "bitmap", buff);

			txt.Text = BITMAP8.GetCrossNibbleNumericString(buff);

      if (zero_pad == true)
        gestEventi.AddParametro(txt, "ZEROPAD", true);

      gestEventi.Set_TextChanged(txt, txt_TextChanged_numeric_cross);
			
			// quando faccio una clik in cella selezioniamo il txt per facilitare l'immissione dei dati
			gestEventi.Set_Click(txt, txt_Click);
    }

    private void FillIp4Address(TextBox txt, BITMAP8[] buff)
    {
      gestEventi.UnSet_LostFocus(txt);

      txt.ForeColor = SystemColors.ControlText;
      txt.MaxLength = 15;
      gestEventi.AddParametro(txt, "bitmap", buff);
      txt.Text = BITMAP8.GetIP4AddressString(buff);
      gestEventi.Set_LostFocus(txt, txt_TextChanged_ip4_address);
			
			// quando faccio una clik in cella selezioniamo il txt per facilitare l'immissione dei dati
			gestEventi.Set_Click(txt, txt_Click);
    }

		/// <summary>
		/// quando cliccato in tb seleziona il tutto
		/// </summary>
		private void txt_Click(object sender, EventArgs e)
		{
			// Selects all the text on click, so typing replaces the whole value.
			if (sender is TextBox)
			{
				((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
			}
		}

    /// <summary>
    /// Takes each bitmap's Descrizione as the label for its row.
    /// </summary>
    private void FillDataGridLabel(DataGridView dgv, int numeroColonna, BITMAP_N[] labelName)
    {
      List<string> l = new List<string>();

      foreach (BITMAP_N b in labelName)
      {
        l.Add(b.Descrizione);
      }

      FillDataGridLabel(dgv, numeroColonna, l.ToArray());
    }

   
    /// <summary>
    /// Runs only once per column: the COLUMN_LOADED_n flag set at the end turns later calls into
    /// no-ops. It makes the grid fixed (no sorting, adding, deleting or resizing) and the label
    /// column read-only.
    /// </summary>
    private void FillDataGridLabel(DataGridView dgv, int numeroColonna, string[] labelName)
    {
      if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
      {
        dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

        dgv.AllowDrop = false;
        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        dgv.RowHeadersVisible = false;
        dgv.AllowUserToResizeColumns = false;
        dgv.AllowUserToResizeRows = false;

        dgv.Columns[numeroColonna].ReadOnly = true;

        // Auto-sizing is off while cells are written and is set to Fill afterwards.
        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

        dgv.SuspendLayout();

        gestEventi.UnSet_CellValueChanged(dgv);
        
        try
        {
          // Rows are added only when needed, never removed. Example: 3 existing rows and 5 labels
          // add 2 rows.
          int nr = dgv.Rows.Count;
          int r = labelName.Length - nr;
          if (r > 0)
            dgv.Rows.Add(r);

          for (int i = 0; i < labelName.Length; i++)
          {
            dgv[numeroColonna, i].Value = labelName[i];
          }
        }
        catch
        { }

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);

        dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dgv.ResumeLayout(true);

        gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
      }
    }

    /// <summary>
    /// Builds one flag per bit, each with only bit i set, so every row of the column shows a single
    /// bit of the bitmap.
    /// </summary>
    private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap)
    {
      BITMAP_N[] flag = new BITMAP_N[bitmap.ByteCount * 8];

      for (int i = 0; i < bitmap.ByteCount * 8; i++)
      {
        flag[i] = new BITMAP_N(bitmap.ByteCount * 8);
        flag[i].SetAt(i, true);
      }

      FillDataGridChekBox(dgv, numeroColonna, bitmap, flag);
    }


    /// <summary>
    /// A cell is checked when the bitmap shares any bit with that row's flag. The first load
    /// creates rows, then makes rows past the flag count read-only and grey; later calls reset the
    /// flag rows to white and rewrite their values. TIPO, BITMAP and FLAG[] are stored per column
    /// for dgv_CellValueChanged.
    /// </summary>
    private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap, BITMAP_N[] flag)
    {
      dgv.SuspendLayout();
      
      gestEventi.UnSet_CellValueChanged(dgv);
      
      try
      {
        if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
        {
          dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

          int nr = dgv.Rows.Count;
          int r = flag.Length - nr;

          if (r > 0)
            dgv.Rows.Add(r);

          for (int i = 0; i < flag.Length; i++)
          {
            if((bitmap.GetAND(flag[i]).ToInt() != 0))
            {
              dgv[numeroColonna, i].Value = true;
            }
            else
            {
              dgv[numeroColonna, i].Value = false;
            }
          }

          for (int i = flag.Length; i < dgv.Rows.Count; i++)
          {
            dgv[numeroColonna, i].ReadOnly = true;
            dgv[numeroColonna, i].Style.BackColor = Color.LightGray;
          }

          gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
        }
        else
        {
          for (int i = 0; i < flag.Length; i++)
          {
            dgv[numeroColonna, i].Style.BackColor = Color.White;

            if((bitmap.GetAND(flag[i]).ToInt() != 0))
            {
              dgv[numeroColonna, i].Value = true;
            }
            else
            {
              dgv[numeroColonna, i].Value = false;
            }
          }
        }
        
        gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX");
        gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna.ToString(), bitmap);
        gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flag);

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
      }
      catch
      { }

      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgv.ResumeLayout(true);
    }


    /// <summary>
    /// One row per bitmap, where each cell shows bit numero_bit of its own bitmap; the column is
    /// tagged CHKBOX2 with the array and bit index stored.
    /// </summary>
    private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmap, int numero_bit)
    {
      dgv.SuspendLayout();

      gestEventi.UnSet_CellValueChanged(dgv);

      try
      {
        if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
        {
          dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
          
          int nr = dgv.Rows.Count;
          int r = bitmap.Length - nr;

          if (r > 0)
            dgv.Rows.Add(r);

          for (int i = 0; i < bitmap.Length; i++)
          {
            if (bitmap[i].GetAt(numero_bit) == true)
              dgv[numeroColonna, i].Value = true;
            else
            dgv[numeroColonna, i].Value = false;
          }

          gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
        }
        else
        {
          for (int i = 0; i < bitmap.Length; i++)
          {
            dgv[numeroColonna, i].Style.BackColor = Color.White;

            if (bitmap[i].GetAt(numero_bit) == true)
              dgv[numeroColonna, i].Value = true;
            else
              dgv[numeroColonna, i].Value = false;
          }
        }
        
        gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX2");
        gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmap);
        gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna.ToString(), numero_bit);

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
      }
      catch
      { }
      
      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgv.ResumeLayout(true);
    }


    private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags)
    {
      FillDataGridComboBox(dgv, numeroColonna, bitmaps, flags, -1);
    }

    
    /// <summary>
    /// Each cell lists all flag descriptions and shows the one that matches its row's bitmap: an
    /// exact integer match when flag_mask is negative (the default -1), or a match on the masked
    /// bits otherwise.
    /// </summary>
    private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags, int flag_mask)
    {
      dgv.SuspendLayout();

      gestEventi.UnSet_CellValueChanged(dgv);

      // The mask is sized like flags[0] and is used only when flag_mask is zero or more.
      BITMAP_N m = new BITMAP_N(flags[0].ByteCount * 8).FromInt(flag_mask);
      
      try
      {
        if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
        {
          dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

          int nr = dgv.Rows.Count;
          int r = bitmaps.Length - nr;

          if (r > 0)
            dgv.Rows.Add(r);

					for (int i = 0; i < bitmaps.Length; i++)
					{
						// On first load the loop visits every flag to fill Items, so a later
						// matching flag overwrites an earlier one as the cell value.
						DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgv[numeroColonna, i];
            cmb.Items.Clear();

            foreach (BITMAP_N b in flags)
						{
							cmb.Items.Add(b.Descrizione);
							
              if (flag_mask < 0 && bitmaps[i].ToInt() == b.ToInt())
								cmb.Value = b.Descrizione;

              if (flag_mask >= 0 && bitmaps[i].GetAND(m).IntValue == b.GetAND(m).IntValue)
                cmb.Value = b.Descrizione;
						}
					}

          gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
        }
        else
        {
          // The refresh keeps the existing Items and stops at the first matching flag.
          for (int i = 0; i < bitmaps.Length; i++)
          {
            dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
            DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgv[numeroColonna, i];

            foreach (BITMAP_N b in flags)
            {              
              if (flag_mask < 0 && bitmaps[i].ToInt() == b.ToInt())
							{
								cmb.Value = b.Descrizione;
								break;
              }

              if (flag_mask >= 0 && bitmaps[i].GetAND(m).IntValue == b.GetAND(m).IntValue)
							{
                cmb.Value = b.Descrizione;
								break;
							}
            }
          }
        }

        gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CMBBOX");
        gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmaps);
        gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flags);
        gestEventi.AddParametro(dgv, "MASK_" + numeroColonna.ToString(), flag_mask);

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
      }
      catch
      { }

      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgv.ResumeLayout(true);
    }

    /// <summary>
    /// Shows each row's BITMAP8 array as text with digits and A-F. MaxInputLength allows two
    /// characters per element of the first array, and each row must hold an actual BITMAP8[] for
    /// the cast to succeed.
    /// </summary>
    private void FillDataGridCode_AF_String(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
    {
      dgv.SuspendLayout();

      gestEventi.UnSet_CellValueChanged(dgv);

      try
      {
        if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
        {
          dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

          int nr = dgv.Rows.Count;
          int r = bitmaps.Length - nr;

          if (r > 0)
            dgv.Rows.Add(r);

          for (int i = 0; i < bitmaps.Length; i++)
          {
            DataGridViewTextBoxCell t = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
            if (bitmaps.Length != 0)
              t.MaxInputLength = bitmaps[0].Length * 2;
            t.Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[i]);
          }
          
          gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
        }
        else
        {
          for (int i = 0; i < bitmaps.Length; i++)
          {
            dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
						((DataGridViewTextBoxCell)dgv[numeroColonna, i]).Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[i]);
          }
        }

        gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX_AF");
        gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
      }
      catch
      { }

      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgv.ResumeLayout(true);
    }

    

    /// <summary>
    /// Same as the A-F column but with digits-only cross-nibble text, tagged TXT_CODE_BOX for
    /// dgv_CellValueChanged.
    /// </summary>
    private void FillDataGridCodeString(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
    {
      dgv.SuspendLayout();

      gestEventi.UnSet_CellValueChanged(dgv);

      try
      {
        if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
        {
          dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

          int nr = dgv.Rows.Count;
          int r = bitmaps.Length - nr;

          if (r > 0)
            dgv.Rows.Add(r);

          for (int i = 0; i < bitmaps.Length; i++)
          {
            DataGridViewTextBoxCell t = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
            if (bitmaps.Length != 0)
              t.MaxInputLength = bitmaps[0].Length * 2;
            t.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
          }

          gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
        }
        else
        {
          for (int i = 0; i < bitmaps.Length; i++)
          {
            dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
            ((DataGridViewTextBoxCell)dgv[numeroColonna, i]).Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
          }
        }

        gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX");
        gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

        gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);
      }
      catch
      { }

      dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      dgv.ResumeLayout(true);
    }
    #endregion
  }
}
