/*
 * Edits the attributes of one build item through a dialog, keeping them in a static AttributeMgr
 * keyed "ITEM" that all instances share. DlgInit sets the edit types and formats of the text
 * boxes, fills the resource, tooltip and help maps, and then calls defaults. defaults reads a
 * fresh DataItem through gen_from_cfg and fills every control. Each event handler returns at once
 * while m_defaults_is_running is set, so this filling writes nothing back. Otherwise a handler
 * writes its change with att_set or att_remove, and some handlers run defaults again to refresh
 * the display. The sign of R holds the radius or diameter mode, and AREA and COAT are scaled by
 * 1,000,000 between the stored and the shown value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DalreLor;
using SolriNia;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public partial class BuildItemEditDlg : CplForm
	{
		/// <summary>
		/// Static, so every dialog instance reads and writes the same store. Reads go through
		/// gen_from_cfg and writes through att_set and att_remove.
		/// </summary>
		static AttributeMgr _itemData = new AttributeMgr("ITEM");

		private GroupBox gb1;
		private Label lbl4;
		private Button orderEditBtn;
		private Button matSelectBtn;
		private SolriNia.Controls.CplLabelTextBox labelTb;
		private Label orderLbl;
		private Label matLbl;
		private SolriNia.Controls.CplCountryComboBox countryCb;
		private SolriNia.Controls.CplLabelEditButton labelEditBtn;
		private Label lbl9;
		private SolriNia.Controls.cplTextBox ndTb;
		private Label lbl13;
		private Label lbl14;
		private Label lbl15;
		private Label lbl17;
		private SolriNia.Controls.cplTextBox widthTb;
		private SolriNia.Controls.cplTextBox lenTb;
		private SolriNia.Controls.cplTextBox heightTb;
		private SolriNia.Controls.cplTextBox rTb;
		private SolriNia.Controls.cplTextBox angTb;
		private Label lbl21;
		private Label lbl22;
		private SolriNia.Controls.cplTextBox weightTb;
		private SolriNia.Controls.cplTextBox areaTb;
		private Label lbl25;
		private Label lbl26;
		private CheckBox isSurfaceChk;
		private Button surfaceSelectBtn;
		private Label surfaceLbl;
		private Label lbl31;
		private SolriNia.Controls.cplTextBox coatTb;
		private SolriNia.Controls.CplTxtgenButton txtgenBtn;
		private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox surfaceClrPb;
		private System.Windows.Forms.Button rBtn;

		/// <summary>
		/// m_isInitialized is set only after InitializeComponent has created every control.
		/// </summary>
		public BuildItemEditDlg():base()
			{
			InitializeComponent();
			m_isInitialized = true;
			}

		/// <summary>
		/// defaults runs last, after every text box has its edit flags and format, so the values it
		/// loads through setVal use those settings.
		/// </summary>
		public override void DlgInit()
		{
			setFormText("ATH_CS_BUILD_014", "Position");

			m_helpTopic = "~_BUILD_ITEM_EDIT";
			m_bez = "BUILD_ITEM";

			setRscMAP();
			setTooltipMAP();
			setHelpMAP();

			{
				// One cplEditProp instance is changed between calls. labelTb and ndTb get it while
				// its type is kString, and the four length boxes get it after it becomes kFloat
				// with precision 1.
				SolriNia.Controls.cplEditProp dataEdit = new SolriNia.Controls.cplEditProp();
				dataEdit.type=SolriNia.Controls.cplTextBox.type.kString;
				labelTb.setEditFlags(dataEdit) ;
				ndTb.setEditFlags(dataEdit) ;
				dataEdit.type=SolriNia.Controls.cplTextBox.type.kFloat;
				dataEdit.prec=1;
				widthTb.setEditFlags(dataEdit) ;
				lenTb.setEditFlags(dataEdit) ;
				heightTb.setEditFlags(dataEdit) ;
				rTb.setEditFlags(dataEdit) ;
				// angTb gets kAngle while prec is still 1 from the length boxes.
				dataEdit.type = SolriNia.Controls.cplTextBox.type.kAngle;
				angTb.setEditFlags(dataEdit);

				// All seven boxes take the format from getFormat. labelTb can join this cplTextBox
				// array, so CplLabelTextBox derives from cplTextBox.
				var format=(lFormat)getFormat();
				foreach(var tb in new SolriNia.Controls.cplTextBox[]
					{ labelTb, ndTb, widthTb, lenTb, heightTb, rTb, angTb} )
						tb.setFormat(format);

				// The second group uses precision 3, the given flag and m² display units, and then
				// the kAREA format. It covers weight, area and coating.
				dataEdit.type=SolriNia.Controls.cplTextBox.type.kFloat;
				dataEdit.prec=3;
				dataEdit.flag=68;
				dataEdit.dispUnits = lUnit.kM2;
				weightTb.setEditFlags(dataEdit) ;
				areaTb.setEditFlags(dataEdit) ;
				coatTb.setEditFlags(dataEdit) ;
				format=lFormat.kAREA;
				foreach(var tb in new SolriNia.Controls.cplTextBox[]
					{ weightTb, areaTb ,coatTb } )
						tb.setFormat(format);
			}

			defaults();
		}

		/// <summary>
		/// Each entry maps a control Name to a resource key and a fallback text, and upd("RSC")
		/// applies them after all are added. rBtn is not in the map: its text comes from the sign
		/// of the stored R.
		/// </summary>
		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "ATH_CS_BUILD_002", "Eigenschaften"));

			RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "ATH_DCL_0000_109", "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(orderEditBtn.Name, "ATH_DCL_0000_110", "Artikel"));
			RSC_MAP.Add(new CtrlResourceItem(matSelectBtn.Name, "ATH_CS_BUILD_003", "Material"));
			RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_CS_BUILD_004", "Nenngrösse"));
			RSC_MAP.Add(new CtrlResourceItem(lbl13.Name, "ATH_CS_BUILD_005", "Breite"));
			RSC_MAP.Add(new CtrlResourceItem(lbl14.Name, "ATH_CS_BUILD_006", "Länge"));
			RSC_MAP.Add(new CtrlResourceItem(lbl15.Name, "ATH_CS_BUILD_007", "Höhe"));

			// If no item data exists, an empty DataItem is used, so get leaves operatingModeVal at
			// 0 and the button reads "Durchmesser".
			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double operatingModeVal = 0;
			itemData.get("R", ref operatingModeVal);
			// A negative R selects the radius caption. For example R = -25 gives "Radius", while R
			// = 25 or no R gives "Durchmesser".
			if (operatingModeVal < 0)
				rBtn.Text =  Main.msgGet("ATH_CS_BUILD_008", "Radius");
			else
				rBtn.Text =  Main.msgGet("ATH_CS_BUILD_018", "Durchmesser"); 

			RSC_MAP.Add(new CtrlResourceItem(lbl17.Name, "ATH_CS_BUILD_009", "Winkel"));
			RSC_MAP.Add(new CtrlResourceItem(lbl21.Name, "ATH_CS_BUILD_010", "Gewicht"));
			RSC_MAP.Add(new CtrlResourceItem(lbl22.Name, "ATH_CS_BUILD_011", "Fläche"));
			RSC_MAP.Add(new CtrlResourceItem(surfaceSelectBtn.Name, "ATH_CS_BUILD_012", "Oberfläche"));
			RSC_MAP.Add(new CtrlResourceItem(lbl31.Name, "ATH_CS_BUILD_013", "Beschichtung"));

			// btn_OK and btn_Cancel are not declared in this class and come from CplForm.
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

			upd("RSC", Controls);
		}

		private void setTooltipMAP()
		{
			// The key is the literal "txtgenBtn", which matches the Name the designer gives the
			// button.
			TT_MAP.Add(new CtrlResourceItem("txtgenBtn", "ATH_MFC_MAT_011", "Beschriftung"));

			upd("TT", Controls);
		}

		private void setHelpMAP()
		{
			// Help texts for the OK, Cancel and Help buttons inherited from the base form.
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "ATH_ES_H_0017",
				"Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_ES_H_0019",
				"Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "ATH_ES_H_0020",
				"Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		private void defaults()
		{
			// Suppresses the handlers while controls are set here, for example
			// countryCb.selectCountry and isSurfaceChk.Checked, so that filling the form does not
			// write back into _itemData.
			m_defaults_is_running=true;
			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();

			string countryCode = "-1";      //Flag für Local Dependent
			if (!Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref countryCode))
				Main.cfgGet("_COUNTRY", ref countryCode);

			string mat = "";
			itemData.get( "MAT", ref mat );

			string label = "";
			itemData.get( "LABEL", ref label );

			string order = "";
			itemData.get( "ORDER", ref order );

			double angle = 0;
			// Each *_valid flag records whether the key exists, and only existing values are put
			// into the boxes.
			bool angle_valid = itemData.get( "ANG", ref angle );

			double weight = 0.0;
			bool weight_valid = itemData.get( "WEIGHT", ref weight );

			double area = 0.0;
			bool area_valid = itemData.get( "AREA", ref area ); // mm2

			double coat = 0.0;
			bool coat_valid = itemData.get( "COAT", ref coat ); // mm2

			// The country is selected before the label is set, because bezGet gives the label text
			// for that country.
			countryCb.selectCountry(countryCode);
			labelTb.Text = Main.bezGet( label, countryCode);
			orderLbl.Text = order;

			var matMgr = new MatMgr() ;
			matLbl.Text = matMgr.matLabel(mat);


			string nd = "";
			itemData.get( "ND", ref nd );
			ndTb.Text = nd;

			double width = 0.0;
			if( itemData.get( "WIDTH", ref width ) ) widthTb.setVal( width );
			double len = 0.0;
			if( itemData.get( "LEN", ref len ) ) lenTb.setVal( len );
			double height = 0.0;
			if( itemData.get( "HEIGHT", ref height ) ) heightTb.setVal( height );
			double r = 0.0;
			bool r_valid = itemData.get( "R", ref r );
			// Only the size is shown, and the sign in the store keeps the mode. For example R =
			// -12.5 shows 12.5.
			if ( r_valid ) rTb.setVal( System.Math.Abs( r ));
			if( angle_valid ) angTb.setVal( angle );

			string str = "";
			if (weight_valid)
			{
				// The value from setVal is then overwritten by the text that LabelFormatVal
				// builds.
				weightTb.setVal( weight );
				Methods.LabelFormatVal(ref str, weight, "kFloat", 3, lFormat.kAREA, true);
				weightTb.Text = str;
			}
			if( area_valid )
			{
				// The stored value is scaled down by 1,000,000 for display. For example AREA =
				// 2,500,000 shows as 2.5.
				areaTb.setVal( 0.000001*area );
				Methods.LabelFormatVal( ref str, 0.000001*area, "kFloat", 3, lFormat.kAREA, true );
				areaTb.Text = str;
			}
			if( coat_valid )
			{
				coatTb.setVal( 0.000001*coat );
				Methods.LabelFormatVal( ref str, 0.000001*coat, "kFloat", 3, lFormat.kAREA, false );
				coatTb.Text = str;
			}
			else
			{
				// Without a stored COAT the coating box is empty and disabled, until the surface
				// branch below enables it again.
				coatTb.Text = "";
				coatTb.Enabled = false;

			}

			// A SURFACE entry checks the box and builds the label from SURFACE/1/NAME plus the
			// localised SURFACE/1/LABEL. It also enables the coating box even when no COAT is
			// stored.
			if (itemData.get("SURFACE") != null )
			{
				isSurfaceChk.Checked = true;
				string surface_name = "";
				itemData.get(new object[] { "SURFACE", "1", "NAME" }, ref surface_name);
				string surface_label = "";
				itemData.get(new object[] { "SURFACE", "1", "LABEL" }, ref surface_label);
				surfaceLbl.Text = surface_name + " " + Main.bezGet( surface_label);
				coatTb.Enabled = true;

				surfaceClrPb.Visible = true;
				DalreLor.Color col = new DalreLor.Color();
				// The swatch takes its colour from the SURFACE/1 subtree, and it is hidden if
				// colorFromData cannot convert that subtree.
				if (Main.colorFromData(ref col, itemData.get(new object[] { "SURFACE", "1" })))
					surfaceClrPb.BackColor = col.asColor();
				else
					surfaceClrPb.Visible = false;
			}
			else
			{
				surfaceLbl.Text = "";
				isSurfaceChk.Checked = false;
				coatTb.Text = "";
				coatTb.Enabled = false;
				// Without a surface, COAT is removed from the store as well as from the display.
				_itemData.att_remove("COAT");
				surfaceClrPb.Visible = false;
			}

			m_defaults_is_running=false;

		}

		private void countryCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			string label = "";
			itemData.get( "LABEL", ref label );
			string countryCode = countryCb.getCountryCode( countryCb.SelectedIndex );

			Main.cfgSet(new object[] { "*BUILD*", "COUNTRY" }, countryCode );
			labelTb.Text = Main.bezGet( label, countryCode);
		}

		/// <summary>
		/// Clicked returns the edited label, and an empty result leaves the store and the box
		/// unchanged.
		/// </summary>
		private void labelEditBtn_Click(object sender, EventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			string countryCode = "-1";      //Flag für Local Dependent
			if (!Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref countryCode))
				Main.cfgGet("_COUNTRY", ref countryCode);

			string label = "";
			itemData.get( "LABEL", ref label );
			label =labelEditBtn.Clicked(label, countryCode);
			if( label.Length > 0 )
				{
				_itemData.att_set( "LABEL", label );
				labelTb.Text = Main.bezGet( label, countryCode);
				}

		}
		/// <summary>
		/// Validate updates the label by ref for the current country, and the result is always
		/// stored, even when unchanged.
		/// </summary>
		private void labelTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			string countryCode = "-1";      //Flag für Local Dependent
			if (!Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref countryCode))
				Main.cfgGet("_COUNTRY", ref countryCode);

			string label = "";
			itemData.get( "LABEL", ref label );
			labelTb.Validate(ref label, countryCode);

			_itemData.att_set( "LABEL", label );
		}
		/// <summary>
		/// An empty order from the menu is stored as null, and the label always shows the result.
		/// </summary>
		private void orderEditBtn_Click(object sender, EventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			string order = Ath.objOrderMenu( itemData );
			_itemData.att_set( "ORDER", order.Length > 0 ? order : null );
			orderLbl.Text = order;

		}
		/// <summary>
		/// Opens the material tree filtered to "SYSTEM", with its help file and topic.
		/// </summary>
		private void matSelectBtn_Click(object sender, EventArgs e)
		{
			if( m_defaults_is_running ) return;

			string cmat = "";
			_itemData.att_get( "MAT", ref cmat );
			DlgEnvMatTree dlgEnv = new DlgEnvMatTree();
			dlgEnv.filter = new string[] { "SYSTEM" };
			string helpFile = "";
			Dlg.helpFind("~", ref helpFile);
			dlgEnv.helpFile = helpFile;
			dlgEnv.helpTopic = "~_MAT_SELECT";

			// csmat is a separate variable for the by-ref call, so cmat keeps the old material for
			// the comparison. Only a result of 1 with a different material is stored.
			string csmat = "" + cmat;
			if( Dlg.MatTree(dlgEnv, ref csmat) == 1 && csmat != cmat )
				{
				_itemData.att_set( "MAT", csmat );
				var matMgr = new MatMgr() ;
				matLbl.Text = matMgr.matLabel(csmat);
				}
		}

		/// <summary>
		/// Leading and trailing spaces are trimmed. Text that is empty after trimming removes ND,
		/// and other text is stored and written back trimmed.
		/// </summary>
		private void ndTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			string nd = ndTb.Text.Trim();

			if ( nd.Length > 0 )
				{
				_itemData.att_set( "ND", nd );
				ndTb.Text = nd;
				}
			else
				_itemData.att_remove( "ND" );

		}
		/// <summary>
		/// The stored width is the starting value for getVal. Nothing changes unless getVal
		/// succeeds and the user changed the box. An empty box removes WIDTH, and otherwise the
		/// parsed value is stored and shown again through setVal.
		/// </summary>
		private void widthTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double width = 0.0;
			itemData.get( "WIDTH", ref width ); // mm
			double newWidth = width;

			if( widthTb.getVal( ref newWidth ) && widthTb.Modified )
				{
				if (widthTb.isEmpty())
					{
					_itemData.att_remove("WIDTH");
					return;
					}
				else
					_itemData.att_set("WIDTH", newWidth);

				widthTb.setVal( newWidth );
				}
		}
		/// <summary>
		/// Same steps as widthTb_Validating, for LEN.
		/// </summary>
		private void lenTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double len = 0.0;
			itemData.get( "LEN", ref len ); // mm
			double newLen = len;

			if( lenTb.getVal( ref newLen ) && lenTb.Modified )
				{
				if (lenTb.isEmpty())
				    {
					_itemData.att_remove("LEN");
					return;
					}
				else
					_itemData.att_set( "LEN", newLen );

				lenTb.setVal( newLen );
				}
		}
		/// <summary>
		/// Same steps as widthTb_Validating, for HEIGHT.
		/// </summary>
		private void heightTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double height = 0.0;
			itemData.get( "HEIGHT", ref height ); // mm
			double newHeight = height;

			if( heightTb.getVal( ref newHeight ) && heightTb.Modified )
				{
				if (heightTb.isEmpty())
				    {
					_itemData.att_remove("HEIGHT");
					return;
					}
				else
					_itemData.att_set( "HEIGHT", newHeight );

				heightTb.setVal( newHeight );
				}
		}
		/// <summary>
		/// mode is true when the button currently reads "Radius", and the click switches the
		/// caption to the other mode.
		/// </summary>
		private void rBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;
			bool mode = (rBtn.Text == Main.msgGet("ATH_CS_BUILD_008", "Radius"));
			
			rBtn.Text = (mode)?Main.msgGet("ATH_CS_BUILD_018", "Durchmesser"):Main.msgGet("ATH_CS_BUILD_008", "Radius");
			
			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double r = 0.0;
			bool r_valid = itemData.get("R", ref r); // mm
			// A stored R is negated, so it follows the new mode, and defaults shows its absolute
			// value again. For example R = 10 becomes -10 after switching to radius. Without a
			// stored R only the caption changes, and rTb_Validating later uses it.
			if (r_valid)
			{
				_itemData.att_set("R", -r);
				defaults();
			}
		}
		/// <summary>
		/// The radius or diameter mode is read from the button caption, not from the stored sign.
		/// </summary>
		private void rTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;
			bool mode = (rBtn.Text == Main.msgGet("ATH_CS_BUILD_008", "Radius"));

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double r = 0.0;
			itemData.get( "R", ref r ); // mm
			double newR = r;
			// Empty text removes R before any parsing.
			if (rTb.Text == "")
			{
				_itemData.att_remove("R");
				return;
			}
			if (rTb.getVal(ref newR) && rTb.Modified)
			{
				if (rTb.isEmpty())
				    {
					_itemData.att_remove("R");
					return;
					}
				else
				{
					// The stored sign comes from the mode. For example, typing -8 in radius mode
					// stores -8 and typing 8 in diameter mode stores 8, while the box shows 8 in
					// both cases.
					newR = System.Math.Abs( newR);
					_itemData.att_set("R", (mode)?-newR:newR);
					rTb.setVal(System.Math.Abs(newR));
				}

			}
		}
		/// <summary>
		/// Same steps as widthTb_Validating, for ANG, which is stored in radians.
		/// </summary>
		private void angTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double angle = 0.0;
			itemData.get( "ANG", ref angle ); // rad
			double newAngle = angle;

			if( angTb.getVal( ref newAngle ) && angTb.Modified )
				{
				if (angTb.isEmpty())
				    {
					_itemData.att_remove("ANG");
					return;
					}
				else
					_itemData.att_set( "ANG", newAngle );

				angTb.setVal( newAngle );
				}
		}

		/// <summary>
		/// Same steps as widthTb_Validating, except that the box is refreshed from LabelFormatVal
		/// text instead of setVal.
		/// </summary>
		private void weightTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double weight = 0.0;
			itemData.get( "WEIGHT", ref weight );
			double newWeight = weight;

			if( weightTb.getVal( ref newWeight ) && weightTb.Modified )
				{
				if (weightTb.isEmpty())
				    {
					_itemData.att_remove("WEIGHT");
					return;
					}
				else
					_itemData.att_set( "WEIGHT", newWeight );

				string str = "";
				Methods.LabelFormatVal( ref str, newWeight, "kFloat", 3, lFormat.kAREA, false );
				weightTb.Text = str;
				}
		}
		private void areaTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double area = 0.0;
			bool area_valid = itemData.get( "AREA", ref area ); // mm2
			// The stored AREA is scaled down first, so that getVal starts from the shown value.
			if( area_valid ) area *= 0.000001;
			double newArea = area;

			if( areaTb.getVal( ref newArea ) && areaTb.Modified )
				{
				if (areaTb.isEmpty())
				    {
					_itemData.att_remove("AREA");
					return;
					}
				else
					{
					// The entered value is scaled back up for storage. For example 1.2 is stored
					// as 1,200,000, and the text shows 1.2 again.
					newArea *= 1000000;
					_itemData.att_set( "AREA", newArea );
					}

				string str = "";
				Methods.LabelFormatVal( ref str, 0.000001*newArea, "kFloat", 3, lFormat.kAREA, false );
				areaTb.Text = str;
				}
		}
		/// <summary>
		/// Clearing the box removes SURFACE, and defaults then also removes COAT.
		/// </summary>
		private void isSurfaceChk_CheckedChanged(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			if (!isSurfaceChk.Checked)
			{
				_itemData.att_remove("SURFACE");
				defaults();
				return;
			}

			Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
			Ename surfaceProfEname = new Ename();
			DtaFilePointer surfaceFile = null; ;
			if (Main.editObj(ref surfaceProfEname, "SURFACE"))
				surfaceFile = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, surfaceProfEname);

			bool selected = SurfaceEditDlg.menu();
			string btPath = "";
			Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);
			if (selected && btPath.Length > 0 && surfaceFile != null)
			{
				// surfaceFile is null if editObj failed or the open returned nothing. Nothing is
				// stored in that case.
				DataItem surface = surfaceFile.get(btPath);
				// eine weitere Ebene als CPL_MPROP (cpl_prop.C)
				DataItem surfacePlus1 = _itemData.att_get("SURFACE");
				// The surface data is nested under key "1", which is where defaults reads NAME,
				// LABEL and the colour.
				if (surfacePlus1 == null)
					surfacePlus1 = new DataItem();
				surfacePlus1.set("1", surface);

				_itemData.att_set("SURFACE", surfacePlus1);

				defaults();
			}

		}
		/// <summary>
		/// Same selection as checking isSurfaceChk, but btSearch first gets the name of the current
		/// surface when one is set.
		/// </summary>
		private void surfaceSelectBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();

			Main.cfgSet(new object[] { "*SURFACE*", "CALL" }, "SELECT");
			Ename surfaceProfEname = new Ename();
			DtaFilePointer surfaceFile = null; ;
			if (Main.editObj(ref surfaceProfEname, "SURFACE"))
				surfaceFile = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, surfaceProfEname);

			string surName = "";
			itemData.get(new object[] { "SURFACE", "1", "NAME" }, ref surName);
			if ( surName.Length >0 )
				SurfaceEditDlg.btSearch(surName);

			bool selected = SurfaceEditDlg.menu();
			string btPath = "";
			Main.cfgGet(new object[] { "*SURFACE*", "BT" }, ref btPath);
			if (selected && btPath.Length > 0 && surfaceFile != null)
			{
				DataItem surface = surfaceFile.get(btPath);

				// eine weitere Ebene als CPL_MPROP (cpl_prop.C)
				DataItem surfacePlus1 = _itemData.att_get("SURFACE");
				if (surfacePlus1 == null)
					surfacePlus1 = new DataItem();
				surfacePlus1.set("1", surface);

				_itemData.att_set("SURFACE", surfacePlus1);
				defaults();
			}
		}
		/// <summary>
		/// Same conversion as areaTb_Validating, for COAT. For example 0.35 entered is stored as
		/// 350,000.
		/// </summary>
		private void coatTb_Validating(object sender, CancelEventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();
			double coat = 0.0;
			bool coat_valid = itemData.get( "COAT", ref coat ); // mm2
			if( coat_valid ) coat *= 0.000001;
			double newCoat = coat;

			bool valid =coatTb.getVal( ref newCoat );

			if( valid && coatTb.Modified )
				{
				if (coatTb.isEmpty())
				    {
					_itemData.att_remove("COAT");
					return;
					}
				else
					{
					newCoat *= 1000000;
					_itemData.att_set( "COAT", newCoat );
					}

				string str = "";
				Methods.LabelFormatVal( ref str, 0.000001*newCoat, "kFloat", 3, lFormat.kAREA, false );
				coatTb.Text = str;
				}
		}
		private void txtgen_btn_Click(object sender, EventArgs e)
		{
			if( m_defaults_is_running ) return;

			DataItem itemData = _itemData.gen_from_cfg(false);
			if (itemData == null)
				itemData = new DataItem();

			AthDlgEnv dlgEnv = new AthDlgEnv() ;
			dlgEnv.typ = "ITEM";

			if( MfcDlg.Label(dlgEnv, itemData) == 1)
				{
				string[] keyList = new string[] {
						"TXTGEN", "TXTSEQU", "TXTLINE", "PREFIX", "SUFFIX", "XTXT3", "XTXT4", "XTXT5", "XTXT6" };
				foreach (string key in keyList)
					if( Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }) != null)
						    _itemData.att_set(key, Main.cfgGet(new object[] { "*ATH_OBJ_TXT*", "GEN", key }));
				}
		}

		private void athFavoritCtrl1_SaveBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			DataItem attDataSave = new DataItem();

			// BUILD, CPOS, NBR and TOTAL are taken out of the store for the Ath.FavSave call and
			// saved in attDataSave.
			foreach (string key in new string[] { "BUILD", "CPOS", "NBR", "TOTAL" })
				{
				attDataSave.set(key, _itemData.att_get(key));
				_itemData.att_remove(key);
				}

			Ath.FavSave("ITEM", this.Handle.ToInt64());

			{
			// Every saved key, null or not, is put back through att_set after the favourite call.
			object[] keyList = new object[0];
			attDataSave.getKeyList( ref keyList);

			for( int i=0; i<keyList.Length; i++)
				_itemData.att_set((string)keyList[i], attDataSave.get(keyList[i]));
			}
		}

		private void athFavoritCtrl1_RestoreBtn_Click(object sender, EventArgs e)
		{
			if (m_defaults_is_running) return;

			// item
			Ename itemEname = new Ename();
			DtaFilePointer item = null;
			// The item object is opened before FavRestore, so that its GEN data can be loaded
			// afterwards with gen_to_cfg.
			if (Main.editObj(ref itemEname, "ITEM"))
				item = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, itemEname);

			DataItem attDataSave = new DataItem();

			// The same four keys are held aside during FavRestore and restored afterwards.
			foreach (string key in new string[] { "BUILD", "CPOS", "NBR", "TOTAL" })
				{
				attDataSave.set(key, _itemData.att_get(key));
				_itemData.att_remove(key);
				}

			Ath.FavRestore("ITEM", this.Handle.ToInt64());

			if (item != null)
				_itemData.gen_to_cfg(item.get("GEN"), false);

			{
			object[] keyList = new object[0];
			attDataSave.getKeyList( ref keyList);

			for( int i=0; i<keyList.Length; i++)
				_itemData.att_set((string)keyList[i], attDataSave.get(keyList[i]));
			}

			// init and then defaults refresh the store and every control from the restored data.
			_itemData.init();
			defaults();
		}
	}
}
