/*
 * Shows a read-only summary of one composite sheet tool and draws a preview of a sample contour.
 * The tool is named by the TOOL entry of the sheet data, and its values are read from the
 * *ATH_COMPOSITE* configuration. menu() builds the dialog, initialises the sheet data, sets its
 * COMPOSITE attribute to GROOVED and shows the dialog modally. Once the dialog closes, menu()
 * removes that attribute again. DlgInit translates the texts and then calls defaults(), which
 * fills every value label and redraws the preview. Either radio button writes COMPOSITE and reruns
 * defaults(), so the shared attribute is the only state that carries between redraws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DalreLor;
using SolriNia.Controls;
using SolriNia.Basics;


namespace SolriNia.Dialoge
{
   public class SheetCompositeToolDlg : CplForm
   {
      /// <summary>
      /// Sheet data for "BLECH"; its COMPOSITE attribute selects the preview shape and must be set
      /// before defaults() runs.
      /// </summary>
      AttributeMgr _blechData = new AttributeMgr("BLECH");
      private System.ComponentModel.IContainer components;

      private CplDisplayImage imgDp;
      private Label labelLbl;
      private RadioButton groovedRadio;
      private RadioButton bendedRadio;
      private Label lbl6;
      private Label lbl7;
      private Label lbl8;
      private Label lbl9;
      private Label lbl10;
      private Label angleLbl;
      private Label groundLbl;
      private Label holdLbl;
      private Label maxangLbl;
      private Label radiusLbl;
      private Label lbl13;
      private Label lbl14;
      private Label lbl15;
      private Label lbl16;
      private Label lbl17;

      //==========================================================================

      /// <summary>Ctor.</summary>
      /// 
      public SheetCompositeToolDlg()
         : base()
      {
         InitializeComponent();
         m_isInitialized = true;
      }


      /// <summary>[kODlgU] Dialog initialisation: Here common tasks as
      /// OnInit,  translation of texts, update of data are done.</summary>
      public override void DlgInit()
      {
         setFormText("ATH_BOND_012", "Fraeskanttechnik");
         m_helpTopic = "~_SHEET_COMPOSITE_TOOL";
         m_bez = "SHEET_COMPOSITE_TOOL";
         // Texts are mapped before defaults() fills the value labels, so the value labels are not
         // covered by the resource map.
         setRscMAP();
         defaults();
      }


      /// <summary>[kODlgU] Map.</summary>
      private void setRscMAP()
      {
         RSC_MAP.Add(new CtrlResourceItem(groovedRadio.Name, "ATH_BOND_023", "Grooved"));
         RSC_MAP.Add(new CtrlResourceItem(bendedRadio.Name, "ATH_BOND_024", "Bended"));
         RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "ATH_BOND_013", "Winkel Fräsnut"));
         RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "ATH_BOND_014", "Breite Nutgrund"));
         RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "ATH_BOND_015", "Restdicke"));
         RSC_MAP.Add(new CtrlResourceItem(lbl9.Name, "ATH_BOND_016", "Max.Biegewinkel"));
         RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "ATH_BOND_017", "Biegeradius"));
         RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
         RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "ATH_SHEET_095", "Schliessen"));

         // Runs after every entry is added, so the whole map is applied to Controls in one pass.
         upd("RSC", Controls);

         // Default lables
         lbl13.Text = lbl16.Text = "";
      }


      /// <summary>[Dlg-U] Update UI Elements from Main Data.</summary>
      private void defaults()
      {
         // The Checked assignments below raise CheckedChanged; while this flag is true the
         // handlers return at once instead of calling defaults() again recursively.
         m_defaults_is_running = true;
         // Works on a fresh DataItem, so the VL, ORIENT, RL and INV overrides below stay local to
         // the preview.
         DataItem blk = _blechData.gen_from_cfg(false);

         //--- Daten ---
         string[] blk_stack = new string[0];
         blk.get("STACK", ref blk_stack);
         string sample_nd = "";
         blk.get("ND", ref sample_nd);
         string blk_tol = "";
         // The tool name keys every cfgGet lookup that follows.
         blk.get("TOOL", ref blk_tol);
         double blk_d0 = 0;
         // Sheet thickness d0, used only to scale the preview legs.
         Main.sheetCsD0(ref blk_d0, blk);

         double amax = 0;
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "AMAX", }, ref amax);

         double insideRadius = 0;
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "R", }, ref insideRadius);

         double holdThick = 0;
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "THICK" }, ref holdThick);

         double slotWidth = 0;
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "SLOT" }, ref slotWidth);

         double groundAngle = 0;
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "ANG" }, ref groundAngle);

         string label = "";
         Main.cfgGet(new object[] { "*ATH_COMPOSITE*", "", "TOOL", blk_tol, "LABEL" }, ref label);
         // The configured LABEL is treated as a message key and falls back to itself when no
         // translation exists.
         label = Main.msgGet(label, label);

         string compositeType = "";
         // Any value other than "GROOVED", including an empty one, leads to the bended branch
         // below.
         _blechData.att_get("COMPOSITE", ref compositeType);

         // Leg length of the preview: d0 = 2 gives max(20, 6) = 20, and d0 = 10 gives 30.
         double a = Math.Max(20, 3 * blk_d0);

         labelLbl.Text = label;

         // Init Anzeige
         string buffer = "";
         // Angles are shown with 0 decimals and lengths with 1 decimal.
         Methods.LabelFormatVal(ref buffer, amax, "kAngle", 0, lFormat.kFORMAT_NORMAL, false);
         maxangLbl.Text = buffer;

         buffer = "";
         Methods.LabelFormatVal(ref buffer, insideRadius, "kFloat", 1, lFormat.kFORMAT_NORMAL, true);
         radiusLbl.Text = buffer;

         buffer = "";
         Methods.LabelFormatVal(ref buffer, holdThick, "kFloat", 1, lFormat.kFORMAT_NORMAL, true);
         holdLbl.Text = buffer;

         buffer = "";
         Methods.LabelFormatVal(ref buffer, slotWidth, "kFloat", 1, lFormat.kFORMAT_NORMAL, true);
         groundLbl.Text = buffer;

         // A ground angle of 0 is shown as the translated rectangle text, not as an angle value.
         if (groundAngle == 0)
         {
            angleLbl.Text = Main.msgGet("ATH_BOND_021", "Rechteck");
         }
         else
         {
            buffer = "";
            Methods.LabelFormatVal(ref buffer, groundAngle, "kAngle", 0, lFormat.kFORMAT_NORMAL, false);
            angleLbl.Text = buffer;
         }
         //== Init RadioElements

         if (compositeType == "GROOVED")
         {
            // Both buttons are set explicitly; the guard flag keeps the resulting events from
            // writing COMPOSITE back.
            groovedRadio.Checked = true;
            bendedRadio.Checked = false;
         }
         else
         {
            groovedRadio.Checked = false;
            bendedRadio.Checked = true;
         }


         // Three-point contour from the origin: with a = 30, grooved gives (0,0) → (30,0) →
         // (60,0), a straight line, and bended gives (0,0) → (30,0) → (30,30), a right angle.
         VertexArray srcCont = new VertexArray();
         Point3dArray pt = new Point3dArray();
         Point3d pMid = Point3d.kOrigin;
         Point3d p1 = new Point3d(a, 0, 0);
         Point3d p2 = new Point3d();

         if (compositeType == "GROOVED")
         {
            p2 = new Point3d(2 * a, 0, 0);
         }
         else
         {
            p2 = new Point3d(a, a, 0);
         }

         pt.append(pMid);
         pt.append(p1);
         pt.append(p2);

         srcCont.fromPoints(pt, false);

         // The tool contour is a fixed 40-unit segment along x and does not scale with a.
         VertexArray toolCont = new VertexArray(new Vertex(new Point3d(0, 0, 0), new Point3d(40, 0, 0)));

         blk.set("VL", srcCont);
         blk.set("ORIENT", new int[] { 1, 1, 1 });
         // Every corner gets the configured inside radius; the three entries match the three
         // entries of ORIENT.
         blk.set("RL", new double[] { insideRadius, insideRadius, insideRadius });
         blk.set("INV", null);

         DataItem param = new DataItem();
         param.set("VL0", toolCont);

         // Clearing first stops repeated redraws from the radio handlers from stacking images.
         imgDp.gdx().clear();
         imgDp.gdx().AddDisplayList(Main.gdx_image_obj(blk, param));
         // Refits the view, because the contour size changes with d0 and with the chosen shape.
         imgDp.zoomExtents();

         m_defaults_is_running = false;
      }


      /// <summary>[-I] Radio button grooved changed.</summary>
      private void groovedRadio_CheckedChanged(object sender, EventArgs e)
      {
         // Ignores the events that defaults() raises itself.
         if (m_defaults_is_running) { return; }
         // Stores the choice first, because defaults() reads it back from _blechData.
         _blechData.att_set("COMPOSITE", "GROOVED");
         defaults();
      }

      /// <summary>[-I] Radio button bended changed.</summary>
      private void bendedRadio_CheckedChanged(object sender, EventArgs e)
      {
         if (m_defaults_is_running) { return; }
         _blechData.att_set("COMPOSITE", "BENDED");
         defaults();
      }

      /// <summary>[kODlgU] Shortcut for initial access.</summary>
      public static void menu()
      {
         SheetCompositeToolDlg dlg = new SheetCompositeToolDlg();
         dlg._blechData.init();
         // GROOVED is the initial shape every time the dialog opens through menu().
         dlg._blechData.att_set("COMPOSITE", "GROOVED");
         // Blocks until the dialog closes, so the removal below runs only afterwards.
         dlg.ShowDialog();
         // Removes the attribute so the choice made in the dialog does not remain in the sheet
         // data.
         dlg._blechData.att_remove("COMPOSITE");
      }

      

      protected override void Dispose(bool disposing)
      {
         // Releases designer components only on an explicit dispose, then lets the base form
         // dispose its own resources.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Windows Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SheetCompositeToolDlg));
         this.imgDp = new SolriNia.Controls.CplDisplayImage();
         this.labelLbl = new System.Windows.Forms.Label();
         this.groovedRadio = new System.Windows.Forms.RadioButton();
         this.bendedRadio = new System.Windows.Forms.RadioButton();
         this.lbl6 = new System.Windows.Forms.Label();
         this.lbl7 = new System.Windows.Forms.Label();
         this.lbl8 = new System.Windows.Forms.Label();
         this.lbl9 = new System.Windows.Forms.Label();
         this.lbl10 = new System.Windows.Forms.Label();
         this.angleLbl = new System.Windows.Forms.Label();
         this.groundLbl = new System.Windows.Forms.Label();
         this.holdLbl = new System.Windows.Forms.Label();
         this.maxangLbl = new System.Windows.Forms.Label();
         this.radiusLbl = new System.Windows.Forms.Label();
         this.lbl13 = new System.Windows.Forms.Label();
         this.lbl14 = new System.Windows.Forms.Label();
         this.lbl15 = new System.Windows.Forms.Label();
         this.lbl16 = new System.Windows.Forms.Label();
         this.lbl17 = new System.Windows.Forms.Label();
         this.panel4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
         this.SuspendLayout();
         // 
         // panel4
         // 
         this.panel4.Location = new System.Drawing.Point(292, 278);
         this.panel4.TabIndex = 0;
         // 
         // btn_OK
         // 
         this.btn_OK.Visible = false;
         // 
         // imgDp
         // 
         this.imgDp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.imgDp.BackColor = System.Drawing.SystemColors.Control;
         this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
         this.imgDp.Location = new System.Drawing.Point(12, 34);
         this.imgDp.Name = "imgDp";
         this.imgDp.Size = new System.Drawing.Size(258, 226);
         this.imgDp.TabIndex = 1;
         this.imgDp.TabStop = false;
         // 
         // labelLbl
         // 
         this.labelLbl.AutoSize = true;
         this.labelLbl.Location = new System.Drawing.Point(12, 9);
         this.labelLbl.Name = "labelLbl";
         this.labelLbl.Size = new System.Drawing.Size(29, 13);
         this.labelLbl.TabIndex = 38;
         this.labelLbl.Text = "label";
         // 
         // groovedRadio
         // 
         this.groovedRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.groovedRadio.Location = new System.Drawing.Point(12, 279);
         this.groovedRadio.Name = "groovedRadio";
         this.groovedRadio.Size = new System.Drawing.Size(100, 17);
         this.groovedRadio.TabIndex = 40;
         this.groovedRadio.Text = "Grooved";
         this.groovedRadio.CheckedChanged += new System.EventHandler(this.groovedRadio_CheckedChanged);
         // 
         // bendedRadio
         // 
         this.bendedRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.bendedRadio.Location = new System.Drawing.Point(136, 279);
         this.bendedRadio.Name = "bendedRadio";
         this.bendedRadio.Size = new System.Drawing.Size(100, 17);
         this.bendedRadio.TabIndex = 41;
         this.bendedRadio.Text = "Bended";
         this.bendedRadio.CheckedChanged += new System.EventHandler(this.bendedRadio_CheckedChanged);
         // 
         // lbl6
         // 
         this.lbl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl6.AutoSize = true;
         this.lbl6.Location = new System.Drawing.Point(288, 34);
         this.lbl6.Name = "lbl6";
         this.lbl6.Size = new System.Drawing.Size(78, 13);
         this.lbl6.TabIndex = 42;
         this.lbl6.Text = "Winkel Fräsnut";
         // 
         // lbl7
         // 
         this.lbl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl7.AutoSize = true;
         this.lbl7.Location = new System.Drawing.Point(288, 58);
         this.lbl7.Name = "lbl7";
         this.lbl7.Size = new System.Drawing.Size(81, 13);
         this.lbl7.TabIndex = 43;
         this.lbl7.Text = "Breite Nutgrund";
         // 
         // lbl8
         // 
         this.lbl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl8.AutoSize = true;
         this.lbl8.Location = new System.Drawing.Point(288, 82);
         this.lbl8.Name = "lbl8";
         this.lbl8.Size = new System.Drawing.Size(55, 13);
         this.lbl8.TabIndex = 44;
         this.lbl8.Text = "Restdicke";
         // 
         // lbl9
         // 
         this.lbl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl9.AutoSize = true;
         this.lbl9.Location = new System.Drawing.Point(288, 106);
         this.lbl9.Name = "lbl9";
         this.lbl9.Size = new System.Drawing.Size(87, 13);
         this.lbl9.TabIndex = 45;
         this.lbl9.Text = "Max.Biegewinkel";
         // 
         // lbl10
         // 
         this.lbl10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl10.AutoSize = true;
         this.lbl10.Location = new System.Drawing.Point(288, 130);
         this.lbl10.Name = "lbl10";
         this.lbl10.Size = new System.Drawing.Size(62, 13);
         this.lbl10.TabIndex = 46;
         this.lbl10.Text = "Biegeradius";
         // 
         // angleLbl
         // 
         this.angleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.angleLbl.AutoSize = true;
         this.angleLbl.Location = new System.Drawing.Point(427, 34);
         this.angleLbl.Name = "angleLbl";
         this.angleLbl.Size = new System.Drawing.Size(28, 13);
         this.angleLbl.TabIndex = 47;
         this.angleLbl.Text = "XXX";
         // 
         // groundLbl
         // 
         this.groundLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.groundLbl.AutoSize = true;
         this.groundLbl.Location = new System.Drawing.Point(427, 58);
         this.groundLbl.Name = "groundLbl";
         this.groundLbl.Size = new System.Drawing.Size(28, 13);
         this.groundLbl.TabIndex = 48;
         this.groundLbl.Text = "XXX";
         // 
         // holdLbl
         // 
         this.holdLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.holdLbl.AutoSize = true;
         this.holdLbl.Location = new System.Drawing.Point(427, 82);
         this.holdLbl.Name = "holdLbl";
         this.holdLbl.Size = new System.Drawing.Size(28, 13);
         this.holdLbl.TabIndex = 49;
         this.holdLbl.Text = "XXX";
         // 
         // maxangLbl
         // 
         this.maxangLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.maxangLbl.AutoSize = true;
         this.maxangLbl.Location = new System.Drawing.Point(427, 106);
         this.maxangLbl.Name = "maxangLbl";
         this.maxangLbl.Size = new System.Drawing.Size(28, 13);
         this.maxangLbl.TabIndex = 50;
         this.maxangLbl.Text = "XXX";
         // 
         // radiusLbl
         // 
         this.radiusLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.radiusLbl.AutoSize = true;
         this.radiusLbl.Location = new System.Drawing.Point(427, 130);
         this.radiusLbl.Name = "radiusLbl";
         this.radiusLbl.Size = new System.Drawing.Size(28, 13);
         this.radiusLbl.TabIndex = 51;
         this.radiusLbl.Text = "XXX";
         // 
         // lbl13
         // 
         this.lbl13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl13.AutoSize = true;
         this.lbl13.Location = new System.Drawing.Point(485, 34);
         this.lbl13.Name = "lbl13";
         this.lbl13.Size = new System.Drawing.Size(28, 13);
         this.lbl13.TabIndex = 52;
         this.lbl13.Text = "XXX";
         // 
         // lbl14
         // 
         this.lbl14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl14.AutoSize = true;
         this.lbl14.Location = new System.Drawing.Point(485, 58);
         this.lbl14.Name = "lbl14";
         this.lbl14.Size = new System.Drawing.Size(23, 13);
         this.lbl14.TabIndex = 53;
         this.lbl14.Text = "mm";
         // 
         // lbl15
         // 
         this.lbl15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl15.AutoSize = true;
         this.lbl15.Location = new System.Drawing.Point(485, 82);
         this.lbl15.Name = "lbl15";
         this.lbl15.Size = new System.Drawing.Size(23, 13);
         this.lbl15.TabIndex = 54;
         this.lbl15.Text = "mm";
         // 
         // lbl16
         // 
         this.lbl16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl16.AutoSize = true;
         this.lbl16.Location = new System.Drawing.Point(485, 106);
         this.lbl16.Name = "lbl16";
         this.lbl16.Size = new System.Drawing.Size(28, 13);
         this.lbl16.TabIndex = 55;
         this.lbl16.Text = "XXX";
         // 
         // lbl17
         // 
         this.lbl17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.lbl17.AutoSize = true;
         this.lbl17.Location = new System.Drawing.Point(485, 130);
         this.lbl17.Name = "lbl17";
         this.lbl17.Size = new System.Drawing.Size(23, 13);
         this.lbl17.TabIndex = 56;
         this.lbl17.Text = "mm";
         // 
         // SheetCompositeToolDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(529, 310);
         this.Controls.Add(this.labelLbl);
         this.Controls.Add(this.groovedRadio);
         this.Controls.Add(this.bendedRadio);
         this.Controls.Add(this.lbl6);
         this.Controls.Add(this.lbl7);
         this.Controls.Add(this.lbl8);
         this.Controls.Add(this.lbl9);
         this.Controls.Add(this.lbl10);
         this.Controls.Add(this.angleLbl);
         this.Controls.Add(this.groundLbl);
         this.Controls.Add(this.holdLbl);
         this.Controls.Add(this.maxangLbl);
         this.Controls.Add(this.radiusLbl);
         this.Controls.Add(this.lbl13);
         this.Controls.Add(this.lbl14);
         this.Controls.Add(this.lbl15);
         this.Controls.Add(this.lbl16);
         this.Controls.Add(this.lbl17);
         this.Controls.Add(this.imgDp);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MinimumSize = new System.Drawing.Size(545, 349);
         this.Name = "SheetCompositeToolDlg";
         this.Text = "Fräskanttechnik";
         this.Controls.SetChildIndex(this.imgDp, 0);
         this.Controls.SetChildIndex(this.panel4, 0);
         this.Controls.SetChildIndex(this.lbl17, 0);
         this.Controls.SetChildIndex(this.lbl16, 0);
         this.Controls.SetChildIndex(this.lbl15, 0);
         this.Controls.SetChildIndex(this.lbl14, 0);
         this.Controls.SetChildIndex(this.lbl13, 0);
         this.Controls.SetChildIndex(this.radiusLbl, 0);
         this.Controls.SetChildIndex(this.maxangLbl, 0);
         this.Controls.SetChildIndex(this.holdLbl, 0);
         this.Controls.SetChildIndex(this.groundLbl, 0);
         this.Controls.SetChildIndex(this.angleLbl, 0);
         this.Controls.SetChildIndex(this.lbl10, 0);
         this.Controls.SetChildIndex(this.lbl9, 0);
         this.Controls.SetChildIndex(this.lbl8, 0);
         this.Controls.SetChildIndex(this.lbl7, 0);
         this.Controls.SetChildIndex(this.lbl6, 0);
         this.Controls.SetChildIndex(this.bendedRadio, 0);
         this.Controls.SetChildIndex(this.groovedRadio, 0);
         this.Controls.SetChildIndex(this.labelLbl, 0);
         this.panel4.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

        }

      #endregion
   }

} //--- eof ---
