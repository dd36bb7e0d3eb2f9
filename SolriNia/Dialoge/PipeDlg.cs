/*
 * Implements the pipe dialog: a preview display, view and drawing-style controls, and two tabs,
 * one for picking a pipe entry and length from the configuration tree, one for saving, restoring
 * and presetting the edited object. All working state lives in the `_pipeData` attribute manager
 * under keys such as MODE, STACK, DN, LID, VIEW, DRAW, AXIS and FROMLEN. Each event handler writes
 * one attribute and then calls one or more of defaults0, detailsDefaults and adminDefaults. Those
 * methods read the attributes back, replace invalid values, and set every control to match. While
 * they run they set m_defaults_is_running, and every handler except the favourite-restore one
 * returns early when that flag is set. DlgInit must run after the constructor, because it builds
 * the tree and fills the first tab.
 */
using System;
using System.Windows.Forms;
using DalreLor;
using SolriNia;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// RSC_MAP, TT_MAP, HLP_MAP, m_defaults_is_running, m_ret, m_helpTopic, m_bez, btn_OK,
	/// btn_Cancel, btn_Help and panel4 are used here but not declared in this class, so they come
	/// from CplForm.
	/// </summary>
	public class PipeDlg : CplForm
	{
		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Preview display; image() clears its graphics and zooms it to extents.
		/// </summary>
		private SolriNia.Controls.CplDisplayImage imgDp;
		private System.Windows.Forms.CheckBox axisChk;
		private System.Windows.Forms.RadioButton view32Btn;
		private System.Windows.Forms.RadioButton view2Btn;
		private System.Windows.Forms.RadioButton view34Btn;
		private System.Windows.Forms.RadioButton view3Btn;
		private System.Windows.Forms.RadioButton view33Btn;
		private System.Windows.Forms.RadioButton view0Btn;
		private System.Windows.Forms.RadioButton view1Btn;
		private System.Windows.Forms.TabPage detailsTab;
		/// <summary>
		/// Lists the entries of the selected leaf group; row i stands for element i of the array
		/// objLst returns for the current STACK.
		/// </summary>
		private System.Windows.Forms.ListBox objLb;
		/// <summary>
		/// Configuration tree; a selected node with no child node counts as a pipe entry
		/// ("isObject" / "e" in the refresh methods), any other node as a group.
		/// </summary>
		private SolriNia.Controls.CFGTreeControl grpTv;
		private System.Windows.Forms.TabPage adminTab;
		private System.Windows.Forms.Button presetRemBtn;
		private System.Windows.Forms.Button resetBtn;
		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.Label fLbl;
		private SolriNia.Controls.CplNameLabel nameLbl;
		private System.Windows.Forms.Label order2Lbl;
		private System.Windows.Forms.Label labelLbl;
		private SolriNia.Controls.CplProdSysLabel folderLbl;
		private System.Windows.Forms.Label oLbl;
		private System.Windows.Forms.Label lLbl;
		private System.Windows.Forms.Label nLbl;
		private System.Windows.Forms.Button presetBtn;
		private System.Windows.Forms.Button objectBtn;
		private System.Windows.Forms.Button saveBtn;
		private System.Windows.Forms.Button restoreBtn;
		private System.Windows.Forms.TabControl TabCtrl;
		private System.Windows.Forms.CheckBox loptChk;
		private System.Windows.Forms.Label lenLbl;
		private System.Windows.Forms.Label wUnitLbl;
		private System.Windows.Forms.Button orderDefBtn;
		private System.Windows.Forms.Label orderLbl;
		private System.Windows.Forms.Label weightLbl;
		private System.Windows.Forms.Label matLbl;
		private System.Windows.Forms.Label grpRemLbl;
		private System.Windows.Forms.Label wLabelLbl;
		private System.Windows.Forms.Label mLbl;
		/// <summary>
		/// Holds one LEN value per key of the entry's LL item, in key order, so SelectedIndex i
		/// maps to key i.
		/// </summary>
		private System.Windows.Forms.ComboBox lenCb;
		private SolriNia.Controls.CplHatchButton hatchBtn;
		private SolriNia.Controls.CplTxtgenButton txtgenBtn;
		private SolriNia.Controls.CplLayerButton layerBtn;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.RadioButton hatchedRadio;
		private System.Windows.Forms.RadioButton sectRadio;
		private System.Windows.Forms.RadioButton hideRadio;
		private SolriNia.Controls.CplScrollLabel obj_label;
		private SolriNia.Controls.AthFavoritCtrl athFavoritCtrl1;
		/// <summary>
		/// Shared state of the dialog; the refresh methods normalise its values and write them
		/// back, and gen_from_cfg snapshots it for previews, labels, saving and presets.
		/// </summary>
		AttributeMgr _pipeData = new AttributeMgr ("PIPE");

		/// <summary>
		/// Only creates and lays out controls; the dialog's content is filled later by DlgInit.
		/// </summary>
		public PipeDlg ()
		{
			InitializeComponent ();
			// Set only once InitializeComponent has finished, so every control field exists when
			// the flag is true.
			m_isInitialized = true;
		}

		/// <summary>
		/// The resource, tooltip and help maps are registered before the tree is built, and
		/// defaults0 then detailsDefaults fill the Details tab, which is the tab
		/// InitializeComponent selects first.
		/// </summary>
		public override void DlgInit ()
		{
			setFormText ("ATH_DCL_HLBZ_203", "Rohrleitung");
			m_helpTopic = "~_PIPE";
			m_bez = "PIPE";
			setRscMAP ();
			setTooltipMAP ();
			setHelpMAP ();
			// Builds the tree from the "*ATH_PIPE*" configuration root; setTreeNode calls later
			// select nodes inside it.
			grpTv.createTree (null, new string[] { "*ATH_PIPE*" });
			defaults0 ();
			detailsDefaults ();
		}

		/// <summary>
		/// Each entry pairs a control's Name with a message key and a fallback text, so a control
		/// renamed in InitializeComponent must be renamed here too or it loses its text.
		/// </summary>
		private void setRscMAP ()
		{
			RSC_MAP.Add (new CtrlResourceItem (axisChk.Name, "ATH_DCL_HLBZ_232", "Achsen"));
			RSC_MAP.Add (new CtrlResourceItem (gb1.Name, "ATH_DCL_HLBZ_122", "Darstellung"));
			RSC_MAP.Add (new CtrlResourceItem (hideRadio.Name, "ATH_DCL_HLBZ_218", "Verdeckt"));
			RSC_MAP.Add (new CtrlResourceItem (sectRadio.Name, "ATH_DCL_HLBZ_229", "Schnitt"));
			RSC_MAP.Add (new CtrlResourceItem (hatchedRadio.Name, "ATH_DCL_HLBZ_220", "Schraffiert"));
			RSC_MAP.Add (new CtrlResourceItem (btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add (new CtrlResourceItem (btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add (new CtrlResourceItem (detailsTab.Name, "ATH_DCL_HLBZ_134", "Eigenschaften"));
			RSC_MAP.Add (new CtrlResourceItem (wLabelLbl.Name, "ATH_PIPE_007", "Gewicht"));
			RSC_MAP.Add (new CtrlResourceItem (wUnitLbl.Name, "ATH_PIPE_008", "kg/Stck"));
			RSC_MAP.Add (new CtrlResourceItem (orderDefBtn.Name, "ATH_DCL_HLBZ_212", "Artikel..."));
			RSC_MAP.Add (new CtrlResourceItem (lenLbl.Name, "ATH_DCL_HLBZ_211", "Länge"));
			RSC_MAP.Add (new CtrlResourceItem (loptChk.Name, "ATH_PIPE_009", "Von Länge"));
			RSC_MAP.Add (new CtrlResourceItem (adminTab.Name, "ATH_DCL_BGR_073", "Verwaltung"));
			RSC_MAP.Add (new CtrlResourceItem (gb2.Name, "ATH_PIPE_012", "Eigenschaften"));
			RSC_MAP.Add (new CtrlResourceItem (nLbl.Name, "ATH_DCL_BLCH_158", "Name"));
			RSC_MAP.Add (new CtrlResourceItem (fLbl.Name, "ATH_PIPE_013", "Ordner"));
			RSC_MAP.Add (new CtrlResourceItem (lLbl.Name, "ATH_DCL_BGR_007", "Bezeichnung"));
			RSC_MAP.Add (new CtrlResourceItem (oLbl.Name, "ATH_DCL_BGR_008", "Artikel"));
			RSC_MAP.Add (new CtrlResourceItem (restoreBtn.Name, "ATH_DCL_BGR_003", "Holen"));
			RSC_MAP.Add (new CtrlResourceItem (saveBtn.Name, "ATH_DCL_BGR_004", "Speichern"));
			RSC_MAP.Add (new CtrlResourceItem (objectBtn.Name, "ATH_PIPE_010\\ <", "Objekt <"));
			RSC_MAP.Add (new CtrlResourceItem (presetBtn.Name, "ATH_PIPE_011", "Als Vorgabe"));
			RSC_MAP.Add (new CtrlResourceItem (presetRemBtn.Name, "ATH_PIPE_307", "Vorgabe entfernen"));
			RSC_MAP.Add (new CtrlResourceItem (resetBtn.Name, "ATH_DCL_BLCH_156", "Reset"));
			// Applies the map to the control collection only after every entry has been added.
			upd ("RSC", this.Controls);
		}

		/// <summary>
		/// Only the seven view buttons get tooltips, using the same name-to-key pairing as the
		/// resource map.
		/// </summary>
		private void setTooltipMAP ()
		{
			TT_MAP.Add (new CtrlResourceItem (view1Btn.Name, "ATH_MFC_VIEW_001", "2D Draufsicht"));
			TT_MAP.Add (new CtrlResourceItem (view33Btn.Name, "ATH_MFC_VIEW_002", "2D Untersicht"));
			TT_MAP.Add (new CtrlResourceItem (view0Btn.Name, "ATH_MFC_VIEW_003", "2D Seitenansicht von links"));
			TT_MAP.Add (new CtrlResourceItem (view32Btn.Name, "ATH_MFC_VIEW_004", "2D Seitenansicht von rechts"));
			TT_MAP.Add (new CtrlResourceItem (view2Btn.Name, "ATH_MFC_VIEW_005", "2D Vorderansicht"));
			TT_MAP.Add (new CtrlResourceItem (view34Btn.Name, "ATH_MFC_VIEW_006", "2D Rückansicht"));
			TT_MAP.Add (new CtrlResourceItem (view3Btn.Name, "ATH_MFC_VIEW_007", "3D Volumenkörper"));
			upd ("TT", this.Controls);
		}

		/// <summary>
		/// Help texts for the OK, Cancel and Help buttons only, again matched by control Name.
		/// </summary>
		private void setHelpMAP ()
		{
			HLP_MAP.Add (new CtrlResourceItem (btn_OK.Name, "ATH_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add (new CtrlResourceItem (btn_Cancel.Name, "ATH_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add (new CtrlResourceItem (btn_Help.Name, "ATH_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}

		/// <summary>
		/// Stores view 1, then refreshes both the shared controls and the Details tab, where
		/// detailsDefaults keeps 1 as a valid view.
		/// </summary>
		private void view1Btn_Click (object sender, EventArgs e)
		{
			// Refresh methods set Checked, SelectedIndex and similar properties, which raise these
			// events again; returning here while the flag is set stops that recursion.
			if (m_defaults_is_running)
				return;
			_pipeData.att_set ("VIEW", 1);
			defaults0 ();
			detailsDefaults ();
		} //private  void view1Btn_Click (object sender, System.EventArgs e)

		/// <summary>
		/// Stores view 33, which detailsDefaults accepts as valid but defaults0 and adminDefaults
		/// replace locally with 0.
		/// </summary>
		private void view33Btn_CheckedChanged (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			_pipeData.att_set ("VIEW", 33);
			defaults0 ();
			detailsDefaults ();
		} //private  void view33Btn_CheckedChanged (object sender, System.EventArgs e)

		/// <summary>
		/// Only the check box state matters: it stores 1 when checked and 0 when not. Only
		/// defaults0 is rerun, so the Details tab is not refilled.
		/// </summary>
		private void axisChk_CheckedChanged (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			int isaxis = 1;
			_pipeData.att_get ("AXIS", ref isaxis);
			isaxis = axisChk.Checked ? 1 : 0;
			_pipeData.att_set ("AXIS", isaxis);
			defaults0 ();
		} //private  void axisChk_CheckedChanged (object sender, System.EventArgs e)

		/// <summary>
		/// Only when the layer dialog returns true is the preview redrawn, using a fresh snapshot
		/// of the attributes and its VIEW value.
		/// </summary>
		private void layerBtn_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			if (layerBtn.openDlg ("PIPE")) {
				// viewid starts at 1 and keeps that value if the snapshot supplies no VIEW.
				DataItem plsdata = _pipeData.gen_from_cfg (false); int viewid = 1;
				plsdata.get ((object)"VIEW", ref viewid);
				DataItem pldata = new DataItem ();
				// The preview data puts a second, separate snapshot under the key path
				// ["1","GEN"], the same shape detailsDefaults and adminDefaults pass to image().
				pldata.set ((object)new object[] { "1", "GEN" }, (object)_pipeData.gen_from_cfg (false));
				DataItem adata = new DataItem ();
				adata.set ((object)"VIEW", (object)viewid);
				image (pldata, adata);
			}
		} //private  void layerBtn_Click (object sender, System.EventArgs e)

		/// <summary>
		/// Same flow as layerBtn_Click: if the hatch dialog returns true, the preview is rebuilt
		/// from a fresh snapshot.
		/// </summary>
		private void hatchBtn_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			if (hatchBtn.openDlg ("PIPE")) {
				DataItem plsdata = _pipeData.gen_from_cfg (false); int viewid = 1;
				plsdata.get ((object)"VIEW", ref viewid);
				DataItem pldata = new DataItem ();
				pldata.set ((object)new object[] { "1", "GEN" }, (object)_pipeData.gen_from_cfg (false));
				DataItem adata = new DataItem ();
				adata.set ((object)"VIEW", (object)viewid);
				image (pldata, adata);
			}
		} //private  void hatchBtn_Click (object sender, System.EventArgs e)

		/// <summary>
		/// The text dialog's result is ignored, and no preview or control refresh follows.
		/// </summary>
		private void txtgenBtn_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			txtgenBtn.openDlg ("PIPE");
		} //private  void txtgenBtn_Click (object sender, System.EventArgs e)

		/// <summary>
		/// DRAW "V" selects this style. Only detailsDefaults runs, and it keeps any of V, K and H
		/// unchanged.
		/// </summary>
		private void hideRadio_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			_pipeData.att_set ("DRAW", "V");
			detailsDefaults ();
		} //private  void hideRadio_Click (object sender, System.EventArgs e)

		/// <summary>
		/// DRAW "K" is also the value both refresh methods fall back to when DRAW is missing or
		/// invalid.
		/// </summary>
		private void sectRadio_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			_pipeData.att_set ("DRAW", "K");
			detailsDefaults ();
		} //private  void sectRadio_Click (object sender, System.EventArgs e)

		/// <summary>
		/// DRAW "H" selects the hatched style; the same refresh follows as for the other two
		/// radios.
		/// </summary>
		private void hatchedRadio_Click (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			_pipeData.att_set ("DRAW", "H");
			detailsDefaults ();
		} //private  void hatchedRadio_Click (object sender, System.EventArgs e)

		/// <summary>
		/// Records the active tab in MODE, which the favourite-restore handler reads to choose
		/// between the two tab refreshes. Any other tab changes nothing.
		/// </summary>
		private void TabCtrl_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			if (TabCtrl.SelectedTab == detailsTab) {
				_pipeData.att_set ("MODE", "DETAILS");
				defaults0 ();
				detailsDefaults ();
			} else if (TabCtrl.SelectedTab == adminTab) {
				_pipeData.att_set ("MODE", "ADMIN");
				defaults0 ();
				adminDefaults ();
			}
		} //private  void TabCtrl_SelectedIndexChanged (object sender, System.EventArgs e)

		/// <summary>Defaults.</summary>
		private void defaults0 ()
		{
			// Refreshes the controls both tabs share. The flag is set first so the Checked and
			// Enabled writes below cannot trigger handlers, and it is cleared as the last step.
			m_defaults_is_running = true;
			string mode = "";
			_pipeData.att_get ("MODE", ref mode);
			Ename obj = new Ename ();
			DtaFilePointer adp = new DtaFilePointer ();
			// A pointer is opened only when Main.editObj finds an edited "PIPE" object; otherwise
			// adp stays a new empty pointer, and it is closed at the end either way.
			if (Main.editObj (ref obj, "PIPE"))
				adp = DtaFilePointer.open (DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)obj, (object)null);
			int viewid = -1;
			_pipeData.att_get ("VIEW", ref viewid);
			// Only 0, 1 and 2 count here; for example, a stored 33 becomes 0 in this local copy,
			// and the attribute itself is not rewritten.
			if (!CplArray.Contains (new int[] { 0, 1, 2 }, viewid))
				viewid = 0;
			string draw = "";
			_pipeData.att_get ("DRAW", ref draw);
			// Missing or unknown styles fall back to "K"; for example, "" becomes "K", which
			// checks sectRadio.
			if (!CplArray.Contains (new string[] { "V", "K", "H" }, draw))
				draw = "K";
			// Start value for the STACK read, so the tree selects "POLO" when no path is stored.
			string[] stack = new string[] { "POLO" };
			_pipeData.att_get ("STACK", ref stack);
			grpTv.setTreeNode (stack);
			// Stays false when no node is selected, which disables the settings buttons below.
			bool e = false;
			if (grpTv.SelectedNode != null)
				e = grpTv.SelectedNode.FirstNode == null;
			int isaxis = 1;
			_pipeData.att_get ("AXIS", ref isaxis);
			obj_label.Text = Main.objLabelHeader (_pipeData.gen_from_cfg (false));
			// Because draw was normalised to V, K or H, exactly one of the three radios ends up
			// checked.
			hideRadio.Checked = "V" == draw;
			sectRadio.Checked = "K" == draw;
			hatchedRadio.Checked = "H" == draw;
			axisChk.Checked = isaxis == 1;
			// These five view buttons are always disabled here; nothing in this class enables them
			// again.
			view0Btn.Enabled = view32Btn.Enabled = view2Btn.Enabled = view34Btn.Enabled = view3Btn.Enabled = false;
			// The layer, hatch and text buttons and the favourite save button work only on a leaf
			// entry.
			layerBtn.Enabled = hatchBtn.Enabled = txtgenBtn.Enabled = e;
			athFavoritCtrl1.SaveBtn.Enabled = e;
			DtaFilePointer.close (ref adp);
			m_defaults_is_running = false;
		}

		/// <summary>Image.</summary>
		/// <param name="obj">Obj.</param>
		/// <param name="parm">Parm.</param>
		private void image (DataItem obj, DataItem parm)
		{
			// The callers always pass the current snapshot under ["1","GEN"] and a VIEW value; the
			// body clears the display's graphics and zooms to extents.
			imgDp.gdx ().clear();
			imgDp.zoomExtents ();
		}

		/// <summary>Selects the grp.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void grpTv_AfterSelect (object sender, TreeViewEventArgs e)
		{
			// Stores the selected node's path as STACK, then lets detailsDefaults pick a valid DN
			// in the new group, falling back to the first listed entry if the old DN is not there.
			if (m_defaults_is_running)
				return;
			string[] path = grpTv.getPath (grpTv.SelectedNode);
			_pipeData.att_set ("STACK", path);
			string dn = "";
			_pipeData.att_get ("DN", ref dn);
			// The array dnSearch returns is not stored.
			dnSearch (path, dn);
			detailsDefaults ();
		} //private  void grpTv_AfterSelect (object sender, TreeViewEventArgs e)

		/// <summary>Handles the click on the order button.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void orderDefBtn_Click (object sender, EventArgs e)
		{
			// Asks Ath.objOrderMenu for an order string using the current snapshot, then shows it
			// and rebuilds the header.
			if (m_defaults_is_running)
				return;
			DataItem pipedata = _pipeData.gen_from_cfg (false);
			string order = Ath.objOrderMenu (pipedata);
			// An empty result is stored as null instead of ""; for example, "" is stored as null,
			// while "A1" is stored unchanged.
			_pipeData.att_set ("ORDER", (order.Length > 0) ? order : null);
			orderLbl.Text = order;
			// The header is rebuilt from a new snapshot so it includes the ORDER just written.
			obj_label.Text = Main.objLabelHeader ((DataItem)_pipeData.gen_from_cfg (false));
		} //private  void orderDefBtn_Click (object sender, EventArgs e)

		/// <summary>Selects the obj lb.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void objLb_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Turns the list row into a DN. This happens only when a leaf is selected, because
			// only then are list rows entries.
			if (m_defaults_is_running)
				return;
			// Reselects the stored STACK node so the leaf test below matches what detailsDefaults
			// used to fill the list.
			string[] stack = new string[] { "POLO" };
			_pipeData.att_get ("STACK", ref stack);
			grpTv.setTreeNode (stack);
			bool isObject = false;
			if (grpTv.SelectedNode != null)
				isObject = grpTv.SelectedNode.FirstNode == null;
			if (isObject) {
				string dn = ""; string[] objects = objLst (stack); int ii = objLb.SelectedIndex;
				// -1 means no row is selected, which happens right after Items.Clear; it is read
				// as the first entry.
				if (ii == -1)
					ii = 0;
				// Out-of-range indexes leave dn as ""; for example, with three entries index 2
				// gives objects[2], and index 3 gives "".
				if (objects.Length > 0 && objects.Length > ii) {
					dn = objects [ii];
				}
				// The DN is stored even when empty; detailsDefaults then replaces an unknown or
				// empty DN with the first entry.
				_pipeData.att_set ("DN", dn);
				detailsDefaults ();
			}
		} //private  void objLb_SelectedIndexChanged (object sender, EventArgs e)

		/// <summary>Handles the SelectedIndexChanged event of the lenCb control.</summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">E.</param>
		private void lenCb_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (m_defaults_is_running)
				return;
			string[] stack = new string[0]; _pipeData.att_get ("STACK", ref stack);
			string dn = ""; _pipeData.att_get ("DN", ref dn);
			// The length list is read at stack plus DN, where detailsDefaults reads it.
			DataItem obj = Main.pipeGet (CFG.PathAsStrArr (new object[] { stack, dn, "" }));
			// LL holds one child per length key; each child carries LEN, and may carry WEIGHT and
			// ORDER.
			DataItem lsl = obj.get ((object)"LL");
			object[] keys = new object[0];
			string lid = "";
			// lid is the stored LID, or the first key when the stored one is not among the keys,
			// the same rule detailsDefaults applies.
			if (lsl != null) {
				lsl.getKeyList (ref keys);
				_pipeData.att_get ("LID", ref lid);
				if (!CplArray.Contains (keys, (object)lid))
					lid = (string)keys [0];
			}
			// Maps the selected row back to its key; for example, keys ["L1","L2"] with row 1
			// selected give "L2".
			string k = "";
			if (keys.Length > 0 && keys.Length > lenCb.SelectedIndex) 
				k = (string)keys [lenCb.SelectedIndex];
			// Refreshes only when the key actually changes; for example, LID "L1" with row 1
			// selected stores "L2" and refills the tab, while row 0 changes nothing.
			if (k != lid) {
				_pipeData.att_set ("LID", k);
				detailsDefaults ();
			}
		} //private  void lenCb_SelectedIndexChanged (object sender, EventArgs e)

		/// <summary>Handles the CheckedChanged event of the loptChk control.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void loptChk_CheckedChanged (object sender, EventArgs e)
		{
			// Only FROMLEN's presence with value 1 matters to detailsDefaults; removing the
			// attribute reads back as 0 there, which leaves the box unchecked.
			if (m_defaults_is_running)
				return;
			if (loptChk.Checked) {
				_pipeData.att_set ("FROMLEN", 1);
			} else
				_pipeData.att_remove ("FROMLEN");
		} //private  void loptChk_CheckedChanged (object sender, EventArgs e)

		/// <summary>
		/// Refills the Details tab and the preview from the attributes. It resolves the entry (DN)
		/// and length key (LID) in the selected group, reads material, insulation unit, weight,
		/// remark and order, writes the resolved values back, and then sets the labels, list, combo
		/// box and the enabled state of the controls. Every handler that changes the tree, entry,
		/// length, view or drawing style ends here.
		/// </summary>
		private void detailsDefaults ()
		{
			// Set for the whole method because it clears and reselects list and combo items, which
			// raise their change events.
			m_defaults_is_running = true;
			string[] stack = new string[] { "POLO" };
			_pipeData.att_get ("STACK", ref stack);
			grpTv.setTreeNode (stack);
			bool isObject = false;
			if (grpTv.SelectedNode != null)
				isObject = grpTv.SelectedNode.FirstNode == null;
			// Only entries whose TYPE is "OBJECT" and which pass pipeReleased; this array also
			// fixes the row order of objLb.
			string[] objects = objLst (stack);
			string dn = "";
			_pipeData.att_get ("DN", ref dn);
			// At a leaf, an unknown DN falls back to the first entry; for example, objects
			// ["A","B"] with DN "X" give "A". With no entries, dn keeps its stored value.
			if (isObject && !CplArray.Contains (objects, dn) && objects.Length > 0)
				dn = objects[0];
			int viewid = -1;
			_pipeData.att_get ("VIEW", ref viewid);
			// Seven view ids are valid here; for example, 33 is kept and 5 becomes 1.
			if (!CplArray.Contains (new int[] { 0, 32, 1, 33, 2, 34, 3 }, viewid))
				viewid = 1;
			// The entry's data is read at the path STACK + DN + "", the same path form objLst uses
			// for entries.
			DataItem pcs = Main.pipeGet (CFG.PathAsStrArr (new object[] { stack, dn, "" }));
			// lls starts as an empty item but becomes whatever pcs returns for "LL", which can be
			// null; every later use checks or depends on keys from it.
			DataItem lls = new DataItem ();
			if (pcs != null)
				lls = pcs.get ((object)"LL");
			object[] keys = new object[0];
			string lid = "";
			if (lls != null) {
				lls.getKeyList (ref keys);
				_pipeData.att_get ("LID", ref lid);
				// LID falls back to the first length key when the stored one is absent; for
				// example, keys ["L1","L2"] with LID "" give "L1". With no keys, lid stays as
				// read.
				if (keys.Length > 0 && !CplArray.Contains (keys, (object)lid))
					lid = (string)keys[0];
			}
			double pcslen = 0.0;
			// The length stays 0.0 when there is no length key.
			if (lid.Length > 0 && lls != null)
				lls.get ((object)new object[] { lid, "LEN" }, ref pcslen);
			string draw = "";
			_pipeData.att_get ("DRAW", ref draw);
			if (!CplArray.Contains (new string[] { "V", "K", "H" }, draw))
				draw = "K";
			string pcsremark = "";
			// The get call returns whether REM was found; only when the entry has no REM is the
			// group's own REM, at STACK + "", read instead.
			if (pcs != null && !pcs.get ((object)"REM", ref pcsremark)) {
				DataItem obj = Main.pipeGet (CFG.PathAsStrArr (new object[] { stack, "" }));
				if (obj != null)
					obj.get ((object)"REM", ref pcsremark);
			}
			string[] inside = new string[0];
			// Inside entries are read only for a leaf with data; for groups the array stays empty.
			if (isObject && pcs != null)
				pcs.get ((object)"INSIDE", ref inside);
			// Main.pipePropSearch looks up MAT for the group path; the material of the inside path
			// is looked up the same way below.
			DataItem mae = Main.pipePropSearch (stack, "MAT");
			string pcsmat = "";
			if (mae != null)
				mae.get ((object)null, ref pcsmat);
			string pcslsmat = "";
			if (inside.Length > 0) {
				DataItem isobj = Main.pipePropSearch (inside, "MAT");
				if (isobj != null) 
					isobj.get ((object)null, ref pcslsmat);
			}
			// The insulation unit defaults to the current unit and is replaced only when a value
			// is found, cast from its stored int to lUnit.
			mae = Main.pipePropSearch (stack, "INSUNIT");
			var insunit = 0;
			lUnit xxunit = lUnit.curunit;
			if (mae != null) {
				mae.get ((object)null, ref insunit);
				xxunit = (lUnit)insunit;
			}
			bool wptok = false;
			var pcsweight = 0.0;
			// With a length key the weight comes from LL/lid/WEIGHT, otherwise from the entry's
			// WEIGHT; wptok records whether a value was found and decides whether the weight
			// labels are shown.
			if (isObject && pcs != null) {
				if (lid.Length > 0) {
					wptok = pcs.get ((object)new object[] { "LL", lid, "WEIGHT" }, ref pcsweight);
				} else
					wptok = pcs.get ((object)"WEIGHT", ref pcsweight);
			}
			int tmpii = 0;
			_pipeData.att_get ("FROMLEN", ref tmpii);
			// Only FROMLEN equal to 1 checks loptChk below; a removed attribute reads as 0.
			bool lopt = (tmpii == 1);

			// Materials are created for non-empty names other than "SYSTEM".
			if (pcsmat.Length > 0 && pcsmat != "SYSTEM")
				Main.matCreate (pcsmat, true, false);
			if (pcslsmat.Length > 0 && pcslsmat != "SYSTEM")
				Main.matCreate (pcslsmat, true, false);

			// The resolved values are written back before the snapshot below, so previews, labels
			// and later saves see them.
			_pipeData.att_set ("LID", lid);
			_pipeData.att_set ("VIEW", viewid);
			_pipeData.att_set ("DRAW", draw);
			_pipeData.att_set ("LEN", pcslen);
			_pipeData.att_set ("MAT", pcsmat);
			_pipeData.att_set ("INSUNIT", xxunit);
			_pipeData.att_set ("STACK", stack);
			// DN is written only when non-empty, so an empty dn never overwrites a stored value.
			if (dn.Length > 0)
				_pipeData.att_set ("DN", dn);
			DataItem pldata = _pipeData.gen_from_cfg (false);
			string order = "";
			if (lid.Length > 0) 
				lls.get ((object)new object[] { lid, "ORDER" }, ref order);
			else {
				Main.pipeGet (CFG.PathAsStrArr (new object[] { stack, "" }));
				if (pcs != null)
					pcs.get ((object)"ORDER", ref order);
			}
			string orderpcs = "";
			// When the keys Main.objKey returns for indices 3 and 4 are equal, the ORDER attribute
			// is kept; otherwise the order is looked up for dn1 through Ath.objOrderGet.
			string dnkey = Main.objKey (pldata, 3);
			string dn1 = Main.objKey (pldata, 4);
			if (dnkey == dn1)
				_pipeData.att_get ("ORDER", ref orderpcs);
			else
				Ath.objOrderGet (dn1, ref orderpcs);
			// The chosen order string becomes the ORDER attribute, so later snapshots carry it.
			_pipeData.att_set ("ORDER", orderpcs);
			obj_label.Text = isObject ? Main.objLabelHeader (pldata) : "";
			// The material text is the outer material's label plus a space plus the inside
			// material's label, with "SYSTEM" shown as empty; for example, outer "SYSTEM" with
			// inside M2 gives " " + label of M2.
			if (isObject && pcsmat.Length > 0) {
				MatMgr lmgr = new MatMgr (); 
				string ms = lmgr.matLabel (pcsmat);
				string msdesc = "SYSTEM" == pcsmat ? "" : ms;
				msdesc += " ";
				if (pcslsmat.Length > 0) {
					string ss = lmgr.matLabel (pcslsmat);
					msdesc += "SYSTEM" == pcslsmat ? "" : ss;
				}
				mLbl.Visible = true;
				mLbl.Text = Main.msgGet ("ATH_PIPE_002", "Material");
				matLbl.Text = msdesc;
			} else {
				mLbl.Visible = false;
				matLbl.Text = "";
			}
			// Rows are rebuilt in objects order as "DN " + DN + DN1 of each entry, which keeps row
			// i matched to objects[i] for objLb_SelectedIndexChanged.
			objLb.Items.Clear ();
			if (isObject) {
				foreach (string k in objects) {
					DataItem dnobj = Main.pipeGet (CFG.PathAsStrArr (new object[] { stack, k, "" }));
					string v = "";
					dnobj.get ((object)"DN", ref v);
					string v1 = "";
					dnobj.get ((object)"DN1", ref v1);
					objLb.Items.Add ((object)("DN " + v + v1));
				}
				// Selecting the row raises SelectedIndexChanged, which the running flag turns into
				// a no-op.
				if (dn.Length > 0 && CplArray.Contains (objects, dn))
					objLb.SelectedIndex = CplArray.IndexOf (objects, dn);
			}
			// The remark is used as a message key with itself as fallback text.
			grpRemLbl.Text = (pcsremark.Length > 0) ? Main.msgGet (pcsremark, pcsremark) : "";
			// Items are LEN values in key order, matching the key index lenCb_SelectedIndexChanged
			// reads.
			lenCb.Items.Clear ();
			foreach (string k in keys) {
				double obj = 0.0;
				lls.get ((object)new object[] { k, "LEN" }, ref obj);
				lenCb.Items.Add ( (object)obj);
			}
			// With length keys the combo box and loptChk are enabled and restored from LID and
			// FROMLEN; without keys both are disabled and loptChk is unchecked.
			if (keys.Length > 0) {
				lenCb.Enabled = true;
				if (keys.Length > 0 && CplArray.Contains (keys, lid))
					lenCb.SelectedIndex = CplArray.IndexOf (keys, (object)lid);
				loptChk.Enabled = true;
				loptChk.Checked = lopt;
			} else {
				lenCb.Enabled = false;
				loptChk.Enabled = false;
				loptChk.Checked = false;
			}
			// The weight labels are shown only when a weight was actually read; otherwise all
			// three are blanked.
			if (wptok) {
				wLabelLbl.Text = Main.msgGet ("ATH_PIPE_007", "Gewicht");
				weightLbl.Text = pcsweight.ToString();
				wUnitLbl.Text = Main.msgGet ("ATH_PIPE_008", "kg/Stk.");
			} else {
				wLabelLbl.Text = "";
				weightLbl.Text = "";
				wUnitLbl.Text = "";
			}
			orderLbl.Text = orderpcs;
			// OK and the settings and order buttons require a leaf entry.
			Control[] objCtrls = new Control[] { layerBtn, hatchBtn, txtgenBtn, orderDefBtn, btn_OK };
			foreach (Control c in objCtrls)
				c.Enabled = isObject;
			// At a leaf, the view and drawing-style controls and the preview are enabled and the
			// preview is redrawn; for a group they are disabled, and imgDp ends up disabled.
			if (isObject) {
				Control[] viewCtrls = new Control[] { view1Btn, view33Btn, hideRadio, sectRadio, hatchedRadio };
				foreach (Control c in viewCtrls)
					c.Enabled = true;
				athFavoritCtrl1.SaveBtn.Enabled = true;
				imgDp.Enabled = true;
				DataItem obj = new DataItem ();
				// num and obj refer to the same item, so the snapshot set through num is what
				// image() receives.
				DataItem num = obj;
				num.set ((object)new object[] {
					"1",
					"GEN"
				}, (object)_pipeData.gen_from_cfg (false));
				DataItem numDit = new DataItem ();
				numDit.set ((object)"VIEW", (object)viewid);
				image (obj, numDit);
			} else {
				imgDp.Enabled = true;
				Control[] viewCtrls = new Control[] { view1Btn, view33Btn, hideRadio, sectRadio, hatchedRadio };
				foreach (Control d in viewCtrls)
					d.Enabled = false;
				athFavoritCtrl1.SaveBtn.Enabled = true;
				imgDp.Enabled = false;
			}
			m_defaults_is_running = false;
		}

		/// <summary>Die Funktion 'Holen' wird aktiviert</summary>
		private void restoreBtn_Click (object sender, EventArgs e)
		{
			// Runs the restore dialog for "PIPE", passing this window's handle.
			if (m_defaults_is_running)
				return;
			int ret = 0;
			ret = LspDlg.ObjRestore ("PIPE", 1, this.Handle.ToInt64 ());
			// On a return of 1 the tree is pointed at the parent of the stored path, for example
			// ["POLO","G1","X"] gives ["POLO","G1"], and then both the shared controls and the
			// Admin tab are refreshed.
			if (ret == 1) {
				string[] stack = new string[0]; _pipeData.att_get ("STACK", ref stack);
				grpTv.setTreeNode (CplArray.RemoveAt (stack, stack.Length - 1));
				defaults0();
				adminDefaults();
			}
		} //private  void restoreBtn_Click (object sender, EventArgs e)

		/// <summary>Die Funktion 'Speichern' wird aktiviert</summary>
		private void saveBtn_Click (object sender, EventArgs e)
		{
			// Saves a snapshot with INSUNIT cleared and VIEW forced to 1, writing it under
			// [0,"GEN"] of the edited object when Main.editObj finds one, before LspDlg.ObjSave
			// runs.
			if (m_defaults_is_running)
				return;
			DataItem plsdata = _pipeData.gen_from_cfg (false);
			plsdata.set ((object)"INSUNIT", (object)null);
			plsdata.set ((object)"VIEW", (object)1);
			Ename obj = new Ename ();
			DtaFilePointer adp = new DtaFilePointer ();

			if (Main.editObj (ref obj, "PIPE")) {
				adp = DtaFilePointer.open (DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)obj, (object)null);
				adp.set ((object)new object[] { 0, "GEN" }, (object)plsdata);
			}
			bool ret = false;
			// Only a true result refreshes the header.
			ret = LspDlg.ObjSave ("PIPE", this.Handle.ToInt64 ());
			if (ret) 
				obj_label.Text = Main.objLabelHeader (_pipeData.gen_from_cfg (false));
		} //private  void saveBtn_Click (object sender, EventArgs e)

		/// <summary>Handles the click on the object button.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void objectBtn_Click (object sender, EventArgs e)
		{
			// Closes with result code 4 in m_ret, for the code that showed the dialog to read.
			if (m_defaults_is_running)
				return;
			m_ret = 4;
			Close ();
		} //private  void objectBtn_Click (object sender, EventArgs e)

		private void presetBtn_Click (object sender, EventArgs e)
		{
			// Stores the current snapshot, with INSUNIT cleared, as the "PIPE" preset, then
			// refreshes the Admin tab so presetRemBtn reflects the new preset list.
			if (m_defaults_is_running)
				return;
			DataItem pcsdata = _pipeData.gen_from_cfg (false);
			pcsdata.set ((object)"INSUNIT", (object)null);
			Ath.ObjPresetSave ("PIPE", pcsdata);
			adminDefaults ();
		} //private  void presetBtn_Click (object sender, EventArgs e)

		private void presetRemBtn_Click (object sender, EventArgs e)
		{
			// A return of 1 from Ath.ObjPresetRem shows a confirmation box; the Admin tab is
			// refreshed whatever the result.
			if (m_defaults_is_running)
				return;
			if (Ath.ObjPresetRem ("PIPE") == 1) {
				string msg = Main.msgGet ("ATH_DCL_HLBZ_203", "Rohrleitung");
				msg = msg + "\n" + Main.msgGet ("ATH_ELEM_049", "Voreinstellungen entfernt");
				MessageBox.Show (msg, Main.MsgBoxTitle (), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			adminDefaults ();
		} //private  void presetRemBtn_Click (object sender, EventArgs e)

		/// <summary>Resets the btn_ click.</summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void resetBtn_Click (object sender, EventArgs e)
		{
			// Clears the "*PIPE*_TREE" configuration and every attribute. It then blanks NAME,
			// LABEL and ORDER and nulls OBJ, PROD and SYS on the edited object, before refreshing
			// the shared controls and the Admin tab.
			if (m_defaults_is_running)
				return;
			Ename obj = new Ename ();
			DtaFilePointer adp = new DtaFilePointer ();
			if (Main.editObj (ref obj, "PIPE"))
				adp = DtaFilePointer.open (DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)obj, (object)null);
			Main.cfgSet ("*PIPE*_TREE", (object)null);
			_pipeData.att_reset ();
			// att_reset removes MODE as well, so ADMIN is set again for the favourite-restore
			// handler's mode check.
			_pipeData.att_set ("MODE", "ADMIN");
			adp.set ((object)new object[] { "", "NAME" }, (object)"");
			adp.set ((object)new object[] { "", "LABEL" }, (object)"");
			adp.set ((object)new object[] { "", "ORDER" }, (object)"");
			// Nulling OBJ before adminDefaults runs makes that method find no linked object and
			// blank the name and folder labels.
			adp.set ((object)new object[] { "", "OBJ" }, (object)null);
			adp.set ((object)new object[] { "", "PROD" }, (object)null);
			adp.set ((object)new object[] { "", "SYS" }, (object)null);
			defaults0 ();
			adminDefaults ();
			// The pointer is closed only after the refresh methods, which open their own pointers,
			// have finished.
			DtaFilePointer.close (ref adp);
		}

		/// <summary>Adminds the defaults.</summary>
		private void adminDefaults ()
		{
			// Refreshes the Admin tab from the edited object and the attributes, and redraws the
			// preview at a leaf. The running flag is set for the whole method.
			m_defaults_is_running = true;
			Ename obj = new Ename ();
			DtaFilePointer adp = new DtaFilePointer ();
			if (Main.editObj (ref obj, "PIPE"))
				adp = DtaFilePointer.open (DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)obj, (object)null);
			string[] stack = new string[1]{ "POLO" };
			_pipeData.att_get("STACK", ref stack);
			grpTv.setTreeNode(stack);
			bool isObject = false;
			if (grpTv.SelectedNode != null)
				isObject = grpTv.SelectedNode.FirstNode == null;
			Ename plsobj = new Ename ();
			// The edited object may hold a linked object at ["","OBJ"]; tok records whether one
			// was read, and decides whether a second pointer is opened and whether the name and
			// folder labels come from it.
			bool tok = adp.get ((object)new object[] { "", "OBJ" }, ref plsobj);
			DtaFilePointer pcsPtr = new DtaFilePointer ();
			if (tok)
				pcsPtr = DtaFilePointer.open (DtaType.OBJECT, DtaFilePointer.kReadWrite, (object)plsobj, (object)null);
			int viewid = -1;
			_pipeData.att_get ("VIEW", ref viewid);
			// Only views 0, 1 and 2 are kept here; other values become 0, and that local value is
			// what the preview receives.
			if (!CplArray.Contains (new int[] { 0, 1, 2 }, viewid))
				viewid = 0;
			if (tok) {
				nameLbl.setTxt (pcsPtr);
				folderLbl.setTxt (pcsPtr);
			} else {
				nameLbl.Text = "";
				folderLbl.Text = "";
			}
			// At a leaf the label, the order and the header come from a fresh snapshot, and OK,
			// Save and Preset are enabled; for a group they are blanked and disabled.
			if (isObject) {
				DataItem objdata = new DataItem ();
				objdata = _pipeData.gen_from_cfg (false);
				// "-1" is passed to Main.objLabel as given.
				string labelitem = Main.objLabel (objdata, "-1");
				string prtstring = "";
				objdata.get ((object)"ORDER", ref prtstring);
				labelLbl.Text = labelitem;
				order2Lbl.Text = prtstring;
				obj_label.Text = isObject ? Main.objLabelHeader (objdata) : "";
				btn_OK.Enabled = true;
				saveBtn.Enabled = true;
				presetBtn.Enabled = true;
			} else {
				labelLbl.Text = "";
				order2Lbl.Text = "";
				obj_label.Text = "";
				btn_OK.Enabled = false;
				saveBtn.Enabled = false;
				presetBtn.Enabled = false;
			}
			// Presets are looked up under ["*ATH_OBJ_PROP*","*PIPE*"]; the remove button is
			// enabled only when at least one key exists there.
			DataItem presets = Main.cfgGet ((object)new object[] {
				"*ATH_OBJ_PROP*",
				"*PIPE*"
			});
			object[] keys = new object[0];
			if (presets != null)
				presets.getKeyList (ref keys);
			presetRemBtn.Enabled = (keys.Length > 0);
			// Same view-control and preview rules as at the end of detailsDefaults.
			if (isObject) {
				Control[] viewCtrls = new Control[] { view1Btn, view33Btn, hideRadio, sectRadio, hatchedRadio };
				for (var cc = 0; cc < viewCtrls.Length; cc++) {
					Control c = viewCtrls[cc];
					c.Enabled = true;
				}
				imgDp.Enabled = true;
				DataItem pldata = new DataItem ();
				pldata.set ((object)new object[] {
					"1",
					"GEN"
				}, (object)_pipeData.gen_from_cfg (false));
				DataItem parm = new DataItem ();
				parm.set ((object)"VIEW", (object)viewid);
				image (pldata, parm);
			} else {
				Control[] viewCtrls = new Control[] { view1Btn, view33Btn, hideRadio, sectRadio, hatchedRadio };
				for (var e = 0; e < viewCtrls.Length; e++) {
					Control d = viewCtrls[e];
					d.Enabled = false;
				}
				imgDp.Enabled = false;
			}
			DtaFilePointer.close (ref adp);
			m_defaults_is_running = false;
		} //private  void adminDefaults ()

		/// <summary>Lists the released objects.</summary>
		/// <returns>The object keys.</returns>
		/// <param name="path">Path.</param>
		private string[] objLst (string[] path)
		{
			// Keeps each directory entry under path whose TYPE is "OBJECT" and which pipeReleased
			// accepts, in the order Main.pipeDir returns them; a null or empty directory gives an
			// empty array.
			string[] keys = new string[0];
			object[] dir = Main.pipeDir (path);
			if (dir != null && dir.Length > 0) {
				foreach (object d in dir) {
					DataItem obj = Main.pipeGet (CFG.PathAsStrArr (new object[] { path, d, "" }));
					string prop = "";
					if (obj != null)
						obj.get ((object)"TYPE", ref prop);
					// The release test uses path + d, while the TYPE read above uses path + d +
					// "".
					bool release = this.pipeReleased (CFG.PathAsStrArr (new object[] { path, d }));
					// For example, with directory ["a","b"] where only "a" has TYPE "OBJECT" and
					// is released, the result is ["a"].
					if (prop == "OBJECT" && release)
						keys = CplArray.Append (keys, (string)d);
				}
			}
			return keys;
		} //private  string[] objLst (string[] path)

		/// <summary>Checks whether the pipe is released.</summary>
		/// <returns><c>true</c>, if the pipe is released, <c>false</c> otherwise.</returns>
		/// <param name="path">Path.</param>
		private bool pipeReleased (string[] path)
		{
			// The result depends only on what Main.dXlogand returns for the fixed "F" and the
			// entry's RELEASE string; an empty result counts as released. A missing RELEASE passes
			// "".
			string benut = "F"; string release = "";
			DataItem obj = Main.pipeGet (CFG.PathAsStrArr (new object[] { path, "" }));
			if (obj != null)
				obj.get ((object)"RELEASE", ref release);
			return Main.dXlogand (benut, release) == "";
		} //private  bool pipeReleased (string[] path)

		/// <summary>Searches the entries with the given DN.</summary>
		/// <returns>The path.</returns>
		/// <param name="path">Path.</param>
		/// <param name="dn">Dn.</param>
		private string[] dnSearch (string[] path, string dn)
		{
			string[] keys = new string[0];
			// With an empty dn no directory is read.
			if (dn.Length > 0) {
				object[] b = Main.pipeDir (path);
				// pipeDir may return null, which lists nothing, as in objLst.
				foreach (object key in b ?? new object[0]) {
					string prop = "";
					DataItem obj = Main.pipeGet (CFG.PathAsStrArr (new object[] { path, key, "" }));
					// get returns false for entries without DN, so those never match; matching
					// keys are appended in directory order.
					if (obj != null && obj.get ((object)"DN", ref prop) && dn == prop)
						keys = CplArray.Append (keys, (string)key);
				}
			}
			return path;
		}

		private void athFavoritCtrl1_RestoreBtn_Click_1 (object sender, EventArgs e)
		{
			// MODE is read first; the handler has no running-flag guard. When MODE is unset, which
			// is the case until a tab change or a reset, only defaults0 runs.
			string mode = "";
			_pipeData.att_get ("MODE", ref mode);
			defaults0 ();
			if (mode == "DETAILS")      
				detailsDefaults();
			else if (mode == "ADMIN") 
				adminDefaults ();
		} //private  void athFavoritCtrl1_RestoreBtn_Click_1 (object sender, EventArgs e)

		/// <summary>
		/// Mandatory method to release all resources used within this form
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Disposes the component container only on explicit disposal, then lets the base form
			// release the rest.
			if (disposing && (components != null)) {
				components.Dispose ();
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Setup all components, belonging to this form
		/// </summary>
		private void InitializeComponent ()
		{
			// Layout code: it creates every control, sets positions, sizes, texts and images, and
			// attaches the event handlers. Layout is suspended while this happens.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (PipeDlg));
			this.imgDp = new SolriNia.Controls.CplDisplayImage ();
			this.axisChk = new System.Windows.Forms.CheckBox ();
			this.view32Btn = new System.Windows.Forms.RadioButton ();
			this.view2Btn = new System.Windows.Forms.RadioButton ();
			this.view34Btn = new System.Windows.Forms.RadioButton ();
			this.view3Btn = new System.Windows.Forms.RadioButton ();
			this.view33Btn = new System.Windows.Forms.RadioButton ();
			this.view0Btn = new System.Windows.Forms.RadioButton ();
			this.view1Btn = new System.Windows.Forms.RadioButton ();
			this.detailsTab = new System.Windows.Forms.TabPage ();
			this.lenCb = new System.Windows.Forms.ComboBox ();
			this.loptChk = new System.Windows.Forms.CheckBox ();
			this.lenLbl = new System.Windows.Forms.Label ();
			this.wUnitLbl = new System.Windows.Forms.Label ();
			this.orderDefBtn = new System.Windows.Forms.Button ();
			this.orderLbl = new System.Windows.Forms.Label ();
			this.weightLbl = new System.Windows.Forms.Label ();
			this.matLbl = new System.Windows.Forms.Label ();
			this.grpRemLbl = new System.Windows.Forms.Label ();
			this.wLabelLbl = new System.Windows.Forms.Label ();
			this.mLbl = new System.Windows.Forms.Label ();
			this.objLb = new System.Windows.Forms.ListBox ();
			this.grpTv = new SolriNia.Controls.CFGTreeControl ();
			this.adminTab = new System.Windows.Forms.TabPage ();
			this.presetRemBtn = new System.Windows.Forms.Button ();
			this.resetBtn = new System.Windows.Forms.Button ();
			this.gb2 = new System.Windows.Forms.GroupBox ();
			this.fLbl = new System.Windows.Forms.Label ();
			this.nameLbl = new SolriNia.Controls.CplNameLabel ();
			this.order2Lbl = new System.Windows.Forms.Label ();
			this.labelLbl = new System.Windows.Forms.Label ();
			this.folderLbl = new SolriNia.Controls.CplProdSysLabel ();
			this.oLbl = new System.Windows.Forms.Label ();
			this.lLbl = new System.Windows.Forms.Label ();
			this.nLbl = new System.Windows.Forms.Label ();
			this.presetBtn = new System.Windows.Forms.Button ();
			this.objectBtn = new System.Windows.Forms.Button ();
			this.saveBtn = new System.Windows.Forms.Button ();
			this.restoreBtn = new System.Windows.Forms.Button ();
			this.TabCtrl = new System.Windows.Forms.TabControl ();
			this.hatchBtn = new SolriNia.Controls.CplHatchButton ();
			this.txtgenBtn = new SolriNia.Controls.CplTxtgenButton ();
			this.layerBtn = new SolriNia.Controls.CplLayerButton ();
			// The container is GroupBox gb1; the handlers reference controls that are only created
			// below it.
			this.gb1 = new System.Windows.Forms.GroupBox ();
			this.hatchedRadio = new System.Windows.Forms.RadioButton ();
			this.sectRadio = new System.Windows.Forms.RadioButton ();
			this.hideRadio = new System.Windows.Forms.RadioButton ();
			this.obj_label = new SolriNia.Controls.CplScrollLabel ();
			this.athFavoritCtrl1 = new SolriNia.Controls.AthFavoritCtrl ();
			// panel4 is not created in this method; only its location, tab index and z-order are
			// set here.
			this.panel4.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit ();
			this.detailsTab.SuspendLayout ();
			this.adminTab.SuspendLayout ();
			this.gb2.SuspendLayout ();
			this.TabCtrl.SuspendLayout ();
			this.gb1.SuspendLayout ();
			this.athFavoritCtrl1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point (569, 494);
			this.panel4.TabIndex = 0;
			// 
			// imgDp
			// 
			this.imgDp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.imgDp.BackColor = System.Drawing.SystemColors.Control;
			this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgDp.Location = new System.Drawing.Point (56, 40);
			this.imgDp.MinimumSize = new System.Drawing.Size (388, 298);
			this.imgDp.Name = "imgDp";
			this.imgDp.Size = new System.Drawing.Size (388, 298);
			this.imgDp.TabIndex = 1;
			this.imgDp.TabStop = false;
			// 
			// axisChk
			// 
			this.axisChk.AutoSize = true;
			this.axisChk.Location = new System.Drawing.Point (24, 28);
			this.axisChk.Name = "axisChk";
			this.axisChk.Size = new System.Drawing.Size (62, 17);
			this.axisChk.TabIndex = 0;
			this.axisChk.Text = "Achsen";
			this.axisChk.UseVisualStyleBackColor = true;
			this.axisChk.CheckedChanged += new System.EventHandler (this.axisChk_CheckedChanged);
			// 
			// view32Btn
			// 
			this.view32Btn.Appearance = System.Windows.Forms.Appearance.Button;
			// The view radios look like image buttons but still behave as one radio group, since
			// all seven are added to the form itself.
			this.view32Btn.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
			this.view32Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view32Btn.Location = new System.Drawing.Point (10, 165);
			this.view32Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view32Btn.Name = "view32Btn";
			this.view32Btn.Size = new System.Drawing.Size (40, 40);
			this.view32Btn.TabIndex = 6;
			this.view32Btn.UseVisualStyleBackColor = true;
			// 
			// view2Btn
			// 
			this.view2Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view2Btn.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
			this.view2Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view2Btn.Location = new System.Drawing.Point (10, 210);
			this.view2Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view2Btn.Name = "view2Btn";
			this.view2Btn.Size = new System.Drawing.Size (40, 40);
			this.view2Btn.TabIndex = 7;
			this.view2Btn.UseVisualStyleBackColor = true;
			// 
			// view34Btn
			// 
			this.view34Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view34Btn.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
			this.view34Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view34Btn.Location = new System.Drawing.Point (10, 253);
			this.view34Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view34Btn.Name = "view34Btn";
			this.view34Btn.Size = new System.Drawing.Size (40, 40);
			this.view34Btn.TabIndex = 8;
			this.view34Btn.UseVisualStyleBackColor = true;
			// 
			// view3Btn
			// 
			this.view3Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view3Btn.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
			this.view3Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view3Btn.Location = new System.Drawing.Point (10, 295);
			this.view3Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view3Btn.Name = "view3Btn";
			this.view3Btn.Size = new System.Drawing.Size (40, 40);
			this.view3Btn.TabIndex = 9;
			this.view3Btn.UseVisualStyleBackColor = true;
			// 
			// view33Btn
			// 
			this.view33Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view33Btn.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
			this.view33Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view33Btn.Location = new System.Drawing.Point (10, 82);
			this.view33Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view33Btn.Name = "view33Btn";
			this.view33Btn.Size = new System.Drawing.Size (40, 40);
			this.view33Btn.TabIndex = 4;
			this.view33Btn.UseVisualStyleBackColor = true;
			this.view33Btn.CheckedChanged += new System.EventHandler (this.view33Btn_CheckedChanged);
			// 
			// view0Btn
			// 
			this.view0Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view0Btn.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
			this.view0Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view0Btn.Location = new System.Drawing.Point (10, 124);
			this.view0Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view0Btn.Name = "view0Btn";
			this.view0Btn.Size = new System.Drawing.Size (40, 40);
			this.view0Btn.TabIndex = 5;
			this.view0Btn.UseVisualStyleBackColor = true;
			// 
			// view1Btn
			// 
			this.view1Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view1Btn.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
			this.view1Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view1Btn.Location = new System.Drawing.Point (10, 40);
			this.view1Btn.Margin = new System.Windows.Forms.Padding (1);
			this.view1Btn.Name = "view1Btn";
			this.view1Btn.Size = new System.Drawing.Size (40, 40);
			this.view1Btn.TabIndex = 3;
			this.view1Btn.UseVisualStyleBackColor = true;
			// Of the seven view buttons only view1Btn (Click) and view33Btn (CheckedChanged) get
			// handlers.
			this.view1Btn.Click += new System.EventHandler (this.view1Btn_Click);
			// 
			// detailsTab
			// 
			this.detailsTab.Controls.Add (this.lenCb);
			this.detailsTab.Controls.Add (this.loptChk);
			this.detailsTab.Controls.Add (this.lenLbl);
			this.detailsTab.Controls.Add (this.wUnitLbl);
			this.detailsTab.Controls.Add (this.orderDefBtn);
			this.detailsTab.Controls.Add (this.orderLbl);
			this.detailsTab.Controls.Add (this.weightLbl);
			this.detailsTab.Controls.Add (this.matLbl);
			this.detailsTab.Controls.Add (this.grpRemLbl);
			this.detailsTab.Controls.Add (this.wLabelLbl);
			this.detailsTab.Controls.Add (this.mLbl);
			this.detailsTab.Controls.Add (this.objLb);
			this.detailsTab.Controls.Add (this.grpTv);
			this.detailsTab.Location = new System.Drawing.Point (4, 22);
			this.detailsTab.Name = "detailsTab";
			this.detailsTab.Padding = new System.Windows.Forms.Padding (3);
			this.detailsTab.Size = new System.Drawing.Size (344, 446);
			this.detailsTab.TabIndex = 3;
			this.detailsTab.Text = "Eigenschaften";
			this.detailsTab.UseVisualStyleBackColor = true;
			// 
			// lenCb
			// 
			this.lenCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lenCb.FormattingEnabled = true;
			this.lenCb.Location = new System.Drawing.Point (266, 314);
			this.lenCb.Name = "lenCb";
			this.lenCb.Size = new System.Drawing.Size (70, 21);
			this.lenCb.TabIndex = 16;
			this.lenCb.SelectedIndexChanged += new System.EventHandler (this.lenCb_SelectedIndexChanged);
			// 
			// loptChk
			// 
			this.loptChk.AutoSize = true;
			this.loptChk.Location = new System.Drawing.Point (214, 402);
			this.loptChk.Name = "loptChk";
			this.loptChk.Size = new System.Drawing.Size (78, 17);
			this.loptChk.TabIndex = 15;
			this.loptChk.Text = "Von Länge";
			this.loptChk.UseVisualStyleBackColor = true;
			this.loptChk.CheckedChanged += new System.EventHandler (this.loptChk_CheckedChanged);
			// 
			// lenLbl
			// 
			this.lenLbl.AutoSize = true;
			this.lenLbl.Location = new System.Drawing.Point (211, 317);
			this.lenLbl.Name = "lenLbl";
			this.lenLbl.Size = new System.Drawing.Size (37, 13);
			this.lenLbl.TabIndex = 14;
			this.lenLbl.Text = "Länge";
			// 
			// wUnitLbl
			// 
			this.wUnitLbl.AutoSize = true;
			this.wUnitLbl.Location = new System.Drawing.Point (128, 343);
			this.wUnitLbl.Name = "wUnitLbl";
			this.wUnitLbl.Size = new System.Drawing.Size (46, 13);
			this.wUnitLbl.TabIndex = 13;
			this.wUnitLbl.Text = "kg/Stck";
			// 
			// orderDefBtn
			// 
			this.orderDefBtn.Location = new System.Drawing.Point (6, 397);
			this.orderDefBtn.Name = "orderDefBtn";
			this.orderDefBtn.Size = new System.Drawing.Size (105, 23);
			this.orderDefBtn.TabIndex = 12;
			this.orderDefBtn.Text = "Artikel";
			this.orderDefBtn.UseVisualStyleBackColor = true;
			this.orderDefBtn.Click += new System.EventHandler (this.orderDefBtn_Click);
			// 
			// orderLbl
			// 
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new System.Drawing.Point (128, 402);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size (31, 13);
			this.orderLbl.TabIndex = 11;
			this.orderLbl.Text = "order";
			// 
			// weightLbl
			// 
			this.weightLbl.AutoSize = true;
			this.weightLbl.Location = new System.Drawing.Point (83, 343);
			this.weightLbl.Name = "weightLbl";
			this.weightLbl.Size = new System.Drawing.Size (28, 13);
			this.weightLbl.TabIndex = 10;
			this.weightLbl.Text = "XXX";
			// 
			// matLbl
			// 
			this.matLbl.AutoSize = true;
			this.matLbl.Location = new System.Drawing.Point (83, 317);
			this.matLbl.Name = "matLbl";
			this.matLbl.Size = new System.Drawing.Size (24, 13);
			this.matLbl.TabIndex = 9;
			this.matLbl.Text = "mat";
			// 
			// grpRemLbl
			// 
			this.grpRemLbl.AutoSize = true;
			this.grpRemLbl.Location = new System.Drawing.Point (15, 370);
			this.grpRemLbl.Name = "grpRemLbl";
			this.grpRemLbl.Size = new System.Drawing.Size (28, 13);
			this.grpRemLbl.TabIndex = 8;
			this.grpRemLbl.Text = "XXX";
			// 
			// wLabelLbl
			// 
			this.wLabelLbl.AutoSize = true;
			this.wLabelLbl.Location = new System.Drawing.Point (15, 343);
			this.wLabelLbl.Name = "wLabelLbl";
			this.wLabelLbl.Size = new System.Drawing.Size (46, 13);
			this.wLabelLbl.TabIndex = 7;
			this.wLabelLbl.Text = "Gewicht";
			// 
			// mLbl
			// 
			this.mLbl.AutoSize = true;
			this.mLbl.Location = new System.Drawing.Point (15, 317);
			this.mLbl.Name = "mLbl";
			this.mLbl.Size = new System.Drawing.Size (44, 13);
			this.mLbl.TabIndex = 6;
			this.mLbl.Text = "Material";
			// 
			// objLb
			// 
			this.objLb.FormattingEnabled = true;
			this.objLb.Location = new System.Drawing.Point (214, 6);
			this.objLb.Name = "objLb";
			this.objLb.Size = new System.Drawing.Size (122, 290);
			this.objLb.TabIndex = 1;
			this.objLb.SelectedIndexChanged += new System.EventHandler (this.objLb_SelectedIndexChanged);
			// 
			// grpTv
			// 
			this.grpTv.HideSelection = false;
			this.grpTv.Location = new System.Drawing.Point (6, 6);
			this.grpTv.Name = "grpTv";
			this.grpTv.Size = new System.Drawing.Size (201, 290);
			this.grpTv.TabIndex = 0;
			// Every selection change, including one made by setTreeNode, reaches
			// grpTv_AfterSelect; the running flag stops it during refreshes.
			this.grpTv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler (this.grpTv_AfterSelect);
			// 
			// adminTab
			// 
			this.adminTab.Controls.Add (this.presetRemBtn);
			this.adminTab.Controls.Add (this.resetBtn);
			this.adminTab.Controls.Add (this.gb2);
			this.adminTab.Controls.Add (this.presetBtn);
			this.adminTab.Controls.Add (this.objectBtn);
			this.adminTab.Controls.Add (this.saveBtn);
			this.adminTab.Controls.Add (this.restoreBtn);
			this.adminTab.Location = new System.Drawing.Point (4, 22);
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new System.Windows.Forms.Padding (3);
			this.adminTab.Size = new System.Drawing.Size (344, 446);
			this.adminTab.TabIndex = 2;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			// 
			// presetRemBtn
			// 
			this.presetRemBtn.Location = new System.Drawing.Point (214, 338);
			this.presetRemBtn.Name = "presetRemBtn";
			this.presetRemBtn.Size = new System.Drawing.Size (120, 23);
			this.presetRemBtn.TabIndex = 9;
			this.presetRemBtn.Text = "Vorgabe entfernen";
			this.presetRemBtn.UseVisualStyleBackColor = true;
			this.presetRemBtn.Click += new System.EventHandler (this.presetRemBtn_Click);
			// 
			// resetBtn
			// 
			this.resetBtn.Location = new System.Drawing.Point (214, 367);
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new System.Drawing.Size (120, 23);
			this.resetBtn.TabIndex = 10;
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new System.EventHandler (this.resetBtn_Click);
			// 
			// gb2
			// 
			this.gb2.Controls.Add (this.fLbl);
			this.gb2.Controls.Add (this.nameLbl);
			this.gb2.Controls.Add (this.order2Lbl);
			this.gb2.Controls.Add (this.labelLbl);
			this.gb2.Controls.Add (this.folderLbl);
			this.gb2.Controls.Add (this.oLbl);
			this.gb2.Controls.Add (this.lLbl);
			this.gb2.Controls.Add (this.nLbl);
			this.gb2.Location = new System.Drawing.Point (12, 9);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size (322, 155);
			this.gb2.TabIndex = 11;
			this.gb2.TabStop = false;
			this.gb2.Text = "Eigenschaften";
			// 
			// fLbl
			// 
			this.fLbl.AutoSize = true;
			this.fLbl.Location = new System.Drawing.Point (19, 59);
			this.fLbl.Name = "fLbl";
			this.fLbl.Size = new System.Drawing.Size (39, 13);
			this.fLbl.TabIndex = 7;
			this.fLbl.Text = "Ordner";
			// 
			// nameLbl
			// 
			this.nameLbl.AutoSize = true;
			this.nameLbl.Location = new System.Drawing.Point (128, 33);
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size (35, 13);
			this.nameLbl.TabIndex = 6;
			this.nameLbl.Text = "Name";
			// 
			// order2Lbl
			// 
			this.order2Lbl.AutoSize = true;
			this.order2Lbl.Location = new System.Drawing.Point (128, 118);
			this.order2Lbl.Name = "order2Lbl";
			this.order2Lbl.Size = new System.Drawing.Size (31, 13);
			this.order2Lbl.TabIndex = 3;
			this.order2Lbl.Text = "order";
			// 
			// labelLbl
			// 
			this.labelLbl.AutoSize = true;
			this.labelLbl.Location = new System.Drawing.Point (128, 92);
			this.labelLbl.Name = "labelLbl";
			this.labelLbl.Size = new System.Drawing.Size (69, 13);
			this.labelLbl.TabIndex = 1;
			this.labelLbl.Text = "Bezeichnung";
			// 
			// folderLbl
			// 
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new System.Drawing.Point (128, 59);
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new System.Drawing.Size (43, 13);
			this.folderLbl.TabIndex = 5;
			this.folderLbl.Text = "prodsys";
			// 
			// oLbl
			// 
			this.oLbl.AutoSize = true;
			this.oLbl.Location = new System.Drawing.Point (19, 118);
			this.oLbl.Name = "oLbl";
			this.oLbl.Size = new System.Drawing.Size (36, 13);
			this.oLbl.TabIndex = 2;
			this.oLbl.Text = "Artikel";
			// 
			// lLbl
			// 
			this.lLbl.AutoSize = true;
			this.lLbl.Location = new System.Drawing.Point (19, 92);
			this.lLbl.Name = "lLbl";
			this.lLbl.Size = new System.Drawing.Size (69, 13);
			this.lLbl.TabIndex = 0;
			this.lLbl.Text = "Bezeichnung";
			// 
			// nLbl
			// 
			this.nLbl.AutoSize = true;
			this.nLbl.Location = new System.Drawing.Point (19, 33);
			this.nLbl.Name = "nLbl";
			this.nLbl.Size = new System.Drawing.Size (35, 13);
			this.nLbl.TabIndex = 0;
			this.nLbl.Text = "Name";
			// 
			// presetBtn
			// 
			this.presetBtn.Location = new System.Drawing.Point (214, 309);
			this.presetBtn.Name = "presetBtn";
			this.presetBtn.Size = new System.Drawing.Size (120, 23);
			this.presetBtn.TabIndex = 8;
			this.presetBtn.Text = "Als Vorgabe";
			this.presetBtn.UseVisualStyleBackColor = true;
			this.presetBtn.Click += new System.EventHandler (this.presetBtn_Click);
			// 
			// objectBtn
			// 
			this.objectBtn.Location = new System.Drawing.Point (214, 280);
			this.objectBtn.Name = "objectBtn";
			this.objectBtn.Size = new System.Drawing.Size (120, 23);
			this.objectBtn.TabIndex = 7;
			this.objectBtn.Text = "Objekt <";
			this.objectBtn.UseVisualStyleBackColor = true;
			this.objectBtn.Click += new System.EventHandler (this.objectBtn_Click);
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point (214, 251);
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size (120, 23);
			this.saveBtn.TabIndex = 3;
			this.saveBtn.Text = "Speichern...";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += new System.EventHandler (this.saveBtn_Click);
			// 
			// restoreBtn
			// 
			this.restoreBtn.Location = new System.Drawing.Point (214, 222);
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new System.Drawing.Size (120, 23);
			this.restoreBtn.TabIndex = 2;
			this.restoreBtn.Text = "Holen...";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += new System.EventHandler (this.restoreBtn_Click);
			// 
			// TabCtrl
			// 
			this.TabCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.TabCtrl.Controls.Add (this.detailsTab);
			this.TabCtrl.Controls.Add (this.adminTab);
			this.TabCtrl.Location = new System.Drawing.Point (450, 17);
			this.TabCtrl.Name = "TabCtrl";
			// Details is selected before the SelectedIndexChanged handler is attached, so this
			// assignment does not run the tab handler.
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.Size = new System.Drawing.Size (352, 472);
			this.TabCtrl.TabIndex = 11;
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler (this.TabCtrl_SelectedIndexChanged);
			// 
			// hatchBtn
			// 
			this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.hatchBtn.Image = global::SolriNia.Properties.Resources.hatch_settings;
			this.hatchBtn.Location = new System.Drawing.Point (375, 57);
			this.hatchBtn.Margin = new System.Windows.Forms.Padding (1);
			this.hatchBtn.Name = "hatchBtn";
			this.hatchBtn.Size = new System.Drawing.Size (40, 40);
			this.hatchBtn.TabIndex = 26;
			this.hatchBtn.UseVisualStyleBackColor = true;
			this.hatchBtn.Click += new System.EventHandler (this.hatchBtn_Click);
			// 
			// txtgenBtn
			// 
			this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
			this.txtgenBtn.Location = new System.Drawing.Point (375, 99);
			this.txtgenBtn.Margin = new System.Windows.Forms.Padding (1);
			this.txtgenBtn.Name = "txtgenBtn";
			this.txtgenBtn.Size = new System.Drawing.Size (40, 40);
			this.txtgenBtn.TabIndex = 27;
			this.txtgenBtn.UseVisualStyleBackColor = true;
			this.txtgenBtn.Click += new System.EventHandler (this.txtgenBtn_Click);
			// 
			// layerBtn
			// 
			this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
			this.layerBtn.Location = new System.Drawing.Point (375, 15);
			this.layerBtn.Margin = new System.Windows.Forms.Padding (1);
			this.layerBtn.Name = "layerBtn";
			this.layerBtn.Size = new System.Drawing.Size (40, 40);
			this.layerBtn.TabIndex = 25;
			this.layerBtn.UseVisualStyleBackColor = true;
			this.layerBtn.Click += new System.EventHandler (this.layerBtn_Click);
			// 
			// gb1
			// 
			this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb1.Controls.Add (this.axisChk);
			this.gb1.Controls.Add (this.hatchedRadio);
			this.gb1.Controls.Add (this.hatchBtn);
			this.gb1.Controls.Add (this.sectRadio);
			this.gb1.Controls.Add (this.txtgenBtn);
			this.gb1.Controls.Add (this.hideRadio);
			this.gb1.Controls.Add (this.layerBtn);
			this.gb1.Location = new System.Drawing.Point (12, 341);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size (432, 148);
			this.gb1.TabIndex = 10;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			// 
			// hatchedRadio
			// 
			this.hatchedRadio.AutoSize = true;
			this.hatchedRadio.Location = new System.Drawing.Point (164, 74);
			this.hatchedRadio.Name = "hatchedRadio";
			this.hatchedRadio.Size = new System.Drawing.Size (73, 17);
			this.hatchedRadio.TabIndex = 2;
			this.hatchedRadio.TabStop = true;
			this.hatchedRadio.Text = "Schraffiert";
			this.hatchedRadio.UseVisualStyleBackColor = true;
			// The drawing-style radios handle Click rather than CheckedChanged, so the Checked
			// assignments in defaults0 do not call these handlers.
			this.hatchedRadio.Click += new System.EventHandler (this.hatchedRadio_Click);
			// 
			// sectRadio
			// 
			this.sectRadio.AutoSize = true;
			this.sectRadio.Location = new System.Drawing.Point (164, 51);
			this.sectRadio.Name = "sectRadio";
			this.sectRadio.Size = new System.Drawing.Size (58, 17);
			this.sectRadio.TabIndex = 1;
			this.sectRadio.TabStop = true;
			this.sectRadio.Text = "Schnitt";
			this.sectRadio.UseVisualStyleBackColor = true;
			this.sectRadio.Click += new System.EventHandler (this.sectRadio_Click);
			// 
			// hideRadio
			// 
			this.hideRadio.AutoSize = true;
			this.hideRadio.Location = new System.Drawing.Point (164, 28);
			this.hideRadio.Name = "hideRadio";
			this.hideRadio.Size = new System.Drawing.Size (68, 17);
			this.hideRadio.TabIndex = 0;
			this.hideRadio.TabStop = true;
			this.hideRadio.Text = "Verdeckt";
			this.hideRadio.UseVisualStyleBackColor = true;
			this.hideRadio.Click += new System.EventHandler (this.hideRadio_Click);
			// 
			// obj_label
			// 
			this.obj_label.BackColor = System.Drawing.SystemColors.Control;
			this.obj_label.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.obj_label.Location = new System.Drawing.Point (134, 17);
			this.obj_label.Name = "obj_label";
			this.obj_label.ReadOnly = true;
			this.obj_label.Size = new System.Drawing.Size (310, 13);
			this.obj_label.TabIndex = 43;
			this.obj_label.Text = "obj_label";
			// 
			// athFavoritCtrl1
			// 
			this.athFavoritCtrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.athFavoritCtrl1.Location = new System.Drawing.Point (56, 6);
			this.athFavoritCtrl1.Margin = new System.Windows.Forms.Padding (0);
			this.athFavoritCtrl1.Name = "athFavoritCtrl1";
			// The favourite control uses the same "PIPE" type name as the attribute manager and
			// the settings buttons.
			this.athFavoritCtrl1.ObjType = "PIPE";
			// 
			// RestoreBtn
			// 
			this.athFavoritCtrl1.RestoreBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_restore;
			this.athFavoritCtrl1.RestoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.RestoreBtn.Location = new System.Drawing.Point (36, 0);
			this.athFavoritCtrl1.RestoreBtn.Name = "favRestoreBtn";
			this.athFavoritCtrl1.RestoreBtn.Size = new System.Drawing.Size (30, 30);
			this.athFavoritCtrl1.RestoreBtn.TabIndex = 1;
			this.athFavoritCtrl1.RestoreBtn.UseVisualStyleBackColor = true;
			// Only RestoreBtn gets a handler here; SaveBtn is only enabled or disabled by the
			// refresh methods.
			this.athFavoritCtrl1.RestoreBtn.Click += new System.EventHandler (this.athFavoritCtrl1_RestoreBtn_Click_1);
			// 
			// SaveBtn
			// 
			this.athFavoritCtrl1.SaveBtn.BackgroundImage = global::SolriNia.Properties.Resources.favour_save;
			this.athFavoritCtrl1.SaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.athFavoritCtrl1.SaveBtn.Location = new System.Drawing.Point (0, 0);
			this.athFavoritCtrl1.SaveBtn.Name = "favSaveBtn";
			this.athFavoritCtrl1.SaveBtn.Size = new System.Drawing.Size (30, 30);
			this.athFavoritCtrl1.SaveBtn.TabIndex = 0;
			this.athFavoritCtrl1.SaveBtn.UseVisualStyleBackColor = true;
			this.athFavoritCtrl1.Size = new System.Drawing.Size (66, 31);
			this.athFavoritCtrl1.TabIndex = 42;
			// 
			// PipeDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (806, 526);
			this.Controls.Add (this.obj_label);
			this.Controls.Add (this.athFavoritCtrl1);
			this.Controls.Add (this.gb1);
			this.Controls.Add (this.TabCtrl);
			this.Controls.Add (this.imgDp);
			this.Controls.Add (this.view32Btn);
			this.Controls.Add (this.view2Btn);
			this.Controls.Add (this.view34Btn);
			this.Controls.Add (this.view3Btn);
			this.Controls.Add (this.view33Btn);
			this.Controls.Add (this.view0Btn);
			this.Controls.Add (this.view1Btn);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			// The minimum size keeps the fixed-position controls, laid out for the 806 by 526
			// client area, from being clipped.
			this.MinimumSize = new System.Drawing.Size (822, 564);
			this.Name = "PipeDlg";
			this.Text = "Rohrleitung";
			// Each call moves a control to the front, so the last call wins: obj_label ends up
			// topmost, then athFavoritCtrl1, and so on back to view1Btn.
			this.Controls.SetChildIndex (this.view1Btn, 0);
			this.Controls.SetChildIndex (this.view0Btn, 0);
			this.Controls.SetChildIndex (this.view33Btn, 0);
			this.Controls.SetChildIndex (this.view3Btn, 0);
			this.Controls.SetChildIndex (this.view34Btn, 0);
			this.Controls.SetChildIndex (this.view2Btn, 0);
			this.Controls.SetChildIndex (this.view32Btn, 0);
			this.Controls.SetChildIndex (this.imgDp, 0);
			this.Controls.SetChildIndex (this.TabCtrl, 0);
			this.Controls.SetChildIndex (this.gb1, 0);
			this.Controls.SetChildIndex (this.panel4, 0);
			this.Controls.SetChildIndex (this.athFavoritCtrl1, 0);
			this.Controls.SetChildIndex (this.obj_label, 0);
			// Layout is resumed after all child indexes are set, so the final z-order is laid out
			// once.
			this.panel4.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit ();
			this.detailsTab.ResumeLayout (false);
			this.detailsTab.PerformLayout ();
			this.adminTab.ResumeLayout (false);
			this.gb2.ResumeLayout (false);
			this.gb2.PerformLayout ();
			this.TabCtrl.ResumeLayout (false);
			this.gb1.ResumeLayout (false);
			this.gb1.PerformLayout ();
			this.athFavoritCtrl1.ResumeLayout (false);
			this.ResumeLayout (false);
			this.PerformLayout ();

		} //private  void InitializeComponent ()
	}
}
