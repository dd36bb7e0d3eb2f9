/*
 * A dialog for setting how positions are numbered, kept in the "*RENUMBER*" settings branch:
 * order, offer, lot, start position, step, element types (bars, panels) and scope (new, own, all).
 * Every control event passes a text key to one dispatcher. The dispatcher reads the settings
 * fresh, stores the changed value and usually calls the defaults method, which copies all settings
 * back into the controls and enables the controls that fit the task. That method raises the same
 * events again, so it sets a flag that makes the dispatcher return at once while it runs. The
 * static part scans the drawing for used positions, and the dispatcher's handling of duplicate
 * positions rewrites clashing CPOS values and stores the result as REF.
 */
using System;
using System.Windows.Forms;
using SolriNia;
using DalreLor;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;
using Env = DalreLor.Main;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The dialog keeps no working values in fields. Everything the user sets goes through
	/// Env.cfgGet and Env.cfgSet, so the settings are still there after the form closes and the
	/// static methods can reach them.
	/// </summary>
	public class C3dRenumberDlg : CplForm
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// gb1 holds the two task radios. renumber_radio stands for TASK "POS" and change_radio for
		/// TASK "CHG".
		/// </summary>
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.RadioButton change_radio;
		private System.Windows.Forms.RadioButton renumber_radio;
		private SolriNia.Controls.cplTextBox order_tb;
		private System.Windows.Forms.Label offer_lbl;
		private System.Windows.Forms.Label order_lbl;
		private SolriNia.Controls.cplTextBox offer_tb;
		private System.Windows.Forms.Button order_lst_btn;
		/// <summary>
		/// gb2 holds the order, offer and lot text boxes, each with a "..." button that opens a
		/// list dialog.
		/// </summary>
		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.Button lot_lst_btn;
		private System.Windows.Forms.Button offer_lst_btn;
		private SolriNia.Controls.cplTextBox lot_tb;
		private System.Windows.Forms.Label lot_lbl;
		/// <summary>
		/// gb3 picks the field that may be edited in change mode. It maps to CHG values 1, 2 and 4.
		/// </summary>
		private System.Windows.Forms.GroupBox gb3;
		private System.Windows.Forms.RadioButton lot_chg_radio;
		private System.Windows.Forms.RadioButton offer_chg_radio;
		private System.Windows.Forms.RadioButton order_chg_radio;
		private SolriNia.Controls.cplTextBox start_tb;
		private System.Windows.Forms.Label incr_lbl;
		private System.Windows.Forms.Label start_lbl;
		private SolriNia.Controls.cplTextBox incr_tb;
		/// <summary>
		/// gb4 holds the start position (start_tb) and the step (incr_tb).
		/// </summary>
		private System.Windows.Forms.GroupBox gb4;
		/// <summary>
		/// gb5 holds the element-type check boxes, stored as bits in OBJ, and the scope radios,
		/// stored in APP as 0, 1 or 2.
		/// </summary>
		private System.Windows.Forms.GroupBox gb5;
		private System.Windows.Forms.CheckBox panel_chk;
		private System.Windows.Forms.CheckBox bar_chk;
		private System.Windows.Forms.RadioButton all_radio;
		private System.Windows.Forms.RadioButton own_radio;
		private System.Windows.Forms.RadioButton new_radio;
		/// <summary>
		/// msg_lbl and error_pb show the duplicate-position warning, which the defaults method
		/// switches on and off.
		/// </summary>
		private System.Windows.Forms.Label msg_lbl;
		private System.Windows.Forms.PictureBox error_pb;
		private System.Windows.Forms.Button object_btn;
		private System.Windows.Forms.Button reorg_btn;
		
		

		/// <summary>
		/// Sets m_isInitialized only after InitializeComponent, so it is false while the designer
		/// code builds the controls.
		/// </summary>
		public C3dRenumberDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_isInitialized = true;

		}/* ctor */

		/// <summary>
		/// Sets up caption, help topic and resource maps, makes the step box integer-only, then
		/// fills every control from the stored settings.
		/// </summary>
		public override void DlgInit()
		{
			
            setFormText("ATH_DCL_ST3D_179","Positionen");
			m_helpTopic = "~_ST3D_RENUMBER";
			m_bez="ST3D_RENUMBER";

			setRscMAP();
			setHelpMAP();

			// Only incr_tb gets the kInt edit type. start_tb stays a plain text box because
			// positions are strings stepped by Env.strIncrement.
			cplEditProp epProp = new cplEditProp();
			epProp.type = SolriNia.Controls.cplTextBox.type.kInt;
			incr_tb.setEditFlags(epProp);

			// Called last, after the maps and edit flags, so the first fill of the controls runs
			// against a fully set up form.
			ath_c3d_renumber_defaults();

		}

		/// <summary>
		/// Each entry pairs a control's Name with a resource key and a German fallback text. One
		/// key can serve two controls, as ATH_DCL_ST3D_181 does for order_lbl and order_chg_radio,
		/// and ATH_C3D_082 for offer_lbl and offer_chg_radio.
		/// </summary>
		private void setRscMAP()
		{        	
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name,"ATH_C3D_085","Aufgabe"));
			RSC_MAP.Add(new CtrlResourceItem(renumber_radio.Name,"ATH_C3D_087","Positionierung"));
			RSC_MAP.Add(new CtrlResourceItem(change_radio.Name,"ATH_C3D_086","Ändern"));

			RSC_MAP.Add(new CtrlResourceItem(gb2.Name,"ATH_DCL_ST3D_180","Zuordnen"));
	       	RSC_MAP.Add(new CtrlResourceItem(order_lbl.Name,"ATH_DCL_ST3D_181","Auftrag"));
	       	RSC_MAP.Add(new CtrlResourceItem(offer_lbl.Name,"ATH_C3D_082","Angebot"));
	       	RSC_MAP.Add(new CtrlResourceItem(lot_lbl.Name,"ATH_C3D_083","Teilauftrag/ Los"));

			RSC_MAP.Add(new CtrlResourceItem(gb3.Name,"ATH_CS_C3D_001","Ändern"));
			RSC_MAP.Add(new CtrlResourceItem(order_chg_radio.Name,"ATH_DCL_ST3D_181","Auftrag"));
			RSC_MAP.Add(new CtrlResourceItem(offer_chg_radio.Name,"ATH_C3D_082","Angebot"));
			RSC_MAP.Add(new CtrlResourceItem(lot_chg_radio.Name,"ATH_C3D_083","Teilauftrag/ Los"));

			RSC_MAP.Add(new CtrlResourceItem(gb4.Name,"ATH_C3D_084","Positionsnummer"));
			RSC_MAP.Add(new CtrlResourceItem(start_lbl.Name,"ATH_DCL_ST3D_186","Start"));
			RSC_MAP.Add(new CtrlResourceItem(incr_lbl.Name,"ATH_DCL_ST3D_187","Zählschritt"));

			RSC_MAP.Add(new CtrlResourceItem(gb5.Name,"ATH_DCL_ST3D_188","Anwenden"));
			RSC_MAP.Add(new CtrlResourceItem(bar_chk.Name,"ATH_DCL_ST3D_189","Stäbe"));
			RSC_MAP.Add(new CtrlResourceItem(panel_chk.Name,"ATH_DCL_ST3D_190","Füllungen"));
			RSC_MAP.Add(new CtrlResourceItem(new_radio.Name,"ATH_DCL_ST3D_191","Neue"));
			RSC_MAP.Add(new CtrlResourceItem(own_radio.Name,"ATH_DCL_ST3D_192","+ Zugehörige"));
			RSC_MAP.Add(new CtrlResourceItem(all_radio.Name,"ATH_DCL_ST3D_193","Alle"));

			RSC_MAP.Add(new CtrlResourceItem(reorg_btn.Name,"ATH_CS_C3D_002","Duplikate positionieren"));
			RSC_MAP.Add(new CtrlResourceItem(object_btn.Name,"ATH_CS_C3D_003\\ <","Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,"ATH_DCL_ST3D_194","Anwenden"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));

			// The control collection is passed to upd only after every entry has been added.
			upd("RSC", this.Controls);
		}

		/// <summary>
		/// Help texts are set only for OK, Cancel and Help. The dialog's own controls get none.
		/// </summary>
		private void setHelpMAP()
		{
			
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"ATH_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"ATH_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"ATH_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));

		}

		/// <summary>
		/// Every handler below only forwards a fixed key to the dispatcher. The Validating handlers
		/// never set e.Cancel, so focus can always leave a box.
		/// </summary>
		private void radio_renumber_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("renumber");												
		}

		private void radio_change_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("change");												
		}

		/// <summary>
		/// Validating runs when the box loses focus. Text typed without leaving the box is not
		/// stored.
		/// </summary>
		private void tb_order_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_c3d_renumber_action("order");
		}

		private void tb_offer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_c3d_renumber_action("offer");
		}

		private void tb_lot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_c3d_renumber_action("lot");
		}

		private void btn_order_lst_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("order_lst");												
		}

		private void btn_offer_lst_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("offer_lst");												
		}

		private void btn_lot_lst_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("lot_lst");												
		}

		private void radio_order_chg_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("order_chg");												
		}

		private void radio_offer_chg_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("offer_chg");												
		}

		private void radio_lot_chg_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("lot_chg");												
		}

		private void tb_start_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_c3d_renumber_action("start");
		}

		private void tb_incr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ath_c3d_renumber_action("incr");
		}

		/// <summary>
		/// CheckedChanged also fires when the defaults method sets Checked in code. The guard flag
		/// in the dispatcher is what keeps that from writing back.
		/// </summary>
		private void chk_bar_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("bar");												
		}

		private void chk_panel_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("panel");												
		}

		private void radio_new_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("new");												
		}

		private void radio_own_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("own");												
		}

		private void radio_all_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("all");												
		}

		private void btn_reorg_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("reorg");												
		}

		private void btn_object_Click(System.Object sender, System.EventArgs e)
		{
			ath_c3d_renumber_action("object");												
		}

		/// <summary>
		/// This is the central handler for all controls. The settings are read fresh on each call,
		/// so each branch works on the values stored by the previous action.
		/// </summary>
		private void ath_c3d_renumber_action(string key)
		{

			// Setting Checked and Text in ath_c3d_renumber_defaults raises these handlers again.
			// This guard stops a refresh from writing half-updated values back into the *RENUMBER*
			// settings.
			if(m_defaults_is_running) return;

			// All settings are read on every call, even when the branch uses only one or two. Each
			// local is preset so it has a defined value before cfgGet fills it.
			string order0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "ORDER"}, ref order0);
			string lot0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "LOT"}, ref lot0);

			int ber0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "BER"}, ref ber0);
			string pos0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "POSITION"}, ref pos0);
			int app0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "APP"}, ref app0);
			int incr0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "INCR"}, ref incr0);
			int obj0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "OBJ"}, ref obj0);
			string offer0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "OFFER"}, ref offer0);
			DataItem di_ref = Env.cfgGet(new object[] {"*RENUMBER*", "REF"});
			// Without REF data (nothing renumbered yet) the lookups below find nothing.
			if(di_ref==null) di_ref = new DataItem();

			
			// TASK only changes which controls are enabled. The refresh right after it applies
			// that.
			if(key=="renumber")
			{
				Env.cfgSet(new object[] {"*RENUMBER*", "TASK"}, "POS");
				ath_c3d_renumber_defaults();
			}
			else if(key=="change")
			{
				// The defaults method may put TASK back to "POS" at once when no REF data exists,
				// so "CHG" only stays stored while REF is present.
				Env.cfgSet(new object[] {"*RENUMBER*", "TASK"}, "CHG");
				ath_c3d_renumber_defaults();
			}
			else if(key=="order")
			{
				//initialisieren der td-values
				string order01 = order0;
				// The order is stored exactly as typed. Unlike the start position it is not
				// trimmed.
				order01 = order_tb.Text;
				Env.cfgSet(new object[] {"*RENUMBER*", "ORDER"}, order01);

				
				//entsprechend des auftrags steht beim angebot
				//die liste der möglichen angebotsnummenr zur verfügung
				
				object[] offers = new object[0];
				
				// Under an order, REF holds one child per offer, so this key list gives the offers
				// known for the new order.
				DataItem di_ = di_ref.get(
					order01
					); 

				if(di_ != null) 
				{
				
					// Recalc below runs only in "new" mode, only when the order really changed,
					// and only if REF knows at least one offer for it.
					di_.getKeyList(ref offers);
				}

				//handling des zurücksetzens des kunden_paars

				if(app0==0 && order01 != order0 && offers.Length > 0)
				{
					//dann das kunden_paar zurücksetzen
					ath_c3d_renumber_recalc();
			
				}

				// Unlike the offer branch, the refresh here runs even when the order is unchanged.
				ath_c3d_renumber_defaults();

				
			}//if(key=="order")
			else if(key=="offer")
			{
				//initialisieren der td-values
				string offer01 = offer0;
				offer01 = offer_tb.Text;
				Env.cfgSet(new object[] {"*RENUMBER*", "OFFER"}, offer01);

				//entsprechend des kunden-paares steht beim los
				//die liste der möglichen los nummenr zur verfügung
				
				object[] lots = new object[0];

				// The lookup pairs the stored order with the new offer. Reorg stores POS, LOT and
				// DUPLICATE under each pair, so any key makes the list non-empty and only shows
				// that the pair is known in REF.
				DataItem di_ = di_ref.get(new object[] {order0,
					offer01}
					); 
				if(di_ != null) 
				{
					di_.getKeyList(ref lots);
				}

				//handling des zurücksetzens des kunden_paars

				if(app0==0 && offer01 != offer0 && lots.Length > 0)
				{
					//dann das kunden_paar zurücksetzen
					ath_c3d_renumber_recalc();
			
				}
				
				// The refresh is skipped when the offer is unchanged, so leaving the box without
				// edits does not reset other fields.
				if(offer01 != offer0)
					ath_c3d_renumber_defaults();
			}//if(key=="offer") 
			else if(key=="lot")
			{
				//initialisieren der td-values
				
				string lot01 = lot0;
				// The lot is stored as typed. No recalc runs, because positions are grouped by
				// order and offer only.
				lot01 = lot_tb.Text;
				Env.cfgSet(new object[] {"*RENUMBER*", "LOT"}, lot01);

				ath_c3d_renumber_defaults();
			}//if(key=="lot") 
			else if(key=="order_lst")
			{
				// The list dialog is passed the name of the setting. The controls are refreshed
				// only when it returns true.
				if(C3dRenumberListDlg.ath_c3d_renumber_list("ORDER"))
					ath_c3d_renumber_defaults();
			}//if(key=="order_lst") 
			else if(key=="offer_lst")
			{
				if(C3dRenumberListDlg.ath_c3d_renumber_list("OFFER"))
					ath_c3d_renumber_defaults();
			}//if(key=="offer_lst") 
			else if(key=="lot_lst")
			{
				if(C3dRenumberListDlg.ath_c3d_renumber_list("LOT"))
					ath_c3d_renumber_defaults();
			}//if(key=="lot_lst") 
			else if(key=="order_chg")
			{
				// Only 1 and 2 are tested by the defaults method. 4 reaches the lot through its
				// fallback branch.
				Env.cfgSet(new object[] {"*RENUMBER*", "CHG"}, 1);
				ath_c3d_renumber_defaults();
			}
			else if(key=="offer_chg")
			{
				Env.cfgSet(new object[] {"*RENUMBER*", "CHG"}, 2);
				ath_c3d_renumber_defaults();
			}
			else if(key=="lot_chg")
			{
				Env.cfgSet(new object[] {"*RENUMBER*", "CHG"}, 4);
				ath_c3d_renumber_defaults();
			}
			else if(key=="start")
			{
				String pos01 = start_tb.Text.Trim();
				// Step 0 is applied before the emptiness test, so the value checked below is the
				// one strIncrement leaves.
				Env.strIncrement(ref pos01, 0);
				// If the box is empty after trimming and step-0 normalising, the stored position
				// is kept.
				if(pos01.Length==0) pos01=pos0;

				//Einphasung der Positionsnummern
				string[] pos_lst = new string[0];
				// Used positions come from the stored order and offer in REF, not from the text
				// boxes. With no POS list, pos_lst stays empty and no step is taken.
				if(di_ref!=null) di_ref.get(new object[] {order0, offer0, "POS"}, ref pos_lst);
				// Only in "new" mode (APP 0) is the start value moved forward past positions
				// already used for this order and offer. In the other modes it is kept as entered.
				while(app0==0 && CplArray.Contains(pos_lst, pos01))
					Env.strIncrement(ref pos01, 1);

				// The box is rewritten so it shows the value actually saved, which may have been
				// stepped past used positions.
				start_tb.Text = pos01;
				Env.cfgSet(new object[] {"*RENUMBER*", "POSITION"}, pos01);
			}
			else if(key=="incr")
			{
				// incr01 starts as the stored step. getVal reads the box into it, and setVal
				// writes the result back so the box shows what is saved.
				int incr01 = incr0;
				incr_tb.getVal(ref incr01);
				incr_tb.setVal(incr01);
				Env.cfgSet(new object[] {"*RENUMBER*", "INCR"}, incr01);
			}
			else if(key=="bar")
			{
				// Bit 1 marks bars and bit 2 marks panels. Unchecking clears bit 1 with 254, so 3
				// becomes 2. If the result is 0, it is set back to 1, so at least one element type
				// always stays selected.
				obj0 = bar_chk.Checked ? (1|obj0): 254&obj0;
				obj0=(obj0==0) ? 1: obj0;
				Env.cfgSet(new object[] {"*RENUMBER*", "OBJ"}, obj0);
			}
			else if(key=="panel")
			{
				// Same rule for panels. 253 clears bit 2, so 3 becomes 1. A result of 0 is set
				// back to 2.
				obj0 = panel_chk.Checked ? (2|obj0): 253&obj0;
				obj0=(obj0==0) ? 2: obj0;
				Env.cfgSet(new object[] {"*RENUMBER*", "OBJ"}, obj0);
			}
			else if(key=="new")
			{
				// APP 0 is stored before the check, so "new" mode is kept even when nothing is
				// recalculated.
				Env.cfgSet(new object[] {"*RENUMBER*", "APP"}, 0);
				//Prüfung auf Duplikate
				object[] offers = new object[0];
				
				// The key list is taken under the stored pair. It is non-empty when REF holds any
				// list for that order and offer.
				DataItem di_ = di_ref.get(new object[] {order0,
					offer0}
					); 

				if(di_ != null) 
				{
					di_.getKeyList(ref offers);
				}

				// Recalculation runs only when data exists for the current order and offer. With
				// no entries the start value is left alone.
				if(offers.Length > 0)
				{
					// Recalc writes a new POSITION, and the refresh then puts it into start_tb.
					ath_c3d_renumber_recalc();

					ath_c3d_renumber_defaults();

				}
			}
			else if(key=="own")
			{
				// Choosing "own" or "all" only stores APP. The start value and the controls stay
				// as they are.
				Env.cfgSet(new object[] {"*RENUMBER*", "APP"}, 1);
			}
			else if(key=="all")
			{
				Env.cfgSet(new object[] {"*RENUMBER*", "APP"}, 2);
			}		
			else if(key=="reorg")
			{
				// The pair passed in is the stored one, not the current text of the order and
				// offer boxes.
				ath_c3d_renumber_reorg(order0,offer0);
				
				// In "new" mode the next free position is recalculated after duplicates are
				// resolved, because the used positions have changed.
				if(app0==0)
					ath_c3d_renumber_recalc();
				
				// The refresh reads the REF that reorg has just stored, so the duplicate warning
				// and the reorg button reflect the result.
				ath_c3d_renumber_defaults();
			}				
			else if(key=="object")
			{
				// A return code of 2 tells the caller that the dialog was left through the object
				// button, not through OK or Cancel.
				m_ret=2;
				// Close follows m_ret, so whoever shows the form finds 2 when it returns.
				Close();
			}

		}

		/// <summary>
		/// This copies the *RENUMBER* settings into the controls and sets which controls are
		/// enabled for the current task. It must stay wrapped in m_defaults_is_running.
		/// </summary>
		private void ath_c3d_renumber_defaults()
		{
			// The flag is set before any control is touched. Setting Checked below raises
			// CheckedChanged, and the dispatcher must ignore those events.
			m_defaults_is_running=true;
			
			
			string order0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "ORDER"}, ref order0);
			string offer0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "OFFER"}, ref offer0);
			string lot0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "LOT"}, ref lot0);

			int ber0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "BER"}, ref ber0);
			string pos0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "POSITION"}, ref pos0);
			int app0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "APP"}, ref app0);
			// Unlike the dispatcher, this method keeps a null REF. The null decides the TASK
			// fallback, the change radio and the warning.
			DataItem di_ref = Env.cfgGet(new object[] {"*RENUMBER*", "REF"});
			int incr0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "INCR"}, ref incr0);
			int obj0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "OBJ"}, ref obj0);
			string task0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "TASK"}, ref task0);
			// Without REF data there is nothing to change, so the task falls back to "POS". The
			// change radio is disabled for the same reason.
			task0 = (di_ref!=null)?task0:"POS";
			int chg0 = 0;
			Env.cfgGet(new object[] {"*RENUMBER*", "CHG"}, ref chg0);

			// The values are written back so that a TASK forced to "POS" is also stored, not just
			// shown.
			Env.cfgSet(new object[] {"*RENUMBER*", "POSITION"}, pos0);
			Env.cfgSet(new object[] {"*RENUMBER*", "TASK"}, task0);
				

			// Setting Text does not raise Validating, so these writes do not reach the dispatcher
			// even without the flag.
			order_tb.Text=order0;
			offer_tb.Text=offer0;
			lot_tb.Text=lot0;

			start_tb.Text=pos0;
			// setVal is used for the integer box, so the step is shown in the box's integer form.
			incr_tb.setVal(incr0);

			//Änderungsschaltfläche prüfen
			change_radio.Enabled = di_ref!=null;
			

			//Options-Schalter prüfen
			new_radio.Checked = false;
			// An APP value outside 0..2 leaves all three scope radios unchecked.
			own_radio.Checked = false;
			all_radio.Checked = false;
			// Only APP 0, 1 and 2 check a radio. All three are cleared first, so no earlier state
			// lingers.
			if(app0==0)
				new_radio.Checked = true;
			else if(app0==1)
				own_radio.Checked=true;
			else if(app0==2)
				all_radio.Checked=true;

			// Bit 1 drives the bar box and bit 2 the panel box. OBJ 3 checks both, and OBJ 0
			// checks neither.
			bar_chk.Checked = (1==(obj0&1))?true:false;
			panel_chk.Checked = (2==(obj0&2))?true:false;

			//Fehlermeldung über doppelte Positionsnummern

			if(di_ref!=null && di_ref.get(new object[] {order0, offer0, "DUPLICATE"}) != null)
			{
				// The warning shows when REF has a DUPLICATE list for the stored order and offer.
				error_pb.Visible=msg_lbl.Visible=true;

				// Env.msgGet returns text for the key, with the German text as fallback.
				msg_lbl.Text = Env.msgGet("ATH_C3D_090","Positionsnummern mehrfach vergeben");
				reorg_btn.Enabled=true;

			}
			else
			{
				error_pb.Visible=false;
				
				msg_lbl.Text="";
				reorg_btn.Enabled=false;
			}
				


			// Both task radios are cleared first so that exactly one ends up checked below.
			renumber_radio.Checked = change_radio.Checked = false;
			if(task0=="POS")
			{

				renumber_radio.Checked = true;
				
				// In "POS" mode the change-target radios are locked, and every numbering and scope
				// control is editable.
				order_chg_radio.Enabled = offer_chg_radio.Enabled = lot_chg_radio.Enabled = false;
				start_tb.Enabled= incr_tb.Enabled = new_radio.Enabled = own_radio.Enabled = all_radio.Enabled = bar_chk.Enabled = panel_chk.Enabled = true;
				order_tb.Enabled = offer_tb.Enabled = lot_tb.Enabled = true;
			}
			else
			{
				// In change mode the numbering and scope controls are locked, and only the text
				// boxes picked by CHG stay editable.
				change_radio.Checked = true;
				order_chg_radio.Enabled = offer_chg_radio.Enabled = lot_chg_radio.Enabled = true;
				start_tb.Enabled= incr_tb.Enabled = new_radio.Enabled = own_radio.Enabled = all_radio.Enabled = bar_chk.Enabled = panel_chk.Enabled = false;

				// CHG 1 (order) lets order and offer be edited, and CHG 2 lets only the offer be
				// edited. Any other value, including 4 and 0, falls to the lot.
				if(chg0 == 1)
				{
					order_tb.Enabled = true;
					offer_tb.Enabled = true;
					lot_tb.Enabled = false;

				}
				else if(chg0 == 2)
				{
					order_tb.Enabled = false;
					offer_tb.Enabled = true;
					lot_tb.Enabled = false;

				}
				else
				{
					order_tb.Enabled = false;
					offer_tb.Enabled = false;
					lot_tb.Enabled = true;
				}


			}
		

			// This mirrors the enabling above: anything other than 1 or 2 checks the lot radio.
			order_chg_radio.Checked=offer_chg_radio.Checked=lot_chg_radio.Checked=false;
			
			if(chg0 == 1)
				order_chg_radio.Checked = true;
			else if(chg0 == 2)
				offer_chg_radio.Checked = true;
			else
				lot_chg_radio.Checked = true;

			// The flag is cleared only at the very end. Events raised by any of the writes above
			// are therefore all ignored.
			m_defaults_is_running=false;
		}
	
		//um global referenziert werden zu können
		public static void ath_c3d_renumber_recalc()
		{
			// The drawing is scanned first so the position lists are current. Then the start
			// position becomes the next free value after the highest one used in this order and
			// offer.
			DtaFilePointer dfp = ath_c3d_renumber_chk();


			// Only ORDER, OFFER, LOT and POSITION are used. Scope and step have no effect on the
			// result.
			string order0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "ORDER"}, ref order0);
			string offer0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "OFFER"}, ref offer0);
			string lot0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "LOT"}, ref lot0);
			string pos0 = "";
			Env.cfgGet(new object[] {"*RENUMBER*", "POSITION"}, ref pos0);

			//Ermittlung der letzten Positionsnummer
			object[] kd_lst = new object[0];
			// dfp holds the data tree built by the scan at its root, so the pair is looked up
			// directly under order and offer.
			DataItem di_ = dfp.get(new object[] {order0, offer0});
			if(di_ != null) di_.getKeyList(ref kd_lst);

			// When the pair has no entries, the configured position is kept unchanged.
			if(kd_lst.Length > 0)
			{
				string[] pos_lst = new string[0];
				// get returns false when the pair has no POS list. pos0 then keeps the configured
				// value, and the loop below has nothing to skip.
				if(dfp.get(new object[] {order0, offer0, "POS"}, ref pos_lst))
				{
					// Strings are sorted as text, not as numbers, so "10" sorts before "9". The
					// last entry is taken as the highest position, and the loop below then steps
					// past every used value.
					Array.Sort(pos_lst);
					// Example: with POS ["3","10","9"], the text sort gives ["10","3","9"], so "9"
					// is taken and then stepped while strIncrement gives values still in the list.
					pos0 = pos_lst[pos_lst.Length-1];
				}
				while(CplArray.Contains(pos_lst, pos0))
					Env.strIncrement(ref pos0, 1);
			}

			// Order, lot and offer are written back unchanged. Only POSITION can differ from what
			// was read.
			Env.cfgSet(new object[] {"*RENUMBER*", "ORDER"}, order0);
			Env.cfgSet(new object[] {"*RENUMBER*", "LOT"}, lot0);
			Env.cfgSet(new object[] {"*RENUMBER*", "OFFER"}, offer0);
			Env.cfgSet(new object[] {"*RENUMBER*", "POSITION"}, pos0);
			
			// The pointer from the scan is closed here, so each recalc opens and closes exactly
			// one.
			DtaFilePointer.close(ref dfp);

		
		}
		/* ath_c3d_renumber_recalc */

		private static DtaFilePointer ath_c3d_renumber_chk()
		{

			// Start with all bars and panels. Logical elements that are not attached to a group
			// object are added in front of them below.
			Ename[] ent_lstb = CplArray.Append(Env.buildBarAll(), Env.buildPanelAll());
						
			
			/*Das ist bereits der Redundanzabgleich		*/
			
			ath_logi_object_purge();

			/*
			%	%	%	%	%	%	%	%	%

			Zusammenstellung der Aufträge/Angebote
			*/
			
			Ename[] lo_lst = Env.LogiElemAll();
			// The first pass sorts logical elements by their OBJECT link. Linked ones add their
			// group to grp_lst, and unlinked ones join ent_lstb for the element pass further down.
			Ename[] grp_lst = new Ename[0];
			foreach(Ename ent in lo_lst)
			{
				DtaFilePointer dfb = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, ent, null);

				Ename ent_grp = new Ename();
				
				bool grp_exist = dfb.get("OBJECT", ref ent_grp);	
				
				// The xdata pointer is closed before the branch, because only ent_grp and
				// grp_exist are used afterwards.
				DtaFilePointer.close(ref dfb);
			
				// Each group appears only once, however many elements refer to it.
				if(grp_exist)
				{
				
					if(!CplArray.Contains(grp_lst, ent_grp))
					grp_lst = CplArray.InsertAt(grp_lst, 0, ent_grp);
					
				}
				else
				{
					
					// Inserting at index 0 puts the logical elements ahead of the bars and panels,
					// so they are handled first in the element pass.
					ent_lstb =  CplArray.InsertAt(ent_lstb, 0, ent);
	
				}
				
			}
			/*
			%	%	%	%	%	%	%	%	%

			Zusammenstellung der Positionsnummern in den Gruppen
			*/
			DataItem di4 = new DataItem(); 
			// These locals are shared by the group pass and the element pass and are reset before
			// each use.
			string job;string[] pos_lst;
			Ename[] elevs_lst;

			// In the group pass each group's elevation names are recorded as used positions under
			// its JOB and OFFER values. JOB plays the part of the order key.
			foreach(Ename ent in grp_lst)
			{
				DtaFilePointer dfp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, ent, null);

				string offer = "";
				dfp.lobjGet("OFFER", ref offer);

				job = "";
				dfp.lobjGet("JOB", ref job);
				
				
				object[] keysb = new object[0];
				dfp.dir("ELEVATION", ref keysb);

				// The elevation keys are cast to int. The loop assumes every key under ELEVATION
				// is an integer.
				foreach(int ielev in keysb)
				{
					
					string pos_name="";
					dfp.get(new object[] {"ELEVATION", ielev, "NAME"}, ref pos_name);
					
					pos_lst = new string[0];
					
					di4.get(new object[] {job, offer, "POS"}, ref pos_lst); 

					// Names are added without a Contains check, so a name shared by two elevations
					// appears twice in the POS list.
					pos_lst = CplArray.InsertAt(pos_lst , 0, pos_name);

					di4.set(new object[] {job, offer, "POS"}, pos_lst); 
				
					elevs_lst = new Ename[0];
					
					if(dfp.get(new object[] {"ELEVATION", ielev, "INSERT"}, ref elevs_lst))
					{
						foreach(Ename entb in elevs_lst)
						{
							DtaFilePointer dfpb = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, entb, null);

							string lot = "";

							dfpb.get(new object[] {"CPART"}, ref lot);
							// An insert without its own CPART takes the lot stored on the group.
							if(lot.Length==0)
								dfp.get("LOT", ref lot);
							
							string[] lots_lst = new string[0] ;
							if(di4 != null)
							{
								// Lots are collected per job and offer pair, each one only once.
								di4.get(new object[] {job, offer, "LOT"}, ref lots_lst);
								if(lot!=null && !CplArray.Contains(lots_lst, lot) )
								{
									lots_lst = CplArray.InsertAt(lots_lst , 0, lot);
									di4.set(new object[] {job, offer, "LOT"}, lots_lst); 
								
								}
							}
							DtaFilePointer.close(ref dfpb);

						}
					}
				}
			
				DtaFilePointer.close(ref dfp);
			}
			
			/*
			%	%	%	%	%	%	%	%	%
			
			Ermittlung der Positionsnummern der Stäbe Füllungen
			*/

			foreach( Ename ent in ent_lstb)
			{

				// The element pass reads order, offer, lot and position from each element's xdata.
				// A position already in the POS list marks a duplicate, and any other position is
				// added to the list.
				DtaFilePointer dfp = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, ent, null);

				string name = "";
				bool ball = dfp.lobjGet("NAME", ref name);
								
				DtaFilePointer dfpb = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, ent, null);

				
				object[] keysb = new object[0];
				bool bxr =  Env.xrDir(dfpb, new DataKey("XR"), ref keysb);

				// The logical-element type test makes a logical element qualify even without NAME
				// or XR data.
				bool bmbr = (Ath.LogiElemType(ent) != null)?true:false;



				// An element qualifies through a NAME, an XR entry or a logical-element type. Any
				// other element is skipped without being recorded.
				if(ball || bxr || bmbr)
				{

					string order = "";
					bool gball = dfp.get("CCOM", ref order);
				

					string offer = "";
					bool pball = dfp.get("COFFER", ref offer);
				

					string lot = "";
					bool lotl = dfp.get("CPART", ref lot);
				

					string pos = "";
					bool posl = dfp.get("CPOS", ref pos);
				

					// Defaults from C3D OFFER fill missing fields only when at least one of the
					// four is set. Elements with none are skipped entirely.
					if(gball || pball || lotl || posl)
					{
						if(!gball)
							Env.cfgGet(new object[] {"C3D", "OFFER", "ORDER"}, ref order);

						if(!pball)
							Env.cfgGet(new object[] {"C3D", "OFFER", "OFFER"}, ref offer);

						if(!lotl)
							Env.cfgGet(new object[] {"C3D", "OFFER", "LOT"}, ref lot);

						if(!posl)
							Env.cfgGet(new object[] {"C3D", "OFFER", "POSITION"}, ref pos);
					

						/*
						%	%	%	%	%	%	%	%	%
						Zusammenstellung der Gruppen
						*/

						pos_lst = new string[0];
						if(di4 != null)
						{
							di4.get(new object[] {order, offer, "POS"}, ref pos_lst); 
						}

						// A position already collected for the same order and offer marks a
						// duplicate. The duplicate list is what makes the warning and the
						// reorganise button appear.
						if(pos.Length > 0 && CplArray.Contains(pos_lst, pos))
						{
							string[] poss = new string[0];
							//hier musste die Abfrage auf dem Datensatz abgesetzt werden
							//sonst wird diese nicht erfolgreich gesetzt
							if(di4 != null)
							{
								// DUPLICATE lists each clashing position once, however many
								// elements share it.
								di4.get(new object[] {order, offer, "DUPLICATE"}, ref poss);					
							
								if(pos != null && !CplArray.Contains(poss, pos) )
								{
									poss = (CplArray.InsertAt(poss, 0, pos));
				
									di4.set(new object[] {order, offer, "DUPLICATE"}, poss); 
								}
							}
							string[] lots = new string[0];
						
							if(di4 != null)
							{
								di4.get(new object[] {order, offer, "LOT"}, ref lots); 

								if(lot != null && !CplArray.Contains(lots, lot) )
								{
									lots = (CplArray.InsertAt(lots , 0, lot));
								}
								// In the duplicate branch the LOT list is written back even when
								// it did not change.
								di4.set(new object[] {order, offer, "LOT"}, lots); 
							}
						}
						else
						{

							string[] lots = new string[0];
							if(di4 != null)
							{
								di4.get(new object[] {order, offer, "LOT"}, ref lots); 
						
								if(lot != null && !CplArray.Contains(lots, lot) )
								{
									lots = CplArray.InsertAt(lots , 0, lot);
									di4.set(new object[] {order, offer, "LOT"}, lots); 
								}
							}
							// A position reaches this branch only when it is not yet listed, so
							// this pass adds each value once. An empty CPOS also lands here,
							// because the duplicate test needs a non-empty position.
							pos_lst = new string[0];
							if(di4 != null)
							{
								di4.get(new object[] {order, offer, "POS"}, ref pos_lst); 
								pos_lst = CplArray.InsertAt(pos_lst, 0, pos);
								di4.set(new object[] {order, offer, "POS"}, pos_lst); 
							}
						}
					}
				}
			
				// Both pointers are closed for every element, whether it qualified or not.
				DtaFilePointer.close(ref dfp);
				DtaFilePointer.close(ref dfpb);


			}

			// A kDTA pointer is opened with di4 as its root data. The caller owns it and must
			// close it, as recalc does.
			DtaFilePointer res = DtaFilePointer.open(DtaType.kDTA, DtaFilePointer.kReadWrite);
			res.set(null, di4);
			return res;
						
		}
		/* ath_c3d_renumber_chk */



		private static bool ath_logi_object_purge()
		{

			// The method tidies the offer objects and links each logical element to an offer
			// elevation before the scan counts positions. A LOGI_JOB object is opened into dfp if
			// editObj finds one, and otherwise dfp stays an unopened pointer until it is closed at
			// the end.
			Ename mx_ent = new Ename();
			DtaFilePointer dfp = new DtaFilePointer();
			if(Env.editObj(
				ref mx_ent, "LOGI_JOB"
				))
			{
			dfp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, mx_ent, null);
			}

			// These C3D OFFER values are the defaults for elements that lack their own order, lot
			// or position.
			string order0 = "";
			Env.cfgGet(new object[] {"C3D", "OFFER", "ORDER"}, ref order0);
			string offer0 = "";
			Env.cfgGet(new object[] {"C3D", "OFFER", "OFFER"}, ref offer0);
			string ber0 = "";
			Env.cfgGet(new object[] {"C3D", "OFFER", "LOT"}, ref ber0);
			string pos0 = "";
			Env.cfgGet(new object[] {"C3D", "OFFER", "POSITION"}, ref pos0);
			// A configured position ending in "0" is stepped once before it is used as a default.
			if(pos0.Length > 0 && pos0.Substring( pos0.Length-1, 1) == "0")
				Env.strIncrement(ref pos0, 1);


			Ename[] elevs_lstb = new Ename[0];
			object[] elevs_lstc = new object[0];
			

			// First pass: each offer in the LOGI_OFFER dictionary is opened and its elevations are
			// checked.
			Ename[] offer_lst = Env.objDictDir("LOGI_OFFER");
			
			foreach( Ename ent in offer_lst)
			{
				DtaFilePointer dfpb = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, ent, null);
				
				
				DataKey keya = new DataKey();
				keya.set("ELEVATION");
					
				elevs_lstc = new object[0];
				

				if(dfpb != null)
				{
				
					DataItem di10 = dfpb.get(keya);
				
					if(di10 != null) di10.getKeyList(ref elevs_lstc);
				
					// Empty keys are dropped before the elevations are iterated.
					elevs_lstc = CplArray.Remove<object>(elevs_lstc, "");
				}

				// Keys are cast to int, as in the scan. Empty-string keys were removed above so
				// the cast does not meet them.
				foreach(int ielev in elevs_lstc)
				{
				
					elevs_lstb = new Ename[0];	
				
					dfpb.get(new object[] {"ELEVATION", ielev, "INSERT"}, ref elevs_lstb);

					Ename xrec = new Ename();
					bool xrecl = dfpb.get(new object[] {"ELEVATION", ielev, "XREC"}, ref xrec);
					
					// An elevation with no inserts and no XREC is removed from the offer.
					if(elevs_lstb.Length == 0 && !xrecl) 
					{
						// The pointer stays open while the loop sets entries to null. It is closed
						// only after all of this offer's elevations are checked.
						dfpb.set(new object[] {"ELEVATION", ielev}, null);

					}

				}

				DtaFilePointer.close(ref dfpb);


			}
		
				

	/*
	%   %   %   %   %   %   %  %   %   %
	
	Redundanzprüfung
	*/

			Ename[] ent_lst = Env.LogiElemAll();

			// The extension is loaded only when there are logical elements to resolve.
			if(ent_lst.Length > 0)	Ath.LogiArxLoad();

			// Ath.LogiElemRef returns one array per logical element. The search below finds the
			// array that contains a given element.
			Ename[][] bmb_lst=new Ename[0][] ;

			bmb_lst = Ath.LogiElemRef(ent_lst);

			// Second pass: each logical element is attached to an elevation of its own group or of
			// an offer object, and its CPOS is kept in line with that elevation's name.
			foreach(Ename ent in ent_lst)
			{
				DtaFilePointer dfpb = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, ent, null);

				Ename mx = new Ename();
				bool objl = dfpb.get("OBJECT", ref mx);

				string pos0b = "";
				dfpb.get("CPOS", ref pos0b);

				string ber0b = "";
				dfpb.get("CPART", ref ber0b);

				string order0b="";
				dfpb.get("CCOM", ref order0b);

				// NBR is held as object, with 1 when the element has none, and is copied as it is
				// into the elevation and the xdata.
				object nbr = 1;
				dfpb.get("NBR", ref nbr);

				string label = "";
				dfpb.get("LABEL", ref label);

				int ielev = -1;
				Ename[] bmbs_ent = null;
				string pos = "";

				//Umriss in die Objektdaten übernehmen
				DtaFilePointer dfpo = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, ent, null);
				DataKey key_outl = new DataKey();
				key_outl.set("OUTL");
				// OUTL is copied from xdata into the object data only when the object data has
				// none, so an existing outline is never overwritten.
				if(dfpo != null && dfpo.get(key_outl) == null)
					dfpo.set("OUTL", dfpb.get("OUTL"));
				DtaFilePointer.close(ref dfpo);

				/*
				%   %   %   %   %   %   %  %   %   %
				
				Suche nach referenzierten MBRs
				*/
				foreach(Ename[] bmbs in bmb_lst)
				{
					// If several reference lists contain the element, the last one wins.
					if(CplArray.Contains(bmbs, ent))	bmbs_ent = bmbs;
				}

				// dfpc is opened only when the element has an OBJECT link. Otherwise it is an
				// unopened pointer, and no elevations are found.
				DtaFilePointer dfpc = new DtaFilePointer();
				if(objl)
					dfpc = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, mx, null);

				object[] elevs = new object[0];
				if(dfpc != null) dfpc.dir("ELEVATION", ref elevs);

				Ename[] inserts = new Ename[0];
				for(int i = 0; i < elevs.Length; i++)
				{
					inserts = new Ename[0];
					dfpc.get(new object[] {"ELEVATION", (int)elevs[i], "INSERT"}, ref inserts);

					if(bmbs_ent != null && bmbs_ent.Length > 0)
						inserts = CplArray.Append(bmbs_ent, inserts);

					bool has_inserts = inserts != null && inserts.Length > 0;

					string elev_name = "";
					dfpc.get(new object[] {"ELEVATION", (int)elevs[i], "NAME"}, ref elev_name);
					bool same_name = elev_name == pos0b;

					// This picks the last elevation whose name equals the element's CPOS and that
					// has inserts, counting the referenced members as inserts.
					if(has_inserts && same_name)
						ielev = (int)elevs[i];
				}

				// A found elevation skips both creation branches below. The element is then only
				// added to it if missing.
				if(ielev != -1)
				{
					inserts = new Ename[0];
					dfpc.get(new object[] {"ELEVATION", ielev, "INSERT"}, ref inserts);
					// The element is added to that elevation once, and its CPOS is taken from the
					// elevation name.
					if(!CplArray.Contains(inserts, ent))
					{
						// InsertAt index 0 puts the element at the front of the insert list, ahead
						// of the existing entries.
						dfpc.set(new object[] {"ELEVATION", ielev, "INSERT"}, CplArray.InsertAt(inserts, 0, ent));

						string elev_name = "";
						if(dfpc.get(new object[] {"ELEVATION", ielev, "NAME"}, ref elev_name))
							dfpb.set("CPOS", elev_name);
					}
				}

				if(objl)
					DtaFilePointer.close(ref dfpc);

				// An element without a group link is placed in an offer object named from its
				// offer and order. The object is created if the name is not yet in LOGI_OFFER.
				if(!objl)
				{
					// The element's own order and lot are preferred, with the C3D OFFER defaults
					// as fallback. The offer always comes from the defaults.
					string order = order0b.Length > 0 ? order0b : order0;
					string offer = offer0;
					string lot = ber0b.Length > 0 ? ber0b : ber0;
					pos = pos0b.Length > 0 ? pos0b : pos0;

					// ent_offer is the dictionary name that ath_logi_object_libname returns for
					// this offer and order.
					string ent_offer = LogiElemOfferDlg.ath_logi_object_libname(offer, order);

					/*
	      	%   %   %   %   %   %   %  %		

	Zugriff auf Offer
	Liste bereits vorhanden
	*/
					DtaFilePointer dfpd = new DtaFilePointer(); 

					string[] keys = Env.dictDir("LOGI_OFFER");
					bool found=false;
					foreach(string key in keys)
					{
						// Offer names are compared without regard to case.
						if(key.ToUpper()== ent_offer.ToUpper())
						{
							found=true;
						}
					}

					if(found)
					{
						mx = Env.dictObj(new string[] {"LOGI_OFFER", ent_offer});

						dfpd = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, mx, null);
					}
					else
					{
						Ename ent_b = null;
						// dictXRec is called with true to obtain ent_b under LOGI_OFFER and
						// ent_offer, which is then opened as an LXRec record.
						Env.dictXRec(
							ref ent_b
							, new string[] {"LOGI_OFFER", ent_offer}
							, true
							); 

						dfpd = DtaFilePointer.open(DtaType.kLXRec, DtaFilePointer.kReadWrite, ent_b);

						dfpd.set(new object[] {"LOGI_OFFER", ent_offer}, dfp.get(""));

						// A new offer record gets its header fields. PERSONINCHARGE comes from the
						// "username" environment variable.
						dfpd.set("OBJECT", "");
						dfpd.set("OFFER", offer);
						dfpd.set("LOT", lot);
						dfpd.set("JOB", order);
						dfpd.set("INVOICENO", "");
						dfpd.set("PERSONINCHARGE", Environment.GetEnvironmentVariable("username"));
						dfpd.set("PERSONINCHARGETECH", "");
						string[] itemlist = {"TITLE", "NAME1", "NAME2", "STREET", "ZIP", "PLACE", 
												"COUNTRY", "ADDRESS7", "ADDRESS8", "ADDRESS9", "TEL", "PHONE2", "FAX"};
						// Address fields are set to "" only when missing, so values already
						// present are kept.
						foreach (string item in itemlist)
						{
							string itemvalue = "";
							if (!dfpd.get(item, ref itemvalue))
							{
								dfpd.set(item, "");
							}
						}
					}

					elevs = new object[0];

					if (dfpd != null) dfpd.dir("ELEVATION", ref elevs);

					elevs = CplArray.Remove<object>(elevs, "");

					// New elevation number: 1 for an empty offer, and the only key plus one when
					// there is a single key (for example 3 becomes 4).
					if(elevs.Length == 0)
					{
						ielev = 1;
					}
					else if (elevs.Length == 1)
					{
						ielev = (int)elevs[0] + 1;
					}
					else if(elevs.Length > 1)
					{
						// Across several keys this is the largest key plus one. Example: keys 2,
						// 7, 5 give max(2,7)=7, then max(7,5)=7, and ++ makes 8.
						for (int i = 0; i < elevs.Length-1; i++)
						{
							ielev = Math.Max(i == 0 ? (int)elevs[0] : ielev,(int)elevs[i+1]);
						}
						ielev++;
					}

					/*
					Neue Methode für das auschecken bereits vergebener Positionsnummern
					*/
					CplMap_Unsorted<int,string> nbr_mapA = LogiElemDlg.ath_logi_object_positions(dfpd);
					// The map values are the positions already named in this offer's elevations,
					// and the loop steps pos past all of them.
					string[] posis = nbr_mapA.Values;
					// The position is stepped until no other elevation of this offer uses it.
					while (CplArray.Contains(posis,pos))
					{
						Env.strIncrement(ref pos,1);
					}
					// The new elevation holds only this element, and its name is the free position
					// just found.
					dfpd.set(new object[] {"ELEVATION", ielev, "INSERT"}, new Ename[] {ent});
	
					dfpd.set(new object[] {"ELEVATION", ielev, "NAME"} , pos);
					dfpd.set(new object[] {"ELEVATION", ielev, "NBR"}  , nbr);
					dfpd.set(new object[] {"ELEVATION", ielev, "LABEL"}, label);
					dfpd.set(new object[] {"ELEVATION", ielev, "LOT"}  , lot);

					// POSITION in the offer record takes the new position, and LOT takes the
					// element's own CPART value.
					dfpd.set("POSITION", pos);
					dfpd.set("LOT", ber0b);

					// The element's xdata is updated to match, including the OBJECT link to the
					// offer. objUpd applies the change to the drawing object.
					dfpb.set("LABEL"	, label);
					dfpb.set("CPOS"  	, pos);
					dfpb.set("CPART"  	, lot);
					dfpb.set("CCOM"  	, order);
					dfpb.set("COFFER"  	, offer);
					dfpb.set("NBR"  	, nbr);
					dfpb.set("OBJECT" 	, mx);
					Env.objUpd(ent); 

					DtaFilePointer.close(ref dfpd);
	
				}
				else if(ielev==-1)
				{
					/*	
					%   %   %   %   %   %   %  %   %   %
					Objekte unter Mbr's 
					*/
					DtaFilePointer dfpd = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, mx, null);
					elevs = new object[0];

					if(dfpd != null) dfpd.dir("ELEVATION", ref elevs);

					// This uses the same numbering and free-position rule as above, applied to the
					// element's own group object.
					elevs = CplArray.Remove<object>(elevs, "");

					if(elevs.Length == 0)
					{
						ielev = 1;
					}
					else if (elevs.Length == 1)
					{
						ielev = (int)elevs[0] + 1;
					}
					else if(elevs.Length > 1)
					{
						for (int i = 0; i < elevs.Length-1; i++)
						{
							ielev = Math.Max(i == 0 ? (int)elevs[0] : ielev,(int)elevs[i+1]);
						}
						ielev++;
					}

					CplMap_Unsorted<int,string> nbr_mapB = LogiElemDlg.ath_logi_object_positions(dfpd);
					string[] posis2 = nbr_mapB.Values;
					while (CplArray.Contains(posis2,pos))
					{
						Env.strIncrement(ref pos,1);
					}
					dfpd.set(new object[] {"ELEVATION", ielev, "INSERT"}, new Ename[] {ent});
	
					dfpd.set(new object[] {"ELEVATION", ielev, "NAME"} , pos);
					dfpd.set(new object[] {"ELEVATION", ielev, "NBR"}  , nbr);
					dfpd.set(new object[] {"ELEVATION", ielev, "LABEL"}, label);
					// Here the lot is only the element's own CPART, with no C3D default applied.
					dfpd.set(new object[] {"ELEVATION", ielev, "LOT"}  , ber0b);

					dfpd.set("POSITION", pos);
					dfpd.set("LOT", ber0b);

					// Only label, position, lot and count are written. Order, offer and the OBJECT
					// link are left as they were.
					dfpb.set("LABEL"	, label);
					dfpb.set("CPOS"  	, pos);
					dfpb.set("CPART"  	, ber0b);
					dfpb.set("NBR"  	, nbr);
					Env.objUpd(ent); 

					DtaFilePointer.close(ref dfpd);

				}
			
				DtaFilePointer.close(ref dfpb);

			}

			DtaFilePointer.close(ref dfp);
		
			// The result is always false, and the only caller, the scan, ignores it.
			return(false);

		}/*ath_logi_object_purge */


		/// <summary>
		/// REF is rebuilt from a fresh tree by scanning bars and panels. In the pair passed in, an
		/// element whose position an earlier element already holds gets a new CPOS, so scan order
		/// decides which element keeps the value.
		/// </summary>
		private void ath_c3d_renumber_reorg(string order0, string offer0)
		{
			// Fixed at 3, so both panels and bars are always scanned, regardless of the check
			// boxes.
			int obj0 = 3;
			Ename[] ents = new Ename[0];
	

				if((obj0&2)==2) 
					ents = CplArray.Append(ents, Env.buildPanelAll());
				if((obj0&1)==1)
					ents = CplArray.Append(ents, Env.buildBarAll());
			

			// Starting from an empty tree means the old REF lists, including stale duplicates, are
			// dropped.
			DataItem di_ref = new DataItem();
			string[] lots = new string[0];
			string[] poss = new string[0];
			foreach(Ename ent in ents)
			{

				DtaFilePointer dfp = DtaFilePointer.open(DtaType.kXData, DtaFilePointer.kReadWrite, ent, null);

				string name = "";
				bool ball = dfp.get("NAME", ref name);
				

				DtaFilePointer dfpb = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kReadWrite, ent, null);

				object[] keysb = new object[0];
				Env.xrDir(dfpb, new DataKey("XR"), ref keysb);
				// An element counts as having XR data only when the key list is non-empty.
				bool bxr = keysb.Length > 0;

				if(ball || bxr)
				{

				string order = "";
				bool gb=dfp.get("CCOM", ref order);
				

				string offer = "";
				bool pb=dfp.get("COFFER", ref offer);
				

				string lot = "";
				bool lb=dfp.get("CPART", ref lot);
				

				string pos = "";
				bool ib=dfp.get("CPOS", ref pos);
				

				// As in the scan, C3D OFFER defaults fill only the missing fields of elements that
				// have at least one of them.
				if(gb || pb || lb || ib)
				{
					if(!gb) Env.cfgGet(new object[] {"C3D", "OFFER", "ORDER"}, ref order);
					if(!pb) Env.cfgGet(new object[] {"C3D", "OFFER", "OFFER"}, ref offer);

					if(!lb) Env.cfgGet(new object[] {"C3D", "OFFER", "LOT"}, ref lot);

					if(!ib) Env.cfgGet(new object[] {"C3D", "OFFER", "POSITION"}, ref pos);

					poss = new string[0];
				
					if(di_ref != null) 
					{
						di_ref.get(new object[] {order, offer, "POS"}, ref poss);
					}
				
					// cpos_filled is true when an element scanned earlier in this loop already
					// recorded the same position for the same order and offer.
					bool cpos_filled = pos.Length>0 && CplArray.Contains(poss,pos);

					// Only elements in the selected order and offer get a new CPOS when their
					// position is taken. Elements of other pairs are only collected.
					if(order0 == order && offer0 == offer)
					{


						// Example: three elements of the selected pair all have CPOS "5". The
						// first records "5", and each later one is stepped to a value not yet in
						// the POS list.
						if(cpos_filled)
						{
							// Step 0 is applied first, and an empty result falls back to the C3D
							// default position before the free-value search.
							Env.strIncrement(ref pos, 0);
							if (pos == "") Env.cfgGet(new object[] {"C3D", "OFFER", "POSITION"}, ref pos);
							poss = new string[0];
							di_ref.get(new object[] {order, offer, "POS"}, ref poss);
							while(CplArray.Contains(poss,pos))
								Env.strIncrement(ref pos, 1);

							// The new CPOS is written to xdata, and objUpd applies it to the
							// drawing object.
							dfp.set("CPOS", pos);
							Env.objUpd(ent);

						}
					}
					// An element without CPOS gets the default position written, so later scans
					// see a stored value.
					if(!dfp.get("CPOS", ref pos))
					{
						dfp.set("CPOS", pos);
						Env.objUpd(ent);
					}

					poss = new string[0];
					// The list is read again after a possible move. A moved position is free, so
					// only clashes in other pairs reach the duplicate branch.
					di_ref.get(new object[] {order, offer, "POS"}, ref poss);
					if(pos.Length>0 && poss.Length > 0 && CplArray.Contains(poss,pos))
					{
					
						string[] poss2 = new string[0];
						if(di_ref != null) 
						{
							di_ref.get(new object[] {order, offer, "DUPLICATE"}, ref poss2);
							if(pos != null && !CplArray.Contains(poss2, pos) )
							{
								poss2 = CplArray.InsertAt(poss2 , 0, pos);
								di_ref.set(new object[] {order, offer, "DUPLICATE"}, poss2); 

								
							}
						}


						lots = new string[0];

						if(di_ref != null) 
						{
							di_ref.get(new object[] {order, offer, "LOT"}, ref lots);
							if(lot != null && !CplArray.Contains(lots, lot))
							{
								lots = CplArray.InsertAt(lots , 0, lot);
								di_ref.set(new object[] {order, offer, "LOT"}, lots); 
								}
						}
					}
					else
					{
						lots = new string[0];
						
						if(di_ref != null) 
						{
							di_ref.get(new object[] {order, offer, "LOT"}, ref lots);
							if(lot != null && !CplArray.Contains(lots, lot))
							{
								lots = CplArray.InsertAt(lots , 0, lot);
							di_ref.set(new object[] {order, offer, "LOT"}, lots); 
							}
						}
						poss = new string[0];
						di_ref.get(new object[] {order, offer, "POS"}, ref poss);
						// The position is recorded so that later elements with the same value are
						// treated as taken.
						poss = CplArray.InsertAt(poss , 0, pos);
						di_ref.set(new object[] {order, offer, "POS"}, poss); 
					}

				}
				}
				
				DtaFilePointer.close(ref dfpb);
				DtaFilePointer.close(ref dfp);
			}

				// The collected POS, LOT and duplicate lists replace REF.
				// ath_c3d_renumber_defaults reads them to decide whether to show the duplicate
				// warning.
				Env.cfgSet(
					new object[] {"*RENUMBER*", "REF"}
					, di_ref
					); 

		}
		/* ath_c3d_renumber_reorg */

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components is disposed here. The base class handles the rest.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C3dRenumberDlg));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.change_radio = new System.Windows.Forms.RadioButton();
            this.renumber_radio = new System.Windows.Forms.RadioButton();
            this.order_tb = new SolriNia.Controls.cplTextBox();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.order_lbl = new System.Windows.Forms.Label();
            this.offer_tb = new SolriNia.Controls.cplTextBox();
            this.order_lst_btn = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lot_lst_btn = new System.Windows.Forms.Button();
            this.offer_lst_btn = new System.Windows.Forms.Button();
            this.lot_tb = new SolriNia.Controls.cplTextBox();
            this.lot_lbl = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.lot_chg_radio = new System.Windows.Forms.RadioButton();
            this.offer_chg_radio = new System.Windows.Forms.RadioButton();
            this.order_chg_radio = new System.Windows.Forms.RadioButton();
            this.start_tb = new SolriNia.Controls.cplTextBox();
            this.incr_lbl = new System.Windows.Forms.Label();
            this.start_lbl = new System.Windows.Forms.Label();
            this.incr_tb = new SolriNia.Controls.cplTextBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.panel_chk = new System.Windows.Forms.CheckBox();
            this.bar_chk = new System.Windows.Forms.CheckBox();
            this.all_radio = new System.Windows.Forms.RadioButton();
            this.own_radio = new System.Windows.Forms.RadioButton();
            this.new_radio = new System.Windows.Forms.RadioButton();
            this.msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.object_btn = new System.Windows.Forms.Button();
            this.reorg_btn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(67, 464);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Text = "Anwenden";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.change_radio);
            this.gb1.Controls.Add(this.renumber_radio);
            this.gb1.Location = new System.Drawing.Point(13, 11);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(332, 48);
            this.gb1.TabIndex = 1;
            this.gb1.TabStop = false;
            this.gb1.Text = "Aufgabe";
            // 
            // change_radio
            // 
            this.change_radio.AutoSize = true;
            this.change_radio.Location = new System.Drawing.Point(209, 19);
            this.change_radio.Name = "change_radio";
            this.change_radio.Size = new System.Drawing.Size(59, 17);
            this.change_radio.TabIndex = 1;
            this.change_radio.TabStop = true;
            this.change_radio.Text = "Ändern";
            this.change_radio.UseVisualStyleBackColor = true;
            this.change_radio.Click += new System.EventHandler(this.radio_change_Click);
            // 
            // renumber_radio
            // 
            this.renumber_radio.AutoSize = true;
            this.renumber_radio.Location = new System.Drawing.Point(26, 19);
            this.renumber_radio.Name = "renumber_radio";
            this.renumber_radio.Size = new System.Drawing.Size(91, 17);
            this.renumber_radio.TabIndex = 0;
            this.renumber_radio.TabStop = true;
            this.renumber_radio.Text = "Positionierung";
            this.renumber_radio.UseVisualStyleBackColor = true;
            this.renumber_radio.Click += new System.EventHandler(this.radio_renumber_Click);
            // 
            // order_tb
            // 
            this.order_tb.Location = new System.Drawing.Point(145, 19);
            this.order_tb.Name = "order_tb";
            this.order_tb.Size = new System.Drawing.Size(137, 20);
            this.order_tb.TabIndex = 1;
            this.order_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_order_Validating);
            // 
            // offer_lbl
            // 
            this.offer_lbl.AutoSize = true;
            this.offer_lbl.Location = new System.Drawing.Point(14, 50);
            this.offer_lbl.Name = "offer_lbl";
            this.offer_lbl.Size = new System.Drawing.Size(47, 13);
            this.offer_lbl.TabIndex = 3;
            this.offer_lbl.Tag = "";
            this.offer_lbl.Text = "Angebot";
            // 
            // order_lbl
            // 
            this.order_lbl.AutoSize = true;
            this.order_lbl.Location = new System.Drawing.Point(14, 22);
            this.order_lbl.Name = "order_lbl";
            this.order_lbl.Size = new System.Drawing.Size(41, 13);
            this.order_lbl.TabIndex = 0;
            this.order_lbl.Tag = "";
            this.order_lbl.Text = "Auftrag";
            // 
            // offer_tb
            // 
            this.offer_tb.Location = new System.Drawing.Point(145, 47);
            this.offer_tb.Name = "offer_tb";
            this.offer_tb.Size = new System.Drawing.Size(137, 20);
            this.offer_tb.TabIndex = 4;
            this.offer_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_offer_Validating);
            // 
            // order_lst_btn
            // 
            this.order_lst_btn.Location = new System.Drawing.Point(288, 17);
            this.order_lst_btn.Name = "order_lst_btn";
            this.order_lst_btn.Size = new System.Drawing.Size(36, 23);
            this.order_lst_btn.TabIndex = 2;
            this.order_lst_btn.Tag = "";
            this.order_lst_btn.Text = "...";
            this.order_lst_btn.UseVisualStyleBackColor = true;
            this.order_lst_btn.Click += new System.EventHandler(this.btn_order_lst_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lot_lst_btn);
            this.gb2.Controls.Add(this.offer_lst_btn);
            this.gb2.Controls.Add(this.lot_tb);
            this.gb2.Controls.Add(this.order_lst_btn);
            this.gb2.Controls.Add(this.order_tb);
            this.gb2.Controls.Add(this.lot_lbl);
            this.gb2.Controls.Add(this.offer_tb);
            this.gb2.Controls.Add(this.order_lbl);
            this.gb2.Controls.Add(this.offer_lbl);
            this.gb2.Location = new System.Drawing.Point(14, 70);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(330, 107);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Zuordnen";
            // 
            // lot_lst_btn
            // 
            this.lot_lst_btn.Location = new System.Drawing.Point(288, 71);
            this.lot_lst_btn.Name = "lot_lst_btn";
            this.lot_lst_btn.Size = new System.Drawing.Size(36, 23);
            this.lot_lst_btn.TabIndex = 8;
            this.lot_lst_btn.Tag = "";
            this.lot_lst_btn.Text = "...";
            this.lot_lst_btn.UseVisualStyleBackColor = true;
            this.lot_lst_btn.Click += new System.EventHandler(this.btn_lot_lst_Click);
            // 
            // offer_lst_btn
            // 
            this.offer_lst_btn.Location = new System.Drawing.Point(288, 44);
            this.offer_lst_btn.Name = "offer_lst_btn";
            this.offer_lst_btn.Size = new System.Drawing.Size(36, 23);
            this.offer_lst_btn.TabIndex = 5;
            this.offer_lst_btn.Tag = "";
            this.offer_lst_btn.Text = "...";
            this.offer_lst_btn.UseVisualStyleBackColor = true;
            this.offer_lst_btn.Click += new System.EventHandler(this.btn_offer_lst_Click);
            // 
            // lot_tb
            // 
            this.lot_tb.Location = new System.Drawing.Point(145, 73);
            this.lot_tb.Name = "lot_tb";
            this.lot_tb.Size = new System.Drawing.Size(137, 20);
            this.lot_tb.TabIndex = 7;
            this.lot_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_lot_Validating);
            // 
            // lot_lbl
            // 
            this.lot_lbl.AutoSize = true;
            this.lot_lbl.Location = new System.Drawing.Point(14, 76);
            this.lot_lbl.Name = "lot_lbl";
            this.lot_lbl.Size = new System.Drawing.Size(82, 13);
            this.lot_lbl.TabIndex = 6;
            this.lot_lbl.Tag = "";
            this.lot_lbl.Text = "Teilauftrag/ Los";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.lot_chg_radio);
            this.gb3.Controls.Add(this.offer_chg_radio);
            this.gb3.Controls.Add(this.order_chg_radio);
            this.gb3.Location = new System.Drawing.Point(11, 183);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(332, 48);
            this.gb3.TabIndex = 3;
            this.gb3.TabStop = false;
            this.gb3.Text = "Ändern";
            // 
            // lot_chg_radio
            // 
            this.lot_chg_radio.AutoSize = true;
            this.lot_chg_radio.Location = new System.Drawing.Point(225, 19);
            this.lot_chg_radio.Name = "lot_chg_radio";
            this.lot_chg_radio.Size = new System.Drawing.Size(100, 17);
            this.lot_chg_radio.TabIndex = 2;
            this.lot_chg_radio.TabStop = true;
            this.lot_chg_radio.Text = "Teilauftrag/ Los";
            this.lot_chg_radio.UseVisualStyleBackColor = true;
            this.lot_chg_radio.Click += new System.EventHandler(this.radio_lot_chg_Click);
            // 
            // offer_chg_radio
            // 
            this.offer_chg_radio.AutoSize = true;
            this.offer_chg_radio.Location = new System.Drawing.Point(124, 19);
            this.offer_chg_radio.Name = "offer_chg_radio";
            this.offer_chg_radio.Size = new System.Drawing.Size(65, 17);
            this.offer_chg_radio.TabIndex = 1;
            this.offer_chg_radio.TabStop = true;
            this.offer_chg_radio.Text = "Angebot";
            this.offer_chg_radio.UseVisualStyleBackColor = true;
            this.offer_chg_radio.Click += new System.EventHandler(this.radio_offer_chg_Click);
            // 
            // order_chg_radio
            // 
            this.order_chg_radio.AutoSize = true;
            this.order_chg_radio.Location = new System.Drawing.Point(26, 19);
            this.order_chg_radio.Name = "order_chg_radio";
            this.order_chg_radio.Size = new System.Drawing.Size(59, 17);
            this.order_chg_radio.TabIndex = 0;
            this.order_chg_radio.TabStop = true;
            this.order_chg_radio.Text = "Auftrag";
            this.order_chg_radio.UseVisualStyleBackColor = true;
            this.order_chg_radio.Click += new System.EventHandler(this.radio_order_chg_Click);
            // 
            // start_tb
            // 
            this.start_tb.Location = new System.Drawing.Point(146, 19);
            this.start_tb.Name = "start_tb";
            this.start_tb.Size = new System.Drawing.Size(137, 20);
            this.start_tb.TabIndex = 1;
            this.start_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_start_Validating);
            // 
            // incr_lbl
            // 
            this.incr_lbl.AutoSize = true;
            this.incr_lbl.Location = new System.Drawing.Point(15, 50);
            this.incr_lbl.Name = "incr_lbl";
            this.incr_lbl.Size = new System.Drawing.Size(56, 13);
            this.incr_lbl.TabIndex = 2;
            this.incr_lbl.Tag = "";
            this.incr_lbl.Text = "Zählschritt";
            // 
            // start_lbl
            // 
            this.start_lbl.AutoSize = true;
            this.start_lbl.Location = new System.Drawing.Point(15, 22);
            this.start_lbl.Name = "start_lbl";
            this.start_lbl.Size = new System.Drawing.Size(29, 13);
            this.start_lbl.TabIndex = 0;
            this.start_lbl.Tag = "";
            this.start_lbl.Text = "Start";
            // 
            // incr_tb
            // 
            this.incr_tb.Location = new System.Drawing.Point(146, 47);
            this.incr_tb.Name = "incr_tb";
            this.incr_tb.Size = new System.Drawing.Size(76, 20);
            this.incr_tb.TabIndex = 3;
            this.incr_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_incr_Validating);
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.start_lbl);
            this.gb4.Controls.Add(this.start_tb);
            this.gb4.Controls.Add(this.incr_tb);
            this.gb4.Controls.Add(this.incr_lbl);
            this.gb4.Location = new System.Drawing.Point(13, 240);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(329, 86);
            this.gb4.TabIndex = 4;
            this.gb4.TabStop = false;
            this.gb4.Text = "Positionsnummer";
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.panel_chk);
            this.gb5.Controls.Add(this.bar_chk);
            this.gb5.Controls.Add(this.all_radio);
            this.gb5.Controls.Add(this.own_radio);
            this.gb5.Controls.Add(this.new_radio);
            this.gb5.Location = new System.Drawing.Point(11, 332);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(332, 72);
            this.gb5.TabIndex = 5;
            this.gb5.TabStop = false;
            this.gb5.Text = "Anwenden";
            // 
            // panel_chk
            // 
            this.panel_chk.AutoSize = true;
            this.panel_chk.Location = new System.Drawing.Point(184, 19);
            this.panel_chk.Name = "panel_chk";
            this.panel_chk.Size = new System.Drawing.Size(72, 17);
            this.panel_chk.TabIndex = 1;
            this.panel_chk.Text = "Füllungen";
            this.panel_chk.UseVisualStyleBackColor = true;
            this.panel_chk.CheckedChanged += new System.EventHandler(this.chk_panel_CheckedChanged);
            // 
            // bar_chk
            // 
            this.bar_chk.AutoSize = true;
            this.bar_chk.Location = new System.Drawing.Point(26, 19);
            this.bar_chk.Name = "bar_chk";
            this.bar_chk.Size = new System.Drawing.Size(54, 17);
            this.bar_chk.TabIndex = 0;
            this.bar_chk.Text = "Stäbe";
            this.bar_chk.UseVisualStyleBackColor = true;
            this.bar_chk.CheckedChanged += new System.EventHandler(this.chk_bar_CheckedChanged);
            // 
            // all_radio
            // 
            this.all_radio.AutoSize = true;
            this.all_radio.Location = new System.Drawing.Point(244, 42);
            this.all_radio.Name = "all_radio";
            this.all_radio.Size = new System.Drawing.Size(42, 17);
            this.all_radio.TabIndex = 4;
            this.all_radio.TabStop = true;
            this.all_radio.Text = "Alle";
            this.all_radio.UseVisualStyleBackColor = true;
            this.all_radio.Click += new System.EventHandler(this.radio_all_Click);
            // 
            // own_radio
            // 
            this.own_radio.AutoSize = true;
            this.own_radio.Location = new System.Drawing.Point(124, 42);
            this.own_radio.Name = "own_radio";
            this.own_radio.Size = new System.Drawing.Size(88, 17);
            this.own_radio.TabIndex = 3;
            this.own_radio.TabStop = true;
            this.own_radio.Text = "+ Zugehörige";
            this.own_radio.UseVisualStyleBackColor = true;
            this.own_radio.Click += new System.EventHandler(this.radio_own_Click);
            // 
            // new_radio
            // 
            this.new_radio.AutoSize = true;
            this.new_radio.Location = new System.Drawing.Point(26, 42);
            this.new_radio.Name = "new_radio";
            this.new_radio.Size = new System.Drawing.Size(51, 17);
            this.new_radio.TabIndex = 2;
            this.new_radio.TabStop = true;
            this.new_radio.Text = "Neue";
            this.new_radio.UseVisualStyleBackColor = true;
            this.new_radio.Click += new System.EventHandler(this.radio_new_Click);
            // 
            // msg_lbl
            // 
            this.msg_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.msg_lbl.AutoSize = true;
            this.msg_lbl.Location = new System.Drawing.Point(36, 407);
            this.msg_lbl.Name = "msg_lbl";
            this.msg_lbl.Size = new System.Drawing.Size(26, 13);
            this.msg_lbl.TabIndex = 6;
            this.msg_lbl.Tag = "";
            this.msg_lbl.Text = "msg";
            // 
            // error_pb
            // 
            this.error_pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(13, 407);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 23;
            this.error_pb.TabStop = false;
            // 
            // object_btn
            // 
            this.object_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.object_btn.Location = new System.Drawing.Point(222, 435);
            this.object_btn.Name = "object_btn";
            this.object_btn.Size = new System.Drawing.Size(74, 23);
            this.object_btn.TabIndex = 8;
            this.object_btn.Tag = "";
            this.object_btn.Text = "Objekt <";
            this.object_btn.UseVisualStyleBackColor = true;
            this.object_btn.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // reorg_btn
            // 
            this.reorg_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.reorg_btn.Location = new System.Drawing.Point(67, 435);
            this.reorg_btn.Name = "reorg_btn";
            this.reorg_btn.Size = new System.Drawing.Size(149, 23);
            this.reorg_btn.TabIndex = 7;
            this.reorg_btn.Tag = "";
            this.reorg_btn.Text = "Duplikate positionieren";
            this.reorg_btn.UseVisualStyleBackColor = true;
            this.reorg_btn.Click += new System.EventHandler(this.btn_reorg_Click);
            // 
            // AthC3dRenumberDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 496);
            this.Controls.Add(this.reorg_btn);
            this.Controls.Add(this.object_btn);
            this.Controls.Add(this.msg_lbl);
            this.Controls.Add(this.error_pb);
            this.Controls.Add(this.gb5);
            this.Controls.Add(this.gb4);
            this.Controls.Add(this.gb3);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AthC3dRenumberDlg";
            this.Text = "Positionen";
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.Controls.SetChildIndex(this.gb3, 0);
            this.Controls.SetChildIndex(this.gb4, 0);
            this.Controls.SetChildIndex(this.gb5, 0);
            this.Controls.SetChildIndex(this.error_pb, 0);
            this.Controls.SetChildIndex(this.msg_lbl, 0);
            this.Controls.SetChildIndex(this.object_btn, 0);
            this.Controls.SetChildIndex(this.reorg_btn, 0);
            this.panel4.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	}
}
