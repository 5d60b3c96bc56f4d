/*
 * Builds the ordered list of configuration items for one control-panel model by overriding the
 * base class's list setup. InitBitmapList appends each item to the list in a fixed sequence,
 * builds the per-index entries of each array before appending that array, and finally calls
 * InitAlias once every item is in place.
 */
using CoreLib;
using CoreLib.EEProm;
using CustomBitmaps;

namespace Zenlatro.EEprom
{
	class Starlink4G : ZenlatroEEprom
	{
		/// <summary>
		/// The panel id is only passed on to the base class; this constructor adds no state of its
		/// own.
		/// </summary>
		public Starlink4G(int idCentrale) : base(idCentrale)
		{
		}
		/// <summary>
		/// The sequence of Append calls is the sequence of the list, so inserting, removing or
		/// reordering a line shifts every item that follows it.
		/// </summary>
		protected override void InitBitmapList()
		{
			this.Append(versione_l);
			this.Append(versione_h);
			this.Append(varie_inst);
			this.Append(lingua_eep);
			this.Append(nazione);
			this.Append(account_telegestione);
			this.Append(tel_number);
			// Each slot gets its own Param_num built with its index, and the whole array is
			// appended only after all MAX_NTEL slots are filled.
			for (int i=0; i<Zenlatro.EEprom.ZenlatroEEprom.MAX_NTEL;i++)
				param_num[i] = new CustomBitmaps.Param_num(i);
			this.Append(param_num);
			this.Append(simA_pin);
			this.Append(simB_pin);
			this.Append(opzioni_tel);
			this.Append(pausa_tentativi);
			this.Append(ripetiz_mess);
			this.Append(num_squilli);
			this.Append(num_tel_tamper);
			this.Append(num_alarm_tec);
			this.Append(num_tel_autotest);
			this.Append(num_credito_A);
			this.Append(stringa_credito_A);
			this.Append(num_credito_B);
			this.Append(stringa_credito_B);
			this.Append(min_credito);
			this.Append(filler2);
			for (int i=0; i<Zenlatro.EEprom.ZenlatroEEprom.MAX_IO;i++)
				param_linee[i] = new CustomBitmaps.Param_linee(i);
			this.Append(param_linee);
			this.Append(codifica);
			this.Append(codice_fast_tamper);
			this.Append(filler3);
			for (int i=0; i<Zenlatro.EEprom.ZenlatroEEprom.MAX_IO_OC;i++)
				param_oc[i] = new CustomBitmaps.Param_oc(i);
			this.Append(param_oc);
			this.Append(filler4);
			this.Append(access_code);
			this.Append(program_code);
			this.Append(installer_code);
			// Each user code gets a name carrying its index, so for i equal to 3 the name is
			// "usercode.[3]".
			for (int i=0; i<Zenlatro.EEprom.ZenlatroEEprom.MAX_UTENTI;i++)
				user_code[i] = new CustomBitmaps.Strutt_codice("usercode.["+i+"]",false);
			this.Append(user_code);
			// User parameters follow the user codes as a separate array of the same length,
			// MAX_UTENTI.
			for (int i=0; i<Zenlatro.EEprom.ZenlatroEEprom.MAX_UTENTI;i++)
				param_user[i] = new CustomBitmaps.Param_user(i);
			this.Append(param_user);
			this.Append(filler6);
			this.Append(hour_autotest);
			this.Append(minuts_autotest);
			this.Append(offset_autotest);
			this.Append(mese_scad_sim);
			this.Append(filler7);
			this.Append(apn_1);
			this.Append(user_apn_1);
			this.Append(passw_apn_1);
			this.Append(smtp_1);
			this.Append(port_smtp_1);
			this.Append(user_smtp_1);
			this.Append(passw_smtp_1);
			this.Append(apn_2);
			this.Append(user_apn_2);
			this.Append(passw_apn_2);
			this.Append(smtp_2);
			this.Append(port_smtp_2);
			this.Append(user_smtp_2);
			this.Append(passw_smtp_2);
			this.Append(sender_addr);
			this.Append(avs_manager_1);
			this.Append(avs_port_1);
			this.Append(avs_manager_2);
			this.Append(avs_port_2);
			this.Append(input_socket_port);
			this.Append(avs_manager_panel_id);
			this.Append(filler8);
			this.Append(filler9);
			this.Append(user_string);
			this.Append(zone_string);
			this.Append(filler10);
			this.Append(ip_protocol_rx1);
			this.Append(ip_port_rx1);
			this.Append(aes_key_rx1);
			this.Append(ip_protocol_rx2);
			this.Append(ip_port_rx2);
			this.Append(aes_key_rx2);
			this.Append(cs_gen_h);
			this.Append(cs_gen_l);
			// InitAlias is called last, after the final item has been appended.
			InitAlias();
		}
	}
}
