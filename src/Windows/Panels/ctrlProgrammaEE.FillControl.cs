/*
 * Fills the WinForms controls of an EEPROM programming panel from the bitmap fields of `eeprom`
 * and wires the edit handlers that write user changes back. Each Fill helper follows one pattern:
 * detach the control's handler through gestEventi, load the value from a bitmap, store the bitmap
 * and its options on the control as named gestEventi parameters, then reattach the handler, so
 * loading values does not run the edit handlers. The list handlers for phone entries, lines and
 * outputs take the selected index and refill the detail controls with that entry's data. The
 * protocol and interface combos share one byte, the low nibble holding the protocol and the high
 * nibble the interface. In monitor mode, combo edits are queued with AddToSync and recoloured with
 * color_modify.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

//Librerie CoreLib
using CoreLib.Class;
using CoreLib.EEProm;
using CoreLib.Class.Utils;

//Librerie Zenlatro
using Zenlatro.EEprom;

namespace Zenlatro.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl
    {
        #region Event Handler
        /// <summary>
        /// Loads the detail controls for the selected phone entry; indexes below NTEL_TOTALI get
        /// their number filled, but only those below MAX_NTEL also get the parameter group, which
        /// is disabled otherwise.
        /// </summary>
        private void lstNTel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection (for example after the list is cleared) leaves the detail controls
            // as they are.
            if (lstNTel.SelectedItem == null) return;

            // The item key is unboxed as an int, so the list must be filled with CmbItem keys of
            // type int or this cast throws.
            int numero_NTEL = (int)((CmbItem)lstNTel.SelectedItem).chiave;

            if (numero_NTEL >= 0 && numero_NTEL < ZenlatroEEprom.NTEL_TOTALI)
            {
                //Telefono
                FillNumericStringTextBox(txtNumTelNTel, eeprom.tel_number[numero_NTEL], true);

                //Parametri
                if (numero_NTEL >= 0 && numero_NTEL < ZenlatroEEprom.MAX_NTEL)
                {
                    grpTelParam.Enabled = true;
                    CustomBitmaps.Param_num bitmap = eeprom.param_num[numero_NTEL];
                    // The attempt count is limited to 0..16; a stored value outside that range is
                    // replaced by 0 inside FillNumericUD.
                    FillNumericUD(numNTelTentativi, bitmap.num_tentativi, 0, 16);

                    // The account code allows hex digits A-F and is written back only when the
                    // textbox loses focus.
                    FillCode_AF_TextBoxZeroPad(txtTelAccount, bitmap.account);

                    // Bits 0-2 of zone_dialer are always shown; bits 3 and 4 have checkboxes only
                    // on the Starlink4G variant.
                    FillCheckBox(chkTelProfAssIng1, bitmap.zone_dialer, 0);
                    FillCheckBox(chkTelProfAssIng2, bitmap.zone_dialer, 1);
                    FillCheckBox(chkTelProfAssIng3, bitmap.zone_dialer, 2);
                    if (ZenlatroClass.isStarlink4G())
                    {
                        FillCheckBox(chkTelProfAssIng4, bitmap.zone_dialer, 3);
                        FillCheckBox(chkTelProfAssIng5, bitmap.zone_dialer, 4);
                    }

                    // Handlers are detached before the combos are populated and selected, so this
                    // load does not rewrite the protocol byte.
                    gestEventi.UnSet_SelectedIndexChanged(cmbNtelProto);
                    gestEventi.UnSet_SelectedIndexChanged(cmbNtelInter);

                    cmbNtelInter.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbNtelProto.DropDownStyle = ComboBoxStyle.DropDownList;

                    // The item lists are built once, on the first selection, from the flag lists
                    // of that first entry; later entries reuse them.
                    if (cmbNtelInter.Items.Count == 0)
                    {
                        foreach (BITMAP_N bitm in bitmap.FLAG_INTERFACCE)
                        {
                            cmbNtelInter.Items.Add(new CmbItem(bitm.ToInt(), bitm.Descrizione));
                        }
                    }
                    if (cmbNtelProto.Items.Count == 0)
                    {
                        foreach (BITMAP_N bitm in bitmap.FLAG_PROTOCOLLI)
                        {
                            cmbNtelProto.Items.Add(new CmbItem(bitm.ToInt(), bitm.Descrizione));
                        }
                    }

                    // One byte holds both values: for 0x23 the interface is 2 (high nibble) and
                    // the protocol is 3 (low nibble).
                    int interfaccia = (bitmap.protocollo.ToInt() & 0xF0) >> 4;
                    int protocollo = (bitmap.protocollo.ToInt() & 0x0F);

                    // Clearing the selection first means a code with no matching item leaves the
                    // combo blank instead of showing the previous entry's value.
                    cmbNtelProto.SelectedIndex = -1;
                    foreach (CmbItem item in cmbNtelProto.Items)
                    {
                        if ((int)item.chiave == protocollo) cmbNtelProto.SelectedItem = item;
                    }
                    cmbNtelInter.SelectedIndex = -1;
                    foreach (CmbItem item in cmbNtelInter.Items)
                    {
                        if ((int)item.chiave == interfaccia) cmbNtelInter.SelectedItem = item;
                    }

                    // Both combos get the same protocollo bitmap; each handler rewrites only its
                    // own nibble of it.
                    gestEventi.AddParametro(cmbNtelProto, "BITMAP", bitmap.protocollo);
                    gestEventi.AddParametro(cmbNtelInter, "BITMAP", bitmap.protocollo);

                    // From this point on, selection changes run the handlers, including the forced
                    // selection below.
                    gestEventi.Set_SelectedIndexChanged(cmbNtelProto, cmbNtelProto_SelectedIndexChanged);
                    gestEventi.Set_SelectedIndexChanged(cmbNtelInter, cmbNtelInter_SelectedIndexChanged);

                    // Only entries 0 and 1 may pick an interface; later entries are forced to
                    // USCITA_ALLARME, and if that changes the selection the already attached
                    // handler rewrites the high nibble.
                    cmbNtelInter.Enabled = (numero_NTEL < 2);
                    if (numero_NTEL >= 2)
                    {
                        foreach (CmbItem item in cmbNtelInter.Items)
                        {
                            if ((int)item.chiave == (int)TIPO_INTERFACCIA.USCITA_ALLARME) cmbNtelInter.SelectedItem = item;
                        }
                    }

                    // The IP receiver fields exist only for entries 0 and 1.
                    grpRicevitoreIp.Visible = !(numero_NTEL >= 2);

                    // Entry 0 maps to the rx1 address, port and key, entry 1 to rx2; the port
                    // textbox is numeric only.
                    if (numero_NTEL == 0)
                    {
                        FillStringTextBox(txtTelRicIpIndirizzo, eeprom.ip_protocol_rx1);
                        FillStringTextBox(txtRicIpPort, eeprom.ip_port_rx1, true);
                        FillStringTextBox(txtTelRicIpChiave, eeprom.aes_key_rx1);
                    }
                    if (numero_NTEL == 1)
                    {
                        FillStringTextBox(txtTelRicIpIndirizzo, eeprom.ip_protocol_rx2);
                        FillStringTextBox(txtRicIpPort, eeprom.ip_port_rx2, true);
                        FillStringTextBox(txtTelRicIpChiave, eeprom.aes_key_rx2);
                    }
                }
                else
                {
                    grpTelParam.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Replaces the low nibble of the stored byte with the chosen protocol: with 0x23 stored
        /// and protocol 5 chosen, 0x23 &amp; 0xF0 = 0x20, then | 0x05 = 0x25.
        /// </summary>
        void cmbNtelProto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fresh BITMAP8 is the default when no parameter was stored; the result is written
            // into b_reg in place with CopyFrom.
            BITMAP8 b_reg = (BITMAP8)gestEventi.GetParametro(cmbNtelProto, "BITMAP", new BITMAP8());
            int alto = ((int)((CmbItem)cmbNtelProto.SelectedItem).chiave) & 0x0F;
            BITMAP8 alto_bit = (BITMAP8)(new BITMAP8().FromInt(alto));
            b_reg.CopyFrom(b_reg.GetAND(new BITMAP8().FromInt(0xF0)));
            b_reg.CopyFrom(b_reg.GetOR(alto_bit));
            // The change is queued for sync and coloured only in monitor mode.
            if (monitor_mode)
            {
                AddToSync(b_reg, cmbNtelProto);
                cmbNtelProto.ForeColor = color_modify;
            }
        }
        /// <summary>
        /// Replaces the high nibble with the chosen interface: with 0x23 stored and interface 1
        /// chosen, the key shifted left by 4 gives 0x10, 0x23 &amp; 0x0F = 0x03, and 0x03 | 0x10 =
        /// 0x13.
        /// </summary>
        void cmbNtelInter_SelectedIndexChanged(object sender, EventArgs e)
        {
            BITMAP_N b_reg = (BITMAP8)gestEventi.GetParametro(cmbNtelInter, "BITMAP", new BITMAP8());
            int basso = ((int)((CmbItem)cmbNtelInter.SelectedItem).chiave) << 4;
            BITMAP8 basso_bit = (BITMAP8)(new BITMAP8().FromInt(basso));
            b_reg.CopyFrom(b_reg.GetAND(new BITMAP8().FromInt(0x0F)));
            b_reg.CopyFrom(b_reg.GetOR(basso_bit));
            if (monitor_mode)
            {
                AddToSync(b_reg, cmbNtelInter);
                cmbNtelInter.ForeColor = color_modify;
            }
        }

        /// <summary>
        /// Loads the type, attributes, delay, code and four message words of the selected line into
        /// the line detail controls.
        /// </summary>
        void lstLinee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstLinee.SelectedItem == null) return;

            int numero_ZONA = (int)(((CmbItem)lstLinee.SelectedItem).chiave);
            if (numero_ZONA >= 0 && numero_ZONA < ZenlatroEEprom.MAX_IO)
            {
                if (ZenlatroClass.isStarlink4G())
                {
                    if (numero_ZONA == 3 || numero_ZONA == 4)
                    {
                        chkAttrTelUscita.Hide();
                    }
                    else
                    {
                        chkAttrTelUscita.Show();
                    }
                }
                else
                {
                    chkAttrTelUscita.Show();
                }

                CustomBitmaps.Param_linee bitmap = eeprom.param_linee[numero_ZONA];
                FillComboBox(cmbLineeInfo, bitmap.info, bitmap.FLAG_TIPI_LINEA);

                // The BIND_EVENT marker makes the greying handler attach once per control; without
                // it every line selection would add another copy.
                if (gestEventi.GetParametro(chkAttrTelUscita, "BIND_EVENT", null) == null)
                {
                    gestEventi.AddParametro(chkAttrTelUscita, "BIND_EVENT", true);
                    chkAttrTelUscita.CheckedChanged += new EventHandler((object od, EventArgs ed) =>
                    {
                        // While the phone-output bit is checked, the attribute list is locked and
                        // greyed.
                        if (chkAttrTelUscita.Checked == true)
                        {
                            chkLineeAttrib.Enabled = false;
                            chkLineeAttrib.BackColor = Color.LightGray;
                        }
                        else
                        {
                            chkLineeAttrib.Enabled = true;
                            chkLineeAttrib.BackColor = Color.White;
                        }
                    });
                }
                // Bit 7 of the same attrib byte is also shown on its own in chkAttrTelUscita.
                FillCheckListBox(chkLineeAttrib, bitmap.attrib, bitmap.FLAG_ATTRIB);
                FillCheckBox(chkAttrTelUscita, bitmap.attrib, 7);

                // The delay is limited to one byte (0..255) and the fast code to 0..9999.
                FillNumericUD(numLineeRitardo, bitmap.ritardo, 0, 0xFF);
                FillNumericUD(numLineeCodiceFast, bitmap.codice, 0, 9999);

                gestEventi.UnSet_SelectedIndexChanged(cmbTelParola1);
                gestEventi.UnSet_SelectedIndexChanged(cmbTelParola2);
                gestEventi.UnSet_SelectedIndexChanged(cmbTelParola3);
                gestEventi.UnSet_SelectedIndexChanged(cmbTelParola4);
                // All four words are read before any combo is updated, so if any read throws, none
                // of the four combos changes and the error is ignored.
                try
                {
                    int parola1 = eeprom.param_linee[numero_ZONA].mess[0].IntValue;
                    int parola2 = eeprom.param_linee[numero_ZONA].mess[1].IntValue;
                    int parola3 = eeprom.param_linee[numero_ZONA].mess[2].IntValue;
                    int parola4 = eeprom.param_linee[numero_ZONA].mess[3].IntValue;
                    
                    TrovaParola(cmbTelParola1, parola1);
                    TrovaParola(cmbTelParola2, parola2);
                    TrovaParola(cmbTelParola3, parola3);
                    TrovaParola(cmbTelParola4, parola4);
                }
                catch { }

                // The line number is stored only on the first word combo, although all four share
                // one handler.
                gestEventi.AddParametro(cmbTelParola1, "NUMERO_ZONA", numero_ZONA);
                gestEventi.Set_SelectedIndexChanged(cmbTelParola1, cmbTelParola_SelectedIndexChanged);
                gestEventi.Set_SelectedIndexChanged(cmbTelParola2, cmbTelParola_SelectedIndexChanged);
                gestEventi.Set_SelectedIndexChanged(cmbTelParola3, cmbTelParola_SelectedIndexChanged);
                gestEventi.Set_SelectedIndexChanged(cmbTelParola4, cmbTelParola_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Loads the time, function and message word of the selected output into the output detail
        /// controls.
        /// </summary>
        void lstOc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstOc.SelectedItem == null) return;

            int numero_OC = (int)(((CmbItem)lstOc.SelectedItem).chiave);
            if (numero_OC >= 0 && numero_OC < ZenlatroEEprom.MAX_IO)
            {
                CustomBitmaps.Param_oc bitmap = eeprom.param_oc[numero_OC];

                FillNumericUD(numOcTime, bitmap.time, 0, 0xFF);
                FillComboBox(cmbOcFunc, bitmap.func, bitmap.FLAG_FUNZIONI_OC);

                gestEventi.UnSet_SelectedIndexChanged(cmbTelParolaOC1);
                try
                {
                    // A failed read is ignored and leaves the message combo unchanged.
                    int msg1 = eeprom.param_oc[numero_OC].mess.IntValue;
                    TrovaParola(cmbTelParolaOC1, msg1);
                }
                catch { }
                gestEventi.AddParametro(cmbTelParolaOC1, "NUMERO_OC", numero_OC);
                gestEventi.Set_SelectedIndexChanged(cmbTelParolaOC1, cmbTelParolaOC_SelectedIndexChanged);
            }
        }

        void lstUtenti_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Event Click
        void btnSetCodeUtente_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes the access code from its textbox through SetCodice; program_code uses the same
        /// path below.
        /// </summary>
        void btnSetCodeAccesso_Click(object sender, EventArgs e)
        {
            SetCodice(eeprom.access_code, txtCodeAccess, true);
        }
        void btnSetCodiceProg_Click(object sender, EventArgs e)
        {
            SetCodice(eeprom.program_code, txtCodeProg, true);
        }
        #endregion

        #region Fill Control
        /// <summary>
        /// Shows one bit of a bitmap in a checkbox and stores the bitmap and bit index for
        /// chk_CheckedChanged; a null bitmap returns without touching the control, so it keeps its
        /// earlier state and handler.
        /// </summary>
        void FillCheckBox(CheckBox chk, BITMAP_N bitmap, int numero_bit)
        {
            if (bitmap == null) return;
            gestEventi.UnSet_CheckedChanged(chk);
            chk.ForeColor = SystemColors.ControlText;
            if (bitmap.GetAt(numero_bit) == true)
            {
                chk.Checked = true;
            }
            else
            {
                chk.Checked = false;
            }
            gestEventi.AddParametro(chk, "bitmap", bitmap);
            gestEventi.AddParametro(chk, "numero_bit", numero_bit);
            gestEventi.Set_CheckedChanged(chk, chk_CheckedChanged);
        }

        /// <summary>
        /// Same as FillCheckBox, except the parameters are stored before Checked is set and the
        /// text colour is not reset.
        /// </summary>
        void FillRadioButton(RadioButton rdb, BITMAP_N bitmap, int numero_bit)
        {
            if (bitmap == null) return;
            gestEventi.UnSet_CheckedChanged(rdb);
            gestEventi.AddParametro(rdb, "bitmap", bitmap);
            gestEventi.AddParametro(rdb, "numero_bit", numero_bit);
            if (bitmap.GetAt(numero_bit) == true)
            {
                rdb.Checked = true;
            }
            else
            {
                rdb.Checked = false;
            }
            gestEventi.Set_CheckedChanged(rdb, rdb_CheckedChanged);
        }

        /// <summary>
        /// Adds one item per flag, each pairing the shared bitmap with its flag; item.Get() gives
        /// the initial check state.
        /// </summary>
        void FillCheckListBox(CheckedListBox chkLst, BITMAP_N bitmap, BITMAP_N[] flag)
        {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();

            // The custom list type keeps its own per-item state, which is reset before the items
            // are rebuilt.
            if (chkLst is Zenlatro.MyUserControls.QCheckedListBox) ((Zenlatro.MyUserControls.QCheckedListBox)chkLst).ResetCustomProperty();
            for (int i = 0; i < flag.Length; i++)
            {
                FlagContainer item = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                chkLst.Items.Add(item, item.Get());
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, chkList_ItemCheck);

            chkLst.ResumeLayout();

            gestEventi.Set_MouseDown(chkLst, Memorizza_MouseDown);
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);
        }

        /// <summary>
        /// Spreads the flags over an array of bitmaps in order, each bitmap taking ByteCount*8
        /// flags: with one-byte bitmaps and 10 flags, flags 0-7 use bitmap[0] and flags 8-9 use
        /// bitmap[1].
        /// </summary>
        void FillCheckListBox(CheckedListBox chkLst, BITMAP_N[] bitmap, BITMAP_N[] flag)
        {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();

            int cont_bit = 0;

            // The loop runs flag.Length/8 + 1 times; it stops early when there are fewer bitmaps,
            // and flags without a bitmap get no item.
            for (int i = 0; i <= flag.Length / 8; i++)
            {
                if (bitmap.Length > i)
                {
                    for (int iBit = 0; iBit < bitmap[i].ByteCount * 8; iBit++)
                    {
                        // Bits past the last flag are still counted but add no item.
                        if (cont_bit < flag.Length)
                        {
                            FlagContainer item = new FlagContainer(bitmap[i], flag[cont_bit], flag[cont_bit].Descrizione);
                            chkLst.Items.Add(item, item.Get());
                        }
                        cont_bit++;
                    }
                }
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, chkList_ItemCheck);

            chkLst.ResumeLayout();

            gestEventi.Set_MouseDown(chkLst, Memorizza_MouseDown);
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);
        }

        /// <summary>
        /// Without a mask, an item is selected when its flag matches the whole bitmap.
        /// </summary>
        void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag)
        {
            FillComboBox(cmb, bitmap, flag, false, 0xFFFF);
        }

        /// <summary>
        /// Selects the item whose flag matches the bitmap; if several match the last one wins, and
        /// if none matches the cleared combo stays at index -1.
        /// </summary>
        void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag, bool use_mask, int mask)
        {
            gestEventi.UnSet_SelectedIndexChanged(cmb);
            cmb.SuspendLayout();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.ForeColor = SystemColors.ControlText;
            cmb.Items.Clear();
            for (int i = 0; i < flag.Length; i++)
            {
                FlagContainer item = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                cmb.Items.Add(item);
                // With a mask, only the masked bits are compared: with mask 0x0F, a bitmap of 0x35
                // matches a flag of 0x05.
                if (use_mask == true)
                {
                    // The copies have the bitmap's width, so both sides are masked at the same
                    // size before comparing.
                    BITMAP_N b_und = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N b_flag = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N b_mask = new BITMAP_N(bitmap.ByteCount * 8).FromInt(mask);
                    b_und.CopyFrom(bitmap);
                    b_flag.CopyFrom(flag[i]);
                    if (b_und.GetAND(b_mask).IntValue == b_flag.GetAND(b_mask).IntValue)
                    {
                        cmb.SelectedIndex = i;
                    }
                }
                else
                {
                    if (item.Uguale() == true)
                    {
                        cmb.SelectedIndex = i;
                    }
                }
            }
            // The mask options are stored so that cmb_SelectedIndexChanged can apply the same mask
            // when writing back.
            gestEventi.AddParametro(cmb, "USE_MASK", use_mask);
            gestEventi.AddParametro(cmb, "MASK", mask);
            gestEventi.Set_SelectedIndexChanged(cmb, cmb_SelectedIndexChanged);
            cmb.ResumeLayout();
        }

        /// <summary>
        /// Sets the range, binds the bitmap, then shows its value, all with the change handler
        /// detached.
        /// </summary>
        void FillQTRackBar(MyUserControls.QTrackBar qtb, BITMAP_N bitmap, int minimo, int massimo)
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

        void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo)
        {
            FillNumericUD(nud, bitmap, minimo, massimo, false);
        }

        /// <summary>
        /// Shows a bitmap's value in a NumericUpDown; oc_style maps an all-ones bitmap to 0 and any
        /// other raw value to value+1, so 0xFF shows as 0 and 0x04 as 5.
        /// </summary>
        void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, bool oc_style)
        {
            // The tooltip shows the allowed range, for example "0...16".
            toolTip.SetToolTip(nud, String.Format("{0}...{1}", minimo, massimo));

            gestEventi.UnSet_ValueChanged(nud);
            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);
            nud.ForeColor = SystemColors.ControlText;
            nud.Minimum = minimo;
            nud.Maximum = massimo;
            // NumericUpDown.Value throws on a value outside Minimum..Maximum; that case is logged
            // and the control is set to the minimum.
            try
            {
                if (oc_style == true)
                {
                    if (bitmap.GetNOT().IntValue == 0)
                    {
                        nud.Value = 0;
                    }
                    else
                    {
                        nud.Value = bitmap.ToInt() + 1;
                    }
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
        /// Shows a bit field taken with (raw &amp; mask) &gt;&gt; l_shift: with mask 0xF0, shift 4
        /// and raw 0x3A the field is 3, or 4 in oc_style.
        /// </summary>
        void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, int mask, int l_shift, bool oc_style)
        {
            toolTip.SetToolTip(nud, String.Format("{0}...{1}", minimo, massimo));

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
                int bitm = (bitmap.ToInt() & mask) >> l_shift;
                if (oc_style == true)
                {
                    // In oc_style a field whose masked bits are all ones shows 0: raw 0xFA
                    // inverted is 0x05, and 0x05 & 0xF0 is 0.
                    if (bitmap.GetNOT().GetAND(mask).IntValue == 0)
                    {
                        bitm = 0;
                    }
                    else
                    {
                        bitm++;
                    }
                }
                nud.Value = bitm;
            }
            catch
            {
                ZenlatroClass.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                nud.Value = nud.Minimum;
            }
            gestEventi.Set_ValueChanged(nud, NumericUpDown_ValueChange);
        }

        void FillStringTextBox(TextBox txt, BITMAP8[] buff)
        {
            FillStringTextBox(txt, buff, false);
        }

        /// <summary>
        /// Shows the bytes as ASCII text, one character per byte, which is why MaxLength equals the
        /// byte count; only_numeric filters the text and is stored for the change handler.
        /// </summary>
        void FillStringTextBox(TextBox txt, BITMAP8[] buff, bool only_numeric)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;

            txt.MaxLength = buff.Length;
            gestEventi.AddParametro(txt, "bitmap", buff);

            String nuovaStringa = BITMAP8.GetAsciiString(buff, only_numeric);

            txt.Text = nuovaStringa;

            gestEventi.AddParametro(txt, "ONLY_NUMERIC", only_numeric);

            gestEventi.Set_TextChanged(txt, txt_TextChanged);
            gestEventi.Set_Click(txt, txt_Click);
        }
        void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff)
        {
            FillNumericStringTextBox(txt, buff, false);
        }

        /// <summary>
        /// Shows the bytes as digits, two per byte (one per nibble), so MaxLength is twice the byte
        /// count.
        /// </summary>
        void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff, bool cross_nible)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetNibbleNumericString(buff);

            // The text is assigned again after the handler is attached, so the handler runs
            // whenever the second form differs from the first.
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

            gestEventi.Set_Click(txt, txt_Click);
        }

        /// <summary>
        /// Shows a code that may contain A-F digits and writes it back on lost focus rather than on
        /// each keystroke; the text is set before the lost-focus handler is detached.
        /// </summary>
        void FillCode_AF_TextBoxZeroPad(TextBox txt, BITMAP8[] buff)
        {
            txt.Text = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(buff);

            // Password masking is switched off only when SHOW_USERCODES is true; otherwise the
            // existing setting stays.
            if (ZenlatroClass.SHOW_USERCODES == true) txt.UseSystemPasswordChar = false;
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            gestEventi.Set_LostFocus(txt, txt_lost_focus_code_af);
            gestEventi.Set_Click(txt, txt_Click);
        }

        void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff)
        {
            FillCodeStringTextBox(txt, buff, false);
        }

        void FillCodeStringTextBoxZeroPad(TextBox txt, BITMAP8[] buff)
        {
            FillCodeStringTextBox(txt, buff, true);
        }

        /// <summary>
        /// Shows a code in cross-nibble digits; the ZEROPAD parameter is added only when zero_pad
        /// is true, so otherwise it is absent.
        /// </summary>
        void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff, bool zero_pad)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            if (ZenlatroClass.SHOW_USERCODES == true) txt.UseSystemPasswordChar = false;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);

            txt.Text = BITMAP8.GetCrossNibbleNumericString(buff);

            if (zero_pad == true)
            {
                gestEventi.AddParametro(txt, "ZEROPAD", true);
            }
            gestEventi.Set_TextChanged(txt, txt_TextChanged_numeric_cross);

            gestEventi.Set_Click(txt, txt_Click);
        }

        void FillIp4Address(TextBox txt, BITMAP8[] buff)
        {
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = 15;
            gestEventi.AddParametro(txt, "bitmap", buff);

            txt.Text = BITMAP8.GetIP4AddressString(buff);

            gestEventi.Set_LostFocus(txt, txt_TextChanged_ip4_address);
            gestEventi.Set_Click(txt, txt_Click);
        }
        #endregion

        /// <summary>
        /// A click selects all of the text, so typing replaces the whole value.
        /// </summary>
        void txt_Click(Object sender, System.EventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

        /// <summary>
        /// Turns the bitmap descriptions into strings for the string overload.
        /// </summary>
        void FillDataGridLabel(DataGridView dgv, int numeroColonna, BITMAP_N[] labelName)
        {
            List<String> label = new List<string>();
            foreach (BITMAP_N numStr in labelName)
            {
                label.Add(numStr.Descrizione);
            }
            FillDataGridLabel(dgv, numeroColonna, label.ToArray());
        }

        /// <summary>
        /// Fills one label column once per grid column, tracked by the COLUMN_LOADED_n parameter;
        /// later calls do nothing.
        /// </summary>
        void FillDataGridLabel(DataGridView dgv, int numeroColonna, String[] labelName)
        {
            if (((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0)) == 0)
            {
                dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.AllowDrop = false;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToResizeColumns = false;
                dgv.AllowUserToResizeRows = false;
                dgv.Columns[numeroColonna].ReadOnly = true;

                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgv.SuspendLayout();

                gestEventi.UnSet_CellValueChanged(dgv);

                try
                {
                    // Rows are only added, never removed, so a grid with more rows than labels
                    // keeps the extra rows.
                    int currentRow = dgv.Rows.Count;
                    int numRow = labelName.Length - currentRow;
                    if (numRow > 0) dgv.Rows.Add(numRow);
                    for (int i = 0; i < labelName.Length; i++)
                    {
                        dgv[numeroColonna, i].Value = labelName[i];
                    }
                }
                catch { }

                gestEventi.Set_CellValueChanged(dgv, dgv_CellValueChanged);

                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ResumeLayout(true);
                gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
            }
        }

        /// <summary>
        /// Builds one single-bit flag per bit of the bitmap (for one byte: 8 flags, flag i with
        /// only bit i set) and passes them to the flag overload.
        /// </summary>
        void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap)
        {
            BITMAP_N[] flag = new BITMAP_N[bitmap.ByteCount * 8];
            for (int i = 0; i < bitmap.ByteCount * 8; i++)
            {
                flag[i] = new BITMAP_N(bitmap.ByteCount * 8);
                flag[i].SetAt(i, true);
            }
            FillDataGridChekBox(dgv, numeroColonna, bitmap, flag);
        }
    }
}
