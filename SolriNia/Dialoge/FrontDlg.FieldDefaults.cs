/*
 * Refreshes the front-view dialog's field controls from the currently selected front element. It
 * reads the field class and active field number from the front configuration and opens the
 * element's data file. It then looks up the active field's stored grid position, size and flags
 * and mirrors them into the text boxes, checkboxes, the infill combo and the preview images of the
 * three tabs (field, knee wall, head wall). Finally it runs per-class validation, sends the mode
 * and active field to the front image renderer, and closes the data file.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms;
using SolriNia;
using System.Drawing;

namespace SolriNia.Dialoge {
	public partial class FrontDlg : SolriNia.Basics.CplForm {

		/// <summary>
		/// Called to resync the dialog with stored data. It reads configuration and the element
		/// file, writes the chosen active field back to configuration, and may store a default
		/// infill name. The data file pointer opened here is closed near the end, after every read
		/// and write through it is done.
		/// </summary>
		void ath_front_field_defaults(){
			// Stays true while the controls are being set. There is no try/finally, so it is reset
			// only if the method runs to the end.
			this.m_defaults_is_running=true;
			 // Field class ("FIELD", "KNEWALL", "HEADWALL" or something else) is read from the
			 // front configuration into mode below.
			 object[] cfg_mode={"*FRONT*","FIELD_CLASS"};
			string mode="";
			DalreLor.Ename ansicht=new DalreLor.Ename();
			
			DalreLor.DtaFilePointer dft=new DalreLor.DtaFilePointer();
			{
			
			// The element file is opened only when editObj yields a front object; otherwise dft
			// stays a default-constructed pointer.
			if (DalreLor.Main.editObj(ref ansicht, "FRONT"))
		    dft=DalreLor.DtaFilePointer.open(DalreLor.DtaType.ELEM,DalreLor.DtaFilePointer.kReadWrite, ansicht);
			}
			DalreLor.Main.cfgGet(cfg_mode,ref mode);
		  // ACTIVE POPUPGROUP
			switch(mode){
			// Shows the popup group that matches the field class; any other mode value, including
			// an empty one, closes all groups.
			case "FIELD":athFlowLayoutForPopup3.UpdateView(athModalPopup_Check5);break;
			case "KNEWALL": athFlowLayoutForPopup3.UpdateView(athModalPopup_Check7);break;
			case "HEADWALL":athFlowLayoutForPopup3.UpdateView(athModalPopup_Check6);break;
			default:athFlowLayoutForPopup3.CloseAll();break;
			}

			// Key list of the fields stored for this class; it stays empty when no list comes
			// back.
			DalreLor.DataItem fld_lst=cpl_front_field_lst(dft,mode);
			object[] field_lstk=new object[0];
			if (fld_lst != null)
				fld_lst.getKeyList(ref field_lstk);
			// int.MaxValue marks "no active field" and is kept unless configuration or the
			// fallback below supplies a number.
			int field_act=int.MaxValue;     
			{
			object[] cfg_field_act={"*FRONT*","ACT_FIELD"};
			DalreLor.Main.cfgGet(cfg_field_act,ref field_act);
			 // A stored active field that no longer exists falls back to the first key, e.g. keys
			 // {3, 5} with stored 7 gives 5. With no keys at all the stored value is kept as is.
			 if (field_lstk.Length > 0){
					if (!field_lstk.Contains(field_act)) {
						field_act = (int)field_lstk[0];
					}
				}
			}
			DalreLor.DataItem field_lstfield= new DalreLor.DataItem();
			DalreLor.DataKey key1= new DalreLor.DataKey();
			key1.set(field_act);
			// Fetches the item for the active field number from the field list.
			field_lstfield =fld_lst.get (key1);

			
			bool is_avail = true;
			// A missing field is replaced by an empty item, so every get below leaves its default
			// (0 or false) and is_avail switches the display to the cleared branch.
			if (field_lstfield == null) {
				field_lstfield = new DalreLor.DataItem();
				is_avail = false;
			} 

			// Transom and mullion parts are refreshed from the same open pointer before the field
			// values are read.
			ath_front_field_transoms(dft);
			ath_front_field_mullions(dft);
			// LEFT and SILL give the field's column and row; they form the key parts used below to
			// find the field's infill and frame. HOR and VER are its extent in columns and rows.
			int fld_left=0;
			field_lstfield.get("LEFT",ref fld_left);
			int fld_sill=0;
			field_lstfield.get("SILL",ref fld_sill);
			int fld_hor=0;
			field_lstfield.get("HOR",ref fld_hor);
			int fld_ver=0;
			field_lstfield.get("VER",ref fld_ver);
			bool fld_is_sill=false;
			field_lstfield.get("IS_SILL",ref fld_is_sill);
			bool fld_is_head=false;
			field_lstfield.get("IS_HEAD",ref  fld_is_head);
			bool fld_is_transom_cont= false;
			int l_val=0;
			// IS_TRANSOM_CONT is stored as an integer; any nonzero value counts as set.
			if (field_lstfield.get("IS_TRANSOM_CONT",ref l_val)){
				if( l_val !=0){
					fld_is_transom_cont=true;
				}
			} 
			bool fld_is_extend= false;
			l_val=0;
			// IS_EXTEND and IS_EXTEND_FULL take their result from the stored boolean read by get.
			if (field_lstfield.get("IS_EXTEND",ref fld_is_extend)){
				if( l_val ==1){
					fld_is_extend=true;
				}
			} 
			bool fld_is_extend_full= false;
			l_val=0;
			if (field_lstfield.get("IS_EXTEND_FULL",ref fld_is_extend_full)){
				if( l_val ==1){
					fld_is_extend_full=true;
				}
			} 
			bool is_sill_extension= false;
			l_val=0;
			// Sill extension counts as present only when the receptor sill number is exactly 1.
			if (dft.lobjGet(new object[]{"RECEPTOR","SILL","NBR"},ref l_val)){
				if( l_val ==1){
					is_sill_extension=true;
				}
			} 
                     
			//----------------------------------------------------
			if (field_act != int.MaxValue) {
			// Persists the active field, so a fallback chosen above becomes the stored one for the
			// next refresh.
			object[] cfg_field_act={"*FRONT*","ACT_FIELD"};
				DalreLor.Main.cfgSet(cfg_field_act,field_act);
			}
			//------- Mitglieder -----------------------------------
			 key1 = new DalreLor.DataKey();
			// Each group checkbox is ticked when the element has at least one member of that
			// class; a null or empty directory leaves it unticked.
			key1.set(new object[]{"FIELD"});
			object[] mitglieder=DalreLor.Main.lobjDir(dft,key1);
			athModalPopup_Check5.InternalCheckBox .Checked =(mitglieder != null && mitglieder.Length >0)? true:false;
			key1 = new DalreLor.DataKey();
			key1.set(new object[]{"KNEWALL"});
		 mitglieder=DalreLor.Main.lobjDir(dft,key1);
			athModalPopup_Check7 .InternalCheckBox .Checked =(mitglieder != null && mitglieder.Length >0)? true:false;
                        key1 = new DalreLor.DataKey();
			key1.set(new object[]{"HEADWALL"});
		     mitglieder=DalreLor.Main.lobjDir(dft,key1);
			athModalPopup_Check6 .InternalCheckBox .Checked =(mitglieder != null && mitglieder.Length >0)? true:false;
                        //--------------------------------------------------
                        int col_nbr = 0;
                        int row_nbr=0;
                        // Columns and rows are one more than the interior mullion and transom
                        // counts, e.g. 2 interior mullions give col_nbr 3. A missing count stays
                        // 0, giving 1.
                        dft.lobjGet(new object[]{"MULLION", "INT", "NBR"},ref col_nbr);
                        col_nbr = col_nbr + 1;
                        dft.lobjGet(new object[]{"TRANSOM", "INT", "NBR"}, ref row_nbr);
                        row_nbr = row_nbr + 1;
			//-----------------------------------------------------
                        // ------------- update display----------------------------

			if (is_avail) {
                            
				// The field size is mirrored into the matching boxes on all three tabs, so
				// switching class shows the same values.
				this.tb_hor_field.setVal(fld_hor);
                                this.tb_hor_knewall.setVal(fld_hor);
                                this.tb_hor_headwall.setVal(fld_hor);
                                this.tb_hor_field.Enabled = true;
                                this.tb_hor_knewall.Enabled = true;
                                this.tb_hor_headwall.Enabled = true;
                                
				this.tb_ver_field.setVal(fld_ver);
				this.tb_ver_knewall.setVal(fld_ver);
                                this.tb_ver_headwall.setVal(fld_ver);
                                this.tb_ver_field.Enabled = true;
                                this.tb_ver_knewall.Enabled = true;
                                this.tb_ver_headwall.Enabled = true;


				this.chk_is_head .Checked =fld_is_head ;
                                // Head is offered only when the field reaches the top row: with
                                // row_nbr 4, SILL 1 and VER 3, 4 - (1 + 3) = 0 enables it, while
                                // VER 2 would not.
                                this.chk_is_head.Enabled = ((row_nbr - (fld_sill + fld_ver)) == 0)? true: false ;
 
				this.chk_is_sill.Checked =fld_is_sill;
                                // Sill and extend options are offered only for fields starting in
                                // the bottom row (SILL 0).
                                this.chk_is_sill.Enabled = (fld_sill == 0)? true: false;
                                
                                this.chk_is_extend .Checked =fld_is_extend ;
                                this.chk_is_extend.Enabled=(fld_sill==0)? true: false;
                                
                                // An extended field cannot also be a sill field, so extend clears
                                // and locks the sill box. Otherwise the sill box is re-enabled for
                                // bottom-row fields.
                                if (fld_is_extend){
					this.chk_is_sill.Checked=false;
					this.chk_is_sill.Enabled=false;
                                }
                                else{
				     if (fld_sill==0) chk_is_sill.Enabled=true;
                                }
                              
                                this.chk_is_extend_full .Checked =fld_is_extend_full ;                           
                                // Full extension is offered only when the field is extended and
                                // the element has a sill extension.
                                this.chk_is_extend_full.Enabled =fld_is_extend? is_sill_extension:false;

                               this.btn_rem_field.Enabled=true;
                               this.btn_rem_knewall.Enabled=true;
                               this.btn_rem_headwall.Enabled=true;
  
				// Frames are not offered in knee-wall mode.
				this.chk_is_frame.Enabled=(mode=="KNEWALL")?false:true;
                                this.btn_frame_edit .Enabled =  (mode=="KNEWALL")?false:true;
                                
                                this.chk_is_transom_cont .Checked =fld_is_transom_cont ;
				// A continuous transom is offered only for fields spanning more than one column.
				this.chk_is_transom_cont.Enabled=(fld_hor>1)?true:false;
	    
		   DalreLor.DataKey key = new DalreLor.DataKey ();
			// Infill and frame are stored under the field's column and row (LEFT, SILL); either
			// lookup yields null when nothing is stored.
			key.set(new object[]{"FIELD",fld_left,fld_sill,"INFILL"});
			 DalreLor.DataItem infill = null;
			if (dft !=null)
			infill = dft.get(key);
			key = new DalreLor.DataKey ();
			key.set(new object[]{"FIELD",fld_left,fld_sill,"FRAME"} );
			
			DalreLor.DataItem frame = null;
			if (dft !=null)
			frame = dft.get(key);
                        // A field with neither infill nor frame counts as untouched, which
                        // disables the multiple and group-remove buttons.
                        bool is_untouched = ((infill == null) && (frame == null))? true:false;

                        this.cb_infill_txt.Items .Clear();
						
		        // Combo entries are the infill texts of all infill fields, sorted so the list
		        // order does not depend on storage order.
		        string[] field_lst_txt=cpl_front_infill_txt_lst(dft,cpl_front_infill_frame_lst(dft,"INFILL"));
                        if (field_lst_txt!=null && field_lst_txt.Length > 0) 
						Array.Sort(field_lst_txt) ;
                                 
                        foreach (string txt in field_lst_txt){
					this.cb_infill_txt.Items.Add(txt);
				}
				
                        // Multiple-edit needs a touched field and a positive answer from
                        // cpl_front_updateable_fields.
                        this.btn_multiple.Enabled =(is_untouched? false:cpl_front_updateable_fields(dft))? true:false;
                        this.btn_rem_group.Enabled=(is_untouched? false:true);
                        
                        
                        // Infill and frame exclude each other: with an infill present the frame
                        // controls are cleared and locked.
                        if (infill != null){
                            chk_is_frame.Enabled = false;
                            chk_is_frame.Checked = false;
                            btn_frame_edit.Enabled = false;
                            lbl_frame_label.Text = "";
                            chk_is_infill.Enabled = true;
                            chk_is_infill.Checked = true;
                            cb_infill_txt.Enabled = true;
                            
				    object[] key_infill_name ={"FIELD", fld_left, fld_sill, "INFILL", "NAME"};

				    String txt = "";
				    // When the infill has no stored NAME, the first infill text in use is taken,
				    // or "1" when none is found. The chosen text is written back into the element
				    // data.
				    if (!dft.lobjGet(key_infill_name , ref txt)){
				        int[][] field_names = cpl_front_infill_frame_lst(dft, "INFILL");
				        if (field_names != null){
						txt = cpl_front_first_infill_txt(dft,cpl_front_infill_frame_lst(dft,"INFILL"));

				        }
				        if (txt.Length > 0){
				             	    dft.lobjSet(key_infill_name,txt);
					}else{
				             	    dft.lobjSet(key_infill_name, "1");
				                    	txt = "1";

					}  
				    }
				 
				    // A known text selects its combo entry; an unknown one is shown as free text
				    // without being added to the list.
				    if (field_lst_txt.Contains(txt)){
				        cb_infill_txt.SelectedIndex = CplArray.IndexOf(field_lst_txt, txt);

				    }else{
              		        cb_infill_txt.Text = txt;
				    }
                            // Head, sill and transom options are reapplied with the same rules as
                            // above; the sill box is only ever narrowed here, never re-enabled.
                            this.chk_is_head.Enabled = ((row_nbr - (fld_sill + fld_ver)) == 0)? true: false ;

				    if (this.chk_is_sill.Enabled ) this.chk_is_sill.Enabled=(fld_sill==0)? true: false;
				    this.chk_is_transom_cont.Enabled=(fld_hor>1)?true:false;
                            //ImageDraw
					DalreLor.Ename obj=new DalreLor.Ename();
					// When the infill references an object, its label and image are shown and the
					// view is zoomed to fit. The object's file pointer is closed right after
					// drawing.
					bool is_obj = infill.get("OBJ",ref obj);
					if (is_obj){
						DalreLor.DtaFilePointer fp=new DalreLor.DtaFilePointer();
						fp=DalreLor.DtaFilePointer.open(DalreLor.DtaType.ELEM ,DalreLor.DtaFilePointer.kReadWrite,obj);
						
						this.lbl_infill_label.Text = DalreLor.Main.lobjLabel(obj, "-1");
                                                this.dp_infill_img.Visible = true;
					 	this.dp_infill_img.gdx().clear();
						this.dp_infill_img.gdx().AddDisplayList(DalreLor.Main.gdx_image_panel(fp,null));
						this.dp_infill_img.zoomExtents();

					DalreLor.DtaFilePointer.close(ref fp);
                    }
					else  {
						this.lbl_infill_label.Text = "";
                                                this.dp_infill_img.Visible = false;
					}
				}
			else{
				// Frame branch: the label is built from the frame object's NAME, ORDER and LABEL
				// when the field stores a frame name. Otherwise ObjLabel of the frame item is
				// used.
				if (frame != null){
					this.chk_is_frame.Checked = true;
					DalreLor.Ename frame_e = new DalreLor.Ename();
					if (dft.get(new object[]{"FIELD",fld_left,fld_sill,"FRAME","NAME"},ref frame_e)){
					DalreLor.DtaFilePointer fra=new DalreLor.DtaFilePointer();
						fra=DalreLor.DtaFilePointer.open(DalreLor.DtaType.ELEM ,DalreLor.DtaFilePointer.kReadWrite,frame_e);
								String new_name="";
								String new_order="";

								String new_label="";

								fra.get(new object[]{"","NAME"},ref new_name);
								fra.get(new object[]{"","ORDER"},ref new_order);
								fra.get(new object[]{"","LABEL"},ref new_label);
								new_label = DalreLor.Main.bezGet(new_label, "-1");
						
						DalreLor.DtaFilePointer.close(ref fra);
						// Non-empty parts are joined with a trailing space each, e.g. name "F1",
						// empty order, label "Alu" gives "F1 Alu ".
						this.lbl_frame_label.Text = ((new_name.Length>0)?new_name + " ":"") + ((new_order.Length>0)?new_order + " ":"") + ((new_label.Length>0)?new_label + " ":"");
					} else {
                        this.lbl_frame_label.Text = SolriNia.Ath.ObjLabel(frame);
					}
                    
                    
                    // With a frame present the infill controls are cleared and locked, and frame
                    // editing is enabled.
                    this.btn_frame_edit.Enabled = true;
					this.chk_is_infill.Enabled = false;
					this.chk_is_infill.Checked = false;
					this.cb_infill_txt.Enabled = false;
					this.cb_infill_txt.Text = "";
						
					this.lbl_infill_label.Text = "";
                                        this.dp_infill_img.Visible =false;
				}
				else {
						// Neither infill nor frame: both options can be chosen, but the infill
						// combo stays disabled until infill is ticked.
						this.chk_is_frame.Enabled = true;
						this.chk_is_frame.Checked = false;
						this.btn_frame_edit.Enabled = false;
						this.lbl_frame_label.Text = "";
						
						this.chk_is_infill.Enabled = true;
						this.chk_is_infill.Checked = false;
						this.cb_infill_txt.Text = "";
						this.cb_infill_txt.Enabled = false;
					
						this.lbl_infill_label.Text = "";
                                                this.dp_infill_img.Visible = false;
				}
			}}
			else {
				// Wenn kein Feld vorhanden
				this.tb_hor_field.Text = "";
				this.tb_hor_knewall.Text = "";
                                this.tb_hor_headwall.Text = "";
				this.tb_hor_field.Enabled = false;
				this.tb_hor_knewall.Enabled = false;
                                this.tb_hor_headwall.Enabled = false;

				this.tb_ver_field.Text = "";
                                this.tb_ver_headwall.Text = "";
				this.tb_ver_knewall.Text= "";
				this.tb_ver_field.Enabled = false;
                                this.tb_ver_headwall.Enabled = false;
				this.tb_ver_knewall.Enabled = false;

				this.chk_is_head.Checked = false;
				this.chk_is_head.Enabled = false;
				this.chk_is_sill.Checked = false;
				this.chk_is_sill.Enabled = false;

				this.btn_rem_field.Enabled = false;
				this.btn_rem_knewall.Enabled = false;
                                this.btn_rem_headwall.Enabled = false;

				this.chk_is_extend.Checked = false;
				this.chk_is_extend.Enabled = false;
				
				this.chk_is_extend_full.Checked = false;
				this.chk_is_extend_full.Enabled = false;

				this.chk_is_transom_cont.Checked = false;
				this.chk_is_transom_cont.Enabled = false;
				
				// Every size box, option and button is cleared and disabled, so no value from a
				// previously shown field remains visible.
				this.btn_multiple.Enabled = false;
				this.btn_rem_group.Enabled = false;
				
				this.chk_is_infill.Checked = false;
				this.chk_is_infill.Enabled = false;
				this.cb_infill_txt.Text = "";
				this.cb_infill_txt.Enabled = false;
					
				this.lbl_infill_label.Text = "";
                                this.dp_infill_img.Visible = false;
				this.chk_is_frame.Checked = false;
				this.chk_is_frame.Enabled = false;
				this.btn_frame_edit.Enabled = false;
				this.lbl_frame_label.Text = "";
			}

			//-----------------------------Validierungsinfo
			if (mode == "FIELD") {
				// Validation for plain fields: an empty FIELD directory shows the lime marker with
				// the "choose field in view" prompt. A non-empty result from cpl_front_field_chk
				// shows the attention icon.
				key1 = new DalreLor.DataKey();
				key1.set(new object[]{"FIELD"});
				mitglieder=DalreLor.Main.lobjDir(dft,key1);
				if(mitglieder==null){
					this.pb_field.Visible = true;
					this.pb_field.Image = null;
					this.pb_field.BackColor = System.Drawing.Color.Lime;
					this.pb_field.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                        this.lbl_field_msg_field.Text = DalreLor.Main.msgGet("ATH_FRONT_164", "Feld in Ansicht wählen");
         			    
				}
				else if (cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver).Length > 0) {
					// When the check reports both "HOR" and "VER", only the horizontal message is
					// shown.
					String[] msg=cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver);
					this.pb_field.Visible = true;
					this.pb_field.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_field.BackColor = System.Drawing.Color.Transparent;
					this.pb_field.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        
                                        if (msg.Length > 0 && Array.IndexOf(msg,"HOR") != -1){ 
                                                 this.lbl_field_msg_field.Text = DalreLor.Main.msgGet("ATH_FRONT_145", "Anzahl horizontal zu gross");
                                        } else if (msg.Length > 0 && Array.IndexOf(msg, "VER") != -1){ 

                                                 this.lbl_field_msg_field.Text = DalreLor.Main.msgGet("ATH_FRONT_146", "Anzahl vertikal zu gross");
                                        }
                                        
                                }
				else {
					this.pb_field.Visible = false;
					this.lbl_field_msg_field.Text = "";
				}
			}
			else if (mode == "KNEWALL"){
                            // Collects the cells owned by the knee-wall field; the head-wall list
                            // fetched next is not read later in this method.
                            int[][] fld_lst_knewall = cpl_front_cell_own(dft, mode,fld_left,fld_sill,fld_hor,fld_ver);
                            int[][] fld_elem_headwall = new int[0][];
                            bool is_found= true;
                            fld_elem_headwall = cpl_front_elem_lst(dft, "HEADWALL");
                            foreach( int[] ff in fld_lst_knewall)
                                    {int[] nf = ff;
                                     // nf refers to the same array as ff, so the row shift is made
                                     // in place on the list returned by cpl_front_cell_own.
                                     nf[1] = nf[1] + 1;
                                     // The head-walls are asked which of them covers the cell,
                                     // since their own keys count rows from the top.
                                     if (cpl_front_cell_base(dft, "HEADWALL", nf[0], nf[1]).Length > 0)
                                        is_found= false;
                                     }
                            // A knee wall spanning all rows is never accepted.
                            if (fld_ver == row_nbr) is_found= false;
                            
				key1 = new DalreLor.DataKey();
				key1.set(new object[]{"KNEWALL"});
				mitglieder=DalreLor.Main.lobjDir(dft,key1);
				// Checks run in a fixed order and only the first match is shown: no members, size
				// check, full height, continuous, overlap with a head wall.
				if(mitglieder==null){
					this.pb_knewall.Visible = true;
					this.pb_knewall.Image = null;
					this.pb_knewall.BackColor = System.Drawing.Color.Lime;
					this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                        this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_164", "Feld in Ansicht wählen");
         			    
				}
				else if (cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver).Length > 0) {
					String[] msg=cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver);
					this.pb_knewall.Visible = true;
					this.pb_knewall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_knewall.BackColor = System.Drawing.Color.Transparent;
					this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        
                                        if (msg.Length > 0 && Array.IndexOf(msg,"HOR") != -1){ 
                                                 this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_145", "Anzahl horizontal zu gross");
                                        } else if (msg.Length > 0 && Array.IndexOf(msg, "VER") != -1){ 

                                                 this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_146", "Anzahl vertikal zu gross");
                                        }
                                        
                                }
                                else if (fld_ver == row_nbr){
					// Full-height knee wall is reported as not allowed.
					this.pb_knewall.Visible = true;
					this.pb_knewall.Image = global::SolriNia.Properties.Resources.attention;
                                        this.pb_knewall.BackColor = System.Drawing.Color.Transparent;
					this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_CS_005","Unzulässig");
                                        
                                }
                                else if (isKnewallContinuous(dft))
				{
					// A continuous knee wall, as reported by isKnewallContinuous, gets its own
					// message.
					this.pb_knewall.Visible = true;
					this.pb_knewall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_knewall.BackColor = System.Drawing.Color.Transparent;
					this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_156","Brüstung darf nicht durchlaufend sein!");
				}
                                else if (is_found == false)
                                         {
                                                 // Reached when a head wall covers one of the shifted
                                                 // cells.
                                                 this.pb_knewall.Visible = true;
					this.pb_knewall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_knewall.BackColor = System.Drawing.Color.Transparent;
					this.pb_knewall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_knewall.Text = DalreLor.Main.msgGet("ATH_FRONT_CS_005","Unzulässig");
                                         }
				else {
					this.pb_knewall.Visible = false;
					this.lbl_field_msg_knewall.Text = "";
				}
			}
			else if (mode == "HEADWALL"){
                            // Head-wall validation mirrors the knee-wall one, with the row shifted
                            // down to the cell below, which is checked for a knee wall.
                            int[][] fld_lst_headwall = cpl_front_cell_own(dft, mode,fld_left,fld_sill,fld_hor,fld_ver);
                            int[][] fld_elem_knewall = new int[0][];
                            bool is_found= true;
                            fld_elem_knewall = cpl_front_elem_lst(dft, "KNEWALL");
                            foreach( int[] ff in fld_lst_headwall)
                                    {int[] nf = ff;
                                     // The decrement is made in place on the arrays returned by
                                     // cpl_front_cell_own, as in the knee-wall branch.
                                     nf[1] = nf[1] - 1;
                                     if (cpl_front_cell_base(dft, "KNEWALL", nf[0], nf[1]).Length > 0)
                                        is_found= false;
                                     }
                            // A head wall spanning all rows is never accepted.
                            if (fld_ver == row_nbr) is_found= false;
                            
				key1 = new DalreLor.DataKey();
				key1.set(new object[]{"HEADWALL"});
				mitglieder=DalreLor.Main.lobjDir(dft,key1);
				if(mitglieder==null){
					this.pb_headwall.Visible = true;
					this.pb_headwall.Image = null;
					this.pb_headwall.BackColor = System.Drawing.Color.Lime;
					this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                        this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_164", "Feld in Ansicht wählen");
         			    
				}
				else if (cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver).Length > 0) {
                                        // Prompt text set first; if the check result contains
                                        // neither "HOR" nor "VER", this prompt stays as the
                                        // message.
                                        this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_164", "Feld in Ansicht wählen");
					String[] msg=cpl_front_field_chk(dft, fld_left, fld_sill, fld_hor, fld_ver);
					this.pb_headwall.Visible = true;
					this.pb_headwall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_headwall.BackColor = System.Drawing.Color.Transparent;
					this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        
                                        if (msg.Length > 0 && Array.IndexOf(msg,"HOR") != -1){ 
                                                 this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_145", "Anzahl horizontal zu groß");
                                        } else if (msg.Length > 0 && Array.IndexOf(msg, "VER") != -1){ 

                                                 this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_146", "Anzahl vertikal zu groß");
                                        }
                                        
                                }
                                else if (fld_ver == row_nbr){
					// Full-height head wall is reported as not allowed.
					this.pb_headwall.Visible = true;
					this.pb_headwall.Image = global::SolriNia.Properties.Resources.attention;
                                        this.pb_headwall.BackColor = System.Drawing.Color.Transparent;
					this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_CS_005","Unzulässig");
                                        
                                }
                                else if (isHeadwallContinuous(dft))
				{
					// A continuous head wall, as reported by isHeadwallContinuous, gets its own
					// message.
					this.pb_headwall.Visible = true;
					this.pb_headwall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_headwall.BackColor = System.Drawing.Color.Transparent;
					this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_CS_004","Kopfmauerwerk darf nicht durchlaufend sein!");
				}
                                else if (is_found == false)
                                         {
                                                 // Reached when a knee wall covers one of the shifted
                                                 // cells.
                                                 this.pb_headwall.Visible = true;
					this.pb_headwall.Image = global::SolriNia.Properties.Resources.attention;
					this.pb_headwall.BackColor = System.Drawing.Color.Transparent;
					this.pb_headwall.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.lbl_field_msg_headwall.Text = DalreLor.Main.msgGet("ATH_FRONT_CS_005","Unzulässig");
                                         }
				else {
					this.pb_headwall.Visible = false;
					this.lbl_field_msg_headwall.Text = "";
				}
			}
				// Render parameters: an empty class and the MaxValue "no field" marker are passed
				// as null, not as their raw values.
				DalreLor.DataItem item=new DalreLor.DataItem();
				item.set("MODE","FIELD");
				if (mode.Length  > 0)
					item.set("FIELD_CLASS",mode);
				else
				     item.set("FIELD_CLASS",null);
				
				if (field_act != int.MaxValue)
					item.set("ACT_FIELD",field_act);
				else
					item.set("ACT_FIELD",null);

			
                         // Draws the front image with the current mode and active field, still
                         // using the open data file.
                         cpl_dcl_image_front1(dft,item);
			// The contour message depends on m_elemValid, which this method only reads.
			if (!m_elemValid) {
				
				this.lbl_error.Text = DalreLor.Main.msgGet("ATH_ELEM013","Kontur zu klein");
			}
			else {
				this.lbl_error.Text = "";
			}
                        // Closed only after the rendering, the last use of dft.
                        DalreLor.DtaFilePointer.close(ref dft);
                        // With a single column or a single row only the plain field group can be
                        // chosen; knee and head walls need at least two of each.
                        if (col_nbr == 1 || row_nbr == 1) {
                        this.athModalPopup_Check5.Enabled = true;
                        this.athModalPopup_Check7.Enabled = false;
                        this.athModalPopup_Check6.Enabled = false;
                        } else { 
                        this.athModalPopup_Check5.Enabled = true;
                        this.athModalPopup_Check7.Enabled = true;
                        this.athModalPopup_Check6.Enabled = true;
                        
                        }
			// Cleared last, after every control has been updated.
			this.m_defaults_is_running=false;

		
	}

	}
}
