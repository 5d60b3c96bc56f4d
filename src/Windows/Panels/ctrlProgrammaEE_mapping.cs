/*
 * Binds the GUI editors of ctrlProgrammaEE to BITMAP_N and BITMAP8 bit fields, so that what the
 * user enters is written straight into those bits. The FillDataGrid methods fill one DataGridView
 * column from bitmaps. Each also stores per-column parameters (TIPO_, BITMAP…, FLAG…, MASK_,
 * NBIT_, COLUMN_LOADED_) on the grid through gestEventi, keyed by column index, and then
 * reattaches dgv_CellValueChanged. The event handlers for radio buttons, check boxes, checked
 * lists, combos, track bars, spinners and text boxes read the bitmap bound to the sender, either
 * through gestEventi or through the control itself. They write the new value into that bitmap and,
 * in monitor_mode, queue it with AddToSync and recolor the control. Each fill method detaches the
 * cell-change handler before writing cells, so its own writes never reach dgv_CellValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CoreLib.EEProm;
using CoreLib.Class.Utils;
using CoreLib;

namespace Zenlatro.Windows.Panels
{
    // MAPPING
    /// <summary>
    /// La parte fondamentale del controllo e utilizzata per cablare correttamente gli elementi (Controlli GUI) con i vari campi 
    /// di bit facendo in modo che quando l'utente procede con l'inserimento dei dati questi siano automaticamente trasformati 
    /// nel campo di bit 
    /// </summary>
    public partial class ctrlProgrammaEE : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Shows one bitmap as a column of check boxes, one row per flag: row j is checked when
        /// bitmap AND flag[j] is nonzero. For example, bitmap 0b0101 with flags {0b0001, 0b0010,
        /// 0b0100} gives true, false, true. The first call for a column does the full setup. Later
        /// calls only refresh the values and set the back color to white.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap, BITMAP_N[] flag)
        {
            // SuspendLayout is paired with the ResumeLayout at the end, which still runs when the
            // try block fails, because the empty catch absorbs every exception.
            dgv.SuspendLayout();

            // The handler is off while cells are written and is attached again at the end of the
            // try block, so each cell write here raises no edit handling.
            gestEventi.UnSet_CellValueChanged(dgv);

            try
            {
                // COLUMN_LOADED_n defaults to 0, so the first fill of each column takes this
                // branch. The flag is set to 1 below, which sends every later call to the refresh
                // branch.
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

                    int num = dgv.Rows.Count;

                    // Rows are only added when the grid is shorter than the flag list, never
                    // removed. Rows already present beyond the list are dealt with by the loop
                    // below.
                    int da_aggiungere = (flag.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);

                    for (int j = 0; j < flag.Length; j++)
                    {
                        if (bitmap.GetAND(flag[j]).ToInt() != 0)
                            dgv[numeroColonna, j].Value = true;
                        else
                            dgv[numeroColonna, j].Value = false;

                    }

                    // Rows past the last flag have no bit in this column, so their cells are
                    // locked and greyed out. This happens only on the first load.
                    for (int j = flag.Length; j < dgv.Rows.Count; j++)
                    {
                        dgv[numeroColonna, j].ReadOnly = true;
                        dgv[numeroColonna, j].Style.BackColor = Color.LightGray;
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    // The refresh path neither adds rows nor locks cells. It writes rows 0 to
                    // flag.Length-1 again and resets their back color to white.
                    for (int j = 0; j < flag.Length; j++)
                    {
                        dgv[numeroColonna, j].Style.BackColor = Color.White;
                        if (bitmap.GetAND(flag[j]).ToInt() != 0)
                            dgv[numeroColonna, j].Value = true;
                        else
                            dgv[numeroColonna, j].Value = false;
                    }
                }

                // The column kind, bitmap and flag array are stored under keys suffixed with the
                // column index, for the handler attached below to read back.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX");
                gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna.ToString(), bitmap);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flag);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            // Fill mode stretches the columns across the grid width. This is applied on every
            // call, including the refresh path.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
           
        }

        /// <summary>
        /// Shows one bit, numero_bit, of each bitmap in the array as a check box, one row per
        /// bitmap. For example, numero_bit 3 with bitmaps {0x08, 0x00} gives true, false. Unlike
        /// the flag overload, extra rows are not locked.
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

                    int num = dgv.Rows.Count;

                    int da_aggiungere = (bitmap.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);


                    for (int j = 0; j < bitmap.Length; j++)
                    {
                        // GetAt tests one bit by index, so numero_bit must be a valid bit position
                        // for every bitmap in the array.
                        if (bitmap[j].GetAt(numero_bit))
                            dgv[numeroColonna, j].Value = true;
                        else
                            dgv[numeroColonna, j].Value = false;
                    }


                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int j = 0; j < bitmap.Length; j++)
                    {
                        dgv[numeroColonna, j].Style.BackColor = Color.White;

                        if (bitmap[j].GetAt(numero_bit))
                            dgv[numeroColonna, j].Value = true;
                        else
                            dgv[numeroColonna, j].Value = false;
                    }
                }

                // The tag CHKBOX2 sets this layout apart from the flag layout, and NBIT_ records
                // which bit the column edits.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CHKBOX2");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmap);
                gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna.ToString(), numero_bit);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// A flag_mask of -1 selects the whole-value comparison in the overload below.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags)
        {
            FillDataGridComboBox(dgv, numeroColonna, bitmaps, flags, -1);
        }

        /// <summary>
        /// Fills a combo box column, one row per bitmap, listing every flag's Descrizione. A row's
        /// value is the description of the flag that matches its bitmap. With flag_mask below 0, a
        /// match means equal integer values. Otherwise only the bits in the mask are compared: with
        /// mask 0x0F, bitmap 0x35 matches flag 0x05 but not 0x06.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags, int flag_mask)
        {
            dgv.SuspendLayout();

            gestEventi.UnSet_CellValueChanged(dgv);

            // The mask is sized from flags[0], so flags must hold at least one element. This line
            // runs before the try block, so an exception here is not absorbed by the catch below.
            BITMAP_N maschera = new BITMAP_N((flags[0].ByteCount * 8)).FromInt(flag_mask);

            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

                    int num = dgv.Rows.Count;

                    int da_aggiungere = (bitmaps.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);

                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        // The cast requires this column's cells to be DataGridViewComboBoxCell.
                        // Any other type throws into the empty catch.
                        DataGridViewComboBoxCell comboboxcell = (DataGridViewComboBoxCell)dgv[numeroColonna, j];
                        comboboxcell.Items.Clear();


                        // There is no break here, because every flag must be added to Items. When
                        // several flags match, the last matching one becomes the value. When none
                        // matches, the value is left as it was.
                        foreach (BITMAP_N item in flags)
                        {
                            comboboxcell.Items.Add(item.Descrizione);
                            if (flag_mask < 0)
                                if (bitmaps[j].ToInt() == item.ToInt())
                                    comboboxcell.Value = item.Descrizione;

                            if (flag_mask >= 0)
                                if (bitmaps[j].GetAND(maschera).IntValue == item.GetAND(maschera).IntValue)
                                    comboboxcell.Value = item.Descrizione;
                        }
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        // Resets the text color to the system default on each refresh, replacing
                        // any color set on these cells since the last fill.
                        dgv[numeroColonna, j].Style.ForeColor = SystemColors.ControlText;
                          DataGridViewComboBoxCell comboboxcell = (DataGridViewComboBoxCell)dgv[numeroColonna, j];

                        // Items are not rebuilt on refresh. The loop stops at the first matching
                        // flag, and the value is left unchanged when no flag matches.
                        foreach (BITMAP_N item in flags)
                        {
                            if (flag_mask < 0)
                                if (bitmaps[j].ToInt() == item.ToInt())
                                {
                                    comboboxcell.Value = item.Descrizione;
                                    break;
                                }
                            if (flag_mask >= 0)
                                if (bitmaps[j].GetAND(maschera).IntValue == item.GetAND(maschera).IntValue)
                                {
                                    comboboxcell.Value = item.Descrizione;
                                    break;
                                }
                        }
                    }
                }

                // The mask is stored next to the bitmaps and flags, so the same matching rule is
                // available when the cell changes.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "CMBBOX");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna.ToString(), bitmaps);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna.ToString(), flags);
                gestEventi.AddParametro(dgv, "MASK_" + numeroColonna.ToString(), flag_mask);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Fills a text column, one row per byte array, with each array formatted by
        /// GetCrossNibbleNumericAnd_A_F_String. Every element of bitmaps must actually be a BITMAP8
        /// array, or the cast throws.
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

                    int num = dgv.Rows.Count;

                    int da_aggiungere = (bitmaps.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);

                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        DataGridViewTextBoxCell settingscell = (DataGridViewTextBoxCell)dgv[numeroColonna, j];
                        // Inside the loop this check always holds. Every row's input limit is
                        // taken from row 0 at two characters per byte, so 3 bytes give 6
                        // characters.
                        if (bitmaps.Length > 0)
                            settingscell.MaxInputLength = bitmaps[0].Length*2;
                        settingscell.Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[j]);
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        dgv[numeroColonna, j].Style.ForeColor = SystemColors.ControlText;
                        ((DataGridViewTextBoxCell)dgv[numeroColonna, j]).Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[j]);
                    }
                }

                // The TXT_CODE_BOX_AF tag tells this format apart from the plain cross-nibble one
                // stored by FillDataGridCodeString.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX_AF");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Same layout as the A–F variant, but each row is formatted with
        /// GetCrossNibbleNumericString and tagged TXT_CODE_BOX.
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

                    int num = dgv.Rows.Count;

                    int da_aggiungere = (bitmaps.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);

                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        DataGridViewTextBoxCell settingscell = (DataGridViewTextBoxCell)dgv[numeroColonna, j];
                        // The limit comes from row 0 at two characters per byte, for example 4
                        // bytes give 8 characters.
                        if (bitmaps.Length > 0)
                            settingscell.MaxInputLength = bitmaps[0].Length * 2;
                        settingscell.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[j]);
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        dgv[numeroColonna, j].Style.ForeColor = SystemColors.ControlText;
                        ((DataGridViewTextBoxCell)dgv[numeroColonna, j]).Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[j]);
                    }
                }

                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }

        /// <summary>
        /// Fills a text column with each byte array read as ASCII text by GetAsciiString, one row
        /// per array.
        /// </summary>
        private void FillDataGridString(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
        {
            dgv.SuspendLayout();

            gestEventi.UnSet_CellValueChanged(dgv);

            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

                    int num = dgv.Rows.Count;

                    int da_aggiungere = (bitmaps.Length - num);
                    if (da_aggiungere > 0)
                        dgv.Rows.Add(da_aggiungere);

                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        DataGridViewTextBoxCell settingscell = (DataGridViewTextBoxCell)dgv[numeroColonna, j];
                        // One character per byte here, so the input limit equals row 0's byte
                        // count: 8 bytes allow 8 characters.
                        if (bitmaps.Length > 0)
                            settingscell.MaxInputLength = bitmaps[0].Length;
                        settingscell.Value = BITMAP8.GetAsciiString((BITMAP8[])bitmaps[j]);
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int j = 0; j < bitmaps.Length; j++)
                    {
                        dgv[numeroColonna, j].Style.ForeColor = SystemColors.ControlText;
                        ((DataGridViewTextBoxCell)dgv[numeroColonna, j]).Value = BITMAP8.GetAsciiString((BITMAP8[])bitmaps[j]);
                    } 
                }

                // Tagged TXT_STRING_BOX so that text from this column is handled as ASCII rather
                // than as a nibble code.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_STRING_BOX");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);

                gestEventi.Set_CellValueChanged(dgv, this.dgv_CellValueChanged);
            }
            catch
            {
            }

            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }


       
        #endregion

        #region Eventi


        /// <summary>
        /// Radio buttons that share a bitmap store it under "bitmap", with their own bit under
        /// "numero_bit". Checking a button clears the whole bitmap and sets only that button's bit,
        /// so bit 2 leaves 0b100. The button being unchecked does nothing; the newly checked
        /// sibling does the write.
        /// </summary>
        protected void rdb_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rdb = (RadioButton)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(rdb, "bitmap", null);
                // -1 is the default for a missing "numero_bit", and the check below skips that
                // case.
                int numero_bit = (int)gestEventi.GetParametro(rdb, "numero_bit", -1);

                if (bitmap != null)
                    if ((numero_bit >= 0))
                        if (rdb.Checked == true)
                        {

                            // When the bit is already set, nothing is written or queued. This
                            // covers a button being checked while the bitmap already matches it.
                            if (bitmap.GetAt(numero_bit) != true)
                            {
                                bitmap.SetZERO();
                                bitmap.SetAt(numero_bit, true);

                                if (monitor_mode)
                                {
                                    AddToSync(bitmap, rdb);
                                    rdb.ForeColor = color_modify;
                                }
                            }
                        }
            }

        }

        /// <summary>
        /// Copies the check box state into its single bound bit. The write and the sync happen only
        /// when the state differs from the bit, so setting the same value from code queues nothing.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(chk, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(chk, "numero_bit", -1);

                if (bitmap != null)
                    if ((numero_bit >= 0))

                        if (bitmap.GetAt(numero_bit) != chk.Checked)
                        {
                            bitmap.SetAt(numero_bit, chk.Checked);

                            if (monitor_mode)
                            {
                                AddToSync(bitmap, chk);
                                chk.ForeColor = color_modify;
                            }
                        }
            }
        }

        /// <summary>
        /// Each list item is a FlagContainer. ItemCheck fires before the state changes, so
        /// e.NewValue, not the item's current state, decides between Set and UnSet.
        /// </summary>
        protected void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).Set();
            else
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).UnSet();

            // Unlike the other handlers, this one queues the item's bitmap on every check event,
            // whether or not any bit changed.
            if (monitor_mode)
            {
                BITMAP_N bitmap = ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).bitmap;
                AddToSync(bitmap, (Control)sender);


                // Only a QCheckedListBox can color a single row; other CheckedListBox senders are
                // synced without any color change.
                if (sender is MyUserControls.QCheckedListBox)
                    ((MyUserControls.QCheckedListBox)sender).SetColoreRiga(e.Index, Brushes.Blue);
            }
        }

        /// <summary>
        /// The selected item is a FlagContainer that holds the target bitmap and the flag value to
        /// apply. Without USE_MASK, the bitmap is zeroed and the flag is set. With USE_MASK, only
        /// the bits in MASK are copied from the flag: with mask 0x0F, bitmap 0x35 and flag 0x0A
        /// become 0x3A.
        /// </summary>
        protected void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool UseMask = (bool)gestEventi.GetParametro(((Control)sender), "USE_MASK", false);
            // 0xffff is the default when no MASK is stored, which covers the low 16 bits.
            int mask = (int)gestEventi.GetParametro(((Control)sender), "MASK", 0xffff);

            if (((ComboBox)sender).SelectedItem != null)
            {
                // Get is read before the change. When the flag is already set in unmasked mode,
                // the selection is treated as unchanged and not synced.
                bool modificato = ((FlagContainer)((ComboBox)sender).SelectedItem).Get();
                if (UseMask == false)
                {
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Zero();
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Set();
                }
                else
                {

                    int num_bit = (((FlagContainer)((ComboBox)sender).SelectedItem).bitmap.ByteCount * 8);

                    BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    BITMAP_N flag = ((FlagContainer)((ComboBox)sender).SelectedItem).flag;

                    BITMAP_N msk = new BITMAP_N(num_bit);

                    msk.FromInt(mask);

                    // In masked mode, modificato is forced to false, so in monitor_mode every
                    // selection is queued.
                    modificato = false;
                    // Bits outside the mask keep their current values; only masked positions take
                    // the flag's bit.
                    for (int n = 0; n < num_bit; n++)
                    {
                        if (msk.GetAt(n))
                        {
                            bitmap.SetAt(n, flag.GetAt(n));
                        }
                    }
                }


                if (monitor_mode)
                    if (!modificato)
                    {
                        BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                        AddToSync(bitmap, (Control)sender);
                        ((ComboBox)sender).ForeColor = color_modify;
                    }
            }
        }

        /// <summary>
        /// The track bar carries its own Bitmap. The value is written only when it differs from the
        /// stored integer, so echoes of the same value queue nothing.
        /// </summary>
        protected void QTrackBar_ValueChange(object sender, EventArgs e)
        {
            MyUserControls.QTrackBar ctrl = (MyUserControls.QTrackBar)sender;
            if (ctrl.Bitmap != null)
                if (ctrl.Bitmap.ToInt() != ctrl.Value)
                {
                    ctrl.Bitmap.FromInt(ctrl.Value);
                    if (monitor_mode)
                    {
                        AddToSync(ctrl.Bitmap, ctrl);
                        ctrl.ForeColor = color_modify;
                    }
                }
        }

        /// <summary>
        /// Packs the spinner value into a field of the bound bitmap. The value is shifted left by
        /// l_shift and limited to mask, the masked bits of the bitmap are cleared, and the two are
        /// ORed together. For example, value 5, shift 4 and mask 0xF0 give num 0x50, and bitmap
        /// 0x1234 becomes 0x1204 and then 0x1254.
        /// </summary>
        protected void NumericUpDown_ValueChange(object sender, EventArgs e)
        {
            NumericUpDown ctrl = (NumericUpDown)sender;
            BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(ctrl, "bitmap", null);
            bool OC = (bool)gestEventi.GetParametro(ctrl, "oc_style", false);
            int mask = (int)gestEventi.GetParametro(ctrl, "mask", 0xffff);
            int shift_left = (int)gestEventi.GetParametro(ctrl, "l_shift", 0);

            int o_val;
            int n_val;
            int num = 0;

            if (bitmap != null)
            {
                o_val = bitmap.ToInt();
                n_val = (int)ctrl.Value;

                // With oc_style, the stored value is one less than the shown value, and 0 is
                // stored as 0xffff. So the spinner shows 1 for 0 and 0 for 0xffff.
                if (OC)
                {
                    if (n_val == 0)
                        n_val = 0xffff;
                    else
                        n_val--;
                }

                num = (n_val << shift_left);

                // With the default 0xffff, num is not masked here, although the clearing step
                // below still uses 0xffff.
                if (mask != 0xffff)
                    num = num & mask;

                // num is passed through IntValue of a BITMAP_N the same width as the target before
                // it is merged.
                num = new BITMAP_N(bitmap.ByteCount * 8) { IntValue = num }.IntValue;
                BITMAP_N cancella = new BITMAP_N(bitmap.ByteCount * 8);
                cancella.FromInt(mask);
                // cancella becomes the complement of the mask within the bitmap's width. ANDing
                // with it clears exactly the field's bits and keeps the rest.
                cancella.CopyFrom(cancella.GetNOT());
                bitmap.CopyFrom(bitmap.GetAND(cancella));
                bitmap.FromInt(num | bitmap.ToInt());

                // The result is compared with the value read before the write, so a spinner change
                // that leaves the bits the same is not synced.
                if (monitor_mode)
                    if (o_val != bitmap.ToInt())
                    {
                        AddToSync(bitmap, ctrl);
                        ctrl.ForeColor = color_modify;
                    }
            }
        }

        /// <summary>
        /// Stores the text box contents as ASCII in the bound byte array. With ONLY_NUMERIC,
        /// non-digits are removed first. After writing, the stored text is read back. If it differs
        /// from what was typed, for example because it was cut to the array length or digits were
        /// filtered, the box is rewritten with the stored text and the caret moves to the end.
        /// </summary>
        protected void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            BITMAP8[] bitmaps = (BITMAP8[])gestEventi.GetParametro(text, "bitmap", null);
            bool only_numeric = (bool)gestEventi.GetParametro(text, "ONLY_NUMERIC", false);
            
            if (bitmaps != null)
            { 
                string new_text = text.Text;
                
                if (only_numeric)
                    new_text = GetOnlyNumber(new_text);

                string old_text = BITMAP8.GetAsciiString(bitmaps);
                // Comparing trimmed text skips writes that differ only in padding spaces.
                if (old_text.Trim() != new_text.Trim())
                {
                    BITMAP8.SetAsciiString(bitmaps, new_text);
                }

                string new_text_2 = BITMAP8.GetAsciiString(bitmaps);
                if (new_text.Trim() != new_text_2.Trim())
                {
                    // Setting Text raises TextChanged again. On that pass the trimmed old and new
                    // texts match, so nothing more is written or synced.
                    text.Text = new_text_2.Trim();
                    text.SelectionStart = text.Text.Length;
                    text.SelectionLength = 0;
                }


                // The sync test uses the text before and after the edit, so a rewrite of the box
                // that stores nothing new queues nothing.
                if (monitor_mode)
                    if (old_text.Trim() != new_text.Trim())
                    {
                        foreach (BITMAP8 bitmap in bitmaps)
                            AddToSync(bitmap, text);
                        text.ForeColor = color_modify;
                    }
            }
        }

        /// <summary>
        /// Keeps only the characters '0' to '9' in their order, so "a1b2" gives "12". Input with no
        /// digits gives an empty string.
        /// </summary>
        private string GetOnlyNumber(string txt)
        {
            string codice = "";

            foreach (var item in txt)
            {
                if ((item >= '0' && item <= '9'))
                    codice += item.ToString();
            }

            return codice;
        }

        /// <summary>
        /// Same write, read-back and rewrite cycle as txt_TextChanged, but the array is read and
        /// written as nibble digits through Get/SetNibbleNumericString.
        /// </summary>
        protected void txt_TextChanged_numeric(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            BITMAP8[] bitmaps = (BITMAP8[])gestEventi.GetParametro(text, "bitmap", null);

            if (bitmaps != null)
            {
                string new_text = text.Text;
                string old_text = BITMAP8.GetNibbleNumericString(bitmaps);
                if (old_text.Trim() != new_text.Trim())
                {
                    BITMAP8.SetNibbleNumericString(bitmaps, new_text);
                }

                string new_text_2 = BITMAP8.GetNibbleNumericString(bitmaps);
                if (new_text.Trim() != new_text_2.Trim())
                {
                    text.Text = new_text_2.Trim();
                    text.SelectionStart = text.Text.Length;
                    text.SelectionLength = 0;
                }


                if (monitor_mode)
                    if (old_text.Trim() != new_text.Trim())
                    {
                        foreach (BITMAP8 bitmap in bitmaps)
                            AddToSync(bitmap, text);
                        text.ForeColor = color_modify;
                    }
            }
        }

        /// <summary>
        /// Runs when the box loses focus. The text is padded to 6 characters with leading zeros, so
        /// "A1" becomes "0000A1". It is then written in cross-nibble A–F form, and the box shows
        /// the formatted result.
        /// </summary>
        protected void txt_lost_focus_code_af(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;

            // zero pad lunghezza 3 byte
            text.Text = text.Text.PadLeft(6, '0');

            // The padding above is applied even when no bitmap is bound, so such boxes are still
            // zero-padded.
            BITMAP8[] bitmaps = (BITMAP8[])gestEventi.GetParametro(text, "bitmap", null);
            if (bitmaps != null)
            {
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(bitmaps, text.Text);
                text.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(bitmaps);
            }

            // In monitor_mode every focus loss is queued, whether or not the value changed.
            if (monitor_mode && bitmaps != null)
            {
                foreach (BITMAP8 bitmap in bitmaps)
                    AddToSync(bitmap, text);
                text.ForeColor = color_modify;
            }
        }

        /// <summary>
        /// Cross-nibble numeric input. ZEROPAD left-pads the text to two digits per byte, so "12"
        /// into 2 bytes becomes "0012". NOFILL chooses SetCrossNibbleNoPAdNumericString instead of
        /// SetCrossNibbleNumericString.
        /// </summary>
        protected void txt_TextChanged_numeric_cross(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            BITMAP8[] bitmaps = (BITMAP8[])gestEventi.GetParametro(text, "bitmap", null);

            if (bitmaps != null)
            {
                string new_text = text.Text;
                string old_text = BITMAP8.GetCrossNibbleNumericString(bitmaps);
                if (old_text.Trim() != new_text.Trim())
                {
                    if ((bool)gestEventi.GetParametro(text, "ZEROPAD", false))
                    {
                        new_text = new_text.PadLeft(bitmaps.Length * 2, '0');
                    }

                    if ((bool)gestEventi.GetParametro(text, "NOFILL", false))
                        BITMAP8.SetCrossNibbleNoPAdNumericString(bitmaps, new_text);
                    else
                        BITMAP8.SetCrossNibbleNumericString(bitmaps, new_text);
                }

                string new_text_2 = BITMAP8.GetCrossNibbleNumericString(bitmaps);
                // Leading zeros are ignored here, so stored zero padding such as "0012" against a
                // typed "12" does not rewrite the box while the user types.
                if (new_text.TrimStart('0') != new_text_2.TrimStart('0'))
                {
                    text.Text = new_text_2.Trim();
                    text.SelectionStart = text.Text.Length;
                    text.SelectionLength = 0;
                }


                if (monitor_mode)
                    if (old_text.Trim() != new_text.Trim())
                    {
                        foreach (BITMAP8 bitmap in bitmaps)
                            AddToSync(bitmap, text);
                        text.ForeColor = color_modify;
                    }
            }
        }

        /// <summary>
        /// IPv4 input is written with SetIP4AddressString only when the trimmed text changes, then
        /// read back with GetIP4AddressString.
        /// </summary>
        protected void txt_TextChanged_ip4_address(object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            BITMAP8[] bitmaps = (BITMAP8[])gestEventi.GetParametro(text, "bitmap", null);

            if (bitmaps != null)
            {
                string new_text = text.Text;
                string old_text = BITMAP8.GetIP4AddressString(bitmaps);

                if (old_text.Trim() != new_text.Trim())
                {
                    BITMAP8.SetIP4AddressString(bitmaps, new_text);
                }

                string new_text_2 = BITMAP8.GetIP4AddressString(bitmaps);
                // As in the cross-nibble handler, leading zeros are stripped before comparing. A
                // read-back that differs in any other way replaces the box text and moves the
                // caret to the end.
                if (new_text.TrimStart('0') != new_text_2.TrimStart('0'))
                {
                    text.Text = new_text_2.Trim();
                    text.SelectionStart = text.Text.Length;
                    text.SelectionLength = 0;
                }


                // Each byte of the address array is queued on its own, and the box color marks the
                // whole address as modified.
                if (monitor_mode)
                    if (old_text.Trim() != new_text.Trim())
                    {
                        foreach (BITMAP8 bitmap in bitmaps)
                            AddToSync(bitmap, text);
                        text.ForeColor = color_modify;
                    }
            }
        }

        #endregion
    }
}
